// Stands in for the vault server's API (in production a COM library that talks to the server).
// The COM-style collections: 1-based indexer, Count, Add(index, item) where -1 appends, enumerable.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace CyviRelAPI
{
    public class ComCollection<T> : IEnumerable<T>
    {
        internal readonly List<T> Inner = new List<T>();

        public int Count => Inner.Count;

        public T this[int index]
        {
            get { Check(index); return Inner[index - 1]; }
            set { Check(index); Inner[index - 1] = value; }
        }

        /// <summary>Inserts at the 1-based index, or appends when index is -1.</summary>
        public int Add(int index, T item)
        {
            if (index == -1 || index == Inner.Count + 1) { Inner.Add(item); return Inner.Count; }
            Check(index);
            Inner.Insert(index - 1, item);
            return index;
        }

        public void Remove(int index) { Check(index); Inner.RemoveAt(index - 1); }

        internal void AddAll(IEnumerable<T> items) { Inner.AddRange(items); }

        private void Check(int index)
        {
            if (index < 1 || index > Inner.Count)
                throw new COMException("Index " + index + " is out of range (1.." + Inner.Count + ").");
        }

        public IEnumerator<T> GetEnumerator() => Inner.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => Inner.GetEnumerator();
    }
}
