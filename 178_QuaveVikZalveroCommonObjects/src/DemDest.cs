using System;

namespace QuaveVik.Zalvero.Common.Objects
{
	/// <summary>
	/// Class DemDest to use for reading and writing fixed-length whole-record strings.
	/// Fixed Length: 823
	/// </summary>
	[Serializable]
	public class DemDest : IDisposable, IZalveroCommonObject
	{
		#region Class Vars

		private bool _disposed;
		private bool _autoTrimFields;
		/// <summary>
		/// This must equal the sum of all field lengths: 327 before filler plus 496 for filler
		/// gives 823. GetRecord pads a shorter built record up to this length but never cuts a
		/// longer one.
		/// </summary>
		private short _fixedRecordLength = 823;
		/// <summary>
		/// This must match the field numbers 0 to 28 used by the switches below. The buffer loops
		/// and tClearRec visit fields by this count.
		/// </summary>
		private int _fieldCount = 29;

		#region Record Vars

		private string _destinationID = String.Empty;
		private string _destinationName = String.Empty;
		private string _sceneType = String.Empty;
		private string _destinationType = String.Empty;
		private string _destinationJur = String.Empty;
		private string _destinationSite = String.Empty;
		private string _destinationLocation = String.Empty;
		private string _destinationStreetNum = String.Empty;
		private string _destinationStreetName = String.Empty;
		private string _destinationStreetSuffix = String.Empty;
		private string _destinationStreetApt = String.Empty;
		private string _destinationCity = String.Empty;
		private string _destinationState = String.Empty;
		private string _destinationZip = String.Empty;
		private string _destinationCounty = String.Empty;
		private string _destinationLat = String.Empty;
		private string _destinationLong = String.Empty;
		private string _destinationServiceArea = String.Empty;
		private string _facilityNumber = String.Empty;
		private string _activeYN = String.Empty;
		private string _createdDate = String.Empty;
		private string _createdTime = String.Empty;
		private string _createdID = String.Empty;
		private string _modifiedDate = String.Empty;
		private string _modifiedTime = String.Empty;
		private string _modifiedID = String.Empty;
		private string _destinationStreetPreDir = String.Empty;
		private string _destinationStreetPostDir = String.Empty;
		private string _filler = String.Empty;

		#endregion

		#region Trim when SetField Vars

		/// <summary>
		/// This is parsing state, used only while tRecBuffer is being set. _nextStartField is
		/// one-based and becomes -1 once the record is used up or found too short.
		/// </summary>
		private string _recordToSplit;
		private short _nextStartField;
		/// <summary>
		/// This is build state, used only while tRecBuffer is being read.
		/// </summary>
		private string _recordToBuild;

		#endregion

		#endregion

		#region Class Properties

