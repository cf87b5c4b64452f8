/*
 * Decides whether a field user may take a given emergency resource, and returns that answer with a
 * status message. The user id's prefix picks the path: "P-" ids are checked against CURINFO
 * records and "F-" ids against FIREINFO records. Each file is opened read-only through a DALC and
 * searched with GetEqual on one index after another until one gives a result. Each accepted check
 * records the user name in the police or fire modified-user list shared across the class.
 * Exceptions are caught and posted as error traces to the event board instead of being thrown to
 * the caller.
 */
using System;
using System.Collections.Concurrent;
using QuaveVik.Zalvero.Common;
using QuaveVik.Zalvero.Common.DataAccess;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.State.Generic.TraceListener.EventArgs;
using QuaveVik.Zalvero.State.Generic.WeakEvents;
using QuaveVik.Zalvero.State.Generic.WeakEvents.Interfaces;

namespace QuaveVik.Zalvero.FieldOps.Melvato.Helpers
{
    public partial class DranoRo : IEventBoardSubscriber, IDisposable
    {
        #region Methods
        /// <summary>
        /// Checks whether the user is assigned to the given emergency resource.
        /// </summary>
        /// <param name="userExternalId"></param>
        /// <param name="emergencyResourceExternalId"></param>
        /// <returns></returns>
        internal (bool IsUserAssigned, string AssignmentStatus) ProcessUserAssignToER(string userExternalId,
            string emergencyResourceExternalId)
        {
            // Both results start as a refusal with no text, so an id that starts with neither "P-"
            // nor "F-" returns (false, "") unchanged.
            bool isAssigned = false;
            string assignmentStatus = string.Empty;
            // The part after the first dash is the user name used in every lookup and message:
            // "P-1234" splits to ["P","1234"], so userName[1] is "1234". Both accepted prefixes
            // contain a dash, so index 1 exists on either branch.
            string[] userName = userExternalId.Split('-');
            if (userExternalId.StartsWith("P-"))

            {
                /** 
                 * Process for Police Department
                 * 
                 */
                var curInfoDalc = (CurinfoDALC)null;
                var curInfo = (QuaveVik.Zalvero.Common.Objects.Curinfo)null;
                try
                {
                    // Opens the CURINFO data file read-only, at the path _quasaLin returns for the
                    // "CURINFO" name.
                    curInfoDalc = new CurinfoDALC(_quasaLin.DataFilePath("CURINFO"), "", false,
                        BtrFileMode.AccessReadOnly, -1, " ");
                    curInfo = new QuaveVik.Zalvero.Common.Objects.Curinfo();
                    curInfo.AutoTrimFields = true;
                    // The first lookup is by officer name, so only Officer1 is filled before the
                    // NAME_KEY_1 search. On NoError the record found is read back through curInfo,
                    // which lets its Unit be compared below.
                    curInfo.Officer1 = userName[1];

                    if (curInfoDalc.GetEqual(ref curInfo, (short) CurinfoDALC.Indexes.NAME_KEY_1) ==
                        BtrStatus.NoError)
                    {
                        // The officer already has a record, and a match on Unit means the
                        // requested resource is the one they already hold.
                        if (curInfo.Unit == emergencyResourceExternalId)
                        {
                            //if user is already assigned to Unit - allow the login
                            isAssigned = true;
                            assignmentStatus = $"{userName[1]} is currently assigned in Unit-{emergencyResourceExternalId}";
                            // The name is used as both key and value; every accepting path in this
                            // branch adds the same entry.
                            _modifiedPoliceUserList.TryAdd(userName[1], userName[1]);
                        }
                        else if (emergencyResourceExternalId.StartsWith("NU-"))
                        {
                            // An "NU-" request is accepted whenever the officer already has a
                            // record, without comparing that record's unit.
                            isAssigned = true;
                            assignmentStatus = $"{userName[1]} is currently assigned.";
                            _modifiedPoliceUserList.TryAdd(userName[1], userName[1]);
                        }
                        else
                        {
                            //if user is assigned to difference Unit - skip from login
                            assignmentStatus = $"Unable to assign. {userName[1]} is currently assigned to unit-{curInfo.Unit}";
                        }
                    }
                    else
                    {
                        //user is not currently assigned to any Unit in MDC
                        if (string.IsNullOrEmpty(emergencyResourceExternalId))
                        {
                            // With no record for this officer and no resource requested, login is
                            // allowed in view-only mode.
                            isAssigned = true;
                            assignmentStatus = "No unit selected. Device will operate in a view only mode.";
                            _modifiedPoliceUserList.TryAdd(userName[1], userName[1]);
                        }

                        else if (emergencyResourceExternalId.Contains("NU-"))
                        {
                            // An "NU-" resource id carries the record key in its dash-separated
                            // parts: "NU-A-B-C" gives CODETYPE "A", KeyCode "B" and Shift "C".
                            // Fewer than four parts makes the indexing throw, and the catch below
                            // reports it.
                            var codeAndType = emergencyResourceExternalId.Split('-');
                            // tClearRec is called before each new set of key fields, both here and
                            // before the UNIT_KEY and fire lookups.
                            curInfo.tClearRec();
                            curInfo.CODETYPE = codeAndType[1];
                            curInfo.KeyCode = codeAndType[2];
                            curInfo.Shift = codeAndType[3];
                            if (curInfoDalc.GetEqual(ref curInfo,
                                    (short) CurinfoDALC.Indexes.ID_KEY) ==
                                BtrStatus.NoError)
                            {
                                //verify its not currently assigned to another user
                                if (string.IsNullOrEmpty(curInfo.Officer1) || curInfo.Officer1 == userName[1] ||
                                    curInfo.Officer2 == userName[1])
                                {
                                    // The unit record accepts the officer if its Officer1 is empty
                                    // or if either slot already names this officer. Otherwise the
                                    // refusal names its Officer1.
                                    isAssigned = true;
                                    assignmentStatus =
                                        $"{userName[1]} is currently assigned in Unit-{curInfo.Unit}";
                                    _modifiedPoliceUserList.TryAdd(userName[1], userName[1]);
                                }
                                else
                                {
                                    // current unit is already assigned to another active user
                                    assignmentStatus =
                                        $"Unable to assign. Unit - {emergencyResourceExternalId} is currently assigned to -{curInfo.Officer1}";
                                }
                            }
                        }
                        else
                        {
                            curInfo.tClearRec();
                            // Any other resource id is treated as a unit and looked up by
                            // UNIT_KEY. Unlike the "NU-" path, an empty Officer1 is not enough
                            // here: the officer must already be in one of the two slots.
                            curInfo.Unit = emergencyResourceExternalId;
                            if (curInfoDalc.GetEqual(ref curInfo,
                                    (short) CurinfoDALC.Indexes.UNIT_KEY) ==
                                BtrStatus.NoError)
                            {
                                //verify its not currently assigned to another user
                                if (curInfo.Officer1 == userName[1] || curInfo.Officer2 == userName[1])
                                {
                                    isAssigned = true;
                                    assignmentStatus =
                                        $"{userName[1]} is currently assigned in Unit-{emergencyResourceExternalId}";
                                    _modifiedPoliceUserList.TryAdd(userName[1], userName[1]);
                                }
                                else
                                {
                                    // current unit is already assigned to another active user
                                    assignmentStatus =
                                        $"Unable to assign. Unit - {emergencyResourceExternalId} is currently assigned to -{curInfo.Officer1}";
                                }
                            }
                        }
                    }

                    // The status is still empty here only when the ID_KEY or UNIT_KEY search
                    // returned something other than NoError. This line gives the caller a reason
                    // in that case.
                    if (!isAssigned && string.IsNullOrEmpty(assignmentStatus))
                    {
                        assignmentStatus = $"Unable to assign {userName[1]} to Unit-{emergencyResourceExternalId} No assignment found." ;
                    }

                    // The DALC is closed and disposed only if FileIsOpen reports true, and the
                    // local is then cleared.
                    if (curInfoDalc.FileIsOpen)
                    {
                        curInfoDalc.CloseFile();
                        curInfoDalc.Dispose();
                        curInfoDalc = null;
                    }

                    curInfo.Dispose();
                    curInfo = null;
                }
                catch (Exception ex)
                {
                    // Only a trace is posted here, so isAssigned and assignmentStatus keep
                    // whatever they held when the exception was thrown. The thread hash code in
                    // the message tells concurrent calls apart in the log.
                    _eventBoard.PostEvent(this, new TraceWriteEventArgs("DranoRo",
                        $"ProcessUserAssignToER -{System.Threading.Thread.CurrentThread.GetHashCode()} : CurInfo - Exception",
                        ex.ToString(), System.Diagnostics.TraceLevel.Error));
                }
            }
            else if (userExternalId.StartsWith("F-"))
            {
                
                /** 
                 * Process for Fire Department
                 * 
                 */
                var fireInfoDalc = (FireinfoDALC)null;
                var fireInfo = (QuaveVik.Zalvero.Common.Objects.Fireinfo)null;
                try
                {
                    // An empty resource is settled before any file is opened, so this return skips
                    // the FIREINFO lookups and their cleanup.
                    if(string.IsNullOrEmpty(emergencyResourceExternalId))
                    {
                        isAssigned = true;
                        assignmentStatus = $"No unit selected. Device will operate in a view only mode.";
                        _modifiedFireUserList.TryAdd(userName[1], userName[1]);
                        return (isAssigned, assignmentStatus);
                    }

                    fireInfoDalc = new FireinfoDALC(_quasaLin.DataFilePath("FIREINFO"),
                        string.Empty, false, BtrFileMode.AccessReadOnly, -1, " ");
                    fireInfo = new Fireinfo();
                    fireInfo.AutoTrimFields = true;
                    // The first lookup is by unit code. On NoError, the user must appear in one of
                    // the six ID slots of that unit's record.
                    fireInfo.UnitCode = emergencyResourceExternalId;
                    if (fireInfoDalc.GetEqual(ref fireInfo, (short)FireinfoDALC.Indexes.KEY_UNITCODE) == BtrStatus.NoError)
                        {
                        // If the unit record exists but does not list the user, isAssigned stays
                        // false and the else below is skipped. In that case the KEY_ID1 search
                        // never runs, and checking resumes at KEY_ID2.
                        if (fireInfo.ID1 == userName[1] || fireInfo.ID2 == userName[1] ||
                            fireInfo.ID3 == userName[1] || fireInfo.ID4 == userName[1] ||
                            fireInfo.ID5 == userName[1] || fireInfo.ID6 == userName[1])
                        {
                            isAssigned = true;
                            assignmentStatus =
                                $"{userName[1]} is currently assigned in Unit-{emergencyResourceExternalId}";
                            _modifiedFireUserList.TryAdd(userName[1], userName[1]);
                        }
                    }
                    else
                    {
                        //unit is not currently assigned to any Unit in MDC see
                        //if officer is  assigned to Unit - if so then allow login
                        fireInfo.tClearRec();
                        // With no record for the unit code, this searches for a record whose ID1
                        // is the user. It accepts that record only if its UnitCode equals the
                        // requested resource.
                        fireInfo.ID1 = userName[1];

                        if (fireInfoDalc.GetEqual(ref fireInfo, (short) FireinfoDALC.Indexes.KEY_ID1) ==
                            BtrStatus.NoError && fireInfo.UnitCode == emergencyResourceExternalId)
                        {
                            isAssigned = true;
                            assignmentStatus = $"{userName[1]} is currently assigned in Unit-{emergencyResourceExternalId}";
                            _modifiedFireUserList.TryAdd(userName[1], userName[1]);
                        }
                    }

                    // The ID2 to ID6 searches repeat the same pattern, each running only while no
                    // earlier check has succeeded. The first matching slot wins, and the later
                    // lookups are skipped.
                    if (!isAssigned)
                    {
                        fireInfo.tClearRec();
                        fireInfo.ID2 = userName[1];
                        if ((fireInfoDalc.GetEqual(ref fireInfo, (short) FireinfoDALC.Indexes.KEY_ID2) ==
                             BtrStatus.NoError && fireInfo.UnitCode == emergencyResourceExternalId))
                        {
                            isAssigned = true;
                            assignmentStatus =
                                $"{userName[1]} is currently assigned in Unit-{emergencyResourceExternalId}";
                            _modifiedFireUserList.TryAdd(userName[1], userName[1]);
                        }
                    }

                    if (!isAssigned)
                    {
                        fireInfo.tClearRec();
                        fireInfo.ID3 = userName[1];
                        if ((fireInfoDalc.GetEqual(ref fireInfo, (short) FireinfoDALC.Indexes.KEY_ID3) ==
                             BtrStatus.NoError) && fireInfo.UnitCode == emergencyResourceExternalId)
                        {
                            isAssigned = true;
                            assignmentStatus =
                                $"{userName[1]} is currently assigned in Unit-{emergencyResourceExternalId}";
                            _modifiedFireUserList.TryAdd(userName[1], userName[1]);
                        }
                    }

                    if (!isAssigned)
                    {
                        fireInfo.tClearRec();
                        fireInfo.ID4 = userName[1];
                        if ((fireInfoDalc.GetEqual(ref fireInfo, (short) FireinfoDALC.Indexes.KEY_ID4) ==
                             BtrStatus.NoError) && fireInfo.UnitCode == emergencyResourceExternalId)
                        {
                            isAssigned = true;
                            assignmentStatus =
                                $"{userName[1]} is currently assigned in Unit-{emergencyResourceExternalId}";
                            _modifiedFireUserList.TryAdd(userName[1], userName[1]);
                        }
                    }

                    if (!isAssigned)
                    {
                        fireInfo.tClearRec();
                        fireInfo.ID5 = userName[1];
                        if ((fireInfoDalc.GetEqual(ref fireInfo, (short) FireinfoDALC.Indexes.KEY_ID5) ==
                             BtrStatus.NoError) && fireInfo.UnitCode == emergencyResourceExternalId)
                        {
                            isAssigned = true;
                            assignmentStatus =
                                $"{userName[1]} is currently assigned in Unit-{emergencyResourceExternalId}";
                            _modifiedFireUserList.TryAdd(userName[1], userName[1]);
                        }
                    }

                    if (!isAssigned)
                    {
                        fireInfo.tClearRec();
                        fireInfo.ID6 = userName[1];
                        if ((fireInfoDalc.GetEqual(ref fireInfo, (short) FireinfoDALC.Indexes.KEY_ID6) ==
                             BtrStatus.NoError) && fireInfo.UnitCode == emergencyResourceExternalId)
                        {
                            isAssigned = true;
                            assignmentStatus =
                                $"{userName[1]} is currently assigned in Unit-{emergencyResourceExternalId}";
                            _modifiedFireUserList.TryAdd(userName[1], userName[1]);
                        }
                    }

                    // No fire check sets a refusal message of its own, so every non-exception
                    // refusal on this branch ends with this generic text.
                    if (!isAssigned && string.IsNullOrEmpty(assignmentStatus))
                    {
                        assignmentStatus = $"Unable to assign {userName[1]} to Unit-{emergencyResourceExternalId} No assignment found.";
                    }

                    // Same cleanup as the police branch: close and dispose only while FileIsOpen
                    // reports true.
                    if (fireInfoDalc.FileIsOpen)
                    {
                        fireInfoDalc.CloseFile();
                        fireInfoDalc.Dispose();
                        fireInfoDalc = null;
                    }

                    fireInfo.Dispose();
                    fireInfo = null;
                }
                catch (Exception ex)
                {
                    _eventBoard.PostEvent(this, new TraceWriteEventArgs("DranoRo",
                        $"ProcessUserAssignToER -{System.Threading.Thread.CurrentThread.GetHashCode()} : FireInfo - Exception",
                        ex.ToString(), System.Diagnostics.TraceLevel.Error));
                    // Unlike the police branch, an exception here resets the result to a refusal
                    // with a fixed message.
                    isAssigned = false;
                    assignmentStatus = "Unable to assign user. Exception in ProcessUserAssignToER.";
                }
            }
            // One return serves both departments; callers read the pair through the IsUserAssigned
            // and AssignmentStatus names in the signature.
            return (isAssigned, assignmentStatus);
        }
        #endregion Methods
    }
}
