/*
 * One value a filter offers in its popup: the text shown beside the check box and whether it is
 * ticked. GetItems ticks the values the current filter holds; SetFilter keeps the ticked ones.
 */
namespace WPFPageSwitch.Filters
{
    public class FilterItem
    {
        public FilterItem(string name, bool isChecked)
        {
            Name = name;
            IsChecked = isChecked;
        }

        public string Name { get; private set; }

        public bool IsChecked { get; set; }
    }
}
