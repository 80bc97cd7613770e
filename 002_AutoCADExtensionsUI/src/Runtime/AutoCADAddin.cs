/*
 * Base class for an AutoCAD extension application, tied to the assembly of a given type, with a
 * logger and an AddinRibbon. Initialize builds the ribbon at once if AutoCAD's ribbon exists, or
 * else waits for ComponentManager to report it, and rebuilds it when the workspace or colour theme
 * changes; Terminate removes the panel. It also writes command-line messages, opens a help PDF
 * from the plug-in bundle and shows an About box.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Windows;
using AutoCAD.Extensions.UI.Properties;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.Runtime;
using Autodesk.Windows;
using NLog;
using Application = Autodesk.AutoCAD.ApplicationServices.Core.Application;

namespace AutoCAD.Extensions.UI.Runtime
{
    public abstract class AutoCADAddin : IExtensionApplication
    {
        public AutoCADAddin(Type callingCommand)
            : this(callingCommand, null as ILogger)
        {
        }

        /// <summary>
        /// Ribbon is created last, so AddinRibbon sees AddinAssembly and Logger already set;
        /// without a logger a null logger absorbs log calls.
        /// </summary>
        public AutoCADAddin(Type callingCommand, ILogger logger)
        {
            AddinAssembly = callingCommand.Assembly;
            Logger = logger ?? LogManager.CreateNullLogger();

            Logger.Info(AddinAssembly.ToString());

            Ribbon = new AddinRibbon(this);
        }

        /// <summary>
        /// The logger is named after the assembly's simple name; a null factory leads to the null
        /// logger.
        /// </summary>
        public AutoCADAddin(Type callingCommand, LogFactory logFactory)
            : this(callingCommand, logFactory?.GetLogger(callingCommand.Assembly.GetName().Name))
        {
        }

        public Assembly AddinAssembly { get; }

        public string AppDisplayName => AddinAssembly.GetCustomAttribute<AssemblyProductAttribute>().Product;

        public virtual string AppDescription => AddinAssembly.GetCustomAttribute<AssemblyDescriptionAttribute>()?.Description;

        public FileInfo AddinDllPath => new FileInfo(AddinAssembly.Location);

        /// <summary>
        /// Climbs from the DLL's folder until the parent is named ApplicationPlugins, e.g.
        /// ApplicationPlugins/Tools.bundle/Contents/Win64/Addin.dll yields Tools.bundle; it returns
        /// null once the root is reached.
        /// </summary>
        public DirectoryInfo BundleDirectory
        {
            get
            {
                var bundleDir = AddinDllPath.Directory;
                while (bundleDir.Parent.Name != ("ApplicationPlugins"))
                {
                    bundleDir = bundleDir.Parent;
                    if (bundleDir.Parent == null)
                    {
                        return null;
                    }
                }
                return bundleDir;
            }
        }

        /// <summary>
        /// Used only when the assembly has no AddinTabAttribute; subclasses may override it.
        /// </summary>
        public virtual AddinTabAttribute DefaultAddinTabId => new AddinTabAttribute(AddinTabId.AutoCADAddins);

        public ILogger Logger { get; }

        public AddinRibbon Ribbon { get; }

        /// <summary>
        /// Prefixes the product name and appends a newline, e.g. "Tools: done".
        /// </summary>
        public void WriteMessage(string message)
        {
            Application.DocumentManager
                .CurrentDocument
                .Editor
                .WriteMessage(AppDisplayName + ": " + message + "\n");
        }

        public void ShowHelp()
        {
            // Outside a bundle (no ApplicationPlugins folder above the DLL) there is no help file.
            if (BundleDirectory == null)
            {
                MessageBox.Show(Resources.NoHelpFound);
                Logger.Warn(Resources.NoHelpFoundLog, AddinDllPath.DirectoryName);
                return;
            }

            // Strips fixed tokens from the bundle folder name, e.g. "AutoCADToolsApp.bundle"
            // becomes "Tools", giving Contents\Help\Tools.pdf and Tools_de.pdf.
            var inputName = BundleDirectory.Name.Replace("PelsaVel", "")
                    .Replace("AutoCAD", "").Replace("Civil", "").Replace("App", "").Replace(".bundle", "").Replace("C3D", "").Trim();

            var helpFilePath = Path.Combine(BundleDirectory.FullName, "Contents\\Help", inputName + "_de.pdf");
            var helpFilePathEn = Path.Combine(BundleDirectory.FullName, "Contents\\Help", inputName + ".pdf");

            // English UI cultures get the English PDF if it exists; otherwise the _de file is
            // tried, and if that is missing too a message is shown and its path logged.
            if (System.Globalization.CultureInfo.CurrentUICulture.TwoLetterISOLanguageName == "en" && File.Exists(helpFilePathEn))
            {
                Process.Start(helpFilePathEn);
            }
            else if (File.Exists(helpFilePath))
            {
                Process.Start(helpFilePath);
            }
            else
            {
                MessageBox.Show(Resources.NoHelpFound);
                Logger.Warn(Resources.NoHelpFoundLog, helpFilePath);
            }
        }

        public virtual void ShowAbout()
        {
            // The description line appears only when AppDescription is non-empty.
            MessageBox.Show($"Version: {AddinAssembly.GetName().Version}" +
                    (string.IsNullOrEmpty(AppDescription) ? string.Empty : "\n" + AppDescription) +
                    "\n" + AddinAssembly.GetAddinCopyright(),
                AppDisplayName);
        }

        /// <summary>
        /// Called by AutoCAD on load.
        /// </summary>
        public virtual void Initialize()
        {
            if (ComponentManager.Ribbon == null)
            {
                ComponentManager.ItemInitialized += componentManager_itemInitialized;
            }
            else
            {
                this.CreateRibbon();
            }

            // Each rebuild clears and refills the panel and picks the images for the current
            // theme.
            Application.SystemVariableChanged += (s, e) =>
            {
                if (e.Name == "WSCURRENT" || e.Name == "COLORTHEME")
                // switching on and off dark theme PelsaVel addin is remove
                {
                    this.CreateRibbon();
                }
            };
        }

        /// <summary>
        /// Unsubscribes after the first build so that later item initializations do not rebuild the
        /// ribbon.
        /// </summary>
        private void componentManager_itemInitialized(object sender, RibbonItemEventArgs e)
        {
            // Wait until the AutoCAD Ribbon is initialized.
            if (ComponentManager.Ribbon != null)
            {
                CreateRibbon();
                ComponentManager.ItemInitialized -= componentManager_itemInitialized;
            }
        }

        /// <summary>
        /// Overridable hook; the base delegates to AddinRibbon.CreateRibbon.
        /// </summary>
        protected virtual void CreateRibbon()
        {
            this.Ribbon.CreateRibbon();
        }

        public virtual void Terminate()
        {
            Ribbon.Dispose();
        }
    }
}
