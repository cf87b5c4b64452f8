/*
 * Searches stored query requests and their responses over a range of days and a list of officer
 * IDs, keeping records that pass a set of text filters. Callers fill the filter properties, then
 * call FindRequests or FindResponses; both walk every day from StartDate to EndDate for each
 * non-empty officer ID and run each candidate request through AddThisRecord. FindResponses reaches
 * the request behind each response through its agency and correlation IDs before filtering, so
 * responses are judged by their request's content. Errors are posted to the event board as trace
 * events rather than thrown, and whatever results were gathered so far are returned.
 */
using System;
using System.Collections.Generic;
using QuaveVik.Zalvero.Messaging.Common.WeakEvents.Interfaces;
using QuaveVik.Zalvero.Messaging.Common.TraceLog.EventArgs;
using QuaveVik.Zalvero.Messaging.Common.WeakEvents;
using QuaveVik.Zalvero.Common;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Common.DataAccess;
using QuaveVik.Zalvero.Messaging.Common.DataAccess.COMMON.Helpers;
using QuaveVik.Zalvero.Messaging.Common.Utils.COMMON;

namespace QuaveVik.Zalvero.Messaging.Common.DataAccess.COMMON
{
    public class SearchList
    {

        private Boolean _traceOn = false;
        private EventBoard _eventBoard;
        private StQryReq _stQryReq;
        private StQryReqDALC _stQryReqDal;
        private StQryRsp _stQryRsp;
        private StQryRspDALC _stQryRspDal;
        private Utils.COMMON.Utils _utils;
        private Boolean includeResponse = false;
        private Boolean bopReport = false;
        /// <summary>
        /// Both dates default to the moment of construction, and only their Date parts bound the
        /// search, so a default instance searches the current day only.
        /// </summary>
        private DateTime startDate = DateTime.Now;
        private DateTime endDate = DateTime.Now;
        /// <summary>
        /// Empty or null entries in this list are skipped by both searches; an empty list yields no
        /// results.
        /// </summary>
        private List<string> officerIDs = new List<string>();
        private string registration = string.Empty;
        private string lastName = string.Empty;
        private string scanFor = string.Empty;
        private string searchID = string.Empty;
        private List<String> phantomGroups = new List<String>();

        public SearchList(){}

        /// <summary>
        /// Use this constructor before searching. FindRequests and FindResponses read _utils before
        /// entering their try blocks, and the parameterless constructor leaves both it and
        /// _eventBoard null.
        /// </summary>
        public SearchList(EventBoard eventBoard, Boolean traceOn)
        {
            _traceOn = traceOn;
            _eventBoard = eventBoard;
            _utils = new Utils.COMMON.Utils(_eventBoard,"");
        }

        public DateTime StartDate
        {
            get { return startDate; }
            set { startDate = value; }
        }

        public DateTime EndDate
        {
            get { return endDate; }
            set { endDate = value; }
        }

        public Boolean IncludeResponse
        {
            get { return includeResponse; }
            set { includeResponse = value; }
        }

        public List<String> OfficerIDs
        {
            get { return officerIDs; }
            set { officerIDs = value; }
        }

  
        public string Registration
        {
            get { return registration; }
            set { registration = value; }
        }

        public string LastName
        {
            get { return lastName; }
            set { lastName = value; }
        }

        public Boolean BopReport
        {
            get { return bopReport; }
            set { bopReport = value; }
        }

        public string ScanFor
        {
            get { return scanFor; }
            set { scanFor = value; }
        }

        public string SearchID
        {
            get { return searchID; }
            set { searchID = value; }
        }

        public List<string> PhantomGroups
        {
            get { return phantomGroups; }
            set { phantomGroups = value; }
        }


        /// <summary>
        /// Returns every request created on each day of the range for each listed officer that
        /// AddThisRecord accepts. Example: StartDate Monday 10:00 and EndDate Wednesday 09:00 with
        /// two officer IDs gives the days Monday, Tuesday and Wednesday, so six GetList lookups.
        /// The last day is never excluded by time of day, because only Date parts are compared. If
        /// StartDate falls after EndDate, the loop never runs and the list is empty.
        /// </summary>
        public List<StQryReq> FindRequests()
        {
            List<StQryReq> returnValue = new List<StQryReq>();
            // The data access object and the key record live in instance fields for this call and
            // are released in the finally block. Two overlapping searches on one instance would
            // therefore share and release each other's objects.
            _stQryReqDal = new StQryReqDALC(_utils.QuasaLin.DataFilePath("STQRYREQ"), "ZALVERO", true);
            _stQryReq = new StQryReq();
            try
            {
                for (DateTime day = startDate; day.Date <= endDate.Date; day = day.AddDays(1))
                {
                    foreach (string ID in officerIDs)
                    {
                        if (!string.IsNullOrEmpty(ID))
                        {
                            // The same key record object is reused for every lookup, so tClearRec
                            // runs before the key fields are set for each officer and day.
                            _stQryReq.tClearRec();
                            _stQryReq.CreatedDate = DateTimeHelper.ConvertToZalveroDate(day);
                            _stQryReq.CreatedTime = "";
                            _stQryReq.CreatedSec = "";
                            _stQryReq.StateORIFrom = "";
                            _stQryReq.OfficerId = ID;
                            foreach (StQryReq request in _stQryReqDal.GetList(_stQryReq, 4))
                            {
                                if (AddThisRecord(request, ID))
                                {
                                    returnValue.Add(request);
                                }                                
                            }
                        }                        
                    }
                }

            }
            catch (Exception eX)
            {
                // A failure ends the whole search. Requests already added stay in the returned
                // list, so only the trace event tells a partial result apart from a complete one.
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("SearchList", "FindRequests - Exception", eX.ToString(), System.Diagnostics.TraceLevel.Error));

            }
            finally
            {
                if (_stQryReqDal != null)
                {
                    _stQryReqDal.Dispose();
                    _stQryReqDal = null;
                }
                if (_stQryReq != null)
                {
                    _stQryReq = null;
                }
            }


