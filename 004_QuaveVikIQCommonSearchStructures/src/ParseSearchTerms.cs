/*
 * Splits a user's search string into separate terms: quoted phrases, parenthesized groups,
 * field:"value" pairs, plain words, and calls to supported search methods. Plain terms come back
 * as ParsedSearchTerms objects. Method calls are added to the filter list, or to the must-not list
 * when they start with a hyphen. Parsing runs only if SearchTermIsParsable passes; otherwise an
 * error text is set and the empty list is returned. The walk keeps two indexes: start marks where
 * the current term began, and i scans ahead to find where it ends.
 */
#region MyRegion

using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;

#endregion

namespace QuaveVik.IQ.Common.Search.Structures
{
    #region INTERFACE

    /// <summary>
    /// Holds one parsed term. The parser sets only SearchTerm; the other members keep their empty
    /// or zero defaults.
    /// </summary>
    public class ParsedSearchTerms : IParsedSearchTerms
    {
        public ParsedSearchTerms()
        {
            AndOrForSearchTerm = string.Empty;
            Boosting = 0;
            SearchTerm = string.Empty;
            SynonymsForTerm = string.Empty;
            SynonymBoosting = 0;
        }

        public string AndOrForSearchTerm
        {
            get;
            set;
        }
        public String SearchTerm
        {
            get;
            set;
        }

        public Decimal Boosting
        {
            get;
            set;
        }
        public String SynonymsForTerm
        {
            get;
            set;
        }
        public Decimal SynonymBoosting
        {
            get;
            set;
        }
    }

    #endregion

    #region

