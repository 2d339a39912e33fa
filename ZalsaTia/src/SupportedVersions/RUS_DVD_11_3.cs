/*
 * Identifies another Windows build and supplies its memory layout through the nested
 * VersionMemoryAddresses. The constructor builds that table first, and SupportsProcess depends on
 * it: after an optional exact version-text match, it reads the in-game date at the table's
 * CurrentDateTime address and rejects years outside 2009–2199. Building the table also overwrites
 * values and layouts held on the offset types, so they follow whichever version's table was
 * constructed last.
 */
using System;
using ZalsaTia.DataManagment;
using ZalsaTia.ProcessFunctions;
using ZalsaTia.Attributes;
using ZalsaTia.Offsets;

namespace ZalsaTia.SupportedVersions
{
    class RUS_DVD_11_3 : FMSupportedVersion
    {

        /// <summary>
        /// The address table is created here and never replaced afterwards, because the
        /// MemoryAddresses setter is private.
        /// </summary>
        public RUS_DVD_11_3()
        {
            this.MemoryAddresses = new VersionMemoryAddresses();
        }

        #region FMSupportedVersion

        public OSType OperatingSystem { get { return OSType.Windows; } }
        public string Description { get { return "11.3.0 178576 DVD"; } }
        public string MD5 { get{ return "d133dab97ac731987e554ce5757a274f";} }
        
        /// <summary>
        /// The version text is checked only when the access method is Process, and the comparison
        /// is exact and case-sensitive under the invariant culture. The date check runs for every
        /// access method. For example, a Process access whose text matches but whose in-game year
        /// reads as 1970 still returns false.
        /// </summary>
        public bool SupportsProcess(GameProcess process, AccessMethod method)
        {
            if(method == AccessMethod.Process && !process.VersionDescription.Equals("11.3.0f178576", StringComparison.InvariantCulture))
                return false;
            
            // ProcessManager performs this read rather than the process parameter.
            var dt = ProcessManager.ReadDateTime(this.MemoryAddresses.CurrentDateTime.Address);
            // Both bounds are exclusive, so 2009 passes and 2008 fails, and 2199 passes and 2200
            // fails.
            if(dt.Year <= 2008 || dt.Year >= 2200)
                return false;
            
            return true;
        }
        
        public FMObjectsMemoryAddresses MemoryAddresses { get; private set;}
        
        // SupportsProcess already checks the in-game date for this build.
        
        public bool HasValidGameDate() { return true; }
        
        public bool GenericVersion { get { return false; } }

        /// <summary>
        /// All values are fixed constants assigned in the constructor.
        /// </summary>
        public class VersionMemoryAddresses : FMObjectsMemoryAddresses
        {
            public VersionMemoryAddresses()
            {

                this.PlayerValue = 32762828;
                this.StaffValue = 32759156;
                this.PlayerStaffValue = 33111836;
                this.GamerValue = 32809604;
                this.AgentValue = 33101628;
                // These league values and the clause flags below are stored on the offset types
                // and not on this table instance, so building any other table overwrites them.
                // They are assigned before the setFM calls for those same types.
                LeagueOffsets.GROUP_COMPETITION_VALUE = 31856044;
                LeagueOffsets.NORMAL_COMPETITION_VALUE = 31813532;
                this.RightFinancesValue = 32755196;
                PlayerClauseOffsets.flagAppearenceMoney = 33043204;
                PlayerClauseOffsets.flagPlayerBuyBack = 33043132;
                PlayerClauseOffsets.flagSellOnClause = 31209740;


                // The layout suffixes are chosen per type; Gamer and Team load 11_2_0 while Club,
                // Country, Player and Injury load 11_1_0.
                KnowledgeOffsets.setFM_10_2_0();
                KitAndColoursOffsets.setFM_10_2_0();
                SponsorOffsets.setFM_10_2_0();

                GamerOffsets.setFM_11_2_0();
                TeamOffsets.setFM_11_2_0();
                ClubOffsets.setFM_11_1_0();
                CountryOffsets.setFM_11_1_0();
                PlayerOffsets.setFM_11_1_0();
                InjuryOffsets.setFM_11_1_0();
                
                ContractOffsets.setFM_11_0_0();
                StaffOffsets.setFM_11_0_0();
                FinancialOffsets.setFM_11_0_0();
                PlayerClauseOffsets.setFM_11_0_0();
                LeagueOffsets.setFM_11_0_0();
                StadiumOffsets.setFM_11_0_0();
                TransferOffsets.setFM_11_0_0();
                PlayerStaffOffsets.setFM_11_0_0();
                AgentOffsets.setFM_11_0_0();
                TacticFamiliarityOffsets.setFM_11_0_0();


                // Awards through Stadium (except Player) use the common shape of 40 skipped bytes,
                // a 4-byte count and offset 0.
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

                // Player, like CurrentDateTime, RetireDates, TransfersInfo, TransfersDate,
                // LanguagesSpoken and Training, has no skipped bytes and no BaseObjectOffset.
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

                // At 72 skipped bytes, ActiveObject differs from every other entry.
                this.ActiveObject = new MemoryAddressAttribute()
                {
                    BytesToSkip = 72,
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

                // Here the count is 8 bytes wide after 4 skipped bytes, and LenghtAtSecondStep is
                // set only on this entry.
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

                // These assignments depend on every attribute above already existing; each line
                // sets Address on an object built earlier. SupportsProcess reads the
                // CurrentDateTime address assigned here.
                this.Agreement.Address = 39697160;
                this.Competitions.Address = 39697060;
                this.Club.Address = 39697056;
                this.Persons.Address = 39697096;
                this.Team.Address = 39697144;
                this.Weather.Address = 39697148;
                this.City.Address = 39697052;
                this.Country.Address = 39697088;
                this.Continent.Address = 39697064;
                this.Injury.Address = 39697072;
                this.LocalRegion.Address = 39697084;
                this.MediaSource.Address = 39697116;
                this.Stadium.Address = 39697132;
                this.CurrentDateTime.Address = 39697488;
                this.ActiveObject.Address = 36868548;
                this.ClubsDebt.Address = 36868872;
                // The save game value is stored directly as a number, with no attribute wrapper.
                this.SaveGameOffset = 36811536;
                this.RetireDates.Address = 36880248;
                this.TransfersInfo.Address = 36881992;
                this.TransfersDate.Address = 36882044;
                this.Language.Address = 39697080;
                this.LanguagesSpoken.Address = 39697512;

                #endregion
            }
        }

        #endregion
    }
}
