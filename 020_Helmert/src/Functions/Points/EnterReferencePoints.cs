/*
 * Gathers a list of point pairs from the user, numbered from a start index, after importing a
 * block definition from the add-in bundle into the current document. Prompt picks one of two entry
 * orders from the saved strategy: source and target alternating per pair, or all sources first and
 * then all targets. Either order can switch to the other through a keyword, which saves the new
 * strategy, disposes the pairs entered so far and restarts numbering at the start index. A cancel
 * at any prompt disposes everything entered and yields an empty list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.AutoCAD.ApplicationServices;
using System.IO;
using Autodesk.AutoCAD.ApplicationServices.Core;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.EditorInput;
using AutoCAD.Extensions.DatabaseServices;
using AutoCAD.Extensions.UI.Runtime;
using AutoCAD.Extensions.Civil.DatabaseServices;
using Helmert.Data.Points;
using System.Windows;
using static System.FormattableString;

namespace Helmert.Functions.Points
{
    public class EnterReferencePoints
    {
        private readonly Document _doc;
        private readonly int _startIndex;

        public EnterReferencePoints(int startIndex)
        {
            _doc = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.CurrentDocument;
            _startIndex = startIndex;

            EnsureBlockReference();
        }

        public void EnsureBlockReference()
        {
            // The drawing is looked for under Contents/Resources in the bundle directory of the
            // running add-in.
            FileInfo blockDefinitionFileInfo = new FileInfo(
                Path.Combine(
                    (HelmertAddin.Instance as AutoCADAddin).BundleDirectory.FullName,
                    "Contents",
                    "Resources",
                    "PelsaVel_Helmert.dwg"));

            _doc.ImportBlockFromDwg(blockDefinitionFileInfo, "PelsaVel_Helmert");
        }

        public List<PointPair> Prompt()
        {
            // Each pair's Source and Target go to a new PointPair, and the EnterPointPair wrappers
            // are not disposed here.
            return (Properties.Settings.Default.EnterStrategy == EnterStrategy.Alternating 
                ? EnterAlternating() : EnterFstSrcThenTgt())
                .Select(ep => new PointPair(ep.Source, ep.Target)).ToList();
        }

        List<EnterPointPair> EnterAlternating()
        {
            int i = _startIndex;
            var eps = new List<EnterPointPair>();

            while (true)
            {
                var ep = new EnterPointPair(_doc, i);
                var sResult = ep.EnterSource();

                if (sResult is KeywordResult kResult)
                {
                    if (SwitchStrategy(kResult))
                    {
                        Properties.Settings.Default.EnterStrategy = EnterStrategy.FstSrcThenTgt;
                        Properties.Settings.Default.Save();

                        foreach (var item in eps)
                            item.Dispose();

                        // Restarts in the other order from the start index; the pair being entered
                        // holds no source yet, since its prompt returned a keyword, so it is not
                        // disposed.
                        return EnterFstSrcThenTgt();
                    }

                    // Finish ends the loop before a target is asked, so the pair whose source
                    // prompt finished is not added; starting at 1 with three pairs entered, finish
                    // comes at index 4 and the list holds 1 to 3.
                    if (kResult.IsFinish)
                        break;
                }
                else if (sResult is CancelResult)
                {
                    foreach (var item in eps)
                        item.Dispose();

                    return new List<EnterPointPair>();
                }

                // A cancelled target drops this pair and those entered, as a cancelled source does.
                if (ep.EnterTarget() is CancelResult)
                {
                    ep.Dispose();
                    foreach (var item in eps)
                        item.Dispose();

                    return new List<EnterPointPair>();
                }
                eps.Add(ep);
                i++;
            }

            return eps;
        }

        List<EnterPointPair> EnterFstSrcThenTgt()
        {
            int i = _startIndex;
            var eps = new List<EnterPointPair>();
            while (true)
            {
                var ep = new EnterPointPair(_doc, i);
                var sResult = ep.EnterSource();

                if (sResult is KeywordResult kResult)
                {
                    if (SwitchStrategy(kResult))
                    {
                        Properties.Settings.Default.EnterStrategy = EnterStrategy.Alternating;
                        Properties.Settings.Default.Save();

                        foreach (var item in eps)
                            item.Dispose();

                        return EnterAlternating();
                    }

                    if (kResult.IsFinish)
                        break;
                }
                else if (sResult is CancelResult)
                {
                    foreach (var item in eps)
                        item.Dispose();

                    return new List<EnterPointPair>();
                }

                eps.Add(ep);
                i++;
            }

            // Targets are asked in the order the sources were entered, each under the index its
            // source got.
            foreach (var item in eps)
                if (item.EnterTarget() is CancelResult)
                {
                    foreach (var pair in eps)
                        pair.Dispose();

                    return new List<EnterPointPair>();
                }

            return eps;
        }

        /// <summary>
        /// True only for a strategy keyword naming a strategy other than the saved one, which is
        /// the inverse keyword EnterSource offers.
        /// </summary>
        bool SwitchStrategy(KeywordResult result)
            => result.Keyword is StrategyKeyword sk && sk.Strategy != Properties.Settings.Default.EnterStrategy;
    }
}
