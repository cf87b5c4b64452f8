using System;
using System.Collections.Generic;
using System.IO;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Database;

namespace QuaveVik.Zalvero.Common.DataAccess
{
    /// <summary>
    /// Provides data access to the Call records held in a Btrieve DAT file.
    /// </summary>
    public class CallDALC : _BaseDALC
    {
        #region " Constructors "

        /// <summary>
        /// Constructs base data access layer component.
        /// </summary>
        public CallDALC()
        {
        }

        /// <summary>
        /// Constructs data access layer component.
        /// </summary>
        /// <param name="datFileName">File Name (path optional).</param>
        /// <param name="userId">User's ID.</param>
        /// <param name="enableTimestamp">Flag indicating whether record should be time stamped.</param>
        /// <param name="accessMode">Access mode to be employed (normal, accelerated, verify etc).</param>
        /// <param name="cacheTimeout">Time limit (in mS) beyond which the cache is flushed.
        /// Only valid with CachedRead,CachedWrite,AcceleratedAccess</param>
        public CallDALC( string datFileName, string userId = " ", bool enableTimestamp = true, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, string systemId = " " )
        {
            // Create file object and open file.
            OpenFile( datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId );
            // The status comes from the OpenFile call just above. Only a missing file gets its own
            // exception type; every other non-success status becomes an IOException that carries
            // the status name.
            switch ( _btrStatus )
            {
                case BtrStatus.Success:
                    break;
                case BtrStatus.FileNotFound:
                    throw new FileNotFoundException( "Could not find DAT file.", datFileName );
                default:
                    throw new IOException( "Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus.ToString() + "'" );
            }
        }

        #endregion

        #region " Methods "

        /// <summary>
        /// Opens the specified file.
        /// </summary>
        /// <param name="datFileName">File Name (path optional).</param>
        /// <param name="accessMode">Access mode to be employed (normal, accelerated, verify etc).</param>
        /// <param name="cacheTimeout">Time limit (in mS) beyond which the cache is flushed.
        /// Only valid with CachedRead,CachedWrite,AcceleratedAccess</param>        
        /// <param name="enableTimestamp">Flag indicating whether record should be timestamped.</param>
        /// <param name="userId">User's ID.</param>
        /// <param name="systemId">Logical Id of the system.</param>
        /// <returns>The status returned from IMCBTR after file open call.</returns>
        public BtrStatus OpenFile( string datFileName, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, bool enableTimestamp = true, string userId = " ", string systemId = " " )
        {
            // _btrStatus is also set here, so callers that read the last status see the open
            // result, not that of an earlier operation.
            _btrStatus = OpenFile( datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId, -1, -1, -1, -1, -1, -1, -1, -1 );
            return _btrStatus;
        }

        /// <summary>
        /// Determines whether the specified record exists, using the default key number and the specified <paramref name="commonObject"/>.
        /// </summary>
        /// <param name="commonObject">The common object record to use in the lookup.</param>
        /// <param name="keyNumber">The key number.</param>
        /// <returns>true if exists; otherwise, false</returns>
        public bool Exists( ref Call commonObject, short keyNumber = 0 )
        {
            // This is the same lookup as Get, so it positions the file and overwrites
            // commonObject's buffer. On a miss the buffer is cleared, so the search values the
            // caller put in are lost.
            return Get( ref commonObject, keyNumber );
        }

        /// <summary>
        /// Called after Exists(), this method will attempt to move the containd record into a common object record.
        /// Note that this simply calls GetEqual. Exists must be called BEFORE a call to Get.
        /// </summary>
        /// <param name="commonObject">The common object to fill.</param>
        /// <param name="keyNumber">The key number.</param>
        /// <returns>true if was successfully transferred into the common object; otherwise, false</returns>
        public bool Get( ref Call commonObject, short keyNumber = 0 )
        {
            // Only Success counts as found. Any other status, including errors other than
            // not-found, gives false.
            return GetEqual( ref commonObject, keyNumber ) == BtrStatus.Success;
        }

        /// <summary>
        /// Retrieves a specific record using the specified <paramref name="commonObject"/> and the specified <see cref="keyNumber"/>.
        /// </summary>
        /// <param name="commonObject">The <see cref="Call"/> to use in the get operation.</param>
        /// <param name="keyNumber">The key to use in the get operation.</param>
        /// <returns><see cref="BtrStatus"/></returns>
        public BtrStatus GetEqual( ref Call commonObject, short keyNumber = 0 )
        {
            return ExecuteBtrieveGetOperation( BtrOpCode.GetEqual, ref commonObject, keyNumber );
        }

        /// <summary>
        /// Gets the first record for the specified <see cref="keyNumber"/>.
        /// </summary>
        /// <param name="commonObject">The <see cref="Call"/> to initialize the record transfer.</param>
        /// <param name="keyNumber">The key number.</param>
        /// <returns><see cref="BtrStatus"/>.</returns>
        public BtrStatus GetFirst( ref Call commonObject, short keyNumber = 0 )
        {
            return ExecuteBtrieveGetOperation( BtrOpCode.GetFirst, ref commonObject, keyNumber );
        }

        /// <summary>
        /// Gets the record greater than <paramref name="commonObject"/> for the specified <see cref="keyNumber"/>.
        /// </summary>
        /// <param name="commonObject">The <see cref="Call"/> to use in the get operation.</param>
        /// <param name="keyNumber">The key number.</param>
        /// <returns><see cref="BtrStatus"/>.</returns>
        public BtrStatus GetGreater( ref Call commonObject, short keyNumber = 0 )
        {
            return ExecuteBtrieveGetOperation( BtrOpCode.GetGreater, ref commonObject, keyNumber );
        }

        /// <summary>
        /// Gets the record greater than or equal to <paramref name="commonObject"/> for the specified <see cref="keyNumber"/>.
        /// </summary>
        /// <param name="commonObject">The <see cref="Call"/> to use in the get operation.</param>
        /// <param name="keyNumber">The key number.</param>
        /// <returns><see cref="BtrStatus"/>.</returns>
        public BtrStatus GetGreaterOrEqual( ref Call commonObject, short keyNumber = 0 )
        {
            return ExecuteBtrieveGetOperation( BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber );
        }

        /// <summary>
        /// Gets the last record for the specified <see cref="keyNumber"/>.
        /// </summary>
        /// <param name="commonObject">The <see cref="Call"/> to initialize the record transfer.</param>
        /// <param name="keyNumber">The key number.</param>
        /// <returns><see cref="BtrStatus"/>.</returns>
        public BtrStatus GetLast( ref Call commonObject, short keyNumber = 0 )
        {
            return ExecuteBtrieveGetOperation( BtrOpCode.GetLast, ref commonObject, keyNumber );
        }

        /// <summary>
        /// Gets the record less than <paramref name="commonObject"/> for the specified <see cref="keyNumber"/>.
        /// </summary>
        /// <param name="commonObject">The <see cref="Call"/> to use in the get operation.</param>
        /// <param name="keyNumber">The key number.</param>
        /// <returns><see cref="BtrStatus"/>.</returns>
        public BtrStatus GetLess( ref Call commonObject, short keyNumber = 0 )
        {
            return ExecuteBtrieveGetOperation( BtrOpCode.GetLess, ref commonObject, keyNumber );
        }

        /// <summary>
        /// Gets the record less than or equal to <paramref name="commonObject"/> for the specified <see cref="keyNumber"/>.
        /// </summary>
        /// <param name="commonObject">The <see cref="Call"/> to use in the get operation.</param>
        /// <param name="keyNumber">The key number.</param>
        /// <returns><see cref="BtrStatus"/>.</returns>
        public BtrStatus GetLessOrEqual( ref Call commonObject, short keyNumber = 0 )
        {
            return ExecuteBtrieveGetOperation( BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber );
        }

        /// <summary>
        /// Returns a list of objects
        /// </summary>
        /// <param name="commonObject">The <see cref="Call"/> record to use in the get operation.</param>
        /// <param name="keyNumber">The key number.</param>
        /// <returns>A list of common objects.</returns>
        public List<Call> GetList( Call commonObject, short keyNumber )
        {
            if ( keyNumber < -1 )
            {
                throw new ArgumentOutOfRangeException( "keyNumber" );
            }

            // The result is always a list and never null. It is empty when the first read fails,
            // for example when no key is greater than or equal to the search values.
            List<Call> returnList = new List<Call>();
            // The loop stops at the first record that no longer matches. Only the unbroken run of
            // matching records that starts at the first position is returned; matches further
            // along the key are not reached.
            bool checkKeyMath = true;

            // keyNumber == -1, return all calls
            if ( keyNumber == -1 )
            {
                // Listing every call walks key 0 from its first record. commonObject is not read
                // on this path and may be null.
                _btrStatus = _datFile.GetFirst( 0 );
            }
            else
            {
                // Every filtered key compares against commonObject's fields, so it is required for
                // every key except -1.
                if ( commonObject == null )
                {
                    throw new ArgumentNullException( "commonObject" );
                }

                // The search values travel to the record manager in the record buffer, so it must
                // be loaded before GetGreaterOrEqual is called.
                _datFile.Record.ValueRaw = commonObject.tRecBuffer;
                _btrStatus = _datFile.GetGreaterOrEqual( keyNumber );
            }

            while ( _btrStatus == BtrStatus.Success && checkKeyMath )
            {
                using ( Call tmpObject = new Call() )
                {
                    // tmpObject exists only to read the key fields of the current record for
                    // comparison. The entries added to the list come from GetRecordData.
                    tmpObject.tRecBuffer = _datFile.Record.ValueRaw;

                    switch ( keyNumber )
                    {
                        case -1:
                            returnList.Add( GetRecordData() );

                            break;

                        case 0:
                            // Comparisons ignore surrounding spaces and letter case, so a stored
                            // "ab  " matches a search value of "AB".
                            if ( tmpObject.CallID.Trim().ToUpper() == commonObject.CallID.Trim().ToUpper() )
                            {
                                returnList.Add( GetRecordData() );
                            }
                            else
                            {
                                checkKeyMath = false;
                            }
                            break;

                        case 1:
                            if ( tmpObject.CallDate.Trim().ToUpper() == commonObject.CallDate.Trim().ToUpper() )
                            {
                                returnList.Add( GetRecordData() );
                            }
                            else
                            {
                                checkKeyMath = false;
                            }
                            break;

                        case 2:
                            if ( tmpObject.EmployeeID.Trim().ToUpper() == commonObject.EmployeeID.Trim().ToUpper() )
                            {
                                // An empty or blank search date turns the date check off, and
                                // every call for the employee is listed. With a date given, the
                                // scan ends at the first record for this employee whose date
                                // differs.
                                if ( tmpObject.CallDate.Trim().ToUpper() != commonObject.CallDate.Trim().ToUpper() && !String.IsNullOrEmpty( commonObject.CallDate.Trim() ) )
                                {
                                    checkKeyMath = false;
                                    // This break leaves the switch only. The while loop ends
                                    // because checkKeyMath is now false.
                                    break;
                                }

                                returnList.Add( GetRecordData() );
                            }
                            else
                            {
                                checkKeyMath = false;
                            }
                            break;

                        case 3:
                            if ( tmpObject.CustomerID.Trim().ToUpper() == commonObject.CustomerID.Trim().ToUpper() )
                            {
                                // As with key 2, a blank search date lists every call for the
                                // customer. A non-blank date ends the scan at the first differing
                                // date.
                                if ( tmpObject.CallDate.Trim().ToUpper() != commonObject.CallDate.Trim().ToUpper() && !String.IsNullOrEmpty( commonObject.CallDate.Trim() ) )
                                {
                                    checkKeyMath = false;
                                    break;
                                }

                                returnList.Add( GetRecordData() );
                            }
                            else
                            {
                                checkKeyMath = false;
                            }
                            break;

                        case 4:
                            if ( tmpObject.CustomerID.Trim().ToUpper() == commonObject.CustomerID.Trim().ToUpper() )
                            {
                                // Key 4 matches on customer, then optionally on employee, then on
                                // date. Each blank search field is skipped, and any non-blank
                                // field that differs ends the scan.
                                if ( tmpObject.EmployeeID.Trim().ToUpper() != commonObject.EmployeeID.Trim().ToUpper() && !String.IsNullOrEmpty( commonObject.EmployeeID.Trim() ) )
                                {
                                    checkKeyMath = false;
                                    break;
                                }

                                if ( tmpObject.CallDate.Trim().ToUpper() != commonObject.CallDate.Trim().ToUpper() && !String.IsNullOrEmpty( commonObject.CallDate.Trim() ) )
                                {
                                    checkKeyMath = false;
                                    break;
                                }

                                returnList.Add( GetRecordData() );
                            }
                            else
                            {
                                checkKeyMath = false;
                            }
                            break;

                        case 5:
                            if ( tmpObject.EmployeeID.Trim().ToUpper() == commonObject.EmployeeID.Trim().ToUpper() )
                            {
                                returnList.Add( GetRecordData() );
                            }
                            else
                            {
                                checkKeyMath = false;
                            }
                            break;

                        default:
                            // This exception is raised only after a record has been read. For keys
                            // above 5 on an empty file, or with no record at or after the search
                            // values, the method returns an empty list instead of throwing.
                            throw new ArgumentException( "Invalid keyNumber parameter specified.  Key[" + keyNumber.ToString() + "]" );
                    }
                }

                // keyNumber == -1, return all calls
                if ( keyNumber == -1 )
                {
                    // All-calls mode must keep stepping along key 0, the key used by the first
                    // read. Passing -1 here would use another key path.
                    _btrStatus = _datFile.GetNext( 0 );
                }
                else
                {
                    _btrStatus = _datFile.GetNext( keyNumber );
                }
            }

            return returnList;
        }

        /// <summary>
        /// Retrieves the next record using the specified key number and the specified<paramref name="commonObject"/>.
        /// </summary>
        /// <param name="commonObject">The <see cref="Call"/> to initialize the record transfer.</param>
        /// <param name="keyNumber">The key to use in the get operation.</param>
        /// <returns><see cref="BtrStatus"/></returns>
        public BtrStatus GetNext( ref Call commonObject, short keyNumber = 0 )
        {
            return ExecuteBtrieveGetOperation( BtrOpCode.GetNext, ref commonObject, keyNumber );
        }

        /// <summary>
        /// Retrieves the previous record using the specified key number and the specified<paramref name="commonObject"/>.
        /// </summary>
        /// <param name="commonObject">The <see cref="Call"/> to initialize the record transfer.</param>
        /// <param name="keyNumber">The key to use in the get operation.</param>
        /// <returns><see cref="BtrStatus"/></returns>
        public BtrStatus GetPrevious( ref Call commonObject, short keyNumber = 0 )
        {
            return ExecuteBtrieveGetOperation( BtrOpCode.GetPrevious, ref commonObject, keyNumber );
        }

        /// <summary>
        /// Retrieves the record stored in the bookmark.
        /// </summary>
        /// <param name="commonObject">The <see cref="Call"/> to be initialized with the bookmarked record.</param>
        /// <returns><see cref="BtrStatus.BookmarkNotSet"/> if the bookmark wasn't set, otherwise the results of the operation.</returns>
        public BtrStatus GoToBookMark( ref Call commonObject )
        {
            if ( _datFile.BookmarkIsSet )
            {
                // The read is made on the key saved with the bookmark, so later Next or Previous
                // calls continue along that key.
                _btrStatus = _datFile.GetDirect( _datFile.Bookmark, _datFile.BookmarkKey );

                if ( _btrStatus == BtrStatus.Success )
                {
                    commonObject.tRecBuffer = _datFile.Record.ValueRaw;
                }
                else
                {
                    commonObject.tClearRec();
                }

                return _btrStatus;
            }

            // When no bookmark is set, no read is made and commonObject is left unchanged, unlike
            // a failed read, which clears it.
            _btrStatus = BtrStatus.BookmarkNotSet;
            return _btrStatus;
        }

        /// <summary>
        /// Retrieves the first record using the default index for the specified table.
        /// </summary>
        /// <param name="commonObject">The <see cref="Call"/> to initialize the record transfer.</param>
        /// <returns><see cref="BtrStatus"/></returns>
        public BtrStatus StepFirst( ref Call commonObject )
        {
            // The key number is ignored for step operations. 0 only fills the parameter.
            return ExecuteBtrieveGetOperation( BtrOpCode.StepFirst, ref commonObject, 0 );
        }

        /// <summary>
        /// Retrieves the last record using the default index for the specified table.
        /// </summary>
        /// <param name="commonObject">The <see cref="Call"/> to initialize the record transfer.</param>
        /// <returns><see cref="BtrStatus"/></returns>
        public BtrStatus StepLast( ref Call commonObject )
        {
            return ExecuteBtrieveGetOperation( BtrOpCode.StepLast, ref commonObject, 0 );
        }

        /// <summary>
        /// Retrieves the next record using the default index for the specified table.
        /// </summary>
        /// <param name="commonObject">The <see cref="Call"/> to initialize the record transfer.</param>
        /// <returns><see cref="BtrStatus"/></returns>
        public BtrStatus StepNext( ref Call commonObject )
        {
            return ExecuteBtrieveGetOperation( BtrOpCode.StepNext, ref commonObject, 0 );
        }

        /// <summary>
        /// Retrieves the previous record using the default index for the specified table.
        /// </summary>
        /// <param name="commonObject">The <see cref="Call"/> to initialize the record transfer.</param>
        /// <returns><see cref="BtrStatus"/></returns>
        public BtrStatus StepPrevious( ref Call commonObject )
        {
            return ExecuteBtrieveGetOperation( BtrOpCode.StepPrevious, ref commonObject, 0 );
        }
        #endregion

        #region " Utility "

        private Call GetRecordData()
        {
            Call tmpCallObject = new Call();
            tmpCallObject.tRecBuffer = _datFile.Record.ValueRaw;
            // The buffer copy is assigned, and the same instance is returned to the caller.
            return tmpCallObject;
        }

        /// <summary>
        /// Retrieves a record using the specified operation, commonObject, and keyNumber.
        /// </summary>
        /// <param name="operation">The <see cref="BtrOpCode"/> denoting which operation to perform.</param>
        /// <param name="commonObject">The <see cref="Call"/> to initialize.</param>
        /// <param name="keyNumber">The key number to use in the lookup.</param>
        /// <returns>A <see cref="BtrStatus"/> for the operation performed.</returns>
        private BtrStatus ExecuteBtrieveGetOperation( BtrOpCode operation, ref Call commonObject, short keyNumber = 0 )
        {
            // Key-based reads take their search values from the record buffer, so commonObject
            // must be copied in first. Step operations do not use these values.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // Every caller in this class passes one of the codes listed here.
            switch ( operation )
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

            // On success the record read replaces commonObject's contents. On any failure
            // commonObject is cleared, so a caller cannot reuse its search values after a miss.
            if ( _btrStatus == BtrStatus.Success )
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            else
            {
                commonObject.tClearRec();
            }

            return _btrStatus;
        }

        /// <summary>
        /// Deletes the current record.
        /// </summary>
        /// <param name="commonObject">The <see cref="Call"/> to delete.</param>
        /// <param name="keyNumber">The key number.</param>
        /// <returns>Return true if delete was a success; otherwise, return false.</returns>
        public bool Delete( Call commonObject, short keyNumber = 0 )
        {
            // Delete acts only on a record that this call has just found with GetEqual on
            // keyNumber. If it is not found, nothing is deleted and false is returned.
            if ( Exists( ref commonObject, keyNumber ) )
            {
                // DeleteLast follows the successful lookup with no other file operation in
                // between.
                _btrStatus = DeleteLast();
                if ( _btrStatus == BtrStatus.Success )
                {
                    return true;
                }

                return false;
            }

            return false;
        }

        /// <summary>
        /// Inserts the specified record.
        /// </summary>
        /// <param name="commonObject">The <see cref="Call"/> to insert.</param>
        /// <returns>The result of the operation as a <see cref="BtrStatus"/>.</returns>
        public BtrStatus Insert( ref Call commonObject )
        {
            // The whole buffer is written as given; no lookup is made first. On failure
            // commonObject keeps its values rather than being cleared.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.InsertRecord();

            if ( _btrStatus == BtrStatus.Success )
            {
                // The record is copied back after the insert so that commonObject holds the buffer
                // as the record manager left it.
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }

            return _btrStatus;
        }

        /// <summary>
        /// Inserts or updates with the specified record using the specified key number within the <paramref name="commonObject"/>.
        /// </summary>
        /// <param name="commonObject">The <see cref="Call"/> to insert or update.</param>
        /// <param name="keyNumber">The key number.</param>
        /// <returns>true if the operation was successful, false otherwise.</returns>
        public bool InsertOrUpdate( Call commonObject, short keyNumber = 0 )
        {
            // Use a temp common object record so we don't accidentally
            // mess up the record that was passed to us.
            Call tempCommonObjectRecord = new Call();
            // Exists overwrites commonObject's buffer, and clears it on a miss. The copy taken
            // here keeps the caller's values so that they can still be written.
            tempCommonObjectRecord.tRecBuffer = commonObject.tRecBuffer;

            if ( Exists( ref commonObject, keyNumber ) )
            {
                // The update relies on the position set by the lookup in Exists, which happens
                // just before it on the same file.
                return Update( ref tempCommonObjectRecord ) == BtrStatus.Success;
            }

            // When the lookup fails for any reason, not only not-found, an insert is tried.
            return Insert( ref tempCommonObjectRecord ) == BtrStatus.Success;
        }

        /// <summary>
        /// Saves the Call table using the existing record <see cref="commonObject"/> and the specified <paramref name="keyNumber"/>.
        /// Lies the record with a multi lock after the insert. If the operation is not an insert or the commonObject has an invalid
        /// BtrStatus to perform the save operation, the record will not be locked.
        /// </summary>
        /// <param name="commonObject">The <see cref="Call"/> to save.</param>
        /// <param name="keyNumber">The key to use in the lookup.</param>
        /// <returns><see cref="BtrStatus"/></returns>
        ///  <remarks>
        /// Background Task Progess locks every record it updates after a successful lookup, forcing this 
        /// save and lock method to be required. It should be noted that since background progress will
        /// also unlock the record, we should not need to unlock in an insert or update scenario.
        /// </remarks>
        public BtrStatus SaveAndLockMulti( Call commonObject, short keyNumber = 0 )
        {
            // The lock is taken only when Save inserts a new record. When Save updates an existing
            // record, no lock is taken.
            return Save( commonObject, keyNumber, BtrOpCode.LockTypeMultiple );
        }

        /// <summary>
        /// Saves the file record in the <see cref="commonObject"/> and the specified <paramref name="keyNumber"/>.
        /// Lies the record with a single lock after the insert. If the operation is not an insert or the commonObject has an invalid
        /// BtrStatus to perform the save operation, the record will not be locked.
        /// </summary>
        /// <param name="commonObject">The <see cref="Call"/> to save.</param>
        /// <param name="keyNumber">The key to use in the lookup.</param>
        /// <returns>The <see cref="BtrStatus"/> for the commit record operation or the initial record lookup that was <see cref="BtrStatus.RecordInUse"/>.</returns>
        ///  <remarks>
        /// Background Task Progess locks every record it updates after a successful lookup, forcing this 
        /// save and lock method to be required. It should be noted that since background progress will
        /// also unlock the record, we should not need to unlock in an insert or update scenario.
        /// </remarks>
        public BtrStatus SaveAndLockSingle( Call commonObject, short keyNumber = 0 )
        {
            return Save( commonObject, keyNumber, BtrOpCode.LockTypeSingle );
        }

        /// <summary>
        /// Updates the Call (keyNumber done automatically) record transfering the <paramref name="commonObject"/> created since the last Get operation.
        /// </summary>
        /// <param name="commonObject">The <see cref="Call"/> to update.</param>
        /// <returns>The result of the operation as a <see cref="BtrStatus"/>.</returns>
        public BtrStatus Update( ref Call commonObject )
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            // As the summary notes, the record changed is the current one from the last Get. The
            // buffer must already hold that record's key values.
            _btrStatus = _datFile.UpdateRecord( -1 );

            if ( _btrStatus == BtrStatus.Success )
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }

