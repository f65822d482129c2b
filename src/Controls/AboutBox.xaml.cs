using JalmeRix.ViewModels;
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;

namespace JalmeRix.Controls
{
    /// <summary>
    /// Interaction logic for AboutBox.xaml
    /// </summary>
    public partial class AboutBox : Window
    {
        /// <summary>
        /// Builds the about text once, at construction; later changes to boxInfo.About are not
        /// reflected in the document.
        /// </summary>
        public AboutBox(AboutBox_ViewModel boxInfo)
        {
            InitializeComponent();

            this.DataContext = boxInfo;

            // The FlowDocument is filled locally and assigned at the end, so the viewer only ever
            // receives a complete document.
            FlowDocument newDocument = new FlowDocument
            {
                PageWidth = 210
            }; // PageWidth is set to what I found to span the full width of the FlowDocumentScrollViewer

            // Order here is display order. Each value must be non-null, because the helpers call
            // Equals on it and an empty string adds no paragraph.
            AddTextToFlowDocument(ref newDocument, boxInfo.About.CompanyName);
            AddTextToFlowDocument(ref newDocument, boxInfo.About.ProductName);
            AddTextToFlowDocument(ref newDocument, boxInfo.About.CopyrightInformation);
            AddTextToFlowDocument(ref newDocument, boxInfo.About.ProductVersion);
            AddDescriptionToFlowDocument(ref newDocument, boxInfo.About.ProductDescription);
            // Added last so the additional statements always follow the description.
            AddAdditionalToFlowDocument(ref newDocument, boxInfo);

            AboutInfoRTB.Document = newDocument;
        }

        //------------------------------FlowDocument Functions------------------------------
        /// <summary>
        /// Add a Paragraph/Run Block to a passed FlowDocument
        /// </summary>
        /// <param name="document">FlowDocument to modify.</param>
        /// <param name="text">Text.</param>
        private void AddTextToFlowDocument(ref FlowDocument document, string text)
        {
            // Empty strings are skipped so no blank line appears; a null text throws here rather
            // than being skipped.
            if (!text.Equals(""))
                document.Blocks.Add(new Paragraph(new Run(text)));
        }

        /// <summary>
        /// Add a Description set of Paragraphs/Runs Blocks to a passed FlowDocument
        /// </summary>
        /// <param name="document">FlowDocument to modify.</param>
        /// <param name="text">Text.</param>
        private void AddDescriptionToFlowDocument(ref FlowDocument document, string text)
        {
            if (!text.Equals(""))
            {
                // The heading and blank spacer are only written when there is a description, so no
                // orphan "Description:" label appears.
                document.Blocks.Add(new Paragraph()); // Add blank paragraph for spacing
                document.Blocks.Add(new Paragraph(new Run("Description:")));
                document.Blocks.Add(new Paragraph(new Run(text)));
            }
        }

        /// <summary>
        /// Add an Additional set of Paragraphs/Runs Blocks to a passed FlowDocument
        /// </summary>
        /// <param name="document">FlowDocument to modify.</param>
        /// <param name="boxInfo">ViewModel.</param>
        private void AddAdditionalToFlowDocument(ref FlowDocument document, AboutBox_ViewModel boxInfo)
        {
            // AdditionalStatements must be non-null. With zero entries the whole section, heading
            // included, is omitted; empty entries inside it are dropped by AddTextToFlowDocument.
            if (boxInfo.About.AdditionalStatements.Count > 0)
            {
                document.Blocks.Add(new Paragraph()); // Add blank paragraph for spacing
                document.Blocks.Add(new Paragraph(new Run("Additional:")));
                foreach (string statement in boxInfo.About.AdditionalStatements)
                    AddTextToFlowDocument(ref document, statement);
            }
        }

        //------------------------------Binding Functions------------------------------
        /// <summary>
        /// Close the window without closing the program.
        /// </summary>
        /// <param name="sender">Object.</param>
        /// <param name="e">Mouse button event arguments.</param>
        private void Close_Click(object sender, MouseButtonEventArgs e)
        {
            // Hides rather than closes so the same window instance can be shown again.
            this.Hide();
        }

        /// <summary>
        /// Close the window without closing the program.
        /// </summary>
        /// <param name="sender">Object.</param>
        /// <param name="e">CancelEventArgs.</param>
        private void Window_Closing(object sender, CancelEventArgs e)
        {
            // Cancel the closing event
            e.Cancel = true;

            // Instead of closing the window, hide it
            this.Hide();
        }
    }
}
