using System;
using System.Collections.Generic;
using System.IO;

using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;

namespace QuaveVik.Zalvero.Common.DataAccess
{
// -----------------------------------------------------------------------------
// This factory provides an abstract interface to the ZALVERO configuration and data
// objects and tables.

// DO NOT MODIFY THIS FILE
// All modifications will be over written with new dalc generation

// You should extend this class with your own methods if you require and
// access additional functionality outside of the standard CRUD functionality

// -----------------------------------------------------------------------------

   public class RelLawDALC : _BaseDALC
   {
      /// <summary>
      /// Default constructor for this class
      /// </summary>
      public RelLawDALC( )
      {
      }

      /// <summary>
      /// File constructor for this class
      /// </summary>
      /// <param name="datFileName">DAT file contains the full file name(full path) to access</param>
      /// <param name="userId">User Id used to keep track of who has made the most recent changes</param>
      /// <param name="enableTimestamp">whether timestamping of records is enabled</param>
      /// <param name="accessMode">Modes to use when accessing Btreive files</param>
      /// <param name="cacheTimeout">Cache timeout for 'auto save' modes</param>
      /// <param name="systemId">System Id use to track computer name that made these changes</param>
      public RelLawDALC( string datFileName, string userId = " ", bool enableTimestamp = true, BtrFileMode accessMode = 0, int cacheTimeout = -1, string systemId = " " )
      {
         // The instance is usable only if the open succeeded. Any status other than Ok throws, and
         // a missing file gets its own FileNotFoundException carrying the path.
         _btrStatus = OpenFile( datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId );

         switch( _btrStatus )
         {
            case BtrStatus.FileNotFound:
            {
               throw (new FileNotFoundException("Could not find DAT file.", datFileName));
            }
            case BtrStatus.Ok:
            {
               break;
            }

             default:
            {
               throw (new IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus + "'"));
            }
         }
      }

      /// <summary>
      /// OpenFile from this DALC, allows opening of the underlying DAT file using a file path
      /// </summary>
      /// <param name="datFileName">full path to the file to be opened</param>
      /// <param name="accessMode">Modes to use when accessing Btreive files</param>
      /// <param name="cacheTimeout">Cache timeout for 'auto save' modes</param>
      /// <param name="enableTimestamp">whether timestamping of records is enabled</param>
      /// <param name="userId">User Id used to keep track of who has made the most recent changes</param>
      /// <param name="systemId">System Id use to track computer name that made these changes</param>
      /// <returns>BtrStatus enumeration, based on Btrieve documentation of return values</returns>
      public BtrStatus OpenFile( string datFileName, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, bool enableTimestamp = true, string userId = " ", string systemId = " " )
      {
         _btrStatus = base.OpenFile( datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId, 153,161,165,-1,172,180,184,-1 );

         return _btrStatus;
      }

      /// <summary>
      /// Check to see if a record already exists on the file by attempting
      /// a GetEqual.  Retain any record found.
      /// </summary>
      /// <param name="commonObject">common object to be retrieved</param>
      /// <param name="keyNumber">key to be used to continue the action</param>
      /// <returns>true if the GetEqual operation is a success, else false</returns>
      public bool Exists( ref RelLaw commonObject, short keyNumber = 0 )
      {
         // Exists is Get under another name. On a miss commonObject is cleared, so the caller's
         // key values are gone afterwards. On a hit it holds the stored record and the file is
         // positioned on it.
         return( Get( ref commonObject, keyNumber ) );
      }

      /// <summary>
      /// Retrieve the record associated with a specific key value.
      /// </summary>
      /// <param name="commonObject">common object to be retrieved</param>
      /// <param name="keyNumber">key to be used to continue the action</param>
      /// <returns>true if the GetEqual Operation attains a Get Status = 0</returns>
      public bool Get( ref RelLaw commonObject, short keyNumber = 0 )
      {
         // Any non-Ok status gives false, so a not-found and a file error look the same here. Use
         // GetEqual to tell them apart.
         return (GetEqual( ref commonObject, keyNumber ) == BtrStatus.Ok);
      }

      /// <summary>
      /// Retrieve the record associated with a specific key value.
      /// </summary>
      /// <param name="commonObject">common object to be retrieved</param>
      /// <param name="keyNumber">key to be used to continue the action</param>
      /// <returns>status of the Get Operation</returns>
      public BtrStatus GetEqual( ref RelLaw commonObject, short keyNumber = 0 )
      {
         return ( ExecuteBtrieveGetOperation( BtrOpCode.GetEqual, ref commonObject, keyNumber ) );
      }

