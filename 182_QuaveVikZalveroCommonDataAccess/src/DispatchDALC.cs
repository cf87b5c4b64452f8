namespace QuaveVik.Zalvero.Common.DataAccess
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using QuaveVik.Zalvero.Common.Enumerations;
    using QuaveVik.Zalvero.Common.Objects;
    using QuaveVik.Zalvero.Database;

    /// <summary>
    /// Data Access Logic Class to host all business logic related to the Dispatch Table.
    /// </summary>
    /// <remarks>
    /// This document was automatically generated from a generic code generator tool.
    /// </remarks>
    public class DispatchDALC : _BaseDALC
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="DispatchDALC"/> class.
        /// </summary>
        public DispatchDALC() : base() 
		{
			// does nothing right now.
		}

        /// <summary>
		/// Initializes a new instance of the <see cref="DispatchDALC"/> class and opens the specified DAT file.
		/// </summary>
        /// <param name="datFileName">The datFileName parameter</param>
        /// <param name="userId">The userId parameter</param>
        /// <param name="enableTimestamp">The enableTimestamp parameter</param>
        /// <param name="accessMode">The accessMode parameter</param>
        /// <param name="cacheTimeout">The cacheTimeout parameter</param>
        /// <param name="systemId">The systemId parameter</param>
        /// <remarks>
        /// BEGIN-GENERATED-DOCUMENTATION-TAG
        /// </remarks>
        /// <example>
        /// The following example demonstrates how to use this constructor to create and initialize this object.
        /// <code lang="C#">
        /// DispatchDALC objDispatchDALC = new DispatchDALC(string datFileName, string userId, bool enableTimestamp, BtrFileMode accessMode, int cacheTimeout, string systemId);
        /// </code>
        /// </example>
        /// <remarks>
        /// END-GENERATED-DOCUMENTATION-TAG
        /// </remarks>
		public DispatchDALC(string datFileName, string userId=" ", bool enableTimestamp=true, BtrFileMode accessMode = BtrFileMode.Read, int cacheTimeout = -1, string systemId= " ") : base()
		{
			// userId and systemId default to a single space, not an empty string.
			this.OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);
			// Any failed open throws, so a constructed instance always has its file open. The
			// OpenFile method instead returns the status to its caller.
			if(this._btrStatus != BtrStatus.NoError)
			{
				// Status Error12 is reported as a missing file. Every other status becomes an
				// IOException carrying the status name.
				if(this._btrStatus == BtrStatus.Error12)
				{
					throw new FileNotFoundException("Could not find DAT file.", datFileName);
				}
				else
				{
					throw new System.IO.IOException("Unable to open file" + " '" + datFileName + "'." + "  LastStatus = " + "'" + this._btrStatus.ToString() + "'");
				}
			}
		}

        #endregion

        #region Public Methods
       /// <summary>
        /// Used to open a table.  
        /// </summary>
        /// <param name="datFileName">The name of the file to be opened.</param>
        /// <param name="accessMode">The mode in which the file is to be opened.</param>
        /// <param name="cacheTimeout">The cache timeout</param>
        /// <param name="enableTimestamp">Enables or Disables ZALVERO Timestamps</param>
        /// <param name="userId">The User Id of the user opening the file (used for ZALVERO Timestamping)</param>
        /// <param name="systemId">The System Id where the file is being opened from (used for ZALVERO Timestamping)</param>
        /// <returns>The status of the opening of the file.</returns>
        /// <remarks>
		/// BEGIN-GENERATED-DOCUMENTATION-TAG
		/// </remarks>
		/// <example>
		/// The following example demonstrates how to use this operation to open a file.
		///	<code lang="C#">
        /// BtrStatus btrStatus;
        /// OpenFile(string datFileName, BtrFileMode accessMode, int cacheTimeout, bool enableTimestamp, string userId, string systemId);
		///	</code>
		/// </example>
		/// <remarks>
		/// END-GENERATED-DOCUMENTATION-TAG
		/// </remarks>
        public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.Read, int cacheTimeout = -1, bool enableTimestamp = true, string userId = " ", string systemId = " ")
        {
            // The fixed numeric arguments go to the base OpenFile unchanged. The status is also
            // kept in _btrStatus, where the constructor reads it and where Save later bases its
            // update-or-insert choice.
            this._btrStatus = base.OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId, 331, 339, -1, -1, 312, 320, 324, -1);
            return this._btrStatus;
        }
       /// <summary>
        /// Used to determine if the specified common object exists. 
        /// </summary>
        /// <param name="commonObject">The state in which the common object is to be examined for existence.</param>
        /// <param name="keyNumber">The key during which the exist status is to be evaluated.</param>
        /// <returns>True if the commonObject exists at the specified keyNumber, false if otherwise.</returns>
        /// <remarks>
		/// BEGIN-GENERATED-DOCUMENTATION-TAG
		/// </remarks>
		/// <example>
		/// The following example demonstrates how to use this operation to determine if the commonObject exists at the specified keyNumber.
		///	<code lang="C#">
        /// bool status;
        /// Dispatch commonObject = new Dispatch();
        /// commonObject.Jurisdiction = "SP";
        /// commonObject.Sequence = 1;
        /// status = Exists(ref commonObject, 0);
		///	</code>
		/// </example>
		/// <remarks>
		/// END-GENERATED-DOCUMENTATION-TAG
		/// </remarks>

        public bool Exists(ref Dispatch commonObject, short keyNumber = 0)
        {
            // Exists is not read-only. It overwrites commonObject with the stored record when
            // found, clears it when not, and moves the file position.
            return this.Get(ref commonObject, keyNumber);
        }

       /// <summary>
        /// Gets the common object in the file whose key equals the key of the specified common object.  
        /// </summary>
        /// <param name="commonObject">The common object (by reference) to retrieved in the dat file.</param>
        /// <param name="keyNumber">The key (index) in which the Get operation is to be performed.</param>
        /// <returns>True if the call was successful, false if an error has occurred.  The generic object will be properly populated if the result of this call is true.</returns>
        /// <remarks>
		/// BEGIN-GENERATED-DOCUMENTATION-TAG
		/// </remarks>
		/// <example>
		/// The following example demonstrates how to use this operation to retrieve an entry at key 0 in the dat file.
		///	<code lang="C#">
        /// BtrStatus btrStatus;
        /// Dispatch commonObject = new Dispatch();
        /// commonObject.Jurisdiction = "SP";
        /// commonObject.Sequence = 1;
        /// bool result = Get(ref commonObject, 0);
		///	</code>
		/// </example>
		/// <remarks>
		/// END-GENERATED-DOCUMENTATION-TAG
		/// </remarks>
        public bool Get(ref Dispatch commonObject, short keyNumber = 0)
        {
            // Any status other than NoError gives false, so a missing record, end of file and
            // other errors are not told apart here.
            return this.GetEqual(ref commonObject, keyNumber) == BtrStatus.NoError;
        }
       /// <summary>
        /// Helper function to get the Dispatch on the DAT file whose key equals the key of the specified common object.
        /// </summary>
        /// <param name="commonObject">The common object (by ref) populated on the underlying dat file.</param>
        /// <param name="keyNumber">The key (index) in which the Get should be performed.</param>
        /// <returns>The status of the Get operation performed.</returns>
        /// <remarks>
		/// BEGIN-GENERATED-DOCUMENTATION-TAG
		/// </remarks>
		/// <example>
		/// The following example demonstrates how to use this operation to retrieve an entry at key 0 in the dat file.
		///	<code lang="C#">
        /// BtrStatus btrStatus;
        /// Dispatch commonObject = new Dispatch();
        /// commonObject.Jurisdiction = "SP";
        /// commonObject.Sequence = 1;
        /// BtrStatus status = GetEqual(ref commonObject, 0);
		///	</code>
		/// </example>
		/// <remarks>
		/// END-GENERATED-DOCUMENTATION-TAG
		/// </remarks>

        public BtrStatus GetEqual(ref Dispatch commonObject, short keyNumber = 0)
        {
            // The value searched for is taken from commonObject on the given key. The object is
            // replaced by the matching record or cleared.
            return this.ExecuteBtrieveGetOperation(BtrOpCode.Equal, ref commonObject, keyNumber);
        }
       /// <summary>
        /// Gets the first common object in the file by the specified key.  
        /// </summary>
        /// <param name="commonObject">The common object (by reference) to retrieved in the dat file.</param>
        /// <param name="keyNumber">The key (index) in which the Get operation is to be performed.</param>
        /// <returns>The status of the Get operation performed.  The common object will be properly populated if the status is NoError.</returns>
        /// <remarks>
		/// BEGIN-GENERATED-DOCUMENTATION-TAG
		/// </remarks>
		/// <example>
		/// The following example demonstrates how to use this operation to retrieve an entry at key 0 in the dat file.
		///	<code lang="C#">
        /// BtrStatus btrStatus;
        /// Dispatch commonObject = new Dispatch();
        /// commonObject.Jurisdiction = "SP";
        /// commonObject.Sequence = 1;
        /// BtrStatus status = GetFirst(ref commonObject, 0);
		///	</code>
		/// </example>
		/// <remarks>
		/// END-GENERATED-DOCUMENTATION-TAG
		/// </remarks>
        public BtrStatus GetFirst(ref Dispatch commonObject, short keyNumber = 0)
        {
            // commonObject is still replaced by the record read, or cleared on failure.
            return this.ExecuteBtrieveGetOperation(BtrOpCode.First, ref commonObject, keyNumber);
        }
       /// <summary>
        /// Gets the common object in the file whose key is greater than the key of the specified common object.  
        /// </summary>
        /// <param name="commonObject">The common object (by reference) to retrieved in the dat file.</param>
        /// <param name="keyNumber">The key (index) in which the Get operation is to be performed.</param>
        /// <returns>The status of the Get operation performed.  The common object will be properly populated if the status is NoError.</returns>
        /// <remarks>
		/// BEGIN-GENERATED-DOCUMENTATION-TAG
		/// </remarks>
		/// <example>
		/// The following example demonstrates how to use this operation to retrieve an entry at key 0 in the dat file.
		///	<code lang="C#">
        /// BtrStatus btrStatus;
        /// Dispatch commonObject = new Dispatch();
        /// commonObject.Jurisdiction = "SP";
        /// commonObject.Sequence = 1;
        /// BtrStatus status = GetGreater(ref commonObject, 0);
		///	</code>
		/// </example>
		/// <remarks>
		/// END-GENERATED-DOCUMENTATION-TAG
		/// </remarks>
        public BtrStatus GetGreater(ref Dispatch commonObject, short keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.Greater, ref commonObject, keyNumber);
        }
       /// <summary>
        /// Gets the common object in the file whose key is greater than or equal to the key of the specified common object.  
        /// </summary>
        /// <param name="commonObject">The common object (by reference) to retrieved in the dat file.</param>
        /// <param name="keyNumber">The key (index) in which the Get operation is to be performed.</param>
        /// <returns>The status of the Get operation performed.  The common object will be properly populated if the status is NoError.</returns>
        /// <remarks>
		/// BEGIN-GENERATED-DOCUMENTATION-TAG
		/// </remarks>
		/// <example>
		/// The following example demonstrates how to use this operation to retrieve an entry at key 0 in the dat file.
		///	<code lang="C#">
        /// BtrStatus btrStatus;
        /// Dispatch commonObject = new Dispatch();
        /// commonObject.Jurisdiction = "SP";
        /// commonObject.Sequence = 1;
        /// BtrStatus status = GetGreaterOrEqual(ref commonObject, 0);
		///	</code>
		/// </example>
		/// <remarks>
		/// END-GENERATED-DOCUMENTATION-TAG
		/// </remarks>
        public BtrStatus GetGreaterOrEqual(ref Dispatch commonObject, short keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GreaterOrEqual, ref commonObject, keyNumber);
        }
       /// <summary>
        /// Gets the last common object in the file by the specified key.  
        /// </summary>
        /// <param name="commonObject">The common object (by reference) to retrieved in the dat file.</param>
        /// <param name="keyNumber">The key (index) in which the Get operation is to be performed.</param>
        /// <returns>The status of the Get operation performed.  The common object will be properly populated if the status is NoError.</returns>
        /// <remarks>
		/// BEGIN-GENERATED-DOCUMENTATION-TAG
		/// </remarks>
		/// <example>
		/// The following example demonstrates how to use this operation to retrieve an entry at key 0 in the dat file.
		///	<code lang="C#">
        /// BtrStatus btrStatus;
        /// Dispatch commonObject = new Dispatch();
        /// commonObject.Jurisdiction = "SP";
        /// commonObject.Sequence = 1;
        /// BtrStatus status = GetLast(ref commonObject, 0);
		///	</code>
		/// </example>
		/// <remarks>
		/// END-GENERATED-DOCUMENTATION-TAG
		/// </remarks>
        public BtrStatus GetLast(ref Dispatch commonObject, short keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.Last, ref commonObject, keyNumber);
        }
       /// <summary>
        /// Gets the common object in the file whose key is less than the key of the specified common object.  
        /// </summary>
        /// <param name="commonObject">The common object (by reference) to retrieved in the dat file.</param>
        /// <param name="keyNumber">The key (index) in which the Get operation is to be performed.</param>
        /// <returns>The status of the Get operation performed.  The common object will be properly populated if the status is NoError.</returns>
        /// <remarks>
		/// BEGIN-GENERATED-DOCUMENTATION-TAG
		/// </remarks>
		/// <example>
		/// The following example demonstrates how to use this operation to retrieve an entry at key 0 in the dat file.
		///	<code lang="C#">
        /// BtrStatus btrStatus;
        /// Dispatch commonObject = new Dispatch();
        /// commonObject.Jurisdiction = "SP";
        /// commonObject.Sequence = 1;
        /// BtrStatus status = GetLess(ref commonObject, 0);
		///	</code>
		/// </example>
		/// <remarks>
		/// END-GENERATED-DOCUMENTATION-TAG
		/// </remarks>
        public BtrStatus GetLess(ref Dispatch commonObject, short keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.Less, ref commonObject, keyNumber);
        }
       /// <summary>
        /// Gets the common object in the file whose key is less than or equal to the key of the specified common object.  
        /// </summary>
        /// <param name="commonObject">The common object (by reference) to retrieved in the dat file.</param>
        /// <param name="keyNumber">The key (index) in which the Get operation is to be performed.</param>
        /// <returns>The status of the Get operation performed.  The common object will be properly populated if the status is NoError.</returns>
        /// <remarks>
		/// BEGIN-GENERATED-DOCUMENTATION-TAG
		/// </remarks>
		/// <example>
		/// The following example demonstrates how to use this operation to retrieve an entry at key 0 in the dat file.
		///	<code lang="C#">
        /// BtrStatus btrStatus;
        /// Dispatch commonObject = new Dispatch();
        /// commonObject.Jurisdiction = "SP";
        /// commonObject.Sequence = 1;
        /// BtrStatus status = GetLessOrEqual(ref commonObject, 0);
		///	</code>
		/// </example>
		/// <remarks>
		/// END-GENERATED-DOCUMENTATION-TAG
		/// </remarks>
        public BtrStatus GetLessOrEqual(ref Dispatch commonObject, short keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.LessOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets a list of common objects as specifed by the key provided.
        /// </summary>
        /// <param name="commonObject">The commonObject used to specifiy search criteria.</param>
        /// <param name="keyNumber">The key number in which the list is to be populated.</param>
        /// <returns>The list of common objects populated in the underlying dat file.</returns>
        /// <remarks>
        /// BEGIN-GENERATED-DOCUMENTATION-TAG
        /// </remarks>
        /// <example>
        /// The following example demonstrates how to use this operation to retrieve an entry at key 0 in the dat file.
        ///	<code lang="C#">
        /// List&lt;Dispatch&gt; List = GetList(Dispatch commonObject, short keyNumber);
        ///	</code>
        /// </example>
        /// <remarks>
        /// END-GENERATED-DOCUMENTATION-TAG
        /// </remarks>
        public List<Dispatch> GetList(Dispatch commonObject, short keyNumber)
        {
            // This throws an ArgumentNullException and ArgumentOutOfRangeException when appropriate. Do not change the conditions for which these exceptions are thrown.
            if (keyNumber < -1)
            {
                // Any key below -1 is rejected before the file is read. -1 itself means all
                // records.
                throw new ArgumentOutOfRangeException("keyNumber");
            }
            List<Dispatch> DispatchList = new List<Dispatch>();
            // This starts true so the first record read gets checked. The first mismatch sets it
            // to false, which ends the loop after the next read.
            bool firstRecordValidated = true;
            if (keyNumber == -1) // Get all records
            {
                // Key 0 is used to walk all records, so this list comes back in key 0 order.
                this._btrStatus = _datFile.GetFirst(0);
            }
            else // Get records for which a specified key value 
            {
                // Only keyed lists use commonObject; with keyNumber -1 it may be null.
                if (commonObject == null) // commonObject wasn't assigned
                {
                    // A keyed list without search values is rejected before the file is
                    // positioned.
                    throw new ArgumentNullException("commonObject");
                }
                // The key-based reads take only a key number, so the search values are loaded from
                // commonObject's record buffer before positioning.
                _datFile.Record.ValueRaw = commonObject.tRecBuffer;
                this._btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
            }
            // Keyed lists rely on the key order. Reading starts at the first record whose key is
            // greater than or equal to the search values and moves forward on the same key, so
            // matching records form one run. The first record that fails a check ends the whole
            // list. It is not skipped, even when later records would match again.
            while (this._btrStatus == BtrStatus.NoError && firstRecordValidated)
            {
          using (Dispatch tempDispatch = new Dispatch()) {
                // tempDispatch only holds the current record for the comparisons. The entry added
                // to the list is a separate object built by GetRecordData.
                tempDispatch.tRecBuffer = _datFile.Record.ValueRaw;

                switch (keyNumber)
                {
                    case -1: //Used to populate combo box - gets all records
                // With keyNumber -1, every record is added without any comparison.
                DispatchList.Add(GetRecordData());
                        break;
                    case 0: // Key 0 is used to match Call Nubmer.
                        // The leading field of each key must always match after trimming and
                        // upper-casing, so " sp" matches "SP". An empty leading criterion is not a
                        // wildcard; it only matches records whose value is also empty after
                        // trimming.
                        if (tempDispatch.CallNum.Trim().ToUpper() == commonObject.CallNum.Trim().ToUpper())
                        {
                DispatchList.Add( GetRecordData());
                        }
                        else
                        {
                            firstRecordValidated = false;
                        }
                 	
                        break;

                    case 1: // Key 1 is used to match Troop, Barracks, CallDate & CallTime.
                        if (tempDispatch.Troop.Trim().ToUpper() == commonObject.Troop.Trim().ToUpper())
                        {
                           // The later fields are optional filters, and a criterion that is empty
                           // after trimming matches any value. For example, Troop "B" with blank
                           // Barracks, CallDate and CallTime returns every troop B record in key 1
                           // order. The list stops at the first record of another troop.
                           if (tempDispatch.Barracks.Trim().ToUpper() != commonObject.Barracks.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.Barracks.Trim()))
                           {
                              firstRecordValidated = false;
                              // This break leaves the switch, not the while loop. The GetNext
                              // below still runs once more, and the loop then ends on
                              // firstRecordValidated.
                              break;
                           }
                           if (tempDispatch.CallDate.Trim().ToUpper() != commonObject.CallDate.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.CallDate.Trim()))
                           {
                              firstRecordValidated = false;
                              break;
                           }
                           if (tempDispatch.CallTime.Trim().ToUpper() != commonObject.CallTime.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.CallTime.Trim()))
                           {
                              firstRecordValidated = false;
                              break;
                           }
                        {
                           DispatchList.Add( GetRecordData());
                        }
                        }
                        else
                        {
                            firstRecordValidated = false;
                        }
                 	
                        break;

                    case 2: // Key 2 is used to match Jurisdiction StreetName, StreetNum, StreetSuf & CallDate.
                        // Jurisdiction must match. StreetName, StreetSuf, StreetNum and CallDate
                        // are optional filters, checked in that order.
                        if (tempDispatch.Jurisdiction.Trim().ToUpper() == commonObject.Jurisdiction.Trim().ToUpper())
                        {
                           if (tempDispatch.StreetName.Trim().ToUpper() != commonObject.StreetName.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.StreetName.Trim()))
                           {
                              firstRecordValidated = false;
                              break;
                           }
                           if (tempDispatch.StreetSuf.Trim().ToUpper() != commonObject.StreetSuf.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.StreetSuf.Trim()))
                           {
                              firstRecordValidated = false;
                              break;
                           }
                           if (tempDispatch.StreetNum.Trim().ToUpper() != commonObject.StreetNum.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.StreetNum.Trim()))
                           {
                              firstRecordValidated = false;
                              break;
                           }
                           if (tempDispatch.CallDate.Trim().ToUpper() != commonObject.CallDate.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.CallDate.Trim()))
                           {
                              firstRecordValidated = false;
                              break;
                           }
                        {
                           DispatchList.Add( GetRecordData());
                        }
                        }
                        else
                        {
                            firstRecordValidated = false;
                        }
                 	
                        break;

                    case 3: // Key 3 is used to match CallDate and CallTime.
                        // Here CallDate is the leading field and must match even when blank; only
                        // CallTime is optional.
                        if (tempDispatch.CallDate.Trim().ToUpper() == commonObject.CallDate.Trim().ToUpper())
                        {
                           if (tempDispatch.CallTime.Trim().ToUpper() != commonObject.CallTime.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.CallTime.Trim()))
                           {
                              firstRecordValidated = false;
                              break;
                           }
                        {
                           DispatchList.Add( GetRecordData());
                        }
                        }
                        else
                        {
                            firstRecordValidated = false;
                        }
                 	
                        break;

                    case 4: // Key 4 is used to match Jurisdiction StreetName, StreetSuf & CompleteYN.
                        // Jurisdiction must match. StreetName, StreetSuf and CompleteYN are
                        // optional filters.
                        if (tempDispatch.Jurisdiction.Trim().ToUpper() == commonObject.Jurisdiction.Trim().ToUpper())
                        {
                           if (tempDispatch.StreetName.Trim().ToUpper() != commonObject.StreetName.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.StreetName.Trim()))
                           {
                              firstRecordValidated = false;
                              break;
                           }
                           if (tempDispatch.StreetSuf.Trim().ToUpper() != commonObject.StreetSuf.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.StreetSuf.Trim()))
                           {
                              firstRecordValidated = false;
                              break;
                           }
                           if (tempDispatch.CompleteYN.Trim().ToUpper() != commonObject.CompleteYN.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.CompleteYN.Trim()))
                           {
                              firstRecordValidated = false;
                              break;
                           }
                        {
                           DispatchList.Add( GetRecordData());
                        }
                        }
                        else
                        {
                            firstRecordValidated = false;
                        }
                 	
                        break;

                    case 5: // Key 5 is used to match Jurisdiction, StreetName, StreetSuf, StreetNum, StreetApt & CallDate.
                        // Jurisdiction must match. The five street and date fields below are
                        // optional filters, and a blank one accepts any value.
                        if (tempDispatch.Jurisdiction.Trim().ToUpper() == commonObject.Jurisdiction.Trim().ToUpper())
                        {
                           if (tempDispatch.StreetName.Trim().ToUpper() != commonObject.StreetName.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.StreetName.Trim()))
                           {
                              firstRecordValidated = false;
                              break;
                           }
                           if (tempDispatch.StreetSuf.Trim().ToUpper() != commonObject.StreetSuf.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.StreetSuf.Trim()))
                           {
                              firstRecordValidated = false;
                              break;
                           }
                           if (tempDispatch.StreetNum.Trim().ToUpper() != commonObject.StreetNum.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.StreetNum.Trim()))
                           {
                              firstRecordValidated = false;
                              break;
                           }
                           if (tempDispatch.StreetApt.Trim().ToUpper() != commonObject.StreetApt.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.StreetApt.Trim()))
                           {
                              firstRecordValidated = false;
                              break;
                           }
                           if (tempDispatch.CallDate.Trim().ToUpper() != commonObject.CallDate.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.CallDate.Trim()))
                           {
                              firstRecordValidated = false;
                              break;
                           }
                        {
                           DispatchList.Add( GetRecordData());
                        }
                        }
                        else
                        {
                            firstRecordValidated = false;
                        }
                 	
                        break;

                    case 6: // Key 6 is used to match Jurisdiction, StreetName and CallDate.
                        // Jurisdiction must match. StreetName and CallDate are optional filters.
                        if (tempDispatch.Jurisdiction.Trim().ToUpper() == commonObject.Jurisdiction.Trim().ToUpper())
                        {
                           if (tempDispatch.StreetName.Trim().ToUpper() != commonObject.StreetName.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.StreetName.Trim()))
                           {
                              firstRecordValidated = false;
                              break;
                           }
                           if (tempDispatch.CallDate.Trim().ToUpper() != commonObject.CallDate.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.CallDate.Trim()))
                           {
                              firstRecordValidated = false;
                              break;
                           }
                        {
                           DispatchList.Add( GetRecordData());
                        }
                        }
                        else
                        {
                            firstRecordValidated = false;
                        }
                 	
                        break;

                    case 7: // Key 7 is used to match Jurisdiction, StreetName, StreetSuf, StreeetPreDir, StreetPostDir, StreetNum and CallDate.
                        // Jurisdiction must match. The street fields, including both directions,
                        // and CallDate are optional filters.
                        if (tempDispatch.Jurisdiction.Trim().ToUpper() == commonObject.Jurisdiction.Trim().ToUpper())
                        {
                           if (tempDispatch.StreetName.Trim().ToUpper() != commonObject.StreetName.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.StreetName.Trim()))
                           {
                              firstRecordValidated = false;
                              break;
                           }
                           if (tempDispatch.StreetSuf.Trim().ToUpper() != commonObject.StreetSuf.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.StreetSuf.Trim()))
                           {
                              firstRecordValidated = false;
                              break;
                           }
                           if (tempDispatch.StreetPreDir.Trim().ToUpper() != commonObject.StreetPreDir.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.StreetPreDir.Trim()))
                           {
                              firstRecordValidated = false;
                              break;
                           }
                           if (tempDispatch.StreetPostDir.Trim().ToUpper() != commonObject.StreetPostDir.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.StreetPostDir.Trim()))
                           {
                              firstRecordValidated = false;
                              break;
                           }
                           if (tempDispatch.StreetNum.Trim().ToUpper() != commonObject.StreetNum.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.StreetNum.Trim()))
                           {
                              firstRecordValidated = false;
                              break;
                           }
                           if (tempDispatch.CallDate.Trim().ToUpper() != commonObject.CallDate.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.CallDate.Trim()))
                           {
                              firstRecordValidated = false;
                              break;
                           }
                        {
                           DispatchList.Add( GetRecordData());
                        }
                        }
                        else
                        {
                            firstRecordValidated = false;
                        }
                 	
                        break;

                    case 8: // Key 8 is used to match Jurisdiction, StreetName, StreetSuf, StreetPreDir, StreetPostDir, StreetNum, StreetApt and CallDate.
                        // Jurisdiction must match. The same filters as key 7 apply, plus
                        // StreetApt.
                        if (tempDispatch.Jurisdiction.Trim().ToUpper() == commonObject.Jurisdiction.Trim().ToUpper())
                        {
                           if (tempDispatch.StreetName.Trim().ToUpper() != commonObject.StreetName.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.StreetName.Trim()))
                           {
                              firstRecordValidated = false;
                              break;
                           }
                           if (tempDispatch.StreetSuf.Trim().ToUpper() != commonObject.StreetSuf.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.StreetSuf.Trim()))
                           {
                              firstRecordValidated = false;
                              break;
                           }
                           if (tempDispatch.StreetPreDir.Trim().ToUpper() != commonObject.StreetPreDir.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.StreetPreDir.Trim()))
                           {
                              firstRecordValidated = false;
                              break;
                           }
                           if (tempDispatch.StreetPostDir.Trim().ToUpper() != commonObject.StreetPostDir.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.StreetPostDir.Trim()))
                           {
                              firstRecordValidated = false;
                              break;
                           }
                           if (tempDispatch.StreetNum.Trim().ToUpper() != commonObject.StreetNum.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.StreetNum.Trim()))
                           {
                              firstRecordValidated = false;
                              break;
                           }
                           if (tempDispatch.StreetApt.Trim().ToUpper() != commonObject.StreetApt.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.StreetApt.Trim()))
                           {
                              firstRecordValidated = false;
                              break;
                           }
                           if (tempDispatch.CallDate.Trim().ToUpper() != commonObject.CallDate.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.CallDate.Trim()))
                           {
                              firstRecordValidated = false;
                              break;
                           }
                        {
                           DispatchList.Add( GetRecordData());
                        }
                        }
                        else
                        {
                            firstRecordValidated = false;
                        }
                 	
                        break;

                    case 9: // Key 9 is used to match ExtAgencyRefNum.
                        // ExtAgencyRefNum alone decides the match. The list ends at the first
                        // record with a different reference.
                        if (tempDispatch.ExtAgencyRefNum.Trim().ToUpper() == commonObject.ExtAgencyRefNum.Trim().ToUpper())
                        {
                   DispatchList.Add( GetRecordData());
                        }
                        else
                        {
                            firstRecordValidated = false;
                        }
                 	
                        break;

                 default:
                    // An unsupported key number is only detected here, inside the loop. If the
                    // first read fails, for example on an empty file or when no key is at or above
                    // the search values, an empty list is returned and no exception is thrown.
                    throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber.ToString() + "]");

                }

                // Get the next record in the dat file
                if (keyNumber == -1) // Get all records
                {
                    // Reading continues on key 0 so the order matches the GetFirst(0) that started
                    // the scan.
                    this._btrStatus = _datFile.GetNext(0);
                }
                else // Get records for which a specified key value 
                {
                    // The next read must use the same key as the positioning read. Switching keys
                    // would change the order, and the run-based stop rule would no longer hold.
                    this._btrStatus = _datFile.GetNext(keyNumber);
            
                }
               }
            }
            // The result is never null. It is empty when nothing matched or no record could be
            // read.
            return DispatchList;
        }
       /// <summary>
        /// Gets the next common object in the file by the specified key.  
        /// </summary>
        /// <param name="commonObject">The common object (by reference) to retrieved in the dat file.</param>
        /// <param name="keyNumber">The key (index) in which the Get operation is to be performed.</param>
        /// <returns>The status of the Get operation performed.  The common object will be properly populated if the status is NoError.</returns>
        /// <remarks>
		/// BEGIN-GENERATED-DOCUMENTATION-TAG
		/// </remarks>
		/// <example>
		/// The following example demonstrates how to use this operation to retrieve an entry at key 0 in the dat file.
		///	<code lang="C#">
        /// BtrStatus btrStatus;
        /// Dispatch commonObject = new Dispatch();
        /// commonObject.Jurisdiction = "SP";
        /// commonObject.Sequence = 1;
        /// BtrStatus status = GetNext(ref commonObject, 0);
		///	</code>
		/// </example>
		/// <remarks>
		/// END-GENERATED-DOCUMENTATION-TAG
		/// </remarks>
        public BtrStatus GetNext(ref Dispatch commonObject, short keyNumber = 0)
        {
            // This reads onward from the position left by the last operation on this file. Use the
            // keyNumber that position was set on.
            return this.ExecuteBtrieveGetOperation(BtrOpCode.Next, ref commonObject, keyNumber);
        }
       /// <summary>
        /// Gets the previous common object in the file by the specified key.  
        /// </summary>
        /// <param name="commonObject">The common object (by reference) to retrieved in the dat file.</param>
        /// <param name="keyNumber">The key (index) in which the Get operation is to be performed.</param>
        /// <returns>The status of the Get operation performed.  The common object will be properly populated if the status is NoError.</returns>
        /// <remarks>
		/// BEGIN-GENERATED-DOCUMENTATION-TAG
		/// </remarks>
		/// <example>
		/// The following example demonstrates how to use this operation to retrieve an entry at key 0 in the dat file.
		///	<code lang="C#">
        /// BtrStatus btrStatus;
        /// Dispatch commonObject = new Dispatch();
        /// commonObject.Jurisdiction = "SP";
        /// commonObject.Sequence = 1;
        /// BtrStatus status = GetPrevious(ref commonObject, 0);
		///	</code>
		/// </example>
		/// <remarks>
		/// END-GENERATED-DOCUMENTATION-TAG
		/// </remarks>
        public BtrStatus GetPrevious(ref Dispatch commonObject, short keyNumber = 0)
        {
            // Like GetNext, this reads from the current position, but backwards on the given key.
            return this.ExecuteBtrieveGetOperation(BtrOpCode.Previous, ref commonObject, keyNumber);
        }
        /// <summary>
        /// Seek to an absolute record via a bookmark
        /// </summary>
        /// <param name="commonObject">The common object (by reference) populated in underlying dat file from a bookmark.</param>
        /// <returns>The status of the Goto BookMark operation performed.</returns>
        /// <remarks>
		/// BEGIN-GENERATED-DOCUMENTATION-TAG
		/// </remarks>
		/// <example>
		/// The following example demonstrates how to use this operation to retrieve an entry at key 0 in the dat file.
		///	<code lang="C#">
        /// BtrStatus status = GoToBookMark(ref commonObject);
		///	</code>
		/// </example>
		/// <remarks>
		/// END-GENERATED-DOCUMENTATION-TAG
		/// </remarks>

        public BtrStatus GoToBookMark(ref Dispatch commonObject)
        {
            // Without a bookmark, the file is not read at all.
            if (this._datFile.BookmarkIsSet)
            {
                // The key stored with the bookmark is passed along, not one chosen by the caller.
                this._btrStatus = this._datFile.GetDirect(this._datFile.Bookmark, this._datFile.BookmarkKey);
                if (this._btrStatus == BtrStatus.NoError)
                {
                    commonObject.tRecBuffer = this._datFile.Record.ValueRaw;
                }
                else
                {
                    // A failed read clears commonObject, as the other reads do.
                    commonObject.tClearRec();
                }

                return this._btrStatus;
            }

            // ObjectNotFound is returned and commonObject is left as it was, unlike a failed read,
            // which clears it.
            this._btrStatus = BtrStatus.ObjectNotFound;
            return this._btrStatus;
        }
       /// <summary>
        /// Steps to the first common object in the file in physical order.  
        /// </summary>
        /// <param name="commonObject">The common object (by reference) to retrieved in the dat file.</param>
        /// <returns>The status of Step First operation performed.</returns>
        /// <remarks>
		/// BEGIN-GENERATED-DOCUMENTATION-TAG
		/// </remarks>
		/// <example>
		/// The following example demonstrates how to use this operation to retrieve an entry at key 0 in the dat file.
		///	<code lang="C#">
        /// BtrStatus btrStatus;
        /// Dispatch commonObject = new Dispatch();
        /// commonObject.Jurisdiction = "SP";
        /// commonObject.Sequence = 1;
        /// BtrStatus status = StepFirst(ref commonObject);
		///	</code>
		/// </example>
		/// <remarks>
		/// END-GENERATED-DOCUMENTATION-TAG
		/// </remarks>
        public BtrStatus StepFirst(ref Dispatch commonObject)
        {
            // keyNumber is not passed, because step operations follow physical order only.
            return this.ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject);
        }
       /// <summary>
        /// Steps to the last common object in the file in physical order.  
        /// </summary>
        /// <param name="commonObject">The common object (by reference) to retrieved in the dat file.</param>
        /// <returns>The status of the Step Last operation performed.</returns>
        /// <remarks>
		/// BEGIN-GENERATED-DOCUMENTATION-TAG
		/// </remarks>
		/// <example>
		/// The following example demonstrates how to use this operation to retrieve an entry at key 0 in the dat file.
		///	<code lang="C#">
        /// BtrStatus btrStatus;
        /// Dispatch commonObject = new Dispatch();
        /// commonObject.Jurisdiction = "SP";
        /// commonObject.Sequence = 1;
        /// BtrStatus status = StepLast(ref commonObject);
		///	</code>
		/// </example>
		/// <remarks>
		/// END-GENERATED-DOCUMENTATION-TAG
		/// </remarks>
        public BtrStatus StepLast(ref Dispatch commonObject)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject);
        }
       /// <summary>
        /// Steps to the next common object in the file in physical order.  
        /// </summary>
        /// <param name="commonObject">The common object (by reference) to retrieved in the dat file.</param>
        /// <returns>The status of the Step Next operation performed.</returns>
        /// <remarks>
		/// BEGIN-GENERATED-DOCUMENTATION-TAG
		/// </remarks>
		/// <example>
		/// The following example demonstrates how to use this operation to retrieve an entry at key 0 in the dat file.
		///	<code lang="C#">
        /// BtrStatus btrStatus;
        /// Dispatch commonObject = new Dispatch();
        /// commonObject.Jurisdiction = "SP";
        /// commonObject.Sequence = 1;
        /// BtrStatus status = StepNext(ref commonObject);
		///	</code>
		/// </example>
		/// <remarks>
		/// END-GENERATED-DOCUMENTATION-TAG
		/// </remarks>
        public BtrStatus StepNext(ref Dispatch commonObject)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject);
        }
       /// <summary>
        /// Steps to the previous common object in the file in physical order.  
        /// </summary>
        /// <param name="commonObject">The common object (by reference) to retrieved in the dat file.</param>
        /// <returns>The status of the Step Previous operation performed.</returns>
        /// <remarks>
		/// BEGIN-GENERATED-DOCUMENTATION-TAG
		/// </remarks>
		/// <example>
		/// The following example demonstrates how to use this operation to retrieve an entry at key 0 in the dat file.
		///	<code lang="C#">
        /// BtrStatus btrStatus;
        /// Dispatch commonObject = new Dispatch();
        /// commonObject.Jurisdiction = "SP";
        /// commonObject.Sequence = 1;
        /// BtrStatus status = StepPrevious(ref commonObject);
		///	</code>
		/// </example>
		/// <remarks>
		/// END-GENERATED-DOCUMENTATION-TAG
		/// </remarks>
        public BtrStatus StepPrevious(ref Dispatch commonObject)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject);
        }
        /// <summary>
        /// Transforms the byte array representation of the Btrieve record in the common object to a corresponding Dispatch for inspection.
        /// </summary>
        /// <returns>The transformed common object.</returns>
        /// <remarks>
		/// BEGIN-GENERATED-DOCUMENTATION-TAG
		/// </remarks>
		/// <example>
		/// The following example demonstrates how to use this operation to retrieve an entry at key 0 in the dat file.
		///	<code lang="C#">
        /// Dispatch commonObject = GetRecordData();
		///	</code>
		/// </example>
		/// <remarks>
		/// END-GENERATED-DOCUMENTATION-TAG
		/// </remarks>

        private Dispatch GetRecordData()
        {
        // Each call builds a new Dispatch from whatever record the file buffer holds at that
        // moment.
        Dispatch tempCommonObject = new Dispatch();
        tempCommonObject.tRecBuffer = this._datFile.Record.ValueRaw;
        return tempCommonObject;
        }

        /// <summary>
        /// Executes the specified Btrieve operation and transforms the Btrieve record read to a corresponding common object for inspection in response to an API call initiated by the executable.
        /// </summary>
        /// <param name = "operation">The Btrieve operation to be run through the Timestamping / Journaling mechanisms.</param>
        /// <param name="commonObject">The common object (by reference) populated in underlying dat file.</param>
        /// <param name="keyNumber">The key number in which the search is to be performed.</param>
        /// <returns>The status of the internal read operation.</returns>
        /// <remarks>
        /// BEGIN-GENERATED-DOCUMENTATION-TAG
        /// </remarks>
		/// <example>
		/// The following example demonstrates how to use this operation to retrieve an entry at key 0 in the dat file.
		///	<code lang="C#">
        /// Dispatch commonObject = new Dispatch();
        /// BtrStatus status = ExecuteBtrieveGetOperation(BtrOpCode.Next, ref commonObject, 0);
		///	</code>
		/// </example>
		/// <remarks>
		/// END-GENERATED-DOCUMENTATION-TAG
		/// </remarks>

        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref Dispatch commonObject, short keyNumber = 0)
        {
            // The key-based reads take only a key number, so the search values must be in the
            // file's record buffer before the operation runs.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            switch (operation)
            {
                case BtrOpCode.Equal: this._btrStatus = this._datFile.GetEqual(keyNumber); break;
                case BtrOpCode.First: this._btrStatus = this._datFile.GetFirst(keyNumber); break;
                case BtrOpCode.Greater: this._btrStatus = this._datFile.GetGreater(keyNumber); break;
                case BtrOpCode.GreaterOrEqual: this._btrStatus = this._datFile.GetGreaterOrEqual(keyNumber); break;
                case BtrOpCode.Last: this._btrStatus = this._datFile.GetLast(keyNumber); break;
                case BtrOpCode.Less: this._btrStatus = this._datFile.GetLess(keyNumber); break;
                case BtrOpCode.LessOrEqual: this._btrStatus = this._datFile.GetLessOrEqual(keyNumber); break;
                case BtrOpCode.Next: this._btrStatus = this._datFile.GetNext(keyNumber); break;
                case BtrOpCode.Previous: this._btrStatus = this._datFile.GetPrevious(keyNumber); break;
                // The step operations read in physical order and ignore keyNumber.
                case BtrOpCode.StepFirst: this._btrStatus = this._datFile.StepFirst(); break;
                case BtrOpCode.StepLast: this._btrStatus = this._datFile.StepLast(); break;
                case BtrOpCode.StepNext: this._btrStatus = this._datFile.StepNext(); break;
                case BtrOpCode.StepPrevious: this._btrStatus = this._datFile.StepPrevious(); break;
            }

            if (this._btrStatus == BtrStatus.NoError)
            {
                // commonObject is refreshed only when the read succeeded.
                commonObject.tRecBuffer = this._datFile.Record.ValueRaw;
            }
            else
            {
                // On any failure, including not found or end of file, commonObject is cleared. Its
                // search values are lost as well, so a caller retrying must set them again.
                commonObject.tClearRec();
            }
            
            return this._btrStatus;
        }
       /// <summary>
        /// Used to delete a common object from the underlying dat file.
        /// </summary>
        /// <param name="commonObject">The common object to be deleted.</param>
        /// <param name="keyNumber">The key number in which the deletion is to be performed.</param>
        /// <returns>True if the delete was successful, false if otherwise.</returns>
        /// <remarks>
		/// BEGIN-GENERATED-DOCUMENTATION-TAG
		/// </remarks>
		/// <example>
		/// The following example demonstrates how to use this operation to delete a common object in the dat file.
		///	<code lang="C#">
        /// BtrStatus btrStatus;
        /// Dispatch commonObject = new Dispatch();
        /// commonObject.Jurisdiction = "SP";
        /// commonObject.Sequence = 1;
        /// bool result = Delete(commonObject, 0);
		///	</code>
		/// </example>
		/// <remarks>
		/// END-GENERATED-DOCUMENTATION-TAG
		/// </remarks>

        public bool Delete(Dispatch commonObject, short keyNumber = 0)
        {
            // Exists reads the record by keyNumber before the delete. The caller's object ends up
            // holding the stored record, or is cleared when none matched.
            if (this.Exists(ref commonObject, keyNumber))
            {
                // DeleteLast runs straight after the successful read in Exists, with no other file
                // operation between them. Keep that order.
                this._btrStatus = this.DeleteLast();
                if (this._btrStatus == BtrStatus.NoError)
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
                // The method returns false both when no record matched and when the delete failed.
                // Only _btrStatus tells the two apart.
                return false;
            }
        }
       /// <summary>
        /// Used to Insert a common object into the underlying dat file.
        /// </summary>
        /// <param name="commonObject">The common object to be inserted.</param>
        /// <returns>The status of the insert operation performed.</returns>
        /// <remarks>
		/// BEGIN-GENERATED-DOCUMENTATION-TAG
		/// </remarks>
		/// <example>
		/// The following example demonstrates how to use this operation to insert a common object in the dat file.
		///	<code lang="C#">
        /// BtrStatus btrStatus;
        /// Dispatch commonObject = new Dispatch();
        /// commonObject.Jurisdiction = "SP";
        /// commonObject.Sequence = 1;
        /// btrStatus = Insert(ref commonObject);
		///	</code>
		/// </example>
		/// <remarks>
		/// END-GENERATED-DOCUMENTATION-TAG
		/// </remarks>

        public BtrStatus Insert(ref Dispatch commonObject)
        {
            // Write the record.        
            this._datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // Perform the appropriate insert call.
            this._btrStatus = this._datFile.InsertRecord();

            // If the insert was successful, copy the contents of the _datFile.Record into the 
            // the commonObject to reflect the new generated key
            if (this._btrStatus == BtrStatus.NoError)
            {
                // Copy the file back into the object out of the Btrieve DCLS buffer.
                commonObject.tRecBuffer = this._datFile.Record.ValueRaw;
            }

            // On failure, commonObject keeps the values it was given. It is not cleared as the
            // reads do.
            return this._btrStatus;
        }
       /// <summary>
        /// Use to insert a record if it does not exist; update it otherwise. 
        /// </summary>
        /// <param name="commonObject">Used to determine existence, and to populate fields for insert or update, as required.</param>
        /// <param name="keyNumber">The key number in which the search is to be performed.</param>
        /// <returns>True if the commonObjcet was inserted or updated, false if the operation failed.</returns>
        /// <remarks>
		/// BEGIN-GENERATED-DOCUMENTATION-TAG
		/// </remarks>
		/// <example>
		/// The following example demonstrates how to use this operation to update a common object in the dat file.
		///	<code lang="C#">
        /// BtrStatus btrStatus;
        /// Dispatch commonObject = new Dispatch();
        /// commonObject.Jurisdiction = "SP";
        /// commonObject.Sequence = 1;
        /// bool result = InsertOrUpdate(commonObject, 0);
		///	</code>
		/// </example>
		/// <remarks>
		/// END-GENERATED-DOCUMENTATION-TAG
		/// </remarks>

        public bool InsertOrUpdate(Dispatch commonObject, short keyNumber = 0)
        {
            // The result is true only when the chosen insert or update returned NoError.
            bool results = false;

            // Create a new common object and set it equal to the object in scope.
            // This is because calling exists() may overwrite the contents in
            // the underlying dat Record (ByRef).
            Dispatch newCommonObject = new Dispatch();
            // This must happen before Exists runs. On the update branch, Update then follows
            // directly on the read that Exists made on keyNumber.
            newCommonObject.tRecBuffer = commonObject.tRecBuffer;

            // Check for existence of record.
            if (this.Exists(ref newCommonObject, keyNumber))
            {
                // Object has an existing key.  Perform an update based on the caller's common object.
                results = (this.Update(ref commonObject) == BtrStatus.NoError);
            }
            else
            {
                // This record does not exist.  Perform an insert operation.
                results = (this.Insert(ref commonObject) == BtrStatus.NoError);
            }

            // The caller's commonObject holds the values that were written; newCommonObject holds
            // what Exists left.
            return results;

        }
       /// <summary>
        /// Saves the record and locks it using multiple semantics.
        /// </summary>
        /// <param name="commonObject">The common object populated in underlying dat file.</param>
        /// <param name="keyNumber">The number of the key for the Btrieve operation (i.e. Key Value: 0, 1, 2, etc.)</param>
        /// <returns>The status of the save operation as a BtrStatus enumeration.</returns>
        /// <remarks>
		/// BEGIN-GENERATED-DOCUMENTATION-TAG
		/// </remarks>
		/// <example>
		/// The following example demonstrates how to use this operation to lock a record in the dat file.
		///	<code lang="C#">
        /// BtrStatus btrStatus;
        /// Dispatch commonObject = new Dispatch();
        /// commonObject.Jurisdiction = "SP";
        /// commonObject.Sequence = 1;
        /// BtrStatus status = SaveAndLockMulti(commonObject, 0);
		///	</code>
		/// </example>
		/// <remarks>
		/// END-GENERATED-DOCUMENTATION-TAG
		/// </remarks>
        public BtrStatus SaveAndLockMulti(Dispatch commonObject, short keyNumber = 0)
        {
            // A multi lock is taken only when Save inserts. The update branch leaves the record
            // unlocked.
            return this.Save(commonObject, keyNumber, BtrOpCode.SaveandMultiLock);
        }
       /// <summary>
        /// Saves the record and locks it using single semantics.
        /// </summary>
        /// <param name="commonObject">The common object populated in underlying dat file.</param>
        /// <param name="keyNumber">The number of the key for the Btrieve operation (i.e. Key Value: 0, 1, 2, etc.)</param>
        /// <returns>The status of the save operation as a BtrStatus enumeration.</returns>
        /// <remarks>
		/// BEGIN-GENERATED-DOCUMENTATION-TAG
		/// </remarks>
		/// <example>
		/// The following example demonstrates how to use this operation to lock a record in the dat file.
		///	<code lang="C#">
        /// BtrStatus btrStatus;
        /// Dispatch commonObject = new Dispatch();
        /// commonObject.Jurisdiction = "SP";
        /// commonObject.Sequence = 1;
        /// BtrStatus status = SaveAndLockSingle(commonObject, 0);
		///	</code>
		/// </example>
		/// <remarks>
		/// END-GENERATED-DOCUMENTATION-TAG
		/// </remarks>
        public BtrStatus SaveAndLockSingle(Dispatch commonObject, short keyNumber = 0)
        {
            // A single lock is taken only when Save inserts. The update branch leaves the record
            // unlocked.
            return this.Save(commonObject, keyNumber, BtrOpCode.SaveandSingleLock);
        }
       /// <summary>
        /// Used to update a common object in the underlying dat file.
        /// </summary>
        /// <param name="commonObject">The commonObject to be updated.</param>
        /// <returns>The status of the update operation performed.</returns>
        /// <remarks>
		/// BEGIN-GENERATED-DOCUMENTATION-TAG
		/// </remarks>
		/// <example>
		/// The following example demonstrates how to use this operation to update a common object in the dat file.
		///	<code lang="C#">
        /// BtrStatus btrStatus;
        /// Dispatch commonObject = new Dispatch();
        /// commonObject.Jurisdiction = "SP";
        /// commonObject.Sequence = 1;
        /// btrStatus = Update(ref commonObject);
		///	</code>
		/// </example>
		/// <remarks>
		/// END-GENERATED-DOCUMENTATION-TAG
		/// </remarks>

        public BtrStatus Update(ref Dispatch commonObject)
        {
            // Write the record.        
            this._datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // Perform the appropriate update call.
            this._btrStatus = this._datFile.UpdateRecord();
            // On failure, commonObject keeps the values it was given. It is not cleared as the
            // reads do.
            if (this._btrStatus == BtrStatus.NoError)
            {
                // Copy the file back into the object out of the Btrieve DCLS buffer.
                commonObject.tRecBuffer = this._datFile.Record.ValueRaw;
            }

            return this._btrStatus;
        }
       /// <summary>
        /// Saves the record and, when it is inserted, locks it as a single / multi record.
        /// </summary>
        /// <param name="commonObject">The common object populated in underlying dat file.</param>
        /// <param name="keyNumber">The number of the key for the Btrieve operation (i.e. Key Value: 0, 1, 2, etc.)</param>
        /// <param name="lockType">Type of the lock.</param>
        /// <returns>The status of the write operation as a BtrStatus enumeration.</returns>
        private BtrStatus Save(Dispatch commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.LockEnabled)
        {
            // Only these three op codes are accepted, and any other throws before the record
            // buffer or the file is touched. LockEnabled saves without locking.
            if (lockType != BtrOpCode.LockEnabled && lockType != BtrOpCode.SaveandSingleLock && lockType != BtrOpCode.SaveandMultiLock)
            {
                throw new ArgumentOutOfRangeException("lockType");
            }

            // Write object to DCLS buffer.
            this._datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // Whether Save updates or inserts depends on _btrStatus as the previous operation on
            // this instance left it, not on anything in commonObject. After a successful read the
            // stored record is updated. After any failed operation, including a failed open, a new
            // record is inserted. Run the read that decides this immediately before calling Save.
            if (this._btrStatus == BtrStatus.NoError) // Record was written
            {
                this._btrStatus = this._datFile.UpdateRecord();
            }
            else // Record wasn't written (possibly was deleted or modified in the case of an update)
            {
                // The insert path runs after any failed status, not only after a not-found.
                this._btrStatus = this._datFile.InsertRecord();
                if (this._btrStatus == BtrStatus.NoError) 
                {
                    // A lock is taken only on the insert path, and only after the insert
                    // succeeded. An update never takes a lock here. The lock call overwrites
                    // _btrStatus, so the status returned is the lock's status, not the insert's. A
                    // RecordLockedException from the lock methods passes out of Save to the
                    // caller.
                    switch (lockType)
                    {
                        case BtrOpCode.SaveandSingleLock:
                            this.LockSingleRecord(ref commonObject, keyNumber);
                            break;
                        case BtrOpCode.SaveandMultiLock:
                            this.LockMultiRecord(ref commonObject, keyNumber);
                            break;
                        default:
                            // Do nothing
                            break;
                    }
                }
            }

            // On the locking branch, this is the lock's status; otherwise it is the status of the
            // update or insert.
            return this._btrStatus;
        }

       /// <summary>
        /// Use to Lock Multi a record in the dat file.
        /// </summary>
        /// <param name="commonObject">The commonObject to be locked.</param>
        /// <param name="keyNumber">The key number in which the lock needs to be placed.</param>
        /// <returns>True if the lock was successful, false if otherwise.</returns>
        /// <remarks>
		/// BEGIN-GENERATED-DOCUMENTATION-TAG
		/// </remarks>
		/// <example>
		/// The following example demonstrates how to use this operation to lock a record in the dat file.
		///	<code lang="C#">
        /// BtrStatus btrStatus;
        /// Dispatch commonObject = new Dispatch();
        /// commonObject.Jurisdiction = "SP";
        /// commonObject.Sequence = 1;
        /// bool result = LockMultiRecord(ref commonObject, 0);
		///	</code>
		/// </example>
		/// <remarks>
		/// END-GENERATED-DOCUMENTATION-TAG
		/// </remarks>
        public bool LockMultiRecord(ref Dispatch commonObject, short keyNumber)
        {
            // The lock call takes only a key number, so the key values are loaded from
            // commonObject first.
            this._datFile.Record.ValueRaw = commonObject.tRecBuffer;  
            this._btrStatus = this._datFile.LockMultiRecord(keyNumber);
            // The buffer is copied back whether or not the lock succeeded.
            commonObject.tRecBuffer = this._datFile.Record.ValueRaw; 

            // An in-use record raises RecordLockedException instead of returning false, so false
            // covers only the other failures.
            if (this.RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.");
            }

            // record is loacked.
            return (this._btrStatus == BtrStatus.NoError);
        }
       /// <summary>
        /// Use to Lock Single a record in the dat file.
        /// </summary>
        /// <param name="commonObject">The commonObject to be locked.</param>
        /// <param name="keyNumber">The key number in which the lock needs to be placed.</param>
        /// <returns>True if the lock was successful, false if otherwise.</returns>
        /// <remarks>
		/// BEGIN-GENERATED-DOCUMENTATION-TAG
		/// </remarks>
		/// <example>
		/// The following example demonstrates how to use this operation to lock a record in the dat file.
		///	<code lang="C#">
        /// BtrStatus btrStatus;
        /// Dispatch commonObject = new Dispatch();
        /// commonObject.Jurisdiction = "SP";
        /// commonObject.Sequence = 1;
        /// bool result = LockSingleRecord(ref commonObject, 0);
		///	</code>
		/// </example>
		/// <remarks>
		/// END-GENERATED-DOCUMENTATION-TAG
		/// </remarks>
        public bool LockSingleRecord(ref Dispatch commonObject, short keyNumber)
        {
            // The lock call takes only a key number, so the key values are loaded from
            // commonObject first.
            this._datFile.Record.ValueRaw = commonObject.tRecBuffer;  
            this._btrStatus = this._datFile.LockSingleRecord(keyNumber);
            // The buffer is copied back whether or not the lock succeeded.
            commonObject.tRecBuffer = this._datFile.Record.ValueRaw;

            // An in-use record raises RecordLockedException instead of returning false, so false
            // covers only the other failures.
            if (this.RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.");
            }

            // record is loacked.
            return (this._btrStatus == BtrStatus.NoError);
        }

        #endregion
    }
}
