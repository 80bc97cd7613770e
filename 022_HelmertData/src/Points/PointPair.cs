using Autodesk.AutoCAD.Geometry;
using PelsaVel.Mathe.Transformationen.Koordinatentransformationen;
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace Helmert.Data.Points
{
    /// <summary>
    /// class for the management of a pair of source and target points that can be used in a transformation
    /// </summary>
    public class PointPair : IDisposable, INotifyPropertyChanged
    {
        bool useHeight = false;
        /// <summary>
        /// New pairs take part in the transformation until they are unchecked.
        /// </summary>
        bool isChecked = true;

        /// <summary>
        /// Indicates whether this point-pair should be used in the transformation or not.
        /// </summary>
        public bool IsChecked
        {
            get => isChecked;
            set
            {
                isChecked = value;
                NotifyPropertyChanged();
            }
        }

        /// <summary>
        /// The source <see cref="EnteredPoint"/> of the point-pair
        /// </summary>
        public EnteredPoint Source { get; }

        /// <summary>
        /// The target <see cref="EnteredPoint"/> of the point-pair
        /// </summary>
        public EnteredPoint Target { get; }

        /// <summary>
        /// Indicates whether the ellipsoid-hight should be used in the transformation or not. In this case, the points convert to three-dimensional points.
        /// </summary>
        /// <value>
        /// <c>true</c> if [use height]; otherwise, <c>false</c>.
        /// </value>
        public bool UseHeight
        {
            get => useHeight;
            set
            {
                useHeight = value;
                NotifyPropertyChanged();
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="PointPair"/> class.
        /// </summary>
        /// <param name="source">The source.</param>
        /// <param name="target">The target.</param>
        public PointPair(EnteredPoint source, EnteredPoint target)
        {
            // Neither point is checked for null, but Restklaffung and Dispose both need them.
            Source = source;
            Target = target;
        }

        /// <summary>
        /// Calculates the Restklaffung (residual) using the specified transformation parameters.
        /// </summary>
        /// <param name="tp">The transformation parameters.</param>
        /// <returns>Restklaffung-vector</returns>
        public Vector3d Restklaffung(TransformationsParameter tp)
        {
            // When the parameters are inverted, the target becomes the input and the source the
            // expected result. The same parameters then measure the reverse direction.
            Point3d inParam = tp.IsInverted ? Target.Location : Source.Location;
            Point3d outParam = tp.IsInverted ? Source.Location : Target.Location;
            // The residual is expected minus transformed, so it points from the transformed
            // location to the entered one. Example: target (10,0,0) and transformed source
            // (9.98,0.01,0) give (0.02,-0.01,0), with length ≈ 0.0224.
            return outParam - inParam.TransformBy(Converters.GetTransformationMatrix(tp));
        }

        /// <summary>
        /// Calculates the length of the Restklaffung (residual).
        /// </summary>
        /// <param name="tp">The transformation parameters.</param>
        /// <returns>Length of the Restklaffung</returns>
        public double RestklaffungD(TransformationsParameter tp)
        {
            // Each of these accessors rebuilds the matrix and transforms the point again. Reading
            // D, X, Y and Z therefore costs four full computations.
            return Restklaffung(tp).Length;
        }

        /// <summary>
        /// Calculates the X-component of the Restklaffung (residual).
        /// </summary>
        /// <param name="tp">The transformation parameters.</param>
        /// <returns> x-component of the Restklaffung</returns>
        public double RestklaffungX(TransformationsParameter tp)
        {
            return Restklaffung(tp).X;
        }

        /// <summary>
        /// Calculates the Y-component of the Restklaffung (residual).
        /// </summary>
        /// <param name="tp">The transformation parameters.</param>
        /// <returns> y-component of the Restklaffung</returns>
        public double RestklaffungY(TransformationsParameter tp)
        {
            return Restklaffung(tp).Y;
        }

        /// <summary>
        /// Calculates the Z-component of the Restklaffung (residual).
        /// </summary>
        /// <param name="tp">The transformation parameters.</param>
        /// <returns>z-component of the Restklaffung</returns>
        public double RestklaffungZ(TransformationsParameter tp)
        {
            return Restklaffung(tp).Z;
        }

        #region INotifyPropertyChanged Support
        /// <summary>
        /// Raised by IsChecked and UseHeight with their property names, on every set.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;
        #endregion

        #region IDisposable Support
        private bool disposedValue;

        protected virtual void Dispose(bool disposing)
        {
            if (!disposedValue)
            {
                if (disposing)
                {
                    // The pair owns both points, so disposing it deletes the source and target
                    // labels as well.
                    Source.Dispose();
                    Target.Dispose();
                }

                disposedValue = true;
            }
        }

        /// <summary>
        /// Deletes the label(s) from the source and the target point.
        /// </summary>
        public void Dispose()
        {
            // Code in Dispose(bool disposing) ausführen, um verwaltete Ressourcen zu bereinigen.
            Dispose(true);
        }

        /// <summary>
        /// Notifies the object <see cref="PropertyChangedEventHandler"/>.
        /// </summary>
        /// <param name="propertyName">Name of the property.</param>
        private void NotifyPropertyChanged([CallerMemberName] string propertyName = "")
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
        #endregion
    }
}
