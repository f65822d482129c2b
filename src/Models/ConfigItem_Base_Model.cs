namespace Elviria_MCB.Models
{
   /// <summary>
   /// The values every config item shares. Input is a string here; items that hold another kind
   /// of value hide it with their own.
   /// </summary>
   public class ConfigItem_Base_Model : System.ComponentModel.INotifyPropertyChanged
   {
      private string input;

      public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
      protected void OnPropertyChanged(string propertyName)
      {
         if(PropertyChanged != null)
         {
            PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
         }
      }

      public string Entry { get;set; }
      public string Title { get;set; }
      public string ToolTipText { get;set; }
      public string DefaultText { get;set; }
      public bool Required { get;set; }
      public bool IsEnabled { get;set; } = true;

      /// <summary>
      /// Raises PropertyChanged, because the drop-down controls set it in code while a text box is
      /// bound to it.
      /// </summary>
      public string Input
      {
         get
         {
            return input;
         }
         set
         {
            input = value;
            OnPropertyChanged("Input");
         }
      }

      /// <summary>
      /// A required item needs some input; an optional one always passes.
      /// </summary>
      public ValidationResult Validate()
      {
         if(Required && string.IsNullOrEmpty(Input))
         {
            return new ValidationResult(false, Entry + " Input is empty");
         }

         return new ValidationResult(true, "");
      }
   }
}
