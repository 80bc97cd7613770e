using System;
using System.Collections;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Reflection;

namespace Inventor
{
	#region ComponentDefinition
	[ComImport, Guid("5DF8601E-6B16-11D3-B794-0060B0F159EF"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface ComponentDefinition
	{
		/// <summary>
		/// This Type uses a different DispId from the Type members on other interfaces, because
		/// each interface keeps its own numbering.
		/// </summary>
		[DispId(2130706435)]
		ObjectTypeEnum Type {[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(2130706435)] get;}

		/// <summary>
		/// This comes back as a plain IDispatch object, which .NET hands on as dynamic: callers
		/// take it as whichever document interface they expect.
		/// </summary>
		[DispId(67113270)]
		dynamic Document {[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(67113270)] [return: MarshalAs(UnmanagedType.IDispatch)] get;}

		/// <summary>
		/// The Inventor application, as a plain IDispatch object.
		/// </summary>
		object Application { get; }
	}
	#endregion ComponentDefinition
}
