/*
 * Models a configuration entry whose choices are split between two observable collections: Items
 * for the chosen entries and RemainingItems for those still available. The move methods act only
 * when the item is in the source list and absent from the target, and they update Selected_Item as
 * they go. Validate checks that a required entry has at least one choice and that no choice also
 * appears among the remaining ones. Collection changes are forwarded as ListHasChanged,
 * ItemsHasChanged and RemainingItemsHasChanged once the full constructor or RebuildEvents attaches
 * the handlers. CreateXMLElement_Array turns the chosen items into XML entry elements.
 */
using Elviria_MCB.Models;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using System.Xml.Linq;

namespace JalmeRix.Models
{
    public class ConfigItem_InOutList_Model : ConfigItem_Base_Model, INotifyPropertyChanged
    {
        /// <summary>
        /// Occurs when a change is made to the Collection
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises this object's PropertyChanged event.
        /// </summary>
        /// <param name="propertyName">The property whose value that has changed.</param>
        protected void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        private ObservableCollection<object> remainingItems;
        private ObservableCollection<object> items;
        private object selected_Item = null;
        private bool isMultiSelect;
        private bool hasSearchBar = false;
        public ObservableCollection<object> RemainingItems
        {
            get
            {
                return remainingItems;
            }
            set
            {
                remainingItems = value;
                this.OnPropertyChanged("RemainingItems");
            }
        }
        public ObservableCollection<object> Items
        {
            get
            {
                return items;
            }
            set
            {
                items = value;
                this.OnPropertyChanged("Items");
            }
        }
        public Object Selected_Item
        {
            get
            {
                return selected_Item;
            }
            set
            {
                selected_Item = value;
                this.OnPropertyChanged("Selected_Item");
            }
        }

        public bool IsMultiSelect
        {
            get
            {
                return isMultiSelect;
            }
            set
            {
                isMultiSelect = value;
                this.OnPropertyChanged("IsMultiSelect");
            }
        }
        public bool HasSearchBar
        {
            get
            {
                return hasSearchBar;
            }
            set
            {
                hasSearchBar = value;
                this.OnPropertyChanged("HasSearchBar");
            }
        }
        /// <summary>
        /// Changes the Item from Items to the RemainingItems.
        /// </summary>
        /// <param name="item"></param>
        public void MoveToRemainingItems(object item)
        {
            // Contains uses Equals, so an item whose equal is already in RemainingItems is left
            // where it is.
            if ((Items.Contains(item) && !RemainingItems.Contains(item)))
            {
                Items.Remove(item);
                RemainingItems.Add(item);
                Selected_Item = null;
                // Raised even though the Items reference is unchanged, so listeners of the Items
                // property are told again after the move.
                this.OnPropertyChanged("Items");
            }
        }

