/*
 * Holds the state of a dialog that shows a message, asks for a line of text, or asks a yes/no
 * question. The Input setter recomputes TextIsEntered from the current BoxType, and the BoxType
 * setter forces TextIsEntered to true for every type except Input. Because boxType starts at Input
 * (value 0), text assigned before BoxType is judged by the Input rule until BoxType is set. Only
 * Input, TextIsEntered and NoValidationErrors raise PropertyChanged; the other properties are
 * plain fields with no notification.
 */
using System;
using System.Windows;
using System.ComponentModel;


namespace JalmeRix.Models
{
    /// <summary>
    /// MVVM Model for MessageBox/InputMessageBox.
    /// </summary>
    public class InputMessageBox_Model: INotifyPropertyChanged
    {
        #region VIEW ENUMS
        /// <summary>
        /// Input is value 0, so a new model acts as an Input box until BoxType is assigned.
        /// </summary>
        public enum InputMessageBox_Types { Input = 0, MessageBox = 1, YesNo = 2 }
        #endregion


        #region VIEW PROPERTIES / VARIABLES
        // View will grab input
        private string input = "";
        /// <summary>
        /// Starts false, so a fresh Input box reports no text until Input is assigned something
        /// that is not blank.
        /// </summary>
        private bool textIsEntered = false;
        /// <summary>
        /// Kept as text rather than a bool, starting at "True"; it changes only through its
        /// property setter, which raises change notification.
        /// </summary>
        private string noValidationErrors = "True";

        private InputMessageBox_Types boxType;

        /// <summary>
        /// These two click flags and the title and button-text fields raise no PropertyChanged, so
        /// bound views do not refresh when they change.
        /// </summary>
        private bool okClicked;
        private bool cancelClicked;

        private string title;
        private string messageText;

        private string okBtnText;
        private string cancelBtnText;
        #endregion


        public InputMessageBox_Model()
        {
        }


        #region Implement INotifyPropertyChanged
        // property changed method(s)
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// The null check avoids an exception when no handler is subscribed.
        /// </summary>
        protected void OnPropertyChanged(String propertyName) {
            if (PropertyChanged != null) {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        #endregion


        #region ACCESS / SET PROPERTIES
        public bool OKClicked {
            get { return okClicked; }
            set { okClicked = value; }
        }
        public bool CancelClicked {
            get { return cancelClicked; }
            set { cancelClicked = value; }
        }
        public string Title {
            get { return title; }
            set { title = value; }
        }
        public string MessageText {
            get { return messageText; }
            set { messageText = value; }
        }
        public string Input {
            get { return input; }
            set {
                input = value;
                if (BoxType == InputMessageBox_Types.Input) {
                    // For an Input box, "   " gives false and "abc" gives true.
                    TextIsEntered = (BoxType == InputMessageBox_Types.Input && !String.IsNullOrWhiteSpace(input)) ? true : false;
                }
                else {
                    // Message and YesNo boxes count any value, even an empty one, as entered.
                    TextIsEntered = true;
                }
                OnPropertyChanged("Input");
            } 
        }
        public bool TextIsEntered {
            get { return textIsEntered; }
            set {
                textIsEntered = value;
                OnPropertyChanged("TextIsEntered");
            }
        }
        public string NoValidationErrors {
            get { return noValidationErrors; }
            set { noValidationErrors = value;
                OnPropertyChanged("NoValidationErrors");
            }
        }
        public string OKBtnText {
            get { return okBtnText; }
            set { okBtnText = value; }
        }
        public string CancelBtnText {
            get { return cancelBtnText; }
            set { cancelBtnText = value; }
        }
        public InputMessageBox_Types BoxType {
            get { return boxType; }
            set {
                boxType = value;
                // Switching to Input does not recompute TextIsEntered; it keeps its old value
                // until Input is assigned again.
                if (boxType != InputMessageBox_Types.Input)
                    TextIsEntered = true;
            }
        }
        #endregion
    }
}
