namespace Inventor
{
    /// <summary>
    /// Kind of a tolerance (Tolerance.ToleranceType). No copy declared it.
    /// </summary>
    public enum ToleranceTypeEnum
    {
        kDefaultTolerance,
        kLimitsFitsStackedTolerance,
        kLimitsFitsLinearTolerance,
        kLimitsFitsShowSizeTolerance,
        kLimitsFitsShowTolerance,
    }
}
