/*
 * Holds a ConfigurationDetail_Model that the constructor creates; the property lets callers
 * replace it.
 */
using System.Windows;
using JalmeRix.Models;

namespace JalmeRix.ViewModels
{
    public class ConfigurationDetail_ViewModel
    {
        public ConfigurationDetail_Model ConfigurationDetail_Model { get; set; }

        public ConfigurationDetail_ViewModel()
        {
            ConfigurationDetail_Model = new ConfigurationDetail_Model();
        }
    }
}
