#pragma warning disable 1591

namespace Inventor
{
	/// <summary>
	/// Local COM type stub for the enumerator; the GUID and name must stay equal to the real
	/// interop type.
	/// </summary>
	[System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
	[System.Runtime.InteropServices.ComImport()]
	[System.Runtime.InteropServices.GuidAttribute("A94DCF5E-90E9-4F60-BB55-F65B4618ECD5")]
	public interface ObjectsEnumerator : System.Collections.IEnumerable {
		
		/// <summary>
		/// DispId 0 is the default member, so the indexer maps to the object's default late-bound
		/// call; the index is passed through unchanged.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(0)]
		object this[[System.Runtime.InteropServices.InAttribute()] int Index] {
			[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
			[return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
			get;
		}
	}
}
#pragma warning restore 1591
