/*
 * Wraps one person lookup result, which Required rejects when it is null.
 */
using System.ComponentModel.DataAnnotations;

namespace Melvato.Connector.DTO.Models.Queries.Records
{
    public class PersonDetailQueryResponseV1
    {
        [Required]
        public PersonDetailV1 Result { get; set; }
    }
}
