/*
 * Holds one fixed-width text record of 21 string fields and converts it to and from a single
 * 262-character line. Each field has a public property whose setter cuts the value to the field's
 * width or, depending on AutoTrimFields, pads or trims it; four parallel switch tables map a
 * zero-based field number to its name, start offset, width and value. Reading tRecBuffer pads
 * every field to its width and joins them in field-number order, while writing it walks a
 * one-based cursor across the string and hands each slice back through tSetFieldValue, so the
 * property setters run again. The cursor and build buffer are instance fields reused by every
 * conversion on the same instance.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Text;
using QuaveVik.Zalvero.Common.Enumerations;

namespace QuaveVik.Zalvero.Common.Objects
{
/// <summary>
/// class TrainRec
/// </summary>
	[Serializable]public class TrainRec : IDisposable, IZalveroCommonObject
	{
		/// <summary>
		/// Set by Dispose(bool); no other member reads it.
		/// </summary>
		private bool _disposed;

/*
================================================================================
PROPERTIES
================================================================================
*/
		private bool _autoTrimFields;
/// <summary>
///gets or sets AutoTrimFields.
/// </summary>
		public bool AutoTrimFields
		{
			get { return _autoTrimFields;}
			// Assigning the buffer to itself builds a record from the current fields and parses it
			// back, so every property setter runs again under the new flag: turning trimming on
			// strips spaces from stored values, turning it off pads them to full width. The flag
			// has to be set before the round trip for this to take effect.
			set { _autoTrimFields = value; tRecBuffer = tRecBuffer;}
		}

		/// <summary>
		/// Equals the sum of the 21 widths in tFieldLength
		/// (8+2+7+8+8+8+1+1+5+8+45+45+45+7+8+4+7+8+4+7+26 = 262), which is also the start of the
		/// last field, 236, plus its width, 26.
		/// </summary>
		private short _fixedRecordLength = 262;
		/// <summary>
		/// Must match the number of cases in the field tables, since the loops in tRecBuffer and
		/// tClearRec walk field numbers 0 up to this value minus one.
		/// </summary>
		private int _fieldCount = 21;

/// <summary>
/// gets tFieldCount.
/// </summary>
		public int tFieldCount
		{
			get {return _fieldCount;}
		}

/// <summary>
/// gets tFixedRecLen.
/// </summary>
		public short tFixedRecLen
		{
			get {return _fixedRecordLength;}
		}

/// <summary>
/// gets or sets tRecBuffer.
/// </summary>
		public string tRecBuffer 
		{
			// Because the setters never store more than a field's width, each padded value is
			// exactly its width, so the result is 262 characters even when values are stored
			// trimmed; for example an EventNum of "7" comes out as "7 " at offsets 8 and 9.
			get
			{
				string recordToReturn = String.Empty;

				PrepAddToRecord();

				short i;
				// None of the 21 field names is VarPortion, so every field takes the first branch
				// and is padded to its width; the -1 passed to AddToRecord makes it append the
				// already padded text unchanged.
				for (i = 0; i <= tFieldCount - 1; i++)
				{
					//too slow to use StringBuilder, just do it the lazy way to speed things up with the VarPortion
					if (tFieldName(i) != "VarPortion")
						AddToRecord(tGetFieldValue(i).PadRight(tFieldLength(i)), -1);
					else if (tFieldName(i) == "VarPortion")
						AddToRecord(tGetFieldValue(i), -1);
				}

				// GetRecord pads only when the joined text is shorter than 262 characters and
				// never cuts longer text.
				return GetRecord(tFixedRecLen);
			}
			// Parses by position, not by delimiters. A record shorter than 262 characters fills
			// only the fields that fit entirely: with 50 characters, fields 0 to 8 take characters
			// 0 to 47, field 9 needs characters 48 to 55, so GetField fails and returns empty, and
			// fields 10 to 20 get empty too. Characters past 262 are ignored, and a null or empty
			// record gives every field the empty value.
			set
			{
				// Resets the shared cursor to the first character; without it the loop would
				// continue from wherever the previous parse left the cursor.
				PrepGetField(value);

				short i;
				for (i = 0; i <= tFieldCount - 1; i++)
				{
					//too slow to use StringBuilder, just do it the lazy way to speed things up with the VarPortion
					if (tFieldName(i) != "VarPortion")
						tSetFieldValue(i, GetField(tFieldLength(i)));
					else if (tFieldName(i) == "VarPortion")
						tSetFieldValue(i, GetField(-1));
				}
			}
		}

		/// <summary>
		/// Every field property follows one pattern: a value longer than the width keeps its first
		/// characters without trimming, and a shorter one goes through GetAutoTrimmedField, so the
		/// stored value never exceeds the width. A null value throws at value.Length.
		/// </summary>
		private string _courseDate = String.Empty;
