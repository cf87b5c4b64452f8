/*
 * Turns parts of incoming query responses into plain display text: the error sections of
 * criminal-history, person-lookup and rap-sheet responses, and the caveat list of a person-lookup
 * response. Each formatter walks the response's nested section and array and builds its text by
 * string concatenation. Progress and failures are reported by posting TraceWriteEventArgs to the
 * shared _eventBoard. Every method catches its own exceptions, so a caller gets a string or null
 * back, never an exception. The three error-section formatters share one layout and differ only in
 * the response type and the ErrorType proxy they read.
 */
using System;
using QuaveVik.Zalvero.State.Generic.StatesLibrary.CaseFileQueryProxy;
using QuaveVik.Zalvero.State.Generic.StatesLibrary.CriminalHistoryQueryProxy;
using QuaveVik.Zalvero.State.Generic.StatesLibrary.STATEDEFINITIONS.COLLECTV2.Enums;
using QuaveVik.Zalvero.State.Generic.StatesLibrary.StatePolicePersonLookupQueryProxy;
using System.Diagnostics;
using QuaveVik.Zalvero.State.Generic.TraceListener.EventArgs;
using QuaveVik.Zalvero.State.Generic.WeakEvents;
using QuaveVik.Zalvero.State.Generic.WeakEvents.Interfaces;


