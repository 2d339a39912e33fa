/*
 * Finds where one macOS build of the running game keeps its data tables in memory and keeps that
 * address profile as text. AutoDetect tries candidate date addresses in a window around a preset
 * base. It accepts the first one whose date has a plausible year and from which exactly seven
 * continents load. Each try calls updateDateTimeDependentOffsets, which points every table address
 * at a fixed distance below the date. The Set methods each refine one address by matching a value
 * the caller already knows, and each rebuilds the shared code string in finally. SaveToFile writes
 * that string, and LoadCode and LoadFromCode parse it back; several of its values are static
 * fields of other classes, so loading a profile changes them for all readers.
 */
namespace ZalsaTia.SupportedVersions
{
    using ZalsaTia.Attributes;
    using ZalsaTia.DataManagment;
    using ZalsaTia.GameObjects;
    using ZalsaTia.Offsets;
    using ZalsaTia.ProcessFunctions;
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.IO;
    using System.Text;

    /// <summary>
    /// Its state is the detected version text, the profile text in code, and MemoryAddresses, whose
    /// constructor already holds initial guesses and derived table addresses, so an instance can be
    /// used before AutoDetect runs.
    /// </summary>
    public class MAC_GENERIC_12_0_0 : FMGenericVersion, FMSupportedVersion
    {
        /// <summary>
        /// The version text reported by the game process: SupportsProcess compares against it,
        /// Description and the saved file name embed it, and LoadCode treats an empty value as
        /// failure.
        /// </summary>
        private string _version = "";
        /// <summary>
        /// The profile as text, one "Key 0xHEX" line per value. GenerateGenericVersionCode,
        /// LoadCode or LoadFromFile fill it, and only LoadFromCode parses it.
        /// </summary>
        private string code = "";

        public MAC_GENERIC_12_0_0()
        {
            this.MemoryAddresses = new VersionMemoryAddresses();
        }

        public OSType OperatingSystem
        {
            get
            {
                return OSType.MacOSX;
            }
        }

        public string Description
        {
            get
            {
                return (this._version + " GENERIC (UNOFFICIAL)");
            }
        }

        public string MD5
        {
            get
            {
                return "-";
            }
        }

        public bool SupportsProcess(GameProcess process, AccessMethod method)
        {
            // Only access method 0 requires the process's version text to equal _version exactly,
            // by case-sensitive invariant-culture comparison; every other method is accepted for
            // any process.
            if (((int)method) == 0) // Memory Editing
                if (!process.VersionDescription.Equals(this._version, StringComparison.InvariantCulture))
                    return false;

            return true;
        }

        public bool HasValidGameDate()
        {
            DateTime dateTime = ProcessManager.ReadDateTime(this.MemoryAddresses.CurrentDateTime.Address);
            // A year must be strictly between 2008 and 2200 to pass, so 2009 through 2199 are
            // accepted and anything else at the probed address is rejected.
            if (dateTime.Year <= 2008 || dateTime.Year >= 2200)
                return false;
            else
                return true;
        }

        public bool AutoDetect()
        {
            bool flag = false;
            // The scan covers the base plus or minus 600000 in 4-byte steps, which is 300001
            // aligned candidates, stopping at the first that passes both checks.
            int address = 68217224;
            int origDate = this.MemoryAddresses.CurrentDateTime.Address;

            for (int diff = -600000; diff <= 600000; diff += 4)
            {
                // The candidate is written into the shared address before testing, because
                // HasValidGameDate and updateDateTimeDependentOffsets both read it from
                // MemoryAddresses.
                this.MemoryAddresses.CurrentDateTime.Address = address + diff;

                if (this.HasValidGameDate())
                {
                    VersionMemoryAddresses addr = (VersionMemoryAddresses)this.MemoryAddresses;
                    // A plausible date is not enough on its own. Table addresses are recomputed
                    // from this candidate, and the continent list read from the derived address
                    // must hold exactly 7 entries for the candidate to be kept.
                    addr.updateDateTimeDependentOffsets();
                    List<Continent> cs = ObjectManager.getInstance().ReadObjectsFromMemory_New<Continent>(this.MemoryAddresses.Continent, "Continents", 7);

                    if (cs.Count == 7)
                    {
                        // Person type markers are probed only after the date and tables are
                        // confirmed, since they are read through the derived Persons address.
                        this.UpdatePersonFlags();
                        flag = true;
                        break;
                    }
                }
            }
            if (!flag)
            {
                this.MemoryAddresses.CurrentDateTime.Address = origDate;
                ((VersionMemoryAddresses)this.MemoryAddresses).updateDateTimeDependentOffsets();
                return false;
            }
            // Moves SaveGameOffset by the same distance the date address moved from its base. For
            // example, a date found at base+8 gives knownDiff -8, so SaveGameOffset grows by 8.
            int knownDiff = address - this.MemoryAddresses.CurrentDateTime.Address;
            this.MemoryAddresses.SaveGameOffset -= knownDiff;

            return flag;
        }

