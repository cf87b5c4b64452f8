namespace QuaveVik.Zalvero.Common.DataAccess
{
  using System;
  using System.Collections.Generic;

  using QuaveVik.Zalvero.Common.Enumerations;
  using QuaveVik.Zalvero.Common.Objects;
  using QuaveVik.Zalvero.Database;

  /// <summary>
  /// Methods for DAT file access operations that require parameters of type ContInfo (com.quavevik.zalvero.common.objects.ContInfo).
  /// </summary>
  /// <seealso cref="QuaveVik.Zalvero.Common.DataAccess._BaseDALC"/>
  public class ContInfoDALC : _BaseDALC
  {
    #region Constructors

    /// <summary>
    /// Default constructor.
    /// </summary>
    public ContInfoDALC()
    {
    }

    /// <summary>
    /// Loads an instance of this class and opens an instance of the CONTINF DAT file.
    /// </summary>
    /// <param name="datFileName">The name of the DAT file to open.</param>
    /// <param name="userId">[Optional] The ID of the users creating or modifying records (defaults to " ").</param>
    /// <param name="enableTimestamp">[Optional] Whether create/update timestamps are recorded in the database (defaults to true).</param>
    /// <param name="accessMode">[Optional] The mode to use for opening the file (defaults to the first file mode).</param>
    /// <param name="cacheTimeout">[Optional] The amount of time in seconds that the MDT client will store cached records before force loading them again (automatically applied if locking is used on the server, defaults to not set or -1).</param>
    /// <param name="systemId">[Optional] The ID of the system to consider when accessing the database (defaults to " ").</param>
    public ContInfoDALC(
      string                     datFileName,
      string                     userId          = " ",
      bool                       enableTimestamp = true,
      BtrFileMode                accessMode      = default(BtrFileMode),
      int                        cacheTimeout    = -1,
      string                     systemId        = " "
    )
    {
      this.OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);

      // A missing file gets its own exception type. Every other non-success status becomes an
      // IOException naming the status.
      switch (_btrStatus)
      {
        case BtrStatus.NoError:
          break;

        case BtrStatus.FileNotFound:
          throw new System.IO.FileNotFoundException("Could not find DAT file.", datFileName);

        default:
          throw new System.IO.IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus.ToString() + "'");
      }
    }

    #endregion Constructors

    #region DataBase Specific Methods

    /// <summary>
    /// Opens (loads and prepares for data access) a DAT file.
    /// </summary>
    /// <param name="datFileName">The name of the DAT file to open.</param>
    /// <param name="accessMode">[Optional] The mode to use for opening the file (defaults to the first file mode).</param>
    /// <param name="cacheTimeout">[Optional] The amount of time in seconds that the MDT client will store cached records before force loading them again (automatically applied if locking is used on the server, defaults to not set or -1).</param>
    /// <param name="enableTimestamp">[Optional] Whether create/update timestamps are recorded in the database (defaults to true).</param>
    /// <param name="userId">[Optional] The ID of the users creating or modifying records (defaults to " ").</param>
    /// <param name="systemId">[Optional] The ID of the system to consider when accessing the database (defaults to " ").</param>
    /// <returns>The overall result of the Btrieve operation as a BtrStatus value.</returns>
    public BtrStatus OpenFile(
      string      datFileName,
      BtrFileMode accessMode      = default(BtrFileMode),
      int         cacheTimeout    = -1,
      bool        enableTimestamp = true,
      string      userId          = " ",
      string      systemId        = " "
    )
    {
      // The result is kept in _btrStatus so the constructor can check it, and so a Save made
      // before any other call sees it.
      _btrStatus = base.OpenFile(
        datFileName,
        accessMode,
        cacheTimeout,
        enableTimestamp,
        userId,
        systemId,
        177,
        185,
        189,
        -1,
        196,
        204,
        208,
        -1
      );

      return _btrStatus;
    }
    #endregion DataBase Specific Methods

    #region DAL Methods

    /// <summary>
    /// Checks to see if the given <see cref="ContInfo"/> exists in the database.
    /// </summary>
    /// <param name="commonObject">The object containing the key values to search for.</param>
    /// <param name="keyNumber">[Optional] The alternate key index to use for key retrieval operations (all operations defualt to primary key).</param>
    /// <returns><b>True</b> if a matching record was found.</returns>
    public bool Exists(ref ContInfo commonObject, short keyNumber = 0)
    {
      // This has the same side effects as Get. On a hit, commonObject is overwritten with the
      // stored record and the file is positioned on it. On a miss, the object is cleared.
      return this.Get(ref commonObject, keyNumber);
    }

    /// <summary>
    /// <summary>Get an exact match on the key passed in.</summary>
    /// <para>
    /// Retrieves the data from the .DAT file that has
    /// matching index(s) to the <see cref="ContInfo"/> object passed in.
    /// </para>
    /// </summary>
    /// <param name="commonObject">The object containing the key values to search for.</param>
    /// <param name="keyNumber">[Optional] The alternate key index to use for key retrieval operations (all operations defualt to primary key).</param>
    /// <see cref="ContInfo"/>
    /// <see cref="QuaveVik.Zalvero.Common.Objects.ContInfo"/>
    /// <returns>Returns a bool.</returns>
    public bool Get(ref ContInfo commonObject, short keyNumber = 0)
    {
      // Only NoError counts as found. Not-found and every other failure status both give false.
      return (this.GetEqual(ref commonObject, keyNumber) == BtrStatus.NoError);
    }

    /// <summary>
    /// Based on the passed in search criteria, the matching rows are retrieved one by one starting from the first.
    /// Reading stops at the first row that does not match the search. If no search key is given (-1) all rows
    /// will be returned to the caller.
    /// </summary>
    /// <param name="commonObject">Corresponding .Net Object</param>
    /// <param name="keyNumber">The key index to search on, or -1 to return all rows.</param>
    /// <returns>List<<see cref="ContInfo">ContInfo</see>></returns>
    public List<ContInfo> GetList(ContInfo commonObject, short keyNumber)
    {
      // Only -1 and the keys 0 to 2 handled below are meaningful. A key above 2 is rejected only
      // inside the loop, so if positioning finds no record, an empty list is returned instead of
      // an exception.
      if (keyNumber < -1)
        throw new ArgumentOutOfRangeException("keyNumber");

      List<ContInfo> list = new List<ContInfo>();
      bool isMatch = true;

      // start process of navigating to the first record of interest.
      if (keyNumber == -1)
      {
        // The all-rows path never reads commonObject, so it may be null here. Records come back in
        // key 0 order.
        _btrStatus = _datFile.GetFirst(0);
      }
      else
      {
        // Keyed searches take their search values from commonObject, so it is required only on
        // this path.
        if (commonObject == null)
          throw new ArgumentNullException("commonObject");

        _datFile.Record.ValueRaw = commonObject.tRecBuffer;
        // Reading starts at the first key at or above the search values. The loop relies on key
        // order keeping matching records together, so it can stop at the first record that does
        // not match.
        _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
      }

      while (_btrStatus == BtrStatus.NoError && isMatch)
      {
        using (ContInfo dbObject = new ContInfo())
        {
          // This object is used only for comparison. Listed records come from GetRecordData, which
          // builds a separate object.
          dbObject.tRecBuffer = _datFile.Record.ValueRaw;

          switch (keyNumber)
          {
            case -1:
              {
                // Just want all the data within the db file.
                list.Add(this.GetRecordData());
                break;
              }

            case 0:
              {
                // For key 0, LinkType must match (trimmed, case-insensitive). Link, SubLink and
                // Seq must also match unless left blank in commonObject, in which case they match
                // anything. For example, LinkType "A" with the other three blank lists every
                // record with LinkType "A" until the key moves on to another LinkType.
                if (dbObject.LinkType.Trim().ToUpper() == commonObject.LinkType.Trim().ToUpper())
                {
                  if (dbObject.Link.Trim().ToUpper() != commonObject.Link.Trim().ToUpper())
                  {
                    if (!string.IsNullOrEmpty(commonObject.Link.Trim()))
                    {
                      isMatch = false;
                      // This break leaves only the switch. The loop still reads one more record
                      // before isMatch ends it, so _btrStatus afterwards reflects that read past
                      // the last match.
                      break;
                    }
                  }

                  if (dbObject.SubLink.Trim().ToUpper() != commonObject.SubLink.Trim().ToUpper())
                  {
                    if (!string.IsNullOrEmpty(commonObject.SubLink.Trim()))
                    {
                      isMatch = false;
                      break;
                    }
                  }

                  if (dbObject.Seq.Trim().ToUpper() != commonObject.Seq.Trim().ToUpper())
                  {
                    if (!string.IsNullOrEmpty(commonObject.Seq.Trim()))
                    {
                      isMatch = false;
                      break;
                    }

                  }
                  list.Add(this.GetRecordData());
                }
                else
                {
                  isMatch = false;
                }

                break;
              }
            case 1:
              {
                // Key 1 uses the same rule as key 0, except that InfoType takes the place of Seq
                // as the last optional field.
                if (dbObject.LinkType.Trim().ToUpper() == commonObject.LinkType.Trim().ToUpper())
                {
                  if (dbObject.Link.Trim().ToUpper() != commonObject.Link.Trim().ToUpper())
                  {
                    if (!string.IsNullOrEmpty(commonObject.Link.Trim()))
                    {
                      isMatch = false;
                      break;
                    }
                  }

                  if (dbObject.SubLink.Trim().ToUpper() != commonObject.SubLink.Trim().ToUpper())
                  {
                    if (!string.IsNullOrEmpty(commonObject.SubLink.Trim()))
                    {
                      isMatch = false;
                      break;
                    }
                  }

                  if (dbObject.InfoType.Trim().ToUpper() != commonObject.InfoType.Trim().ToUpper())
                  {
                    if (!string.IsNullOrEmpty(commonObject.InfoType.Trim()))
                    {
                      isMatch = false;
                      break;
                    }

                  }
                  list.Add(this.GetRecordData());
                }
                else
                {
                  isMatch = false;
                }

                break;
              }
            case 2:
              {
                // For key 2, ModifiedDate must match. ModifiedTime matches anything when blank in
                // commonObject.
                if (dbObject.ModifiedDate.Trim().ToUpper() == commonObject.ModifiedDate.Trim().ToUpper())
                {
                  if (dbObject.ModifiedTime.Trim().ToUpper() != commonObject.ModifiedTime.Trim().ToUpper())
                  {
                    if (!string.IsNullOrEmpty(commonObject.ModifiedTime.Trim()))
                    {
                      isMatch = false;
                      break;
                    }

                  }
                  list.Add(this.GetRecordData());
                }
                else
                {
                  isMatch = false;
                }

                break;
              }
            default: throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber.ToString() + "]");
          }
        }

        // prepare to read the next record.
        if (keyNumber == -1)
        {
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
    /// <para>Returns the .DAT File Object that succeeds the referenced Object.</para>
    /// </summary>
    /// <param name="commonObject">The object containing the key values to search for.</param>
    /// <param name="keyNumber">[Optional] The alternate key index to use for key retrieval operations (all operations defualt to primary key).</param>
    /// <returns><see cref="BtrStatus"/>'s enumeration as internal status code.</returns>
    public BtrStatus GetNext(ref ContInfo commonObject, short keyNumber = 0)
    {
      return this.ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
    }

    /// <summary>
    /// <para>Returns the .DAT File Object that precedes the referenced Object.</para>
    /// </summary>
    /// <param name="commonObject">The object containing the key values to search for.</param>
    /// <param name="keyNumber">[Optional] The alternate key index to use for key retrieval operations (all operations defualt to primary key).</param>
    /// <returns><see cref="BtrStatus"/>'s enumeration as internal status code.</returns>
    public BtrStatus GetPrevious(ref ContInfo commonObject, short keyNumber = 0)
    {
      return this.ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
    }

    /// <summary>
    /// <para>Returns the .DAT File Object that has exactly matching index(s).</para>
    /// </summary>
    /// <param name="commonObject">The object containing the key values to search for.</param>
    /// <param name="keyNumber">[Optional] The alternate key index to use for key retrieval operations (all operations defualt to primary key).</param>
    /// <returns><see cref="BtrStatus"/>'s enumeration as internal status code.</returns>
    public BtrStatus GetEqual(ref ContInfo commonObject, short keyNumber = 0)
    {
      return this.ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
    }

    /// <summary><para>Returns the first .DAT File Object in the order of the given index.</para></summary>
    /// <param name="commonObject">Corresponding .Net Object</param>
    /// <param name="keyNumber">[Optional] The alternate key index to use for key retrieval operations (all operations defualt to primary key).</param>
    /// <return><see cref="BtrStatus"/>'s enumeration as internal status code.</return>
    public BtrStatus GetFirst(ref ContInfo commonObject, short keyNumber = 0)
    {
      return this.ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
    }

    /// <summary><para>Returns the last .DAT File Object in the order of the given index.</para></summary>
    /// <param name="commonObject">Corresponding .Net Object</param>
    /// <param name="keyNumber">[Optional] The alternate key index to use for key retrieval operations (all operations defualt to primary key).</param>
    /// <return><see cref="BtrStatus"/>'s enumeration as internal status code.</return>
    public BtrStatus GetLast(ref ContInfo commonObject, short keyNumber = 0)
    {
      return this.ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
    }

    /// <summary><para>The .DAT File Object that follows the specified object (Returned results are not equal to the search criteria).</para></summary>
    /// <param name="commonObject">Corresponding .Net Object</param>
    /// <param name="keyNumber">[Optional] The alternate key index to use for key retrieval operations (all operations defualt to primary key).</param>
    /// <returns><see cref="BtrStatus"/>'s enumeration as internal status code.</returns>
    public BtrStatus GetGreater(ref ContInfo commonObject, short keyNumber = 0)
    {
      return this.ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
    }

    /// <summary><para>The .DAT File Object that follows or equals the specified object.</para></summary>
    /// <param name="commonObject">Corresponding .Net Object</param>
    /// <param name="keyNumber">[Optional] The alternate key index to use for key retrieval operations (all operations defualt to primary key).</param>
    /// <returns><see cref="BtrStatus"/>'s enumeration as internal status code.</returns>
    public BtrStatus GetGreaterOrEqual(ref ContInfo commonObject, short keyNumber = 0)
    {
      return this.ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
    }

    /// <summary><para>The .DAT File Object that falls before the specified object (Returned results are not equal to the search criteria).</para></summary>
    /// <param name="commonObject">Corresponding .Net Object</param>
    /// <param name="keyNumber">[Optional] The alternate key index to use for key retrieval operations (all operations defualt to primary key).</param>
    /// <returns><see cref="BtrStatus"/>'s enumeration as internal status code.</returns>
    public BtrStatus GetLess(ref ContInfo commonObject, short keyNumber = 0)
    {
      return this.ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
    }

    /// <summary><para>The .DAT File Object that falls before or equals the specified object.</para></summary>
    /// <param name="commonObject">Corresponding .Net Object</param>
    /// <param name="keyNumber">[Optional] The alternate key index to use for key retrieval operations (all operations defualt to primary key).</param>
    /// <returns><see cref="BtrStatus"/>'s enumeration as internal status code.</returns>
    public BtrStatus GetLessOrEqual(ref ContInfo commonObject, short keyNumber = 0)
    {
      return this.ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
    }

    /// <summary>
    /// Uses the <see cref="BtrOpCode"/>'s enumeration to decide which operation is to be performed.
    /// </summary>
    /// <param name="commonObject">Corresponding .Net Object uses "ref" to pass-in variable by reference.</param>
    /// <param name="operation">The operation to execute <see cref="BtrOpCode"/></param>
    /// <param name="keyNumber">[Optional] The alternate key index to use for key retrieval operations (all operations defualt to primary key).</param>
    /// <returns><see cref="BtrStatus"/>'s enumeration as an internal status code.</returns>
    private BtrStatus ExecuteBtrieveGetOperation(
      BtrOpCode operation,
      ref ContInfo commonObject,
      short keyNumber = 0
    )
    {
      // Key-based gets read their search values from the record buffer, so it is loaded before the
      // call. Step operations also load it but ignore keyNumber.
      _datFile.Record.ValueRaw = commonObject.tRecBuffer;

      // Every public caller passes one of the listed opcodes. An unlisted opcode would leave
      // _btrStatus as it was after the previous call.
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

      // On failure the object is cleared, so the caller's search values are not kept.
      if (_btrStatus == BtrStatus.NoError)
        commonObject.tRecBuffer = _datFile.Record.ValueRaw;
      else
        commonObject.tClearRec();

      return _btrStatus;
    }

    /// <summary>This function returns the same record that was retrieved when the bookmark was set.  
    /// Afterwards you are at the same position in the file you were when the bookmark was taken.</summary>
    /// <param name="commonObject">Corresponding .Net Object</param>
    /// <return><see cref="BtrStatus"/>'s enumeration as internal status code.</return>
    /// <remarks>The referenced .Net Object is used to store the retrieved data from the database file into the local object</remarks>
    public BtrStatus GoToBookMark(ref ContInfo commonObject)
    {
      // check if a bookmark was set before proceeding
      if (_datFile.BookmarkIsSet)
      {
        // The bookmark and its key restore both the record and the key path it was read on. Later
        // Next and Previous calls then continue from there.
        _btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);
        if (_btrStatus == BtrStatus.NoError)
        {
          commonObject.tRecBuffer = _datFile.Record.ValueRaw;
          return _btrStatus;
        }
        commonObject.tClearRec();
        return _btrStatus;
      }
      else // no bookmark was set
      {
        // When no bookmark is set, this status is reported without touching the file, and
        // commonObject is left as it was.
        _btrStatus = BtrStatus.NullKeyPath;
        return _btrStatus;
      }
    }

    /// <summary><para>Returns the first .DAT File Object in physical order.<para/></summary>
    /// <param name="commonObject">Corresponding .Net Object</param>
    /// <return><see cref="BtrStatus"/>'s enumeration as internal status code.</return>
    public BtrStatus StepFirst(ref ContInfo commonObject)
    {
      // Physical order ignores keys, so the default key number passed on is unused.
      return this.ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject);
    }

    /// <summary><para>Returns the last .DAT File Object in physical order.<para/></summary>
    /// <param name="commonObject">Corresponding .Net Object</param>
    /// <return><see cref="BtrStatus"/>'s enumeration as internal status code.</return>
    public BtrStatus StepLast(ref ContInfo commonObject)
    {
      return this.ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject);
    }

    /// <summary><para>Returns the .DAT File Object that physically succeeds the object previously referenced.<para/></summary>
    /// <param name="commonObject">Corresponding .Net Object</param>
    /// <return><see cref="BtrStatus"/>'s enumeration as internal status code.</return>
    public BtrStatus StepNext(ref ContInfo commonObject)
    {
      return this.ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject);
    }

    /// <summary>
    /// <para>Returns the .DAT File Object that physically precedes the object previously referenced.</para>
    /// </summary>
    /// <param name="commonObject">Corresponding .Net Object</param>
    /// <return><see cref="BtrStatus"/>'s enumeration as internal status code.</return>
    public BtrStatus StepPrevious(ref ContInfo commonObject)
    {
      return this.ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject);
    }

    /// <summary>
    /// <para>Builds an object from the current record buffer.</para>
    /// </summary>
    /// <returns>New <see cref="QuaveVik.Zalvero.Common.Objects.ContInfo"/></returns>
    private ContInfo GetRecordData()
    {
      ContInfo com = new ContInfo();
      com.tRecBuffer = _datFile.Record.ValueRaw;
      return com;
    }

    /// <summary>Removes the .DAT File Object that is related to a <see cref="ContInfo"/> object and returns true or false if successful.</summary>
    /// <param name="commonObject">The object containing the key values to search for.</param>
    /// <param name="keyNumber">[Optional] The alternate key index to use for key retrieval operations (all operations defualt to primary key).</param>
    /// <returns>
    /// <bool>true</bool> if successful and type <see cref="bool"/>
    /// <bool>false</bool> if unsuccessful and type <see cref="bool"/>
    /// </returns>
    public bool Delete(ContInfo commonObject, short keyNumber = 0)
    {
      // Order matters. The lookup leaves the matched record as the current one before DeleteLast
      // is called. As a side effect, the caller's object gets the stored record's data, or is
      // cleared if nothing matches.
      if (this.Exists(ref commonObject, keyNumber))
      {
        _btrStatus = this.DeleteLast();

        if (_btrStatus == BtrStatus.NoError)
          return true;
        else
          return false;
      }
      else
      {
        return false;
      }
    }

    /// <summary>
    /// <summary>Writes a record to the database.</summary>
    /// <para>
    /// Based on the passed in <see cref="ContInfo"/> object data is written to the database.
    /// </para>
    /// </summary>
    /// <param name="commonObject">Corresponding .Net Object</param>
    /// <see cref="ContInfo"/>
    /// <see cref="QuaveVik.Zalvero.Common.Objects.ContInfo"/>
    /// <returns><see cref="BtrStatus"/>'s enumeration as internal status code.</returns>
    public BtrStatus Insert(ref ContInfo commonObject)
    {
      // On a failed insert the object keeps its own values. On success it is refreshed from the
      // record buffer after the write.
      _datFile.Record.ValueRaw = commonObject.tRecBuffer;

      _btrStatus = _datFile.InsertRecord();

      if (_btrStatus == BtrStatus.NoError)
        commonObject.tRecBuffer = _datFile.Record.ValueRaw;

      return _btrStatus;
    }

    /// <summary>
    /// <para>Updates an existing <see cref="ContInfo"/>'s .DAT File Object, if the object exist
    /// within the referenced file, or inserts it if it does not exist .</para>
    /// </summary>
    /// <param name="commonObject">Corresponding .Net Object</param>
    /// <param name="keyNumber">[Optional] The alternate key index to use for key retrieval operations (all operations defualt to primary key).</param>
    /// <returns>
    /// <b>True</b> if the database operation was a successful.
    /// </returns>
    public bool InsertOrUpdate(ContInfo commonObject, short keyNumber = 0)
    {
      // The buffer is copied before Exists runs because Exists rewrites commonObject: it gets the
      // stored record on a hit and is cleared on a miss. temp keeps the caller's values for the
      // write. Update then acts on the record that Exists just positioned on.
      ContInfo temp = new ContInfo();
      temp.tRecBuffer = commonObject.tRecBuffer;

      if (this.Exists(ref commonObject, keyNumber))
        return (this.Update(ref temp) == BtrStatus.NoError);
      else
        return (this.Insert(ref temp) == BtrStatus.NoError);
    }

    /// <summary>
    /// <para>Saves a <see cref="QuaveVik.Zalvero.Common.Objects.ContInfo"/> to the .DAT File and, when newly inserted, locks it with a multiple record lock until you release it.</para>
    /// </summary>
    /// <param name="commonObject">Corresponding .Net Object</param>
    /// <param name="keyNumber">[Optional] The alternate key index to use for key retrieval operations (all operations defualt to primary key).</param>
    /// <returns><see cref="BtrStatus"/>'s enumeration as internal status code.</returns>
    public BtrStatus SaveAndLockMulti(ContInfo commonObject, short keyNumber = 0)
    {
      // The lock applies only when Save inserts. An update path writes without locking.
      return this.Save(commonObject, keyNumber, BtrOpCode.MultiLock);
    }

    /// <summary>
    /// <para>Saves a <see cref="QuaveVik.Zalvero.Common.Objects.ContInfo"/> to the .DAT File and, when newly inserted, locks it with a single record lock until you release it.</para>
    /// </summary>
    /// <param name="commonObject">Corresponding .Net Object</param>
    /// <param name="keyNumber">[Optional] The alternate key index to use for key retrieval operations (all operations defualt to primary key).</param>
    /// <returns><see cref="BtrStatus"/>'s enumeration as internal status code.</returns>
    public BtrStatus SaveAndLockSingle(ContInfo commonObject, short keyNumber = 0)
    {
      return this.Save(commonObject, keyNumber, BtrOpCode.SingleLock);
    }

    /// <summary>  <summary>Edits an existing <see cref="ContInfo"/>'s .DAT File and returns it's status.</summary>  </summary>
    /// <param name="commonObject">Corresponding .Net Object</param>
    /// <return><see cref="BtrStatus"/>'s enumeration as internal status code.</return>
    public BtrStatus Update(ref ContInfo commonObject)
    {
      // Call this after a successful retrieval on this instance, as InsertOrUpdate does. On
      // failure the object keeps its own values.
      _datFile.Record.ValueRaw = commonObject.tRecBuffer;

      _btrStatus = _datFile.UpdateRecord();

      if (_btrStatus == BtrStatus.NoError)
        commonObject.tRecBuffer = _datFile.Record.ValueRaw;

      return _btrStatus;
    }

    /// <summary>Updates an existing <see cref="QuaveVik.Zalvero.Common.Objects.ContInfo"/>'s .DAT File record if the last operation succeeded,
    /// or inserts it otherwise and then locks it as requested.
    /// </summary>
    /// <param name="commonObject">Corresponding .Net Object</param>
    /// <param name="keyNumber">[Optional] The alternate key index to use for key retrieval operations (all operations defualt to primary key).</param>
    /// <param name="lockType"><see cref="BtrOpCode"/>The type of locking to perform, defaults to the opcode -1 (no locking)</param>
    /// <returns><see cref="BtrStatus"/>'s enumeration as internal status code.</returns>
    /// <remarks>lockType of BtrOpCode.NotImplemented locks for neither single nor multi record</remarks>
    private BtrStatus Save(ContInfo commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.NotImplemented)
    {
      // Only no locking, single lock or multi lock are accepted. Any other opcode is refused
      // before the file is touched.
      if (lockType != BtrOpCode.NotImplemented &&
          lockType != BtrOpCode.SingleLock &&
          lockType != BtrOpCode.MultiLock)
        throw new ArgumentOutOfRangeException("lockType");

      _datFile.Record.ValueRaw = commonObject.tRecBuffer;

      // The choice between update and insert comes from the status of whatever operation last ran
      // on this instance, not from a lookup made here. Run a Get or Exists on the same key first,
      // so NoError means the record was found and is current. Straight after a successful open the
      // status is also NoError, which sends the call down the update path.
      if (_btrStatus == BtrStatus.NoError)
      {
        _btrStatus = _datFile.UpdateRecord();
      }
      else
      {
        _btrStatus = _datFile.InsertRecord();

        // Only a new insert is locked. The lock call overwrites _btrStatus, so on this path the
        // returned status is that of the lock, not of the insert. A record held by someone else
        // raises RecordLockedException from the lock method.
        if (_btrStatus == BtrStatus.NoError)
        {
          switch (lockType)
          {
            case BtrOpCode.MultiLock: this.LockMultiRecord(ref commonObject, keyNumber); break;
            case BtrOpCode.SingleLock: this.LockSingleRecord(ref commonObject, keyNumber); break;
          }
        }
      }

      return _btrStatus;
    }

    /// <summary>
    /// <para>
    /// Use this function to lock a record with a multiple record lock to prevent other users from writing to it while a session is in progress.
    /// </para>
    /// </summary>
    /// <param name="commonObject">The object containing the key values to search for.</param>
    /// <param name="keyNumber">The key index to use for the lock operation.</param>
    /// <returns>
    /// <b>True</b> if the lock was successful otherwise <b>False</b>.
    /// </returns>
    public bool LockMultiRecord(ref ContInfo commonObject, short keyNumber)
    {
      _datFile.Record.ValueRaw = commonObject.tRecBuffer;

      _btrStatus = _datFile.LockMultiRecord(keyNumber);

      // The buffer is copied back whatever the status. Unlike the get operations, the object is
      // not cleared on failure.
      commonObject.tRecBuffer = _datFile.Record.ValueRaw;

      // A record held elsewhere raises an exception rather than returning false. False means some
      // other failure.
      if (this.RecordWasLocked)
      {
        throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
      }

      return (_btrStatus == BtrStatus.NoError);
    }

    /// <summary>
    /// <para>
    /// Use this function to lock a single record within the database to prevent other users from writing to it while a session is in progress.
    /// </para>
    /// </summary>
    /// <param name="commonObject">The object containing the key values to search for.</param>
    /// <param name="keyNumber">The key index to use for the lock operation.</param>
    /// <returns>
    /// <b>True</b> if the lock was successful otherwise <b>False</b>.
    /// </returns>
    public bool LockSingleRecord(ref ContInfo commonObject, short keyNumber)
    {
      _datFile.Record.ValueRaw = commonObject.tRecBuffer;

      _btrStatus = _datFile.LockSingleRecord(keyNumber);

      // As in the multi-record lock, the buffer is copied back whatever the status.
      commonObject.tRecBuffer = _datFile.Record.ValueRaw;

      if (this.RecordWasLocked)
      {
        throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
      }

      return (_btrStatus == BtrStatus.NoError);
    }
    #endregion DAL Methods
  }
}
