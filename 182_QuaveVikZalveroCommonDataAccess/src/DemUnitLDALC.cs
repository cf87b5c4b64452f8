using System;
using System.Collections.Generic;
using System.IO;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;

namespace QuaveVik.Zalvero.Common.DataAccess
{
    public class DemUnitLDALC : _BaseDALC
    {

        #region Constructors

        public DemUnitLDALC()
        {
        }

        /// <summary>
        /// The parameter order differs from OpenFile: userId comes second here but fifth there. Any
        /// non-success status throws, so a constructed instance always has an open file. The
        /// parameterless constructor opens nothing, and OpenFile must be called before any other
        /// method.
        /// </summary>
        public DemUnitLDALC(string datFileName, string userId = " ", bool enableTimestamp = true, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, string systemId = " ")
        {
            OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);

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

        #endregion


        #region Public Methods

        /// <summary>
        /// Opens the given DAT file. If no file name specified, opens the DAT file associated with the object instance.
        /// </summary>
        /// <param name="datFileName">Name of the DAT file to open.</param>
        /// <param name="accessMode">Access mode to open file as. Default is normal mode.</param>
        /// <param name="cacheTimeout">
        /// (Optional) Default is set to -1. Specify the length of time (in milliseconds) that the cached fields remain valid. 
        /// When the cache times out, the fields are refreshed automatically when nedded.  If -1 is passed in, cache does not 
        /// timeout and we are to assume that the data in the cache will remain valid throughout the life of the cache.
        /// </param>
        /// <param name="enableTimestamp">(Optional) Default is true. Set to 'true' to automatically have the Timestamp fields set.</param>
        /// <param name="userId">(Optional) Default is a space. Inidicates the user log-in name of the user who is calling this method.</param>
        /// <param name="systemId">(Optional) Default is a space. Indicates the system ID of the system accessing this method.</param>
        /// <returns>The status of this operation.</returns>
        public BtrStatus OpenFile (string datFileName, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, bool enableTimestamp = true, string userId = " ", string systemId = " ")
        {
            // The trailing numbers are passed positionally to the base overload, and their order
            // must match its parameter list. The status is kept in _btrStatus as well as returned.
            _btrStatus = OpenFile(datFileName, 
                                  accessMode, 
                                  cacheTimeout, 
                                  enableTimestamp, 
                                  userId, 
                                  systemId, 
                                  15,
                                  23,
                                  27,
                                  -1,
                                  34, 
                                  42,
                                  46, 
                                  -1);

            return _btrStatus;
        }

        /// <summary>
        /// 
        /// <para>
        /// Indicates if the DemUnitL record identified by the Key exists?
        /// </para>
        /// 
        /// <note type="note">
        /// 
        /// <para>
        /// (Use this method to locate a DemUnitL record based on the Primary Key fields.)
        /// </para>
        /// 
        /// </note>
        /// 
        /// </summary>
        /// 
        /// <param name="key">
        /// Contains a DemUnitL record with all fields serving as the search 
        /// Primary Key/Index fields.
        /// </param>
        /// 
        /// <param name="keyNumber">
        /// The alternate key index by which to search. If ommitted or passed as '0' (zero), 
        /// this method use the Primary key to search.
        /// </param>
        /// 
        /// <returns>
        /// If unique fields based on the Primary Key are found in the DemUnitL identified by key, the method returns true;  otherwise it returns false.
        /// </returns>
        public bool Exists(ref DemUnitL commonObject, short keyNumber = 0)
        {
            // This is the same call as Get. On a hit the passed object is overwritten with the
            // stored record, and on a miss it is cleared. Callers that need their values
            // afterwards must keep a separate copy.
            return Get (ref commonObject, keyNumber);
        }

        /// <summary>
        /// 
        /// <para>
        /// Locates the DemUnitL record identified by a unique Key.
        /// </para>
        /// 
        /// <note type="note">
        /// 
        /// <para>
        /// (Use this method to locate a DemUnitL record based on the Primary Key fields.)
        /// </para>
        /// 
        /// </note>
        /// 
        /// </summary>
        /// 
        /// <param name="key">
        /// Contains a DemUnitL record with all unique key fields serving as the Unique 
        /// search key.
        /// </param>
        /// 
        /// <param name="keyNumber">
        /// The unique alternate key number index to use in searching for the DemUnitL
        /// record to obtain.  If ommitted or passed as '0' (zero), this method use the 
        /// Primary key to search.
        /// </param>
        /// 
        /// <returns>
        /// If unique fields based on the Primary Key are found, this method populates the 
        /// DemUnitL programBlock parameter passed by reference with the values found 
        /// in the DemUnitL and returns true;  otherwise it returns false.
        /// </returns>
        public bool Get(ref DemUnitL commonObject, short keyNumber = 0)
        {
            // The detailed status is not returned but stays in _btrStatus, where RecordWasLocked
            // and Save read it later.
            return GetEqual(ref commonObject, keyNumber) == BtrStatus.NoError;
        }

