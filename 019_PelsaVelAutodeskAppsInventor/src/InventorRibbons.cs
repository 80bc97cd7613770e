using System;

namespace PelsaVel.Autodesk.Apps.Inventor
{
    /// <summary>
    /// These are flags, so values combine, e.g. Part | Drawing = 10. Each name must match an
    /// Inventor ribbon name.
    /// </summary>
    [Flags]
    public enum InventorRibbons
    {
        ZeroDoc = 1,
        Part = 2,
        Assembly = 4,
        Drawing = 8,
        Presentation = 16,
    }
}
