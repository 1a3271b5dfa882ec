/*
 * Accepts a span given in seconds: digits with an optional '.' fraction, no sign ("90", "2.5").
 */
using System;

namespace Butler.Library.Processors.GUI.ValidationRules
{
    public class TimeSpanSecondsOnly : BaseValidationRule
    {
        public TimeSpanSecondsOnly()
        {
            Pattern = "^\\d+(\\.\\d+)?$";
            // {0}, the checked value, is left for Validate.
            Error = string.Format(Butler.Library.Processors.GUI.Properties.Resources.validation_error_no_valid_timespan_seconds,
                "{0}", 0, TimeSpan.MaxValue.TotalSeconds);
        }
    }
}
