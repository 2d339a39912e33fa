/*
 * Defines the attribute descriptors that the editor's combo boxes list. AttrbiuteItem pairs an
 * attribute name or dotted path with the object kind it belongs to and a read-only flag, and its
 * ToString builds the translated label that a combo shows for it. ItemPosition attaches a row and
 * a column to one such item. AttributeObjectType picks both the attribute list a control fills and
 * the translation key prefix used for undotted names.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using NORVATEC_Core;
using System.Windows.Threading;
using Mini_NORVATEC.windows;
using System.Windows.Interop;
using ZalsaTia;

namespace Mini_NORVATEC
{
    public class ItemPosition
    {
        /// <summary>
        /// Backing field for Row, while y backs Column, so the x/y names do not follow screen axes
        /// here.
        /// </summary>
        int x;
        int y;
        AttrbiuteItem attributeInfo;

        public AttrbiuteItem AttributeInfo
        {
            get { return attributeInfo; }
            set { attributeInfo = value; }
        }

        public int Row
        {
            get { return x; }
            set { x = value; }
        }
        public int Column
        {
            get { return y; }
            set { y = value; }
        }
    }

    public enum AttributeObjectType
    {
        Player,
        Coach,
        Club,
        Gamer
    }

    /// <summary>
    /// Carries no value of its own, only which attribute to read or edit, on which kind of object,
    /// and whether editing is allowed.
    /// </summary>
    public class AttrbiuteItem
    {
        AttributeObjectType _destinationType;
        string _attributeName;
        bool _readOnly;

        public bool ReadOnly
        {
            get { return _readOnly; }
            set { _readOnly = value; }
        }

        public string AttributeName
        {
            get { return _attributeName; }
            set { _attributeName = value; }
        }

        public AttributeObjectType DestinationType
        {
            get { return _destinationType; }
            set { _destinationType = value; }
        }

        /// <summary>
        /// Leaves the name null, so ToString on an instance built this way throws a
        /// NullReferenceException unless AttributeName is set first.
        /// </summary>
        public AttrbiuteItem(){
        }

        /// <summary>
        /// Items built with this overload are editable, since _readOnly is forced to false.
        /// </summary>
        public AttrbiuteItem(string attribute, AttributeObjectType dest){
            _attributeName = attribute;
            _destinationType = dest;
            _readOnly = false;
        }

        public AttrbiuteItem(string attribute, AttributeObjectType dest, bool readOnly)
        {
            _attributeName = attribute;
            _destinationType = dest;
            _readOnly = readOnly;
        }

        public override string ToString()
        {
            string res = "";
            if (_attributeName.Contains(".")){
                string newkey = _attributeName.Replace(".", "/");
                res = mainFrm.getString("/MainWindow/MiniNORVATEC/" + newkey + "/@Name", _attributeName);
            }
            else
            {
                if (_destinationType == AttributeObjectType.Player)
                {
                    res = mainFrm.getString("/MainWindow/MiniNORVATEC/Player/" + _attributeName + "/@Name", _attributeName);
                }
                else if (_destinationType == AttributeObjectType.Coach)
                {
                    res = mainFrm.getString("/MainWindow/MiniNORVATEC/Staff/" + _attributeName + "/@Name", _attributeName);
                }
                else
                {
                    res = _attributeName;
                }
            }
            return res;
        }
    }

}
