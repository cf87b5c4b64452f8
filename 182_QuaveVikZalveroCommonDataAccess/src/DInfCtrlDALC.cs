using System;
using System.Collections.Generic;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Database;
using System.IO;

namespace QuaveVik.Zalvero.Common.DataAccess
{
    /// <summary>
    /// Data access for DInfCtrl records in one Btrieve file. All calls share _datFile's single
    /// record buffer and cursor, and _btrStatus holds the status of the most recent operation, so
    /// the order of calls on one instance matters.
    /// </summary>
    public class DInfCtrlDALC: _BaseDALC
    {
            #region Constructors

        /// <summary>
        /// Empty constructor needed in case it is not wanted to call OpenFile on construction.
        /// </summary>
        public DInfCtrlDALC()
        {
        }

        /// <summary>
        /// Opens the specified DAT file.
        /// </summary>
        /// <param name="datFileName">Complete filename with path of DAT file to open.</param>
        public DInfCtrlDALC( string datFileName
            , string userId = " "
            , bool enableTimestamp = true
            , BtrFileMode accessMode = BtrFileMode.NormalUnaccelerated
            , int cacheTimeout = -1
            , string systemId =" ")
        {
            // Setup the session and open the file.
            OpenFile( datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);

            // Make sure that we got a 'good' open on the file.
            
                switch( this._btrStatus )
                {
                    // Only Noerror leaves a usable instance. Any other status throws, so an object
                    // built with this constructor always has the file open.
                    case BtrStatus.Noerror:
                        break;
                    // A missing file gets its own exception type carrying the path, so callers can
                    // tell it apart from other open failures.
                    case BtrStatus.FileNotFound:
                      throw new FileNotFoundException("Could not find DAT file.",datFileName);
                    // Every other status is reported by name in the message, for example "Unable
                    // to open file 'x.dat'.  LastStatus = '...'".
                    default:
                        throw new IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + this._btrStatus.ToString() + "'");
                }
        }

        #endregion  Constructors

        #region Open and Close Table Methods

        /// <summary>
        /// Opens and initializes the specified file.
        /// </summary>
        /// <param name="datFileName">Complete filename with path of DAT file to open.</param>
        /// <param name="accessMode">Defines how the file should be opened (unaccelerated, accelerated, restricted).</param>
        /// <param name="cacheTimeout">Number of milliseconds until the data in the cache expire.</param>
        /// <returns>BtrStatus value returned from opening the file</returns>
        public BtrStatus OpenFile( string datFileName,
                                     BtrFileMode accessMode = BtrFileMode.NormalUnaccelerated,
                                     int cacheTimeout = -1,
                                     bool enableTimestamp = true,
                                        string userId = " ",
                                        string systemId = " ")
                                    
        {
                // The trailing fixed numbers are passed to the base overload as they stand. The
                // result is also kept in _btrStatus, which later calls such as Save read.
                _btrStatus = this.OpenFile( datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId
                    ,164,172,176,-1,183,191,195,-1 );

          
            // The status is returned rather than thrown, unlike the opening constructor, so
            // callers using the empty constructor must check it themselves.
            return _btrStatus;
        }

        #endregion Open and Close Table Methods
        #region Get Methods

        /// <summary>
        /// Determines whether the specified record exists.
        /// </summary>
        /// <param name="commonObject">DInfCtrl object representing the key values to search for.</param>
        /// <param name="keyNumber">Key value to use to match the record.</param>
        /// <returns> True if the specified record exists; otherwise, false.</returns>    
        public bool Exists( ref DInfCtrl commonObject, Int16 keyNumber = 0 )
        {
            // Exists performs a full read. On success commonObject is overwritten with the stored
            // record and the cursor moves to it. On failure commonObject is cleared. Delete
            // depends on this positioning.
            return Get( ref commonObject, keyNumber );
        }

