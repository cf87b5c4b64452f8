/*
 * Looks up descriptive data for outgoing messages. It covers code descriptions and the city,
 * state, zip and county for a jurisdiction code, plus the jurisdiction list, person names, and the
 * FDID that owns an FMS case number. CreateDataBaseObjects must run before the lookups, because
 * they go through the lookup manager and the _ffCodesDAC object it creates. DestroyDatabaseObjects
 * or Dispose releases them again. Each lookup catches its own exceptions, posts them as error
 * traces and returns an empty string or empty dictionary, while trace-on events from the event
 * board keep the trace flag current.
 */
using System;
using System.Collections.Generic;
using QuaveVik.Zalvero.CadExchange.Host.MessageSerializers;
using QuaveVik.Zalvero.CadExchange.Host.Common.Helpers;
using QuaveVik.Zalvero.CadExchange.Host.Common.DataAccess;
using QuaveVik.Zalvero.Common.DataAccess;
using QuaveVik.Zalvero.State.Generic.WeakEvents;
using QuaveVik.Zalvero.State.Generic.WeakEvents.Interfaces;

using QuaveVik.Zalvero.Common;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;

using TcpListener = QuaveVik.Zalvero.State.Generic.TraceListener;
using QuaveVik.Zalvero.Business.Common;

using System.IO;


namespace QuaveVik.Zalvero.CadExchange.Host.Common
{
    public class DBHelpersOutgoing : IDisposable, IEventBoardSubscriber
    {
        private FFCodesDAC _ffCodesDAC;
        private LookupDataManager _lookupDataManager;
        private EventBoard _eventBoard;
        private Utils _utils;
        private bool _traceOn;
        private bool _isDisposed = false;
        private bool terminateIfCritical = false;							
        private bool globalSuppressErrorDisplay = false;
        #region Override the backing store of the interface properties
        public bool TerminateIfCritical
        {
            get
            {
                return terminateIfCritical;
            }
            set
            {
                terminateIfCritical = value;
            }
        }
        public bool GlobalSuppressErrorDisplay
        {
            get
            {
                return globalSuppressErrorDisplay;
            }
            set
            {
                globalSuppressErrorDisplay = value;
            }
        }
        #endregion																							
       
        /// <summary>
        /// Subscribes to the event board at once but opens no database objects, so
        /// CreateDataBaseObjects must be called before any lookup.
        /// </summary>
        public DBHelpersOutgoing(Utils utils,EventBoard eventBoard)
        {
            _eventBoard = eventBoard;
            _eventBoard.AddSubscriber(this);
            _utils = utils;
        }

        #region IEventBoardSubscriber interface implementation
        /// <summary>
        /// Catches events posted to it on the event board.  These events are typically
        /// generated in other Classes; only the trace on event is handled by this Class.
        /// </summary>
        /// <param name="sender">Object posting the event</param>
        /// <param name="e">The posted event instance</param>
        public void EventBoard_EventPosted(Object sender, System.EventArgs e)
        {
            if (e is TcpListener.EventArgs.TraceOnEventArgs)
            {
                OnTraceOn(sender, (TcpListener.EventArgs.TraceOnEventArgs)e);
            }
        }
        /// <summary>
        /// Sets the State of the global tracing within an instance of this object
        /// </summary>
        /// <param name="sender">Object posting the event</param>
        /// <param name="e">The posted event instance</param>
        protected void OnTraceOn(object sender, TcpListener.EventArgs.TraceOnEventArgs e)
        {
            _traceOn = e.TraceOn;
        }    
        #endregion
        
        /// <summary>
        /// Creates each object only if it is missing, so repeated calls keep existing instances. If
        /// the first constructor throws, the second is not attempted in this call. A failure is
        /// logged and leaves the field null, after which lookups that need it return empty results.
        /// </summary>
        public void CreateDataBaseObjects()
        {
            try
            {
                if(_ffCodesDAC == null)
                {
                    _ffCodesDAC = new FFCodesDAC(_utils, _eventBoard);
                }
                if (_lookupDataManager == null)
                {
                    _lookupDataManager = new LookupDataManager(_utils.QuasaLin);
                }
            }
            catch (Exception ex)
            {
                _eventBoard.PostEvent(this, new TcpListener.EventArgs.TraceWriteEventArgs(this.GetType().Name, "CreateDataBaseObjects - Exception", ex.ToString(), System.Diagnostics.TraceLevel.Error));
            }
        }