        /// <summary>
        /// Looks in the base plus or minus 600000, in 4-byte steps, for an int equal to id and
        /// keeps SaveGameOffset at the first match. The profile text is rebuilt in finally on every
        /// exit, including the early return.
        /// </summary>
        private bool UpdateSaveGameID(int id)
        {
            try
            {
                bool flag = false;
                int address = (int)66468240;

                for (int diff = -600000; diff <= 600000; diff += 4)
                {
                    this.MemoryAddresses.SaveGameOffset = address + diff;
                    int val = ProcessManager.ReadInt32(this.MemoryAddresses.SaveGameOffset);

                    if (val == id)
                    {
                        return true;
                    }
                }
                return flag;
            }
            finally
            {
                GenerateGenericVersionCode();
            }
        }

        /// <summary>
        /// Resets the three markers to -1, then walks the person list. For each marker still at -1,
        /// it views the object as that type and accepts it when CA and PA are in 1..200 and world
        /// reputation is in 1..10000. The checks are independent, so one object can supply several
        /// markers. An exception ends the walk, and markers already found are kept.
        /// </summary>
        private void UpdatePersonFlags()
        {
            try
            {
                this.MemoryAddresses.PlayerValue = (int)-1;
                this.MemoryAddresses.StaffValue = (int)-1;
                this.MemoryAddresses.GamerValue = (int)-1;

                List<BaseObject> cache = ObjectManager.getInstance().ReadONLYPersonsFromMemory(this.MemoryAddresses.Persons, "", this);
                foreach (BaseObject b in cache)
                {
                    if (b is Person)
                    {
                        if (this.MemoryAddresses.PlayerValue == -1)
                        {
                            Player p = new Player(b.MemoryAddress);
                            int pCA = p.CA;
                            int pPA = p.PA;
                            int pRep = p.WorldReputation;

                            if (pCA > 0 && pCA <= 200 && pPA > 0 && pPA <= 200 && pRep > 0 && pRep <= 10000)
                            {
                                // The Player wrapper is built on the person address itself, while
                                // its marker is read at that address plus
                                // PlayerOffsets.PersonMemoryAddress.
                                this.MemoryAddresses.PlayerValue = (int)ProcessManager.ReadInt32(b.MemoryAddress + PlayerOffsets.PersonMemoryAddress);
                            }
                        }

                        if (this.MemoryAddresses.StaffValue == -1)
                        {
                            // Staff and Gamer wrappers are built at the person address minus their
                            // PersonMemoryAddress, and their markers are read at the person
                            // address itself, the reverse of the Player case.
                            Staff s = new Staff(b.MemoryAddress - StaffOffsets.PersonMemoryAddress);
                            int sCA = s.CA;
                            int sPA = s.PA;
                            int sRep = s.WorldReputation;

                            if (sCA > 0 && sCA <= 200 && sPA > 0 && sPA <= 200 && sRep > 0 && sRep <= 10000)
                            {
                                this.MemoryAddresses.StaffValue = (int)ProcessManager.ReadInt32(b.MemoryAddress);
                            }
                        }

                        if (this.MemoryAddresses.GamerValue == -1)
                        {
                            Gamer g = new Gamer(b.MemoryAddress - GamerOffsets.PersonMemoryAddress);
                            int gCA = g.CA;
                            int gPA = g.PA;
                            int gRep = g.WorldReputation;

                            if (gCA > 0 && gCA <= 200 && gPA > 0 && gPA <= 200 && gRep > 0 && gRep <= 10000)
                            {
                                this.MemoryAddresses.GamerValue = (int)ProcessManager.ReadInt32(b.MemoryAddress);
                            }
                        }
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Writes the profile under the application base directory in a SupportedVersions folder,
        /// creating the folder first. Pass true to rebuild the text from the current addresses;
        /// otherwise whatever code last held is written, including text set by LoadCode or
        /// LoadFromFile.
        /// </summary>
        public bool SaveToFile(bool generateCodeAgain = false)
        {
            try
            {
                string folderPath = AppDomain.CurrentDomain.BaseDirectory + Path.DirectorySeparatorChar +
                    "SupportedVersions";

                if (!Directory.Exists(folderPath))
                    Directory.CreateDirectory(folderPath);

                // The version text is part of the file name, so each detected version gets its own
                // .dat file and a later save for the same version replaces it.
                using (StreamWriter outfile = new StreamWriter(folderPath + Path.DirectorySeparatorChar + "MAC_GENERIC_12_0_0_v" + this._version + ".dat"))
                {
                    if (generateCodeAgain)
                        GenerateGenericVersionCode();

                    outfile.Write(GetGenericVersionCode());
                }
            }
            catch (Exception) { return false; }

            return true;
        }

        public bool LoadFromCode()
        {
            // At least two lines are required after splitting on CRLF or LF. Each line is matched
            // by its key prefix, unknown keys are skipped, and a later duplicate key overwrites an
            // earlier one. The trailing space in each prefix keeps "Player " from matching
            // "PlayerStaff" lines.
            string[] lines = code.Split(new string[] { "\r\n", "\n" }, StringSplitOptions.None);
            if (lines.Length < 2)
                return false;

            foreach (string line in lines)
            {
                if (line.StartsWith("Version "))
                    this._version = line.Replace("Version ", "");
                else if (line.StartsWith("CurrentDateTime "))
                    this.MemoryAddresses.CurrentDateTime.Address = Int32.Parse(line.Replace("CurrentDateTime 0x", ""), NumberStyles.HexNumber);
                else if (line.StartsWith("SaveGameID "))
                    this.MemoryAddresses.SaveGameOffset = Int32.Parse(line.Replace("SaveGameID 0x", ""), NumberStyles.HexNumber);
                else if (line.StartsWith("CurrentScreen "))
                    this.MemoryAddresses.ActiveObject.Address = Int32.Parse(line.Replace("CurrentScreen 0x", ""), NumberStyles.HexNumber);
                else if (line.StartsWith("Player "))
                    this.MemoryAddresses.PlayerValue = Int32.Parse(line.Replace("Player 0x", ""), NumberStyles.HexNumber);
                else if (line.StartsWith("Staff "))
                    this.MemoryAddresses.StaffValue = Int32.Parse(line.Replace("Staff 0x", ""), NumberStyles.HexNumber);
                else if (line.StartsWith("PlayerStaff "))
                    this.MemoryAddresses.PlayerStaffValue = Int32.Parse(line.Replace("PlayerStaff 0x", ""), NumberStyles.HexNumber);
                else if (line.StartsWith("Agent "))
                    this.MemoryAddresses.AgentValue = Int32.Parse(line.Replace("Agent 0x", ""), NumberStyles.HexNumber);
                else if (line.StartsWith("Gamer "))
                    this.MemoryAddresses.GamerValue = Int32.Parse(line.Replace("Gamer 0x", ""), NumberStyles.HexNumber);
                else if (line.StartsWith("Finances "))
                    this.MemoryAddresses.RightFinancesValue = Int32.Parse(line.Replace("Finances 0x", ""), NumberStyles.HexNumber);
                else if (line.StartsWith("GROUP_COMPETITION "))
                    LeagueOffsets.GROUP_COMPETITION_VALUE = Int32.Parse(line.Replace("GROUP_COMPETITION 0x", ""), NumberStyles.HexNumber);
                else if (line.StartsWith("NORMAL_COMPETITION "))
                    LeagueOffsets.NORMAL_COMPETITION_VALUE = Int32.Parse(line.Replace("NORMAL_COMPETITION 0x", ""), NumberStyles.HexNumber);
                else if (line.StartsWith("SellOnClause "))
                    PlayerClauseOffsets.flagSellOnClause = Int32.Parse(line.Replace("SellOnClause 0x", ""), NumberStyles.HexNumber);
                else if (line.StartsWith("AppearenceMoney "))
                    PlayerClauseOffsets.flagAppearenceMoney = Int32.Parse(line.Replace("AppearenceMoney 0x", ""), NumberStyles.HexNumber);
                else if (line.StartsWith("PlayerBuyBack "))
                    PlayerClauseOffsets.flagPlayerBuyBack = Int32.Parse(line.Replace("PlayerBuyBack 0x", ""), NumberStyles.HexNumber);
            }

            // Derived table addresses are rebuilt from the loaded CurrentDateTime.
            // LeagueOffsets.setFM_11_0_0, which this reapplies, does not touch the two competition
            // values, so the values just loaded for them are kept.
            VersionMemoryAddresses addr = (VersionMemoryAddresses)this.MemoryAddresses;
            addr.updateDateTimeDependentOffsets();
            
            return true;
        }

        public bool LoadCode(string c)
        {
            // The text is stored before it is checked, so GetGenericVersionCode returns it even
            // when loading fails. Blank or whitespace input, a parse exception, or a profile
            // without a Version line gives false.
            this.code = c;

            bool result = false;
            try
            {
                if (string.IsNullOrEmpty(c) || string.IsNullOrWhiteSpace(c))
                    return false;

                result = LoadFromCode();

                if (string.IsNullOrEmpty(this._version))
                    result = false;
            }
            catch (Exception) { result = false; }

            return result;
        }

        /// <summary>
        /// Only fills code, and AppendLine ends each line with Environment.NewLine. No address
        /// changes until LoadFromCode runs on the text. If reading fails, the error goes to the
        /// console and code keeps its previous text.
        /// </summary>
        public bool LoadFromFile(string filepath)
        {
            try
            {
                using (StreamReader sr = new StreamReader(filepath))
                {
                    StringBuilder sBuild = new StringBuilder();
                    string line;
                    while ((line = sr.ReadLine()) != null)
                    {
                        sBuild.AppendLine(line);
                    }

                    this.code = sBuild.ToString();
                }
            }
            catch (Exception e)
            {
                Console.WriteLine("The file could not be read:");
                Console.WriteLine(e.Message);
            }
            return true;
        }

        public string DetectedVersion
        {
            get
            {
                return this._version;
            }
            // Changes what SupportsProcess compares against and the saved file name. The profile
            // text keeps the old Version line until it is next regenerated.
            set
            {
                this._version = value;
            }
        }

        public bool GenericVersion
        {
            get
            {
                return true;
            }
        }

        public bool SetIngameDate(DateTime date)
        {
            try
            {
                bool flag = false;
                int address = (int)68217224;
                int origDate = this.MemoryAddresses.CurrentDateTime.Address;

                // A narrow scan of the base plus or minus 100 in 4-byte steps, 51 candidates,
                // around the constructor's initial date address rather than one AutoDetect found.
                // Only year and day of year are compared, so the time of day is ignored.
                for (int diff = -100; diff <= 100; diff += 4)
                {
                    this.MemoryAddresses.CurrentDateTime.Address = address + diff;
                    DateTime d = ProcessManager.ReadDateTime(this.MemoryAddresses.CurrentDateTime.Address);

                    if (d.Year == date.Year && d.DayOfYear == date.DayOfYear)
                    {
                        VersionMemoryAddresses addr = (VersionMemoryAddresses)this.MemoryAddresses;
                        addr.updateDateTimeDependentOffsets();

                        List<Continent> cs = ObjectManager.getInstance().ReadObjectsFromMemory_New<Continent>(this.MemoryAddresses.Continent, "Continents", 7);
                        // A date match whose derived tables do not give seven continents is passed
                        // over and the scan goes on.
                        if (cs.Count == 7)
                        {
                            return true;
                        }
                    }
                }
                this.MemoryAddresses.CurrentDateTime.Address = origDate;
                ((VersionMemoryAddresses)this.MemoryAddresses).updateDateTimeDependentOffsets();
                return flag;
            }
            finally
            {
                // Runs on every exit, including the early true return, so the profile text matches
                // the address kept after the scan.
                GenerateGenericVersionCode();
            }
        }

        public bool SetSaveGameID(int id)
        {
            try
            {
                bool flag = false;
                // The same 51-candidate scan as SetIngameDate, but around a base different from
                // both the constructor's SaveGameOffset and UpdateSaveGameID's base.
                int address = (int)45935456;
                int origOffset = this.MemoryAddresses.SaveGameOffset;

                for (int diff = -100; diff <= 100; diff += 4)
                {
                    this.MemoryAddresses.SaveGameOffset = address + diff;
                    int val = ProcessManager.ReadInt32(this.MemoryAddresses.SaveGameOffset);

                    if (val == id)
                    {
                        return true;
                    }
                }
                this.MemoryAddresses.SaveGameOffset = origOffset;
                return flag;
            }
            finally
            {
                GenerateGenericVersionCode();
            }
        }

        public bool SetActiveObject(int id)
        {
            FMSupportedVersion origVer = Global.version;
            try
            {
                bool flag = false;
                int address = (int)45963864;
                int origActive = this.MemoryAddresses.ActiveObject.Address;

                // Global.version points at this instance while probing and is restored in finally,
                // even if a read throws.
                Global.version = this;

                for (int diff = -100; diff <= 100; diff += 4)
                {
                    this.MemoryAddresses.ActiveObject.Address = address + diff;
                    BaseObject b = Global.ActiveObject;

                    // A candidate matches only when the object it resolves to is a Player with the
                    // given ID; any other object type or a null result moves on to the next
                    // candidate.
                    if (b != null && b is Player)
                        if (((Player)b).ID == id)
                        {
                            return true;
                        }
                }
                this.MemoryAddresses.ActiveObject.Address = origActive;
                return flag;
            }
            finally
            {
                Global.version = origVer;
                GenerateGenericVersionCode();
            }
        }

        public bool SetRightFinancesAndDomesticLeague()
        {
            try
            {
                // Resets the finances marker, then checks every gamer with a contract. It takes
                // the club's finances flag and, when the club has teams, the first team's league
                // flag as NORMAL_COMPETITION_VALUE. With several contracted gamers the last one
                // wins; with none the marker stays -1.
                this.MemoryAddresses.RightFinancesValue = -1;
                List<Gamer> gs = ObjectManager.getInstance().ReadONLYGamersFromMemory(this.MemoryAddresses.Persons, "", this);
                foreach (Gamer g in gs)
                {
                    if (g.HasContract)
                    {
                        this.MemoryAddresses.RightFinancesValue = g.Contract.Club.debug_financesFlag();

                        if (g.Contract.Club.Teams != null && g.Contract.Club.Teams.Length > 0)
                            LeagueOffsets.NORMAL_COMPETITION_VALUE = g.Contract.Club.Teams[0].League.getFlag();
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

        private void GenerateGenericVersionCode()
        {
            // Static LeagueOffsets and PlayerClauseOffsets values are included, so the profile
            // also records process-wide state. ToString("X") gives uppercase hex without padding
            // and uses two's complement for negatives, e.g. -1 becomes FFFFFFFF.
            StringBuilder sBuild = new StringBuilder();
            sBuild.AppendLine("Version " + this._version);
            sBuild.AppendLine("CurrentDateTime 0x" + this.MemoryAddresses.CurrentDateTime.Address.ToString("X"));
            sBuild.AppendLine("SaveGameID 0x" + this.MemoryAddresses.SaveGameOffset.ToString("X"));
            sBuild.AppendLine("CurrentScreen 0x" + this.MemoryAddresses.ActiveObject.Address.ToString("X"));
            sBuild.AppendLine("Player 0x" + this.MemoryAddresses.PlayerValue.ToString("X"));
            sBuild.AppendLine("Staff 0x" + this.MemoryAddresses.StaffValue.ToString("X"));
            sBuild.AppendLine("PlayerStaff 0x" + this.MemoryAddresses.PlayerStaffValue.ToString("X"));
            sBuild.AppendLine("Agent 0x" + this.MemoryAddresses.AgentValue.ToString("X"));
            sBuild.AppendLine("Gamer 0x" + this.MemoryAddresses.GamerValue.ToString("X"));
            sBuild.AppendLine("Finances 0x" + this.MemoryAddresses.RightFinancesValue.ToString("X"));
            sBuild.AppendLine("GROUP_COMPETITION 0x" + LeagueOffsets.GROUP_COMPETITION_VALUE.ToString("X"));
            sBuild.AppendLine("NORMAL_COMPETITION 0x" + LeagueOffsets.NORMAL_COMPETITION_VALUE.ToString("X"));
            sBuild.AppendLine("SellOnClause 0x" + PlayerClauseOffsets.flagSellOnClause.ToString("X"));
            sBuild.AppendLine("AppearenceMoney 0x" + PlayerClauseOffsets.flagAppearenceMoney.ToString("X"));
            sBuild.AppendLine("PlayerBuyBack 0x" + PlayerClauseOffsets.flagPlayerBuyBack.ToString("X"));

            code = sBuild.ToString();
        }

        public string GetGenericVersionCode()
        {
            // Returns the text as last generated or loaded, without rebuilding it. Changes made
            // directly on MemoryAddresses appear only after a Set method or SaveToFile(true).
            return code;
        }

        // MemoryAddresses
        public FMObjectsMemoryAddresses MemoryAddresses { get; private set; }

        /// <summary>
        /// Holds this build's starting guesses. Table addresses are not stored separately but
        /// derived from CurrentDateTime.Address.
        /// </summary>
        public class VersionMemoryAddresses : FMObjectsMemoryAddresses
        {
            public VersionMemoryAddresses()
            {
                // Given
                PlayerValue = 64730728;
                StaffValue = 64712216;
                PlayerStaffValue = 64744016;
                AgentValue = 0;
                GamerValue = 64778400;
                // These lines write static fields of LeagueOffsets and PlayerClauseOffsets, so
                // building any instance overwrites those shared values for all code.
                LeagueOffsets.GROUP_COMPETITION_VALUE = 31786668;
                LeagueOffsets.NORMAL_COMPETITION_VALUE = 31744164;
                RightFinancesValue = -1;

                PlayerClauseOffsets.flagAppearenceMoney = 32967228;
                PlayerClauseOffsets.flagPlayerBuyBack = 32967156;
                PlayerClauseOffsets.flagSellOnClause = 31141940;
                
                // BaseAddresses
                Awards = new MemoryAddressAttribute();
                // Most lookup tables use the FM2012 count layout with 32 bytes skipped and a
                // 4-byte count; MemoryAddressAttribute decides how that layout is read.
                Awards.Type = MemoryAddressAttribute.CountType.FM2012;
                Awards.BytesToSkip = 32;
                Awards.CountLength = 4;
                Awards.BaseObjectOffset = 0;

                Agreement = new MemoryAddressAttribute();
                Agreement.Type = MemoryAddressAttribute.CountType.FM2012;
                Agreement.BytesToSkip = 32;
                Agreement.CountLength = 4;
                Agreement.BaseObjectOffset = 0;

                Competitions = new MemoryAddressAttribute();
                Competitions.Type = MemoryAddressAttribute.CountType.FM2012;
                Competitions.BytesToSkip = 32;
                Competitions.CountLength = 4;
                Competitions.BaseObjectOffset = 0;

                Club = new MemoryAddressAttribute();
                Club.Type = MemoryAddressAttribute.CountType.FM2012;
                Club.BytesToSkip = 32;
                Club.CountLength = 4;
                Club.BaseObjectOffset = 0;

                Persons = new MemoryAddressAttribute();
                Persons.Type = MemoryAddressAttribute.CountType.FM2012;
                Persons.BytesToSkip = 32;
                Persons.CountLength = 4;
                Persons.BaseObjectOffset = 0;

                Team = new MemoryAddressAttribute();
                Team.Type = MemoryAddressAttribute.CountType.FM2012;
                Team.BytesToSkip = 32;
                Team.CountLength = 4;
                Team.BaseObjectOffset = 0;

                Injury = new MemoryAddressAttribute();
                Injury.Type = MemoryAddressAttribute.CountType.FM2012;
                Injury.BytesToSkip = 32;
                Injury.CountLength = 4;
                Injury.BaseObjectOffset = 0;

                MediaSource = new MemoryAddressAttribute();
                MediaSource.Type = MemoryAddressAttribute.CountType.FM2012;
                MediaSource.BytesToSkip = 32;
                MediaSource.CountLength = 4;
                MediaSource.BaseObjectOffset = 0;

                LocalRegion = new MemoryAddressAttribute();
                LocalRegion.Type = MemoryAddressAttribute.CountType.FM2012;
                LocalRegion.BytesToSkip = 32;
                LocalRegion.CountLength = 4;
                LocalRegion.BaseObjectOffset = 0;

                Weather = new MemoryAddressAttribute();
                Weather.Type = MemoryAddressAttribute.CountType.FM2012;
                Weather.BytesToSkip = 32;
                Weather.CountLength = 4;
                Weather.BaseObjectOffset = 0;

                this.Player = new MemoryAddressAttribute();
                this.Player.Type = MemoryAddressAttribute.CountType.FM2012;
                // Player, RetireDates, the transfer entries and LanguagesSpoken skip 0 bytes,
                // unlike the 32 used by the lookup tables.
                this.Player.BytesToSkip = 0;
                this.Player.CountLength = 4;

                this.City = new MemoryAddressAttribute();
                this.City.Type = MemoryAddressAttribute.CountType.FM2012;
                this.City.BytesToSkip = 32;
                this.City.CountLength = 4;
                this.City.BaseObjectOffset = 0;

                this.Country = new MemoryAddressAttribute();
                this.Country.Type = MemoryAddressAttribute.CountType.FM2012;
                this.Country.BytesToSkip = 32;
                this.Country.CountLength = 4;
                this.Country.BaseObjectOffset = 0;

                this.Continent = new MemoryAddressAttribute();
                this.Continent.Type = MemoryAddressAttribute.CountType.FM2012;
                this.Continent.BytesToSkip = 32;
                this.Continent.CountLength = 4;
                this.Continent.BaseObjectOffset = 0;

                this.Stadium = new MemoryAddressAttribute();
                this.Stadium.Type = MemoryAddressAttribute.CountType.FM2012;
                this.Stadium.BytesToSkip = 32;
                this.Stadium.CountLength = 4;
                this.Stadium.BaseObjectOffset = 0;

                CurrentDateTime = new MemoryAddressAttribute();
                CurrentDateTime.BytesToSkip = 0;
                CurrentDateTime.CountLength = 4;

                ActiveObject = new MemoryAddressAttribute();
                ActiveObject.BytesToSkip = 72;
                ActiveObject.CountLength = 4;

                RetireDates = new MemoryAddressAttribute();
                RetireDates.Type = MemoryAddressAttribute.CountType.FM2012;
                RetireDates.BytesToSkip = 0;
                RetireDates.CountLength = 4;

                TransfersInfo = new MemoryAddressAttribute();
                TransfersInfo.Type = MemoryAddressAttribute.CountType.FM2012;
                TransfersInfo.BytesToSkip = 0;
                TransfersInfo.CountLength = 4;

                TransfersDate = new MemoryAddressAttribute();
                TransfersDate.Type = MemoryAddressAttribute.CountType.FM2012;
                TransfersDate.BytesToSkip = 0;
                TransfersDate.CountLength = 4;
                
                Language = new MemoryAddressAttribute();
                Language.Type = MemoryAddressAttribute.CountType.FM2012;
                Language.BytesToSkip = 32;
                Language.CountLength = 4;
                Language.BaseObjectOffset = 0;

                LanguagesSpoken = new MemoryAddressAttribute();
                LanguagesSpoken.Type = MemoryAddressAttribute.CountType.FM2012;
                LanguagesSpoken.BytesToSkip = 0;
                LanguagesSpoken.CountLength = 4;
                
                ClubsDebt = new MemoryAddressAttribute();
                ClubsDebt.BytesToSkip = 4;
                ClubsDebt.CountLength = 8;
                // ClubsDebt is the only entry here with an 8-byte count after 4 skipped bytes and
                // LenghtAtSecondStep set.
                ClubsDebt.LenghtAtSecondStep = true;

                Training = new MemoryAddressAttribute();
                Training.BytesToSkip = 0;
                Training.CountLength = 4;

                // INITIAL
                CurrentDateTime.Address = 68217224;
                ActiveObject.Address = 36786332;
                SaveGameOffset = 66468240;

                // Must run after CurrentDateTime.Address is set, because every derived table
                // address is relative to it.
                updateDateTimeDependentOffsets();
            }

            public void updateDateTimeDependentOffsets()
            {
                // Order matters where two calls set the same class. KitAndColoursOffsets and
                // GamerOffsets first get older layouts here, then later setFM_12_0_1 calls
                // overwrite them and win.
                KnowledgeOffsets.setFM_10_2_0();
                KitAndColoursOffsets.setFM_10_2_0();
                SponsorOffsets.setFM_10_2_0();

                GamerOffsets.setFM_11_2_0();

                PlayerClauseOffsets.setFM_11_0_0(); // Unofficial detection

                LeagueOffsets.setFM_11_0_0(); // Unofficial detection
                StadiumOffsets.setFM_11_0_0(); // Unofficial detection
                TransferOffsets.setFM_11_0_0(); // Unofficial detection
                PlayerStaffOffsets.setFM_11_0_0(); // Unofficial detection
                TacticFamiliarityOffsets.setFM_11_0_0(); // Unofficial detection
                AgentOffsets.setFM_12_0_1(); // Unofficial detection

                TeamOffsets.setMAC_FM_12_0_1();
                ClubOffsets.setMAC_FM_12_0_1();
                PlayerOffsets.setMAC_FM_12_0_1();
                SkillOffsets.setFM_12_0_1();
                CountryOffsets.setFM_12_0_1();
                InjuryOffsets.setFM_12_0_1();
                ContractOffsets.setMAC_FM_12_0_1();
                FinancialOffsets.setFM_12_0_1();
                StaffOffsets.setMAC_FM_12_0_1();
                PositionOffsets.setFM_12_0_1();
                KitAndColoursOffsets.setFM_12_0_1();
                GamerOffsets.setFM_12_0_1();

                // Each table sits a fixed number of bytes below the date address. With the initial
                // 68217224, Club resolves to 68216784 and Continent to 68216792.
                this.Agreement.Address = this.CurrentDateTime.Address - 336; // OK
                this.Competitions.Address = this.CurrentDateTime.Address - 436; // OK
                this.Club.Address = this.CurrentDateTime.Address - 440; // OK
                this.Persons.Address = this.CurrentDateTime.Address - 400; // OK
                this.Team.Address = this.CurrentDateTime.Address - 352; // OK
                this.Weather.Address = this.CurrentDateTime.Address - 348; // OK
                this.City.Address = this.CurrentDateTime.Address - 444; // OK
                this.Country.Address = this.CurrentDateTime.Address - 408; // OK
                this.Continent.Address = this.CurrentDateTime.Address - 432; // OK
                this.Injury.Address = this.CurrentDateTime.Address - 424; // OK
                this.LocalRegion.Address = this.CurrentDateTime.Address - 412; // OK
                this.MediaSource.Address = this.CurrentDateTime.Address - 380; // OK
                this.Stadium.Address = this.CurrentDateTime.Address - 364; // OK
                this.Language.Address = this.CurrentDateTime.Address - 416;
                // Subtracting -24 adds 24, so LanguagesSpoken lies above the date, at 68217248 for
                // the initial address.
                this.LanguagesSpoken.Address = this.CurrentDateTime.Address - -24;
            }
        }
    }
}
