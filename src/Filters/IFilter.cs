using System;
using System.Collections.Generic;

namespace WPFPageSwitch.Filters
{
    /// <summary>
    /// IFilter interface for generic filtering.
    /// </summary>
    public interface IFilter
    {
        IEnumerable<FilterItem> GetItems();
        bool SetFilter(IEnumerable<FilterItem> items);
        void RemoveFilter();
        bool Predicate(object item);
    }
}
