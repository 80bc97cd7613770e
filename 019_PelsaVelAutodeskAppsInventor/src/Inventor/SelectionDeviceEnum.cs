namespace Inventor
{
    /// <summary>
    /// How a pick was made (SelectEvents.OnSelect). No copy declared it.
    /// </summary>
    public enum SelectionDeviceEnum
    {
    }
}
