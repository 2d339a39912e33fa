using ZalsaTia.Attributes;
using ZalsaTia.DataManagment;
using ZalsaTia.Offsets;
using ZalsaTia.ProcessFunctions;
using System;

namespace ZalsaTia.SupportedVersions {

    /// <summary>
    /// Supported-version entry for the 11.2.1 STEAM build. For AccessMethod.Process the version
    /// string must be exactly "11.2.1f164510". For every method, the date read from CurrentDateTime
    /// must fall in years 2009 to 2199, so 2008 or 2200 rejects it.
    /// </summary>
    internal class MAC_STEAM_11_2_1 : FMSupportedVersion {

        //--------------------------------------------------------------------------
        #region Constructor functions

        /// <summary>
        /// Default constructor. Sets the version data version
        /// </summary>
        public MAC_STEAM_11_2_1() {
            // Building the address table also runs the setters called on the offset types. Those
            // groups take this version's layout as soon as an instance is created.
            this.MemoryAddresses = new VersionMemoryAddresses();
        }

        #endregion

        //--------------------------------------------------------------------------
        #region Interface properties implementation

        /// <summary>
        /// The description of the operating system
        /// </summary>
        public OSType OperatingSystem { get { return OSType.MacOSX; } }

        /// <summary>
        /// The description of the game version
        /// </summary>
        public string Description { get { return "11.2.1 (164510) STEAM"; } }

        /// <summary>
        /// The MD5 hash of the game unity3d file
        /// </summary>
        public string MD5 { get { return "c1c6368ae11af808eca7b73bd8a110ef"; } }

        #endregion

        //--------------------------------------------------------------------------
        #region Interface methods implementation

        /// <summary>
        /// Checks if the provided process is supported by this version or not
        /// </summary>
        /// <param name="process">The process to be veryfied</param>
        public bool SupportsProcess(GameProcess process, AccessMethod method) {
			// check process version
			if (method == AccessMethod.Process && !process.VersionDescription.Equals("11.2.1f164510", StringComparison.InvariantCulture))
				return false;

            // try to read a date time to make sure this version of the program is supported
            DateTime testDateTime = DataManagment.ProcessManager.ReadDateTime(this.MemoryAddresses.CurrentDateTime.Address);

            // check the date to make sure we found the correct address
            if (testDateTime.Year <= 2008 || testDateTime.Year >= 2200)
                return false;

            // if we get here then this data version is supported
            return true;
        }
        /// <summary>
        /// The memory adresses for this version of FM
        /// </summary>
        public FMObjectsMemoryAddresses MemoryAddresses { get; private set; }
        // SupportsProcess already checks the in-game date for this build.
        public bool HasValidGameDate() { return true; }
        public bool GenericVersion { get { return false; } }

        #endregion

        //--------------------------------------------------------------------------
        #region Sub-classes

        /// <summary>
        /// All the memory addresses for this version of FM
        /// </summary>
        public class VersionMemoryAddresses : FMObjectsMemoryAddresses {

