/*
 * Base of every game object: a comparer that list views sort with. sortColumns maps each column
 * name to its direction (0 ascending, anything else descending), in the order they were added.
 * It names no WPF type, so game objects load where WPF is absent.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace NORVATEC_GUI.Core.WPFListView
{
    [Serializable()]
    public class ListViewCustomComparer : IComparer
    {
        protected Dictionary<string, int> sortColumns = new Dictionary<string, int>();

        public virtual int Compare(object x, object y)
        {
            return 0;
        }

        /// <summary>
        /// The sort columns in priority order.
        /// </summary>
        public List<string> GetSortColumnList()
        {
            return new List<string>(sortColumns.Keys);
        }
    }
}
