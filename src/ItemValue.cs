/*
 * One choice of an option list: the label a combo box shows (DisplayMemberPath="Label") and the
 * parameter value stored for it (SelectedValuePath="Value").
 */
namespace WPFPageSwitch
{
    public class ItemValue
    {
        public ItemValue(string label, double value)
        {
            Label = label;
            Value = value;
        }

        public string Label { get; private set; }

        public double Value { get; private set; }
    }
}
