/*
 * Builds a CallReportDTO for one call number by reading the call's dispatch record, its child
 * lists through MpsExtractor and its open-call record, and maps each of them through
 * CallReportMapper. The three GetCallData overloads all funnel into the four-parameter version. A
 * delete request returns only the header DTO made from the call number, with no data read.
 * Otherwise a missing dispatch record throws, and each child list is always given a container,
 * which is empty when nothing was found. The open-call lookup runs last, in its own DALC scope.
 * Dispose disposes the lookup manager and the assembly info but only drops the caller's
 * environment.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using QuaveVik.Zalvero.Business.Common;
using QuaveVik.Zalvero.Common;
using QuaveVik.Zalvero.Common.DataAccess;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Mps.ReportObjects;
using QuaveVik.Zalvero.Mps.ReportObjects.Enumerations;

namespace QuaveVik.Zalvero.Business.Mps.Export
{
    /// <summary>
    /// Extracts a call and its related records and maps them to a report DTO.
    /// </summary>
    public class CallReportExtractor : IDisposable
    {
        #region Fields
        /// <summary>
        /// The constructor copies title and product from the executing assembly's metadata.
        /// </summary>
        private string _title = string.Empty;
        private string _product = string.Empty;
        private string _callDate = string.Empty;
        private string _callTime = string.Empty;
        #endregion Fields

        #region Properties
        private bool _disposed;
        private AssemblyInfo _thisApp;
        private QuasaLin _quasaLin;
        private LookupDataManager _lookupDataManager;
        private SubmissionMPSType _submissionType = SubmissionMPSType.Unknown;
        private bool _ignoreExclusions = false;
        #endregion Properties

        #region Construction
        /// <summary>
        /// Delegates with exclusions not ignored.
        /// </summary>
        public CallReportExtractor(QuasaLin quasaLin, SubmissionMPSType submissionType) : this(quasaLin, submissionType, false)
        {
            
        }
        
        /// <summary>
        /// The metadata comes from the assembly that contains this class, not from the calling
        /// application.
        /// </summary>
        public CallReportExtractor(QuasaLin quasaLin, SubmissionMPSType submissionType, bool ignoreExclusions)
        {
            Assembly assembly = Assembly.GetExecutingAssembly();
            _thisApp = new AssemblyInfo(assembly);
            _title = _thisApp.Title;
            _product = _thisApp.Product;
            _quasaLin = quasaLin;
            // The lookup manager is built on the caller's environment, is owned by this extractor,
            // and is disposed in Dispose(bool).
            _lookupDataManager = new LookupDataManager(_quasaLin);
            _submissionType = submissionType;
            _ignoreExclusions = ignoreExclusions;
        }

        /// <summary>
        /// Runs the managed cleanup and suppresses finalization. No finalizer is declared in this
        /// class.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Disposes of all managed, unmanaged resources
        /// </summary>
        /// <param name="disposing"></param>
        protected internal void Dispose(bool disposing)
        {
            // The guard makes a second Dispose do nothing. The environment object is left
            // undisposed because the caller owns it.
            if (!this._disposed)
            {
                if (disposing)
                {
                    if (this._lookupDataManager != null)
                    {
                        this._lookupDataManager.Dispose();
                        this._lookupDataManager = null;
                    }

                    if (this._quasaLin != null)
                    {
                        this._quasaLin = null;
                    }

                    if (this._thisApp != null)
                    {
                        this._thisApp.Dispose();
                        this._thisApp = null;
                    }
                }

                this._disposed = true;
            }
        }
        #endregion Construction

        #region Methods

        #region Public Methods
        /// <summary>
        /// Gets the desired call from the database and maps the recs to a DTO, 
        /// that can be consumed by the client, which then serializes it out.
        /// </summary>
        /// <param name="caseNumber"></param>
        /// <returns></returns>
        public CallReportDTO GetCallData(string caseNumber)
        {
            // A single-argument call binds here rather than to the overloads with optional
            // parameters, because C# prefers the candidate with no defaults filled in. It forwards
            // a non-delete request with an empty troop.
            return GetCallData(caseNumber, false, "");
        }

        /// <summary>
        /// Gets the desried call from the database and maps the recs to a DTO, 
        /// that can be consumed by the client, which then serializes it out.
        /// </summary>
        /// <param name="caseNumber"></param>
        /// <param name="isDelete"></param>
        /// <returns></returns>
        public CallReportDTO GetCallData(string caseNumber, bool isDelete = false, string troop = "")
        {
            // Forwards with an empty fourth argument, so every path runs the same four-parameter
            // body.
            return GetCallData(caseNumber, isDelete, troop, "");
        }

        public CallReportDTO GetCallData(string callNumber, bool isDelete = false, string troop = "", string excludeRecords = "")
        {
            // The DTO is seeded from the call number alone, which is all a delete submission
            // returns.
            CallReportDTO callReportDTO = CallReportMapper.MapSubmissionCallRecord(callNumber);

            if (isDelete)
            {
                // Returning here also skips the open-call lookup below, so this method sets no
                // OpenCallRecord on a delete DTO.
                return callReportDTO;
            }
            else
            {
                // The DISPATCH file path comes from the environment object. The DALC is disposed
                // when the using block ends, even when the missing-call exception is thrown.
                using (DispatchDALC dispatchDALC = new DispatchDALC(_quasaLin.DataFilePath("DISPATCH")))
                {
                    Dispatch record = new Dispatch();
                    record.AutoTrimFields = true;
                    // The call number is the lookup key. Get fills the record in place through the
                    // ref argument and reports whether it was found.
                    record.CallNum = callNumber;

                    bool getSuccessful = dispatchDALC.Get(ref record);

                    if (getSuccessful)
                    {
                        callReportDTO.DispatchRecord = CallReportMapper.MapSubmissionDispatchRecord(record);

                        // One MpsExtractor serves all seven child-list queries and is disposed
                        // after the last one, before the dispatch DALC closes.
                        using (MpsExtractor mpsExtractor = new MpsExtractor(_quasaLin))
                        {
                            List<Poudisp> pouDispatchRecords = mpsExtractor.GetPoudispList(callNumber);

                            // Each child block follows the same rule: a null or empty list still
                            // gets a fresh, empty container, so these collections are never unset
                            // on this path. With three rows, Items holds three mapped records in
                            // list order.
                            if (pouDispatchRecords != null && pouDispatchRecords.Count > 0)
                            {
                                // The container is created before the loop because each mapped row
                                // is appended to its Items.
                                callReportDTO.PouDispatchRecordCount = new QuaveVik.Zalvero.Mps.ReportObjects.CallObjects.PouDispatchRecordCount();

                                foreach (Poudisp pouDispatchRecord in pouDispatchRecords)
                                {
                                    callReportDTO.PouDispatchRecordCount.Items.Add(CallReportMapper.MapSubmissionPouDispatchRecord(pouDispatchRecord));
                                }
                            }
                            else
                            {
                                callReportDTO.PouDispatchRecordCount = new QuaveVik.Zalvero.Mps.ReportObjects.CallObjects.PouDispatchRecordCount();
                            }

                            List<Callveh> callVehicleRecords = mpsExtractor.GetCallVehList(callNumber);

                            if (callVehicleRecords != null && callVehicleRecords.Count > 0)
                            {
                                callReportDTO.CallVehicleRecordCount = new QuaveVik.Zalvero.Mps.ReportObjects.CallObjects.CallVehicleRecordCount();

                                foreach (Callveh callVehicleRecord in callVehicleRecords)
                                {
                                    callReportDTO.CallVehicleRecordCount.Items.Add(CallReportMapper.MapSubmissionVehicleRecord(callVehicleRecord));
                                }
                            }
                            else
                            {
                                callReportDTO.CallVehicleRecordCount = new QuaveVik.Zalvero.Mps.ReportObjects.CallObjects.CallVehicleRecordCount();
                            }

                            List<CallProt> callProtocolRecords = mpsExtractor.GetCallProtList(callNumber);

                            if (callProtocolRecords != null && callProtocolRecords.Count > 0)
                            {
                                callReportDTO.CallProtocolRecordCount = new QuaveVik.Zalvero.Mps.ReportObjects.CallObjects.CallProtocolRecordCount();

                                foreach (CallProt callProtocolRecord in callProtocolRecords)
                                {
                                    callReportDTO.CallProtocolRecordCount.Items.Add(CallReportMapper.MapSubmissionProtocolRecord(callProtocolRecord));
                                }
                            }
                            else
                            {
                                callReportDTO.CallProtocolRecordCount = new QuaveVik.Zalvero.Mps.ReportObjects.CallObjects.CallProtocolRecordCount();
                            }

                            List<Callprty> callPartyRecords = mpsExtractor.GetCallPartyList(callNumber);

                            if (callPartyRecords != null && callPartyRecords.Count > 0)
                            {
                                callReportDTO.CallPartyRecordCount = new QuaveVik.Zalvero.Mps.ReportObjects.CallObjects.CallPartyRecordCount();

                                foreach (Callprty callPartyRecord in callPartyRecords)
                                {
                                    callReportDTO.CallPartyRecordCount.Items.Add(CallReportMapper.MapSubmissionCallPartyRecord(callPartyRecord));
                                }
                            }
                            else
                            {
                                callReportDTO.CallPartyRecordCount = new QuaveVik.Zalvero.Mps.ReportObjects.CallObjects.CallPartyRecordCount();
                            }

                            // Narrative rows, like the others, are queried by call number alone
                            // and kept in the order MpsExtractor returns them.
                            List<Callnarr> callNarrativeRecords = mpsExtractor.GetCallNarrList(callNumber);

                            if (callNarrativeRecords != null && callNarrativeRecords.Count > 0)
                            {
                                callReportDTO.CallNarrativeRecordCount = new QuaveVik.Zalvero.Mps.ReportObjects.CallObjects.CallNarrativeRecordCount();

                                foreach (Callnarr callNarrativeRecord in callNarrativeRecords)
                                {
                                    callReportDTO.CallNarrativeRecordCount.Items.Add(CallReportMapper.MapSubmissionCallNarrativeRecord(callNarrativeRecord));
                                }
                            }
                            else
                            {
                                callReportDTO.CallNarrativeRecordCount = new QuaveVik.Zalvero.Mps.ReportObjects.CallObjects.CallNarrativeRecordCount();
                            }

                            // Each of these blocks reads only the call number and writes only its
                            // own DTO property.
                            List<Callloc> callLocationRecords = mpsExtractor.GetCallLocList(callNumber);

                            if (callLocationRecords != null && callLocationRecords.Count > 0)
                            {
                                callReportDTO.CallLocationRecordCount = new QuaveVik.Zalvero.Mps.ReportObjects.CallObjects.CallLocationRecordCount();

                                foreach (Callloc callLocationRecord in callLocationRecords)
                                {
                                    callReportDTO.CallLocationRecordCount.Items.Add(CallReportMapper.MapSubmissionCallLocationRecord(callLocationRecord));
                                }
                            }
                            else
                            {
                                callReportDTO.CallLocationRecordCount = new QuaveVik.Zalvero.Mps.ReportObjects.CallObjects.CallLocationRecordCount();
                            }

                            // Unlike the other lists, EMD rows map to a single record rather than
                            // a collection.
                            List<CallEMD> callEMDRecords = mpsExtractor.GetCallEMDList(callNumber);
                            if(callEMDRecords != null && callEMDRecords.Count > 0)
                            {
                                // Each iteration overwrites CallEMDRecord, so with several rows
                                // only the last one mapped stays on the DTO.
                                foreach(CallEMD callEMD in callEMDRecords)
                                {
                                    callReportDTO.CallEMDRecord = CallReportMapper.MapSubmissionCallEMDRecord(callEMD);
                                }
                            }
                            else
                            {
                                // No EMD rows gives an empty record instead of leaving the
                                // property unset.
                                callReportDTO.CallEMDRecord = new QuaveVik.Zalvero.Mps.ReportObjects.CallObjects.CallEMDRecord();
                            }
                        }
                    }
                    else
                    {
                        // A missing dispatch record ends the extraction with a general Exception
                        // that carries the call number. TransactionManager catches such
                        // exceptions.
                        throw new Exception("Call " + callNumber + " does not exist.");
                    }
                }
            }
            // This is reached only when the dispatch record was found, since the delete path
            // returned and the missing case threw. The dispatch DALC and MpsExtractor are already
            // disposed at this point.
            using (QuaveVik.Zalvero.Common.DataAccess.OpenCallDALC opencallDALC = new QuaveVik.Zalvero.Common.DataAccess.OpenCallDALC(_quasaLin.DataFilePath("OPENCALL")))
            {
                QuaveVik.Zalvero.Common.Objects.OpenCall opencall = new QuaveVik.Zalvero.Common.Objects.OpenCall();
                opencall.AutoTrimFields = true;
                opencall.CallNum = callNumber;

                bool getSuccessful = opencallDALC.Get(ref opencall);

                // An absent open-call record yields an empty OpenCallRecord rather than an error,
                // unlike the dispatch lookup.
                if(getSuccessful)
                {
                    callReportDTO.OpenCallRecord = CallReportMapper.MapSubmissionOpenCallRecord(opencall);
                }
                else
                {
                    callReportDTO.OpenCallRecord = new QuaveVik.Zalvero.Mps.ReportObjects.CallObjects.OpenCallRecord();
                }
            }

            return callReportDTO;
        }
        #endregion Public Methods
        #endregion Methods
    }
}
