using ZalsaTia.Attributes;
using ZalsaTia.DataManagment;
using ZalsaTia.ProcessFunctions;
using ZalsaTia.Offsets;
using System;

namespace ZalsaTia.SupportedVersions
{
    /// <summary>
    /// Describes the Steam 11.3 build 193246 on Mac OS X. Callers pick this edition by hash, build
    /// string and a date check, then read the game through MemoryAddresses.
    /// </summary>
    class MAC_STEAM_11_3_1 : FMSupportedVersion
    {

        public MAC_STEAM_11_3_1()
        {
            // The address table is built once per instance. The setter is private, so the table
            // cannot be swapped after construction.
            MemoryAddresses = new VersionMemoryAddresses();
        }

        public OSType OperatingSystem
        {
            get { return OSType.MacOSX; }
        }

        public string Description
        {
            get { return "11.3   (193246) STEAM (Lion Patch)"; }
        }

        public string MD5
        {
            // MAC_STEAM_11_3 returns this same hash, so the hash alone cannot tell the two Steam
            // editions apart. Only the build string check in SupportsProcess separates them, and
            // only for the Compatible method.
            get { return "c1c6368ae11af808eca7b73bd8a110ef"; }
        }

        public bool SupportsProcess(GameProcess process, AccessMethod method)
        {
            // Only the Compatible method demands an exact, case-sensitive match of the build
            // string. Any other method falls through to the date check alone.
            if (method == AccessMethod.Process && !process.VersionDescription.Equals("11.3.0f193246", StringComparison.InvariantCulture))
                return false;
            // check if current date lies uppon the supported range
            DateTime d = ProcessManager.ReadDateTime(MemoryAddresses.CurrentDateTime.Address);
            // Both bounds are exclusive: years 2009 to 2199 pass, while a date in 2008 or 2200
            // rejects the process.
            if (d.Year <= 2008 || d.Year >= 2200)
                return false; // for not supported versions, date in memory may be garbage
            return true;
        }

        public FMObjectsMemoryAddresses MemoryAddresses { get; private set; }

        // SupportsProcess already checks the in-game date for this build.

        public bool HasValidGameDate() { return true; }

        public bool GenericVersion { get { return false; } }

        /// <summary>
        /// Defines memory addresses to be used in this class
        /// </summary>
        public class VersionMemoryAddresses : FMObjectsMemoryAddresses
        {

