/*
 * Wraps one contract clause record in the game process's memory and reads or writes its fields at
 * offsets from MemoryAddress. The clause kind is told apart by the int at the start of the record.
 * The three per-kind flag values start at -1 and are learned on first sight by testing whether the
 * record's fields look like appearance money, a sell-on clause or a buy-back, then saved through
 * FMGenericVersion.SaveToFile. Club, Value and ToString all ask Type which pair of offsets to use,
 * so a record classed as Unknown is read through the buy-back offsets. Money is converted between
 * game and display currency on every read and write.
 */
using System;
using ZalsaTia.DataManagment;
using ZalsaTia.Offsets;
using ZalsaTia.Converters;

namespace ZalsaTia.GameObjects
{
    public class PlayerClause : BaseObject
    {
        public PlayerClause(int memoryAddress) : base(memoryAddress) { }
        /// <summary>
        /// Raw kind marker, the first int of the record, compared against the learned
        /// PlayerClauseOffsets flag values; it is read only and never written.
        /// </summary>
        public int flag
        {
            get { return ProcessManager.ReadInt32(MemoryAddress); }
        }
        public ClauseType Type
        {
            get
            {
                // Learning mode runs while any of the three flags is still -1. Each call can
                // settle at most one flag, and once all three are known the plain comparison
                // branch below is used.
                if (PlayerClauseOffsets.flagAppearenceMoney == -1
                    || PlayerClauseOffsets.flagPlayerBuyBack == -1
                    || PlayerClauseOffsets.flagSellOnClause == -1)
                {
                    int knownFlag = this.flag;
                    if (PlayerClauseOffsets.flagAppearenceMoney != -1 && knownFlag == PlayerClauseOffsets.flagAppearenceMoney)
                        return ClauseType.AppearenceMoney;
                    if (PlayerClauseOffsets.flagSellOnClause != -1 && knownFlag == PlayerClauseOffsets.flagSellOnClause)
                        return ClauseType.SellOnClause;
                    if (PlayerClauseOffsets.flagPlayerBuyBack != -1 && knownFlag == PlayerClauseOffsets.flagPlayerBuyBack)
                        return ClauseType.PlayerBuyBack;
                    // A record counts as appearance money when its appearance byte maps to a known
                    // kind, the needed count is positive and the actual count is not negative. For
                    // example, type byte 2, NeededValue 10 and ActualValue 3 qualify. This test
                    // runs before the sell-on test, so a record that matches both is learned as
                    // appearance money.
                    if (PlayerClauseOffsets.flagAppearenceMoney == -1
                        && this.AppearenceType != GameObjects.AppearenceType.Unknown && NeededValue > 0 && ActualValue >= 0)
                    {
                        // Stores this record's marker as the appearance-money flag for every later
                        // clause; it is saved to file only when the current version object is an
                        // FMGenericVersion.
                        PlayerClauseOffsets.flagAppearenceMoney = this.flag;
                    
                        if (Global.version is FMGenericVersion)
                            (Global.version as FMGenericVersion).SaveToFile(true);

                        return ClauseType.AppearenceMoney;
                    }
                    else if (PlayerClauseOffsets.flagSellOnClause == -1 && Percentage > 0 && Percentage <= 100)
                    {
                        PlayerClauseOffsets.flagSellOnClause = this.flag;

                        if (Global.version is FMGenericVersion)
                            (Global.version as FMGenericVersion).SaveToFile(true);

                        return ClauseType.SellOnClause;
                    }
                    else if (PlayerClauseOffsets.flagPlayerBuyBack == -1)
                    {
                        Club c = new Club(ProcessManager.ReadInt32(this.MemoryAddress + PlayerClauseOffsets.BuyBack_ClubAddress));

                        // ObjectManager.Clubs must hold at least one club here, or the index
                        // throws.
                        Club playerClub = ObjectManager.Clubs[0];
                        int cA = ProcessManager.ReadInt32(c.MemoryAddress);
                        int pCA = ProcessManager.ReadInt32(playerClub.MemoryAddress);
                        if (cA == pCA)
                        {
                            PlayerClauseOffsets.flagPlayerBuyBack = this.flag;

                            if (Global.version is FMGenericVersion)
                                (Global.version as FMGenericVersion).SaveToFile(true);

                            return ClauseType.PlayerBuyBack;
                        }
                        else
                        {
                            // No flag is changed on this path, so the same record can be
                            // classified on a later call.
                            return ClauseType.Unknown;
                        }
                    }
                    else
                    {
                        return ClauseType.Unknown;
                    }
                }
                else
                {
                    // All flags are known, so the marker must match one of them exactly; a marker
                    // equal to none gives Unknown.
                    int intFlag = ProcessManager.ReadInt32(this.MemoryAddress);
                    if (intFlag == PlayerClauseOffsets.flagAppearenceMoney)
                        return ClauseType.AppearenceMoney;
                    else if (intFlag == PlayerClauseOffsets.flagPlayerBuyBack)
                        return ClauseType.PlayerBuyBack;
                    else if (intFlag == PlayerClauseOffsets.flagSellOnClause)
                        return ClauseType.SellOnClause;
                    else
                        return ClauseType.Unknown;
                }
            }
        }

