/*
 * Exposes the host's collection of open documents, used to open a file by its full name.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Reflection;

namespace Inventor
{
	#region Documents
	[ComImport, Guid("70109AA2-63C1-11D2-B78B-0060B0EC020B"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), DefaultMember("Item")]
	public interface Documents : IEnumerable
	{
		/// <summary>
		/// Returns the opened document. With OpenVisible false, the host loads it without showing a
		/// window.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(50332418)] [return: MarshalAs(UnmanagedType.Interface)]
		_Document Open([In, MarshalAs(UnmanagedType.BStr)] string FullDocumentName, [In] bool OpenVisible = true);
	}
	#endregion Documents
}
