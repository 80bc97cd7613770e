using System;
using System.Collections;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Reflection;

namespace Inventor
{
	#region Value Types

	#region enums
	#region ButtonDisplayEnum
	/// <summary>
	/// This is an embedded interop type. The Guid and TypeIdentifier bind it to the Inventor type
	/// library, so they must stay as they are.
	/// </summary>
	[Guid("CC58B815-103F-42FD-89A4-91DACFAD198D"), TypeIdentifier("D98A091D-3A0F-4C3E-B36E-61F62068D488", "Inventor.ButtonDisplayEnum")]
	public enum ButtonDisplayEnum
	{
		/// <summary>
		/// Only the first member has an explicit value and the others count up by one, giving 43010
		/// for kAlwaysDisplayText and 43011 for kDisplayTextInLearningMode. Inserting or reordering
		/// members changes the numbers passed to Inventor.
		/// </summary>
		kNoTextWithIcon = 43009,
		kAlwaysDisplayText,
		kDisplayTextInLearningMode,
	}
	#endregion ButtonDisplayEnum

	#endregion enums

	#endregion Value Types

	#region Interfaces

	#region BrowserPanes
	/// <summary>
	/// Only the members this add-in uses are declared. Calls are dispatched by DispId through
	/// IDispatch, so leaving members out does no harm, but every DispId must match the type
	/// library.
	/// </summary>
	[ComImport, Guid("1EBEC999-3A4D-4A4C-A35A-3F2E773DD56D"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), DefaultMember("Item"), TypeIdentifier]
	public interface BrowserPanes : IEnumerable
	{
		[DispId(50362882)]
		BrowserPane ActivePane {[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(50362882)] [return: MarshalAs(UnmanagedType.Interface)] get;}

	}
	#endregion BrowserPanes
	
	#region Application
	/// <summary>
	/// The same rule applies to every interface here. Keep each DispId as Inventor defines it,
	/// because declaration order does not affect how calls are bound.
	/// </summary>
	[ComImport, Guid("70109AA0-63C1-11D2-B78B-0060B0EC020B"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), TypeIdentifier]
	[DefaultMember("Type")]
	public interface Application
	{
		/// <summary>
		/// DispId 0 is the default member, which matches DefaultMember("Type") on the interface.
		/// </summary>
		[DispId(0)]
		ObjectTypeEnum Type {[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0)] get;}

		[DispId(50331907)]
		Documents Documents {[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(50331907)] [return: MarshalAs(UnmanagedType.Interface)] get;}

		[DispId(50331956)]
		SoftwareVersion SoftwareVersion {[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(50331956)] [return: MarshalAs(UnmanagedType.Interface)] get;}

		[DispId(50332044)]
		string LanguageCode {[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(50332044)] [return: MarshalAs(UnmanagedType.BStr)] get;}

		[DispId(50331905)]
		_Document ActiveDocument {[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(50331905)] [return: MarshalAs(UnmanagedType.Interface)] get;}

		[DispId(50331914)]
		string Caption
		{
			// The getter and setter share one DispId, and IDispatch tells them apart by the kind
			// of invoke.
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
		/// The C# compiler fills in the optional defaults at each call site, so a call that omits
		/// the last two arguments passes false and 0.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(50332034)] [return: MarshalAs(UnmanagedType.Interface)]
		ProgressBar CreateProgressBar([In] bool DisplayInStatusBar, [In] int NumberOfSteps, [In, MarshalAs(UnmanagedType.BStr)] string Title, [In] bool AllowCancel = false, [In] int HWND = 0);
	}
	#endregion Application

