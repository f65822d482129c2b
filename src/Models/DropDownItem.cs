namespace Elviria_MCB.Models
{
   /// <summary>
   /// One entry of a drop-down list: DisplayItem is the text shown and matched on, ListItem the
   /// value behind it.
   /// </summary>
   public class DropDownItem
   {
      public string ListItem { get;set; }
      public string DisplayItem { get;set; }
   }
}
