using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using SxD = QuaveVik.Zalvero.Common;
using QuaveVik.Zalvero.Common.DataAccess;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Database;

namespace QuaveVik.Zalvero.Common.DataAccess
    {
    /// <summary>
    /// Wraps one open Btrieve file of DVSA11 records. Every operation stores its result in the
    /// shared _btrStatus and moves the shared file position. Delete, InsertOrUpdate and Save depend
    /// on what the preceding call left behind, so calls from unrelated sequences must not be
    /// interleaved on one instance.
    /// </summary>
    public class DVSA11DALC : QuaveVik.Zalvero.Common.DataAccess._BaseDALC
        {
        #region Constructor/destructor

        /// <summary>
        /// This constructor does not call OpenFile, which must be called before any record
        /// operation.
        /// </summary>
        public DVSA11DALC( )
            { }
        /// <summary>
        /// The parameter order differs from OpenFile, where userId and systemId come last. The call
        /// below passes them in OpenFile's order.
        /// </summary>
        public DVSA11DALC( String datFileName, String userId = " ", Boolean enableTimestamp = true, BtrFileMode accessMode = BtrFileMode.Normal, Int32 cacheTimeout = -1, String systemId = " ")
            {
            OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);

            // OpenFile leaves its result in _btrStatus. A missing file becomes
            // FileNotFoundException, and any other non-NoError status becomes an IOException
            // carrying the status name.
            switch ( _btrStatus )
                {
                case BtrStatus.NoError:
                    { break; }
                case BtrStatus.FileNotFound:
                    {
                    throw new FileNotFoundException("Could not find DAT file.", datFileName);
                    }
                default:
                    {
                    throw new IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus.ToString() + "'");
                    }
                }
            }
        #endregion
        public BtrStatus OpenFile(String datFileName, BtrFileMode accessMode = BtrFileMode.Normal, Int32 cacheTimeout = -1, Boolean enableTimestamp = true, String userId = " ", String systemId = " ")
            {
            _btrStatus = OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId, 71, 79, 83, -1, 90, 98, 102, -1);
            // A successful open leaves NoError in _btrStatus, which Save reads if it is the next
            // call.
            return _btrStatus;
            }

        #region Retrieval operations
        #region SEEKwDATA
        /// <summary>
        /// Determines if a record exists based on the provided input parameters
        /// </summary>
        /// <param name="commonObject">A DVSA11 object with the specific data to search for.  The key attribute must be filled out.</param>
        /// <param name="keyNumber">The key to search against.  Defaults to primary key (index 0).</param>
        /// <returns></returns>
        public Boolean Exists( ref DVSA11 commonObject, Int16 keyNumber = 0 )
            {
            // This is not a read-only check. It is Get, so commonObject is replaced by the stored
            // record on a match and cleared otherwise.
            return Get( ref commonObject, keyNumber );
            }

        /// <summary>
        /// Searches for the specific value in the database along the index identifed by the keyNumber.  It will assume the primary index if 
        /// not specified.  All index values should match exactly to what is specified in the selectedObject parameter.  If a match is found then
        /// all of the matching data will be returned in the selectedObject parameter.
        /// </summary>
        /// <param name="commonObject">A DVSA11 object with the specific data to search for.  The key attribute must be filled out.</param>
        /// <param name="keyNumber">The key to search against.  Defaults to primary key (index 0).</param>
        /// <returns></returns>
        public Boolean Get( ref DVSA11 commonObject, Int16 keyNumber = 0 )
            {
            // Any status other than NoError gives false, so an I/O or lock error reads the same as
            // no match.
            return ( GetEqual( ref commonObject, keyNumber ) == BtrStatus.NoError );
            }
        #endregion

        #region SEEKwDATA
        /// <summary>
        /// Performs a remote seek using the data stored in the commonObject parameter.  Each seek found will be a record that has the fields matching the key
        /// (as identified by the keyNumber).
        /// </summary>
        /// <param name="commonObject">A DVSA11 object used as the key values to search on.</param>
        /// <param name="keyNumber">The key to search on.  Defaults to primary key (index 0).</param>
        /// <returns></returns>
        public BtrStatus GetEqual( ref DVSA11 commonObject, Int16 keyNumber = 0 )
            {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
            }

        /// <summary>
        /// Returns the record at the beginning of the file.
        /// </summary>
        /// <param name="commonObject">The filled out commonObject parameter where the data will be returned in</param>
        /// <param name="keyNumber">The key to search by.  Defaults to the primary key index.</param>
        /// <returns></returns>
        public BtrStatus GetFirst( ref DVSA11 commonObject, Int16 keyNumber = 0 )
            {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
            }

        /// <summary>
        /// Searches for the specific value in the database along the index identifed by the keyNumber.  It will assume the primary index if 
        /// not specified.  All index values should be greater than what is specified in the commonObject parameter to get the record.
        /// </summary>
        /// <param name="commonObject">A DVSA11 object with the specific data to search for.</param>
        /// <param name="keyNumber">The key to search against.  Defaults to primary key (index 0).</param>
        /// <returns></returns>
        public BtrStatus GetGreater( ref DVSA11 commonObject, Int16 keyNumber = 0 )
            {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
            }

        /// <summary>
        /// Searches for the first record in the database along the index identifed by the keyNumber.  It will assume the primary index if 
        /// not specified.  The values in all indices must be greater or equal to what is specified in the commonObject parameter. If a match is found then
        /// all of the matching data will be returned in the commonObject parameter.
        /// </summary>
        /// <param name="commonObject">A DVSA11 object with the specific data to search for.</param>
        /// <param name="keyNumber">The key to search against.  Defaults to primary key (index 0).</param>
        /// <returns></returns>
        public BtrStatus GetGreaterOrEqual( ref DVSA11 commonObject, Int16 keyNumber = 0 )
            {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
            }

        /// <summary>
        /// Returns the last record based on the keyNumber passed in (or by the primary key,
        /// if none specified)
        /// </summary>
        /// <param name="commonObject">The DVSA11 to populate.</param>
        /// <param name="keyNumber">The key to use; defaults to the primary key (index 0)</param>
        /// <returns></returns>
        public BtrStatus GetLast( ref DVSA11 commonObject, Int16 keyNumber = 0 )
            {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
            }

        /// <summary>
        /// Searches for the last record in the database with the values of each index being less than
        /// what is specified in the commonObject parameter.
        /// </summary>
        /// <param name="commonObject">A DVSA11 object with the specific data to search for.</param>
        /// <param name="keyNumber">The key to search against.  Defaults to primary key (index 0).</param>
        /// <returns></returns>
        public BtrStatus GetLess( ref DVSA11 commonObject, Int16 keyNumber = 0 )
            {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
            }

        /// <summary>
        /// Searches for the specific value in the database along the index identifed by the keyNumber.  It will assume the primary index if 
        /// not specified.  The values in all indices must be less than or equal to what is specified in the commonObject parameter to get the record.
        /// In other words, return the last record in the database with the values less than or equal to the specified index values.
        /// </summary>
        /// <param name="commonObject">A DVSA11 object with the specific data to search for.</param>
        /// <param name="keyNumber">The key to search against.  Defaults to primary key (index 0).</param>
        /// <returns></returns>
        public BtrStatus GetLessOrEqual( ref DVSA11 commonObject, Int16 keyNumber = 0 )
            {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
            }

        /// <summary>
        /// Behaves differently based on what keyNumber is passed in.  If its -1, all data is fetched and returned.  If its a value 0 through 2, then
        /// it will return the set of data as defined by seek-like actions.
        /// </summary>
        /// <param name="commonObject">The partially filled out DVSA11 object that will be searched on</param>
        /// <param name="keyNumber">The key to search against; -1 for all records, 0 through 2 for specific values from the DVSA11 object.</param>
        /// <returns></returns>
        public List< DVSA11 > GetList( DVSA11 commonObject, Int16 keyNumber )
            {
            // Values below -1 are rejected at once. Values above 2 are caught later, inside the
            // loop.
            if ( keyNumber < -1 ) { throw new ArgumentOutOfRangeException("keyNumber"); }

            List< DVSA11 > retVal = new List<DVSA11>();
            Boolean seekResult = true;

            //Parameter initialization work
            if ( keyNumber == -1 )
                {
                // -1 walks the whole file in key 0 order and never reads commonObject, which may
                // then be null.
                _btrStatus = _datFile.GetFirst(0);
                }
            else
                {
                // Only keyed lists read commonObject. Its buffer becomes the search value for
                // GetGreaterOrEqual.
                if ( commonObject == null ) { throw new ArgumentNullException("commonObject"); }
                _datFile.Record.ValueRaw = commonObject.tRecBuffer;

                // Keyed lists start at the first key value at or above the search value. They
                // collect only the unbroken run of matching records that follows.
                _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
                }

            // The loop ends on the first non-NoError status, normally end of file, or on the first
            // record that no longer matches. Either way the list built so far is returned without
            // an error. An empty file or no match gives an empty list.
            while ( _btrStatus == BtrStatus.NoError && seekResult )
                {
                // dbData exists only to compare the current record's fields against the search
                // object.
                using ( DVSA11 dbData = new DVSA11() )
                    {
                    dbData.tRecBuffer = _datFile.Record.ValueRaw;

                    switch ( keyNumber )
                        {
                        case -1:
                            {
                            retVal.Add(GetRecordData());
                            break;
                            }
                        case 0:
                            {
                            // Both sides are trimmed and upper-cased, so "ab " and "AB" count as
                            // the same key here.
                            if ( dbData.DVSAWitnessID.Trim().ToUpper() == commonObject.DVSAWitnessID.Trim().ToUpper() )
                                {
                                retVal.Add(GetRecordData());
                                }
                            else { seekResult = false; }

                            break;
                            }
                        case 1:
                            {
                            if ( dbData.DVSANumber.Trim().ToUpper() == commonObject.DVSANumber.Trim().ToUpper() )
                                {
                                retVal.Add(GetRecordData());
                                }
                            else { seekResult = false; }

                            break;
                            }
                        case 2:
                            {
                            if ( dbData.DVSANumber.Trim().ToUpper() == commonObject.DVSANumber.Trim().ToUpper() )
                                {
                                // A blank or whitespace SSN in the search object matches every SSN
                                // under the same DVSANumber. A non-blank one must match after
                                // trimming and upper-casing, and the first mismatch ends the list.
                                if ( dbData.SSN.Trim().ToUpper() == commonObject.SSN.Trim().ToUpper() ||
                                    String.IsNullOrEmpty(commonObject.SSN.Trim()) )
                                    {
                                    retVal.Add(GetRecordData());
                                    }
                                else { seekResult = false; }
                                }
                            else { seekResult = false; }

                            break;
                            }
                        default:
                            {
                            // Keys above 2 are rejected only here, after a record has been read.
                            // If positioning on such a key fails first, the method returns an
                            // empty list instead of throwing.
                            throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber.ToString() + "]");
                            }
                        }
                    }

                // Advance along the same key used for positioning. -1 pairs with GetFirst(0)
                // above, so it steps on key 0.
                if ( keyNumber == -1 ) { _btrStatus = _datFile.GetNext(0); }
                else { _btrStatus = _datFile.GetNext(keyNumber); }
                };

            return retVal;
            }

        /// <summary>
        /// Returns the next record in the database based upon the supplied common object and index value.  Works much like GetGreatOrEqual, except does
        /// not return the commonObject parameter value for identical values.
        /// </summary>
        /// <param name="commonObject">A DVSA11 object with the specific data to search for.</param>
        /// <param name="keyNumber">The key to search against.  Defaults to primary key (index 0).</param>
        /// <returns></returns>
        public BtrStatus GetNext( ref DVSA11 commonObject, Int16 keyNumber = 0 )
            {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
            }

        /// <summary>
        /// Returns the record that most closely matches the values in the commonObject parameter based on the keyNumber to
        /// search on.
        /// </summary>
        /// <param name="commonObject">The partially filled out DVSA11 object that will be searched on</param>
        /// <param name="keyNumber">The key to search against; defaults to the primary key (index 0).</param>
        /// <returns></returns>
        public BtrStatus GetPrevious( ref DVSA11 commonObject, Int16 keyNumber = 0 )
            {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
            }

        /// <summary>
        /// Retrieves a record based on the bookmark value, returned from a previous retrieval operation,
        /// specified in the commonObject parameter.  Only works if the bookmark was obtained from the 
        /// default datafile position block.
        /// </summary>
        /// <param name="commonObject">The partially filled in DVSA11 object</param>
        /// <returns></returns>
        public BtrStatus GoToBookMark( ref DVSA11 commonObject )
            {
            // The bookmark and its key come from the file's own saved position. commonObject
            // supplies nothing and only receives the result.
            if ( _datFile.BookmarkIsSet == true )
                {
                _btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);

                if ( _btrStatus == BtrStatus.NoError ) { commonObject.tRecBuffer = _datFile.Record.ValueRaw; }
                else { commonObject.tClearRec(); }               

                return _btrStatus;
                }
            else
                {
                // Without a saved bookmark commonObject is left untouched, unlike a failed read,
                // which clears it.
                _btrStatus = BtrStatus.PositioningNotSet;
                return _btrStatus;
                }
            }

        /// <summary>
        /// Returns the first record in the database, regardless of index used.
        /// </summary>
        /// <param name="commonObject">The partially filled in DVSA11 object</param>
        /// <returns></returns>
        public BtrStatus StepFirst( ref DVSA11 commonObject )
            {
            // Step operations ignore the key, so 0 is passed only to fill the shared signature.
            return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject, 0);
            }

        /// <summary>
        /// Returns the last record in the database, regardless of index used.
        /// </summary>
        /// <param name="commonObject">The partially filled in DVSA11 object</param>
        /// <returns></returns>
        public BtrStatus StepLast( ref DVSA11 commonObject )
            {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject, 0);
            }

        /// <summary>
        /// Returns the next record in the database, regardless of index used.
        /// </summary>
        /// <param name="commonObject">The partially filled in DVSA11 object</param>
        /// <returns></returns>
        public BtrStatus StepNext( ref DVSA11 commonObject )
            {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject, 0);
            }

        /// <summary>
        /// Returns the previous record in the database, regardless of index used.
        /// </summary>
        /// <param name="commonObject">The partially filled in DVSA11 object</param>
        /// <returns></returns>
        public BtrStatus StepPrevious( ref DVSA11 commonObject )
            {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject, 0);
            }
        #endregion

        #region Private procedures
        /// <summary>
        /// Returns a new populated DVSA11 object from the current position in the database.
        /// </summary>
        /// <returns></returns>
        private DVSA11 GetRecordData( )
            {
            DVSA11 tempObject = new DVSA11();
                tempObject.tRecBuffer = _datFile.Record.ValueRaw;
                return tempObject;
            }
        #endregion

        #region Combined procedures
        /// <summary>
        /// Executes the specified get operation (based on Btieve functions) to retrieve a record from the database
        /// and place into the provided DVSA11.  Saves lots of code be combining repeiitve procedures into one place.
        /// </summary>
        /// <param name="operation">The Btrieve function to execute.</param>
        /// <param name="commonObject">The DVSA11 object to populate with the data.</param>
        /// <param name="keyNumber">The index to search with the operation on.</param>
        /// <returns>Whether or not the operation succeeded.</returns>
        private BtrStatus ExecuteBtrieveGetOperation( BtrOpCode operation, ref DVSA11 commonObject, Int16 keyNumber = 0 )
            {
            // The object's buffer is loaded first because the keyed operations take their search
            // values from the file's record buffer.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            switch ( operation )
                {
                case BtrOpCode.GetEqual:
                    {
                    _btrStatus = _datFile.GetEqual(keyNumber);
                    break;
                    }
                case BtrOpCode.GetFirst:
                    {
                    _btrStatus = _datFile.GetFirst(keyNumber);
                    break;
                    }
                case BtrOpCode.GetGreater:
                    {
                    _btrStatus = _datFile.GetGreater(keyNumber);
                    break;
                    }
                case BtrOpCode.GetGreaterOrEqual:
                    {
                    _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
                    break;
                    }
                case BtrOpCode.GetLast:
                    {
                    _btrStatus = _datFile.GetLast(keyNumber);
                    break;
                    }
                case BtrOpCode.GetLess:
                    {
                    _btrStatus = _datFile.GetLess(keyNumber);
                    break;
                    }
                case BtrOpCode.GetLessOrEqual:
                    {
                    _btrStatus = _datFile.GetLessOrEqual(keyNumber);
                    break;
                    }
                case BtrOpCode.GetNext:
                    {
                    _btrStatus = _datFile.GetNext(keyNumber);
                    break;
                    }
                case BtrOpCode.GetPrevious:
                    {
                    _btrStatus = _datFile.GetPrevious(keyNumber);
                    break;
                    }
                case BtrOpCode.StepFirst:
                    {
                    _btrStatus = _datFile.StepFirst();
                    break;
                    }
                case BtrOpCode.StepLast:
                    {
                    _btrStatus = _datFile.StepLast();
                    break;
                    }
                case BtrOpCode.StepNext:
                    {
                    _btrStatus = _datFile.StepNext();
                    break;
                    }
                case BtrOpCode.StepPrevious:
                    {
                    _btrStatus = _datFile.StepPrevious();
                    break;
                    }
                
                // Only the codes listed above run an operation. Any other code leaves _btrStatus
                // from the previous call, and the copy-or-clear below follows that old status.
                default:
                    {
                    break;
                    }
                }

            // On failure the object is cleared, so the search values the caller put in are lost
            // after a miss. Keep a copy if they are needed again.
            if ( _btrStatus == BtrStatus.NoError ) { commonObject.tRecBuffer = _datFile.Record.ValueRaw; }
            else { commonObject.tClearRec(); }

            return _btrStatus;
            }
        #endregion Combined procedures
        #endregion Retrieval operations

        #region Modification operations
        #region Deletion
        /// <summary>
        /// Deletes the database record from the current database that matches the passed in object.  The record identified by the key must exist target; otherwise,
        /// no deletion will occur as the data does not exist.  Ensure you call GetEqual or some other retrieval function prior to calling this to ensure it exists
        /// in the database!
        /// </summary>
        /// <param name="commonObject">A valid DVSA11 object that contains the record to be deleted.</param>
        /// <param name="keyNumber">The index to use in determining whether the data exists.  Defaults to the primary key (index 0)</param>
        public Boolean Delete( DVSA11 commonObject, Int16 keyNumber = 0 )
            {
            if ( Exists(ref commonObject, keyNumber) )
                {
                // Runs straight after Exists, while the file is still positioned on the record it
                // matched. False is returned both when no record matched and when the deletion
                // itself fails.
                _btrStatus = DeleteLast();

                if ( _btrStatus == BtrStatus.NoError ) { return true; }
                else { return false; }
                }
            else { return false; }
            }
        #endregion Deletion
        #region Insertion
        public BtrStatus Insert( ref DVSA11 commonObject )
            {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            _btrStatus = _datFile.InsertRecord();
            // The buffer is copied back only on success, so the object reflects what the file
            // holds after the write. On failure it keeps the caller's values.
            if ( _btrStatus == BtrStatus.NoError ) { commonObject.tRecBuffer = _datFile.Record.ValueRaw; }

            return _btrStatus;
            }
        #endregion Insertion
        #region InsertOrUpdate
        public Boolean InsertOrUpdate( DVSA11 commonObject, Int16 keyNumber = 0 )
            {
            DVSA11 dataObject = new DVSA11();
            // Copy the caller's data before Exists runs, because Exists overwrites commonObject
            // with the stored record when found and clears it when not. Insert and Update then
            // write the caller's values rather than the cleared or reloaded buffer.
            dataObject.tRecBuffer = commonObject.tRecBuffer;

            // Update acts on the position Exists has just established, so nothing may run between
            // these two calls.
            if ( Exists(ref commonObject, keyNumber) ) { return Update(ref dataObject) == BtrStatus.NoError; }
            else { return Insert(ref dataObject) == BtrStatus.NoError; }
            }
        #endregion InsertOrUpdate
        #region SaveAndLock (MULTI)
        public BtrStatus SaveAndLockMulti( DVSA11 commonObject, Int16 keyNumber = 0 )
            {
            // Lock1 selects the multi-record lock and Lock2 the single-record lock. Save maps each
            // back to the matching Lock method.
            return Save( commonObject, keyNumber, BtrOpCode.Lock1 );
            }
        #endregion SaveAndLock (MULTI)
        #region SaveAndLock (SINGLE)
        public BtrStatus SaveAndLockSingle( DVSA11 commonObject, Int16 keyNumber = 0 )
            {
            return Save(commonObject, keyNumber, BtrOpCode.Lock2);
            }
        #endregion SaveAndLock (SINGLE)
        #region Update
        public BtrStatus Update( ref DVSA11 commonObject )
            {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // Btrieve updates the record at the current position, so a retrieval of the same
            // record must come first.
            _btrStatus = _datFile.UpdateRecord();
            if ( _btrStatus == BtrStatus.NoError ) { commonObject.tRecBuffer = _datFile.Record.ValueRaw; }

            return _btrStatus;
            }
        #endregion Update
        #region Save
        private BtrStatus Save( DVSA11 commonObject, Int16 keyNumber = 0, BtrOpCode lockType = BtrOpCode.NoLock )
            {
            // Any other op code is rejected before the record buffer is touched.
            if ( lockType != BtrOpCode.NoLock &&
                 lockType != BtrOpCode.Lock2 &&
                 lockType != BtrOpCode.Lock1 )
                {
                throw new ArgumentOutOfRangeException("lockType");
                }

            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // The choice between update and insert comes from the status left by whatever call
            // this instance made last. No lookup happens here. Position on the record (for example
            // with GetEqual) immediately before calling. Any failed call in between turns an
            // intended update into an insert.
            if ( _btrStatus == BtrStatus.NoError ) { _btrStatus = _datFile.UpdateRecord(); }
            else
                {
                _btrStatus = _datFile.InsertRecord();

                if ( _btrStatus == BtrStatus.NoError )
                    {
                    // Only a successful insert takes a lock. The update branch above returns
                    // without locking, and NoLock matches neither case.
                    switch ( lockType )
                        {
                        case BtrOpCode.Lock2:
                            {
                            LockSingleRecord(ref commonObject, keyNumber);
                            break;
                            }
                        case BtrOpCode.Lock1:
                            {
                            LockMultiRecord(ref commonObject, keyNumber);
                            break;
                            }
                        }
                    }
                }

            return _btrStatus;
            }
        #endregion Save
        #endregion Modification operations
        #region Locking operations
        #region LockMultiRecord
        /// <summary>
        /// Locks the record identified by the keyNumber using the multi locking mechanism provided by Btrieve. Locking is not guaranteed depending upon the state of the app and the database;
        /// any possibility of failure depends upon the value of the RecordWasLocked property. 
        /// </summary>
        /// <param name="commonObject"></param>
        /// <param name="keyNumber"></param>
        /// <returns></returns>
        public Boolean LockMultiRecord( ref DVSA11 commonObject, Int16 keyNumber )
            {
            // --NOTE changing this affects the implicit transaction management performed by the DALCs. please be cerain you know what you are doing!

            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            _btrStatus = _datFile.LockMultiRecord(keyNumber);

            // The buffer is copied back whatever the status. After a failed lock the object holds
            // the file buffer's contents rather than being cleared as a failed read would be.
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            // The lock exception is thrown after the copy-back, so commonObject has already been
            // overwritten when the caller catches it. Without a lock conflict the result is true
            // only for NoError.
            if ( RecordWasLocked == true ) { throw new RecordLockedException("Record or file is in use and cannot be locked for editing."); }

            return _btrStatus == BtrStatus.NoError;
            }
        #endregion LockMultiRecord
        #region LockSingleRecord
        /// <summary>
        /// Locks the record identified by the keyNumber using the single locking mechanism provided by Btrieve. Locking is not guaranteed depending upon the state of the app and the database;
        /// any possibility of failure depends upon the value of the RecordWasLocked property. 
        /// 
        /// Note that calling LockSingleRecord(), then calling CloseFile() before calling UnlockSingleRecord() can cause a Dispatch Lock to persist until the user(s) tables are re-
        /// loaded in ZALVERO Admin.  For example, if you lock the record in update actions but happen to forget to unlock it, any user who tries to (e.g.) clear a call after an incident
        /// has been removed from the system will be unable to clear that call.
        /// </summary>
        /// <param name="commonObject"></param>
        /// <param name="keyNumber"></param>
        /// <returns></returns>
        public Boolean LockSingleRecord( ref DVSA11 commonObject, Int16 keyNumber )
            {
            // --NOTE changing this affects the implicit transaction management performed by the DALCs. please be cerain you know what you are doing!

            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            _btrStatus = _datFile.LockSingleRecord(keyNumber);

            // Same copy-back and exception order as LockMultiRecord: the buffer is overwritten
            // before any RecordLockedException.
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            if ( RecordWasLocked == true ) { throw new RecordLockedException("Record or file is in use and cannot be locked for editing."); }

            return _btrStatus == BtrStatus.NoError; 
            }
        #endregion LockSingleRecord
        #endregion Locking
        }
    }
