using System;
using System.Collections.Generic;
using System.IO;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;


namespace QuaveVik.Zalvero.Common.DataAccess
{
    public class Mpsd08DALC : _BaseDALC
    {

        #region Constructors

        public Mpsd08DALC()
        {

        }

        public Mpsd08DALC(string datFileName, string userId = " ", bool enableTimestamp = true, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, string systemId = " ")
        {
            this.OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);
            // OpenFile leaves its result in _btrStatus. Any status other than NoError makes
            // construction throw, so an instance built with this constructor always opened with
            // NoError.
            switch (_btrStatus)
            {
                case BtrStatus.NoError:
                    break;
                case BtrStatus.FileNotFound:
                    throw new FileNotFoundException("Could not find DAT file.", datFileName);
                default:
                    throw new IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus + "'");
            }
        }

        #endregion Constructors


        #region Property Procedures

        #endregion Property Procedures


        #region Public Methods

        /// <summary>
        /// Open the DAT file using the key layout of this record type.
        /// </summary>
        public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, bool enableTimestamp = true, string userId = " ", string systemId = " ")
        {
            _btrStatus = base.OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId, -1, -1, -1, -1, 49, 57, 61, -1);
            return _btrStatus;
        }


        /// <summary>
        /// A nice descriptive name that does the same as the Get method below. The record must exist.
        /// </summary>
        public bool Exists(ref Mpsd08 commonObject, short keyNumber = 0)
        {
            // Same as Get. On a miss the passed object is cleared, and on a hit it is replaced by
            // the stored record.
            return Get(ref commonObject, keyNumber);
        }


        /// <summary>
        /// A Get with the ability to traverse a dataset using the current key. The record must exist.
        /// </summary>
        public bool Get(ref Mpsd08 commonObject, short keyNumber = 0)
        {
            return GetEqual(ref commonObject, keyNumber) == BtrStatus.NoError;
        }


        /// <summary>
        /// Get the record for the primary key passed.
        /// </summary>
        public BtrStatus GetEqual(ref Mpsd08 commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
        }


        /// <summary>
        /// Reset the cursor to the beginning of the file and read the first record.
        /// </summary>
        public BtrStatus GetFirst(ref Mpsd08 commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
        }


        /// <summary>
        /// Get the next logical record (IN RELATION TO THE PASSED COMMON OBJECT) from the database based on primary key.  This operation does not require a ClearRec.
        /// </summary>
        public BtrStatus GetGreater(ref Mpsd08 commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
        }


        /// <summary>
        /// Get the the exact match if it exists.  If an exact match is not found, get the next logical record  from the database based on primary key.  This operation does not require a ClearRec.
        /// </summary>
        public BtrStatus GetGreaterOrEqual(ref Mpsd08 commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
        }


        /// <summary>
        /// Reset the cursor to the end of the file and read the last record.
        /// </summary>
        public BtrStatus GetLast(ref Mpsd08 commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
        }


        /// <summary>
        /// Get the previous logical record (IN RELATION TO THE PASSED COMMON OBJECT) from the database based on primary key.  This operation does not require a ClearRec.
        /// </summary>
        public BtrStatus GetLess(ref Mpsd08 commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);

        }


        /// <summary>
        /// Get the the record indicated by the passed common object.  If it does not exist, get the previous logical record from the database based on primary key.  This operation does not require a ClearRec.
        /// </summary>
        public BtrStatus GetLessOrEqual(ref Mpsd08 commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
        }


        /// <summary>
        /// Get the next record based on keys and key values.
        /// </summary>
        /// <remarks>
        /// SName-Key/Index 0:  SiteJur + Sitenum + CallNum + PaymentDate + Seq
        ///		KeyValue 0 = SiteJur
        ///		KeyValue 1 = Sitenum
        ///		KeyValue 2 = CallNum
        ///		KeyValue 3 = PaymentDate
        ///		KeyValue 4 = Seq 
        /// SName-Key/Index 1:  SiteJur + Sitenum + CallNum + PaymentDate
        ///		KeyValue 0 = SiteJur
        ///		KeyValue 1 = Sitenum
        ///		KeyValue 2 = CallNum
        ///		KeyValue 3 = PaymentDate 
        /// SName-Key/Index 2:  SiteJur + Sitenum + CallNum
        ///		KeyValue 0 = SiteJur
        ///		KeyValue 1 = Sitenum
        ///		KeyValue 2 = CallNum 
        /// SName-Key/Index 3:  PaymentDate
        ///		KeyValue 0 = PaymentDate 
        /// </remarks>
        public List<Mpsd08> GetList(Mpsd08 commonObject, short keyNumber)
        {

            // -1 walks the whole file unfiltered, and 0 to 3 filter by the matching index. Values
            // above 3 are rejected only inside the loop, so if the first positioning fails an
            // empty list comes back without an exception.
            if (keyNumber < -1)
            {
                throw new ArgumentOutOfRangeException("keyNumber");
            }

            List<Mpsd08> returnObjects = new List<Mpsd08>();
            // The scan stops at the first record that fails the filter; records after it in key
            // order are not examined.
            bool addRecord = true;

            // for key number -1 only, iterate the entire file but don't bother with any of the parsing or conditional stuff just go through it and pick up records willy, nilly.
            if (keyNumber == -1)
            {
                _btrStatus = _datFile.GetFirst();
            }
            else
            {
                
                // commonObject may be null only for key -1, which never reads it.
                if (commonObject == null)
                {
                    throw new ArgumentNullException("commonObject");
                }

                // At the risk of repetition, load the object into the record buffer ... if we're not in keynumber -1 mode.
                _datFile.Record.ValueRaw = commonObject.tRecBuffer;

                // position ourselves on the first record that matches our search patterns.
                _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
            }

            while (_btrStatus == BtrStatus.NoError && addRecord)
            {
                // Used only to compare the current record against the search values; the returned
                // objects are built separately from the raw buffer.
                using (Mpsd08 innerCommonObject = new Mpsd08())
                {
                    innerCommonObject.tRecBuffer = _datFile.Record.ValueRaw;
                    switch (keyNumber)
                    {
                        case -1:
                            returnObjects.Add(GetRecordData());
                            break;
                        case 0:
                            // SiteJur must always match (trimmed, case-insensitive), even when
                            // blank. A blank Sitenum, CallNum, PaymentDate or Seq in the search
                            // object matches anything. For example, SiteJur "AB" with all other
                            // fields blank lists every record under "AB". A mismatch on a
                            // non-blank field ends the scan rather than skipping that record.
                            if (innerCommonObject.SiteJur.Trim().ToUpper() == commonObject.SiteJur.Trim().ToUpper())
                            {
                                if (innerCommonObject.Sitenum.Trim().ToUpper() != commonObject.Sitenum.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.Sitenum.Trim()))
                                {
                                    addRecord = false;
                                    // break leaves only the switch; the loop ends because
                                    // addRecord is now false.
                                    break;
                                }

                                if (innerCommonObject.CallNum.Trim().ToUpper() != commonObject.CallNum.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.CallNum.Trim()))
                                {
                                    addRecord = false;
                                    break;
                                }

                                if (innerCommonObject.PaymentDate.Trim().ToUpper() != commonObject.PaymentDate.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.PaymentDate.Trim()))
                                {
                                    addRecord = false;
                                    break;
                                }

                                if (innerCommonObject.Seq.Trim().ToUpper() != commonObject.Seq.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.Seq.Trim()))
                                {
                                    addRecord = false;
                                    break;
                                }

                                returnObjects.Add(GetRecordData());
                            }
                            else
                            {
                                addRecord = false;
                            }
                            break;
                        case 1:
                            // Same rule as key 0 without Seq: SiteJur always compared, and blank
                            // Sitenum, CallNum or PaymentDate act as wildcards.
                            if (innerCommonObject.SiteJur.Trim().ToUpper() == commonObject.SiteJur.Trim().ToUpper())
                            { 
                                if (innerCommonObject.Sitenum.Trim().ToUpper() != commonObject.Sitenum.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.Sitenum.Trim()))
                                {
                                    addRecord = false;
                                    break;
                                }

                                if (innerCommonObject.CallNum.Trim().ToUpper() != commonObject.CallNum.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.CallNum.Trim()))
                                {
                                    addRecord = false;
                                    break;
                                }

                                if (innerCommonObject.PaymentDate.Trim().ToUpper() != commonObject.PaymentDate.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.PaymentDate.Trim()))
                                {
                                    addRecord = false;
                                    break;
                                }

                                returnObjects.Add(GetRecordData());
                            }
                            else
                            {
                                addRecord = false;
                            }
                            break;
                        case 2:
                            // Same rule as key 0 using only SiteJur, Sitenum and CallNum.
                            if (innerCommonObject.SiteJur.Trim().ToUpper() == commonObject.SiteJur.Trim().ToUpper())
                            { 
                                if (innerCommonObject.Sitenum.Trim().ToUpper() != commonObject.Sitenum.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.Sitenum.Trim()))
                                {
                                    addRecord = false;
                                    break;
                                }

                                if (innerCommonObject.CallNum.Trim().ToUpper() != commonObject.CallNum.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.CallNum.Trim()))
                                {
                                    addRecord = false;
                                    break;
                                }

                                returnObjects.Add(GetRecordData());
                            }
                            else
                            {
                                addRecord = false;
                            }
                            break;
                        case 3:
                            // PaymentDate is compared even when blank, so a blank search date
                            // matches only records whose date trims to empty.
                            if (innerCommonObject.PaymentDate.Trim().ToUpper() == commonObject.PaymentDate.Trim().ToUpper())
                            { 
                                returnObjects.Add(GetRecordData());
                            }
                            else
                            {
                                addRecord = false;
                            }
                            break;
                        default:
                            throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber + "]");

                    }
                }


                // Unkeyed GetNext pairs with the unkeyed GetFirst used for key -1. The keyed walk
                // uses the same key as the positioning call so the order stays that of the chosen
                // index.
                if (keyNumber == -1)
                {
                    _btrStatus = _datFile.GetNext();
                }
                else
                {
                   _btrStatus = _datFile.GetNext(keyNumber);
                }
            }

            return returnObjects;
        }


        /// <summary>
        /// Get the next logical record from the database based on primary key.
        /// </summary>
        public BtrStatus GetNext(ref Mpsd08 commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
        }


        /// <summary>
        /// Get the previous logical record from the database based on primary key.
        /// </summary>
        public BtrStatus GetPrevious(ref Mpsd08 commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
        }


        /// <summary>
        /// Uses the set bookmark property of the class to get the record previously marked.
        /// </summary>
        public BtrStatus GoToBookMark(ref Mpsd08 commonObject)
        {
            // When no bookmark is set, commonObject is left untouched and BookmarkNotSet is
            // returned.
            if (_datFile.BookmarkIsSet)
            {
                _btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);

                if (_btrStatus == BtrStatus.NoError)
                {
                    commonObject.tRecBuffer = _datFile.Record.ValueRaw;
                }
                else
                {
                    // A failed jump clears the object, matching the keyed get operations.
                    commonObject.tClearRec();
                }
                return _btrStatus;
            }
            else
            {
                _btrStatus = BtrStatus.BookmarkNotSet;
            }
            return _btrStatus;
        }


        /// <summary>
        /// Get the first record from the database using the current primary key value and without resetting the cursor position to the beginning.
        /// </summary>
        public BtrStatus StepFirst(ref Mpsd08 commonObject)
        {
            // Step operations take no key, so the keyNumber default inside
            // ExecuteBtrieveGetOperation is not used for them.
            return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject);
        }


        /// <summary>
        /// Get the last record from the database using the current primary key value and without resetting the cursor position to the end (EOF).
        /// </summary>
        public BtrStatus StepLast(ref Mpsd08 commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject);
        }


        /// <summary>
        /// Get the next record from the database starting from the current cursor position.  This is an unstructured get function.
        /// </summary>
        public BtrStatus StepNext(ref Mpsd08 commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject);
        }


        /// <summary>
        /// Get the previous record from the database using the current primary key value (not necessarily the current record displayed) without resetting the cursor position to the beginning.  This method does not work if you've previously not positioned on a record
        /// </summary>
        public BtrStatus StepPrevious(ref Mpsd08 commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject);
        }

        #endregion Public Methods


        #region Private Methods

        /// <summary>
        /// Retrieve the record data and instantiated and return an Mpsd08 object
        /// </summary>
        private Mpsd08 GetRecordData()
        {
            Mpsd08 returnObject = new Mpsd08();
            returnObject.tRecBuffer = _datFile.Record.ValueRaw;
            return returnObject;
        }


        /// <summary>
        /// execute the appropriate operation
        /// </summary>
        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref Mpsd08 commonObject, short keyNumber = 0)
        {
            // The caller's buffer is loaded first because the keyed operations search from the key
            // values held in it. If the opcode matches no case below, _btrStatus keeps the
            // previous call's value.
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
            }


            // On any failure the caller's object is cleared, so its key values are gone after a
            // miss and must be set again before a retry.
            if (_btrStatus == BtrStatus.NoError)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            else
            {
                commonObject.tClearRec();
            }

            return _btrStatus;
        }

        #endregion Private Methods


        #region DML Methods

        /// <summary>
        /// A lazy cousin of doDelete. Will find the record and delete it for you.
        /// </summary>
        public bool Delete(Mpsd08 commonObject, short keyNumber = 0)
        {
            // Exists positions the file on the matching record before DeleteLast runs; a miss
            // returns false and deletes nothing. The caller's object is overwritten, or cleared on
            // a miss, because Exists writes into the same instance.
            if (Exists(ref commonObject, keyNumber))
            {
                _btrStatus = DeleteLast();
                if (_btrStatus == BtrStatus.NoError)
                {
                    return true;
                }
            }
            return false;
        }


        /// <summary>
        /// execute a standard insert
        /// </summary>
        public BtrStatus Insert(ref Mpsd08 commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            _btrStatus = _datFile.InsertRecord();


            if (_btrStatus == BtrStatus.NoError)
            {
                // The object is refreshed from the buffer only on success; on failure it keeps
                // what the caller passed.
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }

            return _btrStatus;
        }


        /// <summary>
        /// If the record cannot be located based on the supplied commonObject and keyNumber.  Then Insert() is called; otherwise it's an Update().
        /// </summary>
        public bool InsertOrUpdate(Mpsd08 commonObject, short keyNumber = 0)
        {
            // Exists writes into commonObject: on a hit it is overwritten with the stored record,
            // and on a miss it is cleared. The copy keeps the caller's values, so both Update and
            // Insert write what was passed in.
            Mpsd08 tempCommonObject = new Mpsd08();
            tempCommonObject.tRecBuffer = commonObject.tRecBuffer;

            if (Exists(ref commonObject, keyNumber))
            {
                return Update(ref tempCommonObject) == BtrStatus.NoError;
            }
            return Insert(ref tempCommonObject) == BtrStatus.NoError;
        }


        /// <summary>
        /// Save the record and lock it in multi mode 
        ///  -- PASSED OBJECT MUST HAVE THE APPROPRIATE KEYVALUES SET TO THE CURRENT RECORD SELECTED --
        /// </summary>
        public BtrStatus SaveAndLockMulti(Mpsd08 commonObject, short keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.LockMultiClient);
        }


        /// <summary>
        /// Save the record and lock it in single mode 
        ///  -- PASSED OBJECT MUST HAVE THE APPROPRIATE KEYVALUES SET TO THE CURRENT RECORD SELECTED --
        /// </summary>
        public BtrStatus SaveAndLockSingle(Mpsd08 commonObject, short keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.LockSingleClient);
        }


        /// <summary>
        /// execute a standard update
        /// </summary>
        public BtrStatus Update(ref Mpsd08 commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            _btrStatus = _datFile.UpdateRecord();


            if (_btrStatus == BtrStatus.NoError)
            {
                // As with Insert, the caller's object is refreshed only when the update succeeds.
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }

            return _btrStatus;
        }

        #endregion


        #region SaveAndLockMulti/SaveAndLockSingle

        /// <summary>
        /// Save the record as existing (Update) when the last status was NoError; otherwise as new (Insert).  A newly inserted record is then locked with the requested lock type.
        /// </summary>
        private BtrStatus Save(Mpsd08 commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.None)
        {

            // BtrOpCode.None means save without locking; only the two client lock codes are
            // accepted besides it.
            if (lockType != BtrOpCode.None && lockType != BtrOpCode.LockSingleClient && lockType != BtrOpCode.LockMultiClient)
            {
                throw new ArgumentOutOfRangeException("lockType");
            }

            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // The choice depends on _btrStatus left by the previous operation on this instance,
            // not on commonObject. After a read that returned NoError this updates; after a miss
            // or any other failure it inserts. Run the matching read right before calling.
            if (_btrStatus == BtrStatus.NoError)
            {
                _btrStatus = _datFile.UpdateRecord();
            }
            else
            {
                _btrStatus = _datFile.InsertRecord();
                // Only a fresh insert is locked; the update path never locks. The lock call
                // overwrites _btrStatus, so after an insert the value returned is the lock's
                // status, and a held lock surfaces as RecordLockedException.
                if (_btrStatus == BtrStatus.NoError)
                {
                    switch (lockType)
                    {
                        case BtrOpCode.LockSingleClient:
                            LockSingleRecord(ref commonObject, keyNumber);
                            break;
                        case BtrOpCode.LockMultiClient:
                            LockMultiRecord(ref commonObject, keyNumber);
                            break;
                    }
                }
            }
            return _btrStatus;
        }



        /// <summary>
        /// Lock the record in multi-user mode.
        /// </summary>
        public bool LockMultiRecord(ref Mpsd08 commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            _btrStatus = _datFile.LockMultiRecord(keyNumber);

            // The buffer is copied back whatever the status, so the object always reflects the
            // buffer after the lock attempt.
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            // A record held elsewhere throws instead of returning false; false means some other
            // non-NoError status.
            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.");
            }
            return _btrStatus == BtrStatus.NoError;
        }



        /// <summary>
        /// Lock the record in single-user mode.
        /// </summary>
        public bool LockSingleRecord(ref Mpsd08 commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            _btrStatus = _datFile.LockSingleRecord(keyNumber);

            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            // Same rule as LockMultiRecord: a held record throws, and other failures return false.
            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.");
            }
            return _btrStatus == BtrStatus.NoError;
        }

        #endregion
         
    }
}
