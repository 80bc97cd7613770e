/*
 * COM interop declaration of an Inventor assembly document, built on _Document. Each getter is
 * runtime-implemented and is called on the COM object through IDispatch, using the DispId it
 * carries.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Reflection;

namespace Inventor
{
	#region AssemblyDocument
	[ComImport, Guid("29F0D465-C114-11D2-B77F-0060B0F159EF"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	[DefaultMember("Type")]
	public interface AssemblyDocument : _Document
	{
		/// <summary>
		/// DispId 0 together with DefaultMember("Type") makes Type the object's default member.
		/// </summary>
		[DispId(0)]
		ObjectTypeEnum Type {[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0)] get;}

		/// <summary>
		/// The MarshalAs Interface return turns the returned COM pointer into the declared
		/// interface type.
		/// </summary>
		[DispId(50332242)]
		DocumentsEnumerator AllReferencedDocuments {[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(50332242)] [return: MarshalAs(UnmanagedType.Interface)] get;}

		[DispId(100663554)]
		AssemblyComponentDefinition ComponentDefinition {[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(100663554)] [return: MarshalAs(UnmanagedType.Interface)] get;}

	}
	#endregion AssemblyDocument
}
