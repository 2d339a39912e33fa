/*
 * Four fixed byte positions with no setter, so every layout shares them.
 */
namespace ZalsaTia.Offsets
{
    public sealed class TrainingOffsets
    {
        public static byte Gamer = 0x08;

        public static byte Club = 0x0C;

        public static byte CoachesAssignments = 0x14;

        public static byte SchedulesAddress = 0x24;
    }

}
