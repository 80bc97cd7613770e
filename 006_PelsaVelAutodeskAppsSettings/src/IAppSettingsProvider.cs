/*
 * Contract for loading and saving settings objects derived from AppSettingsBase, both sync and
 * async. Overloads without a path use SettingsFilePath. The load overloads are generic, so the
 * caller picks the concrete settings type to deserialize into.
 */
using System.Threading.Tasks;

namespace PelsaVel.Autodesk.Apps.Settings
{
	public interface IAppSettingsProvider
	{
		#region PROPERTIES
		string SettingsFilePath { get; }
		#endregion

		#region METHODS
		T LoadSettings<T>() where T : AppSettingsBase;
		T LoadSettings<T>(string settingsFilePath) where T : AppSettingsBase;
		Task<T> LoadSettingsAsync<T>() where T : AppSettingsBase;
		Task<T> LoadSettingsAsync<T>(string settingsFilePath) where T : AppSettingsBase;
		void SaveSettings(AppSettingsBase appSettings);
		void SaveSettings(AppSettingsBase appSettings, string settingsFilePath);
		Task SaveSettingsAsync(AppSettingsBase appSettings);
		Task SaveSettingsAsync(AppSettingsBase appSettings, string settingsFilePath);
		#endregion
	}
}
