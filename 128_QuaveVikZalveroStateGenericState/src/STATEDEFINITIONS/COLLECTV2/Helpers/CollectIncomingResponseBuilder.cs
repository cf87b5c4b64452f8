/*
 * Turns query-response objects of several kinds (person/vehicle/boat, correlated message, case
 * file, criminal history, person lookup, rap sheet and alias) into response strings, using a
 * CollectIncomingResponseParser that shares this builder's EventBoard for every section. Each
 * public Get method rejects a null input, calls a matching private Build method, and returns an
 * empty string on null or on failure, writing what happened to the board as a trace event. Most
 * Build methods first ask the parser for an error section; when one comes back, they set a
 * message-key or message-type property to "ERR" and return that section alone. The
 * person/vehicle/boat path also raises correlation-ID events for NCIC, NLETS, PRAWN and Weapons
 * responses so that subscribers can match follow-up messages. The key and type properties are
 * shared state that only some paths write, so a caller sees whatever value the most recent call
 * left.
 */
using QuaveVik.Zalvero.State.Generic.StatesLibrary.CaseFileQueryProxy;
using QuaveVik.Zalvero.State.Generic.StatesLibrary.CorrelatedMessageQueryProxy;
using QuaveVik.Zalvero.State.Generic.StatesLibrary.CriminalHistoryQueryProxy;
using QuaveVik.Zalvero.State.Generic.StatesLibrary.PersonVehicleBoatQueryProxy;
using QueryHitListType = QuaveVik.Zalvero.State.Generic.StatesLibrary.STATEDEFINITIONS.COLLECTV2.Enums.QueryHitListType;
using QuaveVik.Zalvero.State.Generic.StatesLibrary.StatePolicePersonLookupQueryProxy;
using QuaveVik.Zalvero.State.Generic.TraceListener;
using QuaveVik.Zalvero.State.Generic.TraceListener.EventArgs;
using QuaveVik.Zalvero.State.Generic.StatesLibrary.STATEDEFINITIONS.COLLECTV2.Enums;
using QuaveVik.Zalvero.State.Generic.WeakEvents;
using QuaveVik.Zalvero.State.Generic.WeakEvents.Interfaces;
using System;
using System.Collections.Generic;

namespace QuaveVik.Zalvero.State.Generic.StatesLibrary.STATEDEFINITIONS.COLLECTV2.Helpers
{
    /// <summary>
    /// Subscribes to the EventBoard it is given, and reports every condition and exception through
    /// that board instead of throwing to the caller.
    /// </summary>
    public class CollectIncomingResponseBuilder : IEventBoardSubscriber
    {
        /// <summary>
        /// The board passed in at construction; all trace output goes through it, and the parser
        /// receives the same instance.
        /// </summary>
        private EventBoard _eventBoard;
        /// <summary>
        /// Holds the latest trace flag delivered through OnTraceOn; starts off.
        /// </summary>
        private bool _traceOn = false;

        /// <summary>
        /// Created once in the constructor; every section string and correlation ID comes from this
        /// parser.
        /// </summary>
        private CollectIncomingResponseParser _incomingResponseParser;

        /// <summary>
        /// The builder adds itself to the board before it creates the parser, so the parser is
        /// built against a board that already lists this subscriber.
        /// </summary>
        public CollectIncomingResponseBuilder(EventBoard eventBoard)
        {
            _eventBoard = eventBoard;
            _eventBoard.AddSubscriber(this);
            _incomingResponseParser = new CollectIncomingResponseParser(_eventBoard);
        }

        public string PersonVehicleBoatMsgType { get; set; }
        /// <summary>
        /// Set to "DMV" when BuildDMVResponse gets past its error check, and to "ERR" when the DMV,
        /// criminal-history, person-lookup, rap-sheet or alias builders find an error section.
        /// Nothing here resets it, so read it straight after the call it belongs to.
        /// </summary>
        public string PersonVehicleBoatMsgKey { get; set; }

        public string CorrelatedIDMsgType { get; set; }
        /// <summary>
        /// Set to "ERR" only when BuildCorrelatedIDResponse finds an error section; a successful
        /// correlated-ID build does not change it.
        /// </summary>
        public string CorrelatedIDMsgKey { get; set; }

        /// <summary>
        /// Set to "ERR" when BuildCaseFileResponse finds an error section; a successful case-file
        /// build leaves it unchanged.
        /// </summary>
        public string CaseFIleMsgType { get; set; }
        public string CaseFIleMsgKey { get; set; }

        /// <summary>
        /// Copies the flag carried by the event args into _traceOn.
        /// </summary>
        protected void OnTraceOn(object sender, TraceOnEventArgs e)
        {
            _traceOn = e.TraceOn;
        }

        public void EventBoard_EventPosted(object sender, EventArgs e)
        {
        }

        #region Events

