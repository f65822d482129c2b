/*
 * Shows a modal warning that a given name is not unique, with only an OK button.
 */
using JalmeRix.Models;
using JalmeRix.ViewModels;
using JalmeRix.Controls;

namespace JalmeRix.Resources
{
    public static class DisplayInputMessageBoxes
    {
        /// <summary>
        /// With the default empty name, the message reads "Name  is not unique.", with a double
        /// space.
        /// </summary>
        public static void Message_NameNotUnique(string name = "") {
            // show message and only OK button
            InputMessageBox IMsgBox_Result =
                    new InputMessageBox(new InputMessageBox_ViewModel(
                                            "WARNING",
                                            "Name " + name + " is not unique.",
                                            InputMessageBox_Model.InputMessageBox_Types.MessageBox,
                                            ""));
            // ShowDialog blocks the caller until the box is closed.
            IMsgBox_Result.ShowDialog();
        }
    }
}
