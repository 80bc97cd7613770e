// Stands in for Inventor.AutomatedCenterlineSettings: which centre lines and marks Inventor
// places on a view.
namespace Inventor.Stub
{
    public class StubAutomatedCenterlineSettings : AutomatedCenterlineSettings
    {
        public ObjectTypeEnum Type => default(ObjectTypeEnum);
    }
}
