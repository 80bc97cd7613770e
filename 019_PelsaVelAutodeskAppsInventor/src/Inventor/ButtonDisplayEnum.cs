using System;
using System.Collections;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Reflection;

namespace Inventor
{
	#region ButtonDisplayEnum
	/// <summary>
	/// This is an embedded interop type. The Guid binds it to the Inventor type library, so it must
	/// stay as it is.
	/// </summary>
	[Guid("CC58B815-103F-42FD-89A4-91DACFAD198D")]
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
}
