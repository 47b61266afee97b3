/*
 * ControllerFilter and LinkFilter: every item passes without a filter, only the ticked values
 * after SetFilter, and every item again after RemoveFilter.
 */
using System.Linq;
using WPFPageSwitch;
using WPFPageSwitch.Filters;
using WPFPageSwitch.Links;
using Xunit;

namespace Navigan.Tests
{
    public class FilterTests
    {
        private static readonly PhyControllerGUI[] rows =
        {
            new PhyControllerGUI { controllerType = "LEDR", controllerID = "01000001" },
            new PhyControllerGUI { controllerType = "LEDD", controllerID = "01000002" },
            new PhyControllerGUI { controllerType = "LEDR", controllerID = "01000003" }
        };

        private static readonly LinkDescriptor[] links =
        {
            new LinkDescriptor(0x0180ABC1, 0xF60202, LinkType.SingleRocker, LinkDescriptorMode.Normal),
            new LinkDescriptor(0x0180ABC2, 0xF60202, LinkType.DualRockerLeft, LinkDescriptorMode.Normal),
            new LinkDescriptor(0x0180ABC3, 0xF60401, LinkType.General, LinkDescriptorMode.Normal)
        };

        [Fact]
        public void ControllerFilterPassesTickedTypesOnlyWhileSet()
        {
            ControllerFilter filter = new ControllerFilter();
            Assert.All(rows, row => Assert.True(filter.Predicate(row)));
            Assert.False(filter.SetFilter(new[] { new FilterItem("LEDR", false) }));
            Assert.All(rows, row => Assert.True(filter.Predicate(row)));

            Assert.True(filter.SetFilter(new[] { new FilterItem("LEDR", true), new FilterItem("LEDD", false) }));
            Assert.Equal(new[] { "01000001", "01000003" }, rows.Where(filter.Predicate).Select(row => row.controllerID));

            filter.RemoveFilter();
            Assert.All(rows, row => Assert.True(filter.Predicate(row)));
        }

        [Fact]
        public void LinkFilterPassesTickedDescriptionsOnlyWhileSet()
        {
            LinkFilter filter = new LinkFilter();
            Assert.All(links, link => Assert.True(filter.Predicate(link)));

            Assert.True(filter.SetFilter(new[] { new FilterItem("Single Rocker", true), new FilterItem("Key Card", true), new FilterItem("Dual Rocker Left", false) }));
            Assert.Equal(new uint[] { 0x0180ABC1, 0x0180ABC3 }, links.Where(filter.Predicate).Select(link => link.ID));

            filter.RemoveFilter();
            Assert.All(links, link => Assert.True(filter.Predicate(link)));
        }
    }
}
