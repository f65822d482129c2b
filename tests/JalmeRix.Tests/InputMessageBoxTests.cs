/*
 * Tests InputMessageBox_ViewModel's defaults for each box type: title, button texts, and whether
 * TextIsEntered starts true. For an Input box it also checks that TextIsEntered follows Input.
 */
using JalmeRix.Models;
using JalmeRix.ViewModels;
using Xunit;
using Types = JalmeRix.Models.InputMessageBox_Model.InputMessageBox_Types;

namespace JalmeRix.Tests
{
    public class InputMessageBoxTests
    {
        [Fact]
        public void MessageBox_NeedsNoInputAndOffersOK()
        {
            var box = new InputMessageBox_ViewModel("Saved.");

            Assert.Equal("Message", box.Title);
            Assert.Equal("Saved.", box.MessageText);
            Assert.Equal(Types.MessageBox, box.BoxType);
            Assert.Equal("OK", box.OKBtnText);
            // Box types without text start with TextIsEntered true, so the dialog's OK check lets
            // them close.
            Assert.True(box.Configuration.TextIsEntered);
            Assert.False(box.OKClicked);
        }

        [Fact]
        public void InputBox_CountsOnlyNonBlankTextAsEntered()
        {
            var box = new InputMessageBox_ViewModel("", "Name?", Types.Input);
            Assert.Equal("Input", box.Title);
            Assert.False(box.Configuration.TextIsEntered);

            // Whitespace alone does not count as entered text.
            box.Input = "   ";
            Assert.False(box.Configuration.TextIsEntered);

            box.Input = "Jo";
            Assert.True(box.Configuration.TextIsEntered);

            // ClearInput empties the input, so TextIsEntered goes back to false.
            box.ClearInput();
            Assert.False(box.Configuration.TextIsEntered);
        }

        [Fact]
        public void YesNoBox_AsksAQuestionWithYesAndNo()
        {
            var box = new InputMessageBox_ViewModel("", "Delete it?", Types.YesNo);

            Assert.Equal("Question", box.Title);
            Assert.Equal("Yes", box.OKBtnText);
            Assert.Equal("No", box.CancelBtnText);
            Assert.True(box.Configuration.TextIsEntered);
        }

        [Fact]
        public void GivenTitleAndDefaultTextAreKept()
        {
            // The arguments are title, message, type and default text; a given title replaces the
            // type's default, and a default text counts as entered.
            var box = new InputMessageBox_ViewModel("Rename", "New name?", Types.Input, "draft");

            Assert.Equal("Rename", box.Title);
            Assert.Equal("draft", box.Input);
            Assert.Equal("Cancel", box.CancelBtnText);
            Assert.True(box.Configuration.TextIsEntered);
        }
    }
}
