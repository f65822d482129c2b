/*
 * Grid-based title control exposing Title, a Fill brush, an image path string and an int ImageSize
 * for its XAML, resolved through a DataContext that points at the control itself.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace JalmeRix.Controls
{
    /// <summary>
    /// Interaction logic for IconTitle.xaml
    /// </summary>
    public partial class IconTitle : Grid
    {
        public static readonly DependencyProperty Title_Property = 
            DependencyProperty.Register("Title", typeof(string), typeof(IconTitle));
        public string Title { get { return GetValue(Title_Property) as string; } set { SetValue(Title_Property, value); } }

        public static readonly DependencyProperty Fill_Property = DependencyProperty.Register("Fill", typeof(Brush), typeof(IconTitle));
        public Brush Fill { get { return GetValue(Fill_Property) as Brush; } set { SetValue(Fill_Property, value); } }

        public static readonly DependencyProperty ImageSource_Property = DependencyProperty.Register("ImageSource", typeof(string), typeof(IconTitle));
        public string ImageSource { get { return GetValue(ImageSource_Property) as string; } set { SetValue(ImageSource_Property, value); } }

        public static readonly DependencyProperty ImageSize_Property = DependencyProperty.Register("ImageSize", typeof(int), typeof(IconTitle));
        /// <summary>
        /// Registered as int, so any value set from code or XAML must convert to a whole number. It
        /// defaults to 0.
        /// </summary>
        public int ImageSize { get { return (int)GetValue(ImageSize_Property); } set { SetValue(ImageSize_Property, value); } }

        public IconTitle()
        {
            InitializeComponent();
            // Pointing DataContext at itself also means bindings set on this control's properties
            // from outside resolve against the control rather than the parent's data, unless they
            // name a source.
            this.DataContext = this;
        }

    }
}
