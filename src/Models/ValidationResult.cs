namespace Elviria_MCB.Models
{
   /// <summary>
   /// The outcome of a config item's Validate(): whether the input passes, and why not when it
   /// does not.
   /// </summary>
   public class ValidationResult
   {
      public bool IsValid { get;set; }
      public string Message { get;set; }

      public ValidationResult(bool isValid, string message)
      {
         IsValid = isValid;
         Message = message;
      }
   }
}
