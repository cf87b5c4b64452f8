/*
 * Applies incoming duty assignment data to the local data files. InsertOrUpdateAssignRecord saves
 * the ASSIGN record and its audit log entries. For police assignments it then either places the
 * person into a current-assignment (CURINFO) record through UpdatePoliceAssignRecords, or removes
 * them through UnassignPersonFromID. Removal goes through UnassignUnitOrPost, which writes an
 * unassign HISTORY row one minute before the given time and deletes the CURINFO record;
 * SaveAssignPolice rebuilds a record for the officer who stays when a two-officer assignment loses
 * one member. All branching depends on department flags read from the shared QuasaLin object, and
 * all lookups go through one LookupDataManager built from it.
 */
using System;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using QuaveVik.Zalvero.Business.Common;
using QuaveVik.Zalvero.Common;
using QuaveVik.Zalvero.Common.ConverterExtensions;
using QuaveVik.Zalvero.Common.DataAccess;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;


namespace QuaveVik.Zalvero.Cad2Cad.Server.Common.Helpers
{
    /// <summary>
    /// Hot Assignment object processing 
    /// </summary>
    public class DataAccessHelper
    {
        /// <summary>
        /// Agency code passed to every lookup in this class. Nothing in the class reassigns it
        /// after this initializer.
        /// </summary>
        private string _agencyCode = string.Empty;
        private QuasaLin _quasaLin;

        /// <summary>
        /// Created once in the constructor and shared by every duty-code, post, unit and officer
        /// lookup below.
        /// </summary>
        private LookupDataManager _lookupDataManager;

        /// <summary>
        /// The QuasaLin instance supplies the department flags and data file paths that every
        /// method reads. The lookup manager is built from the same instance.
        /// </summary>
        public DataAccessHelper(QuasaLin quasaLin)
        {
            _quasaLin = quasaLin;
            _lookupDataManager = new LookupDataManager(_quasaLin);
        }

        /// <summary>
        /// Adds or updates Mobile Settings records
        /// Returns true if the data was saved in the settings files, false if not
        /// </summary>
        public bool SaveSettingsRecord(string settingID, string value, string system, string userID, string agencyCode, bool noMessages, string seqOrCode)
        {
            using (var hh = new SettingsManager(_quasaLin))
            {
                hh.SaveSetting(settingID, value, system, userID, agencyCode, noMessages, seqOrCode);
                // Success is read from the manager's ErrorMessage after the save, not from a
                // return value. A null, empty or whitespace message means the setting was saved.
                return String.IsNullOrWhiteSpace(hh.ErrorMessage);
            }
        }
        
        /// <summary>
        /// Inserts or updates an assign activity record
        /// Returns true if the processing is complete without error
        /// </summary>
        public bool InsertOrUpdateAssignRecord(string troop, string barracks, string assignDate, string division, string subDivision, 
            string seq, string indicator, string shift, string id, string assignCode, string startTime, string endTime, 
            string dutyCode, string finalYN, string post, string unit, string createdDate, string createdTime, 
            string createdId, string modifiedDate, string modifiedTime, string modifiedId, string modifiedType, 
            string assignUnassign, string assignType, string assignedDate, string assignDutyTime, string assignRecType)
        {
            // Only the boolean result leaves this method. The message and flag declared here just
            // receive output from the police helpers called at the end.
            var sDatabaseErrorMessage = string.Empty;
            var errorFlag = 0;
            var handledSuccessfully = true;

            AssignDALC assignDalc = null;
            Assign hotAssign = null;
            var action = string.Empty;
            // These snapshots of the stored row are filled only when a matching row already
            // exists. They let the audit step back-fill an insert entry with the row's original
            // creator and time.
            var oldData = string.Empty;
            var newData = string.Empty;
            var originalPK = string.Empty;
            var originalCreatedByID = string.Empty;
            var originalCreatedDate = string.Empty;
            var originalCreatedTime = string.Empty;
            try
            {
                // The ASSIGN file handle is disposed in the finally block, before the dispatch
                // step. The dispatch step only reads fields from the in-memory record.
                assignDalc = new AssignDALC(_quasaLin.FullDB("ASSIGN", true, false), " ", true, BtrFileMode.AccessNormal, -1, " ");
                hotAssign = new Assign();
                if ((assignDalc != null))
                {
                    // Only the six lookup fields are set first, so that Exists can search for a
                    // matching stored row.
                    hotAssign.AutoTrimFields = true;
                    hotAssign.Troop = troop;
                    hotAssign.Barracks = barracks;
                    hotAssign.AssignDate = assignDate;
                    hotAssign.Division = division;
                    hotAssign.SubDivision = subDivision;
                    hotAssign.Seq = seq;
                    // When a match exists, Exists loads the stored row into hotAssign. The old
                    // image and creator fields are therefore captured at once, and the lookup
                    // fields are set again below.
                    if (assignDalc.Exists(ref hotAssign))
                    {
                        action = "U";
                        oldData = hotAssign.tRecBuffer;
                        // The first 22 characters of the raw record buffer become the audit log
                        // PrimaryKey. The new entry further down uses the same substring.
                        originalPK = hotAssign.tRecBuffer.Substring(0, 22);
                        originalCreatedByID = hotAssign.CreatedID;
                        originalCreatedDate = hotAssign.CreatedDate;
                        originalCreatedTime = hotAssign.CreatedTime;
                    }
                    else
                    {
                        action = "I";
                    }
                    // Every field is overwritten with the incoming values, including the created
                    // fields. On an update, the stored creator data survives only in the locals
                    // captured above.
                    hotAssign.AutoTrimFields = true;
                    hotAssign.Troop = troop;
                    hotAssign.Barracks = barracks;
                    hotAssign.AssignDate = assignDate;
                    hotAssign.Division = division;
                    hotAssign.SubDivision = subDivision;
                    hotAssign.Seq = seq;
                    hotAssign.Indicator = indicator;
                    hotAssign.Shift = shift;
                    hotAssign.ID = id;
                    hotAssign.AssignCode = assignCode;
                    hotAssign.StartTime = startTime;
                    hotAssign.EndTime = endTime;
                    hotAssign.DutyCode = dutyCode;
                    hotAssign.FinalYN = finalYN;
                    hotAssign.Post = post;
                    hotAssign.Unit = unit;
                    hotAssign.CreatedDate = createdDate;
                    hotAssign.CreatedTime = createdTime;
                    hotAssign.CreatedID = createdId;
                    hotAssign.ModifiedDate = modifiedDate;
                    hotAssign.ModifiedTime = modifiedTime;
                    hotAssign.ModifiedID = modifiedId;
                    hotAssign.ModifiedType = modifiedType;

                    // Image of the record as it is about to be saved. It becomes the new audit
                    // entry's VarPortion and is restored into hotAssign after auditing.
                    var savedData = hotAssign.tRecBuffer;
                    // Audit entries are written only when the save reports success. A failed save
                    // skips auditing but still reaches the dispatch step below.
                    if (assignDalc.InsertOrUpdate(hotAssign))
                    {
                        // The audit log handle is opened with the incoming createdId as its user.
                        using (var audLogLib = new AuditLogDALC(_quasaLin.DataFilePath("AUDITLOG"), createdId, true, BtrFileMode.AccessNormal))
                        {
                            var now = DateTime.Now;

                            // For an update, the code first ensures the audit trail holds an
                            // insert entry for this row, and only then logs the change.
                            if (action == "U")
                            {
                                var oldAudLog = new AuditLog();
                                oldAudLog.TableName = "ASSIGN";
                                oldAudLog.PrimaryKey = originalPK;

                                // Searches key 2 for an ASSIGN entry with the original primary
                                // key. A back-filled insert entry is written only when none is
                                // found.
                                if (!audLogLib.Exists(ref oldAudLog, 2))
                                {
                                    // The back-filled entry uses the original creator and creation
                                    // date and time. If the stored time is blank, it falls back to
                                    // the current clock with real seconds and milliseconds;
                                    // otherwise seconds become 00 and milliseconds 000. Example:
                                    // stored time 0830 gives ActionTime 0830, ActionSeconds 00,
                                    // ActionMilliseconds 000. The ID is a GUID in N format,
                                    // upper-cased: 32 hex digits, no hyphens.
                                    oldAudLog = new AuditLog
                                                    {
                                                        AuditLogID = Guid.NewGuid().ToString("N").ToUpper(),
                                                        UserID = originalCreatedByID,
                                                        ComputerName = Environment.MachineName,
                                                        UserAction = "I",
                                                        ActionDate = string.IsNullOrEmpty(originalCreatedDate) ? now.ToString("yyyyMMdd") : originalCreatedDate,
                                                        ActionTime = string.IsNullOrEmpty(originalCreatedTime) ? now.ToString("HHmm") : originalCreatedTime,
                                                        ActionSeconds = string.IsNullOrEmpty(originalCreatedTime) ? now.ToString("ss") : "00",
                                                        ActionMilliseconds = string.IsNullOrEmpty(originalCreatedTime) ? now.ToString("fff") : "000",
                                                        TableName = "ASSIGN",
                                                        PrimaryKey = originalPK,
                                                        System = _quasaLin.CurrentSystemInfo.Acronym,
                                                        VarPortion = oldData
                                                    };
                                    audLogLib.InsertOrUpdate(oldAudLog);
                                }
                            }

                            // The clock is read again, so the change entry's timestamp comes after
                            // any back-filled insert entry.
                            now = DateTime.Now;

                            var newAudLog = new AuditLog
                                                {
                                                    AuditLogID = Guid.NewGuid().ToString("N").ToUpper(),
                                                    UserID = createdId,
                                                    ComputerName = Environment.MachineName,
                                                    UserAction = action,
                                                    ActionDate = now.ToString("yyyyMMdd"),
                                                    ActionTime = now.ToString("HHmm"),
                                                    ActionSeconds = now.ToString("ss"),
                                                    ActionMilliseconds = now.ToString("fff"),
                                                    TableName = "ASSIGN",
                                                    PrimaryKey = hotAssign.tRecBuffer.Substring(0, 22),
                                                    System = _quasaLin.CurrentSystemInfo.Acronym,
                                                    VarPortion = savedData
                                                };
                            audLogLib.InsertOrUpdate(newAudLog);
                            if ((newAudLog != null))
                            {
                                newAudLog.Dispose();
                            }
                        }
                    }

                    // Clearing and then reloading the buffer leaves hotAssign holding exactly the
                    // image captured before the save, whatever InsertOrUpdate did to it. The
                    // dispatch step reads its ID, post, unit, shift and duty code.
                    hotAssign.tClearRec();
                    hotAssign.tRecBuffer = savedData;
                }
                

            }
            catch (Exception e)
            {
                // Any exception during the save or auditing returns false at once and skips the
                // dispatch step. The finally block still disposes the ASSIGN handle.
                handledSuccessfully = false;
                return handledSuccessfully;
            }
            finally
            {
                if ((assignDalc != null))
                {
                    assignDalc.Dispose();
                }
            }

            // Only police assignments (type P) go on to change current assignments: A assigns and
            // U unassigns. Any other assignUnassign value, fire/EMS (F) and every other type stop
            // here with the result still true.
            switch (assignType)
                {
                    case "P": //police
                        switch (assignUnassign)
                        {
                            case "A": //an Assign
                                // The incoming duty time is the minute at which the assignment is
                                // stamped in history.
                                handledSuccessfully = UpdatePoliceAssignRecords(hotAssign, ref sDatabaseErrorMessage, assignDutyTime);
                                break;
                            case "U": //unassign
                                // The unassign is driven by the trimmed person ID alone. The
                                // helper finds whichever CURINFO record holds that ID.
                                handledSuccessfully = UnassignPersonFromID(hotAssign.ID.Trim(), ref errorFlag, ref sDatabaseErrorMessage, assignedDate, assignDutyTime);
                                break;
                            default:
                                break;
                        }
                        break;
                    case "F": //fire and EMS
                        break;
                    default:
                        break;
                }


            return handledSuccessfully;
        }

