/*
 * Code-behind for an include/exclude picker. Items_LstVw shows the included entries and
 * RemainingList_LstBx shows those still available, while the model carries out every move between
 * them. Clicking a delete image sends its entry back to the remaining list. Clicking a remaining
 * entry moves it into the included list. Each list has a search box that selects the first entry
 * whose name starts with the typed text, ignoring case. Up and Down in that box cycle the list's
 * selection with wrap-around. Selection changes in either list are raised again to outside
 * listeners, with this control as the sender.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Elviria_MCB.Models;
using JalmeRix.Models;
using ListViewItem = System.Windows.Controls.ListViewItem;

namespace JalmeRix.Controls
{
    /// <summary>
    /// Interaction logic for ConfigItem_InOutList.xaml
    /// </summary>
    public partial class ConfigItem_InOutList : UserControl
    {
        public static readonly DependencyProperty ConfigModel_Property = DependencyProperty.Register("ConfigModel", typeof (ConfigItem_InOutList_Model), typeof (ConfigItem_InOutList));

        /// <summary>
        /// Raised from Items_LstVw's SelectionChanged, passing that list's event args unchanged.
        /// </summary>
        public event SelectionChangedEventHandler ItemsListChanged;
        /// <summary>
        /// Raised from RemainingList_LstBx's SelectionChanged, passing that list's event args
        /// unchanged.
        /// </summary>
        public event SelectionChangedEventHandler RemainingListChanged;

        public ConfigItem_InOutList()
        {
            InitializeComponent();
        }

        public ConfigItem_InOutList_Model ConfigModel
        {
            get { return (ConfigItem_InOutList_Model) GetValue(ConfigModel_Property); }
            set { SetValue(ConfigModel_Property, value); }
        }

        private void Image_ShowToolTip(object sender, MouseButtonEventArgs e)
        {
            ConfigItem_Base.ShowToolTip(sender as Image);
        }

        private void Image_HideToolTip(object sender, MouseEventArgs e)
        {
            ConfigItem_Base.HideToolTip(sender as Image);
        }

        private void ItemDelete_Btn_PreviewMouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            Image deleteImage = sender as Image;
            // The image's DataContext is the data object it is bound to, and that object is what
            // the model is told to move back.
            ConfigModel.MoveToRemainingItems(deleteImage.DataContext);
        }

        private void RemainingList_LstBx_PreviewMouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            if(RemainingList_LstBx.SelectedItem != null)
            {
                var toMove = RemainingList_LstBx.SelectedItem;
                // When the model is not multi-select, ClearItems runs before the move, so the
                // newly picked entry follows an emptied included list.
                if(!ConfigModel.IsMultiSelect)
                {
                    ConfigModel.ClearItems();
                }
                ConfigModel.MoveToItems(toMove, false);
            }
        }

        private void Items_LstVw_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            // Every key press on the list is marked handled, so the list's own keyboard navigation
            // does nothing. Moving through the list is done from the search box's KeyUp handler
            // instead.
            e.Handled = true;
        }

        private void Search_Included_TextChanged(object sender, TextChangedEventArgs e)
        {

            string searchValue = Search_Included.Text;
            
            // The first match wins and the loop stops. An empty search string matches every name,
            // so clearing the box selects the first entry. If nothing matches, the earlier
            // selection stays as it was.
            foreach (Configuration_Base_Model item in Items_LstVw.Items)
            {
                if (item.Name.Input.StartsWith(searchValue, StringComparison.InvariantCultureIgnoreCase))
                {
                    Items_LstVw.SelectedItem = item;
                    break;
                }
            }
            // Runs whether or not a match was found, scrolling to whatever is selected at this
            // point.
            Items_LstVw.ScrollIntoView(Items_LstVw.SelectedItem);
        }

        private void Search_Included_KeyUp(object sender, KeyEventArgs e)
        {
            // Up moves one entry back and wraps from the first entry to the last. With five
            // entries, index 0 becomes 4.
            if (e.Key.Equals(Key.Up))
            {
                if (Items_LstVw.SelectedItem != null)
                {
                    int index = Items_LstVw.SelectedIndex;
                    if (index > 0)
                    {
                        Items_LstVw.SelectedIndex--;
                    }
                    else
                    {
                        Items_LstVw.SelectedIndex = Items_LstVw.Items.Count - 1;
                    }
                }
                else
                {
                    // With nothing selected, both Up and Down start at the first entry. An empty
                    // list is left as it is.
                    if (Items_LstVw.Items.Count > 0)
                    {
                        Items_LstVw.SelectedItem = Items_LstVw.Items[0];
                    }
                }
            }
            else if (e.Key.Equals(Key.Down))
            {
                // Down moves one entry forward and wraps from the last entry to the first. With
                // five entries, index 4 becomes 0.
                if (Items_LstVw.SelectedItem != null)
                {
                    int index = Items_LstVw.SelectedIndex;
                    if (index < Items_LstVw.Items.Count - 1)
                    {
                        Items_LstVw.SelectedIndex++;
                    }
                    else
                    {
                        Items_LstVw.SelectedIndex = 0;
                    }
                }
                else
                {
                    if (Items_LstVw.Items.Count > 0)
                    {
                        Items_LstVw.SelectedItem = Items_LstVw.Items[0];
                    }
                }
            }
            // Keeps the new selection visible after each key. Other keys leave the selection
            // unchanged but still scroll to it.
            Items_LstVw.ScrollIntoView(Items_LstVw.SelectedItem);
        }

        /// <summary>
        /// Blocks the list's built-in keyboard handling, as the included list does. Navigation
        /// comes from the Search_Available box instead.
        /// </summary>
        private void RemainingList_LstBx_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            e.Handled = true;
        }

        /// <summary>
        /// Works the same way as the included-list search, but on the remaining list.
        /// </summary>
        private void Search_Available_TextChanged(object sender, TextChangedEventArgs e)
        {
            string searchValue = Search_Available.Text;

            foreach (Configuration_Base_Model item in RemainingList_LstBx.Items)
            {
                if (item.Name.Input.StartsWith(searchValue, StringComparison.InvariantCultureIgnoreCase))
                {
                    RemainingList_LstBx.SelectedItem = item;
                    break;
                }
            }
            RemainingList_LstBx.ScrollIntoView(RemainingList_LstBx.SelectedItem);
        }

        /// <summary>
        /// Uses the same wrap-around Up/Down rules as the included list, applied to the remaining
        /// list.
        /// </summary>
        private void Search_Available_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.Key.Equals(Key.Up))
            {
                if (RemainingList_LstBx.SelectedItem != null)
                {
                    int index = RemainingList_LstBx.SelectedIndex;
                    if (index > 0)
                    {
                        RemainingList_LstBx.SelectedIndex--;
                    }
                    else
                    {
                        RemainingList_LstBx.SelectedIndex = RemainingList_LstBx.Items.Count - 1;
                    }
                }
                else
                {
                    if (RemainingList_LstBx.Items.Count > 0)
                    {
                        RemainingList_LstBx.SelectedItem = RemainingList_LstBx.Items[0];
                    }
                }
            }
            else if (e.Key.Equals(Key.Down))
            {
                if (RemainingList_LstBx.SelectedItem != null)
                {
                    int index = RemainingList_LstBx.SelectedIndex;
                    if (index < RemainingList_LstBx.Items.Count - 1)
                    {
                        RemainingList_LstBx.SelectedIndex++;
                    }
                    else
                    {
                        RemainingList_LstBx.SelectedIndex = 0;
                    }
                }
                else
                {
                    if (RemainingList_LstBx.Items.Count > 0)
                    {
                        RemainingList_LstBx.SelectedItem = RemainingList_LstBx.Items[0];
                    }
                }
            }
            RemainingList_LstBx.ScrollIntoView(RemainingList_LstBx.SelectedItem);
        }

        private void Items_LstVw_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // The null check avoids invoking the event when no handler is attached.
            if (ItemsListChanged != null)
            {
                ItemsListChanged(this, e);
            }
        }

        private void RemainingList_LstBx_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // The null check avoids invoking the event when no handler is attached.
            if (RemainingListChanged != null)
            {
                RemainingListChanged(this, e);
            }
        }
    }
}
