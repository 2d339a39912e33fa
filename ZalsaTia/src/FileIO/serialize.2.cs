/*
 * Stores a player's birth date, ratings, height, weight and reputations in a short binary file and
 * reads them back into a given Player, field by field in one fixed order.
 */
using System;
using System.IO;
using ZalsaTia.GameObjects;

namespace ZalsaTia.FileIO
{

    public static class serialize
    {
        public static bool savePlayerToFile(String path, Player p)
        {
            // The stream is opened outside the try, so a failure to open or create the file is
            // thrown to the caller instead of returning false.
            FileStream fs = new FileStream(path, FileMode.OpenOrCreate, FileAccess.Write);
            BinaryWriter sw = new BinaryWriter(fs);
            try
            {
                // ToBinary keeps the DateTime Kind, which FromBinary restores when reading. The
                // reputations follow in World, Current, Home order, which readPlayerFromFile
                // repeats.
                sw.Write(p.Born.ToBinary());
                sw.Write(p.CA);
                sw.Write(p.PA);
                sw.Write(p.Height);
                sw.Write(p.Weight);
                sw.Write(p.WorldReputation);
                sw.Write(p.CurrentReputation);
                sw.Write(p.HomeReputation);
                sw.Flush();
                sw.Close();
                fs.Close();
                return true;
            }
            catch (Exception) { try { fs.Close(); } catch (Exception) { } return false; }
        }

        /// <summary>
        /// Returns the same p instance with its fields overwritten, or null on a read error, in
        /// which case p may already be partly updated.
        /// </summary>
        public static Player readPlayerFromFile(String path, Player p)
        {
            FileStream fs = new FileStream(path, FileMode.Open, FileAccess.Read);
            BinaryReader sr = new BinaryReader(fs);
            try
            {
                p.Born = DateTime.FromBinary(sr.ReadInt64());
                p.CA = sr.ReadInt16();
                p.PA = sr.ReadInt16();
                p.Height = sr.ReadByte();
                p.Weight = sr.ReadByte();
                p.WorldReputation = sr.ReadInt16();
                p.CurrentReputation = sr.ReadInt16();
                p.HomeReputation = sr.ReadInt16();
                sr.Close();
                fs.Close();
                return p;
            }
            catch (Exception) { fs.Close(); return null; }
        }
    }

}
