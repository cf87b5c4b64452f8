/*
 * Rejects a null coordinate with its own message and otherwise runs the base attribute's NaN and
 * infinity checks on latitude and longitude.
 */
using System.ComponentModel.DataAnnotations;
using Melvato.Connector.DTO.Models;

namespace Melvato.Connector.DTO.Attributes
{
    public class ValidGeoCoordinateAttribute : ValidOrNullGeoCoordinateAttribute
    {
        protected override ValidationResult IsValid(object value, ValidationContext validationContext)
        {
            //this is the only difference between the two attributes
            if (value == null)
            {
                return new ValidationResult($"{nameof(GeoCoordinateV1)} cannot be null");
            }

            // Non-null values go to the base class, so changes to its checks apply here too.
            return base.IsValid(value, validationContext);
        }
    }
}
