using System.Collections.Generic;
using Autodesk.AutoCAD.ApplicationServices;

namespace Helmert.Data.Points
{
    /// <summary>
    /// A way of entering a point (pick, COGO point, name...), chosen by its keyword.
    /// </summary>
    public abstract class EnterPointBase
    {
        /// <summary>
        /// Keywords offered at the prompt besides a point; each one once.
        /// </summary>
        public ICollection<Keyword> AvailableKeywords { get; } = new HashSet<Keyword>();

        public abstract EnterPointKeyword Keyword { get; }

        public abstract EnterPointResult PromptPoint(Document doc, int iterator, bool createLabel, EnteredPoint sourcePoint = null);
    }
}
