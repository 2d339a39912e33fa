// Stand-in for the running game: a memory image for the library's file access. Test tooling
// only, not part of the product.
//
// The game cannot run here, so its memory is replaced by a file whose byte offsets are the
// addresses the library reads (AccessMethod.File). GameImageWriter builds such a file from a small
// text description. The layout is not hard-coded: it is taken from the library's own version class
// (SupportedVersions.STEAM_12_0_4, whose constructor also sets the static Offsets fields), and
// every value is written through the library's ProcessManager and the game objects' own property
// setters, so what is written is what the library reads back.
//
// Input format: one statement per line; blank lines and text after '#' are ignored; tokens are
// separated by blanks, "double quotes" keep blanks inside a token; '-' as a name means no name.
//
//   date <yyyy-mm-dd>                 in-game date (Global.IngameDate)
//   savegame <n>                      save-game number (Global.CurrentSaveGame)
//   club <id> <name>                  a club with one team (the club's first team)
//   nation <id> <name>                a nation (an entry of the game's country table)
//   player <id> <first> <last> <born yyyy-mm-dd> <CA> <PA> [key=value ...]
//   staff  <id> <first> <last> <born yyyy-mm-dd> <CA> <PA> [key=value ...]
//   active player|staff|club <id>     the object open on screen (Global.ActiveObject)
//
// key=value settings of player and staff lines:
//   club=<id>           player: joins the club's team squad, TeamAddress and a contract with the
//                       club; staff: Staff.Team is the club's team, plus a contract with the club
//   nation=<id>         the person's nationality (Person.Nation)
//   nickname=<text>, fullname=<text>   the other two name texts
//   sid=<n>             (player) the value read as Player.PlayerSID
//   <Property>=<value>  any writable property of the Player or Staff object (Height=185, Job=3)
//   <Attribute>=<value> any writable property of one of the attribute groups, that is the
//                       properties named ...Attributes or ...Personality (Player: Technical-,
//                       Mental-, Physical-, GoalKeeper-, Hidden-, PersonalityAttributes; Staff:
//                       CoachingAttributes, StaffMentalAttributes, TacticalAttributes, ...). The
//                       first group (in declaration order) that has the name wins; a dotted key
//                       such as MentalAttributes.Flair=15 names the group exactly.
// Values go through the property setters, so attributes are given on the scale the library shows
// (with its default settings that is the stored value).
// A nation's name is written only where the layout gives it a place of its own: with no country
// layout known (CountryOffsets at -1) Nation.Name and Nation.ID read the same bytes, which hold the ID.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using ZalsaTia.Attributes;
using ZalsaTia.DataManagment;
using ZalsaTia.GameObjects;
using ZalsaTia.Offsets;
using ZalsaTia.ProcessFunctions;

namespace GameImage
{
    /// <summary>
    /// Writes a memory image of the game for the library's file access (test stand-in).
    /// </summary>
    public static class GameImageWriter
    {
        /// <summary>The version class whose layout the image follows (the one GameManager picks for files).</summary>
        public const string VersionTypeName = "ZalsaTia.SupportedVersions.STEAM_12_0_4";

        // Generous record sizes: the image is sparse, unused bytes stay zero.
        private const int PersonSize = 0x800;
        private const int ClubSize = 0x800;
        private const int TeamSize = 0x400;
        private const int BlockSize = 0x200;
        private const int ContractSize = 0x100;
        private const int NationSize = 0x400;

        /// <summary>
        /// Writes the image described by <paramref name="inputText"/> to <paramref name="imagePath"/>
        /// (created or replaced; a copy the library still holds open keeps its old content).
        /// Throws FormatException on bad input. ProcessManager.fmProcess is used while writing and
        /// restored afterwards.
        /// </summary>
        public static void Write(string inputText, string imagePath)
        {
            Input input = Input.Parse(inputText);
            FMSupportedVersion version = CreateVersion();
            // Written beside the target and moved over it at the end, so an image that a loaded
            // game still holds open (the library keeps its file open) can be replaced.
            string fullPath = Path.GetFullPath(imagePath);
            string tempPath = fullPath + "." + Guid.NewGuid().ToString("N") + ".tmp";
            try
            {
                WriteImage(input, version, tempPath);
                if (File.Exists(fullPath)) File.Delete(fullPath);
                File.Move(tempPath, fullPath);
            }
            finally
            {
                if (File.Exists(tempPath)) File.Delete(tempPath);
            }
        }

