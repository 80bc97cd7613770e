/*
 * Base class for AutoCAD add-ins that adds license gating, an about dialog and a help panel on the
 * ribbon on top of AutoCADAddin. The constructor stores the add-in id and evaluation period,
 * creates a license manager that shares the add-in's logger, and loads the logo from the
 * assembly's icon. CheckLicense asks that manager about the add-in for the running AutoCAD release
 * and records whether the license is a trial. The activation and deactivation callbacks update the
 * same trial flag. An add-in whose InternalAddInId is blank needs no license: CheckLicense returns
 * true and the ribbon has no license button.
 */
using Autodesk.AutoCAD.ApplicationServices.Core;
using AutoCAD.Extensions.UI.Runtime;
using PelsaVel.Autodesk.Apps.Licensing.Client;
using PelsaVel.AutoCAD.UI.Properties;
using PelsaVel.AutoCAD.UI.Utilities;
using PelsaVel.Framework.UI.WPF.Commands;
using PelsaVel.Framework.UI.WPF.Utilities;
using System;
using System.Drawing;
using Autodesk.Windows;
using PelsaVel.Framework.UI.WPF.Dialogs;
using PelsaVel.Framework.UI.WPF.Enums;
using NLog;
using AboutDialog = PelsaVel.Framework.UI.WPF.Dialogs.AboutDialog;
using System.Windows.Input;
using System.Windows.Media;

namespace PelsaVel.AutoCAD.UI.Runtime
{
    public abstract class PelsaVelAutoCADAddin : AutoCADAddin, ILicenseChanged, ILicenseInformationHandler
    {
        [AddinTabTitle(PelsaVelAddinsTabTitle)]
        public const string PelsaVelAddinsTabId = "id_PelsaVelAddins";
        public const string PelsaVelAddinsTabTitle = "PelsaVel Add-ins";

        /// <inheritdoc />
        public PelsaVelAutoCADAddin(Type callingCommand, string internalAddinId, LogFactory loggerFactory = null, int evaluationDays = 30) : base(callingCommand, loggerFactory)
        {
            this.InternalAddInId = internalAddinId;
            this.EvaluationDays = evaluationDays;
            this.AppLicenseManager = new AppLicenseManager()
            {
                Logger = this.Logger
            };
            // The icon comes from the add-in assembly's file and is disposed by the using block
            // once it has been converted to a WPF image.
            using (Icon icon = Icon.ExtractAssociatedIcon(this.AddinAssembly.Location))
                AppLogo = icon.ToImageSource();
        }

        /// <inheritdoc/>
        public override AddinTabAttribute DefaultAddinTabId => new AddinTabAttribute(PelsaVelAddinsTabId) { AddinTabTitle = PelsaVelAddinsTabTitle };

        /// <summary>
        /// Maps the running AutoCAD major and minor version to a release year, for example 23.1
        /// gives 2020 and 23.0 gives 2019. Any major version not listed gives 0, and that 0 is
        /// passed to the license manager unchanged.
        /// </summary>
        public static int AutoCADVersion
        {
            get
            {
                switch (Application.Version.Major)
                {
                    case 20:
                        return Application.Version.Minor == 1 ? 2016 : 2015;
                    case 21:
                        return 2017;
                    case 22:
                        return 2018;
                    case 23:
                        return Application.Version.Minor == 1 ? 2020 : 2019;
                    case 24:
                        return 2021;
                    default:
                        return 0;
                }
            }
        }


        /// <summary>
        /// ImageSource for the PelsaVel Logo
        /// </summary>
        public ImageSource AppLogo { get; set; }

        /// <summary>
        /// Read from the add-in assembly's metadata and shown in the about dialog.
        /// </summary>
        public Version AddinVersion => this.AddinAssembly.GetName().Version;

        #region ILicensing Imp

        /// <inheritdoc />
        public int EvaluationDays { get; }

        /// <inheritdoc />
        public string InternalAddInId { get; }

        /// <inheritdoc />
        public bool IsEvaluationLicense { get; private set; }

        /// <inheritdoc />
        public bool RequiresLicense => !String.IsNullOrWhiteSpace(this.InternalAddInId);

        /// <summary>
        /// Created once in the constructor. Every license check, trial notice and license dialog
        /// goes through it.
        /// </summary>
        public IAppLicenseManager AppLicenseManager { get; }

        /// <summary>
        /// Yields null when the license manager does not implement the extended interface.
        /// LicenseWasDeactivated relies on this view.
        /// </summary>
        public IExtendedAppLicenseManager ExtendedAppLicenseManager => this.AppLicenseManager as IExtendedAppLicenseManager;

