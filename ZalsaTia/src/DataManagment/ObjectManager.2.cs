/*
 * Loads a game's in-memory tables into static lists by reading another process's memory through
 * ProcessManager, with a version descriptor supplying each table's address and offsets. Load or
 * Start runs worker_DoWork on a BackgroundWorker, which calls the reader methods in a fixed order.
 * Each reader follows a pointer chain to an array of 32-bit object addresses and builds one
 * wrapper object per address. Readers report through the CurrentText, Current and Total setters,
 * which raise the progress events, and worker_RunWorkerCompleted settles DataLoaded and raises
 * Complete. The version must be set first, and dataUpdate later refreshes persons, retirements and
 * transfers on the caller's thread.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.ComponentModel;


using NORVATEC_GUI.Core.Exporters;
using ZalsaTia.GameObjects;
using ZalsaTia.Attributes;
using ZalsaTia.Offsets;

namespace ZalsaTia.DataManagment
{
    /// <summary>
    /// One shared instance from getInstance drives the progress properties and events, while the
    /// loaded data lives in static fields that any code can read without the instance.
    /// </summary>
    public class ObjectManager : IProgressOperation
    {
        /// <summary>
        /// Starting total seen by progress listeners before a load; each reader replaces it through
        /// the Total setter, and worker_DoWork sets the field to 0 at the end.
        /// </summary>
        private int _total = 23345;
        private int _current;
        private string _currentText;
        //Un valor booleano que indica si se ha pedido cancelar la exportaci?n.
        private bool _isCancelationPending;
        //Si es que el tiempo de culminaci?n es indefinido
        private bool _indeterminate;


        //Este es el m?todo que se llama cuando se inicia la exportaci?n
        public void Start()
        {
            //Iniciamos lo que se ejecutar? en segundo plano
            BackgroundWorker worker = new BackgroundWorker();

            //hacemos las conexiones
            worker.DoWork += new DoWorkEventHandler(worker_DoWork);
            // Start loads with whatever version setGameVersion or Load stored earlier; a null
            // version makes worker_DoWork throw, and the exception reaches
            // worker_RunWorkerCompleted as e.Error.
            worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(worker_RunWorkerCompleted);
            //llamamos al m?todo asincorono que se ejecutara en segundo plano.
            worker.RunWorkerAsync();
        }
        //cuando se termino de hacer el export
        private void worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // DoWork sets WrongGameVersion right after reading Cities, so a later failure already
            // leaves that status; this line covers a failure before that point after an earlier
            // successful load, e.g. Loaded from a first run and then an exception while reading
            // Cities, which downgrades the status to WrongGameVersion.
            if (e.Error != null && DataLoaded == GameLoadedStatus.Loaded)
                DataLoaded = GameLoadedStatus.WrongGameVersion;
            // Complete is raised whether or not DoWork threw, so handlers have to check DataLoaded
            // to tell success from failure.
            OnComplete(EventArgs.Empty);
        }

        public void CancelAsync()
        {
            _isCancelationPending = true;
        }

        //El evento que se producir? cuando se actualice el progreso
        public event EventHandler ProgressChanged;

        //El que se producir? cuando se actualice el total de la exportacion

        public event EventHandler ProgressTotalChanged;

        //El que se producira cuando el valor indeterminate cambie
        public event EventHandler ProgressIndeterminateChanged;

        //El que se producira cuando la exportaci?n termine exitosamente
        public event EventHandler Complete;
        
        //El m?todo que produce el evento de cambio en el progreso
        protected virtual void OnProgressChanged(EventArgs e)
        {
            // During a load the setters run on the BackgroundWorker's thread pool thread, so these
            // progress events arrive there too, not on the thread that called Load or Start.
            if (ProgressChanged != null)
            ProgressChanged(this, e);
        }

        //El m?todo que produce el evento de cambio en el total.
        protected virtual void OnProgressTotalChanged(EventArgs e)
        {
            if (ProgressTotalChanged != null)
            ProgressTotalChanged(this, e);
        }

        //El m?todo que produce el evento cuando la exportaci?n termina sin problemas.
        protected virtual void OnComplete(EventArgs e)
        {
            if (Complete != null)
            Complete(this, e);
        }

        //El m?todo que produce el evento cuando cuando tiempo que falta para terminar se calcula.
        //Cuando esta en false es la barra de desplazamiento, cuando esta en true es como el tema de Windows XP.
        protected virtual void OnProgressIndeterminateChanged(EventArgs e)
        {
            if (ProgressIndeterminateChanged != null)
            ProgressIndeterminateChanged(this, e);
        }

        //Si el tiempo de culminaci?n es inderterminado esta propiedad debe ser true, de lo contrario false.
        public bool Indeterminate
        {
            get { return _indeterminate; }
            // Every assignment raises the event, even when the value does not change.
            private set { _indeterminate = value; OnProgressIndeterminateChanged(EventArgs.Empty); }
        }


        /// <summary>
        /// Establece o devuelve el titulo de la operacion.
        /// </summary>
        private string _title;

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
        
        //Establece o devuelve el valor total del progressbar
        public int Total
        {
            get { return _total; }
            // Each reader assigns its own item count here, so listeners get a new total once per
            // table.
            private set { _total = value; OnProgressTotalChanged(EventArgs.Empty); }
        }


        //Establece o devuelve el texto actual del progressbar
        public string CurrentText
        {
            get { return _currentText; }
            private set { _currentText = value; OnProgressChanged(EventArgs.Empty); }
        }
        //Establece o devuelve valor actual del progressbar
        public int Current
        {
            get { return _current; }
            // Every assignment raises ProgressChanged, which is why the readers only assign
            // roughly every 51 items.
            private set { _current = value; OnProgressChanged(EventArgs.Empty); }
        }


        /// <summary>
        /// Created on the first call to getInstance and reused afterwards.
        /// </summary>
        private static ObjectManager _currInstance = null;

        /// <summary>
        /// Results of the last load; loaders assign new lists rather than clearing old ones, so a
        /// reference taken before a reload keeps the old contents.
        /// </summary>
        public static List<Player> Players;
        /// <summary>
        /// Maps each player's SID to that Player's memory address; when a SID repeats, the first
        /// player read keeps the entry.
        /// </summary>
        public static Dictionary<Int32, Int32> PlayerSIDs;
        public static List<Official> Officials;
        public static List<Club> Clubs;
        public static List<Team> Teams;
        public static List<Stadium> Stadiums;
        /// <summary>
        /// Besides plain staff, this also receives every Gamer read by ReadPersonsFromMemory.
        /// </summary>
        public static List<Staff> NonPlayingStaff;
        public static List<Staff> Gamers;
        /// <summary>
        /// Entries here are also added to Players.
        /// </summary>
        public static List<PlayerStaff> PlayerStaff;
        public static List<ClubDebt> ClubsDebts;
        public static List<TransferInfo> TransfInfo;
        public static List<TransferDate> TransfDate;
        public static List<Retire> RetireDates;
        public static List<Scouting.PlayerRating> PlayersRatings;
        public static List<Training> TrainingPlans;
        public static List<Agent> Agents;
        public static List<League> Competitions;

        public static List<Nation> Countries;
        public static List<Continent> Continents;
        public static List<City> Cities;
        public static List<Language> Languages;
        public static List<LanguageSpoken> LanguagesSpoken;
        public static List<Weather> Weathers;
        public static List<MediaSource> MediaSources;
        public static List<Injury> Injuries;
        public static List<Agreement> Agreements;
        public static List<LocalRegion> LocalRegions;


        /// <summary>
        /// Moves to WrongGameVersion partway through a load and to Loaded only once worker_DoWork
        /// reaches its end.
        /// </summary>
        public static GameLoadedStatus DataLoaded = GameLoadedStatus.NotLoaded;

        /// <summary>
        /// Every reader dereferences this, so it must be set through setGameVersion or Load before
        /// any reading starts.
        /// </summary>
        private static FMSupportedVersion version = null;

        /// <summary>
        /// Starting at DateTime.MinValue makes the first dataUpdate call always see more than one
        /// day elapsed and refresh.
        /// </summary>
        private static DateTime lastDataUpdate = DateTime.MinValue;

        public static ObjectManager getInstance()
        {
            if (_currInstance == null)
                _currInstance = new ObjectManager();

            return _currInstance;
        }

        /// <summary>
        /// <para>Sets which version of the game was currently being used.</para>
        /// <para>The version must be set before the objects are instantiated or the data is loaded.</para>
        /// </summary>
        /// <param name="gameVer">The version of the game being used</param>
        public static void setGameVersion(FMSupportedVersion gameVer)
        {
            // Only stores the descriptor; nothing is read until Load, Start or dataUpdate runs.
            version = gameVer;
        }

        /// <summary>
        /// Reads a table whose layout is given by the attribute: a static address holding a
        /// pointer, optional hops by BytesToSkip, a count at CountLength, then an array of 4-byte
        /// object pointers. T must have a public constructor taking one Int32 address; otherwise
        /// GetConstructor returns null and the Invoke below throws.
        /// </summary>
        private List<T> ReadObjectsFromMemory<T>(MemoryAddressAttribute memoryAttribute, string actionDescription)
        {
            List<T> results = (List<T>)Activator.CreateInstance(typeof(List<T>));
            if (!String.IsNullOrEmpty(actionDescription))
            {
                // Assigning CurrentText raises ProgressChanged so the UI can show which table is
                // loading.
                CurrentText = "Loading " + actionDescription + "...";
            }
            // An Address of 0 or less yields an empty list and leaves the progress values
            // untouched.
            if (memoryAttribute.Address > 0)
            {
                Int32 addrCountStart = memoryAttribute.Address;
                // First hop: the static address stores a pointer to the table header.
                Int32 addrObjectStart = ProcessManager.ReadInt32(memoryAttribute.Address);

                // When BytesToSkip is set, the header pointer is replaced by the pointer stored
                // BytesToSkip bytes into it.
                if (memoryAttribute.BytesToSkip > 0)
                {
                    addrObjectStart = ProcessManager.ReadInt32(addrObjectStart + memoryAttribute.BytesToSkip);
                }

                Int32 objCount = 0;


                // The count is read before the second hop. With CountLength 16 (over 4) it is read
                // 16 bytes past the header reached so far; with CountLength 4 it is read 4 bytes
                // past the static address itself.
                if (!memoryAttribute.LenghtAtSecondStep)
                {

                    if (memoryAttribute.CountLength > 4)
                    {
                        objCount = ProcessManager.ReadInt32(addrObjectStart + memoryAttribute.CountLength);
                    }
                    else
                    {
                        objCount = ProcessManager.ReadInt32(addrCountStart + memoryAttribute.CountLength);
                    }

                    // Second hop by the same BytesToSkip, which moves addrObjectStart from the
                    // header to the pointer array.
                    if (memoryAttribute.BytesToSkip > 0)
                    {
                        addrObjectStart = ProcessManager.ReadInt32(addrObjectStart + memoryAttribute.BytesToSkip);
                    }
                }
                else
                {
                    // In this layout the count sits CountLength bytes past the first pointer, and
                    // addrObjectStart keeps only the single optional hop taken above.
                    objCount = ProcessManager.ReadInt32(ProcessManager.ReadInt32(memoryAttribute.Address) + memoryAttribute.CountLength);
                }

                //For the progress ball
                Current = 0;
                // Assigning Total raises ProgressTotalChanged; Current was reset first so the bar
                // starts at zero for this table.
                Total = objCount;


                for (Int32 i = 0; i < objCount; i++)
                {
                    // Entries are 32-bit pointers, so entry i lives at i * 4 bytes from the array
                    // start.
                    var addrObject = ProcessManager.ReadInt32(addrObjectStart + i * 4);
                    // Empty or non-positive slots are skipped, so the result can hold fewer than
                    // objCount objects.
                    if (addrObject > 0)
                    {
                        ConstructorInfo c = typeof(T).GetConstructor(new Type[] { typeof(Int32) });
                        T o = (T)c.Invoke(new object[] { addrObject });
                        results.Add(o);
                    }
                    // Progress is throttled. Starting from 0, the first update is at i = 51, the
                    // next at i = 102, and so on, plus the last index. Current therefore ends at
                    // objCount - 1.
                    if(i - _current > 50 || i == objCount - 1)
                        Current = i;
                }

            }

            return results;
        }

        /// <summary>
        /// Resets NonPlayingStaff and Gamers to new empty lists, then resolves the count and the
        /// pointer array the same way as the non-second-step path of ReadObjectsFromMemory.
        /// </summary>
        private static List<PlayerStaff> ReadPlayerStaffFromMemory(MemoryAddressAttribute memoryAttribute)
        {
            List<PlayerStaff> results = new List<PlayerStaff>();
            NonPlayingStaff = new List<Staff>();
            Gamers = new List<Staff>();


            Int32 addrCountStart = memoryAttribute.Address;
            Int32 addrObjectStart = ProcessManager.ReadInt32(memoryAttribute.Address);

            if (memoryAttribute.BytesToSkip > 0)
            {
                addrObjectStart = ProcessManager.ReadInt32(addrObjectStart + memoryAttribute.BytesToSkip);
            }

            Int32 objCount = 0;


            if (memoryAttribute.CountLength > 4)
            {
                objCount = ProcessManager.ReadInt32(addrObjectStart + memoryAttribute.CountLength);
            }
            else
            {
                objCount = ProcessManager.ReadInt32(addrCountStart + memoryAttribute.CountLength);
            }

            if (memoryAttribute.BytesToSkip > 0)
            {
                addrObjectStart = ProcessManager.ReadInt32(addrObjectStart + memoryAttribute.BytesToSkip);
            }

            for (Int32 i = 0; i < objCount; i++)
            {
                var addrObject = ProcessManager.ReadInt32(addrObjectStart + i * 4);
                var objType = ProcessManager.ReadInt32(addrObject);

                if (objType != 27959084)
                {
                    Int32 aux = ProcessManager.ReadInt32(addrObject);
                }
            }


            return results;
        }

        /// <summary>
        /// Reads the single mixed array of person records and sorts each one into Players,
        /// NonPlayingStaff, PlayerStaff, Gamers, Officials or Agents by the tag at its address. It
        /// returns how many records matched a known tag; the callers here ignore that value.
        /// </summary>
        private Int32 ReadPersonsFromMemory(MemoryAddressAttribute memoryAttribute, string actionDescription)
        {
            Int32 playersRatingsCount = 0;
            if (!String.IsNullOrEmpty(actionDescription))
            {
                CurrentText = "Loading " + actionDescription + "...";
            }
            // All person lists and PlayerSIDs are replaced up front, so a refresh never appends to
            // the previous results.
            PlayerStaff = new List<PlayerStaff>();
            NonPlayingStaff = new List<Staff>();
            Gamers = new List<Staff>();
            Players = new List<Player>();
            Officials = new List<Official>();
            Agents = new List<Agent>();
            PlayerSIDs = new Dictionary<int, int>();


            Int32 addrCountStart = memoryAttribute.Address;
            Int32 addrObjectStart = ProcessManager.ReadInt32(memoryAttribute.Address);

            // Unlike ReadObjectsFromMemory, this hop is always taken; with BytesToSkip 0 it still
            // dereferences the header pointer itself.
            addrObjectStart = ProcessManager.ReadInt32(addrObjectStart + memoryAttribute.BytesToSkip);

            // The count is read CountLength bytes past this base, and the pointer to the object
            // array is stored at the base itself.
            Int32 baseAddress = addrObjectStart + memoryAttribute.BaseObjectOffset;

            Int32 objCount = 0;

            objCount = ProcessManager.ReadInt32(baseAddress + memoryAttribute.CountLength);

            addrObjectStart = ProcessManager.ReadInt32(baseAddress);

            var test = new List<Int32>();

            //For the progress ball
            Current = 0;
            Total = objCount;

            for (Int32 i = 0; i < objCount; i++)
            {
                #region Reading Person from Memory
                Int32 addrObject = ProcessManager.ReadInt32(addrObjectStart + i * 4);
                // The first 32-bit value at each object address is its type tag, compared against
                // the version's per-type values below.
                Int32 objType = ProcessManager.ReadInt32(addrObject);

                // Array entries point into the person part of each record, so each wrapper gets
                // the entry minus that type's PersonMemoryAddress offset to reach the start of the
                // record.
                if (objType == version.MemoryAddresses.PlayerValue)
                {
                    Player p = new Player(addrObject - PlayerOffsets.PersonMemoryAddress);

                    Players.Add(p);

                    // Only the first player with a given SID is mapped, so a repeated SID cannot
                    // throw from Dictionary.Add.
                    if (!PlayerSIDs.ContainsKey(p.PlayerSID))
                        PlayerSIDs.Add(p.PlayerSID, p.MemoryAddress);
                    var name = p.FirstName;
                    playersRatingsCount += 1;
                }
                else if (objType == version.MemoryAddresses.StaffValue)
                {
                    NonPlayingStaff.Add(new Staff(addrObject - StaffOffsets.PersonMemoryAddress));
                    playersRatingsCount += 1;
                }
                else if (objType == version.MemoryAddresses.PlayerStaffValue)
                {
                    PlayerStaff p = new PlayerStaff(addrObject - PlayerStaffOffsets.PersonMemoryAddress);

                    // A PlayerStaff record is also a Player, so it is counted in both lists.
                    Players.Add((Player)p);
                    PlayerStaff.Add(p);

                    playersRatingsCount += 1;
                }
                else if (objType == version.MemoryAddresses.GamerValue)
                {
                    Gamer p = new Gamer(addrObject - GamerOffsets.PersonMemoryAddress);

                    // A Gamer is stored both in Gamers and in NonPlayingStaff.
                    Gamers.Add((Staff)p);
                    NonPlayingStaff.Add((Staff)p);
                    playersRatingsCount += 1;
                }
                else if (objType == version.MemoryAddresses.OfficialValue
                        && version.MemoryAddresses.OfficialValue != -1)
                {
                    // The -1 check keeps versions that lack officials from matching a record whose
                    // tag happens to be -1.
                    Officials.Add(new Official(addrObject - OfficialOffsets.AddressUsedInGame));
                    playersRatingsCount += 1;
                }
                else if (objType == version.MemoryAddresses.AgentValue
                        && version.MemoryAddresses.AgentValue != -1)
                {
                    Agents.Add(new Agent(addrObject - AgentOffsets.AddressUsedInGame));
                    playersRatingsCount += 1;
                }
                #endregion
                // Same throttling as ReadObjectsFromMemory: an update about every 51 records and
                // at the last one.
                if (i - _current > 50 || i == objCount - 1)
                    Current = i;
            }

            return playersRatingsCount;
        }

        /// <summary>
        /// Same pointer layout as ReadPersonsFromMemory: one hop from Address, a second by
        /// BytesToSkip, then BaseObjectOffset to a block holding the array pointer at offset 0 and
        /// the count at CountLength. Only the Address &gt; 0 check guards it.
        /// </summary>
        private List<T> ReadObjectsFromMemory_New<T>(MemoryAddressAttribute memoryAttribute, string actionDescription)
        {
            List<T> results = (List<T>)Activator.CreateInstance(typeof(List<T>));
            if (!String.IsNullOrEmpty(actionDescription))
            {
                CurrentText = "Loading " + actionDescription + "...";
            }
            if (memoryAttribute.Address > 0)
            {
                Int32 addrCountStart = memoryAttribute.Address;
                Int32 addrObjectStart = ProcessManager.ReadInt32(memoryAttribute.Address);


                addrObjectStart = ProcessManager.ReadInt32(addrObjectStart + memoryAttribute.BytesToSkip);

                Int32 baseAddress = addrObjectStart + memoryAttribute.BaseObjectOffset;

                Int32 objCount = 0;

                objCount = ProcessManager.ReadInt32(baseAddress + memoryAttribute.CountLength);

                addrObjectStart = ProcessManager.ReadInt32(baseAddress);

                //For the progress ball
                Current = 0;
                Total = objCount;


                for (Int32 i = 0; i < objCount; i++)
                {
                    // No check for empty slots here, so every one of the count entries, zero
                    // included, becomes an object.
                    var addrObject = ProcessManager.ReadInt32(addrObjectStart + i * 4);

                    ConstructorInfo c = typeof(T).GetConstructor(new Type[] { typeof(Int32) });
                    T o = (T)c.Invoke(new object[] { addrObject });
                    results.Add(o);

                    if (i - _current > 50 || i == objCount - 1)
                        Current = i;
                }

            }

            return results;
        }

        /// <summary>
        /// Simplest layout: the static address points to a header whose first field is the object
        /// array pointer and whose count sits CountLength bytes further on.
        /// </summary>
        private List<T> ReadObjectsFromMemoryV3<T>(MemoryAddressAttribute memoryAttribute, string actionDescription)
        {
            List<T> results = (List<T>)Activator.CreateInstance(typeof(List<T>));

            if (!String.IsNullOrEmpty(actionDescription))
            {
                CurrentText = "Loading " + actionDescription + "...";
            }
            if (memoryAttribute.Address > 0)
            {
                var staticAddress = memoryAttribute.Address;

                //Ini
                var iniAddress = ProcessManager.ReadInt32(memoryAttribute.Address);

                //objects Array
                var arrayAddress = ProcessManager.ReadInt32(iniAddress);

                //count N objects
                var count = ProcessManager.ReadInt32(ProcessManager.ReadInt32(memoryAttribute.Address) + memoryAttribute.CountLength);

                //For the progress ball
                Current = 0;
                // Here Current is advanced on every item, so ProgressChanged fires once per object
                // and Current ends equal to count.
                Total = count;

                for (Int32 i = 0; i < count; i++)
                {
                    var objectAddress = ProcessManager.ReadInt32((Int32)arrayAddress + i * 4);

                    ConstructorInfo c = typeof(T).GetConstructor(new Type[] { typeof(Int32) });
                    T o = (T)c.Invoke(new object[] { objectAddress });
                    results.Add(o);

                    Current += 1;
                }
            }

            return results;
        }

        /// <summary>
        /// Refreshes only the data that changes as game time passes, on the caller's thread and
        /// raising the same progress events as a full load.
        /// </summary>
        public void dataUpdate()
        {
            // TimeSpan.Days counts whole days, so a refresh needs at least two full days: last
            // update on day 10, date now day 11 gives 1 and skips; day 12 gives 2 and refreshes.
            if ((Global.IngameDate.Subtract(lastDataUpdate).Days > 1))
            {

                ReadPersonsFromMemory(version.MemoryAddresses.Persons, "Persons");
                RetireDates = ReadObjectsFromMemory<Retire>(version.MemoryAddresses.RetireDates, "Retirements");
                TransfInfo = ReadObjectsFromMemory<TransferInfo>(version.MemoryAddresses.TransfersInfo, "Transfers Information");
                TransfDate = ReadObjectsFromMemory<TransferDate>(version.MemoryAddresses.TransfersDate, "Transfers Date");
                // Stamping the in-game date here restarts the two-day wait.
                lastDataUpdate = Global.IngameDate;
            }

        }

        /// <summary>
        /// Stores the version before starting the worker, so worker_DoWork reads with it; each call
        /// creates a new BackgroundWorker.
        /// </summary>
        public void Load(FMSupportedVersion gameVersion)
        {
            version = gameVersion;

            //Iniciamos lo que se ejecutar? en segundo plano
            BackgroundWorker worker = new BackgroundWorker();

            //hacemos las conexiones
            worker.DoWork += new DoWorkEventHandler(worker_DoWork);
            worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(worker_RunWorkerCompleted);
            //llamamos al m?todo asincorono que se ejecutara en segundo plano.
            worker.RunWorkerAsync();
        }

        /// <summary>
        /// Runs on the worker thread. An exception here ends the load and arrives in
        /// worker_RunWorkerCompleted as e.Error.
        /// </summary>
        private void worker_DoWork(object sender, DoWorkEventArgs e)
        {
            // Placeholder total until the first reader sets its own count.
            Total = 10;
            #region Reading from Memory

            Cities = ReadObjectsFromMemory_New<City>(version.MemoryAddresses.City, "Cities");
            // From here until the final assignment below, a failure leaves DataLoaded at
            // WrongGameVersion.
            DataLoaded = GameLoadedStatus.WrongGameVersion;
            Weathers = ReadObjectsFromMemory_New<Weather>(version.MemoryAddresses.Weather, "Weather");
            Injuries = ReadObjectsFromMemory_New<Injury>(version.MemoryAddresses.Injury, "Injuries");
            LocalRegions = ReadObjectsFromMemory_New<LocalRegion>(version.MemoryAddresses.LocalRegion, "Local Regions");
            Clubs = ReadObjectsFromMemory_New<Club>(version.MemoryAddresses.Club, "Clubs");
            ReadPersonsFromMemory(version.MemoryAddresses.Persons, "Persons");

            Teams = ReadObjectsFromMemory_New<Team>(version.MemoryAddresses.Team, "Teams");

            Countries = ReadObjectsFromMemory_New<Nation>(version.MemoryAddresses.Country, "Nations");
            Continents = ReadObjectsFromMemory_New<Continent>(version.MemoryAddresses.Continent, "Continents");

            Stadiums = ReadObjectsFromMemory_New<Stadium>(version.MemoryAddresses.Stadium, "Stadiums");

            RetireDates = ReadObjectsFromMemory<Retire>(version.MemoryAddresses.RetireDates, "Retirements");
            TransfInfo = ReadObjectsFromMemory<TransferInfo>(version.MemoryAddresses.TransfersInfo, "Transfers Information");
            TransfDate = ReadObjectsFromMemory<TransferDate>(version.MemoryAddresses.TransfersDate, "Transfers Date");
            

            // Ratings are not read from memory here; the list is only reset to empty.
            PlayersRatings = new List<Scouting.PlayerRating>();

            Languages = ReadObjectsFromMemory_New<Language>(version.MemoryAddresses.Language, "Languages");
            LanguagesSpoken = ReadObjectsFromMemoryV3<LanguageSpoken>(version.MemoryAddresses.LanguagesSpoken, "Languages Spoken");

            Competitions = new List<League>();
            // Versions without a Competitions attribute get an empty list instead of a read.
            if(version.MemoryAddresses.Competitions != null)
            {
                Competitions = ReadObjectsFromMemory_New<League>(version.MemoryAddresses.Competitions, "Competitions");
            }
            


            // An address of -1 marks a table this version does not have; debts then become an
            // empty list.
            if ((version.MemoryAddresses.ClubsDebt.Address != -1))
            {
                ClubsDebts = ReadObjectsFromMemory<ClubDebt>(version.MemoryAddresses.ClubsDebt, "Clubs Debts");
            }
            else
            {
                ClubsDebts = new List<ClubDebt>();
            }

            // Unlike debts, there is no else branch, so when the address is -1 TrainingPlans keeps
            // its previous value, which is null before any successful read; Agreements below
            // behaves the same way.
            if ((version.MemoryAddresses.Training.Address != -1))
            {
                TrainingPlans = ReadObjectsFromMemory<Training>(version.MemoryAddresses.Training, "Training Plans");
            }

            if ((version.MemoryAddresses.Agreement.Address != -1))
            {
                Agreements = ReadObjectsFromMemory_New<Agreement>(version.MemoryAddresses.Agreement, "Agreements");
            }
            

            // Reached only when every read above completed without throwing.
            DataLoaded = GameLoadedStatus.Loaded;

            // Syncs the refresh clock so dataUpdate does not immediately repeat what was just
            // loaded.
            lastDataUpdate = Global.IngameDate;
            #endregion

            // Clearing the text raises ProgressChanged, while the two fields below are reset
            // directly without raising any event.
            CurrentText = "";
            _current = 0;
            _total = 0;
        }
    }
}
