/*
 * Wraps a staff member's role ratings block in game memory, reached through the staff roles pointer.
 * Each role is a raw signed byte at MemoryAddress plus its StaffSkillOffsets index (0 to 6).
 */
using ZalsaTia.Offsets;
using ZalsaTia.DataManagment;

namespace ZalsaTia.GameObjects
{
    /// <summary>
    /// Role ratings of a staff member
    /// </summary>
    public class RolesAttributes : BaseObject
    {
        /// <summary>
        /// Role ratings are stored as given, so no converter is applied; a 0 stays 0.
        /// </summary>
        public RolesAttributes(int memoryAddress) : base(memoryAddress) { }

        public sbyte Manager { get { return ProcessManager.ReadSByte(MemoryAddress + StaffSkillOffsets.Manager); } set { ProcessManager.WriteSByte(value, MemoryAddress + StaffSkillOffsets.Manager); } }
        public sbyte AssistantManager { get { return ProcessManager.ReadSByte(MemoryAddress + StaffSkillOffsets.AssistantManager); } set { ProcessManager.WriteSByte(value, MemoryAddress + StaffSkillOffsets.AssistantManager); } }
        public sbyte Coach { get { return ProcessManager.ReadSByte(MemoryAddress + StaffSkillOffsets.Coach); } set { ProcessManager.WriteSByte(value, MemoryAddress + StaffSkillOffsets.Coach); } }
        public sbyte Physio { get { return ProcessManager.ReadSByte(MemoryAddress + StaffSkillOffsets.Physio); } set { ProcessManager.WriteSByte(value, MemoryAddress + StaffSkillOffsets.Physio); } }
        public sbyte Scout { get { return ProcessManager.ReadSByte(MemoryAddress + StaffSkillOffsets.Scout); } set { ProcessManager.WriteSByte(value, MemoryAddress + StaffSkillOffsets.Scout); } }
        public sbyte GoalkeepingCoach { get { return ProcessManager.ReadSByte(MemoryAddress + StaffSkillOffsets.GoalkeepingCoach); } set { ProcessManager.WriteSByte(value, MemoryAddress + StaffSkillOffsets.GoalkeepingCoach); } }
        public sbyte FitnessCoach { get { return ProcessManager.ReadSByte(MemoryAddress + StaffSkillOffsets.FitnessCoach); } set { ProcessManager.WriteSByte(value, MemoryAddress + StaffSkillOffsets.FitnessCoach); } }
    }
}
