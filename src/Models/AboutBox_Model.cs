/*
 * Holds the texts and logo flag shown in an about box, as a bindable model. Each setter stores its
 * value and then raises PropertyChanged with the property's name, so bound views refresh. The
 * fields start as placeholder labels and are shown as they are until a caller sets them.
 */
using System;
using System.Collections.Generic;

namespace JalmeRix.Models
{
   public class AboutBox_Model : System.ComponentModel.INotifyPropertyChanged
   {
      private string companyName = "Company Name";
      private string productVersion = "Product Version";
      private string productName = "Product Name";
      private string publishVersion = "Publish Version";
      private string copyrightInformation = "Copyright Information";
      private string productTitle = "Product Title";
      private string productDescription = "Product Description";
      /// <summary>
      /// Starts empty rather than null, so a view bound to it can list nothing without a null
      /// check.
      /// </summary>
      private List<string> additionalStatements = new List<string>();
      private bool showLogo = true;

      public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

      /// <summary>
      /// The null check covers the case where nothing is bound yet; the event is then not raised.
      /// The name passed must match the property name exactly, or bindings to that property do not
      /// refresh.
      /// </summary>
      protected void OnPropertyChanged(string propertyName)
      {
         if(PropertyChanged != null)
         {
            PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
         }
      }

      public string CompanyName
      {
         get
         {
            return companyName;
         }
         // Setters raise the event even when the new value equals the old one.
         set
         {
            companyName = value;
            OnPropertyChanged("CompanyName");
         }
      }

      public string ProductVersion
      {
         get
         {
            return productVersion;
         }
         set
         {
            productVersion = value;
            OnPropertyChanged("ProductVersion");
         }
      }

      public string ProductName
      {
         get
         {
            return productName;
         }
         set
         {
            productName = value;
            OnPropertyChanged("ProductName");
         }
      }

      public string PublishVersion
      {
         get
         {
            return publishVersion;
         }
         set
         {
            publishVersion = value;
            OnPropertyChanged("PublishVersion");
         }
      }

      public string CopyrightInformation
      {
         get
         {
            return copyrightInformation;
         }
         set
         {
            copyrightInformation = value;
            OnPropertyChanged("CopyrightInformation");
         }
      }

      public string ProductTitle
      {
         get
         {
            return productTitle;
         }
         set
         {
            productTitle = value;
            OnPropertyChanged("ProductTitle");
         }
      }

      public string ProductDescription
      {
         get
         {
            return productDescription;
         }
         set
         {
            productDescription = value;
            OnPropertyChanged("ProductDescription");
         }
      }

      public List<string> AdditionalStatements
      {
         get
         {
            return additionalStatements;
         }
         // Only replacing the whole list raises PropertyChanged. Adding to or removing from the
         // existing list does not, so a bound view will not see those changes.
         set
         {
            additionalStatements = value;
            OnPropertyChanged("AdditionalStatements");
         }
      }

      public bool ShowLogo
      {
         get
         {
            return showLogo;
         }
         set
         {
            showLogo = value;
            OnPropertyChanged("ShowLogo");
         }
      }
   }
}
