/*
 * Fixed offsets into an affiliation record: parent and feeder club, annual payment, benefits,
 * start date and benefit type.
 */
namespace ZalsaTia.Offsets
{
    public sealed class AffiliationOffsets
    {
        static AffiliationOffsets()
        {
        }

        //Affiliations
        public static byte ParentClub = 0x4;
        public static byte FeederClub = 0x8;
        public static byte AnnualPayment = 0xC;
        public static byte Benefits = 0x10;
        public static byte StartDate = 0x18;
        public static byte BenefitType = 0x30;
    }
}
