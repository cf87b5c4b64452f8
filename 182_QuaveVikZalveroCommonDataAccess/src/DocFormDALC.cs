using System ;
using System.Collections.Generic ;
using System.ComponentModel ;
using System.IO ;
using QuaveVik.Zalvero.Common.Enumerations ;
using QuaveVik.Zalvero.Common.Objects ;
using QuaveVik.Zalvero.Database ;

namespace QuaveVik.Zalvero.Common.DataAccess
{
    [DataObject (true)]
    public class DocFormDALC : _BaseDALC
    {
        /// <summary>
        ///     Default class constructor.
        /// </summary>
        public DocFormDALC ( )
        {
        }

        /// <summary>
        ///     Class constructor meant to allow quicker and easier instantiation of data access classes.
        /// </summary>
        /// <param name="datFileName"> Name and location of the non-volatile btrieve file. </param>
        /// <param name="userId"> Unique id of authorized user requesting access. </param>
        /// <param name="enableTimestamp"> Determines whether or not the timestamp column should be touched. </param>
        /// <param name="accessMode"> Determines the type of access. </param>
        /// <param name="cacheTimeout"> The duration in seconds over which Btrieve will keep a file open before releasing it and it's resources. </param>
        /// <param name="systemId"> Server-side identification for the application using the dalc. </param>
        /// <exception cref="System.IO.FileNotFoundException"> Exception thrown when the input dat filen name is missing. </exception>
        public DocFormDALC (
            string datFileName ,
            string userId = " " ,
            bool enableTimestamp = true ,
            BtrFileMode accessMode = BtrFileMode.Normal ,
            int cacheTimeout = -1 ,
            string systemId = " "
            )
        {
            // The open status decides whether the object is usable: a missing file raises
            // FileNotFoundException and any other failure raises IOException carrying the status,
            // so a constructed instance always has an open file.
            OpenFile ( datFileName , accessMode , cacheTimeout , enableTimestamp , userId , systemId ) ;
            switch ( _btrStatus )
            {
                case BtrStatus.NoError :
                    break ;
                case BtrStatus.FileNotFound :
                    throw new FileNotFoundException ( "Could not find DAT file." , datFileName ) ;
                default :
                    throw new IOException ( "Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus + "'" ) ;
            }
        }

        /// <summary>
        ///     Method used to open the Btrieve table if it is currently closed.
        /// </summary>
        /// <param name="datFileName"> Name and location of the non-volatile btrieve file. </param>
        /// <param name="accessMode"> Determines the type of access. </param>
        /// <param name="cacheTimeout"> The duration in seconds over which Btrieve will keep a file open before releasing it and it's resources. </param>
        /// <param name="enableTimestamp"> Determines whether or not the timestamp column should be touched. </param>
        /// <param name="userId"> Unique id of authorized user requesting access. </param>
        /// <param name="systemId"> Server-side identification for the application using the dalc. </param>
        /// <returns> Action resulting status code. </returns>
        public BtrStatus OpenFile (
            string datFileName ,
            BtrFileMode accessMode = BtrFileMode.Normal ,
            int cacheTimeout = -1 ,
            bool enableTimestamp = true ,
            string userId = " " ,
            string systemId = " "
            )
        {
            // The status is kept as well as returned because Save and other members read the last
            // status from this field.
            _btrStatus = OpenFile ( datFileName , accessMode , cacheTimeout , enableTimestamp , userId , systemId , 288 , 296 , 300 , -1 , 307 , 315 , 319 , -1 ) ;
            return _btrStatus ;
        }

        /// <summary>
        ///     Determines if the commonObject exists in the table based on the Key GUIDlength
        /// </summary>
        /// <param name="commonObject"> DocForm </param>
        /// <param name="keyNumber"> Btreive key used to find records.  Default is the primary key, 0. </param>
        /// <returns> True if record exists </returns>
        public bool Exists ( ref DocForm commonObject , short keyNumber = 0 )
        {
            // Works by ref, so a hit replaces commonObject with the stored record and a miss
            // clears it; callers that need the original data must copy it first.
            return Get ( ref commonObject , keyNumber ) ;
        }

        /// <summary>
        ///     Attempts to retrieve a record from the btrieve file using an exact match on the specified key using a Btrieve GetEqual operation. This overload does not return the status code so the user must check the record returned to determine if data was available.
        /// </summary>
        /// <param name="commonObject"> This is the DocFormClass object to be populated with data. </param>
        /// <param name="keyNumber"> This is the btrieve key number to use when retrieving the record.  The default key is 0. </param>
        /// <returns> Returns True if a record was retrieved and False if nothing was retrieved. </returns>
        public bool Get ( ref DocForm commonObject , short keyNumber = 0 )
        {
            // Only NoError counts as found; end of file, a missing key and real errors all give
            // false, and the status stays readable from the last status field.
            return GetEqual ( ref commonObject , keyNumber ) == BtrStatus.NoError ;
        }

        /// <summary>
        ///     Attempts to retrieve a record from the btrieve file using an exact match on the specified key and returns a Btrieve status code indicating the result of the operation.
        /// </summary>
        /// <param name="commonObject"> This is the DocForm object to be populated with data. </param>
        /// <param name="keyNumber"> This is the btrieve key number to use when retrieving the record.  The default key is 0. </param>
        /// <returns> Status Code </returns>
        public BtrStatus GetEqual ( ref DocForm commonObject , short keyNumber = 0 )
        {
            return ExecuteBtrieveGetOperation ( BtrOpCode.GetEqual , ref commonObject , keyNumber ) ;
        }

        /// <summary>
        ///     Attempts to retrieve the first record from the btrieve file using a Btrieve GetFirst operation. This overload does not return the status code so the user must check the record returned to determine if data was available.
        /// </summary>
        /// <param name="commonObject"> This is the DocFormClass object to be populated with data. </param>
        /// <param name="keyNumber"> This is the btrieve key number to use when retrieving the record.  The default key is 0. </param>
        /// <returns> Status Code </returns>
        public BtrStatus GetFirst ( ref DocForm commonObject , short keyNumber = 0 )
        {
            return ExecuteBtrieveGetOperation ( BtrOpCode.GetFirst , ref commonObject , keyNumber ) ;
        }

        /// <summary>
        ///     Attempts to retrieve the first record greater than the specified data from the btrieve file using a Btrieve GetGreater operation. This overload does not return the status code so the user must check the record returned to determine if data was available.
        /// </summary>
        /// <param name="commonObject"> This is the DocFormClass object to be populated with data. </param>
        /// <param name="keyNumber"> This is the btrieve key number to use when retrieving the record.  The default key is 0. </param>
        /// <returns> Status Code </returns>
        public BtrStatus GetGreater ( ref DocForm commonObject , short keyNumber = 0 )
        {
            return ExecuteBtrieveGetOperation ( BtrOpCode.GetGreater , ref commonObject , keyNumber ) ;
        }

        /// <summary>
        ///     Attempts to retrieve the first record greater than or equal to the specified data from the btrieve file using a Btrieve GetGreaterOrEqual operation. This overload does not return the status code so the user must check the record returned to determine if data was available.
        /// </summary>
        /// <param name="commonObject"> This is the DocFormClass object to be populated with data. </param>
        /// <param name="keyNumber"> This is the btrieve key number to use when retrieving the record.  The default key is 0. </param>
        /// <returns> Status Code </returns>
        public BtrStatus GetGreaterOrEqual ( ref DocForm commonObject , short keyNumber = 0 )
        {
            return ExecuteBtrieveGetOperation ( BtrOpCode.GetGreaterOrEqual , ref commonObject , keyNumber ) ;
        }

        /// <summary>
        ///     Attempts to retrieve the last record from the btrieve file using a Btrieve GetLast operation. This overload does not return the status code so the user must check the record returned to determine if data was available.
        /// </summary>
        /// <param name="commonObject"> This is the DocFormClass object to be populated with data. </param>
        /// <param name="keyNumber"> This is the btrieve key number to use when retrieving the record.  The default key is 0. </param>
        /// <returns> Status Code </returns>
        public BtrStatus GetLast ( ref DocForm commonObject , short keyNumber = 0 )
        {
            return ExecuteBtrieveGetOperation ( BtrOpCode.GetLast , ref commonObject , keyNumber ) ;
        }

        /// <summary>
        ///     Attempts to retrieve the first record less than the specified data from the btrieve file using a Btrieve GetLess operation. This overload does not return the status code so the user must check the record returned to determine if data was available.
        /// </summary>
        /// <param name="commonObject"> This is the DocFormClass object to be populated with data. </param>
        /// <param name="keyNumber"> This is the btrieve key number to use when retrieving the record.  The default key is 0. </param>
        /// <returns> Status Code </returns>
        public BtrStatus GetLess ( ref DocForm commonObject , short keyNumber = 0 )
        {
            return ExecuteBtrieveGetOperation ( BtrOpCode.GetLess , ref commonObject , keyNumber ) ;
        }

        /// <summary>
        ///     Attempts to retrieve the first record less than or equal to the specified data from the btrieve file using a Btrieve GetLessOrEqual operation. This overload does not return the status code so the user must check the record returned to determine if data was available.
        /// </summary>
        /// <param name="commonObject"> This is the DocFormClass object to be populated with data. </param>
        /// <param name="keyNumber"> This is the btrieve key number to use when retrieving the record.  The default key is 0. </param>
        /// <returns> Status Code </returns>
        public BtrStatus GetLessOrEqual ( ref DocForm commonObject , short keyNumber = 0 )
        {
            return ExecuteBtrieveGetOperation ( BtrOpCode.GetLessOrEqual , ref commonObject , keyNumber ) ;
        }

        /// <summary>
        ///     Populates the specified collection with records matching the input record.
        /// </summary>
        /// <param name="commonObject"> The DocForm holding the key values to match. </param>
        /// <param name="keyNumber"> The btrieve key number to match on, or -1 for all records. </param>
        /// <returns> The matching records. </returns>
        /// <exception cref="System.ArgumentNullException"> Thrown when no DocForm is given for a key search. </exception>
        /// <exception cref="System.ArgumentException"> Thrown when the key number is not supported. </exception>
        public List < DocForm > GetList ( DocForm commonObject , short keyNumber )
        {
            // -1 means every record; any lower value is rejected before the file is touched.
            if ( keyNumber < -1 )
            {
                throw new ArgumentOutOfRangeException ( "keyNumber" ) ;
            }
            var tResult = new List < DocForm > ( ) ;
            var tDone = true ;

            if ( keyNumber == -1 )
            {
                // Listing every record starts from the first record on key 0, so no key values are
                // needed.
                _btrStatus = _datFile.GetFirst ( 0 ) ;
            }
            else
            {
                // A key search needs a record holding the key values; the all-records path (-1)
                // ignores commonObject, so only this path rejects null.
                if ( commonObject == null )
                {
                    throw new ArgumentNullException ( "commonObject" ) ;
                }
                _datFile.Record.ValueRaw = commonObject.tRecBuffer ;
                // GreaterOrEqual, rather than Equal, is used so the scan still starts when the key
                // is only a prefix or differs in case or padding. The exact test is made per
                // record below.
                _btrStatus = _datFile.GetGreaterOrEqual ( keyNumber ) ;
            }

            // Records come back in key order, so all matches for a key lie next to each other. The
            // loop stops at the first record that no longer matches (tDone turns false) or at any
            // non-NoError status such as the end of the file.
            while ( _btrStatus == BtrStatus.NoError && tDone )
            {
                using ( var tRecord = new DocForm ( ) )
                {
                    // The temporary record only holds the current buffer for the key comparison
                    // below.
                    tRecord.tRecBuffer = _datFile.Record.ValueRaw ;
                    // The key number is checked only inside the loop, so an unsupported key (2 or
                    // higher) throws only when the seek found a record; on an empty file, or with
                    // nothing at or past the key, an empty list comes back.
                    switch ( keyNumber )
                    {
                        case -1 :
                            tResult.Add ( GetRecordData ( ) ) ;
                            break ;

                            //By primary key (DocFormGUID)
                        case 0 :
                            // The match ignores case and surrounding blanks, so " abc" and "ABC "
                            // count as the same GUID.
                            if ( tRecord.DocFormGUID.Trim ( ).ToUpper ( ) == commonObject.DocFormGUID.Trim ( ).ToUpper ( ) )
                            {
                                tResult.Add ( GetRecordData ( ) ) ;
                            }
                            else
                            {
                                tDone = false ;
                            }
                            break ;

                            //By Description 
                        case 1 :
                            if ( tRecord.Description.Trim ( ).ToUpper ( ) == commonObject.Description.Trim ( ).ToUpper ( ) )
                            {
                                tResult.Add ( GetRecordData ( ) ) ;
                            }
                            else
                            {
                                tDone = false ;
                            }
                            break ;

                        default :
                            throw new ArgumentException ( "Invalid keyNumber parameter specified.  Key[" + keyNumber + "]" ) ;
                    }
                }
                // The walk goes on along the same key the seek used; for -1 that is key 0, so all
                // records come back in primary-key order.
                if ( keyNumber == -1 )
                {
                    _btrStatus = _datFile.GetNext ( 0 ) ;
                }
                else
                {
                    _btrStatus = _datFile.GetNext ( keyNumber ) ;
                }
            }
            return tResult ;
        }

        /// <summary>
        ///     Attempts to retrieve the next record in the btrieve file using a Btrieve GetNext operation. This overload does not return the status code so the user must check the record returned to determine if data was available.
        /// </summary>
        /// <param name="commonObject"> This is the DocFormClass object to be populated with data. </param>
        /// <param name="keyNumber"> This is the btrieve key number to use when retrieving the record.  The default key is 0. </param>
        /// <returns> Status Code </returns>
        public BtrStatus GetNext ( ref DocForm commonObject , short keyNumber = 0 )
        {
            return ExecuteBtrieveGetOperation ( BtrOpCode.GetNext , ref commonObject , keyNumber ) ;
        }

        /// <summary>
        ///     Attempts to retrieve the previous record in the btrieve file using a Btrieve GetPrevious operation. This overload does not return the status code so the user must check the record returned to determine if data was available.
        /// </summary>
        /// <param name="commonObject"> This is the DocFormClass object to be populated with data. </param>
        /// <param name="keyNumber"> This is the btrieve key number to use when retrieving the record.  The default key is 0. </param>
        /// <returns> Status Code </returns>
        public BtrStatus GetPrevious ( ref DocForm commonObject , short keyNumber = 0 )
        {
            return ExecuteBtrieveGetOperation ( BtrOpCode.GetPrevious , ref commonObject , keyNumber ) ;
        }

        /// <summary>
        ///     Attempts to retrieve the record associated with the bookmark (position) returned by a GetPosition operation. This overload does not return the status code so the user must check the record returned to determine if data was available.
        /// </summary>
        /// <param name="commonObject"> This is the DocFormClass object to be populated with data. </param>
        /// <returns> Status Code </returns>
        public BtrStatus GoToBookMark ( ref DocForm commonObject )
        {
            // Without a bookmark no read is made and commonObject is left as it was; the status
            // GoToPositionWithoutSetPosition reports that case.
            if ( _datFile.BookmarkIsSet )
            {
                // The bookmark and the key it was taken on are read back together, so the record
                // is found on the same key path it was marked on.
                _btrStatus = _datFile.GetDirect ( _datFile.Bookmark , _datFile.BookmarkKey ) ;

                if ( _btrStatus == BtrStatus.NoError )
                {
                    commonObject.tRecBuffer = _datFile.Record.ValueRaw ;
                }
                else
                {
                    commonObject.tClearRec ( ) ;
                }

                return _btrStatus ;
            }
            _btrStatus = BtrStatus.GoToPositionWithoutSetPosition ;
            return _btrStatus ;
        }

        /// <summary>
        ///     Attempts to retrieve the first record in the btrieve file using a Btrieve StepFirst operation. This overload does not return the status code so the user must check the record returned to determine if data was available.
        /// </summary>
        /// <param name="commonObject"> This is the DocFormClass object to be populated with data. </param>
        /// <returns> Status Code </returns>
        public BtrStatus StepFirst ( ref DocForm commonObject )
        {
            return ExecuteBtrieveGetOperation ( BtrOpCode.StepFirst , ref commonObject ) ;
        }

        /// <summary>
        ///     Attempts to retrieve the last record in the btrieve file using a Btrieve StepLast operation. This overload does not return the status code so the user must check the record returned to determine if data was available.
        /// </summary>
        /// <param name="commonObject"> This is the DocFormClass object to be populated with data. </param>
        /// <returns> Status Code </returns>
        public BtrStatus StepLast ( ref DocForm commonObject )
        {
            return ExecuteBtrieveGetOperation ( BtrOpCode.StepLast , ref commonObject ) ;
        }

        /// <summary>
        ///     Attempts to retrieve the next record in the btrieve file using a Btrieve StepNext operation. This overload does not return the status code so the user must check the record returned to determine if data was available.
        /// </summary>
        /// <param name="commonObject"> This is the DocFormClass object to be populated with data. </param>
        /// <returns> Status Code </returns>
        public BtrStatus StepNext ( ref DocForm commonObject )
        {
            return ExecuteBtrieveGetOperation ( BtrOpCode.StepNext , ref commonObject ) ;
        }

        /// <summary>
        ///     Attempts to retrieve the previous record in the btrieve file using a Btrieve StepPrevious operation. This overload does not return the status code so the user must check the record returned to determine if data was available.
        /// </summary>
        /// <param name="commonObject"> This is the DocFormClass object to be populated with data. </param>
        /// <returns> Status Code </returns>
        public BtrStatus StepPrevious ( ref DocForm commonObject )
        {
            return ExecuteBtrieveGetOperation ( BtrOpCode.StepPrevious , ref commonObject ) ;
        }

        /// <summary>
        ///     Retrieves the data from a record and returns it as a new commonObject.
        /// </summary>
        /// <returns> DocForm </returns>
        private DocForm GetRecordData ( )
        {
            var tTempDocForm = new DocForm ( );
            tTempDocForm.tRecBuffer = _datFile.Record.ValueRaw ;
            return tTempDocForm ;
        }

        /// <summary>
        ///     Actually performs a Get operation on in the Btrieve file utilizing the specified parameters.
        /// </summary>
        /// <param name="operation"> Determines which type of get operation to perform. </param>
        /// <param name="commonObject"> The data object to populate during the get operation. </param>
        /// <param name="keyNumber"> The Btrieve Key to use when retrieving the record.  The default Key is 0. </param>
        /// <returns> Status Code </returns>
        private BtrStatus ExecuteBtrieveGetOperation ( BtrOpCode operation , ref DocForm commonObject , short keyNumber = 0 )
        {
            // The caller's buffer is loaded first because the keyed Get operations read the search
            // key values from the record buffer. Step operations move in physical order and ignore
            // both the key values and keyNumber.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer ;

            // An opcode not listed here runs no operation and leaves the status from the previous
            // call, which then decides whether commonObject is filled or cleared.
            switch ( operation )
            {
                case BtrOpCode.GetEqual :
                    _btrStatus = _datFile.GetEqual ( keyNumber ) ;
                    break ;
                case BtrOpCode.GetFirst :
                    _btrStatus = _datFile.GetFirst ( keyNumber ) ;
                    break ;
                case BtrOpCode.GetGreater :
                    _btrStatus = _datFile.GetGreater ( keyNumber ) ;
                    break ;
                case BtrOpCode.GetGreaterOrEqual :
                    _btrStatus = _datFile.GetGreaterOrEqual ( keyNumber ) ;
                    break ;
                case BtrOpCode.GetLast :
                    _btrStatus = _datFile.GetLast ( keyNumber ) ;
                    break ;
                case BtrOpCode.GetLess :
                    _btrStatus = _datFile.GetLess ( keyNumber ) ;
                    break ;
                case BtrOpCode.GetLessOrEqual :
                    _btrStatus = _datFile.GetLessOrEqual ( keyNumber ) ;
                    break ;
                case BtrOpCode.GetNext :
                    _btrStatus = _datFile.GetNext ( keyNumber ) ;
                    break ;
                case BtrOpCode.GetPrevious :
                    _btrStatus = _datFile.GetPrevious ( keyNumber ) ;
                    break ;
                case BtrOpCode.StepFirst :
                    _btrStatus = _datFile.StepFirst ( ) ;
                    break ;
                case BtrOpCode.StepLast :
                    _btrStatus = _datFile.StepLast ( ) ;
                    break ;
                case BtrOpCode.StepNext :
                    _btrStatus = _datFile.StepNext ( ) ;
                    break ;
                case BtrOpCode.StepPrevious :
                    _btrStatus = _datFile.StepPrevious ( ) ;
                    break ;
            }

            //Was the record returned?
            if ( _btrStatus == BtrStatus.NoError )
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw ;
            }
            else
            {
                commonObject.tClearRec ( ) ;
            }

            return _btrStatus ;
        }