/// <summary>
/// gets or sets CourseDate.
/// </summary>
		public string CourseDate
		{
			get
			{
				return _courseDate;
			}
			set
			{
				if (value.Length > 8)
					_courseDate = value.Substring(0, 8);
				else
				    _courseDate = GetAutoTrimmedField(value, 8);
			}
		}

		private string _eventNum = String.Empty;
/// <summary>
/// gets or sets EventNum.
/// </summary>
		public string EventNum
		{
			get
			{
				return _eventNum;
			}
			set
			{
				// With trimming on, " 7 " (three characters) is cut to " 7" and keeps its leading
				// space, while "7 " (two characters) is trimmed to "7".
				if (value.Length > 2)
					_eventNum = value.Substring(0, 2);
				else
				    _eventNum = GetAutoTrimmedField(value, 2);
			}
		}

		private string _personnelID = String.Empty;
/// <summary>
/// gets or sets PersonnelID.
/// </summary>
		public string PersonnelID
		{
			get
			{
				return _personnelID;
			}
			set
			{
				if (value.Length > 7)
					_personnelID = value.Substring(0, 7);
				else
				    _personnelID = GetAutoTrimmedField(value, 7);
			}
		}

		private string _noteMailDate = String.Empty;
/// <summary>
/// gets or sets NoteMailDate.
/// </summary>
		public string NoteMailDate
		{
			get
			{
				return _noteMailDate;
			}
			set
			{
				if (value.Length > 8)
					_noteMailDate = value.Substring(0, 8);
				else
				    _noteMailDate = GetAutoTrimmedField(value, 8);
			}
		}

		private string _compMailDate = String.Empty;
/// <summary>
/// gets or sets CompMailDate.
/// </summary>
		public string CompMailDate
		{
			get
			{
				return _compMailDate;
			}
			set
			{
				if (value.Length > 8)
					_compMailDate = value.Substring(0, 8);
				else
				    _compMailDate = GetAutoTrimmedField(value, 8);
			}
		}

		private string _refresherDate = String.Empty;
/// <summary>
/// gets or sets RefresherDate.
/// </summary>
		public string RefresherDate
		{
			get
			{
				return _refresherDate;
			}
			set
			{
				if (value.Length > 8)
					_refresherDate = value.Substring(0, 8);
				else
				    _refresherDate = GetAutoTrimmedField(value, 8);
			}
		}

		private string _attendCode = String.Empty;
/// <summary>
/// gets or sets AttendCode.
/// </summary>
		public string AttendCode
		{
			get
			{
				return _attendCode;
			}
			set
			{
				// AttendCode and CertificatesYN are single-character fields at offsets 41 and 42.
				if (value.Length > 1)
					_attendCode = value.Substring(0, 1);
				else
				    _attendCode = GetAutoTrimmedField(value, 1);
			}
		}

		private string _certificatesYN = String.Empty;
/// <summary>
/// gets or sets CertificatesYN.
/// </summary>
		public string CertificatesYN
		{
			get
			{
				return _certificatesYN;
			}
			set
			{
				if (value.Length > 1)
					_certificatesYN = value.Substring(0, 1);
				else
				    _certificatesYN = GetAutoTrimmedField(value, 1);
			}
		}

		private string _numCredits = String.Empty;
/// <summary>
/// gets or sets NumCredits.
/// </summary>
		public string NumCredits
		{
			get
			{
				return _numCredits;
			}
			set
			{
				if (value.Length > 5)
					_numCredits = value.Substring(0, 5);
				else
				    _numCredits = GetAutoTrimmedField(value, 5);
			}
		}

		private string _scheduledDate = String.Empty;
