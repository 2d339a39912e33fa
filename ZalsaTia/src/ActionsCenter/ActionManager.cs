using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml;
using System.IO;
using System.Xml.Serialization;
using System.Windows;
using ZalsaTia.ActionsCenter.XML;
using NORVATEC_Core.Managers;
using ZalsaTia.DataManagment;
using ZalsaTia.GameObjects;
using ZalsaTia.Offsets;

namespace ZalsaTia.ActionsCenter
{
    /// <summary>
    /// Static registry of presets, keyed by the XML file path each preset was loaded from and is
    /// saved back to. Lookups by command name are case-insensitive linear scans that return the
    /// first match in dictionary enumeration order.
    /// </summary>
    public static class ActionManager
    {
        /// <summary>
        /// This is the list of all known Actions
        /// </summary>
        private static Dictionary<string, ActionManagerExporter> Actions = new Dictionary<string, ActionManagerExporter>();

        /// <summary>
        /// Category names are stored upper-cased. InsertAction adds each one only once, but
        /// addNewCategory does not check for duplicates.
        /// </summary>
        private static List<string> Categories = new List<string>();

        /// <summary>
        /// Property with access to the Dictionary 
        /// </summary>
        public static Dictionary<string, ActionManagerExporter> GetActions
        {
            get { return ActionManager.Actions; }
            set { ActionManager.Actions = value; }
        }

        /// <summary>
        /// Debug flag. If active, executing a preset by memory address writes a debug log.
        /// </summary>
        public static bool DEBUG = false;

        #region "Debug Messages"

        /// <summary>
        /// Generate the debug message header with some inputed info.
        /// </summary>
        /// <param name="command"></param>
        /// <param name="dest"></param>
        /// <returns></returns>
        public static String debugHeaderMessage(string command, DestinationType dest)
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("----------------------------------------------------------------");
            sb.AppendLine("EvvaZa  - Football Manager 2011 Real Time Editor - DEBUG LOG");
            sb.AppendLine("----------------------------------------------------------------");
            sb.AppendLine("(" + DateTime.Now.ToShortTimeString() + ") " + DateTime.Now.ToShortDateString());
            sb.AppendLine("Preset Executed : " + command);
            sb.AppendLine("Destination Type: " + dest);
            return sb.ToString();
        }

        /// <summary>
        /// Creates the Action Debug Log
        /// </summary>
        /// <param name="log"></param>
        public static void createActionsLog(String log)
        {
            try
            {
                // The log is appended to the Presets folder under the application base directory.
                // FileMode.Append creates the file but not the folder, and any failure shows a
                // message box instead of throwing.
                String path = AppDomain.CurrentDomain.BaseDirectory + "\\Presets\\debug.log";

                using (FileStream fs = new FileStream(path, FileMode.Append))
                {
                    using (StreamWriter sw = new StreamWriter(fs))
                    {
                        sw.WriteLine(log);
                        sw.Close();
                        fs.Close();
                    }
                }
            }
            catch (Exception e1)
            {
                MessageBox.Show("ERROR - Creating Error Preset Debug File, Message: " + e1.Message);
            }
        }

        #endregion

        #region ActionManager Methods

        /// <summary>
        /// Internal method for insert a new action and manage the Action Categories.
        /// </summary>
        /// <param name="path"></param>
        /// <param name="cmd"></param>
        private static void InsertAction(String path, ActionManagerExporter cmd)
        {
            ActionManagerExporter tmp;

            // Removing first lets Add reuse the key, since Add alone throws on a duplicate path.
            if (Actions.TryGetValue(path, out tmp))
            {
                Actions.Remove(path);
            }

            Actions.Add(path, cmd);

            if (!Categories.Contains(cmd.Category.ToUpper()))
            {
                Categories.Add(cmd.Category.ToUpper());
            }
        }

