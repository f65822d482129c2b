using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Input;
using Elviria_MCB.Models;
using JalmeRix.Models;

namespace JalmeRix.Controls
{
    /// <summary>
    /// Interaction logic for ConfigItem_DropDownList.xaml
    /// </summary>
    public partial class ConfigItem_DropDownList : UserControl
    {
        /// <summary>
        /// The name "ConfigModel" must match the CLR property below for XAML bindings to resolve.
        /// </summary>
        public static readonly DependencyProperty ConfigModel_Property =
        DependencyProperty.Register("ConfigModel", typeof(ConfigItem_DropDownList_Model), typeof(ConfigItem_DropDownList));

        public ConfigItem_DropDownList()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Model that defines behavior and appearance.
        /// </summary>
        public ConfigItem_DropDownList_Model ConfigModel
        {
            // Bindings bypass this wrapper, so it must stay a plain GetValue and SetValue.
            get => (ConfigItem_DropDownList_Model)GetValue(ConfigModel_Property);
            set => SetValue(ConfigModel_Property, value);
        }

        #region Binding Functions
        /// <summary>
        /// Make the ActionImage's associated ToolTip visible to the user.
        /// </summary>
        /// <param name="sender">Action source object.</param>
        /// <param name="e">Mouse button event arguments.</param>
        private void Image_ShowToolTip(object sender, MouseButtonEventArgs e)
        {
            // The sender must be an Image whose ToolTip is a ToolTip object.
            ConfigItem_Base.ShowToolTip((Image)sender);
        }

        /// <summary>
        /// Hide the ToolTip.
        /// </summary>
        /// <param name="sender">Action source object.</param>
        /// <param name="e">Mouse event arguments.</param>
        private void Image_HideToolTip(object sender, MouseEventArgs e)
        {
            ConfigItem_Base.HideToolTip((Image)sender);
        }

        /// <summary>
        /// Toggle the Visibility of DropDownGrid.
        /// </summary>
        /// <param name="sender">Action source object.</param>
        /// <param name="e">Routed Event.</param>
        private void DropDownBtn_Click(object sender, RoutedEventArgs e)
        {
            // Opens or closes the list panel on each button click.
            ConfigItem_Base.ToggleGridVisibility(this.DropDownGrid);
        }

        /// <summary>
        /// Clear the textbox.
        /// </summary>
        /// <param name="sender">Action source object.</param>
        /// <param name="e">Mouse event arguments.</param>
        private void ClearInputBox_OnClick(object sender, MouseButtonEventArgs e)
        {
            // Only clears the text if the handler sits on the TextBox itself; any other sender
            // does nothing.
            ConfigItem_Base.ClearTextBox(sender);
        }

        /// <summary>
        /// Listener for list box item selection. Set associated input text box to select item and collapse the grid.
        /// </summary>
        /// <param name="sender">Action source object.</param>
        /// <param name="e">Selection Changed event arguments.</param>
        private void ConfigList_LstBx_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Clearing the selection below fires this handler again with no selection, and this
            // check makes that second call do nothing.
            if (ConfigList_LstBx.SelectedItem != null)
            {
                // Every list item must be a DropDownItem, or selected is null and the next line
                // throws.
                DropDownItem selected = (ConfigList_LstBx.SelectedItem as DropDownItem);
                ConfigModel.Input = selected.DisplayItem;
                // Toggles rather than collapses, which assumes the grid is visible while a
                // selection is being made.
                ConfigItem_Base.ToggleGridVisibility(DropDownGrid);
            }
            // Resetting the selection lets the same item be picked again and still raise
            // SelectionChanged.
            ConfigList_LstBx.SelectedItem = null;
        }
        #endregion Binding Functions
    }
}
