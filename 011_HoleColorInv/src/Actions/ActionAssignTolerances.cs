/*
 * Lets the user pick hole features, rectangular or circular patterns and mirror features in a
 * part, and gives the picked holes the selected fit tolerance and colour. ShowTolerancesDialog
 * loads the configuration records, builds the view model from the valid ones, opens the dialog
 * with the first records preselected, and then starts picking. SelectEvents_OnSelect handles each
 * batch of picked entities: it sends each hole, or each hole parent of a pattern or mirror,
 * through Make, which sets the fit and colours the hole. The faces of a pattern or mirror are
 * coloured only when Make changed at least one parent hole. After each batch the selection is
 * cleared and the dialog is activated again, and closing the dialog calls CancelSelectionAndSave.
 */
using PelsaVel.Autodesk.Apps.Inventor;
using Hole.Color.Inv.Views;
using Hole.Color.Inv.ViewModels;
using System;
using System.Linq;
using PelsaVel.Framework.UI.WPF.Utilities;
using Hole.Color.Inv.InventorDocuments;
using Inventor;

namespace Hole.Color.Inv.Actions
{
	/// <summary>
	/// ActionAssignTolerances
	/// </summary>
	internal partial class ActionAssignTolerances : ActionColor
	{
		/// <summary>
		/// ctor
		/// </summary>
		/// <param name="addIn"></param>
		public ActionAssignTolerances(InventorAddIn addIn)
			: base(addIn)
        {
		}

		/// <summary>
		/// Returns false when loading fails or when there is no configuration record at all, so the
		/// caller can show the no-configurations message; a list that holds only one record type
		/// still passes.
		/// </summary>
		protected bool Load()
		{
            if (!LoadConfigurations())
                return false;

			if (_configurations == null || _configurations.Count == 0)
				return false;

			return true;
		}

		/// <summary>
		/// select some holes and switch fit
		/// </summary>
		internal void ShowTolerancesDialog()
		{
			StandardAddInServer._logger.Info("creating dialog");

			// On failure the dialog is never built, so no view model or view exists for the
			// picking step.
			if (!Load())
			{
				StandardAddInServer.MsgBox(Properties.Resources.NoConfigurationsExists);
				return;
			}

			// Both fit values must be read before CreateConfigurationViewModel, which passes them
			// to the view model constructor.
			_toleranceLimitFitsTypes = InventorDataManager.ReadInventorToleranceLimitFitsTypes();
			_toleranceLimitFitsType = _configurationsManager.LoadXMLToleranceLimitFitsType();

			CreateConfigurationViewModel();

			// Subscribed before the view is shown, so any close of the dialog that raises
			// DialogClosed ends the selection and saves.
			_toleranceViewModel.DialogClosed += (s, a) => CancelSelectionAndSave();

			_view = new ToleranceView(_addIn);
			_view.DataContext = _toleranceViewModel;

			// Load only guarantees that the list is non-empty, not that both record types are
			// present: a missing type selects nothing. The first record is chosen even if it is
			// invalid and was left out of the view model lists.
			_toleranceViewModel.SelectedToleranceConfiguration = _configurations.OfType<ToleranceConfigurationRecord>().FirstOrDefault();
			_toleranceViewModel.SelectedTappedHoleConfiguration = _configurations.OfType<TappedHoleConfigurationRecord>().FirstOrDefault();

            // show
            _view.SetOwnerFromHwnd(_addIn.InventorApplication.MainFrameHWND);

            // Show returns without waiting, so PickAndChange runs while the dialog stays open
            // beside the model window.
            _view.Show();

            StandardAddInServer._logger.Info("show dialog");

            // go
            PickAndChange();
        }

        /// <summary>
        /// Builds a new view model and fills its two lists from the loaded records, leaving out
        /// every record whose IsValid is false.
        /// </summary>
        private void CreateConfigurationViewModel()
        {
            StandardAddInServer._logger.Info("create configurationViewModel");

			// create ConfigurationViewModel
			_toleranceViewModel = new ToleranceViewModel(_categories, _colorStyles, _toleranceStyles, _tappedHoleStyles, _toleranceLimitFitsTypes, _category, _toleranceLimitFitsType, Properties.Settings.Default.OverwriteExistingHoleTolerance, _library, _addIn);

			foreach (ConfigurationRecord configurationRecord in _configurations)
			{
				// The else branch treats every record that is not a ToleranceConfigurationRecord
				// as a TappedHoleConfigurationRecord.
				if (configurationRecord is ToleranceConfigurationRecord)
				{
					if ((configurationRecord as ToleranceConfigurationRecord).IsValid)
						_toleranceViewModel.ToleranceConfigurations.Add((ToleranceConfigurationRecord)configurationRecord);
				}
                else
                {
                    if ((configurationRecord as TappedHoleConfigurationRecord).IsValid)
                        _toleranceViewModel.TappedHoleConfigurations.Add((TappedHoleConfigurationRecord)configurationRecord);
                }
			}
		}

