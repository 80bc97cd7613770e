/*
 * Holds the reference point pairs, derives Helmert transformation parameters from the selected
 * pairs, and applies them to objects chosen in the AutoCAD document that was current when the
 * model was created. Any change to the point collection, NoScale or Dimensions recalculates the
 * parameters, and InvertTp negates them only when they are read. Objects are picked with
 * ObjekteWaehlen, and Transformieren then applies the parameters to them, shows any errors, and
 * can write a parameter and report file.
 */
using AutoCAD.Extensions.ApplicationServices;
using AutoCAD.Extensions.DatabaseServices;
using Autodesk.AutoCAD.DatabaseServices;
using PelsaVel.Mathe.Algebra;
using PelsaVel.Mathe.Transformationen.Koordinatentransformationen;
using PelsaVel.Mathe.Transformationen.Koordinatentransformationen.Extension;
using Helmert.AutoCADInterop;
using Helmert.Civil;
using Helmert.Data.Points;
using Helmert.Functions.Points;
using Helmert.Properties;
using Helmert.UI;
using PostSharp.Patterns.Model;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using document = Autodesk.AutoCAD.ApplicationServices.Document;

namespace Helmert.Data {
    [NotifyPropertyChanged]
    public class HelmertModel {
		readonly document doc;

        ObservablePointPairCollection points;
		public ObservablePointPairCollection Points {
            get => points; 
            private set {
				points = value; 
            }
        }

		public void setPoints(ICollection<PointPair> points) {
			// An empty input keeps the existing pairs instead of clearing them. Each Clear and Add
			// raises CollectionChanged, which recalculates the parameters.
			if (points.Any()) { // this way triggers less events
				Points.Clear();
				foreach (var p in points)
					Points.Add(p);
			}
		}

		TransformationsParameter tp;

        public TransformationsParameter TransformationsParameter {
			// Negation happens only on read, so the stored value stays as it was set and toggling
			// InvertTp twice gives back the original parameters.
			get => InvertTp ? -tp : tp;
            set => tp = value;
		}

		bool invertTp;

		public bool InvertTp {
			get => invertTp;
			set => invertTp = value;
		}

		bool noScale;

		public bool NoScale {
            get => noScale;
            set {
                noScale = value;
                // The recalculation passes !noScale, so setting this to true computes parameters
                // without a scale factor.
                updateTransformationsParameter();
            }
        }

		Dimensions dimensions;
		
		public Dimensions Dimensions {
			get => dimensions;
			set {
				dimensions = value;
				updateTransformationsParameter();
			}
		}

		[SafeForDependencyAnalysis]
		public PelsaVel.Mathe.Transformationen.Koordinatentransformationen.Dimensions MathDimensions => Dimensions switch {
			Data.Dimensions.D2 => PelsaVel.Mathe.Transformationen.Koordinatentransformationen.Dimensions.D2,
			Data.Dimensions.D25 => PelsaVel.Mathe.Transformationen.Koordinatentransformationen.Dimensions.NewD25(CoordinateAxis.ZAxis),
			Data.Dimensions.D3 => PelsaVel.Mathe.Transformationen.Koordinatentransformationen.Dimensions.D3,
			_ => PelsaVel.Mathe.Transformationen.Koordinatentransformationen.Dimensions.Undefined
		};

        bool put_copyOnNewLayer;

        public bool copyOnNewLayer {
            get => put_copyOnNewLayer;
			set => put_copyOnNewLayer = value;
        }

        ObjectId<LayerTableRecord> put_LayerToInsertOn;

        public ObjectId<LayerTableRecord> LayerToInsertOn {
            get => put_LayerToInsertOn;
			set => put_LayerToInsertOn = value;
		}

        TransformablesCollection linien;
		public TransformablesCollection Linien {
			get => linien;
			private set {
				linien = value;
            }
        }
		
