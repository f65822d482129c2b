/*
 * Models a yes/no switch config entry holding one boolean that starts at defaultCheck. Validate
 * accepts both states, and CreateXMLElement writes one entry element holding Y or N.
 */
using Elviria_MCB.Models;
using System.Xml.Linq;

namespace JalmeRix.Models
{ 
   public class ConfigItem_YesNoSwitch_Model : ConfigItem_Base_Model, System.ComponentModel.INotifyPropertyChanged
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

      public ConfigItem_YesNoSwitch_Model(string entry, string title, bool required, string toolTipText, bool defaultCheck = false, bool isEnabled = true)
      {
         IsEnabled = isEnabled;
         Entry = entry;
         Title = title + ":";
         // Input and DefaultCheck both start from defaultCheck, so a reset can restore the switch
         // to the value it started with.
         Input = defaultCheck;
         Required = required;
         ToolTipText = toolTipText;
         DefaultCheck = defaultCheck;
      }

      public ValidationResult Validate()
      {
         return new ValidationResult(true, "");
      }

      public XElement CreateXMLElement()
      {
         // Y means the switch is on and N means it is off, the same encoding the checkbox model
         // uses.
         XElement el = new XElement("entry", Input ? "Y" : "N");
         el.SetAttributeValue("name", Entry);
         return el;
      }
   }
}
