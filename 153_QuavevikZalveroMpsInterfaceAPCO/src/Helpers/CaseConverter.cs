/*
 * Turns one raw CAD record string into a CaseCreateRequest whose cadFields list holds labelled
 * name/value pairs for the case. The record is loaded into an APCOCallDataString and its fields
 * are read and trimmed. Some fields are joined into caller name and address strings or
 * reformatted, and the chief complaint comes from a ConvertCallReasonToChiefComplaint built once
 * in the constructor. The class also subscribes to the shared EventBoard, which brings trace-on
 * changes in and carries error trace messages out. Failures inside ConvertCaseForCreate are posted
 * as error traces and yield a null request instead of an exception.
 */
using System;
using System.Diagnostics;
using QuaveVik.Zalvero.Common;
using Quavevik.Zalvero.Mps.Interface.APCO.Models;
using Quavevik.Zalvero.Mps.Interface.APCO.WeakEvents;
using Quavevik.Zalvero.Mps.Interface.APCO.WeakEvents.EventArgs;
using QuaveVik.Zalvero.Common.Objects;

namespace Quavevik.Zalvero.Mps.Interface.APCO.Helpers
{
    /// <summary>
    /// Small Methods to facilitate converting CAD to Apco XML Conversions
    /// </summary>
    public class CaseConverter : IEventBoardSubscriber, IDisposable
    {
        #region Properties
        /// <summary>
        /// Trace flag. It is passed to the chief-complaint converter once, at construction; later
        /// TraceOnEventArgs updates change only this field and do not reach that converter through
        /// this class.
        /// </summary>
        private bool _traceOn;
        private bool _done;
        /// <summary>
        /// Guards Dispose so the disposal body runs only once; repeated calls do nothing.
        /// </summary>
        private bool _disposed;
        /// <summary>
        /// Shared event board. This instance subscribes to it for trace toggles and posts all of
        /// its error traces through it.
        /// </summary>
        private EventBoard _eventBoard;
        private QuasaLin _quasaLin;

        /// <summary>
        /// Built once per CaseConverter and reused for every record converted.
        /// </summary>
        private ConvertCallReasonToChiefComplaint _convertCallReasonToChiefComplaint;
        #endregion

        /// <summary>
        /// Constructor used to initialize a CaseConverter Object.
        /// </summary>
        /// <param name="eventBoard">EventBoard Object</param>
        /// <param name="quasaLin">Environment settings (QuasaLin)</param>
        /// <param name="traceOn">Boolean of turn debug Tracing on or off (passed in)</param>
        public CaseConverter(
            EventBoard eventBoard, QuasaLin quasaLin, Boolean traceOn)
        {
            // Set before the try so the flag holds even if subscribing or building the converter
            // fails.
            _traceOn = traceOn;
            try
            {
                _eventBoard = eventBoard;
                // After registering, this object receives EventBoard_EventPosted for events posted
                // to the board.
                _eventBoard.AddSubscriber(this);
                _quasaLin = quasaLin;
                // Created after _eventBoard and _quasaLin are assigned because it receives both,
                // plus the trace flag as it is at this moment.
                _convertCallReasonToChiefComplaint = new ConvertCallReasonToChiefComplaint(this._eventBoard, this._quasaLin, this._traceOn);
            }
            catch (Exception exception)
            {
                // Construction errors are reported as error-level trace events instead of being
                // thrown, so the object can still exist with some fields left unset.
                _eventBoard.PostEvent(
                    this,
                    new TraceWriteEventArgs(
                        "CaseConverter", "Constructor - Exception", exception.ToString(),
                        TraceLevel.Error));
            }
        }

        /// <summary>
        /// Implements the EventPosted for the Event Notification
        /// </summary>
        /// <param name="sender">The Object identified as the Sender</param>
        /// <param name="e">The Event Arguments</param>
        public void EventBoard_EventPosted(
            Object sender, EventArgs e)
        {
            // Only TraceOnEventArgs are handled; every other event type posted to the board is
            // ignored here.
            if (e is TraceOnEventArgs)
            {
                OnTraceOn(
                    sender, (TraceOnEventArgs) e);
            }

        }

