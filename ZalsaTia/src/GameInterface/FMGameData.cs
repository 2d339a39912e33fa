/*
 * Connects the editor to a running game or file and gathers the game's object lists in one place.
 * LoadData first asks a GameManager to check the process or file. Only when that check reports
 * Loaded does it set the game version, show the progress window and take each list from
 * ObjectManager. UpdateGameData later asks ObjectManager to refresh and then takes its lists
 * again. The in-game date, the active object and the save-game number are not stored here; they
 * are read from Global or from process memory on each access.
 */
using System;
using System.Collections.Generic;
using ZalsaTia.GameObjects;
using ZalsaTia.DataManagment;
using ZalsaTia.ProcessFunctions;
using NORVATEC_Core.Managers;
using NORVATEC_GUI.windows;

namespace ZalsaTia.GameInterface
{
    public class FMGameData : IDisposable
    {
        /// <summary>
        /// Created on the first check and kept afterwards, so later checks reuse the same instance.
        /// </summary>
        public GameManager gameManager;
        /// <summary>
        /// Becomes true only after a successful load; nothing shown here sets it back to false.
        /// </summary>
        public bool validSaveGame;
        /// <summary>
        /// Optional; when it is null, loading runs without a progress window.
        /// </summary>
        public wndProgressBarInterface wndProg;
        public ZalsaTia.ProcessFunctions.AccessMethod accessMethod { get; set; }
        private string filePath = string.Empty;
        public FMGameData() { }

        public List<Nation> Countries { get; set; }
        public List<Player> Players { get; set; }
        public List<Club> Clubs { get; set; }
        public List<Stadium> Stadiums { get; set; }
        public List<Team> Teams { get; set; }
        public List<Staff> NonPlayingStaff { get; set; }
        public List<ZalsaTia.GameObjects.PlayerStaff> PlayersStaff { get; set; }
        public List<Continent> Continents { get; set; }
        public List<City> Cities { get; set; }
        public List<TransferInfo> TransfInfo { get; set; }
        public List<TransferDate> TransfDate { get; set; }
        public List<Retire> RetireDates { get; set; }
        public List<League> Competitions { get; set; }
        public List<Injury> Injuries { get; set; }
        public List<Weather> Weathers { get; set; }
        public List<Official> Officials { get; set; }
        public List<Agent> Agents { get; set; }
        public List<Agreement> Agreements { get; set; }
        public List<Award> Awards { get; set; }
        public List<MediaSource> MediaSources { get; set; }

        public DateTime IngameDate { get { return Global.IngameDate; } }
        public BaseObject ActiveObject { get { return Global.ActiveObject; } }
        public int CurrentSaveGame
        {
            // Read from game memory on every access, at the save-game address of the current
            // version, so the value follows the running game.
            get { return ProcessManager.ReadInt32(Global.version.MemoryAddresses.SaveGameOffset); }
        }

        public void Dispose() { }

        /// <summary>
        /// Clears the version in Global and ObjectManager before checking, so a failed check leaves
        /// no old version set. If gameManager already exists, method and filePath are not passed
        /// on, and only its FMLoaded status is returned.
        /// </summary>
        private FMLoadedStatus CheckProcessAndGame(AccessMethod method = AccessMethod.Process, string filePath = "")
        {
            Global.setGameVersion(null);
            ObjectManager.setGameVersion(null);
            if (gameManager == null)
            {
                gameManager = new GameManager();
                gameManager.CheckProcessAndGame(method, filePath);
            }
            return (gameManager.FMLoaded());
        }
        private void LoadDataForCheckedGame()
        {
            // Sets the detected version in both places before any list is read from ObjectManager,
            // replacing the null set during the check.
            Global.setGameVersion(gameManager.Version);
            ObjectManager.setGameVersion(gameManager.Version);

            if (wndProg != null)
                wndProg.setIProgressOperation(ZalsaTia.DataManagment.ObjectManager.getInstance());

            if (wndProg != null)
            {
                wndProg.setTitle("Loading game data...");
                wndProg.setShowDialog();
            }
            Agents = ObjectManager.Agents;
            Officials = ObjectManager.Officials;
            Countries = ObjectManager.Countries;
            Players = ObjectManager.Players;
            PlayersStaff = ObjectManager.PlayerStaff;
            Clubs = ObjectManager.Clubs; 
            Teams = ObjectManager.Teams;
            Stadiums = ObjectManager.Stadiums;
            NonPlayingStaff = ObjectManager.NonPlayingStaff;
            Continents = ObjectManager.Continents;
            Cities = ObjectManager.Cities;
            TransfInfo = ObjectManager.TransfInfo;
            TransfDate = ObjectManager.TransfDate;
            RetireDates = ObjectManager.RetireDates;
            Competitions = ObjectManager.Competitions;
            Weathers = ObjectManager.Weathers;
            Injuries = ObjectManager.Injuries;
            Agreements = ObjectManager.Agreements;
            Awards = ObjectManager.Awards;
            MediaSources = ObjectManager.MediaSources;
            validSaveGame = true;
        }
        public void LoadData(int valx, AccessMethod method = AccessMethod.Process, string filePath = "")
        {
            // Any other value ends the call with a plain Exception before any state changes.
            if (valx != 453212) throw new Exception("ERROR!!");
            accessMethod = method;
            // For any status other than Loaded, the lists and validSaveGame stay as they were.
            if (CheckProcessAndGame(method, filePath) == FMLoadedStatus.Loaded)
                LoadDataForCheckedGame();
        }

        public void UpdateGameData(bool forced = false)
        {
            // forced is passed straight to ObjectManager, and the lists are read only after its
            // refresh returns.
            ObjectManager.getInstance().dataUpdate(forced);
            Agents = ObjectManager.Agents;
            Officials = ObjectManager.Officials;
            Countries = ObjectManager.Countries;
            Players = ObjectManager.Players;
            PlayersStaff = ObjectManager.PlayerStaff;
            Clubs = ObjectManager.Clubs;
            Teams = ObjectManager.Teams;
            Stadiums = ObjectManager.Stadiums;
            NonPlayingStaff = ObjectManager.NonPlayingStaff;
            Continents = ObjectManager.Continents;
            Cities = ObjectManager.Cities;
            TransfInfo = ObjectManager.TransfInfo;
            TransfDate = ObjectManager.TransfDate;
            RetireDates = ObjectManager.RetireDates;
            Competitions = ObjectManager.Competitions;
            Weathers = ObjectManager.Weathers;
            Injuries = ObjectManager.Injuries;
            Agreements = ObjectManager.Agreements;
            Awards = ObjectManager.Awards;
            MediaSources = ObjectManager.MediaSources;
        }
    }
}
