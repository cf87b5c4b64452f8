using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Database;

namespace QuaveVik.Zalvero.Common.DataAccess
{
    /// <summary>
    /// DALC implementation for the NEXTCIT.
    /// </summary>
    public class NEXTCITDALC:_BaseDALC
    {


        #region Constructors
        /// <summary>
        /// Default Constructor (required for XMLSerializer)
        /// </summary>
        public NEXTCITDALC()
        {
        }

        /// <summary>
        /// Opens the file given as a parameter.
        /// </summary>
        /// <param name="datFileName">Name of the .DAT file to be open.</param>
        /// <param name="userId">The current workstation user ID obtained by calling the Btrieve Get(50) user administration API function.
        /// This value is required if you are going to lock records using this data access layer.  An API call will be made to obtain this value later when a lock is required.
        /// This operation is expensive because it creates a user ID connected to the file being opened.  This can be avoided by passing in a non-blank user ID.
        /// Therefore, if your program is going to lock records, you may want to provide this value on initial call.</param>
        /// <param name="enableTimestamp">Flag that if set causes the DALC to automatically set the date/time fields within the record.
        /// If your Btrieve file doesn't contain these fields, then this value should be set to false.</param>
        /// <param name="accessMode">Btrieve file open mode. Indicates in what fashion the file will be accessed.</param>
        /// <param name="cacheTimeout">Amount of time, in hour to 1 decimal place, that the DALC is cached and ready for use.</param>
        /// <param name="systemId">System Identifier for NEXTCAD server to use when searching for or updating locks.</param>
        public NEXTCITDALC(string datFileName, string userId = " ", bool enableTimestamp = true, BtrFileMode accessMode = BtrFileMode.NormalWithAcceleratedOpen, int cacheTimeout = -1, string systemId = " ")
        {

            this.OpenFile(datFileName:datFileName, accessMode: accessMode, cacheTimeout: cacheTimeout, enableTimestamp: enableTimestamp, userId: userId, systemId: systemId);
            // Any open status other than NoError throws, so a constructed instance always starts
            // with _btrStatus at NoError. FileNotFound is singled out so callers can catch it
            // separately from other open failures.
            if (_btrStatus != BtrStatus.NoError)
            {
                if (_btrStatus == BtrStatus.FileNotFound)
                { 
                    throw new FileNotFoundException("Could not find DAT file.", datFileName);
                }
                else
                {
                    throw new IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus.ToString() + "'");
                }
            }
        }

#endregion

#region Interface Overrides
        /// <summary>
        /// Opens the file given as a parameter.
        /// </summary>
        /// <param name="datFileName">Name of the .DAT file to be open.</param>
        /// <param name="userId">The current workstation user ID obtained by calling the Btrieve Get(50) user administration API function.
        /// This value is required if you are going to lock records using this data access layer.  An API call will be made to obtain this value later when a lock is required.
        /// This operation is expensive because it creates a user ID connected to the file being opened.  This can be avoided by passing in a non-blank user ID.
        /// Therefore, if your program is going to lock records, you may want to provide this value on initial call.</param>
        /// <param name="enableTimestamp">Flag that if set causes the DALC to automatically set the date/time fields within the record.
        /// If your Btrieve file doesn't contain these fields, then this value should be set to false.</param>
        /// <param name="accessMode">Btrieve file open mode. Indicates in what fashion the file will be accessed.</param>
        /// <param name="cacheTimeout">Amount of time, in hour to 1 decimal place, that the DALC is cached and ready for use.</param>
        /// <param name="systemId">System Identifier for NEXTCAD server to use when searching for or updating locks.</param>
        public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.NormalWithAcceleratedOpen, int cacheTimeout = -1, bool enableTimestamp = true, string userId = " ", string systemId = " ")
        {
            // The result is kept in _btrStatus as well as returned because the constructor checks
            // the field rather than the return value.
            _btrStatus = base.OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId, 137, 145, 149, -1, 156, 164, 168, -1);
            return _btrStatus;
        }
#endregion

