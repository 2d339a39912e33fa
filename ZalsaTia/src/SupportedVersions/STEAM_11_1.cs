/*
 * Identifies one Windows build of the game and describes where its in-game objects sit in memory,
 * using the nested VersionMemoryAddresses table. The constructor builds the table. SupportsProcess
 * optionally matches the version text, then reads the in-game date from the table's
 * CurrentDateTime address and accepts only years 2009–2199. While the table is built it writes
 * values and loads layouts on the offset types, which other versions' tables overwrite in turn.
 * Here the address region at the end also patches one setting and derives one address from
 * another, so the order of its lines matters.
 */
using System;
using ZalsaTia.DataManagment;
using ZalsaTia.ProcessFunctions;
using ZalsaTia.Attributes;
using ZalsaTia.Offsets;

namespace ZalsaTia.SupportedVersions
{
    class STEAM_11_1 : FMSupportedVersion
    {
        /// <summary>
        /// Creating the table here means any instance already has a complete address table, and the
        /// shared offset types are set for this build as soon as it is constructed.
        /// </summary>
        public STEAM_11_1()
        {
            this.MemoryAddresses = new VersionMemoryAddresses();   
        }

        #region FMSupportedVersion

        public OSType OperatingSystem { get { return OSType.Windows; } }
        public string Description { get { return "11.1.0.157094 STEAM/DIGITAL"; } }
        public string MD5 { get{ return "38eea5edd843a0dc7191725322220488";} }
        
        /// <summary>
        /// Under AccessMethod.Process, a version text that differs in any character, including
        /// case, returns false before memory is read. All access methods then meet the year check:
        /// a date read as 2010 is accepted, and one read as 2200 is refused.
        /// </summary>
        public bool SupportsProcess(GameProcess process, AccessMethod method)
        {
            if(method == AccessMethod.Process && !process.VersionDescription.Equals("11.1.0f157094", StringComparison.InvariantCulture))
                return false;
            
            // The date is fetched by ProcessManager at this table's CurrentDateTime address; the
            // process argument plays no part in the read.
            var dt = ProcessManager.ReadDateTime(this.MemoryAddresses.CurrentDateTime.Address);
            // The accepted range is therefore 2009 to 2199 inclusive.
            if(dt.Year <= 2008 || dt.Year >= 2200)
                return false;
            
            return true;
        }
        
        public FMObjectsMemoryAddresses MemoryAddresses { get; private set;}
        
        // SupportsProcess already checks the in-game date for this build.
        
        public bool HasValidGameDate() { return true; }
        
        public bool GenericVersion { get { return false; } }

