/*
 * Tests the text box models. A single box follows the base rule: a required box must not be empty,
 * and its title gains a colon. A double box checks each box by its own required flag and writes
 * name and address as one entry.
 */
using Elviria_MCB.Models;
using JalmeRix.Models;
using Xunit;

namespace JalmeRix.Tests
{
    public class TextEntryTests
    {
        [Fact]
        public void SingleTextBox_RequiredEntryIsRejectedUntilSomethingIsTyped()
        {
            var model = new ConfigItem_SingleTextBox_Model("Server", "Server", true, "The server");
            Assert.Equal("Server:", model.Title);

            var empty = model.Validate();
            Assert.False(empty.IsValid);
            // The message is built from Entry, not Title: "Server" plus " Input is empty".
            Assert.Equal("Server Input is empty", empty.Message);

            model.Input = "db01";
            Assert.True(model.Validate().IsValid);
        }

        [Fact]
        public void SingleTextBox_OptionalEntryPassesEmpty()
        {
            Assert.True(new ConfigItem_SingleTextBox_Model("Server", "Server", false, "").Validate().IsValid);
        }

        [Fact]
        public void DoubleTextBox_WritesAnEmailAddressEntry()
        {
            var model = new ConfigItem_DoubleTextBox_Model("Sender", "Name", true, "", "Address", true);
            model.Input = "Jo Bloggs";
            model.Input_Two = "jo@example.com";

            Assert.True(model.Validate().IsValid);
            var entry = model.CreateXMLElement_EmailAddress();
            Assert.Equal("Sender", (string)entry.Attribute("name"));
            // Written as Input directly followed by Input_Two in angle brackets, with no space
            // between them.
            Assert.Equal("Jo Bloggs<jo@example.com>", entry.Value);
        }

        [Fact]
        public void DoubleTextBox_ChecksEachRequiredBox()
        {
            var first = new ConfigItem_DoubleTextBox_Model("Sender", "Name", true, "", "Address", true);
            first.Input_Two = "jo@example.com";
            // The first box is checked before the second, so its message wins when both could
            // fail.
            Assert.Equal("Sender Input is empty", first.Validate().Message);

            var both = new ConfigItem_DoubleTextBox_Model("Sender", "Name", true, "", "Address", true);
            both.Input = "Jo Bloggs";
            Assert.Equal("Sender Input Two is empty", both.Validate().Message);

            // The first box is optional but the second is required, so validation fails on the
            // second box alone.
            var second = new ConfigItem_DoubleTextBox_Model("Sender", "Name", false, "", "Address", true);
            var result = second.Validate();
            Assert.False(result.IsValid);
            Assert.Equal("Sender Input Two is empty", result.Message);
        }
    }
}
