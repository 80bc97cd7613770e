namespace Inventor
{
    /// <summary>
    /// What a pick may select (SelectEvents.AddSelectionFilter). No copy declared it.
    /// </summary>
    public enum SelectionFilterEnum
    {
        kPartFeatureFilter,
    }
}
