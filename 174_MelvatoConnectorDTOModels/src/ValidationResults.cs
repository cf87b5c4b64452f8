/*
 * Collects validated items in one list and failures keyed by string in a dictionary.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;

namespace Melvato.Connector.DTO.Models
{
    public class ValidationResults<T>
    {
        public List<T> ValidatedList { get; set; } = new List<T>();

        /// <summary>
        /// True exactly when InvalidList has no entries.
        /// </summary>
        public bool AllValidated => !InvalidList.Any();

        public Dictionary<string, List<ValidationResult>> InvalidList { get; set; } = new Dictionary<string, List<ValidationResult>>();
    }
}
