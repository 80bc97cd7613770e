namespace Inventor
{
    /// <summary>
    /// Style of the host's user interface; UIManager supports the ribbon only. No copy declared it.
    /// </summary>
    public enum InterfaceStyleEnum
    {
        kClassicInterface,
        kRibbonInterface,
    }
}
