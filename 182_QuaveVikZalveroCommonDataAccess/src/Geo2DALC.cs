#region

using System;
using System.Collections.Generic;
using System.IO;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Database;

#endregion

namespace QuaveVik.Zalvero.Common.DataAccess {
    /// <summary>
    /// Data access class designed to support database table 'Geo2'.
    /// </summary>
    public class Geo2DALC : _BaseDALC {
        /// <summary>
        /// Initializes a new instance of the Geo2DALC class.
        /// </summary>
        public Geo2DALC() {
        }

        /// <summary>
        /// Initializes a new instance of the Geo2DALC class and opens the specified database file.
        /// </summary>
        /// <param name="datFileName">File from which data is read.</param>
        /// <param name="userId">Value indicating who the last user to perform a write was.</param>
        /// <param name="enableTimestamp">Value indicating whether to update timestamp when doing inserts or updates.</param>
        public Geo2DALC( string datFileName , string userId = " " , bool enableTimestamp = true ,
                        BtrFileMode accessMode = BtrFileMode.Normal , int cacheTimeout = -1 , string systemId = " " ) {
            OpenFile( datFileName , accessMode , cacheTimeout , enableTimestamp , userId , systemId );

            // Open failures are turned into exceptions, so a constructed instance always has its
            // file open. A missing file gives FileNotFoundException, and any other nonzero status
            // gives IOException carrying that status.
            switch ( _btrStatus ) {
                case BtrStatus.NoError:
                    break;

                case BtrStatus.FileNotFound:
                    throw new FileNotFoundException( "Could not find DAT file." , datFileName );

                default:
                    throw new IOException( "Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus + "'" );
            }
        }

        /// <summary>
        /// Opens the file specified with this instance bound to it.
        /// </summary>
        public BtrStatus OpenFile( string datFileName , BtrFileMode accessMode = BtrFileMode.Normal , int cacheTimeout = -1 , bool enableTimestamp = true ,
                                 string userId = " " , string systemId = " " ) {
            // The status is kept in _btrStatus as well as returned, so later calls that read the
            // last status see the result of the open.
            _btrStatus = base.OpenFile( datFileName , accessMode , cacheTimeout , enableTimestamp , userId , systemId , 139 , 147 , 151 , 136 , 114 , 122 , 126 ,
                                        133 );
            return _btrStatus;
        }

        /// <summary>
        /// Tests the given object's record buffer for existence of corresponding record in database table.
        /// </summary>
        /// <returns>A Boolean value indicating the existance of the test record in the database table.</returns>
        public bool Exists( ref Geo2 commonObject , short keyNumber = 0 ) {
            // Exists has the same side effect as Get: on a hit the object's buffer becomes the
            // stored record, and on a miss it is cleared.
            return Get( ref commonObject , keyNumber );
        }

        /// <summary>
        /// Performs a get on the current index.
        /// </summary>
        /// <param name="commonObject">Database-table associated object whose record buffer is used as a query for the searches.</param>
        /// <param name="keyNumber">Index to apply the appropriate operation.</param>
        /// <returns>
        /// true if the record was found; false otherwise.
        /// </returns>
        public bool Get( ref Geo2 commonObject , short keyNumber = 0 ) {
            // Only NoError counts as found. Not found, a lock conflict or any other status all
            // give false, and the object's buffer is cleared in each case.
            return ( GetEqual( ref commonObject , keyNumber ) == BtrStatus.NoError );
        }

        /// <summary>
        /// Performs a GetEqual on the current index.
        /// </summary>
        /// <param name="commonObject">Database-table associated object whose record buffer is used as a query for the searches.</param>
        /// <param name="keyNumber">Index to apply the appropriate operation.</param>
        /// <returns>
        /// A new copy of the associated business or data-transfer object with the retrieved data from the database
        /// -OR- empty/uninitialized copy of the object if the search fails.
        /// </returns>
        public BtrStatus GetEqual( ref Geo2 commonObject , short keyNumber = 0 ) {
            return ExecuteBtrieveGetOperation( BtrOpCode.ReadEqual , ref commonObject , keyNumber );
        }

        /// <summary>
        /// Performs a GetFirst on the current index.
        /// </summary>
        /// <param name="commonObject">Database-table associated object whose record buffer is used as a query for the searches.</param>
        /// <param name="keyNumber">Index to apply the appropriate operation.</param>
        /// <returns>
        /// A new copy of the associated business or data-transfer object with the retrieved data from the database
        /// -OR- empty/uninitialized copy of the object if the search fails.
        /// </returns>
        public BtrStatus GetFirst( ref Geo2 commonObject , short keyNumber = 0 ) {
            return ExecuteBtrieveGetOperation( BtrOpCode.ReadFirst , ref commonObject , keyNumber );
        }

        /// <summary>
        /// Performs a GetGreater on the current index.
        /// </summary>
        /// <param name="commonObject">Database-table associated object whose record buffer is used as a query for the searches.</param>
        /// <param name="keyNumber">Index to apply the appropriate operation.</param>
        /// <returns>
        /// A new copy of the associated business or data-transfer object with the retrieved data from the database
        /// -OR- empty/uninitialized copy of the object if the search fails.
        /// </returns>
        public BtrStatus GetGreater( ref Geo2 commonObject , short keyNumber = 0 ) {
            return ExecuteBtrieveGetOperation( BtrOpCode.ReadGreater , ref commonObject , keyNumber );
        }

        /// <summary>
        /// Performs a GetGreaterOrEqual on the current index.
        /// </summary>
        /// <param name="commonObject">Database-table associated object whose record buffer is used as a query for the searches.</param>
        /// <param name="keyNumber">Index to apply the appropriate operation.</param>
        /// <returns>
        /// A new copy of the associated business or data-transfer object with the retrieved data from the database
        /// -OR- empty/uninitialized copy of the object if the search fails.
        /// </returns>
        public BtrStatus GetGreaterOrEqual( ref Geo2 commonObject , short keyNumber = 0 ) {
            return ExecuteBtrieveGetOperation( BtrOpCode.ReadGreaterOrEqual , ref commonObject , keyNumber );
        }

        /// <summary>
        /// Performs a GetLast on the current index.
        /// </summary>
        /// <param name="commonObject">Database-table associated object whose record buffer is used as a query for the searches.</param>
        /// <param name="keyNumber">Index to apply the appropriate operation.</param>
        /// <returns>
        /// A new copy of the associated business or data-transfer object with the retrieved data from the database
        /// -OR- empty/uninitialized copy of the object if the search fails.
        /// </returns>
        public BtrStatus GetLast( ref Geo2 commonObject , short keyNumber = 0 ) {
            return ExecuteBtrieveGetOperation( BtrOpCode.ReadLast , ref commonObject , keyNumber );
        }

        /// <summary>
        /// Performs a GetLess on the current index.
        /// </summary>
        /// <param name="commonObject">Database-table associated object whose record buffer is used as a query for the searches.</param>
        /// <param name="keyNumber">Index to apply the appropriate operation.</param>
        /// <returns>
        /// A new copy of the associated business or data-transfer object with the retrieved data from the database
        /// -OR- empty/uninitialized copy of the object if the search fails.
        /// </returns>
        public BtrStatus GetLess( ref Geo2 commonObject , short keyNumber = 0 ) {
            return ExecuteBtrieveGetOperation( BtrOpCode.ReadLess , ref commonObject , keyNumber );
        }

        /// <summary>
        /// Performs a GetLessOrEqual on the current index.
        /// </summary>
        /// <param name="commonObject">Database-table associated object whose record buffer is used as a query for the searches.</param>
        /// <param name="keyNumber">Index to apply the appropriate operation.</param>
        /// <returns>
        /// A new copy of the associated business or data-transfer object with the retrieved data from the database
        /// -OR- empty/uninitialized copy of the object if the search fails.
        /// </returns>
        public BtrStatus GetLessOrEqual( ref Geo2 commonObject , short keyNumber = 0 ) {
            return ExecuteBtrieveGetOperation( BtrOpCode.ReadLessOrEqual , ref commonObject , keyNumber );
        }

        /// <summary>
        /// Performs a search on the database; using the passed business object as the query on a database.
        /// </summary>
        /// <param name="commonObject">Database-table associated object whose record buffer is used as a query for the searches.</param>
        /// <param name="keyNumber">Index to apply the appropriate operation.</param>
        /// <returns>
        /// List of business or data-transfer objects from the resulting retrieved data from the database
        /// -OR- empty/uninitialized copy of the object if the search fails.
        /// </returns>
        public List<Geo2> GetList( Geo2 commonObject , short keyNumber ) {
            // Values below -1 are rejected before any file access. -1 means all records, and 0 and
            // 1 are the supported indexes.
            if ( keyNumber < -1 ) {
                throw new ArgumentOutOfRangeException( "keyNumber" );
            }

            List<Geo2> commonObjectCollection = new List<Geo2>();
            bool checkValues = true;

            // A key number of -1 walks every record from the first one, with no criteria. In this
            // case commonObject is never read and may be null.
            if ( keyNumber == -1 ) {
                _btrStatus = _datFile.GetFirst();
            } else {
                if ( commonObject == null ) {
                    throw new ArgumentNullException( "commonObject" );
                }
                // The criteria object's buffer supplies the start key. GetGreaterOrEqual lands on
                // the first record at or after it in index order. If nothing qualifies, an empty
                // list is returned.
                _datFile.Record.ValueRaw = commonObject.tRecBuffer;
                _btrStatus = _datFile.GetGreaterOrEqual( keyNumber );
            }

            // Records are read in index order, so matches on the leading key fields are
            // contiguous. The scan stops at the first record that fails a check, rather than
            // skipping it and reading on to the end of the file.
            while ( ( _btrStatus == BtrStatus.NoError ) && checkValues ) {
                using ( Geo2 dbObject = new Geo2() ) {
                    // dbObject is used only to compare fields. The record added to the list is
                    // built separately from the current buffer.
                    dbObject.tRecBuffer = _datFile.Record.ValueRaw;
                    switch ( keyNumber ) {
                        case -1:

                            //
                            // A key number of -1 indicates select all records.
                            //
                            commonObjectCollection.Add( GetRecordData() );
                            break;

                        case 0: // Jurisdiction + StreetName + StreetSuf + StreetPreDir + StreetPostDir + iStreetName + iStreetSuf + iStreetPreDir + iStreetPostDir + Crosses + iCrosses
                            // Jurisdiction must always match, even when it is blank in the
                            // criteria. The remaining fields are checked in key order, and each
                            // one applies only when the criteria value is not blank. All
                            // comparisons ignore surrounding spaces and letter case. For example,
                            // Jurisdiction "A" and StreetName "Main" with everything else blank
                            // returns the run of records for jurisdiction A on MAIN and stops at
                            // the next street name.
                            if ( ( dbObject.Jurisdiction.Trim().ToUpper() == commonObject.Jurisdiction.Trim().ToUpper() ) ) {
                                if ( ( dbObject.StreetName.Trim().ToUpper() != commonObject.StreetName.Trim().ToUpper() ) &&
                                     !String.IsNullOrEmpty( commonObject.StreetName.Trim() ) ) {
                                    checkValues = false;
                                } else if ( ( dbObject.StreetSuf.Trim().ToUpper() != commonObject.StreetSuf.Trim().ToUpper() ) &&
                                            !String.IsNullOrEmpty( commonObject.StreetSuf.Trim() ) ) {
                                    checkValues = false;
                                } else if ( ( dbObject.StreetPreDir.Trim().ToUpper() != commonObject.StreetPreDir.Trim().ToUpper() ) &&
                                            !String.IsNullOrEmpty( commonObject.StreetPreDir.Trim() ) ) {
                                    checkValues = false;
                                } else if ( ( dbObject.StreetPostDir.Trim().ToUpper() != commonObject.StreetPostDir.Trim().ToUpper() ) &&
                                            !String.IsNullOrEmpty( commonObject.StreetPostDir.Trim() ) ) {
                                    checkValues = false;
                                } else if ( ( dbObject.iStreetName.Trim().ToUpper() != commonObject.iStreetName.Trim().ToUpper() ) &&
                                            !String.IsNullOrEmpty( commonObject.iStreetName.Trim() ) ) {
                                    checkValues = false;
                                } else if ( ( dbObject.iStreetSuf.Trim().ToUpper() != commonObject.iStreetSuf.Trim().ToUpper() ) &&
                                            !String.IsNullOrEmpty( commonObject.iStreetSuf.Trim() ) ) {
                                    checkValues = false;
                                } else if ( ( dbObject.iStreetPreDir.Trim().ToUpper() != commonObject.iStreetPreDir.Trim().ToUpper() ) &&
                                            !String.IsNullOrEmpty( commonObject.iStreetPreDir.Trim() ) ) {
                                    checkValues = false;
                                } else if ( ( dbObject.iStreetPostDir.Trim().ToUpper() != commonObject.iStreetPostDir.Trim().ToUpper() ) &&
                                            !String.IsNullOrEmpty( commonObject.iStreetPostDir.Trim() ) ) {
                                    checkValues = false;
                                } else if ( ( dbObject.Crosses.Trim().ToUpper() != commonObject.Crosses.Trim().ToUpper() ) &&
                                            !String.IsNullOrEmpty( commonObject.Crosses.Trim() ) ) {
                                    checkValues = false;
                                } else if ( ( dbObject.iCrosses.Trim().ToUpper() != commonObject.iCrosses.Trim().ToUpper() ) &&
                                            !String.IsNullOrEmpty( commonObject.iCrosses.Trim() ) ) {
                                    checkValues = false;
                                } else {
                                    commonObjectCollection.Add( GetRecordData() );
                                }
                            } else {
                                checkValues = false;
                            }
                            break;

                        case 1: // ModifiedDate + ModifiedTime
                            // ModifiedDate must match exactly, as Jurisdiction does for key 0.
                            // ModifiedTime narrows the result only when the criteria time is not
                            // blank.
                            if ( ( dbObject.ModifiedDate.Trim().ToUpper() == commonObject.ModifiedDate.Trim().ToUpper() ) ) {
                                if ( ( dbObject.ModifiedTime.Trim().ToUpper() != commonObject.ModifiedTime.Trim().ToUpper() ) &&
                                     !String.IsNullOrEmpty( commonObject.ModifiedTime.Trim() ) ) {
                                    checkValues = false;
                                } else {
                                    commonObjectCollection.Add( GetRecordData() );
                                }
                            } else {
                                checkValues = false;
                            }
                            break;

                        // Key numbers above 1 are rejected only here, after a record has been
                        // read. If the initial seek finds nothing, such a key returns an empty
                        // list without throwing.
                        default:
                            throw new ArgumentException( "Invalid keyNumber parameter specified.  Key[" + keyNumber + "]" );
                    } // SWITCH( keyNumber ) //
                } // USING( dbObject ) //

                // The next read must use the same path as the first one: unkeyed for the full
                // scan, keyed for a search. Mixing them would change the order being walked.
                if ( keyNumber == -1 ) {
                    _btrStatus = _datFile.GetNext();
                } else {
                    _btrStatus = _datFile.GetNext( keyNumber );
                }
            } // WHILE( status == NoError ) //

            return commonObjectCollection;
        }

        /// <summary>
        /// Performs a GetNext on the current index.
        /// </summary>
        /// <param name="commonObject">Database-table associated object whose record buffer is used as a query for the searches.</param>
        /// <param name="keyNumber">Index to apply the appropriate operation.</param>
        /// <returns>
        /// A new copy of the associated business or data-transfer object with the retrieved data from the database
        /// -OR- empty/uninitialized copy of the object if the search fails.
        /// </returns>
        public BtrStatus GetNext( ref Geo2 commonObject , short keyNumber = 0 ) {
            return ExecuteBtrieveGetOperation( BtrOpCode.ReadNext , ref commonObject , keyNumber );
        }

        /// <summary>
        /// Performs a GetPrevious on the current index.
        /// </summary>
        /// <param name="commonObject">Database-table associated object whose record buffer is used as a query for the searches.</param>
        /// <param name="keyNumber">Index to apply the appropriate operation.</param>
        /// <returns>
        /// A new copy of the associated business or data-transfer object with the retrieved data from the database
        /// -OR- empty/uninitialized copy of the object if the search fails.
        /// </returns>
        public BtrStatus GetPrevious( ref Geo2 commonObject , short keyNumber = 0 ) {
            return ExecuteBtrieveGetOperation( BtrOpCode.ReadPrevious , ref commonObject , keyNumber );
        }

        /// <summary>
        /// Performs a BookMark get on the current index.
        /// </summary>
        /// <param name="commonObject">Database-table associated object whose record buffer is filled with the retrieved data from the database.</param>
        /// <returns>
        /// A new copy of the Btrieve operation status value.
        /// </returns>
        public BtrStatus GoToBookMark( ref Geo2 commonObject ) {
            // The read goes back to the saved position and its key. Without a bookmark, the status
            // becomes BookMarkNotSet and commonObject is left unchanged.
            if ( _datFile.BookmarkIsSet ) {
                _btrStatus = _datFile.GetDirect( _datFile.Bookmark , _datFile.BookmarkKey );
                if ( _btrStatus == BtrStatus.NoError ) {
                    commonObject.tRecBuffer = _datFile.Record.ValueRaw;
                } else {
                    // On a failed bookmark read the object is cleared, matching the behaviour of
                    // the other read operations.
                    commonObject.tClearRec();
                }
                return _btrStatus;
            } else {
                _btrStatus = BtrStatus.BookMarkNotSet;
                return _btrStatus;
            } // IF ELSE( BookmarkIsSet ) //
        }

        /// <summary>
        /// Performs a StepFirst on the current index.
        /// </summary>
        /// <param name="commonObject">Database-table associated object whose record buffer is filled with the retrieved data from the database.</param>
        /// <returns>
        /// A new copy of the retrieved data from the database; empty/uninitialized copy of the object if the search fails.
        /// </returns>
        public BtrStatus StepFirst( ref Geo2 commonObject ) {
            // The step operations walk records in physical order regardless of any index.
            return ExecuteBtrieveGetOperation( BtrOpCode.StepFirst , ref commonObject );
        }

        /// <summary>
        /// Performs a StepLast on the current index.
        /// </summary>
        /// <param name="commonObject">Database-table associated object whose record buffer is filled with the retrieved data from the database.</param>
        /// <returns>
        /// A new copy of the retrieved data from the database; empty/uninitialized copy of the object if the search fails.
        /// </returns>
        public BtrStatus StepLast( ref Geo2 commonObject ) {
            return ExecuteBtrieveGetOperation( BtrOpCode.StepLast , ref commonObject );
        }

        /// <summary>
        /// Performs a StepNext on the current index.
        /// </summary>
        /// <param name="commonObject">Database-table associated object whose record buffer is filled with the retrieved data from the database.</param>
        /// <returns>
        /// A new copy of the retrieved data from the database; empty/uninitialized copy of the object if the search fails.
        /// </returns>
        public BtrStatus StepNext( ref Geo2 commonObject ) {
            return ExecuteBtrieveGetOperation( BtrOpCode.StepNext , ref commonObject );
        }

        /// <summary>
        /// Performs a StepPrevious on the current index.
        /// </summary>
        /// <param name="commonObject">Database-table associated object whose record buffer is filled with the retrieved data from the database.</param>
        /// <returns>
        /// A new copy of the retrieved data from the database; empty/uninitialized copy of the object if the search fails.
        /// </returns>
        public BtrStatus StepPrevious( ref Geo2 commonObject ) {
            return ExecuteBtrieveGetOperation( BtrOpCode.StepPrevious , ref commonObject );
        }

        /// <summary>
        /// Returns a copy of the current record data.
        /// </summary>
        /// <returns>
        /// If successful, the Geo2 object containing the current record data; empty/uninitialized copy of the object if search fails.
        /// </returns>
        private Geo2 GetRecordData() {
            Geo2 commonObject = new Geo2();
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            return commonObject;
        }

        /// <summary>
        /// Performs a function using the associated business object and action code passed on the currently selected index file.
        /// </summary>
        /// <param name="operation">Operation type to be performed on the database.</param>
        /// <param name="commonObject">Database-table associated object whose record buffer is used as a query for the searches or whose record buffer is filled with the retrieved data from the database, depending on the given operation type.</param>
        /// <param name="keyNumber">Index to apply the appropriate operation.</param>
        /// <returns>
        /// A new copy of the retrieved data from the database based on the given operation; empty/uninitialized copy of the object if the search fails.
        /// </returns>
        private BtrStatus ExecuteBtrieveGetOperation( BtrOpCode operation , ref Geo2 commonObject , short keyNumber = 0 ) {
            // Keyed reads take their search key from the record buffer, so the caller's buffer is
            // loaded first. The step operations move by physical position and ignore keyNumber.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            switch ( operation ) {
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

                default:
                    switch ( operation ) {
                        case BtrOpCode.ReadEqual:
                            _btrStatus = _datFile.GetEqual( keyNumber );
                            break;

                        case BtrOpCode.ReadFirst:
                            _btrStatus = _datFile.GetFirst( keyNumber );
                            break;

                        case BtrOpCode.ReadGreater:
                            _btrStatus = _datFile.GetGreater( keyNumber );
                            break;

                        case BtrOpCode.ReadGreaterOrEqual:
                            _btrStatus = _datFile.GetGreaterOrEqual( keyNumber );
                            break;

                        case BtrOpCode.ReadLast:
                            _btrStatus = _datFile.GetLast( keyNumber );
                            break;

                        case BtrOpCode.ReadLess:
                            _btrStatus = _datFile.GetLess( keyNumber );
                            break;

                        case BtrOpCode.ReadLessOrEqual:
                            _btrStatus = _datFile.GetLessOrEqual( keyNumber );
                            break;

                        case BtrOpCode.ReadNext:
                            _btrStatus = _datFile.GetNext( keyNumber );
                            break;

                        case BtrOpCode.ReadPrevious:
                            _btrStatus = _datFile.GetPrevious( keyNumber );
                            break;
                    }
                    break;
            }

            // On success the caller's object receives the fetched record. On any failure it is
            // cleared, so the object never keeps stale search values after a miss.
            if ( _btrStatus == BtrStatus.NoError ) {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            } else {
                commonObject.tClearRec();
            }
            return _btrStatus;
        }