            return returnValue;
        }


        /// <summary>
        /// Returns responses created on each day for each listed officer. A response is kept only
        /// when its originating request can be loaded and AddThisRecord accepts that request. A
        /// response whose request lookup fails is dropped without a trace.
        /// </summary>
        public List<StQryRsp> FindResponses()
        {
            List<StQryRsp> returnValue = new List<StQryRsp>();
            _stQryRspDal = new StQryRspDALC(_utils.QuasaLin.DataFilePath("STQRYRSP"), "ZALVERO", true);
            _stQryReqDal = new StQryReqDALC(_utils.QuasaLin.DataFilePath("STQRYREQ"), "ZALVERO", true);
            _stQryRsp = new StQryRsp();
            try
            {
                for (DateTime day = startDate; day.Date <= endDate.Date; day = day.AddDays(1))
                {
                    foreach (string ID in officerIDs)
                    {
                        if (!string.IsNullOrEmpty(ID))
                        {
                            // One request object serves as the lookup key for every response of
                            // this officer and day. tClearRec runs before each lookup, and then
                            // only AgencyId and CorrelationId are assigned.
                            StQryReq request = new StQryReq();
                            _stQryRsp.tClearRec();
                            _stQryRsp.OfficerId = ID;
                            _stQryRsp.CreatedDate = DateTimeHelper.ConvertToZalveroDate(day);
                            foreach (StQryRsp record in _stQryRspDal.GetList(_stQryRsp, 1))
                            {

                                request.tClearRec();
                                request.AgencyId = record.AgencyId;
                                request.CorrelationId = record.CorrelationId;
                                // Get receives request by ref, and AddThisRecord then inspects
                                // whatever request holds after the call.
                                if ((_stQryReqDal.Get(ref request, 0))) 
                                {
                                    if (AddThisRecord(request, ID)) returnValue.Add(record);
                                }
                            }
                        }
                    }
                }

            }
            catch (Exception eX)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("SearchList", "FindResponses - Exception", eX.ToString(), System.Diagnostics.TraceLevel.Error));

            }
            finally
            {
                // Both data access objects are disposed here whether the search finished or
                // failed.
                if (_stQryRspDal != null)
                {
                    _stQryRspDal.Dispose();
                    _stQryRspDal = null;
                }
                if (_stQryReqDal != null)
                {
                    _stQryReqDal.Dispose();
                    _stQryReqDal = null;
                }
                if (_stQryRsp != null)
                {
                    _stQryRsp = null;
                }
            }


            return returnValue;
        }


        /// <summary>
        /// Decides whether a request matches, returning true at the first test that passes. The
        /// tests run in order: the officer ID equals the trimmed OfficerId; Registration appears in
        /// VarPortion when it holds .LIC or .TXTLIC; LastName appears when it holds .NAM or
        /// .TXTNAM; then ScanFor appears anywhere in VarPortion. Empty filter values are skipped.
        /// Example: with Registration ABC123, a VarPortion containing .LIC and ABC123 is accepted
        /// even when the officer ID test fails.
        /// </summary>
        private Boolean AddThisRecord(StQryReq request, string ID)
        {
            Boolean returnValue = false;
            try
            {
                ValueComparer valueComparer = new ValueComparer();
                if (!string.IsNullOrEmpty(ID))
                {
                    Boolean found = valueComparer.Equals(ID, request.OfficerId.Trim());
                    returnValue = found;
                    if (found)
                    {
                        return true;
                    }

                }
                // Registration is tested only in records whose VarPortion carries one of these
                // markers. A registration appearing elsewhere can still be accepted by the ScanFor
                // test below.
                if ((request.VarPortion.Contains(".LIC")) || (request.VarPortion.Contains(".TXTLIC")))
                {

                    if (!string.IsNullOrEmpty(Registration))
                    {
                        Boolean found = request.VarPortion.Contains(Registration);
                        returnValue = found;
                        if (found)
                        {
                            return true;
                        }

                    }

                }

                if ((request.VarPortion.Contains(".NAM")) || (request.VarPortion.Contains(".TXTNAM")))
                {
                    if (!string.IsNullOrEmpty(LastName))
                    {

                        Boolean found = request.VarPortion.Contains(LastName);
                        returnValue = found;
                        if (found)
                        {
                            return true;
                        }
                    }

                }

                // ScanFor is a plain substring test over the whole VarPortion with no marker
                // needed. Contains is case-sensitive, so abc does not find ABC.
                if (!string.IsNullOrEmpty(ScanFor))
                {
                    Boolean found = request.VarPortion.Contains(ScanFor);
                    returnValue = found;
                    if (found)
                    {
                        return true;
                    }

                }

            }
            catch (Exception eX)
            {
                // An exception, for example from a null VarPortion or OfficerId, is traced and the
                // record is rejected.
                _eventBoard.PostEvent(this, new QuaveVik.Zalvero.Messaging.Common.TraceLog.EventArgs.TraceWriteEventArgs("SearchList", "AddThisRecord - Exception", eX.ToString(), System.Diagnostics.TraceLevel.Error));
            }

            // Reaching this line means no test passed, so the result is false.
            return returnValue;




        }

    }
}
