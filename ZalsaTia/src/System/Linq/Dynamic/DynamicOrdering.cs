/*
 * Holds one sort key expression and whether it sorts ascending.
 */
using System.Linq.Expressions;

namespace System.Linq.Dynamic
{
    internal class DynamicOrdering
    {
        public Expression Selector;
        public bool Ascending;
    }
}
