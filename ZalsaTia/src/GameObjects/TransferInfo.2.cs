/*
 * Wraps one transfer record in process memory: each property reads or writes through
 * ProcessManager at MemoryAddress plus a TransferOffsets offset. No value is cached, so every
 * getter goes back to memory and every setter writes straight through, and two reads can differ if
 * the record changes in between. Linked objects (the player and both teams) come back as new
 * wrappers built from addresses stored in the record. Value passes through CurrencyConverter in
 * both directions, while every other amount is read and written as the raw Int32.
 */
#region Using

using System;
using ZalsaTia.DataManagment;
using ZalsaTia.Basic;
using ZalsaTia.GameObjects.Collections;
using ZalsaTia.Offsets;
using ZalsaTia.GameObjects;
using ZalsaTia.FileBrowsing;
using ZalsaTia.Converters;

#endregion

namespace ZalsaTia.GameObjects
{
    /// <summary>Represents information about a transfer movement
    /// </summary>
    public class TransferInfo: BaseObject
    {
        /// <summary>Initializes a new instance of the TransferInfo class
        /// </summary>
        /// <param name="memoryAddress">The Memory address where the object begins</param>
        public TransferInfo(int memoryAddress)
            : base(memoryAddress)
        {

        }

        /// <summary>
        /// Gets the Player of the transfer movement
        /// </summary>
        public Player Player
        {
            // The stored address points at the player's person part, not at the player's start, so
            // PlayerOffsets.PersonMemoryAddress is subtracted to get the address Player is built
            // on. For example, if that offset were 0x10 and the field held 0x5010, the Player
            // would be built at 0x5000.
            get
            {
                int location = ProcessManager.ReadInt32(MemoryAddress + TransferOffsets.TransferInfo_Player) - PlayerOffsets.PersonMemoryAddress;
                return new Player(location);
            }
            // Stores the player's PersonMemoryAddress rather than its MemoryAddress. A set
            // followed by a get returns the same player only when PersonMemoryAddress equals the
            // player's start plus PlayerOffsets.PersonMemoryAddress.
            set
            {
                ProcessManager.WriteInt32(value.PersonMemoryAddress, MemoryAddress + TransferOffsets.TransferInfo_Player);
            }
        }
                
        /// <summary>
        /// Gets the selling team of the transfer movement
        /// </summary>
        public Team SellerTeam
        {
            get
            {
                // The field holds the team's start address, so it goes to the Team constructor
                // unchanged; no zero check is made here, unlike TreatedAsUEInfo.Agreement.
                return new Team(ProcessManager.ReadInt32(MemoryAddress + TransferOffsets.TransferInfo_SellerTeam));
            }
            set
            {
                // value.MemoryAddress is evaluated before the write, so a null team throws and
                // nothing is written.
                ProcessManager.WriteInt32(value.MemoryAddress, MemoryAddress + TransferOffsets.TransferInfo_SellerTeam);
            }
        }

        /// <summary>
        /// Sets/Gets the destination team of the Player. 
        /// </summary>
        public Team BuyerTeam
        {
            // Reads only TransferInfo_BuyerTeam; the second copy at TransferInfo_BuyerTeam2 is
            // never read back here.
            get
            {                               
                return new Team(ProcessManager.ReadInt32(MemoryAddress + TransferOffsets.TransferInfo_BuyerTeam));
            }
            set
            {                
                // The buyer team is held twice in the record. Both fields get the same address so
                // the two copies stay equal; dropping the second write would leave them
                // disagreeing.
                ProcessManager.WriteInt32(value.MemoryAddress, MemoryAddress + TransferOffsets.TransferInfo_BuyerTeam);
                ProcessManager.WriteInt32(value.MemoryAddress, MemoryAddress + TransferOffsets.TransferInfo_BuyerTeam2);
            }
        }

        /// <summary>
        /// Gets the type the transfer movement
        /// </summary>
        public TransferType TransferType
        {
            get
            {
                // The type is a single byte cast straight to TransferType. A byte with no named
                // member still casts and prints as a bare number.
                return (TransferType)(ProcessManager.ReadByte(MemoryAddress + TransferOffsets.TransferInfo_TransferType));
            }
            set
            {
                // The (byte) cast keeps only the low eight bits, so an enum value of 256 would be
                // stored as 0. In the default unchecked context this does not throw.
                ProcessManager.WriteByte((byte)value, MemoryAddress + TransferOffsets.TransferInfo_TransferType);
            }
        }

