using System;
using Autodesk.AutoCAD.DatabaseServices;

namespace AutoCAD.Extensions.DatabaseServices
{
    /// <summary>
    /// An ObjectId that knows the type of the object it refers to.
    /// </summary>
    public interface IObjectId<out T> where T : DBObject
    {
        ObjectId OId { get; }

        bool IsNull { get; }

        T GetObject(OpenMode openMode = OpenMode.ForRead);
    }

    /// <summary>
    /// Typed ObjectId; two are equal when their ObjectIds are, so Null equals Null.
    /// </summary>
    public readonly struct ObjectId<T> : IObjectId<T>, IEquatable<ObjectId<T>> where T : DBObject
    {
        public ObjectId(ObjectId objectId)
        {
            OId = objectId;
        }

        public static ObjectId<T> Null => new ObjectId<T>(ObjectId.Null);

        public ObjectId OId { get; }

        public bool IsNull => OId.IsNull;

        /// <summary>
        /// Opens the object in the top transaction, which must be running.
        /// </summary>
        public T GetObject(OpenMode openMode = OpenMode.ForRead) => (T)OId.GetObject(openMode);

        public bool Equals(ObjectId<T> other) => OId == other.OId;

        public override bool Equals(object obj) => obj is ObjectId<T> other && Equals(other);

        public override int GetHashCode() => OId.GetHashCode();

        public static bool operator ==(ObjectId<T> a, ObjectId<T> b) => a.Equals(b);

        public static bool operator !=(ObjectId<T> a, ObjectId<T> b) => !a.Equals(b);

        public static explicit operator ObjectId<T>(ObjectId objectId) => new ObjectId<T>(objectId);

        public override string ToString() => OId.ToString();
    }
}
