using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using System.IO;
using System.Windows;

using NORVATEC_Core.Managers;
using ZalsaTia.Offsets;
using ZalsaTia.Converters;

namespace ZalsaTia.Settings
{
    /// <summary>
    /// The NORVATEC Config class
    /// </summary>
    [XmlRoot("NORVATECConfig")]
    [Serializable]
    public class Config
    {
        /// <summary>
        /// A value of 20 makes AttributesMultiplier 5. Any other value gives 1.
        /// </summary>
        byte attributesRange;

        string language;

        /// <summary>
        /// This field holds only a name. The Currency property resolves it against the list, and
        /// that property is what gets saved.
        /// </summary>
        string currencyName;

        List<Currency> currencies;

        List<string> teamPlayersColumns;

        List<string> freezerIgnorePlayerAttributes;

        List<string> teamStaffColumns;

        List<string> nationStaffColumns;

        List<string> searchPlayersColumns;

        List<string> searchStaffColumns;

        List<string> searchClubsColumns;

        List<string> searchNationsColumns;

        List<string> shortlists;

        string lastShortlist;

        string ratingsPath;

        EnumDistance distance;

        EnumWages wages;

        string skinInUse;

        bool hidePlayerAttributeReplacementMessage;

        bool hideAnalyticsMessage;

        bool runAnalytics;

        DateTime lastTimeCheckedVersion;

        bool freezePlayersAtStartup;

        bool freezeAttributesCanIncrease;

        bool showAdditionalFutureTransferInfo;

        /// <summary>
        /// Deserialization builds a new Config, so these initializers are the defaults for elements
        /// absent from an older file. Fields without one load as false, zero or null.
        /// </summary>
        bool searchForPlayers = true;

        bool searchForStaff = true;

        bool searchForNations = true;

        bool searchForTeams = true;

        bool searchForCompetitions = true;

        bool searchForOfficials = true;

        bool searchForStadiums = true;

        bool searchForInjuries = true;

        bool searchForWeather = true;

        bool searchForCities = true;

        bool searchForAgents = true;

        bool alwaysReloadScreens;

        bool debugMode;

        double interfaceScale = 1;

        public bool DebugMode
        {
            get { return debugMode; }
            set { debugMode = value; }
        }

        public bool AlwaysReloadScreens
        {
            get { return alwaysReloadScreens; }
            set { alwaysReloadScreens = value; }
        }

        public double InterfaceScale
        {
            get { return interfaceScale; }
            set { interfaceScale = value; }
        }

        /// <summary>
        /// As a public field, this is serialized too.
        /// </summary>
        public FullGameVersions FMVersion;

        public Config()
        {
        }

        public List<Currency> Currencies
        {
            get { return currencies; }
            set { currencies = value; }
        }

        public string SkinInUse
        {
            get { return skinInUse; }
            set { skinInUse = value; }
        }

        public string RatingsPath
        {
            get { return ratingsPath; }
            set { ratingsPath = value; }
        }

        public bool FreezePlayersAtStartup
        {
            get { return freezePlayersAtStartup; }
            set { freezePlayersAtStartup = value; }
        }

        public bool FreezeAttributesCanIncrease
        {
            get { return freezeAttributesCanIncrease; }
            set { freezeAttributesCanIncrease = value; }
        }

        public EnumDistance Distance
        {
            get { return distance; }
            set { distance = value; }
        }

        public EnumWages Wages
        {
            get { return wages; }
            set { wages = value; }
        }

        public byte AttributesRange
        {
            get { return attributesRange; }
            set { attributesRange = value; }
        }

        public string Language
        {
            get { return language; }
            set { language = value; }
        }

