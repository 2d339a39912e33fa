/*
 * Picks the highest-scoring formation for a squad. The formation templates are loaded once, from
 * XML files in a Tactics folder beside the executable, into a static list that all instances
 * share. setPlayers caches each player's positional ratings and must run before scoring. For every
 * formation, greedy passes place the best-rated eligible player in each of the eleven slots,
 * moving a player when a better slot appears. The score is the mean over eleven slots, and
 * getBestFormation returns the highest one while recording every score.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ZalsaTia.GameObjects;
using System.Xml;
using System.Xml.Serialization;
using System.Windows;
using System.IO;
namespace ZalsaTia.Scouting
{
    public class BestFormations
    {
        /// <summary>
        /// Ratings keyed by the player's memory address, which is also the id stored in BestTeam
        /// pairs and passed to new Player; rebuilt by setPlayers and read by every scoring pass.
        /// </summary>
        public Dictionary<int, List<PlayerPositionalRating>> PlayersRatings;
        /// <summary>
        /// Shared by all instances and loaded only when the first constructor finds it null;
        /// scoring writes each entry's BestTeam onto these shared objects.
        /// </summary>
        public static List<Formation> formations;

        /// <summary>
        /// Name and score of every formation scored by the latest getBestFormation call.
        /// </summary>
        public List<KeyValuePair<string, double>> formationRatings;
        public BestFormations()
        {
            formationRatings = new List<KeyValuePair<string, double>>();
            // Loading happens once; later instances reuse the list, which holds the built-in
            // formations when the folder was missing or empty.
            if (formations == null)
                init();
        }

        public BestFormations(List<Player> players)
        {
            formationRatings = new List<KeyValuePair<string, double>>();
            if (formations == null)
                init();
            
            // The parameterless constructor leaves PlayersRatings null, so it must call setPlayers
            // itself before any scoring.
            setPlayers(players);
        }
        /// <summary>
        /// Replaces the shared list with six built-in formations, slot 0 being the goalkeeper, then
        /// writes each one to the Tactics folder so later loads find them.
        /// </summary>
        private void resetDefault()
        {
            formations = new List<Formation>() as List<Formation>;
            Formation f = new Formation();
                     
         
            f.TaticName = "4-4-2 Standard";
            f.FormationPositions[0] = EnumPlayerPositions.GK;
            f.FormationPositions[1] = EnumPlayerPositions.DL;
            f.FormationPositions[2] = EnumPlayerPositions.DR;
            f.FormationPositions[3] = EnumPlayerPositions.DC;
            f.FormationPositions[4] = EnumPlayerPositions.DC;
            f.FormationPositions[5] = EnumPlayerPositions.MC;
            f.FormationPositions[6] = EnumPlayerPositions.MC;
            f.FormationPositions[7] = EnumPlayerPositions.ML;
            f.FormationPositions[8] = EnumPlayerPositions.MR;
            f.FormationPositions[9] = EnumPlayerPositions.FS;
            f.FormationPositions[10] = EnumPlayerPositions.FS;
            formations.Add(f);

            f = new Formation();
            f.TaticName = "3-4-1-2";
            f.FormationPositions[0] = EnumPlayerPositions.GK;
            f.FormationPositions[1] = EnumPlayerPositions.DC;
            f.FormationPositions[2] = EnumPlayerPositions.DC;
            f.FormationPositions[3] = EnumPlayerPositions.DC;
            f.FormationPositions[4] = EnumPlayerPositions.MC;
            f.FormationPositions[5] = EnumPlayerPositions.MC;
            f.FormationPositions[6] = EnumPlayerPositions.ML;
            f.FormationPositions[7] = EnumPlayerPositions.MR;
            f.FormationPositions[8] = EnumPlayerPositions.AMC;
            f.FormationPositions[9] = EnumPlayerPositions.FS;
            f.FormationPositions[10] = EnumPlayerPositions.FS;
            formations.Add(f);

            f = new Formation();
            f.TaticName = "3-4-2-1";
            f.FormationPositions[0] = EnumPlayerPositions.GK;
            f.FormationPositions[1] = EnumPlayerPositions.DC;
            f.FormationPositions[2] = EnumPlayerPositions.DC;
            f.FormationPositions[3] = EnumPlayerPositions.DC;
            f.FormationPositions[4] = EnumPlayerPositions.MC;
            f.FormationPositions[5] = EnumPlayerPositions.MC;
            f.FormationPositions[6] = EnumPlayerPositions.ML;
            f.FormationPositions[7] = EnumPlayerPositions.MR;
            f.FormationPositions[8] = EnumPlayerPositions.AMC;
            f.FormationPositions[9] = EnumPlayerPositions.AMC;
            f.FormationPositions[10] = EnumPlayerPositions.FS;
            formations.Add(f);

            f = new Formation();
            f.TaticName = "3-4-3";
            f.FormationPositions[0] = EnumPlayerPositions.GK;
            f.FormationPositions[1] = EnumPlayerPositions.DC;
            f.FormationPositions[2] = EnumPlayerPositions.DC;
            f.FormationPositions[3] = EnumPlayerPositions.DC;
            f.FormationPositions[4] = EnumPlayerPositions.MC;
            f.FormationPositions[5] = EnumPlayerPositions.MC;
            f.FormationPositions[6] = EnumPlayerPositions.ML;
            f.FormationPositions[7] = EnumPlayerPositions.MR;
            f.FormationPositions[8] = EnumPlayerPositions.FS;
            f.FormationPositions[9] = EnumPlayerPositions.FS;
            f.FormationPositions[10] = EnumPlayerPositions.FS;
            formations.Add(f);

            f = new Formation();
            f.TaticName = "3-5-2 Defensive";
            f.FormationPositions[0] = EnumPlayerPositions.GK;
            f.FormationPositions[1] = EnumPlayerPositions.DC;
            f.FormationPositions[2] = EnumPlayerPositions.DC;
            f.FormationPositions[3] = EnumPlayerPositions.DC;
            f.FormationPositions[4] = EnumPlayerPositions.WBR;
            f.FormationPositions[5] = EnumPlayerPositions.WBL;
            f.FormationPositions[6] = EnumPlayerPositions.MC;
            f.FormationPositions[7] = EnumPlayerPositions.MC;
            f.FormationPositions[8] = EnumPlayerPositions.MC;
            f.FormationPositions[9] = EnumPlayerPositions.FS;
            f.FormationPositions[10] = EnumPlayerPositions.FS;
            formations.Add(f);

            f = new Formation();
            f.TaticName = "3-5-2 Standard";
            f.FormationPositions[0] = EnumPlayerPositions.GK;
            f.FormationPositions[1] = EnumPlayerPositions.DC;
            f.FormationPositions[2] = EnumPlayerPositions.DC;
            f.FormationPositions[3] = EnumPlayerPositions.DC;
            f.FormationPositions[4] = EnumPlayerPositions.ML;
            f.FormationPositions[5] = EnumPlayerPositions.MC;
            f.FormationPositions[6] = EnumPlayerPositions.MC;
            f.FormationPositions[7] = EnumPlayerPositions.MC;
            f.FormationPositions[8] = EnumPlayerPositions.MR;
            f.FormationPositions[9] = EnumPlayerPositions.FS;
            f.FormationPositions[10] = EnumPlayerPositions.FS;
            formations.Add(f);
            saveTaticsXML();
        }

        private void init()
        {
            // The list must exist before loading because loadTaticsFromXML adds into it; if
            // loading finds nothing, the built-in formations take its place.
            formations = new List<Formation>();
            loadTaticsFromXML();
            if (formations.Count == 0) resetDefault();
        }


        /// <summary>
        /// Keeps the first formation with the strictly highest score, counting only players whose
        /// condition is at least cond. Because the best starts at 0.0 and the test is strict, it
        /// returns null when the list is empty or every score is 0, for instance when no player
        /// meets the condition. On a tie the earlier formation wins: scores 12.5, 13.0, 13.0 pick
        /// the second.
        /// </summary>
        public Formation getBestFormation(short cond)
        {
            double bestRatingValue = 0.0;
            double tmpRating;
            Formation bestFormation = null;

            formationRatings.Clear();
            foreach (Formation form in formations)
            {
                // The call also overwrites form.BestTeam, so the returned formation carries the
                // lineup that earned its score.
                tmpRating = this.calculateRatingFormation(form, cond);
                formationRatings.Add(new KeyValuePair<string, double>(form.TaticName, tmpRating));
                if (tmpRating > bestRatingValue)
                {
                    bestRatingValue = tmpRating;                    
                    bestFormation = form;
                }
            }

            return bestFormation;
        }

        /// <summary>
        /// Caches sixteen ratings per player, one per queried position, replacing any earlier
        /// cache; their order is unimportant because lookups search by ActualBestPos. Two players
        /// with the same MemoryAddress make Dictionary.Add throw.
        /// </summary>
        public void setPlayers(List<Player> players)
        {
            PlayersRatings = new Dictionary<int, List<PlayerPositionalRating>>();            
                        
            List<PlayerPositionalRating> tmpPlayerPos;
            foreach (Player player in players)
            {
                tmpPlayerPos = new List<PlayerPositionalRating>();
                tmpPlayerPos.Add(player.PlayerPositionalRating(EnumPlayerPositions.AMC));
                tmpPlayerPos.Add(player.PlayerPositionalRating(EnumPlayerPositions.AML));
                tmpPlayerPos.Add(player.PlayerPositionalRating(EnumPlayerPositions.AMR));
                tmpPlayerPos.Add(player.PlayerPositionalRating(EnumPlayerPositions.DC));
                tmpPlayerPos.Add(player.PlayerPositionalRating(EnumPlayerPositions.DL));
                tmpPlayerPos.Add(player.PlayerPositionalRating(EnumPlayerPositions.DMC));
                tmpPlayerPos.Add(player.PlayerPositionalRating(EnumPlayerPositions.DR));
                tmpPlayerPos.Add(player.PlayerPositionalRating(EnumPlayerPositions.FS));
                tmpPlayerPos.Add(player.PlayerPositionalRating(EnumPlayerPositions.GK));
                tmpPlayerPos.Add(player.PlayerPositionalRating(EnumPlayerPositions.MC));
                tmpPlayerPos.Add(player.PlayerPositionalRating(EnumPlayerPositions.ML));
                tmpPlayerPos.Add(player.PlayerPositionalRating(EnumPlayerPositions.MR));
                tmpPlayerPos.Add(player.PlayerPositionalRating(EnumPlayerPositions.SW));
                tmpPlayerPos.Add(player.PlayerPositionalRating(EnumPlayerPositions.TS));
                tmpPlayerPos.Add(player.PlayerPositionalRating(EnumPlayerPositions.WBL));
                tmpPlayerPos.Add(player.PlayerPositionalRating(EnumPlayerPositions.WBR));
                
                PlayersRatings.Add(player.MemoryAddress, tmpPlayerPos);
            }
        }

        /// <summary>
        /// Reads every .xml file as a Formation and appends them in the order GetFiles returns,
        /// which is the order getBestFormation uses to break ties. A file that fails to parse is
        /// reported in two message boxes and skipped. A missing folder makes GetFiles throw; the
        /// outer handler swallows it and leaves the list empty.
        /// </summary>
        static void loadTaticsFromXML()
        {
            try
            {
                string appPath = AppDomain.CurrentDomain.BaseDirectory + "\\Tactics";
                XmlSerializer serializer = new XmlSerializer(typeof(Formation));
                TextReader textReader;
                Formation tmpFormation;
                foreach (string str in System.IO.Directory.GetFiles(appPath, "*.xml"))
                {
                    try
                    {
                        using (textReader = new StreamReader(str))
                        {
                            tmpFormation = (Formation)serializer.Deserialize(textReader);
                        }
                        formations.Add(tmpFormation);
                    }
                    catch (Exception e)
                    {
                        MessageBox.Show("An error occurred while NORVATEC was loadind this tactic file: " + str, "ERROR", MessageBoxButton.OK, MessageBoxImage.Error);
                        MessageBox.Show("FILE= " + str+"\nMessage = "+e.Message);
                        continue;                        
                    }
                }
            }
            catch (Exception )
            {                
                return;
            }

        }

        /// <summary>
        /// Writes each formation to Tactics/&lt;TaticName&gt;.xml, replacing any file of that name.
        /// The first failure, such as a missing folder or a name that isn't a valid file name,
        /// quietly ends the loop, so the formations after it aren't saved.
        /// </summary>
        static void saveTaticsXML()
        {
            try
            {
                string appPath = AppDomain.CurrentDomain.BaseDirectory + "\\Tactics";
                XmlSerializer serializer = new XmlSerializer(typeof(Formation));
                TextWriter textWriter;
                foreach (Formation form in formations)
                {
                    textWriter = new StreamWriter(appPath + "/" + form.TaticName + ".xml");
                    serializer.Serialize(textWriter, form);
                    textWriter.Close();
                }
            }
            catch (Exception )
            {                
                return;
            }

        }
        /// <summary>
        /// The first pass tries all eleven slots, and up to four more passes retry only the slots
        /// still empty, since moving a player to a better slot can free one already handled. The
        /// counter i runs 0, 1, 2, 3 and the break after the pass at 3 stops it; the loop also ends
        /// as soon as eleven slots are filled. Slots still empty afterwards score zero in
        /// calculateTotal.
        /// </summary>
        public double calculateRatingFormation(Formation form, short condition)
        {
            // Each pair holds a player's memory address and a slot index from 0 to 10, not a
            // position; GetPosition maps the slot to its position.
            List<KeyValuePair<int, short>> UsedPlayers = new List<KeyValuePair<int, short>>();
            List<short> PositionsFilled = new List<short>();
            
            fillSquadWithPlayers(ref UsedPlayers, ref PositionsFilled, form.GetFormationPositions(), form, condition);
            List<short> allPositions = form.GetFormationPositions();

            int i = 0;

            while (PositionsFilled.Count < 11)
            {
                List<short> PositionsToFill = new List<short>();
                
                foreach (short pos in allPositions)
                {
                    if (!PositionsFilled.Contains(pos))
                        PositionsToFill.Add(pos);
                }
                if(PositionsToFill!=null)
                fillSquadWithPlayers(ref UsedPlayers, ref PositionsFilled, PositionsToFill, form,condition);
                
                if (i > 2) //Safety to avoid infinite loops.
                    break;

                i++;
            }
            // The list is handed over, not copied, so BestTeam is exactly this run's result.
            form.BestTeam = UsedPlayers;

            return form.calculateTotal(this.PlayersRatings);
        }

        /// <summary>
        /// For each slot it scans every cached player whose condition is at least cond and keeps
        /// the highest ActualRating whose entry's ActualBestPos equals the slot's position; on
        /// equal ratings the player seen later wins. A free player is a plain candidate. A placed
        /// player qualifies only if none of his slots has this position and his rating here is at
        /// least his rating in one of them. He is then removed from both lists, freeing those slots
        /// for a later pass.
        /// </summary>
        private void fillSquadWithPlayers(ref List<KeyValuePair<int, short>> UsedPlayers, ref List<short> PositionsFilled,List<short> form, Formation formation, short cond)
        {           
            //For each mapping position on the fomation we'll have to fill it.
            foreach (short pos in form)
            {                
                // Starting at -1 lets a matching entry rated 0 still be chosen; a playerID of 0
                // means no candidate, so the slot stays unfilled.
                double rating = -1;
                int playerID = 0;
                short playerCondition; 
                List<KeyValuePair<int, short>> alreadyUsedPlayer;
               
                foreach (KeyValuePair<int, List<PlayerPositionalRating>> item in PlayersRatings)
                {
                    
                    // Condition comes from a Player built from the address on every check, not
                    // from the cache.
                    playerCondition = new Player(item.Key).GameCondition;
                    if (playerCondition < cond)
                        continue;
                    //Verifying if this player is already on the squad.
                    alreadyUsedPlayer = UsedPlayers.FindAll(delegate(KeyValuePair<int, short> p) { return p.Key == item.Key; });
                    //If the player isn't already on the squad...
                    if (alreadyUsedPlayer.Count == 0)
                    {
                        PlayerPositionalRating ppr = item.Value.Find(delegate(PlayerPositionalRating p) { return p.ActualBestPos == formation.GetPosition(pos); });

                        //If this player is meant to play on this position
                        if (ppr != null && ppr.ActualRating >= rating)
                        {
                            rating = ppr.ActualRating;
                            playerID = item.Key;
                        }

                    }
                    else
                    {
                        
                        // Skips a player who already fills a slot of this same position, so for
                        // example a DC is never moved between the two DC slots.
                        if (!alreadyUsedPlayer.Exists(delegate(KeyValuePair<int, short> p) { return formation.GetPosition(p.Value) == formation.GetPosition(pos); }))
                        {
                            //If this player is meant to play on this position                            
                            PlayerPositionalRating ppr = item.Value.Find(delegate(PlayerPositionalRating p) { return p.ActualBestPos == formation.GetPosition(pos); });
                            PlayerPositionalRating playerToDisplace = null;
                            if (ppr != null && ppr.ActualRating >= rating)
                            {                                
                                foreach (KeyValuePair<int, short> subItem in alreadyUsedPlayer)
                                {
                                    List<PlayerPositionalRating> playerPos = PlayersRatings[subItem.Key];
                                    PlayerPositionalRating playerInPosition = playerPos.Find(delegate(PlayerPositionalRating ps) { return ps.ActualBestPos == formation.GetPosition(subItem.Value); });
                                    double tmpRating = playerInPosition.ActualRating;

                                    if (tmpRating <= ppr.ActualRating)
                                        playerToDisplace = ppr;                          
                                }
                               
                                if (playerToDisplace != null)
                                {                                    
                                    List<KeyValuePair<int, short>> playersToRemove = UsedPlayers.FindAll(delegate(KeyValuePair<int,short> p){return p.Key==item.Key;});
                                    foreach (KeyValuePair<int, short> toRemove in playersToRemove)
                                    {
                                        PositionsFilled.Remove(toRemove.Value);
                                    }
                                    UsedPlayers.RemoveAll(delegate(KeyValuePair<int, short> p) { return p.Key == item.Key; });
                                    rating = playerToDisplace.ActualRating;
                                    playerID = item.Key;
                                }
                            }
                        }
                    }
                    
                }

                //Add the best player of the team to that position
                if (playerID > 0)
                {
                    // Adding the slot index lets calculateRatingFormation's loop count it as
                    // filled; a moved player was removed above, so each address appears at most
                    // once.
                    UsedPlayers.Add(new KeyValuePair<int, short>(playerID, pos));
                    PositionsFilled.Add(pos);
                }
            }
                
        }
    }

    /// <summary>
    /// Serialized as a Tatic root with a Name element and one repeated Positions element per slot;
    /// BestTeam is excluded, so it is never saved or loaded.
    /// </summary>
    [XmlRoot("Tatic")]
    public class Formation
    {
        string taticName;
        [XmlElement("Name")]
        public string TaticName
        {
            get { return taticName; }
            set { taticName = value; }
        }

        [XmlElement("Positions")]
        public EnumPlayerPositions[] FormationPositions
        {
            get { return formationPositions; }
            set { formationPositions = value; }
        }
        /// <summary>
        /// The array index is the slot; GetFormationPositions always yields slots 0 to 10 and
        /// GetPosition indexes the array directly, so a loaded file with fewer than eleven
        /// positions makes scoring throw.
        /// </summary>
        EnumPlayerPositions[] formationPositions = new EnumPlayerPositions[11];
        [XmlIgnore()]
        List<KeyValuePair<int,short>> bestTeam = new List<KeyValuePair<int,short>>();
        public Formation()
        {
            
        }

        public EnumPlayerPositions GetPosition(int index)
        {
            return formationPositions[index];
        }

        /// <summary>
        /// Returns slot indices 0 to 10, not positions; callers map each one through GetPosition.
        /// </summary>
        public List<short> GetFormationPositions()
        {
            List<short> retVal  = new List<short>();
            
            for(short i=0;i<=10;i++)
                retVal.Add(i);            

            return retVal;
        }

        [XmlIgnore()]
        public List<KeyValuePair<int,short>> BestTeam
        {
            get { return bestTeam; }
            set { bestTeam = value; }
        }
        /// <summary>
        /// Sums each assigned player's cached rating at his slot's position and always divides by
        /// 11, so empty slots count as zero: ten players rated 15 give 150 / 11 ≈ 13.64. Each pair
        /// was added only after a matching entry was found, so the Find succeeds provided the same
        /// cache is passed in.
        /// </summary>
        public double calculateTotal(Dictionary<int, List<PlayerPositionalRating>> PlayersRatings)
        {
            double totalRating = 0.0;
            int i = 0;
            foreach (KeyValuePair<int, short> item in bestTeam)
            {                
                Player p = new Player(item.Key);
                totalRating += PlayersRatings[item.Key].Find(delegate(PlayerPositionalRating obj) { return obj.ActualBestPos == GetPosition(item.Value); }).ActualRating;
                i++;
            }
            return totalRating/11.0;
        }

        /// <summary>
        /// Returns the rating of the player in slot index from a fresh Player rather than the
        /// cache, so it can differ from what calculateTotal summed; returns 0.0 when the slot is
        /// empty.
        /// </summary>
        public double GetPlayerRating(short index)
        {
            double retVal = 0.0;
            foreach (KeyValuePair<int, short> item in bestTeam)
            {
                if (item.Value == index)
                {
                    Player p = new Player(item.Key);
                    retVal = p.PlayerPositionalRating(GetPosition(item.Value)).ActualRating;
                }
                   
            }
            return retVal;
        }

        public void PrintTeam()
        {
          
            foreach (KeyValuePair<int, short> item in bestTeam)
            {
                Player tmp = new Player(item.Key);
                short condition = tmp.GameCondition;
                

            }           
        }

        public override string ToString()
        {
            return TaticName;
        }
        
    }
}
