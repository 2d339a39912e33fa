/*
 * Holds the per-build tables of process memory addresses that the rest of ZalsaTia reads, and
 * chooses which table is active from a build string. UserSelectedGameVersion turns a
 * FullGameVersions choice into a build string and passes it to SetGameVersion. SetGameVersion
 * first clears gameVersion and RightFinancesValue and has each offset class restore its defaults,
 * then matches the string. For the 10.2 and 10.3 strings it reads the attached process through
 * ProcessManager to tell editions apart, then calls itself with a suffixed string; for the 11.x
 * strings it records the build and runs the matching init method. The init methods overwrite the
 * shared static fields in place, so every reader sees whatever the latest call left.
 */
using System;
using ZalsaTia.Attributes;
using ZalsaTia.DataManagment;

namespace ZalsaTia.Offsets
{
    /// <summary>
    /// Static-only holder: all state lives in public static fields, so a single active build is
    /// shared by every caller in the process.
    /// </summary>
    class GameVersion_DEPRECATED
    {
        #region Version Offsets
        /// <summary>
        /// Address of an int in the target process. SetGameVersion reads that int and uses it as a
        /// second address, reading both the int at that address and the one 0x20 bytes past it.
        /// </summary>
        private const int VERSION_OFFSET = 0x18FE04;
        /// <summary>
        /// Build-specific values matched against the first int read at the address stored at
        /// VERSION_OFFSET. They only separate the editions that share the "10.2.0f93471" string, in
        /// the order steam, dvd, digital.
        /// </summary>
        private const int STEAM_FLAG_10_2 = 0x1CA6044;
        private const int DVD_FLAG_10_2 = 0x1CA70CC;
        private const int DIGITAL_FLAG_10_2 = 0x1D9F3AC;
        /// <summary>
        /// Same matching as the 10.2 flags, but for "10.3.0f104766"; there the dvd flag is tested
        /// before the digital one.
        /// </summary>
        private const int DIGITAL_FLAG_10_3 = 0x1CF6624;
        private const int DVD_FLAG_10_3 = 0x1BFE34C;
        #endregion

        #region Memory Control
        /// <summary>
        /// One of five fields that start with a constructed attribute taking -1, so they are
        /// non-null before any init method runs. The rest of this region stays null until an init
        /// method assigns it. Agreement is only replaced by the two 11.1 init methods; the 11.0
        /// ones leave it as it stood.
        /// </summary>
        public static MemoryAddressAttribute Agreement = new MemoryAddressAttribute(-1);
        /// <summary>
        /// Each init method below builds a new MemoryAddressAttribute for every field it touches.
        /// Code that caches one of these objects keeps the old instance after a version switch.
        /// </summary>
        public static MemoryAddressAttribute Awards;
        public static MemoryAddressAttribute Competitions;
        public static MemoryAddressAttribute City;
        public static MemoryAddressAttribute Club;
        public static MemoryAddressAttribute Continent;
        public static MemoryAddressAttribute Country;
        /// <summary>
        /// Starts non-null through the -1 constructor, like Agreement, LocalRegion, MediaSource and
        /// Weather. Every init method replaces it with a fresh object and gives it a real address.
        /// </summary>
        public static MemoryAddressAttribute Injury = new MemoryAddressAttribute(-1);
        public static MemoryAddressAttribute LocalRegion = new MemoryAddressAttribute(-1);
        public static MemoryAddressAttribute MediaSource = new MemoryAddressAttribute(-1);
        public static MemoryAddressAttribute Stadium;
        public static MemoryAddressAttribute Team;
        public static MemoryAddressAttribute Weather = new MemoryAddressAttribute(-1);
        public static MemoryAddressAttribute Coach;
        public static MemoryAddressAttribute Player;
        public static MemoryAddressAttribute Staff;
        public static MemoryAddressAttribute Persons;
        /// <summary>
        /// Built with BytesToSkip 0 and no BaseObjectOffset in each init method, unlike the
        /// table-style fields that skip 0x28.
        /// </summary>
        public static MemoryAddressAttribute CurrentDateTime;
        public static MemoryAddressAttribute ActiveObject;
        public static MemoryAddressAttribute ClubsDebt;
        public static MemoryAddressAttribute TransfersInfo;
        public static MemoryAddressAttribute TransfersDate;
        public static MemoryAddressAttribute RetireDates;
        public static MemoryAddressAttribute Language;
        public static MemoryAddressAttribute LanguagesSpoken;
        /// <summary>
        /// Has its Address set only by the 11.0.0f152451 init method; the other three leave the new
        /// object's Address at whatever the attribute type defaults to.
        /// </summary>
        public static MemoryAddressAttribute Training;
        #endregion

        #region Game Version Values
        /// <summary>
        /// Defaults to GameVersions.NONE, the first enum member. It is set only by the 11.x
        /// branches of SetGameVersion, not inside the init methods themselves.
        /// </summary>
        public static GameVersions gameVersion = new GameVersions();
        /// <summary>
        /// Build-specific values filled in by the init methods; each build gives its own set, and
        /// SetGameVersion does not reset them when matching fails.
        /// </summary>
        public static int AgentValue;
        public static int PlayerValue;
        public static int StaffValue;
        public static int PlayerStaffValue;
        /// <summary>
        /// Reset to -1 both by UserSelectedGameVersion and by SetGameVersion, so it is -1 after any
        /// failed or ambiguous match and non-negative only after an init method runs.
        /// </summary>
        public static int RightFinancesValue;
        public static int OfficialValue = -1;
        public static int GamerValue;
        /// <summary>
        /// Address set by every init method; it is not reset by SetGameVersion, so a failed match
        /// keeps the last build's value.
        /// </summary>
        public static int SaveGameOffset;
        #endregion

