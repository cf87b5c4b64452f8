/*
 * Holds a person's first, middle and last name as three separate strings.
 */
namespace QuaveVik.IQ.Api.Domain.CADEvent
{
    public class PersonName
    {
        public string FirstName { get; set; }
        public string MiddleName { get; set; }
        public string LastName { get; set; }
    }
}
