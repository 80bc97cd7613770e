namespace Inventor
{
    /// <summary>
    /// Object type returned by the Type members. No copy declared it; members are added as the code
    /// needs them.
    /// </summary>
    public enum ObjectTypeEnum
    {
        kPartComponentDefinitionObject,
        kAssemblyComponentDefinitionObject,
        kWeldmentComponentDefinitionObject,
        kSheetMetalComponentDefinitionObject,
        kCircularPatternFeatureObject,
        kHoleFeatureObject,
        kMirrorFeatureObject,
        kRectangularPatternFeatureObject,
    }
}
