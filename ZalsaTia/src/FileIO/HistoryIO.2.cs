/*
 * Keeps a dated history of a player's ratings, as one binary .fph file per in-game date under
 * Players Progress\<save game>\<player ID>, and reads it back. SavePlayerHistory writes a header
 * (save game, zero-based day of year, year, player ID), then five two-byte ratings, then one
 * signed byte per attribute property, found by reflection over the player's attribute groups.
 * ReadPlayerHistory reads the same layout into a name-to-value dictionary, and
 * GetPlayerHistoryPoints collects every file of one player keyed by the date in its file name. The
 * file holds no property names, so writer and reader must visit the same groups in the same order
 * with the same filter.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Data;
using ZalsaTia.Converters;
using System.IO;
using ZalsaTia.GameObjects;
using System.Windows;
using System.Threading;
using System.Globalization;
using NORVATEC.GameClasses;

namespace ZalsaTia.FileIO
{
    /// <summary>
    /// Esta Classes Esta Encarregue De Guardar Ao Longo Do Jogo O Historico Do Player
    /// </summary>
    public static class HistoryIO
    {
        #region Public Methods

        public static bool SavePlayerHistory(Player p)
        {
            FileStream fs = null;
            try
            {
                // This call also creates the folder tree. An empty result means that step failed
                // and has already shown its message.
                String path = CreateAndGetPlayerPath(p.ID);
                DateTime dt = Global.IngameDate;
                String filename = "";
                if (path != "")
                {
                    // The date is formatted under pt-PT and the thread culture is restored right
                    // after, so the file name does not depend on the user's culture.
                    // GetPlayerHistoryPoints parses the name back under the same culture.
                    CultureInfo currentCulture = Thread.CurrentThread.CurrentCulture;
                    Thread.CurrentThread.CurrentCulture = new CultureInfo("pt-PT");
                    filename = path + "\\" + dt.ToShortDateString() + ".fph";
                    Thread.CurrentThread.CurrentCulture = currentCulture;
                    int saveGame = Global.CurrentSaveGame;
                    // There is one file per in-game date, so saving twice on the same date writes
                    // into the same file.
                    fs = new FileStream(filename, FileMode.OpenOrCreate, FileAccess.Write);
                    BinaryWriter sw = new BinaryWriter(fs);
                    sw.Write(saveGame);
                    // DayOfYear is stored zero-based: 1 February is day 32 and is written as 31.
                    sw.Write((short)(Global.IngameDate.DayOfYear - 1));
                    sw.Write((short)Global.IngameDate.Year);
                    sw.Write(p.ID);
                    sw.Flush();
                    // ReadPlayerHistory reads these five values as Int16, in this order, so they
                    // must be written as two-byte values.
                    sw.Write(p.CA);
                    sw.Write(p.PA);
                    sw.Write(p.HomeReputation);
                    sw.Write(p.CurrentReputation);
                    sw.Write(p.WorldReputation);
                    // The eight attribute groups follow in a fixed order that ReadPlayerHistory
                    // repeats exactly. Adding, removing or reordering a byte or sbyte property in
                    // any group changes the layout, and older files then read wrongly.
                    writePropertiesToStream(p.GoalKeeperAttributes, fs, "");
                    writePropertiesToStream(p.HiddenAttributes, fs, "");
                    writePropertiesToStream(p.MentalAttributes, fs, "");
                    writePropertiesToStream(p.PersonalityAttributes, fs, "");
                    writePropertiesToStream(p.TechnicalAttributes, fs, "");
                    writePropertiesToStream(p.PhysicalAttributes, fs, "");
                    writePropertiesToStream(p.Positions, fs, "");
                    writePropertiesToStream(p.NewPositions, fs, "");

                    fs.Flush();
                    sw.Close();
                    fs.Close();
                    return true;

                }
                else
                    return false;

            }
            catch (Exception e) { System.Windows.MessageBox.Show(e.Message, "ERROR"); return false; }
            finally { if (fs != null) fs.Close(); }
        }

        public static string CreateAndGetPlayerPath(int ID)
        {
            try
            {
                // Each level (Players Progress, then save game number, then player ID) under the
                // application base directory is created only when missing.
                int saveGame = Global.CurrentSaveGame;
                if (!Directory.Exists(AppDomain.CurrentDomain.BaseDirectory + "Players Progress"))
                {
                    Directory.CreateDirectory(AppDomain.CurrentDomain.BaseDirectory + "Players Progress");
                }
                if (!Directory.Exists(AppDomain.CurrentDomain.BaseDirectory + "Players Progress\\" + saveGame))
                {
                    Directory.CreateDirectory(AppDomain.CurrentDomain.BaseDirectory + "Players Progress\\" + saveGame);
                }
                if (!Directory.Exists(AppDomain.CurrentDomain.BaseDirectory + "Players Progress\\" + saveGame + "\\" + ID))
                {
                    Directory.CreateDirectory(AppDomain.CurrentDomain.BaseDirectory + "Players Progress\\" + saveGame + "\\" + ID);
                }

                // For save game 3 and ID 42 this returns <base directory>Players Progress\3\42,
                // with no trailing separator.
                return AppDomain.CurrentDomain.BaseDirectory + "Players Progress\\" + saveGame + "\\" + ID;
            }
            catch (Exception e) { System.Windows.MessageBox.Show(e.Message); return ""; }
        }

        /// <summary>
        /// Builds the file name the same way SavePlayerHistory does and reports whether that file
        /// exists. Calling it creates the player's folders as a side effect.
        /// </summary>
        public static bool checkIfPlayerHasHistoryPointAtThisDate(int ID, DateTime date)
        {
            try
            {
                String path = CreateAndGetPlayerPath(ID);
                if (path != "")
                {
                    CultureInfo currentCulture = Thread.CurrentThread.CurrentCulture;
                    Thread.CurrentThread.CurrentCulture = new CultureInfo("pt-PT");
                    String filename = path + "\\" + date.ToShortDateString() + ".fph";
                    Thread.CurrentThread.CurrentCulture = currentCulture;
                    if (File.Exists(filename))
                        return true;
                    else
                        return false;
                }
                else
                    return false;
            }
            catch (Exception e) { System.Windows.MessageBox.Show(e.Message, "ERROR"); return false; }
        }

        #endregion   

        #region Private Methods

        /// <summary>
        /// Writes one byte for each public byte or sbyte property that is not in the name list, in
        /// GetProperties order. It relies on readPropertiesFromStream seeing the same order when it
        /// walks the same type.
        /// </summary>
        private static void writePropertiesToStream(Object obj, Stream fs, String exclude)
        {
            BinaryWriter sw = new BinaryWriter(fs);
            Type objType = obj.GetType();
            foreach (var prop in objType.GetProperties())
            {

                if (prop.Name != "Nation" && prop.Name != "Contract" && prop.Name != "LoanContract" && prop.Name != "IntCaps" && prop.Name != "IntGoals"
                    && prop.Name != "U21Caps" && prop.Name != "U21Goals" && prop.Name != "Morale" && prop.Name != "RelationsTotal" && prop.Name != "Rating"
                    && (prop.PropertyType.Name == "Byte" || prop.PropertyType.Name == "SByte"))
                {
                    // Converting through Int32 and truncating unchecked keeps the low eight bits:
                    // a byte of 200 is written as the sbyte -56, and readPropertiesFromStream
                    // returns it as -56.
                    sw.Write(unchecked((sbyte)Convert.ToInt32(prop.GetValue(obj, null))));
                }
            }

            sw.Flush();
        }


        /// <summary>
        /// Returns false, with History null, when the stored ID differs from p.ID or the stored
        /// date is rejected. p supplies only the ID and the attribute objects whose types drive the
        /// property walk; none of its values change.
        /// </summary>
        public static bool ReadPlayerHistory(Player p, String filename, out Dictionary<string, object> History)
        {
            FileStream fs = null;
            try
            {
                // Set first because the out parameter must be assigned on every return path,
                // including the ID mismatch below.
                History = null;
                fs = new FileStream(filename, FileMode.Open, FileAccess.Read);
                BinaryReader sr = new BinaryReader(fs);
                // The save game ID is read to advance the stream but is not compared with the
                // current save game.
                int saveGameID = sr.ReadInt32();
                short dayOfYear = sr.ReadInt16();
                short date = sr.ReadInt16();

                int ID = sr.ReadInt32();
                if (ID != p.ID)
                    return false;
                History = new Dictionary<string, object>();
                int monthp = 0, dayp = 0;
                // Month and day come from DateConverter.dataCalculation, using the stored year and
                // zero-based day. A non-positive year or month rejects the file.
                DateConverter.dataCalculation(date, dayOfYear, out monthp, out dayp);
                if (date > 0 && monthp > 0)
                {
                    History.Add("Date", new DateTime(date, monthp, dayp));
                }
                else
                    return false;
                History.Add("CA", sr.ReadInt16());
                History.Add("PA", sr.ReadInt16());
                History.Add("HomeReputation", sr.ReadInt16());
                History.Add("CurrentReputation", sr.ReadInt16());
                History.Add("WorldReputation", sr.ReadInt16());



                // Each value is stored as an sbyte under its property name. Dictionary.Add throws
                // when a name is already present, for example when two groups share a property
                // name, and the catch then returns false.
                History = readPropertiesFromStream(p.GoalKeeperAttributes, sr, "", History);
                History = readPropertiesFromStream(p.HiddenAttributes, sr, "", History);
                History = readPropertiesFromStream(p.MentalAttributes, sr, "", History);
                History = readPropertiesFromStream(p.PersonalityAttributes, sr, "", History);
                History = readPropertiesFromStream(p.TechnicalAttributes, sr, "", History);
                History = readPropertiesFromStream(p.PhysicalAttributes, sr, "", History);
                History = readPropertiesFromStream(p.Positions, sr, "", History);
                History = readPropertiesFromStream(p.NewPositions, sr, "", History);
                sr.Close();
                return true;
            }
            catch (Exception e) { History = null; System.Windows.MessageBox.Show(e.Message, "ERROR"); return false; }
            finally { if (fs != null) fs.Close(); }
        }

        /// <summary>
        /// Keys are the dates parsed from file names, not the Date stored inside each file. Files
        /// whose name is not a date, or that ReadPlayerHistory rejects, are skipped. The method
        /// returns null after a message box on any exception, including an empty path from
        /// CreateAndGetPlayerPath, which DirectoryInfo does not accept.
        /// </summary>
        public static Dictionary<DateTime, Dictionary<string, object>> GetPlayerHistoryPoints(Player p)
        {
            try
            {


                Dictionary<DateTime, Dictionary<string, object>> dataIdents = new Dictionary<DateTime, Dictionary<string, object>>();
                String path = CreateAndGetPlayerPath(p.ID);
                DirectoryInfo info = new DirectoryInfo(path);
                foreach (FileInfo file in info.GetFiles("*.fph"))
                {
                    CultureInfo currentCulture = Thread.CurrentThread.CurrentCulture;
                    // Parsing under pt-PT matches the culture SavePlayerHistory used to build the
                    // names.
                    Thread.CurrentThread.CurrentCulture = new CultureInfo("pt-PT");
                    DateTime tmp;
                    if (DateTime.TryParse(file.Name.Replace(".fph", ""), out tmp))
                    {
                        Dictionary<string, object> History = null;
                        if (ReadPlayerHistory(p, file.FullName, out History))
                        {
                            dataIdents.Add(tmp, History);
                        }
                    }
                    Thread.CurrentThread.CurrentCulture = currentCulture;
                }
                // Entries are re-inserted in ascending date order.
                dataIdents = dataIdents.OrderBy(d => d.Key.Ticks).ToDictionary(d => d.Key, d => d.Value);
                return dataIdents;
            }
            catch (Exception e) { MessageBox.Show(e.Message); return null; }
        }

        private static Dictionary<string, object> readPropertiesFromStream(Object obj, BinaryReader sr, String exclude, Dictionary<string, object> data)
        {
            Type objType = obj.GetType();
            foreach (var prop in objType.GetProperties())
            {
                if (prop.Name != "Nation" && prop.Name != "Contract" && prop.Name != "LoanContract" && prop.Name != "IntCaps" && prop.Name != "IntGoals"
                    && prop.Name != "U21Caps" && prop.Name != "U21Goals" && prop.Name != "Morale" && prop.Name != "RelationsTotal" && prop.Name != "Rating"
                    && (prop.PropertyType.Name == "Byte" || prop.PropertyType.Name == "SByte"))
                {
                    data.Add(prop.Name, sr.ReadSByte());
                }
            }
            return data;
        }

        /// <summary>
        /// Lists the numbers n from files named &lt;save&gt;-&lt;ID&gt;-&lt;n&gt;.fph directly in
        /// the save game folder, sorted ascending. Returns null if that folder is missing or on any
        /// error.
        /// </summary>
        public static List<int> getPlayerFilesNums(Player p)
        {
            try
            {
                List<int> files = null;
                int saveGame = Global.CurrentSaveGame;
                String path = AppDomain.CurrentDomain.BaseDirectory + "\\Players Progress\\" + saveGame + "\\";
                if (!Directory.Exists(path))
                {
                    return null;
                }
                string[] filenames = Directory.GetFiles(path);
                files = new List<int>();
                foreach (string filename in filenames)
                {
                    string file = filename.Replace(path, "");
                    // StartsWith alone also matches IDs with the same leading digits. For save 3
                    // and ID 42, "3-421-5.fph" passes here but is left as "3-421-5" after the
                    // replace, fails to parse and is skipped, while "3-42-7.fph" yields 7.
                    if (file.StartsWith(saveGame + "-" + p.ID))
                    {
                        string fileint = file.Replace(saveGame + "-" + p.ID + "-", "");
                        fileint = fileint.Replace(".fph", "");
                        int tmp = 0;
                        if (int.TryParse(fileint, out tmp))
                            files.Add(tmp);
                    }
                }
                files.Sort();
                return files;
            }
            catch (Exception e) { System.Windows.MessageBox.Show(e.Message); return null; }

        }

        #endregion
    }
}
