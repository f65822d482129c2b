/*
 * Tests ComboboxSearch_Model's recent list. The string constructor splits comma text into items
 * and ToString joins them back. Search hands RecentText to ActionOnSearch and records it only when
 * a handler returns true. AddRecentItem moves a repeat to the top and caps the list at
 * MaxListItems.
 */
using System.Linq;
using JalmeRix.Models;
using Xunit;

namespace JalmeRix.Tests
{
    public class ComboboxSearchTests
    {
        /// <summary>
        /// Projects the items to their data so a test can compare the list's order.
        /// </summary>
        private static string[] Recent(ComboboxSearch_Model model)
        {
            return model.RecentItems.Select(i => i.data).ToArray();
        }

        [Fact]
        public void Search_ASuccessfulSearchJoinsTheTopOfTheRecentList()
        {
            var model = new ComboboxSearch_Model("older");
            object searched = null;
            model.ActionOnSearch += obj => { searched = obj; return true; };

            model.RecentText = "newer";
            Assert.True(model.Search());

            Assert.Equal("newer", searched);
            Assert.Equal(new[] { "newer", "older" }, Recent(model));
            Assert.Equal("newer", model.SelectedItem.data);
            Assert.True(model.IsSelectedItemDataEqualToRecentText);
        }

        [Fact]
        public void Search_AFailedOrUnhandledSearchLeavesTheListAlone()
        {
            var model = new ComboboxSearch_Model();
            model.RecentText = "nothing";
            // With no handler attached, Search is expected to return false.
            Assert.False(model.Search());

            model.ActionOnSearch += obj => false;
            Assert.False(model.Search());

            Assert.Empty(model.RecentItems);
            Assert.Equal(string.Empty, model.PreviousText);
        }

        [Fact]
        public void SelectedItem_ClearingTheSelectionKeepsTheTypedText()
        {
            var model = new ComboboxSearch_Model();
            // Clearing when nothing is selected must not throw.
            model.SelectedItem = null;

            model.SetSelectedItem("picked");
            model.RecentText = "typed";
            model.SelectedItem = null;

            Assert.Null(model.SelectedItem);
            Assert.Equal("typed", model.RecentText);
        }

        [Fact]
        public void AddRecentItem_MovesARepeatToTheTopAndDropsTheOldest()
        {
            // With "a,b,c" and a cap of 3, adding c moves it to the top: c,a,b; adding d puts it
            // first and drops the bottom item: d,c,a; RecentText follows the newest.
            var model = new ComboboxSearch_Model("a,b,c");
            model.MaxListItems = 3;

            model.AddRecentItem(new ComboboxSearchItem("c"));
            Assert.Equal(new[] { "c", "a", "b" }, Recent(model));

            model.AddRecentItem(new ComboboxSearchItem("d"));
            Assert.Equal(new[] { "d", "c", "a" }, Recent(model));
            Assert.Equal("d", model.RecentText);
        }

        [Fact]
        public void RecentList_RoundTripsThroughCommaSeparatedText()
        {
            // The empty field between the commas is kept as an item, giving four items and an
            // exact round trip.
            var model = new ComboboxSearch_Model("alpha,beta,,gamma");

            Assert.Equal(4, model.RecentItems.Count);
            Assert.Equal("alpha,beta,,gamma", model.ToString());
        }
    }
}
