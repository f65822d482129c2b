namespace Elviria_MCB.Models
{
   /// <summary>
   /// One entry of a drop-down list: ListItem is the value matched on, DisplayItem the text shown.
   /// </summary>
   public class DropDownItem
   {
      public string ListItem { get;set; }
      public string DisplayItem { get;set; }
   }
}
