/*
 * Turns a person/vehicle/boat query response object into readable text blocks: a list of errors, a
 * list of information messages, and DMV driver or registration details. Each public Get method
 * checks every level of the response for null or emptiness before formatting it, posts an Info
 * trace event to the shared EventBoard each time a check passes, and catches any exception,
 * posting it at Error level and returning whatever it has built so far. Driver records become
 * thirteen fixed-width lines: each field is copied into a char buffer of a set size, and the
 * buffers are handed to CollectFixedPositionFormatHelper. Construction registers the parser with
 * the board it is given. When there is no data, the error and info methods return null, but the
 * DMV method returns an empty string.
 */
using System;
using System.Xml.Serialization;
using System.Diagnostics;

using QuaveVik.Zalvero.State.Generic.TraceListener.EventArgs;
using QuaveVik.Zalvero.State.Generic.WeakEvents;
using QuaveVik.Zalvero.State.Generic.WeakEvents.Interfaces;

using QuaveVik.Zalvero.State.Generic.StatesLibrary.PersonVehicleBoatQueryProxy;
using QuaveVik.Zalvero.State.Generic.StatesLibrary.STATEDEFINITIONS.COLLECTV2.Enums;

namespace QuaveVik.Zalvero.State.Generic.StatesLibrary.STATEDEFINITIONS.COLLECTV2.Helpers
{
    public partial class CollectIncomingResponseParser : IEventBoardSubscriber
    {
        /// <summary>
        /// Board shared by registration and every trace post in this class; all posts name
        /// "IncomingResponseParser" as their source, so trace output from this parser can be
        /// filtered on that string.
        /// </summary>
        private EventBoard _eventBoard;
        /// <summary>
        /// Holds the last TraceOn value delivered through OnTraceOn; false until such an event
        /// arrives.
        /// </summary>
        private Boolean _traceOn;

        /// <summary>
        /// The parser must be built with a live board: the constructor dereferences it immediately
        /// to register, so a null board throws here rather than on first use.
        /// </summary>
        public CollectIncomingResponseParser(EventBoard eventBoard)
        {
            this._eventBoard = eventBoard;
            // Registration happens during construction, so the board holds a reference to this
            // parser from then on, and EventBoard_EventPosted may be invoked for any event posted
            // after this point.
            _eventBoard.AddSubscriber(this);
        }

        /// <summary>
        /// Copies the flag carried by the event into _traceOn; nothing else changes.
        /// </summary>
        protected void OnTraceOn(object sender, TraceOnEventArgs e)
        {
            this._traceOn = e.TraceOn;
        }

        #region Subscriber implementation

        /// <summary>
        /// Subscriber callback for events posted to the board; every event is received and
        /// discarded, including the trace events this parser posts itself.
        /// </summary>
        public void EventBoard_EventPosted(object sender, EventArgs e)
        {
            /* IGNORE THESE EVENTS - WE DON'T CARE */
        }

        #endregion

        #region "Get Information from Response Object"

        /// <summary>
        /// Get details from the Error Information Type Section
        /// </summary>

        public string GetErrorInfoSection(PersonVehicleBoatQueryResponseType queryResponseType)
        {
            // Stays null unless at least one error entry exists, so callers can test for null to
            // know whether an error block was produced.
            string errMsg = null;

            try
            { 
                // Three nested checks (section present, Errors array present, array non-empty)
                // each post an Info trace when they pass; a null queryResponseType fails on this
                // first access, and the catch below handles it.
                if(queryResponseType.ErrorInfoSection != null)
                {
                    this._eventBoard.PostEvent(this, new TraceWriteEventArgs("IncomingResponseParser", "ErrorInfoSection", "Not null", TraceLevel.Info));

                    if (queryResponseType.ErrorInfoSection.Errors != null) 
                    {
                        this._eventBoard.PostEvent(this, new TraceWriteEventArgs("IncomingResponseParser", "ErrorInfoSection.Errors", "Not null", TraceLevel.Info));

                        // An empty Errors array is treated the same as a missing one: no header is
                        // written and null is returned.
                        if (queryResponseType.ErrorInfoSection.Errors.Length > 0) 
                        {                           
                            this._eventBoard.PostEvent(this, new TraceWriteEventArgs("IncomingResponseParser", "ErrorInfoSection.Errors.Length", "> 0", TraceLevel.Info));

                            // The header is set before the loop, so if the loop throws, the caller
                            // gets just "[ERROR INFORMATION]\n" back, because the entries
                            // collected in tmpStr are never appended.
                            errMsg = "[ERROR INFORMATION]\n";

                            // Entries are collected in a separate string and appended only after
                            // every error has been read, so a partial list never reaches errMsg.
                            string tmpStr = string.Empty;
                            // For each error, only its non-empty parts are written, each on its
                            // own labelled line. For example, an error with field "Name" and
                            // message "Required" but no fix tip gives "Error on field:Name\nError
                            // message:Required\n\n".
                            foreach(ErrorType err in queryResponseType.ErrorInfoSection.Errors)
                            {
                                if(!string.IsNullOrEmpty(err.ErrorOnField))
                                {
                                    tmpStr += "Error on field:" + err.ErrorOnField + "\n";
                                }
                                if(!string.IsNullOrEmpty(err.ErrorMessage))
                                {
                                    tmpStr += "Error message:" + err.ErrorMessage + "\n";
                                }
                                if(!string.IsNullOrEmpty(err.ErrorFixTip))
                                {
                                    tmpStr += "Error fix tip:" + err.ErrorFixTip + "\n";
                                }
                                // A blank line ends each error, even one whose three parts are all
                                // empty, so every entry in the array adds at least "\n".
                                tmpStr += "\n";
                            }                            

                            errMsg += tmpStr;

                            // A final blank line closes the whole block, so the text ends with two
                            // newlines in a row and can be placed directly in front of another
                            // section.
                            errMsg += "\n";

                            // The full formatted text is traced at Info level before it is
                            // returned, so the log shows exactly what the caller received.
                            this._eventBoard.PostEvent(this, new TraceWriteEventArgs("IncomingResponseParser", "ErrorInfoSection - FormattedString", errMsg, TraceLevel.Info));
                        }                                               
                    }           
                }
            }
            catch(Exception ex)
            {
                // Any failure, such as a null response or a null element in Errors, is logged with
                // its full exception text, and execution falls through to return whatever errMsg
                // holds: null or the bare header.
                this._eventBoard.PostEvent(this, new TraceWriteEventArgs("IncomingResponseParser", "GetErrorInfoSection - Exception", ex.ToString(), TraceLevel.Error));
            }

            // Returns null when there is no section, no array, an empty array, or a failure before
            // the header; otherwise returns the header followed by the formatted entries.
            return errMsg;
        }

