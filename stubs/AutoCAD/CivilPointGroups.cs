// Stand-in for the point groups of the Civil 3D .NET API (AeccDbMgd): the drawing's point groups,
// each a named set of COGO point numbers, and the look-up of a COGO point by its number.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.Civil.DatabaseServices;

namespace Autodesk.Civil.ApplicationServices
{
    public sealed partial class CivilDocument
    {
        public PointGroupCollection PointGroups { get; }
    }
}

namespace Autodesk.Civil.DatabaseServices
{
    public sealed class PointGroup : DBObject
    {
        public string Name { get; set; }

        /// <summary>Stand-in only: the numbers of the COGO points the group's query includes.</summary>
        public List<uint> IncludeNumbers { get; } = new List<uint>();

        public uint[] GetPointNumbers() => IncludeNumbers.ToArray();
    }

    public sealed class PointGroupCollection : IEnumerable
    {
        private readonly Database _database;
        private readonly List<ObjectId> _ids = new List<ObjectId>();

        internal PointGroupCollection(Database database)
        {
            _database = database;
        }

        public ObjectId Add(string name)
        {
            var id = _database.AddObject(new PointGroup { Name = name });
            _ids.Add(id);
            return id;
        }

        public IEnumerator GetEnumerator() => _ids.Where(id => !id.IsErased).GetEnumerator();
    }

    public sealed partial class CogoPointCollection
    {
        /// <summary>The id of the COGO point of that number; none throws, as in Civil 3D.</summary>
        public ObjectId GetPointByPointNumber(uint pointNumber)
        {
            foreach (ObjectId id in this)
            {
                if (((CogoPoint)id.GetDBObject()).PointNumber == pointNumber)
                    return id;
            }
            throw new AutoCAD.Runtime.Exception(AutoCAD.Runtime.ErrorStatus.KeyNotFound);
        }
    }
}
