/*
 * Draws the sort arrow at the right edge of a column header: pointing up for ascending, down for
 * descending.
 */
using System.ComponentModel;
using System.Windows;
using System.Windows.Documents;
using System.Windows.Media;

namespace WPFPageSwitch
{
    public class SortAdorner : Adorner
    {
        /// <summary>
        /// Triangles 7 units wide and 4 high: the ascending one has its apex at the top centre
        /// (3.5, 0), and the descending one has it at the bottom.
        /// </summary>
        private static readonly Geometry ascendingArrow = Geometry.Parse("M 0 4 L 3.5 0 L 7 4 Z");
        private static readonly Geometry descendingArrow = Geometry.Parse("M 0 0 L 3.5 4 L 7 0 Z");

        public ListSortDirection Direction { get; private set; }

        public SortAdorner(UIElement element, ListSortDirection dir) : base(element)
        {
            Direction = dir;
        }

        protected override void OnRender(DrawingContext drawingContext)
        {
            base.OnRender(drawingContext);

            // Places the 7-wide arrow between 15 and 8 units from the header's right edge and
            // centres it vertically. For example, a header 25 high gives y = 10, so the arrow
            // spans 10 to 14.
            drawingContext.PushTransform(new TranslateTransform(AdornedElement.RenderSize.Width - 15, (AdornedElement.RenderSize.Height - 5) / 2));
            drawingContext.DrawGeometry(Brushes.Black, null, Direction == ListSortDirection.Ascending ? ascendingArrow : descendingArrow);
            // Removes the translation so that later drawing in this context is not shifted.
            drawingContext.Pop();
        }
    }
}