        public Currency Currency
        {

            get
            {
                // The match ignores case under the invariant culture. With no stored name or no
                // match, Euro is returned. The result is null if Euro is also absent, and this
                // throws if currencies is null.
                Currency currency = currencies.Find(w => w.Name.Equals(currencyName, StringComparison.InvariantCultureIgnoreCase));

                if (currency != null)
                    return currency;
                else
                    return currencies.Find(w => w.Name.Equals("Euro", StringComparison.InvariantCultureIgnoreCase));
            }
            set
            {
                // Only the name is kept, so this works during deserialization whether or not the
                // list has been read yet. A name that later disappears falls back to Euro. A null
                // value throws.
                currencyName = value.Name;
            }

        }

        /// <summary>
        /// Team Player Columns to be shown on Team Players Screen
        /// </summary>
        public List<string> TeamPlayersColumns
        {
            get { return teamPlayersColumns; }
            set { teamPlayersColumns = value; }
        }

        /// <summary>
        /// Which attributes to ignore from the freezer engine
        /// </summary>
        public List<string> FreezerIgnorePlayerAttributes
        {
            get { return freezerIgnorePlayerAttributes; }
            set { freezerIgnorePlayerAttributes = value; }
        }

        /// <summary>
        /// Nation Staff Columns to be shown on Nation Staff Screen
        /// </summary>
        public List<string> NationStaffColumns
        {
            get { return nationStaffColumns; }
            set { nationStaffColumns = value; }
        }

        /// <summary>
        /// Team Staff Columns to be shown on Team Staff Screen
        /// </summary>
        public List<string> TeamStaffColumns
        {
            get { return teamStaffColumns; }
            set { teamStaffColumns = value; }
        }

        /// <summary>
        /// Search Players Columns to be shown on Search Players Screen
        /// </summary>
        public List<string> SearchPlayersColumns
        {
            get { return searchPlayersColumns; }
            set { searchPlayersColumns = value; }
        }

        /// <summary>
        /// Search Staff Columns to be shown on Search Staff Screen
        /// </summary>
        public List<string> SearchStaffColumns
        {
            get { return searchStaffColumns; }
            set { searchStaffColumns = value; }
        }

        /// <summary>
        /// Search Clubs Columns to be shown on Search Clubs Screen
        /// </summary>
        public List<string> SearchClubsColumns
        {
            get { return searchClubsColumns; }
            set { searchClubsColumns = value; }
        }

        /// <summary>
        /// Search Nations Columns to be shown on Search Nations Screen
        /// </summary>
        public List<string> SearchNationsColumns
        {
            get { return searchNationsColumns; }
            set { searchNationsColumns = value; }
        }

        /// <summary>
        /// Shortlists
        /// </summary>
        public List<string> Shortlists
        {
            get { return shortlists; }
            set { shortlists = value; }
        }

        /// <summary>
        /// Last Shortlist Opened in NORVATEC
        /// </summary>
        public string LastShortlist
        {
            get { return lastShortlist; }
            set { lastShortlist = value; }
        }

        /// <summary>
        /// To Hide Player Replacement Message
        /// </summary>
        public bool HidePlayerAttributeReplacementMessage
        {
            get { return hidePlayerAttributeReplacementMessage; }
            set { hidePlayerAttributeReplacementMessage = value; }
        }

        /// <summary>
        /// To Hide Analytics Message
        /// </summary>
        public bool HideAnalyticsMessage
        {
            get { return hideAnalyticsMessage; }
            set { hideAnalyticsMessage = value; }
        }

        /// <summary>
        /// Whether Analytics should be run
        /// </summary>
        public bool RunAnalytics
        {
            get { return runAnalytics; }
            set { runAnalytics = value; }
        }

        /// <summary>
        /// Last Time NORVATEC Checked for Update
        /// </summary>
        public DateTime LastTimeCheckedVersion
        {
            get { return lastTimeCheckedVersion; }
            set { lastTimeCheckedVersion = value; }
        }

        /// <summary>
        /// To Show An additional Transfer Status, Sacked or Released
        /// </summary>
        public bool ShowAdditionalFutureTransferInfo
        {
            get { return showAdditionalFutureTransferInfo; }
            set { showAdditionalFutureTransferInfo = value; }
        }

