/*
 * Wraps a Civil label as a curve-like transformable object. It reports the label's type and
 * display name, its stored old start and end points, and its current start and end points.
 */
using System.Globalization;
using AutoCAD.Extensions.DatabaseServices;
using Autodesk.Civil.DatabaseServices;
using Helmert.Data.TransformableObjects;

namespace Helmert.Civil
{
    public class TransformableLabelBase : TransformableCurve<LabelBase>
    {
        public TransformableLabelBase(LabelBase labelBase) : base(labelBase)
        {
        }

        public override string ToReport(CultureInfo format)
        {
            // The label is reopened from its ObjectId and disposed once the report string is
            // built.
            using (var label = ObjectId.GetObject<LabelBase>())
                return ToReport($"{label.GetType().Name} ({label.DisplayName})",
                    $"{OldStartPoint.ToString(format)}-{OldEndPoint.ToString(format)}",
                    $"{label.StartPoint.ToString(format)}-{label.EndPoint.ToString(format)}");
        }

        /// <summary>
        /// The short form uses the label's Name, while the report above uses DisplayName.
        /// </summary>
        public override string ToString(CultureInfo format)
        {
            using (var label = ObjectId.GetObject<LabelBase>())
                return $"{label.GetType().Name}: {label.Name}";
        }
    }
}
