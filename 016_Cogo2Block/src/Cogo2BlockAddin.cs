using AutoCAD.Extensions.NLog;

using PelsaVel.AutoCAD.UI.Runtime;

using Cogo2Block.Properties;

namespace Cogo2Block {
    /// <summary>
    /// The add-in AutoCAD loads; its licence is the one of ApplicName. The command is
    /// CALLEVELPunkte's.
    /// </summary>
    public class Cogo2BlockAddin : PelsaVelAutoCADAddin {
        internal static Cogo2BlockAddin Instance { get; private set; }

        public Cogo2BlockAddin() : base(typeof(Cogo2BlockAddin), Settings.Default.ApplicName, ConfigureExtensions.CreateLogFactory(typeof(Cogo2BlockAddin))) {
            Instance = this;
        }
    }
}
