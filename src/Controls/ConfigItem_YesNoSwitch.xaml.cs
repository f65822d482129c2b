using JalmeRix.Models;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace JalmeRix.Controls
{
    /// <summary>
    /// Interaction logic for ConfigItem_YesNoSwitch.xaml
    /// </summary>
    public partial class ConfigItem_YesNoSwitch : UserControl
    {
        /// <summary>
        /// Registered under "ConfigModel" so XAML bindings use that name; the CLR wrapper below
        /// must keep matching it.
        /// </summary>
        public static readonly DependencyProperty ConfigModel_Property =
         DependencyProperty.Register("ConfigModel", typeof(ConfigItem_YesNoSwitch_Model), typeof(ConfigItem_YesNoSwitch));
        public ConfigItem_YesNoSwitch()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Model that defines behavior and appearance.
        /// </summary>
        public ConfigItem_YesNoSwitch_Model ConfigModel
        {
            // Bindings and styles set the value without going through this getter and setter, so
            // neither should gain extra logic.
            get => (ConfigItem_YesNoSwitch_Model)GetValue(ConfigModel_Property);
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
            // The handler must be attached to an Image, or the cast throws.
            ShowToolTip((Image)sender);
        }

        /// <summary>
        /// Make the ActionImage's associated ToolTip visible to the user.
        /// </summary>
        /// <param name="actionImage">Action image associated with this config item.</param>
        private void ShowToolTip(Image actionImage)
        {
            ConfigItem_Base.ShowToolTip(actionImage);
        }

        /// <summary>
        /// Hide the ToolTip.
        /// </summary>
        /// <param name="sender">Action source object.</param>
        /// <param name="e">Mouse event arguments.</param>
        private void Image_HideToolTip(object sender, MouseEventArgs e)
        {
            // Same requirement: the sender must be an Image.
            HideToolTip((Image)sender);
        }

        /// <summary>
        /// Hide the ToolTip.
        /// </summary>
        /// <param name="actionImage">Action image associated with this config item.</param>
        private void HideToolTip(Image actionImage)
        {
            ConfigItem_Base.HideToolTip(actionImage);
        }
        #endregion Binding Functions
    }
}
