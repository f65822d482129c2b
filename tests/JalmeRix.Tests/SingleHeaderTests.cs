/*
 * Checks that a single header model adds a colon to its title, always validates, and writes its
 * third constructor argument as the value under its entry name.
 */
using JalmeRix.Models;
using Xunit;

namespace JalmeRix.Tests
{
    public class SingleHeaderTests
    {
        [Fact]
        public void SingleHeader_WritesItsHeaderUnderItsEntry()
        {
            var model = new ConfigItem_SingleHeader_Model("Version", "Version", "2.1");

            Assert.Equal("Version:", model.Title);
            Assert.True(model.Validate().IsValid);
            var entry = model.CreateXMLElement();
            Assert.Equal("Version", (string)entry.Attribute("name"));
            Assert.Equal("2.1", entry.Value);
        }
    }
}
