/*
 * Mirrors the call and responder records reported by an MDBServer poller into concurrent
 * dictionaries keyed by call number and responder ID. SetupMDPPoller builds one responder trigger
 * and one call trigger that react to any change across EMS, fire and police, creates the server
 * and attaches the handlers; no handler can fire until it has run. Update handlers stamp
 * ModifiedDateTime and then add or replace the dictionary entry. Remove handlers copy the record
 * into a separate remove dictionary and drop it from the live one. Responder changes also queue
 * trimmed officer or fire IDs into the modified-user dictionaries, and Dispose detaches the
 * handlers and releases the shared references.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using Melvato.Connector.DTO.Models;
using QuaveVik.Zalvero.Business.Common;
using QuaveVik.Zalvero.Common;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.State.Generic.DataAccess.COMMON;
using QuaveVik.Zalvero.Mps.MDBPoller;
using QuaveVik.Zalvero.Mps.MDBPoller.Triggers;
using QuaveVik.Zalvero.State.Generic.WeakEvents;
using QuaveVik.Zalvero.State.Generic.WeakEvents.Events;
using QuaveVik.Zalvero.State.Generic.WeakEvents.Interfaces;
using Serilog;
using QuaveVik.Zalvero.Common.Objects;

namespace QuaveVik.Zalvero.FieldOps.Melvato.Helpers
{
    public partial class DranoRo : IEventBoardSubscriber, IDisposable
    {
        #region MDB Poller
        /// <summary>
        /// Returns true only when the server is built and every handler is attached. Any exception
        /// is logged and turns into false and is never rethrown, so callers have to check the
        /// result.
        /// </summary>
        private bool SetupMDPPoller()
        {
            var MdbPollerSetup = false;
            try
            {
                var responderTriggers = new List<ResponderTrigger>();
                var responderTrigger = new ResponderTrigger()
                {
                    AnyChange = "Y",
                    IncludeEMS = "Y",
                    IncludeFire = "Y",
                    IncludePolice = "Y"
                };
                responderTriggers.Add(responderTrigger);

                var callTriggers = new List<CallTrigger>();
                var callTrigger = new CallTrigger()
                {
                    AnyChange = "Y",
                    CallEMSService = "Y",
                    CallFireService = "Y",
                    CallPoliceService = "Y"
                };
                callTriggers.Add(callTrigger);

                // The server receives 3000 (1000 * 3) as its polling timer and 0 as its offset
                // timer.
                var pollingTimer = 1000 * 3;
                var pollingOffsetTimer = 1000 * 0;
                _mdbServer = new MDBServer(_eventBoard, _quasaLin.Disk(1), responderTriggers, callTriggers, pollingTimer, pollingOffsetTimer, true);

                // Dispose detaches this same set of seven handlers, so any handler added here must
                // also be removed there.
                _mdbServer.CallDTOUpdated += OnMDBCallDTOUpdated;
                _mdbServer.CallDTORemoved += OnMDBCallDTORemoved;
                _mdbServer.CallDTOUpdatedInitial += OnMDBCallDTOUpdatedInitial;

                _mdbServer.ResponderDTORemoved += OnMDBResponderDTORemoved;
                _mdbServer.ResponderDTOUpdated += OnMDBResponderDTOUpdated;
                _mdbServer.ResponderDTOUpdatedInitial += OnMDBResponderDTOUpdatedInitial;
                _mdbServer.MdbServerInitialized += OnMDBServerInitialized;

                MdbPollerSetup = true;

            }
            catch (Exception e)
            {
                AddToLog("SetupMDBPoller", e.ToString(), TraceLevel.Error);
            }

            return MdbPollerSetup;
        }




        /// <summary>
        /// The initial-load path only upserts. It makes no duty comparison and queues no users, so
        /// the first snapshot marks nobody as modified.
        /// </summary>
        private void OnMDBResponderDTOUpdatedInitial(MDBServer mdbServer, string responderID, ResponderDTO responderDTO, string serializedCall, List<ResponderTrigger> responderTriggersFound)
        {
            try
            {
                responderDTO.ModifiedDateTime = DateTimeOffset.Now;

                // TryAdd handles a new ID. Otherwise the current value is read and passed to
                // TryUpdate as the comparand. If another thread replaced the value in between,
                // TryUpdate returns false and that newer value stays.
                if (!_zalveroResponderList.TryAdd(responderID, responderDTO))
                {
                    ResponderDTO ret = null;
                    if (_zalveroResponderList.TryGetValue(responderID, out ret))
                    {
                        _zalveroResponderList.TryUpdate(responderID, responderDTO, ret);
                    }
                }
            }
            catch (Exception e)
            {
                AddToLog("OnMDBResponderDTOUpdatedInitial", e.ToString(), TraceLevel.Error);
            }
        }

        /// <summary>
        /// A responder seen for the first time queues its users at once. An existing responder
        /// queues users only when its duty code differs from the stored record.
        /// </summary>
        private void OnMDBResponderDTOUpdated(MDBServer mdbServer, string responderID, ResponderDTO responderDTO, string callNumber,
            List<ResponderTrigger> responderTriggersFound)
        {
            try
            {
                responderDTO.ModifiedDateTime = DateTimeOffset.Now;

                if (!_zalveroResponderList.TryAdd(responderID, responderDTO))
                {
                    // existingResponder keeps the record from before the update, so
                    // ResponderDutyChanged compares old against new. If the entry disappeared
                    // between TryAdd and TryGetValue, it stays null; ResponderDutyChanged then
                    // logs and returns false, and no users are queued.
                    ResponderDTO existingResponder = null;
                    if (_zalveroResponderList.TryGetValue(responderID, out existingResponder))
                    {
                        _zalveroResponderList.TryUpdate(responderID, responderDTO, existingResponder);
                    }

                    if (ResponderDutyChanged(existingResponder, responderDTO))
                    {
                        // Users are taken from the new record, so the officers or IDs after the
                        // change are the ones queued.
                        UpdateUserForResponderChange(responderDTO);
                    }
                }
                else
                {
                    UpdateUserForResponderChange(responderDTO);
                }

            }
            catch (Exception e)
            {
                AddToLog("OnMDBResponderDTOUpdated", e.ToString(), TraceLevel.Error);
            }
        }

        /// <summary>
        /// The existing record's PorF picks the branch: "P" compares CurInfoRec.DutyCode and "F"
        /// compares FireInfoRec.DutyCode. Any other PorF, or a null info record on either side,
        /// gives false. For example, an existing "P" record with DutyCode "A" and an update with
        /// "B" gives true.
        /// </summary>
        private bool ResponderDutyChanged(ResponderDTO existingResponder, ResponderDTO updatedResponderDTO)
        {
            var dutyChanged = false;
            try
            {
                if (existingResponder.PorF == "P")
                {
                    if (existingResponder.CurInfoRec != null && updatedResponderDTO.CurInfoRec != null &&
                        existingResponder.CurInfoRec.DutyCode != updatedResponderDTO.CurInfoRec.DutyCode)
                    {
                        dutyChanged = true;
                    }
                }
                else if (existingResponder.PorF == "F")
                {
                    if (existingResponder.FireInfoRec != null && updatedResponderDTO.FireInfoRec != null &&
                        existingResponder.FireInfoRec.DutyCode != updatedResponderDTO.FireInfoRec.DutyCode)
                    {
                        dutyChanged = true;
                    }
                }

            }
            catch (Exception exception)
            {
                AddToLog("ResponderDutyChanged", exception.ToString(), TraceLevel.Error);
            }

            return dutyChanged;
        }

        /// <summary>
        /// The removed responder is first upserted into _zalveroResponderRemoveList, where the
        /// latest removal wins. It is then taken out of the live list.
        /// </summary>
        private void OnMDBResponderDTORemoved(MDBServer mdbServer, string responderID, ResponderDTO responderDTO)
        {
            try
            {
                responderDTO.ModifiedDateTime = DateTimeOffset.Now;

                if (!_zalveroResponderRemoveList.TryAdd(responderID, responderDTO))
                {
                    ResponderDTO ret = null;
                    if (_zalveroResponderRemoveList.TryGetValue(responderID, out ret))
                    {
                        _zalveroResponderRemoveList.TryUpdate(responderID, responderDTO, ret);
                    }
                }

                ResponderDTO oldResponderDtoRemoved = null;
                // If the ID is not in the live list, an error is logged and no users are queued.
                if (!_zalveroResponderList.TryRemove(responderID, out oldResponderDtoRemoved))
                {
                    AddToLog("OnMDBResponderDTORemoved", "Unable to remove responder-" + responderID, TraceLevel.Error);
                }
                else
                {
                    // Users come from the record that was stored in the live list, not from the
                    // DTO passed in.
                    UpdateUserForResponderChange(oldResponderDtoRemoved);
                }
            }
            catch (Exception e)
            {
                AddToLog("OnMDBResponderDTORemoved", e.ToString(), TraceLevel.Error);
            }
        }

        /// <summary>
        /// For a "P" record, Officer1 and Officer2 go to _modifiedPoliceUserList. For an "F"
        /// record, ID1 through ID6 go to _modifiedFireUserList. Blank or whitespace values are
        /// skipped, and a null DTO does nothing.
        /// </summary>
        private void UpdateUserForResponderChange(ResponderDTO oldResponderDto)
        {
            try
            {
                if (oldResponderDto != null)
                {
                    if (oldResponderDto.PorF == "P")
                    {
                        if (oldResponderDto.CurInfoRec != null)
                        {
                            if (!string.IsNullOrWhiteSpace(oldResponderDto.CurInfoRec.Officer1))
                            {
                                // The trimmed value serves as both key and value, so TryAdd keeps
                                // one entry per user. For example, " 1234 " and "1234" collapse to
                                // the single key "1234".
                                _modifiedPoliceUserList.TryAdd(oldResponderDto.CurInfoRec.Officer1.Trim(), oldResponderDto.CurInfoRec.Officer1.Trim());
                            }
                            if (!string.IsNullOrWhiteSpace(oldResponderDto.CurInfoRec.Officer2))
                            {
                                _modifiedPoliceUserList.TryAdd(oldResponderDto.CurInfoRec.Officer2.Trim(), oldResponderDto.CurInfoRec.Officer2.Trim());
                            }
                        }
                    }
                    else if (oldResponderDto.PorF == "F")
                    {
                        if (!string.IsNullOrWhiteSpace(oldResponderDto.FireInfoRec.ID1))
                        {
                            _modifiedFireUserList.TryAdd(oldResponderDto.FireInfoRec.ID1.Trim(), oldResponderDto.FireInfoRec.ID1.Trim());
                        }
                        if (!string.IsNullOrWhiteSpace(oldResponderDto.FireInfoRec.ID2))
                        {
                            _modifiedFireUserList.TryAdd(oldResponderDto.FireInfoRec.ID2.Trim(), oldResponderDto.FireInfoRec.ID2.Trim());
                        }
                        if (!string.IsNullOrWhiteSpace(oldResponderDto.FireInfoRec.ID3))
                        {
                            _modifiedFireUserList.TryAdd(oldResponderDto.FireInfoRec.ID3.Trim(), oldResponderDto.FireInfoRec.ID3.Trim());
                        }
                        if (!string.IsNullOrWhiteSpace(oldResponderDto.FireInfoRec.ID4))
                        {
                            _modifiedFireUserList.TryAdd(oldResponderDto.FireInfoRec.ID4.Trim(), oldResponderDto.FireInfoRec.ID4.Trim());
                        }
                        if (!string.IsNullOrWhiteSpace(oldResponderDto.FireInfoRec.ID5))
                        {
                            _modifiedFireUserList.TryAdd(oldResponderDto.FireInfoRec.ID5.Trim(), oldResponderDto.FireInfoRec.ID5.Trim());
                        }
                        if (!string.IsNullOrWhiteSpace(oldResponderDto.FireInfoRec.ID6))
                        {
                            _modifiedFireUserList.TryAdd(oldResponderDto.FireInfoRec.ID6.Trim(), oldResponderDto.FireInfoRec.ID6.Trim());
                        }
                    }
                }
            }
            catch (Exception e)
            {
                AddToLog("UpdateUserForResponderChange", e.ToString(), TraceLevel.Error);
            }
        }

        /// <summary>
        /// Uses the same upsert as OnMDBCallDTOUpdated. Calls have no user-queuing step.
        /// </summary>
        private void OnMDBCallDTOUpdatedInitial(MDBServer mdbServer, string callNumber, CallDTO callDTO, List<CallTrigger> callTriggersFound)
        {
            try
            {
                callDTO.ModifiedDateTime = DateTimeOffset.Now;

                if (!_zalveroCallList.TryAdd(callNumber, callDTO))
                {
                    CallDTO ret = null;
                    if (_zalveroCallList.TryGetValue(callNumber, out ret))
                    {
                        _zalveroCallList.TryUpdate(callNumber, callDTO, ret);
                    }
                }
            }
            catch (Exception e)
            {
                AddToLog("OnMDBCallDTOUpdatedInitial", e.ToString(), TraceLevel.Error);
            }
        }

        /// <summary>
        /// Works like the responder removal path but queues no users. The remove list keeps the
        /// latest DTO for each call number.
        /// </summary>
        private void OnMDBCallDTORemoved(MDBServer mdbServer, string callNumber, CallDTO callDTO)
        {
            try
            {
                callDTO.ModifiedDateTime = DateTimeOffset.Now;

                if (!_zalveroCallRemoveList.TryAdd(callNumber, callDTO))
                {
                    CallDTO ret = null;
                    if (_zalveroCallRemoveList.TryGetValue(callNumber, out ret))
                    {
                        _zalveroCallRemoveList.TryUpdate(callNumber, callDTO, ret);
                    }
                }

                CallDTO oldCallDTORemoved = null;
                // A call number missing from the live list is only logged.
                if (!_zalveroCallList.TryRemove(callNumber, out oldCallDTORemoved))
                {
                    AddToLog("OnMDBCallDTORemoved", "Unable to remove call-" + callNumber, TraceLevel.Error);
                }
            }
            catch (Exception e)
            {
                AddToLog("OnMDBCallDTORemoved", e.ToString(), TraceLevel.Error);
            }
        }

        /// <summary>
        /// A live call update stamps the time and upserts, the same way as the initial load.
        /// </summary>
        private void OnMDBCallDTOUpdated(MDBServer mdbServer, string callNumber, CallDTO callDTO, List<CallTrigger> callTriggersFound)
        {
            try
            {
                callDTO.ModifiedDateTime = DateTimeOffset.Now;

                if (!_zalveroCallList.TryAdd(callNumber, callDTO))
                {
                    CallDTO ret = null;
                    if (_zalveroCallList.TryGetValue(callNumber, out ret))
                    {
                        _zalveroCallList.TryUpdate(callNumber, callDTO, ret);
                    }
                }
            }
            catch (Exception e)
            {
                AddToLog("OnMDBCallDTOUpdated", e.ToString(), TraceLevel.Error);
            }
        }
        #endregion


        /// <summary>
        /// Attached and detached along with the other handlers, but does nothing when
        /// initialization is reported.
        /// </summary>
        private void OnMDBServerInitialized(MDBServer mdbServer, bool InitializationDone)
        {
        }

        /// <summary>
        /// Runs the managed cleanup, then suppresses finalization of this instance.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }


        /// <summary>
        /// The _disposed flag makes any later call a no-op. With disposing true, _lookupDataManager
        /// and _mdbServer are disposed and the other references are set to null. With false, only
        /// the flag is set.
        /// </summary>
        protected internal void Dispose(bool disposing)
        {
            if (!_disposed)
            {
                if (disposing)
                {
                    if (_quasaLin != null) _quasaLin = null;
                    if (_eventBoard != null) _eventBoard = null;
                    if (_lookupDataManager != null)
                    {
                        _lookupDataManager.Dispose();
                        _lookupDataManager = null;
                    }

                    if (_zalveroSettings != null)
                        _zalveroSettings = null;

                    //ZALVERO AGENCY
                    if (_zalveroAgencyList != null) _zalveroAgencyList = null;
                    if (_currentAgencyList != null) _currentAgencyList = null;

                    if (_zalveroStatusList != null) _zalveroStatusList = null;
                    if (_zalveroPriorityList != null) _zalveroPriorityList = null;
                    if (_zalveroFiltersList != null) _zalveroFiltersList = null;
                    if (_zalveroERTypeList != null) _zalveroERTypeList = null;
                    if (_zalveroGlobalConfigList != null) _zalveroGlobalConfigList = null;
                    if (_commandsList != null) _commandsList = null;
                    if (_transitionsList != null) _transitionsList = null;
                    if (_statusToDefaultCommandMapping != null) _statusToDefaultCommandMapping = null;
                    if (_zalveroResponderList != null) _zalveroResponderList = null;
                    if (_zalveroCallList != null) _zalveroCallList = null;
                    if (_zalveroResponderRemoveList != null) _zalveroResponderRemoveList = null;
                    if (_zalveroResponderExcludeList != null) _zalveroResponderExcludeList = null;
                    if (_zalveroCallRemoveList != null) _zalveroCallRemoveList = null;
                    if (_modifiedPoliceUserList != null) _modifiedPoliceUserList = null;
                    if (_modifiedFireUserList != null) _modifiedFireUserList = null;

                    // The handlers are detached before the server is disposed, so the server no
                    // longer holds delegates to this object.
                    if (_mdbServer != null)
                    {
                        _mdbServer.CallDTOUpdated -= OnMDBCallDTOUpdated;
                        _mdbServer.CallDTORemoved -= OnMDBCallDTORemoved;
                        _mdbServer.CallDTOUpdatedInitial -= OnMDBCallDTOUpdatedInitial;
                        _mdbServer.ResponderDTORemoved -= OnMDBResponderDTORemoved;
                        _mdbServer.ResponderDTOUpdated -= OnMDBResponderDTOUpdated;
                        _mdbServer.ResponderDTOUpdatedInitial -= OnMDBResponderDTOUpdatedInitial;
                        _mdbServer.MdbServerInitialized -= OnMDBServerInitialized;
                        _mdbServer.Dispose();
                        _mdbServer = null;
                    }

                    if (_logger != null) _logger = null;
                }

                _disposed = true;
            }
        }

    }
}
