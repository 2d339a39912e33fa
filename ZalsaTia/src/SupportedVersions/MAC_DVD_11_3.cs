using ZalsaTia.Attributes;
using ZalsaTia.DataManagment;
using ZalsaTia.ProcessFunctions;
using ZalsaTia.Offsets;
using System;


namespace ZalsaTia.SupportedVersions
{
    /// <summary>
    /// Describes the DVD 11.3 build 178537 on Mac OS X. Callers pick it by hash, build string and a
    /// date check, then read the game through MemoryAddresses.
    /// </summary>
    class MAC_DVD_11_3 : FMSupportedVersion
    {
        public MAC_DVD_11_3()
        {
            MemoryAddresses = new VersionMemoryAddresses();
        }

        public OSType OperatingSystem
        {
            get { return OSType.MacOSX; }
        }

        public string Description
        {
            get { return "11.3   (178537) DVD"; }
        }

        public string MD5
        {
            // This hash differs from the two Steam editions, which share one hash between them.
            get { return "ac08ff60ebe7e997bdd6a1a53a4b23a0"; }
        }

        public bool SupportsProcess(GameProcess process, AccessMethod method)
        {
            // Only the Compatible method demands an exact, case-sensitive match of the build
            // string. Any other method relies on the date check alone.
            if (method == AccessMethod.Process && !process.VersionDescription.Equals("11.3.0f178537", StringComparison.InvariantCulture))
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

                PlayerValue = 55520904;
                // StaffValue, PlayerStaffValue and GamerValue equal the Steam 11.3 edition's.
                // PlayerValue and RightFinancesValue sit 3808 above it, e.g. 55520904 against
                // 55517096.
                StaffValue = 32684212;
                PlayerStaffValue = 33035684;
                GamerValue = 32734612;
                AgentValue = 33025476;
                LeagueOffsets.GROUP_COMPETITION_VALUE = 31786668;
                LeagueOffsets.NORMAL_COMPETITION_VALUE = 31744164;
                RightFinancesValue = 55547464;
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
                // Staff offsets use the 11.0.0 layout here, while the Steam 11.3.1 edition uses
                // the 11.2.1 Mac layout.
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

                Agreement.Address = 64847928;
                // The table addresses sit 5632 above Steam 11.3 and 540128 below Steam 11.3.1,
                // e.g. Club is 64847824 here against 64842192 and 65387952. CurrentDateTime and
                // SaveGameOffset shift by the same amounts.
                Competitions.Address = 64847828;
                Club.Address = 64847824;
                Persons.Address = 64847864;
                Team.Address = 64847912;
                Weather.Address = 64847916;
                City.Address = 64847820;
                Country.Address = 64847856;
                Continent.Address = 64847832;
                Injury.Address = 64847840;
                LocalRegion.Address = 64847852;
                MediaSource.Address = 64847884;
                Stadium.Address = 64847900;
                CurrentDateTime.Address = 64848248;
                // ActiveObject, ClubsDebt, RetireDates and the transfer addresses match the other
                // two editions and do not follow the table shift.
                ActiveObject.Address = 36786332;
                ClubsDebt.Address = 36786656;
                SaveGameOffset = 63102656; 

                RetireDates.Address = 36798032;
                TransfersInfo.Address = 36799776;
                TransfersDate.Address = 36799828;
                Language.Address = 64847848;
                LanguagesSpoken.Address = 64848272;
            }
        }
    }
}
