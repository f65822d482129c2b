/*
 * Window for choosing one file name from two lists, Active_LstVw and Remote_LstVw, that writes the
 * result into the FileList_Model passed in. SelectedFilename holds the name, IsActiveConfig
 * records which list it came from, and OKClicked records whether OK or a double click closed the
 * window. The two lists act as one selection, so picking in one clears the other.
 */
using System.Windows;
using System.Windows.Input;
using JalmeRix.Models;
using System.Windows.Controls;

namespace JalmeRix.Controls
{
    public partial class MatrixFileList : Window
    {
        public static readonly DependencyProperty ConfigFileList_Property = DependencyProperty.Register("ConfigFileList", typeof(FileList_Model), typeof(MatrixFileList));

        public MatrixFileList(FileList_Model fileList)
        {
            InitializeComponent();
            ConfigFileList = fileList;
            UCMain.DataContext = ConfigFileList;
            // Removing before adding keeps a handler from being attached twice if XAML already
            // attached it.
            Active_LstVw.SelectionChanged -= Active_LstVw_SelectionChanged;
            Active_LstVw.SelectionChanged += Active_LstVw_SelectionChanged;
            Remote_LstVw.SelectionChanged -= Remote_LstVw_SelectionChanged;
            Remote_LstVw.SelectionChanged += Remote_LstVw_SelectionChanged;
        }
        public FileList_Model ConfigFileList
        {
            get { return (FileList_Model)GetValue(ConfigFileList_Property); }
            set { SetValue(ConfigFileList_Property, value); }
        }

        private void OKButton_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            // OK and double click both close with whatever SelectedFilename holds, which is null
            // when the last selection change left no string item selected.
            ConfigFileList.OKClicked = true;
            this.Close();
        }
        //active listview와 remote listview의 selectionChanged event 처리
        //선택한 항목만 highlight 되게 처리
        private void Remote_LstVw_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Detaching while clearing stops Clear from firing the other handler, which would
            // clear this list in turn and set IsActiveConfig to the wrong side.
            Active_LstVw.SelectionChanged -= Active_LstVw_SelectionChanged;
            Active_LstVw.SelectedItems.Clear();
            Active_LstVw.SelectionChanged += Active_LstVw_SelectionChanged;
            // The as cast gives null when nothing is selected or the item is not a string.
            ConfigFileList.SelectedFilename = Remote_LstVw.SelectedItem as string;
            ConfigFileList.IsActiveConfig = false;
        }
        private void Active_LstVw_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            Remote_LstVw.SelectionChanged -= Remote_LstVw_SelectionChanged;
            Remote_LstVw.SelectedItems.Clear();
            Remote_LstVw.SelectionChanged += Remote_LstVw_SelectionChanged;
            ConfigFileList.SelectedFilename = Active_LstVw.SelectedItem as string;
            ConfigFileList.IsActiveConfig = true;
        }

        private void CancelButton_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            // Cancel clears the name to an empty string, so a caller reading only SelectedFilename
            // sees no choice.
            ConfigFileList.SelectedFilename = "";
            ConfigFileList.OKClicked = false;
            this.Close();
        }

        private void DoubleClick_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // The second press of a double click accepts the current selection like OK.
            if (e.ClickCount == 2)
            {
                ConfigFileList.OKClicked = true;
                this.Close();
            }
        }
    }
}
