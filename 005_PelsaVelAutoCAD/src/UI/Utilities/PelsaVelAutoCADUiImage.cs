/*
 * Public subclass of AutoCADExtensionsUiImage whose only member is a constructor that calls the
 * base.
 */
using AutoCAD.Extensions.UI.Utilities;

namespace PelsaVel.AutoCAD.UI.Utilities
{
    public class PelsaVelAutoCADUiImage : AutoCADExtensionsUiImage
    {
        public PelsaVelAutoCADUiImage() : base()
        {

        }
    }
}
