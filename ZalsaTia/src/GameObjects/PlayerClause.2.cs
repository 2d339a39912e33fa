/*
 * Wraps one contract clause kept at MemoryAddress and reads or writes each of its fields live
 * through ProcessManager, with no caching. The int at offset 0 is a flag that Type compares
 * against three PlayerClauseOffsets constants to classify the clause. Club and Value use that
 * classification to choose between two offset layouts: AppearenceMoney and Unknown use the App_
 * offsets, and every other type uses the BuyBack_ offsets. Money passes through CurrencyConverter
 * in both directions, and Player is found by looking up PlayerUID among ObjectManager.Players.
 */
using System;
using ZalsaTia.Converters;
using ZalsaTia.DataManagment;
using ZalsaTia.Offsets;

namespace ZalsaTia.GameObjects {
    /// <summary>
    /// A contract clause
    /// </summary>
    public class PlayerClause : BaseObject {
        public PlayerClause ( int memoryAddress )
            : base ( memoryAddress ) {
        }

        /// <summary>
        /// Readonly field. This value always correct.
        /// </summary>
        public int flag {
            get {
                // Reads the same offset-0 int that Type classifies, returned raw so ToString can
                // print it even when it matches no known flag.
                return ProcessManager.ReadInt32 ( MemoryAddress );
            }
        }

        /// <summary>
        /// Readonly field. Use this field to determine clause type
        /// </summary>
        public ClauseType Type {
            get {
                // This local shadows the flag property but reads the same offset 0, so Type costs
                // one memory read per call.
                var flag = ProcessManager.ReadInt32 ( MemoryAddress );
                // Checks run in order and each returns at once; a flag equal to none of the three
                // constants falls through to Unknown, so any unrecognised clause still gets a
                // Type.
                if ( flag == PlayerClauseOffsets.flagAppearenceMoney )
                    return ClauseType.AppearenceMoney;
                if ( flag == PlayerClauseOffsets.flagPlayerBuyBack )
                    return ClauseType.PlayerBuyBack;
                if ( flag == PlayerClauseOffsets.flagSellOnClause )
                    return ClauseType.SellOnClause;
                else
                    return ClauseType.Unknown;
            }
        }

        public int PlayerUID {
            get {
                // Only the stored ID lives here; writing a new value changes which player the
                // Player property resolves to, without touching any Player object.
                return ProcessManager.ReadInt32 ( MemoryAddress + PlayerClauseOffsets.PlayerUID );
            }
            set {
                ProcessManager.WriteInt32 ( value, MemoryAddress + PlayerClauseOffsets.PlayerUID );
            }
        }

        public Player Player {
            get {
                // Copying PlayerUID into a local means memory is read once, not once for each
                // player the predicate tests.
                var uid = PlayerUID;
                return ObjectManager.Players.Find ( p => p.ID == uid );
            }
        }

        public Club Club {
            get {
                // Type is evaluated up to twice here, each time a fresh memory read; Unknown
                // shares the App_ layout, so an unrecognised clause is read as if it were
                // appearance money.
                if ( Type == ClauseType.AppearenceMoney || Type == ClauseType.Unknown )
                    return new Club ( ProcessManager.ReadInt32 ( MemoryAddress + PlayerClauseOffsets.App_ClubAddress ) );
                else
                    return new Club ( ProcessManager.ReadInt32 ( MemoryAddress + PlayerClauseOffsets.BuyBack_ClubAddress ) );
            }
            set {
                // The club is stored as the other object's MemoryAddress, so value must be
                // non-null, and the slot chosen follows the same Type test as the getter.
                if ( Type == ClauseType.AppearenceMoney || Type == ClauseType.Unknown )
                    ProcessManager.WriteInt32 ( value.MemoryAddress, MemoryAddress + PlayerClauseOffsets.App_ClubAddress );
                else
                    ProcessManager.WriteInt32 ( value.MemoryAddress, MemoryAddress + PlayerClauseOffsets.BuyBack_ClubAddress );
            }
        }

        public int Value {
            get {
                // The stored game amount is converted to the used currency on read, and the setter
                // converts back with ConvertToGameCurrency, so a write then read returns the same
                // number only if the two conversions undo each other.
                if ( Type == ClauseType.AppearenceMoney || Type == ClauseType.Unknown )
                    return CurrencyConverter.ConvertToUsedCurrency ( ProcessManager.ReadInt32 ( MemoryAddress + PlayerClauseOffsets.App_ValueAddress ), false );
                else
                    return CurrencyConverter.ConvertToUsedCurrency ( ProcessManager.ReadInt32 ( MemoryAddress + PlayerClauseOffsets.BuyBack_ValueAddress ), false );
            }
            set {
                if ( Type == ClauseType.AppearenceMoney || Type == ClauseType.Unknown )
                    ProcessManager.WriteInt32 ( CurrencyConverter.ConvertToGameCurrency ( value, false ), MemoryAddress + PlayerClauseOffsets.App_ValueAddress );
                else
                    ProcessManager.WriteInt32 ( CurrencyConverter.ConvertToGameCurrency ( value, false ), MemoryAddress + PlayerClauseOffsets.BuyBack_ValueAddress );
            }
        }

