/*
 * Builds a table row from a hole thread note. Deviations and the fit string come from a tolerance
 * the caller passes in, while precision, nominal value and style come from the note itself. Values
 * are rounded and scaled to the document unit in the same way as for dimensions.
 */
using Inventor;
using System;

namespace FitSize.Table.Inv
{
    internal class FitNote : FitTextBase
    {
        HoleThreadNote _note;
        Inventor.Tolerance _tolerance;
        public FitNote(Inventor.HoleThreadNote dimension, Inventor.UnitsOfMeasure units, Inventor.Tolerance tolerance)
        {
            _note = dimension;
            _tolerance = tolerance;

            //nominal size wird immer gerundet angegeben
            _nominalSize = Math.Round(_note.OverrideModelValue, _note.Precision + 1) * GetUnitScale(units);

            _lower = Math.Round(tolerance.Lower, _note.TolerancePrecision + 1) * GetUnitScale(units);
            _upper = Math.Round(tolerance.Upper, _note.TolerancePrecision + 1) * GetUnitScale(units);
            // The shaft fit is used when present; an empty shaft string falls back to the hole
            // fit.
            if (_tolerance.ShaftTolerance == "")
                FitSize = _tolerance.HoleTolerance;
            else
                FitSize = _tolerance.ShaftTolerance;
        }

        protected override Inventor.DimensionStyle GetStyle()
        {
            return _note.Style;
        }

        protected override string GetNominalText()
        {

            String format = "{0:F" + _note.Precision.ToString() + "}";
            string s = String.Format(format, _nominalSize);
            return s;
        }


    }
}
