/*
 * Wraps one in-game staff record of a variant with its own memory layout, and reads and writes its
 * ability, reputation and attribute fields directly in the game's memory. Each object holds two
 * addresses: inherited person members work from the embedded person block, while the overrides
 * here use offsets from the record's start. Getters read live memory and setters write at once,
 * with nothing cached.
 */
using ZalsaTia.DataManagment;
using ZalsaTia.Offsets;

namespace ZalsaTia.GameObjects
{
    public class Gamer : Staff
    {
        /// <summary>
        /// The base chain gets the shifted person-block address, and MemoryAddress is then reset to
        /// the unshifted start so the GamerOffsets below apply from there.
        /// </summary>
        public Gamer(int memoryAddress)
            : base(memoryAddress + Offsets.GamerOffsets.PersonMemoryAddress)
        {
            PersonMemoryAddress = memoryAddress + Offsets.GamerOffsets.PersonMemoryAddress;
            MemoryAddress = memoryAddress;
        }

        public override int ManagerAddress
        {
            get { return MemoryAddress + GamerOffsets.ManagerAddress; }
        }

        public override int CA
        {
            get { return ProcessManager.ReadInt16(MemoryAddress + GamerOffsets.CA); }
            set { ProcessManager.WriteInt16(value, MemoryAddress + GamerOffsets.CA); }
        }

        public override int PA
        {
            get { return ProcessManager.ReadInt16(MemoryAddress + GamerOffsets.PA); }
            set { ProcessManager.WriteInt16(value, MemoryAddress + GamerOffsets.PA); }
        }

        public override short WorldReputation
        {
            get { return ProcessManager.ReadInt16(MemoryAddress + GamerOffsets.WorldReputation); }
            set { ProcessManager.WriteInt16(value, MemoryAddress + GamerOffsets.WorldReputation); }
        }

        public override short CurrentReputation
        {
            get { return ProcessManager.ReadInt16(MemoryAddress + GamerOffsets.CurrentReputation); }
            set { ProcessManager.WriteInt16(value, MemoryAddress + GamerOffsets.CurrentReputation); }
        }

        public override short HomeReputation
        {
            get { return ProcessManager.ReadInt16(MemoryAddress + GamerOffsets.HomeReputation); }
            set { ProcessManager.WriteInt16(value, MemoryAddress + GamerOffsets.HomeReputation); }
        }

        /// <summary>
        /// Each get builds a new wrapper over the attribute block, which sits inline in the record.
        /// </summary>
        public GamerMentalAttributes GamerMentalAttributes
        {
            get { return new GamerMentalAttributes(MemoryAddress + GamerOffsets.MentalAttributes); }
        }

        /// <summary>
        /// The coaching skills are not inline: the record stores a pointer at SkillsAdress, and
        /// that target address is wrapped.
        /// </summary>
        public override CoachingAttributes CoachingAttributes
        {
            get { return new CoachingAttributes(ProcessManager.ReadInt32(MemoryAddress + GamerOffsets.SkillsAdress)); }
        }
    }
}
