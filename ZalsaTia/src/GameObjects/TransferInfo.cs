/*
 * Wraps a transfer record inside the running game's memory. Each property reads or writes through
 * ProcessManager at MemoryAddress plus a fixed TransferOffsets field offset, so nothing is cached
 * and every get reflects the live game. Links to other game objects are stored as raw addresses
 * and are wrapped again as Player or Team objects on each read. The transfer Value passes through
 * CurrencyConverter in both directions, while the clause amounts are read and written raw. The
 * clauses come in pairs, an int amount and a byte count, which are read and written independently
 * of each other.
 */
using System;
using System.Linq;
using ZalsaTia.DataManagment;
using ZalsaTia.Converters;
using ZalsaTia.Offsets;

namespace ZalsaTia.GameObjects
{
    /// <summary>
    /// Information about the transfer of a player between teams in FM/FMRT
    /// </summary>
    public class TransferInfo : BaseObject
    {
        /// <summary>
        /// memoryAddress is the start of the transfer record in the game process, and every offset
        /// below is added to it.
        /// </summary>
        public TransferInfo(int memoryAddress)
            : base(memoryAddress)
        {
        }

        /// <summary>
        /// Gets or sets the player to be transfered
        /// </summary>
        public Player Player
        {
            get
            {
                // The record holds a pointer to the person part of the player, which sits
                // PlayerOffsets.PersonMemoryAddress bytes into the player object, so that offset
                // is subtracted to get the base address Player expects. For example, a stored
                // pointer of 0x5000 and a person offset of 0x10 give a player at 0x4FF0.
                int playerMemoryAddress = ProcessManager.ReadInt32(MemoryAddress + TransferOffsets.TransferInfo_Player) - PlayerOffsets.PersonMemoryAddress;
                return new Player(playerMemoryAddress);
            }
            set
            {
                // The setter writes the person address, which mirrors the getter's subtraction, so
                // writing a player and reading it back returns the same base address.
                ProcessManager.WriteInt32(value.PersonMemoryAddress, MemoryAddress + TransferOffsets.TransferInfo_Player);
            }
        }

        /// <summary>
        /// Gets or sets the team from where the player is
        /// </summary>
        public Team SellerTeam
        {
            get
            {
                // Unlike Player, the team pointer is used as it is, with no person offset to
                // remove.
                return new Team(ProcessManager.ReadInt32(MemoryAddress + TransferOffsets.TransferInfo_SellerTeam));
            }
            set
            {
                ProcessManager.WriteInt32(value.MemoryAddress, MemoryAddress + TransferOffsets.TransferInfo_SellerTeam);
            }
        }

        /// <summary>
        /// Gets or sets the team where the player will go
        /// </summary>
        public Team BuyerTeam
        {
            get
            {
                return new Team(ProcessManager.ReadInt32(MemoryAddress + TransferOffsets.TransferInfo_BuyerTeam));
            }
            set
            {
                // The buyer is stored in two fields, TransferInfo_BuyerTeam and
                // TransferInfo_BuyerTeam2, and both are written so they hold the same team. The
                // getter reads only the first.
                ProcessManager.WriteInt32(value.MemoryAddress, MemoryAddress + TransferOffsets.TransferInfo_BuyerTeam);
                ProcessManager.WriteInt32(value.MemoryAddress, MemoryAddress + TransferOffsets.TransferInfo_BuyerTeam2);
            }
        }

        /// <summary>
        /// Gets or sets the Transfer Type
        /// </summary>
        public TransferType TransferType
        {
            get
            {
                // The byte is cast straight to the enum. A byte with no matching enum member still
                // casts and yields an unnamed numeric value.
                return (TransferType)ProcessManager.ReadByte(MemoryAddress + TransferOffsets.TransferInfo_TransferType);
            }
            set
            {
                ProcessManager.WriteByte((byte)value, MemoryAddress + TransferOffsets.TransferInfo_TransferType);
            }
        }

