/*
 * Declares a minimal late-bound view of a host drawing sheet that exposes only its object type and
 * its parts-list collection. The runtime supplies every getter, and each one is dispatched through
 * IDispatch by its DispId.
 */
#pragma warning disable 1591

namespace Inventor
{
	/// <summary>
	/// The scope and identifier pair lets the runtime match this local interface with other
	/// declarations of the same COM type.
	/// </summary>
	[System.Runtime.InteropServices.TypeIdentifierAttribute("206B59AE-22A6-11D4-B7A8-0060B0F159EF", "Inventor.Sheet")]
	[System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
	[System.Runtime.InteropServices.ComImport()]
	[System.Runtime.InteropServices.GuidAttribute("206B59AE-22A6-11D4-B7A8-0060B0F159EF")]
	[System.Reflection.DefaultMemberAttribute("Type")]
	public interface Sheet {

		[System.Runtime.InteropServices.DispIdAttribute(0)]
		Inventor.ObjectTypeEnum Type {
			[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
			get;
		}
		
		[System.Runtime.InteropServices.DispIdAttribute(117441293)]
		Inventor.PartsLists PartsLists {
			[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
			[return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
			get;
		}
	}
}
#pragma warning restore 1591