      /// <summary>
      /// Attempts to retrieve the first record on the specified file.
      /// </summary>
      /// <param name="commonObject">the retrieved common object</param>
      /// <param name="keyNumber">key to be used to continue the action</param>
      /// <returns>status of the Get Operation</returns>
      public BtrStatus GetFirst( ref RelLaw commonObject, short keyNumber = 0)
      {
         return ( ExecuteBtrieveGetOperation( BtrOpCode.GetFirst, ref commonObject, keyNumber ) );
      }

      /// <summary>
      /// Attempts to retrieve the next greater record based on the current keyValue(of the commonObject)
      /// </summary>
      /// <param name="commonObject">the retrieved common object</param>
      /// <param name="keyNumber">key to be used to continue the action</param>
      /// <returns>status of the Get Operation</returns>
      public BtrStatus GetGreater(ref RelLaw commonObject, short keyNumber = 0)
      {
         return ( ExecuteBtrieveGetOperation( BtrOpCode.GetGreater, ref commonObject, keyNumber ) );
      }

      /// <summary>
      /// Attempts to retrieve the next greater record or equal based on the current keyValue(of the commonObject)
      /// </summary>
      /// <param name="commonObject">the retrieved common object</param>
      /// <param name="keyNumber">key to be used to continue the action</param>
      /// <returns>status of the Get Operation</returns>
      public BtrStatus GetGreaterOrEqual(ref RelLaw commonObject, short keyNumber = 0)
      {
         return ( ExecuteBtrieveGetOperation( BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber ) );
      }

      /// <summary>
      /// Attempts to retrieve the last record based on the key
      /// </summary>
      /// <param name="commonObject">the retrieved common object</param>
      /// <param name="keyNumber">key to be used to continue the action</param>
      /// <returns>status of the Get Operation</returns>
      public BtrStatus GetLast(ref RelLaw commonObject, short keyNumber = 0)
      {
         return ( ExecuteBtrieveGetOperation( BtrOpCode.GetLast, ref commonObject, keyNumber ) );
      }

      /// <summary>
      /// Attempts to retrieve the next less record based on the current key value(of the commonObject)
      /// </summary>
      /// <param name="commonObject">the retrieved common object</param>
      /// <param name="keyNumber">key to be used to continue the action</param>
      /// <returns>status of the Get Operation</returns>
      public BtrStatus GetLess(ref RelLaw commonObject, short keyNumber = 0)
      {
         return ( ExecuteBtrieveGetOperation( BtrOpCode.GetLess, ref commonObject, keyNumber ) );
      }

      /// <summary>
      /// Attempts to retrieve the next less record or equal based on the current key value(of the commonObject)
      /// </summary>
      /// <param name="commonObject">the retrieved common object</param>
      /// <param name="keyNumber">key to be used to continue the action</param>
      /// <returns>status of the Get Operation</returns>
      public BtrStatus GetLessOrEqual(ref RelLaw commonObject, short keyNumber = 0)
      {
         return ( ExecuteBtrieveGetOperation( BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber ) );
      }