        /// <summary>
        /// Builds an "[Information]" block from the response's InfoMessages string array, with the
        /// same null-for-nothing contract as GetErrorInfoSection.
        /// </summary>
        public string GetInfoMessageSection(PersonVehicleBoatQueryResponseType queryResponseType)
        {
            // Null is returned unless the array exists and has at least one element, even if every
            // element turns out to be empty.
            string infoMsg = null;

            try
            {
                if(queryResponseType.InfoMessages != null)
                {
                    this._eventBoard.PostEvent(this, new TraceWriteEventArgs("IncomingResponseParser", "InfoMessages", "Not null", TraceLevel.Info));

                    // A non-empty array is enough to emit the header; for example, an array
                    // holding only null entries yields "[Information]\n\n".
                    if(queryResponseType.InfoMessages.Length > 0)
                    {
                        this._eventBoard.PostEvent(this, new TraceWriteEventArgs("IncomingResponseParser", "InfoMessages.Length", "> 0", TraceLevel.Info));

                        infoMsg = "[Information]\n";

                        string tmpStr = string.Empty;

                        // Null or empty messages are skipped, and each remaining message gets its
                        // own line. For example, {"A", null, "B"} gives "[Information]\nA\nB\n\n".
                        foreach(string inf in queryResponseType.InfoMessages)
                        {
                            if(!string.IsNullOrEmpty(inf))
                            {
                                tmpStr += inf + "\n";
                            }
                        }

                        // The messages are added to the header only after the loop completes, so a
                        // failure mid-loop leaves just the header.
                        infoMsg += tmpStr;

                        infoMsg += "\n";

                        // The formatted block is traced at Info level under the label "InfoSection
                        // - FormattedString".
                        this._eventBoard.PostEvent(this, new TraceWriteEventArgs("IncomingResponseParser", "InfoSection - FormattedString", infoMsg, TraceLevel.Info));
                    }
                }

            }
            catch (Exception ex)
            {
                // Exceptions are logged at Error level, and the method then returns whatever
                // infoMsg held when the failure happened.
                this._eventBoard.PostEvent(this, new TraceWriteEventArgs("IncomingResponseParser", "GetInfoMessageSection - Exception", ex.ToString(), TraceLevel.Error));
            }

            // Returns null when there is nothing to show; otherwise returns the header, one line
            // per non-empty message, and a closing blank line.
            return infoMsg;
        }

