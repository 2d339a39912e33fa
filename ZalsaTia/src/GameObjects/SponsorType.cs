/*
 * Income source kinds coded 1 to 7, with Unknown at 8 as fallback.
 */
namespace ZalsaTia.GameObjects
{
    public enum SponsorType
    {
        KitSponsorship = 1,
        CouncilGrant = 2,
        StadiumSponsorship = 3,
        GeneralSponsorship = 4,
        IndividualTVDeal = 5,
        OtherIncome = 6,
        ClubMembership = 7,
        Unknown = 8
    }
}
