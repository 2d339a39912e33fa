/*
 * Holds one action manager entry (command, category, registered flag and action list) in a shape
 * XmlSerializer maps to an ActionManager root with Command, Category, Registered and Actions
 * elements. On deserialization the parameterless constructor runs, then the property setters fill
 * it.
 */
using System;
using System.Xml.Serialization;
using System.Xml;

namespace ZalsaTia.ActionsCenter.XML
{
    [XmlRoot("ActionManager")]
    public class ActionManagerExporter
    {
        private bool registered;
       private string command;
       private string category;
       private ActionList actions;

       public ActionManagerExporter(string cmd, string cat,bool isreg, ActionList acts)
       {
           registered = isreg;
           command = cmd;
           category = cat;
           actions = acts;
       }

        public ActionManagerExporter()
        {
           // Starting with an empty list keeps Actions non-null when the XML has no Actions
           // element.
           actions = new ActionList();
        }
        [XmlElement("Command")]
        public string Command
        {
            get { return command; }
            set { command = value; }
        }      

        [XmlElement("Category")]
        public string Category
        {
            // Category is stored as given but read upper-cased, so "ui" is serialized as "UI";
            // null stays null.
            get { return category == null ? null : category.ToUpper(); }
            set { category = value; }
        }

        [XmlElement("Registered")]
        public bool Registered
        {
            get { return registered; }
            set { registered = value; }
        }

        [XmlElement("Actions")]
        public ActionList Actions
        {
           get { return actions; }
           set { actions = value; }
        }

    public override string ToString()
    {
        return command;
    }
       
    }

}
