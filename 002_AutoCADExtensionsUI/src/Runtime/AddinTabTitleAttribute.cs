using System;

namespace AutoCAD.Extensions.UI.Runtime
{
    /// <summary>
    /// The title of the ribbon tab whose id the marked constant holds.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field)]
    public sealed class AddinTabTitleAttribute : Attribute
    {
        public AddinTabTitleAttribute(string addinTabTitle)
        {
            AddinTabTitle = addinTabTitle;
        }

        public string AddinTabTitle { get; }
    }
}
