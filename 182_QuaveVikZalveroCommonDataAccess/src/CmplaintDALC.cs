/*
 * Wraps one open data file of Cmplaint records and moves record buffers between Cmplaint objects
 * and the file's shared record, _datFile.Record.ValueRaw. Every read or write copies the object's
 * tRecBuffer into that shared record and runs one operation on _datFile. It stores the result in
 * _btrStatus and, where the operation succeeded, copies the record back into the object.
 * Single-record reads all go through ExecuteBtrieveGetOperation, GetList walks a key range and
 * builds a new Cmplaint for each matching record, and the write methods insert, update, delete or
 * lock. Because _btrStatus and the file position stay set between calls, call order matters:
 * Delete reads before it deletes, and Save picks insert or update from the status the previous
 * call left.
 */
#region

using System;
using System.Collections.Generic;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Database;

#endregion

namespace QuaveVik.Zalvero.Common.DataAccess
{
    /// <summary>
    /// Uses _datFile, _btrStatus, RecordWasLocked and DeleteLast, none of which are declared here;
    /// every call on one instance shares that one file position and one last status.
    /// </summary>
    public class CmplaintDALC : _BaseDALC
    {
        #region Constructors

        /// <summary>
        /// Opens nothing; a file can be opened afterwards through the public OpenFile, which
        /// returns its status instead of throwing, so the caller has to check that status itself.
        /// </summary>
        public CmplaintDALC()
        {
        }

        /// <exception cref="System.IO.FileNotFoundException">DAT File not found</exception>
        /// <exception cref="System.IO.IOException">Failed to open the file.</exception>
        public CmplaintDALC(string datFileName, string userId = " ", bool enableTimestamp = true,
                            BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1,
                            string systemId = " ")
        {
            // OpenFile records its result in _btrStatus, and the switch below turns every non-Ok
            // result into an exception, so an instance built by this overload starts with status
            // Ok.
            OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);

