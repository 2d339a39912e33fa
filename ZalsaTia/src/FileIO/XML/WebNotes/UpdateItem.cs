/*
 * Holds one update note, with its type, title and message, in a form that XmlSerializer reads and
 * writes under the element names given in the attributes.
 */
using System.Xml.Serialization;

namespace ZalsaTia.FileIO.XML.WebNotes
{
    [XmlRoot("UpdateItem")]
    public class UpdateItem
    {
        private BugType _type;
        private string _title;
        private string _message;

        public UpdateItem()
        {
            // XmlSerializer calls this constructor, so a note with no Type element keeps the value
            // Normal.
            _type = BugType.Normal;
        }

        [XmlElement("Type")]
        public BugType Type
        {
            get { return _type; }
            set { _type = value; }
        }

        [XmlElement("Title")]
        public string Title
        {
            get { return _title; }
            set { _title = value; }
        }

        [XmlElement("Message")]
        public string Message
        {
            get { return _message; }
            set { _message = value; }
        }

        /// <summary>
        /// XmlSerializer writes these by member name, not by the numbers given.
        /// </summary>
        public enum BugType
        {
            Critical = 0,
            Important = 1,
            Normal = 2,
            Crash = 3,
            Language = 4,
            NewFeature = 5
        }
    }
}