        /// <summary>
        /// Entry point for an explicit user choice: each listed FullGameVersions member maps to one
        /// exact build string handled by the 11.x cases of SetGameVersion. isWSM is always passed
        /// as false here, so the version switch always runs.
        /// </summary>
        public static GameLoadedStatus UserSelectedGameVersion(FullGameVersions version)
        {
			// Cleared before delegating. SetGameVersion clears it again, so this matters only for
			// the default branch, which returns without calling SetGameVersion.
			RightFinancesValue = -1;

                // The strings must match the case labels in SetGameVersion character for
                // character, including the _STEAM and _DVD suffixes. A mismatch falls to that
                // method's default and yields NotLoaded.
                switch (version)
                {
                    case FullGameVersions.FM_11_0_0_152451:
                        return SetGameVersion("11.0.0f152451", false);
                    case FullGameVersions.FM_11_1_0_157094_STEAM:
                        return SetGameVersion("11.1.0f157094_STEAM", false);
                    case FullGameVersions.FM_11_1_0_157094_DVD:
                        return SetGameVersion("11.1.0f157094_DVD", false);
                    // Any other choice returns NotLoaded without touching gameVersion, the offset
                    // classes or the address fields, so the previous build's values stay in place.
                    default:
                        return GameLoadedStatus.NotLoaded;
                }
        }

        /// <summary>
        /// Records which 11.x build is active. The 10.x strings handled by SetGameVersion have no
        /// member here.
        /// </summary>
        public enum GameVersions
        {
            NONE,
            FM_11_0_0_152451,
            FM_11_1_0_157094_STEAM,
            FM_11_1_0_157094_DVD
        }

       /// <summary>
       /// Resets shared state, then resolves a build string to a status. For example,
       /// "11.1.0f157094_DVD" sets gameVersion to FM_11_1_0_157094_DVD, status to Loaded, and runs
       /// initGameVersion_FM_11_1_0_157094_DVD. An unknown string, or any string with isWSM true,
       /// yields NotLoaded after the resets. The 10.x cases read process memory and may return the
       /// result of a recursive call.
       /// </summary>
       public static GameLoadedStatus SetGameVersion(string version, bool isWSM)
        {
            // Stays NotLoaded unless a case below changes it.
            GameLoadedStatus status = GameLoadedStatus.NotLoaded;
            // Cleared before matching so a failed or ambiguous match never leaves the previous
            // build recorded.
            gameVersion = GameVersions.NONE;
			RightFinancesValue = -1;

            // Defaults are restored before any version-specific set method runs. The init methods
            // overwrite the relevant values afterwards, so moving this block after the switch
            // would wipe the build's offsets. StadiumOffsets, TransferOffsets, AgentOffsets,
            // PlayerClauseOffsets, InjuryOffsets and TacticFamiliarityOffsets are not reset here.
            ClubOffsets.setDefaultValues();
            StaffOffsets.setDefaultValues();
            TeamOffsets.setDefaultValues();
            PlayerOffsets.setDefaultValues();
            CountryOffsets.setDefaultValues();
            ContractOffsets.setDefaultValues();
            FinancialOffsets.setDefaultValues();
            LeagueOffsets.setDefaultValues(); 
            KnowledgeOffsets.setDefaultValues();
            KitAndColoursOffsets.setDefaultValues();
            SponsorOffsets.setDefaultValues();
            GamerOffsets.setDefaultValues();
            PlayerStaffOffsets.setDefaultValues();
 
            
            // With isWSM true the resets above still happen, but no build is selected and the
            // method returns NotLoaded.
            if (!isWSM)
            {
                
                switch (version)
                {
                    // Edition check for this build: follow the pointer stored at VERSION_OFFSET
                    // and compare the first int found there with the two 10.3 flags.
                    case "10.3.0f104766":
                        // Both reads go through ProcessManager against the attached process; the
                        // value read first is treated as an address for the next reads.
                        int programsArray = ProcessManager.ReadInt32(VERSION_OFFSET);
                        int programVersion = ProcessManager.ReadInt32(programsArray + 0x20);

                        // The int at the start of the pointed-to block is the value compared with
                        // the edition flags.
                        int typeAddress = ProcessManager.ReadInt32(programsArray);
                        if (typeAddress == DVD_FLAG_10_3)
                        {
                            // Recursion with isWSM unchanged. The nested call repeats the resets
                            // before matching the suffixed string, and its status is returned
                            // directly.
                            return SetGameVersion("10.3.0f104766_DVD", isWSM);
                        }
                        else if (typeAddress == DIGITAL_FLAG_10_3)
                        {
                            return SetGameVersion("10.3.0f104766_DIGITAL", isWSM);
                        }
                        else
                        {
                            // A pointer value matching neither flag leaves the build undetermined;
                            // the caller receives AmbiguousVersion and gameVersion stays NONE.
                            status = GameLoadedStatus.AmbiguousVersion;
                        }

                        break;
                    // Same pointer walk as the 10.3 case, but checked against three edition flags
                    // in order: steam, dvd, digital.
                    case "10.2.0f93471":

                        int programsArray2 = ProcessManager.ReadInt32(VERSION_OFFSET);
                        int programVersion2 = ProcessManager.ReadInt32(programsArray2 + 0x20);

                        int typeAddress2 = ProcessManager.ReadInt32(programsArray2); 

                        // The first matching flag wins. Each branch returns from the recursive
                        // call, so the break below is reached only on a miss.
                        if (typeAddress2 == STEAM_FLAG_10_2)
                        {
                            return SetGameVersion("10.2.0f93471_STEAM", isWSM);
                        }
                        else if(typeAddress2 == DVD_FLAG_10_2)
                        {
                            return SetGameVersion("10.2.0f93471_DVD", isWSM);
                        }
                        else if(typeAddress2 == DIGITAL_FLAG_10_2)
                        {
                            return SetGameVersion("10.2.0f93471_DIGITAL", isWSM);
                        }
                        else
                        {
                            // No flag matched, so the result is AmbiguousVersion, as in the 10.3
                            // case.
                            status = GameLoadedStatus.AmbiguousVersion;
                        }

                        break;
                    // Returns AmbiguousVersion at once, with no memory read and no way to resolve
                    // it here.
                    case "10.1.1f89736":
                        status = GameLoadedStatus.AmbiguousVersion;
                        break;
                    // gameVersion and status are set before the init method runs. If the init
                    // method throws, the fields already report this build as loaded.
                    case "11.0.0f152451":
                        gameVersion = GameVersions.FM_11_0_0_152451;
                        status = GameLoadedStatus.Loaded;
                        initGameVersion_FM_11_0_0_152451();
                        break;
                    // Steam-suffixed 11.1 string, as produced by UserSelectedGameVersion. This
                    // branch does no memory check of its own.
                    case "11.1.0f157094_STEAM":
                        gameVersion = GameVersions.FM_11_1_0_157094_STEAM;
                        status = GameLoadedStatus.Loaded;
                        initGameVersion_FM_11_1_0_157094_STEAM();
                        break;
                    // The DVD variant shares the 11.1 build string with the steam one; the suffix
                    // alone decides which address table is used.
                    case "11.1.0f157094_DVD":
                        gameVersion = GameVersions.FM_11_1_0_157094_DVD;
                        status = GameLoadedStatus.Loaded;
                        initGameVersion_FM_11_1_0_157094_DVD();
                        break;
                    // Covers unknown strings and also the suffixed 10.x strings passed in by the
                    // recursive calls above, since no case lists them.
                    default:
                        status = GameLoadedStatus.NotLoaded;
                        break;
                }
            }

            // Reached for the 11.x cases, the ambiguous cases and the default; the 10.x flag
            // matches return earlier.
            return status;
        }

