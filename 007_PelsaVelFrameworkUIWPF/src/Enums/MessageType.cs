namespace PelsaVel.Framework.UI.WPF.Enums
{
    /// <summary>
    /// Kind of the message boxes of WindowExtensions.
    /// </summary>
    public enum MessageType
    {
        Info,
        Warning,
        Error
    }
}