        #region Hot Assignment
        /// <summary>
        /// Based on the duty assign times from the CAD that assigned, updates the curinfo & history
        /// on the local side
        /// </summary>
        /// <param name="assign"></param>
        /// <param name="errorText"></param>
        /// <param name="assignDutyTime"></param>
        private bool UpdatePoliceAssignRecords(Assign assign, ref string errorText, string assignDutyTime)
        {
            // Works in this order: validate the duty code and key; lock the target CURINFO record
            // and note who already holds it; resolve jurisdiction and unit type; refuse if the
            // person already sits in a different record; check that the history minute is free;
            // unassign current holders if needed; write CURINFO, the vehicle last-used IDs and an
            // A history row. Most failures return false with errorText set.
            var successfulProcess = true;
            var EDutyCodetoUse = string.Empty;
            var EType = string.Empty;
            var EShift = string.Empty;
            var EWhat = string.Empty;
            var MyResult = string.Empty;
            var EUnitTypetoUse = string.Empty;
            var newSKey1 = string.Empty;
            var ERAdioModemtoEnter = string.Empty;
            var CurInfoKey1 = string.Empty;
            var CurInfoKey2 = string.Empty;
            var SKey1 = string.Empty;
            var tmpString = string.Empty;
            var keyDescription = string.Empty;
            var tempID1 = string.Empty;
            var tempID2 = string.Empty;
            // DispType P selects police keys by post, and U selects fire keys by unit. In this
            // method the DispatchFireYN flag only affects the wording in keyDescription.
            var bPdDispatch = this._quasaLin.Depart.DispType == "P";
            var bFireDispatch = this._quasaLin.Depart.DispType == "U";
            var bEMSDispatch = this._quasaLin.Depart.DispatchFireYN == "O";
            var bMultiJur = this._quasaLin.Depart.MultiJurYN == "Y";
            var bIsUnitAssign = false;
            var bDifferentJurOkay = false;
            var bDifferentStatusOkay = false;
            var NewRecordYN = false;
            var bIDStayingInUnit = false;

            // keyDescription only shapes user-facing messages. EMS is tested first, so an EMS
            // department reads Unit even when DispType is P.
            if (bEMSDispatch)
            {
                keyDescription = "Unit";
            }
            else if (bPdDispatch)
            {
                keyDescription = "Post";
            }
            else if (bFireDispatch)
            {
                keyDescription = "Unit";
            }
            else
            {
                keyDescription = "Person";
            }

            // Column A1 of the DY lookup gives the duty code's type, and a code missing from the
            // lookup fails at once. For fire departments, duty type P later makes a unit
            // mandatory.
            var dutyLookup = this._lookupDataManager.GetLookupData(LookupTableType.MpsCodes, "DY", assign.DutyCode, "A1", this._agencyCode);
            if (!string.IsNullOrWhiteSpace(dutyLookup))
            {
                EDutyCodetoUse = dutyLookup;
            }
            else
            {
                errorText = "Duty Code " + assign.DutyCode + "Not on File";
                successfulProcess = false;
                return successfulProcess;
            }

            // Builds the CURINFO key as type, keycode and shift. Police: P, post and shift. Fire:
            // U and the unit with no shift; if the unit is blank and the duty type is not P, it
            // becomes O keyed by the person's ID instead. Every other department: O keyed by ID.
            // Example: fire, blank unit, duty type A gives type O with keycode assign.ID.
            if (bPdDispatch)
            {
                EType = "P";
                EShift = assign.Shift;
                EWhat = assign.Post;
            }
            else if (bFireDispatch)
            {
                EType = "U";
                EShift = string.Empty;
                EWhat = assign.Unit;
                if (string.IsNullOrEmpty(EWhat))
                {
                    if (EDutyCodetoUse != "P")
                    {
                        EType = "O";
                        EWhat = assign.ID;
                    }
                    else
                    {
                        errorText = "Unit code is optional only for admin, special, or other type duties";
                        return false;
                    }
                }
            }
            else
            {
                EType = "O";
                EShift = string.Empty;
                EWhat = assign.ID;
            }
            // A keycode and a post are both required, whatever the department type.
            if (string.IsNullOrEmpty(EWhat))
            {
                errorText = "No keycode specified";
                return false;
            }
            if (string.IsNullOrEmpty(assign.Post))
            {
                errorText = "No Post specified";
                return false;
            }
            // The CURINFO handle stays open until the method ends. The history and vehicle handles
            // are opened inside it. Any single-record lock on the handle is released before the
            // target record is locked.
            using (var curInfoLib = new CurinfoDALC(this._quasaLin.DataFilePath("CURINFO"), " ", true, BtrFileMode.AccessNormal, -1, " "))
            {
                var curInfoHolder = new Curinfo();
                curInfoHolder.AutoTrimFields = true;
                curInfoLib.UnlockSingleRecord();


                // A person-keyed (O) assignment that names a unit first looks for a CURINFO record
                // carrying that unit via key 6. If found, that record's keycode becomes the
                // target, and bIsUnitAssign switches the holder message to the Unit wording.
                if (EType == "O" && !string.IsNullOrEmpty(assign.Unit))
                {
                    curInfoHolder.tClearRec();
                    curInfoHolder.Unit = assign.Unit;
                    if (curInfoLib.GetEqual(ref curInfoHolder, 6) == BtrStatus.Normal)
                    {
                        EWhat = curInfoHolder.KeyCode;
                        bIsUnitAssign = true;
                    }
                }
                curInfoHolder.tClearRec();
                curInfoHolder.CODETYPE = EType;
                curInfoHolder.KeyCode = EWhat;
                curInfoHolder.Shift = EShift;
                // SKey1 is the full target key, type + keycode + shift. Example: type P, post 12,
                // shift 2 gives P122. It is compared later with the record the person already sits
                // in.
                SKey1 = curInfoHolder.CODETYPE + curInfoHolder.KeyCode + curInfoHolder.Shift;
                // Locks the target by key 0. A Normal status means the record exists and its
                // current holders are now loaded into curInfoHolder.
                curInfoLib.LockSingleRecord(ref curInfoHolder, 0);
                if (curInfoLib.LastStatus == BtrStatus.Normal)
                {
                    // A target in status O, C, D, E or A cannot be taken. GetStatusDescription
                    // names these Out of Service, Cleared, Dispatched, Enroute and Arrived. The
                    // method returns false without setting errorText.
                    if ("OCDEA".Contains(curInfoHolder.CurrentUnitStatus))
                    {
                        curInfoLib.UnlockSingleRecord();
                        return false;
                    }
                    // When both officer slots hold other people, both flags are set and MyResult
                    // names both holders, joined by "and". bDifferentJurOkay, also set when one
                    // other person holds the record alone, is what triggers unassigning the target
                    // further down. bDifferentStatusOkay only changes the prompt wording built
                    // there.
                    if (curInfoHolder.Officer1 != assign.ID)
                    {
                        if (curInfoHolder.Officer2 != assign.ID)
                        {
                            if (!string.IsNullOrEmpty(curInfoHolder.Officer2))
                            {
                                bDifferentJurOkay = true;
                                bDifferentStatusOkay = true;
                                using (var curFFCodeLib = this._lookupDataManager.GetOfficerRecordByID(curInfoHolder.Officer1))
                                {
                                    if ((curFFCodeLib != null))
                                    {
                                        curFFCodeLib.AutoTrimFields = true;
                                        if (bIsUnitAssign)
                                        {
                                            MyResult = "Unit: " + curInfoHolder.Unit + " already assigned to " + curFFCodeLib.FirstName + " " + curFFCodeLib.LastName;
                                        }
                                        else
                                        {
                                            MyResult = curInfoHolder.KeyCode + " already assigned to " + curFFCodeLib.FirstName + " " + curFFCodeLib.LastName;
                                        }
                                    }
                                }
                                using (var curFFCodeLib = this._lookupDataManager.GetOfficerRecordByID(curInfoHolder.Officer2))
                                {
                                    if ((curFFCodeLib != null))
                                    {
                                        curFFCodeLib.AutoTrimFields = true;
                                        MyResult = MyResult + " and " + curFFCodeLib.FirstName + " " + curFFCodeLib.LastName;
                                    }
                                }
                            }
                        }
                    }
                    // One other person holding the record alone sets only bDifferentJurOkay, and
                    // MyResult names that person.
                    if (curInfoHolder.Officer1 != assign.ID)
                    {
                        if (string.IsNullOrEmpty(curInfoHolder.Officer2))
                        {
                            bDifferentJurOkay = true;
                            using (var curFFCodeLib = this._lookupDataManager.GetOfficerRecordByID(curInfoHolder.Officer1))
                            {
                                if ((curFFCodeLib != null))
                                {
                                    curFFCodeLib.AutoTrimFields = true;
                                    if (bIsUnitAssign)
                                    {
                                        MyResult = "Unit: " + curInfoHolder.Unit + " already assigned to " + curFFCodeLib.FirstName + " " + curFFCodeLib.LastName;
                                    }
                                    else
                                    {
                                        MyResult = curInfoHolder.KeyCode + " already assigned to " + curFFCodeLib.FirstName + " " + curFFCodeLib.LastName;
                                    }
                                }
                            }
                        }
                    }
                }
                else if (curInfoLib.LastStatus == BtrStatus.LockError | curInfoLib.LastStatus == BtrStatus.RecordLocked)
                {
                    // A target locked by another user stops the assignment. Any other non-Normal
                    // status falls through, and the target is treated as unoccupied.
                    errorText = "CurInfo Record was already locked";
                    return false;
                }
                // Defaults: no jurisdiction, no unit type, radio modem flag N.
                newSKey1 = string.Empty;
                EUnitTypetoUse = string.Empty;
                ERAdioModemtoEnter = "N";
                // The post's jurisdiction comes from the Jur column of the PA lookup, and a
                // missing post fails. errorText is seeded with "Post" so that a later mismatch
                // reads "Post and Person are from different jurisdictions".
                var jurLookUpX = this._lookupDataManager.GetLookupData(LookupTableType.MpsCodes, "PA", assign.Post, "Jur", _agencyCode);
                if (!string.IsNullOrWhiteSpace(jurLookUpX))
                {

                    newSKey1 = jurLookUpX;
                    errorText = "Post";
                }
                else
                {
                    errorText = errorText + "Post: " + assign.Post + " not on file.";
                    return false;
                }
                // When the unit has a CR lookup row, it supplies the unit type (A1) and the radio
                // modem flag (B1). The cast to Mpscodes throws InvalidCastException if the
                // returned record is another type.
                var mpsCodeObj = this._lookupDataManager.GetLookupRecord(LookupTableType.MpsCodes, "CR", assign.Unit, _agencyCode);
                if (mpsCodeObj != null)
                {

                    using (var mpsCodeInfo = (Mpscodes)mpsCodeObj)
                    {
                        mpsCodeInfo.AutoTrimFields = true;
                        EUnitTypetoUse = mpsCodeInfo.A1;
                        ERAdioModemtoEnter = mpsCodeInfo.B1;
                        if (string.IsNullOrEmpty(newSKey1))
                        {
                            errorText = errorText + "Unit";
                            newSKey1 = mpsCodeInfo.Jur;
                        }
                    }
                }
                // With multi-jurisdiction on, the person is refused if their officer record's
                // jurisdiction differs from the post's. A blank jurisdiction on the officer record
                // passes.
                if (bMultiJur && !string.IsNullOrEmpty(newSKey1))
                {
                    using (var curFFCodeLib = this._lookupDataManager.GetOfficerRecordByID(assign.ID))
                    {
                        if ((curFFCodeLib != null))
                        {
                            curFFCodeLib.AutoTrimFields = true;
                            if (!(string.IsNullOrEmpty(curFFCodeLib.Jurisdiction)))
                            {
                                if (curFFCodeLib.Jurisdiction != newSKey1)
                                {
                                    errorText = errorText + " and Person are from different jurisdictions";
                                    curInfoLib.UnlockSingleRecord();
                                    return false;
                                }
                            }

                        }
                    }
                }
                // Checks whether this person already sits in any CURINFO record: first as Officer1
                // via key 2, then as Officer2 via key 3. tmpString names that record for the
                // message, and person-keyed (O) records read "Current Duty".
                NewRecordYN = false;
                bIDStayingInUnit = false;
                curInfoHolder.Officer1 = assign.ID;
                if (curInfoLib.GetEqual(ref curInfoHolder, 2) == BtrStatus.Normal)
                {
                    NewRecordYN = true;
                    CurInfoKey1 = curInfoHolder.CODETYPE + curInfoHolder.KeyCode + curInfoHolder.Shift;
                    if (curInfoHolder.CODETYPE == "O")
                    {
                        tmpString = "Current Duty";
                    }
                    else
                    {
                        tmpString = curInfoHolder.KeyCode;
                    }
                }
                else
                {
                    curInfoHolder.Officer2 = assign.ID;
                    if (curInfoLib.GetEqual(ref curInfoHolder, 3) == BtrStatus.Normal)
                    {
                        bIDStayingInUnit = true;
                        if (curInfoHolder.CODETYPE == "O")
                        {
                            tmpString = "Current Duty";
                        }
                        else
                        {
                            tmpString = curInfoHolder.KeyCode;
                        }
                        CurInfoKey2 = curInfoHolder.CODETYPE + curInfoHolder.KeyCode + curInfoHolder.Shift;
                    }
                }
                // If the person is already in the exact target record (same key as SKey1), the
                // method succeeds without writing anything. Example: SKey1 P122 and the person's
                // record key P122.
                if ((NewRecordYN && (CurInfoKey1 == SKey1)) || (bIDStayingInUnit && (CurInfoKey2 == SKey1)))
                {
                    curInfoLib.UnlockSingleRecord();
                    return successfulProcess;
                }
                // If the person is in a different record, they must be unassigned first. Example
                // message: "Must Unassign 1234 From Current Duty".
                if (NewRecordYN || bIDStayingInUnit)
                {
                    curInfoLib.UnlockSingleRecord();
                    errorText = "Must Unassign " + assign.ID + " From " + tmpString;
                    return false;
                }

                // Looks up and locks the history row for the target at the assignment date and
                // duty time.
                using (var historyObj = new HistoryDALC(this._quasaLin.DataFilePath("HISTORY"), " ", true, BtrFileMode.AccessNormal, -1, " "))
                {
                    var historyLib = new History();

                    historyLib.AutoTrimFields = true;
                    historyLib.tClearRec();
                    historyLib.HistoryDate = assign.AssignDate;
                    historyLib.HistoryTime = assignDutyTime;
                    historyLib.CodeType = EType;
                    historyLib.Shift = EShift;
                    historyLib.Keycode = EWhat;
                    historyObj.LockSingleRecord(ref historyLib, 0);
                    if (historyObj.LastStatus == BtrStatus.LockError | historyObj.LastStatus == BtrStatus.RecordLocked)
                    {
                        errorText = "Another user currently editing record. Try again.";
                        return false;
                    }
                    else if (historyObj.LastStatus == BtrStatus.Normal)
                    {
                        // An existing row at that minute is allowed only if it is itself an assign
                        // (A); the write further down replaces it. Any other action means the key
                        // already changed status in that minute.
                        if (historyLib.Action != "A")
                        {
                            historyObj.UnlockSingleRecord();
                            errorText = keyDescription + " may only be assigned one status per minute";
                            return false;
                        }
                    }
                    // When other people hold the target, a non-trial UnassignUnitOrPost ends their
                    // assignment. That writes a U history row one minute earlier and deletes the
                    // CURINFO record.
                    if (bDifferentJurOkay)
                    {
                        using (var curFFCodeLib = this._lookupDataManager.GetOfficerRecordByID(assign.ID))
                        {
                            if ((curFFCodeLib != null))
                            {
                                curFFCodeLib.AutoTrimFields = true;
                                tmpString = "To Assign " + curFFCodeLib.FirstName + " " + curFFCodeLib.LastName + "\r\n" + MyResult + " Do You Want To Unassign This " + keyDescription + " First?";
                            }
                        }
                        if (!bDifferentStatusOkay)
                        {
                            if (bIsUnitAssign)
                            {
                                tmpString = tmpString + "\r\nAnswering No Will Place These 2 People Together";
                            }
                            else
                            {
                                tmpString = tmpString + "\r\nAnswering No Will Place These 2 People In This " + keyDescription;
                            }
                        }
                        // Any failure of the unassign aborts, with its reason appended to the
                        // keyDescription message.
                        if (!UnassignUnitOrPost(curInfoHolder.CODETYPE, curInfoHolder.KeyCode, curInfoHolder.Shift, assign.AssignDate, assignDutyTime, ref errorText, false))
                        {
                            curInfoLib.UnlockSingleRecord();
                            errorText = keyDescription + " Could Not Be Unassigned: " + errorText;
                            return false;
                        }
                        // For DispType O, the record written below is keyed by the person's
                        // trimmed ID.
                        if (this._quasaLin.Depart.DispType == "O")
                        {
                            EWhat = assign.ID.Trim();
                        }
                    }
                    // The target key is locked again because the unassign above may have deleted
                    // it. A lock conflict releases the history lock and fails.
                    curInfoHolder.tClearRec();
                    curInfoHolder.CODETYPE = EType;
                    curInfoHolder.KeyCode = EWhat;
                    curInfoHolder.Shift = EShift;
                    curInfoLib.LockSingleRecord(ref curInfoHolder, 0);
                    if (curInfoLib.LastStatus != BtrStatus.Normal)
                    {
                        if (curInfoLib.LastStatus == BtrStatus.LockError | curInfoLib.LastStatus == BtrStatus.RecordLocked)
                        {
                            historyObj.UnlockSingleRecord();
                            errorText = "Another user currently editing record. Try again.";
                            return false;
                        }
                        // If the target no longer exists, or never did, the person becomes sole
                        // Officer1 with a blank Officer2. Otherwise the existing Officer1 keeps
                        // the first slot and the person becomes Officer2.
                        tempID1 = assign.ID;
                        tempID2 = "";
                    }
                    else
                    {
                        tempID1 = curInfoHolder.Officer1;
                        tempID2 = assign.ID;
                    }

                    var divToUse = string.Empty;
                    var subDivToUse = String.Empty;
                    // Division and subdivision come from the Officer1 officer record and stay
                    // blank if that record is missing. The same values are written to CURINFO and
                    // to history.
                    using (var curFFcodeLib = this._lookupDataManager.GetOfficerRecordByID(tempID1))
                    {
                        if ((curFFcodeLib != null))
                        {
                            curFFcodeLib.AutoTrimFields = true;
                            if (newSKey1 == "")
                            {
                                newSKey1 = curFFcodeLib.Jurisdiction;
                            }
                            divToUse = curFFcodeLib.Division;
                            subDivToUse = curFFcodeLib.SubDivision;
                        }
                    }

                    curInfoHolder.Division = divToUse;
                    curInfoHolder.SubDivision = subDivToUse;
                    curInfoHolder.Officer1 = tempID1;
                    curInfoHolder.Officer2 = tempID2;
                    curInfoHolder.Post = assign.Post;
                    // Status comes from the duty code through GetPoliceStatus. Example: a duty
                    // code whose DY type is A gives status Y (Admin).
                    curInfoHolder.CurrentUnitStatus = this.GetPoliceStatus(assign.DutyCode);
                    curInfoHolder.Jurisdiction = newSKey1;
                    curInfoHolder.Unit = assign.Unit;
                    curInfoHolder.UnitType = EUnitTypetoUse;
                    curInfoHolder.RadioModemYN = ERAdioModemtoEnter;
                    curInfoHolder.DutyCode = assign.DutyCode;
                    // The since/checked stamp uses the server clock at write time, not the
                    // assignment date and duty time used for history.
                    curInfoHolder.SinceorCheckedDate = this.GetCurrentDate();
                    curInfoHolder.SinceorCheckedTime = this.GetTime(false);
                    curInfoHolder.SinceorCheckedSec = this.GetCurrentSecond();
                    curInfoHolder.MINTOWARN = "0";
                    curInfoHolder.ShiftCode = assign.Shift;
                    curInfoHolder.Troop = this.GetDepartTroop();
                    curInfoHolder.Barracks = this.GetDepartBarracks();

                    // A failed save releases the history lock and returns false.
                    curInfoLib.SaveAndLockSingle(curInfoHolder);
                    if (curInfoLib.LastStatus != BtrStatus.Normal)
                    {
                        errorText = "Error writing assignment";
                        historyObj.UnlockSingleRecord();
                        return false;
                    }

                    // The vehicle update does not decide the result. A locked vehicle record sets
                    // errorText and continues, and any other non-Normal status skips the update.
                    if (assign.Unit.Trim() != "")
                    {
                        using (var vehHeadObj = new VehHeadDALC(this._quasaLin.DataFilePath("VEHHEAD"), " ", true, BtrFileMode.AccessNormal, -1, " "))
                        {
                            var vehHeadLib = new VehHead();

                            vehHeadLib.AutoTrimFields = true;
                            vehHeadLib.tClearRec();
                            vehHeadLib.ID = assign.Unit;
                            vehHeadObj.LockSingleRecord(ref vehHeadLib, 0);
                            if (vehHeadObj.LastStatus == BtrStatus.LockError | vehHeadObj.LastStatus == BtrStatus.RecordLocked)
                            {
                                errorText = "Could Not Update Last Used By ID's In Vehicle Tracking";
                                vehHeadObj.UnlockSingleRecord();
                            }
                            else if (vehHeadObj.LastStatus != BtrStatus.Normal)
                            {
                                vehHeadObj.UnlockSingleRecord();
                            }
                            else
                            {
                                vehHeadLib.LastUsedBy1 = tempID1;
                                vehHeadLib.LastUsedBy2 = tempID2;
                                vehHeadObj.SaveAndLockSingle(vehHeadLib);
                            }
                        }
                    }
                    // The history key is rebuilt because tClearRec wiped it. It uses the current
                    // EWhat, so for DispType O after an unassign the row is keyed by the person's
                    // ID.
                    historyLib.tClearRec();
                    historyLib.HistoryDate = assign.AssignDate;
                    historyLib.HistoryTime = assignDutyTime;
                    historyLib.CodeType = EType;
                    historyLib.Shift = EShift;
                    historyLib.Keycode = EWhat;
                    historyObj.LockSingleRecord(ref historyLib, 0);
                    if (historyObj.LastStatus == BtrStatus.LockError | historyObj.LastStatus == BtrStatus.RecordLocked)
                    {
                        errorText = "Another user currently editing record. Try again.";
                        return false;
                    }
                    historyLib.Division = divToUse;
                    historyLib.SubDivision = subDivToUse;
                    historyLib.Officer1 = tempID1;
                    historyLib.Officer2 = tempID2;
                    // A marks an assignment row. The rows written by UnassignUnitOrPost use U.
                    historyLib.Action = "A";
                    historyLib.DutyType = GetPoliceStatus(assign.DutyCode);
                    historyLib.DutyCode = assign.DutyCode;
                    historyLib.PostorDistrict = assign.Post;
                    historyLib.Jur = newSKey1;
                    historyLib.UnitCode = assign.Unit;
                    historyLib.UnitType = EUnitTypetoUse;
                    historyLib.Troop = this.GetDepartTroop();
                    historyLib.Barracks = this.GetDepartBarracks();
                    historyObj.SaveAndLockSingle(historyLib);
                    if (historyObj.LastStatus != BtrStatus.Normal)
                    {
                        errorText = "Error writing history";
                        return false;
                    }
                }
            }
            return successfulProcess;
        }

