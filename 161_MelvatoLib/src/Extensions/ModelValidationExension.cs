/*
 * Runs data-annotation validation over every property of an object and returns the failures. A
 * null object or a valid one yields an empty list rather than null.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace Melvato.Lib.Extensions
{
    public static class ModelValidationExension
    {
        public static List<ValidationResult> Validate(this object obj)
        {
            var validationResults = new List<ValidationResult>();

            if (obj != null)
            {
                var ctx = new ValidationContext(obj, serviceProvider: null, items: null);

                Validator.TryValidateObject(obj, ctx, validationResults, validateAllProperties: true);
            }

            return validationResults;
        }
    }
}