        /// <summary>
        /// 
        /// <para>
        /// Locates the DemUnitL record identified by a unique Key.
        /// </para>
        /// 
        /// <note type="note">
        /// 
        /// <para>
        /// (Use this method to locate a DemUnitL record based on the Primary Key fields.)
        /// </para>
        /// 
        /// </note>
        /// 
        /// </summary>
        /// 
        /// <param name="key">
        /// Contains a DemUnitL record with all unique key fields serving as the Unique 
        /// search key.
        /// </param>
        /// 
        /// <param name="keyNumber">
        /// The unique alternate key number index to use in searching for the DemUnitL
        /// record to obtain.  If ommitted or passed as '0' (zero), this method use the 
        /// Primary key to search.
        /// </param>
        /// 
        /// <returns>
        /// <para>
        /// If unique fields are found, this method populates the 
        /// DemUnitL programBlock parameter passed by reference with the values found 
        /// in the DemUnitL and returns BtrStatus.NoError;  otherwise it returns the 
        /// BtrStatus error code encountered.
        /// </para>
        /// </returns>
        public BtrStatus GetEqual(ref DemUnitL commonObject, short keyNumber = 0)
        {
            // The key fields used for the search are read from commonObject's current buffer. A
            // keyNumber of 0 searches on the primary key.
            return ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// 
        /// <para>
        /// Gets the first unique Index, in ascending order, in the MESD Data Access
        /// Layer DemUnitL file.
        /// </para>
        /// 
        /// </summary>
        /// 
        /// <param name="programBlock">
        /// Contains a DemUnitL class instance to obtain the values found 
        /// in the DemUnitL file indentified by the programBlock.
        /// </param>
        /// 
        /// <param name="indexNumber">
        /// The unique index to use in obtaining the first record.  If ommitted or 
        /// passed as '0' (zero), this method use the Primary Index.
        /// </param>
        /// 
        /// <returns>
        /// If unique fields based on the Primary Key are found, this method populates the 
        /// DemUnitL programBlock parameter passed by reference with the values found 
        /// in the DemUnitL and returns true;  otherwise it returns false.
        /// </returns>
        public BtrStatus GetFirst(ref DemUnitL commonObject, short keyNumber = 0)
        {
            // The caller's buffer is overwritten with the first record on the given key, or
            // cleared if the file holds none.
            return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
        }

        /// <summary>
        /// 
        /// <para>
        /// Gets the next DemUnitL record, in ascending 
        /// order, that is greater than the DemUnitL record identified by Primary Key in
        /// the MESD Data Access Layer DemUnitL file.
        /// </para>
        /// 
        /// </summary>
        /// 
        /// <param name="programBlock">
        /// Contains a DemUnitL class instance to obtain the values found 
        /// in the DemUnitL file indentified by the programBlock.
        /// </param>
        /// 
        /// <param name="indexNumber">
        /// The unique index to use in obtaining the first record.  If ommitted or 
        /// passed as '0' (zero), this method use the Primary Index.
        /// </param>
        /// 
        /// <returns>
        /// If unique fields are found, this method populates the 
        /// DemUnitL programBlock parameter passed by reference with the values found 
        /// in the DemUnitL and returns BtrStatus.NoError;  otherwise it returns the 
        /// BtrStatus error code encountered.
        /// </returns>
        public BtrStatus GetGreater(ref DemUnitL commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
        }

        /// <summary>
        /// 
        /// <para>
        /// Gets the DemUnitL record, in ascending 
        /// order, that is greater than or equal to the DemUnitL record identified by Primary Key in
        /// the MESD Data Access Layer DemUnitL file.
        /// </para>
        /// 
        /// </summary>
        /// 
        /// <param name="programBlock">
        /// Contains a DemUnitL class instance to obtain the values found 
        /// in the DemUnitL file indentified by the programBlock.
        /// </param>
        /// 
        /// <param name="indexNumber">
        /// The unique index to use in obtaining the first record.  If ommitted or 
        /// passed as '0' (zero), this method use the Primary Index.
        /// </param>
        /// 
        /// <returns>
        /// If unique fields are found, this method populates the 
        /// DemUnitL programBlock parameter passed by reference with the values found 
        /// in the DemUnitL and returns BtrStatus.NoError;  otherwise it returns the 
        /// BtrStatus error code encountered.
        /// </returns>
        public BtrStatus GetGreaterOrEqual(ref DemUnitL commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// 
        /// <para>
        /// Gets the last unique Index, in descending order, in the MESD Data Access
        /// Layer DemUnitL file.
        /// </para>
        /// 
        /// </summary>
        /// 
        /// <param name="programBlock">
        /// Contains a DemUnitL class instance to obtain the values found 
        /// in the DemUnitL file indentified by the programBlock.
        /// </param>
        /// 
        /// <param name="indexNumber">
        /// The unique index to use in obtaining the first record.  If ommitted or 
        /// passed as '0' (zero), this method use the Primary Index.
        /// </param>
        /// 
        /// <returns>
        /// If unique fields based on the Primary Key are found, this method populates the 
        /// DemUnitL programBlock parameter passed by reference with the values found 
        /// in the DemUnitL and returns true;  otherwise it returns false.
        /// </returns>
        public BtrStatus GetLast(ref DemUnitL commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
        }

        /// <summary>
        /// 
        /// <para>
        /// Gets the previous DemUnitL record, in ascending 
        /// order, that is less than the DemUnitL record identified by Primary Key in
        /// the MESD Data Access Layer DemUnitL file.
        /// </para>
        /// 
        /// </summary>
        /// 
        /// <param name="programBlock">
        /// Contains a DemUnitL class instance to obtain the values found 
        /// in the DemUnitL file indentified by the programBlock.
        /// </param>
        /// 
        /// <param name="indexNumber">
        /// The unique index to use in obtaining the first record.  If ommitted or 
        /// passed as '0' (zero), this method use the Primary Index.
        /// </param>
        /// 
        /// <returns>
        /// If unique fields are found, this method populates the 
        /// DemUnitL programBlock parameter passed by reference with the values found 
        /// in the DemUnitL and returns BtrStatus.NoError;  otherwise it returns the 
        /// BtrStatus error code encountered.
        /// </returns>
        public BtrStatus GetLess(ref DemUnitL commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
        }

        /// <summary>
        /// 
        /// <para>
        /// Gets the DemUnitL record, in ascending 
        /// order, that is less than or equal to the DemUnitL record identified by Primary Key in
        /// the MESD Data Access Layer DemUnitL file.
        /// </para>
        /// 
        /// </summary>
        /// 
        /// <param name="programBlock">
        /// Contains a DemUnitL class instance to obtain the values found 
        /// in the DemUnitL file indentified by the programBlock.
        /// </param>
        /// 
        /// <param name="indexNumber">
        /// The unique index to use in obtaining the first record.  If ommitted or 
        /// passed as '0' (zero), this method use the Primary Index.
        /// </param>
        /// 
        /// <returns>
        /// If unique fields are found, this method populates the 
        /// DemUnitL programBlock parameter passed by reference with the values found 
        /// in the DemUnitL and returns BtrStatus.NoError;  otherwise it returns the 
        /// BtrStatus error code encountered.
        /// </returns>
        public BtrStatus GetLessOrEqual(ref DemUnitL commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// 
        /// <para>
        /// Get a list of all DemUnitL records in the target file matching the keys on the requested object.
        /// </para>
        /// 
        /// </summary>
        /// 
        /// <param name="commonObject">
        /// Contains a DemUnitL programBlock class instance to obtain the values found 
        /// in the DemUnitL file indentified by the programBlock.
        /// </param>
        ///
        /// <param name="keyNumber">The key number index to get information from. Set to -1 to get all records, which will return a collection of all records sorted in ascending order by primary key.</param>
        /// <exception cref="System.IO.IOException">Thrown if the DAT File has not been opened yet <br/><br/></exception> 
        /// <exception cref="QuaveVik.Zalvero.Common.DataAccess.DataAccessLayerNotAccessibleException">Thrown if there is a permission issue getting to the DAT file (is the server open?) <br/><br/></exception>
        /// <exception cref="QuaveVik.Zalvero.Common.Objects.DatabaseCorruptionException">Thrown if there is a problem with the database<br/><br/></exception> 
        /// <exception cref="System.ArgumentOutOfRangeException">Thrown if the keyNumber is an unexpected value (less that -1) <br/><br/></exception> 
        /// 
        /// <returns>Collection containing each <see cref="DemUnitL"/> objects in the target source</returns>
        public List<DemUnitL> GetList(DemUnitL commonObject, short keyNumber)
        {
            // Only values below -1 are rejected here. Whether 0 and 1 are the only other valid
            // values is checked inside the loop.
            if (keyNumber < -1)
            {
                throw new ArgumentOutOfRangeException("keyNumber");
            }

            List<DemUnitL> listOfReturnValues = new List<DemUnitL>();
            var matchesCondition = true;

            // Go WAY back to the beginning of time
            if (keyNumber == -1)
            {
                _btrStatus = _datFile.GetFirst(0);
            }
            else
            {
                // Move to the first record (initialization)
                if (commonObject == null)
                {
                    throw new ArgumentNullException("commonObject");
                }

                // Positions on the first record whose key is greater than or equal to the caller's
                // key. Matches on this key are contiguous from here, so the loop can stop at the
                // first mismatch.
                _datFile.Record.ValueRaw = commonObject.tRecBuffer;
                _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
            }

            // Browse through all the records
            while (_btrStatus == BtrStatus.NoError)
            {
                // A new search object is created and disposed on each pass. It is used only to
                // read the current record's fields for comparison.
                using (DemUnitL searchObject = new DemUnitL())
                {
                    // set the search object's buffer to the current record for comparison
                    searchObject.tRecBuffer = _datFile.Record.ValueRaw;

                    switch (keyNumber)
                    {
                        // Return all records 
                        case -1:
                            listOfReturnValues.Add(GetRecordData ());
                            break;

                        // Return records matching key 0
                        case 0: 
                            if (searchObject.UnitID.Trim().ToUpper() == commonObject.UnitID.Trim().ToUpper())
                            {
                                if (searchObject.CertificationLevel.Trim().ToUpper() != commonObject.CertificationLevel.Trim().ToUpper() && !String.IsNullOrEmpty(commonObject.CertificationLevel.Trim()))
                                {
                                    matchesCondition = false;
                                    break;
                                }

                                listOfReturnValues.Add(GetRecordData ());                                
                            }
                            else
                            {
                                matchesCondition = false;
                            }
                            break;

                        // Return records matching key 1
                        case 1: 
                            if (searchObject.ModifiedDate.Trim().ToUpper() == commonObject.ModifiedDate.Trim().ToUpper())
                            {
                                if (searchObject.ModifiedTime.Trim().ToUpper() != commonObject.ModifiedTime.Trim().ToUpper() && !String.IsNullOrEmpty(commonObject.ModifiedTime.Trim()))
                                {
                                    matchesCondition = false;
                                    break;
                                }

                                listOfReturnValues.Add(GetRecordData ());                                
                            }
                            else
                            {
                                matchesCondition = false;
                            }
                            break;

                        // Key numbers of 2 or more get past the range check at the top and throw
                        // only here, once a record has been found. On an empty file, or when
                        // nothing is greater than or equal to the key, they return an empty list
                        // instead.
                        default: throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber + "]");
                    }
                }
                    
                // Go to the next record.
                if (keyNumber == -1)
                {
                    _btrStatus = _datFile.GetNext(0);
                }
                else
                {
                    _btrStatus = _datFile.GetNext(keyNumber);
                }

                // If number doesn't match filter value
                if (matchesCondition == false)
                {
                    // stop retrieving data
                    break;
                }
            }

            return listOfReturnValues;
        }

        /// <summary>
        /// 
        /// <para>
        /// Gets the next DemUnitL record, in ascending 
        /// order, that is greater than the DemUnitL record identified by Primary Key in
        /// the MESD Data Access Layer DemUnitL file.
        /// </para>
        /// 
        /// </summary>
        /// 
        /// <param name="programBlock">
        /// Contains a DemUnitL class instance to obtain the values found 
        /// in the DemUnitL file indentified by the programBlock.
        /// </param>
        /// 
        /// <param name="indexNumber">
        /// The unique index to use in obtaining the first record.  If ommitted or 
        /// passed as '0' (zero), this method use the Primary Index.
        /// </param>
        /// 
        /// <returns>
        /// If unique fields are found, this method populates the 
        /// DemUnitL programBlock parameter passed by reference with the values found 
        /// in the DemUnitL and returns BtrStatus.NoError;  otherwise it returns the 
        /// BtrStatus error code encountered.
        /// </returns>
        public BtrStatus GetNext(ref DemUnitL commonObject, short keyNumber = 0)
        {
            // GetNext moves from the file's current position on the given key rather than from the
            // values in commonObject. It should follow a Get on the same key number.
            return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
        }

        /// <summary>
        /// 
        /// <para>
        /// Gets the previous DemUnitL record, in descending 
        /// order, that is less than the DemUnitL record identified by Primary Key in
        /// the MESD Data Access Layer DemUnitL file.
        /// </para>
        /// 
        /// </summary>
        /// 
        /// <param name="programBlock">
        /// Contains a DemUnitL class instance to obtain the values found 
        /// in the DemUnitL file indentified by the programBlock.
        /// </param>
        /// 
        /// <param name="indexNumber">
        /// The unique index to use in obtaining the first record.  If ommitted or 
        /// passed as '0' (zero), this method use the Primary Index.
        /// </param>
        /// 
        /// <returns>
        /// If unique fields are found, this method populates the 
        /// DemUnitL programBlock parameter passed by reference with the values found 
        /// in the DemUnitL and returns BtrStatus.NoError;  otherwise it returns the 
        /// BtrStatus error code encountered.
        /// </returns>
        public BtrStatus GetPrevious(ref DemUnitL commonObject, short keyNumber = 0)
        {
            // GetPrevious moves from the file's current position on the given key rather than from
            // the values in commonObject. It should follow a Get on the same key number.
            return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
        }

        /// <summary>
        /// 
        /// <para>
        /// Gets the specified DemUnitL record position.
        /// </para>
        /// 
        /// </summary>
        /// 
        /// <param name="programBlock">
        /// Contains a DemUnitL class instance to obtain the values found 
        /// in the DemUnitL file indentified by the programBlock.
        /// </param>
        /// 
        /// <returns>
        /// If the bookmarked record is found, this method populates the 
        /// DemUnitL programBlock parameter passed by reference with the values found 
        /// in the DemUnitL and returns BtrStatus.NoError;  otherwise it returns the 
        /// BtrStatus error code encountered.
        /// </returns>
        public BtrStatus GoToBookMark(ref DemUnitL commonObject)
        {
            // With no bookmark set, no file call is made and commonObject is left untouched.
            // InvalidPositionBlock is returned only as a marker for this case.
            if (_datFile.BookmarkIsSet == true)
            {
                // The record is read back through the key the bookmark was taken with, so later
                // Next and Previous calls move along that key.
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
                _btrStatus = BtrStatus.InvalidPositionBlock;
            }
            
            return _btrStatus;
        }

        /// <summary>
        /// 
        /// <para>
        /// Gets the first DemUnitL record in
        /// the MESD Data Access Layer DemUnitL file.
        /// </para>
        /// 
        /// </summary>
        /// 
        /// <param name="programBlock">
        /// Contains a DemUnitL class instance to obtain the values found 
        /// in the DemUnitL file indentified by the programBlock.
        /// </param>
        /// 
        /// <returns>
        /// If unique fields are found, this method populates the 
        /// DemUnitL programBlock parameter passed by reference with the values found 
        /// in the DemUnitL and returns BtrStatus.NoError;  otherwise it returns the 
        /// BtrStatus error code encountered.
        /// </returns>
        public BtrStatus StepFirst(ref DemUnitL commonObject)
        {
            // Step operations move in physical record order and ignore any key. They still load
            // the caller's buffer first and overwrite or clear it afterwards.
            return ExecuteBtrieveGetOperation(BtrOpCode.GetStepFirst, ref commonObject);
        } 

        /// <summary>
        /// 
        /// <para>
        /// Gets the last DemUnitL record in
        /// the MESD Data Access Layer DemUnitL file.
        /// </para>
        /// 
        /// </summary>
        /// 
        /// <param name="programBlock">
        /// Contains a DemUnitL class instance to obtain the values found 
        /// in the DemUnitL file indentified by the programBlock.
        /// </param>
        /// 
        /// <returns>
        /// If unique fields are found, this method populates the 
        /// DemUnitL programBlock parameter passed by reference with the values found 
        /// in the DemUnitL and returns BtrStatus.NoError;  otherwise it returns the 
        /// BtrStatus error code encountered.
        /// </returns>
        public BtrStatus StepLast(ref DemUnitL commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetStepLast, ref commonObject);
        }

        /// <summary>
        /// 
        /// <para>
        /// Gets the next DemUnitL record in
        /// the MESD Data Access Layer DemUnitL file.
        /// </para>
        /// 
        /// </summary>
        /// 
        /// <param name="programBlock">
        /// Contains a DemUnitL class instance to obtain the values found 
        /// in the DemUnitL file indentified by the programBlock.
        /// </param>
        /// 
        /// <returns>
        /// If unique fields are found, this method populates the 
        /// DemUnitL programBlock parameter passed by reference with the values found 
        /// in the DemUnitL and returns BtrStatus.NoError;  otherwise it returns the 
        /// BtrStatus error code encountered.
        /// </returns>
        public BtrStatus StepNext(ref DemUnitL commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetStepNext, ref commonObject);
        }

