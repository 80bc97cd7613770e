using AutoCAD.Extensions.DatabaseServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using AcAp = Autodesk.AutoCAD.ApplicationServices.Core.Application;

namespace Helmert.Data.Points
{
    /// <summary>
    /// Class for the handling of a point
    /// </summary>
    public class EnteredPoint : IDisposable, INotifyPropertyChanged
    {
        /// <summary>
        /// Point location
        /// </summary>
        public Point3d Location { get; }

        /// <summary>
        /// Point name
        /// </summary>
        public string Name { get; }

        /// <summary>
        /// Object-ID of the name-label or <see cref="Database.UnknownObjectId"/>
        /// </summary>
        public IObjectId<Entity> Label { get; }

        bool isRedundant = false;
        /// <summary>
        /// Indicates whether this point was detected as redundant or not.
        /// </summary>
        public bool IsRedundant
        {
            get => isRedundant;
            set
            {
                isRedundant = value;
                // Raised on every set, even when the value does not change.
                NotifyPropertyChanged();
            }
        }

        /// <summary>
        /// Creates the point and the name-label if requested.
        /// </summary>
        /// <param name="location">The points location.</param>
        /// <param name="name">The points name.</param>
        /// <param name="createLabel">The creation of the name-label is requested.</param>
        public EnteredPoint(Point3d location, string name, bool createLabel = false)
        {
            this.Location = location;
            this.Name = name;
            if (createLabel)
                Label = CreateLabel();
            else
                Label = ObjectId<Entity>.Null;
        }

        /// <summary>
        /// Create the point-label
        /// </summary>
        /// <returns>The <see cref="Autodesk.AutoCAD.DatabaseServices.ObjectId"/> of the created label</returns>
        public IObjectId<Entity> CreateLabel()
        {
            // Places a label block at Location with the attribute PNR set to Name. The returned id
            // is what DeleteLabel and Dispose later remove.
            return AcAp.DocumentManager.CurrentDocument.TryInsertBlockReference("PelsaVel_Helmert", Location, new Dictionary<string, string> { { "PNR", Name } }, string.Empty);
        }

        /// <summary>
        /// Deletes the point-label caused by this point.
        /// </summary>
        public void DeleteLabel()
        {
            Label.DeleteObject();
        }

        /// <summary>
        /// Create a report string for this point
        /// </summary>
        /// <param name="provider">The <see cref="IFormatProvider" />.</param>
        /// <returns>Formatted string</returns>
        public string ToReport(IFormatProvider provider)
        {
            // Left-pads with spaces to a width of 16, so values are right-aligned. Strings of 16
            // or more characters come back unchanged and push later columns to the right. A null
            // string throws.
            string to16cols(string aString)
            {
                if (aString.Length >= 16)
                    return aString;
                return to16cols(" " + aString);
            }

            // Four 16-wide fields separated by single spaces. "N" applies the provider's group
            // separator and decimal digits, e.g. 1234.5 with the invariant culture gives
            // "1,234.50", padded to 8 spaces plus that text.
            return to16cols(Name) + " " + to16cols(Location.X.ToString("N", provider)) + " " + to16cols(Location.Y.ToString("N", provider)) + " " + to16cols(Location.Z.ToString("N", provider));
        }

        #region IDisposable Support

        protected virtual void Dispose(bool disposing)
        {
            if (!disposedValue)
            {
                // The label is only deleted on an explicit Dispose, since there is no finalizer.
                // The disposedValue guard makes repeated calls delete it once.
                if (disposing)
                    DeleteLabel();

                disposedValue = true;
            }
        }

        /// <summary>
        /// Deletes the label if present.
        /// </summary>
        public void Dispose()
        {
            // Code in Dispose(bool disposing) ausführen, um verwaltete Ressourcen zu bereinigen.
            Dispose(true);
        }
        #endregion

        #region INotifyPropertyChanged Support
        private bool disposedValue;

        public event PropertyChangedEventHandler PropertyChanged;

        private void NotifyPropertyChanged([CallerMemberName] string propertyName = "")
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
        #endregion
    }
}
