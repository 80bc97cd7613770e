// Stand-in for Autodesk.AutoCAD.Windows.Data.HatchPatterns (AutoCAD .NET API, AcWindows.dll): the
// hatch pattern names AutoCAD offers; the stand-in has the predefined SOLID and ANSI patterns.
using System.Collections.Generic;

namespace Autodesk.AutoCAD.Windows.Data
{
    public sealed class HatchPatterns
    {
        private HatchPatterns()
        {
        }

        public static HatchPatterns Instance { get; } = new HatchPatterns();

        public IList<string> AllPatterns { get; } = new[] { "SOLID", "ANSI31", "ANSI32", "ANSI33", "ANSI34", "ANSI35", "ANSI36", "ANSI37", "ANSI38" };
    }
}