        /// <summary>
        /// Code taken from AssignF2AssignedLock_DoWork, the unassign portion of the logic.
        /// </summary>
        /// <param name="id"></param>
        /// <param name="EFlag"></param>
        /// <param name="errorText"></param>
        private bool UnassignPersonFromID(string id, ref int EFlag, ref string errorText, string unAssignDateDMY, string unAssignDutyTime)
        {
            // A record holding only this person is unassigned outright. A two-officer record is
            // rebuilt around the remaining officer through SaveAssignPolice with action R. EFlag
            // becomes -1 on most failures.
            var successfulProcess = true;
            var bCentralDB = this._quasaLin.Depart.DispType == "O";
            var bPdDispatch = this._quasaLin.Depart.DispType == "P";
            var bFireDispatch = this._quasaLin.Depart.DispType == "U";
            var bEMSDispatch = this._quasaLin.Depart.DispatchFireYN == "O";
            var bMultiJur = this._quasaLin.Depart.MultiJurYN == "Y";
            var bFoundUnAssignID = false;
            var IDStayingInUnit = string.Empty;
            
            // A blank ID returns false without touching EFlag or errorText. The unassign time and
            // date must also be non-blank.
            if (string.IsNullOrWhiteSpace(id.Trim()))
            {
                successfulProcess = false;
                return successfulProcess;
            }
            if (String.IsNullOrEmpty(unAssignDutyTime.Trim()))
            {
                EFlag = -1;
                errorText = "Must specify unassign time in the duty assign time field";
                successfulProcess = false;
                return successfulProcess;
            }
            if (String.IsNullOrEmpty(unAssignDateDMY.Trim()))
            {
                EFlag = -1;
                errorText = "Must specify unassign date in the date field";
                successfulProcess = false;
                return successfulProcess;
            }
            using (var curinfoLib = new CurinfoDALC(this._quasaLin.DataFilePath("CURINFO"), " ", true, BtrFileMode.AccessNormal, -1, " "))
            {
                var Curinfo = new Curinfo();
                Curinfo.AutoTrimFields = true;
                Curinfo.tClearRec();
                Curinfo.Officer1 = id;
                // Looks for the person as Officer1 via key 2, then as Officer2 via key 3. If
                // neither matches, nothing is written and the result depends only on errorText at
                // the end.
                if (curinfoLib.GetEqual(ref Curinfo, 2) == BtrStatus.Normal)
                {
                    bFoundUnAssignID = true;
                }
                else
                {
                    Curinfo.Officer2 = id;
                    if (curinfoLib.GetEqual(ref Curinfo, 3) == BtrStatus.Normal) { bFoundUnAssignID = true; }
                }
                if (bFoundUnAssignID)
                {
                    // RecordWasLocked reports that another user already holds this record.
                    curinfoLib.LockSingleRecord(ref Curinfo, 0);
                    if (curinfoLib.RecordWasLocked)
                    {
                        EFlag = -1;
                        curinfoLib.UnlockSingleRecord();
                        errorText = " Could Not Be Unassigned: Assignment Record Is Locked";
                        return false;
                    }

                    // The trial run checks, without writing, that the record exists and that no
                    // history row sits one minute before the unassign time. Its own error text is
                    // replaced by the fixed locked-record message.
                    if (!UnassignUnitOrPost(Curinfo.CODETYPE, Curinfo.KeyCode, Curinfo.Shift, unAssignDateDMY, unAssignDutyTime, ref errorText, true))
                    {
                        EFlag = -1;
                        curinfoLib.UnlockSingleRecord();
                        errorText = " Could Not Be Unassigned: Assignment Record Is Locked";
                        return false;
                    }

                    // Statuses O, C, D, E and A block an unassign. CheckCurInfoStatus then sets
                    // EFlag -1 and the reason text, which makes the final result false.
                    this.CheckCurInfoStatus(ref EFlag, ref errorText, "Unassign", Curinfo.CurrentUnitStatus, Curinfo.Shift, Curinfo.KeyCode);

                    if (EFlag == 0)
                    {
                        // With a sole officer, a real UnassignUnitOrPost writes the U history row
                        // and deletes the CURINFO record.
                        if (String.IsNullOrEmpty(Curinfo.Officer2.Trim()))
                        {
                            if (!this.UnassignUnitOrPost(Curinfo.CODETYPE, Curinfo.KeyCode, Curinfo.Shift, unAssignDateDMY, unAssignDutyTime, ref errorText, false))
                            {
                                EFlag = -1;
                                curinfoLib.UnlockSingleRecord();
                                errorText = " Could Not Be Unassigned: " + errorText;
                                return false;
                            }
                        }
                        else
                        {
                            // With two officers, the leaving ID is dropped and the other moves to,
                            // or stays in, Officer1, with Officer2 blanked. Example: Officer1
                            // 1234, Officer2 5678 and id 1234 give IDStayingInUnit 5678.
                            if (Curinfo.Officer1.Trim() == id.Trim())
                            {
                                IDStayingInUnit = Curinfo.Officer2;
                                Curinfo.Officer1 = Curinfo.Officer2;
                                Curinfo.Officer2 = "";
                            }
                            else
                            {
                                IDStayingInUnit = Curinfo.Officer1;
                                Curinfo.Officer2 = "";
                            }
                            if (String.IsNullOrEmpty(IDStayingInUnit.Trim()))
                            {
                                EFlag = -1;
                                curinfoLib.UnlockSingleRecord();
                                errorText = " Could Not Be Unassigned: ID Staying is Blank";
                                return false;
                            }

                            // For fire and police, Officer1 is replaced by the unit or post code.
                            // SaveAssignPolice's R branch reads txtOfficer1 as the unit or post
                            // and as the keycode of the rebuilt record.
                            if (bFireDispatch)
                            {
                                Curinfo.Officer1 = Curinfo.Unit;
                            }
                            else if (bPdDispatch)
                            {
                                Curinfo.Officer1 = Curinfo.Post;
                            }

                            // With action R, SaveAssignPolice finds the staying officer's record,
                            // unassigns it, then recreates it with that officer alone and writes
                            // an R history row. Its EFlag and errorText flow straight into this
                            // method's result.
                            SaveAssignPolice(IDStayingInUnit, "R", unAssignDateDMY, unAssignDutyTime, 
                                "", Curinfo.Officer1, Curinfo.Officer2, Curinfo.Unit, Curinfo.Post, Curinfo.Shift, Curinfo.DutyCode, 
                                Curinfo.Equipment1, Curinfo.Equipment2, "", "", "", false, false, "", ref EFlag, ref errorText, "");
                        }
                    }
                }

            }
            // Any error text left by the steps above, including a blocking status, makes the
            // result false.
            if (!string.IsNullOrEmpty(errorText.Trim()))
            {
                successfulProcess = false;
            }
            return successfulProcess;

        }

