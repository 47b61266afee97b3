/*
 * Parameter of the command a filter popup executes: whether the filter was applied or removed.
 */
using System;

namespace WPFPageSwitch.Filters.Controls
{
    public class FilterSelectedEventArgs : EventArgs
    {
        public bool IsApply { get; set; }

        public bool IsRemove { get; set; }
    }
}
