/*
 * Holds the state of one attached game process: the operating-system process, a memory pointer,
 * the address range to work within, the game's display and executable names, and how it is
 * accessed. It has no behaviour of its own, so callers set each value before other code reads it.
 */
using System;
using System.IO;
using System.Diagnostics;

namespace ZalsaTia.ProcessFunctions
{
    public class GameProcess
    {
        //ctor
        public GameProcess() {}
        //Properties

        public Process Process { get; set; }
        /// <summary>
        /// Hex value pointer in game process memory
        /// </summary>
        public IntPtr  Pointer { get; set; }     
        /// <summary>
        /// Hex value for last address in game process memory
        /// </summary>
        public int EndPoint { get; set; }
        /// <summary>
        /// Hex value for first location in game process memory
        /// </summary>
        public int StartPoint
        {
            // The getter returns a constant and has no setter, so the start of the range is the
            // same for every process, while EndPoint must be assigned by the caller.
            get { return (int)0x400000; }
        }
        /// <summary>
        /// eg: "Football Manager 2016"
        /// </summary>
        public string VersionDescription { get; set; }
        /// <summary>
        /// eg: "fm15.exe"
        /// </summary> 
        public string FileName { get; set; }
        public bool isWSM { get; set; }

        /// <summary>
        /// These are public fields, not properties, and they keep their default values until a
        /// caller assigns them.
        /// </summary>
        public AccessMethod accessMethod;

        public Stream fileStream;
    }
}