/// <summary>
/// gets or sets ScheduledDate.
/// </summary>
		public string ScheduledDate
		{
			get
			{
				return _scheduledDate;
			}
			set
			{
				if (value.Length > 8)
					_scheduledDate = value.Substring(0, 8);
				else
				    _scheduledDate = GetAutoTrimmedField(value, 8);
			}
		}

		private string _remarks1 = String.Empty;
/// <summary>
/// gets or sets Remarks1.
/// </summary>
		public string Remarks1
		{
			get
			{
				return _remarks1;
			}
			set
			{
				// The three remarks fields are 45 characters each and sit back to back at offsets
				// 56, 101 and 146.
				if (value.Length > 45)
					_remarks1 = value.Substring(0, 45);
				else
				    _remarks1 = GetAutoTrimmedField(value, 45);
			}
		}

		private string _remarks2 = String.Empty;
/// <summary>
/// gets or sets Remarks2.
/// </summary>
		public string Remarks2
		{
			get
			{
				return _remarks2;
			}
			set
			{
				if (value.Length > 45)
					_remarks2 = value.Substring(0, 45);
				else
				    _remarks2 = GetAutoTrimmedField(value, 45);
			}
		}

		private string _remarks3 = String.Empty;
/// <summary>
/// gets or sets Remarks3.
/// </summary>
		public string Remarks3
		{
			get
			{
				return _remarks3;
			}
			set
			{
				if (value.Length > 45)
					_remarks3 = value.Substring(0, 45);
				else
				    _remarks3 = GetAutoTrimmedField(value, 45);
			}
		}

		private string _courseHours = String.Empty;
/// <summary>
/// gets or sets courseHours.
/// </summary>
		public string courseHours
		{
			get
			{
				return _courseHours;
			}
			set
			{
				// This name starts in lower case, and tFieldName and tFieldByName use that exact
				// spelling, so a lookup by "CourseHours" returns -1.
				if (value.Length > 7)
					_courseHours = value.Substring(0, 7);
				else
				    _courseHours = GetAutoTrimmedField(value, 7);
			}
		}

		private string _createdDate = String.Empty;
/// <summary>
/// gets or sets CreatedDate.
/// </summary>
		public string CreatedDate
		{
			get
			{
				return _createdDate;
			}
			set
			{
				if (value.Length > 8)
					_createdDate = value.Substring(0, 8);
				else
				    _createdDate = GetAutoTrimmedField(value, 8);
			}
		}

		private string _createdTime = String.Empty;
/// <summary>
/// gets or sets CreatedTime.
/// </summary>
		public string CreatedTime
		{
			get
			{
				return _createdTime;
			}
			set
			{
				if (value.Length > 4)
					_createdTime = value.Substring(0, 4);
				else
				    _createdTime = GetAutoTrimmedField(value, 4);
			}
		}

		private string _createdID = String.Empty;
/// <summary>
/// gets or sets CreatedID.
/// </summary>
		public string CreatedID
		{
			get
			{
				return _createdID;
			}
			set
			{
				if (value.Length > 7)
					_createdID = value.Substring(0, 7);
				else
				    _createdID = GetAutoTrimmedField(value, 7);
			}
		}

		private string _modifiedDate = String.Empty;
/// <summary>
/// gets or sets ModifiedDate.
/// </summary>
		public string ModifiedDate
		{
			get
			{
				return _modifiedDate;
			}
			set
			{
				if (value.Length > 8)
					_modifiedDate = value.Substring(0, 8);
				else
				    _modifiedDate = GetAutoTrimmedField(value, 8);
			}
		}

		private string _modifiedTime = String.Empty;
/// <summary>
/// gets or sets ModifiedTime.
/// </summary>
		public string ModifiedTime
		{
			get
			{
				return _modifiedTime;
			}
			set
			{
				if (value.Length > 4)
					_modifiedTime = value.Substring(0, 4);
				else
				    _modifiedTime = GetAutoTrimmedField(value, 4);
			}
		}

		private string _modifiedID = String.Empty;
