/*
 * Holds the state of a file selection: two lists of file names, the ShowActiveArchive and
 * ShowRemoteStorage flags, the chosen file name, an active-config flag and whether OK was clicked.
 * The scalar properties raise PropertyChanged on every set. The two name collections notify only
 * through their own CollectionChanged events.
 */
using System.Collections.ObjectModel;

namespace JalmeRix.Models
{
    public class FileList_Model : System.ComponentModel.INotifyPropertyChanged
    {
        private ObservableCollection<string> filenamesActive;
        private ObservableCollection<string> filenamesRemote;
        private bool showActiveArchive = false;
        private bool showRemoteStorage = false;
        private string selectedFilename = "";
        private bool isActiveConfig = false;
        private bool okClicked = false;
        /// <summary>
        /// Both collections are created here, so they are non-null from construction and callers
        /// can fill them in place.
        /// </summary>
        public FileList_Model()
        {
            this.FilenamesActive = new ObservableCollection<string>();
            this.FilenamesRemote = new ObservableCollection<string>();
        }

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
            // Nothing is raised when there are no subscribers.
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
        public bool ShowActiveArchive
        {
            get
            {
                return showActiveArchive;
            }
            set
            {
                showActiveArchive = value;
                this.OnPropertyChanged("ShowActiveArchive");
            }
        }
        public bool ShowRemoteStorage
        {
            get
            {
                return showRemoteStorage;
            }
            set
            {
                showRemoteStorage = value;
                this.OnPropertyChanged("ShowRemoteStorage");
            }
        }
        public string SelectedFilename
        {
            get
            {
                return selectedFilename;
            }
            set
            {
                selectedFilename = value;
                this.OnPropertyChanged("SelectedFilename");
            }
        }
        public bool IsActiveConfig
        {
            get
            {
                return isActiveConfig;
            }
            set
            {
                isActiveConfig = value;
                this.OnPropertyChanged("IsActiveConfig");
            }
        }
        public bool OKClicked
        {
            get
            {
                return okClicked;
            }
            set
            {
                okClicked = value;
                this.OnPropertyChanged("OKClicked");
            }
        }
        /// <summary>
        /// The setter raises no PropertyChanged, so bindings are not told when the collection is
        /// replaced. Only additions to or removals from the existing collection reach them.
        /// </summary>
        public ObservableCollection<string> FilenamesActive
        {
            get => filenamesActive;
            set => filenamesActive = value;
        }
        /// <summary>
        /// Same as FilenamesActive: replacing the collection is not announced, but changing its
        /// contents is.
        /// </summary>
        public ObservableCollection<string> FilenamesRemote
        {
            get => filenamesRemote;
            set => filenamesRemote = value;
        }
    }
}
