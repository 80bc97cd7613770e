using System;
using System.Collections.Generic;
using System.Linq;

using Autodesk.Civil.ApplicationServices;
using Autodesk.Civil.DatabaseServices;

namespace Cogo2Block.InsertBlock {
    /// <summary>
    /// The attributes a block gets besides point number and height: for each user-defined point
    /// property named in the setting usrDefProp (names separated by ';'), the COGO point's value
    /// under a tag of that name.
    /// </summary>
    internal class OtherAttributes {
        private string[] udpNames;

        public OtherAttributes(string usrDefProp) {
            udpNames = usrDefProp.Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
        }

        /// <summary>
        /// Tags compare case-insensitively, as attribute tags do in AutoCAD.
        /// </summary>
        public Dictionary<string, string> getAttributes(CogoPoint cogoPt) {
            UDPCollection udps = CivilDocument.GetCivilDocument(cogoPt.Database).PointUDPs;
            Dictionary<string, string> attributes = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            foreach (string udpName in udpNames) {
                foreach (UDPString udp in udps[udpName].OfType<UDPString>()) {
                    attributes[udpName] = cogoPt.GetUDPValue(udp);
                }
            }
            return attributes;
        }
    }
}
