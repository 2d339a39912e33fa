using ZalsaTia.Offsets;
using ZalsaTia.DataManagment;
using ZalsaTia.Converters;

namespace ZalsaTia.GameObjects
{
    /// <summary>
    /// Extra attributes specific to a chairman.
    /// </summary>
    public class ChairmanAttributes : BaseObject
    {
        /// <summary>
        /// Chairman ratings are read and written as raw signed bytes. Unlike most coaching and
        /// mental ratings, they skip the AttributesConverter step, so the value seen here is the
        /// stored value.
        /// </summary>
        public ChairmanAttributes(int memoryAddress) : base(memoryAddress) { }

        /// <summary>
        /// The chairmen's level of business experience
        /// </summary>
        public sbyte Business
        {
            get
            {
                // Any signed byte from -128 to 127 can be stored. No range is enforced before
                // writing, and the write goes straight into the running game.
                return ProcessManager.ReadSByte(MemoryAddress + StaffSkillOffsets.Business);
            }
            set
            {
                ProcessManager.WriteSByte(value, MemoryAddress + StaffSkillOffsets.Business);
            }
        }

        /// <summary>
        /// How often the manager is interfered with by this chairmen
        /// </summary>
        public sbyte Interference
        {
            get
            {
                return ProcessManager.ReadSByte(MemoryAddress + StaffSkillOffsets.Interference);
            }
            set
            {
                ProcessManager.WriteSByte(value, MemoryAddress + StaffSkillOffsets.Interference);
            }
        }

        /// <summary>
        /// The chairmen's level of patience
        /// </summary>
        public sbyte Patience
        {
            get
            {
                return ProcessManager.ReadSByte(MemoryAddress + StaffSkillOffsets.Patience);
            }
            set
            {
                ProcessManager.WriteSByte(value, MemoryAddress + StaffSkillOffsets.Patience);
            }
        }

        /// <summary>
        /// The willingness of the chairmen to spend money on the club
        /// </summary>
        public sbyte Resources
        {
            get
            {
                return ProcessManager.ReadSByte(MemoryAddress + StaffSkillOffsets.Resources);
            }
            set
            {
                ProcessManager.WriteSByte(value, MemoryAddress + StaffSkillOffsets.Resources);
            }
        }
    }

    //Coaching
    public class CoachingAttributes : BaseObject
    {
        /// <summary>
        /// Most ratings here are kept in the game's internal scale. Getters convert them to the
        /// scale shown to the user, and setters convert them back. Both accessors of a property
        /// must use the matching pair of converters, or a read followed by a write of the same
        /// value would change the stored byte.
        /// </summary>
        public CoachingAttributes(int memoryAddress) : base(memoryAddress) { }

        /// <summary>
        /// The ability of a staff member to improve the attacking qualities of a player
        /// </summary>
        public sbyte Attacking
        {
            // The stored byte goes through getGameUsedAttributeValue on every read. Nothing is
            // cached, so the value always reflects current memory.
            get
            {
                return AttributesConverter.getGameUsedAttributeValue(ProcessManager.ReadSByte(MemoryAddress + StaffSkillOffsets.CoachingAttacking));
            }
            // setToGameAttributeValue runs before the write, so callers must pass a value on the
            // shown scale. Passing a stored value here would convert it a second time.
            set
            {
                ProcessManager.WriteSByte(AttributesConverter.setToGameAttributeValue(value), MemoryAddress + StaffSkillOffsets.CoachingAttacking);
            }
        }

        /// <summary>
        /// The ability of a staff member to improve the defending qualities of a player
        /// </summary>
        public sbyte Defending
        {
            get
            {
                return AttributesConverter.getGameUsedAttributeValue(ProcessManager.ReadSByte(MemoryAddress + StaffSkillOffsets.CoachingDefending));
            }
            set
            {
                ProcessManager.WriteSByte(AttributesConverter.setToGameAttributeValue(value), MemoryAddress + StaffSkillOffsets.CoachingDefending);
            }
        }

