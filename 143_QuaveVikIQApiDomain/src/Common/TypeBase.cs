using System.Collections.Generic;
using QuaveVik.IQ.Api.Domain.Enums;

namespace QuaveVik.IQ.Api.Domain.Common
{
    public class TypeBase
    {
        //
        // Summary:
        //     Configurable Tag fields for "Folksonomy", as determined by individual PSAP restrictions
        //     and quality standards
        //
        // Remarks:
        //     OPTIONAL PRINTFORM PROPERTY
        public ICollection <TagRestriction> Tags { get; set; }
    }
}