        /// <summary>
        /// Sets EFlag to 0 when the action may proceed, or to -1 with a message when the status
        /// blocks it. Statuses outside O, C, D, E and A never block. With temp "Assign" only O
        /// blocks; any other temp is blocked by all five. Example: Unassign, status D, shift 2,
        /// keycode P14 gives "Cannot Unassign 2P14 because 2P14 has a current status of
        /// Dispatched".
        /// </summary>
        private void CheckCurInfoStatus(ref int EFlag, ref string errorText, string temp, string currentUnitStatus, string shift, string keyCode)
        {
            if (!string.IsNullOrEmpty(currentUnitStatus) && "OCDEA".Contains(currentUnitStatus))
            {
                if (temp == "Assign" && currentUnitStatus != "O")
                { EFlag = 0; }
                else
                {
                    EFlag = -1;
                    var fKey = shift + keyCode;
                    errorText = ("Cannot " + temp + " " + fKey.Trim() + " because " + fKey.Trim() + " has a current status of " + this.GetStatusDescription(currentUnitStatus, false, false));
                }
            }
            else
            {
                EFlag = 0;
            }

        }
         

        #region helpers
        /// <summary>
        /// Returns the description of a unit status code
        /// </summary>
        /// <param name="statusCode"></param>
        /// <param name="abbreviate"></param>
        /// <param name="forPoliceOnly"></param>
        /// <returns></returns>
        private string GetStatusDescription(string statusCode, bool abbreviate = false, bool forPoliceOnly = false)
        {
            // Maps one status code to a full label or a four-character abbreviation; "Clr " and
            // "Rdy " are padded with a trailing space. P abbreviates to Ptrl only when
            // forPoliceOnly is set, Z returns Temp either way, and unlisted codes give Unkn.
            switch (statusCode)
            {
                case "O":
                    if (!abbreviate) { return ("Out of Service"); }
                    else { return ("Outs"); }

                case "D":
                    if (!abbreviate) { return ("Dispatched"); }
                    else { return "Disp"; }

                case "E":
                    if (!abbreviate) { return "Enroute"; }
                    else { return "Enrt"; }

                case "A":
                    if (!abbreviate) { return "Arrived"; }
                    else { return "Arvd"; }

                case "C":
                    if (!abbreviate) { return "Cleared"; }
                    else { return "Clr "; }

                case "P":
                    if (!abbreviate) { return ("Available To Dispatch"); }
                    else { if (forPoliceOnly) { return "Ptrl"; } else { return "Rdy "; } }
                case "X":
                    if (!abbreviate) { return "Other"; }
                    else { return "Othr"; }

                case "Y":
                    if (!abbreviate) { return "Admin"; }
                    else { return "Admn"; }


                case "S":
                    if (!abbreviate) { return "Special"; }
                    else { return ("Spcl"); }

                case "1":
                    if (!abbreviate) { return "At Hospital"; }
                    else { return "@Hos"; }

                case "2":
                    if (!abbreviate) { return "Clear Hospital"; }
                    else { return "cHos"; }

                case "3":
                    if (!abbreviate) { return "Returned To Quarters"; }
                    else { return "inQt"; }

                case "4":
                    if (!abbreviate) { return "In Service"; }
                    else { return ("InSv"); }

                case "Z":
                    return "Temp";

                default:
                    return "Unkn";
            }
        }
        /// <summary>
        /// Ported from F2Loop
        /// Saves the current state of the CUrinfo and History files
        /// </summary>
        public void SaveAssignPolice(string txtTheKey, string actionType, string txtForDate, string txtForTime, 
        string txtComments, string txtOfficer1, string txtOfficer2, string txtUnit, string txtPost, string txtShift, 
        string txtDutyCode, string txtEquipment1, string txtEquipment2, string txtGas, string txtODO, string txtCaseNum, 
        bool bIDStaysYN, bool bUpdateVehicleTrack, string VehODO, 
        ref int Eflag, ref string errorText, string txtCaseType)
        {
            // Writes an assignment change to CURINFO, HISTORY and vehicle tracking. actionType A
            // creates the record if missing, R rebuilds a record around the officer in txtTheKey,
            // U deletes the record, and M touches only history and the vehicle. Eflag -2 marks
            // validation failures and -1 a missing keycode. In this method, DispType O selects the
            // EMS paths.
            var bFireDispatch = false;
            var bEMSDispatch = false;
            var bPdDispatch = false;
            var bCanDisDispatchBoth = false;
            var FindKeyType = string.Empty;
            var FindUptoKey = string.Empty;
            var KeyType1 = string.Empty;
            var KeyType2 = string.Empty;
            var KeyCode1 = string.Empty;
            var KeyCode2 = string.Empty;
            var KeyShift1 = string.Empty;
            var KeyShift2 = string.Empty;
            var strUseMessageBoxes = true;
            Curinfo xCurInfo = null;

            bEMSDispatch = this._quasaLin.Depart.DispType == "O";
            bPdDispatch = this._quasaLin.Depart.DispType == "P";
            bFireDispatch = this._quasaLin.Depart.DispType == "U";
            var bCentralDB = this._quasaLin.Depart.DispatchFireYN == "O";
            var bMultiJur = this._quasaLin.Depart.MultiJurYN == "Y";

            #region validation
            #region handle case file validation
            // When both a case number and a case type are given, the case must exist in the file
            // for that type. Unknown types always pass.
            if (!string.IsNullOrEmpty(txtCaseNum.Trim()) && !String.IsNullOrEmpty(txtCaseType.Trim()))
            {
                if(!CaseNumberForAssignmentExists(txtCaseType, txtCaseNum))
                {
                    if (strUseMessageBoxes) { errorText = "The report number " + txtCaseNum + " does not exist."; }
                    Eflag = -2;
                    return;
                }
            }
            #endregion
            #endregion

            using (var LibCuInfo = new CurinfoDALC(this._quasaLin.DataFilePath("CURINFO"), " ", true, BtrFileMode.AccessNormal, -1, " "))
            {
                var objCuInfo = new Curinfo();
                objCuInfo.AutoTrimFields = true;
                objCuInfo.tClearRec();
                // For R, the record holding txtTheKey is found as Officer1 (key 2) or Officer2
                // (key 3) and copied to xCurInfo. It is then unassigned for real so it can be
                // rebuilt below.
                if (actionType == "R")
                {
                    objCuInfo.Officer1 = txtTheKey;
                    if (LibCuInfo.GetEqual(ref objCuInfo, 2) != BtrStatus.Normal)
                    {
                        objCuInfo.Officer2 = txtTheKey;
                        if (LibCuInfo.GetEqual(ref objCuInfo, 3) != BtrStatus.Normal)
                        {
                            if (strUseMessageBoxes) { errorText = txtTheKey + "Is Not Currently Assigned, Do An Assignment Instead"; }
                            Eflag = -2;
                            return;
                        }
                    }
                    xCurInfo = new Curinfo();
                    xCurInfo.tClone(objCuInfo);
                    string tmpErrorText = string.Empty;

                    // On failure, the unassign's own text is returned, for example "Not Assigned"
                    // or the one-status-per-minute message.
                    if (!UnassignUnitOrPost(objCuInfo.CODETYPE, objCuInfo.KeyCode, objCuInfo.Shift, txtForDate, txtForTime, ref tmpErrorText, false))
                    {
                        if (strUseMessageBoxes) { errorText = tmpErrorText; }
                        Eflag = -2;
                        return;
                    }
                    if (bIDStaysYN)
                    {
                        // The copy is restored, read by key 0, then restored again, so the
                        // original fields are saved even though the unassign deleted the record.
                        // If txtTheKey was Officer1, the second officer moves up, and Officer2 is
                        // cleared in every case. An A history row for the kept record follows at
                        // the given date and time.
                        objCuInfo.tClone(xCurInfo);
                        LibCuInfo.GetEqual(ref objCuInfo, 0);
                        objCuInfo.tClone(xCurInfo);
                        if (objCuInfo.Officer1.Trim() == txtTheKey)
                        {
                            objCuInfo.Officer1 = objCuInfo.Officer2;
                        }
                        objCuInfo.Officer2 = "";
                        
                        LibCuInfo.SaveAndLockSingle(objCuInfo);
                        using (var LibHistory = new HistoryDALC(_quasaLin.DataFilePath("HISTORY"), " ", true, BtrFileMode.AccessNormal, -1, " "))
                        {
                            var objHistory = new History();
                            objHistory.AutoTrimFields = true;
                            objHistory.tClearRec();
                            objHistory.HistoryDate = GetYMD(txtForDate);
                            objHistory.HistoryTime = txtForTime;
                            objHistory.CodeType = objCuInfo.CODETYPE;
                            objHistory.Shift = objCuInfo.Shift;
                            objHistory.Keycode = objCuInfo.KeyCode;
                            LibHistory.GetEqual(ref objHistory);
                            using (var fflib = this._lookupDataManager.GetOfficerRecordByID(objCuInfo.Officer1))
                            {
                                if ((fflib != null))
                                {
                                    fflib.AutoTrimFields = true;
                                    objHistory.Division = fflib.Division;
                                    objHistory.SubDivision = fflib.SubDivision;
                                }
                            }
                            objHistory.Officer1 = objCuInfo.Officer1;
                            objHistory.Officer2 = objCuInfo.Officer2;
                            objHistory.Action = "A";
                            objHistory.DutyType = this.GetPoliceStatus(objCuInfo.DutyCode);
                            objHistory.DutyCode = objCuInfo.DutyCode;
                            objHistory.PostorDistrict = objCuInfo.Post;
                            objHistory.Jur = objCuInfo.Jurisdiction;
                            objHistory.UnitCode = objCuInfo.Unit;
                            objHistory.UnitType = objCuInfo.UnitType;
                            objHistory.Troop = this.GetDepartTroop();
                            objHistory.Barracks = this.GetDepartBarracks();
                            objHistory.VarPortion = txtComments;
                            LibHistory.SaveAndLockSingle(objHistory);

                        }
                    }
                    // Copies the departing record's key into the field that drives the rebuilt
                    // key. EMS keeps txtTheKey as Officer1, police treat txtOfficer1 as the post,
                    // and other departments treat it as the unit.
                    if (bEMSDispatch)
                    {
                        txtOfficer1 = txtTheKey;
                    }
                    else if (this._quasaLin.Depart.DispType == "P")
                    {
                        txtPost = txtOfficer1;
                    }
                    else
                    {
                        txtUnit = txtOfficer1;
                    }
                    // The default non-blank argument gives P for police, U for fire and O
                    // otherwise. Only police keys keep the shift.
                    KeyType1 = GetCurinfoCodeType("*");
                    if (bEMSDispatch)
                    {
                        KeyCode1 = txtTheKey;
                    }
                    else
                    {
                        KeyCode1 = txtOfficer1;
                    }
                    KeyShift1 = this.GetCurinfoKeyShift(txtShift);
                }
                else
                {
                    // For every other action, GetKey derives the key from txtTheKey, and that key
                    // is copied into the officer, post or unit field by department type.
                    GetKey(ref KeyType1, ref KeyCode1, ref KeyShift1, txtOfficer1, txtTheKey, txtShift);
                    if (bEMSDispatch)
                    {
                        txtOfficer1 = txtTheKey;
                    }
                    else if (bPdDispatch)
                    {
                        txtPost = txtTheKey;
                    }
                    else
                    {
                        txtUnit = txtTheKey;
                    }
                }
                var txtJuris = string.Empty;
                var EUnitType = string.Empty;
                var ERadioModem = string.Empty;
                txtJuris = "";
                EUnitType = "";
                ERadioModem = "N";
                // Jurisdiction falls back in order: the post's PA lookup, then the unit's CR
                // lookup, then the officer record's Jur.
                var jurLookup = this._lookupDataManager.GetLookupData(LookupTableType.MpsCodes, "PA", txtPost, "Jur", _agencyCode);
                if (!string.IsNullOrWhiteSpace(jurLookup))
                {

                    txtJuris = jurLookup;
                }
                var mpsCodeObj = this._lookupDataManager.GetLookupRecord(LookupTableType.MpsCodes, "CR", txtUnit, _agencyCode);
                if (mpsCodeObj != null)
                {
                    using (var mpsCodeObj2 = (Mpscodes)mpsCodeObj)
                    {
                        mpsCodeObj2.AutoTrimFields = true;
                        EUnitType = mpsCodeObj2.A1;
                        if (EUnitType == "I")
                        {
                            KeyType1 = "U";
                        }
                        ERadioModem = mpsCodeObj2.B1;
                        if (string.IsNullOrEmpty(txtJuris))
                        {

                            txtJuris = mpsCodeObj2.Jur;
                        }
                    }
                    mpsCodeObj = null;
                }

                // The officer record is txtTheKey for R and txtOfficer1 otherwise. It supplies
                // division and subdivision for both CURINFO and history.
                using (var curFFCodeLib = this._lookupDataManager.GetOfficerRecordByID(actionType == "R" ? txtTheKey : txtOfficer1))
                {
                    var divisionToUse = string.Empty;
                    var subDivisionToUse = string.Empty;

                    if ((curFFCodeLib != null))
                    {
                        curFFCodeLib.AutoTrimFields = true;
                        if (string.IsNullOrEmpty(txtJuris))
                        {
                            txtJuris = curFFCodeLib.Jur;
                        }
                        divisionToUse = curFFCodeLib.Division;
                        subDivisionToUse = curFFCodeLib.SubDivision;
                    }
                    // U deletes the CURINFO record by key. A and R create it only when no record
                    // with that key exists; an existing record with a blank keycode aborts with
                    // Eflag -1. M leaves CURINFO alone at this point.
                    if (actionType == "U")
                    {
                        objCuInfo.tClearRec();
                        objCuInfo.CODETYPE = KeyType1;
                        objCuInfo.KeyCode = KeyCode1;
                        objCuInfo.Shift = KeyShift1;
                        LibCuInfo.Delete(objCuInfo);
                    }
                    else if (actionType == "A" | actionType == "R")
                    {
                        objCuInfo.tClearRec();
                        objCuInfo.CODETYPE = KeyType1;
                        objCuInfo.KeyCode = KeyCode1;
                        objCuInfo.Shift = KeyShift1;
                        if (LibCuInfo.GetEqual(ref objCuInfo) != BtrStatus.Normal)
                        {
                            objCuInfo.CODETYPE = KeyType1;
                            objCuInfo.KeyCode = KeyCode1;
                            objCuInfo.Shift = KeyShift1;
                            objCuInfo.Division = divisionToUse;
                            objCuInfo.SubDivision = subDivisionToUse;
                            if (actionType == "R")
                            {
                                objCuInfo.Officer1 = txtTheKey;
                            }
                            else
                            {
                                objCuInfo.Officer1 = txtOfficer1;
                            }

                            objCuInfo.Officer2 = txtOfficer2;
                            objCuInfo.Post = txtPost;
                            objCuInfo.Jurisdiction = txtJuris;
                            objCuInfo.Unit = txtUnit;
                            objCuInfo.UnitType = EUnitType;
                            objCuInfo.RadioModemYN = ERadioModem;
                            objCuInfo.DutyCode = txtDutyCode;
                            // The status is set from the duty code only when ONCALLNUM is blank.
                            if (string.IsNullOrEmpty(objCuInfo.ONCALLNUM.Trim()))
                            {
                                objCuInfo.CurrentUnitStatus = this.GetPoliceStatus(txtDutyCode);
                            }
                            objCuInfo.SinceorCheckedDate = GetYMD(txtForDate);
                            objCuInfo.SinceorCheckedTime = txtForTime;
                            objCuInfo.SinceorCheckedSec = GetCurrentSecond();
                            objCuInfo.MINTOWARN = "0";
                            objCuInfo.ShiftCode = txtShift;
                            objCuInfo.Troop = GetDepartTroop();
                            objCuInfo.Barracks = GetDepartBarracks();
                            objCuInfo.Equipment1 = txtEquipment1;
                            objCuInfo.Equipment2 = txtEquipment2;
                            objCuInfo.Casenum = txtCaseNum;
                            objCuInfo.GasPumped = txtGas;
                            objCuInfo.Odometer = txtODO;
                            objCuInfo.Comments = txtComments;
                            LibCuInfo.SaveAndLockSingle(objCuInfo);
                        }
                        else if (string.IsNullOrEmpty(objCuInfo.KeyCode.Trim()))
                        {
                            Eflag = -1;
                            errorText = "Unable to Assign.\r\nNo Keycode to Create Record.";
                            return;
                        }
                    }
                    // Each call writes one history row at the given date and time, keyed like the
                    // CURINFO record. Any existing row at that key is loaded first, so the save
                    // replaces it. M is stored as U when the duty code is blank and as A
                    // otherwise; other actions are stored as given.
                    using (var LibHistory = new HistoryDALC(_quasaLin.DataFilePath("HISTORY"), " ", true, BtrFileMode.AccessNormal, -1, " "))
                    {
                        var objHistory = new History();
                        objHistory.AutoTrimFields = true;
                        objHistory.tClearRec();
                        objHistory.HistoryDate = GetYMD(txtForDate);
                        objHistory.HistoryTime = txtForTime;
                        objHistory.CodeType = KeyType1;
                        objHistory.Shift = KeyShift1;
                        objHistory.Keycode = KeyCode1;
                        LibHistory.GetEqual(ref objHistory);
                        if (actionType == "M")
                        {
                            if (string.IsNullOrEmpty(txtDutyCode.Trim()))
                            {
                                objHistory.Action = "U";
                            }
                            else
                            {
                                objHistory.Action = "A";
                            }
                        }
                        else
                        {
                            objHistory.Action = actionType;
                        }
                        objHistory.Division = divisionToUse;
                        objHistory.SubDivision = subDivisionToUse;

                        if (actionType == "R")
                        {
                            objHistory.Officer1 = txtTheKey;
                        }
                        else
                        {
                            objHistory.Officer1 = txtOfficer1;
                        }
                        objHistory.Officer2 = txtOfficer2;
                        objHistory.DutyType = this.GetPoliceStatus(txtDutyCode);
                        objHistory.DutyCode = txtDutyCode;
                        objHistory.PostorDistrict = txtPost;
                        objHistory.Jur = txtJuris;
                        objHistory.UnitCode = txtUnit;
                        objHistory.UnitType = EUnitType;
                        objHistory.Equipment1 = txtEquipment1;
                        objHistory.Equipment2 = txtEquipment2;
                        objHistory.Odometer = txtODO;
                        objHistory.CaseNum = txtCaseNum;
                        objHistory.CaseType = txtCaseType;
                        objHistory.GasPumped = txtGas;
                        objHistory.Troop = GetDepartTroop();
                        objHistory.Barracks = GetDepartBarracks();
                        objHistory.VarPortion = txtComments;
                        
                        LibHistory.SaveAndLockSingle(objHistory);
                    }
                    using (var vehHeadObj = new VehHeadDALC(_quasaLin.DataFilePath("VEHHEAD"), " ", true, BtrFileMode.AccessNormal, -1, " "))
                    {
                        var vehHeadLib = new VehHead();
                        vehHeadLib.AutoTrimFields = true;
                        // The vehicle record is updated whenever gas was added. It is also updated
                        // when the odometer changed and VehODO is not X, for a non-M action or for
                        // M with bUpdateVehicleTrack. Example: M without the flag and gas 15 still
                        // updates; A with the odometer equal to VehODO and no gas does not.
                        if (((actionType != "M" | bUpdateVehicleTrack) && VehODO != "X" && txtODO != "" && txtODO != VehODO) || txtGas != "")
                        {
                            vehHeadLib.tClearRec();
                            vehHeadLib.ID = txtUnit;
                            vehHeadObj.GetEqual(ref vehHeadLib);
                            if (txtODO != "")
                            {
                                vehHeadLib.CurrentODO = txtODO;
                            }
                            if (txtGas != "")
                            {
                                // Gallons are added as 16-bit integers: 120 stored plus 15 gives
                                // 135. Blank or non-numeric text throws FormatException, and
                                // values beyond 32767 throw OverflowException.
                                vehHeadLib.TotalGallons = Convert.ToString(Convert.ToInt16(vehHeadLib.TotalGallons.Trim()) + Convert.ToInt16(txtGas.Trim()));
                            }
                            // LastUsedBy1 is txtTheKey, except for R, where it is txtOfficer1.
                            if (actionType != "R")
                            {
                                vehHeadLib.LastUsedBy1 = txtTheKey;
                            }
                            else
                            {
                                vehHeadLib.LastUsedBy1 = txtOfficer1;
                            }
                            vehHeadLib.LastUsedBy2 = txtOfficer2;
                            vehHeadObj.SaveAndLockSingle(vehHeadLib);
                        }
                        vehHeadObj.UnlockSingleRecord();
                    }
                    // For every action except M, the final CURINFO record receives the equipment,
                    // case, gas, odometer and comment fields. This also covers a record that
                    // already existed for A or R.
                    if (actionType != "M")
                    {
                        objCuInfo.tClearRec();
                        objCuInfo.CODETYPE = KeyType1;
                        objCuInfo.KeyCode = KeyCode1;
                        objCuInfo.Shift = KeyShift1;
                        if (LibCuInfo.GetEqual(ref objCuInfo) == BtrStatus.Normal)
                        {
                            objCuInfo.Equipment1 = txtEquipment1;
                            objCuInfo.Equipment2 = txtEquipment2;
                            objCuInfo.Casenum = txtCaseNum;
                            objCuInfo.GasPumped = txtGas;
                            objCuInfo.Odometer = txtODO;
                            objCuInfo.Comments = txtComments;
                            LibCuInfo.SaveAndLockSingle(objCuInfo);
                        }
                    }
                    return;
                }
            }
        }