        /// <summary>
        /// Changes the Item from RemainingItems to Items.
        /// </summary>
        /// <param name="item"></param>
        public void MoveToItems(object item, bool isBeingCreated = false)
        {
            // Equivalent to: the item is not in Items and is present in RemainingItems. Anything
            // else is ignored.
            if(!(Items.Contains(item) || !RemainingItems.Contains(item)))
            {
                Items.Add(item);
                RemainingItems.Remove(item);
                if (!IsMultiSelect)
                {
                    Selected_Item = item;
                }
                // After this branch the selection is the moved item, or null when isBeingCreated
                // is true, whatever IsMultiSelect holds.
                if (!isBeingCreated)
                {
                    Selected_Item = item;
                }
                else
                {
                    Selected_Item = null;
                }
                this.OnPropertyChanged("Items");
            }
        }
        /// <summary>
        /// Sorted move an entity which is IComparable entity by using IComparer.
        /// </summary>
        /// <typeparam name="T">List's type</typeparam>
        /// <param name="list">List</param>
        /// <param name="item">Inserting element into List</param>
        /// <param name="comparer">Compare class type</param>
        /// <returns></returns>
        public int SortedMove<T>(IList<T> list, T item, IComparer<T> comparer = null)
        {
            if (comparer == null)
                comparer = Comparer<T>.Default;

            int index = 0;

            // Linear scan for the first element not less than item. The list must already be
            // sorted for the result to stay ordered, and an equal element goes before existing
            // equals. Example: [1, 3, 5] with 3 stops at index 1, giving [1, 3, 3, 5] and
            // returning 1.
            while (index < list.Count && comparer.Compare(list[index], item) < 0)
                index++;

            // Only inserts into the given list; nothing is removed from Items or RemainingItems.
            list.Insert(index, item);

            return index;
        }
        /// <summary>
        /// Adds the item to the remaining item list.
        /// </summary>
        /// <param name="item"></param>
        public void AddToRemainingItems(object item)
        {
            // No duplicate or Items check is made, so the same item can appear twice or in both
            // lists; Validate reports the latter for required entries.
            RemainingItems.Add(item);
        }
        /// <summary>
        /// Removes the item from the remaining item list.
        /// </summary>
        /// <param name="item"></param>
        public void RemoveFromRemainingItems(object item)
        {
            RemainingItems.Remove(item);
        }
        /// <summary>
        /// Removes the item from either list. Return true if it was in the Items list and false if it was in the RemainingItems list.
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        public bool DeleteItem(object item)
        {
            // Reference comparison, whereas Contains below uses Equals.
            if(Selected_Item == item)
            {
                Selected_Item = null;
            }
            if (Items.Contains(item))
            {
                Items.Remove(item);
                return true;
            }
            else
            {
                if (RemainingItems.Contains(item))
                {
                    RemainingItems.Remove(item);
                }
                // Also reached when the item is in neither list, so false does not prove the item
                // was found in RemainingItems.
                return false;
            }
        }
        /// <summary>
        /// Adds an Item to the Items List.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="item"></param>
        public void AddItem<T>(T item)
        {
            // Same guard as MoveToItems: acts only when the item is absent from Items and present
            // in RemainingItems.
            if (!(Items.Contains(item) || !RemainingItems.Contains(item)))
            {
                Items.Add(item);
                RemainingItems.Remove(item);
                if (IsMultiSelect == false)
                {
                    Selected_Item = item;
                }
                // The item was just appended, so the selection ends as the added item whatever
                // IsMultiSelect holds.
                Selected_Item = Items[Items.Count - 1];
            }
        }

        public void RemoveItem(object item)
        {
            // Same move as MoveToRemainingItems, but without the extra Items property
            // notification.
            if (Items.Contains(item) && !RemainingItems.Contains(item))
            {
                Items.Remove(item);
                RemainingItems.Add(item);
                Selected_Item = null;
            }
        }

        public void ClearItems()
        {
            // Walks backwards because each move removes from Items, which keeps lower indices
            // valid. Items whose equal is already in RemainingItems stay in Items.
            for (int i = (Items.Count - 1); i >= 0; i--)
            {
                var item = Items[i];
                MoveToRemainingItems(item);
            }
        }

        public enum DeletedFrom
        {
            Items,
            RemainingItems,
            None
        }

        /// <summary>
        /// This constructor does not attach the collection handlers, so ListHasChanged,
        /// ItemsHasChanged and RemainingItemsHasChanged stay silent until RebuildEvents is called.
        /// </summary>
        public ConfigItem_InOutList_Model()
        {
            RemainingItems = new ObservableCollection<object>();
            Items = new ObservableCollection<object>();
        }

        public ConfigItem_InOutList_Model(string entry, string title, bool required, string toolTipText, bool isMultiSelect = true, bool hasSearchBar = false)
        {
            this.Entry = entry;
            // Title is stored with a trailing colon, so "Size" becomes "Size:".
            this.Title = title + ":";
            this.Required = required;
            this.ToolTipText = toolTipText;

            this.IsMultiSelect = isMultiSelect;
            this.HasSearchBar = hasSearchBar;

            this.RemainingItems = new ObservableCollection<object>();
            this.Items = new ObservableCollection<object>();
            // Items gets two handlers, so each change to it raises ListHasChanged first and
            // ItemsHasChanged second, in attach order.
            Items.CollectionChanged += Items_CollectionChanged;
            Items.CollectionChanged += RaiseItemsHasChanged;
            RemainingItems.CollectionChanged += RemainingItems_CollectionChanged;
        }

