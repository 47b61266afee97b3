/*
 * A filter that keeps the items whose value (a type, a description) was ticked; with no filter
 * set, every item passes. The derived filters say which values are present and what an item's
 * value is.
 */
using System.Collections.Generic;
using System.Linq;

namespace WPFPageSwitch.Filters
{
    public abstract class ValueFilter : IFilter
    {
        // The ticked values; null while no filter is set.
        private HashSet<string> values;

        protected abstract IEnumerable<string> PresentValues { get; }

        protected abstract string ValueOf(object item);

        /// <summary>
        /// The values present, each ticked when the current filter holds it.
        /// </summary>
        public IEnumerable<FilterItem> GetItems()
        {
            return PresentValues.Distinct().Select(value => new FilterItem(value, values != null && values.Contains(value))).ToList();
        }

        /// <summary>
        /// Keeps the ticked items as the filter; with none ticked no filter is set. Returns whether
        /// a filter is set.
        /// </summary>
        public bool SetFilter(IEnumerable<FilterItem> items)
        {
            HashSet<string> ticked = new HashSet<string>(items.Where(item => item.IsChecked).Select(item => item.Name));
            values = ticked.Count > 0 ? ticked : null;
            return values != null;
        }

        public void RemoveFilter()
        {
            values = null;
        }

        /// <summary>
        /// False hides the item.
        /// </summary>
        public bool Predicate(object item)
        {
            return values == null || values.Contains(ValueOf(item));
        }
    }
}