       /// <summary>
       /// Loads the address table for 11.0.0f152451. Order matters: scalar values first, then the
       /// offset classes' set methods, then fresh attribute objects, then addresses. The addresses
       /// are written in two passes, and the second pass wins wherever both assign a field. For
       /// example, Competitions.Address ends as 0x254125C, not 0x200D42C. Fields assigned only in
       /// the first pass keep their first-pass values: Training.Address stays 0x200A044.
       /// </summary>
       public static void initGameVersion_FM_11_0_0_152451()
       {
           PlayerValue = 0x1EE1084;
           StaffValue = 0x1EE022C;
           PlayerStaffValue = 0x1F35094;
           GamerValue = 0x1EE954C;
           AgentValue = 0x1F32DDC;

           // Static values on LeagueOffsets are set directly here, before
           // LeagueOffsets.setFM_11_0_0 runs below.
           LeagueOffsets.GROUP_COMPETITION_VALUE = 0x1E11804;
           LeagueOffsets.NORMAL_COMPETITION_VALUE = 0x1E071FC;
           RightFinancesValue = 0x1EDF2BC;

           // Values written on PlayerClauseOffsets ahead of its setFM_11_0_0 call; they are the
           // same three numbers as in the 154251 method.
           PlayerClauseOffsets.flagAppearenceMoney = 0x1BD040C;
           PlayerClauseOffsets.flagPlayerBuyBack = 0x1BD03C4;
           PlayerClauseOffsets.flagSellOnClause = 0x1B39894;
           
           // These three classes use their 10.2.0 set methods in every init method here, so their
           // offsets are shared across all 11.x builds.
           KnowledgeOffsets.setFM_10_2_0();
           KitAndColoursOffsets.setFM_10_2_0();
           SponsorOffsets.setFM_10_2_0();

           // The remaining offset classes all take their 11.0.0 set; the 11.1 init methods switch
           // four of them to an 11.1.0 set.
           PlayerOffsets.setFM_11_0_0();
           ContractOffsets.setFM_11_0_0();
           ClubOffsets.setFM_11_0_0();
           TeamOffsets.setFM_11_0_0();
           StaffOffsets.setFM_11_0_0();
           FinancialOffsets.setFM_11_0_0();
           PlayerClauseOffsets.setFM_11_0_0();
           GamerOffsets.setFM_11_0_0();
           LeagueOffsets.setFM_11_0_0();
           CountryOffsets.setFM_11_0_0();
           StadiumOffsets.setFM_11_0_0();
           TransferOffsets.setFM_11_0_0();
           PlayerStaffOffsets.setFM_11_0_0();
           AgentOffsets.setFM_11_0_0();
           TacticFamiliarityOffsets.setFM_11_0_0();


           // Each table-style field gets a new object with BytesToSkip 0x28, CountLength 4 and
           // BaseObjectOffset 0. Awards never receives an Address in this method.
           Awards = new MemoryAddressAttribute();
           Awards.BytesToSkip = 0x28;
           Awards.CountLength = 4;
           Awards.BaseObjectOffset = 0;

           Competitions = new MemoryAddressAttribute();
           Competitions.BytesToSkip = 0x28;
           Competitions.CountLength = 4;
           Competitions.BaseObjectOffset = 0;

           Club = new MemoryAddressAttribute();
           Club.BytesToSkip = 0x28;
           Club.CountLength = 4;
           Club.BaseObjectOffset = 0;

           Persons = new MemoryAddressAttribute();
           Persons.BytesToSkip = 0x28;
           Persons.CountLength = 4;
           Persons.BaseObjectOffset = 0;

           Team = new MemoryAddressAttribute();
           Team.BytesToSkip = 0x28;
           Team.CountLength = 4;
           Team.BaseObjectOffset = 0;

           Injury = new MemoryAddressAttribute();
           Injury.BytesToSkip = 0x28;
           Injury.CountLength = 4;
           Injury.BaseObjectOffset = 0;

           MediaSource = new MemoryAddressAttribute();
           MediaSource.BytesToSkip = 0x28;
           MediaSource.CountLength = 4;
           MediaSource.BaseObjectOffset = 0;

           LocalRegion = new MemoryAddressAttribute();
           LocalRegion.BytesToSkip = 0x28;
           LocalRegion.CountLength = 4;
           LocalRegion.BaseObjectOffset = 0;

           Weather = new MemoryAddressAttribute();
           Weather.BytesToSkip = 0x28;
           Weather.CountLength = 4;
           Weather.BaseObjectOffset = 0;

           // Player, like the other BytesToSkip 0 entries, sets no BaseObjectOffset and gets no
           // Address in this method.
           Player = new MemoryAddressAttribute();
           Player.BytesToSkip = 0x00;
           Player.CountLength = 4;

           City = new MemoryAddressAttribute();
           City.BytesToSkip = 0x28;
           City.CountLength = 4;
           City.BaseObjectOffset = 0;

           Country = new MemoryAddressAttribute();
           Country.BytesToSkip = 0x28;
           Country.CountLength = 4;
           Country.BaseObjectOffset = 0;

           Continent = new MemoryAddressAttribute();
           Continent.BytesToSkip = 0x28;
           Continent.CountLength = 4;
           Continent.BaseObjectOffset = 0;

           Stadium = new MemoryAddressAttribute();
           Stadium.BytesToSkip = 0x28;
           Stadium.CountLength = 4;
           Stadium.BaseObjectOffset = 0;

           CurrentDateTime = new MemoryAddressAttribute();
           CurrentDateTime.BytesToSkip = 0;
           CurrentDateTime.CountLength = 4;

		   // BytesToSkip starts at 0x00 here but is raised to 0x48 in the second address pass, so
		   // 0x48 is the value that stays.
		   ActiveObject = new MemoryAddressAttribute();
		   ActiveObject.BytesToSkip = 0x00;
		   ActiveObject.CountLength = 4;

		   RetireDates = new MemoryAddressAttribute();
		   RetireDates.BytesToSkip = 0x00;
		   RetireDates.CountLength = 4;

		   TransfersInfo = new MemoryAddressAttribute();
		   TransfersInfo.BytesToSkip = 0x00;
		   TransfersInfo.CountLength = 4;

		   TransfersDate = new MemoryAddressAttribute();
		   TransfersDate.BytesToSkip = 0x00;
		   TransfersDate.CountLength = 4;

           Language = new MemoryAddressAttribute();
           Language.BytesToSkip = 0x28;
           Language.CountLength = 4;
           Language.BaseObjectOffset = 0;

           LanguagesSpoken = new MemoryAddressAttribute();
           LanguagesSpoken.BytesToSkip = 0x00;
           LanguagesSpoken.CountLength = 4;

           // The only entry with BytesToSkip 0x04, CountLength 8 and LenghtAtSecondStep set; the
           // same settings recur in every init method.
           ClubsDebt = new MemoryAddressAttribute();
           ClubsDebt.BytesToSkip = 0x04;
           ClubsDebt.CountLength = 8;
           ClubsDebt.LenghtAtSecondStep = true;

           Training = new MemoryAddressAttribute();
           Training.BytesToSkip = 0x00;
           Training.CountLength = 4;

            // First address pass. Its values are kept only for fields the second pass does not
            // touch: Training.Address and the other fields it leaves alone.
            Competitions.Address = 0x200D42C;
            Club.Address = 0x200D428;
            Persons.Address = 0x200D450;
            Team.Address = 0x200D480;
            Weather.Address = 0x200D484;
            City.Address = 0x200D424;
            Country.Address = 0x200D448;
            Continent.Address = 0x200D430;
            Injury.Address = 0x200D438;
            LocalRegion.Address = 0x200D444;
            MediaSource.Address = 0x200D464;
            Stadium.Address = 0x200D474;
            CurrentDateTime.Address = 0x200D5D0;
            ActiveObject.Address = 0x2008268;
            ClubsDebt.Address = 0x20083F4;

            // Overwritten to 0x22C0F50 in the second pass below.
            SaveGameOffset = 0x1FFC298;
            RetireDates.Address = 0x2009A24;
            TransfersInfo.Address = 0x200A184;
            TransfersDate.Address = 0x200A1B8;
            Language.Address = 0x200D440;
            LanguagesSpoken.Address = 0x200D5E8;
            Training.Address = 0x200A044;

            // Second address pass; it runs last, so these are the addresses in effect for this
            // build.
            Competitions.Address = 0x254125C;
            Club.Address = 0x2541258;
            Persons.Address = 0x2541280;
            Team.Address = 0x25412B0;
            Weather.Address = 0x25412B4;
            City.Address = 0x2541254;
            Country.Address = 0x2541278;
            Continent.Address = 0x2541260;
            Injury.Address = 0x2541268;
            LocalRegion.Address = 0x2541274;
            MediaSource.Address = 0x2541294;
            Stadium.Address = 0x25412A4;
            CurrentDateTime.Address = 0x2541408;
            ActiveObject.Address = 0x22CE9DC;
            // Final BytesToSkip for ActiveObject in this build, replacing the 0x00 set when the
            // object was created.
            ActiveObject.BytesToSkip = 0x48;
            Language.Address = 0x2541270;
            LanguagesSpoken.Address = 0x2541420;
            TransfersInfo.Address = 0x22D1E88;
            TransfersDate.Address = 0x22D1EBC;
            RetireDates.Address = 0x22D17C0;
            SaveGameOffset = 0x22C0F50;
            // ClubsDebt ends with Address -1, replacing the 0x20083F4 set in the first pass.
            ClubsDebt.Address = -1;

       }

