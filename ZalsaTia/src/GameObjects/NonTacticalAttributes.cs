/*
 * Wraps the non-tactical preferences in a staff member's skills block in game memory. Each property
 * reads or writes one signed byte live at a StaffSkillOffsets entry, converted like CoachingAttributes.
 */
using ZalsaTia.Converters;
using ZalsaTia.DataManagment;
using ZalsaTia.Offsets;

namespace ZalsaTia.GameObjects
{
    /// <summary>
    /// Non-tactical preferences of a staff member
    /// </summary>
    public class NonTacticalAttributes : BaseObject
    {
        /// <summary>
        /// Wraps the staff skills block at MemoryAddress; nothing is cached.
        /// </summary>
        public NonTacticalAttributes(int memoryAddress)
            : base(memoryAddress)
        {
        }

        public sbyte BuyingPlayers
        {
            get
            {
                return AttributesConverter.getGameUsedAttributeValue(ProcessManager.ReadSByte(MemoryAddress + StaffSkillOffsets.BuyingPlayers));
            }
            set
            {
                ProcessManager.WriteSByte(AttributesConverter.setToGameAttributeValue(value), MemoryAddress + StaffSkillOffsets.BuyingPlayers);
            }
        }

        public sbyte HardnessOfTraining
        {
            get
            {
                return AttributesConverter.getGameUsedAttributeValue(ProcessManager.ReadSByte(MemoryAddress + StaffSkillOffsets.HardnessOfTraining));
            }
            set
            {
                ProcessManager.WriteSByte(AttributesConverter.setToGameAttributeValue(value), MemoryAddress + StaffSkillOffsets.HardnessOfTraining);
            }
        }

        public sbyte MindGames
        {
            get
            {
                return AttributesConverter.getGameUsedAttributeValue(ProcessManager.ReadSByte(MemoryAddress + StaffSkillOffsets.MindGames));
            }
            set
            {
                ProcessManager.WriteSByte(AttributesConverter.setToGameAttributeValue(value), MemoryAddress + StaffSkillOffsets.MindGames);
            }
        }

        public sbyte SquadRotation
        {
            get
            {
                return AttributesConverter.getGameUsedAttributeValue(ProcessManager.ReadSByte(MemoryAddress + StaffSkillOffsets.SquadRotation));
            }
            set
            {
                ProcessManager.WriteSByte(AttributesConverter.setToGameAttributeValue(value), MemoryAddress + StaffSkillOffsets.SquadRotation);
            }
        }
    }
}