        /// <summary>
        ///     Retrieves a record from the file using the specified key, deletes it from the file and returns true if deletion succeeded.
        /// </summary>
        /// <param name="commonObject"> The DocForm to use as the criteria for deleting. </param>
        /// <param name="keyNumber"> The Btrieve key number to use when performing the delete operation. The default is the primary key 0 </param>
        /// <returns> True if record was deleted. </returns>
        public bool Delete ( DocForm commonObject , short keyNumber = 0 )
        {
            //Find the record.
            if ( Exists ( ref commonObject , keyNumber ) )
            {
                //It exists, so delete.
                _btrStatus = DeleteLast ( ) ;
                return _btrStatus == BtrStatus.NoError ;
            }
            return false ;
        }

        /// <summary>
        ///     Attempts to Insert a commonObject as a new record into the table.
        /// </summary>
        /// <param name="commonObject"> DocForm </param>
        /// <returns> Status Code </returns>
        public BtrStatus Insert ( ref DocForm commonObject )
        {
            // Any data the insert adds to the record buffer reaches the caller only on success; on
            // failure commonObject keeps what was passed in.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer ;
            _btrStatus = _datFile.InsertRecord ( ) ;

            if ( _btrStatus == BtrStatus.NoError )
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw ;
            }

            return _btrStatus ;
        }