        /// <summary>
        /// Chooses which DMV part of the response to format from detailsType; driver and
        /// registration records are handled by the two private formatters, each of which receives
        /// both its own record array and the whole response.
        /// </summary>
        public string GetDMVSection(PersonVehicleBoatQueryResponseType queryResponseType, DmvDetailsType detailsType)
        {
            // Unlike the error and info methods, this one starts from string.Empty, so callers get
            // an empty string, not null, when there is nothing to format or the type is unhandled.
            string dmvSec = string.Empty;

            try 
            {
                // Only the two DmvDetailsType values listed below produce output; any other value
                // falls to the default case and returns the empty string.
                switch(detailsType)
                {
                    // Driver records are formatted only when DMVResponse is present and
                    // DriverDetails holds at least one record; each check that passes is traced at
                    // Info level.
                    case DmvDetailsType.DmvDriverDetails:
                        //handle Driver Details
                        if(queryResponseType.DMVResponse != null)
                        {
                            this._eventBoard.PostEvent(this, new TraceWriteEventArgs("IncomingResponseParser", "DMVResponse", "Not null", TraceLevel.Info));

                            if(queryResponseType.DMVResponse.DriverDetails != null)
                            {
                                this._eventBoard.PostEvent(this, new TraceWriteEventArgs("IncomingResponseParser", "DMVResponse.DriverDetails", "Not null", TraceLevel.Info));

                                if(queryResponseType.DMVResponse.DriverDetails.Length > 0)
                                {
                                    this._eventBoard.PostEvent(this, new TraceWriteEventArgs("IncomingResponseParser", "DMVResponse.DriverDetails.Length", "> 0", TraceLevel.Info));

                                    // GetDMVDriverDetails catches its own exceptions and
                                    // substitutes an XML dump of the response, so a failure while
                                    // formatting a record still returns text here.
                                    dmvSec = GetDMVDriverDetails(queryResponseType.DMVResponse.DriverDetails, queryResponseType);
                                }
                            }
                        }
                        break;

                    // Same three-step guard as the driver case, applied to RegistrationDetails;
                    // the same Info traces are posted for DMVResponse.
                    case DmvDetailsType.DmvRegistrationDetails:
                        //handle vehicle registration details
                        if(queryResponseType.DMVResponse != null)
                            {
                                this._eventBoard.PostEvent(this, new TraceWriteEventArgs("IncomingResponseParser", "DMVResponse", "Not null", TraceLevel.Info));

                                if(queryResponseType.DMVResponse.RegistrationDetails != null)
                                {
                                    this._eventBoard.PostEvent(this, new TraceWriteEventArgs("IncomingResponseParser", "DMVResponse.RegistrationDetails", "Not null", TraceLevel.Info));

                                    if(queryResponseType.DMVResponse.RegistrationDetails.Length > 0)
                                    {
                                        this._eventBoard.PostEvent(this, new TraceWriteEventArgs("IncomingResponseParser", "DMVResponse.RegistrationDetails.Length", "> 0", TraceLevel.Info));
                            

                                        // Because dmvSec starts empty, appending here gives the
                                        // same result as assigning the registration formatter's
                                        // output.
                                        dmvSec += GetDMVRegistrationDetails(queryResponseType.DMVResponse.RegistrationDetails, queryResponseType);
                                    }
                                }
                            }
                        break;

                    // Any other detailsType value leaves dmvSec empty.
                    default: 
                        break;
                }
            }
            catch (Exception ex)
            {
                // Catches failures from the guard checks, such as a null queryResponseType, logs
                // them at Error level, and leaves dmvSec as it was.
                this._eventBoard.PostEvent(this, new TraceWriteEventArgs("IncomingResponseParser", "GetDMVSection - Exception", ex.ToString(), TraceLevel.Error));
            }

            // Returns the formatted DMV text, or string.Empty when the selected part is missing,
            // empty or failed before any output.
            return dmvSec;
        }

