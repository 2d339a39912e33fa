/*
 * Holds byte offsets of an affiliation record's fields as shared static values, each noted with
 * the type stored there. Changing one changes it for every user.
 */
using System;

namespace ZalsaTia.Offsets
{
    public sealed class AffiliationOffsets
    {
        public AffiliationOffsets()
        {
  
        }

        public static byte ParentClub = 0x4;//club
        public static byte FeederClub = 0x8;//club
        public static byte AnnualPayment = 0xC;//int
        public static byte Benefits = 0x10;//string
        public static byte StartDate = 0x18;//date time
        public static byte BenefitType = 0x30;//int
        public static byte Type = 0x2C;//int
 
    }
}
