/*
 * Code-behind for a control that pairs a text box with a drop-down list, with its model held in
 * the ConfigModel dependency property. Picking a list entry copies that entry's DisplayItem into
 * the model's Input and collapses the drop-down grid. The drop-down button toggles the same grid.
 * When the text box loses focus, its input is checked unless the field is optional and blank.
 * Tooltip and clear actions are handed to ConfigItem_Base.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using Elviria_MCB.Models;
using JalmeRix.Models;

namespace JalmeRix.Controls
{
    /// <summary>
    /// Interaction logic for ConfigItem_DropDownList_EditableTextBox.xaml
    /// </summary>
    public partial class ConfigItem_DropDownList_EditableTextBox : UserControl
    {
        public static readonly DependencyProperty ConfigModel_Property = DependencyProperty.Register("ConfigModel", typeof (ConfigItem_DropDownList_EditableTextBox_Model), typeof (ConfigItem_DropDownList_EditableTextBox));

        public ConfigItem_DropDownList_EditableTextBox()
        {
            InitializeComponent();
        }

        public ConfigItem_DropDownList_EditableTextBox_Model ConfigModel
        {
            get { return (ConfigItem_DropDownList_EditableTextBox_Model) GetValue(ConfigModel_Property); }
            set { SetValue(ConfigModel_Property, value); }
        }

        public System.Collections.ObjectModel.Collection<ValidationRule> ValidationRules { get; set; }

        private void Image_ShowToolTip(object sender, MouseButtonEventArgs e)
        {
            ConfigItem_Base.ShowToolTip(sender as Image);
        }

        private void Image_HideToolTip(object sender, MouseEventArgs e)
        {
            ConfigItem_Base.HideToolTip(sender as Image);
        }

        private void ClearInputBox_OnClick(object sender, MouseButtonEventArgs e)
        {
            ConfigItem_Base.ClearTextBox(sender);
        }

        private void ConfigList_LstBx_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if(ConfigList_LstBx.SelectedItem != null)
            {
                DropDownItem item = ConfigList_LstBx.SelectedItem as DropDownItem;
                ConfigModel.Input = item.DisplayItem;
                ConfigItem_Base.Grid_Collapse(DropDownGrid);
            }
            ConfigList_LstBx.SelectedItem = null;
        }

        private void ValidateInput(object sender)
        {
            // Validation is skipped only for an optional field left empty. A required field is
            // validated even when blank, and an optional field is validated once it has text.
            if (!(!ConfigModel.Required && ConfigInput_TxBx.Text == ""))
            {
                // The sending text box is passed as both visual arguments, along with this
                // control's runtime type.
                ConfigItem_Base.ValidateInput(sender as Visual, sender as Visual, GetType());
            }
        }

        private void ConfigInput_TxBx_LostFocus(object sender, RoutedEventArgs e)
        {
            ValidateInput(sender);
        }

        private void DropDownBtn_Click(object sender, RoutedEventArgs e)
        {
            // The same DropDownGrid is collapsed after a selection, so opening the list and
            // picking an entry closes it again.
            ConfigItem_Base.ToggleGridVisibility(DropDownGrid);
        }
    }
}
