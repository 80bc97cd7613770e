/*
 * Colours the holes of the current document from every loaded configuration record. It shows a
 * message when there are no configuration records and stops silently when no document structure
 * can be read. Otherwise it applies all tolerance records, then all tapped-hole records, and
 * updates the document once.
 */
using PelsaVel.Autodesk.Apps.Inventor;
using PelsaVel.Framework.UI.WPF.Utilities;
using Hole.Color.Inv.InventorDocuments;
using Hole.Color.Inv.ViewModels;
using Inventor;

namespace Hole.Color.Inv.Actions
{
	/// <summary>
	/// ActionAutoColor
	/// </summary>
	internal class ActionAutoColor : ActionColor
	{
		/// <summary>
		/// ctor
		/// </summary>
		/// <param name="addIn"></param>
		public ActionAutoColor(InventorAddIn addIn)
            : base(addIn)
        {
		}

		/// <summary>
		/// Change all colors
		/// </summary>
		internal void ChangeColors()
		{
            StandardAddInServer._logger.Info("Change colors called");

            if (!Load())
			{
				StandardAddInServer.MsgBox(Properties.Resources.NoConfigurationsExists);
				return;
			}

            // A null structure ends the command without a message.
            InventorDocument oTinCore = InventorDataManager.ReadInventorStructure();
            if (oTinCore == null) return;

            StandardAddInServer._logger.Info("set color to holes for all ToleranceConfigurationRecords");
            foreach (ConfigurationRecord record in _configurations)
            {
                if (!(record is ToleranceConfigurationRecord))
                    continue;

                // Two separate passes apply every tolerance record before any tapped-hole record,
                // whatever their order in the list.
                oTinCore.SetColorToHoles(record, _category, _addIn.InventorApplication);
            }

            StandardAddInServer._logger.Info("set color to holes for all TappedHoleConfigurationRecords");
            foreach (ConfigurationRecord record in _configurations)
            {
                if (!(record is TappedHoleConfigurationRecord))
                    continue;

                oTinCore.SetColorToHoles(record, _category, _addIn.InventorApplication);
            }

			// A single Update after both passes refreshes the document once rather than once per
			// record.
			oTinCore.Document.Update();
		}

		/// <summary>
		/// Same check as in ActionAssignTolerances: false when loading fails or the record list is
		/// empty.
		/// </summary>
		protected bool Load()
		{
            if (!LoadConfigurations())
                return false;

            if (_configurations == null || _configurations.Count == 0)
				return false;

			return true;
		}
	}
}
