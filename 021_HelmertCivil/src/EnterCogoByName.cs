/*
 * Prompts for a COGO point by typed name or number, or for one of the available keywords. The
 * result is a point, keyword or cancel result. Text that matches neither a keyword nor a point
 * triggers a fresh prompt.
 */
using System.Linq;
using AutoCAD.Extensions.Civil.DatabaseServices;
using AutoCAD.Extensions.DatabaseServices;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.Civil.ApplicationServices;
using Autodesk.Civil.DatabaseServices;
using Helmert.Data.Points;

namespace Helmert.Civil
{
    public class EnterCogoByName : EnterPointBase
    {
        public override EnterPointKeyword Keyword { get; } = new EnterPointKeyword(Properties.Resources.KeywordByName);

        public override EnterPointResult PromptPoint(Document doc, int iterator, bool createLabel, EnteredPoint sourcePoint = null)
        {
            // Without a source point the source prompt is shown; otherwise the target prompt names
            // the source point it pairs with.
            string message = sourcePoint == null ? Properties.Resources.PromptByNameSource : string.Format(Properties.Resources.PromptByNameTarget, sourcePoint.Name);
            // Arbitrary input lets point names and numbers pass alongside keywords, and AllowNone
            // lets an empty Enter through as a non-OK status.
            var options = new PromptKeywordOptions("\n" + message) { AllowArbitraryInput = true, AllowNone = true, AppendKeywordsToMessage = true };

            foreach (var kw in AvailableKeywords)
            {
                options.Keywords.Add(kw.KeywordString);
            }

            PromptResult cogoNameResult = doc.Editor.GetKeywords(options);

            // An empty Enter, Escape or any other status besides OK or Keyword ends entry with a
            // cancel.
            if (cogoNameResult.Status != PromptStatus.OK && cogoNameResult.Status != PromptStatus.Keyword)
                return new CancelResult();
            
            // The typed text counts as a keyword only on an exact, case-sensitive match with a
            // keyword string.
            if (IsKeyword(cogoNameResult.StringResult, out Keyword keyword))
                return new KeywordResult(keyword);

            // The point number, not its name, becomes the entered point's name, even when the
            // match was by name.
            // An outer transaction keeps the point open after IsCogo's own transaction ends.
            PointResult pointResult = TransactionHelper.Wrap(_ => IsCogo(cogoNameResult.StringResult, out CogoPoint cogoPoint)
                ? new PointResult(new EnteredPoint(cogoPoint.Location, cogoPoint.PointNumber.ToString(), createLabel))
                : null);
            if (pointResult != null)
                return pointResult;

            // Each invalid entry recurses with the same arguments, so the prompt repeats until a
            // point, keyword or cancel comes back.
            return PromptPoint(doc, iterator, createLabel, sourcePoint); // repeat prompt, because user inputted invalid name or number
        }

        /// <summary>
        /// Returns the first available keyword whose string equals the input exactly, and null
        /// otherwise.
        /// </summary>
        public bool IsKeyword(string keywordString, out Keyword keyword)
        {
            keyword = AvailableKeywords.FirstOrDefault(kw => kw.KeywordString == keywordString);

            return keyword != null;
        }

        /// <summary>
        /// Looks the text up as a point name first and as a point number only if no name matches
        /// and the text parses as an unsigned integer. For example, "12" selects a point named "12"
        /// over point number 12, while "-3" or "A1" never reaches the number lookup.
        /// </summary>
        public bool IsCogo(string cogoNameOrNumber, out CogoPoint cogoPoint)
        {
            cogoPoint = TransactionHelper.Wrap(_ =>
            {
                var civilDoc = CivilApplication.ActiveDocument;

                CogoPoint retVal = civilDoc.ContainsCogoPtWithName(cogoNameOrNumber);

                if (retVal == null && uint.TryParse(cogoNameOrNumber, out uint cogoNumber))
                    retVal = civilDoc.ContainsCogoPtWithNr(cogoNumber);

                return retVal;
            });

            return cogoPoint != null;
        }
    }
}