        /// <summary>
        /// Reads the record that matches the specified key value.
        /// </summary>
        /// <param name="commonObject">DInfCtrl object representing the key values to search for.
        /// On exit, the object is filled with the information from the retrieved record.</param>
        /// <param name="keyNumber">Key value to use to match the record.</param>
        /// <returns> True if the record exists; otherwise, false.</returns>    
        public bool Get( ref DInfCtrl commonObject, Int16 keyNumber = 0 )
        {
            // Try to get the record
            return ( GetEqual( ref commonObject, keyNumber ) == BtrStatus.Noerror );
        }

        /// <summary>
        /// Retrieves the record that matches the specified key value.
        /// </summary>
        /// <param name="commonObject">DInfCtrl object representing the key values to search for.
        /// On exit, if the function succeeds, the object contains the information from the retrieved record.
        /// If the function fails, the object is empty.</param>
        /// <param name="keyNumber">Key value to use to match the record.</param>
        /// <returns> BtrStatus value resulting from operation.</returns>
        public BtrStatus GetEqual( ref DInfCtrl commonObject, Int16 keyNumber = 0 )
        {
            // The search values come from commonObject's buffer, so the fields of the chosen key
            // must be filled before calling.
            return ExecuteBtrieveGetOperation( BtrOpCode.GetEqual, ref commonObject, keyNumber );
        }

        /// <summary>
        /// Retrieves the first record on the specified key value.
        /// </summary>
        /// <param name="commonObject">DInfCtrl object representing the key values to search for.
        /// On exit, the object is filled with the information from the retrieved record.  If no
        /// record is found, the object is empty.</param>
        /// <param name="keyNumber">Key value to use to match the record.</param>
        /// <returns> BtrStatus value resulting from operation.</returns>
        public BtrStatus GetFirst( ref DInfCtrl commonObject, Int16 keyNumber = 0 )
        {
            // GetFirst and GetLast still copy commonObject into the buffer first, and they
            // overwrite or clear it afterwards like every other get.
            return ExecuteBtrieveGetOperation( BtrOpCode.GetFirst, ref commonObject, keyNumber );
        }

        /// <summary>
        /// Retrieves the record greater than the specified key value.
        /// </summary>
        /// <param name="commonObject">DInfCtrl object representing the key values to search for.
        /// On exit, the object is filled with the information from the retrieved record.  If no
        /// record is found, the object is empty.</param>
        /// <param name="keyNumber">Key value to use to match the record.</param>
        /// <returns> BtrStatus value resulting from operation.</returns>
        public BtrStatus GetGreater( ref DInfCtrl commonObject, Int16 keyNumber = 0 )
        {
            return ExecuteBtrieveGetOperation( BtrOpCode.GetGreater, ref commonObject, keyNumber );
        }

        /// <summary>
        /// Retrieves the record that is greater than or equal to the specified key value.
        /// </summary>
        /// <param name="commonObject">DInfCtrl object representing the key values to search for.
        /// On exit, if the function succeeds, the object contains the information from the retrieved record.
        /// If the function fails, the object is empty.</param>
        /// <param name="keyNumber">Key value to use to match the record.</param>
        /// <returns>BtrStatus value resulting from operation.</returns>
        public BtrStatus GetGreaterOrEqual( ref DInfCtrl commonObject, Int16 keyNumber = 0 )
        {
            // This is the same positioning that GetList uses to start a keyed scan.
            return ExecuteBtrieveGetOperation( BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber );
        }

        /// <summary>
        /// Retrieves the last record on specified key path.
        /// </summary>
        /// <param name="commonObject">DInfCtrl object representing the key values to search for.
        /// On exit, the object is filled with the information from the retrieved record.  If no
        /// record is found, the object is empty.</param>
        /// <param name="keyNumber">Key value to use to match the record.</param>
        /// <returns> BtrStatus value resulting from operation.</returns>
        public BtrStatus GetLast( ref DInfCtrl commonObject, Int16 keyNumber = 0 )
        {
            return ExecuteBtrieveGetOperation( BtrOpCode.GetLast, ref commonObject, keyNumber );
        }

