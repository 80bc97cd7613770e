using System;

namespace PelsaVel.Autodesk.Apps.Inventor
{
    /// <summary>
    /// These are flags, so values combine, e.g. Part | Drawing = 10. Each name must match an
    /// Inventor ribbon name, or GetRibbonName maps it to the ribbon it stands for.
    /// </summary>
    [Flags]
    public enum InventorRibbons
    {
        ZeroDoc = 1,
        Part = 2,
        Assembly = 4,
        Drawing = 8,
        Presentation = 16,
        Inventor = 32,
        ApplicationMenu = 64,
        PanelAnnotation = 128,
        ToolsTab = 256,
        PartRibbon = 512,
        ID_3D_Model = 1024,
        PartRibbonMain = 2048,
        FileRibbon = 4096,
    }
}
