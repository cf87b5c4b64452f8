/*
 * Checks whether a search string can be parsed, then splits it into parsed terms using the default
 * operator and the supported methods. The ref arguments receive method names for must and must-not
 * filters, and any errors.
 */
using System.Collections.Generic;

namespace QuaveVik.IQ.Common.Search.Structures
{
    public interface ISearchTermsParser 
    {
        bool SearchTermIsParsable(string searchTerm);
        List<IParsedSearchTerms> ParseSearchTermsIntoCollection(string searchTerm, string AndOrOperator,
            List<IIQSupportedSearchMethod> supportedSearchMethods, 
            ref List<string> iqsupportedMethodsForMustFilter,
            ref List<string> iqsupportedMethodsForMustNotFilter,
            ref string errors);

    }

}