        /// <summary>
        /// The ability of a staff member to improve the physical qualities of a player
        /// </summary>
        public sbyte Fitness
        {
            get
            {
                return AttributesConverter.getGameUsedAttributeValue(ProcessManager.ReadSByte(MemoryAddress + StaffSkillOffsets.CoachingFitness));
            }
            set
            {
                ProcessManager.WriteSByte(AttributesConverter.setToGameAttributeValue(value), MemoryAddress + StaffSkillOffsets.CoachingFitness);
            }
        }

        /// <summary>
        /// The ability of a staff member to improve goalkeepers
        /// </summary>
        public sbyte Goalkeepers
        {
            get
            {
                return AttributesConverter.getGameUsedAttributeValue(ProcessManager.ReadSByte(MemoryAddress + StaffSkillOffsets.CoachingGoalkeepers));
            }
            set
            {
                ProcessManager.WriteSByte(AttributesConverter.setToGameAttributeValue(value), MemoryAddress + StaffSkillOffsets.CoachingGoalkeepers);
            }
        }

        /// <summary>
        /// The ability of a staff member to improve the mental qualities of a player
        /// </summary>
        public sbyte Mental
        {
            get
            {
                return AttributesConverter.getGameUsedAttributeValue(ProcessManager.ReadSByte(MemoryAddress + StaffSkillOffsets.CoachingMental));
            }
            set
            {
                ProcessManager.WriteSByte(AttributesConverter.setToGameAttributeValue(value), MemoryAddress + StaffSkillOffsets.CoachingMental);
            }
        }

        public sbyte Player
        {
            // Player skips the converter that its neighbouring coaching ratings use. Its getter
            // and setter work on the stored value, which can lie on a different scale from
            // Attacking or Tactical.
            get
            {
                return ProcessManager.ReadSByte(MemoryAddress + StaffSkillOffsets.CoachingPlayer);
            }
            set
            {
                ProcessManager.WriteSByte(value, MemoryAddress + StaffSkillOffsets.CoachingPlayer);
            }
        }

        /// <summary>
        /// The ability of a staff member to improve the tactical qualities of a team
        /// </summary>
        public sbyte Tactical
        {
            get
            {
                return AttributesConverter.getGameUsedAttributeValue(ProcessManager.ReadSByte(MemoryAddress + StaffSkillOffsets.CoachingTactical));
            }
            set
            {
                ProcessManager.WriteSByte(AttributesConverter.setToGameAttributeValue(value), MemoryAddress + StaffSkillOffsets.CoachingTactical);
            }
        }

        /// <summary>
        /// The ability of a staff member to improve the technical qualities of a player
        /// </summary>
        public sbyte Technical
        {
            get
            {
                return AttributesConverter.getGameUsedAttributeValue(ProcessManager.ReadSByte(MemoryAddress + StaffSkillOffsets.CoachingTechnical));
            }
            set
            {
                ProcessManager.WriteSByte(AttributesConverter.setToGameAttributeValue(value), MemoryAddress + StaffSkillOffsets.CoachingTechnical);
            }
        }

        public sbyte ManManagement
        {
            get
            {
                return AttributesConverter.getGameUsedAttributeValue(ProcessManager.ReadSByte(MemoryAddress + StaffSkillOffsets.ManManagement));
            }
            set
            {
                ProcessManager.WriteSByte(AttributesConverter.setToGameAttributeValue(value), MemoryAddress + StaffSkillOffsets.ManManagement);
            }
        }

        /// <summary>
        /// The ability of a youth coach to improve young players
        /// </summary>
        public sbyte WorkingWithYoungsters
        {
            // Like Player, this rating is read and written raw. Code that compares it with the
            // converted coaching ratings is comparing numbers on different scales.
            get
            {
                return ProcessManager.ReadSByte(MemoryAddress + StaffSkillOffsets.WorkingWithYoungsters);
            }
            set
            {
                ProcessManager.WriteSByte(value, MemoryAddress + StaffSkillOffsets.WorkingWithYoungsters);
            }
        }
    }

