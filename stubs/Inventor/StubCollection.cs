// Stands in for what Inventor's collections share: 1-based or name lookup and enumeration.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Inventor.Stub
{
    public abstract class StubCollection<T> : IEnumerable
    {
        private readonly Func<T, string> _internalName;

        protected StubCollection(Func<T, string> internalName)
        {
            _internalName = internalName;
        }

        public List<T> Items { get; } = new List<T>();

        public int Count => Items.Count;

        /// <summary>
        /// Walks a copy, so an item may be deleted while the collection is walked.
        /// </summary>
        public IEnumerator GetEnumerator() => Items.ToArray().GetEnumerator();

        /// <summary>
        /// A number is a 1-based position, anything else an internal name; like Inventor, an
        /// unknown index fails.
        /// </summary>
        protected T Get(object index)
        {
            if (index is int position)
            {
                return Items[position - 1];
            }
            foreach (var item in Items.Where(i => _internalName(i) == index as string))
            {
                return item;
            }
            throw new ArgumentException("The parameter is incorrect: no item " + index);
        }

        protected void CheckNewName(string internalName)
        {
            if (Items.Any(i => _internalName(i) == internalName))
            {
                throw new ArgumentException("The parameter is incorrect: " + internalName + " exists already");
            }
        }
    }
}
