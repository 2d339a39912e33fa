/*
 * Lets the user pick one attribute of a player or staff member from a combo box and shows that
 * attribute in a label, text box and symbol panel. The constructor stores the object type and then
 * fills the combo with that type's fixed list, whose first entry is the plain string "Nothing".
 * Picking an AttrbiuteItem in the combo copies it into Item. The EditMode setter swaps between the
 * combo and the info panel and, on entering edit mode, selects the list entry whose name matches
 * the current Item. Item and the combo selection are the state shared by these steps.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Media.Animation;

namespace Mini_NORVATEC
{
    /// <summary>
    /// Interaction logic for userAttributeItem.xaml
    /// </summary>
    public partial class userAttributeItem : UserControl
    {
        /// <summary>
        /// The chosen attribute, or null until an AttrbiuteItem is picked. It is set by the
        /// selection handler or from outside through the Item property.
        /// </summary>
        AttrbiuteItem _item;
        /// <summary>
        /// Decides which list initItem loads. It keeps its enum default, Player, when the
        /// parameterless constructor is used.
        /// </summary>
        AttributeObjectType type;

        /// <summary>
        /// True only while the value text box holds keyboard focus, so it reflects focus and not
        /// the combo selection.
        /// </summary>
        public bool IsItemSelected { get { return txtValue.IsFocused; } }

        public AttributeObjectType Type
        {
            get { return type; }
            set { type = value; }
        }

        public AttrbiuteItem Item
        {
            get { return _item; }
            set { _item = value; }
        }

        /// <summary>
        /// The getter reads combo visibility, so setting the visibility of these elements elsewhere
        /// also changes what EditMode reports.
        /// </summary>
        public bool EditMode
        {
            get { return this.combo.Visibility == System.Windows.Visibility.Visible; }
            set {
                if (value){
                    this.gridAttributeInfo.Visibility = Visibility.Collapsed;
                    this.combo.Visibility = Visibility.Visible;
                    // Matching is by name and ignores case, and the loop does not stop at the
                    // first hit. When a name is listed twice, as DisplayedName is in the player
                    // list, the later entry ends up selected, and the SelectionChanged handler
                    // then makes that instance the new Item.
                    if (this.Item != null){
                        foreach (object obj in combo.Items){
                            // The loop skips the leading "Nothing" string because it is not an
                            // AttrbiuteItem.
                            if (obj is AttrbiuteItem){
                                AttrbiuteItem item = (AttrbiuteItem)obj;
                                if (item.AttributeName.Equals(this.Item.AttributeName, StringComparison.InvariantCultureIgnoreCase)){
                                    combo.SelectedItem = item;
                                }
                            }
                        }
                    }
                }
                else{
                    this.combo.Visibility = Visibility.Collapsed;
                    // The info panel is only shown when there is an attribute to display.
                    // Otherwise the panel stays hidden and the combo goes back to index 0, the
                    // "Nothing" entry.
                    if (this.Item != null)
                    {
                        this.gridAttributeInfo.Visibility = Visibility.Visible;
                    }
                    else
                    {
                        this.gridAttributeInfo.Visibility = Visibility.Collapsed;
                        combo.SelectedIndex = 0;
                    }

                }
            }
        }

        /// <summary>
        /// InitializeComponent must run first so that combo exists, and the type must be stored
        /// before initItem, or the list would be built for the default Player type.
        /// </summary>
        public userAttributeItem(AttributeObjectType t){
            InitializeComponent();
            this.type = t;
            initItem();
        }

        /// <summary>
        /// With no argument, type stays at its default Player value, so this constructor always
        /// builds the player list.
        /// </summary>
        public userAttributeItem()
        {
            InitializeComponent();
            initItem();
          
        }

        /// <summary>
        /// The Club branch calls an empty filler and Gamer has no branch, so those types keep an
        /// empty combo. Setting SelectedIndex to 0 afterwards picks the "Nothing" string for
        /// players and staff, which the selection handler takes as no attribute, so Item stays
        /// null after construction.
        /// </summary>
        void initItem(){
            if (type == AttributeObjectType.Player  ){
                fillCombo_Players();
            }else if (type == AttributeObjectType.Club){
                fillCombo_Clubs();
            }
            else if (type == AttributeObjectType.Coach)
            {
                fillCombo_Coach();
            }
            combo.SelectedIndex = 0;
        }

        /// <summary>
        /// Fills the list for staff. Items built with the three-argument constructor and true are
        /// read-only, while the two-argument ones are editable.
        /// </summary>
        void fillCombo_Coach(){

            // Clearing first lets a refill start from an empty list instead of appending a second
            // copy of every entry.
            combo.Items.Clear();
            // A plain string, not an AttrbiuteItem, so choosing it clears Item. It works as
            // the empty choice at index 0.
            combo.Items.Add("Nothing");
            // Names, identity, age, birth data, contract and team entries are read-only here. CA,
            // PA, caps, goals and reputations below are editable.
            combo.Items.Add(new AttrbiuteItem("DisplayedName", type, true));
            combo.Items.Add(new AttrbiuteItem("ID", type, true));
            combo.Items.Add(new AttrbiuteItem("FirstName", type,true));
            combo.Items.Add(new AttrbiuteItem("LastName", type,true));
            combo.Items.Add(new AttrbiuteItem("Nickname", type,true));
            combo.Items.Add(new AttrbiuteItem("IsRegen", type, true));
            combo.Items.Add(new AttrbiuteItem("Age", type, true));
            combo.Items.Add(new AttrbiuteItem("Born", type, true));
            combo.Items.Add(new AttrbiuteItem("CityOfBirth", type, true));

            combo.Items.Add(new AttrbiuteItem("CA", type));
            combo.Items.Add(new AttrbiuteItem("PA", type));

            combo.Items.Add(new AttrbiuteItem("IntCaps", type));
            combo.Items.Add(new AttrbiuteItem("IntGoals", type));

            combo.Items.Add(new AttrbiuteItem("U21Caps", type));
            combo.Items.Add(new AttrbiuteItem("U21Goals", type));

            combo.Items.Add(new AttrbiuteItem("WorldReputation", type));
            combo.Items.Add(new AttrbiuteItem("CurrentReputation", type));
            combo.Items.Add(new AttrbiuteItem("HomeReputation", type));

            combo.Items.Add(new AttrbiuteItem("HasContract", type, true));
            combo.Items.Add(new AttrbiuteItem("ContractJob", type, true));

            combo.Items.Add(new AttrbiuteItem("Team", type, true));
            combo.Items.Add(new AttrbiuteItem("NationalTeamJob", type, true));
            combo.Items.Add(new AttrbiuteItem("NationalTeam", type, true));

            // The dotted prefix makes ToString look up the label under that group path instead of
            // the Staff path. All StaffRating entries are read-only.
            combo.Items.Add(new AttrbiuteItem("StaffRating.Strength", type, true));
            combo.Items.Add(new AttrbiuteItem("StaffRating.Aerobic", type, true));
            combo.Items.Add(new AttrbiuteItem("StaffRating.Goalkeeping", type, true));
            combo.Items.Add(new AttrbiuteItem("StaffRating.Tactics", type, true));
            combo.Items.Add(new AttrbiuteItem("StaffRating.BallControl", type, true));
            combo.Items.Add(new AttrbiuteItem("StaffRating.Defending", type, true));
            combo.Items.Add(new AttrbiuteItem("StaffRating.Attacking", type, true));
            combo.Items.Add(new AttrbiuteItem("StaffRating.Shooting", type, true));
            combo.Items.Add(new AttrbiuteItem("StaffRating.SetPieces", type, true));

            // From here to the end of the staff list every entry uses the two-argument
            // constructor, so the chairman, coaching, mental, personality, non-tactical, role and
            // tactical attributes are all editable.
            combo.Items.Add(new AttrbiuteItem("ChairmanAttributes.Business", type));
            combo.Items.Add(new AttrbiuteItem("ChairmanAttributes.Interference", type));
            combo.Items.Add(new AttrbiuteItem("ChairmanAttributes.Patience", type));
            combo.Items.Add(new AttrbiuteItem("ChairmanAttributes.Resources", type));

            combo.Items.Add(new AttrbiuteItem("CoachingAttributes.Attacking", type));
            combo.Items.Add(new AttrbiuteItem("CoachingAttributes.Defending", type));
            combo.Items.Add(new AttrbiuteItem("CoachingAttributes.Fitness", type));
            combo.Items.Add(new AttrbiuteItem("CoachingAttributes.Goalkeepers", type));
            combo.Items.Add(new AttrbiuteItem("CoachingAttributes.Mental", type));
            combo.Items.Add(new AttrbiuteItem("CoachingAttributes.Player", type));
            combo.Items.Add(new AttrbiuteItem("CoachingAttributes.Tactical", type));
            combo.Items.Add(new AttrbiuteItem("CoachingAttributes.Technical", type));
            combo.Items.Add(new AttrbiuteItem("CoachingAttributes.ManManagement", type));
            combo.Items.Add(new AttrbiuteItem("CoachingAttributes.WorkingWithYoungsters", type));

            combo.Items.Add(new AttrbiuteItem("StaffMentalAttributes.Adaptability", type));
            combo.Items.Add(new AttrbiuteItem("StaffMentalAttributes.JudgingPlayerAbility", type));
            combo.Items.Add(new AttrbiuteItem("StaffMentalAttributes.JudgingPlayerPotential", type));
            combo.Items.Add(new AttrbiuteItem("StaffMentalAttributes.LevelOfDiscipline", type));
            combo.Items.Add(new AttrbiuteItem("StaffMentalAttributes.Motivating", type));
            combo.Items.Add(new AttrbiuteItem("StaffMentalAttributes.Physiotherapy", type));
            combo.Items.Add(new AttrbiuteItem("StaffMentalAttributes.TacticalKnowledge", type));

            combo.Items.Add(new AttrbiuteItem("StaffPersonality.Adaptability", type));
            combo.Items.Add(new AttrbiuteItem("StaffPersonality.Ambition", type));
            combo.Items.Add(new AttrbiuteItem("StaffPersonality.Controversy", type));
            combo.Items.Add(new AttrbiuteItem("StaffMentalAttributes.Determination", type));
            combo.Items.Add(new AttrbiuteItem("StaffPersonality.Loyalty", type));
            combo.Items.Add(new AttrbiuteItem("StaffPersonality.Pressure", type));
            combo.Items.Add(new AttrbiuteItem("StaffPersonality.Professional", type));
            combo.Items.Add(new AttrbiuteItem("StaffPersonality.Sportsmanship", type));
            combo.Items.Add(new AttrbiuteItem("StaffPersonality.Temperament", type));

            combo.Items.Add(new AttrbiuteItem("NonTacticalAttributes.BuyingPlayers", type));
            combo.Items.Add(new AttrbiuteItem("NonTacticalAttributes.HardnessOfTraining", type));
            combo.Items.Add(new AttrbiuteItem("NonTacticalAttributes.MindGames", type));
            combo.Items.Add(new AttrbiuteItem("NonTacticalAttributes.SquadRotation", type));

            combo.Items.Add(new AttrbiuteItem("RolesAttributes.AssistantManager", type));
            combo.Items.Add(new AttrbiuteItem("RolesAttributes.Coach", type));
            combo.Items.Add(new AttrbiuteItem("RolesAttributes.FitnessCoach", type));
            combo.Items.Add(new AttrbiuteItem("RolesAttributes.GoalkeepingCoach", type));
            combo.Items.Add(new AttrbiuteItem("RolesAttributes.Manager", type));
            combo.Items.Add(new AttrbiuteItem("RolesAttributes.Physio", type));
            combo.Items.Add(new AttrbiuteItem("RolesAttributes.Scout", type));

            combo.Items.Add(new AttrbiuteItem("TacticalAttributes.Attacking", type));
            combo.Items.Add(new AttrbiuteItem("TacticalAttributes.Depth", type));
            combo.Items.Add(new AttrbiuteItem("TacticalAttributes.Directness", type));
            combo.Items.Add(new AttrbiuteItem("TacticalAttributes.Flamboyancy", type));
            combo.Items.Add(new AttrbiuteItem("TacticalAttributes.Flexibility", type));
            combo.Items.Add(new AttrbiuteItem("TacticalAttributes.FreeRoles", type));
            combo.Items.Add(new AttrbiuteItem("TacticalAttributes.Marking", type));
            combo.Items.Add(new AttrbiuteItem("TacticalAttributes.OffSide", type));
            combo.Items.Add(new AttrbiuteItem("TacticalAttributes.Pressing", type));
            combo.Items.Add(new AttrbiuteItem("TacticalAttributes.SittingBack", type));
            combo.Items.Add(new AttrbiuteItem("TacticalAttributes.Tempo", type));
            combo.Items.Add(new AttrbiuteItem("TacticalAttributes.UseOfPlaymaker", type));
            combo.Items.Add(new AttrbiuteItem("TacticalAttributes.UseOfSubstitutions", type));
            combo.Items.Add(new AttrbiuteItem("TacticalAttributes.Width", type));
        }

        /// <summary>
        /// Empty body, so a Club control gets no combo entries, not even "Nothing".
        /// </summary>
        void fillCombo_Clubs(){ }

        /// <summary>
        /// Fills the list for players in the same way as the staff list, with "Nothing" at index 0
        /// and read-only flags on identity and status entries.
        /// </summary>
        void fillCombo_Players(){
            combo.Items.Clear();
            combo.Items.Add("Nothing");
            combo.Items.Add(new AttrbiuteItem("ID", type,true));
            combo.Items.Add(new AttrbiuteItem("DisplayedName", type,true));
            combo.Items.Add(new AttrbiuteItem("FirstName", type,true));
            combo.Items.Add(new AttrbiuteItem("LastName", type,true));
            // The name is used as-is in the translation key and in EditMode's case-insensitive
            // comparison.
            combo.Items.Add(new AttrbiuteItem("Nickname", type,true));
            // Born is editable for players, while Age, shown next, is read-only. In the staff list
            // both are read-only.
            combo.Items.Add(new AttrbiuteItem("Born", type));
            combo.Items.Add(new AttrbiuteItem("Age", type, true));
            combo.Items.Add(new AttrbiuteItem("IsRegen", type, true));
            combo.Items.Add(new AttrbiuteItem("CA", type));
            combo.Items.Add(new AttrbiuteItem("PA", type));
            combo.Items.Add(new AttrbiuteItem("Height", type));
            combo.Items.Add(new AttrbiuteItem("Weight", type));
            combo.Items.Add(new AttrbiuteItem("WorldReputation", type));
            combo.Items.Add(new AttrbiuteItem("CurrentReputation", type));
            combo.Items.Add(new AttrbiuteItem("HomeReputation", type));
            combo.Items.Add(new AttrbiuteItem("Value", type));
            combo.Items.Add(new AttrbiuteItem("AskValue", type));
            combo.Items.Add(new AttrbiuteItem("InternationalRetirement", type, true));
            combo.Items.Add(new AttrbiuteItem("DeclaredForNation", type, true));
            combo.Items.Add(new AttrbiuteItem("CityOfBirth", type, true));
            // A second DisplayedName entry, separate from the one near the top. Both are separate
            // objects, and EditMode's loop selects the later one.
            combo.Items.Add(new AttrbiuteItem("DisplayedName", type, true));
            combo.Items.Add(new AttrbiuteItem("IsInjured", type, true));
            combo.Items.Add(new AttrbiuteItem("IsBanned", type, true));
            combo.Items.Add(new AttrbiuteItem("Fitness", type));
            combo.Items.Add(new AttrbiuteItem("Condition", type));
            combo.Items.Add(new AttrbiuteItem("Jadeness", type));
            combo.Items.Add(new AttrbiuteItem("IntCaps", type));
            combo.Items.Add(new AttrbiuteItem("IntGoals", type));
            combo.Items.Add(new AttrbiuteItem("U21Caps", type));
            combo.Items.Add(new AttrbiuteItem("U21Goals", type));
            combo.Items.Add(new AttrbiuteItem("Morale", type));
            combo.Items.Add(new AttrbiuteItem("HasContract", type, true));
            combo.Items.Add(new AttrbiuteItem("HasLoanContract", type, true));
            combo.Items.Add(new AttrbiuteItem("PreferedMoves", type));
            // The PlayerRating values, including both best positions, are read-only. All the
            // grouped attributes after them are editable.
            combo.Items.Add(new AttrbiuteItem("PlayerRating.PotentialRating", type,true));
            combo.Items.Add(new AttrbiuteItem("PlayerRating.ActualRating", type, true));
            combo.Items.Add(new AttrbiuteItem("PlayerRating.ActualBestPos", type, true));
            combo.Items.Add(new AttrbiuteItem("PlayerRating.PotentialBestPos", type, true));
            combo.Items.Add(new AttrbiuteItem("GoalKeeperAttributes.AerialAbility", type));
            combo.Items.Add(new AttrbiuteItem("GoalKeeperAttributes.CommandOfArea", type));
            combo.Items.Add(new AttrbiuteItem("GoalKeeperAttributes.Communication", type));
            combo.Items.Add(new AttrbiuteItem("GoalKeeperAttributes.Eccentricity", type));
            combo.Items.Add(new AttrbiuteItem("GoalKeeperAttributes.Handling", type));
            combo.Items.Add(new AttrbiuteItem("GoalKeeperAttributes.Kicking", type));
            combo.Items.Add(new AttrbiuteItem("GoalKeeperAttributes.OneOnOnes", type));
            combo.Items.Add(new AttrbiuteItem("GoalKeeperAttributes.Reflexes", type));
            combo.Items.Add(new AttrbiuteItem("GoalKeeperAttributes.RushingOut", type));
            combo.Items.Add(new AttrbiuteItem("GoalKeeperAttributes.TendencyToPunch", type));
            combo.Items.Add(new AttrbiuteItem("GoalKeeperAttributes.Throwing", type));
            combo.Items.Add(new AttrbiuteItem("MentalAttributes.Aggression", type));
            combo.Items.Add(new AttrbiuteItem("MentalAttributes.Anticipation", type));
            combo.Items.Add(new AttrbiuteItem("MentalAttributes.Bravery", type));
            combo.Items.Add(new AttrbiuteItem("MentalAttributes.Composure", type));
            combo.Items.Add(new AttrbiuteItem("MentalAttributes.Concentration", type));
            combo.Items.Add(new AttrbiuteItem("MentalAttributes.Creativity", type));
            combo.Items.Add(new AttrbiuteItem("MentalAttributes.Decisions", type));
            combo.Items.Add(new AttrbiuteItem("MentalAttributes.Determination", type));
            combo.Items.Add(new AttrbiuteItem("MentalAttributes.Flair", type));
            combo.Items.Add(new AttrbiuteItem("MentalAttributes.Influence", type));
            combo.Items.Add(new AttrbiuteItem("MentalAttributes.OffTheBall", type));
            combo.Items.Add(new AttrbiuteItem("MentalAttributes.Positioning", type));
            combo.Items.Add(new AttrbiuteItem("MentalAttributes.Teamwork", type));
            combo.Items.Add(new AttrbiuteItem("MentalAttributes.Workrate", type));
            combo.Items.Add(new AttrbiuteItem("PhysicalAttributes.Acceleration", type));
            combo.Items.Add(new AttrbiuteItem("PhysicalAttributes.Agility", type));
            combo.Items.Add(new AttrbiuteItem("PhysicalAttributes.Balance", type));
            combo.Items.Add(new AttrbiuteItem("PhysicalAttributes.Jumping", type));
            combo.Items.Add(new AttrbiuteItem("PhysicalAttributes.LeftFoot", type));
            combo.Items.Add(new AttrbiuteItem("PhysicalAttributes.RightFoot", type));
            combo.Items.Add(new AttrbiuteItem("PhysicalAttributes.NaturalFitness", type));
            combo.Items.Add(new AttrbiuteItem("PhysicalAttributes.Pace", type));
            combo.Items.Add(new AttrbiuteItem("PhysicalAttributes.Stamina", type));
            combo.Items.Add(new AttrbiuteItem("PhysicalAttributes.Strength", type));
            combo.Items.Add(new AttrbiuteItem("HiddenAttributes.Consistency", type));
            combo.Items.Add(new AttrbiuteItem("HiddenAttributes.Dirtiness", type));
            combo.Items.Add(new AttrbiuteItem("HiddenAttributes.ImportantMatches", type));
            combo.Items.Add(new AttrbiuteItem("HiddenAttributes.InjuryProness", type));
            combo.Items.Add(new AttrbiuteItem("HiddenAttributes.Versatility", type));
            combo.Items.Add(new AttrbiuteItem("TechnicalAttributes.Corners", type));
            combo.Items.Add(new AttrbiuteItem("TechnicalAttributes.Crossing", type));
            combo.Items.Add(new AttrbiuteItem("TechnicalAttributes.Dribbling", type));
            combo.Items.Add(new AttrbiuteItem("TechnicalAttributes.Finishing", type));
            combo.Items.Add(new AttrbiuteItem("TechnicalAttributes.FirstTouch", type));
            combo.Items.Add(new AttrbiuteItem("TechnicalAttributes.Freekicks", type));
            combo.Items.Add(new AttrbiuteItem("TechnicalAttributes.Heading", type));
            combo.Items.Add(new AttrbiuteItem("TechnicalAttributes.LongShots", type));
            combo.Items.Add(new AttrbiuteItem("TechnicalAttributes.Longthrows", type));
            combo.Items.Add(new AttrbiuteItem("TechnicalAttributes.Marking", type));
            combo.Items.Add(new AttrbiuteItem("TechnicalAttributes.Passing", type));
            combo.Items.Add(new AttrbiuteItem("TechnicalAttributes.PenaltyTaking", type));
            combo.Items.Add(new AttrbiuteItem("TechnicalAttributes.Tackling", type));
            combo.Items.Add(new AttrbiuteItem("TechnicalAttributes.Technique", type));
            combo.Items.Add(new AttrbiuteItem("PersonalityAttributes.Adaptability", type));
            combo.Items.Add(new AttrbiuteItem("PersonalityAttributes.Ambition", type));
            combo.Items.Add(new AttrbiuteItem("PersonalityAttributes.Loyalty", type));
            combo.Items.Add(new AttrbiuteItem("PersonalityAttributes.Pressure", type));
            combo.Items.Add(new AttrbiuteItem("PersonalityAttributes.Professional", type));
            combo.Items.Add(new AttrbiuteItem("PersonalityAttributes.Sportsmanship", type));
            combo.Items.Add(new AttrbiuteItem("PersonalityAttributes.Temperament", type));
            combo.Items.Add(new AttrbiuteItem("PersonalityAttributes.Controversy", type));


            // initItem sets index 0 again after this method returns, so the player list ends with
            // the same "Nothing" selection either way.
            combo.SelectedIndex = 0;
        }

        /// <summary>
        /// Shows the Item's translated name and binds the text box to that attribute of the object
        /// on screen (mainFrm.currentObject), two-way unless the Item is read-only. A cell with no
        /// Item shows nothing.
        /// </summary>
        public void updateBindings()
        {
            BindingOperations.ClearBinding(txtValue, TextBox.TextProperty);
            if (this.Item == null)
            {
                lblAttributeName.Content = "";
                txtValue.Text = "";
                return;
            }
            lblAttributeName.Content = this.Item.ToString();
            txtValue.IsReadOnly = this.Item.ReadOnly;
            Binding binding = new Binding(this.Item.AttributeName);
            binding.Source = mainFrm.currentObject;
            binding.Mode = this.Item.ReadOnly ? BindingMode.OneWay : BindingMode.TwoWay;
            txtValue.SetBinding(TextBox.TextProperty, binding);
        }

        /// <summary>
        /// Only AttrbiuteItem selections are copied into Item. Choosing "Nothing" clears Item, while
        /// clearing the selection leaves the previous Item in place.
        /// </summary>
        private void combo_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (combo.SelectedItem != null && combo.SelectedItem is AttrbiuteItem){
                this.Item = (AttrbiuteItem)combo.SelectedItem;
            }
            else if (combo.SelectedIndex == 0){
                this.Item = null;
            }
        }
    }
}
