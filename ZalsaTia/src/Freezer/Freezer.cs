/*
 * Keeps chosen players' values fixed in a running game. Each player is stored as an XML snapshot,
 * and every refresh writes that snapshot back to memory. FrozePlayer builds the snapshot from the
 * live Player object and saves it in a folder for the current save game. It also keeps a copy in
 * FrozenPlayers, keyed by memory address, while AllPlayers maps player IDs to snapshot files.
 * loadData must run first for a save: it records saveID, reads the per-save config of frozen IDs
 * and reloads their files. RefreshPlayers then replays each stored snapshot through
 * loadPlayerByStream and the recursive loadXMLFileAux walkers, under a lock on FrozenPlayers.
 */
using ZalsaTia.DataManagment;
using ZalsaTia.GameObjects;
using ZalsaTia.Settings;
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Windows;
using System.Xml;
using System.Xml.Serialization;
using NORVATEC_Core.Managers;

using ZalsaTia.Offsets;
using System.Reflection;
using System.Linq;
using System.Globalization;
using System.Threading;
namespace ZalsaTia.Freezer
{
    public class Freezer
    {
        public static int REFRESH_INTERVAL_SECS = 5;
        /// <summary>
        /// Static, so it is shared by every Freezer instance; loadData is the only place that sets
        /// it.
        /// </summary>
        public static int saveID = 0;
        /// <summary>
        /// Within this class it is only ever set to false, by RefreshPlayers, when the in-game date
        /// goes backward or the save game has changed.
        /// </summary>
        public static bool isRunning = false;
        /// <summary>
        /// Per-save list of frozen player IDs. loadConfigFile replaces it, and FrozePlayer and
        /// RemPlayer edit it and write it back through saveConfigFile.
        /// </summary>
        public FreezerConfig Config;
        /// <summary>
        /// Holds element names, or Section.Element pairs, that loadXMLFileAux skips. RefreshPlayers
        /// fills it from the settings, so it stays null until the first refresh and loadXMLFileAux
        /// must not run before that.
        /// </summary>
        List<string> attributesToIgnore;
        /// <summary>
        /// Snapshot streams keyed by the player's memory address, not its ID. This dictionary is
        /// also the lock object for AddPlayer, AddTeam, RemPlayer and RefreshPlayers.
        /// </summary>
        private Dictionary<int, MemoryStream> FrozenPlayers = new Dictionary<int, MemoryStream>();
        /// <summary>
        /// Maps player ID to snapshot file path. loadData fills it from the save folder and
        /// FrozePlayer adds to it, so it lists players whether or not they are frozen right now.
        /// </summary>
        private Dictionary<int, string> AllPlayers = new Dictionary<int, string>();
        /// <summary>
        /// Latest in-game date seen by RefreshPlayers. It starts at DateTime.MinValue, so the first
        /// refresh always proceeds, and a date earlier than this stops refreshing.
        /// </summary>
        public static DateTime lastUpdateDT;
        public Freezer()
        {
        }

