/*
 * Type filter of the link list: with a filter set, only links whose Description was ticked pass;
 * with none, every link passes.
 */
using System.Collections.Generic;
using System.Linq;
using WPFPageSwitch.Links;

namespace WPFPageSwitch.Filters
{
    public class LinkFilter : ValueFilter
    {
        // The descriptions in the link list.
        protected override IEnumerable<string> PresentValues
        {
            get { return SharedController.controller.LinksMasterList.Select(link => link.Description); }
        }

        // item is a LinkDescriptor.
        protected override string ValueOf(object item)
        {
            return ((LinkDescriptor)item).Description;
        }
    }
}