      /// <summary>
      /// Get the list of records per keys based on a coommon object. 
      /// </summary>
      /// <param name="commonObject">Common Entity object containing records</param>
      /// <param name="keyNumber">Reference key containing number designation, -1 to retrieve all records regardless of key</param>
      /// <returns>Collection of RelLaw records</returns>
      public List<RelLaw> GetList(RelLaw commonObject, short keyNumber)
      {
         // Values below -1 are rejected up front; -1 means the whole file.
         if (keyNumber < -1)
         {
            throw (new ArgumentOutOfRangeException("keyNumber"));
         }

         List<RelLaw> fileRecords = new List<RelLaw>();
         bool keyMatch = true;

         // Key -1 reads every record from the first one with no filtering, and commonObject may be
         // null in that case. It is required only for keys 0 and up.
         if (keyNumber == -1)
         {
            _btrStatus = _datFile.GetFirst();
         }
         else
         {
            if( commonObject == null )
            {
               throw (new ArgumentNullException("commonObject"));
            }

            // The search values are loaded into the file's record buffer so that GetGreaterOrEqual
            // starts at the first record whose key is at or above them.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
         }

         while (_btrStatus == BtrStatus.Ok && keyMatch)
         {
            // testObject is used only for the field comparisons. The listed object is built
            // separately by GetRecordData from the same current record.
            using (RelLaw testObject = new RelLaw())
            {
               testObject.tRecBuffer = _datFile.Record.ValueRaw;

               switch (keyNumber)
               {
                  case -1:
                  {
                     fileRecords.Add(GetRecordData());
                     break;
                  }

                  case 0:
                  {
                     // For key 0, CourtCode must always match. Each later field is compared only
                     // when the search object has a non-blank value, so blank fields act as
                     // wildcards. Comparison ignores case and surrounding spaces, so "ab " matches
                     // "AB". The first record that fails ends the whole listing rather than being
                     // skipped, since records are read in key order from the starting position.
                     if (testObject.CourtCode.Trim().ToUpper() != commonObject.CourtCode.Trim().ToUpper())
                     {
                        keyMatch = false;
                     }
                     else if (testObject.Chapter.Trim().ToUpper() != commonObject.Chapter.Trim().ToUpper() && !String.IsNullOrEmpty(commonObject.Chapter.Trim()))
                     {
                        keyMatch = false;
                     }
                     else if (testObject.Section.Trim().ToUpper() != commonObject.Section.Trim().ToUpper() && !String.IsNullOrEmpty(commonObject.Section.Trim()))
                     {
                        keyMatch = false;
                     }
                     else if (testObject.Seq.Trim().ToUpper() != commonObject.Seq.Trim().ToUpper() && !String.IsNullOrEmpty(commonObject.Seq.Trim()))
                     {
                        keyMatch = false;
                     }
                     else if (testObject.SmartCode.Trim().ToUpper() != commonObject.SmartCode.Trim().ToUpper() && !String.IsNullOrEmpty(commonObject.SmartCode.Trim()))
                     {
                        keyMatch = false;
                     }
                     else if (testObject.CodeType.Trim().ToUpper() != commonObject.CodeType.Trim().ToUpper() && !String.IsNullOrEmpty(commonObject.CodeType.Trim()))
                     {
                        keyMatch = false;
                     }
                     else if (testObject.CodeID.Trim().ToUpper() != commonObject.CodeID.Trim().ToUpper() && !String.IsNullOrEmpty(commonObject.CodeID.Trim()))
                     {
                        keyMatch = false;
                     }
                     else
                     {
                        fileRecords.Add( GetRecordData() );
                     }
                  }
                  break;

                  // For key 1, CodeType must match and a blank CodeID matches any code ID.
                  case 1:
                  {
                     if (testObject.CodeType.Trim().ToUpper() != commonObject.CodeType.Trim().ToUpper())
                     {
                        keyMatch = false;
                     }
                     else if (testObject.CodeID.Trim().ToUpper() != commonObject.CodeID.Trim().ToUpper() && !String.IsNullOrEmpty(commonObject.CodeID.Trim()))
                     {
                        keyMatch = false;
                     }
                     else
                     {
                        fileRecords.Add( GetRecordData() );
                     }
                  }
                  break;

                  // Key 2 follows the same rules as key 0, with DefaultYN in place of CodeID.
                  case 2:
                  {
                     if (testObject.CourtCode.Trim().ToUpper() != commonObject.CourtCode.Trim().ToUpper())
                     {
                        keyMatch = false;
                     }
                     else if (testObject.Chapter.Trim().ToUpper() != commonObject.Chapter.Trim().ToUpper() && !String.IsNullOrEmpty(commonObject.Chapter.Trim()))
                     {
                        keyMatch = false;
                     }
                     else if (testObject.Section.Trim().ToUpper() != commonObject.Section.Trim().ToUpper() && !String.IsNullOrEmpty(commonObject.Section.Trim()))
                     {
                        keyMatch = false;
                     }
                     else if (testObject.Seq.Trim().ToUpper() != commonObject.Seq.Trim().ToUpper() && !String.IsNullOrEmpty(commonObject.Seq.Trim()))
                     {
                        keyMatch = false;
                     }
                     else if (testObject.SmartCode.Trim().ToUpper() != commonObject.SmartCode.Trim().ToUpper() && !String.IsNullOrEmpty(commonObject.SmartCode.Trim()))
                     {
                        keyMatch = false;
                     }
                     else if (testObject.CodeType.Trim().ToUpper() != commonObject.CodeType.Trim().ToUpper() && !String.IsNullOrEmpty(commonObject.CodeType.Trim()))
                     {
                        keyMatch = false;
                     }
                     else if (testObject.DefaultYN.Trim().ToUpper() != commonObject.DefaultYN.Trim().ToUpper() && !String.IsNullOrEmpty(commonObject.DefaultYN.Trim()))
                     {
                        keyMatch = false;
                     }
                     else
                     {
                        fileRecords.Add( GetRecordData() );
                     }
                  }
                  break;

                  case 3:
                  {
                     // For key 3, ModifiedDate must match and a blank ModifiedTime matches any
                     // time.
                     if (testObject.ModifiedDate.Trim().ToUpper() != commonObject.ModifiedDate.Trim().ToUpper())
                     {
                        keyMatch = false;
                     }
                     else if (testObject.ModifiedTime.Trim().ToUpper() != commonObject.ModifiedTime.Trim().ToUpper() && !String.IsNullOrEmpty(commonObject.ModifiedTime.Trim()))
                     {
                        keyMatch = false;
                     }
                     else
                     {
                        fileRecords.Add( GetRecordData() );
                     }
                  }
                  break;

                  default:
                  {
                     // Only keys 0 to 3 are accepted, but this check is reached only after a first
                     // record was read. With an unsupported key and no record read, the method
                     // returns an empty list instead of throwing.
                     throw( new ArgumentException( "Invalid keyNumber parameter specified.  Key[" + keyNumber + "]" ) );
                  }
               }
            }

            // The next read must use the same key as the starting read so the walk stays in that
            // key's order. Key -1 steps with the parameterless GetNext, matching the parameterless
            // GetFirst it started with.
            if (keyNumber == -1)
            {
               _btrStatus = _datFile.GetNext();
            }
            else
            {
               _btrStatus = _datFile.GetNext(keyNumber);
            }
         }

         return (fileRecords);
      }

