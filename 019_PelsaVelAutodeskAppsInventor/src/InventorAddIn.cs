using PelsaVel.Autodesk.Apps.Inventor.Commands;
using PelsaVel.Autodesk.Apps.Licensing.Client;
using PelsaVel.Autodesk.Apps.Settings;
using PelsaVel.Framework.UI.WPF.Dialogs;
using PelsaVel.Framework.UI.WPF.Utilities;
using Inventor;
using NLog;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;

namespace PelsaVel.Autodesk.Apps.Inventor
{
    // <summary>
    /// Abstract class of an Inventor application addin exposed as DLL
    /// </summary>
    /// <example>
    /// <code>
    /// [Guid("64a4b077-b18d-4782-9f4f-fa47c386d18c")] // must produce the same result as ProgId!
    /// [ProgId("PelsaVel.Inventor.AppInSp.AppInSpAddIn")]
    /// [ComVisible(true)]
    /// [InventorAddIn("AppInSp", "PelsaVel.AppInSp.")]
    /// public class AppInSpAddIn : InventorAddIn
    /// {
    ///     private ResourceManager _resourceManager;
    ///     private InventorAppSettingsProvider _inventorAppSettingsProvider;
    ///     private UIManager _uiManager;
    ///
    ///     public AppInSpAddIn() : base(PelsaVel.Autodesk.Apps.AppInSp.Logging.Logger.GetILogger())
    ///     {
    ///     }
    ///
    ///     public override void Activate(ApplicationAddInSite addInSiteObject, bool firstTime)
    ///     {
    ///         try
    ///         {
    ///             var addInDirectory = System.IO.Path.GetDirectoryName(GetType().Assembly.Location);
    ///
    ///             // configure resource manager
    ///             _resourceManager = new ResourceManager();
    ///             _resourceManager.Add("PelsaVel.Autodesk.Apps.AppInSp.Resources", GetType().Assembly);
    ///
    ///             // configure application settings provider
    ///             _inventorAppSettingsProvider = new InventorAppSettingsProvider(this);
    ///
    ///             // configure the ui manager
    ///             _uiManager = new PelsaVel.Autodesk.Apps.AppInSp.UIManager(this);
    ///
    ///             Log("AppInSp addin activated.");
    ///         }
    ///         finally
    ///         {
    ///             Marshal.ReleaseComObject(addInSiteObject);
    ///         }
    ///     }
    /// }
    /// </code>
    /// </example>
    /// <seealso cref="https://github.com/Autodesk/inventor-samples/tree/master/RuleViewerAddin/C%23"/>
    public abstract class InventorAddIn : ApplicationAddInServer, ILicenseInformationHandler, ILicenseChanged
    {
        #region members

        private readonly int _majorVersion;
        private global::Inventor.Application _inventorApplication;
        private List<Command> _commands;
        private ILicenseInfo _licenseInfo;

        // a very hacky/experimental approach to load dlls from other directories
        // from https://stackoverflow.com/questions/3275306/how-can-i-call-assemblyresolve-event-manually
        // why? see issue #14
        private static PelsaVel.AssemblyResolver.AssemblyResolver _AssemblyResolver;

        #endregion members

        #region constructor(s)