		[SafeForDependencyAnalysis]
		public bool ReadyToTransform {
			get {
				var tp = TransformationsParameter;
				// Transforming is possible only when the parameters are valid and at least one
				// object has been chosen.
				return tp.IsValid && Linien.Count > 0;
			}
		}

        /// <summary>
        /// calculates a three dimensional helmert transformation with scaling
        /// </summary>
        public void updateTransformationsParameter()
			=> TransformationsParameter = this.Points.Selected.CalculateHelmertTp(MathDimensions, !noScale);

		/// <summary>
		/// opens the prompt to enter the Point pairs using the AutoCAD editor
		/// </summary>
		public void EnterPointPairs() {
			var newPairs = new EnterReferencePoints(Points.Count + 1);
			foreach (var pair in newPairs.Prompt())
				Points.Add(pair);
		}

        /// <summary>
        /// Removes all checked points from the collection
        /// </summary>
		public void DeleteCheckedPoints() {
			// ToList copies the selection first, so removing items from Points does not change the
			// sequence being enumerated.
			foreach (var point in Points.Selected.ToList())
				Points.Remove(point);
			// Resetting the selection also raises a fresh recalculation, because the selection
			// changed.
			Points.AllSelected = true; // to reset CheckedPoints
		}

		public void ObjekteWaehlen() {
			var newLinien = TransformablesCollection.New(doc.Editor);
			// A null result keeps the previously chosen objects.
			if (newLinien != null)
				Linien = newLinien;
		}

		public void Transformieren(bool copy, bool noScale) {
			Settings.Default.Save();
			// For objects already transformed once, only an OK answer continues; any other answer
			// returns before anything is changed.
			if (Linien.WasTransformed &&
				MessageBox.Show(Resources.transform2ndTime, "Transformation", MessageBoxButton.OKCancel, MessageBoxImage.Exclamation) != MessageBoxResult.OK) return;

			// The target layer is passed only when copyOnNewLayer is set; otherwise ObjectId.Null
			// is passed.
			Linien.HelmertTransform(TransformationsParameter,
				copy,
				doc, copyOnNewLayer ? LayerToInsertOn : ObjectId<LayerTableRecord>.Null);

			if (Linien.TransformationErrors.Count() > 0) {
				new TransformationErrorsWindow(Linien.TransformationErrors).ShowDialog();
			}

			// The report receives only the pairs marked IsChecked, together with the object count,
			// the errors and the transformed objects.
			if (Settings.Default.AutoCreateParamAndReport)
				DateiOps.CreateParameterAndReportFile(doc.Name, TransformationsParameter, Points.Where(pp => pp.IsChecked), Linien.Count, Linien.TransformationErrors, Linien.TransformedObjects);
		}

		public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
		protected void OnPropertyChanged(string propertyName) {
			var handler = PropertyChanged;
			handler?.Invoke(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
		}

        public void InvalidateModel() {
			// Raises notifications for both properties so that bound views re-read them.
			OnPropertyChanged(nameof(Points));
			OnPropertyChanged(nameof(TransformationsParameter));
		}

		public HelmertModel() {

			// Gives the parameters an initial invalid value, so ReadyToTransform is false until
			// enough pairs are selected.
			TransformationsParameter = TransformationsParameter.invalidTP(2);

            Points = new ObservablePointPairCollection();
			// Every add, remove or clear of a pair recomputes the parameters from the selected
			// pairs.
			Points.CollectionChanged += (sender, e) => updateTransformationsParameter();

			// The document is fixed at construction, so later document switches are not followed.
			doc = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.CurrentDocument;
			Linien = TransformablesCollection.Empty;

			if (ApplicationExtensions.AvailableWorkloads.HasFlag(AutoCADWorkloads.Civil)) {
				// With the Civil workload present, the report's decimal-place setting is
				// overwritten with the ambient report precision, cast to byte.
				Settings.Default.reportNachkomma = (byte)AmbientSettingsProvider.ReportPrecision;
			}
		}
	}
}