        /// <summary>
        /// Filter Setting to allow Player to be shown in Search Results
        /// </summary>
        public bool SearchForPlayers
        {
            get { return searchForPlayers; }
            set { searchForPlayers = value; }
        }

        /// <summary>
        /// Filter Setting to allow Staff to be shown in Search Results
        /// </summary>
        public bool SearchForStaff
        {
            get { return searchForStaff; }
            set { searchForStaff = value; }
        }

        /// <summary>
        /// Filter Setting to allow Nation to be shown in Search Results
        /// </summary>
        public bool SearchForNations
        {
            get { return searchForNations; }
            set { searchForNations = value; }
        }

        /// <summary>
        /// Filter Setting to allow Team to be shown in Search Results
        /// </summary>
        public bool SearchForTeams
        {
            get { return searchForTeams; }
            set { searchForTeams = value; }
        }

        /// <summary>
        /// Filter Setting to allow Competition to be shown in Search Results
        /// </summary>
        public bool SearchForCompetitions
        {
            get { return searchForCompetitions; }
            set { searchForCompetitions = value; }
        }

        /// <summary>
        /// Filter Setting to allow Official to be shown in Search Results
        /// </summary>
        public bool SearchForOfficials
        {
            get { return searchForOfficials; }
            set { searchForOfficials = value; }
        }

        /// <summary>
        /// Filter Setting to allow Stadium to be shown in Search Results
        /// </summary>
        public bool SearchForStadiums
        {
            get { return searchForStadiums; }
            set { searchForStadiums = value; }
        }

        /// <summary>
        /// Filter Setting to allow Injury to be shown in Search Results
        /// </summary>
        public bool SearchForInjuries
        {
            get { return searchForInjuries; }
            set { searchForInjuries = value; }
        }

        /// <summary>
        /// Filter Setting to allow Weather to be shown in Search Results
        /// </summary>
        public bool SearchForWeather
        {
            get { return searchForWeather; }
            set { searchForWeather = value; }
        }

        /// <summary>
        /// Filter Setting to allow City to be shown in Search Results
        /// </summary>
        public bool SearchForCities
        {
            get { return searchForCities; }
            set { searchForCities = value; }
        }

        /// <summary>
        /// Filter Setting to allow Agents to be shown in Search Results
        /// </summary>
        public bool SearchForAgents
        {
            get { return searchForAgents; }
            set { searchForAgents = value; }
        }

        /// <summary>
        /// The Attributes Multiplier is used when loading and saving players so that attribute range can be changed from 1-20 to 1-100
        /// </summary>
        [XmlIgnore()]
        public int AttributesMultiplier
        {
            get
            {
                // Example: with a range of 20, a stored attribute of 20 times 5 gives 100, so 1-20
                // values span 5-100. A range of 100 keeps values as they are.
                if (attributesRange == 20)
                    return 5;
                else
                    return 1;
            }
        }

