using Inventor;
using System;
using System.Windows;
using static Inventor.CommandTypesEnum;

namespace PelsaVel.Autodesk.Apps.Inventor.Commands
{
    /// <summary>
    /// A command that requires an interaction with e.g. mouse or keyboard.
    /// </summary>
    /// <remarks>
    /// Used to wait for "press keys/mouse buttons" <see href="http://help.autodesk.com/view/INVNTOR/2017/ENU/?guid=GUID-29D6CF49-A55A-4041-96A6-1216F0C66DF9"/>s
    /// </remarks>
    /// <seealso cref="http://help.autodesk.com/view/INVNTOR/2017/ENU/?guid=GUID-07BDE4A6-60E6-4274-8350-A3814167BE5D"/>
    public abstract partial class InteractionCommand : Command
    {
        private InteractionEvents _interactionEvents;

        public InteractionCommand(InventorAddIn addIn) : base(addIn)
        {
        }

        public override void Start()
        {
            if (!HasButtonDefinition)
            {
                // Starting an interaction needs the button's internal name.
                throw new InvalidOperationException("no button definition is present");
            }

            try
            {
                StartInteraction(_buttonDefinition.InternalName);
            }
            catch (Exception ex)
            {
                // An interaction that fails to start is reported, and the command is not marked
                // running.
                MessageBox.Show(ex.Message);
                return;
            }

            base.Start();
        }

        public override void Stop()
        {
            try
            {
                // Order is unsubscribe, stop the interaction, then release the button. An error in
                // an earlier step skips base.Stop, leaving IsRunning true.
                UnsubscribeFromEvents();
                StopInteraction();
                base.Stop();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void UnsubscribeFromEvents()
        {
        }

        public virtual void OnTerminate()
        {
        }

        public virtual void OnHelp(EventTimingEnum beforeOrAfter, NameValueMap context, out HandlingCodeEnum handlingCode)
        {
            // By default help is left for Inventor to handle.
            handlingCode = HandlingCodeEnum.kEventNotHandled;
        }
    }
}
