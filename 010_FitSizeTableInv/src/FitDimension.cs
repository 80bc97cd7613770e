/*
 * Builds one table row from a drawing dimension that carries a limits-and-fits tolerance. The
 * constructor first runs Reset on the dimension and then reads the nominal value and the lower and
 * upper deviations. Each value is rounded to one decimal more than the dimension's precision and
 * scaled from centimeters into the document's length unit. The caller chooses whether the hole or
 * the shaft fit string is kept. GetStyle and GetNominalText serve the base class, which formats
 * the nominal size and applies the style's trailing-zero setting.
 */
using Inventor;
using System;

namespace FitSize.Table.Inv
{
    internal class FitDimension : FitTextBase
    {
        Inventor.DrawingDimension _dimension;
        public FitDimension(Inventor.DrawingDimension dimension, Inventor.UnitsOfMeasure units, ToleranceGoemTypeEnum type)
        {
            _dimension = dimension;
            Reset(dimension); //ohne Reset ist die Toleranze falsch

            //nominal size wird immer gerundet angegeben
            _nominalSize = Math.Round(dimension.OverrideModelValue, dimension.Precision + 1) * GetUnitScale(units);

            // Deviations are rounded in centimeters to one decimal beyond the tolerance precision
            // and then scaled; e.g. upper 0.00213 cm at tolerance precision 3 rounds to 0.0021 and
            // becomes 0.021 in millimeters.
            _lower = Math.Round(dimension.Tolerance.Lower, dimension.TolerancePrecision + 1) * GetUnitScale(units);
            _upper = Math.Round(dimension.Tolerance.Upper, dimension.TolerancePrecision + 1) * GetUnitScale(units);
            // A dimension with both fits is built twice by the caller, once per type, so each
            // instance keeps only one fit string.
            if (type == ToleranceGoemTypeEnum.HoleTolerance)
                FitSize = dimension.Tolerance.HoleTolerance;
            else
                FitSize = dimension.Tolerance.ShaftTolerance;
        }
        protected override Inventor.DimensionStyle GetStyle()
        {
            // Tests the known dimension kinds in turn; any other kind yields null.
            if (_dimension is Inventor.GeneralDimension)
                return (_dimension as Inventor.GeneralDimension).Style;
            if (_dimension is Inventor.LinearGeneralDimension)
                return (_dimension as Inventor.LinearGeneralDimension).Style;
            if (_dimension is Inventor.AngularGeneralDimension)
                return (_dimension as Inventor.AngularGeneralDimension).Style;
            if (_dimension is Inventor.RadiusGeneralDimension)
                return (_dimension as Inventor.RadiusGeneralDimension).Style;
            if (_dimension is Inventor.DiameterGeneralDimension)
                return (_dimension as Inventor.DiameterGeneralDimension).Style;
            if (_dimension is Inventor.OrdinateDimension)
                return (_dimension as Inventor.OrdinateDimension).Style;

            return null;
        }

        protected override string GetNominalText()
        {

            var style = GetStyle();

            // Precision 2 gives the format {0:F2}, so a nominal of 25 becomes "25.00" in the
            // current culture.
            String format = "{0:F" + _dimension.Precision.ToString() + "}";
            string s = String.Format(format, _nominalSize);
            return s;
        }

        private void Reset(Inventor.DrawingDimension dimension)
        {
            Inventor.ToleranceTypeEnum tolType = dimension.Tolerance.ToleranceType;
            // Reads the current type, switches to show-size fits with the existing hole and shaft
            // strings, then restores the original type; this has to run before the constructor
            // reads Lower and Upper.
            dimension.Tolerance.SetToFits(Inventor.ToleranceTypeEnum.kLimitsFitsShowSizeTolerance, dimension.Tolerance.HoleTolerance, dimension.Tolerance.ShaftTolerance);
            dimension.Tolerance.SetToFits(tolType, dimension.Tolerance.HoleTolerance, dimension.Tolerance.ShaftTolerance);
        }

    }
}
