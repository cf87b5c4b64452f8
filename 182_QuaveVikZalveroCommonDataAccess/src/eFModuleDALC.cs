using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Database;

namespace QuaveVik.Zalvero.Common.DataAccess
{
	public class eFModuleDALC : _BaseDALC
	{
		/// <summary>
		///     Default Constructor
		/// </summary>
		public eFModuleDALC()
		{
		}

		/// <summary>
		///     Parameterized Constructor
		/// </summary>
		/// <param name="datFileName">DAT File name along with path</param>
		/// <param name="userId">User id</param>
		/// <param name="enableTimestamp">Enable Timestamp ?</param>
		/// <param name="accessMode">BTR File access mode</param>
		/// <param name="cacheTimeout">Cache timeout</param>
		/// <param name="systemId">System Id</param>
		/// <exception cref="System.IO.IOException">Unable to open file.</exception>
		/// <exception cref="System.IO.FileNotFoundException">Could not find DAT file.</exception>
		public eFModuleDALC(string datFileName, string userId = " ", bool enableTimestamp = true, BtrFileMode accessMode = BtrFileMode.Normal
			, int cacheTimeout = -1, string systemId = " ")
		{
			// The open status is read from _btrStatus right after, so OpenFile must store it
			// there.
			OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);

			switch (_btrStatus)
			{
				case BtrStatus.NoError:
					break;
				// A missing file gets its own exception type so callers can tell it apart from
				// every other open failure, which falls to the default case.
				case BtrStatus.FileNotFound:
					throw new FileNotFoundException("Could not find DAT file.", datFileName); // errCode 12
				default:
					// The message carries the status so the failure can be traced without a
					// debugger.
					throw new IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus + "'");
			}
		}

		/// <summary>
		///     Opens the specified Btrieve file
		/// </summary>
		/// <param name="datFileName">Btrieve File name</param>
		/// <param name="accessMode">Access Modes</param>
		/// <param name="cacheTimeout">Cache Timeout</param>
		/// <param name="enableTimestamp">Enable timestamp</param>
		/// <param name="userId">user id</param>
		/// <param name="systemId">System id</param>
		/// <returns>BtrStatus</returns>
		public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1
			, bool enableTimestamp = true, string userId = " ", string systemId = " ")
		{
			_btrStatus = OpenFile(datFileName
								  , accessMode
								  , cacheTimeout
								  , enableTimestamp
								  , userId
								  , systemId
								  , 522
								  , 530
								  , 534
								  , -1
								  , 541
								  , 549
								  , 553
								  , -1);
			// The status is both stored and returned. The constructor reads the stored copy, while
			// other callers may use the returned one.
			return _btrStatus;
		}

		#region | Reading |

		/// <summary>
		///     Passes back boolean value to determine if record was found or not
		///     <remarks>
		///         The keyNumber defaults to zero.
		///         If the wrong keyType is specified for the data returned in the common object, key 0 will be used instead.
		///     </remarks>
		/// </summary>
		/// <param name="commonObject">Passes back the data for the DAT</param>
		/// <param name="keyNumber">The DAT key used for the operation.</param>
		/// <returns>Returns True for Success or False for Failed</returns>
		public bool Exists(ref eFModule commonObject, Int16 keyNumber = 0)
		{
			// Even as an existence check, this overwrites commonObject. It gets the stored record
			// when found and is cleared when not found.
			return Get(ref commonObject, keyNumber);
		}

		/// <summary>
		/// Passes back boolean value to determine if the Get was successful.
		/// <remarks>
		///     The keyNumber defaults to zero.
		///     If the wrong keyType is specified for the data returned in the common object, key 0 will be used instead.
		/// </remarks>
		/// </summary>
		/// <param name="commonObject">Passes back the data for the DAT</param>
		/// <param name="keyNumber">The DAT key used for the operation.</param>
		/// <returns>True - Success, False - Failure</returns>
		public bool Get(ref eFModule commonObject, Int16 keyNumber = 0)
		{
			// Any status other than NoError, including not-found and lock conflicts, becomes
			// false. Callers that need the reason should use GetEqual.
			return GetEqual(ref commonObject, keyNumber) == BtrStatus.NoError;
		}

		/// <summary>
		///     Passes back BtrStatus returned for Btrieve GetEqual operation.
		///     <remarks>
		///         The keyNumber defaults to zero.
		///         If the wrong keyType is specified for the data returned in the common object, key 0 will be used instead.
		///     </remarks>
		/// </summary>
		/// <param name="commonObject">Passes back the data for the DAT</param>
		/// <param name="keyNumber">The DAT key used for the operation.</param>
		/// <returns>Returns a Btrieve Status Code.</returns>
		public BtrStatus GetEqual(ref eFModule commonObject, Int16 keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
		}

		/// <summary>
		///     Passes back BtrStatus returned for Btrieve GetFirst operation.
		///     <remarks>
		///         The keyNumber defaults to zero.
		///         If the wrong keyType is specified for the data returned in the common object, key 0 will be used instead.
		///     </remarks>
		/// </summary>
		/// <param name="commonObject">Passes back the data for the DAT</param>
		/// <param name="keyNumber">The DAT key used for the operation.</param>
		/// <returns>Returns a Btrieve Status Code.</returns>
		public BtrStatus GetFirst(ref eFModule commonObject, Int16 keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
		}

		/// <summary>
		///     Passes back BtrStatus returned for Btrieve GetGreater operation.
		///     <remarks>
		///         The keyNumber defaults to zero.
		///         If the wrong keyType is specified for the data returned in the common object, key 0 will be used instead.
		///     </remarks>
		/// </summary>
		/// <param name="commonObject">Passes back the data for the DAT</param>
		/// <param name="keyNumber">The DAT key used for the operation.</param>
		/// <returns>Returns a Btrieve Status Code.</returns>
		public BtrStatus GetGreater(ref eFModule commonObject, Int16 keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
		}

		/// <summary>
		///     Passes back BtrStatus returned for Btrieve GetGreaterOrEqual operation.
		///     <remarks>
		///         The keyNumber defaults to zero.
		///         If the wrong keyType is specified for the data returned in the common object, key 0 will be used instead.
		///     </remarks>
		/// </summary>
		/// <param name="commonObject">Passes back the data for the DAT</param>
		/// <param name="keyNumber">The DAT key used for the operation.</param>
		/// <returns>Returns a Btrieve Status Code.</returns>
		public BtrStatus GetGreaterOrEqual(ref eFModule commonObject, Int16 keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
		}

		/// <summary>
		///     Passes back BtrStatus returned for Btrieve GetLast operation.
		///     <remarks>
		///         The keyNumber defaults to zero.
		///         If the wrong keyType is specified for the data returned in the common object, key 0 will be used instead.
		///     </remarks>
		/// </summary>
		/// <param name="commonObject">Passes back the data for the DAT</param>
		/// <param name="keyNumber">The DAT key used for the operation.</param>
		/// <returns>Returns a Btrieve Status Code.</returns>
		public BtrStatus GetLast(ref eFModule commonObject, Int16 keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
		}

		/// <summary>
		///     Passes back BtrStatus returned for Btrieve GetLess operation.
		///     <remarks>
		///         The keyNumber defaults to zero.
		///         If the wrong keyType is specified for the data returned in the common object, key 0 will be used instead.
		///     </remarks>
		/// </summary>
		/// <param name="commonObject">Passes back the data for the DAT</param>
		/// <param name="keyNumber">The DAT key used for the operation.</param>
		/// <returns>Returns a Btrieve Status Code.</returns>
		public BtrStatus GetLess(ref eFModule commonObject, Int16 keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
		}

		/// <summary>
		///     Passes back BtrStatus returned for Btrieve GetLessOrEqual operation.
		///     <remarks>
		///         The keyNumber defaults to zero.
		///         If the wrong keyType is specified for the data returned in the common object, key 0 will be used instead.
		///     </remarks>
		/// </summary>
		/// <param name="commonObject">Passes back the data for the DAT</param>
		/// <param name="keyNumber">The DAT key used for the operation.</param>
		/// <returns>Returns a Btrieve Status Code.</returns>
		public BtrStatus GetLessOrEqual(ref eFModule commonObject, Int16 keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
		}

		/// <summary>
		///     Passes back data within a list, based on the DAT key used for the compare logic.
		/// </summary>
		/// <param name="commonObject">Data object used to hold values passed in for comparison logic.</param>
		/// <param name="keyNumber">The DAT key used for the operation. 0 equals all data, -1 equals native unindexed.</param>
		/// <returns>Returns a Copy of a List of data found</returns>
		public List<eFModule> GetList(eFModule commonObject, Int16 keyNumber)
		{
			// -1 is the lowest accepted value. Keys above 1 are rejected later inside the loop.
			if (keyNumber < -1)
			{
				throw new ArgumentOutOfRangeException("keyNumber");
			}

			var tList = new List<eFModule>();
			var dataFound = true;

			// With -1 the list walks key 0 from the first record and adds every record without
			// comparing. This is the only mode where commonObject may be null.
			if (keyNumber == -1)
			{
				// Positioning on the first record of key 0 ignores commonObject entirely.
				_btrStatus = _datFile.GetFirst(0);
			}
			else
			{
				// If we get here and the common object is null, this is a true programmer error and we let him know via exception
				if (commonObject == null)
				{
					throw new ArgumentNullException("commonObject");
				}

				// The search buffer holds the caller's key values, so GetGreaterOrEqual starts at
				// the first record whose key is equal to or above them.
				_datFile.Record.ValueRaw = commonObject.tRecBuffer;
				_btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
			}

			while (_btrStatus == BtrStatus.NoError && dataFound)
			{
				// Step 1 - Pull record from buffer
				using (var tempObject = new eFModule { tRecBuffer = _datFile.Record.ValueRaw })
				{
					// Step 2 - Validate data versus object criteria
					switch (keyNumber)
					{
						case -1:
							tList.Add(GetRecordData());
							break;
						// Records arrive in key order, so the first record with a different
						// AgencyCode ends the scan. A blank eFileModule in commonObject matches
						// every module of that agency. For example, agency "AB" with a blank
						// module returns all "AB" records, while a filled module stops at the
						// first record with another module. Comparison ignores case and
						// surrounding blanks.
						case 0:
							// Key 0 - AgencyCode + eFileModule - Authorization
							if (tempObject.AgencyCode.Trim().ToUpper() == commonObject.AgencyCode.Trim().ToUpper())
							{
								// If both objects are empty don't compare.
								if (tempObject.eFileModule.Trim().ToUpper() != commonObject.eFileModule.Trim().ToUpper() &&
									!string.IsNullOrEmpty(commonObject.eFileModule.Trim()))
								{
									// Ending the while loop
									dataFound = false;
								}
								else
								{
									tList.Add(GetRecordData());
								}
							}
							else
							{
								// Ending the while loop
								dataFound = false;
							}
							break;
						// This follows the same rule on key 1: ModifiedDate must match, and a
						// blank ModifiedTime in commonObject accepts every time on that date.
						case 1:
							// Key 1 - ModifiedDate + ModifiedTime - LastChangeTime
							if (tempObject.ModifiedDate.Trim().ToUpper() == commonObject.ModifiedDate.Trim().ToUpper())
							{
								// If both objects are empty don't compare.
								if (tempObject.ModifiedTime.Trim().ToUpper() != commonObject.ModifiedTime.Trim().ToUpper() &&
									!string.IsNullOrEmpty(commonObject.ModifiedTime.Trim()))
								{
									// Ending the while loop
									dataFound = false;
								}
								else
								{
									tList.Add(GetRecordData());
								}
							}
							else
							{
								// Ending the while loop
								dataFound = false;
							}
							break;
						default:
							// This is only reached once a record has been read. If the first
							// positioning fails, a key above 1 returns an empty list instead of
							// throwing.
							throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber + "]");
					}
				}

				// Step 3 - Increment to next record in buffer by key.
				if (keyNumber == -1)
				{
					// -1 is not a real key, so stepping uses key 0, matching the GetFirst(0) that
					// started the walk.
					_btrStatus = _datFile.GetNext(0);
				}
				else
				{
					_btrStatus = _datFile.GetNext(keyNumber);
				}
			}
			return tList;
		}

		/// <summary>
		///     Passes back BtrStatus returned for Btrieve GetNext operation.
		///     <remarks>
		///         The keyNumber defaults to zero.
		///         If the wrong keyType is specified for the data returned in the common object, key 0 will be used instead.
		///     </remarks>
		/// </summary>
		/// <param name="commonObject">Passes back the data for the DAT</param>
		/// <param name="keyNumber">The DAT key used for the operation.</param>
		/// <returns>Returns a Btrieve Status Code.</returns>
		public BtrStatus GetNext(ref eFModule commonObject, Int16 keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
		}

		/// <summary>
		///     Passes back BtrStatus returned for Btrieve GetPrevious operation.
		///     <remarks>
		///         The keyNumber defaults to zero.
		///         If the wrong keyType is specified for the data returned in the common object, key 0 will be used instead.
		///     </remarks>
		/// </summary>
		/// <param name="commonObject">Passes back the data for the DAT</param>
		/// <param name="keyNumber">The DAT key used for the operation.</param>
		/// <returns>Returns a Btrieve Status Code.</returns>
		public BtrStatus GetPrevious(ref eFModule commonObject, Int16 keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
		}

		/// <summary>
		///     Passes back BtrStatus returned for Btrieve GetDirect using bookmark operation.
		///     <remarks>
		///         Must use the GetEqual() methods to set the bookmarks,
		///         else it will return SetBookmarkFailed error.
		///     </remarks>
		/// </summary>
		/// <param name="commonObject">Passes back the data for the DAT</param>
		/// <returns>Returns a Btrieve Status Code.</returns>
		public BtrStatus GoToBookMark(ref eFModule commonObject)
		{
			// A bookmark exists only after an earlier read set one. Without it, neither the file
			// nor commonObject is touched.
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
				return _btrStatus;
			}
			_btrStatus = BtrStatus.SetBookmarkFailed;
			return _btrStatus;
		}

		/// <summary>
		///     Passes back BtrStatus returned for Btrieve StepFirst operation.
		/// </summary>
		/// <param name="commonObject">Passes back the data for the DAT</param>
		/// <returns>Returns a Btrieve Status Code.</returns>
		public BtrStatus StepFirst(ref eFModule commonObject)
		{
			// Step operations move in physical order and take no key, so 0 is passed only to fill
			// the parameter.
			return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject, 0);
		}

		/// <summary>
		///     Passes back BtrStatus returned for Btrieve StepLast operation.
		/// </summary>
		/// <param name="commonObject">Passes back the data for the DAT</param>
		/// <returns>Returns a Btrieve Status Code.</returns>
		public BtrStatus StepLast(ref eFModule commonObject)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject, 0);
		}

		/// <summary>
		///     Passes back BtrStatus returned for Btrieve StepNext operation.
		/// </summary>
		/// <param name="commonObject">Passes back the data for the DAT</param>
		/// <returns>Returns a Btrieve Status Code.</returns>
		public BtrStatus StepNext(ref eFModule commonObject)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject, 0);
		}

		/// <summary>
		///     Passes back BtrStatus returned for Btrieve StepPrevious operation.
		/// </summary>
		/// <param name="commonObject">Passes back the data for the DAT</param>
		/// <returns>Returns a Btrieve Status Code.</returns>
		public BtrStatus StepPrevious(ref eFModule commonObject)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject, 0);
		}

		/// <summary>
		/// This private method is used to convert the buffer data into a common object and to return that common object.
		/// </summary>
		/// <returns>Returns eFModule data object</returns>
		private eFModule GetRecordData()
		{
			var commonObject = new eFModule();
			commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			return commonObject;
		}

		/// <summary>
		///     Executes the passed in BtrOpCode operation and returns a BtrStatus code with the result.
		/// </summary>
		/// <param name="operation">Btrieve OpCode value of the desired operation.</param>
		/// <param name="commonObject">Passes back the data for the DAT</param>
		/// <param name="keyNumber">The DAT key used for the operation.</param>
		/// <returns>Returns a Btrieve Status Code.</returns>
		private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref eFModule commonObject, Int16 keyNumber = 0)
		{
			// The buffer is loaded first because GetEqual and the other keyed reads search on the
			// key values in it. Next, Previous and the Step operations move from the current file
			// position instead.
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			// An opcode not listed here makes no call. The status of the previous operation then
			// decides whether commonObject is filled or cleared.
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

			if (_btrStatus == BtrStatus.NoError)
			{
				commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			}
			else
			{
				// On failure the object is cleared, so a caller never mistakes its own search
				// values for a found record.
				commonObject.tClearRec();
			}
			return _btrStatus;
		}

		#endregion

		#region | Writing |

		/// <summary>
		///     Passes back boolean value to determine if the Delete was successful.
		///     <remarks>
		///         The keyNumber defaults to zero.
		///         If the wrong keyType is specified for the data returned in the common object, key 0 will be used instead.
		///     </remarks>
		/// </summary>
		/// <param name="commonObject">Passes back the data for the DAT</param>
		/// <param name="keyNumber">The DAT key used for the operation.</param>
		/// <returns>True - Success, False - Failure</returns>
		public bool Delete(eFModule commonObject, Int16 keyNumber = 0)
		{
			if (Exists(ref commonObject, keyNumber))
			{
				// This deletes the record positioned by the Exists read just above. Exists must
				// run first, and nothing may move the position in between.
				_btrStatus = DeleteLast();
				if (_btrStatus == BtrStatus.NoError)
				{
					return true;
				}
				return false;
			}
			return false;
		}

		/// <summary>
		///     Passes back BtrStatus returned for Btrieve Insert operation.
		/// </summary>
		/// <param name="commonObject">Passes back the data for the DAT</param>
		/// <returns>Returns a Btrieve Status Code.</returns>
		public BtrStatus Insert(ref eFModule commonObject)
		{
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			_btrStatus = _datFile.InsertRecord();
			if (_btrStatus == BtrStatus.NoError)
			{
				// The buffer is copied back so the caller holds the record as the file layer left
				// it after the insert. On failure commonObject keeps its values.
				commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			}
			return _btrStatus;
		}

		/// <summary>
		///     Passes back boolean value to determine if the InsertOrUpdate was successful.
		///     <remarks>
		///         The keyNumber defaults to zero.
		///         If the wrong keyType is specified for the data returned in the common object, key 0 will be used instead.
		///     </remarks>
		/// </summary>
		/// <param name="commonObject">Passes back the data for the DAT</param>
		/// <param name="keyNumber">The DAT key used for the operation.</param>
		/// <returns>True - Success, False - Failure</returns>
		public bool InsertOrUpdate(eFModule commonObject, Int16 keyNumber = 0)
		{
			// The copy is taken before Exists because Exists rewrites commonObject with the stored
			// record or clears it when nothing matches. Update and Insert then write the caller's
			// original values.
			var workingObject = new eFModule { tRecBuffer = commonObject.tRecBuffer };
			if (Exists(ref commonObject, keyNumber))
			{
				return Update(ref workingObject) == BtrStatus.NoError;
			}
			else
			{
				return Insert(ref workingObject) == BtrStatus.NoError;
			}
		}

		/// <summary>
		///     Passes back BtrStatus returned for Btrieve SaveAndLockMulti operation.
		///     <remarks>
		///         keyNumber submitted to it will be the key used in LockRecord after successful InsertRecord.
		///         Any other new record(s) won't be locked.
		///         Will revert UpdateRecord to an InsertRecord, if Bookmark is not set.
		///     </remarks>
		/// </summary>
		/// <param name="commonObject">Passes back the data for the DAT</param>
		/// <param name="keyNumber">Key within DAT to save/lock the record with.</param>
		/// <returns>Returns a Btrieve Status Code.</returns>
		public BtrStatus SaveAndLockMulti(eFModule commonObject, Int16 keyNumber = 0)
		{
			return Save(commonObject, keyNumber, BtrOpCode.LockMulti);
		}

		/// <summary>
		///     Passes back BtrStatus returned for Btrieve SaveAndLockSingle operation.
		///     <remarks>
		///         keyNumber submitted to it will be the key used in LockRecord after successful InsertRecord.
		///         Any other new record(s) won't be locked.
		///         Will revert UpdateRecord to an InsertRecord, if Bookmark is not set.
		///     </remarks>
		/// </summary>
		/// <param name="commonObject">Passes back the data for the DAT</param>
		/// <param name="keyNumber">Key within DAT to save/lock the record with.</param>
		/// <returns>Returns a Btrieve Status Code.</returns>
		public BtrStatus SaveAndLockSingle(eFModule commonObject, Int16 keyNumber = 0)
		{
			return Save(commonObject, keyNumber, BtrOpCode.LockSingle);
		}

		/// <summary>
		///     Passes back BtrStatus returned for Btrieve UPdate operation.
		///     <remarks>
		///         Will revert UpdateRecord to an InsertRecord, if Bookmark is not set.
		///     </remarks>
		/// </summary>
		/// <param name="commonObject">Passes back the data for the DAT</param>
		/// <returns>Returns a Btrieve Status Code.</returns>
		public BtrStatus Update(ref eFModule commonObject)
		{
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			// Key -1 updates the record at the position set by the last read, so a matching read
			// must come right before this call. Otherwise the status from the file layer is
			// returned and commonObject keeps the caller's values.
			_btrStatus = _datFile.UpdateRecord(-1); // Update using the bookmark positioning to honor the unique flag of the key.
			if (_btrStatus == BtrStatus.NoError)
			{
				commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			}
			return _btrStatus;
		}

		/// <summary>
		///     Passes back BtrStatus returned for Btrieve SaveAndLockSingle or SaveAndLockMulti operation.
		///     <remarks>
		///         keyNumber submitted to it will be the key used in LockRecord after successful InsertRecord.
		///         Any other new record(s) won't be locked.
		///         Will revert UpdateRecord to an InsertRecord, if Bookmark is not set.
		///     </remarks>
		/// </summary>
		/// <param name="commonObject">Passes back the data for the DAT</param>
		/// <param name="keyNumber">Key within DAT to save/lock the record with.</param>
		/// <param name="lockType">Single or Multi lock operation. Defaults to -1, meaning no lock operation will be performed.</param>
		/// <returns>Returns a Btrieve Status Code.</returns>
		private BtrStatus Save(eFModule commonObject, Int16 keyNumber = 0, BtrOpCode lockType = BtrOpCode.None)
		{
			// -1 means no lock. Only LockSingle and LockMulti are accepted besides it.
			if ((int) lockType != -1 && (int) lockType != (int) BtrOpCode.LockSingle && (int) lockType != (int) BtrOpCode.LockMulti)
			{
				throw new ArgumentOutOfRangeException("lockType");
			}

			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			// The choice between update and insert rests on the status left by whatever operation
			// this instance ran last, not on the record itself. A successful read just before Save
			// makes it an update at that position. Any earlier failure, including a not-found from
			// a lookup, makes it an insert.
			if (_btrStatus == BtrStatus.NoError)
			{
				// Update using the bookmark positioning
				_btrStatus = _datFile.UpdateRecord(-1);
			}
			else
			{
				// Try the insert
				_btrStatus = _datFile.InsertRecord();
				if (_btrStatus == BtrStatus.NoError)
				{
					// Insert was successful, ready to try the lock
					switch (lockType)
					{
						case BtrOpCode.LockSingle:
							// The lock result is not checked here. The lock call overwrites
							// _btrStatus, so after a successful insert Save returns the lock
							// status. A RecordLockedException can be thrown after the insert has
							// already been written. Updates are never locked.
							LockSingleRecord(ref commonObject, keyNumber);
							break;

						case BtrOpCode.LockMulti:
							LockMultiRecord(ref commonObject, keyNumber);
							break;
					}
				}
			}
			return _btrStatus;
		}

		/// <summary>
		///     Provides ability to Lock a DAT record so you can work on LiveDB.
		///     <remarks>
		///         Will throw a custom exception if the record is already locked.
		///     </remarks>
		/// </summary>
		/// <param name="commonObject">Passes back the data for the DAT</param>
		/// <param name="keyNumber">The DAT key used for the locking operation</param>
		/// <exception cref="RecordLockedException">Specified when Btrieve locking status is Record Not Wait</exception>
		/// <returns>True - Lock attempt produced no error</returns>
		public bool LockMultiRecord(ref eFModule commonObject, Int16 keyNumber)
		{
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			_btrStatus = _datFile.LockMultiRecord(keyNumber);
			// The buffer is copied back before the lock check, so even a refused lock leaves
			// commonObject holding what the file layer returned.
			commonObject.tRecBuffer = _datFile.Record.ValueRaw;

			// A lock held elsewhere throws rather than returning false. Any other failure returns
			// false with the status kept in _btrStatus.
			if (RecordWasLocked)
			{
				throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
			}
			return _btrStatus == BtrStatus.NoError;
		}

		/// <summary>
		///     Provides ability to Lock a DAT record so you can work on LiveDB.
		///     <remarks>
		///         Will throw a custom exception if the record is already locked.
		///     </remarks>
		/// </summary>
		/// <param name="commonObject">Passes back the data for the DAT</param>
		/// <param name="keyNumber">The DAT key used for the locking operation</param>
		/// <exception cref="RecordLockedException">Specified when Btrieve locking status is Record Not Wait</exception>
		/// <returns>True - Lock attempt produced no error</returns>
		public bool LockSingleRecord(ref eFModule commonObject, Int16 keyNumber)
		{
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			_btrStatus = _datFile.LockSingleRecord(keyNumber);
			commonObject.tRecBuffer = _datFile.Record.ValueRaw;

			if (RecordWasLocked)
			{
				throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
			}
			return _btrStatus == BtrStatus.NoError;
		}

		#endregion
	}
}
