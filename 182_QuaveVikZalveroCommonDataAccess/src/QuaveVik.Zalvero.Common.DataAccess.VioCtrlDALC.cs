using System;
using System.Collections.Generic;
using System.IO;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;


namespace QuaveVik.Zalvero.Common.DataAccess
{
/// <summary>
/// Data access for VioCtrl records. Every operation stores its Btrieve status in _btrStatus, and
/// Save reads that stored status, so the order of calls on one instance matters.
/// </summary>
public class VioCtrlDALC : _BaseDALC
{
	private static class VioCtrlConstants { internal const short Key_1 = -1, Key0 = 0, Key1 = 1, Key2 = 2, Key3 = 3, Key4 = 4, Key5 = 5, Key6 = 6, Key7 = 7, Key8 = 8, Key9 = 9,
		Key10 = 10, Key11 = 11, Key12 = 12, Key13 = 13, Key14 = 14, Key15 = 15, Key16 = 16, Key17 = 17, Key18 = 18, Key19 = 19; }
	/// <summary>
	/// Opens no file; OpenFile must succeed before any read or write.
	/// </summary>
	public VioCtrlDALC() : base()
	{
	}
	public VioCtrlDALC(string datFileName, string userId = " ", bool enableTimestamp = true, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, string systemId = " ") : base()
	{

		OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);

