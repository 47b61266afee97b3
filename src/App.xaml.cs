/*
 * Holds application-wide UI state: whether a background activity runs and which modal window is
 * current. RunActivity shields all windows and runs work on a new thread while a nested dispatcher
 * frame keeps the UI pumping. DisplayModalWindow tracks the current modal window, so new modals
 * and reports are owned by it.
 */
using System;
using System.Windows;
using System.Threading;
using System.Runtime.ExceptionServices;
using System.Windows.Threading;
using Cyrovex.Utilities;
using System.Windows.Interop;

namespace WPFPageSwitch
{
    /// <summary>
    /// Interaction logic for App.xaml
    /// </summary>
    public partial class App : Application
    {

        static bool inActivity;
        internal static Window current_window;

        protected override void OnExit(ExitEventArgs e)
        {
            ReadWrite.WritePersistenceData();
            base.OnExit(e);
        }

        // Runs an action synchronously on the UI thread
        public static void OnUI(Action action) => Current.Dispatcher.Invoke(action);

        public static void RunActivity(Action activity)
        {
            // Only one activity may run at a time, so a call made while one is in progress throws.
            if (inActivity) throw new InvalidOperationException("Nested Activities are not allowed");

            WindowShield.ShieldAllWindows();
            SharedMainWindow.mainWindow.AnimateDolphin(true);

            inActivity = true;
            // PushFrame blocks here yet keeps dispatching UI messages until the worker clears
            // Continue on the UI thread. An exception of the activity ends the frame as well and
            // is thrown again here, on the UI thread, once the windows are released.
            var frame = new DispatcherFrame();
            Exception error = null;
            new Thread(() =>
            {
                try { activity(); }
                catch (Exception ex) { error = ex; }
                OnUI(() => frame.Continue = false);
            }).Start();
            Dispatcher.PushFrame(frame);
            inActivity = false;
            SharedMainWindow.mainWindow.AnimateDolphin(false);

            WindowShield.ReleaseAllWindows();
            if (error != null) ExceptionDispatchInfo.Capture(error).Throw();
        }

        // An exception that reaches the UI thread, such as one RunActivity throws again, is
        // reported and the program goes on.
        private void OnDispatcherUnhandledException(object sender, DispatcherUnhandledExceptionEventArgs e)
        {
            DisplayReport(ReportSeverity.Error, "Error", WPFPageSwitch.Properties.Resources.UnhandledException, e.Exception.Message);
            e.Handled = true;
        }

        public static bool InActivity { get { return inActivity; } }
        public static bool? DisplayModalWindow(Window window)
        {
            if (window == null) throw new ArgumentNullException("window");
            // Each modal is owned by the previous one and becomes current until it closes: main,
            // then A, then B owned by A; closing B makes A current again.
            window.Owner = current_window;

            var previousWindow = current_window;
            current_window = window;
            var result = current_window.ShowDialog();
            current_window = previousWindow;
            return result;
        }

        public static void DisplayReport(ReportSeverity severity,
            string title, string messageFormat, params object[] messageArgs)
        {
            // Reports offer only OK and are parented to the current modal window.
            ReportDialog.ShowMessage(current_window,
                severity, ReportResponses.OK, title, messageFormat, messageArgs);
        }

        public static ReportResponses DisplayRequest(string title,
            ReportResponses allowedResponses,
            string messageFormat, params object[] messageArgs)
        {
            return ReportDialog.ShowMessage(current_window,
                ReportSeverity.Warning, allowedResponses, title, messageFormat, messageArgs);
        }
    }
}
