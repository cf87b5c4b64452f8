/*
 * Reads, lists, inserts, updates, deletes and locks Patient records in a DAT file through the
 * inherited _datFile handle, using Btrieve-style operations and key numbers. Every call moves the
 * record into and out of a Patient object's tRecBuffer and stores its result in the shared
 * _btrStatus field, which later calls such as Save read back. Most get methods feed
 * ExecuteBtrieveGetOperation, which seeds the file record from the caller's buffer, runs one
 * operation, then copies the result back or clears the object. GetList walks an index from a
 * starting key and collects each record while the chosen fields still match. The file must be
 * opened first, either through the file-name constructor or through OpenFile.
 */
using System;
using System.Collections.Generic;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Database;

namespace QuaveVik.Zalvero.Common.DataAccess
{
    /// <summary>
    /// Keeps no state of its own beyond what _BaseDALC provides; _btrStatus always holds the status
    /// of the most recent operation this instance ran.
    /// </summary>
    public class PatientDALC : _BaseDALC
    {
        #region Constructors

        /// <summary>
        /// Leaves the file unopened, so OpenFile has to be called before any get, insert, update or
        /// lock method uses _datFile.
        /// </summary>
        public PatientDALC()
        {

        }

        /// <summary>
        /// Constructor for SQL-LESS applications, i.e. Itools. 
        /// </summary>
        public PatientDALC(string datFileName, String userId = " ", bool enableTimestamp = true, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, String systemId = " ")
        {
            // The status is read from _btrStatus rather than from the return value; both hold the
            // same value, since OpenFile stores its result there before returning it.
            OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId); //cache anytime we don't want locking