        /// <summary>
        /// Gets or sets the Transfer Value
        /// </summary>
        public int Value
        {
            get
            {
                // Memory holds the fee in the game's own unit, and ConvertToUsedCurrency turns it
                // into the currency the user works in. The setter passes the value through
                // ConvertToGameCurrency before writing it.
                return Converters.CurrencyConverter.ConvertToUsedCurrency(ProcessManager.ReadInt32(MemoryAddress + TransferOffsets.TransferInfo_Value), false);
            }
            set
            {
                ProcessManager.WriteInt32(Converters.CurrencyConverter.ConvertToGameCurrency(value, false), MemoryAddress + TransferOffsets.TransferInfo_Value);
            }
        }

        /// <summary>
        /// Gets or sets the Transfer Status
        /// </summary>
        public TransferStage Status
        {
            get
            {
                return (TransferStage)ProcessManager.ReadByte(MemoryAddress + TransferOffsets.TransferInfo_Status);
            }
            set
            {
                ProcessManager.WriteByte((byte)value, MemoryAddress + TransferOffsets.TransferInfo_Status);
            }
        }

        /// <summary>
        /// Gets or sets the option: Arrange a friendly with Key (True) or Raw (False) Players
        /// </summary>
        public bool ArrangeFriendly
        {
            get
            {
                // Only a byte of exactly 1 reads as true. Any other value, not just 0, reads as
                // false.
                byte arrange = ProcessManager.ReadByte(MemoryAddress + TransferOffsets.ArrangeFriendly);
                if (arrange == 1) {
                    return true;
                }
                else {
                    return false;
                }
            }
            set
            {
                // The setter writes only 1 or 0, so the byte always holds one of the two values
                // the getter tests for.
                if (value == true) {
                    ProcessManager.WriteByte(1, MemoryAddress + TransferOffsets.ArrangeFriendly);
                } else {
                    ProcessManager.WriteByte(0, MemoryAddress + TransferOffsets.ArrangeFriendly);
                }
            }
        }

        /// <summary>
        /// Gets or sets the value of the option "Seller takes a percentage profit on next sale"
        /// </summary>
        public byte PercentageProfitNextSale
        {
            get
            {
                // The value is a raw byte, so the percentage is limited to 0 to 255 and no range
                // check is made on write.
                return ProcessManager.ReadByte(MemoryAddress + TransferOffsets.PercentageProfitNextSale);
            }
            set
            {
                ProcessManager.WriteByte(value, MemoryAddress + TransferOffsets.PercentageProfitNextSale);
            }
        }

        /// <summary>
        /// Gets or sets the value of the option "Include buy-back price of ..."
        /// </summary>
        public int BuyBackPrice
        {
            get
            {
                // Read and written raw, without the currency conversion that Value applies.
                return ProcessManager.ReadInt32(MemoryAddress + TransferOffsets.BuyBackPrice);
            }
            set
            {
                ProcessManager.WriteInt32(value, MemoryAddress + TransferOffsets.BuyBackPrice);
            }
        }

        /// <summary>
        /// Gets or sets the value for "Pay in monthly installments of .."
        /// </summary>
        public int MonthlyInstallmentsValue
        {
            get
            {
                return ProcessManager.ReadInt32(MemoryAddress + TransferOffsets.MonthlyInstallmentsValue);
            }
            set
            {
                ProcessManager.WriteInt32(value, MemoryAddress + TransferOffsets.MonthlyInstallmentsValue);
            }
        }

        /// <summary>
        /// Gets or sets the value for the number of monthly installments
        /// </summary>
        public byte MonthlyInstallmentsMonths
        {
            get
            {
                // This is the month count that pairs with MonthlyInstallmentsValue. It lives at
                // the TransferOffsets.MonthlyInstallments offset.
                return ProcessManager.ReadByte(MemoryAddress + TransferOffsets.MonthlyInstallments);
            }
            set
            {
                ProcessManager.WriteByte(value, MemoryAddress + TransferOffsets.MonthlyInstallments);
            }
        }

