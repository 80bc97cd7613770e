// Stand-in for reading drawing files and inserting one drawing into another (Database.ReadDwgFile
// and Database.Insert, AutoCAD .NET API, acdbmgd). A stand-in drawing file is text: one
// model-space entity a line, "TypeName;Property=Value;...", points as "x,y,z" (invariant culture);
// lines starting with '#' are comments.
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using Autodesk.AutoCAD.Geometry;

namespace Autodesk.AutoCAD.DatabaseServices
{
    public partial class Database
    {
        public void ReadDwgFile(string fileName, FileShare shareOption, bool allowCPConversion, string password)
        {
            if (BlockTableId.IsNull)
                BuildDefaultDrawing();
            var modelSpace = ModelSpace();
            foreach (var line in File.ReadAllLines(fileName).Where(l => l.Trim().Length > 0 && !l.StartsWith("#")))
            {
                var fields = line.Split(';');
                var entity = (Entity)Activator.CreateInstance(typeof(Entity).Assembly.GetType(typeof(Entity).Namespace + "." + fields[0], true));
                foreach (var field in fields.Skip(1).Select(f => f.Split(new[] { '=' }, 2)))
                {
                    var property = entity.GetType().GetProperty(field[0]);
                    property.SetValue(entity, Parse(field[1], property.PropertyType));
                }
                modelSpace.AppendEntity(entity);
            }
            Filename = fileName;
        }

        /// <summary>
        /// Makes the model space of the other drawing a block of this one, as a block record of
        /// that name holding copies of its entities.
        /// </summary>
        public ObjectId Insert(string blockName, Database dataBase, bool preserveSourceDatabase)
        {
            var block = new BlockTableRecord { Name = blockName };
            var id = ((BlockTable)BlockTableId.GetDBObject()).Add(block);
            foreach (var entity in dataBase.ModelSpace().Entities)
                block.AppendEntity((Entity)entity.Clone());
            return id;
        }

        private BlockTableRecord ModelSpace() => (BlockTableRecord)((BlockTable)BlockTableId.GetDBObject())[BlockTableRecord.ModelSpace].GetDBObject();

        private static object Parse(string text, Type type)
        {
            if (type == typeof(Point3d))
            {
                var xyz = text.Split(',').Select(c => double.Parse(c, CultureInfo.InvariantCulture)).ToArray();
                return new Point3d(xyz[0], xyz[1], xyz[2]);
            }
            return Convert.ChangeType(text, type, CultureInfo.InvariantCulture);
        }
    }
}
