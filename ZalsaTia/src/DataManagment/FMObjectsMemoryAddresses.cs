/*
 * Collects the memory locations of the game's records into one abstract set that a concrete
 * subclass must fill in. Plain integers hold single values and an offset. Each record kind gets a
 * MemoryAddressAttribute that gives its address and the count and skip values for its entries.
 * Fields a subclass never sets stay at 0 or null, except those given -1 defaults here.
 */
using ZalsaTia.Attributes;

namespace ZalsaTia.DataManagment
{
    public abstract class FMObjectsMemoryAddresses
	{
        /// <summary>
        /// Integer fields are 0 when a subclass leaves them unassigned.
        /// </summary>
        public int AgentValue;
        public int PlayerValue;
        public int StaffValue;
        public int PlayerStaffValue;
        public int RightFinancesValue;
        public int GamerValue;
        /// <summary>
        /// Unlike its neighbours, this starts at -1 instead of 0 when left unset.
        /// </summary>
        public int OfficialValue = -1;
        public int SaveGameOffset;
               
        /// <summary>
        /// These descriptors stay null until a subclass assigns them, so reading a member of one
        /// before that throws a NullReferenceException.
        /// </summary>
        public MemoryAddressAttribute Competitions;
        public MemoryAddressAttribute City;
        public MemoryAddressAttribute Club;
        public MemoryAddressAttribute Continent;
        public MemoryAddressAttribute Country;
        public MemoryAddressAttribute Stadium;
        public MemoryAddressAttribute Team;
        public MemoryAddressAttribute Coach;
        public MemoryAddressAttribute Player;
        public MemoryAddressAttribute Staff;
        public MemoryAddressAttribute Persons;

        public MemoryAddressAttribute CurrentDateTime;
        public MemoryAddressAttribute ActiveObject;
        public MemoryAddressAttribute ClubsDebt;
        public MemoryAddressAttribute TransfersInfo;
        public MemoryAddressAttribute TransfersDate;
        public MemoryAddressAttribute RetireDates;
        public MemoryAddressAttribute Language;
        public MemoryAddressAttribute LanguagesSpoken;
        /// <summary>
        /// The single-argument constructor gives each of these Address -1, BaseObjectOffset 0,
        /// CountLength 0 and Type FM2011. They are therefore never null, even when a subclass
        /// ignores them.
        /// </summary>
        public MemoryAddressAttribute Weather = new MemoryAddressAttribute(-1);
        public MemoryAddressAttribute MediaSource = new MemoryAddressAttribute(-1);
        public MemoryAddressAttribute Injury = new MemoryAddressAttribute(-1);
        public MemoryAddressAttribute LocalRegion = new MemoryAddressAttribute(-1);
        public MemoryAddressAttribute Training = new MemoryAddressAttribute(-1);
        public MemoryAddressAttribute Agreement = new MemoryAddressAttribute(-1);
        public MemoryAddressAttribute Awards = new MemoryAddressAttribute(-1);
	}
}
