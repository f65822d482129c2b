/*
 * Code-behind for a single text box configuration item with its model in the ConfigModel
 * dependency property. The control also implements INotifyPropertyChanged and raises a change for
 * "ConfigModel" when the property is set through its CLR setter. When the text box loses focus,
 * its input is validated unless the field is optional and empty. Tooltip handling is handed to
 * ConfigItem_Base.
 */
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using Elviria_MCB.Models;

namespace JalmeRix.Controls
{
    /// <summary>
    /// Interaction logic for ConfigItem_SingleTextBox.xaml
    /// </summary>
    public partial class ConfigItem_SingleTextBox : UserControl, INotifyPropertyChanged
    {
        public static readonly DependencyProperty ConfigModel_Property = DependencyProperty.Register("ConfigModel", typeof (ConfigItem_SingleTextBox_Model), typeof (ConfigItem_SingleTextBox));

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises PropertyChanged only when at least one handler is attached.
        /// </summary>
        protected void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        public ConfigItem_SingleTextBox()
        {
            InitializeComponent();

        }

        public ConfigItem_SingleTextBox_Model ConfigModel
        {
            get { return (ConfigItem_SingleTextBox_Model) GetValue(ConfigModel_Property); }
            set
            {
                SetValue(ConfigModel_Property, value);
                // This notice fires only when the CLR setter is used. Bindings and XAML
                // assignments call SetValue directly and skip it.
                OnPropertyChanged("ConfigModel");
            }
        }

        private void Image_ShowToolTip(object sender, MouseButtonEventArgs e)
        {
            ConfigItem_Base.ShowToolTip(sender as Image);
        }

        private void Image_HideToolTip(object sender, MouseEventArgs e)
        {
            ConfigItem_Base.HideToolTip(sender as Image);
        }

        private void ValidateInput(object sender)
        {
            // An optional field left empty skips validation. A required field is checked even when
            // blank.
            if (!(!ConfigModel.Required && ConfigInput_TxBx.Text == ""))
            {
                ConfigItem_Base.ValidateInput(sender as Visual, sender as Visual, GetType());
            }
        }

        private void ConfigInput_TxBx_LostFocus(object sender, RoutedEventArgs e)
        {
            ValidateInput(sender);
        }
    }
}
