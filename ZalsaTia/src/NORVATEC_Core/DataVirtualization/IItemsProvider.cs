/*
 * Contract for a source that reports an item count and returns items by index range.
 */
using System.Collections.Generic;

namespace NORVATEC_CORE.DataVirtualization
{
  public interface IItemsProvider<T>
  {
    int FetchCount();
    IList<T> FetchRange(int startIndex, int count);
  }
}
