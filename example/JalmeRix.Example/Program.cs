/*
 * Builds one window of config controls and two buttons, and shares each model between its control
 * and the Validate handler, so what the user types is what gets checked. Validate runs every
 * model's own check in a fixed order, then shows either the first failure's message or an XML
 * config built from some of the models. The result appears in a modal message box. About reuses
 * one about box instance. Application.Run shows the window and blocks until it closes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Xml.Linq;
using Elviria_MCB.Models;
using JalmeRix.Controls;
using JalmeRix.Models;
using JalmeRix.ViewModels;

namespace JalmeRix.Example
{
    /// <summary>
    /// Hosts the library as a program does: each control is given its model, and the program
    /// validates the models and writes their entries.
    /// </summary>
    public static class Program
    {
        [STAThread]
        public static void Main()
        {
            // Closing the main window ends the program, even while other windows such as the about
            // box still exist.
            var app = new Application { ShutdownMode = ShutdownMode.OnMainWindowClose };
            var server = new ConfigItem_SingleTextBox_Model("Server", "Server", true, "The host to connect to");
            var sender = new ConfigItem_DoubleTextBox_Model("Sender", "Sender name", true, "Who the mails come from", "Sender address", true);
            var backup = new ConfigItem_CheckBox_Model("Backup", "Nightly backup", false, "Back up every night", true);
            // The default "Red" is matched against DisplayItem; the tests show the match ignores
            // case and an unknown default leaves Input empty, which fails validation here because
            // the item is required.
            var colour = new ConfigItem_DropDownList_Model("Colour", "Colour", true, new List<DropDownItem>
            {
                new DropDownItem { ListItem = "r", DisplayItem = "Red" },
                new DropDownItem { ListItem = "g", DisplayItem = "Green" },
                new DropDownItem { ListItem = "b", DisplayItem = "Blue" },
            }, "The colour of the theme", "Red");
            var feeds = new ConfigItem_InOutList_Model("Feed", "Feeds", true, "The feeds to read");
            // Every feed starts in the remaining list, not as an entry, so the required feeds item
            // fails validation until the user moves one across.
            foreach (var name in new[] { "News", "Weather", "Sport" })
                feeds.AddToRemainingItems(new Configuration_Base_Model { Name = new ConfigItem_SingleTextBox_Model("Name", "Name", true, "", name) });

            var validate = new TextButton { Text = "Validate", ButtonWidth = 75, ButtonHeight = 23 };
            validate.MouseLeftButtonUp += (s, e) =>
            {
                // The array is built first, so all five Validate calls run, but only the first
                // failure in this order is shown; with an empty server and no feeds chosen, the
                // text is "Server Input is empty".
                var failure = new[] { server.Validate(), sender.Validate(), backup.Validate(), colour.Validate(), feeds.Validate() }.FirstOrDefault(r => !r.IsValid);
                var text = failure != null
                    ? failure.Message
                    : new XElement("config", backup.CreateXMLElement(), sender.CreateXMLElement_EmailAddress(), feeds.CreateXMLElement_Array("Feed")).ToString();
                // The one-argument view model is a plain MessageBox type with OK alone, and
                // ShowDialog blocks the handler until it closes.
                new InputMessageBox(new InputMessageBox_ViewModel(text)).ShowDialog();
            };

            // The about box hides when closed, so one instance serves every click.
            var aboutBox = new AboutBox(new AboutBox_ViewModel());
            var about = new TextButton { Text = "About", ButtonWidth = 75, ButtonHeight = 23 };
            about.MouseLeftButtonUp += (s, e) => aboutBox.Show();

            var panel = new StackPanel { Width = 450, Margin = new Thickness(10) };
            panel.Children.Add(new ConfigItem_SingleTextBox { ConfigModel = server });
            panel.Children.Add(new ConfigItem_DoubleTextBox { ConfigModel = sender });
            panel.Children.Add(new ConfigItem_CheckBox { ConfigModel = backup });
            panel.Children.Add(new ConfigItem_DropDownList { ConfigModel = colour });
            panel.Children.Add(new ConfigItem_Splitter());
            panel.Children.Add(new ConfigItem_InOutList { ConfigModel = feeds, Height = 120 });
            // The collection initializer adds both buttons to the new panel's Children, placing
            // them side by side.
            panel.Children.Add(new StackPanel { Orientation = Orientation.Horizontal, Children = { validate, about } });

            var window = new Window { Title = "JalmeRix example", SizeToContent = SizeToContent.WidthAndHeight, Content = panel };
            app.Run(window);
        }
    }
}
