/*
 * Models a checkbox entry paired with a second text entry that belongs to it, each with its own
 * entry name, title, required flag and tooltip. Validate asks for the text only when the box is
 * ticked and both parts are required. The two CreateXMLElement methods each give one entry
 * element: one for the tick as Y or N and one for the text.
 */
using System;
using System.Xml.Linq;

namespace JalmeRix.Models
{
   using Elviria_MCB.Models;
   public class ConfigItem_CheckBoxLinkTextBox_Model : ConfigItem_Base_Model, System.ComponentModel.INotifyPropertyChanged
   {
      private bool input = false;
      private string input_Two = "";

      /// <summary>
      /// Hides the base class event, so handlers attached through a ConfigItem_Base_Model reference
      /// are not called for Input or Input_Two changes.
      /// </summary>
      public new event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
      protected void OnPropertyChanged(string propertyName)
      {
         if (PropertyChanged != null)
         {
            PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
         }
      }

      public bool Input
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

      public string Entry_Two { get;set; }
      public string Title_Two { get;set; }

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

      public bool Required_Two { get;set; }
      public string ToolTipText_Two { get;set; }
      public string DefaultText_Two { get;set; }
      public bool DefaultCheck { get;set; }

      public ConfigItem_CheckBoxLinkTextBox_Model(string entry, string title, bool input, bool required, string toolTipText, string entry_Two, string title_Two, bool required_Two, string toolTipText_Two, string defaultText_Two, bool defaultCheck = false)
      {
         Entry = entry;
         // A colon is appended to both titles; "Server" becomes "Server:".
         Title = title + ":";
         Input = input;
         Required = required;
         ToolTipText = toolTipText;
         DefaultCheck = defaultCheck;

         Entry_Two = entry_Two;
         Title_Two = title_Two + ":";
         // The text box starts showing its default text; Input comes from the caller rather than
         // from defaultCheck.
         Input_Two = defaultText_Two;
         Required_Two = required_Two;
         ToolTipText_Two = toolTipText_Two;
         DefaultText_Two = defaultText_Two;
      }
      
      public ConfigItem_CheckBoxLinkTextBox_Model(string entry, string title, bool required, string toolTipText, string entry_Two, string title_Two, bool required_Two, string toolTipText_Two, bool defaultCheck = false)
      {
         Entry = entry;
         Title = title + ":";
         // This constructor starts with the box unticked and both texts empty.
         Input = false;
         Required = required;
         ToolTipText = toolTipText;
         DefaultCheck = defaultCheck;

         Entry_Two = entry_Two;
         Title_Two = title_Two + ":";
         Input_Two = "";
         Required_Two = required_Two;
         ToolTipText_Two = toolTipText_Two;
         DefaultText_Two = "";
      }

      public ValidationResult Validate()
      {
         ValidationResult vr = new ValidationResult(true, "");

         // All three must hold. If the box is unticked or either part is optional, the result
         // stays valid.
         if(Required && Input && Required_Two)
         {
            vr.IsValid = Input_Two.Equals("") ? false : true;
            // Title_Two already ends in a colon; with Entry "Mail" and Title_Two "Server:", the
            // message reads "Mail is checked but Server: Input is empty".
            vr.Message = Input_Two.Equals("") ? Entry + " is checked but " + Title_Two + " Input is empty" : "";
         }

         return vr;
      }

      public XElement CreateXMLElement_CheckBox()
      {
         XElement el = new XElement("entry", Input ? "Y" : "N");
         el.SetAttributeValue("name", Entry);
         return el;
      }

      public XElement CreateXMLElement_Two()
      {
         // The text is written whether or not the box is ticked.
         XElement el = new XElement("entry", Input_Two);
         el.SetAttributeValue("name", Entry_Two);
         return el;
      }
   }
}
