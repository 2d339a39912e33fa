/*
 * Holds the state for one attached game: its process, a pointer, the address range, version text,
 * file name, access method and stream. Only StartPoint is fixed; every other member can be set
 * freely.
 */
using System;
using System.Diagnostics;
using System.IO;

namespace ZalsaTia.ProcessFunctions
{
    public class GameProcess
    {
        public Process Process { get; set; }
        public IntPtr Pointer { get; set; }
        public int EndPoint { get; set; }
        public int StartPoint
        {
            get
            {
                // Always 0x400000, which is 4194304; EndPoint is set separately to close the
                // range.
                return 0x400000;
            }
        }
        public string VersionDescription { get; set; }
        public string FileName { get; set; }
        public bool isWSM { get; set; }
        public AccessMethod accessMethod;
        public Stream fileStream;
    }
}
