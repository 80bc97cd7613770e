using System;
using System.Runtime.InteropServices;

namespace PelsaVel.Framework.UI.WPF.Utilities
{
    /// <summary>
    /// Win32 POINT, as WINDOWPLACEMENT holds it.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    [Serializable]
    public struct POINT
    {
        public int X;
        public int Y;
    }

    /// <summary>
    /// Win32 RECT, as WINDOWPLACEMENT holds it.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    [Serializable]
    public struct RECT
    {
        public int Left;
        public int Top;
        public int Right;
        public int Bottom;
    }
}
