/*
 * Tests the on/off models, which write "Y" or "N" under their entry name: the check box, the
 * yes/no switch, and the check box whose linked text box is needed only while checked.
 */
using JalmeRix.Models;
using Xunit;

namespace JalmeRix.Tests
{
    public class OnOffEntryTests
    {
        [Fact]
        public void CheckBox_StartsAtItsDefaultAndWritesYOrN()
        {
            var model = new ConfigItem_CheckBox_Model("Backup", "Backup", false, "", defaultCheck: true);
            // defaultCheck sets the starting Input, and IsEnabled is expected to default to true.
            Assert.Equal("Y", model.CreateXMLElement().Value);
            Assert.True(model.IsEnabled);

            model.Input = false;
            var entry = model.CreateXMLElement();
            Assert.Equal("Backup", (string)entry.Attribute("name"));
            Assert.Equal("N", entry.Value);
        }

        [Fact]
        public void YesNoSwitch_WritesYOrN()
        {
            // With isEnabled false and Input left unset, the switch is expected to write "N".
            var model = new ConfigItem_YesNoSwitch_Model("Logging", "Logging", false, "", isEnabled: false);
            Assert.False(model.IsEnabled);
            Assert.Equal("N", model.CreateXMLElement().Value);

            model.Input = true;
            Assert.Equal("Y", model.CreateXMLElement().Value);
            Assert.True(model.Validate().IsValid);
        }

        [Fact]
        public void CheckBoxLinkTextBox_WritesBothEntries()
        {
            // This overload takes the starting check (true) and the linked text ("proxy01");
            // CreateXMLElement_Two writes that text under the second entry name.
            var model = new ConfigItem_CheckBoxLinkTextBox_Model("Proxy", "Proxy", true, true, "", "ProxyHost", "Host", true, "", "proxy01");

            Assert.True(model.Validate().IsValid);
            Assert.Equal("Y", model.CreateXMLElement_CheckBox().Value);
            var two = model.CreateXMLElement_Two();
            Assert.Equal("ProxyHost", (string)two.Attribute("name"));
            Assert.Equal("proxy01", two.Value);
        }

        [Fact]
        public void CheckBoxLinkTextBox_NeedsTheLinkedTextOnlyWhileChecked()
        {
            // This overload starts unchecked, so the empty required linked box passes until the
            // box is checked.
            var model = new ConfigItem_CheckBoxLinkTextBox_Model("Proxy", "Proxy", true, "", "ProxyHost", "Host", true, "");
            Assert.True(model.Validate().IsValid);

            model.Input = true;
            var result = model.Validate();
            Assert.False(result.IsValid);
            // The message names the linked box by its title, with the colon added by the text box
            // model.
            Assert.Equal("Proxy is checked but Host: Input is empty", result.Message);
        }
    }
}
