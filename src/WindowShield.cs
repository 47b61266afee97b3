/*
 * Blocks user input on the application's windows while App.RunActivity works: every open window
 * that is enabled gets disabled and the wait cursor shows; release enables those windows again.
 * Windows opened during the shield (reports) are not touched and stay usable.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Input;

namespace WPFPageSwitch
{
    public static class WindowShield
    {
        private static readonly List<Window> shieldedWindows = new List<Window>();

        public static void ShieldAllWindows()
        {
            foreach (Window window in Application.Current.Windows)
            {
                if (window.IsEnabled)
                {
                    window.IsEnabled = false;
                    shieldedWindows.Add(window);
                }
            }
            Mouse.OverrideCursor = Cursors.Wait;
        }

        public static void ReleaseAllWindows()
        {
            foreach (Window window in shieldedWindows)
            {
                window.IsEnabled = true;
            }
            shieldedWindows.Clear();
            Mouse.OverrideCursor = null;
        }
    }
}