            /// <summary>
            /// Required empty constructor
            /// </summary>
            public VersionMemoryAddresses()
            {
                // Values

                PlayerValue = 56496360;
                // These values do not move by one common shift between editions the way the table
                // addresses below do. AgentValue, the league values and the clause flags are
                // identical in all three Mac editions.
                StaffValue = 56476920;
                PlayerStaffValue = 56520328;
                GamerValue = 56562720;
                AgentValue = 33025476;
                LeagueOffsets.GROUP_COMPETITION_VALUE = 31786668;
                LeagueOffsets.NORMAL_COMPETITION_VALUE = 31744164;
                RightFinancesValue = 56524872;
                PlayerClauseOffsets.flagAppearenceMoney = 32967228;
                PlayerClauseOffsets.flagPlayerBuyBack = 32967156;
                PlayerClauseOffsets.flagSellOnClause = 31141940;

                KnowledgeOffsets.setFM_10_2_0();
                KitAndColoursOffsets.setFM_10_2_0();
                SponsorOffsets.setFM_10_2_0();
                // Staff offsets here use the 11.2.1 Mac layout, whereas both other 11.3 editions
                // use the 11.0.0 layout.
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

                // Object Counts

                Awards = new MemoryAddressAttribute { BytesToSkip = 40, CountLength = 4, BaseObjectOffset = 0 };
                Agreement = new MemoryAddressAttribute { BytesToSkip = 40, CountLength = 4, BaseObjectOffset = 0 };
                Competitions = new MemoryAddressAttribute { BytesToSkip = 40, CountLength = 4, BaseObjectOffset = 0 };
                Club = new MemoryAddressAttribute { BytesToSkip = 40, CountLength = 4, BaseObjectOffset = 0 };
                Persons = new MemoryAddressAttribute { BytesToSkip = 40, CountLength = 4, BaseObjectOffset = 0 };
                Team = new MemoryAddressAttribute { BytesToSkip = 40, CountLength = 4, BaseObjectOffset = 0 };
                Injury = new MemoryAddressAttribute { BytesToSkip = 40, CountLength = 4, BaseObjectOffset = 0 };
                MediaSource = new MemoryAddressAttribute { BytesToSkip = 40, CountLength = 4, BaseObjectOffset = 0 };
                LocalRegion = new MemoryAddressAttribute { BytesToSkip = 40, CountLength = 4, BaseObjectOffset = 0 };
                Weather = new MemoryAddressAttribute { BytesToSkip = 40, CountLength = 4, BaseObjectOffset = 0 };
                Player = new MemoryAddressAttribute { BytesToSkip = 0, CountLength = 4 }; 
                City = new MemoryAddressAttribute { BytesToSkip = 40, CountLength = 4, BaseObjectOffset = 0 };
                Country = new MemoryAddressAttribute { BytesToSkip = 40, CountLength = 4, BaseObjectOffset = 0 };
                Continent = new MemoryAddressAttribute { BytesToSkip = 40, CountLength = 4, BaseObjectOffset = 0 };
                Stadium = new MemoryAddressAttribute { BytesToSkip = 40, CountLength = 4, BaseObjectOffset = 0 };
                CurrentDateTime = new MemoryAddressAttribute { BytesToSkip = 0, CountLength = 4 };
                ActiveObject = new MemoryAddressAttribute { BytesToSkip = 72, CountLength = 4 };
                RetireDates = new MemoryAddressAttribute { BytesToSkip = 0, CountLength = 4 };
                TransfersInfo = new MemoryAddressAttribute { BytesToSkip = 0, CountLength = 4 };
                TransfersDate = new MemoryAddressAttribute { BytesToSkip = 0, CountLength = 4 };
                Language = new MemoryAddressAttribute { BytesToSkip = 40, CountLength = 4, BaseObjectOffset = 0 };
                LanguagesSpoken = new MemoryAddressAttribute { BytesToSkip = 0, CountLength = 4 };
                // ClubsDebt alone uses an 8-byte count, a 4-byte skip and LenghtAtSecondStep. Most
                // other entries skip 40 bytes and read a 4-byte count.
                ClubsDebt = new MemoryAddressAttribute { BytesToSkip = 4, CountLength = 8, LenghtAtSecondStep = true };
                Training = new MemoryAddressAttribute { BytesToSkip = 0, CountLength = 4 };

                // Addresses

                Agreement.Address = 65388056;
                // These table addresses sit 540128 above the DVD edition's, e.g. Club is 65387952
                // here against 64847824. CurrentDateTime, SaveGameOffset and LanguagesSpoken move
                // by the same amount.
                Competitions.Address = 65387956;
                Club.Address = 65387952;
                Persons.Address = 65387992;
                Team.Address = 65388040;
                Weather.Address = 65388044;
                City.Address = 65387948;
                Country.Address = 65387984;
                Continent.Address = 65387960;
                Injury.Address = 65387968;
                LocalRegion.Address = 65387980;
                MediaSource.Address = 65388012;
                Stadium.Address = 65388028;
                CurrentDateTime.Address = 65388376;
                // ActiveObject, ClubsDebt, RetireDates and the transfer addresses are identical in
                // all three editions and do not follow the table shift.
                ActiveObject.Address = 36786332;
                ClubsDebt.Address = 36786656;
                SaveGameOffset = 63642784;
                RetireDates.Address = 36798032;
                TransfersInfo.Address = 36799776;
                TransfersDate.Address = 36799828; 
                Language.Address = 65387976;
                LanguagesSpoken.Address = 65388400;
            }
        }
    }
}
