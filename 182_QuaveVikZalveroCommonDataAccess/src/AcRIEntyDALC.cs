#region UsingDirectives

using System;
using System.Collections.Generic;
using System.IO;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Database;

#endregion

namespace QuaveVik.Zalvero.Common.DataAccess
{
    /// <summary>
    /// AcRIEnty DAT file Data Access Layer Class
    /// 
    ///      - Data Access Layer Class (DALC).  Provides access to the Btrieve database as well as business level
    ///      - accessors for the underlying Data Transport Object (DTO).
    /// 
    ///  Table: AcRIEnty
    ///
    ///</summary>
    public class AcRIEntyDALC : _BaseDALC
    {
        #region Constructors

        /// <summary>
        /// Default constructor.      
        /// 
        ///    - Never call open in a constructor as it is a virtual function and
        ///      would not behave as expected.
        /// 
        /// </summary>
        public AcRIEntyDALC ()
        {
        }

        /// <summary>
        /// Constructor that can open the database.      
        /// 
        ///    - If accessMode = BtrFileAccessMode.ReadOnly then you cannot edit this DAT file. 
        /// 
        /// </summary>
        /// <param name="datFileName">Name of the database file (including path).</param>
        /// <param name="accessMode">Optional: Access mode. Default = BtrFileAccessMode.Normal.</param>
        /// <param name="userId">Optional: The user id performing the opening of the file (defaults to " " or an update or a delete).</param>
        /// <param name="cacheTimeout">Optional: Amount of time to cache a file until it does an evict from client.</param>
        /// <param name="enableTimestamp">Optional: Used to clear the proper fields if enabled.</param>
        /// <param name="systemId">Optional: The id associated with this application.</param>
        public AcRIEntyDALC (string datFileName,string userId = " ",bool enableTimestamp = true, BtrFileMode accessMode= BtrFileMode.Normal,int cacheTimeout = -1, string systemId = " ")
        {
            OpenFile(datFileName,accessMode,cacheTimeout,enableTimestamp,userId,systemId);

            // Any failed open stops construction, so a constructed instance with these arguments
            // always has an open file. Note that this constructor takes userId before accessMode,
            // unlike OpenFile, and reorders the arguments when it calls it.
            if (this._btrStatus != BtrStatus.Ok)
            {
                // A missing file is reported as FileNotFoundException so callers can tell it apart
                // from other open failures. Every other non-Ok status becomes an IOException that
                // carries the status name.
                if (this._btrStatus == BtrStatus.FileNotFound)
                {
                    throw new FileNotFoundException("Could not find DAT file.",datFileName);
                }
                else
                {
                    throw new IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + this._btrStatus.ToString() + "'");
                }
            }
        }

        #endregion


        #region Public Methods

        #region Connection Methods