       /// <summary>
       /// Address table for a build labelled 154251. It has the same structure as the 152451 method
       /// but a single address pass. ActiveObject keeps BytesToSkip 0x00, and ClubsDebt keeps a
       /// real address. SetGameVersion has no case that calls it.
       /// </summary>
       public static void initGameVersion_FM_11_0_0_154251()
       {
           PlayerValue = 0x1EF34D4;
           StaffValue = 0x1EF267C;
           PlayerStaffValue = 0x1F474E4;
           GamerValue = 0x1EFB99C;
           AgentValue = 0x1F4522C;

           // Same LeagueOffsets and RightFinancesValue fields as in the other init methods, with
           // this build's values.
           LeagueOffsets.GROUP_COMPETITION_VALUE = 0x1E238F4;
           LeagueOffsets.NORMAL_COMPETITION_VALUE = 0x1E192EC;
           RightFinancesValue = 0x1EF170C;

           // The clause flag values are identical to those of the 152451 method; the 11.1 methods
           // use different ones.
           PlayerClauseOffsets.flagAppearenceMoney = 0x1BD040C;
           PlayerClauseOffsets.flagPlayerBuyBack = 0x1BD03C4;
           PlayerClauseOffsets.flagSellOnClause = 0x1B39894;

           KnowledgeOffsets.setFM_10_2_0();
           KitAndColoursOffsets.setFM_10_2_0();
           SponsorOffsets.setFM_10_2_0();

           PlayerOffsets.setFM_11_0_0();
           ContractOffsets.setFM_11_0_0();
           ClubOffsets.setFM_11_0_0();
           TeamOffsets.setFM_11_0_0();
           StaffOffsets.setFM_11_0_0();
           FinancialOffsets.setFM_11_0_0();
           PlayerClauseOffsets.setFM_11_0_0();
           GamerOffsets.setFM_11_0_0();
           LeagueOffsets.setFM_11_0_0();
           CountryOffsets.setFM_11_0_0();
           StadiumOffsets.setFM_11_0_0();
           TransferOffsets.setFM_11_0_0();
           PlayerStaffOffsets.setFM_11_0_0();
           AgentOffsets.setFM_11_0_0();
           TacticFamiliarityOffsets.setFM_11_0_0();


           // The fresh objects get the same skip, count-length and base-offset settings as in the
           // 152451 method. Only the addresses below differ.
           Awards = new MemoryAddressAttribute();
           Awards.BytesToSkip = 0x28;
           Awards.CountLength = 4;
           Awards.BaseObjectOffset = 0;

           Competitions = new MemoryAddressAttribute();
           Competitions.BytesToSkip = 0x28;
           Competitions.CountLength = 4;
           Competitions.BaseObjectOffset = 0;

           Club = new MemoryAddressAttribute();
           Club.BytesToSkip = 0x28;
           Club.CountLength = 4;
           Club.BaseObjectOffset = 0;

           Persons = new MemoryAddressAttribute();
           Persons.BytesToSkip = 0x28;
           Persons.CountLength = 4;
           Persons.BaseObjectOffset = 0;

           Team = new MemoryAddressAttribute();
           Team.BytesToSkip = 0x28;
           Team.CountLength = 4;
           Team.BaseObjectOffset = 0;

           Injury = new MemoryAddressAttribute();
           Injury.BytesToSkip = 0x28;
           Injury.CountLength = 4;
           Injury.BaseObjectOffset = 0;

           MediaSource = new MemoryAddressAttribute();
           MediaSource.BytesToSkip = 0x28;
           MediaSource.CountLength = 4;
           MediaSource.BaseObjectOffset = 0;

           LocalRegion = new MemoryAddressAttribute();
           LocalRegion.BytesToSkip = 0x28;
           LocalRegion.CountLength = 4;
           LocalRegion.BaseObjectOffset = 0;

           Weather = new MemoryAddressAttribute();
           Weather.BytesToSkip = 0x28;
           Weather.CountLength = 4;
           Weather.BaseObjectOffset = 0;

           Player = new MemoryAddressAttribute();
           Player.BytesToSkip = 0x00;
           Player.CountLength = 4;

           City = new MemoryAddressAttribute();
           City.BytesToSkip = 0x28;
           City.CountLength = 4;
           City.BaseObjectOffset = 0;

           Country = new MemoryAddressAttribute();
           Country.BytesToSkip = 0x28;
           Country.CountLength = 4;
           Country.BaseObjectOffset = 0;

           Continent = new MemoryAddressAttribute();
           Continent.BytesToSkip = 0x28;
           Continent.CountLength = 4;
           Continent.BaseObjectOffset = 0;

           Stadium = new MemoryAddressAttribute();
           Stadium.BytesToSkip = 0x28;
           Stadium.CountLength = 4;
           Stadium.BaseObjectOffset = 0;

           CurrentDateTime = new MemoryAddressAttribute();
           CurrentDateTime.BytesToSkip = 0;
           CurrentDateTime.CountLength = 4;

           ActiveObject = new MemoryAddressAttribute();
           ActiveObject.BytesToSkip = 0x00;
           ActiveObject.CountLength = 4;

           RetireDates = new MemoryAddressAttribute();
           RetireDates.BytesToSkip = 0x00;
           RetireDates.CountLength = 4;

           TransfersInfo = new MemoryAddressAttribute();
           TransfersInfo.BytesToSkip = 0x00;
           TransfersInfo.CountLength = 4;

           TransfersDate = new MemoryAddressAttribute();
           TransfersDate.BytesToSkip = 0x00;
           TransfersDate.CountLength = 4;

           Language = new MemoryAddressAttribute();
           Language.BytesToSkip = 0x28;
           Language.CountLength = 4;
           Language.BaseObjectOffset = 0;

           LanguagesSpoken = new MemoryAddressAttribute();
           LanguagesSpoken.BytesToSkip = 0x00;
           LanguagesSpoken.CountLength = 4;

           ClubsDebt = new MemoryAddressAttribute();
           ClubsDebt.BytesToSkip = 0x04;
           ClubsDebt.CountLength = 8;
           ClubsDebt.LenghtAtSecondStep = true;

           Training = new MemoryAddressAttribute();
           Training.BytesToSkip = 0x00;
           Training.CountLength = 4;

           // The single address pass for this build. No later assignment overrides these.
           Competitions.Address = 0x255533C;
           Club.Address = 0x2555338;
           Persons.Address = 0x2555364;
           Team.Address = 0x2555394;
           Weather.Address = 0x2555398;
           City.Address = 0x2555334;
           Country.Address = 0x255535C;
           Continent.Address = 0x2555340;
           Injury.Address = 0x2555348;
           LocalRegion.Address = 0x2555354;
           MediaSource.Address = 0x2555374;
           Stadium.Address = 0x2555384;
           CurrentDateTime.Address = 0x25554E8;
           // Unlike the other builds, BytesToSkip for ActiveObject is not raised to 0x48 here, so
           // it stays 0x00.
           ActiveObject.Address = 0x5101590;
           // This is the only init method whose final ClubsDebt.Address is not -1.
           ClubsDebt.Address = 0x510171C;

           SaveGameOffset = 0x22D4FD0;
           RetireDates.Address = 0x22E5840;
           TransfersInfo.Address = 0x22E5F08;
           TransfersDate.Address = 0x22E5F3C;
           Language.Address = 0x2555350;
           LanguagesSpoken.Address = 0x2555500;
       }

