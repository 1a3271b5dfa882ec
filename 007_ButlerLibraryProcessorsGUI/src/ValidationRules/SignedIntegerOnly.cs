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
            Pattern = "^[-+]?\\d*$";
            Error = Butler.Library.Processors.GUI.Properties.Resources.validation_error_no_valid_integer;
        }
    }
}
