/*
 * Reads and writes fields of a record in the game's process memory through ProcessManager, each
 * property resolving to a base address plus a GamerOffsets constant at the moment it is used.
 * Nothing is cached: every get reads memory and every set writes straight back. A Gamer keeps two
 * addresses, the raw record address for its own offsets and a shifted one handed to the Staff
 * base. Its GamerMentalAttributes and CoachingAttributes properties hand out new wrapper objects
 * over sub-blocks of the same memory.
 */
using System;
using ZalsaTia.DataManagment;
using ZalsaTia.Offsets;

namespace ZalsaTia.GameObjects
{
    public class Gamer : Staff
    {
        /// <summary>
        /// The base constructor receives the address shifted by GamerOffsets.PersonMemoryAddress.
        /// The two assignments below run afterwards, so MemoryAddress ends up as the unshifted
        /// record address that every GamerOffsets lookup in this class adds to, replacing whatever
        /// the base stored there.
        /// </summary>
        public Gamer(int memoryAddress) : base(memoryAddress + GamerOffsets.PersonMemoryAddress)
        {
            PersonMemoryAddress = memoryAddress + GamerOffsets.PersonMemoryAddress;
            MemoryAddress = memoryAddress;
        }
        /// <summary>
        /// Returns an address computed inside the record, not a value read from memory.
        /// </summary>
        public override Int32 ManagerAddress
        {
            get
            {
                return this.MemoryAddress + GamerOffsets.ManagerAddress;
            }
        }
        /// <summary>
        /// Stored as a 16-bit field; the getter widens it to int, and PA below works the same way.
        /// </summary>
        public override int CA
        {
            get
            {
                return ProcessManager.ReadInt16(this.MemoryAddress + GamerOffsets.CA);
            }
            set
            {
                ProcessManager.WriteInt16(value,this.MemoryAddress + GamerOffsets.CA);
            }
        }
        public override int PA
        {
            get
            {
                return ProcessManager.ReadInt16(this.MemoryAddress + GamerOffsets.PA);
            }
            set
            {
                ProcessManager.WriteInt16(value, this.MemoryAddress + GamerOffsets.PA);
            }
        }
        /// <summary>
        /// The three reputation fields are signed 16-bit values, each read and written directly at
        /// its own offset from the raw record address.
        /// </summary>
        public override Int16 WorldReputation
        {
            get
            {
                return ProcessManager.ReadInt16(MemoryAddress + GamerOffsets.WorldReputation);
            }

            set
            {
                ProcessManager.WriteInt16(value, MemoryAddress + GamerOffsets.WorldReputation);
            }
        }

        public override Int16 CurrentReputation
        {
            get
            {
                return ProcessManager.ReadInt16(MemoryAddress + GamerOffsets.CurrentReputation);
            }
            set
            {
                ProcessManager.WriteInt16(value, MemoryAddress + GamerOffsets.CurrentReputation);
            }
        }
        public override Int16 HomeReputation
        {
            get
            {
                return ProcessManager.ReadInt16(MemoryAddress + GamerOffsets.HomeReputation);

            }
            set
            {
                ProcessManager.WriteInt16(value, MemoryAddress + GamerOffsets.HomeReputation);
            }
        }

        #region Mental Attributes
        /// <summary>
        /// Each get builds a fresh wrapper over the block that lies inline at the MentalAttributes
        /// offset, so its values are always read live from memory.
        /// </summary>
        public GamerMentalAttributes GamerMentalAttributes
        {
            get
            {
                return new GamerMentalAttributes(this.MemoryAddress + GamerOffsets.MentalAttributes);
            }
        }
        #endregion
        #region Skills
        public override CoachingAttributes CoachingAttributes
        {
            // Unlike the mental block, the skills block is reached through one pointer: the 32-bit
            // value stored at SkillsAdress is the address handed to CoachingAttributes.
            get { return new CoachingAttributes(ProcessManager.ReadInt32(this.MemoryAddress + GamerOffsets.SkillsAdress)); }
        }
        #endregion SKills
    }

    /// <summary>
    /// Addresses each field as its own base address plus a GamerOffsets constant, so it must be
    /// built with the address Gamer computes for the mental block; each field is a signed byte read
    /// or written on its own.
    /// </summary>
    public class GamerMentalAttributes : BaseObject
    {
        public GamerMentalAttributes(Int32 memoryAddress) : base(memoryAddress) { }
        public sbyte HandsOnApproach
        {
            get { return ProcessManager.ReadSByte(MemoryAddress + GamerOffsets.HandsOnApproach); }
            set { ProcessManager.WriteSByte(value, MemoryAddress + GamerOffsets.HandsOnApproach); }
        }
        public sbyte DomesticPlayerBias
        {
            get { return ProcessManager.ReadSByte(MemoryAddress + GamerOffsets.DomesticPlayerBias); }
            set { ProcessManager.WriteSByte(value, MemoryAddress + GamerOffsets.DomesticPlayerBias); }
        }
        public sbyte TacticalConsistency
        {
            get { return ProcessManager.ReadSByte(MemoryAddress + GamerOffsets.TacticalConsistency); }
            set { ProcessManager.WriteSByte(value, MemoryAddress + GamerOffsets.TacticalConsistency); }
        }
        public sbyte ClubPlayerLoyalty
        {
            get { return ProcessManager.ReadSByte(MemoryAddress + GamerOffsets.ClubPlayerLoyalty); }
            set { ProcessManager.WriteSByte(value, MemoryAddress + GamerOffsets.ClubPlayerLoyalty); }
        }
        public sbyte SquadDiscipline
        {
            get { return ProcessManager.ReadSByte(MemoryAddress + GamerOffsets.SquadDiscipline); }
            set { ProcessManager.WriteSByte(value, MemoryAddress + GamerOffsets.SquadDiscipline); }
        }
        public sbyte FinancialControl
        {
            get { return ProcessManager.ReadSByte(MemoryAddress + GamerOffsets.FinancialControl); }
            set { ProcessManager.WriteSByte(value, MemoryAddress + GamerOffsets.FinancialControl); }
        }
        public sbyte MediaHandling
        {
            get { return ProcessManager.ReadSByte(MemoryAddress + GamerOffsets.MediaHandling); }
            set { ProcessManager.WriteSByte(value, MemoryAddress + GamerOffsets.MediaHandling); }
        }

    }
}