        /// <summary>
        /// 
        /// <para>
        /// Gets the previous DemUnitL record in
        /// the MESD Data Access Layer DemUnitL file.
        /// </para>
        /// 
        /// </summary>
        /// 
        /// <param name="programBlock">
        /// Contains a DemUnitL class instance to obtain the values found 
        /// in the DemUnitL file indentified by the programBlock.
        /// </param>
        /// 
        /// <returns>
        /// If unique fields are found, this method populates the 
        /// DemUnitL programBlock parameter passed by reference with the values found 
        /// in the DemUnitL and returns BtrStatus.NoError;  otherwise it returns the 
        /// BtrStatus error code encountered.
        /// </returns>
        public BtrStatus StepPrevious(ref DemUnitL commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetStepPrevious, ref commonObject);
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Builds a DemUnitL from the record the file is currently positioned on.
        /// </summary>
        private DemUnitL GetRecordData()
        {
            DemUnitL transObject = new DemUnitL();
            transObject.tRecBuffer = _datFile.Record.ValueRaw;
            return transObject;
        }

        #endregion

        #region Shared Private Specialized Get Methods

        /// <summary>
        /// Fulfills the given get request operation for the given keyNumber.
        /// </summary>
        /// <param name="operation">The operation to perform.</param>
        /// <param name="commonObject">The common obejct instance representing the file to work with.</param>
        /// <param name="keyNumber">The key to use in fufilling this request.</param>
        /// <returns>The result returned from the operation.</returns>
        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref DemUnitL commonObject, short keyNumber = 0)
        {
            // Get operations read their key values from the record buffer, so the caller's buffer
            // must be loaded before the operation runs. This does not apply to the Step
            // operations, which ignore it.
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

                case BtrOpCode.GetStepFirst:
                    _btrStatus = _datFile.StepFirst();
                    break;

                case BtrOpCode.GetStepLast:
                    _btrStatus = _datFile.StepLast();
                    break;

                case BtrOpCode.GetStepNext:
                    _btrStatus = _datFile.StepNext();
                    break;

                case BtrOpCode.GetStepPrevious:
                    _btrStatus = _datFile.StepPrevious();
                    break;
            }
            
