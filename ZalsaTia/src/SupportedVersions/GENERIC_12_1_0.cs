/*
 * Locates an unknown build's data inside the game process and keeps the result as editable text.
 * AutoDetect and SetIngameDate move CurrentDateTime.Address over a window of candidate addresses
 * until a plausible date appears. updateDateTimeDependentOffsets then places every data table at a
 * fixed distance from that date, and a read of seven named continents confirms the guess.
 * SetSaveGameID, SetActiveObject, UpdatePersonFlags and SetRightFinancesAndDomesticLeague
 * calibrate the remaining values, and GenerateGenericVersionCode writes them as key/hex lines into
 * the code field. LoadCode parses those lines back, while SaveToFile and LoadFromFile move the
 * text to and from disk. The offset classes are static, so each load or detection changes layouts
 * for every reader in the process.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Text;
using ZalsaTia.DataManagment;
using ZalsaTia.Attributes;
using System.Windows.Media.Animation;
using ZalsaTia.ProcessFunctions;
using ZalsaTia.GameObjects;
using ZalsaTia.Offsets;

namespace ZalsaTia.SupportedVersions
{
    /// <summary>
    /// Implements both FMGenericVersion and FMSupportedVersion, so one instance describes a build
    /// and also carries the addresses found for it.
    /// </summary>
    public class GENERIC_12_1_0 : FMGenericVersion, FMSupportedVersion
    {
        /// <summary>
        /// Build label, either read from the "Version" line or set through DetectedVersion. It is
        /// empty until then, and LoadCode rejects any text that leaves it empty.
        /// </summary>
        private String _version = "";
        /// <summary>
        /// Text form of the calibrated values, one "Key 0xHEX" line each.
        /// GenerateGenericVersionCode rebuilds it, LoadCode and LoadFromFile replace it, and
        /// LoadFromCode and SaveToFile read it.
        /// </summary>
        string code = "";

        public GENERIC_12_1_0()
        {
            // Building VersionMemoryAddresses also resets the static clause flags and offset
            // tables, so creating an instance affects every other user of those classes.
            MemoryAddresses = new VersionMemoryAddresses();
        }

        public OSType OperatingSystem
        {
            get
            {
                return OSType.Windows;
            }
        }

        public String Description
        {
            get
            {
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
        /// Under Direct access the process must report exactly the detected version string,
        /// compared with the invariant culture. Every other access method is accepted without a
        /// check.
        /// </summary>
        public bool SupportsProcess(GameProcess process, AccessMethod method)
        {
            if (method == AccessMethod.Process)
            {
                if (!process.VersionDescription.Equals(this._version, StringComparison.InvariantCulture))
                    return false;
            }

            return true;
        }

        public bool HasValidGameDate()
        {
            // Reads the date at the current candidate address. The year must lie strictly between
            // 2008 and 2200, so 2009 and 2199 pass while 2008 and 2200 fail.
            DateTime date = ProcessManager.ReadDateTime(this.MemoryAddresses.CurrentDateTime.Address);

            if (date.Year <= 2008 || date.Year >= 2200)
                return false;

            return true;
        }

        public bool SaveToFile(bool generateCodeAgain = false)
        {
            try
            {
                String path = AppDomain.CurrentDomain.BaseDirectory + Path.DirectorySeparatorChar + "SupportedVersions";
                if (!Directory.Exists(path))
                {
                    Directory.CreateDirectory(path);
                }

                // The file goes into the SupportedVersions folder beside the executable, and its
                // name ends with the version; for example, version "1.2" gives
                // "GENERIC_12_0_0_v1.2.dat". Without generateCodeAgain, the last generated or
                // loaded text is written unchanged.
                using (StreamWriter sw = new StreamWriter(path + "\\" + "GENERIC_12_0_0_v" + this._version + ".dat"))
                {
                    if (generateCodeAgain)
                        this.GenerateGenericVersionCode();

                    sw.Write(this.GetGenericVersionCode());
                }
            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }

        public bool LoadFromCode()
        {
            // Splitting on both CRLF and LF accepts text written with either convention. Text of
            // fewer than two lines is refused before any value changes.
            string[] code = this.code.Split(new string[] { "\r\n", "\n" }, StringSplitOptions.None);

            if (code.Length < 2)
            {
                return false;
            }

            // Keys are matched by prefix including the trailing space, so "PlayerStaff " never
            // passes the "Player " test. Unknown lines are ignored, and absent keys leave earlier
            // values as they were.
            foreach (string line in code)
            {
                if (line.StartsWith("Version "))
                {
                    this._version = line.Replace("Version ", "");
                }
                else if (line.StartsWith("CurrentDateTime "))
                {
                    // The prefix is removed and the rest is parsed as hex into a 32-bit int. Eight
                    // hex digits wrap around, so "FFFFFFFF", which is written for an unset -1,
                    // reads back as -1. A malformed value throws, and LoadCode turns that into
                    // false.
                    this.MemoryAddresses.CurrentDateTime.Address = int.Parse(line.Replace("CurrentDateTime 0x", ""), System.Globalization.NumberStyles.HexNumber);
                }
                else if (line.StartsWith("SaveGameID "))
                {
                    this.MemoryAddresses.SaveGameOffset = int.Parse(line.Replace("SaveGameID 0x", ""), System.Globalization.NumberStyles.HexNumber);
                }
                else if (line.StartsWith("CurrentScreen "))
                {
                    this.MemoryAddresses.ActiveObject.Address = int.Parse(line.Replace("CurrentScreen 0x", ""), System.Globalization.NumberStyles.HexNumber);
                }
                else if (line.StartsWith("Player "))
                {
                    this.MemoryAddresses.PlayerValue = int.Parse(line.Replace("Player 0x", ""), System.Globalization.NumberStyles.HexNumber);
                }
                else if (line.StartsWith("Staff "))
                {
                    this.MemoryAddresses.StaffValue = int.Parse(line.Replace("Staff 0x", ""), System.Globalization.NumberStyles.HexNumber);
                }
                else if (line.StartsWith("PlayerStaff "))
                {
                    this.MemoryAddresses.PlayerStaffValue = int.Parse(line.Replace("PlayerStaff 0x", ""), System.Globalization.NumberStyles.HexNumber);
                }
                else if (line.StartsWith("Agent "))
                {
                    this.MemoryAddresses.AgentValue = int.Parse(line.Replace("Agent 0x", ""), System.Globalization.NumberStyles.HexNumber);
                }
                else if (line.StartsWith("Gamer "))
                {
                    this.MemoryAddresses.GamerValue = int.Parse(line.Replace("Gamer 0x", ""), System.Globalization.NumberStyles.HexNumber);
                }
                else if (line.StartsWith("Finances "))
                {
                    this.MemoryAddresses.RightFinancesValue = int.Parse(line.Replace("Finances 0x", ""), System.Globalization.NumberStyles.HexNumber);
                }
                else if (line.StartsWith("GROUP_COMPETITION "))
                {
                    LeagueOffsets.GROUP_COMPETITION_VALUE = int.Parse(line.Replace("GROUP_COMPETITION 0x", ""), System.Globalization.NumberStyles.HexNumber);
                }
                else if (line.StartsWith("NORMAL_COMPETITION "))
                {
                    LeagueOffsets.NORMAL_COMPETITION_VALUE = int.Parse(line.Replace("NORMAL_COMPETITION 0x", ""), System.Globalization.NumberStyles.HexNumber);
                }
                else if (line.StartsWith("SellOnClause "))
                {
                    PlayerClauseOffsets.flagSellOnClause = int.Parse(line.Replace("SellOnClause 0x", ""), System.Globalization.NumberStyles.HexNumber);
                }
                else if (line.StartsWith("AppearenceMoney "))
                {
                    PlayerClauseOffsets.flagAppearenceMoney = int.Parse(line.Replace("AppearenceMoney 0x", ""), System.Globalization.NumberStyles.HexNumber);
                }
                else if (line.StartsWith("PlayerBuyBack "))
                {
                    PlayerClauseOffsets.flagPlayerBuyBack = int.Parse(line.Replace("PlayerBuyBack 0x", ""), System.Globalization.NumberStyles.HexNumber);
                }
            }


            (this.MemoryAddresses as VersionMemoryAddresses).updateDateTimeDependentOffsets();

            return true;
        }

        public bool LoadCode(String c)
        {
            // The text is stored before validation and stays in code even when the parse fails.
            this.code = c;

            bool ok = false;

            try
            {
                // IsNullOrWhiteSpace already covers null and empty, so blank text returns false
                // without parsing.
                if (String.IsNullOrEmpty(c) || String.IsNullOrWhiteSpace(c))
                    return false;

                ok = this.LoadFromCode();

                // Text that parses but has no Version line still counts as a failure.
                if (String.IsNullOrEmpty(this._version))
                    ok = false;
            }
            catch (Exception)
            {
                ok = false;
            }

            return ok;
        }

        public bool LoadFromFile(String filepath)
        {
            try
            {
                using (StreamReader sw = new StreamReader(filepath))
                {
                    // Rejoining with AppendLine ends every line, the last included, with the
                    // environment newline. This method only fills code; parsing is a separate step
                    // through LoadCode.
                    StringBuilder sb = new StringBuilder();

                    String line;
                    while ((line = sw.ReadLine()) != null)
                    {
                        sb.AppendLine(line);
                    }

                    code = sb.ToString();
                }
            }
            catch (Exception e)
            {
                // Read failures are only written to the console, and code keeps its previous text.
                Console.WriteLine("The file could not be read:");
                Console.WriteLine(e.Message);
            }

            return true;
        }

        public String DetectedVersion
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
        /// Probes base+i and then base-i for i = 0, 4, …, 50000, nearest first. A date match counts
        /// only if the derived continent table reads seven entries and the first one has a name.
        /// After a miss the address is put back. The finally block regenerates code on every exit.
        /// </summary>
        public bool SetIngameDate(DateTime date)
        {
            try
            {
                bool found = false;
                int baseCurrentDateTime = 48570184;
                int origDate = this.MemoryAddresses.CurrentDateTime.Address;
                for (int i = 0; i <= 50000; i += 4)
                {
                    for (int j = 0; j <= 1; j++)
                    {
                        if (j == 0)
                        {
                            this.MemoryAddresses.CurrentDateTime.Address = baseCurrentDateTime + i;
                        }
                        else
                        {
                            this.MemoryAddresses.CurrentDateTime.Address = baseCurrentDateTime - i;
                        }

                        DateTime currentDate = ProcessManager.ReadDateTime(this.MemoryAddresses.CurrentDateTime.Address);
                        // Only the year and day of year are compared, so the time of day is
                        // ignored; for example, 14 March 2012 matches day 74 of 2012 at any hour.
                        if (currentDate.Year == date.Year && currentDate.DayOfYear == date.DayOfYear)
                        {
                            (this.MemoryAddresses as VersionMemoryAddresses).updateDateTimeDependentOffsets();
                            List<Continent> continents = ObjectManager.getInstance().ReadObjectsFromMemory_New<Continent>(this.MemoryAddresses.Continent, "Continents", 7);
                            if (continents.Count == 7 && !String.IsNullOrEmpty(continents[0].Name))
                            {
                                return true;
                            }
                        }
                    }
                }

                this.MemoryAddresses.CurrentDateTime.Address = origDate;
                (this.MemoryAddresses as VersionMemoryAddresses).updateDateTimeDependentOffsets();
                return found;
            }
            finally
            {
                this.GenerateGenericVersionCode();
            }
        }

        /// <summary>
        /// Scans 300001 four-byte steps, from 600000 bytes below the base to 600000 above, lowest
        /// first. The first address with a year in range whose continent table reads seven named
        /// entries wins, and the person type values are then calibrated.
        /// </summary>
        public bool AutoDetect()
        {
            bool found = false;


            int baseCurrentDateTime = 48817448;
            int origDate = this.MemoryAddresses.CurrentDateTime.Address;
            int distance;
            for (distance = (-150000 * 4); distance <= (150000 * 4); distance += 4)
            {
                this.MemoryAddresses.CurrentDateTime.Address = baseCurrentDateTime + distance;

                if (this.HasValidGameDate())
                {
                    (this.MemoryAddresses as VersionMemoryAddresses).updateDateTimeDependentOffsets();
                    List<Continent> continents = ObjectManager.getInstance().ReadObjectsFromMemory_New<Continent>(this.MemoryAddresses.Continent, "Continents", 7);
                    if (continents.Count == 7 && !String.IsNullOrEmpty(continents[0].Name))
                    {
                        UpdatePersonFlags();
                        found = true;
                        break;
                    }
                }
            }

            // Without a match the address is put back and the offset stays.
            if (!found)
            {
                this.MemoryAddresses.CurrentDateTime.Address = origDate;
                (this.MemoryAddresses as VersionMemoryAddresses).updateDateTimeDependentOffsets();
                return false;
            }
            // Shifts the save-game offset by the same distance the date moved. For example, a date
            // found 8 bytes above the base gives movedBytes -8 and raises SaveGameOffset by 8.
            int movedBytes = baseCurrentDateTime - this.MemoryAddresses.CurrentDateTime.Address;
            this.MemoryAddresses.SaveGameOffset -= movedBytes;
            return found;

        }

        /// <summary>
        /// Calibrates the values that tell players, staff and gamers apart. Each value is reset to
        /// -1, then every person is probed as each type in turn. The first probe with CA and PA in
        /// 1..200 and world reputation in 1..10000 supplies the value, and later hits are ignored.
        /// Any exception ends the scan and leaves unfound values at -1.
        /// </summary>
        private void UpdatePersonFlags()
        {
            try
            {
                this.MemoryAddresses.PlayerValue = -1;
                this.MemoryAddresses.StaffValue = -1;
                this.MemoryAddresses.GamerValue = -1;

                List<BaseObject> people = ObjectManager.getInstance().ReadONLYPersonsFromMemory(this.MemoryAddresses.Persons, "", this);

                foreach (BaseObject obj in people)
                {
                    if (obj is Person)
                    {
                        //Check if it's a Player
                        if (this.MemoryAddresses.PlayerValue == -1)
                        {
                            // Player is built on the person address and takes the value stored
                            // PersonMemoryAddress bytes past it. Staff and Gamer are built at the
                            // person address minus their own PersonMemoryAddress and take the
                            // value at the person address itself.
                            Player p = new Player(obj.MemoryAddress);
                            int ca = p.CA;
                            int pa = p.PA;
                            int wr = p.WorldReputation;

                            if (ca > 0 && ca <= 200 && pa > 0 && pa <= 200 && wr > 0 && wr <= 10000)
                            {
                                this.MemoryAddresses.PlayerValue = ProcessManager.ReadInt32(obj.MemoryAddress + PlayerOffsets.PersonMemoryAddress);
                            }
                        }

                        //Check if it's a Staff
                        if (this.MemoryAddresses.StaffValue == -1)
                        {
                            Staff s = new Staff(obj.MemoryAddress - StaffOffsets.PersonMemoryAddress);
                            int ca = s.CA;
                            int pa = s.PA;
                            int wr = s.WorldReputation;

                            if (ca > 0 && ca <= 200 && pa > 0 && pa <= 200 && wr > 0 && wr <= 10000)
                            {
                                this.MemoryAddresses.StaffValue = ProcessManager.ReadInt32(obj.MemoryAddress);
                            }
                        }

                        //Check if it's a Gamer
                        if (this.MemoryAddresses.GamerValue == -1)
                        {
                            Gamer s = new Gamer(obj.MemoryAddress - GamerOffsets.PersonMemoryAddress);
                            int ca = s.CA;
                            int pa = s.PA;
                            int wr = s.WorldReputation;

                            if (ca > 0 && ca <= 200 && pa > 0 && pa <= 200 && wr > 0 && wr <= 10000)
                            {
                                this.MemoryAddresses.GamerValue = ProcessManager.ReadInt32(obj.MemoryAddress);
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
        /// Uses the same outward search over base±50000 as SetIngameDate and keeps the first slot
        /// whose 32-bit value equals id. The text form is regenerated on every exit.
        /// </summary>
        public bool SetSaveGameID(int id)
        {
            try
            {
                bool found = false;
                int baseSaveGameOffset = 46181808;
                int origOffset = this.MemoryAddresses.SaveGameOffset;
                for (int i = 0; i <= 50000; i += 4)
                {
                    for (int j = 0; j <= 1; j++)
                    {
                        if (j == 0)
                        {
                            this.MemoryAddresses.SaveGameOffset = baseSaveGameOffset + i;
                        }
                        else
                        {
                            this.MemoryAddresses.SaveGameOffset = baseSaveGameOffset - i;
                        }

                        int currentID = ProcessManager.ReadInt32(this.MemoryAddresses.SaveGameOffset);
                        if (currentID == id)
                        {
                            return true;
                        }
                    }
                }

                this.MemoryAddresses.SaveGameOffset = origOffset;
                return found;
            }
            finally
            {
                this.GenerateGenericVersionCode();
            }

        }

        /// <summary>
        /// Probes ActiveObject addresses around a base until Global.ActiveObject is a Player with
        /// the given ID. Global.version points at this instance during the search and is restored
        /// in finally, even on an early return.
        /// </summary>
        public bool SetActiveObject(int id)
        {
            FMSupportedVersion current = ZalsaTia.GameObjects.Global.version;

            try
            {
                bool found = false;

                int baseSaveGameOffset = 46210352;
                int origActive = this.MemoryAddresses.ActiveObject.Address;

                ZalsaTia.GameObjects.Global.version = this;

                for (int i = 0; i <= 50000; i += 4)
                {
                    for (int j = 0; j <= 1; j++)
                    {
                        if (j == 0)
                        {
                            this.MemoryAddresses.ActiveObject.Address = baseSaveGameOffset + i;
                        }
                        else
                        {
                            this.MemoryAddresses.ActiveObject.Address = baseSaveGameOffset - i;
                        }

                        BaseObject obj = ZalsaTia.GameObjects.Global.ActiveObject;

                        // Null results and non-player objects just move the search to the next
                        // probe.
                        if (obj != null && obj is Player && ((Player)obj).ID == id)
                        {
                            return true;
                        }
                    }
                }

                this.MemoryAddresses.ActiveObject.Address = origActive;
                return found;
            }
            finally
            {
                ZalsaTia.GameObjects.Global.version = current;
                this.GenerateGenericVersionCode();
            }
        }


        /// <summary>
        /// Every gamer with a contract overwrites RightFinancesValue with its club's finances flag.
        /// When the club has teams, it also overwrites NORMAL_COMPETITION_VALUE with the first
        /// team's league flag, so the last contracted gamer wins. With no such gamer, the finances
        /// value stays -1.
        /// </summary>
        public bool SetRightFinancesAndDomesticLeague()
        {
            try
            {
                this.MemoryAddresses.RightFinancesValue = -1;
                List<Gamer> gamers = ObjectManager.getInstance().ReadONLYGamersFromMemory(this.MemoryAddresses.Persons, "", this);
                foreach (Gamer gm in gamers)
                {
                    if (gm.HasContract)
                    {
                        this.MemoryAddresses.RightFinancesValue = gm.Contract.Club.debug_financesFlag();
                        if(gm.Contract.Club.Teams != null && gm.Contract.Club.Teams.Length > 0)
                            LeagueOffsets.NORMAL_COMPETITION_VALUE = gm.Contract.Club.Teams[0].League.getFlag();
                    }
                }
                this.GenerateGenericVersionCode();
                return true;
            }
            finally
            {
                this.GenerateGenericVersionCode();
            }
        }

        /// <summary>
        /// Writes each value as "Key 0x" followed by uppercase hex without padding; for example,
        /// 255 becomes "0xFF" and -1 becomes "0xFFFFFFFF". League and clause values come from their
        /// shared static classes.
        /// </summary>
        private void GenerateGenericVersionCode()
        {
            StringBuilder sb = new StringBuilder();

            sb.AppendLine("Version " + this._version);
            sb.AppendLine("CurrentDateTime 0x" + this.MemoryAddresses.CurrentDateTime.Address.ToString("X"));
            sb.AppendLine("SaveGameID 0x" + this.MemoryAddresses.SaveGameOffset.ToString("X"));
            sb.AppendLine("CurrentScreen 0x" + this.MemoryAddresses.ActiveObject.Address.ToString("X"));
            sb.AppendLine("Player 0x" + this.MemoryAddresses.PlayerValue.ToString("X"));
            sb.AppendLine("Staff 0x" + this.MemoryAddresses.StaffValue.ToString("X"));
            sb.AppendLine("PlayerStaff 0x" + this.MemoryAddresses.PlayerStaffValue.ToString("X"));
            sb.AppendLine("Agent 0x" + this.MemoryAddresses.AgentValue.ToString("X"));
            sb.AppendLine("Gamer 0x" + this.MemoryAddresses.GamerValue.ToString("X"));
            sb.AppendLine("Finances 0x" + this.MemoryAddresses.RightFinancesValue.ToString("X"));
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

        public FMObjectsMemoryAddresses MemoryAddresses { get; private set; }

        public class VersionMemoryAddresses : FMObjectsMemoryAddresses
        {
            public VersionMemoryAddresses()
            {
                // The clause flags start at -1 until loaded text or calibration supplies them.
                // They are static, so this resets them for all instances.
                PlayerClauseOffsets.flagSellOnClause = -1;
                PlayerClauseOffsets.flagAppearenceMoney = -1;
                PlayerClauseOffsets.flagPlayerBuyBack = -1;

                // Most table descriptors follow one pattern: FM2012 count type, 48 bytes skipped,
                // a 4-byte count and base object offset 0. Player, RetireDates, TransfersInfo,
                // TransfersDate and LanguagesSpoken skip nothing.
                Awards = new MemoryAddressAttribute();
                Awards.Type = MemoryAddressAttribute.CountType.FM2012;
                Awards.BytesToSkip = 48;
                Awards.CountLength = 4;
                Awards.BaseObjectOffset = 0;

                Agreement = new MemoryAddressAttribute();
                Agreement.Type = MemoryAddressAttribute.CountType.FM2012;
                Agreement.BytesToSkip = 48;
                Agreement.CountLength = 4;
                Agreement.BaseObjectOffset = 0;

                Competitions = new MemoryAddressAttribute();
                Competitions.Type = MemoryAddressAttribute.CountType.FM2012;
                Competitions.BytesToSkip = 48;
                Competitions.CountLength = 4;
                Competitions.BaseObjectOffset = 0;

                Club = new MemoryAddressAttribute();
                Club.Type = MemoryAddressAttribute.CountType.FM2012;
                Club.BytesToSkip = 48;
                Club.CountLength = 4;
                Club.BaseObjectOffset = 0;

                Persons = new MemoryAddressAttribute();
                Persons.Type = MemoryAddressAttribute.CountType.FM2012;
                Persons.BytesToSkip = 48;
                Persons.CountLength = 4;
                Persons.BaseObjectOffset = 0;

                Team = new MemoryAddressAttribute();
                Team.Type = MemoryAddressAttribute.CountType.FM2012;
                Team.BytesToSkip = 48;
                Team.CountLength = 4;
                Team.BaseObjectOffset = 0;

                Injury = new MemoryAddressAttribute();
                Injury.Type = MemoryAddressAttribute.CountType.FM2012;
                Injury.BytesToSkip = 48;
                Injury.CountLength = 4;
                Injury.BaseObjectOffset = 0;

                MediaSource = new MemoryAddressAttribute();
                MediaSource.Type = MemoryAddressAttribute.CountType.FM2012;
                MediaSource.BytesToSkip = 48;
                MediaSource.CountLength = 4;
                MediaSource.BaseObjectOffset = 0;

                LocalRegion = new MemoryAddressAttribute();
                LocalRegion.Type = MemoryAddressAttribute.CountType.FM2012;
                LocalRegion.BytesToSkip = 48;
                LocalRegion.CountLength = 4;
                LocalRegion.BaseObjectOffset = 0;

                Weather = new MemoryAddressAttribute();
                Weather.Type = MemoryAddressAttribute.CountType.FM2012;
                Weather.BytesToSkip = 48;
                Weather.CountLength = 4;
                Weather.BaseObjectOffset = 0;

                Player = new MemoryAddressAttribute();
                Player.Type = MemoryAddressAttribute.CountType.FM2012;
                Player.BytesToSkip = 0;
                Player.CountLength = 4;

                City = new MemoryAddressAttribute();
                City.Type = MemoryAddressAttribute.CountType.FM2012;
                City.BytesToSkip = 48;
                City.CountLength = 4;
                City.BaseObjectOffset = 0;

                Country = new MemoryAddressAttribute();
                Country.Type = MemoryAddressAttribute.CountType.FM2012;
                Country.BytesToSkip = 48;
                Country.CountLength = 4;
                Country.BaseObjectOffset = 0;

                Continent = new MemoryAddressAttribute();
                Continent.Type = MemoryAddressAttribute.CountType.FM2012;
                Continent.BytesToSkip = 48;
                Continent.CountLength = 4;
                Continent.BaseObjectOffset = 0;

                Stadium = new MemoryAddressAttribute();
                Stadium.Type = MemoryAddressAttribute.CountType.FM2012;
                Stadium.BytesToSkip = 48;
                Stadium.CountLength = 4;
                Stadium.BaseObjectOffset = 0;

                CurrentDateTime = new ZalsaTia.Attributes.MemoryAddressAttribute();
                CurrentDateTime.BytesToSkip = 0;
                CurrentDateTime.CountLength = 4;

                ActiveObject = new ZalsaTia.Attributes.MemoryAddressAttribute();
                ActiveObject.BytesToSkip = 72;
                ActiveObject.CountLength = 4;
                // Starts at the date address; only SetActiveObject and a loaded CurrentScreen line
                // move it, so the date searches and LoadFromCode keep a calibrated address.
                ActiveObject.Address = CurrentDateTime.Address;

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
                Language.BytesToSkip = 48;
                Language.CountLength = 4;
                Language.BaseObjectOffset = 0;

                LanguagesSpoken = new MemoryAddressAttribute();
                LanguagesSpoken.Type = MemoryAddressAttribute.CountType.FM2012;
                LanguagesSpoken.BytesToSkip = 0;
                LanguagesSpoken.CountLength = 4;

                // ClubsDebt is the only descriptor with an 8-byte count, 4 skipped bytes and
                // LenghtAtSecondStep set.
                ClubsDebt = new MemoryAddressAttribute();
                ClubsDebt.BytesToSkip = 4;
                ClubsDebt.CountLength = 8;
                ClubsDebt.LenghtAtSecondStep = true;

                Training = new ZalsaTia.Attributes.MemoryAddressAttribute();
                Training.BytesToSkip = 0;
                Training.CountLength = 4;

                // Selects the offset tables and derives table addresses from whatever
                // CurrentDateTime holds at this point. They are derived again once a date is found
                // or loaded.
                this.updateDateTimeDependentOffsets();
            }

            /// <summary>
            /// Picks static offset tables per object type, mixing older layouts with 12_1_0 ones,
            /// then places each table at a fixed distance from the date address. It must run after
            /// every change to CurrentDateTime.Address, or the tables keep pointing around the old
            /// date.
            /// </summary>
            public void updateDateTimeDependentOffsets()
            {
                KnowledgeOffsets.setFM_10_2_0();
                SponsorOffsets.setFM_10_2_0();
                TransferOffsets.setFM_11_0_0();
                TacticFamiliarityOffsets.setFM_11_0_0();
                ClubOffsets.setFM_12_0_1();
                ContinentOffsets.setFM_12_0_1();
                AgreementOffsets.setFM_12_0_1();
                PositionOffsets.setFM_12_0_1();
                SkillOffsets.setFM_12_0_1();
                ContractOffsets.setFM_12_0_1();
                TeamOffsets.setFM_12_0_1();
                StadiumOffsets.setFM_12_0_1();
                StaffSkillOffsets.setFM_12_0_1();
                CityOffsets.setFM12_0_1();
                KitAndColoursOffsets.setFM_12_0_1();
                PlayerClauseOffsets.setFM_12_0_1();
                InjuryOffsets.setFM_12_0_1();
                WeatherOffsets.setFM_12_0_1();
                AwardOffsets.setFM_12_0_1();
                MediaSourcesOffsets.setFM_12_0_1();

                PersonOffsets.setFM_12_1_0();
                PlayerOffsets.setFM_12_1_0();
                FinancialOffsets.setFM_12_1_0();
                StaffOffsets.setFM_12_1_0();
                AgentOffsets.setFM_12_1_0();
                PlayerStaffOffsets.setFM_12_1_0();
                GamerOffsets.setFM_12_1_0();
                OfficialOffsets.setFM_12_1_0();
                CountryOffsets.setFM_12_1_0();
                LeagueOffsets.setFM_12_1_0();

                // Example: a date at 0x10000 puts Continent at 0x10000-520 = 0xFDF8 and Persons at
                // 0x10000-488 = 0xFE18.
                this.Awards.Address = CurrentDateTime.Address - 536;
                this.Agreement.Address = CurrentDateTime.Address - 424;
                this.Competitions.Address = CurrentDateTime.Address - 524;
                this.Club.Address = CurrentDateTime.Address - 528;
                this.Persons.Address = CurrentDateTime.Address - 488;
                this.Team.Address = CurrentDateTime.Address - 440;
                this.Weather.Address = CurrentDateTime.Address - 436;
                this.City.Address = CurrentDateTime.Address - 532;
                this.Country.Address = CurrentDateTime.Address - 496;
                this.Continent.Address = CurrentDateTime.Address - 520;
                this.Injury.Address = CurrentDateTime.Address - 512;
                this.LocalRegion.Address = CurrentDateTime.Address - 500;
                this.MediaSource.Address = CurrentDateTime.Address - 508;
                this.Stadium.Address = CurrentDateTime.Address - 452;
                this.CurrentDateTime.Address = CurrentDateTime.Address;
                this.Language.Address = CurrentDateTime.Address - 504;
                // Subtracting -52 places LanguagesSpoken 52 bytes above the date, the only table
                // placed after it.
                this.LanguagesSpoken.Address = CurrentDateTime.Address - -52;
                // These three are set to -1 instead of being derived from the date.
                this.RetireDates.Address = -1;
                this.TransfersInfo.Address = -1;
                this.TransfersDate.Address = -1;
            }
        }

    }
}
