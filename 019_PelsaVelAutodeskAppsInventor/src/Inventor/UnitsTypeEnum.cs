namespace Inventor
{
    /// <summary>
    /// Units of UnitsOfMeasure. No copy declared it; members are added as the code needs them.
    /// </summary>
    public enum UnitsTypeEnum
    {
        kCentimeterLengthUnits,
        kMillimeterLengthUnits,
        kMeterLengthUnits,
        kMicronLengthUnits,
        kInchLengthUnits,
        kFootLengthUnits,
        kYardLengthUnits,
        kMileLengthUnits,
        kNauticalMileLengthUnits,
    }
}
