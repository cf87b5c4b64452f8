/*
 * The values are explicit, 0 to 9 with None as 0, so reordering the members keeps their numbers.
 */
namespace Melvato.Connector.DTO.Models
{
    public enum AutoFillValueV1
    {
        None = 0,
        DriversLicenseNumber = 1,
        VehicleIdentificationNumber = 2,
        FullName = 3,
        FirstName = 4,
        LastName = 5,
        MiddleName = 6,
        State = 7,
        Sex = 8,
        DateOfBirth = 9
    }
}
