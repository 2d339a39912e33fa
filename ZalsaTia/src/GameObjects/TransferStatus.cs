/*
 * Unpacks a player's status byte into separate transfer and loan TransfStatus values, and packs
 * them back into one byte; both methods are static and touch no memory themselves.
 */
using System;
using System.Collections;
using System.Text;
using ZalsaTia.Converters;
using ZalsaTia.Offsets;
using ZalsaTia.DataManagment;

namespace ZalsaTia.GameObjects
{
    public class TransferStatus
    {
        public TransfStatus Transfer;
        public TransfStatus Loan;
        public static TransferStatus getPlayerTransfStatus(int val)
        {
            TransferStatus Status = new TransferStatus();

            // Only the low byte of val is kept, and on a little-endian machine BitArray index 0 is
            // its least significant bit, so 0x05 gives TransListed (bit 0 is tested before bit 2)
            // and LoanNone.
            byte[] buffer = BitConverter.GetBytes((short)((byte)val));

            var data = new BitArray(buffer);

            // If none of bits 0, 2, 3 or 4 is set, Transfer keeps its default enum value.
            if (data[0])
                Status.Transfer = TransfStatus.TransListed;
            else if (data[2])
                Status.Transfer = TransfStatus.TransNone;
            else if (data[3])
                Status.Transfer = TransfStatus.TransByRequ;
            else if (data[4])
                Status.Transfer = TransfStatus.TransNotForSale;

            if (data[1])
                Status.Loan = TransfStatus.Loan;
            else if (data[6])
                Status.Loan = TransfStatus.LoanNotFor;
            else
                Status.Loan = TransfStatus.LoanNone;

            return Status;
        }

        public static byte setPlayerTransfStatus(TransferStatus trans)
        {
            int loanVal = (int)trans.Loan;
            int transferVal = (int)trans.Transfer;

            // The two enum values are added, and the byte cast keeps only the low eight bits of
            // the sum.
            int result = transferVal + loanVal;

            return (byte)result;
        }
    }
}
