using System;
using System.Collections.Generic;
using System.IO;

using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;

namespace QuaveVik.Zalvero.Common.DataAccess
{
    /// <summary>
    /// Data Access Layer, Data Access Class, for the PCaution table.
    /// </summary>
    public class PCautionDALC : _BaseDALC
    {
        #region Constructors
        /// <summary>
        /// Standard constructor.
        /// </summary>
        public PCautionDALC()
            : base()
        {
        }

        /// <summary>
        /// Extended constructor that will attempt to open the DAT file.
        /// </summary>
        /// <param name="datFileName">Full pathname of DAT file to open.</param>
        /// <param name="userId">Unique identifier that identifies which machine will be accessing the database.</param>
        /// <param name="enableTimestamp">True: Created and Modified columns exist for this DAT file and should be maintained by the calling code.
        /// False: Created and Modified do not exist, and updating operations should not be requested.</param>
        /// <param name="accessMode">Exclusive or NormalUnlocked.</param>
        /// <param name="cacheTimeout">Cache timeout passed on to the DAT file.</param>
        /// <param name="systemId">Unique identifier that identifies which System will be accessing the database.</param>
        /// <exception cref="System.IO.FileNotFoundException">File does not exist.</exception>
        /// <exception cref="System.IO.IOException">File could not be opened for any other reason.</exception>
        public PCautionDALC(string datFileName, string userId = " ", bool enableTimestamp = true, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, string systemId = " ")
            : base()
        {
            this.OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);

