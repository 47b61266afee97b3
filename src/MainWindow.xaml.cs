/*
 * Drives the main commissioning screen. The controller view shows a filtered, sorted copy of the
 * shared workspace list. Every selection change goes through UpdateMainDisplay, which finds the
 * matching PhyController in SharedController.controller.ControllerMasterList and shows either its
 * links and parameters or a prompt to refresh. Device work (ping, download, upload, paste, reset,
 * code change, locate) runs inside App.RunActivity, with control updates passed through App.OnUI,
 * and results are reported through App.DisplayReport wrappers. The flags NeedsRefresh,
 * NeedsVerify, NeedsUpload and Certified, plus lastUpdated, decide which controllers each batch
 * operation touches; the pcg field and the CopyPaste source are shared state that handlers set
 * before calling the helpers that read them.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Documents;
using System.Windows.Media.Imaging;
using Microsoft.Win32;
using Microsoft.Practices.Composite.Presentation.Commands;
using System.Timers;
using WPFPageSwitch.ConfigList;
using WPFPageSwitch.Devices;
using WPFPageSwitch.Links;
using WPFPageSwitch.Filters;
using WPFPageSwitch.Filters.Controls;
using System.Windows.Media.Animation;
using System.Windows.Media;
using ImageSource = System.Windows.Media.ImageSource;
using System.Windows.Input;

namespace WPFPageSwitch
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    /// 
    public partial class MainWindow : UserControl, INotifyPropertyChanged
    {
        /// <summary>
        /// The constructor places the spinner inside stackPanelSpinner. UpdateController and
        /// UpdateLinks show or hide that panel to signal that a links download is in progress.
        /// </summary>
        LoadingAnimation spinner = new LoadingAnimation();

        //--------------------------- FILTER COMMAND CONTROL VARIABLES --------------------
        public ImageSource EmptyFilterImage { get; } = new BitmapImage(new Uri("pack://application:,,,/Images/filter_none.png"));
        /// <summary>
        /// Option lists for the parameter combo boxes, exposed as public get-only properties so
        /// bindings on this DataContext can reach them. Each entry pairs a display label with the
        /// numeric value written for that choice, for example "Scene 2" with 2.0.
        /// </summary>
        public List<ItemValue> SceneSelectionList { get; } = new List<ItemValue>
        {
            new ItemValue("Normal", 0.0),
            new ItemValue("Scene 1",1.0),
            new ItemValue("Scene 2",2.0),
        };
        /// <summary>
        /// Holds at most one item, the selected controller's ConfigList. DisplayParameters clears
        /// and refills it, so anything bound to it follows the current selection.
        /// </summary>
        public ObservableCollection<ConfigList.ConfigList> ConfigGuiList { get; } = new ObservableCollection<ConfigList.ConfigList>();
        public List<ItemValue> EnableDisableList { get; } = new List<ItemValue>
        {
            new ItemValue("Enabled", 1.0),
            new ItemValue("Disabled",0.0)
        };
        public List<ItemValue> TelegramSecurityList { get; } = new List<ItemValue>
        {
            new ItemValue("Regular", 0.0),
            new ItemValue("Enhanced",1.0),
        };
        /// <summary>
        /// Values are not list positions: "Auto" is the third entry but carries 255.0, and
        /// WiredOccSensorInputList jumps from 0.0 to 2.0.
        /// </summary>
        public List<ItemValue> AutoOnList { get; } = new List<ItemValue>
        {
            new ItemValue("Disabled", 0.0),
            new ItemValue("Enabled",1.0),
            new ItemValue("Auto",255.0),
        };
        public List<ItemValue> WiredOccSensorInputList { get; } = new List<ItemValue>
        {
            new ItemValue("Disabled", 0.0),
            new ItemValue("Enabled High active",2.0),
        };
        public AddNewSensorWindow addNewSensorWindow;
        public Advanced advanced;
        AddNewRelays addNewRelays;
        /// <summary>
        /// Copy source for paste operations; null means nothing has been copied. Assign it only
        /// through CopyPaste so the paste menu items and the orange highlight stay in step with it.
        /// </summary>
        private PhyController _copyPaste;

        /// <summary>
        /// Shared "current row" used across handlers. UpdateController, UploadParameters and the
        /// failure branch of DisplayParameters read it, so callers must set it to the target row
        /// first, as updateControllerInfo_Click and uploadButton_Click do.
        /// </summary>
        public PhyControllerGUI pcg;
        public PhyController CopyPaste
        {
            get { return _copyPaste; }
            // The setter keeps three things in step: the field, the enabled state of the three
            // paste menu items, and the orange border on the source row. Assigning the current
            // value returns at once; assigning null disables pasting and removes the border.
            set
            {
                if (_copyPaste == value) { return; }

                // Remove highlight from old copy source.
                if (_copyPaste != null)
                {
                    relayListPasteParams.IsEnabled = false;
                    relayListPasteLinks.IsEnabled = false;
                    relayListPasteAll.IsEnabled = false;
                    // The row is found in the workspace list by RelayID and then located in
                    // relayList.Items. If a filter has hidden it, IndexOf gives -1 and only the
                    // menu items change. ContainerFromIndex can also return null when no container
                    // has been generated, and the border is then left alone.
                    PhyControllerGUI pcgGrid = SharedController.controller.ControllerWorkingListGUI.FirstOrDefault(o => o.RelayID == _copyPaste.RelayID);
                    int index = relayList.Items.IndexOf(pcgGrid);
                    if (index != -1)
                    {
                        ListViewItem lvi = relayList.ItemContainerGenerator.ContainerFromIndex(index) as ListViewItem;
                        if (lvi!=null) { lvi.BorderThickness = new Thickness(0, 0, 0, 0); }
                    }
                  }

                _copyPaste = value;
                // highlight new copy source
                if (_copyPaste != null)
                {
                    relayListPasteParams.IsEnabled = true;
                    relayListPasteLinks.IsEnabled = true;
                    relayListPasteAll.IsEnabled = true;
                    // Same lookup as above for the new source, whose row gets a 2-pixel orange
                    // border. UpdateCtrlList reapplies this border after rebuilding the list,
                    // because newly generated containers are created without it.
                    PhyControllerGUI pcgGrid = SharedController.controller.ControllerWorkingListGUI.FirstOrDefault(o => o.RelayID == _copyPaste.RelayID);
                    int index = relayList.Items.IndexOf(pcgGrid);
                    if (index != -1)
                    {
                        ListViewItem lvi = relayList.ItemContainerGenerator.ContainerFromIndex(index) as ListViewItem;
                        if (lvi != null) {
                            lvi.BorderThickness = new Thickness(2, 2, 2, 2);
                            lvi.BorderBrush = Brushes.Orange;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Number of hex characters in a security code. Shorter entries are left-padded with zeros
        /// to this length, so "1A2B" becomes "00001A2B".
        /// </summary>
        private const byte sizeOfPassword = 8;
        /// <summary>
        /// Narrowest width, in pixels, that Thumb_DragDelta lets a column keep in either list view.
        /// </summary>
        private const uint minColumnWidth = 60;

        /// <summary>
        /// Walk-through progress flags. initialWalkThruDone gates the introductory popups and
        /// becomes true the first time the find-controllers window opens in walk-through mode.
        /// gotLinksAndParamsWalkThruDone gates the link popups and becomes true when the add-sensor
        /// window opens in that mode.
        /// </summary>
        private bool initialWalkThruDone = false;
        public bool addedToWorkspaceWalkThruDone;
        public bool gotLinksAndParamsWalkThruDone = false;
        public bool addedLinksWalkThruDone = false;
        /// <summary>
        /// Checked by finishedWalkThru_MouseDown before walk-through mode is switched off.
        /// </summary>
        private bool okToEndWalkThru = true;
        /// <summary>
        /// Every walk-through popup, including those owned by the AddNewRelays and
        /// AddNewSensorWindow instances, so hideAllWalkThruPopups can hide all of them in one pass.
        /// </summary>
        private List<StackPanel> walkThruList = new List<StackPanel>();

        public MainWindow()
        {
            // The filter commands and filter objects are created before InitializeComponent and
            // before DataContext is assigned. These get-only properties raise no change
            // notification, so bindings that resolve when DataContext is set must already find
            // them.
            CtrlFilterCommand = new DelegateCommand<FilterSelectedEventArgs>(CtrlFilterUpdate);
            CtrlTypeFilter = new ControllerFilter();

            LinkFilterCommand = new DelegateCommand<FilterSelectedEventArgs>(LinkFilterUpdate);
            LinkTypeFilter = new LinkFilter();

            InitializeComponent();
            // Using the control itself as DataContext is what lets bindings reach Msg, ErrorMsg,
            // the option lists and the filter commands. Msg and ErrorMsg announce their changes
            // through PropertyChanged.
            this.DataContext=this;
            stackPanelSpinner.Children.Add(spinner);

            securityCodeTextBox.MaxLength = sizeOfPassword;
            newSecurityCodeTextBox.MaxLength = sizeOfPassword;

            // Enables column resizing 60px wide or greater for Controller and Links Views
            relayList.AddHandler(Thumb.DragDeltaEvent, new DragDeltaEventHandler(Thumb_DragDelta), true);
            // Passing true registers the handler even for drag events the header thumb has already
            // marked handled, so the minimum-width rule applies in both lists.
            linkList.AddHandler(Thumb.DragDeltaEvent, new DragDeltaEventHandler(Thumb_DragDelta), true);

            // The child windows are created once here and reused every time they open.
            // initializeWalkThruList must run after them because it collects popups that live
            // inside addNewRelays and addNewSensorWindow.
            advanced = new Advanced();
            addNewSensorWindow = new AddNewSensorWindow();
            addNewRelays = new AddNewRelays();

            initializeWalkThruList();

            // MsgTimer is static, so creating another MainWindow replaces it. It fires every 4000
            // ms until stopped, and ClearMsg stops it on the first tick. Each Start therefore
            // clears Msg once, about four seconds later, on a timer thread.
            MsgTimer = new System.Timers.Timer(4000);
            MsgTimer.Elapsed += new ElapsedEventHandler(ClearMsg);
        }

        private void mainWindow_Loaded(object sender, RoutedEventArgs e)
        {
            // Runs on Loaded, once the column headers exist, to give the type column of each list
            // its starting glyph from the current sort direction and EmptyFilterImage.
            GridViewFilter.AddSortGlyph(CtlrTypeColumn.Header as GridViewColumnHeader, CtrlSortDirection, EmptyFilterImage);
            GridViewFilter.AddSortGlyph(LinkTypeColumn.Header as GridViewColumnHeader, LinkSortDirection, EmptyFilterImage);
        }

        private void findNamesButton_Click(object sender, RoutedEventArgs e)
        {
            // Names are fetched from the devices first. Each selected row whose controller then
            // has a non-empty deviceName takes it as its displayed name; an empty name leaves the
            // row's current name as it is.
            IEnumerable<PhyController> targets = SelectedControllers;
            DownloadNames(targets);

            foreach (PhyControllerGUI pcg in relayList.SelectedItems)
            {
                PhyController pc = targets.First(p=>p.RelayID == pcg.RelayID);

                if (!string.IsNullOrEmpty(pc.deviceName))
                {
                    pcg.controllerName = pc.deviceName;
                }
            }
        }

        private void findRelaysButton_Click(object sender, RoutedEventArgs e)
        {
            // "default" in any letter case selects Controller.DefaultPassword. Anything else must
            // parse as hexadecimal into a uint. Empty text, spaces, a "0x" prefix or non-hex
            // characters fail the parse and stop here with a warning. The 8-character limit set on
            // the box in the constructor keeps a valid entry within uint range.
            if (securityCodeTextBox.Text.ToUpper() == "DEFAULT")
            {
                Controller.CurrentPassword = Controller.DefaultPassword;
            }
            else
            {
                uint temp = 0;
                if (!uint.TryParse(securityCodeTextBox.Text, NumberStyles.AllowHexSpecifier, CultureInfo.InvariantCulture, out temp))
                {
                    App.DisplayReport(ReportSeverity.Warning, 
                        "Invalid Security Code", 
                        "Please enter a valid value for the Security Code!\nPlease enter an 8 digit hex number using numbers 1-9 and/or letters A-F!");
                    return;
                }
                // The entry is left-padded to eight hex digits before conversion, so "ff" becomes
                // "000000FF". Controller.CurrentPassword is static and is used when talking to the
                // devices found after this.
                Controller.CurrentPassword = Utility.HexStringToByteArray(securityCodeTextBox.Text.PadLeft(MainWindow.sizeOfPassword, '0'));
            }

            // The find button stays disabled while the add-controllers window is up and is
            // re-enabled after DisplayModalWindow returns. The window's list, labels and
            // needsEnumeration flag are reset first, so each opening starts a fresh search.
            findRelaysButton.IsEnabled = false;
            addNewRelays.stackPanelSpinner.Visibility = Visibility.Visible;
            addNewRelays.relayList.ItemsSource = null;
            addNewRelays.noControllersFoundLabel.Visibility = Visibility.Hidden;
            addNewRelays.findRelays.IsEnabled = false;
            addNewRelays.pleaseWaitLabel.Visibility = Visibility.Visible;
            addNewRelays.needsEnumeration = true;

            // In walk-through mode the main-window popups are hidden, and the add-controllers
            // window shows its first popup only the first time. Setting initialWalkThruDone
            // afterwards stops the introductory popups in this view from responding again.
            if (SharedController.controller.walkThroughMode)
            {
                hideAllWalkThruPopups();
                if (initialWalkThruDone == false)
                {
                    addNewRelays.mainControllersWalkThru.Visibility = Visibility.Visible;
                }
                initialWalkThruDone = true;
            }

            // The shared controller gets a new empty found-controllers list and its window-open
            // flag before the modal opens.
            SharedController.controller.FoundControllerListGUI = new List<PhyControllerGUI>();
            SharedController.controller.addControllersWindowIsOpen = true;
            App.DisplayModalWindow(addNewRelays);

            findRelaysButton.IsEnabled = true;
        }

        public void UpdateMainDisplay()
        {
            // Central refresh, called after every selection change and every list edit. It first
            // blanks the link and message state and sets the toolbar from the selection count. It
            // then shows prompts (no selection, or NeedsRefresh) or rebuilds the link view and
            // parameter list for the first selected row.
            resetGUIElements();

            // Multi-item commands need at least one selected row. Copy and firmware info use
            // SelectedItem, which is the first selected row. Clear-all only needs a non-empty
            // list.
            bool IsPhyControllerSelected = relayList.SelectedItems.Count > 0;
            uploadSelectedButton.IsEnabled = IsPhyControllerSelected;
            downloadSelectedButton.IsEnabled = IsPhyControllerSelected;
            configureSelectedButton.IsEnabled = IsPhyControllerSelected;
            deconfigureSelectedButton.IsEnabled = IsPhyControllerSelected;
            verifySelectedButton.IsEnabled = IsPhyControllerSelected;
            refreshSelectedButton.IsEnabled = IsPhyControllerSelected;
            relayListClearSelectedButton.IsEnabled = IsPhyControllerSelected;

            relayListClearAllButton.IsEnabled = relayList.Items.Count > 0;
            bool IsSingleSelected = relayList.SelectedItem != null;
            relayListCopy.IsEnabled = IsSingleSelected;
            getFWInfo.IsEnabled = IsSingleSelected;
            relayListRename.IsEnabled = IsPhyControllerSelected;
            massLocateMenuItem.IsEnabled = IsPhyControllerSelected;

            // The maximum-light-level menu entry and its separator are collapsed unless at least
            // one selected controller has a config type that supports it.
            bool canSetMaxLightLevel = CanSetMaxLightLevel();
            setMaxLightLevel.Visibility = canSetMaxLightLevel ? Visibility.Visible : Visibility.Collapsed;
            ctrlContextSeparator.Visibility = canSetMaxLightLevel ? Visibility.Visible : Visibility.Collapsed;

            PhyControllerGUI pcg = (PhyControllerGUI)relayList.SelectedItem;
            updateDisplayToNameOrID(pcg);

            // With nothing selected, both tabs show a hint and the method returns before the
            // add-sensor window is pointed at a controller.
            if (pcg == null)
            {
                noLinkData.Text = "Select a controller from the Workspace to view its links.";
                linkData.Visibility = Visibility.Hidden;
                noConfigData.Text = "Select a controller from the Workspace to view its configuration data.";
                configListView.Visibility = Visibility.Hidden;
                return;
            }

            // The GUI row stores its ID as a string while the master list stores a number, so the
            // two are matched through Controller.stringIDEqualsUintID.
            PhyController pc = SharedController.controller.ControllerMasterList.FirstOrDefault<PhyController>(o => Controller.stringIDEqualsUintID(pcg.controllerID, o.RelayID));

            // A controller flagged NeedsRefresh has no downloaded data, so both tabs are hidden
            // behind a message and the label turns red. In walk-through mode the label also gets
            // an orange border to point at the Refresh step.
            if (pc.NeedsRefresh)
            {
                lastUpdatedLabel.Foreground = Brushes.Red;
                lastUpdatedLabel.Content = "No info available for " + pcg.getTypeAndID() + " yet. Please click the Refresh button.";
                if (SharedController.controller.walkThroughMode) // special case for updating display for the walk through mode
                {
                    lastUpdatedLabel.BorderBrush = Brushes.Orange;
                }

                noLinkData.Text = "Link data for this controller is not currently available. Press the \"Download\" button to download data from the controller.";
                linkData.Visibility = Visibility.Hidden;

                noConfigData.Text = "Configuration data for this controller is not currently available. Press the \"Download\" button to download data from the controller.";
                configListView.Visibility = Visibility.Hidden;
            }
            else
            {
                lastUpdatedLabel.Foreground = Brushes.Black;
                // Rebuilds the shared viewable link list from pc before DisplayParameters, which
                // also autosaves and stamps the "Last refreshed" label.
                SharedController.controller.relayLinksToViewableLinks(pc);

                noLinkData.Text = "";
                linkData.Visibility = Visibility.Visible;

                DisplayParameters(pc);

                noConfigData.Text = "";
                configListView.Visibility = Visibility.Visible;
            }

            // The add-sensor window is pointed at the controller now on screen, whichever branch
            // ran, so links it creates go to that controller.
            addNewSensorWindow.relay = pc;
            addNewSensorWindow.itemsToBeLinkedLabel.Foreground = Brushes.Black;
            addNewSensorWindow.itemsToBeLinkedLabel.Content = "Number of items to link: " + addNewSensorWindow.sensorList.SelectedItems.Count;
        }

        private void relayList_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            UpdateMainDisplay();
        }

        private void LinkMenu_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            UpdateMainDisplay();
        }

        private void updateControllerInfo_Click(object sender, RoutedEventArgs e)
        {
            // The button supplies its row's data item. That row is then made the only selection,
            // so the display and pcg agree before the online check and refresh.
            pcg = (sender as FrameworkElement).DataContext as PhyControllerGUI;
            relayList.UnselectAll();
            this.GetAncestorOfType<ListViewItem>(sender as Button).IsSelected = true;
            PhyController pc = SharedController.controller.ControllerMasterList.FirstOrDefault<PhyController>(o => Controller.stringIDEqualsUintID(pcg.controllerID, o.RelayID));
            if (!PerformOnlineCheck(pc)) { return; }

            UpdateController();
        }

        public void SceneSelectionChange(object sender, SelectionChangedEventArgs args)
        {
            if (!IsLoaded) { return; }
            int selection = (sender as ComboBox).SelectedIndex;
            if (selection!=0 && selection!= 1) 
            {
            }
        }

        private void UpdateController()
        {
            // Reads pcg, so callers set it first. Links are fetched first, and parameters only if
            // links succeeded. The spinner appears only while the Links tab (index 0) is active.
            PhyController pc = SharedController.controller.ControllerMasterList.First<PhyController>(o => Controller.stringIDEqualsUintID(pcg.controllerID, o.RelayID));

            resetGUIElements();
            if (linksConfigTabControl.SelectedIndex == 0)
            {
                stackPanelSpinner.Visibility = Visibility.Visible;
            }
            lastUpdatedLabel.Foreground = Brushes.Black;
            lastUpdatedLabel.Content="Refreshing...";

            // The first refresh in walk-through mode moves the tour to the number-of-links popup
            // and removes the highlight borders from the workspace and the label.
            if (SharedController.controller.walkThroughMode && gotLinksAndParamsWalkThruDone==false)
            {
                hideAllWalkThruPopups();
                numberOfLinksWalkThru.Visibility = Visibility.Visible;
                controllerWorkspaceBorder.BorderBrush = Brushes.Transparent;
                lastUpdatedLabel.BorderBrush = Brushes.Transparent;
            }

            bool linksSucceeded = true;
            bool parmSucceeded = true;
            // linksSucceeded and parmSucceeded start as true and are overwritten inside the
            // activity. The branches below read them, so they see the results only if RunActivity
            // returns after the work is done. When links fail, parameters are never requested and
            // parmSucceeded stays true.
            App.RunActivity(() =>
            {
                linksSucceeded = SharedController.controller.GetLinks(pc, true);
                App.OnUI(() => {
                    stackPanelSpinner.Visibility = Visibility.Hidden;
                    if (linksSucceeded) {
                        SharedController.controller.relayLinksToViewableLinks(pc);
                    }
                });
                if (!linksSucceeded) { return; }

                parmSucceeded = SharedController.controller.GetParameters(pc, true);
            });

            // Three outcomes. If links failed, an empty link list is shown. If both succeeded,
            // lastUpdated is stamped, NeedsRefresh is cleared and both tabs are shown. If only parameters failed,
            // DisplayParameters(null) shows the retrieval error, naming the device through pcg.
            if (!linksSucceeded)
            {
                UpdateLinks(0, 0, new ObservableCollection<LinkDescriptor>());
            }
            else if (parmSucceeded)
            {
                if (linksSucceeded)
                {
                    pc.lastUpdated = DateTime.Now;
                    pc.NeedsRefresh = false;
                    pc.UpdateStatus();
                }
                DisplayParameters(pc);
                // As after Download: the row's tabs are shown again with its links and parameters.
                relayList_SelectionChanged(null, null);
            }
            else
            {
                DisplayParameters(null);
            }
            
        }

        private void relayListClearSelectedButton_Click(object sender, RoutedEventArgs e)
        {
            // After removal the selection moves to the row just above the current SelectedIndex,
            // or stays at 0. For example, removing rows 3 and 4 leaves index 2 selected. When
            // nothing is selected (-1), index 0 is used.
            int selectedIndex = 0;
            if (relayList.SelectedIndex > 0)
            {
                selectedIndex = relayList.SelectedIndex - 1;
            }
            else if (relayList.SelectedIndex == 0)
            {
                selectedIndex = relayList.SelectedIndex;
            }

            // Rows are removed from the shared working list, not from relayList's ItemsSource.
            // UpdateCtrlList gave the view its own copy, so SelectedItems does not shrink during
            // this loop and the index walk visits every selected row.
            for (int i = 0; i < relayList.SelectedItems.Count; i++)
            {
                SharedController.controller.ControllerWorkingListGUI.Remove((PhyControllerGUI)(relayList.SelectedItems[i]));
            }

            // If the copy source was among the removed rows, clearing CopyPaste disables the paste
            // commands. The list is then autosaved, rebuilt and redisplayed.
            if (CopyPaste != null)
            {
                if (!SharedController.controller.ControllerWorkingListGUI.Any(p => p.RelayID == CopyPaste.RelayID))
                {
                    CopyPaste = null;
                }
            }

            relayList.SelectedIndex = selectedIndex;
            SharedController.controller.AutoSave();

            UpdateCtrlList();

            UpdateMainDisplay();
        }

        private void relayListClearAllButton_Click(object sender, RoutedEventArgs e)
        {
            if (App.DisplayRequest("Remove All Controllers", ReportResponses.YesNo, "Removing all controllers from the Workspace will discard all configuration data. Proceed?") != ReportResponses.Yes)
            {
                return;
            }

            // The shared working list is cleared only after a Yes. CopyPaste is dropped because
            // its source row no longer exists.
            SharedController.controller.ControllerWorkingListGUI.Clear();
            SharedController.controller.AutoSave();
            CopyPaste = null;

            UpdateCtrlList();

            UpdateMainDisplay();
        }

        private void toggleButton_Click(object sender, RoutedEventArgs e)
        {
            // Same pattern as the refresh button: the clicked row becomes the only selection, the
            // controller is pinged, and Toggle is sent with that controller's own password and ID
            // only if it answered.
            PhyControllerGUI pcg = (sender as FrameworkElement).DataContext as PhyControllerGUI;
            PhyController pc = SharedController.controller.ControllerMasterList.FirstOrDefault<PhyController>(o => Controller.stringIDEqualsUintID(pcg.controllerID, o.RelayID));
            
            relayList.UnselectAll();
            this.GetAncestorOfType<ListViewItem>(sender as Button).IsSelected = true;

            if (!PerformOnlineCheck(pc)) { return; }

            App.RunActivity(() => SharedController.controller.Toggle(pc.Password, pc.RelayID));
        }

        /// <summary>
        /// Walks up the visual tree one parent at a time until it meets a T. If the root is reached
        /// first, parent is null and the cast yields null.
        /// </summary>
        public T GetAncestorOfType<T>(FrameworkElement child) where T : FrameworkElement
        {
            var parent = VisualTreeHelper.GetParent(child);

            if (parent != null && !(parent is T))
            {
                return GetAncestorOfType<T>((FrameworkElement)parent);
            }

            return (T)parent;
        }

        private void relayListItem_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            // non relay items are not selectable from the relayList
            if (relayList.SelectedItem != null)
            {
                PhyControllerGUI pcg = (PhyControllerGUI)relayList.SelectedItem;
                PhyController pc = SharedController.controller.ControllerMasterList.FirstOrDefault<PhyController>(o => Controller.stringIDEqualsUintID(pcg.controllerID, o.RelayID));
                SharedController.controller.Toggle(pc.Password, pcg.RelayID);
            }
        }

        /// <summary>
        /// Maps every selected row to its PhyController in the master list by RelayID, in selection
        /// order; First throws InvalidOperationException if a row has no master entry. A new list
        /// is built on every read, so callers keep it in a local when they enumerate more than
        /// once.
        /// </summary>
        private IEnumerable<PhyController> SelectedControllers
        {
            get
            {
                var controllers = new List<PhyController>();
                foreach (PhyControllerGUI pcg in relayList.SelectedItems)
                {
                    controllers.Add(SharedController.controller.ControllerMasterList.First(pc => pc.RelayID == pcg.RelayID));
                }
                return controllers;
            }
        }

        /// <summary>
        /// Batch download shared by Download, Verify, Refresh and factory reset. Only controllers
        /// flagged NeedsRefresh or NeedsVerify are touched. Each is pinged, then its links and
        /// parameters are fetched; a failure stops work on that controller and records it. The
        /// flags are cleared on the UI thread only after both fetches succeed.
        /// </summary>
        private void RunDownloads(IEnumerable<PhyController> targets)
        {
            List<PhyController> offline = new List<PhyController>();
            List<PhyController> errors = new List<PhyController>();
            App.RunActivity(() =>
            {
                foreach (PhyController pc in targets)
                {
                    if (pc.NeedsRefresh || pc.NeedsVerify)
                    {
                        SharedController.controller.Ping(pc);
                        if (!pc.online) { offline.Add(pc); continue; }

                        // pc.NeedsRefresh is passed to both fetches. A controller queued only for
                        // verify is fetched with false, and one being refreshed with true.
                        if (!SharedController.controller.GetLinks(pc, pc.NeedsRefresh)) { errors.Add(pc); continue; }

                        if (!SharedController.controller.GetParameters(pc, pc.NeedsRefresh)) { errors.Add(pc); continue; }

                        App.OnUI(() =>
                        {
                            pc.lastUpdated = DateTime.Now;
                            pc.NeedsRefresh = false;
                            pc.NeedsVerify = false;
                            pc.UpdateStatus();
                        });
                    }
                }
            });

            // This will update the UI regardless of selection changes.
            relayList_SelectionChanged(null, null);

            // At most one summary dialog appears. Errors take precedence over offline controllers,
            // so when both occur only the error message is shown.
            if (errors.Count > 0)
            {
                // If we failed, workingList is unchanged, so needrefresh will remain true.
                DisplayErrorMessage(message:"One or more controllers encountered errors while downloading data.", title: "Download Errors");
            }
            else if (offline.Count > 0)
            {
                DisplayWarningMessage("One or more controllers were unavailable for download. Operations for these controllers are not complete, and will require a successful \"Download\" command.", "Download Warning");
            }
        }

        /// <summary>
        /// Names are downloaded only for controllers whose productID is in the listed set. Other
        /// controllers are skipped without being counted as offline or failed. Reporting works as
        /// in RunDownloads.
        /// </summary>
        private void DownloadNames(IEnumerable<PhyController> targets)
        {
            List<PhyController> offline = new List<PhyController>();
            List<PhyController> errors = new List<PhyController>();
            App.RunActivity(() =>
            {
                foreach (PhyController pc in targets)
                {
                    if (pc.productID == 46 || pc.productID == 40 || pc.productID == 47 || pc.productID == 56 || pc.productID == 57 || pc.productID == 58 || pc.productID == 59 || pc.productID == 60 || pc.productID == 61 || pc.productID == 62 || pc.productID == 63 || pc.productID == 90)
                    {
                        SharedController.controller.Ping(pc);
                        if (!pc.online) { offline.Add(pc); continue; }
                        if (!SharedController.controller.GetDeviceName(pc)) { errors.Add(pc); continue; }
                    }
                }
            });

            // This will update the UI regardless of selection changes.
            relayList_SelectionChanged(null, null);

            if (errors.Count > 0)
            {
                // If we failed, workingList is unchanged, so needrefresh will remain true.
                DisplayErrorMessage(message: "One or more controllers encountered errors while downloading data.", title: "Download Errors");
            }
            else if (offline.Count > 0)
            {
                DisplayWarningMessage("One or more controllers were unavailable for download. Operations for these controllers are not complete, and will require a successful \"Download\" command.", "Download Warning");
            }
        }

        /// <summary>
        /// Marks every selected controller NeedsVerify so RunDownloads picks it up even when it
        /// needs no refresh, then downloads.
        /// </summary>
        private void verifySelectedButton_Click(object sender, RoutedEventArgs e)
        {
            IEnumerable<PhyController> targets = SelectedControllers;
            foreach(PhyController pc in targets)
            {
                pc.NeedsVerify = true;
                pc.UpdateStatus();
            }
            RunDownloads(targets);
        }

        private void refreshSelectedButton_Click(object sender, RoutedEventArgs e)
        {
            // This might delete unsaved user data...
            IEnumerable<PhyController> targets = SelectedControllers;
            // Confirmation is asked only when at least one target is not already waiting for a
            // refresh, since only those still hold data that would be discarded.
            if (targets.Any(pc => !pc.NeedsRefresh) &&
                App.DisplayRequest("Refresh Selected Controllers", ReportResponses.YesNo, "Executing this operation will discard all user-configured data for the selected controller(s). Proceed?") != ReportResponses.Yes)
            {
                return;
            }

            // Setting lastUpdated to Controller.DefaultDateTime marks the controller as never
            // refreshed, which the copy and paste checks refuse. Certified is dropped, and
            // NeedsRefresh makes RunDownloads fetch the controller again.
            foreach (PhyController pc in targets)
            {
                pc.lastUpdated = Controller.DefaultDateTime;
                pc.Certified = false;
                pc.NeedsRefresh = true;
                pc.UpdateStatus();
            }
            RunDownloads(targets);
        }

        private void downloadSelectedButton_Click(object sender, RoutedEventArgs e)
        {
            IEnumerable<PhyController> targets = SelectedControllers;
            RunDownloads(targets);
        }

        /// <summary>
        /// Uploads local changes for the selected controllers. Links go first; a link failure
        /// records the controller, applies only the link changes and skips its parameters. A
        /// parameter failure shows its own dialog but is not added to errors, so it does not affect
        /// the summary below.
        /// </summary>
        private void uploadSelectedButton_Click(object sender, RoutedEventArgs e)
        {
            IEnumerable<PhyController> targets = SelectedControllers;
            List<PhyController> offline = new List<PhyController>();
            List<PhyController> errors = new List<PhyController>();
            App.RunActivity(() =>
            {
                foreach (PhyController pc in targets)
                {
                    // Only upload if needed, and if we pass local sanity checks.
                    if (pc.NeedsUpload && !pc.NeedsRefresh && !pc.NeedsVerify)
                    {
                        SharedController.controller.Ping(pc);
                        if (!pc.online) { offline.Add(pc); continue; }

                        DeviceChanges changes = DeviceChanges.None;

                        // changes records which parts were sent, so ApplyChanges receives exactly
                        // Links, Parameters, both, or None when neither part needed uploading.
                        if (pc.Links.NeedsUpload)
                        {
                            string msg = SharedController.controller.UploadLinks(pc);
                            changes |= DeviceChanges.Links;

                            // The error dialog and the link view refresh run through App.OnUI. The
                            // view is rebuilt only when this controller is the one currently
                            // selected. msg is assigned before the lambda is created, so the
                            // lambda sees the returned error text.
                            App.OnUI(() =>
                            {
                                if (((PhyControllerGUI)relayList.SelectedItem).RelayID == pc.RelayID)
                                {
                                    SharedController.controller.relayLinksToViewableLinks(pc);
                                }

                                if (msg != null)
                                {
                                    DisplayErrorMessage(string.Format(CultureInfo.CurrentCulture, "Upload to controller {0:X8} was not successful: {1}", pc.RelayID, msg), "Upload Error");
                                }
                            });

                            if (msg != null)
                            {
                                errors.Add(pc);
                                SharedController.controller.ApplyChanges(pc, changes);
                                continue; // Do not attempt to upload parameters; it is likely to fail.
                            }
                        }

                        if (pc.ConfigList.NeedsUpload)
                        {
                            SharedController.controller.UploadParameters(pc);
                            changes |= DeviceChanges.Parameters;
                            // uploadParametersSuccess and uploadParametersMessage live on the
                            // shared controller and are written by UploadParameters. They must be
                            // read right after that call, before the next controller's upload
                            // overwrites them.
                            if (!SharedController.controller.uploadParametersSuccess)
                            {
                                App.OnUI(() => {
                                    DisplayErrorMessage(string.Format(CultureInfo.CurrentCulture, "Upload to controller {0:X8} was not successful: {1}", pc.RelayID, SharedController.controller.uploadParametersMessage), "Upload Error"); });
                            }
                        }

                        SharedController.controller.ApplyChanges(pc, changes);
                    }
                }
            });

            if (errors.Count > 0)
            {
                // If we failed, workingList is unchanged, so needrefresh will remain true.
                DisplayErrorMessage("One or more controllers encountered errors while uploading data.", "Upload Errors");
            }
            else if (offline.Count > 0)
            {
                DisplayWarningMessage("One or more controllers were unavailable for upload. These controllers are not properly configured, and still require a successful \"Upload\" command.", "Upload Warning");
            }
        }

        /// <summary>
        /// Only controllers with downloaded data are certified. The new flags are autosaved before
        /// the upload starts, so they persist whether or not the upload succeeds.
        /// </summary>
        private void configureSelectedButton_Click(object sender, RoutedEventArgs e)
        {
            // This may fail...
            foreach (PhyController pc in SelectedControllers)
            {
                if (!pc.NeedsRefresh)
                {
                    pc.Certified = true;
                }
            }
            SharedController.controller.AutoSave();
            uploadSelectedButton_Click(sender, e);
        }

        /// <summary>
        /// Clears Certified on controllers that have downloaded data; nothing is uploaded or
        /// autosaved here.
        /// </summary>
        private void deconfigureSelectedButton_Click(object sender, RoutedEventArgs e)
        {
            //This _might_ fail...
            foreach (PhyController pc in SelectedControllers)
            {
                if (!pc.NeedsRefresh)
                {
                    pc.Certified = false;
                }
            }
        }

        private void addNewSensorButton_Click(object sender, RoutedEventArgs e)
        {
            // In walk-through mode the add-sensor popup is shown only until links have been added.
            // gotLinksAndParamsWalkThruDone is set so the link-step popups in this view stop
            // responding.
            if (SharedController.controller.walkThroughMode)
            {
                hideAllWalkThruPopups();
                if (addedLinksWalkThruDone == false)
                {
                    addNewSensorWindow.addSensorMainWalkThru.Visibility = Visibility.Visible;
                }
                gotLinksAndParamsWalkThruDone = true;
            }
            // The teach-in manager is put into learning before the add-sensor window is opened.
            SharedController.controller.TeachInManager.IsLearning = true;
            App.DisplayModalWindow(addNewSensorWindow);
        }

        private void unlinkButton_Click(object sender, RoutedEventArgs e)
        {
            // Removes the selected links from the local model first, then sends the whole link
            // table to the device if it answers a ping. The upload happens even when some local
            // removals were refused; refused removals only produce the warning.
            pcg = (PhyControllerGUI)relayList.SelectedItem;
            if (pcg == null) { return; }

            PhyController pc = SharedController.controller.ControllerMasterList.First(o => Controller.stringIDEqualsUintID(pcg.controllerID, o.RelayID));

            StringBuilder builder = null;

            foreach (LinkDescriptor ld in linkList.SelectedItems)
            {
                // viewable link removal
                string error_msg = pc.Links.RemoveLink(ld.ID, ld.EEP,ld.LinkType);
                if (error_msg != null)
                {
                    if (builder == null)
                    {
                        builder = new StringBuilder();
                        builder.Append("Some of the requested link removals could not be performed because:\n");
                    }
                    builder.AppendFormat("\n{0}", error_msg);
                }
                
            }

            // will _NOT_ modify _real_ target links!
            if (builder != null)
            {
                DisplayWarningMessage(builder.ToString(), "Link Removal Warning");
            }

            // The return value of PerformOnlineCheck is not used here; pc.online, which the ping
            // has just updated, decides whether to upload. An offline controller keeps its local
            // changes for a later Upload.
            PerformOnlineCheck(pc);
            if (pc.online)
            {
                string error_msg = null;
                // ApplyChanges for links runs even when UploadLinks returns an error.
                App.RunActivity(() =>
                {
                    error_msg = SharedController.controller.UploadLinks(pc);
                    SharedController.controller.ApplyChanges(pc, DeviceChanges.Links);
                });

                // This errors if we disconnect from ReCoM mid-operation.
                // Pings will error before that happens, so this is unlikely to happen because
                // we disconnected from the interface.
                if (error_msg != null)
                {
                    DisplayErrorMessage(
                       string.Format(CultureInfo.CurrentCulture, "One or more Links were not removed successfully from {0} {1}. Use \"Upload\" button to complete processing.",
                           pc.getDeviceType(), pc.RelayID.ToString("X8", CultureInfo.InvariantCulture)),
                           "Link Removal Error");
                }
            }

            // Runs in every case, so the link view always reflects the local model after removals.
            SharedController.controller.relayLinksToViewableLinks(pc);
        }

        private void unlinkAllButton_Click(object sender, RoutedEventArgs e)
        {
            if (App.DisplayRequest("Remove All Links", ReportResponses.YesNo, "This action will remove all Links from this controller. Proceed?") != ReportResponses.Yes)
            {
                return;
            }

            pcg = (PhyControllerGUI)relayList.SelectedItem;
            if (pcg == null) { return; }

            PhyController pc = SharedController.controller.ControllerMasterList.First(o => Controller.stringIDEqualsUintID(pcg.controllerID, o.RelayID));

            StringBuilder builder = null;

            // Iterates linkList.Items, which holds only the links that passed LinkTypeFilter in
            // UpdateLinkList. Links hidden by the filter are not removed from the local model.
            foreach (LinkDescriptor ld in linkList.Items)
            {
                // viewable link removal
                string error_msg = pc.Links.RemoveLink(ld.ID, ld.EEP, ld.LinkType);
                if (error_msg != null)
                {
                    if (builder == null)
                    {
                        builder = new StringBuilder();
                        builder.Append("Some of the requested link removals could not be performed because:\n");
                    }
                    builder.AppendFormat("\n{0}", error_msg);
                }
            }

            // will _NOT_ modify _real_ target links!
            if (builder != null)
            {
                DisplayWarningMessage(builder.ToString(), "Link Removal Warning");
            }

            // Only controllers with isReComV38 set receive DeleteAllInboundLinks. For others
            // nothing is sent, and only the local removal above takes effect. The one-second sleep
            // runs inside the activity, after the delete.
            PerformOnlineCheck(pc);
            if (pc.online)
            {
                App.RunActivity(() =>
                {

                    if (pc == null) { return; }
                    if (!pc.isReComV38) { return; }

                    SharedController.controller.DeleteAllInboundLinks(pc);
                    Thread.Sleep(1000);
                });
            }

            SharedController.controller.relayLinksToViewableLinks(pc);
        }

        /// <summary>
        /// Called with counts and the device's links after a link download. Rebuilds the filtered
        /// link view, hides the spinner if the Links tab is active, and passes the same arguments
        /// to the add-sensor window. A controller with no parameters gets lastUpdated stamped here,
        /// because no parameter fetch will stamp it.
        /// </summary>
        public void UpdateLinks(byte currentNumberOfLinks, byte numOfEmptyLinks, ObservableCollection<LinkDescriptor> links)
        {
            UpdateLinkList();

            // if Links tab is the current tab, hide spinner
            if (linksConfigTabControl.SelectedIndex == 0)
            {
                stackPanelSpinner.Visibility = Visibility.Hidden;
            }

            PhyControllerGUI pcg = (PhyControllerGUI)relayList.SelectedItem;
            PhyController pc = SharedController.controller.ControllerMasterList.FirstOrDefault<PhyController>(o => Controller.stringIDEqualsUintID(pcg.controllerID, o.RelayID));
            if (pc.getNumParameters() == 0) 
            {
                pc.lastUpdated = DateTime.Now; // Link and Parameter upload are separate commands, so "parameters" will always update correctly
                DisplayParameters(pc); 
            }

            currentNumberOfLinksLabel.Visibility = Visibility.Visible;
            currentNumberOfLinksLabel.Content = "Current Number of Links: " + currentNumberOfLinks;

            // Counts linkList.Items after UpdateLinkList, meaning the links left after filtering;
            // a filter that hides every link also shows the no-links label.
            if (linkList.Items.Count == 0)
            {
                noLinksFoundLabel.Visibility = Visibility.Visible;
            }
            else
            {
                noLinksFoundLabel.Visibility = Visibility.Hidden;
            }
            addNewSensorWindow.UpdateLinks(currentNumberOfLinks, numOfEmptyLinks, links);
        }

        /// <summary>
        /// Creates a list of ConfigGuiLists to iterate through and display its parameters.  Finds a ConfigList object in SharedController.controller.ControllerMasterList 
        /// that has the same relay ID as the one currently selected 
        /// </summary>
        /// <param name="pc"></param>
        private void DisplayParameters(PhyController pc)
        {
            // A non-null pc autosaves the project, shows its ConfigList as the only entry and
            // stamps the label. Null means parameter retrieval failed, and the error text names
            // pcg, so pcg must already be set. The advanced window is updated in both cases with
            // the same argument.
            if (pc != null)
            {
                SharedController.controller.AutoSave();
                ConfigGuiList.Clear();

                if (pc.ConfigList != null) ConfigGuiList.Add(pc.ConfigList);

                lastUpdatedLabel.Foreground = Brushes.Black;
                lastUpdatedLabel.Content = "Last refreshed " + pc.lastUpdated.ToString(CultureInfo.CurrentCulture);

                addNewSensorButton.IsEnabled = true;
                Msg = "All parameters up to date";
            }
            else
            {
                DisplayErrorMessage("Failed to retrieve all configuration parameters.\nPlease ensure " + pcg.getTypeAndID() + " is within range and/or has power and try again.", "Parameter Retrieve Failed");
                lastUpdatedLabel.Foreground = Brushes.Red;
                lastUpdatedLabel.Content = "Failed to retrieve all configuration parameters. Please press Refresh again.";
            }

            findRelaysButton.IsEnabled = true;
            relayListClearSelectedButton.IsEnabled = true;
            relayListClearAllButton.IsEnabled = true;

            // is the Advanced Config Window open?  if so, also update it
            advanced.DisplayParameters(pc);
        }

        internal void uploadButton_Click(object sender, RoutedEventArgs e)
        {
            ErrorMsg = "";
            Msg = "";
            pcg = (PhyControllerGUI)relayList.SelectedItem;
            if (pcg == null) { return; }
            bool modifiedSinceLastUpdate = false;

            PhyController pc = SharedController.controller.ControllerMasterList.FirstOrDefault<PhyController>(o => Controller.stringIDEqualsUintID(pcg.controllerID, o.RelayID));

            // Uploads only when something changed. Each property whose name starts with "Ch" is
            // compared, as double?, with the property named without that prefix; for example
            // ChMaxVoltage is compared with MaxVoltage. The first difference ends the scan. With
            // no difference the method returns without contacting the device.
            foreach (PropertyInfo item in pc.ConfigList.GetType().GetProperties())
            {
                if (item.Name.Substring(0, 2) == "Ch")
                {
                    if (pc.ConfigList.GetType().GetProperty(item.Name.Substring(2)).GetValue(pc.ConfigList) as double? != item.GetValue(pc.ConfigList) as double?)
                    {
                        modifiedSinceLastUpdate = true;
                        break;
                    }
                }
            }
            if (!modifiedSinceLastUpdate) { return; }

            UploadParameters();
            // Reached only after an upload attempt; the tour then moves to the confirm-upload
            // popup.
            if (SharedController.controller.walkThroughMode)
            {
                hideAllWalkThruPopups();
                confirmUploadParametersWalkThru.Visibility = Visibility.Visible;
            }
        }

        /// <summary>
        /// Reads pcg. After a successful ping, the upload and ApplyChanges run in one activity. The
        /// shared result message goes to both this view and the advanced window. Only on success
        /// are the clear timers started, so failure text stays until something replaces it.
        /// </summary>
        private void UploadParameters()
        {
            PhyController pc = SharedController.controller.ControllerMasterList.FirstOrDefault<PhyController>(o => Controller.stringIDEqualsUintID(pcg.controllerID, o.RelayID));

            if (!PerformOnlineCheck(pc)) { return; }

            App.RunActivity(() =>
            {
                SharedController.controller.UploadParameters(pc);
                SharedController.controller.ApplyChanges(pc, DeviceChanges.Parameters);
            });

            if (SharedController.controller.uploadParametersSuccess)
            {
                Msg = advanced.Msg = SharedController.controller.uploadParametersMessage;
                MsgTimer.Start();
                advanced.MsgTimer.Start();
            }
            else
            {
                Msg = advanced.Msg = SharedController.controller.uploadParametersMessage; 
            }
        }

        public void restoreDefaultsButton_Click(object sender, RoutedEventArgs e)
        {
            pcg = (PhyControllerGUI)relayList.SelectedItem;
            if (pcg == null) { return; }
            PhyController pc = SharedController.controller.ControllerMasterList.First(o => Controller.stringIDEqualsUintID(pcg.controllerID, o.RelayID));

            // The online check comes before the confirmation, so an offline controller is reported
            // without the user being asked.
            if (!PerformOnlineCheck(pc)) { return; }

            if (MessageBox.Show("Are you sure you want to reset all parameters for " + pcg.getTypeAndID() + "?", "Set All Parameters to Default", MessageBoxButton.OKCancel, MessageBoxImage.Warning) != MessageBoxResult.OK)
            {
                return;
            }
            Msg = "Resetting all parameters, please wait...";
            advanced.Msg = "Resetting all parameters, please wait...";

            ErrorMsg = "";
            advanced.ErrorMsg = "";

            // The controller is marked never refreshed and NeedsRefresh before the reset is sent,
            // so it shows as lacking data even if the reset fails partway. On success,
            // RunDownloads finds it through that flag and reloads its links and parameters.
            pc.lastUpdated = Controller.DefaultDateTime;
            pc.Certified = false;
            pc.NeedsRefresh = true;
            pc.UpdateStatus();

            bool resetSucceeded = false;
            App.RunActivity(() =>
            {
                resetSucceeded = SharedController.controller.FactoryReset(pc);
            });

            UpdateMainDisplay();
            if (!resetSucceeded)
            {
                DisplayErrorMessage("Factory Reset operation was unsuccessful, but controller may have reset. Please try again or Refresh parameter data.", "Factory Reset Error");
            }
            else
            {
                RunDownloads(new PhyController[] { pc });
            }
        }

        private void advancedButton_Click(object sender, RoutedEventArgs e)
        {
            // UpdateCurrentVal runs before the window opens, so the window shows the current
            // values.
            advanced.UpdateCurrentVal();
            App.DisplayModalWindow(advanced);
        }

        private void relayListCopy_Click(object sender, RoutedEventArgs e)
        {
            PhyControllerGUI pcg = (PhyControllerGUI)relayList.SelectedItem;
            if (pcg == null) { return; }
            // change indicator color here to know which is the copy source and destination
            PhyController pc = SharedController.controller.ControllerMasterList.FirstOrDefault<PhyController>(o => Controller.stringIDEqualsUintID(pcg.controllerID, o.RelayID));
            if (pc == null) { return; }

            // A lastUpdated equal to Controller.DefaultDateTime means the controller has never
            // been refreshed and has nothing to copy, so only refreshed controllers can become the
            // copy source.
            if (pc.lastUpdated.Equals(Controller.DefaultDateTime))
            {
                App.DisplayReport(ReportSeverity.Warning, "Controller Not Refreshed", "There is no info yet for copy source " + pcg.getTypeAndID() + ". Please click this Controller's Refresh Button before attempting to copy/paste Links or Parameters.");
                return;
            }

            CopyPaste = pc;
        }

        /// <summary>
        /// The three paste commands differ only in which parts RunPaste copies and uploads.
        /// </summary>
        private void relayListPasteLinks_Click(object sender, RoutedEventArgs e) { RunPaste(true, false); }
        private void relayListPasteParams_Click(object sender, RoutedEventArgs e) { RunPaste(false, true); }
        private void relayListPasteAll_Click(object sender, RoutedEventArgs e) { RunPaste(true, true); }

        /// <summary>
        /// Paste runs in three stages: validate every target, copy the data locally into every
        /// target, then upload and apply per controller. All targets are validated first, so one
        /// failing target stops the paste before anything changes. PrePasteChecksOK also reports a
        /// missing copy source.
        /// </summary>
        private void RunPaste(bool pasteLinks, bool pasteParameters)
        {
            IEnumerable<PhyController> targets = SelectedControllers;

            foreach (PhyController pc in targets)
            {
                if (!PrePasteChecksOK(CopyPaste, pc)) { return; }
            }

            foreach (PhyController pasteTarget in targets)
            {
                if (pasteLinks)
                {
                    // Links are copied slot by slot: the Update value of source slot i is written
                    // to slot i of each target, for every slot of the source, so link positions
                    // are kept as well as content.
                    for (int i = 0; i < CopyPaste.Links.Count; i++)
                    {
                        pasteTarget.Links[i].Update = CopyPaste.Links[i].Update;
                    }
                    if (((PhyControllerGUI)relayList.SelectedItem).RelayID == pasteTarget.RelayID)
                    {
                        SharedController.controller.relayLinksToViewableLinks(pasteTarget);
                    }
                }

                if (pasteParameters)
                {
                    ConfigList.ConfigList pasteList = pasteTarget.ConfigList;
                    ConfigList.ConfigList copyList = CopyPaste.ConfigList;
                    // Only properties whose names start with "Ch" are copied, found through the
                    // source ConfigList's runtime type. Their unprefixed counterparts keep their
                    // values, and those are what uploadButton_Click compares against.
                    foreach (PropertyInfo item in copyList.GetType().GetProperties())
                    {
                        if (item.Name.Substring(0, 2) != "Ch") { continue; }
                        item.SetValue(pasteList, item.GetValue(copyList));
                    }
                }
            }

            List<PhyController> offline = new List<PhyController>();
            List<PhyController> errors = new List<PhyController>();
            // Mirrors uploadSelectedButton_Click, except that every online target is uploaded
            // whatever its NeedsUpload flag says, and pasteLinks and pasteParameters choose the
            // parts sent.
            App.RunActivity(() =>
            {
                foreach (PhyController pc in targets)
                {
                    SharedController.controller.Ping(pc);
                    if (!pc.online) { offline.Add(pc); continue; }

                    DeviceChanges changes = DeviceChanges.None;

                    if (pasteLinks)
                    {
                        string msg = SharedController.controller.UploadLinks(pc);
                        changes |= DeviceChanges.Links;

                        App.OnUI(() =>
                        {
                            if (((PhyControllerGUI)relayList.SelectedItem).RelayID == pc.RelayID)
                            {
                                SharedController.controller.relayLinksToViewableLinks(pc);
                            }

                            if (msg != null)
                            {
                                DisplayErrorMessage(string.Format(CultureInfo.CurrentCulture, "Upload to controller {0:X8} was not successful: {1}", pc.RelayID, msg), "Upload Error");
                            }
                        });

                        if (msg != null)
                        {
                            errors.Add(pc);
                            SharedController.controller.ApplyChanges(pc, changes);
                            continue; // Do not attempt to upload parameters; it is likely to fail.
                        }
                    }

                    if (pasteParameters)
                    {
                        SharedController.controller.UploadParameters(pc);
                        changes |= DeviceChanges.Parameters;
                        if (!SharedController.controller.uploadParametersSuccess)
                        {
                            App.OnUI(() =>
                            {
                                DisplayErrorMessage(string.Format(CultureInfo.CurrentCulture, "Upload to controller {0:X8} was not successful: {1}", pc.RelayID, SharedController.controller.uploadParametersMessage), "Upload Error");
                            });
                        }
                    }

                    SharedController.controller.ApplyChanges(pc, changes);
                }
            });

            if (errors.Count > 0)
            {
                // If we failed, workingList is unchanged, so needrefresh will remain true.
                DisplayErrorMessage("One or more controllers encountered errors while writing pasted data.", "Paste Errors");
            }
            else if (offline.Count > 0)
            {
                DisplayWarningMessage("One or more controllers were unavailable for paste upload. These controllers are not properly configured, and still require a successful \"Upload\" command.", "Paste Warning");
            }
        }

        /// <summary>
        /// Returns false after showing a single warning. Checks run in this order: no source,
        /// product mismatch, target offline, target never refreshed.
        /// </summary>
        private bool PrePasteChecksOK(PhyController copyFrom, PhyController pasteTo)
        {
            if (copyFrom == null)
            {
                App.DisplayReport(ReportSeverity.Warning, "Controller Copy/Paste Mismatch", "No copy source selected to copy from.");
                return false;
            }

            // Product IDs must match unless either side is in the listed set. For example, source
            // 25 with target 26 is refused, while source 40 with target 25 passes because 40 is
            // listed.
            if (copyFrom.productID != pasteTo.productID && copyFrom.productID != 40 && copyFrom.productID != 46 && copyFrom.productID != 56 && copyFrom.productID != 58 && copyFrom.productID != 59 && copyFrom.productID != 60 && pasteTo.productID != 40 && pasteTo.productID != 46 && pasteTo.productID != 56 && pasteTo.productID != 58 && pasteTo.productID != 59 && pasteTo.productID != 60)
            {
                App.DisplayReport(ReportSeverity.Warning, "Controller Copy/Paste Mismatch", "Cannot copy links or parameters to different products or product versions.");
                return false;
            }
            // Uses the online flag from the most recent ping; no new ping is sent here.
            if (!pasteTo.online)
            {
                App.DisplayReport(ReportSeverity.Warning, "Controller Copy/Paste Mismatch", "Cannot paste links or parameters to offline Controller");
                return false;
            }
            if (pasteTo.lastUpdated.Equals(Controller.DefaultDateTime))
            {
                App.DisplayReport(ReportSeverity.Warning, "Controller Not Refreshed", "There is no info yet for paste destination " + pasteTo.getDeviceType() + " " + pasteTo.RelayID.ToString("X8", CultureInfo.CurrentCulture) + ". Please click this Controller's Refresh Button before attempting to paste Links and Configuration.");
                return false;
            }
            return true;
        }

        /// <summary>
        /// Pings pc inside an activity, then reads pc.online, which the ping updates. Returns false
        /// after a warning that gives the device type and the eight-digit hex ID.
        /// </summary>
        public bool PerformOnlineCheck(PhyController pc)
        {
            App.RunActivity(() =>
            {
                SharedController.controller.Ping(pc);
            });

            if (!pc.online)
            {
                App.DisplayReport(ReportSeverity.Warning,
                    "Controller Offline",
                    pc.getDeviceType() + " " + pc.RelayID.ToString("X8", CultureInfo.CurrentCulture) + " did not respond.\nPlease ensure this Controller is within range and/or has power and press its Locate button.");
                return false;
            }
            return true;
        }

        private void saveButton_Click(object sender, RoutedEventArgs e)
        {
            saveProject();
            // Moves the tour to its final popup even when saving was declined or the dialog was
            // cancelled.
            if (SharedController.controller.walkThroughMode)
            {
                hideAllWalkThruPopups();
                finishedWalkThru.Visibility = Visibility.Visible;
            }
        }

        private void openButton_Click(object sender, RoutedEventArgs e)
        {

            // With unsaved changes, Yes saves and then opens, No opens without saving, and Cancel
            // stops. The result of ShowDialog is ignored: a cancelled dialog leaves FileName
            // empty, which the whitespace check catches. After a load CopyPaste is cleared because
            // its source may not exist in the new project.
            if (!SharedController.controller.ProjectSaved)
            {
                MessageBoxResult result = MessageBox.Show("Current project will not be saved if a different project is opened. Do you want to save first?", "Save Project", MessageBoxButton.YesNoCancel, MessageBoxImage.Warning);
                if (result == MessageBoxResult.Yes)
                {
                    saveProject();
                }
                if (result != MessageBoxResult.Cancel)
                {
                    OpenFileDialog dlg = new OpenFileDialog
                    {
                        DefaultExt = ".xml",
                        Filter = "xml (.xml)|*.xml|All Files (*.*)|*.*"
                    };
                    dlg.ShowDialog();

                    if (!string.IsNullOrWhiteSpace(dlg.FileName))
                    {
                        SharedController.controller.ReadFile(dlg.FileName);
                        CopyPaste = null;

                        UpdateCtrlList();

                        UpdateMainDisplay();
                    }
                }
            }
            else
            {
                OpenFileDialog dlg = new OpenFileDialog { DefaultExt = ".xml", Filter = "xml (.xml)|*.xml|All Files (*.*)|*.*" };

                dlg.ShowDialog();

                if (!string.IsNullOrWhiteSpace(dlg.FileName))
                {
                    SharedController.controller.ReadFile(dlg.FileName);
                    CopyPaste = null;

                    UpdateCtrlList();

                    UpdateMainDisplay();
                }
            }
        }

        /// <summary>
        /// True when every workspace row has OK status and is certified. An empty workspace counts
        /// as fully commissioned.
        /// </summary>
        private bool FullyCommissioned
        {
            get
            {
                return !SharedController.controller.ControllerWorkingListGUI.Any(pcg => pcg.Status != ReportSeverity.OK || !pcg.Certified);
            }
        }

        /// <summary>
        /// The write itself happens in saveFileDialogFileOK, attached to FileOk, so a name conflict
        /// can keep the dialog open by cancelling that event. The dialog proposes the current
        /// project name.
        /// </summary>
        private void saveProject()
        {
            if (!FullyCommissioned && App.DisplayRequest("Uncommissioned Controller Found", ReportResponses.YesNo, "One or more Controllers are not fully Commissioned. Continue saving?") != ReportResponses.Yes)
            {
                return;
            }

            SaveFileDialog dlg = new SaveFileDialog
            {
                DefaultExt = ".xml",
                Filter = "xml documents (.xml)|*.xml|All Files (*.*)|*.*",
                FileName = SharedController.controller.ProjectName
            };
            dlg.FileOk += saveFileDialogFileOK;
            dlg.ShowDialog();
        }

        private void saveFileDialogFileOK(object sender, CancelEventArgs e)
        {
            SaveFileDialog dlg = (sender as SaveFileDialog);

            // The project name is the chosen file name without its extension. Saving under the
            // current name writes directly. A new name already in ExistingProjectNames needs
            // confirmation, and declining sets e.Cancel so the dialog stays open for another name.
            // A new unused name is adopted, shown in the label and written.
            string newProjectName = Path.GetFileNameWithoutExtension(dlg.FileName);

            if (newProjectName != SharedController.controller.ProjectName)
            {
                if (SharedController.controller.ExistingProjectNames.Contains(newProjectName))
                {
                    if (MessageBox.Show("Project name " + newProjectName + " already exists and its backup files will be overwritten. Continue?", "Existing Project Name", MessageBoxButton.OKCancel, MessageBoxImage.Warning) == MessageBoxResult.OK)
                    {
                        SharedController.controller.ProjectName = newProjectName;
                        projectNameLabel.Content = newProjectName;
                        SharedController.controller.WriteFile(dlg.FileName);
                    }
                    else
                    {
                        e.Cancel = true; // user doesn't want to replace name, cancel the saveFileDialog so he can enter new name if he wants
                    }
                }
                else
                {
                    SharedController.controller.ProjectName = newProjectName;
                    projectNameLabel.Content = newProjectName;
                    SharedController.controller.WriteFile(dlg.FileName);
                }
            }
            else
            {
                SharedController.controller.WriteFile(dlg.FileName);
            }
        }

        /// <summary>
        /// Order matters: format check, then a ping, then confirmation showing the padded,
        /// upper-cased code, then the device update. The padded hex is converted the same way as in
        /// findRelaysButton_Click.
        /// </summary>
        private void setSecurityCodeButton_Click(object sender, RoutedEventArgs e)
        {
            if (relayList.SelectedItem == null) { return; }

            uint temp = 0;
            if (!uint.TryParse(newSecurityCodeTextBox.Text, NumberStyles.AllowHexSpecifier, CultureInfo.InvariantCulture, out temp))
            {
                App.DisplayReport(ReportSeverity.Warning,
                    "Invalid Security Code", 
                    "Please enter a valid value for the Security Code!\nPlease enter an 8 digit hex number using numbers 1-9 and/or letters A-F!");
                return;
            }

            pcg = (PhyControllerGUI)relayList.SelectedItem;
            PhyController pc = SharedController.controller.ControllerMasterList.FirstOrDefault<PhyController>(o => Controller.stringIDEqualsUintID(pcg.controllerID, o.RelayID));
            if (!PerformOnlineCheck(pc)) { return; }

            byte[] passwordToChange = Utility.HexStringToByteArray(newSecurityCodeTextBox.Text.PadLeft(MainWindow.sizeOfPassword, '0'));

            if (MessageBox.Show("Are you sure you want to change the Security Code for " + pcg.getTypeAndID() + " to " + newSecurityCodeTextBox.Text.PadLeft(MainWindow.sizeOfPassword, '0').ToUpper(CultureInfo.CurrentCulture) + "?", "Security Code Change Confirmation", MessageBoxButton.OKCancel, MessageBoxImage.Warning) != MessageBoxResult.OK)
            {
                return;
            }

            bool success = false;
            App.RunActivity(() =>
            {
                success= SharedController.controller.setPassword(passwordToChange, pc);
            });

            if (success)
            {
                newSecurityCodeTextBox.Clear();
                // After success, the row's secure flag is recomputed by comparing the controller's
                // password with its default. The entered text is cleared, and the new code is
                // shown once in the confirmation.
                pcg.secure = !pc.Password.SequenceEqual(pc.getDefaultPassword());
                DisplayInfoMessage(pc.getDeviceType() + " " + pc.RelayID.ToString("X8", CultureInfo.CurrentCulture) + " was successfully updated with Security Code " + Utility.ByteArrayToHexString(passwordToChange) + ". This Security Code will be cleared when this window closes and will no longer be accessible. Please make a note of it.", "Security Code Change Successful");
            }
            else 
            {
                DisplayErrorMessage(pc.getDeviceType() + " " + pc.RelayID.ToString("X8", CultureInfo.CurrentCulture) + " was not updated with a new Security Code. Please try again or report the error if it persists.", "Security Code Change Unsuccessful");
            }
        }

        /// <summary>
        /// Thin wrappers over App.DisplayReport that fix the severity. The argument order differs:
        /// message before title here, title before message in DisplayReport.
        /// </summary>
        public void DisplayErrorMessage(string message, string title) { App.DisplayReport(ReportSeverity.Error, title, message); }
        public void DisplayWarningMessage(string message, string title) { App.DisplayReport(ReportSeverity.Warning, title, message); }
        public void DisplayInfoMessage(string message, string title) { App.DisplayReport(ReportSeverity.Informational, title, message); }

        /// <summary>
        /// making this method so you don't have to do the logic of making label invisible when != 0
        /// </summary>
        /// <param name="visible"></param>
        private void noLinksLabelVisible(bool visible)
        {
            // Runs through the label's Dispatcher so it can be called from a worker thread; Invoke
            // waits until the UI thread has applied the change.
            noLinksFoundLabel.Dispatcher.Invoke(() =>
            {
                if (visible)
                {
                    noLinksFoundLabel.Visibility = Visibility.Visible;
                }
                else
                {
                    noLinksFoundLabel.Visibility = Visibility.Hidden;
                }
            });
        }

        private void textBox_LostFocus(object sender, EventArgs e)
        {
        }

        private void textBox_GotFocus(object sender, EventArgs e)
        {
            // Clears the text only when it is exactly "Name", so placeholder text disappears on
            // focus while real names stay.
            if (!(sender is TextBox t)) { return; }
            if (t.Text == "Name") { t.Clear(); }
        }

        private void textBox_PreviewMouseDown(object sender, MouseButtonEventArgs e)
        {
            // A triple click selects the whole text; single and double clicks keep the TextBox's
            // default handling.
            if (e.ClickCount == 3)
            {
                if (!(sender is TextBox t)) { return; }
                t.SelectAll();
            }
        }

        private void relayList_CurrentCellChanged(object sender, EventArgs e)
        {
            PhyControllerGUI pcg = (PhyControllerGUI)relayList.SelectedItem;
            updateDisplayToNameOrID(pcg);
        }

        public void updateDisplayToNameOrID(PhyControllerGUI pcg)
        {
        }

        // This function is for enabling column resizing
        private void Thumb_DragDelta(Object sender, DragDeltaEventArgs e)
        {
            // The drag comes from the Thumb inside a column header; thumbs without a header as
            // templated parent are ignored. If a drag leaves a column narrower than 60 pixels, say
            // 45, its Width is set back to 60.
            GridViewColumnHeader columnHeader = (e.OriginalSource as Thumb).TemplatedParent as GridViewColumnHeader;
            if (columnHeader == null) { return; }

            if (columnHeader.Column.ActualWidth < minColumnWidth) columnHeader.Column.Width = minColumnWidth;
        }

        #region displaySensorList
        private void relayList_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (!(e.OriginalSource is UIElement element)) { return; }

            // Return moves focus to the next element instead of reaching the focused one, so
            // Return steps through the editable fields of the list.
            if (e.Key == Key.Return)
            {
                // Setting e.Handled to true prevents the TextBox from receiving any text after the function returns.
                e.Handled = true;
                element.MoveFocus(new TraversalRequest(FocusNavigationDirection.Next));
            }
        }

        private void LinkMenu_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (!(e.OriginalSource is UIElement element)) { return; }

            if (e.Key == Key.Return)
            {
                // Setting e.Handled to true prevents the TextBox from receiving any text after the function returns.
                e.Handled = true;
                element.MoveFocus(new TraversalRequest(FocusNavigationDirection.Next));
            }
        }

        private void linkList_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (!(e.OriginalSource is UIElement element)) { return; }

            if (e.Key == Key.Return)
            {
                // Setting e.Handled to true prevents the TextBox from receiving any text after the function returns.
                e.Handled = true;
                element.MoveFocus(new TraversalRequest(FocusNavigationDirection.Next));
            }
        }

        private void linkList_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            PhyControllerGUI pcg = (PhyControllerGUI)relayList.SelectedItem;

            // Both unlink buttons need a selected controller and at least one selected link, even
            // though unlink-all acts on every link shown.
            unlinkButton.IsEnabled = (pcg != null && linkList.SelectedItems.Count > 0);
            unlinkAllButton.IsEnabled = (pcg != null && linkList.SelectedItems.Count > 0);
        }
        #endregion

        //resets times, visibility, and whatnot
        private void resetGUIElements()
        {
            // Blanks the link view and messages and disables the buttons that need loaded data.
            // DisplayParameters later re-enables the clear, find and add-sensor buttons.
            noLinksFoundLabel.Visibility = Visibility.Hidden;
            currentNumberOfLinksLabel.Visibility = Visibility.Hidden;
            linkList.ItemsSource = null;

            relayListClearSelectedButton.IsEnabled = false;
            relayListClearAllButton.IsEnabled = false;
            addNewSensorButton.IsEnabled = false;

            Msg = "";
            ErrorMsg = "";
            advanced.Msg = "";
            advanced.ErrorMsg = "";
            lastUpdatedLabel.Content = ""; // this value will be refreshed in updateControllerInfo_Click at the end
        }

        private void helpButton_Click(object sender, RoutedEventArgs e)
        {
            MessageBox.Show("Navigan2 Version 2.1.0.2\nFor additional support contact your RenleZo distributor.\nTo report issues email support@vendor.example");
        }

        private void ClearMsg(object source, ElapsedEventArgs e)
        {
            // Runs on a System.Timers thread, so setting Msg raises PropertyChanged from that
            // thread.
            Msg = "";
            MsgTimer.Stop();
        }

        private void getFWInfo_Click(object sender, RoutedEventArgs e)
        {
            PhyControllerGUI pcg = (PhyControllerGUI)relayList.SelectedItem;
            if (pcg == null) { return; }
            PhyController pc = SharedController.controller.ControllerMasterList.FirstOrDefault<PhyController>(o => Controller.stringIDEqualsUintID(pcg.controllerID, o.RelayID));

            MessageBox.Show(pc.getAppInfo() + "\nID: " + pcg.controllerID);
        }

        string _msg;

        /// <summary>
        /// Filter popups raise this command for several actions; only applying or removing a filter
        /// rebuilds the list.
        /// </summary>
        private void CtrlFilterUpdate(FilterSelectedEventArgs args)
        {
            if(args.IsApply || args.IsRemove)
            {
                UpdateCtrlList();
            }
        }

        private void LinkFilterUpdate(FilterSelectedEventArgs args)
        {
            if (args.IsApply || args.IsRemove)
            {
                UpdateLinkList();
            }
        }

        /// <summary>
        /// Builds a new collection from the shared working list and makes it the ItemsSource, so
        /// filtering removes rows from this copy only. Sorting is set on its default view: by name
        /// with signal strength as a tie breaker, or else by signal strength alone. The copy-source
        /// highlight is reapplied, and filtered-out rows are removed last.
        /// </summary>
        public void UpdateCtrlList()
        {
            ObservableCollection<PhyControllerGUI> list = new ObservableCollection<PhyControllerGUI>(SharedController.controller.ControllerWorkingListGUI);
            relayList.ItemsSource = list;

            CollectionView view = (CollectionView)CollectionViewSource.GetDefaultView(relayList.ItemsSource);
            view.SortDescriptions.Clear();
            if (CtrlColumnToSort == ColumnSort.Name)
            {
                if (CtrlSortDirection == ListSortDirection.Ascending)
                {
                    view.SortDescriptions.Add(new SortDescription("controllerName", ListSortDirection.Ascending));
                }
                else
                {
                    view.SortDescriptions.Add(new SortDescription("controllerName", ListSortDirection.Descending));
                }
                // Add a secondary sort for signalStrength
                view.SortDescriptions.Add(new SortDescription("SignalStrength", ListSortDirection.Ascending));
            }
            else
            {
                // For signal strength the direction is inverted: choosing Ascending sorts
                // SignalStrength descending, and Descending sorts it ascending.
                if (CtrlSortDirection == ListSortDirection.Ascending)
                {
                    view.SortDescriptions.Add(new SortDescription("SignalStrength", ListSortDirection.Descending));
                }
                else
                {
                    view.SortDescriptions.Add(new SortDescription("SignalStrength", ListSortDirection.Ascending));
                }
            }

            //have to move the highlight around if the copied order has changed
            if (CopyPaste != null)
            {
                // UpdateLayout forces containers to be generated for the new ItemsSource before
                // ContainerFromIndex. If the source row is absent, IndexOf gives -1, no container
                // is found, and nothing is highlighted.
                PhyControllerGUI pcgGrid = SharedController.controller.ControllerWorkingListGUI.FirstOrDefault<PhyControllerGUI>(o => o.RelayID == CopyPaste.RelayID);
                int index = relayList.Items.IndexOf(pcgGrid);
                relayList.UpdateLayout();
                ListViewItem lvi = relayList.ItemContainerGenerator.ContainerFromIndex(index) as ListViewItem;
                if (lvi != null)
                {
                    lvi.BorderThickness = new Thickness(2, 2, 2, 2);
                    lvi.BorderBrush = Brushes.Orange;
                }

            }

            // filter the controllers
            for (int i=0; i<SharedController.controller.ControllerWorkingListGUI.Count; i++)
            {
                // Walks the shared list and removes each row the filter rejects from the copy; the
                // shared list itself is never changed here.
                if (!CtrlTypeFilter.Predicate(SharedController.controller.ControllerWorkingListGUI[i])) {
                    list.Remove(SharedController.controller.ControllerWorkingListGUI[i]);
                }
            }
        }

        /// <summary>
        /// Same scheme for links from LinksMasterList, with an extra ID case that sorts on IDText.
        /// The Name and ID sorts both add SignalStrength ascending as a secondary key. The default
        /// case inverts direction the same way the controller list does.
        /// </summary>
        public void UpdateLinkList()
        {
            ObservableCollection<LinkDescriptor> list = new ObservableCollection<LinkDescriptor>(SharedController.controller.LinksMasterList);
            linkList.ItemsSource = list;

            CollectionView view = (CollectionView)CollectionViewSource.GetDefaultView(linkList.ItemsSource);
            view.SortDescriptions.Clear();
            switch (LinkColumnToSort)
            {
                case ColumnSort.Name:
                    if (LinkSortDirection == ListSortDirection.Ascending)
                    {
                        view.SortDescriptions.Add(new SortDescription("Name", ListSortDirection.Ascending));
                    }
                    else
                    {
                        view.SortDescriptions.Add(new SortDescription("Name", ListSortDirection.Descending));
                    }
                    // Add a secondary sort for signalStrength
                    view.SortDescriptions.Add(new SortDescription("SignalStrength", ListSortDirection.Ascending));
                    break;
                case ColumnSort.ID:
                    if (LinkSortDirection == ListSortDirection.Ascending)
                    {
                        view.SortDescriptions.Add(new SortDescription("IDText", ListSortDirection.Ascending));
                    }
                    else
                    {
                        view.SortDescriptions.Add(new SortDescription("IDText", ListSortDirection.Descending));
                    }
                    // Add a secondary sort for signalStrength
                    view.SortDescriptions.Add(new SortDescription("SignalStrength", ListSortDirection.Ascending));
                    break;
                default:
                    if (LinkSortDirection == ListSortDirection.Ascending)
                    {
                        view.SortDescriptions.Add(new SortDescription("SignalStrength", ListSortDirection.Descending));
                    }
                    else
                    {
                        view.SortDescriptions.Add(new SortDescription("SignalStrength", ListSortDirection.Ascending));
                    }
                    break;
            }

            // filter the links
            for (int i = 0; i < SharedController.controller.LinksMasterList.Count; i++)
            {
                if (!LinkTypeFilter.Predicate(SharedController.controller.LinksMasterList[i]))
                {
                    list.Remove(SharedController.controller.LinksMasterList[i]);
                }
            }
        }

        /// <summary>
        /// The member names are the values expected in a column header's Tag, because the sort
        /// click handlers parse Tag with Enum.Parse.
        /// </summary>
        public enum ColumnSort { SignalStrength, Name, ID, None }
        /// <summary>
        /// Header and adorner of the current sort. The click handler uses them to remove the old
        /// arrow and to decide whether a repeated click flips the direction.
        /// </summary>
        public GridViewColumnHeader CtrlViewSortCol = null;
        public SortAdorner CtrlViewSortAdorner = null;
        public ListSortDirection CtrlSortDirection = ListSortDirection.Ascending;
        public IFilter CtrlTypeFilter { get; set; }
        public ICommand CtrlFilterCommand { get; private set; }
        // Column to sort by
        public ColumnSort CtrlColumnToSort { get; set; }

        public GridViewColumnHeader LinkViewSortCol = null;
        public SortAdorner LinkViewSortAdorner = null;
        public ListSortDirection LinkSortDirection = ListSortDirection.Ascending;
        public IFilter LinkTypeFilter { get; set; }
        public ICommand LinkFilterCommand { get; private set; }
        private ColumnSort LinkColumnToSort { get; set; }

        private void sortColumn_Click(object sender, RoutedEventArgs e)
        {
            // Add Sort Glyph
            GridViewColumnHeader column = sender as GridViewColumnHeader;

            // Column to sort and state
            string sortBy = column.Tag.ToString();
            // Enum.Parse throws ArgumentException if Tag holds a name that is not in ColumnSort.
            CtrlColumnToSort = (ColumnSort)Enum.Parse(typeof(ColumnSort), sortBy);

            // Remove old arrow/highlight
            if (CtrlViewSortCol != null)
            {
                AdornerLayer.GetAdornerLayer(CtrlViewSortCol).Remove(CtrlViewSortAdorner);
                relayList.Items.SortDescriptions.Clear();
            }

            // Each click starts at Ascending and flips to Descending only when the same header is
            // clicked while its arrow shows Ascending. Clicking Name three times gives Ascending,
            // Descending, Ascending; switching to another column always starts at Ascending.
            CtrlSortDirection = ListSortDirection.Ascending;
            if (CtrlViewSortCol == column && CtrlViewSortAdorner.Direction == CtrlSortDirection)
            {
                CtrlSortDirection = ListSortDirection.Descending;
            }

            // Set new arrow/highlight
            CtrlViewSortCol = column;
            CtrlViewSortAdorner = new SortAdorner(CtrlViewSortCol, CtrlSortDirection);
            AdornerLayer.GetAdornerLayer(CtrlViewSortCol).Add(CtrlViewSortAdorner);
            // The sort is also added to relayList.Items, but UpdateCtrlList then replaces
            // ItemsSource and builds the final sort from CtrlColumnToSort and CtrlSortDirection.
            relayList.Items.SortDescriptions.Add(new SortDescription(sortBy, CtrlSortDirection));

            UpdateCtrlList();
        }

        private void sortLinkColumn_Click(object sender, RoutedEventArgs e)
        {
            // Add Sort Glyph
            GridViewColumnHeader column = sender as GridViewColumnHeader;

            // Column to sort and state
            string sortBy = column.Tag.ToString();
            // Same rules as sortColumn_Click, applied to the link list with LinkColumnToSort,
            // LinkSortDirection and UpdateLinkList.
            LinkColumnToSort = (ColumnSort)Enum.Parse(typeof(ColumnSort), sortBy);

            // Remove old arrow/highlight
            if (LinkViewSortCol != null)
            {
                AdornerLayer.GetAdornerLayer(LinkViewSortCol).Remove(LinkViewSortAdorner);
                linkList.Items.SortDescriptions.Clear();
            }

            LinkSortDirection = ListSortDirection.Ascending;
            if (LinkViewSortCol == column && LinkViewSortAdorner.Direction == LinkSortDirection)
            {
                LinkSortDirection = ListSortDirection.Descending;
            }

            // Set new arrow/highlight
            LinkViewSortCol = column;
            LinkViewSortAdorner = new SortAdorner(LinkViewSortCol, LinkSortDirection);
            AdornerLayer.GetAdornerLayer(LinkViewSortCol).Add(LinkViewSortAdorner);
            linkList.Items.SortDescriptions.Add(new SortDescription(sortBy, LinkSortDirection));

            UpdateLinkList();
        }

        /// <summary>
        /// Both properties raise PropertyChanged with their own name on every set, even when the
        /// value is unchanged.
        /// </summary>
        public String ErrorMsg
        {
            get { return _errorMsg; }
            set { _errorMsg = value; OnPropertyChanged("ErrorMsg"); }
        }
        public String Msg
        {
            get { return _msg; }
            set { _msg = value; OnPropertyChanged("Msg"); }
        }
        public event PropertyChangedEventHandler PropertyChanged;
        public void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
        private String _errorMsg;
        private static System.Timers.Timer MsgTimer;

        /// <summary>
        /// The walk-through popups form a chain: each handler hides every popup and shows a
        /// neighbour, with the left button going back and the right going forward. The introductory
        /// chain runs mainInstructions, blackExplain, blueExplain, walkThruEndExplain,
        /// findControllers, and responds only while initialWalkThruDone is false.
        /// </summary>
        private void mainInstructionsWalkThru_MouseDown(object sender, MouseButtonEventArgs e)
        {
            if (SharedController.controller.walkThroughMode == true)
            {
                if (initialWalkThruDone==false)
                {
                    hideAllWalkThruPopups();
                    blackExplainWalkThru.Visibility = Visibility.Visible;
                }
            }

        }

        private void blackExplainWalkThru_MouseDown(object sender, MouseButtonEventArgs e)
        {
            hideAllWalkThruPopups();
            blueExplainWalkThru.Visibility = Visibility.Visible;
        }

        private void blueExplainWalkThru_MouseDown_Left(object sender, MouseButtonEventArgs e)
        {
            if (SharedController.controller.walkThroughMode == true)
            {
                if (initialWalkThruDone == false)
                {
                    hideAllWalkThruPopups();
                    blackExplainWalkThru.Visibility = Visibility.Visible;
                }
            }
        }

        private void blueExplainWalkThru_MouseDown_Right(object sender, MouseButtonEventArgs e)
        {
            if (SharedController.controller.walkThroughMode == true)
            {
                if (initialWalkThruDone == false)
                {
                    hideAllWalkThruPopups();
                    walkThruEndExplain.Visibility = Visibility.Visible;
                }
            }
        }

        private void walkThruEndExplain_MouseDown_Left(object sender, MouseButtonEventArgs e)
        {
            if (SharedController.controller.walkThroughMode == true)
            {
                if (initialWalkThruDone == false)
                {
                    hideAllWalkThruPopups();
                    blueExplainWalkThru.Visibility = Visibility.Visible;
                }
            }
        }

        private void walkThruEndExplain_MouseDown_Right(object sender, MouseButtonEventArgs e)
        {
            if (SharedController.controller.walkThroughMode == true)
            {
                if (initialWalkThruDone == false)
                {
                    hideAllWalkThruPopups();
                    findControllersWalkThru.Visibility = Visibility.Visible;
                }
            }
        }
        /// <summary>
        /// The link steps respond only while gotLinksAndParamsWalkThruDone is false; this step also
        /// hides controllerWorkspaceBorder.
        /// </summary>
        private void addedToWorkspaceWalkThru_MouseDown_Right(object sender, MouseButtonEventArgs e)
        {
            if (SharedController.controller.walkThroughMode == true)
            {
                if (gotLinksAndParamsWalkThruDone == false)
                {
                    hideAllWalkThruPopups();
                    selectControllerWalkThru.Visibility = Visibility.Visible;
                    controllerWorkspaceBorder.Visibility = Visibility.Hidden;
                }
            }
        }

        private void numberOfLinksWalkThru_MouseDown_Left(object sender, MouseButtonEventArgs e)
        {
            if (SharedController.controller.walkThroughMode == true)
            {
                if (gotLinksAndParamsWalkThruDone == false)
                {
                    hideAllWalkThruPopups();
                    selectControllerWalkThru.Visibility = Visibility.Visible;
                }
            }
        }

        private void numberOfLinksWalkThru_MouseDown_Right(object sender, MouseButtonEventArgs e)
        {
            if (SharedController.controller.walkThroughMode == true)
            {
                if (gotLinksAndParamsWalkThruDone == false)
                {
                    hideAllWalkThruPopups();
                    addLinkWalkThru.Visibility = Visibility.Visible;
                }
            }
        }

        private void addLinkWalkThru_MouseDown_Left(object sender, MouseButtonEventArgs e)
        {
            if (SharedController.controller.walkThroughMode == true)
            {
                if (gotLinksAndParamsWalkThruDone == false)
                {
                    hideAllWalkThruPopups();
                    numberOfLinksWalkThru.Visibility = Visibility.Visible;
                }
            }
        }

        /// <summary>
        /// The configuration and security steps have no flag guard and respond whenever
        /// walk-through mode is on. They run doneLinking, configTab, parameters, uploadParameters,
        /// and then confirmUpload, securityTab, saveProject.
        /// </summary>
        private void doneLinkingWalkThru_MouseDown_Right(object sender, MouseButtonEventArgs e)
        {
            if (SharedController.controller.walkThroughMode == true)
            {
                hideAllWalkThruPopups();
                configTabExplainWalkThru.Visibility = Visibility.Visible;
            }
        }

        private void configTabExplainWalkThru_MouseDown_Left(object sender, MouseButtonEventArgs e)
        {
            if (SharedController.controller.walkThroughMode == true)
            {
                hideAllWalkThruPopups();
                doneLinkingWalkThru.Visibility = Visibility.Visible;
            }
        }

        private void configTabExplainWalkThru_MouseDown_Right(object sender, MouseButtonEventArgs e)
        {
            if (SharedController.controller.walkThroughMode == true)
            {
                hideAllWalkThruPopups();
                parametersExplainWalkThru.Visibility = Visibility.Visible;
            }
        }

        private void parametersExplainWalkThru_MouseDown_Left(object sender, MouseButtonEventArgs e)
        {
            if (SharedController.controller.walkThroughMode == true)
            {
                hideAllWalkThruPopups();
                configTabExplainWalkThru.Visibility = Visibility.Visible;
            }
        }

        private void parametersExplainWalkThru_MouseDown_Right(object sender, MouseButtonEventArgs e)
        {
            if (SharedController.controller.walkThroughMode == true)
            {
                hideAllWalkThruPopups();
                uploadParametersWalkThru.Visibility = Visibility.Visible;
            }
        }

        private void confirmUploadParametersWalkThru_MouseDown_Left(object sender, MouseButtonEventArgs e)
        {
            if (SharedController.controller.walkThroughMode == true)
            {
                hideAllWalkThruPopups();
                uploadParametersWalkThru.Visibility = Visibility.Visible;
            }
        }

        private void confirmUploadParametersWalkThru_MouseDown_Right(object sender, MouseButtonEventArgs e)
        {
            if (SharedController.controller.walkThroughMode == true)
            {
                hideAllWalkThruPopups();
                securityTabExplainWalkThru.Visibility = Visibility.Visible;
            }
        }

        private void securityTabExplainWalkThru_MouseDown_Left(object sender, MouseButtonEventArgs e)
        {
            if (SharedController.controller.walkThroughMode == true)
            {
                hideAllWalkThruPopups();
                confirmUploadParametersWalkThru.Visibility = Visibility.Visible;
            }
        }

        private void securityTabExplainWalkThru_MouseDown_Right(object sender, MouseButtonEventArgs e)
        {
            if (SharedController.controller.walkThroughMode == true)
            {
                hideAllWalkThruPopups();
                saveProjectWalkThru.Visibility = Visibility.Visible;
            }
        }

        /// <summary>
        /// Ends the tour without confirmation once finishedWalkThru is clicked;
        /// endWalkThruButton_Click does the same after asking.
        /// </summary>
        private void finishedWalkThru_MouseDown(object sender, MouseButtonEventArgs e)
        {
            if (SharedController.controller.walkThroughMode && okToEndWalkThru == true)
            {
                hideAllWalkThruPopups();
                SharedController.controller.walkThroughMode = false;
                endWalkThruButton.Visibility = Visibility.Hidden;
            }
        }

        private void endWalkThruButton_Click(object sender, RoutedEventArgs e)
        {
            MessageBoxResult result = MessageBox.Show("Are you sure you want to end Walk Through Mode?\nYou will have to close and restart Navigan in order to go back to the Walk Through.", "Ending Walk Through Mode", MessageBoxButton.OKCancel, MessageBoxImage.Warning);
            if (result == MessageBoxResult.OK)
            {
                // Clearing walkThroughMode stops every guarded handler from responding. The popups
                // and the end button are then hidden.
                SharedController.controller.walkThroughMode = false;
                hideAllWalkThruPopups();
                endWalkThruButton.Visibility = Visibility.Hidden;
                MessageBox.Show("Exited out of Walk Through Mode.", "Ended Walk Through Mode", MessageBoxButton.OK, MessageBoxImage.Information);
            }
        }

        /// <summary>
        /// Only popups in walkThruList are affected, so a new popup must be added in
        /// initializeWalkThruList or it stays visible across steps.
        /// </summary>
        public void hideAllWalkThruPopups()
        {
            foreach (StackPanel explainPopUp in walkThruList)
            {
                if (explainPopUp.Visibility == Visibility.Visible)
                {
                    explainPopUp.Visibility = Visibility.Hidden;
                }
            }
        }

        private void initializeWalkThruList()
        {
            walkThruList.Add(mainInstructionsWalkThru);
            walkThruList.Add(blackExplainWalkThru);
            walkThruList.Add(blueExplainWalkThru);
            walkThruList.Add(walkThruEndExplain);
            walkThruList.Add(findControllersWalkThru);
            walkThruList.Add(addedToWorkspaceWalkThru);
            walkThruList.Add(selectControllerWalkThru);
            walkThruList.Add(numberOfLinksWalkThru);
            walkThruList.Add(addLinkWalkThru);
            walkThruList.Add(doneLinkingWalkThru);
            walkThruList.Add(configTabExplainWalkThru);
            walkThruList.Add(parametersExplainWalkThru);
            walkThruList.Add(uploadParametersWalkThru);
            walkThruList.Add(confirmUploadParametersWalkThru);
            walkThruList.Add(securityTabExplainWalkThru);
            walkThruList.Add(saveProjectWalkThru);
            walkThruList.Add(finishedWalkThru);
            // These popups belong to the child windows, which is why the constructor creates
            // addNewRelays and addNewSensorWindow before calling this method.
            walkThruList.Add(addNewRelays.mainControllersWalkThru);
            walkThruList.Add(addNewRelays.blinkExplainWalkThru);
            walkThruList.Add(addNewRelays.signalStrengthExplainWalkThru);
            walkThruList.Add(addNewRelays.logicalNameExplainWalkThru);
            walkThruList.Add(addNewRelays.locateExplainWalkThru);
            walkThruList.Add(addNewRelays.IDExplainWalkThru);
            walkThruList.Add(addNewRelays.modelExplainWalkThru);
            walkThruList.Add(addNewRelays.clickLocateToToggleLabel);
            walkThruList.Add(addNewRelays.enterLogicalNameWalkThru);
            walkThruList.Add(addNewRelays.clickAddDevicesWalkThru);
            walkThruList.Add(addNewSensorWindow.addSensorMainWalkThru);
            walkThruList.Add(addNewSensorWindow.signalStrengthExplainWalkThru);
            walkThruList.Add(addNewSensorWindow.nameSensorWalkThru);
            walkThruList.Add(addNewSensorWindow.selectSensorTypeWalkThru);
            walkThruList.Add(addNewSensorWindow.linkSelectedSensorWalkThru);
            walkThruList.Add(addNewSensorWindow.linkSuccessfulSensorWalkThru);
        }

        /// <summary>
        /// false removes the RenderTransform from the logo image, taking the animations with it.
        /// true builds a new group on each call: a 0 to 45 degree rotation and an 8 to -8 vertical
        /// bounce, each one second per leg, auto-reversing forever with sine easing.
        /// </summary>
        public void AnimateDolphin(bool active)
        {
            if (!active)
            {
                renlezoWhiteLogoImage.RenderTransform = null;
                return;
            }

            // Wiggle!
            RotateTransform rt = new RotateTransform();
            DoubleAnimation animation = new DoubleAnimation();
            animation.AutoReverse=true;
            animation.From = 0;
            animation.To = 45;
            animation.RepeatBehavior = RepeatBehavior.Forever;
            animation.Duration = TimeSpan.FromSeconds(1);
            animation.EasingFunction = new SineEase() { EasingMode = EasingMode.EaseInOut };
            rt.BeginAnimation(System.Windows.Media.RotateTransform.AngleProperty, animation);

            // Bounce!
            TranslateTransform tt = new TranslateTransform();
            animation = new DoubleAnimation();
            animation.AutoReverse = true;
            animation.From = 8;
            animation.To = -8;
            animation.RepeatBehavior = RepeatBehavior.Forever;
            animation.Duration = TimeSpan.FromSeconds(1);
            // The negative BeginTime starts the bounce half a second into its cycle, offsetting it
            // from the rotation by half a leg.
            animation.BeginTime = TimeSpan.FromSeconds(-.5);
            animation.EasingFunction = new SineEase() { EasingMode = EasingMode.EaseInOut };
            tt.BeginAnimation(System.Windows.Media.TranslateTransform.YProperty, animation);

            // Rotation is applied before translation, so the bounce moves the image straight up
            // and down on screen whatever its current angle.
            TransformGroup tg = new TransformGroup();
            tg.Children.Add(rt);
            tg.Children.Add(tt);
            renlezoWhiteLogoImage.RenderTransform = tg;
        }

        private void setMaxLightLevelCurrent_Click(object sender, RoutedEventArgs e)
        {
            SetMaxLightLevel(useMax: false);
        }

        private void setMaxLightLevelMax_Click(object sender, RoutedEventArgs e)
        {
            SetMaxLightLevel(useMax: true);
        }

        /// <summary>
        /// Any selected controller with a supporting config type makes the menu entry visible;
        /// SetMaxLightLevel then requires all of them to support it.
        /// </summary>
        private bool CanSetMaxLightLevel()
        {
            return SelectedControllers.Any(pc => pc.ConfigList is LEDR1200Config || pc.ConfigList is LEDR1300Config || pc.ConfigList is LEDR1310Config);
        }

        private void SetMaxLightLevel(bool useMax)
        {
            // Check that we're only trying to do this on supported controllers
            IEnumerable<PhyController> pcs = SelectedControllers;
            foreach (PhyController pc in pcs)
            {
                if (!(pc.ConfigList is LEDR1300Config || pc.ConfigList is LEDR1310Config || pc.ConfigList is LEDR1200Config))
                {
                    DisplayErrorMessage("Not all selected controllers support configurable maximum light levels.", "Set Maximum Light Level Failure");
                    return;
                }
            }

            // Calculate what we're setting it to
            double value;
            // The value written is either 10000 or the mean CurrentVoltage of the online selected
            // controllers times 1000. For example, readings of 5.0 and 7.0 give 12 * 1000 / 2 =
            // 6000. Offline controllers and those without a reading are left out of the mean but
            // still receive the value; with no readings at all, nothing changes.
            if (useMax)
            {
                value = 10000;
            }
            else
            {
                int readingCount = 0;
                value = 0;
                foreach (PhyController pc in pcs)
                {
                    if (!pc.online) { continue; }
                    double? voltage = ((DDS_D24000)pc.Device).CurrentVoltage;
                    if (voltage.HasValue)
                    {
                        readingCount++;
                        value += voltage.Value;
                    }
                }

                if (readingCount == 0)
                {
                    DisplayErrorMessage("No current voltage data was available for any of the selected controllers.", "Set Maximum Light Level Failure");
                    return;
                }
                value = value * 1000.0 / readingCount;
            }

            // Change the parameter
            foreach (PhyController pc in pcs)
            {
                // ChMaxVoltage is set through the config class that matches the productID group; a
                // controller whose ID is in no group keeps its value. uploadSelectedButton_Click
                // is then called with null arguments, which it never reads. It uploads only
                // controllers with NeedsUpload set that need no refresh or verify.
                if (pc.productID == 40 || pc.productID == 47 || pc.productID == 46 || pc.productID == 56 || pc.productID == 57 || pc.productID == 58 || pc.productID == 59 || pc.productID == 60)
                {
                    ((LEDR1300Config)pc.ConfigList).ChMaxVoltage = value;
                }
                else if (pc.productID == 25 || pc.productID == 26 || pc.productID == 29 || pc.productID == 30 || pc.productID == 31)
                {
                    ((LEDR1200Config)pc.ConfigList).ChMaxVoltage = value;
                }
                else if (pc.productID == 61 || pc.productID == 62 || pc.productID == 63 || pc.productID == 90)
                {
                    ((LEDR1310Config)pc.ConfigList).ChMaxVoltage = value;
                }
            }

            // Upload the parameters
            uploadSelectedButton_Click(null, null);
        }

        private void massLocateMenuItem_Click(object sender, RoutedEventArgs e)
        {
            IEnumerable<PhyController> targets = SelectedControllers;
            // Toggle is sent to every selected controller in order, without a ping; e.Handled
            // stops the menu click from bubbling further.
            App.RunActivity(() =>
            {
                foreach (PhyController pc in targets)
                {
                    SharedController.controller.Toggle(pc.Password, pc.RelayID);
                }
            });
            e.Handled = true;
        }

        private void relayListRename_Click(object sender, RoutedEventArgs e)
        {
            MassRename renamer = new MassRename();

            bool? results = App.DisplayModalWindow(renamer);
            if (results != true)
            {
                return;
            }

            string controllerName = renamer.ControllerName;
            bool nameNumbers = renamer.AutoNumber;

            int currentNumber = 0;

            // With auto-numbering, the trailing digits of the entered name become the starting
            // number, so "Room12" gives root "Room" and starts at 12. A name without trailing
            // digits starts at 0: "Hall" yields Hall0, Hall1 and so on.
            if (nameNumbers)
            {
                int nameRoot_end = controllerName.Length;
                while(nameRoot_end > 0 && '0' <= controllerName[nameRoot_end - 1] && controllerName[nameRoot_end - 1] <= '9')
                {
                    nameRoot_end--;
                }
                if (nameRoot_end < controllerName.Length)
                {
                    currentNumber = int.Parse(controllerName.Substring(nameRoot_end), NumberFormatInfo.InvariantInfo);
                    controllerName = controllerName.Substring(0, nameRoot_end);
                }
            }

            // Names held by controllers outside the selection are reserved, so numbering skips
            // them. If another controller is "Room13", three selected rows become Room12, Room14
            // and Room15. Names currently held by selected rows may be reused.
            HashSet<PhyControllerGUI> renamedControllers = new HashSet<PhyControllerGUI>();
            foreach(PhyControllerGUI pc in relayList.SelectedItems)
            {
                renamedControllers.Add(pc);
            }

            HashSet<string> takenNames = new HashSet<string>();
            foreach (var item in SharedController.controller.ControllerWorkingListGUI)
            {
                if (!renamedControllers.Contains(item))
                {
                    takenNames.Add(item.controllerName);
                }
            }

            foreach (PhyControllerGUI pc in relayList.SelectedItems)
            {
                if (nameNumbers)
                {
                    string proposedName;
                    while (true)
                    {
                        proposedName = string.Format(CultureInfo.InvariantCulture, "{0}{1}", controllerName, currentNumber);
                        if (!takenNames.Contains(proposedName))
                        {
                            break;
                        }
                        else
                        {
                            currentNumber++;
                        }
                    }
                    pc.controllerName = proposedName;
                    currentNumber++;
                }
                else
                {
                    // Without auto-numbering, every selected row gets the identical name.
                    pc.controllerName = controllerName;
                }
            }
            e.Handled = true;
        }
    }
}