            // On success the caller's object takes the found record. On any failure, including
            // "not found" and end of file, the object is cleared, so the key values the caller
            // passed in are lost as well.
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

        #region Mutator Methods

        /// <summary>
        /// 
        /// <para>
        /// Deletes a DemUnitL record.
        /// </para>
        /// 
        /// </summary>
        /// 
        /// <param name="key">
        /// Indicates the DemUnitL record to delete.
        /// </param>
        /// <param name="keyNumber">
        /// The unique alternate key number to use in locating the DemUnitL record.  
        /// If ommitted or passed as '0' (zero), this method use the Primary Index.
        /// </param>
        /// <returns>
        /// If the record is found and deleted, returns true; otherwise false.
        /// </returns>
        public bool Delete(DemUnitL commonObject, short keyNumber = 0)
        {
            // Delete relies on the GetEqual inside Exists leaving the file positioned on the
            // matched record. DeleteLast runs only when that lookup succeeds. commonObject is
            // passed by value here, but its buffer is still overwritten or cleared by the lookup.
            if (Exists(ref commonObject, keyNumber))
            {
                // A failed delete after a successful lookup also returns false. The status is left
                // in _btrStatus to tell the two cases apart.
                _btrStatus = DeleteLast();

                if (_btrStatus == BtrStatus.NoError)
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
        /// 
        /// (Inserts a new DemUnitL record into the DAL file.)
        /// 
        /// </summary>
        /// <param name="programBlock">
        /// Contains a DemUnitL with new values to insert as a new record to the DAL 
        /// DemUnitL file.
        /// </param>
        /// 
        /// <returns>
        /// <para>
        /// If unique fields are found, this method populates the 
        /// DemUnitL programBlock parameter passed by reference with the values found 
        /// in the DemUnitL and returns BtrStatus.NoError;  otherwise it returns the 
        /// BtrStatus error code encountered.
        /// </para>
        /// </returns>
        public BtrStatus Insert(ref DemUnitL commonObject)
        {
            // Unlike the Get methods, a failed insert leaves the caller's object unchanged rather
            // than cleared. On success the object takes back the buffer as the file returns it.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.InsertRecord();

            if (_btrStatus == BtrStatus.NoError)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }

            return _btrStatus;
        }

        /// <summary>
        /// Inserts the specified record or, if this record already exists, updates all of the fields.
        /// </summary>
        /// <param name="commonObject">The common object that has all of the data for the record to insert or update.</param>
        /// <param name="keyNumber">The index to use in searching for the record.</param>
        /// <returns>True if everything succeeded, otherwise false.</returns>
        public bool InsertOrUpdate(DemUnitL commonObject, short keyNumber = 0)
        {
            // Exists below passes commonObject by ref and replaces its buffer with the stored
            // record on a hit or clears it on a miss. The values to write are therefore taken into
            // a separate object first, so that Update or Insert writes the caller's values rather
            // than whatever Exists left behind.
            DemUnitL tempCommonObject = new DemUnitL();
            tempCommonObject.tRecBuffer = commonObject.tRecBuffer;

            if (Exists(ref commonObject, keyNumber))
            {
                return Update(ref tempCommonObject) == BtrStatus.NoError;
            }

            // Either path returns false on a failed write. The status code is left in _btrStatus.
            return Insert(ref tempCommonObject) == BtrStatus.NoError;
        }

        /// <summary>
        /// 
        /// <para>
        /// (Locks for all, and then Saves the DemUnitL record identified by  identified by commonObject )
        /// </para>
        /// 
        /// <para>
        /// (If a record identified by the unique Key in the given business object 
        /// already exists, then this method Updates it.  If the record does not 
        /// exist, then this method Inserts a new record.)
        /// </para>
        /// 
        /// <para>
        /// (Considered to be the same as calling SaveAsMultiLock)
        /// </para>
        /// 
        /// </summary>
        /// 
        /// <param name="programBlock">
        /// Contains a DemUnitL record with all necessary fields containing values
        /// serving as the Unique search key plus the values to update or insert
        /// to the DemUnitL file.
        /// </param>
        /// 
        /// <returns>
        /// <para>
        /// If unique fields are found, this method populates the 
        /// DemUnitL programBlock parameter passed by reference with the values found 
        /// in the DemUnitL and returns BtrStatus.NoError;  otherwise it returns the 
        /// BtrStatus error code encountered.
        /// </para>
        /// </returns>
        public BtrStatus SaveAndLockMulti(DemUnitL commonObject, short keyNumber = 0)
        {
            // SaveAndLockMulti follows the Save rules, so the status of the call made just before
            // decides between update and insert.
            return Save(commonObject, keyNumber, BtrOpCode.MultiLock);
        }

        /// <summary>
        /// 
        /// <para>
        /// (Locks for single use, and then Saves the DemUnitL record identified by commonObject )
        /// </para>
        /// 
        /// <para>
        /// (If a record identified by the unique Key in the given business object 
        /// already exists, then this method Updates it.  If the record does not 
        /// exist, then this method Inserts a new record.)
        /// </para>
        /// 
        /// </summary>
        /// 
        /// <param name="programBlock">
        /// Contains a DemUnitL record with all necessary fields containing values
        /// serving as the Unique search key plus the values to update or insert
        /// to the DemUnitL file.
        /// </param>
        /// 
        /// <returns>
        /// <para>
        /// If unique fields are found, this method populates the 
        /// DemUnitL programBlock parameter passed by reference with the values found 
        /// in the DemUnitL and returns BtrStatus.NoError;  otherwise it returns the 
        /// BtrStatus error code encountered.
        /// </para>
        /// </returns>
        public BtrStatus SaveAndLockSingle(DemUnitL commonObject, short keyNumber = 0)
        {
            // SaveAndLockSingle follows the Save rules, so the status of the call made just before
            // decides between update and insert.
            return Save(commonObject, keyNumber, BtrOpCode.SingleLock);
        }

        /// <summary>
        /// 
        /// <para>
        /// Updates a DemUnitL record.
        /// </para>
        /// 
        /// </summary>
        /// 
        /// <param name="programBlock">
        /// Class containing fields of a DemUnitL record.
        /// </param>
        ///
        /// <returns>
        /// 
        /// <para>
        /// If unique fields are found, this method populates the 
        /// DemUnitL programBlock parameter passed by reference with the values found 
        /// in the DemUnitL and returns BtrStatus.NoError;  otherwise it returns the 
        /// BtrStatus error code encountered.
        /// </para>
        /// 
        /// </returns>
        /// 
        public BtrStatus Update(ref DemUnitL commonObject)
        {
            // The update acts on the record the file is currently positioned on, so a Get or lock
            // on the same record should come right before it. A failed update leaves the caller's
            // object unchanged.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.UpdateRecord(-1);

            if (_btrStatus == BtrStatus.NoError)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }

            return _btrStatus;
        }

