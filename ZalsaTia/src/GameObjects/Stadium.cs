/*
 * Wraps one stadium record in the running game's memory. Each property reads or writes
 * MemoryAddress plus a fixed offset from StadiumOffsets on every access, with nothing cached.
 * Pitch dimensions pass through DistanceConverter in both directions, so callers see the units in
 * use. The location is followed through a stored pointer to a City wrapper. The name is written in
 * place without changing its stored length, and the object holds no state beyond the address given
 * to the constructor.
 */
namespace ZalsaTia.GameObjects
{
    #region Using Directives

    using System;
    using DataManagment;
    using Converters;
    using Offsets;

    #endregion

    public class Stadium : BaseObject
    {
        #region Constructor

        /// <summary>
        /// Creates a new instance off the Stadium class.
        /// </summary>
        /// <param name="memoryAddress">The memory address of the stadium.</param>
        public Stadium(int memoryAddress)
            : base(memoryAddress)
        {
        }

        #endregion

        #region Public members

        #region ID

        /// <summary>
        /// Gets the unique id of the stadium.
        /// </summary>
        public int ID
        {
            get
            {
                // A non-positive address marks a wrapper with no backing record, so -1 is returned
                // instead of reading memory.
                return MemoryAddress > 0
                           ? ProcessManager.ReadInt32(MemoryAddress + StadiumOffsets.ID)
                           : -1;
            }
        }

		#endregion

		#region ToString

		/// <summary>
		/// Returns the name of this stadium.
		/// </summary>
		public override string ToString()
		{
			// Reads the name from memory on each call, so the text reflects the live record.
			return Name;
		}

		#endregion

		#region Location

		/// <summary>
		/// Gets or sets the city where the stadium is located.
		/// </summary>
		public City Location
		{
			get
			{
				// The field holds the address of a City record, not an id; zero or below is
				// treated as no city and gives null.
				int tempMemoryAddress = ProcessManager.ReadInt32(MemoryAddress + StadiumOffsets.Location);

				if (tempMemoryAddress > 0)
				{
					return new City(tempMemoryAddress);
				}

				return null;
			}
			set
			{
				if (value != null)
				{
					// Stores the given City wrapper's address so the stadium points at that
					// record; a null value leaves the field unchanged.
					ProcessManager.WriteInt32(value.MemoryAddress, MemoryAddress + StadiumOffsets.Location);
				}
			}
		}

		#endregion

		#region BuildDate

		/// <summary>
		/// Gets or sets the year the stadium was build.
		/// </summary>
		public virtual DateTime BuildDate
		{
			get { return ProcessManager.ReadDateTime(MemoryAddress + StadiumOffsets.BuildDate); }
			set { ProcessManager.WriteDateTime(value, MemoryAddress + StadiumOffsets.BuildDate); }
		}

		#endregion

		#region PitchLength

		/// <summary>
		/// Gets or sets the length of the pitch.
		/// </summary>
		public byte PitchLength
		{
			// The stored byte is in the game's distance unit and is converted to the unit in use;
			// the setter converts back before writing, and both results are narrowed to byte.
			get { return (byte)DistanceConverter.ConvertToUsedDistance(ProcessManager.ReadByte(MemoryAddress + StadiumOffsets.Length)); }
			set { ProcessManager.WriteByte((byte)DistanceConverter.ConvertToGameDistance(value), MemoryAddress + StadiumOffsets.Length); }
		}

		#endregion

		#region PitchWidth

		/// <summary>
		/// Gets or sets the width of the pitch.
		/// </summary>
		public byte PitchWidth
		{
			// Converted the same way as PitchLength, using the width field.
			get { return (byte)DistanceConverter.ConvertToUsedDistance(ProcessManager.ReadByte(MemoryAddress + StadiumOffsets.Width)); }
			set { ProcessManager.WriteByte((byte)DistanceConverter.ConvertToGameDistance(value), MemoryAddress + StadiumOffsets.Width); }
		}

		#endregion

		#region MaxCapacity

