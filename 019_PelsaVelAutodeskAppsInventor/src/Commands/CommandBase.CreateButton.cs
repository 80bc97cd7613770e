using Inventor;
using System;
using System.Drawing;

namespace PelsaVel.Autodesk.Apps.Inventor.Commands
{
    public abstract partial class CommandBase
    {
        /// <summary>
        /// Creates the button definition of this command through the host's control definitions;
        /// a click on the button runs OnExecuteCommand. The new button is enabled: job commands are
        /// only created after the licence check passed, and About and License info are always enabled.
        /// </summary>
        /// <param name="largeIcon">if set to <c>true</c> the icon is given as the large icon, else as the standard icon.</param>
        public void CreateButton(string displayName, string internalName, CommandTypesEnum commandType, string clientId, string description, string toolTip, Icon icon, ButtonDisplayEnum buttonDisplay, bool largeIcon = false)
        {
            stdole.IPictureDisp picture = null;
            try
            {
                picture = icon?.ToIPictureDisp();
            }
            catch (NotImplementedException ex)
            {
                // Mono has no COM pictures: the button is made without icons.
                (this as Command)?.AddIn.Log(ex, "The icon of button '{0}' could not be converted, the button has no icon", internalName);
            }

            _buttonDefinition = InventorApplication.CommandManager.ControlDefinitions.AddButtonDefinition(
                displayName, internalName, commandType, clientId, description, toolTip,
                largeIcon ? null : picture, largeIcon ? picture : null, buttonDisplay);
            _buttonDefinition.OnExecute += OnExecuteCommand;

            _isEnabled = true;
            IsLicensed = true;
        }
    }
}
