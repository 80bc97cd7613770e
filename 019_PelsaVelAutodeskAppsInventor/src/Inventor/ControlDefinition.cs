using System.Runtime.InteropServices;

namespace Inventor
{
    /// <summary>
    /// A command definition of the host or of an add-in. No copy declared it.
    /// </summary>
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface ControlDefinition
    {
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

        bool Enabled { get; set; }

        void Delete();
    }
}
