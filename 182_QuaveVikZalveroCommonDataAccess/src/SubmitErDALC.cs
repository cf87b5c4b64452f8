using System;
using System.Collections.Generic;
using System.IO;

using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;


namespace QuaveVik.Zalvero.Common.DataAccess
{
    /// <summary>
    /// Data access for the submission error file. Each operation stores its Btrieve status in
    /// _btrStatus, and later calls such as Save depend on that status.
    /// </summary>
    public class SubmitErDALC : _BaseDALC
    {
        #region Constructors

        /// <summary>
        /// Opens no file; OpenFile has to be called before any record operation.
        /// </summary>
        public SubmitErDALC() { }

        /// <summary>
        /// Opens the specifed DAT file
        /// </summary>
        /// <param name="datFileName">Filename of the DAT file to be opened.</param>
        public SubmitErDALC( string datFileName, string userId = " ", bool enableTimestamp = true, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, string systemId = " " )
        {
            // The constructor reads _btrStatus, which OpenFile sets, rather than the return value.
            this.OpenFile( datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId );

            // FileNotFound becomes FileNotFoundException; every other non-zero status becomes an
            // IOException naming the status.
            switch ( this._btrStatus )
            {
                case BtrStatus.None:
                    break;

                case BtrStatus.FileNotFound:
                    throw new FileNotFoundException( "Could not find DAT file.", datFileName );

                default:
                    throw new IOException( "Unable to open file '" + datFileName + "'.  LastStatus = '" + this._btrStatus.ToString() + "'" );
            }
        }

        #endregion

        public BtrStatus OpenFile( string datFileName, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, bool enableTimestamp = true, string userId = " ", string systemId = " " )
        {
            // The result is kept in _btrStatus so the constructor and later operations can check
            // it.
            this._btrStatus = this.OpenFile( datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId, 36, 44, 48, -1, 55, 63, 67, -1 );
            return this._btrStatus;
        }


        /// <summary>
        /// Checks for a record in the file that matches the object/keyNumber passed in
        /// </summary>
        /// <param name="commonObject">SubmitEr</param>
        /// <param name="keyNumber">Key to search by</param>
        /// <returns>True if a match is found</returns>
        public bool Exists( ref SubmitEr commonObject, short keyNumber = 0 )
        {
            return this.Get( ref commonObject, keyNumber );
        }

        /// <summary>
        /// Populates the object to match the record that matches the object/keyNumber passed in
        /// </summary>
        /// <param name="commonObject">SubmitEr</param>
        /// <param name="keyNumber">Key to search by</param>
        /// <returns>True if a match is found</returns>
        public bool Get( ref SubmitEr commonObject, short keyNumber = 0 )
        {
            // Any non-zero status, not only a missing record, gives false, and the caller's object
            // is cleared.
            return this.GetEqual( ref commonObject, keyNumber ) == BtrStatus.None;
        }

        public BtrStatus GetEqual( ref SubmitEr commonObject, short keyNumber = 0 )
        {
            return this.ExecuteBtrieveGetOperation( BtrOpCode.GetEqual, ref commonObject, keyNumber );
        }

        /// <summary>
        /// Queries to get the first SubmitEr and returns the object and btrStatus
        /// </summary>
        /// <param name="commonObject">SubmitEr to get</param>
        /// <returns>Result of btrieve operation</returns>
        public BtrStatus GetFirst( ref SubmitEr commonObject, short keyNumber = 0 )
        {
            return this.ExecuteBtrieveGetOperation( BtrOpCode.GetFirst, ref commonObject, keyNumber );
        }

        public BtrStatus GetGreater( ref SubmitEr commonObject, short keyNumber = 0 )
        {
            return this.ExecuteBtrieveGetOperation( BtrOpCode.GetGreater, ref commonObject, keyNumber );
        }

        public BtrStatus GetGreaterOrEqual( ref SubmitEr commonObject, short keyNumber = 0 )
        {
            return this.ExecuteBtrieveGetOperation( BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber );
        }

        /// <summary>
        /// Queries to get the last SubmitEr and returns the object and btrStatus
        /// </summary>
        /// <param name="commonObject">SubmitEr to get</param>
        /// <returns>Result of btrieve operation</returns>
        public BtrStatus GetLast( ref SubmitEr commonObject, short keyNumber = 0 )
        {
            return this.ExecuteBtrieveGetOperation( BtrOpCode.GetLast, ref commonObject, keyNumber );
        }

