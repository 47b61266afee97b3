/*
 * Lists the controllers a search has found and lets the user sort, filter, identify and name them.
 * It then copies the selected ones into the shared working list. A search runs through
 * findMoreRelays_Click, either from the button or once on activation when needsEnumeration is set.
 * It then fixes the sort on signal strength and calls UpdateList, which sort clicks, filter
 * changes and slider changes also reach. UpdateList rebuilds the shown list from
 * SharedController.controller.FoundControllerListGUI each time, sorted by columnToSort and
 * sortDirection. The window is hidden rather than closed, so the same instance and its fields
 * survive between uses, and a chain of walkthrough popups steps forward on right-click and back on
 * left-click.
 */
using System;
using System.ComponentModel;
using System.IO.Ports;
using System.Windows;
using System.Windows.Data;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using WPFPageSwitch.Filters;
using WPFPageSwitch.Filters.Controls;
using System.Collections.Generic;
using Microsoft.Practices.Composite.Presentation.Commands;
using System.Collections.ObjectModel;
using System.Linq;
using System.Globalization;

namespace WPFPageSwitch
{
    /// <summary>
    /// Interaction logic for AddNewRelays.xaml
    /// </summary>
    public partial class AddNewRelays : Window
    {
        /// <summary>
        /// Members must match the Tag strings on the column headers, because sortColumn_Click
        /// parses the clicked header's Tag into this type by name.
        /// </summary>
        private enum ColumnSort { SignalStrength, ID, Name, None };

        /// <summary>
        /// When set before the window is activated, OnActivated clears it and starts one search, so
        /// later activations do not search again until it is set again.
        /// </summary>
        public bool needsEnumeration;
         
        /// <summary>
        /// FilterCommand and TypeFilter are set before InitializeComponent because they raise no
        /// change notification, so anything the XAML binds to them has to find them as it loads.
        /// The DragDelta handler is added with handledEventsToo set to true so it still runs after
        /// a column header's thumb has marked the event handled.
        /// </summary>
        public AddNewRelays()
        {
            FilterCommand = new DelegateCommand<FilterSelectedEventArgs>(FilterUpdate);
            TypeFilter = new ControllerFilter();
            this.InitializeComponent();
            stackPanelSpinner.Children.Add(spinner);
            relayList.AddHandler(System.Windows.Controls.Primitives.Thumb.DragDeltaEvent, new System.Windows.Controls.Primitives.DragDeltaEventHandler(Thumb_DragDelta), true);
        }

        protected override void OnActivated(EventArgs e)
        {
            base.OnActivated(e);

            if (needsEnumeration)
            {
                // Cleared before the search is called so each setting of the flag leads to exactly
                // one search.
                needsEnumeration = false; 
                // The click handler reads neither its sender nor its arguments, so nulls are
                // passed.
                findMoreRelays_Click(null, null); 
            }
        }

        #region filter controls for controllers window

        public IFilter TypeFilter { get; set; }
        public ICommand FilterCommand { get; private set; }

        private void FilterUpdate(FilterSelectedEventArgs args)
        {
            // Only apply and remove events rebuild the list; other filter events leave it as it
            // is.
            if (args.IsApply || args.IsRemove)
            {
                UpdateList();
            }
        }
        #endregion


        #region controll sorting controls


        private void RelaysWindow_Loaded(object sender, RoutedEventArgs e)
        {
            // sortDirection still holds its default here, Ascending, unless a sort has already run
            // on this reused window instance.
            GridViewFilter.AddSortGlyph(TypeColumn.Header as GridViewColumnHeader, sortDirection, SharedMainWindow.mainWindow.EmptyFilterImage);
        }

