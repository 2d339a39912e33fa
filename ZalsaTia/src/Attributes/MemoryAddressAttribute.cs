/*
 * Describes where one record table sits in memory and how its entries are counted and skipped. It
 * derives from Attribute but is also created directly as field values.
 */
using System;
namespace ZalsaTia.Attributes
{
    public class MemoryAddressAttribute : Attribute
    {
        public bool LenghtAtSecondStep;
        public int BaseObjectOffset { get; set; }
        public int CountLength { get; set; }
        public int BytesToSkip { get; set; }
        public int Address { get; set; }
        public CountType Type { get; set; }

        public enum CountType
        {
            FM2011,
            FM2012
        }

		/// <summary>
		/// Only this constructor sets the flag and Type explicitly.
		/// </summary>
		public MemoryAddressAttribute(int CountLength, int BytesToSkip, int Addr,int baseOffset)
		{
			this.CountLength = CountLength;
			this.BytesToSkip = BytesToSkip;
            this.Address = Addr;
            this.BaseObjectOffset = baseOffset;
            this.LenghtAtSecondStep = false;
            this.Type = CountType.FM2011;
		}

		/// <summary>
		/// BaseObjectOffset becomes 4, while Address and the counts stay 0.
		/// </summary>
		public MemoryAddressAttribute()
		{
            BaseObjectOffset=4;
		}

        /// <summary>
        /// BaseObjectOffset stays 0 here, not 4.
        /// </summary>
        public MemoryAddressAttribute(int add)
        {
            Address = add;
        }
		   
    }
}
