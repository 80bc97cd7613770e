/*
 * Wraps a Civil entity as a curve-like transformable object. It reports the entity's type name and
 * name, its stored old start and end points, and its current start and end points.
 */
using System.Globalization;
using AutoCAD.Extensions.DatabaseServices;
using Autodesk.Civil.DatabaseServices;
using Helmert.Data.TransformableObjects;

namespace Helmert.Civil
{
    public class TransformableCivilEntity : TransformableCurve<Entity>
    {
        public TransformableCivilEntity(Entity entity) : base(entity)
        {
        }

        public override string ToReport(CultureInfo format)
        {
            // The entity is reopened from its ObjectId for each call and disposed when the report
            // string is built.
            using (var entity = ObjectId.GetObject<Entity>())
                return ToReport($"{entity.GetType().Name} ({entity.Name})",
                    $"{OldStartPoint.ToString(format)}-{OldEndPoint.ToString(format)}",
                    $"{entity.StartPoint.ToString(format)}-{entity.EndPoint.ToString(format)}");
        }

        /// <summary>
        /// The short form shows only the runtime type name and the entity name, without any
        /// coordinates.
        /// </summary>
        public override string ToString(CultureInfo format)
        {
            using (var entity = ObjectId.GetObject<Entity>())
                return $"{entity.GetType().Name}: {entity.Name}";
        }
    }
}
