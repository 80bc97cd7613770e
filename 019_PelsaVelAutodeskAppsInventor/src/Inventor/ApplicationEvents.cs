using System.Runtime.InteropServices;

namespace Inventor
{
    /// <summary>
    /// Signature of the save event handler. It is called once with kBefore and once with kAfter,
    /// and it reports back through HandlingCode.
    /// </summary>
    [System.Runtime.InteropServices.TypeIdentifier("D98A091D-3A0F-4C3E-B36E-61F62068D488", "Inventor.ApplicationEventsSink_OnSaveDocumentEventHandler")]
    public delegate void ApplicationEventsSink_OnSaveDocumentEventHandler([In][MarshalAs(UnmanagedType.Interface)] _Document DocumentObject, [In] EventTimingEnum BeforeOrAfter, [In][MarshalAs(UnmanagedType.Interface)] NameValueMap Context, out HandlingCodeEnum HandlingCode);

    [System.Runtime.InteropServices.Guid("70109AAE-63C1-11D2-B78B-0060B0EC020B")]
    [System.Runtime.InteropServices.TypeIdentifier("D98A091D-3A0F-4C3E-B36E-61F62068D488", "Inventor.HandlingCodeEnum")]
    public enum HandlingCodeEnum
    {
        /// <summary>
        /// These values must match the COM type library exactly and must not be renumbered.
        /// </summary>
        kEventHandled = 513,
        kEventNotHandled = 514,
        kEventCanceled = 515,
    }
    
    [System.Runtime.InteropServices.Guid("0B18EEF4-8293-11D2-B770-0060B0F159EF")]
    [System.Runtime.InteropServices.TypeIdentifier("D98A091D-3A0F-4C3E-B36E-61F62068D488", "Inventor.EventTimingEnum")]
    public enum EventTimingEnum
    {
        /// <summary>
        /// These values must match the COM type library exactly and must not be renumbered.
        /// </summary>
        kBefore = 4097,
        kAfter = 4098,
        kAbort = 4099,
    }
}
