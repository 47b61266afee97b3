/*
 * Type filter of the link list: with a filter set, only links whose Description was ticked pass;
 * with none, every link passes.
 */
using System.Collections.Generic;
using WPFPageSwitch.Links;

namespace WPFPageSwitch.Filters
{
    public class LinkFilter : IFilter
    {
        // The ticked descriptions; null while no filter is set.
        private HashSet<string> descriptions;

        /// <summary>
        /// The descriptions present in the link list, each ticked when the current filter holds it.
        /// </summary>
        public IEnumerable<FilterItem> GetItems()
        {
            List<string> present = new List<string>();
            foreach (LinkDescriptor link in SharedController.controller.LinksMasterList)
            {
                if (!present.Contains(link.Description))
                {
                    present.Add(link.Description);
                }
            }

            List<FilterItem> items = new List<FilterItem>();
            foreach (string description in present)
            {
                items.Add(new FilterItem(description, descriptions != null && descriptions.Contains(description)));
            }
            return items;
        }

        /// <summary>
        /// Keeps the ticked items as the filter; with none ticked no filter is set. Returns whether
        /// a filter is set.
        /// </summary>
        public bool SetFilter(IEnumerable<FilterItem> items)
        {
            HashSet<string> ticked = new HashSet<string>();
            foreach (FilterItem item in items)
            {
                if (item.IsChecked)
                {
                    ticked.Add(item.Name);
                }
            }
            descriptions = ticked.Count > 0 ? ticked : null;
            return descriptions != null;
        }

        public void RemoveFilter()
        {
            descriptions = null;
        }

        /// <summary>
        /// item is a LinkDescriptor; false hides it.
        /// </summary>
        public bool Predicate(object item)
        {
            return descriptions == null || descriptions.Contains(((LinkDescriptor)item).Description);
        }
    }
}
