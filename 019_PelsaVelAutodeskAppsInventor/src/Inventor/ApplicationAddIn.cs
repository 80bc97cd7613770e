using System.Runtime.InteropServices;

namespace Inventor
{
    /// <summary>
    /// An add-in loaded in Inventor; a translator add-in is also a TranslatorAddIn.
    /// No copy declared it; members are added as the code needs them.
    /// </summary>
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface ApplicationAddIn
    {
    }
}