        /// <summary>
        /// Gets the transfer fee of the transfer movement in local currency
        /// </summary>
        public int Value
        {
            get
            {                
                // The stored Int32 is mapped by ConvertToUsedCurrency into the amount callers work
                // with. The same false flag is passed here and in the setter, so both directions
                // use one mode.
                return CurrencyConverter.ConvertToUsedCurrency(ProcessManager.ReadInt32(MemoryAddress + TransferOffsets.TransferInfo_Value), false);
            }
            set
            {
                // Applies the inverse conversion, ConvertToGameCurrency, before writing, so
                // callers always supply the converted amount and never the raw one.
                ProcessManager.WriteInt32(CurrencyConverter.ConvertToGameCurrency(value, false), MemoryAddress + TransferOffsets.TransferInfo_Value);
            }
        }

        /// <summary>
        /// Gets the status of the transfer movement
        /// </summary>
        public TransferStage Status
        {
            get
            {
                // Like TransferType, this is one byte cast to an enum, and the setter likewise
                // stores only the low byte.
                return (TransferStage)(ProcessManager.ReadByte(MemoryAddress + TransferOffsets.TransferInfo_Status));
            }
            set
            {
                ProcessManager.WriteByte((byte)value, MemoryAddress + TransferOffsets.TransferInfo_Status);
            }
        }

        /// <summary>
        /// Sets/Gets if the transfer is friendly
        /// </summary>
        public bool ArrangeFriendly
        {
            get
            {
                byte value = ProcessManager.ReadByte(MemoryAddress + TransferOffsets.ArrangeFriendly);
                // Only a stored 1 reads as true. 0 and every other byte reads as false, so a field
                // holding 2 reports false.
                if (value == 1)
                {
                    return true;
                }
                else
                {
                    return false;
                }                
            }
            set 
            {
                // Writes exactly 1 or 0, so after any set the getter's == 1 test returns the same
                // flag.
                if (value)
                {
                    ProcessManager.WriteByte(1, MemoryAddress + TransferOffsets.ArrangeFriendly);
                }
                else
                {
                    ProcessManager.WriteByte(0, MemoryAddress + TransferOffsets.ArrangeFriendly);
                }                
            }
        }

        /// <summary>
        /// A single byte, so the range is 0 to 255; nothing here holds it to 100.
        /// </summary>
        public byte PercentageProfitNextSale
        {
            get
            {
                return ProcessManager.ReadByte(MemoryAddress + TransferOffsets.PercentageProfitNextSale);
            }
            set
            {
                ProcessManager.WriteByte(value, MemoryAddress + TransferOffsets.PercentageProfitNextSale);
            }
        }

        /// <summary>
        /// Read and written as the raw Int32 without the CurrencyConverter step that Value uses, so
        /// the two amounts are not in the same unit unless the caller converts.
        /// </summary>
        public int BuyBackPrice
        {
            get
            {
                return ProcessManager.ReadInt32(MemoryAddress + TransferOffsets.BuyBackPrice);
            }
            set
            {
                ProcessManager.WriteInt32(value, MemoryAddress + TransferOffsets.BuyBackPrice);
            }
        }

        /// <summary>
        /// Amount half of the instalment clause. The month count lives in a separate byte,
        /// MonthlyInstallmentsMonths, and setting one leaves the other untouched.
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
        /// Backed by TransferOffsets.MonthlyInstallments, whose name lacks the Months suffix. Being
        /// a byte, the count tops out at 255.
        /// </summary>
        public byte MonthlyInstallmentsMonths
        {
            get
            {
                return ProcessManager.ReadByte(MemoryAddress + TransferOffsets.MonthlyInstallments);
            }
            set
            {
                ProcessManager.WriteByte(value, MemoryAddress + TransferOffsets.MonthlyInstallments);
            }
        }

        /// <summary>
        /// This clause and the three below share one shape: an Int32 amount plus a byte threshold
        /// at its own offset. Both halves are raw, with no link between them enforced here.
        /// </summary>
        public int AfterLeagueAppearancesValue
        {
            get
            {
                return ProcessManager.ReadInt32(MemoryAddress + TransferOffsets.AfterLeagueAppearancesValue);
            }
            set
            {
                ProcessManager.WriteInt32(value, MemoryAddress + TransferOffsets.AfterLeagueAppearancesValue);
            }
        }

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
        /// Setting up a clause takes both setters, because this amount and PerLeagueAppearances are
        /// written independently.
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
        /// Like the other clause amounts, this skips currency conversion and is stored exactly as
        /// given.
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
        /// A byte, so the goal threshold runs from 0 to 255.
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
            // Every part re-reads memory: Player, SellerTeam and BuyerTeam are fresh wrappers
            // whose own ToString is used, Value is converted, and Status prints its enum name or
            // number.
            return Player + " From " + this.SellerTeam + " To " + this.BuyerTeam + ". Price: " + Value + " Status: " + Status;
        }
    }
}