       /// <summary>
       /// Address table for the steam 11.1 build, reached from SetGameVersion with
       /// "11.1.0f157094_STEAM". It follows the same order as the 11.0 methods. It also builds
       /// Agreement, which the 11.0 methods leave untouched.
       /// </summary>
       public static void initGameVersion_FM_11_1_0_157094_STEAM()
       {
           PlayerValue = 0x1F0A404;
           StaffValue = 0x1F095AC;
           PlayerStaffValue = 0x1F5E5FC;
           GamerValue = 0x1F127CC;
           AgentValue = 0x1F5C344;

           LeagueOffsets.GROUP_COMPETITION_VALUE = 0x1E38D64;
           LeagueOffsets.NORMAL_COMPETITION_VALUE = 0x1E2E75C;
           RightFinancesValue = 0x1F0862C;

           // Clause flag values differ from the 11.0 methods and are 0x1068 below the DVD build's
           // values.
           PlayerClauseOffsets.flagAppearenceMoney = 0x1F4DFCC;
           PlayerClauseOffsets.flagPlayerBuyBack = 0x1F4DF84;
           PlayerClauseOffsets.flagSellOnClause = 0x1D9BB04;

           KnowledgeOffsets.setFM_10_2_0();
           KitAndColoursOffsets.setFM_10_2_0();
           SponsorOffsets.setFM_10_2_0();

           // These four classes switch to their 11.1.0 sets for this build. InjuryOffsets is
           // configured only in the 11.1 init methods.
           ClubOffsets.setFM_11_1_0(); 
           CountryOffsets.setFM_11_1_0();
           PlayerOffsets.setFM_11_1_0();
           InjuryOffsets.setFM_11_1_0();

           // The rest keep their 11.0.0 sets, so a change to an 11.0.0 set method affects both
           // 11.0 and 11.1 builds.
           ContractOffsets.setFM_11_0_0();          
           TeamOffsets.setFM_11_0_0();
           StaffOffsets.setFM_11_0_0();
           FinancialOffsets.setFM_11_0_0();
           PlayerClauseOffsets.setFM_11_0_0();
           GamerOffsets.setFM_11_0_0();
           LeagueOffsets.setFM_11_0_0();
           StadiumOffsets.setFM_11_0_0();
           TransferOffsets.setFM_11_0_0();
           PlayerStaffOffsets.setFM_11_0_0();
           AgentOffsets.setFM_11_0_0();
           TacticFamiliarityOffsets.setFM_11_0_0();



           Awards = new MemoryAddressAttribute();
           Awards.BytesToSkip = 0x28;
           Awards.CountLength = 4;
           Awards.BaseObjectOffset = 0;

           // Replaces the -1 attribute from the field initializer with a table-style object; its
           // Address is set further down.
           Agreement = new MemoryAddressAttribute();
           Agreement.BytesToSkip = 0x28;
           Agreement.CountLength = 4;
           Agreement.BaseObjectOffset = 0;

           Competitions = new MemoryAddressAttribute();
           Competitions.BytesToSkip = 0x28;
           Competitions.CountLength = 4;
           Competitions.BaseObjectOffset = 0;

           Club = new MemoryAddressAttribute();
           Club.BytesToSkip = 0x28;
           Club.CountLength = 4;
           Club.BaseObjectOffset = 0;

           Persons = new MemoryAddressAttribute();
           Persons.BytesToSkip = 0x28;
           Persons.CountLength = 4;
           Persons.BaseObjectOffset = 0;

           Team = new MemoryAddressAttribute();
           Team.BytesToSkip = 0x28;
           Team.CountLength = 4;
           Team.BaseObjectOffset = 0;

           Injury = new MemoryAddressAttribute();
           Injury.BytesToSkip = 0x28;
           Injury.CountLength = 4;
           Injury.BaseObjectOffset = 0;

           MediaSource = new MemoryAddressAttribute();
           MediaSource.BytesToSkip = 0x28;
           MediaSource.CountLength = 4;
           MediaSource.BaseObjectOffset = 0;

           LocalRegion = new MemoryAddressAttribute();
           LocalRegion.BytesToSkip = 0x28;
           LocalRegion.CountLength = 4;
           LocalRegion.BaseObjectOffset = 0;

           Weather = new MemoryAddressAttribute();
           Weather.BytesToSkip = 0x28;
           Weather.CountLength = 4;
           Weather.BaseObjectOffset = 0;

           Player = new MemoryAddressAttribute();
           Player.BytesToSkip = 0x00;
           Player.CountLength = 4;

           City = new MemoryAddressAttribute();
           City.BytesToSkip = 0x28;
           City.CountLength = 4;
           City.BaseObjectOffset = 0;

           Country = new MemoryAddressAttribute();
           Country.BytesToSkip = 0x28;
           Country.CountLength = 4;
           Country.BaseObjectOffset = 0;

           Continent = new MemoryAddressAttribute();
           Continent.BytesToSkip = 0x28;
           Continent.CountLength = 4;
           Continent.BaseObjectOffset = 0;

           Stadium = new MemoryAddressAttribute();
           Stadium.BytesToSkip = 0x28;
           Stadium.CountLength = 4;
           Stadium.BaseObjectOffset = 0;

           CurrentDateTime = new MemoryAddressAttribute();
           CurrentDateTime.BytesToSkip = 0;
           CurrentDateTime.CountLength = 4;

           ActiveObject = new MemoryAddressAttribute();
           ActiveObject.BytesToSkip = 0x00;
           ActiveObject.CountLength = 4;

           RetireDates = new MemoryAddressAttribute();
           RetireDates.BytesToSkip = 0x00;
           RetireDates.CountLength = 4;

           TransfersInfo = new MemoryAddressAttribute();
           TransfersInfo.BytesToSkip = 0x00;
           TransfersInfo.CountLength = 4;

           TransfersDate = new MemoryAddressAttribute();
           TransfersDate.BytesToSkip = 0x00;
           TransfersDate.CountLength = 4;

           Language = new MemoryAddressAttribute();
           Language.BytesToSkip = 0x28;
           Language.CountLength = 4;
           Language.BaseObjectOffset = 0;

           LanguagesSpoken = new MemoryAddressAttribute();
           LanguagesSpoken.BytesToSkip = 0x00;
           LanguagesSpoken.CountLength = 4;

           ClubsDebt = new MemoryAddressAttribute();
           ClubsDebt.BytesToSkip = 0x04;
           ClubsDebt.CountLength = 8;
           ClubsDebt.LenghtAtSecondStep = true;

           Training = new MemoryAddressAttribute();
           Training.BytesToSkip = 0x00;
           Training.CountLength = 4;



           // Raised from 0x00 to 0x48 after construction; this is the value in effect for this
           // build.
           ActiveObject.BytesToSkip = 0x48;

           Competitions.Address = 0x256D3A4;
           Club.Address = 0x256D3A0;
           Persons.Address = 0x256D3C8;
           Team.Address = 0x256D3F8;
           Weather.Address = 0x256D3FC;
           City.Address = 0x256D39C;
           Country.Address = 0x256D3C0;
           Continent.Address = 0x256D3A8;
           Injury.Address = 0x256D3B0;
           LocalRegion.Address = 0x256D3BC;
           MediaSource.Address = 0x256D3DC;
           Stadium.Address = 0x256D3EC;
           CurrentDateTime.Address = 0x256D550;
           ActiveObject.Address = 0x22FAABC;
           // Overwritten by the -1 assignment at the end of this method, so the final
           // ClubsDebt.Address is -1.
           ClubsDebt.Address = 0x7A3C8BC;

           // Steam and DVD builds differ here by exactly 0x1000; most of their other addresses
           // differ by small fixed amounts as well.
           SaveGameOffset = 0x22ED010;
           Agreement.Address = 0x256D408;
           RetireDates.Address = 0x22FD8B8;
           TransfersInfo.Address = 0x22FDF80;
           TransfersDate.Address = 0x22FDFB4;
           Language.Address = 0x256D3B8;
           LanguagesSpoken.Address = 0x256D568;

           // Final ClubsDebt address for this build. This assignment must stay after the earlier
           // one to keep -1 in effect.
           ClubsDebt.Address = -1;

       }

