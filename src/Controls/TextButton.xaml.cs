/*
 * UserControl for a text button whose appearance is defined in XAML. The code only declares
 * dependency properties for the tooltip, the caption, an enabled flag held as a string, the button
 * width and height, and an ImageBrush.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace JalmeRix.Controls
{
    /// <summary>
    /// Interaction logic for TextButton.xaml
    /// </summary>
    public partial class TextButton : UserControl
    {

        public static readonly DependencyProperty ToolTipText_Property = 
            DependencyProperty.Register("ToolTipText", typeof(string), typeof(TextButton));
        public string ToolTipText
        {
            get { return (string)GetValue(ToolTipText_Property); }
            set { SetValue(ToolTipText_Property, value); }
        }
        
        public static readonly DependencyProperty Text_Property =
            DependencyProperty.Register("Text", typeof(string), typeof(TextButton));
        public string Text
        {
            get { return (string)GetValue(Text_Property); }
            set { SetValue(Text_Property, value); }
        }

        /// <summary>
        /// As a string, this hides the bool IsEnabled of UIElement, which still applies when the
        /// control is reached through a base type.
        /// </summary>
        public static readonly DependencyProperty Enabled_Property = DependencyProperty.Register("IsEnabled", typeof(string), typeof(TextButton));
        public string IsEnabled
        {
            get { return (string)GetValue(Enabled_Property); }
            set { SetValue(Enabled_Property, value); }
        }

        public static readonly DependencyProperty ButtonWidth_Property = 
            DependencyProperty.Register("ButtonWidth", typeof(double), typeof(TextButton));

        /// <summary>
        /// LengthConverter lets XAML give the width with units, turning "1in" into 96 and "Auto"
        /// into NaN. Plain numbers are device-independent pixels, and with no metadata the default
        /// is 0.0.
        /// </summary>
        [System.ComponentModel.TypeConverter(typeof(LengthConverter))]
        public double ButtonWidth
        {
            get { return (double)GetValue(ButtonWidth_Property); }
            set { SetValue(ButtonWidth_Property, value); }
        }

        public static readonly DependencyProperty ButtonHeight_Property = 
            DependencyProperty.Register("ButtonHeight", typeof(double), typeof(TextButton));

        /// <summary>
        /// Same unit conversion as ButtonWidth; for example, "12pt" becomes 16.
        /// </summary>
        [System.ComponentModel.TypeConverter(typeof(LengthConverter))]
        public double ButtonHeight
        {
            get { return (double)GetValue(ButtonHeight_Property); }
            set { SetValue(ButtonHeight_Property, value); }
        }

        /// <summary>
        /// Null until set, since no default is registered.
        /// </summary>
        public static readonly DependencyProperty ButtonImageBrush_Property =
            DependencyProperty.Register("ButtonImageBrush", typeof(ImageBrush), typeof(TextButton));
        public ImageBrush ButtonImageBrush
        {
            get { return (ImageBrush)GetValue(ButtonImageBrush_Property); }
            set { SetValue(ButtonImageBrush_Property, value); }
        }

        public TextButton()
        {
            InitializeComponent();
        }
    }
}
