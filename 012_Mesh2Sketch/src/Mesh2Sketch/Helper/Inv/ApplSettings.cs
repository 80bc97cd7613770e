/*
 * Settings object based on AppSettingsBase whose single option, DeleteHelpSketch, starts as true.
 */
using PelsaVel.Autodesk.Apps.Settings;

namespace Mesh2Sketch.Helper.Inv
{
    public class ApplSettings : AppSettingsBase
    {
        public ApplSettings()
        {
            DeleteHelpSketch = true;
        }

        public bool DeleteHelpSketch { get; set; }
    }

}
