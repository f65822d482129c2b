/*
 * View model for the dialog. Every property forwards to the single InputMessageBox_Model in
 * Configuration, so the model's TextIsEntered and notification rules apply unchanged. The
 * constructors set the title, the message, the starting text, the type and the button labels. They
 * assign Input before BoxType, so the text is first judged by the model's default Input type. The
 * BoxType assignment then forces TextIsEntered to true for Message and YesNo boxes.
 */
using System;

using JalmeRix.Models;


namespace JalmeRix.ViewModels {
    /// <summary>
    /// MVVM View Model for MessageBox/InputMessageBox.
    /// </summary>
    public class InputMessageBox_ViewModel {
        #region VIEW MODEL PROPERTIES / VARIABLES
        // Initialise the Model
        private InputMessageBox_Model configuration = new InputMessageBox_Model();
        #endregion


        #region CONSTRUCTORS
        /// <summary>
        /// Leaves the title, message and button texts null, and the type at Input.
        /// </summary>
        public InputMessageBox_ViewModel() {
        }
        /// <summary>
        /// MessageBox with default title ("Message"), message and OK button.
        /// </summary>
        /// <param name="messageText"></param>
        public InputMessageBox_ViewModel(string messageText) {
            // Input is set while the model is still of Input type, so TextIsEntered becomes false.
            // The later MessageBox assignment turns it back to true.
            Title = "Message";
            MessageText = messageText;
            Input = "";
            BoxType = InputMessageBox_Model.InputMessageBox_Types.MessageBox;
            OKClicked = false;
            OKBtnText = "OK";
            CancelBtnText = "Cancel";
        }

        /// <summary>
        /// Definable InputMessageBox, Default behaviour InputMessageBox_Model.InputMessageBox_Types.MessageBox
        /// </summary>
        /// <param name="title"></param>
        /// <param name="messageText"></param>
        /// <param name="boxType"></param>
        /// <param name="defaultText"></param>
        public InputMessageBox_ViewModel(string title, string messageText, InputMessageBox_Model.InputMessageBox_Types boxType = InputMessageBox_Model.InputMessageBox_Types.MessageBox, string defaultText = "") {
            // Set message and title
            Title = title;
            MessageText = messageText;

            // default title default to "Message" or "Question" for the following types of UIMessageBoxes
            if (Title.Equals("")) {
                if (boxType.Equals(InputMessageBox_Model.InputMessageBox_Types.MessageBox))
                    Title = "Message";
                else if (boxType.Equals(InputMessageBox_Model.InputMessageBox_Types.Input))
                    Title = "Input";
                else if (boxType.Equals(InputMessageBox_Model.InputMessageBox_Types.YesNo))
                    Title = "Question";
            }

            // Define Box parameters
            Input = defaultText;
            BoxType = boxType;
            OKClicked = false;

            // Change button texts for the different types of UIMessageBoxes
            OKBtnText = (boxType.Equals(InputMessageBox_Model.InputMessageBox_Types.YesNo)) ? "Yes" : "OK";
            CancelBtnText = (boxType.Equals(InputMessageBox_Model.InputMessageBox_Types.YesNo)) ? "No" : "Cancel";
        }
        #endregion

        #region ACCESS / SET PROPERTIES
        /// <summary>
        /// Every forwarding property reads through this model, so assigning a new one redirects
        /// them all at once, and no change notification is raised.
        /// </summary>
        public InputMessageBox_Model Configuration {
            get { return configuration; }
            set { configuration = value; }
        }

        public bool OKClicked {
            get { return Configuration.OKClicked; }
            set { Configuration.OKClicked = value; }
        }
        public bool CancelClicked {
            get { return Configuration.CancelClicked; }
            set { Configuration.CancelClicked = value; }
        }
        public string Title {
            get { return Configuration.Title; }
            set { Configuration.Title = value; }
        }
        public string MessageText {
            get { return Configuration.MessageText; }
            set { Configuration.MessageText = value; }
        }
        public string Input {
            get { return Configuration.Input; }
            set { Configuration.Input = value; }
        }
        public string OKBtnText {
            get { return Configuration.OKBtnText; }
            set { Configuration.OKBtnText = value; }
        }
        public string CancelBtnText {
            get { return Configuration.CancelBtnText; }
            set { Configuration.CancelBtnText = value; }
        }

        public InputMessageBox_Model.InputMessageBox_Types BoxType {
            get { return Configuration.BoxType; }
            set { Configuration.BoxType = value; }
        }
        #endregion

        #region COMMANDS
        /// <summary>
        /// Goes through the model's Input setter, so an Input box gets TextIsEntered false, and
        /// notifications fire for both Input and TextIsEntered.
        /// </summary>
        public void ClearInput() {
            Input = "";
        }
        #endregion
    }
}
