/*
 * Reads and writes N5_MST_T records in a Btrieve-style DAT file through the _datFile and
 * _btrStatus members inherited from _BaseDALC. Every operation copies the caller's record buffer
 * into _datFile.Record, runs one file call, stores the result in _btrStatus and copies the record
 * back into the object. On a failed read the object is cleared instead. Because _btrStatus and the
 * file position are shared by all methods, call order matters: Delete and InsertOrUpdate rely on
 * Exists positioning the file just before they write, and Save chooses update or insert from the
 * status left by the previous call. GetList seeks by key and walks forward, collecting matching
 * records into new objects.
 */
using System;
using System.Collections.Generic;
using System.IO;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;

namespace QuaveVik.Zalvero.Common.DataAccess
{
    public class N5_MST_TDALC : _BaseDALC
    {
        /// <summary>
        /// Opens nothing; OpenFile has to be called before any method that touches _datFile.
        /// </summary>
        public N5_MST_TDALC() { }

        /// <summary>
        /// Its parameter order differs from OpenFile's, so the arguments are passed on by position
        /// in OpenFile's order.
        /// </summary>
        public N5_MST_TDALC( string datFileName, string userId = " ", bool enableTimestamp = true,
            BtrFileMode accessMode
                = BtrFileMode.ReadOnly, int cacheTimeout = -1,
            string systemId = " " )
        {
            OpenFile( datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId );

            // The status comes from OpenFile, which stores it in _btrStatus; NoError is the only
            // status that lets construction finish.
            switch( _btrStatus )
            {
                case BtrStatus.NoError:
                    break;

                case BtrStatus.FileNotFound:
                    throw (new FileNotFoundException( "Could not find DAT file.", datFileName ));

                default:
                    throw (new IOException( "Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus.ToString() + "'" ));
            }
        }

        /// <summary>
        /// The fixed numeric arguments go unchanged to the base overload; keeping the result in
        /// _btrStatus as well as returning it is what lets the constructor inspect it.
        /// </summary>
        public BtrStatus OpenFile( string datFileName, BtrFileMode accessMode = BtrFileMode.ReadOnly, int cacheTimeout = -1,
            bool enableTimestamp = true, string userId = " ", string systemId = " " )
        {
            _btrStatus
                = OpenFile( datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId, 138,
                    146, 131,  -1, 157,
                    165, 150,  -1 ); //currently only 2 access modes (RO and RW)

            return _btrStatus;
        }

        /// <summary>
        /// Runs the same read as Get, so it also overwrites commonObject with the stored record or
        /// clears it, and leaves the file positioned on the match for a following DeleteLast or
        /// UpdateRecord.
        /// </summary>
        public Boolean Exists( ref N5_MST_T commonObject, Int16 keyNumber = 0 )
        {
            return Get( ref commonObject, keyNumber );
        }

        /// <summary>
        /// Not found and real I/O errors both come back as false; call GetEqual when the status is
        /// needed.
        /// </summary>
        public Boolean Get( ref N5_MST_T commonObject, Int16 keyNumber = 0 )
        {
            return GetEqual( ref commonObject, keyNumber ) == BtrStatus.NoError;
        }

        /// <summary>
        /// The key values are taken from commonObject's buffer, so the fields of the chosen key
        /// must be filled in before the call.
        /// </summary>
        public BtrStatus GetEqual( ref N5_MST_T commonObject, Int16 keyNumber = 0 )
        {
            return ExecuteBtrieveGetOperation( BtrOpCode.GetEqual, ref commonObject, keyNumber );
        }

        /// <summary>
        /// This and the following Get wrappers differ only in the opcode handed to
        /// ExecuteBtrieveGetOperation; each seeks on keyNumber using the key fields in
        /// commonObject.
        /// </summary>
        public BtrStatus GetFirst( ref N5_MST_T commonObject, Int16 keyNumber = 0 )
        {
            return ExecuteBtrieveGetOperation( BtrOpCode.GetFirst, ref commonObject, keyNumber );
        }

        public BtrStatus GetGreater( ref N5_MST_T commonObject, Int16 keyNumber = 0 )
        {
            return ExecuteBtrieveGetOperation( BtrOpCode.GetGreater, ref commonObject, keyNumber );
        }

        public BtrStatus GetGreaterOrEqual( ref N5_MST_T commonObject, Int16 keyNumber = 0 )
        {
            return ExecuteBtrieveGetOperation( BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber );
        }

        public BtrStatus GetLast( ref N5_MST_T commonObject, Int16 keyNumber = 0 )
        {
            return ExecuteBtrieveGetOperation( BtrOpCode.GetLast, ref commonObject, keyNumber );
        }

        public BtrStatus GetLess( ref N5_MST_T commonObject, Int16 keyNumber = 0 )
        {
            return ExecuteBtrieveGetOperation( BtrOpCode.GetLess, ref commonObject, keyNumber );
        }

        public BtrStatus GetLessOrEqual( ref N5_MST_T commonObject, Int16 keyNumber = 0 )
        {
            return ExecuteBtrieveGetOperation( BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber );
        }

        /// <summary>
        /// keyNumber -1 returns every record in key 0 order and ignores commonObject, which may be
        /// null in that case. Keys 0 and 1 seek to the caller's values and then walk forward,
        /// stopping at the first record that does not match; on key 0 a blank field before the
        /// mismatching one lets the walk go on to the end of the state. Any other key only throws
        /// once a record has been read, so an empty result returns an empty list with no exception.
        /// </summary>
        public List<N5_MST_T> GetList( N5_MST_T commonObject, Int16 keyNumber )
        {
            // -1 is the only allowed negative value and means "no filter"; keys above 1 pass this
            // check and are rejected only inside the loop.
            if( keyNumber < -1 ) throw (new ArgumentOutOfRangeException( "keyNumber" ));

            List<N5_MST_T> retVal = new List<N5_MST_T>();
            // Recomputed by the key 0 and key 1 checks on every record; a false value ends the
            // loop once the cursor has moved on.
            Boolean includeInList = true;

            if( keyNumber == -1 )
            {
                // Key -1 is not a real key, so the full listing walks key 0 from its first record.
                _btrStatus = _datFile.GetFirst( 0 );
            }
                
            else
            {
                if(commonObject == null ) throw (new ArgumentNullException( "commonObject" ));

                // Seeds the search with the caller's key fields, so the scan starts at the first
                // record whose key is greater than or equal to them.
                _datFile.Record.ValueRaw = commonObject.tRecBuffer;
                _btrStatus = _datFile.GetGreaterOrEqual( keyNumber );
            }

            // Any status other than NoError ends the scan quietly, so reaching the end of the file
            // just returns what was collected.
            while( _btrStatus == BtrStatus.NoError )
            {
                //only unique if ALL have to be different
                //any 1 match is non-unique
                using( N5_MST_T tDAL = new N5_MST_T() )
                {
                    // tDAL is only used to compare fields and is disposed on every pass; the
                    // objects added to the list come from GetRecordData.
                    tDAL.tRecBuffer = _datFile.Record.ValueRaw;
                    switch( keyNumber )
                    {
                        case 0:
                            // All comparisons trim and upper-case both sides, so " ny" and "NY"
                            // match; the state itself is never treated as a wildcard.
                            if( tDAL.DeptState.Trim().ToUpper() != commonObject.DeptState.Trim().ToUpper() )
                            {
                                includeInList = false;
                                break;
                            }
                            else //we know the state is the same
                            {
                                // A blank DeptFDID in the criteria acts as a wildcard and lets the
                                // comparison fall through to IncidentNum.
                                if( tDAL.DeptFDID.Trim().ToUpper() != commonObject.DeptFDID.Trim().ToUpper() && !string.IsNullOrEmpty( commonObject.DeptFDID.Trim()) )
                                {
                                    includeInList = false;
                                }
                                else
                                {
                                    if( tDAL.IncidentNum.Trim().ToUpper() != commonObject.IncidentNum.Trim().ToUpper() && !string.IsNullOrEmpty( commonObject.IncidentNum.Trim()) )
                                    {
                                        // Example: criteria DeptFDID "" and IncidentNum "A1" skip
                                        // a record with IncidentNum "B2" but keep scanning the
                                        // state; if DeptFDID were "X9", the same mismatch would
                                        // end the scan.
                                        includeInList = string.IsNullOrEmpty( commonObject.DeptFDID.Trim() );
                                    }
                                    else
                                    {
                                        if( tDAL.Exposure.Trim().ToUpper() != commonObject.Exposure.Trim().ToUpper() && !string.IsNullOrEmpty( commonObject.Exposure.Trim()) )
                                        {
                                            // An Exposure mismatch skips the record and keeps the
                                            // scan going if either higher field was left blank,
                                            // because matches may then be scattered further along
                                            // the state.
                                            includeInList = string.IsNullOrEmpty( commonObject.DeptFDID.Trim() ) || string.IsNullOrEmpty( commonObject.IncidentNum.Trim() );
                                        }
                                        else
                                        {
                                            retVal.Add( GetRecordData() );
                                        }
                                    }
                                }
                            }                            
                            break;

                        case 1:
                            // ModifiedDate is compared even when blank, so blank criteria match
                            // only records whose date is also blank; ModifiedTime alone can act as
                            // a wildcard.
                            if( tDAL.ModifiedDate.Trim().ToUpper() == commonObject.ModifiedDate.Trim().ToUpper() )
                            {
                                if( tDAL.ModifiedTime.Trim().ToUpper() != commonObject.ModifiedTime.Trim().ToUpper() && !string.IsNullOrEmpty( commonObject.ModifiedTime.Trim()) )
                                {
                                    includeInList = false;
                                    break;
                                }
                                else
                                {
                                    retVal.Add( GetRecordData() );
                                }
                            }
                            else
                            {
                                includeInList = false;
                            }
                            break;

                        case -1: //get all: do nothing, no duplicate checking
                            // Nothing is compared here, so every record in key 0 order is added.
                            retVal.Add( GetRecordData() );
                            break;

                        default:
                            throw (new ArgumentException( "Invalid keyNumber parameter specified.  Key[" + keyNumber.ToString() +"]" ));
                    }

                    // The walk has to continue on the same key that started it, and for -1 that
                    // key was 0.
                    if( keyNumber == -1 )
                    {
                        _btrStatus = _datFile.GetNext( 0 );
                    }
                        
                    else
                    {
                        _btrStatus = _datFile.GetNext( keyNumber );
                    }

                    // Key order keeps matching records together, so the first mismatch ends the
                    // scan and the rest of the file is not read. On key 0 a blank DeptFDID or
                    // IncidentNum spreads the matches over the state, so only a new state ends it.
                    if( includeInList == false )
                    {
                        // This break leaves the while loop, and the using block still disposes
                        // tDAL; _btrStatus now holds the status of the GetNext just made, not that
                        // of the last record added.
                        break;
                    }
                }
            }
            
            // _btrStatus is left at the last read's status, for example end of file, so callers
            // shouldn't treat it as the result of the list.
            return retVal;
        }

        /// <summary>
        /// Moves from the current file position, so a seek must come first; the caller's buffer is
        /// still copied into the record before the move.
        /// </summary>
        public BtrStatus GetNext( ref N5_MST_T commonObject, Int16 keyNumber = 0 )
        {
            return ExecuteBtrieveGetOperation( BtrOpCode.GetNext, ref commonObject, keyNumber );
        }

        public BtrStatus GetPrevious( ref N5_MST_T commonObject, Int16 keyNumber = 0 )
        {
            return ExecuteBtrieveGetOperation( BtrOpCode.GetPrevious, ref commonObject, keyNumber );
        }

        /// <summary>
        /// Reads the record stored at the bookmark, using the key saved with it, and fills or
        /// clears commonObject the same way the Get methods do.
        /// </summary>
        public BtrStatus GoToBookMark( ref N5_MST_T commonObject )
        {
            if( _datFile.BookmarkIsSet )
            {
                _btrStatus = _datFile.GetDirect( _datFile.Bookmark, _datFile.BookmarkKey );
                if( _btrStatus == BtrStatus.NoError )
                {
                    commonObject.tRecBuffer = _datFile.Record.ValueRaw;
                }
                else
                {
                    commonObject.tClearRec();
                }

                return _btrStatus;
            }
            else
            {
                // With no bookmark set, neither the file nor commonObject is touched, and the
                // status reads as no records found.
                _btrStatus = BtrStatus.NoRecordsFound;
                return _btrStatus;
            }
        }

        /// <summary>
        /// Step operations walk the physical record order and use no key, so the keyNumber default
        /// passed down is never used.
        /// </summary>
        public BtrStatus StepFirst( ref N5_MST_T commonObject )
        {
            return ExecuteBtrieveGetOperation( BtrOpCode.StepFirst, ref commonObject );
        }

        public BtrStatus StepLast( ref N5_MST_T commonObject )
        {
            return ExecuteBtrieveGetOperation( BtrOpCode.StepLast, ref commonObject );
        }

        public BtrStatus StepNext( ref N5_MST_T commonObject )
        {
            return ExecuteBtrieveGetOperation( BtrOpCode.StepNext, ref commonObject );
        }

        public BtrStatus StepPrevious( ref N5_MST_T commonObject )
        {
            return ExecuteBtrieveGetOperation( BtrOpCode.StepPrevious, ref commonObject );
        }

        /// <summary>
        /// Builds a separate object from the current record, so each list entry keeps its own copy
        /// after tDAL is disposed.
        /// </summary>
        private N5_MST_T GetRecordData()
        {
            N5_MST_T tRecord = new N5_MST_T();
            tRecord.tRecBuffer = _datFile.Record.ValueRaw;
            return tRecord;
        }

        /// <summary>
        /// Shared read path for the Get and Step wrappers: load the caller's buffer, run one
        /// positioning call, then write the result back into the same object.
        /// </summary>
        private BtrStatus ExecuteBtrieveGetOperation( BtrOpCode operation, ref N5_MST_T commonObject, Int16 keyNumber = 0 )
        {
            // Must come before the call, because key-based seeks read their search values from
            // _datFile.Record.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            switch( operation )
            {
                case BtrOpCode.GetEqual:
                    _btrStatus = _datFile.GetEqual( keyNumber );
                    break;

                case BtrOpCode.GetFirst:
                    _btrStatus = _datFile.GetFirst( keyNumber );
                    break;

                case BtrOpCode.GetGreater:
                    _btrStatus = _datFile.GetGreater( keyNumber );
                    break;

                case BtrOpCode.GetGreaterOrEqual:
                    _btrStatus = _datFile.GetGreaterOrEqual( keyNumber );
                    break;

                case BtrOpCode.GetLast:
                    _btrStatus = _datFile.GetLast( keyNumber );
                    break;

                case BtrOpCode.GetLess:
                    _btrStatus = _datFile.GetLess( keyNumber );
                    break;

                case BtrOpCode.GetLessOrEqual:
                    _btrStatus = _datFile.GetLessOrEqual( keyNumber );
                    break;

                case BtrOpCode.GetNext:
                    _btrStatus = _datFile.GetNext( keyNumber );
                    break;

                case BtrOpCode.GetPrevious:
                    _btrStatus = _datFile.GetPrevious( keyNumber );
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

            if( _btrStatus == BtrStatus.NoError )
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            else
            {
                // After a failed read the object holds a cleared record rather than the search
                // values it was given.
                commonObject.tClearRec();
            }

            return _btrStatus;
        }

        #region Extended Action Methods

        /// <summary>
        /// Exists seeks and positions the file on the match, and DeleteLast then removes that
        /// record; a record that is not found and a failed delete both return false.
        /// </summary>
        public Boolean Delete( N5_MST_T commonObject, Int16 keyNumber = 0 )
        {
            if( Exists( ref commonObject, keyNumber ) )
            {
                _btrStatus = DeleteLast();

                if( _btrStatus == BtrStatus.NoError )
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// The buffer is copied back only on success, so on failure commonObject keeps the values
        /// the caller supplied.
        /// </summary>
        public BtrStatus Insert( ref N5_MST_T commonObject )
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.InsertRecord();

            if( _btrStatus == BtrStatus.NoError )
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }

            return _btrStatus; //error = 0
        }

        /// <summary>
        /// tM keeps a copy of the caller's values because Exists overwrites commonObject with the
        /// stored record or clears it. The write then uses that copy at the position Exists left
        /// behind, so afterwards commonObject holds the old record or a cleared one, not the data
        /// just written.
        /// </summary>
        public Boolean InsertOrUpdate( N5_MST_T commonObject, Int16 keyNumber = 0 )
        {
            N5_MST_T tM = new N5_MST_T();
            tM.tRecBuffer = commonObject.tRecBuffer;

            if( Exists( ref commonObject, keyNumber ) )
            {
                return Update( ref tM ) == BtrStatus.NoError;
            }
            else
            {
                return Insert( ref tM ) == BtrStatus.NoError;
            }
        }

        /// <summary>
        /// A thin wrapper that insert-or-updates commonObject and then asks Save to take a
        /// multi-record lock.
        /// </summary>
        public BtrStatus SaveAndLockMulti( N5_MST_T commonObject, Int16 keyNumber = 0 )
        {
            return Save( commonObject, keyNumber, BtrOpCode.LockMultiRecord );
        }

        /// <summary>
        /// A thin wrapper that insert-or-updates commonObject and then asks Save to take a
        /// single-record lock.
        /// </summary>
        public BtrStatus SaveAndLockSingle( N5_MST_T commonObject, Int16 keyNumber = 0 )
        {
            return Save( commonObject, keyNumber, BtrOpCode.LockSingleRecord );
        }

        /// <summary>
        /// The record to change is not chosen from commonObject's key but from the file position,
        /// so a successful get or lock has to come right before this call.
        /// </summary>
        public BtrStatus Update( ref N5_MST_T commonObject )
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.UpdateRecord( -1 );

            if( _btrStatus == BtrStatus.NoError ) //get updated data
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }

            return _btrStatus;
        }

        private BtrStatus Save( N5_MST_T commonObject, Int16 keyNumber = 0, BtrOpCode lockType = BtrOpCode.NotSet )
        {
            // NotSet saves without locking; any opcode other than the two lock types is refused
            // before the file is touched.
            if( lockType != BtrOpCode.NotSet && lockType != BtrOpCode.LockSingleRecord && lockType != BtrOpCode.LockMultiRecord )
            {
                throw (new ArgumentOutOfRangeException( "lockType" ));
            }

            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // Example: after a successful LockSingleRecord, Save updates that record; after a
            // failed Get, such as not found, it inserts the record and then locks it.
            if( _btrStatus == BtrStatus.NoError ) //then we already did a lock, so do an update
            {
                _btrStatus = _datFile.UpdateRecord( -1 );
            }
            else
            {
                // The lock is taken only after a successful insert, and its status replaces the
                // insert status in _btrStatus, which is what Save returns.
                _btrStatus = _datFile.InsertRecord();

                if( _btrStatus == BtrStatus.NoError )
                {
                    switch( lockType ) //lock it after we save it if we passed in a lock type
                    {
                        case BtrOpCode.LockSingleRecord:
                            LockSingleRecord( ref commonObject, keyNumber );
                            break;

                        case BtrOpCode.LockMultiRecord:
                            LockMultiRecord( ref commonObject, keyNumber );
                            break;
                    }
                }
            }

            return _btrStatus;
        }

        /// <summary>
        /// The buffer is copied back even when the lock fails, unlike the reads, which clear the
        /// object; when RecordWasLocked is set, an exception is thrown instead of returning false.
        /// </summary>
        public Boolean LockMultiRecord( ref N5_MST_T commonObject, Int16 keyNumber )
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockMultiRecord( keyNumber );

            commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            if( RecordWasLocked ) throw (new RecordLockedException( "Record or file is in use and cannot be locked for editing.", "", "",  0 ));

            return _btrStatus == BtrStatus.NoError;
        }

        /// <summary>
        /// Same flow as LockMultiRecord but with a single-record lock; the status kept in
        /// _btrStatus lets a later Save choose to update.
        /// </summary>
        public Boolean LockSingleRecord( ref N5_MST_T commonObject, Int16 keyNumber )
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockSingleRecord( keyNumber );

            commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            if( RecordWasLocked ) throw (new RecordLockedException( "Record or file is in use and cannot be locked for editing.", "", "",  0 ));

            return _btrStatus == BtrStatus.NoError;
        }

        #endregion
    }
}