        /// <summary>
        /// Retrieves the record less than the specified key value.
        /// </summary>
        /// <param name="commonObject">DInfCtrl object representing the key values to search for.
        /// On exit, the object is filled with the information from the retrieved record.  If no
        /// record is found, the object is empty.</param>
        /// <param name="keyNumber">Key value to use to match the record.</param>
        /// <returns> BtrStatus value resulting from operation.</returns>
        public BtrStatus GetLess( ref DInfCtrl commonObject, Int16 keyNumber = 0 )
        {
            return ExecuteBtrieveGetOperation( BtrOpCode.GetLess, ref commonObject, keyNumber );
        }

        /// <summary>
        /// Retrieves the record that is less than or equal to the specified key value.
        /// </summary>
        /// <param name="commonObject">DInfCtrl object representing the key values to search for.
        /// On exit, if the function succeeds, the object contains the information from the retrieved record.
        /// If the function fails, the object is empty.</param>
        /// <param name="keyNumber">Key value to use to match the record.</param>
        /// <returns> BtrStatus value resulting from operation.</returns>
        public BtrStatus GetLessOrEqual( ref DInfCtrl commonObject, Int16 keyNumber = 0 )
        {
            return ExecuteBtrieveGetOperation( BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber );
        }
        
        /// <summary>
        /// Gets a list of DInfCtrl objects matching the specified search data..
        /// </summary>
        /// <param name="commonObject">DInfCtrl object containing data to search for.</param>
        /// <param name="keyNumber">Key to use to match the records.</param>
        /// <returns>A list of DInfCtrl objects.</returns>
        public List<DInfCtrl> GetList( DInfCtrl commonObject
                                       , Int16 keyNumber )
        {
            // -1 means every record. Anything below -1 is rejected here. Values above 3 pass this
            // test and are only rejected inside the loop.
            if( keyNumber < -1 )
            {
                throw new ArgumentOutOfRangeException("keyNumber");
            }


            // When nothing matches, an empty list is returned, not null.
            List<DInfCtrl> retList = new List<DInfCtrl>();

            // Set to false at the first record that no longer matches. This ends the scan while
            // _btrStatus is still Noerror.
            bool bValidSearch = true;

            // Are they just looking for everything?
            if( keyNumber == -1 )
            {
                // Yep - get the first one.
                _btrStatus = _datFile.GetFirst(0);
            }
            else
            {
                // If no object sent, it's an error.
                if( ( commonObject == null ) )
                {
                    // The search values are only needed for a keyed search, so with -1
                    // commonObject may be null.
                    throw new ArgumentNullException("commonObject");
                }
            
                // Let's start at the top of the list
                _datFile.Record.ValueRaw = commonObject.tRecBuffer;
                // Positions on the first record whose key is at or after the search values.
                // Matching records then follow one another on this key, so the loop can stop at
                // the first one that differs.
                _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
            }

            // The loop ends when Btrieve returns anything other than Noerror, for example past the
            // last record, or at the first mismatch. If GetGreaterOrEqual finds nothing, the list
            // is empty and a keyNumber above 3 is never reported.
            while( ( _btrStatus == BtrStatus.Noerror ) && bValidSearch )
            {
                // We need to do the compare to check
                using( DInfCtrl tConvertedRec = new DInfCtrl() )
                {
                    // The raw buffer is parsed into a separate object so its named fields can be
                    // compared with commonObject.
                    tConvertedRec.tRecBuffer = _datFile.Record.ValueRaw;

                    switch( keyNumber )
                    {										
                        // No filter: every record is added in key 0 order.
                        case -1:
                            retList.Add(GetRecordData());
                            break;
                        
                        
                        case 0:
                            // Comparisons ignore case and surrounding blanks, so " ab12 " matches
                            // "AB12". The same rule applies to keys 1 to 3.
                            if( tConvertedRec.InfractionNum.Trim().ToUpper() == commonObject.InfractionNum.Trim().ToUpper() )
                            {
                                retList.Add(GetRecordData());
                            }
                            else
                            {
                                bValidSearch = false;
                            }
                            break;

                        case 1:
                            if( tConvertedRec.OccuredDate.Trim().ToUpper() == commonObject.OccuredDate.Trim().ToUpper()  )
                            {
                                retList.Add(GetRecordData());
                            }
                            else
                            {
                                bValidSearch = false;
                            }
                            break;

                        case 2:
                            // Troop must always match. Barracks and OccuredDate are only compared
                            // when they are non-blank in commonObject, so a blank Barracks lists
                            // the whole troop.
                            if( tConvertedRec.Troop.Trim().ToUpper() == commonObject.Troop.Trim().ToUpper() )
                            {
                                //sometimes we don't give them barracks

                                if ((tConvertedRec.Barracks.Trim().ToUpper() != commonObject.Barracks.Trim().ToUpper()) 
                                     && (commonObject.Barracks.Trim()!= ""))
                                {
                                    // A mismatch on Troop or Barracks ends the whole scan. A date
                                    // mismatch only skips this record when Barracks is blank,
                                    // since later barracks of the troop may match again.
                                    bValidSearch = false;
                                }
                                else
                                {
                                    if ((tConvertedRec.OccuredDate.Trim().ToUpper() != commonObject.OccuredDate.Trim().ToUpper())
                                       && (commonObject.OccuredDate.Trim() != ""))
                                    {
                                        bValidSearch = (commonObject.Barracks.Trim() == "");
                                    }
                                    else
                                    {
                                        retList.Add(GetRecordData());
                                    }
                                }
                            }
                            else
                            {
                                bValidSearch = false;
                            }
                            break;

                        case 3:
                            if( tConvertedRec.HearingDate.Trim().ToUpper() == commonObject.HearingDate.Trim().ToUpper() )
                            {
                                retList.Add(GetRecordData());
                            }
                            else
                            {
                                bValidSearch = false;
                            }
                            break;

                        // Only reached after at least one record has been read. Otherwise a
                        // keyNumber above 3 just returns an empty list.
                        default:
                            throw new ArgumentException( "Invalid keyNumber parameter specified.  Key[" + keyNumber.ToString() + "]" );
                    }
                }

                // Get the next record
                if( keyNumber == -1 )
                {
                    // The scan continues on the key it started on, so results come back in that
                    // key's order. -1 walks key 0.
                    _btrStatus = _datFile.GetNext(0);
                }
                else
                {
                    _btrStatus = _datFile.GetNext(keyNumber);
                }
            }

            // When the scan ends on a mismatch, _btrStatus is still Noerror. When it ends because
            // no further record could be read, _btrStatus holds that status.
            return retList;
        }

