/*
 * Merges logging settings into NLog's process-wide LogManager configuration, in one of two ways:
 * from an XML file that sits beside a given type's assembly, or from a file target and rule built
 * in code. Both ways hold the same lock. If no configuration exists yet, they install a new one;
 * otherwise they append targets and rules to the current one. They then reconfigure existing
 * loggers and lower the global threshold if needed. Failures never reach the caller: the XML path
 * returns silently, and the code path prints the message to the console.
 */
using System;
using System.IO;
using System.Linq;
using NLog.Config;
using NLog.Targets;
using NLog.Layouts;

namespace PelsaVel.LoggerConfiguration
{
    public static class ZALTEROLoggerConfiguration
    {
        /// <summary>
        /// Shared by both configuring methods, so their reads and writes of
        /// LogManager.Configuration and GlobalThreshold cannot interleave.
        /// </summary>
        private static readonly object _sync = new object();
            
        [Obsolete("Rename to AddNLogConfiguration(...), because method is adding NLogConfiguration and not only creating one.")]
        public static void CreateNLogConfiguration(Type addinType)
        {
            AddNLogConfiguration(addinType, "nlog.config");
        }

        public static void AddNLogConfiguration(Type addInType, string nlogConfigFileName = "nlog.config")
        {
            // This check sits outside the try, so it is the only error here that reaches the
            // caller.
            if (addInType == null)
                throw new ArgumentNullException(nameof(addInType));

            lock (_sync)
            {
                try
                {
                    // The file is looked up in the folder of the assembly that defines addInType,
                    // so plugins/Foo.dll resolves to plugins/nlog.config.
                    var config = new XmlLoggingConfiguration(Path.Combine(Path.GetDirectoryName(addInType.Assembly.Location), nlogConfigFileName));

                    // The first caller installs its whole file as the configuration, and later
                    // callers merge into it.
                    if (NLog.LogManager.Configuration == null)
                    {
                        NLog.LogManager.Configuration = config;
                    }
                    else
                    {
                        // Only named targets are copied, and rules are appended after those
                        // already present.
                        foreach (var target in config.ConfiguredNamedTargets)
                        {   
                            NLog.LogManager.Configuration.AddTarget(target);
                        }
                        foreach (var rule in config.LoggingRules)
                        {
                            NLog.LogManager.Configuration.LoggingRules.Add(rule);
                        }
                    }

                    // Makes logger instances that already exist pick up the merged targets and
                    // rules.
                    NLog.LogManager.ReconfigExistingLoggers();
                    // Only ever lowers the global threshold, to the lowest level in this file's
                    // rules, so other plug-ins keep their lower levels. An empty rule list or a rule
                    // with no levels makes Min throw, and the catch below then drops that after
                    // loggers were already reconfigured.
                    NLog.LogManager.GlobalThreshold = NLog.LogLevel.FromOrdinal(Math.Min(NLog.LogManager.GlobalThreshold.Ordinal, config.LoggingRules.Min(r => r.Levels.Min(l => l.Ordinal))));

                }
                catch (Exception)
                {
                    // Any failure is dropped here, including one thrown after some targets or
                    // rules were already merged.
                    return;
                }
            }
        }

        public static void CreateNLogConfiguration(string sLoggerFilePath, string sLoggerName, NLogLogLevel eLogLevel = NLogLogLevel.Debug)
        {
            // Validation throws inside the try, so an empty argument only produces the console
            // message below.
            lock (_sync)
            {
                try
                {
                    if (String.IsNullOrEmpty(sLoggerFilePath))
                    {
                        throw new ArgumentException("sLoggerFileName may not null or empty");
                    }

                    if (String.IsNullOrEmpty(sLoggerName))
                    {
                        throw new ArgumentException("sLoggerName may not null or empty");
                    }

                    // The mapping goes through the member name, not its number, so Warn (6)
                    // becomes LogLevel.Warn.
                    NLog.LogLevel lLogLevel = NLog.LogLevel.FromString(Enum.GetName(typeof(NLogLogLevel), eLogLevel));

                    // Create the target
                    var fileTarget = new FileTarget("file") { FileName = sLoggerFilePath, Layout = @"${longdate} ${uppercase:${level}} ${message} ${exception:format=tostring,Data:maxInnerExceptionLevel=10}", DeleteOldFileOnStartup = true };

                    // Create a rule
                    var fileTargetRule = new LoggingRule(sLoggerName, lLogLevel, fileTarget);

                    // Get or create the LoggingConfiguration
                    NLog.Config.LoggingConfiguration lConfiguration = NLog.LogManager.Configuration;

                    if (lConfiguration == null)
                    {
                        lConfiguration = new NLog.Config.LoggingConfiguration();

                        lConfiguration.AddTarget(fileTarget);
                        lConfiguration.LoggingRules.Add(fileTargetRule);
                        // A fresh configuration is assigned only after its target and rule are
                        // added.
                        NLog.LogManager.Configuration = lConfiguration;
                    }
                    else
                    {
                        // Modify the existing configuration - add the target and the rule
                        lConfiguration.AddTarget(fileTarget);
                        // The rule sends sLoggerName loggers at lLogLevel and above to the file
                        // target.
                        lConfiguration.LoggingRules.Add(fileTargetRule);

                        // Apply the new configuration
                        NLog.LogManager.ReconfigExistingLoggers();
                    }

                    // This only lowers the threshold. For example, a global Info with a requested
                    // Debug becomes Debug, while a requested Warn leaves Info unchanged.
                    if (NLog.LogManager.GlobalThreshold.Ordinal > lLogLevel.Ordinal)
                    {
                        NLog.LogManager.GlobalThreshold = lLogLevel;
                    }
                }
                catch (Exception pEx)
                {
                    // Only the exception message is printed; the stack trace is lost.
                    Console.WriteLine("Error creating Configuration: " + pEx.Message);
                }
            }
        }
    }

    /// <summary>
    /// The numeric values follow alphabetical order, not severity, so levels must be compared
    /// through their names.
    /// </summary>
    public enum NLogLogLevel
    {
        Debug = 0,
        Error = 1,
        Fatal = 2,
        Info = 3,
        Off = 4,
        Trace = 5,
        Warn = 6
    }
}