        /// <summary>
        /// Open Method - Used to open a Btrieve dat file (database).      
        /// 
        ///    - If the access mode is read only and you try an Update, Delete, or Insert operation,
        ///      an error will be returned.
        /// 
        /// </summary>
        /// <param name="accessMode">Optional: Access mode. Default = BtrFileAccessMode.Normal.</param>
        /// <param name="datFileName">Name of dat file (including path).</param>
        /// <returns>BtrStatus</returns>
        public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, bool enableTimestamp = true, string userId = " ", string systemId = " ")
        {
            // The status is stored as well as returned, because the constructor and Save read
            // _btrStatus after this call.
            _btrStatus =  OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId, 300, 308, 312, -1, 319, 327, 331, -1);
            return this._btrStatus;
        }

        #endregion

        #region Select Methods

        /// <summary>
        /// Exists method - this calls Get method, but will return a true or false depending on if the record exists on the file.      
        /// 
        ///    - If the BtrStatus is equal to ok then the method will return true.
        ///    - Single Table      
        ///      If a key number wasn't passed then it uses the key
        ///      - 0 = Primary Key - AccidentNum +| EntityNum
        /// 
        ///    - Multi Table      
        ///      If a key number wasn't passed then it uses the key
        ///       - 0 = Primary Key - AccidentNum +| EntityNum +| RecordId
        /// 
        /// </summary>
        /// <param name="commonObject">Data Transport Object (DTO) to act on.</param>
        /// <param name="keyNumber">Key number to search.</param>
        /// <returns>true/false</returns>
        public bool Exists(ref AcRIEnty commonObject,short keyNumber = 0)
        {
            // This is not a pure test. Like Get, it repositions the file on the match and
            // overwrites the DTO with the stored record, or clears the DTO when nothing is found.
            // Callers that still need their own field values afterwards must copy the buffer
            // first.
            return this.Get(ref commonObject,keyNumber);
        }

        /// <summary>
        /// Get method - Will return true if a record is found. Used to retrieve a transport object      
        /// from the database.
        /// 
        ///    - If the BtrStatus is equal to ok then the method will return true.
        ///    - Single Table      
        ///      If a key number wasn't passed then it uses the key
        ///      - 0 = Primary Key - AccidentNum +| EntityNum
        /// 
        ///    - Multi Table      
        ///      If a key number wasn't passed then it uses the key
        ///       - 0 = Primary Key - AccidentNum +| EntityNum +| RecordId
        ///</summary>
        /// <param name="commonObject">Data Transport Object (DTO) to act on and populate.</param>
        /// <param name="keyNumber">(Optional) IndexNumber to search.</param>
        /// <returns>true/false</returns>
        public bool Get(ref AcRIEnty commonObject,short keyNumber = 0)
        {
            // Only BtrStatus.Ok counts as found. Not found, end of file and real I/O errors all
            // come back as false, and _btrStatus keeps the exact code.
            return GetEqual(ref commonObject,keyNumber) == BtrStatus.Ok;
        }

        /// <summary>
        /// GetEqual method - Searches the database for a record based on the key and the object passed      
        /// populated with valid search criteria.
        ///</summary>
        /// <param name="commonObject">Data Transport Object (DTO) to act on and populate with the search results.</param>
        /// <param name="keyNumber">(Optional) IndexNumber to search.</param>
        /// <returns>BtrStatus</returns>
        public BtrStatus GetEqual(ref AcRIEnty commonObject,short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetEqual,ref commonObject,keyNumber);
        }

        /// <summary>
        /// GetFirst method - moves the pointer to the first record of the database at the key number specified      
        /// populated with valid search criteria.
        ///</summary>
        /// <param name="commonObject">Data Transport Object (DTO) to act on and populate with the search results.</param>
        /// <param name="keyNumber">(Optional) IndexNumber to search.</param>
        /// <returns>BtrStatus</returns>
        public BtrStatus GetFirst(ref AcRIEnty commonObject,short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst,ref commonObject,keyNumber);
        }

        /// <summary>
        /// GetGreater method - Searches the database for a record based on the key and the object passed      
        /// populated with valid search criteria.
        ///</summary>
        /// <param name="commonObject">Data Transport Object (DTO) to act on and populate with the search results.</param>
        /// <param name="keyNumber">(Optional) IndexNumber to search.</param>
        /// <returns>BtrStatus</returns>
        public BtrStatus GetGreater(ref AcRIEnty commonObject,short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreater,ref commonObject,keyNumber);
        }

        /// <summary>
        /// GetGreaterOrEqual method - Searches the database for a record based on the key and the object passed      
        /// populated with valid search criteria.
        ///</summary>
        /// <param name="commonObject">Data Transport Object (DTO) to act on and populate with the search results.</param>
        /// <param name="keyNumber">(Optional) IndexNumber to search.</param>
        /// <returns>BtrStatus</returns>
        public BtrStatus GetGreaterOrEqual(ref AcRIEnty commonObject,short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual,ref commonObject,keyNumber);
        }

        /// <summary>
        /// GetLast method - moves the pointer to the last record of the database at the key number specified      
        /// populated with valid search criteria.
        ///</summary>
        /// <param name="commonObject">Data Transport Object (DTO) to act on and populate with the search results.</param>
        /// <param name="keyNumber">(Optional) IndexNumber to search.</param>
        /// <returns>BtrStatus</returns>
        public BtrStatus GetLast(ref AcRIEnty commonObject,short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLast,ref commonObject,keyNumber);
        }

        /// <summary>
        /// GetLess method - Searches the database for a record based on the key and the object passed      
        /// populated with valid search criteria.
        ///</summary>
        /// <param name="commonObject">Data Transport Object (DTO) to act on and populate with the search results.</param>
        /// <param name="keyNumber">(Optional) IndexNumber to search.</param>
        /// <returns>BtrStatus</returns>
        public BtrStatus GetLess(ref AcRIEnty commonObject,short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLess,ref commonObject,keyNumber);
        }

        /// <summary>
        /// GetLessOrEqual method - Searches the database for a record based on the key and the object passed      
        /// populated with valid search criteria.
        ///</summary>
        /// <param name="commonObject">Data Transport Object (DTO) to act on and populate with the search results.</param>
        /// <param name="keyNumber">(Optional) IndexNumber to search.</param>
        /// <returns>BtrStatus</returns>
        public BtrStatus GetLessOrEqual(ref AcRIEnty commonObject,short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual,ref commonObject,keyNumber);
        }

        /// <summary>
        /// GetList method - Returns a list of all records contained within the database matching the      
        /// passed Data Transport Object (DTO).
        ///
        ///    - This method requires special attention.  If the keyNumber is >= 0 then it assumes      
        ///      you're searching via a string based objectKey and you need to pass in an object with      
        ///      the string value set. In this case it will do a GetGreaterOrEqual and a GetNext      
        ///      until it reaches the end of the file or stops finding objects of which        
        ///      fit the search criteria.
        ///
        ///    - if the keyNumber is = -1 then the method will return all records in the file (no     
        ///      filter is set) and it will do a GetFirst followed by a bunch of GetNext's. In this      
        ///      case no object is required.
        ///
        ///    - Single Table      
        ///      - 0 = Primary Key - AccidentNum +| EntityNum
        ///
        ///    - Multi Table      
        ///     - 0 = Primary Key - AccidentNum +| EntityNum +| RecordId
        /// </summary>
        /// <param name="commonObject">Data Transport Object (DTO) to act on and populate with the search results.</param>
        /// <param name="keyNumber">IndexNumber to search. Can't be less than -1.</param>
        /// <returns>A list of records matching the filter set by keyNumber/objectKey that are in the db.</returns>
        public List<AcRIEnty> GetList(AcRIEnty commonObject,short keyNumber)
        {
            // The only accepted values are -1 (whole file) and 0 (primary key). Any value above 0
            // passes this check but throws inside the loop once a record is read. If no record is
            // found, it returns an empty list without throwing.
            if (keyNumber < -1)
            {
                throw new ArgumentOutOfRangeException("keyNumber");
            }

            List<AcRIEnty> dtoList = new List<AcRIEnty>();

            bool continueLoop = true;

            // With -1 no filter applies and commonObject may be null. The walk starts at the first
            // record in key 0 order.
            if (keyNumber == -1)
            {
                _btrStatus = this._datFile.GetFirst(0);
            }
            else
            {
                // A filter object is only needed for keyed scans, so the null check is placed here
                // rather than at the top.
                if (commonObject == null)
                {
                    throw new ArgumentNullException("commonObject");
                }

                // The caller's key fields seed the search. GetGreaterOrEqual lands on the first
                // record whose key is at or after them. For example, AccidentNum "A1" with
                // EntityNum "2" starts at A1/2, or at the next higher key if A1/2 does not exist.
                this._datFile.Record.ValueRaw = commonObject.tRecBuffer;
                _btrStatus = this._datFile.GetGreaterOrEqual(keyNumber);
            }

            // The loop ends on the first non-Ok status (normally end of file) or when a key 0
            // filter no longer matches.
            while (_btrStatus == BtrStatus.Ok && continueLoop)
            {
                using (AcRIEnty tempObje = new AcRIEnty())
                {
                    tempObje.tRecBuffer = this._datFile.Record.ValueRaw;

                    if (keyNumber == -1)
                    {
                        dtoList.Add(GetRecordData());
                    }
                    else if (keyNumber == 0)
                    {
                        // Key 0 orders records by AccidentNum first, so the first record with a
                        // different AccidentNum ends the scan. The comparison trims and ignores
                        // case, so "a1 " matches "A1".
                        if (tempObje.AccidentNum.Trim().ToUpper() == commonObject.AccidentNum.Trim().ToUpper())
                        {
                            // A blank EntityNum in the filter collects every entity under the
                            // accident. A filled EntityNum stops at the first different entity.
                            // For example, filter A1/"" returns A1/1, A1/2 and A1/3, while filter
                            // A1/2 returns the A1/2 records and stops at A1/3.
                            if (tempObje.EntityNum.Trim().ToUpper() != commonObject.EntityNum.Trim().ToUpper() && (!string.IsNullOrEmpty(commonObject.EntityNum.Trim())))
                            {
                                continueLoop = false;
                            }
                            else
                            {
                                dtoList.Add(GetRecordData());
                            }
                        }
                        else 
                        { 
                            continueLoop = false; 
                        }
                    }
                    else
                    {
                        throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber.ToString() + "]");
                    }
                }

                // The next step must use the same key the scan started on. Otherwise the order,
                // and therefore the stop conditions above, would not hold.
                if (keyNumber == -1)
                {
                    _btrStatus = this._datFile.GetNext(0);
                }
                else
                {
                    _btrStatus = this._datFile.GetNext(keyNumber);
                }
            }

            return dtoList;
        }

        /// <summary>
        /// GetNext method - moves the pointer to the next record of the database at the key number specified      
        /// populated with valid search criteria.
        /// 
        ///    - Single Table      
        ///      If a key number wasn't passed then it uses the key      
        ///      - 0 = Primary Key - AccidentNum +| EntityNum
        /// 
        ///    - Multi Table      
        ///      If a key number wasn't passed then it uses the key      
        ///     - 0 = Primary Key - AccidentNum +| EntityNum +| RecordId
        ///</summary>
        /// <param name="commonObject">Data Transport Object (DTO) to act on and populate with the search results.</param>
        /// <param name="keyNumber">(Optional) IndexNumber to search.</param>
        /// <returns>BtrStatus</returns>
        public BtrStatus GetNext(ref AcRIEnty commonObject,short keyNumber = 0)
        {
            // This continues from the current position on the given key. It should use the same
            // key as the Get that set that position.
            return ExecuteBtrieveGetOperation(BtrOpCode.GetNext,ref commonObject,keyNumber);
        }

        /// <summary>
        /// GetPrevious method - moves the pointer to the previous record of the database at the key number specified      
        /// populated with valid search criteria.
        ///</summary>
        /// <param name="commonObject">Data Transport Object (DTO) to act on and populate with the search results.</param>
        /// <param name="keyNumber">(Optional) IndexNumber to search.</param>
        /// <returns>BtrStatus</returns>
        public BtrStatus GetPrevious(ref AcRIEnty commonObject,short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious,ref commonObject,keyNumber);
        }

        /// <summary>
        /// GoToBookMark method - Method moves the Btrieve pointer to the last record touched (using a get first, last, next, previous)      
        /// populated with valid search criteria.
        ///</summary>
        /// <param name="commonObject">Data Transport Object (DTO) to act on and populate with the search results.</param>
        /// <returns>BtrStatus</returns>
        public BtrStatus GoToBookMark(ref AcRIEnty commonObject)
        {
            // Without a bookmark it returns BookmarkNotSet and leaves the DTO and file position
            // untouched.
            if (this._datFile.BookmarkIsSet)
            {
                // It reads the bookmarked record directly on the key that was active when the
                // bookmark was taken, so later moves continue in that key's order.
                this._btrStatus = this._datFile.GetDirect(_datFile.Bookmark,_datFile.BookmarkKey);
                if (_btrStatus == BtrStatus.Ok)
                {
                    commonObject.tRecBuffer = this._datFile.Record.ValueRaw;
                }
                else
                {
                    // On a failed direct read the DTO is cleared, matching the other get
                    // operations.
                    commonObject.tClearRec();
                }

                return _btrStatus;
            }
            else
            {
                this._btrStatus = BtrStatus.BookmarkNotSet;
                return _btrStatus;
            }
        }

        /// <summary>
        /// StepFirst method - moves the pointer to the first record of the database      
        /// populated with valid search criteria.
        ///</summary>
        /// <param name="commonObject">Data Transport Object (DTO) to act on.</param>
        /// <returns>BtrStatus</returns>
        public BtrStatus StepFirst(ref AcRIEnty commonObject)
        {
            // Step operations move in physical order and take no key, so 0 is passed only to fill
            // the parameter.
            return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst,ref commonObject, 0);
        }

        /// <summary>
        /// StepLast method - moves the pointer to the last record of the database      
        /// populated with valid search criteria.
        ///</summary>
        /// <param name="commonObject">Data Transport Object (DTO) to act on.</param>
        /// <returns>BtrStatus</returns>
        public BtrStatus StepLast(ref AcRIEnty commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepLast,ref commonObject, 0);
        }

        /// <summary>
        /// StepNext method - moves the pointer to the next record of the database      
        /// populated with valid search criteria.
        ///</summary>
        /// <param name="commonObject">Data Transport Object (DTO) to act on.</param>
        /// <returns>BtrStatus</returns>
        public BtrStatus StepNext(ref AcRIEnty commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepNext,ref commonObject, 0);
        }

        /// <summary>
        /// StepPrevious method - moves the pointer to the previous record of the database      
        /// populated with valid search criteria.
        ///</summary>
        /// <param name="commonObject">Data Transport Object (DTO) to act on.</param>
        /// <returns>BtrStatus</returns>
        public BtrStatus StepPrevious(ref AcRIEnty commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious,ref commonObject, 0);
        }

        #endregion

        #region Populate Methods

        /// <summary>
        /// Gets a copy off all of the record information.      
        /// 
        ///    - Copies the whole record (DATFile.Record.ValueRaw) to the underlying DTO.
        ///</summary>
        /// <returns>AcRIEnty</returns>
        private AcRIEnty GetRecordData()
        {
            AcRIEnty tempObj = new AcRIEnty();
            tempObj.tRecBuffer = this._datFile.Record.ValueRaw;
            return tempObj;
        }

        #endregion

        /// <summary>
        /// Executes the requested Btrieve Get operation.
        /// 
        /// Btrieve Operation Codes:
        ///
        ///    - GetEqual
        ///    - GetFirst
        ///    - GetGreater
        ///    - GetGreaterOrEqual
        ///    - GetLast
        ///    - GetLess
        ///    - GetLessOrEqual
        ///    - GetNext
        ///    - GetPrevious
        ///    - StepFirst
        ///    - StepLast
        ///    - StepNext
        ///    - StepPrevious
        /// </summary>
        /// <param name="commonObject">Data Transport Object (DTO) to act on. Contains the search filter(s).</param>
        /// <param name="operation">Operation to perform.</param>
        /// <param name="keyNumber">(Optional)KeyNumber to search. Default = 0.</param>
        /// <returns>BtrStatus.  If BtrStatus.Ok, handled, else not handled.</returns>
        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation,ref AcRIEnty commonObject,short keyNumber = 0)
        {
            // Loading the caller's buffer first gives the keyed operations (Equal, Greater, Less
            // and the like) their search values. The positional operations simply overwrite it.
            this._datFile.Record.ValueRaw = commonObject.tRecBuffer;

            switch (operation)
            {
                case BtrOpCode.GetEqual:
                {
                    this._btrStatus = this._datFile.GetEqual(keyNumber);
                    break;
                }
                case BtrOpCode.GetFirst:
                {
                    this._btrStatus = this._datFile.GetFirst(keyNumber);
                    break;
                }
                case BtrOpCode.GetGreater:
                {
                    this._btrStatus = this._datFile.GetGreater(keyNumber);
                    break;
                }
                case BtrOpCode.GetGreaterOrEqual:
                {
                    this._btrStatus = this._datFile.GetGreaterOrEqual(keyNumber);
                    break;
                }
                case BtrOpCode.GetLast:
                {
                    this._btrStatus = this._datFile.GetLast(keyNumber);
                    break;
                }
                case BtrOpCode.GetLess:
                {
                    this._btrStatus = this._datFile.GetLess(keyNumber);
                    break;
                }
                case BtrOpCode.GetLessOrEqual:
                {
                    this._btrStatus = this._datFile.GetLessOrEqual(keyNumber);
                    break;
                }
                case BtrOpCode.GetNext:
                {
                    this._btrStatus = this._datFile.GetNext(keyNumber);
                    break;
                }
                case BtrOpCode.GetPrevious:
                {
                    this._btrStatus = this._datFile.GetPrevious(keyNumber);
                    break;
                }
                case BtrOpCode.StepFirst:
                {
                    this._btrStatus = this._datFile.StepFirst();
                    break;
                }
                case BtrOpCode.StepLast:
                {
                    this._btrStatus = this._datFile.StepLast();
                    break;
                }
                case BtrOpCode.StepNext:
                {
                    this._btrStatus = this._datFile.StepNext();
                    break;
                }
                case BtrOpCode.StepPrevious:
                {
                    this._btrStatus = this._datFile.StepPrevious();
                    break;
                }
            }

            // On success the DTO receives the record that was read.
            if (_btrStatus == BtrStatus.Ok)
            {
                commonObject.tRecBuffer = this._datFile.Record.ValueRaw;
            }
            else
            {
                // On any failure the DTO is cleared, so the caller's search values are lost. Copy
                // them beforehand if they are needed again.
                commonObject.tClearRec();
            }

            return _btrStatus;
        }
        

        #region Delete Methods

        /// <summary>
        /// Delete method - Used to delete a record from the dat file (database).      
        /// 
        ///    - Searches the file for a record equal to the object passed in on the given key.      
        ///      If found then that record will be deleted.
        /// 
        ///    - Single Table      
        ///      Key(s) Used      
        ///      - 0 = Primary Key - AccidentNum +| EntityNum
        /// 
        ///    - Multi Table      
        ///      Key(s) Used       
        ///      - 0 = Primary Key - AccidentNum +| EntityNum +| RecordId
        /// </summary>
        /// <param name="commonObject">Data Transport Object (DTO) to act on.</param>
        /// <param name="keyNumber">(Optional) IndexNumber to search.</param>
        /// <returns>true/false</returns>
        public bool Delete(AcRIEnty commonObject,short keyNumber = 0)
        {
            // DeleteLast runs only after a successful lookup has positioned on the matching
            // record. When the lookup fails, nothing is deleted and false is returned.
            if (this.Exists(ref commonObject,keyNumber))
            {
                // The stored status is kept, so a caller can tell a failed delete from a record
                // that was not found.
                this._btrStatus = this.DeleteLast();
                if (this._btrStatus == BtrStatus.Ok)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }

            return false;
        }

        #endregion

        #region Insert Methods

        /// <summary>
        /// Insert method - Method forces an insert into the database (assumes it doesn't exist).      
        /// 
        ///    - Does not check for the record existence.
        /// </summary>
        /// <param name="commonObject">Data Transport Object (DTO) to act on.</param>
        /// <returns>BtrStatus</returns>
        public BtrStatus Insert(ref AcRIEnty commonObject)
        {
            // Existence is not checked. A duplicate key is reported through the returned status
            // rather than an exception.
            this._datFile.Record.ValueRaw = commonObject.tRecBuffer;
            this._btrStatus = this._datFile.InsertRecord();
            if (_btrStatus == BtrStatus.Ok)
            {
                // The buffer is copied back only on success, so the DTO matches what was stored. A
                // failed insert leaves the DTO unchanged.
                commonObject.tRecBuffer = this._datFile.Record.ValueRaw;
            }

            return this._btrStatus;
        }

        #endregion

        /// <summary>
        /// InsertOrUpdate method.      
        /// 
        ///    - Check if the record exists already (using the keyNumber to search - defaults to primary key).      
        ///      If the record exists is an update else an insert is performed.
        /// </summary>
        /// <param name="commonObject">Data Transport Object (DTO) to act on.</param>
        /// <param name="keyNumber">(Optional) IndexNumber to search.</param>
        /// <returns>True/False</returns>
        public bool InsertOrUpdate(AcRIEnty commonObject,short keyNumber = 0)
        {
            // A copy is taken before Exists, because Exists overwrites or clears commonObject. The
            // copy keeps the caller's new values for the write.
            AcRIEnty tmpObj = new AcRIEnty();
            tmpObj.tRecBuffer = commonObject.tRecBuffer;
            
            // The lookup also positions the file on the existing record, and the Update that
            // follows relies on that position.
            if (this.Exists(ref commonObject,keyNumber))
            {
                return this.Update(ref tmpObj) == BtrStatus.Ok;
            }
            else
            {
                return this.Insert(ref tmpObj) == BtrStatus.Ok;
            }
        }

        /// <summary>
        /// SaveAndLockMulti method      
        /// 
        /// - Checks the status of the record. If the record contains a status of BtrStatus.Ok then      
        ///   an update is performed, else an insert and a lock is performed.
        /// 
        /// - LockMulti method - Makes a single record read in a multiuser environment write-protected so that other users can read,      
        /// but not write, that record until the lock is released. However, you can still make changes to that record before      
        /// releasing the lock.
        /// 
        /// - Save Automatically Calls the LockMulti method - Used when the program needs to write to the record later and can't afford      
        /// to give other users the opportunity to lock the record in the interim.
        /// </summary>
        /// <param name="commonObject">Data Transport Object (DTO) to act on.</param>
        /// <param name="keyNumber">(Optional) IndexNumber to use for the lock.</param>
        /// <returns>BtrStatus</returns>
        public BtrStatus SaveAndLockMulti(AcRIEnty commonObject,short keyNumber = 0)
        {
            // Because Save chooses update or insert from the last stored status, call this after a
            // Get or lock on the same instance.
            return Save(commonObject,keyNumber, BtrOpCode.Multi_NowOpt);
        }

        /// <summary>
        /// SaveAndLockSingle method
        /// 
        /// - Checks the status of the record. If the record contains a status of BtrStatus.Ok then      
        ///   an update is performed, else an insert and a lock is performed.
        /// 
        /// - LockSingle method - StepFirst, StepLast, StepNext, and StepPrevious operations do not lock the record;      
        /// these operations perform an implicit release on the record. An updated record remains locked (the update causes      
        /// an implicit unlock to occur).
        /// 
        /// - Save Automatically Calls the LockSingle method -  Used when the program needs to write to the record later and can't afford      
        /// to give other users the opportunity to lock the record in the interim.
        /// </summary>
        /// <param name="commonObject">Data Transport Object (DTO) to act on.</param>
        /// <param name="keyNumber">(Optional) IndexNumber to use for the lock.</param>
        /// <returns>BtrStatus</returns>
        public BtrStatus SaveAndLockSingle(AcRIEnty commonObject,short keyNumber = 0)
        {
            return Save(commonObject,keyNumber, BtrOpCode.Single_NowOpt);
        }

        #region Update Methods

        /// <summary>
        /// Update method - Method forces an update on the database.
        /// 
        ///    - Does not check if the record exists - use to perform a blind update (doesn't check to make sure      
        ///      there wasn't changes to the file elsewhere).
        /// 
        ///    - If you want to check if the file changed perform a lock --> hasFileChanged --> update process.
        /// </summary>
        /// <param name="commonObject">Data Transport Object (DTO) to act on.</param>
        /// <returns>BtrStatus</returns>
        public BtrStatus Update(ref AcRIEnty commonObject)
        {
            // This is a blind update of the record at the current position. A Get or lock on this
            // instance must come first, or the engine has no record to update.
            this._datFile.Record.ValueRaw = commonObject.tRecBuffer;
            this._btrStatus = this._datFile.UpdateRecord(-1);
            if (_btrStatus == BtrStatus.Ok)
            {
                // The buffer is copied back only on success, so the DTO mirrors the stored record.
                // On failure the DTO keeps the caller's values.
                commonObject.tRecBuffer = this._datFile.Record.ValueRaw;
            }

            return this._btrStatus;
        }

        #endregion

        #region Lock Methods

        /// <summary>
        /// Save method - Checks the status of the record. If the record contains a status of BtrStatus.Ok then      
        ///   an update is performed, else an insert and a lock is performed.
        /// 
        /// LockMulti method - Makes a single record read in a multiuser environment write-protected so that other users can read,      
        /// but not write, that record until the lock is released. However, you can still make changes to that record before releasing the lock.
        /// 
        /// LockSingle method - StepFirst, StepLast, StepNext, and StepPrevious operations do not lock the record;      
        /// these operations perform an implicit release on the record. An updated record remains locked (the update causes      
        /// an implicit unlock to occur).
        /// </summary>
        /// <param name="commonObject">Data Transport Object (DTO) to act on.</param>
        /// <param name="lockType">BtrOpCode: Save, Single_NowOpt, Multi_NowOpt.</param>
        /// <param name="keyNumber">(Optional) IndexNumber to use for the lock.</param>
        /// <returns>BtrStatus</returns>
        private BtrStatus Save(AcRIEnty commonObject,short keyNumber = 0,BtrOpCode lockType = BtrOpCode.Save)
        {
            // Only these three codes are meaningful here. Save inserts without locking, and the
            // other two lock the newly inserted record.
            if ((lockType != BtrOpCode.Save) && (lockType != BtrOpCode.Single_NowOpt) && (lockType != BtrOpCode.Multi_NowOpt))
            {
                throw new ArgumentOutOfRangeException("lockType");
            }
            this._datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // Update versus insert is decided by the status left by the previous operation on this
            // instance, not by a fresh lookup. An Ok from a prior Get or lock means the record is
            // present and positioned. Any other prior status leads to an insert.
            if (_btrStatus == BtrStatus.Ok)
            {
                // The update path never takes a lock. Any lock already held comes from an earlier
                // call.
                _btrStatus = _datFile.UpdateRecord(-1);
            }
            else
            {
                _btrStatus = _datFile.InsertRecord();
                if (_btrStatus == BtrStatus.Ok)
                {
                    // A lock is applied only after a successful insert. The lock call overwrites
                    // _btrStatus, so the value returned then reflects the lock, not the insert. If
                    // the record is held elsewhere, the lock throws RecordLockedException even
                    // though the insert succeeded.
                    switch (lockType)
                    {
                        case BtrOpCode.Single_NowOpt:
                        {
                            LockSingleRecord(ref commonObject,keyNumber);
                            break;
                        }
                        case BtrOpCode.Multi_NowOpt:
                        {
                            LockMultiRecord(ref commonObject,keyNumber);
                            break;
                        }
                    }
                }
            }
            return _btrStatus;
        }

        /// <summary>
        /// LockMultiRecord method - Makes a single record read in a multiuser environment write-protected so that other users can read, but not write, that record until the lock is released. However, you can still make changes to that record before releasing the lock.
        /// </summary>
        /// <param name="commonObject">Data Transport Object (DTO) to act on.</param>
        /// <param name="keyNumber">IndexNumber to use for the Lock.</param>
        /// <returns>True/False</returns>
        public bool LockMultiRecord(ref AcRIEnty commonObject,short keyNumber)
        {
            this._datFile.Record.ValueRaw = commonObject.tRecBuffer;
            // The DTO supplies the key values, and the buffer is copied back whatever the status.
            // On failure the DTO holds whatever the engine left in the record buffer.
            this._btrStatus = this._datFile.LockMultiRecord(keyNumber);
            commonObject.tRecBuffer = this._datFile.Record.ValueRaw;

            // Contention is raised as an exception rather than returned, so a false result means
            // some other non-Ok status.
            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }

            return (this._btrStatus == BtrStatus.Ok);
        }

        /// <summary>
        /// LockSingleRecord method - StepFirst, StepLast, StepNext, and StepPrevious operations do not lock the record; these operations perform an implicit release on the record. An updated record remains locked (the update causes an implicit unlock to occur).
        /// </summary>
        /// <param name="commonObject">Data Transport Object (DTO) to act on.</param>
        /// <param name="keyNumber">IndexNumber to use for the Lock.</param>
        /// <returns>True/False</returns>
        public bool LockSingleRecord(ref AcRIEnty commonObject,short keyNumber)
        {
            this._datFile.Record.ValueRaw = commonObject.tRecBuffer;
            // This follows the same buffer handling as the multi-record lock: the key comes from
            // the DTO, and the result is copied back unconditionally.
            this._btrStatus = this._datFile.LockSingleRecord(keyNumber);
            commonObject.tRecBuffer = this._datFile.Record.ValueRaw;

            // Contention throws, so a false result means some other non-Ok status, which is kept
            // in _btrStatus.
            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }

            return (this._btrStatus == BtrStatus.Ok);
        }

        #endregion

        #endregion
    }
}
