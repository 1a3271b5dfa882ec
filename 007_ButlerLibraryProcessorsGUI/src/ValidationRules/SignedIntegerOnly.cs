/*
 * Sets the pattern to an optional leading plus or minus followed only by digits, and takes its
 * error text from the resources.
 */
using System.Windows.Controls;

namespace Butler.Library.Processors.GUI.ValidationRules
{
    public class SignedIntegerOnly : BaseValidationRule
    {
        public SignedIntegerOnly()
        {
            Pattern = "^([-+]?\\d+)?$";
            // {0}, the checked value, is left for Validate.
            Error = string.Format(Butler.Library.Processors.GUI.Properties.Resources.validation_error_no_valid_integer,
                "{0}", int.MinValue, int.MaxValue);
        }
    }
}