        /// <summary>
        /// Retrieves the record from the current position in the file.
        /// </summary>
        /// <param name="commonObject">DInfCtrl object representing the key values to search for.
        /// On exit, the object is filled with the information from the retrieved record.  If no record is found,
        /// the object is empty.</param>
        /// <param name="keyNumber">Key value to use to match the record.</param>
        /// <returns> BtrStatus value resulting from operation.</returns>
        public BtrStatus GetNext(ref DInfCtrl commonObject, Int16 keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Retrieves the record immediately before the specified key value.
        /// </summary>
        /// <param name="commonObject">DInfCtrl object representing the key values to search for.
        /// On exit, if the function succeeds, the object contains the information from the retrieved record.
        /// If the function fails, the object is empty.</param>
        /// <param name="keyNumber">Key value to use to match the record.</param>
        /// <returns> BtrStatus value resulting from operation.</returns>
        public BtrStatus GetPrevious(ref DInfCtrl commonObject, Int16 keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Positions cursor back on earlier saved bookmark (if it exists).  If the cursor is on a 
        ///    valid record, the record is returned; otherwise the DInfCtrl object is empty.
        /// </summary>
        /// <param name="commonObject">DInfCtrl object in which to return the record.</param>
        /// <returns> BtrStatus value resulting from operation.</returns>
        public BtrStatus GoToBookMark( ref DInfCtrl commonObject )
        {
            // Without a bookmark, commonObject is left untouched. The failure branch below clears
            // it instead.
            if( _datFile.BookmarkIsSet )
            {
                // Got to the record belonging to the bookmark.
                _btrStatus = _datFile.GetDirect( _datFile.Bookmark, _datFile.BookmarkKey );

                // Parse the data from the raw record buffer into the DInfCtrl object
                if (_btrStatus == BtrStatus.Noerror)
                {
                  commonObject.tRecBuffer = _datFile.Record.ValueRaw;
                }
                else
                {
                    // Reset the DInfCtrl record since we failed to retrieve it.
                  commonObject.tClearRec();
                }
            }
            else
            {
                // NoCurrency reports that there is no saved position to return to. It is stored in
                // _btrStatus like any other result.
                _btrStatus = BtrStatus.NoCurrency;
            }

            return _btrStatus;
        }

        /// <summary>
        /// Moves the cursor to the first record in the file using the cursor position established
        /// by the previous read operation, which then retrieves the record.  If the cursor is on a
        /// valid record, the record is returned; otherwise the DInfCtrl object is empty.
        /// </summary>
        /// <param name="commonObject">DInfCtrl object in which to return the record.</param>
        /// <returns> BtrStatus value resulting from operation.</returns>
        public BtrStatus StepFirst(ref DInfCtrl commonObject)
        {
            // Step operations move in the file's physical order and take no key, so no keyNumber
            // is passed.
            return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject);
        }

        /// <summary>
        /// Moves the cursor to the last record in the file using the cursor position established
        /// by the previous read operation, which then retrieves the record.  If the cursor is on a
        /// valid record, the record is returned; otherwise the DInfCtrl object is empty.
        /// </summary>
        /// <param name="commonObject">DInfCtrl object in which to return the record.</param>
        /// <returns> BtrStatus value resulting from operation.</returns>
        public BtrStatus StepLast(ref DInfCtrl commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject);
        }