        /// <inheritdoc />
        public bool CheckLicense()
        {
            if (this.RequiresLicense)
            {
                // The evaluation period given to the constructor is passed here, so a trial's
                // length comes from the subclass.
                ILicenseInfo licInfo = this.AppLicenseManager.CheckLicense(this.InternalAddInId, AutoCADVersion, this.AppDisplayName, this.EvaluationDays);
                // Refreshed on every check, so the flag always reflects the most recent answer
                // from the license manager.
                this.IsEvaluationLicense = licInfo.IsTrialLicense;
                if (this.IsEvaluationLicense)
                {
                    this.AppLicenseManager.ShowTrialInfo(licInfo, this.AppDisplayName, this, AutoCADVersion);
                }
                // A trial license counts as success as long as it is valid.
                return licInfo.IsValid;
            }

            // No internal id means no licensing at all, so the guarded action always runs.
            return true;
        }

        #region ILicenseChanged implementation

        /// <inheritdoc />
        public void LicenseWasActivated()
        {
            // An activated license replaces any trial, so the trial flag is cleared without asking
            // the manager again.
            this.IsEvaluationLicense = false;
        }

        /// <inheritdoc />
        public void LicenseWasDeactivated()
        {
            // Looks for a trial to fall back on after deactivation, passing 30 as the period.
            ILicenseInfo licInfo = this.ExtendedAppLicenseManager.GetTrialLicense(this.InternalAddInId, 30);
            // A missing trial (null), a non-trial license or an invalid trial all leave the add-in
            // without evaluation status.
            this.IsEvaluationLicense = licInfo != null && licInfo.IsTrialLicense && licInfo.IsValid;
            if (this.IsEvaluationLicense)
            {
                this.AppLicenseManager.ShowTrialInfo(licInfo, this.AppDisplayName, this, AutoCADVersion);
            }
        }

        #endregion

        #endregion

        #region ILicenseInformationHandler Imp
        /// <inheritdoc />
        public override void ShowAbout()
        {
            AboutDialog.ShowDialog(this.AppDisplayName, this.AppDescription, AddinVersion, this.AppLogo, this);
        }

        /// <inheritdoc />
        public ICommand AboutCommand => new DelegateCommand(this.ShowAbout);

        /// <inheritdoc />
        public void ShowLicenseInformation()
        {
            // Opens the license dialog with this add-in as handler, passing 30 as the evaluation
            // period.
            this.AppLicenseManager.ShowLicenseInformation(this.InternalAddInId, AutoCADVersion, this.AppDisplayName, this, 30);
        }

        /// <inheritdoc />
        public ICommand LicenseInfoCommand => new DelegateCommand(this.ShowLicenseInformation);
        #endregion

        /// <inheritdoc/>
        protected override void CreateRibbon()
        {
            // The base setup runs first, and the help buttons are then appended to
            // Ribbon.AddinPanelSource.
            base.CreateRibbon();

            var addinPanel = Ribbon.AddinPanelSource;

            // The buttons are stacked in a sub-panel, separated by row breaks, and the sub-panel
            // is wrapped in a row panel at the end.
            var helpPanelSource = new RibbonSubPanelSource();

            // Despite the variable name, this button runs ShowHelp.
            var showAboutButton = new RibbonButton()
            {
                Text = Resources.help, ShowText = true, Size = RibbonItemSize.Standard,
                Image = ImagingExtensions.ToImageSource(Resources.HelpCommandWhite),
                CommandHandler = new DelegateCommand(ShowHelp)
            };
            helpPanelSource.Items.Add(showAboutButton);
            helpPanelSource.Items.Add(new RibbonRowBreak());

            // The license button appears only for add-ins that have an internal id.
            if (RequiresLicense)
            {
                var showLicenseInformationButton = new RibbonButton()
                {
                    Text = Resources.license, ShowText = true, Size = RibbonItemSize.Standard,
                    Image = ImagingExtensions.ToImageSource(Resources.LicenseInfoCommandWhite), CommandHandler = LicenseInfoCommand
                };
                helpPanelSource.Items.Add(showLicenseInformationButton);
                helpPanelSource.Items.Add(new RibbonRowBreak());
            }

            var showAboutDialogButton = new RibbonButton()
            {
                Text = Resources.about, ShowText = true, Size = RibbonItemSize.Standard,
                Image = ImagingExtensions.ToImageSource(Resources.AboutCommandWhite), CommandHandler = AboutCommand
            };
            helpPanelSource.Items.Add(showAboutDialogButton);

            addinPanel.Items.Add(new RibbonRowPanel(){Source = helpPanelSource});
        }
    }
}