       /// <summary>
       /// Address table for the DVD 11.1 build, reached with "11.1.0f157094_DVD". Apart from the
       /// values, it matches the steam method step for step. It sets ClubsDebt.Address to -1
       /// directly, with no earlier value.
       /// </summary>
       public static void initGameVersion_FM_11_1_0_157094_DVD()
       {
           PlayerValue = 0x1F0B46C;
           StaffValue = 0x1F0A614;
           PlayerStaffValue = 0x1F5F664;
           GamerValue = 0x1F13834;
           AgentValue = 0x1F5D3AC;

           LeagueOffsets.GROUP_COMPETITION_VALUE = 0x1E39DCC;
           LeagueOffsets.NORMAL_COMPETITION_VALUE = 0x1E2F7C4;
           RightFinancesValue = 0x1F09694;

           // Clause flag values for this build, each 0x1068 above the steam build's for the first
           // two and 0x1030 above for the third.
           PlayerClauseOffsets.flagAppearenceMoney = 0x1F4F034;
           PlayerClauseOffsets.flagPlayerBuyBack = 0x1F4EFEC;
           PlayerClauseOffsets.flagSellOnClause = 0x1D9CB34;

           KnowledgeOffsets.setFM_10_2_0();
           KitAndColoursOffsets.setFM_10_2_0();
           SponsorOffsets.setFM_10_2_0();

           // Same class split as the steam method: these four use 11.1.0, the rest below use
           // 11.0.0.
           ClubOffsets.setFM_11_1_0(); 
           CountryOffsets.setFM_11_1_0();
           PlayerOffsets.setFM_11_1_0();
           InjuryOffsets.setFM_11_1_0();

           ContractOffsets.setFM_11_0_0();
           TeamOffsets.setFM_11_0_0();
           StaffOffsets.setFM_11_0_0();
           FinancialOffsets.setFM_11_0_0();
           PlayerClauseOffsets.setFM_11_0_0();
           GamerOffsets.setFM_11_0_0();
           LeagueOffsets.setFM_11_0_0();
           StadiumOffsets.setFM_11_0_0();
           TransferOffsets.setFM_11_0_0();
           PlayerStaffOffsets.setFM_11_0_0();
           AgentOffsets.setFM_11_0_0();
           TacticFamiliarityOffsets.setFM_11_0_0();



           Awards = new MemoryAddressAttribute();
           Awards.BytesToSkip = 0x28;
           Awards.CountLength = 4;
           Awards.BaseObjectOffset = 0;

           // As in the steam method, Agreement gets a new table-style object here, and its Address
           // comes first in the block below.
           Agreement = new MemoryAddressAttribute();
           Agreement.BytesToSkip = 0x28;
           Agreement.CountLength = 4;
           Agreement.BaseObjectOffset = 0;

           Competitions = new MemoryAddressAttribute();
           Competitions.BytesToSkip = 0x28;
           Competitions.CountLength = 4;
           Competitions.BaseObjectOffset = 0;

           Club = new MemoryAddressAttribute();
           Club.BytesToSkip = 0x28;
           Club.CountLength = 4;
           Club.BaseObjectOffset = 0;

           Persons = new MemoryAddressAttribute();
           Persons.BytesToSkip = 0x28;
           Persons.CountLength = 4;
           Persons.BaseObjectOffset = 0;

           Team = new MemoryAddressAttribute();
           Team.BytesToSkip = 0x28;
           Team.CountLength = 4;
           Team.BaseObjectOffset = 0;

           Injury = new MemoryAddressAttribute();
           Injury.BytesToSkip = 0x28;
           Injury.CountLength = 4;
           Injury.BaseObjectOffset = 0;

           MediaSource = new MemoryAddressAttribute();
           MediaSource.BytesToSkip = 0x28;
           MediaSource.CountLength = 4;
           MediaSource.BaseObjectOffset = 0;

           LocalRegion = new MemoryAddressAttribute();
           LocalRegion.BytesToSkip = 0x28;
           LocalRegion.CountLength = 4;
           LocalRegion.BaseObjectOffset = 0;

           Weather = new MemoryAddressAttribute();
           Weather.BytesToSkip = 0x28;
           Weather.CountLength = 4;
           Weather.BaseObjectOffset = 0;

           Player = new MemoryAddressAttribute();
           Player.BytesToSkip = 0x00;
           Player.CountLength = 4;

           City = new MemoryAddressAttribute();
           City.BytesToSkip = 0x28;
           City.CountLength = 4;
           City.BaseObjectOffset = 0;

           Country = new MemoryAddressAttribute();
           Country.BytesToSkip = 0x28;
           Country.CountLength = 4;
           Country.BaseObjectOffset = 0;

           Continent = new MemoryAddressAttribute();
           Continent.BytesToSkip = 0x28;
           Continent.CountLength = 4;
           Continent.BaseObjectOffset = 0;

           Stadium = new MemoryAddressAttribute();
           Stadium.BytesToSkip = 0x28;
           Stadium.CountLength = 4;
           Stadium.BaseObjectOffset = 0;

           CurrentDateTime = new MemoryAddressAttribute();
           CurrentDateTime.BytesToSkip = 0;
           CurrentDateTime.CountLength = 4;

           ActiveObject = new MemoryAddressAttribute();
           ActiveObject.BytesToSkip = 0x00;
           ActiveObject.CountLength = 4;

           RetireDates = new MemoryAddressAttribute();
           RetireDates.BytesToSkip = 0x00;
           RetireDates.CountLength = 4;

           TransfersInfo = new MemoryAddressAttribute();
           TransfersInfo.BytesToSkip = 0x00;
           TransfersInfo.CountLength = 4;

           TransfersDate = new MemoryAddressAttribute();
           TransfersDate.BytesToSkip = 0x00;
           TransfersDate.CountLength = 4;

           Language = new MemoryAddressAttribute();
           Language.BytesToSkip = 0x28;
           Language.CountLength = 4;
           Language.BaseObjectOffset = 0;

           LanguagesSpoken = new MemoryAddressAttribute();
           LanguagesSpoken.BytesToSkip = 0x00;
           LanguagesSpoken.CountLength = 4;

           ClubsDebt = new MemoryAddressAttribute();
           ClubsDebt.BytesToSkip = 0x04;
           ClubsDebt.CountLength = 8;
           ClubsDebt.LenghtAtSecondStep = true;

           Training = new MemoryAddressAttribute();
           Training.BytesToSkip = 0x00;
           Training.CountLength = 4;

           // Set before the addresses, and unchanged afterwards, so 0x48 is the final BytesToSkip
           // for ActiveObject.
           ActiveObject.BytesToSkip = 0x48;
            Agreement.Address = 0x256E430;
           Competitions.Address = 0x256E3CC;
           Club.Address = 0x256E3C8;
           Persons.Address = 0x256E3F0;
           Team.Address = 0x256E420;
           Weather.Address = 0x256E424;
           City.Address = 0x256E3C4;
           Country.Address = 0x256E3E8;
           Continent.Address = 0x256E3D0;
           Injury.Address = 0x256E3D8;
           LocalRegion.Address = 0x256E3E4;
           MediaSource.Address = 0x256E404;
           Stadium.Address = 0x256E414;
           CurrentDateTime.Address = 0x256E578;
           ActiveObject.Address = 0x22FBABC;
           // -1 is the only ClubsDebt address this build receives.
           ClubsDebt.Address = -1;

           // Each address below is the steam build's address plus 0x1000, except Language and
           // LanguagesSpoken, which follow the 0x256E3xx table.
           SaveGameOffset = 0x22EE010;
           RetireDates.Address = 0x22FE8B8;
           TransfersInfo.Address = 0x22FEF80;
           TransfersDate.Address = 0x22FEFB4;
           Language.Address = 0x256E3E0;
           LanguagesSpoken.Address = 0x256E590;
       }
    }

}
