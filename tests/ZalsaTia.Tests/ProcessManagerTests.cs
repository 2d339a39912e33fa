/*
 * Checks the static readers and writers of ProcessManager in file mode against hand-built byte
 * arrays. Attach writes the bytes to a temp file and installs a GameProcess over it. Dispose
 * assumes a test called Attach first. Reads cover integers, dates, strings through pointers and
 * list counts, and writes must land only when the stream is writable.
 */
using System;
using System.IO;
using System.Text;
using Xunit;
using ZalsaTia.DataManagment;
using ZalsaTia.ProcessFunctions;

namespace ZalsaTia.Tests
{
    [Collection("Game")]
    public class ProcessManagerTests : IDisposable
    {
        private readonly string path = Path.GetTempFileName();

        private void Attach(byte[] image, bool writable)
        {
            File.WriteAllBytes(path, image);
            ProcessManager.fmProcess = new GameProcess
            {
                accessMethod = AccessMethod.File,
                fileStream = new FileStream(path, FileMode.Open, writable ? FileAccess.ReadWrite : FileAccess.Read)
            };
        }

        public void Dispose()
        {
            ProcessManager.fmProcess.fileStream.Close();
            ProcessManager.fmProcess = null;
            File.Delete(path);
        }

        [Fact]
        public void ReadsValuesTextDatesAndListsAtFileOffsets()
        {
            byte[] image = new byte[256];
            BitConverter.GetBytes(-5).CopyTo(image, 0);
            BitConverter.GetBytes((short)73).CopyTo(image, 4);   // day 74 of the year, zero-based
            BitConverter.GetBytes((short)2012).CopyTo(image, 6);
            BitConverter.GetBytes(100).CopyTo(image, 8);         // pointer to the text
            Encoding.UTF8.GetBytes("Ronaldo\0").CopyTo(image, 100);
            // The header holds begin 120, end 132 and capacity 140. With 4-byte objects, (132 −
            // 120) / 4 = 3 are in use and (140 − 120) / 4 = 5 are allocated.
            BitConverter.GetBytes(120).CopyTo(image, 12);        // list header {begin, end, capacity}
            BitConverter.GetBytes(132).CopyTo(image, 16);
            BitConverter.GetBytes(140).CopyTo(image, 20);
            // The same byte 0xF6 reads as 246 unsigned and −10 signed.
            image[24] = 0xF6;
            Attach(image, false);

            Assert.Equal(-5, ProcessManager.ReadInt32(0));
            Assert.Equal(new DateTime(2012, 3, 14), ProcessManager.ReadDateTime(4));
            // ReadString follows the pointer at 8 to the text at 100. Passing a length of 3 cuts
            // the text to "Ron".
            Assert.Equal("Ronaldo", ProcessManager.ReadString(8));
            Assert.Equal("Ron", ProcessManager.ReadString(8, 3));
            Assert.Equal(3, ProcessManager.GetNumberOfObjects(12, 4));
            Assert.Equal(5, ProcessManager.GetNumberOfPreAllocatedObjects(12, 4));
            Assert.Equal((sbyte)-10, ProcessManager.ReadSByte(24));
            Assert.Equal(246, ProcessManager.ReadByte(24));
            // An offset past the end of the file reads as 0 without throwing.
            Assert.Equal(0, ProcessManager.ReadInt32(1000));
        }

        [Fact]
        public void WritesGoToTheFileOnlyWhenItsStreamIsWritable()
        {
            byte[] image = new byte[64];
            BitConverter.GetBytes(40).CopyTo(image, 0);
            Encoding.UTF8.GetBytes("Smith\0").CopyTo(image, 40);
            Attach(image, true);

            ProcessManager.WriteInt16(150, 8);
            ProcessManager.WriteDateTime(new DateTime(1990, 12, 31), 12);
            // The string is written through the pointer at 0, into the text at 40, so reading
            // offset 0 gives "Jones".
            ProcessManager.WriteString(0, 32, "Jones", 5);
            // The begin pointer at 20 is still zero, so the end at 24 becomes 0 + 2 × 4 = 8.
            ProcessManager.SetNumberOfObjects(20, 2, 4);
            Assert.Equal(150, ProcessManager.ReadInt16(8));
            Assert.Equal(new DateTime(1990, 12, 31), ProcessManager.ReadDateTime(12));
            Assert.Equal("Jones", ProcessManager.ReadString(0));
            Assert.Equal(8, ProcessManager.ReadInt32(24));

            ProcessManager.fmProcess.fileStream.Close();
            // The same bytes are attached again, this time read-only. The write below then leaves
            // the value at 150 without throwing.
            Attach(File.ReadAllBytes(path), false);
            ProcessManager.WriteInt16(99, 8);
            Assert.Equal(150, ProcessManager.ReadInt16(8));
        }
    }
}
