/*
 * Finds and keeps the memory locations that a game release without its own fixed table needs,
 * starting from one set of guessed addresses in the nested address class. The nested class sets up
 * each object table, and its update method places most tables at fixed distances from the in-game
 * date address, so moving that one address moves them all. The outer class searches memory around
 * the starting guesses for the date, the save ID and the current-screen object. It confirms a date
 * hit by reading seven continents, and it probes persons and a gamer's contracted club for
 * per-type values. Every value found is written into the text held in code, one "Key 0xHEX" line
 * each. SaveToFile writes that text out, and LoadCode or LoadFromCode parse it back, then rerun
 * the update so the derived addresses follow the loaded date address.
 */
using System;
using System.Collections.Generic;
using System.Text;
using ZalsaTia.DataManagment;
using System.IO;
using ZalsaTia.Attributes;
using ZalsaTia.Offsets;
using ZalsaTia.GameObjects;

namespace ZalsaTia.SupportedVersions
{
    /// <summary>
    /// Its description, file name and Fast-access matching are all built from _version, and every
    /// memory location it finds or loads is stored in the VersionMemoryAddresses instance held by
    /// MemoryAddresses.
    /// </summary>
    public class GENERIC_12_0_0 : FMGenericVersion, FMSupportedVersion
    {
        /// <summary>
        /// Address table for this release: each entry gets its count settings and a starting
        /// address, then updateDateTimeDependentOffsets re-derives most table addresses from
        /// CurrentDateTime.
        /// </summary>
        public class VersionMemoryAddresses : FMObjectsMemoryAddresses
        {

