/*
 * Tests the drop-down list models. A default is matched to DisplayItem ignoring case, and a
 * required list rejects values it does not hold. Setting Input raises PropertyChanged. The
 * editable variant uses different empty wording.
 */
using System.Collections.Generic;
using Elviria_MCB.Models;
using JalmeRix.Models;
using Xunit;

namespace JalmeRix.Tests
{
    public class DropDownListTests
    {
        private static List<DropDownItem> Colours()
        {
            return new List<DropDownItem>
            {
                new DropDownItem { ListItem = "r", DisplayItem = "Red" },
                new DropDownItem { ListItem = "g", DisplayItem = "Green" },
            };
        }

        [Fact]
        public void DropDownList_SelectsTheDefaultInTheListsCasing()
        {
            // "green" matches "Green" ignoring case; Input takes the list's casing while
            // DefaultText keeps the text as given.
            var model = new ConfigItem_DropDownList_Model("Colour", "Colour", true, Colours(), "", "green");

            Assert.Equal("Green", model.Input);
            Assert.Equal("green", model.DefaultText);
            Assert.True(model.Validate().IsValid);
        }

        [Fact]
        public void DropDownList_UnknownDefaultLeavesInputEmpty()
        {
            var model = new ConfigItem_DropDownList_Model("Colour", "Colour", true, Colours(), "", "Blue");

            Assert.Equal("", model.Input);
            var result = model.Validate();
            Assert.False(result.IsValid);
            // Unlike the base rule's "Input is empty", this model's empty message is the entry
            // followed by "is empty".
            Assert.Equal("Colour is empty", result.Message);
        }

        [Fact]
        public void DropDownList_RejectsAValueMissingFromTheListOnlyWhenRequired()
        {
            var required = new ConfigItem_DropDownList_Model("Colour", "Colour", true, Colours(), "");
            required.Input = "Blue";
            Assert.Equal("Colour List does not contain Blue", required.Validate().Message);

            required.Input = "RED";
            // "RED" passing shows that the list membership check also ignores case.
            Assert.True(required.Validate().IsValid);

            var optional = new ConfigItem_DropDownList_Model("Colour", "Colour", false, Colours(), "");
            optional.Input = "Blue";
            // An optional list skips the membership check, so an unlisted value passes.
            Assert.True(optional.Validate().IsValid);
        }

        [Fact]
        public void DropDownList_TellsTheBoundTextBoxOfAPickedItem()
        {
            var model = new ConfigItem_DropDownList_Model("Colour", "Colour", true, Colours(), "");
            string changed = null;
            // The base Input setter raises PropertyChanged with "Input", which a bound text box
            // needs to see a value set in code.
            model.PropertyChanged += (s, e) => changed = e.PropertyName;

            model.Input = "Red";

            Assert.Equal("Input", changed);
        }

        [Fact]
        public void EditableDropDownList_RequiredInputMustBeAListedItem()
        {
            var model = new ConfigItem_DropDownList_EditableTextBox_Model("Colour", "Colour", true, Colours(), "");
            // The editable variant reports emptiness with the base wording, "Colour Input is
            // empty", unlike the non-editable one.
            Assert.Equal("Colour Input is empty", model.Validate().Message);

            model.Input = "Blue";
            var result = model.Validate();
            Assert.False(result.IsValid);
            Assert.Equal("Colour List does not contain Blue", result.Message);

            model.Input = "Red";
            Assert.True(model.Validate().IsValid);
        }
    }
}
