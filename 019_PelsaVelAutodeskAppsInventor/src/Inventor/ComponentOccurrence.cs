using System;
using System.Collections;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Reflection;

namespace Inventor
{
	#region ComponentOccurrence
	[ComImport, Guid("5DF86020-6B16-11D3-B794-0060B0F159EF"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface ComponentOccurrence
	{
		[DispId(67113779)]
		ComponentDefinition Definition {[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(67113779)] [return: MarshalAs(UnmanagedType.Interface)] get;}

	}
	#endregion ComponentOccurrence
}
