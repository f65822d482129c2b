/*
 * Turns a Visibility into an up or down arrow glyph and turns a glyph string back into a
 * Visibility. Each method hands the other's input type to its partner, so both directions accept
 * both types. Any other value ends as UnsetValue without looping.
 */
using System;
using System.Windows;
using System.Windows.Data;

namespace JalmeRix.Converters
{
   public class VisibilityToUpDownArrow : IValueConverter
   {
      public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
      {
         if(value is Visibility)
         {
            // Only Visible gives the up glyph. Hidden and Collapsed both give the down glyph.
            if((Visibility)value == Visibility.Visible)
            {
               return "˄";
            }
            else
            {
               return "˅";
            }
         }

         // Anything else is handed to ConvertBack, which gives a string back as a Visibility and
         // answers any other value with UnsetValue.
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
               // Any other string, including the down glyph or an empty one, gives Hidden, so
               // Collapsed comes back as Hidden after a round trip.
               return Visibility.Hidden;
            }
         }

         return value is Visibility ? Convert(value, targetType, parameter, culture) : DependencyProperty.UnsetValue;
      }
   }
}
