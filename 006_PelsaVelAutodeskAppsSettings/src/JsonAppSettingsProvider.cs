/*
 * Stores a settings object as indented JSON in one file whose path is built from a directory and
 * an app name. The path is computed on the first read of SettingsFilePath, which every overload
 * without a path delegates to. Overloads given an explicit path skip it. Load and write errors are
 * wrapped in AppSettingsException, while null arguments to save throw ArgumentNullException before
 * any I/O.
 */
using System;
using System.IO;
using System.Threading.Tasks;
using System.Text.RegularExpressions;
using Newtonsoft.Json;

namespace PelsaVel.Autodesk.Apps.Settings
{
	public class JsonAppSettingsProvider : IAppSettingsProvider
	{
		#region FIELDS
		/// <summary>
		/// The platform's invalid file-name and path characters are escaped and put into character
		/// classes; each match is later replaced by an underscore.
		/// </summary>
		private static Regex _InvalidFileNameChars = new Regex($"[{Regex.Escape(new string(Path.GetInvalidFileNameChars()))}]");
		private static Regex _InvalidPathChars = new Regex($"[{Regex.Escape(new string(Path.GetInvalidPathChars()))}]");
		private readonly Lazy<string> _settingsFilePath;
		#endregion

		#region CONSTRUCTORS
		public JsonAppSettingsProvider(string settingsDirectory, string appName)
		{
			if (settingsDirectory == null)
			{
				throw new ArgumentNullException(nameof(settingsDirectory));
			}

			if (appName == null)
			{
				throw new ArgumentNullException(nameof(appName));
			}

			// Null checks run now, but sanitizing waits until the path is first read. For example,
			// appName "A/B" gives the file name "A_B.config".
			_settingsFilePath = new Lazy<string>(() => Path.Combine(_InvalidPathChars.Replace(settingsDirectory, "_"), _InvalidFileNameChars.Replace(appName + ".config", "_")));
		}
		#endregion

		#region PROPERTIES
		public string SettingsFilePath => _settingsFilePath.Value;
		#endregion

		#region METHODS
		public T LoadSettings<T>() where T : AppSettingsBase => LoadSettings<T>(SettingsFilePath);

		public T LoadSettings<T>(string settingsFilePath) where T : AppSettingsBase
		{
			try
			{
				// A missing file yields default(T), which is null because T is a class. A null
				// path does the same, since File.Exists returns false for it.
				return File.Exists(settingsFilePath) ? JsonConvert.DeserializeObject<T>(File.ReadAllText(settingsFilePath)) : default(T);
			}
			catch (Exception e)
			{
				throw new AppSettingsException(e);
			}
		}

		public async Task<T> LoadSettingsAsync<T>() where T : AppSettingsBase => await LoadSettingsAsync<T>(SettingsFilePath).ConfigureAwait(false);

		public async Task<T> LoadSettingsAsync<T>(string settingsFilePath) where T : AppSettingsBase
		{
			// The existence check sits outside the try, so a missing file returns null unwrapped;
			// open, read and parse errors are wrapped below.
			if (!File.Exists(settingsFilePath))
			{
				return default(T);
			}

			try
			{
				using (var reader = File.OpenText(settingsFilePath))
				{
					return JsonConvert.DeserializeObject<T>(await reader.ReadToEndAsync().ConfigureAwait(false));
				}
			}
			catch (Exception e)
			{
				throw new AppSettingsException(e);
			}
		}

		public void SaveSettings(AppSettingsBase appSettings) => SaveSettings(appSettings, SettingsFilePath);

		public void SaveSettings(AppSettingsBase appSettings, string settingsFilePath)
		{
			if (appSettings == null)
			{
				throw new ArgumentNullException(nameof(appSettings));
			}

			if (settingsFilePath == null)
			{
				throw new ArgumentNullException(nameof(settingsFilePath));
			}

			try
			{
				// Stamped before serializing, so the written JSON carries this local save time.
				appSettings.LastSaved = DateTime.Now;
				File.WriteAllText(settingsFilePath, JsonConvert.SerializeObject(appSettings, Formatting.Indented));
			}
			catch (Exception e)
			{
				throw new AppSettingsException(e);
			}
		}

		public async Task SaveSettingsAsync(AppSettingsBase appSettings) => await SaveSettingsAsync(appSettings, SettingsFilePath).ConfigureAwait(false);

		public async Task SaveSettingsAsync(AppSettingsBase appSettings, string settingsFilePath)
		{
			if (appSettings == null)
			{
				throw new ArgumentNullException(nameof(appSettings));
			}

			if (settingsFilePath == null)
			{
				throw new ArgumentNullException(nameof(settingsFilePath));
			}

			try
			{
				appSettings.LastSaved = DateTime.Now;
				// CreateText creates or truncates the file, and disposing the writer flushes the
				// buffered JSON to it.
				using (var writer = File.CreateText(settingsFilePath))
				{
					await writer.WriteAsync(JsonConvert.SerializeObject(appSettings, Formatting.Indented)).ConfigureAwait(false);
				}
			}
			catch (Exception e)
			{
				throw new AppSettingsException(e);
			}
		}
		#endregion
	}
}