        /// <summary>
        /// Runs its work on the list's dispatcher through a blocking Invoke. It resets the busy
        /// cursor and the search controls on this window and the main window. It then applies the
        /// same signal-strength sort as a finished search before rebuilding the list.
        /// </summary>
        private void DisplayControllerList(bool display)
        {
            relayList.Dispatcher.Invoke(
                    new Action(delegate()
                    {
                        Mouse.OverrideCursor = null;
                        findRelays.IsEnabled = true;
                        SharedMainWindow.mainWindow.findRelaysButton.IsEnabled = true;
                        stackPanelSpinner.Visibility = Visibility.Hidden ;
                        pleaseWaitLabel.Visibility = Visibility.Hidden;

                        GridViewColumnHeader col = signalStrengthHeader.Header as GridViewColumnHeader;
                        // The header's Tag gives the property name used for the list's own sort
                        // description.
                        string sortBy = col.Tag.ToString();
                        columnToSort = ColumnSort.SignalStrength;


                        // The old glyph is removed first so it does not stay on the previously
                        // sorted header.
                        if (listViewSortCol != null)
                            {
                                AdornerLayer.GetAdornerLayer(listViewSortCol).Remove(listViewSortAdorner);
                                relayList.Items.SortDescriptions.Clear();
                            }

                            sortDirection = ListSortDirection.Descending;


                            listViewSortCol = col;
                            listViewSortAdorner = new SortAdorner(listViewSortCol, sortDirection);
                            AdornerLayer.GetAdornerLayer(listViewSortCol).Add(listViewSortAdorner);
                            relayList.Items.SortDescriptions.Add(new SortDescription(sortBy, sortDirection));

                        columnToSort = ColumnSort.SignalStrength;
                        // UpdateList reads columnToSort and sortDirection, so both must be set
                        // before it runs.
                        UpdateList();
                    }));
        }

        /// <summary>
        /// Header that currently carries the sort glyph, and that glyph; both are null until the
        /// first sort, which is why every removal is guarded.
        /// </summary>
        GridViewColumnHeader listViewSortCol = null;
        SortAdorner listViewSortAdorner = null;
        private ListSortDirection sortDirection;
        /// <summary>
        /// Chooses the sort keys UpdateList applies; it starts as SignalStrength, the enum's first
        /// member.
        /// </summary>
        private ColumnSort columnToSort { get; set; }
        /// <summary>
        /// Narrowest width, in device-independent units, that a column may be dragged to;
        /// Thumb_DragDelta enforces it.
        /// </summary>
        private const uint minColumnWidth = 20;

        /// <summary>
        /// The header's Tag must name a ColumnSort member, or Enum.Parse throws. A click defaults
        /// to ascending, and only a repeat click on the column already sorted ascending switches to
        /// descending. For example, clicking ID three times gives ascending, descending and then
        /// ascending again, because the third click finds a descending adorner.
        /// </summary>
        private void sortColumn_Click(object sender, RoutedEventArgs e)
        {
            GridViewColumnHeader column = (sender as GridViewColumnHeader);
            string sortBy = column.Tag.ToString();
            columnToSort = (ColumnSort)Enum.Parse(typeof(ColumnSort), sortBy);
            if (listViewSortCol != null)
            {
                AdornerLayer.GetAdornerLayer(listViewSortCol).Remove(listViewSortAdorner);
                relayList.Items.SortDescriptions.Clear();
            }

            sortDirection = ListSortDirection.Ascending;


            // listViewSortAdorner is read only when the same column is clicked again, so it has
            // been set by then.
            if (listViewSortCol == column && listViewSortAdorner.Direction == sortDirection)
                sortDirection = ListSortDirection.Descending;

            listViewSortCol = column;
            listViewSortAdorner = new SortAdorner(listViewSortCol, sortDirection);
            AdornerLayer.GetAdornerLayer(listViewSortCol).Add(listViewSortAdorner);
            relayList.Items.SortDescriptions.Add(new SortDescription(sortBy, sortDirection));

            UpdateList();
        }