        /// <summary>
        /// assigns tolerances and colors to picked holes, hole patterns and mirrored holes
        /// </summary>
        private void SelectEvents_OnSelect(ObjectsEnumerator JustSelectedEntities, SelectionDeviceEnum SelectionDevice, Point ModelPosition, Point2d ViewPosition, View View)
        {
            // Inventor collections are 1-based, so the loop runs from 1 to Count inclusive.
            for (int i = 1; i <= JustSelectedEntities.Count; i++)
            {
                // Each entity is cast to PartFeature to read its Type; holes, rectangular and
                // circular patterns and mirror features get their own branch, and any other type
                // is passed over.
                if (((PartFeature)JustSelectedEntities[i]).Type == ObjectTypeEnum.kHoleFeatureObject)
                {
                    HoleFeature holeFeature = (HoleFeature)JustSelectedEntities[i];
                    // Pattern faces of this hole are coloured only if Make changed it; for
                    // example, a tapped hole returns false and ColorizePatternFaces is not called.
                    if (Make(holeFeature))
                    {
                        _document.ColorizePatternFaces(holeFeature, _toleranceViewModel.SelectedToleranceConfiguration.ColorStyle, _category, _addIn.InventorApplication);
                    }
                }
                else if (((PartFeature)JustSelectedEntities[i]).Type == ObjectTypeEnum.kRectangularPatternFeatureObject)
                {
                    StandardAddInServer._logger.Info("coloring holes for picked rectangualar pattern");
                    RectangularPatternFeature rectangularPatternFeature = (RectangularPatternFeature)JustSelectedEntities[i];

                    // found gathers Make results with |=, so with three parent holes of which only
                    // one gets a fit, found is true and the whole pattern is coloured.
                    bool found = false;
                    // The pattern faces are coloured when any hole parent was set.
                    foreach (PartFeature feature in rectangularPatternFeature.ParentFeatures)
                    {
                        if (feature.Type == ObjectTypeEnum.kHoleFeatureObject)
                        {
                            HoleFeature holeFeature = (HoleFeature)feature;
                            StandardAddInServer._logger.Info("pattern parent hole found " + holeFeature.Name);
                            found |= Make(holeFeature);
                        }
                    }

                    if (found)
                    {
                        StandardAddInServer._logger.Info("pattern faces will get their color...");
                        foreach (FeaturePatternElement patternElement in rectangularPatternFeature.PatternElements)
                        {
                            foreach (Face face in patternElement.Faces)
                            {
                                // Every face of every pattern element gets the colour style of the
                                // selected tolerance configuration.
                                _document.SetColorToFace(face, _toleranceViewModel.SelectedToleranceConfiguration.ColorStyle, _category, _addIn.InventorApplication);
                            }
                        }
                    }
                }
                else if (((PartFeature)JustSelectedEntities[i]).Type == ObjectTypeEnum.kCircularPatternFeatureObject)
                {
                    StandardAddInServer._logger.Info("coloring holes for picked circular pattern");
                    CircularPatternFeature circularPatternFeature = (CircularPatternFeature)JustSelectedEntities[i];

                    bool found = false;
                    // Same parent-hole logic as the rectangular branch: each hole parent goes
                    // through Make before any face is coloured.
                    foreach (PartFeature feature in circularPatternFeature.ParentFeatures)
                    {
                        if (feature.Type == ObjectTypeEnum.kHoleFeatureObject)
                        {
                            HoleFeature holeFeature = (HoleFeature)feature;
                            StandardAddInServer._logger.Info("pattern parent hole found " + holeFeature.Name);
                            found |= Make(holeFeature);
                        }
                    }

                    if (found)
                    {
                        StandardAddInServer._logger.Info("pattern faces will get their color...");
                        foreach (FeaturePatternElement patternElement in circularPatternFeature.PatternElements)
                        {
                            foreach (Face face in patternElement.Faces)
                            {
                                _document.SetColorToFace(face, _toleranceViewModel.SelectedToleranceConfiguration.ColorStyle, _category, _addIn.InventorApplication);
                            }
                        }
                    }
                }
                else if (((PartFeature)JustSelectedEntities[i]).Type == ObjectTypeEnum.kMirrorFeatureObject)
                {
                    StandardAddInServer._logger.Info("coloring holes for picked mirror object");
                    MirrorFeature mirrorFeature = (MirrorFeature)JustSelectedEntities[i];

                    bool found = false;
                    // Only hole parents of the mirror go through Make; other parent features are
                    // left as they are.
                    foreach (PartFeature feature in mirrorFeature.ParentFeatures)
                    {
                        if (feature.Type == ObjectTypeEnum.kHoleFeatureObject)
                        {
                            HoleFeature holeFeature = (HoleFeature)feature;
                            StandardAddInServer._logger.Info("mirror parent hole found " + holeFeature.Name);
                            found |= Make(holeFeature);
                        }
                    }

                    if (found)
                    {
                        StandardAddInServer._logger.Info("mirror faces will get their color...");
                        // The mirror's PatternElements are walked the same way as a pattern's
                        // elements, so the mirrored copies get the same colour.
                        foreach (FeaturePatternElement patternElement in mirrorFeature.PatternElements)
                        {
                            foreach (Face face in patternElement.Faces)
                            {
                                _document.SetColorToFace(face, _toleranceViewModel.SelectedToleranceConfiguration.ColorStyle, _category, _addIn.InventorApplication);
                            }
                        }
                    }
                }
            }

			// Clearing the selection lets the next pick start a fresh batch, and activating the
			// view returns focus to the dialog.
			_selectEvents.ResetSelections();
			_view.Activate();
		}

