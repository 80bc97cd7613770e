/*
 * Generic wrapper for any entity, relying wholly on the base flatness check, Z restore and
 * reporting.
 */
using Autodesk.AutoCAD.DatabaseServices;

namespace Helmert.Data.TransformableObjects
{
  public class TransformableEntity : TransformableObject<Entity>
  {
    public TransformableEntity(Entity entity) : base(entity)
    {
    }
  }
}
