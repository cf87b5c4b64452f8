namespace QuaveVik.Zalvero.Common.DataAccess
{
    //
    // SUMMARY
    // Data Access Layer class for PContact dal files.
    //
    // DESCRIPTION:
    // This class is used to access the BTRIEVE PContact dat (BACKWARDS COMPATIBITLY) file.
    // You can use the SQLConverter to convert PContact btrieve files to SQL.
    //

    //
    // USING STATEMENTS
    using System;
    using System.Collections.Generic;

    //
    // USING PROJECT
    using QuaveVik.Zalvero.Common.Enumerations;
    using QuaveVik.Zalvero.Common.Objects;
    using QuaveVik.Zalvero.Database;

    /// <summary>
    /// Data access class for PContact records in a Btrieve dat file. Most operations store their
    /// result in _btrStatus, and Save later reads that same field to choose between update and
    /// insert, so the order of calls on one instance matters.
    /// </summary>
    public class PContactDALC : _BaseDALC
    {
        //
        // SUMMARY
        // Constructor.
        //
        // DESCRIPTION:
        // Initializes a new instance of the PContactDALC class.
        //
        // REVISION NOS:
        // INT-2131
        public PContactDALC() : base() { }

        //
        // SUMMARY
        // Constructor.
        //
        // DESCRIPTION:
        // Initializes a new instance of the PContactDALC class.  Will open the specified DatFileName, using the specified Enterprise Timestamp values with the specified DatFileAccessMode.
        // NOTE: Not all platforms or business logic will use or need the enterprise timestamp.  For this reason it is supplied as an optional parameter.
        // NOTE: If the timestamp is absent or any part of the timestamp is blank a new one will be generated on the database commit.
        //
        // EXCEPTIONS:
        // System.IO.FileNotFoundException
        // System.IO.IOException
        //
        // REVISION NOS:
        // INT-2104
        public PContactDALC(string datFileName, string userId = " ", bool enableTimestamp = true, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, string systemId = " ")
        {
            // Open DAT file with user-defined options.
            this.OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);

            // Check for special error files.
            switch (this._btrStatus)
            {
                // Only a clean open returns normally. A missing file and every other open status
                // each throw, so a constructed instance always has an open file.
                case BtrStatus.NoError:
                    break;

                case BtrStatus.DatFileNotFound:
                    throw new System.IO.FileNotFoundException("Could not find DAT file.", datFileName);

                default:
                    // Any status other than the two above ends up here, and its name is put in the
                    // message.
                    throw new System.IO.IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + this._btrStatus.ToString() + "'");
            }
        }

        //
        // SUMMARY
        // Opens an existing Btrieve dat file.
        //
        // PARAMETERS:
        // datFileName = Full path to the dat file.
        // accessMode = Determines if dat file is opened in Normal or Accelerated mode.
        // cacheTimeout = Amount of time allotted for file dat file caching operations.
        // enableTimestamp = Determines if the Enterprise Timestamp will be generated and saved to the dat file.
        // userId = User ID of the Windows screen owner that will be updating the dat file.
        // systemId = Workstation ID of the Windows system that will be updating the dat file.
        //
        // RETURN: File Status.
        //
        // REVISION NOS:
        // INT-2389
        public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, bool enableTimestamp = true, string userId = " ", string systemId = " ")
        {
            // Open DAT file with user-defined options.
            this._btrStatus = base.OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId, -1, -1, -1, -1, 201, 209, 213, 220);
            // The status is kept in _btrStatus as well as returned, so callers of the constructor
            // can also see a failed open.
            return this._btrStatus;
        }

        //
        // SUMMARY
        // Exists.
        //
        // DESCRIPTION:
        // Determines if the object exists on the database by searching by the record in the commonObject.
        //
        // BACKWARD COMPATIBILITY:
        //  -> Replaces following MyLogic class method(s) : AnyByXxxxX() - TRUE/FALSE
        //
        // PARAMETERS:
        // commonObject = Record to search based on.  If properly returned, this object is synchronized with the record data.
        // keyNumber = Key number to access in the dat file.
        //
        // RETURN: Status of the operation (TRUE or FALSE).
        //
        // EXCEPTIONS:
        // System.IO.IOException
        //
        // REVISION NOS:
        // INT-2162
        public bool Exists(ref PContact commonObject, short keyNumber = 0)
        {
            // This is a plain alias for Get. Besides returning true, a successful lookup
            // overwrites commonObject with the stored record and leaves the file positioned on it.
            // A miss clears commonObject.
            return Get(ref commonObject, keyNumber);
        }

        //
        // SUMMARY
        // Get.
        //
        // DESCRIPTION:
        // Attempts to get (data, sync) the object.  Object must have a valid record data in order to locate the correct record.
        //
        // BACKWARD COMPATIBILITY:
        //  -> Replaces following MyLogic class method(s) : GetXxxxX() - TRUE/FALSE
        //
        // PARAMETERS:
        // commonObject = Record to search based on.  If properly returned, this object is synchronized with the record data.
        // keyNumber = Key number to access in the dat file.
        //
        // RETURN: Status of the operation (TRUE or FALSE).
        //
        // EXCEPTIONS:
        // System.IO.IOException
        //
        // REVISION NOS:
        // INT-2029
        public bool Get(ref PContact commonObject, short keyNumber = 0)
        {
            // Only NoError counts as found. Not found, locked and every other status all come back
            // as false, so the caller cannot tell them apart from this result.
            return (this.GetEqual(ref commonObject, keyNumber) == BtrStatus.NoError);
        }

        //
        // SUMMARY
        // Get Equal (Btrieve = GetEqual).
        //
        // DESCRIPTION:
        // Gets the first occurance of a record with specified within a key supplied by the user.
        //
        // PARAMETERS:
        // commonObject = Record to search based on.  If properly returned, this object is synchronized with the record data.
        // keyNumber = Key number to access in the dat file.
        //
        // RETURN: File Status.
        //
        // REVISION NOS:
        // INT-1888
        public BtrStatus GetEqual(ref PContact commonObject, short keyNumber = 0)
        {
            // The key value for the search is taken from commonObject's record buffer, so the
            // fields of keyNumber must be filled in before the call.
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
        }

        //
        // SUMMARY
        // Get First (Btrieve = GetFirst).
        //
        // DESCRIPTION:
        // Gets the first occurance of a record with specified within a key supplied by the user.
        //
        // PARAMETERS:
        // commonObject = Record to search based on.  If properly returned, this object is synchronized with the record data.
        // keyNumber = Key number to access in the dat file.
        //
        // RETURN: File Status.
        //
        // REVISION NOS:
        // INT-1888
        public BtrStatus GetFirst(ref PContact commonObject, short keyNumber = 0)
        {
            // The buffer is still written to the file record first, but GetFirst positions by key
            // order alone.
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
        }

        //
        // SUMMARY
        // Get Greater (Btrieve = GetGreater).
        //
        // DESCRIPTION:
        // Gets the first occurance of a record with specified within a key supplied by the user.
        //
        // PARAMETERS:
        // commonObject = Record to search based on.  If properly returned, this object is synchronized with the record data.
        // keyNumber = Key number to access in the dat file.
        //
        // RETURN: File Status.
        //
        // REVISION NOS:
        // INT-1888
        public BtrStatus GetGreater(ref PContact commonObject, short keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
        }

        //
        // SUMMARY
        // Get Greater or Equal (Btrieve = GetGreaterOrEqual).
        //
        // DESCRIPTION:
        // Gets the first occurance of a record with specified within a key supplied by the user.
        //
        // PARAMETERS:
        // commonObject = Record to search based on.  If properly returned, this object is synchronized with the record data.
        // keyNumber = Key number to access in the dat file.
        //
        // RETURN: File Status.
        //
        // REVISION NOS:
        // INT-1888
        public BtrStatus GetGreaterOrEqual(ref PContact commonObject, short keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
        }

        //
        // SUMMARY
        // Get Last (Btrieve = GetLast).
        //
        // DESCRIPTION:
        // Gets the first occurance of a record with specified within a key supplied by the user.
        //
        // PARAMETERS:
        // commonObject = Record to search based on.  If properly returned, this object is synchronized with the record data.
        // keyNumber = Key number to access in the dat file.
        //
        // RETURN: File Status.
        //
        // REVISION NOS:
        // INT-1888
        public BtrStatus GetLast(ref PContact commonObject, short keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
        }

        //
        // SUMMARY
        // Get Less (Btrieve = GetLess).
        //
        // DESCRIPTION:
        // Gets the first occurance of a record with specified within a key supplied by the user.
        //
        // PARAMETERS:
        // commonObject = Record to search based on.  If properly returned, this object is synchronized with the record data.
        // keyNumber = Key number to access in the dat file.
        //
        // RETURN: File Status.
        //
        // REVISION NOS:
        // INT-1888
        public BtrStatus GetLess(ref PContact commonObject, short keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
        }

        //
        // SUMMARY
        // Get Less or Equal (Btrieve = GetLessOrEqual).
        //
        // DESCRIPTION:
        // Gets the first occurance of a record with specified within a key supplied by the user.
        //
        // PARAMETERS:
        // commonObject = Record to search based on.  If properly returned, this object is synchronized with the record data.
        // keyNumber = Key number to access in the dat file.
        //
        // RETURN: File Status.
        //
        // REVISION NOS:
        // INT-1888
        public BtrStatus GetLessOrEqual(ref PContact commonObject, short keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
        }

        //
        // SUMMARY
        // Get List.
        //
        // DESCRIPTION:
        // Gets a list of objects matching the common object record.  If the key number is set to 0, it will return a single value.
        // To read a wildcard GetList the record in question and pass in the string you want to wildcard.  You may only wildcard on a key that you can search the specificed field by.
        //
        // Example: A user wants to list all the names that start with "Dog" (DOG3513, DOGA4051, DOGD0869, DOGG1712, DOGJ1020).
        //    1.) Set _currentWorkArea.Name = "Dog" (which is the field in the database)
        //    2.) Call GetList passing in (_currentWorkArea, 2)
        //    3.) View returned list of records (5 records)
        // Example based on a brieve file - All odometer readings less than 500
        //    PVehHist dalc = new PVehHist();
        //    PVehHist rec = new PVehHist ();
        //    List<PVehHist> histories = new List<PVehHist>();
        //    dalc.OpenFile(@"D:\projects\BIMC3000_Trunk\_Test\Standalone_88_Files_to_Use_For_Testing\FIRST0\Data\pvehhist.dat");
        //
        //    rec.OdRead = "500";
        //    histories = dalc.GetList(rec, 6);
        // 
        // BACKWARD COMPATIBILITY:
        //  -> Replaces following MyLogic class method(s) : GetAllXxxxX()
        //
        // PARAMETERS:
        // commonObject = Record to search based on.  If properly returned, this object is synchronized with the record data.
        // keyNumber = Key number to access in the dat file.
        //
        // RETURN: File Status.
        //
        // EXCEPTIONS:
        // System.ArgumentNullException
        //
        // REVISION NOS:
        // INT-1478 INT-1476
        public List<PContact> GetList(PContact commonObject, short keyNumber)
        {
            // INT-1476
            // Parameter Validation
            if (keyNumber < -1) { throw new ArgumentOutOfRangeException("keyNumber"); }

            // The list is empty when the first read fails, for example when no record is at or
            // after the search value. In that case no exception is raised, even for an unsupported
            // keyNumber.
            List<PContact> retVal = new List<PContact>();
            // This flag ends the scan at the first record that does not match. The scan relies on
            // matching records sitting next to each other in key order, starting from the
            // GetGreaterOrEqual position.
            bool recordDataMatches = true;

            // Key -1 means the whole file with no filtering, and commonObject may be null here
            // because it is never read.
            if (keyNumber == -1)
            {
                this._btrStatus = this._datFile.GetFirst();
            }
            else
            {
                // INT-1218
                // Parameter Validation
                if (commonObject == null) { throw new ArgumentNullException("commonObject"); }

                // The search starts from the caller's field values, so partly filled keys start at
                // the first record that sorts at or after them.
                this._datFile.Record.ValueRaw = commonObject.tRecBuffer;
                this._btrStatus = this._datFile.GetGreaterOrEqual(keyNumber);
            }

            // Any non-NoError status also ends the loop, including running off the end of the
            // file.
            while (this._btrStatus == BtrStatus.NoError && recordDataMatches == true)
            {
                // INT-1476
                using (PContact tempCommonObject = new PContact())
                {
                    // This is a scratch copy of the current record, used only for the field
                    // comparisons below.
                    tempCommonObject.tRecBuffer = this._datFile.Record.ValueRaw;

                    switch (keyNumber)
                    {
                        // Every record read is added, with no comparison.
                        case -1:
                            retVal.Add(GetRecordData()); // INT-1476
                            break;

                        case 0:
                            // Key 0: Jur must match exactly after trimming, with upper and lower
                            // case treated alike. The first record with a different Jur ends the
                            // list.
                            if (tempCommonObject.Jur.Trim().ToUpper() == commonObject.Jur.Trim().ToUpper())
                            {
                                // A blank SiteNum in the search record matches any SiteNum. A
                                // non-blank one must match, and the first mismatch ends the whole
                                // list rather than skipping that record. The break leaves only the
                                // switch; the flag then stops the loop.
                                if ((tempCommonObject.SiteNum.Trim().ToUpper() != commonObject.SiteNum.Trim().ToUpper()) && (string.IsNullOrEmpty(commonObject.SiteNum.Trim()) == false))
                                {
                                    recordDataMatches = false;
                                    break;
                                }
                                // Seq follows the same rule. Blank matches any value, and a
                                // mismatch stops the scan.
                                if ((tempCommonObject.Seq.Trim().ToUpper() != commonObject.Seq.Trim().ToUpper()) && (string.IsNullOrEmpty(commonObject.Seq.Trim()) == false))
                                {
                                    recordDataMatches = false;
                                    break;
                                }
                                retVal.Add(GetRecordData()); // INT-1476
                            }
                            else
                            {
                                recordDataMatches = false;
                            }
                            break;

                        case 1:
                            // Key 1: ModifiedDate must match after trimming, with case ignored.
                            // For example, a search with ModifiedDate set and ModifiedTime blank
                            // returns every record from that date.
                            if (tempCommonObject.ModifiedDate.Trim().ToUpper() == commonObject.ModifiedDate.Trim().ToUpper())
                            {
                                // A non-blank ModifiedTime narrows the result to that time, and
                                // the first record with another time ends the list.
                                if ((tempCommonObject.ModifiedTime.Trim().ToUpper() != commonObject.ModifiedTime.Trim().ToUpper()) && (string.IsNullOrEmpty(commonObject.ModifiedTime.Trim()) == false))
                                {
                                    recordDataMatches = false;
                                    break;
                                }
                                retVal.Add(GetRecordData()); // INT-1476
                            }
                            else
                            {
                                recordDataMatches = false;
                            }
                            break;

                        default:
                            // Key numbers other than -1, 0 and 1 are rejected here, but only once
                            // a first record has been read.
                            throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber.ToString() + "]");
                    }
                }

                // Next Record
                if (keyNumber == -1)
                {
                    // For key -1 the next record is read the same way the first was, without a key
                    // number.
                    this._btrStatus = this._datFile.GetNext();
                }
                else
                {
                    // For other keys the scan steps forward along the key the search was made on.
                    this._btrStatus = this._datFile.GetNext(keyNumber);
                }
            }
            return retVal;
        }

        //
        // SUMMARY
        // Get Next (Btrieve = GetNext).
        //
        // DESCRIPTION:
        // Gets the next occurance of a record with specified within a key supplied by the user.
        //
        // PARAMETERS:
        // commonObject = Record to search based on.  If properly returned, this object is synchronized with the record data.
        // keyNumber = Key number to access in the dat file.
        //
        // RETURN: File Status.
        //
        // REVISION NOS:
        // INT-1888
        public BtrStatus GetNext(ref PContact commonObject, short keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
        }

        //
        // SUMMARY
        // Get Previous (Btrieve = GetPrevious).
        //
        // DESCRIPTION:
        // Gets the previous occurance of a record with specified within a key supplied by the user.
        //
        // PARAMETERS:
        // commonObject = Record to search based on.  If properly returned, this object is synchronized with the record data.
        // keyNumber = Key number to access in the dat file.
        //
        // RETURN: File Status.
        //
        // REVISION NOS:
        // INT-1888
        public BtrStatus GetPrevious(ref PContact commonObject, short keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
        }

        //
        // SUMMARY
        // Go To Bookmark.
        //
        // DESCRIPTION:
        // Retrieves the record at the currrent bookmark position.
        //
        // RETURN: File Status.
        //
        // REVISION NOS:
        // INT-2021
        public BtrStatus GoToBookMark(ref PContact commonObject)
        {
            // No bookmark is set, so the file is not touched and commonObject is left as it was.
            if (this._datFile.BookmarkIsSet == true)
            {
                // The bookmark and the key it was taken on are both passed, so reading continues
                // in that key's order.
                this._btrStatus = this._datFile.GetDirect(this._datFile.Bookmark, this._datFile.BookmarkKey);

                if (this._btrStatus == BtrStatus.NoError)
                {
                    commonObject.tRecBuffer = this._datFile.Record.ValueRaw;
                }
                else
                {
                    // On a failed read the object is cleared, the same as after a failed get.
                    commonObject.tClearRec();
                }
                return this._btrStatus;
            }
            else
            {
                // The missing bookmark is reported as WasPositionedDeleted, so callers treat it
                // like a lost position.
                this._btrStatus = BtrStatus.WasPositionedDeleted;
                return this._btrStatus;
            }
        }

        //
        // SUMMARY
        // Step First.
        //
        // DESCRIPTION:
        // Gets the first record in the dat file.
        //
        // RETURN: File Status.
        //
        // REVISION NOS:
        // INT-1989
        public BtrStatus StepFirst(ref PContact commonObject)
        {
            // Step operations walk the file in physical order and ignore any key, so the buffer
            // contents do not choose the record.
            return this.ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject);
        }

        //
        // SUMMARY
        // Step Last.
        //
        // DESCRIPTION:
        // Gets the last record in the dat file.
        //
        // RETURN: File Status.
        //
        // REVISION NOS:
        // INT-1989
        public BtrStatus StepLast(ref PContact commonObject)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject);
        }

        // SUMMARY
        // Step Next.
        //
        // DESCRIPTION:
        // Gets the next (sync) record in the dat file.
        //
        // RETURN: File Status.
        //
        // REVISION NOS:
        // INT-1989
        public BtrStatus StepNext(ref PContact commonObject)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject);
        }

        //
        // SUMMARY
        // Step Previous.
        //
        // DESCRIPTION:
        // Gets the previous record in the dat file.
        //
        // RETURN: File Status.
        //
        // REVISION NOS:
        // INT-1989
        public BtrStatus StepPrevious(ref PContact commonObject)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject);
        }

        //
        // SUMMARY
        // Gets the Record data in the current BDatFile object.
        //
        // DESCRIPTION:
        // This method will get the current record data and pass them into the appropriate PContact class variables.
        // In order to make sure you get what you want, please call the GetFirst, GetNext, GetEqual or Get  methods prior to calling this method.
        //
        // RETURN: CommonObject containing the record data from the current BDatFile object.
        //
        // REVISION NOS:
        // INT-1476
        private PContact GetRecordData()
        {
            PContact commonObject = new PContact();
            commonObject.tRecBuffer = this._datFile.Record.ValueRaw;

            return commonObject;
        }

        //
        // SUMMARY
        // Execute get operation.
        //
        // DESCRIPTION:
        // This method will execute a Btrieve get operation on the data file.
        // If successful it will automatically populate the referenced common class with the settings from the file record.
        // If unsuccessful it will clear the common class using the common class' ClearRec method.
        //
        // RETURN: File Status.
        //
        // REVISION NOS:
        // INT-1476
        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref PContact commonObject, short keyNumber = 0)
        {
            // Keyed gets read their search value from the file's record buffer, so the caller's
            // buffer must be copied in before the operation runs.
            this._datFile.Record.ValueRaw = commonObject.tRecBuffer; // Set Key Value

            // Every caller passes one of the codes listed here.
            switch (operation)
            {
                case BtrOpCode.GetEqual:
                    this._btrStatus = this._datFile.GetEqual(keyNumber);
                    break;
                case BtrOpCode.GetFirst:
                    this._btrStatus = this._datFile.GetFirst(keyNumber);
                    break;
                case BtrOpCode.GetGreater:
                    this._btrStatus = this._datFile.GetGreater(keyNumber);
                    break;
                case BtrOpCode.GetGreaterOrEqual:
                    this._btrStatus = this._datFile.GetGreaterOrEqual(keyNumber);
                    break;
                case BtrOpCode.GetLast:
                    this._btrStatus = this._datFile.GetLast(keyNumber);
                    break;
                case BtrOpCode.GetLess:
                    this._btrStatus = this._datFile.GetLess(keyNumber);
                    break;
                case BtrOpCode.GetLessOrEqual:
                    this._btrStatus = this._datFile.GetLessOrEqual(keyNumber);
                    break;
                case BtrOpCode.GetNext:
                    this._btrStatus = this._datFile.GetNext(keyNumber);
                    break;
                case BtrOpCode.GetPrevious:
                    this._btrStatus = this._datFile.GetPrevious(keyNumber);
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

            // On success the caller's object takes on the full stored record, not just the key
            // fields it supplied.
            if (this._btrStatus == BtrStatus.NoError)
            {
                commonObject.tRecBuffer = this._datFile.Record.ValueRaw; // Get data from file
            }
            else
            {
                // On failure the caller's object is cleared, so the search values the caller set
                // are lost too.
                commonObject.tClearRec();
            }
            return this._btrStatus;
        }


        //
        // Delete
        //

        //
        // SUMMARY
        // Deletes an object from the database by searching by the record in the commonObject.
        //
        // DESCRIPTION:
        // Deletes an object that matchest the same key specified in the commonObject.
        //
        // BACKWARD COMPATIBILITY:
        //  -> Replaces following MyLogic class method(s) : DeleteXxxxX() - TRUE/FALSE
        //
        // PARAMETERS:
        // commonObject = Record to search based on.  If properly returned, this object is synchronized with the record data.
        // keyNumber = Key number to access in the dat file.
        //
        // RETURN: Status of the operation (TRUE or FALSE).
        //
        // EXCEPTIONS:
        // System.IO.IOException
        // QuaveVik.Zalvero.Database.RecordLockedException
        //
        // REVISION NOS:
        // INT-2162
        public bool Delete(PContact commonObject, short keyNumber = 0)
        {
            // Exists leaves the file on the matching record, and the delete runs right after it on
            // that position. A record not found returns false without any delete.
            if (Exists(ref commonObject, keyNumber) == true)
            {
                // The record that is removed is the one Exists read, not what was passed in.
                // commonObject now holds that stored record.
                this._btrStatus = base.DeleteLast();
                return this._btrStatus == BtrStatus.NoError;
            }

            return false;
        }



        //
        // Insert 
        //

        //
        // SUMMARY
        // Insert.
        //
        // DESCRIPTION:
        // Inserts a new blank record on the database from the object supplied..
        //
        // NOTE: Be sure to call the AutoNumber method to generate a BUIN value if required.
        //
        // BACKWARD COMPATIBILITY:
        //  -> Replaces following MyLogic class method(s) : InsertXxxxX() - TRUE/FALSE
        //
        // PARAMETERS:
        // commonObject = Record to save based on.  If properly returned, this object is synchronized with the record data.
        //
        // RETURN: File Status.
        //
        // REVISION NOS:
        // INT-1889
        public BtrStatus Insert(ref PContact commonObject)
        {
            // The whole buffer is written as the new record. Unlike the gets, a failed insert
            // leaves commonObject unchanged.
            this._datFile.Record.ValueRaw = commonObject.tRecBuffer;
            this._btrStatus = this._datFile.InsertRecord();

            if (this._btrStatus == BtrStatus.NoError)
            {
                // The buffer is copied back so the caller sees the record as the file layer left
                // it after the write.
                commonObject.tRecBuffer = this._datFile.Record.ValueRaw;
            }
            return this._btrStatus;
        }

        //
        // SUMMARY
        // Inserts or updates an object from the database by searching by the record in the commonObject.
        //
        // DESCRIPTION:
        // Inserts a new blank record on the database from the objeect supplied.
        //
        // BACKWARD COMPATIBILITY:
        //  -> Replaces following MyLogic class method(s) : InsertXxxxX() - TRUE/FALSE
        //
        // PARAMETERS:
        // commonObject = Record to save based on.  If properly returned, this object is synchronized with the record data.
        // keyNumber = Key number to access in the dat file.
        //
        // RETURN: Status of the operation (TRUE or FALSE).
        //
        // EXCEPTIONS:
        // System.IO.IOException
        // QuaveVik.Zalvero.Database.RecordLockedException
        //
        // REVISION NOS:
        // INT-2162
        public bool InsertOrUpdate(PContact commonObject, short keyNumber = 0)
        {
            // The copy has to be made before Exists runs. Exists overwrites commonObject on a hit
            // and clears it on a miss, and the caller's values are then written from this copy.
            PContact tempCommonObject = new PContact();
            tempCommonObject.tRecBuffer = commonObject.tRecBuffer;

            // On a hit, the Exists lookup is what positions the file for Update. The result is a
            // bare true or false, so the failing status can only be read from _btrStatus.
            return Exists(ref commonObject, keyNumber) ? Update(ref tempCommonObject) == BtrStatus.NoError : Insert(ref tempCommonObject) == BtrStatus.NoError;
        }



        //
        // Set/Save
        //

        //
        // SUMMARY
        // Save and Lock Record (Set) with file multi-locking protection.
        //
        // DESCRIPTION:
        // Updates/Inserts the file record with specified record in key buffer of supplied BDatFile object
        // In addition this method, will put a record lock on the record it is saving/updating if it is inserting a new record.  This prevents
        // things like Insert Personnel Assignment Forms (PAF) from happening by two people.
        //
        // MULTI-LOCK:
        // Multipress locking protection will keep a device from updating / saving a file record.  Other applications will not be effected.
        //
        // PARAMETERS:
        // commonObject = Record to save based on.  If properly returned, this object is synchronized with the record data.
        // keyNumber = Key number to access in the dat file.
        //
        // RETURN: File Status.
        //
        // REVISION NOS:
        // INT-1892
        public BtrStatus SaveAndLockMulti(PContact commonObject, short keyNumber = 0)
        {
            // The lock is placed only when this call ends up inserting. An update takes no lock.
            return this.Save(commonObject, keyNumber, BtrOpCode.LockMultiRecord);
        }

        //
        // SUMMARY
        // Save and Lock Record (Set) with file single-locking protection.
        //
        // DESCRIPTION:
        // Updates/Inserts the file record with specified record in key buffer of supplied BDatFile object
        // In addition this method, will put a record lock on the record it is saving/updating if it is inserting a new record.  This prevents
        // things like Insert Personnel Assignment Forms (PAF) from happening by two people.
        //
        // SINGLE-LOCK:
        // Singlepress locking protection will keep other applications on the device from updating / saving a file record as well.
        //
        // NOTE: Be sure to use this method when creating new master records (i.e.: new master agency, new master police beat, new master unit).
        // Master Locking users this method so that other users with the same permissions don't create a record with the same unique key (within seconds of the first user).
        //
        // PARAMETERS:
        // commonObject = Record to save based on.  If properly returned, this object is synchronized with the record data.
        // keyNumber = Key number to access in the dat file.
        //
        // RETURN: File Status.
        //
        // REVISION NOS:
        // INT-1893
        public BtrStatus SaveAndLockSingle(PContact commonObject, short keyNumber = 0)
        {
            // The single-record lock is placed only after a new record has been inserted.
            return this.Save(commonObject, keyNumber, BtrOpCode.LockSingleRecord);
        }



        //
        // Update
        //

        //
        // SUMMARY
        // Update.
        //
        // DESCRIPTION:
        // Updates an existing file record with specified record in key buffer of supplied BDatFile object.
        //
        // NOTE: The dat file MUST BE PRELOCKED in multi-user mode using the BDatFileLockMulti or BDatFileLockSingle methods prior to call this.
        //
        // BACKWARD COMPATIBILITY:
        //  -> Replaces following MyLogic class method(s) : UpdateXxxxX() - TRUE/FALSE
        //
        // PARAMETERS:
        // commonObject = Record to save based on.  If properly returned, this object is synchronized with the record data.
        //
        // RETURN: File Status.
        //
        // REVISION NOS:
        // INT-1891
        public BtrStatus Update(ref PContact commonObject)
        {
            // The update acts on the record the file is currently positioned on, so a get or lock
            // on that record must come first.
            this._datFile.Record.ValueRaw = commonObject.tRecBuffer;
            this._btrStatus = this._datFile.UpdateRecord();

            if (this._btrStatus == BtrStatus.NoError)
            {
                // If the update fails, commonObject keeps the caller's values.
                commonObject.tRecBuffer = this._datFile.Record.ValueRaw;
            }
            return this._btrStatus;
        }





        //
        // SUMMARY
        // Save (Set).
        //
        // DESCRIPTION:
        // Updates an existing file record with specified record in key buffer of supplied PContact object.
        // If the record is not found then it inserts it into the data file.
        //
        // BACKWARD COMPATIBILITY:
        //  -> Replaces following MyLogic class method(s) : InsertOrUpdateXxxxX() - TRUE/FALSE
        //
        // PARAMETERS:
        // commonObject = Record to save based on.  If properly returned, this object is synchronized with the record data.
        // keyNumber = Key number to access in the dat file.
        // lockType = How to handle record locking when inserting the record.
        //
        // RETURN: File Status.
        //
        // EXCEPTIONS:
        // ArgumentOutOfRangeException
        //
        // REVISION NOS:
        // INT-1890
        private BtrStatus Save(PContact commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.None)
        {
            // INT-2052
            // Parameter Validation
            if (lockType != BtrOpCode.None && lockType != BtrOpCode.LockSingleRecord && lockType != BtrOpCode.LockMultiRecord) { throw new ArgumentOutOfRangeException("lockType"); }

            // Save does not look the record up itself. It decides from the status left by the
            // previous operation on this instance. NoError means update; anything else means
            // insert.
            this._datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // A successful get, lock or earlier save of this same record must therefore come right
            // before Save, or the record is inserted instead.
            if (this._btrStatus == BtrStatus.NoError)
            {
                this._btrStatus = this._datFile.UpdateRecord();
            }
            else
            {
                // The insert also runs when the earlier failure had nothing to do with this
                // record.
                this._btrStatus = this._datFile.InsertRecord();

                // Locking happens only after a successful insert. A lock failure can throw
                // RecordLockedException even though the new record is already stored.
                if (this._btrStatus == BtrStatus.NoError) // INT-1892
                {
                    // Each lock method overwrites _btrStatus, so after an insert with a lock the
                    // status returned is the lock's status, not the insert's. With BtrOpCode.None
                    // no lock is taken.
                    switch (lockType)
                    {
                        case BtrOpCode.LockSingleRecord:
                            this.LockSingleRecord(ref commonObject, keyNumber);
                            break;

                        case BtrOpCode.LockMultiRecord:
                            this.LockMultiRecord(ref commonObject, keyNumber);
                            break;
                    }
                }
            }
            return this._btrStatus;
        }



        //
        // Record Locking
        //

        //
        // SUMMARY
        // Locks Multi Record.
        //
        // DESCRIPTION:
        //This method locks a single record in a DAT file so other users can not update it.
        //
        // BACKWARD COMPATIBILITY:
        //  -> Replaces following MyLogic class method(s) : LockXxxxXMulti() - TRUE/FALSE
        //
        // PARAMETERS:
        // commonObject = Record to lock based on.  If properly returned, this object is synchronized with the record data from the dat file.
        // 
        //
        // RETURN: True if the lock occurred.
        //
        // EXCEPTIONS:
        // QuaveVik.Zalvero.Database.RecordLockedException
        //
        // REVISION NOS:
        // INT-1152
        public bool LockMultiRecord(ref PContact commonObject, short keyNumber)
        {
            // The caller's buffer supplies the key of the record to lock.
            this._datFile.Record.ValueRaw = commonObject.tRecBuffer;
            this._btrStatus = this._datFile.LockMultiRecord(keyNumber);
            // The buffer is copied back whatever the status, so after a failed lock commonObject
            // may hold whatever the file record buffer now contains.
            commonObject.tRecBuffer = this._datFile.Record.ValueRaw;

            // Contention raises an exception. Any other failure only returns false.
            if (base.RecordWasLocked == true)
            {
                // INT-1827
                throw new RecordLockedException ("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }

            // The status stays in _btrStatus, and Save returns it after an insert.
            return this._btrStatus == BtrStatus.NoError;
        }

        //
        // SUMMARY
        // Locks Single Record.
        //
        // DESCRIPTION:
        // This method single locks a record file to prevent other users from accessing it.
        //
        // BACKWARD COMPATIBILITY:
        //  -> Replaces following MyLogic class method(s) : LockXxxxXMulti() - TRUE/FALSE
        //
        // PARAMETERS:
        // commonObject = Record to lock based on.  If properly returned, this object is synchronized with the record data from the dat file.
        // 
        //
        // RETURN: True if the lock occurred.
        //
        // EXCEPTIONS:
        // QuaveVik.Zalvero.Database.RecordLockedException
        //
        // REVISION NOS:
        // INT-1150
        public bool LockSingleRecord(ref PContact commonObject, short keyNumber)
        {
            // Same order as the multi lock: load the key, lock, then copy the file buffer back
            // before checking.
            this._datFile.Record.ValueRaw = commonObject.tRecBuffer;
            this._btrStatus = this._datFile.LockSingleRecord(keyNumber);
            commonObject.tRecBuffer = this._datFile.Record.ValueRaw;

            // The lock was held elsewhere, so the call throws instead of returning false.
            if (base.RecordWasLocked == true)
            {
                // INT-1827
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }

            return this._btrStatus == BtrStatus.NoError;
        }
    }
}