        /// <summary>
        /// Delegate to set the Trace On Option.
        /// </summary>
        /// <param name="sender">The Object identified as the Sender</param>
        /// <param name="e">The Event Arguments</param>
        protected void OnTraceOn(
            Object sender, TraceOnEventArgs e)
        {
            // Changes only this instance's flag.
            _traceOn = e.TraceOn;
        }

        /// <summary>
        /// Method to create a CaseCreateRequest object from a CAD Request
        /// </summary>
        /// <param name="request">The cadRequest (incoming Cad Request)</param>
        /// <returns>string, string, string, CaseCreateRequest</returns>
        public (string incidentId, string createOrUpdate, string serviceBoundaryAddress, CaseCreateRequest apcoFields) ConvertCaseForCreate(
            string request)
        {

            // Starts as an empty request; fields are added later only for values that are
            // non-empty after trimming.
            CaseCreateRequest caseCreateResponse = new CaseCreateRequest();
            var aPCOCallDataString =new APCOCallDataString();
            
            // Declared outside the try so that values already read still reach the returned tuple
            // if a later step throws. The tuple returns cadId, msgType and caseId in that order,
            // under the element names incidentId, createOrUpdate and serviceBoundaryAddress.
            var cadId = string.Empty;
            var msgType = string.Empty;
            var caseId = string.Empty;

            var serviceType = string.Empty;
            var dispatcherId = string.Empty;
            var callReason = string.Empty;
            var callReasonDescription = string.Empty;
            var chiefComplaint = string.Empty;
            var incidentDescription = string.Empty;
            var callerName = string.Empty;
            var callerPhone = string.Empty;
            var incidentLocation = string.Empty;
            var incidentLocationDetail = string.Empty;
            var incidentLocationIntersecting = string.Empty;
            
            try
            {
                // The raw record is assigned first; every field property below is read from this
                // object after it holds the request.
                aPCOCallDataString.tRecBuffer=request;

                // Each field is trimmed as it is read, so padding around values never reaches the
                // case fields.
                cadId = aPCOCallDataString.CallNumber.Trim();
                caseId = aPCOCallDataString.CaseID.Trim();
                serviceType = aPCOCallDataString.ServiceType.Trim();
                msgType = aPCOCallDataString.MsgType.Trim();
                dispatcherId = aPCOCallDataString.DispatcherID.Trim();
                callReason = aPCOCallDataString.CallReason.Trim();
                callReasonDescription = aPCOCallDataString.CallReasonDesc.Trim();
                
                // The chief complaint is derived from both the description and the reason code by
                // the shared converter, and its result is trimmed like the other fields.
                chiefComplaint = _convertCallReasonToChiefComplaint.DoCallReasonDescConversionToChiefComplaint(callReasonDescription, callReason).Trim();
                // This is the same trimmed CallReasonDesc value as callReasonDescription, so both
                // fields carry identical text when present.
                incidentDescription = aPCOCallDataString.CallReasonDesc.Trim();

                // Name parts are appended with a leading space each, and empty parts are skipped;
                // the final Trim removes the first space. For first name 'Ann', an empty middle
                // name, last name 'Lee' and no qualifier, the string becomes ' Ann Lee' and then
                // 'Ann Lee'.
                string callerNameString = "";
                if (!String.IsNullOrEmpty(aPCOCallDataString.CallerFirstName.Trim()))
                {
                    callerNameString +=
                        string.Format(
                            " {0}",
                            aPCOCallDataString.CallerFirstName.Trim());
                }
                if (!String.IsNullOrEmpty(aPCOCallDataString.CallerMiddleName.Trim()))
                {
                    callerNameString +=
                        string.Format(
                            " {0}",
                            aPCOCallDataString.CallerMiddleName.Trim());
                }
                if (!String.IsNullOrEmpty(aPCOCallDataString.CallerLastName.Trim()))
                {
                    callerNameString +=
                        string.Format(
                            " {0}",
                            aPCOCallDataString.CallerLastName.Trim());
                }
                if (!String.IsNullOrEmpty(aPCOCallDataString.CallerNameQualifier.Trim()))
                {
                    callerNameString += 
                        string.Format(
                            " {0}",
                            aPCOCallDataString.CallerNameQualifier.Trim());
                }
                callerName = callerNameString.Trim();

                // A phone value that is empty after trimming leaves callerPhone empty, so no
                // callerPhone field is added below.
                if (!String.IsNullOrEmpty(aPCOCallDataString.CallerPhone.Trim()))
                {
                    // Exactly ten characters are split 3-3-4 with dashes; for example,
                    // '1234567890' becomes '123-456-7890'. No check is made that the characters
                    // are digits.
                    if (aPCOCallDataString.CallerPhone.Trim().Length ==10)
                    {
                        string areaCode = aPCOCallDataString.CallerPhone.Trim().Substring(0,3);
                        string phoneBeginning = aPCOCallDataString.CallerPhone.Trim().Substring(3,3);
                        string phoneEnd = aPCOCallDataString.CallerPhone.Trim().Substring(6,4);
                        callerPhone = $@"{areaCode}-{phoneBeginning}-{phoneEnd}";
                    }
                    else
                    {
                        // Any other length is kept as given, only trimmed.
                        callerPhone = aPCOCallDataString.CallerPhone.Trim();
                    }
                }
                
                // Address parts are joined the same way as the name: a leading space each, empty
                // parts skipped, and outer spaces trimmed at the end. Only City gets a trailing
                // comma, so '12', 'Main', 'St', 'Springfield', 'IL', '62701' becomes '12 Main St
                // Springfield, IL 62701'. With a city but no state or zip, the result ends with
                // the comma.
                string incidentLocationString = string.Empty;
                if (!String.IsNullOrEmpty(aPCOCallDataString.StreetNum.Trim()))
                { 
                    incidentLocationString +=
                        string.Format(
                            " {0}",
                            aPCOCallDataString.StreetNum.Trim());
                }
                if (!String.IsNullOrEmpty(aPCOCallDataString.StreetPreDir.Trim()))
                {
                    incidentLocationString +=
                        string.Format(
                            " {0}",
                            aPCOCallDataString.StreetPreDir.Trim());
                }
                if (!String.IsNullOrEmpty(aPCOCallDataString.StreetName.Trim()))
                { 
                    incidentLocationString +=
                        string.Format(
                            " {0}",
                            aPCOCallDataString.StreetName.Trim());
                }
                if (!String.IsNullOrEmpty(aPCOCallDataString.StreetSuffix.Trim()))
                { 
                    incidentLocationString +=
                        string.Format(
                            " {0}",
                            aPCOCallDataString.StreetSuffix.Trim());
                }
                if (!String.IsNullOrEmpty(aPCOCallDataString.StreetPostDir.Trim()))
                { 
                    incidentLocationString +=
                        string.Format(
                            " {0}",
                            aPCOCallDataString.StreetPostDir.Trim());
                }
                if (!String.IsNullOrEmpty(aPCOCallDataString.StreetApt.Trim()))
                { 
                    incidentLocationString +=
                        string.Format(
                            " {0}",
                            aPCOCallDataString.StreetApt.Trim());
                }
                if (!String.IsNullOrEmpty(aPCOCallDataString.City.Trim()))
                { 
                    incidentLocationString +=
                        string.Format(
                            " {0},",
                            aPCOCallDataString.City.Trim());
                }
                if (!String.IsNullOrEmpty(aPCOCallDataString.State.Trim()))
                { 
                    incidentLocationString +=
                        string.Format(
                            " {0}",
                            aPCOCallDataString.State.Trim());
                }
                if (!String.IsNullOrEmpty(aPCOCallDataString.ZipCode.Trim()))
                { 
                    incidentLocationString +=
                        string.Format(
                            " {0}",
                            aPCOCallDataString.ZipCode.Trim());
                }
                incidentLocation = incidentLocationString.Trim();

                // The Location text is kept separately as the location detail and is not merged
                // into the address.
                if (!String.IsNullOrEmpty(aPCOCallDataString.Location.Trim()))
                {
                    incidentLocationDetail = aPCOCallDataString.Location.Trim();
                }
                
                // The intersecting street is built from the I-prefixed parts in the same order as
                // the main address, but without city, state or zip.
                string incidentLocationIntersectingString = string.Empty;
                if (!String.IsNullOrEmpty(aPCOCallDataString.IStreetNum.Trim()))
                { 
                    incidentLocationIntersectingString +=
                        string.Format(
                            " {0}",
                            aPCOCallDataString.IStreetNum.Trim());
                }
                if (!String.IsNullOrEmpty(aPCOCallDataString.IStreetPreDir.Trim()))
                {
                    incidentLocationIntersectingString +=
                        string.Format(
                            " {0}",
                            aPCOCallDataString.IStreetPreDir.Trim());
                }
                if (!String.IsNullOrEmpty(aPCOCallDataString.IStreetName.Trim()))
                { 
                    incidentLocationIntersectingString +=
                        string.Format(
                            " {0}",
                            aPCOCallDataString.IStreetName.Trim());
                }
                if (!String.IsNullOrEmpty(aPCOCallDataString.IStreetSuffix.Trim()))
                { 
                    incidentLocationIntersectingString +=
                        string.Format(
                            " {0}",
                            aPCOCallDataString.IStreetSuffix.Trim());
                }
                if (!String.IsNullOrEmpty(aPCOCallDataString.IStreetPostDir.Trim()))
                { 
                    incidentLocationIntersectingString +=
                        string.Format(
                            " {0}",
                            aPCOCallDataString.IStreetPostDir.Trim());
                }
                if (!String.IsNullOrEmpty(aPCOCallDataString.IStreetApt.Trim()))
                { 
                    incidentLocationIntersectingString +=
                        string.Format(
                            " {0}",
                            aPCOCallDataString.IStreetApt.Trim());
                }
                
                // Assigned only when at least one part was collected; otherwise
                // incidentLocationIntersecting stays empty and no field is added for it.
                if (!String.IsNullOrEmpty(incidentLocationIntersectingString.Trim()))
                { 
                    incidentLocationIntersecting = incidentLocationIntersectingString.Trim();
                }

                // From here on, each value becomes one CaseField with a fixed name and display
                // label, added in this order and only if non-empty. The order of cadFields
                // therefore follows these blocks, and absent values leave no entry at all.
                if (!String.IsNullOrEmpty(cadId.Trim()))
                {
                    caseCreateResponse.cadFields.Add(
                        new CaseField()
                        {
                            name = "cadId", displayName = "CAD Reference Number",
                            value = cadId.Trim()
                        });
                }

                if (!String.IsNullOrEmpty(serviceType.Trim()))
                { 
                    caseCreateResponse.cadFields.Add(
                        new CaseField()
                        {
                            name = "serviceType", displayName = "Service Type",
                            value = serviceType.Trim()
                        });
                }

                if (!String.IsNullOrEmpty(msgType.Trim()))
                { 
                    caseCreateResponse.cadFields.Add(
                        new CaseField()
                        {
                            name = "messageType", displayName = "Message Type",
                            value = msgType.Trim()
                        });
                }

                if (!String.IsNullOrEmpty(dispatcherId.Trim()))
                { 
                    caseCreateResponse.cadFields.Add(
                        new CaseField()
                        {
                            name = "cadUser", displayName = "CAD User",
                            value = dispatcherId.Trim()
                        });
                }

                if (!String.IsNullOrEmpty(callReason.Trim()))
                { 
                    caseCreateResponse.cadFields.Add(
                        new CaseField()
                        {
                            name = "callReason", displayName = "Call Reason",
                            value = callReason.Trim()
                        });
                }

                if (!String.IsNullOrEmpty(callReasonDescription.Trim()))
                { 
                    caseCreateResponse.cadFields.Add(
                        new CaseField()
                        {
                            name = "callReasonDescription",
                            displayName = "Call Reason Description",
                            value = callReasonDescription.Trim()
                        });
                }

                // Only this display label is written in upper case.
                if (!String.IsNullOrEmpty(chiefComplaint.Trim()))
                { 
                    caseCreateResponse.cadFields.Add(
                        new CaseField()
                        {
                            name = "chiefComplaint", displayName = "CHIEF COMPLAINT",
                            value = chiefComplaint.Trim()
                        });
                }

                if (!String.IsNullOrEmpty(incidentDescription.Trim()))
                { 
                    caseCreateResponse.cadFields.Add(
                        new CaseField()
                        {
                            name = "incidentDescription",
                            displayName = "Incident Description",
                            value = incidentDescription.Trim()
                        });
                }

                if (!String.IsNullOrEmpty(callerName.Trim()))
                { 
                    caseCreateResponse.cadFields.Add(
                        new CaseField()
                        {
                            name = "callerName", displayName = "Caller Name",
                            value = callerName.Trim()
                        });
                }

                if (!String.IsNullOrEmpty(callerPhone.Trim()))
                { 
                    caseCreateResponse.cadFields.Add(
                        new CaseField()
                        {
                            name = "callerPhone", displayName = "Caller Phone",
                            value = callerPhone.Trim()
                        });
                }

                if (!String.IsNullOrEmpty(incidentLocation.Trim()))
                { 
                    caseCreateResponse.cadFields.Add(
                        new CaseField()
                        {
                            name = "incidentLocation", displayName = "Incident Location",
                            value = incidentLocation.Trim()
                        });
                }

                if (!String.IsNullOrEmpty(incidentLocationDetail.Trim()))
                { 
                    caseCreateResponse.cadFields.Add(
                        new CaseField()
                        {
                            name = "incidentLocationDetail",
                            displayName = "Incident Location Detail",
                            value = incidentLocationDetail.Trim()
                        });
                }

                if (!String.IsNullOrEmpty(incidentLocationIntersecting.Trim()))
                { 
                    caseCreateResponse.cadFields.Add(
                        new CaseField()
                        {
                            name = "incidentLocationIntersecting",
                            displayName = "Intersecting Street",
                            value = incidentLocationIntersecting.Trim()
                        });
                }

                // Reached only after every field has been read from the record, so releasing it
                // here cannot cut off a later read.
                if (aPCOCallDataString != null)
                {
                    aPCOCallDataString.Dispose();
                }
             }
            catch (Exception exception)
            {
                // Any failure in reading or building is logged as an error trace with the full
                // exception text.
                _eventBoard.PostEvent(
                    this,
                    new TraceWriteEventArgs(
                        "CaseConverter", "caseCreateRequest - Exception",
                        exception.ToString(),
                        TraceLevel.Error));
                // Null tells the caller the conversion failed; the identifiers read before the
                // failure are still returned beside it.
                caseCreateResponse = null;
            }
            // After an exception the request is returned as null. caseId is read from the record
            // but only returned here; it is never added to the request.
            return (cadId,msgType,caseId,caseCreateResponse);
        }
        #region Dispose

        /// <summary>
        /// Dispose Method
        /// </summary>
        public void Dispose()
        {
            // Disposing only sets the internal flags; the event board subscription is not removed
            // here.
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Disposes of all memory assigned in this class.
        /// </summary>
        protected void Dispose(Boolean disposing)
        {
            // Second and later calls skip the body.
            if (!_disposed)
            {
                if (disposing)
                {
                    // Clean up referenced objects

                    _done = true;
                }

                _disposed = true;
            }
        }
        #endregion
    }
}
