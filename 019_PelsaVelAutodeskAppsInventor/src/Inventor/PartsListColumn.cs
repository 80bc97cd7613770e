/*
 * Declares a late-bound view of one parts-list column that exposes only its heading text.
 */
#pragma warning disable 1591

namespace Inventor
{
	[System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
	[System.Runtime.InteropServices.ComImport()]
	[System.Runtime.InteropServices.GuidAttribute("A907AE8B-A78F-11D5-8DF8-0010B541CAA8")]
	public interface PartsListColumn {
		/// <summary>
		/// Both accessors marshal the title as a BSTR. The setter hands the new heading to the
		/// host, so the change is made on the host object and not in managed memory.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(117444609)]
		string Title {
			[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
			[return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
			get;
			
			[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
			[param: System.Runtime.InteropServices.InAttribute()]
			[param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
			set;
		}
	}
}
#pragma warning restore 1591
