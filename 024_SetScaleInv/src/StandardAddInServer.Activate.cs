/*
 * Loads the add-in into Inventor and unloads it. Activate lets the base class set up first, then
 * stops early, with a message, when the Inventor version check fails. Otherwise it adds the
 * options button to the drawing ribbon and subscribes OnSaveDocument, so the save handler runs for
 * every saved document. Deactivate removes that subscription and frees the icon before the base
 * class unloads.
 */
using PelsaVel.Autodesk.Apps.Inventor;
using PelsaVel.Autodesk.Apps.Inventor.Commands;
using Inventor;
using NLog;
using Set.Scale.Inv.Commands;
using System.Drawing;

namespace Set.Scale.Inv
{
    /// <summary>
    /// The fields, the constructor and the loading and unloading of the add-in.
    /// </summary>
    public partial class StandardAddInServer
    {
        internal static Logger _logger;

        // the Inventor version the framework checks
        private const string T_INV_VERSION = "2017";

        private Icon _icon32;

        private OptionsCommand _optionsCommand;

        private ZALTEROSetScaleAction _cActionGenerateScale;

        private ZALTEROSetUnitAction _cActionGenerateUnit;

        public StandardAddInServer() : base(_logger, true)
        {
        }

        /// <summary>
        /// Without a licence only the licence and about buttons are added; the options button and
        /// the save event need one.
        /// </summary>
        public override void Activate(ApplicationAddInSite addInSiteObject, bool firstTime)
        {
            // The base runs first because the lines below read its InventorApplication and Logger.
            base.Activate(addInSiteObject, firstTime);

            Logger.Info("Activate AddIn");
            Logger.Info("Invertor version: " + InventorApplication.SoftwareVersion.DisplayVersion);

            // On a failed version check nothing is added to the ribbon, not even the licence and
            // about buttons.
            if (!CheckInventorVersion())
            {
                MsgBox(string.Format(Properties.Resources.InventorVersionRequired, T_INV_VERSION));
                Logger.Info("Invertor version is not " + InventorApplication.SoftwareVersion.DisplayVersion);
                return;
            }

            // The ?? keeps an icon loaded by an earlier activation. Deactivate disposes it and
            // sets it to null, so a later Activate loads a fresh one from the embedded
            // SetScale.ico. It is loaded before the licence check, although only the options
            // button below uses it.
            _icon32 = _icon32 ?? new Icon(GetType(), "SetScale.ico");

            if (!CheckLicense(30))
            {
                LicenseInfoCommand.Add(this, InventorRibbons.Drawing);
                AboutCommand.Add(this, InventorRibbons.Drawing);
                Logger.Info("No license. No commands will be created...");
                return;
            }

            _optionsCommand = new OptionsCommand(this);
            _optionsCommand.CreateButton(Properties.Resources.NameOptions, "UICADsysSetScaleOptions",
                                        CommandTypesEnum.kFilePropertyEditCmdType, AddInGuid.ToString(), Properties.Resources.DescriptionOptions, Properties.Resources.DescriptionOptions,
                                        _icon32, ButtonDisplayEnum.kDisplayTextInLearningMode, false);
            // The button goes on the drawing ribbon with no tab of its own.
            UIManager.AddCommand(_optionsCommand, InventorRibbons.Drawing, InventorRibbonTab.None, this);

            // Deactivate removes this same handler. Without that removal, saves would keep calling
            // into an unloaded add-in.
            InventorApplication.ApplicationEvents.OnSaveDocument += OnSaveDocument;

            LicenseInfoCommand.Add(this, InventorRibbons.Drawing);
            AboutCommand.Add(this, InventorRibbons.Drawing);
        }

        public override void Deactivate()
        {
            // Undoes the subscription from Activate before the base class unloads, the reverse of
            // Activate's order.
            InventorApplication.ApplicationEvents.OnSaveDocument -= OnSaveDocument;
            _icon32?.Dispose();
            _icon32 = null;
            base.Deactivate();
        }
    }
}
