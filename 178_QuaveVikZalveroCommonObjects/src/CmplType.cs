/*
 * Maps a 519-character fixed-width text record onto 17 string fields and back again. Each field
 * property cuts its input to the field's width, then either pads it with spaces or trims it,
 * depending on AutoTrimFields. tRecBuffer converts in both directions. Its getter joins every
 * field, padded to its width, in field-number order. Its setter walks the incoming string with a
 * moving 1-based cursor and passes each slice to the matching property through tSetFieldValue. The
 * numbered lookups (name, offset, width, get, set) share the same 0–16 numbering, so each field's
 * entries must agree across all of them.
 */
using System;

namespace QuaveVik.Zalvero.Common.Objects
{
	[Serializable]
	public class CmplType : IDisposable, IZalveroCommonObject
	{
		private bool _disposed;
		/// <summary>
		/// When true, setters store trimmed values instead of space-padded ones. Either way, the
		/// tRecBuffer getter pads them back to full width.
		/// </summary>
		private bool _autoTrimFields;
		/// <summary>
		/// _recordToSplit and _nextStartField hold the setter's parse state between GetField calls,
		/// and _recordToBuild collects the getter's output. A build or parse must finish before the
		/// next one starts on the same instance.
		/// </summary>
		private string _recordToSplit;
		private short _nextStartField;
		private string _recordToBuild;

		/// <summary>
		/// 519 is the sum of the 17 widths in tFieldLength: 5 + 9×1 + 8 + 4 + 7 + 8 + 4 + 7 + 467.
		/// </summary>
		private short _fixedRecordLength = 519;
		private int _fieldCount = 17;

		private string _complaintType = string.Empty;
		private string _inspectionsYN = string.Empty;
		private string _permitsYN = string.Empty;
		private string _violationsYN = string.Empty;
		private string _callNumNAR = string.Empty;
		private string _nFIRSNumNAR = string.Empty;
		private string _siteNAR = string.Empty;
		private string _vendorNAR = string.Empty;
		private string _recontactNAR = string.Empty;
		private string _narrativeYN = string.Empty;
		private string _createdDate = string.Empty;
		private string _createdTime = string.Empty;
		private string _createdID = string.Empty;
		private string _modifiedDate = string.Empty;
		private string _modifiedTime = string.Empty;
		private string _modifiedID = string.Empty;
		private string _filler = string.Empty;

		public bool AutoTrimFields
		{
			get { return _autoTrimFields; }
			set
			{
				_autoTrimFields = value;
				// Assigning the buffer to itself builds the record from the current fields and
				// parses it back, so each stored value passes through its setter again under the
				// new flag. Turning the flag on makes "AB   " become "AB"; turning it off pads it
				// back. The flag must be assigned before this line for that to happen.
				tRecBuffer = tRecBuffer;
			}
		}

		public int tFieldCount { get { return _fieldCount; } }
		public short tFixedRecLen { get { return _fixedRecordLength; } }
		public string tRecBuffer
		{
			get
			{
				// Every setter caps a value at its width, so each padded piece is exactly its
				// width and the joined string is already 519 characters. GetRecord would only pad
				// a shorter total.
				this.PrepAddToRecord();
				for (short i = 0; i <= this.tFieldCount - 1; i++)
				{
					if (this.tFieldName(i) != "VarPortion")
					{
						// -1 tells AddToRecord not to pad again, because padding is applied here.
						// No field in this class is named VarPortion, so every field takes this
						// branch.
						this.AddToRecord(this.tGetFieldValue(i).PadRight(this.tFieldLength(i)), -1);
					}
					else if (this.tFieldName(i) == "VarPortion")
					{
						this.AddToRecord(this.tGetFieldValue(i), -1);
					}
				}
				return this.GetRecord(this.tFixedRecLen);
			}
			set
			{
				// Slices are taken strictly in field order, each one moving the cursor by that
				// field's width; tFieldStartPosition plays no part. For a 10-character input,
				// fields 0–5 fill indexes 0–9, the cursor passes the end, and fields 6–16 are set
				// empty, which their setters pad unless AutoTrimFields is on. Characters past 519
				// are ignored. A null input leaves every field empty because the first Substring
				// throws and is caught.
				this.PrepGetField(value);
				for (short i = 0; i <= this.tFieldCount - 1; i++)
				{
					if (this.tFieldName(i) != "VarPortion")
					{
						this.tSetFieldValue(i, this.GetField(tFieldLength(i)));
					}
					else if (this.tFieldName(i) == "VarPortion")
					{
						this.tSetFieldValue(i, this.GetField(-1));
					}
				}
			}
		}

