/*
 * Code-behind for a thin splitter control; its constructor only loads the XAML layout.
 */
using System.Windows;
using System.Windows.Controls;

namespace JalmeRix.Controls
{
    /// <summary>
    /// Interaction logic for ConfigItem_SplitterThin.xaml
    /// </summary>
    public partial class ConfigItem_SplitterThin : UserControl
    {
        public ConfigItem_SplitterThin()
        {
            InitializeComponent();
        }
    }
}
