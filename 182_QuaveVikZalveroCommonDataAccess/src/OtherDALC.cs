namespace QuaveVik.Zalvero.Common.DataAccess
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using QuaveVik.Zalvero.Common.Enumerations;
    using QuaveVik.Zalvero.Common.Objects;
	using QuaveVik.Zalvero.Database;

    /// <summary>
    /// Describes and provides methods for database data access layer that are specific to the <see cref="Other" /> object.
    /// </summary>
    public class OtherDALC : _BaseDALC
    {
        #region "Construction / Finalization"
        /// <summary>
        /// Initializes a new instance of the <see cref="OtherDALC"/> class.
        /// </summary>
        public OtherDALC()
            : base()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="OtherDALC"/> class with the specified parameters.
        /// </summary>
        /// <param name="datFileName">Name of the DAT file.</param>
        /// <param name="userId">The user id.</param>
        /// <param name="enableTimestamp">If <c>true</c>, timestamp is updated.</param>
        /// <param name="accessMode">The Btrieve file access mode.</param>
        /// <param name="cacheTimeout">Amount of time to keep the DAT file open after use expired.</param>
        /// <param name="systemId">The system id.</param>
		public OtherDALC(
			string datFileName,
			string userId = " ",
			bool enableTimestamp = true,
			BtrFileMode accessMode = BtrFileMode.Normal,
			int cacheTimeout = -1,
			string systemId = " ")
			: base()
        {
            this.OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);

            // A failed open surfaces as an exception, so construction only completes when the open
            // returned NoError. FileNotFound becomes FileNotFoundException; any other status
            // becomes an IOException naming that status.
            if (_btrStatus != BtrStatus.NoError)
            {
                switch (_btrStatus)
                {
                    case BtrStatus.FileNotFound:
                        throw new FileNotFoundException("Could not find DAT file.", datFileName);

                    default:
                        throw new IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus.ToString() + "'");
                }
            }
        }
        #endregion

        #region "Public Methods"
        /// <summary>
        /// Opens the specified DAT file.  This method is intended to be used with the one object one file pattern.
        /// </summary>
        /// <param name="datFileName">The name of the DAT file name to open.</param>
        /// <param name="accessMode">The Btrieve access mode (Normal, SharedReadOnly, Accelerated, Read-Only).</param>
        /// <param name="cacheTimeout">The cache timeout</param>
        /// <param name="enableTimestamp">If true, enables record timestamping.</param>
        /// <param name="userId">The user id.</param>
        /// <param name="systemId">The system id.</param>
        /// <returns>Returns the Btrieve status code.</returns>
		public BtrStatus OpenFile(
			string datFileName,
			BtrFileMode accessMode = BtrFileMode.Normal,
			int cacheTimeout = -1,
			bool enableTimestamp = true,
			string userId = " ",
			string systemId = " ")
        {
            // The status is kept in _btrStatus as well as returned, so the constructor can inspect
            // it after the call.
            _btrStatus = OpenFile(
                datFileName,
                accessMode,
                cacheTimeout,
                enableTimestamp,
                userId,
                systemId,
                265,
                273,
                277,
                -1,
                284,
                292,
				296,
				-1);
            return _btrStatus;
        }
        #endregion

        #region "Btrieve Record Management Facade"
        /// <summary>
        /// Determines if a specified record exists.
        /// </summary>
        /// <param name="commonObject">The common object.</param>
        /// <param name="keyNumber">A primary or alternate index (key) number.</param>
        /// <returns>Returns <c>true</c> if the record exists; otherwise, <c>false</c>.</returns>
        public bool Exists(ref Other commonObject, Int16 keyNumber = 0)
        {
            // Exists is a full read. On success commonObject holds the stored record; on failure
            // it is cleared.
            return this.Get(ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets the record matching the specified value of the specified key.
        /// </summary>
        /// <param name="commonObject">The common object.</param>
        /// <param name="keyNumber">A primary or alternate index (key) number.</param>
        /// <returns>Returns <c>true</c> if the Btrieve returned no error; otherwise, <c>false</c>.</returns>
		public bool Get(ref Other commonObject, Int16 keyNumber = 0)
        {
            // Reduces the status to a flag; callers needing the reason for a failure should use
            // GetEqual.
            return this.GetEqual(ref commonObject, keyNumber) == BtrStatus.NoError;
        }

        /// <summary>
        /// Gets the record matching the specified value of the specified key.
        /// </summary>
        /// <param name="commonObject">The common object.</param>
        /// <param name="keyNumber">A primary or alternate index (key) number.</param>
        /// <returns>Returns Btrieve status code.</returns>
		public BtrStatus GetEqual(ref Other commonObject, Int16 keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets the first record of a specified key.
        /// </summary>
        /// <param name="commonObject">The common object.</param>
        /// <param name="keyNumber">A primary or alternate index (key) number.</param>
        /// <returns>Returns Btrieve status code.</returns>
		public BtrStatus GetFirst(ref Other commonObject, Int16 keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets the record matching the first value that is greater than the specified value of the specified key.
        /// </summary>
        /// <param name="commonObject">The common object.</param>
        /// <param name="keyNumber">A primary or alternate index (key) number.</param>
        /// <returns>Returns Btrieve status code.</returns>
		public BtrStatus GetGreater(ref Other commonObject, Int16 keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets the record matching the first value that is greater than or equal to the specified value of the
        /// specified key.
        /// </summary>
        /// <param name="commonObject">The common object.</param>
        /// <param name="keyNumber">A primary or alternate index (key) number.</param>
        /// <returns>Returns Btrieve status code.</returns>
		public BtrStatus GetGreaterOrEqual(ref Other commonObject, Int16 keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets the last record of a specified key.
        /// </summary>
        /// <param name="commonObject">The common object.</param>
        /// <param name="keyNumber">A primary or alternate index (key) number.</param>
        /// <returns>Returns Btrieve status code.</returns>
		public BtrStatus GetLast(ref Other commonObject, Int16 keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets the record matching the first value that is less than the specified value of the specified key.
        /// </summary>
        /// <param name="commonObject">The common object.</param>
        /// <param name="keyNumber">A primary or alternate index (key) number.</param>
        /// <returns>Returns Btrieve status code.</returns>
		public BtrStatus GetLess(ref Other commonObject, Int16 keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets the record matching the first value that is less than or equal to the specified value of the
        /// specified key.
        /// </summary>
        /// <param name="commonObject">The common object.</param>
        /// <param name="keyNumber">A primary or alternate index (key) number.</param>
        /// <returns>Returns Btrieve status code.</returns>
		public BtrStatus GetLessOrEqual(ref Other commonObject, Int16 keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets a list of referenced commonObjects based on search criteria.
        /// </summary>
        /// <param name="commonObject">The reference search data.</param>
        /// <param name="keyNumber">A primary or alternate index (key) number.</param>
        /// <returns>Returns a list of referenced commonObjects.</returns>
		public List<Other> GetList(Other commonObject, Int16 keyNumber)
		{
			// -1 is accepted as a whole-file scan and any other negative value is rejected.
			// Numbers above 5 pass this check.
			if (keyNumber < -1)
			{
				throw new ArgumentOutOfRangeException("keyNumber");
			}

			List<Other> returnValue = new List<Other>();
			bool referenceFound = true;

			// With -1, commonObject is never read and may be null. The scan starts from a keyless
			// GetFirst and returns every record.
			if (keyNumber == -1)
			{
				this._btrStatus = this._datFile.GetFirst();
			}
			else
			{
				if (commonObject == null)
				{
					throw new ArgumentNullException("commonObject");
				}

				// The search object's key fields set the start position: GetGreaterOrEqual lands
				// on the first record whose key is not below them.
				this._datFile.Record.ValueRaw = commonObject.tRecBuffer;
				this._btrStatus = this._datFile.GetGreaterOrEqual(keyNumber);
			}

			// Records come back in key order, so the walk stops at the first record whose leading
			// field no longer matches. It also stops at any status other than NoError, such as end
			// of file, and that status stays in _btrStatus after return.
			while (this._btrStatus == BtrStatus.NoError && referenceFound)
			{
				using (Other foundReference = new Common.Objects.Other())
				{
					// foundReference only serves to compare fields of the current record; the item
					// added to the list is built separately from the same buffer.
					foundReference.tRecBuffer = this._datFile.Record.ValueRaw;

					// A keyNumber above 5 throws only once a record has been read. If positioning
					// finds nothing, an empty list is returned instead.
					switch (keyNumber)
					{
						case -1:
							returnValue.Add(this.GetRecordData());

							break;

						case 0: // Case / Seq
							// Fields are compared trimmed and upper-cased, so padding and case
							// differences still match. Example: "ab12  " matches "AB12".
							if (foundReference.Casenum.Trim().ToUpper() == commonObject.Casenum.Trim().ToUpper())
							{
								// A blank Seq on the search object matches any sequence, while a
								// non-empty one must match, and the first mismatch ends the list.
								// This break leaves only the switch; clearing referenceFound is
								// what ends the loop.
								if (foundReference.Seq.Trim().ToUpper() != commonObject.Seq.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.Seq.Trim()))
								{
									referenceFound = false;
									break;
								}

								returnValue.Add(this.GetRecordData());
							}
							else
							{
								referenceFound = false;
							}

							break;

						case 1: // Property
							// Only PropertyCode is compared here; this key has no secondary field.
							if (foundReference.PropertyCode.Trim().ToUpper() == commonObject.PropertyCode.Trim().ToUpper())
							{
								returnValue.Add(this.GetRecordData());
							}
							else
							{
								referenceFound = false;
							}
							break;

						case 2: // Case Link
							if (foundReference.OrgCaseNum.Trim().ToUpper() == commonObject.OrgCaseNum.Trim().ToUpper())
							{
								// Same rule as the Case / Seq branch: a blank OrgCaseSeq matches
								// any value, otherwise a mismatch ends the list.
								if (foundReference.OrgCaseSeq.Trim().ToUpper() != commonObject.OrgCaseSeq.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.OrgCaseSeq.Trim()))
								{
									referenceFound = false;
									break;
								}
								returnValue.Add(this.GetRecordData());
							}
							else
							{
								referenceFound = false;
							}

							break;

						case 3: // Offense
							if (foundReference.Casenum.Trim().ToUpper() == commonObject.Casenum.Trim().ToUpper())
							{
								// A blank LinkedToOffenseNum lists every record of the case.
								// Otherwise the first record for another offense ends the list.
								if (foundReference.LinkedToOffenseNum.Trim().ToUpper() != commonObject.LinkedToOffenseNum.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.LinkedToOffenseNum.Trim()))
								{
									referenceFound = false;
									break;
								}

								returnValue.Add(this.GetRecordData());
							}
							else
							{
								referenceFound = false;
							}

							break;

						case 4: // Person
							if (foundReference.Casenum.Trim().ToUpper() == commonObject.Casenum.Trim().ToUpper())
							{
								// Type and number are checked in turn. Each one left blank matches
								// any value, and a mismatch on either ends the list.
								if (foundReference.LinkedToPersonType.Trim().ToUpper() != commonObject.LinkedToPersonType.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.LinkedToPersonType.Trim()))
								{
									referenceFound = false;
									break;
								}

								if (foundReference.LinkedToPersonNum.Trim().ToUpper() != commonObject.LinkedToPersonNum.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.LinkedToPersonNum.Trim()))
								{
									referenceFound = false;
									break;
								}

								returnValue.Add(this.GetRecordData());
							}
							else
							{
								referenceFound = false;
							}

							break;

						case 5: // RecipID
							if (foundReference.Troop.Trim().ToUpper() == commonObject.Troop.Trim().ToUpper())
							{
								// Barracks and EnteredDate each match anything when blank. The
								// list ends at the first record where a given one differs.
								if (foundReference.Barracks.Trim().ToUpper() != commonObject.Barracks.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.Barracks.Trim()))
								{
									referenceFound = false;
									break;
								}

								if (foundReference.EnteredDate.Trim().ToUpper() != commonObject.EnteredDate.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.EnteredDate.Trim()))
								{
									referenceFound = false;
									break;
								}

								returnValue.Add(this.GetRecordData());
							}
							else
							{
								referenceFound = false;
							}
							break;

						default:
							throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber.ToString() + "]");
					}
				}

				// The whole-file scan advances without a key to match its keyless GetFirst. Keyed
				// lists advance along the same key used to position.
				if (keyNumber == -1)
                {
                    this._btrStatus = this._datFile.GetNext();
                }
                else
                {
                    this._btrStatus = this._datFile.GetNext(keyNumber);
                }
            }

            return returnValue;
        }

        /// <summary>
        /// Gets the next record of a specified key.
        /// </summary>
        /// <param name="commonObject">The common object.</param>
        /// <param name="keyNumber">A primary or alternate index (key) number.</param>
        /// <returns>Returns Btrieve status code.</returns>
		public BtrStatus GetNext(ref Other commonObject, Int16 keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets the previous record of a specified key.
        /// </summary>
        /// <param name="commonObject">The common object.</param>
        /// <param name="keyNumber">A primary or alternate index (key) number.</param>
        /// <returns>Returns Btrieve status code.</returns>
		public BtrStatus GetPrevious(ref Other commonObject, Int16 keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets the record that was bookmarked using the _datFile.SetBookmark method.
        /// </summary>
        /// <param name="commonObject">The common object.</param>
        /// <returns>Returns Btrieve status code.</returns>
        public BtrStatus GoToBookMark(ref Other commonObject)
        {
            // Without a bookmark the file is not touched, commonObject keeps its contents and
            // BookmarkNotSet is returned.
            if (this._datFile.BookmarkIsSet)
            {
                this._btrStatus = this._datFile.GetDirect(this._datFile.Bookmark, this._datFile.BookmarkKey);

                if (this._btrStatus == BtrStatus.NoError)
                {
                    commonObject.tRecBuffer = this._datFile.Record.ValueRaw;
                }
                else
                {
                    commonObject.tClearRec();
                }

                return this._btrStatus;
            }

            this._btrStatus = BtrStatus.BookmarkNotSet;
            return this._btrStatus;
        }

        /// <summary>
        /// Sequentially steps to the first record by physical order.
        /// NOTE:  Do not use StepFirst to find the first record in a file.  This function is based on physical data location order.
        /// StepFirst is only intended for use by analytical / recovery purposes.
        /// </summary>
        /// <param name="commonObject">The common object.</param>
        /// <returns>Returns Btrieve status code.</returns>
		public BtrStatus StepFirst(ref Other commonObject)
        {
            // The keyNumber parameter isn't used for GetStep operations, so passing 0.
            return this.ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject, 0);
        }

        /// <summary>
        /// Sequentially steps to the last record by physical order.
        /// NOTE:  Do not use StepLast to find the last record in a file.  This function is based on physical data location order.
        /// StepLast is only intended for use by analytical / recovery operations.
        /// </summary>
        /// <param name="commonObject">The common object.</param>
        /// <returns>Returns Btrieve status code.</returns>
		public BtrStatus StepLast(ref Other commonObject)
        {
            // The keyNumber parameter isn't used for GetStep operations, so passing 0.
            return this.ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject, 0);
        }

        /// <summary>
        /// Sequentially steps to the next record by physical order.
        /// NOTE:  Do not use StepNext to iterate. This function is based on physical data location order.
        /// StepNext is only intended to be called after StepFirst.
        /// </summary>
        /// <param name="commonObject">The common object.</param>
        /// <returns>Returns Btrieve status code.</returns>
		public BtrStatus StepNext(ref Other commonObject)
        {
            // The keyNumber parameter isn't used for GetStep operations, so passing 0.
            return this.ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject, 0);
        }

        /// <summary>
        /// Sequentially steps to the previous record by physical order.
        /// NOTE:  Do not use StepPrevious to iterate.  This function is based on physical data location order.
        /// StepPrevious is only intended to be called after StepLast.
        /// </summary>
        /// <param name="commonObject">The common object.</param>
        /// <returns>Returns Btrieve status code.</returns>
		public BtrStatus StepPrevious(ref Other commonObject)
        {
            // The keyNumber parameter isn't used for GetStep operations, so passing 0.
            return this.ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject, 0);
        }
        #endregion

        #region "Generic Btrieve Data Access Layer"
        /// <summary>
        /// Copies the file's current record buffer into a new Other.
        /// </summary>
        private Other GetRecordData()
        {
			Other returnValue = new Other();
            returnValue.tRecBuffer = this._datFile.Record.ValueRaw;
            return returnValue;
		}

        /// <summary>
        /// Runs one keyed or physical-order read and loads its result into commonObject.
        /// </summary>
        private BtrStatus ExecuteBtrieveGetOperation(
			BtrOpCode operation,
			ref Other commonObject,
			Int16 keyNumber = 0)
        {
            // The caller's buffer goes into the file record first, so its key fields supply the
            // search value for the keyed operations.
            this._datFile.Record.ValueRaw = commonObject.tRecBuffer;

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

            // On success commonObject is overwritten with the record found; on any failure it is
            // cleared. Either way, the search values passed in are lost.
            if (this._btrStatus == BtrStatus.NoError)
            {
                commonObject.tRecBuffer = this._datFile.Record.ValueRaw;
            }
            else
            {
                commonObject.tClearRec();
            }

            return this._btrStatus;
        }
        #endregion
		#region "Btrieve Record Lock Management Facade"

		/// <summary>
		/// Deletes the record specified.
		/// </summary>
		/// <param name="commonObject">The common object.</param>
		/// <param name="keyNumber">A primary or alternate index (key) number.</param>
		/// <returns>Returns <c>true</c> if the record was deleted; otherwise, <c>false</c>.</returns>
		public bool Delete(Other commonObject, Int16 keyNumber = 0)
		{
			if (this.Exists(ref commonObject, keyNumber))
			{
				// DeleteLast acts on the record Exists has just read. If that lookup fails,
				// nothing is deleted and false is returned.
				this._btrStatus = this.DeleteLast();

				if (this._btrStatus == BtrStatus.NoError)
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
		/// Inserts a new record.
		/// </summary>
		/// <param name="commonObject">The common object.</param>
		/// <returns>Returns Btrieve file status code.</returns>
		public BtrStatus Insert(ref Other commonObject)
		{
			this._datFile.Record.ValueRaw = commonObject.tRecBuffer;
            this._btrStatus = this._datFile.InsertRecord();

            // The buffer is copied back only on success, so after a failure commonObject still
            // holds the values that were sent.
            if (this._btrStatus == BtrStatus.NoError)
            {
                commonObject.tRecBuffer = this._datFile.Record.ValueRaw;
            }

            return this._btrStatus;
        }

        /// <summary>
        /// Inserts or updates a record.
        /// </summary>
        /// <param name="commonObject">The common object.</param>
        /// <param name="keyNumber">A primary or alternate index (key) number.</param>
        /// <returns>Returns <c>true</c> if the record was saved; otherwise, <c>false</c>.</returns>
		public bool InsertOrUpdate(Other commonObject, Int16 keyNumber = 0)
        {
            Other tempObject = new Other();
            // The buffer is taken before Exists, because Exists loads the stored record into
            // commonObject on success and clears it on failure. The write goes through tempObject
            // so that the caller's values are what gets saved.
            tempObject.tRecBuffer = commonObject.tRecBuffer;

            if (this.Exists(ref commonObject, keyNumber))
            {
                // Update acts on the record Exists has just positioned on, so no other operation
                // on this file may come between them.
                return this.Update(ref tempObject) == BtrStatus.NoError;
            }
            else
            {
                return this.Insert(ref tempObject) == BtrStatus.NoError;
            }
        }

        /// <summary>
        /// Saves and locks record with multiple record locking.
        /// </summary>
        /// <param name="commonObject">The common object.</param>
        /// <param name="keyNumber">A primary or alternate index (key) number.</param>
        /// <returns>Returns Btrieve status code.</returns>
		public BtrStatus SaveAndLockMulti(Other commonObject, Int16 keyNumber = 0)
        {
            // Same as SaveAndLockSingle, but takes a lock that lets other records stay locked
            // alongside this one.
            return this.Save(commonObject, keyNumber, BtrOpCode.GetForUpdateMultipleRecord);
        }

        /// <summary>
        /// Saves and locks record with single record locking.
        /// </summary>
        /// <param name="commonObject">The common object.</param>
        /// <param name="keyNumber">A primary or alternate index (key) number.</param>
        /// <returns>Returns Btrieve status code.</returns>
		public BtrStatus SaveAndLockSingle(Other commonObject, Int16 keyNumber = 0)
        {
            return this.Save(commonObject, keyNumber, BtrOpCode.GetForUpdateSingleRecord);
        }

        /// <summary>
        /// Updates a record.
        /// </summary>
        /// <param name="commonObject">The common object.</param>
        /// <returns>Returns Btrieve status code.</returns>
		public BtrStatus Update(ref Other commonObject)
        {
            this._datFile.Record.ValueRaw = commonObject.tRecBuffer;
            this._btrStatus = this._datFile.UpdateRecord();

            // As in Insert, a failed update leaves commonObject holding the values that were sent.
            if (this._btrStatus == BtrStatus.NoError)
            {
                commonObject.tRecBuffer = this._datFile.Record.ValueRaw;
            }

            return this._btrStatus;
        }
        #endregion
        #region "Private Methods"
        private BtrStatus Save(Other commonObject, Int16 keyNumber = 0, BtrOpCode lockType = BtrOpCode.NotSet)
        {
            // Only NotSet and the two GetForUpdate codes are valid lock types. Any other code is
            // rejected before the file is touched.
            if (lockType != BtrOpCode.NotSet && lockType != BtrOpCode.GetForUpdateSingleRecord && lockType != BtrOpCode.GetForUpdateMultipleRecord)
            {
                throw new ArgumentOutOfRangeException("lockType");
            }

            this._datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // Whether this updates or inserts depends on the status left by the previous operation
            // on this instance, not on a lookup here. A Get for this record must therefore run
            // just before; NoError means it was found and is current.
            if (this._btrStatus == BtrStatus.NoError)
            {
                this._btrStatus = this._datFile.UpdateRecord();
            }
            else
            {
                this._btrStatus = this._datFile.InsertRecord();

                if (this._btrStatus == BtrStatus.NoError)
                {
                    // Only a freshly inserted record is locked. The update branch takes no lock,
                    // and NotSet takes none either.
                    switch (lockType)
                    {
                        case BtrOpCode.GetForUpdateSingleRecord:
                            this.LockSingleRecord(ref commonObject, keyNumber);
                            break;

                        case BtrOpCode.GetForUpdateMultipleRecord:
                            this.LockMultiRecord(ref commonObject, keyNumber);
                            break;
                    }
                }
            }

            return this._btrStatus;
        }

        #endregion

		/// <summary>
		/// Obtains a record locking for multiple record locking.
		/// </summary>
		/// <param name="commonObject">The common object.</param>
		/// <param name="keyNumber">A primary or alternate index (key) number.</param>
		/// <returns>Returns <c>true</c> if Btrieve returned no error; otherwise, <c>false</c>.</returns>
		/// <exception cref="QuaveVik.Zalvero.Database.RecordLockedException">Thrown if the record could not be locked.</exception>
		public bool LockMultiRecord(ref Other commonObject, Int16 keyNumber)
		{
			this._datFile.Record.ValueRaw = commonObject.tRecBuffer;
			this._btrStatus = this._datFile.LockMultiRecord(keyNumber);
			// The buffer is copied back whatever the status, so commonObject mirrors the file's
			// record buffer even after a failed lock.
			commonObject.tRecBuffer = this._datFile.Record.ValueRaw;

			// A lock refused because the record or file is in use is raised as an exception; any
			// other failure only returns false.
			if (this.RecordWasLocked)
			{
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
			}

			return this._btrStatus == BtrStatus.NoError;
		}

		/// <summary>
		/// Obtains a record locking for single record locking.
		/// </summary>
		/// <param name="commonObject">The common object.</param>
		/// <param name="keyNumber">A primary or alternate index (key) number.</param>
		/// <returns>Returns <c>true</c> if Btrieve returned no error; otherwise, <c>false</c>.</returns>
		/// <exception cref="QuaveVik.Zalvero.Database.RecordLockedException">Thrown if the record could not be locked.</exception>
		public bool LockSingleRecord(ref Other commonObject, Int16 keyNumber)
		{
			this._datFile.Record.ValueRaw = commonObject.tRecBuffer;
			this._btrStatus = this._datFile.LockSingleRecord(keyNumber);
			// The buffer is copied back whatever the status, as in LockMultiRecord.
			commonObject.tRecBuffer = this._datFile.Record.ValueRaw;

			// Same rule as LockMultiRecord: a refused lock throws, any other failure returns
			// false.
			if (this.RecordWasLocked)
			{
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
			}

			return this._btrStatus == BtrStatus.NoError;
		}
	}
}
