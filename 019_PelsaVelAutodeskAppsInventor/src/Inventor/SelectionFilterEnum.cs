namespace Inventor
{
    /// <summary>
    /// What SelectEvents lets the user pick (SelectEvents.AddSelectionFilter). No copy declared it; members are added as the code needs them.
    /// </summary>
    public enum SelectionFilterEnum
    {
        kPartMeshFeatureFilter,
        kWorkPlaneFilter,
        kPartFeatureFilter,
    }
}
