/*
 * Type filter of the controller lists (workspace and found controllers): with a filter set, only
 * rows whose controllerType was ticked pass; with none, every row passes.
 */
using System.Collections.Generic;

namespace WPFPageSwitch.Filters
{
    public class ControllerFilter : IFilter
    {
        // The ticked types; null while no filter is set.
        private HashSet<string> types;

        /// <summary>
        /// The controller types present in the workspace and in the found list, each ticked when
        /// the current filter holds it.
        /// </summary>
        public IEnumerable<FilterItem> GetItems()
        {
            List<string> present = new List<string>();
            foreach (PhyControllerGUI pcg in SharedController.controller.ControllerWorkingListGUI)
            {
                if (!present.Contains(pcg.controllerType))
                {
                    present.Add(pcg.controllerType);
                }
            }
            // The found list is null while the Add Controllers window is closed.
            if (SharedController.controller.FoundControllerListGUI != null)
            {
                foreach (PhyControllerGUI pcg in SharedController.controller.FoundControllerListGUI)
                {
                    if (!present.Contains(pcg.controllerType))
                    {
                        present.Add(pcg.controllerType);
                    }
                }
            }

            List<FilterItem> items = new List<FilterItem>();
            foreach (string type in present)
            {
                items.Add(new FilterItem(type, types != null && types.Contains(type)));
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
            types = ticked.Count > 0 ? ticked : null;
            return types != null;
        }

        public void RemoveFilter()
        {
            types = null;
        }

        /// <summary>
        /// item is a PhyControllerGUI; false hides its row.
        /// </summary>
        public bool Predicate(object item)
        {
            return types == null || types.Contains(((PhyControllerGUI)item).controllerType);
        }
    }
}
