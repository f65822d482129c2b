/*
 * Drives a searchable, editable ComboBox whose text, selection and history live in the
 * ComboboxSearch_Model held by CbSearchModel. On Enter it chooses either the typed RecentText or
 * the picked SelectedItem and passes that item's data to the ActionOnSearch handler. Only when
 * that handler returns true does it store RecentText as PreviousText and hand the item to
 * AddRecentItem. An optional TextBoxBaseTextValidation handler can reject each text change, which
 * trims the last character. Closing the drop-down is relayed through CbDropDownClosed.
 */
using System;
using System.Timers;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Markup;
using JalmeRix.Models;

namespace JalmeRix.Controls
{
    /// <summary>
    /// Interaction logic for ComboboxSearch.xaml
    /// </summary>
    public partial class ComboboxSearch : UserControl
    {
        /// <summary>
        /// Registered without metadata, so the value is null until a model is assigned. Search and
        /// the text-change handler read it without a check, so it must be set before the user
        /// types.
        /// </summary>
        public static readonly DependencyProperty CbSearchModel_Property = DependencyProperty.Register("CbSearchModel", typeof(ComboboxSearch_Model), typeof(ComboboxSearch));
        public ComboboxSearch_Model CbSearchModel
        {
            get { return (ComboboxSearch_Model)GetValue(CbSearchModel_Property); }
            set { SetValue(CbSearchModel_Property, value); }
        }
        public ComboboxSearch()
        {
            InitializeComponent();
        }

        private void CbSearch_MouseEnter(object sender, MouseEventArgs e)
        {
            // The sender is expected to be the ComboBox. Focusing it on hover lets typing go to it
            // without a click.
            ComboBox cb = sender as ComboBox;

            cb.Focus();
        }

        /// <summary>
        /// Enter searches for the text in the box, or for the item just picked from the list.
        /// </summary>
        private void CbSearch_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Enter) Search();
        }

        //--------#search#--------//
        public delegate bool ActionOnSearchHandler(object obj);
        public event ActionOnSearchHandler ActionOnSearch;

        private bool OnSearch(object obj)
        {
            // With no subscriber the search counts as failed, so nothing is recorded. With several
            // subscribers, C# returns only the last handler's result.
            if (ActionOnSearch != null) { return (ActionOnSearch(obj)); } else return false;
        }
        //--------#Drop Down#--------//
        public delegate void DropDownClosedHandler();
        public event DropDownClosedHandler CbDropDownClosed;

        private void OnDropDownClosed()
        {
            if (CbDropDownClosed != null) { CbDropDownClosed(); }
        }

        private void CbSearch_DropDownClosed(object sender, EventArgs e)
        {
            OnDropDownClosed();
        }

        //--------#Text Search & Add#--------//
        private void Search()
        {
            bool isSelectedItemNull = CbSearchModel.SelectedItem == null;
            bool isRecentTextEmpty = string.IsNullOrWhiteSpace(CbSearchModel.RecentText);

            // Both halves of this test reduce to an empty or whitespace RecentText, so a selection
            // alone never triggers a search.
            if ((isSelectedItemNull && isRecentTextEmpty) || (!isSelectedItemNull && isRecentTextEmpty)) return;

            if (isSelectedItemNull)
            {
                FindInfo(CbSearchModel.RecentText);
            }
            else
            {
                //Selected Item과 Recent Text가 같지 않은 경우
                if (CbSearchModel.RecentText != CbSearchModel.SelectedItem.data)
                {
                    // For example, if the selected data is "Seoul" but "Seo" was typed, the typed
                    // text wins and is searched as a new item.
                    FindInfo(CbSearchModel.RecentText);
                }
                else
                {
                    // Typed text equal to the selection's data reuses the selected item itself
                    // instead of building a new one.
                    FindInfo(CbSearchModel.SelectedItem);
                }
            }
        }

        public void FindInfo(object obj)
        {
            ComboboxSearchItem cbsi;

            // Only strings and ComboboxSearchItem are handled. Any other type leaves cbsi null,
            // and reading cbsi.data then throws.
            if (obj is string)
            {
                cbsi = new ComboboxSearchItem(obj.ToString());
            }
            else
            {
                cbsi = obj as ComboboxSearchItem;
            }

            if (OnSearch(cbsi.data))
            {
                CbSearchModel.PreviousText = CbSearchModel.RecentText;
                CbSearchModel.AddRecentItem(cbsi);
            }
        }

        //--------#Text Validation#--------//
        public delegate bool TextBoxBaseTextValidationHandler(object obj);
        public event TextBoxBaseTextValidationHandler TextBoxBaseTextValidation;

        private void CbSearchTextBox_TextChanged(object sender, TextChangedEventArgs e)
        {
            if (TextBoxBaseTextValidation != null)
            {
                // A true result means the text is rejected. For example, "ab!" becomes "ab" with
                // the caret at the end, while a single rejected character leaves an empty string.
                if (TextBoxBaseTextValidation(CbSearchModel.RecentText))
                {
                    ComboBox cb = sender as ComboBox;
                    // PART_EditableTextBox is the text box inside an editable ComboBox template.
                    // It is fetched only to move the caret.
                    TextBox tb = cb.Template.FindName("PART_EditableTextBox", cb) as TextBox;

                    if (CbSearchModel.RecentText.Length > 1)
                    {
                        CbSearchModel.RecentText = CbSearchModel.RecentText.Substring(0, CbSearchModel.RecentText.Length - 1);
                        tb.CaretIndex = tb.Text.Length;
                    }
                    else
                    {
                        CbSearchModel.RecentText = string.Empty;
                    }
                }
            }
        }
    }
}