        /// <summary>
        /// Raised synchronously from BuildDMVResponse when the parser finds an NCIC correlation ID.
        /// Handlers get only the event args, holding the NCIC ID, the caller's correlation ID as
        /// messageID, and the device ID.
        /// </summary>
        public event NCICResponseCorrelIDAvailableEventHandler NCICResponseCorrelIDAvailable;

        /// <summary>
        /// Raised from BuildDMVResponse and from BuildCriminalHistoryResponse whenever a non-empty
        /// NLETS correlation ID is present and at least one handler is attached.
        /// </summary>
        public event NLETSResponseCorrelIDAvailableEventHandler NLETSResponseCorrelIDAvailable;

        /// <summary>
        /// Raised from BuildDMVResponse with the PRAWN ID the parser reports, together with the
        /// caller's correlation and device IDs.
        /// </summary>
        public event PRAWNResponseCorrelIDAvailableEventHandler PRAWNResponseCorrelIDAvailable;

        /// <summary>
        /// Raised from BuildDMVResponse with the Weapons ID the parser reports, together with the
        /// caller's correlation and device IDs.
        /// </summary>
        public event WeaponsResponseCorrelIDAvailableEventHandler WeaponsResponseCorrelIDAvailable;

        #endregion Events

        /// <summary>
        /// Entry point for person/vehicle/boat responses. It returns the DMV text from
        /// BuildStateResponse, or an empty string when the response is null (logged at Info) or the
        /// build fails (logged at Error). The correlationID and deviceID values are only forwarded
        /// into correlation-ID events and never appear in the returned text.
        /// </summary>
        public string GetStateResponse(PersonVehicleBoatQueryResponseType personVehicleBoatQueryResponseType, string correlationID, string deviceID, DmvDetailsType dmvDetailsType)
        {
            string stateResponse = string.Empty;
            try
            {
                // A null response is not treated as an error: it posts an Info trace and returns
                // an empty string, just as a build that produced nothing would.
                if (personVehicleBoatQueryResponseType != null)
                    stateResponse = BuildStateResponse(personVehicleBoatQueryResponseType, correlationID, deviceID, dmvDetailsType);
                else
                    _eventBoard.PostEvent(this, new TraceWriteEventArgs("IncomingResponseBuilder", "GetStateResponse", "Query Response Type is null", System.Diagnostics.TraceLevel.Info));
            }
            catch (Exception exc)
            {
                // The inner Build methods catch their own exceptions, so this handler sees only
                // failures that escape them, for example a throw while posting one of their trace
                // events.
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("IncomingResponseBuilder", "GetStateResponse - Exception", exc.ToString(), System.Diagnostics.TraceLevel.Error));
            }
            return stateResponse;
        }