        /// <summary>
        /// Created with the window; the constructor places it in stackPanelSpinner, whose
        /// visibility shows or hides it.
        /// </summary>
        private LoadingAnimation spinner = new LoadingAnimation();

        private void RangeSliderChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            // Slider events can arrive during InitializeComponent, before stackPanelSpinner is
            // assigned, hence the null check. While a search shows the spinner, the list is left
            // alone.
            if (stackPanelSpinner != null && stackPanelSpinner.IsVisible != true)
            {
                DisplayControllerList(true);
            }
        }

        /// <summary>
        /// Copies the found list into a new collection so that removing filtered items leaves the
        /// shared list intact. It binds the copy and sorts through its default view, rebuilding
        /// that view's sort from columnToSort and sortDirection on every call.
        /// </summary>
        private void UpdateList()
        {
            var list = new ObservableCollection<PhyControllerGUI>(SharedController.controller.FoundControllerListGUI);
            


            relayList.ItemsSource = list;
            
            CtrlView = (CollectionView)CollectionViewSource.GetDefaultView(relayList.ItemsSource);
            CtrlView.SortDescriptions.Clear();


            // ID and Name sort on their own field in the chosen direction, then by SignalStrength
            // ascending among equal values. The SignalStrength case reverses the mapping:
            // Ascending puts the largest value first and Descending the smallest. None leaves the
            // view unsorted.
            switch (columnToSort)
            {
                case ColumnSort.ID:
                    if (sortDirection == ListSortDirection.Ascending)
                    {
                      
                        CtrlView.SortDescriptions.Add(new SortDescription("controllerID", ListSortDirection.Ascending));

                    }
                    else
                    {
                        CtrlView.SortDescriptions.Add(new SortDescription("controllerID", ListSortDirection.Descending));
                    }
                    CtrlView.SortDescriptions.Add(new SortDescription("SignalStrength", ListSortDirection.Ascending));
                    break;
                case ColumnSort.Name:
                    if (sortDirection == ListSortDirection.Ascending)
                    {
                        CtrlView.SortDescriptions.Add(new SortDescription("controllerName", ListSortDirection.Ascending));
                    }
                    else
                    {
                        CtrlView.SortDescriptions.Add(new SortDescription("controllerName", ListSortDirection.Descending));

                    }
                    CtrlView.SortDescriptions.Add(new SortDescription("SignalStrength", ListSortDirection.Ascending));
                    break;
                case ColumnSort.None:
                    break;
                default:
                    if (sortDirection == ListSortDirection.Ascending)
                    {
                        CtrlView.SortDescriptions.Add(new SortDescription("SignalStrength", ListSortDirection.Descending));

                    }
                    else
                    {
                        CtrlView.SortDescriptions.Add(new SortDescription("SignalStrength", ListSortDirection.Ascending));

                    }
                    break;

            }

            // Decided from the count before filtering, so this label appears only when the search
            // found nothing, not when the filter hides every item.
            if (list.Count() == 0)
            {
                noControllersFoundLabel.Visibility = Visibility.Visible;
            }
            else { noControllersFoundLabel.Visibility = Visibility.Hidden; }

            Filtered = false;
            // Iterates the shared list rather than the copy, so removing from the copy inside the
            // loop is allowed. For example, five found with two failing the predicate leaves three
            // shown and the text "3 Controllers found after filtering".
            foreach (PhyControllerGUI ctrl in SharedController.controller.FoundControllerListGUI)
            {
                if (!TypeFilter.Predicate(ctrl))
                {


                    list.Remove(ctrl);

                    Filtered = true;
                }
            }
            if (Filtered)
            {
                
                numberOfControllersFoundLabel.Content = list.Count.ToString(CultureInfo.CurrentCulture) + " Controllers found after filtering";
            }
            else numberOfControllersFoundLabel.Content = list.Count.ToString(CultureInfo.CurrentCulture) + " Controllers found";
        }
        /// <summary>
        /// Whether the last UpdateList removed any item; it only chooses the wording of the count
        /// label.
        /// </summary>
        bool Filtered;
        #endregion

