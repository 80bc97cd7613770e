using System.Runtime.InteropServices;

namespace PelsaVel.Autodesk.Apps.Inventor
{
    public static class Utilities
    {
        public static void ReleaseComObject<T>(ref T obj)
            where T : class
        {
            // Null is ignored. After release the caller's reference is set to null, so a repeated
            // call does nothing.
            if (obj != null)
            {
                Marshal.ReleaseComObject(obj);
                obj = null;
            }
        }
    }
}
