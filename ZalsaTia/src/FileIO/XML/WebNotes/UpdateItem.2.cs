/*
 * Defines the XML shape of one item entry (a type, a title and a message) and a typed list of such
 * entries built on CollectionBase. XmlSerializer creates each item with the parameterless
 * constructor and then sets only the properties whose elements appear. The list passes calls
 * through to the base list, and Add drops an entry that is already present.
 */
using System;
using System.Collections.Generic;

using System.Xml.Serialization;

namespace ZalsaTia.FileIO.XML.WebNotes
{
    [XmlRoot("UpdateItem")]
    public class UpdateItem
    {

        #region Enum

        public enum BugType
        {
            Critical,
            Important,
            Normal,
            Crash,
            Language,
            NewFeature
        }

        #endregion

        #region Fields

        BugType _type;

        string _title;
        string _message;

        #endregion

        #region Constructors

        public UpdateItem()
        {
            // Normal is set explicitly because the enum's zero value is Critical, so an item read
            // from XML with no Type element stays Normal rather than Critical.
            this._type = BugType.Normal;
        }

        #endregion

        #region Properties

        [XmlElement("Type")]
        public BugType Type
        {
            get { return this._type; }
            set { this._type = value; }
        }

        [XmlElement("Title")]
        public string Title
        {
            get { return this._title; }
            set { this._title = value; }
        }

        [XmlElement("Message")]
        public string Message
        {
            get { return this._message; }
            set { this._message = value; }
        }

        #endregion


    }

    public class UpdateItemCollection : System.Collections.CollectionBase
    {
        public UpdateItemCollection()
        {

        }

        public virtual bool IsSynchronized
        {
            get { return false; }
        }

        public virtual object SyncRoot
        {
            get { return List.SyncRoot; }
        }

        public virtual void CopyTo(UpdateItemCollection[] array, int index)
        {
            List.CopyTo(array, index);
        }


        public virtual bool IsFixedSize
        {
            get { return false; }
        }

        public virtual bool IsReadOnly
        {
            get { return false; }
        }

        public virtual UpdateItem this[int index]
        {
            get { return (UpdateItem)List[index]; }
            set { List[index] = value; }
        }

        public virtual void Add(UpdateItem entity)
        {
            // UpdateItem does not override Equals, so only the same reference counts as present
            // and two items with equal fields are both kept. A null entry passes this check and is
            // then rejected by the base list's validation.
            if (!Contains(entity))
            {
                List.Add(entity);
            }
        }

        public virtual bool Contains(UpdateItem entity)
        {
            return List.Contains(entity);
        }


        public virtual int IndexOf(UpdateItem entity)
        {
            return List.IndexOf(entity);
        }


        public virtual void Remove(UpdateItem entity)
        {
            // The check is needed because the base list throws when asked to remove an item it
            // does not hold; here an absent item is silently ignored.
            if (Contains(entity))
            {
                List.Remove(entity);
            }
        }


        public virtual void Insert(int index, UpdateItem entity)
        {
            // Unlike Add, this does not check for duplicates, so the same item can be inserted
            // twice.
            List.Insert(index, entity);
        }
    }

}
