/*
 * The start-up window (App.xaml's StartupUri). Its constructor does the start-up work: it registers
 * itself with Switcher, loads the persistence data, opens the gateway's serial port and creates the
 * shared controller on it, then creates the main screen and shows it. The port is the first
 * command-line argument, else the first port the system lists. When no port opens, a warning is
 * shown and the controller gets Stream.Null, so the program still starts and every device
 * operation finds its controller offline.
 */
using System;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace WPFPageSwitch
{
    /// <summary>
    /// Interaction logic for PageSwitcher.xaml
    /// </summary>
    public partial class PageSwitcher : Window
    {
        public PageSwitcher()
        {
            InitializeComponent();
            Switcher.pageSwitcher = this;
            App.current_window = this;
            ReadWrite.ReadPersistenceData();

            Stream stream = Stream.Null;
            string[] args = Environment.GetCommandLineArgs();
            string portName = args.Length > 1 ? args[1] : SerialPort.GetPortNames().FirstOrDefault();
            if (portName != null)
            {
                try
                {
                    SerialPort port = new SerialPort(portName, 57600, Parity.None, 8, StopBits.One);
                    port.Open();
                    stream = port.BaseStream;
                }
                catch (Exception ex) when (ex is IOException || ex is UnauthorizedAccessException || ex is ArgumentException)
                {
                }
            }
            if (stream == Stream.Null)
            {
                App.DisplayReport(ReportSeverity.Warning, "Gateway Not Found",
                    "No EnOcean USB gateway could be opened" + (portName != null ? " on " + portName : "") + ".\nNavigan starts without it, and controllers will not respond.");
            }

            SharedController.controller = new Controller(new ESP3Packet(stream));

            SharedMainWindow.mainWindow = new MainWindow();
            Switcher.Switch(SharedMainWindow.mainWindow);
        }

        public void Navigate(UserControl nextPage)
        {
            this.Content = nextPage;
        }

        // The page gets the state in its Tag.
        public void Navigate(UserControl nextPage, object state)
        {
            nextPage.Tag = state;
            this.Content = nextPage;
        }
    }
}
