// Stand-in for Autodesk.AutoCAD.DatabaseServices (AutoCAD .NET API, acdbmgd): an in-memory drawing
// database whose objects are reached through ObjectIds and transactions. Changes apply at once;
// an aborted transaction does not undo them.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.AutoCAD.DatabaseServices
{
    public enum OpenMode
    {
        ForRead = 0,
        ForWrite = 1,
        ForNotify = 2,
    }

    public static class HostApplicationServices
    {
        private static Database _workingDatabase;

        /// <summary>
        /// The database commands work on; the document manager sets it to the current drawing
        /// (touching the document manager first opens the startup drawing).
        /// </summary>
        public static Database WorkingDatabase
        {
            get => ApplicationServices.Core.Application.DocumentManager.Count < 0 ? null : _workingDatabase;
            set => _workingDatabase = value;
        }
    }

    public struct ObjectId : IEquatable<ObjectId>
    {
        private readonly long _handle;

        internal ObjectId(Database database, long handle)
        {
            Database = database;
            _handle = handle;
        }

        public static ObjectId Null => new ObjectId();

        public Database Database { get; }

        public bool IsNull => Database == null;

        public bool IsErased => GetDBObject().IsErased;

        internal DBObject GetDBObject() => IsNull ? throw new Runtime.Exception(ErrorStatus.NullObjectId) : Database.Objects[_handle];

        /// <summary>Opens the object in the top transaction of its database, as AutoCAD does.</summary>
        public DBObject GetObject(OpenMode mode)
        {
            var transaction = IsNull ? null : Database.TransactionManager.TopTransaction;
            return transaction == null ? throw new Runtime.Exception(IsNull ? ErrorStatus.NullObjectId : ErrorStatus.NoActiveTransactions) : transaction.GetObject(this, mode);
        }

        public bool Equals(ObjectId other) => Database == other.Database && _handle == other._handle;

        public override bool Equals(object obj) => obj is ObjectId id && Equals(id);

        public override int GetHashCode() => _handle.GetHashCode();

        public static bool operator ==(ObjectId a, ObjectId b) => a.Equals(b);

        public static bool operator !=(ObjectId a, ObjectId b) => !a.Equals(b);

        public override string ToString() => "(" + _handle + ")";
    }

    public abstract class DBObject : IDisposable
    {
        public ObjectId ObjectId { get; internal set; }

        public Database Database => ObjectId.Database;

        public bool IsErased { get; private set; }

        /// <summary>
        /// Erasing needs no open-for-write object here, whereas AutoCAD throws eNotOpenForWrite on
        /// an object opened for read.
        /// </summary>
        public void Erase() => IsErased = true;

        public void Dispose()
        {
        }
    }

    public abstract class SymbolTableRecord : DBObject
    {
        public string Name { get; set; }
    }

    public class LayerTableRecord : SymbolTableRecord
    {
    }

    /// <summary>A named table; enumerating it gives the ObjectIds of its records that are not erased.</summary>
    public abstract class SymbolTable : DBObject, IEnumerable
    {
        private readonly List<ObjectId> _records = new List<ObjectId>();

        /// <summary>Record names compare case-insensitively, as in AutoCAD.</summary>
        private ObjectId Find(string name) => _records.FirstOrDefault(id => !id.IsErased && string.Equals(((SymbolTableRecord)id.GetDBObject()).Name, name, StringComparison.OrdinalIgnoreCase));

        public bool Has(string name) => !Find(name).IsNull;

        public ObjectId this[string name] => Has(name) ? Find(name) : throw new Runtime.Exception(ErrorStatus.KeyNotFound);

        /// <summary>
        /// The table need not be open for write to add a record here, unlike AutoCAD.
        /// </summary>
        public ObjectId Add(SymbolTableRecord record)
        {
            if (Has(record.Name))
                throw new Runtime.Exception(ErrorStatus.DuplicateRecordName);
            var id = Database.AddObject(record);
            _records.Add(id);
            return id;
        }

        public IEnumerator GetEnumerator() => _records.Where(id => !id.IsErased).GetEnumerator();
    }

    public class LayerTable : SymbolTable
    {
    }

    public partial class Database : IDisposable
    {
        private long _nextHandle = 1;

        internal Dictionary<long, DBObject> Objects { get; } = new Dictionary<long, DBObject>();

        /// <summary>With buildDefaultDrawing the database has the layer table with layer "0".</summary>
        public Database(bool buildDefaultDrawing, bool noDocument)
        {
            // The noDocument argument is ignored here; in AutoCAD it decides whether the new
            // database is tied to the current document.
            TransactionManager = new TransactionManager();
            if (buildDefaultDrawing)
                BuildDefaultDrawing();
        }

        /// <summary>The layer table with layer "0" and the block table with model space.</summary>
        private void BuildDefaultDrawing()
        {
            // Only the layer table and the block table with model space are built here, while
            // AutoCAD's default drawing also has its other symbol tables and paper space.
            LayerTableId = AddObject(new LayerTable());
            ((LayerTable)LayerTableId.GetDBObject()).Add(new LayerTableRecord { Name = "0" });
            BlockTableId = AddObject(new BlockTable());
            ((BlockTable)BlockTableId.GetDBObject()).Add(new BlockTableRecord { Name = BlockTableRecord.ModelSpace });
        }

        public TransactionManager TransactionManager { get; }

        public ObjectId LayerTableId { get; private set; }

        public ObjectId BlockTableId { get; private set; }

        public string Filename { get; internal set; } = string.Empty;

        internal ObjectId AddObject(DBObject dbObject)
        {
            var handle = _nextHandle++;
            dbObject.ObjectId = new ObjectId(this, handle);
            Objects.Add(handle, dbObject);
            return dbObject.ObjectId;
        }

        public void Dispose()
        {
        }
    }

    public class TransactionManager
    {
        private readonly Stack<Transaction> _transactions = new Stack<Transaction>();

        public Transaction TopTransaction => _transactions.Count == 0 ? null : _transactions.Peek();

        public int NumberOfActiveTransactions => _transactions.Count;

        public Transaction StartTransaction()
        {
            var transaction = new Transaction(this);
            _transactions.Push(transaction);
            return transaction;
        }

        internal void End(Transaction transaction)
        {
            if (TopTransaction == transaction)
                _transactions.Pop();
        }
    }

    public class Transaction : IDisposable
    {
        private readonly TransactionManager _manager;

        internal Transaction(TransactionManager manager)
        {
            _manager = manager;
        }

        /// <summary>
        /// The open mode is ignored, so an object opened ForRead can be changed here; AutoCAD
        /// throws eNotOpenForWrite when such an object is modified.
        /// </summary>
        public DBObject GetObject(ObjectId id, OpenMode mode)
        {
            var dbObject = id.GetDBObject();
            return dbObject.IsErased ? throw new Runtime.Exception(ErrorStatus.WasErased) : dbObject;
        }

        /// <summary>
        /// Does nothing in this stub, while AutoCAD adds the object to the transaction so that it
        /// is closed when the transaction ends.
        /// </summary>
        public void AddNewlyCreatedDBObject(DBObject obj, bool add)
        {
        }

        public void Commit() => _manager.End(this);

        public void Abort() => _manager.End(this);

        public void Dispose() => _manager.End(this);
    }
}