        /// <summary>
        /// Checks the case number against the file chosen by caseType: C dispatch calls, OF
        /// incidents, AR arrests, AC the ACTRL file and then CRASH, FI the FI file. Any other type
        /// returns true.
        /// </summary>
        private bool CaseNumberForAssignmentExists(string caseType, string CaseNum)
        {
            switch (caseType)
            {
                case "C":
                    using (var callLib = new DispatchDALC(_quasaLin.DataFilePath("DISPATCH"), " ", true, BtrFileMode.AccessNormal, -1, " "))
                    {
                        var objDispatch = new Dispatch();
                        objDispatch.AutoTrimFields = true;
                        objDispatch.tClearRec();
                        objDispatch.CallNum = CaseNum;
                        return callLib.Exists(ref objDispatch, 0);
                    }
                case "OF":
                    using (var incLib = new IncidentDALC(_quasaLin.DataFilePath("INCIDENT"), " ", true, BtrFileMode.AccessNormal, -1, " "))
                    {
                        var objIncident = new Incident();
                        objIncident.AutoTrimFields = true;
                        objIncident.tClearRec();
                        objIncident.IncidentNum = CaseNum;
                        return incLib.Exists(ref objIncident, 0);
                    }
                case "AR":
                    using (var arrLib = new ArrestDALC(_quasaLin.DataFilePath("ARREST"), " ", true, BtrFileMode.AccessNormal, -1, " "))
                    {
                        var objArrest = new Arrest();
                        objArrest.AutoTrimFields = true;
                        objArrest.tClearRec();
                        objArrest.ArrestNum = CaseNum;
                        return arrLib.Exists(ref objArrest, 0);
                    }
                case "AC":
                    var existsA = false;
                    using (var accLib = new ACtrlDALC(_quasaLin.DataFilePath("ACTRL"), " ", true, BtrFileMode.AccessNormal, -1, " "))
                    {
                        var objAccident = new ACtrl();
                        objAccident.AutoTrimFields = true;
                        objAccident.tClearRec();
                        objAccident.AccidentNum = CaseNum;
                        existsA = accLib.Exists(ref objAccident, 0);
                    }
                    // CRASH is searched by CaseNum only when ACTRL has no match.
                    if (!existsA)
                    {
                        var crashLib = new CrashDALC(_quasaLin.DataFilePath("CRASH"), " ", true, BtrFileMode.AccessNormal, -1, " ");
                        try
                        {
                            var objAccident = new Crash();
                            objAccident.AutoTrimFields = true;
                            objAccident.tClearRec();
                            objAccident.CaseNum = CaseNum;
                            existsA = crashLib.Exists(ref objAccident, 0);
                        }
                        finally
                        {
                            if ((crashLib != null))
                            {
                                crashLib.Dispose();
                            }
                        }
                    }
                    return existsA;

                case "FI":
                    using (var fiLib = new FIDALC(_quasaLin.DataFilePath("FI"), " ", true, BtrFileMode.AccessNormal, -1, " "))
                    {
                        var objFieldInvestigation = new FI();
                        objFieldInvestigation.AutoTrimFields = true;
                        objFieldInvestigation.tClearRec();
                        objFieldInvestigation.FieldNum = CaseNum;
                        return fiLib.Exists(ref objFieldInvestigation, 0);
                    }
                default:
                    return true;
            }
        }

