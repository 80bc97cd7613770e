// Stands in for Inventor.UnitsOfMeasure: a document's length unit, conversion between length
// units (Inventor keeps lengths in cm) and their abbreviations.
using System.Collections.Generic;

namespace Inventor.Stub
{
    public class StubUnitsOfMeasure : UnitsOfMeasure
    {
        private static readonly Dictionary<UnitsTypeEnum, double> Centimeters = new Dictionary<UnitsTypeEnum, double>
        {
            { UnitsTypeEnum.kCentimeterLengthUnits, 1 },
            { UnitsTypeEnum.kMillimeterLengthUnits, 0.1 },
            { UnitsTypeEnum.kMeterLengthUnits, 100 },
            { UnitsTypeEnum.kMicronLengthUnits, 0.0001 },
            { UnitsTypeEnum.kInchLengthUnits, 2.54 },
            { UnitsTypeEnum.kFootLengthUnits, 30.48 },
            { UnitsTypeEnum.kYardLengthUnits, 91.44 },
            { UnitsTypeEnum.kMileLengthUnits, 160934.4 },
            { UnitsTypeEnum.kNauticalMileLengthUnits, 185200 },
        };

        private static readonly Dictionary<UnitsTypeEnum, string> Abbreviations = new Dictionary<UnitsTypeEnum, string>
        {
            { UnitsTypeEnum.kCentimeterLengthUnits, "cm" },
            { UnitsTypeEnum.kMillimeterLengthUnits, "mm" },
            { UnitsTypeEnum.kMeterLengthUnits, "m" },
            { UnitsTypeEnum.kMicronLengthUnits, "micron" },
            { UnitsTypeEnum.kInchLengthUnits, "in" },
            { UnitsTypeEnum.kFootLengthUnits, "ft" },
            { UnitsTypeEnum.kYardLengthUnits, "yd" },
            { UnitsTypeEnum.kMileLengthUnits, "mi" },
            { UnitsTypeEnum.kNauticalMileLengthUnits, "nmi" },
        };

        public ObjectTypeEnum Type => default(ObjectTypeEnum);

        public UnitsTypeEnum LengthUnits { get; set; } = UnitsTypeEnum.kCentimeterLengthUnits;

        /// <summary>
        /// The specifiers are UnitsTypeEnum values (Inventor also takes unit strings; the stand-in
        /// does not).
        /// </summary>
        public double ConvertUnits(double Value, object InputUnitsSpecifier, object OutputUnitsSpecifier)
        {
            // Only the length units listed above convert; any other unit, such as an angle, throws
            // KeyNotFoundException here, whereas Inventor converts it.
            return Value * Centimeters[(UnitsTypeEnum)InputUnitsSpecifier] / Centimeters[(UnitsTypeEnum)OutputUnitsSpecifier];
        }

        /// <summary>
        /// Covers length units only; any other unit type throws KeyNotFoundException, whereas
        /// Inventor names every unit type.
        /// </summary>
        public string GetStringFromType(UnitsTypeEnum UnitsType) => Abbreviations[UnitsType];
    }
}