        public BtrStatus GetLess( ref SubmitEr commonObject, short keyNumber = 0 )
        {
            return this.ExecuteBtrieveGetOperation( BtrOpCode.GetLess, ref commonObject, keyNumber );
        }

        public BtrStatus GetLessOrEqual( ref SubmitEr commonObject, short keyNumber = 0 )
        {
            return this.ExecuteBtrieveGetOperation( BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber );
        }

        /// <summary>
        ///  Queries to get a list of SubmitEr records that match commonObject
        /// </summary>
        /// <param name="commonObject">SubmitEr to filter results by</param>
        /// <param name="keyNumber">Key to search by, or -1 for all records</param>
        /// <returns>Resuting list of SubmitEr objects</returns>
        /// <exception cref="System.ArgumentNullException">commonObject cannot be null unless keyNumber is -1</exception>
        /// <exception cref="System.ArgumentOutOfRangeException">keyNumber cannot be less than -1</exception>
        public List<SubmitEr> GetList( SubmitEr commonObject, short keyNumber )
        {
            if ( keyNumber < -1 )
            {
                throw new ArgumentOutOfRangeException( "keyNumber" );
            }

            var returnObjectList = new List<SubmitEr>();
            var recordIsAMatch = true;
            // getting all records?
            if ( keyNumber == -1 )
            {
                this._btrStatus = this._datFile.GetFirst( 0 );
            }
            else
            {
                // check for null common object
                if ( commonObject == null )
                {
                    throw new ArgumentNullException( "commonObject" );
                }

                // The filter's key values are placed in the record buffer so GetGreaterOrEqual
                // positions from them.
                this._datFile.Record.ValueRaw = commonObject.tRecBuffer;
                this._btrStatus = this._datFile.GetGreaterOrEqual( keyNumber );
            }

            // Records are read in key order from the positioned start, so the walk stops at the
            // first record that fails the comparison. Matching records are assumed to lie next to
            // each other on the key.
            while ( this._btrStatus == BtrStatus.None && ( recordIsAMatch ) )
            {
                // This copy is only used to compare key fields; the list receives a separate
                // object built by GetRecordData.
                using ( var thisRecord = new SubmitEr() )
                {
                    thisRecord.tRecBuffer = this._datFile.Record.ValueRaw;

                    switch ( keyNumber ) // check for a match
                    {
                        case -1: // specifically all records
                            {
                                var recordData = this.GetRecordData();
                                {
                                    returnObjectList.Add( recordData );
                                }
                                break;
                            }
                        case 0: // SubmissionId
                            {
                                // The comparison trims and upper-cases both sides, so it can be
                                // looser than the key positioning it follows.
                                if ( thisRecord.SubmissionId.Trim().ToUpper() == commonObject.SubmissionId.Trim().ToUpper() )
                                {
                                    var recordData = this.GetRecordData();
                                    {
                                        returnObjectList.Add( recordData );
                                    }
                                }
                                else
                                {
                                    recordIsAMatch = false;
                                }

                                break;
                            }
                        case 1: // SubmissionId, ErrorType
                            {
                                if ( thisRecord.SubmissionId.Trim().ToUpper() == commonObject.SubmissionId.Trim().ToUpper() )
                                {
                                    // A blank ErrorType in the filter matches every error type for
                                    // the submission. A non-blank one ends the walk at the first
                                    // record with a different error type.
                                    if ( ( thisRecord.ErrorType.Trim().ToUpper() != commonObject.ErrorType.Trim().ToUpper() ) && ( !string.IsNullOrEmpty( commonObject.ErrorType.Trim() ) ) )
                                    {
                                        recordIsAMatch = false;
                                    }
                                    else
                                    {
                                        var recordData = this.GetRecordData();
                                        {
                                            returnObjectList.Add( recordData );
                                        }
                                    }
                                }
                                else
                                {
                                    recordIsAMatch = false;
                                }

                                break;
                            }
                        // Keys above 1 are rejected only here, after a record has been read; if
                        // positioning finds no record, an empty list comes back instead.
                        default:
                            throw new ArgumentException( "Invalid keyNumber parameter specified.  Key[" + keyNumber + "]" );
                    }
                }

                // The all-records walk continues on key 0 to stay on the path GetFirst(0) began.
                if ( keyNumber == -1 ) // specifically all records
                {
                    this._btrStatus = this._datFile.GetNext( 0 );
                }
                else
                {
                    this._btrStatus = this._datFile.GetNext( keyNumber );
                }
            }

            return returnObjectList;
        }

