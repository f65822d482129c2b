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
    /// Interaction logic for ConfigItem_CheckBoxLinkTextBox.xaml
    /// </summary>
    public partial class ConfigItem_CheckBoxLinkTextBox : UserControl
    {
        /// <summary>
        /// The name "ConfigModel" must match the CLR property below for XAML bindings to resolve.
        /// </summary>
        public static readonly DependencyProperty ConfigModel_Property =
        DependencyProperty.Register("ConfigModel", typeof(ConfigItem_CheckBoxLinkTextBox_Model), typeof(ConfigItem_CheckBoxLinkTextBox));
        public ConfigItem_CheckBoxLinkTextBox()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Model that defines behavior and appearance.
        /// </summary>
        public ConfigItem_CheckBoxLinkTextBox_Model ConfigModel
        {
            get => (ConfigItem_CheckBoxLinkTextBox_Model)GetValue(ConfigModel_Property);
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
        private void ConfigInput_Two_TxBx_LostFocus(object sender, RoutedEventArgs e)
        {
            // Validation runs on lost focus rather than per keystroke, so the error only shows
            // once the user leaves the box.
            ValidateInput(sender);
        }

        /// <summary>
        /// Validate the user input against the corresponding ValidationRule.
        /// </summary>
        /// <param name="sender">Sender object.</param>
        private void ValidateInput(object sender)
        {
            // An optional, empty second box is left unvalidated. The check always reads
            // ConfigInput_Two_TxBx whatever the sender is, and always uses rule index 0.
            if (ConfigModel.Required || ConfigInput_Two_TxBx.Text != "")
                ConfigItem_Base.ValidateInput(((Visual)sender), ((Visual)sender), this.GetType());
        }
        #endregion Binding Functions
    }
}