        #endregion


        #region Utility Methods

        private BtrStatus Save(DemUnitL commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.UNDEFINED_OPERATION)
        {
            // UNDEFINED_OPERATION is accepted and means save without locking. Any other opcode is
            // rejected before the file is touched.
            if (lockType != BtrOpCode.UNDEFINED_OPERATION && lockType != BtrOpCode.SingleLock && lockType != BtrOpCode.MultiLock)
            {
                throw new ArgumentOutOfRangeException("lockType");
            }
            
            // The caller's buffer must be loaded before either branch, because both UpdateRecord
            // and InsertRecord write the current record buffer.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // Update or insert is chosen from the status the previous call on this instance left
            // in _btrStatus, not from a lookup made here. To get an update, the caller must have
            // positioned on the record just before, for example with Get or a lock call. Any
            // failed earlier call leads to an insert instead.
            if (_btrStatus == BtrStatus.NoError)
            {
                _btrStatus = _datFile.UpdateRecord(-1);
            }
            else
            {
                _btrStatus = _datFile.InsertRecord();
                if (_btrStatus == BtrStatus.NoError)
                {
                    // The lock is only taken after an insert. The update branch returns without
                    // locking, whatever lockType was passed.
                    switch (lockType)
                    {
                        case BtrOpCode.SingleLock:
                            LockSingleRecord(ref commonObject, keyNumber);
                            break;

                        case BtrOpCode.MultiLock:
                            LockMultiRecord(ref commonObject, keyNumber);
                            break;
                    }
                }       
            }

            return _btrStatus;
        }

