/*
 * Loads a running game's in-memory tables into static lists on a background thread and reports
 * progress through the events declared here. Each table is reached from a MemoryAddressAttribute
 * of the active FMSupportedVersion: a static address is followed to a pointer array, an entry
 * count is read, and each pointer is passed to the int constructor of the target type through
 * reflection. worker_DoWork clears every list and refills them in a fixed order, ending by setting
 * DataLoaded; dataUpdate later rereads only persons, retirements and transfers. The version must
 * be set by Load or setGameVersion before any read, since the readers dereference it.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using ZalsaTia.Attributes;
using ZalsaTia.Offsets;
using ZalsaTia.GameObjects;
using ZalsaTia.Scouting;
using System.ComponentModel;
using NORVATEC_GUI.Core.Exporters;

namespace ZalsaTia.DataManagment
{

  /// <summary>
  /// Class to help get in-game objects (teams, players,...) into new lists in RAM.
  /// </summary>
  public class ObjectManager : IProgressOperation
  {
    #region IProgress
    private int _current;
    /// <summary>
    /// Starting total reported before the first reader runs; worker_DoWork sets it to 18 and each
    /// reader then overwrites it with its own entry count.
    /// </summary>
    private int _total = 23345;
    private string _currentText;
    private string _title;
    private bool _isCancelationPending;
    private bool _indeterminate;

    /// <summary>
    /// The progress setters are called from worker_DoWork, so these events fire on the
    /// BackgroundWorker's thread, and UI handlers must marshal to the UI thread themselves.
    /// </summary>
    protected virtual void OnProgressChanged(EventArgs e)
    {
        if (ProgressChanged != null)
            this.ProgressChanged(this, e);
    }

    // Set whether the progress indicator is indeterminate or not.
    public bool Indeterminate
    {
        get
        {
            return _indeterminate;
        }
        private set
        {
            _indeterminate = value;
            OnProgressIndeterminateChanged(EventArgs.Empty);
        }
    }

    protected virtual void OnProgressTotalChanged(EventArgs e)
    {
        if (ProgressTotalChanged != null)
            this.ProgressTotalChanged(this, e);
    }

    public string Title
    {
        get
        {
            return _title;
        }
        private set
        {
            _title = value;
        }
    }
    public int Total
    {
        get
        {
            return _total;
        }
        // Raises ProgressTotalChanged on every assignment, which happens once per reader call as
        // each table's count is read.
        private set
        {
            _total = value;
            OnProgressTotalChanged(EventArgs.Empty);
        }
    }
    public string CurrentText
    {
        get
        {
            return _currentText;
        }
        private set
        {
            _currentText = value;
            OnProgressChanged(EventArgs.Empty);
        }
    }
    public int Current
    {
        get
        {
            return _current;
        }
        // Each assignment raises ProgressChanged; the readers throttle their updates so this fires
        // about once every 50 entries rather than once per entry.
        private set
        {
            _current = value;
            OnProgressChanged(EventArgs.Empty);
        }
    }

    /// <summary>
    /// Runs the same load as Load but with whatever version is already stored, so setGameVersion or
    /// an earlier Load must have set it first.
    /// </summary>
    public void Start()
    {
        var worker = new BackgroundWorker();
        worker.DoWork += worker_DoWork;
        worker.RunWorkerCompleted += worker_RunWorkerCompleted;
        worker.RunWorkerAsync();
    }

    /// <summary>
    /// Cancel the progress operation.
    /// </summary>
    public void CancelAsync()
    {
        _isCancelationPending = true;
    }

    /// <summary>
    /// BackgroundWorker raises this even when DoWork throws, so Complete fires after a failed load
    /// too, with DataLoaded set to WrongGameVersion.
    /// </summary>
    private void worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
    {
        if (e.Error != null)
            DataLoaded = GameLoadedStatus.WrongGameVersion;
        OnComplete(EventArgs.Empty);
    }

    /// <summary>
    /// The operation percent has changed.
    /// </summary>
    public event EventHandler ProgressChanged;
    /// <summary>
    /// The operation total has changed.
    /// </summary>
    public event EventHandler ProgressTotalChanged;

    /// <summary>
    /// The operation has changed whether it's indeterminate or not.
    /// </summary>
    public event EventHandler ProgressIndeterminateChanged;
    /// <summary>
    /// The operation has changed whether it's indeterminate or not.
    /// </summary>
    protected virtual void OnProgressIndeterminateChanged(EventArgs e)
    {
        if (ProgressIndeterminateChanged != null)
            this.ProgressIndeterminateChanged(this, e);
    }
    /// <summary>
    /// The operation is complete.
    /// </summary>
    public event EventHandler Complete;
    /// <summary>
    /// The operation is complete.
    /// </summary>
    protected virtual void OnComplete(EventArgs e)
    {
        if (Complete != null)
            this.Complete(this, e);
    }
    #endregion

    /// <summary>
    /// Lazily created shared instance; the data lists themselves are static, so every ObjectManager
    /// instance reads and writes the same lists.
    /// </summary>
    static ObjectManager _currInstance = null;

    /// <summary>
    /// Returns instance of this manager. It should be used to get the instance of this class.
    /// </summary>
    internal static ObjectManager getInstance()
    {
      if (_currInstance == null)
        _currInstance = new ObjectManager();
      return _currInstance;
    }

    public static void setGameVersion(FMSupportedVersion gameVer)
    {
      version = gameVer;
    }


    /// <summary>
    /// The players loaded in the game memory.
    /// </summary>
    public static List<Player> Players;
    /// <summary>
    /// Maps a player's PlayerSID to the memory address of the Player object; when two players share
    /// an SID only the first one read is kept.
    /// </summary>
    public static Dictionary<int,int> PlayerSIDs;

    /// <summary>
    /// The officials loaded in the game memory.
    /// </summary>
    public static List<Official> Officials;

    /// <summary>
    /// The clubs loaded in the game memory.
    /// </summary>
    public static List<Club> Clubs;

    /// <summary>
    /// The national teams loaded in the game memory.
    /// </summary>
    public static List<Team> Teams;

    /// <summary>
    /// The stadiums loaded in the game memory.
    /// </summary>
    public static List<Stadium> Stadiums;

    /// <summary>
    /// The Non-Playing-Staff loaded in the game memory. "Staff" only.
    /// </summary>
    public static List<Staff> NonPlayingStaff;

    /// <summary>
    /// The gamers loaded in the game memory. "Staff" only.
    /// </summary>
    public static List<Staff> Gamers;

    /// <summary>
    /// The person= PlayerStaff loaded in the game memory. "Player"s only.
    /// </summary>
    public static List<PlayerStaff> PlayerStaff;

    /// <summary>
    /// The transfer's informations loaded in the game memory.
    /// </summary>
    public static List<TransferInfo> TransfInfo;

    /// <summary>
    /// The transfer's dates loaded in the game memory.
    /// </summary>
    public static List<TransferDate> TransfDate;

    /// <summary>
    /// The retire's informations loaded in the game memory.
    /// </summary>
    public static List<Retire> RetireDates;

    public static List<PlayerRating> PlayersRatings;

    /// <summary>
    /// The training plans loaded in the game memory.
    /// </summary>
    public static List<Training> TrainingPlans;
      
    /// <summary>
    /// The agents loaded in the game memory.
    /// </summary>
    public static List<Agent> Agents;
    /// <summary>
    /// The awards loaded in the game memory.
    /// </summary>
    public static List<Award> Awards;
    /// <summary>
    /// The competitions loaded in the game memory.
    /// </summary>
    public static List<League> Competitions;
    /// <summary>
    /// The countries loaded in the game memory.
    /// </summary>
    public static List<Nation> Countries;
    /// <summary>
    /// The continents loaded in the game memory.
    /// </summary>
    public static List<Continent> Continents;
    /// <summary>
    /// The cities loaded in the game memory.
    /// </summary>
    public static List<City> Cities;
    /// <summary>
    /// The languages loaded in the game memory.
    /// </summary>
    public static List<Language> Languages;
    /// <summary>
    /// The weathers loaded in the game memory.
    /// </summary>
    public static List<Weather> Weathers;
    /// <summary>
    /// The sources of media loaded in the game memory.
    /// </summary>
    public static List<MediaSource> MediaSources;
    /// <summary>
    /// The injuries loaded in the game memory.
    /// </summary>
    public static List<Injury> Injuries;
    /// <summary>
    /// The agreements loaded in the game memory.
    /// </summary>
    public static List<Agreement> Agreements;
    /// <summary>
    /// The local regions loaded in the game memory.
    /// </summary>
    public static List<LocalRegion> LocalRegions;

    /// <summary>
    /// Set to WrongGameVersion early in a load and only moved to Loaded or
    /// Loaded_But_Without_Players once every table has been read, so a load that throws partway
    /// leaves WrongGameVersion.
    /// </summary>
    public static GameLoadedStatus DataLoaded = GameLoadedStatus.NotLoaded;

    /// <summary>
    /// Shared by all readers; the person readers fill it from their genericVersion argument only
    /// while it is still null.
    /// </summary>
    private static FMSupportedVersion version = null;

    /// <summary>
    /// In-game date of the last full or partial reload; compared by dataUpdate. Before any load it
    /// holds DateTime.MinValue, so the date check passes on the first call.
    /// </summary>
    private static DateTime lastDataUpdate;

    public ObjectManager() { }

    #region FM2013 ObjLoading

    /// <summary>
    /// Reads objects from memory. Entries without a valid address are skipped.
    /// </summary>
    private List<T> ReadObjectsFromMemory<T>(MemoryAddressAttribute memoryAttribute, String actionDescription)
    {
      // Returns an empty list, not null, when the attribute's address is not positive.
      List<T> objectList = (List<T>)typeof(List<T>).GetConstructor(Type.EmptyTypes).Invoke(new object[] { });
      if (!String.IsNullOrEmpty(actionDescription))
        CurrentText = "Loading " + actionDescription + "...";
      if (memoryAttribute.Address > 0)
      {
        int baseAddress = memoryAttribute.Address;
        // Follows the static pointer; when BytesToSkip is set, the pointer found at that offset is
        // followed once more to reach the table.
        int objectAddress = ProcessManager.ReadInt32(memoryAttribute.Address);
        if (memoryAttribute.BytesToSkip > 0)
        {
          objectAddress = ProcessManager.ReadInt32(objectAddress + memoryAttribute.BytesToSkip);
        }
        int objectsCount = 0;
        if (memoryAttribute.Type == MemoryAddressAttribute.CountType.FM2012)
        {
          // For FM2012-style tables the count comes from GetNumberOfObjects at the static base
          // address rather than from a stored length field.
          objectsCount = ProcessManager.GetNumberOfObjects(baseAddress, 4);
        }
        else if (!memoryAttribute.LenghtAtSecondStep)
        {
          // A CountLength above 4 is read as an offset from the table pointer; 4 or less is read
          // as an offset from the static base address.
          if (memoryAttribute.CountLength > 4)
            objectsCount = ProcessManager.ReadInt32(objectAddress + memoryAttribute.CountLength);
          else objectsCount = ProcessManager.ReadInt32(baseAddress + memoryAttribute.CountLength);
          if (memoryAttribute.BytesToSkip > 0)
          {
            // In this branch the pointer is followed through BytesToSkip a second time after the
            // count has been read, so the array is one more level down than the count.
            objectAddress = ProcessManager.ReadInt32(objectAddress + memoryAttribute.BytesToSkip);
          }
        }
        else
        {
          // With LenghtAtSecondStep the count sits at CountLength past the first dereferenced
          // pointer, ignoring BytesToSkip.
          objectsCount = ProcessManager.ReadInt32(ProcessManager.ReadInt32(memoryAttribute.Address) + memoryAttribute.CountLength);
        }
        Current = 0;
        Total = objectsCount;
        for (int i = 0; i < objectsCount; i++)
        {
          // Entries are 4-byte pointers; a zero or negative pointer is skipped, so the returned
          // list can be shorter than Total.
          int address = ProcessManager.ReadInt32(objectAddress + (i * 4));
          if (address > 0)
          {
            // T must have a public constructor taking an int address; the object reads its own
            // fields from that address.
            ConstructorInfo ctor = typeof(T).GetConstructor(new Type[] { typeof(int) });
            T obj = (T)ctor.Invoke(new object[] { address });
            objectList.Add(obj);
          }
          // Throttles progress events: with _current at 0, Current is next set at i = 51, then at
          // 102, and always at the last index.
          if ((i - this._current > 50) || (i == objectsCount - 1))
            Current = i;
        }
      }
      return objectList;
    }

    /// <summary>
    /// Rebuilds all person lists in one pass over the persons table and sorts each entry by the
    /// type flag in its first four bytes. Returns how many entries matched a known flag.
    /// </summary>
    public int ReadPersonsFromMemory(MemoryAddressAttribute memoryAttribute, String actionDescription, FMSupportedVersion genericVersion = null)
    {
      int personsFound = 0;
      if (!String.IsNullOrEmpty(actionDescription))
        CurrentText = "Loading " + actionDescription + "...";
      // The static lists are replaced by new ones here, so code holding the old lists keeps its
      // stale copies and readers see partial lists until the loop ends.
      PlayerStaff = new List<PlayerStaff>();
      NonPlayingStaff = new List<Staff>();
      Gamers = new List<Staff>();
      Players = new List<Player>();
      Officials = new List<Official>();
      Agents = new List<Agent>();
      PlayerSIDs = new Dictionary<int, int>();

      var baseAddress = memoryAttribute.Address;
      var objectAddress = ProcessManager.ReadInt32(memoryAttribute.Address);
      objectAddress = ProcessManager.ReadInt32(objectAddress + memoryAttribute.BytesToSkip);
      // The count and the pointer array live at BaseObjectOffset past the dereferenced object
      // pointer, unlike the older reader.
      baseAddress = objectAddress + memoryAttribute.BaseObjectOffset;
      int objectsCount = 0;
      if (memoryAttribute.Type == MemoryAddressAttribute.CountType.FM2012)
      {
        objectsCount = ProcessManager.GetNumberOfObjects(baseAddress, 4);
      }
      else
      {
        objectsCount = ProcessManager.ReadInt32(baseAddress + memoryAttribute.CountLength);
      }
      objectAddress = ProcessManager.ReadInt32(baseAddress);
      Current = 0;
      Total = objectsCount;
      if (version == null)
        version = genericVersion;
      // The field keeps the raw slot count for NumberOfPersonsChanged, while the local of the same
      // name counts only classified entries and is the return value.
      this.personsFound = objectsCount;
      for (int i = 0; i < objectsCount; i++)
      {
        int address = ProcessManager.ReadInt32(objectAddress + (i * 4));
        int valueFlag = ProcessManager.ReadInt32(address);
        // Checks run in this order and the first match wins, so a flag that matches several
        // version values is classified by the earliest one.
        if (validFlag(valueFlag, version.MemoryAddresses.PlayerValue, version))
        {
          // The table points at the person part inside each object; subtracting the type's
          // PersonMemoryAddress gives the object's start address.
          var p = new Player(address - PlayerOffsets.PersonMemoryAddress);
          var tmpca = p.CA;
          Players.Add(p);
          if (!PlayerSIDs.ContainsKey(p.PlayerSID))
            PlayerSIDs.Add(p.PlayerSID, p.MemoryAddress);
          personsFound++;
        }
        else if (validFlag(valueFlag, version.MemoryAddresses.StaffValue, version))
        {
          NonPlayingStaff.Add(new Staff(address - StaffOffsets.PersonMemoryAddress));
          personsFound++;
        }
        else if (validFlag(valueFlag, version.MemoryAddresses.GamerValue, version))
        {
          // A Gamer goes into both Gamers and NonPlayingStaff, so NonPlayingStaff counts gamers as
          // well.
          var tmp = new Gamer(address - GamerOffsets.PersonMemoryAddress);
          Gamers.Add(tmp);
          NonPlayingStaff.Add(tmp);
          personsFound++;
        }
        else if (validFlag(valueFlag, version.MemoryAddresses.OfficialValue, version) && version.MemoryAddresses.OfficialValue != -1)
        {
          Officials.Add(new Official(address - OfficialOffsets.PersonMemoryAddress));
          personsFound++;
        }
        else if (validFlag(valueFlag, version.MemoryAddresses.AgentValue, version) && version.MemoryAddresses.AgentValue != -1)
        {
          Agents.Add(new Agent(address - AgentOffsets.PersonMemoryAddress));
          personsFound++;
        }
        else if (validFlag(valueFlag, version.MemoryAddresses.PlayerStaffValue, version))
        {
          // PlayerStaff entries go into both Players and PlayerStaff, so Players holds both plain
          // players and player-staff.
          var p = new PlayerStaff(address - PlayerStaffOffsets.PersonMemoryAddress);
          Players.Add(p);
          PlayerStaff.Add(p);
          personsFound++;
        }
        if ((i - this._current > 50) || (i == objectsCount - 1))
          Current = i;
      }
      return personsFound;
    }

    /// <summary>
    /// Returns persons without touching the static lists: each entry is accepted if its birth year
    /// is after 1900 and before the current in-game year and its displayed name is not blank.
    /// </summary>
    public List<BaseObject> ReadONLYPersonsFromMemory(MemoryAddressAttribute memoryAttribute, String actionDescription, FMSupportedVersion genericVersion = null)
    {
      List<BaseObject> Persons = new List<BaseObject>();
      var baseAddress = memoryAttribute.Address;
      var objectAddress = ProcessManager.ReadInt32(memoryAttribute.Address);
      objectAddress = ProcessManager.ReadInt32(objectAddress + memoryAttribute.BytesToSkip);
      baseAddress = objectAddress + memoryAttribute.BaseObjectOffset;
      int objectsCount = 0;
      if (memoryAttribute.Type == MemoryAddressAttribute.CountType.FM2012)
      {
        objectsCount = ProcessManager.GetNumberOfObjects(baseAddress, 4);
      }
      else
      {
        objectsCount = ProcessManager.ReadInt32(baseAddress + memoryAttribute.CountLength);
      }
      objectAddress = ProcessManager.ReadInt32(baseAddress);
      var counter = new List<int>();
      if (version == null)
        version = genericVersion;
      System.DateTime tmpdt = ProcessManager.ReadDateTime(version.MemoryAddresses.CurrentDateTime.Address);
      var currentYear = tmpdt.Year;
      for (int i = 0; i < objectsCount; i++)
      {
        int address = ProcessManager.ReadInt32(objectAddress + (i * 4));
        int valueFlag = ProcessManager.ReadInt32(address);
        // Only the first entry with each distinct flag value is examined; later entries sharing
        // that flag are skipped.
        if (counter.Contains(valueFlag))
          continue;
        counter.Add(valueFlag);

        Person record = new Person(address);
        // The entry is first tried as a plain Person at its raw address; if that passes, the
        // Player and Agent readings are not tried.
        if (record.Born.Year > 1900 && record.Born.Year < currentYear && !record.DisplayedName.Equals(String.Empty))
        {
          if (!string.IsNullOrWhiteSpace(new Person(address).DisplayedName) && !new Person(address).DisplayedName.Equals(""))
            Persons.Add(new Person(address));
          continue;
        }

        // Otherwise the same entry is read as a Player and as an Agent, each at its own offset,
        // and both may be added if both pass the checks.
        record = new Player(address - PlayerOffsets.PersonMemoryAddress);
        if (record.Born.Year > 1900 && record.Born.Year < currentYear && !record.DisplayedName.Equals(string.Empty) && !string.IsNullOrWhiteSpace(record.DisplayedName) && !record.DisplayedName.Equals(""))
        {
          Persons.Add(record);
        }

        var agent = new Agent(address - AgentOffsets.PersonMemoryAddress);
        if (agent.Born.Year > 1900 && agent.Born.Year < currentYear && !agent.DisplayedName.Equals(string.Empty) && !string.IsNullOrWhiteSpace(agent.DisplayedName) && !agent.DisplayedName.Equals(""))
        {
          Persons.Add(agent);
        }
      }
      return Persons;
    }

    /// <summary>
    /// Returns only gamer entries and leaves the static lists and progress unchanged.
    /// </summary>
    public List<Gamer> ReadONLYGamersFromMemory(MemoryAddressAttribute memoryAttribute, String actionDescription, FMSupportedVersion genericVersion = null)
    {
      List<Gamer> Persons = new List<Gamer>();
      var baseAddress = memoryAttribute.Address;
      var objectAddress = ProcessManager.ReadInt32(memoryAttribute.Address);
      objectAddress = ProcessManager.ReadInt32(objectAddress + memoryAttribute.BytesToSkip);
      baseAddress = objectAddress + memoryAttribute.BaseObjectOffset;
      int objectsCount = 0;
      if (memoryAttribute.Type == MemoryAddressAttribute.CountType.FM2012)
      {
        objectsCount = ProcessManager.GetNumberOfObjects(baseAddress, 4);
      }
      else
      {
        objectsCount = ProcessManager.ReadInt32(baseAddress + memoryAttribute.CountLength);
      }
      objectAddress = ProcessManager.ReadInt32(baseAddress);
      if (version == null)
        version = genericVersion;
      for (int i = 0; i < objectsCount; i++)
      {
        int address = ProcessManager.ReadInt32(objectAddress + (i * 4));
        int valueFlag = ProcessManager.ReadInt32(address);
        if (validFlag(valueFlag, version.MemoryAddresses.GamerValue, version))
        {
          Gamer gamer = new Gamer(address - GamerOffsets.PersonMemoryAddress);
          Persons.Add(gamer);
        }
      }
      return Persons;
    }

    /// <summary>
    /// Decides whether a type flag read from memory matches a version's expected value; a null
    /// version never matches.
    /// </summary>
    private bool validFlag(int gameFlag, int versionFlag, FMSupportedVersion version)
    {
      if (version == null) return false;
      if (!version.GenericVersion)
      {
        if (gameFlag == versionFlag)
          return true;
        return false;
      }
      // For generic versions the hex forms are compared by prefix or suffix. Example: game flag
      // 0x1A2B3C gives "1A2B3C", version flag 0x1A gives "1A", which is a prefix, so it matches.
      var gameHex = gameFlag.ToString("X");
      var versionHex = versionFlag.ToString("X");
      if (gameHex.StartsWith(versionHex) || gameHex.EndsWith(versionHex))
        return true;
      return false;
    }

    /// <summary>
    /// Reads a table whose count and array lie at BaseObjectOffset past the dereferenced pointer;
    /// maxNumObj of -1 means no limit.
    /// </summary>
    public List<T> ReadObjectsFromMemory_New<T>(MemoryAddressAttribute memoryAttribute, String actionDescription, int maxNumObj = -1)
    {
      List<T> objectList = (List<T>)typeof(List<T>).GetConstructor(Type.EmptyTypes).Invoke(new object[] { });
      if (!String.IsNullOrEmpty(actionDescription))
        CurrentText = "Loading " + actionDescription + "...";
      if (memoryAttribute.Address > 0)
      {
        int baseAddress = memoryAttribute.Address;
        int objectAddress = ProcessManager.ReadInt32(memoryAttribute.Address);
        objectAddress = ProcessManager.ReadInt32(objectAddress + memoryAttribute.BytesToSkip);
        baseAddress = objectAddress + memoryAttribute.BaseObjectOffset;
        int objectsCount = 0;
        if (memoryAttribute.Type == MemoryAddressAttribute.CountType.FM2012)
        {
          // The FM2012 count is the byte span between two stored pointers divided by 4. Example:
          // begin 0x1000 and end 0x1190 give 0x190 = 400 bytes, so 100 entries.
          var counterBegin = ProcessManager.ReadInt32(baseAddress);
          var counterEnd = ProcessManager.ReadInt32(baseAddress + 4);
          objectsCount = (counterEnd - counterBegin) / 4;
        }
        else
        {
          objectsCount = ProcessManager.ReadInt32(baseAddress + memoryAttribute.CountLength);
        }
        objectAddress = ProcessManager.ReadInt32(baseAddress);
        Current = 0;
        // Total is set before the cap is applied, so with a cap the bar stops short of Total.
        Total = objectsCount;
        if (maxNumObj != -1 && objectsCount > maxNumObj)
          objectsCount = maxNumObj;
        for (int i = 0; i < objectsCount; i++)
        {
          // Unlike ReadObjectsFromMemory, every entry is constructed, including zero pointers.
          int address = ProcessManager.ReadInt32(objectAddress + (i * 4));
          ConstructorInfo ctor = typeof(T).GetConstructor(new Type[] { typeof(int) });
          T obj = (T)ctor.Invoke(new object[] { address });
          objectList.Add(obj);
          if ((i - this._current > 50) || (i == objectsCount - 1))
            Current = i;
        }
      }
      return objectList;
    }


    /// <summary>
    /// Reads objects from memory through a list pointer that is dereferenced twice (From FM2012 v3).
    /// </summary>
    private List<T> ReadObjectsFromMemoryV3<T>(MemoryAddressAttribute memoryAttribute, String actionDescription)
    {
      List<T> objectList = (List<T>)typeof(List<T>).GetConstructor(Type.EmptyTypes).Invoke(new object[] { });
      if (!String.IsNullOrEmpty(actionDescription))
        CurrentText = "Loading " + actionDescription + "...";
      if (memoryAttribute.Address > 0)
      {
        int baseAddress = memoryAttribute.Address;
        int objectAddress = ProcessManager.ReadInt32(memoryAttribute.Address);
        objectAddress = ProcessManager.ReadInt32(objectAddress);
        // The count is read at CountLength past the first dereferenced pointer, while the array is
        // one dereference further.
        int objectsCount = ProcessManager.ReadInt32(ProcessManager.ReadInt32(memoryAttribute.Address) + memoryAttribute.CountLength);
        Current = 0;
        Total = objectsCount;
        for (int i = 0; i < objectsCount; i++)
        {
          int address = ProcessManager.ReadInt32(objectAddress + (i * 4));
          ConstructorInfo ctor = typeof(T).GetConstructor(new Type[] { typeof(int) });
          T obj = (T)ctor.Invoke(new object[] { address });
          objectList.Add(obj);
          // Updates progress on every entry, raising ProgressChanged once per object.
          Current += 1;
        }
      }
      return objectList;
    }

    #endregion

    #region Loading/Reloading methods
    /// <summary>
    /// Reloads persons, retirements and transfers from the game's memory when forced, when more than a day of game time has passed or when the number of persons has changed.
    /// </summary>
    public void dataUpdate(bool forced = false)
    {
      // Days > 1 needs at least two whole in-game days. Example: last update on day 1, date now
      // day 3 gives 2, so it reloads; on day 2 it reloads only if the persons count changed, which
      // is checked only when the date test fails.
      if (forced || ((Global.IngameDate.Subtract(lastDataUpdate).Days > 1) || NumberOfPersonsChanged()))
      {
        // Persons are reread first because the person lists are replaced wholesale, and the retire
        // and transfer tables follow for the same date.
        ReadPersonsFromMemory(version.MemoryAddresses.Persons, "Persons");
        if (version.MemoryAddresses.RetireDates.Address != -1)
          RetireDates = ReadObjectsFromMemory<Retire>(version.MemoryAddresses.RetireDates, "Retirements");
        if (version.MemoryAddresses.TransfersInfo.Address != -1)
          TransfInfo = ReadObjectsFromMemory<TransferInfo>(version.MemoryAddresses.TransfersInfo, "Transfers Information");
        if (version.MemoryAddresses.TransfersDate.Address != -1)
          TransfDate = ReadObjectsFromMemory<TransferDate>(version.MemoryAddresses.TransfersDate, "Transfers Date");
        // Storing the new date restarts the two-day window.
        lastDataUpdate = Global.IngameDate;
      }
    }

    int personsFound = 0;

    /// <summary>
    /// Checks whether the number of persons in the game's memory differs from the number found at the last read.
    /// </summary>
    private bool NumberOfPersonsChanged()
    {
      // Follows the same pointer path and count rule as ReadPersonsFromMemory so the two counts
      // are comparable; the persons table must therefore have been read at least once, or this
      // always reports a change.
      var memoryAttribute = version.MemoryAddresses.Persons;
      var baseAddress = memoryAttribute.Address;
      var objectAddress = ProcessManager.ReadInt32(memoryAttribute.Address);
      objectAddress = ProcessManager.ReadInt32(objectAddress + memoryAttribute.BytesToSkip);
      baseAddress = objectAddress + memoryAttribute.BaseObjectOffset;
      int objectsCount = 0;
      if (memoryAttribute.Type == MemoryAddressAttribute.CountType.FM2012)
      {
        objectsCount = ProcessManager.GetNumberOfObjects(baseAddress, 4);
      }
      else
      {
        objectsCount = ProcessManager.ReadInt32(baseAddress + memoryAttribute.CountLength);
      }
      if (objectsCount != personsFound)
        return true;
      return false;
    }

    /// <summary>
    /// Loads objects from GM's memory. Must be only called once, when GM app is loaded, to prevent memory leaks..
    /// </summary>
    public void Load(FMSupportedVersion gameVersion)
    {

      // The version must be stored before the worker starts, since worker_DoWork reads it from its
      // first line.
      version = gameVersion;

      var worker = new BackgroundWorker();
      worker.DoWork += worker_DoWork;
      worker.RunWorkerCompleted += worker_RunWorkerCompleted;
      worker.RunWorkerAsync();

    }

    void worker_DoWork(object sender, DoWorkEventArgs e)
    {
      // All lists are nulled first so that tables a version does not provide stay null instead of
      // keeping a previous game's data.
      Players = null;
      PlayerSIDs = null;
      Officials = null;
      Clubs = null;
      Teams = null;
      Stadiums = null;
      NonPlayingStaff = null;
      Gamers = null;
      PlayerStaff = null;
      TransfInfo = null;
      TransfDate = null;
      RetireDates = null;
      PlayersRatings = null;
      TrainingPlans = null;
      Agents = null;
      Competitions = null;
      Countries = null;
      Continents = null;
      Cities = null;
      Languages = null;
      Weathers = null;
      MediaSources = null;
      Injuries = null;
      Agreements = null;
      LocalRegions = null;
      Awards = null;

      // Coarse total shown until the first reader replaces it with its own count.
      Total = 18;
      Cities = ReadObjectsFromMemory_New<City>(version.MemoryAddresses.City, "Cities");
      // Marks the load as failing until it finishes; only the final lines change it to a loaded
      // state.
      DataLoaded = GameLoadedStatus.WrongGameVersion;
      Weathers = ReadObjectsFromMemory_New<Weather>(version.MemoryAddresses.Weather, "Weather");
      Injuries = ReadObjectsFromMemory_New<Injury>(version.MemoryAddresses.Injury, "Injuries");
      LocalRegions = ReadObjectsFromMemory_New<LocalRegion>(version.MemoryAddresses.LocalRegion, "Local Regions");
      Clubs = ReadObjectsFromMemory_New<Club>(version.MemoryAddresses.Club, "Clubs");
      // Persons are read after clubs, so objects that look up clubs while being built find Clubs
      // already filled.
      ReadPersonsFromMemory(version.MemoryAddresses.Persons, "Persons");
      Teams = ReadObjectsFromMemory_New<Team>(version.MemoryAddresses.Team, "Teams");
      Countries = ReadObjectsFromMemory_New<Nation>(version.MemoryAddresses.Country, "Nations");
      Continents = ReadObjectsFromMemory_New<Continent>(version.MemoryAddresses.Continent, "Continents");
      Stadiums = ReadObjectsFromMemory_New<Stadium>(version.MemoryAddresses.Stadium, "Stadiums");

      // Retirements and transfers use the older reader and are skipped when the version gives -1
      // as the address.
      if (version.MemoryAddresses.RetireDates.Address != -1)
        RetireDates = ReadObjectsFromMemory<Retire>(version.MemoryAddresses.RetireDates, "Retirements");
      if (version.MemoryAddresses.TransfersInfo.Address != -1)
        TransfInfo = ReadObjectsFromMemory<TransferInfo>(version.MemoryAddresses.TransfersInfo, "Transfers Information");
      if (version.MemoryAddresses.TransfersDate.Address != -1)
        TransfDate = ReadObjectsFromMemory<TransferDate>(version.MemoryAddresses.TransfersDate, "Transfers Date");
      // Ratings are not read from memory; the list starts empty.
      PlayersRatings = new List<PlayerRating>();

      Languages = ReadObjectsFromMemory_New<Language>(version.MemoryAddresses.Language, "Languages");

      Competitions = new List<League>();
      // Competitions stays an empty list, not null, when the version has no competitions address.
      if (version.MemoryAddresses.Competitions != null)
      {
        Competitions = ReadObjectsFromMemory_New<League>(version.MemoryAddresses.Competitions, "Competitions");
      }


      // Awards, media sources and agreements stay null when the version marks their address as -1.
      if (version.MemoryAddresses.Awards.Address != -1)
        Awards = ReadObjectsFromMemory_New<Award>(version.MemoryAddresses.Awards, "Awards");
      if (version.MemoryAddresses.MediaSource.Address != -1)
        MediaSources = ReadObjectsFromMemory_New<MediaSource>(version.MemoryAddresses.MediaSource, "Media Sources");
      if (version.MemoryAddresses.Agreement.Address != -1)
        Agreements = ReadObjectsFromMemory_New<Agreement>(version.MemoryAddresses.Agreement, "Agreements");

      // Starts dataUpdate's two-day window from this load.
      lastDataUpdate = Global.IngameDate;
      CurrentText = "";
      // Resets the counters directly without raising the progress events.
      _current = _total = 0;
      // Players is only null here if the persons read failed, so an empty list means the game
      // loaded with no players.
      if (Players != null && Players.Count == 0)
        DataLoaded = GameLoadedStatus.Loaded_But_Without_Players;
      else
        DataLoaded = GameLoadedStatus.Loaded;
    }
    #endregion
  }
}
