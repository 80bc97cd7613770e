// Stands in for Inventor's STL translator add-in (an ApplicationAddIn that is a TranslatorAddIn):
// SaveCopyAs writes the triangles of every mesh of a part as a binary STL file.
using System;
using System.IO;
using System.Linq;

namespace Inventor.Stub
{
    public class StubStlTranslatorAddIn : ApplicationAddIn, TranslatorAddIn
    {
        public string ClassIdString => "{533E9A98-FC3B-11D4-8E7E-0010B541CD80}";

        /// <summary>
        /// The stand-in writes only what it is asked for here: binary STL (OutputFileType 0) in cm
        /// (ExportUnits 4), Inventor's own length unit.
        /// </summary>
        public void SaveCopyAs(object SourceObject, TranslationContext Context, NameValueMap Options, DataMedium TargetData)
        {
            if (!Equals(Options["ExportUnits"], 4) || !Equals(Options["OutputFileType"], 0))
            {
                throw new NotSupportedException("The stand-in STL translator writes binary STL in cm only");
            }
            var definition = (StubPartComponentDefinition)((PartDocument)SourceObject).ComponentDefinition;
            var triangles = definition.MeshFeatureSets.SelectMany(s => s.MeshFeatures).SelectMany(m => m.Triangles).ToList();
            using (var writer = new BinaryWriter(File.Create(TargetData.FileName)))
            {
                writer.Write(new byte[80]);
                writer.Write((uint)triangles.Count);
                foreach (var t in triangles)
                {
                    double ux = t[3] - t[0], uy = t[4] - t[1], uz = t[5] - t[2];
                    double vx = t[6] - t[0], vy = t[7] - t[1], vz = t[8] - t[2];
                    double nx = uy * vz - uz * vy, ny = uz * vx - ux * vz, nz = ux * vy - uy * vx;
                    double length = Math.Sqrt(nx * nx + ny * ny + nz * nz);
                    foreach (var value in new[] { nx / length, ny / length, nz / length }.Concat(t))
                    {
                        writer.Write((float)value);
                    }
                    writer.Write((ushort)0);
                }
            }
        }
    }
}