        /// <summary>
        /// 
        /// <para>
        /// Locks the record for multi-user access and reads the most up-to-date information
        /// from the Data Access Layer.
        /// </para>
        /// 
        /// </summary>
        /// 
        /// <param name="commonObject">
        /// The DemUnitL object to retrieve.
        /// </param>
        /// 
        /// <param name="keyNumber">
        /// Indicates the unique key to use where appropriate.
        /// </param>
        /// 
        /// <returns>
        /// If the record is locked successfully, returns true;  otherwise it returns false.
        /// </returns>
        public bool LockMultiRecord(ref DemUnitL commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            _btrStatus = _datFile.LockMultiRecord(keyNumber);

            // The object is refreshed from the file even when the lock fails, so after this call
            // it holds whatever the file buffer held.
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            // Lock contention is reported by throwing RecordLockedException. Other failures return
            // false, with the status in _btrStatus.
            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }

            return _btrStatus == BtrStatus.NoError;
        }

        /// <summary>
        /// 
        /// <para>
        /// Locks the record for single-user access and reads the most up-to-date information
        /// from the Data Access Layer.
        /// </para>
        /// 
        /// </summary>
        /// 
        /// <param name="programBlock">
        /// The DemUnitL object to retrieve.
        /// </param>
        /// 
        /// <param name="indexNumber">
        /// Indicates the unique key to use where appropriate.
        /// </param>
        /// 
        /// <returns>
        /// If the record is locked successfully, returns true;  otherwise it returns false.
        /// </returns>
        public bool LockSingleRecord(ref DemUnitL commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            _btrStatus = _datFile.LockSingleRecord(keyNumber);

            // The object is refreshed from the file even when the lock fails, so after this call
            // it holds whatever the file buffer held.
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            // Lock contention is reported by throwing RecordLockedException. Other failures return
            // false, with the status in _btrStatus.
            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }

            return _btrStatus == BtrStatus.NoError;
        }

        #endregion Utility Methods
    }
}
