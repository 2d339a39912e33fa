/*
 * Keeps dated snapshots of a player's ratings as binary files under Players Progress\<save
 * slot>\<player ID> in the application folder. SavePlayerHistory writes one file named after the
 * current in-game date. GetPlayerHistoryPoints lists those files, parses each name back into a
 * date and reads the record through ReadPlayerHistory into a dictionary from name to value. The
 * writer and the reader share a fixed field order and the same reflection filter over the
 * attribute groups, so they must change together. Global.CurrentSaveGame picks the slot folder for
 * every call, so it has to be set first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ZalsaTia.GameObjects;
using System.IO;
using System.Reflection;
using ZalsaTia.Converters;
using System.Globalization;
using System.Threading;
using System.Windows;

namespace ZalsaTia.FileIO
{
    public static class HistoryIO
    {

        /// <summary>
        /// Writes a snapshot of the player's current values for the current in-game date and save
        /// slot. Returns false when the folder can't be made; any exception is shown in a message
        /// box and also yields false.
        /// </summary>
        public static bool SavePlayerHistory(Player p)
        {
            FileStream fs = null;
            try
            {
                // Creates the slot and player folders on demand; an empty string means creation
                // failed, and the method then returns false.
                string playerPath = CreateAndGetPlayerPath(p.ID);
                DateTime ingameDate = Global.IngameDate;

                if (playerPath != "")
                {
                    // File names follow one fixed dd-MM-yyyy pattern whatever the user's locale
                    // (a short date can hold slashes, which would split the name into folders);
                    // checkIfPlayerHasHistoryPointAtThisDate builds them the same way and
                    // GetPlayerHistoryPoints parses them day first under the same culture.
                    CultureInfo cInfo = System.Threading.Thread.CurrentThread.CurrentCulture;
                    System.Threading.Thread.CurrentThread.CurrentCulture = new CultureInfo("pt-PT");
                    string filename = playerPath + "\\" + ingameDate.ToString("dd-MM-yyyy") + ".fph";
                    System.Threading.Thread.CurrentThread.CurrentCulture = cInfo;

                    int CurrentSaveGame = Global.CurrentSaveGame;

                    fs = new FileStream(filename, FileMode.OpenOrCreate, FileAccess.Write);
                    BinaryWriter bw = new BinaryWriter(fs);

                    // The header is an Int32 slot, an Int16 zero-based day of year, an Int16 year
                    // and then the ID, which ReadPlayerHistory reads as an Int32; for 1 February
                    // the day field is 32 - 1 = 31.
                    bw.Write(CurrentSaveGame);
                    bw.Write((short)(Global.IngameDate.DayOfYear - 1));
                    bw.Write((short)Global.IngameDate.Year);
                    bw.Write(p.ID);
                    bw.Flush();

                    // ReadPlayerHistory reads each of these five values as an Int16, so their
                    // written size must stay at two bytes.
                    bw.Write(p.CA);
                    bw.Write(p.PA);
                    bw.Write(p.HomeReputation);
                    bw.Write(p.CurrentReputation);
                    bw.Write(p.WorldReputation);

                    // Seven attribute groups follow in this fixed order, with one signed byte per
                    // qualifying property; ReadPlayerHistory walks the groups in the same order.
                    writePropertiesToStream(p.GoalKeeperAttributes, fs, "");
                    writePropertiesToStream(p.HiddenAttributes, fs, "");
                    writePropertiesToStream(p.MentalAttributes, fs, "");
                    writePropertiesToStream(p.PersonalityAttributes, fs, "");
                    writePropertiesToStream(p.TechnicalAttributes, fs, "");
                    writePropertiesToStream(p.PhysicalAttributes, fs, "");
                    writePropertiesToStream(p.Positions, fs, "");
                    fs.Flush();

                    bw.Close();
                    fs.Close();
                    return true;
                }
                else return false;
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message, "ERROR");
                return false;
            }
            finally { if (fs != null) fs.Close(); }
        }

        /// <summary>
        /// Builds BaseDirectory\Players Progress\&lt;slot&gt;\&lt;ID&gt;, creating each missing
        /// level in turn, and returns that path. On any failure it shows the message and returns an
        /// empty string, which callers check. The read paths call it too, so reading history can
        /// create empty folders.
        /// </summary>
        public static string CreateAndGetPlayerPath(int ID)
        {
            try
            {
                int slot = Global.CurrentSaveGame;
                if (!Directory.Exists(AppDomain.CurrentDomain.BaseDirectory + "Players Progress"))
                {
                    Directory.CreateDirectory(AppDomain.CurrentDomain.BaseDirectory + "Players Progress");
                }
                if (!Directory.Exists(AppDomain.CurrentDomain.BaseDirectory + "Players Progress\\" + slot))
                {
                    Directory.CreateDirectory(AppDomain.CurrentDomain.BaseDirectory + "Players Progress\\" + slot);
                }
                if (!Directory.Exists(AppDomain.CurrentDomain.BaseDirectory + "Players Progress\\" + slot + "\\" + ID))
                {
                    Directory.CreateDirectory(AppDomain.CurrentDomain.BaseDirectory + "Players Progress\\" + slot + "\\" + ID);
                }
                return (AppDomain.CurrentDomain.BaseDirectory + "Players Progress\\" + slot + "\\" + ID);
            }
            catch (Exception e)
            {
                System.Windows.MessageBox.Show(e.Message);
                return "";
            }
        }

        /// <summary>
        /// Reports whether a snapshot exists for the given date, building the name with the same
        /// culture and pattern as SavePlayerHistory; as a side effect it may create the player
        /// folder.
        /// </summary>
        public static bool checkIfPlayerHasHistoryPointAtThisDate(int ID, DateTime date)
        {
            try
            {
                string playerPath = CreateAndGetPlayerPath(ID);
                if (playerPath != "")
                {
                    CultureInfo cInfo = System.Threading.Thread.CurrentThread.CurrentCulture;
                    System.Threading.Thread.CurrentThread.CurrentCulture = new CultureInfo("pt-PT");
                    string filename = playerPath + "\\" + date.ToString("dd-MM-yyyy") + ".fph";
                    System.Threading.Thread.CurrentThread.CurrentCulture = cInfo;

                    if (File.Exists(filename))
                    {
                        return true;
                    }
                    else return false;
                }
                else return false;
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message, "ERROR");
                return false;
            }
        }

        #region private methods
        /// <summary>
        /// Writes every public Byte or SByte property of obj as one signed byte, in the order
        /// GetProperties returns them, and skips the listed names. This list also skips the caps
        /// and goals properties that PlayerIO's copy keeps, so history files and attribute files
        /// have different layouts.
        /// </summary>
        private static void writePropertiesToStream(object obj, Stream fs, string exclude)
        {
            BinaryWriter bw = new BinaryWriter(fs);
            Type t = obj.GetType();
            PropertyInfo[] pchs = t.GetProperties();
            foreach (PropertyInfo p in pchs)
            {
                if (p.Name != "Nation" && p.Name != "Contract" && p.Name != "LoanContract" && p.Name != "IntCaps" && p.Name != "IntGoals" && p.Name != "U21Caps" && p.Name != "U21Goals" && p.Name != "Morale" && p.Name != "RelationsTotal" && p.Name != "Rating")
                {
                    if (p.PropertyType.Name == "Byte" || p.PropertyType.Name == "SByte")
                    {
                        bw.Write((sbyte)p.GetValue(obj, null));
                    }
                }
            }
            bw.Flush();
        }
        #endregion


        /// <summary>
        /// Reads one snapshot file into History, keyed by field or property name. Returns false
        /// with History null when the file belongs to another player. Returns false with an empty
        /// dictionary when the stored date doesn't give a positive year and month.
        /// </summary>
        public static bool ReadPlayerHistory(Player p, string filename, out Dictionary<string, object> History)
        {
            System.IO.FileStream fs = null;
            try
            {
                History = null;

                fs = new System.IO.FileStream(filename, System.IO.FileMode.Open, System.IO.FileAccess.Read);
                System.IO.BinaryReader sr = new System.IO.BinaryReader(fs);

                // The header must be read in the order it was written (4 + 2 + 2 + 4 bytes) before
                // the values.
                int slot = sr.ReadInt32();
                short days = (short)(sr.ReadInt16());
                short year = sr.ReadInt16();
                int playerID = sr.ReadInt32();

                if (playerID != p.ID) return false;

                History = new Dictionary<string, object>();

                int src_month, src_day;
                // DateConverter.dataCalculation turns the stored year and day count into a month
                // and day; the record is accepted only when the year and the month come out
                // positive.
                DateConverter.dataCalculation(year, days, out src_month, out src_day);

                if (year > 0 && src_month > 0)
                {
                    System.DateTime src_date = new System.DateTime(year, src_month, src_day);
                    History.Add("Date", src_date);
                }
                else return false;

                // These values are boxed as short and the attribute bytes as sbyte, so callers
                // must unbox them with exactly those types.
                History.Add("CA", sr.ReadInt16());
                History.Add("PA", sr.ReadInt16());
                History.Add("HomeReputation", sr.ReadInt16());
                History.Add("CurrentReputation", sr.ReadInt16());
                History.Add("WorldReputation", sr.ReadInt16());

                // Each call adds to the same dictionary and returns it; a property name that
                // appears in two groups makes Add throw, and that ends in the catch.
                History = readPropertiesFromStream(p.GoalKeeperAttributes, sr, "", History);
                History = readPropertiesFromStream(p.HiddenAttributes, sr, "", History);
                History = readPropertiesFromStream(p.MentalAttributes, sr, "", History);
                History = readPropertiesFromStream(p.PersonalityAttributes, sr, "", History);
                History = readPropertiesFromStream(p.TechnicalAttributes, sr, "", History);
                History = readPropertiesFromStream(p.PhysicalAttributes, sr, "", History);
                History = readPropertiesFromStream(p.Positions, sr, "", History);
                sr.Close();
                return true;
            }
            catch (Exception e)
            {
                History = null;
                MessageBox.Show(e.Message, "ERROR");
                return false;
            }
            finally { if (fs != null) fs.Close(); }
        }


        /// <summary>
        /// Collects every readable snapshot for the player, keyed by the date parsed from its file
        /// name, and returns them ordered by date. Returns null if anything throws, including an
        /// empty path from CreateAndGetPlayerPath, which DirectoryInfo rejects.
        /// </summary>
        public static Dictionary<DateTime, Dictionary<string, object>> GetPlayerHistoryPoints(Player p)
        {
            try
            {
                Dictionary<DateTime, Dictionary<string, object>> Dates = new Dictionary<DateTime, Dictionary<string, object>>();

                string playerPath = CreateAndGetPlayerPath(p.ID);
                DirectoryInfo di = new DirectoryInfo(playerPath);
                foreach (FileInfo fi in di.GetFiles("*.fph"))
                {
                    //FPH file found
                    CultureInfo cInfo = System.Threading.Thread.CurrentThread.CurrentCulture;
                    System.Threading.Thread.CurrentThread.CurrentCulture = new CultureInfo("pt-PT");
                    DateTime d;
                    // Files whose names don't parse as a date in the fixed culture are skipped,
                    // and so are files that ReadPlayerHistory rejects.
                    if (DateTime.TryParse(fi.Name.Replace(".fph", ""), out d))
                    {
                        Dictionary<string, object> data = null;
                        bool res = ReadPlayerHistory(p, fi.FullName, out data);

                        if (res) Dates.Add(d, data);
                    }
                    System.Threading.Thread.CurrentThread.CurrentCulture = cInfo;
                }

                // The dictionary is rebuilt from the sequence sorted by ticks, oldest date first.
                Dates = Dates.OrderBy(d => d.Key.Ticks).ToDictionary(d => d.Key, d => d.Value);

                return Dates;
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
                return null;
            }
        }

        /// <summary>
        /// Reads one signed byte per qualifying property into data under the property name, with
        /// the same filter and order as writePropertiesToStream; the values are not applied to obj.
        /// </summary>
        private static Dictionary<string, object> readPropertiesFromStream(object obj, BinaryReader sr, string exclude, Dictionary<string, object> data)
        {
            Type t = obj.GetType();
            PropertyInfo[] pchs = t.GetProperties();
            foreach (PropertyInfo p in pchs)
            {
                if (p.Name != "Nation" && p.Name != "Contract" && p.Name != "LoanContract" && p.Name != "IntCaps" && p.Name != "IntGoals" && p.Name != "U21Caps" && p.Name != "U21Goals" && p.Name != "Morale" && p.Name != "RelationsTotal" && p.Name != "Rating")
                {
                    if (p.PropertyType.Name == "Byte" || p.PropertyType.Name == "SByte")
                    {
                        data.Add(p.Name, sr.ReadSByte());
                    }

                }
            }
            return data;
        }


        /// <summary>
        /// Scans the slot folder for files named slot-ID-number.fph and returns the numbers sorted
        /// ascending. Returns null when the folder is missing or any error occurs.
        /// </summary>
        public static List<int> getPlayerFilesNums(Player p)
        {
            try
            {
                List<int> nums = null;
                int slot = Global.CurrentSaveGame;
                string progressPath = AppDomain.CurrentDomain.BaseDirectory + "\\Players Progress\\" + slot + "\\";
                if (!Directory.Exists(progressPath)) return null;
                string[] files = Directory.GetFiles(progressPath);
                nums = new List<int>();
                foreach (string f in files)
                {
                    string fname = Path.GetFileName(f);
                    // The prefix test alone also matches longer IDs: for slot 2 and ID 12,
                    // '2-123-4.fph' passes, but removing '2-12-' changes nothing, so '2-123-4'
                    // fails to parse and is dropped, while '2-12-4.fph' yields 4.
                    if (fname.StartsWith(slot + "-" + p.ID))
                    {
                        string number = fname.Replace(slot + "-" + p.ID + "-", "");
                        number = number.Replace(".fph", "");
                        int num = 0;
                        if (int.TryParse(number, out num))
                        {
                            nums.Add(num);
                        }
                    }
                }
                nums.Sort();
                return nums;
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
                return null;
            }
        }
    }
}
