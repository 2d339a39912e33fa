/*
 * Wraps the side-specific position ratings of a player's skills block in game memory. Each
 * rating is a raw signed byte at a PositionOffsets New* entry, read and written with no conversion.
 */
using ZalsaTia.Offsets;
using ZalsaTia.DataManagment;

namespace ZalsaTia.GameObjects
{
    /// <summary>
    /// Side-specific position ratings of a Player
    /// </summary>
    public class NewPositions : BaseObject
    {
        /// <summary>
        /// Each rating is read or written live at MemoryAddress plus its offset.
        /// </summary>
        public NewPositions(int memoryAddress) : base(memoryAddress) { }

        /// <summary>
        /// Unlike GoalKeeperAttributes, no converter is applied: the raw signed byte is returned
        /// and written as given.
        /// </summary>
        public sbyte AttackerCentral { get { return ProcessManager.ReadSByte(MemoryAddress + PositionOffsets.NewAttCentre); } set { ProcessManager.WriteSByte(value, MemoryAddress + PositionOffsets.NewAttCentre); } }
        /// <summary>
        /// Property names differ from offset names; AttackingMidCentral pairs with NewAttMidCentre
        /// in both accessors.
        /// </summary>
        public sbyte AttackingMidCentral { get { return ProcessManager.ReadSByte(MemoryAddress + PositionOffsets.NewAttMidCentre); } set { ProcessManager.WriteSByte(value, MemoryAddress + PositionOffsets.NewAttMidCentre); } }
        /// <summary>
        /// Left and right are separate bytes, so setting AttackingMidLeft leaves AttackingMidRight
        /// unchanged.
        /// </summary>
        public sbyte AttackingMidLeft { get { return ProcessManager.ReadSByte(MemoryAddress + PositionOffsets.NewAttMidLeft); } set { ProcessManager.WriteSByte(value, MemoryAddress + PositionOffsets.NewAttMidLeft); } }
        /// <summary>
        /// Any sbyte from -128 to 127 is written unchecked.
        /// </summary>
        public sbyte AttackingMidRight { get { return ProcessManager.ReadSByte(MemoryAddress + PositionOffsets.NewAttMidRight); } set { ProcessManager.WriteSByte(value, MemoryAddress + PositionOffsets.NewAttMidRight); } }
        /// <summary>
        /// Each get is a fresh process-memory read, so two reads can differ.
        /// </summary>
        public sbyte DefenderCentral { get { return ProcessManager.ReadSByte(MemoryAddress + PositionOffsets.NewDefCentre); } set { ProcessManager.WriteSByte(value, MemoryAddress + PositionOffsets.NewDefCentre); } }
        /// <summary>
        /// DefenderLeft uses NewDefLeft; a mismatched offset in one accessor would read one rating
        /// and write another.
        /// </summary>
        public sbyte DefenderLeft { get { return ProcessManager.ReadSByte(MemoryAddress + PositionOffsets.NewDefLeft); } set { ProcessManager.WriteSByte(value, MemoryAddress + PositionOffsets.NewDefLeft); } }
        /// <summary>
        /// DefenderRight reads back exactly what its setter wrote unless the game changes the byte
        /// in between.
        /// </summary>
        public sbyte DefenderRight { get { return ProcessManager.ReadSByte(MemoryAddress + PositionOffsets.NewDefRight); } set { ProcessManager.WriteSByte(value, MemoryAddress + PositionOffsets.NewDefRight); } }
        /// <summary>
        /// Only a central defensive midfield rating is exposed in this class; it maps to
        /// NewDefMidCentre.
        /// </summary>
        public sbyte DefensiveMidfielderCentral { get { return ProcessManager.ReadSByte(MemoryAddress + PositionOffsets.NewDefMidCentre); } set { ProcessManager.WriteSByte(value, MemoryAddress + PositionOffsets.NewDefMidCentre); } }
        /// <summary>
        /// MidfielderCentral uses NewMidCentre, a separate byte from NewAttMidCentre and
        /// NewDefMidCentre.
        /// </summary>
        public sbyte MidfielderCentral { get { return ProcessManager.ReadSByte(MemoryAddress + PositionOffsets.NewMidCentre); } set { ProcessManager.WriteSByte(value, MemoryAddress + PositionOffsets.NewMidCentre); } }
        /// <summary>
        /// Each offset is added to MemoryAddress, the block passed to the constructor.
        /// </summary>
        public sbyte MidfielderLeft { get { return ProcessManager.ReadSByte(MemoryAddress + PositionOffsets.NewMidLeft); } set { ProcessManager.WriteSByte(value, MemoryAddress + PositionOffsets.NewMidLeft); } }
        public sbyte MidfielderRight { get { return ProcessManager.ReadSByte(MemoryAddress + PositionOffsets.NewMidRight); } set { ProcessManager.WriteSByte(value, MemoryAddress + PositionOffsets.NewMidRight); } }
        /// <summary>
        /// Wing-back ratings have left and right entries but no central one here.
        /// </summary>
        public sbyte WingBackLeft { get { return ProcessManager.ReadSByte(MemoryAddress + PositionOffsets.NewWingBackLeft); } set { ProcessManager.WriteSByte(value, MemoryAddress + PositionOffsets.NewWingBackLeft); } }
        /// <summary>
        /// To add a rating, copy this one-line shape with the new PositionOffsets entry in both
        /// getter and setter.
        /// </summary>
        public sbyte WingBackRight { get { return ProcessManager.ReadSByte(MemoryAddress + PositionOffsets.NewWingBackRight); } set { ProcessManager.WriteSByte(value, MemoryAddress + PositionOffsets.NewWingBackRight); } }
    }
}
