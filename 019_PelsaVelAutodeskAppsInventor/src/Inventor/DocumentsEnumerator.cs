/*
 * Wraps a list of documents, such as those a document refers to directly, as an enumerable COM
 * interface.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Reflection;

namespace Inventor
{
	#region DocumentsEnumerator
	[ComImport, Guid("ACE59077-7778-11D4-8DD8-0010B541CAA8"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), DefaultMember("Item")]
	public interface DocumentsEnumerator : IEnumerable
	{
		/// <summary>
		/// Lets callers check for an empty list before enumerating.
		/// </summary>
		[DispId(2130706438)]
		int Count {[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(2130706438)] get;}

	}
	#endregion DocumentsEnumerator
}