        /// <summary>
        /// Create a new Action
        /// </summary>
        /// <param name="path"></param>
        /// <param name="command"></param>
        /// <returns></returns>
        public static Boolean createNewAction(String path, ActionManagerExporter command)
        {
            // Refuses when a preset with the same command name, in any case, already exists, even
            // at a different path. In that case nothing is stored and the result is false.
            if (getCommand(command.Command) == null)
            {
                InsertAction(path, command);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Create and Save a new Action
        /// </summary>
        /// <param name="path"></param>
        /// <param name="command"></param>
        /// <returns></returns>
        public static Boolean createAndSaveNewAction(String path, ActionManagerExporter command)
        {
            if (createNewAction(path, command))
            {
                // Writes to the path the preset was just registered under.
                exoprtCommandToXML(command.Command);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Registers an Action on the Dictionary
        /// </summary>
        /// <param name="command"></param>
        /// <returns></returns>
        public static Boolean registerAction(String command)
        {
            // The flag change is saved at once by rewriting the preset's file. Returns false when
            // no preset has that name.
            foreach (KeyValuePair<string, ActionManagerExporter> kvp in Actions)
            {
                if (kvp.Value.Command.Equals(command, StringComparison.InvariantCultureIgnoreCase))
                {
                    kvp.Value.Registered = true;
                    // The file is rewritten even when the flag already had this value.
                    exoprtCommandToXML(command);
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Unregisters an Action on the Dictionary
        /// </summary>
        /// <param name="command"></param>
        /// <returns></returns>
        public static Boolean unRegisterAction(String command)
        {
            foreach (KeyValuePair<string, ActionManagerExporter> kvp in Actions)
            {
                if (kvp.Value.Command.Equals(command, StringComparison.InvariantCultureIgnoreCase))
                {
                    kvp.Value.Registered = false;
                    exoprtCommandToXML(command);
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Retrive the Action - ActionList collection
        /// </summary>
        /// <param name="command"></param>
        /// <returns></returns>
        public static ActionList getCommandActions(String command)
        {
            // Returns null when no name matches, and callers report that as "No Actions founded".
            foreach (KeyValuePair<string, ActionManagerExporter> kvp in Actions)
            {
                if (kvp.Value.Command.Equals(command, StringComparison.InvariantCultureIgnoreCase))
                {
                    return kvp.Value.Actions;
                }
            }
            return null;
        }

        /// <summary>
        /// Get the Command and Path
        /// </summary>
        /// <param name="command"></param>
        /// <returns></returns>
        public static KeyValuePair<String, ActionManagerExporter> getCommandAndPath(String command)
        {
            foreach (KeyValuePair<string, ActionManagerExporter> kvp in Actions)
            {
                if (kvp.Value.Command.Equals(command, StringComparison.InvariantCultureIgnoreCase))
                {
                    return kvp;
                }
            }

            // An empty key with a null value means not found, so callers test Value for null.
            return new KeyValuePair<string, ActionManagerExporter>("", null);
        }


        /// <summary>
        /// Retrieve the Command by its text
        /// </summary>
        /// <param name="command"></param>
        /// <returns></returns>
        public static ActionManagerExporter getCommand(String command)
        {
            foreach (KeyValuePair<string, ActionManagerExporter> kvp in Actions)
            {
                if (kvp.Value.Command.Equals(command, StringComparison.InvariantCultureIgnoreCase))
                {
                    return kvp.Value;
                }
            }

            return null;

        }


        /// <summary>
        /// Retrieve the Command Path by its text
        /// </summary>
        /// <param name="command"></param>
        /// <returns></returns>
        public static String getCommandPath(String command)
        {
            foreach (KeyValuePair<string, ActionManagerExporter> kvp in Actions)
            {
                if (kvp.Value.Command.Equals(command, StringComparison.InvariantCultureIgnoreCase))
                {
                    return kvp.Key;
                }
            }

            return null;
        }

        #endregion

        #region DO ACTIONS 

        /// <summary>
        /// Executes the Actions by the Command
        /// </summary>
        /// <param name="command"></param>
        /// <returns></returns>
        public static String doActions(String command)
        {
            // Returns an empty string when every action succeeded, or else one line per failed
            // action. Every action is attempted even after an earlier one fails, and completed
            // actions are not undone.
            if (ObjectManager.DataLoaded == GameLoadedStatus.Loaded)
            {

                ActionList al = getCommandActions(command);
                StringBuilder sb = new StringBuilder();

                if (al != null)
                {

                    foreach (FMAction fm in al.Actions)
                    {
                        Boolean success = fm.executeAction();
                        if (!success)
                        {
                            sb.AppendLine(fm.ToString() + " -> had problems executing..");
                        }
                    }

                    return sb.ToString();
                }

                return "No Actions founded";
            }
            else
            {
                return "Game is not Loaded";
            }
        }

        /// <summary>
        /// Executes an Overload of the Action - Normally used with Custom Commands
        /// </summary>
        /// <param name="command"></param>
        /// <param name="extraArg"></param>
        /// <returns></returns>
        public static String doActions(String command, String extraArg)
        {
            if (ObjectManager.DataLoaded == GameLoadedStatus.Loaded)
            {

                ActionList al = getCommandActions(command);
                StringBuilder sb = new StringBuilder();

                if (al != null)
                {
                    foreach (FMAction fm in al.Actions)
                    {
                        // ExtraArg is set on the FMAction held in the registry, so it stays set
                        // for later runs of the same preset. The single-argument overload never
                        // resets it.
                        fm.ExtraArg = extraArg;
                        Boolean success = fm.executeAction();
                        if (!success)
                        {
                            sb.AppendLine(fm.ToString() + " -> had problems executing..");
                        }

                    }

                    return sb.ToString();
                }

                return "No Actions founded";
            }
            else
            {
                return "Game is not Loaded";
            }
        }

        /// <summary>
        /// Executes an Overload of the Action - Normally used with Custom Commands
        /// </summary>
        /// <param name="command"></param>
        /// <param name="DestinationID"></param>
        /// <returns></returns>
        public static String doActions(String command, uint DestinationID)
        {
            if (ObjectManager.DataLoaded == GameLoadedStatus.Loaded)
            {

                ActionList al = getCommandActions(command);
                StringBuilder sb = new StringBuilder();

                if (al != null)
                {
                    foreach (FMAction fm in al.Actions)
                    {

                        Boolean success = fm.executeAction(DestinationID);
                        if (!success)
                        {
                            sb.AppendLine(fm.ToString() + " -> had problems executing..");
                        }

                    }

                    return sb.ToString();
                }

                return "No Actions founded";
            }
            else
            {
                return "Game is not Loaded";
            }
        }

        /// <summary>
        /// Apply the action to the selected Memory Address
        /// </summary>
        /// <param name="command"></param>
        /// <param name="DestinationAddress"></param>
        /// <param name="destType"></param>
        /// <returns></returns>
        public static String doActionsByMemoryAddress(String command, int DestinationAddress, DestinationType destType)
        {
            // An action runs when its destination equals destType or is reachable from it. A Club
            // target also runs ClubStaffMembers, TeamStaffMembers, TeamPlayers and Team actions.
            // Staff or Gamer runs ClubStaffMembers and TeamStaffMembers, and Player or PlayerStaff
            // runs TeamPlayers. Actions that do not match keep success false and are listed as
            // failed too.
            if (ObjectManager.DataLoaded == GameLoadedStatus.Loaded)
            {
                ActionList al = getCommandActions(command);
                StringBuilder sb = new StringBuilder();

                if (al != null)
                {
                    // The header is written once per run, before any action executes.
                    if (DEBUG)
                    {
                        createActionsLog(debugHeaderMessage(command, destType));
                    }

                    foreach (FMAction fm in al.Actions)
                    {
                        Boolean success = false;

                        if (fm.Destination == destType
                            || (destType == DestinationType.Club && (fm.Destination == DestinationType.ClubStaffMembers || fm.Destination == DestinationType.TeamStaffMembers || fm.Destination == DestinationType.TeamPlayers || fm.Destination == DestinationType.Team))
                            || ((destType == DestinationType.Staff || destType == DestinationType.Gamer) && ((fm.Destination == DestinationType.ClubStaffMembers || fm.Destination == DestinationType.TeamStaffMembers))
                            || ((destType == DestinationType.Player || destType == DestinationType.PlayerStaff) && (fm.Destination == DestinationType.TeamPlayers)))
                            )
                        {
                            // A Team action on a club goes to the address of the club's first
                            // team, with a null destination type. A club with no teams lists the
                            // action as failed.
                            if (fm.Destination == DestinationType.Team && destType == DestinationType.Club)
                            {
                                Club c = new Club(DestinationAddress);
                                if (c.Teams != null && c.Teams.Length > 0 && c.Teams[0] != null)
                                {
                                    success = fm.executeActionByMemoryAddress(c.Teams[0].MemoryAddress, null);
                                }
                            }
                            else
                            {
                                success = fm.executeActionByMemoryAddress(DestinationAddress, destType);
                            }
                        }

                        if (!success)
                        {
                            sb.AppendLine(fm.ToString() + " -> had problems executing..");
                        }
                    }

                    return sb.ToString();
                }

                return "No Actions founded";
            }
            else
            {
                return "Game is not Loaded";
            }
        }

        /// <summary>
        /// Executes an Overload of the Action - Normally used with Custom Commands
        /// </summary>
        /// <param name="command"></param>
        /// <param name="extraArg"></param>
        /// <param name="DestinationID"></param>
        /// <returns></returns>
        public static String doActions(String command, String extraArg, uint DestinationID)
        {
            if (ObjectManager.DataLoaded == GameLoadedStatus.Loaded)
            {

                ActionList al = getCommandActions(command);
                StringBuilder sb = new StringBuilder();

                if (al != null)
                {
                    foreach (FMAction fm in al.Actions)
                    {
                        Boolean success = fm.executeAction(DestinationID, extraArg);
                        if (!success)
                        {
                            sb.AppendLine(fm.ToString() + " -> had problems executing..");
                        }

                    }

                    return sb.ToString();
                }

                return "No Actions founded";
            }
            else
            {
                return "Game is not Loaded";
            }
        }


        /// <summary>
        /// Another way to access the memory address - applyCommand
        /// </summary>
        /// <param name="command"></param>
        /// <param name="memAdd"></param>
        /// <param name="destType"></param>
        /// <returns></returns>
        public static String ApplyTo(String command, int memAdd, DestinationType destType)
        {
            // Same as doActionsByMemoryAddress, with identical arguments and result.
            return doActionsByMemoryAddress(command, memAdd, destType);
        }

        #endregion

        #region IMPORT & EXPORT COMMANDS

        /// <summary>
        /// Export all Commands to XML Files
        /// </summary>
        /// <param name="path"></param>
        public static void exportCommandsToXML(String path)
        {
            try
            {
                // exoprtCommandToXML catches its own exceptions and shows a message, so one
                // failing preset does not stop the loop. Each preset gets its own file in the
                // folder path, named after its command, which loadAllPresets reads back.
                foreach (KeyValuePair<string, ActionManagerExporter> kvp in Actions)
                {
                    exoprtCommandToXML(Path.Combine(path, kvp.Value.Command + ".xml"), kvp.Value.Command);
                }
            }
            catch (Exception e1)
            {
                MessageBox.Show("An unexpected error occurred while saving Presets to XML, please send the error.log file that was created in NORVATEC folder to support@helpdesk.example", "ERROR", MessageBoxButton.OK, MessageBoxImage.Hand);
                NORVATECLogger.createErrorLog(e1);
            }
        }

        /// <summary>
        /// Import Command from XML file
        /// </summary>
        /// <param name="path"></param>
        public static Boolean importCommandFromXML(String path)
        {
            // DTDs are ignored and no resolver is set, so DTDs and external entities are not
            // processed. The preset is keyed by the file it came from, so later saves return to
            // that file. IO errors show their message and return false. Other errors, including
            // malformed XML, which XmlSerializer reports as InvalidOperationException, are logged
            // and also return false.
            try
            {

                XmlSerializer mySerial = new XmlSerializer(typeof(ActionManagerExporter));
                ActionManagerExporter cc;
                using (TextReader oTextReader = new StreamReader(path))
                {
                    XmlReaderSettings settings = new XmlReaderSettings();
                    settings.DtdProcessing = DtdProcessing.Ignore;
                    settings.XmlResolver = null;
                    cc = (ActionManagerExporter)mySerial.Deserialize(XmlReader.Create(oTextReader, settings));
                    oTextReader.Close();
                }

                InsertAction(path, cc);

                return true;
            }
            catch (IOException ioe)
            {
                MessageBox.Show("An error occurred when NORVATEC tried to load Presets from the XML files,\n\rError Message: " + ioe.Message, "ERROR", MessageBoxButton.OK, MessageBoxImage.Hand);
                return false;
            }
            catch (Exception e1)
            {
                MessageBox.Show("An unexpected error occurred while saving Presets to XML, please send the error.log file that was created in NORVATEC folder to support@helpdesk.example", "ERROR", MessageBoxButton.OK, MessageBoxImage.Hand);
                NORVATECLogger.createErrorLog(e1);
                return false;
            }
        }

        /// <summary>
        /// Export Command to the path
        /// </summary>
        /// <param name="path"></param>
        /// <param name="command"></param>
        public static void exoprtCommandToXML(String path, String command)
        {
            // Overwrites the given path, or writes nothing when the name is unknown. The registry
            // key is left unchanged, so later self-saves still go to the preset's original file.
            // Errors are shown in a message box, not thrown.
            try
            {
                XmlSerializer mySerial = new XmlSerializer(typeof(ActionManagerExporter));
                ActionManagerExporter cmd = getCommand(command);

                if (cmd != null)
                {
                    TextWriter oTextWriter = new StreamWriter(path);
                    mySerial.Serialize(oTextWriter, cmd);
                    oTextWriter.Close();
                }

            }
            catch (Exception e1)
            {
                System.Windows.MessageBox.Show("Error Saving Commands to XML" + e1.Message);
            }

        }

        /// <summary>
        /// Export Command to default path (self)
        /// </summary>
        /// <param name="command"></param>
        public static void exoprtCommandToXML(String command)
        {
            // Saves back to the path the preset is registered under. For an unknown name, Value is
            // null and nothing is written.
            try
            {
                XmlSerializer mySerial = new XmlSerializer(typeof(ActionManagerExporter));
                KeyValuePair<String, ActionManagerExporter> t = getCommandAndPath(command);
                ActionManagerExporter cmd = t.Value;
                if (cmd != null)
                {
                    TextWriter oTextWriter = new StreamWriter(t.Key);
                    mySerial.Serialize(oTextWriter, cmd);
                    oTextWriter.Close();
                }
            }
            catch (Exception e1)
            {
                System.Windows.MessageBox.Show("Error Saving Commands to XML" + e1.Message);
            }
        }
        #endregion

        #region Custom Methods

        /// <summary>
        /// Return List of Commands by destination
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        public static List<String> listCommands(DestinationType type)
        {
            // Includes registered and unregistered presets that have at least one action with
            // exactly this destination. The break lists each preset only once. Order follows
            // dictionary enumeration.
            List<String> list = new List<string>();

            foreach (KeyValuePair<string, ActionManagerExporter> kvp in Actions)
            {
                ActionList al = kvp.Value.Actions;

                if (al != null)
                {
                    foreach (FMAction fm in al.Actions)
                    {
                        if (fm.Destination == type)
                        {
                            list.Add(kvp.Value.Command);
                            break;
                        }
                    }
                }
            }

            return list;

        }

        /// <summary>
        /// Return The List of Registered Commands by destination if there is no actions in the command the command is ignored
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        public static List<String> listRegisteredCommands(DestinationType type)
        {
            List<String> list = new List<string>();

            foreach (KeyValuePair<string, ActionManagerExporter> kvp in Actions)
            {

                if (kvp.Value.Registered)
                {
                    ActionList al = kvp.Value.Actions;

                    if (al != null)
                    {
                        foreach (FMAction fm in al.Actions)
                        {
                            if (fm.Destination == type)
                            {
                                list.Add(kvp.Value.Command);
                                break;
                            }
                        }
                    }
                }
            }

            return list;
        }

        /// <summary>
        /// Return the list of Registered Commands by destination with Categories
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        public static Dictionary<String, List<String>> listRegisteredCommandsWithCategory(DestinationType type)
        {
            Dictionary<String, List<String>> list = new Dictionary<string, List<string>>();

            foreach (KeyValuePair<string, ActionManagerExporter> kvp in Actions)
            {

                if (kvp.Value.Registered)
                {
                    ActionList al = kvp.Value.Actions;

                    if (al != null)
                    {
                        foreach (FMAction fm in al.Actions)
                        {
                            // Same matching as doActionsByMemoryAddress, except a Gamer type here
                            // matches only Gamer actions.
                            if (fm.Destination == type 
                                || (type == DestinationType.Club 
                                && (fm.Destination == DestinationType.ClubStaffMembers 
                                || fm.Destination == DestinationType.TeamStaffMembers 
                                || fm.Destination == DestinationType.TeamPlayers
                                || fm.Destination == DestinationType.Team
                                ))
                                || (type == DestinationType.Staff
                                && (fm.Destination == DestinationType.ClubStaffMembers
                                || fm.Destination == DestinationType.TeamStaffMembers
                                ))
                                || ((type == DestinationType.Player || type == DestinationType.PlayerStaff)
                                && (fm.Destination == DestinationType.TeamPlayers
                                ))
                                )
                            {
                                List<string> tmp = null;

                                // Groups by Category exactly as stored, not upper-cased, so
                                // grouping is case-sensitive, unlike the Categories list. The
                                // break adds each preset at most once.
                                if (list.TryGetValue(kvp.Value.Category, out tmp))
                                {
                                    tmp.Add(kvp.Value.Command);
                                    break;
                                }
                                else
                                {
                                    tmp = new List<string>();
                                    tmp.Add(kvp.Value.Command);
                                    list.Add(kvp.Value.Category, tmp);
                                    break;
                                }
                            }
                        }
                    }
                }
            }

            return list;
        }


        /// <summary>
        /// Return the list of Registered Commands that have an action with a Destination ID, grouped by Category
        /// </summary>
        /// <returns></returns>
        public static Dictionary<String, List<String>> listRegisteredCommandsWithCategory()
        {
            Dictionary<String, List<String>> list = new Dictionary<string, List<string>>();

            foreach (KeyValuePair<string, ActionManagerExporter> kvp in Actions)
            {

                if (kvp.Value.Registered)
                {
                    ActionList al = kvp.Value.Actions;

                    if (al != null)
                    {
                        foreach (FMAction fm in al.Actions)
                        {
                            // A nonzero DestinationID means the action carries its own target.
                            // Presets whose actions all have ID 0 are left out.
                            if (fm.DestinationID > (uint)0)
                            {
                                List<string> tmp = null;

                                if (list.TryGetValue(kvp.Value.Category, out tmp))
                                {
                                    tmp.Add(kvp.Value.Command);
                                    break;
                                }
                                else
                                {
                                    tmp = new List<string>();
                                    tmp.Add(kvp.Value.Command);
                                    list.Add(kvp.Value.Category, tmp);
                                    break;
                                }
                            }
                        }
                    }
                }
            }

            return list;
        }

        /// <summary>
        /// Check If a Preset is Registered
        /// </summary>
        /// <param name="command"></param>
        /// <returns></returns>
        public static Boolean IsRegistered(String command)
        {
            foreach (KeyValuePair<string, ActionManagerExporter> kvp in Actions)
            {
                // True when any preset with this name is registered, not only the first one found.
                if (kvp.Value.Command.Equals(command, StringComparison.InvariantCultureIgnoreCase) && kvp.Value.Registered)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Add a new Category
        /// </summary>
        /// <param name="cat"></param>
        public static void addNewCategory(String cat)
        {
            Categories.Add(cat.ToUpper());
        }

        /// <summary>
        /// Get all Categories
        /// </summary>
        /// <returns></returns>
        public static List<String> getCategories()
        {
            // Returns the live list, so changes made by the caller change the registry.
            return Categories;
        }

        /// <summary>
        /// Loads all Presets on the specified path and its subfolders.
        /// </summary>
        /// <param name="path"></param>
        public static void loadAllPresets(String path)
        {
            // Depth-first: a folder's files load before its subfolders. Each file's import errors
            // are shown by importCommandFromXML. A folder that cannot be listed silently stops
            // loading there and in its remaining subfolders. A three-letter extension pattern like
            // "*.xml" in GetFiles also matches longer extensions that start with it.
            try
            {
                foreach (String file in System.IO.Directory.GetFiles(path, "*.xml"))
                {
                    importCommandFromXML(file);
                }

                foreach (String folder in System.IO.Directory.GetDirectories(path))
                {
                    loadAllPresets(folder);
                }
            }
            catch (Exception) { }
        }



        #endregion

    }
}