namespace QuaveVik.Zalvero.State.Generic.StatesLibrary.STATEDEFINITIONS.COLLECTV2.Helpers
{
    public partial class CollectIncomingResponseParser : IEventBoardSubscriber
    {
        /// <summary>
        /// Takes a case-file response and a correlation kind and returns responseText, which starts
        /// as an empty string; a null response skips the switch entirely.
        /// </summary>
        private string GetNCICCorrelatedResponse(CaseFileQueryResponseType correlatedMessageResponseType, CorrelatedQueryResponseType correlatedQueryResponseType)
        {
            string responseText = string.Empty;

            try
            {
                if (correlatedMessageResponseType != null)
                {
                    switch (correlatedQueryResponseType)
                    {
                        case CorrelatedQueryResponseType.NCICCorrelatedResponse:
                            break;
                        case CorrelatedQueryResponseType.NLETSCorrelatedResponse:
                            break;
                        case CorrelatedQueryResponseType.PRAWNCorrelatedResponse:
                            break;
                        case CorrelatedQueryResponseType.WEAPONSCorrelatedResponse:
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception is swallowed after being posted at Error level, so the caller
                // still receives responseText.
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("IncomingResponseParser", "GetNCICCorrelatedResponse - Exception", ex.ToString(), TraceLevel.Error));
            }
            
            return responseText;
        }

        /// <summary>
        /// Same shape as GetNCICCorrelatedResponse: the result starts empty, and a null response
        /// skips the switch.
        /// </summary>
        private string GetNLETSCorrelatedResponse(CaseFileQueryResponseType correlatedMessageResponseType, CorrelatedQueryResponseType correlatedQueryResponseType)
        {
            string responseText = string.Empty;

            try
            {
                if (correlatedMessageResponseType != null)
                {
                    switch (correlatedQueryResponseType)
                    {
                        case CorrelatedQueryResponseType.NCICCorrelatedResponse:
                            break;
                        case CorrelatedQueryResponseType.NLETSCorrelatedResponse:
                            break;
                        case CorrelatedQueryResponseType.PRAWNCorrelatedResponse:
                            break;
                        case CorrelatedQueryResponseType.WEAPONSCorrelatedResponse:
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                // The trace message names this method so its failures can be told apart from the
                // sibling methods'.
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("IncomingResponseParser", "GetNLETSCorrelatedResponse - Exception", ex.ToString(), TraceLevel.Error));
            }

            return responseText;
        }

        /// <summary>
        /// Same shape as the other correlated-response methods, with the result starting as an
        /// empty string.
        /// </summary>
        private string GetPRAWNCorrelatedResponse(CaseFileQueryResponseType correlatedMessageResponseType, CorrelatedQueryResponseType correlatedQueryResponseType)
        {
            string responseText = string.Empty;

            try
            {
                if (correlatedMessageResponseType != null)
                {
                    switch (correlatedQueryResponseType)
                    {
                        case CorrelatedQueryResponseType.NCICCorrelatedResponse:
                            break;
                        case CorrelatedQueryResponseType.NLETSCorrelatedResponse:
                            break;
                        case CorrelatedQueryResponseType.PRAWNCorrelatedResponse:
                            break;
                        case CorrelatedQueryResponseType.WEAPONSCorrelatedResponse:
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                // Exceptions are logged and not rethrown, so the empty initial value is returned.
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("IncomingResponseParser", "GetPRAWNCorrelatedResponse - Exception", ex.ToString(), TraceLevel.Error));
            }

            return responseText;
        }

        /// <summary>
        /// Same shape as the other correlated-response methods, with the result starting as an
        /// empty string.
        /// </summary>
        private string GetWEAPONSCorrelatedResponse(CaseFileQueryResponseType correlatedMessageResponseType, CorrelatedQueryResponseType correlatedQueryResponseType)
        {
            string responseText = string.Empty;

            try
            {
                if (correlatedMessageResponseType != null)
                {
                    switch (correlatedQueryResponseType)
                    {
                        case CorrelatedQueryResponseType.NCICCorrelatedResponse:
                            break;
                        case CorrelatedQueryResponseType.NLETSCorrelatedResponse:
                            break;
                        case CorrelatedQueryResponseType.PRAWNCorrelatedResponse:
                            break;
                        case CorrelatedQueryResponseType.WEAPONSCorrelatedResponse:
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                // Exceptions are logged and not rethrown, so the empty initial value is returned.
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("IncomingResponseParser", "GetWEAPONSCorrelatedResponse - Exception", ex.ToString(), TraceLevel.Error));
            }

            return responseText;
        }

        /// <summary>
        /// Inserts a space at each word boundary in a run-together identifier, e.g.
        /// "AlertStyleCode" becomes "Alert Style Code" and "HTMLParser" becomes "HTML Parser".
        /// </summary>
        private string SplitCamelCase(string s)
        {
            // All three alternatives are zero-width, so they match positions rather than
            // characters. The first splits an uppercase run before its last capital when a
            // lowercase letter follows ("L|Pa" in HTMLParser). The second splits before any
            // capital preceded by a non-capital ("t|S"). The third splits between a letter and a
            // non-letter ("Field2" becomes "Field 2"). A capital at the very start has nothing
            // behind it, so no leading space is added. IgnorePatternWhitespace drops the layout
            // spaces and newlines in the pattern.
            System.Text.RegularExpressions.Regex regex = new System.Text.RegularExpressions.Regex(@"
                (?<=[A-Z])(?=[A-Z][a-z]) |
                 (?<=[^A-Z])(?=[A-Z]) |
                 (?<=[A-Za-z])(?=[^A-Za-z])", System.Text.RegularExpressions.RegexOptions.IgnorePatternWhitespace);
            // Each matched position receives one space. Existing spaces are not collapsed: "abc
            // def" gains a second space after "c". A null argument makes Regex.Replace throw
            // ArgumentNullException, and nothing here catches it.
            return regex.Replace(s, " ");
        }


        /// <summary>
        /// Builds a text block from a criminal-history response's ErrorInfoSection. It returns
        /// null, not an empty string, whenever there is nothing to report or the work fails before
        /// the header is set.
        /// </summary>
        public string GetCriminalHistoryErrorInfoSection(NLETSResponseType nletsResponseType)
        {
            string formattedHistoryErrorString = null;

            try
            {
                // The section, its Errors array and a non-empty length are checked in turn, and
                // each passing level is traced at Info. A null nletsResponseType throws here, is
                // caught below, and yields null.
                if (nletsResponseType.ErrorInfoSection != null)
                {
                    _eventBoard.PostEvent(this, new TraceWriteEventArgs("IncomingResponseParser.GetCriminalHistoryErrorInfoSection", "ErrorInfoSection", "Not null", TraceLevel.Info));

                    if (nletsResponseType.ErrorInfoSection.Errors != null)
                    {
                        _eventBoard.PostEvent(this, new TraceWriteEventArgs("IncomingResponseParser.GetCriminalHistoryErrorInfoSection", "ErrorInfoSection.Errors", "Not null", TraceLevel.Info));

                        // An empty Errors array leaves the result null, so callers see no header
                        // at all rather than a bare "[ERROR INFORMATION]" line.
                        if (nletsResponseType.ErrorInfoSection.Errors.Length > 0)
                        {
                            _eventBoard.PostEvent(this, new TraceWriteEventArgs("IncomingResponseParser.GetCriminalHistoryErrorInfoSection", "ErrorInfoSection.Errors.Length", "> 0", TraceLevel.Info));

                            // The header is assigned once, before the loop. If an error element is
                            // null, the loop throws before errorInfoString is appended, and the
                            // method returns just this header.
                            formattedHistoryErrorString = "[ERROR INFORMATION]\n";

                            string errorInfoString = string.Empty;

                            foreach (QuaveVik.Zalvero.State.Generic.StatesLibrary.CriminalHistoryQueryProxy.ErrorType error in nletsResponseType.ErrorInfoSection.Errors )
                            {
                                // Each of the three lines is written only when its field is
                                // non-empty, always in the order field, message, fix tip.
                                if (!string.IsNullOrEmpty(error.ErrorOnField))
                                {
                                    errorInfoString = errorInfoString + "Error on field:" + error.ErrorOnField + "\n";
                                }

                                if (!string.IsNullOrEmpty(error.ErrorMessage))
                                {
                                    errorInfoString = errorInfoString + "Error message:" + error.ErrorMessage + "\n";
                                }

                                if (!string.IsNullOrEmpty(error.ErrorFixTip))
                                {
                                    errorInfoString = errorInfoString + "Error fix tip:" + error.ErrorFixTip + "\n";
                                }

                                // A blank line closes every error, even one whose three fields are
                                // all empty; such an error adds only "\n".
                                errorInfoString += "\n";       
                            }

                            formattedHistoryErrorString += errorInfoString;

                            // Example: one error with field "X", message "Y" and no tip gives
                            // "[ERROR INFORMATION]\nError on field:X\nError message:Y\n\n\n", one
                            // newline per line, one after the error and this final one.
                            formattedHistoryErrorString += "\n";

                            // The complete formatted text goes into the Info trace, so error
                            // details also appear in the log.
                            _eventBoard.PostEvent(this, new TraceWriteEventArgs("IncomingResponseParser.GetCriminalHistoryErrorInfoSection", "ErrorInfoSection - FormattedString", formattedHistoryErrorString, TraceLevel.Info));
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // The source here is "IncomingResponseParser" while the Info traces above use the
                // longer method-qualified source.
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("IncomingResponseParser", "GetCriminalHistoryErrorInfoSection - Exception", ex.ToString(), TraceLevel.Error));
            }

            return formattedHistoryErrorString;
        }

        /// <summary>
        /// Same layout and null rules as GetCriminalHistoryErrorInfoSection, applied to a
        /// person-lookup response.
        /// </summary>
        public string GetPersonLookupResponseTypeErrorInfoSection(PersonLookupResponseType personLookupResponseType)
        {
            string formattedHistoryErrorString = null;

            try
            {
                if (personLookupResponseType.ErrorInfoSection != null)
                {
                    _eventBoard.PostEvent(this, new TraceWriteEventArgs("IncomingResponseParser.GetPersonLookupResponseTypeErrorInfoSection", "ErrorInfoSection", "Not null", TraceLevel.Info));

                    if (personLookupResponseType.ErrorInfoSection.Errors != null)
                    {
                        _eventBoard.PostEvent(this, new TraceWriteEventArgs("IncomingResponseParser.GetPersonLookupResponseTypeErrorInfoSection", "ErrorInfoSection.Errors", "Not null", TraceLevel.Info));

                        if (personLookupResponseType.ErrorInfoSection.Errors.Length > 0)
                        {
                            _eventBoard.PostEvent(this, new TraceWriteEventArgs("IncomingResponseParser.GetPersonLookupResponseTypeErrorInfoSection", "ErrorInfoSection.Errors.Length", "> 0", TraceLevel.Info));

                            formattedHistoryErrorString = "[ERROR INFORMATION]\n";

                            string errorInfoString = string.Empty;

                            // Elements are read as the StatePolicePersonLookupQueryProxy
                            // ErrorType, so the field names match the criminal-history proxy but
                            // the type is different.
                            foreach (QuaveVik.Zalvero.State.Generic.StatesLibrary.StatePolicePersonLookupQueryProxy.ErrorType error in personLookupResponseType.ErrorInfoSection.Errors)
                            {
                                if (!string.IsNullOrEmpty(error.ErrorOnField))
                                {
                                    errorInfoString = errorInfoString + "Error on field:" + error.ErrorOnField + "\n";
                                }

                                if (!string.IsNullOrEmpty(error.ErrorMessage))
                                {
                                    errorInfoString = errorInfoString + "Error message:" + error.ErrorMessage + "\n";
                                }

                                if (!string.IsNullOrEmpty(error.ErrorFixTip))
                                {
                                    errorInfoString = errorInfoString + "Error fix tip:" + error.ErrorFixTip + "\n";
                                }

                                // As in the other formatters, an error with no non-empty fields
                                // still contributes one blank line.
                                errorInfoString += "\n";       
                            }

                            formattedHistoryErrorString += errorInfoString;

                            formattedHistoryErrorString += "\n";

                            _eventBoard.PostEvent(this, new TraceWriteEventArgs("IncomingResponseParser.GetPersonLookupResponseTypeErrorInfoSection", "ErrorInfoSection - FormattedString", formattedHistoryErrorString, TraceLevel.Info));
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("IncomingResponseParser", "GetPersonLookupResponseTypeErrorInfoSection - Exception", ex.ToString(), TraceLevel.Error));
            }

            // Null when the section or Errors is null, Errors is empty, or an exception occurs
            // before the header is set.
            return formattedHistoryErrorString;
        }

        /// <summary>
        /// Lists the response's caveats under a "CAVEATS" heading. Unlike the error formatters, it
        /// uses "\r\n" line endings and returns an empty string, not null, on failure before the
        /// heading.
        /// </summary>
        public string ParsePersonLookupResponseType(PersonLookupResponseType personLookupResponseType)
        {
            string formattedHistoryString = string.Empty;

            try
            {
                // The heading is appended before Caveats is touched. A null Caveats array, or a
                // null response, throws in the loop, and the method returns just
                // "CAVEATS\r\n\r\n".
                formattedHistoryString += string.Format("{0}\r\n\r\n", "CAVEATS");
                                                                    
                foreach (QuaveVik.Zalvero.State.Generic.StatesLibrary.StatePolicePersonLookupQueryProxy.CaveatTextType caveat in personLookupResponseType.Caveats)
                {
                    // Example: a caveat with AlertStyleCode A and Value "V" adds "AlertStyleCode:
                    // A\r\nValue: V\r\n\r\n". A null caveat element throws, and the caveats
                    // already written are kept.
                    formattedHistoryString += string.Format("{0}: {1}\r\n{2}: {3}\r\n\r\n", "AlertStyleCode", caveat.AlertStyleCode.ToString(), "Value", caveat.Value);
                }
            }
            catch (Exception ex)
            {
                // Logged under "CollectIncomingResponseParser", unlike the error formatters, which
                // use "IncomingResponseParser".
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("CollectIncomingResponseParser", "ParsePersonLookupResponseType - Error", ex.ToString(), TraceLevel.Error));
            }

            return formattedHistoryString;
        }

        /// <summary>
        /// Same layout and null rules as the other two error-section formatters, applied to a
        /// rap-sheet response.
        /// </summary>
        public string GetRapSheetResponseTypeErrorInfoSection(RapSheetResponseType rapSheetResponseType)
        {
            string formattedHistoryErrorString = null;

            try
            {
                if (rapSheetResponseType.ErrorInfoSection != null)
                {
                    _eventBoard.PostEvent(this, new TraceWriteEventArgs("IncomingResponseParser.GetRapSheetResponseTypeErrorInfoSection", "ErrorInfoSection", "Not null", TraceLevel.Info));

                    if (rapSheetResponseType.ErrorInfoSection.Errors != null)
                    {
                        _eventBoard.PostEvent(this, new TraceWriteEventArgs("IncomingResponseParser.GetRapSheetResponseTypeErrorInfoSection", "ErrorInfoSection.Errors", "Not null", TraceLevel.Info));

                        if (rapSheetResponseType.ErrorInfoSection.Errors.Length > 0)
                        {
                            _eventBoard.PostEvent(this, new TraceWriteEventArgs("IncomingResponseParser.GetRapSheetResponseTypeErrorInfoSection", "ErrorInfoSection.Errors.Length", "> 0", TraceLevel.Info));

                            formattedHistoryErrorString = "[ERROR INFORMATION]\n";

                            string errorInfoString = string.Empty;

                            // The elements are cast to the StatePolicePersonLookupQueryProxy
                            // ErrorType, so the rap-sheet Errors array must hold that type for the
                            // loop to succeed.
                            foreach (QuaveVik.Zalvero.State.Generic.StatesLibrary.StatePolicePersonLookupQueryProxy.ErrorType error in rapSheetResponseType.ErrorInfoSection.Errors)
                            {
                                if (!string.IsNullOrEmpty(error.ErrorOnField))
                                {
                                    errorInfoString = errorInfoString + "Error on field:" + error.ErrorOnField + "\n";
                                }

                                if (!string.IsNullOrEmpty(error.ErrorMessage))
                                {
                                    errorInfoString = errorInfoString + "Error message:" + error.ErrorMessage + "\n";
                                }

                                if (!string.IsNullOrEmpty(error.ErrorFixTip))
                                {
                                    errorInfoString = errorInfoString + "Error fix tip:" + error.ErrorFixTip + "\n";
                                }

                                errorInfoString += "\n";
                            }

                            formattedHistoryErrorString += errorInfoString;

                            // The extra newline leaves a blank line between this block and
                            // whatever the caller appends next.
                            formattedHistoryErrorString += "\n";

                            _eventBoard.PostEvent(this, new TraceWriteEventArgs("IncomingResponseParser.GetRapSheetResponseTypeErrorInfoSection", "ErrorInfoSection - FormattedString", formattedHistoryErrorString, TraceLevel.Info));
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("IncomingResponseParser", "GetRapSheetResponseTypeErrorInfoSection - Exception", ex.ToString(), TraceLevel.Error));
            }

            // Returns null when there is nothing to report, otherwise the header followed by one
            // block per error.
            return formattedHistoryErrorString;
        }
    }

}
