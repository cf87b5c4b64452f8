/*
 * Two classes map fixed-width text records to and from named string properties. GeoTrans holds 25
 * fields in a 261-character record, and GroupAsn holds 8 fields in a 75-character record. Each
 * class keeps parallel switch tables that tie a field number to a name, a start offset, a width
 * and a property, and tRecBuffer walks those numbers in order to build or split the whole record.
 * Building pads each value to its width and joins the values. Splitting reads consecutive slices
 * with a cursor, and both directions keep their scratch state in instance fields. Property setters
 * cut values to their width and then, depending on AutoTrimFields, trim them or pad them with
 * spaces.
 */
using System;

namespace QuaveVik.Zalvero.Common.Objects
{
	[Serializable]
	public class GeoTrans : IDisposable, QuaveVik.Zalvero.Common.Objects.IZalveroCommonObject
	{
		// Mutable Properties
		public bool AutoTrimFields
		{
			get { return _autoTrimFields; }
			// Assigning tRecBuffer to itself rebuilds the record from the current values and
			// parses it back, so every stored field passes through GetAutoTrimmedField again under
			// the new setting. For example, with the flag off MapID "AB" is stored as "AB" plus 8
			// spaces; turning the flag on re-reads that 10-character slice and trims it to "AB",
			// and turning it off pads it again.
			set { _autoTrimFields = value; tRecBuffer = tRecBuffer; }
		}

		/// <summary>
		/// Total record width, equal to the sum of the 25 widths in tFieldLength (4+10+3+...+61 =
		/// 261) and to Filler's start (200) plus its width (61). A width change has to be made
		/// here, in tFieldLength, in tFieldStartPosition and in the matching setter limit together.
		/// </summary>
		private short _fixedRecordLength = 261;
		/// <summary>
		/// Bounds every loop over field numbers, which runs 0 to 24; it must match the number of
		/// cases in each switch table.
		/// </summary>
		private int _fieldCount = 25;
		private bool _disposed = false;
		/// <summary>
		/// Off by default, so setters store values padded to full width until AutoTrimFields is
		/// set.
		/// </summary>
		private bool _autoTrimFields = false;

		// Fields
		private string _autoId = string.Empty;
		/// <summary>
		/// Backing stores for the properties, in record order. Because they start empty, reading
		/// tRecBuffer on a new object gives 261 spaces.
		/// </summary>
		private string _mapID = string.Empty;
		private string _zalveRoJur = string.Empty;
		private string _zalveRoStreetName = string.Empty;
		private string _zalveRoStreetSuf = string.Empty;
		private string _zalveRoFromEven = string.Empty;
		private string _zalveRoFromOdd = string.Empty;
		private string _zalveRoToEven = string.Empty;
		private string _zalveRoToOdd = string.Empty;
		private string _mapStreetName = string.Empty;
		private string _mapStreetSuf = string.Empty;
		private string _mapFromEven = string.Empty;
		private string _mapFromOdd = string.Empty;
		private string _mapToEven = string.Empty;
		private string _mapToOdd = string.Empty;
		private string _modifiedDate = string.Empty;
		private string _modifiedTime = string.Empty;
		private string _modifiedID = string.Empty;
		private string _mapJur = string.Empty;
		private string _mappingCode = string.Empty;
		private string _mapStPrefixDir = string.Empty;
		private string _mapStSuffixDir = string.Empty;
		private string _zalveRoStreetPreDir = string.Empty;
		private string _zalveRoStreetPostDir = string.Empty;
		private string _filler = string.Empty;

		// Constructors
		public GeoTrans()
		{
		} // GeoTrans

		public int tFieldCount
		{
			get { return _fieldCount; }
		} // tFieldCount

		// Dispose
		public void Dispose()
		{
			// Only the private overload's flag changes; no other member reads _disposed.
			Dispose(true);
			GC.SuppressFinalize(this);
		} // Dispose

		private void Dispose(bool disposing)
		{
			// The guard makes a second Dispose call a no-op.
			if (!_disposed)
			{
				// This is an internal DataObject
				// No need to do anything to free managed objects
				// They will be freed automatically for us

				_disposed = true;
			}
		} // Dispose

		public short tFixedRecLen
		{
			get
			{
				return _fixedRecordLength;
			} // get
		} // tFixedRecLen

		/// <summary>
		/// The getter and setter are inverses for well-formed input: a record read here and
		/// assigned back gives the same field values, apart from the trimming the setters apply
		/// when AutoTrimFields is on.
		/// </summary>
		public string tRecBuffer
		{
			get
			{
				// Resets the build buffer; without it each read would append to the previous
				// record's text.
				PrepAddToRecord();
				for (short pC = 0; pC <= tFieldCount - 1; pC++)
				{
					if (this.tFieldName(pC) != "VarPortion")
					{
						// Padding keeps each later field at its offset when stored values are
						// trimmed; for example MapID "AB" becomes "AB" plus 8 spaces, so
						// ZALVEROJur still starts at offset 14. PadRight never shortens, and the
						// widths stay exact because setters have already cut values to their
						// width. AddToRecord gets -1 because the value arrives padded.
						AddToRecord(this.tGetFieldValue(pC).PadRight(this.tFieldLength(pC)), -1);
					} // !=
					else if (this.tFieldName(pC) == "VarPortion")
					{
						AddToRecord(this.tGetFieldValue(pC), -1);
					} // ==
				} // For pC

				// A build shorter than 261 is padded up to it; a longer one would be returned as
				// built.
				return GetRecord(this.tFixedRecLen);
			} // get
			set
			{
				// Stores the text and sets the cursor to 1. A null record makes the first
				// Substring throw; GetField catches that, so every field is set to empty, as it is
				// for an empty record.
				PrepGetField(value);

				for (short pC = 0; pC <= tFieldCount - 1; pC++)
				{
					if (this.tFieldName(pC) != "VarPortion")
					{
						// Each field is read from where the cursor stands, not from
						// tFieldStartPosition, so the case order and widths define the layout. For
						// a 50-character record, fields 0 to 4 consume positions 1 to 46; field 5
						// needs 6 characters from position 47 but only 4 remain, so Substring
						// throws, GetField returns empty, and fields 5 to 24 are all set to empty.
						this.tSetFieldValue(pC, GetField(this.tFieldLength(pC)));
					} // !=
					else if (this.tFieldName(pC) == "VarPortion")
					{
						this.tSetFieldValue(pC, GetField(-1));
					} // ==
				} // For pC
			} // set
		} // tRecBuffer

