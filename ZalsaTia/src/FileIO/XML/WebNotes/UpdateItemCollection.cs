/*
 * Keeps update note items in a typed list built on CollectionBase, casting to and from UpdateItem
 * on each access.
 */
using System;
using System.Collections;

namespace ZalsaTia.FileIO.XML.WebNotes
{
    public class UpdateItemCollection : CollectionBase
    {
        public UpdateItemCollection() { }

        public virtual bool IsSynchronized { get { return false; } }
        public virtual object SyncRoot { get { return List.SyncRoot; } }

        public virtual void CopyTo(UpdateItemCollection[] array, int index)
        {
            List.CopyTo(array, index);
        }

        public virtual bool IsFixedSize { get { return false; } }
        public virtual bool IsReadOnly { get { return false; } }

        public virtual UpdateItem this[int index]
        {
            get { return (UpdateItem)List[index]; }
            set { List[index] = value; }
        }

        /// <summary>
        /// Skips an item the list already contains. UpdateItem does not override Equals, so this
        /// compares references, and two separate items with the same text are both kept.
        /// </summary>
        public virtual void Add(UpdateItem entity)
        {
            if (!Contains(entity))
                List.Add(entity);
        }

        public virtual bool Contains(UpdateItem entity)
        {
            return List.Contains(entity);
        }

        public virtual int IndexOf(UpdateItem entity)
        {
            return List.IndexOf(entity);
        }

        /// <summary>
        /// Removing an item that is not in the list does nothing.
        /// </summary>
        public virtual void Remove(UpdateItem entity)
        {
            if (Contains(entity))
                List.Remove(entity);
        }

        /// <summary>
        /// Unlike Add, Insert does not check for duplicates.
        /// </summary>
        public virtual void Insert(int index, UpdateItem entity)
        {
            List.Insert(index, entity);
        }
    }
}
