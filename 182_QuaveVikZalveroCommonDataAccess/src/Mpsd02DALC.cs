/*
 * Reads and writes Mpsd02 records in a Btrieve-style record file, using the file object and status
 * field inherited from _BaseDALC. Each keyed or step read copies the object's tRecBuffer into the
 * shared file record, runs one positioning operation, and then either copies the resulting record
 * back into the object or clears it. Every operation stores its outcome in _btrStatus, and later
 * calls read it: Save chooses between update and insert from whatever status the previous call
 * left. Delete, Update and the lock methods act on the record found by the most recent read.
 * GetList walks forward along a key and collects the contiguous run of records whose fields match
 * a template object.
 */
namespace QuaveVik.Zalvero.Common.DataAccess
{
    using System;
    using System.IO;
    using QuaveVik.Zalvero.Common;
    using QuaveVik.Zalvero.Common.Enumerations;
    using QuaveVik.Zalvero.Common.Objects;
    using QuaveVik.Zalvero.Database;

    public class Mpsd02DALC : _BaseDALC
    {
        /// <summary>
        /// Opens no file; call OpenFile before using any other member.
        /// </summary>
        public Mpsd02DALC()
        {
        }

        /// <summary>
        /// Opens the file straight away and turns any non-Ok status into an exception, so a
        /// constructed instance always has an open file. FileNotFound becomes a
        /// FileNotFoundException; every other failure becomes an IOException that names the status.
        /// </summary>
        public Mpsd02DALC(string datFileName, string userId = " ", bool enableTimestamp = true, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, string systemId = " ")
        {
            this.OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);
            BtrStatus status = this._btrStatus;
            if (status != BtrStatus.Ok)
            {
                if (status == BtrStatus.FileNotFound)
                {
                    throw new FileNotFoundException("Could not find DAT file.", datFileName);
                }
                throw new IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + this._btrStatus.ToString() + "'");
            }
        }

        /// <summary>
        /// Passes -1 for all eight trailing arguments of the base overload. The status is stored
        /// and also returned, and unlike the constructor this method never throws on failure.
        /// </summary>
        public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, bool enableTimestamp = true, string userId = " ", string systemId = " ")
        {
            this._btrStatus = this.OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId, -1, -1, -1, -1, -1, -1, -1, -1);
            return this._btrStatus;
        }

        /// <summary>
        /// Behaves exactly like Get. A hit overwrites commonObject with the stored record and a
        /// miss clears it, so a caller who needs to keep its own values must pass a copy.
        /// </summary>
        public bool Exists(ref Mpsd02 commonObject, short keyNumber = 0)
        {
            return this.Get(ref commonObject, keyNumber);
        }

        /// <summary>
        /// Every non-Ok status becomes false, so a not-found result cannot be told apart from other
        /// errors here; check _btrStatus through GetEqual if that matters.
        /// </summary>
        public bool Get(ref Mpsd02 commonObject, short keyNumber = 0)
        {
            return (this.GetEqual(ref commonObject, keyNumber) == BtrStatus.Ok);
        }

        /// <summary>
        /// The key fields already set in commonObject's buffer are the search value for keyNumber.
        /// </summary>
        public BtrStatus GetEqual(ref Mpsd02 commonObject, short keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
        }

        public BtrStatus GetFirst(ref Mpsd02 commonObject, short keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Like the other keyed reads, the key value in commonObject's buffer is the starting
        /// point, and the first record strictly above it on that key is returned.
        /// </summary>
        public BtrStatus GetGreater(ref Mpsd02 commonObject, short keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
        }

        public BtrStatus GetGreaterOrEqual(ref Mpsd02 commonObject, short keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
        }

        public BtrStatus GetLast(ref Mpsd02 commonObject, short keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
        }

        public BtrStatus GetLess(ref Mpsd02 commonObject, short keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
        }

        public BtrStatus GetLessOrEqual(ref Mpsd02 commonObject, short keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// keyNumber -1 scans the whole file along key 0 with no filtering, and commonObject may
        /// then be null. Keys 0 and 1 position at the template's key value and read forward. Values
        /// below -1 are rejected before any I/O. Other values only throw once a record has been
        /// read, so if positioning finds nothing the method returns an empty list.
        /// </summary>
        public System.Collections.Generic.List<Mpsd02> GetList(Mpsd02 commonObject, short keyNumber)
        {
            if (keyNumber < -1)
            {
                throw new ArgumentOutOfRangeException("keyNumber");
            }
            System.Collections.Generic.List<Mpsd02> list = new System.Collections.Generic.List<Mpsd02>();
            bool keepGoing = true;
            if (keyNumber == -1)
            {
                this._btrStatus = this._datFile.GetFirst(0);
            }
            else
            {
                // The template is only needed for keyed scans, where its buffer supplies the
                // starting key and its fields are used for matching.
                if (commonObject == null)
                {
                    throw new ArgumentNullException("commonObject");
                }
                // Loads the template into the record buffer so GetGreaterOrEqual starts at the
                // template's key value.
                this._datFile.Record.ValueRaw = commonObject.tRecBuffer;
                this._btrStatus = this._datFile.GetGreaterOrEqual(keyNumber);
            }
            while ((this._btrStatus == BtrStatus.Ok) && keepGoing)
            {
                // local is used only to compare fields; list entries are built separately by
                // GetRecordData from the same record buffer.
                using (Mpsd02 local = new Mpsd02())
                {
                    local.tRecBuffer = this._datFile.Record.ValueRaw;
                    switch (keyNumber)
                    {
                        case -1:
                            list.Add(this.GetRecordData());
                            break;

                        // Troop must always match, ignoring case and surrounding spaces. Each
                        // later field is checked in order only when the template's value is
                        // non-blank. A mismatch ends the scan instead of skipping the record.
                        // Example: with Troop "a " and every other field blank, all records whose
                        // Troop trims and upper-cases to "A" are collected, and the scan stops at
                        // the first record with a different Troop.
                        case 0:
                            if (local.Troop.Trim().ToUpper() != commonObject.Troop.Trim().ToUpper())
                            {
                                keepGoing = false;
                            }
                            else if ((local.Barracks.Trim().ToUpper() != commonObject.Barracks.Trim().ToUpper()) && !string.IsNullOrEmpty(commonObject.Barracks.Trim()))
                            {
                                keepGoing = false;
                            }
                            else if ((local.ForYear.Trim().ToUpper() != commonObject.ForYear.Trim().ToUpper()) && !string.IsNullOrEmpty(commonObject.ForYear.Trim()))
                            {
                                keepGoing = false;
                            }
                            else if ((local.ForMonth.Trim().ToUpper() != commonObject.ForMonth.Trim().ToUpper()) && !string.IsNullOrEmpty(commonObject.ForMonth.Trim()))
                            {
                                keepGoing = false;
                            }
                            else if ((local.Reason.Trim().ToUpper() != commonObject.Reason.Trim().ToUpper()) && !string.IsNullOrEmpty(commonObject.Reason.Trim()))
                            {
                                keepGoing = false;
                            }
                            else if ((local.HourOfDay.Trim().ToUpper() != commonObject.HourOfDay.Trim().ToUpper()) && !string.IsNullOrEmpty(commonObject.HourOfDay.Trim()))
                            {
                                keepGoing = false;
                            }
                            else if ((local.Jur.Trim().ToUpper() != commonObject.Jur.Trim().ToUpper()) && !string.IsNullOrEmpty(commonObject.Jur.Trim()))
                            {
                                keepGoing = false;
                            }
                            else if ((local.Service.Trim().ToUpper() != commonObject.Service.Trim().ToUpper()) && !string.IsNullOrEmpty(commonObject.Service.Trim()))
                            {
                                keepGoing = false;
                            }
                            else
                            {
                                list.Add(this.GetRecordData());
                            }
                            break;

                        // ForYear must match; ForMonth is checked only when the template sets it.
                        case 1:
                            if (local.ForYear.Trim().ToUpper() != commonObject.ForYear.Trim().ToUpper())
                            {
                                keepGoing = false;
                            }
                            else if ((local.ForMonth.Trim().ToUpper() != commonObject.ForMonth.Trim().ToUpper()) && !string.IsNullOrEmpty(commonObject.ForMonth.Trim()))
                            {
                                keepGoing = false;
                            }
                            else
                            {
                                list.Add(this.GetRecordData());
                            }
                            break;

                        // Reached only after positioning has succeeded, because the switch runs
                        // inside the read loop.
                        default:
                            throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber.ToString() + "]");
                    }
                }
                // Advances on the same key used for positioning; the full scan uses key 0 to match
                // its GetFirst(0).
                if (keyNumber == -1)
                {
                    this._btrStatus = this._datFile.GetNext(0);
                }
                else
                {
                    this._btrStatus = this._datFile.GetNext(keyNumber);
                }
            }
            return list;
        }

        public BtrStatus GetNext(ref Mpsd02 commonObject, short keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
        }

        public BtrStatus GetPrevious(ref Mpsd02 commonObject, short keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Reads the record at the bookmark and key stored on the file object. With no bookmark set
        /// it returns InvalidPositioning and leaves commonObject untouched; a failed direct read
        /// clears it.
        /// </summary>
        public BtrStatus GoToBookMark(ref Mpsd02 commonObject)
        {
            if (this._datFile.BookmarkIsSet)
            {
                this._btrStatus = this._datFile.GetDirect(this._datFile.Bookmark, this._datFile.BookmarkKey);
                if (this._btrStatus == BtrStatus.Ok)
                {
                    commonObject.tRecBuffer = this._datFile.Record.ValueRaw;
                    return this._btrStatus;
                }
                commonObject.tClearRec();
                return this._btrStatus;
            }
            this._btrStatus = BtrStatus.InvalidPositioning;
            return this._btrStatus;
        }

        /// <summary>
        /// Step operations take no key; the 0 only fills the shared helper's parameter.
        /// </summary>
        public BtrStatus StepFirst(ref Mpsd02 commonObject)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject, 0);
        }

        public BtrStatus StepLast(ref Mpsd02 commonObject)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject, 0);
        }

        public BtrStatus StepNext(ref Mpsd02 commonObject)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject, 0);
        }

        public BtrStatus StepPrevious(ref Mpsd02 commonObject)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject, 0);
        }

        /// <summary>
        /// Builds a new object from the current record buffer; GetList uses it for the entries it
        /// returns.
        /// </summary>
        private Mpsd02 GetRecordData()
        {
            Mpsd02 local = new Mpsd02();
            local.tRecBuffer = this._datFile.Record.ValueRaw;
            return local;
        }

        /// <summary>
        /// The object's buffer is loaded into the file record before every operation because the
        /// keyed reads take their search value from it.
        /// </summary>
        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref Mpsd02 commonObject, short keyNumber = 0)
        {
            this._datFile.Record.ValueRaw = commonObject.tRecBuffer;
            switch (operation)
            {
                case BtrOpCode.GetEqual:
                    this._btrStatus = this._datFile.GetEqual(keyNumber);
                    break;

                case BtrOpCode.GetFirst:
                    this._btrStatus = this._datFile.GetFirst(keyNumber);
                    break;

                case BtrOpCode.GetGreater:
                    this._btrStatus = this._datFile.GetGreater(keyNumber);
                    break;

                case BtrOpCode.GetGreaterOrEqual:
                    this._btrStatus = this._datFile.GetGreaterOrEqual(keyNumber);
                    break;

                case BtrOpCode.GetLast:
                    this._btrStatus = this._datFile.GetLast(keyNumber);
                    break;

                case BtrOpCode.GetLess:
                    this._btrStatus = this._datFile.GetLess(keyNumber);
                    break;

                case BtrOpCode.GetLessOrEqual:
                    this._btrStatus = this._datFile.GetLessOrEqual(keyNumber);
                    break;

                case BtrOpCode.GetNext:
                    this._btrStatus = this._datFile.GetNext(keyNumber);
                    break;

                case BtrOpCode.GetPrevious:
                    this._btrStatus = this._datFile.GetPrevious(keyNumber);
                    break;

                case BtrOpCode.StepFirst:
                    this._btrStatus = this._datFile.StepFirst();
                    break;

                case BtrOpCode.StepLast:
                    this._btrStatus = this._datFile.StepLast();
                    break;

                case BtrOpCode.StepNext:
                    this._btrStatus = this._datFile.StepNext();
                    break;

                case BtrOpCode.StepPrevious:
                    this._btrStatus = this._datFile.StepPrevious();
                    break;
            }
            // On failure the object is cleared, so a caller never holds a stale record next to a
            // failed status.
            if (this._btrStatus == BtrStatus.Ok)
            {
                commonObject.tRecBuffer = this._datFile.Record.ValueRaw;
                return this._btrStatus;
            }
            commonObject.tClearRec();
            return this._btrStatus;
        }

        /// <summary>
        /// Finds the record with Exists, which positions the file on it, and then calls DeleteLast.
        /// Because Exists writes into the same instance, the caller's object is overwritten on a
        /// hit and cleared on a miss. A miss and a failed delete both return false.
        /// </summary>
        public bool Delete(Mpsd02 commonObject, short keyNumber = 0)
        {
            if (this.Exists(ref commonObject, keyNumber))
            {
                this._btrStatus = this.DeleteLast();
                if (this._btrStatus == BtrStatus.Ok)
                {
                    return true;
                }
                return false;
            }
            return false;
        }

        /// <summary>
        /// On success the record buffer is copied back, so the caller holds the record as it stands
        /// in the file buffer after the insert.
        /// </summary>
        public BtrStatus Insert(ref Mpsd02 commonObject)
        {
            this._datFile.Record.ValueRaw = commonObject.tRecBuffer;
            this._btrStatus = this._datFile.InsertRecord();
            if (this._btrStatus == BtrStatus.Ok)
            {
                commonObject.tRecBuffer = this._datFile.Record.ValueRaw;
            }
            return this._btrStatus;
        }

        public bool InsertOrUpdate(Mpsd02 commonObject, short keyNumber = 0)
        {
            // Exists overwrites the object it is given with the stored record, or clears it on a
            // miss, so the lookup uses a copy and the caller's object is what gets written.
            Mpsd02 local = new Mpsd02 {
                tRecBuffer = commonObject.tRecBuffer
            };
            // The lookup also positions the file on the stored record, and Update relies on that
            // position.
            if (this.Exists(ref local, keyNumber))
            {
                return (this.Update(ref commonObject) == BtrStatus.Ok);
            }
            return (this.Insert(ref commonObject) == BtrStatus.Ok);
        }

        /// <summary>
        /// Inserts and then takes a multi-record lock; see Save for when no insert happens.
        /// </summary>
        public BtrStatus SaveAndLockMulti(Mpsd02 commonObject, short keyNumber = 0)
        {
            return this.Save(commonObject, keyNumber, BtrOpCode.MultiLockInsert);
        }

        /// <summary>
        /// Inserts and then takes a single-record lock; see Save for when no insert happens.
        /// </summary>
        public BtrStatus SaveAndLockSingle(Mpsd02 commonObject, short keyNumber = 0)
        {
            return this.Save(commonObject, keyNumber, BtrOpCode.SingleLockInsert);
        }

        /// <summary>
        /// Updates the record the file is currently positioned on, so a successful read of that
        /// record must come first, as it does in InsertOrUpdate.
        /// </summary>
        public BtrStatus Update(ref Mpsd02 commonObject)
        {
            this._datFile.Record.ValueRaw = commonObject.tRecBuffer;
            this._btrStatus = this._datFile.UpdateRecord(-1);
            if (this._btrStatus == BtrStatus.Ok)
            {
                commonObject.tRecBuffer = this._datFile.Record.ValueRaw;
            }
            return this._btrStatus;
        }

        /// <summary>
        /// Only -1, SingleLockInsert or MultiLockInsert pass the check; anything else throws before
        /// any I/O.
        /// </summary>
        private BtrStatus Save(Mpsd02 commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.None)
        {
            if ((((int)lockType != -1) && (lockType != BtrOpCode.SingleLockInsert)) && (lockType != BtrOpCode.MultiLockInsert))
            {
                throw new ArgumentOutOfRangeException("lockType");
            }
            this._datFile.Record.ValueRaw = commonObject.tRecBuffer;
            // Chooses between update and insert using the status left by the previous call on this
            // instance, not by looking the record up. After a successful read it updates the
            // positioned record; after any failure, such as a not-found GetEqual, it inserts.
            if (this._btrStatus == BtrStatus.Ok)
            {
                this._btrStatus = this._datFile.UpdateRecord(-1);
            }
            else
            {
                this._btrStatus = this._datFile.InsertRecord();
                // Locks only after a successful insert. The lock call overwrites _btrStatus, so
                // the returned status is the lock's, and a held lock surfaces as a
                // RecordLockedException.
                if (this._btrStatus == BtrStatus.Ok)
                {
                    switch (lockType)
                    {
                        case BtrOpCode.SingleLockInsert:
                            this.LockSingleRecord(ref commonObject, keyNumber);
                            break;

                        case BtrOpCode.MultiLockInsert:
                            this.LockMultiRecord(ref commonObject, keyNumber);
                            break;
                    }
                }
            }
            return this._btrStatus;
        }

        /// <summary>
        /// The buffer is copied back whatever the status. If RecordWasLocked reports contention, a
        /// RecordLockedException is thrown instead of returning false.
        /// </summary>
        public bool LockMultiRecord(ref Mpsd02 commonObject, short keyNumber)
        {
            this._datFile.Record.ValueRaw = commonObject.tRecBuffer;
            this._btrStatus = this._datFile.LockMultiRecord(keyNumber);
            commonObject.tRecBuffer = this._datFile.Record.ValueRaw;
            if (this.RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }
            return (this._btrStatus == BtrStatus.Ok);
        }

        /// <summary>
        /// Same flow as LockMultiRecord but uses the file's single-record lock: the buffer is
        /// copied back whatever the status, and contention throws RecordLockedException.
        /// </summary>
        public bool LockSingleRecord(ref Mpsd02 commonObject, short keyNumber)
        {
            this._datFile.Record.ValueRaw = commonObject.tRecBuffer;
            this._btrStatus = this._datFile.LockSingleRecord(keyNumber);
            commonObject.tRecBuffer = this._datFile.Record.ValueRaw;
            if (this.RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }
            return (this._btrStatus == BtrStatus.Ok);
        }
    }
}
