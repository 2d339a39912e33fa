/*
 * Builds a byte image of the game in memory and exposes it to the library through a temp file. The
 * constructor installs a generic version globally and writes the date and save game. AddPlayer
 * lays out a complete player, and tests may also poke Bytes or Int32 directly. Attach copies Bytes
 * to the file and points ProcessManager.fmProcess at it, so any change made later needs another
 * Attach. Dispose closes the stream and clears the global version.
 */
using System;
using System.IO;
using System.Reflection;
using System.Text;
using ZalsaTia.DataManagment;
using ZalsaTia.GameObjects;
using ZalsaTia.Offsets;
using ZalsaTia.ProcessFunctions;
using ZalsaTia.SupportedVersions;

namespace ZalsaTia.Tests
{
    /// <summary>
    /// A small memory image holding players at known addresses, read through file access. A
    /// generic version code selects the 12.1.0 layout and puts the in-game date at 0x10 and the
    /// save game ID at 0x20. Each player takes 0x400 bytes from its record address: the record with
    /// its person block, then its skills, personality, name text and nation.
    /// </summary>
    internal sealed class PlayerImage : IDisposable
    {
        /// <summary>
        /// Players at 0x100 and 0x500 fill up to 0x900, and raw test data at 0x1000 to 0x1208 still
        /// fits within 0x2000.
        /// </summary>
        public readonly byte[] Bytes = new byte[0x2000];
        private readonly string path = Path.GetTempFileName();

        public PlayerImage(DateTime date, int saveGame)
        {
            GENERIC_12_1_0 version = new GENERIC_12_1_0();
            version.LoadCode("Version TEST\nCurrentDateTime 0x10\nSaveGameID 0x20");
            // The version is static, which is why Dispose sets it back to null.
            Global.setGameVersion(version);
            Date(0x10, date);
            Int32(0x20, saveGame);
        }

        public void AddPlayer(int record, int id, sbyte attributes, sbyte positions, short ca, short pa, DateTime born)
        {
            int person = record + PlayerOffsets.PersonMemoryAddress;
            // These offsets keep all of a player's data within its 0x400 slot.
            int skills = record + 0x300, personality = record + 0x380, text = record + 0x3C0;
            foreach (FieldInfo f in typeof(SkillOffsets).GetFields(BindingFlags.Public | BindingFlags.Static))
            {
                // Each SkillOffsets field is a byte offset. The same value goes into the skills
                // and personality blocks, so every attribute reads as the given number.
                Bytes[skills + (byte)f.GetValue(null)] = (byte)attributes;
                Bytes[personality + (byte)f.GetValue(null)] = (byte)attributes;
            }
            // Positions are written after attributes, so they overwrite any offset the two share.
            foreach (FieldInfo f in typeof(PositionOffsets).GetFields(BindingFlags.Public | BindingFlags.Static))
                Bytes[skills + (byte)f.GetValue(null)] = (byte)positions;
            Int32(record + PlayerOffsets.SkillsAddress, skills);
            Int32(record + PlayerOffsets.PersonalityAddress, personality);
            Int16(record + PlayerOffsets.Ca, ca);
            Int16(record + PlayerOffsets.Pa, pa);
            Int16(record + PlayerOffsets.Condition, 10000);
            Int16(record + PlayerOffsets.Fitness, 10000);
            Int16(record + PlayerOffsets.WorldReputation, 5000);
            Bytes[record + PlayerOffsets.Height] = 180;
            Bytes[record + PlayerOffsets.Weight] = 75;
            Int32(person + PersonOffsets.ID, id);
            Date(person + PersonOffsets.DateOfBirth, born);
            Int32(person + PersonOffsets.FirstName, text);
            Int32(person + PersonOffsets.LastName, text + 8);
            // "Ana" is padded to 8 bytes so the last name "Silva" plus the ID starts at text + 8.
            // Both names are zero-terminated.
            Encoding.UTF8.GetBytes("Ana\0\0\0\0\0Silva" + id + "\0").CopyTo(Bytes, text);
            // The nationality points at record + 0x3F0, which AddPlayer leaves as zeros.
            Int32(person + PersonOffsets.Nationality, record + 0x3F0);
        }

        public void Attach(bool writable)
        {
            // This is a snapshot of Bytes. Writes made through a writable stream change the file,
            // not Bytes.
            File.WriteAllBytes(path, Bytes);
            ProcessManager.fmProcess = new GameProcess
            {
                accessMethod = AccessMethod.File,
                fileStream = new FileStream(path, FileMode.Open, writable ? FileAccess.ReadWrite : FileAccess.Read)
            };
        }

        public void Dispose()
        {
            if (ProcessManager.fmProcess != null) ProcessManager.fmProcess.fileStream.Close();
            ProcessManager.fmProcess = null;
            Global.setGameVersion(null);
            File.Delete(path);
        }

        private void Date(int address, DateTime d)
        {
            // The zero-based day of the year, then the year, each as 16 bits. For 2012-03-14 that
            // is 73 and 2012.
            Int16(address, (short)(d.DayOfYear - 1));
            Int16(address + 2, (short)d.Year);
        }

        private void Int16(int address, short value) { BitConverter.GetBytes(value).CopyTo(Bytes, address); }

        /// <summary>
        /// BitConverter uses the machine's byte order, which is little-endian on x86 and x64.
        /// </summary>
        public void Int32(int address, int value) { BitConverter.GetBytes(value).CopyTo(Bytes, address); }
    }
}