        private static void WriteImage(Input input, FMSupportedVersion version, string imagePath)
        {
            using (FileStream stream = new FileStream(imagePath, FileMode.CreateNew, FileAccess.ReadWrite))
            {
                GameProcess saved = ProcessManager.fmProcess;
                ProcessManager.fmProcess = new GameProcess
                {
                    accessMethod = AccessMethod.File,
                    fileStream = stream,
                    VersionDescription = "GameImage",
                    FileName = imagePath
                };
                try
                {
                    Layout layout = new Layout(version.MemoryAddresses);
                    layout.Write(input);
                    if (stream.Length < layout.Top) stream.SetLength(layout.Top);
                }
                finally
                {
                    ProcessManager.fmProcess = saved;
                }
            }
        }

        /// <summary>Reads the input from a file and writes the image.</summary>
        public static void WriteFile(string inputPath, string imagePath)
        {
            Write(File.ReadAllText(inputPath), imagePath);
        }

        /// <summary>
        /// Creates the library's version object (the class is internal, hence reflection). Its
        /// constructor sets the static Offsets fields the image layout depends on.
        /// </summary>
        public static FMSupportedVersion CreateVersion()
        {
            Type type = typeof(FMSupportedVersion).Assembly.GetType(VersionTypeName, true);
            return (FMSupportedVersion)Activator.CreateInstance(type, true);
        }

        #region Input

        private sealed class PersonLine
        {
            public bool IsPlayer;
            public int Id;
            public string First, Last;
            public DateTime Born;
            public int CA, PA;
            public int? Club, Nation;
            public List<KeyValuePair<string, string>> Settings = new List<KeyValuePair<string, string>>();
            public int LineNo;
        }

        private sealed class Input
        {
            public DateTime? Date;
            public int? SaveGame;
            public List<KeyValuePair<int, string>> Clubs = new List<KeyValuePair<int, string>>();
            public List<KeyValuePair<int, string>> Nations = new List<KeyValuePair<int, string>>();
            public List<PersonLine> Persons = new List<PersonLine>();
            public string ActiveKind;
            public int ActiveId;