        /// <summary>
        /// Queries to get the next SubmitEr and returns the object and btrStatus
        /// </summary>
        /// <param name="commonObject">SubmitEr to get</param>
        /// <returns>Result of btrieve operation</returns>
        public BtrStatus GetNext( ref SubmitEr commonObject, short keyNumber = 0 )
        {
            return this.ExecuteBtrieveGetOperation( BtrOpCode.GetNext, ref commonObject, keyNumber );
        }

        /// <summary>
        /// Queries to get the previous SubmitEr and returns the object and btrStatus
        /// </summary>
        /// <param name="commonObject">SubmitEr to get</param>
        /// <returns>Result of btrieve operation</returns>
        public BtrStatus GetPrevious( ref SubmitEr commonObject, short keyNumber = 0 )
        {
            return this.ExecuteBtrieveGetOperation( BtrOpCode.GetPrevious, ref commonObject, keyNumber );
        }

        /// <summary>
        /// Queries to get the record from the Bookmark
        /// </summary>
        /// <param name="commonObject">SubmitEr to get</param>
        /// <returns>Result of btrieve operation</returns>
        public BtrStatus GoToBookMark( ref SubmitEr commonObject )
        {
            // Without a bookmark the file is not touched, the caller's object is left as it was,
            // and BookmarkNotSet is returned.
            if ( this._datFile.BookmarkIsSet )
            {
                // The record is fetched by the stored position together with the key it was taken
                // on, so later Next or Previous calls follow that key.
                this._btrStatus = this._datFile.GetDirect( this._datFile.Bookmark, this._datFile.BookmarkKey );

                switch ( this._btrStatus )
                {
                    case BtrStatus.None:
                        commonObject.tRecBuffer = this._datFile.Record.ValueRaw;
                        break;
                    default:
                        commonObject.tClearRec();
                        break;
                }

                return this._btrStatus;
            }
            else
            {
                this._btrStatus = BtrStatus.BookmarkNotSet;
                return this._btrStatus;
            }
        }

        /// <summary>
        /// Queries to get the first SubmitEr and returns the object and btrStatus
        /// </summary>
        /// <param name="commonObject">SubmitEr to get</param>
        /// <returns>Result of btrieve operation</returns>
        public BtrStatus StepFirst( ref SubmitEr commonObject )
        {
            return this.ExecuteBtrieveGetOperation( BtrOpCode.StepFirst, ref commonObject );
        }

        /// <summary>
        /// Queries to get the last SubmitEr and returns the object and btrStatus
        /// </summary>
        /// <param name="commonObject">SubmitEr to get</param>
        /// <returns>Result of btrieve operation</returns>
        public BtrStatus StepLast( ref SubmitEr commonObject )
        {
            return this.ExecuteBtrieveGetOperation( BtrOpCode.StepLast, ref commonObject );
        }

        /// <summary>
        /// Queries to get the next SubmitEr and returns the object and btrStatus
        /// </summary>
        /// <param name="commonObject">SubmitEr to get</param>
        /// <returns>Result of btrieve operation</returns>
        public BtrStatus StepNext( ref SubmitEr commonObject )
        {
            return this.ExecuteBtrieveGetOperation( BtrOpCode.StepNext, ref commonObject );
        }

        /// <summary>
        /// Queries to get the previous SubmitEr and returns the object and btrStatus
        /// </summary>
        /// <param name="commonObject">SubmitEr to get</param>
        /// <returns>Result of btrieve operation</returns>
        public BtrStatus StepPrevious( ref SubmitEr commonObject )
        {
            return this.ExecuteBtrieveGetOperation( BtrOpCode.StepPrevious, ref commonObject );
        }

        /// <summary>
        /// Builds a new object from whatever record the file last read.
        /// </summary>
        private SubmitEr GetRecordData()
        {
            var commonObject = new SubmitEr();
            {
                commonObject.tRecBuffer = this._datFile.Record.ValueRaw;
                return commonObject;
            }
        }

        #region GetOperations

