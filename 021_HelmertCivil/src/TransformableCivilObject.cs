/*
 * Chooses a transformable wrapper for an entity by its runtime Civil type and returns null for
 * anything it does not recognise.
 */
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.Civil.DatabaseServices;
using Helmert.Data.TransformableObjects;

namespace Helmert.Civil
{
    public static class TransformableCivilObject
    {
        public static TransformableObject GetTransformable(Autodesk.AutoCAD.DatabaseServices.Entity entity)
        {
            // Checks run in order and the first match wins, so COGO points and labels get their
            // specific wrappers before the general Civil entity case.
            if (entity is CogoPoint cogoPoint)
                return new TransformableCogoPoint(cogoPoint);

            else if (entity is LabelBase labelBase)
                return new TransformableLabelBase(labelBase);

            else if (entity is Autodesk.Civil.DatabaseServices.Entity civilEnt)
                return new TransformableCivilEntity(civilEnt);

            return null;
        }
    }
}