        /// <summary>
        /// The _ffCodesDAC reference is only dropped, while the lookup manager is disposed first.
        /// Both fields end null, so CreateDataBaseObjects can build them again.
        /// </summary>
        public void DestroyDatabaseObjects()
        {
            if (_ffCodesDAC != null)
            {
                _ffCodesDAC = null;
            }
            if (_lookupDataManager != null)
            {
                _lookupDataManager.Dispose();
                _lookupDataManager = null;
            }
        }

        /// <summary>
        /// Looks up the description for code ID in the given internal table, scoped to the
        /// department agency from Utils, and upper-cases it. Both the request and the result are
        /// traced at Info level.
        /// </summary>
        public string GetCodeDesc(string table, string ID)
        {
            string code = string.Empty;
            try
            {
                _eventBoard.PostEvent(this, new TcpListener.EventArgs.TraceWriteEventArgs(this.GetType().Name, "GetCodeDesc", string.Format("{0}: {1}", table, ID), System.Diagnostics.TraceLevel.Info));
                string o = _utils.GetDepartmentAgency();
                // A null description makes ToUpper throw, and the catch turns that into an empty
                // string.
                code = _lookupDataManager.GetDescriptionFromCode(LookupTableType.Internal, table, ID, o).ToUpper();
                _eventBoard.PostEvent(this, new TcpListener.EventArgs.TraceWriteEventArgs(this.GetType().Name, "GetCodeDesc", string.Format("Code Descriptipn = {0}", code), System.Diagnostics.TraceLevel.Info));
            }
            catch (Exception ex)
            {
                code = string.Empty;
                _eventBoard.PostEvent(this, new TcpListener.EventArgs.TraceWriteEventArgs(this.GetType().Name, "GetCodeDesc - Exception", ex.ToString(), System.Diagnostics.TraceLevel.Error));
            }

            return code;
        }

        /// <summary>
        /// Returns the upper-cased description of the jurisdiction code from the JR table, or an
        /// empty string on any failure.
        /// </summary>
        public string GetCity(string JUR)
        {
            string city = string.Empty;
            try
            {
                string o = _utils.GetDepartmentAgency();
                city = _lookupDataManager.GetDescriptionFromCode(LookupTableType.Internal, "JR", JUR, o).ToUpper();
                _eventBoard.PostEvent(this, new TcpListener.EventArgs.TraceWriteEventArgs(this.GetType().Name, "GetCity", string.Format("{0}", city), System.Diagnostics.TraceLevel.Info));
            }
            catch (Exception ex)
            {
                city = string.Empty;
                _eventBoard.PostEvent(this, new TcpListener.EventArgs.TraceWriteEventArgs(this.GetType().Name, "GetCity - Exception", ex.ToString(), System.Diagnostics.TraceLevel.Error));
            }

            return city;
        }

        /// <summary>
        /// Returns an empty string without logging when CreateDataBaseObjects has not created
        /// _ffCodesDAC.
        /// </summary>
        public string GetPersonName(string ID)
        {
            string name = string.Empty;
            try
            {
                if (_ffCodesDAC != null)
                {
                    name = _ffCodesDAC.GetPersonName(ID);
                }
            }
            catch (Exception ex)
            {
                name = string.Empty;
                _eventBoard.PostEvent(this, new TcpListener.EventArgs.TraceWriteEventArgs(this.GetType().Name, "GetPersonName - Exception", ex.ToString(), System.Diagnostics.TraceLevel.Error));
            }

            return name;
        }

        /// <summary>
        /// Reads column A2 of the jurisdiction's JR row, upper-cased and trimmed. GetZip and
        /// GetCounty below work the same way with columns A10 and A5.
        /// </summary>
        public string GetState(string JUR)
        {
            string state = string.Empty;
            try
            {
                string o = _utils.GetDepartmentAgency();

                state = _lookupDataManager.GetLookupData(LookupTableType.Internal, "JR", JUR, "A2", o).ToUpper().Trim();
                _eventBoard.PostEvent(this, new TcpListener.EventArgs.TraceWriteEventArgs(this.GetType().Name, "GetState", string.Format("{0}", state), System.Diagnostics.TraceLevel.Info));
            }
            catch (Exception ex)
            {
                state = string.Empty;
                _eventBoard.PostEvent(this, new TcpListener.EventArgs.TraceWriteEventArgs(this.GetType().Name, "GetState - Exception", ex.ToString(), System.Diagnostics.TraceLevel.Error));
            }

            return state;
        }

