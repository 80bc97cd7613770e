// Stands in for Inventor.TransientObjects: makes what a translator's SaveCopyAs takes.
namespace Inventor.Stub
{
    public class StubTransientObjects : TransientObjects
    {
        public TranslationContext CreateTranslationContext() => new StubTranslationContext();

        public DataMedium CreateDataMedium() => new StubDataMedium();

        public NameValueMap CreateNameValueMap() => new StubNameValueMap();
    }
}