/// <summary>
/// gets or sets ModifiedID.
/// </summary>
		public string ModifiedID
		{
			get
			{
				return _modifiedID;
			}
			set
			{
				if (value.Length > 7)
					_modifiedID = value.Substring(0, 7);
				else
				    _modifiedID = GetAutoTrimmedField(value, 7);
			}
		}

		private string _filler = String.Empty;
/// <summary>
/// gets or sets Filler.
/// </summary>
		public string Filler
		{
			get
			{
				return _filler;
			}
			set
			{
				// The 26-character Filler is the last field and ends the record at offset 262.
				if (value.Length > 26)
					_filler = value.Substring(0, 26);
				else
				    _filler = GetAutoTrimmedField(value, 26);
			}
		}

		/// <summary>
		/// Default ctor
		/// </summary>
		public TrainRec()
		{
		}

/*
================================================================================
METHODS
================================================================================
*/
#region dispose

		/// <summary>
		/// Performs application-defined tasks associated with freeing, releasing, or resetting unmanaged resources.
		/// </summary>
		public void Dispose()
		{
			// Only marks the instance disposed; the object holds no other resources and its
			// members keep working afterwards.
			Dispose(true);
			GC.SuppressFinalize(this);
		}// Dispose

		private void Dispose(bool disposing)
		{
			if (!_disposed)
			{
				_disposed = true;
			}
		}// Dispose
#endregion dispose

/// <summary>
/// returns tFieldName.
/// </summary>
/// <returns>the name of the indicated field</returns>
		public string tFieldName(short fieldNumber)
		{
			// The names match the property names exactly, which is what tFieldByName switches on;
			// a number outside 0 to 20 gives an empty string.
			string fieldToReturn;

			switch (fieldNumber)
			{
				case 0:
					fieldToReturn = "CourseDate";
					break;
				case 1:
					fieldToReturn = "EventNum";
					break;
				case 2:
					fieldToReturn = "PersonnelID";
					break;
				case 3:
					fieldToReturn = "NoteMailDate";
					break;
				case 4:
					fieldToReturn = "CompMailDate";
					break;
				case 5:
					fieldToReturn = "RefresherDate";
					break;
				case 6:
					fieldToReturn = "AttendCode";
					break;
				case 7:
					fieldToReturn = "CertificatesYN";
					break;
				case 8:
					fieldToReturn = "NumCredits";
					break;
				case 9:
					fieldToReturn = "ScheduledDate";
					break;
				case 10:
					fieldToReturn = "Remarks1";
					break;
				case 11:
					fieldToReturn = "Remarks2";
					break;
				case 12:
					fieldToReturn = "Remarks3";
					break;
				case 13:
					fieldToReturn = "courseHours";
					break;
				case 14:
					fieldToReturn = "CreatedDate";
					break;
				case 15:
					fieldToReturn = "CreatedTime";
					break;
				case 16:
					fieldToReturn = "CreatedID";
					break;
				case 17:
					fieldToReturn = "ModifiedDate";
					break;
				case 18:
					fieldToReturn = "ModifiedTime";
					break;
				case 19:
					fieldToReturn = "ModifiedID";
					break;
				case 20:
					fieldToReturn = "Filler";
					break;
				default:
					fieldToReturn = String.Empty;
					break;
			}

			return (fieldToReturn);
		}

/// <summary>
/// returns the field number for the given field name
/// </summary>
		public short tFieldByName(string fieldName)
		{
			// Inverse of tFieldName, compared case-sensitively. An unknown name gives -1, and -1
			// passed on to the other tables falls to their defaults: empty name, start 0, width 0,
			// empty value, and no change on set.
			short fieldToReturn;

			switch (fieldName)
			{
				case "CourseDate":
					fieldToReturn = 0;
					break;
				case "EventNum":
					fieldToReturn = 1;
					break;
				case "PersonnelID":
					fieldToReturn = 2;
					break;
				case "NoteMailDate":
					fieldToReturn = 3;
					break;
				case "CompMailDate":
					fieldToReturn = 4;
					break;
				case "RefresherDate":
					fieldToReturn = 5;
					break;
				case "AttendCode":
					fieldToReturn = 6;
					break;
				case "CertificatesYN":
					fieldToReturn = 7;
					break;
				case "NumCredits":
					fieldToReturn = 8;
					break;
				case "ScheduledDate":
					fieldToReturn = 9;
					break;
				case "Remarks1":
					fieldToReturn = 10;
					break;
				case "Remarks2":
					fieldToReturn = 11;
					break;
				case "Remarks3":
					fieldToReturn = 12;
					break;
				case "courseHours":
					fieldToReturn = 13;
					break;
				case "CreatedDate":
					fieldToReturn = 14;
					break;
				case "CreatedTime":
					fieldToReturn = 15;
					break;
				case "CreatedID":
					fieldToReturn = 16;
					break;
				case "ModifiedDate":
					fieldToReturn = 17;
					break;
				case "ModifiedTime":
					fieldToReturn = 18;
					break;
				case "ModifiedID":
					fieldToReturn = 19;
					break;
				case "Filler":
					fieldToReturn = 20;
					break;
				default:
					fieldToReturn = -1;
					break;
			}
			return (fieldToReturn);
		}

