/*
 * Shared base for table rows. Subclasses fill the nominal size, the lower and upper deviations
 * (already scaled to the document's length unit) and the fit string, and they supply the nominal
 * text and the dimension style. The properties turn these values into cell strings, and AsArray
 * lays them out in the five-column order that the table is created with. GetUnitScale is also used
 * when placing the table, to convert offsets from the settings into internal units.
 */
using Inventor;
using System;

namespace FitSize.Table.Inv
{
    internal abstract class FitTextBase
    {
        public enum ToleranceGoemTypeEnum { HoleTolerance, ShaftTolerance }

        protected double _nominalSize, _lower, _upper;
        protected abstract string GetNominalText();



        /// <summary>
        /// Cell order: nominal size, fit, both deviations stacked upper over lower in one cell,
        /// maximum size, minimum size; e.g. nominal 25, upper 0.021 and lower 0 give "25.021" and
        /// "25" for the last two cells.
        /// </summary>
        public string[] AsArray
        {
            get
            {
                return new string[]{
                    NominalSize,
                    FitSize,
                    this.Upper + Environment.NewLine + this.Lower,
                 this.Maximum,
                 this.Minimum};

            }
        }

        protected abstract Inventor.DimensionStyle GetStyle();

        public string Lower
        {
            get
            {
                return _lower.ToString();
            }
        }


        public string Upper
        {
            get
            {
                return _upper.ToString();
            }
        }

        public string FitSize { get; protected set; }

        /// <summary>
        /// Limits are nominal plus deviation, printed with default number formatting rather than
        /// the dimension precision.
        /// </summary>
        public string Maximum
        {
            get
            {
                return (_nominalSize + _upper).ToString();
            }
        }
        public string Minimum
        {
            get
            {
                return (_nominalSize + _lower).ToString();
            }
        }

        /// <summary>
        /// With trailing zeros off, "25.50" is parsed and printed again as "25.5", and "25.00"
        /// becomes "25"; the result is also the text that duplicate detection compares.
        /// </summary>
        public string NominalSize
        {
            get
            {
                string s = GetNominalText();
                //hat der Style "trailing zeros" nicht activiert, werden die Nullen hinter dem Komma abgeschnitten
                if (GetStyle().TrailingZeroDisplay == false)
                {
                    return double.Parse(s).ToString();
                }

                return s;

            }
        }


        /// <summary>
        /// Factors convert from centimeters, Inventor's internal length unit, into the document
        /// unit; e.g. 2.5 cm times 10 gives 25 mm. Centimeters and any unit not listed give 1, so
        /// values stay unscaled.
        /// </summary>
        public static double GetUnitScale(Inventor.UnitsOfMeasure units)
        {
            UnitsTypeEnum units_ = units.LengthUnits;
            switch (units_)
            {

                case UnitsTypeEnum.kInchLengthUnits:
                    return 0.393701;
                case UnitsTypeEnum.kMillimeterLengthUnits:
                    return 10.0;

                case UnitsTypeEnum.kMeterLengthUnits:
                    return 0.01;
                case UnitsTypeEnum.kFootLengthUnits:
                    return 0.0328084;
                case UnitsTypeEnum.kMileLengthUnits:
                    return 0.00000621371;
                case UnitsTypeEnum.kNauticalMileLengthUnits:
                    return 0.0000053996;
                case UnitsTypeEnum.kYardLengthUnits:
                    return 0.0109361;

            }

            return 1;
        }


    }

}
