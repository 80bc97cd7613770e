using System;

namespace AutoCAD.Extensions.ApplicationServices
{
    /// <summary>
    /// AutoCAD verticals an add-in can use besides plain AutoCAD.
    /// </summary>
    [Flags]
    public enum AutoCADWorkloads
    {
        None = 0,
        Civil = 1
    }
}
