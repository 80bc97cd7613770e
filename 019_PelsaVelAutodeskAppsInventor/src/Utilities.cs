using System.Runtime.InteropServices;

namespace PelsaVel.Autodesk.Apps.Inventor
{
    public static class Utilities
    {
        public static void ReleaseComObject<T>(ref T obj)
            where T : class
        {
            // Null is ignored. After release the caller's reference is set to null, so a repeated
            // call does nothing. Only COM objects are released; a managed object is only dropped.
            if (obj != null)
            {
                if (Marshal.IsComObject(obj))
                {
                    Marshal.ReleaseComObject(obj);
                }
                obj = null;
            }
        }
    }
}