        /// <summary>
        /// Initializes a new instance of the <see cref="InventorAddIn"/> class.
        /// </summary>
        /// <param name="logger">The logger.</param>
        protected InventorAddIn(NLog.ILogger logger, bool initializeAssemblyResolver = true)
        {
            // The attributes are read from the concrete subclass type. InventorAddInAttribute is
            // declared with Inherited = false, so each add-in class must carry its own.
            var attribute = (InventorAddInAttribute)Attribute.GetCustomAttribute(GetType(), typeof(InventorAddInAttribute));
            if (attribute == null)
            {
                throw new InvalidOperationException($"The addin class must have an {nameof(InventorAddInAttribute)}");
            }

            // The GuidAttribute supplies AddInGuid, which the About and licence-info buttons use
            // as their client id.
            var guidAttributes = (GuidAttribute)Attribute.GetCustomAttribute(GetType(), typeof(GuidAttribute));
            if (guidAttributes == null)
            {
                throw new InvalidOperationException($"The addin class must have a {nameof(GuidAttribute)}");
            }

            Logger = logger;
            AddInName = attribute.AddInName;
            InternalAddInId = attribute.InternalAddInId;
            // new Guid throws a FormatException if the attribute value is not a valid GUID string.
            AddInGuid = new Guid(guidAttributes.Value);
            // Version and directory come from the subclass's assembly, not from this base library.
            Version = GetType().Assembly.GetName().Version;
            MajorVersion = Version.Major;
            AddInDirectory = Path.GetDirectoryName(GetType().Assembly.Location);
            // The settings provider and UI manager receive this instance before the constructor
            // has finished. They can rely on AddInDirectory and AddInName because both are
            // assigned above.
            AppSettingsProvider = new InventorAppSettingsProvider(this);
            // UIManager subscribes to Deactivating here, so Clear runs on every Deactivate.
            UIManager = new UIManager(this);
            AppLicenseManager = new AppLicenseManager { Logger = Logger };
            _commands = new List<Command>();

            // The resolver is static and shared by every add-in in the process. Pass false to keep
            // this add-in's directory out of it.
            if (initializeAssemblyResolver)
            {
                InitializeAssemblyresolver(AddInName, AddInDirectory);
            }
        }

        #endregion constructor(s)

        /// <summary>
        /// Raised first in Deactivate, before the application object is released, so handlers can
        /// still reach InventorApplication.
        /// </summary>
        public event EventHandler Deactivating;

        #region properties

        /// <summary>
        /// Gets the version of the add in.
        /// </summary>
        public Version Version { get; }

        /// <summary>
        /// Gets the major version of the add in.
        /// </summary>
        public int MajorVersion { get; }

        /// <summary>
        /// Gets the Autodesk Inventor application object.
        /// </summary>
        public global::Inventor.Application InventorApplication { get { return _inventorApplication; } }

        /// <summary>
        /// Gets the unique identifier of the add-in.
        /// </summary>
        public Guid AddInGuid { get; }

        /// <summary>
        /// Gets the user inteface manager.
        /// </summary>
        public IUIManager UIManager { get; }

        /// <summary>
        /// Gets the directory of the add-in.
        /// </summary>
        public string AddInDirectory { get; }

        /// <summary>
        /// Gets the iinternal identifier of the add-in.
        /// </summary>
        public string InternalAddInId { get; }

        /// <summary>
        /// Gets the name of the add-in.
        /// </summary>
        public string AddInName { get; }

        /// <summary>
        /// Gets the display name of the add-in.
        /// </summary>
        public abstract string AppDisplayName { get; }

        /// <summary>
        /// Gets a short description of the add-in.
        /// </summary>
        public abstract string AppShortDescription { get; }

        /// <summary>
        /// Gets an icon for the add-in.
        /// </summary>
        public abstract Icon AppIcon { get; }

        /// <summary>
        /// Gets the application settings provider.
        /// </summary>
        public Settings.IAppSettingsProvider AppSettingsProvider { get; }

        /// <summary>
        /// Gets the app license manger.
        /// </summary>
        public IAppLicenseManager AppLicenseManager { get; }

        /// <summary>
        /// This is an as-cast. With the manager created in the constructor, it yields that same
        /// object.
        /// </summary>
        public IExtendedAppLicenseManager ExtendedAppLicenseManager => AppLicenseManager as AppLicenseManager;

        /// <summary>
        /// Gets a value indicating whether license is a trial.
        /// </summary>
        /// <value>
        /// <c>true</c> if this instance is trial; otherwise, <c>false</c>.
        /// </value>
        public bool IsEvaluationLicense { get; private set; }

        /// <summary>
        /// Gets the inventor version this addin is compiled for.
        /// </summary>
        public int InventorVersion => 2017;

        /// <summary>
        /// Gets the inventor version as string this addin is compiled for.
        /// </summary>
        public string InventorDisplayVersion => InventorVersion.ToString();

        /// <summary>
        /// Gets the commands of the add-in.
        /// </summary>
        public IEnumerable<Command> Commands { get { return _commands.AsReadOnly(); } }
        #endregion properties

        #region logging

        public NLog.ILogger Logger { get; set; }

