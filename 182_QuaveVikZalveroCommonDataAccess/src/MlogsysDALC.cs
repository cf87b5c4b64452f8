using System;
using System.Collections.Generic;
using System.IO;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Database;


namespace QuaveVik.Zalvero.Common.DataAccess
{
    /// <summary>
    ///     Implements a data access layer class to perform data operations for objects of type <see cref="Mlogsys" />.
    /// </summary>
    public class MlogsysDALC : _BaseDALC
    {
        private const short _FIRST_KEY_NUMBER = 0;
        #region Constructors and Destructor

        /// <summary>
        ///     Constructs an instance of <see cref="MlogsysDALC" />.
        /// </summary>
        public MlogsysDALC() {}

        /// <summary>
        ///     Constructs an instance of <see cref="MlogsysDALC" />.
        /// </summary>
        /// <param name="datFileName">Name of the DAT file concerned.</param>
        /// <param name="userId">User identifier to use for this connection.</param>
        /// <param name="enableTimestamp">
        ///     Flag to specify whether or not record timestamps should be enabled on this
        ///     connection.
        /// </param>
        /// <param name="accessMode">Access Mode to use when opening.</param>
        /// <param name="cacheTimeout">Cache timeout (in seconds) to use when opening or initially refreshing the local Data Cache.</param>
        /// <param name="systemId">The name of the calling system.  Default is the name of the running executable with any extension removed.</param>
        public MlogsysDALC(string datFileName, string userId = _BaseDALC.DEFAULT_BTRIEVE_USERID, bool enableTimestamp = true, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, string systemId = _BaseDALC.DEFAULT_SYSTEM_ID)
        {
            this.OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);
            // An instance is only returned when the open succeeded. A missing file gives a
            // FileNotFoundException, and any other status gives an IOException that names it.
            switch (_btrStatus)
            {
                case BtrStatus.Success:
                    //  No problem, don't need to do anything here.
                    break;
                case BtrStatus.FileNotFound:
                    //  Throw specific exception for FileNotFound
                    throw new FileNotFoundException("Could not find DAT file.", datFileName);
                default:
                    //  Throw generic exception for all other errors.
                    throw new IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus + "'");
            }
        }

        #endregion

        /// <summary>
        ///     Associates this Data Access Layer Class (DALC) object to the DAT file provided.  This method is primarily provided to allow
        ///     a user to safely change the DAT file associated with this instance of the DALC and update the underlying business objects.
        /// </summary>
        /// <param name="datFileName">Name of the DAT file concerned.</param>
        /// <param name="userId">User identifier to use for this connection.</param>
        /// <param name="enableTimestamp">
        ///     Flag to specify whether or not record timestamps should be enabled on this
        ///     connection.
        /// </param>
        /// <param name="accessMode">Access Mode to use when opening.</param>
        /// <param name="cacheTimeout">
        ///     Cache timeout (in seconds) to use when opening or initially refreshing the local Data Cache.
        /// </param>
        /// <param name="systemId">The name of the calling system.  Default is the name of the running executable with any extension removed.</param>
        public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, bool enableTimestamp = true, string userId = _BaseDALC.DEFAULT_BTRIEVE_USERID, string systemId = DEFAULT_SYSTEM_ID)
        {
            // The status is kept in _btrStatus as well as returned, because the constructor and
            // Save read it afterwards.
            _btrStatus = base.OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId, -1,
                                 -1, -1, -1, -1, -1, -1, -1);
            return _btrStatus;
        }

        #region Methods

        /// <summary>
        ///     Attempts to retrieve a record for the specific key.
        /// </summary>
        /// <param name="commonObject">Common object to use to determine exactly which record is desired.</param>
        /// <param name="keyNumber">Index of key to use to determine exactly which record is desired.</param>
        /// <returns>Returns <c>true</c> if a record location could be found using the provided data value.</returns>
        public bool Exists(ref Mlogsys commonObject, Int16 keyNumber = _FIRST_KEY_NUMBER)
        {
            //  Simply call the Get method to ensure that data is accessed in a consistent manner.
            return this.Get(ref commonObject, keyNumber);
        }

        /// <summary>
        ///     Gets the record where at least one record's key value is equal to the provided value.
        /// </summary>
        /// <param name="commonObject">Common object to use to determine exactly which record is desired.</param>
        /// <param name="keyNumber">Index of key to use to determine exactly which record is desired.</param>
        /// <returns>Returns <c>true</c> If a record is successfully loaded into the provided object.</returns>
        public bool Get( ref Mlogsys commonObject, Int16 keyNumber = _FIRST_KEY_NUMBER )
        {
            // Only Success counts. Not found and every other status give false, and the object has
            // then been cleared.
            return( this.GetEqual( ref commonObject, keyNumber ) == BtrStatus.Success );
        }

        /// <summary>
        ///     Retrieves the record where at least one record's key value is equal to the provided value.
        /// </summary>
        /// <param name="commonObject">Common object to use to determine exactly which record is desired.</param>
        /// <param name="keyNumber">Index of key to use to determine exactly which record is desired.</param>
        public BtrStatus GetEqual(ref Mlogsys commonObject, Int16 keyNumber = _FIRST_KEY_NUMBER)
        {
            return( this.ExecuteBtrieveGetOperation( BtrOpCode.GetEqual, ref commonObject, keyNumber ) );
        }

        /// <summary>
        ///     Retrieves the first record according to the key provided.
        /// </summary>
        /// <param name="commonObject">Common object to use to determine exactly which record is desired.</param>
        /// <param name="keyNumber">Index of key to use to determine exactly which record is desired.</param>
        public BtrStatus GetFirst( ref Mlogsys commonObject, Int16 keyNumber = _FIRST_KEY_NUMBER )
        {
            return this.ExecuteBtrieveGetOperation( BtrOpCode.GetFirst, ref commonObject, keyNumber );
        }

        /// <summary>
        ///     Retrieves the next record strictly greater than the value provided.
        /// </summary>
        /// <param name="commonObject">Common object to use to determine exactly which record is desired.</param>
        /// <param name="keyNumber">Index of key to use to determine exactly which record is desired.</param>
        public BtrStatus GetGreater(ref Mlogsys commonObject, Int16 keyNumber = _FIRST_KEY_NUMBER)
        {
            return this.ExecuteBtrieveGetOperation( BtrOpCode.GetGreater, ref commonObject, keyNumber );
        }

        /// <summary>
        ///     Retrieves the next record greater than or equal to the value provided.
        /// </summary>
        /// <param name="commonObject">Common object to use to determine exactly which record is desired.</param>
        /// <param name="keyNumber">Index of key to use to determine exactly which record is desired.</param>
        public BtrStatus GetGreaterOrEqual(ref Mlogsys commonObject, Int16 keyNumber = _FIRST_KEY_NUMBER)
        {
            return this.ExecuteBtrieveGetOperation( BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber );
        }

        /// <summary>
        ///     Retrieves the highest record according to the key provided.
        /// </summary>
        /// <param name="commonObject">Common object to use to determine exactly which record is desired.</param>
        /// <param name="keyNumber">Index of key to use to determine exactly which record is desired.</param>
        public BtrStatus GetLast(ref Mlogsys commonObject, Int16 keyNumber = _FIRST_KEY_NUMBER)
        {
            return this.ExecuteBtrieveGetOperation( BtrOpCode.GetLast, ref commonObject, keyNumber );
        }

        /// <summary>
        ///     Retrieves the next record strictly less than the value provided.
        /// </summary>
        /// <param name="commonObject">Common object to use to determine exactly which record is desired.</param>
        /// <param name="keyNumber">Index of key to use to determine exactly which record is desired.</param>
        public BtrStatus GetLess(ref Mlogsys commonObject, Int16 keyNumber = _FIRST_KEY_NUMBER)
        {
            return this.ExecuteBtrieveGetOperation( BtrOpCode.GetLess, ref commonObject, keyNumber );
        }

        /// <summary>
        ///     Retrieves the next record less than or equal to the value provided.
        /// </summary>
        /// <param name="commonObject">Common object to use to determine exactly which record is desired.</param>
        /// <param name="keyNumber">Index of key to use to determine exactly which record is desired.</param>
        public BtrStatus GetLessOrEqual(ref Mlogsys commonObject, Int16 keyNumber = _FIRST_KEY_NUMBER)
        {
            return this.ExecuteBtrieveGetOperation( BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber );
        }

        /// <summary>
        ///     This method can be used to read a list of records where the index value has a known initial value./
        /// </summary>
        /// <param name="commonObject">Common object to use to determine exactly which record is desired.</param>
        /// <param name="keyNumber">
        ///     Index of key to use to determine exactly which record is desired.  Specify
        ///     <see cref="_BaseDALC.NO_KEY_NUMBER" /> to read GetFirst / GetNext.
        /// </param>
        public List<Mlogsys> GetList(Mlogsys commonObject, Int16 keyNumber)
        {
            // Key numbers below NO_KEY_NUMBER are rejected here. Larger unsupported ones are
            // caught by the default branch of the switch below.
            if (keyNumber < _BaseDALC.NO_KEY_NUMBER)
                throw new ArgumentOutOfRangeException("keyNumber");

            Boolean recordsAreCorrect = true;

            //  Create our list
            List<Mlogsys> retList = new List<Mlogsys>();

            
            // With NO_KEY_NUMBER, the whole file is walked in key 0 order and commonObject is
            // never read, so it may be null.
            if (keyNumber == _BaseDALC.NO_KEY_NUMBER)
            {
                _btrStatus = _datFile.GetFirst( 0 );
            }
            else
            {
                if( commonObject == null )
                    throw new ArgumentNullException( "commonObject" );
            
                // The caller's buffer holds the search value. GetGreaterOrEqual starts at the
                // first record whose key is at or above it.
                _datFile.Record.ValueRaw = commonObject.tRecBuffer;
                _btrStatus = _datFile.GetGreaterOrEqual( keyNumber );
            }
            // The scan stops at the first record that fails the field test rather than skipping
            // it. Only an unbroken run in key order from the starting position is returned. An
            // empty list means either no record was found at or after the start, or the first one
            // did not match.
            while (_btrStatus == BtrStatus.Success && recordsAreCorrect)
            {
                using (Mlogsys testObj = new Mlogsys())
                {
                    // testObj holds the record just read, so its fields can be compared with the
                    // caller's before a copy is added to the list.
                    testObj.tRecBuffer = _datFile.Record.ValueRaw;

                    switch (keyNumber)
                    {
	                    // In a whole-file walk, every record is taken with no field test.
	                    case _BaseDALC.NO_KEY_NUMBER:
			                    retList.Add(GetRecordData());
			                    break;
                        case _FIRST_KEY_NUMBER:
                            // MsgServerID must always match, compared trimmed and
                            // case-insensitive, so "abc " matches "ABC". The date and time are
                            // checked only when the caller's value is not blank, so a blank field
                            // acts as a wildcard. With MsgLogDate "  ", every date is accepted.
                            if (testObj.MsgServerID.Trim().ToUpper() == commonObject.MsgServerID.Trim().ToUpper() )
                            {
                                if (testObj.MsgLogDate.Trim().ToUpper() != commonObject.MsgLogDate.Trim().ToUpper() && !String.IsNullOrEmpty(commonObject.MsgLogDate.Trim()))
                                {
                                    recordsAreCorrect = false;
                                    // This break leaves only the switch, so the record is not
                                    // added. The loop ends on its next test because
                                    // recordsAreCorrect is now false, after one more read.
                                    break;
                                }
                                if (testObj.MsgLogTime.Trim().ToUpper() != commonObject.MsgLogTime.Trim().ToUpper() && !String.IsNullOrEmpty(commonObject.MsgLogTime.Trim()))
                                {
                                    recordsAreCorrect = false;
                                    break;
                                }
                                retList.Add(GetRecordData());
                            }
                            else recordsAreCorrect = false;
                            break;
                        case (_FIRST_KEY_NUMBER + 1):
                            if (testObj.MsgServerID.Trim().ToUpper() == commonObject.MsgServerID.Trim().ToUpper() )
                            {
                                if (testObj.MsgLogDate.Trim().ToUpper() != commonObject.MsgLogDate.Trim().ToUpper() && !String.IsNullOrEmpty(commonObject.MsgLogDate.Trim()))
                                {
                                    recordsAreCorrect = false;
                                    break;
                                }
                                if (testObj.MsgLogTime.Trim().ToUpper() != commonObject.MsgLogTime.Trim().ToUpper() && !String.IsNullOrEmpty(commonObject.MsgLogTime.Trim()))
                                {
                                    recordsAreCorrect = false;
                                    break;
                                }
                                // Key 1 adds PersonnelID to the server, date and time test, with
                                // the same blank-means-any rule.
                                if (testObj.PersonnelID.Trim().ToUpper() != commonObject.PersonnelID.Trim().ToUpper() && !String.IsNullOrEmpty(commonObject.PersonnelID.Trim()))
                                {
                                    recordsAreCorrect = false;
                                    break;
                                }
                                retList.Add(GetRecordData());
                            }
                            else recordsAreCorrect = false;
                            break;
                        case (_FIRST_KEY_NUMBER + 2):
                            if (testObj.MsgServerID.Trim().ToUpper() == commonObject.MsgServerID.Trim().ToUpper() )
                            {
                                if (testObj.MsgLogDate.Trim().ToUpper() != commonObject.MsgLogDate.Trim().ToUpper() && !String.IsNullOrEmpty(commonObject.MsgLogDate.Trim()))
                                {
                                    recordsAreCorrect = false;
                                    break;
                                }
                                if (testObj.MsgLogTime.Trim().ToUpper() != commonObject.MsgLogTime.Trim().ToUpper() && !String.IsNullOrEmpty(commonObject.MsgLogTime.Trim()))
                                {
                                    recordsAreCorrect = false;
                                    break;
                                }
                                // Key 2 adds DeviceIDFrom to the server, date and time test, with
                                // the same blank-means-any rule.
                                if (testObj.DeviceIDFrom.Trim().ToUpper() != commonObject.DeviceIDFrom.Trim().ToUpper() && !String.IsNullOrEmpty(commonObject.DeviceIDFrom.Trim()))
                                {
                                    recordsAreCorrect = false;
                                    break;
                                }
                                retList.Add(GetRecordData());
                            }
                            else recordsAreCorrect = false;
                            break;
                        case (_FIRST_KEY_NUMBER + 3):
                            if (testObj.MsgServerID.Trim().ToUpper() == commonObject.MsgServerID.Trim().ToUpper() )
                            {
                                if (testObj.MsgLogDate.Trim().ToUpper() != commonObject.MsgLogDate.Trim().ToUpper() && !String.IsNullOrEmpty(commonObject.MsgLogDate.Trim()))
                                {
                                    recordsAreCorrect = false;
                                    break;
                                }
                                if (testObj.MsgLogTime.Trim().ToUpper() != commonObject.MsgLogTime.Trim().ToUpper() && !String.IsNullOrEmpty(commonObject.MsgLogTime.Trim()))
                                {
                                    recordsAreCorrect = false;
                                    break;
                                }
                                // Key 3 adds MessageType to the server, date and time test, with
                                // the same blank-means-any rule.
                                if (testObj.MessageType.Trim().ToUpper() != commonObject.MessageType.Trim().ToUpper() && !String.IsNullOrEmpty(commonObject.MessageType.Trim()))
                                {
                                    recordsAreCorrect = false;
                                    break;
                                }
                                retList.Add(GetRecordData());
                            }
                            else recordsAreCorrect = false;
                            break;
                        case (_FIRST_KEY_NUMBER + 4):
                            // AutoIncID has no wildcard. A blank value in the caller's object
                            // matches only records whose AutoIncID is also blank after trimming.
                            if (testObj.AutoIncID.Trim().ToUpper() == commonObject.AutoIncID.Trim().ToUpper())
                            {
                                retList.Add(GetRecordData());
                            }
                            else recordsAreCorrect = false;
                            break;
                        // An unsupported key number is only detected once a record has been read.
                        // If the positioning read fails first, an empty list is returned instead
                        // of this exception.
                        default:
                            throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber.ToString() + "]");
                    }
                }
                
                // This read also runs after a mismatch. On return, _btrStatus therefore reflects
                // the read after the last record examined, such as end of file, and never the
                // status of the final match.
                if (keyNumber == _BaseDALC.NO_KEY_NUMBER)
                    _btrStatus = _datFile.GetNext(0);
                else
                    _btrStatus = _datFile.GetNext(keyNumber);
            }
            return retList;
        }

        /// <summary>
        ///     Retrieves the next record greater than the value of this common object.  Before
        ///     retrieving the next record, this method will automatically move to
        ///     the boundaries (Move To First/Move To Last) so that it will not fail if there is no
        ///     current record loaded.
        /// </summary>
        /// <param name="commonObject">Common object to use to determine exactly which record is desired.</param>
        /// <param name="keyNumber">Index of key to use to determine exactly which record is desired.</param>
        public BtrStatus GetNext(ref Mlogsys commonObject, Int16 keyNumber = _FIRST_KEY_NUMBER)
        {
            return this.ExecuteBtrieveGetOperation( BtrOpCode.GetNext, ref commonObject, keyNumber );
        }

        /// <summary>
        ///     Retrieves the next record less than the value of this common object.  Before
        ///     retrieving the next record, this method will automatically move to
        ///     the boundaries (Move To First/Move To Last) so that it will not fail if there is no
        ///     current record loaded.
        /// </summary>
        /// <param name="commonObject">Common object to use to determine exactly which record is desired.</param>
        /// <param name="keyNumber">Index of key to use to determine exactly which record is desired.</param>
        public BtrStatus GetPrevious(ref Mlogsys commonObject, Int16 keyNumber = _FIRST_KEY_NUMBER)
        {
            return this.ExecuteBtrieveGetOperation( BtrOpCode.GetPrevious, ref commonObject, keyNumber );
        }

        /// <summary>
        ///     Retrieves the record most recently set as a book mark in the DAT file.
        /// </summary>
        /// <param name="commonObject">The object to receive the data returned from this operation.</param>
        public BtrStatus GoToBookMark( ref Mlogsys commonObject )
        {
            // Without a bookmark, the object is left untouched and InvalidRecordAddress is
            // reported, so callers test one status for both kinds of failure.
            if (_datFile.BookmarkIsSet)
            {
                // The record is read back by its stored position under the key the bookmark was
                // set with.
                _btrStatus = _datFile.GetDirect( _datFile.Bookmark, _datFile.BookmarkKey );

                if (_btrStatus == BtrStatus.Success)
                    commonObject.tRecBuffer = _datFile.Record.ValueRaw;
                else
                    commonObject.tClearRec();

                return _btrStatus;
            }

            _btrStatus = BtrStatus.InvalidRecordAddress;
            return _btrStatus;
        }

        /// <summary>
        ///     Moves to (and loads) the first logical record in this DAT file.
        /// </summary>
        /// <param name="commonObject">The object to receive the data returned from this operation.</param>
        public BtrStatus StepFirst( ref Mlogsys commonObject )
        {
            return this.ExecuteBtrieveGetOperation( BtrOpCode.StepFirst, ref commonObject );
        }

        /// <summary>
        ///     Moves to (and loads) the last logical record in this DAT file.
        /// </summary>
        /// <param name="commonObject">The object to receive the data returned from this operation.</param>
        public BtrStatus StepLast( ref Mlogsys commonObject )
        {
            return this.ExecuteBtrieveGetOperation( BtrOpCode.StepLast, ref commonObject );
        }

        /// <summary>
        ///     Retrieve the next record in logical sequence as defined by the DAT file in use.
        /// </summary>
        /// <param name="commonObject">The object to receive the data returned from this operation.</param>
        public BtrStatus StepNext( ref Mlogsys commonObject )
        {
            return this.ExecuteBtrieveGetOperation( BtrOpCode.StepNext, ref commonObject );
        }

        /// <summary>
        ///     Moves to (and loads) the previous logical record in this DAT file.
        /// </summary>
        /// <param name="commonObject">The object to receive the data returned from this operation.</param>
        public BtrStatus StepPrevious( ref Mlogsys commonObject )
        {
            return this.ExecuteBtrieveGetOperation( BtrOpCode.StepPrevious, ref commonObject );
        }

        /// <summary>
        ///     Gets the result of the "Get" opeation on the internal business object.
        /// </summary>
        private Mlogsys GetRecordData()
        {
            Mlogsys retObj = new Mlogsys();
            {
                retObj.tRecBuffer = _datFile.Record.ValueRaw;

                return retObj;
            }
        }

        /// <summary>
        ///     Performs the Btrieve-level "GET" operation and update the current business object with the result.  Any problems encountered are cleared from the local record.
        /// </summary>
        /// <param name="operation">The specifc type of Get operation to perform.</param>
        /// <param name="commonObject">Object to be updated.  The information specified in this object is used to determine the record desired.</param>
        /// <param name="keyNumber">
        ///     Index of key to use to determine exactly which record is desired.  For operations that do not specify a
        ///     specific key for the request (StepNext, StepFirst, StepLast, StepPrevious), the key number has no effect and the
        ///     zero-th key is used.
        /// </param>
        private BtrStatus ExecuteBtrieveGetOperation( BtrOpCode operation, ref Mlogsys commonObject, Int16 keyNumber = _FIRST_KEY_NUMBER )
        {
            // The caller's buffer is copied in first because the key-based gets take their search
            // value from the record buffer.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // An operation not listed here makes no call. The status from the previous operation
            // then decides whether the object is loaded or cleared.
            switch (operation)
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

            // On any failure the object is cleared, so no key values from the request survive a
            // missed lookup. Callers should check the status before reading fields.
            if (_btrStatus == BtrStatus.Success)
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            else
                commonObject.tClearRec();

            return _btrStatus;
        }

        #region Delete

        /// <summary>
        ///     Deletes the record with key value equal to the value specified in the common business object.
        /// </summary>
        /// <param name="commonObject">Common object to use to determine exactly which record is desired.</param>
        /// <param name="keyNumber">Index of key to use to determine exactly which record is desired.</param>
        /// <returns>Returns True if Record was found and removed.</returns>
        public bool Delete( Mlogsys commonObject, Int16 keyNumber = _FIRST_KEY_NUMBER )
        {
            // The lookup runs first and, as a side effect, loads or clears the caller's object.
            // DeleteLast is called only when a record matching the key was found. Otherwise false
            // is returned without touching the file.
            if( Exists(ref commonObject, keyNumber) )
            {
                _btrStatus = DeleteLast();
                return( _btrStatus == BtrStatus.Success );
            }
            return false;
        }
        #endregion

        #region Insert
        /// <summary>
        ///     Inserts the data in the common business object as a new record in the DAT file.
        /// </summary>
        /// <param name="commonObject">Common object to be inserted to the DAT file.</param>
        public BtrStatus Insert(ref Mlogsys commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.InsertRecord();
            // On success, the object receives the buffer as it stands after the insert. On
            // failure, it keeps the caller's data and is not cleared.
            if (_btrStatus == BtrStatus.Success)
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            return _btrStatus;
        }
        #endregion

        #region InsertOrUpdate

        /// <summary>
        ///     Checks if the record already exists, then does an insert or update as appropriate
        /// </summary>
        /// <param name="commonObject">Common object to use to determine exactly which record is desired.</param>
        /// <param name="keyNumber">Index of key to use to determine exactly which record is desired.</param>
        public bool InsertOrUpdate( Mlogsys commonObject, Int16 keyNumber = _FIRST_KEY_NUMBER )
        {
            // The copy must be taken before Exists runs, since Exists changes the caller's object.
            Mlogsys tempCommonObject = new Mlogsys();
            tempCommonObject.tRecBuffer = commonObject.tRecBuffer;
            
            // Exists overwrites the caller's object with the stored record on a hit, or clears it
            // on a miss. The copy taken above keeps the caller's data. That copy is what gets
            // written, either over the record Exists positioned on or as a new record.
            if( Exists(ref commonObject, keyNumber) )
                return( Update( ref tempCommonObject ) == BtrStatus.Success );

            return( Insert( ref tempCommonObject ) == BtrStatus.Success );
        }
        #endregion
        
        #region SaveAndLockMulti

        /// <summary>
        ///     Determines if a record exists, and then saves (updates or inserts) the data as appropriate. Upon return, the record will still be locked.
        /// </summary>
        /// <param name="commonObject">Common object to use to determine exactly which record is desired.</param>
        /// <param name="keyNumber">Index of key to use to determine exactly which record is desired.</param>
        public BtrStatus SaveAndLockMulti(Mlogsys commonObject, Int16 keyNumber = _FIRST_KEY_NUMBER)
        {
            return Save(commonObject, keyNumber, BtrOpCode.LockMulti );
        }
        #endregion

        #region SaveAndLockSingle
        /// <summary>
        ///     Determines if a record exists, and then saves (updates or inserts) the data as appropriate. Upon return, the record will still be locked.
        /// </summary>
        /// <param name="commonObject">Common object to use to determine exactly which record is desired.</param>
        /// <param name="keyNumber">Index of key to use to determine exactly which record is desired.</param>
        public BtrStatus SaveAndLockSingle(Mlogsys commonObject, Int16 keyNumber = _FIRST_KEY_NUMBER)
        {
            return Save(commonObject, keyNumber, BtrOpCode.LockSingle );
        }
        #endregion

        /// <summary>
        ///     Modifies the data of the current record (per the provided object) so that the loaded record matches the provided
        ///     data. If the record is not already loaded, it will attempt to load it first by using the key specified.
        /// </summary>
        /// <param name="commonObject">Common object to use to determine exactly which record is desired.</param>
        public BtrStatus Update(ref Mlogsys commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            // No lookup happens here. The record changed is whichever one the file is currently
            // positioned on, so a successful get or lock must come before this call.
            _btrStatus = _datFile.UpdateRecord(_BaseDALC.NO_KEY_NUMBER);
            // The caller's object is refreshed only on success. On failure it keeps the data it
            // was given, unlike the get methods, which clear it.
            if (_btrStatus == BtrStatus.Success)
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            return _btrStatus;
        }

        /// <summary>
        ///     Determines if a record exists, and then saves (updates or inserts) the data as appropriate.
        /// </summary>
        /// <param name="commonObject">Common object to use to determine exactly which record is desired.</param>
        /// <param name="keyNumber">Index of key to use to determine exactly which record is desired.</param>
        /// <param name="lockType">
        ///     Type of locking to use.  This field is mainly used internally to force consistency within the
        ///     <see cref="SaveAndLockSingle" /> and <see cref="SaveAndLockMulti" /> methods.
        /// </param>
        private BtrStatus Save( Mlogsys commonObject, Int16 keyNumber = _FIRST_KEY_NUMBER, BtrOpCode lockType = BtrOpCode.None )
        {
            // The value -1 cast to BtrOpCode means no lock. Any value other than that, LockSingle
            // and LockMulti is rejected before the record buffer is touched.
            if( lockType != BtrOpCode.None && lockType != BtrOpCode.LockSingle && lockType != BtrOpCode.LockMulti )
                throw new ArgumentOutOfRangeException("lockType");

            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // Save does no lookup of its own. The choice rests on the status left by the previous
            // operation on this instance. After a successful get or lock, the file is positioned
            // on a record and that record is overwritten. After any other status, including not
            // found or an error, a new record is inserted.
            if( _btrStatus == BtrStatus.Success )
                _btrStatus = _datFile.UpdateRecord( _BaseDALC.NO_KEY_NUMBER );
            else
            {
                _btrStatus = _datFile.InsertRecord();
                if( _btrStatus == BtrStatus.Success )
                {
                    // Locks are applied only after an insert. An update returns without a lock
                    // call, and the default type of -1 never locks. The lock methods overwrite
                    // _btrStatus, so the status returned after an insert is the lock's status. A
                    // lock conflict surfaces as a RecordLockedException.
                    switch( lockType )
                    {
                        case BtrOpCode.LockSingle:
                            LockSingleRecord( ref commonObject, keyNumber );
                            break;
                        case BtrOpCode.LockMulti:
                            LockMultiRecord( ref commonObject, keyNumber );
                            break;
                    }
                }
            }

            return _btrStatus;
        }

        #region LockMultiRecord

        /// <summary>
        ///     Locks the matching record in the DAT file for multi-user access.
        /// </summary>
        /// <param name="commonObject">
        ///     Common object used to determine exactly what record the user wants to lock.  This object is also updated with any
        ///     changes made to the record when it is locked.
        /// </param>
        /// <param name="keyNumber">
        ///     Key number to be used when retrieving the record to be locked.  It is presumed that the data has already been retrieved
        ///     and that it is still current.
        /// </param>
        public bool LockMultiRecord(ref Mlogsys commonObject, Int16 keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockMultiRecord(keyNumber);
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            // A lock conflict is reported by exception rather than by the return value, so false
            // means some other failed status. The buffer is copied back to the object before this
            // check, whatever the status.
            if (RecordWasLocked)
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.");

            return (_btrStatus == BtrStatus.Success);
        }
        #endregion

        #region LockSingleRecord
        /// <summary>
        ///     Locks the matching record in the DAT file for single-user access.
        /// </summary>
        /// <param name="commonObject">
        ///     Common object used to determine exactly what record the user wants to lock.  This object is also updated with any
        ///     changes made to the record when it is locked.
        /// </param>
        /// <param name="keyNumber">
        ///     Key number to be used when retrieving the record to be locked.  It is presumed that the data has already been retrieved
        ///     and that it is still current.
        /// </param>
        public bool LockSingleRecord(ref Mlogsys commonObject, Int16 keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockSingleRecord(keyNumber);
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            // As in LockMultiRecord, a lock conflict throws, and false means some other failed
            // status.
            if (RecordWasLocked)
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.");
            
            return (_btrStatus == BtrStatus.Success);
        }
        #endregion

        #endregion
    }
}
