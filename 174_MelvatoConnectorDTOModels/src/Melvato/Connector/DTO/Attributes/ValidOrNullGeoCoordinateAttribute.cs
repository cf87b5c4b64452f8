/*
 * Data-annotations attribute that accepts null and requires a non-null coordinate to have finite
 * latitude and longitude. It returns a ValidationResult naming the first failing field. Latitude
 * is checked before longitude and NaN before infinity, so a coordinate with both values NaN
 * reports only the latitude. No range check is made, so a latitude of 200 passes.
 */
using System.ComponentModel.DataAnnotations;
using Melvato.Connector.DTO.Models;

namespace Melvato.Connector.DTO.Attributes
{
    public class ValidOrNullGeoCoordinateAttribute : ValidationAttribute
    {
        protected override ValidationResult IsValid(object value, ValidationContext validationContext)
        {
            // Null passes here. ValidGeoCoordinateAttribute handles null itself before calling
            // this method.
            if (value == null)
            {
                return ValidationResult.Success;
            }

            // The cast throws InvalidCastException when the attribute decorates a member whose
            // value is not a GeoCoordinateV1.
            var coordinate = (GeoCoordinateV1) value;
            if (double.IsNaN(coordinate.Latitude))
            {
                return new ValidationResult($"{nameof(GeoCoordinateV1)}.{nameof(GeoCoordinateV1.Latitude)} cannot be {nameof(double.NaN)}");
            }

            // IsInfinity is true for either sign, so a latitude of double.NegativeInfinity returns
            // this message.
            if (double.IsInfinity(coordinate.Latitude))
            {
                return new ValidationResult($"{nameof(GeoCoordinateV1)}.{nameof(GeoCoordinateV1.Latitude)} cannot be infinity");
            }

            if (double.IsNegativeInfinity(coordinate.Latitude))
            {
                return new ValidationResult(
                    $"{nameof(GeoCoordinateV1)}.{nameof(GeoCoordinateV1.Latitude)} cannot be negative infinity");
            }

            if (double.IsPositiveInfinity(coordinate.Latitude))
            {
                return new ValidationResult(
                    $"{nameof(GeoCoordinateV1)}.{nameof(GeoCoordinateV1.Latitude)} cannot be positive infinity");
            }

            // Longitude is checked only after latitude is known to be a finite number, in the same
            // order.
            if (double.IsNaN(coordinate.Longitude))
            {
                return new ValidationResult($"{nameof(GeoCoordinateV1)}.{nameof(GeoCoordinateV1.Longitude)} cannot be {nameof(double.NaN)}");
            }

            if (double.IsInfinity(coordinate.Longitude))
            {
                return new ValidationResult($"{nameof(GeoCoordinateV1)}.{nameof(GeoCoordinateV1.Longitude)} cannot be infinity");
            }

            if (double.IsNegativeInfinity(coordinate.Longitude))
            {
                return new ValidationResult(
                    $"{nameof(GeoCoordinateV1)}.{nameof(GeoCoordinateV1.Longitude)} cannot be negative infinity");
            }

            if (double.IsPositiveInfinity(coordinate.Longitude))
            {
                return new ValidationResult(
                    $"{nameof(GeoCoordinateV1)}.{nameof(GeoCoordinateV1.Longitude)} cannot be positive infinity");
            }

            // Reached only when both latitude and longitude are finite numbers.
            return ValidationResult.Success;
        }
    }
}
