// Stands in for Inventor.Tolerance: default until a fit is set. The stand-in has no ISO 286
// tables: a fit's deviations (cm) are those the tolerance is given.
namespace Inventor.Stub
{
    public class StubTolerance : Tolerance
    {
        public ToleranceTypeEnum ToleranceType { get; private set; } = ToleranceTypeEnum.kDefaultTolerance;

        public string HoleTolerance { get; private set; } = "";

        public string ShaftTolerance { get; private set; } = "";

        public double Upper { get; set; }

        public double Lower { get; set; }

        public void SetToFits(ToleranceTypeEnum ToleranceType, string HoleTolerance, string ShaftTolerance)
        {
            this.ToleranceType = ToleranceType;
            this.HoleTolerance = HoleTolerance;
            this.ShaftTolerance = ShaftTolerance;
        }
    }
}