        public void RebuildEvents()
        {
            // Detaching before attaching leaves each handler attached exactly once on the current
            // collections, so the method can be called repeatedly. Examples are after the
            // parameterless constructor or after Items or RemainingItems is replaced through its
            // setter. Detaching a handler that was never attached does nothing.
            Items.CollectionChanged -= Items_CollectionChanged;
            Items.CollectionChanged += Items_CollectionChanged;
            Items.CollectionChanged -= RaiseItemsHasChanged;
            Items.CollectionChanged += RaiseItemsHasChanged;
            RemainingItems.CollectionChanged -= RemainingItems_CollectionChanged;
            RemainingItems.CollectionChanged += RemainingItems_CollectionChanged;
        }

        #region Events and functions to respond to collection events.
        /// <summary>
        /// Occurs when a change is made to the Items Collection.
        /// </summary>
        NotifyCollectionChangedEventHandler _ListHasChanged;

        /// <summary>
        /// Raised through Items_CollectionChanged, which the constructor and RebuildEvents attach.
        /// </summary>
        public event NotifyCollectionChangedEventHandler ListHasChanged
        {
            // Explicit accessors keep the subscribers in the private field that
            // Items_CollectionChanged invokes.
            add { _ListHasChanged = (NotifyCollectionChangedEventHandler)Delegate.Combine(_ListHasChanged, value); }
            remove { _ListHasChanged = (NotifyCollectionChangedEventHandler)Delegate.Remove(_ListHasChanged, value); }
        }

        void Items_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // Re-raised with this model as sender instead of the collection, passing on the
            // original change arguments.
            if (_ListHasChanged != null) { _ListHasChanged(this, e); }
        }

        /// <summary>
        /// Occurs when a change is made to the RemainingItems Collection.
        /// </summary>
        NotifyCollectionChangedEventHandler _RemainingItemsHasChanged;

        public event NotifyCollectionChangedEventHandler RemainingItemsHasChanged
        {
            add { _RemainingItemsHasChanged = (NotifyCollectionChangedEventHandler)Delegate.Combine(_RemainingItemsHasChanged, value); }
            remove { _RemainingItemsHasChanged = (NotifyCollectionChangedEventHandler)Delegate.Remove(_RemainingItemsHasChanged, value); }
        }

        void RemainingItems_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // Same forwarding for RemainingItems, with the model as sender.
            if (_RemainingItemsHasChanged != null) { _RemainingItemsHasChanged(this, e); }
        }

        /// <summary>
        /// Occurs when a change is made to the Items Collection
        /// </summary>
        NotifyCollectionChangedEventHandler _ItemsHasChanged;

        public event NotifyCollectionChangedEventHandler ItemsHasChanged
        {
            add { _ItemsHasChanged = (NotifyCollectionChangedEventHandler)Delegate.Combine(_ItemsHasChanged, value); }
            remove { _ItemsHasChanged = (NotifyCollectionChangedEventHandler)Delegate.Remove(_ItemsHasChanged, value); }
        }

        void RaiseItemsHasChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (_ItemsHasChanged != null) { _ItemsHasChanged(this, e); }
        }
        #endregion
        public ValidationResult Validate()
        {
            ValidationResult result = new ValidationResult(true, "");
            // An entry that is not required is always valid, even if its two lists overlap.
            if(Required)
            {
                result.IsValid = Items.Count == 0 ? false : true;
                result.Message = Items.Count == 0 ? Entry + " has no selected items" : "";
                if(!result.IsValid)
                {
                    return result;
                }
                // Compares every chosen item with every remaining one through Equals, so the work
                // is quadratic in the list sizes, and stops at the first overlap.
                foreach (var item in items)
                {
                    foreach (var remainingItem in RemainingItems)
                    {
                        if (remainingItem.Equals(item))
                        {
                            result.IsValid = false;
                            result.Message = Entry + " has invalid items (Item found in RemainingItems)";
                            return result;
                        }
                    }
                }
            }
            return result;
        }

        public object[] CreateXMLElement_Array(string name)
        {
            // One slot per chosen item, in Items order; an empty Items gives an empty array.
            object[] objects = new object[Items.Count];
            int count = 0;
            foreach(var item in Items)
            {
                // Every item is cast to Configuration_Base_Model; any other item type throws
                // InvalidCastException.
                var config = (Configuration_Base_Model)item;
                XElement entry = new XElement("entry", config.Name.Input);
                // Every element gets the same name attribute, taken from the argument rather than
                // from Entry. Its text is the item's Name.Input.
                entry.SetAttributeValue("name", name);
                objects[count++] = entry;
            }
            return objects;
        }
    }
}
