/*
 * Registers an interface as a property-to-string map plus a set of enabled features; Required
 * fails validation only when either is null.
 */
using Melvato.Connector.DTO.Models;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Melvato.Connector.DTO.Models
{
    public class InterfaceRegistrationV1
    {
        [System.ComponentModel.DataAnnotations.Required]
        public Dictionary<InterfacePropertyV1, string> Properties { get; set;  }

        [System.ComponentModel.DataAnnotations.Required]
        public ISet<InterfaceFeatureV1> EnabledFeatures { get; set; }
    }
}