#region Btrieve APIs

#region Checking for the existance of a record
        /// <summary>
        /// This function checks to see if the currently set key value exists in the database.
        /// On success, the function returns true.  On failure, it returns false.  If this function returns false,
        /// call GetLastStatus to determine what problem occurred.
        /// </summary>
        /// <param name="commonObject">NEXTCIT to have its key value checked against the database.</param>
        /// <param name="keyNumber">Contained within NEXTCIT.  It's the index in which to check for existance.</param>
        public bool Exists(ref NEXTCIT commonObject, short keyNumber = 0)
        {
            // Because this is a GetEqual, a true result also loads the stored record into
            // commonObject and a false one clears it. The status is left in _btrStatus.
            return this.Get(ref commonObject, keyNumber);
        }
#endregion
        
#region Getting specific records from the DAT file
        /// <summary>
        /// Returns 0 on success. Non-zero is an error condition that can be looked up in the BtrStatus enum defined in Utilities.cs.
        /// This function does not save the found record to the database and returns with the file locked. Make sure you handle your file locking properly.
        /// </summary>
        /// <param name="commonObject">returns the NEXTCIT record that was read using the index supplied in keyNumber.</param>
        /// <param name="keyNumber">specifies the index that will be used to find the desired record.</param>
        public bool Get(ref NEXTCIT commonObject, short keyNumber = 0)
        {
            return this.GetEqual(ref commonObject, keyNumber) == BtrStatus.NoError;
        }
        
        /// <summary>
        /// Returns 0 on success. Non-zero is an error condition that can be looked up in the BtrStatus enum defined in Utilities.cs.
        /// This function does not save the found record to the database and returns with the file locked. Make sure you handle your file locking properly.
        /// </summary>
        /// <param name="commonObject">returns the NEXTCIT record that was read using the index supplied in keyNumber.</param>
        /// <param name="keyNumber">specifies the index that will be used to find the desired record.</param>
        public BtrStatus GetEqual(ref NEXTCIT commonObject, short keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Returns 0 on success. Non-zero is an error condition that can be looked up in the BtrStatus enum defined in Utilities.cs.
        /// On success, the record is returned with the file and record locked.  It is up to the caller to save the record back to the file and unlock the record (or file).
        /// </summary>
        /// <param name="commonObject">returns the NEXTCIT record that was read using the index supplied in keyNumber.</param>
        /// <param name="keyNumber">specifies the index that will be used to find the desired record.</param>
        public BtrStatus GetFirst(ref NEXTCIT commonObject, short keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Returns 0 on success. Non-zero is an error condition that can be looked up in the BtrStatus enum defined in Utilities.cs.
        /// On success, the record is returned with the file and record locked.  It is up to the caller to save the record back to the file and unlock the record (or file).
        /// </summary>
        /// <param name="commonObject">returns the NEXTCIT record that was read using the index supplied in keyNumber.</param>
        /// <param name="keyNumber">specifies the index that will be used to find the desired record.</param>
        public BtrStatus GetGreater(ref NEXTCIT commonObject, short keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
        }


        /// <summary>
        /// Returns 0 on success. Non-zero is an error condition that can be looked up in the BtrStatus enum defined in Utilities.cs.
        /// On success, the record is returned with the file and record locked.  It is up to the caller to save the record back to the file and unlock the record (or file).
        /// </summary>
        /// <param name="commonObject">returns the NEXTCIT record that was read using the index supplied in keyNumber.</param>
        /// <param name="keyNumber">specifies the index that will be used to find the desired record.</param>
        public BtrStatus GetGreaterOrEqual(ref NEXTCIT commonObject, short keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Returns 0 on success. Non-zero is an error condition that can be looked up in the BtrStatus enum defined in Utilities.cs.
        /// On success, the record is returned with the file and record locked.  It is up to the caller to save the record back to the file and unlock the record (or file).
        /// </summary>
        /// <param name="commonObject">returns the NEXTCIT record that was read using the index supplied in keyNumber.</param>
        /// <param name="keyNumber">specifies the index that will be used to find the desired record.</param>
        public BtrStatus GetLast(ref NEXTCIT commonObject, short keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Returns 0 on success. Non-zero is an error condition that can be looked up in the BtrStatus enum defined in Utilities.cs.
        /// On success, the record is returned with the file and record locked.  It is up to the caller to save the record back to the file and unlock the record (or file).
        /// </summary>
        /// <param name="commonObject">returns the NEXTCIT record that was read using the index supplied in keyNumber.</param>
        /// <param name="keyNumber">specifies the index that will be used to find the desired record.</param>
        public BtrStatus GetLess(ref NEXTCIT commonObject, short keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Returns 0 on success. Non-zero is an error condition that can be looked up in the BtrStatus enum defined in Utilities.cs.
        /// On success, the record is returned with the file and record locked.  It is up to the caller to save the record back to the file and unlock the record (or file).
        /// </summary>
        /// <param name="commonObject">returns the NEXTCIT record that was read using the index supplied in keyNumber.</param>
        /// <param name="keyNumber">specifies the index that will be used to find the desired record.</param>
        public BtrStatus GetLessOrEqual(ref NEXTCIT commonObject, short keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
        }

        /// <param name="commonObject">makes the value passed in commonObject be the current key for subsequent operations.</param>
        /// <param name="keyNumber">zero (index 1) is unique, non-blank, non-repeating, segmented, modifiable.  It is an Alternate Collating Sequence Index "win22_us"</param>
        public List<NEXTCIT> GetList(NEXTCIT commonObject, short keyNumber)
        {
            const short INDEX_AUTO = -1;
            const short INDEX_EXACT = 0;
            const short INDEX_SEQUENCE = 1;
            const short INDEX_OVERRIDE = 2;
            const short INDEX_NAMES = 3;
            const short INDEX_WORKSTATIONS = 4;

            // Only keys below -1 are rejected here. Keys above 4 reach the default case and throw
            // only after a record has been read. If the first read fails, an empty list is
            // returned instead.
            if (keyNumber < INDEX_AUTO)
            {
                throw new ArgumentOutOfRangeException("keyNumber");
            }

            // The list stays empty when the first read fails, for example on an empty file or when
            // no key is at or after the filter's.
            List<NEXTCIT> commonObjectList = new List<NEXTCIT>();

            //Flag used to determine if the record will be added to the collection
            bool allowAdd = true;

            //Method 1: Sequential Read                                       
            if (keyNumber == INDEX_AUTO)
            {
                // Key -1 reads every record in key 0 order without filtering. On this path
                // commonObject is not used and may be null.
                _btrStatus = _datFile.GetFirst(INDEX_EXACT);
            }
            else
            {
                if (commonObject == null)
                {
                    throw new ArgumentNullException("commonObject");
                }

                // The filter's buffer supplies the key value. GetGreaterOrEqual then starts at the
                // first record whose key on keyNumber is equal to or after it.
                _datFile.Record.ValueRaw = commonObject.tRecBuffer;

                //Method 2:                                                       
                _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
            }

            //Method 3: Sequential Key                                            
            while (_btrStatus == BtrStatus.NoError && allowAdd)
            {
                //Grab the value of the current record.
                using (NEXTCIT commonObjectFound = new NEXTCIT())
                {
                    // The current record is copied out before any comparison because the next
                    // GetNext replaces the file's record buffer.
                    commonObjectFound.tRecBuffer = _datFile.Record.ValueRaw;

                    switch (keyNumber)
                    {
                        //Method 1: Get the entire list.  Since keyNumber is a value smaller than INDEX_EXACT - this should be found first.                                    
                        case INDEX_AUTO:
                            commonObjectList.Add(this.GetRecordData());
                            break;

                        //Method 2: Get records whose values match what was passed in commonObject. 
                        case INDEX_EXACT:
                            // Key 0 filter: Year must match after trimming and uppercasing.
                            // AgencyCode, WorkstationName and SequenceStart are compared only when
                            // they are non-blank in the filter, so a blank field matches anything.
                            // The first record that fails ends the whole read rather than being
                            // skipped. For example, if records are read with agencies A, A, B, A
                            // and the filter asks for agency A, only the first two are returned.
                            if (commonObjectFound.Year.Trim().ToUpper() == commonObject.Year.Trim().ToUpper())
                            {
                                if (commonObjectFound.AgencyCode.Trim().ToUpper() != commonObject.AgencyCode.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.AgencyCode.Trim()))
                                {
                                    allowAdd = false;
                                    // This break leaves the switch, not the loop. The loop still
                                    // performs one more GetNext below and then stops because
                                    // allowAdd is false.
                                    break;
                                }
                                if (commonObjectFound.WorkstationName.Trim().ToUpper() != commonObject.WorkstationName.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.WorkstationName.Trim()))
                                {
                                    allowAdd = false;
                                    break;
                                }
                                if (commonObjectFound.SequenceStart.Trim().ToUpper() != commonObject.SequenceStart.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.SequenceStart.Trim()))
                                {
                                    allowAdd = false;
                                    break;
                                }
                                commonObjectList.Add(this.GetRecordData());
                                break;
                            }
                            allowAdd = false;
                            break;

                        //Method 3: Get records whose values match what was passed in commonObject. 
                        case INDEX_SEQUENCE:
                            // Key 1 filter: ModifiedDate must match, while ModifiedTime and
                            // ModifiedID act as wildcards when blank. As with key 0, the first
                            // mismatch ends the list.
                            if (commonObjectFound.ModifiedDate.Trim().ToUpper() == commonObject.ModifiedDate.Trim().ToUpper())
                            {
                                if (commonObjectFound.ModifiedTime.Trim().ToUpper() != commonObject.ModifiedTime.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.ModifiedTime.Trim()))
                                {
                                    allowAdd = false;
                                    break;
                                }
                                if (commonObjectFound.ModifiedID.Trim().ToUpper() != commonObject.ModifiedID.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.ModifiedID.Trim()))
                                {
                                    allowAdd = false;
                                    break;
                                }
                                commonObjectList.Add(this.GetRecordData());
                                break;
                            }
                            allowAdd = false;
                            break;
                        
                        //Method 4: Get records whose values match what was passed in commonObject. 
                        case INDEX_OVERRIDE:
                            // Key 2 filter: Year must match, while AgencyCode, WorkstationName and
                            // ActiveBlockYN act as wildcards when blank. The first mismatch ends
                            // the list.
                            if (commonObjectFound.Year.Trim().ToUpper() == commonObject.Year.Trim().ToUpper())
                            {
                                if (commonObjectFound.AgencyCode.Trim().ToUpper() != commonObject.AgencyCode.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.AgencyCode.Trim()))
                                {
                                    allowAdd = false;
                                    break;
                                }
                                if (commonObjectFound.WorkstationName.Trim().ToUpper() != commonObject.WorkstationName.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.WorkstationName.Trim()))
                                {
                                    allowAdd = false;
                                    break;
                                }
                                if (commonObjectFound.ActiveBlockYN.Trim().ToUpper() != commonObject.ActiveBlockYN.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.ActiveBlockYN.Trim()))
                                {
                                    allowAdd = false;
                                    break;
                                }
                                commonObjectList.Add(this.GetRecordData());
                                break;
                            }
                            allowAdd = false;
                            break;
                        
                        //Method 5: Get records whose values match what was passed in commonObject. 
                        case INDEX_NAMES:
                            // Key 3 filter: AgencyCode must match, so a blank filter agency
                            // matches only records whose agency is also blank. AllowResetYN is a
                            // wildcard when blank.
                            if (commonObjectFound.AgencyCode.Trim().ToUpper() == commonObject.AgencyCode.Trim().ToUpper())
                            {
                                if (commonObjectFound.AllowResetYN.Trim().ToUpper() != commonObject.AllowResetYN.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.AllowResetYN.Trim()))
                                {
                                    allowAdd = false;
                                    break;
                                }
                                commonObjectList.Add(this.GetRecordData());
                                break;
                            }
                            allowAdd = false;
                            break;
                        
                        //Method 6: Get records whose values match what was passed in commonObject. 
                        case INDEX_WORKSTATIONS:
                            // Key 4 filter: AgencyCode must match, and WorkstationName is a
                            // wildcard when blank.
                            if (commonObjectFound.AgencyCode.Trim().ToUpper() == commonObject.AgencyCode.Trim().ToUpper())
                            {
                                if (commonObjectFound.WorkstationName.Trim().ToUpper() != commonObject.WorkstationName.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.WorkstationName.Trim()))
                                {
                                    allowAdd = false;
                                    break;
                                }
                                commonObjectList.Add(this.GetRecordData());
                                break;
                            }
                            allowAdd = false;
                            break;

                        default:
                            throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber + "]");
                    }
                    
                    // The loop must step on the same key used for the first read so records come
                    // back in one consistent order. Key -1 steps on key 0, just as it started on
                    // it.
                    if (keyNumber == INDEX_AUTO)
                    {
                        _btrStatus = _datFile.GetNext(INDEX_EXACT);
                    }
                    else
                    {
                        _btrStatus = _datFile.GetNext(keyNumber);
                    }
                }
            }

            return commonObjectList;
        }

        /// <summary>
        /// Returns 0 on success. Non-zero is an error condition that can be looked up in the BtrStatus enum defined in Utilities.cs.
        /// On success, the record is returned with the file and record locked.  It is up to the caller to save the record back to the file and unlock the record (or file).
        /// </summary>
        /// <param name="commonObject">returns the NEXTCIT record that was read using the index supplied in keyNumber.</param>
        /// <param name="keyNumber">specifies the index that will be used to find the desired record.</param>
        public BtrStatus GetNext(ref NEXTCIT commonObject, short keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Returns 0 on success. Non-zero is an error condition that can be looked up in the BtrStatus enum defined in Utilities.cs.
        /// On success, the record is returned with the file and record locked.  It is up to the caller to save the record back to the file and unlock the record (or file).
        /// </summary>
        /// <param name="commonObject">returns the NEXTCIT record that was read using the index supplied in keyNumber.</param>
        /// <param name="keyNumber">specifies the index that will be used to find the desired record.</param>
        public BtrStatus GetPrevious(ref NEXTCIT commonObject, short keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
        }

        /// <summary>
        /// This Btrieve API function is for retrieving the last record obtained with a GetEqual type operation in the previous call (sort of).
        /// It doesn't quite work that way, but if you are careful you can get the desired effect.  This API retrieves the last record that
        /// was passed into the .DAT file via an Update or Insert type operation where the file also got a successful response to the transaction.
        /// Returns 0 on success. Non-zero is an error condition that can be looked up in the BtrStatus enum defined in Utilities.cs.
        /// </summary>
        /// <param name="commonObject">Contains the record that was last updated/inserted into the database.</param>
        public BtrStatus GoToBookMark(ref NEXTCIT commonObject)
        {
            // Unlike the other reads, this method leaves commonObject untouched when no bookmark
            // is set.
            if (_datFile.BookmarkIsSet)
            {
                _btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);
                if (_btrStatus == BtrStatus.NoError)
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
                // DataPageRetrieved is the status this method reports when there is no bookmark,
                // and callers tell that case apart by it.
                _btrStatus = BtrStatus.DataPageRetrieved;
            }
            return _btrStatus;
        }

        /// <summary>
        /// Returns 0 on success. Non-zero is an error condition that can be looked up in the BtrStatus enum defined in Utilities.cs.
        /// On success, the record is returned, but the file and record are NOT locked.
        /// </summary>
        /// <param name="commonObject">returns the NEXTCIT record that was previously stored in the file via some other operation.</param>
        public BtrStatus StepFirst(ref NEXTCIT commonObject)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject);
        }
        
        /// <summary>
        /// Returns 0 on success. Non-zero is an error condition that can be looked up in the BtrStatus enum defined in Utilities.cs.
        /// On success, the record is returned, but the file and record are NOT locked.
        /// </summary>
        /// <param name="commonObject">returns the NEXTCIT record that was previously stored in the file via some other operation.</param>
        public BtrStatus StepLast(ref NEXTCIT commonObject)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject);
        }

        /// <summary>
        /// Returns 0 on success. Non-zero is an error condition that can be looked up in the BtrStatus enum defined in Utilities.cs.
        /// On success, the record is returned, but the file and record are NOT locked.
        /// </summary>
        /// <param name="commonObject">returns the NEXTCIT record that was previously stored in the file via some other operation.</param>
        public BtrStatus StepNext(ref NEXTCIT commonObject)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject);
        }

        /// <summary>
        /// Returns 0 on success. Non-zero is an error condition that can be looked up in the BtrStatus enum defined in Utilities.cs.
        /// On success, the record is returned, but the file and record are NOT locked.
        /// </summary>
        /// <param name="commonObject">returns the NEXTCIT record that was previously stored in the file via some other operation.</param>
        public BtrStatus StepPrevious(ref NEXTCIT commonObject)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject);
        }

        private NEXTCIT GetRecordData()
        {
            NEXTCIT commonObject = new NEXTCIT();
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            return commonObject;
        }

        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref NEXTCIT commonObject, short keyNumber = 0)
        {
            // The object's buffer is loaded first because the Get operations take their search key
            // from it. The Step operations use no key, so keyNumber is ignored for them. Only
            // these thirteen op codes are handled, and every caller in this class passes one of
            // them.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            switch (operation)
            {
                case BtrOpCode.GetEqual: _btrStatus = _datFile.GetEqual(keyNumber); break;
                case BtrOpCode.GetFirst: _btrStatus = _datFile.GetFirst(keyNumber); break;
                case BtrOpCode.GetGreater: _btrStatus = _datFile.GetGreater(keyNumber); break;
                case BtrOpCode.GetGreaterOrEqual: _btrStatus = _datFile.GetGreaterOrEqual(keyNumber); break;
                case BtrOpCode.GetLast: _btrStatus = _datFile.GetLast(keyNumber); break;
                case BtrOpCode.GetLess: _btrStatus = _datFile.GetLess(keyNumber); break;
                case BtrOpCode.GetLessOrEqual: _btrStatus = _datFile.GetLessOrEqual(keyNumber); break;
                case BtrOpCode.GetNext: _btrStatus = _datFile.GetNext(keyNumber); break;
                case BtrOpCode.GetPrevious: _btrStatus = _datFile.GetPrevious(keyNumber); break;
                case BtrOpCode.StepFirst: _btrStatus = _datFile.StepFirst(); break;
                case BtrOpCode.StepLast: _btrStatus = _datFile.StepLast(); break;
                case BtrOpCode.StepNext: _btrStatus = _datFile.StepNext(); break;
                case BtrOpCode.StepPrevious: _btrStatus = _datFile.StepPrevious(); break;
            }
            // On failure the object is cleared, so after a miss the caller no longer holds the key
            // it searched with.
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
#endregion

#region Deleting records from database
        /// <summary>
        /// Returns true on success. Returns false in any other instance.
        /// </summary>
        /// <param name="commonObject">object populated with agency information, primary key value, and raw data.</param>
        /// <param name="keyNumber">Specifies the key (index) that should be used to search for the provided data.</param>
        public bool Delete(NEXTCIT commonObject, short keyNumber = 0)
        {
            // Exists both tests for the record and positions the file on it with GetEqual.
            // DeleteLast follows directly so no other read moves that position first. Exists also
            // changes the caller's object, filling it with the stored record or clearing it on a
            // miss.
            if (Exists(ref commonObject, keyNumber))
            {
                _btrStatus = DeleteLast();
                if (_btrStatus == BtrStatus.NoError)
                {
                    return true;
                }
                return false;
            }
            return false;
        }
#endregion

#region Inserting records to database
        /// <summary>
        /// Returns 0 on success. Non-zero is an error condition that can be looked up in the BtrStatus enum defined in Utilities.cs.
        /// You are required to set the commonObject object to contain all necessary values for database insertion.
        /// </summary>
        /// <param name="commonObject">NEXTCIT record that will be inserted into the database.  It's preferred to have the file locked before calling this function.</param>
        public BtrStatus Insert(ref NEXTCIT commonObject)
        {
            // On success the buffer is copied back so the caller sees whatever the insert changed
            // in it. On failure the object keeps the values it was given.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.InsertRecord();
            if (_btrStatus == BtrStatus.NoError)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            return _btrStatus;
        }
#endregion

#region Inserting or updating records based on existance
        /// <summary>
        /// Uses the other Exists, Update and Insert functions.  Note: The caller must ensure locking if this is part of a multi-user situation.
        /// </summary>
        /// <param name="commonObject">NEXTCIT object to save.</param>
        /// <param name="keyNumber">Index to use for the Exists operation.</param>
        /// <returns>Returns whether the Update or Insert operation succeeded.</returns>
        public bool InsertOrUpdate(NEXTCIT commonObject, short keyNumber = 0)
        {
            // The caller's values are copied first because Exists overwrites commonObject with the
            // stored record on a hit and clears it on a miss. Without the copy, the update would
            // write back the old record and the insert would write a cleared one.
            NEXTCIT commonObjectTemp = new NEXTCIT();
            commonObjectTemp.tRecBuffer = commonObject.tRecBuffer;
            
            // After this call the caller's own object holds the record as it was stored before the
            // update, or a cleared record when none was found. Only the copy carries the new
            // values.
            if (Exists(ref commonObject, keyNumber))
            {
                // Update runs straight after the successful GetEqual inside Exists, which leaves
                // the file positioned on the record being replaced.
                return (Update(ref commonObjectTemp) == BtrStatus.NoError);
            }
            else
            {
                return (Insert(ref commonObjectTemp) == BtrStatus.NoError);
            }
        }
#endregion
        
#region Locking Records
        /// <summary>
        /// Returns 0 on success. Non-zero is an error condition that can be looked up in the BtrStatus enum defined in Utilities.cs.
        /// This function locks the file and record (if the file isn't locked). Make sure you handle your file locking properly.
        /// In addition, this function saves the new record to the database while the record is locked, then unlocks the record.
        /// It then locks the record (if not already locked), but ensures that the file also remains locked.
        /// This is particularily useful for filtering on database read, updating the value of the record, saving the record, then re-locking the file for future edits.
        /// </summary>
        /// <param name="commonObject">NEXTCIT record that will be inserted into the database.</param>
        /// <param name="keyNumber">Which key should be used to insert the record.</param>
        public BtrStatus SaveAndLockMulti(NEXTCIT commonObject, short keyNumber = 0)
        {
            return this.Save(commonObject, keyNumber, BtrOpCode.GetFirstAndLockMultiRecord);
        }

        /// <summary>
        /// Returns 0 on success. Non-zero is an error condition that can be looked up in the BtrStatus enum defined in Utilities.cs.
        /// This function locks the file and record (if the file isn't locked). Make sure you handle your file locking properly.
        /// In addition, this function saves the new record to the database while the record is locked, then unlocks the record.
        /// It then locks the record (if not already locked), but ensures that the file also remains locked.
        /// This is particularily useful for filtering on database read, updating the value of the record, saving the record, then re-locking the file for future edits.
        /// </summary>
        /// <param name="commonObject">NEXTCIT record that will be inserted into the database.</param>
        /// <param name="keyNumber">Which key should be used to insert the record.</param>
        public BtrStatus SaveAndLockSingle(NEXTCIT commonObject, short keyNumber = 0)
        {
            return this.Save(commonObject, keyNumber, BtrOpCode.GetFirstAndLockSingleRecord);
        }

        /// <summary>
        /// Returns 0 on success. Non-zero is an error condition that can be looked up in the BtrStatus enum defined in Utilities.cs.
        /// This function updatesthe record value, but DOES NOT work on a locked file or record.
        /// You are required to set commonObject object to contain all necessary values for database insertion.
        /// </summary>
        /// <param name="commonObject">NEXTCIT record that will be updated within the database.</param>
        public BtrStatus Update(ref NEXTCIT commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.UpdateRecord(-1);
            if (_btrStatus == BtrStatus.NoError)
            {
                // As with Insert, on success the caller sees the buffer as the update left it. On
                // failure its values are unchanged.
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            return _btrStatus;
        }

        /// <summary>
        /// Function updates the current record when the last operation succeeded; otherwise it inserts the record and,
        /// if a lock type is given, locks the inserted record.
        /// THIS SHOULD NEVER BE CALLED BY END-USERS and DOES NOT include logic to handle an agency's individual naming guidelines.  This is for hand-off from the server.
        /// </summary>
        /// <param name="commonObject">NEXTCIT object used in the save process.</param>
        ///<param name="keyNumber">Which index to use on the incoming record.</param>
        ///<param name="lockType">Which lock to apply after an insert.</param>
        private BtrStatus Save(NEXTCIT commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.DEFAULT)
        {
            // Only DEFAULT, which applies no lock, or one of the two lock op codes is accepted.
            if (lockType != BtrOpCode.DEFAULT)
            {
                if (lockType != BtrOpCode.GetFirstAndLockSingleRecord && lockType != BtrOpCode.GetFirstAndLockMultiRecord)
                {
                    throw new ArgumentOutOfRangeException("lockType");
                }
            }

            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // Save chooses between update and insert from the status left by the previous
            // operation on this instance, not from a fresh lookup. Run the matching get
            // immediately before calling it. After a successful GetEqual it replaces that record,
            // and after a failed one it inserts. Any call in between changes that status and so
            // changes the branch taken. A newly opened instance holds NoError, so its first Save
            // takes the update branch.
            if (_btrStatus == BtrStatus.NoError)
            {
                _btrStatus = _datFile.UpdateRecord(-1);
            }
            else
            {
                _btrStatus = _datFile.InsertRecord();
                if (_btrStatus == BtrStatus.NoError)
                {
                    // Locking happens only on the insert branch. When the update branch runs, no
                    // lock call is made here.
                    switch (lockType)
                    {
                        // The lock call overwrites _btrStatus, so the value returned is the lock
                        // result, not the insert result. A failed lock can report an error even
                        // though the record was already inserted. A RecordLockedException thrown
                        // here also leaves the insert in place.
                        case BtrOpCode.GetFirstAndLockSingleRecord: this.LockSingleRecord(ref commonObject, keyNumber); break;
                        case BtrOpCode.GetFirstAndLockMultiRecord: this.LockMultiRecord(ref commonObject, keyNumber); break;
                    }
                }
            }

            return _btrStatus;
        }

        /// <summary>
        /// Locks the record that is referenced by this object.  Once locked, the record can be viewed, but not saved by other calling objects.
        /// In addition, this object can edit other records.  This function throws a RecordLockedException if the file or record is already in use.
        /// </summary>
        /// <param name="commonObject">The NEXTCIT object containing the record to lock.</param>
        public bool LockMultiRecord(ref NEXTCIT commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockMultiRecord(keyNumber);
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            // A lock held elsewhere raises RecordLockedException rather than returning false, and
            // other failures return false. The record buffer has already been copied back before
            // this check, whatever the outcome.
            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.");
            }

            return (_btrStatus == BtrStatus.NoError);
        }

        public bool LockSingleRecord(ref NEXTCIT commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockSingleRecord(keyNumber);
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            // This behaves the same as LockMultiRecord. The buffer is copied back first, a lock
            // held elsewhere throws, and other failures return false.
            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.");
            }

            return (_btrStatus == BtrStatus.NoError);
        }
#endregion
#endregion
    }
}
