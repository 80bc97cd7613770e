using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace Inventor
{
    // Summary:
    //     This object contains all of the settings applicable to a drawing that are stored
    //     at the document level rather than on a sheet-by-sheet level, such as the
    //     precedence for styles.

    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.Guid("E493FF48-3A9A-4A71-9C0D-27D79B3138C2")]
    [System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    public interface DrawingSettings
    {
        #region Methods
        
        #endregion

        #region Properties

        // Summary:
        //     This object represents the automated center line settings for a drawing. This
        //     Object contains a set of both placement and creation rules that are used
        //     to automate the creation process of center lines
        [System.Runtime.InteropServices.DispId (117449995)]
        AutomatedCenterlineSettings AutomatedCenterlineSettings
        {
            // Returns the document-level center line rules. Passing this object to a view applies
            // the document's settings to that view.
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            [System.Runtime.InteropServices.DispId(117449995)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        
        #endregion
    }
}
