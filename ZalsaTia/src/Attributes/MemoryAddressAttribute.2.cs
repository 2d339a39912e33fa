using System;
using System.Linq;

namespace ZalsaTia.Attributes {
    /// <summary>
    /// This attribute had to be used in order to know the update algorithm to be applied, due to rounding or bit concatenation problems.
    /// Additionally it also serves as meta-data.
    /// </summary>
    public class MemoryAddressAttribute : Attribute {
        /// <summary>
        /// Defines the start offset for where the value should be read.
        /// </summary>
        public int BaseObjectOffset { get; set; }

        public MemoryAddressAttribute(int CountLength, int BytesToSkip, int Addr, int baseOffset) {
            this.CountLength = CountLength;
            this.BytesToSkip = BytesToSkip;
            this.Address = Addr;
            this.BaseObjectOffset = baseOffset;
            this.LenghtAtSecondStep = false;
        }


        /// <summary>
        /// Defines how many bits the property has when being read or written in memory.
        /// </summary>
        public int CountLength { get; set; }

        /// <summary>
        /// Defines how many bits to move forward in the reading/writing process.
        /// </summary>
        public int BytesToSkip { get; set; }

        /// <summary>
        /// Defines the address offset from where to start reading (Example: 84).
        /// </summary>
        public int Address { get; set; }

        /// <summary>
        /// Defines if the length for a defined property size should be increased at a second step. This is used for playing position as they have specific length to due to how the game controls the selection.
        /// </summary>
        public bool LenghtAtSecondStep; 

        /// <summary>
        /// Default constructor.
        /// </summary>
        public MemoryAddressAttribute() {
            this.BaseObjectOffset = 4;
        }

        /// <summary>
        /// Overload constructor used to pass the address as parameter.
        /// </summary>
        public MemoryAddressAttribute(int add) {
            this.Address = add;
        }
    }
}
