/*
 * Packs 24 named string fields into a single 583-character fixed-width text record and unpacks
 * them again, with each field holding a fixed width at a fixed offset. The tRecBuffer getter joins
 * the field values in field-number order through PrepAddToRecord, AddToRecord and GetRecord. Its
 * setter walks the same order through PrepGetField and GetField, cutting consecutive slices off
 * the incoming string. The switch tables (tFieldName, tFieldByName, tFieldStartPosition,
 * tFieldLength, tGetFieldValue, tSetFieldValue) map field numbers 0 to 23 to names, offsets,
 * widths and properties, and must stay in step with one another and with each property's width
 * cap. AutoTrimFields decides whether stored values are trimmed or padded to full width.
 */
using System;

namespace QuaveVik.Zalvero.Common.Objects
{
	[Serializable]
	public class BailJL : IDisposable, IZalveroCommonObject
	{
		//- properties -------------------------------------------------------------------------
		private bool _disposed;

		/// <summary>
		/// Defaults to false, so setters pad values to full width until this is switched on.
		/// </summary>
		private bool _autoTrimFields;
		public bool AutoTrimFields
		{
			get { return _autoTrimFields; }
			set
			{
				// The flag has to be set before the round trip below, because the reparse passes
				// every field through GetAutoTrimmedField with the new setting.
				_autoTrimFields = value;
				tRecBuffer = tRecBuffer;  // resets lengths of all string properties
			}
		}

		/// <summary>
		/// 583 is the sum of the 24 field widths: the last field starts at 533 and is 50 wide.
		/// </summary>
		private short _fixedRecordLength = 583;
		private int _fieldCount = 24;

		public int tFieldCount
		{
			get { return _fieldCount; }
		}

		public short tFixedRecLen
		{
			get { return _fixedRecordLength; }
		}

		/// <summary>
		/// Reading builds the whole record from the current field values. Writing splits a record
		/// back into every field, replacing all 24 values.
		/// </summary>
		public string tRecBuffer
		{
			get
			{
				PrepAddToRecord();
				for (short i = 0; i <= tFieldCount - 1; i++)
				{
					if (tFieldName(i) != "VarPortion")
					{
						// PadRight never shortens a value, but every setter caps its value at the
						// field width, so each piece is exactly tFieldLength(i) long. Trimmed
						// values are widened again here. The -1 stops AddToRecord from padding a
						// second time.
						AddToRecord(tGetFieldValue(i).PadRight(tFieldLength(i)), -1);
					}
					else if (tFieldName(i) == "VarPortion")
					{
						AddToRecord(tGetFieldValue(i), -1);
					}
				}
				// If the joined fields come up short of 583 characters, GetRecord pads the result
				// to that length.
				return GetRecord(tFixedRecLen);
			}
			set
			{
				// Resets the read cursor to the first character, so each assignment parses from
				// the start of the new string.
				PrepGetField(value);
				for (short i = 0; i <= tFieldCount - 1; i++)
				{
					if (tFieldName(i) != "VarPortion")
					{
						// Slices are taken one after another in field-number order.
						// tFieldStartPosition is never consulted, so the layout depends only on
						// the sequence of widths.
						tSetFieldValue(i, GetField(tFieldLength(i)));
					}
					else if (tFieldName(i) == "VarPortion")
					{
						tSetFieldValue(i, GetField(-1));
					}
				}
			}
		}

		private string _jailNum = string.Empty;
		public string JailNum
		{
			get { return _jailNum; }
			// Every property setter follows this pattern. Over-long input is cut to the width
			// without trimming. Anything else is trimmed or padded by GetAutoTrimmedField. For
			// example, "AB" becomes "AB" plus 18 spaces with auto-trim off, and "AB" with it on. A
			// null value throws at value.Length.
			set { if (value.Length > 20) { _jailNum = value.Substring(0, 20); } else { _jailNum = GetAutoTrimmedField(value, 20); } }
		}

		private string _courtCode = string.Empty;
		public string CourtCode
		{
			get { return _courtCode; }
			set { if (value.Length > 10) { _courtCode = value.Substring(0, 10); } else { _courtCode = GetAutoTrimmedField(value, 10); } }
		}

		private string _jSeq = string.Empty;
		public string JSeq
		{
			get { return _jSeq; }
			set { if (value.Length > 3) { _jSeq = value.Substring(0, 3); } else { _jSeq = GetAutoTrimmedField(value, 3); } }
		}

