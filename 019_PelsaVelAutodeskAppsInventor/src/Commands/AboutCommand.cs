/*
 * Adds an About button to the Inventor ribbon and, when it is pressed, shows a dialog with the
 * add-in's name, description, version and icon. Add builds the command, creates its button from
 * the Commands resource strings and icon, and hands it to the add-in's UIManager for placement.
 * Start then runs the dialog and always resets the button through Stop.
 */
using PelsaVel.Autodesk.Apps.CommonResources;
using PelsaVel.Framework.UI.WPF.Dialogs;
using PelsaVel.Framework.UI.WPF.Utilities;
using Inventor;
using System;

namespace PelsaVel.Autodesk.Apps.Inventor.Commands
{
    public class AboutCommand : Command
    {
        public static AboutCommand Add(InventorAddIn addIn, InventorRibbons ribbons, InventorRibbonTab ribbonTab = InventorRibbonTab.AddIns, IRibbonPanelProvider ribbonPanelProvider = null)
        {
            // if no ribbonpanel provider provided we try to use the addin if it implements an IRibbonPanelProvider interface
            if (ribbonPanelProvider == null)
            {
                // Falls back to the add-in itself as the panel provider; the throw below fires
                // only when neither was given.
                ribbonPanelProvider = addIn as IRibbonPanelProvider;
                if (ribbonPanelProvider == null)
                {
                    throw new InvalidOperationException("If you don't specify a RibbonPanelProvider the addIn must implement the interface");
                }
            }

            // Create our command instance and give it some properties
            var command = new AboutCommand(addIn);
            // The internal name is the add-in's prefix plus "About", e.g. "PelsaVel.AppInSp."
            // gives "PelsaVel.AppInSp.About"; the description and tooltip strings receive
            // AppDisplayName through string.Format.
            command.CreateButton(
                ResourceUtil.GetString(Resource.Commands, StringType.AddinDisplayName),
                addIn.InternalAddInId + "About",
                CommandTypesEnum.kQueryOnlyCmdType,
                addIn.AddInGuid.ToString(),
                string.Format(ResourceUtil.GetString(Resource.Commands, StringType.AddinDescription), addIn.AppDisplayName),
                string.Format(ResourceUtil.GetString(Resource.Commands, StringType.AddinToolTip), addIn.AppDisplayName),
                ResourceUtil.GetIcon(Resource.Commands),
                ButtonDisplayEnum.kDisplayTextInLearningMode,
                false);

            addIn.UIManager.AddCommand(command, ribbons, ribbonTab, ribbonPanelProvider, false);

            return command;
        }

        public AboutCommand(InventorAddIn addIn) : base(addIn)
        {
        }

        public override void Start()
        {
            try
            {
                base.Start();
                AboutDialog.ShowDialog(
                    AddIn.AppDisplayName,
                    AddIn.AppShortDescription,
                    AddIn.Version,
                    AddIn.AppIcon,
                    AddIn);
            }
            catch (Exception ex)
            {
                // A failure while starting or showing the dialog is shown to the user instead of
                // reaching Inventor; the resource display name goes in as the message, with the
                // exception attached.
                AddIn.ShowError(ResourceUtil.GetString(Resource.Commands, StringType.AddinDisplayName), exc: ex);
            }
            finally
            {
                // Runs on success and failure alike, so the button is unpressed and IsRunning is
                // false once the dialog returns.
                Stop();
            }
        }
    }
}
