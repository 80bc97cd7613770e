using System;
using System.Collections;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Reflection;

namespace Inventor
{
	#region Document
	[ComImport, Guid("70109AA1-63C1-11D2-B78B-0060B0EC020B"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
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

		/// <summary>
		/// Recomputes the document after changes.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		void Update();

		[DispId(50332191)]
		PropertySets PropertySets {[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(50332191)] [return: MarshalAs(UnmanagedType.Interface)] get;}

		UnitsOfMeasure UnitsOfMeasure { get; }

		[DispId(50332215)]
		BrowserPanes BrowserPanes {[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(50332215)] [return: MarshalAs(UnmanagedType.Interface)] get;}

		/// <summary>
		/// This needs the stdole interop assembly referenced by the project.
		/// </summary>
		[DispId(50332229)]
		stdole.IPictureDisp Thumbnail {[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(50332229)] [return: MarshalAs(UnmanagedType.Interface)] get;}

		string DisplayName { get; set; }

		/// <summary>
		/// The documents this one refers to directly (occurrences, drawing views).
		/// </summary>
		DocumentsEnumerator ReferencedDocuments { get; }

		void Save();

		/// <summary>
		/// Without SaveCopyAs the document itself takes the new name, and the documents that
		/// refer to it follow; with it, a copy is written and the document keeps its name.
		/// </summary>
		void SaveAs(string FileName, bool SaveCopyAs);

		void Close(bool SkipSave = false);

	}
	#endregion Document
}
