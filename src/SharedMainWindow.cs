/*
 * Holds the one main screen for code that has no reference to it: App (dispatcher, logo
 * animation), ReadWrite (project name label), the Add Controllers and Advanced windows. The
 * PageSwitcher sets it once at start-up.
 */
namespace WPFPageSwitch
{
    public static class SharedMainWindow
    {
        public static MainWindow mainWindow;
    }
}
