using System;
using System.Collections.Generic;
using System.Text;
using System.Xml.Serialization;
using System.Xml;
using System.IO;
using ZalsaTia.GameObjects;

namespace ZalsaTia.ActionsCenter
{
    /// <summary>
    /// Serialized as an "ActionsList" element. Because Actions carries XmlElement, each action is
    /// written as a direct "Action" child with no wrapping list element.
    /// </summary>
    [Serializable]
    [XmlRoot("ActionsList")]
    public class ActionList
    {
        private List<FMAction> _Actions;

        public ActionList()
        {
            _Actions = new List<FMAction>();
        }

        public void addAction(FMAction act)
        {
            _Actions.Add(act);
        }

        public void remAction(FMAction act)
        {
            _Actions.Remove(act);
        }

        public void clearActions()
        {
            _Actions.Clear();
        }

        [XmlElement("Action")]
        public List<FMAction> Actions
        {
            get
            {
                return _Actions;
            }
            set
            {
                _Actions = value;
            }
        }

        /// <summary>
        /// Appends to the current list rather than replacing it. Each line holds one action, and
        /// lines starting with ";", "*" or "#" are skipped. If reading fails partway, the actions
        /// parsed so far stay in the list.
        /// </summary>
        public void loadActions(String filename)
        {
            try
            {
                using (TextReader tr = new StreamReader(filename))
                {
                    string line;
                    // Counts every line, skipped ones included, so a log entry number matches its
                    // line in the file.
                    int PresetNum = 1;
                    StringBuilder sbLog = new StringBuilder();
                    while ((line = tr.ReadLine()) != null)
                    {
                        string erros = "";
                        if (line.StartsWith(";") || line.StartsWith("*") || line.StartsWith("#"))
                        {
                            sbLog.AppendLine("#" + PresetNum + " - Ignored");    
                            
                        }
                        else
                        {
                            FMAction a = textToAction(line, out erros);
                            if (a != null)
                            {
                                addAction(a);
                            }

                            if (!erros.Equals(""))
                            {
                                sbLog.AppendLine("#" + PresetNum + " - " + erros);
                            }
                            else
                            {
                                sbLog.AppendLine("#" + PresetNum + " - Action Added");
                            }
                        }
                        PresetNum++;
                    }
                }
            }
            catch (Exception e1)
            {
                throw;
            }



        }

        /// <summary>
        /// Overwrites the file with one line per action, in list order.
        /// </summary>
        public void saveActions(String filename)
        {
            try
            {
                using (TextWriter tw = new StreamWriter(filename))
                {
                    StringBuilder sb = new StringBuilder();

                    foreach (FMAction fm in this._Actions)
                    {
                        sb.AppendLine(actionToText(fm));
                    }

                    tw.Write(sb.ToString());
                    tw.Flush();
                }
            }
            catch (Exception e1)
            {
                throw;
            }
        }

        /// <summary>
        /// Reads "PLAYERSTAFF &lt;id&gt; SET &lt;attribute&gt; TO &lt;value&gt;", split on spaces
        /// with repeated spaces ignored. For example, "PLAYERSTAFF 1024 set Pace TO 15" gives ID
        /// 1024, attribute "Pace" and value "15". SET matches in any case, but the prefix matches
        /// only in upper case. The value must parse as an int, yet it is passed on as text.
        /// </summary>
        private FMAction textToAction(String act, out String erros)
        {
            erros = "";
            StringBuilder sb = new StringBuilder();
            String[] errrrr = { " " };
            String[] fields = act.Split(errrrr, StringSplitOptions.RemoveEmptyEntries);

            if (act.StartsWith("PLAYERSTAFF"))
            {
                UInt32 id = 0;
                Int32 value = -1;

                if (fields.Length < 6)
                {
                    erros = "ERROR - Wrong Action Format";
                    return null;
                }

                // These checks keep collecting, so one line reports all of its problems together.
                if (!UInt32.TryParse(fields[1], out id))
                {
                    sb.AppendLine("ERROR - No Object ID");
                }

                if (!fields[2].Equals("SET", StringComparison.InvariantCultureIgnoreCase))
                {
                    sb.AppendLine("ERROR - Wrong Action Format");
                }

                if (fields[3] == "")
                {
                    sb.AppendLine("ERROR - Wrong Action Format");
                }


                if (!int.TryParse(fields[5], out value))
                {
                    sb.AppendLine("ERROR - No Action Value");
                }

                if (sb.Length > 0)
                {
                    erros = sb.ToString();
                    return null;
                }

                return new FMAction(DestinationType.PlayerStaff, fields[3], fields[5], id);

            }

            return null;

        }

        /// <summary>
        /// Only PlayerStaff actions get a prefix. Any other destination yields a line that starts
        /// with a space.
        /// </summary>
        private String actionToText(FMAction action)
        {
            String ret = "";

            DestinationType dest = action.Destination;
            switch (dest)
            {
                case DestinationType.PlayerStaff:
                    ret = "PLAYERSTAFF";
                    break;
                default:
                    break;
            }

            ret = ret + " " + action.DestinationID + " SET " + action.Attribute + " TO " + action.Value;

            return ret;
        }


        #region NORVATEC3 - (LEGACY)

        private void loadXMLFile(String fname, Player p)
        {
        }

        private void loadXMLFileAux(XmlNode elem)
        {

        }

        #endregion

    }
}
