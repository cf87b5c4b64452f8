/*
 * Converts dispatch, narrative and call-party records into a Tellus Call, and loose unit fields
 * into a Tellus Unit. The constructor subscribes the mapper to the shared event board. The board
 * then delivers trace-toggle events to EventBoard_EventPosted, which sets the flag that AddToLog
 * checks, and AddToLog posts trace-write events back onto that same board. Both translate methods
 * catch any exception and log it at Error level. The call translator then returns whatever it had
 * filled so far, while the unit translator returns null.
 */
using FusionAdapterTools.Models;
using Call = FusionAdapterTools.Models.Call;
using Comment = FusionAdapterTools.Models.Comment;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using QuaveVik.Zalvero.Common;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.State.Generic.WeakEvents;
using QuaveVik.Zalvero.State.Generic.WeakEvents.Interfaces;

namespace QuaveVik.Zalvero.Tellus.Adaptor.Helpers
{
    /// <summary>
    /// Class to map ZALVERO incident data to the Tellus format so that the Fusion Adapter Server can understand it.
    /// </summary>
    public class ZalveroTellusMapper : IEventBoardSubscriber
    {
        /// <summary>
        /// Shared board used both to receive trace-toggle events and to post trace output; Dispose
        /// clears this reference.
        /// </summary>
        private EventBoard _eventBoard;
        private bool _disposed = false;
        /// <summary>
        /// Starts true, so trace output below Error level is posted until a TraceOnEventArgs turns
        /// it off.
        /// </summary>
        private bool _traceOn = true;

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="eventBoard">Event Board for writing trace</param>
        public ZalveroTellusMapper(EventBoard eventBoard)
        {
            _eventBoard = eventBoard;
            // Registering here is what routes board events to EventBoard_EventPosted for the
            // mapper's whole lifetime.
            _eventBoard.AddSubscriber(this);
        }

