/*
 * Applies one stored edit, a dotted property path plus a value, to game objects that are found
 * either by ID in the ObjectManager lists or built from a memory address. Callers choose an entry
 * point through the executeAction overloads. The dispatch methods turn the Destination kind into
 * one object or a list of players or staff, and each object then goes through executePlayerAction.
 * That method walks Attribute by reflection to the owning object and property. setPropertyValue
 * then parses Value into the property's type, treating a leading '+' or '-' as an offset clamped
 * by MaximumValue and MinimumValue. Exceptions raised while executing are caught and turn into a
 * false result.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows;
using System.Reflection;

using ZalsaTia.GameObjects;
using ZalsaTia.DataManagment;

using NORVATEC_Core.Managers;
using System.Globalization;
using System.Xml.Serialization;
using System.Threading;
using System.Windows.Threading;
namespace ZalsaTia.ActionsCenter
{
    /// <summary>
    /// Serializable and XmlRoot("Action") let an action be stored in XML presets. XmlSerializer
    /// needs the public parameterless constructor and the public get/set properties, because the
    /// backing fields are private.
    /// </summary>
    [Serializable()]
    [XmlRoot("Action")]
    public class FMAction
    {
        /// <summary>
        /// Selects which kind of object receives the edit, and so which branch of execute or
        /// executeByMemoryAddress runs.
        /// </summary>
        private DestinationType _Destination;
        /// <summary>
        /// ID looked up in the ObjectManager lists by the parameterless executeAction; the
        /// constructors that do not take it leave it at 0.
        /// </summary>
        private UInt32 _DestinationID;
        /// <summary>
        /// Fallback extra argument; in the team branches it is parsed as an integer that picks
        /// among the club's teams, as traced in those branches.
        /// </summary>
        private String _ExtraArg;
        private String _Attribute;
        /// <summary>
        /// Either an absolute value in text form or, when it starts with '+' or '-' and parses as
        /// an integer, an offset added to the current integer value.
        /// </summary>
        private String _Value;
        /// <summary>
        /// Upper bound for relative edits; it is parsed as an integer, and 0 or unparsable text,
        /// including the empty default, means no upper limit.
        /// </summary>
        private String _MaximumValue;
        /// <summary>
        /// Lower bound for relative edits; empty or unparsable text parses to 0, so relative edits
        /// then never go below zero.
        /// </summary>
        private String _MinimumValue;
        
        /// <summary>
        /// Leaves every field at its default, so MaximumValue and MinimumValue are null until set;
        /// the bound parsing in setPropertyValue treats null like empty text.
        /// </summary>
        public FMAction() { }

        /// <summary>
        /// Leaves DestinationID at 0 and ExtraArg null; the bounds start empty, so relative edits
        /// are only capped below, at 0.
        /// </summary>
        public FMAction(DestinationType Dest, String att, String val)
        {
            _Destination = Dest;
            _Attribute = att;
            _Value = val;
            _MaximumValue = "";
            _MinimumValue = "";
        }

        public FMAction(DestinationType Dest, String att, String val, UInt32 destID)
        {
            _Destination = Dest;
            _Attribute = att;
            _Value = val;
            _DestinationID = destID;

            _MaximumValue = "";
            _MinimumValue = "";
        }

        /// <summary>
        /// Sets every field except the bounds, which start empty.
        /// </summary>
        public FMAction(DestinationType Dest, String att, String val, UInt32 destID, String extra)
        {
            _Destination = Dest;
            _Attribute = att;
            _Value = val;
            _DestinationID = destID;
            _ExtraArg = extra;

            _MaximumValue = "";
            _MinimumValue = "";
        }

        public DestinationType Destination
        {
            get { return _Destination; }
            set { _Destination = value; }
        }

        /// <summary>
        /// Maps the destination kind to the class of object its edits land on. Group kinds map to
        /// their member class: TeamPlayers gives Player, and both staff-group kinds give Staff.
        /// Kinds not listed return null.
        /// </summary>
        public Type getTypeOfDestination()
        {
            switch(_Destination)
            {
                case DestinationType.Player:
                case DestinationType.TeamPlayers:
                    return typeof(ZalsaTia.GameObjects.Player);
                case DestinationType.Staff:
                case DestinationType.ClubStaffMembers:
                case DestinationType.TeamStaffMembers:
                    return typeof(ZalsaTia.GameObjects.Staff);
                case DestinationType.PlayerStaff:
                    return typeof(ZalsaTia.GameObjects.PlayerStaff);
                case DestinationType.HumanPlayer:
                    return typeof(ZalsaTia.GameObjects.Gamer);
                case DestinationType.City:
                    return typeof(ZalsaTia.GameObjects.City);
                case DestinationType.Club:
                    return typeof(ZalsaTia.GameObjects.Club);
                case DestinationType.Team:
                    return typeof(ZalsaTia.GameObjects.Team);
                case DestinationType.Nation:
                    return typeof(ZalsaTia.GameObjects.Nation);
                default:
                    return null;
            }
        }

        /// <summary>
        /// Static form of the same mapping, for callers that hold only a DestinationType value.
        /// </summary>
        public static Type getTypeOfDestination(DestinationType t)
        {
            switch (t)
            {
                case DestinationType.Player:
                case DestinationType.TeamPlayers:
                    return typeof(ZalsaTia.GameObjects.Player);
                case DestinationType.Staff:
                case DestinationType.ClubStaffMembers:
                case DestinationType.TeamStaffMembers:
                    return typeof(ZalsaTia.GameObjects.Staff);
                case DestinationType.PlayerStaff:
                    return typeof(ZalsaTia.GameObjects.PlayerStaff);
                case DestinationType.HumanPlayer:
                    return typeof(ZalsaTia.GameObjects.Gamer);
                case DestinationType.City:
                    return typeof(ZalsaTia.GameObjects.City);
                case DestinationType.Club:
                    return typeof(ZalsaTia.GameObjects.Club);
                case DestinationType.Team:
                    return typeof(ZalsaTia.GameObjects.Team);
                case DestinationType.Nation:
                    return typeof(ZalsaTia.GameObjects.Nation);
                default:
                    return null;
            }
        }

        public String Attribute
        {
            get { return _Attribute; }
            set { _Attribute = value; }
        }

        public String MaximumValue
        {
            get { return _MaximumValue; }
            set { _MaximumValue = value; }
        }

        public String MinimumValue
        {
            get { return _MinimumValue; }
            set { _MinimumValue = value; }
        }

        public String Value
        {
            get { return _Value; }
            set { _Value = value; }
        }

        public UInt32 DestinationID
        {
            get { return _DestinationID; }
            set { _DestinationID = value; }
        }

        public String ExtraArg
        {
            get { return _ExtraArg; }
            set { _ExtraArg = value; }
        }

        /// <summary>
        /// Compact text used in the debug log; for example, Destination Club, Attribute "A.B" and
        /// Value "+5" give "SET Club A.B TO +5". The bounds and the extra argument are left out.
        /// </summary>
        public override string ToString()
        {
            return "SET " + _Destination + " " + _Attribute + " TO " + _Value;
        }

        /// <summary>
        /// Upper-case display label for the destination; kinds without a case return the empty
        /// string.
        /// </summary>
        public string getDestinationName()
        {
            string destinationname = "";
            switch (_Destination)
            {
                case DestinationType.Player:
                    destinationname = "PLAYER";
                    break;
                case DestinationType.TeamPlayers:
                    destinationname = "TEAM PLAYERS";
                    break;
                case DestinationType.City:
                    destinationname = "CITY";
                    break;
                case DestinationType.Club:
                    destinationname = "CLUB";
                    break;
                case DestinationType.HumanPlayer:
                    destinationname = "HUMAN";
                    break;
                case DestinationType.PlayerStaff:
                    destinationname = "PLAYERSTAFF";
                    break;
                case DestinationType.Staff:
                    destinationname = "STAFF";
                    break;
                case DestinationType.Team:
                    destinationname = "TEAM";
                    break;
                case DestinationType.Nation:
                    destinationname = "NATION";
                    break;
                case DestinationType.ClubStaffMembers:
                    destinationname = "CLUB COACHES";
                    break;
                case DestinationType.TeamStaffMembers:
                    destinationname = "TEAM COACHES";
                    break;
            }
            return destinationname;
        }

        /// <summary>
        /// Runs against the given ID and extra argument, ignoring the stored DestinationID and
        /// ExtraArg.
        /// </summary>
        public bool executeAction(uint destID, String extra)
        {
            return execute(destID, extra);
        }

        /// <summary>
        /// Builds the target from a raw address instead of an ID lookup and always uses the stored
        /// ExtraArg. originType tells the staff-group branches what kind of object the address
        /// points at.
        /// </summary>
        public bool executeActionByMemoryAddress(int address, DestinationType? originType)
        {
            return executeByMemoryAddress(address, _ExtraArg, originType);            
        }

        /// <summary>
        /// Overrides only the ID; the stored ExtraArg still chooses the team.
        /// </summary>
        public bool executeAction(uint destID)
        {
            return execute(destID, _ExtraArg);
        }

        /// <summary>
        /// Uses only stored fields, so a deserialized action can run without extra input.
        /// </summary>
        public bool executeAction()
        {
            return execute(_DestinationID, _ExtraArg);
        }

        /// <summary>
        /// Wraps the address in a new game object of the matching class and applies the action. The
        /// bool returned is whatever the chosen helper returned, or false if no case matches.
        /// </summary>
        bool executeByMemoryAddress(int address, String extra, DestinationType? originType)
        {
            try
            {
                bool executed = false;

                switch (_Destination)
                {                    
                    case DestinationType.Player:
                        Player p = new Player(address);
                        executed = executePlayerAction(p);
                        break;
                    case DestinationType.TeamPlayers:
                        // teamArg is declared here and reused by the TeamStaffMembers case below.
                        int teamArg;
                        // A numeric ExtraArg here is 1-based: 0 collects the players of every
                        // team, 1..N picks Teams[n-1], and any other number leaves listply null so
                        // nothing runs. For a club with 3 teams, "2" uses Teams[1] and "4" does
                        // nothing.
                        if (int.TryParse(extra, out teamArg))
                        {
                            Club clb = new Club(address);                            
                            List<Player> listply = null;
                            if (teamArg == 0)
                            {
                                listply = new List<Player>();
                                foreach (Team t in clb.Teams)
                                    listply.AddRange(t.Players);
                            }
                            else if (teamArg > 0 && teamArg <= clb.Teams.Length)
                            {
                                listply = clb.Teams[teamArg-1].Players;
                            }

                            // A null or empty list skips execution and leaves executed false.
                            if (listply != null && listply.Count > 0)
                                executed = executeTeamPlayersAction(listply);
                        }
                        else
                        {
                            // A non-numeric or null ExtraArg falls back to the first team's
                            // players.
                            Club clb = new Club(address);
                            List<Player> l = clb.Teams[0].Players;
                            executed = executeTeamPlayersAction(l);
                        }
                        break;
                    case DestinationType.City:
                        executed = executePlayerAction(new City(address));
                        break;
                    case DestinationType.Nation:
                        executed = executePlayerAction(new Nation(address));
                        break;
                    case DestinationType.Club:
                        executed = executePlayerAction(new Club(address));
                        break;
                    case DestinationType.HumanPlayer:
                        executed = executePlayerAction(new Gamer(address));
                        break;
                    case DestinationType.PlayerStaff:
                        executed = executePlayerAction(new PlayerStaff(address));
                        break;
                    case DestinationType.Staff:
                        executed = executePlayerAction(new Staff(address));
                        break;
                    case DestinationType.Team:
                        executed = executePlayerAction(new Team(address));
                        break;
                    case DestinationType.ClubStaffMembers:
                        // When the caller reports that the address came from a Staff or Gamer
                        // object, the address is a single person and is edited alone rather than
                        // read as a club.
                        if(originType.HasValue && originType.Value == DestinationType.Staff)
                        {
                            executed = executePlayerAction(new Staff(address));
                        }
                        else if(originType.HasValue && originType.Value == DestinationType.Gamer)
                        {
                            executed = executePlayerAction(new Gamer(address));
                        }
                        else
                        {
                            // Otherwise the address is read as a club. Every non-null club-level
                            // group is gathered first (scouts, directors, chairman, coaches,
                            // physios), then each team's manager in team order.
                            Club c = new Club(address);
                            List<Staff> l = new List<Staff>();
                            if (c.Scouts != null)
                                l.AddRange(c.Scouts);
                            if (c.ManDirectors != null)
                                l.AddRange(c.ManDirectors);
                            if (c.Chairman != null)
                                l.Add(c.Chairman);

                            if (c.Coaches != null)
                                l.AddRange(c.Coaches);
                            if (c.Physio != null)
                                l.AddRange(c.Physio);

                            foreach (Team t in c.Teams)
                            {
                                if (t.Manager != null)
                                    l.Add(t.Manager);
                            }
                            // The result reflects only the last member processed, as
                            // executeStaffListAction returns the last outcome.
                            executed = executeStaffListAction(l);
                        }
                        break;
                    case DestinationType.TeamStaffMembers:
                        // Same originType rule as the club-wide case: a Staff or Gamer origin
                        // means a single person.
                        if(originType.HasValue && originType.Value == DestinationType.Staff)
                        {
                            executed = executePlayerAction(new Staff(address));
                        }
                        else if(originType.HasValue && originType.Value == DestinationType.Gamer)
                        {
                            executed = executePlayerAction(new Gamer(address));
                        }
                        else if(int.TryParse(extra, out teamArg))
                        {
                            // Unlike TeamPlayers, a numeric ExtraArg here indexes Teams directly
                            // from 0. An index outside the array throws and lands in the catch
                            // below, which returns false.
                            Club c = new Club(address);
                            if (c.Teams != null && c.Teams.Length > 0 && c.Teams[teamArg] != null)
                            {
                                Team t = c.Teams[teamArg];
                                // Collects the club-wide coaches and physios plus only the chosen
                                // team's manager.
                                List<Staff> l = new List<Staff>();
                                if (c.Coaches != null)
                                    l.AddRange(c.Coaches);
                                if (c.Physio != null)
                                    l.AddRange(c.Physio);
                                if (t.Manager != null)
                                    l.Add(t.Manager);
                                executed = executeStaffListAction(l);
                            }
                        }
                        else
                        {
                            // A non-numeric ExtraArg uses the first team, gathering the same
                            // groups.
                            Club c = new Club(address);
                            if (c.Teams != null && c.Teams.Length > 0 && c.Teams[0] != null)
                            {
                                Team t = c.Teams[0];
                                List<Staff> l = new List<Staff>();
                                if (c.Coaches != null)
                                    l.AddRange(c.Coaches);
                                if (c.Physio != null)
                                    l.AddRange(c.Physio);
                                if (t.Manager != null)
                                    l.Add(t.Manager);
                                executed = executeStaffListAction(l);
                            }
                        }
                        break;
                }
                // Stays false when the destination kind has no case here or no target was
                // processed.
                return executed;
            }
            catch (Exception ex)
            {
                // The dialog is posted through the application dispatcher so it appears on the UI
                // thread even when this runs on a worker thread; this call does not wait for it.
                Application.Current.Dispatcher.BeginInvoke(DispatcherPriority.Normal, (DispatcherOperationCallback)delegate { MessageBox.Show("An unexpected error occurred, please send the error.log file that was created in NORVATEC folder to support@helpdesk.example", "ERROR - Data Update Thread", MessageBoxButton.OK, MessageBoxImage.Error); return null; }, null);
                // The exception details go to the error log before the failure is reported as
                // false.
                NORVATECLogger.createErrorLog(ex);
                return false;
            }
        }

        /// <summary>
        /// Finds the target by ID in the ObjectManager lists. List.Find returns null when no entry
        /// matches, and executePlayerAction turns a null target into false. Branches that read a
        /// club's members instead throw on a missing club and end in the catch.
        /// </summary>
        bool execute(uint dest, String extra)
        {
            try
            {
                bool executed = false;

                switch (_Destination)
                {
                    case DestinationType.Player:                        
                        Player p = ObjectManager.Players.Find(delegate(Player player) { return player.ID == dest; });
                        executed = executePlayerAction(p);                        
                        break;
                    case DestinationType.TeamPlayers:
                        int teamIndex;
                        // Here a numeric ExtraArg indexes Teams from 0, so "1" picks the second
                        // team; unlike the address path there is no value that selects all teams.
                        if (int.TryParse(extra, out teamIndex))
                        {
                            Club c = ObjectManager.Clubs.Find(delegate(Club player) { return player.ID == dest; });
                            List<Player> l = c.Teams[teamIndex].Players;                            
                            executed = executeTeamPlayersAction(l);
                        }
                        else
                        {
                            // A non-numeric or null ExtraArg uses the first team's players.
                            Club c = ObjectManager.Clubs.Find(delegate(Club player) { return player.ID == dest; });
                            List<Player> l = c.Teams[0].Players;
                            executed = executeTeamPlayersAction(l);
                        }
                        break;
                    case DestinationType.City:
                        executed = executePlayerAction(ObjectManager.Cities.Find(delegate(City player) { return player.ID == dest; }));
                        break;
                    case DestinationType.Nation:
                        executed = executePlayerAction(ObjectManager.Countries.Find(delegate(Nation player) { return player.ID == dest; }));
                        break;
                    case DestinationType.Club:
                        executed = executePlayerAction(ObjectManager.Clubs.Find(delegate(Club player) { return player.ID == dest; }));                        
                        break;
                    case DestinationType.HumanPlayer:
                        // HumanPlayer targets are searched in ObjectManager.Gamers, with the
                        // predicate typed as Staff.
                        executed = executePlayerAction(ObjectManager.Gamers.Find(delegate(Staff player) { return player.ID == dest; }));                        
                        break;
                    case DestinationType.PlayerStaff:
                        executed = executePlayerAction(ObjectManager.PlayerStaff.Find(delegate(PlayerStaff player) { return player.ID == dest; }));                        
                        break;
                    case DestinationType.Staff:
                        executed = executePlayerAction(ObjectManager.NonPlayingStaff.Find(delegate(Staff player) { return player.ID == dest; }));
                        break;
                    case DestinationType.Team:
                        // A team is edited only when ExtraArg parses: the club is found by ID and
                        // the team chosen by 0-based index. Otherwise executed stays false.
                        int teamArg;
                        if (int.TryParse(extra, out teamArg))
                        {
                            executed = executePlayerAction(ObjectManager.Clubs.Find(delegate(Club player) { return player.ID == dest; }).Teams[teamArg]);
                        }
                        break;
                    case DestinationType.ClubStaffMembers:
                        // Same gathering as the address path: club-level groups first, then each
                        // team's manager.
                        Club cl = ObjectManager.Clubs.Find(delegate(Club t) { return t.ID == dest; });
                        List<Staff> ll = new List<Staff>();
                        if (cl.Scouts != null)
                            ll.AddRange(cl.Scouts);
                        if (cl.ManDirectors != null)
                            ll.AddRange(cl.ManDirectors);
                        if (cl.Chairman != null)
                            ll.Add(cl.Chairman);

                        if (cl.Coaches != null)
                            ll.AddRange(cl.Coaches);
                        if (cl.Physio != null)
                            ll.AddRange(cl.Physio);

                        foreach (Team t in cl.Teams)
                        {
                            if (t.Manager != null)
                                ll.Add(t.Manager);
                        }
                        executed = executeStaffListAction(ll);
                        break;
                    case DestinationType.TeamStaffMembers:
                        // A numeric ExtraArg is a 0-based team index; the club's coaches and
                        // physios plus that team's manager are edited.
                        if (int.TryParse(extra, out teamArg))
                        {
                            Club cll = ObjectManager.Clubs.Find(delegate(Club t) { return t.ID == dest; });
                            if (cll.Teams != null && cll.Teams.Length > 0 && cll.Teams[teamArg] != null)
                            {
                                Team t = cll.Teams[teamArg];
                                List<Staff> l = new List<Staff>();

                                if (cll.Coaches != null)
                                    l.AddRange(cll.Coaches);
                                if (cll.Physio != null)
                                    l.AddRange(cll.Physio);
                                if (t.Manager != null)
                                    l.Add(t.Manager);
                                executed = executeStaffListAction(l);
                            }
                        }
                        else
                        {
                            // A non-numeric or null ExtraArg uses the first team.
                            Club cll = ObjectManager.Clubs.Find(delegate(Club t) { return t.ID == dest; });
                            if (cll.Teams != null && cll.Teams.Length > 0 && cll.Teams[0] != null)
                            {
                                Team t = cll.Teams[0];
                                List<Staff> l = new List<Staff>();

                                if (cll.Coaches != null)
                                    l.AddRange(cll.Coaches);
                                if (cll.Physio != null)
                                    l.AddRange(cll.Physio);
                                if (t.Manager != null)
                                    l.Add(t.Manager);
                                executed = executeStaffListAction(l);
                            }
                        }
                        break;
                }
                return executed;
            }
            catch (Exception ex)
            {
                Application.Current.Dispatcher.BeginInvoke(DispatcherPriority.Normal, (DispatcherOperationCallback)delegate { MessageBox.Show("An unexpected error occurred, please send the error.log file that was created in NORVATEC folder to support@helpdesk.example", "ERROR - Data Update Thread", MessageBoxButton.OK, MessageBoxImage.Error); return null; }, null);
                NORVATECLogger.createErrorLog(ex);
                return false;
            }
        }

        /// <summary>
        /// Applies the action to each player in order. Every player is attempted, but the return
        /// value is the last player's result: an earlier failure followed by a later success
        /// returns true, and an empty list returns false.
        /// </summary>
        private bool executeTeamPlayersAction(List<Player> list)
        {
            bool executed = false; 

            foreach (Player p in list)
            {
                executed = executePlayerAction(p);
            }
            return executed;
        }

        /// <summary>
        /// Same rule for staff lists: every member is attempted, and the last result is returned.
        /// </summary>
        private bool executeStaffListAction(List<Staff> list)
        {
            bool executed = false;

            foreach (Staff p in list)
            {
                executed = executePlayerAction(p);
            }
            return executed;
        }
        
        /// <summary>
        /// Applies the action to one object of any game class, not only players. A null target
        /// returns false without logging. The method returns true only when the property was found
        /// and setPropertyValue reports ActionExecuted.
        /// </summary>
        private bool executePlayerAction(BaseObject pl)
        {
            if (pl != null)
            {
                // With ActionManager.DEBUG on, a record of the action, the target's type, its
                // address in hex and its ToString text is written to the actions log before the
                // change.
                if (ActionManager.DEBUG)
                {
                    StringBuilder sb = new StringBuilder();
                    sb.Append("\n-----------------------------------------------------------------------");
                    sb.Append("\nExecuting Action \"" + this.ToString() + "\" into Object of type: " + pl.GetType() + " with memory address: " + pl.MemoryAddress.ToString("X"));
                    sb.Append("\nObject affected ToString(): " + pl.ToString());
                    sb.Append("\n-----------------------------------------------------------------------");
                    ActionManager.createActionsLog(sb.ToString());
                }
                try
                {
                    Type t = pl.GetType();

                    // Attribute is a dot-separated path from the target; "A.B" means property B of
                    // the object held in property A. A null Attribute throws here and reaches the
                    // catch.
                    String[] attributes = _Attribute.Split(new Char[] { '.' });
                    List<String> listatts = new List<String>();
                    foreach (String s in attributes)
                        listatts.Add(s);

                    if (attributes != null)
                    {
                        object desti = null;
                        // desti receives the object that owns the final property, which is the
                        // object setPropertyValue writes to.
                        PropertyInfo pr = getProperty(pl, listatts, out desti);
                        
                        // A path that resolves to no property returns false without a message.
                        if (pr != null)
                            if (setPropertyValue(pr, desti) == ActionReturnType.ActionExecuted)
                                return true;
                    }
                }
                catch (Exception)
                {
                    // A reflection failure while resolving the path shows a message box directly,
                    // without logging, and the method then returns false.
                    MessageBox.Show("Your preset has an error, and NORVATEC cannot execute this action.");
                }
            }
            return false;
        }

        /// <summary>
        /// Converts Value to the property's type and writes it to destination. It returns
        /// ActionFailedReadOnly when the property has no setter or the Finances object is not
        /// valid, and ActionFailed after logging any exception.
        /// </summary>
        private ActionReturnType setPropertyValue(PropertyInfo prop, object destination)
        {
            try
            {
                bool executeProperty = false;

                // Finances targets are matched by type name and written only when their IsValid
                // flag is set; other targets are always eligible.
                if (destination.GetType().Name.Equals("Finances"))
                {
                    if (((Finances)destination).IsValid)
                        executeProperty = true;
                }
                else
                {
                    executeProperty = true;
                }

                String val = this.Value;

                if (prop.CanWrite)
                {
                    if (executeProperty)
                    {
                        // An empty Value skips the integer step, and every parse in the type
                        // switch then fails, so nothing is written. A null Value throws here and
                        // is logged as ActionFailed.
                        if (this.Value.Length > 0)
                        {

                            int valueToAdd = 0;
                            // The integer step runs only when both Value and the current property
                            // value parse as Int32; otherwise val stays the raw Value text.
                            if (Int32.TryParse(this.Value, out valueToAdd))
                            {
                                object currentValue = prop.GetValue(destination, null);
                                int newValue = 0;

                                // A current value that is not an integer, such as a Double of 2.5
                                // or a Boolean, skips the offset logic, so "+10" is later parsed
                                // as an absolute 10. A null current value throws and is logged.
                                if (Int32.TryParse(currentValue.ToString(), out newValue))
                                {
                                    int maximum = -1;
                                    int minimum = -1;

                                    // TryParse writes 0 on failure, so the -1 starting values
                                    // never survive; an empty bound becomes 0.
                                    Int32.TryParse(this.MaximumValue, out maximum);
                                    Int32.TryParse(this.MinimumValue, out minimum);

                                    // Only a leading '+' or '-' makes the edit relative; a plain
                                    // number such as "30" is written unchanged.
                                    if (this.Value[0] == '+' || this.Value[0] == '-')
                                    {
                                        // Examples: a current value of 50 with Value "+20" and
                                        // MaximumValue "60" gives 70, clamped to 60. A current
                                        // value of 5 with Value "-10" and MinimumValue "" gives
                                        // -5, raised to the parsed minimum of 0. The minimum is
                                        // not checked when the maximum has already clamped.
                                        valueToAdd = newValue + valueToAdd;

                                        if (maximum > 0 && valueToAdd > maximum)
                                            valueToAdd = maximum;
                                        else if (valueToAdd < minimum)
                                            valueToAdd = minimum;
                                    }

                                    // The result then goes through the type switch, so a result
                                    // outside the range of a Byte, SByte or Int16 property fails
                                    // to parse and leaves the property unchanged.
                                    val = "" + valueToAdd;
                                }
                            }
                        }

                        // Dispatches on the property type's short name; types not listed, such as
                        // String, are left unchanged.
                        switch (prop.PropertyType.Name)
                        {
                            case "Boolean":
                                bool bval;
                                if (bool.TryParse(val, out bval))
                                    prop.SetValue(destination, bval, null);
                                break;
                            case "DateTime":
                                DateTime dt;
                                // Dates are read with the es-ES culture, so numeric dates are
                                // taken day first whatever the machine's culture.
                                if (DateTime.TryParse(val, CultureInfo.CreateSpecificCulture("es-ES"), DateTimeStyles.None, out dt))
                                    prop.SetValue(destination, dt, null);
                                break;
                            case "SByte":
                                sbyte sbyteV;
                                if (SByte.TryParse(val, out sbyteV))
                                    prop.SetValue(destination, sbyteV, null);
                                break;
                            case "Double":
                                double dval;
                                if (double.TryParse(val, out dval))
                                    prop.SetValue(destination, dval, null);
                                break;
                            case "Byte":
                                byte byteval;
                                if (byte.TryParse(val, out byteval))
                                    prop.SetValue(destination, byteval, null);
                                break;
                            case "Int16":
                                short sval;
                                if (short.TryParse(val, out sval))
                                    prop.SetValue(destination, sval, null);
                                break;
                            case "Int32":
                                int intval;
                                if (int.TryParse(val, out intval))
                                    prop.SetValue(destination, intval, null);
                                break;
                            case "Int64":
                                Int64 longval;
                                if (Int64.TryParse(val, out longval))
                                    prop.SetValue(destination, longval, null);
                                break;
                        }
                        // Reached whether or not the switch wrote a value, so a parse failure or
                        // an unlisted type still counts as executed.
                        return ActionReturnType.ActionExecuted;
                    }
                    else
                        return ActionReturnType.ActionFailedReadOnly;
                }
                else
                    return ActionReturnType.ActionFailedReadOnly;
            }
            catch (Exception e)
            {
                // Exceptions from reflection or conversion are logged and reported as ActionFailed
                // rather than thrown.
                NORVATECLogger.createErrorLog(e);
                return ActionReturnType.ActionFailed;
            }
        }

        private PropertyInfo getProperty3(Object origin, List<String> attributes, out object desti)
        {
            Object or = origin;
            Type t = origin.GetType();
            PropertyInfo originalpr = null;

            if (attributes.Count == 1)
            {
                originalpr = t.GetProperty(attributes[0]);
            }
            else
            {
                for (int j = 0; j < attributes.Count-1; j++)
                {
                    originalpr = t.GetProperty(attributes[j]);
                    or = originalpr.GetValue(or, null);
                }
            }

            desti = or;
            return originalpr;
        }

        /// <summary>
        /// Resolves the dotted path from origin. It returns the PropertyInfo of the last segment
        /// and, through desti, the object that owns it. Each segment is looked up by name on the
        /// current type, and every segment but the last is read to step into the next object and
        /// its type. For "A.B" on an object x, A is found on x's type, desti becomes x.A, and the
        /// PropertyInfo for B on x.A's type is returned.
        /// </summary>
        private PropertyInfo getProperty(Object origin, List<String> attributes, out object desti)
        {
            Object or = origin;
            Type t = origin.GetType();
            PropertyInfo originalpr = null;

            if (attributes.Count == 1)
            {
                // A single segment is looked up on origin with no type-name fallback, and desti
                // stays origin; an unknown name returns null.
                originalpr = t.GetProperty(attributes[0]);
            }
            else
            {
                for (int j = 0; j < attributes.Count; j++)
                {
                    originalpr = t.GetProperty(attributes[j]);
                    if(originalpr == null) //Case for non supported attributes such as personality that refers to Personality (class), but the VM is supported as Gamer (which actually delegates to Human!)
                    {
                        foreach(PropertyInfo ip in t.GetProperties())
                        {
                            if(ip.PropertyType.Name.Equals(attributes[j]))
                            {
                                originalpr = ip;
                                break;
                            }
                        }
                    }
                    // The last segment is only resolved, not read. A segment that matches neither
                    // a property name nor a property type name leaves originalpr null, and reading
                    // it here throws; a null intermediate value throws at GetType. Both reach the
                    // caller's catch.
                    if(j < attributes.Count-1)
                    {
                        or = originalpr.GetValue(or, null);
                        t = or.GetType();
                    }
                }
            }

            desti = or;
            return originalpr;
        }

        private PropertyInfo getProperty2(Object origin, List<String> attributes, out object desti)
        {
            Type t = origin.GetType();

            desti = null;
            foreach (PropertyInfo p in t.GetProperties())
            {
                if (p.Name.Equals(attributes[0], StringComparison.InvariantCultureIgnoreCase))
                {
                    if (attributes.Count > 1)
                    {
                        attributes.RemoveAt(0);
                        Object newOrigin = p.GetValue(origin, null);
                        Type tipo = p.PropertyType;
                        desti = newOrigin;
                        return getProperty(newOrigin, attributes, out desti);
                    }
                    else
                    {
                        desti = origin;
                        return p;
                    }
                }
            }
            return null;
        }
    }
}