            public static Input Parse(string text)
            {
                Input input = new Input();
                string[] lines = (text ?? "").Replace("\r\n", "\n").Split('\n');
                for (int n = 0; n < lines.Length; n++)
                {
                    List<string> t = Tokenize(lines[n]);
                    if (t.Count == 0) continue;
                    int lineNo = n + 1;
                    try
                    {
                        switch (t[0].ToLowerInvariant())
                        {
                            case "date":
                                Need(t, 2, 2);
                                input.Date = ParseDate(t[1]);
                                break;
                            case "savegame":
                                Need(t, 2, 2);
                                input.SaveGame = ParseInt(t[1]);
                                break;
                            case "club":
                            case "nation":
                                Need(t, 3, 3);
                                string kind = t[0].ToLowerInvariant();
                                List<KeyValuePair<int, string>> named = kind == "club" ? input.Clubs : input.Nations;
                                int id = ParseInt(t[1]);
                                if (named.Any(c => c.Key == id)) throw new FormatException(kind + " " + id + " given twice");
                                named.Add(new KeyValuePair<int, string>(id, Name(t[2])));
                                break;
                            case "player":
                            case "staff":
                                Need(t, 7, int.MaxValue);
                                PersonLine p = new PersonLine
                                {
                                    IsPlayer = t[0].ToLowerInvariant() == "player",
                                    Id = ParseInt(t[1]),
                                    First = Name(t[2]),
                                    Last = Name(t[3]),
                                    Born = ParseDate(t[4]),
                                    CA = ParseInt(t[5]),
                                    PA = ParseInt(t[6]),
                                    LineNo = lineNo
                                };
                                if (input.Persons.Any(q => q.IsPlayer == p.IsPlayer && q.Id == p.Id))
                                    throw new FormatException(t[0] + " " + p.Id + " given twice");
                                for (int i = 7; i < t.Count; i++)
                                {
                                    int eq = t[i].IndexOf('=');
                                    if (eq <= 0) throw new FormatException("expected key=value, got '" + t[i] + "'");
                                    string key = t[i].Substring(0, eq), value = t[i].Substring(eq + 1);
                                    if (key.Equals("club", StringComparison.OrdinalIgnoreCase)) p.Club = ParseInt(value);
                                    else if (key.Equals("nation", StringComparison.OrdinalIgnoreCase)) p.Nation = ParseInt(value);
                                    else p.Settings.Add(new KeyValuePair<string, string>(key, value));
                                }
                                input.Persons.Add(p);
                                break;
                            case "active":
                                Need(t, 3, 3);
                                input.ActiveKind = t[1].ToLowerInvariant();
                                if (input.ActiveKind != "player" && input.ActiveKind != "staff" && input.ActiveKind != "club")
                                    throw new FormatException("active takes player, staff or club");
                                input.ActiveId = ParseInt(t[2]);
                                break;
                            default:
                                throw new FormatException("unknown statement '" + t[0] + "'");
                        }
                    }
                    catch (FormatException e)
                    {
                        throw new FormatException("line " + lineNo + ": " + e.Message, e);
                    }
                }
                foreach (PersonLine p in input.Persons)
                    if (p.Club.HasValue && !input.Clubs.Any(c => c.Key == p.Club.Value))
                        throw new FormatException("line " + p.LineNo + ": unknown club " + p.Club.Value);
                    else if (p.Nation.HasValue && !input.Nations.Any(c => c.Key == p.Nation.Value))
                        throw new FormatException("line " + p.LineNo + ": unknown nation " + p.Nation.Value);
                if (input.ActiveKind == "club" && !input.Clubs.Any(c => c.Key == input.ActiveId))
                    throw new FormatException("active club " + input.ActiveId + " is not defined");
                if ((input.ActiveKind == "player" || input.ActiveKind == "staff") &&
                    !input.Persons.Any(p => p.IsPlayer == (input.ActiveKind == "player") && p.Id == input.ActiveId))
                    throw new FormatException("active " + input.ActiveKind + " " + input.ActiveId + " is not defined");
                return input;
            }

            private static List<string> Tokenize(string line)
            {
                List<string> tokens = new List<string>();
                StringBuilder current = null;
                bool quoted = false;
                foreach (char c in line)
                {
                    if (quoted)
                    {
                        if (c == '"') quoted = false; else current.Append(c);
                    }
                    else if (c == '"')
                    {
                        quoted = true;
                        if (current == null) current = new StringBuilder();
                    }
                    else if (char.IsWhiteSpace(c))
                    {
                        if (current != null) { tokens.Add(current.ToString()); current = null; }
                    }
                    else if (c == '#' && current == null) break;
                    else
                    {
                        if (current == null) current = new StringBuilder();
                        current.Append(c);
                    }
                }
                if (quoted) throw new FormatException("unclosed quote in: " + line);
                if (current != null) tokens.Add(current.ToString());
                return tokens;
            }

            private static void Need(List<string> t, int min, int max)
            {
                if (t.Count < min || t.Count > max)
                    throw new FormatException("wrong number of values for '" + t[0] + "'");
            }

            private static string Name(string s) { return s == "-" ? "" : s; }
        }

        private static int ParseInt(string s)
        {
            int v;
            if (!int.TryParse(s, NumberStyles.Integer, CultureInfo.InvariantCulture, out v))
                throw new FormatException("not a number: '" + s + "'");
            return v;
        }

        private static DateTime ParseDate(string s)
        {
            DateTime d;
            if (!DateTime.TryParseExact(s, "yyyy-MM-dd", CultureInfo.InvariantCulture, DateTimeStyles.None, out d))
                throw new FormatException("not a date (yyyy-mm-dd): '" + s + "'");
            return d;
        }

        #endregion

        #region Layout

        private sealed class ClubRecord
        {
            public int Address, Team;
            public List<int> Squad = new List<int>();
        }

        private sealed class Layout
        {
            private readonly FMObjectsMemoryAddresses ma;
            private readonly Dictionary<int, ClubRecord> clubs = new Dictionary<int, ClubRecord>();
            private readonly Dictionary<int, int> nations = new Dictionary<int, int>();
            private readonly List<int> personBlocks = new List<int>();
            private readonly Dictionary<string, int> activeTargets = new Dictionary<string, int>();

