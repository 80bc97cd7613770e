/*
 * Thrown by the JSON provider around read, parse and write failures, with an empty message; the
 * original error is kept as InnerException.
 */
using System;

namespace PelsaVel.Autodesk.Apps.Settings
{
	public class AppSettingsException : Exception
	{
		#region CONSTRUCTORS
		public AppSettingsException(Exception innerException) : base(string.Empty, innerException)
		{

		}
		#endregion

		#region PROPERTIES
		public override string Message => base.Message;
		#endregion
	}
}
