/*
 * Two sort field choices, Code as 0 and Description as 1, each with matching display text.
 */
using System.ComponentModel;

namespace QuaveVik.Zalvero.Common.Enumerations
{
    public enum LookupTableSortFieldType
    {
        [PerformEnumeration("", "Code", "", "")] Code,
        [PerformEnumeration("", "Description", "", "")] Description,
    }
}
