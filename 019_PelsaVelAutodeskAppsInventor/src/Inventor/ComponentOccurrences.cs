/*
 * Lets callers walk an assembly's component occurrences with foreach, through the host's own COM
 * enumerator.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Reflection;

namespace Inventor
{
	#region ComponentOccurrences
	[ComImport, Guid("5DF86024-6B16-11D3-B794-0060B0F159EF"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), DefaultMember("Item")]
	public interface ComponentOccurrences : IEnumerable
	{
		/// <summary>
		/// DispId -4 is the standard COM enumerator slot. The custom marshaler turns the returned
		/// IEnumVARIANT into a .NET IEnumerator, and new makes foreach pick this method.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(-4)] [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		new IEnumerator GetEnumerator();
	}
	#endregion ComponentOccurrences
}