		/// <summary>
		/// Names for field numbers 0 to 24, used by tRecBuffer to choose between padded and
		/// unpadded appends; any other number gives an empty string.
		/// </summary>
		public string tFieldName(short fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0:
					return "AutoId";
				case 1:
					return "MapID";
				case 2:
					return "ZALVEROJur";
				case 3:
					return "ZALVEROStreetName";
				case 4:
					return "ZALVEROStreetSuf";
				case 5:
					return "ZALVEROFromEven";
				case 6:
					return "ZALVEROFromOdd";
				case 7:
					return "ZALVEROToEven";
				case 8:
					return "ZALVEROToOdd";
				case 9:
					return "MapStreetName";
				case 10:
					return "MapStreetSuf";
				case 11:
					return "MapFromEven";
				case 12:
					return "MapFromOdd";
				case 13:
					return "MapToEven";
				case 14:
					return "MapToOdd";
				case 15:
					return "ModifiedDate";
				case 16:
					return "ModifiedTime";
				case 17:
					return "ModifiedID";
				case 18:
					return "MapJur";
				case 19:
					return "MappingCode";
				case 20:
					return "MapStPrefixDir";
				case 21:
					return "MapStSuffixDir";
				case 22:
					return "ZALVEROStreetPreDir";
				case 23:
					return "ZALVEROStreetPostDir";
				case 24:
					return "Filler";

				default:
					return string.Empty;
			}
		} // tFieldName

		/// <summary>
		/// Inverse of tFieldName. A switch on a string matches exactly and is case-sensitive, so
		/// "mapid" returns -1. Passing -1 on gives an empty string from tGetFieldValue and
		/// tFieldName, 0 from the position and length tables, and no change from tSetFieldValue.
		/// </summary>
		public short tFieldByName(string fieldName)
		{
			switch (fieldName)
			{
				case "AutoId":
					return 0;
				case "MapID":
					return 1;
				case "ZALVEROJur":
					return 2;
				case "ZALVEROStreetName":
					return 3;
				case "ZALVEROStreetSuf":
					return 4;
				case "ZALVEROFromEven":
					return 5;
				case "ZALVEROFromOdd":
					return 6;
				case "ZALVEROToEven":
					return 7;
				case "ZALVEROToOdd":
					return 8;
				case "MapStreetName":
					return 9;
				case "MapStreetSuf":
					return 10;
				case "MapFromEven":
					return 11;
				case "MapFromOdd":
					return 12;
				case "MapToEven":
					return 13;
				case "MapToOdd":
					return 14;
				case "ModifiedDate":
					return 15;
				case "ModifiedTime":
					return 16;
				case "ModifiedID":
					return 17;
				case "MapJur":
					return 18;
				case "MappingCode":
					return 19;
				case "MapStPrefixDir":
					return 20;
				case "MapStSuffixDir":
					return 21;
				case "ZALVEROStreetPreDir":
					return 22;
				case "ZALVEROStreetPostDir":
					return 23;
				case "Filler":
					return 24;

				default:
					return -1;
			}
		} // tFieldByName

