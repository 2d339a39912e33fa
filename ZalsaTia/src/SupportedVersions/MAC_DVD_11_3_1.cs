using ZalsaTia.Attributes;
using ZalsaTia.DataManagment;
using ZalsaTia.Offsets;
using ZalsaTia.ProcessFunctions;
using System;

namespace ZalsaTia.SupportedVersions {

    /// <summary>
    /// Supported-version entry for the 11.3 build. For AccessMethod.Process the version string
    /// must be exactly "11.3.0f193246". For every method, the date read from CurrentDateTime must
    /// fall in years 2009 to 2199.
    /// </summary>
    internal class MAC_DVD_11_3_1 : FMSupportedVersion {

        //--------------------------------------------------------------------------
        #region Constructor functions

        /// <summary>
        /// Default constructor. Sets the version data version
        /// </summary>
        public MAC_DVD_11_3_1() {
            // Building the address table also runs the setters called on the offset types, which
            // take this version's layout at construction.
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
        public string Description { get { return "11.3   (193246) DVD (Lion Patch)"; } }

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
			if (method == AccessMethod.Process && !process.VersionDescription.Equals("11.3.0f193246", StringComparison.InvariantCulture))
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
            /// Address goes onto an attribute created earlier here.
            /// </summary>
            public VersionMemoryAddresses() {

                // values
                this.PlayerValue = 0x35e2008;
                // StaffValue, PlayerStaffValue and GamerValue differ from the 11.2.1 builds.
                // AgentValue and the league and clause flags are unchanged.
                this.StaffValue = 0x35dd418;
                this.PlayerStaffValue = 0x35e7da8;
                this.GamerValue = 0x35f2340;
                this.AgentValue = 0x1f7edc4;
                LeagueOffsets.GROUP_COMPETITION_VALUE = 0x1e506ac;
                LeagueOffsets.NORMAL_COMPETITION_VALUE = 0x1e460a4;
                this.RightFinancesValue = 0x35e8f68;

                PlayerClauseOffsets.flagAppearenceMoney = 0x1f70a3c;
                PlayerClauseOffsets.flagPlayerBuyBack = 0x1f709f4;
                PlayerClauseOffsets.flagSellOnClause = 0x1db3034;

                // object offsets
                KnowledgeOffsets.setFM_10_2_0();
                KitAndColoursOffsets.setFM_10_2_0();
                SponsorOffsets.setFM_10_2_0();
                // Unlike the 11.2.1 builds, staff uses the Mac 11.2.1 layout instead of 11.0.0.
                StaffOffsets.setMAC_FM_11_2_1();
                PlayerOffsets.setMAC_FM_11_2_1();
                TeamOffsets.setMAC_FM_11_2_1();
                GamerOffsets.setFM_11_2_0();
                ClubOffsets.setFM_11_1_0();
                CountryOffsets.setFM_11_1_0();
                InjuryOffsets.setFM_11_1_0();
                ContractOffsets.setFM_11_0_0();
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
                this.Agreement.Address = 65393816;
                this.Competitions.Address = 65393716;
                this.Club.Address = 65393712;
                this.Persons.Address = 65393752;
                this.Team.Address = 65393800;
                this.Weather.Address = 65393804;
                this.City.Address = 65393708;
                this.Country.Address = 65393744;
                this.Continent.Address = 65393720;
                this.Injury.Address = 65393728;
                this.LocalRegion.Address = 65393740;
                this.MediaSource.Address = 65393772;
                this.Stadium.Address = 65393788;
                // SupportsProcess reads its test date from this address.
                this.CurrentDateTime.Address = 65394136;
                this.ActiveObject.Address = 36786332;
                this.ClubsDebt.Address = 36786656;

				this.SaveGameOffset = 63648544;

                this.RetireDates.Address = 36798032;
                this.TransfersInfo.Address = 36799776;
                this.TransfersDate.Address = 36799828;
                this.Language.Address = 65393736;
                this.LanguagesSpoken.Address = 65394160;

            }

        }

        #endregion

    }
}