        /// <summary>
        /// Default view of the current ItemsSource, replaced on every UpdateList.
        /// </summary>
        private CollectionView CtrlView;


        /// <summary>
        ///  adds relays to the workspace
        /// </summary>
        private void AddRelaysButton_Click(object sender, RoutedEventArgs e)
        {
            
            // Blank names get the text "Name", which textBox_GotFocus treats as a placeholder and
            // clears when the box gains focus.
            foreach (PhyControllerGUI ctrl in relayList.SelectedItems)
            {
                if (String.IsNullOrWhiteSpace(ctrl.controllerName))
                {
                    ctrl.controllerName = "Name";
                }
                SharedController.controller.ControllerWorkingListGUI.Add(ctrl);
            }

            SharedController.controller.addControllersWindowIsOpen = false;

            // The found list is dropped here, so a new search must fill it before this window
            // lists anything again.
            SharedController.controller.FoundControllerListGUI = null;


                        // In walkthrough mode the added-to-workspace popup is shown unless the
                        // links-and-parameters step is done. The step is then marked done, which
                        // also turns off every walkthrough handler in this window.
                        if (SharedController.controller.walkThroughMode && ! SharedMainWindow.mainWindow.addedToWorkspaceWalkThruDone)
                        {
                            SharedMainWindow.mainWindow.hideAllWalkThruPopups();
                            if (! SharedMainWindow.mainWindow.gotLinksAndParamsWalkThruDone)
                            {
                            SharedMainWindow.mainWindow.controllerWorkspaceBorder.Visibility = Visibility.Visible;
                            SharedMainWindow.mainWindow.addedToWorkspaceWalkThru.Visibility = Visibility.Visible;
                            }
                            SharedMainWindow.mainWindow.addedToWorkspaceWalkThruDone = true;
                        }

            // Resets the main window's controller list to a descending signal-strength sort and
            // moves its glyph, before that window rebuilds its list and display.
            GridViewColumnHeader col = SharedMainWindow.mainWindow.signalStrengthHeader.Header as GridViewColumnHeader;
            string sortBy = col.Tag.ToString();
            SharedMainWindow.mainWindow.CtrlColumnToSort = MainWindow.ColumnSort.SignalStrength;

            if (SharedMainWindow.mainWindow.CtrlViewSortCol != null)
            {
                AdornerLayer.GetAdornerLayer(SharedMainWindow.mainWindow.CtrlViewSortCol).Remove(SharedMainWindow.mainWindow.CtrlViewSortAdorner);
                SharedMainWindow.mainWindow.relayList.Items.SortDescriptions.Clear();
            }

            SharedMainWindow.mainWindow.CtrlSortDirection = ListSortDirection.Descending;
            SharedMainWindow.mainWindow.CtrlViewSortCol = col;
            SharedMainWindow.mainWindow.CtrlViewSortAdorner = new SortAdorner(SharedMainWindow.mainWindow.CtrlViewSortCol, SharedMainWindow.mainWindow.CtrlSortDirection);
            AdornerLayer.GetAdornerLayer(SharedMainWindow.mainWindow.CtrlViewSortCol).Add(SharedMainWindow.mainWindow.CtrlViewSortAdorner);
            SharedMainWindow.mainWindow.relayList.Items.SortDescriptions.Add(new SortDescription(sortBy, SharedMainWindow.mainWindow.CtrlSortDirection));

            SharedMainWindow.mainWindow.UpdateCtrlList();
            SharedMainWindow.mainWindow.UpdateMainDisplay();

            // Close goes through OnClosing, which hides the window instead of closing it.
            this.Close();
        }