      /// <summary>
      /// Attempts to retrieve the next record based on the last record retrieved
      /// </summary>
      /// <param name="commonObject">the retrieved common object</param>
      /// <param name="keyNumber">key to be used to continue the action</param>
      /// <returns>status of the Get Operation</returns>
      public BtrStatus GetNext(ref RelLaw commonObject, short keyNumber = 0)
      {
         return ( ExecuteBtrieveGetOperation( BtrOpCode.GetNext, ref commonObject, keyNumber ) );
      }

      /// <summary>
      /// Attempts to retrieve the previous record based on the last record retrieved
      /// </summary>
      /// <param name="commonObject">the retrieved common object</param>
      /// <param name="keyNumber">key to be used to continue the action</param>
      /// <returns>status of the Get Operation</returns>
      public BtrStatus GetPrevious(ref RelLaw commonObject, short keyNumber = 0)
      {
         return ( ExecuteBtrieveGetOperation( BtrOpCode.GetPrevious, ref commonObject, keyNumber ) );
      }

      /// <summary>
      /// Relocates the record referenced by the BookMark property.
      /// This is used to quickly, find, and return to this record.
      /// </summary>
      /// <param name="commonObject">the retrieved common object</param>
      /// <returns>status of the GO to Bookmark</returns>
      public BtrStatus GoToBookMark(ref RelLaw commonObject)
      {
         // Without a bookmark the file is not read, the status becomes GetDirRecordError and
         // commonObject is left unchanged. With one, the record is fetched using the key number
         // stored alongside the bookmark.
         if ( _datFile.BookmarkIsSet )
         {
            _btrStatus = _datFile.GetDirect( _datFile.Bookmark, _datFile.BookmarkKey );

            if (_btrStatus == BtrStatus.Ok)
            {
               commonObject.tRecBuffer = _datFile.Record.ValueRaw;   
            }
            else
            {
               commonObject.tClearRec();
            }
         }
         else
            _btrStatus = BtrStatus.GetDirRecordError;

         return _btrStatus;
      }

      /// <summary>
      /// Retrieve the first record in the natural key order for the file.
      /// Do net use keys for the access.
      /// </summary>
      /// <param name="commonObject">common object to be retrieved</param>
      /// <returns>status of the StepFirst Operation</returns>
      public BtrStatus StepFirst(ref RelLaw commonObject)
      {
         return ( ExecuteBtrieveGetOperation( BtrOpCode.StepFirst, ref commonObject ) );
      }