        #endregion logging

        protected void AddCommand(Command command)
        {
            // Null and duplicates are ignored silently. Contains compares with Equals.
            if (command != null && !_commands.Contains(command))
            {
                _commands.Add(command);
            }
        }

        /// <summary>
        /// Returns false for null or for a command that is not in the list.
        /// </summary>
        protected bool RemoveCommand(Command command)
        {
            if (command != null)
            {
                return _commands.Remove(command);
            }
            return false;
        }

        public bool CheckInventorVersion()
        {
            return CheckInventorVersion(InventorDisplayVersion);
        }

        /// <summary>
        /// This is a prefix match, so "2017" accepts a display version such as "2017.1". It needs
        /// Activate to have run, because _inventorApplication is only set there.
        /// </summary>
        public bool CheckInventorVersion(string requiredVersion)
        {
            // if this is false the addin should deactivate itself and return
            return _inventorApplication.SoftwareVersion.DisplayVersion.StartsWith(requiredVersion);
        }

        public bool CheckLicense(int evaluationDays = 30)
        {
            // The result is kept in _licenseInfo. evaluationDays defaults to 30.
            _licenseInfo = AppLicenseManager.CheckLicense(InternalAddInId, InventorVersion, AppDisplayName, evaluationDays);

            // The assignment inside the condition is deliberate: it stores the trial flag and
            // tests it in one step.
            if (IsEvaluationLicense = _licenseInfo.IsTrialLicense)
            {
                AppLicenseManager.ShowTrialInfo(_licenseInfo, AppDisplayName, this, InventorVersion);
            }

            // The result is validity alone. A valid trial also returns true.
            return _licenseInfo.IsValid;
        }

        /// <summary>
        /// This is called, when the license registry was changed and a valid license was written back to the registry.
        /// </summary>
        public virtual void LicenseWasActivated()
        {
            Log("License was activated for addin {0}", AddInName);
            // Only commands registered through UIManager are re-enabled.
            IsEvaluationLicense = false;
            EnableCommands(enable: true);
        }

        /// <summary>
        /// This is called, when the license registry was changed and no valid license has been written back the registry.
        /// In this case the existence of a trial licence will be tested.
        /// </summary>
        public virtual void LicenseWasDeactivated()
        {
            Log("License was deactivated for addin {0}", AddInName);

            // this is to avoid double code ...
            // normally the LicenseWasDeactivated is called outside of the AppLicenseManager.CheckLicense call
            var trialLicense = ExtendedAppLicenseManager.GetTrialLicense(InternalAddInId, 30);
            // A missing trial licence counts as no evaluation.
            IsEvaluationLicense = trialLicense != null && trialLicense.IsTrialLicense && trialLicense.IsValid;
            if (IsEvaluationLicense)
            {
                AppLicenseManager.ShowTrialInfo(trialLicense, AppDisplayName, this, InventorVersion);
            }
            // Commands are disabled when there is no trial or it is no longer valid.
            if (trialLicense == null || !trialLicense.IsValid)
            {
                EnableCommands(enable: false);
            }
            Log("Trial license for addin {0} is available: {1}", AddInName, IsEvaluationLicense);
        }

        /// <summary>
        /// Shows the license information.
        /// </summary>
        public virtual void ShowLicenseInformation()
        {
            // The evaluation period is fixed at 30 days here, independent of any value given to
            // CheckLicense.
            AppLicenseManager.ShowLicenseInformation(InternalAddInId, InventorVersion, AppDisplayName, this, 30);
        }

        public void ShowInfo(string message, string caption = null)
        {
            WindowExtensions.ShowInfo(message, caption);
        }

        public void ShowWarning(string message, string caption = null, Exception exc = null)
        {
            WindowExtensions.ShowWarning(message, caption, exc);
        }

        public void ShowError(string message, string caption = null, Exception exc = null)
        {
            WindowExtensions.ShowError(message, caption, exc);
        }

        private void EnableCommands(bool enable)
        {
            // uicontrols depending on license
            // (all except for about and licenseinfo command which are always enabled)
            var controls = UIManager.RegisteredCommands.Where(c => !(c is AboutCommand) && !(c is LicenseInfoCommand));
            // About and licence-info commands are skipped so the user can still see and activate a
            // licence.
            foreach (var c in controls)
            {
                c.IsLicensed = enable;
            }
        }

