using System.Runtime.InteropServices;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace Inventor
{
    // Summary:
    //     This object represents the settings for automated center lines.

    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.Guid("E72E9ED9-8A10-4292-9792-96FA51ECD810")]
    [System.Reflection.DefaultMember("Type")]
    [System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    public interface AutomatedCenterlineSettings
    {
        #region Methods

        #endregion
        #region Properties

        // Summary:
        //     Returns an object indicating the type of this object.
        [System.Runtime.InteropServices.DispId(0)]
        ObjectTypeEnum Type
        {
            // Returns the object type, which identifies this interface at runtime through
            // IDispatch.
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            [System.Runtime.InteropServices.DispId(0)]
            get;
        }

        #endregion
    }
}