            return _btrStatus;
        }

        /// <summary>
        /// A lockType of -1 means save without locking. The value is not a named code, so the check
        /// below compares it as an int.
        /// </summary>
        private BtrStatus Save( Call commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.None )
        {
            // Make sure we're only trying to perform operations that this method supports.
            switch ( (int)lockType )
            {
                case -1:
                case (int)BtrOpCode.LockTypeSingle:
                case (int)BtrOpCode.LockTypeMultiple:
                    break;
                default:
                    throw new ArgumentOutOfRangeException( "lockType" );
            }

            // Save does not look the record up itself. The branch below reads the status left by
            // the caller's previous operation on this instance. A Success from an earlier,
            // unrelated call therefore leads to an update.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // A successful preceding lookup updates the current record; any other status leads to
            // an insert.
            if ( _btrStatus == BtrStatus.Success )
            {
                // Found a record, lets update it.
                _btrStatus = _datFile.UpdateRecord( -1 );
            }
            else
            {
                // Didn't find a record, lets insert it.
                _btrStatus = _datFile.InsertRecord();

                // If the insert was successful, lets see if we need to
                // lock this record for a little while.
                if ( _btrStatus == BtrStatus.Success )
                {
                    // A lock call overwrites _btrStatus. After a successful insert that is locked,
                    // the value returned is the lock's status, not the insert's. A lock failure
                    // can also throw RecordLockedException from here.
                    switch ( lockType )
                    {
                        case BtrOpCode.LockTypeSingle:
                            LockSingleRecord( ref commonObject, keyNumber );
                            break;

                        case BtrOpCode.LockTypeMultiple:
                            LockMultiRecord( ref commonObject, keyNumber );
                            break;
                    }
                }
            }

            return _btrStatus;
        }

