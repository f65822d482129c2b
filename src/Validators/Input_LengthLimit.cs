/*
 * WPF validation rule that accepts strings of at most 64 characters.
 */
using System.Windows;
using System.Globalization;
using System.Windows.Controls;

namespace JalmeRix.Validators {
    public class Input_LengthLimit : ValidationRule {
        /// <summary>
        /// Constructor
        /// </summary>
        public Input_LengthLimit() {
        }

        /// <summary>
        /// Validation Method
        /// </summary>
        /// <param name="value"></param>
        /// <param name="cultureInfo"></param>
        /// <returns></returns>
        public override ValidationResult Validate(object value, CultureInfo cultureInfo) {
            if (value is string) {
                string text = (value as string);
                // Example: a 64-character string passes, while a 65-character one fails with this
                // message.
                if (text.Length > 64) {
                    return new ValidationResult(false, "Text entered is too long.");
                }
                else {
                    return new ValidationResult(true, null);
                }
            }
            // Any value that is not a string, including null, fails with no error content.
            return new ValidationResult(false, null);
        }
    }
}