		public string ComplaintType
		{
			get { return _complaintType; }
			set
			{
				// Input that is too long is cut to 5 characters and stored without trimming, even
				// when AutoTrimFields is on, so "  ABCDE" becomes "  ABC". A null value throws
				// here on Length. The other field setters follow this pattern with their own
				// widths.
				if (value.Length > 5)
				{
					_complaintType = value.Substring(0, 5);
				}
				else
				{
					_complaintType = GetAutoTrimmedField(value, 5);
				}
			}
		}
		public string InspectionsYN
		{
			get { return _inspectionsYN; }
			set
			{
				if (value.Length > 1)
				{
					_inspectionsYN = value.Substring(0, 1);
				}
				else
				{
					_inspectionsYN = GetAutoTrimmedField(value, 1);
				}
			}
		}
		public string PermitsYN
		{
			get { return _permitsYN; }
			set
			{
				if (value.Length > 1)
				{
					_permitsYN = value.Substring(0, 1);
				}
				else
				{
					_permitsYN = GetAutoTrimmedField(value, 1);
				}
			}
		}
		public string ViolationsYN
		{
			get { return _violationsYN; }
			set
			{
				if (value.Length > 1)
				{
					_violationsYN = value.Substring(0, 1);
				}
				else
				{
					_violationsYN = GetAutoTrimmedField(value, 1);
				}
			}
		}
		public string CallNumNAR
		{
			get { return _callNumNAR; }
			set
			{
				if (value.Length > 1)
				{
					_callNumNAR = value.Substring(0, 1);
				}
				else
				{
					_callNumNAR = GetAutoTrimmedField(value, 1);
				}
			}
		}
		public string NFIRSNumNAR
		{
			get { return _nFIRSNumNAR; }
			set
			{
				if (value.Length > 1)
				{
					_nFIRSNumNAR = value.Substring(0, 1);
				}
				else
				{
					_nFIRSNumNAR = GetAutoTrimmedField(value, 1);
				}
			}
		}
		public string SiteNAR
		{
			get { return _siteNAR; }
			set
			{
				if (value.Length > 1)
				{
					_siteNAR = value.Substring(0, 1);
				}
				else
				{
					_siteNAR = GetAutoTrimmedField(value, 1);
				}
			}
		}
		public string VendorNAR
		{
			get { return _vendorNAR; }
			set
			{
				if (value.Length > 1)
				{
					_vendorNAR = value.Substring(0, 1);
				}
				else
				{
					_vendorNAR = GetAutoTrimmedField(value, 1);
				}
			}
		}
		public string RecontactNAR
		{
			get { return _recontactNAR; }
			set
			{
				if (value.Length > 1)
				{
					_recontactNAR = value.Substring(0, 1);
				}
				else
				{
					_recontactNAR = GetAutoTrimmedField(value, 1);
				}
			}
		}
		public string NarrativeYN
		{
			get { return _narrativeYN; }
			set
			{
				if (value.Length > 1)
				{
					_narrativeYN = value.Substring(0, 1);
				}
				else
				{
					_narrativeYN = GetAutoTrimmedField(value, 1);
				}
			}
		}
		public string CreatedDate
		{
			get { return _createdDate; }
			set
			{
				if (value.Length > 8)
				{
					_createdDate = value.Substring(0, 8);
				}
				else
				{
					_createdDate = GetAutoTrimmedField(value, 8);
				}
			}
		}
		public string CreatedTime
		{
			get { return _createdTime; }
			set
			{
				if (value.Length > 4)
				{
					_createdTime = value.Substring(0, 4);
				}
				else
				{
					_createdTime = GetAutoTrimmedField(value, 4);
				}
			}
		}
		public string CreatedID
		{
			get { return _createdID; }
			set
			{
				if (value.Length > 7)
				{
					_createdID = value.Substring(0, 7);
				}
				else
				{
					_createdID = GetAutoTrimmedField(value, 7);
				}
			}
		}
		public string ModifiedDate
		{
			get { return _modifiedDate; }
			set
			{
				if (value.Length > 8)
				{
					_modifiedDate = value.Substring(0, 8);
				}
				else
				{
					_modifiedDate = GetAutoTrimmedField(value, 8);
				}
			}
		}
		public string ModifiedTime
		{
			get { return _modifiedTime; }
			set
			{
				if (value.Length > 4)
				{
					_modifiedTime = value.Substring(0, 4);
				}
				else
				{
					_modifiedTime = GetAutoTrimmedField(value, 4);
				}
			}
		}
		public string ModifiedID
		{
			get { return _modifiedID; }
			set
			{
				if (value.Length > 7)
				{
					_modifiedID = value.Substring(0, 7);
				}
				else
				{
					_modifiedID = GetAutoTrimmedField(value, 7);
				}
			}
		}
		/// <summary>
		/// Filler is the last field, covering offsets 52–518 of the record.
		/// </summary>
		public string Filler
		{
			get { return _filler; }
			set
			{
				if (value.Length > 467)
				{
					_filler = value.Substring(0, 467);
				}
				else
				{
					_filler = GetAutoTrimmedField(value, 467);
				}
			}
		}