        /// <summary>
        /// Renders each driver record as a "[Driver License]" header followed by thirteen
        /// fixed-width lines, built by copying fields into sized char buffers and passing them to
        /// CollectFixedPositionFormatHelper's GetDriverLine1 to GetDriverLine13. The whole response
        /// is passed in only so it can be serialized as a fallback on failure.
        /// </summary>
        private string GetDMVDriverDetails(DmvDriverDetailsType[] dmvDriverDetailsType, PersonVehicleBoatQueryResponseType queryResponseType)
        {
            // Accumulates every record's block; if the array is empty, the loop never runs and an
            // empty string is traced and returned.
            string driverDetails = string.Empty;

            string driverLicenseNumber = string.Empty;
            string driverLicenseIssuedDate = string.Empty;
            string driverLicenseExpirationyDate = string.Empty;
            string driverLicenseClass = string.Empty;
            string driverLicenseSTate = string.Empty;
            string driverLicenseStatus = string.Empty;
            string licenseSuspensionDate = string.Empty;
            string licenseSuspensionItemsAffected = string.Empty;
            string licenseSuspensionStatusCode = string.Empty;
            string pendingActionCode = string.Empty;
            string driverResidenceCity = string.Empty;
            string driverResidenceCounty = string.Empty;
            string driverResidenceState = string.Empty;
            string driverResidenceStreetNumber = string.Empty;
            string driverResidenceStreetName = string.Empty;
            string driverResidenceDocumentedAddressDate = string.Empty;
            string driverResidenceAddressCategoryCode = string.Empty;
            string driverResidenceAddressCategoryText = string.Empty;
            string driverResidenceZipCode = string.Empty;
            string driverResidenceZipCodeExtension = string.Empty;
            string driverMailingCity = string.Empty;
            string driverMailingCounty = string.Empty;
            string driverMailingState = string.Empty;
            string driverMailingStreetNumber = string.Empty;
            string driverMailingStreetName = string.Empty;
            string driverMailingDocumentedAddressDate = string.Empty;
            string driverMailingAddressCategoryCode = string.Empty;
            string driverMailingAddressCategoryText = string.Empty;
            string driverMailingZipCode = string.Empty;
            string driverMailingZipCodeExtension = string.Empty;
            string organDonorCode = string.Empty;
            string operatorFullName = string.Empty;
            string operatorDOB = string.Empty;
            string operatorHeight = string.Empty;
            string operatorSex = string.Empty;
            string operatorEyeColorCode = string.Empty;
            string publicBranerexTransportPermitStatus = string.Empty;
            
            string cancellationDate = string.Empty;
            string cancellationStatus = string.Empty;
            string cancellationState = string.Empty;
            string commLicenseStatus = string.Empty;

            string dmvIDCard = string.Empty;
            string dupLicIssuedCode = string.Empty;
            string endorsement = string.Empty;
            string restrictions = string.Empty;

            int idx = 1;

            try 
            {
                // Each record is handled independently, and its block is appended to driverDetails
                // in array order.
                foreach(DmvDriverDetailsType dd in dmvDriverDetailsType)
                {
                    // Every field is cleared at the start of each record; without this, a field
                    // missing from one record would show the value left over from the record
                    // before it.
                    driverLicenseNumber = string.Empty;
                    driverLicenseIssuedDate = string.Empty;
                    driverLicenseExpirationyDate = string.Empty;
                    driverLicenseClass = string.Empty;
                    driverLicenseSTate = string.Empty;
                    driverLicenseStatus = string.Empty;
                    licenseSuspensionDate = string.Empty;
                    licenseSuspensionItemsAffected = string.Empty;
                    licenseSuspensionStatusCode = string.Empty;
                    pendingActionCode = string.Empty;
                    driverResidenceCity = string.Empty;
                    driverResidenceCounty = string.Empty;
                    driverResidenceState = string.Empty;
                    driverResidenceStreetNumber = string.Empty;
                    driverResidenceStreetName = string.Empty;
                    driverResidenceDocumentedAddressDate = string.Empty;
                    driverResidenceAddressCategoryCode = string.Empty;
                    driverResidenceAddressCategoryText = string.Empty;
                    driverResidenceZipCode = string.Empty;
                    driverResidenceZipCodeExtension = string.Empty;
                    driverMailingCity = string.Empty;
                    driverMailingCounty = string.Empty;
                    driverMailingState = string.Empty;
                    driverMailingStreetNumber = string.Empty;
                    driverMailingStreetName = string.Empty;
                    driverMailingDocumentedAddressDate = string.Empty;
                    driverMailingAddressCategoryCode = string.Empty;
                    driverMailingAddressCategoryText = string.Empty;
                    driverMailingZipCode = string.Empty;
                    driverMailingZipCodeExtension = string.Empty;
                    organDonorCode = string.Empty;
                    operatorFullName = string.Empty;
                    operatorDOB = string.Empty;
                    operatorHeight = string.Empty;
                    operatorSex = string.Empty;
                    operatorEyeColorCode = string.Empty;
                    publicBranerexTransportPermitStatus = string.Empty;

                    cancellationDate = string.Empty;
                    cancellationStatus = string.Empty;
                    cancellationState = string.Empty;
                    commLicenseStatus = string.Empty;
                    dmvIDCard = string.Empty;
                    dupLicIssuedCode = string.Empty;
                    endorsement = string.Empty;
                    restrictions = string.Empty;

                    // A field is copied only when the source string is non-empty, so null source
                    // values become empty strings and the concatenations below never meet null.
                    if(!string.IsNullOrEmpty(dd.CancellationDate))
                    {
                        cancellationDate = dd.CancellationDate;
                    }
                    if(!string.IsNullOrEmpty(dd.CancellationStatus))
                    {
                        cancellationStatus = dd.CancellationStatus;
                    }
                    if(!string.IsNullOrEmpty(dd.CancellationState))
                    {
                        cancellationState = dd.CancellationState;
                    }
                    if(!string.IsNullOrEmpty(dd.CommercialLicenseStatus))
                    {
                        commLicenseStatus = dd.CommercialLicenseStatus;
                    }
                    if(!string.IsNullOrEmpty(dd.DmvIDCard))
                    {
                        dmvIDCard = dd.DmvIDCard;
                    }
                    if(!string.IsNullOrEmpty(dd.DriverLicenseStatus))
                    {
                        driverLicenseStatus = dd.DriverLicenseStatus;
                    }
                    if(!string.IsNullOrEmpty(dd.DuplicateLicenseIssuedCode))
                    {
                        dupLicIssuedCode = dd.DuplicateLicenseIssuedCode;
                    }
                    if(!string.IsNullOrEmpty(dd.Endorsement))
                    {
                        endorsement = dd.Endorsement;
                    }
                    if(!string.IsNullOrEmpty(dd.LicenseSuspensionDate))
                    {
                        licenseSuspensionDate = dd.LicenseSuspensionDate;
                    }
                    if(!string.IsNullOrEmpty(dd.LicenseSuspensionItemsAffected))
                    {
                        licenseSuspensionItemsAffected = dd.LicenseSuspensionItemsAffected;
                    }
                    if(!string.IsNullOrEmpty(dd.LicenseSuspensionStatusCode))
                    {
                        licenseSuspensionStatusCode = dd.LicenseSuspensionStatusCode;
                    }
                    if(!string.IsNullOrEmpty(dd.OperatorDateOfBirth))
                    {
                        operatorDOB = dd.OperatorDateOfBirth;
                    }
                    if(!string.IsNullOrEmpty(dd.OperatorEyeColorCode))
                    {
                        operatorEyeColorCode = dd.OperatorEyeColorCode;
                    }
                    if(!string.IsNullOrEmpty(dd.OperatorFullName))
                    {
                        operatorFullName = dd.OperatorFullName;
                    }
                    if(!string.IsNullOrEmpty(dd.OperatorHeight))
                    {
                        operatorHeight = dd.OperatorHeight;
                    }
                    if(!string.IsNullOrEmpty(dd.OperatorSex))
                    {
                        operatorSex = dd.OperatorSex;
                    }
                    if(!string.IsNullOrEmpty(dd.OrganDonorCode))
                    {
                        organDonorCode = dd.OrganDonorCode;
                    }
                    if(!string.IsNullOrEmpty(dd.PendingActionWithdraw))
                    {
                        pendingActionCode = dd.PendingActionWithdraw;
                    }
                    if(!string.IsNullOrEmpty(dd.PublicBranerexTransportPermitStatus))
                    {
                        publicBranerexTransportPermitStatus = dd.PublicBranerexTransportPermitStatus;
                    }
                    if(!string.IsNullOrEmpty(dd.Restrictions))
                    {
                        restrictions = dd.Restrictions;
                    }

                    // The mailing address, residence address and license sub-objects may each be
                    // null; when one is missing, all of its fields stay empty, and the lines built
                    // from them are still emitted, just without those values.
                    if(dd.DriverMailingAddress != null)
                    {
                        if(!string.IsNullOrEmpty(dd.DriverMailingAddress.AddressCategoryCode))
                        {
                            driverMailingAddressCategoryCode = dd.DriverMailingAddress.AddressCategoryCode;
                        }
                        if(!string.IsNullOrEmpty(dd.DriverMailingAddress.AddressCategoryText))
                        {
                            driverMailingAddressCategoryText = dd.DriverMailingAddress.AddressCategoryText;
                        }
                        if(!string.IsNullOrEmpty(dd.DriverMailingAddress.City))
                        {
                            driverMailingCity = dd.DriverMailingAddress.City;
                        }
                        if(!string.IsNullOrEmpty(dd.DriverMailingAddress.County))
                        {
                            driverMailingCounty = dd.DriverMailingAddress.County;
                        }
                        if(!string.IsNullOrEmpty(dd.DriverMailingAddress.DocumentedAddressDate))
                        {
                            driverMailingDocumentedAddressDate = dd.DriverMailingAddress.DocumentedAddressDate;
                        }
                        if(!string.IsNullOrEmpty(dd.DriverMailingAddress.StateCode))
                        {
                            driverMailingState = dd.DriverMailingAddress.StateCode;
                        }
                        if(!string.IsNullOrEmpty(dd.DriverMailingAddress.StreetName))
                        {
                            driverMailingStreetName = dd.DriverMailingAddress.StreetName;
                        }
                        if(!string.IsNullOrEmpty(dd.DriverMailingAddress.StreetNumber))
                        {
                            driverMailingStreetNumber = dd.DriverMailingAddress.StreetNumber;
                        }
                        if(!string.IsNullOrEmpty(dd.DriverMailingAddress.ZipCode))
                        {
                            driverMailingZipCode = dd.DriverMailingAddress.ZipCode;
                        }
                        if(!string.IsNullOrEmpty(dd.DriverMailingAddress.ZipCodeExtension))
                        {
                            driverMailingZipCodeExtension = dd.DriverMailingAddress.ZipCodeExtension;
                        }
                    }

                    if(dd.DriverResidenceAddress != null)
                    {
                        if(!string.IsNullOrEmpty(dd.DriverResidenceAddress.AddressCategoryCode))
                        {
                            driverResidenceAddressCategoryCode = dd.DriverResidenceAddress.AddressCategoryCode;
                        }
                        if(!string.IsNullOrEmpty(dd.DriverResidenceAddress.AddressCategoryText))
                        {
                            driverResidenceAddressCategoryText = dd.DriverResidenceAddress.AddressCategoryText;
                        }
                        if(!string.IsNullOrEmpty(dd.DriverResidenceAddress.City))
                        {
                            driverResidenceCity = dd.DriverResidenceAddress.City;
                        }
                        if(!string.IsNullOrEmpty(dd.DriverResidenceAddress.County))
                        {
                            driverResidenceCounty = dd.DriverResidenceAddress.County;
                        }
                        if(!string.IsNullOrEmpty(dd.DriverResidenceAddress.DocumentedAddressDate))
                        {
                            driverResidenceDocumentedAddressDate = dd.DriverResidenceAddress.DocumentedAddressDate;
                        }
                        if(!string.IsNullOrEmpty(dd.DriverResidenceAddress.StateCode))
                        {
                            driverResidenceState = dd.DriverResidenceAddress.StateCode;
                        }
                        if(!string.IsNullOrEmpty(dd.DriverResidenceAddress.StreetName))
                        {
                            driverResidenceStreetName = dd.DriverResidenceAddress.StreetName;
                        }
                        if(!string.IsNullOrEmpty(dd.DriverResidenceAddress.StreetNumber))
                        {
                            driverResidenceStreetNumber = dd.DriverResidenceAddress.StreetNumber;
                        }
                        if(!string.IsNullOrEmpty(dd.DriverResidenceAddress.ZipCode))
                        {
                            driverResidenceZipCode = dd.DriverResidenceAddress.ZipCode;
                        }
                        if(!string.IsNullOrEmpty(dd.DriverResidenceAddress.ZipCodeExtension))
                        {
                            driverResidenceZipCodeExtension = dd.DriverResidenceAddress.ZipCodeExtension;
                        }
                    }

                    if(dd.PersonDriverLicense != null)
                    {
                        if(!string.IsNullOrEmpty(dd.PersonDriverLicense.DriverLicenseClass))
                        {
                            driverLicenseClass = dd.PersonDriverLicense.DriverLicenseClass;
                        }
                        if(!string.IsNullOrEmpty(dd.PersonDriverLicense.DriverLicenseExpirationDate))
                        {
                            driverLicenseExpirationyDate = dd.PersonDriverLicense.DriverLicenseExpirationDate;
                        }
                        if(!string.IsNullOrEmpty(dd.PersonDriverLicense.DriverLicenseIssuedDate))
                        {
                            driverLicenseIssuedDate = dd.PersonDriverLicense.DriverLicenseIssuedDate;
                        }
                        if(!string.IsNullOrEmpty(dd.PersonDriverLicense.DriverLicenseNumber))
                        {
                            driverLicenseNumber = dd.PersonDriverLicense.DriverLicenseNumber;
                        }
                        if(!string.IsNullOrEmpty(dd.PersonDriverLicense.DriverLicenseState))
                        {
                            driverLicenseSTate = dd.PersonDriverLicense.DriverLicenseState;
                        }
                    }

                    // Each record starts with its own header, so a response with two drivers gives
                    // two "[Driver License]" blocks in order.
                    driverDetails += string.Format("[Driver License]\n");
                    
                    //line 1
                    string sLine1 = string.Empty;

                    Char[] arrA = new char[17];
                    CollectFixedPositionFormatHelper.SpaceFillArray(ref arrA);

                    Char[] arrB = new char[36];
                    CollectFixedPositionFormatHelper.SpaceFillArray(ref arrB);

                    // State and number share one 17-char column, joined by a space. For example,
                    // state "XX" and number "123" give "XX 123", 6 chars; an empty state still
                    // leaves the separating space in front of the number.
                    CollectFixedPositionFormatHelper.StringToArray(ref arrA, driverLicenseSTate + " " + driverLicenseNumber);
                    CollectFixedPositionFormatHelper.StringToArray(ref arrB, driverLicenseStatus);

                    // Each GetDriverLineN call takes that line's buffers in left-to-right order
                    // and returns the finished line as a string.
                    sLine1 = CollectFixedPositionFormatHelper.GetDriverLine1(arrA, arrB);

                    //line 2
                    string sLine2 = string.Empty;

                    Char[] arrC = new char[38];
                    CollectFixedPositionFormatHelper.SpaceFillArray(ref arrC);

                    Char[] arrD = new char[15];
                    CollectFixedPositionFormatHelper.SpaceFillArray(ref arrD);

                    CollectFixedPositionFormatHelper.StringToArray(ref arrC, operatorFullName);
                    CollectFixedPositionFormatHelper.StringToArray(ref arrD, operatorDOB);

                    sLine2 = CollectFixedPositionFormatHelper.GetDriverLine2(arrC, arrD);

                    //line 3
                    string sLine3 = string.Empty;

                    Char[] arrE = new char[10];
                    CollectFixedPositionFormatHelper.SpaceFillArray(ref arrE);

                    Char[] arrF = new char[10];
                    CollectFixedPositionFormatHelper.SpaceFillArray(ref arrF);

                    Char[] arrG = new char[56];
                    CollectFixedPositionFormatHelper.SpaceFillArray(ref arrG);

                    CollectFixedPositionFormatHelper.StringToArray(ref arrE, operatorHeight);
                    CollectFixedPositionFormatHelper.StringToArray(ref arrF, operatorSex);
                    CollectFixedPositionFormatHelper.StringToArray(ref arrG, operatorEyeColorCode);

                    sLine3 = CollectFixedPositionFormatHelper.GetDriverLine3(arrE, arrF, arrG);

                    //line 4
                    string sLine4 = string.Empty;

                    Char[] arrH = new char[16];
                    CollectFixedPositionFormatHelper.SpaceFillArray(ref arrH);

                    Char[] arrI = new char[13];
                    CollectFixedPositionFormatHelper.SpaceFillArray(ref arrI);

                    Char[] arrJ = new char[12];
                    CollectFixedPositionFormatHelper.SpaceFillArray(ref arrJ);

                    CollectFixedPositionFormatHelper.StringToArray(ref arrH, licenseSuspensionDate);
                    CollectFixedPositionFormatHelper.StringToArray(ref arrI, licenseSuspensionStatusCode);
                    CollectFixedPositionFormatHelper.StringToArray(ref arrJ, licenseSuspensionItemsAffected);

                    sLine4 = CollectFixedPositionFormatHelper.GetDriverLine4(arrH, arrI, arrJ);

                    //line 5
                    string sLine5 = string.Empty;

                    Char[] arrK = new char[17];
                    CollectFixedPositionFormatHelper.SpaceFillArray(ref arrK);

                    Char[] arrL = new char[14];
                    CollectFixedPositionFormatHelper.SpaceFillArray(ref arrL);

                    Char[] arrM = new char[12];
                    CollectFixedPositionFormatHelper.SpaceFillArray(ref arrM);

                    CollectFixedPositionFormatHelper.StringToArray(ref arrK, driverLicenseExpirationyDate);
                    CollectFixedPositionFormatHelper.StringToArray(ref arrL, driverLicenseIssuedDate);
                    CollectFixedPositionFormatHelper.StringToArray(ref arrM, driverLicenseClass);

                    sLine5 = CollectFixedPositionFormatHelper.GetDriverLine5(arrK, arrL, arrM);

                    //line 6
                    string sLine6 = string.Empty;

                    Char[] arrN = new char[16];
                    CollectFixedPositionFormatHelper.SpaceFillArray(ref arrN);

                    Char[] arrO = new char[36];
                    CollectFixedPositionFormatHelper.SpaceFillArray(ref arrO);

                    CollectFixedPositionFormatHelper.StringToArray(ref arrN, commLicenseStatus);
                    CollectFixedPositionFormatHelper.StringToArray(ref arrO, publicBranerexTransportPermitStatus);

                    sLine6 = CollectFixedPositionFormatHelper.GetDriverLine6(arrN, arrO);               

                    //line 7
                    string sLine7 = string.Empty;

                    Char[] arrP = new char[11];
                    CollectFixedPositionFormatHelper.SpaceFillArray(ref arrP);

                    Char[] arrQ = new char[36];
                    CollectFixedPositionFormatHelper.SpaceFillArray(ref arrQ);

                    CollectFixedPositionFormatHelper.StringToArray(ref arrP, restrictions);
                    CollectFixedPositionFormatHelper.StringToArray(ref arrQ, pendingActionCode);

                    sLine7 = CollectFixedPositionFormatHelper.GetDriverLine7(arrP, arrQ);

                    //line 8
                    string sLine8 = string.Empty;

                    Char[] arrR = new char[14];
                    CollectFixedPositionFormatHelper.SpaceFillArray(ref arrR);

                    Char[] arrS = new char[11];
                    CollectFixedPositionFormatHelper.SpaceFillArray(ref arrS);

                    Char[] arrT = new char[12];
                    CollectFixedPositionFormatHelper.SpaceFillArray(ref arrT);

                    CollectFixedPositionFormatHelper.StringToArray(ref arrR, cancellationDate);
                    CollectFixedPositionFormatHelper.StringToArray(ref arrS, cancellationStatus);
                    CollectFixedPositionFormatHelper.StringToArray(ref arrT, cancellationState);

                    sLine8 = CollectFixedPositionFormatHelper.GetDriverLine8(arrR, arrS, arrT);

                    //line 9
                    string sLine9 = string.Empty;

                    Char[] arrU = new char[64];
                    CollectFixedPositionFormatHelper.SpaceFillArray(ref arrU);

                    string address = string.Empty;
                    // The street number and a separating space are added only when the number is
                    // present, so a record with only a street name starts at the first column.
                    if(!string.IsNullOrEmpty(driverMailingStreetNumber))
                    {
                        address = driverMailingStreetNumber + " " + driverMailingStreetName;
                    }
                    else
                    {
                        address = driverMailingStreetName;
                    }

                    CollectFixedPositionFormatHelper.StringToArray(ref arrU, address);

                    sLine9 = CollectFixedPositionFormatHelper.GetDriverLine9(arrU);

                    //line 10
                    string sLine10 = string.Empty;

                    Char[] arrV = new char[27];
                    CollectFixedPositionFormatHelper.SpaceFillArray(ref arrV);

                    Char[] arrW = new char[19];
                    CollectFixedPositionFormatHelper.SpaceFillArray(ref arrW);

                    CollectFixedPositionFormatHelper.StringToArray(ref arrV, driverMailingCity);

                    string stateZipCodeMailing = string.Empty;
                    // A ZIP extension is joined with a hyphen only when it is present. For
                    // example, "12345" and "6789" give "12345-6789", and state "XX" makes "XX
                    // 12345-6789", 13 chars within the 19-char column.
                    if(!string.IsNullOrEmpty(driverMailingZipCodeExtension))
                    {
                        stateZipCodeMailing = driverMailingZipCode + "-" + driverMailingZipCodeExtension;
                    }
                    else
                    {
                        stateZipCodeMailing = driverMailingZipCode;
                    }

                    CollectFixedPositionFormatHelper.StringToArray(ref arrW, driverMailingState + " " + stateZipCodeMailing);

                    sLine10 = CollectFixedPositionFormatHelper.GetDriverLine10(arrV, arrW);

                    //line 11
                    string sLine11 = string.Empty;

                    Char[] arrX = new char[64];
                    CollectFixedPositionFormatHelper.SpaceFillArray(ref arrX);

                    CollectFixedPositionFormatHelper.StringToArray(ref arrX, driverResidenceStreetNumber + " " + driverResidenceStreetName);

                    sLine11 = CollectFixedPositionFormatHelper.GetDriverLine11(arrX);

                    //line 12
                    string sLine12 = string.Empty;

                    Char[] arrY = new char[31];
                    CollectFixedPositionFormatHelper.SpaceFillArray(ref arrY);

                    Char[] arrZ = new char[19];
                    CollectFixedPositionFormatHelper.SpaceFillArray(ref arrZ);

                    CollectFixedPositionFormatHelper.StringToArray(ref arrY, driverResidenceCity);

                    // Same hyphenation rule as the mailing ZIP: the extension is appended only
                    // when it is non-empty.
                    string stateZipCode = string.Empty;
                    if(!string.IsNullOrEmpty(driverResidenceZipCodeExtension))
                    {
                        stateZipCode = driverResidenceZipCode + "-" + driverResidenceZipCodeExtension;
                    }
                    else
                    {
                        stateZipCode = driverResidenceZipCode;
                    }


                    CollectFixedPositionFormatHelper.StringToArray(ref arrZ, driverResidenceState + " " + stateZipCode);

                    sLine12 = CollectFixedPositionFormatHelper.GetDriverLine12(arrY, arrZ);

                    //line 13
                    string sLine13 = string.Empty;

                    Char[] arrAA = new char[8];
                    CollectFixedPositionFormatHelper.SpaceFillArray(ref arrAA);

                    Char[] arrBB = new char[8];
                    CollectFixedPositionFormatHelper.SpaceFillArray(ref arrBB);

                    Char[] arrCC = new char[10];
                    CollectFixedPositionFormatHelper.SpaceFillArray(ref arrCC);

                    Char[] arrDD = new char[12];
                    CollectFixedPositionFormatHelper.SpaceFillArray(ref arrDD);

                    CollectFixedPositionFormatHelper.StringToArray(ref arrAA, dupLicIssuedCode);
                    CollectFixedPositionFormatHelper.StringToArray(ref arrBB, dmvIDCard);
                    CollectFixedPositionFormatHelper.StringToArray(ref arrCC, organDonorCode);
                    CollectFixedPositionFormatHelper.StringToArray(ref arrDD, endorsement);

                    sLine13 = CollectFixedPositionFormatHelper.GetDriverLine13(arrAA, arrBB, arrCC, arrDD);


                    // The thirteen lines are joined by single newlines, with no newline after the
                    // last in the format string; the appended "\n\n" ends the last line and leaves
                    // a blank line before the next record's header.
                    driverDetails += string.Format("{0}\n{1}\n{2}\n{3}\n{4}\n{5}\n{6}\n{7}\n{8}\n{9}\n{10}\n{11}\n{12}", sLine1, sLine2, sLine3, sLine4, sLine5, sLine6, sLine7, sLine8, sLine9, sLine10, sLine11, sLine12, sLine13) + "\n\n";

                    idx++;
                }

                // The combined text for all records is traced once, at Info level, after the loop,
                // not once per record.
                this._eventBoard.PostEvent(this, new TraceWriteEventArgs("IncomingResponseParser", "DriverDetails - FormattedString", driverDetails, TraceLevel.Info));
            }
            catch (Exception ex)
            {
                // The first failure in any record stops the loop, and the exception is logged at
                // Error level.
                this._eventBoard.PostEvent(this, new TraceWriteEventArgs("IncomingResponseParser", "GetDMVDriverDetails - Exception", ex.ToString(), TraceLevel.Error));

                // The partially built text is thrown away and replaced by the whole response
                // serialized to XML, so the caller still receives the raw data, including parts
                // other than driver details.
                String driverDetailsXml = this.SerializeObjectToXML<PersonVehicleBoatQueryResponseType>(queryResponseType);
                driverDetails = driverDetailsXml + "\n\n";
            }

            // Returns the formatted blocks, the XML fallback after a failure, or an empty string
            // for an empty array.
            return driverDetails;

        }
        #endregion
    }
}
