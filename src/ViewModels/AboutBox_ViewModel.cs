/*
 * Fills an about-box model from the entry assembly's attribute values, read through
 * ApplicationDetails, with an optional logo flag and extra statements.
 */
using JalmeRix.Models;
using JalmeRix.Resources;
using System.Collections.Generic;


namespace JalmeRix.ViewModels {
    public class AboutBox_ViewModel
    {
        private AboutBox_Model about = new AboutBox_Model();
        public AboutBox_Model About {
            get { return about; }
            set { about = value; }
        }

        /// <summary>
        /// Each field is copied once, at construction. An empty version shows as just "v". A null
        /// list leaves the model's AdditionalStatements as they were.
        /// </summary>
        public AboutBox_ViewModel(List<string> additionalStatements) {
            // CompanyName
            About.CompanyName = ApplicationDetails.CompanyName;

            // ProductVersion
            About.ProductVersion = "v" + ApplicationDetails.ProductVersion;

            // ProductName
            About.ProductName = ApplicationDetails.ProductName;

            // CopyrightInformation
            About.CopyrightInformation = ApplicationDetails.CopyRightsDetail;

            // ProductTitle
            About.ProductTitle = ApplicationDetails.ProductTitle;
            
            // ProductDescription
            About.ProductDescription = ApplicationDetails.ProductDescription;

            // Additional Statements
            if (additionalStatements != null)
                About.AdditionalStatements = additionalStatements;
        }
        /// <summary>
        /// Runs the list constructor first, then sets ShowLogo. A call with no arguments resolves
        /// here, because the other constructor has no default for its parameter.
        /// </summary>
        public AboutBox_ViewModel(bool showLogo = true, List<string> additionalStatements = null) : this(additionalStatements) {
            // ShowLogo
            About.ShowLogo = showLogo;
        }

        public void AddAdditionalStatement(string statement) {
            About.AdditionalStatements.Add(statement);
        }
    }
}
