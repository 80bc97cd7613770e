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
        kCircularPatternFeatureObject = 83909632,
        kHoleFeatureObject = 83912192,
        kMirrorFeatureObject = 83913216,
        kRectangularPatternFeatureObject = 83913728,
    }
}
