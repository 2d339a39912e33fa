/*
 * Reassignable static offsets into a city's memory record, covering its ID, name, coordinates,
 * altitude, region, country and weather. The version setter leaves every value as initialized, so
 * one layout serves all versions.
 */
namespace ZalsaTia.Offsets
{
    public sealed class CityOffsets
    {
        public static byte Length = 0x44;
        public static byte Name = 0x1C;
        public static byte ID = 0x14;
        public static byte Latitude = 0x28;
        public static byte Longitude = 0x2C;        
        public static byte Altitude = 0x3C;
        public static byte Atraction = 0x3F;
        public static byte InhabintantsRange = 0x41;
        public static byte Country = 0x24;        
        public static byte LocalRegion = 0x38;        
        public static byte Weather = 0x30;

        public static void setFM12_0_1()
        {
            // No 12.x city layout is known; the initializer values stay.
        }
    }
}