    //Mental Attributes
    public class StaffMentalAttributes : BaseObject
    {
        /// <summary>
        /// Same pattern as the coaching ratings: every property converts between the stored and
        /// shown scales, except LevelOfDiscipline, which is raw.
        /// </summary>
        public StaffMentalAttributes(int memoryAddress) : base(memoryAddress) { }

        public sbyte Adaptability
        {
            get
            {
                return AttributesConverter.getGameUsedAttributeValue(ProcessManager.ReadSByte(MemoryAddress + StaffSkillOffsets.Adaptability));
            }
            set
            {
                ProcessManager.WriteSByte(AttributesConverter.setToGameAttributeValue(value), MemoryAddress + StaffSkillOffsets.Adaptability);
            }
        }

        public sbyte Determination
        {
            get
            {
                return AttributesConverter.getGameUsedAttributeValue(ProcessManager.ReadSByte(MemoryAddress + StaffSkillOffsets.Determination));
            }
            set
            {
                ProcessManager.WriteSByte(AttributesConverter.setToGameAttributeValue(value), MemoryAddress + StaffSkillOffsets.Determination);
            }
        }

        /// <summary>
        /// The ability of a staff member to assess the existing strengths and weaknesses of the players at the club
        /// </summary>
        public sbyte JudgingPlayerAbility
        {
            get
            {
                return AttributesConverter.getGameUsedAttributeValue(ProcessManager.ReadSByte(MemoryAddress + StaffSkillOffsets.JudgingPlayerAbility));
            }
            set
            {
                ProcessManager.WriteSByte(AttributesConverter.setToGameAttributeValue(value), MemoryAddress + StaffSkillOffsets.JudgingPlayerAbility);
            }
        }

        /// <summary>
        /// The ability of a staff member to recognise player potential
        /// </summary>
        public sbyte JudgingPlayerPotential
        {
            get
            {
                return AttributesConverter.getGameUsedAttributeValue(ProcessManager.ReadSByte(MemoryAddress + StaffSkillOffsets.JudgingPlayerPotential));
            }
            set
            {
                ProcessManager.WriteSByte(AttributesConverter.setToGameAttributeValue(value), MemoryAddress + StaffSkillOffsets.JudgingPlayerPotential);
            }
        }

        public sbyte LevelOfDiscipline
        {
            // This is a raw signed byte, unlike the other mental ratings. Any value from -128 to
            // 127 can be written here and reads back unchanged.
            get
            {
                return ProcessManager.ReadSByte(MemoryAddress + StaffSkillOffsets.LevelOfDiscipline);
            }
            set
            {
                ProcessManager.WriteSByte(value, MemoryAddress + StaffSkillOffsets.LevelOfDiscipline);
            }
        }

        /// <summary>
        /// The ability of a staff member to influence player motivation
        /// </summary>
        public sbyte Motivating
        {
            get
            {
                return AttributesConverter.getGameUsedAttributeValue(ProcessManager.ReadSByte(MemoryAddress + StaffSkillOffsets.Motivating));
            }
            set
            {
                ProcessManager.WriteSByte(AttributesConverter.setToGameAttributeValue(value), MemoryAddress + StaffSkillOffsets.Motivating);
            }
        }

        /// <summary>
        /// The ability of a staff member to treat injured players
        /// </summary>
        public sbyte Physiotherapy
        {
            get
            {
                return AttributesConverter.getGameUsedAttributeValue(ProcessManager.ReadSByte(MemoryAddress + StaffSkillOffsets.Physiotherapy));
            }
            set
            {
                ProcessManager.WriteSByte(AttributesConverter.setToGameAttributeValue(value), MemoryAddress + StaffSkillOffsets.Physiotherapy);
            }
        }

        public sbyte TacticalKnowledge
        {
            get
            {
                return AttributesConverter.getGameUsedAttributeValue(ProcessManager.ReadSByte(MemoryAddress + StaffSkillOffsets.TacticalKnowledge));
            }
            set
            {
                ProcessManager.WriteSByte(AttributesConverter.setToGameAttributeValue(value), MemoryAddress + StaffSkillOffsets.TacticalKnowledge);
            }
        }
    }
}
