// Stands in for Inventor.TranslationContext: how a translator reaches its data.
namespace Inventor.Stub
{
    public class StubTranslationContext : TranslationContext
    {
        public IOMechanismEnum Type { get; set; }
    }
}
