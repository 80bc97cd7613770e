// Stands in for Inventor.ApplicationAddInSite: what Inventor hands an add-in in Activate.
namespace Inventor.Stub
{
    public class StubApplicationAddInSite : ApplicationAddInSite
    {
        public StubApplicationAddInSite(Application application)
        {
            Application = application;
        }

        public ObjectTypeEnum Type => default(ObjectTypeEnum);

        public Application Application { get; }
    }
}
