#region

using System.Windows.Controls;

#endregion

namespace WPFPageSwitch {
    public static class Switcher {
        public static PageSwitcher pageSwitcher;

        //Switches the current page being displayed
        public static void Switch(UserControl newPage) {
            pageSwitcher.Navigate(newPage);
        }

        //Switches the current page being displayed and maintain state
        public static void Switch(UserControl newPage, object state) {
            pageSwitcher.Navigate(newPage, state);
        }
    }
}