        /// <summary>
        /// Moves the cursor to the next record in the file using the cursor position established
        /// by the previous read operation, which then retrieves the record.  If the cursor is on a
        /// valid record, the record is returned; otherwise the DInfCtrl object is empty.
        /// </summary>
        /// <param name="commonObject">DInfCtrl object in which to return the record.</param>
        /// <returns> BtrStatus value resulting from operation.</returns>
        public BtrStatus StepNext(ref DInfCtrl commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject);
        }

        /// <summary>
        /// Moves the cursor to the previous record in the file using the cursor position established
        /// by the previous read operation, which then retrieves the record.  If the cursor is on a
        /// valid record, the record is returned; otherwise the DInfCtrl object is empty.
        /// </summary>
        /// <param name="commonObject">DInfCtrl object in which to return the record.</param>
        /// <returns> BtrStatus value resulting from operation.</returns>
        public BtrStatus StepPrevious(ref DInfCtrl commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject);
        }

        /// <summary>
        /// Parses the record data from the current position in the file into a DInfCtrl object.
        /// </summary>
        /// <returns> DInfCtrl object containing the data at the current position 
        ///     (or an empty DInfCtrl object if no record is at the current position).</returns>
        private DInfCtrl GetRecordData()
        {
            // Parse the record into the DInfCtrl object
           DInfCtrl tRec = new DInfCtrl();
           tRec.tRecBuffer = this._datFile.Record.ValueRaw;
           return tRec;
        }

        #endregion Get Methods

        #region Perform Btrieve Operations

        /// <summary>
        /// Executes the specified Get operation.
        /// </summary>
        /// <param name="operation">BtrOpCode value describing operation to perform.</param>
        /// <param name="keyNumber">Key value to use to match the record.</param>
        /// <param name="commonObject">DInfCtrl object representing the key values to search for.
        /// On exit, if the operation is successful, the object will be filled with the retrieved record's values;
        /// otherwise it will be empty.</param>
        /// <returns> BtrStatus value resulting from operation.</returns>
        private BtrStatus ExecuteBtrieveGetOperation( BtrOpCode operation, ref DInfCtrl commonObject, Int16 keyNumber = 0 )
        {
            // Set the buffer to the current DInfCtrl data
            this._datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // show the current record unless we got error.
            switch( operation )
            {
                // commonObject's buffer was loaded into the record before this switch because the
                // key-based operations take their search values from it.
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
                // The step operations ignore keyNumber.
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
        
            // Parse the data from the raw record buffer into the DInfCtrl object
            if( this._btrStatus == BtrStatus.Noerror )
            {
                // On success the object receives the record the cursor is now on.
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            else
            {
                // Reset the DInfCtrl record since we failed to retrieve it.
                commonObject.tClearRec();
            }
            
            // On failure the object has been cleared, so the caller's search values are gone.
            // Callers that need them again must keep their own copy before calling.
            return this._btrStatus;
        }
        #endregion Perform Btrieve Operations
        
        #region Modify Data Methods

        /// <summary>
        /// Deletes the record matching the specified values in the DInfCtrl object and 
        /// key for the specified key number.
        /// </summary>
        /// <param name="commonObject">DInfCtrl object representing the key values to search for.</param>
        /// <param name="keyNumber">Key value to use to match the record.</param>
        /// <returns> True if delete was successful; otherwise, false.</returns>
        public bool Delete( QuaveVik.Zalvero.Common.Objects.DInfCtrl commonObject, Int16 keyNumber = 0 )
        {
            // Attempt to find the record with the inputted key values
            if( this.Exists( ref commonObject, keyNumber ) )
            {
                // Found it - delete it
                this._btrStatus = DeleteLast();
                // DeleteLast is called directly after Exists, with nothing in between that moves
                // the cursor.
                if( this._btrStatus == BtrStatus.Noerror )
                {
                    return true;
                }
            }
            // False covers both "not found" and "delete failed". _btrStatus tells the two apart.
            return false;
        }

        /// <summary>
        /// Inserts a new record into the file with the specified DInfCtrl object's values.
        /// </summary>
        /// <param name="commonObject">DInfCtrl object whose values are to be inserted into the file.</param>
        /// <returns> BtrStatus value resulting from operation.</returns>
        public BtrStatus Insert( ref DInfCtrl commonObject )
        {
            // Set the Record object's buffer to the DInfCtrl's current data.
            this._datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // NOTE: Let's not worry about the RO date/Time stamp at this level.  It really should be in the BTR.dll, but the 
            //       way that the stamps are used and the fact that the Btrieve DAT files store the data a "different" way this time
            //       makes it too difficult to fix right now.

            // Insert the data into Btrieve
            this._btrStatus = this._datFile.InsertRecord();
            
            // Only save the updated 
            if( this._btrStatus == BtrStatus.Noerror )
            {
                // If it was a success, copy the data from the raw buffer into the DInfCtrl object
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            // On failure commonObject keeps the caller's values rather than being cleared, so the
            // same object can be retried.
            return this._btrStatus;
        }

        /// <summary>
        /// Inserts a new record into the file as defined with the specified DInfCtrl object
        /// or updates an existing record if a record with matching key values already exists.
        /// </summary>
        /// <param name="commonObject">DInfCtrl object whose values are to be inserted/updated in the file.</param>
        /// <returns> True if the insert/update was successful; otherwise, false.</returns>
        public bool InsertOrUpdate( QuaveVik.Zalvero.Common.Objects.DInfCtrl commonObject
                                    , Int16 keyNumber = 0 )
        {
            // Create a DInfCtrl object to use in the Update/Add method.
            QuaveVik.Zalvero.Common.Objects.DInfCtrl tInfo = new QuaveVik.Zalvero.Common.Objects.DInfCtrl();

            // Copy the data to the object that will be used in the Update/Add method.
            tInfo.tRecBuffer = commonObject.tRecBuffer;

            // Check for the record's existence in the file
            if( Exists( ref commonObject, keyNumber ) )
            {
                // It already exists, so let's just try an update.
                return ( Update( ref tInfo ) == BtrStatus.Noerror );
            }
            else 
            {
                // It's a new record, so let's add it.
                return ( this.Insert( ref tInfo ) == BtrStatus.Noerror );
            }
        }

        /// <summary>
        /// Inserts or updates a record in the file as defined with the specified DInfCtrl object
        /// or updates an existing record if a record with matching key values already exists.
        /// This will return an error if the part is already locked.
        /// </summary>
        /// <param name="commonObject">DInfCtrl object whose values are to be inserted/updated in the file.</param>
        /// <param name="keyNumber">Key number which defines the unique match for the record.</param>
        /// <returns> BtrStatus value resulting from operation.</returns>
        public BtrStatus SaveAndLockMulti(QuaveVik.Zalvero.Common.Objects.DInfCtrl commonObject
                                          , Int16 keyNumber = 0)
        {
            // Save the data, locking the record with an Insert or Update operation
            return Save( commonObject, keyNumber, BtrOpCode.InsertOrUpdateWithMultipleLock );
        }

        /// <summary>
        /// Inserts or updates a record in the file as defined with the specified DInfCtrl object
        /// or updates an existing record if a record with matching key values already exists. 
        /// This will return an error if the part is already locked.
        /// </summary>
        /// <param name="commonObject">DInfCtrl object whose values are to be inserted/updated in the file.</param>
        /// <param name="keyNumber">Key number which defines the unique match for the record.</param>
        /// <returns> BtrStatus value resulting from operation.</returns>
        public BtrStatus SaveAndLockSingle(QuaveVik.Zalvero.Common.Objects.DInfCtrl commonObject
                                           , Int16 keyNumber = 0)
        {
            // Save the data, locking the record with an Insert or Update operation
            return Save( commonObject, keyNumber, BtrOpCode.InsertOrUpdateWithSingleLock );
        }

        /// <summary>
        /// Updates the record containing the key values of the specified DInfCtrl object.
        /// </summary>
        /// <param name="commonObject">DInfCtrl object whose values are to be updated in the file.</param>
        /// <returns> BtrStatus value resulting from operation.</returns>
        public BtrStatus Update( ref DInfCtrl commonObject )
        {
            // Set the Record object's buffer to the DInfCtrl's current data.
            this._datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // Update the existing record in Btrieve
            this._btrStatus = this._datFile.UpdateRecord(-1);
            
            // Only save the updated 
            if( this._btrStatus == BtrStatus.Noerror )
            {
                // If it was a success, copy the data from the raw buffer into the DInfCtrl object
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            // As with Insert, a failed update leaves commonObject as it was.
            return this._btrStatus;
        }
        #endregion Modify Data Methods

        #region Modify Data Helper Methods

        /// <summary>
        /// Inserts or updates a record in the file as defined with the specified DInfCtrl object
        /// or updates an existing record if a record with matching key values already exists.  
        /// The lock type determines whether an error is returned if the record is already locked.
        /// </summary>
        /// <param name="commonObject">DInfCtrl object whose values are to be inserted/updated in the file.</param>
        /// <param name="keyNumber">Key number which defines the unique match for the record.</param>
        /// <param name="lockType">No lock the record, lock the record with an single lock Insert or Update operation,
        /// or a multiple lock Insert or Update operation</param>
        /// <returns> BtrStatus value resulting from operation.</returns>
        private BtrStatus Save( QuaveVik.Zalvero.Common.Objects.DInfCtrl commonObject
                                , Int16 keyNumber = 0
                                , BtrOpCode lockType = BtrOpCode.NotUsed )
        {
            // Test for invalid parameters
            if( ( (int)lockType != -1 ) 
                && ( (int)lockType != (int)BtrOpCode.InsertOrUpdateWithSingleLock ) 
                && ( (int)lockType != (int)BtrOpCode.InsertOrUpdateWithMultipleLock ) 
                )
            {
                // Only -1 (no lock) and the two insert-or-update lock codes are accepted. Anything
                // else is rejected before the buffer is touched.
                throw new ArgumentOutOfRangeException("lockType");
            }
            
            // Set the Record object's buffer to the DInfCtrl's current data.
            this._datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // NOTE: Let's not worry about the RO date/Time stamp at this level.  It really should be in the BTR.dll, but the 
            //       way that the stamps are used and the fact that the Btrieve DAT files store the data a "different" way this time
            //       makes it too difficult to fix right now.
            
            // Does the record exist that they said would?
            if( this._btrStatus == BtrStatus.Noerror )
            {
                // It existed - use the update method
                this._btrStatus = this._datFile.UpdateRecord(-1);
            }
            else
            {
                // It didn't exist or we had an error - try to add it
                this._btrStatus = this._datFile.InsertRecord();

                // Lock the new record if requested
                if( this._btrStatus == BtrStatus.Noerror )
                {
                    // Only the insert path locks; an existing record is updated without a lock.
                    // The lock call overwrites _btrStatus, so Save then returns the lock status,
                    // not the insert status.
                    switch( lockType )
                    {
                        case BtrOpCode.InsertOrUpdateWithSingleLock:
                            
                            // The bool result is not checked here. A conflicting lock surfaces as
                            // RecordLockedException thrown by the lock method.
                            LockSingleRecord(ref commonObject, keyNumber);
                    
                            break;
                        case BtrOpCode.InsertOrUpdateWithMultipleLock:
                            LockMultiRecord(ref commonObject, keyNumber);
                            
                            break;
                    }
                }
            }
            
            // The choice between update and insert above follows whatever status the previous
            // operation on this instance left in _btrStatus. Any failed earlier call therefore
            // leads to an insert.
            return this._btrStatus;    
        }



        /// <summary>
        /// Establishes an exclusive file lock on the current record in preparation for an Insert
        ///   and subsequent Unlock operation.  Avoids creating duplicate keys by locking the complete
        ///   file while searching index values and waiting duration of one network timeout for 
        ///   existing lock to be released if present.  If record is successfully locked, it's 
        ///   contents will replace the current data object.
        /// </summary>
        /// <param name="commonObject">DInfCtrl object whose values should be updated if successful.</param> 
        /// <param name="keyNumber">Key value to use to match the record.</param>
        /// <returns> True if record was locked; otherwise, false.</returns>
        public bool LockMultiRecord( ref DInfCtrl commonObject, Int16 keyNumber )
        {            
            // Set the Record object's buffer to the DInfCtrl's current data.
            this._datFile.Record.ValueRaw = commonObject.tRecBuffer;
            
            // The buffer is loaded first so that the lock call can find the record by the values
            // of keyNumber.
            this._btrStatus = this._datFile.LockMultiRecord(keyNumber);
                
            // Parse the data from the raw record buffer into the DInfCtrl object
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            // commonObject has already been refreshed from the buffer, whatever the status, so it
            // may no longer hold the caller's values. A lock held elsewhere is reported by
            // exception, not by a false return.
            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }

            // Return true if the record has been locked
            return this._btrStatus == BtrStatus.Noerror;
            
        }


        /// <summary>
        /// Establishes an exclusive file lock on the current record in preparation for an Insert and
        ///   subsequent Unlock operation.  Doesn't avoid creating duplicate keys but only waits for a 
        ///   network timeout period for an existing lock to be released if present. If record is 
        ///   successfully locked, it's contents will replace the current data object.
        /// </summary>
        /// <param name="commonObject">DInfCtrl object whose values should be updated if successful.</param> 
        /// <param name="keyNumber">Key value to use to match the record.</param>
        /// <returns> True if record was locked; otherwise, false.</returns>
        public bool LockSingleRecord( ref DInfCtrl commonObject, Int16 keyNumber )
        {    
            // Set the Record object's buffer to the DInfCtrl's current data.
            this._datFile.Record.ValueRaw = commonObject.tRecBuffer;
            
            // Same order as LockMultiRecord: load the buffer, lock, then copy the buffer back into
            // commonObject before checking the result.
            this._btrStatus = this._datFile.LockSingleRecord(keyNumber);
                
            // Parse the data from the raw record buffer into the DInfCtrl object
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            // A held lock throws here. Any other failure returns false with the status left in
            // _btrStatus.
            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }

            // Return true if the record has been locked
            return this._btrStatus == BtrStatus.Noerror;
      }

        #endregion Modify Data Helper Methods

    }
}
