using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.Resources;

namespace Helmert.Properties
{
    [GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [DebuggerNonUserCode]
    internal class Resources
    {
        private static ResourceManager resourceMan;

        private static CultureInfo resourceCulture;

        internal Resources()
        {
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                {
                    resourceMan = new ResourceManager("Helmert.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static CultureInfo Culture
        {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        /// <summary>
        /// Helmert-Transformation von Zeichnungsobjekten über identische Punktpaare (2D, 2.5D und 3D)
        /// </summary>
        internal static string AppLongDescription => ResourceManager.GetString("AppLongDescription", resourceCulture);

        /// <summary>
        /// Alle Dateien (*.*)|*.*|XML-Dateien (*.xml)|*.xml|Textdateien (*.txt)|*.txt
        /// </summary>
        internal static string alleDateien => ResourceManager.GetString("alleDateien", resourceCulture);

        /// <summary>
        /// Die Transformationsparameter konnten nicht gelesen werden.
        /// </summary>
        internal static string errorImport => ResourceManager.GetString("errorImport", resourceCulture);

        /// <summary>
        /// Punktpaare exportieren
        /// </summary>
        internal static string exportPointPairs => ResourceManager.GetString("exportPointPairs", resourceCulture);

        /// <summary>
        /// Transformationsparameter speichern
        /// </summary>
        internal static string exportTrsfParm => ResourceManager.GetString("exportTrsfParm", resourceCulture);

        /// <summary>
        /// Punktpaare importieren
        /// </summary>
        internal static string importPointPairs => ResourceManager.GetString("importPointPairs", resourceCulture);

        /// <summary>
        /// Transformationsparameter öffnen
        /// </summary>
        internal static string importTrsfParm => ResourceManager.GetString("importTrsfParm", resourceCulture);

        /// <summary>
        /// Layer
        /// </summary>
        internal static string kwObjByLayer => ResourceManager.GetString("kwObjByLayer", resourceCulture);

        /// <summary>
        /// Punktgruppe
        /// </summary>
        internal static string kwPointgroup => ResourceManager.GetString("kwPointgroup", resourceCulture);

        /// <summary>
        /// Maßstab:
        /// </summary>
        internal static string maßstab => ResourceManager.GetString("maßstab", resourceCulture);

        /// <summary>
        /// Es wurden keine Objekte gewählt.
        /// </summary>
        internal static string noObjectsSelected => ResourceManager.GetString("noObjectsSelected", resourceCulture);

        /// <summary>
        /// Drehwinkel [rad]:
        /// </summary>
        internal static string phiArc => ResourceManager.GetString("phiArc", resourceCulture);

        /// <summary>
        /// Drehwinkel [gon]:
        /// </summary>
        internal static string phiGon => ResourceManager.GetString("phiGon", resourceCulture);

        /// <summary>
        /// Drehwinkel [°]:
        /// </summary>
        internal static string phiGrd => ResourceManager.GetString("phiGrd", resourceCulture);

        /// <summary>
        /// Punktpaare
        /// </summary>
        internal static string pointPairs => ResourceManager.GetString("pointPairs", resourceCulture);

        /// <summary>
        /// Schwerpunkt Quelle Rechtswert:
        /// </summary>
        internal static string quellEasting => ResourceManager.GetString("quellEasting", resourceCulture);

        /// <summary>
        /// Schwerpunkt Quelle Hochwert:
        /// </summary>
        internal static string quellNorthing => ResourceManager.GetString("quellNorthing", resourceCulture);

        /// <summary>
        /// Textdateien (*.txt)|*.txt|Alle Dateien (*.*)|*.*
        /// </summary>
        internal static string reportDlgFilter => ResourceManager.GetString("reportDlgFilter", resourceCulture);

        /// <summary>
        /// Transformationsprotokoll speichern
        /// </summary>
        internal static string reportDlgTitle => ResourceManager.GetString("reportDlgTitle", resourceCulture);

        /// <summary>
        ///            Punkt       Rechtswert         Hochwert             Höhe               vX               vY               vZ                v
        /// </summary>
        internal static string reportPointpairHeading => ResourceManager.GetString("reportPointpairHeading", resourceCulture);

        /// <summary>
        /// Translation:
        /// </summary>
        internal static string t => ResourceManager.GetString("t", resourceCulture);

        /// <summary>
        /// Die gewählten Objekte wurden bereits transformiert. Noch einmal transformieren?
        /// </summary>
        internal static string transform2ndTime => ResourceManager.GetString("transform2ndTime", resourceCulture);

        /// <summary>
        /// Name der Transformation
        /// </summary>
        internal static string trsfName => ResourceManager.GetString("trsfName", resourceCulture);

        /// <summary>
        /// Transformierte Objekte
        /// </summary>
        internal static string trsfObjects => ResourceManager.GetString("trsfObjects", resourceCulture);

        /// <summary>
        /// Transformationsparameter
        /// </summary>
        internal static string trsfParm => ResourceManager.GetString("trsfParm", resourceCulture);

        /// <summary>
        /// Helmert-Parameter (*.xhtp)|*.xhtp|Textdateien (*.txt)|*.txt|Alle Dateien (*.*)|*.*
        /// </summary>
        internal static string trsfPrmDlgFilter => ResourceManager.GetString("trsfPrmDlgFilter", resourceCulture);

        /// <summary>
        /// *Transformationsparameter
        /// </summary>
        internal static string Trsfparmdatei => ResourceManager.GetString("Trsfparmdatei", resourceCulture);

        /// <summary>
        /// Transformationsprotokoll
        /// </summary>
        internal static string Trsfprot => ResourceManager.GetString("Trsfprot", resourceCulture);

        /// <summary>
        /// Translation Rechtswert:
        /// </summary>
        internal static string tx => ResourceManager.GetString("tx", resourceCulture);

        /// <summary>
        /// Translation Hochwert:
        /// </summary>
        internal static string ty => ResourceManager.GetString("ty", resourceCulture);

        /// <summary>
        /// Schwerpunkt Ziel Rechtswert:
        /// </summary>
        internal static string zielEasting => ResourceManager.GetString("zielEasting", resourceCulture);

        /// <summary>
        /// Schwerpunkt Ziel Hochwert:
        /// </summary>
        internal static string zielNorthing => ResourceManager.GetString("zielNorthing", resourceCulture);
    }
}