            /// <summary>
            /// Values and offset groups come first, then attribute shapes, then addresses. Each
            /// Address is written onto an attribute created earlier here, and a later new attribute
            /// would drop it.
            /// </summary>
            public VersionMemoryAddresses() {

                // values
                this.PlayerValue = 0x34d1fa8;
                // Only PlayerValue and RightFinancesValue differ from MAC_DVD_11_2_1. Both are
                // 0x1ee0 lower, for example 0x34d3e88 - 0x34d1fa8.
                this.StaffValue = 0x1f2b8b4;
                this.PlayerStaffValue = 0x1f815a4;
                this.GamerValue = 0x1f37d94;
                this.AgentValue = 0x1f7edc4;
                // Written through LeagueOffsets and PlayerClauseOffsets, not on this object.
                LeagueOffsets.GROUP_COMPETITION_VALUE = 0x1e506ac;
                LeagueOffsets.NORMAL_COMPETITION_VALUE = 0x1e460a4;
                this.RightFinancesValue = 0x34d8768;

                PlayerClauseOffsets.flagAppearenceMoney = 0x1f70a3c;
                PlayerClauseOffsets.flagPlayerBuyBack = 0x1f709f4;
                PlayerClauseOffsets.flagSellOnClause = 0x1db3034;

                // object offsets
                KnowledgeOffsets.setFM_10_2_0();
                // Each group takes the layout named by its setter, mixing 10.2.0 to 11.2.1. Only
                // player and team use the Mac 11.2.1 layout.
                KitAndColoursOffsets.setFM_10_2_0();
                SponsorOffsets.setFM_10_2_0();
                PlayerOffsets.setMAC_FM_11_2_1();
                TeamOffsets.setMAC_FM_11_2_1();
                GamerOffsets.setFM_11_2_0();
                ClubOffsets.setFM_11_1_0();
                CountryOffsets.setFM_11_1_0();
                InjuryOffsets.setFM_11_1_0();
                ContractOffsets.setFM_11_0_0();
                StaffOffsets.setFM_11_0_0();
                FinancialOffsets.setFM_11_0_0();
                PlayerClauseOffsets.setFM_11_0_0();
                LeagueOffsets.setFM_11_0_0();
                StadiumOffsets.setFM_11_0_0();
                TransferOffsets.setFM_11_0_0();
                PlayerStaffOffsets.setFM_11_0_0();
                AgentOffsets.setFM_11_0_0();
                TacticFamiliarityOffsets.setFM_11_0_0();


                // setup main offsets
                this.Awards = new MemoryAddressAttribute() { BytesToSkip = 40, CountLength = 4, BaseObjectOffset = 0 };
                this.Agreement = new MemoryAddressAttribute() { BytesToSkip = 40, CountLength = 4, BaseObjectOffset = 0 };
                this.Competitions = new MemoryAddressAttribute() { BytesToSkip = 40, CountLength = 4, BaseObjectOffset = 0 };
                this.Club = new MemoryAddressAttribute() { BytesToSkip = 40, CountLength = 4, BaseObjectOffset = 0 };
                this.Persons = new MemoryAddressAttribute() { BytesToSkip = 40, CountLength = 4, BaseObjectOffset = 0 };
                this.Team = new MemoryAddressAttribute() { BytesToSkip = 40, CountLength = 4, BaseObjectOffset = 0 };
                this.Injury = new MemoryAddressAttribute() { BytesToSkip = 40, CountLength = 4, BaseObjectOffset = 0 };
                this.MediaSource = new MemoryAddressAttribute() { BytesToSkip = 40, CountLength = 4, BaseObjectOffset = 0 };
                this.LocalRegion = new MemoryAddressAttribute() { BytesToSkip = 40, CountLength = 4, BaseObjectOffset = 0 };
                this.Weather = new MemoryAddressAttribute() { BytesToSkip = 40, CountLength = 4, BaseObjectOffset = 0 };

                // take the first value
                this.Player = new MemoryAddressAttribute() { BytesToSkip = 0, CountLength = 4 };

                // new city
                this.City = new MemoryAddressAttribute() { BytesToSkip = 40, CountLength = 4, BaseObjectOffset = 0 };
                this.Country = new MemoryAddressAttribute() { BytesToSkip = 40, CountLength = 4, BaseObjectOffset = 0 };
                this.Continent = new MemoryAddressAttribute() { BytesToSkip = 40, CountLength = 4, BaseObjectOffset = 0 };

                // stadiun
                this.Stadium = new MemoryAddressAttribute() { BytesToSkip = 40, CountLength = 4, BaseObjectOffset = 0 };

                // other info
                this.CurrentDateTime = new MemoryAddressAttribute() { BytesToSkip = 0, CountLength = 4 };
                this.ActiveObject = new MemoryAddressAttribute() { BytesToSkip = 72, CountLength = 4 };
                this.RetireDates = new MemoryAddressAttribute() { BytesToSkip = 0, CountLength = 4 };
                this.TransfersInfo = new MemoryAddressAttribute() { BytesToSkip = 0, CountLength = 4 };
                this.TransfersDate = new MemoryAddressAttribute() { BytesToSkip = 0, CountLength = 4 };
                this.Language = new MemoryAddressAttribute() { BytesToSkip = 40, CountLength = 4, BaseObjectOffset = 0 };
                this.LanguagesSpoken = new MemoryAddressAttribute() { BytesToSkip = 0, CountLength = 4 };
                this.ClubsDebt = new MemoryAddressAttribute() { BytesToSkip = 4, CountLength = 8, LenghtAtSecondStep = true };
                this.Training = new MemoryAddressAttribute() { BytesToSkip = 0, CountLength = 4 };

                // game settings 
                this.Agreement.Address = 0x2587990;
                this.Competitions.Address = 0x258792c;
                this.Club.Address = 0x2587928;
                this.Persons.Address = 0x2587950;
                this.Team.Address = 0x2587980;
                this.Weather.Address = 0x2587984;
                this.City.Address = 0x2587924;
                this.Country.Address = 0x2587948;
                this.Continent.Address = 0x2587930;
                this.Injury.Address = 0x2587938;
                this.LocalRegion.Address = 0x2587944;
                this.MediaSource.Address = 0x2587964;
                this.Stadium.Address = 0x2587974;
                this.CurrentDateTime.Address = 0x2587ad8;
                this.ActiveObject.Address = 0x231507c;
                this.ClubsDebt.Address = 0x23151c0;
                this.SaveGameOffset = 0x23071e8;
                this.RetireDates.Address = 0x2317e30;
                this.TransfersInfo.Address = 0x2318500;
                this.TransfersDate.Address = 0x2318534;
                this.Language.Address = 0x2587940;
                this.LanguagesSpoken.Address = 0x2587af0;

                // These later assignments are the ones in effect. Most sit 0x2500 below
                // MAC_DVD_11_2_1, for example Agreement 0x3db7958 - 0x3db5458.
                this.Agreement.Address = 0x3db5458;
                this.Competitions.Address = 0x3db53f4;
                this.Club.Address = 0x3db53f0;
                this.Persons.Address = 0x3db5418;
                this.Team.Address = 0x3db5448;
                this.Weather.Address = 0x3db544c;
                this.City.Address = 0x3db53ec;
                this.Country.Address = 0x3db5410;
                this.Continent.Address = 0x3db53f8;
                this.Injury.Address = 0x3db5400;
                this.LocalRegion.Address = 0x3db540c;
                this.Language.Address = 0x3db5408;
                this.MediaSource.Address = 0x3db542c;
                this.Stadium.Address = 0x3db543c;
                // SupportsProcess reads its test date here.
                this.CurrentDateTime.Address = 0x3db5598;
                this.LanguagesSpoken.Address = 0x3db55b0;

                // Replaces the first-pass SaveGameOffset and is 0x2500 below the DVD build's
                // value.
                this.SaveGameOffset = 0x3c0b2e0;
            }
        }

        #endregion

    }
}
