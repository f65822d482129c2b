using System.Windows.Controls;

namespace JalmeRix.Controls
{
    /// <summary>
    /// Interaction logic for ConfigItem_Splitter.xaml
    /// </summary>
    public partial class ConfigItem_Splitter : UserControl
    {

        /// <summary>
        /// A divider with no behaviour; its look comes entirely from its XAML.
        /// </summary>
        public ConfigItem_Splitter()
        {
            InitializeComponent();
        }
    }
}
