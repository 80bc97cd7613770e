/*
 * Lets the user pick a COGO point in the drawing or choose one of the available keywords. A picked
 * point becomes an entered point named by its point number. A keyword gives a keyword result. Any
 * other outcome cancels.
 */
using System.Linq;
using AutoCAD.Extensions.DatabaseServices;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.Runtime;
using Autodesk.Civil.DatabaseServices;
using Helmert.Data.Points;

namespace Helmert.Civil
{
    public class EnterCogoByPick : EnterPointBase
    {
        public override EnterPointKeyword Keyword { get; } = new EnterPointKeyword(Properties.Resources.KeywordByCogo);

        public override EnterPointResult PromptPoint(Document doc, int iterator, bool createLabel, EnteredPoint sourcePoint = null)
        {
            string message = sourcePoint == null ? Properties.Resources.PromptByCogoSource : string.Format(Properties.Resources.PromptByCogoTarget, sourcePoint.Name);
            // AllowNone lets an empty Enter return a non-OK status, which the switch below turns
            // into a cancel.
            var options = new PromptEntityOptions("\n" + message) { AllowNone = true, AppendKeywordsToMessage = true };
            // AutoCAD requires the reject message to be set before allowed classes are added.
            options.SetRejectMessage(Properties.Resources.CogoRejectMessage);
            // Passing false accepts classes derived from CogoPoint as well as CogoPoint itself.
            options.AddAllowedClass(typeof(CogoPoint), false);

            foreach (var keyword in AvailableKeywords)
            {
                options.Keywords.Add(keyword.KeywordString);
            }

            PromptEntityResult cogoResult = doc.Editor.GetEntity(options);

            switch (cogoResult.Status)
            {
                case PromptStatus.OK:
                    // The picked object is opened read-only inside a transaction just long enough
                    // to copy its location and point number.
                    return TransactionHelper.Wrap(_ =>
                    {
                        var cogo = (CogoPoint)cogoResult.ObjectId.GetObject(OpenMode.ForRead);
                        return new PointResult(new EnteredPoint(cogo.Location, cogo.PointNumber.ToString(), createLabel));
                    });
                
                case PromptStatus.Keyword:
                    // The matching keyword is the one whose string contains the returned text, and
                    // Single throws unless exactly one keyword does.
                    return new KeywordResult(AvailableKeywords.Single(kw => kw.KeywordString.Contains(cogoResult.StringResult)));
                
                // Enter, Escape and error statuses all end up here.
                default:
                    return new CancelResult();
            }
        }
    }
}
