using System;
using System.Reflection;

namespace JalmeRix.Resources
{
    /// <summary>
    /// Each property reads its attribute from the entry assembly once and caches it in a static
    /// field.
    /// </summary>
    public static class ApplicationDetails
    {
        #region F I E L D S
        /// <summary>
        /// String.Empty marks "not read yet", so an attribute that is missing or empty is looked up
        /// again on every access.
        /// </summary>
        private static string companyName = String.Empty;
        private static string productVersion = String.Empty;
        private static string productName = String.Empty;
        private static string copyRightsDetail = String.Empty;
        private static string productTitle = String.Empty;
        private static string productDescription = String.Empty;
        #endregion

        public static string CompanyName {
            get {
                if (companyName == String.Empty) {
                    // Get the Current Entry Assembly
                    Assembly app = Assembly.GetEntryAssembly();

                    // GetEntryAssembly can return null when there is no managed entry point, such
                    // as under some hosts; the value then stays empty.
                    if (app != null) {
                        // Get all Company Attributes on this Assembly
                        object[] attributes =
                            app.GetCustomAttributes(typeof(AssemblyCompanyAttribute), false);

                        // If there aren't any Company Attributes, return an empty string
                        // otherwise, we have the company name, so return it.
                        if (attributes != null && attributes.Length > 0)
                            companyName = ((AssemblyCompanyAttribute)attributes[0]).Company;

                        // Turns a null attribute value into String.Empty, so callers never receive
                        // null and the next access retries.
                        if (String.IsNullOrEmpty(companyName))
                            companyName = String.Empty;
                    }
                }
                return companyName;
            }
        }
        /// <summary>
        /// Reads AssemblyFileVersionAttribute, so this holds the file version, not AssemblyVersion.
        /// </summary>
        public static string ProductVersion {
            get {
                if (productVersion == String.Empty) {
                    // Get the Current Entry Assembly
                    Assembly app = Assembly.GetEntryAssembly();

                    if (app != null) {
                        // Get all FileVersion Attributes on this Assembly
                        object[] attributes =
                            app.GetCustomAttributes(typeof(AssemblyFileVersionAttribute), false);

                        // If there aren't any FileVersion Attributes, return an empty string
                        // otherwise, we have the Version, so return it.
                        if (attributes != null && attributes.Length > 0)
                            productVersion = ((AssemblyFileVersionAttribute)attributes[0]).Version;

                        if (String.IsNullOrEmpty(productVersion))
                            productVersion = String.Empty;
                    }
                }
                return productVersion;
            }
        }
        public static string ProductName {
            get {
                if (productName == String.Empty) {
                    // Get the Current Entry Assembly
                    Assembly app = Assembly.GetEntryAssembly();

                    if (app != null) {
                        // Get all Product Attributes on this Assembly
                        object[] attributes =
                            app.GetCustomAttributes(typeof(AssemblyProductAttribute), false);

                        // If there aren't any Product Attributes, return an empty string
                        // otherwise, we have the Product Name, so return it.
                        if (attributes != null && attributes.Length > 0)
                            productName = ((AssemblyProductAttribute)attributes[0]).Product;

                        if (String.IsNullOrEmpty(productName))
                            productName = String.Empty;
                    }
                }
                return productName;
            }
        }
        /// <summary>
        /// Returns the Copyright Attribute in an Application
        /// </summary>
        public static string CopyRightsDetail {
            get {
                if (copyRightsDetail == String.Empty) {
                    // Get the Current Entry Assembly
                    Assembly app = Assembly.GetEntryAssembly();

                    if (app != null) {
                        // Get all Copyright Attributes on this Assembly
                        object[] attributes =
                            app.GetCustomAttributes(typeof(AssemblyCopyrightAttribute), false);

                        // If there aren't any Copyright Attributes, return an empty string
                        // otherwise, we have the Copyright, so return it.
                        if (attributes != null && attributes.Length > 0)
                            copyRightsDetail = ((AssemblyCopyrightAttribute)attributes[0]).Copyright;

                        if (String.IsNullOrEmpty(copyRightsDetail))
                            copyRightsDetail = String.Empty;
                    }
                }
                return copyRightsDetail;
            }
        }
        public static string ProductTitle {
            get {
                if (productTitle == String.Empty) {
                    // Get the Current Entry Assembly
                    Assembly app = Assembly.GetEntryAssembly();

                    if (app != null) {
                        // Get all Title Attributes on this Assembly
                        object[] attributes =
                            app.GetCustomAttributes(typeof(AssemblyTitleAttribute), false);

                        // If there aren't any Title Attributes, return an empty string
                        // otherwise, we have the Title, so return it.
                        if (attributes != null && attributes.Length > 0)
                            productTitle = ((AssemblyTitleAttribute)attributes[0]).Title;

                        if (String.IsNullOrEmpty(productTitle))
                            productTitle = String.Empty;
                    }
                }
                return productTitle;
            }
        }
        /// <summary>
        /// Returns the Description Attribute in an Application
        /// </summary>
        public static string ProductDescription {
            get {
                if (productDescription == String.Empty) {
                    // Get the Current Entry Assembly
                    Assembly app = Assembly.GetEntryAssembly();

                    if (app != null) {
                        // Get all Description Attributes on this Assembly
                        object[] attributes =
                            app.GetCustomAttributes(typeof(AssemblyDescriptionAttribute), false);

                        // If there aren't any Description Attributes, return an empty string
                        // otherwise, we have the Description, so return it.
                        if (attributes != null && attributes.Length > 0)
                            productDescription = ((AssemblyDescriptionAttribute)attributes[0]).Description;

                        if (String.IsNullOrEmpty(productDescription))
                            productDescription = String.Empty;
                    }
                }
                return productDescription;
            }
        }
    }
}