            public VersionMemoryAddresses()
                : base()
            {
                // The clause flags start at -1 and appear as FFFFFFFF in the generated text until
                // LoadFromCode replaces them from the SellOnClause, AppearenceMoney and
                // PlayerBuyBack lines.
                PlayerClauseOffsets.flagSellOnClause = -1;
                PlayerClauseOffsets.flagAppearenceMoney = -1;
                PlayerClauseOffsets.flagPlayerBuyBack = -1;

                this.Awards = new MemoryAddressAttribute();
                this.Awards.Type = MemoryAddressAttribute.CountType.FM2012;
                this.Awards.BytesToSkip = 48;
                this.Awards.CountLength = 4;
                this.Awards.BaseObjectOffset = 0;

                this.Agreement = new MemoryAddressAttribute();
                this.Agreement.Type = MemoryAddressAttribute.CountType.FM2012;
                this.Agreement.BytesToSkip = 48;
                this.Agreement.CountLength = 4;
                this.Agreement.BaseObjectOffset = 0;

                this.Competitions = new MemoryAddressAttribute();
                this.Competitions.Type = MemoryAddressAttribute.CountType.FM2012;
                this.Competitions.BytesToSkip = 48;
                this.Competitions.CountLength = 4;
                this.Competitions.BaseObjectOffset = 0;

                this.Club = new MemoryAddressAttribute();
                this.Club.Type = MemoryAddressAttribute.CountType.FM2012;
                this.Club.BytesToSkip = 48;
                this.Club.CountLength = 4;
                this.Club.BaseObjectOffset = 0;

                this.Persons = new MemoryAddressAttribute();
                this.Persons.Type = MemoryAddressAttribute.CountType.FM2012;
                this.Persons.BytesToSkip = 48;
                this.Persons.CountLength = 4;
                this.Persons.BaseObjectOffset = 0;

                this.Team = new MemoryAddressAttribute();
                this.Team.Type = MemoryAddressAttribute.CountType.FM2012;
                this.Team.BytesToSkip = 48;
                this.Team.CountLength = 4;
                this.Team.BaseObjectOffset = 0;

                this.Injury = new MemoryAddressAttribute();
                this.Injury.Type = MemoryAddressAttribute.CountType.FM2012;
                this.Injury.BytesToSkip = 48;
                this.Injury.CountLength = 4;
                this.Injury.BaseObjectOffset = 0;

                this.MediaSource = new MemoryAddressAttribute();
                this.MediaSource.Type = MemoryAddressAttribute.CountType.FM2012;
                this.MediaSource.BytesToSkip = 48;
                this.MediaSource.CountLength = 4;
                this.MediaSource.BaseObjectOffset = 0;

                this.LocalRegion = new MemoryAddressAttribute();
                this.LocalRegion.Type = MemoryAddressAttribute.CountType.FM2012;
                this.LocalRegion.BytesToSkip = 48;
                this.LocalRegion.CountLength = 4;
                this.LocalRegion.BaseObjectOffset = 0;

                this.Weather = new MemoryAddressAttribute();
                this.Weather.Type = MemoryAddressAttribute.CountType.FM2012;
                this.Weather.BytesToSkip = 48;
                this.Weather.CountLength = 4;
                this.Weather.BaseObjectOffset = 0;

                this.Player = new MemoryAddressAttribute();
                this.Player.Type = MemoryAddressAttribute.CountType.FM2012;
                this.Player.BytesToSkip = 0;
                this.Player.CountLength = 4;

                this.City = new MemoryAddressAttribute();
                this.City.Type = MemoryAddressAttribute.CountType.FM2012;
                this.City.BytesToSkip = 48;
                this.City.CountLength = 4;
                this.City.BaseObjectOffset = 0;

                this.Country = new MemoryAddressAttribute();
                this.Country.Type = MemoryAddressAttribute.CountType.FM2012;
                this.Country.BytesToSkip = 48;
                this.Country.CountLength = 4;
                this.Country.BaseObjectOffset = 0;

                this.Continent = new MemoryAddressAttribute();
                this.Continent.Type = MemoryAddressAttribute.CountType.FM2012;
                this.Continent.BytesToSkip = 48;
                this.Continent.CountLength = 4;
                this.Continent.BaseObjectOffset = 0;

                this.Stadium = new MemoryAddressAttribute();
                this.Stadium.Type = MemoryAddressAttribute.CountType.FM2012;
                this.Stadium.BytesToSkip = 48;
                this.Stadium.CountLength = 4;
                this.Stadium.BaseObjectOffset = 0;


                this.CurrentDateTime = new MemoryAddressAttribute();
                this.CurrentDateTime.BytesToSkip = 0;
                this.CurrentDateTime.CountLength = 4;

                this.ActiveObject = new MemoryAddressAttribute();
                this.ActiveObject.BytesToSkip = 72;
                this.ActiveObject.CountLength = 4;

                this.RetireDates = new MemoryAddressAttribute();
                this.RetireDates.Type = MemoryAddressAttribute.CountType.FM2012;
                this.RetireDates.BytesToSkip = 0;
                this.RetireDates.CountLength = 4;

                this.TransfersInfo = new MemoryAddressAttribute();
                this.TransfersInfo.Type = MemoryAddressAttribute.CountType.FM2012;
                this.TransfersInfo.BytesToSkip = 0;
                this.TransfersInfo.CountLength = 4;

                this.TransfersDate = new MemoryAddressAttribute();
                this.TransfersDate.Type = MemoryAddressAttribute.CountType.FM2012;
                this.TransfersDate.BytesToSkip = 0;
                this.TransfersDate.CountLength = 4;

                this.Language = new MemoryAddressAttribute();
                this.Language.Type = MemoryAddressAttribute.CountType.FM2012;
                this.Language.BytesToSkip = 48;
                this.Language.CountLength = 4;
                this.Language.BaseObjectOffset = 0;

                this.LanguagesSpoken = new MemoryAddressAttribute();
                this.LanguagesSpoken.Type = MemoryAddressAttribute.CountType.FM2012;
                this.LanguagesSpoken.BytesToSkip = 0;
                this.LanguagesSpoken.CountLength = 4;

                this.ClubsDebt = new MemoryAddressAttribute();
                this.ClubsDebt.BytesToSkip = 4;
                this.ClubsDebt.CountLength = 8;
                this.ClubsDebt.LenghtAtSecondStep = true;

                this.Training = new MemoryAddressAttribute();
                this.Training.BytesToSkip = 0;
                this.Training.CountLength = 4;

                // These are the starting guesses; SetIngameDate, SetSaveGameID and SetActiveObject
                // search outward from the same numbers (48570184, 45935456, 45963864).
                this.Agreement.Address = 48569760;
                this.Competitions.Address = 48569660;
                this.Club.Address = 48569656;
                this.Persons.Address = 48569696;
                this.Team.Address = 48569744;
                this.Weather.Address = 48569748;
                this.City.Address = 48569652;
                this.Country.Address = 48569688;
                this.Continent.Address = 48569664;
                this.Injury.Address = 48569672;
                this.LocalRegion.Address = 48569684;
                this.MediaSource.Address = 48569716;
                this.Stadium.Address = 48569732;
                this.CurrentDateTime.Address = 48570184;
                this.ActiveObject.Address = 45963864;
                this.ClubsDebt.Address = 36868872;
                this.SaveGameOffset = 45935456;
                this.RetireDates.Address = 36880248;
                this.TransfersInfo.Address = 36881992;
                this.TransfersDate.Address = 36882044;
                this.Language.Address = 48569680;
                this.LanguagesSpoken.Address = 48570236;

                // These come after the block above, so they are the values that remain; ClubsDebt
                // and Awards keep -1, while MediaSource is set again by the update below, to
                // CurrentDateTime - 468.
                this.ClubsDebt.Address = -1;
                this.RetireDates.Address = 45975804;
                this.TransfersInfo.Address = 45978384;
                this.TransfersDate.Address = 45978448;
                this.CurrentDateTime.Address = 48570184;
                this.Awards.Address = -1;
                this.MediaSource.Address = -1;

                // Runs last because it reads CurrentDateTime.Address; with 48570184 it gives Club
                // 48569656 and City 48569652, the same as the literals above.
                this.updateDateTimeDependentOffsets();
            }