		// Any status other than Ok throws, so an instance built by this constructor only exists
		// with the file open.
		switch (_btrStatus)
		{
			case BtrStatus.Ok:
				//' The file opened worked fine.
				break;
			case BtrStatus.FileNotFound:
				//' Can't find the specified DAT file.  
				throw new FileNotFoundException("Could not find DAT file.", datFileName);
			default:
				//' Something else went wrong.  
				throw new System.IO.IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus + "'");
		}
	}

	/// <summary>
	/// Opens the file, optionally with flexibility to modify cache, to set additional parameters.
	/// </summary>
	/// <param name="cacheTimeout">cache timeout value in minutes. 0 turns caching off.  -1 sets the cache timeout to never.</param>
	/// <returns>The Btrieve operation code result.</returns>
	public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, bool enableTimestamp = true, string userId = " ", string systemId = " ")
	{
		// The status is kept in _btrStatus as well as returned, since Save decides between update
		// and insert from the last stored status.
		_btrStatus = OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId, 699, 707, 711, -1, 718, 726, 730, -1);

		return _btrStatus;
	}

	/// <summary>
	/// Checks if an object exists in DAT based on the key.  Use VioCtrl.tClearKeys() before
	/// calling to ensure that only the values for keys that you want checked are
	/// actually being checked.
	/// </summary>
	public bool Exists(ref VioCtrl commonObject, short keyNumber = VioCtrlConstants.Key0)
	{
		return Get(ref commonObject, keyNumber);
	}
	/// <summary>
	/// Checks if an object exists in DAT based on the key.  Use VioCtrl.tClearKeys() before
	/// calling to ensure that only the values for keys that you want checked are
	/// actually being checked.
	/// </summary>
	public bool Get(ref VioCtrl commonObject, short keyNumber = VioCtrlConstants.Key0)
	{
		// Only Ok counts as found; not-found, lock and other errors all give false.
		return GetEqual(ref commonObject, keyNumber) == BtrStatus.Ok;
	}

	/// <summary>
	/// Gets the record in the DAT file equal to the specified key and transcribes the RecordPointer's
	/// returned byte array to the commonObject.tRecBuffer. Returns the Btrieve status
	/// of the get.
	/// </summary>
	public BtrStatus GetEqual(ref VioCtrl commonObject, short keyNumber = VioCtrlConstants.Key0)
	{
		return ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
	}


	/// <summary>
	/// Gets the first record in the DAT file and transcribes the RecordPointer's
	/// returned byte array to the commonObject.tRecBuffer. Returns the Btrieve status
	/// of the get.
	/// </summary>
	public BtrStatus GetFirst(ref VioCtrl commonObject, short keyNumber = VioCtrlConstants.Key0)
	{
		return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
	}


	/// <summary>
	/// Gets the next record in the DAT file greater than the specified key and transcribes the RecordPointer's
	/// returned byte array to the commonObject.tRecBuffer. Returns the Btrieve status
	/// of the get.
	/// </summary>
	public BtrStatus GetGreater(ref VioCtrl commonObject, short keyNumber = VioCtrlConstants.Key0)
	{
		return ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
	}

	/// <summary>
	/// Gets the next record in the DAT file greater than or equal to the specified key and 
	/// transcribes the RecordPointer's returned byte array to the commonObject.tRecBuffer. Returns 
	/// the Btrieve status of the get.
	/// </summary>
	public BtrStatus GetGreaterOrEqual(ref VioCtrl commonObject, short keyNumber = VioCtrlConstants.Key0)
	{
		return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
	}


	/// <summary>
	/// Gets the last record in the DAT file and transcribes the RecordPointer's
	/// returned byte array to the commonObject.tRecBuffer. Returns the Btrieve status
	/// of the get.
	/// </summary>
	public BtrStatus GetLast(ref VioCtrl commonObject, short keyNumber = VioCtrlConstants.Key0)
	{
		return ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
	}


	/// <summary>
	/// Gets the next record in the DAT file less than the specified key and transcribes the RecordPointer's
	/// returned byte array to the commonObject.tRecBuffer. Returns the Btrieve status
	/// of the get.
	/// </summary>
	public BtrStatus GetLess(ref VioCtrl commonObject, short keyNumber = VioCtrlConstants.Key0)
	{
		return ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
	}


	/// <summary>
	/// Gets the next record in the DAT file less than or equal to the specified key and 
	/// transcribes the RecordPointer's returned byte array to the commonObject.tRecBuffer. Returns 
	/// the Btrieve status of the get.
	/// </summary>
	public BtrStatus GetLessOrEqual(ref VioCtrl commonObject, short keyNumber = VioCtrlConstants.Key0)
	{
		return ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
	}


	public List<VioCtrl> GetList(VioCtrl commonObject, short keyNumber)
	{
		// Key_1 is the lowest accepted key and selects the unfiltered scan.
		if (keyNumber < VioCtrlConstants.Key_1)
		{
			throw new ArgumentOutOfRangeException("keyNumber");
		}

		List<VioCtrl> returnList = new List<VioCtrl>();
		bool allClear = true;

		// Key_1 ignores commonObject entirely, so it may be null here. It walks every record along
		// key 0 with no criteria.
		if (keyNumber == VioCtrlConstants.Key_1)
		{
			//' We're doing a table scan.
			_btrStatus = _datFile.GetFirst(0);
		}
		else
		{
			// The null check applies only to keyed lists, where the object's buffer supplies the
			// start position for GetGreaterOrEqual.
			if (commonObject == null) { throw new ArgumentNullException("commonObject"); }

			//' Place a copy of the record in Btrieve.
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;

			//' Do a get greater than or equal to position the cursor for reading.
			_btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
		}

		// Records come back in the order of the chosen key, so matches are contiguous from the
		// GetGreaterOrEqual position. The first mismatch ends the scan; it does not skip the
		// record. For example, with ViolationNum "A1" on Key0 and stored values "A0", "A1", "A1",
		// "A2", the scan starts at the first "A1", returns two records and stops at "A2".
		while (_btrStatus == BtrStatus.Ok && allClear)
		{
			using (VioCtrl tempVioCtrl = new VioCtrl())
			{
				// tempVioCtrl serves only for the comparisons below. Every field is compared
				// trimmed and upper-cased, so padding and letter case never affect a match.
				tempVioCtrl.tRecBuffer = _datFile.Record.ValueRaw;

				//' Tests the current record with criteria per the chosen keyNumber.
				switch (keyNumber)
				{
					case VioCtrlConstants.Key_1:
						//' Table scan ... no criteria.
						returnList.Add(GetRecordData());
						break;

					case VioCtrlConstants.Key0:
					//' ViolationNum (*)
					//'Duplicate
						if (tempVioCtrl.ViolationNum.Trim().ToUpper() == commonObject.ViolationNum.Trim().ToUpper())
						{
							returnList.Add(GetRecordData());
						}
						else
						{
							allClear = false;
						}


						break;

					case VioCtrlConstants.Key1:
					//' VendorId + VendorEmSeq + WitnessedDate (DUP)
						if (tempVioCtrl.VendorID.Trim().ToUpper() == commonObject.VendorID.Trim().ToUpper())
						{
							// A blank criterion field is not compared, but a non-blank one that
							// differs ends the whole scan rather than skipping the record. With
							// VendorID "V1", VendorEmSeq blank and WitnessedDate set, the first
							// "V1" record with another date stops the list.
							if (tempVioCtrl.VendorEmSeq.Trim().ToUpper() != commonObject.VendorEmSeq.Trim().ToUpper()
								& !string.IsNullOrEmpty(commonObject.VendorEmSeq.Trim()))
							{
								allClear = false;
							}
							else if (tempVioCtrl.WitnessedDate.Trim().ToUpper() != commonObject.WitnessedDate.Trim().ToUpper()
								& !string.IsNullOrEmpty(commonObject.WitnessedDate.Trim()))
							{
								allClear = false;
							}
							else
							{
								returnList.Add(GetRecordData());
							}
						}
						else
						{
							allClear = false;
						}


						break;

					case VioCtrlConstants.Key2:
					//' LastName + FirstName + DateTime (DUP)
						if (tempVioCtrl.LastName.Trim().ToUpper() == commonObject.LastName.Trim().ToUpper())
						{
							if (tempVioCtrl.FirstName.Trim().ToUpper() != commonObject.FirstName.Trim().ToUpper()
								& !string.IsNullOrEmpty(commonObject.FirstName.Trim()))
							{
								allClear = false;
							}
							else if (tempVioCtrl.WitnessedDate.Trim().ToUpper() != commonObject.WitnessedDate.Trim().ToUpper()
								& !string.IsNullOrEmpty(commonObject.WitnessedDate.Trim()))
							{
								allClear = false;
							}
							else
							{
								returnList.Add(GetRecordData());
							}
						}
						else
						{
							allClear = false;
						}


						break;

					case VioCtrlConstants.Key3:
					//' Jur + StreetNum + StreetName + StreetSuffix + DateTime (DUP)
						if (tempVioCtrl.Jur.Trim().ToUpper() == commonObject.Jur.Trim().ToUpper())
						{
							if (tempVioCtrl.StreetNum.Trim().ToUpper() != commonObject.StreetNum.Trim().ToUpper()
								& !string.IsNullOrEmpty(commonObject.StreetNum.Trim()))
							{
								allClear = false;
							}
							else if (tempVioCtrl.StreetName.Trim().ToUpper() != commonObject.StreetName.Trim().ToUpper()
								& !string.IsNullOrEmpty(commonObject.StreetName.Trim()))
							{
								allClear = false;
							}
							else if (tempVioCtrl.StreetSuf.Trim().ToUpper() != commonObject.StreetSuf.Trim().ToUpper()
								& !string.IsNullOrEmpty(commonObject.StreetSuf.Trim()))
							{
								allClear = false;
							}
							else if (tempVioCtrl.WitnessedDate.Trim().ToUpper() != commonObject.WitnessedDate.Trim().ToUpper()
								& !string.IsNullOrEmpty(commonObject.WitnessedDate.Trim()))
							{
								allClear = false;
							}
							else
							{
								returnList.Add(GetRecordData());
							}
						}
						else
						{
							allClear = false;
						}


						break;

					case VioCtrlConstants.Key4:
					//' WitnessedDate + UnitPriority (DUP)
						if (tempVioCtrl.WitnessedDate.Trim().ToUpper() == commonObject.WitnessedDate.Trim().ToUpper())
						{
							if (tempVioCtrl.Priority.Trim().ToUpper() != commonObject.Priority.Trim().ToUpper()
								& !string.IsNullOrEmpty(commonObject.Priority.Trim()))
							{
								allClear = false;
							}
							else
							{
								returnList.Add(GetRecordData());
							}
						}
						else
						{
							allClear = false;
						}


						break;

					case VioCtrlConstants.Key5:
					//' UnitPriority + DiscoverDate (DUP)
						if (tempVioCtrl.Priority.Trim().ToUpper() == commonObject.Priority.Trim().ToUpper())
						{
							if (tempVioCtrl.DiscoveredDate.Trim().ToUpper() != commonObject.DiscoveredDate.Trim().ToUpper()
								& !string.IsNullOrEmpty(commonObject.DiscoveredDate.Trim()))
							{
								allClear = false;
							}
							else
							{
								returnList.Add(GetRecordData());
							}
						}
						else
						{
							allClear = false;
						}


						break;

					case VioCtrlConstants.Key6:
					//' Jur + SiteNum (DUP)
						if (tempVioCtrl.Jur.Trim().ToUpper() == commonObject.Jur.Trim().ToUpper())
						{
							if (tempVioCtrl.SiteNum.Trim().ToUpper() != commonObject.SiteNum.Trim().ToUpper()
								& !string.IsNullOrEmpty(commonObject.SiteNum.Trim()))
							{
								allClear = false;
							}
							else
							{
								returnList.Add(GetRecordData());
							}
						}
						else
						{
							allClear = false;
						}


						break;

					case VioCtrlConstants.Key7:
					//' DiscoveredID + DiscoveredDate (DUP)
						if (tempVioCtrl.DiscoveredID.Trim().ToUpper() == commonObject.DiscoveredID.Trim().ToUpper())
						{
							if (tempVioCtrl.DiscoveredDate.Trim().ToUpper() != commonObject.DiscoveredDate.Trim().ToUpper()
								& !string.IsNullOrEmpty(commonObject.DiscoveredDate.Trim()))
							{
								allClear = false;
							}
							else
							{
								returnList.Add(GetRecordData());
							}
						}
						else
						{
							allClear = false;
						}


						break;

					case VioCtrlConstants.Key8:
					//' PlanDueDate 
						if (tempVioCtrl.PlanDueDate.Trim().ToUpper() == commonObject.PlanDueDate.Trim().ToUpper())
						{
							returnList.Add(GetRecordData());
						}
						else
						{
							allClear = false;
						}


						break;

					case VioCtrlConstants.Key9:
					//' ResolveByDate 
						if (tempVioCtrl.ResolveByDate.Trim().ToUpper() == commonObject.ResolveByDate.Trim().ToUpper())
						{
							returnList.Add(GetRecordData());
						}
						else
						{
							allClear = false;
						}


						break;

					case VioCtrlConstants.Key10:
					//' Fire District (*)
						if (tempVioCtrl.FireDistrict.Trim().ToUpper() == commonObject.FireDistrict.Trim().ToUpper())
						{
							if (tempVioCtrl.DiscoveredDate.Trim().ToUpper() != commonObject.DiscoveredDate.Trim().ToUpper()
								& !string.IsNullOrEmpty(commonObject.DiscoveredDate.Trim()))
							{
								allClear = false;
							}
							else
							{
								returnList.Add(GetRecordData());
							}
						}
						else
						{
							allClear = false;
						}


						break;

					case VioCtrlConstants.Key11:
					//' PlanReceivedDate (DUP)
						if (tempVioCtrl.PlanReceivedDate.Trim().ToUpper() == commonObject.PlanReceivedDate.Trim().ToUpper())
						{
							returnList.Add(GetRecordData());
						}
						else
						{
							allClear = false;
						}


						break;

					case VioCtrlConstants.Key12:
					//' Violation Type 
						if (tempVioCtrl.ViolationType.Trim().ToUpper() == commonObject.ViolationType.Trim().ToUpper())
						{
							returnList.Add(GetRecordData());
						}
						else
						{
							allClear = false;
						}


						break;

					case VioCtrlConstants.Key13:
					//' StreetName + StreetNum (DUP)
						if (tempVioCtrl.StreetName.Trim().ToUpper() == commonObject.StreetName.Trim().ToUpper())
						{
							returnList.Add(GetRecordData());
						}
						else
						{
							allClear = false;
						}


						break;

					case VioCtrlConstants.Key14:
					//' Discovery date (DUP)
						if (tempVioCtrl.DiscoveredDate.Trim().ToUpper() == commonObject.DiscoveredDate.Trim().ToUpper())
						{
							returnList.Add(GetRecordData());
						}
						else
						{
							allClear = false;
						}


						break;

					case VioCtrlConstants.Key15:
					//' Other Reference (DUP)
						if (tempVioCtrl.StateRefNum.Trim().ToUpper() == commonObject.StateRefNum.Trim().ToUpper())
						{
							returnList.Add(GetRecordData());
						}
						else
						{
							allClear = false;
						}


						break;

					case VioCtrlConstants.Key16:
					//' Local Reference Number (DUP)
						if (tempVioCtrl.LocalRefNum.Trim().ToUpper() == commonObject.LocalRefNum.Trim().ToUpper())
						{
							returnList.Add(GetRecordData());
						}
						else
						{
							allClear = false;
						}


						break;

					case VioCtrlConstants.Key17:
					//' Fire Box (DUP)
						if (tempVioCtrl.OtherRefNum.Trim().ToUpper() == commonObject.OtherRefNum.Trim().ToUpper())
						{
							returnList.Add(GetRecordData());
						}
						else
						{
							allClear = false;
						}


						break;

					case VioCtrlConstants.Key18:
					//' Site Number 
						if (tempVioCtrl.SiteNum.Trim().ToUpper() == commonObject.SiteNum.Trim().ToUpper())
						{
							returnList.Add(GetRecordData());
						}
						else
						{
							allClear = false;
						}


						break;

					case VioCtrlConstants.Key19:
					//' Location (DUP)
						if (tempVioCtrl.Location.Trim().ToUpper() == commonObject.Location.Trim().ToUpper())
						{
							returnList.Add(GetRecordData());
						}
						else
						{
							allClear = false;
						}


						break;
					default:
						// Reached only after a first read returned Ok. If an unknown key number
						// makes that first read fail, the method returns an empty list instead of
						// throwing.
						throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber.ToString() + "]");

				}
			}

			//' Get the next record from DAT.
			if (keyNumber == VioCtrlConstants.Key_1)
			{
				//' Use getnext since we're doing a table scan
				_btrStatus = _datFile.GetNext(0);
			}
			else
			{
				//' Use getnext with a key to keep it happy.
				_btrStatus = _datFile.GetNext(keyNumber);
			}
		}
		// The list is empty when the first read fails or the first record reached doesn't match.
		// _btrStatus is left from the read after the last record examined.
		return returnList;
	}


	/// <summary>
	/// Gets the next record in the DAT file by the specified key and 
	/// transcribes the RecordPointer's returned byte array to the commonObject.tRecBuffer. Returns 
	/// the Btrieve status of the get.
	/// </summary>
	public BtrStatus GetNext(ref VioCtrl commonObject, short keyNumber = VioCtrlConstants.Key0)
	{
		return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
	}



	/// <summary>
	/// Gets the previous record in the DAT file by the specified key and 
	/// transcribes the RecordPointer's returned byte array to the commonObject.tRecBuffer. Returns 
	/// the Btrieve status of the get.
	/// </summary>
	public BtrStatus GetPrevious(ref VioCtrl commonObject, short keyNumber = VioCtrlConstants.Key0)
	{
		return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
	}



	/// <summary>
	/// Retrieves the record that is associated with the current bookmark.
	/// </summary>
	/// <returns>The Btrieve operation code that results from the Btrieve DLL call.</returns>
	public BtrStatus GoToBookMark(ref VioCtrl commonObject)
	{
		// Without a bookmark the object is left untouched and BookmarkNotSet is returned. A failed
		// GetDirect clears the object.
		if (_datFile.BookmarkIsSet)
		{
			_btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);
			if (_btrStatus == BtrStatus.Ok)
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
			_btrStatus = BtrStatus.BookmarkNotSet;
			return _btrStatus;
		}
	}




	/// <summary>
	/// Gets the first record in the DAT file and transcribes the RecordPointer's
	/// returned byte array to the commonObject.tRecBuffer. Useful for table scanning.
	/// Must be run without a key number parameter in order to get the next record 
	/// in the file.
	/// </summary>
	public BtrStatus StepFirst(ref VioCtrl commonObject)
	{
		// The step operations move in file order and ignore the key; Key0 only fills the
		// parameter.
		return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject, VioCtrlConstants.Key0);
	}



	/// <summary>
	/// Gets the last record in the DAT file and transcribes the RecordPointer's
	/// returned byte array to the commonObject.tRecBuffer. Useful for table scanning.
	/// Must be run without a key number parameter in order to get the next record 
	/// in the file.
	/// </summary>
	public BtrStatus StepLast(ref VioCtrl commonObject)
	{
		return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject, VioCtrlConstants.Key0);
	}



	/// <summary>
	/// Gets the next record in the DAT file and transcribes the RecordPointer's
	/// returned byte array to the commonObject.tRecBuffer. Useful for table scanning.
	/// Must be run without a key number parameter in order to get the next record 
	/// in the file.
	/// </summary>
	public BtrStatus StepNext(ref VioCtrl commonObject)
	{
		return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject, VioCtrlConstants.Key0);
	}



	/// <summary>
	/// Gets the previous record in the DAT file and transcribes the RecordPointer's
	/// returned byte array to the commonObject.tRecBuffer. Useful for table scanning.
	/// Must be run without a key number parameter in order to get the previous record 
	/// in the file.
	/// </summary>
	public BtrStatus StepPrevious(ref VioCtrl commonObject)
	{
		return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject, VioCtrlConstants.Key0);
	}



	/// <summary>
	/// Takes a commonObject and retrieves a new VioCtrl object to fill based on the current 
	/// record held in Btrieve.
	/// </summary>
	private VioCtrl GetRecordData()
	{
		VioCtrl tempVioCtrl = new VioCtrl();
		tempVioCtrl.tRecBuffer = _datFile.Record.ValueRaw;
		return tempVioCtrl;

	}


	/// <summary>
	/// Passes the specified key to the specified Btrieve operation.  Includes ".value = ."
	/// operations before/after the Btrieve DLL call.
	/// </summary>
	private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref VioCtrl commonObject, short keyNumber = VioCtrlConstants.Key0)
	{
		// The keyed gets search on the key fields held in this buffer, which is why callers clear
		// keys they don't want checked.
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

		if (_btrStatus == BtrStatus.Ok)
		{
			commonObject.tRecBuffer = _datFile.Record.ValueRaw;
		}
		else
		{
			// On any non-Ok status the caller's object is cleared. Search values are lost after a
			// miss and must be set again before retrying.
			commonObject.tClearRec();
		}

		return _btrStatus;
	}

	/// <summary>
	/// Deletes the VioCtrl from the parameter.  Returns true or false depending on whether
	/// the appropriate VioCtrl is found and was deleted successfully.
	/// </summary>
	public bool Delete(VioCtrl commonObject, short keyNumber = VioCtrlConstants.Key0)
	{
		// Exists must succeed first so the cursor rests on the matching record before DeleteLast
		// runs. The caller's object is overwritten with the stored record, or cleared when nothing
		// matches.
		if (Exists(ref commonObject, keyNumber))
		{
			// Now do a delete last on the record.
			_btrStatus = DeleteLast();
			if (_btrStatus == BtrStatus.Ok)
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
	/// Inserts an VioCtrl into the DAT file.
	/// </summary>
	public BtrStatus Insert(ref VioCtrl commonObject)
	{
		_datFile.Record.ValueRaw = commonObject.tRecBuffer;

		_btrStatus = _datFile.InsertRecord();
		if (_btrStatus == BtrStatus.Ok)
		{
			// Read back only after a successful insert, so the object holds the buffer as returned
			// by the file. On failure it keeps its own values.
			commonObject.tRecBuffer = _datFile.Record.ValueRaw;
		}

		return _btrStatus;
	}


	/// <summary>
	/// Checks if an object exists in DAT based on the key.  If it does, updates the matching
	/// record in the DAT; otherwise inserts a new one.
	/// </summary>
	public bool InsertOrUpdate(VioCtrl commonObject, short keyNumber = VioCtrlConstants.Key0)
	{
		//' We need to make a new object that we can 
		//' change without affecting the original.
		VioCtrl tempVioCtrl = new VioCtrl();
		tempVioCtrl.tRecBuffer = commonObject.tRecBuffer;

		// Exists replaces commonObject's record with the stored one, or clears it on a miss. That
		// is why the buffer to write was taken into tempVioCtrl first. On a hit the cursor rests
		// on the matching record, and Update writes over that position.
		if (Exists(ref commonObject, keyNumber))
		{
			//' Update
			return Update(ref tempVioCtrl) == BtrStatus.Ok;
		}
		else
		{
			//' Otherwise, Insert
			return Insert(ref tempVioCtrl) == BtrStatus.Ok;
		}
	}



	/// <summary>
	/// Same precondition as Save: the record must have been read with this instance just before.
	/// Otherwise it is inserted and then locked.
	/// </summary>
	public BtrStatus SaveAndLockMulti(VioCtrl commonObject, short keyNumber = VioCtrlConstants.Key0)
	{
		return Save(commonObject, keyNumber, BtrOpCode.LockMulti);
	}



	public BtrStatus SaveAndLockSingle(VioCtrl commonObject, short keyNumber = VioCtrlConstants.Key0)
	{
		return Save(commonObject, keyNumber, BtrOpCode.LockSingle);
	}



	/// <summary>
	/// Updates the VioCtrl from the specified position, wherever that happens to be.
	/// </summary>
	/// <returns>The Btrieve operation code that results from the Btrieve DLL call.</returns>
	public BtrStatus Update(ref VioCtrl commonObject)
	{
		_datFile.Record.ValueRaw = commonObject.tRecBuffer;

		// Writes at the current cursor position, so a Get or lock on the target record must come
		// first. The object is refreshed from the file only on Ok and otherwise keeps its own
		// values.
		_btrStatus = _datFile.UpdateRecord(-1);
		if (_btrStatus == BtrStatus.Ok)
		{
			commonObject.tRecBuffer = _datFile.Record.ValueRaw;
		}

		return _btrStatus;
	}

	/// <summary>
	/// Changes the value in a potentially locked DAT file.  If the last Btrieve operation
	/// succeeded, the passed object updates the current record.  Otherwise a new record
	/// is inserted and locked as specified by lockType.
	/// </summary>
	private BtrStatus Save(VioCtrl commonObject, short keyNumber = VioCtrlConstants.Key0, BtrOpCode lockType = BtrOpCode.None)
	{
		// Only three values are accepted: the default BtrOpCode.None, which inserts without
		// locking, LockSingle and LockMulti. Anything else throws before the file is touched.
		if (!(lockType == BtrOpCode.None | lockType == BtrOpCode.LockSingle | lockType == BtrOpCode.LockMulti))
		{
			throw new ArgumentOutOfRangeException("lockType");
		}

		//' Place a copy of the record in Btrieve.
		_datFile.Record.ValueRaw = commonObject.tRecBuffer;

		// The update path takes no lock; lockType applies only to a newly inserted record.
		if (_btrStatus == BtrStatus.Ok)
		{
			//' Record was found, unlock it then update it.
			_btrStatus = _datFile.UpdateRecord(-1);
		}
		else
		{
			//' Record not found, so insert instead.
			_btrStatus = _datFile.InsertRecord();

			if (_btrStatus == BtrStatus.Ok)
			{
				//' This record should be locked since we did an insert.
				switch (lockType)
				{
					case BtrOpCode.LockSingle:
						// The lock call overwrites _btrStatus, so after an insert Save returns the
						// lock's status, not the insert's. If the lock hits a record in use it
						// throws RecordLockedException even though the insert has already been
						// written.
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
	/// Locks the record for the passed object.  You can use this to lock a record prior
	/// to making any changes to it.
	/// </summary>
	/// <returns>True or False depending on whether the Btrieve operation succeeded.</returns>
	public bool LockMultiRecord(ref VioCtrl commonObject, short keyNumber)
	{
		//' Place a copy of the record in Btrieve.
		_datFile.Record.ValueRaw = commonObject.tRecBuffer;

		// The buffer is copied back whatever the status, unlike the get operations, which clear
		// the object on failure. A lock conflict throws RecordLockedException; any other failure
		// returns false.
		_btrStatus = _datFile.LockMultiRecord(keyNumber);
		commonObject.tRecBuffer = _datFile.Record.ValueRaw;


		//' Check to see if we couldn't fetch the record since it was locked.
		if (RecordWasLocked)
		{
			throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
		}

		return _btrStatus == BtrStatus.Ok;
	}

	/// <summary>
	/// Moves the cursor to a matching record and locks it for editing with a
	/// single-record lock.
	/// </summary>
	/// <returns>True or False depending on whether the Btrieve operation succeeded.</returns>
	public bool LockSingleRecord(ref VioCtrl commonObject, short keyNumber)
	{
		//' Place a copy of the record in Btrieve.
		_datFile.Record.ValueRaw = commonObject.tRecBuffer;

		// Same rules as LockMultiRecord: the buffer is copied back on every status, a lock
		// conflict throws and other failures return false.
		_btrStatus = _datFile.LockSingleRecord(keyNumber);
		commonObject.tRecBuffer = _datFile.Record.ValueRaw;


		//' Check to see if we couldn't fetch the record since it was locked.
		if (RecordWasLocked)
		{
			throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
		}

		return _btrStatus == BtrStatus.Ok;
	}
}
}
