using System;
using System.Collections.Concurrent;
using System.Threading;

namespace PRIVITOR.Utils
{
    /// <summary>
    /// Session object that can be stored between requests.
    /// This session allows calculation of constant datatypes and storage
    /// of other objects so that the total number of requests can be decreased
    /// in certain cases.
    /// </summary>
    public class PRIVITORSession
    {
        /// <summary>
        /// The standard lock object (prevents multiple operations from running  at the same time)
        /// </summary>
        public readonly static object GlobalSessionLock = new object();
        /// <summary>
        /// ConcurrentDictionary lets single reads and writes happen from several requests without a
        /// lock; compound operations are not atomic.
        /// </summary>
        private ConcurrentDictionary<string, object> dictionary = new ConcurrentDictionary<string, object>();
        private System.Threading.ReaderWriterLockSlim sessionLock = new ReaderWriterLockSlim(LockRecursionPolicy.NoRecursion);
        
        /// <summary>
        /// Locking mechanism (not currently used for synchronization purposes)
        /// </summary>
        public ReaderWriterLockSlim Lock
        {
            get
            {
                return sessionLock;
            }
        }

        #region ORDINAL IMPLEMENTATION

        public object Remove(string key)
        {
            object result;
            dictionary.TryRemove(key, out result);
            return result;
        }

        public object this[string key]
        {
            get
            {
                object value;
                if (dictionary.TryGetValue(key.ToString(), out value))
                    return value;
                return null;
            }
            set
            {
                // Only the indexer setter and Clear honour IsReadOnly; SaveCalculatedValue and
                // StoreConstant write regardless.
                if (IsReadOnly)
                {
                    throw new NotSupportedException("The collection is read-only.");
                }
                dictionary[key.ToString()] = value;
            }
        }
        #endregion

        #region CUSTOM

        /// <summary>
        /// Saves global calculated value.
        /// </summary>
        /// <param name="key">key string</param>
        /// <param name="value">value to store</param>
        public void SaveCalculatedValue(string key, object value)
        {
            dictionary[key] = value;
        }

        public void StoreConstant(string key, object value)
        {
            dictionary[key] = value;
        }

        public object GetOrAdd(string key, Func<string, object> factory)
        {
            // The factory may run more than once under contention, but only one result is stored.
            return dictionary.GetOrAdd(key, factory);
        }
        #endregion

        public void Clear()
        {
            if (IsReadOnly)
            {
                throw new NotSupportedException("The collection is read-only.");
            }
            dictionary.Clear();
        }

        public bool IsReadOnly
        {
            get;
            set;
        }
    }
}
