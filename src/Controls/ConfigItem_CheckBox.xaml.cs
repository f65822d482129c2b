using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Input;
using JalmeRix.Models;

namespace JalmeRix.Controls
{
    /// <summary>
    /// Interaction logic for ConfigItem_CheckBox.xaml
    /// </summary>
    public partial class ConfigItem_CheckBox : UserControl
    {
        /// <summary>
        /// Registered under "ConfigModel"; the CLR wrapper must keep matching this name for XAML to
        /// resolve it.
        /// </summary>
        public static readonly DependencyProperty ConfigModel_Property =
        DependencyProperty.Register("ConfigModel", typeof(ConfigItem_CheckBox_Model), typeof(ConfigItem_CheckBox));
        public ConfigItem_CheckBox()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Model that defines behavior and appearance.
        /// </summary>
        public ConfigItem_CheckBox_Model ConfigModel
        {
            // WPF sets the value directly through SetValue, so logic added to this wrapper would
            // be skipped.
            get => (ConfigItem_CheckBox_Model)GetValue(ConfigModel_Property);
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
            // Only valid as a handler on an Image element; any other sender throws on the cast.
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
            // Only valid as a handler on an Image element; any other sender throws on the cast.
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
