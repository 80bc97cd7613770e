/*
 * Collects one source point and one target point for a single numbered pair by prompting in the
 * current document. The prompt mode comes from EnterPointMode.Current, and choosing a mode keyword
 * saves it to the settings and prompts again for the same index. The source prompt also offers the
 * strategy-switch and finish keywords, whose results go back to the caller. The target prompt
 * receives the entered source. Disposing the pair disposes both points it holds.
 */
using System;
using AutoCAD.Extensions.Civil.DatabaseServices;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.Geometry;
using Helmert.Data.Points;

namespace Helmert.Functions.Points
{
    internal class EnterPointPair : IDisposable
    {
        /// <summary>
        /// Number shown for both prompts of this pair; it stays fixed while mode keywords prompt
        /// again.
        /// </summary>
        private readonly int _currentIndex;
        private readonly Document _doc;
        private bool disposedValue;

        public EnterPointPair(Document doc, int currentIndex)
        {
            _currentIndex = currentIndex;
            _doc = doc;
        }

        public EnteredPoint Source { get; private set; }

        public EnteredPoint Target { get; private set; }

        public EnterPointResult EnterSource() => EnterSource(EnterPointMode.Current);

        private EnterPointResult EnterSource(EnterPointBase enterPoint )
        {
            // Offers the keyword for the strategy other than the saved one, plus finish; these
            // results are returned unhandled for the caller to act on.
            enterPoint.AvailableKeywords.Add(Properties.Settings.Default.EnterStrategy.GetInverseKeyword());
            enterPoint.AvailableKeywords.Add(new FinishedKeyword());
            var result = enterPoint.PromptPoint(_doc,
                _currentIndex,
                Properties.Settings.Default.LabelPickedPoints,
                null);

            if(result is PointResult pr)
            {
                Source = pr.EnteredPoint;
                return pr;
            }

            if(result is KeywordResult kr && kr.Keyword is EnterPointKeyword epk)
            {
                Properties.Settings.Default.EnterPointMode = epk.KeywordString;
                Properties.Settings.Default.Save();

                // The recursion repeats the prompt with the newly chosen mode until a point, a
                // cancel or any other keyword comes back.
                return EnterSource(EnterPointMode.Get(epk));
            }

            return result;
        }

        public EnterPointResult EnterTarget() => EnterTarget(EnterPointMode.Current);

        private EnterPointResult EnterTarget(EnterPointBase enterPoint)
        {
            // Unlike the source prompt, this passes the entered Source and adds no keywords of its
            // own.
            var result = enterPoint.PromptPoint(_doc,
                _currentIndex,
                Properties.Settings.Default.LabelPickedPoints,
                Source);

            if (result is PointResult pr)
            {
                Target = pr.EnteredPoint;
                return pr;
            }

            if (result is KeywordResult kr && kr.Keyword is EnterPointKeyword epk)
            {
                Properties.Settings.Default.EnterPointMode = epk.KeywordString;
                Properties.Settings.Default.Save();
                return EnterTarget(EnterPointMode.Get(epk));
            }

            // Any other result, a cancel, goes back to the caller, which then drops its pairs.
            return result;
        }

        #region IDisposable Support
        protected virtual void Dispose(bool disposing)
        {
            // The flag makes repeated Dispose calls harmless, because the points are disposed only
            // on the first call.
            if (!disposedValue)
            {
                if (disposing)
                {
                    Source?.Dispose();
                    Target?.Dispose();
                }

                disposedValue = true;
            }
        }

        public void Dispose()
        {
            Dispose(true);
        }
        #endregion
    }
}