        public sbyte NeededValue {
            get {
                // A single signed byte at the TotalLeagueAppAddress offset, so only values from
                // -128 to 127 fit.
                return ProcessManager.ReadSByte ( MemoryAddress + PlayerClauseOffsets.TotalLeagueAppAddress );
            }
            set {
                ProcessManager.WriteSByte ( value, MemoryAddress + PlayerClauseOffsets.TotalLeagueAppAddress );
            }
        }

        public sbyte ActualValue {
            get {
                // Reads the LeagueAppAddress byte; ToString prints it beside NeededValue as the
                // count reached so far.
                return ProcessManager.ReadSByte ( MemoryAddress + PlayerClauseOffsets.LeagueAppAddress );
            }
            set {
                ProcessManager.WriteSByte ( value, MemoryAddress + PlayerClauseOffsets.LeagueAppAddress );
            }
        }

        public AppearenceType AppearenceType {
            get {
                // The byte is mapped 0 to AfterLeagueAppearences, 1 to International, 2 to
                // PerLeagueAppearence and 3 to MinimumLeagueGoals; any other byte gives Unknown.
                var data = ProcessManager.ReadByte ( MemoryAddress + PlayerClauseOffsets.IsInternationalAppsAddress );
                switch ( data ) {
                    case 0:
                        return AppearenceType.AfterLeagueAppearences;
                    case 1:
                        return AppearenceType.International;
                    case 2:
                        return AppearenceType.PerLeagueAppearence;
                    case 3:
                        return AppearenceType.MinimumLeagueGoals;
                    default:
                        return AppearenceType.Unknown;
                }
            }
            set {
                // Writes the same 0 to 3 codes the getter decodes; setting Unknown matches no
                // branch, so nothing is written and the byte stays as it was.
                if ( value == AppearenceType.AfterLeagueAppearences )
                    ProcessManager.WriteSByte ( 0, MemoryAddress + PlayerClauseOffsets.IsInternationalAppsAddress );
                else if ( value == AppearenceType.International )
                    ProcessManager.WriteSByte ( 1, MemoryAddress + PlayerClauseOffsets.IsInternationalAppsAddress );
                else if ( value == AppearenceType.PerLeagueAppearence )
                    ProcessManager.WriteSByte ( 2, MemoryAddress + PlayerClauseOffsets.IsInternationalAppsAddress );
                else if ( value == AppearenceType.MinimumLeagueGoals )
                    ProcessManager.WriteSByte ( 3, MemoryAddress + PlayerClauseOffsets.IsInternationalAppsAddress );
            }
        }

        public sbyte Percentage {
            set {
                // One signed byte at PercentageAddress; ToString shows it for Unknown clauses and
                // in the full dump.
                ProcessManager.WriteSByte ( value, MemoryAddress + PlayerClauseOffsets.PercentageAddress );
            }
            get {
                return ProcessManager.ReadSByte ( MemoryAddress + PlayerClauseOffsets.PercentageAddress );
            }
        }

        public override string ToString ( ) {
            // AppearenceMoney shows appearance counts and Unknown shows the percentage; every
            // other recognised type falls to the last branch, which dumps both layouts.
            if ( Type == ClauseType.AppearenceMoney )
                return this.Player + ", From: " + Club.Name + " - Value: " + Value +
                " - TotalLeagueApp: " + NeededValue + " - LeagueApp: " + ActualValue;
            else if ( Type == ClauseType.Unknown )
                return this.Player + ", From: " + Club.Name + " - Value: " + Value + " - Percentage: " + Percentage;
            else {
                // Both club pointers and both amounts are read straight from their offsets,
                // bypassing the Type-based choice in Club and Value, so both layouts appear side
                // by side.
                var c1 = new Club ( ProcessManager.ReadInt32 ( MemoryAddress + PlayerClauseOffsets.App_ClubAddress ) );
                var c2 = new Club ( ProcessManager.ReadInt32 ( MemoryAddress + PlayerClauseOffsets.BuyBack_ClubAddress ) );

                var v1 = CurrencyConverter.ConvertToUsedCurrency
                    ( ProcessManager.ReadInt32 ( MemoryAddress + PlayerClauseOffsets.App_ValueAddress ), false );
                var v2 = CurrencyConverter.ConvertToUsedCurrency
                    ( ProcessManager.ReadInt32 ( MemoryAddress + PlayerClauseOffsets.BuyBack_ValueAddress ), false );

                // The flag prints as hexadecimal, e.g. 255 becomes "FF"; if Player finds no match,
                // string concatenation turns the null into an empty string.
                return "Flag: " + flag.ToString ( "X" ) + " - " + this.Player + ", From(1): " + c1.Name +
                           ", From(2): " + c2.Name + " - Value(1): " + v1 + " - Value(2): " + v2 +
                           " - Percentage: " + Percentage + " - NeededValue: " + NeededValue +
                           " - ActualValue: " + ActualValue + " - AppearenceType: " + this.AppearenceType;
            }
        }
    }
}
