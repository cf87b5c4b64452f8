using System;

namespace Melvato.Connector.DTO.Models
{
    /// <summary>
    /// Enumeration for categorization of query responses response in <see cref="QueryResponseV1"/>
    /// </summary>
    public enum QueryCategoryV1
    {
        Invalid = 0,
        NCIC=1,
        /// <summary>
        /// Keep this member so number 2 is never reused.
        /// </summary>
        [Obsolete("Use Record category instead")]
        NameLookup=2,
        Record = 3,
    }
}
