/*
 * Exposes an Inventor ribbon panel through IDispatch; the add-in gets one from RibbonPanels when
 * it builds its Toolbox panel and fills it through its controls.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Inventor
{
    [Guid("916EFE1C-6493-4712-92D7-CD789914321A")]
    [ComImport()]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface RibbonPanel
    {
        /// <summary>
        /// AddRibbon adds the About button, then the license button, then the customize button when
        /// that definition is a button.
        /// </summary>
        [DispId(50425347)]
        CommandControls CommandControls
        {
            [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
            [DispId(50425347)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        string DisplayName
        {
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }

        string InternalName
        {
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }

        /// <summary>
        /// Removes the panel and its controls from its tab.
        /// </summary>
        void Delete();
    }

}
