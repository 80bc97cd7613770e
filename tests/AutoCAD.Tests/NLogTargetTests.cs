using AutoCAD.Extensions.NLog;
using Autodesk.AutoCAD.ApplicationServices;
using Xunit;

namespace AutoCAD.Tests
{
    /// <summary>001: the AutoCADConsole target and the nlog.config beside the add-in.</summary>
    public class NLogTargetTests
    {
        [Fact]
        public void LogLineReachesTheCurrentCommandLineThroughNlogConfigBesideTheAddin()
        {
            // This assembly plays the add-in: 001's nlog.config is copied beside it.
            var document = Application.DocumentManager.Add("acad.dwt");
            var logFactory = typeof(NLogTargetTests).CreateLogFactory();

            logFactory.GetLogger("Helmert").Info("3 objects transformed");

            Assert.Equal("\nHelmert: 3 objects transformed", document.Editor.Output);
        }

        [Fact]
        public void WithoutNlogConfigCreateLogFactoryWarnsAndGivesNull()
        {
            var document = Application.DocumentManager.Add("acad.dwt");

            Assert.Null(typeof(object).CreateLogFactory());
            Assert.StartsWith("\nWarning: Could not find nlog.config for mscorlib at ", document.Editor.Output);
        }
    }
}
