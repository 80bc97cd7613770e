// Stands in for Inventor.Tolerance: default until a fit is set.
namespace Inventor.Stub
{
    public class StubTolerance : Tolerance
    {
        public ToleranceTypeEnum ToleranceType { get; private set; } = ToleranceTypeEnum.kDefaultTolerance;

        public string HoleTolerance { get; private set; } = "";

        public string ShaftTolerance { get; private set; } = "";

        public void SetToFits(ToleranceTypeEnum ToleranceType, string HoleTolerance, string ShaftTolerance)
        {
            this.ToleranceType = ToleranceType;
            this.HoleTolerance = HoleTolerance;
            this.ShaftTolerance = ShaftTolerance;
        }
    }
}
