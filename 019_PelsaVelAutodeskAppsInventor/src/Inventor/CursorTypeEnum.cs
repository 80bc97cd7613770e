namespace Inventor
{
    /// <summary>
    /// Cursor of an interaction (InteractionEvents.SetCursor). No copy declared it; members are added as the code needs them.
    /// </summary>
    public enum CursorTypeEnum
    {
        kCursorTypeDefault,
        kCursorTypeWindows,
    }
}
