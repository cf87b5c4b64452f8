#region Imports

using System;
using System.Collections.Generic;
using System.IO;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Database;

#endregion

namespace QuaveVik.Zalvero.Common.DataAccess
{
    #region CLASS DemCtrlDALC
    /// <summary>
    /// This class acts as the data access layer for this particular DAT file.
    /// </summary>
    public class DemCtrlDALC : _BaseDALC
    {
        #region METHODS

        #region Virtual METHODS

        #region CONSTRUCTOR METHOD

        /// <summary>
        /// Constructor that initializes the DAL without opening a DAT file.
        /// </summary>
        public DemCtrlDALC()
        {
        }

        /// <summary>
        /// Constructor that will initialize the DAL & automatically open the DAT file.
        /// </summary>
        /// <param name="datFileName">Name of the DAT file to open (fully-qualified path)</param>
        /// <param name="userId">User ID of the person/system completing the Db action</param>
        /// <param name="enableTimestamp">Flag for controlling if the Timestamp should be updated for this Db 
        /// action or not</param>
        /// <param name="accessMode">How to open the file; Normal mode (open in exclusive access), Read only 
        /// mode (open in read only exclusive access), or ReadOnly Exclusive mode (open in maintenance read only 
        /// mode)</param>
        /// <param name="cacheTimeout">Maximum amount of time (in minutes) to live after the cache has been 
        /// queried; if this timeout expires then the cache will be removed</param>
        /// <param name="systemId">ID of the external system making Db transaction(s)</param>
        public DemCtrlDALC(string datFileName,
                           string userId = " ",
                           bool enableTimestamp = true,
                           BtrFileMode accessMode = BtrFileMode.Normal,
                           int cacheTimeout = -1,
                           string systemId = " ")
        {
            // The file is opened before any check and every failure throws, so a constructed
            // instance always has an open file. A missing file is reported as
            // FileNotFoundException. Every other status becomes IOException with the status in the
            // message.
            OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);
            if (_btrStatus != BtrStatus.Btr_NoError)
            {
                if (_btrStatus == BtrStatus.Btr_FileNotFound)
                {
                    throw (new FileNotFoundException("Could not find DAT file.", datFileName));
                }
                else
                {
                    throw (new IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" +
                                           _btrStatus + "'"));
                }
            }
        }
        #endregion

        #region OpenFile() METHOD
        /// <summary>
        /// Method to open the DAT file and initialize the DAL.
        /// </summary>
        /// <param name="datFileName">Name of the DAT file to open (fully-qualified path)</param>
        /// <param name="accessMode">How to open the file; Normal mode (open in exclusive access), Read only 
        /// mode (open in read only exclusive access), or ReadOnly Exclusive mode (open in maintenance read only
        /// mode)</param>
        /// <param name="cacheTimeout">Maximum amount of time (in minutes) to live after the cache has been 
        /// queried; if this timeout expires then the cache will be removed</param>
        /// <param name="enableTimestamp">Flag for controlling if the Timestamp should be updated for this
        /// Db action or not</param>
        /// <param name="userId">User ID of the person/system completing the Db action</param>
        /// <param name="systemId">ID of the external system making Db transaction(s)</param>
        /// <returns>BTR_NO_ERROR if file was successfully opened & initlized.</returns>
        public BtrStatus OpenFile(string datFileName,
                                  BtrFileMode accessMode = BtrFileMode.Normal,
                                  int cacheTimeout = -1,
                                  bool enableTimestamp = true,
                                  string userId = " ",
                                  string systemId = " ")
        {
            // Unlike the constructor this never throws on failure; the status is stored and
            // returned. Callers must check it before using any other method. The parameterless
            // constructor relies on this call being made before any read or write.
            _btrStatus = base.OpenFile(datFileName,
                                       accessMode,
                                       cacheTimeout,
                                       enableTimestamp,
                                       userId,
                                       systemId,
                                       584,
                                       592,
                                       596,
                                       -1,
                                       603,
                                       611,
                                       615,
                                       -1);

            return _btrStatus;
        }
        #endregion

        #endregion

        #region Btrieve Helper METHODS

        #region Exists() METHOD
        /// <summary>
        /// Check if the requested object is in the .DAT file or not.
        /// </summary>
        /// <param name="commonObject">DemCtrl to query</param>
        /// <param name="keyNumber">Key used to perform the query</param>
        /// <returns>TRUE - It exists / FALSE - It doesn't exist (or error occurred)</returns>
        public bool Exists(ref DemCtrl commonObject,
                           short keyNumber = 0)
        {
            // This is a read, not a pure test. On success commonObject holds the stored record and
            // that record becomes current; on failure commonObject is cleared.
            return Get(ref commonObject, keyNumber);
        }
        #endregion

        #region Get() METHOD
        /// <summary>
        /// Get a DemCtrl based on the supplied criteria.
        /// </summary>
        /// <param name="commonObject">DemCtrl to query. After invoking this function, the common object 
        /// will contain a reference to the object(s) retrieved by the query.</param>
        /// <param name="keyNumber">Key used to perform the query</param>
        /// <returns>
        /// TRUE - If an error condition IS NOT in effect after the operation. &lt;p&gt;
        /// FALSE - If an error condition is stored in the LastStatus property.
        /// </returns>
        /// <remarks>Record locking is dependent upon the system being used</remarks>
        public bool Get(ref DemCtrl commonObject,
                        short keyNumber = 0)
        {
            // Any status other than success, including not found, gives false; the status stays in
            // _btrStatus.
            return (GetEqual(ref commonObject, keyNumber) == BtrStatus.Btr_NoError);
        }
        #endregion

        #region GetEqual() METHOD
        /// <summary>
        /// Get a DemCtrl equal to the supplied criteria
        /// </summary>
        /// <param name="commonObject">DemCtrl to query. After invoking this function, the common object will
        /// contain a reference to the object(s) retrieved by the query.</param>
        /// <param name="keyNumber">Key used to perform the query</param>
        /// <returns>
        /// BTR_NOERROR (00) if an error was not encountered. &lt;p&gt;
        /// Non-Zero if there was an error.
        /// </returns>
        /// <remarks>Record locking is dependent upon the system being used</remarks>
        public BtrStatus GetEqual(ref DemCtrl commonObject,
                                  short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetEqual,
                                              ref commonObject,
                                              keyNumber);
        }

        #endregion

        #region GetFirst() METHOD
        /// <summary>
        /// Get the first DemCtrl in the file.
        /// </summary>
        /// <param name="commonObject">DemCtrl to query</param>
        /// <param name="keyNumber">Key used to perform the query</param>
        /// <returns>
        /// BTR_NOERROR (00) if an error was not encountered. &lt;p&gt;
        /// Non-Zero if there was an error.
        /// </returns>
        /// <remarks>Record locking is dependent upon the system being used</remarks>
        public BtrStatus GetFirst(ref DemCtrl commonObject,
                                  short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst,
                                              ref commonObject,
                                              keyNumber);
        }

        #endregion

        #region GetGreater() METHOD
        /// <summary>
        /// Get a DemCtrl greater then the supplied criteria
        /// </summary>
        /// <param name="commonObject">DemCtrl to query. After invoking this function, the common object will 
        /// contain a reference to the object(s) retrieved by the query.</param>
        /// <param name="keyNumber">Key used to perform the query</param>
        /// <returns>
        /// BTR_NOERROR (00) if an error was not encountered. &lt;p&gt;
        /// Non-Zero if there was an error.
        /// </returns>
        /// <remarks>Record locking is dependent upon the system being used</remarks>
        public BtrStatus GetGreater(ref DemCtrl commonObject,
                                    short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreater,
                                              ref commonObject,
                                              keyNumber);
        }

        #endregion

        #region GetGreaterOrEqual() METHOD
        /// <summary>
        /// Get a DemCtrl greater then or equal to the supplied criteria
        /// </summary>
        /// <param name="commonObject">DemCtrl to query. After invoking this function, the common object 
        /// will contain a reference to the object(s) retrieved by the query.</param>
        /// <param name="keyNumber">Key used to perform the query</param>
        /// <returns>
        /// BTR_NOERROR (00) if an error was not encountered. &lt;p&gt;
        /// Non-Zero if there was an error.
        /// </returns>
        /// <remarks>Record locking is dependent upon the system being used</remarks>
        public BtrStatus GetGreaterOrEqual(ref DemCtrl commonObject,
                                           short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual,
                                              ref commonObject,
                                              keyNumber);
        }

        #endregion

        #region GetLast() METHOD
        /// <summary>
        /// Get the last DemCtrl in the file.
        /// </summary>
        /// <param name="commonObject">DemCtrl to query. After invoking this function, the common object 
        /// will contain a reference to the object(s) retrieved by the query.</param>
        /// <param name="keyNumber">Key used to perform the query</param>
        /// <returns>
        /// BTR_NOERROR (00) if an error was not encountered. &lt;p&gt;
        /// Non-Zero if there was an error.
        /// </returns>
        /// <remarks>Record locking is dependent upon the system being used</remarks>
        public BtrStatus GetLast(ref DemCtrl commonObject,
                                 short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLast,
                                              ref commonObject,
                                              keyNumber);
        }

        #endregion

        #region GetLess() METHOD
        /// <summary>
        /// Get a DemCtrl less then the supplied criteria
        /// </summary>
        /// <param name="commonObject">DemCtrl to query. After invoking this function, the common object 
        /// will contain a reference to the object(s) retrieved by the query.</param>
        /// <param name="keyNumber">Key used to perform the query</param>
        /// <returns>
        /// BTR_NOERROR (00) if an error was not encountered. &lt;p&gt;
        /// Non-Zero if there was an error.
        /// </returns>
        /// <remarks>Record locking is dependent upon the system being used</remarks>
        public BtrStatus GetLess(ref DemCtrl commonObject,
                                 short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLess,
                                              ref commonObject,
                                              keyNumber);
        }

        #endregion

        #region GetLessOrEqual() METHOD
        /// <summary>
        /// Get a DemCtrl less then or equal to the supplied criteria
        /// </summary>
        /// <param name="commonObject">DemCtrl to query. After invoking this function, the common object 
        /// will contain a reference to the object(s) retrieved by the query.</param>
        /// <param name="keyNumber">Key used to perform the query</param>
        /// <returns>
        /// BTR_NOERROR (00) if an error was not encountered. &lt;p&gt;
        /// Non-Zero if there was an error.
        /// </returns>
        /// <remarks>Record locking is dependent upon the system being used</remarks>
        public BtrStatus GetLessOrEqual(ref DemCtrl commonObject,
                                        short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual,
                                              ref commonObject,
                                              keyNumber);
        }

        #endregion

        #region GetList() METHODS
        /// <summary>
        /// Build a list of records from the .DAT specified file using the keyNumber provided and a passed 
        /// in DemCtrl object.
        /// </summary>
        /// <param name="commonObject">DemCtrl object to query against</param>
        /// <param name="keyNumber">Key to use when querying the file</param>
        /// <returns>List of records that correspond to the passed in DemCtrl and meet the query criteria</returns>
        /// <remarks>Record locking is dependent upon the system being used</remarks>
        public List<DemCtrl> GetList(DemCtrl commonObject, short keyNumber)
        {
            // -1 selects an unkeyed walk of the whole file; 0 and 1 are the only keys with a stop
            // rule below. A key above 1 throws only once a record has been read. When the first
            // lookup fails, it returns an empty list instead.
            if (keyNumber < -1)
                throw new ArgumentOutOfRangeException("keyNumber");

            List<DemCtrl> list = new List<DemCtrl>();
            bool includeObject = true;

            // The unkeyed walk neither reads commonObject nor stops early, so commonObject may be
            // null here.
            if (keyNumber == -1)
            {
                _btrStatus = _datFile.GetFirst();
            }
            else
            {
                if (commonObject == null)
                    throw new ArgumentNullException("commonObject");

                // The search key is taken from the caller's record buffer, so the key fields in
                // commonObject set where the walk starts.
                _datFile.Record.ValueRaw = commonObject.tRecBuffer;
                _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
            }

            // Records arrive in key order, so the loop stops at the first record that no longer
            // matches rather than skipping it. Matching records after a non-matching one are never
            // reached.
            while ((_btrStatus == BtrStatus.Btr_NoError) && (includeObject))
            {
                using (DemCtrl tempCommonObject = new DemCtrl())
                {
                    // tempCommonObject is used only to compare key fields against the caller's
                    // values.
                    tempCommonObject.tRecBuffer = _datFile.Record.ValueRaw;
                    switch (keyNumber)
                    {
                        case -1:
                            list.Add(GetRecordData());

                            break;

                        case 0:
                            // Agency codes match ignoring case and surrounding spaces: " ab " and
                            // "AB" are the same agency.
                            if (tempCommonObject.AgencyCode.Trim().ToUpper() ==
                                commonObject.AgencyCode.Trim().ToUpper())
                            {
                                list.Add(GetRecordData());
                            }
                            else
                            {
                                includeObject = false;
                            }

                            break;

                        case 1:
                            if (tempCommonObject.modifiedDate.Trim().ToUpper() ==
                                commonObject.modifiedDate.Trim().ToUpper())
                            {
                                // A blank modifiedTime on the caller's object lists every record
                                // on that date. A non-blank one lists only records with that exact
                                // time and ends at the first other time. Both fields compare
                                // ignoring case and surrounding spaces.
                                if ((tempCommonObject.modifiedTime.Trim().ToUpper() !=
                                     commonObject.modifiedTime.Trim().ToUpper()) &&
                                    (!string.IsNullOrEmpty(commonObject.modifiedTime.Trim())))
                                {
                                    includeObject = false;
                                }
                                else
                                {
                                    list.Add(GetRecordData());
                                }
                            }
                            else
                            {
                                includeObject = false;
                            }

                            break;

                        default:
                            throw (new ArgumentException("Invalid keyNumber parameter specified.  Key[" +
                                                         keyNumber.ToString() + "]"));
                    }
                }

                // Continuation must use the same key as the initial read, or the walk would follow
                // another order than the one the stop rules assume.
                if (keyNumber == -1)
                    _btrStatus = _datFile.GetNext();
                else
                    _btrStatus = _datFile.GetNext(keyNumber);
            }

            return list;
        }
        #endregion

        #region GetNext() METHOD
        /// <summary>
        /// Get the next DemCtrl after the last query that was issued.
        /// </summary>
        /// <param name="commonObject">DemCtrl to query. After invoking this function, the common 
        /// object will contain a reference to the object(s) retrieved by the query.</param>
        /// <param name="keyNumber">Key used to perform the query</param>
        /// <returns>
        /// BTR_NOERROR (00) if an error was not encountered. &lt;p&gt;
        /// Non-Zero if there was an error.
        /// </returns>
        /// <remarks>Record locking is dependent upon the system being used</remarks>
        public BtrStatus GetNext(ref DemCtrl commonObject,
                                 short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetNext,
                                              ref commonObject,
                                              keyNumber);
        }

        #endregion

        #region GetPrevious() METHOD
        /// <summary>
        /// Get the previous DemCtrl after the last query that was issued.
        /// </summary>
        /// <param name="commonObject">DemCtrl to query. After invoking this function, the common object 
        /// will contain a reference to the object(s) retrieved by the query.</param>
        /// <param name="keyNumber">Key used to perform the query</param>
         /// <returns>
        /// BTR_NOERROR (00) if an error was not encountered. &lt;p&gt;
        /// Non-Zero if there was an error.
        /// </returns>
        /// <remarks>Record locking is dependent upon the system being used</remarks>
        public BtrStatus GetPrevious(ref DemCtrl commonObject,
                                     short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious,
                                              ref commonObject,
                                              keyNumber);
        }

        #endregion

        #region GoToBookMark() METHOD
        /// <summary>
        /// Retrieves DemCtrl referenced by last bookmark (if bookmark is valid) into the method argument.
        /// </summary>
        /// <param name="commonObject">DemCtrl to query. After invoking this function, the common object
        /// will contain a reference to the object(s) retrieved by the query.</param>
         /// <returns>
        /// BTR_NOERROR (00) if an error was not encountered. &lt;p&gt;
        /// Non-Zero if there was an error.
        /// </returns>
        /// <remarks>Record locking is dependent upon the system being used</remarks>
        public BtrStatus GoToBookMark(ref DemCtrl commonObject)
        {
            // With no bookmark set the file is not read and commonObject is left untouched; only
            // the status changes.
            if (_datFile.BookmarkIsSet)
            {
                // The bookmark's key is passed with its position, so the read is made on the same
                // key the bookmark was taken with.
                _btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);
                if (_btrStatus == BtrStatus.Btr_NoError)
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
                _btrStatus = BtrStatus.InvalidBtrieveBookmark;
                return _btrStatus;
            }
        }

        #endregion

        #region StepFirst() METHOD
        /// <summary>
        /// Get the first DemCtrl in file based on physical order and not based on 
        /// the states of the key.
        /// </summary>
        /// <param name="commonObject">DemCtrl to query. After invoking this function, the common 
        /// object will contain a reference to the object(s) retrieved by the query.</param>
         /// <returns>
        /// BTR_NOERROR (00) if an error was not encountered. &lt;p&gt;
        /// Non-Zero if there was an error.
        /// </returns>
        /// <remarks>Record locking is dependent upon the system being used</remarks>
        public BtrStatus StepFirst(ref DemCtrl commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst,
                                              ref commonObject);
        }

        #endregion

        #region StepLast() METHOD
        /// <summary>
        /// Get the last DemCtrl in file based on physical order and not based on the states of the keys.
        /// </summary>
        /// <param name="commonObject">DemCtrl to query. After invoking this function, the common object 
        /// will contain a reference to the object(s) retrieved by the query.</param>
         /// <returns>
        /// BTR_NOERROR (00) if an error was not encountered. &lt;p&gt;
        /// Non-Zero if there was an error.
        /// </returns>
        /// <remarks>Record locking is dependent upon the system being used</remarks>
        public BtrStatus StepLast(ref DemCtrl commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepLast,
                                              ref commonObject);
        }

        #endregion

        #region StepNext() METHOD
        /// <summary>
        /// Get the next DemCtrl after the last query that was issued using a physical file based opertaion
        /// </summary>
        /// <param name="commonObject">DemCtrl to query. After invoking this function, the common object
        /// will contain a reference to the object(s) retrieved by the query.</param>
         /// <returns>
        /// BTR_NOERROR (00) if an error was not encountered. &lt;p&gt;
        /// Non-Zero if there was an error.
        /// </returns>
        /// <remarks>Record locking is dependent upon the system being used</remarks>
        public BtrStatus StepNext(ref DemCtrl commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepNext,
                                              ref commonObject);
        }

        #endregion

        #region StepPrevious() METHOD
        /// <summary>
        /// Get the previous DemCtrl after the last query that was issued using a physical
        /// file based opertaion.
        /// </summary>
        /// <param name="commonObject">DemCtrl to query. After invoking this function, the common object
        /// will contain a reference to the object(s) retrieved by the query.</param>
         /// <returns>
        /// BTR_NOERROR (00) if an error was not encountered. &lt;p&gt;
        /// Non-Zero if there was an error.
        /// </returns>
        /// <remarks>Record locking is dependent upon the system being used</remarks>
        public BtrStatus StepPrevious(ref DemCtrl commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious,
                                              ref commonObject);
        }

        #endregion

        #region GetRecordData() METHODS
        /// <summary>
        /// Return a new instance of the DemCtrlRec from the read record buffer.
        /// </summary>
        /// <returns>Newly populated DemCtrl object</returns>
        private DemCtrl GetRecordData()
        {
            DemCtrl objectRecord = new DemCtrl();
            objectRecord.tRecBuffer = _datFile.Record.ValueRaw;
            return objectRecord;
        }
        #endregion

        #region ExecuteBtrieveGetOperation() METHOD
        /// <summary>
        /// General method for dispatching the Btrieve get operations to the binary DAT file.  Parses the returned
        /// record buffer into the supplied commonObject.
        /// </summary>
        /// <param name="operation">Btrieve operation to execute.</param>
        /// <param name="commonObject">DemCtrl to query.</param>
        /// <param name="keyNumber">Key to use when querying the .DAT file.</param>
        /// <returns>
        /// BTR_NOERROR (00) if an error was not encountered. &lt;p&gt;
        /// Non-Zero if there was an error.
        /// </returns>
        /// <remarks>Record locking is dependent upon the system being used</remarks>
        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation,
                                                     ref DemCtrl commonObject,
                                                     short keyNumber = 0)
        {
            // Equal, Greater, Less and their variants take the key value from the record buffer,
            // so the caller's buffer is loaded before dispatch. The Step operations read in
            // physical order and never receive keyNumber.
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

            // On any failure the caller's object is cleared, so it never keeps a stale record; a
            // not-found result also empties it.
            if (_btrStatus == BtrStatus.Btr_NoError)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            else
            {
                commonObject.tClearRec();
            }

            return _btrStatus;
        }
        #endregion
        #endregion

        #region Btrieve Data MODIFIER METHODS

        #region Delete() METHOD
        /// <summary>
        /// Attempts to find a record and then delete it from the DAT file.
        /// </summary>
        /// <param name="commonObject">DemCtrl to delete</param>
        /// <param name="keyNumber">Key to use to locate the DemCtrl to delete</param>
        /// <returns> 
        /// TRUE - If an error condition was not encountered (or occurred) after the
        /// operation. &lt;p&gt;
        /// FALSE - If an error condition was encountered which rendered the operation
        /// invalid and the action should be terminated. LastStatus must be checked to
        /// determine the error encountered.
        /// </returns>
        /// <remarks>Record locking is dependent upon the system being used</remarks>
        public bool Delete(DemCtrl commonObject,
                           short keyNumber = 0)
        {
            // Exists reads the matching record and makes it current, and DeleteLast is called
            // straight after so that record is the one affected. Nothing may run on the file
            // between the two calls. As a side effect commonObject is overwritten with the stored
            // record, or cleared when no match is found.
            if (Exists(ref commonObject, keyNumber))
            {
                _btrStatus = DeleteLast();
                if (_btrStatus == BtrStatus.Btr_NoError)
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
                // Any failed lookup, not only a missing record, returns false here, with the
                // lookup status left in _btrStatus.
                return false;
            }
        }

        #endregion

        #region Insert() METHOD
        /// <summary>
        /// Inserts a new DemCtrl into the .DAT file.
        /// </summary>
        /// <param name="commonObject">DemCtrl to insert. After method invocation, the
        /// commonObject will contain a reference to the newly inserted object.</param>
        /// <returns>
        /// BTR_NOERROR (00) if an error was not encountered. &lt;p&gt;
        /// Non-Zero if there was an error.
        /// </returns>
        public BtrStatus Insert(ref DemCtrl commonObject)
        {
            // The caller's object is refreshed from the buffer only after a successful insert, so
            // on failure commonObject keeps what the caller set.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.InsertRecord();
            if (_btrStatus == BtrStatus.Btr_NoError)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }

            return _btrStatus;
        }
        #endregion

        #region InsertOrUpdate() METHOD
        /// <summary>
        /// Queries the .DAT file using the supplied commonObject to determine if the record already
        /// exists in the file.  If the commonObject does exist, then the record is updated with the
        /// values in the commonObject.  If the commonObject does not exist, then a new record is inserted
        /// into the .DAT file.
        /// </summary>
        /// <param name="commonObject">DemCtrl to insert or update</param>
        /// <param name="keyNumber">Key to use to locate the DemCtrl to update</param>
        /// <returns>
        /// TRUE - If an error condition was not encountered (or occurred) after the
        /// operation. &lt;p&gt;
        /// FALSE - If an error condition was encountered which rendered the operation
        /// invalid and the action should be terminated. LastStatus must be checked to
        /// determine the error encountered.
        /// </returns>
        public bool InsertOrUpdate(DemCtrl commonObject,
                                   short keyNumber = 0)
        {
            // The copy must be taken before Exists runs, because Exists writes the stored record
            // into commonObject on a match and clears it on a miss. tempData keeps the caller's
            // values so that they are what get written. Afterwards the caller's object holds the
            // record as it was before the update, or a cleared record.
            DemCtrl tempData = new DemCtrl();
            tempData.tRecBuffer = commonObject.tRecBuffer;
            if (Exists(ref commonObject, keyNumber))
            {
                // Update works on the current record, which Exists has just positioned on the
                // match.
                return (Update(ref tempData) == BtrStatus.Btr_NoError);
            }
            else
            {
                return (Insert(ref tempData) == BtrStatus.Btr_NoError);
            }
        }
        #endregion

        #region SaveAndLockMulti() METHOD
        /// <summary>
        /// Path that the DemCtrl code will take in an attempt to save the data passed
        /// in.  By invoking this method, the record will be saved while simultaneously
        /// locking the record being saved.  The locking that will be placed is a Multi
        /// record lock; this will allow the lock to be released by invoking the
        /// ReleaseMultiLock method.  A Multi record lock is one that is only released
        /// by invoking the Release Multi Lock method.
        /// </summary>
        /// <param name="commonObject">DemCtrl to save</param>
        /// <param name="keyNumber">Key to use when issuing Db operations on record that
        /// must be locked</param>
        /// <returns>
        /// BtrStatus returned from the last operation (insert, update or lock) that was
        /// involved in the creation of the new data.
        /// </returns>
        public BtrStatus SaveAndLockMulti(DemCtrl commonObject,
                                          short keyNumber = 0)
        {
            // Both save paths go through Save, so the same status-based choice between insert and
            // update applies here.
            return Save(commonObject, keyNumber, BtrOpCode.LastMultiLock);
        }
        #endregion

        #region SaveAndLockSingle() METHOD
        /// <summary>
        /// Path that the DemCtrl code will take in an attempt to save the data passed
        /// in.  By invoking this method, the record will be saved while simultaneously
        /// locking the record being saved.  The locking that will be placed is a Single
        /// record lock; this will allow the lock to be released when any other record
        /// lock is issued.
        /// </summary>
        /// <param name="commonObject">DemCtrl to save</param>
        /// <param name="keyNumber">Key to use when issuing Db operations on record that
        /// must be locked</param>
        /// <returns>
        /// BtrStatus returned from the last operation (insert, update or lock) that was
        /// involved in the creation of the new data.
        /// </returns>
        public BtrStatus SaveAndLockSingle(DemCtrl commonObject,
                                           short keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.LastSingleLock);
        }
        #endregion

        #region Update() METHOD
        /// <summary>
        /// Updates the current record with the record passed into the method.
        /// </summary>
        /// <param name="commonObject">DemCtrl to update</param>
        /// <returns>
        /// BTR_NOERROR (00) if an error was not encountered. &lt;p&gt;
        /// Non-Zero if there was an error.
        /// </returns>
        public BtrStatus Update(ref DemCtrl commonObject)
        {
            // The file's current record is the one replaced, so a read that positions on it must
            // come first. On failure commonObject is left as passed.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.UpdateRecord();
            if (_btrStatus == BtrStatus.Btr_NoError)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }

            return _btrStatus;
        }
        #endregion

        #region Save() METHOD
        /// <summary>
        /// General save method (used by SaveAndLockMulti & SaveAndLockSingle) to
        /// store the specified record in the binary file.
        /// </summary>
        /// <param name="commonObject">DemCtrl to query</param>
        /// <param name="keyNumber">Key to use when issuing Db operations on record that
        /// must be locked</param>
        /// <param name="lockType">Type of lock that needs to be issued. Valid lock
        /// type is either a LastSingleLock or LastMultiLock; if this parameter is added
        /// with values of -1, 0 or LastLock (used for an unlock) then an exception
        /// will be thrown.</param>
        /// <returns>
        /// BtrStatus returned from the last operation (insert, update or lock) that was
        /// involved in the creation of the new data.
        /// </returns>
        private BtrStatus Save(DemCtrl commonObject,
                               short keyNumber = 0,
                               BtrOpCode lockType = BtrOpCode.UNDEFINED)
        {
            // UNDEFINED is accepted and means save without a lock. Any other code, including an
            // unlock code, is rejected before the file is touched.
            if (lockType != BtrOpCode.UNDEFINED &&
                lockType != BtrOpCode.LastSingleLock &&
                lockType != BtrOpCode.LastMultiLock)
                throw new ArgumentOutOfRangeException("lockType");

            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            // The choice between update and insert rests only on the status left by the previous
            // operation on this instance, not on a fresh lookup. A caller must first read the
            // record, for example with Get on the same key, so that a success status means the
            // current record is the one to overwrite. Any failing status, such as not found, leads
            // to an insert instead.
            if (_btrStatus == BtrStatus.Btr_NoError)
            {
                _btrStatus = _datFile.UpdateRecord();
            }
            else
            {
                _btrStatus = _datFile.InsertRecord();
                if (_btrStatus == BtrStatus.Btr_NoError)
                {
                    // Locks are issued only after a successful insert; the update branch returns
                    // the update status without locking. The lock call sets _btrStatus, so the
                    // value returned after an insert is the lock status. A record held elsewhere
                    // surfaces as RecordLockedException rather than as a status.
                    switch (lockType)
                    {
                        case BtrOpCode.LastSingleLock:
                            LockSingleRecord(ref commonObject, keyNumber);
                            break;

                        case BtrOpCode.LastMultiLock:
                            LockMultiRecord(ref commonObject, keyNumber);
                            break;
                    }
                }
            }

            return _btrStatus;
        }
        #endregion

        #region LockMultiRecord() METHOD
        /// <summary>
        /// Method for locking the current record with a 'Multi Lock'.  This lock is released by using
        /// either the ReleaseMultiLock method.
        /// </summary>
        /// <param name="commonObject">DemCtrl object to lock</param>
        /// <param name="keyNumber">Key used when attempting to access the physical record</param>
        /// <returns>
        /// TRUE - If an error condition was not encountered (or occurred) after the
        /// operation. &lt;p&gt;
        /// FALSE - If an error condition was encountered which rendered the operation
        /// invalid and the action should be terminated. LastStatus must be checked to
        /// determine the error encountered.
        /// </returns>
        public bool LockMultiRecord(ref DemCtrl commonObject,
                                    short keyNumber)
        {
            // The buffer is copied back whatever the status, unlike Insert and Update, so
            // commonObject holds what the lock call left.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockMultiRecord(keyNumber);
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            // Contention on the record is raised as RecordLockedException instead of a false
            // result. False is returned only for other failing statuses.
            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.");
            }

            return (_btrStatus == BtrStatus.Btr_NoError);
        }
        #endregion

        #region LockSingleRecord() METHOD
        /// <summary>
        /// Method for locking the current record with a 'Single Lock'.  This lock will be
        /// release the next time the user executes any Btrieve query.
        /// </summary>
        /// <param name="commonObject">DemCtrl object to lock</param>
        /// <param name="keyNumber">Key used when attempting to access the physical record</param>
        /// <returns>
        /// TRUE - If an error condition was not encountered (or occurred) after the
        /// operation. &lt;p&gt;
        /// FALSE - If an error condition was encountered which rendered the operation
        /// invalid and the action should be terminated. LastStatus must be checked to
        /// determine the error encountered.
        /// </returns>
        public bool LockSingleRecord(ref DemCtrl commonObject,
                                     short keyNumber)
        {
            // As in LockMultiRecord, the buffer is copied back regardless of status and contention
            // throws rather than returning false.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockSingleRecord(keyNumber);
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.");
            }

            return (_btrStatus == BtrStatus.Btr_NoError);
        }
        #endregion
        #endregion
        #endregion
    }
    #endregion
}
