/*
 * Assembly attribute that picks the ribbon tab for an add-in's panel by id, with a title that is
 * either set explicitly or resolved from the AddinTabId constants.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Reflection;

namespace AutoCAD.Extensions.UI.Runtime
{
    [AttributeUsage(AttributeTargets.Assembly, Inherited = true, AllowMultiple = false)]
    public sealed class AddinTabAttribute : Attribute
    {
        private string _addinTabTitle;

        public AddinTabAttribute(string addinTabId)
        {
            AddinTabId = addinTabId;
        }

        public string AddinTabId { get; }

        public string AddinTabTitle
        {
            get
            {
                // A title that was set wins. Otherwise the string constant in AddinTabId whose
                // value equals the id supplies its Display name, e.g. "ID_Civil3DAddins" gives
                // "Add-ins"; unknown ids and constants without Display fall back to the id.
                if (_addinTabTitle != null)
                {
                    return _addinTabTitle;
                }

                // SingleOrDefault throws if two string constants hold the same value.
                var foundField =
                    typeof(AddinTabId).GetFields().Where(f => f.FieldType == typeof(string)).SingleOrDefault(f => (string)f.GetValue(null) == AddinTabId);
                if (foundField == null)
                {
                    return AddinTabId;
                }

                var titleAttribute = foundField.GetCustomAttribute<DisplayAttribute>();
                if (titleAttribute == null)
                {
                    return AddinTabId;
                }

                return titleAttribute.GetName();
            }
            set { _addinTabTitle = value; }
        }
    }
}