        /// <summary>
        /// This method should be used to perform a lock on a record immediately after performing an insert or update.
        /// This method will throw <see cref="RecordLockedException"/> if the record was not locked.
        /// </summary>
        /// <param name="commonObject">The <see cref="Call"/> record</param>
        /// <param name="keyNumber">The key to use in the lookup.</param>
        /// <returns>true if successfully locked; otherwise, if an exception is not thrown; false</returns>
        public bool LockMultiRecord( ref Call commonObject, short keyNumber )
        {
            // The record buffer carries the key values that the lock call uses to find the record.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            _btrStatus = _datFile.LockMultiRecord( keyNumber );

            // The buffer is copied back whether or not the lock succeeded, so commonObject
            // reflects whatever the file record now holds.
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            if ( RecordWasLocked )
            {
                // When RecordWasLocked is set, this throws instead of returning. A false return
                // therefore means some other non-success status.
                throw new RecordLockedException( "Record or file is in use and cannot be locked for editing.", "", "", 0 );
            }

            return _btrStatus == BtrStatus.Success;
        }

        /// <summary>
        /// This method should be used to perform a lock on a record immediately after performing an insert or update.
        /// This method will throw <see cref="RecordLockedException"/> if the record was not locked.
        /// </summary>
        /// <param name="commonObject">The <see cref="Call"/> record</param>
        /// <param name="keyNumber">The key to use in the lookup.</param>
        /// <returns>true if successfully locked; otherwise, if an exception is not thrown; false</returns>
        public bool LockSingleRecord( ref Call commonObject, short keyNumber )
        {
            // The record buffer carries the key values that the lock call uses to find the record.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            _btrStatus = _datFile.LockSingleRecord( keyNumber );

            // The buffer is copied back whatever the outcome, as in LockMultiRecord.
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            if ( RecordWasLocked )
            {
                // When RecordWasLocked is set, this throws. A false return covers only the other
                // non-success statuses.
                throw new RecordLockedException( "Record or file is in use and cannot be locked for editing.", "", "", 0 );
            }

            return _btrStatus == BtrStatus.Success;
        }

        #endregion
    }
}
