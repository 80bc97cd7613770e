/*
 * Declares a late-bound view of one parts list, the node from which its columns, rows, title and
 * referenced document are reached. Each property call is dispatched through IDispatch by its
 * DispId, and the collections it returns are themselves COM interfaces declared alongside.
 */
#pragma warning disable 1591

namespace Inventor
{
	[System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
	[System.Runtime.InteropServices.ComImport()]
	[System.Runtime.InteropServices.GuidAttribute("A907AE87-A78F-11D5-8DF8-0010B541CAA8")]
	public interface PartsList {

		/// <summary>
		/// Returns the column collection, whose items carry the heading text of each column.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(117444097)]
		Inventor.PartsListColumns PartsListColumns {
			[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
			[return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
			get;
		}
		
		/// <summary>
		/// Returns the row collection; each row yields its cells through its own indexer.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(117444098)]
		Inventor.PartsListRows PartsListRows {
			[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
			[return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
			get;
		}
		
		/// <summary>
		/// The title is read and written as a BSTR. Assigning it sends the new text to the host
		/// rather than storing it on the managed side.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(117444099)]
		string Title {
			[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
			[return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
			get;
			
			[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
			[param: System.Runtime.InteropServices.InAttribute()]
			[param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
			set;
		}
		
		/// <summary>
		/// Returns a descriptor of the document the list is drawn from, marshaled as a COM
		/// interface pointer.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(117444119)]
		Inventor.DocumentDescriptor ReferencedDocumentDescriptor {
			[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
			[return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
			get;
		}
	}
}
#pragma warning restore 1591
