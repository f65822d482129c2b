/*
 * Checks AboutBox_ViewModel: the default instance shows the logo, takes its version and product
 * from the entry assembly and has no statements, while the two-argument constructor keeps the
 * caller's statement list and adds to it.
 */
using System.Collections.Generic;
using System.Reflection;
using JalmeRix.ViewModels;
using Xunit;

namespace JalmeRix.Tests
{
    public class AboutBoxTests
    {
        [Fact]
        public void AboutBox_ShowsTheEntryAssemblysDetailsAndTheLogo()
        {
            var about = new AboutBox_ViewModel().About;
            var entry = Assembly.GetEntryAssembly();

            Assert.True(about.ShowLogo);
            Assert.Equal("v" + entry.GetCustomAttribute<AssemblyFileVersionAttribute>().Version, about.ProductVersion);
            // A missing product attribute is expected to give an empty product name.
            Assert.Equal(entry.GetCustomAttribute<AssemblyProductAttribute>()?.Product ?? "", about.ProductName);
            Assert.Empty(about.AdditionalStatements);
        }

        [Fact]
        public void AboutBox_AddsStatementsToTheCallersList()
        {
            var statements = new List<string> { "Licensed to Example Ltd." };
            var box = new AboutBox_ViewModel(false, statements);

            box.AddAdditionalStatement("Built on Tuesday.");

            Assert.False(box.About.ShowLogo);
            // Same checks identity, so AddAdditionalStatement adds to the caller's own list,
            // growing it from one statement to two.
            Assert.Same(statements, box.About.AdditionalStatements);
            Assert.Equal(2, statements.Count);
        }
    }
}
