using System;
using System.Collections.Generic;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Database;

namespace QuaveVik.Zalvero.Common.DataAccess
{
    //********************************************************************
    // UserMailboxDALC
    //********************************************************************

    /// <summary>
    ///     The data access layer component for the UserMailboxDALC object.
    /// </summary>
    public class UserMailboxDALC : _BaseDALC
    {
        #region Constructors

        /// <summary>
        ///     Instantiates an Mailbox_DALC object.
        /// </summary>
        public UserMailboxDALC()
        {
            
        }
        
        /// <summary>
        ///     Instantiates an Mailbox_DACL object.
        /// </summary>
        /// <param name="datFileName">The name of the DATA file (i.e., COMNLOCK.DAT).</param>
        /// <param name="userId">The user id for BTRIEVE. If not specified, it is defaulted to " ".</param>
        /// <param name="enableTimestamp">Whether the timestamp should be enabled. If not specified, it is defaulted to true.</param>
        /// <param name="accessMode">The mode to open the file as. If not specified, it is defaulted to normal.</param>
        /// <param name="cacheTimeout">The dat file cache timeout in seconds. If not specified, it is defaulted to -1.</param>
        /// <param name="systemId">The system specific identifier for BTRIEVE. If not specified, it is defaulted to " ".</param>
        /// <exception cref="System.IO.FileNotFoundException">Thrown if the DAT file specified was not found.</exception>
        /// <exception cref="System.IO.IOException">Thrown if the specified DAT file cannot be opened or created.</exception>
        public UserMailboxDALC(string datFileName, string userId = " ", 
            Boolean enableTimestamp = true, BtrFileMode accessMode = BtrFileMode.Normal, 
            int cacheTimeout = -1,
            string systemId = " ")
        {
            // OpenFile stores its result in _btrStatus, and this switch turns every status other
            // than Success into an exception. That includes statuses the OpenFile summary allows
            // in some environments. An instance built with this constructor therefore always
            // starts with its file opened successfully.
            OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);
            switch (_btrStatus)
            {
                case BtrStatus.Success:
                    break;                
                // A missing file gets its own exception type so callers can tell it apart from
                // other open failures. Both exceptions carry the file name.
                case BtrStatus.FileNotFound:   //--missing dat file
                    throw new System.IO.FileNotFoundException("Could not find DAT file.", datFileName);
                default:
                    throw new System.IO.IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus.ToString() + "'");
            }
        }

        #endregion

        #region Member Methods
        
        #region Open/Close

        /// <summary>
        ///     Opens the current DAT file. The DAT file must be open and have a current <see cref="TRecBuffer"/> before any 
        ///     Btrieve operation can occur.
        /// </summary>
        /// <param name="datFileName">The name of the DAT file to be used. Must specify full path.</param>
        /// <param name="cacheTimeout">The dat file cache timeout in seconds. 
        /// (i.e., 1 = Immediate, -1 = Never, 0 = Use appSetting defaults, any other integer = cache this dat file for that many seconds)</param>
        /// <param name="accessMode">How to access the dat file.</param>
        /// <param name="enableTimestamp">Whether the timestamp should be enabled. If not specified, it is defaulted to true.</param>
        /// <param name="userId">The user id for BTRIEVE. If not specified, it is defaulted to " ".</param>
        /// <param name="systemId">The system specific identifier for BTRIEVE. If not specified, it is defaulted to " ".</param>
        /// <returns>Returns the status from the Open operation. Status may not be BtrStatus.Success in SQL environment.</returns>
        /// <exception cref="System.IO.FileNotFoundException">Thrown if the DAT file specified was not found.</exception>
        /// <exception cref="System.IO.IOException">Thrown if the specified DAT file cannot be opened or created.</exception>
        public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.Normal,
            int cacheTimeout = -1,
            bool enableTimestamp = true, 
            string userId = " ", 
            string systemId = " ")
        {
            // The result goes into _btrStatus as well as being returned, because the constructor
            // reads _btrStatus rather than the return value.
            _btrStatus = OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId, -1, -1, -1, -1, -1, -1, -1, -1);
            return _btrStatus;
        }
        #endregion

        #region Data Access
        #region Get

        /// <summary>
        ///     Determines whether a record exists in Btrieve or in the Dat file(s). The populated <see cref="TRecBuffer"/> 
        ///     passed in and the search key passed in must both point to the same record. Use a
        ///     Get operation to search for the exact <see cref="TRecBuffer"/>.
        /// </summary>
        /// <param name="commonObject">The populated UserMailbox object passed by reference. Must have a valid Key0 value.</param>
        /// <returns>Returns true if the commonObject exists. Otherwise, returns false.</returns>
        public bool Exists(ref UserMailbox commonObject, Int16 keyNumber = 0)
        {
            // Exists is not read-only. On success the stored record replaces the record bytes of
            // commonObject, and the file position moves to that record. Delete and InsertOrUpdate
            // rely on that position.
            return Get(ref commonObject, keyNumber);
        }

        /// <summary>
        ///     Determines whether a record exists in Btrieve or in the Dat file(s). The populated <see cref="TRecBuffer"/> 
        ///     passed in and the search key passed in must both point to the same record. Use a
        ///     Get operation to search for the exact <see cref="TRecBuffer"/>.
        /// </summary>
        /// <param name="commonObject">The populated UserMailbox object passed by reference. Must have a valid Key0 value.</param>
        /// <returns>Returns true if the commonObject exists. Otherwise, returns false.</returns>
        public bool Get(ref UserMailbox commonObject, Int16 keyNumber = 0)
        {
            // Any status other than Success counts as not found, including I/O errors and lock
            // conflicts.
            return (GetEqual(ref commonObject, keyNumber) == BtrStatus.Success);
        }
        
        /// <summary>
        ///     Similar to GetGreaterOrEqual except that the data buffer is expected to contain a 
        ///     unique search key.  The position of the matching record is saved so that future 
        ///     get next or prior operations can be performed.
        /// </summary>
        /// <param name="commonObject">The populated UserMailbox object passed by reference. Must have a valid Key0 value.</param>
        /// <returns>Returns a Btrieve status indicating the result of the operation.</returns>
        public BtrStatus GetEqual(ref UserMailbox commonObject, Int16 keyNumber = 0)
        {
             return ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        ///     Retrieves the first logical record according to the key specified.
        /// </summary>
        /// <param name="commonObject">The populated UserMailbox object passed by reference.</param>
        /// <returns>Returns a Btrieve status indicating the result of the operation.</returns>
        public BtrStatus GetFirst(ref UserMailbox commonObject, Int16 keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
        }

        /// <summary>
        ///     Retrieves the first record in the collective dataset that has a key value greater 
        ///     than the key value specified. The key value is not specified in Btrieve's version 
        ///     of this operation. This operation must ALWAYS be preceded by a successful call 
        ///     to Get Equal.
        /// </summary>
        /// <param name="commonObject">The populated UserMailbox object passed by reference.</param>
        /// <returns>Returns a Btrieve status indicating the result of the operation.</returns>
        public BtrStatus GetGreater(ref UserMailbox commonObject, Int16 keyNumber = 0)
        {
            // Greater, Less, Next and Previous move relative to the position the file already
            // holds. Their result therefore depends on the last operation run on this instance,
            // not only on commonObject.
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
        }
        
        /// <summary>
        ///     For the key specified. Sometimes the user may not know the exact key value they 
        ///     wish to search for. Can be used to browse through records. Once a record has been 
        ///     retrieved, the user may wish to display its contents and then view additional 
        ///     records. Get Greater Or Equal is used for this purpose.
        /// </summary>
        /// <param name="commonObject">The populated UserMailbox object passed by reference.</param>
        /// <returns>Returns a Btrieve status indicating the result of the operation.</returns>
        public BtrStatus GetGreaterOrEqual(ref UserMailbox commonObject, Int16 keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        ///     Retrieves the last logical record according to the key specified.
        /// </summary>
        /// <param name="commonObject">The populated UserMailbox object passed by reference.</param>
        /// <returns>Returns a Btrieve status indicating the result of the operation.</returns>
        public BtrStatus GetLast(ref UserMailbox commonObject, Int16 keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
        }

        /// <summary>
        ///     Retrieves the first record in the collective dataset that has a key value less 
        ///     than the key value specified. The key value is not specified in Btrieve's 
        ///     version of this operation.
        /// </summary>
        /// <param name="commonObject">The populated UserMailbox object passed by reference.</param>
        /// <returns>Returns a Btrieve status indicating the result of the operation.</returns>
        public BtrStatus GetLess(ref UserMailbox commonObject, Int16 keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
        }

        /// <summary>
        ///     Retrieves the first record in the collective dataset that has a key value less 
        ///     than or equal to the value specified.  The value is not passed in the FCB but must 
        ///     be given for compatibility with Btrieve however which also requires the ordinal 
        ///     number of the key under which the retrieval should be performed.
        /// </summary>
        /// <param name="commonObject">The populated UserMailbox object passed by reference.</param>
        /// <returns>Returns a Btrieve status indicating the result of the operation.</returns>
        public BtrStatus GetLessOrEqual(ref UserMailbox commonObject, Int16 keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        ///     Retrieves a List of only those records specified by the parameters.
        /// </summary>
        /// <param name="commonObject">The populated UserMailbox object passed by reference.</param>
        /// <param name="keyNumber">The number of the key to use (0 = primary).</param>
        /// <returns>Returns a List of UserMailbox objects.</returns>
        /// <example/>
        /// <code lang="C#">
        /// UserMailbox tempUserMailbox = new UserMailbox();
        /// tempUserMailbox.UserMailboxID = userMailboxID;
        /// tempUserMailbox.MailboxID = mailboxID;
        /// tempUserMailbox.UserID = userID;
        /// List{UserMailbox} results = Mailbox_DALC.GetList(tempUserMailbox, 2);
        /// </code>
        public List<UserMailbox> GetList(UserMailbox commonObject, Int16 keyNumber)
        {
            // -1 is the sentinel for walking the whole file, and anything below it is rejected
            // before the file is touched. Values above 2 pass this check and fail only later, in
            // the switch.
            if (keyNumber < -1)
            {
                throw new ArgumentOutOfRangeException("keyNumber");
            }

            List<UserMailbox> list = new List<UserMailbox>();
            Boolean recurse = true;
            if (keyNumber == -1)
            {
                // The whole-file walk follows key 0 order and never reads commonObject, so
                // commonObject may be null here.
                _btrStatus = _datFile.GetFirst(0);
            }
            else
            {
                if (commonObject == null)
                {
                    throw new ArgumentNullException("commonObject");
                }
                // The caller's bytes serve as the search value. GetGreaterOrEqual lands on the
                // first record at or after that value in the order of the chosen key.
                _datFile.Record.ValueByteArray = commonObject.RecordByteArray;
                _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
            }
            // The loop stops at the first non-success status. End of file and real errors stop it
            // alike, the list is returned with whatever was read so far, and _btrStatus keeps the
            // status that ended the walk.
            while (_btrStatus == BtrStatus.Success && recurse)
            {
                //--check against the data passed in
                UserMailbox tRec = new UserMailbox();
                {
                    tRec.RecordByteArray = _datFile.Record.ValueByteArray;
                    // A key number above 2 throws only after a record has been read. If
                    // GetGreaterOrEqual fails first, an empty list is returned with no exception.
                    switch (keyNumber)
                    {
                        case -1:
                            list.Add(tRec);
                            //--get all records in the dataset
                            break;
                        case 0: //@UserMailboxID, @REQUIRED_1_2
                            // Records arrive in key order, so the first mismatch ends the walk.
                            // The result is the contiguous run of records whose field equals the
                            // search field.
                            if (tRec.UserMailboxID.Trim().ToUpper() == commonObject.UserMailboxID.Trim().ToUpper())
                            {
                                list.Add(tRec);
                            }
                            else
                            {
                                recurse = false;
                            }
                            break;
                        case 1: //@MailboxID, @Combined
                            if (tRec.MailboxID.Trim().ToUpper() == commonObject.MailboxID.Trim().ToUpper())
                            {
                                list.Add(tRec);
                            }
                            else
                            {
                                recurse = false;
                            }
                            break;
                        case 2: //@UserID, @Combined
                            // The comparison ignores case and surrounding spaces. A stored UserID
                            // of "ab  " matches a search value of " AB", and both reduce to "AB".
                            if (tRec.UserID.Trim().ToUpper() == commonObject.UserID.Trim().ToUpper())
                            {
                                list.Add(tRec);
                            }
                            else
                            {
                                recurse = false;
                            }
                            break;
                        default:
                            throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber + "]");
                    }
                }
                //--get next record
                if (keyNumber == -1)
                {
                    // Each following read uses the same key as the first read (key 0 for -1), so
                    // the walk stays in one ordering.
                    _btrStatus = _datFile.GetNext(0);
                }
                else
                {
                    _btrStatus = _datFile.GetNext(keyNumber);
                }
            }
            return list;
        }

        /// <summary>
        ///     Retrieves the first record in the collective dataset that has a key value greater 
        ///     than the key value specified. The key value is not specified in Btrieve's version 
        ///     of this operation however, the number of the key which should be used for the 
        ///     selection must be passed. This operation need not be preceded by a successful GetEqual call.
        /// </summary>
        /// <param name="commonObject">The populated UserMailbox object passed by reference. Must have a valid Key0 value.</param>
        /// <returns>Returns a Btrieve status indicating the result of the operation.</returns>
        public BtrStatus GetNext(ref UserMailbox commonObject, Int16 keyNumber = 0)
        {
             return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
        }

        /// <summary>
        ///     Retrieves the first record in the collective dataset that has a key value less 
        ///     than the key value specified. The key value is not specified in Btrieve's 
        ///     version of this operation.
        /// </summary>
        /// <param name="commonObject">The populated UserMailbox object passed by reference.</param>
        /// <returns>Returns a Btrieve status indicating the result of the operation.</returns>
        public BtrStatus GetPrevious(ref UserMailbox commonObject, Int16 keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
        }

        /// <summary>
        ///     Retrieves the record currently pointed to by the bookmark.
        /// </summary>
        /// <param name="commonObject">The populated UserMailbox object passed by reference.</param>
        /// <returns>Returns a Btrieve status indicating the result of the operation.</returns>
        public BtrStatus GoToBookMark(ref UserMailbox commonObject)
        {
            // Without a bookmark the file is not touched, and NoCurrencyEstablished is returned
            // and kept in _btrStatus.
            if (_datFile.BookmarkIsSet)
            {
                // The record is read by the stored bookmark and its key, not by commonObject.
                // commonObject is only written to, and only on success.
                _btrStatus =_datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);
                if (_btrStatus == BtrStatus.Success)
                {
                    commonObject.RecordByteArray = _datFile.Record.ValueByteArray;
                }
                return  _btrStatus;
            }
            _btrStatus = BtrStatus.NoCurrencyEstablished;
            return _btrStatus;
        }
        
        /// <summary>
        ///     Step operations process the data file record by record in the order they are stored 
        ///     in the data file along with the physical ordering of the data. There is only one 
        ///     place which is tracked by a data file at any given time. Normal get operations update 
        ///     the position while step operations do not. Get operations ignore the data file's 
        ///     physical order, retrieving records by keys. Returns the first record based on how the data is 
        ///     physically ordered.
        /// </summary>
        /// <param name="commonObject">The populated UserMailbox object passed by reference.</param>
        /// <returns>Returns a Btrieve status indicating the result of the operation.</returns>
        public BtrStatus StepFirst(ref UserMailbox commonObject)
        {
            // Step operations ignore the key, so 0 only fills the parameter.
            return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject, 0);
        }

        /// <summary>
        ///     Step operations process the data file record by record in the order they are stored 
        ///     in the data file along with the physical ordering of the data. There is only one 
        ///     place which is tracked by a data file at any given time. Normal get operations update 
        ///     the position while step operations do not. Get operations ignore the data file's 
        ///     physical order, retrieving records by keys. Returns the last record based on how the data is 
        ///     physically ordered.
        /// </summary>
        /// <param name="commonObject">The populated UserMailbox object passed by reference.</param>
        /// <returns>Returns a Btrieve status indicating the result of the operation.</returns>
        public BtrStatus StepLast(ref UserMailbox commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject, 0);
        }

        /// <summary>
        ///     Step operations process the data file record by record in the order they are stored 
        ///     in the data file along with the physical ordering of the data. There is only one 
        ///     place which is tracked by a data file at any given time. Normal get operations update 
        ///     the position while step operations do not. Get operations ignore the data file's 
        ///     physical order, retrieving records by keys. Returns the next record based on how the data is 
        ///     physically ordered.
        /// </summary>
        /// <param name="commonObject">The populated UserMailbox object passed by reference.</param>
        /// <returns>Returns a Btrieve status indicating the result of the operation.</returns>
        public BtrStatus StepNext(ref UserMailbox commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject, 0);
        }

        /// <summary>
        ///     Step operations process the data file record by record in the order they are stored 
        ///     in the data file along with the physical ordering of the data. There is only one 
        ///     place which is tracked by a data file at any given time. Normal get operations update 
        ///     the position while step operations do not. Get operations ignore the data file's 
        ///     physical order, retrieving records by keys. Returns the previous record based on how the data is 
        ///     physically ordered.
        /// </summary>
        /// <param name="commonObject">The populated UserMailbox object passed by reference.</param>
        /// <returns>Returns a Btrieve status indicating the result of the operation.</returns>
        public BtrStatus StepPrevious(ref UserMailbox commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject, 0);
        }

        /// <summary>
        ///     Puts the current record value from the dat file into a new UserMailbox object.
        /// </summary>
        /// <returns>A new UserMailbox object.</returns>
        private UserMailbox GetRecordData()
        {
            UserMailbox tRec = new UserMailbox();
            tRec.RecordByteArray = _datFile.Record.ValueByteArray;
            return tRec;
        }

        /// <summary>
        ///     Calls the DataFile's operation wrapper and maps any uncommon results.
        /// </summary>
        /// <param name="operation"><see cref="QuaveVik.Zalvero.Common.Enumerations.BtrOpCode"/></param>
        /// <param name="commonObject">Technical Notation.</param>
        /// <param name="keyNumber">Technical Notation.</param>
        /// <returns>The status of the Btrieve operation.</returns>
        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref UserMailbox commonObject, Int16 keyNumber = 0)
        {
            // The caller's bytes go into the record buffer first because key-based gets take their
            // search value from it. The bytes are loaded for every operation, including steps.
            _datFile.Record.ValueByteArray = commonObject.RecordByteArray;
            // An opcode with no case below leaves _btrStatus as the previous operation set it, and
            // that status is returned.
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
            // On failure commonObject keeps its input bytes. On success it receives the record
            // that was read, which is why callers pass it by ref and reuse it for the next step.
            if (_btrStatus == BtrStatus.Success)
            {
                commonObject.RecordByteArray = _datFile.Record.ValueByteArray;
            }
            return _btrStatus;
           
        }

        #endregion

        #region Delete
        
        /// <summary>
        ///     Deletes a UserMailbox record if it exists.
        /// </summary>
        /// <param name="commonObject">The populated UserMailbox object passed by reference.</param>
        /// <returns>Returns true if the record was found and deleted. Returns false otherwise.</returns>
        public bool Delete(UserMailbox commonObject, Int16 keyNumber = 0)
        {
            // Exists performs a GetEqual that makes the matched record current. DeleteLast runs
            // only after that lookup succeeds. False covers both a missing record and a failed
            // delete, and _btrStatus tells the two apart.
            if (Exists(ref commonObject, keyNumber))
            {
                _btrStatus = DeleteLast();                
                if (_btrStatus == BtrStatus.Success)
                {
                    return true;
                }
                return false;
            }
            return false;
        }

        #endregion

        #region Insert
        
        /// <summary>
        ///     Inserts a record in the Local Data Store. This operation supports no locking.
        /// </summary>
        /// <param name="commonObject">The populated UserMailbox object passed by reference.</param>
        /// <returns>Returns a <see cref="QuaveVik.Zalvero.Common.Enumerations.BtrStatus"/> indicating the result of the operation.</returns>
        public BtrStatus Insert(ref UserMailbox commonObject)
        {
            _datFile.Record.ValueByteArray = commonObject.RecordByteArray;
            // The caller's bytes are inserted as they stand, with no existence check beforehand. A
            // clash with an existing record shows only in the returned status.
            _btrStatus = _datFile.InsertRecord();
            if (_btrStatus == BtrStatus.Success)
            {
                // Copying the buffer back on success lets the caller see the record as the insert
                // left it.
                commonObject.RecordByteArray = _datFile.Record.ValueByteArray;
            }
            return _btrStatus;
        }

        #endregion

        #region Insert or Update
       
        /// <summary>
        ///     Determines if record exists and then either updates that record, or inserts a record (as necessary).  
        ///     Appropriate values should be populated by calling method to ensure desired Key path (i.e. by having VehicleNumber populated).  
        ///     This operation supports no locking.
        /// </summary>
        /// <param name="commonObject">The input UserMailbox object.  Must have a valid Key0 value.</param>
        /// <param name="keyNumber">The number of the key to use (0 = primary).</param>
        /// <returns>True if everything succeeded (but not DAT files), otherwise returns false.</returns>
        public bool InsertOrUpdate(UserMailbox commonObject, Int16 keyNumber = 0)
        {
            // tempUserMailbox is set up from the buffer of commonObject before the lookup, because
            // a successful Exists overwrites the record bytes of commonObject with the stored
            // record. The update or insert is sent through tempUserMailbox.
            var tempUserMailbox = new UserMailbox { tRecBuffer = commonObject.tRecBuffer };

            if (Exists(ref commonObject, keyNumber))
            {
                // Update uses the position that Exists has just set on the matching record.
                return (Update(ref tempUserMailbox) == BtrStatus.Success);
            }
            return (Insert(ref tempUserMailbox) == BtrStatus.Success);
        }

        #endregion

        #region Save
        
        /// <summary>
        ///     Saves the UserMailbox in the most appropriate way.  Operates just like Save to local Dat file, 
        ///     but implements LockMulti when inserting so any other users reading this record from the datafile 
        ///     get the most recent copy of data they pull up, not what they had when they pulled up the data 
        ///     in preparation for an insert on their local workstation.
        /// </summary>
        /// <param name="commonObject">The populated UserMailbox object passed by reference.</param>
        /// <returns>Returns a Btrieve status indicating the result of the operation.</returns>
        public BtrStatus SaveAndLockMulti(UserMailbox commonObject, Int16 keyNumber = 0)
        {
            // The lock is taken only when Save takes its insert path. The update path takes no
            // lock.
            return Save(commonObject, keyNumber, BtrOpCode.CreateIndexLockMultiWait);
        }

        /// <summary>
        ///     Saves the UserMailbox in the most appropriate way.  Operates just like Save to local Dat file, 
        ///     but implements LockSingle when inserting so any other users reading this record from the datafile 
        ///     get the most recent copy of data they pull up, not what they had when they pulled up the data in 
        ///     preparation for an insert on their local workstation.
        /// </summary>
        /// <param name="commonObject">The populated UserMailbox object passed by reference.</param>
        /// <returns>Returns a Btrieve status indicating the result of the operation.</returns>
        public BtrStatus SaveAndLockSingle(UserMailbox commonObject, Int16 keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.CreateIndexLockSingleWait);
        }
        
        #endregion

        #region Update        
        
        /// <summary>
        ///     Updates a record in the Local Data Store. This operation supports no locking.
        /// </summary>
        /// <param name="commonObject">The populated UserMailbox object passed by reference.</param>
        /// <returns>Returns a <see cref="QuaveVik.Zalvero.Common.Enumerations.BtrStatus"/> indicating the result of the operation.</returns>
        public BtrStatus Update(ref UserMailbox commonObject)
        {
            _datFile.Record.ValueByteArray = commonObject.RecordByteArray;
            //--search key number 0 is the only one guranteed to be unique.
            _btrStatus = _datFile.UpdateRecord(-1);
            if (_btrStatus == BtrStatus.Success)
            {
                // As with Insert, the caller's object is refreshed only when the update succeeded.
                commonObject.RecordByteArray = _datFile.Record.ValueByteArray;                
            }
            return _btrStatus;
        }

        #endregion

        #region Private save/update/insert/lock methods
        // This save method is private to make users use the public versions above that explicitly state the result of the save

        private BtrStatus Save(UserMailbox commonObject, Int16 keyNumber = 0, BtrOpCode lockType = BtrOpCode.None)
        {
            // Validate Parameters
            if (lockType != BtrOpCode.None && 
                lockType != BtrOpCode.CreateIndexLockSingleWait && 
                lockType != BtrOpCode.CreateIndexLockMultiWait)
            {
                // Only None and the two CreateIndexLock...Wait codes are allowed. They choose
                // which lock follows a successful insert and have no other effect.
                throw new ArgumentOutOfRangeException("lockType");
            }

            _datFile.Record.ValueByteArray = commonObject.RecordByteArray;
            // Save does no lookup of its own. The choice between update and insert rests on
            // _btrStatus as left by the previous call on this instance. A successful Get or Exists
            // for the same record must come just before Save to take the update path, and any
            // other status leads to an insert.
            if (_btrStatus ==BtrStatus.Success)
            {//--existing record, update it.
                //--search key number 0 is the only one guranteed to be unique.
                _btrStatus = _datFile.UpdateRecord(-1);
            }
            else
            {//--record not found, insert it
                _btrStatus = _datFile.InsertRecord();
                if (_btrStatus ==BtrStatus.Success)
                {
                    // After a successful insert the lock call overwrites _btrStatus, so the
                    // returned status is the lock's status. A RecordLockedException from the lock
                    // propagates even though the insert has already been written. None takes no
                    // lock.
                    switch (lockType)
                    {
                        case BtrOpCode.CreateIndexLockSingleWait:
                            LockSingleRecord(ref commonObject, keyNumber);
                            break;
                        case BtrOpCode.CreateIndexLockMultiWait:
                            LockMultiRecord(ref commonObject, keyNumber);
                            break;
                    }
                }
            }
            return _btrStatus;
        }

        /// <summary>
        ///     Locks a record for editing so that no one else can edit it.
        /// </summary>
        /// <param name="commonObject">The populated UserMailbox object passed by reference.</param>
        /// <returns>Returns true if the record was successfully locked.</returns>
        /// <exception cref="QuaveVik.Zalvero.Common.DataAccess.RecordLockedException">
        ///     Thrown if the record or file cannot be locked because someone else
        ///     is accessing it or has it locked.
        /// </exception>       
        public Boolean LockMultiRecord(ref UserMailbox commonObject, Int16 keyNumber)
        {
            // The record to lock is located by keyNumber from the bytes of commonObject as passed
            // in, not from any buffer an earlier insert returned.
            _datFile.Record.ValueByteArray = commonObject.RecordByteArray;
            //--search key number 0 is the only one guranteed to be unique.
            _btrStatus = _datFile.LockMultiRecord(keyNumber);
            // A lock conflict throws instead of returning false. False is left for other
            // non-success statuses.
            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }
            return (_btrStatus == BtrStatus.Success);
        }

        /// <summary>
        ///     Locks a record for editing so that no one else can edit it.
        /// </summary>
        /// <returns>Returns true if the record was successfully locked.</returns>
        /// <exception cref="QuaveVik.Zalvero.Common.DataAccess.RecordLockedException">
        ///     Thrown if the record or file cannot be locked because someone else is 
        ///     accessing it or has it locked.
        /// </exception>
        public Boolean LockSingleRecord(ref UserMailbox commonObject, Int16 keyNumber)
        {
            _datFile.Record.ValueByteArray = commonObject.RecordByteArray;
            //--search key number 0 is the only one guranteed to be unique.
            _btrStatus = _datFile.LockSingleRecord(keyNumber);
            // Same rule as LockMultiRecord: a conflict throws, and any other failure returns
            // false.
            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }
            return (_btrStatus == BtrStatus.Success);
        }
        #endregion
        #endregion

        #endregion
    }
}
