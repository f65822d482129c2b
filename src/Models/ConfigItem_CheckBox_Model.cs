/*
 * Models a single boolean config entry whose value starts at defaultCheck. Validate accepts every
 * state, and CreateXMLElement writes the value as one entry element holding Y or N.
 */
using System.Xml.Linq;

namespace JalmeRix.Models
{
   using Elviria_MCB.Models;
   public class ConfigItem_CheckBox_Model : ConfigItem_Base_Model, System.ComponentModel.INotifyPropertyChanged
   {
      private bool input = false;

      /// <summary>
      /// Hides the base event, so handlers attached through a base class reference do not see Input
      /// changes.
      /// </summary>
      public new event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
      protected void OnPropertyChanged(string propertyName)
      {
         if(PropertyChanged != null)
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

      public bool DefaultCheck { get;set; }

      public ConfigItem_CheckBox_Model(string entry, string title, bool required, string toolTipText, bool defaultCheck = false, bool isEnabled = true)
      {
         // IsEnabled is set from the caller here; true unless it is passed as false.
         IsEnabled = isEnabled;
         Entry = entry;
         Title = title + ":";
         Input = defaultCheck;
         Required = required;
         ToolTipText = toolTipText;
         DefaultCheck = defaultCheck;
      }

      public ValidationResult Validate()
      {
         return new ValidationResult(true,"");
      }

      public XElement CreateXMLElement()
      {
         // With Entry "Debug" and the box ticked, this gives an element named entry with a name
         // attribute of "Debug" and the text "Y".
         XElement el = new XElement("entry", Input ? "Y" : "N");
         el.SetAttributeValue("name", Entry);
         return el;
      }
   }
}
