/*
 * Declares a late-bound view of one parts-list row that yields its cells through an indexer and
 * lists related rows through ReferencedRows.
 */
#pragma warning disable 1591

namespace Inventor
{
	[System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
	[System.Runtime.InteropServices.ComImport()]
	[System.Runtime.InteropServices.GuidAttribute("A907AE8F-A78F-11D5-8DF8-0010B541CAA8")]
	public interface PartsListRow : System.Collections.IEnumerable {

		/// <summary>
		/// The index is marshaled as a VARIANT, so whatever key kinds the host accepts can be
		/// passed unchanged. The result is a cell interface rather than raw text.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(0)]
		Inventor.PartsListCell this[[System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object Index] {
			[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
			[return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
			get;
		}
		
		/// <summary>
		/// Related rows arrive as an untyped enumerator whose items come back as plain objects and
		/// need a cast before use.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(117445131)]
		Inventor.ObjectsEnumerator ReferencedRows {
			[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
			[return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
			get;
		}
	}
}
#pragma warning restore 1591
