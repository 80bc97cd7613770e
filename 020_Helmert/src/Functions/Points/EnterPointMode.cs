using System.Collections.Generic;
using System.Linq;
using AutoCAD.Extensions.ApplicationServices;
using Helmert.Civil;
using Helmert.Data.Points;

namespace Helmert.Functions.Points
{
    /// <summary>
    /// The ways of entering a point: picking any point, and under Civil 3D picking a COGO point or
    /// typing its name. Each mode offers the keywords of the others; fresh instances every time.
    /// </summary>
    internal static class EnterPointMode
    {
        /// <summary>
        /// The mode saved in the settings; the first mode if none is saved or it is not available.
        /// </summary>
        public static EnterPointBase Current => Get(new EnterPointKeyword(Properties.Settings.Default.EnterPointMode));

        public static EnterPointBase Get(EnterPointKeyword keyword)
        {
            var modes = Modes();
            return modes.FirstOrDefault(mode => mode.Keyword.Equals(keyword)) ?? modes.First();
        }

        static List<EnterPointBase> Modes()
        {
            bool civil = ApplicationExtensions.AvailableWorkloads.HasFlag(AutoCADWorkloads.Civil);
            IProposePointName pointNames = new PointNameProposal();
            if (civil)
                pointNames = new CogoPointNameProposal(pointNames);

            var modes = new List<EnterPointBase> { new EnterPointByPick(pointNames) };
            if (civil)
            {
                modes.Add(new EnterCogoByPick());
                modes.Add(new EnterCogoByName());
            }

            foreach (var mode in modes)
                foreach (var other in modes.Where(other => other != mode))
                    mode.AvailableKeywords.Add(other.Keyword);
            return modes;
        }
    }
}
