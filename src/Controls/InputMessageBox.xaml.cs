/*
 * Code-behind for a modal box that shows a message, asks a question or prompts for text, driven by
 * the view model given to its constructor. The constructor stores the view model, builds the XAML,
 * binds to its Configuration and hides controls by box type. The buttons record the choice in
 * OKClicked or CancelClicked on the view model and close the window, so a caller reads the outcome
 * from the view model once ShowDialog returns.
 */
using JalmeRix.Models;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace JalmeRix.Controls
{
    /// <summary>
    /// Interaction logic for InputMessageBox.xaml
    /// </summary>
    public partial class InputMessageBox : Window
    {
        public static readonly DependencyProperty InputMessageBox_ViewModel_Property = DependencyProperty.Register("InputMessageBox_ViewModel", typeof(ViewModels.InputMessageBox_ViewModel), typeof(InputMessageBox));
        public ViewModels.InputMessageBox_ViewModel InputMessageBox_ViewModel
        {
            get { return (ViewModels.InputMessageBox_ViewModel)GetValue(InputMessageBox_ViewModel_Property); }
            set { SetValue(InputMessageBox_ViewModel_Property, value); }
        }

        public InputMessageBox(ViewModels.InputMessageBox_ViewModel inputMessageBox_ViewModel)
        {
            this.InputMessageBox_ViewModel = inputMessageBox_ViewModel;

            InitializeComponent();

            // The XAML binds against the model, like ConfigurationDetail.
            this.DataContext = InputMessageBox_ViewModel.Configuration;

            // Only an Input box has text to enter, and a MessageBox offers OK alone.
            if (InputMessageBox_ViewModel.BoxType != InputMessageBox_Model.InputMessageBox_Types.Input)
                Input_TxBx.Visibility = Visibility.Collapsed;
            if (InputMessageBox_ViewModel.BoxType == InputMessageBox_Model.InputMessageBox_Types.MessageBox)
                CancelBtn.Visibility = Visibility.Collapsed;
        }

        private void Input_TxBx_ValidationError(object sender, ValidationErrorEventArgs e)
        {
            // Recomputed from the box's current error state on each event, so it follows both
            // added and cleared errors; it is kept as the string "True" or "False", which OK
            // compares against.
            InputMessageBox_ViewModel.Configuration.NoValidationErrors = (!Validation.GetHasError(Input_TxBx)).ToString();
        }

        private void OKButton_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            // TextButton.IsEnabled disables nothing, so OK is refused here while the input is
            // missing or invalid.
            if (!InputMessageBox_ViewModel.Configuration.TextIsEntered || InputMessageBox_ViewModel.Configuration.NoValidationErrors != "True")
                return;

            InputMessageBox_ViewModel.OKClicked = true;
            this.Close();
        }

        private void CancelButton_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            // Closing by the title bar sets neither flag, so a caller can tell it apart from
            // Cancel.
            InputMessageBox_ViewModel.CancelClicked = true;
            this.Close();
        }
    }
}