		/// <summary>
		/// set fit for holeFeature
		/// </summary>
		/// <param name="holeFeature"></param>
		private bool Make(HoleFeature holeFeature)
        {
            // Tapped holes never get a fit; returning false keeps callers from colouring them.
            if (holeFeature.Tapped)
            {
                StandardAddInServer._logger.Info("holefeature " + holeFeature.Name + " is tapped - no fit was set.");
                return false;
            }

            StandardAddInServer._logger.Info("assigning tolerance to " + holeFeature.Name);

			Parameter parameter = holeFeature.HoleDiameter;
			double sizeValue = parameter.ModelValue;

			Tolerance tolerance = parameter.Tolerance;

            // With overwriting turned off, any tolerance type other than the default counts as an
            // existing fit and the hole is left unchanged and uncoloured.
            if (!_toleranceViewModel.OverwriteExistingHoleTolerance)
            {
                //check if fit exists
                if (tolerance.ToleranceType != ToleranceTypeEnum.kDefaultTolerance)
                {
                    StandardAddInServer._logger.Info("holefeature " + holeFeature.Name + " tolerance exists - no new fit was set.");
                    return false;
                }
            }

            string toleranceStyle = _toleranceViewModel.SelectedToleranceConfiguration.StyleName;
            
			//set
			tolerance.SetToFits(_toleranceViewModel.SelectedToleranceLimitFitsTypeAsEnum, toleranceStyle, "");
			// When Inventor does not take the requested style, HoleTolerance differs from it and
			// an error box names both values, yet the hole is still coloured and true is returned.
			if (tolerance.HoleTolerance != toleranceStyle)
			{
				StandardAddInServer.MsgBox(String.Format(Properties.Resources.ToleranceNotAvailable, toleranceStyle, holeFeature.Name, tolerance.HoleTolerance), bIsError: true);
			}

			// The colour comes from the same configuration as the tolerance style, so fit and
			// colour always match the dialog selection at the moment of the pick.
			_document.SetColorToHole(holeFeature, _toleranceViewModel.SelectedToleranceConfiguration.ColorStyle, _category, _addIn.InventorApplication);

            StandardAddInServer._logger.Info("assign tolerance done to " + holeFeature.Name);

            return true;
		}

		/// <summary>
		/// Has the same effect as the DialogClosed lambda: ends the selection and saves.
		/// </summary>
		void ActionAssignTolerances_DialogClosed(object sender, EventArgs e)
		{
			CancelSelectionAndSave();
		}
	}
}
