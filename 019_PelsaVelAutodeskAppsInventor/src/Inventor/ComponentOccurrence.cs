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

		/// <summary>
		/// The occurrence's name in its assembly, e.g. "M8:1".
		/// </summary>
		string Name { get; }

		AssemblyComponentDefinition Parent { get; }

		/// <summary>
		/// Places the given file instead; with ReplaceAll every occurrence of the same document
		/// in the assembly is replaced.
		/// </summary>
		void Replace(string FileName, bool ReplaceAll);
	}
	#endregion ComponentOccurrence
}
