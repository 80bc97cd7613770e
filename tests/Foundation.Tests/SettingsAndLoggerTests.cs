/*
 * Checks the JSON settings provider's round trip and the NLog setup helper. The settings test
 * saves into a fresh temp folder, expects the save to stamp LastSaved and a load to restore it,
 * then corrupts the file to get an AppSettingsException. The logger test configures a file target
 * at Info level and reads the file back.
 */
using System;
using System.IO;
using PelsaVel.Autodesk.Apps.Settings;
using PelsaVel.LoggerConfiguration;
using Xunit;

namespace Foundation.Tests
{
	public class SettingsAndLoggerTests
	{
		public class SampleSettings : AppSettingsBase
		{
			public string Name { get; set; }
		}

		[Fact]
		public void JsonSettingsAreSavedStampedAndLoadedBack()
		{
			var folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"))).FullName;
			var provider = new JsonAppSettingsProvider(folder, "sample");
			// Before anything is saved, loading returns null rather than throwing.
			Assert.Null(provider.LoadSettings<SampleSettings>());

			var settings = new SampleSettings { Name = "value" };
			provider.SaveSettings(settings);

			Assert.NotEqual(default(DateTime), settings.LastSaved);
			var loaded = provider.LoadSettings<SampleSettings>();
			Assert.Equal("value", loaded.Name);
			// The timestamps are compared exactly, so the saved form must keep LastSaved to the
			// tick.
			Assert.Equal(settings.LastSaved, loaded.LastSaved);

			// "{ broken" cannot be parsed as JSON.
			File.WriteAllText(provider.SettingsFilePath, "{ broken");
			Assert.Throws<AppSettingsException>(() => provider.LoadSettings<SampleSettings>());
		}

		[Fact]
		public void CreateNLogConfigurationWritesAtTheGivenLevel()
		{
			var logFile = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".log");
			ZALTEROLoggerConfiguration.CreateNLogConfiguration(logFile, "FoundationProbe", NLogLogLevel.Info);

			var logger = NLog.LogManager.GetLogger("FoundationProbe");
			logger.Debug("hidden debug line");
			logger.Info("shown info line");
			// Flushing before the file is read ensures buffered log events have reached the disk.
			NLog.LogManager.Flush();

			var text = File.ReadAllText(logFile);
			// The expected text shows the layout writes the upper-case level name right before the
			// message.
			Assert.Contains("INFO shown info line", text);
			Assert.DoesNotContain("hidden debug line", text);
		}
	}
}
