/*
 * The members are numbered implicitly in declaration order, from String as 0 to Location as 5.
 */
namespace Melvato.Connector.DTO.Models
{
    public enum FieldDataTypeV1
    {
        String,
        Double,
        Integer,
        Date,
        DateWithoutTime,
        Location
    }
}
