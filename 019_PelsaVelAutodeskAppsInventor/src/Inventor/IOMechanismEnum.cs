namespace Inventor
{
    /// <summary>
    /// Type of a TranslationContext. No copy declared it; members are added as the code needs them.
    /// </summary>
    public enum IOMechanismEnum
    {
        kFileBrowseIOMechanism,
    }
}
