/*
 * Copies a player's birth date, ability, size and reputation values to a small binary file and
 * back, in one fixed order that both methods must keep in step.
 */
using System;
using System.IO;
using ZalsaTia.DataManagment;
using ZalsaTia.ProcessFunctions;
using ZalsaTia.GameObjects;

namespace ZalsaTia.FileIO
{
    public static class serialize
    {

        /// <summary>
        /// Writes the fields in the order the reader expects and returns false if a write fails.
        /// The FileStream is opened before the try, so an error opening the path reaches the caller
        /// as an exception.
        /// </summary>
        public static bool savePlayerToFile(string path, Player p)
        {
             FileStream fileStream = new FileStream(path, FileMode.OpenOrCreate, FileAccess.Write);
            BinaryWriter writer = new BinaryWriter(fileStream);
            try
            {
                writer.Write(p.Born.ToBinary());
                writer.Write(p.CA);
                writer.Write(p.PA);
                writer.Write(p.Height);
                writer.Write(p.Weight);
                writer.Write(p.WorldReputation);
                writer.Write(p.CurrentReputation);
                writer.Write(p.HomeReputation);
                writer.Flush();
                writer.Close();
                fileStream.Close();
                return true;
            }
            catch (Exception)
            {
                try { writer.Close(); } catch (Exception) { }
                fileStream.Dispose();
                return false;
            }
        }

        /// <summary>
        /// Fills the Player passed in and returns that same object after reading 20 bytes: an Int64
        /// date, two Int16, two single bytes, then three Int16. On a read error it returns null,
        /// and any fields already assigned to p before the error stay changed.
        /// </summary>
        public static Player readPlayerFromFile(string path, Player p)
        {
            
            FileStream fileStream = new FileStream(path, FileMode.Open, FileAccess.Read);
            BinaryReader reader = new BinaryReader(fileStream);
            try
            {
                p.Born = DateTime.FromBinary(reader.ReadInt64());
                p.CA = reader.ReadInt16();
                p.PA = reader.ReadInt16();
                p.Height = reader.ReadByte();
                p.Weight = reader.ReadByte();
                p.WorldReputation = reader.ReadInt16();
                p.CurrentReputation = reader.ReadInt16();
                p.HomeReputation = reader.ReadInt16();
                reader.Close();
                fileStream.Close();
                return p;
            }
            catch (Exception)
            {
                reader.Close();
                fileStream.Dispose();
                return null;
            }
        }
    }
}
