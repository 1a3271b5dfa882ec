/*
 * Validation rules for WPF bindings. BaseValidationRule matches the text against the regular
 * expression in Pattern and reports Error, formatted with the checked value, as the message.
 * Subclasses only set those two properties in their constructors.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Globalization;
using System.Text.RegularExpressions;
using Butler.Library.Processors.GUI.Properties;

namespace Butler.Library.Processors.GUI.ValidationRules
{
    public class BaseValidationRule : ValidationRule
    {
        internal string Pattern { get; set; }
        internal string Error { get; set; }

        /// <summary>
        /// When overridden in a derived class, performs validation checks on a value.
        /// </summary>
        /// <param name="value">The value from the binding target to check.</param>
        /// <param name="cultureInfo">The culture to use in this rule.</param>
        /// <returns>
        /// The Validation result.
        /// </returns>
        public override ValidationResult Validate(object value, CultureInfo cultureInfo)
        {
            bool isblank = false;
            string getstring = value as string;

            // Null, empty or non-string values are never matched, so they always fail validation.
            if (!String.IsNullOrEmpty(getstring))
            {
                Regex reg = new Regex(Pattern);
                isblank = reg.IsMatch(getstring);
            }

            string errorString = string.Format(Error, value);
            ValidationResult result = new ValidationResult(isblank, errorString);
            return result;
        }
    }

    public class PositiveIntegerOnly : BaseValidationRule
    {
        public PositiveIntegerOnly()
        {
            // Digits only, with no sign and a first digit of 1–9: "42" and "10" pass, while "0",
            // "007" and "-5" fail.
            Pattern = "^[1-9]+[0-9]*$";
            // {0}, the checked value, is left for Validate.
            Error = string.Format(Resources.validation_error_no_valid_positive_integer, "{0}", 1, int.MaxValue);
        }
    }
}