            if (_btrStatus != BtrStatus.Ok)
            {
                // A missing file gets its own exception type so callers can tell it apart from
                // every other failed open, which all become a generic IOException carrying the
                // status name.
                if (_btrStatus == BtrStatus.FileNotFound)
                {
                    throw new System.IO.FileNotFoundException("Could not find DAT file.", datFileName);
                }
                else
                {
                    throw new System.IO.IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus.ToString() + "'");
                }
            }
        }

        #endregion

        #region open
        public BtrStatus OpenFile(String datFileName,
                                  BtrFileMode accessMode = BtrFileMode.Normal,
                                  int cacheTimeout = -1,
                                  bool enableTimestamp = true,
                                  String userId = " ",
                                  String systemId = " ")
        {
            // Hands the caller's settings to the base overload together with a fixed set of
            // integer arguments for this record type; those arguments are the same on every open.
            _btrStatus = OpenFile(
                datFileName,
                accessMode,
                cacheTimeout,
                enableTimestamp,
                userId,
                systemId,
                753, 761, 765, -1, 772, 780, 784, -1);

            return _btrStatus;
        }
        #endregion

        #region Get methods
        /// <summary>
        /// Same as Get, so it has the same side effect: on a hit commonObject's buffer is replaced
        /// by the stored record, and on a miss it is cleared.
        /// </summary>
        public bool Exists(ref Patient commonObject, Int16 keyNumber = 0)
        {
            return Get(ref commonObject, keyNumber);
        }

        /// <summary>
        /// Collapses the status to a bool, so a caller cannot tell "not found" from any other
        /// failure; use GetEqual when the exact status matters.
        /// </summary>
        public bool Get(ref Patient commonObject, Int16 keyNumber = 0)
        {
            BtrStatus st = GetEqual(ref commonObject, keyNumber);
            return (st == BtrStatus.Ok);
        }

        public BtrStatus GetEqual(ref Patient commonObject, Int16 keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
        }
        public BtrStatus GetFirst(ref Patient commonObject, Int16 keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
        }

        public BtrStatus GetGreater(ref Patient commonObject, Int16 keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
        }

        public BtrStatus GetGreaterOrEqual(ref Patient commonObject, Int16 keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
        }

        public BtrStatus GetLast(ref Patient commonObject, Int16 keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
        }

        public BtrStatus GetLess(ref Patient commonObject, Int16 keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
        }

        public BtrStatus GetLessOrEqual(ref Patient commonObject, Int16 keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Returns every record from the starting key onward for as long as the fields of the
        /// chosen index match commonObject, stopping at the first record that differs. keyNumber -1
        /// ignores commonObject and returns the whole file in key-0 order. A keyNumber below -1
        /// throws at once. A keyNumber above 5 throws only once a first record has been read, so on
        /// an empty result it returns an empty list. A failed first read also yields an empty list
        /// rather than an error.
        /// </summary>
        public List<Patient> GetList(Patient commonObject, Int16 keyNumber)
        {
            if (keyNumber < -1)
            {
                throw new ArgumentOutOfRangeException("keyNumber");
            }

            List<Patient> retPatients = new List<Patient>();
            bool validRecord = true;

            if (keyNumber == -1)
            {
                _btrStatus = _datFile.GetFirst(0); //no index
            }
            else
            {
                // commonObject may be null only for the -1 case, because every keyed search seeds
                // the record buffer from it and compares against its fields.
                if (commonObject == null) { throw new ArgumentNullException("commonObject"); }
                _datFile.Record.ValueRaw = commonObject.tRecBuffer;
                // Positions on the first record whose key is at or after the search value; the
                // loop below then decides how far the run of matching records goes.
                _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
            }

            while (_btrStatus == BtrStatus.Ok && validRecord)
            {
                // listP is used only to read fields from the current record for comparison and is
                // disposed every pass; each result added to the list is a separate Patient built
                // by GetRecordData.
                using (Patient listP = new Patient())
                {
                    listP.tRecBuffer = _datFile.Record.ValueRaw;

                    switch (keyNumber)
                    {
                        #region AllRecords
                        case -1:
                            retPatients.Add(GetRecordData());
                            break;
                        #endregion

                        #region PatientNumberIndex
                        case 0:
                            // All comparisons in this switch trim and upper-case both sides, so "
                            // smith" and "SMITH " count as equal.
                            if (listP.PatientNum.Trim().ToUpper() == commonObject.PatientNum.Trim().ToUpper())
                            {
                                retPatients.Add(GetRecordData());
                            }
                            else
                            {
                                validRecord = false;
                            }

                            break;
                        #endregion

                        #region NameIndex
                        case 1:
                            if (listP.lastName.Trim().ToUpper() == commonObject.lastName.Trim().ToUpper())
                            {
                                // A blank first name in the search matches any first name:
                                // searching lastName "Smith" with firstName "" returns every
                                // consecutive Smith, while firstName "Ann" ends the list at the
                                // first Smith whose first name is not Ann.
                                if (listP.firstName.Trim().ToUpper() != commonObject.firstName.Trim().ToUpper() 
                                    && !String.IsNullOrEmpty(commonObject.firstName.Trim()))
                                {
                                    validRecord = false;
                                    // This break leaves only the switch; the loop ends on the next
                                    // check because validRecord is now false.
                                    break;
                                }
                               
                                retPatients.Add(GetRecordData());
                            }
                            else
                            {
                                validRecord = false;
                            }
                            break;
                        #endregion

                        #region SSNIndex
                        case 2:
                            if (listP.SSN.Trim().ToUpper() == commonObject.SSN.Trim().ToUpper())
                            {
                                retPatients.Add(GetRecordData());
                            }
                            else
                            {
                                validRecord = false;
                            }

                            break;
                        #endregion

                        #region DriversLicenseIndex
                        case 3:
                            if (listP.driverLicenseState.Trim().ToUpper() == commonObject.driverLicenseState.Trim().ToUpper())
                            {
                                // Works the same way as the name index: the state must match, and
                                // the license number is checked only when the search supplies a
                                // non-blank one.
                                if (listP.driverLicenseNum.Trim().ToUpper() != commonObject.driverLicenseNum.Trim().ToUpper()
                                    && !String.IsNullOrEmpty(commonObject.driverLicenseNum.Trim()))
                                {
                                    validRecord = false;
                                    break;
                                }
                               
                                retPatients.Add(GetRecordData());
                            }
                            else
                            {
                                validRecord = false;
                            }

                            break;
                        #endregion

                        #region AddressNameIndex
                        case 4:
                            if (listP.streetName.Trim().ToUpper() == commonObject.streetName.Trim().ToUpper())
                            {
                                retPatients.Add(GetRecordData());
                            }
                            else
                            {
                                validRecord = false;
                            }
                            break;
                        #endregion

                        #region CaseDateIndex
                        case 5:
                            if (listP.caseDate.Trim().ToUpper() == commonObject.caseDate.Trim().ToUpper())
                            {
                                retPatients.Add(GetRecordData());
                            } 
                            else
                            {
                                validRecord = false;
                            }
                            break;
                        #endregion
                        
                        default:
                            throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber.ToString() + "]");
                            
                    }//end switch
                }//using
                // The next read runs even after a mismatch; its status is not used, because
                // validRecord already ends the loop.
                if (keyNumber == -1)
                {
                    _btrStatus = _datFile.GetNext(0); //no index
                    
                }
                else
                {
                    _btrStatus = _datFile.GetNext(keyNumber);
                }

            } //end while

            return retPatients;
        }

        public BtrStatus GetNext(ref Patient commonObject, Int16 keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
        }

        public BtrStatus GetPrevious(ref Patient commonObject, Int16 keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Reads the record at the position saved in the base class's bookmark using the key stored
        /// with it. With no bookmark set it reports RecordNotFound and leaves commonObject
        /// unchanged, whereas a failed read clears it.
        /// </summary>
        public BtrStatus GoToBookMark(ref Patient commonObject)
        {
            if (_datFile.BookmarkIsSet)
            {
                _btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);
                if (_btrStatus == BtrStatus.Ok)
                {
                    commonObject.tRecBuffer = _datFile.Record.ValueRaw;
                }
                else
                {
                    commonObject.tClearRec();
                }
            }
            else
            {
                _btrStatus = BtrStatus.RecordNotFound;
            }
            return _btrStatus;
        }

        /// <summary>
        /// Step operations move in physical file order and use no index, so no key number is
        /// passed.
        /// </summary>
        public BtrStatus StepFirst(ref Patient commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject, 0);
        }

        public BtrStatus StepLast(ref Patient commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject, 0);
        }

        public BtrStatus StepNext(ref Patient commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject, 0);
        }

        public BtrStatus StepPrevious(ref Patient commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject, 0);
        }

        /// <summary>
        /// Builds a new Patient from the record currently in the file buffer, so each list entry
        /// holds its own object.
        /// </summary>
        private Patient GetRecordData()
        {
            Patient retP = new Patient();
            retP.tRecBuffer = _datFile.Record.ValueRaw;
            return retP;
        }

        /// <summary>
        /// Central path for single-record reads. The caller's buffer is first written into the file
        /// record, so key-based operations such as GetEqual search by whatever key fields
        /// commonObject holds. On success the object receives the record that was read; on any
        /// other status tClearRec empties it, so a failed lookup never leaves the search values in
        /// place.
        /// </summary>
        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref Patient commonObject, Int16 keyNumber = 0)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            switch (operation)
            {
                case BtrOpCode.GetEqual:
                    _btrStatus = _datFile.GetEqual(keyNumber);
                    break;
                case BtrOpCode.GetFirst:
                    _btrStatus = _datFile.GetFirst(keyNumber);
                    break;
                case BtrOpCode.GetGreater:
                    _btrStatus = _datFile.GetGreater(keyNumber);
                    break;
                case BtrOpCode.GetGreaterOrEqual:
                    _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
                    break;
                case BtrOpCode.GetLast:
                    _btrStatus = _datFile.GetLast(keyNumber);
                    break;
                case BtrOpCode.GetLess:
                    _btrStatus = _datFile.GetLess(keyNumber);
                    break;
                case BtrOpCode.GetLessOrEqual:
                    _btrStatus = _datFile.GetLessOrEqual(keyNumber);
                    break;
                case BtrOpCode.GetNext:
                    _btrStatus = _datFile.GetNext(keyNumber);
                    break;
                case BtrOpCode.GetPrevious:
                    _btrStatus = _datFile.GetPrevious(keyNumber);
                    break;
                case BtrOpCode.StepFirst:
                    _btrStatus = _datFile.StepFirst();
                    break;
                case BtrOpCode.StepLast:
                    _btrStatus = _datFile.StepLast();
                    break;
                case BtrOpCode.StepNext:
                    _btrStatus = _datFile.StepNext();
                    break;
                case BtrOpCode.StepPrevious:
                    _btrStatus = _datFile.StepPrevious();
                    break;
                // An unlisted opcode runs no operation and leaves the earlier _btrStatus in place,
                // so the copy-or-clear step below acts on that older status.
                default:
                    break;
            }

            if (_btrStatus == BtrStatus.Ok)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            else
            {
                commonObject.tClearRec();
            }

            return _btrStatus;
        }
        #endregion

        #region Deletion methods
        /// <summary>
        /// Deletes only after Exists has found the record by the given key; DeleteLast comes right
        /// after that lookup, so nothing else should use this instance in between. Note that Exists
        /// also loads the stored record into the caller's object, or clears it when nothing is
        /// found.
        /// </summary>
        public bool Delete(Patient commonObject, Int16 keyNumber = 0)
        {
            if (Exists(ref commonObject, keyNumber))
            {
                _btrStatus = DeleteLast();
                if (_btrStatus == BtrStatus.Ok) { return true; };
                return false;
            }
            else
            {
                return false;
            }
        }
        #endregion

        #region Insertion methods
        public BtrStatus Insert(ref Patient commonObject)
        {
            // On success the buffer is copied back, so the caller sees the record as the file
            // returned it after the insert.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.InsertRecord(); // No Btrieve Lock briding btrieve call - not applicable to stand-alone db

            if (_btrStatus == BtrStatus.Ok)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;              
            }
            return _btrStatus;
        }

        /// <summary>
        /// Insert or Update, depending on if it has a duplicate record.  Note, it will check for a duplicate record before it allows for insert.
        /// </summary>
        /// <returns>TRUE if inserted/updated, FALSE if not</returns>
        public bool InsertOrUpdate(Patient commonObject, Int16 keyNumber = 0)
        {
            // c takes the caller's values before Exists runs, because Exists replaces
            // commonObject's buffer on a hit or clears it on a miss; the write then uses c so that
            // the caller's values are what gets saved.
            Patient c = new Patient();
            c.tRecBuffer = commonObject.tRecBuffer;
            
            if (Exists(ref commonObject, keyNumber))
            {
                return (Update(ref c) == BtrStatus.Ok);
            }
            else
            {
                return (Insert(ref c) == BtrStatus.Ok);
            }
        }
        #endregion

        #region Updating methods
        /// <summary>
        /// Both lock variants go through Save, and the lock is applied only when Save ends up
        /// inserting a new record.
        /// </summary>
        public BtrStatus SaveAndLockMulti(Patient commonObject, Int16 keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.ULM_MULT);
        }
        public BtrStatus SaveAndLockSingle(Patient commonObject, Int16 keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.ULM_SING);
        }
        /// <summary>
        /// Updates whatever record the file is currently positioned on, so a Get for the same
        /// record should come first.
        /// </summary>
        public BtrStatus Update(ref Patient commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.UpdateRecord(-1); // No Btrieve Lock briding btrieve call - not applicable to stand-alone db

            if (_btrStatus == BtrStatus.Ok)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            return _btrStatus;
        }

        /// <summary>
        /// Overload of save allowing for lock type to be passed.
        /// Default will do the same as the non-overloaded version.
        /// Either SingleLock or MultiLock (if record does not already exist).
        /// No lock (if record exists).
        /// </summary>
        private BtrStatus Save(Patient commonObject, Int16 keyNumber = 0, BtrOpCode lockType = BtrOpCode.None)
        {
            // Only None, ULM_SING and ULM_MULT are accepted; any other opcode throws before the
            // file is touched.
            if (lockType != BtrOpCode.None && lockType != BtrOpCode.ULM_SING && lockType != BtrOpCode.ULM_MULT) { throw new ArgumentOutOfRangeException("lockType"); } //double-parens are to convert from Int to enum

            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // Chooses between update and insert from the status left by the previous operation on
            // this instance, not from a lookup here; a successful Get for this record must come
            // first to get an update, and any earlier failure leads to an insert.
            if (_btrStatus == BtrStatus.Ok)
            {
                _btrStatus = _datFile.UpdateRecord(-1); // No Btrieve Lock briding btrieve call - not applicable to stand-alone db
            }
            else
            {
                _btrStatus = _datFile.InsertRecord(); // No Btrieve Lock briding btrieve call - not applicable to stand-alone db

                if (_btrStatus == BtrStatus.Ok)
                {
                    // After an insert, the chosen lock re-reads the new record by keyNumber; a
                    // RecordLockedException from the lock method propagates out of Save even
                    // though the insert already succeeded.
                    switch (lockType)
                    {
                        case BtrOpCode.ULM_SING:
                            LockSingleRecord(ref commonObject, keyNumber);
                            break;
                        case BtrOpCode.ULM_MULT:
                            LockMultiRecord(ref commonObject, keyNumber);
                            break;
                        default:
                            //do nothing
                            break;
                    }
                }
            }

            return _btrStatus;
        }
        #endregion

        #region Locking methods
        /// <summary>
        /// The buffer is copied back whatever the status, so on failure the caller's object holds
        /// whatever the file record contains after the attempt.
        /// </summary>
        public bool LockMultiRecord(ref Patient commonObject, Int16 keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockMultiRecord(keyNumber);
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            // A record held by another user surfaces as a RecordLockedException instead of a false
            // return; false means only some other non-Ok status.
            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }

                return (_btrStatus == BtrStatus.Ok);
        }
        /// <summary>
        /// Same sequence as LockMultiRecord, but with a single-record lock; it likewise throws when
        /// RecordWasLocked reports that the record is already in use.
        /// </summary>
        public bool LockSingleRecord(ref Patient commonObject, Int16 keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockSingleRecord(keyNumber);
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }

            return (_btrStatus == BtrStatus.Ok);
        }
        #endregion
    }
}
