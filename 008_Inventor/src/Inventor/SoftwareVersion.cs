/*
 * Declares a minimal late-bound view of the host's version object. The add-in reads only
 * DisplayVersion from it, to write that text to its activation log, and each call goes through
 * IDispatch using the DispIds below.
 */
#pragma warning disable 1591

namespace Inventor
{
	[System.Runtime.InteropServices.TypeIdentifierAttribute("076C16D1-4994-11D4-9E0F-0010A4C72F07", "Inventor.SoftwareVersion")]
	[System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
	[System.Runtime.InteropServices.ComImport()]
	[System.Runtime.InteropServices.GuidAttribute("076C16D1-4994-11D4-9E0F-0010A4C72F07")]
	[System.Reflection.DefaultMemberAttribute("Type")]
	public interface SoftwareVersion {

		[System.Runtime.InteropServices.DispIdAttribute(0)]
		Inventor.ObjectTypeEnum Type {
			[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
			get;
		}
		
		/// <summary>
		/// The version text arrives as a COM BSTR and is marshaled into a managed string before the
		/// add-in logs it.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(50345741)]
		string DisplayVersion {
			[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
			[return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
			get;
		}
	}
}
#pragma warning restore 1591
