/*
 * Asks the user for a point in the drawing, showing the keywords in AvailableKeywords beside the
 * prompt, and turns the editor's answer into a PointResult, a KeywordResult or a CancelResult. A
 * picked point is named by the injected IProposePointName.
 */
using System.Linq;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.EditorInput;

namespace Helmert.Data.Points
{
    /// <summary>
    /// Lets the user pick any point in the drawing; its name is proposed.
    /// </summary>
    public class EnterPointByPick : EnterPointBase
    {
        private readonly IProposePointName _proposePointName;

        public EnterPointByPick(IProposePointName proposePointName)
        {
            _proposePointName = proposePointName;
        }

        public override EnterPointKeyword Keyword { get; } = new EnterPointKeyword(Properties.Resources.KeywordByPick);

        public override EnterPointResult PromptPoint(Document doc, int iterator, bool createLabel, EnteredPoint sourcePoint = null)
        {
            // A null sourcePoint means the source of a pair is being asked for; a target prompt
            // shows its source's name.
            string message = sourcePoint == null ? Properties.Resources.PromptPickSource : string.Format(Properties.Resources.PromptPickTarget, sourcePoint.Name);
            // With AllowNone, pressing Enter returns a status other than OK or Keyword, which ends
            // in CancelResult.
            var options = new PromptPointOptions("\n" + message) { AllowNone = true, AppendKeywordsToMessage = true };

            foreach (var keyword in AvailableKeywords)
            {
                options.Keywords.Add(keyword.KeywordString);
            }

            PromptPointResult pointResult = doc.Editor.GetPoint(options);

            switch (pointResult.Status)
            {
                case PromptStatus.OK:
                    // With PointNameProposal, iterator 3 gives "Q3" for a source and "Z3" for a
                    // target.
                    string name = _proposePointName.GetPointNameProposal(sourcePoint == null, pointResult.Value, iterator);
                    return new PointResult(new EnteredPoint(pointResult.Value, name, createLabel));

                case PromptStatus.Keyword:
                    // Maps the typed keyword string back to the offered Keyword object.
                    return new KeywordResult(AvailableKeywords.Single(kw => kw.KeywordString == pointResult.StringResult));

                default:
                    return new CancelResult();
            }
        }
    }
}
