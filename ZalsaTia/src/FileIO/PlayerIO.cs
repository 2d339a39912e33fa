/*
 * Saves a player's fixed stats, reputations and attribute groups to a binary file and loads them
 * back onto a Player object. ReadPlayerAttributes must read exactly the fields
 * SavePlayerAttributes wrote, in the same order and with the same sizes. The two reflection
 * helpers share one property filter, so the group layouts match. Their filter differs from
 * HistoryIO's, so these files can't be read as history snapshots.
 */
using System;
using System.Collections.Generic;
using System.IO;
using ZalsaTia.GameObjects;
using System.Reflection;
using ZalsaTia.Converters;
using System.Windows;

namespace ZalsaTia.FileIO
{
    public static class PlayerIO
    {

        /// <summary>
        /// Writes the record and returns true; any exception is shown in a message box and yields
        /// false.
        /// </summary>
        public static bool SavePlayerAttributes(Player p,string filepath)
        {
            FileStream fs = null;
            try
            {
                fs = new FileStream(filepath, System.IO.FileMode.OpenOrCreate, System.IO.FileAccess.Write);
                BinaryWriter bw = new BinaryWriter(fs);
                //born date
                bw.Write((short) p.Born.DayOfYear);
                // The birth date is stored as a one-based day of year followed by the year, so 15
                // March 1990 becomes 74 and 1990.
                bw.Write((short)p.Born.Year);
                //other fixe stats
                bw.Write((byte)p.Height);
                // Height and Weight are cast to byte, which keeps only the low 8 bits, so a value
                // of 300 would be stored as 44; the reader reads each back as a single byte.
                bw.Write((byte)p.Weight);
                // CA, PA and the three reputations are written at their declared size, and
                // ReadPlayerAttributes reads each one back as an Int16.
                bw.Write(p.CA);
                bw.Write(p.PA);
                //reputation
                bw.Write(p.HomeReputation);
                bw.Write(p.CurrentReputation);
                bw.Write(p.WorldReputation);
                
                //natural and accquired properties
                writePropertiesToStream(p.GoalKeeperAttributes, fs, "");
                // These groups, starting with the goalkeeping group above, follow a fixed order
                // that the readPropertiesFromStream calls must mirror.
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
            catch (Exception e)
            {
                if (fs != null) fs.Close();
                MessageBox.Show(e.Message, "ERROR");
                return false;
            }
            
        }


        /// <summary>
        /// Writes each public Byte or SByte property as one signed byte, in GetProperties order;
        /// unlike the HistoryIO version, this filter keeps the caps and goals properties.
        /// </summary>
        private static void writePropertiesToStream(object obj, Stream fs, string exclude)
        {
            BinaryWriter bw = new BinaryWriter(fs);
            Type t = obj.GetType();
            PropertyInfo[] pchs = t.GetProperties();
            foreach (PropertyInfo p in pchs)
            {
                if (p.Name != "Nation" && p.Name != "Contract" && p.Name != "LoanContract" && p.Name != "Morale" && p.Name != "RelationsTotal" && p.Name != "Rating")
                {
                    if (p.PropertyType.Name == "Byte" || p.PropertyType.Name == "SByte")
                    {
                        bw.Write((sbyte) p.GetValue(obj, null));
                    }
                }
            }
            bw.Flush();
        }


        /// <summary>
        /// Reads a file written by SavePlayerAttributes straight into p's properties. Each value is
        /// set as soon as it is read, so values read before a failure stay applied. Any exception,
        /// such as a file shorter than the layout, is shown and yields false.
        /// </summary>
        public static bool ReadPlayerAttributes(Player p, string filepath)
        {
            System.IO.FileStream fs = null;
            try
            {
                fs = new System.IO.FileStream(filepath, System.IO.FileMode.Open, System.IO.FileAccess.Read);
                System.IO.BinaryReader sr = new System.IO.BinaryReader(fs);

                //born date
                short days = (short) sr.ReadInt16();
                short year = (short) sr.ReadInt16();
                int src_month, src_day;
                // DateConverter.dataCalculation splits the stored year and day count into a month
                // and day; it counts days from zero, and the file stores them from one.
                DateConverter.dataCalculation(year, days - 1, out src_month, out src_day);
                // Born is left unchanged unless both the year and the computed month are positive.
                if (year > 0 && src_month > 0)
                {
                    p.Born = new System.DateTime(year, src_month, src_day);
                }
                //other fixe stats
                p.Height = (byte)sr.ReadByte();
                p.Weight = (byte)sr.ReadByte();
                p.CA = (short) sr.ReadInt16();
                p.PA = (short) sr.ReadInt16();
                //reputation
                p.HomeReputation = (short)sr.ReadInt16();
                p.CurrentReputation = (short)sr.ReadInt16();
                p.WorldReputation = (short)sr.ReadInt16();
                //natural and accquired properties
                readPropertiesFromStream(p.GoalKeeperAttributes, sr, "");
                readPropertiesFromStream(p.HiddenAttributes, sr, "");
                readPropertiesFromStream(p.MentalAttributes, sr, "");
                readPropertiesFromStream(p.PersonalityAttributes, sr, "");
                readPropertiesFromStream(p.TechnicalAttributes, sr, "");
                readPropertiesFromStream(p.PhysicalAttributes, sr, "");
                readPropertiesFromStream(p.Positions, sr, "");
                sr.Close();
                return true;
            }
            catch (Exception e)
            {
                if (fs != null) fs.Close();
                MessageBox.Show(e.Message, "ERROR");
                return false;
            }
            


        }


        /// <summary>
        /// Sets each qualifying property of obj from the next signed byte, walking the same filter
        /// and order as writePropertiesToStream.
        /// </summary>
        private static void readPropertiesFromStream(object obj, BinaryReader sr, string exclude)
        {
            Type t = obj.GetType();
            PropertyInfo[] pchs = t.GetProperties();

            foreach (PropertyInfo p in pchs)
            {
                if (p.Name != "Nation" && p.Name != "Contract" && p.Name != "LoanContract" && p.Name != "Morale" && p.Name != "RelationsTotal" && p.Name != "Rating")
                {
                    if (p.PropertyType.Name == "Byte" || p.PropertyType.Name == "SByte")
                    {
                        p.SetValue(obj, sr.ReadSByte(), null);
                    }

                }
            }
        }

        /// <summary>
        /// Does the same scan as HistoryIO.getPlayerFilesNums but has no existence check and no
        /// catch, so a missing slot folder makes Directory.GetFiles throw to the caller.
        /// </summary>
        public static List<int> getPlayerFilesNums(Player p)
        {
            List<int> nums = null;
            int slot = Global.CurrentSaveGame;
            string progressPath = AppDomain.CurrentDomain.BaseDirectory + "\\Players Progress\\" + slot + "\\";
            string[] files = Directory.GetFiles(progressPath);
            nums = new List<int>();
            foreach (string f in files)
            {
                string fname = Path.GetFileName(f);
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
        
    }
}