        public string GetZip(string JUR)
        {
            string zip = string.Empty;
            try
            {
                string o = _utils.GetDepartmentAgency();

                zip = _lookupDataManager.GetLookupData(LookupTableType.Internal, "JR", JUR, "A10", o).ToUpper().Trim();
                _eventBoard.PostEvent(this, new TcpListener.EventArgs.TraceWriteEventArgs(this.GetType().Name, "GetZip", string.Format("{0}", zip), System.Diagnostics.TraceLevel.Info));
            }
            catch (Exception ex)
            {
                zip = string.Empty;
                _eventBoard.PostEvent(this, new TcpListener.EventArgs.TraceWriteEventArgs(this.GetType().Name, "GetZip - Exception", ex.ToString(), System.Diagnostics.TraceLevel.Error));
            }

            return zip;
        }

        public string GetCounty(string JUR)
        {
            string county = string.Empty;
            try
            {
                string o = _utils.GetDepartmentAgency();

                county = _lookupDataManager.GetLookupData(LookupTableType.Internal, "JR", JUR, "A5", o).ToUpper().Trim();
                _eventBoard.PostEvent(this, new TcpListener.EventArgs.TraceWriteEventArgs(this.GetType().Name, "GetCounty", string.Format("{0}", county), System.Diagnostics.TraceLevel.Info));
            }
            catch (Exception ex)
            {
                county = string.Empty;
                _eventBoard.PostEvent(this, new TcpListener.EventArgs.TraceWriteEventArgs(this.GetType().Name, "GetCounty - Exception", ex.ToString(), System.Diagnostics.TraceLevel.Error));
            }

            return county;
        }
        /// <summary>
        /// Will return a Dictionary (made of the Jurisdiction Code and Description) of the Jurisdictions
        /// </summary>
        public Dictionary<string, string> GetJurisdictionList()
        {
            // Starts as an empty dictionary, so a failed lookup still returns a non-null, empty
            // result.
            Dictionary<string, string> details = new Dictionary<string, string>();
            try
            {
                // _traceOn gates only this first trace line; the one after it is posted on every
                // call.
                if (_traceOn)
                {
                    _eventBoard.PostEvent(this, new TcpListener.EventArgs.TraceWriteEventArgs(this.GetType().Name, "GetJurisdictionList", "Jurisdiction", System.Diagnostics.TraceLevel.Info));
                }
                //Get CompleteList
                _eventBoard.PostEvent(this, new TcpListener.EventArgs.TraceWriteEventArgs(this.GetType().Name, "GetJurisdictionList", string.Format("{0}", "CompleteList"), System.Diagnostics.TraceLevel.Info));
                string o = _utils.GetDepartmentAgency();

                details = _lookupDataManager.GetLookupTable(LookupTableType.Internal, "JR", o);
            }
            catch (Exception ex)
            {
                _eventBoard.PostEvent(this, new TcpListener.EventArgs.TraceWriteEventArgs(this.GetType().Name, "GetJurisdictionList - Exception", ex.ToString(), System.Diagnostics.TraceLevel.Error));
            }

            return details;
        }