        /// <summary>
        /// Returns the code type for a CURINFO key: P for police; for fire, U unless forKeyCode is
        /// blank, which gives O; O for everything else.
        /// </summary>
        private string GetCurinfoCodeType(string forKeyCode = "*")
        {
            var bCentralDB = this._quasaLin.Depart.DispType == "O";
            var bPdDispatch = this._quasaLin.Depart.DispType == "P";
            var bFireDispatch = this._quasaLin.Depart.DispType == "U";
            var bEMSDispatch = this._quasaLin.Depart.DispatchFireYN == "O";
            var bMultiJur = this._quasaLin.Depart.MultiJurYN == "Y";

            if (bPdDispatch)
            {
                return "P";
            }
            else if (bFireDispatch)
            {
                if (String.IsNullOrEmpty(forKeyCode.Trim()))
                {
                    return "O";
                }
                else
                {
                    return "U";
                }
            }
            else
            {
                return "O";
            }
        }
        /// <summary>
        /// Only police keys include the shift. Every other department gets a blank shift.
        /// </summary>
        private string GetCurinfoKeyShift(string forShift)
        {
            var bCentralDB = this._quasaLin.Depart.DispType == "O";
            var bPdDispatch = this._quasaLin.Depart.DispType == "P";
            var bFireDispatch = this._quasaLin.Depart.DispType == "U";
            var bEMSDispatch = this._quasaLin.Depart.DispatchFireYN == "O";
            var bMultiJur = this._quasaLin.Depart.MultiJurYN == "Y";
            if (bPdDispatch)
            {
                return forShift;
            }
            else
            {
                return "";
            }
        }

