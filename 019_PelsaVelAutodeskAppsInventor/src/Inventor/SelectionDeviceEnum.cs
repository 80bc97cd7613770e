namespace Inventor
{
    /// <summary>
    /// How an object was picked (SelectEvents.OnSelect). No copy declared it; members are added as the code needs them.
    /// </summary>
    public enum SelectionDeviceEnum
    {
    }
}