        /// <summary>
        /// Without a central fire database, the local department's FDID is returned whatever the
        /// case number. Otherwise the agency code is taken from the case number. Unless it is the
        /// local responsible jurisdiction, it is matched against the responsible jurisdiction in
        /// each agency's own department file.
        /// </summary>
        public string GetFDIDFromFireIncidentNumber(string caseNumber)
        {
            string fdid = string.Empty;
            if (!_utils.QuasaLin.CentralFireDB)
            {
                fdid = _utils.QuasaLin.FDepart.FDID.Trim();
            }
            else
            {
                // This call sits outside the try. In multi-agency mode, a case number shorter than
                // three characters makes Substring throw, and that exception reaches the caller.
                string ag = GetAgencyCodeFromCaseNumber(caseNumber, "FMS");
                if (ag == _utils.QuasaLin.FDepart.RespJur.Trim())
                {
                    fdid = _utils.QuasaLin.FDepart.FDID.Trim();
                    return fdid;
                }
                QuaveVik.Zalvero.Common.Objects.Agency agency = null;
                QuaveVik.Zalvero.Common.DataAccess.AgencyDALC adalc = null;
                try
                {
                    agency = new Agency();
                    // Opens the agency file and walks it record by record. The loop ends when the
                    // status after GetNext is no longer Okay, or at the first match.
                    adalc = new QuaveVik.Zalvero.Common.DataAccess.AgencyDALC(_utils.QuasaLin.FullDB("AGENCY", true, false, ""), " ", true, BtrFileMode.Normal, -1, " ");
                    adalc.GetFirst(ref agency, 0);

                    while (adalc.LastStatus == BtrStatus.Okay)
                    {
                        // Only records with PorF "F", AorI "A" and a non-blank department path are
                        // checked. The path is joined to the file name by plain concatenation, so
                        // it must already end with a separator.
                        if (agency.PorF == "F" && agency.AorI == "A" && !string.IsNullOrEmpty((agency.DepartFilePath).Trim()))
                        {
                            string path = agency.DepartFilePath.Trim() + "FDEPART.ZUR";
                            if (File.Exists(path))
                            {
                                FDepartString s = new FDepartString();
                                using (FileHelper fh = new FileHelper())
                                {
                                    try
                                    {
                                        // A failed read is ignored, and the comparison below runs
                                        // on whatever the new FDepartString holds.
                                        s.tRecBuffer = fh.ReadFile(path);
                                    }
                                    catch
                                    {
                                    }
                                }

                                if (ag == s.RespJur.Trim())
                                {
                                    fdid = s.FDID.Trim();
                                    // The first matching agency wins, and the remaining records
                                    // are not read.
                                    break;
                                }
                            }
                        }
                        adalc.GetNext(ref agency, 0);
                    }
                }
                catch (Exception ex)
                {
                    // A failure before any match is logged, and the method returns an empty
                    // string.
                    _eventBoard.PostEvent(this, new TcpListener.EventArgs.TraceWriteEventArgs(this.GetType().Name, "GetFDIDFromFireIncidentNumber - Exception", ex.ToString(), System.Diagnostics.TraceLevel.Error));
                }
                finally
                {
                    // Both objects are disposed even after an early break or an exception.
                    if(agency != null)
                    {
                        agency.Dispose();
                        agency = null;
                    }
                    if(adalc != null)
                    {
                        adalc.Dispose();
                        adalc = null;
                    }
                }
            }

            return fdid;
        }

        /// <summary>
        /// Picks the default agency code for the target system. MPS and RMS use the department
        /// agency, FMS uses the fire department's responsible jurisdiction, EMS uses the EMS
        /// department's agency code, and any other value gives an empty string.
        /// </summary>
        private string GetAgencyCodeFromCaseNumber(string caseNumber, string forSystem)
        {
            string agencyCode = string.Empty;
            if (forSystem == "MPS" || forSystem == "RMS")
            {
                agencyCode = _utils.QuasaLin.GetDepartmentAgency();
            }
            else if (forSystem == "FMS")
            {
                agencyCode = _utils.QuasaLin.FDepart.RespJur.Trim();
            }
            else if (forSystem == "EMS")
            {
                agencyCode = _utils.QuasaLin.EDepart.AgencyCode.Trim();
            }

            if (!_utils.QuasaLin.MultiAgencyIsActivated())
            {
                // Outside multi-agency mode the case number is never examined.
                return agencyCode;
            }

            //case number will start with two dashes so they don't match anything
            if (caseNumber.Substring(2, 1) == "-")
            {
                return agencyCode;
            }

            // The text between index 2 and the first dash becomes the agency code. For "25FD-0001"
            // the dash is at index 4, giving Substring(2, 2) = "FD". When there is no dash, or it
            // sits before index 2, the default is kept.
            int i = caseNumber.IndexOf("-");
            if (i > 2)
            {
                agencyCode = caseNumber.Substring(2, i - 2);
            }
            return agencyCode;
        }
        #region IDisposable implementation
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Cleanup runs only once, guarded by _isDisposed. The flag is also set on the
        /// disposing-false path, where no managed objects are touched.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!_isDisposed)
            {
                if (disposing)
                {
                    DestroyDatabaseObjects();
                    if (_eventBoard != null)
                    {
                        _eventBoard = null;
                    }
                }
            }
            _isDisposed = true;
        }

        #endregion
    }
}