/// <summary>
/// returns the start position of a field
/// </summary>
/// <param name="fieldNumber">the field to get the start position</param>
/// <returns>the start position of the field</returns>
		public short tFieldStartPosition(short fieldNumber)
		{
			// Zero-based offsets, each the previous start plus the previous width, e.g. field 10
			// starts at 48 + 8 = 56. The default of 0 for an unknown number equals field 0's
			// start. Building and parsing in this class rely on field order and widths alone, so
			// changing a width means updating the starts of every later field here by hand.
			short fieldLengthToReturn;

			switch (fieldNumber)
			{
				case 0:
					fieldLengthToReturn = 0;
					break;
				case 1:
					fieldLengthToReturn = 8;
					break;
				case 2:
					fieldLengthToReturn = 10;
					break;
				case 3:
					fieldLengthToReturn = 17;
					break;
				case 4:
					fieldLengthToReturn = 25;
					break;
				case 5:
					fieldLengthToReturn = 33;
					break;
				case 6:
					fieldLengthToReturn = 41;
					break;
				case 7:
					fieldLengthToReturn = 42;
					break;
				case 8:
					fieldLengthToReturn = 43;
					break;
				case 9:
					fieldLengthToReturn = 48;
					break;
				case 10:
					fieldLengthToReturn = 56;
					break;
				case 11:
					fieldLengthToReturn = 101;
					break;
				case 12:
					fieldLengthToReturn = 146;
					break;
				case 13:
					fieldLengthToReturn = 191;
					break;
				case 14:
					fieldLengthToReturn = 198;
					break;
				case 15:
					fieldLengthToReturn = 206;
					break;
				case 16:
					fieldLengthToReturn = 210;
					break;
				case 17:
					fieldLengthToReturn = 217;
					break;
				case 18:
					fieldLengthToReturn = 225;
					break;
				case 19:
					fieldLengthToReturn = 229;
					break;
				case 20:
					fieldLengthToReturn = 236;
					break;
				default:
					fieldLengthToReturn = 0;
					break;
			}

			return (fieldLengthToReturn);
		}

/// <summary>
/// returns the field length of a field
/// </summary>
/// <param name="fieldNumber">the field to get the field length of</param>
/// <returns>the field length of the field</returns>
		public short tFieldLength(short fieldNumber)
		{
			// These widths drive both building and parsing the record and must agree with the
			// cutting width in each property setter and with tFieldStartPosition; an unknown
			// number gives 0.
			short fieldLengthToReturn;

			switch (fieldNumber)
			{
				case 0:
					fieldLengthToReturn = 8;
					break;
				case 1:
					fieldLengthToReturn = 2;
					break;
				case 2:
					fieldLengthToReturn = 7;
					break;
				case 3:
					fieldLengthToReturn = 8;
					break;
				case 4:
					fieldLengthToReturn = 8;
					break;
				case 5:
					fieldLengthToReturn = 8;
					break;
				case 6:
					fieldLengthToReturn = 1;
					break;
				case 7:
					fieldLengthToReturn = 1;
					break;
				case 8:
					fieldLengthToReturn = 5;
					break;
				case 9:
					fieldLengthToReturn = 8;
					break;
				case 10:
					fieldLengthToReturn = 45;
					break;
				case 11:
					fieldLengthToReturn = 45;
					break;
				case 12:
					fieldLengthToReturn = 45;
					break;
				case 13:
					fieldLengthToReturn = 7;
					break;
				case 14:
					fieldLengthToReturn = 8;
					break;
				case 15:
					fieldLengthToReturn = 4;
					break;
				case 16:
					fieldLengthToReturn = 7;
					break;
				case 17:
					fieldLengthToReturn = 8;
					break;
				case 18:
					fieldLengthToReturn = 4;
					break;
				case 19:
					fieldLengthToReturn = 7;
					break;
				case 20:
					fieldLengthToReturn = 26;
					break;
				default:
					fieldLengthToReturn = 0;
					break;
			}

			return (fieldLengthToReturn);
		}

