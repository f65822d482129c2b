/*
 * Models a drop-down config entry chosen from a list of DropDownItems. The constructor picks a
 * default item by display text, and Validate requires a non-empty selection that is in the list
 * when the entry is required.
 */
using System;
using System.Collections.Generic;

namespace JalmeRix.Models
{
   using Elviria_MCB.Models;
   public class ConfigItem_DropDownList_Model : ConfigItem_Base_Model
   {
      public List<DropDownItem> ListItems { get; set; }

      public ConfigItem_DropDownList_Model(string entry, string title, bool required, List<DropDownItem> listItems, string toolTipText, string defaultSelection = null)
      {
         Entry = entry;
         Title = title + ":";
         Input = "";


         if (listItems == null)
         {
            ListItems = new List<DropDownItem>();
         }
         else
         {
            ListItems = listItems;
         }

         Required = required;
         ToolTipText = toolTipText;
         DefaultText = defaultSelection;

         // The match ignores case and stores the list's own spelling: a default of "red" against
         // an item "Red" sets Input to "Red". The loop does not stop at the first match, so the
         // last matching item wins. Without a match, Input stays empty while DefaultText keeps the
         // caller's string.
         if (defaultSelection != null)
         {
            foreach (DropDownItem li in ListItems)
            {
               if (li.DisplayItem.Equals(defaultSelection, StringComparison.InvariantCultureIgnoreCase))
               {
                  Input = li.DisplayItem;
               }
            }
         }
      }

      private bool FindItem(string listItem)
      {
         foreach(DropDownItem li in ListItems)
         {
            if (li.DisplayItem.Equals(listItem, StringComparison.InvariantCultureIgnoreCase))
            {
               return true;
            }
         }

         return false;
      }

      public new ValidationResult Validate()
      {
         ValidationResult vr = new ValidationResult(true, "");

         // An optional entry is always valid, even if Input is empty or not in the list.
         if (Required)
         {
            if (Input != null)
            {
               if (Input.Equals(""))
               {
                  vr.IsValid = false;
                  vr.Message = Entry + " is empty";
                  return vr;
               }
               else
               {
                  vr.IsValid = FindItem(Input);
                  vr.Message = vr.IsValid ? "" : Entry + " List does not contain " + Input;
                  return vr;
               }
            }
            else
            {
               // Comparing against null finds no item, so a null Input is reported as empty rather
               // than as missing from the list.
               vr.IsValid = FindItem(Input);
               vr.Message = vr.IsValid ? "" : Entry + " is empty";
               return vr;
            }
         }

         return vr;
      }
   }
}
