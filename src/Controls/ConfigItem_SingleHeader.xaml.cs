/*
 * Code-behind for a header-only configuration item. It holds its model in the ConfigModel
 * dependency property. Its only behaviour is showing and hiding tooltips on image mouse events,
 * which it hands to ConfigItem_Base.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using JalmeRix.Models;

namespace JalmeRix.Controls
{
    /// <summary>
    /// Interaction logic for ConfigItem_SingleHeader.xaml
    /// </summary>
    public partial class ConfigItem_SingleHeader : UserControl
    {
        /// <summary>
        /// The property is registered under the name "ConfigModel", so bindings and XAML refer to
        /// it by that name.
        /// </summary>
        public static readonly DependencyProperty ConfigModel_Property = DependencyProperty.Register("ConfigModel", typeof (ConfigItem_SingleHeader_Model), typeof (ConfigItem_SingleHeader));

        public ConfigItem_SingleHeader()
        {
            InitializeComponent();
        }

        public ConfigItem_SingleHeader_Model ConfigModel
        {
            get { return (ConfigItem_SingleHeader_Model) GetValue(ConfigModel_Property); }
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
    }
}