/// <summary>
/// returns the information in the given field as a string.
/// </summary>
/// <param name="fieldNumber">the field to get</param>
/// <returns>the information in the field</returns>
		public string tGetFieldValue(short fieldNumber)
		{
			// Returns the stored value, already cut and either padded or trimmed by its setter.
			string fieldToReturn;
			
			switch (fieldNumber)
			{
				case 0:
					fieldToReturn = CourseDate;
					break;
				case 1:
					fieldToReturn = EventNum;
					break;
				case 2:
					fieldToReturn = PersonnelID;
					break;
				case 3:
					fieldToReturn = NoteMailDate;
					break;
				case 4:
					fieldToReturn = CompMailDate;
					break;
				case 5:
					fieldToReturn = RefresherDate;
					break;
				case 6:
					fieldToReturn = AttendCode;
					break;
				case 7:
					fieldToReturn = CertificatesYN;
					break;
				case 8:
					fieldToReturn = NumCredits;
					break;
				case 9:
					fieldToReturn = ScheduledDate;
					break;
				case 10:
					fieldToReturn = Remarks1;
					break;
				case 11:
					fieldToReturn = Remarks2;
					break;
				case 12:
					fieldToReturn = Remarks3;
					break;
				case 13:
					fieldToReturn = courseHours;
					break;
				case 14:
					fieldToReturn = CreatedDate;
					break;
				case 15:
					fieldToReturn = CreatedTime;
					break;
				case 16:
					fieldToReturn = CreatedID;
					break;
				case 17:
					fieldToReturn = ModifiedDate;
					break;
				case 18:
					fieldToReturn = ModifiedTime;
					break;
				case 19:
					fieldToReturn = ModifiedID;
					break;
				case 20:
					fieldToReturn = Filler;
					break;
				default:
					fieldToReturn = String.Empty;
					break;
			}

			return fieldToReturn;
		}

/// <summary>
/// sets the information in the given field as a string.
/// </summary>
/// <param name="fieldNumber">the field to set</param>
/// <param name="fieldValue">the data to write into the field</param>
		public void tSetFieldValue(short fieldNumber, string fieldValue)
		{
			 // There is no default case, so a number outside 0 to 20 changes nothing.
			 switch (fieldNumber)
			{
				case 0:
					CourseDate = fieldValue;
					break;
				case 1:
					EventNum = fieldValue;
					break;
				case 2:
					PersonnelID = fieldValue;
					break;
				case 3:
					NoteMailDate = fieldValue;
					break;
				case 4:
					CompMailDate = fieldValue;
					break;
				case 5:
					RefresherDate = fieldValue;
					break;
				case 6:
					AttendCode = fieldValue;
					break;
				case 7:
					CertificatesYN = fieldValue;
					break;
				case 8:
					NumCredits = fieldValue;
					break;
				case 9:
					ScheduledDate = fieldValue;
					break;
				case 10:
					Remarks1 = fieldValue;
					break;
				case 11:
					Remarks2 = fieldValue;
					break;
				case 12:
					Remarks3 = fieldValue;
					break;
				case 13:
					courseHours = fieldValue;
					break;
				case 14:
					CreatedDate = fieldValue;
					break;
				case 15:
					CreatedTime = fieldValue;
					break;
				case 16:
					CreatedID = fieldValue;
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
					Filler = fieldValue;
					break;
			}
		}

