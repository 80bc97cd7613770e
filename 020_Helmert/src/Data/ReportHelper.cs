/*
 * Builds a writable copy of the current UI culture whose number format uses the reportNachkomma
 * setting as its decimal-place count, for report text.
 */
using System.Globalization;

namespace Helmert.Data
{
    public static class ReportHelper
    {
        public static CultureInfo ReportFormat
        {
            get
            {
                var ci = (CultureInfo)CultureInfo.CurrentUICulture.Clone();
                ci.NumberFormat.NumberDecimalDigits = (int)Helmert.Properties.Settings.Default.reportNachkomma;
                return ci;
            }
        }
    }
}
