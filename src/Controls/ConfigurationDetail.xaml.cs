/*
 * Dialog window that displays a ConfigurationDetail_ViewModel and relays clicks on its Cancel and
 * Upload buttons as the Cancel and Upload events, taking no action of its own on either. The
 * constructor needs a non-null view model, because it sets the window's DataContext to that
 * model's ConfigurationDetail_Model.
 */
using JalmeRix.Models;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace JalmeRix.Controls
{
    /// <summary>
    /// Interaction logic for ConfigurationDetail.xaml
    /// </summary>
    public partial class ConfigurationDetail : Window
    {
        public event System.Windows.Input.MouseButtonEventHandler Cancel;
        public event System.Windows.Input.MouseButtonEventHandler Upload;

        public static readonly DependencyProperty ConfigurationDetail_ViewModel_Property = DependencyProperty.Register("ConfigurationDetail_ViewModel", typeof(ViewModels.ConfigurationDetail_ViewModel), typeof(ConfigurationDetail));
        public ViewModels.ConfigurationDetail_ViewModel ConfigurationDetail_ViewModel
        {
            get { return (ViewModels.ConfigurationDetail_ViewModel)GetValue(ConfigurationDetail_ViewModel_Property); }
            set { SetValue(ConfigurationDetail_ViewModel_Property, value); }
        }

        public ConfigurationDetail(ViewModels.ConfigurationDetail_ViewModel configurationDetail_ViewModel)
        {
            this.ConfigurationDetail_ViewModel = configurationDetail_ViewModel;

            InitializeComponent();

            this.DataContext = ConfigurationDetail_ViewModel.ConfigurationDetail_Model;
        }

        private void CancelButton_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            if (this.Cancel != null) { this.Cancel(sender, e); }

            // Marking the mouse-up handled stops the routed event from bubbling further, whether
            // or not anyone subscribed. The Upload handler does the same.
            e.Handled = true;
        }

        private void UploadButton_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            if (this.Upload != null) { this.Upload(sender, e); }

            e.Handled = true;
        }
    }
}
