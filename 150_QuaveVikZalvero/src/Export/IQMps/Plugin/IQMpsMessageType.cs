/*
 * Lists the message kinds with fixed numeric values 0 to 5: two payload formats and four status
 * kinds, each tagged with a PerformEnumeration attribute whose second argument repeats its name.
 */
using QuaveVik.Zalvero.Common.Enumerations;

namespace QuaveVik.Zalvero.Export.IQMps.Plugin
{
    public enum IQMpsMessageType
    {
        [PerformEnumeration("", "XML", "", "")]
        XML = 0,
        [PerformEnumeration("", "JSON", "", "")]
        JSON = 1,
        [PerformEnumeration("", "INFO", "", "")]
        INFO = 2,
        [PerformEnumeration("", "ERROR", "", "")]
        ERROR = 3,
        [PerformEnumeration("", "SUCCESS", "", "")]
        SUCCESS = 4,
        [PerformEnumeration("", "RETRY_COUNT_UPDATED", "", "")]
        RETRY_COUNT_UPDATED = 5
    }
}
