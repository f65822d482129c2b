/*
 * Models a drop-down whose text can also be typed in. When the entry is required, the typed text
 * must pass the base check and also match a list item by its display text.
 */
using System;
using System.Collections.Generic;

namespace JalmeRix.Models
{
   using Elviria_MCB.Models;
   public class ConfigItem_DropDownList_EditableTextBox_Model : ConfigItem_Base_Model
   {
      public List<DropDownItem> ListItems { get; set; }

      public ConfigItem_DropDownList_EditableTextBox_Model(string entry, string title, bool required, List<DropDownItem> listItems, string toolTipText, string defaultText = "")
      {
         Entry = entry;
         Title = title + ":";
         Input = defaultText;

         // A null list becomes an empty one, so FindItem can always loop. With an empty list, a
         // required entry never validates.
         if(listItems == null)
         {
            ListItems = new List<DropDownItem>();
         }
         else
         {
            ListItems = listItems;
         }

         Required = required;
         ToolTipText = toolTipText;
         DefaultText = defaultText;
      }

      private bool FindItem(string listItem)
      {
         foreach(DropDownItem li in ListItems)
         {
            // Matches on DisplayItem, ignoring case, as the plain drop-down does: the list shows
            // DisplayItem and the control writes it to Input.
            if (li.DisplayItem.Equals(listItem, StringComparison.InvariantCultureIgnoreCase))
            {
               return true;
            }
         }

         return false;
      }

      /// <summary>
      /// Declared with new, so a caller holding a ConfigItem_Base_Model reference runs the base
      /// Validate instead.
      /// </summary>
      public new ValidationResult Validate()
      {
         ValidationResult vr = new ValidationResult(true, "");

         if(Required)
         {
            // The base check runs first; list membership is only tested when it passes.
            vr = base.Validate();
            if(vr.IsValid && !FindItem(Input))
            {
               vr.IsValid = false;
               vr.Message = Entry + " List does not contain " + Input;
            }
         }

         return vr;
      }
   }
}