/// <summary>
/// clears a record
/// </summary>
		public void tClearRec()
		{
			// With trimming off each field becomes spaces of its own width, with it on an empty
			// string; either way tRecBuffer then yields 262 spaces.
			short i;
			for (i=0; i <= tFieldCount - 1; i++)
				tSetFieldValue(i, String.Empty);
		}

/// <summary>
/// copy the data from one record to another
/// </summary>
		public void tClone(object sourceRecObj)
		{
			// Only the simple type name is compared, so a derived type fails the check, and a
			// same-named class from another namespace passes it but fails in the reflected read,
			// which uses this type's property; both cases end with the record cleared. A matching
			// source builds its own record, which this instance then parses through its own
			// setters and AutoTrimFields setting.
			try
			{
				if (sourceRecObj != null)
				{
					//check that it's the same type of object
					if (sourceRecObj.GetType().Name == this.GetType().Name)
						tRecBuffer = (string)this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
					else
					    tRecBuffer = String.Empty;
				}
				else
				    tRecBuffer = String.Empty;
			}
			catch
			{
				// Parsing an empty string makes GetField fail on the first field, so every field
				// is set to empty, the same result as tClearRec.
				tRecBuffer = String.Empty;
			}
		}

		/// <summary>
		/// Used only for values no longer than the width: Trim removes leading and trailing spaces,
		/// and PadRight fills the value out to the width, e.g. "AB" with width 5 becomes "AB   ".
		/// </summary>
		private string GetAutoTrimmedField(string fieldValue, short fieldLength)
		{
			if (_autoTrimFields)
				return fieldValue.Trim();
			else
			    return fieldValue.PadRight(fieldLength);
		}

		/// <summary>
		/// The record being parsed, read by GetField between PrepGetField and the end of the
		/// tRecBuffer setter.
		/// </summary>
		private string _recordToSplit;
		/// <summary>
		/// One-based position of the next character to read; -1 means the record is used up or a
		/// read failed.
		/// </summary>
		private short _nextStartField;
		/// <summary>
		/// Text appended by the tRecBuffer getter between PrepAddToRecord and GetRecord.
		/// </summary>
		private string _recordToBuild;

		private void PrepAddToRecord()
		{
			_recordToBuild = String.Empty;
		}

		private void AddToRecord(string field, short fieldLength)
		{
			// A positive length pads the piece first; zero or negative appends it as given, which
			// is how tRecBuffer calls it.
			if (fieldLength > 0)
				_recordToBuild += field.PadRight(fieldLength);
			else
			    _recordToBuild += field;
		}

		private void PrepGetField(string entireRecord)
		{
			_recordToSplit = entireRecord;
			_nextStartField = 1;
		}

		private string GetField(short fieldLength)
		{
			// Reads the next slice at the cursor: a positive length takes that many characters and
			// advances, any other length takes the rest of the record. Once the cursor is -1,
			// every further call returns an empty string without touching the record.
			string fieldValue = String.Empty;

			try
			{
				//don't try to get more than the record has
				if (_nextStartField > 0)
				{
					if (fieldLength > 0)
					{
						// Substring throws when fewer than fieldLength characters remain, which
						// the catch turns into an empty field and the end of the parse.
						fieldValue = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
						_nextStartField += fieldLength;
						// Moving past the last character marks the record finished: after the
						// final 26-character field of a 262-character record the cursor is 263 and
						// becomes -1, while a longer record leaves it positive.
						if (_nextStartField > _recordToSplit.Length)
							_nextStartField = -1;
					}
					else
					{
						fieldValue = _recordToSplit.Substring(_nextStartField - 1);
						_nextStartField = -1;
					}
				}
			}
			catch
			{
				// Any failure, including a null record, stops all further reads for this parse.
				_nextStartField = -1;
				return String.Empty;
			}

			return fieldValue;
		}

		private string GetRecord(short smallestLength)
		{
			string recordToReturn = String.Empty;

			// Pads a short record out to smallestLength; a record of that length or longer is
			// returned whole, and a non-positive smallestLength returns the text unchanged.
			if (_recordToBuild.Length < smallestLength)
			{
				if (smallestLength > 0)
					recordToReturn = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
				else
				    recordToReturn = _recordToBuild;
			}
			else
			    recordToReturn = _recordToBuild;

			return recordToReturn;
		}
	}
}
