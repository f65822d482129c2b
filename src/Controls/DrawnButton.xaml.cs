/*
 * Grid-based button whose look comes from its XAML. The code only declares dependency properties
 * for a tooltip text, the Canvas to draw, an enabled flag kept as a string, and an image size.
 */
using System.Windows;
using System.Windows.Controls;

namespace JalmeRix.Controls
{
    /// <summary>
    /// Interaction logic for DrawnButton.xaml
    /// </summary>
    public partial class DrawnButton : Grid
    {

        public static readonly DependencyProperty ToolTipText_Property = System.Windows.DependencyProperty.Register("ToolTipText", typeof(string), typeof(DrawnButton));
        public string ToolTipText
        {
            get { return (string)GetValue(ToolTipText_Property); }
            set { SetValue(ToolTipText_Property, value); }
        }

        public static readonly DependencyProperty DrawnObject_Property = DependencyProperty.Register("DrawnObject", typeof(Canvas), typeof(DrawnButton));
        public Canvas DrawnObject
        {
            get { return (Canvas)GetValue(DrawnObject_Property); }
            set { SetValue(DrawnObject_Property, value); }
        }

        /// <summary>
        /// This string property hides the bool IsEnabled inherited from UIElement, so only code
        /// typed as DrawnButton sees it. Code that holds the control as a Grid still reads and
        /// writes the framework flag.
        /// </summary>
        public static readonly DependencyProperty Enabled_Property = System.Windows.DependencyProperty.Register("IsEnabled", typeof(string), typeof(DrawnButton));
        public string IsEnabled
        {
            get { return (string)GetValue(Enabled_Property); }
            set { SetValue(Enabled_Property, value); }
        }

        /// <summary>
        /// With no metadata, the size defaults to 0.0 until set.
        /// </summary>
        public static readonly DependencyProperty ImageSize_Property = DependencyProperty.Register("ImageSize", typeof(double), typeof(DrawnButton));
        public double ImageSize
        {
            get { return (double)GetValue(ImageSize_Property); }
            set { SetValue(ImageSize_Property, value); }
        }

        public DrawnButton()
        {
            InitializeComponent();
        }
    }
}
