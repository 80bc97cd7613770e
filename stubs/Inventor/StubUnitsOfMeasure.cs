// Stands in for Inventor.UnitsOfMeasure: the units of a document.
using System;
using System.Collections.Generic;

namespace Inventor.Stub
{
    public class StubUnitsOfMeasure : UnitsOfMeasure
    {
        private static readonly Dictionary<UnitsTypeEnum, string> Abbreviations = new Dictionary<UnitsTypeEnum, string>
        {
            { UnitsTypeEnum.kCentimeterLengthUnits, "cm" },
            { UnitsTypeEnum.kMillimeterLengthUnits, "mm" },
            { UnitsTypeEnum.kMeterLengthUnits, "m" },
            { UnitsTypeEnum.kMicronLengthUnits, "micron" },
            { UnitsTypeEnum.kInchLengthUnits, "in" },
            { UnitsTypeEnum.kFootLengthUnits, "ft" },
        };

        public ObjectTypeEnum Type => default(ObjectTypeEnum);

        /// <summary>
        /// Millimetres, as the metric templates have it.
        /// </summary>
        public UnitsTypeEnum LengthUnits { get; set; } = UnitsTypeEnum.kMillimeterLengthUnits;

        public double ConvertUnits(double Value, object InputUnitsSpecifier, object OutputUnitsSpecifier) => throw new NotImplementedException();

        public string GetStringFromType(UnitsTypeEnum UnitsType) => Abbreviations[UnitsType];
    }
}
