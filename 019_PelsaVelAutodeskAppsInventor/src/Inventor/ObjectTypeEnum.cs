namespace Inventor
{
    /// <summary>
    /// Object type returned by the Type members. No copy declared it; members are added as the code
    /// needs them.
    /// </summary>
    public enum ObjectTypeEnum
    {
        kPartComponentDefinitionObject = 83886592,
        kAssemblyComponentDefinitionObject = 100675072,
        kWeldmentComponentDefinitionObject = 100722432,
        kSheetMetalComponentDefinitionObject = 150995200,
    }
}
