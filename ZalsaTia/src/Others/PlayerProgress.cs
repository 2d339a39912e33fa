/*
 * Pairs a player with that player's dated history entries, each date mapping string keys to
 * values. The entries are loaded through HistoryIO only once, in the constructor, so later changes
 * are not reflected.
 */
using ZalsaTia;
using ZalsaTia.FileIO;
using ZalsaTia.GameObjects;
using System;
using System.Collections.Generic;

namespace ZalsaTia.Others
{
    public class PlayerProgress
    {
        public Player player;
        public Dictionary<DateTime, Dictionary<string, object>> HistoryPoints;

        public PlayerProgress(Player p)
        {
            this.player = p;
            this.HistoryPoints = HistoryIO.GetPlayerHistoryPoints(this.player);
        }
    }
}
