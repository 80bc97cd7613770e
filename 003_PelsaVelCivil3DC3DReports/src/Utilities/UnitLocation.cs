/*
 * Chooses whether units appear in the table header or in each row.
 */
using System.ComponentModel;

namespace PelsaVel.Civil3D.C3DReports.Utilities
{
    public enum UnitLocation
    {
        [Description("im Tabellenkopf")]Header,
        [Description("in jeder Tabellenzeile")]Inline
    }
}