        /// <summary>
        /// The type is chosen from the trimmed txtTheKey before the fire fallback runs. So a fire
        /// call with a blank txtTheKey gets type O, with txtOfficer1 as the keycode.
        /// </summary>
        private void GetKey(ref string keyType, ref string keyCode, ref string keyShift, string txtOfficer1, string txtTheKey, string txtShift)
        {
            var bCentralDB = this._quasaLin.Depart.DispType == "O";
            var bPdDispatch = this._quasaLin.Depart.DispType == "P";
            var bFireDispatch = this._quasaLin.Depart.DispType == "U";
            var bEMSDispatch = this._quasaLin.Depart.DispatchFireYN == "O";
            var bMultiJur = this._quasaLin.Depart.MultiJurYN == "Y";
            keyCode = txtTheKey.Trim();
            keyType = GetCurinfoCodeType(keyCode);
            keyShift = GetCurinfoKeyShift(txtShift);
            if (bFireDispatch)
            {
                if (keyCode == "")
                {
                    keyCode = txtOfficer1;
                }
            }
        }

        /// <summary>
        /// Moves the last four of eight characters to the front: "ABCDWXYZ" becomes "WXYZABCD".
        /// Blank input gives blank, and input shorter than eight characters throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        private string GetYMD(string date)
        {
            if (string.IsNullOrEmpty(date.Trim()))
            {
                return "";
            }
            return date.Substring(4, 4) + date.Substring(0, 2) + date.Substring(2, 2);
        }

        private string GetCurrentSecond()
        {
            return DateTime.Now.ToString("ss"); 
        }

