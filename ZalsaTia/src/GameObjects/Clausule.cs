/*
 * Maps one contract clause record: a four-byte Flag at the start, a four-byte Value at offset 4, a
 * one-byte Type at offset 8 and a one-byte count at offset 9. Value is read and written through
 * CurrencyConverter only when Type is one of the money-amount kinds. For every other kind the
 * stored number passes through unchanged. Because Value checks Type on each access, a caller
 * setting both should set Type first.
 */
using System;
using ZalsaTia.Converters;
using ZalsaTia.DataManagment;

namespace ZalsaTia.GameObjects
{
    public class Clausule : BaseObject
    {
        public Clausule(int memoryAddress)
            : base(memoryAddress)
        {
        }

        public ClausuleType Type
        {
            // The byte is cast straight to the enum, so a byte with no named member still comes
            // back as its numeric value.
            get { return (ClausuleType) ProcessManager.ReadByte(MemoryAddress + 0x8); }
            set { ProcessManager.WriteByte((byte) value, MemoryAddress + 0x8); }
        }

        public int Flag
        {
            // Occupies the first four bytes of the record, ahead of Value.
            get { return ProcessManager.ReadInt32(MemoryAddress); }
            set { ProcessManager.WriteInt32(value, MemoryAddress); }
        }

        /// <summary>
        /// Depending of ClausuleType: MinimumFeeRelease (amount), NonPromotionRelease (amount), RelegationRelease (amount), SeasonalLandmarkGoalBonus (amount),
        /// MinimumFeeRelease_ForeignClubs (amount), SellOnFeeProfitPercentage (percentage), WageAfterReachingClubCareerLeagueGames (amount) and 
        /// MinimumFeeRelease_HigherDivisionClubs (amount).
        /// </summary>
        public int Value
        {
            get
            {
                // Type is read from memory on every access, so changing the clause type changes
                // how the same stored number is reported.
                switch (Type)
                {
                    case ClausuleType.MinimumFeeRelease:
                    case ClausuleType.NonPromotionRelease:
                    case ClausuleType.RelegationRelease:
                    case ClausuleType.SeasonalLandmarkGoalBonus:
                    case ClausuleType.MinimumFeeRelease_ForgeinClubs:
                    case ClausuleType.WageAfterReachingClubCareerLeagueGames:
                    case ClausuleType.MinimumFeeRelease_HigherDivisionClubs:
                        return CurrencyConverter.ConvertToUsedCurrency(ProcessManager.ReadInt32(MemoryAddress + 0x4), false);
                    default:
                        // Non-amount kinds, such as SellOnFeeProfitPercentage, return the raw
                        // stored number; for a percentage clause storing 20, the result is 20.
                        return ProcessManager.ReadInt32(MemoryAddress + 0x4);
                }
            }
            set
            {
                // Mirrors the getter: amount kinds are converted back into game currency before
                // storing, and all other kinds are written as given.
                switch (Type)
                {
                    case ClausuleType.MinimumFeeRelease:
                    case ClausuleType.NonPromotionRelease:
                    case ClausuleType.RelegationRelease:
                    case ClausuleType.SeasonalLandmarkGoalBonus:
                    case ClausuleType.MinimumFeeRelease_ForgeinClubs:
                    case ClausuleType.WageAfterReachingClubCareerLeagueGames:
                    case ClausuleType.MinimumFeeRelease_HigherDivisionClubs:
                        ProcessManager.WriteInt32(CurrencyConverter.ConvertToGameCurrency(value, false), MemoryAddress + 0x4);
                        break;
                    default:
                        ProcessManager.WriteInt32(value, MemoryAddress + 0x4);
                        break;
                }
            }
        }

        public byte NumberOfGoalsOrGames
        {
            // Shares the record with the Type byte just before it at offset 8.
            get { return ProcessManager.ReadByte(MemoryAddress + 0x9); }
            set { ProcessManager.WriteByte(value, MemoryAddress + 0x9); }
        }
    }
}
