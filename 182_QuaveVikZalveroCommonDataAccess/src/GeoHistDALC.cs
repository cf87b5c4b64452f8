using System;
using System.Collections.Generic;
using System.IO;

using QuaveVik.Zalvero.Common;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Database;

namespace QuaveVik.Zalvero.Common.DataAccess
{
    /// <summary>
    /// Data access object for the GeoHist DAT file
    /// </summary>
    public class GeoHistDALC : _BaseDALC
    {
        #region Constructors, Destructors

        /// <summary>
        /// This allocator will not open a file.  This lets us use the OpenFile method "conveniently".
        /// </summary>
        public GeoHistDALC()
            : base()
        {
        }
        
        /// <summary>
        /// This allocator will open a file at the time of calling.  ONLY
        /// use this allocator if you would like to specify your settings at the time it is created.
        /// </summary>
        /// <param name="datFileName">
        /// A file path with extension to open.
        /// </param>
        /// <param name="accessMode">
        /// The access method this file should be opened in.
        /// Defaults to <see cref="BtrFileMode.ReadOnly"/>
        /// </param>
        /// <param name="cacheTimeout">
        /// Total size of all file caches combined for this DAT file instance.
        /// File caching uses your machine's RAM to speed up Btrieve request processing.
        /// Defaults to <code>-1</code>
        /// </param>
        /// <param name="enableTimestamp">
        /// Specifies whether to record a timestamp to all data edits made through this DAC.
        /// </param>
        /// <param name="userId">
        /// Current application user name.  This parameter is required only if you wish to
        /// log changes made to this file.
        /// </param>
        /// <param name="systemId">
        /// Current system id.
        /// Defaults to blank.
        /// </param>
        /// <exception cref="FileNotFoundException">
        /// If the specified file is not found in the specified location.
        /// </exception>
        /// <exception cref="IOException">
        /// If any type of exception was encountered. The exception details will be added 
        /// to the error log automatically.
        /// </exception>
        public GeoHistDALC(string datFileName, string userId = " ", bool enableTimestamp = true, BtrFileMode accessMode = BtrFileMode.ReadOnly,
            int cacheTimeout = -1, string systemId = " ")
            : base()
        {
            // OpenFile stores its status in _btrStatus, and the switch below turns that status
            // into exceptions. Only Success lets the constructor return normally.
            this.OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);
            
