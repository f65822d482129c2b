/*
 * Models a config entry made of two text inputs under one entry name, each with its own title,
 * required flag and default text. Validate checks the required boxes in order and reports the
 * first empty one. CreateXMLElement_EmailAddress joins both texts into a single entry element.
 */
using System;
using System.Xml.Linq;

namespace JalmeRix.Models
{
   using Elviria_MCB.Models;
   public class ConfigItem_DoubleTextBox_Model : ConfigItem_Base_Model, System.ComponentModel.INotifyPropertyChanged
   {
      private string input = "";
      private string input_Two = "";

      /// <summary>
      /// Hides the base event, so handlers attached through a base class reference do not see
      /// changes to either input.
      /// </summary>
      public new event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
      protected void OnPropertyChanged(string propertyName)
      {
         if (PropertyChanged != null)
         {
            PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
         }
      }

      public string Input
      {
         get
         {
            return input;
         }
         set
         {
            input = value;
            OnPropertyChanged("Input");
         }
      }

      public string Title_Two { get; set; }

      public string Input_Two
      {
         get
         {
            return input_Two;
         }
         set
         {
            input_Two = value;
            OnPropertyChanged("Input_Two");
         }
      }

      public bool Required_Two { get; set; }
      public string DefaultText_Two { get; set; }

      public ConfigItem_DoubleTextBox_Model(string entry, string title, bool required, string toolTipText, string defaultText, string title_Two, bool required_Two, string defaultText_Two)
      {
         Entry = entry;
         Title = title + ":";
         Input = defaultText;
         Required = required;
         ToolTipText = toolTipText;
         DefaultText = defaultText;

         Title_Two = title_Two + ":";
         Input_Two = defaultText_Two;
         Required_Two = required_Two;
         DefaultText_Two = defaultText_Two;
      }

      public ConfigItem_DoubleTextBox_Model(string entry, string title, bool required, string toolTipText, string title_Two, bool required_Two)
      {
         Entry = entry;
         Title = title + ":";
         // Both boxes and their defaults start empty in this constructor.
         Input = "";
         Required = required;
         ToolTipText = toolTipText;
         DefaultText = "";

         Title_Two = title_Two + ":";
         Input_Two = "";
         Required_Two = required_Two;
         DefaultText_Two = "";
      }

      public ValidationResult Validate()
      {
         ValidationResult vr = new ValidationResult(true, "");

         // Each required box is checked in turn; the first empty one is reported.
         if(Required)
         {
            vr.IsValid = Input.Equals("") ? false : true;
            vr.Message = Input.Equals("") ? Entry + " Input is empty" : "";
            if(!vr.IsValid)
            {
               return vr;
            }
         }
         // If the second box is optional, the result of the first check passes through unchanged.
         // The message names Entry, not Title_Two.
         if(Required_Two)
         {
            vr.IsValid = Input_Two.Equals("") ? false : true;
            vr.Message = Input_Two.Equals("") ? Entry + " Input Two is empty" : "";
            return vr;
         }

         return vr;
      }

      public XElement CreateXMLElement_EmailAddress()
      {
         // The texts are joined as first, then the second inside angle brackets: "A" and "B" give
         // "A<B>". The brackets are element text, not markup.
         XElement el = new XElement("entry", (Input + "<" + Input_Two + ">"));
         el.SetAttributeValue("name", Entry);
         return el;
      }
   }
}
