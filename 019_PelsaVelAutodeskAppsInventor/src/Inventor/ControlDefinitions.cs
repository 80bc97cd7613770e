using System.Collections;
using System.Runtime.InteropServices;

namespace Inventor
{
    /// <summary>
    /// All command definitions of the host, looked up by internal name. No copy declared it.
    /// </summary>
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface ControlDefinitions : IEnumerable
    {
        /// <summary>
        /// Index is a position or an internal name such as "AppCustomizeCmd".
        /// </summary>
        ControlDefinition this[[In][MarshalAs(UnmanagedType.Struct)] object Index]
        {
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// The icons are IPictureDisp objects or null; an internal name that exists already fails.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        ButtonDefinition AddButtonDefinition([In][MarshalAs(UnmanagedType.BStr)] string DisplayName, [In][MarshalAs(UnmanagedType.BStr)] string InternalName, [In] CommandTypesEnum Classification, [In][Optional][MarshalAs(UnmanagedType.Struct)] object ClientId, [In][MarshalAs(UnmanagedType.BStr)] string DescriptionText = "", [In][MarshalAs(UnmanagedType.BStr)] string ToolTipText = "", [In][MarshalAs(UnmanagedType.Struct)] object StandardIcon = null, [In][MarshalAs(UnmanagedType.Struct)] object LargeIcon = null, [In] ButtonDisplayEnum ButtonDisplay = ButtonDisplayEnum.kDisplayTextInLearningMode);
    }
}
