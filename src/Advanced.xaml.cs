/*
 * Shows one relay's advanced configuration in a window that is hidden rather than closed, so the
 * same instance is reused. DisplayParameters sets the relay the window works on and puts its
 * configuration list into the bound collection. It then refreshes the light reading, which
 * UpdateCurrentVal takes from the first linked device whose EEP matches a sensor type. Every
 * displayed string is a property that raises PropertyChanged, because the window is its own
 * DataContext, and the fixed option lists pair labels with parameter values for its selectors.
 * Write, reset and gateway teach-in are passed on to the shared main window and controller.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using WPFPageSwitch.ConfigList;
using WPFPageSwitch.Links;
using System.Timers;
using WPFPageSwitch.Devices;

namespace WPFPageSwitch
{
    /// <summary>
    ///  The modeless dialog displaying the advanced parameters of the relay.
    /// </summary>
    public partial class Advanced : Window, INotifyPropertyChanged
    {
        /// <summary>
        /// It is created stopped; once started, its Elapsed handler empties Msg after 4000 ms and
        /// stops the timer, so it fires once per start.
        /// </summary>
        public System.Timers.Timer MsgTimer;

        /// <summary>
        /// Replaces whatever relay was shown before, and the collection is cleared first so at most
        /// one configuration list is bound. A null controller leaves the window empty with no
        /// message.
        /// </summary>
        public void DisplayParameters(PhyController pc)
        {
            target = pc;
            AdvancedConfigList.Clear();

            if (pc == null)
            {
                Msg = "";
                UpdateCurrentVal();
                return;
            }

            AdvancedConfigList.Add(pc.ConfigList);

            Msg = "All parameters up to date";
            // Must come after target is assigned, because UpdateCurrentVal reads it.
            UpdateCurrentVal();
        }
        /// <summary>
        ///  Hiding instead of closing.
        /// </summary>
        /// <param name="e"></param>
        protected override void OnClosing(CancelEventArgs e)
        {
            if (e == null) throw new ArgumentNullException("e");

            // While App.RunActivity has work running, the close is simply refused.
            if (App.InActivity)
            {
                e.Cancel = true;
                return;
            }
            // Otherwise the close is still cancelled and the window only hidden, so it keeps its
            // state for the next DisplayParameters; base runs with Cancel already true.
            e.Cancel = true;
            Hide();
            base.OnClosing(e);
        }

        /// <summary>
        /// Binds the window to itself and creates the timer that clears the message.
        /// </summary>
        public Advanced()
        {
            InitializeComponent();
            // Binding to itself is what lets the XAML reach Msg, LightLevelValue and the option
            // lists.
            DataContext = this;

            target = null;

            // System.Timers.Timer raises Elapsed on a thread-pool thread, not the UI thread.
            MsgTimer = new Timer(4000);
            MsgTimer.Elapsed += new ElapsedEventHandler(ClearMsg);
        }
        /// <summary>
        /// Clears the Msg string displayed in the Advanced window. 
        /// </summary>
        private void ClearMsg(object source, ElapsedEventArgs e)
        {
            Msg = "";
            MsgTimer.Stop();
        }

        /// <summary>
        /// Sets light level value by finding the light sensor settings. 
        /// </summary>
        public void UpdateCurrentVal()
        {
            if (target == null)
            {
                LightLevelValue = "";
                return;

            }
            else
            {
                // Only the first link whose device has one of the two sensor EEPs counts, and the
                // method returns as soon as it is found, so later sensor links are ignored.
                foreach (var link in target.Links)
                {
                    if ((link.Device.EEP == 0xA50602) ||
                         (link.Device.EEP == 0xA50603))
                    {
                        // The as-cast yields null when the store returns nothing or an object of
                        // another type, and that case is shown the same way as a NaN reading.
                        var sensor = DeviceDataStore.FromIDAndEEP(link.Device.ID, link.Device.EEP) as DDS_A506xx;
                        if (sensor == null || double.IsNaN(sensor.IlluminationLevel))
                        {
                            LightLevelValue = "No reading available";
                        }
                        else if (double.IsPositiveInfinity(sensor.IlluminationLevel))
                        {
                            LightLevelValue = "Saturated";
                        }
                        else
                        {
                            // The reading is rounded to a whole number and formatted in the user's
                            // culture, so 347.6 becomes "348 lux".
                            LightLevelValue = string.Format(System.Globalization.CultureInfo.CurrentCulture,
                                "{0} lux", (int)Math.Round(sensor.IlluminationLevel));
                        }
                        return;
                    }
                }
                // Reached when no link matches, including a relay with no links at all.
                LightLevelValue = "No sensor linked";
            }
        }

        // Click = when mouse button is pressed and released while the mouse is over the button
        private void advancedWriteButton_Click(object sender, RoutedEventArgs e)
        {
            // Hands the same sender and event arguments to the main window's upload handler.
            SharedMainWindow.mainWindow.uploadButton_Click(sender, e);
        }

        private void advancedResetButton_Click(object sender, RoutedEventArgs e)
        {
            SharedMainWindow.mainWindow.restoreDefaultsButton_Click(sender, e);
        }

        /// <summary>
        /// The relay on display; null means nothing is shown and the light reading is blank.
        /// </summary>
        private PhyController target;

        private string _errorMsg;
        private string _msg;
        /// <summary>
        /// Starts with the same text UpdateCurrentVal sets when no sensor is linked, so a fresh
        /// window reads consistently.
        /// </summary>
        private string _lightLevelValue = "No sensor linked";

        /// <summary> Writes Error message to Advanced window </summary>
        public string ErrorMsg
        {
            get { return _errorMsg; }
            set { _errorMsg = value; OnPropertyChanged("ErrorMsg"); }
        }

        /// <summary> Writes message to Advanced window </summary>
        public string Msg
        {
            get { return _msg; }
            set { _msg = value; OnPropertyChanged("Msg"); }
        }

        public string LightLevelValue
        {
            get { return _lightLevelValue; }
            set { _lightLevelValue = value; OnPropertyChanged("LightLevelValue"); }
        }

        /// <summary>
        /// Holds zero or one configuration list, and as an ObservableCollection it lets Clear and
        /// Add update bound controls without rebinding.
        /// </summary>
        public ObservableCollection<ConfigList.ConfigList> AdvancedConfigList { get; } =
            new ObservableCollection<ConfigList.ConfigList>();

        /// <summary>
        /// Each option pairs a label with the numeric value stored for it. Values differ between
        /// lists: Disabled is 0.0 here but 1.0 in AutoOnList.
        /// </summary>
        public List<ItemValue> EnableDisableList { get; } = new List<ItemValue>
        {
            new ItemValue("Enabled", 1.0),
            new ItemValue("Disabled", 0.0)
        };

        public List<ItemValue> LinkedDevicesList { get; } = new List<ItemValue>
        {
            new ItemValue("Linked devices only", 1.0),
            new ItemValue("All EnOcean devices", 0.0)
        };

        public List<ItemValue> AutoOnList { get; } = new List<ItemValue>
        {
            new ItemValue("Disabled", 1.0),
            new ItemValue("Enabled", 0.0),
            new ItemValue("Auto", 255.0)
        };

        public List<ItemValue> RepeaterList { get; } = new List<ItemValue>
        {
            new ItemValue("Disabled", 0.0),
            new ItemValue("1 hop", 1.0),
            new ItemValue("2 hop", 2.0)
        };

        public List<ItemValue> DaylightList { get; } = new List<ItemValue>
        {
            new ItemValue("2 Level", 0.0),
            new ItemValue("5 Level", 1.0)
        };

        public List<ItemValue> AfterPwrLossList { get; } = new List<ItemValue>
        {
            new ItemValue("Off", 0.0),
            new ItemValue("On", 1.0),
            new ItemValue("Last State", 2.0)
        };

        public List<ItemValue> DimCurveList { get; } = new List<ItemValue>
        {
            new ItemValue("Linear", 0.0),
            new ItemValue("Log Curve 1", 1.0),
            new ItemValue("Log Curve 2", 2.0),
            new ItemValue("Log Curve 3", 3.0)
        };

        public List<ItemValue> WindowSensorModeList { get; } = new List<ItemValue>
        {
            new ItemValue("1 Sensor Open:Single", 0.0),
            new ItemValue("2 Sensor Closed:Single", 1.0),
            new ItemValue("3 Sensor Open:Double", 2.0),
            new ItemValue("4 Sensor Closed:Double", 3.0)
        };

        public List<ItemValue> LinkEvaluationList { get; } = new List<ItemValue>
        {
            new ItemValue("Disabled", 0.0),
            new ItemValue("Live", 1.0),
            new ItemValue("Offline", 2.0)
        };

        public List<ItemValue> ReportingEEPList { get; } = new List<ItemValue>
        {
            new ItemValue("Controller Status 2 D2_40_00", 0.0),
            new ItemValue("Controller Status A5_11_01", 1.0),
            new ItemValue("Gateway/Primary A5_38_08", 2.0)
        };

        public List<ItemValue> ReportingScenePairList { get; } = new List<ItemValue>
        {
            new ItemValue("Disabled", 0.0),
            new ItemValue("Scene Pair 1", 1.0),
            new ItemValue("Scene Pair 2", 2.0)
        };

        public List<ItemValue> LinkHealthModeList { get; } = new List<ItemValue>
        {
            new ItemValue("Disable", 0.0),
            new ItemValue("Linked Devices", 1.0),
            new ItemValue("Site Survey", 2.0)
        };

        /// <summary>
        /// Teach-in when the status selection of the Advanced window changes.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args"></param>
        public void StatusSelectionChange(object sender, SelectionChangedEventArgs args)
        {
            // Only run this code if the window is fully loaded
            if (!IsLoaded) { return; }

            // Selecting index 2 teaches in the selected relay as a gateway link
            // and sets parameter 34 of its controller.
            if ((sender as ComboBox).SelectedIndex == 2)
            {
                // CanLearn is asked with IsLearning forced to true. The earlier value is restored
                // on both the refusing and the accepting path, so the check leaves the manager's
                // mode as it was.
                bool wasLearning = SharedController.controller.TeachInManager.IsLearning;
                SharedController.controller.TeachInManager.IsLearning = true;

                // The relay comes from the main window's current selection, not from target.
                PhyControllerGUI selected = (PhyControllerGUI)SharedMainWindow.mainWindow.relayList.SelectedItem;
                if (!SharedController.controller.TeachInManager.CanLearn(selected.RelayID))
                {
                    SharedController.controller.TeachInManager.IsLearning = wasLearning;
                    return;
                }

                SharedController.controller.TeachInManager.IsLearning = wasLearning;
                // Learns a link for the relay's ID with 0xa53808 as its EEP and the controller's
                // signal strength.
                SharedController.controller.TeachInManager.Learn(selected.RelayID, 0xa53808, LinkType.General, selected.controllerSignalStrength);
                // Finds the controller by comparing the string controller ID with each master-list
                // entry's numeric RelayID.
                var controller = SharedController.controller.ControllerMasterList.FirstOrDefault(o => Controller.stringIDEqualsUintID(selected.controllerID, o.RelayID));
                controller.ConfigList.SetNewData(34, 30);
            }
        }

        // Implement INotifyPropertyChanged to automatically update the UI when 
        // a bound property changes. 
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Called by every property setter, and it does nothing while no binding has subscribed.
        /// </summary>
        public void OnPropertyChanged(string propertyName)
        {
            if (this.PropertyChanged != null)
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
