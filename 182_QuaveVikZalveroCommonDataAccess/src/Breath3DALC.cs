namespace QuaveVik.Zalvero.Common.DataAccess
{
	using System;
	using System.Collections.Generic;
	using System.IO;

	using Database;
	using Enumerations;

	using Objects;

	/// <summary>
	/// <para>
	/// This data access layer component (DALC) provides standardized access to the breath3 table, which uses the Breath3.DAT data file.
	/// </para>
	/// <para>
	/// A standard set of Btrieve operations (GetEqual(), Insert(), Update(), Delete(), etc.) are provided.
	/// </para>
	/// <para>
	/// Most public functions return a <see cref="BtrStatus">BtrStatus</see> value.
	/// Any status other than <see cref="BtrStatus.Success">BtrStatus.Success</see> means that some type of failure occurred.
	/// </para>
	/// </summary>
	/// <remarks>
	/// <para>
	/// For programming examples please see the header comments of the individual routines.
	/// </para>
	/// </remarks>
	public class Breath3DALC : _BaseDALC
	{
		private static class CommonConstants { internal const short KeyNumberPhysical = -1, KeyNumberPrimary = 0; }
		#region public Breath3DALC()

		/// <summary>Initializes a new instance of the <see cref="Breath3DALC" /> class</summary>
		/// <remarks>
		/// The routine <see cref="OpenFile">OpenFile()</see> should be called before any 
		/// other operations are performed with objects created using this constructor.
		/// </remarks>
		/// <example>
		/// <note type="implement">
		/// <para>Remember to utilize the C# "using" statement to insure that the component's destructor is called (freeing the Btrieve resources).</para>
		/// <para>Example:</para>
		/// <code language="cs" title="C#">
		/// <![CDATA[
		/// using (Breath3DALC objBreath3DALC = new Breath3DALC())
		/// {
		/// 	// RESERVED: Make calls on methods of the object here.
		/// }
		/// ]]>
		/// </code>
		/// </note>
		/// </example>
		public Breath3DALC()
			: base()
		{
		}

		#endregion

		#region public Breath3DALC(string datFileName, string userId = " ", bool enableTimestamp = true, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, string systemId = " ")
		
		/// <summary>Initializes a new instance of the <see cref="Breath3DALC" /> class</summary>
		/// <param name="datFileName">Name of the DAT file.</param>
		/// <param name="userId">The user id.</param>
		/// <param name="enableTimestamp">if set to <c>true</c> [enable timestamp].</param>
		/// <param name="accessMode">The access mode.</param>
		/// <param name="cacheTimeout">The cache timeout.</param>
		/// <param name="systemId">The system id.</param>
		/// <exception cref="FileNotFoundException">The specified file was not found.</exception>
		/// <exception cref="IOException">An error occurred while performing Btrieve operation.</exception>
		/// <example>
		/// <note type="implement">
		/// <para>Remember to utilize the C# "using" statement to insure that the component's destructor is called (freeing the Btrieve resources).</para>
		/// <para>Example:</para>
		/// <code language="cs" title="C#">
		/// <![CDATA[
		/// using (Breath3DALC objBreath3DALC = new Breath3DALC("c:\DB\Breath3.DAT"))
		/// {
		/// 	// RESERVED: Make calls on methods of the object here.
		/// }
		/// ]]>
		/// </code>
		/// </note>
		/// </example>
		public Breath3DALC(string datFileName, string userId = " ", bool enableTimestamp = true, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, string systemId = " ")
			: base()
		{
			// OpenFile will handle all file related exceptions.
			// IOException - the only exception possible with this call.
			OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);

			// Make sure that the file was opened correctly so that the instance is usable by the caller.
			switch (_btrStatus)
			{
				case BtrStatus.Success:
					{
						// Intentionally left blank; no exception.
						break;
					}

				// A missing file gets its own exception type so callers can tell it apart from
				// other open failures.
				case BtrStatus.FileNotFound:
					{
						throw new FileNotFoundException("Could not find DAT file.", datFileName);
					}

				// Any other status fails construction, with the status text in the message, so a
				// constructed instance always has an open file.
				default:
					{
						throw new IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus + "'");
					}
			}
		}
		
		#endregion

		#region OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, bool enableTimestamp = true, string userId = " ", string systemId = " ")

		/// <summary>
		/// Opens the database file.
		/// </summary>
		/// <param name="datFileName">Name of the dat file.</param>
		/// <param name="accessMode">The access mode.</param>
		/// <param name="cacheTimeout">The cache timeout.</param>
		/// <param name="enableTimestamp">if set to <c>true</c> [enable timestamp].</param>
		/// <param name="userId">The user id.</param>
		/// <param name="systemId">The system id.</param>
		/// <returns></returns>
		/// <example>
		/// <note type="implement">
		/// <para>Remember to utilize the C# "using" statement to insure that the component's destructor is called (freeing the Btrieve resources).</para>
		/// <code language="cs" title="C#">
		/// <![CDATA[
		/// using (Breath3DALC objBreath3DALC = new Breath3DALC())
		/// {
		/// 	objBreath3DALC.OpenFile("c:\DB\Breath3.DAT");
		/// }
		/// ]]>
		/// </code>
		/// </note>
		/// </example>
		public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, bool enableTimestamp = true, string userId = " ", string systemId = " ")
		{
			// The status is kept in _btrStatus as well as returned. Later calls read it, Save in
			// particular, which chooses update or insert from this field.
			_btrStatus = base.OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);
			return _btrStatus;
		}
		#endregion
