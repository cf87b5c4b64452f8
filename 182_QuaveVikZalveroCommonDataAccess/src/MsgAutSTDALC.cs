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
	/// Data access for the Struct/MAST.DAT file.
	/// </summary>
	public class MsgAutSTDALC : _BaseDALC
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="MsgAutSTDALC"/> class.
		/// </summary>
		public MsgAutSTDALC()
		{

		}

		/// <summary>
		/// Initializes a new instance of the <see cref="MsgAutSTDALC"/> class.
		/// </summary>
		/// <param name="datFileName">Filename of the DAT.</param>
		/// <param name="systemId">The SystemId property of the commonObject for ContainerId values if there is an optional FE_OID field.</param>
		/// <param name="userId">The UserId property of the commonObject for CreatUserId, UpdtUserId, and ForUserId values if there is an optional UserId and UpdtUserId field.  By default will not use a UserId</param>
		/// <param name="enableTimestamp">Whether the timestamp functionality is used for updates.</param>
		///<param name="cacheTimeout">The CacheTimeout property of the commonObject for GettingCached values if there is an optional CacheTimeout field.</param>
		///<param name="accessMode">The accessMode property of the commonObject for read, read/write access</param>
		public MsgAutSTDALC(string datFileName, string userId = " ",bool enableTimestamp = true, BtrFileMode accessMode = default(BtrFileMode),int cacheTimeout = -1 ,string systemId = " ")
		{
			// OpenFile records its result in _btrStatus, which the switch below turns into an
			// exception, so a constructed instance always has its file open.
			OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);

			switch (this._btrStatus)
			{
				case BtrStatus.Success:
					break;
				// A missing file gets its own exception type, which keeps the file name so callers
				// can tell it apart from other open failures.
				case BtrStatus.FileNotFound:
					throw new FileNotFoundException("Could not find DAT file.", datFileName);
				default:
					// Every other open failure carries the raw status in the message.
					throw new IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + this._btrStatus.ToString() + "'");
			}
		}

		/// <summary>
		/// Opens a Struct/MAST.DAT file.
		/// </summary>
		/// <param name="datFileName">Filename of the DAT.</param>
		/// <param name="accessMode">The AccessMode property of the commonObject to use.</param>
		/// <param name="cacheTimeout">The CacheTimeout property of the commonObject for CacheExpireDate field update. By default set to -1, meaning no timeout for caching.</param>
		/// <param name="enableTimestamp">Whether the timestamp functionality is used for the UpdtDt field.</param>
		/// <param name="userId">The UserId of the commonObject for CreatUserId, UpdtUserId, and ForUserId.</param> 
		/// <param name="systemId">The optional FeOid of the common object for ContainerId.</param> 
		/// <returns>QuaveVik.Zalvero.Common.Enumerations.BtrStatus.</returns>
		public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = default(BtrFileMode),int cacheTimeout = -1, bool enableTimestamp = true, string userId = " ", string systemId = " ")
		{
			// These are the positions of the optional fields within this file's record. They must
			// change together with the record layout, or user, container and cache values will be
			// written into the wrong bytes.
			this._btrStatus = this.OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId,
									/* int recordOffsetUserId */            42,
									/* int recordOffsetForUserId */			50,
									/* int recordOffsetUpdtUserId */		35,
									/* int recordOffsetTimestamp */			-1,
									/* int recordOffsetContainerId */		61,
									/* int recordOffsetCreatUserId */		69,
									/* int recordOffsetCacheExpireDt */		54,
									/* int recordSizeCacheExpireDate */     -1
									);

			// The status is also kept in _btrStatus, which the constructor and later operations
			// read.
			return this._btrStatus;
		}

		/// <summary>
		/// Executes a GetEqual operation to see if an object exists in the Struct/MAST.DAT file.
		/// </summary>
		/// <param name="commonObject">Data object to search for (must be passed byRef to populate record).</param>
		/// <param name="keyNumber">The key number to search under. By default, the key that defaults to key "0" for this file type.</param>
		/// <returns>A bool indicating whether the object exists.</returns> 
		public bool Exists(ref  MsgAutST commonObject, short keyNumber = 0)
		{
			// Exists is not read-only: it fills commonObject with the stored record or clears it,
			// and it moves the file position.
			return this.Get(ref commonObject, keyNumber);
		}

		/// <summary>
		/// Executes a GetEqual operation to see if an object exists in the Struct/MAST.DAT file.
		/// </summary>
		/// <param name="commonObject">Data object to search for (must be passed byRef to populate record).</param>
		/// <param name="keyNumber">The key number to search under. By default, the key that defaults to key "0" for this file type.</param>
		/// <returns>A bool indicating whether the object was found, meaning GetEqual returned.</returns> 
		public bool Get(ref  MsgAutST commonObject, short keyNumber = 0)
		{
			// Only Success counts as found. End of file, not found and every other status all give
			// false, and each leaves commonObject cleared.
			return (GetEqual(ref commonObject, keyNumber) == BtrStatus.Success);
		}

		/// <summary>
		/// Excecutes GetEqual Btrieve operation from MsgAutST.dat. 
		/// </summary>
		/// <param name="commonObject">MsgAutST common object to match against or populate.</param> 
		/// <param name="keyNumber">Btrieve key number. Defaulted to '0' since it's an integer.</param> 
		/// <returns>
		/// A <see cref="T:QuaveVik.Zalvero.Common.Enumerations.BtrStatus"/> returned after Get operation:
		///  	<c>.FailNegative()</c> (non-zero) if the function otherwise failed. 
		/// 	<c>.FileNotFound()</c> (non-zero) if the file does not exist.
		/// 	<c>.Success()</c> (zero) if the function succeeded.
		/// </returns>
		public  BtrStatus GetEqual(ref  MsgAutST commonObject, short keyNumber = 0)
		{
			// Every get shares one helper, so every get fills the object on success and clears it
			// on failure.
			return	this.ExecuteBtrieveGetOperation(
				BtrOpCode.GetEqual,
				ref  commonObject,
				keyNumber
			);
		}

		/// <summary>
		/// Excecutes GetFirst Btrieve from MsgAutST.dat. 
		/// </summary>
		/// <param name="commonObject">MsgAutST common object to populate data object during GetFirst operation.</param> 
		/// <param name="keyNumber">Btieve key number. Defaulted to '0' since it's an integer.</param> 
		/// <returns>
		/// A <see cref="T:QuaveVik.Zalvero.Common.Enumerations.BtrStatus"/> returned after Get operation.
		///		<c>.Success()</c> (zero) if the function succeeded, if none are found BtrStatus will be 9 which
		///		can be found under .EndOfFile() within the BtrStatus object.
		///		<c>.FailNegative()</c> (non-zero) if the function otherwise failed. 
		/// 		.FileNotFound() (non-zero) if the file does not exist.
		/// </returns>
		public  BtrStatus GetFirst(ref  MsgAutST commonObject, short keyNumber = 0)
		{
			return	this.ExecuteBtrieveGetOperation(
				BtrOpCode.GetFirst,
				ref  commonObject,
				keyNumber
			);
		}

		/// <summary>
		/// Excecutes GetGreater Btrieve from MsgAutST.dat. 
		/// </summary>
		/// <param name="commonObject">MsgAutST common object to populate data object during GetGreater operation.</param> 
		/// <param name="keyNumber">Btieve key number. Defaulted to '0' since it's an integer.</param> 
		/// <returns>
		/// A <see cref="T:QuaveVik.Zalvero.Common.Enumerations.BtrStatus"/> returned after Get operation.
		///		<c>.Success()</c> (zero) if the function succeeded, if none are found BtrStatus will be 9 which
		///		can be found under .EndOfFile() within the BtrStatus object.
		///		<c>.FailNegative()</c> (non-zero) if the function otherwise failed. 
		/// 		.FileNotFound() (non-zero) if the file does not exist.
		/// </returns>
		public  BtrStatus GetGreater(ref  MsgAutST commonObject, short keyNumber = 0)
		{
			return	this.ExecuteBtrieveGetOperation(
				BtrOpCode.GetGreater,
				ref  commonObject,
				keyNumber
			);
		}

		/// <summary>
		/// Excecutes GetGreaterOrEqual Btrieve from MsgAutST.dat. 
		/// </summary>
		/// <param name="commonObject">MsgAutST common object to populate data object during GetGreaterOrEqual operation.</param> 
		/// <param name="keyNumber">Btieve key number. Defaulted to '0' since it's an integer.</param> 
		/// <returns>
		/// A <see cref="T:QuaveVik.Zalvero.Common.Enumerations.BtrStatus"/> returned after Get operation:
		///  	<c>.FailNegative()</c> (non-zero) if the function otherwise failed. 
		/// 	<c>.FileNotFound()</c> (non-zero) if the file does not exist.
		/// 	<c>.Success()</c> (zero) if the function succeeded.
		/// </returns>
		public  BtrStatus GetGreaterOrEqual(ref  MsgAutST commonObject, short keyNumber = 0)
		{
			return	this.ExecuteBtrieveGetOperation(
				BtrOpCode.GetGreaterOrEqual,
				ref  commonObject,
				keyNumber
			);
		}

		/// <summary>
		/// Excecutes GetLast Btrieve from MsgAutST.dat. 
		/// </summary>
		/// <param name="commonObject">MsgAutST common object to populate data object during GetLast operation.</param> 
		/// <param name="keyNumber">Btieve key number. Defaulted to '0' since it's an integer.</param> 
		/// <returns>
		/// A <see cref="T:QuaveVik.Zalvero.Common.Enumerations.BtrStatus"/> returned after Get operation:
		///		<c>.Success()</c> (zero) if the function succeeded, if none are found BtrStatus will be 9 which
		///		can be found under .EndOfFile() within the BtrStatus object.
		///		<c>.FailNegative()</c> (non-zero) if the function otherwise failed. 
		/// 		.FileNotFound() (non-zero) if the file does not exist.
		/// </returns>
		public  BtrStatus GetLast(ref  MsgAutST commonObject, short keyNumber = 0)
		{
			return	this.ExecuteBtrieveGetOperation(
				BtrOpCode.GetLast,
				ref  commonObject,
				keyNumber
			);
		}

		/// <summary>
		/// Excecutes GetLess Btrieve from MsgAutST.dat. 
		/// </summary>
		/// <param name="commonObject">MsgAutST common object to populate data object during GetLess operation.</param> 
		/// <param name="keyNumber">Btieve key number. Defaulted to '0' since it's an integer.</param> 
		/// <returns>
		/// A <see cref="T:QuaveVik.Zalvero.Common.Enumerations.BtrStatus"/> returned after Get operation:
		///  	<c>.FailNegative()</c> (non-zero) if the function otherwise failed. 
		/// 	<c>.FileNotFound()</c> (non-zero) if the file does not exist.
		/// 	<c>.Success()</c> (zero) if the function succeeded.
		/// </returns>
		public  BtrStatus GetLess(ref  MsgAutST commonObject, short keyNumber = 0)
		{
			return	this.ExecuteBtrieveGetOperation(
				BtrOpCode.GetLess,
				ref  commonObject,
				keyNumber
			);
		}

		/// <summary>
		/// Excecutes GetLessOrEqual Btrieve from MsgAutST.dat. 
		/// </summary>
		/// <param name="commonObject">MsgAutST common object to populate data object during GetLessOrEqual operation.</param> 
		/// <param name="keyNumber">Btieve key number. Defaulted to '0' since it's an integer.</param> 
		/// <returns>
		/// A <see cref="T:QuaveVik.Zalvero.Common.Enumerations.BtrStatus"/> returned after Get operation:
		///  	<c>.FailNegative()</c> (non-zero) if the function otherwise failed. 
		/// 	<c>.FileNotFound()</c> (non-zero) if the file does not exist.
		/// 	<c>.Success()</c> (zero) if the function succeeded.
		/// </returns>
		public  BtrStatus GetLessOrEqual(ref  MsgAutST commonObject, short keyNumber = 0)
		{
			return	this.ExecuteBtrieveGetOperation(
				BtrOpCode.GetLessOrEqual,
				ref  commonObject,
				keyNumber
			);
		}

		/// <summary>
		/// Gets the list.
		/// </summary>
		/// <param name="commonObject">MsgAutST common object holding the key values to match.</param> 
		/// <param name="keyNumber">Btieve key number, or -1 to read all records.</param> 
		/// <returns><see cref="List{MsgAutST}" />generic list of the matching records</returns>
		/// <exception cref="System.ArgumentNullException">
		/// Thrown when commonObject is null and keyNumber is anything but -1.
		/// </exception>
		/// <exception cref="ArgumentOutOfRangeException">
		/// Thrown when keyNumber is set to less than -1.
		/// </exception>
		/// <exception cref="System.ArgumentException">
		/// Thrown when keyNumber is neither -1, 0 or 1.
		/// </exception>
		public  List<MsgAutST> GetList(MsgAutST commonObject, short keyNumber)
		{
			//Verify that an incorrect key number isn't being used (an unknown number).
			if (keyNumber < -1) {
				throw new ArgumentOutOfRangeException("keyNumber");
			}

			List<MsgAutST> resultList = new List<MsgAutST>();
			bool isMatch = true;

			//Get the starting record based on the key number.
			if (keyNumber == -1) { //Get first record if key number is negative one, and retrieve all records in the file.
				this._btrStatus = this._datFile.GetFirst(0);
			}
			else { //Otherwise get first record greater than or equal to common object key.
				if (commonObject == null) {
					throw new ArgumentNullException("commonObject");
				}
				// GetGreaterOrEqual reads the search key from the record buffer, so commonObject's
				// values must be loaded before the call. The scan starts at the first record at or
				// after that key.
				this._datFile.Record.ValueRaw = commonObject.tRecBuffer;
				this._btrStatus = this._datFile.GetGreaterOrEqual(keyNumber);
			}

			// The loop ends on the first status other than Success, including end of file. That
			// status stays in _btrStatus for the caller to read, while the list holds whatever
			// matched before it.
			while (this._btrStatus == BtrStatus.Success && isMatch) {
				// tmpCommonObject is used only for the key comparisons; the list gets a separate
				// object built by GetRecordData.
				using (MsgAutST tmpCommonObject = new MsgAutST()) {
					tmpCommonObject.tRecBuffer = this._datFile.Record.ValueRaw;

					// Only keys -1, 0 and 1 are handled. A larger key throws only after a first
					// record has been read, so on an empty file or a failed first read it returns
					// an empty list without throwing.
					switch (keyNumber) {
						case -1:
							MsgAutST tmpCommonObject2 = this.GetRecordData();
							resultList.Add(tmpCommonObject2);
							break;
						case 0:
							// 	 Check if the record's keys match the passed in record, but also try and limit the records brought in...
							if (tmpCommonObject.AutoID.Trim().ToUpper() == commonObject.AutoID.Trim().ToUpper()) {
								// 	 Check the Jur and SiteNumber values when they are given.
								if (tmpCommonObject.Jur.Trim().ToUpper() != commonObject.Jur.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.Jur.Trim())) {									isMatch = false;
									// This break leaves only the switch. The loop stops because
									// isMatch is now false, after one more GetNext below.
									break;
								}
								// SiteNumber follows the same rule as Jur: it is checked only when
								// given, and a mismatch ends the scan.
								if (tmpCommonObject.SiteNumber.Trim().ToUpper() != commonObject.SiteNumber.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.SiteNumber.Trim())) {									isMatch = false;
									break;
								}
								MsgAutST tmpCommonObject3 = this.GetRecordData();
								resultList.Add(tmpCommonObject3);
							}
							else { //The keys don't match, time to stop processing records in the file.
								isMatch = false;
							} //end if-else
							break;
						case 1:
							// 		 Check if the AutoID keys match the passed in record
							if (tmpCommonObject.AutoID.Trim().ToUpper() == commonObject.AutoID.Trim().ToUpper()) {
								MsgAutST tmpCommonObject4 = this.GetRecordData();
								resultList.Add(tmpCommonObject4);
							}
							else { //The keys don't match, time to stop processing records in the file.
								isMatch = false;
							} //end if-else
							break;
						default:
							throw new System.ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber + "]");
					}
				}

				//Get next record in the file according to the key number.
				if (keyNumber == -1) {
					this._btrStatus = this._datFile.GetNext( 0);
				} else {
					this._btrStatus = this._datFile.GetNext(keyNumber);
				}
			} //End While

			return resultList;
		}

		/// <summary>
		/// Excecutes GetNext Btrieve from MsgAutST.dat. .
		/// </summary>
		/// <param name="commonObject">MsgAutST common object to populate data object during GetNext operation.</param> 
		/// <param name="keyNumber">Btieve key number. Defaulted to '0' since it's an integer.</param> 
		/// <returns>
		/// A <see cref="T:QuaveVik.Zalvero.Common.Enumerations.BtrStatus"/> returned after Get operation:
		///  	<c>.FailNegative()</c> (non-zero) if the function otherwise failed. 
		/// 	<c>.FileNotFound()</c> (non-zero) if the file does not exist.
		/// 	<c>.Success()</c> (zero) if the function succeeded.
		/// </returns>
		public  BtrStatus GetNext(ref  MsgAutST commonObject, short keyNumber = 0)
		{
			return	this.ExecuteBtrieveGetOperation(
				BtrOpCode.GetNext,
				ref  commonObject,
				keyNumber
			);
		}

		/// <summary>
		/// Excecutes GetPrevious Btrieve from MsgAutST.dat. 
		/// </summary>
		/// <param name="commonObject">MsgAutST common object to populate data object during GetPrevious operation.</param> 
		/// <param name="keyNumber">Btieve key number. Defaulted to '0' since it's an integer.</param> 
		/// <returns>
		/// A <see cref="T:QuaveVik.Zalvero.Common.Enumerations.BtrStatus"/> returned after Get operation:
		///  	<c>.FailNegative()</c> (non-zero) if the function otherwise failed. 
		/// 	<c>.FileNotFound()</c> (non-zero) if the file does not exist.
		/// 	<c>.Success()</c> (zero) if the function succeeded.
		/// </returns>
		public  BtrStatus GetPrevious(ref  MsgAutST commonObject, short keyNumber = 0)
		{
			return	this.ExecuteBtrieveGetOperation(
				BtrOpCode.GetPrevious,
				ref  commonObject,
				keyNumber
			);
		}

		/// <summary>
		/// Excecutes GetDirect Btrieve from MsgAutST.dat. 
		/// </summary>
		/// <param name="commonObject">MsgAutST common object to populate data object during GetDirect operation.</param> 
		/// <returns>
		/// A <see cref="T:QuaveVik.Zalvero.Common.Enumerations.BtrStatus"/> returned after Get operation:
		///  	<c>.FailNegative()</c> (non-zero) if the function otherwise failed. 
		/// 	<c>.FileNotFound()</c> (non-zero) if the file does not exist.
		/// 	<c>.Success()</c> (zero) if the function succeeded.
		/// </returns>
		public BtrStatus GoToBookMark(ref MsgAutST commonObject)
		{
			// Without a bookmark, no file call is made, commonObject is left untouched, and
			// InvalidRecordAddress is reported.
			if (_datFile.BookmarkIsSet) {
				// The record is fetched by its stored address, and the key saved with the bookmark
				// sets the position for later Next or Previous calls.
				_btrStatus = this._datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);
				if (_btrStatus == BtrStatus.Success) {
					commonObject.tRecBuffer = this._datFile.Record.ValueRaw;
				}
				else {
					// A failed direct read clears the object, the same as the other get
					// operations.
					commonObject.tClearRec();
				}
				return _btrStatus;
			}
			else {
				_btrStatus = BtrStatus.InvalidRecordAddress;
				return _btrStatus;
			}
		}

		/// <summary>
		/// Excecutes StepFirst Btrieve from MsgAutST.dat. 
		/// </summary>
		/// <param name="commonObject">MsgAutST common object to populate data object during StepFirst operation.</param> 
		/// <returns>
		/// A <see cref="T:QuaveVik.Zalvero.Common.Enumerations.BtrStatus"/> returned after Get operation:
		///		<c>.Success()</c> (zero) if the function succeeded, if none are found BtrStatus will be 9 which
		///		can be found under .EndOfFile() within the BtrStatus object.
		///		<c>.FailNegative()</c> (non-zero) if the function otherwise failed. 
		/// 		.FileNotFound() (non-zero) if the file does not exist.
		/// </returns>
		public BtrStatus StepFirst(ref MsgAutST commonObject)
		{
			// Step operations run in physical record order and take no key, so 0 is passed only to
			// fill the parameter.
			return this.ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject, 0);
		}

		/// <summary>
		/// Excecutes StepLast Btrieve from MsgAutST.dat. 
		/// </summary>
		/// <param name="commonObject">MsgAutST common object to populate data object during StepLast operation.</param> 
		/// <returns>
		/// A <see cref="T:QuaveVik.Zalvero.Common.Enumerations.BtrStatus"/> returned after Get operation:
		///		<c>.Success()</c> (zero) if the function succeeded, if none are found BtrStatus will be 9 which
		///		can be found under .EndOfFile() within the BtrStatus object.
		///		<c>.FailNegative()</c> (non-zero) if the function otherwise failed. 
		/// 		.FileNotFound() (non-zero) if the file does not exist.
		/// </returns>
		public BtrStatus StepLast(ref MsgAutST commonObject)
		{
			// StepLast goes to the physically last record, which need not be the last one in any
			// key order.
			return this.ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject, 0);
		}

		/// <summary>
		/// Excecutes StepNext Btrieve from MsgAutST.dat. .
		/// </summary>
		/// <param name="commonObject">MsgAutST common object to populate data object during StepNext operation.</param> 
		/// <returns>
		/// A <see cref="T:QuaveVik.Zalvero.Common.Enumerations.BtrStatus"/> returned after Get operation:
		///  	<c>.FailNegative()</c> (non-zero) if the function otherwise failed. 
		/// 	<c>.FileNotFound()</c> (non-zero) if the file does not exist.
		/// 	<c>.Success()</c> (zero) if the function succeeded.
		/// </returns>
		public BtrStatus StepNext(ref MsgAutST commonObject)
		{
			// StepNext continues from the current physical position, whatever operation last set
			// it.
			return this.ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject, 0);
		}

		/// <summary>
		/// Excecutes StepPrevious Btrieve from MsgAutST.dat. 
		/// </summary>
		/// <param name="commonObject">MsgAutST common object to populate data object during StepPrevious operation.</param> 
		/// <returns>
		/// A <see cref="T:QuaveVik.Zalvero.Common.Enumerations.BtrStatus"/> returned after Get operation:
		///  	<c>.FailNegative()</c> (non-zero) if the function otherwise failed. 
		/// 	<c>.FileNotFound()</c> (non-zero) if the file does not exist.
		/// 	<c>.Success()</c> (zero) if the function succeeded.
		/// </returns>
		public BtrStatus StepPrevious(ref MsgAutST commonObject)
		{
			// StepPrevious moves back in physical order from the current position.
			return this.ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject, 0);
		}
		
		/// <summary>
		/// Retrieves the Struct/MAST.DAT data.
		/// </summary>
		/// <returns>Returns the object that has come out of the file system...
		/// </returns>
		private MsgAutST GetRecordData()
		{
			MsgAutST data = new MsgAutST();
			// The new object takes a copy of the record the file is currently on, which is the
			// record just matched in GetList.
			data.tRecBuffer = this._datFile.Record.ValueRaw;
			return data;
		}

		/// <summary>
		/// Executes a get operation to retrieve data from the Struct/MAST.DAT file.
		/// </summary>
		/// <param name="operation">The type of Btrieve operation to execute.</param>
		/// <param name="commonObject">Structure/MAST data object that will contain the results of the Btrieve operation.</param>
		/// <param name="keyNumber">The number of the key to browse.  By default, key "0" for this file type.</param>
		/// <returns>
		/// A <see cref="QuaveVik.Zalvero.Common.Enumerations.BtrStatus" /> returned after Btrieve operation:
		/// 	<c>FailNegative</c> (non-zero) if the function otherwise failed. 
		/// 	<c>FileNotFound</c> (non-zero) if the file does not exist.
		/// 	<c>Success</c> (zero) if the function succeeded.
		/// </returns>
		private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref MsgAutST commonObject, short keyNumber = 0)
		{
			// The buffer is loaded from commonObject first because key-based gets take their
			// search key from it. The Step operations ignore it.
			this._datFile.Record.ValueRaw = commonObject.tRecBuffer;

			switch (operation) {
				case BtrOpCode.GetEqual:
					_btrStatus = this._datFile.GetEqual(keyNumber);
					break;
				case BtrOpCode.GetFirst:
					_btrStatus = this._datFile.GetFirst(keyNumber);
					break;
				case BtrOpCode.GetGreater:
					_btrStatus = this._datFile.GetGreater(keyNumber);
					break;
				case BtrOpCode.GetGreaterOrEqual:
					_btrStatus = this._datFile.GetGreaterOrEqual(keyNumber);
					break;
				case BtrOpCode.GetLast:
					_btrStatus = this._datFile.GetLast(keyNumber);
					break;
				case BtrOpCode.GetLess:
					_btrStatus = this._datFile.GetLess(keyNumber);
					break;
				case BtrOpCode.GetLessOrEqual:
					_btrStatus = this._datFile.GetLessOrEqual(keyNumber);
					break;
				case BtrOpCode.GetNext:
					_btrStatus = this._datFile.GetNext(keyNumber);
					break;
				case BtrOpCode.GetPrevious:
					_btrStatus = this._datFile.GetPrevious(keyNumber);
					break;
				case BtrOpCode.StepFirst:
					_btrStatus = this._datFile.StepFirst();
					break;
				case BtrOpCode.StepLast:
					_btrStatus = this._datFile.StepLast();
					break;
				case BtrOpCode.StepNext:
					_btrStatus = this._datFile.StepNext();
					break;
				case BtrOpCode.StepPrevious:
					_btrStatus = this._datFile.StepPrevious();
					break;
			}

			// On success the found record replaces commonObject's contents. On any failure the
			// object is cleared, so the caller's search values are lost and the returned status is
			// the only thing left to inspect.
			if (_btrStatus == BtrStatus.Success) {
				commonObject.tRecBuffer = this._datFile.Record.ValueRaw;
			}
			else {
				commonObject.tClearRec();
			}

			return _btrStatus;
		}
		/// <summary>
		/// Deletes the object from the file system.
		/// </summary>
		/// <param name="commonObject">The common object to delete from the file system.</param>
		/// <param name="keyNumber">The key number to execute the Delete operation against to find the object to delete.  By default, the key that defaults to key "0" for this file type.</param>
		/// <returns><c>true</c> if the Delete operation was successful; otherwise <c>false</c>.
		/// </returns>
		public bool Delete(MsgAutST commonObject, short keyNumber = 0)
		{
			// Exists both finds the record and makes it the current one. DeleteLast then removes
			// that current record, so nothing is deleted when the key is not found.
			if (this.Exists(ref commonObject, keyNumber)) {
				this._btrStatus = this.DeleteLast();

				if (this._btrStatus == BtrStatus.Success) {
					return true;
				}
				else {
					return false;
				}
			}
			else {
				return false;
			}
		}
		/// <summary>
		/// Inserts the object into the Mast Struct/MAST.DAT.
		/// </summary>
		/// <param name="commonObject">The common object to insert into the file system.</param>
		/// <returns>A <see cref="QuaveVik.Zalvero.Common.Enumerations.BtrStatus"/> indicating whether or not the insert worked.
		/// 	<c>.Success()</c> (zero) if the function succeeded.
		/// 	<c>.FailNegative()</c> (non-zero) if the function failed. 
		/// 	.FileNotFound() (non-zero) if the file does not exist.
		/// 	<c>.DuplicateKeyValue()</c> (non-zero) if the function failed due to a duplicate key. 
		/// </returns> 
		public BtrStatus Insert(ref MsgAutST commonObject)
		{
			this._datFile.Record.ValueRaw = commonObject.tRecBuffer;
			this._btrStatus = this._datFile.InsertRecord();
			// After a successful insert the object takes the record as the file now holds it. A
			// failed insert, for example a duplicate key, leaves commonObject as passed.
			if (this._btrStatus == BtrStatus.Success) {
				commonObject.tRecBuffer = this._datFile.Record.ValueRaw;
			}
			return this._btrStatus;
		}

		/// <summary>
		/// Inserts or updates the object into the Struct/MAST.dat file system.
		/// </summary>
		/// <param name="commonObject">The common object to be stored.</param>
		/// <param name="keyNumber">The key number to execute the Update operation against.  Defaults to Key "0" for this file type.</param>
		/// <returns>True if the Insert or Update operations were successful; otherwise <c>false</c>.
		/// </returns> 
		public bool InsertOrUpdate(MsgAutST commonObject, short keyNumber = 0)
		{
			MsgAutST tempObject = new MsgAutST();
			// tempObject holds the record to write apart from commonObject, because Exists
			// overwrites commonObject on a hit and clears it on a miss.
			tempObject.tRecBuffer = commonObject.tRecBuffer;

			// On a hit, Exists also positions the file on the existing record, which is the record
			// Update then rewrites.
			if (this.Exists(ref commonObject, keyNumber)) {
				return (this.Update(ref tempObject) == BtrStatus.Success);
			}
			else {
				return (this.Insert(ref tempObject) == BtrStatus.Success);
			}
		}

		/// <summary>
		/// Save the object and locks it for use.	
		/// </summary>
		/// <param name="commonObject">The common object to be stored.</param>
		/// <param name="keyNumber">The key number to execute the Update operation against.  Defaults to Key "0" for this file type.</param>
		/// <returns>A <see cref="QuaveVik.Zalvero.Common.Enumerations.BtrStatus"/> indicating whether or not the insert or update worked and if the record was locked.
		/// 	<c>.Success()</c> (zero) if the function succeeded.
		/// 	<c>.FailNegative()</c> (non-zero) if the function failed. 
		/// 	<c>.FileNotFound()</c> (non-zero) if the file does not exist.
		/// 	<c>.DuplicateKeyValue()</c> (non-zero) if the function failed due to a duplicate key. 
		/// </returns> 
		public BtrStatus SaveAndLockMulti(MsgAutST commonObject, short keyNumber = 0)
		{
			// UpdateWait asks Save for a multiple record lock.
			return this.Save(commonObject, keyNumber, BtrOpCode.UpdateWait);
		}

		/// <summary>
		/// Saves and locks single using the specified <see cref="MsgAutST" />.
		/// </summary>
		/// <param name="commonObject">Common object to save.</param>
		/// <param name="keyNumber">The key number to execute the Update operation against.  Defaults to Key "0" for this file type.</param>
		/// <returns><see cref="BtrStatus" />.</returns>
		public BtrStatus SaveAndLockSingle(MsgAutST commonObject, short keyNumber = 0)
		{
			// UpdateSingleWait asks Save for a single record lock.
			return this.Save(commonObject, keyNumber, BtrOpCode.UpdateSingleWait);
		}
		/// <summary>
		/// Updates the object in the Struct/MAST.DAT.
		/// </summary>
		/// <param name="commonObject">The common object to update the file system with.</param>
		/// <returns>A <see cref="QuaveVik.Zalvero.Common.Enumerations.BtrStatus"/> indicating whether or not the update worked.
		/// 	<c>.Success()</c> (zero) if the function succeeded.
		/// 	<c>.FailNegative()</c> (non-zero) if the function failed. 
		/// 	<c>.FileNotFound()</c> (non-zero) if the file does not exist.
		/// 	<c>.DuplicateKeyValue()</c> (non-zero) if the function failed due to a duplicate key. 
		/// </returns> 
		public BtrStatus Update(ref MsgAutST commonObject)
		{
			// UpdateRecord rewrites the record the file is currently positioned on, so a
			// successful Get, Exists or lock on the same record must come first.
			this._datFile.Record.ValueRaw = commonObject.tRecBuffer;
			this._btrStatus = this._datFile.UpdateRecord(-1);
			// The record is copied back only on success. On failure commonObject keeps the values
			// the caller passed in.
			if (this._btrStatus == BtrStatus.Success) {
				commonObject.tRecBuffer = this._datFile.Record.ValueRaw;
			}
			return this._btrStatus;
		}

		/// <summary>
		/// Save the object and locks it for use based on whether any record is set to be locked or not.	
		/// </summary>
		/// <param name="commonObject">The common object to be stored.</param>
		/// <param name="keyNumber">The key number to execute the Update operation against.  Defaults to Key "0" for this file type.</param>
		/// <param name="lockType">The type of record locking to be used, defaults to no locking.
		///		<c>BtrOpCode.Undefined</c> A lock won't be taken of any kind.
		///		<c>BtrOpCode.UpdateWait</c> A multiple record lock will be taken.
		///		<c>BtrOpCode.UpdateSingleWait</c> A single record lock will be taken.
		/// </param>
		/// <returns>A <see cref="QuaveVik.Zalvero.Common.Enumerations.BtrStatus"/> indicating whether or not the insert or update worked and if the record was locked.
		/// 	<c>.Success()</c> (zero) if the function succeeded.
		/// 	<c>.FailNegative()</c> (non-zero) if the function failed. 
		/// 	<c>.FileNotFound()</c> (non-zero) if the file does not exist.
		/// 	<c>.DuplicateKeyValue()</c> (non-zero) if the function failed due to a duplicate key. 
		/// </returns> 
		private BtrStatus Save(MsgAutST commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.Undefined)
		{
			// Only the three listed lock types are accepted. Anything else throws before the
			// record buffer or file status is touched.
			if (lockType != BtrOpCode.Undefined && lockType != BtrOpCode.UpdateSingleWait && lockType != BtrOpCode.UpdateWait) {
				throw new ArgumentOutOfRangeException("lockType");
			}

			this._datFile.Record.ValueRaw = commonObject.tRecBuffer;

			if (this._btrStatus == BtrStatus.Success) {
				this._btrStatus = this._datFile.UpdateRecord(-1);
			}
			else {
				this._btrStatus = this._datFile.InsertRecord();
				if (this._btrStatus == BtrStatus.Success) {

					//Lock the record if specified.
					switch (lockType) {
						// The lock is taken only after a successful insert, and a lock conflict
						// surfaces here as a RecordLockedException thrown out of Save.
						case BtrOpCode.UpdateSingleWait: {
							this.LockSingleRecord(ref commonObject, keyNumber);
							break;
						}
						case BtrOpCode.UpdateWait: {
							this.LockMultiRecord(ref commonObject, keyNumber);
							break;
						}
						default: {
							// Don't lock the record.
							break;
						}
					}
				}
			}
			// Save returns the insert or update status; the result of the lock call is not part of
			// it.
			return this._btrStatus;
		}

		/// <summary>
		/// Lock multiple records using the specified <see cref="MsgAutST" />.
		/// </summary>
		/// <param name="commonObject">Common object.</param>
		/// <param name="keyNumber">The key number to execute the Update operation against.  Defaults to Key "0" for this file type.</param>
		/// <exception cref="RecordLockedException">Thrown when the record is locked by another Btrieve user.</exception>
		/// <returns>True or false based on if record is locked or not.</returns>
		public bool LockMultiRecord(ref MsgAutST commonObject, short keyNumber)
		{
			this._datFile.Record.ValueRaw = commonObject.tRecBuffer;

			this._btrStatus = this._datFile.LockMultiRecord(keyNumber);

			//Retrieve the record since locking the record will load the record.
			commonObject.tRecBuffer = this._datFile.Record.ValueRaw;

			// A record held by another user is reported by throwing rather than by the return
			// value. Callers must catch RecordLockedException as well as check for false.
			if (this.RecordWasLocked) {
				throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", String.Empty, String.Empty, 0);
			}

			// True only for Success. Other failures that are not a lock conflict give false.
			return (this._btrStatus == BtrStatus.Success);
		}

		/// <summary>
		/// Lock a single records using the specified <see cref="MsgAutST" />.
		/// </summary>
		/// <param name="commonObject">Common object.</param>
		/// <param name="keyNumber">The key number to execute the Update operation against.  Defaults to Key "0" for this file type.</param>
		/// <exception cref="RecordLockedException">Thrown when the record is locked by another Btrieve user.</exception>
		/// <returns><c>true</c> or <c>false</c> based on if record is locked or not.</returns>
		public bool LockSingleRecord(ref MsgAutST commonObject, short keyNumber)
		{
			this._datFile.Record.ValueRaw = commonObject.tRecBuffer;

			this._btrStatus = this._datFile.LockSingleRecord(keyNumber);

			//Retrieve the record since locking the record will load the record.
			commonObject.tRecBuffer = this._datFile.Record.ValueRaw;

			// A conflict with another user throws here instead of returning false.
			if (this.RecordWasLocked) {
				throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", String.Empty, String.Empty, 0);
			}

			return (this._btrStatus == BtrStatus.Success);
		}
	} // end class
}
