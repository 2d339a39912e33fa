/*
 * Serves pages of a player list to a data virtualization consumer through IItemsProvider.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ZalsaTia.GameObjects;

namespace NORVATEC_CORE.DataVirtualization
{
    public class DemoCustomerProvider : IItemsProvider<Player>
    {
        #region Data

        private readonly int _count;
        private readonly int _fetchDelay;
        List<Player> result = null;

        #endregion

        #region Constructor

        public DemoCustomerProvider(int count, int fetchDelay, List<Player> r)
        {
            _count = count;
            _fetchDelay = fetchDelay;
            result = r;
        }

        #endregion

        #region IItemsProvider Members

        public int FetchCount()
        {
            // Returns the count given to the constructor, not the length of the list, so the two
            // can differ.
            return _count;
        }

        public IList<Player> FetchRange(int startIndex, int count)
        {
            List<Player> range = new List<Player>();
            // Indices past the end of the list are skipped, so with 25 players FetchRange(20, 10)
            // returns 5 items.
            for (int i = startIndex; i < startIndex + count; i++)
            {
                if (i < result.Count) range.Add(result[i]);
            }
            return range;
        }

        #endregion
    }
}