    public class SearchTermsParser : ISearchTermsParser
    {
        /// <summary>
        /// Reassigned at the start of every parse call.
        /// </summary>
        private List<IIQSupportedSearchMethod> _SupportedSearchMethods;
        /// <summary>
        /// The two ref lists must be non-null whenever the text contains a supported method,
        /// because matches are added to them directly. errors is only written when the text fails
        /// the parsable check.
        /// </summary>
        public List<IParsedSearchTerms> ParseSearchTermsIntoCollection(string searchTerm, string AndOrOperator, List<IIQSupportedSearchMethod> supportedSearchMethods, ref List<string> iqSupportedMethodsForFilter, ref List<string> iqsupportedMethodsForMustNotFilter, ref string errors)
        {
            _SupportedSearchMethods = supportedSearchMethods;
            List<IParsedSearchTerms> searchTerms = new List<IParsedSearchTerms>();

            if (SearchTermIsParsable(searchTerm))
            {
                // Removes one space after each colon so that "name: smith" is kept as the single
                // term "name:smith".
                searchTerm = searchTerm.Replace(": ", ":");
                char singleHyphen = '-';
                char doubleQuote = '"';
                char openParens = '(';
                char closeParens = ')';

                string searchTermTrim = searchTerm.Trim();
                bool result = false;
                bool isDoubleQuote = false;
                bool isHyphen = false;
                bool isNotBecauseOfHyphenQuote = false;
                bool isOpenParens = false;
                bool isNotBecauseOfHyphenOpenParens = false;
                bool? isIQSupportedMethod = null;
                bool? isIQSupportedNotMethod = null;
                string condition;
                // A term spans start to end. Spaces skipped before it stay inside that span and
                // are trimmed off when the term is cut out.
                int start = 0;
                int end;

                for (var i = 0; i < searchTerm.Length; i++)
                {
                    if (searchTerm[i].Equals(' '))
                    {
                        continue;
                    }
                    string tempIQSupportedMethod = IQSupportedSearchMethodInterpreter.SearchTermStartsWithIQSupportedFunction(searchTerm, i, _SupportedSearchMethods, ref isIQSupportedMethod, ref isIQSupportedNotMethod);
                    if ((isIQSupportedMethod??false) || (isIQSupportedNotMethod??false))
                    {
                        // A method call ends at the first ')' after the method name.
                        condition = closeParens.ToString();
                        // +1 Adds the close paren contained in the term to the length of the searchTerm submitted.
                        i += tempIQSupportedMethod.Length + 1;
                    }
                    else
                    {
                        // Classifies the first character of the term. For "-\"", both the hyphen
                        // flag and the hyphen-quote flag are true. For "-(", the open-paren flag
                        // is false because the hyphen flag excludes it, and the hyphen-paren flag
                        // is true instead.
                        isDoubleQuote = searchTerm[i].Equals(doubleQuote);
                        isHyphen = searchTerm[i].Equals(singleHyphen);
                        isNotBecauseOfHyphenQuote = !isDoubleQuote && i < searchTerm.Length - 1 && (searchTerm[i].ToString() + searchTerm[i + 1]) == (singleHyphen.ToString() + doubleQuote);
                        isOpenParens = !(isDoubleQuote || isHyphen || isNotBecauseOfHyphenQuote) && searchTerm[i].Equals(openParens);
                        isNotBecauseOfHyphenOpenParens = i < searchTerm.Length - 1 && (searchTerm[i].ToString() + searchTerm[i + 1]) == (singleHyphen.ToString() + openParens);

                        if (isDoubleQuote || isHyphen || isNotBecauseOfHyphenQuote || isOpenParens || isNotBecauseOfHyphenOpenParens)
                        {
                            // Steps past the opening marker so the search for the closing
                            // delimiter starts after it: two characters for a hyphen-quote or
                            // hyphen-paren pair, one character otherwise.
                            i += isNotBecauseOfHyphenQuote || isNotBecauseOfHyphenOpenParens ? 2 : 1;
                        }

                        // Chooses the closing delimiter: a quote for phrases, ')' for groups, and
                        // a space for plain or hyphenated words.
                        condition = isDoubleQuote || isNotBecauseOfHyphenQuote ? doubleQuote.ToString() : isOpenParens || isNotBecauseOfHyphenOpenParens ? closeParens.ToString() : " ";
                    }

                    // If no closing delimiter is found, the term runs to the end of the string.
                    if (searchTerm.Substring(i).IndexOf(condition) == -1)
                    {
                        end = searchTerm.Length;
                    }
                    else
                    {
                        // end is set one past the closing delimiter.
                        end = i + searchTerm.Substring(i).IndexOf(condition) + 1;
                    }

                    // Only plain words reach this step. In name:"john smith", the first space
                    // gives the text name:"john followed by a space, which contains :", so end
                    // moves to the closing quote.
                    if (!isDoubleQuote && !isHyphen && !isNotBecauseOfHyphenQuote && !isOpenParens && !isNotBecauseOfHyphenOpenParens && !(isIQSupportedMethod ?? false) && !(isIQSupportedNotMethod ?? false))
                    {
                        result = searchTerm.Substring(i, end - i).Contains(":\"");
                        if (result)
                        {
                            condition = doubleQuote.ToString();
                            if (searchTerm.Substring(end).IndexOf(condition) != -1)
                            {
                                end += searchTerm.Substring(end).IndexOf(condition);
                            }
                            else
                            {
                                end = searchTerm.Length;
                            }
                        }
                    }
                    // For quote and paren closers, end is pushed forward to the next space, so
                    // characters written directly after the closer stay in the same term. For
                    // example, "a b"x y yields the term "a b"x.
                    end = condition.Equals(doubleQuote.ToString()) || condition.Equals(closeParens.ToString())
                        ? end + (searchTerm.Substring(end).IndexOf(" ") == -1 ? searchTerm.Length - end : searchTerm.Substring(end).IndexOf(" ")) : end;

                    if (end > -1 && !(end > searchTerm.Length))
                    {
                        string singleSearchTerm = searchTerm.Substring(start, end - start).Trim();

                        // The interpreter always sets both flags to a non-null value, so this
                        // branch covers every term that is not a method call.
                        if (isIQSupportedMethod == false && isIQSupportedNotMethod == false)
                        {
                            searchTerms.Add(new ParsedSearchTerms() { SearchTerm = singleSearchTerm });
                        }
                        else
                        {
                            if (isIQSupportedMethod ?? false)
                            {
                                iqSupportedMethodsForFilter.Add(singleSearchTerm);
                            }
                            else
                            {
                                iqsupportedMethodsForMustNotFilter.Add(singleSearchTerm);
                            }
                        }

                        // Setting i to end - 1 lets the loop increment land exactly on end, which
                        // also becomes the start of the next term.
                        i = end - 1;
                        start = end;
                    }
                }
            }
            else
            {
                errors = "Search term is not properly formed and will not be submitted. "
                       + "Check for matching sets of parentheses, etc. and try again.";
            }
            return searchTerms;
        }

        /// <summary>
        /// Used to identify whether search terms can be properly parsed by the server. If the user has
        /// incorrectly paired quotes or parentheses, stop doing anything and let the browser on the client
        /// machine pop the warning. A list of things that get evaluated:
        ///        1 Ensure search terms contain an even number of quotes.
        ///        2 A count of open parens equals a count of close parens contained in the search term, too.
        /// </summary>
        /// <param name="searchTerm">The term(s) entered by the user</param>
        /// <returns>true/false indicating if the server can process multiple search terms.</returns>
        public bool SearchTermIsParsable(string searchTerm)
        {
            // Rejects null or empty input and any odd number of double quotes.
            bool searchTermIsParsable = !string.IsNullOrEmpty(searchTerm) && Regex.Matches(searchTerm, "\"").Count % 2 == 0;
            // Compares the number of '(' with the number of ')' by measuring the string length
            // after removing each kind. Only the counts are checked, not the nesting order.
            searchTermIsParsable = searchTermIsParsable ? searchTerm.Replace("(", "").Length == searchTerm.Replace(")", "").Length : searchTermIsParsable;
            return searchTermIsParsable;
        }
    }
    #endregion


}