        /// <summary>
        /// Load the NORVATEC Config XML File
        /// </summary>
        public void Load()
        {
            // Any failure, such as a missing file or unreadable XML, lands in Reset. Reset
            // restores the defaults and writes a new file over the old one.
            try
            {
                //Deserialize Data
                XmlSerializer x = new XmlSerializer(typeof(Config));
                TextReader reader;

                // The file is always config.xml in the application base directory, not the working
                // directory. A separator is added only when the path lacks one.
                string NORVATECDir = AppDomain.CurrentDomain.BaseDirectory;
                
                if(NORVATECDir.EndsWith(Path.DirectorySeparatorChar.ToString()))
                    NORVATECDir+="config.xml";
                else
                    NORVATECDir+= Path.DirectorySeparatorChar+"config.xml";

                reader = new StreamReader(NORVATECDir);
                // This replaces the static NORVATECSettings.Config with a new object instead of
                // filling this one. References held to the old instance keep the old values. Reset
                // works on this instance while Save writes the static one, so call Load on
                // NORVATECSettings.Config.
                try
                {
                    Settings.NORVATECSettings.Config = (Config)x.Deserialize(reader);
                }
                finally
                {
                    reader.Close();
                }

                // A file without currencies gets the three defaults back. Other null lists are
                // left null.
                if (Settings.NORVATECSettings.Config.currencies == null || Settings.NORVATECSettings.Config.currencies.Count == 0)
                {
                    Settings.NORVATECSettings.Config.currencies = new List<Currency>();
                    // Rates are relative to the pound at 1.00. The euro and dollar values come
                    // from CurrencyConverter.
                    Settings.NORVATECSettings.Config.currencies.Add(new Currency() { Name = "Pound", Value = 1.00, Symbol = "£" });
                    Settings.NORVATECSettings.Config.currencies.Add(new Currency() { Name = "Euro", Value = CurrencyConverter.OnePoundEqlEuro, Symbol = "€" });
                    Settings.NORVATECSettings.Config.currencies.Add(new Currency() { Name = "Dollar", Value = CurrencyConverter.OnePoundEqlDollar, Symbol = "$" });
                }
            }
            catch (Exception)
            {
                //Reaches here when no config file is present or the config file is corrupted
                Reset();
            }
        }

        /// <summary>
        /// Save the NORVATEC Config to the XML File
        /// </summary>
        public void Save()
        {
            //Create the text writer
            string path = AppDomain.CurrentDomain.BaseDirectory;

            if (path.EndsWith(Path.DirectorySeparatorChar.ToString()))
                path += "config.xml";
            else
                path += Path.DirectorySeparatorChar + "config.xml";

            // Errors are shown in a message box and never thrown to the caller.
            try
            {
                XmlSerializer x = new XmlSerializer(typeof(Config));
                // StreamWriter replaces any existing file.
                TextWriter writer = new StreamWriter(path);
                // This writes the shared static config, not this instance.
                x.Serialize(writer, Settings.NORVATECSettings.Config);
                writer.Close();
            }
            catch (Exception e)
            {
                // This is an exact type match, so only UnauthorizedAccessException itself gets the
                // privileges message.
                if (e.GetType() == typeof(UnauthorizedAccessException))
                    MessageBox.Show("An error occurred, NORVATEC needs to be executed with Administrative privileges.", "ERROR", MessageBoxButton.OK, MessageBoxImage.Error);
                else
                    MessageBox.Show("Error Saving NORVATEC Config File to:" + path + "\nMessage: " + e.ToString());
            }
        }

        /// <summary>
        /// Only the settings listed here are reset. Column lists, shortlists, search filters, the
        /// ignore list, interface scale and the remaining flags keep their current values. The
        /// result is saved at once.
        /// </summary>
        public void Reset()
        {
            attributesRange = 20;
            language = "english.xml";
            skinInUse = "Default_Dark";
            lastShortlist = "";
            ratingsPath = "";
            DebugMode = false;
            distance = EnumDistance.Meters;
            wages = EnumWages.Weekly;
            hidePlayerAttributeReplacementMessage = false;
            // Treating now as the last check time means a fresh config counts as just checked.
            lastTimeCheckedVersion = DateTime.Now;
            freezePlayersAtStartup = true;
            showAdditionalFutureTransferInfo = true;
            currencies = new List<Currency>();
            currencies.Add(new Currency() { Name = "Pound", Value = 1.00, Symbol = "£" });
            currencies.Add(new Currency() { Name = "Euro", Value = CurrencyConverter.OnePoundEqlEuro, Symbol = "€" });
            currencies.Add(new Currency() { Name = "Dollar", Value = CurrencyConverter.OnePoundEqlDollar, Symbol = "$" });
            // This selects Euro, which is also the fallback of the Currency getter.
            currencyName = "Euro";
            hideAnalyticsMessage = false;
            runAnalytics = false;
            Save();
        }
    }
}