        /// <summary>
        /// Tests the given object's record buffer for existence of corresponding record in database table.
        /// If the corresponding object exists, then the record is deleted from the database.
        /// </summary>
        /// <returns>true if deletion is success; false otherwise.</returns>
        public bool Delete( Geo2 commonObject , short keyNumber = 0 ) {
            // DeleteLast is reached only after the keyed read in Exists succeeded. It acts on the
            // record that read made current. A miss returns false without touching the file.
            if ( Exists( ref commonObject , keyNumber ) ) {
                _btrStatus = DeleteLast();
                if ( _btrStatus == BtrStatus.NoError ) {
                    return true;
                }
                return false;
            }
            return false;
        }

        /// <summary>
        /// Performs an insertion of the given object's record buffer to database table.
        /// </summary>
        /// <returns>
        /// The integer value of the Btrieve operation status. Zero indicates success; nonzero indicates an error.
        /// </returns>
        public BtrStatus Insert( ref Geo2 commonObject ) {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.InsertRecord();
            if ( _btrStatus == BtrStatus.NoError ) {
                // The buffer is copied back only on success, so the caller sees the record as it
                // stands after the write. On failure the object keeps the values it was given.
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            return _btrStatus;
        }

        /// <summary>
        /// Tests the given object's record buffer for existence of corresponding record in database table.
        /// If the corresponding object exists, then the record is updated to the corresponding object's value;
        /// otherwise, reccord is inserted with the corresponding object's value.
        /// </summary>
        /// <returns>true if insertion/update is success; false otherwise.</returns>
        public bool InsertOrUpdate( Geo2 commonObject , short keyNumber = 0 ) {
            Geo2 commonObjectForProcessing = new Geo2();
            // The copy must be taken before Exists runs, because the read inside Exists overwrites
            // commonObject's buffer with the stored record on a hit and clears it on a miss. The
            // insert or update below writes the caller's original values from this copy, not what
            // the lookup left behind.
            commonObjectForProcessing.tRecBuffer = commonObject.tRecBuffer;

            // Exists uses the same key number as the lookup, so "already there" means a record
            // equal on that index. The caller's object passed in also has its buffer replaced or
            // cleared by this read.
            if ( Exists( ref commonObject , keyNumber ) ) {
                return ( Update( ref commonObjectForProcessing ) == BtrStatus.NoError );
            }
            return ( Insert( ref commonObjectForProcessing ) == BtrStatus.NoError );
        }

        /// <summary>
        /// Tests the current record buffer in memory for existence of corresponding record in database table.
        /// If the corresponding object exists, then the record is updated with a lock on the multi-record area of db table;
        /// otherwise, reccord is inserted with a lock on the multi-record area of db table.
        /// </summary>
        /// <returns>A Btrieve operation status value.</returns>
        public BtrStatus SaveAndLockMulti( Geo2 commonObject , short keyNumber = 0 ) {
            // The lock is applied only when Save takes the insert path. An update made through
            // this call does not lock.
            return Save( commonObject , keyNumber , BtrOpCode.ReadWaitMulti );
        }

        /// <summary>
        /// Tests the current record buffer in memory for existence of corresponding record in database table.
        /// If the corresponding object exists, then the record is updated with a lock on the single record area of db table;
        /// otherwise, reccord is inserted with a lock on the multi or single record area of db table, base on the given parameter default.
        /// </summary>
        /// <returns>A Btrieve operation status value.</returns>
        public BtrStatus SaveAndLockSingle( Geo2 commonObject , short keyNumber = 0 ) {
            // The same rule applies here: the lock follows an insert, never an update.
            return Save( commonObject , keyNumber , BtrOpCode.ReadWaitSingle );
        }

        /// <summary>
        /// Performs an update of the given object's record buffer to database table.
        /// </summary>
        /// <returns>
        /// The integer value of the Btrieve operation status. Zero indicates success; nonzero indicates an error.
        /// </returns>
        public BtrStatus Update( ref Geo2 commonObject ) {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.UpdateRecord();
            if ( _btrStatus == BtrStatus.NoError ) {
                // As in Insert, the object is refreshed only after a successful update and is left
                // unchanged on failure.
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            return _btrStatus;
        }

        /// <summary>
        /// Tests the current record buffer in memory for existence of corresponding record in database table.
        /// If the corresponding object exists, then the record is updated with a given parameter lock type;
        /// otherwise, reccord is inserted with a given parameter lock type.
        /// </summary>
        /// <returns>A Btrieve operation status value.</returns>
        private BtrStatus Save( Geo2 commonObject , short keyNumber = 0 , BtrOpCode lockType = BtrOpCode.Nothing ) {
            // Only no-lock, single-record wait and multi-record wait are accepted. The public
            // callers pass only the two wait variants.
            if ( ( lockType != BtrOpCode.Nothing ) && ( lockType != BtrOpCode.ReadWaitSingle ) && ( lockType != BtrOpCode.ReadWaitMulti ) ) {
                throw new ArgumentOutOfRangeException( "lockType" );
            }
            // The choice between update and insert depends on the status left by the previous
            // operation on this instance, not on a fresh lookup. A prior successful Get or Exists
            // on the same record leads to an update; any other prior status leads to an insert.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            if ( _btrStatus == BtrStatus.NoError ) {
                _btrStatus = _datFile.UpdateRecord();
            } else {
                _btrStatus = _datFile.InsertRecord();
                // The lock is requested only after a successful insert. The update path returns
                // without locking. A lock failure that throws RecordLockedException escapes from
                // here, even though the insert has already succeeded.
                if ( _btrStatus == BtrStatus.NoError ) {
                    switch ( lockType ) {
                        case BtrOpCode.ReadWaitSingle:
                            LockSingleRecord( ref commonObject , keyNumber );
                            break;

                        case BtrOpCode.ReadWaitMulti:
                            LockMultiRecord( ref commonObject , keyNumber );
                            break;
                    }
                }
            }
            return _btrStatus;
        }

        /// <summary>
        /// Locks the current record buffer in memory inside the multi-record area of the database.
        /// </summary>
        /// <returns>
        /// A value indicating whether the given record was locked successfully in the Databse.
        /// </returns>
        public bool LockMultiRecord( ref Geo2 commonObject , short keyNumber ) {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockMultiRecord( keyNumber );
            // The buffer is copied back whatever the status, so after a failed lock the object
            // holds whatever the file layer left in its record buffer.
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            // A lock refused because the record or file is in use throws instead of returning
            // false. False is returned only for other failing statuses.
            if ( RecordWasLocked ) {
                throw new RecordLockedException( "Record or file is in use and cannot be locked for editing." , "" , "" , 0 );
            }
            return ( _btrStatus == BtrStatus.NoError );
        }

        /// <summary>
        /// Locks the current record buffer in memory inside the single record area of the database.
        /// </summary>
        /// <returns>
        /// A value indicating whether the given record was locked successfully in the Databse.
        /// </returns>
        public bool LockSingleRecord( ref Geo2 commonObject , short keyNumber ) {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockSingleRecord( keyNumber );
            // As in LockMultiRecord, the buffer is copied back regardless of the outcome of the
            // lock.
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            // Contention surfaces as RecordLockedException. Callers that expect a false return for
            // a busy record will see an exception instead.
            if ( RecordWasLocked ) {
                throw new RecordLockedException( "Record or file is in use and cannot be locked for editing." , "" , "" , 0 );
            }
            return ( _btrStatus == BtrStatus.NoError );
        }
    }
}
