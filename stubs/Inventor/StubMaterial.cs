// Stands in for Inventor.Material: a material by its name.
namespace Inventor.Stub
{
    public class StubMaterial : Material
    {
        public StubMaterial(string name)
        {
            Name = name;
        }

        public string Name { get; }
    }
}
