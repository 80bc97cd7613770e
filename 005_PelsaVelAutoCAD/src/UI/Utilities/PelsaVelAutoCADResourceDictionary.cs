/*
 * Internal resource dictionary that adds nothing to AutoCADExtensionsResourceDictionary beyond
 * calling its constructor.
 */
using AutoCAD.Extensions.UI.Utilities;

namespace PelsaVel.AutoCAD.UI.Utilities
{
    internal class PelsaVelAutoCADResourceDictionary : AutoCADExtensionsResourceDictionary
    {
        public PelsaVelAutoCADResourceDictionary() : base()
        {
        }
    }
}
