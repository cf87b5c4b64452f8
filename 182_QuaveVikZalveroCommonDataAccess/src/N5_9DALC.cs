namespace QuaveVik.Zalvero.Common.DataAccess
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using QuaveVik.Zalvero.Common;
    using QuaveVik.Zalvero.Common.Enumerations;
    using QuaveVik.Zalvero.Common.Objects;

    /// <summary>
    /// Data access class for N5_9.
    /// </summary>
    public partial class N5_9DALC : _BaseDALC
    {
        private enum BtrIndex : short { All = -1, Primary = 0 }
        /// <summary>
        /// Initializes a new instance of the <see cref="N5_9DALC"/> class.
        /// </summary>
        public N5_9DALC()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="N5_9DALC"/> class.
        /// </summary>
        /// <param name="datFileName">The .DAT file to open.</param>
        /// <param name="userId">The user ID that will be associated with the timestamp (optional). Defaults to " ".</param>
        /// <param name="enableTimestamp"><b>True</b> to enable writting the timestamp.  <b>False</b> to disable (optional, defaults to <b>true</b>).</param>
        /// <param name="accessMode">An accessability <see cref="BtrFileMode"/> for file access (optional, defaults to <b>Normal</b>).</param>
        /// <param name="cacheTimeout">Duration, in seconds, the cache will hold the record before removing it (optional).</param>
        /// <param name="systemId">The system ID (optional). Defaults to " ".</param>
        public N5_9DALC(string datFileName, string userId = " ", bool enableTimestamp = true, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, string systemId = " ")
        {
            // The open status is returned here and also stored in _btrStatus, so the exception
            // message below reads the same value as statOpen.
            BtrStatus statOpen = this.OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);
            // Every status other than NoError throws, so an instance built with this constructor
            // always has its file open. The parameterless constructor opens nothing and leaves
            // OpenFile to the caller.
            switch (statOpen)
            {
                case BtrStatus.NoError:
                    break;
                // A missing file is reported as FileNotFoundException carrying the path, so
                // callers can tell it apart from the IOException raised for any other open
                // failure.
                case BtrStatus.FileNotFound:
                    throw new FileNotFoundException("Could not find DAT file.", datFileName);
                default:
                    throw new IOException(string.Format("Unable to open file '{0}'.  LastStatus = '{1}'", datFileName, _btrStatus.ToString()));
            }
        }

        /// <summary>
        /// Opens a btrieve .DAT file with the given access.
        /// </summary>
        /// <param name="datFileName">The .DAT file to open.</param>
        /// <param name="accessMode">An accessability <see cref="BtrFileMode"/> for file access (optional, defaults to <b>Normal</b>).</param>
        /// <param name="cacheTimeout">Duration, in seconds, the cache will hold the record before removing it (optional).</param>
        /// <param name="enableTimestamp"><b>True</b> to enable writting the timestamp.  <b>False</b> to disable (optional, defaults to <b>true</b>).</param>
        /// <param name="userId">The user ID that will be associated with the timestamp (optional). Defaults to " ".</param>
        /// <param name="systemId">The system ID (optional). Defaults to " ".</param>
        /// <returns>A <see cref="BtrStatus"/> result based on this operation.</returns>
        public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, bool enableTimestamp = true, string userId = " ", string systemId = " ")
        {
            // The eight key-part values go to the base overload by position, in the order the
            // trailing comments name them. Swapping two changes which part gets which value. Unit
            // and Point are given -1, and the others rise in the order listed, from 138 to 169.
            _btrStatus = this.OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId,
                138,  // StateKeyPart
                146,  // DeptKeyPart
                150,  // FDISeqKeyPart
                -1,  // UnitKeyPart
                157,  // ParentKeyPart
                165,  // DateKeyPart
                169,  // TimeKeyPart
                -1);  // PointKeyPart

            // The same status stays in _btrStatus until the next file operation overwrites it.
            return _btrStatus;
        }

        /// <summary>
        /// Determines if the specified record already exists in the .DAT file.
        /// </summary>
        /// <param name="commonObject">
        /// An instance of the <see cref="N5_9"/> Common Object
        /// passed by reference that contains the data to search for. If the match is found, the <paramref name="commonObject"/> is
        /// then loaded with the record from the .DAT file.
        /// </param>
        /// <param name="keyNumber">The .DAT's index value (optional, defaults to primary key).</param>
        /// <returns><b>True</b> if the search was successful.  <b>False</b> if the record was not found.</returns>
        public bool Exists(ref N5_9 commonObject, short keyNumber = (short)BtrIndex.Primary)
        {
            // Exists is a lookup with side effects. On a hit, the caller's object is overwritten
            // with the stored record and the file is positioned on it. On a miss, the object is
            // cleared. Callers that still need their own values must copy them first, as
            // InsertOrUpdate does.
            return this.Get(ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets the record in the .DAT file that matches the provided <paramref name="keyNumber"/>.
        /// </summary>
        /// <param name="commonObject">
        /// An instance of the <see cref="N5_9"/> Common Object
        /// passed by reference that contains the data to search for. If the match is found, the <paramref name="commonObject"/> is
        /// then loaded with the record from the .DAT file.
        /// </param>
        /// <param name="keyNumber">The .DAT's index value (optional, defaults to primary key).</param>
        /// <returns><b>True</b> if the search was successful.  <b>False</b> if the record was not found.</returns>
        public bool Get(ref N5_9 commonObject, short keyNumber = (short)BtrIndex.Primary)
        {
            // Any status other than NoError yields false, not only a missing record. The actual
            // code remains in _btrStatus.
            return (this.GetEqual(ref commonObject, keyNumber) == BtrStatus.NoError);
        }

        /// <summary>
        /// Retrieves the specific record in the .DAT file.
        /// </summary>
        /// <param name="commonObject">The Common Object reference to be populated.</param>
        /// <param name="keyNumber">The keyNumber to use when executing this call (optional, default is primary key).</param>
        /// <returns>A <see cref="BtrStatus"/> enum value representing the result of the operation.</returns>
        public BtrStatus GetEqual(ref N5_9 commonObject, short keyNumber = (short)BtrIndex.Primary)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets the first record in the .DAT file that matches the provided <paramref name="keyNumber"/>.
        /// </summary>
        /// <param name="commonObject">
        /// An instance of the <see cref="N5_9"/> Common Object
        /// passed by reference.  If the search is successful, the <paramref name="commonObject"/> is
        /// then loaded with the record from the .DAT file.
        /// </param>
        /// <param name="keyNumber">The .DAT's index value (optional, defaults to primary key).</param>
        /// <returns>
        /// A <see cref="BtrStatus"/> enum value representing the result of the operation.
        /// </returns>
        public BtrStatus GetFirst(ref N5_9 commonObject, short keyNumber = (short)BtrIndex.Primary)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets the record in the .DAT file whose key is greater than the key of the <paramref name="commonObject"/>.
        /// </summary>
        /// <param name="commonObject">
        /// An instance of the <see cref="N5_9"/> Common Object
        /// passed by reference.  If the search is successful, the <paramref name="commonObject"/> is
        /// then loaded with the record from the .DAT file.
        /// </param>
        /// <param name="keyNumber">The .DAT's index value (optional, defaults to primary key).</param>
        /// <returns>
        /// A <see cref="BtrStatus"/> enum value representing the result of the operation.
        /// </returns>
        public BtrStatus GetGreater(ref N5_9 commonObject, short keyNumber = (short)BtrIndex.Primary)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets the record in the .DAT file whose key is greater than or equal to the key of the <paramref name="commonObject"/>.
        /// </summary>
        /// <param name="commonObject">
        /// An instance of the <see cref="N5_9"/> Common Object
        /// passed by reference.  If the search is successful, the <paramref name="commonObject"/> is
        /// then loaded with the record from the .DAT file.
        /// </param>
        /// <param name="keyNumber">The .DAT's index value (optional, defaults to primary key).</param>
        /// <returns>
        /// A <see cref="BtrStatus"/> enum value representing the result of the operation.
        /// </returns>
        public BtrStatus GetGreaterOrEqual(ref N5_9 commonObject, short keyNumber = (short)BtrIndex.Primary)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets the last record in the .DAT file that matches the provided <paramref name="keyNumber"/>.
        /// </summary>
        /// <param name="commonObject">
        /// An instance of the <see cref="N5_9"/> Common Object
        /// passed by reference.  If the search is successful, the <paramref name="commonObject"/> is
        /// then loaded with the record from the .DAT file.
        /// </param>
        /// <param name="keyNumber">The .DAT's index value (optional, defaults to primary key).</param>
        /// <returns>
        /// A <see cref="BtrStatus"/> enum value representing the result of the operation.
        /// </returns>
        public BtrStatus GetLast(ref N5_9 commonObject, short keyNumber = (short)BtrIndex.Primary)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets the record in the .DAT file whose key is less than the key of the <paramref name="commonObject"/>.
        /// </summary>
        /// <param name="commonObject">
        /// An instance of the <see cref="N5_9"/> Common Object
        /// passed by reference.  If the search is successful, the <paramref name="commonObject"/> is
        /// then loaded with the record from the .DAT file.
        /// </param>
        /// <param name="keyNumber">The .DAT's index value (optional, defaults to primary key).</param>
        /// <returns>
        /// A <see cref="BtrStatus"/> enum value representing the result of the operation.
        /// </returns>
        public BtrStatus GetLess(ref N5_9 commonObject, short keyNumber = (short)BtrIndex.Primary)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets the record in the .DAT file whose key is less than or equal to the key of the <paramref name="commonObject"/>.
        /// </summary>
        /// <param name="commonObject">
        /// An instance of the <see cref="N5_9"/> Common Object
        /// passed by reference.  If the search is successful, the <paramref name="commonObject"/> is
        /// then loaded with the record from the .DAT file.
        /// </param>
        /// <param name="keyNumber">The .DAT's index value (optional, defaults to primary key).</param>
        /// <returns>
        /// A <see cref="BtrStatus"/> enum value representing the result of the operation.
        /// </returns>
        public BtrStatus GetLessOrEqual(ref N5_9 commonObject, short keyNumber = (short)BtrIndex.Primary)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets the a list of <see cref="N5_9"/> objects matching the parameters provided.
        /// <para>
        /// <b>Note:  </b><paramref name="commonObject"/> can be null <b>only</b> when using <paramref name="keyNumber"/> = -1 (all records).
        /// </para>
        /// </summary>
        /// <param name="commonObject">The common object with the search parameters.</param>
        /// <param name="keyNumber">The key to search on and use in filtering the records retrieved.</param>
        /// <returns>A list of matching <see cref="N5_9"/> objects.</returns>
        public List<N5_9> GetList(N5_9 commonObject, short keyNumber)
        {
            // Only values below BtrIndex.All are rejected here. Key numbers above 1 pass this
            // check and throw in the switch below only after a first record has been read. If the
            // seek finds nothing, they return an empty list without error.
            if (keyNumber < (short)BtrIndex.All)
            {
                throw new ArgumentOutOfRangeException("keyNumber");
            }

            List<N5_9> dataList = new List<N5_9>();
            bool lCriteriaIsMatch = true;

            if (keyNumber == (short)BtrIndex.All)
            {
                // The all-records walk uses the primary key and never reads commonObject, which is
                // why null is allowed only for this key.
                _btrStatus = _datFile.GetFirst((short)BtrIndex.Primary);
            }
            else
            {
                if (commonObject == null)
                {
                    throw new ArgumentNullException("commonObject");
                }

                // The criteria buffer seeds the seek, so GetGreaterOrEqual lands on the first
                // record whose key is not below the search values.
                _datFile.Record.ValueRaw = commonObject.tRecBuffer;

                _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
            }

            // The loop ends at the first record that fails a supplied criterion rather than
            // skipping it. Because the scan follows key order from the seek, only the unbroken run
            // of matching records right after it is returned.
            while (_btrStatus == BtrStatus.NoError && lCriteriaIsMatch)
            {
                // singleRecord serves only as a comparison view of the current buffer and is
                // disposed at the end of each pass.
                using (N5_9 singleRecord = new N5_9())
                {
                    singleRecord.tRecBuffer = _datFile.Record.ValueRaw;

                    switch (keyNumber)
                    {
                        case (short)BtrIndex.All:
                            dataList.Add(this.GetRecordData());
                            break;

                        case 0:
                            // Key = State + FDID + Incident Number + Exposure + ID 
                            if (singleRecord.DeptState.Trim().ToUpper() == commonObject.DeptState.Trim().ToUpper()) // State (Required)
                            {
                                // A blank FDID in the criteria acts as a wildcard, the same way as
                                // the optional fields below. Only a non-blank value that differs
                                // ends the scan.
                                if ((singleRecord.DeptFDID.Trim().ToUpper() != commonObject.DeptFDID.Trim().ToUpper()) && !string.IsNullOrEmpty(commonObject.DeptFDID.Trim())) // FDID (Required)
                                {
                                    lCriteriaIsMatch = false;
                                }
                                else if ((singleRecord.IncidentNum.Trim().ToUpper() != commonObject.IncidentNum.Trim().ToUpper()) && !string.IsNullOrEmpty(commonObject.IncidentNum.Trim())) // IncidentNum (Optional)
                                {
                                    lCriteriaIsMatch = false;
                                }
                                else if ((singleRecord.Exposure.Trim().ToUpper() != commonObject.Exposure.Trim().ToUpper()) && !string.IsNullOrEmpty(commonObject.Exposure.Trim())) // Exposure (Optional)
                                {
                                    lCriteriaIsMatch = false;
                                }
                                else if ((singleRecord.ID.Trim().ToUpper() != commonObject.ID.Trim().ToUpper()) && !string.IsNullOrEmpty(commonObject.ID.Trim())) // ID (Optional)
                                {
                                    lCriteriaIsMatch = false;
                                }
                                else
                                {
                                    // Reached only when every non-blank criterion equals the
                                    // record's value.
                                    dataList.Add(this.GetRecordData());
                                }
                            }
                            else
                            {
                                lCriteriaIsMatch = false;
                            }
                            break;

                         // Same rules as key 0, with SeqDate and SeqTime compared in place of ID.
                         case 1:
                            // Key = State + FDID + Incident Number + Exposure + SeqDate + SeqTime
                              if (singleRecord.DeptState.Trim().ToUpper() == commonObject.DeptState.Trim().ToUpper()) // State (Required)
                              {
                                  if ((singleRecord.DeptFDID.Trim().ToUpper() != commonObject.DeptFDID.Trim().ToUpper()) && !string.IsNullOrEmpty(commonObject.DeptFDID.Trim())) // FDID (Required)
                                  {
                                      lCriteriaIsMatch = false;
                                  }
                                  else if ((singleRecord.IncidentNum.Trim().ToUpper() != commonObject.IncidentNum.Trim().ToUpper()) && !string.IsNullOrEmpty(commonObject.IncidentNum.Trim())) // IncidentNum (Optional)
                                  {
                                      lCriteriaIsMatch = false;
                                  }
                                  else if ((singleRecord.Exposure.Trim().ToUpper() != commonObject.Exposure.Trim().ToUpper()) && !string.IsNullOrEmpty(commonObject.Exposure.Trim())) // Exposure (Optional)
                                  {
                                      lCriteriaIsMatch = false;
                                  }
                                  else if ((singleRecord.SeqDate.Trim().ToUpper() != commonObject.SeqDate.Trim().ToUpper()) && !string.IsNullOrEmpty(commonObject.SeqDate.Trim())) // SeqDate (Optional)
                                  {
                                      lCriteriaIsMatch = false;
                                  }
                                  else if ((singleRecord.SeqTime.Trim().ToUpper() != commonObject.SeqTime.Trim().ToUpper()) && !string.IsNullOrEmpty(commonObject.SeqTime.Trim())) // SeqTime (Optional)
                                  {
                                      lCriteriaIsMatch = false;
                                  }
                                  else
                                  {
                                      dataList.Add(this.GetRecordData());
                                  }
                              }
                              else
                              {
                                  lCriteriaIsMatch = false;
                              }
                            break;

                        default:
                            // Thrown from inside the loop, so it fires only when the seek returned
                            // a record.
                            throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber.ToString() + "]");
                    }
                } // END singleRecord usage

                // The scan advances along the same key used for positioning, which keeps the order
                // the criteria checks rely on. The all-records walk stays on the primary key.
                if (keyNumber == (short)BtrIndex.All)
                {
                    _btrStatus = _datFile.GetNext((short)BtrIndex.Primary);
                }
                else
                {
                    _btrStatus = _datFile.GetNext(keyNumber);
                }
            } // END NoError and still matching criteria

            // The list is empty when the seek finds nothing or the first record already fails the
            // criteria. The status that ended the loop, such as end of file, is left in _btrStatus
            // and not reported here.
            return dataList;
        }

        /// <summary>
        /// Gets the next record in the .DAT file that matches the provided <paramref name="keyNumber"/>.
        /// </summary>
        /// <param name="commonObject">
        /// An instance of the <see cref="N5_9"/> Common Object
        /// passed by reference.  If the search is successful, the <paramref name="commonObject"/> is
        /// then loaded with the record from the .DAT file.
        /// </param>
        /// <param name="keyNumber">The .DAT's index value (optional, defaults to primary key).</param>
        /// <returns>
        /// A <see cref="BtrStatus"/> enum value representing the result of the operation.
        /// </returns>
        public BtrStatus GetNext(ref N5_9 commonObject, short keyNumber = (short)BtrIndex.Primary)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets the previous record in the .DAT file that matches the provided <paramref name="keyNumber"/>.
        /// </summary>
        /// <param name="commonObject">
        /// An instance of the <see cref="N5_9"/> Common Object
        /// passed by reference.  If the search is successful, the <paramref name="commonObject"/> is
        /// then loaded with the record from the .DAT file.
        /// </param>
        /// <param name="keyNumber">The .DAT's index value (optional, defaults to primary key).</param>
        /// <returns>
        /// A <see cref="BtrStatus"/> enum value representing the result of the operation.
        /// </returns>
        public BtrStatus GetPrevious(ref N5_9 commonObject, short keyNumber = (short)BtrIndex.Primary)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Retrieves the record located at the bookmark for the DAT file.
        /// </summary>
        /// <param name="commonObject">The Common Object reference to be populated.</param>
        /// <returns>A <see cref="BtrStatus"/> enum value representing the result of the operation.</returns>
        public BtrStatus GoToBookMark(ref N5_9 commonObject)
        {
            // Without a bookmark the call reports InvalidPosition and leaves commonObject
            // untouched, unlike a failed read below, which clears it.
            if (_datFile.BookmarkIsSet)
            {
                // The read uses the key number saved with the bookmark, not one chosen by the
                // caller.
                _btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);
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
            else
            {
                _btrStatus = BtrStatus.InvalidPosition;
                return _btrStatus;
            }
        }

        /// <summary>
        /// Retrieves the first record in the .DAT file.
        /// </summary>
        /// <param name="commonObject">The Common Object reference to be populated.</param>
        /// <returns>A <see cref="BtrStatus"/> enum value representing the result of the operation.</returns>
        public BtrStatus StepFirst(ref N5_9 commonObject)
        {
            // The 0 key number is not used, because the step cases below call the file without a
            // key. These methods therefore move in physical order rather than by any index.
            return this.ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject, 0);
        }

        /// <summary>
        /// Retrieves the last record in the .DAT file.
        /// </summary>
        /// <param name="commonObject">The Common Object reference to be populated.</param>
        /// <returns>A <see cref="BtrStatus"/> enum value representing the result of the operation.</returns>
        public BtrStatus StepLast(ref N5_9 commonObject)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject, 0);
        }

        /// <summary>
        /// Retrieves the next record in the .DAT file.
        /// </summary>
        /// <param name="commonObject">The Common Object reference to be populated.</param>
        /// <returns>A <see cref="BtrStatus"/> enum value representing the result of the operation.</returns>
        public BtrStatus StepNext(ref N5_9 commonObject)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject, 0);
        }

        /// <summary>
        /// Retrieves the previous record in the .DAT file.
        /// </summary>
        /// <param name="commonObject">The Common Object reference to be populated.</param>
        /// <returns>A <see cref="BtrStatus"/> enum value representing the result of the operation.</returns>
        public BtrStatus StepPrevious(ref N5_9 commonObject)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject, 0);
        }

        /// <summary>
        /// Builds the Common Object for the caller.
        /// </summary>
        /// <returns>An <see cref="N5_9"/> Common Object that contains the record of the active pointer of the .DAT file.</returns>
        private N5_9 GetRecordData()
        {
            // Builds an object from the buffer at the file's current position, so call it only
            // right after a successful read.
            N5_9 dataObject = new N5_9();
            dataObject.tRecBuffer = _datFile.Record.ValueRaw;
            return dataObject;
        }

        /// <summary>
        /// Executes the btrieve get operation.
        /// </summary>
        /// <param name="operation">The operation to perform on Btrieve.</param>
        /// <param name="commonObject">The Common Object reference to be populated.</param>
        /// <param name="keyNumber">The keyNumber to use when executing this call (optional, default is primary key).</param>
        /// <returns>A <see cref="BtrStatus"/> enum value representing the result of the operation.</returns>
        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref N5_9 commonObject, short keyNumber = (short)BtrIndex.Primary)
        {
            // The caller's buffer is always loaded first, so key-based searches start from the
            // caller's key values.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // An operation not listed here leaves _btrStatus as the previous call set it. The
            // buffer handling below then follows that older status.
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

            // On success the caller's object receives the record just read. On any failure it is
            // cleared, so its search values are lost and must be rebuilt before retrying.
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
    }
}