        #region logging

        /// <summary>
        /// Loggs a message using the default categorie.
        /// </summary>
        /// <param name="message">The message.</param>
        protected internal void Log(string message)
        {
            // With no logger set, these overloads do nothing.
            Logger?.Info(message);
        }

        /// <summary>
        /// Loggs a formatted message using the default categorie.
        /// </summary>
        /// <param name="formatMessage">The format message.</param>
        /// <param name="args">The arguments.</param>
        protected internal void Log(string formatMessage, params object[] args)
        {
            Logger?.Info(formatMessage, args);
        }

        /// <summary>
        /// Loggs an exception using the default categorie.
        /// </summary>
        /// <param name="exception">The exception.</param>
        /// <param name="message">The message.</param>
        protected internal void Log(Exception exception, string message)
        {
            Logger?.Error(exception, message);
        }

        /// <summary>
        /// Loggs an formatted exception using the default categorie.
        /// </summary>
        /// <param name="exception">The exception.</param>
        /// <param name="formatMessage">The format message.</param>
        /// <param name="args">The arguments.</param>
        protected internal void Log(Exception exception, string formatMessage, params object[] args)
        {
            Logger?.Error(exception, formatMessage, args);
        }

        #endregion logging

        /// <summary>
        /// Gets an automation object that can be accessed by a client.
        /// </summary>
        /// <value>
        /// The object is a custom object whose definition is specific to this add-in. An add-in can choose to define no automation object.
        /// </value>
        public virtual object Automation
        {
            get { return null; }
        }

        /// <summary>
        /// Activates the specified add-in.
        /// </summary>
        /// <param name="addInSiteObject">The add-in site object.</param>
        /// <param name="firstTime">Set to true if the add-in isn't loaded. Base your UI initialization on this setting.</param>
        /// <exception cref="System.ArgumentNullException">
        /// addInSiteObject
        /// </exception>
        public virtual void Activate(ApplicationAddInSite addInSiteObject, bool firstTime)
        {
            // Activate only validates and stores the application. Overrides should call base
            // first, before version checks or command setup.
            if (addInSiteObject == null)
            {
                throw new ArgumentNullException("addInSiteObject");
            }

            Log("Activating addin {0}", AddInName);
            _inventorApplication = addInSiteObject.Application;
        }

        /// <summary>
        /// Initializes the assemblyresolver. Should only be called once for all AppionAddins in the calling process.
        /// </summary>
        /// <param name="addinName">Name of the addin. Is used to access the config file</param>
        /// <param name="addinDirectory">The addin directory. All files with 'dll' extension will be added to resolved assemblies.</param>
        protected static void InitializeAssemblyresolver(string addinName, string addinDirectory)
        {
            // The first call creates the resolver with logging on; later calls only add a
            // directory. There is no locking around this check.
            if (_AssemblyResolver == null)
            {
                // create a new one and set logging to true
                _AssemblyResolver = new PelsaVel.AssemblyResolver.AssemblyResolver(addinDirectory, true);
            }
            else
            {
                // just add the assemblyDirectory
                _AssemblyResolver.AddAssemblyDirectory(addinDirectory);
            }
        }

        /// <summary>
        /// Deactivates this add-in.
        /// </summary>
        /// <remarks>
        /// Releases all the resources used by this instance.
        /// </remarks>
        public virtual void Deactivate()
        {
            Log("Deactivating addin {0}", AddInName);
            Deactivating?.Invoke(this, EventArgs.Empty);

            // The application object is released and nulled after Deactivating handlers have run.
            // InventorApplication returns null afterwards.
            Utilities.ReleaseComObject(ref _inventorApplication);

            // Only this add-in's directory is removed; the shared resolver itself stays.
            _AssemblyResolver?.RemoveAssemblyDirectory(AddInDirectory);
        }

        /// <summary>
        /// Executes a command.
        /// </summary>
        /// <param name="commandId">The command id.</param>
        public virtual void ExecuteCommand(Int32 CommandID)
        {
        }
    }
}