            switch (_btrStatus)
            {
                case BtrStatus.Ok:
                    break;
                // File_Not_Found gets its own exception type that carries the file name; every
                // other non-Ok status becomes an IOException whose message includes the status
                // value.
                case BtrStatus.File_Not_Found:
                    throw new System.IO.FileNotFoundException("Could not find DAT file.", datFileName);
                default:
                    throw new System.IO.IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" +
                                                    _btrStatus + "'");
            }
        }

        #endregion Constructors

        #region Methods

        // Public Methods

        public Enumerations.BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.Normal,
                                               int cacheTimeout = -1, bool enableTimestamp = true, string userId = " ",
                                               string systemId = " ")
        {
            // Forwards to the base overload with the same fixed numeric arguments on every call,
            // keeps the result in _btrStatus and also returns it.
            _btrStatus = OpenFile(
                datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId,
                748, 756, 760, -1, 767, 775, 779, -1);
            return _btrStatus;
        }

        /// <summary>
        /// Same as Get: a Get_Equal read on keyNumber. On success commonObject is refilled from the
        /// found record, and on failure it is cleared by tClearRec, so the caller's search values
        /// do not survive a miss.
        /// </summary>
        public bool Exists(ref Cmplaint commonObject, short keyNumber = 0)
        {
            return Get(ref commonObject, keyNumber);
        }
        public bool Get(ref Cmplaint commonObject, short keyNumber = 0)
        {
            // Reduces the status to a bool, so a missing record and any other failure both give
            // false; _btrStatus still holds the exact status.
            return GetEqual(ref commonObject, keyNumber) == Enumerations.BtrStatus.Ok;
        }

        /// <summary>
        /// The record searched for is described by the key fields already set in commonObject,
        /// whose buffer is loaded into the shared record before the read.
        /// </summary>
        public Enumerations.BtrStatus GetEqual(ref Cmplaint commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.Get_Equal, ref commonObject, keyNumber);
        }
        /// <summary>
        /// Positions on the first record in keyNumber's order; like the other Get methods here it
        /// replaces commonObject's contents with the record reached, or clears it when the status
        /// is not Ok.
        /// </summary>
        public Enumerations.BtrStatus GetFirst(ref Cmplaint commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.Get_First, ref commonObject, keyNumber);
        }
        /// <summary>
        /// Greater and Less leave out a record whose key equals the value in commonObject; the
        /// OrEqual variants include it.
        /// </summary>
        public Enumerations.BtrStatus GetGreater(ref Cmplaint commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.Get_Greater, ref commonObject, keyNumber);
        }
        public Enumerations.BtrStatus GetGreaterOrEqual(ref Cmplaint commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.Get_Greater_Or_Equal, ref commonObject, keyNumber);
        }
        public Enumerations.BtrStatus GetLast(ref Cmplaint commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.Get_Last, ref commonObject, keyNumber);
        }
        public Enumerations.BtrStatus GetLess(ref Cmplaint commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.Get_Less, ref commonObject, keyNumber);
        }
        public Enumerations.BtrStatus GetLessOrEqual(ref Cmplaint commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.Get_Less_Or_Equal, ref commonObject, keyNumber);
        }
        /// <summary>
        /// Returns the matching records in the order the key walk reaches them, as a new list that
        /// is empty when nothing matches. keyNumber -1 instead returns all records read through key
        /// 0 and never reads commonObject, which may then be null.
        /// </summary>
        public List<Cmplaint> GetList(Cmplaint commonObject, short keyNumber)
        {
            // -1 is the only negative value accepted; values above 16 are rejected later, by the
            // default case of the switch.
            if (keyNumber < -1)
                throw new ArgumentOutOfRangeException("keyNumber");

            var results = new List<Cmplaint>();

            Boolean moreResults = true; //indicates that we may have more results to return

            //If -1 was passed in, then we're doing a 
            //"GetFirst" followed by a bunch of "GetNext" operations...
            //Otherwise, we're searching for a subset of data based off a key.
            if (keyNumber == -1)
                _btrStatus = _datFile.GetFirst(0);
            else
            {
                // Only the keyed search reads commonObject, so only that path needs the null
                // check.
                if (commonObject == null) throw new ArgumentNullException("commonObject");

                // Loading commonObject's buffer supplies the key value that GetGreaterOrEqual
                // starts from, so the walk begins at the first record whose key is equal to or
                // after it.
                _datFile.Record.ValueRaw = commonObject.tRecBuffer;
                _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
            }

            // Ends at the first non-Ok read, such as running past the last record, or once a case
            // has cleared moreResults on a mismatch.
            while (_btrStatus == Enumerations.BtrStatus.Ok && moreResults)
            {
                // curRecord only serves to compare the current record's fields and is disposed at
                // the end of each pass; the list receives separate objects built by GetRecordData.
                using (var curRecord = new Cmplaint())
                {
                    // The current record's raw buffer is put into curRecord so its fields can be
                    // read by name in the comparisons below.
                    curRecord.tRecBuffer = _datFile.Record.ValueRaw;

                    // Each case compares its fields after Trim and ToUpper, so 'ab ' matches 'AB'.
                    // The first field must always match; in cases with more fields, each later
                    // field is checked only when commonObject's value for it is not blank. For
                    // example, keyNumber 3 with ComplLastName 'abc' and a blank ComplFirstName
                    // returns every record reached whose last name is 'abc', whatever its first
                    // name.
                    switch (keyNumber)
                    {
                        // No filtering on this path: every record reached by the key 0 scan is
                        // added.
                        case -1:
                            results.Add(GetRecordData());
                            break;
                        case 0:
                            //If the current record not matching the select criteria, exit out
                            if (curRecord.ComplaintNum.Trim().ToUpper() !=
                                commonObject.ComplaintNum.Trim().ToUpper())
                            {
                                // This break only leaves the switch; the loop still makes the read
                                // at its bottom, then stops at its condition because moreResults
                                // is false.
                                moreResults = false;
                                break;
                            }

                            // Added only after the match, so the list never holds the first record
                            // past the matching range.
                            results.Add(GetRecordData());

                            break;
                        case 1:
                            //If the current record not matching the select criteria, exit out
                            if (curRecord.VioVendorID.Trim().ToUpper() !=
                                commonObject.VioVendorID.Trim().ToUpper())
                            {
                                moreResults = false;
                                break;
                            }

                            // A blank VendorEmSeq in commonObject lets any value pass; a set value
                            // that differs ends the whole walk rather than skipping this one
                            // record.
                            if (curRecord.VendorEmSeq.Trim().ToUpper() != commonObject.VendorEmSeq.Trim().ToUpper()
                                && !String.IsNullOrEmpty(commonObject.VendorEmSeq.Trim()))
                            {
                                moreResults = false;
                                break;
                            }
                            results.Add(GetRecordData());

                            break;
                        case 2:
                            //If the current record not matching the select criteria, exit out
                            if (curRecord.DateReported.Trim().ToUpper() !=
                                commonObject.DateReported.Trim().ToUpper())
                            {
                                moreResults = false;
                                break;
                            }

                            // With TimeReported set, a record needs both DateReported and
                            // TimeReported equal; a record with the same date but another time
                            // ends the walk.
                            if (curRecord.TimeReported.Trim().ToUpper() != commonObject.TimeReported.Trim().ToUpper()
                                && !String.IsNullOrEmpty(commonObject.TimeReported.Trim()))
                            {
                                moreResults = false;
                                break;
                            }
                            results.Add(GetRecordData());

                            break;
                        case 3:
                            //If the current record not matching the select criteria, exit out
                            if (curRecord.ComplLastName.Trim().ToUpper() !=
                                commonObject.ComplLastName.Trim().ToUpper())
                            {
                                moreResults = false;
                                break;
                            }

                            if (curRecord.ComplFirstName.Trim().ToUpper() != commonObject.ComplFirstName.Trim().ToUpper()
                                && !String.IsNullOrEmpty(commonObject.ComplFirstName.Trim()))
                            {
                                moreResults = false;
                                break;
                            }
                            results.Add(GetRecordData());

                            break;
                        case 4:
                            //If the current record not matching the select criteria, exit out
                            if (curRecord.VioLastName.Trim().ToUpper() !=
                                commonObject.VioLastName.Trim().ToUpper())
                            {
                                moreResults = false;
                                break;
                            }

                            if (curRecord.VioFirstName.Trim().ToUpper() != commonObject.VioFirstName.Trim().ToUpper()
                                && !String.IsNullOrEmpty(commonObject.VioFirstName.Trim()))
                            {
                                moreResults = false;
                                break;
                            }
                            results.Add(GetRecordData());

                            break;
                        case 5:
                            //If the current record not matching the select criteria, exit out
                            if (curRecord.VioJur.Trim().ToUpper() != commonObject.VioJur.Trim().ToUpper())
                            {
                                moreResults = false;
                                break;
                            }
                            // Street number, name, suffix and apartment are each optional filters
                            // under VioJur: a blank value in commonObject lets anything pass, a
                            // set value must match, and the first mismatch ends the walk.
                            if (curRecord.VioStreetNum.Trim().ToUpper() != commonObject.VioStreetNum.Trim().ToUpper()
                                && !String.IsNullOrEmpty(commonObject.VioStreetNum.Trim()))
                            {
                                moreResults = false;
                                break;
                            }
                            if (curRecord.VioStreetName.Trim().ToUpper() != commonObject.VioStreetName.Trim().ToUpper()
                                && !String.IsNullOrEmpty(commonObject.VioStreetName.Trim()))
                            {
                                moreResults = false;
                                break;
                            }
                            if (curRecord.VioStreetSuf.Trim().ToUpper() != commonObject.VioStreetSuf.Trim().ToUpper()
                                && !String.IsNullOrEmpty(commonObject.VioStreetSuf.Trim()))
                            {
                                moreResults = false;
                                break;
                            }
                            if (curRecord.VioStreetApt.Trim().ToUpper() != commonObject.VioStreetApt.Trim().ToUpper()
                                && !String.IsNullOrEmpty(commonObject.VioStreetApt.Trim()))
                            {
                                moreResults = false;
                                break;
                            }
                            results.Add(GetRecordData());

                            break;
                        case 6:
                            //If the current record not matching the select criteria, exit out
                            if (curRecord.ComplaintType.Trim().ToUpper() !=
                                commonObject.ComplaintType.Trim().ToUpper())
                            {
                                moreResults = false;
                                break;
                            }
                            // DateReported narrows the ComplaintType match only when it is set;
                            // cases 8, 9 and 10 repeat this with FireDistrict, Status and
                            // EnteredBy as the first field.
                            if (curRecord.DateReported.Trim().ToUpper() != commonObject.DateReported.Trim().ToUpper()
                                && !String.IsNullOrEmpty(commonObject.DateReported.Trim()))
                            {
                                moreResults = false;
                                break;
                            }
                            results.Add(GetRecordData());

                            break;
                        case 7:
                            //If the current record not matching the select criteria, exit out
                            if (curRecord.VioJur.Trim().ToUpper() != commonObject.VioJur.Trim().ToUpper())
                            {
                                moreResults = false;
                                break;
                            }
                            // Site number narrows the VioJur match only when commonObject has one
                            // set.
                            if (curRecord.VioSiteNum.Trim().ToUpper() != commonObject.VioSiteNum.Trim().ToUpper()
                                && !String.IsNullOrEmpty(commonObject.VioSiteNum.Trim()))
                            {
                                moreResults = false;
                                break;
                            }
                            results.Add(GetRecordData());

                            break;
                        case 8:
                            //If the current record not matching the select criteria, exit out
                            if (curRecord.FireDistrict.Trim().ToUpper() !=
                                commonObject.FireDistrict.Trim().ToUpper())
                            {
                                moreResults = false;
                                break;
                            }

                            if (curRecord.DateReported.Trim().ToUpper() != commonObject.DateReported.Trim().ToUpper()
                                && !String.IsNullOrEmpty(commonObject.DateReported.Trim()))
                            {
                                moreResults = false;
                                break;
                            }
                            results.Add(GetRecordData());

                            break;
                        case 9:
                            //If the current record not matching the select criteria, exit out
                            if (curRecord.Status.Trim().ToUpper() !=
                                commonObject.Status.Trim().ToUpper())
                            {
                                moreResults = false;
                                break;
                            }

                            if (curRecord.DateReported.Trim().ToUpper() != commonObject.DateReported.Trim().ToUpper()
                                && !String.IsNullOrEmpty(commonObject.DateReported.Trim()))
                            {
                                moreResults = false;
                                break;
                            }
                            results.Add(GetRecordData());

                            break;
                        case 10:
                            //If the current record not matching the select criteria, exit out
                            if (curRecord.EnteredBy.Trim().ToUpper() !=
                                commonObject.EnteredBy.Trim().ToUpper())
                            {
                                moreResults = false;
                                break;
                            }

                            if (curRecord.DateReported.Trim().ToUpper() != commonObject.DateReported.Trim().ToUpper()
                                && !String.IsNullOrEmpty(commonObject.DateReported.Trim()))
                            {
                                moreResults = false;
                                break;
                            }
                            results.Add(GetRecordData());

                            break;
                        case 11:
                            //If the current record not matching the select criteria, exit out
                            if (curRecord.CallNum.Trim().ToUpper() !=
                                commonObject.CallNum.Trim().ToUpper())
                            {
                                moreResults = false;
                                break;
                            }
                            results.Add(GetRecordData());

                            break;
                        case 12:
                            //If the current record not matching the select criteria, exit out
                            if (curRecord.jur.Trim().ToUpper() != commonObject.jur.Trim().ToUpper())
                            {
                                moreResults = false;
                                break;
                            }
                            if (curRecord.siteNum.Trim().ToUpper() != commonObject.siteNum.Trim().ToUpper()
                                && !String.IsNullOrEmpty(commonObject.siteNum.Trim()))
                            {
                                moreResults = false;
                                break;
                            }
                            results.Add(GetRecordData());

                            break;
                        case 13:
                            //If the current record not matching the select criteria, exit out
                            if (curRecord.jur.Trim().ToUpper() != commonObject.jur.Trim().ToUpper())
                            {
                                moreResults = false;
                                break;
                            }
                            if (curRecord.streetNum.Trim().ToUpper() != commonObject.streetNum.Trim().ToUpper()
                                && !String.IsNullOrEmpty(commonObject.streetNum.Trim()))
                            {
                                moreResults = false;
                                break;
                            }
                            if (curRecord.streetName.Trim().ToUpper() != commonObject.streetName.Trim().ToUpper()
                                && !String.IsNullOrEmpty(commonObject.streetName.Trim()))
                            {
                                moreResults = false;
                                break;
                            }
                            if (curRecord.streetSuf.Trim().ToUpper() != commonObject.streetSuf.Trim().ToUpper()
                                && !String.IsNullOrEmpty(commonObject.streetSuf.Trim()))
                            {
                                moreResults = false;
                                break;
                            }
                            results.Add(GetRecordData());

                            break;
                        case 14:
                            //If the current record not matching the select criteria, exit out
                            if (curRecord.siteNum.Trim().ToUpper() !=
                                commonObject.siteNum.Trim().ToUpper())
                            {
                                moreResults = false;
                                break;
                            }

                            results.Add(GetRecordData());

                            break;
                        case 15:
                            //If the current record not matching the select criteria, exit out
                            if (curRecord.streetName.Trim().ToUpper() !=
                                commonObject.streetName.Trim().ToUpper())
                            {
                                moreResults = false;
                                break;
                            }

                            results.Add(GetRecordData());

                            break;
                        case 16:
                            //If the current record not matching the select criteria, exit out
                            if (curRecord.location.Trim().ToUpper() != commonObject.location.Trim().ToUpper())
                            {
                                moreResults = false;
                                break;
                            }

                            results.Add(GetRecordData());

                            break;
                        default:
                            // Reached only for a key above 16, and only when the first read
                            // returned Ok; if that read fails the loop never runs and an empty
                            // list is returned without this exception.
                            throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" +
                                                        keyNumber.ToString() + "]");
                    }
                }

                // The next read follows the key that positioned the walk: key 0 for the full scan,
                // keyNumber otherwise.
                if (keyNumber == -1)
                    _btrStatus = _datFile.GetNext(0);
                else
                    _btrStatus = _datFile.GetNext(keyNumber);
            }

            // _btrStatus is left at the status of the last read, which includes the read made
            // after a mismatch.
            return results;
        }
        /// <summary>
        /// Continues from the file's current position, which the previous operation on this
        /// instance set; commonObject is replaced by the record reached or cleared on failure.
        /// </summary>
        public Enumerations.BtrStatus GetNext(ref Cmplaint commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.Get_Next, ref commonObject, keyNumber);
        }
        public Enumerations.BtrStatus GetPrevious(ref Cmplaint commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.Get_Previous, ref commonObject, keyNumber);
        }
        /// <summary>
        /// Reads the record at the position saved in _datFile's bookmark, using the key that was
        /// saved with it.
        /// </summary>
        public Enumerations.BtrStatus GoToBookMark(ref Cmplaint commonObject)
        {
            if (_datFile.BookmarkIsSet)
            {
                _btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);
                // Same copy-back rule as ExecuteBtrieveGetOperation: refill on Ok, clear
                // otherwise.
                if (_btrStatus == Enumerations.BtrStatus.Ok)
                    commonObject.tRecBuffer = _datFile.Record.ValueRaw;
                else
                    commonObject.tClearRec();

                return _btrStatus;
            }
            // Without a bookmark nothing is read and commonObject is left unchanged; only the
            // status reports Bookmark_Not_Set.
            _btrStatus = Enumerations.BtrStatus.Bookmark_Not_Set;
            return _btrStatus;
        }

        /// <summary>
        /// The Step methods pass no keyNumber, so ExecuteBtrieveGetOperation's default 0 reaches
        /// only its Step cases, which call _datFile without a key.
        /// </summary>
        public Enumerations.BtrStatus StepFirst(ref Cmplaint commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.Step_First, ref commonObject);
        }
        public Enumerations.BtrStatus StepLast(ref Cmplaint commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.Step_Last, ref commonObject);
        }
        public Enumerations.BtrStatus StepNext(ref Cmplaint commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.Step_Next, ref commonObject);
        }
        public Enumerations.BtrStatus StepPrevious(ref Cmplaint commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.Step_Previous, ref commonObject);
        }

        //Private Methods

        private Cmplaint GetRecordData()
        {
            // Builds a fresh Cmplaint filled from the shared record at the moment of the call, so
            // each list entry is a separate object from curRecord and from the others.
            var curRecordData = new Cmplaint();
            curRecordData.tRecBuffer = _datFile.Record.ValueRaw;
            return curRecordData;
        }
        /// <summary>
        /// Central path for single-record reads: load commonObject into the shared record, run the
        /// chosen operation, then copy the result back or clear commonObject.
        /// </summary>
        private Enumerations.BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref Cmplaint commonObject,
                                                     short keyNumber = 0)
        {
            // Loaded before every operation so that key-based reads search on commonObject's key
            // values.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;


            // An op code not listed here leaves _btrStatus as the previous call set it, and the
            // copy-back below then follows that earlier status.
            switch (operation)
            {
                case BtrOpCode.Get_Equal:
                    _btrStatus = _datFile.GetEqual(keyNumber);
                    break;
                case BtrOpCode.Get_First:
                    _btrStatus = _datFile.GetFirst(keyNumber);
                    break;
                case BtrOpCode.Get_Greater:
                    _btrStatus = _datFile.GetGreater(keyNumber);
                    break;
                case BtrOpCode.Get_Greater_Or_Equal:
                    _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
                    break;
                case BtrOpCode.Get_Last:
                    _btrStatus = _datFile.GetLast(keyNumber);
                    break;
                case BtrOpCode.Get_Less:
                    _btrStatus = _datFile.GetLess(keyNumber);
                    break;
                case BtrOpCode.Get_Less_Or_Equal:
                    _btrStatus = _datFile.GetLessOrEqual(keyNumber);
                    break;
                case BtrOpCode.Get_Next:
                    _btrStatus = _datFile.GetNext(keyNumber);
                    break;
                case BtrOpCode.Get_Previous:
                    _btrStatus = _datFile.GetPrevious(keyNumber);
                    break;
                case BtrOpCode.Step_First:
                    _btrStatus = _datFile.StepFirst();
                    break;
                case BtrOpCode.Step_Last:
                    _btrStatus = _datFile.StepLast();
                    break;
                case BtrOpCode.Step_Next:
                    _btrStatus = _datFile.StepNext();
                    break;
                case BtrOpCode.Step_Previous:
                    _btrStatus = _datFile.StepPrevious();
                    break;
            }

            // After a failed read commonObject holds a cleared record, not the values that were
            // searched for.
            if (_btrStatus == Enumerations.BtrStatus.Ok)
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            else
                commonObject.tClearRec();
            return _btrStatus;
        }

        public bool Delete(Cmplaint commonObject, short keyNumber = 0)
        {
            // Returns false both when the Get_Equal read finds nothing and when the delete that
            // follows returns a non-Ok status; commonObject is refilled or cleared by that read
            // either way.
            if (Exists(ref commonObject, keyNumber))
            //we have to get the record first, then delete it so we don't delete the wrong record
            {
                _btrStatus = DeleteLast();
                if (_btrStatus == Enumerations.BtrStatus.Ok)
                    return true;
                return false;
            }
            return false;
        }
        public Enumerations.BtrStatus Insert(ref Cmplaint commonObject)
        {
            // On Ok the buffer is refreshed from the shared record after the insert; on failure
            // commonObject keeps the values it had.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.InsertRecord();
            if (_btrStatus == Enumerations.BtrStatus.Ok)
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            return _btrStatus;
        }
        public bool InsertOrUpdate(Cmplaint commonObject, short keyNumber = 0)
        {
            //we create a temporary business object because the Exists() call would clear the object we are trying to save
            //setting the record buffer allows for not returning the object to the calling method as a reference parameter
            var temp = new Cmplaint();
            // The caller's values are put into temp before Exists runs, because Exists refills or
            // clears commonObject.
            temp.tRecBuffer = commonObject.tRecBuffer;

            // Update runs straight after the Exists read on keyNumber, so no other operation on
            // this instance comes between them; the result is true only when the chosen write
            // returns Ok.
            if (Exists(ref commonObject, keyNumber))
                return Update(ref temp) == Enumerations.BtrStatus.Ok;
            return Insert(ref temp) == Enumerations.BtrStatus.Ok;
        }
        /// <summary>
        /// Goes through Save, where the lock is applied only when the record ends up inserted, not
        /// when it is updated.
        /// </summary>
        public Enumerations.BtrStatus SaveAndLockMulti(Cmplaint commonObject, short keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.LockMulti);
        }
        public Enumerations.BtrStatus SaveAndLockSingle(Cmplaint commonObject, short keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.LockSingle);
        }
        public Enumerations.BtrStatus Update(ref Cmplaint commonObject)
        {
            // Sends commonObject's buffer to UpdateRecord; on Ok the buffer is refreshed, and on
            // failure commonObject keeps its values.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.UpdateRecord();
            if (_btrStatus == Enumerations.BtrStatus.Ok)
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            return _btrStatus;
        }

        /// <summary>
        /// Returns the last status set, which after an insert with a lock is the status the lock
        /// call left.
        /// </summary>
        private Enumerations.BtrStatus Save(Cmplaint commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.Invalid)
        {
            // Only Invalid, LockSingle and LockMulti are accepted; Invalid, the default, saves
            // without any lock.
            if (lockType != BtrOpCode.Invalid && lockType != BtrOpCode.LockSingle && lockType != BtrOpCode.LockMulti)
                throw new ArgumentOutOfRangeException("lockType");

            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // Update or insert is chosen from _btrStatus as the previous call on this instance
            // left it, not from a new read; keyNumber plays no part in that choice.
            if (_btrStatus == Enumerations.BtrStatus.Ok) //record exists, we update it, and unlock afterward
                _btrStatus = _datFile.UpdateRecord();
            else
            //record doesn't exist so we insert it. And if the insert is to be followed by a lock, we do it.
            {
                _btrStatus = _datFile.InsertRecord();
                // After a successful insert the lock call reloads commonObject's buffer and may
                // throw RecordLockedException; its bool result is not used.
                if (_btrStatus == Enumerations.BtrStatus.Ok)
                    switch (lockType)
                    {
                        case BtrOpCode.LockSingle:
                            LockSingleRecord(ref commonObject, keyNumber);
                            break;
                        case BtrOpCode.LockMulti:
                            LockMultiRecord(ref commonObject, keyNumber);
                            break;
                    }
            }
            return _btrStatus;
        }
        /// <summary>
        /// Unlike the Get methods, commonObject's buffer is replaced from the shared record
        /// whatever the status, and when RecordWasLocked is true the method throws instead of
        /// returning false.
        /// </summary>
        public bool LockMultiRecord(ref Cmplaint commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockMultiRecord(keyNumber);
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            // Checked after the buffer copy, so commonObject already holds what the lock call left
            // in the shared record when the exception is raised.
            if (RecordWasLocked)
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.");

            return _btrStatus == Enumerations.BtrStatus.Ok;
        }

        /// <summary>
        /// Same sequence as LockMultiRecord with the single-record lock; false is returned for any
        /// non-Ok status for which RecordWasLocked is false.
        /// </summary>
        public bool LockSingleRecord(ref Cmplaint commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockSingleRecord(keyNumber);
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            if (RecordWasLocked)
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.");

            return _btrStatus == Enumerations.BtrStatus.Ok;
        }

        #endregion Methods
    }
}