        private BtrStatus ExecuteBtrieveGetOperation( BtrOpCode operation, ref SubmitEr commonObject, short keyNumber = 0 )
        {
            // Keyed get operations read their search values from the record buffer, so the
            // caller's object is loaded before the call. Step operations ignore both the buffer
            // contents and keyNumber.
            this._datFile.Record.ValueRaw = commonObject.tRecBuffer;

            switch ( operation )
            {
                case BtrOpCode.GetEqual:
                    this._btrStatus = this._datFile.GetEqual( keyNumber );
                    break;
                case BtrOpCode.GetFirst:
                    this._btrStatus = this._datFile.GetFirst( keyNumber );
                    break;
                case BtrOpCode.GetGreater:
                    this._btrStatus = this._datFile.GetGreater( keyNumber );
                    break;
                case BtrOpCode.GetGreaterOrEqual:
                    this._btrStatus = this._datFile.GetGreaterOrEqual( keyNumber );
                    break;
                case BtrOpCode.GetLast:
                    this._btrStatus = this._datFile.GetLast( keyNumber );
                    break;
                case BtrOpCode.GetLess:
                    this._btrStatus = this._datFile.GetLess( keyNumber );
                    break;
                case BtrOpCode.GetLessOrEqual:
                    this._btrStatus = this._datFile.GetLessOrEqual( keyNumber );
                    break;
                case BtrOpCode.GetNext:
                    this._btrStatus = this._datFile.GetNext( keyNumber );
                    break;
                case BtrOpCode.GetPrevious:
                    this._btrStatus = this._datFile.GetPrevious( keyNumber );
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

            // On any non-zero status the caller's object is cleared, so its search values are not
            // kept after a failed read.
            switch ( this._btrStatus )
            {
                case BtrStatus.None:
                    commonObject.tRecBuffer = this._datFile.Record.ValueRaw;
                    break;
                default:
                    commonObject.tClearRec();
                    break;
            }

            return this._btrStatus;
        }

        #endregion

        #region SetOperations

        public bool Delete( SubmitEr commonObject, short keyNumber = 0 )
        {
            // Exists reads the matching record first, so DeleteLast runs only after a successful
            // read on this key; false covers both no match and a failed delete.
            if ( this.Exists( ref commonObject, keyNumber ) )
            {
                this._btrStatus = this.DeleteLast();
                if ( this._btrStatus == BtrStatus.None )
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
        /// The object is refreshed from the record buffer only when the insert succeeds; on failure
        /// it keeps the values passed in.
        /// </summary>
        public BtrStatus Insert( ref SubmitEr commonObject )
        {
            this._datFile.Record.ValueRaw = commonObject.tRecBuffer;
            this._btrStatus = this._datFile.InsertRecord();

            switch ( this._btrStatus )
            {
                case BtrStatus.None:
                    commonObject.tRecBuffer = this._datFile.Record.ValueRaw;
                    break;
            }

            return this._btrStatus;
        }

        public bool InsertOrUpdate( SubmitEr commonObject, short keyNumber = 0 )
        {
            // Exists takes the caller's object by ref and either overwrites it with the stored
            // record or clears it with tClearRec, so the values to be written are copied out
            // first.
            var insertedCommonObject = new SubmitEr();
            insertedCommonObject.tRecBuffer = commonObject.tRecBuffer;

            // A successful Exists also leaves the matched record current, which is the record
            // Update then writes.
            if ( this.Exists( ref commonObject, keyNumber ) ) // do an update
            {
                return this.Update( ref insertedCommonObject ) == BtrStatus.None;
            }
            else
            {
                return this.Insert( ref insertedCommonObject ) == BtrStatus.None;
            }
        }

        public BtrStatus SaveAndLockMulti( SubmitEr commonObject, short keyNumber = 0 )
        {
            return this.Save( commonObject, keyNumber, BtrOpCode.LockMultiWait );
        }

        public BtrStatus SaveAndLockSingle( SubmitEr commonObject, short keyNumber = 0 )
        {
            return this.Save( commonObject, keyNumber, BtrOpCode.LockSingleWait );
        }

        /// <summary>
        /// Writes the caller's values over the current record; the record to change must have been
        /// read just before.
        /// </summary>
        public BtrStatus Update( ref SubmitEr commonObject )
        {
            this._datFile.Record.ValueRaw = commonObject.tRecBuffer;
            this._btrStatus = this._datFile.UpdateRecord( -1 );

            switch ( this._btrStatus )
            {
                case BtrStatus.None:
                    commonObject.tRecBuffer = this._datFile.Record.ValueRaw;
                    break;
            }

            return this._btrStatus;
        }

        /// <summary>
        /// Chooses update or insert from the status of whatever operation ran last on this
        /// instance, not from a lookup here, so the caller must have just read the target record if
        /// an update is wanted. Locks are taken only after a successful insert; the update path
        /// locks nothing.
        /// </summary>
        private BtrStatus Save( SubmitEr commonObject, short keyNumber = 0, BtrOpCode lockType = ( BtrOpCode )( -1 ) )
        {
            // Only no lock (-1), LockSingleWait or LockMultiWait are accepted; the public callers
            // always pass one of the two lock types.
            if ( lockType != ( BtrOpCode )( -1 ) && lockType != BtrOpCode.LockSingleWait && lockType != BtrOpCode.LockMultiWait )
            {
                throw new ArgumentOutOfRangeException( "lockType" );
            }

            this._datFile.Record.ValueRaw = commonObject.tRecBuffer;

            if ( this._btrStatus == BtrStatus.None ) // do an update
            {
                this._btrStatus = this._datFile.UpdateRecord( -1 );
            }
            else
            {
                this._btrStatus = this._datFile.InsertRecord();
                switch ( this._btrStatus )
                {
                    case BtrStatus.None:
                        switch ( lockType )
                        {
                            case BtrOpCode.LockSingleWait:
                                {
                                    // The lock method overwrites _btrStatus, so Save returns the
                                    // lock's status rather than the insert's, and the lock's bool
                                    // result is discarded.
                                    this.LockSingleRecord( ref commonObject, keyNumber );
                                    break;
                                }

                            case BtrOpCode.LockMultiWait:
                                {
                                    this.LockMultiRecord( ref commonObject, keyNumber );
                                    break;
                                }
                        }

                        break;
                }
            }

            return this._btrStatus;
        }

        /// <summary>
        /// Locks the specified record such that while it is locked, no other btrieve client can update it.
        /// This uses a 'multi wait' lock type which enables both this and other clients to open the same DAT file in normal mode.
        /// </summary>
        /// <param name="commonObject">Record to be locked.  Upon return, the locked version of the commonObject will be returned back to the caller</param>
        /// <param name="keyNumber">Key path for which to get the record</param>
        /// <returns>True if the record could be locked, False if the record was already locked by another client</returns>
        public bool LockMultiRecord( ref SubmitEr commonObject, short keyNumber )
        {
            this._datFile.Record.ValueRaw = commonObject.tRecBuffer;
            this._btrStatus = this._datFile.LockMultiRecord( keyNumber );
            // The buffer is copied back whatever the status, so the caller's object reflects the
            // file's record buffer after the lock attempt.
            commonObject.tRecBuffer = this._datFile.Record.ValueRaw;
            // When RecordWasLocked is true this throws RecordLockedException instead of returning
            // false; false is returned for any other non-zero status.
            switch ( this.RecordWasLocked )
            {
                case true:
                    throw new RecordLockedException( "Record or file is in use and cannot be locked for editing.", "", "", 0 );
            }

            return this._btrStatus == BtrStatus.None;
        }

        /// <summary>
        /// Locks the specified record such that while it is locked, no other btrieve client can update it.
        /// This uses a 'single wait' lock type which causes all other btrieve clients to wait for this and any other locks to be released first.
        /// No other btrieve client can open the btrieve file while a'single wait' lock is in place.
        /// This lock is rarely used except for when preparing a data file in Normal mode when the app is the only one using it.
        /// </summary>
        /// <param name="commonObject">Record to be locked.  Upon return, the locked version of the commonObject will be returned back to the caller</param>
        /// <param name="keyNumber">Key path for which to get the record</param>
        /// <returns>True if the record could be locked, False if the record was already locked by another client</returns>
        public bool LockSingleRecord( ref SubmitEr commonObject, short keyNumber )
        {
            this._datFile.Record.ValueRaw = commonObject.tRecBuffer;
            this._btrStatus = this._datFile.LockSingleRecord( keyNumber );
            commonObject.tRecBuffer = this._datFile.Record.ValueRaw;
            // When RecordWasLocked is true this throws RecordLockedException instead of returning
            // false; false is returned for any other non-zero status.
            switch ( this.RecordWasLocked )
            {
                case true:
                    throw new RecordLockedException( "Record or file is in use and cannot be locked for editing.", "", "", 0 );
            }

            return this._btrStatus == BtrStatus.None;
        }

        #endregion
    }
}
