/*
 * Known ribbon tab ids as string constants, each with a Display name that AddinTabAttribute uses
 * as the tab title, plus an extension that reads an assembly's AddinTabAttribute.
 */
using System.ComponentModel.DataAnnotations;
using System;
using System.Reflection;
using AutoCAD.Extensions.UI.Properties;

namespace AutoCAD.Extensions.UI.Runtime
{
    public static class AddinTabId
    {
        /// <summary>
        /// /Autodesk/AutoCAD 2023/enu/Support/en-US/RibAcMap.xml
        /// </summary>
        [Display(Name = "Add-ins")]
        public const string AutoCADAddins = "RBN_00012112";

        /// <summary>
        /// /Program Files/Autodesk/AutoCAD 2020/Civil 3D/Support/en-US/accore_dtabdefn.cuix
        /// </summary>
        [Display(Name = "Add-ins")]
        public const string Civil3DAddins = "ID_Civil3DAddins";

        /// <summary>
        /// /applications/pelsavel/cadaddins_c3d/m42314.bundle/contents/civil3d.cuix
        /// </summary>
        [Display(Name = "C3D Add-ins")]
        public const string DACHAddins = "ID_C3DAddins";

        /// <summary>
        /// The debug id differs from ID_C3DAddins, so an assembly that uses it gets its own tab.
        /// </summary>
        [Display(Name = "C3D Add-ins (Debug)")]
        public const string DACHAddinsDebug = "ID_C3DAddins_Debug";

        /// <summary>
        /// These titles come from the Resources class through DisplayAttribute.GetName, so they
        /// follow the resource culture.
        /// </summary>
        [Display(Name = nameof(Resources.Drawings), ResourceType = typeof(Resources))]
        public const string CK_Drawings = "ID_CK_Drawings";

        [Display(Name = nameof(Resources.Calculation), ResourceType = typeof(Resources))]
        public const string CK_Calculation = "ID_CK_Calculation";

        [Display(Name = nameof(Resources.Design), ResourceType = typeof(Resources))]
        public const string CK_Design = "ID_CK_Design";

        /// <summary>
        /// Returns null when the assembly has no AddinTabAttribute, and AddinRibbon then falls back
        /// to the add-in's default tab.
        /// </summary>
        public static AddinTabAttribute GetAddinTabId(this Assembly addinAssembly)
        {
            return Attribute.GetCustomAttribute(addinAssembly, typeof(AddinTabAttribute)) as AddinTabAttribute;
        }
    }
}