        #region buttons
        private void FindControllerButtonClick(object sender, RoutedEventArgs e)
        {
            // find the clicked button's data item(PhyControllerGUI)
            FrameworkElement feSource = sender as FrameworkElement; 
            // The row's item comes from the button's DataContext. Its string ID is matched against
            // RelayID in ControllerMasterList, and Toggle is called with that controller's
            // password. A match must exist, since pc is used directly.
            PhyControllerGUI pcg = feSource.DataContext as PhyControllerGUI;
            PhyController pc = SharedController.controller.ControllerMasterList.FirstOrDefault(o => Controller.stringIDEqualsUintID(pcg.controllerID, o.RelayID));
            
            SharedController.controller.Toggle(pc.Password, pc.RelayID);
            // The button's row is then made the only selected row.
            relayList.UnselectAll();
            SharedMainWindow.mainWindow.GetAncestorOfType<System.Windows.Controls.ListViewItem>(sender as System.Windows.Controls.Button).IsSelected = true;

            // In walkthrough mode, pressing a locate button jumps the popups to the naming step.
            if (SharedController.controller.walkThroughMode && !SharedMainWindow.mainWindow.addedToWorkspaceWalkThruDone)
            {
                SharedMainWindow.mainWindow.hideAllWalkThruPopups();
                enterLogicalNameWalkThru.Visibility = Visibility.Visible;
             
            }
        }
        #endregion

