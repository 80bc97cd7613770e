/*
 * Base classes holding the settable flags for converters: Reverse inverts the result, and Collapse
 * selects Collapsed rather than Hidden for the false case.
 */
using System.Windows;

namespace AutoCAD.Extensions.UI.Converters
{
    public abstract class BooleanConverter
    {
        public bool Reverse { get; set; }

        protected BooleanConverter() : base() { }
    }

    public abstract class VisibilityConverter
    {
        public bool Collapse { get; set; }
        public bool Reverse { get; set; }

        protected VisibilityConverter() : base() { }
    }
}
