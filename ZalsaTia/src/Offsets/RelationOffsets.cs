/*
 * Fixed byte positions for a relation entry, together with its size, 0x0C. Nothing here changes
 * them, so every layout shares them.
 */
namespace ZalsaTia.Offsets
{
    public sealed class RelationOffsets
    {
        public static byte ObjectAddress = 0;
        public static byte ObjectType = 4;
        public static byte RelationType2 = 5;
        public static byte RelationInfoType = 6;
        public static byte Value = 7;
        public static byte RelationSize = 0x0c;
    }
}
