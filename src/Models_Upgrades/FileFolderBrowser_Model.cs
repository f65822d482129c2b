/*
 * Model class with no state; it has only a parameterless constructor.
 */
using System.Windows;
using JalmeRix.ViewModels;


namespace JalmeRix.Models_Upgrades {
    public class FileFolderBrowser_Model
    {
        #region VIEW PROPERTIES / VARIABLES
        #endregion


        public FileFolderBrowser_Model()
        {
        }
    }
}
