/*
 * Sequential layout matching the Win32 WINDOWPLACEMENT structure for interop. Serializable lets a
 * saved placement be persisted.
 */
using System;
using System.Runtime.InteropServices;

namespace PelsaVel.Framework.UI.WPF.Utilities
{
    [StructLayout(LayoutKind.Sequential)]
    [Serializable]
    public struct WINDOWPLACEMENT
    {
        public int length;
        public int flags;
        public int showCmd;
        public POINT minPosition;
        public POINT maxPosition;
        public RECT normalPosition;
    }
}
