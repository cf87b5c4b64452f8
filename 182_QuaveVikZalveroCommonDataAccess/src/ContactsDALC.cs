using System;
using System.Linq;
using System.Collections.Generic;

using QuaveVik.Zalvero.Common;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Database;

namespace QuaveVik.Zalvero.Common.DataAccess
{
    public class ContactsDALC : _BaseDALC
    {
        #region <- Constructors ->

        /// <summary>
        /// Default constructor.  This constructor will NOT open the .DAT file automatically, use the OpenFile methods to do so
        /// </summary>
        public ContactsDALC()
        {

        }//Constructor


        /// <summary>
        /// This constructor will open the .Dat file.  If there are problems opening the file, an exception will be thrown
        /// </summary>
        /// <param name="datFileName">The name of the btrieve .DAT file. Use '/r' in place of a directory separator to specify a relative filepath.</param>
        /// <param name="userId">The user ID to use when logging database activity</param>
        /// <param name="enableTimestamp">Indicates whether to automatically add a time stamp to records (if VTIS 4.5.1.3 (I&D 6.5.0.x) or above)</param>
        /// <param name="accessMode">The access mode to use when opening the DAT file, either Normal or Read Only</param>
        /// <param name="cacheTimeout">The time after which the DAT file will be closed due to inactivity. Used to bypass Timeout on Read Only files</param>
        public ContactsDALC(string datFileName , string userId = " ", bool enableTimestamp = true , BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1 , string systemId = " " ) : base ()
		{
            OpenFile(datFileName,accessMode,cacheTimeout,enableTimestamp,userId, systemId);

            // The constructor never returns with the file unopened: a missing file throws
            // FileNotFoundException, and any other status throws IOException with the status in
            // the message.
            switch (_btrStatus)
            {
                case BtrStatus.Success:
                    break;
                case BtrStatus.FileNotFound:
                    throw new System.IO.FileNotFoundException("Could not find DAT file.", datFileName);
                default:
                    throw new System.IO.IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus.ToString() + "'");
            }//switch
		}//Constructor

        #endregion


        #region <- 	OpenFile ->

        /// <summary>
        /// This method will open the .Dat file.
        /// </summary>
        /// <param name="datFileName">The name of the Btrieve .DAT file.  Use '/r' in place of a directory separator (such as '\') to specify a relative path.</param>
        /// <param name="userId">The user ID to use when logging database activity</param>
        /// <param name="enableTimestamp">Indicates whether or not to automatically add a time stamp (if VTIS 4.5.1.3 (I&D 6.5.0.x) or above)</param>
        /// <param name="accessMode">The access mode to use when opening the DAT file, either Normal or Read Only</param>
        /// <param name="cacheTimeout">The time after which the DAT file will be closed due to inactivity. Used to bypass Timeout on Read Only files</param>
        /// <returns>The BtrStatus of the file open operation</returns>
		public BtrStatus OpenFile(string datFileName , BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, bool enableTimestamp = true , string userId = " ", string systemId = " " )
		{
            // The result is kept in _btrStatus as well as returned, because the constructor reads
            // _btrStatus to decide what to throw.
            _btrStatus = base.OpenFile(datFileName , accessMode, cacheTimeout, enableTimestamp, userId , systemId,
                                      482 ,
                                      490 ,
                                      494 ,
                                      -1 ,
                                      501 ,
                                      509 ,
                                      513 ,
                                      -1 );
			return _btrStatus;
		}//OpenFile

        #endregion


        #region <- Exists ->

        /// <summary>
        /// This method checks to see if a matching record succeeds.  The current position will not be changed.
        /// </summary>
        /// <param name="commonObject">The object containing the search criteria to use.</param>
        /// <param name="keyNumber">Key number of the selected index to use.</param>
        /// <returns>Bool value indicating if the query was successful.</returns>
        public bool Exists(     ref Contacts commonObject,
								short keyNumber = 0  )
		{
            // Exists passes commonObject by reference: a hit fills it with the stored record and a
            // miss clears it.
            return Get(ref commonObject, keyNumber);
		}//Exists