            switch (_btrStatus)
            {
                case BtrStatus.Success:
                    // Do nothing. Just continue on
                    break;
                case BtrStatus.FileNotFound:
                    throw new FileNotFoundException("Could not find DAT file.", datFileName);
                default:
                    throw new IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" +
                        _btrStatus.ToString() + "'");
            }
        }

        #endregion
        
        #region DAC Methods

        /// <summary>
        /// This method opens a Btrieve data file with the BtrOpCode.Open operation.
        /// </summary>
        /// <param name="accessMode">Specifies how this file should be handled while it's open.</param>
        /// <exception cref="FileNotFoundException">
        /// If the specified file is not found an exception is thrown, containing the specified fileName and location.
        /// </exception>
        /// <exception cref="IOException">
        /// If the file was unable to be opened for any reason.  In addition to specifying the wrong file extension,
        /// this exception can be thrown for all kinds of reasons related to the user's rights, application rights,
        /// and other application behavior that may be unique to your application.  
        /// 
        /// Check the BtrIO tables listed near the bottom of the
        /// readme.html file for more information on why this exception could be thrown.
        /// </exception>
        public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.ReadOnly, int cacheTimeout = -1,
            bool enableTimestamp = true, string userId = " ", string systemId = " ")
        {
            _btrStatus = OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId, 
                -1, -1, -1, -1, -1, -1, -1, -1);
            return _btrStatus;
        }

        /// <summary>
        /// Checks the BTR-file for a record matching the supplied parameter.
        /// </summary>
        /// <param name="commonObject">
        /// The object to check for in the DAT file.</param>
        /// <param name="keyNumber">
        /// The key path to start reading the file. Defaults to 0
        /// </param>
        /// <returns><code>True</code> if a matching record was found matching all required fields.</returns>
        public bool Exists(ref GeoHist commonObject, short keyNumber = 0)
        {
            // Exists is a full GetEqual. It moves the file position and replaces commonObject's
            // buffer with the stored record, or clears it on a miss.
            return Get(ref commonObject, keyNumber);
        }

        /// <summary>
        /// This method calls the BtrOpCode.GetEqual Btrieve operation.
        /// </summary>
        /// <param name="commonObject">
        /// The object to check for in the DAT file.</param>
        /// <param name="keyNumber">The key path to get the recored by. Defaults to 0</param>
        /// <returns><code>True</code> if the record was found and read successfully.</returns>
        public bool Get(ref GeoHist commonObject, short keyNumber = 0)
        {
            return GetEqual(ref commonObject, keyNumber) == BtrStatus.Success;
        }


        /// <summary>
        /// This method calls the BtrOpCode.GetEqual Btrieve operation.
        /// </summary>
        /// <param name="commonObject">The object to pass in and retrieve the data matching the specified key value.</param>
        /// <param name="keyNumber">Specifies the key path to use for retrieving the specified object.</param>
        public BtrStatus GetEqual(ref GeoHist commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// This method calls the BtrOpCode.GetFirst Btrieve operation.
        /// </summary>
        /// <param name="commonObject">The object to pass in and retrieve the data matching the specified key value.</param>
        /// <param name="keyNumber">Specifies the key path to use for retrieving the specified object.</param>
        public BtrStatus GetFirst(ref GeoHist commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
        }

        /// <summary>
        /// This method calls the BtrOpCode.GetGreater Btrieve operation.
        /// </summary>
        /// <param name="commonObject">The object to pass in and retrieve the data matching the specified key value.</param>
        /// <param name="keyNumber">Specifies the key path to use for retrieving the specified object.</param>
        public BtrStatus GetGreater(ref GeoHist commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
        }

        /// <summary>
        /// This method calls the BtrOpCode.GetGreaterOrEqual Btrieve operation.
        /// </summary>
        /// <param name="commonObject">The object to pass in and retrieve the data matching the specified key value.</param>
        /// <param name="keyNumber">Specifies the key path to use for retrieving the specified object.</param>
        public BtrStatus GetGreaterOrEqual(ref GeoHist commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// This method calls the BtrOpCode.GetLast Btrieve operation.
        /// </summary>
        /// <param name="commonObject">The object to pass in and retrieve the data matching the specified key value.</param>
        /// <param name="keyNumber">Specifies the key path to use for retrieving the specified object.  Defaults to 0.</param>
        public BtrStatus GetLast(ref GeoHist commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
        }

        /// <summary>
        /// This method calls the BtrOpCode.GetLess Btrieve operation.
        /// </summary>
        /// <param name="commonObject">The object to pass in and retrieve the data matching the specified key value.</param>
        /// <param name="keyNumber">Specifies the key path to use for retrieving the specified object.  Defaults to 0.</param>
        public BtrStatus GetLess(ref GeoHist commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
        }

        /// <summary>
        /// This method calls the BtrOpCode.GetLessOrEqual Btrieve operation.
        /// </summary>
        /// <param name="commonObject">The object to pass in and retrieve the data matching the specified key value.</param>
        /// <param name="keyNumber">Specifies the key path to use for retrieving the specified object.  Defaults to 0.</param>
        public BtrStatus GetLessOrEqual(ref GeoHist commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Retrieves a list of database objects using the specified criteria.
        /// 
        /// <para><code>GeoHist</code></para>
        /// </summary>
        /// <param name="commonObject">Specifies the filter parameters that will be used to generate the desired list. 
        /// It is ignored when keyNumber is <code>-1</code>; otherwise it must not be <code>null</code>.</param>
        /// <param name="keyNumber">Specifies which key path should be used while processing the retrieval process.
        /// If set to <code>-1</code>, the file will be read from the first to last record, in the order
        /// they are physically stored in the file.
        /// Required parameters are:
        /// 
        /// <para><code>ForYear</code></para>
        /// </param>
        public List<GeoHist> GetList(GeoHist commonObject, short keyNumber)
        {
            // -1 means no key. 0 is the only key path this method can filter on.
            if (keyNumber < -1)
            {
                throw new ArgumentOutOfRangeException("keyNumber");
            }

            List<GeoHist> results = new List<GeoHist>();

            bool condition = true;

            // With -1, the walk starts at the first record of key path 0 and steps with
            // GetNext(0), taking every record without filtering. commonObject is never read on
            // this path and may be null.
            if (keyNumber == -1)
            {
                _btrStatus = _datFile.GetFirst(0);
            }
            else
            {
                // Null is rejected only for keyed reads, where the probe supplies both the
                // starting key and the filter values.
                if (commonObject == null)
                {
                    throw new ArgumentNullException("commonObject");
                }

                _datFile.Record.ValueRaw = commonObject.tRecBuffer;
                // This positions on the first record whose key is at or above the probe's key
                // values, which is why the probe buffer is loaded first. If this read fails, for
                // example on an empty file or when no key is at or above the probe, the loop never
                // runs and an empty list is returned.
                _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
            }
            
            while(_btrStatus == BtrStatus.Success && condition)
            {
                using (GeoHist item = new GeoHist())
                {
                    // item is filled from the current record only for the comparisons below. The
                    // list receives the objects built by GetRecordData.
                    item.tRecBuffer = _datFile.Record.ValueRaw;

                    switch(keyNumber)
                    {
                        case -1: //No key
                            results.Add(this.GetRecordData());
                            break;

                        // ForYear must equal the probe's value, ignoring case and surrounding
                        // spaces. Every other probe field is a filter only when it is not blank.
                        // The walk stops at the first record that fails any test rather than
                        // skipping it, so only the unbroken run of matches after the starting
                        // position is returned. Example: the probe holds a year and Jur "A", with
                        // the other fields blank, and the records for that year are read in the
                        // order A, A, B, A. Two records come back, and the last A is never
                        // reached.
                        case 0: // ForYear
                            // Both values are trimmed and upper-cased, so "abc " and "ABC" count
                            // as equal.
                            if(item.ForYear.Trim().ToUpper() == commonObject.ForYear.Trim().ToUpper())
                            {
                                if ((item.ForMonth.Trim().ToUpper() != commonObject.ForMonth.Trim().ToUpper())
                                    && (!string.IsNullOrEmpty(commonObject.ForMonth.Trim()))) 
                                {
                                condition = false;
                                }
                                else if ((item.Jur.Trim().ToUpper() != commonObject.Jur.Trim().ToUpper())
                                    && (!string.IsNullOrEmpty(commonObject.Jur.Trim()))) 
                                {
                                condition = false;
                                }
                                else if ((item.StreetName.Trim().ToUpper() != commonObject.StreetName.Trim().ToUpper())
                                    && (!string.IsNullOrEmpty(commonObject.StreetName.Trim()))) 
                                {
                                condition = false;
                                }
                                else if ((item.StreetSuf.Trim().ToUpper() != commonObject.StreetSuf.Trim().ToUpper())
                                    && (!string.IsNullOrEmpty(commonObject.StreetSuf.Trim()))) 
                                {
                                condition = false;
                                }
                                else if ((item.StreetPreDir.Trim().ToUpper() != commonObject.StreetPreDir.Trim().ToUpper())
                                    && (!string.IsNullOrEmpty(commonObject.StreetPreDir.Trim()))) 
                                {
                                condition = false;
                                }
                                else if ((item.StreetPostDir.Trim().ToUpper() != commonObject.StreetPostDir.Trim().ToUpper())
                                    && (!string.IsNullOrEmpty(commonObject.StreetPostDir.Trim()))) 
                                {
                                condition = false;
                                }
                                else if ((item.Service.Trim().ToUpper() != commonObject.Service.Trim().ToUpper())
                                    && (!string.IsNullOrEmpty(commonObject.Service.Trim()))) 
                                {
                                condition = false;
                                }
                                else if ((item.Zone.Trim().ToUpper() != commonObject.Zone.Trim().ToUpper())
                                    && (!string.IsNullOrEmpty(commonObject.Zone.Trim()))) 
                                {
                                condition = false;
                                }
                                else if ((item.Reason.Trim().ToUpper() != commonObject.Reason.Trim().ToUpper())
                                    && (!string.IsNullOrEmpty(commonObject.Reason.Trim()))) 
                                {
                                condition = false;
                                }
                                else 
                                {
                                    results.Add(this.GetRecordData());
                                }
                            }
                            else 
                            {
                                condition = false;
                            }
                            break;

                        // A key number above 0 is only rejected once a record has been read. If
                        // the first read fails, the method returns an empty list instead of
                        // throwing.
                        default:
                            throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber.ToString() + "]");
                    }

                    
                    // Get next Record
                    if (keyNumber == -1)
                    {
                        _btrStatus = _datFile.GetNext(0);   
                    }
                    else
                    {
                        // Stepping must stay on the key path used for positioning. Otherwise the
                        // read order and the ForYear stop test no longer line up.
                        _btrStatus = _datFile.GetNext(keyNumber);
                    }
                }
            }
            
            return results;
        }

        /// <summary>
        /// This method calls the BtrOpCode.GetNext Btrieve operation.
        /// </summary>
        /// <param name="commonObject">The object to pass in and retrieve the data matching the specified key value.</param>
        /// <param name="keyNumber">Specifies the key path to use for retrieving the specified object.  Defaults to 0.</param>
        public BtrStatus GetNext(ref GeoHist commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
        }

        /// <summary>
        /// This method calls the BtrOpCode.GetPrevious Btrieve operation.
        /// </summary>
        /// <param name="commonObject">The object to pass in and retrieve the data matching the specified key value.</param>
        /// <param name="keyNumber">Specifies the key path to use for retrieving the specified object.  Defaults to 0.</param>
        public BtrStatus GetPrevious(ref GeoHist commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
        }

        /// <summary>
        /// This method calls the BtrOpCode.GetDirect Btrieve operation. 
        /// This operation will restore the last bookmarked record and will return BtrStatus.InvalidPosition if a valid bookmark has not been set.
        /// It will also set the contents of the commonObject to a cleared state.
        /// </summary>
        /// <param name="commonObject">The commonObject to set the read record buffer to. This parameter is passed by
        /// reference.</param>
        public BtrStatus GoToBookMark(ref GeoHist commonObject)
        {
            // With no bookmark set, the file is not read and commonObject is left exactly as
            // passed. The object is cleared only when GetDirect itself fails.
            if (_datFile.BookmarkIsSet)
            {
                _btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);

                if (_btrStatus == BtrStatus.Success)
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
        /// This method calls the BtrOpCode.StepFirst Btrieve operation.
        /// </summary>
        /// <param name="commonObject">The commonObject to set the read record buffer to. This parameter is passed by
        /// reference.</param>
        public BtrStatus StepFirst(ref GeoHist commonObject)
        {
            // Key number 0 is passed only to satisfy the signature; the step branches do not use
            // it.
            return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject, 0);
        }

        /// <summary>
        /// This method calls the BtrOpCode.StepLast Btrieve operation.
        /// </summary>
        /// <param name="commonObject">The commonObject to set the read record buffer to. This parameter is passed by
        /// reference.</param>
        public BtrStatus StepLast(ref GeoHist commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject, 0);
        }

        /// <summary>
        /// This method calls the BtrOpCode.StepNext Btrieve operation.
        /// </summary>
        /// <param name="commonObject">The commonObject to set the read record buffer to. This parameter is passed by
        /// reference.</param>
        public BtrStatus StepNext(ref GeoHist commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject, 0);
        }

        /// <summary>
        /// This method calls the BtrOpCode.StepPrevious Btrieve operation.
        /// </summary>
        /// <param name="commonObject">The commonObject to set the read record buffer to. This parameter is passed by
        /// reference.</param>
        public BtrStatus StepPrevious(ref GeoHist commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject, 0);
        }

        /// <summary>
        /// This method reads the record buffer from the record field and returns a new object holding the read
        /// record.
        /// </summary>
        private GeoHist GetRecordData()
        {
            GeoHist returnItem = new GeoHist();
            returnItem.tRecBuffer = this._datFile.Record.ValueRaw;

            return returnItem;
        }

        /// <summary>
        /// This method generically executes one of the get operations that have common code associated with them.
        /// This method is *not* thread safe.  This is because it is designed to operate only on one instance of a 
        /// common object at a time rather than spanning multiple instances.
        /// </summary>
        /// <param name="operation">An enumerated value of a supported get operation.</param>
        /// <param name="commonObject">The commonObject to set the read record buffer to. This parameter is passed by
        /// reference.</param>
        /// <param name="keyNumber">Specifies which key to use for a keyed operation such as BtrOpCode.GetEqual</param>
        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation,
            ref GeoHist commonObject, short keyNumber = 0)
        {
            // Keyed gets take their search values from the record buffer, so the object's buffer
            // is loaded before the call. The step operations ignore both the buffer contents and
            // keyNumber.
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

            // On any failure the object is cleared, so the caller's search values do not survive a
            // miss. Keep a copy if they are needed again.
            if (_btrStatus == BtrStatus.Success)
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
        /// Removes the full and/or partial match of the specified object from the BTR-file. 
        /// This operation will first perform a <code>Get Equal</code> operation using the commonObject
        /// record buffer and specified key path, then will perform Btrieve operation 21 to delete the last
        /// accessed record in the file.
        /// </summary>
        /// <param name="commonObject">
        /// The object to delete from the BTR-file.
        /// </param>
        /// <param name="keyNumber">
        /// The key path to use to select the record to delete. Defaults to 0
        /// </param>
        /// <returns>
        /// <code>True</code> if the record was found and successfully deleted.
        /// </returns>
        public bool Delete(GeoHist commonObject, short keyNumber = 0)
        {
            // Exists both confirms the record and makes it the current one. DeleteLast removes
            // whichever record was accessed last, so no other operation may touch the file between
            // the two calls. The caller's object is overwritten with the stored record, or cleared
            // if nothing matched. False covers both "not found" and "delete failed"; _btrStatus
            // tells them apart.
            if (Exists(ref commonObject, keyNumber))
            {
                this._btrStatus = this.DeleteLast();

                if (this._btrStatus == BtrStatus.Success)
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
        /// Inserts a record into the BTR-file using the parameters specified by the commonObject.
        /// </summary>
        /// <param name="commonObject">The object to use when working with the Btrieve DAT File.</param>
        /// <returns>BtrStatus value of the operation performed.</returns>
        public BtrStatus Insert(ref GeoHist commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.InsertRecord();

            // On failure the object keeps what the caller passed. On success it takes the buffer
            // as the file left it after the insert.
            if (_btrStatus == BtrStatus.Success)
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            return _btrStatus;
        }

        /// <summary>
        /// Checks the BTR-File for a matching record and conditionally calls Update or Insert
        /// to synchronize the specified object with the BTR-file.
        /// </summary>
        /// <param name="commonObject">
        /// The object to synchronize using the BTR-file.
        /// </param>
        /// <param name="keyNumber">
        /// The key path to use to determine if the object exists. Defaults to 0
        /// </param>
        /// <returns>
        /// <code>True</code> if the record was successfully updated or inserted.
        /// </returns>
        public bool InsertOrUpdate(GeoHist commonObject, short keyNumber = 0)
        {
            // dummy must be filled before Exists runs. Exists replaces commonObject's buffer with
            // the stored record on a hit and clears it on a miss, so afterwards commonObject no
            // longer holds the caller's values.
            GeoHist dummy = new GeoHist();
            dummy.tRecBuffer = commonObject.tRecBuffer;

            // A hit also leaves the file positioned on the found record. Update relies on this
            // because it rewrites the last record retrieved rather than looking the record up.
            if (Exists(ref commonObject, keyNumber))
            {
                return Update(ref dummy) == BtrStatus.Success;
            }
            else
            {
                return Insert(ref dummy) == BtrStatus.Success;
            }
        }

        /// <summary>
        /// This method updates an existing record.
        /// </summary>
        /// <param name="commonObject">The object to use when working with the Btrieve DAT File.</param>
        /// <returns>BtrStatus enumerated value of the operation performed.</returns>
        public BtrStatus Update(ref GeoHist commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            // -1 rewrites the record last retrieved, so a Get on the same record must come first.
            // Update does no lookup of its own.
            _btrStatus = _datFile.UpdateRecord(-1);

            if (_btrStatus == BtrStatus.Success)
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            return _btrStatus;
        }

        #endregion
        #region Private Lock, Save and Delete Methods

        /// <summary>
        /// Attempts to insert the record in commonObject with Type 400 (multi-user lock) and if the object already exists
        /// an update alone is attempted.
        /// </summary>
        /// <param name="commonObject">Defines the record to insert or update.</param>
        /// <param name="keyNumber">Defines the key number to use for locating an existing record.</param>
        /// <returns>Returns BtrStatus.Success when the operation is successful, otherwise a valid Btrieve operation.</returns>
        public BtrStatus SaveAndLockMulti(GeoHist commonObject, short keyNumber = 0)
        {
            // The lock is only taken when the record is newly inserted; an existing record is
            // updated without locking.
            return this.Save(commonObject, keyNumber, BtrOpCode.MultipleUserDataFileLock);
        }

        /// <summary>
        /// Attempts to insert the record in commonObject with Type 200 (single-user lock) and if the object already exists
        /// an update alone is attempted.
        /// </summary>
        /// <param name="commonObject">Defines the record to insert or update.</param>
        /// <param name="keyNumber">Defines the key number to use for locating an existing record.</param>
        /// <returns>Returns BtrStatus.Success when the operation is successful, otherwise a valid Btrieve operation.</returns>
        public BtrStatus SaveAndLockSingle(GeoHist commonObject, short keyNumber = 0)
        {
            // The lock is only taken when the record is newly inserted; an existing record is
            // updated without locking.
            return this.Save(commonObject, keyNumber, BtrOpCode.SingleUserDataFileLock);
        }

        /// <summary>
        /// This method updates the record if in fact it exists.  Otherwise, the record is inserted.
        /// The correct value of lockType is required, to include BtrOpCode.SingleUserDataFileLock = 200 
        /// and BtrOpCode.MultipleUserDataFileLock = 400.  These values dictate the type of lock that
        /// will be established while a record is being saved for editing.
        /// </summary>
        /// <param name="commonObject">Defines the record to insert or update.</param>
        /// <param name="keyNumber">Defines the key number to use for locating an existing record.</param>
        /// <param name="lockType">Defines the type of lock to obtain.</param>
        /// <returns>Returns BtrStatus.Success when the operation is successful, otherwise a valid Btrieve operation.</returns>
        private BtrStatus Save(GeoHist commonObject, short keyNumber = 0,
            BtrOpCode lockType = BtrOpCode.NULLValue)
        {
            // Ensure a valid lock mode was provided.
            if (lockType != BtrOpCode.SingleUserDataFileLock && lockType != BtrOpCode.MultipleUserDataFileLock &&
                lockType != BtrOpCode.NULLValue)
            {
                // NULLValue is accepted and means the record is saved without any lock.
                throw new ArgumentOutOfRangeException("lockType");
            }

            // Synchronize the passed-in record buffer with this DAT file.
            this._datFile.Record.ValueRaw = commonObject.tRecBuffer;
            
            // Whether this updates or inserts depends on the status of whatever operation last ran
            // on this instance, not on a fresh lookup. After a successful Get the current record
            // is rewritten in place. After a failed Get, or any other failing call, a new record
            // is inserted. A lock is only requested on the insert path, so an update never locks.
            if (this._btrStatus == BtrStatus.Success)
            {
                // This assumes all of our screens first perform a "Get Equal" operation before bringing up a screen. By making this one gigantic
                // leap, we should have the object in its proper state before saving changes.
                this._btrStatus = this._datFile.UpdateRecord(-1); // -1 signifies the last retrieved record
            }
            else
            {
                // Perform an insert operation instead
                this._btrStatus = this._datFile.InsertRecord();

                // If we were able to insert the record successfully, attempt to lock it thereafter
                if (this._btrStatus == BtrStatus.Success)
                {
                    // Optionally lock the record.
                    switch (lockType)
                    {
                        // The lock call overwrites _btrStatus, so Save returns the lock's status
                        // rather than the insert's. A record can therefore be inserted and this
                        // method still report a failure. If the record is held elsewhere,
                        // RecordLockedException is thrown after the insert has already been
                        // written.
                        case BtrOpCode.SingleUserDataFileLock:
                            this.LockSingleRecord(ref commonObject, keyNumber);
                            break;

                        case BtrOpCode.MultipleUserDataFileLock:
                            this.LockMultiRecord(ref commonObject, keyNumber);
                            break;
                    }
                }
            }

            return this._btrStatus;
        }

        /// <summary>
        /// This method generates a multi-record lock on a previously retrieved record.
        /// </summary>
        /// <param name="commonObject">The record to lock.</param>
        public bool LockMultiRecord(ref GeoHist commonObject, short keyNumber)
        {
            // The buffer is copied back into the object whatever the lock call returns.
            this._datFile.Record.ValueRaw = commonObject.tRecBuffer;
            this._btrStatus = this._datFile.LockMultiRecord(keyNumber);
            commonObject.tRecBuffer = this._datFile.Record.ValueRaw;

            // A record held elsewhere raises RecordLockedException instead of returning false.
            // False means some other failure, and its status stays in _btrStatus.
            if (this.RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }

            return this._btrStatus == BtrStatus.Success;
        }

        /// <summary>
        /// This method generates a single-record lock on a previously retrieved record.
        /// </summary>
        /// <param name="commonObject">The record to lock.</param>
        public bool LockSingleRecord(ref GeoHist commonObject, short keyNumber)
        {
            this._datFile.Record.ValueRaw = commonObject.tRecBuffer;
            this._btrStatus = this._datFile.LockSingleRecord(keyNumber);
            commonObject.tRecBuffer = this._datFile.Record.ValueRaw;

            // As with the multi-record lock, a record held elsewhere throws, and false means some
            // other failure recorded in _btrStatus.
            if (this.RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }

            return this._btrStatus == BtrStatus.Success;
        }
        #endregion
    }
}
