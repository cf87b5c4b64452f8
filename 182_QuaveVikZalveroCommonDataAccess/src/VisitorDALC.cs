using System;
using System.Collections.Generic;
using System.IO;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Database;

namespace QuaveVik.Zalvero.Common.DataAccess
{
    /// <summary>
    /// Every operation records its status in _btrStatus and moves the one file position, so the
    /// order of calls on one instance decides which record Update, Delete and Save act on.
    /// </summary>
    public class VisitorDALC : _BaseDALC
    {
        #region Constructor Logic

        /// <summary>
        /// Opens no file; OpenFile must be called before any read, write or lock.
        /// </summary>
        public VisitorDALC()
            : base()
        { }

        /// <summary>
        /// Initialize the Btrieve connection
        /// </summary>
        public VisitorDALC(string datFileName, string userId=" ", bool enableTimestamp=true, BtrFileMode accessMode=BtrFileMode.Normal, int cacheTimeout=-1, string systemId=" ")
            : base()
        {
            //  Open the Btrieve connection.
            OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);

            // Only a successful open returns. A missing file throws FileNotFoundException and
            // every other status throws IOException naming the status, so no instance is handed
            // out after a failed open.
            switch (_btrStatus)
            {
                case BtrStatus.Success:
                    return;
                case BtrStatus.FileNotFound:
                    throw new FileNotFoundException("Could not find DAT file.", datFileName);
                default:
                    throw new IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus.ToString() + "'");
            }
        }

        /// <summary>
        /// Specify parameters to open the BTrieve file.
        /// </summary>
        /// <param name="datFileName">Name of the AppData file to open.</param>
        /// <param name="accessMode">Mode to open file, Normal, Readonly, Accelerated.</param>
        /// <param name="cacheTimeout">Seconds to hold in timeout.</param>
        /// <param name="enableTimestamp">Does the table uses a timestamp?</param>
        /// <param name="userId">Who is using the file?</param>
        /// <param name="systemId">System the user is on.</param>
        public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, bool enableTimestamp = true, string userId = " ", string systemId = " ")
        {
            // The status is both returned and stored in _btrStatus, which the constructor's switch
            // reads right after this call.
            _btrStatus = base.OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId, 334, 342, 346, -1, 353, 361, 57, -1);
            return this._btrStatus;
        }

        #endregion // Constructor Logic

        #region Btrieve Get Methods

        #region De-Serialization

        /// <summary>
        /// Reads whatever the file's record buffer holds, so it is only meaningful right after a
        /// successful read has positioned the file.
        /// </summary>
        private Visitor GetRecordData()
        {
            //  Get the data contained within the buffer.
            Visitor objTemp = new Visitor();
            //  De-Serialize the data.
            objTemp.tRecBuffer = this._datFile.Record.ValueRaw;

            return objTemp;
        } //  End Method GetRecordData

        #endregion // De-Serialization

        #region Get Operation Methods

        /// <summary>
        /// Executes a Btrieve GET operation.
        /// </summary>
        /// <remarks>
        /// This method centralizes the Btrieve GET operations to a single location.
        /// If a new GET operation is required for this data partition, this method should be called to
        /// ensure proper tracking of the activity.
        /// </remarks>
        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref Visitor commonObject, Int16 keyNumber = 0)
        {
            //  Copy the values to the Btrieve record.
            this._datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // The record buffer is loaded first because the keyed operations take their search
            // values from it. An opcode not listed below makes no call, and the status left by the
            // previous operation then decides the result and whether the object is refilled or
            // cleared.
            switch (operation)
            {
                //  EQUAL == Get a record matching the search criteria in the Btrieve buffer.    
                case BtrOpCode.GetEqual:
                    {
                        _btrStatus = _datFile.GetEqual(keyNumber);
                        break;
                    }

                //  FIRST == Get the first record in the file.
                case BtrOpCode.GetFirst:
                    {
                        _btrStatus = _datFile.GetFirst(keyNumber);
                        break;
                    }

                //  GREATER == Get the first record greater than the values contained within the Btrieve buffer.
                case BtrOpCode.GetGreater:
                    {
                        _btrStatus = _datFile.GetGreater(keyNumber);
                        break;
                    }

                //  GREATER OR EQUAL == Get the first record equal to or greater than the values contained within the Btrieve buffer.
                case BtrOpCode.GetGreaterOrEqual:
                    {
                        _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
                        break;
                    }

                //  LAST == Get the last record in the file.
                case BtrOpCode.GetLast:
                    {
                        _btrStatus = _datFile.GetLast(keyNumber);
                        break;
                    }

                //  LESS == Get the first record less than the values contained within the Btrieve buffer.
                case BtrOpCode.GetLess:
                    {
                        _btrStatus = _datFile.GetLess(keyNumber);
                        break;
                    }

                //  LESS OR EQUAL == Get the first record equal to or less than the values contained within the Btrieve buffer.
                case BtrOpCode.GetLessOrEqual:
                    {
                        _btrStatus = _datFile.GetLessOrEqual(keyNumber);
                        break;
                    }

                //  NEXT == Get the record immediately after the current Btrieve position.
                case BtrOpCode.GetNext:
                    {
                        _btrStatus = _datFile.GetNext(keyNumber);
                        break;
                    }

                //  PREVIOUS == Get the record immediately before the current Btrieve position.
                case BtrOpCode.GetPrevious:
                    {
                        _btrStatus = _datFile.GetPrevious(keyNumber);
                        break;
                    }

                //  STEP - FIRST == Get the first record in the file.
                case BtrOpCode.StepFirst:
                    {
                        // The step operations take no key, so keyNumber is ignored for them.
                        _btrStatus = _datFile.StepFirst();
                        break;
                    }

                //  STEP - LAST == Get the last record in the file.
                case BtrOpCode.StepLast:
                    {
                        _btrStatus = _datFile.StepLast();
                        break;
                    }

                //  STEP - NEXT == Get the next record, based on physical ordering.
                case BtrOpCode.StepNext:
                    {
                        _btrStatus = _datFile.StepNext();
                        break;
                    }

                //  STEP - PREVIOUS == Get the previous record, based on physical ordering.
                case BtrOpCode.StepPrevious:
                    {
                        _btrStatus = _datFile.StepPrevious();
                        break;
                    }
            } //  End switch

            //  No errors.. so
            if (_btrStatus == BtrStatus.Success)
            {
                //  pull back in the bytes.
                commonObject.tRecBuffer = this._datFile.Record.ValueRaw;
            }
            else
            {
                //  Clear the values so they don't get re-used
                commonObject.tClearRec();
            }

            // On failure the object has already been cleared, so a caller that retries must set
            // its key values again.
            return _btrStatus;
        }

        #endregion // Get Operation Methods

        #region Get Methods

        /// <summary>
        ///  Checks whether a record matching the key exists.
        /// </summary>
        /// <param name="commonObject">variable to fill out and return</param>
        /// <param name="keyNumber">key number of the index to use to get the variable</param>
        /// <returns>boolean indicating success or failure</returns>
        public Boolean Exists(ref Visitor commonObject, Int16 keyNumber = 0)
        {
            // This is not a read-only check. Through Get and GetEqual the passed object is
            // replaced by the stored record on a match and cleared on a miss, so key values put in
            // it are gone after a failed check.
            return Get(ref commonObject, keyNumber);
        }

        /// <summary>
        /// Get a record of the key number specified, and return whether or not it was successful
        /// </summary>
        public Boolean Get(ref Visitor commonObject, Int16 keyNumber = 0)
        {
            BtrStatus status = BtrStatus.Success;

            //  Find out if it already exists
            status = GetEqual(ref commonObject, keyNumber);

            if (status == BtrStatus.Success) { return true; }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Retrieves a record by indexed period position.
        /// </summary>
        /// <returns>flag indicating success.</returns>
        public BtrStatus GetEqual(ref Visitor commonObject, Int16 keyNumber = 0)
        {
            return (ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber));
        }


        /// <summary>
        /// Returns the first indexed position of a file.
        /// </summary>
        /// <returns>flag indicating success.</returns>
        public BtrStatus GetFirst(ref Visitor commonObject, Int16 keyNumber = 0)
        {
            return (ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber));
        }


        /// <summary>
        /// Retrieves a record greater than key value specified in buffer by indexed period position.
        /// </summary>
        /// <returns>flag indicating success.</returns>
        public BtrStatus GetGreater(ref Visitor commonObject, Int16 keyNumber = 0)
        {
            return (ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber));
        }


        /// <summary>
        /// Get greater or equal.
        /// </summary>
        /// <returns>flag indicating success.</returns>
        public BtrStatus GetGreaterOrEqual(ref Visitor commonObject, Int16 keyNumber = 0)
        {
            return (ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber));
        }


        /// <summary>
        /// Get last.
        /// </summary>
        /// <returns>flag indicating success.</returns>
        public BtrStatus GetLast(ref Visitor commonObject, Int16 keyNumber = 0)
        {
            return (ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber));
        }


        /// <summary>
        /// Retrieves a record less than key value specified in buffer by indexed period position.
        /// </summary>
        /// <returns>flag indicating success.</returns>
        public BtrStatus GetLess(ref Visitor commonObject, Int16 keyNumber = 0)
        {
            return (ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber));
        }


        /// <summary>
        /// Get less or equal.
        /// </summary>
        /// <returns>flag indicating success.</returns>
        public BtrStatus GetLessOrEqual(ref Visitor commonObject, Int16 keyNumber = 0)
        {
            return (ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber));
        }


        /// <summary>
        /// Returns a list of all the items in this file
        /// </summary>
        /// <param name="commonObject">Object serving as criteria, if applicable</param>
        /// <param name="keyNumber">Int16, indicates what key number to search</param>
        /// <returns>List of Visitors that match the specified criteria.</returns>
        public List<Visitor> GetList(Visitor commonObject, Int16 keyNumber)
        {
            // -1 is the only negative key accepted. It lists every record in the order GetFirst()
            // starts with and needs no criteria object; keys 0 to 5 need a non-null commonObject.
            if (keyNumber < -1) { throw new System.ArgumentOutOfRangeException("keyNumber"); }

            bool continueOperation = true;

            List<Visitor> results = new List<Visitor>();

            //  Start at the beginning of the requested key selection.
            if (keyNumber == -1)
            {
                _btrStatus = _datFile.GetFirst();
            }
            else
            {
                if (commonObject == null) { throw new System.ArgumentNullException("commonObject"); }
                _datFile.Record.ValueRaw = commonObject.tRecBuffer;
                // The scan starts at the first entry not below the criteria on the chosen key and
                // stops at the first entry whose key field differs, which relies on the index
                // keeping equal values together. Comparisons ignore surrounding spaces and letter
                // case.
                _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
            }

            // Any status other than Success, including running past the last record, ends the scan
            // and returns what was collected so far.
            while (_btrStatus == BtrStatus.Success && continueOperation)
            {
                using (Visitor objTemp = new Visitor())
                {
                    // objTemp holds the current record only for the comparison; the copy added to
                    // the list comes from GetRecordData.
                    objTemp.tRecBuffer = _datFile.Record.ValueRaw;

                    // A key number above 5 throws only once a record has been read. When the file
                    // is empty, or nothing lies at or beyond the criteria, the empty list is
                    // returned without an error.
                    switch (keyNumber)
                    {
                        case -1:
                            results.Add(GetRecordData());
                            break;

                        case 0:
                            if (objTemp.VisitorNum.Trim().ToUpper() == commonObject.VisitorNum.Trim().ToUpper())
                            {
                                results.Add(GetRecordData());
                            }
                            else
                            {
                                continueOperation = false;
                            }
                            break;

                        case 1:
                            if (objTemp.InBuildingYN.Trim().ToUpper() == commonObject.InBuildingYN.Trim().ToUpper())
                            {
                                results.Add(GetRecordData());
                            }
                            else
                            {
                                continueOperation = false;
                            }
                            break;

                        case 2:
                            if (objTemp.SSN.Trim().ToUpper() == commonObject.SSN.Trim().ToUpper())
                            {
                                results.Add(GetRecordData());
                            }
                            else
                            {
                                continueOperation = false;
                            }
                            break;

                        case 3:
                            if (objTemp.SignInDate.Trim().ToUpper() == commonObject.SignInDate.Trim().ToUpper())
                            {
                                results.Add(GetRecordData());
                            }
                            else
                            {
                                continueOperation = false;
                            }
                            break;

                        case 4:
                            if (objTemp.JailNum.Trim().ToUpper() == commonObject.JailNum.Trim().ToUpper())
                            {
                                results.Add(GetRecordData());
                            }
                            else
                            {
                                continueOperation = false;
                            }
                            break;

                        case 5:
                            // Troop must match. A barracks or sign-in date left blank in the
                            // criteria matches any value; a filled one must match too. The first
                            // record of the troop that differs ends the whole scan rather than
                            // being skipped.
                            if (objTemp.Troop.Trim().ToUpper() == commonObject.Troop.Trim().ToUpper())
                            {
                                if(objTemp.Barracks.Trim().ToUpper() != commonObject.Barracks.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.Barracks.Trim()))
                                {
                                    continueOperation = false;
                                    // This break leaves the switch, not the loop. The loop still
                                    // reads the next entry and then ends because continueOperation
                                    // is false.
                                    break;
                                }
                                if(objTemp.SignInDate.Trim().ToUpper() != commonObject.SignInDate.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.SignInDate.Trim()))
                                {
                                    continueOperation = false;
                                    break;
                                }
                                results.Add(GetRecordData());
                            }
                            else
                            {
                                continueOperation = false;
                            }
                            break;

                        default:
                            throw new System.ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber.ToString() + "]");
                    } //  End switch(keyNumber)
                } //  End using()

                // Key -1 steps with the no-key GetNext to stay on the ordering that GetFirst()
                // started.
                if (keyNumber == -1)
                {
                    _btrStatus = _datFile.GetNext();
                }
                else
                {
                    _btrStatus = _datFile.GetNext(keyNumber);
                }
            }

            return results;
        }

        /// <summary>
        /// Get next.
        /// </summary>
        /// <returns>flag indicating success.</returns>
        public BtrStatus GetNext(ref Visitor commonObject, Int16 keyNumber = 0)
        {
            return (ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber));
        }


        /// <summary>
        /// Returns the previous record in the table.
        /// </summary>
        /// <returns>flag indicating success.</returns>
        public BtrStatus GetPrevious(ref Visitor commonObject, Int16 keyNumber = 0)
        {
            return (ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber));
        }


        /// <summary>
        /// Without a bookmark the result is PositionError, and commonObject is left as it was,
        /// neither refilled nor cleared.
        /// </summary>
        public BtrStatus GoToBookMark(ref Visitor commonObject)
        {
            //  Get the record if the bookmark is defined.
            if (_datFile.BookmarkIsSet)
            {
                //  Get the record at the specified location.
                _btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);

                // The record is found from the stored bookmark and its key, not from the values in
                // the object's buffer.
                if (_btrStatus == BtrStatus.Success)
                {
                    //  pull back in the bytes.
                    commonObject.tRecBuffer = this._datFile.Record.ValueRaw;
                }
                else
                {
                    //  Clear the values so they don't leave remanents.
                    commonObject.tClearRec();
                }
            } //  End if(_datFile.BookmarkIsSet)
            else
            {
                //  Indicate the record was not identified.
                this._btrStatus = BtrStatus.PositionError;
            } //  End else

            return _btrStatus;
        } //  End Method GoToBookMark()


        /// <summary>
        /// Retrieves the first step of a file based on physical ordering.
        /// </summary>
        /// <returns>flag indicating success.</returns>
        public BtrStatus StepFirst(ref Visitor commonObject)
        {
            return (ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject));
        }


        /// <summary>
        /// Retrieves the last record of a file based on physical ordering.
        /// </summary>
        /// <returns>flag indicating success.</returns>
        public BtrStatus StepLast(ref Visitor commonObject)
        {
            return (ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject));
        }


        /// <summary>
        /// Retrieves the next step of a file based on physical ordering.
        /// </summary>
        /// <returns>flag indicating success.</returns>
        public BtrStatus StepNext(ref Visitor commonObject)
        {
            return (ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject));
        }


        /// <summary>
        /// Retrieves the previous step of a file based on physical ordering.
        /// </summary>
        /// <returns>flag indicating success.</returns>
        public BtrStatus StepPrevious(ref Visitor commonObject)
        {
            return (ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject));
        }

        #endregion // Get Methods 

        #endregion // Btrieve Get Methods

        #region Btrieve Delete Methods

        public Boolean Delete(Visitor commonObject, Int16 keyNumber = 0)
        {
            //  If the record exists
            if (Exists(ref commonObject, keyNumber))
            {
                // Order matters here. Exists performs GetEqual, which positions the file on the
                // matching record, and DeleteLast then acts on that position. The caller's object
                // is overwritten with the found record, or cleared when there is no match.
                _btrStatus = DeleteLast();

                if (_btrStatus == BtrStatus.Success) { return true; }
                else { return false; }
            }
            else
            {
                //  Record did not exist
                return false;
            }
        }

        #endregion // Btrieve Delete Methods

        #region Btrieve Insert Methods

        /// <summary>
        /// Inserts the specified record into the data partition.
        /// </summary>
        public BtrStatus Insert(ref Visitor commonObject)
        {
            //  Copy the values to the Btrieve record.
            this._datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // On failure the caller's object keeps its own values; on success it is refilled from
            // the record buffer as it stands after the insert.
            _btrStatus = _datFile.InsertRecord();

            //  No errors
            if (_btrStatus == BtrStatus.Success)
            {
                //  Copy the number of bytes to the record.
                commonObject.tRecBuffer = this._datFile.Record.ValueRaw;
            } //  End if (_btrStatus == BtrStatus.Success)

            return _btrStatus;
        }

        #endregion // Btrieve Insert Methods        

        #region Helper Methods

        /// <summary>
        /// Checks for the existence of a record, then either updates or inserts the record.
        /// </summary>
        public Boolean InsertOrUpdate(Visitor commonObject, Int16 keyNumber = 0)
        {
            //  Clone the common object to protect it from being changed up the call stack.
            Visitor localCopy = new Visitor();
            // localCopy is filled before Exists runs. Exists then works on commonObject, not on
            // localCopy, so the caller's object receives the stored record on a match or is
            // cleared on a miss, while the write uses localCopy.
            localCopy.tRecBuffer = commonObject.tRecBuffer;

            //  Pass in the localized clone.
            if (Exists(ref commonObject, keyNumber))
            {
                // Update writes at the position the GetEqual inside Exists has just set, so any
                // Btrieve call placed between the two would change which record is written.
                return (Update(ref localCopy) == BtrStatus.Success);
            }
            else
            {
                return (Insert(ref localCopy) == BtrStatus.Success);
            }
        } //  End Method InsertOrUpdate()

        #endregion // Helper Methods

        #region Save and Lock Methods

        public BtrStatus SaveAndLockMulti(Visitor commonObject, Int16 keyNumber = 0)
        {
            return (Save(commonObject, keyNumber, BtrOpCode.MultiWait));
        }

        public BtrStatus SaveAndLockSingle(Visitor commonObject, Int16 keyNumber = 0)
        {
            return (Save(commonObject, keyNumber, BtrOpCode.SingleWait));
        }

        #endregion // Save and Lock Methods

        #region Btrieve Update Methods

        /// <summary>
        /// Updates the record currently locked by the object's cursor.
        /// </summary>
        /// <param name="commonObject">Object containing the data values to be updated.</param>
        /// <returns>flag indicating success.</returns>
        public BtrStatus Update(ref Visitor commonObject)
        {
            //  Copy the values to the Btrieve record.
            this._datFile.Record.ValueRaw = commonObject.tRecBuffer;

            //  Used the default key number for updates.
            _btrStatus = _datFile.UpdateRecord();

            //  No errors
            if (_btrStatus == BtrStatus.Success)
            {
                //  Copy the number of bytes to the record.
                commonObject.tRecBuffer = this._datFile.Record.ValueRaw;
            } //  End if (_btrStatus == BtrStatus.Success)

            // Update performs no search. It writes at the file's current position, so a successful
            // Get or lock on the same record must come first. On failure the object keeps its own
            // values.
            return _btrStatus;
        }

        #endregion // Btrieve Update Methods

        #region Protected Methods

        private BtrStatus Save(Visitor commonObject, Int16 keyNumber = 0, BtrOpCode lockType = BtrOpCode.InvalidOperation)
        {
            // InvalidOperation is the default and means save without a lock. Any opcode other than
            // the two wait modes is rejected before the record buffer is touched.
            if ((lockType != BtrOpCode.InvalidOperation) && (lockType != BtrOpCode.SingleWait) && (lockType != BtrOpCode.MultiWait))
            {
                throw new ArgumentOutOfRangeException("lockType");
            }

            //  Copy the values to the Btrieve record.
            this._datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // Save runs no search of its own. This branch reads the status left by whatever call
            // last ran on this instance. After a successful Get or Exists on the same record it
            // updates; after a failed one, or after any other failing call, it inserts.
            if (_btrStatus == BtrStatus.Success)
            {
                _btrStatus = _datFile.UpdateRecord();
            } //  End if (_btrStatus == BtrStatus.Success)
            else
            {
                //  Update was not needed, so perform the required insert.
                _btrStatus = _datFile.InsertRecord();

                //  Insert was successful.
                if (_btrStatus == BtrStatus.Success)
                {
                    // A lock is taken only after a new record is inserted; the update path returns
                    // without locking. The returned status is then the lock's, and a record held
                    // elsewhere raises RecordLockedException from inside Save.
                    switch (lockType)
                    {
                        case BtrOpCode.SingleWait:
                            {
                                LockSingleRecord(ref commonObject, keyNumber);
                                break;
                            }
                        case BtrOpCode.MultiWait:
                            {
                                LockMultiRecord(ref commonObject, keyNumber);
                                break;
                            }
                    }
                } //  End if (_btrStatus == BtrStatus.Success)
            } //  End else

            return _btrStatus;
        } //  End Method Save()

        #endregion // Protected Methods

        #region Btrieve Lock Methods

        /// <summary>
        ///  Locks Multi record for editing purposes.
        /// </summary>
        public Boolean LockMultiRecord(ref Visitor commonObject, Int16 keyNumber)
        {
            //  Copy the values to the Btrieve record.
            this._datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockMultiRecord(keyNumber);
            //  Copy the number of bytes to the record.
            commonObject.tRecBuffer = this._datFile.Record.ValueRaw;

            // When RecordWasLocked is set this throws instead of returning false; false is
            // returned only for other failures. The object's buffer is refilled from the record
            // buffer whatever the status.
            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", string.Empty, string.Empty, 0);
            }

            return (_btrStatus == BtrStatus.Success);
        }

        /// <summary>
        /// Locks Single record for saving purposes.
        /// </summary>
        public Boolean LockSingleRecord(ref Visitor commonObject, Int16 keyNumber)
        {
            //  Copy the values to the Btrieve record.
            this._datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockSingleRecord(keyNumber);
            //  Copy the number of bytes to the record.
            commonObject.tRecBuffer = this._datFile.Record.ValueRaw;

            // Same rule as the multi-record lock: a held record throws RecordLockedException, and
            // other failures return false.
            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", string.Empty, string.Empty, 0);
            }

            return (_btrStatus == BtrStatus.Success);
        }

        #endregion // Btrieve Lock Methods
    } //  End Class
} //  End Namespace
