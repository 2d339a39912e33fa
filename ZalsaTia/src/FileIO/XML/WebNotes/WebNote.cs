/*
 * Describes a tree of notes that is read from or written to XML. Each WebNote carries text,
 * version and release fields, its child notes and its item entries. Because Items holds WebNote
 * objects, notes nest to any depth, and each child uses the same element layout as its parent. The
 * constructor creates both lists up front, so a new note starts with empty lists rather than null
 * ones. A note is Root until a Type element says otherwise.
 */
using System;
using System.Collections.Generic;

using System.Xml.Serialization;

namespace ZalsaTia.FileIO.XML.WebNotes
{
    [XmlRoot("Notes")]
    public class WebNote
    {
        #region Enum

        public enum NoteType
        {
            Critical,  
            Update, 
            Warning,    
            Information,
            News, 
            Note,           
            Root


        }

        public enum VersionType
        {
            AnyVersion, 
            ExactVersion, 
            SuperiorVersion, 
            InferiorVersion
        }

        #endregion

        #region Fields

        NoteType _type;

        string _title;
        string _message;
        string _endmessage;
        string _listname;

        string _version;
        string _releaseDate;


        /// <summary>
        /// This stays at its default, AnyVersion, when the XML has no VersionRequired element,
        /// which is the element name this property maps to.
        /// </summary>
        VersionType _VersionInfo;


        WebNotesCollection _items;
        UpdateItemCollection _updateItems;

        #endregion

        #region Constructors

        public WebNote()
        {           

            this._items = new WebNotesCollection();
            _updateItems = new UpdateItemCollection();

            // Root is set explicitly because NoteType's zero value is Critical, so a note whose
            // XML has no Type element is read as Root.
            this._type = NoteType.Root;
        }

        #endregion

        #region Properties

        [XmlElement("ReleaseDate")]
        public string ReleaseDate
        {
            get { return this._releaseDate; }
            set { this._releaseDate = value; }
        }

        [XmlElement("Version")]
        public string Version
        {
            get { return this._version; }
            set { this._version = value; }
        }

        [XmlElement("VersionRequired")]
        public VersionType VersionInfo
        {
            get { return this._VersionInfo; }
            set { this._VersionInfo = value; }
        }

        [XmlElement("Type")]
        public NoteType Type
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

        [XmlElement("EndMessage")]
        public string EndMessage
        {
            get { return this._endmessage; }
            set { this._endmessage = value; }
        }

        /// <summary>
        /// XmlElement on a collection writes each child note as its own Note element directly
        /// inside this one, with no wrapping element. Reading adds each child back through
        /// WebNotesCollection.Add.
        /// </summary>
        [XmlElement("Note")]
        public WebNotesCollection Items
        {
            get { return this._items; }
            set { this._items = value; }
        }

        [XmlElement("ListName")]
        public string ListName
        {
            get { return this._listname; }
            set { this._listname = value; }
        }

        /// <summary>
        /// Each entry is written as a repeated Item element directly inside the note, and on
        /// reading each one is appended through UpdateItemCollection.Add.
        /// </summary>
        [XmlElement("Item")]
        public UpdateItemCollection UpdateItems
        {
            get
            {
                return _updateItems;
            }
            set
            {
                _updateItems = value; 
            }
        }

        #endregion


    }

    public class WebNotesCollection : System.Collections.CollectionBase
    {
        public WebNotesCollection()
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

        public virtual void CopyTo(WebNotesCollection[] array, int index)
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

        public virtual WebNote this[int index]
        {
            get { return (WebNote)List[index]; }
            set { List[index] = value; }
        }

        public virtual void Add(WebNote entity)
        {
            // WebNote has no Equals override, so this skips only the same reference; adding one
            // note twice leaves it in the list once. A null note passes this check and is then
            // rejected by the base list.
            if (!Contains(entity))
            {
                List.Add(entity);
            }
        }

        public virtual bool Contains(WebNote entity)
        {
            return List.Contains(entity);
        }


        public virtual int IndexOf(WebNote entity)
        {
            return List.IndexOf(entity);
        }


        public virtual void Remove(WebNote entity)
        {
            // An absent note is ignored here, instead of letting the base list throw.
            if (Contains(entity))
            {
                List.Remove(entity);
            }
        }


        public virtual void Insert(int index, WebNote entity)
        {
            List.Insert(index, entity);
        }
    }

}