        /// <summary>
        /// Unique ID of the player the clause belongs to, stored inside the record.
        /// </summary>
        public int PlayerUID
        {
            get { return ProcessManager.ReadInt32(MemoryAddress + PlayerClauseOffsets.PlayerUID); }
            set { ProcessManager.WriteInt32(value, MemoryAddress + PlayerClauseOffsets.PlayerUID); }
        }

        /// <summary>
        /// Finds the player by a linear search of ObjectManager.Players on the stored UID. It
        /// returns null when no loaded player has that ID, since List.Find returns the default
        /// value on no match.
        /// </summary>
        public Player Player
        {
            get
            {
                int uid = this.PlayerUID;
                return ObjectManager.Players.Find(p => p.ID == uid);
            }
        }

        /// <summary>
        /// Appearance-money and sell-on clauses keep their club pointer at App_ClubAddress. Every
        /// other type, Unknown included, uses BuyBack_ClubAddress. Each call evaluates Type again
        /// and builds a new Club wrapper over the pointer it reads.
        /// </summary>
        public Club Club
        {
            get
            {
                switch (this.Type)
                {
                    case ClauseType.AppearenceMoney:
                    case ClauseType.SellOnClause:
                        return new Club(ProcessManager.ReadInt32(this.MemoryAddress + PlayerClauseOffsets.App_ClubAddress));
                    default:
                        return new Club(ProcessManager.ReadInt32(this.MemoryAddress + PlayerClauseOffsets.BuyBack_ClubAddress));
                }
            }
            // Writes the club's memory address as the pointer, at the offset chosen by the same
            // Type test as the getter.
            set
            {
                switch (this.Type)
                {
                    case ClauseType.AppearenceMoney:
                    case ClauseType.SellOnClause:
                        ProcessManager.WriteInt32(value.MemoryAddress, this.MemoryAddress + PlayerClauseOffsets.App_ClubAddress);
                        break;
                    default:
                        ProcessManager.WriteInt32(value.MemoryAddress, this.MemoryAddress + PlayerClauseOffsets.BuyBack_ClubAddress);
                        break;
                }
            }
        }

        /// <summary>
        /// Uses the same offset split as Club. The stored amount is in game currency and is
        /// converted to the display currency on read and back again on write.
        /// </summary>
        public int Value
        {
            get
            {
                switch (this.Type)
                {
                    case ClauseType.AppearenceMoney:
                    case ClauseType.SellOnClause:
                        return CurrencyConverter.ConvertToUsedCurrency(ProcessManager.ReadInt32(this.MemoryAddress + PlayerClauseOffsets.App_ValueAddress), false);
                    default:
                        return CurrencyConverter.ConvertToUsedCurrency(ProcessManager.ReadInt32(this.MemoryAddress + PlayerClauseOffsets.BuyBack_ValueAddress), false);
                }
            }
            set
            {
                switch (this.Type)
                {
                    case ClauseType.AppearenceMoney:
                    case ClauseType.SellOnClause:
                        ProcessManager.WriteInt32(CurrencyConverter.ConvertToGameCurrency(value, false), MemoryAddress + PlayerClauseOffsets.App_ValueAddress);
                        break;
                    default:
                        ProcessManager.WriteInt32(CurrencyConverter.ConvertToGameCurrency(value, false), MemoryAddress + PlayerClauseOffsets.BuyBack_ValueAddress);
                        break;
                }
            }
        }

        /// <summary>
        /// Signed byte at TotalLeagueAppAddress giving the appearance count the clause requires;
        /// Type's learning test needs it above zero.
        /// </summary>
        public sbyte NeededValue
        {
            get { return ProcessManager.ReadSByte(this.MemoryAddress + PlayerClauseOffsets.TotalLeagueAppAddress); }
            set { ProcessManager.WriteSByte(value, this.MemoryAddress + PlayerClauseOffsets.TotalLeagueAppAddress); }
        }

