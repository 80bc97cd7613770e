// Stand-in for geometry3Sharp's g3.StandardMeshReader: reads a binary STL file
// (80-byte header, triangle count, then per triangle a normal, three vertices and two attribute bytes).
using System.IO;

namespace g3
{
    public class StandardMeshReader
    {
        public static DMesh3 ReadMesh(string sFilename)
        {
            var mesh = new DMesh3();
            using (var reader = new BinaryReader(File.OpenRead(sFilename)))
            {
                reader.ReadBytes(80);
                uint count = reader.ReadUInt32();
                for (uint i = 0; i < count; i++)
                {
                    reader.ReadBytes(12);
                    int a = mesh.AppendVertex(ReadVector(reader));
                    int b = mesh.AppendVertex(ReadVector(reader));
                    int c = mesh.AppendVertex(ReadVector(reader));
                    mesh.AppendTriangle(a, b, c);
                    reader.ReadUInt16();
                }
            }
            return mesh;
        }

        private static Vector3d ReadVector(BinaryReader reader) =>
            new Vector3d(reader.ReadSingle(), reader.ReadSingle(), reader.ReadSingle());
    }
}
