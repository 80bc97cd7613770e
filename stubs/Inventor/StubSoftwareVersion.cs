// Stands in for Inventor.SoftwareVersion: the version of the running Inventor.
namespace Inventor.Stub
{
    public class StubSoftwareVersion : SoftwareVersion
    {
        public StubSoftwareVersion(string displayVersion)
        {
            DisplayVersion = displayVersion;
        }

        public ObjectTypeEnum Type => default(ObjectTypeEnum);

        public string DisplayVersion { get; }
    }
}