		/// <summary>
		/// Zero-based offsets, each the previous start plus the previous width; for example
		/// MapStreetName starts at 70 = 64 + 6. tRecBuffer does not read this table and derives
		/// positions by walking widths in order, so the two tables must agree.
		/// </summary>
		public short tFieldStartPosition(short fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0:
					return 0;
				case 1:
					return 4;
				case 2:
					return 14;
				case 3:
					return 17;
				case 4:
					return 42;
				case 5:
					return 46;
				case 6:
					return 52;
				case 7:
					return 58;
				case 8:
					return 64;
				case 9:
					return 70;
				case 10:
					return 110;
				case 11:
					return 118;
				case 12:
					return 124;
				case 13:
					return 130;
				case 14:
					return 136;
				case 15:
					return 142;
				case 16:
					return 150;
				case 17:
					return 154;
				case 18:
					return 161;
				case 19:
					return 176;
				case 20:
					return 186;
				case 21:
					return 191;
				case 22:
					return 196;
				case 23:
					return 198;
				case 24:
					return 200;

				default:
					// An unknown number returns 0, the same value as field 0, so callers cannot
					// tell the two apart from the result alone.
					return 0;
			}
		} // tFieldStartPosition

		/// <summary>
		/// Widths in characters; each equals the maximum length enforced by the matching property
		/// setter.
		/// </summary>
		public short tFieldLength(short fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0:
					return 4;
				case 1:
					return 10;
				case 2:
					return 3;
				case 3:
					return 25;
				case 4:
					return 4;
				case 5:
					return 6;
				case 6:
					return 6;
				case 7:
					return 6;
				case 8:
					return 6;
				case 9:
					return 40;
				case 10:
					return 8;
				case 11:
					return 6;
				case 12:
					return 6;
				case 13:
					return 6;
				case 14:
					return 6;
				case 15:
					return 8;
				case 16:
					return 4;
				case 17:
					return 7;
				case 18:
					return 15;
				case 19:
					return 10;
				case 20:
					return 5;
				case 21:
					return 5;
				case 22:
					return 2;
				case 23:
					return 2;
				case 24:
					return 61;

				default:
					return 0;
			}
		} // tFieldLength

		/// <summary>
		/// Returns the stored value, which is shorter than the field width when AutoTrimFields is
		/// on.
		/// </summary>
		public string tGetFieldValue(short fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0:
					return this.AutoId;
				case 1:
					return this.MapID;
				case 2:
					return this.ZALVEROJur;
				case 3:
					return this.ZALVEROStreetName;
				case 4:
					return this.ZALVEROStreetSuf;
				case 5:
					return this.ZALVEROFromEven;
				case 6:
					return this.ZALVEROFromOdd;
				case 7:
					return this.ZALVEROToEven;
				case 8:
					return this.ZALVEROToOdd;
				case 9:
					return this.MapStreetName;
				case 10:
					return this.MapStreetSuf;
				case 11:
					return this.MapFromEven;
				case 12:
					return this.MapFromOdd;
				case 13:
					return this.MapToEven;
				case 14:
					return this.MapToOdd;
				case 15:
					return this.ModifiedDate;
				case 16:
					return this.ModifiedTime;
				case 17:
					return this.ModifiedID;
				case 18:
					return this.MapJur;
				case 19:
					return this.MappingCode;
				case 20:
					return this.MapStPrefixDir;
				case 21:
					return this.MapStSuffixDir;
				case 22:
					return this.ZALVEROStreetPreDir;
				case 23:
					return this.ZALVEROStreetPostDir;
				case 24:
					return this.Filler;

				default:
					return string.Empty;
			}
		} // tGetFieldValue

		/// <summary>
		/// Values go through the property setters, so truncation, trimming and padding all apply.
		/// Numbers outside 0 to 24 are ignored, and a null value throws in the setter when its
		/// Length is read.
		/// </summary>
		public void tSetFieldValue(short fieldNumber, string fieldValue)
		{
			switch (fieldNumber)
			{
				case 0:
					this.AutoId = fieldValue;
					break;
				case 1:
					this.MapID = fieldValue;
					break;
				case 2:
					this.ZALVEROJur = fieldValue;
					break;
				case 3:
					this.ZALVEROStreetName = fieldValue;
					break;
				case 4:
					this.ZALVEROStreetSuf = fieldValue;
					break;
				case 5:
					this.ZALVEROFromEven = fieldValue;
					break;
				case 6:
					this.ZALVEROFromOdd = fieldValue;
					break;
				case 7:
					this.ZALVEROToEven = fieldValue;
					break;
				case 8:
					this.ZALVEROToOdd = fieldValue;
					break;
				case 9:
					this.MapStreetName = fieldValue;
					break;
				case 10:
					this.MapStreetSuf = fieldValue;
					break;
				case 11:
					this.MapFromEven = fieldValue;
					break;
				case 12:
					this.MapFromOdd = fieldValue;
					break;
				case 13:
					this.MapToEven = fieldValue;
					break;
				case 14:
					this.MapToOdd = fieldValue;
					break;
				case 15:
					this.ModifiedDate = fieldValue;
					break;
				case 16:
					this.ModifiedTime = fieldValue;
					break;
				case 17:
					this.ModifiedID = fieldValue;
					break;
				case 18:
					this.MapJur = fieldValue;
					break;
				case 19:
					this.MappingCode = fieldValue;
					break;
				case 20:
					this.MapStPrefixDir = fieldValue;
					break;
				case 21:
					this.MapStSuffixDir = fieldValue;
					break;
				case 22:
					this.ZALVEROStreetPreDir = fieldValue;
					break;
				case 23:
					this.ZALVEROStreetPostDir = fieldValue;
					break;
				case 24:
					this.Filler = fieldValue;
					break;

				default:
					break;
			} // switch
		} // tSetFieldValue

		/// <summary>
		/// Each field becomes spaces at full width when AutoTrimFields is off, or empty when it is
		/// on; either way tRecBuffer then reads as 261 spaces.
		/// </summary>
		public void tClearRec()
		{
			for (short pC = 0; pC <= tFieldCount - 1; pC++)
			{
				this.tSetFieldValue(pC, String.Empty);
			} // For pC
		} // tClearRec

		/// <summary>
		/// Copies another record by round-tripping its tRecBuffer text. A null source, a source
		/// whose simple type name differs, or any exception instead clears this object, because an
		/// empty buffer makes every GetField return empty.
		/// </summary>
		public void tClone(object sourceRecObj)
		{
			try
			{
				if (sourceRecObj != null)
				{
					// Only the simple Name is compared, without the namespace, so a same-named
					// class from another namespace passes this check.
					if (sourceRecObj.GetType().Name == this.GetType().Name)
					{
						// The PropertyInfo comes from this object's type. Calling GetValue on a
						// source of a different type with the same Name throws, and the catch
						// below clears this record.
						this.tRecBuffer = (string)this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
					} // ==
					else
					{
						this.tRecBuffer = String.Empty;
					} // !=
				} // !=
				else
				{
					this.tRecBuffer = String.Empty;
				} // ==
			} // try
			catch
			{
				this.tRecBuffer = String.Empty;
			} // catch
		} // tClone

		/// <summary>
		/// Every property setter follows this pattern. A value longer than the width is cut to its
		/// first width characters and stored without trimming or padding. Otherwise the value is
		/// trimmed when AutoTrimFields is on and padded when it is off. With width 4, "12345"
		/// becomes "1234", and " 12" becomes "12" or " 12 ". A null value throws when its Length is
		/// read.
		/// </summary>
		public string AutoId
		{
			get
			{
				return _autoId;
			} // get
			set
			{
				// check max length
				if (value.Length > 4)
				{
					// Over-length values bypass GetAutoTrimmedField, so with trimming on " ABCD"
					// (5 characters) is stored as " ABC" and keeps its leading space.
					_autoId = value.Substring(0, 4);
				} // >
				else
				{
					_autoId = GetAutoTrimmedField(value, 4);
				} // <=
			} // set
		} // AutoId

		public string MapID
		{
			get
			{
				return _mapID;
			} // get
			set
			{
				// check max length
				if (value.Length > 10)
				{
					_mapID = value.Substring(0, 10);
				} // >
				else
				{
					_mapID = GetAutoTrimmedField(value, 10);
				} // <=
			} // set
		} // MapID

		/// <summary>
		/// Three characters wide at offset 14, between MapID and ZALVEROStreetName.
		/// </summary>
		public string ZALVEROJur
		{
			get
			{
				return _zalveRoJur;
			} // get
			set
			{
				// check max length
				if (value.Length > 3)
				{
					_zalveRoJur = value.Substring(0, 3);
				} // >
				else
				{
					_zalveRoJur = GetAutoTrimmedField(value, 3);
				} // <=
			} // set
		} // ZALVEROJur

		/// <summary>
		/// Twenty-five characters wide at offset 17; longer names are cut, so
		/// "ABCDEFGHIJKLMNOPQRSTUVWXYZ" loses only its final "Z".
		/// </summary>
		public string ZALVEROStreetName
		{
			get
			{
				return _zalveRoStreetName;
			} // get
			set
			{
				// check max length
				if (value.Length > 25)
				{
					_zalveRoStreetName = value.Substring(0, 25);
				} // >
				else
				{
					_zalveRoStreetName = GetAutoTrimmedField(value, 25);
				} // <=
			} // set
		} // ZALVEROStreetName

		public string ZALVEROStreetSuf
		{
			get
			{
				return _zalveRoStreetSuf;
			} // get
			set
			{
				// check max length
				if (value.Length > 4)
				{
					_zalveRoStreetSuf = value.Substring(0, 4);
				} // >
				else
				{
					_zalveRoStreetSuf = GetAutoTrimmedField(value, 4);
				} // <=
			} // set
		} // ZALVEROStreetSuf

		public string ZALVEROFromEven
		{
			get
			{
				return _zalveRoFromEven;
			} // get
			set
			{
				// check max length
				if (value.Length > 6)
				{
					_zalveRoFromEven = value.Substring(0, 6);
				} // >
				else
				{
					_zalveRoFromEven = GetAutoTrimmedField(value, 6);
				} // <=
			} // set
		} // ZALVEROFromEven

		public string ZALVEROFromOdd
		{
			get
			{
				return _zalveRoFromOdd;
			} // get
			set
			{
				// check max length
				if (value.Length > 6)
				{
					_zalveRoFromOdd = value.Substring(0, 6);
				} // >
				else
				{
					_zalveRoFromOdd = GetAutoTrimmedField(value, 6);
				} // <=
			} // set
		} // ZALVEROFromOdd

		public string ZALVEROToEven
		{
			get
			{
				return _zalveRoToEven;
			} // get
			set
			{
				// check max length
				if (value.Length > 6)
				{
					_zalveRoToEven = value.Substring(0, 6);
				} // >
				else
				{
					_zalveRoToEven = GetAutoTrimmedField(value, 6);
				} // <=
			} // set
		} // ZALVEROToEven

		public string ZALVEROToOdd
		{
			get
			{
				return _zalveRoToOdd;
			} // get
			set
			{
				// check max length
				if (value.Length > 6)
				{
					_zalveRoToOdd = value.Substring(0, 6);
				} // >
				else
				{
					_zalveRoToOdd = GetAutoTrimmedField(value, 6);
				} // <=
			} // set
		} // ZALVEROToOdd

		/// <summary>
		/// Forty characters wide at offset 70, the widest field before Filler.
		/// </summary>
		public string MapStreetName
		{
			get
			{
				return _mapStreetName;
			} // get
			set
			{
				// check max length
				if (value.Length > 40)
				{
					_mapStreetName = value.Substring(0, 40);
				} // >
				else
				{
					_mapStreetName = GetAutoTrimmedField(value, 40);
				} // <=
			} // set
		} // MapStreetName

		public string MapStreetSuf
		{
			get
			{
				return _mapStreetSuf;
			} // get
			set
			{
				// check max length
				if (value.Length > 8)
				{
					_mapStreetSuf = value.Substring(0, 8);
				} // >
				else
				{
					_mapStreetSuf = GetAutoTrimmedField(value, 8);
				} // <=
			} // set
		} // MapStreetSuf

		public string MapFromEven
		{
			get
			{
				return _mapFromEven;
			} // get
			set
			{
				// check max length
				if (value.Length > 6)
				{
					_mapFromEven = value.Substring(0, 6);
				} // >
				else
				{
					_mapFromEven = GetAutoTrimmedField(value, 6);
				} // <=
			} // set
		} // MapFromEven

		public string MapFromOdd
		{
			get
			{
				return _mapFromOdd;
			} // get
			set
			{
				// check max length
				if (value.Length > 6)
				{
					_mapFromOdd = value.Substring(0, 6);
				} // >
				else
				{
					_mapFromOdd = GetAutoTrimmedField(value, 6);
				} // <=
			} // set
		} // MapFromOdd

		public string MapToEven
		{
			get
			{
				return _mapToEven;
			} // get
			set
			{
				// check max length
				if (value.Length > 6)
				{
					_mapToEven = value.Substring(0, 6);
				} // >
				else
				{
					_mapToEven = GetAutoTrimmedField(value, 6);
				} // <=
			} // set
		} // MapToEven

		public string MapToOdd
		{
			get
			{
				return _mapToOdd;
			} // get
			set
			{
				// check max length
				if (value.Length > 6)
				{
					_mapToOdd = value.Substring(0, 6);
				} // >
				else
				{
					_mapToOdd = GetAutoTrimmedField(value, 6);
				} // <=
			} // set
		} // MapToOdd

		/// <summary>
		/// Eight characters wide; the setter checks only length, so the content and its format are
		/// not validated.
		/// </summary>
		public string ModifiedDate
		{
			get
			{
				return _modifiedDate;
			} // get
			set
			{
				// check max length
				if (value.Length > 8)
				{
					_modifiedDate = value.Substring(0, 8);
				} // >
				else
				{
					_modifiedDate = GetAutoTrimmedField(value, 8);
				} // <=
			} // set
		} // ModifiedDate

		/// <summary>
		/// Four characters wide at offset 150, right after ModifiedDate.
		/// </summary>
		public string ModifiedTime
		{
			get
			{
				return _modifiedTime;
			} // get
			set
			{
				// check max length
				if (value.Length > 4)
				{
					_modifiedTime = value.Substring(0, 4);
				} // >
				else
				{
					_modifiedTime = GetAutoTrimmedField(value, 4);
				} // <=
			} // set
		} // ModifiedTime

		public string ModifiedID
		{
			get
			{
				return _modifiedID;
			} // get
			set
			{
				// check max length
				if (value.Length > 7)
				{
					_modifiedID = value.Substring(0, 7);
				} // >
				else
				{
					_modifiedID = GetAutoTrimmedField(value, 7);
				} // <=
			} // set
		} // ModifiedID

		/// <summary>
		/// Fifteen characters wide at offset 161.
		/// </summary>
		public string MapJur
		{
			get
			{
				return _mapJur;
			} // get
			set
			{
				// check max length
				if (value.Length > 15)
				{
					_mapJur = value.Substring(0, 15);
				} // >
				else
				{
					_mapJur = GetAutoTrimmedField(value, 15);
				} // <=
			} // set
		} // MapJur

		public string MappingCode
		{
			get
			{
				return _mappingCode;
			} // get
			set
			{
				// check max length
				if (value.Length > 10)
				{
					_mappingCode = value.Substring(0, 10);
				} // >
				else
				{
					_mappingCode = GetAutoTrimmedField(value, 10);
				} // <=
			} // set
		} // MappingCode

		public string MapStPrefixDir
		{
			get
			{
				return _mapStPrefixDir;
			} // get
			set
			{
				// check max length
				if (value.Length > 5)
				{
					_mapStPrefixDir = value.Substring(0, 5);
				} // >
				else
				{
					_mapStPrefixDir = GetAutoTrimmedField(value, 5);
				} // <=
			} // set
		} // MapStPrefixDir

		public string MapStSuffixDir
		{
			get
			{
				return _mapStSuffixDir;
			} // get
			set
			{
				// check max length
				if (value.Length > 5)
				{
					_mapStSuffixDir = value.Substring(0, 5);
				} // >
				else
				{
					_mapStSuffixDir = GetAutoTrimmedField(value, 5);
				} // <=
			} // set
		} // MapStSuffixDir

		public string ZALVEROStreetPreDir
		{
			get
			{
				return _zalveRoStreetPreDir;
			} // get
			set
			{
				// check max length
				if (value.Length > 2)
				{
					_zalveRoStreetPreDir = value.Substring(0, 2);
				} // >
				else
				{
					_zalveRoStreetPreDir = GetAutoTrimmedField(value, 2);
				} // <=
			} // set
		} // ZALVEROStreetPreDir

		public string ZALVEROStreetPostDir
		{
			get
			{
				return _zalveRoStreetPostDir;
			} // get
			set
			{
				// check max length
				if (value.Length > 2)
				{
					_zalveRoStreetPostDir = value.Substring(0, 2);
				} // >
				else
				{
					_zalveRoStreetPostDir = GetAutoTrimmedField(value, 2);
				} // <=
			} // set
		} // ZALVEROStreetPostDir

		/// <summary>
		/// Last field, 61 characters from offset 200, so it fills the record out to 261.
		/// </summary>
		public string Filler
		{
			get
			{
				return _filler;
			} // get
			set
			{
				// check max length
				if (value.Length > 61)
				{
					_filler = value.Substring(0, 61);
				} // >
				else
				{
					_filler = GetAutoTrimmedField(value, 61);
				} // <=
			} // set
		} // Filler

		#region Support Methods
		/// <summary>
		/// With the flag on, Trim removes spaces at both ends; with it off, PadRight brings the
		/// value up to the width. Callers pass values no longer than the width, so the padded
		/// result is exact: "  7 " at width 6 becomes "7" or "  7   ".
		/// </summary>
		private string GetAutoTrimmedField(string fieldValue, short fieldLength)
		{
			if (_autoTrimFields == true)
			{
				return fieldValue.Trim();
			} // ==
			else
			{
				return fieldValue.PadRight(fieldLength);
			} // !=
		} // GetAutoTrimmedField
		#region Get-Clean-Set Support Methods
		/// <summary>
		/// Text assembled by the tRecBuffer getter; it is shared across reads and cleared by
		/// PrepAddToRecord.
		/// </summary>
		private string _recordToBuild = String.Empty;
		/// <summary>
		/// Text being split by the tRecBuffer setter.
		/// </summary>
		private string _recordToSplit = String.Empty;
		/// <summary>
		/// One-based position of the next unread character; -1 means the record is used up, and 0
		/// is the state before any split, in which GetField returns empty.
		/// </summary>
		private short _nextStartField = 0;
		private void PrepAddToRecord()
		{
			_recordToBuild = String.Empty;
		} // PrepAddToRecord
		private void AddToRecord(string field, short fieldLength)
		{
			// A positive length pads the value to it; the callers in this class pass -1 and append
			// the value unchanged.
			if (fieldLength > 0)
				_recordToBuild += field.PadRight(fieldLength);
			else
				_recordToBuild += field;
		} // AddToRecord
		private void PrepGetField(string entireRecord)
		{
			_recordToSplit = entireRecord;
			// The cursor is one-based, so GetField subtracts 1 before each Substring.
			_nextStartField = 1;
		} // PrepGetField
		private string GetField(short fieldLength)
		{
			string f = String.Empty;
			try
			{
				// A cursor of 0 or -1 yields an empty field without touching the text.
				if (_nextStartField > 0)
				{
					if (fieldLength > 0)
					{
						// Substring throws when fewer than fieldLength characters remain; the
						// catch below turns that into an empty field.
						f = _recordToSplit.Substring(_nextStartField - 1, fieldLength);

						_nextStartField += fieldLength;
						// At exactly 261 characters, the cursor reaches 262 after Filler and
						// becomes -1. A cursor equal to the length still leaves one character to
						// read.
						if (_nextStartField > _recordToSplit.Length)
						{
							_nextStartField = -1;
						} // >
					} // >
					else
					{
						// A length of zero or less takes the rest of the record and ends the
						// split.
						f = _recordToSplit.Substring(_nextStartField - 1);

						_nextStartField = -1;
					} // <=
				} // >
			} // try
			catch
			{
				// After a failure the cursor stays at -1, so every field after the short one also
				// comes back empty.
				_nextStartField = -1;
				return String.Empty;
			} // catch
			return f;
		} // GetField
		/// <summary>
		/// Pads a short build to smallestLength and returns builds of at least that length
		/// unchanged; a smallestLength of zero or less also returns the build as it is.
		/// </summary>
		private string GetRecord(short smallestLength)
		{
			string s = String.Empty;
			if (_recordToBuild.Length < smallestLength)
			{
				if (smallestLength > 0)
				{
					// PadRight already gives exactly smallestLength characters, so the Substring
					// keeps the whole string.
					s = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
				} // >
				else
				{
					s = _recordToBuild;
				} // <=
			} // <
			else
			{
				s = _recordToBuild;
			} // >=
			return s;
		} // GetRecord
		#endregion
		#endregion
	} // GeoTrans

	/// <summary>
	/// Uses the same record machinery for 8 fields in a 75-character record; only the tables,
	/// widths and properties differ. A change to the shared helpers has to be made in both classes.
	/// </summary>
	[Serializable]
	public class GroupAsn : IDisposable, QuaveVik.Zalvero.Common.Objects.IZalveroCommonObject
	{
		// Mutable Properties
		public bool AutoTrimFields
		{
			get { return _autoTrimFields; }
			// The same self-assignment round trip as in GeoTrans; for example, OfficerID "42"
			// stored padded to 7 becomes "42" once trimming is turned on.
			set { _autoTrimFields = value; tRecBuffer = tRecBuffer; }
		}

		/// <summary>
		/// 75 = 2+4+8+4+7+7+4+39; Filler starts at 36 and is 39 wide.
		/// </summary>
		private short _fixedRecordLength = 75;
		/// <summary>
		/// Loops run over field numbers 0 to 7.
		/// </summary>
		private int _fieldCount = 8;
		private bool _disposed = false;
		private bool _autoTrimFields = false;

		// Fields
		private string _dataVersion = string.Empty;
		/// <summary>
		/// All fields start empty, so a new GroupAsn reads as 75 spaces.
		/// </summary>
		private string _assignmentID = string.Empty;
		private string _modifiedDate = string.Empty;
		private string _modifiedTime = string.Empty;
		private string _modifiedID = string.Empty;
		private string _officerID = string.Empty;
		private string _groupID = string.Empty;
		private string _filler = string.Empty;

		// Constructors
		public GroupAsn()
		{
		} // GroupAsn

		public int tFieldCount
		{
			get { return _fieldCount; }
		} // tFieldCount

		// Dispose
		public void Dispose()
		{
			// As in GeoTrans, this only sets the private flag.
			Dispose(true);
			GC.SuppressFinalize(this);
		} // Dispose

		private void Dispose(bool disposing)
		{
			if (!_disposed)
			{
				// This is an internal DataObject
				// No need to do anything to free managed objects
				// They will be freed automatically for us

				_disposed = true;
			}
		} // Dispose

		public short tFixedRecLen
		{
			get
			{
				return _fixedRecordLength;
			} // get
		} // tFixedRecLen

		public string tRecBuffer
		{
			get
			{
				PrepAddToRecord();
				for (short pC = 0; pC <= tFieldCount - 1; pC++)
				{
					if (this.tFieldName(pC) != "VarPortion")
					{
						// With trimming on, DataVersion "1" is padded back to "1 " here, so
						// AssignmentID still starts at offset 2.
						AddToRecord(this.tGetFieldValue(pC).PadRight(this.tFieldLength(pC)), -1);
					} // !=
					else if (this.tFieldName(pC) == "VarPortion")
					{
						AddToRecord(this.tGetFieldValue(pC), -1);
					} // ==
				} // For pC

				return GetRecord(this.tFixedRecLen);
			} // get
			set
			{
				// For a 20-character record, DataVersion, AssignmentID, ModifiedDate and
				// ModifiedTime fill positions 1 to 18. ModifiedID needs 7 characters from position
				// 19 but only 2 remain, so it and every later field come back empty.
				PrepGetField(value);

				for (short pC = 0; pC <= tFieldCount - 1; pC++)
				{
					if (this.tFieldName(pC) != "VarPortion")
					{
						this.tSetFieldValue(pC, GetField(this.tFieldLength(pC)));
					} // !=
					else if (this.tFieldName(pC) == "VarPortion")
					{
						this.tSetFieldValue(pC, GetField(-1));
					} // ==
				} // For pC
			} // set
		} // tRecBuffer

		public string tFieldName(short fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0:
					return "DataVersion";
				case 1:
					return "AssignmentID";
				case 2:
					return "ModifiedDate";
				case 3:
					return "ModifiedTime";
				case 4:
					return "ModifiedID";
				case 5:
					return "OfficerID";
				case 6:
					return "GroupID";
				case 7:
					return "Filler";

				default:
					return string.Empty;
			}
		} // tFieldName

		/// <summary>
		/// Exact, case-sensitive match; unknown names give -1.
		/// </summary>
		public short tFieldByName(string fieldName)
		{
			switch (fieldName)
			{
				case "DataVersion":
					return 0;
				case "AssignmentID":
					return 1;
				case "ModifiedDate":
					return 2;
				case "ModifiedTime":
					return 3;
				case "ModifiedID":
					return 4;
				case "OfficerID":
					return 5;
				case "GroupID":
					return 6;
				case "Filler":
					return 7;

				default:
					return -1;
			}
		} // tFieldByName

		/// <summary>
		/// Zero-based and cumulative; for example OfficerID starts at 25 = 18 + 7.
		/// </summary>
		public short tFieldStartPosition(short fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0:
					return 0;
				case 1:
					return 2;
				case 2:
					return 6;
				case 3:
					return 14;
				case 4:
					return 18;
				case 5:
					return 25;
				case 6:
					return 32;
				case 7:
					return 36;

				default:
					return 0;
			}
		} // tFieldStartPosition

		/// <summary>
		/// Each width here must match the limit in the corresponding setter below.
		/// </summary>
		public short tFieldLength(short fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0:
					return 2;
				case 1:
					return 4;
				case 2:
					return 8;
				case 3:
					return 4;
				case 4:
					return 7;
				case 5:
					return 7;
				case 6:
					return 4;
				case 7:
					return 39;

				default:
					return 0;
			}
		} // tFieldLength

		public string tGetFieldValue(short fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0:
					return this.DataVersion;
				case 1:
					return this.AssignmentID;
				case 2:
					return this.ModifiedDate;
				case 3:
					return this.ModifiedTime;
				case 4:
					return this.ModifiedID;
				case 5:
					return this.OfficerID;
				case 6:
					return this.GroupID;
				case 7:
					return this.Filler;

				default:
					return string.Empty;
			}
		} // tGetFieldValue

		/// <summary>
		/// Goes through the property setters, so values are cut to width and trimmed or padded;
		/// numbers outside 0 to 7 are ignored.
		/// </summary>
		public void tSetFieldValue(short fieldNumber, string fieldValue)
		{
			switch (fieldNumber)
			{
				case 0:
					this.DataVersion = fieldValue;
					break;
				case 1:
					this.AssignmentID = fieldValue;
					break;
				case 2:
					this.ModifiedDate = fieldValue;
					break;
				case 3:
					this.ModifiedTime = fieldValue;
					break;
				case 4:
					this.ModifiedID = fieldValue;
					break;
				case 5:
					this.OfficerID = fieldValue;
					break;
				case 6:
					this.GroupID = fieldValue;
					break;
				case 7:
					this.Filler = fieldValue;
					break;

				default:
					break;
			} // switch
		} // tSetFieldValue

		/// <summary>
		/// Fields become full-width spaces or empty strings depending on AutoTrimFields.
		/// </summary>
		public void tClearRec()
		{
			for (short pC = 0; pC <= tFieldCount - 1; pC++)
			{
				this.tSetFieldValue(pC, String.Empty);
			} // For pC
		} // tClearRec

		/// <summary>
		/// Only a source whose simple type name is GroupAsn is copied; passing a GeoTrans or null
		/// clears this record.
		/// </summary>
		public void tClone(object sourceRecObj)
		{
			try
			{
				if (sourceRecObj != null)
				{
					if (sourceRecObj.GetType().Name == this.GetType().Name)
					{
						// Reads the source's 75-character text through reflection and splits it
						// through the setter.
						this.tRecBuffer = (string)this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
					} // ==
					else
					{
						this.tRecBuffer = String.Empty;
					} // !=
				} // !=
				else
				{
					this.tRecBuffer = String.Empty;
				} // ==
			} // try
			catch
			{
				this.tRecBuffer = String.Empty;
			} // catch
		} // tClone

		public string DataVersion
		{
			get
			{
				return _dataVersion;
			} // get
			// Two characters wide at offset 0; "123" is stored as "12".
			set
			{
				// check max length
				if (value.Length > 2)
				{
					_dataVersion = value.Substring(0, 2);
				} // >
				else
				{
					_dataVersion = GetAutoTrimmedField(value, 2);
				} // <=
			} // set
		} // DataVersion

		public string AssignmentID
		{
			get
			{
				return _assignmentID;
			} // get
			set
			{
				// check max length
				if (value.Length > 4)
				{
					_assignmentID = value.Substring(0, 4);
				} // >
				else
				{
					_assignmentID = GetAutoTrimmedField(value, 4);
				} // <=
			} // set
		} // AssignmentID

		public string ModifiedDate
		{
			get
			{
				return _modifiedDate;
			} // get
			set
			{
				// check max length
				if (value.Length > 8)
				{
					_modifiedDate = value.Substring(0, 8);
				} // >
				else
				{
					_modifiedDate = GetAutoTrimmedField(value, 8);
				} // <=
			} // set
		} // ModifiedDate

		public string ModifiedTime
		{
			get
			{
				return _modifiedTime;
			} // get
			set
			{
				// check max length
				if (value.Length > 4)
				{
					_modifiedTime = value.Substring(0, 4);
				} // >
				else
				{
					_modifiedTime = GetAutoTrimmedField(value, 4);
				} // <=
			} // set
		} // ModifiedTime

		public string ModifiedID
		{
			get
			{
				return _modifiedID;
			} // get
			set
			{
				// check max length
				if (value.Length > 7)
				{
					_modifiedID = value.Substring(0, 7);
				} // >
				else
				{
					_modifiedID = GetAutoTrimmedField(value, 7);
				} // <=
			} // set
		} // ModifiedID

		/// <summary>
		/// Seven characters wide at offset 25, the same width as ModifiedID.
		/// </summary>
		public string OfficerID
		{
			get
			{
				return _officerID;
			} // get
			set
			{
				// check max length
				if (value.Length > 7)
				{
					_officerID = value.Substring(0, 7);
				} // >
				else
				{
					_officerID = GetAutoTrimmedField(value, 7);
				} // <=
			} // set
		} // OfficerID

		/// <summary>
		/// Four characters wide at offset 32, just before Filler.
		/// </summary>
		public string GroupID
		{
			get
			{
				return _groupID;
			} // get
			set
			{
				// check max length
				if (value.Length > 4)
				{
					_groupID = value.Substring(0, 4);
				} // >
				else
				{
					_groupID = GetAutoTrimmedField(value, 4);
				} // <=
			} // set
		} // GroupID

		/// <summary>
		/// Last field, 39 characters from offset 36, ending the record at 75.
		/// </summary>
		public string Filler
		{
			get
			{
				return _filler;
			} // get
			set
			{
				// check max length
				if (value.Length > 39)
				{
					_filler = value.Substring(0, 39);
				} // >
				else
				{
					_filler = GetAutoTrimmedField(value, 39);
				} // <=
			} // set
		} // Filler

		#region Support Methods
		/// <summary>
		/// Same rule as in GeoTrans: trim both ends when the flag is on, otherwise pad to the
		/// width.
		/// </summary>
		private string GetAutoTrimmedField(string fieldValue, short fieldLength)
		{
			if (_autoTrimFields == true)
			{
				return fieldValue.Trim();
			} // ==
			else
			{
				return fieldValue.PadRight(fieldLength);
			} // !=
		} // GetAutoTrimmedField
		#region Get-Clean-Set Support Methods
		private string _recordToBuild = String.Empty;
		private string _recordToSplit = String.Empty;
		/// <summary>
		/// One-based read position; -1 once the record is used up.
		/// </summary>
		private short _nextStartField = 0;
		private void PrepAddToRecord()
		{
			_recordToBuild = String.Empty;
		} // PrepAddToRecord
		private void AddToRecord(string field, short fieldLength)
		{
			if (fieldLength > 0)
				_recordToBuild += field.PadRight(fieldLength);
			else
				_recordToBuild += field;
		} // AddToRecord
		private void PrepGetField(string entireRecord)
		{
			_recordToSplit = entireRecord;
			_nextStartField = 1;
		} // PrepGetField
		private string GetField(short fieldLength)
		{
			string f = String.Empty;
			try
			{
				if (_nextStartField > 0)
				{
					if (fieldLength > 0)
					{
						f = _recordToSplit.Substring(_nextStartField - 1, fieldLength);

						_nextStartField += fieldLength;
						// With exactly 75 characters, the cursor becomes 76 after Filler and is
						// set to -1.
						if (_nextStartField > _recordToSplit.Length)
						{
							_nextStartField = -1;
						} // >
					} // >
					else
					{
						f = _recordToSplit.Substring(_nextStartField - 1);

						_nextStartField = -1;
					} // <=
				} // >
			} // try
			catch
			{
				_nextStartField = -1;
				return String.Empty;
			} // catch
			return f;
		} // GetField
		/// <summary>
		/// Pads builds shorter than 75 and returns longer ones untruncated.
		/// </summary>
		private string GetRecord(short smallestLength)
		{
			string s = String.Empty;
			if (_recordToBuild.Length < smallestLength)
			{
				if (smallestLength > 0)
				{
					s = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
				} // >
				else
				{
					s = _recordToBuild;
				} // <=
			} // <
			else
			{
				s = _recordToBuild;
			} // >=
			return s;
		} // GetRecord
		#endregion
		#endregion
	} // GroupAsn
} // namespace QuaveVik.Zalvero.Common.Objects