		private string _origAgencyCode = string.Empty;
		public string OrigAgencyCode
		{
			get { return _origAgencyCode; }
			set { if (value.Length > 10) { _origAgencyCode = value.Substring(0, 10); } else { _origAgencyCode = GetAutoTrimmedField(value, 10); } }
		}

		private string _bailSetDate = string.Empty;
		public string BailSetDate
		{
			get { return _bailSetDate; }
			set { if (value.Length > 8) { _bailSetDate = value.Substring(0, 8); } else { _bailSetDate = GetAutoTrimmedField(value, 8); } }
		}

		private string _bailSetTime = string.Empty;
		public string BailSetTime
		{
			get { return _bailSetTime; }
			set { if (value.Length > 4) { _bailSetTime = value.Substring(0, 4); } else { _bailSetTime = GetAutoTrimmedField(value, 4); } }
		}

		private string _bailSetByID = string.Empty;
		public string BailSetByID
		{
			get { return _bailSetByID; }
			set { if (value.Length > 7) { _bailSetByID = value.Substring(0, 7); } else { _bailSetByID = GetAutoTrimmedField(value, 7); } }
		}

		private string _bailSetByDesc = string.Empty;
		public string BailSetByDesc
		{
			get { return _bailSetByDesc; }
			set { if (value.Length > 40) { _bailSetByDesc = value.Substring(0, 40); } else { _bailSetByDesc = GetAutoTrimmedField(value, 40); } }
		}

		private string _bailSetMethod = string.Empty;
		public string BailSetMethod
		{
			get { return _bailSetMethod; }
			set { if (value.Length > 4) { _bailSetMethod = value.Substring(0, 4); } else { _bailSetMethod = GetAutoTrimmedField(value, 4); } }
		}

		private string _adminFee = string.Empty;
		public string AdminFee
		{
			get { return _adminFee; }
			set { if (value.Length > 8) { _adminFee = value.Substring(0, 8); } else { _adminFee = GetAutoTrimmedField(value, 8); } }
		}

		private string _totalBailPaid = string.Empty;
		public string TotalBailPaid
		{
			get { return _totalBailPaid; }
			set { if (value.Length > 12) { _totalBailPaid = value.Substring(0, 12); } else { _totalBailPaid = GetAutoTrimmedField(value, 12); } }
		}

		private string _bailDescription = string.Empty;
		public string BailDescription
		{
			get { return _bailDescription; }
			set { if (value.Length > 200) { _bailDescription = value.Substring(0, 200); } else { _bailDescription = GetAutoTrimmedField(value, 200); } }
		}

		private string _bailComment = string.Empty;
		public string BailComment
		{
			get { return _bailComment; }
			set { if (value.Length > 120) { _bailComment = value.Substring(0, 120); } else { _bailComment = GetAutoTrimmedField(value, 120); } }
		}

		private string _prosecutorFirstName = string.Empty;
		public string ProsecutorFirstName
		{
			get { return _prosecutorFirstName; }
			set { if (value.Length > 14) { _prosecutorFirstName = value.Substring(0, 14); } else { _prosecutorFirstName = GetAutoTrimmedField(value, 14); } }
		}

		private string _prosecutorMiddleName = string.Empty;
		public string ProsecutorMiddleName
		{
			get { return _prosecutorMiddleName; }
			set { if (value.Length > 14) { _prosecutorMiddleName = value.Substring(0, 14); } else { _prosecutorMiddleName = GetAutoTrimmedField(value, 14); } }
		}

		private string _prosecutorLastName = string.Empty;
		public string ProsecutorLastName
		{
			get { return _prosecutorLastName; }
			set { if (value.Length > 20) { _prosecutorLastName = value.Substring(0, 20); } else { _prosecutorLastName = GetAutoTrimmedField(value, 20); } }
		}

		private string _bailPaidYN = string.Empty;
		public string BailPaidYN
		{
			get { return _bailPaidYN; }
			set { if (value.Length > 1) { _bailPaidYN = value.Substring(0, 1); } else { _bailPaidYN = GetAutoTrimmedField(value, 1); } }
		}

		private string _modifiedDate = string.Empty;
		public string ModifiedDate
		{
			get { return _modifiedDate; }
			set { if (value.Length > 8) { _modifiedDate = value.Substring(0, 8); } else { _modifiedDate = GetAutoTrimmedField(value, 8); } }
		}

