/*
 * Carries a phone number, its extension and its type as three unchecked strings.
 */
namespace QuaveVik.IQ.Api.Domain.Complex
{
    public class Phone
    {
        public string Number { get; set; }
        public string Extension { get; set; }
        public string PhoneType { get; set; }
    }
}
