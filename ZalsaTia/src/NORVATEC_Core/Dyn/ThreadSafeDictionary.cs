/*
 * Implements a dictionary by copy-on-write. Every change copies the current Dictionary, edits the
 * copy and publishes it with Interlocked.CompareExchange, starting again from a fresh snapshot if
 * another thread published first. A published dictionary is never changed again, so readers use
 * whatever snapshot the volatile field holds without locking, and enumerations and Keys or Values
 * collections stay fixed while writers carry on. Each write copies every entry, so its cost grows
 * with the size of the map.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;

namespace NORVATEC_CORE.Dyn
{
    public class ThreadSafeDictionary<TKey, TValue> : IDictionary<TKey, TValue>
    {
        private volatile Dictionary<TKey, TValue> current;

        public ThreadSafeDictionary()
        {
            this.current = new Dictionary<TKey, TValue>();
        }

        /// <summary>
        /// Copies the given entries, so later changes to the argument do not reach this map.
        /// </summary>
        public ThreadSafeDictionary(IDictionary<TKey, TValue> dictionary)
        {
            this.current = new Dictionary<TKey, TValue>(dictionary);
        }

        public ThreadSafeDictionary(IEqualityComparer<TKey> comparer)
        {
            this.current = new Dictionary<TKey, TValue>(comparer);
        }

        public ThreadSafeDictionary(IDictionary<TKey, TValue> dictionary, IEqualityComparer<TKey> comparer)
        {
            this.current = new Dictionary<TKey, TValue>(dictionary, comparer);
        }

        public void Add(TKey key, TValue value)
        {
            while (true)
            {
                Dictionary<TKey, TValue> snapshot = this.current;
                
                // The duplicate check runs on the snapshot. If another thread adds the same key
                // before the swap, the swap fails, and the retry sees the key and throws.
                if(snapshot.ContainsKey(key))
                {
                    throw new ArgumentException("Key already exists in dictionary");
                }

                // Passing the snapshot's comparer keeps key matching the same from one copy to the
                // next.
                Dictionary<TKey, TValue> newMap = new Dictionary<TKey, TValue>(snapshot, snapshot.Comparer);
                newMap.Add(key, value);

                // The swap succeeds only if no other writer has published since the snapshot was
                // taken; otherwise the loop starts over with the newer map.
                if (Interlocked.CompareExchange(ref this.current, newMap, snapshot) == snapshot)
                {
                    break;
                }
            }
        }

        public bool ContainsKey(TKey key)
        {
            return this.current.ContainsKey(key);
        }

        public ICollection<TKey> Keys
        {
            get
            {
                // The collection belongs to the snapshot current at the call and does not show
                // later writes.
                return this.current.Keys;
            }
        }

        public bool Remove(TKey key)
        {
            while (true)
            {
                Dictionary<TKey, TValue> snapshot = this.current;

                // An absent key returns false without copying or publishing anything.
                if (!snapshot.ContainsKey(key))
                {
                    return false;
                }

                Dictionary<TKey, TValue> newMap = new Dictionary<TKey, TValue>(snapshot, snapshot.Comparer);
                bool result = newMap.Remove(key);

                if (Interlocked.CompareExchange(ref this.current, newMap, snapshot) == snapshot)
                {
                    return result; //Our result value is created on our snapshot, so we need to return it.
                }
            }
        }

        public bool TryGetValue(TKey key, out TValue value)
        {
            return this.current.TryGetValue(key, out value);
        }

        public ICollection<TValue> Values
        {
            get
            {
                return this.current.Values;
            }
        }

        public TValue this[TKey key]
        {
            get
            {
                // Throws KeyNotFoundException for a missing key, as Dictionary does.
                return this.current[key];
            }
            set
            {
                while (true)
                {
                    Dictionary<TKey, TValue> snapshot = this.current;
                    // Adds the key or replaces its value; unlike Add, this makes no duplicate
                    // check.
                    Dictionary<TKey, TValue> newMap = new Dictionary<TKey, TValue>(snapshot, snapshot.Comparer);
                    newMap[key] = value;

                    if (Interlocked.CompareExchange(ref this.current, newMap, snapshot) == snapshot)
                    {
                        break;
                    }

                }
            }
        }

        #region ICollection<KeyValuePair<TKey,TValue>> Members

        void ICollection<KeyValuePair<TKey, TValue>>.Add(KeyValuePair<TKey, TValue> item)
        {
            while (true)
            {
                Dictionary<TKey, TValue> snapshot = this.current;
                // Dictionary's collection Add throws ArgumentException on an existing key, before
                // anything is published.
                Dictionary<TKey, TValue> newMap = new Dictionary<TKey, TValue>(snapshot, snapshot.Comparer);

                ((ICollection<KeyValuePair<TKey,TValue>>)newMap).Add(item);

                if (Interlocked.CompareExchange(ref this.current, newMap, snapshot) == snapshot)
                {
                    break;
                }
            }
        }

        /// <summary>
        /// A single reference assignment publishes an empty map that keeps the old comparer;
        /// readers holding an earlier snapshot keep seeing its entries.
        /// </summary>
        public void Clear()
        {
            //Here is a case where we dont have to spin with Interlocked.CompareExchange
            this.current = new Dictionary<TKey, TValue>(this.current.Comparer);
        }

        public bool Contains(KeyValuePair<TKey, TValue> item)
        {
            // Dictionary implements this Contains only explicitly, so the call binds to LINQ's
            // Contains, which defers to the collection's own check of both key and value.
            return this.current.Contains(item); 
        }

        /// <summary>
        /// Copies from a single snapshot, so a concurrent write cannot change the entry count
        /// partway through the copy.
        /// </summary>
        public void CopyTo(KeyValuePair<TKey, TValue>[] array, int arrayIndex)
        {
            ((ICollection<KeyValuePair<TKey,TValue>>)this.current).CopyTo(array, arrayIndex);
        }

        public int Count
        {
            get
            {
                return this.current.Count;
            }
        }

        public bool IsReadOnly
        {
            get
            {
                return false;
            }
        }

        bool ICollection<KeyValuePair<TKey, TValue>>.Remove(KeyValuePair<TKey, TValue> item)
        {
            while (true)
            {
                Dictionary<TKey, TValue> snapshot = this.current;
                Dictionary<TKey, TValue> newMap = new Dictionary<TKey, TValue>(snapshot, snapshot.Comparer);

                // Removes only when both the key and the value match; a miss still copies and
                // publishes an unchanged map.
                bool result = ((ICollection<KeyValuePair<TKey, TValue>>)newMap).Remove(item);

                if (Interlocked.CompareExchange(ref this.current, newMap, snapshot) == snapshot)
                {
                    return result;
                }
            }
        }

        #endregion

        public IEnumerator<KeyValuePair<TKey, TValue>> GetEnumerator()
        {
            // Enumerates one snapshot, so writes made during iteration neither show up nor make it
            // throw.
            return this.current.GetEnumerator();
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return this.current.GetEnumerator();
        }
    }
}
