/*
 * Saves a player's birth date, size, ratings and attribute values to a binary file and loads them
 * back into an existing Player. SavePlayerAttributes writes a fixed header followed by one signed
 * byte per byte or sbyte property of each attribute group, found by reflection.
 * ReadPlayerAttributes reads the same layout and assigns the values onto the player's current
 * attribute objects. Both sides must walk the same groups in the same order with the same
 * property-name filter.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using ZalsaTia.Converters;
using ZalsaTia.GameObjects;

namespace ZalsaTia.FileIO
{
    /// <summary>
    /// Esta Classe e a Classe Geral de Players Espeficicos
    /// </summary>
    public static class PlayerIO
    {
        #region Public Methods

        public static bool SavePlayerAttributes(Player p, String filepath)
        {
            try
            {
                FileStream fs = new FileStream(filepath, FileMode.OpenOrCreate, FileAccess.Write);
                BinaryWriter sw = new BinaryWriter(fs);
                // The birth day of year is stored as is (1 to 366), followed by the year, both as
                // Int16.
                sw.Write((short)p.Born.DayOfYear);
                sw.Write((short)p.Born.Year);
                // Height and Weight are read back as single bytes and the next five values as
                // Int16, so the written sizes must match.
                sw.Write(p.Height);
                sw.Write(p.Weight);
                sw.Write(p.CA);
                sw.Write(p.PA);
                sw.Write(p.HomeReputation);
                sw.Write(p.CurrentReputation);
                sw.Write(p.WorldReputation);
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
            catch (Exception e) { System.Windows.MessageBox.Show(e.Message, "ERROR"); return false; }
        }
        private static void writePropertiesToStream(Object obj, Stream fs, String exclude)
        {
            BinaryWriter sw = new BinaryWriter(fs);
            Type objType = obj.GetType();
            foreach (var prop in objType.GetProperties())
            {

                // Unlike HistoryIO, this filter lets IntCaps, IntGoals, U21Caps and U21Goals
                // through, so the two formats differ for any group that has those byte properties.
                if (prop.Name != "Nation" && prop.Name != "Contract" && prop.Name != "LoanContract" && prop.Name != "Morale" && prop.Name != "RelationsTotal" && prop.Name != "Rating"
                    && (prop.PropertyType.Name == "Byte" || prop.PropertyType.Name == "SByte"))
                {
                    sw.Write((sbyte)prop.GetValue(obj, null));
                }
            }

            sw.Flush();
        }

        public static bool ReadPlayerAttributes(Player p, String filepath)
        {
            FileStream fs = null;
            try
            {
                fs = new FileStream(filepath, FileMode.Open, FileAccess.Read);
                BinaryReader sr = new BinaryReader(fs);
                short dayOfYear = sr.ReadInt16();
                short fullYear = sr.ReadInt16();
                int month = 0;
                int day = 0;
                DateConverter.dataCalculation(fullYear, dayOfYear, out month, out day);
                // When the stored date is rejected, Born keeps its previous value and reading
                // continues with the rest of the file.
                if (fullYear > 0 && month > 0)
                {
                    p.Born = new DateTime(fullYear, month, day); ;
                }
                p.Height = sr.ReadByte();
                p.Weight = sr.ReadByte();
                p.CA = sr.ReadInt16();
                p.PA = sr.ReadInt16();
                p.HomeReputation = sr.ReadInt16();
                p.CurrentReputation = sr.ReadInt16();
                p.WorldReputation = sr.ReadInt16();
                // Values go into the existing attribute objects in place, in the same group order
                // SavePlayerAttributes uses.
                readPropertiesFromStream(p.GoalKeeperAttributes, sr, "");
                readPropertiesFromStream(p.HiddenAttributes, sr, "");
                readPropertiesFromStream(p.MentalAttributes, sr, "");
                readPropertiesFromStream(p.PersonalityAttributes, sr, "");
                readPropertiesFromStream(p.TechnicalAttributes, sr, "");
                readPropertiesFromStream(p.PhysicalAttributes, sr, "");
                readPropertiesFromStream(p.Positions, sr, "");
                readPropertiesFromStream(p.NewPositions, sr, "");
                sr.Close();
                
                return true;
            }
            catch (Exception e) { System.Windows.MessageBox.Show(e.Message, "ERROR"); return false; }
            finally { if (fs != null) fs.Close(); }
        }

        private static void readPropertiesFromStream(object obj, BinaryReader sr, String exclude)
        {
            Type objType = obj.GetType();
            foreach (var prop in objType.GetProperties())
            {
                // This must stay identical to the filter in writePropertiesToStream, or every
                // later byte is assigned to the wrong property.
                if (prop.Name != "Nation" && prop.Name != "Contract" && prop.Name != "LoanContract" && prop.Name != "Morale" && prop.Name != "RelationsTotal" && prop.Name != "Rating"
                    && (prop.PropertyType.Name == "Byte" || prop.PropertyType.Name == "SByte"))
                {
                    sbyte value = sr.ReadSByte();
                    // A byte property gets the stored sbyte reinterpreted unchecked, so -56 in the
                    // file becomes 200.
                    prop.SetValue(obj, prop.PropertyType == typeof(byte) ? (object)unchecked((byte)value) : value, null);
                }
            }
            
        }

        /// <summary>
        /// Same search as HistoryIO.getPlayerFilesNums, but with no try block or folder check, so a
        /// missing save game folder makes Directory.GetFiles throw to the caller.
        /// </summary>
        public static List<int> getPlayerFilesNums(Player p)
        {
                List<int> files = null;
                int saveGame = Global.CurrentSaveGame;
                String path = AppDomain.CurrentDomain.BaseDirectory + "\\Players Progress\\" + saveGame + "\\";
                string[] filenames = Directory.GetFiles(path);
                files = new List<int>();
                foreach (string filename in filenames)
                {
                    string file = filename.Replace(path,"");
                    if (file.StartsWith(saveGame + "-" + p.ID))
                    {
                        string fileint = file.Replace(saveGame + "-" + p.ID + "-","");
                        fileint = fileint.Replace(".fph", "");
                        int tmp = 0;
                        if (int.TryParse(fileint, out tmp))
                            files.Add(tmp);
                    }
                }
                files.Sort();
                return files;
            

        }

        #endregion
    }
}
