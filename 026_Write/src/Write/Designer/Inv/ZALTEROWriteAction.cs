/*
 * Stamps a document with who saved it and when. SetActivUserOnProperty accepts part, assembly and
 * drawing documents and stores the accepted one in _cDocument. It then writes Environment.UserName
 * into an existing design-tracking iProperty, and writes the current time into a user-defined
 * iProperty, creating that property if needed. Both writers find properties through ExistsProperty
 * and GetProperty, which scan a set linearly by exact name. The writers read _cDocument without a
 * null check, so they must run only after a document has been stored.
 */
using System;
using Inventor;

namespace Write.Designer.Inv
{
    /// <summary>
    /// Class to write iProperties of a document
    /// </summary>
    class ZALTEROWriteAction
    {
        /// <summary>
        /// Const string for scanning iproperty
        /// </summary>
        public const string T_SCAN_IPROP_START = @"<Property Document=";
        /// <summary>
        /// Const string for scanning iproperty
        /// </summary>
        public const string T_SCAN_IPROP_END = @"</Property>";

        /// <summary>
        /// Member variables
        /// </summary>
        protected Inventor.Application _cInventorApplication;
        /// <summary>
        /// Null until SetActivUserOnProperty accepts a document; after that it keeps the last
        /// accepted one, because a null or rejected document leaves it unchanged.
        /// </summary>
        protected Document _cDocument;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="cInventorApplication"></param>
        public ZALTEROWriteAction(Inventor.Application cInventorApplication)
        {
            this._cInventorApplication = cInventorApplication;
            this._cDocument = null;
        }

        public void SetActivUserOnProperty(Document DocumentObject)
        {
            // A null document returns before any logging, since the else branch reads FullFileName
            // from it.
            if (DocumentObject == null)
                return;

            // Each is test queries the COM object for that interface, so any other document kind
            // falls to the else branch and nothing is written.
            if (DocumentObject is PartDocument || DocumentObject is AssemblyDocument || DocumentObject is DrawingDocument)
            {
                this._cDocument = DocumentObject;

                StandardAddInServer._logger.Info("Document is part- or assemblydocument: " + _cDocument.FullFileName);

                string wUserName = Environment.UserName;

                // Both return values are discarded, so a missing target property or a COM error
                // does not stop the date step from running.
                this.ChangeValueiProperty(Properties.Settings.Default.iPropNameToChange, wUserName);
                // The property name comes from the DateLastSave resource in the current resource
                // culture, and DateTime.Now is boxed and passed as the value.
                this.CreateAndSetIProperty(Properties.Resources.DateLastSave, DateTime.Now);
            }
            else
            {
                StandardAddInServer._logger.Info("Document is not a part- or assemblydocument: " + DocumentObject.FullFileName);
            }
        }

        /// <summary>
        /// Change Value from iProperty string
        /// </summary>
        /// <param name="sName"></param>
        /// <param name="sValue"></param>
        /// <returns></returns>
        protected bool ChangeValueiProperty(string sName, string sValue)
        {
            PropertySet cPropSet = this._cDocument.PropertySets["Design Tracking Properties"];

            //Check if iProperty already exists
            if (!ExistsProperty(cPropSet, sName))
            {
                StandardAddInServer._logger.Info("iProperty {0} doesn't exists. ", sName);
                // Unlike CreateAndSetIProperty, this method never creates the property: if the
                // property is absent, it logs and reports false.
                return false;
            }

            Property cProp = this.GetProperty(cPropSet, sName);
            if (cProp != null)
            {
                cProp.Value = sValue;
                StandardAddInServer._logger.Info("iProperty {0}: Value was changed to: {1}", sName, sValue);
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Create iproperty, if iproperty not exists
        /// </summary>
        /// <param name="sName"></param>
        /// <returns></returns>
        protected bool CreateAndSetIProperty(string sName, System.Object cDate)
        {
            PropertySet cPropSet = _cDocument.PropertySets["User Defined Properties"];

            // Check if iProperty already exists
            if (!ExistsProperty(cPropSet, sName))
            {
                // If not, then create the new iProperty
                cPropSet.Add(cDate, sName, Type.Missing);               
                // This is reached right after Add, which takes the value first and the name
                // second; Type.Missing leaves the optional third argument unset. This path writes
                // no log entry.
                return true;
            }

            Property cProp = this.GetProperty(cPropSet, sName);
            if(cProp != null)
            {
                // An existing property is overwritten in place, so repeated saves keep a single
                // property that holds the latest time.
                cProp.Value = cDate;
                StandardAddInServer._logger.Info("iProperty was created: " + sName);
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Check if iProperty already exists
        /// </summary>
        /// <param name="cPropSet"></param>
        /// <param name="sIPropName"></param>
        /// <returns></returns>
        protected bool ExistsProperty(PropertySet cPropSet, string sIPropName)
        {
            try
            {
                // string.Equals compares ordinally and is case-sensitive, so a property whose name
                // differs only in letter case is treated as absent.
                foreach (Property cProp in cPropSet)
                {
                    if (cProp.Name.Equals(sIPropName))
                    {
                        StandardAddInServer._logger.Info("iProperty already exists: " + sIPropName);
                        return true;
                    }
                }

                return false;
            }
            catch (System.Runtime.InteropServices.COMException ex)
            {
                StandardAddInServer.MsgBox(string.Format("Error ExistsProperty :{0}", ex.Message), false);
                // A COM error during the scan shows a message and reports true, so the caller goes
                // on to GetProperty. GetProperty scans again and returns null if that scan fails
                // too, which makes the writer return false.
                return true;
            }
        }

        /// <summary>
        /// Get iProperty
        /// </summary>
        /// <param name="cPropSet"></param>
        /// <param name="sIPropName"></param>
        /// <returns></returns>
        protected Property GetProperty(PropertySet cPropSet, string sIPropName)
        {
            try
            {
                // Check if iProperty already exists
                foreach (Property cProp in cPropSet)
                {
                    // This uses the same ordinal match as ExistsProperty, so a name reported as
                    // present there is found here as long as the set is unchanged.
                    if (cProp.Name.Equals(sIPropName))
                    {
                        return cProp;
                    }
                }

                return null;
            }
            catch(System.Runtime.InteropServices.COMException)
            {
                // The IPropCreateError resource is used as a format string, with the property name
                // filling {0}.
                StandardAddInServer.MsgBox(string.Format(Properties.Resources.IPropCreateError, sIPropName), true); ;

                return null;
            }
        }
    }
}