        /// <summary>
        /// Local date with the time dropped, written as year, month and day with no separators.
        /// </summary>
        private string GetCurrentDate()
        {
            var rr = DateTime.Now;
            rr = rr.Date;
            return rr.ToString("yyyMMdd");
        }

        /// <summary>
        /// Local hours and minutes on a 24-hour clock, with no seconds. Example: 2:05 PM gives
        /// 1405.
        /// </summary>
        private string GetTime(bool getSecs = false)
        {
            return DateTime.Now.ToString("HHmm");
        }

        /// <summary>
        /// Barracks is filled only when the central dispatch DB and state police flags are both Y;
        /// otherwise it is blank.
        /// </summary>
        private string GetDepartBarracks()
        {
            var bCentralDB = this._quasaLin.Depart.CentralDispDBYN == "Y";
            var bState = this._quasaLin.Depart.StatePoliceYN == "Y";
            var retVal = string.Empty;
            {
                if (bCentralDB)
                {
                    if (bState)
                    {
                        retVal = this._quasaLin.Depart.Barracks;
                    }
                }
            }
            return retVal;
        }
        /// <summary>
        /// Troop is filled only when the central dispatch DB flag is Y; otherwise it is blank.
        /// </summary>
        private string GetDepartTroop()
        {
            var bCentralDB = this._quasaLin.Depart.CentralDispDBYN == "Y";
            var retVal = string.Empty;
            if (bCentralDB)
            {
               retVal =  this._quasaLin.Depart.Troop;
            }
            return retVal;
        }

        
        /// <summary>
        /// Ends an assignment one minute before assignDutyTime. With trialRun, it only checks that
        /// the CURINFO record exists and that no history row sits at that minute. Otherwise it
        /// writes a U history row there from the record's data and deletes the CURINFO record.
        /// </summary>
        private bool UnassignUnitOrPost(string curInfoCodeType, string curInfoKeyCode, string curInfoShift, 
            string assignDateYMD,  string assignDutyTime, ref string errorText, bool trialRun = false)
        {
            var successfulProcess = false;
            var eDate = string.Empty;
            var eTime = string.Empty;


            // assignDutyTime must begin with four digits, HHMM. Worked cases: 1430 gives 1429 on
            // the same date, 1400 gives 1359, and 0000 gives 2359 on the previous day. The
            // one-minute offset keeps the unassign row off the minute used by an assign row at the
            // given time.
            var hh = assignDutyTime.Substring(0,2);
            var mm = assignDutyTime.Substring(2,2);
            if (Convert.ToInt32(mm) == 0)
            {
                if (Convert.ToInt32(hh) == 0)
                {
                    var xx = QuaveVik.Zalvero.Common.DateTimeHelper.ConvertZalveroDate(assignDateYMD);
                    xx = xx.AddDays(-1);
                    eDate =QuaveVik.Zalvero.Common.DateTimeHelper.ConvertToZalveroDate(xx);
                    eTime = "2359";
                }
                else
                {
                    eDate = assignDateYMD;
                    var ii = Convert.ToInt32(hh);
                    ii--;
                    // PadLeft keeps two digits, so 1000 gives 0959.
                    eTime = ii.ToString().PadLeft(2, '0') + "59";
                }
            }
            else
            {
                eDate = assignDateYMD;
                var ii = Convert.ToInt32(mm);
                ii--;
                eTime = hh + ii.ToString().PadLeft(2, '0');
            }

            using (var liCurinfo = new CurinfoDALC(this._quasaLin.DataFilePath("CURINFO"), " ", true, BtrFileMode.AccessNormal, -1, " "))
            {
                var curinfo = new Curinfo();
                curinfo.CODETYPE = curInfoCodeType;
                curinfo.KeyCode = curInfoKeyCode;
                curinfo.Shift = curInfoShift;

                // Fails with "Not Assigned" when no CURINFO record has this key.
                if (liCurinfo.GetEqual(ref curinfo) != BtrStatus.Normal)
                {
                    errorText = "Not Assigned";
                    return successfulProcess;
                }
                using(var liHistory = new HistoryDALC(this._quasaLin.DataFilePath("HISTORY"), " ", true, BtrFileMode.AccessNormal, -1, " "))
                {
                    var hist = new History();
                    hist.HistoryDate = eDate;
                    hist.HistoryTime = eTime;
                    hist.CodeType = curInfoCodeType;
                    hist.Shift = curInfoShift;
                    hist.Keycode = curInfoKeyCode;
                    // A row already at the minute before means that slot is taken, and both modes
                    // return false. A trial run returns that time as errorText; a real run returns
                    // the one-status-per-minute message.
                    if (liHistory.GetEqual(ref hist) == BtrStatus.Normal)
                    {
                        if (trialRun)
                        {
                            errorText = eTime;
                        }
                        else
                        {
                            errorText = "Can Only Have One Status Change Per Minute.";
                        }
                        return successfulProcess;
                    }
                    if (trialRun)
                    {
                        successfulProcess = true;
                        return successfulProcess;
                    }
                    else
                    {
                        // Division and subdivision come from Officer1's record and are blank if it
                        // is missing. Equipment, odometer, case and gas are cleared on the
                        // unassign row.
                        hist.Action = "U";
                        var ffCodeLib = this._lookupDataManager.GetOfficerRecordByID(curinfo.Officer1);
                        if ((ffCodeLib != null))
                        {
                            ffCodeLib.AutoTrimFields = true;
                            hist.Division = ffCodeLib.Division;
                            hist.SubDivision = ffCodeLib.SubDivision;
                        }
                        else
                        {
                            hist.Division = string.Empty;
                            hist.SubDivision = string.Empty;
                            
                        }
                        
                        hist.Officer1 = curinfo.Officer1;
                        hist.Officer2 = curinfo.Officer2;
                        hist.DutyCode = curinfo.DutyCode;
                        hist.DutyType = this.GetPoliceStatus(curinfo.DutyCode);
                        hist.PostorDistrict = curinfo.Post;
                        hist.Jur = curinfo.Jurisdiction;
                        hist.UnitCode = curinfo.Unit;
                        hist.UnitType = curinfo.UnitType;
                        hist.Equipment1 = string.Empty;
                        hist.Equipment2 = string.Empty;
                        hist.Odometer = string.Empty;
                        hist.CaseNum = string.Empty;
                        hist.GasPumped = string.Empty;
                        hist.Troop = this.GetDepartTroop();
                        hist.Barracks = this.GetDepartBarracks();
                        // The history row is written and released before the CURINFO record is
                        // deleted.
                        liHistory.SaveAndLockSingle(hist);
                        liHistory.UnlockSingleRecord();
                        liCurinfo.Delete(curinfo);
                        successfulProcess = true;
                        return successfulProcess;
                    }
                }

            }
        }

        /// <summary>
        /// Turns a duty code into a unit status through the A1 type of the DY lookup. P stays P, A
        /// gives Y, S stays S, and anything else, including an unknown code, gives X. A blank duty
        /// code gives P without a lookup.
        /// </summary>
        private string GetPoliceStatus(string dutyCode)
        {
            string gToWhatStatus = "";
            if (string.IsNullOrEmpty(dutyCode))
            {
                gToWhatStatus = "P";
                return gToWhatStatus;
            }
            var gWhatType = this._lookupDataManager.GetLookupData(LookupTableType.MpsCodes, "DY", dutyCode, "A1", this._agencyCode);
            switch (gWhatType)
            {
                case "P":
                    gToWhatStatus = "P";
                    break;
                case "A":
                    gToWhatStatus = "Y";
                    break;
                case "S":
                    gToWhatStatus = "S";
                    break;
                case "O":
                    gToWhatStatus = "X";
                    break;
                default:
                    gToWhatStatus = "X";
                    break;
            }
            return gToWhatStatus;
        }
        #endregion
        #endregion

        public string GetExternalID(string fromCallNumber, string forAPI)
        {
            string externalID = string.Empty;
            fromCallNumber = fromCallNumber.Trim();
            forAPI = string.Concat("@", forAPI.Trim());
            using (var callLookupLib = new CadExLnkDALC(_quasaLin.DataFilePath("CADEXLNK"), "", true, BtrFileMode.ReadOnly, -1, " "))
            {
                var ExLink = new CadExLnk();
                ExLink.AutoTrimFields = true;
                ExLink.tClearRec();
                ExLink.CallNum = fromCallNumber;
                callLookupLib.GetGreaterOrEqual(ref ExLink);
                while (callLookupLib.LastStatus == BtrStatus.Normal && ExLink.CallNum == fromCallNumber)
                {
                    if (ExLink.EntityType == forAPI)
                    {
                        externalID = ExLink.ExternalGUID;
                        break;
                    }
                    callLookupLib.GetNext(ref ExLink);
                }
            }
            return externalID;
        }

        /// <summary>
        /// The upper-cased logon must have an active and enabled LOGON record. FFCODES rows for
        /// that logon are then listed via key 5, and only the first is considered; it must not have
        /// WorkStatus I. Otherwise the result is an empty string.
        /// </summary>
        public string GetFFCodesIDFromLogonID(string logonID)
        {
            string returnVal = string.Empty;
            if(!string.IsNullOrEmpty(logonID))
            {
                logonID = logonID.ToUpper();
                using (var liLogonProfile = new LOGONDALC(this._quasaLin.DataFilePath("LOGON"), " ", true, BtrFileMode.AccessNormal, -1, " "))
                {
                    var liLogin = new LOGON();
                    liLogin.LogOnID = logonID;
                    if (liLogonProfile.Get(ref liLogin) && liLogin.ActiveYN == "Y" && liLogin.EnabledYN == "Y")
                    {
                        using (var FfCodeLib = new FFCodesDALC(this._quasaLin.DataFilePath("FFCODES"), " ", true, BtrFileMode.AccessNormal, -1, " "))
                        {
                            var ffCode = new FFCodes();
                            ffCode.LogOnID = logonID;
                            var results = FfCodeLib.GetList(ffCode, 5);
                            if (results.Count > 0 && results[0].WorkStatus != "I")
                            {
                                returnVal = results[0].ID;
                            }
                        }
                    }
                }
            }
            return returnVal;
        }
    }
}