        /// <summary>
        /// Writes a snapshot of p to disk and to memory, unless a snapshot for the same memory
        /// address already exists. Both callers, AddPlayer and AddTeam, hold the FrozenPlayers lock
        /// around it.
        /// </summary>
        private void FrozePlayer(Player p)
        {
            try
            {
                // The check goes by memory address, so freezing the same player twice does
                // nothing.
                if (!FrozenPlayers.ContainsKey(p.MemoryAddress))
                {
                    if (!Directory.Exists(AppDomain.CurrentDomain.BaseDirectory + "Frozen Players"))
                    {
                        Directory.CreateDirectory(AppDomain.CurrentDomain.BaseDirectory + "Frozen Players");
                    }
                    // One subfolder per save game number keeps snapshots of different saves apart.
                    // loadData and the config helpers build the same path.
                    if (!Directory.Exists(AppDomain.CurrentDomain.BaseDirectory + "Frozen Players\\" + Global.CurrentSaveGame))
                    {
                        Directory.CreateDirectory(AppDomain.CurrentDomain.BaseDirectory + "Frozen Players\\" + Global.CurrentSaveGame);
                    }
                    string path = AppDomain.CurrentDomain.BaseDirectory + "Frozen Players\\" + Global.CurrentSaveGame + "\\";
                    // The file is named after the player ID; for example, ID 12345 gives
                    // 12345.xml. loadData gets the ID back by parsing this file name.
                    string fileName = path + p.ID + ".xml";

                    XmlDocument doc = new XmlDocument();
                    // Root element rss with a version attribute. The loaders start below it, at
                    // the Player element.
                    XmlNode docNode = doc.CreateElement("", "rss", "");
                    var elementVersion = ((XmlElement)docNode);
                    elementVersion.SetAttribute("version", "0.91");
                    doc.AppendChild(docNode);
                    XmlElement elementSection;
                    XmlElement elementParameter;
                    XmlElement root = doc.DocumentElement;
                    // Layout: Player holds General, Attributes (one section per attribute group),
                    // Positions, NewPositions and PPMs. Every leaf element carries its value in a
                    // Value attribute.
                    XmlElement elem = doc.CreateElement("Player");
                    XmlElement elemAux = doc.CreateElement("General");
                    elementParameter = doc.CreateElement("Name");
                    elementParameter.SetAttribute("Value", p.DisplayedName);
                    elemAux.AppendChild(elementParameter);
                    elementParameter = doc.CreateElement("UID");
                    elementParameter.SetAttribute("Value", p.ID + "");
                    elemAux.AppendChild(elementParameter);
                    elementParameter = doc.CreateElement("NationID");
                    elementParameter.SetAttribute("Value", p.Nation.ID + "");
                    elemAux.AppendChild(elementParameter);
                    elementParameter = doc.CreateElement("Born");
                    // Uses a fixed day-month-year format so the loaders can parse it back with
                    // TryParseExact; for example, 5 March 1990 is written as 05-03-1990.
                    elementParameter.SetAttribute("Value", p.Born.ToString("dd-MM-yyyy"));
                    elemAux.AppendChild(elementParameter);

                    elementParameter = doc.CreateElement("WorldRep");
                    // Concatenating with an empty string turns the value into text, and a null
                    // becomes an empty string, which the loaders' TryParse calls then reject.
                    elementParameter.SetAttribute("Value", p.WorldReputation + "");
                    elemAux.AppendChild(elementParameter);
                    elementParameter = doc.CreateElement("HomeRep");
                    elementParameter.SetAttribute("Value", p.HomeReputation + "");
                    elemAux.AppendChild(elementParameter);
                    elementParameter = doc.CreateElement("CurrentRep");
                    elementParameter.SetAttribute("Value", p.CurrentReputation + "");
                    elemAux.AppendChild(elementParameter);
                    elementParameter = doc.CreateElement("PA");
                    elementParameter.SetAttribute("Value", p.PA + "");
                    elemAux.AppendChild(elementParameter);
                    elementParameter = doc.CreateElement("CA");
                    elementParameter.SetAttribute("Value", p.CA + "");
                    elemAux.AppendChild(elementParameter);
                    // Written as Price, but no loader branch reads Price, Name or UID back into
                    // the player. UID is used only to check that a snapshot belongs to the player.
                    elementParameter = doc.CreateElement("Price");
                    elementParameter.SetAttribute("Value", p.AskValue + "");
                    elemAux.AppendChild(elementParameter);
                    elementParameter = doc.CreateElement("Height");
                    elementParameter.SetAttribute("Value", p.Height + "");
                    elemAux.AppendChild(elementParameter);
                    elementParameter = doc.CreateElement("Weight");
                    elementParameter.SetAttribute("Value", p.Weight + "");
                    elemAux.AppendChild(elementParameter);
                    elem.AppendChild(elemAux);

                    elemAux = doc.CreateElement("Attributes");

                    // Each section is named after the runtime type name of the attribute object.
                    // The loaders match sections against the names GoalKeeperAttributes,
                    // TechnicalAttributes and so on, and look up the Player property of that name,
                    // so these class names must stay equal to the property names for a restore to
                    // find them.
                    Type type = p.GoalKeeperAttributes.GetType();
                    elementSection = doc.CreateElement(type.Name);
                    // Every public property of the group is read through reflection and written,
                    // so new properties are saved without changing this code.
                    foreach (System.Reflection.PropertyInfo prop in type.GetProperties())
                    {
                        elementParameter = doc.CreateElement(prop.Name);
                        elementParameter.SetAttribute("Value", prop.GetValue(p.GoalKeeperAttributes, null) + "");
                        elementSection.AppendChild(elementParameter);
                    }
                    elemAux.AppendChild(elementSection);

                    type = p.TechnicalAttributes.GetType();
                    elementSection = doc.CreateElement(type.Name);
                    foreach (System.Reflection.PropertyInfo prop in type.GetProperties())
                    {
                        elementParameter = doc.CreateElement(prop.Name);
                        elementParameter.SetAttribute("Value", prop.GetValue(p.TechnicalAttributes, null) + "");
                        elementSection.AppendChild(elementParameter);
                    }
                    elemAux.AppendChild(elementSection);

                    type = p.MentalAttributes.GetType();
                    elementSection = doc.CreateElement(type.Name);
                    foreach (System.Reflection.PropertyInfo prop in type.GetProperties())
                    {
                        elementParameter = doc.CreateElement(prop.Name);
                        elementParameter.SetAttribute("Value", prop.GetValue(p.MentalAttributes, null) + "");
                        elementSection.AppendChild(elementParameter);
                    }
                    elemAux.AppendChild(elementSection);

                    type = p.PhysicalAttributes.GetType();
                    elementSection = doc.CreateElement(type.Name);
                    foreach (System.Reflection.PropertyInfo prop in type.GetProperties())
                    {
                        elementParameter = doc.CreateElement(prop.Name);
                        elementParameter.SetAttribute("Value", prop.GetValue(p.PhysicalAttributes, null) + "");
                        elementSection.AppendChild(elementParameter);
                    }
                    elemAux.AppendChild(elementSection);

                    type = p.HiddenAttributes.GetType();
                    elementSection = doc.CreateElement(type.Name);
                    foreach (System.Reflection.PropertyInfo prop in type.GetProperties())
                    {
                        elementParameter = doc.CreateElement(prop.Name);
                        elementParameter.SetAttribute("Value", prop.GetValue(p.HiddenAttributes, null) + "");
                        elementSection.AppendChild(elementParameter);
                    }
                    elemAux.AppendChild(elementSection);

                    type = p.PersonalityAttributes.GetType();
                    elementSection = doc.CreateElement(type.Name);
                    foreach (System.Reflection.PropertyInfo prop in type.GetProperties())
                    {
                        elementParameter = doc.CreateElement(prop.Name);
                        elementParameter.SetAttribute("Value", prop.GetValue(p.PersonalityAttributes, null) + "");
                        elementSection.AppendChild(elementParameter);
                    }
                    elemAux.AppendChild(elementSection);
                    elem.AppendChild(elemAux);
                    elemAux = doc.CreateElement("Positions");
                    // Positions and NewPositions are stored flat, without a section element. The
                    // loaders have no branch for them, so they are kept in the file but never
                    // written back.
                    type = p.Positions.GetType();
                    foreach (System.Reflection.PropertyInfo prop in type.GetProperties())
                    {
                        elementParameter = doc.CreateElement(prop.Name);
                        elementParameter.SetAttribute("Value", prop.GetValue(p.Positions, null) + "");
                        elemAux.AppendChild(elementParameter);
                    }
                    elem.AppendChild(elemAux);

                    elemAux = doc.CreateElement("NewPositions");
                    type = p.NewPositions.GetType();
                    foreach (PropertyInfo prop in type.GetProperties())
                    {
                        elementParameter = doc.CreateElement(prop.Name);
                        elementParameter.SetAttribute("Value", prop.GetValue(p.NewPositions, null) + "");
                        elemAux.AppendChild(elementParameter);
                    }
                    elem.AppendChild(elemAux);

                    elemAux = doc.CreateElement("PPMs");
                    // PreferedMoves is stored once as the whole number and then again as one
                    // element per bit; the loaders have no branch for PPMs either.
                    Int64 ppms = p.PreferedMoves;
                    elementParameter = doc.CreateElement("PPMVal");
                    elementParameter.SetAttribute("Value", ppms + "");
                    elemAux.AppendChild(elementParameter);

                    // GetBytes returns eight bytes, and BitArray numbers bits from the lowest bit
                    // of the first byte. On a little-endian machine, index i is therefore bit i of
                    // the value, and only the first 48 of the 64 bits are written.
                    byte[] bytes = BitConverter.GetBytes(ppms);
                    BitArray bArr = new BitArray(bytes);

                    for (int i = 0; i < 48; i++)
                    {
                        elementParameter = doc.CreateElement("PPM" + i);
                        int pos = i + 1;
                        // pos - 1 equals i. For example, a value of 5 has bits 0 and 2 set, giving
                        // PPM0=1, PPM1=0, PPM2=1 and 0 for all the rest.
                        if(bArr[pos - 1])
                            elementParameter.SetAttribute("Value", "1");
                        else
                            elementParameter.SetAttribute("Value", "0");
                        elemAux.AppendChild(elementParameter);
                    }

                    elem.AppendChild(elemAux);

                    root.AppendChild(elem);
                    // The file is written before the in-memory copy, so a snapshot exists on disk
                    // even if a later step in this block throws.
                    doc.Save(fileName);
                    // Uses the indexer rather than Add, so refreezing a player whose file is
                    // already listed overwrites the path instead of throwing.
                    AllPlayers[p.ID] = fileName;

                    // Save leaves the stream positioned at its end; loadPlayerByStream rewinds it
                    // before every load.
                    MemoryStream stream = new MemoryStream();
                    doc.Save(stream);
                    // Keyed by MemoryAddress, while AllPlayers uses the ID; RemPlayer and Contains
                    // look up by address as well.
                    FrozenPlayers.Add(p.MemoryAddress, stream);
                    // The ID is appended once and the config is rewritten right away, so loadData
                    // can refreeze this player at the next start when FreezePlayersAtStartup is
                    // on.
                    if (Config != null && Config.FrozenPlayers != null && !Config.FrozenPlayers.Contains(p.ID))
                    {
                        Config.FrozenPlayers.Add(p.ID);
                        saveConfigFile();
                    }
                }
            }
            catch (Exception ex)
            {
                // Queues the message box on the UI thread's dispatcher without waiting for it,
                // then writes the error log.
                Application.Current.Dispatcher.BeginInvoke(
                    System.Windows.Threading.DispatcherPriority.Normal,
                    new System.Windows.Threading.DispatcherOperationCallback(delegate
                    {
                        MessageBox.Show("An unexpected error occurred, please send the error.log file that was created in NORVATEC folder to support@editor-support.example", "ERROR - Data Update Thread", MessageBoxButton.OK, MessageBoxImage.Error);
                        return null;
                    }), null);
                NORVATECLogger.createErrorLog(ex);
            }
        }