            /// <summary>
            /// Puts the per-type field offsets in place and moves every date-relative table to
            /// match CurrentDateTime.Address; call it again whenever that address changes, as the
            /// searches and LoadFromCode do.
            /// </summary>
            public void updateDateTimeDependentOffsets()
            {
                // Static calls that take no arguments, so each run selects the same offset sets
                // whatever date address was found; only the address block below depends on the
                // search.
                KnowledgeOffsets.setFM_10_2_0();
                SponsorOffsets.setFM_10_2_0();
                TransferOffsets.setFM_11_0_0();
                TacticFamiliarityOffsets.setFM_11_0_0();
                ClubOffsets.setFM_12_0_1();
                CountryOffsets.setFM_12_0_1();
                ContinentOffsets.setFM_12_0_1();
                AgreementOffsets.setFM_12_0_1();
                PersonOffsets.setFM_12_0_1();
                PlayerOffsets.setFM_12_0_1();
                PositionOffsets.setFM_12_0_1();
                SkillOffsets.setFM_12_0_1();
                ContractOffsets.setFM_12_0_1();
                TeamOffsets.setFM_12_0_1();
                LeagueOffsets.setFM_12_0_1();
                StadiumOffsets.setFM_12_0_1();
                StaffOffsets.setFM_12_0_1();
                StaffSkillOffsets.setFM_12_0_1();
                CityOffsets.setFM12_0_1();
                KitAndColoursOffsets.setFM_12_0_1();
                GamerOffsets.setFM_12_0_1();
                FinancialOffsets.setFM_12_0_1();
                PlayerClauseOffsets.setFM_12_0_1();
                PlayerStaffOffsets.setFM_12_0_1();
                InjuryOffsets.setFM_12_0_1();
                WeatherOffsets.setFM_12_0_1();
                AgentOffsets.setFM_12_0_1();

				// Each table sits a fixed distance below the date: with a date address of
				// 48570184, Agreement is 48570184 - 424 = 48569760, and moving the date by +8
				// moves every table by +8.
				Agreement.Address = CurrentDateTime.Address - 424;
                Competitions.Address = CurrentDateTime.Address - 524;
                Club.Address = CurrentDateTime.Address - 528;
                Persons.Address = CurrentDateTime.Address - 488;
                Team.Address = CurrentDateTime.Address - 440;
                Weather.Address = CurrentDateTime.Address - 436;
                City.Address = CurrentDateTime.Address - 532;
                Country.Address = CurrentDateTime.Address - 496;
                Continent.Address = CurrentDateTime.Address - 520;
                Injury.Address = CurrentDateTime.Address - 512;
                LocalRegion.Address = CurrentDateTime.Address - 500;
                MediaSource.Address = CurrentDateTime.Address - 468;
                Stadium.Address = CurrentDateTime.Address - 452;
                
                Language.Address = CurrentDateTime.Address - 504;
                // Subtracting -52 adds 52, so with 48570184 this gives 48570236. It is the only
                // entry placed above the date.
                LanguagesSpoken.Address = CurrentDateTime.Address - -52;
            }
        }
        public ZalsaTia.DataManagment.OSType OperatingSystem
        {
            get
            {
                // Fixed answer; this version never reports any other platform.
                return ZalsaTia.DataManagment.OSType.Windows;
            }
        }
        public FMObjectsMemoryAddresses MemoryAddresses
        {
            get; private set;
        }   

        public string Description
        {
            get
            {
                // An empty _version gives a description that starts with a space.
                return _version + " GENERIC (UNOFFICIAL)";
            }
        }

