/*
 * Reads and writes Issue records in one data file through the `_datFile` object inherited from
 * `_BaseDALC`. Each record travels as the raw buffer held in `Issue.tRecBuffer`. A caller first
 * opens the file, through the full constructor or `OpenFile`, and then positions and reads with
 * the Get, Step and bookmark methods; most of these go through `ExecuteBtrieveGetOperation`, which
 * copies the search buffer in and the found record back out. Every operation stores its result in
 * the shared `_btrStatus` field, and `Save` reads that stored value to choose between update and
 * insert, so the order of calls matters. `GetList` walks one index from a starting key and
 * collects the run of records whose key fields match the search object.
 */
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
	/// Data access for `Issue` records; every public method reports or stores its outcome in
	/// `_btrStatus`, so the last status always reflects the most recent file call made through this
	/// instance.
	/// </summary>
	public class IssueDALC : _BaseDALC
	{
		/// <summary>
		/// Opens the file at once and turns the open status into exceptions, so a constructed
		/// instance is either usable or never returned.
		/// </summary>
		public IssueDALC(string datFileName, string userId = " ", bool enableTimestamp = true, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, string systemId = " ")
		{
			OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);
			// Only two statuses are accepted here: a missing file becomes `FileNotFoundException`,
			// success returns, and every other status falls through to the `IOException` below.
			switch (this._btrStatus)
			{
				case BtrStatus.FileNotFound:
					{
						throw new FileNotFoundException("Could not find DAT file.", datFileName);
					}

				case BtrStatus.NoError:
					{
						return;
					}
			}
			// The message includes the status name so the failing open can be told apart from a
			// missing file, which was handled above.
			throw new IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + this._btrStatus.ToString() + "'");
		}
		/// <summary>
		/// Leaves `_datFile` unopened; `OpenFile` must succeed before any read, write or lock
		/// method is called, since they all use the record of `_datFile`.
		/// </summary>
		public IssueDALC()
		{
		}

		/// <summary>
		/// this function opens the DAT file if found, returns the last known status
		/// </summary>
		public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, bool enableTimestamp = true, string userId = " ", string systemId = " ")
		{
			// The fixed numeric arguments are passed to the base open unchanged for every `Issue`
			// file; the resulting status is kept in `_btrStatus` as well as returned, so later
			// calls such as `Save` see it.
			this._btrStatus = base.OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId, 129, 137, 153, -1, 141, 149, 157, -1);
			return this._btrStatus;
		}

		/// <summary>
		/// Same as `Get`, so it also overwrites `commonObject` with the found record, or clears it
		/// when no match exists, and leaves the file positioned on the match.
		/// </summary>
		public bool Exists(ref Issue commonObject, short keyNumber = 0)
		{
			return this.Get(ref commonObject, keyNumber);
		}

		/// <summary>
		/// this function returns boolean true/false for key match (EqualTo) 
		/// </summary>
		public bool Get(ref Issue commonObject, short keyNumber = 0)
		{
			// Any status other than `NoError` gives false, so "not found" and a real file error
			// look the same here; check `_btrStatus` to tell them apart.
			return (this.GetEqual(ref commonObject, keyNumber) == BtrStatus.NoError);
		}

		/// <summary>
		/// this function gets a record with a matching key value (EqualTo).
		/// </summary>
		public BtrStatus GetEqual(ref Issue commonObject, short keyNumber = 0)
		{
			// The key fields already set in `commonObject` form the search value for the chosen
			// index `keyNumber`.
			return this.ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
		}

		/// <summary>
		/// this funciton gets the first record in the file.
		/// </summary>
		public BtrStatus GetFirst(ref Issue commonObject, short keyNumber = 0)
		{
			return this.ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
		}

		/// <summary>
		/// this function gets record with matching key value (Greater Than).
		/// </summary>
		public BtrStatus GetGreater(ref Issue commonObject, short keyNumber = 0)
		{
			return this.ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
		}

		/// <summary>
		/// this function gets a record with a matching key value (Greater Than or Equal To).
		/// </summary>
		public BtrStatus GetGreaterOrEqual(ref Issue commonObject, short keyNumber = 0)
		{
			return this.ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
		}

		/// <summary>
		/// this function gets the last record in the file.
		/// </summary>
		public BtrStatus GetLast(ref Issue commonObject, short keyNumber = 0)
		{
			return this.ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
		}

		/// <summary>
		/// this function gets record with matching key value (Less Than).
		/// </summary>
		public BtrStatus GetLess(ref Issue commonObject, short keyNumber = 0)
		{
			return this.ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
		}

		/// <summary>
		/// this function gets record with matching key value (Less Than or Equal To).
		/// </summary>
		public BtrStatus GetLessOrEqual(ref Issue commonObject, short keyNumber = 0)
		{
			return this.ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
		}

		/// <summary>
		/// this function retrieves a collection of records using key match (EqualTo).
		/// </summary>
		public List<Issue> GetList(Issue commonObject, short keyNumber)
		{
			// Values below -1 are rejected up front, while values above 22 are rejected only
			// inside the loop, so an unknown key number with no record at or after the start
			// position returns an empty list without throwing.
			if (keyNumber < -1)
			{
				throw new ArgumentOutOfRangeException("keyNumber");
			}
			List<Issue> _Issues = new List<Issue>();
			bool keepGoing = true;
			if (keyNumber == -1)
			{
				// Full scan: positions on the first record of index 0; an empty file gives a
				// non-`NoError` status and therefore an empty list.
				this._btrStatus = this._datFile.GetFirst(0);
			}
			else
			{
				if (commonObject == null)
				{
					throw new ArgumentNullException("commonObject");
				}
				// The search object's buffer is loaded into the record so `GetGreaterOrEqual` uses
				// its key fields as the starting point.
				this._datFile.Record.ValueRaw = commonObject.tRecBuffer;
				this._btrStatus = this._datFile.GetGreaterOrEqual(keyNumber);
			}
			// Stops on the first read error (for example past the last record) or once a record no
			// longer matches; records are never skipped, so the scan ends at the first mismatch.
			while ((this._btrStatus == BtrStatus.NoError) && keepGoing)
			{
				// `_issue` is a disposable view of the current record, used only for comparison;
				// the record actually added is a separate copy from `GetRecordData`, so disposing
				// `_issue` does not affect the list.
				using (Issue _issue = new Issue())
				{
					_issue.tRecBuffer = this._datFile.Record.ValueRaw;
					// Every case compares fields after `Trim` and `ToUpper`, so " ab" and "AB"
					// match; the first field named in each case must match or the scan ends, and
					// each later field acts as a filter only when the search value is non-blank.
					switch (keyNumber)
					{
						case -1:

							_Issues.Add(this.GetRecordData());
							break;

						case 0:
							// Index 0 matches on `IssueID` alone.
							if (_issue.IssueID.Trim().ToUpper() == commonObject.IssueID.Trim().ToUpper())
							{
								_Issues.Add(this.GetRecordData());
								break;
							}
							keepGoing = false;
							break;

						case 1:
							// Example for index 1: search `CustomerID` "C1", `TypeCode` "",
							// `ModifiedDate` "" collects every following record for C1; with
							// `TypeCode` "A" the scan stops at the first C1 record whose type is
							// not A, even if later C1 records have type A.
							if (_issue.CustomerID.Trim().ToUpper() == commonObject.CustomerID.Trim().ToUpper())
							{
								// A blank search `TypeCode` acts as a wildcard because
								// `IsNullOrEmpty` is tested on the trimmed value; only a
								// non-blank, different value ends the scan.
								if ((_issue.TypeCode.Trim().ToUpper() != commonObject.TypeCode.Trim().ToUpper()) && !string.IsNullOrEmpty(commonObject.TypeCode.Trim()))
								{
									keepGoing = false;
								}
								else if ((_issue.ModifiedDate.Trim().ToUpper() != commonObject.ModifiedDate.Trim().ToUpper()) && !string.IsNullOrEmpty(commonObject.ModifiedDate.Trim()))
								{
									keepGoing = false;
								}
								else
								{
									_Issues.Add(this.GetRecordData());
								}
								break;
							}
							keepGoing = false;
							break;

						case 2:
							// Index 2 is led by `CustomerID`, with `LastStatusCode` then
							// `ModifiedDate` as optional filters.
							if (_issue.CustomerID.Trim().ToUpper() == commonObject.CustomerID.Trim().ToUpper())
							{
								if ((_issue.LastStatusCode.Trim().ToUpper() != commonObject.LastStatusCode.Trim().ToUpper()) && !string.IsNullOrEmpty(commonObject.LastStatusCode.Trim()))
								{
									keepGoing = false;
								}
								else if ((_issue.ModifiedDate.Trim().ToUpper() != commonObject.ModifiedDate.Trim().ToUpper()) && !string.IsNullOrEmpty(commonObject.ModifiedDate.Trim()))
								{
									keepGoing = false;
								}
								else
								{
									_Issues.Add(this.GetRecordData());
								}
								break;
							}
							keepGoing = false;
							break;

						case 3:
							// Index 3: `CustomerID` must match, and `ModifiedDate` filters only
							// when given.
							if (_issue.CustomerID.Trim().ToUpper() == commonObject.CustomerID.Trim().ToUpper())
							{
								if ((_issue.ModifiedDate.Trim().ToUpper() != commonObject.ModifiedDate.Trim().ToUpper()) && !string.IsNullOrEmpty(commonObject.ModifiedDate.Trim()))
								{
									keepGoing = false;
								}
								else
								{
									_Issues.Add(this.GetRecordData());
								}
								break;
							}
							keepGoing = false;
							break;

						case 4:
							// Index 4 is led by `LastStatusCode` rather than the customer, with
							// `ModifiedDate` as the optional filter.
							if (_issue.LastStatusCode.Trim().ToUpper() == commonObject.LastStatusCode.Trim().ToUpper())
							{
								if ((_issue.ModifiedDate.Trim().ToUpper() != commonObject.ModifiedDate.Trim().ToUpper()) && !string.IsNullOrEmpty(commonObject.ModifiedDate.Trim()))
								{
									keepGoing = false;
								}
								else
								{
									_Issues.Add(this.GetRecordData());
								}
								break;
							}
							keepGoing = false;
							break;

						case 5:
							// Index 5 compares `ModifiedDate` only, with no optional fields.
							if (_issue.ModifiedDate.Trim().ToUpper() == commonObject.ModifiedDate.Trim().ToUpper())
							{
								_Issues.Add(this.GetRecordData());
								break;
							}
							keepGoing = false;
							break;

						case 6:
							// Index 6: `CustomerID` must match; `UrgencyCode` and then
							// `ModifiedDate` filter when non-blank.
							if (_issue.CustomerID.Trim().ToUpper() == commonObject.CustomerID.Trim().ToUpper())
							{
								if ((_issue.UrgencyCode.Trim().ToUpper() != commonObject.UrgencyCode.Trim().ToUpper()) && !string.IsNullOrEmpty(commonObject.UrgencyCode.Trim()))
								{
									keepGoing = false;
								}
								else if ((_issue.ModifiedDate.Trim().ToUpper() != commonObject.ModifiedDate.Trim().ToUpper()) && !string.IsNullOrEmpty(commonObject.ModifiedDate.Trim()))
								{
									keepGoing = false;
								}
								else
								{
									_Issues.Add(this.GetRecordData());
								}
								break;
							}
							keepGoing = false;
							break;

						case 7:
							// Index 7: `CustomerID` must match; `TypeCode`, `UrgencyCode` and
							// `ModifiedDate` are tested in that order, and the first non-blank
							// mismatch stops the scan.
							if (_issue.CustomerID.Trim().ToUpper() == commonObject.CustomerID.Trim().ToUpper())
							{
								if ((_issue.TypeCode.Trim().ToUpper() != commonObject.TypeCode.Trim().ToUpper()) && !string.IsNullOrEmpty(commonObject.TypeCode.Trim()))
								{
									keepGoing = false;
								}
								else if ((_issue.UrgencyCode.Trim().ToUpper() != commonObject.UrgencyCode.Trim().ToUpper()) && !string.IsNullOrEmpty(commonObject.UrgencyCode.Trim()))
								{
									keepGoing = false;
								}
								else if ((_issue.ModifiedDate.Trim().ToUpper() != commonObject.ModifiedDate.Trim().ToUpper()) && !string.IsNullOrEmpty(commonObject.ModifiedDate.Trim()))
								{
									keepGoing = false;

								}
								else
								{
									_Issues.Add(this.GetRecordData());
								}
								break;
							}
							keepGoing = false;
							break;

						case 8:
							// Index 8: `CustomerID` must match, then `LastStatusCode`, `TypeCode`
							// and `ModifiedDate` as optional filters.
							if (_issue.CustomerID.Trim().ToUpper() == commonObject.CustomerID.Trim().ToUpper())
							{
								if ((_issue.LastStatusCode.Trim().ToUpper() != commonObject.LastStatusCode.Trim().ToUpper()) && !string.IsNullOrEmpty(commonObject.LastStatusCode.Trim()))
								{
									keepGoing = false;
								}
								else if ((_issue.TypeCode.Trim().ToUpper() != commonObject.TypeCode.Trim().ToUpper()) && !string.IsNullOrEmpty(commonObject.TypeCode.Trim()))
								{
									keepGoing = false;
								}
								else if ((_issue.ModifiedDate.Trim().ToUpper() != commonObject.ModifiedDate.Trim().ToUpper()) && !string.IsNullOrEmpty(commonObject.ModifiedDate.Trim()))
								{
									keepGoing = false;
								}
								else
								{
									_Issues.Add(this.GetRecordData());
								}
								break;
							}
							keepGoing = false;
							break;

						case 9:
							// Index 9: `CustomerID` must match, then `LastStatusCode`,
							// `UrgencyCode` and `ModifiedDate` as optional filters.
							if (_issue.CustomerID.Trim().ToUpper() == commonObject.CustomerID.Trim().ToUpper())
							{
								if ((_issue.LastStatusCode.Trim().ToUpper() != commonObject.LastStatusCode.Trim().ToUpper()) && !string.IsNullOrEmpty(commonObject.LastStatusCode.Trim()))
								{
									keepGoing = false;
								}
								else if ((_issue.UrgencyCode.Trim().ToUpper() != commonObject.UrgencyCode.Trim().ToUpper()) && !string.IsNullOrEmpty(commonObject.UrgencyCode.Trim()))
								{
									keepGoing = false;

								}
								else if ((_issue.ModifiedDate.Trim().ToUpper() != commonObject.ModifiedDate.Trim().ToUpper()) && !string.IsNullOrEmpty(commonObject.ModifiedDate.Trim()))
								{
									keepGoing = false;
								}
								else
								{
									_Issues.Add(this.GetRecordData());
								}
								break;
							}
							keepGoing = false;
							break;

						case 10:
							// Index 10 carries the most optional fields: `LastStatusCode`,
							// `UrgencyCode`, `TypeCode` and `ModifiedDate` after a matching
							// `CustomerID`.
							if (_issue.CustomerID.Trim().ToUpper() == commonObject.CustomerID.Trim().ToUpper())
							{
								if ((_issue.LastStatusCode.Trim().ToUpper() != commonObject.LastStatusCode.Trim().ToUpper()) && !string.IsNullOrEmpty(commonObject.LastStatusCode.Trim()))
								{
									keepGoing = false;
								}
								else if ((_issue.UrgencyCode.Trim().ToUpper() != commonObject.UrgencyCode.Trim().ToUpper()) && !string.IsNullOrEmpty(commonObject.UrgencyCode.Trim()))
								{
									keepGoing = false;
								}
								else if ((_issue.TypeCode.Trim().ToUpper() != commonObject.TypeCode.Trim().ToUpper()) && !string.IsNullOrEmpty(commonObject.TypeCode.Trim()))
								{
									keepGoing = false;
								}
								else if ((_issue.ModifiedDate.Trim().ToUpper() != commonObject.ModifiedDate.Trim().ToUpper()) && !string.IsNullOrEmpty(commonObject.ModifiedDate.Trim()))
								{
									keepGoing = false;
								}
								else
								{
									_Issues.Add(this.GetRecordData());
								}
								break;
							}
							keepGoing = false;
							break;

						case 11:
							// Index 11 is led by `TypeCode`, with `ModifiedDate` optional.
							if (_issue.TypeCode.Trim().ToUpper() == commonObject.TypeCode.Trim().ToUpper())
							{
								if ((_issue.ModifiedDate.Trim().ToUpper() != commonObject.ModifiedDate.Trim().ToUpper()) && !string.IsNullOrEmpty(commonObject.ModifiedDate.Trim()))
								{
									keepGoing = false;

								}
								else
								{
									_Issues.Add(this.GetRecordData());
								}
								break;
							}
							keepGoing = false;
							break;

						case 12:
							// Index 12 is led by `UrgencyCode`, with `ModifiedDate` optional.
							if (_issue.UrgencyCode.Trim().ToUpper() == commonObject.UrgencyCode.Trim().ToUpper())
							{
								if ((_issue.ModifiedDate.Trim().ToUpper() != commonObject.ModifiedDate.Trim().ToUpper()) && !string.IsNullOrEmpty(commonObject.ModifiedDate.Trim()))
								{
									keepGoing = false;
								}
								else
								{
									_Issues.Add(this.GetRecordData());
								}
								break;
							}
							keepGoing = false;
							break;

						case 13:
							// Index 13: `TypeCode` must match, then `UrgencyCode` and
							// `ModifiedDate` when given.
							if (_issue.TypeCode.Trim().ToUpper() == commonObject.TypeCode.Trim().ToUpper())
							{
								if ((_issue.UrgencyCode.Trim().ToUpper() != commonObject.UrgencyCode.Trim().ToUpper()) && !string.IsNullOrEmpty(commonObject.UrgencyCode.Trim()))
								{
									keepGoing = false;
								}
								else if ((_issue.ModifiedDate.Trim().ToUpper() != commonObject.ModifiedDate.Trim().ToUpper()) && !string.IsNullOrEmpty(commonObject.ModifiedDate.Trim()))
								{
									keepGoing = false;
								}
								else
								{
									_Issues.Add(this.GetRecordData());
								}
								break;
							}
							keepGoing = false;
							break;

						case 14:
							// Index 14: `LastStatusCode` must match, then `TypeCode` and
							// `ModifiedDate` when given.
							if (_issue.LastStatusCode.Trim().ToUpper() == commonObject.LastStatusCode.Trim().ToUpper())
							{
								if ((_issue.TypeCode.Trim().ToUpper() != commonObject.TypeCode.Trim().ToUpper()) && !string.IsNullOrEmpty(commonObject.TypeCode.Trim()))
								{
									keepGoing = false;
								}
								else if ((_issue.ModifiedDate.Trim().ToUpper() != commonObject.ModifiedDate.Trim().ToUpper()) && !string.IsNullOrEmpty(commonObject.ModifiedDate.Trim()))
								{
									keepGoing = false;
								}
								else
								{
									_Issues.Add(this.GetRecordData());
								}
								break;
							}
							keepGoing = false;
							break;

						case 15:
							// Index 15: `LastStatusCode` must match, then `UrgencyCode` and
							// `ModifiedDate` when given.
							if (_issue.LastStatusCode.Trim().ToUpper() == commonObject.LastStatusCode.Trim().ToUpper())
							{
								if ((_issue.UrgencyCode.Trim().ToUpper() != commonObject.UrgencyCode.Trim().ToUpper()) && !string.IsNullOrEmpty(commonObject.UrgencyCode.Trim()))
								{
									keepGoing = false;
								}
								else if ((_issue.ModifiedDate.Trim().ToUpper() != commonObject.ModifiedDate.Trim().ToUpper()) && !string.IsNullOrEmpty(commonObject.ModifiedDate.Trim()))
								{
									keepGoing = false;
								}
								else
								{
									_Issues.Add(this.GetRecordData());
								}
								break;
							}
							keepGoing = false;
							break;

						case 16:
							// Index 16: `LastStatusCode` must match, then `UrgencyCode`,
							// `TypeCode` and `ModifiedDate` when given.
							if (_issue.LastStatusCode.Trim().ToUpper() == commonObject.LastStatusCode.Trim().ToUpper())
							{
								if ((_issue.UrgencyCode.Trim().ToUpper() != commonObject.UrgencyCode.Trim().ToUpper()) && !string.IsNullOrEmpty(commonObject.UrgencyCode.Trim()))
								{
									keepGoing = false;
								}
								else if ((_issue.TypeCode.Trim().ToUpper() != commonObject.TypeCode.Trim().ToUpper()) && !string.IsNullOrEmpty(commonObject.TypeCode.Trim()))
								{
									keepGoing = false;
								}
								else if ((_issue.ModifiedDate.Trim().ToUpper() != commonObject.ModifiedDate.Trim().ToUpper()) && !string.IsNullOrEmpty(commonObject.ModifiedDate.Trim()))
								{
									keepGoing = false;

								}
								else
								{
									_Issues.Add(this.GetRecordData());
								}
								break;
							}
							keepGoing = false;
							break;

						case 17:
							// Index 17 matches on `KBItemID` alone.
							if (_issue.KBItemID.Trim().ToUpper() == commonObject.KBItemID.Trim().ToUpper())
							{
								_Issues.Add(this.GetRecordData());
								break;
							}
							keepGoing = false;
							break;

						case 18:
							// Index 18 matches on `CreatedID` alone.
							if (_issue.CreatedID.Trim().ToUpper() == commonObject.CreatedID.Trim().ToUpper())
							{
								_Issues.Add(this.GetRecordData());
								break;
							}
							keepGoing = false;
							break;

						case 19:
							// Index 19: `CreatedID` must match, then `LastStatusCode` and
							// `CreatedDate` when given.
							if (_issue.CreatedID.Trim().ToUpper() == commonObject.CreatedID.Trim().ToUpper())
							{
								if ((_issue.LastStatusCode.Trim().ToUpper() != commonObject.LastStatusCode.Trim().ToUpper()) && !string.IsNullOrEmpty(commonObject.LastStatusCode.Trim()))
								{
									keepGoing = false;
								}
								else if ((_issue.CreatedDate.Trim().ToUpper() != commonObject.CreatedDate.Trim().ToUpper()) && !string.IsNullOrEmpty(commonObject.CreatedDate.Trim()))
								{
									keepGoing = false;
								}
								else
								{
									_Issues.Add(this.GetRecordData());
								}
								break;
							}
							keepGoing = false;
							break;

						case 20:
							// Index 20 is led by `CreatedDate`, with `CreatedTime` and `IssueID`
							// as optional filters.
							if (_issue.CreatedDate.Trim().ToUpper() == commonObject.CreatedDate.Trim().ToUpper())
							{
								if ((_issue.CreatedTime.Trim().ToUpper() != commonObject.CreatedTime.Trim().ToUpper()) && !string.IsNullOrEmpty(commonObject.CreatedTime.Trim()))
								{
									keepGoing = false;

								}
								else if ((_issue.IssueID.Trim().ToUpper() != commonObject.IssueID.Trim().ToUpper()) && !string.IsNullOrEmpty(commonObject.IssueID.Trim()))
								{
									keepGoing = false;
								}
								else
								{
									_Issues.Add(this.GetRecordData());
								}
								break;
							}
							keepGoing = false;
							break;
						case 21:
							// Index 21 mirrors index 20 using `ModifiedDate` and `ModifiedTime`.
							if (_issue.ModifiedDate.Trim().ToUpper() == commonObject.ModifiedDate.Trim().ToUpper())
							{
								if ((_issue.ModifiedTime.Trim().ToUpper() != commonObject.ModifiedTime.Trim().ToUpper()) && !string.IsNullOrEmpty(commonObject.ModifiedTime.Trim()))
								{
									keepGoing = false;

								}
								else if ((_issue.IssueID.Trim().ToUpper() != commonObject.IssueID.Trim().ToUpper()) && !string.IsNullOrEmpty(commonObject.IssueID.Trim()))
								{
									keepGoing = false;
								}
								else
								{
									_Issues.Add(this.GetRecordData());
								}
								break;
							}
							keepGoing = false;
							break;

						case 22:
							// Index 22 is led by `NFReqID`, with `IssueID` optional.
							if (_issue.NFReqID.Trim().ToUpper() == commonObject.NFReqID.Trim().ToUpper())
							{
								if ((_issue.IssueID.Trim().ToUpper() != commonObject.IssueID.Trim().ToUpper()) && !string.IsNullOrEmpty(commonObject.IssueID.Trim()))
								{
									keepGoing = false;
								}
								else
								{
									_Issues.Add(this.GetRecordData());
								}
								break;
							}
							keepGoing = false;
							break;

						default:
							// Reached only after a successful positioning read, so the record
							// position has already moved when this throws.
							throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber.ToString() + "]");
					}
				}
				// Advances along the same index used to position, so the records arrive in that
				// index's key order; a full scan stays on index 0.
				if (keyNumber == -1)
				{
					this._btrStatus = this._datFile.GetNext(0);
				}
				else
				{
					this._btrStatus = this._datFile.GetNext(keyNumber);
				}
			}
			return _Issues;
		}

		/// <summary>
		/// this function gets the next record based on the last key fetch.
		/// </summary>
		public BtrStatus GetNext(ref Issue commonObject, short keyNumber = 0)
		{
			// Continues from wherever the last key read on this file left off, so it must follow a
			// positioning call on the same `keyNumber`.
			return this.ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
		}

		/// <summary>
		/// this function gets the previous record based on the last key fetch.
		/// </summary>
		public BtrStatus GetPrevious(ref Issue commonObject, short keyNumber = 0)
		{
			return this.ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
		}

		/// <summary>
		/// Returns to the position saved in the `_datFile` bookmark, reading along the key recorded
		/// with it; `commonObject` receives that record or is cleared if the direct read fails.
		/// </summary>
		public BtrStatus GoToBookMark(ref Issue commonObject)
		{
			if (this._datFile.BookmarkIsSet)
			{
				this._btrStatus = this._datFile.GetDirect(this._datFile.Bookmark, this._datFile.BookmarkKey);
				if (this._btrStatus == BtrStatus.NoError)
				{
					commonObject.tRecBuffer = this._datFile.Record.ValueRaw;
				}
				else
				{
					commonObject.tClearRec();
				}
				return this._btrStatus;
			}
			// With no bookmark set, the file and `commonObject` are left untouched and
			// `PositionError` is reported instead.
			this._btrStatus = BtrStatus.PositionError;
			return this._btrStatus;
		}

		/// <summary>
		/// this function gets the first record in the file by physical location.
		/// </summary>
		public BtrStatus StepFirst(ref Issue commonObject)
		{
			// The step methods walk physical order, so the 0 passed as key is not used by the
			// dispatcher for these op codes.
			return this.ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject, 0);
		}

		/// <summary>
		/// this function gets the last record in the file by physical location.
		/// </summary>
		public BtrStatus StepLast(ref Issue commonObject)
		{
			return this.ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject, 0);
		}

		/// <summary>
		/// this function gets the next record by physical location.
		/// </summary>
		public BtrStatus StepNext(ref Issue commonObject)
		{
			return this.ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject, 0);
		}

		/// <summary>
		/// this function gets the previous record by physical location.
		/// </summary>
		public BtrStatus StepPrevious(ref Issue commonObject)
		{
			return this.ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject, 0);
		}

		/// <summary>
		/// Builds a new, independent `Issue` from the record currently held by `_datFile`, so list
		/// entries are not tied to the loop's disposable comparison object.
		/// </summary>
		private Issue GetRecordData()
		{
			Issue _issue = new Issue();
			_issue.tRecBuffer = this._datFile.Record.ValueRaw;
			return _issue;
		}

		/// <summary>
		/// Shared path for single-record reads: loads `commonObject`'s buffer as the search value,
		/// runs the chosen operation, then copies the found record back on success or clears
		/// `commonObject` on any failure.
		/// </summary>
		private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref Issue commonObject, short keyNumber = 0)
		{
			// Key-based reads take their search value from this buffer, so it must be set before
			// the operation; a null `commonObject` throws here.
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
			// Clearing on failure means a failed lookup also wipes the caller's search values, so
			// keep a copy if they are needed afterwards.
			if (this._btrStatus == BtrStatus.NoError)
			{
				commonObject.tRecBuffer = this._datFile.Record.ValueRaw;
			}
			else
			{
				commonObject.tClearRec();
			}
			return this._btrStatus;
		}

		/// <summary>
		/// Looks the record up on `keyNumber` first so the file is positioned on it; false is
		/// returned both when no match exists and when the delete fails, with `_btrStatus` holding
		/// the reason.
		/// </summary>
		public bool Delete(Issue commonObject, short keyNumber = 0)
		{
			if (this.Exists(ref commonObject, keyNumber))
			{
				// Runs only after a successful equal lookup, which positioned the file on the
				// matched record.
				this._btrStatus = this.DeleteLast();
				if (this._btrStatus == BtrStatus.NoError)
				{
					return true;
				}
				return false;
			}
			return false;
		}

		/// <summary>
		/// On success the buffer is copied back into `commonObject`, so the caller sees the record
		/// as it stands after the insert; on failure `commonObject` is left as passed.
		/// </summary>
		public BtrStatus Insert(ref Issue commonObject)
		{
			this._datFile.Record.ValueRaw = commonObject.tRecBuffer;
			this._btrStatus = this._datFile.InsertRecord();
			if (this._btrStatus == BtrStatus.NoError)
			{
				commonObject.tRecBuffer = this._datFile.Record.ValueRaw;
			}
			return this._btrStatus;
		}

		/// <summary>
		/// Chooses update or insert depending on whether a record with the same key on `keyNumber`
		/// already exists.
		/// </summary>
		public bool InsertOrUpdate(Issue commonObject, short keyNumber = 0)
		{
			Issue _issue = new Issue();
			// The data to write is copied first because `Exists` overwrites `commonObject` with
			// the stored record, or clears it when none is found.
			_issue.tRecBuffer = commonObject.tRecBuffer;
			if (this.Exists(ref commonObject, keyNumber))
			{
				// The update relies on `Exists` having just positioned the file on the existing
				// record.
				return (this.Update(ref _issue) == BtrStatus.NoError);
			}
			return (this.Insert(ref _issue) == BtrStatus.NoError);
		}

		/// <summary>
		/// Locks are taken only when `Save` takes its insert branch and that insert succeeds; an
		/// update path returns without locking.
		/// </summary>
		public BtrStatus SaveAndLockMulti(Issue commonObject, short keyNumber = 0)
		{
			return this.Save(commonObject, keyNumber, BtrOpCode.MultipleNoWaitLock);
		}

		public BtrStatus SaveAndLockSingle(Issue commonObject, short keyNumber = 0)
		{
			return this.Save(commonObject, keyNumber, BtrOpCode.SingleNoWaitLock);
		}

		/// <summary>
		/// Callers in this class position the file with a lookup before updating; the record buffer
		/// is refreshed into `commonObject` only on success.
		/// </summary>
		public BtrStatus Update(ref Issue commonObject)
		{
			this._datFile.Record.ValueRaw = commonObject.tRecBuffer;
			this._btrStatus = this._datFile.UpdateRecord(-1);
			if (this._btrStatus == BtrStatus.NoError)
			{
				commonObject.tRecBuffer = this._datFile.Record.ValueRaw;
			}
			return this._btrStatus;
		}

		/// <summary>
		/// Writes `commonObject`, choosing by the status left from the previous file call:
		/// `NoError` means update the current record, anything else means insert, so a lookup for
		/// the record should come immediately before this call.
		/// </summary>
		private BtrStatus Save(Issue commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.NoLock)
		{
			// Only the three lock modes handled below are accepted; any other op code throws
			// before the file is touched.
			if ((lockType != BtrOpCode.NoLock) && (lockType != BtrOpCode.SingleNoWaitLock) && (lockType != BtrOpCode.MultipleNoWaitLock))
			{
				throw new ArgumentOutOfRangeException("lockType");
			}
			this._datFile.Record.ValueRaw = commonObject.tRecBuffer;
			if (this._btrStatus == BtrStatus.NoError)
			{
				// Any lock request is ignored on this branch; only a fresh insert gets locked.
				this._btrStatus = this._datFile.UpdateRecord(-1);
			}
			else
			{
				this._btrStatus = this._datFile.InsertRecord();
				if (this._btrStatus == BtrStatus.NoError)
				{
					switch (lockType)
					{
						case BtrOpCode.SingleNoWaitLock:
							{
								// The status returned is the lock call's status, which
								// `LockSingleRecord` stored in `_btrStatus`; a lock conflict
								// throws `RecordLockedException` instead.
								this.LockSingleRecord(ref commonObject, keyNumber);
								return this._btrStatus;
							}

						case BtrOpCode.MultipleNoWaitLock:
							{
								this.LockMultiRecord(ref commonObject, keyNumber);
								break;
							}
					}
				}
			}
			return this._btrStatus;
		}

		/// <summary>
		/// this function locks the physical record.
		/// </summary>
		public bool LockMultiRecord(ref Issue commonObject, short keyNumber)
		{
			this._datFile.Record.ValueRaw = commonObject.tRecBuffer;
			this._btrStatus = this._datFile.LockMultiRecord(keyNumber);
			commonObject.tRecBuffer = this._datFile.Record.ValueRaw;
			// A record held by another user becomes `RecordLockedException` instead of a false
			// return, so callers must catch it; other failures still come back as false.
			if (this.RecordWasLocked)
			{
				throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
			}
			return (this._btrStatus == BtrStatus.NoError);
		}

		/// <summary>
		/// this function locks the physical record.
		/// </summary>
		public bool LockSingleRecord(ref Issue commonObject, short keyNumber)
		{
			this._datFile.Record.ValueRaw = commonObject.tRecBuffer;
			this._btrStatus = this._datFile.LockSingleRecord(keyNumber);
			commonObject.tRecBuffer = this._datFile.Record.ValueRaw;
			if (this.RecordWasLocked)
			{
				throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
			}
			return (this._btrStatus == BtrStatus.NoError);
		}
	}
}