        #endregion


        #region <- 		Get* */ GetEqual ->

        /// <summary>
        /// This method queries for the first record with key field(s) equal to given parameter(s)
        /// </summary>
        /// <param name="commonObject">The object containing the search criteria to use, OUT parameter containing retrieved record</param>
        /// <param name="keyNumber">Key number of the selected index to use.</param>
        /// <returns>Bool value indicating if the query was successful.</returns>
        public bool Get(ref Contacts commonObject,
                                short keyNumber = 0)
        {
            // Every status other than Success, including end of file and lock errors, comes back
            // as false.
            return (GetEqual(ref commonObject,keyNumber) == BtrStatus.Success);
        }//GetEqual


        ///<summary>
        /// This method queries for the first record with key field(s) equal to given parameter(s)
        ///</summary>
        /// <param name="commonObject">The object containing the search criteria to use, OUT parameter containing retrieved record</param>
        /// <param name="keyNumber">Key number of the selected index to use.</param>
        ///<returns>BtrStatus value indicating whether call succeed or not.</returns>
		public BtrStatus GetEqual        (   ref Contacts commonObject,
											 short keyNumber = 0   )
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetEqual,ref commonObject,keyNumber);
		}//GetEqual*/ 

        #endregion


        #region <- 		GetFirst* */ GetFirst ->

        ///<summary>
        /// This method queries for first record with key field(s) greater than given parameter(s)
        ///</summary>
        /// <param name="commonObject">The object containing the search criteria to use, OUT parameter containing retrieved record</param>
        /// <param name="keyNumber">Key number of the selected index to use.</param>
        ///<returns>BtrStatus value indicating whether call succeed or not.</returns>
		public BtrStatus GetFirst        (   ref Contacts commonObject,
											 short keyNumber = 0   )
		{
			
			return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst,ref commonObject,keyNumber);
		}//GetFirst*/ 

        #endregion


        #region <- 		GetGreater* */ GetGreater ->

        ///<summary>
        /// This method queries for first record with key field(s) equal to greater to given parameter(s)
        ///</summary>
        /// <param name="commonObject">The object containing the search criteria to use, OUT parameter containing retrieved record</param>
        /// <param name="keyNumber">Key number of the selected index to use.</param>
        ///<returns>BtrStatus value indicating whether call succeed or not.</returns>
		public BtrStatus GetGreater      (   ref Contacts commonObject,
											 short keyNumber = 0   )
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetGreater,ref commonObject,keyNumber);
		}//GetGreater*/ 

        #endregion


        #region <- 		GetGreaterOrEqual* */ GetGreaterOrEqual ->

        ///<summary>
        /// This method queries for first record with key field(s) equal to or greater to given parameter(s)
        ///</summary>
        /// <param name="commonObject">The object containing the search criteria to use, OUT parameter containing retrieved record</param>
        /// <param name="keyNumber">Key number of the selected index to use.</param>
        ///<returns>BtrStatus value indicating whether call succeed or not.</returns>
		public BtrStatus GetGreaterOrEqual(   ref Contacts commonObject,
											  short keyNumber = 0   )
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual,ref commonObject,keyNumber);
		}//GetGreaterOrEqual*/ 

        #endregion


        #region <- 		GetLast* */ GetLast ->

        ///<summary>
        /// This method queries for the last record with key field(s) equal to given parameter(s)
        ///</summary>
        /// <param name="commonObject">The object containing the search criteria to use, OUT parameter containing retrieved record</param>
        /// <param name="keyNumber">Key number of the selected index to use.</param>
        ///<returns>BtrStatus value indicating whether call succeed or not.</returns>
		public BtrStatus GetLast         (   ref Contacts commonObject,
											 short keyNumber = 0   )
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetLast,ref commonObject,keyNumber);
		}//GetLast*/ 

        #endregion


        #region <- 		GetLess* */ GetLess ->

        ///<summary>
        /// This method queries for first record with key field(s) less than given parameter(s)
        ///</summary>
        /// <param name="commonObject">The object containing the search criteria to use, OUT parameter containing retrieved record</param>
        /// <param name="keyNumber">Key number of the selected index to use.</param>
        ///<returns>BtrStatus value indicating whether call succeed or not.</returns>
		public BtrStatus GetLess         (   ref Contacts commonObject,
											 short keyNumber = 0   )
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetLess,ref commonObject,keyNumber);
		}//GetLess*/ 

        #endregion


        #region <- 		GetLessOrEqual* */ GetLessOrEqual ->

        ///<summary>
        /// This method queries for first record with key field(s) equal to or less than given parameter(s)
        ///</summary>
        /// <param name="commonObject">The object containing the search criteria to use, OUT parameter containing retrieved record</param>
        /// <param name="keyNumber">Key number of the selected index to use.</param>
        ///<returns>BtrStatus value indicating whether call succeed or not.</returns>
		public BtrStatus GetLessOrEqual  (   ref Contacts commonObject,
											 short keyNumber = 0   )
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual,ref commonObject,keyNumber);
		}//GetLessOrEqual*/ 

        #endregion

		
        #region <- 		GetList -> */
		///<summary>
        /// This method returns a collection of ContactData objects matching the search criteria from commonObject. 
		/// By setting keyNumber flag, one can define the level of search criteria.
        ///</summary>
        /// <param name="commonObject">The Contact object containing the search criteria to use</param>
        /// <param name="keyNumber">Either -1 for unlimited, or a valid Key number for a specific list</param>
        ///<returns>List(of ContactData)</returns>
		public List<Contacts>	GetList  ( Contacts commonObject, Int16 keyNumber )
		{
			// -1 means every record; 0, 1 and 2 filter by ID, last name and first name.
			if (  keyNumber < -1 ) { throw new ArgumentOutOfRangeException("keyNumber"); }

			List<Contacts>		tList				= new List<Contacts>();
			bool				tShouldAddRecord	= true;
			
			// With -1 the whole file is listed in key 0 order and commonObject is never read, so
			// it may be null.
			if (  keyNumber == -1  )
			{
				_btrStatus = _datFile.GetFirst(0);
			}
			else
			{
				if (  commonObject == null ) { throw new ArgumentNullException("commonObject");	}
				
				_datFile.Record.ValueRaw = commonObject.tRecBuffer;

				// Positions on the first record whose key is at or after the search value; the
				// switch below then decides whether that record really matches.
				_btrStatus = _datFile.GetGreaterOrEqual(keyNumber); 
			}
			
			while (  _btrStatus == BtrStatus.Success  )
			{
				// tContactData is used only for comparing; each list entry is built separately by
				// GetRecordData.
				using (Contacts tContactData = new Contacts())
				{
					tContactData.tRecBuffer = _datFile.Record.ValueRaw;

					switch ( keyNumber )
					{
						case -1:
							tList.Add(GetRecordData());
							break;
							
						case 0:
							// Comparisons ignore surrounding spaces and case, so a search ID of
							// "ab12 " matches a stored "AB12".
							if (  tContactData.ID.Trim().ToUpper() == commonObject.ID.Trim().ToUpper()  )
							{
								// With a non-blank Seq, a record with the same ID but another Seq
								// stops the scan. With a blank Seq, every record for the ID is
								// returned. This break leaves only the switch, not the loop.
								if ( tContactData.Seq.Trim().ToUpper() != commonObject.Seq.Trim().ToUpper() && ! string.IsNullOrEmpty(commonObject.Seq.Trim()))
								{
									tShouldAddRecord = false;
									break;
								}

								tList.Add(GetRecordData());
							}
							else
							{
								tShouldAddRecord = false;
							}
							break;
							
						case 1:
							if ( tContactData.LastName.Trim().ToUpper() == commonObject.LastName.Trim().ToUpper()  )
							{
								tList.Add(GetRecordData());
							}
							else
							{
								tShouldAddRecord = false;
							}
							break;
							
						case 2:
							if ( tContactData.FirstName.Trim().ToUpper() == commonObject.FirstName.Trim().ToUpper()  )
							{
								tList.Add(GetRecordData());
							}
							else
							{
								tShouldAddRecord = false;
							}
							break;
							
						// A key above 2 is only rejected once a record has been found; if
						// GetGreaterOrEqual fails, an empty list comes back with no exception.
						default:
							throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber.ToString() + "]");
					}//switch
				}//using

				// The walk must stay on the same key it started on, or the order that the stop
				// rule depends on no longer holds.
				if (  keyNumber == -1  ) { _btrStatus = _datFile.GetNext(0); }
				else                     { _btrStatus = _datFile.GetNext(keyNumber); }
				
				// The scan stops on the first record that does not match. Because records come
				// back in key order, no later record can match once one has failed, so this also
				// ends the loop without reading the rest of the file.
				if (  _btrStatus == BtrStatus.Success  )
				{
					if (  tShouldAddRecord ) continue;
					
					break;
				}
			}//while

			return tList;
		}//GetList -> */
        #endregion


        #region <- 		GetNext* */ GetNext ->

        ///<summary>
        /// This method queries for next "physical/logical" record
        ///</summary>
        /// <param name="commonObject">The object containing the search criteria to use, OUT parameter containing retrieved record</param>
        /// <param name="keyNumber">Key number of the selected index to use.</param>
        ///<returns>BtrStatus value indicating whether call succeed or not.</returns>
		public BtrStatus GetNext         (   ref Contacts commonObject,
											 short keyNumber = 0   )
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetNext,ref commonObject,keyNumber);
		}//GetNext*/ 

        #endregion


        #region <- 		GetPrevious* */ GetPrevious ->

        ///<summary>
        /// This method queries for previous "physical/logical" record
        ///</summary>
        /// <param name="commonObject">The object containing the search criteria to use, OUT parameter containing retrieved record</param>
        /// <param name="keyNumber">Key number of the selected index to use.</param>
        ///<returns>BtrStatus value indicating whether call succeed or not.</returns>
		public BtrStatus GetPrevious     (   ref Contacts commonObject,
											 short keyNumber = 0   )
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious,ref commonObject,keyNumber);
		}//GetPrevious*/ 

        #endregion


        #region <- 		GoToBookMark* */ GoToBookMark -> 

        ///<summary>
        /// This method queries for the first record with key field(s) equal to given parameter(s)
        ///</summary>
        /// <param name="commonObject">The OUT parameter containing retrieved record</param>
        ///<returns>BtrStatus value indicating whether call succeed or not.</returns>
		public BtrStatus GoToBookMark    ( ref Contacts commonObject )
		{
			// Without a bookmark, InvalidPositioning is returned and commonObject is left as it
			// was, not cleared.
			if ( _datFile.BookmarkIsSet )
			{
				// The record is fetched by the stored position and key, so the caller's buffer is
				// not used as a search value.
				_btrStatus = _datFile.GetDirect(_datFile.Bookmark,_datFile.BookmarkKey);
				if ( _btrStatus == BtrStatus.Success ) 
				{ 
					commonObject.tRecBuffer = _datFile.Record.ValueRaw;
				}
				else
				{
					commonObject.tClearRec();
				}//if 	
                
                return _btrStatus;
			}//if
			else
			{
				_btrStatus = BtrStatus.InvalidPositioning;
			}//if/else

            return _btrStatus;
		}//GoToBookMark*/ 

        #endregion


        #region <- 		StepFirst* */ StepFirst ->

        ///<summary>
        /// This method queries for first "physical" record. Current position will be lost.
        ///</summary>
        /// <param name="commonObject">The OUT parameter containing retrieved record</param>
        ///<returns>BtrStatus value indicating whether call succeed or not.</returns>
		public BtrStatus StepFirst      ( ref Contacts commonObject )
		{
			// Step operations ignore keys; the 0 only fills the shared helper's parameter.
			return ExecuteBtrieveGetOperation(BtrOpCode.GetStepFirst,ref commonObject,0);
		}//StepFirst*/ 

        #endregion


        #region <- 		StepLast* */ StepLast ->

        ///<summary>
        /// This method queries for last "physical" record. Current position will be lost.
        ///</summary>
        /// <param name="commonObject">The OUT parameter containing retrieved record</param>
        ///<returns>BtrStatus value indicating whether call succeed or not.</returns>
		public BtrStatus StepLast       ( ref Contacts commonObject )
		{			
			return ExecuteBtrieveGetOperation(BtrOpCode.GetStepLast,ref commonObject,0);

		}//StepLast*/ 

        #endregion


        #region <- 		StepNext* */ StepNext ->

        ///<summary>
        /// This method queries for next "physical" record. Current position is used.
        ///</summary>
        /// <param name="commonObject">The OUT parameter containing retrieved record</param>
        ///<returns>BtrStatus value indicating whether call succeed or not.</returns>
		public BtrStatus StepNext       ( ref Contacts commonObject )
		{			
			return ExecuteBtrieveGetOperation(BtrOpCode.GetStepNext,ref commonObject,0);
		}//StepNext*/ 

        #endregion


        #region <- 		StepPrevious* */ StepPrevious ->

        /// <summary>
        /// This method queries for previous "physical" record. Current position is used.
        /// </summary>
        /// <param name="commonObject">The OUT parameter containing retrieved record</param>
        ///<returns>BtrStatus value indicating whether call succeed or not.</returns>
		public BtrStatus StepPrevious   ( ref Contacts commonObject )
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetStepPrevious,ref commonObject,0);
		}//StepPrevious*/ 

        #endregion

        private Contacts GetRecordData( )
        {
            Contacts tRecord = new Contacts();
            tRecord.tRecBuffer = _datFile.Record.ValueRaw;
            return tRecord;
        }//GetRecordData


        private BtrStatus ExecuteBtrieveGetOperation( BtrOpCode operation , ref Contacts commonObject , short keyNumber = 0 )
		{
			// The search value is taken from the caller's buffer, so the key fields must be filled
			// in before any Get call.
			_datFile.Record.ValueRaw = commonObject.tRecBuffer; 

			switch (operation) 
			{
				case BtrOpCode.GetEqual:
					_btrStatus =  _datFile.GetEqual(keyNumber); 
					break;
				
				case BtrOpCode.GetFirst:
					_btrStatus =  _datFile.GetFirst(keyNumber); 
					break;
				
				case BtrOpCode.GetGreater:
					_btrStatus =  _datFile.GetGreater(keyNumber); 
					break;
				
				case BtrOpCode.GetGreaterOrEqual:
					_btrStatus =  _datFile.GetGreaterOrEqual(keyNumber); 
					break;
				
				case BtrOpCode.GetLast:
					_btrStatus =  _datFile.GetLast(keyNumber); 
					break;
				
				case BtrOpCode.GetLess:
					_btrStatus =  _datFile.GetLess(keyNumber); 
					break;
				
				case BtrOpCode.GetLessOrEqual:
					_btrStatus =  _datFile.GetLessOrEqual(keyNumber); 
					break;
				
				case BtrOpCode.GetNext:
					_btrStatus =  _datFile.GetNext(keyNumber); 
					break;
				
				case BtrOpCode.GetPrevious:
					_btrStatus =  _datFile.GetPrevious(keyNumber); 
					break;
				
				case BtrOpCode.GetStepFirst:
					_btrStatus =  _datFile.StepFirst(); 
					break;
				
				case BtrOpCode.GetStepLast:
					_btrStatus =  _datFile.StepLast(); 
					break;
				
				case BtrOpCode.GetStepNext:
					_btrStatus =  _datFile.StepNext(); 
					break;
				
				case BtrOpCode.GetStepPrevious:
					_btrStatus =  _datFile.StepPrevious(); 
					break;
				
			}//switch
				
			// On success the caller's object receives the record found. On any failure it is
			// cleared, so search values the caller put in it are lost.
			if ( _btrStatus == BtrStatus.Success )
			{
				commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			}
			else
			{
				commonObject.tClearRec();
			}//if		
			
			return _btrStatus;
		}//ExecuteBtrieveGetOperation

        #region <- Delete ->

        /// <summary>
        /// This method deletes the current record and returns true if successful.
        /// </summary>
        /// <param name="commonObject">The object specifying the criteria of the record to delete.</param>
        /// <param name="keyNumber">Key number of the selected index to use.</param>
        /// <returns>Bool value indicating if the delete operation was successful.</returns>
        public bool Delete(  Contacts commonObject,
                             short keyNumber = 0  )
		{
			// Exists runs GetEqual, which makes the matching record current; DeleteLast then acts
			// on that position. If no record matches, nothing is deleted and false is returned.
			if  ( Exists(ref commonObject , keyNumber) ) 
			{
                _btrStatus = DeleteLast();
				
				if ( _btrStatus == BtrStatus.Success )
				{ 
					return true; 
				}
				else
				{
					return false;
				}//if
			}
			else
			{
				return false;
			}//if
		}//Delete

        #endregion


        #region <- Insert? ->

        ///<summary>
        /// This method inserts autoincrement record at random position.
        ///</summary>
        ///<param name="commonObject">Reference to the object to save</param>
        ///<returns>BtrStatus value indicating whether call succeed or not.</returns>
        public BtrStatus Insert(ref Contacts commonObject)
		{
			// On failure commonObject keeps the values it was given, unlike the Get methods, which
			// clear it.
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;

			_btrStatus = _datFile.InsertRecord();

			if ( _btrStatus == BtrStatus.Success )
			{
				// The record is read back after the insert, so any values that the database sets
				// on insert reach the caller.
				commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			}
			

			return _btrStatus;
		}//Insert

        #endregion

        #region <- Insert/Update */
        ///<summary>
        /// This method inserts and updates a record if matching records already exist.
		/// Uses Exists(commonObject) to determine if a record exists.
        ///</summary>
        ///<param name="commonObject">Reference to the object to insert/update</param>
		///<param name="keyNumber">Key number of the selected index to use when determining the existence of a record.</param>
        ///<returns>True if the insert or update succeeded, otherwise false.</returns>
		public bool InsertOrUpdate( Contacts commonObject, short keyNumber = 0  )
		{
            Contacts tObj = new Contacts();
            // The values to save are copied into tObj before Exists runs, because Exists writes
            // the found record, or a cleared record, back into commonObject.
            tObj.tRecBuffer = commonObject.tRecBuffer;
			
			if ( Exists(ref commonObject,keyNumber) )
			{
                // This update applies to the record that the GetEqual inside Exists just
                // positioned on, so Exists must run first.
                return ( this.Update(ref tObj) == BtrStatus.Success );
			}
			else
			{
                // When no match exists, the copied values are inserted as a new record and the
                // position found by Exists is not used.
                return ( this.Insert(ref tObj) == BtrStatus.Success );
			}//if 			
			 
		}//InsertOrUpdate*/ 
        #endregion


        #region <- Save/Update ->

        ///<summary>
        /// This method updates a record
        ///</summary>
        ///<param name="commonObject">Object to save, will be updated automatically</param>
        ///<returns>BtrStatus value indicating whether call succeed or not.</returns>
		public BtrStatus Update(ref Contacts commonObject)
		{
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;

			// Update rewrites the record at the current position, so a successful Get or Step must
			// come before it.
			_btrStatus = _datFile.UpdateRecord(-1);

			if ( _btrStatus == BtrStatus.Success )
			{
				commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			}

			return _btrStatus;
		}//Update

		/// <summary>
        /// This method saves current open record in the same position as the latest record returned by a Get operation.
        /// </summary>
        /// <param name="commonObject">Object containing values to save.</param>
        /// <param name="keyNumber">Current open record index.</param>
        /// <param name="lockType">The type of lock to use when saving the record.</param>
        /// <returns>BtrStatus value indicating whether call succeed or not.</returns>
		private BtrStatus Save(Contacts commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.None)
        {
			// -1 stands for no lock. Any other opcode is rejected here, before the record buffer
			// or _btrStatus are touched.
			if ( lockType != BtrOpCode.None && lockType != BtrOpCode.Locked && lockType != BtrOpCode.MultiLocked ) 
			{
                throw new ArgumentOutOfRangeException("lockType");
			}//if

			_datFile.Record.ValueRaw = commonObject.tRecBuffer;

			// Which path runs depends on _btrStatus left by whatever call ran before Save: after a
			// successful Get the record at the current position is updated, after any failed call
			// a new record is inserted instead.
			if ( _btrStatus == BtrStatus.Success )
			{
				_btrStatus = _datFile.UpdateRecord(-1);
			}
			else
			{
				_btrStatus = _datFile.InsertRecord();

				// A lock is only taken after a fresh insert; the update path never locks, whatever
				// lockType is.
				if ( _btrStatus == BtrStatus.Success )
				{
					switch ( lockType )
					{
						case BtrOpCode.Locked:		LockSingleRecord(ref commonObject , keyNumber);		break;
						case BtrOpCode.MultiLocked: LockMultiRecord( ref commonObject , keyNumber);		break;
							
						default: //Nothing
							break;
					}//switch
				}//if
			}//if
			
			return _btrStatus;
		}//Save

        ///<summary>
        /// This method saves current open record in the same position as
        /// the latest record returned by a Get operation.
        ///</summary>
        ///<returns>BtrStatus value indicating whether call succeed or not.</returns>
		public BtrStatus SaveAndLockMulti    ( Contacts commonObject, short keyNumber = 0 )
		{
			return Save(commonObject , keyNumber , BtrOpCode.MultiLocked);
		}//SaveAndLockMulti

        ///<summary>
        /// This method saves current open record in the same position as
        /// the latest record returned by a Get operation.
        ///</summary>
        ///<returns>BtrStatus value indicating whether call succeed or not.</returns>
		public BtrStatus SaveAndLockSingle   ( Contacts commonObject , short keyNumber = 0 )
		{
			return Save(commonObject , keyNumber , BtrOpCode.Locked);
		}//SaveAndLockSingle

        #endregion


        #region <- Lock* */ LockMultiRecord / LockSingleRecord ->

        /// <summary>
        /// This method locks a single record.  After the record is locked, the database will be re-read
        /// and populate the object specified with the database values.
        /// </summary>
        /// <param name="commonObject">The object to be locked.</param>
        /// <param name="keyNumber">The key number used to lock the record.</param>
        /// <returns>Returns true if the record was locked, false otherwise</returns>
        public bool LockMultiRecord(ref Contacts commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            _btrStatus = _datFile.LockMultiRecord(keyNumber);
                       
            // The buffer is copied back whatever the status, so commonObject reflects what the
            // database call left in the record even on failure.
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            // A lock conflict raises RecordLockedException instead of returning false; false is
            // returned only for other failures.
            if (this.RecordWasLocked)
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);

            return (_btrStatus == BtrStatus.Success);
        }//LockMultiRecord


        /// <summary>
        /// This method locks a single record.  After the record is locked, the database will be re-read
        /// and populate the object specified with the database values.
        /// </summary>
        /// <param name="commonObject">The object to be locked.</param>
        /// <param name="keyNumber">The key number used to lock the record.</param>
        /// <returns>Returns true if the record was locked, false otherwise</returns>
        public bool LockSingleRecord(ref Contacts commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            _btrStatus = _datFile.LockSingleRecord(keyNumber);
                        
            // The buffer is copied back whatever the status, so commonObject reflects what the
            // database call left in the record even on failure.
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            // A lock conflict raises RecordLockedException instead of returning false; false is
            // returned only for other failures.
            if (this.RecordWasLocked)
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);

            return (_btrStatus == BtrStatus.Success);
        }//LockSingleRecord

        #endregion

    }//class ContactsDALC 
}//namespace