        /// <summary>
        ///     Attepmts to Insert a commonObject as a new record into the table If the record already exists, replace the current information
        /// </summary>
        /// <param name="commonObject"> DocForm </param>
        /// <param name="keyNumber"> This is the wKeyNumber to use in retrieving the record. </param>
        /// <returns> Status Code </returns>
        public bool InsertOrUpdate ( DocForm commonObject , short keyNumber = 0 )
        {
            // The copy is taken before Exists because Exists works by ref and overwrites
            // commonObject with the stored record, or clears it on a miss. Without the copy the
            // caller's new data would be lost before Update or Insert sees it.
            var tCommonObject = new DocForm ( ) ;
            tCommonObject.tRecBuffer = commonObject.tRecBuffer ;

            // Exists also leaves the file positioned on the matching record, which is the record
            // the following Update writes to.
            if ( Exists ( ref commonObject , keyNumber ) )
            {
                return Update ( ref tCommonObject ) == BtrStatus.NoError ;
            }
            return Insert ( ref tCommonObject ) == BtrStatus.NoError ;
        }

        /// <summary>
        ///     Assumes that a record is currently locked for editing and updates it with new data from the input commonObject.  Make sure to Seek a record with a lock-mode prior to using this method. Uses multi-record locking in the case of insert.
        /// </summary>
        /// <param name="commonObject"> Seeked record data will be saved to this common object with lock still enabled. </param>
        /// <param name="keyNumber"> This is the btrieve key number to use when retrieving the record. </param>
        /// <returns> Status Code </returns>
        public BtrStatus SaveAndLockMulti ( DocForm commonObject , short keyNumber = 0 )
        {
            return Save ( commonObject , keyNumber , BtrOpCode.MultiRecordLocking ) ;
        }

