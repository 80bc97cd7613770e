/*
 * Adds a license-information button to the ribbon and, when it is pressed, has the add-in show its
 * license state through ShowLicenseInformation. Add follows the same steps as the About command
 * but draws its strings and icon from the Licensing resource. Start wraps the call so errors are
 * shown, and Stop always resets the button.
 */
using PelsaVel.Autodesk.Apps.CommonResources;
using PelsaVel.Framework.UI.WPF.Utilities;
using Inventor;
using System;
using System.Windows;

namespace PelsaVel.Autodesk.Apps.Inventor.Commands
{
    public class LicenseInfoCommand : Command
    {
        public static LicenseInfoCommand Add(InventorAddIn addIn, InventorRibbons ribbons, InventorRibbonTab ribbonTab = InventorRibbonTab.AddIns, IRibbonPanelProvider ribbonPanelProvider = null)
        {
            // if no ribbonpanel provider provided we try to use the addin if it implements an IRibbonPanelProvider interface
            if (ribbonPanelProvider == null)
            {
                ribbonPanelProvider = addIn as IRibbonPanelProvider;
                if (ribbonPanelProvider == null)
                {
                    throw new InvalidOperationException("If you don't specify a RibbonPanelProvider the addIn must implement the interface");
                }
            }

            // Create our command instance and give it some properties
            var command = new LicenseInfoCommand(addIn);
            // The internal name is the add-in prefix plus "LicenseInfo", which keeps it distinct
            // from the About button's name under the same prefix.
            command.CreateButton(
                ResourceUtil.GetString(Resource.Licensing, StringType.AddinDisplayName),
                addIn.InternalAddInId + "LicenseInfo",
                CommandTypesEnum.kQueryOnlyCmdType,
                addIn.AddInGuid.ToString(),
                string.Format(ResourceUtil.GetString(Resource.Licensing, StringType.AddinDescription), addIn.AppDisplayName),
                string.Format(ResourceUtil.GetString(Resource.Licensing, StringType.AddinToolTip), addIn.AppDisplayName),
                ResourceUtil.GetIcon(Resource.Licensing),
                ButtonDisplayEnum.kDisplayTextInLearningMode,
                false);

            // Passes false for useLargeIcon, so AddButton is asked for the small icon.
            addIn.UIManager.AddCommand(command, ribbons, ribbonTab, ribbonPanelProvider, false);

            return command;
        }

        public LicenseInfoCommand(InventorAddIn addIn) : base(addIn)
        {
        }

        public override void Start()
        {
            try
            {
                base.Start();
                AddIn.ShowLicenseInformation();
            }
            catch (Exception ex)
            {
                // A failure is shown with the Licensing display name as the message rather than
                // thrown to Inventor.
                AddIn.ShowError(ResourceUtil.GetString(Resource.Licensing, StringType.AddinDisplayName), exc: ex);
            }
            finally
            {
                // Always runs, so the command never stays pressed and running after the license
                // view returns or fails.
                Stop();
            }
        }
    }
}
