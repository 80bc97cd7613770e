using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Inventor
{
    /// <summary>
    /// Only CommandControls is declared, since the add-in only adds buttons to a panel.
    /// </summary>
    [Guid("916EFE1C-6493-4712-92D7-CD789914321A")]
    [ComImport()]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [TypeIdentifier()]
    public interface RibbonPanel
    {
        [DispId(50425347)]
        CommandControls CommandControls
        {
            [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
            [DispId(50425347)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
    }

}
