/*
 * Searches the query request and query response data files for records within a date range, by
 * officer and by free-text criteria that callers set through the properties before calling a
 * finder. Each finder walks the data day by day, or backwards through an index, builds its
 * data-access objects in the shared fields and sets those fields to null in finally, so
 * overlapping calls on one instance would overwrite each other's state. Requests are filtered
 * through AddThisRecord, which accepts a record on an officer match or on a registration,
 * last-name or free-text substring. Exceptions are posted to the event board as error traces, and
 * the finder returns whatever it had gathered up to that point.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using QuaveVik.Zalvero.Common;
using QuaveVik.Zalvero.Common.DataAccess;
using QuaveVik.Zalvero.State.Generic.CommonUtils.COMMON;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.State.Generic.TraceListener.EventArgs;
using QuaveVik.Zalvero.State.Generic.WeakEvents;
using QuaveVik.Zalvero.State.Generic.DataAccess.COMMON.Helpers;

#endregion

namespace QuaveVik.Zalvero.State.Generic.DataAccess.COMMON
{
    public class SearchList
    {
        #region Fields

        private bool _traceOn;
        private EventBoard _eventBoard;

        /// <summary>
        /// Shared request record: it is the search key in every request finder and, in the paged
        /// FindRequests, also the cursor buffer that each GetPrevious call refills.
        /// </summary>
        private StQryReq _stQryReq;
        /// <summary>
        /// These data-access objects live for one finder call only. Each finder creates them on
        /// entry and clears the fields in finally.
        /// </summary>
        private StQryReqDALC _stQryReqDal;

        private StQryRsp _stQryRsp;
        private StQryRspDALC _stQryRspDal;
        /// <summary>
        /// Both dates default to the moment of construction. The day loops compare only the Date
        /// part, so the time of day never changes which days are visited.
        /// </summary>
        private DateTime startDate = DateTime.Now;
        private DateTime endDate = DateTime.Now;
        /// <summary>
        /// Each non-empty entry drives one keyed lookup per day in the list-based finders, and null
        /// or empty entries are skipped. The paged FindRequests ignores this list and takes its
        /// officer filter from its parameters.
        /// </summary>
        private List<string> officerIDs = new List<string>();
        /// <summary>
        /// Registration, lastName and scanFor are the text criteria of AddThisRecord. An empty
        /// value means that test is skipped.
        /// </summary>
        private string registration = string.Empty;
        private string lastName = string.Empty;
        private bool includeResponse = false;
        private bool bopReport = false;
        private string scanFor = string.Empty;
        private string searchID = string.Empty;
        private List<string> phantomGroups = new List<string>();

        private Utils _utils;

        #endregion Fields

        #region Constructors

        /// <summary>
        /// Constructor
        /// </summary>
        public SearchList()
        {
        }

        /// <summary>
        /// Constructor with Utils object
        /// </summary>
        public SearchList(Utils utils, EventBoard eventBoard, bool traceOn)
        {
            // This constructor is the only place that sets _utils and _eventBoard, and every
            // finder uses both. The parameterless constructor leaves them null.
            _traceOn = traceOn;
            _eventBoard = eventBoard;
            _utils = utils;
        }



        #endregion Constructors

        #region Properties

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

        public bool IncludeResponse
        {
            get { return includeResponse; }
            set { includeResponse = value; }
        }


        /// <summary>
        /// The getter returns the live list, so callers can add IDs in place as well as replace the
        /// whole list.
        /// </summary>
        public List<string> OfficerIDs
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
        
        public bool BopReport
        {
            get { return bopReport; }
            set { bopReport = value; }
        }

        public string ScanFor
        {
            get { return  scanFor; }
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

        #endregion Properties

        #region Private Method Area

        /// <summary>
        /// Query request record
        /// </summary>
        /// <returns></returns>
        public List<StQryReq> FindRequests(string offID, string otherOfficerIDs, string searchPhantomGroup, int startRec, int endRec, bool forMobile, ref int totalRecCount)
        {
            // Walks index 4 backwards from the day after EndDate down to StartDate and keeps
            // records that pass the officer, phantom-group and text filters. Only the startRec-th
            // to endRec-th matches are returned, while totalRecCount receives the number of all
            // matches.
            List<StQryReq> requests = new List<StQryReq>();
            try
            {
                // Created inside the try, so a failure opening the request file is posted as a
                // trace and an empty list is returned.
                _stQryReqDal = new StQryReqDALC(_utils.QuasaLin.DataFilePath("STQRYREQ"),
                                                             "ZALVERO",
                                                             true,
                                                             BtrFileMode.Normal,
                                                             -1,
                                                             " ");

                _stQryReq = new StQryReq();

                int curCount = 0;

                bool addThisOne = false;
                bool needChecking = false;

                // Clearing first leaves every key field that is not set below blank instead of
                // keeping values from an earlier record.
                _stQryReq.tClearRec();

                if (_utils.QuasaLin.Depart.StatePoliceYN == "Y")
                    {
                        // The seek record carries the agency looked up for offID, together with
                        // the date fields set below.
                        _stQryReq.AgencyId = _utils.GetAgencyOfOfficer(offID, false);
                    }
                        else
                        {
                        _stQryReq.AgencyId = _utils.GetAgencyOfOfficer(offID, false);
                    }

                // The scan starts from the day after EndDate, so every record of the end day lies
                // at or below the seek key. EndDate itself is left as set.
                DateTime seekDate = endDate.AddDays(1);

                // StartDate is converted to the same date form as CreatedDate, then turned into an
                // integer below to serve as the lower bound of the walk.
                string startDateString = DateTimeHelper.ConvertToZalveroDate(startDate);

                // With no text criterion set, AddThisRecord is skipped. Called with an empty ID
                // and all criteria empty, it would return false and drop every record.
                if (string.IsNullOrEmpty(registration) && string.IsNullOrEmpty(lastName) && string.IsNullOrEmpty(scanFor))
                {
                    needChecking = false;
                }
                else
                {
                    needChecking = true;
                }

                _stQryReq.CreatedDate = DateTimeHelper.ConvertToZalveroDate(seekDate);
                _stQryReq.CreatedTime = "";
                _stQryReq.CreatedSec = "";
                _stQryReq.StateORIFrom = "";

                short indexTo = 4;

                // Positions on the greatest index-4 key not above the seek key. LastStatus reports
                // whether a record was read, and the loop checks it before using the record.
                _stQryReqDal.GetLessOrEqual(ref _stQryReq, indexTo);

                bool found = true;
                
                // Convert.ToInt32 needs an all-digit date string; any other string throws and the
                // search ends in the catch. The loop bound also relies on these integers rising
                // with the date.
                int startDateInt = Convert.ToInt32(startDateString);

                // Stops at the first failed read or at the first record dated before StartDate.
                while ((_stQryReqDal.LastStatus == BtrStatus.Success) && (Convert.ToInt32(_stQryReq.CreatedDate) >= startDateInt) && (found != false))
                {
                    addThisOne = true;

                    // An empty otherOfficerIDs keeps only offID's own records, and "ALL Officers"
                    // keeps every officer. Any other value is a comma-terminated list: with
                    // "A12,B7," a record for officer B7 is kept because "B7," occurs in it, while
                    // C3 is dropped. The last ID needs its trailing comma as well.
                    switch (otherOfficerIDs)
                    {
                        case "":
                            if (_stQryReq.OfficerId.Trim() != offID.Trim())
                            {
                                addThisOne = false;
                            }
                            break;
                        case "ALL Officers":
                            break;
                        default:
                            if (!otherOfficerIDs.Contains(_stQryReq.OfficerId.Trim() + ","))
                            {
                                addThisOne = false;
                            }
                            break;
                    }

                    // The phantom-group test runs only when a group was asked for and the record
                    // is still kept. The record's group is trimmed, but searchPhantomGroup is
                    // compared exactly as given.
                    if (!string.IsNullOrEmpty(searchPhantomGroup))
                    {
                        if (addThisOne)
                        {
                            if (_stQryReq.PhantomGroup.Trim() == searchPhantomGroup)
                            {
                                addThisOne = true;
                            }
                            else
                            {
                                addThisOne = false;
                            }
                        }
                    }

                    if (needChecking)
                    {
                        if (addThisOne)
                        {
                            // The empty ID skips AddThisRecord's officer test, so only the
                            // registration, last-name and free-text tests decide here.
                            addThisOne = AddThisRecord(_stQryReq, "");
                        }
                    }

                    if (addThisOne)
                    {
                        // curCount numbers every match, not just the returned ones, so at the end
                        // it is the total used for paging.
                        curCount++;

                        // The window is 1-based and inclusive: startRec 11 and endRec 20 keep the
                        // 11th to 20th matches. When startRec is above endRec nothing is returned,
                        // but counting still goes on.
                        if ((curCount >= startRec) && (curCount <= endRec))
                        {
                            StQryReq newRequest = new StQryReq();
                            // A clone is needed because _stQryReq is passed by ref to GetPrevious
                            // and refilled with the next record. Adding it directly would leave
                            // every list entry as that one object.
                            newRequest.tClone(_stQryReq);
                            requests.Add(newRequest);
                        }
                    }

                    // Steps to the previous, lower key on index 4, which moves the walk toward
                    // StartDate.
                    _stQryReqDal.GetPrevious(ref _stQryReq, indexTo);
                }

                // Reached only when no exception occurred. After a failure, the caller's
                // totalRecCount keeps the value it passed in.
                totalRecCount = curCount;
            }
            catch (Exception e)
            {
                // The failure is only posted as a trace. The caller still gets the matches
                // collected before it.
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("SearchList", "FindRequests - Exception", e.ToString(), System.Diagnostics.TraceLevel.Error));
            }
            finally
            {
                if (_stQryReqDal != null)
                {
                    _stQryReqDal = null;
                }
                if (_stQryReq != null)
                {
                    _stQryReq = null;
                }
            }

            return requests;
        }

        /// <summary>
        /// Query request record
        /// </summary>
        /// <returns></returns>
        public List<StQryReq> FindRequests()
        {
            // Visits every day from StartDate to EndDate inclusive and, for each non-empty ID in
            // OfficerIDs, fetches that officer's requests for the day on index 4, keeping those
            // that AddThisRecord accepts. Results come in day order, then in OfficerIDs order.
            List<StQryReq> requests = new List<StQryReq>();
            // Created before the try, so a failure opening the file reaches the caller instead of
            // being posted as a trace.
            _stQryReqDal = new StQryReqDALC(_utils.QuasaLin.DataFilePath("STQRYREQ"),
                                                         "ZALVERO",
                                                         true,
                                                         BtrFileMode.Normal,
                                                         -1,
                                                         " ");

            _stQryReq = new StQryReq();

            try
            {
                //
                // Traverse the dates
                //
                for (DateTime currentDate = startDate; currentDate.Date <= endDate.Date; currentDate = currentDate.AddDays(1))
                {

                    // An empty OfficerIDs list, or a StartDate later than EndDate, returns an
                    // empty list without any lookup.
                    foreach (string thisOfficerID in officerIDs)
                    {
                        if (!string.IsNullOrEmpty(thisOfficerID))
                        {
                            // Cleared on each pass so that fields from the previous day or officer
                            // do not stay in the key.
                            _stQryReq.tClearRec();
                            _stQryReq.CreatedDate = DateTimeHelper.ConvertToZalveroDate(currentDate);
                            _stQryReq.CreatedTime = "";
                            _stQryReq.CreatedSec = "";
                            _stQryReq.StateORIFrom = "";
                            _stQryReq.OfficerId = thisOfficerID;

                            short indexTo = 4;

                            //
                            // Once we get a list of the StQryReq records in this particular day
                            // we will need to then go and get the response.
                            //
                            foreach (StQryReq request in _stQryReqDal.GetList(_stQryReq, indexTo))
                            {
                                // Because a non-empty ID is passed, a request whose OfficerId
                                // equals it case-insensitively, once trailing spaces are removed,
                                // is accepted before any text test.
                                if (AddThisRecord(request, thisOfficerID))
                                {
                                    requests.Add(request);
                                }
                            }
                        }
                    }
                }
            }

            catch (Exception e)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("SearchList", "FindRequests - Exception", e.ToString(), System.Diagnostics.TraceLevel.Error));
            }
            finally
            {
                if (_stQryReqDal != null)
                {
                    _stQryReqDal = null;
                }
                if (_stQryReq != null)
                {
                    _stQryReq = null;
                }
            }

            return requests;
        }

        /// <summary>
        /// Query request record
        /// </summary>
        /// <returns></returns>
        public List<StQryRsp> FindResponses(string correlationID)
        {
            // Uses the same day-by-officer walk as FindRequests(), but over responses on index 1,
            // keyed by officer and created date. It keeps those whose trimmed CorrelationId equals
            // the trimmed correlationID.
            List<StQryRsp> responses = new List<StQryRsp>();
            // Both data-access objects are created before the try, so a failure opening either
            // file reaches the caller.
            _stQryReqDal = new StQryReqDALC(_utils.QuasaLin.DataFilePath("STQRYREQ"),
                                                         "ZALVERO",
                                                         true,
                                                         BtrFileMode.Normal,
                                                         -1,
                                                         " ");

            _stQryRspDal = new StQryRspDALC(_utils.QuasaLin.DataFilePath("STQRYRSP"),
                                                         "ZALVERO",
                                                         true,
                                                         BtrFileMode.Normal,
                                                         -1,
                                                         " ");
            _stQryRsp = new StQryRsp();

            try
            {
                // Traverse the dates
                for (DateTime currentDate = startDate; currentDate.Date <= endDate.Date; currentDate = currentDate.AddDays(1))
                {
                    foreach (string thisOfficerID in officerIDs)
                    {
                        if (!string.IsNullOrEmpty(thisOfficerID))
                        {
                            // The reused key record is reset before the officer and date are set,
                            // so only those two fields form the key.
                            _stQryRsp.tClearRec();
                            _stQryRsp.OfficerId = thisOfficerID;
                            _stQryRsp.CreatedDate = DateTimeHelper.ConvertToZalveroDate(currentDate);

                            //
                            // Once we get a list of the StQryRsp records in this particular day
                            // we will need to then go and get the request.
                            //
                            foreach (StQryRsp response in _stQryRspDal.GetList(_stQryRsp, 1))
                            {
                                // The match is exact and case-sensitive after trimming both sides.
                                // A null correlationID throws at the first response compared, and
                                // the list gathered so far is returned after the trace.
                                if (response.CorrelationId.Trim() == correlationID.Trim())
                                {
                                    responses.Add(response);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("SearchList", "FindResponses - Exception", e.ToString(), System.Diagnostics.TraceLevel.Error));
            }
            finally
            {
                if (_stQryRspDal != null) {; _stQryRspDal = null; }
                if (_stQryReqDal != null) {; _stQryReqDal = null; }
                if (_stQryRsp != null) {; _stQryRsp = null; }
            }

            return responses;
        }

        /// <summary>
        /// Query request record
        /// </summary>
        /// <returns></returns>
        public List<StQryRsp> FindResponses()
        {
            // Walks days and officers like FindResponses(string), but keeps a response only when
            // its matching request can be read and passes AddThisRecord with that officer's ID.
            List<StQryRsp> responses = new List<StQryRsp>();
            _stQryReqDal = new StQryReqDALC(_utils.QuasaLin.DataFilePath("STQRYREQ"),
                                                         "ZALVERO",
                                                         true,
                                                         BtrFileMode.Normal,
                                                         -1,
                                                         " ");

            _stQryRspDal = new StQryRspDALC(_utils.QuasaLin.DataFilePath("STQRYRSP"),
                                                         "ZALVERO",
                                                         true,
                                                         BtrFileMode.Normal,
                                                         -1,
                                                         " ");
            _stQryRsp = new StQryRsp();

            try
            {
                // Traverse the dates
                for (DateTime currentDate = startDate; currentDate.Date <= endDate.Date; currentDate = currentDate.AddDays(1))
                {
                    // Info traces are posted for every day, officer and response, so a wide date
                    // range produces many trace events.
                    _eventBoard.PostEvent(this, new TraceWriteEventArgs("SearchList", "FindResponses - currentDate.Date", currentDate.Date.ToString(), System.Diagnostics.TraceLevel.Info));
                    _eventBoard.PostEvent(this, new TraceWriteEventArgs("SearchList", "FindResponses - endDate.Date", endDate.Date.ToString(), System.Diagnostics.TraceLevel.Info));

                    foreach (string thisOfficerID in officerIDs)
                    {
                        if (!string.IsNullOrEmpty(thisOfficerID))
                        {
                            _eventBoard.PostEvent(this, new TraceWriteEventArgs("SearchList", "FindResponses - thisOfficer", thisOfficerID.ToString(), System.Diagnostics.TraceLevel.Info));

                            // One request record per officer, cleared and reused as the lookup key
                            // for each of that officer's responses.
                            StQryReq request = new StQryReq();

                            _stQryRsp.tClearRec();
                            _stQryRsp.OfficerId = thisOfficerID;
                            _stQryRsp.CreatedDate = DateTimeHelper.ConvertToZalveroDate(currentDate);

                            _eventBoard.PostEvent(this, new TraceWriteEventArgs("SearchList", "FindResponses - _stQryRsp.OfficerId", _stQryRsp.OfficerId.ToString(), System.Diagnostics.TraceLevel.Info));
                            _eventBoard.PostEvent(this, new TraceWriteEventArgs("SearchList", "FindResponses - _stQryRsp.CreatedDate", _stQryRsp.CreatedDate.ToString(), System.Diagnostics.TraceLevel.Info));

                            //
                            // Once we get a list of the StQryRsp records in this particular day
                            // we will need to then go and get the request.
                            //
                            foreach (StQryRsp response in _stQryRspDal.GetList(_stQryRsp, 1))
                            {
                                _eventBoard.PostEvent(this, new TraceWriteEventArgs("SearchList", "FindResponses", "foreach (COMMONDATAOBJECTS.StQryRsp response in _stQryRspDal.GetList(_stQryRsp, 1))", System.Diagnostics.TraceLevel.Info));

                                // The lookup on index 0 uses a key built only from the response's
                                // AgencyId and CorrelationId; all other request fields stay
                                // cleared.
                                request.tClearRec();
                                request.AgencyId = response.AgencyId;
                                request.CorrelationId = response.CorrelationId;

                                _eventBoard.PostEvent(this, new TraceWriteEventArgs("SearchList", "FindResponses - request.AgencyId", request.AgencyId.ToString(), System.Diagnostics.TraceLevel.Info));
                                _eventBoard.PostEvent(this, new TraceWriteEventArgs("SearchList", "FindResponses - request.CorrelationId", request.CorrelationId.ToString(), System.Diagnostics.TraceLevel.Info));

                                // A response whose request cannot be read is dropped with no trace
                                // of the failure. Get receives request by ref, so AddThisRecord
                                // then tests the record that was read.
                                if (_stQryReqDal.Get(ref request, 0))
                                {
                                    _eventBoard.PostEvent(this, new TraceWriteEventArgs("SearchList", "FindResponses", "if (_stQryReqDal.Get(ref request) == true)", System.Diagnostics.TraceLevel.Info));

                                    // Because thisOfficerID is passed, a request made by that
                                    // officer is accepted at once; requests from other officers
                                    // need a text match.
                                    if (AddThisRecord(request, thisOfficerID))
                                    {
                                        _eventBoard.PostEvent(this, new TraceWriteEventArgs("SearchList", "FindResponses", "if (AddThisRecord(request, thisOfficer) == true)", System.Diagnostics.TraceLevel.Info));
                                        responses.Add(response);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("SearchList", "FindResponses - Exception", e.ToString(), System.Diagnostics.TraceLevel.Error));
            }
            finally
            {
                if (_stQryRspDal != null) {; _stQryRspDal = null; }
                if (_stQryReqDal != null) {; _stQryReqDal = null; }
                if (_stQryRsp != null) {; _stQryRsp = null; }
            }

            return responses;
        }

        /// <summary>
        /// Determine whether to add this record or not.
        /// </summary>
        /// <param name="request">request to test</param>
        /// <returns>True if the request should be added</returns>
        private bool AddThisRecord(StQryReq request, string ID)
        {
            // The tests run in order: officer ID, registration, last name, free text. The first
            // match returns true. Example: with VarPortion containing ".LIC" and "ABC123",
            // Registration "ABC123" gives true, but "abc123" does not, because the text tests use
            // case-sensitive Contains.
            bool add = false;

            try
            {
                // Determine whether to add this record or not.
                ValueComparer comparer = new ValueComparer();

                if (!string.IsNullOrEmpty(ID))
                {
                    add = comparer.Equals(ID, request.OfficerId.TrimEnd(' '));

                    if (add)
                    {
                        return true;
                    }
                }

                //
                // License plate
                //
                if ((request.VarPortion.Contains(".LIC")) || (request.VarPortion.Contains(".TXTLIC")))
                {
                    // Registration is searched for only in requests whose text carries one of the
                    // licence markers, and it matches as a plain substring anywhere in VarPortion.
                    if (!string.IsNullOrEmpty(Registration))
                    {
                        add = request.VarPortion.Contains(Registration);

                        if (add)
                        {
                            return true;
                        }
                    }
                }

                //
                // Last Name
                //
                if ((request.VarPortion.Contains(".NAM")) || (request.VarPortion.Contains(".TXTNAM")))
                {
                    // Last name follows the same pattern, but only for requests carrying one of
                    // the name markers.
                    if (!string.IsNullOrEmpty(LastName))
                    {
                        add = request.VarPortion.Contains(LastName);

                        if (add)
                        {
                            return true;
                        }
                    }
                }

                // ScanFor is searched for in every request's text, whatever markers that text
                // carries.
                if (!string.IsNullOrEmpty(ScanFor))
                {
                    add = request.VarPortion.Contains(ScanFor);

                    if (add)
                    {
                        return true;
                    }
                }

            }
            catch (Exception e)
            {
                // An exception, such as one from a null OfficerId or VarPortion, is posted and the
                // request counts as not matching.
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("SearchList", "AddThisRecord - Exception", e.ToString(), System.Diagnostics.TraceLevel.Error));
            }

            // At this point add is always false, because every path that set it to true has
            // already returned.
            return add;
        }

        #endregion Private Method Area

    }
}
