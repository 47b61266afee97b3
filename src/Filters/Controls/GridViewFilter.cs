/*
 * Filter support for the type column of a GridView. A view gives the column's header its filter
 * and its command through the attached properties Filter and Command. AddSortGlyph puts the arrow
 * of the sort direction and a filter button into the header; the button opens a popup that lists
 * the filter's items with check boxes, and its Apply and Remove buttons set or remove the filter
 * and then execute the command.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Media;

namespace WPFPageSwitch.Filters.Controls
{
    public static class GridViewFilter
    {
        /// <summary>
        /// Read on every click of the filter button; while it is null, the click opens nothing.
        /// </summary>
        public static readonly DependencyProperty FilterProperty =
            DependencyProperty.RegisterAttached("Filter", typeof(IFilter), typeof(GridViewFilter));

        /// <summary>
        /// Executed after Apply or Remove with a FilterSelectedEventArgs as parameter, and only
        /// when CanExecute agrees.
        /// </summary>
        public static readonly DependencyProperty CommandProperty =
            DependencyProperty.RegisterAttached("Command", typeof(ICommand), typeof(GridViewFilter));

        // The header's own content, kept so that a later AddSortGlyph rebuilds the header around it.
        private static readonly DependencyProperty TitleProperty =
            DependencyProperty.RegisterAttached("Title", typeof(object), typeof(GridViewFilter));

        public static IFilter GetFilter(DependencyObject element)
        {
            return (IFilter)element.GetValue(FilterProperty);
        }

        public static void SetFilter(DependencyObject element, IFilter value)
        {
            element.SetValue(FilterProperty, value);
        }

        public static ICommand GetCommand(DependencyObject element)
        {
            return (ICommand)element.GetValue(CommandProperty);
        }

        public static void SetCommand(DependencyObject element, ICommand value)
        {
            element.SetValue(CommandProperty, value);
        }

        public static void AddSortGlyph(GridViewColumnHeader header, ListSortDirection direction, ImageSource image)
        {
            // ReadLocalValue tells "never stored" apart from a stored null, so only the first call
            // saves the header's content, and later calls rebuild around that title instead of
            // nesting the previous panel.
            if (header.ReadLocalValue(TitleProperty) == DependencyProperty.UnsetValue)
            {
                header.SetValue(TitleProperty, header.Content);
            }

            StackPanel panel = new StackPanel { Orientation = Orientation.Horizontal };
            panel.Children.Add(new ContentPresenter
            {
                Content = header.GetValue(TitleProperty),
                VerticalAlignment = VerticalAlignment.Center
            });
            panel.Children.Add(new TextBlock
            {
                Text = direction == ListSortDirection.Ascending ? "\u25B2" : "\u25BC",
                FontSize = 8,
                Margin = new Thickness(4, 0, 0, 0),
                VerticalAlignment = VerticalAlignment.Center
            });
            Button filterButton = new Button
            {
                Content = new Image { Source = image, Width = 12, Height = 12 },
                Margin = new Thickness(4, 0, 0, 0),
                Padding = new Thickness(1),
                ToolTip = "Filter"
            };
            // A new button is built on each call and captures this header, so the filter and
            // command are looked up only when it is clicked.
            filterButton.Click += delegate { OpenPopup(header, filterButton); };
            panel.Children.Add(filterButton);
            header.Content = panel;
        }

        private static void OpenPopup(GridViewColumnHeader header, Button filterButton)
        {
            IFilter filter = GetFilter(header);
            if (filter == null)
            {
                return;
            }

            // The check boxes bind to these same items, and IsChecked binds two-way by default, so
            // the ticks reach the list that Apply hands to SetFilter.
            List<FilterItem> items = new List<FilterItem>(filter.GetItems());
            StackPanel content = new StackPanel { Margin = new Thickness(6) };
            foreach (FilterItem item in items)
            {
                CheckBox box = new CheckBox { Content = item.Name, Margin = new Thickness(0, 2, 0, 2) };
                box.SetBinding(ToggleButton.IsCheckedProperty, new Binding("IsChecked") { Source = item });
                content.Children.Add(box);
            }

            Button apply = new Button { Content = "Apply", Width = 60, Margin = new Thickness(0, 6, 0, 0) };
            Button remove = new Button { Content = "Remove", Width = 60, Margin = new Thickness(6, 6, 0, 0) };
            StackPanel buttons = new StackPanel { Orientation = Orientation.Horizontal };
            buttons.Children.Add(apply);
            buttons.Children.Add(remove);
            content.Children.Add(buttons);

            // StaysOpen false closes the popup on a click outside it, which leaves the filter
            // unchanged and runs no command.
            Popup popup = new Popup
            {
                PlacementTarget = filterButton,
                Placement = PlacementMode.Bottom,
                StaysOpen = false,
                Child = new Border
                {
                    Background = SystemColors.WindowBrush,
                    BorderBrush = Brushes.Gray,
                    BorderThickness = new Thickness(1),
                    Child = content
                }
            };
            // The filter is set before the command runs, so the command already sees the new
            // filter.
            apply.Click += delegate
            {
                popup.IsOpen = false;
                filter.SetFilter(items);
                ExecuteCommand(header, new FilterSelectedEventArgs { IsApply = true });
            };
            remove.Click += delegate
            {
                popup.IsOpen = false;
                filter.RemoveFilter();
                ExecuteCommand(header, new FilterSelectedEventArgs { IsRemove = true });
            };
            popup.IsOpen = true;
        }

        private static void ExecuteCommand(GridViewColumnHeader header, FilterSelectedEventArgs args)
        {
            ICommand command = GetCommand(header);
            if (command != null && command.CanExecute(args))
            {
                command.Execute(args);
            }
        }
    }
}