		private string _modifiedTime = string.Empty;
		public string ModifiedTime
		{
			get { return _modifiedTime; }
			set { if (value.Length > 4) { _modifiedTime = value.Substring(0, 4); } else { _modifiedTime = GetAutoTrimmedField(value, 4); } }
		}

		private string _modifiedID = string.Empty;
		public string ModifiedID
		{
			get { return _modifiedID; }
			set { if (value.Length > 7) { _modifiedID = value.Substring(0, 7); } else { _modifiedID = GetAutoTrimmedField(value, 7); } }
		}

		private string _createdDate = string.Empty;
		public string CreatedDate
		{
			get { return _createdDate; }
			set { if (value.Length > 8) { _createdDate = value.Substring(0, 8); } else { _createdDate = GetAutoTrimmedField(value, 8); } }
		}

		private string _createdTime = string.Empty;
		public string CreatedTime
		{
			get { return _createdTime; }
			set { if (value.Length > 4) { _createdTime = value.Substring(0, 4); } else { _createdTime = GetAutoTrimmedField(value, 4); } }
		}

		private string _createdID = string.Empty;
		public string CreatedID
		{
			get { return _createdID; }
			set { if (value.Length > 7) { _createdID = value.Substring(0, 7); } else { _createdID = GetAutoTrimmedField(value, 7); } }
		}

		private string _filler = string.Empty;
		public string Filler
		{
			get { return _filler; }
			set { if (value.Length > 50) { _filler = value.Substring(0, 50); } else { _filler = GetAutoTrimmedField(value, 50); } }
		}

		//- constructors & destructors ---------------------------------------------------------
		public BailJL()
		{

		}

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

		//- methods ----------------------------------------------------------------------------
		public string tFieldName(short fieldNumber)
		{
			// Field numbers outside 0 to 23 yield an empty name.
			switch (fieldNumber)
			{
				case 0:
					return ("JailNum");
				case 1:
					return ("CourtCode");
				case 2:
					return ("JSeq");
				case 3:
					return ("OrigAgencyCode");
				case 4:
					return ("BailSetDate");
				case 5:
					return ("BailSetTime");
				case 6:
					return ("BailSetByID");
				case 7:
					return ("BailSetByDesc");
				case 8:
					return ("BailSetMethod");
				case 9:
					return ("AdminFee");
				case 10:
					return ("TotalBailPaid");
				case 11:
					return ("BailDescription");
				case 12:
					return ("BailComment");
				case 13:
					return ("ProsecutorFirstName");
				case 14:
					return ("ProsecutorMiddleName");
				case 15:
					return ("ProsecutorLastName");
				case 16:
					return ("BailPaidYN");
				case 17:
					return ("ModifiedDate");
				case 18:
					return ("ModifiedTime");
				case 19:
					return ("ModifiedID");
				case 20:
					return ("CreatedDate");
				case 21:
					return ("CreatedTime");
				case 22:
					return ("CreatedID");
				case 23:
					return ("Filler");
				default:
					return (string.Empty);
			}
		}

		public short tFieldByName(string fieldName)
		{
			// Exact, case-sensitive inverse of tFieldName, and -1 for any name not listed.
			switch (fieldName)
			{
				case ("JailNum"):
					return (0);
				case ("CourtCode"):
					return (1);
				case ("JSeq"):
					return (2);
				case ("OrigAgencyCode"):
					return (3);
				case ("BailSetDate"):
					return (4);
				case ("BailSetTime"):
					return (5);
				case ("BailSetByID"):
					return (6);
				case ("BailSetByDesc"):
					return (7);
				case ("BailSetMethod"):
					return (8);
				case ("AdminFee"):
					return (9);
				case ("TotalBailPaid"):
					return (10);
				case ("BailDescription"):
					return (11);
				case ("BailComment"):
					return (12);
				case ("ProsecutorFirstName"):
					return (13);
				case ("ProsecutorMiddleName"):
					return (14);
				case ("ProsecutorLastName"):
					return (15);
				case ("BailPaidYN"):
					return (16);
				case ("ModifiedDate"):
					return (17);
				case ("ModifiedTime"):
					return (18);
				case ("ModifiedID"):
					return (19);
				case ("CreatedDate"):
					return (20);
				case ("CreatedTime"):
					return (21);
				case ("CreatedID"):
					return (22);
				case ("Filler"):
					return (23);
				default:
					return (-1);
			}
		}

