using System.Runtime.InteropServices;

namespace Inventor
{
    /// <summary>
    /// Signature of the save event handler. It is called once with kBefore and once with kAfter,
    /// and it reports back through HandlingCode.
    /// </summary>
    public delegate void ApplicationEventsSink_OnSaveDocumentEventHandler([In][MarshalAs(UnmanagedType.Interface)] _Document DocumentObject, [In] EventTimingEnum BeforeOrAfter, [In][MarshalAs(UnmanagedType.Interface)] NameValueMap Context, out HandlingCodeEnum HandlingCode);

    /// <summary>
    /// Events of the host application (Application.ApplicationEvents). No copy declared it.
    /// </summary>
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface ApplicationEvents
    {
        event ApplicationEventsSink_OnSaveDocumentEventHandler OnSaveDocument;
    }
}
