/*
 * Kinds of lender for club loans, coded 1 to 7, with Unknown at 8 as fallback.
 */
namespace ZalsaTia.GameObjects
{
    public enum MoneyLoanedFrom
    {
        Bank = 1,
        Chairman = 2,
        CompanyVoluntaryAgreement = 3,
        PlayersUnion = 4,
        StateLoan = 5,
        SupportersTrustLoan = 6,
        GiftLoan = 7,
        Unknown = 8
    }
}