        /// <summary>
        /// The constructor only assigns constants and never reads memory.
        /// </summary>
        public class VersionMemoryAddresses : FMObjectsMemoryAddresses
        {
            public VersionMemoryAddresses()
            {

               
                this.PlayerValue = 32547844;
                this.StaffValue = 32544172;
                this.PlayerStaffValue = 32892412;
                this.GamerValue = 32581580;
                this.AgentValue = 32883524;
                // These values and the PlayerClauseOffsets flags that follow live on the offset
                // types and not on this table, so they stay in effect until another table is
                // built. They are set ahead of the LeagueOffsets and PlayerClauseOffsets setFM
                // calls below.
                LeagueOffsets.GROUP_COMPETITION_VALUE = 31690084;
                LeagueOffsets.NORMAL_COMPETITION_VALUE = 31647580;
                this.RightFinancesValue = 32540204;
                PlayerClauseOffsets.flagAppearenceMoney = 32825292;
                PlayerClauseOffsets.flagPlayerBuyBack = 32825220;
                PlayerClauseOffsets.flagSellOnClause = 31046404;


                // Each type gets the layout named by its suffix; here Team and Gamer load 11_0_0,
                // while Club, Country, Player and Injury load 11_1_0.
                KnowledgeOffsets.setFM_10_2_0();
                KitAndColoursOffsets.setFM_10_2_0();
                SponsorOffsets.setFM_10_2_0();

                ClubOffsets.setFM_11_1_0();
                CountryOffsets.setFM_11_1_0();
                PlayerOffsets.setFM_11_1_0();
                InjuryOffsets.setFM_11_1_0();
                
                ContractOffsets.setFM_11_0_0();
                TeamOffsets.setFM_11_0_0();
                StaffOffsets.setFM_11_0_0();
                FinancialOffsets.setFM_11_0_0();
                PlayerClauseOffsets.setFM_11_0_0();
                GamerOffsets.setFM_11_0_0();
                LeagueOffsets.setFM_11_0_0();
                StadiumOffsets.setFM_11_0_0();
                TransferOffsets.setFM_11_0_0();
                PlayerStaffOffsets.setFM_11_0_0();
                AgentOffsets.setFM_11_0_0();
                TacticFamiliarityOffsets.setFM_11_0_0();


                // The common collection shape is 40 skipped bytes, a 4-byte count and base object
                // offset 0.
                this.Awards = new MemoryAddressAttribute()
                {
                    BytesToSkip = 40,
                    CountLength = 4,
                    BaseObjectOffset = 0
                };

                this.Agreement = new MemoryAddressAttribute()
                {

                    BytesToSkip = 40,
                    CountLength = 4,
                    BaseObjectOffset = 0
                };

                this.Competitions = new MemoryAddressAttribute()
                {
                    BytesToSkip = 40,
                    CountLength = 4,
                    BaseObjectOffset = 0
                };

                this.Club = new MemoryAddressAttribute()
                {
                    BytesToSkip = 40,
                    CountLength = 4,
                    BaseObjectOffset = 0   
                };

                this.Persons = new MemoryAddressAttribute()
                {
                    BytesToSkip = 40,
                    CountLength = 4,
                    BaseObjectOffset = 0
                };

                this.Team = new MemoryAddressAttribute()
                {
                    BytesToSkip = 40,
                    CountLength = 4,
                    BaseObjectOffset = 0
                };

                this.Injury = new MemoryAddressAttribute()
                {
                    BytesToSkip = 40,
                    CountLength = 4,
                    BaseObjectOffset = 0
                };

                this.MediaSource = new MemoryAddressAttribute()
                {
                    BytesToSkip = 40,
                    CountLength = 4,
                    BaseObjectOffset = 0
                };

                this.LocalRegion = new MemoryAddressAttribute()
                {
                    BytesToSkip = 40,
                    CountLength = 4,
                    BaseObjectOffset = 0
                };

                this.Weather = new MemoryAddressAttribute()
                {
                    BytesToSkip = 40,
                    CountLength = 4,
                    BaseObjectOffset = 0
                };

                // Player and the date, retire, transfer, spoken-language and training entries skip
                // no bytes and leave BaseObjectOffset unset.
                this.Player = new MemoryAddressAttribute()
                {
                    BytesToSkip = 0,
                    CountLength = 4
                };

                this.City = new MemoryAddressAttribute()
                {
                    BytesToSkip = 40,
                    CountLength = 4,
                    BaseObjectOffset = 0
                };

                this.Country = new MemoryAddressAttribute()
                {
                    BytesToSkip = 40,
                    CountLength = 4,
                    BaseObjectOffset = 0
                };

                this.Continent = new MemoryAddressAttribute()
                {
                    BytesToSkip = 40,
                    CountLength = 4,
                    BaseObjectOffset = 0
                };

                this.Stadium = new MemoryAddressAttribute()
                {
                    BytesToSkip = 40,
                    CountLength = 4,
                    BaseObjectOffset = 0
                };

                this.CurrentDateTime = new MemoryAddressAttribute()
                {
                    BytesToSkip = 0,
                    CountLength = 4
                };

                // ActiveObject is created skipping 0 bytes, and the first line of the address
                // region raises it to 72.
                this.ActiveObject = new MemoryAddressAttribute()
                {
                    BytesToSkip = 0,
                    CountLength = 4
                };

                this.RetireDates = new MemoryAddressAttribute()
                {
                    BytesToSkip = 0,
                    CountLength = 4
                };

                this.TransfersInfo = new MemoryAddressAttribute()
                {
                    BytesToSkip = 0,
                    CountLength = 4
                };

                this.TransfersDate = new MemoryAddressAttribute()
                {
                    BytesToSkip = 0,
                    CountLength = 4
                };

                this.Language = new MemoryAddressAttribute()
                {
                    BytesToSkip = 40,
                    CountLength = 4,
                    BaseObjectOffset = 0
                };

                this.LanguagesSpoken = new MemoryAddressAttribute()
                {
                    BytesToSkip = 0,
                    CountLength = 4
                };

                // ClubsDebt alone skips 4 bytes, reads an 8-byte count and sets
                // LenghtAtSecondStep.
                this.ClubsDebt = new MemoryAddressAttribute()
                {
                    BytesToSkip = 4, 
                    CountLength = 8,
                    LenghtAtSecondStep = true
                };

                this.Training = new MemoryAddressAttribute()
                {
                    BytesToSkip = 0,
                    CountLength = 4
                };

                #region

                // This overrides the 0 given when ActiveObject was constructed, so its final skip
                // is 72; removing the line would leave it at 0.
                this.ActiveObject.BytesToSkip = 72;
                // The attribute objects must exist before these lines run, because each one writes
                // into an object created above.
                this.Competitions.Address = 39244708;
                this.Club.Address = 39244704;
                this.Persons.Address = 39244744;
                this.Team.Address = 39244792;
                this.Weather.Address = 39244796;
                this.City.Address = 39244700;
                this.Country.Address = 39244736;
                this.Continent.Address = 39244712;
                this.Injury.Address = 39244720;
                this.LocalRegion.Address = 39244732;
                this.MediaSource.Address = 39244764;
                this.Stadium.Address = 39244780;
                // SupportsProcess reads its date from this address.
                this.CurrentDateTime.Address = 39245136;
                this.ActiveObject.Address = 36678332;
                this.SaveGameOffset = 36622352;
                this.Agreement.Address = 39244808;
                this.RetireDates.Address = 36690104;
                this.TransfersInfo.Address = 36691840;
                this.TransfersDate.Address = 36691892;
                this.Language.Address = 39244728;
                this.LanguagesSpoken.Address = 39245160;
                this.ClubsDebt.Address = 36678632;
                // Training's address is derived from TransfersDate and relies on that address
                // being assigned a few lines above: 36691892 − 256 gives 36691636.
                this.Training.Address = this.TransfersDate.Address - 256;

                #endregion
            }
        }
        #endregion
    }
}
