using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Media;
using JalmeRix.Models;

namespace JalmeRix.Controls
{
    /// <summary>
    /// Interaction logic for ConfigItem_DoubleTextBox.xaml
    /// </summary>
    public partial class ConfigItem_DoubleTextBox : UserControl
    {
        /// <summary>
        /// The name "ConfigModel" must match the CLR property below for XAML bindings to resolve.
        /// </summary>
        public static readonly DependencyProperty ConfigModel_Property =
      DependencyProperty.Register("ConfigModel", typeof(ConfigItem_DoubleTextBox_Model), typeof(ConfigItem_DoubleTextBox));

        public ConfigItem_DoubleTextBox()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Model that defines behavior and appearance.
        /// </summary>
        public ConfigItem_DoubleTextBox_Model ConfigModel
        {
            // Bindings bypass this wrapper, so it must stay a plain GetValue and SetValue.
            get => (ConfigItem_DoubleTextBox_Model)GetValue(ConfigModel_Property);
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
        /// Input validation.
        /// </summary>
        /// <param name="sender">Event source.</param>
        /// <param name="e">Routed events.</param>
        private void ConfigInput_LostFocus(object sender, RoutedEventArgs e)
        {
            // Both text boxes share this handler; they are told apart by their Tag values.
            ValidateInput(sender);
        }

        /// <summary>
        /// Validate the user input against the corresponding ValidationRule.
        /// </summary>
        /// <param name="sender">Sender object.</param>
        private void ValidateInput(object sender)
        {
            // The handler must only be attached to TextBoxes, since a null here throws on the Text
            // access.
            TextBox inputTextBox = (sender as TextBox);
            // Each box's Tag picks the rule index. For example, Tag "1" runs ValidationRules[1]. A
            // null Tag converts to 0, and a non-numeric Tag throws.
            if (ConfigModel.Required || inputTextBox.Text != "")
                ConfigItem_Base.ValidateInput(((Visual)sender), ((Visual)sender), GetType(), Convert.ToInt32(inputTextBox.Tag));
        }
        #endregion Binding Functions
    }
}
