/*
 * Picks the best-rated formation for a squad by filling each formation's eleven slots with players
 * and averaging their positional ratings. Formations are kept in a static list shared by every
 * instance and loaded once from XML files in a Tactics folder next to the application. setPlayers
 * caches each player's ratings for sixteen positions, keyed by the player's address.
 * getBestFormation rates each formation through calculateRatingFormation, which assigns players to
 * slots with fillSquadWithPlayers, stores the assignment in the formation's BestTeam and scores it
 * with Formation.calculateTotal. setPlayers must run before any rating, because PlayersRatings
 * stays null until then and the rating loops would throw.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows;
using System.Xml.Serialization;
using ZalsaTia.GameObjects;

namespace ZalsaTia.Scouting
{
    public class BestFormations
    {

        /// <summary>
        /// Keyed by player MemoryAddress; each list holds that player's ratings for the sixteen
        /// positions added in setPlayers. It is null until setPlayers runs.
        /// </summary>
        public Dictionary<int, List<PlayerPositionalRating>> PlayersRatings;
        // All available formations (includes player rating for the formation)
        public static List<Formation> formations;

        /// <summary>
        /// Pairs of tactic name and rating, rebuilt on each getBestFormation call in the order of
        /// the shared formations list.
        /// </summary>
        public List<KeyValuePair<string, double>> formationRatings;

        /// <summary>
        /// The formations list is static, so it is loaded only on the first construction; later
        /// instances reuse it. Players must be supplied afterwards through setPlayers.
        /// </summary>
        public BestFormations()
        {
            formationRatings = new List<KeyValuePair<string, double>>();

            if (formations == null)
            {
                init();
            }
        }

        /// <summary>
        /// Same as the parameterless constructor, then caches the given players' ratings so the
        /// instance is ready for getBestFormation.
        /// </summary>
        public BestFormations(List<Player> players)
        {
            formationRatings = new List<KeyValuePair<string, double>>();

            if (formations == null)
            {
                init();
            }
            setPlayers(players);
        }

        /// <summary>
        /// Replaces the shared list with six built-in formations and writes each one to the Tactics
        /// folder, in a file named after its tactic name.
        /// </summary>
        private void resetDefault()
        {
            formations = new List<Formation>();
            Formation form1 = new Formation();
            form1.TaticName = "4-4-2 Standard";
            // Slot indices run 0 to 10, and slot 0 holds the goalkeeper in every built-in
            // formation.
            form1.FormationPositions[0] = EnumPlayerPositions.GK;
            form1.FormationPositions[1] = EnumPlayerPositions.DL;
            form1.FormationPositions[2] = EnumPlayerPositions.DR;
            form1.FormationPositions[3] = EnumPlayerPositions.DC;
            form1.FormationPositions[4] = EnumPlayerPositions.DC;
            form1.FormationPositions[5] = EnumPlayerPositions.MC;
            form1.FormationPositions[6] = EnumPlayerPositions.MC;
            form1.FormationPositions[7] = EnumPlayerPositions.ML;
            form1.FormationPositions[8] = EnumPlayerPositions.MR;
            form1.FormationPositions[9] = EnumPlayerPositions.FS;
            form1.FormationPositions[10] = EnumPlayerPositions.FS;
            formations.Add(form1);
            Formation form2 = new Formation();
            form2.TaticName = "3-4-1-2";
            form2.FormationPositions[0] = EnumPlayerPositions.GK;
            form2.FormationPositions[1] = EnumPlayerPositions.DC;
            form2.FormationPositions[2] = EnumPlayerPositions.DC;
            form2.FormationPositions[3] = EnumPlayerPositions.DC;
            form2.FormationPositions[4] = EnumPlayerPositions.MC;
            form2.FormationPositions[5] = EnumPlayerPositions.MC;
            form2.FormationPositions[6] = EnumPlayerPositions.ML;
            form2.FormationPositions[7] = EnumPlayerPositions.MR;
            form2.FormationPositions[8] = EnumPlayerPositions.AMC;
            form2.FormationPositions[9] = EnumPlayerPositions.FS;
            form2.FormationPositions[10] = EnumPlayerPositions.FS;
            formations.Add(form2);

            Formation form3 = new Formation();
            form3.TaticName = "3-4-1-2";
            form3.FormationPositions[0] = EnumPlayerPositions.GK;
            form3.FormationPositions[1] = EnumPlayerPositions.DC;
            form3.FormationPositions[2] = EnumPlayerPositions.DC;
            form3.FormationPositions[3] = EnumPlayerPositions.DC;
            form3.FormationPositions[4] = EnumPlayerPositions.MC;
            form3.FormationPositions[5] = EnumPlayerPositions.MC;
            form3.FormationPositions[6] = EnumPlayerPositions.ML;
            form3.FormationPositions[7] = EnumPlayerPositions.MR;
            form3.FormationPositions[8] = EnumPlayerPositions.AMC;
            form3.FormationPositions[9] = EnumPlayerPositions.AMC;
            form3.FormationPositions[10] = EnumPlayerPositions.FS;
            formations.Add(form3);

            Formation form4 = new Formation();
            form4.TaticName = "3-4-3";
            form4.FormationPositions[0] = EnumPlayerPositions.GK;
            form4.FormationPositions[1] = EnumPlayerPositions.DC;
            form4.FormationPositions[2] = EnumPlayerPositions.DC;
            form4.FormationPositions[3] = EnumPlayerPositions.DC;
            form4.FormationPositions[4] = EnumPlayerPositions.MC;
            form4.FormationPositions[5] = EnumPlayerPositions.MC;
            form4.FormationPositions[6] = EnumPlayerPositions.ML;
            form4.FormationPositions[7] = EnumPlayerPositions.MR;
            form4.FormationPositions[8] = EnumPlayerPositions.FS;
            form4.FormationPositions[9] = EnumPlayerPositions.FS;
            form4.FormationPositions[10] = EnumPlayerPositions.FS;
            formations.Add(form4);

            Formation form5 = new Formation();
            form5.TaticName = "3-5-2 Defensive";
            form5.FormationPositions[0] = EnumPlayerPositions.GK;
            form5.FormationPositions[1] = EnumPlayerPositions.DC;
            form5.FormationPositions[2] = EnumPlayerPositions.DC;
            form5.FormationPositions[3] = EnumPlayerPositions.DC;
            form5.FormationPositions[4] = EnumPlayerPositions.WBR;
            form5.FormationPositions[5] = EnumPlayerPositions.WBL;
            form5.FormationPositions[6] = EnumPlayerPositions.MC;
            form5.FormationPositions[7] = EnumPlayerPositions.MC;
            form5.FormationPositions[8] = EnumPlayerPositions.MC;
            form5.FormationPositions[9] = EnumPlayerPositions.FS;
            form5.FormationPositions[10] = EnumPlayerPositions.FS;
            formations.Add(form5);

            Formation form6 = new Formation();
            form6.TaticName = "3-5-2 Standard";
            form6.FormationPositions[0] = EnumPlayerPositions.GK;
            form6.FormationPositions[1] = EnumPlayerPositions.DC;
            form6.FormationPositions[2] = EnumPlayerPositions.DC;
            form6.FormationPositions[3] = EnumPlayerPositions.DC;
            form6.FormationPositions[4] = EnumPlayerPositions.ML;
            form6.FormationPositions[5] = EnumPlayerPositions.MC;
            form6.FormationPositions[6] = EnumPlayerPositions.MC;
            form6.FormationPositions[7] = EnumPlayerPositions.MC;
            form6.FormationPositions[8] = EnumPlayerPositions.MR;
            form6.FormationPositions[9] = EnumPlayerPositions.FS;
            form6.FormationPositions[10] = EnumPlayerPositions.FS;
            formations.Add(form6);

            saveTaticsXML();
        }

        private void init()
        {
            // The list is created before loading, so a missing folder or unreadable files leave an
            // empty list rather than null, and later constructors do not try to load again.
            formations = new List<Formation>();
            loadTaticsFromXML();
            
        }

        //load all XML files from the "Tactics" folder and put into formations
        private static void loadTaticsFromXML()
        {
            try
            {
                // Both loading and saving use the Tactics folder under the application's base
                // directory.
                string path = AppDomain.CurrentDomain.BaseDirectory + "\\Tactics";
                var formationXmlSerializer = new XmlSerializer(typeof(Formation));
                // Directory.GetFiles throws when the folder does not exist; the outer catch
                // swallows that and leaves the list empty.
                var files = Directory.GetFiles(path, "*.xml");
                foreach (var filename in files)
                {
                    // A file that fails to deserialize is reported in two message boxes and
                    // skipped, and the remaining files still load.
                    try
                    {
                        using (TextReader textReader = new StreamReader(filename))
                        {
                            Formation newForm = (Formation)formationXmlSerializer.Deserialize(textReader);
                            formations.Add(newForm);
                        }
                    }
                    catch (Exception e)
                    {
                        MessageBox.Show("An error occurred while NORVATEC was loadind this tactic file: " + filename, "ERROR", MessageBoxButton.OK, MessageBoxImage.Error);
                        MessageBox.Show("FILE= " + filename + "\nMessage = " + e.Message);
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        //saves each Formation as an XML file in the "Tactics" folder
        private static void saveTaticsXML()
        {
            try
            {
                string path = AppDomain.CurrentDomain.BaseDirectory + "\\Tactics";
                var formationXmlSerializer = new XmlSerializer(typeof(Formation));

                foreach (var form in formations)
                {
                    // Two formations with the same name write the same file, and the later one is
                    // what remains.
                    TextWriter textWriter = new StreamWriter(path + "/" + form.TaticName + ".xml");
                    formationXmlSerializer.Serialize(textWriter, form);
                    textWriter.Close();
                }
            }
            catch (Exception)
            {
            }
        }

        //returns the formation with max rating
        public Formation getBestFormation(Int16 cond)
        {
            // The best rating starts at 0 and is replaced only by a strictly higher one, so a
            // formation must rate above 0 to be chosen and the first of equally rated formations
            // wins. The result is null when the list is empty or nothing rates above 0.
            double bestFormMax = 0;
            Formation f = null;
            formationRatings.Clear();
            foreach (Formation form in formations)
            {
                // Rating a formation also overwrites its BestTeam, so after the loop every shared
                // formation holds the team it was scored with.
                double bestFormCurr = calculateRatingFormation(form, cond);
                // Each call appends one entry per formation. The list is cleared at the start of
                // each call, so it holds only the latest ratings.
                formationRatings.Add(new KeyValuePair<string,double>(form.TaticName,bestFormCurr));
                if (bestFormCurr > bestFormMax)
                {
                    bestFormMax = bestFormCurr;
                    f = form;
                }
            }

            return f;
        }

        /// <summary>
        /// Replaces any earlier cache. Dictionary.Add throws ArgumentException if two players share
        /// a MemoryAddress.
        /// </summary>
        public void setPlayers(List<Player> players)
        {
            PlayersRatings = new Dictionary<int, List<PlayerPositionalRating>>();
            List<PlayerPositionalRating> playerRatings;
            foreach (Player player in players)
            {
                playerRatings = new List<PlayerPositionalRating>();
                // Lookups later search these lists by ActualBestPos rather than by index, so the
                // order they are added in does not matter.
                playerRatings.Add(player.PlayerPositionalRating(EnumPlayerPositions.AMC));
                playerRatings.Add(player.PlayerPositionalRating(EnumPlayerPositions.AML));
                playerRatings.Add(player.PlayerPositionalRating(EnumPlayerPositions.AMR));
                playerRatings.Add(player.PlayerPositionalRating(EnumPlayerPositions.DC));
                playerRatings.Add(player.PlayerPositionalRating(EnumPlayerPositions.DL));
                playerRatings.Add(player.PlayerPositionalRating(EnumPlayerPositions.DMC));
                playerRatings.Add(player.PlayerPositionalRating(EnumPlayerPositions.DR));
                playerRatings.Add(player.PlayerPositionalRating(EnumPlayerPositions.FS));
                playerRatings.Add(player.PlayerPositionalRating(EnumPlayerPositions.GK));
                playerRatings.Add(player.PlayerPositionalRating(EnumPlayerPositions.MC));
                playerRatings.Add(player.PlayerPositionalRating(EnumPlayerPositions.ML));
                playerRatings.Add(player.PlayerPositionalRating(EnumPlayerPositions.MR));
                playerRatings.Add(player.PlayerPositionalRating(EnumPlayerPositions.SW));
                playerRatings.Add(player.PlayerPositionalRating(EnumPlayerPositions.TS));
                playerRatings.Add(player.PlayerPositionalRating(EnumPlayerPositions.WBL));
                playerRatings.Add(player.PlayerPositionalRating(EnumPlayerPositions.WBR));
                PlayersRatings.Add(player.MemoryAddress, playerRatings);
            }
        }

        //fills the formation with the best available players and returns its rating
        public double calculateRatingFormation(Formation form, Int16 condition)
        {
            // UsedPlayers pairs a player's address with the slot index he fills; PositionsFilled
            // lists the filled slot indices.
            List<KeyValuePair<int, Int16>> UsedPlayers = new List<KeyValuePair<int, Int16>>();
            List<Int16> PositionsFilled = new List<Int16>();
            fillSquadWithPlayers(ref UsedPlayers, ref PositionsFilled, form.GetFormationPositions(), form, condition); //get the 11 main players

            // These are slot indices 0 to 10, not position types.
            List<Int16> auxForm = form.GetFormationPositions();
            // The loop below makes at most four extra passes. safeSwitch is 0, 1 and 2 after the
            // first three passes, and the fourth pass breaks when it sees 3.
            int safeSwitch = 0;
            while (PositionsFilled.Count < 11)
            {
                List<Int16> aux = new List<Int16>();

                // Only slots still empty are retried. A slot can be empty because no eligible
                // player rated for it, or because its player was moved to another slot.
                foreach (Int16 pos in auxForm)
                {
                    if (!PositionsFilled.Contains(pos))
                        aux.Add(pos);
                }
                if(aux != null)
                    fillSquadWithPlayers(ref UsedPlayers, ref PositionsFilled, aux, form, condition);
                if(safeSwitch > 2)
                    break;
                safeSwitch++;
            }

            // The formation keeps this list, replacing any team from an earlier rating.
            form.BestTeam = UsedPlayers;

            return form.calculateTotal(PlayersRatings);
        }

        //selects the players for the main team considering a formation given (form)
        private void fillSquadWithPlayers(ref List<KeyValuePair<int, Int16>> UsedPlayers, ref List<Int16> PositionsFilled, List<Int16> form, Formation formation, Int16 cond)
        {

            // Slots are filled in the given order. For each slot the code keeps the best candidate
            // among players whose condition meets cond, and it adds the candidate only after every
            // player has been checked.
            foreach (Int16 pos in form)
            {
                // Starting at -1 lets a player rated 0 still be taken. Each comparison uses >=, so
                // among equal ratings the player who comes later in dictionary order wins.
                double rating = -1;
                int playerAdress = 0;
                Int16 playerCondition;
                foreach (KeyValuePair<int, List<PlayerPositionalRating>> playerInfo in PlayersRatings)
                {
                    // The condition is read from a Player built from the address on every check,
                    // not from the cached ratings.
                    playerCondition = (new Player(playerInfo.Key)).GameCondition;

                    if (playerCondition >= cond)
                    {
                        // Every slot this player already holds in the team being built.
                        List<KeyValuePair<int, Int16>> posShared = UsedPlayers.FindAll(p => p.Key == playerInfo.Key);
                        if (posShared.Count == 0)
                        {
                            // A player is rated for a slot by the type of position at that slot,
                            // not by the slot index.
                            PlayerPositionalRating playerRating = playerInfo.Value.Find(p => p.ActualBestPos == formation.GetPosition(pos));
                            if (playerRating != null && playerRating.ActualRating >= rating)
                            {
                                rating = playerRating.ActualRating;
                                playerAdress = playerInfo.Key;
                            }
                        }
                        else
                        {
                            //check if any player is currently playing in the position we want
                            if (!posShared.Exists(p => formation.GetPosition(p.Value) == formation.GetPosition(pos)))
                            {
                                // A player already placed can move here if he holds no slot of
                                // this type and his rating here is at least as high as his rating
                                // in one of his current slots. For example, if he is at MC rated
                                // 60 and is rated 70 at FS, 60 <= 70, so he becomes the candidate
                                // for the FS slot.
                                PlayerPositionalRating curPositionRating = playerInfo.Value.Find(p => p.ActualBestPos == formation.GetPosition(pos));
                                PlayerPositionalRating positionRating = null;
                                if (curPositionRating != null && curPositionRating.ActualRating >= rating)
                                {
                                    //check each player that is playing in a position with his best position
                                    foreach (KeyValuePair<int, Int16> subItem in posShared)
                                    {
                                        List<PlayerPositionalRating> playerRatings = playerInfo.Value;
                                        PlayerPositionalRating subPosRating = playerRatings.Find(ps => ps.ActualBestPos == formation.GetPosition(subItem.Value));
                                        double currentSubPosRating = subPosRating.ActualRating;
                                        // Matching any one of his current slots is enough to allow
                                        // the move.
                                        if (currentSubPosRating <= curPositionRating.ActualRating)
                                        {
                                            positionRating = curPositionRating;
                                        }
                                    }
                                    if (positionRating != null)
                                    {
                                        foreach (KeyValuePair<int, Int16> removeItem in UsedPlayers.FindAll(p => p.Key == playerInfo.Key))
                                        {
                                            // His old slots are freed at once, even if a later
                                            // player goes on to win this slot. Freed slots are
                                            // what the retry passes in calculateRatingFormation
                                            // fill again.
                                            PositionsFilled.Remove(removeItem.Value);
                                        }

                                        UsedPlayers.RemoveAll(p => p.Key == playerInfo.Key);
                                        rating = positionRating.ActualRating;
                                        playerAdress = playerInfo.Key;
                                    }
                                }
                            }
                        }
                    }
                }

                // An address of 0 means no candidate was found, so only players with positive
                // addresses can ever be placed.
                if (playerAdress > 0)
                {
                    UsedPlayers.Add(new KeyValuePair<int, short>(playerAdress, pos));
                    PositionsFilled.Add(pos);
                }
            }

        }
    }

    /// <summary>
    /// Serializes as a Tatic element holding a Name element and one Positions element per slot.
    /// </summary>
    [XmlRoot("Tatic")]
    public class Formation
    {
        #region Public

        #region Variables

        private string taticName;
        [XmlElement("Name")]
        public string TaticName
        {
            get { return taticName; }
            set { taticName = value; }
        }

        /// <summary>
        /// Maps each slot index to a position type. Deserialization replaces the array with however
        /// many Positions the file lists, and GetPosition indexes it directly, so fewer than eleven
        /// makes the higher slots throw IndexOutOfRangeException.
        /// </summary>
        private EnumPlayerPositions[] formationPositions = new EnumPlayerPositions[11];
        [XmlElement("Positions")]
        public EnumPlayerPositions[] FormationPositions
        {
            get { return formationPositions; }
            set { formationPositions = value; }
        }

        [XmlIgnore]
        private List<KeyValuePair<int, Int16>> bestTeam = new List<KeyValuePair<int, Int16>>();

        #endregion

        #region Methods

        /// <summary>
        /// Turns a slot index into the position type played there.
        /// </summary>
        public EnumPlayerPositions GetPosition(int index)
        {
            return formationPositions[index];
        }

        /// <summary>
        /// Returns the slot indices 0 to 10 on each call. Callers map them to position types with
        /// GetPosition.
        /// </summary>
        public List<Int16> GetFormationPositions()
        {
            List<Int16> form = new List<Int16>();

            for (Int16 i = 0; i <= 10; i++)
            {
                form.Add(i);
            }
            return form;
        }

        /// <summary>
        /// Best team for the formation
        /// </summary>
        [XmlIgnore]
        public List<KeyValuePair<int, Int16>> BestTeam
        {
            get { return bestTeam; }
            set { bestTeam = value; }
        }

        //calculate the teams total rating given a specific formation
        public double calculateTotal(Dictionary<int, List<PlayerPositionalRating>> PlayersRatings)
        {
            // The sum is always divided by 11, so empty slots count as zero. For example, ten
            // players each rated 70 give 700 / 11 ≈ 63.6.
            double total = 0;
            int notUsed = 0; //counts the positions filled by a player

            foreach (KeyValuePair<int, Int16> item in bestTeam)
            {
                Player player = new Player(item.Key);
                // The player's rating for his slot's position comes from the passed cache. An
                // address missing from it throws KeyNotFoundException.
                total = total + PlayersRatings[item.Key].Find(p => p.ActualBestPos == GetPosition(item.Value)).ActualRating;
                notUsed++;
            }

            return (total / 11);
        }

        //return the player rating in the bestTeam
        public double GetPlayerRating(Int16 index)
        {
            // Stays 0 when no player holds the slot. The rating is read from a newly built Player
            // rather than from the cached dictionary, and if several entries hold the slot, the
            // last one wins.
            double rating = 0;

            foreach (KeyValuePair<int, Int16> item in bestTeam)
            {
                if (item.Value == index)
                {
                    Player player = new Player(item.Key);
                    rating = player.PlayerPositionalRating(GetPosition(item.Value)).ActualRating;
                }
            }

            return rating;
        }

        public void PrintTeam()
        {
            foreach (KeyValuePair<int, Int16> item in bestTeam)
            {
                Player player = new Player(item.Key);
                Int16 condition = player.GameCondition;
            }
        }

        /// <summary>
        /// Converting a formation to a string yields its tactic name.
        /// </summary>
        public override string ToString()
        {
            return this.TaticName;
        }
        #endregion

        #endregion
    }
}