#region public bool Exists(ref Breath3 commonObject, short keyNumber = 0)

		/// <summary>Positions at the specified Breath3 object.</summary>
		/// <param name="commonObject">The Breath3 object to look up.</param>
		/// <param name="keyNumber">Specifies whether the file should be accessed by a specific key specification.   A key number of -1 uses the "physical" record offset.</param>
		/// <returns>A Boolean value that indicates the success of the operation.  Returns true if the object was found, false if the lookup was not successful.</returns>
		/// <remarks>If the requested Breath3 object is not found the object is cleared.</remarks>
		/// <example>
		/// <note type="implement">
		/// <para>Remember to utilize the C# "using" statement to insure that the component's destructor is called (freeing the Btrieve resources).</para>
		/// <code language="cs" title="C#">
		/// <![CDATA[
		/// using (Breath3 objBreath3 = new Breath3())
		/// using (Breath3DALC objBreath3DALC = new Breath3DALC())
		/// {
		/// 	objBreath3DALC.OpenFile("c:\DB\Breath3.DAT");
		/// 	objBreath3.Key = 0; // Set access to the primary record key.
		/// 	if (objBreath3DALC.Exists(ref objBreath3))
		/// 	{
		/// 		// RESERVED: Found the Breath3 object; do something...
		/// 	}
		/// 	else
		/// 	{
		/// 		// RESERVED: Could not find the Breath3 object; do something...
		/// 	}
		/// }
		/// ]]>
		/// </code>
		/// </note>
		/// </example>
		public bool Exists(ref Breath3 commonObject, short keyNumber = CommonConstants.KeyNumberPrimary)
		{
			// Same as Get; the caller's object is still overwritten or cleared by the lookup.
			return Get(ref commonObject, keyNumber);
		}
		#endregion

		#region public bool Get(ref Breath3 commonObject, short keyNumber = 0)
		
		/// <summary>Lookup the specified Breath3 object.</summary>
		/// <param name="commonObject">The Breath3 object to look up.</param>
		/// <param name="keyNumber">Specifies whether the file should be accessed by a specific key specification.    A key number of -1 uses the "physical" record offset.</param>
		/// <returns>A Boolean value that indicates the success of the operation.  Returns true if the object was found, false if the lookup was not successful.</returns>
		/// <remarks>
		/// If the requested Breath3 object is found the object will be modified to match the record data returned.  If the object is not found the object is cleared.
		/// </remarks>
		/// <example>
		/// <note type="implement">
		/// <para>Remember to utilize the C# "using" statement to insure that the component's destructor is called (freeing the Btrieve resources).</para>
		/// <code language="cs" title="C#">
		/// <![CDATA[
		/// using (Breath3 objBreath3 = new Breath3())
		/// using (Breath3DALC objBreath3DALC = new Breath3DALC())
		/// {
		/// 	objBreath3DALC.OpenFile("c:\DB\Breath3.DAT");
		/// 	objBreath3.Key = 0; // Set access to the primary record key.
		/// 	if (objBreath3DALC.Get(ref objBreath3))
		/// 	{
		/// 		// RESERVED: Found the Breath3 object; do something...
		/// 	}
		/// 	else
		/// 	{
		/// 		// RESERVED: Could not find the Breath3 object; do something...
		/// 	}
		/// }
		/// ]]>
		/// </code>
		/// </note>
		/// </example>
		public bool Get(ref Breath3 commonObject, short keyNumber = CommonConstants.KeyNumberPrimary)
		{
			// Any status other than Success, end of file included, gives false. The caller's
			// object is then cleared.
			return (GetEqual(ref commonObject, keyNumber) == BtrStatus.Success);
		}
		#endregion

		#region public BtrStatus GetEqual(ref Breath3 commonObject, short keyNumber = 0)
		
		/// <summary>
		/// Positions to the first record in the file equal to the specified record.
		/// </summary>
		/// <param name="commonObject">The Breath3 object to look up.</param>
		/// <param name="keyNumber">Specifies whether the file should be accessed by a specific key specification.    A key number of -1 uses the "physical" record offset.</param>
		/// <example>
		/// <note type="implement">
		/// <para>Remember to utilize the C# "using" statement to insure that the component's destructor is called (freeing the Btrieve resources).</para>
		/// <code language="cs" title="C#">
		/// <![CDATA[
		/// using (Breath3 objBreath3 = new Breath3())
		/// using (Breath3DALC objBreath3DALC = new Breath3DALC())
		/// {
		/// 	BtrStatus lastStatus = BtrStatus.Success;
		/// 	objBreath3DALC.OpenFile("c:\DB\Breath3.DAT");
		/// 	objBreath3.Key = 0; // Set access to the primary record key.
		/// 	lastStatus = objBreath3DALC.GetEqual(ref objBreath3);
		/// 	if (lastStatus == BtrStatus.Success)
		/// 	{
		/// 		// RESERVED: Found the Breath3 object; do something...
		/// 	}
		/// 	else
		/// 	{
		/// 		// RESERVED: Could not find the Breath3 object; do something...
		/// 	}
		/// }
		/// ]]>
		/// </code>
		/// </note>
		/// </example>
		public BtrStatus GetEqual(ref Breath3 commonObject, short keyNumber = CommonConstants.KeyNumberPrimary)
		{
			// Finds an exact key match; the search value is taken from the caller's record.
			return ExecuteBtrieveGetOperation(BtrOpCode.StepMultiKeyEqual, ref commonObject, keyNumber);
		}
		#endregion

		#region public BtrStatus GetFirst(ref Breath3 commonObject, short keyNumber = 0)
		/// <summary>
		/// Positions to the first record in the file for the specified key number.
		/// </summary>
		/// <param name="commonObject">The Breath3 object to look up.</param>
		/// <param name="keyNumber">Specifies whether the file should be accessed by a specific key specification.    A key number of -1 uses the "physical" record offset.</param>
		/// <example>
		/// <note type="implement">
		/// <para>Remember to utilize the C# "using" statement to insure that the component's destructor is called (freeing the Btrieve resources).</para>
		/// <code language="cs" title="C#">
		/// <![CDATA[
		/// using (Breath3 objBreath3 = new Breath3())
		/// using (Breath3DALC objBreath3DALC = new Breath3DALC())
		/// {
		/// 	BtrStatus lastStatus = BtrStatus.Success;
		/// 	objBreath3DALC.OpenFile("c:\DB\Breath3.DAT");
		/// 	objBreath3.Key = 0; // Set access to the primary record key.
		/// 	while (lastStatus == BtrStatus.Success)
		/// 	{
		/// 		lastStatus = objBreath3DALC.GetNext(ref objBreath3);
		/// 		// RESERVED: Do something...
		/// 	}
		/// }
		/// ]]>
		/// </code>
		/// </note>
		/// </example>
		public BtrStatus GetFirst(ref Breath3 commonObject, short keyNumber = CommonConstants.KeyNumberPrimary)
		{
			// The caller's key values are not used to choose the record; the first record in order
			// for keyNumber is returned.
			return ExecuteBtrieveGetOperation(BtrOpCode.StepMultiKeyFirst, ref commonObject, keyNumber);
		}
		#endregion

		#region public BtrStatus GetGreater(ref Breath3 commonObject, short keyNumber = 0)
		/// <summary>
		/// Positions to the first record in the file greater than the specified record.
		/// </summary>
		/// <param name="commonObject">The Breath3 object to look up.</param>
		/// <param name="keyNumber">Specifies whether the file should be accessed by a specific key specification.    A key number of -1 uses the "physical" record offset.</param>
		/// <example>
		/// <note type="implement">
		/// <para>Remember to utilize the C# "using" statement to insure that the component's destructor is called (freeing the Btrieve resources).</para>
		/// <code language="cs" title="C#">
		/// <![CDATA[
		/// using (Breath3 objBreath3 = new Breath3())
		/// using (Breath3DALC objBreath3DALC = new Breath3DALC())
		/// {
		/// 	BtrStatus lastStatus = BtrStatus.Success;
		/// 	objBreath3DALC.OpenFile("c:\DB\Breath3.DAT");
		/// 	objBreath3.Key = 0; // Set access to the primary record key.
		/// 	lastStatus = objBreath3DALC.GetEqual(ref objBreath3);
		/// 	if (lastStatus == BtrStatus.Success)
		/// 	{
		/// 	lastStatus = objBreath3DALC.GetGreater(ref objBreath3);
		/// 		if (lastStatus == BtrStatus.Success)
		/// 		{
		/// 			// RESERVED: The next record is greater; do something...
		/// 		}
		/// 		else
		/// 		{
		/// 			if (lastStatus == BtrStatus.DatabaseEOF)
		/// 			{
		/// 				// RESERVED: The end of the file was reached; do something...
		/// 			}
		/// 		}
		/// 	}
		/// 	else
		/// 	{
		/// 		// RESERVED: Could not find the Breath3 object; do something...
		/// 	}
		/// }
		/// ]]>
		/// </code>
		/// </note>
		/// </example>
		public BtrStatus GetGreater(ref Breath3 commonObject, short keyNumber = CommonConstants.KeyNumberPrimary)
		{
			// Finds the first record whose key is strictly after the caller's key value.
			return ExecuteBtrieveGetOperation(BtrOpCode.StepMultiKeyGreater, ref commonObject, keyNumber);
		}
		#endregion

		#region public BtrStatus GetGreaterOrEqual(ref Breath3 commonObject, short keyNumber = 0)
		/// <summary>
		/// Positions to the first record in the file greater than or equal to the specified record.
		/// </summary>
		/// <param name="commonObject">The Breath3 object to look up.</param>
		/// <param name="keyNumber">Specifies whether the file should be accessed by a specific key specification.    A key number of -1 uses the "physical" record offset.</param>
		/// <example>
		/// <note type="implement">
		/// <para>Remember to utilize the C# "using" statement to insure that the component's destructor is called (freeing the Btrieve resources).</para>
		/// <code language="cs" title="C#">
		/// <![CDATA[
		/// using (Breath3 objBreath3 = new Breath3())
		/// using (Breath3DALC objBreath3DALC = new Breath3DALC())
		/// {
		/// 	BtrStatus lastStatus = BtrStatus.Success;
		/// 	objBreath3DALC.OpenFile("c:\DB\Breath3.DAT");
		/// 	objBreath3.Key = 0; // Set access to the primary record key.
		/// 	lastStatus = objBreath3DALC.GetEqual(ref objBreath3);
		/// 	if (lastStatus == BtrStatus.Success)
		/// 	{
		/// 		lastStatus = objBreath3DALC.GetGreater(ref objBreath3);
		/// 		if (lastStatus == BtrStatus.Success)
		/// 		{
		/// 			// RESERVED: The next record is greater; do something...
		/// 		}
		/// 		else
		/// 		{
		/// 			if (lastStatus == BtrStatus.DatabaseEOF)
		/// 			{
		/// 				// RESERVED: The end of the file was reached; do something...
		/// 			}
		/// 		}
		/// 	}
		/// 	else
		/// 	{
		/// 		// RESERVED: Could not find the Breath3 object; do something...
		/// 	}
		/// }
		/// ]]>
		/// </code>
		/// </note>
		/// </example>
		public BtrStatus GetGreaterOrEqual(ref Breath3 commonObject, short keyNumber = CommonConstants.KeyNumberPrimary)
		{
			// Finds the first record whose key is at or after the caller's key value.
			return ExecuteBtrieveGetOperation(BtrOpCode.StepMultiKeyGreaterOrEqual, ref commonObject, keyNumber);
		}
		#endregion

		#region public BtrStatus GetLast(ref Breath3 commonObject, short keyNumber = 0)
		/// <summary>
		/// Positions to the last record in the file for the specified key number.
		/// </summary>
		/// <param name="commonObject">The Breath3 object to look up.</param>
		/// <param name="keyNumber">Specifies whether the file should be accessed by a specific key specification.    A key number of -1 uses the "physical" record offset.</param>
		/// <example>
		/// <note type="implement">
		/// <para>Remember to utilize the C# "using" statement to insure that the component's destructor is called (freeing the Btrieve resources).</para>
		/// <code language="cs" title="C#">
		/// <![CDATA[
		/// using (Breath3 objBreath3 = new Breath3())
		/// using (Breath3DALC objBreath3DALC = new Breath3DALC())
		/// {
		/// 	BtrStatus lastStatus = BtrStatus.Success;
		/// 	objBreath3DALC.OpenFile("c:\DB\Breath3.DAT");
		/// 	objBreath3.Key = 0; // Set access to the primary record key.
		/// 	while (lastStatus == BtrStatus.Success)
		/// 	{
		/// 		lastStatus = objBreath3DALC.GetPrevious(ref objBreath3);
		/// 		// RESERVED: Do something...
		/// 	}
		/// }
		/// ]]>
		/// </code>
		/// </note>
		/// </example>
		public BtrStatus GetLast(ref Breath3 commonObject, short keyNumber = CommonConstants.KeyNumberPrimary)
		{
			// The caller's key values are not used to choose the record; the last record in order
			// for keyNumber is returned.
			return ExecuteBtrieveGetOperation(BtrOpCode.StepMultiKeyLast, ref commonObject, keyNumber);
		}
		#endregion

		#region public BtrStatus GetLess(ref Breath3 commonObject, short keyNumber = 0)
		/// <summary>
		/// Positions to the first record in the file less than the specified record.
		/// </summary>
		/// <param name="commonObject">The Breath3 object to look up.</param>
		/// <param name="keyNumber">Specifies whether the file should be accessed by a specific key specification.    A key number of -1 uses the "physical" record offset.</param>
		/// <example>
		/// <note type="implement">
		/// <para>Remember to utilize the C# "using" statement to insure that the component's destructor is called (freeing the Btrieve resources).</para>
		/// <code language="cs" title="C#">
		/// <![CDATA[
		/// using (Breath3 objBreath3 = new Breath3())
		/// using (Breath3DALC objBreath3DALC = new Breath3DALC())
		/// {
		/// 	BtrStatus lastStatus = BtrStatus.Success;
		/// 	objBreath3DALC.OpenFile("c:\DB\Breath3.DAT");
		/// 	objBreath3.Key = 0; // Set access to the primary record key.
		/// 	lastStatus = objBreath3DALC.GetEqual(ref objBreath3);
		/// 	if (lastStatus == BtrStatus.Success)
		/// 	{
		/// 		lastStatus = objBreath3DALC.GetLess(ref objBreath3);
		/// 		if (lastStatus == BtrStatus.Success)
		/// 		{
		/// 			// RESERVED: The next record is less; do something...
		/// 		}
		/// 		else
		/// 		{
		/// 			if (lastStatus == BtrStatus.DatabaseEOF)
		/// 			{
		/// 				// RESERVED: The end of the file was reached; do something...
		/// 			}
		/// 		}
		/// 	}
		/// 	else
		/// 	{
		/// 		// RESERVED: Could not find the Breath3 object; do something...
		/// 	}
		/// }
		/// ]]>
		/// </code>
		/// </note>
		/// </example>
		public BtrStatus GetLess(ref Breath3 commonObject, short keyNumber = CommonConstants.KeyNumberPrimary)
		{
			// Finds the last record whose key is strictly before the caller's key value.
			return ExecuteBtrieveGetOperation(BtrOpCode.StepMultiKeyLess, ref commonObject, keyNumber);
		}
		#endregion

		#region public BtrStatus GetLessOrEqual(ref Breath3 commonObject, short keyNumber = 0)
		/// <summary>
		/// Positions to the first record in the file less than or equal to the specified record.
		/// </summary>
		/// <param name="commonObject">The Breath3 object to look up.</param>
		/// <param name="keyNumber">Specifies whether the file should be accessed by a specific key specification.    A key number of -1 uses the "physical" record offset.</param>
		/// <example>
		/// <note type="implement">
		/// <para>Remember to utilize the C# "using" statement to insure that the component's destructor is called (freeing the Btrieve resources).</para>
		/// <code language="cs" title="C#">
		/// <![CDATA[
		/// using (Breath3 objBreath3 = new Breath3())
		/// using (Breath3DALC objBreath3DALC = new Breath3DALC())
		/// {
		/// 	BtrStatus lastStatus = BtrStatus.Success;
		/// 	objBreath3DALC.OpenFile("c:\DB\Breath3.DAT");
		/// 	objBreath3.Key = 0; // Set access to the primary record key.
		/// 	lastStatus = objBreath3DALC.GetLessOrEqual(ref objBreath3);
		/// 	if (lastStatus == BtrStatus.Success)
		/// 	{
		/// 		lastStatus = objBreath3DALC.GetLess(ref objBreath3);
		/// 		if (lastStatus == BtrStatus.Success)
		/// 		{
		/// 			// RESERVED: The next record is less; do something...
		/// 		}
		/// 		else
		/// 		{
		/// 			if (lastStatus == BtrStatus.DatabaseEOF)
		/// 			{
		/// 				// RESERVED: The end of the file was reached; do something...
		/// 			}
		/// 		}
		/// 	}
		/// 	else
		/// 	{
		/// 		// RESERVED: Could not find the Breath3 object; do something...
		/// 	}
		/// }
		/// ]]>
		/// </code>
		/// </note>
		/// </example>
		public BtrStatus GetLessOrEqual(ref Breath3 commonObject, short keyNumber = CommonConstants.KeyNumberPrimary)
		{
			// Finds the last record whose key is at or before the caller's key value.
			return ExecuteBtrieveGetOperation(BtrOpCode.StepMultiKeyLessOrEqual, ref commonObject, keyNumber);
		}
		#endregion

		#region public List<Breath3> GetList(Breath3 commonObject, short keyNumber)
		/// <summary>
		/// Gets a list of all Breath3 objects in the database that contain the values specified in the Breath3 object interface.
		/// </summary>
		/// <param name="commonObject">
		/// The Breath3 object whose values indicate the criteria on which to search upon.
		/// </param>
		/// <param name="keyNumber">
		/// <para>Specifies whether the file should be accessed by a specific key specification.</para>
		/// A key number of -1 uses the "physical" record offset.
		/// </param>
		/// <returns>A list of Breath3<para>See:</para><para>QuaveVik.Zalvero.Common.Objects.Breath3</para></returns>
		/// <remarks>
		/// <para>
		/// Upon successful completion of this methods the current position of the Btrieve 
		/// cursor is the last record in the result set.
		/// </para>
		/// </remarks>
		/// <example>
		/// <note type="implement">
		/// <para>
		/// Remember to utilize the C# "using" statement to
		/// insure that the component's destructor is called
		/// (freeing the Btrieve resources).
		/// </para>
		/// <para>Example:</para>
		/// <code language="cs" title="C#">
		/// <![CDATA[
		/// using (Breath3DALC objBreath3DALC = new Breath3DALC())
		/// using (Breath3 objBreath3 = new Breath3())
		/// {
		///     BtrStatus lastStatus = BtrStatus.Success;
		///     
		///     objBreath3DALC.OpenFile("c:\\DB\\Breath3.DAT");
		///     
		///     List<Breath3> breath3s =
		///         objBreath3DALC.GetList(objBreath3, -1);
		///     
		///     foreach (Breath3 breath3 in breath3s)
		///     {
		///         // Do something...
		///     }
		/// }
		/// ]]>
		/// </code>
		/// </note>
		/// </example>
		public List<Breath3> GetList (Breath3 commonObject, short keyNumber)
		{
			// Key numbers below the physical value are rejected at once. Other unsupported key
			// numbers are only caught by the default case below, once a first record has been
			// read. If no record is read, the method returns an empty list instead of throwing.
			if (keyNumber < CommonConstants.KeyNumberPhysical)
			{
				throw new ArgumentOutOfRangeException("keyNumber");
			}

			List<Breath3> objBreath3s = new List<Breath3>();

			bool itemMatches = true;

			// In physical order no search value is needed, so commonObject may be null on this
			// path; the null check applies only to keyed searches.
			if (keyNumber == CommonConstants.KeyNumberPhysical)
			{
				_btrStatus = _datFile.GetFirst();
			}
			else
			{
				if( commonObject == null )
				{
					throw new ArgumentNullException("commonObject");
				}
				else
				{
					// The search value for GetGreaterOrEqual is taken from the caller's record
					// buffer, so the buffer is loaded before the call.
					_datFile.Record.ValueRaw = commonObject.tRecBuffer;
					// Greater-or-equal starts at the first record whose key is at or after the
					// caller's value. Records sharing that key follow it in key order, and the
					// loop below stops at the first one that differs.
					_btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
				}
			}
			
			// The loop ends at the first non-success status, such as end of file, or once a
			// primary-key record stops matching. The file is left positioned where the loop
			// stopped.
			while( _btrStatus == BtrStatus.Success && itemMatches )
			{
				using (Breath3 objBreath3 = new Breath3())
				{
					// The raw buffer is copied first so the arrest number can be compared before
					// the record is added to the list.
					objBreath3.tRecBuffer = _datFile.Record.ValueRaw;

					switch (keyNumber)
					{
						// In physical order every record in the file is returned, with no
						// filtering.
						case CommonConstants.KeyNumberPhysical :
						{
							objBreath3s.Add( this.GetRecordData() );
							break;
						}
						case CommonConstants.KeyNumberPrimary :
						{
							// Arrest numbers are compared with surrounding blanks removed and
							// without regard to case. For example, " ab12 " from the file matches
							// "AB12" in the search object.
							if(objBreath3.ArrestNum.Trim().ToUpper() == commonObject.ArrestNum.Trim().ToUpper())
							{
								objBreath3s.Add( this.GetRecordData() );
							}
							else
							{
								// Because records arrive in primary-key order, the first
								// non-matching arrest number ends the search. That record is not
								// added to the list.
								itemMatches = false;
							}

							break;
						}
						default :
						{
							throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber.ToString() + "]");
						}
					}
				}

				// The step call must match the starting call: physical order uses GetNext with no
				// key, keyed order uses GetNext on the same key.
				if (keyNumber == CommonConstants.KeyNumberPhysical)
				{
					_btrStatus = _datFile.GetNext();
				}
				else
				{
					_btrStatus = _datFile.GetNext(keyNumber);
				}
			}
			// An empty list means the first read failed or the first record did not match; it is
			// not reported as an error.
			return objBreath3s;
		}
		#endregion

		#region public BtrStatus GetNext(ref Breath3 commonObject, short keyNumber = 0)
		/// <summary>
		/// Positions to the record in the file that will be returned by GetNext() for the specified key number.
		/// </summary>
		/// <param name="commonObject">The Breath3 object to look up.</param>
		/// <param name="keyNumber">Specifies whether the file should be accessed by a specific key specification.    A key number of -1 uses the "physical" record offset.</param>
		/// <example>
		/// <note type="implement">
		/// <para>Remember to utilize the C# "using" statement to insure that the component's destructor is called (freeing the Btrieve resources).</para>
		/// <code language="cs" title="C#">
		/// <![CDATA[
		/// using (Breath3 objBreath3 = new Breath3())
		/// using (Breath3DALC objBreath3DALC = new Breath3DALC())
		/// {
		/// 	BtrStatus lastStatus = BtrStatus.Success;
		/// 	objBreath3DALC.OpenFile("c:\DB\Breath3.DAT");
		/// 	objBreath3.Key = 0; // Set access to the primary record key.
		/// 	lastStatus = objBreath3DALC.GetNext(ref objBreath3);
		/// 	if (lastStatus == BtrStatus.Success)
		/// 	{
		/// 		// RESERVED: Found the Breath3 object; do something...
		/// 	}
		/// 	else
		/// 	{
		/// 		// RESERVED: Could not find the Breath3 object; do something...
		/// 	}
		/// }
		/// ]]>
		/// </code>
		/// </note>
		/// </example>
		public BtrStatus GetNext(ref Breath3 commonObject, short keyNumber = CommonConstants.KeyNumberPrimary)
		{
			// Moves from the current position in the order of keyNumber. A prior Get on the same
			// key sets where it starts.
			return ExecuteBtrieveGetOperation(BtrOpCode.StepMultiKeyNext, ref commonObject, keyNumber);
		}
		#endregion

		#region public BtrStatus GetPrevious(ref Breath3 commonObject, short keyNumber = 0)
		/// <summary>
		/// Positions to the record in the file that will be returned by GetPrevious() for the specified key number.
		/// </summary>
		/// <param name="commonObject">The Breath3 object to look up.</param>
		/// <param name="keyNumber">Specifies whether the file should be accessed by a specific key specification.    A key number of -1 uses the "physical" record offset.</param>
		/// <example>
		/// <note type="implement">
		/// <para>Remember to utilize the C# "using" statement to insure that the component's destructor is called (freeing the Btrieve resources).</para>
		/// <code language="cs" title="C#">
		/// <![CDATA[
		/// using (Breath3 objBreath3 = new Breath3())
		/// using (Breath3DALC objBreath3DALC = new Breath3DALC())
		/// {
		/// 	BtrStatus lastStatus = BtrStatus.Success;
		/// 	objBreath3DALC.OpenFile("c:\DB\Breath3.DAT");
		/// 	objBreath3.Key = 0; // Set access to the primary record key.
		/// 	lastStatus = objBreath3DALC.GetPrevious(ref objBreath3);
		/// 	if (lastStatus == BtrStatus.Success)
		/// 	{
		/// 		// RESERVED: Found the Breath3 object; do something...
		/// 	}
		/// 	else
		/// 	{
		/// 		// RESERVED: Could not find the Breath3 object; do something...
		/// 	}
		/// }
		/// ]]>
		/// </code>
		/// </note>
		/// </example>
		public BtrStatus GetPrevious(ref Breath3 commonObject, short keyNumber = CommonConstants.KeyNumberPrimary)
		{
			// Moves backward from the current position in the order of keyNumber.
			return ExecuteBtrieveGetOperation(BtrOpCode.StepMultiKeyPrevious, ref commonObject, keyNumber);
		}
		#endregion

		#region public BtrStatus GoToBookMark(ref Breath3 commonObject)
		/// <summary>
		/// <para>
		/// Retrieves the record at the bookmark position and modifies the associated 
		/// entity object fields to match the record data.
		/// </para>
		/// <para>
		/// Use <see cref="_BaseDALC.SetBookmark">SetBookmark</see> to save a bookmark 
		/// for the current record.
		/// </para>
		/// </summary>
		/// <param name="commonObject">The Breath3 object to look up.</param>
		/// <example>
		/// <note type="implement">
		/// <para>Remember to utilize the C# "using" statement to insure that the component's destructor is called (freeing the Btrieve resources).</para>
		/// <code language="cs" title="C#">
		/// <![CDATA[
		/// using (Breath3 objBreath3 = new Breath3())
		/// using (Breath3DALC objBreath3DALC = new Breath3DALC())
		/// {
		/// 	BtrStatus lastStatus = BtrStatus.Success;
		/// 	objBreath3DALC.OpenFile("c:\DB\Breath3.DAT");
		/// 	objBreath3.Key = 0; // Set access to the primary record key.
		/// 	lastStatus = objBreath3DALC.GetNext(ref objBreath3);
		/// 	if (lastStatus == BtrStatus.Success)
		/// 	{
		/// 		objBreath3DALC.SetBookmark(objBreath3.Key);
		/// 		while (lastStatus == BtrStatus.Success)
		/// 		{
		/// 			lastStatus = objBreath3DALC.GetPrevious(ref objBreath3);
		/// 			// RESERVED: Do something...
		/// 		}
		/// 		objBreath3DALC.GoToBookMark(ref objBreath3);
		/// 	}
		/// 	else
		/// 	{
		/// 		// RESERVED: Could not find the Breath3 object; do something...
		/// 	}
		/// }
		/// ]]>
		/// </code>
		/// </note>
		/// </example>
		public BtrStatus GoToBookMark(ref Breath3 commonObject)
		{
			// Without a saved bookmark the call fails with InvalidCursor, and the caller's object
			// is left unchanged rather than cleared.
			if (_datFile.BookmarkIsSet)
			{
				// GetDirect requires that you fill Record.Value or Record.ValueRaw.
				_btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);
				// On success the bookmarked record becomes the current position, so it can be
				// followed by GetNext, Update or Delete.
				if ( _btrStatus == BtrStatus.Success)
				{
					commonObject.tRecBuffer = _datFile.Record.ValueRaw;
				}
				else
				{
					// A failed jump clears the caller's object, as a failed Get does.
					commonObject.tClearRec();
				}

				return _btrStatus;
			}
			else
			{
				_btrStatus = BtrStatus.InvalidCursor;
				return _btrStatus;
			}
		}
		#endregion

		#region public BtrStatus StepFirst(ref Breath3 commonObject)
		/// <summary>Positions to the first record in the file in the physical table row insertion order.</summary>
		/// <param name="commonObject">The Breath3 object to look up.</param>
		/// <example>
		/// <note type="implement">
		/// <para>Remember to utilize the C# "using" statement to insure that the component's destructor is called (freeing the Btrieve resources).</para>
		/// <code language="cs" title="C#">
		/// <![CDATA[
		/// using (Breath3 objBreath3 = new Breath3())
		/// using (Breath3DALC objBreath3DALC = new Breath3DALC())
		/// {
		/// 	BtrStatus lastStatus = BtrStatus.Success;
		/// 	objBreath3DALC.OpenFile("c:\DB\Breath3.DAT");
		/// 	objBreath3.Key = 0; // Set access to the primary record key.
		/// 	while (lastStatus == BtrStatus.Success)
		/// 	{
		/// 		lastStatus = objBreath3DALC.StepNext(ref objBreath3);
		/// 		// RESERVED: Do something...
		/// 	}
		/// }
		/// ]]>
		/// </code>
		/// </note>
		/// </example>
		public BtrStatus StepFirst(ref Breath3 commonObject)
		{
			// Physical order does not depend on any key, so no key number is passed.
			return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject);
		}
		#endregion

		#region public BtrStatus StepLast(ref Breath3 commonObject)
		/// <summary>Positions to the last record in the file in the physical table row insertion order.</summary>
		/// <param name="commonObject">The Breath3 object to look up.</param>
		/// <example>
		/// <note type="implement">
		/// <para>Remember to utilize the C# "using" statement to insure that the component's destructor is called (freeing the Btrieve resources).</para>
		/// <code language="cs" title="C#">
		/// <![CDATA[
		/// using (Breath3 objBreath3 = new Breath3())
		/// using (Breath3DALC objBreath3DALC = new Breath3DALC())
		/// {
		/// 	BtrStatus lastStatus = BtrStatus.Success;
		/// 	objBreath3DALC.OpenFile("c:\DB\Breath3.DAT");
		/// 	objBreath3.Key = 0; // Set access to the primary record key.
		/// 	while (lastStatus == BtrStatus.Success)
		/// 	{
		/// 		lastStatus = objBreath3DALC.StepPrevious(ref objBreath3);
		/// 		// RESERVED: Do something...
		/// 	}
		/// }
		/// ]]>
		/// </code>
		/// </note>
		/// </example>
		public BtrStatus StepLast(ref Breath3 commonObject)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject);
		}
		#endregion

		#region public BtrStatus StepNext(ref Breath3 commonObject)
		/// <summary>
		/// Positions to the record in the file that will be returned by StepNext() in the physical table row insertion order.
		/// </summary>
		/// <param name="commonObject">The Breath3 object to look up.</param>
		/// <example>
		/// <note type="implement">
		/// <para>Remember to utilize the C# "using" statement to insure that the component's destructor is called (freeing the Btrieve resources).</para>
		/// <code language="cs" title="C#">
		/// <![CDATA[
		/// using (Breath3 objBreath3 = new Breath3())
		/// using (Breath3DALC objBreath3DALC = new Breath3DALC())
		/// {
		/// 	BtrStatus lastStatus = BtrStatus.Success;
		/// 	objBreath3DALC.OpenFile("c:\DB\Breath3.DAT");
		/// 	objBreath3.Key = 0; // Set access to the primary record key.
		/// 	lastStatus = objBreath3DALC.StepNext(ref objBreath3);
		/// 	if (lastStatus == BtrStatus.Success)
		/// 	{
		/// 		// RESERVED: Found the Breath3 object; do something...
		/// 	}
		/// 	else
		/// 	{
		/// 		// RESERVED: Could not find the Breath3 object; do something...
		/// 	}
		/// }
		/// ]]>
		/// </code>
		/// </note>
		/// </example>
		public BtrStatus StepNext(ref Breath3 commonObject)
		{
			// Moves from the current position in physical order; a prior Step or positioning call
			// sets where it starts.
			return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject);
		}
		#endregion

		#region public BtrStatus StepPrevious(ref Breath3 commonObject)
		/// <summary>
		/// Positions to the record in the file that will be returned by StepPrevious() in the physical table row insertion order.
		/// </summary>
		/// <param name="commonObject">The Breath3 object to look up.</param>
		/// <example>
		/// <note type="implement">
		/// <para>Remember to utilize the C# "using" statement to insure that the component's destructor is called (freeing the Btrieve resources).</para>
		/// <code language="cs" title="C#">
		/// <![CDATA[
		/// using (Breath3 objBreath3 = new Breath3())
		/// using (Breath3DALC objBreath3DALC = new Breath3DALC())
		/// {
		/// 	BtrStatus lastStatus = BtrStatus.Success;
		/// 	objBreath3DALC.OpenFile("c:\DB\Breath3.DAT");
		/// 	objBreath3.Key = 0; // Set access to the primary record key.
		/// 	lastStatus = objBreath3DALC.StepPrevious(ref objBreath3);
		/// 	if (lastStatus == BtrStatus.Success)
		/// 	{
		/// 		// RESERVED: Found the Breath3 object; do something...
		/// 	}
		/// 	else
		/// 	{
		/// 		// RESERVED: Could not find the Breath3 object; do something...
		/// 	}
		/// }
		/// ]]>
		/// </code>
		/// </note>
		/// </example>
		public BtrStatus StepPrevious(ref Breath3 commonObject)
		{
			// Moves backward from the current position in physical order.
			return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject);
		}
		#endregion

		#region private Breath3 GetRecordData()
		/// <summary>
		/// Return Breath3 from db file
		/// </summary>
		/// <returns></returns>
		private Breath3 GetRecordData()
		{
			Breath3 objBreath3 = new Breath3();
			objBreath3.tRecBuffer = _datFile.Record.ValueRaw;

			return objBreath3;
		}
		#endregion

		#region private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref Breath3 commonObject, short keyNumber = 0)
		
		/// <summary>
		/// Executes the btrieve get operation on a Breath3 object.
		/// </summary>
		/// <param name="operation">The btrieve op code.</param>
		/// <param name="commonObject">The Breath3 object to look up.</param>
		/// <param name="keyNumber">Specifies whether the file should be accessed by a specific key specification.    A key number of -1 uses the "physical" record offset.</param>
		private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref Breath3 commonObject, short keyNumber = CommonConstants.KeyNumberPrimary)
		{
			// The keyed operations take their search value from this buffer, so the caller's
			// record is loaded before the switch. The Step operations move by physical position
			// and ignore both the buffer contents and keyNumber.
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;

			// Each public Get or Step method maps to exactly one case here. Adding a new public
			// lookup requires a matching case.
			switch (operation)
			{
				case BtrOpCode.StepMultiKeyEqual:
				{
					_btrStatus = _datFile.GetEqual(keyNumber);
					break;
				}

				case BtrOpCode.StepMultiKeyFirst:
				{
					_btrStatus = _datFile.GetFirst(keyNumber);
					break;
				}

				case BtrOpCode.StepMultiKeyGreater:
				{
					_btrStatus = _datFile.GetGreater(keyNumber);
					break;
				}

				case BtrOpCode.StepMultiKeyGreaterOrEqual:
				{
					_btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
					break;
				}

				case BtrOpCode.StepMultiKeyLast:
				{
					_btrStatus = _datFile.GetLast(keyNumber);
					break;
				}

				case BtrOpCode.StepMultiKeyLess:
				{
					_btrStatus = _datFile.GetLess(keyNumber);
					break;
				}

				case BtrOpCode.StepMultiKeyLessOrEqual:
				{
					_btrStatus = _datFile.GetLessOrEqual(keyNumber);
					break;
				}

				case BtrOpCode.StepMultiKeyNext:
				{
					_btrStatus = _datFile.GetNext(keyNumber);
					break;
				}

				case BtrOpCode.StepMultiKeyPrevious:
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

			// On success the caller's object receives the record just read. On any failure, end of
			// file included, it is cleared, so stale data from an earlier read cannot look like a
			// result.
			if (_btrStatus == BtrStatus.Success)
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

		#region public bool Delete(Breath3 commonObject, short keyNumber = 0)
		/// <summary>
		/// Deletes the specified Breath3 object from the database.
		/// </summary>
		/// <param name="commonObject">The Breath3 object to delete.</param>
		/// <param name="keyNumber">Specifies whether the file should be accessed by a specific key specification.    A key number of -1 uses the "physical" record offset.</param>
		/// <returns>Returns true if the object was found and deleted, otherwise false.</returns>
		public bool Delete(Breath3 commonObject, short keyNumber = CommonConstants.KeyNumberPrimary)
		{
			// Exists positions the file on the matching record, and DeleteLast then removes that
			// positioned record. The lookup must come directly before the delete. The caller's
			// object is overwritten with the stored record, or cleared when nothing matches.
			if (Exists(ref commonObject, keyNumber))
			{
				_btrStatus = DeleteLast();
				if (_btrStatus == BtrStatus.Success)
				{
					return true;
				}

				// A false result does not say whether the record was missing or the delete failed;
				// _btrStatus holds the last status for telling them apart.
				return false;
			}

			return false;
		}
		#endregion

		#region public BtrStatus Insert(ref Breath3 commonObject)
		/// <summary>
		/// Inserts the specified Breath3 object into the database.
		/// </summary>
		/// <param name="commonObject">The Breath3 object to insert.</param>
		public BtrStatus Insert(ref Breath3 commonObject)
		{
			// The insert writes whatever the buffer holds, so every field, key fields included,
			// must be set on the object beforehand.
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			_btrStatus = _datFile.InsertRecord();
			if (_btrStatus == BtrStatus.Success)
			{
				// The buffer is copied back so the caller sees the record as the file returned it
				// after the insert. On failure the object is left as the caller supplied it.
				commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			}

			return _btrStatus;
		}
		#endregion

		#region public bool InsertOrUpdate(Breath3 commonObject, short keyNumber = 0)
		/// <summary>
		/// Updates the specified Breath3 object if it exists, otherwise inserts it.
		/// </summary>
		/// <param name="commonObject">The Breath3 object to save.</param>
		/// <param name="keyNumber">Specifies whether the file should be accessed by a specific key specification.    A key number of -1 uses the "physical" record offset.</param>
		/// <returns>Returns true if the object was saved, otherwise false.</returns>
		public bool InsertOrUpdate(Breath3 commonObject, short keyNumber = CommonConstants.KeyNumberPrimary)
		{
			// The caller's data is copied first because Exists overwrites commonObject with the
			// stored record, or clears it when nothing is found. Without the copy, Update or
			// Insert would write the looked-up or cleared record instead of the caller's values.
			Breath3 objBreath3 = new Breath3();
			objBreath3.tRecBuffer = commonObject.tRecBuffer;

			// Besides testing for the record, a successful lookup leaves the file positioned on
			// it, which the Update below depends on.
			if (Exists(ref commonObject, keyNumber))
			{
				// Writes the caller's saved copy over the record found by Exists.
				return (Update(ref objBreath3) == BtrStatus.Success);
			}

			// Insert runs whenever the lookup failed for any reason, not only when the key is
			// absent.
			return (Insert(ref objBreath3) == BtrStatus.Success);
		}
		#endregion

		#region public BtrStatus SaveAndLockMulti(Breath3 commonObject, short keyNumber = 0)
		/// <summary>
		/// Saves the specified Breath3 object and places a multiple record lock on an inserted record.
		/// </summary>
		/// <param name="commonObject">The Breath3 object to save.</param>
		/// <param name="keyNumber">Specifies whether the file should be accessed by a specific key specification.    A key number of -1 uses the "physical" record offset.</param>
		public BtrStatus SaveAndLockMulti(Breath3 commonObject, short keyNumber = CommonConstants.KeyNumberPrimary)
		{
			// Delegates to Save with a multiple-record lock, which is applied only when Save takes
			// the insert path.
			return Save(commonObject, keyNumber, BtrOpCode.LockMultipleNoWait);
		}
		#endregion

		#region public BtrStatus SaveAndLockSingle(Breath3 commonObject, short keyNumber = 0)
		/// <summary>
		/// Saves the specified Breath3 object and places a single record lock on an inserted record.
		/// </summary>
		/// <param name="commonObject">The Breath3 object to save.</param>
		/// <param name="keyNumber">Specifies whether the file should be accessed by a specific key specification.    A key number of -1 uses the "physical" record offset.</param>
		public BtrStatus SaveAndLockSingle(Breath3 commonObject, short keyNumber = CommonConstants.KeyNumberPrimary)
		{
			// Delegates to Save with a single-record lock, which is applied only when Save takes
			// the insert path.
			return Save(commonObject, keyNumber, BtrOpCode.LockSingleNoWait);
		}
		#endregion

		#region public BtrStatus Update(ref Breath3 commonObject)
		/// <summary>
		/// Updates the current record with the specified Breath3 object.
		/// </summary>
		/// <param name="commonObject">The Breath3 object to update.</param>
		public BtrStatus Update(ref Breath3 commonObject)
		{
			// Update works on the current position, so a Get or Step must have positioned the file
			// on this record first.
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			// The caller's object is refreshed only on success. On failure it keeps the values the
			// caller tried to write.
			_btrStatus = _datFile.UpdateRecord(-1);
			if (_btrStatus == BtrStatus.Success)
			{
				commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			}

			return _btrStatus;
		}
		#endregion

		#region private BtrStatus Save(Breath3 commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.None)
		/// <summary>
		/// Updates the current record when the last operation succeeded, otherwise inserts the record and applies the requested lock.
		/// </summary>
		/// <param name="commonObject">The Breath3 object to save.</param>
		/// <param name="keyNumber">Specifies whether the file should be accessed by a specific key specification.    A key number of -1 uses the "physical" record offset.</param>
		/// <param name="lockType">The lock to place on an inserted record.</param>
		private BtrStatus Save(Breath3 commonObject, short keyNumber = CommonConstants.KeyNumberPrimary, BtrOpCode lockType = BtrOpCode.None)
		{
			// Only the three lock choices are accepted; any other op code is rejected before the
			// file is touched.
			if (lockType != BtrOpCode.None && lockType != BtrOpCode.LockSingleNoWait && lockType != BtrOpCode.LockMultipleNoWait)
			{
				throw new ArgumentOutOfRangeException("lockType");
			}

			// Both the update and the insert branch write from this buffer, so it is loaded before
			// the branch is chosen.
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;

			// The choice between update and insert rests on the status left by whatever ran before
			// this call, not on a lookup made here. After a successful Get or Step on this record
			// the file is positioned on it, and this becomes an update. After a failed lookup (for
			// example a not-found GetEqual) it becomes an insert. A caller must therefore run the
			// lookup immediately before Save, with no other operation on this instance in between.
			if (_btrStatus == BtrStatus.Success)
			{
				// Update works on the record the file is currently positioned on, so the data is
				// written over the record found by the preceding lookup.
				_btrStatus = _datFile.UpdateRecord(-1);
			}
			else
			{
				// A lock is applied only on this insert path; an updated record is saved without
				// any new lock being requested.
				_btrStatus = _datFile.InsertRecord();
				if (_btrStatus == BtrStatus.Success)
				{
					// When a lock is placed, the status returned from Save is the lock's status,
					// not the insert's. A RecordLockedException from the lock method propagates
					// even though the insert has already been committed.
					switch (lockType)
					{
						case BtrOpCode.LockSingleNoWait:
						{
							LockSingleRecord(ref commonObject, keyNumber);
							break;
						}

						case BtrOpCode.LockMultipleNoWait:
						{
							LockMultiRecord(ref commonObject, keyNumber);
							break;
						}
					}
				}
			}

			return _btrStatus;
		}
		#endregion

		#region public bool LockMultiRecord(ref Breath3 commonObject, short keyNumber)
		/// <summary>
		/// Places a multiple record lock on the specified Breath3 object.
		/// </summary>
		/// <param name="commonObject">The Breath3 object to lock.</param>
		/// <param name="keyNumber">Specifies whether the file should be accessed by a specific key specification.    A key number of -1 uses the "physical" record offset.</param>
		/// <exception cref="RecordLockedException">The record or file is in use.</exception>
		public bool LockMultiRecord(ref Breath3 commonObject, short keyNumber)
		{
			// The lock call locates the record from this buffer.
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			_btrStatus = _datFile.LockMultiRecord(keyNumber);
			// The buffer is copied back whatever the status, so the caller's object always holds
			// what the file returned from the lock attempt.
			commonObject.tRecBuffer = _datFile.Record.ValueRaw;

			// A record or file held by another user is reported by exception rather than by a
			// false result. False is returned for any other failure.
			if (RecordWasLocked)
			{
				throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
			}

			return (_btrStatus == BtrStatus.Success);
		}
		#endregion

		#region public bool LockSingleRecord(ref Breath3 commonObject, short keyNumber)
		/// <summary>
		/// Places a single record lock on the specified Breath3 object.
		/// </summary>
		/// <param name="commonObject">The Breath3 object to lock.</param>
		/// <param name="keyNumber">Specifies whether the file should be accessed by a specific key specification.    A key number of -1 uses the "physical" record offset.</param>
		/// <exception cref="RecordLockedException">The record or file is in use.</exception>
		public bool LockSingleRecord(ref Breath3 commonObject, short keyNumber)
		{
			// Same sequence as LockMultiRecord, but requests a single-record lock.
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			_btrStatus = _datFile.LockSingleRecord(keyNumber);
			commonObject.tRecBuffer = _datFile.Record.ValueRaw;

			if (RecordWasLocked)
			{
				throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
			}

			return (_btrStatus == BtrStatus.Success);
		}
		#endregion

	}
}