	#region ApplicationAddInSite
	[ComImport, Guid("E3571299-DB40-11D2-B783-0060B0F159EF"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), TypeIdentifier]
	[DefaultMember("Type")]
	public interface ApplicationAddInSite
	{
		[DispId(0)]
		ObjectTypeEnum Type {[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0)] get;}

	}
	#endregion ApplicationAddInSite

	#region AssemblyComponentDefinition
	[ComImport, Guid("AA044AA1-D685-11D3-B7A0-0060B0F159EF"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), TypeIdentifier]
	public interface AssemblyComponentDefinition
	{
		[DispId(67113268)]
		ComponentOccurrences Occurrences {[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(67113268)] [return: MarshalAs(UnmanagedType.Interface)] get;}

	}
	#endregion AssemblyComponentDefinition

	#region AssemblyDocument
	[ComImport, Guid("29F0D465-C114-11D2-B77F-0060B0F159EF"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), TypeIdentifier]
	[DefaultMember("Type")]
	public interface AssemblyDocument
	{
		[DispId(0)]
		ObjectTypeEnum Type {[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0)] get;}

		[DispId(50332242)]
		DocumentsEnumerator AllReferencedDocuments {[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(50332242)] [return: MarshalAs(UnmanagedType.Interface)] get;}

		[DispId(100663554)]
		AssemblyComponentDefinition ComponentDefinition {[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(100663554)] [return: MarshalAs(UnmanagedType.Interface)] get;}

	}
	#endregion AssemblyDocument

	#region ComponentDefinition
	[ComImport, Guid("5DF8601E-6B16-11D3-B794-0060B0F159EF"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), TypeIdentifier]
	public interface ComponentDefinition
	{
		/// <summary>
		/// This Type uses a different DispId from the Type members on other interfaces, because
		/// each interface keeps its own numbering.
		/// </summary>
		[DispId(2130706435)]
		ObjectTypeEnum Type {[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(2130706435)] get;}

		/// <summary>
		/// This comes back as a plain IDispatch object, so callers must cast it to whichever
		/// document interface they expect.
		/// </summary>
		[DispId(67113270)]
		object Document {[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(67113270)] [return: MarshalAs(UnmanagedType.IDispatch)] get;}

	}
	#endregion ComponentDefinition

	#region ComponentOccurrence
	[ComImport, Guid("5DF86020-6B16-11D3-B794-0060B0F159EF"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), TypeIdentifier]
	public interface ComponentOccurrence
	{
		[DispId(67113779)]
		ComponentDefinition Definition {[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(67113779)] [return: MarshalAs(UnmanagedType.Interface)] get;}

	}
	#endregion ComponentOccurrence

	#region ComponentOccurrences
	[ComImport, Guid("5DF86024-6B16-11D3-B794-0060B0F159EF"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), DefaultMember("Item"), TypeIdentifier]
	public interface ComponentOccurrences : IEnumerable
	{
		/// <summary>
		/// DispId -4 is the standard enumeration member. The custom marshaler turns the returned
		/// IEnumVARIANT into an IEnumerator so that foreach works.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(-4)] [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		new IEnumerator GetEnumerator();
	}
	#endregion ComponentOccurrences

	#region Document
	[ComImport, Guid("70109AA1-63C1-11D2-B78B-0060B0EC020B"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), TypeIdentifier]
	[DefaultMember("Type")]
	public interface Document
	{
		[DispId(0)]
		ObjectTypeEnum Type {[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0)] get;}

		[DispId(50332172)]
		DocumentTypeEnum DocumentType {[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(50332172)] get;}

		[DispId(50332237)]
		string FullDocumentName {[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(50332237)] [return: MarshalAs(UnmanagedType.BStr)] get;}

		[DispId(50332162)]
		string FullFileName
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(50332162)] [return: MarshalAs(UnmanagedType.BStr)] get;
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(50332162)] [param: In, MarshalAs(UnmanagedType.BStr)] set;
		}

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(50332166)]
		void Activate();

		[DispId(50332191)]
		PropertySets PropertySets {[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(50332191)] [return: MarshalAs(UnmanagedType.Interface)] get;}

		[DispId(50332215)]
		BrowserPanes BrowserPanes {[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(50332215)] [return: MarshalAs(UnmanagedType.Interface)] get;}

		/// <summary>
		/// This needs the stdole interop assembly referenced by the project.
		/// </summary>
		[DispId(50332229)]
		stdole.IPictureDisp Thumbnail {[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(50332229)] [return: MarshalAs(UnmanagedType.Interface)] get;}

	}
	#endregion Document

	#region Documents
	[ComImport, Guid("70109AA2-63C1-11D2-B78B-0060B0EC020B"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), DefaultMember("Item"), TypeIdentifier]
	public interface Documents : IEnumerable
	{
		/// <summary>
		/// When OpenVisible is omitted, the document opens visibly.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(50332418)] [return: MarshalAs(UnmanagedType.Interface)]
		_Document Open([In, MarshalAs(UnmanagedType.BStr)] string FullDocumentName, [In] bool OpenVisible = true);
	}
	#endregion Documents

	#region DocumentsEnumerator
	[ComImport, Guid("ACE59077-7778-11D4-8DD8-0010B541CAA8"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), DefaultMember("Item"), TypeIdentifier]
	public interface DocumentsEnumerator : IEnumerable
	{
		[DispId(2130706438)]
		int Count {[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(2130706438)] get;}

	}
	#endregion DocumentsEnumerator
	#endregion Interfaces
}
