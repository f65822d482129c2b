/*
 * Holds the editable details of a configuration for data binding: uploader and completion flags, a
 * user id, a title and comments. Each property setter stores the value and then raises
 * PropertyChanged with the property's name, even when the value is unchanged.
 */
namespace JalmeRix.Models
{   
    public class ConfigurationDetail_Model : System.ComponentModel.INotifyPropertyChanged
    {
        /// <summary>
        /// Flags start false and strings start empty, not null.
        /// </summary>
        private bool isUploader = false;
        private bool isComplete = false;
        private string userID = "";
        private string title = "";
        private string comments = "";
        /// <summary>
        /// Occurs when a change is made to the Collection
        /// </summary>
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises this object's PropertyChanged event.
        /// </summary>
        /// <param name="propertyName">The property whose value that has changed.</param>
        protected void OnPropertyChanged(string propertyName)
        {
            // Nothing is raised when no one has subscribed. The name passed must match the
            // property name exactly for a binding to refresh.
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
        public bool IsUploader
        {
            get
            {
                return isUploader;
            }
            set
            {
                isUploader = value;
                this.OnPropertyChanged("IsUploader");
            }
        }
        public bool IsComplete
        {
            get
            {
                return isComplete;
            }
            set
            {
                isComplete = value;
                this.OnPropertyChanged("IsComplete");
            }
        }
        public string UserID
        {
            get
            {
                return userID;
            }
            set
            {
                userID = value;
                this.OnPropertyChanged("UserID");
            }
        }
        public string Title
        {
            get
            {
                return title;
            }
            set
            {
                title = value;
                this.OnPropertyChanged("Title");
            }
        }
        public string Comments
        {
            get
            {
                return comments;
            }
            set
            {
                comments = value;
                this.OnPropertyChanged("Comments");
            }
        }
    }
}
