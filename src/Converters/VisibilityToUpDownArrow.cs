using System;
using System.Windows;
using System.Windows.Data;

namespace JalmeRix.Converters
{
   /// <summary>
   /// Maps panel visibility to an arrow glyph: Visible shows "˄", Collapsed or Hidden shows "˅".
   /// </summary>
   public class VisibilityToUpDownArrow : IValueConverter
   {
      public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
      {
         if(value is Visibility)
         {
            if((Visibility)value == Visibility.Visible)
            {
               return "˄";
            }
            else
            {
               return "˅";
            }
         }

         // Convert and ConvertBack hand off to each other for unmatched types, so a value that is
         // neither a Visibility nor a string recurses until the stack overflows.
         return ConvertBack(value,targetType,parameter,culture);
      }

      public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
      {
         if(value is string)
         {
            if((string)value == "˄")
            {
               return Visibility.Visible;
            }
            else
            {
               // Every string other than "˄" maps back to Hidden, not Collapsed.
               return Visibility.Hidden;
            }
         }

         return Convert(value, targetType, parameter, culture);
      }
   }
}
