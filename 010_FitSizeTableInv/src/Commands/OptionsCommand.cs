/*
 * Lets the user edit the add-in's options in a modal dialog and, only when the dialog is accepted,
 * copies every edited value into the application settings and saves them. Enum choices are stored
 * as their names, and StandardAddInServer parses them back with defaults.
 */
using System.Windows.Controls;
using PelsaVel.Autodesk.Apps.Inventor;
using PelsaVel.Autodesk.Apps.Inventor.Commands;
using FitSize.Table.Inv.Properties;
using FitSize.Table.Inv.ViewModels;
using FitSize.Table.Inv.Views;

namespace FitSize.Table.Inv.Commands
{
    /// <summary>
    /// Command for editing addin options.
    /// </summary>
    public class OptionsCommand : Command
    {
        public OptionsCommand(InventorAddIn addIn)
            : base(addIn)
        {
        }

        public override void Start()
        {
            base.Start();
            // The cast assumes the owning add-in is a StandardAddInServer; any other InventorAddIn
            // would throw InvalidCastException here.
            OptionsViewModel viewModel = new OptionsViewModel((StandardAddInServer)AddIn);
            OptionsView view = new OptionsView(AddIn);
            view.DataContext = viewModel;
            view.ShowDialog();
            // DialogResult is a nullable bool, so both null and false discard the edits.
            if (view.DialogResult.HasValue && view.DialogResult.Value)
            {
                Settings.Default.RefreshBySaveEvent = viewModel.RefreshBySaveEvent;
                // Stored as the enum member's name; GetStoredPositionValue parses it back and
                // falls back to RightDown if parsing fails.
                Settings.Default.CurrentPositionOption = viewModel.CurrentPositionOption.ToString();
                Settings.Default.Sort1 = viewModel.Sort1;
                Settings.Default.Sort2 = viewModel.Sort2;
                Settings.Default.KeepOldPosition = viewModel.KeepOldPosition;
                Settings.Default.SortDirection1 = viewModel.SortDirection1.ToString();
                Settings.Default.SortDirection2 = viewModel.SortDirection2.ToString();
                Settings.Default.OffsetX = viewModel.OffsetX;
                Settings.Default.OffsetY = viewModel.OffsetY;
                // Without Save the new values would only last for the current session.
                Settings.Default.Save();
            }
            // Stop runs after both the accept and the cancel path.
            Stop();
        }
    }
}
