/*
 * Holds the state behind a searchable combo box that keeps a most-recent-first history of search
 * strings. Search picks either the typed RecentText or the SelectedItem and passes its text to the
 * ActionOnSearch subscriber. Only when that subscriber returns true does it record PreviousText
 * and move the entry to the top of RecentItems. SelectedItem, RecentText and the two flags update
 * one another through their setters, and each setter raises PropertyChanged. The history is loaded
 * from a comma-separated string by the constructor or AddRecentData, and ToString writes it back
 * in the same form.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;

namespace JalmeRix.Models
{
    /// <summary>
    /// One search string shown in the recent-search list. The id is a process-wide counter.
    /// </summary>
    public class ComboboxSearchItem
    {
        /// <summary>
        /// Assigned once from the shared counter. Equals and GetHashCode ignore it, so two items
        /// with equal text are equal even when their ids differ.
        /// </summary>
        public int id;
        /// <summary>
        /// Shared by every instance, so ids keep rising across all models. This includes the
        /// temporary items made by FindInfo and SetSelectedItem(string). The first item created
        /// gets 1.
        /// </summary>
        private static int count = 0;

        private string _data;
        public string data
        {
            get => _data;
            private set => _data = value;
        }

        public ComboboxSearchItem(string data)
        {
            this.id = ++count;
            this.data = data;
        }

        public override string ToString()
        {
            return data;
        }
        public override bool Equals(object obj)
        {
            if (!(obj is ComboboxSearchItem item))
                return false;
            if (ReferenceEquals(this, item))
                return true;

            // Ordinal, case-sensitive comparison of the text, so "Abc" and "abc" are different
            // items. IndexOf in AddRecentItem relies on this to find an existing entry.
            return (String.CompareOrdinal(this.data, item.data) == 0);
        }
        public override int GetHashCode()
        {
            int hash = 17;
            
            // Like Equals, the hash uses data alone. Throws if data is null.
            hash = hash * 23 + data.GetHashCode();
            return hash;
        }

    }
    public class ComboboxSearch_Model :System.ComponentModel.INotifyPropertyChanged
    {
        private ObservableCollection<ComboboxSearchItem> recentItems;
        private ComboboxSearchItem selectedItem;
        private bool hasRecentTextGotContent;
        private bool isSelectedItemDataEqualToRecentText;
        public string PreviousText = string.Empty;

        public ObservableCollection<ComboboxSearchItem> RecentItems
        {
            get
            {
                return recentItems;
            }
            set
            {
                recentItems = value;
                this.OnPropertyChanged("RecentItems");
            }
        }
        public ComboboxSearchItem SelectedItem
        {
            get
            {
                return selectedItem;
            }
            set
            {
                // Skips the update when the new item has the same text as the current one. A null
                // value clears the selection and leaves the typed text alone.
                if (!(selectedItem != null && value != null && ((selectedItem.data == value.data))))
                {
                    selectedItem = value;
                    OnPropertyChanged("SelectedItem");
                    if (selectedItem != null)
                    {
                        RecentText = selectedItem.data;
                    }
                }
            }
        }

        private string recentText = string.Empty;
        public string RecentText
        {
            get
            {
                return recentText;
            }
            set
            {
                recentText = value;
                OnPropertyChanged("RecentText");
                HasRecentTextGotContent = !string.IsNullOrWhiteSpace(recentText);
                // True only when the text is non-blank and equals PreviousText, the text of the
                // last successful search; SelectedItem is not consulted. After a search for "abc",
                // typing "abcd" sets it false, and returning to "abc" sets it true again.
                IsSelectedItemDataEqualToRecentText = recentText == PreviousText && HasRecentTextGotContent;
            }
        }



        public bool HasRecentTextGotContent
        {
            get
            {
                return hasRecentTextGotContent;
            }
            set
            {
                hasRecentTextGotContent = value;
                this.OnPropertyChanged("HasRecentTextGotContent");
            }
        }
        public bool IsSelectedItemDataEqualToRecentText
        {
            get
            {
                return isSelectedItemDataEqualToRecentText;
            }
            set
            {
                isSelectedItemDataEqualToRecentText = value;
                this.OnPropertyChanged("IsSelectedItemDataEqualToRecentText");
            }
        }

        /// <summary>
        /// Read only by CheckListLength, so changing it trims nothing until the next new or moved
        /// entry. It must be at least 1, because AddRecentItem reads RecentItems[0] after trimming.
        /// </summary>
        private int maxListItems = 8;
        public int MaxListItems
        {
            get
            {
                return maxListItems;
            }
            set
            {
                maxListItems = value;
            }
        }

        public bool Search()
        {
            var isSelectedItemNull = SelectedItem == null;
            var isRecentTextEmpty = string.IsNullOrWhiteSpace(RecentText);
            // Both halves reduce to a blank RecentText. So any blank text, with or without a
            // selection, searches for the empty string.
            if ((isSelectedItemNull && isRecentTextEmpty) || (!isSelectedItemNull && isRecentTextEmpty))
            {
                return FindInfo(string.Empty);
            }
            else if (isSelectedItemNull)
            {
                return FindInfo(RecentText);
            }
            else
            {
                // A selection whose text still matches the box is searched as itself, so its
                // instance and id are kept. Once the user edits the text, the typed string is used
                // instead.
                if (RecentText != SelectedItem.data)
                {
                    return FindInfo(RecentText);
                }
                else
                {
                    return FindInfo(SelectedItem);
                }
            }
        }
        private bool FindInfo(object obj)
        {
            ComboboxSearchItem forItem;
            if(obj is string)
            {
                forItem = new ComboboxSearchItem(obj.ToString());
            }
            else
            {
                forItem = obj as ComboboxSearchItem;
            }
            if (OnSearch(forItem.data))
            {
                // PreviousText is taken before AddRecentItem runs, because AddRecentItem may
                // rewrite RecentText from the selected item.
                PreviousText = RecentText;
                AddRecentItem(forItem);
                return true;
            }
            return false;
        }
        public delegate bool ActionOnSearchHandler(object obj);
        public event ActionOnSearchHandler ActionOnSearch;
        private bool OnSearch(object obj)
        {
            // Copied to a local so that an unsubscribe between the null check and the call cannot
            // leave a null delegate. With several subscribers the result is that of the last one
            // invoked; with none, the search counts as failed.
            ActionOnSearchHandler handler = ActionOnSearch;
            if (handler != null)
            {
                return handler(obj);
            }
            return false;
        }

        public ComboboxSearch_Model(string input = "")
        {
            this.recentItems = new ObservableCollection<ComboboxSearchItem>();
            // A blank input leaves the history empty. Otherwise each comma-separated piece becomes
            // an item, and the list is not trimmed to MaxListItems.
            if (!string.IsNullOrWhiteSpace(input))
            {
                AddRecentData(input);
            }
            this.isSelectedItemDataEqualToRecentText = false;
        }

        /// <summary>
        /// Adds the the Passed in RecentItem to the top of the recent list. 
        /// If it already existed in the list it will be moved to the top. 
        /// Ensures that only the max numbers of items are in the list. 
        /// </summary>
        /// <param name="item"></param>
        public void AddRecentItem(ComboboxSearchItem item)
        {
            // IndexOf matches by text through Equals, giving -1 for a new string, 0 when it is
            // already on top, or its position otherwise. Example: with [a, b, c] and item b, index
            // is 1, so b is removed and reinserted, giving [b, a, c].
            var index = RecentItems.IndexOf(item);
            if (index != 0)
            {
                if (index > 0)
                {
                    RecentItems.RemoveAt(index);
                }

                RecentItems.Insert(0, item);
                CheckListLength();
                SelectedItem = RecentItems[0];
                // Needed because the SelectedItem setter ignores an item whose text equals the
                // current selection; in that case RecentText would not be refreshed from it.
                RecentText = SelectedItem.data;
            }
            else
            {
                // The item is already on top, so the list is unchanged. If the selection already
                // has that text, the setter leaves it as it is.
                SelectedItem = RecentItems[0];
            }
        }

        private void CheckListLength()
        {
            if (RecentItems.Count > MaxListItems)
            {
                // Removes from the end so that lower indices stay valid. With nine items and a
                // limit of 8, only index 8 is removed.
                for (int i = RecentItems.Count - 1; i >= MaxListItems; i--)
                {
                    RecentItems.RemoveAt(i);
                }
            }
        }

        /// <summary>
        /// Adds a commas seperated values string to the list of recent items.
        /// </summary>
        /// <param name="recentData"></param>
        public void AddRecentData(string recentData)
        {
            // Split keeps empty pieces and whitespace, so "a,,b" yields three items, the middle
            // one empty. Items are appended in order without duplicate checks.
            foreach (var item in recentData.Split(new char[] { ',' }))
            {
                recentItems.Add(new ComboboxSearchItem(item));
            }
        }
        /// <summary>
        /// Converts the recentItems List to a comma seperated values string.
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // Joins each item's text, so items "a" and "b" give "a,b". An item containing a comma
            // comes back as two items when reloaded through AddRecentData.
            return string.Join(",", recentItems);
        }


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

        public void SetSelectedItem(string obj)
        {
            // Creates a new item, which uses up an id, and applies it through the SelectedItem
            // setter. Text equal to the current selection therefore changes nothing.
            SetSelectedItem(new ComboboxSearchItem(obj));
        }
        public void SetSelectedItem(ComboboxSearchItem item)
        {
            SelectedItem = item;
        }
    }
}
