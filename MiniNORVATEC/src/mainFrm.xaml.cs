/*
 * Runs a small borderless, draggable window that shows the attributes of whichever player or staff
 * member is active in the game, using grid layouts the user arranges and stores as XML. The
 * constructor loads settings, the build version and the language file, then starts a background
 * worker that retries loadGame every five seconds until the game reports it is loaded. When the
 * window has loaded, each saved layout is read into its attribute list and rebuilt as
 * userAttributeItem children of its grid, and then a polling thread starts that picks which grid
 * to show. Edit mode makes the items editable and stops the poller from switching grids. Every
 * added or removed row or column rebuilds that type's list from the grid's children and writes it
 * back to disk.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Documents;
using System.Windows.Input;
using System.Threading;
using System.Runtime.CompilerServices;
using System.ComponentModel;
using System.Reflection;
using System.IO;
using System.Xml.Serialization;
using System.Xml;

using ZalsaTia.GameInterface;
using ZalsaTia.DataManagment;
using ZalsaTia.GameObjects;
using ZalsaTia.ProcessFunctions;
using ZalsaTia.Settings;
using ZalsaTia.Exceptions;

using NORVATEC_Core.LicenseManager;

using NORVATEC_GUI.windows;

namespace Mini_NORVATEC
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class mainFrm : Window
    {
        public const int LANG_VERSION = 40005;

        /// <summary>
        /// Parameterless signature used to pass showPlayer, showStaff and hideGrids to
        /// Dispatcher.Invoke from the polling thread.
        /// </summary>
        public delegate void BasicDelegate();
        public DoWorkEventHandler worker_loadData_doWork
        {
            get;
            set;
        }

        /// <summary>
        /// True while the layout editor is open. The polling thread also reads it and stops
        /// changing grids while it is set.
        /// </summary>
        private bool editMode;
        /// <summary>
        /// The grid that the Add, Remove and Save buttons act on. It is set only from the combo
        /// selection.
        /// </summary>
        private AttributeObjectType editingType;
        /// <summary>
        /// File version of the entry assembly, read in the constructor before reloadLang uses it.
        /// </summary>
        private String buildV;
        /// <summary>
        /// Static so that the static getString overloads can query it. reloadLang and
        /// loadInternalLangFile replace it with a new provider rather than changing the existing
        /// one.
        /// </summary>
        private static XmlDataProvider xmlLang;
        private NORVATEC_LicenseManager licenseManager;
        private FMGameData fmDataContext;
        /// <summary>
        /// The object the poller last displayed. It is compared by reference with
        /// Global.ActiveObject to detect a change. Setting it back to null makes the next poll
        /// treat the active object as new and redraw.
        /// </summary>
        public static BaseObject currentObject;
        /// <summary>
        /// The polling thread started by startCurrentObjectThread. It is marked as a background
        /// thread, so it does not keep the process alive.
        /// </summary>
        private Thread threadCurrentObj;

        //Players
        public const string Players_FILENAME = "players.xml";
        /// <summary>
        /// In-memory copy of players.xml. importFromXml replaces it, and saveChanges rebuilds it
        /// from PlayersGrid's children each time it saves.
        /// </summary>
        private List<ItemPosition> playersAttributes = new List<ItemPosition>();
        //Clubs
        public const string Clubs_FILENAME = "clubs.xml";
        /// <summary>
        /// In-memory copy of clubs.xml, kept in the same way from ClubsGrid.
        /// </summary>
        private List<ItemPosition> clubsAttributes = new List<ItemPosition>();
        //Staff
        public const string Staff_FILENAME = "staff.xml";
        /// <summary>
        /// In-memory copy of staff.xml, kept in the same way from StaffGrid.
        /// </summary>
        private List<ItemPosition> staffAttributes = new List<ItemPosition>();


        /// <summary>
        /// The order of these steps matters. Settings must be loaded before reloadLang reads the
        /// configured language, and buildV must be set before reloadLang parses it. An exception in
        /// any step skips all later steps, including starting the game loader, and is only shown in
        /// a message box.
        /// </summary>
        public mainFrm()
        {
            InitializeComponent();

            try
            {
                NORVATECSettings.Config.Load();

                // Scans every custom attribute of the entry assembly, including inherited ones,
                // for the file version attribute. If that attribute is absent, buildV keeps its
                // previous value.
                object[] attrs = Assembly.GetEntryAssembly().GetCustomAttributes(true);
                foreach (object attr in attrs)
                {
                    if (attr.GetType() == typeof(AssemblyFileVersionAttribute))
                        this.buildV = ((AssemblyFileVersionAttribute)attr).Version ?? "";
                }

                this.licenseManager = NORVATEC_LicenseManager.GetInstance();
                this.licenseManager.SetActivationDialog(null);
                reloadLang();

                // Loading the game runs on a worker thread, so the window can appear and be used
                // while it waits for the game. No completion handler is attached, so nothing is
                // passed back to the UI thread.
                BackgroundWorker workerLoadData = new BackgroundWorker();
                workerLoadData.DoWork += workerLoadData_DoWork;
                workerLoadData.RunWorkerAsync();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }

        }

        private void workerLoadData_DoWork(object sender, DoWorkEventArgs e)
        {
            // loadGame builds a new FMGameData on every attempt. The loop ends only once the game
            // reports that it is loaded.
            while (true)
            {
                try
                {
                    if (loadGame())
                        break;
                }
                catch (Exception) { }
                try
                {
                    Thread.Sleep(5000);
                }
                catch { }
            }
        }

        /// <summary>
        /// Runs on the UI thread once the XAML tree exists. Setting up the combo selects Player and
        /// shows PlayersGrid, and each import adds items to its grid. hideGrids then hides
        /// everything, so nothing is shown until the poller sees an active object. The poller
        /// starts last, so it only ever updates grids that have already been filled.
        /// </summary>
        private void miniNORVATEC1_Loaded(object sender, RoutedEventArgs e)
        {
            fillCombos();

            importFromXml(AttributeObjectType.Player);
            importFromXml(AttributeObjectType.Club);
            importFromXml(AttributeObjectType.Coach);
            hideGrids();

            startCurrentObjectThread();
        }

        /// <summary>
        /// Lets the user drag the borderless window by pressing the left button on any area that
        /// does not handle the click itself.
        /// </summary>
        protected override void OnMouseLeftButtonDown(MouseButtonEventArgs e)
        {
            base.OnMouseLeftButtonDown(e);
            this.DragMove();
        }

        /// <summary>
        /// Returns true only when the game manager reports FMLoadedStatus.Loaded. An NORVATEC_Exception
        /// is shown to the user and counts as not loaded, so the worker tries again later. Other
        /// exception types are not caught here.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool loadGame()
        {
            try
            {
                this.fmDataContext = new FMGameData();
                this.fmDataContext.wndProg = new wndProgressBarEmpty();
                // Reads the game data through the process access method, with the progress window
                // set just above.
                this.fmDataContext.LoadData(
                    453212,
                    AccessMethod.Process,
                    "");
                return (this.fmDataContext.gameManager.FMLoaded() == FMLoadedStatus.Loaded);
            }
            catch (NORVATEC_Exception fm)
            {
                MessageBox.Show(fm.Message);
                return false;
            }
        }


        //Fill
        private void fillCombos()
        {
            // Each item pairs an AttributeObjectType with a display label. DisplayMemberPath shows
            // the label, and the selection handler reads the Key. Only Player and Staff are
            // offered, so editing can never select the club grid from here.
            comboTypes.Items.Clear();
            comboTypes.Items.Add(new KeyValuePair<AttributeObjectType, String>(AttributeObjectType.Player, "Player"));
            comboTypes.Items.Add(new KeyValuePair<AttributeObjectType, String>(AttributeObjectType.Coach, "Staff"));

            comboTypes.DisplayMemberPath = "Value";
            // Setting the index raises SelectionChanged, which sets editingType to Player and
            // makes PlayersGrid visible.
            comboTypes.SelectedIndex = 0;
        }

        private void comboTypes_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // SelectedItem can be null, for example after Items.Clear, and the cast below would
            // then throw.
            if (this.comboTypes.SelectedItem != null)
            {
                this.editingType = ((KeyValuePair<AttributeObjectType, String>)this.comboTypes.SelectedItem).Key;
                this.PlayersGrid.Visibility = Visibility.Hidden;
                this.ClubsGrid.Visibility = Visibility.Hidden;
                this.StaffGrid.Visibility = Visibility.Hidden;

                switch (this.editingType)
                {
                    case AttributeObjectType.Player:
                        this.PlayersGrid.Visibility = Visibility.Visible;
                        break;
                    case AttributeObjectType.Coach:
                        this.StaffGrid.Visibility = Visibility.Visible;
                        break;
                    case AttributeObjectType.Club:
                        this.ClubsGrid.Visibility = Visibility.Visible;
                        break;
                }
            }
        }

        private void Button_Click(object sender, RoutedEventArgs e)
        {
        }

        /// <summary>
        /// Switches the editor on or off. Each item receives the new state (!editMode) before the
        /// flag itself changes. The flag is read by the poller, so it is set only after the items
        /// and grids are updated.
        /// </summary>
        private void btnEditMode_Click(object sender, RoutedEventArgs e)
        {
            foreach (UIElement cld in this.PlayersGrid.Children)
            {
                if (cld is userAttributeItem)
                {
                    userAttributeItem userAttr = (userAttributeItem)cld;
                    userAttr.EditMode = !editMode;
                }
            }
            foreach (UIElement cld in this.ClubsGrid.Children)
            {
                if (cld is userAttributeItem)
                {
                    userAttributeItem userAttr = (userAttributeItem)cld;
                    userAttr.EditMode = !editMode;
                }
            }
            foreach (UIElement cld in this.StaffGrid.Children)
            {
                if (cld is userAttributeItem)
                {
                    userAttributeItem userAttr = (userAttributeItem)cld;
                    userAttr.EditMode = !editMode;
                }
            }

            hideGrids();

            editMode = !editMode;

            if (!editMode)
            {
                this.gridEdit_Bottom.Visibility = System.Windows.Visibility.Hidden;
                this.gridEdit_Top.Visibility = System.Windows.Visibility.Hidden;
                this.gridEdit_Side.Visibility = System.Windows.Visibility.Hidden;
            }
            else
            {
                this.gridEdit_Bottom.Visibility = System.Windows.Visibility.Visible;
                this.gridEdit_Top.Visibility = System.Windows.Visibility.Visible;
                this.gridEdit_Side.Visibility = System.Windows.Visibility.Visible;
            }

            // Setting SelectedIndex to its current value raises no SelectionChanged event in WPF.
            // Calling the handler directly makes sure editingType is Player and only PlayersGrid
            // is visible on each toggle. The handler does not use its arguments, so nulls are
            // passed.
            comboTypes.SelectedIndex = 0;
            comboTypes_SelectionChanged(null, null);

            // When leaving edit mode, all grids are hidden and currentObject is cleared, so on its
            // next tick the poller redraws whatever object is active.
            if (!editMode)
            {
                hideGrids();
                currentObject = null;
            }
        }

        /// <summary>
        /// Adds a row definition first, so that refreshUI_AddItem counts the new row and places one
        /// item in each existing column of it. For example, on a grid with 2 rows and 3 columns,
        /// the new row index is 2 and items go into columns 0 to 2. A grid with no columns gets the
        /// row but no items.
        /// </summary>
        private void btnNewVer_Click(object sender, RoutedEventArgs e)
        {
            //New Vertical Row
            RowDefinition newRowDefinition = new RowDefinition();
            switch (this.editingType)
            {
                case AttributeObjectType.Player:
                    this.PlayersGrid.RowDefinitions.Add(newRowDefinition);
                    refreshUI_AddItem(true, this.PlayersGrid);
                    break;
                case AttributeObjectType.Coach:
                    this.StaffGrid.RowDefinitions.Add(newRowDefinition);
                    refreshUI_AddItem(true, this.StaffGrid);
                    break;
                case AttributeObjectType.Club:
                    this.ClubsGrid.RowDefinitions.Add(newRowDefinition);
                    refreshUI_AddItem(true, this.ClubsGrid);
                    break;
            }
        }

        /// <summary>
        /// Removes the last row definition and every item whose row is at or beyond that index. For
        /// example, with 3 rows the index is 2. refreshUI_RemItem reads only each item's attached
        /// row value, never the definitions, so removing before or after it gives the same result.
        /// A grid with no rows is left as it is.
        /// </summary>
        private void btnRemVer_Click(object sender, RoutedEventArgs e)
        {
            switch (this.editingType)
            {
                case AttributeObjectType.Player:
                    int playerRowDefCount = this.PlayersGrid.RowDefinitions.Count;
                    if (playerRowDefCount > 0)
                    {
                        this.PlayersGrid.RowDefinitions.RemoveAt(playerRowDefCount - 1);
                        refreshUI_RemItem(true, this.PlayersGrid, playerRowDefCount - 1);
                    }
                    break;
                case AttributeObjectType.Coach:
                    int staffRowDefCount = this.StaffGrid.RowDefinitions.Count;
                    if (staffRowDefCount > 0)
                    {
                        this.refreshUI_RemItem(true, this.StaffGrid, staffRowDefCount - 1);
                        this.StaffGrid.RowDefinitions.RemoveAt(staffRowDefCount - 1);
                    }
                    break;
                case AttributeObjectType.Club:
                    int clubRowDefCount = this.ClubsGrid.RowDefinitions.Count;
                    if (clubRowDefCount > 0)
                    {
                        this.refreshUI_RemItem(true, this.ClubsGrid, clubRowDefCount - 1);
                        this.ClubsGrid.RowDefinitions.RemoveAt(clubRowDefCount - 1);
                    }
                    break;
            }
        }

        /// <summary>
        /// The new column is sized Auto, so it is only as wide as its items. refreshUI_AddItem then
        /// places one item per existing row at the new last column index.
        /// </summary>
        private void btnNewHor_Click(object sender, RoutedEventArgs e)
        {
            //New Horizontal Column
            ColumnDefinition newColumnDefinition = new ColumnDefinition();
            newColumnDefinition.SetValue(ColumnDefinition.WidthProperty, new GridLength(1, GridUnitType.Auto));
            switch (this.editingType)
            {
                case AttributeObjectType.Player:
                    this.PlayersGrid.ColumnDefinitions.Add(newColumnDefinition);
                    refreshUI_AddItem(false, this.PlayersGrid);
                    break;
                case AttributeObjectType.Coach:
                    this.StaffGrid.ColumnDefinitions.Add(newColumnDefinition);
                    refreshUI_AddItem(false, this.StaffGrid);
                    break;
                case AttributeObjectType.Club:
                    this.ClubsGrid.ColumnDefinitions.Add(newColumnDefinition);
                    refreshUI_AddItem(false, this.ClubsGrid);
                    break;
            }
        }

        /// <summary>
        /// Removes the last column definition and every item whose attached column equals that
        /// index. The guard leaves a grid with no columns untouched.
        /// </summary>
        private void btnRemHor_Click(object sender, RoutedEventArgs e)
        {
            switch (this.editingType)
            {
                case AttributeObjectType.Player:
                    int playerRowDefCount = this.PlayersGrid.ColumnDefinitions.Count;
                    if (playerRowDefCount > 0)
                    {
                        this.PlayersGrid.ColumnDefinitions.RemoveAt(playerRowDefCount - 1);
                        refreshUI_RemItem(false, this.PlayersGrid, playerRowDefCount - 1);
                    }
                    break;
                case AttributeObjectType.Coach:
                    int staffRowDefCount = this.StaffGrid.ColumnDefinitions.Count;
                    if (staffRowDefCount > 0)
                    {
                        this.StaffGrid.ColumnDefinitions.RemoveAt(staffRowDefCount - 1);
                        this.refreshUI_RemItem(false, this.StaffGrid, staffRowDefCount - 1);
                    }
                    break;
                case AttributeObjectType.Club:
                    int clubRowDefCount = this.ClubsGrid.ColumnDefinitions.Count;
                    if (clubRowDefCount > 0)
                    {
                        this.ClubsGrid.ColumnDefinitions.RemoveAt(clubRowDefCount - 1);
                        this.refreshUI_RemItem(false, this.ClubsGrid, clubRowDefCount - 1);
                    }
                    break;
            }
        }

        //Refresh UI After Changes
        private void refreshUI_AddItem(Boolean isVertical, Grid LayoutRoot)
        {
            int columns = LayoutRoot.ColumnDefinitions.Count;
            int rows = LayoutRoot.RowDefinitions.Count;

            if (isVertical)
            {
                for (int i = 0; i < columns; i++)
                {
                    userAttributeItem newUserAttributeItem = new userAttributeItem(this.editingType);
                    newUserAttributeItem.EditMode = true;
                    newUserAttributeItem.SetValue(Grid.RowProperty, rows - 1);
                    newUserAttributeItem.SetValue(Grid.ColumnProperty, i);

                    LayoutRoot.Children.Add(newUserAttributeItem);
                }
            }
            else
            {
                for (int j = 0; j < rows; j++)
                {
                    userAttributeItem newUserAttributeItem = new userAttributeItem(this.editingType);
                    newUserAttributeItem.EditMode = true;
                    newUserAttributeItem.SetValue(Grid.RowProperty, j);
                    newUserAttributeItem.SetValue(Grid.ColumnProperty, columns - 1);

                    LayoutRoot.Children.Add(newUserAttributeItem);
                }
            }

            saveChanges(this.editingType);
        }

        private void refreshUI_RemItem(Boolean isVertical, Grid LayoutRoot, int indexRemoved)
        {
            // Matching items are first collected into a separate list, because removing from
            // Children while indexing would shift the later elements and skip some of them. Rows
            // use ">=" and columns use "==" to match the removed index.
            List<UIElement> itemsToRemove = new List<UIElement>();
            for (int i = 0; i < LayoutRoot.Children.Count; i++)
            {
                if (LayoutRoot.Children[i] is userAttributeItem)
                {
                    int row = (int)(LayoutRoot.Children[i]).GetValue(Grid.RowProperty);
                    int column = (int)(LayoutRoot.Children[i]).GetValue(Grid.ColumnProperty);

                    if (isVertical && row >= indexRemoved)
                    {
                        itemsToRemove.Add(LayoutRoot.Children[i]);
                    }
                    else if (!isVertical && column == indexRemoved)
                    {
                        itemsToRemove.Add(LayoutRoot.Children[i]);
                    }
                }
            }

            for (int i = 0; i < itemsToRemove.Count; i++)
            {
                UIElement itemToRemove = itemsToRemove[i];
                LayoutRoot.Children.Remove(itemToRemove);
                itemsToRemove[i] = null;
            }
            itemsToRemove.Clear();
            // Writes the reduced layout to disk straight away.
            saveChanges(this.editingType);
        }

        //Constant Read and Refresh
        private void refreshUI(AttributeObjectType type)
        {
            switch (type)
            {
                case AttributeObjectType.Player:
                    int playerMaxRow = -1;
                    int playerMaxColumn = -1;

                    foreach (ItemPosition itPos in playersAttributes)
                    {
                        if (itPos.Row > playerMaxRow)
                            playerMaxRow = itPos.Row;
                        if (itPos.Column > playerMaxColumn)
                            playerMaxColumn = itPos.Column;


                        userAttributeItem newUserAttributeItem = new userAttributeItem(AttributeObjectType.Player);
                        newUserAttributeItem.Item = itPos.AttributeInfo;
                        newUserAttributeItem.EditMode = false;
                        newUserAttributeItem.SetValue(Grid.RowProperty, itPos.Row);
                        newUserAttributeItem.SetValue(Grid.ColumnProperty, itPos.Column);

                        this.PlayersGrid.Children.Add(newUserAttributeItem);
                    }

                    // Adds definitions until the highest index is covered. For example, items in
                    // rows 0 to 2 and columns 0 to 1 give maxRow 2 and maxColumn 1, so 3 rows and
                    // 2 columns. Because both start at -1, an empty list adds nothing. Columns
                    // added here use the default star width, unlike the Auto columns added in edit
                    // mode.
                    while (PlayersGrid.ColumnDefinitions.Count - 1 < playerMaxColumn)
                        PlayersGrid.ColumnDefinitions.Add(new ColumnDefinition());
                    while (PlayersGrid.RowDefinitions.Count - 1 < playerMaxRow)
                        PlayersGrid.RowDefinitions.Add(new RowDefinition());

                    break;
                case AttributeObjectType.Coach:
                    int staffMaxRow = -1;
                    int staffMaxColumn = -1;

                    foreach (ItemPosition itPos in staffAttributes)
                    {
                        if (itPos.Row > staffMaxRow)
                            staffMaxRow = itPos.Row;
                        if (itPos.Column > staffMaxColumn)
                            staffMaxColumn = itPos.Column;


                        userAttributeItem newUserAttributeItem = new userAttributeItem(AttributeObjectType.Coach);
                        newUserAttributeItem.Item = itPos.AttributeInfo;
                        newUserAttributeItem.EditMode = false;
                        newUserAttributeItem.SetValue(Grid.RowProperty, itPos.Row);
                        newUserAttributeItem.SetValue(Grid.ColumnProperty, itPos.Column);

                        this.StaffGrid.Children.Add(newUserAttributeItem);
                    }

                    while (StaffGrid.ColumnDefinitions.Count - 1 < staffMaxColumn)
                        StaffGrid.ColumnDefinitions.Add(new ColumnDefinition());
                    while (StaffGrid.RowDefinitions.Count - 1 < staffMaxRow)
                        StaffGrid.RowDefinitions.Add(new RowDefinition());

                    break;
            }
        }

        //Save Changes
        private void saveChanges(AttributeObjectType type)
        {
            if (type == AttributeObjectType.Player)
            {
                playersAttributes.Clear();
                foreach (UIElement cld in this.PlayersGrid.Children)
                {
                    if (cld is userAttributeItem)
                    {
                        userAttributeItem userAttr = (userAttributeItem)cld;

                        int row = (int)userAttr.GetValue(Grid.RowProperty);
                        int column = (int)userAttr.GetValue(Grid.ColumnProperty);

                        ItemPosition itPos = new ItemPosition();
                        itPos.AttributeInfo = userAttr.Item;
                        itPos.Column = column;
                        itPos.Row = row;

                        playersAttributes.Add(itPos);
                    }
                }
                exportToXml(Players_FILENAME, playersAttributes);
            }
            else if (type == AttributeObjectType.Club)
            {
                clubsAttributes.Clear();
                foreach (UIElement cld in this.ClubsGrid.Children)
                {
                    if (cld is userAttributeItem)
                    {
                        userAttributeItem userAttr = (userAttributeItem)cld;

                        int row = (int)userAttr.GetValue(Grid.RowProperty);
                        int column = (int)userAttr.GetValue(Grid.ColumnProperty);

                        ItemPosition itPos = new ItemPosition();
                        itPos.AttributeInfo = userAttr.Item;
                        itPos.Column = column;
                        itPos.Row = row;

                        clubsAttributes.Add(itPos);
                    }
                }
                exportToXml(Clubs_FILENAME, clubsAttributes);
            }
            else if (type == AttributeObjectType.Coach)
            {
                staffAttributes.Clear();
                foreach (UIElement cld in this.StaffGrid.Children)
                {
                    if (cld is userAttributeItem)
                    {
                        userAttributeItem userAttr = (userAttributeItem)cld;

                        int row = (int)userAttr.GetValue(Grid.RowProperty);
                        int column = (int)userAttr.GetValue(Grid.ColumnProperty);

                        ItemPosition itPos = new ItemPosition();
                        itPos.AttributeInfo = userAttr.Item;
                        itPos.Column = column;
                        itPos.Row = row;

                        staffAttributes.Add(itPos);
                    }
                }
                exportToXml(Staff_FILENAME, staffAttributes);
            }
        }

        //Export
        private void exportToXml(String filename, List<ItemPosition> items)
        {
            // Writes to a miniNORVATEC folder under the application base directory. CreateDirectory
            // does nothing if the folder exists. StreamWriter replaces an existing file.
            // XmlSerializer needs ItemPosition and its AttributeInfo value to be serialisable. Any
            // error is shown as the full exception text.
            try
            {
                Directory.CreateDirectory(AppDomain.CurrentDomain.BaseDirectory + "\\miniNORVATEC\\");

                String folder = AppDomain.CurrentDomain.BaseDirectory + "\\miniNORVATEC";

                XmlSerializer serializer = new XmlSerializer(typeof(List<ItemPosition>));
                TextWriter writer = new StreamWriter(folder + "\\" + filename);
                try
                {
                    serializer.Serialize(writer, items);
                }
                finally
                {
                    writer.Close();
                }
            }
            catch (Exception e)
            {
                MessageBox.Show("" + e);
            }
        }

        //Import
        private void importFromXml(AttributeObjectType type)
        {
            // A missing or unreadable file throws, and the error is ignored. The list then keeps
            // its empty starting value and the grid gets no items, so the first run starts with
            // empty layouts. refreshUI runs only after a file has been read successfully.
            try
            {
                String folder = AppDomain.CurrentDomain.BaseDirectory + "\\miniNORVATEC";
                if (type == AttributeObjectType.Player)
                {
                    TextReader reader = new StreamReader(folder + "\\" + Players_FILENAME);
                    XmlSerializer serializerPlayer = new XmlSerializer(typeof(List<ItemPosition>));
                    try
                    {
                        playersAttributes = (List<ItemPosition>)serializerPlayer.Deserialize(reader);
                    }
                    finally
                    {
                        reader.Close();
                    }
                    refreshUI(type);
                }
                else if (type == AttributeObjectType.Club)
                {
                    TextReader reader = new StreamReader(folder + "\\" + Clubs_FILENAME);
                    XmlSerializer serializerClub = new XmlSerializer(typeof(List<ItemPosition>));
                    try
                    {
                        clubsAttributes = (List<ItemPosition>)serializerClub.Deserialize(reader);
                    }
                    finally
                    {
                        reader.Close();
                    }
                    refreshUI(type);
                }
                else if (type == AttributeObjectType.Coach)
                {
                    TextReader reader = new StreamReader(folder + "\\" + Staff_FILENAME);
                    XmlSerializer serializerStaff = new XmlSerializer(typeof(List<ItemPosition>));
                    try
                    {
                        staffAttributes = (List<ItemPosition>)serializerStaff.Deserialize(reader);
                    }
                    finally
                    {
                        reader.Close();
                    }
                    refreshUI(type);
                }
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Saves only the type currently being edited. Changing which attribute an item shows is
        /// written to disk only here or by the next row or column change, because only saveChanges
        /// reads each item's Item.
        /// </summary>
        private void btnSave_Click(object sender, RoutedEventArgs e)
        {
            saveChanges(this.editingType);
        }

        //Threads
        public void startCurrentObjectThread()
        {
            if (this.threadCurrentObj != null)
            {
                this.threadCurrentObj.Abort();
            }

            threadCurrentObj = new Thread(threadCurrentObj_DoWork);
            threadCurrentObj.IsBackground = true;
            threadCurrentObj.Start();
        }

        /// <summary>
        /// Once a second, unless editing, compares Global.ActiveObject by reference with the object
        /// last shown. When it changes, a Player shows PlayersGrid, a Staff shows StaffGrid, and
        /// any other object hides all grids. When no object is active, the grids are hidden and
        /// currentObject is reset. Dispatcher.Invoke runs the change on the window's thread,
        /// because WPF elements can only be touched there, and it blocks until that work is done.
        /// </summary>
        private void threadCurrentObj_DoWork()
        {
            while (true)
            {
                if (!editMode)
                {
                    if ((currentObject == null || currentObject != Global.ActiveObject) && Global.ActiveObject != null)
                    {
                        currentObject = Global.ActiveObject;

                        if (currentObject != null)
                        {
                            if (currentObject is Player)
                            {
                                this.PlayersGrid.Dispatcher.Invoke(new BasicDelegate(showPlayer));
                            }
                            else if (currentObject is Staff)
                            {
                                this.stackPanel.Dispatcher.Invoke(new BasicDelegate(showStaff));
                            }
                            else
                            {
                                this.stackPanel.Dispatcher.Invoke(new BasicDelegate(hideGrids));
                            }
                        }
                    }
                    else if (Global.ActiveObject == null)
                    {
                        this.stackPanel.Dispatcher.Invoke(new BasicDelegate(hideGrids));
                        currentObject = null;
                    }
                }

                System.Threading.Thread.Sleep(1000);
            }
        }

        //Show Info
        private void showPlayer()
        {
            hideGrids();
            this.PlayersGrid.Visibility = Visibility.Visible;

            foreach (userAttributeItem uiElem in this.PlayersGrid.Children)
            {
                uiElem.updateBindings();
            }
        }

        private void showStaff()
        {
            hideGrids();
            this.StaffGrid.Visibility = Visibility.Visible;

            foreach (userAttributeItem uiElem in this.StaffGrid.Children)
            {
                uiElem.updateBindings();
            }
        }

        /// <summary>
        /// Hidden, unlike Collapsed, keeps each grid's layout space. All three grids share one
        /// cell, so with SizeToContent the window keeps the size of the largest grid and does not
        /// resize.
        /// </summary>
        private void hideGrids()
        {
            this.PlayersGrid.Visibility = Visibility.Hidden;
            this.ClubsGrid.Visibility = Visibility.Hidden;
            this.StaffGrid.Visibility = Visibility.Hidden;
        }

        //Lang
        private void reloadLang()
        {
            try
            {
                xmlLang = new XmlDataProvider();
                xmlLang.IsAsynchronous = false;
                if (xmlLang != null)
                {
                    xmlLang.Source = new Uri(@"pack://siteoforigin:,,,/Languages/" + NORVATECSettings.Config.Language, UriKind.Absolute);
                }

                xmlLang.Refresh();

                String toReturn = getString("/MainWindow/EditorInfo/SupportedVersion/@ID", true);
                if (toReturn != string.Empty)
                {
                    int langVersion, buildVersion;
                    if (int.TryParse(toReturn.Replace(".", ""), out langVersion)
                     && int.TryParse(this.buildV.Replace(".", ""), out buildVersion)
                     && langVersion < LANG_VERSION)
                    {
                        MessageBox.Show("You are using an old Translation File, this file is not supported, NORVATEC will now change the Language to English");
                        this.loadInternalLangFile();
                    }
                }
                else
                {
                    MessageBox.Show(this.buildV);
                    MessageBox.Show("You are using an unknown Translation File, this file is not supported, NORVATEC will change to the default one");
                    this.loadInternalLangFile();
                }

                reloadLangAux();
            }
            catch (Exception)
            {
                this.loadInternalLangFile();
                reloadLangAux();
            }
        }

        /// <summary>
        /// Labels only the edit panel. It uses the single-argument getString, so a missing key
        /// appears on the control as "BAD LANG FILE".
        /// </summary>
        private void reloadLangAux()
        {
            //Editor
            lblEdit.Content = Mini_NORVATEC.mainFrm.getString("/MainWindow/MiniNORVATEC/Config/Edit/@Name");
            btnNewHor.Content = Mini_NORVATEC.mainFrm.getString("/MainWindow/MiniNORVATEC/Config/AddColumn/@Name");
            btnRemHor.Content = Mini_NORVATEC.mainFrm.getString("/MainWindow/MiniNORVATEC/Config/RemColumn/@Name");
            btnNewVer.Content = Mini_NORVATEC.mainFrm.getString("/MainWindow/MiniNORVATEC/Config/AddRow/@Name");
            btnRemVer.Content = Mini_NORVATEC.mainFrm.getString("/MainWindow/MiniNORVATEC/Config/RemRow/@Name");
            btnSave.Content = Mini_NORVATEC.mainFrm.getString("/MainWindow/MiniNORVATEC/Config/SaveChanges/@Name");
        }

        private void loadInternalLangFile()
        {
            xmlLang = new XmlDataProvider();
            xmlLang.IsAsynchronous = false;
            if (xmlLang != null)
            {
                xmlLang.Source = new Uri(@"pack://application:,,,/Languages/english.xml", UriKind.Absolute);
            }
        }

        private void loadLanguages()
        {
            xmlLang = new XmlDataProvider();
            xmlLang.IsAsynchronous = false;
            xmlLang.Source = new Uri(@"pack://siteoforigin:,,,/Languages/dutch.xml", UriKind.Absolute);
        }

        public static String getString(String xpath, String returnMessage)
        {
            String toReturn = "";
            try
            {
                String readValue = Mini_NORVATEC.mainFrm.getString(xpath, true);
                if (readValue == null || readValue == string.Empty)
                {
                    toReturn = returnMessage;
                }
                else
                {
                    toReturn = readValue;
                }
            }
            catch (Exception)
            {
                toReturn = returnMessage;
            }

            return toReturn;
        }

        public static String getAnyMatchingString(String name)
        {
            return Mini_NORVATEC.mainFrm.getString("//" + name + "/@Name", true);
        }

        /// <summary>
        /// Returns "BAD LANG FILE" for missing keys, so broken translations show up on screen.
        /// </summary>
        public static String getString(String xpath)
        {
            return Mini_NORVATEC.mainFrm.getString(xpath, false);
        }

        /// <summary>
        /// Core lookup that the other overloads build on. It returns the InnerText of the first
        /// node the XPath selects, which for an attribute is its value. If no provider, document or
        /// node is found, or the XPath throws, it returns "" when retNull is set and "BAD LANG
        /// FILE" otherwise.
        /// </summary>
        public static String getString(string xpath, bool retNull)
        {
            string returnMsg;

            try
            {
                if (Mini_NORVATEC.mainFrm.xmlLang != null && Mini_NORVATEC.mainFrm.xmlLang.Document != null)
                {
                    XmlNode returnedNode = Mini_NORVATEC.mainFrm.xmlLang.Document.SelectSingleNode(xpath);
                    if (returnedNode != null)
                    {
                        returnMsg = returnedNode.InnerText;
                    }
                    else
                    {
                        returnMsg = ((retNull) ? "" : "BAD LANG FILE");
                    }
                }
                else
                {
                    returnMsg = ((retNull) ? "" : "BAD LANG FILE");
                }
            }
            catch (Exception)
            {
                returnMsg = ((retNull) ? "" : "BAD LANG FILE");
            }

            return returnMsg;
        }

        //OLD FUNCTION USED TO SHOW THE ERRORS WITH THE LANGUAGE FILE
        public static String getString_old(string xpath, bool retNull)
        {
            string returnMsg;

            try
            {
                if (Mini_NORVATEC.mainFrm.xmlLang != null && Mini_NORVATEC.mainFrm.xmlLang.Document != null)
                {
                    XmlNode returnedNode = Mini_NORVATEC.mainFrm.xmlLang.Document.SelectSingleNode(xpath);
                    if (returnedNode != null)
                    {
                        returnMsg = returnedNode.InnerText;
                    }
                    else
                    {
                        returnMsg = ((retNull) ? "" : "BAD LANG FILE");
                    }
                }
                else
                {
                    returnMsg = ((retNull) ? "" : "BAD LANG FILE");
                }
            }
            catch (Exception)
            {
                MessageBox.Show("ERROR Reading Language File");

                returnMsg = ((retNull) ? "" : "BAD LANG FILE");
            }

            return returnMsg;
        }

        /// <summary>
        /// Handles the "X" button. It stops the polling thread and drops its reference before
        /// closing the window.
        /// </summary>
        private void Button_Click_1(object sender, RoutedEventArgs e)
        {
            if (this.threadCurrentObj != null)
            {
                this.threadCurrentObj.Abort();
            }

            this.threadCurrentObj = null;
            this.Close();
        }

        /// <summary>
        /// Needed because WindowStyle None removes the title bar and its minimize button.
        /// </summary>
        private void btnMinimize_Click(object sender, RoutedEventArgs e)
        {
            this.WindowState = System.Windows.WindowState.Minimized;
        }
    }
}