        /// <summary>
        ///     Assumes that a record is currently locked for editing and updates it with new data from the input commonObject.  Make sure to Seek a record with a lock-mode prior to using this method. Uses single-record locking in the case of insert.
        /// </summary>
        /// <param name="commonObject"> Seeked record data will be saved to this common object with lock still enabled. </param>
        /// <param name="keyNumber"> This is the btrieve key number to use when retrieving the record. </param>
        /// <returns> Status Code </returns>
        public BtrStatus SaveAndLockSingle ( DocForm commonObject , short keyNumber = 0 )
        {
            return Save ( commonObject , keyNumber , BtrOpCode.SingleRecordLocking ) ;
        }

        /// <summary>
        ///     Attempts to Update an existing record in the table, using the commonObject as data, based on primary key GUIDlength.
        /// </summary>
        /// <param name="commonObject"> DocForm </param>
        /// <returns> Status Code </returns>
        public BtrStatus Update ( ref DocForm commonObject )
        {
            // On failure the buffer is not copied back, so commonObject keeps the caller's data
            // rather than being cleared as a failed Get would do.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer ;

            _btrStatus = _datFile.UpdateRecord ( -1 ) ;

            if ( _btrStatus == BtrStatus.NoError )
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw ;
            }

            return _btrStatus ;
        }

        /// <summary>
        ///     Updates the currently retrieved record, or inserts the data as a new record when no record is current and then locks it with the requested lock type.
        /// </summary>
        /// <param name="commonObject"> The data to save. </param>
        /// <param name="keyNumber"> This is the btrieve key number to use when locking the record. </param>
        /// <param name="lockType"> Single-record locking, multi-record locking or none. </param>
        /// <returns> Status Code </returns>
        private BtrStatus Save ( DocForm commonObject , short keyNumber = 0 , BtrOpCode lockType = BtrOpCode.None )
        {
            // Only the three lock choices are accepted; with None the insert path stores the
            // record without locking it.
            if ( lockType != BtrOpCode.None && lockType != BtrOpCode.SingleRecordLocking && lockType != BtrOpCode.MultiRecordLocking )
            {
                throw new ArgumentOutOfRangeException ( "lockType" ) ;
            }

            _datFile.Record.ValueRaw = commonObject.tRecBuffer ;

            // The choice between update and insert rests on the status left by the previous call
            // on this instance, so the seek that fetched and locked the record must be the last
            // operation before this call. Any failing call in between, even a missed lookup, turns
            // the save into an insert.
            if ( _btrStatus == BtrStatus.NoError )
            {
                _btrStatus = _datFile.UpdateRecord ( -1 ) ;
            }
            else
            {
                _btrStatus = _datFile.InsertRecord ( ) ;

                // Only a fresh insert is locked here; the update path keeps whatever lock the
                // earlier seek took. When a lock is taken, its status replaces the insert status
                // as the return value, and a record held elsewhere raises RecordLockedException
                // instead.
                if ( _btrStatus == BtrStatus.NoError )
                {
                    switch ( lockType )
                    {
                        case BtrOpCode.SingleRecordLocking :
                            LockSingleRecord ( ref commonObject , keyNumber ) ;
                            break ;
                        case BtrOpCode.MultiRecordLocking :
                            LockMultiRecord ( ref commonObject , keyNumber ) ;
                            break ;
                    }
                }
            }

            return _btrStatus ;
        }

        /// <summary>
        ///     Locks a record for insert or update operation using multi-record locking. Must be called before performing a multi-record locking update. It is also important to make sure to unlock the record when done so as to not leave a dangling record lock in the btrieve file.
        /// </summary>
        /// <param name="commonObject"> Seeked record data will be saved to this common object with lock still enabled. </param>
        /// <param name="keyNumber"> This is the btrieve key number to use when handling the record. </param>
        /// <returns> Returns false if a lock could not be performed or the error code is not 0. </returns>
        public bool LockMultiRecord ( ref DocForm commonObject , short keyNumber )
        {
            // The caller's buffer supplies the key values the lock operation uses to find the
            // record.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer ;

            _btrStatus = _datFile.LockMultiRecord ( keyNumber ) ;
            // The buffer is copied back whether or not the lock succeeded, so commonObject then
            // holds whatever the file buffer holds after the call.
            commonObject.tRecBuffer = _datFile.Record.ValueRaw ;

            // A record or file held by another user is raised as RecordLockedException instead of
            // a false return; false is left for other failing statuses.
            if ( RecordWasLocked )
            {
                throw new RecordLockedException ( "Record or file is in use and cannot be locked for editing." , "" , "" , 0 ) ;
            }
            return _btrStatus == BtrStatus.NoError ;
        }

        /// <summary>
        ///     Locks a record for insert or update operation using single-record locking. Must be called before performing a single-record lock update. It is also important to make sure to unlock the record when done so as to not leave a dangling record lock in the btrieve file.
        /// </summary>
        /// <param name="commonObject"> Seeked record data will be saved to this common object with lock still enabled. </param>
        /// <param name="keyNumber"> This is the btrieve key number to use when handling the record. </param>
        /// <returns> Returns false if a lock could not be performed or the error code is not 0. </returns>
        public bool LockSingleRecord ( ref DocForm commonObject , short keyNumber )
        {
            // The caller's buffer supplies the key values the lock operation uses to find the
            // record.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer ;

            _btrStatus = _datFile.LockSingleRecord ( keyNumber ) ;
            // The buffer is copied back whether or not the lock succeeded, so commonObject then
            // holds whatever the file buffer holds after the call.
            commonObject.tRecBuffer = _datFile.Record.ValueRaw ;
            // A record or file held by another user is raised as RecordLockedException instead of
            // a false return; false is left for other failing statuses.
            if ( RecordWasLocked )
            {
                throw new RecordLockedException ( "Record or file is in use and cannot be locked for editing." , "" , "" , 0 ) ;
            }
            return _btrStatus == BtrStatus.NoError ;
        }
    }
}
