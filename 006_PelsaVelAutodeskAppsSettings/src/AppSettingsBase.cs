/*
 * Base class for settings types the providers accept; LastSaved is written to the JSON and stamped
 * on each save.
 */
using System;
using Newtonsoft.Json;

namespace PelsaVel.Autodesk.Apps.Settings
{
	public abstract class AppSettingsBase
	{
		#region CONSTRUCTORS
		protected AppSettingsBase()
		{

		}
		#endregion

		#region PROPERTIES
		[JsonProperty]
		public DateTime LastSaved { get; internal set; }
		#endregion
	}
}
