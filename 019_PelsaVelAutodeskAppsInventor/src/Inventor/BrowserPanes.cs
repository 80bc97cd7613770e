/*
 * Binds a document's browser-pane collection to its COM interface, so callers can reach the active
 * pane and, through it, the top browser node.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Reflection;

namespace Inventor
{
	#region BrowserPanes
	[ComImport, Guid("1EBEC999-3A4D-4A4C-A35A-3F2E773DD56D"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), DefaultMember("Item")]
	public interface BrowserPanes : IEnumerable
	{
		/// <summary>
		/// Read by late binding through this DispId, which has to match the host's type library.
		/// </summary>
		[DispId(50362882)]
		BrowserPane ActivePane {[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(50362882)] [return: MarshalAs(UnmanagedType.Interface)] get;}

	}
	#endregion BrowserPanes
}
