/*
 * The filters' shared ValueFilter rule, through ControllerFilter: every item passes without a
 * filter, only the ticked values after SetFilter, and every item again after RemoveFilter.
 */
using System.Linq;
using WPFPageSwitch;
using WPFPageSwitch.Filters;
using Xunit;

namespace Navigan.Tests
{
    public class FilterTests
    {
        /// <summary>
        /// Two rows have type LEDR and one has LEDD, so ticking only LEDR should leave IDs 01000001
        /// and 01000003.
        /// </summary>
        private static readonly PhyControllerGUI[] rows =
        {
            new PhyControllerGUI { controllerType = "LEDR", controllerID = "01000001" },
            new PhyControllerGUI { controllerType = "LEDD", controllerID = "01000002" },
            new PhyControllerGUI { controllerType = "LEDR", controllerID = "01000003" }
        };

        [Fact]
        public void ControllerFilterPassesTickedTypesOnlyWhileSet()
        {
            ControllerFilter filter = new ControllerFilter();
            Assert.All(rows, row => Assert.True(filter.Predicate(row)));
            // A list with nothing ticked is expected to return false and to leave every row
            // passing, as if no filter were set.
            Assert.False(filter.SetFilter(new[] { new FilterItem("LEDR", false) }));
            Assert.All(rows, row => Assert.True(filter.Predicate(row)));

            // With LEDR ticked and LEDD not, SetFilter is expected to return true. Only row
            // 01000002 drops out, and the other rows keep their order.
            Assert.True(filter.SetFilter(new[] { new FilterItem("LEDR", true), new FilterItem("LEDD", false) }));
            Assert.Equal(new[] { "01000001", "01000003" }, rows.Where(filter.Predicate).Select(row => row.controllerID));

            filter.RemoveFilter();
            Assert.All(rows, row => Assert.True(filter.Predicate(row)));
        }
    }
}
