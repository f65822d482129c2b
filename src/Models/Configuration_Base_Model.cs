namespace Elviria_MCB.Models
{
   /// <summary>
   /// A configuration as the in/out list holds it: it is shown, searched and written by
   /// Name.Input.
   /// </summary>
   public class Configuration_Base_Model
   {
      public ConfigItem_SingleTextBox_Model Name { get;set; }
   }
}