        #region changed events
        /// <summary>
        /// Same toggle as the row button, applied to the selected row.
        /// </summary>
        private void RelayListItemMouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            if (relayList.SelectedItem != null)
            {
                PhyControllerGUI pcg = (PhyControllerGUI)relayList.SelectedItem;
                PhyController pc = SharedController.controller.ControllerMasterList.FirstOrDefault(o => Controller.stringIDEqualsUintID(pcg.controllerID, o.RelayID));

                SharedController.controller.Toggle(pc.Password, pc.RelayID);
                


            }
        }
        #endregion

        /// <summary>
        /// Every close is cancelled. While App.InActivity is set the window stays as it is;
        /// otherwise it is hidden and its count is cleared so the instance can be shown again. The
        /// base handler runs with Cancel already true.
        /// </summary>
        protected override void OnClosing(CancelEventArgs e)
        {
            if (e == null)
            {
                throw new ArgumentNullException("e");
            }



            if (App.InActivity)
            {
                e.Cancel = true;
            }
            else
            {
                e.Cancel = true;
                this.Hide();
                numberOfControllersFoundLabel.Content = ("");

                base.OnClosing(e);
            }
        }


        /// <summary>
        /// Clears the list and shows the wait state, then runs FindControllers with the current
        /// password through App.RunActivity. Afterwards it restores the controls and sorts by
        /// signal strength before listing.
        /// </summary>
        private void findMoreRelays_Click(object sender, RoutedEventArgs e)
        {
            // Unbinding first empties the rows while the search runs.
            relayList.ItemsSource = null;
            findRelays.IsEnabled = false;
            pleaseWaitLabel.Visibility = Visibility.Visible;
            numberOfControllersFoundLabel.Content = "";
            stackPanelSpinner.Visibility = Visibility.Visible;
            noControllersFoundLabel.Visibility = System.Windows.Visibility.Hidden;


            App.RunActivity(() => SharedController.controller.FindControllers(Controller.CurrentPassword));
            // The steps from here read the found list at once, so they depend on the search having
            // filled it by the time RunActivity returns.
            findRelays.IsEnabled = true;
            // The main window's find button is re-enabled as well.
            SharedMainWindow.mainWindow.findRelaysButton.IsEnabled = true;
            stackPanelSpinner.Visibility = Visibility.Hidden;
            pleaseWaitLabel.Visibility = Visibility.Hidden;

            GridViewColumnHeader col = signalStrengthHeader.Header as GridViewColumnHeader;
            string sortBy = col.Tag.ToString();
            columnToSort = ColumnSort.SignalStrength;


            if (listViewSortCol != null)
            {
                AdornerLayer.GetAdornerLayer(listViewSortCol).Remove(listViewSortAdorner);
                relayList.Items.SortDescriptions.Clear();
            }

            sortDirection = ListSortDirection.Descending;


            listViewSortCol = col;
            listViewSortAdorner = new SortAdorner(listViewSortCol, sortDirection);
            AdornerLayer.GetAdornerLayer(listViewSortCol).Add(listViewSortAdorner);
            relayList.Items.SortDescriptions.Add(new SortDescription(sortBy, sortDirection));

            columnToSort = ColumnSort.SignalStrength;
            UpdateList();

                
                
        }

        /// <summary>
        /// "Name" is the text AddRelaysButton_Click writes into blank names; the box is emptied on
        /// focus so that typing replaces it.
        /// </summary>
        private void textBox_GotFocus(object sender, EventArgs e)
        {
            TextBox tb = sender as TextBox;
            if (tb == null) return;

            if (tb.Text == "Name")
            {
                tb.Clear();
            }
        }

        private void textBox_PreviewMouseDown(object sender, MouseButtonEventArgs e)
        {
            // A triple click selects the whole text; single and double clicks keep the TextBox's
            // own behaviour.
            if (e.ClickCount == 3)
            {
                TextBox tb = sender as TextBox;
                if (tb == null) return;
                tb.SelectAll();
            }


        }
       
        

        private void RrelayListPreviewKeyDown(object sender, KeyEventArgs e)
        {
            var element = e.OriginalSource as UIElement;
            // Enter moves focus to the next element and is marked handled so the list does not
            // also act on it.
            if (e.Key == Key.Return && element != null)
            {
                e.Handled = true;
                element.MoveFocus(new TraversalRequest(FocusNavigationDirection.Next));
            }
        }

        private void RrelayListSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Adding needs at least one selected row.
            if (relayList.SelectedItem == null) addRelaysButton.IsEnabled = false;
            else addRelaysButton.IsEnabled = true;

           
        }


        #region gridview stuff
        /// <summary>
        /// Runs for every header thumb drag, even handled ones, because of how the constructor
        /// registers it. Example: dragging a column down to 12 sets its width back to 20.
        /// </summary>
        private void Thumb_DragDelta(object sender, DragDeltaEventArgs e)
        {
            Thumb thumb = e.OriginalSource as Thumb;
            GridViewColumnHeader columnHeader = thumb.TemplatedParent as GridViewColumnHeader;
            if (columnHeader == null) return;

            // Adjust the columns final size here
            if (columnHeader.Column.ActualWidth < minColumnWidth)
                columnHeader.Column.Width = minColumnWidth;


        }


        /// <summary>
        /// Called when bound data in the list updates, so the columns refit the new content.
        /// </summary>
        private void courseView_TargetUpdated(object sender, DataTransferEventArgs e)
        {
            AutoResizeGridViewColumns(relayList.View as GridView);

        }

        /// <summary>
        /// Setting Width to NaN when it is already NaN changes nothing and triggers no new measure,
        /// so a NaN width is first set to 1. Assigning NaN afterwards makes every column size
        /// itself to its content again. A null view or one without columns is skipped.
        /// </summary>
        static void AutoResizeGridViewColumns(GridView view)
        {
            if (view == null || view.Columns.Count < 1)
                return;

            foreach (GridViewColumn column in view.Columns)
            {
                if (double.IsNaN(column.Width))
                    column.Width = 1;

                //Then set Width to NaN, NaN is force Avalon calculate column the witdth automatically
                column.Width = double.NaN;
            }
        } 
        #endregion

       #region walkthru events
        /// <summary>
        /// Each walkthrough handler acts only in walkthrough mode before the added-to-workspace
        /// step is done; it hides all popups and then shows one. Right-clicks step forward through
        /// main controllers, blink, signal strength, logical name, locate, ID, model, click-locate,
        /// enter-name and add-devices. Left-clicks step back by one.
        /// </summary>
        private void MainControllersWalkThruMouseDown_Right(object sender, MouseButtonEventArgs e)
        {
            if (SharedController.controller.walkThroughMode && !SharedMainWindow.mainWindow.addedToWorkspaceWalkThruDone)
            {
                SharedMainWindow.mainWindow.hideAllWalkThruPopups();
                blinkExplainWalkThru.Visibility = Visibility.Visible;
             


            }
        }

        /// <summary>
        /// Left-click on the blink popup returns to the first step, the main controllers popup.
        /// </summary>
        private void BlinkExplainWalkThruMouseDown_Left(object sender, MouseButtonEventArgs e)
        {
            if (SharedController.controller.walkThroughMode && !SharedMainWindow.mainWindow.addedToWorkspaceWalkThruDone)
            {
                SharedMainWindow.mainWindow.hideAllWalkThruPopups();
                mainControllersWalkThru.Visibility = Visibility.Visible;

            }
        }
        private void BlinkExplainWalkThruMouseDown_Right(object sender, MouseButtonEventArgs e)
        {
            if (SharedController.controller.walkThroughMode && !SharedMainWindow.mainWindow.addedToWorkspaceWalkThruDone)
            {
                SharedMainWindow.mainWindow.hideAllWalkThruPopups();
                signalStrengthExplainWalkThru.Visibility = Visibility.Visible;

            }
        }

        /// <summary>
        /// Back from signal strength to the blink explanation.
        /// </summary>
        private void SignalStrengthExplainWalkThruMouseDown_Left(object sender, MouseButtonEventArgs e)
        {
            if (SharedController.controller.walkThroughMode && !SharedMainWindow.mainWindow.addedToWorkspaceWalkThruDone)
            {
                SharedMainWindow.mainWindow.hideAllWalkThruPopups();
                blinkExplainWalkThru.Visibility = Visibility.Visible;

            }
        }
        private void SignalStrengthExplainWalkThruMouseDown_Right(object sender, MouseButtonEventArgs e)
        {
            if (SharedController.controller.walkThroughMode && !SharedMainWindow.mainWindow.addedToWorkspaceWalkThruDone)
            {
                SharedMainWindow.mainWindow.hideAllWalkThruPopups();
                logicalNameExplainWalkThru.Visibility = Visibility.Visible;

            }
        }

        private void LogicalNameExplainWalkThruMouseDown_Left(object sender, MouseButtonEventArgs e)
        {
            if (SharedController.controller.walkThroughMode && !SharedMainWindow.mainWindow.addedToWorkspaceWalkThruDone)
            {
                SharedMainWindow.mainWindow.hideAllWalkThruPopups();
                signalStrengthExplainWalkThru.Visibility = Visibility.Visible;

            }
        }
        private void LogicalNameExplainWalkThruMouseDown_Right(object sender, MouseButtonEventArgs e)
        {
            if (SharedController.controller.walkThroughMode && !SharedMainWindow.mainWindow.addedToWorkspaceWalkThruDone)
            {
                SharedMainWindow.mainWindow.hideAllWalkThruPopups();
                locateExplainWalkThru.Visibility = Visibility.Visible;

            }
        }

        private void LocateExplainWalkThruMouseDown_Left(object sender, MouseButtonEventArgs e)
        {
            if (SharedController.controller.walkThroughMode && !SharedMainWindow.mainWindow.addedToWorkspaceWalkThruDone)
            {
                SharedMainWindow.mainWindow.hideAllWalkThruPopups();
                logicalNameExplainWalkThru.Visibility = Visibility.Visible;
            }
        }
        /// <summary>
        /// Forward from locate to the ID explanation.
        /// </summary>
        private void LocateExplainWalkThruMouseDown_Right(object sender, MouseButtonEventArgs e)
        {
            if (SharedController.controller.walkThroughMode && !SharedMainWindow.mainWindow.addedToWorkspaceWalkThruDone)
            {
                SharedMainWindow.mainWindow.hideAllWalkThruPopups();
                IDExplainWalkThru.Visibility = Visibility.Visible;
            }
        }

        private void IDExplainWalkThruMouseDown_Left(object sender, MouseButtonEventArgs e)
        {
            if (SharedController.controller.walkThroughMode && !SharedMainWindow.mainWindow.addedToWorkspaceWalkThruDone)
            {
                SharedMainWindow.mainWindow.hideAllWalkThruPopups();
                locateExplainWalkThru.Visibility = Visibility.Visible;
            }
        }
        private void IDExplainWalkThruMouseDown_Right(object sender, MouseButtonEventArgs e)
        {
            if (SharedController.controller.walkThroughMode && !SharedMainWindow.mainWindow.addedToWorkspaceWalkThruDone)
            {
                SharedMainWindow.mainWindow.hideAllWalkThruPopups();
                modelExplainWalkThru.Visibility = Visibility.Visible;
            }
        }

        private void ModelExplainWalkThruMouseDown_Left(object sender, MouseButtonEventArgs e)
        {
            if (SharedController.controller.walkThroughMode && !SharedMainWindow.mainWindow.addedToWorkspaceWalkThruDone)
            {
                SharedMainWindow.mainWindow.hideAllWalkThruPopups();
                IDExplainWalkThru.Visibility = Visibility.Visible;
            }
        }
        /// <summary>
        /// Forward from the model explanation to the label that tells the user to click locate.
        /// </summary>
        private void ModelExplainWalkThruMouseDown_Right(object sender, MouseButtonEventArgs e)
        {
            if (SharedController.controller.walkThroughMode && !SharedMainWindow.mainWindow.addedToWorkspaceWalkThruDone)
            {
                SharedMainWindow.mainWindow.hideAllWalkThruPopups();
                clickLocateToToggleLabel.Visibility = Visibility.Visible;
            }
        }

        private void ClickLocateToToggleLabelMouseDown_Left(object sender, MouseButtonEventArgs e)
        {
            if (SharedController.controller.walkThroughMode && !SharedMainWindow.mainWindow.addedToWorkspaceWalkThruDone)
            {
                SharedMainWindow.mainWindow.hideAllWalkThruPopups();
                modelExplainWalkThru.Visibility = Visibility.Visible;
            }
        }
        private void ClickLocateToToggleLabelMouseDown_Right(object sender, MouseButtonEventArgs e)
        {
            if (SharedController.controller.walkThroughMode && !SharedMainWindow.mainWindow.addedToWorkspaceWalkThruDone)
            {
                SharedMainWindow.mainWindow.hideAllWalkThruPopups();
                enterLogicalNameWalkThru.Visibility = Visibility.Visible;
            }
        }

        private void EnterLogicalNameWalkThruMouseDown_Left(object sender, MouseButtonEventArgs e)
        {
            if (SharedController.controller.walkThroughMode && !SharedMainWindow.mainWindow.addedToWorkspaceWalkThruDone)
            {
                SharedMainWindow.mainWindow.hideAllWalkThruPopups();
                clickLocateToToggleLabel.Visibility = Visibility.Visible;
            }
        }
        /// <summary>
        /// The final step points to adding devices; the add button then marks the walkthrough step
        /// done in AddRelaysButton_Click.
        /// </summary>
        private void EnterLogicalNameWalkThruMouseDown_Right(object sender, MouseButtonEventArgs e)
        {
            if (SharedController.controller.walkThroughMode && !SharedMainWindow.mainWindow.addedToWorkspaceWalkThruDone)
            {
                SharedMainWindow.mainWindow.hideAllWalkThruPopups();
                clickAddDevicesWalkThru.Visibility = Visibility.Visible;
            }
        } 
        #endregion
    }
}
