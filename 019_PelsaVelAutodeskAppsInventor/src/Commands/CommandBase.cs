using Inventor;
using System;

namespace PelsaVel.Autodesk.Apps.Inventor.Commands
{
    /// <summary>
    /// A basic command.
    /// </summary>
    public abstract partial class CommandBase
    {
        protected ButtonDefinition _buttonDefinition;
        private bool _isEnabled;
        private bool _isLicensed;

        protected CommandBase(global::Inventor.Application inventorApplication)
        {
            if (inventorApplication == null)
            {
                throw new ArgumentNullException(nameof(inventorApplication));
            }

            InventorApplication = inventorApplication;
            // Commands start enabled, but IsLicensed starts false, so the button stays disabled
            // until IsLicensed is set to true.
            _isEnabled = true;
        }

        public global::Inventor.Application InventorApplication { get; }

        public bool IsRunning { get; protected set; }

        public bool HasButtonDefinition { get { return _buttonDefinition != null; } }

        public ButtonDefinition ButtonDefinition => _buttonDefinition;

        /// <summary>
        /// IsEnabled-Property used to disable/enable a command programaticaly.
        /// </summary>
        public bool IsEnabled
        {
            get { return _isEnabled; }
            set { _isEnabled = value; UpdateButtonDefinition(); }
        }

        /// <summary>
        /// IsLicensed-Property used to disable/enable a command depending on a license. Overwrites IsEnabled since
        /// in the process of licensing it's sometimes the best to disable every command with a simple switch.
        /// </summary>
        public bool IsLicensed
        {
            get { return _isLicensed; }
            set { _isLicensed = value; UpdateButtonDefinition(); }
        }

        /// <summary>
        /// Starts this command.
        /// </summary>
        public virtual void Start()
        {
            // Start and Stop need a button definition; without one they throw.
            _buttonDefinition.Pressed = true;
            IsRunning = true;
        }

        /// <summary>
        /// Stops the command.
        /// </summary>
        public virtual void Stop()
        {
            _buttonDefinition.Pressed = false;
            IsRunning = false;
        }

        // this method should not be used outside the UIManager!
        /// <summary>
        /// Deletes this instance.
        /// </summary>
        public void Delete()
        {
            if (HasButtonDefinition)
            {
                _buttonDefinition.Delete();
                // The definition is deleted from Inventor, then the COM reference is released and
                // nulled, so a second Delete does nothing.
                Utilities.ReleaseComObject(ref _buttonDefinition);
            }
        }

        private void UpdateButtonDefinition()
        {
            if (HasButtonDefinition)
            {
                // The button is enabled only when both flags are true. Clearing either one
                // disables it.
                ButtonDefinition.Enabled = _isEnabled && IsLicensed;
            }
        }

        protected virtual void OnExecuteCommand(NameValueMap Context)
        {
            // Re-executing a running command stops it first, then starts it again.
            if (IsRunning)
            {
                Stop();
            }

            Start();
        }
    }
}