        /// <summary>
        /// Retrieve the last record in the natural key order for the file.
        /// Do net use keys for the access.
        /// </summary>
        /// <param name="commonObject">common object to be retrieved</param>
        /// <returns>status of the StepLast Operation</returns>
        public BtrStatus StepLast(ref RelLaw commonObject)
        {
            return (ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject));
        }

        /// <summary>
        /// Retrieve the next record in the natural key order for the file.
        /// If no key, use GetNext.  Do net use keys for the access.
        /// </summary>
        /// <param name="commonObject">common object to be retrieved</param>
        /// <returns>status of the StepNext Operation</returns>
        public BtrStatus StepNext(ref RelLaw commonObject)
        {
            return (ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject));
        }

        /// <summary>
        /// Retrieve the previous record in the natural key order for the file.
        /// If no key, use GetPrevious.  Do net use keys for the access.
        /// </summary>
        /// <param name="commonObject">common object to be retrieved</param>
        /// <returns>status of the StepPrevious Operation</returns>
        public BtrStatus StepPrevious(ref RelLaw commonObject)
        {
            return (ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject));
        }

      /// <summary>
      /// Convert to a data object from Btrieve file data
      /// </summary>
      /// <returns>RelLaw data record contained in Btrieve file</returns>
      private RelLaw GetRecordData()
      {
         // The object is filled from the file's current record, so this must be called before the
         // next read moves the file on.
         RelLaw commonObject = new RelLaw();
         commonObject.tRecBuffer = _datFile.Record.ValueRaw;
         return ( commonObject );
      }

      /// <summary>
      /// Execute (SEND TO) a Btrieve GET operation(s)
      /// </summary>
      /// <param name="operation">Type of Btrieve operation (GetFirst, GetNext, GetPrevious, GetGreaterOrEqual\GetGreater, GetLessOrEqual\GetLess, GetEqual, GetLast)</param>
      /// <param name="commonObject">Identifying keys on object for query</param>
      /// <param name="keyNumber">reference key number</param>
      /// <returns>BtrStatus enumeration, based on Btrieve documentation of return values</returns>
      private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref RelLaw commonObject, short keyNumber = 0)
      {
         // GetEqual, GetGreater and the other keyed reads take their key value from this buffer,
         // so it must be loaded before the operation. The Step operations pass no key.
         _datFile.Record.ValueRaw = commonObject.tRecBuffer;

         switch (operation)
         {
            case BtrOpCode.GetEqual:
            {
               _btrStatus = _datFile.GetEqual(keyNumber);
               break;
            }
            case BtrOpCode.GetFirst:
            {
               _btrStatus = _datFile.GetFirst(keyNumber);
               break;
            }
            case BtrOpCode.GetGreater:
            {
               _btrStatus = _datFile.GetGreater(keyNumber);
               break;
            }
            case BtrOpCode.GetGreaterOrEqual:
            {
               _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
               break;
            }
            case BtrOpCode.GetLast:
            {
               _btrStatus = _datFile.GetLast(keyNumber);
               break;
            }
            case BtrOpCode.GetLess:
            {
               _btrStatus = _datFile.GetLess(keyNumber);
               break;
            }
            case BtrOpCode.GetLessOrEqual:
            {
               _btrStatus = _datFile.GetLessOrEqual(keyNumber);
               break;
            }
            case BtrOpCode.GetNext:
            {
               _btrStatus = _datFile.GetNext(keyNumber);
               break;
            }
            case BtrOpCode.GetPrevious:
            {
               _btrStatus = _datFile.GetPrevious(keyNumber);
               break;
            }

            case BtrOpCode.StepFirst:
            {
               _btrStatus = _datFile.StepFirst();
               break;
            }

            case BtrOpCode.StepLast:
            {
               _btrStatus = _datFile.StepLast();
               break;
            }

            case BtrOpCode.StepNext:
            {
               _btrStatus = _datFile.StepNext();
               break;
            }

            case BtrOpCode.StepPrevious:
            {
               _btrStatus = _datFile.StepPrevious();
               break;
            }

         }

         // On any failure the object is cleared, so callers never see a previous record's data
         // next to a non-Ok status.
         if (_btrStatus == BtrStatus.Ok)
         {
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;
         }
         else
         {
            commonObject.tClearRec();
         }

         return (_btrStatus);
      }

     /// <summary>
      /// Delete the record referenced by the common object. Note the implied or
      /// explicit EXISTS method must have been executed immediately prior to this
      /// method to ensure that the BTrieve status and hence the identity of the
      /// record is current
      /// </summary>
      /// <param name="commonObject">common object to delete</param>
      /// <param name="keyNumber">key to be used to retrieve the sought object</param>
      /// <returns>
      /// true if the exists statement succeeded and the
      /// following delete operation succeeded, else false
      /// </returns>
      public bool Delete(RelLaw commonObject, short keyNumber = 0)
      {
         // Exists both checks for the record and positions the file on it, which DeleteLast
         // depends on. commonObject is passed by value, but its contents are still overwritten or
         // cleared by Exists.
         if ( Exists( ref commonObject, keyNumber ) )
         {
            _btrStatus = DeleteLast();

            // A failed delete after a successful lookup also returns false. The status is kept in
            // _btrStatus.
            if (_btrStatus == BtrStatus.Ok)
            {
               return (true);
            }

            return (false);
         }

         return (false);
      }

      /// <summary>
      /// Insert the record defined by the passed object
      /// </summary>
      /// <param name="commonObject">common object to insert. Note that this must
      /// not already exist on the file as it will result in a (negative) BTrieve status</param>
      /// <returns>BTrieve status associated with attempted insert</returns>
      public BtrStatus Insert(ref RelLaw commonObject)
      {
         _datFile.Record.ValueRaw = commonObject.tRecBuffer;
         _btrStatus = _datFile.InsertRecord();
		// The buffer is copied back only on success. On failure commonObject keeps the caller's
		// values, unlike the Get methods, which clear it.
		if (_btrStatus == BtrStatus.Ok)
		{
			commonObject.tRecBuffer = _datFile.Record.ValueRaw;
		}
         return ( _btrStatus );
      }

      /// <summary>
      /// if record exists, it will be updated, otherwise it will be inserted
      /// </summary>
      /// <param name="commonObject">common object to insert/update. Uses non zero key
      /// common object values to define the identity of the record.</param>
      /// <param name="keyNumber">reference key for query</param>
      /// <returns>True if exists and update is successful, or if does not
      /// exist and insert was successful</returns>
      public bool InsertOrUpdate(RelLaw commonObject, short keyNumber = 0)
      {
         // The caller's buffer is read into a separate object before Exists runs, because Exists
         // replaces the record it is given with the stored one on a hit and clears it on a miss.
         // The lookup uses the copy, and Update and Insert write the caller's values from
         // commonObject. The update also relies on Exists having just positioned the file on
         // the matching record.
         RelLaw copyCommonObject = new RelLaw();
         copyCommonObject.tRecBuffer = commonObject.tRecBuffer;

        if ( Exists( ref copyCommonObject, keyNumber ) )
         {
            return ( ( Update( ref commonObject ) == BtrStatus.Ok ) );
         }

         return ( ( Insert( ref commonObject ) == BtrStatus.Ok ) );
      }

      /// <summary>
      /// Used to Lock record
      /// </summary>
      /// <param name="commonObject">common object to Lock</param>
      /// <param name="keyNumber">key to be used to search for a record to lock</param>
      /// <returns>btrStatus</returns>
      public BtrStatus SaveAndLockMulti(RelLaw commonObject, short keyNumber = 0)
      {
        // This locks only when Save takes the insert path; an existing record is updated without a
        // lock.
        return ( Save( commonObject, keyNumber, BtrOpCode.LockMulti ) );
      }

      /// <summary>
      /// Used to Lock record
      /// </summary>
      /// <param name="commonObject">common object to Lock</param>
      /// <param name="keyNumber">key to be used to search for a record to lock</param>
      /// <returns>btrStatus</returns>
      public BtrStatus SaveAndLockSingle(RelLaw commonObject, short keyNumber = 0)
      {
        // As with SaveAndLockMulti, a lock is taken only when Save inserts.
        return ( Save( commonObject, keyNumber, BtrOpCode.LockSingle ) );
      }

      /// <summary>
      /// Update the record referenced by the passed object
      /// </summary>
      /// <param name="commonObject">common object to update. Note that this must
      /// already exist on the file as it will result in a (negative) BTrieve status</param>
      /// <returns>BTrieve status associated with attempted Update</returns>
      public BtrStatus Update(ref RelLaw commonObject)
      {
         // UpdateRecord rewrites the record the file is currently positioned on, so a Get or
         // Exists for this record must have run on this instance first.
         _datFile.Record.ValueRaw = commonObject.tRecBuffer;
         _btrStatus = _datFile.UpdateRecord();

         // As with Insert, a failed update leaves commonObject as it was passed in.
         if (_btrStatus == BtrStatus.Ok)
		 {
		    commonObject.tRecBuffer = _datFile.Record.ValueRaw;
         }

         return (_btrStatus);
      }

      /// <summary>
      /// Update the record if the last operation succeeded, otherwise insert it
      /// and, if the insert succeeds, lock it
      /// </summary>
      /// <param name="commonObject">Common object representing record and key</param>
      /// <param name="keyNumber">reference key for locking</param>
      /// <param name="lockType">lock type, single or multi.  Default is no lock</param>
      /// <returns>btrStatus</returns>
      private BtrStatus Save(RelLaw commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.None)
      {
         // BtrOpCode.None is the no-lock marker. Any value other than that and the two lock codes
         // is rejected before the file is touched.
         if (lockType != BtrOpCode.None && lockType != BtrOpCode.LockSingle && lockType != BtrOpCode.LockMulti)
         {
            throw ( new ArgumentOutOfRangeException( "lockType" ) );
         }

         _datFile.Record.ValueRaw = commonObject.tRecBuffer;

         // Update versus insert is chosen from the status left by the previous call on this
         // instance, not from a fresh lookup. A Get or Exists on the same record must run
         // immediately before, because Btrieve updates the record the file is currently positioned
         // on. Any failed prior status, not only not found, sends the call down the insert path.
         if (_btrStatus == BtrStatus.Ok)
         {
            _btrStatus = _datFile.UpdateRecord();
         }
         else
         {
            _btrStatus = _datFile.InsertRecord();

            // A lock is taken only after a successful insert. The update path never locks, so
            // SaveAndLockSingle and SaveAndLockMulti leave an existing record unlocked.
            if (_btrStatus == BtrStatus.Ok)
            {
               switch (lockType)
               {
                  case BtrOpCode.LockSingle:
                  {
                     LockSingleRecord(ref commonObject, keyNumber);
                     break;
                  }
                  case BtrOpCode.LockMulti:
                  {
                     LockMultiRecord(ref commonObject, keyNumber);
                     break;
                  }
               }
            }
         }

         return (_btrStatus);
      }

      /// <summary>
      /// Multi Locks the record referenced by the passed object
      /// </summary>
      /// <param name="commonObject">common object to be locked</param>
      /// <param name="keyNumber">key to locate the record to lock</param>
      /// <returns>True if success, false if failure</returns>
      public bool LockMultiRecord(ref RelLaw commonObject, short keyNumber)
      {
         _datFile.Record.ValueRaw = commonObject.tRecBuffer;
         _btrStatus = _datFile.LockMultiRecord(keyNumber);
         commonObject.tRecBuffer = _datFile.Record.ValueRaw;
         // The file buffer is copied back into commonObject whatever the lock status was. A record
         // held elsewhere surfaces as RecordLockedException rather than a false return, so callers
         // must handle both outcomes.
         if (RecordWasLocked)
             throw new RecordLockedException( "Record or file is in use and cannot be locked for editing.", "", "", 0 );

         return (_btrStatus == BtrStatus.Ok);
      }

      /// <summary>
      /// Single Locks the record referenced by the passed object
      /// </summary>
      /// <param name="commonObject">common object to be locked</param>
      /// <param name="keyNumber">key to locate the record to lock</param>
      /// <returns>True if success, false if failure</returns>
      public bool LockSingleRecord(ref RelLaw commonObject, short keyNumber)
      {
         _datFile.Record.ValueRaw = commonObject.tRecBuffer;
         _btrStatus = _datFile.LockSingleRecord(keyNumber);
         commonObject.tRecBuffer = _datFile.Record.ValueRaw;
         // Same rules as LockMultiRecord: the buffer is copied back regardless of status, and a
         // held record throws rather than returning false.
         if (RecordWasLocked)
             throw new RecordLockedException( "Record or file is in use and cannot be locked for editing.", "", "", 0 );

         return (_btrStatus == BtrStatus.Ok);
      }

   }
}
