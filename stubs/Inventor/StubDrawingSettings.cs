// Stands in for Inventor.DrawingSettings: the settings of a drawing document.
namespace Inventor.Stub
{
    public class StubDrawingSettings : DrawingSettings
    {
        /// <summary>
        /// The drawing's own automated centre-line settings, one object for the document.
        /// </summary>
        public AutomatedCenterlineSettings AutomatedCenterlineSettings { get; } = new StubAutomatedCenterlineSettings();
    }
}