		public short tFieldStartPosition(short fieldNumber)
		{
			// Zero-based offsets, each being the previous offset plus the previous width. For
			// example, field 2 starts at 30 because 20 + 10 = 30. An unknown number also returns
			// 0, the same as field 0.
			switch (fieldNumber)
			{
				case 0:
					return (0);
				case 1:
					return (20);
				case 2:
					return (30);
				case 3:
					return (33);
				case 4:
					return (43);
				case 5:
					return (51);
				case 6:
					return (55);
				case 7:
					return (62);
				case 8:
					return (102);
				case 9:
					return (106);
				case 10:
					return (114);
				case 11:
					return (126);
				case 12:
					return (326);
				case 13:
					return (446);
				case 14:
					return (460);
				case 15:
					return (474);
				case 16:
					return (494);
				case 17:
					return (495);
				case 18:
					return (503);
				case 19:
					return (507);
				case 20:
					return (514);
				case 21:
					return (522);
				case 22:
					return (526);
				case 23:
					return (533);
				default:
					return (0);
			}
		}

		public short tFieldLength(short fieldNumber)
		{
			// These widths match the caps in the property setters. An unknown number returns 0.
			switch (fieldNumber)
			{
				case 0:
					return (20);
				case 1:
					return (10);
				case 2:
					return (3);
				case 3:
					return (10);
				case 4:
					return (8);
				case 5:
					return (4);
				case 6:
					return (7);
				case 7:
					return (40);
				case 8:
					return (4);
				case 9:
					return (8);
				case 10:
					return (12);
				case 11:
					return (200);
				case 12:
					return (120);
				case 13:
					return (14);
				case 14:
					return (14);
				case 15:
					return (20);
				case 16:
					return (1);
				case 17:
					return (8);
				case 18:
					return (4);
				case 19:
					return (7);
				case 20:
					return (8);
				case 21:
					return (4);
				case 22:
					return (7);
				case 23:
					return (50);
				default:
					return (0);
			}
		}

		public string tGetFieldValue(short fieldNumber)
		{
			// Returns the stored value, which is already padded to full width while auto-trim is
			// off.
			switch (fieldNumber)
			{
				case 0:
					return (JailNum);
				case 1:
					return (CourtCode);
				case 2:
					return (JSeq);
				case 3:
					return (OrigAgencyCode);
				case 4:
					return (BailSetDate);
				case 5:
					return (BailSetTime);
				case 6:
					return (BailSetByID);
				case 7:
					return (BailSetByDesc);
				case 8:
					return (BailSetMethod);
				case 9:
					return (AdminFee);
				case 10:
					return (TotalBailPaid);
				case 11:
					return (BailDescription);
				case 12:
					return (BailComment);
				case 13:
					return (ProsecutorFirstName);
				case 14:
					return (ProsecutorMiddleName);
				case 15:
					return (ProsecutorLastName);
				case 16:
					return (BailPaidYN);
				case 17:
					return (ModifiedDate);
				case 18:
					return (ModifiedTime);
				case 19:
					return (ModifiedID);
				case 20:
					return (CreatedDate);
				case 21:
					return (CreatedTime);
				case 22:
					return (CreatedID);
				case 23:
					return (Filler);
				default:
					return (string.Empty);
			}
		}

		public void tSetFieldValue(short fieldNumber, string fieldValue)
		{
			// Assigns through the public properties, so truncation and trimming or padding apply
			// here too. Unknown numbers are ignored.
			switch (fieldNumber)
			{
				case 0:
					JailNum = fieldValue;
					break;
				case 1:
					CourtCode = fieldValue;
					break;
				case 2:
					JSeq = fieldValue;
					break;
				case 3:
					OrigAgencyCode = fieldValue;
					break;
				case 4:
					BailSetDate = fieldValue;
					break;
				case 5:
					BailSetTime = fieldValue;
					break;
				case 6:
					BailSetByID = fieldValue;
					break;
				case 7:
					BailSetByDesc = fieldValue;
					break;
				case 8:
					BailSetMethod = fieldValue;
					break;
				case 9:
					AdminFee = fieldValue;
					break;
				case 10:
					TotalBailPaid = fieldValue;
					break;
				case 11:
					BailDescription = fieldValue;
					break;
				case 12:
					BailComment = fieldValue;
					break;
				case 13:
					ProsecutorFirstName = fieldValue;
					break;
				case 14:
					ProsecutorMiddleName = fieldValue;
					break;
				case 15:
					ProsecutorLastName = fieldValue;
					break;
				case 16:
					BailPaidYN = fieldValue;
					break;
				case 17:
					ModifiedDate = fieldValue;
					break;
				case 18:
					ModifiedTime = fieldValue;
					break;
				case 19:
					ModifiedID = fieldValue;
					break;
				case 20:
					CreatedDate = fieldValue;
					break;
				case 21:
					CreatedTime = fieldValue;
					break;
				case 22:
					CreatedID = fieldValue;
					break;
				case 23:
					Filler = fieldValue;
					break;
				default:
					break;
			}
		}