		/// <summary>
		/// Fields start as empty strings, not padded ones, yet the tRecBuffer getter still yields
		/// 519 spaces for a new instance.
		/// </summary>
		public CmplType()
		{
		}

		/// <summary>
		/// Only marks the instance disposed; no field needs releasing, and no member reads
		/// _disposed.
		/// </summary>
		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}
		private void Dispose(bool disposing)
		{
			if (!_disposed)
			{
				_disposed = true;
			}
		}

		/// <summary>
		/// Numbers 0–16 name the properties in record order, and any other number gives an empty
		/// string. tFieldByName is the reverse lookup: it matches names exactly and
		/// case-sensitively and returns -1 for an unknown name.
		/// </summary>
		public string tFieldName(short fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0:
					return "ComplaintType";
				case 1:
					return "InspectionsYN";
				case 2:
					return "PermitsYN";
				case 3:
					return "ViolationsYN";
				case 4:
					return "CallNumNAR";
				case 5:
					return "NFIRSNumNAR";
				case 6:
					return "SiteNAR";
				case 7:
					return "VendorNAR";
				case 8:
					return "RecontactNAR";
				case 9:
					return "NarrativeYN";
				case 10:
					return "CreatedDate";
				case 11:
					return "CreatedTime";
				case 12:
					return "CreatedID";
				case 13:
					return "ModifiedDate";
				case 14:
					return "ModifiedTime";
				case 15:
					return "ModifiedID";
				case 16:
					return "Filler";
				default:
					return string.Empty;
			}
		}
		public short tFieldByName(string fieldName)
		{
			switch (fieldName)
			{
				case "ComplaintType":
					return 0;
				case "InspectionsYN":
					return 1;
				case "PermitsYN":
					return 2;
				case "ViolationsYN":
					return 3;
				case "CallNumNAR":
					return 4;
				case "NFIRSNumNAR":
					return 5;
				case "SiteNAR":
					return 6;
				case "VendorNAR":
					return 7;
				case "RecontactNAR":
					return 8;
				case "NarrativeYN":
					return 9;
				case "CreatedDate":
					return 10;
				case "CreatedTime":
					return 11;
				case "CreatedID":
					return 12;
				case "ModifiedDate":
					return 13;
				case "ModifiedTime":
					return 14;
				case "ModifiedID":
					return 15;
				case "Filler":
					return 16;
				default:
					return -1;
			}
		}
		/// <summary>
		/// These are 0-based offsets, each equal to the previous offset plus the previous width:
		/// CreatedDate at 14 plus width 8 gives CreatedTime at 22. tRecBuffer lays fields out by
		/// width alone, so these values must be kept in step with tFieldLength by hand. An unknown
		/// number returns 0, which looks the same as field 0.
		/// </summary>
		public short tFieldStartPosition(short fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0:
					return 0;
				case 1:
					return 5;
				case 2:
					return 6;
				case 3:
					return 7;
				case 4:
					return 8;
				case 5:
					return 9;
				case 6:
					return 10;
				case 7:
					return 11;
				case 8:
					return 12;
				case 9:
					return 13;
				case 10:
					return 14;
				case 11:
					return 22;
				case 12:
					return 26;
				case 13:
					return 33;
				case 14:
					return 41;
				case 15:
					return 45;
				case 16:
					return 52;
				default:
					return 0;
			}
		}
		/// <summary>
		/// An unknown number returns 0. Passing a non-positive width to GetField makes it take the
		/// rest of the record.
		/// </summary>
		public short tFieldLength(short fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0:
					return 5;
				case 1:
					return 1;
				case 2:
					return 1;
				case 3:
					return 1;
				case 4:
					return 1;
				case 5:
					return 1;
				case 6:
					return 1;
				case 7:
					return 1;
				case 8:
					return 1;
				case 9:
					return 1;
				case 10:
					return 8;
				case 11:
					return 4;
				case 12:
					return 7;
				case 13:
					return 8;
				case 14:
					return 4;
				case 15:
					return 7;
				case 16:
					return 467;
				default:
					return 0;
			}
		}
		/// <summary>
		/// Returns the value as stored, padded or trimmed according to AutoTrimFields when it was
		/// set. An unknown number gives an empty string.
		/// </summary>
		public string tGetFieldValue(short fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0:
					return this.ComplaintType;
				case 1:
					return this.InspectionsYN;
				case 2:
					return this.PermitsYN;
				case 3:
					return this.ViolationsYN;
				case 4:
					return this.CallNumNAR;
				case 5:
					return this.NFIRSNumNAR;
				case 6:
					return this.SiteNAR;
				case 7:
					return this.VendorNAR;
				case 8:
					return this.RecontactNAR;
				case 9:
					return this.NarrativeYN;
				case 10:
					return this.CreatedDate;
				case 11:
					return this.CreatedTime;
				case 12:
					return this.CreatedID;
				case 13:
					return this.ModifiedDate;
				case 14:
					return this.ModifiedTime;
				case 15:
					return this.ModifiedID;
				case 16:
					return this.Filler;
			}
			return string.Empty;
		}
		/// <summary>
		/// Goes through the property setters, so truncation and padding apply; an unknown number is
		/// ignored.
		/// </summary>
		public void tSetFieldValue(short fieldNumber, string fieldValue)
		{
			switch (fieldNumber)
			{
				case 0:
					this.ComplaintType = fieldValue;
					break;
				case 1:
					this.InspectionsYN = fieldValue;
					break;
				case 2:
					this.PermitsYN = fieldValue;
					break;
				case 3:
					this.ViolationsYN = fieldValue;
					break;
				case 4:
					this.CallNumNAR = fieldValue;
					break;
				case 5:
					this.NFIRSNumNAR = fieldValue;
					break;
				case 6:
					this.SiteNAR = fieldValue;
					break;
				case 7:
					this.VendorNAR = fieldValue;
					break;
				case 8:
					this.RecontactNAR = fieldValue;
					break;
				case 9:
					this.NarrativeYN = fieldValue;
					break;
				case 10:
					this.CreatedDate = fieldValue;
					break;
				case 11:
					this.CreatedTime = fieldValue;
					break;
				case 12:
					this.CreatedID = fieldValue;
					break;
				case 13:
					this.ModifiedDate = fieldValue;
					break;
				case 14:
					this.ModifiedTime = fieldValue;
					break;
				case 15:
					this.ModifiedID = fieldValue;
					break;
				case 16:
					this.Filler = fieldValue;
					break;
			}
		}
		/// <summary>
		/// Each field is set through its setter, leaving full-width spaces, or empty strings when
		/// AutoTrimFields is on.
		/// </summary>
		public void tClearRec()
		{
			for (short index = 0; index <= (tFieldCount - 1); ++index)
			{
				this.tSetFieldValue(index, string.Empty);
			}
		}
		/// <summary>
		/// Copies by round-tripping the source's serialized record, so this instance's
		/// AutoTrimFields decides the padding. Types are compared by simple Name only. A null
		/// source, a differently named type, or any exception during the reflective read leaves
		/// this instance blank, because parsing an empty buffer empties every field.
		/// </summary>
		public void tClone(object sourceRecObj)
		{
			try
			{
				if (sourceRecObj != null)
				{
					if (sourceRecObj.GetType().Name == GetType().Name)
					{
						tRecBuffer = (string)GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
					}
					else
					{
						tRecBuffer = string.Empty;
					}
				}
				else
				{
					tRecBuffer = string.Empty;
				}
			}
			catch
			{
				tRecBuffer = string.Empty;
			}
		}

		/// <summary>
		/// Only called with values no longer than fieldLength, so PadRight returns exactly that
		/// width. Trim strips whitespace from both ends, not just the padding.
		/// </summary>
		private string GetAutoTrimmedField(string fieldValue, short fieldLength)
		{
			if (_autoTrimFields)
			{
				return fieldValue.Trim();
			}
			return fieldValue.PadRight(fieldLength);
		}
		private void PrepAddToRecord()
		{
			this._recordToBuild = string.Empty;
		}
		/// <summary>
		/// A positive width pads the piece, while zero or a negative width appends it unchanged,
		/// which is how tRecBuffer calls it.
		/// </summary>
		private void AddToRecord(string field, short fieldLength)
		{
			if (fieldLength > 0)
			{
				_recordToBuild = _recordToBuild + field.PadRight(fieldLength);
			}
			else
			{
				_recordToBuild = _recordToBuild + field;
			}
		}
		private void PrepGetField(string entireRecord)
		{
			this._recordToSplit = entireRecord;
			// The cursor is 1-based: GetField subtracts one for Substring and uses -1 to mean the
			// record is used up.
			this._nextStartField = 1;
		}
		private string GetField(short fieldLength)
		{
			string fieldToReturn = string.Empty;
			try
			{
				if (this._nextStartField > 0)
				{
					if (fieldLength > 0)
					{
						// Substring throws when the slice would run past the end. The catch then
						// sets -1, so this field and every later one come back empty instead of
						// partly filled.
						fieldToReturn = _recordToSplit.Substring(this._nextStartField - 1, fieldLength);
						this._nextStartField = (short)(this._nextStartField + fieldLength);
						// Reaching exactly the end, such as cursor 520 after a 519-character
						// record, also closes the cursor.
						if (this._nextStartField > _recordToSplit.Length)
						{
							this._nextStartField = -1;
						}
					}
					else
					{
						// A non-positive width takes the remainder of the record and closes the
						// cursor.
						fieldToReturn = _recordToSplit.Substring(this._nextStartField - 1);
						this._nextStartField = -1;
					}
				}
			}
			catch
			{
				this._nextStartField = -1;
				return string.Empty;
			}
			return fieldToReturn;
		}
		/// <summary>
		/// Pads a short record up to smallestLength but never shortens a longer one. A
		/// smallestLength of zero or less returns the built string unchanged.
		/// </summary>
		private string GetRecord(short smallestLength)
		{
			string recordToReturn = string.Empty;
			if (_recordToBuild.Length < smallestLength)
			{
				if (smallestLength > 0)
				{
					recordToReturn = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
				}
				else
				{
					recordToReturn = _recordToBuild;
				}
			}
			else
			{
				recordToReturn = _recordToBuild;
			}
			return recordToReturn;
		}
	}
}