        /// <summary>
        /// Gets or sets the value for "Further payment if he plays ... games for the club"
        /// </summary>
        public int AfterLeagueAppearancesValue
        {
            get
            {
                // The payment amount and its games threshold are separate fields, so setting one
                // leaves the other unchanged.
                return ProcessManager.ReadInt32(MemoryAddress + TransferOffsets.AfterLeagueAppearancesValue);
            }
            set
            {
                ProcessManager.WriteInt32(value, MemoryAddress + TransferOffsets.AfterLeagueAppearancesValue);
            }
        }

        /// <summary>
        /// Gets or sets the value of the number of games for "Further payment if he plays ... games for the club"
        /// </summary>
        public byte AfterLeagueAppearances
        {
            get
            {
                return ProcessManager.ReadByte(MemoryAddress + TransferOffsets.AfterLeagueAppearances);
            }
            set
            {
                ProcessManager.WriteByte(value, MemoryAddress + TransferOffsets.AfterLeagueAppearances);
            }
        }

        /// <summary>
        /// Gets or sets the value for "Further payment of ... for each ... games the club plays in the domestic league next season"
        /// </summary>
        public int PerLeagueAppearancesValue
        {
            get
            {
                return ProcessManager.ReadInt32(MemoryAddress + TransferOffsets.PerLeagueAppearancesValue);
            }
            set
            {
                ProcessManager.WriteInt32(value, MemoryAddress + TransferOffsets.PerLeagueAppearancesValue);
            }
        }

        /// <summary>
        /// Gets or sets the value of the number of games for "Further payment of ... for each ... games the club plays in the domestic league next season"
        /// </summary>
        public byte PerLeagueAppearances
        {
            get
            {
                return ProcessManager.ReadByte(MemoryAddress + TransferOffsets.PerLeagueAppearances);
            }
            set
            {
                ProcessManager.WriteByte(value, MemoryAddress + TransferOffsets.PerLeagueAppearances);
            }
        }

        /// <summary>
        /// Gets or sets the value for "Further payment if he plays ... for the national team"
        /// </summary>
        public int AfterInternationalAppearancesValue
        {
            get
            {
                return ProcessManager.ReadInt32(MemoryAddress + TransferOffsets.AfterInternationalAppearancesValue);
            }
            set
            {
                ProcessManager.WriteInt32(value, MemoryAddress + TransferOffsets.AfterInternationalAppearancesValue);
            }
        }

        /// <summary>
        /// Gets or sets the value of the number of games for "Further payment if he plays ... for the national team"
        /// </summary>
        public byte AfterInternationalAppearances
        {
            get
            {
                return ProcessManager.ReadByte(MemoryAddress + TransferOffsets.AfterInternationalAppearances);
            }
            set
            {
                ProcessManager.WriteByte(value, MemoryAddress + TransferOffsets.AfterInternationalAppearances);
            }
        }

        /// <summary>
        /// Gets or sets the value for "Further payment if he scores ... league goals for the club"
        /// </summary>
        public int MinimumLeagueGoalsValue
        {
            get
            {
                return ProcessManager.ReadInt32(MemoryAddress + TransferOffsets.MinimumLeagueGoalsValue);
            }
            set
            {
                ProcessManager.WriteInt32(value, MemoryAddress + TransferOffsets.MinimumLeagueGoalsValue);
            }
        }

        /// <summary>
        /// Gets or sets the number of league goals minimum for "Further payment if he scores ... league goals for the club"
        /// </summary>
        public byte MinimumLeagueGoals
        {
            get
            {
                return ProcessManager.ReadByte(MemoryAddress + TransferOffsets.MinimumLeagueGoals);
            }
            set
            {
                ProcessManager.WriteByte(value, MemoryAddress + TransferOffsets.MinimumLeagueGoals);
            }
        }

        public override string ToString()
        {
            // Each operand is a getter that reads live memory at the moment of the call, so the
            // text shows the current player, teams, fee and stage.
            return Player + " From " + SellerTeam + " To " + BuyerTeam + ". Price: " + Value + " Status: " + Status;
        }
    }
}
