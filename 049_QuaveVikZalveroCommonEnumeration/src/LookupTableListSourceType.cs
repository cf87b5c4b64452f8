/*
 * Two list sources, Cache (0) and Disk (1), each with display text.
 */
namespace QuaveVik.Zalvero.Common.Enumerations
{
    public enum LookupTableListSourceType
    {
        [PerformEnumeration("", "Cache", "", "")] Cache,
        [PerformEnumeration("", "Disk", "", "")] Disk,
    }
}