        /// <summary>
        /// Appearances reached so far; Type's learning test needs this to be zero or more.
        /// </summary>
        public sbyte ActualValue
        {
            get { return ProcessManager.ReadSByte(this.MemoryAddress + PlayerClauseOffsets.LeagueAppAddress); }
            set { ProcessManager.WriteSByte(value, this.MemoryAddress + PlayerClauseOffsets.LeagueAppAddress); }
        }

        /// <summary>
        /// Byte codes 0 to 3 map to the four appearance kinds; any other byte gives Unknown.
        /// </summary>
        public AppearenceType AppearenceType
        {
            get
            {
                byte value = ProcessManager.ReadByte(this.MemoryAddress + PlayerClauseOffsets.IsInternationalAppsAddress);

                switch (value)
                {
                    case 0: return GameObjects.AppearenceType.AfterLeagueAppearences;
                    case 1: return GameObjects.AppearenceType.International;
                    case 2: return GameObjects.AppearenceType.PerLeagueAppearence;
                    case 3: return GameObjects.AppearenceType.MinimumLeagueGoals;
                    default: return GameObjects.AppearenceType.Unknown;
                }
            }
            // Writes the matching code back; assigning Unknown writes nothing and leaves the
            // stored byte as it was.
            set
            {
                if (value == GameObjects.AppearenceType.AfterLeagueAppearences)
                    ProcessManager.WriteSByte(0, this.MemoryAddress + PlayerClauseOffsets.IsInternationalAppsAddress);
                else if (value == GameObjects.AppearenceType.International)
                    ProcessManager.WriteSByte(1, this.MemoryAddress + PlayerClauseOffsets.IsInternationalAppsAddress);
                else if (value == GameObjects.AppearenceType.PerLeagueAppearence)
                    ProcessManager.WriteSByte(2, this.MemoryAddress + PlayerClauseOffsets.IsInternationalAppsAddress);
                else if (value == GameObjects.AppearenceType.MinimumLeagueGoals)
                    ProcessManager.WriteSByte(3, this.MemoryAddress + PlayerClauseOffsets.IsInternationalAppsAddress);
            }
        }

        /// <summary>
        /// Share stored as a signed byte; Type's learning test treats only 1 to 100 as a sell-on.
        /// </summary>
        public sbyte Percentage
        {
            get { return ProcessManager.ReadSByte(this.MemoryAddress + PlayerClauseOffsets.PercentageAddress); }
            set { ProcessManager.WriteSByte(value, this.MemoryAddress + PlayerClauseOffsets.PercentageAddress); }
        }

        /// <summary>
        /// Known kinds print only their own fields. Buy-back and Unknown print both offset pairs
        /// and the raw flag in hex, so an unclassified record can be inspected.
        /// </summary>
        public override string ToString()
        {
            switch (this.Type)
            {
                case ClauseType.AppearenceMoney:
                    return this.Player + ", From: " + this.Club.Name + " - Value: " + this.Value + " - TotalLeagueApp: " + NeededValue + " - LeagueApp: " + ActualValue;
                case ClauseType.SellOnClause:
                    return this.Player + ", From: " + this.Club.Name + " - Value: " + this.Value + " - Percentage: " + this.Percentage;
                case ClauseType.PlayerBuyBack:
                default:
                    Club fromAppClub = new Club(ProcessManager.ReadInt32(this.MemoryAddress + PlayerClauseOffsets.App_ClubAddress));
                    Club fromTransClub = new Club(ProcessManager.ReadInt32(this.MemoryAddress + PlayerClauseOffsets.BuyBack_ClubAddress));
                    int appValue = CurrencyConverter.ConvertToUsedCurrency(ProcessManager.ReadInt32(this.MemoryAddress + PlayerClauseOffsets.App_ValueAddress), false);
                    int transValue = CurrencyConverter.ConvertToUsedCurrency(ProcessManager.ReadInt32(this.MemoryAddress + PlayerClauseOffsets.BuyBack_ValueAddress), false);
                    return "Flag: " + this.flag.ToString("X") + " - " + this.Player + ", From(1): " + fromAppClub.Name + ", From(2): " + fromTransClub.Name + " - Value(1): " + appValue + " - Value(2): " + transValue + " - Percentage: " + this.Percentage + " - NeededValue: " + NeededValue + " - ActualValue: " + ActualValue + " - AppearenceType: " + this.AppearenceType + "";
            }
        }
    }
}