            // A missing file is reported as FileNotFoundException, and every other non-success
            // status as IOException carrying the status name. Construction therefore either
            // succeeds with an open file or throws.
            switch (_btrStatus)
            {
                case BtrStatus.Success:
                    {
                        break;
                    }
                case BtrStatus.FileNotFound:
                    {
                        throw new FileNotFoundException("Could not find DAT file.", datFileName);
                    }
                default:
                    {
                        throw new IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus.ToString() + "'");
                    }
            }
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// Opens the DAT file and allows the Btrieve database actions to continue.
        /// </summary>
        /// <param name="datFileName">Full pathname of DAT file to open.</param>
        /// <param name="accessMode">Exclusive or NormalUnlocked.</param>
        /// <param name="cacheTimeout">Cache timeout passed on to the DAT file.</param>
        /// <param name="enableTimestamp">True: Created and Modified columns exist for this DAT file and should be maintained by the calling code.
        /// False: Created and Modified do not exist in the DAT file, and attempts to perform updates that modify these values will generate an error.</param>
        /// <param name="userId">Unique identifier that identifies which machine will be accessing the database.</param>
        /// <param name="systemId">Unique identifier that identifies which System will be accessing the database.</param>
        /// <returns>BtrStatus code.</returns>
        public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, bool enableTimestamp = true, string userId = " ", string systemId = " ")
        {
            // The status is kept in _btrStatus as well as returned, and later operations such as
            // Save read it from there.
            _btrStatus = this.OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId, -1, -1, -1, -1, 50, 58, 62, -1);

            return _btrStatus;
        }

        //! Searches the database for a record that matches the given key.
        /*!
         * \param commonObject Reference to the common object to return record data into.
         * \param keyNumber Specifies which key (KeyNode) to use to search for the matching record.  Defaults to zero (0).
         * \return True if a matching record was found, otherwise false.
         */
        public bool Exists(ref PCaution commonObject, short keyNumber = 0)
        {
            // This is the same as Get. Because it passes commonObject by reference, a call meant
            // only as a test still replaces or clears the caller's data.
            return Get(ref commonObject, keyNumber);
        }

        //! Retrieves the record that is keyed equal to the supplied object.
        /*!
         * \param commonObject Reference to the common object to return record data into.
         * \param keyNumber Specifies which key (KeyNode) to use to search for the matching record.  Defaults to zero (0).
         * \return True if a matching record was found, otherwise false.
         */
        public bool Get(ref PCaution commonObject, short keyNumber = 0)
        {
            // Any status other than Success gives false, so a not-found result and an I/O error
            // cannot be told apart here. Use GetEqual when the status matters.
            return (GetEqual(ref commonObject, keyNumber) == BtrStatus.Success);
        }

        //! Retrieves the record that is keyed equal to the supplied object.
        /*!
         * \param commonObject Reference to the common object to return record data into.
         * \param keyNumber Specifies which key (KeyNode) to use to search for the matching record.  Defaults to zero (0).
         * \return BtrStatus.Success if matching record found, otherwise the BtrStatus code.
         */
        public BtrStatus GetEqual(ref PCaution commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
        }

        //! Retrieves the first record as determined by the given key.
        /*!
         * \param commonObject Reference to the common object to return record data into.
         * \param keyNumber Specifies which key (KeyNode) to use to search for the matching record.  Defaults to zero (0).
         * \return BtrStatus.Success if matching record found, otherwise the BtrStatus code.
         */
        public BtrStatus GetFirst(ref PCaution commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
        }

        //! Retrieves the record that is keyed greater than the supplied object.
        /*!
         * \param commonObject Reference to the common object to return record data into.
         * \param keyNumber Specifies which key (KeyNode) to use to search for the matching record.  Defaults to zero (0).
         * \return BtrStatus.Success if matching record found, otherwise the BtrStatus code.
         */
        public BtrStatus GetGreater(ref PCaution commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
        }

        //! Retrieves the record that is keyed equal to or greater than the supplied object.
        /*!
         * \param commonObject Reference to the common object to return record data into.
         * \param keyNumber Specifies which key (KeyNode) to use to search for the matching record.  Defaults to zero (0).
         * \return BtrStatus.Success if matching record found, otherwise the BtrStatus code.
         */
        public BtrStatus GetGreaterOrEqual(ref PCaution commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
        }

        //! Retrieves the last record as determined by the given key.
        /*!
         * \param commonObject Reference to the common object to return record data into.
         * \param keyNumber Specifies which key (KeyNode) to use to search for the matching record.  Defaults to zero (0).
         * \return BtrStatus.Success if matching record found, otherwise the BtrStatus code.
         */
        public BtrStatus GetLast(ref PCaution commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
        }

        //! Retrieves the record that is keyed less than the supplied object.
        /*!
         * \param commonObject Reference to the common object to return record data into.
         * \param keyNumber Specifies which key (KeyNode) to use to search for the matching record.  Defaults to zero (0).
         * \return BtrStatus.Success if matching record found, otherwise the BtrStatus code.
         */
        public BtrStatus GetLess(ref PCaution commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
        }

        //! Retrieves the record that is keyed less than or equal to the supplied object.
        /*!
         * \param commonObject Reference to the common object to return record data into.
         * \param keyNumber Specifies which key (KeyNode) to use to search for the matching record.  Defaults to zero (0).
         * \return BtrStatus.Success if matching record found, otherwise the BtrStatus code.
         */
        public BtrStatus GetLessOrEqual(ref PCaution commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Using the supplied common object, retrieves a list of one or more records that match the given partial key record.
        /// </summary>
        /// <param name="commonObject">The common object holding the partial key values to match.  May be null when keyNumber is -1.</param>
        /// <param name="keyNumber">The key to seek on, or -1 to read every record from the start of the file.</param>
        /// <exception cref="System.ArgumentOutOfRangeException">When keyNumber parameter less than -1.</exception>
        /// <exception cref="System.ArgumentNullException">When commonObject parameter is null.</exception>
        /// <exception cref="System.ArgumentException">When keyNumber is not a supported key.</exception>
        /// <returns>The list of matching records.</returns>
        public List<PCaution> GetList(PCaution commonObject, short keyNumber)
        {
            // The loop keeps running while this stays true. Setting it false stops the scan after
            // the current record.
            bool exitWhileLoop = true;

            // -1 is the only negative value allowed; it selects the whole-file read.
            if (keyNumber < -1)
            {
                throw new ArgumentOutOfRangeException("keyNumber");
            }

            List<PCaution> resultObjs = new List<PCaution>();

            // Position at the front of the file.
            if (keyNumber == -1)
            {
                // keyNumber -1 walks the whole file in key 0 order, and commonObject is never read
                // on this path, so it may be null.
                _btrStatus = this._datFile.GetFirst(0);
            }
            // Position according to key cell.
            else
            {
                // The null check applies only to keyed searches; -1 never needs commonObject.
                if (commonObject == null)
                {
                    throw new ArgumentNullException("commonObject");
                }

                // Seeds the record buffer with the partial key so GetGreaterOrEqual lands on the
                // first record at or after it in keyNumber order.
                this._datFile.Record.ValueRaw = commonObject.tRecBuffer;
                _btrStatus = this._datFile.GetGreaterOrEqual(keyNumber);
            }

            // Scans forward in key order from the starting position. The scan ends at the first
            // record that fails any check, so only one contiguous run of records in key order is
            // returned, never matches scattered further on.
            while ((_btrStatus == BtrStatus.Success) && exitWhileLoop)
            {
                using (PCaution commonObjectSearch = new PCaution())
                {
                    // Wraps the record just read so its fields can be compared with the search
                    // values.
                    commonObjectSearch.tRecBuffer = this._datFile.Record.ValueRaw;
                    switch (keyNumber)
                    {
                        case -1:
                            {
                                resultObjs.Add(this.GetRecordData());
                            }
                            break;
                        case 0:
                            {
                                // Key 0 match rule: Jur must be equal after trimming and
                                // upper-casing. SiteNum, AgencyID, ServiceType, TextType and
                                // Ordinal are each checked only when the search value is
                                // non-blank; a blank one matches anything. For example, Jur "ab",
                                // SiteNum " 01", with the rest blank, collects every consecutive
                                // record with Jur "AB" and SiteNum "01", whatever its agency,
                                // service type, text type or ordinal.
                                if (commonObjectSearch.Jur.Trim().ToUpper() == commonObject.Jur.Trim().ToUpper())
                                {
                                    if ((commonObjectSearch.SiteNum.Trim().ToUpper() != commonObject.SiteNum.Trim().ToUpper()) && (!string.IsNullOrEmpty(commonObject.SiteNum.Trim())))
                                    {
                                        exitWhileLoop = false;
                                        // This break leaves the switch, not the while loop; the
                                        // cleared flag ends the loop. GetNext below is still
                                        // called once more, so _btrStatus reflects that call when
                                        // the method returns.
                                        break;
                                    }

                                    if ((commonObjectSearch.AgencyID.Trim().ToUpper() != commonObject.AgencyID.Trim().ToUpper()) && (!string.IsNullOrEmpty(commonObject.AgencyID.Trim())))
                                    {
                                        exitWhileLoop = false;
                                        break;
                                    }

                                    if ((commonObjectSearch.ServiceType.Trim().ToUpper() != commonObject.ServiceType.Trim().ToUpper()) && (!string.IsNullOrEmpty(commonObject.ServiceType.Trim())))
                                    {
                                        exitWhileLoop = false;
                                        break;
                                    }

                                    if ((commonObjectSearch.TextType.Trim().ToUpper() != commonObject.TextType.Trim().ToUpper()) && (!string.IsNullOrEmpty(commonObject.TextType.Trim())))
                                    {
                                        exitWhileLoop = false;
                                        break;
                                    }

                                    if ((commonObjectSearch.Ordinal.Trim().ToUpper() != commonObject.Ordinal.Trim().ToUpper()) && (!string.IsNullOrEmpty(commonObject.Ordinal.Trim())))
                                    {
                                        exitWhileLoop = false;
                                        break;
                                    }

                                    resultObjs.Add(this.GetRecordData());
                                }
                                else
                                {
                                    exitWhileLoop = false;
                                }
                                break;
                            }
                        case 1:
                            {
                                // Key 1 match rule: ModifiedDate must be equal after trimming and
                                // upper-casing, and a blank search ModifiedTime matches any time.
                                if (commonObjectSearch.ModifiedDate.Trim().ToUpper() == commonObject.ModifiedDate.Trim().ToUpper())
                                {
                                    if ((commonObjectSearch.ModifiedTime.Trim().ToUpper() != commonObject.ModifiedTime.Trim().ToUpper()) && (!string.IsNullOrEmpty(commonObject.ModifiedTime.Trim())))
                                    {
                                        exitWhileLoop = false;
                                        break;
                                    }

                                    resultObjs.Add(this.GetRecordData());
                                }
                                else
                                {
                                    exitWhileLoop = false;
                                }
                                break;
                            }
                        default:
                            {
                                // This is reached only once a record has been read. If
                                // GetGreaterOrEqual finds nothing for an unsupported key, the
                                // method returns an empty list instead of throwing.
                                throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber.ToString() + "]");
                            }
                    }
                }
                // The scan advances on the same key it was positioned on, using key 0 for the
                // whole-file case, so the order matches the initial positioning.
                if (keyNumber == -1)
                {
                    _btrStatus = this._datFile.GetNext(0);
                }
                else
                {
                    _btrStatus = this._datFile.GetNext(keyNumber);
                }
            }

            return resultObjs;
        }

        //! Retrieves the record that is next by the given key.
        /*!
         * \param commonObject Reference to the common object to return record data into.
         * \param keyNumber Specifies which key (KeyNode) to use to search for the matching record.  Defaults to zero (0).
         * \return BtrStatus.Success if matching record found, otherwise the BtrStatus code.
         */
        public BtrStatus GetNext(ref PCaution commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
        }

        //! Retrieves the previous record nearest to the given key.
        /*!
         * \param commonObject Reference to the common object to return record data into.
         * \param keyNumber Specifies which key (KeyNode) to use to search for the matching record.  Defaults to zero (0).
         * \return BtrStatus.Success if matching record found, otherwise the BtrStatus code.
         */
        public BtrStatus GetPrevious(ref PCaution commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
        }

        //! Move to and retrieve the record that has been previously marked by a bookmark operation.
        /*!
         * \param commonObject Reference to the common object to return record data into.
         * \return BtrStatus.Success if matching record found, otherwise the BtrStatus code.
         */
        public BtrStatus GoToBookMark(ref PCaution commonObject)
        {
            // Without a bookmark, neither the file position nor commonObject is touched, and
            // PositionError is reported.
            if (this._datFile.BookmarkIsSet == true)
            {
                // Reads the bookmarked record back using the key that was saved with the bookmark.
                _btrStatus = this._datFile.GetDirect(this._datFile.Bookmark, this._datFile.BookmarkKey);

                if (_btrStatus == BtrStatus.Success)
                {
                    commonObject.tRecBuffer = this._datFile.Record.ValueRaw;
                }
                else
                {
                    // On a failed jump commonObject is cleared, the same as a failed get.
                    commonObject.tClearRec();
                }

                return _btrStatus;
            }
            else
            {
                _btrStatus = BtrStatus.PositionError;

                return _btrStatus;
            }
        }

        /// <summary>
        /// Selects the first record in the file and returns it's data.
        /// </summary>
        /// <param name="commonObject">Reference to the common object to return record data into.</param>
        /// <returns>Returns BtrStatus.Success, or other BtrStatus code information.</returns>
        public BtrStatus StepFirst(ref PCaution commonObject)
        {
            // StepFirst reads in physical file order, not key order.
            return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject);
        }

        //! Selects the last record in the file and returns it's data.
        /*!
         * \param commonObject Reference to the common object to return record data into.
         * \return Returns BtrStatus.Success, or other BtrStatus code information.
         */
        public BtrStatus StepLast(ref PCaution commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject);
        }

        /// <summary>
        /// Selects the next record in the file and returns it's data.  The first page/record in the file must be "primed" with a call to StepFirst before StepNext can begin retrieving records.
        /// </summary>
        /// <param name="commonObject">Reference to the common object to return record data into.</param>
        /// <returns>Returns BtrStatus.Success, or other BtrStatus code information.</returns>
        public BtrStatus StepNext(ref PCaution commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject);
        }

        /// <summary>
        /// Selects the previous record in the file and returns it's data.  The first page/record in the file must be "primed" with a call to StepFirst before StepPrevious can begin retrieving records.
        /// </summary>
        /// <param name="commonObject">Reference to the common object to return record data into.</param>
        /// <returns>Returns BtrStatus.Success, or other BtrStatus code information.</returns>
        public BtrStatus StepPrevious(ref PCaution commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject);
        }

        //! Builds a PCaution from the current record buffer of the DAT file.
        /*!
            \return PCaution holding the current record data.
         */
        private PCaution GetRecordData()
        {
            PCaution recordData = new PCaution();
            recordData.tRecBuffer = this._datFile.Record.ValueRaw;
            return recordData;
        }

        //! Executes a given Btrieve get operation using the given common PCaution object and mapped for the given key.
        /*!
         * \param operation The name of the operation or method being executed.
         * \param commonObject Reference to the common object to receive the data from Btrieve.
         * \param keyNumber The key to seek on.
         * \return BtrStatus.Success, otherwise returns the DAT File BtrStatus.
         */
        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref PCaution commonObject, short keyNumber = 0)
        {
            // The get operations search by the key values held in the record buffer, so the
            // caller's values must be loaded before the call. The Step operations ignore
            // keyNumber.
            this._datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // Only the opcodes listed here are handled. Any other leaves _btrStatus as the
            // previous call set it.
            switch (operation)
            {
                case BtrOpCode.GetEqual:
                    {
                        _btrStatus = this._datFile.GetEqual(keyNumber);
                        break;
                    }
                case BtrOpCode.GetFirst:
                    {
                        _btrStatus = this._datFile.GetFirst(keyNumber);
                        break;
                    }
                case BtrOpCode.GetGreater:
                    {
                        _btrStatus = this._datFile.GetGreater(keyNumber);
                        break;
                    }
                case BtrOpCode.GetGreaterOrEqual:
                    {
                        _btrStatus = this._datFile.GetGreaterOrEqual(keyNumber);
                        break;
                    }
                case BtrOpCode.GetLast:
                    {
                        _btrStatus = this._datFile.GetLast(keyNumber);
                        break;
                    }
                case BtrOpCode.GetLess:
                    {
                        _btrStatus = this._datFile.GetLess(keyNumber);
                        break;
                    }
                case BtrOpCode.GetLessOrEqual:
                    {
                        _btrStatus = this._datFile.GetLessOrEqual(keyNumber);
                        break;
                    }
                case BtrOpCode.GetNext:
                    {
                        _btrStatus = this._datFile.GetNext(keyNumber);
                        break;
                    }
                case BtrOpCode.GetPrevious:
                    {
                        _btrStatus = this._datFile.GetPrevious(keyNumber);
                        break;
                    }
                case BtrOpCode.StepFirst:
                    {
                        _btrStatus = this._datFile.StepFirst();
                        break;
                    }
                case BtrOpCode.StepLast:
                    {
                        _btrStatus = this._datFile.StepLast();
                        break;
                    }
                case BtrOpCode.StepNext:
                    {
                        _btrStatus = this._datFile.StepNext();
                        break;
                    }
                case BtrOpCode.StepPrevious:
                    {
                        _btrStatus = this._datFile.StepPrevious();
                        break;
                    }
            }

            // On success commonObject receives the record that was read. On any failure, including
            // not found, it is cleared, so a caller's search values do not survive an unsuccessful
            // get.
            if (_btrStatus == BtrStatus.Success)
            {
                commonObject.tRecBuffer = this._datFile.Record.ValueRaw;
            }
            else
            {
                commonObject.tClearRec();
            }

            return _btrStatus;
        }

        /// <summary>
        /// Searches for the given record by the search key and, if found, deletes it.
        /// </summary>
        /// <param name="commonObject">Reference to the common object holding the delete target values.</param>
        /// <param name="keyNumber">The index number to use when searching for the record to delete.</param>
        /// <returns>True if the record was found and deleted, False otherwise.</returns>
        public bool Delete(PCaution commonObject, short keyNumber = 0)
        {
            // Exists positions the file with GetEqual on keyNumber, and DeleteLast is only called
            // after that has succeeded. On a hit, commonObject is overwritten with the stored
            // record; on a miss, it is cleared.
            if (this.Exists(ref commonObject, keyNumber) == true)
            {
                // Returns true only when the record was both found and deleted; a failed delete
                // and a missing record both give false.
                _btrStatus = this.DeleteLast();

                if (_btrStatus == BtrStatus.Success)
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

        //! Inserts the given record into the DAT file.
        /*! The given commonObject's data is inserted.  On success the commonObject's data will be replaced with the DAT record.
         * \param commonObject Reference to the common PCaution object to use in the record Insert.
         * \return BtrStatus.Success, otherwise returns the DAT File BtrStatus.
         */
        public BtrStatus Insert(ref PCaution commonObject)
        {
            this._datFile.Record.ValueRaw = commonObject.tRecBuffer;

            _btrStatus = this._datFile.InsertRecord();

            // Unlike the get operations, a failed insert leaves commonObject holding the caller's
            // data, so it can be retried or inspected.
            if (_btrStatus == BtrStatus.Success)
            {
                commonObject.tRecBuffer = this._datFile.Record.ValueRaw;
            }

            return _btrStatus;
        }

        /// <summary>
        /// Searches the DAT file for a record that matches the given key.  If the record is found, it is updated with the current data.  IF the record is not found, it is inserted as a new record.
        /// </summary>
        /// <param name="commonObject">Reference to the common object holding the search/insert values.</param>
        /// <param name="keyNumber">The index number to use when searching for a common record to update.</param>
        /// <returns>True if insert or update was successful, False otherwise.</returns>
        public bool InsertOrUpdate(PCaution commonObject, short keyNumber = 0)
        {
            PCaution updateObject = new PCaution();
            // The copy is taken before Exists because Exists overwrites commonObject with the
            // stored record on a hit, or clears it on a miss. Without the copy, the caller's new
            // values would be lost before Update or Insert runs. The caller's own object still
            // ends up altered by Exists.
            updateObject.tRecBuffer = commonObject.tRecBuffer;

            if (this.Exists(ref commonObject, keyNumber) == true)
            {
                // Update writes the caller's values over the record that Exists just positioned on
                // with GetEqual for keyNumber.
                return this.Update(ref updateObject) == BtrStatus.Success ? true : false;
            }
            else
            {
                return this.Insert(ref updateObject) == BtrStatus.Success ? true : false;
            }
        }

        //! Depending on the current record state (new or existing), either updates or inserts a record in the current database.  A newly inserted record is locked with a multiple-record lock.
        /*!
         * \param commonObject Reference to the common PCaution object to use in the record Insert/Update.
         * \param keyNumber Specifies which key (KeyNode) to use for any lock actions performed.
         * \return BtrStatus.Success, otherwise returns the DAT File BtrStatus.
         */
        public BtrStatus SaveAndLockMulti(PCaution commonObject, short keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.MultiWait);
        }

        //! Depending on the current record state (new or existing), either updates or inserts a record in the current database.  A newly inserted record is locked with a single-record lock.
        /*!
         * \param commonObject Reference to the common PCaution object to use in the record Insert/Update.
         * \param keyNumber Specifies which key (KeyNode) to use for any lock actions performed.
         * \return BtrStatus.Success, otherwise returns the DAT File BtrStatus.
         */
        public BtrStatus SaveAndLockSingle(PCaution commonObject, short keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.SingleWait);
        }

        //! Updates the current record in the DAT file with the given record.
        /*!
         * \param commonObject Reference to the common PCaution object to use in the record Update.
         * \return BtrStatus.Success, otherwise returns the DAT File BtrStatus.
        */
        public BtrStatus Update(ref PCaution commonObject)
        {
            // UpdateRecord replaces the record at the current file position, so a successful get
            // or lock on the intended record must come first.
            this._datFile.Record.ValueRaw = commonObject.tRecBuffer;

            _btrStatus = this._datFile.UpdateRecord();

            // On failure commonObject keeps the caller's values.
            if (_btrStatus == BtrStatus.Success)
            {
                commonObject.tRecBuffer = this._datFile.Record.ValueRaw;
            }

            return _btrStatus;
        }

        #endregion

        #region Private Methods
        //! Depending on the current record state (new or existing) and the lock parameter, either updates or inserts a record in the current database.
        /*!
         * \param commonObject Reference to the common PCaution object to use in the record Insert/Update.
         * \param keyNumber Specifies which key (KeyNode) to use for any lock actions performed.
         * \param lockType Specifies the type of lock to use.  BtrOpCode.NoLock, BtrOpCode.SingleWait or BtrOpCode.MultiWait.  NoLock is the default.
         * \return BtrStatus.Success, otherwise returns the DAT File BtrStatus.
         */
        private BtrStatus Save(PCaution commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.NoLock)
        {
            // Any lock type other than these three is rejected before the record buffer or the
            // file is touched.
            if ((lockType != BtrOpCode.NoLock) &&
                (lockType != BtrOpCode.SingleWait) &&
                (lockType != BtrOpCode.MultiWait))
            {
                throw new ArgumentOutOfRangeException("lockType");
            }

            this._datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // If there is a valid pseudo-bookmark in place, update instead of save.
            if (_btrStatus == BtrStatus.Success)
            {
                _btrStatus = this._datFile.UpdateRecord();
            }
            else
            {
                // No current pseudo-bookmark.  Insert as a new record.
                _btrStatus = this._datFile.InsertRecord();

                if (_btrStatus == BtrStatus.Success)
                {
                    // Locks are only applied to a newly inserted record; the update branch never
                    // locks. Any RecordLockedException from the lock methods propagates out of
                    // Save, and their bool result is not used.
                    switch (lockType)
                    {
                        case BtrOpCode.SingleWait:
                            {
                                this.LockSingleRecord(ref commonObject, keyNumber);
                                break;
                            }
                        case BtrOpCode.MultiWait:
                            {
                                this.LockMultiRecord(ref commonObject, keyNumber);
                                break;
                            }
                        default:
                            {
                                break;
                            }
                    }
                }
            }

            // When a lock was taken after an insert, _btrStatus holds the lock's status rather
            // than the insert's, so Success here means the record was both inserted and locked.
            return _btrStatus;
        }

        /// <summary>
        /// Locks the record for editing with a multiple-record lock.  Throws a RecordLockedException if the record or file is in use.
        /// </summary>
        /// <param name="commonObject">Reference to the common PCaution object to use in the record lock.</param>
        /// <param name="keyNumber">Specifies which key (KeyNode) to use for any lock actions performed.</param>
        public bool LockMultiRecord(ref PCaution commonObject, short keyNumber)
        {
            // The buffer is copied back whatever the outcome, so commonObject reflects the record
            // buffer even when the lock fails.
            this._datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = this._datFile.LockMultiRecord(keyNumber);
            commonObject.tRecBuffer = this._datFile.Record.ValueRaw;

            // A lock refused because the record or file is in use throws instead of returning
            // false. False is returned only for other failures.
            if (RecordWasLocked == true)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", string.Empty, string.Empty, 0);
            }

            return _btrStatus == BtrStatus.Success ? true : false;
        }

        /// <summary>
        /// Locks the record for editing with a single-record lock.  Throws a RecordLockedException if the record or file is in use.
        /// </summary>
        /// <param name="commonObject">Reference to the common PCaution object to use in the record lock.</param>
        /// <param name="keyNumber">Specifies which key (KeyNode) to use for any lock actions performed.</param>
        public bool LockSingleRecord(ref PCaution commonObject, short keyNumber)
        {
            // The buffer is copied back whatever the outcome, so commonObject reflects the record
            // buffer even when the lock fails.
            this._datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = this._datFile.LockSingleRecord(keyNumber);
            commonObject.tRecBuffer = this._datFile.Record.ValueRaw;

            // A lock refused because the record or file is in use throws instead of returning
            // false. False is returned only for other failures.
            if (RecordWasLocked == true)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", string.Empty, string.Empty, 0);
            }

            return _btrStatus == BtrStatus.Success ? true : false;
        }
        #endregion
    }
}
