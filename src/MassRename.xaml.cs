/*
 * Asks for the name to give the selected controllers and whether to number them. OK closes with
 * DialogResult true; Cancel (IsCancel) closes with false.
 */
using System.Windows;

namespace WPFPageSwitch
{
    public partial class MassRename : Window
    {
        public MassRename()
        {
            InitializeComponent();
        }

        public string ControllerName
        {
            get { return nameTextBox.Text; }
        }

        public bool AutoNumber
        {
            get { return autoNumberCheckBox.IsChecked == true; }
        }

        private void okButton_Click(object sender, RoutedEventArgs e)
        {
            DialogResult = true;
        }
    }
}
