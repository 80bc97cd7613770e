using System.Collections.Generic;
using System.Linq;
using Inventor;

namespace Set.Scale.Inv
{
    /// <summary>
    /// Writes values of a drawing into one of its user-defined iProperties.
    /// </summary>
    internal abstract class ZALTEROSetPropertyAction
    {
        protected Inventor.Application _cInventorApplication;

        protected ZALTEROSetPropertyAction(Inventor.Application cInventorApplication)
        {
            _cInventorApplication = cInventorApplication;
        }

        /// <summary>
        /// The distinct values, in order, joined by the delimiter with the spaces the flags ask for,
        /// go into the iProperty, which is created when missing. Without a property name nothing is
        /// written.
        /// </summary>
        protected void Write(DrawingDocument drawing, string sPropertyName, IEnumerable<string> values, string sDelimiter, bool bSpaceBefore, bool bSpaceBehind)
        {
            if (string.IsNullOrEmpty(sPropertyName))
                return;

            string sValue = string.Join((bSpaceBefore ? " " : "") + sDelimiter + (bSpaceBehind ? " " : ""), values.Distinct());
            PropertySet cPropSet = ((Document)drawing).PropertySets["Inventor User Defined Properties"];
            Property cProp = cPropSet.Cast<Property>().FirstOrDefault(p => p.Name == sPropertyName);
            if (cProp == null)
                cPropSet.Add(sValue, sPropertyName, System.Type.Missing);
            else
                cProp.Value = sValue;

            StandardAddInServer._logger.Info("iProperty {0}: {1}", sPropertyName, sValue);
        }
    }
}