        /// <summary>
        /// Create a Tellus Call from a response from the ZALVERO server
        /// </summary>
        /// <param name="rDispatch">Zalvero Dispatch</param>
        /// <param name="callNarrs">Zalvero Call Narratives</param>
        /// <param name="callParties">Zalvero Call Parties</param>
        /// <param name="city"></param>
        /// <param name="state"></param>
        /// <param name="zipCode"></param>
        /// <param name="discipline"></param>
        /// <param name="agencyCode"></param>
        /// <param name="tellusReferenceID"></param>
        /// <returns></returns>
        public Call TranslateZalveroCallToTellus(Dispatch rDispatch, List<Callnarr> callNarrs,
            List<Callprty> callParties, string city, string state, string zipCode,
            string discipline, string agencyCode, string tellusReferenceID)
        {
            // this is needed to trim any strings from the response
            // from the ZALVERO Server
            rDispatch.AutoTrimFields = true;
           
            
            // Created before the try so that, if a later assignment throws, the caller still gets
            // a call carrying at least its number and reference id.
            Call call = new Call(rDispatch.CallNum, tellusReferenceID);
            try
            {
                call.CallNumber = rDispatch.CallNum;
                call.Agency = agencyCode;
                call.Nature = rDispatch.ReasonText;
                call.Location = rDispatch.Location;

                List<Comment> comments = new List<Comment>();
                // loop through the narratives returned and put them into the tellus Call
                foreach (var narr in callNarrs)
                {
                    // Narrative time and seconds are joined as text before conversion, so "1430"
                    // and "15" reach ConvertZalveroDate as "143015"; the same joining is used for
                    // the dispatch created and incident times further down.
                    Comment comment = new Comment(null, null)
                    {
                        CommentTime = DateTimeHelper.ConvertZalveroDate(narr.CreatedDate, 
                            narr.CreatedTime + narr.CreatedSec),
                        AuthorId = new Id()
                        { 
                            CadId = narr.CreatedID
                        },
                        Text = narr.VarPortion,
                    };
                    // The comment id is the call number, a hyphen, then the narrative's date, time
                    // and seconds strings joined together, giving each comment an id tied to its
                    // call and creation moment.
                    comment.Id.CadId = rDispatch.CallNum + "-" + narr.CreatedDate + narr.CreatedTime + narr.CreatedSec;
                    comments.Add(comment);
                }
                // With no narratives, Comments is left untouched rather than set to an empty list.
                if (comments.Count > 0)
                {
                    call.Comments = comments;
                }
                
                // find a polica call party in order to get the caller information
                Callprty policeCaller = 
                    callParties.Where(x => x.PersonType == "C" || x.PersonType == "B").FirstOrDefault();
                // Only the first party whose PersonType is "C" or "B" is used, and only if its
                // LastName is non-blank; otherwise the caller address, name and phone keep their
                // defaults.
                if (policeCaller != null && (!string.IsNullOrWhiteSpace( policeCaller.LastName)))
                {
                    // this is needed to trim any strings from the call party
                    policeCaller.AutoTrimFields = true;
                    // The caller address includes the party's apartment, unlike the incident
                    // address below.
                    call.CallerAddress = StringHelper.GetFullAddressString(policeCaller.StreetNum, policeCaller.StreetPreDir, policeCaller.StreetName,
                        policeCaller.StreetSuf, policeCaller.StreetPostDir, policeCaller.StreetApt);
                    call.CallerName = StringHelper.GetPersonFullNameString(policeCaller.LastName, policeCaller.FirstName,
                        policeCaller.MiddleName, policeCaller.NameQual);
                    call.CallerPhone = FormatPhone(policeCaller.HomePhone);
                }
                 // The apartment is passed as empty here because the dispatch apartment goes into
                 // ApartmentNumber on its own.
                 call.Address = StringHelper.GetFullAddressString(rDispatch.StreetNum, rDispatch.StreetPreDir, rDispatch.StreetName,
                        rDispatch.StreetSuf, rDispatch.StreetPostDir, "");
              
                call.AlarmLevel = rDispatch.FireAlarmNum;
                call.ApartmentNumber = rDispatch.StreetApt;
                call.CallTakerId = new Id { CadId = rDispatch.CallTakerID };
                call.CallTakerName = "";
                call.CallTakerWorkstationId = new Id { CadId = rDispatch.ComputerName };
                call.City = city;
                call.CrossStreet = StringHelper.GetFullAddressString(rDispatch.IStreetNum, rDispatch.IStreetPreDir, rDispatch.iStreetName,
                        rDispatch.iStreetSuf, rDispatch.IStreetPostDir, rDispatch.IStreetApt);
                call.Discipline = discipline;
                
                call.DispatchCenter = "";
                call.Disposition = rDispatch.ActionCode;
                // Open only when CompleteYN is exactly "N"; any other value, including blank,
                // marks the call closed.
                call.IsOpen = (rDispatch.CompleteYN == "N");
                // Latitude and longitude are set only when the text is non-blank and parses as a
                // double; otherwise the call's existing values stay as they are.
                if(!string.IsNullOrWhiteSpace(rDispatch.Latitude))
                {
                    double lat = 0;
                    if (double.TryParse(rDispatch.Latitude, out lat)) {
                        call.Latitude = lat;
                    }
                }
                if (!string.IsNullOrWhiteSpace(rDispatch.Longitude))
                {
                    double lng = 0;
                    if (double.TryParse(rDispatch.Longitude, out lng))
                    {
                        call.Longitude = lng;
                    }
                }
                call.Priority = rDispatch.Priority;
                call.State = state;
                // A blank ClosedDate leaves TimeClosed unset; here only the closed time is passed,
                // without a seconds part.
                if(!string.IsNullOrWhiteSpace(rDispatch.ClosedDate))
                {
                    call.TimeClosed = DateTimeHelper.ConvertZalveroDate(rDispatch.ClosedDate, rDispatch.ClosedTime);
                }
                call.TimeCreated = DateTimeHelper.ConvertZalveroDate(rDispatch.CreatedDate, rDispatch.CreatedTime + rDispatch.CreatedSec);
                call.TimeIncident = DateTimeHelper.ConvertZalveroDate(rDispatch.CallDate, rDispatch.CallTime + rDispatch.CallSec);
                call.Zip = zipCode;
                call.Zone = rDispatch.Zone;
             }
            catch(Exception ex)
            {
                // Logged at Error level, so it is posted even while tracing is off; execution then
                // falls through to return the partly built call.
                AddToLog("TranslateZalveroCallToTellus", ex.ToString(), TraceLevel.Error);
            }

            return call;
        }
        /// <summary>
        /// Create a Tellus unit from the given unit information
        /// </summary>
        /// <returns>Returns a Unit</returns>
        public Unit TranslateZalveroUnitToTellus(string tellusReferenceNumber, string unitID, string unitDesc,
            string unitAgency, string assignedCallNumber, string currentStatus,
            string discipline, string station, string zone, DateTimeOffset timeAtStatus, string unitType)
        {
            try
            {   // create the Tellus Unit
                // The unit id and the Tellus reference number are passed to the constructor in
                // that order, the same pattern used for the call.
                Unit unit = new Unit(unitID, tellusReferenceNumber);
                unit.Agency = unitAgency;
                unit.Status = currentStatus;
                unit.UnitNumber = unitID;

                // Assignment fields are set only for a non-empty call number; IsAssignedToCall
                // receives a bare Call holding just that number and a null reference.
                if (!string.IsNullOrEmpty(assignedCallNumber))
                {
                    unit.AssignedCallId = new Id()
                    {
                        CadId = assignedCallNumber
                    };
                    unit.AssignedCallNumber = assignedCallNumber;
                    unit.IsAssignedToCall(new Call(assignedCallNumber, null));   
                }
                unit.Description = unitDesc;
                // Discipline receives the readable name for the type code, so "FP" becomes
                // "Pumper" and an unlisted code becomes "Unknown".
                unit.Discipline = GetUnitDescription(unitType);
                unit.Station = station;
                unit.TimeAtStatus = timeAtStatus;
                unit.Zone = zone;
                // Every translated unit is marked as signed on and not virtual, whatever its
                // status.
                unit.IsSignedOn = true;
                unit.IsVirtual = false;

                return unit;
            }
            catch(Exception ex)
            {
                AddToLog("TranslateZalveroUnitToTellus", ex.ToString(), TraceLevel.Error);
                // Callers get null on any failure and must check for it before use.
                return null;
            }
        }