		public void tClearRec()
		{
			// With auto-trim off, each field ends up as spaces filling its width. With it on, each
			// field is empty.
			for (short i = 0; i <= tFieldCount - 1; i++)
			{
				tSetFieldValue(i, string.Empty);
			}
		}

		public void tClone(object sourceRecObj)
		{
			try
			{
				if (sourceRecObj != null)
				{
					// Only the short type name is compared, not the namespace or assembly.
					if (sourceRecObj.GetType().Name == GetType().Name)
					{
						// both the container and source objects are of the same file type
						tRecBuffer = (string)GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
					}
					else
					{
						// Assigning an empty record makes the first GetField call throw, so every
						// field is set from an empty string, which has the same effect as
						// tClearRec.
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
				// A failure in the reflection call, the cast or the parse lands here and clears
				// the record the same way.
				tRecBuffer = string.Empty;
			}
		}

		//- private helper methods -------------------------------------------------------------
		private string GetAutoTrimmedField(string fieldValue, short fieldLength)
		{
			// Trim removes spaces from both ends, while PadRight widens to the field width and
			// never truncates.
			if (_autoTrimFields)
			{
				return fieldValue.Trim();
			}
			else
			{
				return fieldValue.PadRight(fieldLength);
			}
		}

		/// <summary>
		/// Scratch buffer for the tRecBuffer getter. PrepAddToRecord must run first, or text from
		/// an earlier build would be kept.
		/// </summary>
		private string _recordToBuild;

		private void PrepAddToRecord()
		{
			_recordToBuild = string.Empty;
		}

		private void AddToRecord(string field, short fieldLength)
		{
			// A width of zero or less appends the text unchanged, as the tRecBuffer getter does
			// with -1.
			if (fieldLength > 0)
			{
				_recordToBuild += field.PadRight(fieldLength);
			}
			else
			{
				_recordToBuild += field;
			}
		}

		private string _recordToSplit;
		/// <summary>
		/// One-based cursor into _recordToSplit, where -1 means the record is used up and later
		/// fields read as empty.
		/// </summary>
		private short _nextStartField;

		private void PrepGetField(string entireRecord)
		{
			_recordToSplit = entireRecord;
			_nextStartField = 1;
		}

		private string GetField(short fieldLength)
		{
			string aField = string.Empty;
			try
			{
				if (_nextStartField > 0)
				{
					if (fieldLength > 0)
					{
						// Throws when fewer than fieldLength characters remain. For example, with
						// a 25-character record, field 0 takes characters 1 to 20 and then field 1
						// asks for 10 of the 5 left. The catch then empties that field and every
						// field after it.
						aField = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
						_nextStartField += fieldLength;
						// For a record of exactly 583 characters, the cursor reaches 584 after the
						// last field and is marked used up.
						if (_nextStartField > _recordToSplit.Length)
						{
							_nextStartField = -1;
						}
					}
					else
					{
						// A width of zero or less takes everything left from the cursor onward.
						aField = _recordToSplit.Substring(_nextStartField - 1);
						_nextStartField = -1;
					}
				}
			}
			catch
			{
				// Marking the cursor used up makes every later call return empty without trying
				// Substring again.
				_nextStartField = -1;
				return string.Empty;
			}
			return aField;
		}

		private string GetRecord(short smallestLength)
		{
			string tempRecord = string.Empty;
			// Only records shorter than smallestLength are padded. Longer or equal records are
			// returned untouched, and the Substring after PadRight keeps the padded length
			// unchanged.
			if (_recordToBuild.Length < smallestLength)
			{
				if (smallestLength > 0)
				{
					tempRecord = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
				}
				else
				{
					tempRecord = _recordToBuild;
				}
			}
			else
			{
				tempRecord = _recordToBuild;
			}
			return tempRecord;
		}
	}
}
