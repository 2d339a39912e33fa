/*
 * The freezer's settings for one save game, kept as XML: the IDs of the players it keeps frozen.
 */
using System;
using System.Collections.Generic;

namespace ZalsaTia.Freezer
{
    [Serializable()]
    public class FreezerConfig
    {
        public List<int> FrozenPlayers = new List<int>();
    }
}
