/*
 * Type filter of the controller lists (workspace and found controllers): with a filter set, only
 * rows whose controllerType was ticked pass; with none, every row passes.
 */
using System.Collections.Generic;
using System.Linq;

namespace WPFPageSwitch.Filters
{
    public class ControllerFilter : ValueFilter
    {
        // The controller types in the workspace and in the found list (null while the Add
        // Controllers window is closed).
        protected override IEnumerable<string> PresentValues
        {
            get
            {
                Controller controller = SharedController.controller;
                return controller.ControllerWorkingListGUI.Concat(controller.FoundControllerListGUI ?? new List<PhyControllerGUI>())
                    .Select(pcg => pcg.controllerType);
            }
        }

        // item is a PhyControllerGUI.
        protected override string ValueOf(object item)
        {
            return ((PhyControllerGUI)item).controllerType;
        }
    }
}
