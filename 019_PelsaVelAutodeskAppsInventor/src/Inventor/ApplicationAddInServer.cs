using System.Runtime.InteropServices;

namespace Inventor
{
    /// <summary>
    /// Interface every Inventor add-in server implements; the host calls it to load and unload the
    /// add-in. No copy declared it.
    /// </summary>
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface ApplicationAddInServer
    {
        void Activate([In][MarshalAs(UnmanagedType.Interface)] ApplicationAddInSite AddInSiteObject, [In] bool FirstTime);

        void Deactivate();

        void ExecuteCommand([In] int CommandID);

        object Automation
        {
            [return: MarshalAs(UnmanagedType.IDispatch)]
            get;
        }
    }
}
