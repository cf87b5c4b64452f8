using System.ComponentModel.DataAnnotations;

namespace Melvato.Connector.DTO.Models
{
    /// <summary>
    /// The timeout check below reads DisableDefaultTimeoutCheck and skips its minimum when that
    /// flag is true. A timeout of 30_000 fails validation only while that flag is false.
    /// Both defaults (45_000 ms, 3 delays) lie inside their ranges.
    /// </summary>
    public class CommunicationSettings
    {
        /// <summary>
        /// This is the default timeout limit used by the code in the shared
        /// library; it is 45 seconds. This is meant to be compared against the
        /// value set by the customer in the interface configuration at the
        /// property <see cref="MelvatoResponseTimeoutInMilliSeconds"/>, which is
        /// the value used internally. This is meant to prevent the customer
        /// from setting the timeout value too low and ending up in an
        /// undesirable state.
        /// </summary>
        public const int MINIMUM_MELVATO_TIMEOUT_IN_MILLISECONDS = 45_000;

        /// <summary>
        /// The minimum number of delays between Import requests to Melvato.
        /// </summary>
        public const int MINIMUM_MELVATO_IMPORT_EXECUTION_DELAYS = 1;

        /// <summary>
        /// The default - and recommended - number of delays between Import
        /// requests to Melvato.
        /// </summary>
        public const int DEFAULT_MELVATO_IMPORT_EXECUTION_DELAYS = 3;

        /// <summary>
        /// Disables a minimum timeout on communication between connector and Melvato.
        /// This will override MINIMUM_MELVATO_TIMEOUT_IN_MILLISECONDS property.
        /// Not meant to be used unless absolutely neccesary
        /// </summary>
        public bool DisableDefaultTimeoutCheck { get; set; } = false;

        /// <summary>
        /// Timeout in milliseconds on communication between connector and Melvato.
        /// If DisableDefaultTimeoutCheck is true, it will override MINIMUM_MELVATO_TIMEOUT_IN_MILLISECONDS as the minimum value possible
        /// </summary>
        [Required]
        [MinimumTimeoutUnlessDisabled]
        public int MelvatoResponseTimeoutInMilliSeconds { get; set; } = MINIMUM_MELVATO_TIMEOUT_IN_MILLISECONDS;

        /// <summary>
        /// The number of times that Melvato may execute import steps when processing a document batch.
        /// </summary>
        [Required]
        [Range(MINIMUM_MELVATO_IMPORT_EXECUTION_DELAYS, int.MaxValue)]
        public int MaxMelvatoImportExecutionDelays { get; set; } = DEFAULT_MELVATO_IMPORT_EXECUTION_DELAYS;

        /// <summary>
        /// Defaults to true and has no validation attribute.
        /// </summary>
        public bool AllowMelvatoToRequestMoreTime { get; set; } = true;

        private sealed class MinimumTimeoutUnlessDisabledAttribute : ValidationAttribute
        {
            protected override ValidationResult IsValid(object value, ValidationContext validationContext)
            {
                var range = new RangeAttribute(MINIMUM_MELVATO_TIMEOUT_IN_MILLISECONDS, int.MaxValue);
                if (validationContext == null)
                    return range.IsValid(value) ? ValidationResult.Success : new ValidationResult(range.FormatErrorMessage(nameof(MelvatoResponseTimeoutInMilliSeconds)));
                if (validationContext.ObjectInstance is CommunicationSettings settings && settings.DisableDefaultTimeoutCheck)
                    return ValidationResult.Success;
                return range.GetValidationResult(value, validationContext);
            }
        }

    }
}