        /// <summary>
        /// Entry point for correlated-message responses. The correlatedQueryResponseType string
        /// chooses the XML builder (see BuildCorrelatedIDResponse), and an empty string is returned
        /// on null input or failure.
        /// </summary>
        public string GetCorrelatedIDResponse(CorrelatedMessageResponseType correlatedMessageResponseType, string correlatedQueryResponseType)
        {
            string correlatedIDResponse = string.Empty;
            try
            {
                if (correlatedMessageResponseType != null)
                    correlatedIDResponse = BuildCorrelatedIDResponse(correlatedMessageResponseType, correlatedQueryResponseType);
                else
                    _eventBoard.PostEvent(this, new TraceWriteEventArgs("IncomingResponseBuilder", "GetCorrelatedIDResponse", "Correlated ID Response is null", System.Diagnostics.TraceLevel.Info));

            }
            catch (Exception exc)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("IncomingResponseBuilder", "GetCorrelatedIDResponse - Exception", exc.ToString(), System.Diagnostics.TraceLevel.Error));
            }
            return correlatedIDResponse;
        }

        /// <summary>
        /// Entry point for case-file responses. It returns the error section or the parser's TEXT
        /// rendering, or an empty string on null input or failure.
        /// </summary>
        public string GetCaseFileResponse(CaseFileQueryResponseType caseFileQueryResponseType)
        {
            string caseFileIDResponse = string.Empty;
            try
            {
                if (caseFileQueryResponseType != null)
                    caseFileIDResponse = BuildCaseFileResponse(caseFileQueryResponseType);
                else
                    _eventBoard.PostEvent(this, new TraceWriteEventArgs("IncomingResponseBuilder", "GetCaseFileResponse", "Case File Response is null", System.Diagnostics.TraceLevel.Info));
            }
            catch (Exception exc)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("IncomingResponseBuilder", "GetCaseFileResponse - Exception", exc.ToString(), System.Diagnostics.TraceLevel.Error));
            }
            return caseFileIDResponse;
        }

        /// <summary>
        /// Entry point for criminal-history responses. Because BuildCriminalHistoryResponse returns
        /// text only on the error path, a successful call returns an empty string, and its visible
        /// effect is the NLETSResponseCorrelIDAvailable event.
        /// </summary>
        public string GetNLETSResponse(NLETSResponseType nletsResponseType, string correlationID, string deviceID)
        {
            string nletsResponse = string.Empty;
            try
            {
                if (nletsResponseType != null)
                    nletsResponse = BuildCriminalHistoryResponse(nletsResponseType, correlationID, deviceID);
                else
                    _eventBoard.PostEvent(this, new TraceWriteEventArgs("IncomingResponseBuilder", "GetNLETSResponse", "NLETSResponseType ID Response is null", System.Diagnostics.TraceLevel.Info));
            }
            catch (Exception exc)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("IncomingResponseBuilder", "GetNLETSResponse - Exception", exc.ToString(), System.Diagnostics.TraceLevel.Error));
            }
            return nletsResponse;
        }

        /// <summary>
        /// Entry point for person-lookup responses. It returns the error section or the parser's
        /// rendering of the lookup, and an empty string on null input or failure.
        /// </summary>
        public string GetEmptyPersonLookupResponse(PersonLookupResponseType personLookupResponseType, string correlationID, string deviceID)
        {
            string emptyPersonLookupResponse = string.Empty;
            try
            {
                if (personLookupResponseType != null)
                    emptyPersonLookupResponse = BuildEmptyPersonLookupResponse(personLookupResponseType, correlationID, deviceID);
                else
                    _eventBoard.PostEvent(this, new TraceWriteEventArgs("IncomingResponseBuilder", "GetPersonLookupResponse", "personLookupResponseType is null", System.Diagnostics.TraceLevel.Info));
            }
            catch (Exception exc)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("IncomingResponseBuilder", "GetPersonLookupResponse - Exception", exc.ToString(), System.Diagnostics.TraceLevel.Error));
            }
            return emptyPersonLookupResponse;
        }

        /// <summary>
        /// Entry point for rap-sheet responses, following the same null, error-section and
        /// exception handling as the other Get methods.
        /// </summary>
        public string GetRapSheetResponse(RapSheetResponseType rapSheetResponseType, string correlationID, string deviceID)
        {
            string rapsheetResponse = string.Empty;
            try
            {
                if (rapSheetResponseType != null)
                    rapsheetResponse = BuildRapSheetResponse(rapSheetResponseType, correlationID, deviceID);
                else
                    _eventBoard.PostEvent(this, new TraceWriteEventArgs("IncomingResponseBuilder", "GetRapSheetResponse", "rapSheetResponseType is null", System.Diagnostics.TraceLevel.Info));
            }
            catch (Exception exc)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("IncomingResponseBuilder", "GetRapSheetResponse - Exception", exc.ToString(), System.Diagnostics.TraceLevel.Error));
            }
            return rapsheetResponse;
        }

        /// <summary>
        /// Entry point for alias responses, following the same null, error-section and exception
        /// handling as the other Get methods.
        /// </summary>
        public string GetAliasResponse(AliasResponseType aliasResponseType, string correlationID, string deviceID)
        {
            string aliasResponse = string.Empty;
            try
            {
                if (aliasResponseType != null)
                    aliasResponse = BuildAliasResponse(aliasResponseType, correlationID, deviceID);
                else
                    _eventBoard.PostEvent(this, new TraceWriteEventArgs("IncomingResponseBuilder", "GetAliasResponse", "aliasResponseType is null", System.Diagnostics.TraceLevel.Info));
            }
            catch (Exception exc)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("IncomingResponseBuilder", "GetAliasResponse - Exception", exc.ToString(), System.Diagnostics.TraceLevel.Error));
            }
            return aliasResponse;
        }

        #region Private Methods

        /// <summary>
        /// Extra wrapper around BuildDMVResponse. Because BuildDMVResponse catches internally,
        /// failures usually surface in its own trace, not this one.
        /// </summary>
        private string BuildStateResponse(PersonVehicleBoatQueryResponseType queryResponseType, string correlationID, string deviceID, DmvDetailsType dmvDetailsType)
        {
            string dmvResponse = string.Empty;
            try
            {
                dmvResponse = BuildDMVResponse(queryResponseType, correlationID, deviceID, dmvDetailsType);
            }
            catch (Exception exc)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("IncomingResponseBuilder", "BuildStateResponse - Exception", exc.ToString(), System.Diagnostics.TraceLevel.Error));
            }

            return dmvResponse;
        }

        /// <summary>
        /// Builds the DMV text by appending sections in a fixed order: the error section (which
        /// ends the build), the requested detail block then the other detail block, info messages,
        /// recent registration inquiries, recent person-name inquiries, and then the twelve hit
        /// lists. Correlation-ID events fire after the inquiry sections and before the hit lists.
        /// If anything throws, the exception is traced and the sections built so far are returned.
        /// Example: a handler that throws during the NCIC event leaves the result without any hit
        /// lists.
        /// </summary>
        private string BuildDMVResponse(PersonVehicleBoatQueryResponseType queryResponseType, string correlationID, string deviceID, DmvDetailsType dmvDetailsType)
        {
            string dvnedResponse = string.Empty;

            try
            {
                // The error check comes first. A response that carries an error section yields
                // only that text, and no events are raised.
                string errorInfoSection = _incomingResponseParser.GetErrorInfoSection(queryResponseType);
                if (!string.IsNullOrEmpty(errorInfoSection))
                {
                    // Marks the response as an error for callers that read PersonVehicleBoatMsgKey
                    // after the call.
                    PersonVehicleBoatMsgKey = "ERR";
                    dvnedResponse += errorInfoSection;
                    return dvnedResponse;
                }

                // Set before any section is built, so a later exception still leaves the key as
                // "DMV" even though the text may be partial.
                PersonVehicleBoatMsgKey = "DMV";

                string recentRegInqHitCount = string.Empty;
                string recentPersonInqHitCount = string.Empty;
                string dmvDriverHitCount = string.Empty;
                string dmvRegHitCount = string.Empty;
                string dmvPersonNameHitCount = string.Empty;
                string dmvVehicleMakeHitCount = string.Empty;

                // Each recognised hit-count category copies its count into a local and writes it
                // to the trace. Categories not listed in the switch are skipped without notice,
                // and a null or empty result skips the whole loop.
                var totalHitCountTypeHitListCategoryDict = _incomingResponseParser.GetTotalHitCountCategory(queryResponseType, QueryHitListType.TotalHitCount);
                if (totalHitCountTypeHitListCategoryDict != null && totalHitCountTypeHitListCategoryDict.Count > 0)
                {
                    // Traces how many hit-count categories the parser returned before the
                    // individual counts are written.
                    _eventBoard.PostEvent(this, new TraceWriteEventArgs("IncomingResponseBuilder", "BuildDMVResponse - TotalHitCount", totalHitCountTypeHitListCategoryDict.Count.ToString(), System.Diagnostics.TraceLevel.Info));
                    foreach (KeyValuePair<TotalHitCountTypeHitListCategory, string> kv in totalHitCountTypeHitListCategoryDict)
                    {
                        switch (kv.Key)
                        {
                            case TotalHitCountTypeHitListCategory.ADDRESS:
                                recentRegInqHitCount = kv.Value;
                                _eventBoard.PostEvent(this, new TraceWriteEventArgs("IncomingResponseBuilder", "BuildDMVResponse - ADDRESS hit count", recentRegInqHitCount, System.Diagnostics.TraceLevel.Info));
                                break;
                            case TotalHitCountTypeHitListCategory.DMVDRIVER:
                                recentPersonInqHitCount = kv.Value;
                                _eventBoard.PostEvent(this, new TraceWriteEventArgs("IncomingResponseBuilder", "BuildDMVResponse - DMVDRIVER hit count", recentPersonInqHitCount, System.Diagnostics.TraceLevel.Info));
                                break;
                            case TotalHitCountTypeHitListCategory.DMVREG:
                                dmvDriverHitCount = kv.Value;
                                _eventBoard.PostEvent(this, new TraceWriteEventArgs("IncomingResponseBuilder", "BuildDMVResponse - DMVREG hit count", dmvDriverHitCount, System.Diagnostics.TraceLevel.Info));
                                break;
                            case TotalHitCountTypeHitListCategory.PERSONNAME:
                                dmvRegHitCount = kv.Value;
                                _eventBoard.PostEvent(this, new TraceWriteEventArgs("IncomingResponseBuilder", "BuildDMVResponse - PERSONNAME hit count", dmvRegHitCount, System.Diagnostics.TraceLevel.Info));
                                break;
                            case TotalHitCountTypeHitListCategory.VEHICLEMAKE:
                                dmvPersonNameHitCount = kv.Value;
                                _eventBoard.PostEvent(this, new TraceWriteEventArgs("IncomingResponseBuilder", "BuildDMVResponse - VEHICLEMAKE hit count", dmvPersonNameHitCount, System.Diagnostics.TraceLevel.Info));
                                break;
                            case TotalHitCountTypeHitListCategory.VEHICLEVIN:
                                dmvVehicleMakeHitCount = kv.Value;
                                _eventBoard.PostEvent(this, new TraceWriteEventArgs("IncomingResponseBuilder", "BuildDMVResponse - VEHICLEVIN hit count", dmvVehicleMakeHitCount, System.Diagnostics.TraceLevel.Info));
                                break;
                        }
                    }
                }

                // Puts the requested detail block first and the other block second. Example:
                // DmvRegistrationDetails gives registration text then driver text. Any other
                // DmvDetailsType value adds neither block, and the build moves on to info
                // messages.
                switch (dmvDetailsType)
                {
                    case DmvDetailsType.DmvDriverDetails:
                        dvnedResponse += _incomingResponseParser.GetDMVSection(queryResponseType, DmvDetailsType.DmvDriverDetails);
                        dvnedResponse += _incomingResponseParser.GetDMVSection(queryResponseType, DmvDetailsType.DmvRegistrationDetails);
                        break;
                    case DmvDetailsType.DmvRegistrationDetails:
                        dvnedResponse += _incomingResponseParser.GetDMVSection(queryResponseType, DmvDetailsType.DmvRegistrationDetails);
                        dvnedResponse += _incomingResponseParser.GetDMVSection(queryResponseType, DmvDetailsType.DmvDriverDetails);
                        break;
                }


                // Appended even when both detail blocks were empty, so the result can consist only
                // of info and inquiry text.
                dvnedResponse += _incomingResponseParser.GetInfoMessageSection(queryResponseType);

                // Registration inquiries come before person-name inquiries in the output.
                dvnedResponse += _incomingResponseParser.GetRecentInquiriesSection(queryResponseType, RecentInquiryType.RecentRegInquiry);
                dvnedResponse += _incomingResponseParser.GetRecentInquiriesSection(queryResponseType, RecentInquiryType.RecentPersonNameInquiry);

                // Each of the four correlation checks raises its event only when the parser
                // returns a non-empty ID and a handler is attached. The checks are independent, so
                // a single response can raise all four events in the order NCIC, NLETS, PRAWN,
                // Weapons.
                var ncicID = _incomingResponseParser.GetNCICResponseCorrelID(queryResponseType);
                if (!string.IsNullOrEmpty(ncicID) && NCICResponseCorrelIDAvailable != null)
                {
                    // messageID carries the caller's correlationID, which lets a subscriber tie
                    // the NCIC ID back to the original request and device.
                    NCICResponseCorrelIDAvailableEventArgs ncicCorrelIdAvailableEventArgs = new NCICResponseCorrelIDAvailableEventArgs();
                    ncicCorrelIdAvailableEventArgs.ncicID = ncicID;
                    ncicCorrelIdAvailableEventArgs.messageID = correlationID;
                    ncicCorrelIdAvailableEventArgs.deviceID = deviceID;
                    // The handler runs synchronously on this thread. An exception from it falls to
                    // the catch below and stops the hit lists from being appended.
                    NCICResponseCorrelIDAvailable(ncicCorrelIdAvailableEventArgs);
                }

                // NLETS correlation works the same way as NCIC, with the ID supplied by the
                // parser.
                var nletsID = _incomingResponseParser.GetNLETSResponseCorrelID(queryResponseType);
                if (!string.IsNullOrEmpty(nletsID) && NLETSResponseCorrelIDAvailable != null)
                {
                    NLETSResponseCorrelIDAvailableEventArgs nletsCorrelIdAvailableEventArgs = new NLETSResponseCorrelIDAvailableEventArgs();
                    nletsCorrelIdAvailableEventArgs.nletsID = nletsID;
                    nletsCorrelIdAvailableEventArgs.messageID = correlationID;
                    nletsCorrelIdAvailableEventArgs.deviceID = deviceID;
                    NLETSResponseCorrelIDAvailable(nletsCorrelIdAvailableEventArgs);
                }

                // PRAWN correlation works the same way as NCIC, with the ID supplied by the
                // parser.
                var prawnID = _incomingResponseParser.GetPRAWNResponseCorrelID(queryResponseType);
                if (!string.IsNullOrEmpty(prawnID) && PRAWNResponseCorrelIDAvailable != null)
                {
                    PRAWNResponseCorrelIDAvailableEventArgs prawnCorrelIdAvailableEventArgs = new PRAWNResponseCorrelIDAvailableEventArgs();
                    prawnCorrelIdAvailableEventArgs.prawnID = prawnID;
                    prawnCorrelIdAvailableEventArgs.messageID = correlationID;
                    prawnCorrelIdAvailableEventArgs.deviceID = deviceID;
                    PRAWNResponseCorrelIDAvailable(prawnCorrelIdAvailableEventArgs);
                }

                // Weapons correlation works the same way as NCIC, with the ID supplied by the
                // parser.
                var weaponsID = _incomingResponseParser.GetWeaponsResponseCorrelID(queryResponseType);
                if (!string.IsNullOrEmpty(weaponsID) && WeaponsResponseCorrelIDAvailable != null)
                {
                    WeaponsResponseCorrelIDAvailableEventArgs weaponsCorrelIdAvailableEventArgs = new WeaponsResponseCorrelIDAvailableEventArgs();
                    weaponsCorrelIdAvailableEventArgs.weaponsID = weaponsID;
                    weaponsCorrelIdAvailableEventArgs.messageID = correlationID;
                    weaponsCorrelIdAvailableEventArgs.deviceID = deviceID;
                    WeaponsResponseCorrelIDAvailable(weaponsCorrelIdAvailableEventArgs);
                }

                // The twelve hit lists are appended in this fixed order, each one whatever text
                // the parser returns for its list type.
                dvnedResponse += _incomingResponseParser.GetQueryHitList(queryResponseType, QueryHitListType.MultipleAddrHitList);
                dvnedResponse += _incomingResponseParser.GetQueryHitList(queryResponseType, QueryHitListType.MultipleBoatHullIDHitList);
                dvnedResponse += _incomingResponseParser.GetQueryHitList(queryResponseType, QueryHitListType.MultipleBoatMakeHitList);
                dvnedResponse += _incomingResponseParser.GetQueryHitList(queryResponseType, QueryHitListType.MultipleBoatRegHitList);
                dvnedResponse += _incomingResponseParser.GetQueryHitList(queryResponseType, QueryHitListType.MultipleFBIIDHitList);
                dvnedResponse += _incomingResponseParser.GetQueryHitList(queryResponseType, QueryHitListType.MultipleLicenseHitList);
                dvnedResponse += _incomingResponseParser.GetQueryHitList(queryResponseType, QueryHitListType.MultipleMiscNumberHitList);
                dvnedResponse += _incomingResponseParser.GetQueryHitList(queryResponseType, QueryHitListType.MultiplePersonHitList);
                dvnedResponse += _incomingResponseParser.GetQueryHitList(queryResponseType, QueryHitListType.MultipleSSNHitList);
                dvnedResponse += _incomingResponseParser.GetQueryHitList(queryResponseType, QueryHitListType.MultipleVehicleMakeHitList);
                dvnedResponse += _incomingResponseParser.GetQueryHitList(queryResponseType, QueryHitListType.MultipleVehicleRegHitList);
                dvnedResponse += _incomingResponseParser.GetQueryHitList(queryResponseType, QueryHitListType.MultipleVehicleVINHitList);
            }
            catch (Exception exc)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("IncomingResponseBuilder", "BuildDMVResponse - Exception", exc.ToString(), System.Diagnostics.TraceLevel.Error));
            }
            return dvnedResponse;
        }

        /// <summary>
        /// Returns the error section if there is one. Otherwise it branches on ResponseFormat: XML
        /// dispatches on the exact, case-sensitive strings "COLLECT", "PRAWN", "NCIC" or "NLETS",
        /// and any other string gives an empty result. TEXT ignores correlatedQueryResponseType,
        /// and other formats give an empty result.
        /// </summary>
        private string BuildCorrelatedIDResponse(CorrelatedMessageResponseType correlatedMessageResponseType, string correlatedQueryResponseType)
        {
            string correlatedIDResponse = string.Empty;
            try
            {
                // On an error section only CorrelatedIDMsgKey is set, and the format is never
                // inspected.
                string errorInfoSection = _incomingResponseParser.GetCorrelatedIDErrorInfoSection(correlatedMessageResponseType);
                if (!string.IsNullOrEmpty(errorInfoSection))
                {
                    CorrelatedIDMsgKey = "ERR";
                    correlatedIDResponse += errorInfoSection;
                    return correlatedIDResponse;
                }

                // Reads the format from the response object itself, not from the query-type string
                // passed by the caller.
                switch (correlatedMessageResponseType.ResponseFormat)
                {
                    case ResponseFormatType.XML:
                        // Example: XML with "ncic" in lower case matches no case, so an empty
                        // string is returned without a trace.
                        switch (correlatedQueryResponseType)
                        {
                            case "COLLECT":
                                correlatedIDResponse = BuildCOLLECTCorrelatedIDResponseAsXML(correlatedMessageResponseType);
                                break;
                            case "PRAWN":
                                correlatedIDResponse = BuildPRAWNCorrelatedIDResponseAsXML(correlatedMessageResponseType);
                                break;
                            case "NCIC":
                                correlatedIDResponse = BuildNCICCorrelatedIDResponseAsXML(correlatedMessageResponseType);
                                break;
                            case "NLETS":
                                correlatedIDResponse = BuildNLETSCorrelatedIDResponseAsXML(correlatedMessageResponseType);
                                break;
                            default:
                                break;
                        }
                        break;
                    // A single TEXT rendering covers every query type.
                    case ResponseFormatType.TEXT:
                        correlatedIDResponse = BuildCorrelatedIDResponseAsTEXT(correlatedMessageResponseType);
                        break;
                    default:
                        break;
                }
            }
            catch (Exception exc)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("IncomingResponseBuilder", "BuildCorrelatedIDResponse - Exception", exc.ToString(), System.Diagnostics.TraceLevel.Error));
            }

            return correlatedIDResponse;
        }

        /// <summary>
        /// Delegates to the parser's TEXT rendering; on an exception it traces the error and
        /// returns an empty string.
        /// </summary>
        private string BuildCorrelatedIDResponseAsTEXT(CorrelatedMessageResponseType correlatedMessageResponseType)
        {
            string correlatedIDResponse = string.Empty;
            try
            {
                correlatedIDResponse = _incomingResponseParser.GetCorrelatedIDResponseAsTEXT(correlatedMessageResponseType);
            }
            catch (Exception exc)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("IncomingResponseBuilder", "BuildCorrelatedIDResponseAsTEXT - Exception", exc.ToString(), System.Diagnostics.TraceLevel.Error));
            }
            return correlatedIDResponse;
        }

        /// <summary>
        /// Delegates to the parser's COLLECT XML rendering; on an exception it traces the error and
        /// returns an empty string.
        /// </summary>
        private string BuildCOLLECTCorrelatedIDResponseAsXML(CorrelatedMessageResponseType correlatedMessageResponseType)
        {
            string correlatedIDResponse = string.Empty;
            try
            {
                correlatedIDResponse = _incomingResponseParser.GetCOLLECTCorrelatedIDResponseAsXML(correlatedMessageResponseType);
            }
            catch (Exception exc)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("IncomingResponseBuilder", "BuildCOLLECTCorrelatedIDResponseAsXML - Exception", exc.ToString(), System.Diagnostics.TraceLevel.Error));
            }
            return correlatedIDResponse;
        }

        /// <summary>
        /// Delegates to the parser's PRAWN XML rendering; on an exception it traces the error and
        /// returns an empty string.
        /// </summary>
        private string BuildPRAWNCorrelatedIDResponseAsXML(CorrelatedMessageResponseType correlatedMessageResponseType)
        {
            string correlatedIDResponse = string.Empty;
            try
            {
                correlatedIDResponse = _incomingResponseParser.GetPRAWNCorrelatedIDResponseAsXML(correlatedMessageResponseType);
            }
            catch (Exception exc)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("IncomingResponseBuilder", "BuildPRAWNCorrelatedIDResponseAsXML - Exception", exc.ToString(), System.Diagnostics.TraceLevel.Error));
            }
            return correlatedIDResponse;
        }

        /// <summary>
        /// Delegates to the parser's NCIC XML rendering; on an exception it traces the error and
        /// returns an empty string.
        /// </summary>
        private string BuildNCICCorrelatedIDResponseAsXML(CorrelatedMessageResponseType correlatedMessageResponseType)
        {
            string correlatedIDResponse = string.Empty;
            try
            {
                correlatedIDResponse = _incomingResponseParser.GetNCICCorrelatedIDResponseAsXML(correlatedMessageResponseType);
            }
            catch (Exception exc)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("IncomingResponseBuilder", "BuildNCICCorrelatedIDResponseAsXML - Exception", exc.ToString(), System.Diagnostics.TraceLevel.Error));
            }
            return correlatedIDResponse;
        }

        /// <summary>
        /// Delegates to the parser's NLETS XML rendering; on an exception it traces the error and
        /// returns an empty string.
        /// </summary>
        private string BuildNLETSCorrelatedIDResponseAsXML(CorrelatedMessageResponseType correlatedMessageResponseType)
        {
            string correlatedIDResponse = string.Empty;
            try
            {
                correlatedIDResponse = _incomingResponseParser.GetNLETSCorrelatedIDResponseAsXML(correlatedMessageResponseType);
            }
            catch (Exception exc)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("IncomingResponseBuilder", "BuildNLETSCorrelatedIDResponseAsXML - Exception", exc.ToString(), System.Diagnostics.TraceLevel.Error));
            }
            return correlatedIDResponse;
        }

        /// <summary>
        /// Returns the case-file error section, or else the TEXT rendering. It does not check any
        /// response format first.
        /// </summary>
        private string BuildCaseFileResponse(CaseFileQueryResponseType caseFileQueryResponseType)
        {
            string caseFileIDResponse = string.Empty;
            try
            {
                string errorInfoSection = _incomingResponseParser.GetCaseFileErrorInfoSection(caseFileQueryResponseType);
                if (!string.IsNullOrEmpty(errorInfoSection))
                {
                    // The error path for case files writes CaseFIleMsgType.
                    CaseFIleMsgType = "ERR";
                    caseFileIDResponse += errorInfoSection;
                    return caseFileIDResponse;
                }

                caseFileIDResponse = BuildCaseFileResponseAsTEXT(caseFileQueryResponseType);

            }
            catch (Exception exc)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("IncomingResponseBuilder", "BuildCaseFileResponse - Exception", exc.ToString(), System.Diagnostics.TraceLevel.Error));
            }

            return caseFileIDResponse;
        }

        /// <summary>
        /// Delegates the case-file TEXT rendering to the parser and traces any exception.
        /// </summary>
        private string BuildCaseFileResponseAsTEXT(CaseFileQueryResponseType caseFileQueryResponseType)
        {
            string caseFileIDResponse = string.Empty;
            try
            {
                caseFileIDResponse = _incomingResponseParser.GetCaseFileResponseAsTEXT(caseFileQueryResponseType);
            }
            catch (Exception exc)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("IncomingResponseBuilder", "BuildCaseFileResponseAsTEXT - Exception", exc.ToString(), System.Diagnostics.TraceLevel.Error));
            }
            return caseFileIDResponse;
        }

        /// <summary>
        /// On an error section it sets PersonVehicleBoatMsgKey to "ERR" and returns that section.
        /// Otherwise it only raises NLETSResponseCorrelIDAvailable, using the ID stored on the
        /// response object, and returns an empty string.
        /// </summary>
        private string BuildCriminalHistoryResponse(NLETSResponseType nletsResponseType, string correlationID, string deviceID)
        {
            string nletsResponse = string.Empty;
            try
            {
                string errorInfoSection = _incomingResponseParser.GetCriminalHistoryErrorInfoSection(nletsResponseType);
                if (!string.IsNullOrEmpty(errorInfoSection))
                {
                    PersonVehicleBoatMsgKey = "ERR";
                    nletsResponse += errorInfoSection;
                    return nletsResponse;
                }

                // The NLETS ID comes from a property of the response object here, not from the
                // parser as in BuildDMVResponse.
                if (!string.IsNullOrEmpty(nletsResponseType.NLETSResponseCorrelID) && NLETSResponseCorrelIDAvailable != null)
                {
                    NLETSResponseCorrelIDAvailableEventArgs nletsCorrelIdAvailableEventArgs = new NLETSResponseCorrelIDAvailableEventArgs();
                    nletsCorrelIdAvailableEventArgs.nletsID = nletsResponseType.NLETSResponseCorrelID;
                    nletsCorrelIdAvailableEventArgs.messageID = correlationID;
                    nletsCorrelIdAvailableEventArgs.deviceID = deviceID;
                    NLETSResponseCorrelIDAvailable(nletsCorrelIdAvailableEventArgs);
                }
            }
            catch (Exception exc)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("IncomingResponseBuilder", "BuildCriminalHistoryResponse - Exception", exc.ToString(), System.Diagnostics.TraceLevel.Error));
            }

            return nletsResponse;
        }

        /// <summary>
        /// The error check runs before parsing. Without an error, the result is whatever the parser
        /// produces for the lookup. correlationID and deviceID are not used on either path.
        /// </summary>
        private string BuildEmptyPersonLookupResponse(PersonLookupResponseType personLookupResponseType, string correlationID, string deviceID)
        {
            string emptyPersonLookupResponse = string.Empty;
            try
            {
                string errorInfoSection = _incomingResponseParser.GetPersonLookupResponseTypeErrorInfoSection(personLookupResponseType);
                if (!string.IsNullOrEmpty(errorInfoSection))
                {
                    // Person-lookup errors write the same PersonVehicleBoatMsgKey as the DMV path,
                    // so callers cannot tell the two apart from the key alone.
                    PersonVehicleBoatMsgKey = "ERR";
                    emptyPersonLookupResponse += errorInfoSection;
                    return emptyPersonLookupResponse;
                }

                emptyPersonLookupResponse = _incomingResponseParser.ParsePersonLookupResponseType(personLookupResponseType);

            }
            catch (Exception exc)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("IncomingResponseBuilder", "BuildEmptyPersonLookupResponse - Exception", exc.ToString(), System.Diagnostics.TraceLevel.Error));
            }
            return emptyPersonLookupResponse;
        }

        /// <summary>
        /// The rap-sheet build returns the error section when present, otherwise the parser's
        /// rendering. correlationID and deviceID are accepted but not used.
        /// </summary>
        private string BuildRapSheetResponse(RapSheetResponseType rapSheetResponseType, string correlationID, string deviceID)
        {
            string rapSheetResponse = string.Empty;
            try
            {
                string errorInfoSection = _incomingResponseParser.GetRapSheetResponseTypeErrorInfoSection(rapSheetResponseType);
                if (!string.IsNullOrEmpty(errorInfoSection))
                {
                    // Rap-sheet errors also report through PersonVehicleBoatMsgKey.
                    PersonVehicleBoatMsgKey = "ERR";
                    rapSheetResponse += errorInfoSection;
                    return rapSheetResponse;
                }

                rapSheetResponse = _incomingResponseParser.ParseRapSheetResponseType(rapSheetResponseType);
            }
            catch (Exception exc)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("IncomingResponseBuilder", "BuildRapSheetResponse - Exception", exc.ToString(), System.Diagnostics.TraceLevel.Error));
            }
            return rapSheetResponse;
        }

        /// <summary>
        /// The alias build follows the rap-sheet pattern: the error section first, then the
        /// parser's rendering, with correlationID and deviceID unused.
        /// </summary>
        private string BuildAliasResponse(AliasResponseType aliasResponseType, string correlationID, string deviceID)
        {
            string aliasResponse = string.Empty;
            try
            {
                string errorInfoSection = _incomingResponseParser.GetAliasResponseTypeErrorInfoSection(aliasResponseType);
                if (!string.IsNullOrEmpty(errorInfoSection))
                {
                    // Alias errors also report through PersonVehicleBoatMsgKey.
                    PersonVehicleBoatMsgKey = "ERR";
                    aliasResponse += errorInfoSection;
                    return aliasResponse;
                }

                aliasResponse = _incomingResponseParser.ParseAliasResponseType(aliasResponseType);
            }
            catch (Exception exc)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("IncomingResponseBuilder", "BuildAliasResponse - Exception", exc.ToString(), System.Diagnostics.TraceLevel.Error));
            }
            return aliasResponse;
        }

        #endregion Private Methods

    }
}
