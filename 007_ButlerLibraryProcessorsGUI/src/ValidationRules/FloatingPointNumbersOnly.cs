/*
 * Accepts a decimal number with an optional sign and an optional '.' fraction ("-3", "48.137").
 */
namespace Butler.Library.Processors.GUI.ValidationRules
{
    public class FloatingPointNumbersOnly : BaseValidationRule
    {
        public FloatingPointNumbersOnly()
        {
            Pattern = "^[-+]?\\d+(\\.\\d+)?$";
            // {0}, the checked value, is left for Validate.
            Error = string.Format(Butler.Library.Processors.GUI.Properties.Resources.validation_error_no_valid_decimal_number,
                "{0}", ".", double.MinValue, double.MaxValue);
        }
    }
}
