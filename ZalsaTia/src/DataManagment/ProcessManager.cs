/*
 * Reads and writes the game's memory for every game object. With process access the bytes go
 * through ReadProcessMemory and WriteProcessMemory on fmProcess.Pointer; with file access the file
 * offset is the address, read from fmProcess.fileStream and written to it when it is writable.
 * Lists in memory are headers of three pointers {begin, end, capacity}.
 */
using System;
using System.IO;
using System.Text;
using ZalsaTia.ProcessFunctions;

namespace ZalsaTia.DataManagment
{
    public static class ProcessManager
    {
        /// <summary>
        /// The game that every read and write goes to, set by GameManager when it attaches.
        /// </summary>
        public static GameProcess fmProcess;

        /// <summary>
        /// Longest text read when the caller gives no limit.
        /// </summary>
        private const int DefaultMaxChars = 256;

        /// <summary>
        /// The highest address the game may use: the end of a 32-bit process's user space.
        /// </summary>
        public static int GetProcessEndPoint(IntPtr pointer)
        {
            return 0x7FFEFFFF;
        }

        private static byte[] Read(int address, int size)
        {
            byte[] buffer = new byte[size];
            if (fmProcess == null) return buffer;
            if (fmProcess.accessMethod == AccessMethod.File)
            {
                Stream stream = fmProcess.fileStream;
                if (stream == null || address < 0 || address >= stream.Length) return buffer;
                lock (stream)
                {
                    stream.Seek(address, SeekOrigin.Begin);
                    int done = 0, n;
                    while (done < size && (n = stream.Read(buffer, done, size - done)) > 0) done += n;
                }
            }
            else
            {
                IntPtr read;
                MemoryAPI.ReadProcessMemory(fmProcess.Pointer, new IntPtr(address), buffer, (uint)size, out read);
            }
            return buffer;
        }

        private static void Write(byte[] buffer, int address)
        {
            if (fmProcess == null) return;
            if (fmProcess.accessMethod == AccessMethod.File)
            {
                Stream stream = fmProcess.fileStream;
                if (stream == null || !stream.CanWrite || address < 0) return;
                lock (stream)
                {
                    stream.Seek(address, SeekOrigin.Begin);
                    stream.Write(buffer, 0, buffer.Length);
                    stream.Flush();
                }
            }
            else
            {
                IntPtr written;
                MemoryAPI.WriteProcessMemory(fmProcess.Pointer, new IntPtr(address), buffer, (uint)buffer.Length, out written);
            }
        }

        public static int ReadInt32(int address) { return BitConverter.ToInt32(Read(address, 4), 0); }
        public static uint ReadUInt32(int address) { return BitConverter.ToUInt32(Read(address, 4), 0); }
        public static short ReadInt16(int address) { return BitConverter.ToInt16(Read(address, 2), 0); }
        public static long ReadInt64(int address) { return BitConverter.ToInt64(Read(address, 8), 0); }
        public static byte ReadByte(int address) { return Read(address, 1)[0]; }
        public static sbyte ReadSByte(int address) { return (sbyte)Read(address, 1)[0]; }
        public static float ReadFloat(int address) { return BitConverter.ToSingle(Read(address, 4), 0); }

        /// <summary>
        /// A date is an Int16 zero-based day of the year followed by an Int16 year. A year the
        /// calendar cannot hold gives DateTime.MinValue.
        /// </summary>
        public static DateTime ReadDateTime(int address)
        {
            byte[] data = Read(address, 4);
            int day = BitConverter.ToInt16(data, 0);
            int year = BitConverter.ToInt16(data, 2);
            if (year < 1 || year > 9998) return DateTime.MinValue;
            return new DateTime(year, 1, 1).AddDays(day);
        }

        /// <summary>
        /// The address holds a pointer to the text, which ends at its first zero byte or after
        /// maxChars bytes. A null pointer gives an empty string.
        /// </summary>
        public static string ReadString(int address, int? maxChars = null)
        {
            int pointer = ReadInt32(address);
            if (pointer == 0) return "";
            byte[] data = Read(pointer, maxChars ?? DefaultMaxChars);
            int length = Array.IndexOf(data, (byte)0);
            return Encoding.UTF8.GetString(data, 0, length < 0 ? data.Length : length);
        }

        /// <summary>
        /// The last argument is taken by callers that write pointers; the bytes written are the same.
        /// </summary>
        public static void WriteInt32(int value, int address, bool isValue = true) { Write(BitConverter.GetBytes(value), address); }
        public static void WriteInt16(int value, int address) { Write(BitConverter.GetBytes((short)value), address); }
        public static void WriteInt64(long value, int address) { Write(BitConverter.GetBytes(value), address); }
        public static void WriteByte(byte value, int address) { Write(new byte[] { value }, address); }
        public static void WriteSByte(sbyte value, int address) { Write(new byte[] { (byte)value }, address); }
        public static void WriteFloat(float value, int address) { Write(BitConverter.GetBytes(value), address); }

        public static void WriteDateTime(DateTime value, int address)
        {
            byte[] data = new byte[4];
            BitConverter.GetBytes((short)(value.DayOfYear - 1)).CopyTo(data, 0);
            BitConverter.GetBytes((short)value.Year).CopyTo(data, 2);
            Write(data, address);
        }

        /// <summary>
        /// Writes over the text that the pointer at address points to: at most length bytes (and
        /// never more than maxChars), so the game's buffer is not overrun.
        /// </summary>
        public static void WriteString(int address, int? maxChars, string value, int length)
        {
            int pointer = ReadInt32(address);
            if (pointer == 0 || value == null) return;
            int limit = Math.Min(length, maxChars ?? DefaultMaxChars);
            byte[] text = Encoding.UTF8.GetBytes(value);
            byte[] data = new byte[Math.Min(text.Length, limit)];
            Array.Copy(text, data, data.Length);
            Write(data, pointer);
        }

        /// <summary>
        /// Number of objects of the given size between the list's begin and end pointers.
        /// </summary>
        public static int GetNumberOfObjects(int headerAddress, int objectSize)
        {
            return (ReadInt32(headerAddress + 4) - ReadInt32(headerAddress)) / objectSize;
        }

        /// <summary>
        /// Number of objects of the given size that fit between the list's begin and capacity.
        /// </summary>
        public static int GetNumberOfPreAllocatedObjects(int headerAddress, int objectSize)
        {
            return (ReadInt32(headerAddress + 8) - ReadInt32(headerAddress)) / objectSize;
        }

        /// <summary>
        /// Moves the list's end pointer so that it holds count objects of the given size.
        /// </summary>
        public static void SetNumberOfObjects(int headerAddress, int count, int objectSize)
        {
            WriteInt32(ReadInt32(headerAddress) + count * objectSize, headerAddress + 4);
        }
    }
}