		/// <summary>
		/// Setting AutoTrimFields will automatically Trim every field being written to the DemDest Object, otherwise the field is Right Padded in the event it is less than fieldLength.
		/// </summary>
		public bool AutoTrimFields
		{
			set
			{
				_autoTrimFields = value;
				// The round trip rewrites every field through its setter, so the new mode also
				// applies to values already held. Turning trimming on strips the padding from
				// stored values. Turning it off pads them back to full length.
				tRecBuffer = tRecBuffer;	// by re-getting the buffer we ensure that everything that is set is auto trimmed while in this object
			}
			get { return _autoTrimFields; }
		}
		/// <summary>
		/// Gets the number of fields defined for this DemDest object. Used with tFieldName and tFieldNumber for iterating the record fields.
		/// </summary>
		public int tFieldCount
		{
			get { return _fieldCount; }
		}
		/// <summary>
		/// Gets the fixed length of the entire DemDest Record.
		/// </summary>
		public short tFixedRecLen
		{
			get { return _fixedRecordLength; }
		}
		/// <summary>
		/// Gets or sets the DemDest entire row as a buffer
		/// </summary>
		public string tRecBuffer
		{
			get
			{
				// Each field is padded to its own length here, and the setters never keep more
				// than that length. The joined string is therefore exactly 823 characters, with
				// each field at its tFieldStartPosition.
				this.PrepAddToRecord();
				for (System.Int16 i = 0; i <= this.tFieldCount - 1; i++)
				{
					if (this.tFieldName(i) != "VarPortion")
					{
						// AddToRecord receives -1 and so appends the text as given; the padding
						// comes from this PadRight.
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
				// Fields are read in order from position 0. A value shorter than 823 fills only
				// the fields that fit completely. The field that runs past the end, and every
				// field after it, is set from an empty string. For example, a 500-character value
				// fills fields 0 to 27 but leaves filler empty, since filler needs 327 + 496
				// characters. A null or empty value sets every field from an empty string.
				// Characters past 823 are ignored.
				this.PrepGetField(value);
				for (System.Int16 i = 0; i <= this.tFieldCount - 1; i++)
				{
					if (this.tFieldName(i) != "VarPortion")
					{
						// Going through the property applies its length cap and the current
						// auto-trim mode to the parsed text.
						this.tSetFieldValue(i, this.GetField(this.tFieldLength(i)));
					}
					else if (this.tFieldName(i) == "VarPortion")
					{
						this.tSetFieldValue(i, this.GetField(-1));
					}
				}
			}
		}

		#region Record Properties

		/// <summary>
		/// Gets or sets the DemDest.destinationID field.
		/// Start: 0, field length: 10.
		/// </summary>
		public string destinationID
		{
			get { return _destinationID; }
			set
			{
				// A null value throws here. Longer values are cut to 10 characters without
				// trimming, even with AutoTrimFields on. Shorter values go through
				// GetAutoTrimmedField, so "A1" is stored as "A1" plus 8 spaces, or as "A1" when
				// auto-trim is on. Every setter below follows this rule with its own length.
				if (value.Length > 10)
				{
					_destinationID = value.Substring(0, 10);
				}
				else
				{
					_destinationID = GetAutoTrimmedField(value, 10);
				}
			}
		}
		/// <summary>
		/// Gets or sets the DemDest.destinationName field.
		/// Start: 10, field length: 50.
		/// </summary>
		public string destinationName
		{
			get { return _destinationName; }
			set
			{
				if (value.Length > 50)
				{
					_destinationName = value.Substring(0, 50);
				}
				else
				{
					_destinationName = GetAutoTrimmedField(value, 50);
				}
			}
		}
		/// <summary>
		/// Gets or sets the DemDest.sceneType field.
		/// Start: 60, field length: 5.
		/// </summary>
		public string sceneType
		{
			get { return _sceneType; }
			set
			{
				if (value.Length > 5)
				{
					_sceneType = value.Substring(0, 5);
				}
				else
				{
					_sceneType = GetAutoTrimmedField(value, 5);
				}
			}
		}
		/// <summary>
		/// Gets or sets the DemDest.destinationType field.
		/// Start: 65, field length: 5.
		/// </summary>
		public string destinationType
		{
			get { return _destinationType; }
			set
			{
				if (value.Length > 5)
				{
					_destinationType = value.Substring(0, 5);
				}
				else
				{
					_destinationType = GetAutoTrimmedField(value, 5);
				}
			}
		}
		/// <summary>
		/// Gets or sets the DemDest.destinationJur field.
		/// Start: 70, field length: 3.
		/// </summary>
		public string destinationJur
		{
			get { return _destinationJur; }
			set
			{
				if (value.Length > 3)
				{
					_destinationJur = value.Substring(0, 3);
				}
				else
				{
					_destinationJur = GetAutoTrimmedField(value, 3);
				}
			}
		}
		/// <summary>
		/// Gets or sets the DemDest.destinationSite field.
		/// Start: 73, field length: 10.
		/// </summary>
		public string destinationSite
		{
			get { return _destinationSite; }
			set
			{
				if (value.Length > 10)
				{
					_destinationSite = value.Substring(0, 10);
				}
				else
				{
					_destinationSite = GetAutoTrimmedField(value, 10);
				}
			}
		}
		/// <summary>
		/// Gets or sets the DemDest.destinationLocation field.
		/// Start: 83, field length: 45.
		/// </summary>
		public string destinationLocation
		{
			get { return _destinationLocation; }
			set
			{
				if (value.Length > 45)
				{
					_destinationLocation = value.Substring(0, 45);
				}
				else
				{
					_destinationLocation = GetAutoTrimmedField(value, 45);
				}
			}
		}
		/// <summary>
		/// Gets or sets the DemDest.destinationStreetNum field.
		/// Start: 128, field length: 6.
		/// </summary>
		public string destinationStreetNum
		{
			get { return _destinationStreetNum; }
			set
			{
				if (value.Length > 6)
				{
					_destinationStreetNum = value.Substring(0, 6);
				}
				else
				{
					_destinationStreetNum = GetAutoTrimmedField(value, 6);
				}
			}
		}
		/// <summary>
		/// Gets or sets the DemDest.destinationStreetName field.
		/// Start: 134, field length: 25.
		/// </summary>
		public string destinationStreetName
		{
			get { return _destinationStreetName; }
			set
			{
				if (value.Length > 25)
				{
					_destinationStreetName = value.Substring(0, 25);
				}
				else
				{
					_destinationStreetName = GetAutoTrimmedField(value, 25);
				}
			}
		}
		/// <summary>
		/// Gets or sets the DemDest.destinationStreetSuffix field.
		/// Start: 159, field length: 4.
		/// </summary>
		public string destinationStreetSuffix
		{
			get { return _destinationStreetSuffix; }
			set
			{
				if (value.Length > 4)
				{
					_destinationStreetSuffix = value.Substring(0, 4);
				}
				else
				{
					_destinationStreetSuffix = GetAutoTrimmedField(value, 4);
				}
			}
		}
		/// <summary>
		/// Gets or sets the DemDest.destinationStreetApt field.
		/// Start: 163, field length: 5.
		/// </summary>
		public string destinationStreetApt
		{
			get { return _destinationStreetApt; }
			set
			{
				if (value.Length > 5)
				{
					_destinationStreetApt = value.Substring(0, 5);
				}
				else
				{
					_destinationStreetApt = GetAutoTrimmedField(value, 5);
				}
			}
		}
		/// <summary>
		/// Gets or sets the DemDest.destinationCity field.
		/// Start: 168, field length: 25.
		/// </summary>
		public string destinationCity
		{
			get { return _destinationCity; }
			set
			{
				if (value.Length > 25)
				{
					_destinationCity = value.Substring(0, 25);
				}
				else
				{
					_destinationCity = GetAutoTrimmedField(value, 25);
				}
			}
		}
		/// <summary>
		/// Gets or sets the DemDest.destinationState field.
		/// Start: 193, field length: 2.
		/// </summary>
		public string destinationState
		{
			get { return _destinationState; }
			set
			{
				if (value.Length > 2)
				{
					_destinationState = value.Substring(0, 2);
				}
				else
				{
					_destinationState = GetAutoTrimmedField(value, 2);
				}
			}
		}
		/// <summary>
		/// Gets or sets the DemDest.destinationZip field.
		/// Start: 195, field length: 10.
		/// </summary>
		public string destinationZip
		{
			get { return _destinationZip; }
			set
			{
				if (value.Length > 10)
				{
					_destinationZip = value.Substring(0, 10);
				}
				else
				{
					_destinationZip = GetAutoTrimmedField(value, 10);
				}
			}
		}
		/// <summary>
		/// Gets or sets the DemDest.destinationCounty field.
		/// Start: 205, field length: 3.
		/// </summary>
		public string destinationCounty
		{
			get { return _destinationCounty; }
			set
			{
				if (value.Length > 3)
				{
					_destinationCounty = value.Substring(0, 3);
				}
				else
				{
					_destinationCounty = GetAutoTrimmedField(value, 3);
				}
			}
		}
		/// <summary>
		/// Gets or sets the DemDest.destinationLat field.
		/// Start: 208, field length: 20.
		/// </summary>
		public string destinationLat
		{
			get { return _destinationLat; }
			set
			{
				if (value.Length > 20)
				{
					_destinationLat = value.Substring(0, 20);
				}
				else
				{
					_destinationLat = GetAutoTrimmedField(value, 20);
				}
			}
		}
		/// <summary>
		/// Gets or sets the DemDest.destinationLong field.
		/// Start: 228, field length: 20.
		/// </summary>
		public string destinationLong
		{
			get { return _destinationLong; }
			set
			{
				if (value.Length > 20)
				{
					_destinationLong = value.Substring(0, 20);
				}
				else
				{
					_destinationLong = GetAutoTrimmedField(value, 20);
				}
			}
		}
		/// <summary>
		/// Gets or sets the DemDest.destinationServiceArea field.
		/// Start: 248, field length: 6.
		/// </summary>
		public string destinationServiceArea
		{
			get { return _destinationServiceArea; }
			set
			{
				if (value.Length > 6)
				{
					_destinationServiceArea = value.Substring(0, 6);
				}
				else
				{
					_destinationServiceArea = GetAutoTrimmedField(value, 6);
				}
			}
		}
		/// <summary>
		/// Gets or sets the DemDest.facilityNumber field.
		/// Start: 254, field length: 30.
		/// </summary>
		public string facilityNumber
		{
			get { return _facilityNumber; }
			set
			{
				if (value.Length > 30)
				{
					_facilityNumber = value.Substring(0, 30);
				}
				else
				{
					_facilityNumber = GetAutoTrimmedField(value, 30);
				}
			}
		}
		/// <summary>
		/// Gets or sets the DemDest.ActiveYN field.
		/// Start: 284, field length: 1.
		/// </summary>
		public string ActiveYN
		{
			get { return _activeYN; }
			set
			{
				if (value.Length > 1)
				{
					_activeYN = value.Substring(0, 1);
				}
				else
				{
					_activeYN = GetAutoTrimmedField(value, 1);
				}
			}
		}
		/// <summary>
		/// Gets or sets the DemDest.CreatedDate field.
		/// Start: 285, field length: 8.
		/// </summary>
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
		/// <summary>
		/// Gets or sets the DemDest.CreatedTime field.
		/// Start: 293, field length: 4.
		/// </summary>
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
		/// <summary>
		/// Gets or sets the DemDest.CreatedID field.
		/// Start: 297, field length: 7.
		/// </summary>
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
		/// <summary>
		/// Gets or sets the DemDest.modifiedDate field.
		/// Start: 304, field length: 8.
		/// </summary>
		public string modifiedDate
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
		/// <summary>
		/// Gets or sets the DemDest.modifiedTime field.
		/// Start: 312, field length: 4.
		/// </summary>
		public string modifiedTime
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
		/// <summary>
		/// Gets or sets the DemDest.modifiedID field.
		/// Start: 316, field length: 7.
		/// </summary>
		public string modifiedID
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
		/// Gets or sets the DemDest.destinationStreetPreDir field.
		/// Start: 323, field length: 2.
		/// </summary>
		public string destinationStreetPreDir
		{
			get { return _destinationStreetPreDir; }
			set
			{
				if (value.Length > 2)
				{
					_destinationStreetPreDir = value.Substring(0, 2);
				}
				else
				{
					_destinationStreetPreDir = GetAutoTrimmedField(value, 2);
				}
			}
		}
		/// <summary>
		/// Gets or sets the DemDest.destinationStreetPostDir field.
		/// Start: 325, field length: 2.
		/// </summary>
		public string destinationStreetPostDir
		{
			get { return _destinationStreetPostDir; }
			set
			{
				if (value.Length > 2)
				{
					_destinationStreetPostDir = value.Substring(0, 2);
				}
				else
				{
					_destinationStreetPostDir = GetAutoTrimmedField(value, 2);
				}
			}
		}
		/// <summary>
		/// Gets or sets the DemDest.filler field.
		/// Start: 327, field length: 496.
		/// </summary>
		public string filler
		{
			get { return _filler; }
			set
			{
				if (value.Length > 496)
				{
					_filler = value.Substring(0, 496);
				}
				else
				{
					_filler = GetAutoTrimmedField(value, 496);
				}
			}
		}
		#endregion

		#endregion

		#region Class Methods

		#region Constructors

		/// <summary>
		/// Constructor creating a new instance of DemDest record/object and defaults the auto-trim fields to false.
		/// </summary>
		public DemDest()
		{
		}
		#endregion

		#region Dispose and Finalizers

		/// <summary>
		/// Disposes of the current instance.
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
		#endregion

		#region Method tFieldName

		/// <summary>
		/// Gets the name of the field at the specified fieldNumber.
		/// </summary>
		/// <param name="fieldNumber">Zero-based field number to retrieve</param>
		/// <returns>Returns name of field or empty string if fieldNumber is out of range</returns>
		public string tFieldName(short fieldNumber)
		{
			// This returns an empty string for numbers outside 0 to 28. That is the way to
			// recognise an invalid number, because tFieldStartPosition and tFieldLength return 0,
			// which is also a valid start.
			switch (fieldNumber)
			{
				case 0: return "destinationID";
				case 1: return "destinationName";
				case 2: return "sceneType";
				case 3: return "destinationType";
				case 4: return "destinationJur";
				case 5: return "destinationSite";
				case 6: return "destinationLocation";
				case 7: return "destinationStreetNum";
				case 8: return "destinationStreetName";
				case 9: return "destinationStreetSuffix";
				case 10: return "destinationStreetApt";
				case 11: return "destinationCity";
				case 12: return "destinationState";
				case 13: return "destinationZip";
				case 14: return "destinationCounty";
				case 15: return "destinationLat";
				case 16: return "destinationLong";
				case 17: return "destinationServiceArea";
				case 18: return "facilityNumber";
				case 19: return "ActiveYN";
				case 20: return "CreatedDate";
				case 21: return "CreatedTime";
				case 22: return "CreatedID";
				case 23: return "modifiedDate";
				case 24: return "modifiedTime";
				case 25: return "modifiedID";
				case 26: return "destinationStreetPreDir";
				case 27: return "destinationStreetPostDir";
				case 28: return "filler";
				default: return string.Empty;
			}
		}
		#endregion

		#region Method tFieldByName

		/// <summary>
		/// Gets the field number for the fieldName means.
		/// </summary>
		/// <param name="fieldName">Field name by which to determine the field number</param>
		/// <returns>Returns field number or -1 if the fieldName provided is not found in this current record.</returns>
		public short tFieldByName(string fieldName)
		{
			// Matching is exact and case-sensitive against the property names, including the
			// capitalised ActiveYN and Created names. A null name falls through to -1.
			switch (fieldName)
			{
				case "destinationID": return 0;
				case "destinationName": return 1;
				case "sceneType": return 2;
				case "destinationType": return 3;
				case "destinationJur": return 4;
				case "destinationSite": return 5;
				case "destinationLocation": return 6;
				case "destinationStreetNum": return 7;
				case "destinationStreetName": return 8;
				case "destinationStreetSuffix": return 9;
				case "destinationStreetApt": return 10;
				case "destinationCity": return 11;
				case "destinationState": return 12;
				case "destinationZip": return 13;
				case "destinationCounty": return 14;
				case "destinationLat": return 15;
				case "destinationLong": return 16;
				case "destinationServiceArea": return 17;
				case "facilityNumber": return 18;
				case "ActiveYN": return 19;
				case "CreatedDate": return 20;
				case "CreatedTime": return 21;
				case "CreatedID": return 22;
				case "modifiedDate": return 23;
				case "modifiedTime": return 24;
				case "modifiedID": return 25;
				case "destinationStreetPreDir": return 26;
				case "destinationStreetPostDir": return 27;
				case "filler": return 28;
				default: return -1;
			}
		}
		#endregion

		#region Method tFieldStartPosition

		/// <summary>
		/// Gets the start position of the specified record field
		/// </summary>
		/// <param name="fieldNumber">Zero-based field number to retrieve</param>
		/// <returns>Returns the starting position of the specified field in the whole record or 0 if the fieldNumber is out of range.</returns>
		public short tFieldStartPosition(short fieldNumber)
		{
			// Each start is the previous start plus the previous length. For example, sceneType
			// starts at 60, which is destinationName's start of 10 plus its length of 50. Changing
			// any length means shifting every later start and _fixedRecordLength. Out-of-range
			// numbers return 0, the same as field 0.
			switch (fieldNumber)
			{
				case 0: return 0;
				case 1: return 10;
				case 2: return 60;
				case 3: return 65;
				case 4: return 70;
				case 5: return 73;
				case 6: return 83;
				case 7: return 128;
				case 8: return 134;
				case 9: return 159;
				case 10: return 163;
				case 11: return 168;
				case 12: return 193;
				case 13: return 195;
				case 14: return 205;
				case 15: return 208;
				case 16: return 228;
				case 17: return 248;
				case 18: return 254;
				case 19: return 284;
				case 20: return 285;
				case 21: return 293;
				case 22: return 297;
				case 23: return 304;
				case 24: return 312;
				case 25: return 316;
				case 26: return 323;
				case 27: return 325;
				case 28: return 327;
				default: return 0;
			}
		}
		#endregion

		#region Method tFieldLength

		/// <summary>
		/// Gets the fixed length of the specified field in this current record/object
		/// </summary>
		/// <param name="fieldNumber">Zero-based field number to retrieve</param>
		/// <returns>Returns the fixed length of the field or 0 if the fieldNumber is out of range</returns>
		public short tFieldLength(short fieldNumber)
		{
			// This returns 0 for numbers outside 0 to 28. The lengths must agree with the caps in
			// the property setters, because the buffer getter relies on those caps to keep each
			// field at its own width.
			switch (fieldNumber)
			{
				case 0: return 10;
				case 1: return 50;
				case 2: return 5;
				case 3: return 5;
				case 4: return 3;
				case 5: return 10;
				case 6: return 45;
				case 7: return 6;
				case 8: return 25;
				case 9: return 4;
				case 10: return 5;
				case 11: return 25;
				case 12: return 2;
				case 13: return 10;
				case 14: return 3;
				case 15: return 20;
				case 16: return 20;
				case 17: return 6;
				case 18: return 30;
				case 19: return 1;
				case 20: return 8;
				case 21: return 4;
				case 22: return 7;
				case 23: return 8;
				case 24: return 4;
				case 25: return 7;
				case 26: return 2;
				case 27: return 2;
				case 28: return 496;
				default: return 0;
			}
		}
		#endregion

		#region Method tGetFieldValue

		/// <summary>
		/// Gets the field value of the field at the specified zero-based field number
		/// </summary>
		/// <param name="fieldNumber">Zero-based field number to retrieve</param>
		/// <returns>Returns string value of the field at the specified number. Returns empty string if the fieldNumber is out of range.</returns>
		public string tGetFieldValue(short fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0: return this.destinationID;
				case 1: return this.destinationName;
				case 2: return this.sceneType;
				case 3: return this.destinationType;
				case 4: return this.destinationJur;
				case 5: return this.destinationSite;
				case 6: return this.destinationLocation;
				case 7: return this.destinationStreetNum;
				case 8: return this.destinationStreetName;
				case 9: return this.destinationStreetSuffix;
				case 10: return this.destinationStreetApt;
				case 11: return this.destinationCity;
				case 12: return this.destinationState;
				case 13: return this.destinationZip;
				case 14: return this.destinationCounty;
				case 15: return this.destinationLat;
				case 16: return this.destinationLong;
				case 17: return this.destinationServiceArea;
				case 18: return this.facilityNumber;
				case 19: return this.ActiveYN;
				case 20: return this.CreatedDate;
				case 21: return this.CreatedTime;
				case 22: return this.CreatedID;
				case 23: return this.modifiedDate;
				case 24: return this.modifiedTime;
				case 25: return this.modifiedID;
				case 26: return this.destinationStreetPreDir;
				case 27: return this.destinationStreetPostDir;
				case 28: return this.filler;
				default: return string.Empty;
			}
		}
		#endregion

		#region Method tSetFieldValue

		/// <summary>
		/// Sets the specified field with the specified string
		/// </summary>
		/// <param name="fieldNumber">Zero-based field number to retrieve</param>
		/// <param name="fieldValue">String value to assign to the specified field</param>
		public void tSetFieldValue(short fieldNumber, string fieldValue)
		{
			// Numbers outside 0 to 28 are ignored without error. A null fieldValue throws in the
			// property setter.
			switch (fieldNumber)
			{
				case 0: this.destinationID = fieldValue;
					return;
				case 1: this.destinationName = fieldValue;
					return;
				case 2: this.sceneType = fieldValue;
					return;
				case 3: this.destinationType = fieldValue;
					return;
				case 4: this.destinationJur = fieldValue;
					return;
				case 5: this.destinationSite = fieldValue;
					return;
				case 6: this.destinationLocation = fieldValue;
					return;
				case 7: this.destinationStreetNum = fieldValue;
					return;
				case 8: this.destinationStreetName = fieldValue;
					return;
				case 9: this.destinationStreetSuffix = fieldValue;
					return;
				case 10: this.destinationStreetApt = fieldValue;
					return;
				case 11: this.destinationCity = fieldValue;
					return;
				case 12: this.destinationState = fieldValue;
					return;
				case 13: this.destinationZip = fieldValue;
					return;
				case 14: this.destinationCounty = fieldValue;
					return;
				case 15: this.destinationLat = fieldValue;
					return;
				case 16: this.destinationLong = fieldValue;
					return;
				case 17: this.destinationServiceArea = fieldValue;
					return;
				case 18: this.facilityNumber = fieldValue;
					return;
				case 19: this.ActiveYN = fieldValue;
					return;
				case 20: this.CreatedDate = fieldValue;
					return;
				case 21: this.CreatedTime = fieldValue;
					return;
				case 22: this.CreatedID = fieldValue;
					return;
				case 23: this.modifiedDate = fieldValue;
					return;
				case 24: this.modifiedTime = fieldValue;
					return;
				case 25: this.modifiedID = fieldValue;
					return;
				case 26: this.destinationStreetPreDir = fieldValue;
					return;
				case 27: this.destinationStreetPostDir = fieldValue;
					return;
				case 28: this.filler = fieldValue;
					return;
			}
		}
		#endregion

		#region tClearRec

		/// <summary>
		/// Clears the entire record by populating all of its variables with the default value of String.Empty
		/// </summary>
		public void tClearRec()
		{
			// With AutoTrimFields off, each field becomes spaces of its full length. With it on,
			// each field becomes an empty string.
			for (System.Int16 i = 0; i <= this.tFieldCount - 1; i++)
			{
				this.tSetFieldValue(i, String.Empty);
			}
		}
		#endregion

		#region Method tClone

		/// <summary>
		/// Re-constructs this object from sourceRecObj by reading its tRecBuffer property.
		/// The actual type of sourceRecObj must have the same type name as this object.
		/// </summary>
		/// <param name="sourceRecObj">Object to attempt to re-construct this object from.
		/// For all other cases, including null or a failure while reading, this object is set from an empty record buffer.</param>
		public void tClone(object sourceRecObj)
		{
			try
			{
				if (sourceRecObj != null)
				{
					// Only the short type name is compared, not the namespace or assembly.
					if (sourceRecObj.GetType().Name == this.GetType().Name)
					{
						// The property is looked up on this type, not on the source's type. A
						// same-named type from another namespace or assembly makes GetValue throw,
						// and the catch below then clears this record.
						this.tRecBuffer = (System.String)this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
					}
					else
					{
						// nothing matched so set from an empty record
						this.tRecBuffer = String.Empty;
					}
				}
				else
				{
					this.tRecBuffer = String.Empty;
				}
			}
			catch
			{
				// Any failure leaves the record cleared, since an empty buffer sets every field
				// from an empty string.
				this.tRecBuffer = String.Empty;
			}
		}
		#endregion

		#region GetAutoTrimmedField

		/// <summary>
		/// Trim removes whitespace at both ends. PadRight only lengthens, so a value already at
		/// fieldLength comes back unchanged. The setters call this only with values no longer than
		/// fieldLength.
		/// </summary>
		private string GetAutoTrimmedField(string fieldValue, short fieldLength)
		{
			if (_autoTrimFields)
			{
				return fieldValue.Trim();
			}
			return fieldValue.PadRight(fieldLength);
		}
		#endregion

		#region PrepAddToRecord

		private void PrepAddToRecord()
		{
			_recordToBuild = string.Empty;
		}
		#endregion

		#region AddToRecord

		private void AddToRecord(string field, short fieldLength)
		{
			// A length of zero or less means the text is appended as given; tRecBuffer always
			// passes -1.
			if (fieldLength > 0)
			{
				_recordToBuild += field.PadRight(fieldLength);	// add a single field to the record in the position/index/order it appears
			}
			else
			{
				_recordToBuild += field;
			}
		}
		#endregion

		#region PrepGetField

		private void PrepGetField(string entireRecord)
		{
			_recordToSplit = entireRecord;	// the record to parse through
			// The position is one-based so that zero or below can act as the stop marker. GetField
			// subtracts 1 before calling Substring.
			_nextStartField = 1;			// initial substring of entire record starts at position 1 (one-based position)
		}
		#endregion

		#region GetField

		private string GetField(short fieldLength)
		{
			string field = string.Empty;		// Initialize a value to return back if we cant split anything.

			try
			{
				// Once the marker is -1, every remaining call returns an empty string without
				// reading the record.
				if (_nextStartField > 0)
				{
					if (fieldLength > 0)
					{
						// Substring throws when fewer than fieldLength characters remain. A field
						// cut off by the end of the record is therefore dropped whole, not
						// returned in part.
						field = _recordToSplit.Substring(_nextStartField - 1, fieldLength);	// This throws if out of range
						// For example, after destinationID (length 10) the next start moves from 1
						// to 11, the one-based position of destinationName.
						_nextStartField += fieldLength;					// now the next start position is the fieldLength (i.e. last position) + 1
						// A record of exactly 823 characters reaches this point only after filler,
						// when the next start is 824. Any later call then returns an empty string.
						if (_nextStartField > _recordToSplit.Length)
						{
							_nextStartField = -1;
						}
					}
					else
					{
						// A length of zero or less takes the rest of the record; tRecBuffer passes
						// this only for a field named VarPortion.
						field = _recordToSplit.Substring(_nextStartField - 1); // from (_nextStartField - 1) to Length of string
						_nextStartField = -1;
					}
				}
			}
			catch
			{
				// Tell the loop to stop because this record was too short.
				_nextStartField = -1;
				return string.Empty;
			}

			return field;
		}
		#endregion

		#region GetRecord

		private string GetRecord(short smallestLength)
		{
			string rs = string.Empty;

			// A shorter record is padded with spaces to smallestLength. A record of that length or
			// longer comes back unchanged.
			if (_recordToBuild.Length < smallestLength)
			{
				if (smallestLength > 0)
				{
					rs = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
				}
				else
				{
					rs = _recordToBuild;
				}
			}
			else
			{
				rs = _recordToBuild;	// don't bother padding or substringing for submission as the whole thing is there
			}
			return rs;
		}
		#endregion

		#endregion
	}
}
