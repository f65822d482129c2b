namespace Elviria_MCB.Models
{
   /// <summary>
   /// A single text box. Its validation is the base rule: a required box must not be empty.
   /// </summary>
   public class ConfigItem_SingleTextBox_Model : ConfigItem_Base_Model
   {
      public ConfigItem_SingleTextBox_Model(string entry, string title, bool required, string toolTipText, string defaultText = "")
      {
         Entry = entry;
         Title = title + ":";
         Input = defaultText;
         Required = required;
         ToolTipText = toolTipText;
         DefaultText = defaultText;
      }
   }
}
