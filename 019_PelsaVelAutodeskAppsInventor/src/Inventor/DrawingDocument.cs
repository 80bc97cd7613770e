using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Reflection;

namespace Inventor
{
    // Summary:
    //     This object represents an Inventor drawing.

    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.Guid("29F0D467-C114-11D2-B77F-0060B0F159EF")]
    [System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    [System.Reflection.DefaultMember("Type")]
    public interface DrawingDocument
    {
        #region Methods
       
        #endregion

        #region Properties

        // Summary:
        //     Indicates the type of this object.
        [System.Runtime.InteropServices.DispId(0)]
        ObjectTypeEnum Type
        {
            // Returns the object type, so callers can confirm a drawing document before using
            // drawing-only members.
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            [System.Runtime.InteropServices.DispId(0)]
            get;
        }

        // Summary:
        //     The currently active sheet in the drawing.
        [System.Runtime.InteropServices.DispId(117440770)]
        Sheet ActiveSheet
        {
            // Returns the sheet currently shown. It changes whenever Sheet.Activate is called.
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            [System.Runtime.InteropServices.DispId(117440770)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }

        // Summary:
        //     This object represents the sheets collection object.
        [System.Runtime.InteropServices.DispId(117440771)]
        Sheets Sheets
        {
            // Returns the collection of all sheets in the document. It can be enumerated with
            // foreach.
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            [System.Runtime.InteropServices.DispId(117440771)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }

        // Summary:
        //     This object contains all of the drawing settings. These are settings that
        //     can be applied to a drawing that affect all of the sheets, rather than specific
        //     settings that are sheet or view dependent.
        [System.Runtime.InteropServices.DispId(117440779)]
        DrawingSettings DrawingSettings
        {
            // Returns the drawing-wide settings, which apply to all sheets rather than to a single
            // sheet or view.
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            [System.Runtime.InteropServices.DispId(117440779)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }

        // Summary:
        //     The units of the drawing, e.g. its length unit.
        UnitsOfMeasure UnitsOfMeasure { get; }

        string FullFileName { get; }

        #endregion

    }
}
