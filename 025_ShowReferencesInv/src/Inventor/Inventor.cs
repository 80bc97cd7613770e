/*
 * Declares a small part of the host application's COM object model as interfaces marked for type
 * equivalence. Code reaches the application object, its documents and active document, and the
 * occurrences of an assembly definition through these interfaces. Each interface is
 * IDispatch-based, so calls are routed by their DispId values rather than by member order, and the
 * runtime supplies every member body.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Reflection;

namespace Inventor
{
	#region Value Types

	#region enums

	#endregion enums

	#endregion Value Types

	#region Interfaces

	
	#region Application
	/// <summary>
	/// The GUID with TypeIdentifier lets the runtime treat this interface as the same type as other
	/// declarations with that identity, and DefaultMember makes Type the default member.
	/// </summary>
	[ComImport, Guid("70109AA0-63C1-11D2-B78B-0060B0EC020B"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), TypeIdentifier]
	[DefaultMember("Type")]
	public interface Application
	{
		/// <summary>
		/// DispId 0 is the COM dispatch ID for an object's default value, which matches the
		/// DefaultMember attribute above.
		/// </summary>
		[DispId(0)]
		ObjectTypeEnum Type {[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0)] get;}

		[DispId(50331907)]
		Documents Documents {[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(50331907)] [return: MarshalAs(UnmanagedType.Interface)] get;}

		[DispId(50331956)]
		SoftwareVersion SoftwareVersion {[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(50331956)] [return: MarshalAs(UnmanagedType.Interface)] get;}

		[DispId(50332044)]
		string LanguageCode {[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(50332044)] [return: MarshalAs(UnmanagedType.BStr)] get;}

		/// <summary>
		/// The active document comes back as the _Document interface.
		/// </summary>
		[DispId(50331905)]
		_Document ActiveDocument {[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(50331905)] [return: MarshalAs(UnmanagedType.Interface)] get;}

		/// <summary>
		/// Caption can be both read and written, and its string is marshaled as a BStr in both
		/// directions.
		/// </summary>
		[DispId(50331914)]
		string Caption
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(50331914)] [return: MarshalAs(UnmanagedType.BStr)] get;
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(50331914)] [param: In, MarshalAs(UnmanagedType.BStr)] set;
		}

		[DispId(50331962)]
		string StatusBarText
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(50331962)] [return: MarshalAs(UnmanagedType.BStr)] get;
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(50331962)] [param: In, MarshalAs(UnmanagedType.BStr)] set;
		}

		/// <summary>
		/// When a caller omits AllowCancel and HWND, they are sent as false and 0; the title string
		/// is marshaled as a BStr.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(50332034)] [return: MarshalAs(UnmanagedType.Interface)]
		ProgressBar CreateProgressBar([In] bool DisplayInStatusBar, [In] int NumberOfSteps, [In, MarshalAs(UnmanagedType.BStr)] string Title, [In] bool AllowCancel = false, [In] int HWND = 0);
	}
	#endregion Application

	#region ApplicationAddInSite
	/// <summary>
	/// Only the Type property is declared here, again as the default member with dispatch ID 0.
	/// </summary>
	[ComImport, Guid("E3571299-DB40-11D2-B783-0060B0F159EF"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), TypeIdentifier]
	[DefaultMember("Type")]
	public interface ApplicationAddInSite
	{
		[DispId(0)]
		ObjectTypeEnum Type {[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0)] get;}

	}
	#endregion ApplicationAddInSite

	#region AssemblyComponentDefinition
	/// <summary>
	/// Exposes only Occurrences and has no DefaultMember, unlike the two interfaces above.
	/// </summary>
	[ComImport, Guid("AA044AA1-D685-11D3-B7A0-0060B0F159EF"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), TypeIdentifier]
	public interface AssemblyComponentDefinition
	{
		[DispId(67113268)]
		ComponentOccurrences Occurrences {[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(67113268)] [return: MarshalAs(UnmanagedType.Interface)] get;}

	}
	#endregion AssemblyComponentDefinition







	#endregion Interfaces
}