            /// <summary>End of the used image (the heap grows upwards from above every fixed address).</summary>
            public int Top;

            public Layout(FMObjectsMemoryAddresses ma)
            {
                this.ma = ma;
                Top = Align(HighestFixedAddress(ma) + 0x1000, 0x10000);
            }

            private static int Align(int v, int a) { return (v + a - 1) / a * a; }

            private static int HighestFixedAddress(FMObjectsMemoryAddresses ma)
            {
                int max = 0;
                foreach (FieldInfo f in ma.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
                {
                    if (f.FieldType == typeof(int)) max = Math.Max(max, (int)f.GetValue(ma));
                    MemoryAddressAttribute a = f.GetValue(ma) as MemoryAddressAttribute;
                    if (a != null) max = Math.Max(max, a.Address);
                }
                return max;
            }

            private int Alloc(int size)
            {
                int address = Top;
                Top += Align(Math.Max(size, 4), 16);
                return address;
            }

            private static void W(int value, int address) { ProcessManager.WriteInt32(value, address); }

            /// <summary>Stores text elsewhere and its pointer at pointerAddress; empty text leaves the pointer 0.</summary>
            private void WriteText(int pointerAddress, string text)
            {
                if (string.IsNullOrEmpty(text)) return;
                byte[] bytes = Encoding.UTF8.GetBytes(text);
                W(Alloc(bytes.Length + 1), pointerAddress);
                ProcessManager.WriteString(pointerAddress, bytes.Length, text, bytes.Length);
            }

            /// <summary>A list header {begin, end, capacity} of 4-byte pointers at headerAddress.</summary>
            private void WriteList(int headerAddress, IList<int> entries)
            {
                int array = Alloc(4 * entries.Count);
                for (int i = 0; i < entries.Count; i++) W(entries[i], array + 4 * i);
                W(array, headerAddress);
                W(array + 4 * entries.Count, headerAddress + 4);
                W(array + 4 * entries.Count, headerAddress + 8);
            }

            public void Write(Input input)
            {
                if (input.Date.HasValue)
                    ProcessManager.WriteDateTime(input.Date.Value, ma.CurrentDateTime.Address);
                if (input.SaveGame.HasValue)
                    W(input.SaveGame.Value, ma.SaveGameOffset);

                foreach (KeyValuePair<int, string> c in input.Clubs) WriteClub(c.Key, c.Value);
                foreach (KeyValuePair<int, string> n in input.Nations) WriteNation(n.Key, n.Value);
                foreach (PersonLine p in input.Persons)
                {
                    if (p.IsPlayer) WritePlayer(p); else WriteStaff(p);
                }
                foreach (ClubRecord c in clubs.Values) WriteSquad(c);

                WriteTables();
                if (input.ActiveKind != null)
                    WriteActive(activeTargets[input.ActiveKind + " " + input.ActiveId]);
            }

            private void WriteClub(int id, string name)
            {
                ClubRecord c = new ClubRecord { Address = Alloc(ClubSize), Team = Alloc(TeamSize) };
                W(id, c.Address + ClubOffsets.ID);
                WriteText(c.Address + ClubOffsets.Name, name);
                if (ClubOffsets.ShortName != ClubOffsets.Name) WriteText(c.Address + ClubOffsets.ShortName, name);
                WriteList(c.Address + ClubOffsets.TeamsListAddress, new[] { c.Team });
                W(id, c.Team + TeamOffsets.Id);
                new Team(c.Team).ClubAddress = c.Address;
                clubs.Add(id, c);
                // The screen of a club shows its first team; Global.ActiveObject turns that into the club.
                activeTargets["club " + id] = c.Team;
            }

            private void WriteNation(int id, string name)
            {
                // Room on both sides of the address: CountryOffsets are -1 where no layout is known.
                int nation = Alloc(2 * NationSize) + NationSize;
                W(id, nation + CountryOffsets.Id);
                if (CountryOffsets.Name != CountryOffsets.Id) WriteText(nation + CountryOffsets.Name, name);
                nations.Add(id, nation);
            }

            /// <summary>The squad: a list header at the team's PlayersAddress.</summary>
            private void WriteSquad(ClubRecord c)
            {
                WriteList(c.Team + TeamOffsets.PlayersAddress, c.Squad);
            }

            /// <summary>A one-entry contract list at headerAddress, the contract naming club and person.</summary>
            private void WriteContract(int headerAddress, ClubRecord club, int personBlock)
            {
                int contract = Alloc(ContractSize);
                WriteList(headerAddress, new[] { contract });
                Contract c = new Contract(contract);
                c.ClubPointer = club.Address;
                c.PersonPointer = personBlock;
            }

            private void WritePersonBlock(Person person, int block, PersonLine p, int classValue)
            {
                if (person.PersonMemoryAddress != block)
                    throw new InvalidOperationException("person block mismatch");
                W(classValue, block);
                W(p.Id, block + PersonOffsets.ID);
                WriteText(block + PersonOffsets.FirstName, p.First);
                WriteText(block + PersonOffsets.LastName, p.Last);
                person.Born = p.Born;
                if (p.Nation.HasValue) W(nations[p.Nation.Value], block + PersonOffsets.Nationality);
                personBlocks.Add(block);
            }

            private void WritePlayer(PersonLine p)
            {
                int record = Alloc(PersonSize);
                int block = record + PlayerOffsets.PersonMemoryAddress;
                W(Alloc(BlockSize), record + PlayerOffsets.SkillsAddress);
                W(Alloc(BlockSize), record + PlayerOffsets.PersonalityAddress);
                Player player = new Player(record);
                WritePersonBlock(player, block, p, ma.PlayerValue);
                player.CA = checked((short)p.CA);
                player.PA = checked((short)p.PA);
                if (p.Club.HasValue)
                {
                    ClubRecord club = clubs[p.Club.Value];
                    player.TeamAddress = club.Team;
                    club.Squad.Add(record);
                    WriteContract(record + PlayerOffsets.ContractAddress, club, block);
                }
                foreach (KeyValuePair<string, string> s in p.Settings)
                {
                    if (s.Key.Equals("sid", StringComparison.OrdinalIgnoreCase))
                        W(ParseInt(s.Value), record + PlayerOffsets.ContractId);
                    else if (!WriteNameSetting(block, s))
                        ApplySetting(player, s, p.LineNo);
                }
                activeTargets["player " + p.Id] = block;
            }

            private void WriteStaff(PersonLine p)
            {
                int record = Alloc(PersonSize);
                int block = record + StaffOffsets.PersonMemoryAddress;
                W(Alloc(BlockSize), record + StaffOffsets.SkillsAdress);
                W(Alloc(BlockSize), record + StaffOffsets.PersonalityAttributes);
                W(Alloc(BlockSize), record + StaffOffsets.StaffRolesAddress);
                Staff staff = new Staff(record);
                WritePersonBlock(staff, block, p, ma.StaffValue);
                staff.CA = p.CA;
                staff.PA = p.PA;
                if (p.Club.HasValue)
                {
                    ClubRecord club = clubs[p.Club.Value];
                    staff.Team = new Team(club.Team);
                    WriteContract(record + StaffOffsets.ContractPointer, club, block);
                }
                foreach (KeyValuePair<string, string> s in p.Settings)
                    if (!WriteNameSetting(block, s))
                        ApplySetting(staff, s, p.LineNo);
                activeTargets["staff " + p.Id] = block;
            }

            private bool WriteNameSetting(int block, KeyValuePair<string, string> s)
            {
                if (s.Key.Equals("nickname", StringComparison.OrdinalIgnoreCase))
                    WriteText(block + PersonOffsets.NickName, s.Value);
                else if (s.Key.Equals("fullname", StringComparison.OrdinalIgnoreCase))
                    WriteText(block + PersonOffsets.FullName, s.Value);
                else return false;
                return true;
            }

            /// <summary>
            /// Every table read through [address] → P, [P + BytesToSkip] → header (the FM2012 lists,
            /// persons included) gets a header; those the input does not fill are empty.
            /// </summary>
            private void WriteTables()
            {
                foreach (FieldInfo f in ma.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
                {
                    MemoryAddressAttribute a = f.GetValue(ma) as MemoryAddressAttribute;
                    if (a == null || a.Address <= 0 || a.BytesToSkip <= 0 || a.Type != MemoryAddressAttribute.CountType.FM2012)
                        continue;
                    List<int> entries = new List<int>();
                    if (ReferenceEquals(a, ma.Persons)) entries = personBlocks;
                    else if (ReferenceEquals(a, ma.Club)) entries = clubs.Values.Select(c => c.Address).ToList();
                    else if (ReferenceEquals(a, ma.Team)) entries = clubs.Values.Select(c => c.Team).ToList();
                    else if (ReferenceEquals(a, ma.Country)) entries = nations.Values.ToList();
                    int owner = Alloc(a.BytesToSkip + 4);
                    int header = Alloc(a.BaseObjectOffset + 12);
                    W(owner, a.Address);
                    W(header, owner + a.BytesToSkip);
                    WriteList(header + a.BaseObjectOffset, entries);
                }
            }

            private void WriteActive(int target)
            {
                MemoryAddressAttribute a = ma.ActiveObject;
                if (a.BytesToSkip > 0)
                {
                    int owner = Alloc(a.BytesToSkip + 4);
                    W(owner, a.Address);
                    W(target, owner + a.BytesToSkip);
                }
                else W(target, a.Address);
            }
        }

        #endregion

        #region Settings through the library's properties

        private static void ApplySetting(object target, KeyValuePair<string, string> s, int lineNo)
        {
            try
            {
                object owner = target;
                PropertyInfo property;
                string[] path = s.Key.Split('.');
                if (path.Length > 1)
                {
                    for (int i = 0; i < path.Length - 1; i++)
                    {
                        PropertyInfo step = FindProperty(owner.GetType(), path[i], false);
                        if (step == null) throw new FormatException("no property '" + path[i] + "'");
                        owner = step.GetValue(owner, null);
                    }
                    property = FindProperty(owner.GetType(), path[path.Length - 1], true);
                }
                else
                {
                    property = FindProperty(target.GetType(), s.Key, true);
                    if (property == null)
                    {
                        foreach (PropertyInfo group in AttributeGroups(target.GetType()))
                        {
                            object candidate = group.GetValue(target, null);
                            property = FindProperty(candidate.GetType(), s.Key, true);
                            if (property != null) { owner = candidate; break; }
                        }
                    }
                }
                if (property == null) throw new FormatException("no writable property '" + s.Key + "'");
                property.SetValue(owner, ConvertValue(s.Value, property.PropertyType), null);
            }
            catch (FormatException e)
            {
                throw new FormatException("line " + lineNo + ": " + s.Key + "=" + s.Value + ": " + e.Message, e);
            }
            catch (OverflowException e)
            {
                throw new FormatException("line " + lineNo + ": " + s.Key + "=" + s.Value + ": " + e.Message, e);
            }
        }

        /// <summary>The attribute views of a person: properties named ...Attributes or ...Personality.</summary>
        private static IEnumerable<PropertyInfo> AttributeGroups(Type type)
        {
            return type.GetProperties(BindingFlags.Public | BindingFlags.Instance)
                .Where(p => p.GetIndexParameters().Length == 0 && typeof(BaseObject).IsAssignableFrom(p.PropertyType)
                            && (p.Name.EndsWith("Attributes") || p.Name.EndsWith("Personality")))
                .OrderBy(p => p.MetadataToken);
        }

        /// <summary>Case-insensitive lookup that prefers the most derived declaration.</summary>
        private static PropertyInfo FindProperty(Type type, string name, bool writable)
        {
            for (Type t = type; t != null; t = t.BaseType)
            {
                PropertyInfo p = t.GetProperties(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly)
                    .FirstOrDefault(x => x.Name.Equals(name, StringComparison.OrdinalIgnoreCase) && x.GetIndexParameters().Length == 0);
                if (p != null) return (!writable || (p.CanWrite && p.GetSetMethod() != null)) ? p : null;
            }
            return null;
        }

        private static object ConvertValue(string value, Type type)
        {
            if (type.IsEnum) return Enum.Parse(type, value, true);
            if (type == typeof(DateTime)) return ParseDate(value);
            if (type == typeof(bool))
            {
                if (value == "1") return true;
                if (value == "0") return false;
                return bool.Parse(value);
            }
            if (type == typeof(string)) return value;
            return Convert.ChangeType(value, type, CultureInfo.InvariantCulture);
        }

        #endregion
    }
}
