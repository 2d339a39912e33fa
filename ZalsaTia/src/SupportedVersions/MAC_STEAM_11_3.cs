using ZalsaTia.Attributes;
using ZalsaTia.DataManagment;
using ZalsaTia.ProcessFunctions;
using ZalsaTia.Offsets;
using System;


namespace ZalsaTia.SupportedVersions
{
    /// <summary>
    /// Describes the Steam 11.3 build 178581 on Mac OS X. Callers pick it by hash, build string and
    /// a date check, then read the game through MemoryAddresses.
    /// </summary>
    class MAC_STEAM_11_3 : FMSupportedVersion
    {
        public MAC_STEAM_11_3()
        {
            MemoryAddresses = new VersionMemoryAddresses();
        }

        public OSType OperatingSystem
        {
            get { return OSType.MacOSX; }
        }

        public string Description {
            get { return "11.3   (178581) STEAM"; }
        }

        public string MD5
        {
            // MAC_STEAM_11_3_1 returns this same hash, so only the build string check under the
            // Compatible method keeps the two Steam editions apart.
            get { return "c1c6368ae11af808eca7b73bd8a110ef"; }
        }

        public bool SupportsProcess(GameProcess process, AccessMethod method)
        {
            // Only the Compatible method demands an exact, case-sensitive match of the build
            // string. Any other method relies on the date check alone.
            if (method == AccessMethod.Process && !process.VersionDescription.Equals("11.3.0f178581", StringComparison.InvariantCulture))
                return false;
            // The date is read at this edition's address even when the build string was not
            // checked, so a wrong match is caught only by an implausible year.
            DateTime d = ProcessManager.ReadDateTime(MemoryAddresses.CurrentDateTime.Address);
            // Both bounds are exclusive: years 2009 to 2199 pass, while 2008 or 2200 rejects the
            // process.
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

                PlayerValue = 55517096;
                // StaffValue, PlayerStaffValue and GamerValue equal the DVD edition's. PlayerValue
                // and RightFinancesValue sit 3808 below it, e.g. 55517096 against 55520904.
                StaffValue = 32684212;
                PlayerStaffValue = 33035684;
                GamerValue = 32734612;
                AgentValue = 33025476;
                LeagueOffsets.GROUP_COMPETITION_VALUE = 31786668;
                LeagueOffsets.NORMAL_COMPETITION_VALUE = 31744164;
                RightFinancesValue = 55543656;
                PlayerClauseOffsets.flagAppearenceMoney = 32967228;
                PlayerClauseOffsets.flagPlayerBuyBack = 32967156;
                PlayerClauseOffsets.flagSellOnClause = 31141940;

                KnowledgeOffsets.setFM_10_2_0();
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
                ClubsDebt = new MemoryAddressAttribute { BytesToSkip = 4, CountLength = 8, LenghtAtSecondStep = true };
                Training = new MemoryAddressAttribute { BytesToSkip = 0, CountLength = 4 };

                // Addresses

                Agreement.Address = 64842296;
                // The table addresses sit 5632 below the DVD edition's, e.g. Club is 64842192
                // against 64847824. CurrentDateTime is 64842616, 424 past Club, the same gap as in
                // the other two editions.
                Competitions.Address = 64842196;
                Club.Address = 64842192;
                Persons.Address = 64842232;
                Team.Address = 64842280;
                Weather.Address = 64842284;
                City.Address = 64842188;
                Country.Address = 64842224;
                Continent.Address = 64842200;
                Injury.Address = 64842208;
                LocalRegion.Address = 64842220;
                MediaSource.Address = 64842252;
                Stadium.Address = 64842268;
                CurrentDateTime.Address = 64842616;
                // ActiveObject, ClubsDebt, RetireDates and the transfer addresses match the other
                // two editions and do not follow the table shift.
                ActiveObject.Address = 36786332;
                ClubsDebt.Address = 36786656;
                SaveGameOffset = 63097024; 

                RetireDates.Address = 36798032;
                TransfersInfo.Address = 36799776;
                TransfersDate.Address = 36799828;
                Language.Address = 64842216;
                LanguagesSpoken.Address = 64842640;
            }
        }
    }
}