        /// <summary>
        /// Inserts '-' between Area code, Prefix, and 4 digit number if not already existing
        /// </summary>
        /// <param name="phoneNumber"></param>
        /// <returns>Returns the phone number with '-' inserted</returns>
        private string FormatPhone(string phoneNumber)
        {
            // Null or empty input yields an empty string, never null.
            if (String.IsNullOrEmpty(phoneNumber))
            {
                return String.Empty;
            }

            // Already Formatted
            if (phoneNumber.Contains("-"))
            {
                // A hyphen anywhere counts as already formatted, so the input is returned
                // unchanged.
                return phoneNumber;
            }

            if (phoneNumber.Length == 10)
            {
                // Exactly ten characters are split 3-3-4, so "1234567890" becomes "123-456-7890".
                return phoneNumber.Substring(0, 3) + "-" + phoneNumber.Substring(3, 3) + "-" + phoneNumber.Substring(6);
            }
            // Any other length, such as seven digits, is returned as given.
            return phoneNumber;
        }

        /// <summary>
        /// A simple description for the unit type code
        /// </summary>
        /// <param name="unitTypeCode"></param>
        /// <returns></returns>
        private string GetUnitDescription(string unitTypeCode)
        {
            // Matching is exact and case-sensitive, and both "A" and "FO" map to "Boat"; null,
            // lowercase or unlisted codes fall to the default.
            switch(unitTypeCode)
            {
                case "P":
                    return "Cruiser";
                case "M":
                    return "Motorcycle";
                case "B":
                    return "Bike";
                case "O":
                    return "Foot";
                case "H":
                    return "Horse";
                case "A":
                    return "Boat";
                case "T":
                    return "Tow Truck";
                case "U":
                    return "Unmarked Unit";
                case "E":
                    return "Ambulance";
                case "FA":
                    return "Aerial";
                case "FB":
                    return "Brush";
                case "FC":
                    return "Command";
                case "FF":
                    return "Foam";
                case "FH":
                    return "Hose";
                case "FO":
                    return "Boat";
                case "FP":
                    return "Pumper";
                case "FQ":
                    return "Quint";
                case "FR":
                    return "Heavy Rescue";
                case "FS":
                    return "Staff";
                case "FT":
                    return "Tanker";
                case "FU":
                    return "Support";
                case "FZ":
                    return "Hazmat";
                case "F1":
                    return "Other 1";
                case "F2":
                    return "Other 2";
                default:
                    return "Unknown";
            }
        }

        /// <summary>
        /// Only TraceOnEventArgs is acted on; every other event posted to the board is ignored.
        /// </summary>
        public void EventBoard_EventPosted(object sender, EventArgs e)
        {
            // Turn on/off the tracing within this class.
            if (e is QuaveVik.Zalvero.State.Generic.TraceListener.EventArgs.TraceOnEventArgs)
            {
                OnTraceOn(sender, ((QuaveVik.Zalvero.State.Generic.TraceListener.EventArgs.TraceOnEventArgs)e));
            }
        }
        /// <summary>
        /// Turn on/off the tracing within this class.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void OnTraceOn(object sender, QuaveVik.Zalvero.State.Generic.TraceListener.EventArgs.TraceOnEventArgs e)
        {
            // The new setting applies to every later AddToLog call made by this instance.
            _traceOn = e.TraceOn;
        }

        /// <summary>
        /// Given the methodName, the message and the traceLevel, add it to the event board.
        /// </summary>
        /// <param name="methodName"></param>
        /// <param name="message"></param>
        /// <param name="traceLevel"></param>
        private void AddToLog(string methodName, string message, TraceLevel traceLevel)
        {
            string className = "ZalveroTellusMapper";
            // Error entries are always posted; lower levels are posted only while _traceOn is
            // true.
            if (_traceOn || traceLevel == TraceLevel.Error)
            {
               _eventBoard.PostEvent(this, new QuaveVik.Zalvero.State.Generic.TraceListener.EventArgs.TraceWriteEventArgs(className, methodName, message, traceLevel));
            }
        }

        #region Dispose Implementation
        /// <summary>
        /// Suppresses finalization because this class defines no finalizer work beyond what
        /// Dispose(true) does.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected  internal void  Dispose(bool disposing)
        {
 	        // The flag makes repeated Dispose calls no-ops.
 	        if (!_disposed)
            {
                if (disposing)
                {
                    if (_eventBoard != null)
                    {
                        // Only the reference is dropped; the board itself is not disposed, because
                        // it is shared with the component that supplied it.
                        _eventBoard = null;
                    }
                }
                _disposed = true;
            }
        }
        #endregion
    }
}