		/// <summary>
		/// Gets or sets the stadium maximum capacity.
		/// </summary>
		public int MaxCapacity
		{
			// The capacity fields are raw 32-bit values written as given, and this class does not
			// keep them consistent with one another.
			get { return ProcessManager.ReadInt32(MemoryAddress + StadiumOffsets.MaxCapacity); }
			set { ProcessManager.WriteInt32(value, MemoryAddress + StadiumOffsets.MaxCapacity); }
		}

		#endregion

		#region SeatingCapacity

		/// <summary>
		/// Gets or sets the number of seats in the stadium.
		/// </summary>
		public int SeatingCapacity
		{
			get { return ProcessManager.ReadInt32(MemoryAddress + StadiumOffsets.SeatingCapacity); }
			set { ProcessManager.WriteInt32(value, MemoryAddress + StadiumOffsets.SeatingCapacity); }
		}

		#endregion

		#region ExpansionCapacity

		/// <summary>
		/// Gets or sets the number of free spots for future expansion.
		/// </summary>
		public int ExpansionCapacity
		{
			get { return ProcessManager.ReadInt32(MemoryAddress + StadiumOffsets.ExpansionCapacity); }
			set { ProcessManager.WriteInt32(value, MemoryAddress + StadiumOffsets.ExpansionCapacity); }
		}

		#endregion

		#region StadiumCapacity

		/// <summary>
		/// Gets or sets the stadium capacity.
		/// </summary>
		public int StadiumCapacity
		{
			get { return ProcessManager.ReadInt32(MemoryAddress + StadiumOffsets.StadiumCapacity); }
			set { ProcessManager.WriteInt32(value, MemoryAddress + StadiumOffsets.StadiumCapacity); }
		}

		#endregion

		#region UsedCapacity

		/// <summary>
		/// Gets or sets the amount of capacity of the maximum capacity that is used.
		/// </summary>
		public int UsedCapacity
		{
			get { return ProcessManager.ReadInt32(MemoryAddress + StadiumOffsets.UsedCapacity); }
			set { ProcessManager.WriteInt32(value, MemoryAddress + StadiumOffsets.UsedCapacity); }
		}

		#endregion

		#region Name

		/// <summary>
		/// Gets or sets the name of the stadium.
		/// </summary>
		public string Name
		{
			get { return ProcessManager.ReadString(MemoryAddress + StadiumOffsets.Name, null); }
			set
			{
				// The current stored name sets the space available, so writing never changes the
				// length of the text in memory.
				int nameSize = Name.Length;

				// An empty current name leaves no room, so nothing is written in that case.
				if (nameSize > 0)
				{
					// Shorter values are padded with spaces to the current length; a stored
					// four-character name and the value "Ab" give "Ab" followed by two spaces, and
					// nameSize is passed as the length to write.
					value = value.PadRight(Name.Length);

					ProcessManager.WriteString(MemoryAddress + StadiumOffsets.Name, null, value, nameSize);
				}
			}
		}

		#endregion

		#region Extras

		/// <summary>
		/// Gets or sets additional flags on the stadium.
		/// </summary>
		public StadiumExtras Extras
		{
			get
			{
				// The byte is cast directly to StadiumExtras, with no check against the defined
				// members.
				return (StadiumExtras)ProcessManager.ReadByte(MemoryAddress + StadiumOffsets.Extras);
			}
			set
			{
				ProcessManager.WriteByte((byte)value, MemoryAddress + StadiumOffsets.Extras);
			}
		}

        #endregion

        #region Pitch Condition
        /// <summary>
        /// Gets or sets the pitch condition
        /// </summary>
        /// <returns>0 for Frozen, 1 for Normal, 2 for Soft, 3 for Heavy, 4 for Very Heavy</returns>
        public byte PitchCondition
        {
            get
            {
                // Raw byte read and written as given, with no range check in either direction.
                return ProcessManager.ReadByte(MemoryAddress + StadiumOffsets.PitchCondition);
            }
            set
            {
                ProcessManager.WriteByte(value, MemoryAddress + StadiumOffsets.PitchCondition);
            }
        }
        #endregion  




        #endregion
    }
}
