/*
 * Tests ConfigItem_InOutList_Model, which keeps configurations in two collections: Items, the
 * chosen entries, and RemainingItems. Moves shift an item between the two, and Selected_Item
 * follows the last move into Items. A required list needs at least one entry and no item in both
 * collections. CreateXMLElement_Array writes one element per entry, and ListHasChanged reports
 * changes to Items.
 */
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Linq;
using System.Xml.Linq;
using Elviria_MCB.Models;
using JalmeRix.Models;
using Xunit;

namespace JalmeRix.Tests
{
    public class InOutListTests
    {
        /// <summary>
        /// The model writes and matches a configuration by its Name.Input, so the name passed here
        /// becomes the written value.
        /// </summary>
        private static Configuration_Base_Model Config(string name)
        {
            return new Configuration_Base_Model { Name = new ConfigItem_SingleTextBox_Model("Name", "Name", true, "", name) };
        }

        [Fact]
        public void InOutList_MovesChosenConfigurationsIntoTheEntries()
        {
            var model = new ConfigItem_InOutList_Model("Feeds", "Feeds", true, "");
            var alpha = Config("Alpha");
            var beta = Config("Beta");
            model.AddToRemainingItems(alpha);
            model.AddToRemainingItems(beta);

            model.MoveToItems(beta);

            Assert.Equal(new object[] { beta }, model.Items);
            Assert.Equal(new object[] { alpha }, model.RemainingItems);
            Assert.Same(beta, model.Selected_Item);
            Assert.True(model.Validate().IsValid);
            // One element per entry, with the passed tag as its name attribute and the entry's
            // Name.Input, "Beta", as its value.
            var entries = model.CreateXMLElement_Array("Feed").Cast<XElement>().ToList();
            Assert.Single(entries);
            Assert.Equal("Feed", (string)entries[0].Attribute("name"));
            Assert.Equal("Beta", entries[0].Value);
        }

        [Fact]
        public void InOutList_MovesBackAndNeverDuplicates()
        {
            var model = new ConfigItem_InOutList_Model("Feeds", "Feeds", false, "");
            var alpha = Config("Alpha");
            model.AddToRemainingItems(alpha);
            model.MoveToItems(alpha);
            // A second move of the same item changes nothing, so Items keeps a single copy.
            model.MoveToItems(alpha);
            Assert.Single(model.Items);

            model.MoveToRemainingItems(alpha);
            model.MoveToRemainingItems(alpha);

            Assert.Empty(model.Items);
            Assert.Single(model.RemainingItems);
            // After the item moves back, Selected_Item is expected to be null.
            Assert.Null(model.Selected_Item);
        }

        [Fact]
        public void InOutList_SingleSelectKeepsOneEntry()
        {
            // The control clears the entries before each move when the list is single-select.
            var model = new ConfigItem_InOutList_Model("Feeds", "Feeds", true, "", isMultiSelect: false);
            var alpha = Config("Alpha");
            var beta = Config("Beta");
            model.AddToRemainingItems(alpha);
            model.AddToRemainingItems(beta);

            model.MoveToItems(alpha);
            // ClearItems returns alpha to RemainingItems rather than dropping it, as the final
            // assert shows.
            model.ClearItems();
            model.MoveToItems(beta);

            Assert.Equal(new object[] { beta }, model.Items);
            Assert.Equal(new object[] { alpha }, model.RemainingItems);
        }

        [Fact]
        public void InOutList_RequiredNeedsAnEntryAndNoOverlap()
        {
            var model = new ConfigItem_InOutList_Model("Feeds", "Feeds", true, "");
            Assert.Equal("Feeds has no selected items", model.Validate().Message);

            var alpha = Config("Alpha");
            // Adding to both collections directly bypasses the moves, creating an overlap that
            // moves never produce.
            model.Items.Add(alpha);
            model.RemainingItems.Add(alpha);

            var result = model.Validate();
            Assert.False(result.IsValid);
            Assert.Equal("Feeds has invalid items (Item found in RemainingItems)", result.Message);
        }

        [Fact]
        public void ListHasChanged_ReportsEveryChangeToTheEntries()
        {
            var model = new ConfigItem_InOutList_Model("Feeds", "Feeds", true, "");
            var actions = new System.Collections.Generic.List<NotifyCollectionChangedAction>();
            model.ListHasChanged += (s, e) => actions.Add(e.Action);
            var alpha = Config("Alpha");
            model.AddToRemainingItems(alpha);

            model.MoveToItems(alpha);
            model.MoveToRemainingItems(alpha);
            Assert.Equal(new[] { NotifyCollectionChangedAction.Add, NotifyCollectionChangedAction.Remove }, actions);

            // After Items is replaced, RebuildEvents reattaches the handler to the new collection,
            // and calling it twice must not subscribe twice, so the one move adds a single action:
            // 3 in all, not 4.
            model.Items = new ObservableCollection<object>();
            model.RebuildEvents();
            model.RebuildEvents();
            model.MoveToItems(alpha);
            Assert.Equal(3, actions.Count);
        }
    }
}
