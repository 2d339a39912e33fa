/*
 * Transfer and loan status codes, transfer offer types, and a single named transfer stage.
 */
namespace ZalsaTia.GameObjects
{
    public enum TransfStatus
    {
        TransListed = 1,
        TransNone = 4,
        TransByRequ = 8,
        TransNotForSale = 16,

        /// <summary>
        /// Loan codes 0, 2 and 64 do not overlap the transfer codes 1, 4, 8 and 16 above.
        /// </summary>
        LoanNone = 0,
        Loan = 2,
        LoanNotFor = 64
    }

    public enum TransferType
    {
        Loan = 1,
        EndOfContractOffer = 18,
        TransferOffer = 2
    }

    public enum TransferStage
    {
        CONTRACT_ACCEPTED = 19
    }
}
