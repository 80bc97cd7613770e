/*
 * Declares a late-bound view of a single parts-list cell whose only member is its text value,
 * readable and writable through IDispatch.
 */
#pragma warning disable 1591

namespace Inventor
{
	[System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
	[System.Runtime.InteropServices.ComImport()]
	[System.Runtime.InteropServices.GuidAttribute("A907AE91-A78F-11D5-8DF8-0010B541CAA8")]
	[System.Reflection.DefaultMemberAttribute("Value")]
	public interface PartsListCell {
		/// <summary>
		/// DispId 0 together with the DefaultMember attribute makes Value the default property. A
		/// set passes the string to the host as a BSTR rather than holding it in managed memory.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(0)]
		string Value {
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
