/*
 * Message box of the application: shows a report or a question with the buttons allowed, marked
 * by its severity, and tells which button was pressed.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Interop;
using System.Windows.Media;

namespace WPFPageSwitch
{
    public partial class ReportDialog : Window
    {
        private ReportResponses response;

        public ReportDialog()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Shows the message modally, owned by owner when there is one. The text is formatted only
        /// when arguments are given, so finished text may hold braces. Closing the window without a
        /// button counts as No where No is offered, otherwise as OK.
        /// </summary>
        public static ReportResponses ShowMessage(Window owner, ReportSeverity severity, ReportResponses allowedResponses,
            string title, string messageFormat, params object[] messageArgs)
        {
            ReportDialog dialog = new ReportDialog();
            // A window that has not been shown yet (a report from PageSwitcher's constructor) has
            // no handle and cannot own the dialog.
            if (owner != null && new WindowInteropHelper(owner).Handle != IntPtr.Zero)
            {
                dialog.Owner = owner;
            }
            dialog.Title = title;
            if (messageArgs != null && messageArgs.Length > 0)
            {
                dialog.messageText.Text = String.Format(CultureInfo.CurrentCulture, messageFormat, messageArgs);
            }
            else
            {
                dialog.messageText.Text = messageFormat;
            }

            switch (severity)
            {
                case ReportSeverity.OK:
                    dialog.severitySymbol.Text = "\u2714";
                    dialog.severitySymbol.Foreground = Brushes.Green;
                    break;
                case ReportSeverity.Informational:
                    dialog.severitySymbol.Text = "\u2139";
                    dialog.severitySymbol.Foreground = Brushes.RoyalBlue;
                    break;
                case ReportSeverity.Warning:
                    dialog.severitySymbol.Text = "\u26A0";
                    dialog.severitySymbol.Foreground = Brushes.DarkOrange;
                    break;
                default:
                    dialog.severitySymbol.Text = "\u2716";
                    dialog.severitySymbol.Foreground = Brushes.Red;
                    break;
            }

            dialog.okButton.Visibility = (allowedResponses & ReportResponses.OK) != 0 ? Visibility.Visible : Visibility.Collapsed;
            dialog.yesButton.Visibility = (allowedResponses & ReportResponses.Yes) != 0 ? Visibility.Visible : Visibility.Collapsed;
            dialog.noButton.Visibility = (allowedResponses & ReportResponses.No) != 0 ? Visibility.Visible : Visibility.Collapsed;
            dialog.response = (allowedResponses & ReportResponses.No) != 0 ? ReportResponses.No : ReportResponses.OK;

            dialog.ShowDialog();
            return dialog.response;
        }

        private void okButton_Click(object sender, RoutedEventArgs e)
        {
            response = ReportResponses.OK;
            Close();
        }

        private void yesButton_Click(object sender, RoutedEventArgs e)
        {
            response = ReportResponses.Yes;
            Close();
        }

        private void noButton_Click(object sender, RoutedEventArgs e)
        {
            response = ReportResponses.No;
            Close();
        }
    }
}
