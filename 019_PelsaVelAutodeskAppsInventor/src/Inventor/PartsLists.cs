/*
 * Declares a late-bound collection of the parts lists on a sheet, reached from the sheet's
 * PartsLists property, with a count and foreach support.
 */
#pragma warning disable 1591

namespace Inventor
{
	[System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
	[System.Runtime.InteropServices.ComImport()]
	[System.Runtime.InteropServices.GuidAttribute("A907AE85-A78F-11D5-8DF8-0010B541CAA8")]
	[System.Reflection.DefaultMemberAttribute("Item")]
	public interface PartsLists : System.Collections.IEnumerable {

		/// <summary>
		/// Each read of Count is a separate call dispatched through IDispatch.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(2130706438)]
		int Count {
			[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
			get;
		}
		
		/// <summary>
		/// Enumeration uses the standard COM new-enumerator id -4. The custom marshaler adapts the
		/// returned IEnumVARIANT to IEnumerator, and each item arrives untyped.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(-4)]
		[return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
		new System.Collections.IEnumerator GetEnumerator();
	}
}
#pragma warning restore 1591
