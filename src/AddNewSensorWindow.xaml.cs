/*
 * The Add Links window lists the sensors and switches that the teach-in manager has heard while
 * learning. Link adds each selected one to the controller on screen (relay), uploads the links if
 * the controller answers and refreshes the link view, as the main window's Unlink does. The window
 * is created once and hidden rather than closed, and hiding it ends learning.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Globalization;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using WPFPageSwitch.Links;

namespace WPFPageSwitch
{
    /// <summary>
    /// Interaction logic for AddNewSensorWindow.xaml
    /// </summary>
    public partial class AddNewSensorWindow : Window
    {
        /// <summary>
        /// The controller that links are added to; the main window sets it on every selection.
        /// </summary>
        public PhyController relay;

        public AddNewSensorWindow()
        {
            InitializeComponent();
            sensorList.ItemsSource = SharedController.controller.TeachInManager.AvailableLinks;
        }

        public void UpdateLinks(byte currentNumberOfLinks, byte numOfEmptyLinks, ObservableCollection<LinkDescriptor> links)
        {
            currentNumberOfLinksLabel.Content = "Current Number of Links: " + currentNumberOfLinks;
            emptyLinkSlotsLabel.Content = "Empty Link Slots: " + numOfEmptyLinks;
        }

        private void sensorList_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            itemsToBeLinkedLabel.Foreground = Brushes.Black;
            itemsToBeLinkedLabel.Content = "Number of items to link: " + sensorList.SelectedItems.Count;
        }

        // Only ambiguous links can change type; the list offers "Single Rocker" and "Key Card".
        private void sensorType_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            ComboBox box = sender as ComboBox;
            if (box.DataContext is LinkDescriptor ld)
            {
                ld.UpdateTypeChange(box.SelectedItem as string);
            }
        }

        private void linkButton_Click(object sender, RoutedEventArgs e)
        {
            StringBuilder builder = null;

            foreach (LinkDescriptor ld in sensorList.SelectedItems)
            {
                string error_msg = relay.Links.AddLink(ld.ID, ld.EEP, ld.LinkType);
                if (error_msg != null)
                {
                    if (builder == null)
                    {
                        builder = new StringBuilder();
                        builder.Append("Some of the requested links could not be added because:\n");
                    }
                    builder.AppendFormat("\n{0}", error_msg);
                }
            }

            if (builder != null)
            {
                SharedMainWindow.mainWindow.DisplayWarningMessage(builder.ToString(), "Link Addition Warning");
            }

            // Same path as the main window's Unlink: an offline controller keeps its new links
            // for a later Upload.
            PhyController pc = relay;
            SharedMainWindow.mainWindow.PerformOnlineCheck(pc);
            if (pc.online)
            {
                string error_msg = null;
                App.RunActivity(() =>
                {
                    error_msg = SharedController.controller.UploadLinks(pc);
                    SharedController.controller.ApplyChanges(pc, DeviceChanges.Links);
                });

                if (error_msg != null)
                {
                    SharedMainWindow.mainWindow.DisplayErrorMessage(
                        string.Format(CultureInfo.CurrentCulture, "One or more Links were not added successfully to {0} {1}. Use \"Upload\" button to complete processing.",
                            pc.getDeviceType(), pc.RelayID.ToString("X8", CultureInfo.InvariantCulture)),
                        "Link Addition Error");
                }
            }

            SharedController.controller.relayLinksToViewableLinks(pc);

            // Linking ends this window's part of the tour; the main window continues with
            // doneLinkingWalkThru.
            if (SharedController.controller.walkThroughMode && !SharedMainWindow.mainWindow.addedLinksWalkThruDone)
            {
                SharedMainWindow.mainWindow.hideAllWalkThruPopups();
                linkSuccessfulSensorWalkThru.Visibility = Visibility.Visible;
                SharedMainWindow.mainWindow.doneLinkingWalkThru.Visibility = Visibility.Visible;
                SharedMainWindow.mainWindow.addedLinksWalkThruDone = true;
            }
        }

        /// <summary>
        ///  Hiding instead of closing, so the window can be shown again; learning stops.
        /// </summary>
        protected override void OnClosing(CancelEventArgs e)
        {
            e.Cancel = true;
            if (App.InActivity) { return; }

            Hide();
            SharedController.controller.TeachInManager.IsLearning = false;
            base.OnClosing(e);
        }

        #region walkthru events
        private void ShowWalkThru(StackPanel next)
        {
            if (SharedController.controller.walkThroughMode && !SharedMainWindow.mainWindow.addedLinksWalkThruDone)
            {
                SharedMainWindow.mainWindow.hideAllWalkThruPopups();
                next.Visibility = Visibility.Visible;
            }
        }

        private void addSensorMainWalkThru_MouseDown_Right(object sender, MouseButtonEventArgs e) { ShowWalkThru(signalStrengthExplainWalkThru); }
        private void signalStrengthExplainWalkThru_MouseDown_Left(object sender, MouseButtonEventArgs e) { ShowWalkThru(addSensorMainWalkThru); }
        private void signalStrengthExplainWalkThru_MouseDown_Right(object sender, MouseButtonEventArgs e) { ShowWalkThru(nameSensorWalkThru); }
        private void nameSensorWalkThru_MouseDown_Left(object sender, MouseButtonEventArgs e) { ShowWalkThru(signalStrengthExplainWalkThru); }
        private void nameSensorWalkThru_MouseDown_Right(object sender, MouseButtonEventArgs e) { ShowWalkThru(selectSensorTypeWalkThru); }
        private void selectSensorTypeWalkThru_MouseDown_Left(object sender, MouseButtonEventArgs e) { ShowWalkThru(nameSensorWalkThru); }
        private void selectSensorTypeWalkThru_MouseDown_Right(object sender, MouseButtonEventArgs e) { ShowWalkThru(linkSelectedSensorWalkThru); }
        private void linkSelectedSensorWalkThru_MouseDown_Left(object sender, MouseButtonEventArgs e) { ShowWalkThru(selectSensorTypeWalkThru); }
        #endregion
    }
}
