/*
 * Models notes read from XML with XmlSerializer. The root Notes element is a WebNote, and each
 * nested Note element is another WebNote, so notes form a tree of any depth. Each note carries a
 * type, its texts, a version and how that version applies, plus Item entries held in an
 * UpdateItemCollection. WebNotesCollection is the typed list that holds the nested notes; its Add
 * skips an entry that is already present.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using System.Collections;
namespace ZalsaTia.FileIO.XML.WebNotes
{
    [XmlRoot("Notes")]
    public class WebNote 
    {
        #region Variables

        private NoteType _type;
        private string _title;
        private string _message;
        private string _endmessage;
        private string _listname;
        private string _version;
        private string _releaseDate;
        private VersionType _VersionInfo;

        private WebNotesCollection _items;
        private UpdateItemCollection _updateItems;

        #endregion Variables

        #region Constructors and Deconstructor
        /// <summary>
        /// Both collections start empty, so Items and UpdateItems are never null after
        /// construction. Type starts as Root; without that it would be Critical, the enum's 0
        /// value, for any note whose XML has no Type element.
        /// </summary>
        public WebNote()
        {
            this._items = new WebNotesCollection();
            this._updateItems = new UpdateItemCollection();
            this._type = NoteType.Root;
        }
        #endregion Constructors and Deconstructor

        #region Public Enums
        /// <summary>
        /// XmlSerializer writes and reads these by name, so the explicit numbers matter only to
        /// code that casts or compares them.
        /// </summary>
        public enum NoteType
        {
            Root = 6,
            Note = 5,
            Information = 3,
            News = 4,
            Warning = 2,
            Update = 1,
            Critical  = 0,
        }

        /// <summary>
        /// AnyVersion is the 0 value, so a note with no VersionRequired element reads as
        /// AnyVersion.
        /// </summary>
        public enum VersionType
        {
            AnyVersion,
            ExactVersion,
            SuperiorVersion,
            InferiorVersion,
        }
        #endregion Public Enums

        #region Public Properties

        /// <summary>
        /// Kept as raw text; nothing here parses it as a date.
        /// </summary>
        [XmlElement("ReleaseDate")]
        public string ReleaseDate
        {
            get { return _releaseDate; }
            set { _releaseDate = value; }
        }


        [XmlElement("Version")]
        public string Version
        {
            get { return _version;  }
            set { _version = value; }
        }

        [XmlElement("VersionRequired")]
        public VersionType VersionInfo
        {
            get { return _VersionInfo;  }
            set { _VersionInfo = value; }
        }

        [XmlElement("Type")]
        public NoteType Type
        {
            get { return _type;  }
            set { _type = value; }
        }

        [XmlElement("Title")]
        public string Title
        {
            get { return _title;  }
            set { _title = value; }
        }

        [XmlElement("Message")]
        public string Message
        {
            get { return _message;  }
            set { _message = value; }
        }

        [XmlElement("EndMessage")]
        public string EndMessage
        {
            get { return _endmessage; }
            set { _endmessage = value; }
        }

        /// <summary>
        /// Each nested note appears as a repeated Note element directly inside this one, with no
        /// wrapping list element.
        /// </summary>
        [XmlElement("Note")]
        public WebNotesCollection Items
        {
            get { return _items;  }
            set { _items = value; }
        }

        [XmlElement("ListName")]
        public string ListName
        {
            get { return _listname;  }
            set { _listname = value; }
        }

        /// <summary>
        /// Update entries likewise appear as repeated Item elements with no wrapper.
        /// </summary>
        [XmlElement("Item")]
        public UpdateItemCollection UpdateItems
        {
            get { return _updateItems; }
            set { _updateItems = value; }
        }
        #endregion Public Properties
    }

    public class WebNotesCollection : CollectionBase
    {
        #region Constructors & Deconstructors

        public WebNotesCollection()
            : base()
        {
        }
        #endregion Constructors & Deconstructors

        #region Methods
        public virtual bool IsSynchronized 
        {
            get { return false; }
        }

        public virtual object SyncRoot
        {
            get { return this.List.SyncRoot; }
        }

        public virtual void CopyTo(WebNotesCollection[] array, int index)
        {
            this.List.CopyTo(array, index);
        }

        public virtual bool IsFixedSize
        {
            get { return false; }
        }

        public virtual bool IsReadOnly
        {
            get { return false; }
        }

        /// <summary>
        /// The setter and Insert store a note without the duplicate check that Add applies.
        /// </summary>
        public virtual WebNote this[int index]
        {
            get { return ( (WebNote) this.List[index] ); }
            set { this.List[index] = value; }
        }

        /// <summary>
        /// WebNote does not override Equals, so a duplicate means the same instance. A second Add
        /// of that instance is silently ignored, while a separate note with equal contents is still
        /// added.
        /// </summary>
        public virtual void Add(WebNote entity)
        {
            // Only add the entity if it doesn't already exist in the collection.

            if(!this.Contains(entity))
            {
                this.List.Add(entity);
            }
        }

        public virtual bool Contains(WebNote entity)
        {
            return this.List.Contains(entity);
        }

        public virtual int IndexOf(WebNote entity)
        {
            return this.List.IndexOf(entity);
        }

        /// <summary>
        /// Checking first makes removing an absent note do nothing, instead of raising the
        /// ArgumentException that CollectionBase throws.
        /// </summary>
        public virtual void Remove(WebNote entity)
        {
            if(this.Contains(entity))
            {
                this.List.Remove(entity);
            }
        }

        public virtual void Insert(int index, WebNote entity)
        {
            this.List.Insert(index, entity);
        }
        #endregion Methods
    }
}