        public string MD5
        {
            get
            {
                return "-";
            }
        }
        
        /// <summary>
        /// Only the Fast method requires the process's VersionDescription to equal _version
        /// exactly; any other access method is accepted whatever the version text.
        /// </summary>
        public bool SupportsProcess(ZalsaTia.ProcessFunctions.GameProcess process, ZalsaTia.ProcessFunctions.AccessMethod method)
        {
            if (method == ZalsaTia.ProcessFunctions.AccessMethod.Process)
            {
                if (!process.VersionDescription.Equals(_version, StringComparison.InvariantCulture))
                {
                    return false;
                }
            }

            return true;
        }

        public GENERIC_12_0_0()
        {
            MemoryAddresses = new VersionMemoryAddresses(); 
        }

        /// <summary>
        /// Accepts years 2009 through 2199; AutoDetect uses this as its cheap first filter before
        /// the continent check.
        /// </summary>
        public bool HasValidGameDate() 
        {
            DateTime datetime = ProcessManager.ReadDateTime(MemoryAddresses.CurrentDateTime.Address);
            if (datetime.Year <= 2008 || datetime.Year >= 2200)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Writes code to SupportedVersions/GENERIC_12_0_0_v{_version}.dat under the application
        /// folder and creates the folder if it does not exist; any exception is caught, and the
        /// method returns true in every case.
        /// </summary>
        public bool SaveToFile(bool generateCodeAgain = false)
        {
            try
            {
                string folder = AppDomain.CurrentDomain.BaseDirectory + System.IO.Path.DirectorySeparatorChar + "SupportedVersions";

                if (!Directory.Exists(folder))
                {
                    Directory.CreateDirectory(folder);
                }

                // The writer is opened before the text is regenerated, so the file is created or
                // truncated even if generation fails.
                using (System.IO.StreamWriter writer = new System.IO.StreamWriter(folder + "\\GENERIC_12_0_0_v" + _version + ".dat"))
                {
                    // Without this flag the file gets whatever code last held, which is either the
                    // last generated text or text that was loaded.
                    if (generateCodeAgain)
                    {
                        GenerateGenericVersionCode();
                    }

                    writer.Write(GetGenericVersionCode());
                }
            }
            catch (Exception)
            {
                return false;
            }
              
            return true;
        }

        /// <summary>
        /// Parses code line by line into the address table and the static offset flags, then reruns
        /// updateDateTimeDependentOffsets so the table addresses follow the loaded CurrentDateTime.
        /// A malformed number throws here; LoadCode catches that.
        /// </summary>
        public bool LoadFromCode()
        {
            // Both CRLF and LF endings are accepted, so files written on either kind of system
            // parse the same way.
            string[] lines = code.Split(new string[] { "\r\n", "\n" }, StringSplitOptions.None);
            // Text with no line break at all gives one element and is rejected before anything is
            // changed.
            if (lines.Length < 2)
            {
                return false;
            }

            // Keys may come in any order. Unknown or empty lines are ignored, and for a repeated
            // key the last line wins.
            foreach (string line in lines)
            {
                // Each prefix ends in a space, so "PlayerStaff 0x…" does not match the "Player "
                // test.
                if (line.StartsWith("Version "))
                {
                    _version = line.Replace("Version ", "");
                }
                else if (line.StartsWith("CurrentDateTime "))
                {
                    // Removes "Key 0x" and parses the rest as hex; "2E51F48" gives 48570184, and
                    // "FFFFFFFF" parses back to -1, so values written by
                    // GenerateGenericVersionCode round-trip.
                    MemoryAddresses.CurrentDateTime.Address = Int32.Parse(line.Replace("CurrentDateTime 0x", ""), System.Globalization.NumberStyles.HexNumber);
                }
                else if (line.StartsWith("SaveGameID "))
                {
                    MemoryAddresses.SaveGameOffset = Int32.Parse(line.Replace("SaveGameID 0x", ""), System.Globalization.NumberStyles.HexNumber);
                }
                else if (line.StartsWith("CurrentScreen "))
                {
                    MemoryAddresses.ActiveObject.Address = Int32.Parse(line.Replace("CurrentScreen 0x", ""), System.Globalization.NumberStyles.HexNumber);
                }
                else if (line.StartsWith("Player "))
                {
                    MemoryAddresses.PlayerValue = Int32.Parse(line.Replace("Player 0x", ""), System.Globalization.NumberStyles.HexNumber);
                }
                else if (line.StartsWith("Staff "))
                {
                    MemoryAddresses.StaffValue = Int32.Parse(line.Replace("Staff 0x", ""), System.Globalization.NumberStyles.HexNumber);
                }
                else if (line.StartsWith("PlayerStaff "))
                {
                    MemoryAddresses.PlayerStaffValue = Int32.Parse(line.Replace("PlayerStaff 0x", ""), System.Globalization.NumberStyles.HexNumber);
                }
                else if (line.StartsWith("Agent "))
                {
                    MemoryAddresses.AgentValue = Int32.Parse(line.Replace("Agent 0x", ""), System.Globalization.NumberStyles.HexNumber);
                }
                else if (line.StartsWith("Gamer "))
                {
                    MemoryAddresses.GamerValue = Int32.Parse(line.Replace("Gamer 0x", ""), System.Globalization.NumberStyles.HexNumber);
                }
                else if (line.StartsWith("Finances "))
                {
                    MemoryAddresses.RightFinancesValue = Int32.Parse(line.Replace("Finances 0x", ""), System.Globalization.NumberStyles.HexNumber);
                }
                else if (line.StartsWith("GROUP_COMPETITION "))
                {
                    // LeagueOffsets values are static, so loading them changes them for every user
                    // of that class, not only for this instance.
                    LeagueOffsets.GROUP_COMPETITION_VALUE = Int32.Parse(line.Replace("GROUP_COMPETITION 0x", ""), System.Globalization.NumberStyles.HexNumber);
                }
                else if (line.StartsWith("NORMAL_COMPETITION "))
                {
                    LeagueOffsets.NORMAL_COMPETITION_VALUE = Int32.Parse(line.Replace("NORMAL_COMPETITION 0x", ""), System.Globalization.NumberStyles.HexNumber);
                }
                else if (line.StartsWith("SellOnClause "))
                {
                    PlayerClauseOffsets.flagSellOnClause = Int32.Parse(line.Replace("SellOnClause 0x", ""), System.Globalization.NumberStyles.HexNumber); ;
                }
                else if (line.StartsWith("AppearenceMoney "))
                {
                    PlayerClauseOffsets.flagAppearenceMoney = Int32.Parse(line.Replace("AppearenceMoney 0x", ""), System.Globalization.NumberStyles.HexNumber); ;
                }
                else if (line.StartsWith("PlayerBuyBack "))
                {
                    PlayerClauseOffsets.flagPlayerBuyBack = Int32.Parse(line.Replace("PlayerBuyBack 0x", ""), System.Globalization.NumberStyles.HexNumber); ;
                }
            }

            ((VersionMemoryAddresses)MemoryAddresses).updateDateTimeDependentOffsets();

            return true;
        }

        /// <summary>
        /// Accepts version text and reports whether it parsed and produced a non-empty version;
        /// exceptions from parsing give false.
        /// </summary>
        public bool LoadCode(string c)
        {
            // Stored before validation, so GetGenericVersionCode returns this text even when it is
            // rejected.
            code = c;

            bool result = false;
            try
            {
                if (String.IsNullOrEmpty(c) || String.IsNullOrWhiteSpace(c))
                {
                    return false;
                }

                result = LoadFromCode();

                // Fails when parsing left _version empty, for example a bare "Version " line, or
                // no Version line while none was set before.
                if (String.IsNullOrEmpty(_version))
                {
                    result = false;
                }
            }
            catch (Exception)
            {
                result = false;
            }

            return result;
        }

        /// <summary>
        /// Only fills code; nothing is parsed until LoadFromCode or LoadCode runs. If reading
        /// fails, the message goes to the console, code keeps its previous text, and true is still
        /// returned.
        /// </summary>
        public bool LoadFromFile(string filepath)
        {
            try
            {
                using (StreamReader sr = new StreamReader(filepath))
                {
                    StringBuilder sb = new StringBuilder();

                    String line;
                    while ((line = sr.ReadLine()) != null)
                    {
                         // AppendLine rejoins lines with the system newline, which LoadFromCode's
                         // split accepts.
                         sb.AppendLine(line);
                    }

                    code = sb.ToString();
                }
            }
            catch (Exception e)
            {
                Console.WriteLine("The file could not be read:");
                Console.WriteLine(e.Message);
            }

            return true;
        }

        /// <summary>
        /// The release string used in the description, the file name, SupportsProcess and the
        /// Version line.
        /// </summary>
        public string DetectedVersion
        {
            get
            {
                return _version;
            }
            set
            {
                _version = value;
            }
        }

        public bool GenericVersion
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// Finds the date address by matching a known date, checks the hit, and regenerates code
        /// from the address it keeps.
        /// </summary>
        public bool SetIngameDate(DateTime date)
        {
            try
            {
                bool result = false;
                int minOffsetValue = 48570184;
                int origDate = MemoryAddresses.CurrentDateTime.Address;

                // Alternates above and below the guess: base, base again at i = 0, base+4, base-4,
                // base+8 and so on, out to ±50000, which is 12501 steps and 25002 reads.
                for (int i = 0; i <= 50000; i = i + 4)
                {
                    for (int j = 0; j <= 1; j++)
                    {
                        if (j == 0)
                        {
                            MemoryAddresses.CurrentDateTime.Address = minOffsetValue + i;
                        }
                        else
                        {
                            MemoryAddresses.CurrentDateTime.Address = minOffsetValue - i;
                        }

                        DateTime datetime = ProcessManager.ReadDateTime(MemoryAddresses.CurrentDateTime.Address);
                        // Only year and day of year are compared, so the time of day stored at the
                        // address does not matter.
                        if (datetime.Year == date.Year && datetime.DayOfYear == date.DayOfYear)
                        {
                            ((VersionMemoryAddresses)MemoryAddresses).updateDateTimeDependentOffsets();

                            //check if right
                            List<Continent> continents = ObjectManager.getInstance().ReadObjectsFromMemory_New<Continent>(MemoryAddresses.Continent, "Continents", 7);
                            // A date match alone can be a coincidence; the hit counts only if the
                            // moved Continent table yields seven entries and the first has a name.
                            // Otherwise the search goes on.
                            if (continents.Count == 7 && !String.IsNullOrEmpty(continents[0].Name))
                            {
                                return true;
                            }
                        }
                    }
                }

                // No match puts the address back where it was.
                MemoryAddresses.CurrentDateTime.Address = origDate;
                ((VersionMemoryAddresses)MemoryAddresses).updateDateTimeDependentOffsets();
                return result;
            }
            finally
            {
                // Runs on both return paths, so code always reflects the final address.
                GenerateGenericVersionCode();
            }
        }

        /// <summary>
        /// Finds the date address without knowing the date: it scans for any plausible year,
        /// confirms with the continent check, then fills the person flags and shifts SaveGameOffset
        /// by the same distance.
        /// </summary>
        public bool AutoDetect()
        {
            bool result = false;
            int minOffsetValue = 48570184; //first try address
            int origDate = MemoryAddresses.CurrentDateTime.Address;
            // Scans from base - 600000 to base + 600000 in 4-byte steps, which is 300001
            // candidates, and stops at the first confirmed one.
            for (int i = -600000; i <= 600000; i = i + 4)
            {
                MemoryAddresses.CurrentDateTime.Address = minOffsetValue + i;
                if (HasValidGameDate())
                {
                    //doesn't guarantee result

                    ((VersionMemoryAddresses)MemoryAddresses).updateDateTimeDependentOffsets();
                    
                    //check if right
                    List<Continent> continents = ObjectManager.getInstance().ReadObjectsFromMemory_New<Continent>(MemoryAddresses.Continent, "Continents", 7);
                    // Same confirmation as SetIngameDate; only on success are the person flags
                    // probed.
                    if (continents.Count == 7 && !String.IsNullOrEmpty(continents[0].Name))
                    {
                        UpdatePersonFlags();
                        result = true;
                        break;
                    }
                }
            }

            // Without a match the address is put back and nothing moves.
            if (!result)
            {
                MemoryAddresses.CurrentDateTime.Address = origDate;
                ((VersionMemoryAddresses)MemoryAddresses).updateDateTimeDependentOffsets();
                return false;
            }
            // Example: a date found at base + 4000 gives diff -4000, so SaveGameOffset moves +4000
            // as well.
            int diff = minOffsetValue - MemoryAddresses.CurrentDateTime.Address;
            MemoryAddresses.SaveGameOffset = MemoryAddresses.SaveGameOffset - diff;

            return result;
        }

        /// <summary>
        /// For Player, Staff and Gamer, takes the first person whose CA, PA and WorldReputation
        /// read as plausible under that type's layout and records an Int32 read from that person.
        /// An exception keeps the values found so far, and the rest stay -1.
        /// </summary>
        private void UpdatePersonFlags()
        {
            try
            {
                // Resetting to -1 lets each check below fill its value once; the first plausible
                // person wins. PlayerStaffValue and AgentValue are not touched here.
                MemoryAddresses.PlayerValue = -1;
                MemoryAddresses.StaffValue = -1;
                MemoryAddresses.GamerValue = -1;

                List<BaseObject> personlist = ObjectManager.getInstance().ReadONLYPersonsFromMemory(MemoryAddresses.Persons, "", this);
                foreach (BaseObject o in personlist)
                {
                    if ((o is Person))
                    {
                        //check player
                        if (MemoryAddresses.PlayerValue == -1)
                        {
                            Player person = new Player(o.MemoryAddress);
                            int CA = person.CA;
                            int PA = person.PA;
                            int WorldReputation = person.WorldReputation;
                            // Plausible means CA and PA in 1..200 and WorldReputation in 1..10000;
                            // random memory seldom passes all three.
                            if ((CA > 0 && CA <= 200) && (PA > 0 && PA <= 200) && (WorldReputation > 0 && WorldReputation <= 10000))
                            {
                                // For Player the value is read at o.MemoryAddress +
                                // PlayerOffsets.PersonMemoryAddress, while Staff and Gamer read at
                                // o.MemoryAddress itself.
                                MemoryAddresses.PlayerValue = ProcessManager.ReadInt32(o.MemoryAddress + PlayerOffsets.PersonMemoryAddress);
                            }
                        }

                        if (MemoryAddresses.StaffValue == -1)
                        {
                            // Staff and Gamer objects are built at the person's address minus
                            // their PersonMemoryAddress offset, so the same person is read under a
                            // different layout.
                            Staff person = new Staff(o.MemoryAddress - StaffOffsets.PersonMemoryAddress);
                            int CA = person.CA;
                            int PA = person.PA;
                            int WorldReputation = person.WorldReputation;
                            if ((CA > 0 && CA <= 200) && (PA > 0 && PA <= 200) && (WorldReputation > 0 && WorldReputation <= 10000))
                            {
                                MemoryAddresses.StaffValue = ProcessManager.ReadInt32(o.MemoryAddress);
                            }
                        }

                        if (MemoryAddresses.GamerValue == -1)
                        {
                            Gamer person = new Gamer(o.MemoryAddress - GamerOffsets.PersonMemoryAddress);
                            int CA = person.CA;
                            int PA = person.PA;
                            int WorldReputation = person.WorldReputation;
                            if ((CA > 0 && CA <= 200) && (PA > 0 && PA <= 200) && (WorldReputation > 0 && WorldReputation <= 10000))
                            {
                                MemoryAddresses.GamerValue = ProcessManager.ReadInt32(o.MemoryAddress);
                            }
                        }
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Searches ±30000 around 45935456 in the same alternating order for an Int32 equal to id;
        /// with no match SaveGameOffset keeps its value. code is regenerated either way.
        /// </summary>
        public bool SetSaveGameID(int id)
        {
            try
            {
                bool result = false;
                int minSaveGameIDValue = 45935456;
                int origOffset = MemoryAddresses.SaveGameOffset;

                for (int i = 0; i <= 30000; i = i + 4)
                {
                    for (int j = 0; j <= 1; j++)
                    {
                        if (j == 0)
                        {
                            MemoryAddresses.SaveGameOffset = minSaveGameIDValue + i;
                        }
                        else
                        {
                            MemoryAddresses.SaveGameOffset = minSaveGameIDValue - i;
                        }

                        int value = ProcessManager.ReadInt32(MemoryAddresses.SaveGameOffset);
                        if (value == id)
                        {
                            return true;
                        }
                    }
                }

                MemoryAddresses.SaveGameOffset = origOffset;
                return result;
            }
            finally
            {
                GenerateGenericVersionCode();
            }
        }

        /// <summary>
        /// Finds the current-screen address by moving ActiveObject until Global.ActiveObject is a
        /// Player with the given ID, searching ±30000 in the same alternating order.
        /// </summary>
        public bool SetActiveObject(int id)
        {
            FMSupportedVersion oldVersion = Global.version;

            try
            {
                bool result = false;
                int minAddressValue = 45963864;
                int origActive = MemoryAddresses.ActiveObject.Address;

                // Global.version points at this instance only during the search; the finally
                // restores the previous value even on an early return or an exception.
                Global.version = this;

                for (int i = 0; i <= 30000; i = i + 4)
                {
                    for (int j = 0; j <= 1; j++)
                    {
                        if (j == 0)
                        {
                            MemoryAddresses.ActiveObject.Address = minAddressValue + i;
                        }
                        else
                        {
                            MemoryAddresses.ActiveObject.Address = minAddressValue - i;
                        }

                        BaseObject obj = Global.ActiveObject;
                        // Only a Player counts, so the screen shown in the game must be that
                        // player's page for the search to succeed.
                        if (obj != null && obj is Player && ((Player)obj).ID == id)
                        {
                            return true;
                        }
                    }
                }

                MemoryAddresses.ActiveObject.Address = origActive;
                return result;
            }
            finally
            {
                Global.version = oldVersion;
                GenerateGenericVersionCode();
            }
        }

        /// <summary>
        /// Takes the finances flag from each contracted gamer's club and the normal-competition
        /// flag from that club's first team's league. There is no catch, so exceptions reach the
        /// caller, but code is regenerated first.
        /// </summary>
        public bool SetRightFinancesAndDomesticLeague()
        {
            try
            {
                // Stays -1 when no gamer has a contract.
                MemoryAddresses.RightFinancesValue = -1;
                List<Gamer> gamerlist = ObjectManager.getInstance().ReadONLYGamersFromMemory(MemoryAddresses.Persons, "", this);
                foreach (Gamer gamer in gamerlist)
                {
                    // The loop does not stop, so the last contracted gamer in the list decides
                    // both values.
                    if (gamer.HasContract)
                    {
                        MemoryAddresses.RightFinancesValue = gamer.Contract.Club.debug_financesFlag();
                        if (gamer.Contract.Club.Teams != null)
                        {
                            if (gamer.Contract.Club.Teams.Length > 0)
                            {
                                LeagueOffsets.NORMAL_COMPETITION_VALUE = gamer.Contract.Club.Teams[0].League.getFlag();
                            }
                        }
                    }
                }

                GenerateGenericVersionCode();
                return true;
            }
            finally
            {
                GenerateGenericVersionCode();
            }
        }

        /// <summary>
        /// Rebuilds code from the current addresses and flags in the fixed key order that
        /// LoadFromCode reads.
        /// </summary>
        private void GenerateGenericVersionCode()
        {
            StringBuilder sb = new StringBuilder();

            sb.AppendLine("Version " + _version);
            // Uppercase hex with no padding: 48570184 becomes "CurrentDateTime 0x2E51F48", and -1
            // becomes "0xFFFFFFFF".
            sb.AppendLine("CurrentDateTime 0x" + MemoryAddresses.CurrentDateTime.Address.ToString("X"));
            sb.AppendLine("SaveGameID 0x" + MemoryAddresses.SaveGameOffset.ToString("X"));
            sb.AppendLine("CurrentScreen 0x" + MemoryAddresses.ActiveObject.Address.ToString("X"));
            sb.AppendLine("Player 0x" + MemoryAddresses.PlayerValue.ToString("X"));
            sb.AppendLine("Staff 0x" + MemoryAddresses.StaffValue.ToString("X"));
            sb.AppendLine("PlayerStaff 0x" + MemoryAddresses.PlayerStaffValue.ToString("X"));
            sb.AppendLine("Agent 0x" + MemoryAddresses.AgentValue.ToString("X"));
            sb.AppendLine("Gamer 0x" + MemoryAddresses.GamerValue.ToString("X"));
            sb.AppendLine("Finances 0x" + MemoryAddresses.RightFinancesValue.ToString("X"));
            sb.AppendLine("GROUP_COMPETITION 0x" + LeagueOffsets.GROUP_COMPETITION_VALUE.ToString("X"));
            sb.AppendLine("NORMAL_COMPETITION 0x" + LeagueOffsets.NORMAL_COMPETITION_VALUE.ToString("X"));
            sb.AppendLine("SellOnClause 0x" + PlayerClauseOffsets.flagSellOnClause.ToString("X"));
            sb.AppendLine("AppearenceMoney 0x" + PlayerClauseOffsets.flagAppearenceMoney.ToString("X"));
            sb.AppendLine("PlayerBuyBack 0x" + PlayerClauseOffsets.flagPlayerBuyBack.ToString("X"));

            code = sb.ToString();
        }

        public string GetGenericVersionCode()
        {
            return code;
        }
        /// <summary>
        /// Empty until set by DetectedVersion or a Version line.
        /// </summary>
        private string _version = "";
        /// <summary>
        /// The shared settings text: GenerateGenericVersionCode, LoadCode and LoadFromFile write
        /// it; LoadFromCode, SaveToFile and GetGenericVersionCode read it.
        /// </summary>
        private string code = "";
    }
}