        /// <summary>
        /// Applies one snapshot to the object at p.MemoryAddress; RefreshPlayers builds p from the
        /// address alone. Which loader runs depends on two check values read from game memory. Any
        /// exception is swallowed, so a bad snapshot is skipped silently and the refresh loop moves
        /// on.
        /// </summary>
        private void loadPlayerByStream(MemoryStream stream, Player p)
        {
            try
            {
                if (p != null)
                {
                    int addr = ProcessManager.ReadInt32(p.MemoryAddress + PlayerOffsets.PersonMemoryAddress);
                    int staffAddr = ProcessManager.ReadInt32(p.MemoryAddress + PlayerStaffOffsets.PersonMemoryAddress);
                    // The object counts as a player only when the value at the player offset
                    // equals this version's PlayerValue and the value at the staff offset differs
                    // from PlayerStaffValue. If the staff value matches, the staff loader runs
                    // instead; if neither holds, nothing is applied.
                    if (addr == Global.version.MemoryAddresses.PlayerValue && staffAddr != Global.version.MemoryAddresses.PlayerStaffValue)
                    {
                        //Player
                        XmlDocument doc = new XmlDocument();
                        // doc.Save left the position at the end; without this rewind, Load would
                        // find no content and throw.
                        stream.Position = 0;
                        doc.Load(stream);
                        XmlElement root = doc.DocumentElement;
                        XmlNode currentElement = root.FirstChild;
                        // The leading // makes XPath search the whole document, so the first UID
                        // in the file is used. A missing or unparsable UID does not stop the load;
                        // only a UID that parses and differs from p.ID does.
                        XmlNodeList nds = currentElement.SelectNodes("//UID/@Value");
                        int node;
                        if (nds != null && nds.Count > 0 && int.TryParse(nds[0].Value, out node) && node != p.ID)
                            return; //ignore file, since the player does not correspond.
                        // Example with grow on: a stored CA of 150 raises a live CA of 140 to 150,
                        // but a live CA of 160 is kept. With grow off, the live value becomes 150
                        // either way.
                        bool grow = NORVATECSettings.Config.FreezeAttributesCanIncrease;
                        // currentElement is the Player element, the root's first child.
                        if (currentElement != null && currentElement.Attributes.Count > 0)
                        {
                            // Only the presence of freezeMode on the Player element matters, not
                            // its value. FrozePlayer never writes it, so for files it creates the
                            // settings flag FreezeAttributesCanIncrease decides.
                            XmlNode freezeModeXML = currentElement.Attributes.GetNamedItem("freezeMode");
                            if (freezeModeXML != null)
                                grow = true;
                        }
                        // Starts from the root's children. The walker recurses into every
                        // descendant and acts on elements that have attributes.
                        foreach (XmlNode node2 in root.ChildNodes)
                        {
                            loadXMLFileAux(node2, ref p, grow);
                        }
                    }
                    else
                    {
                        //PlayerStaff
                        if (staffAddr == Global.version.MemoryAddresses.PlayerStaffValue)
                        {
                            XmlDocument doc = new XmlDocument();
                            stream.Position = 0;
                            doc.Load(stream);
                            XmlElement root = doc.DocumentElement;
                            // A PlayerStaff view over the same memory address. Its loader writes
                            // every stored value back without the UID check, the grow check or the
                            // ignore list.
                            PlayerStaff p2 = new PlayerStaff(p.MemoryAddress);
                            foreach (XmlNode node2 in root.ChildNodes)
                            {
                                loadXMLFileAux_PlayerStaff(node2, ref p2);
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Looks the player up by ID in ObjectManager.Players and loads its file. If the list is
        /// null or has no such ID, nothing happens and no error is shown.
        /// </summary>
        private void loadXMLFile(string fname, int id)
        {
            try
            {
                if (ObjectManager.Players != null)
                {
                    Player p = ObjectManager.Players.Find(pl => pl.ID == id);
                    if (p != null)
                    {
                        loadXMLFile(fname, p);
                    }
                }
            }
            catch (Exception ex)
            {
                Application.Current.Dispatcher.BeginInvoke(
                    System.Windows.Threading.DispatcherPriority.Normal,
                    new System.Windows.Threading.DispatcherOperationCallback(delegate
                    {
                        MessageBox.Show("An unexpected error occurred, please send the error.log file that was created in NORVATEC folder to support@editor-support.example", "ERROR - Data Update Thread", MessageBoxButton.OK, MessageBoxImage.Error);
                        return null;
                    }), null);
                NORVATECLogger.createErrorLog(ex);
            }
        }
        /// <summary>
        /// Reads a snapshot file into memory and registers it under p's memory address. It does not
        /// touch game memory; that waits for the next RefreshPlayers.
        /// </summary>
        private void loadXMLFile(string fname, Player p)
        {
            try
            {
                XmlDocument doc = new XmlDocument();
                // With no resolver, the loaded file cannot pull in external DTDs or entities.
                doc.XmlResolver = null;
                doc.Load(fname);
                MemoryStream stream = new MemoryStream();
                doc.Save(stream);
                // Add throws if this address already has a snapshot; the catch below then logs it
                // and shows the error box.
                FrozenPlayers.Add(p.MemoryAddress, stream);
            }
            catch (Exception ex)
            {
                Application.Current.Dispatcher.BeginInvoke(
                    System.Windows.Threading.DispatcherPriority.Normal,
                    new System.Windows.Threading.DispatcherOperationCallback(delegate
                    {
                        MessageBox.Show("An unexpected error occurred, please send the error.log file that was created in NORVATEC folder to support@editor-support.example", "ERROR - Data Update Thread", MessageBoxButton.OK, MessageBoxImage.Error);
                        return null;
                    }), null);
                NORVATECLogger.createErrorLog(ex);
            }
        }
        /// <summary>
        /// Staff version of loadXMLFileAux. It uses the same dispatch on the parent element's name,
        /// but writes every parsed value unconditionally and never consults the ignore list.
        /// </summary>
        private void loadXMLFileAux_PlayerStaff(XmlNode elem, ref PlayerStaff currentP)
        {
            if (elem.Attributes != null)
            {
                foreach (XmlAttribute att in elem.Attributes)
                {
                    if (elem.ParentNode != null)
                    {
                        PropertyInfo prop = currentP.GetType().GetProperty(elem.ParentNode.Name);
                        object aux = null;
                        // Dispatch goes by the parent element's name, so a value is recognised
                        // only inside its expected section.
                        if (elem.ParentNode.Name.Equals("GoalKeeperAttributes", StringComparison.InvariantCultureIgnoreCase))
                            aux = currentP.GoalKeeperAttributes;
                        else if (elem.ParentNode.Name.Equals("TechnicalAttributes", StringComparison.InvariantCultureIgnoreCase))
                            aux = currentP.TechnicalAttributes;
                        else if (elem.ParentNode.Name.Equals("MentalAttributes", StringComparison.InvariantCultureIgnoreCase))
                            aux = currentP.MentalAttributes;
                        else if (elem.ParentNode.Name.Equals("PhysicalAttributes", StringComparison.InvariantCultureIgnoreCase))
                            aux = currentP.PhysicalAttributes;
                        else if (elem.ParentNode.Name.Equals("HiddenAttributes", StringComparison.InvariantCultureIgnoreCase))
                            aux = currentP.HiddenAttributes;
                        else if (elem.ParentNode.Name.Equals("PersonalityAttributes", StringComparison.InvariantCultureIgnoreCase))
                            aux = currentP.PersonalityAttributes;
                        else if (elem.ParentNode.Name.Equals("General", StringComparison.InvariantCultureIgnoreCase))
                        {
                            if (elem.Name.Equals("NationID", StringComparison.InvariantCultureIgnoreCase))
                            {
                                int val;
                                if (int.TryParse(att.Value, out val))
                                    currentP.Nation = ObjectManager.Countries.Find(n => n.ID == val);
                            }
                            else if (elem.Name.Equals("Born", StringComparison.InvariantCultureIgnoreCase))
                            {
                                DateTime val;
                                if (DateTime.TryParseExact(att.Value, "dd-MM-yyyy", null, DateTimeStyles.None, out val))
                                    currentP.Born = val;
                            }
                            else if (elem.Name.Equals("IntCaps", StringComparison.InvariantCultureIgnoreCase))
                            {
                                byte val;
                                if (byte.TryParse(att.Value, out val))
                                {
                                    currentP.IntCaps = val;
                                }
                            }
                            else if (elem.Name.Equals("IntGoals", StringComparison.InvariantCultureIgnoreCase))
                            {
                                byte val;
                                if (byte.TryParse(att.Value, out val))
                                    currentP.IntGoals = val;
                            }
                            else if (elem.Name.Equals("U21Caps", StringComparison.InvariantCultureIgnoreCase))
                            {
                                byte val;
                                if (byte.TryParse(att.Value, out val))
                                {
                                    currentP.U21Caps = val;
                                }
                            }
                            else if (elem.Name.Equals("U21Goals", StringComparison.InvariantCultureIgnoreCase))
                            {
                                byte val;
                                if (byte.TryParse(att.Value, out val))
                                    currentP.U21Goals = val;
                            }
                            else if (elem.Name.Equals("WorldRep", StringComparison.InvariantCultureIgnoreCase))
                            {
                                Int16 val;
                                if (Int16.TryParse(att.Value, out val))
                                    currentP.WorldReputation = val;
                            }
                            else if (elem.Name.Equals("HomeRep", StringComparison.InvariantCultureIgnoreCase))
                            {
                                Int16 val;
                                if (Int16.TryParse(att.Value, out val))
                                    currentP.HomeReputation = val;
                            }
                            else if (elem.Name.Equals("CurrentRep", StringComparison.InvariantCultureIgnoreCase))
                            {
                                Int16 val;
                                if (Int16.TryParse(att.Value, out val))
                                    currentP.CurrentReputation = val;
                            }
                            else if (elem.Name.Equals("CA", StringComparison.InvariantCultureIgnoreCase))
                            {
                                Int16 val;
                                if (Int16.TryParse(att.Value, out val))
                                    currentP.CA = val;
                            }
                            else if (elem.Name.Equals("PA", StringComparison.InvariantCultureIgnoreCase))
                            {
                                Int16 val;
                                if (Int16.TryParse(att.Value, out val))
                                    currentP.PA = val;
                            }
                            else if (elem.Name.Equals("Height", StringComparison.InvariantCultureIgnoreCase))
                            {
                                byte val;
                                if (byte.TryParse(att.Value, out val))
                                    currentP.Height = val;
                            }
                            else if (elem.Name.Equals("Weight", StringComparison.InvariantCultureIgnoreCase))
                            {
                                byte val;
                                if (byte.TryParse(att.Value, out val))
                                    currentP.Weight = val;
                            }
                        }
                        if (prop != null && aux != null && prop.PropertyType.GetProperty(elem.Name).PropertyType == typeof(sbyte))
                        {
                            sbyte val;
                            if (sbyte.TryParse(att.Value, out val))
                                prop.PropertyType.GetProperty(elem.Name).SetValue(aux, val, null);
                        }
                    }
                }
            }
            // Depth-first recursion. The children of General and of each section are reached
            // through here, and their parent names drive the dispatch above.
            if (elem.HasChildNodes)
            {
                foreach (XmlNode n in elem.ChildNodes)
                {
                    loadXMLFileAux_PlayerStaff(n, ref currentP);
                }
            }
        }
        /// <summary>
        /// Recursive walker over one snapshot. For each element with attributes, it decides what to
        /// write from the parent's name: General entries go to fixed Player properties, and
        /// attribute-group entries go through reflection into the matching group object. When
        /// freezeMode_AlowsPlayerGrow is true, most values are written only if higher than the live
        /// value, so they can rise but are never lowered.
        /// </summary>
        private void loadXMLFileAux(XmlNode elem, ref Player currentP, bool freezeMode_AlowsPlayerGrow)
        {
            if (elem.Attributes != null)
            {
                foreach (XmlAttribute att in elem.Attributes)
                {
                    // Skips the element if the ignore list names it alone or as Parent.Element,
                    // both compared case-insensitively. For example, an entry CA skips every CA
                    // element, while General.Height skips only the Height under General.
                    if (elem.ParentNode != null && !attributesToIgnore.Contains(elem.Name, StringComparer.OrdinalIgnoreCase)
                        && !attributesToIgnore.Contains(elem.ParentNode.Name + "." + elem.Name, StringComparer.OrdinalIgnoreCase))
                    {
                        PropertyInfo prop = currentP.GetType().GetProperty(elem.ParentNode.Name);
                        // aux is set only for the six attribute sections, so the reflection step
                        // below does nothing for General, Positions, NewPositions or PPMs.
                        object aux = null;
                        if (elem.ParentNode.Name.Equals("GoalKeeperAttributes", StringComparison.InvariantCultureIgnoreCase))
                            aux = currentP.GoalKeeperAttributes;
                        else if (elem.ParentNode.Name.Equals("TechnicalAttributes", StringComparison.InvariantCultureIgnoreCase))
                            aux = currentP.TechnicalAttributes;
                        else if (elem.ParentNode.Name.Equals("MentalAttributes", StringComparison.InvariantCultureIgnoreCase))
                            aux = currentP.MentalAttributes;
                        else if (elem.ParentNode.Name.Equals("PhysicalAttributes", StringComparison.InvariantCultureIgnoreCase))
                            aux = currentP.PhysicalAttributes;
                        else if (elem.ParentNode.Name.Equals("HiddenAttributes", StringComparison.InvariantCultureIgnoreCase))
                            aux = currentP.HiddenAttributes;
                        else if (elem.ParentNode.Name.Equals("PersonalityAttributes", StringComparison.InvariantCultureIgnoreCase))
                            aux = currentP.PersonalityAttributes;
                        else if (elem.ParentNode.Name.Equals("General", StringComparison.InvariantCultureIgnoreCase))
                        {
                            // Each General value is parsed into its property's own type and
                            // skipped if it does not parse or is out of range; for example, 300
                            // fails byte.TryParse for IntCaps.
                            if (elem.Name.Equals("NationID", StringComparison.InvariantCultureIgnoreCase))
                            {
                                int val;
                                if (int.TryParse(att.Value, out val))
                                    currentP.Nation = ObjectManager.Countries.Find(n => n.ID == val);
                            }
                            else if (elem.Name.Equals("Born", StringComparison.InvariantCultureIgnoreCase))
                            {
                                DateTime val;
                                // Same format that FrozePlayer writes. The date is overwritten
                                // even in grow mode.
                                if (DateTime.TryParseExact(att.Value, "dd-MM-yyyy", null, DateTimeStyles.None, out val))
                                    currentP.Born = val;
                            }
                            else if (elem.Name.Equals("IntCaps", StringComparison.InvariantCultureIgnoreCase))
                            {
                                // FrozePlayer does not write IntCaps, IntGoals, U21Caps or
                                // U21Goals, so these are applied only from files that contain
                                // them.
                                byte val;
                                if (byte.TryParse(att.Value, out val))
                                {
                                    byte currentVal = currentP.IntCaps;
                                    if (freezeMode_AlowsPlayerGrow)
                                    {
                                        if (currentVal < val)
                                            currentP.IntCaps = val;
                                    }
                                    else
                                        currentP.IntCaps = val;
                                }
                            }
                            else if (elem.Name.Equals("IntGoals", StringComparison.InvariantCultureIgnoreCase))
                            {
                                byte val;
                                if (byte.TryParse(att.Value, out val))
                                {
                                    byte currentVal = currentP.IntGoals;
                                    if (freezeMode_AlowsPlayerGrow)
                                    {
                                        if (currentVal < val)
                                            currentP.IntGoals = val;
                                    }
                                    else
                                        currentP.IntGoals = val;
                                }
                            }
                            else if (elem.Name.Equals("U21Caps", StringComparison.InvariantCultureIgnoreCase))
                            {
                                byte val;
                                if (byte.TryParse(att.Value, out val))
                                {
                                    byte currentVal = currentP.U21Caps;
                                    if (freezeMode_AlowsPlayerGrow)
                                    {
                                        if (currentVal < val)
                                            currentP.U21Caps = val;
                                    }
                                    else
                                        currentP.U21Caps = val;
                                }
                            }
                            else if (elem.Name.Equals("U21Goals", StringComparison.InvariantCultureIgnoreCase))
                            {
                                byte val;
                                if (byte.TryParse(att.Value, out val))
                                {
                                    byte currentVal = currentP.U21Goals;
                                    if (freezeMode_AlowsPlayerGrow)
                                    {
                                        if (currentVal < val)
                                            currentP.U21Goals = val;
                                    }
                                    else
                                        currentP.U21Goals = val;
                                }
                            }
                            else if (elem.Name.Equals("WorldRep", StringComparison.InvariantCultureIgnoreCase) || elem.Name.Equals("WorldReputation", StringComparison.InvariantCultureIgnoreCase))
                            {
                                Int16 val;
                                if (Int16.TryParse(att.Value, out val))
                                {
                                    Int16 currentVal = currentP.WorldReputation;
                                    if (freezeMode_AlowsPlayerGrow)
                                    {
                                        if (currentVal < val)
                                            currentP.WorldReputation = val;
                                    }
                                    else
                                        currentP.WorldReputation = val;
                                }
                            }
                            else if (elem.Name.Equals("HomeRep", StringComparison.InvariantCultureIgnoreCase)
                                || elem.Name.Equals("HomeReputation", StringComparison.InvariantCultureIgnoreCase))
                            {
                                Int16 val;
                                if (Int16.TryParse(att.Value, out val))
                                {
                                    Int16 currentVal = currentP.HomeReputation;
                                    if (freezeMode_AlowsPlayerGrow)
                                    {
                                        if (currentVal < val)
                                            currentP.HomeReputation = val;
                                    }
                                    else
                                        currentP.HomeReputation = val;
                                }
                            }
                            else if (elem.Name.Equals("CurrentRep", StringComparison.InvariantCultureIgnoreCase)
                                || elem.Name.Equals("CurrentReputation", StringComparison.InvariantCultureIgnoreCase))
                            {
                                Int16 val;
                                if (Int16.TryParse(att.Value, out val))
                                {
                                    Int16 currentVal = currentP.CurrentReputation;
                                    if (freezeMode_AlowsPlayerGrow)
                                    {
                                        if (currentVal < val)
                                            currentP.CurrentReputation = val;
                                    }
                                    else
                                        currentP.CurrentReputation = val;
                                }
                            }
                            else if (elem.Name.Equals("CA", StringComparison.InvariantCultureIgnoreCase))
                            {
                                Int16 val;
                                if (Int16.TryParse(att.Value, out val))
                                {
                                    Int16 currentVal = currentP.CA;
                                    if (freezeMode_AlowsPlayerGrow)
                                    {
                                        if (currentVal < val)
                                            currentP.CA = val;
                                    }
                                    else
                                        currentP.CA = val;
                                }
                            }
                            else if (elem.Name.Equals("PA", StringComparison.InvariantCultureIgnoreCase))
                            {
                                Int16 val;
                                if (Int16.TryParse(att.Value, out val))
                                {
                                    Int16 currentVal = currentP.PA;
                                    if (freezeMode_AlowsPlayerGrow)
                                    {
                                        if (currentVal < val)
                                            currentP.PA = val;
                                    }
                                    else
                                        currentP.PA = val;
                                }
                            }
                            else if (elem.Name.Equals("Height", StringComparison.InvariantCultureIgnoreCase))
                            {
                                // Height and Weight are always overwritten, with no grow check.
                                byte val;
                                if (byte.TryParse(att.Value, out val))
                                    currentP.Height = val;
                            }
                            else if (elem.Name.Equals("Weight", StringComparison.InvariantCultureIgnoreCase))
                            {
                                byte val;
                                if (byte.TryParse(att.Value, out val))
                                    currentP.Weight = val;
                            }
                        }
                        // Section values must parse as sbyte (-128 to 127); anything else is
                        // skipped, and so are elements whose property is not an sbyte, such as the
                        // ID that FrozePlayer writes in every section.
                        if (prop != null && aux != null && prop.PropertyType.GetProperty(elem.Name).PropertyType == typeof(sbyte))
                        {
                            sbyte val;
                            if (sbyte.TryParse(att.Value, out val))
                            {
                                // The live value is read first so grow mode can compare it; for
                                // example, a stored 18 over a live 15 is raised to 18, while a
                                // live 19 is kept.
                                sbyte currentVal = (sbyte)prop.PropertyType.GetProperty(elem.Name).GetValue(aux, null);
                                if (freezeMode_AlowsPlayerGrow)
                                {
                                    if (currentVal < val)
                                        prop.PropertyType.GetProperty(elem.Name).SetValue(aux, val, null);
                                }
                                else
                                    prop.PropertyType.GetProperty(elem.Name).SetValue(aux, val, null);
                            }
                        }
                    }
                }
            }
            if (elem.HasChildNodes)
            {
                foreach (XmlNode n in elem.ChildNodes)
                {
                    loadXMLFileAux(n, ref currentP, freezeMode_AlowsPlayerGrow);
                }
            }
        }
        /// <summary>
        /// Called repeatedly to reapply every stored snapshot. It refreshes the ignore list first,
        /// because loadXMLFileAux reads it, and holds the FrozenPlayers lock for the whole pass.
        /// </summary>
        public void RefreshPlayers()
        {
            lock (FrozenPlayers)
            {
                attributesToIgnore = NORVATECSettings.Config.FreezerIgnorePlayerAttributes ?? new List<string>();
                DateTime dtRefresh = Global.IngameDate;
                // Proceeds when the in-game date equals or follows the last one seen. An earlier
                // date clears isRunning and returns without applying anything.
                if (lastUpdateDT <= dtRefresh)
                    lastUpdateDT = dtRefresh;
                else
                {
                    isRunning = false;
                    return;
                }
                // Keys are memory addresses, so new Player(id) builds a player at that address.
                // Once the save game differs from saveID, isRunning is cleared and the remaining
                // snapshots are not applied, but the loop still runs to the end.
                foreach (int id in FrozenPlayers.Keys)
                {
                    if (saveID == Global.CurrentSaveGame)
                        loadPlayerByStream(FrozenPlayers[id], new Player(id));
                    else
                        isRunning = false;
                }
            }
        }
        /// <summary>
        /// Starts from an empty FreezerConfig, so Config still holds an empty config when
        /// config.xml is missing or cannot be read; such errors are ignored.
        /// </summary>
        private void loadConfigFile()
        {
            try
            {
                Config = new FreezerConfig();
                string path = AppDomain.CurrentDomain.BaseDirectory + "Frozen Players\\" + Global.CurrentSaveGame;

                var serializer = new XmlSerializer(typeof(FreezerConfig));
                using (TextReader reader = new StreamReader(path + "\\config.xml"))
                {
                    Config = (FreezerConfig)serializer.Deserialize(reader);
                    reader.Close();
                }
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Overwrites config.xml in the current save's folder with Config. An access error gets its
        /// own message; any other error shows its message text.
        /// </summary>
        private void saveConfigFile()
        {
            try
            {
                string path = AppDomain.CurrentDomain.BaseDirectory + "Frozen Players\\" + Global.CurrentSaveGame;
                var serializer = new XmlSerializer(typeof(FreezerConfig));
                TextWriter writer = new StreamWriter(path + "\\config.xml");
                serializer.Serialize(writer, Config);
                writer.Close();
            }
            catch (Exception ex)
            {
                if (ex.GetType() == typeof(UnauthorizedAccessException))
                {
                    MessageBox.Show("An error occurred, NORVATEC needs to be executed with Administrative privileges.", "ERROR", MessageBoxButton.OK, MessageBoxImage.Error);
                }
                else
                {
                    MessageBox.Show("Error Saving NORVATEC Config File to:" + AppDomain.CurrentDomain.BaseDirectory + "\\config.xml" + "\nMessage: " + ex.Message);
                }
            }
        }

        /// <summary>
        /// Prepares the freezer for the current save: it reads config.xml, lists the snapshot files
        /// whose IDs match a loaded player, and, when FreezePlayersAtStartup is set, reloads those
        /// whose IDs are in Config.FrozenPlayers. ObjectManager.Players must be filled first, since
        /// both the file scan and the reload look players up there.
        /// </summary>
        public void loadData()
        {
            try
            {
                // The same per-save folder that FrozePlayer writes into.
                string path = AppDomain.CurrentDomain.BaseDirectory + "Frozen Players\\" + Global.CurrentSaveGame;
                string[] fileEntries;
                // RefreshPlayers applies snapshots only while this save stays loaded.
                saveID = Global.CurrentSaveGame;
                loadConfigFile();
                if (System.IO.Directory.Exists(path))
                {
                    // The *.xml pattern also matches config.xml. Its name does not parse as a
                    // number, so it is skipped, while 12345.xml yields ID 12345.
                    fileEntries = Directory.GetFiles(path, "*.xml");
                    foreach (string fileName in fileEntries)
                    {
                        FileInfo fi = new FileInfo(fileName);
                        uint uid;
                        if (uint.TryParse(fi.Name.Replace(fi.Extension, ""), out uid))
                        {
                            Player p = ObjectManager.Players.Find(pl => pl.ID == uid);
                            // Only files for players present in the loaded game are listed.
                            if (p != null)
                            {
                                AllPlayers.Add(p.ID, fi.FullName);
                            }
                        }
                    }
                }
                // Any snapshots held in memory are discarded before the startup reload.
                FrozenPlayers = new Dictionary<int, MemoryStream>();
                if (NORVATECSettings.Config != null && NORVATECSettings.Config.FreezePlayersAtStartup && AllPlayers != null)
                {
                    foreach (int uid in AllPlayers.Keys)
                    {
                        // A file alone does not refreeze a player; its ID must also be in the
                        // config list.
                        if (Config.FrozenPlayers != null && Config.FrozenPlayers.Contains(uid))
                        {
                            loadXMLFile(AllPlayers[uid], uid);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                NORVATECLogger.createErrorLog(ex);
                Application.Current.Dispatcher.BeginInvoke(
                    System.Windows.Threading.DispatcherPriority.Normal,
                    new System.Windows.Threading.DispatcherOperationCallback(delegate
                    {
                        MessageBox.Show("An unexpected error occurred, please send the error.log file that was created in NORVATEC folder to support@editor-support.example", "ERROR - Data Update Thread", MessageBoxButton.OK, MessageBoxImage.Error);
                        return null;
                    }), null);
            }
        }
        /// <summary>
        /// Freezes one player under the lock shared with RefreshPlayers, so a refresh never
        /// iterates while a snapshot is being added.
        /// </summary>
        public void AddPlayer(Player p)
        {
            lock (FrozenPlayers)
                FrozePlayer(p);
        }
        /// <summary>
        /// Freezes every player of the team under a single lock. FrozePlayer skips players already
        /// frozen, and a null team or roster does nothing.
        /// </summary>
        public void AddTeam(Team t)
        {
            if (t != null && t.Players != null)
            {
                lock (FrozenPlayers)
                {
                    foreach (Player p in t.Players)
                    {
                        FrozePlayer(p);
                    }
                }
            }
        }
        /// <summary>
        /// Unfreezes by dropping the player from the config list, saving the config and discarding
        /// the in-memory snapshot. The XML file and the AllPlayers entry remain, so the player
        /// still appears in PlayersList.
        /// </summary>
        public void RemPlayer(Player p)
        {
            lock (FrozenPlayers)
            {
                if (Config != null && Config.FrozenPlayers != null && Config.FrozenPlayers.Contains(p.ID))
                {
                    Config.FrozenPlayers.Remove(p.ID);
                    saveConfigFile();
                }
                FrozenPlayers.Remove(p.MemoryAddress);
            }
        }
        /// <summary>
        /// Checks by memory address; a null player throws inside and is reported as false.
        /// </summary>
        public bool Contains(Player p)
        {
            try
            {
                return FrozenPlayers.ContainsKey(p.MemoryAddress);
            }
            catch (Exception)
            {
                return false;
            }
        }
        /// <summary>
        /// Builds Player objects from the stored memory addresses, so each entry is a new object
        /// for that address rather than one taken from ObjectManager.Players.
        /// </summary>
        public List<Player> frozenPlayersList()
        {
            List<Player> toRet = new List<Player>();
            foreach (KeyValuePair<int, MemoryStream> pair in FrozenPlayers)
            {
                toRet.Add(new Player(pair.Key));
            }
            return toRet;
        }
        /// <summary>
        /// Returns the loaded players that have a snapshot file, frozen or not, looked up by ID.
        /// IDs with no matching player are left out.
        /// </summary>
        public List<Player> PlayersList()
        {
            List<Player> toRet = new List<Player>();
            foreach (KeyValuePair<int, string> pair in AllPlayers)
            {
                Player p = ObjectManager.Players.Find(p1 => p1.ID == pair.Key);
                if (p != null)
                    toRet.Add(p);
            }
            return toRet;
        }
    }
}
