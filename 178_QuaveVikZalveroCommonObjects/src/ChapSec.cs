/*
 * Maps a 280-character fixed-width record of 31 string fields to and from individual properties.
 * Parallel switch tables keyed by field number give each field's name, zero-based start, width and
 * accessor. The tRecBuffer property drives those tables in field order: reading pads every field
 * to its width and joins them, and writing walks the input with a moving 1-based cursor and hands
 * each slice to that field's setter. The setters cap each value at its width and then pad or trim
 * it according to AutoTrimFields. The build and split helpers share scratch fields on the
 * instance, so each run must finish before another starts on the same object.
 */
using System;


namespace QuaveVik.Zalvero.Common.Objects
{

	/// <summary>
	/// The following class encapsulates a fixed-length record in the Common Server database.
	/// It provides properties and accessor functions for each of the fields in the record
	///  and builds and splits the entire record buffer from and into those fields.
	///</summary>
	[Serializable()]
	public class ChapSec : System.IDisposable, IZalveroCommonObject
	{
		/// <summary>ChapSecDALC key numbers.</summary>
		public enum Keys : short { ChapSec_SmartCode = 4 }

		#region "Member variables"

		/// <summary>
		/// Equals the sum of all 31 field widths (the last field starts at 275 and is 5 wide,
		/// ending at 280); GetRecord pads a built record up to this length.
		/// </summary>
		private short _fixedRecordLength = 280;
		/// <summary>
		/// Loop bound for every field-by-number pass; it must match the number of cases in the
		/// switch tables, which run from 0 to 30.
		/// </summary>
		private int _fieldCount = 31;

		private bool _disposed;
		/// <summary>
		/// When true, setters trim values instead of padding them; toggling it through
		/// AutoTrimFields re-applies the new mode to every field already held.
		/// </summary>
		private bool _autoTrimFields;

		// the following is used by the record building and splitting methods
		private string _recordToSplit;
		/// <summary>
		/// Scratch state for one build or split run: the string being assembled, the string being
		/// read, and the 1-based read cursor, which GetField sets to -1 once the input is used up.
		/// </summary>
		private string _recordToBuild;
		private short _nextStartField;

		// These are the fields of the record.
		private string _courtCode = string.Empty;
		private string _chapter = string.Empty;
		private string _section = string.Empty;
		private string _seq = string.Empty;
		private string _desc = string.Empty;
		private string _iBR = string.Empty;
		private string _fine = string.Empty;
		private string _felonyMisdomenor = string.Empty;
		private string _aorI = string.Empty;
		private string _stateLocalOther = string.Empty;
		private string _adultJuvBoth = string.Empty;
		private string _modifiedDate = string.Empty;
		private string _modifiedTime = string.Empty;
		private string _modifiedID = string.Empty;
		private string _modifiedInSystem = string.Empty;
		private string _offenseClass = string.Empty;
		private string _trafficCourtCode = string.Empty;
		private string _altFiller = string.Empty;
		private string _offenseDegree = string.Empty;
		private string _keepStaticOnUpdateYN = string.Empty;
		private string _activated = string.Empty;
		private string _deActivated = string.Empty;
		private string _smartCode = string.Empty;
		private string _inchoateYN = string.Empty;
		private string _sentenceEnhancerYN = string.Empty;
		private string _lawType = string.Empty;
		private string _unusedLaw = string.Empty;
		private string _visibility = string.Empty;
		private string _isFavoriteYN = string.Empty;
		private string _mustAppear = string.Empty;
		private string _filler = string.Empty;

		#endregion

		/// <summary>
		/// This is a public constructor that creates a new, empty record
		/// </summary>
		public ChapSec()
		{
		}

		/// <summary>
		/// The public Dispose method for use by the client code
		/// </summary>
		public void Dispose()
		{
			// The finalizer is suppressed because disposal only sets a flag and there is nothing
			// left for a finalizer to do.
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// The private dispose method that marks this instance as disposed
		/// </summary>
		/// <param name="disposing">Whether or not the call comes from Dispose()</param>
		private void Dispose(bool disposing)
		{
			// The guard makes repeated Dispose calls harmless; the flag is the only state this
			// touches.
			if (!_disposed)
			{
				_disposed = true;
			}
		}

		#region "Record utility functions"

		/// <summary>
		/// Returns the name of the field for a specific field number
		/// </summary>
		/// <param name="fieldNumber"></param>
		/// <returns></returns>
		public string tFieldName(short fieldNumber)
		{
			// Field numbers are zero-based and run 0 to 30; any other number yields an empty name,
			// which tRecBuffer treats as an ordinary fixed field.
			switch (fieldNumber)
			{
				case 0:
					return "CourtCode";
				case 1:
					return "Chapter";
				case 2:
					return "Section";
				case 3:
					return "Seq";
				case 4:
					return "Desc";
				case 5:
					return "IBR";
				case 6:
					return "Fine";
				case 7:
					return "FelonyMisdomenor";
				case 8:
					return "AorI";
				case 9:
					return "StateLocalOther";
				case 10:
					return "AdultJuvBoth";
				case 11:
					return "ModifiedDate";
				case 12:
					return "ModifiedTime";
				case 13:
					return "ModifiedID";
				case 14:
					return "ModifiedInSystem";
				case 15:
					return "OffenseClass";
				case 16:
					return "TrafficCourtCode";
				case 17:
					return "AltFiller";
				case 18:
					return "OffenseDegree";
				case 19:
					return "KeepStaticOnUpdateYN";
				case 20:
					return "Activated";
				case 21:
					return "DeActivated";
				case 22:
					return "SmartCode";
				case 23:
					return "InchoateYN";
				case 24:
					return "SentenceEnhancerYN";
				case 25:
					return "LawType";
				case 26:
					return "UnusedLaw";
				case 27:
					return "Visibility";
				case 28:
					return "IsFavoriteYN";
				case 29:
					return "MustAppear";
				case 30:
					return "Filler";
				default:
					// Returned for any field number outside 0 to 30, so callers cannot tell an
					// unknown number from a field with no name.
					return string.Empty;
			}
		}

		/// <summary>
		/// Returns the field number given the name of the field
		/// </summary>
		/// <param name="fieldName"></param>
		/// <returns></returns>
		public short tFieldByName(string fieldName)
		{
			// Inverse of tFieldName; matching is exact and case-sensitive, so "courtcode" yields
			// -1.
			switch (fieldName)
			{
				case "CourtCode":
					return 0;
				case "Chapter":
					return 1;
				case "Section":
					return 2;
				case "Seq":
					return 3;
				case "Desc":
					return 4;
				case "IBR":
					return 5;
				case "Fine":
					return 6;
				case "FelonyMisdomenor":
					return 7;
				case "AorI":
					return 8;
				case "StateLocalOther":
					return 9;
				case "AdultJuvBoth":
					return 10;
				case "ModifiedDate":
					return 11;
				case "ModifiedTime":
					return 12;
				case "ModifiedID":
					return 13;
				case "ModifiedInSystem":
					return 14;
				case "OffenseClass":
					return 15;
				case "TrafficCourtCode":
					return 16;
				case "AltFiller":
					return 17;
				case "OffenseDegree":
					return 18;
				case "KeepStaticOnUpdateYN":
					return 19;
				case "Activated":
					return 20;
				case "DeActivated":
					return 21;
				case "SmartCode":
					return 22;
				case "InchoateYN":
					return 23;
				case "SentenceEnhancerYN":
					return 24;
				case "LawType":
					return 25;
				case "UnusedLaw":
					return 26;
				case "Visibility":
					return 27;
				case "IsFavoriteYN":
					return 28;
				case "MustAppear":
					return 29;
				case "Filler":
					return 30;
				default:
					// -1 marks an unknown name; passing it on to the other tables gives an empty
					// name, start 0, length 0 and no assignment.
					return -1;
			}
		}

		/// <summary>
		/// Returns the starting position of the field given the field number
		/// </summary>
		/// <param name="fieldNumber"></param>
		/// <returns></returns>
		public short tFieldStartPosition(short fieldNumber)
		{
			// Starts are zero-based and each equals the previous start plus the previous width,
			// e.g. Desc starts at 58 and is 75 wide, so IBR starts at 133.
			switch (fieldNumber)
			{
				case 0:
					return 0;
				case 1:
					return 25;
				case 2:
					return 35;
				case 3:
					return 55;
				case 4:
					return 58;
				case 5:
					return 133;
				case 6:
					return 136;
				case 7:
					return 146;
				case 8:
					return 147;
				case 9:
					return 148;
				case 10:
					return 149;
				case 11:
					return 150;
				case 12:
					return 158;
				case 13:
					return 162;
				case 14:
					return 169;
				case 15:
					return 172;
				case 16:
					return 173;
				case 17:
					return 177;
				case 18:
					return 218;
				case 19:
					return 219;
				case 20:
					return 220;
				case 21:
					return 228;
				case 22:
					return 236;
				case 23:
					return 268;
				case 24:
					return 269;
				case 25:
					return 270;
				case 26:
					return 271;
				case 27:
					return 272;
				case 28:
					return 273;
				case 29:
					return 274;
				case 30:
					return 275;
				default:
					// An unknown field number also returns 0, which is indistinguishable from
					// CourtCode's real start.
					return 0;
			}
		}

		/// <summary>
		/// Returns the length of the field given the field number
		/// </summary>
		/// <param name="fieldNumber"></param>
		/// <returns></returns>
		public short tFieldLength(short fieldNumber)
		{
			// Widths must stay in step with tFieldStartPosition, the setters' cut-off lengths and
			// _fixedRecordLength; changing one without the others shifts every later field in the
			// buffer.
			switch (fieldNumber)
			{
				case 0:
					return 25;
				case 1:
					return 10;
				case 2:
					return 20;
				case 3:
					return 3;
				case 4:
					return 75;
				case 5:
					return 3;
				case 6:
					return 10;
				case 7:
					return 1;
				case 8:
					return 1;
				case 9:
					return 1;
				case 10:
					return 1;
				case 11:
					return 8;
				case 12:
					return 4;
				case 13:
					return 7;
				case 14:
					return 3;
				case 15:
					return 1;
				case 16:
					return 4;
				case 17:
					return 41;
				case 18:
					return 1;
				case 19:
					return 1;
				case 20:
					return 8;
				case 21:
					return 8;
				case 22:
					return 32;
				case 23:
					return 1;
				case 24:
					return 1;
				case 25:
					return 1;
				case 26:
					return 1;
				case 27:
					return 1;
				case 28:
					return 1;
				case 29:
					return 1;
				case 30:
					return 5;
				default:
					// Width 0 for an unknown field means tRecBuffer's getter pads nothing, and
					// GetField treats 0 like a variable-length read of the rest of the record.
					return 0;
			}
		}

		/// <summary>
		/// Returns the value of a field given the field number
		/// </summary>
		/// <param name="fieldNumber"></param>
		/// <returns></returns>
		public string tGetFieldValue(short fieldNumber)
		{
			// Returns the stored value, which is padded to full width or trimmed depending on the
			// AutoTrimFields mode in force when it was set.
			switch (fieldNumber)
			{
				case 0:
					return this.CourtCode;
				case 1:
					return this.Chapter;
				case 2:
					return this.Section;
				case 3:
					return this.Seq;
				case 4:
					return this.Desc;
				case 5:
					return this.IBR;
				case 6:
					return this.Fine;
				case 7:
					return this.FelonyMisdomenor;
				case 8:
					return this.AorI;
				case 9:
					return this.StateLocalOther;
				case 10:
					return this.AdultJuvBoth;
				case 11:
					return this.ModifiedDate;
				case 12:
					return this.ModifiedTime;
				case 13:
					return this.ModifiedID;
				case 14:
					return this.ModifiedInSystem;
				case 15:
					return this.OffenseClass;
				case 16:
					return this.TrafficCourtCode;
				case 17:
					return this.AltFiller;
				case 18:
					return this.OffenseDegree;
				case 19:
					return this.KeepStaticOnUpdateYN;
				case 20:
					return this.Activated;
				case 21:
					return this.DeActivated;
				case 22:
					return this.SmartCode;
				case 23:
					return this.InchoateYN;
				case 24:
					return this.SentenceEnhancerYN;
				case 25:
					return this.LawType;
				case 26:
					return this.UnusedLaw;
				case 27:
					return this.Visibility;
				case 28:
					return this.IsFavoriteYN;
				case 29:
					return this.MustAppear;
				case 30:
					return this.Filler;
				default:
					return string.Empty;
			}
		}

		/// <summary>
		/// Sets the value of a field given the field number
		/// </summary>
		/// <param name="fieldNumber"></param>
		/// <param name="fieldValue"></param>
		public void tSetFieldValue(short fieldNumber, string fieldValue)
		{
			// Assigns through the properties, so values are cut to width and padded or trimmed;
			// unknown numbers are ignored, and a null value throws because the setters read its
			// Length.
			switch (fieldNumber)
			{
				case 0:
					this.CourtCode = fieldValue;
					break;
				case 1:
					this.Chapter = fieldValue;
					break;
				case 2:
					this.Section = fieldValue;
					break;
				case 3:
					this.Seq = fieldValue;
					break;
				case 4:
					this.Desc = fieldValue;
					break;
				case 5:
					this.IBR = fieldValue;
					break;
				case 6:
					this.Fine = fieldValue;
					break;
				case 7:
					this.FelonyMisdomenor = fieldValue;
					break;
				case 8:
					this.AorI = fieldValue;
					break;
				case 9:
					this.StateLocalOther = fieldValue;
					break;
				case 10:
					this.AdultJuvBoth = fieldValue;
					break;
				case 11:
					this.ModifiedDate = fieldValue;
					break;
				case 12:
					this.ModifiedTime = fieldValue;
					break;
				case 13:
					this.ModifiedID = fieldValue;
					break;
				case 14:
					this.ModifiedInSystem = fieldValue;
					break;
				case 15:
					this.OffenseClass = fieldValue;
					break;
				case 16:
					this.TrafficCourtCode = fieldValue;
					break;
				case 17:
					this.AltFiller = fieldValue;
					break;
				case 18:
					this.OffenseDegree = fieldValue;
					break;
				case 19:
					this.KeepStaticOnUpdateYN = fieldValue;
					break;
				case 20:
					this.Activated = fieldValue;
					break;
				case 21:
					this.DeActivated = fieldValue;
					break;
				case 22:
					this.SmartCode = fieldValue;
					break;
				case 23:
					this.InchoateYN = fieldValue;
					break;
				case 24:
					this.SentenceEnhancerYN = fieldValue;
					break;
				case 25:
					this.LawType = fieldValue;
					break;
				case 26:
					this.UnusedLaw = fieldValue;
					break;
				case 27:
					this.Visibility = fieldValue;
					break;
				case 28:
					this.IsFavoriteYN = fieldValue;
					break;
				case 29:
					this.MustAppear = fieldValue;
					break;
				case 30:
					this.Filler = fieldValue;
					break;
			}
		}

		/// <summary>
		/// Clears the record by replacing all the fields with
		///  blank/empty values
		/// </summary>
		public void tClearRec()
		{
			int i;

			// Covers field numbers 0 through tFieldCount - 1, i.e. 0 to 30.
			for (i = 0; i <= this.tFieldCount - 1; i++)
			{
				// Goes through the setters, so with auto-trim off each field becomes spaces of its
				// full width rather than an empty string.
				this.tSetFieldValue((short)i, string.Empty);
			}
		}

		/// <summary>
		/// Sets the values of the current(destination) record equal to the
		///  supplied source record.
		///  Simple record buffer copy
		/// </summary>
		/// <param name="sourceRecObj"></param>
		public void tClone(object sourceRecObj)
		{
			try
			{
				// Every path other than a successful copy ends by assigning an empty buffer, which
				// resets each field to blank.
				if (null != sourceRecObj)
				{
					// Only the short type name is compared, so a class with the same name in
					// another namespace passes this check and is then read by reflection.
					if (sourceRecObj.GetType().Name == this.GetType().Name)
					{
						//the source record is of the same type, copy its record buffer
						this.tRecBuffer = (string)this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
					}
					else
					{
						//the destination record is of a different type than the
						// source record, clear out the destination record
						this.tRecBuffer = string.Empty;
					}
				}
				else
				{
					//because the source record is nothing, clear out the destination 
					// record
					this.tRecBuffer = string.Empty;
				}
			}
			catch
			{
				//the source record could not be copied, clear out the destination record
				this.tRecBuffer = string.Empty;
			}
		}

		#endregion

		#region "Accessors and string/enum functions"

		public bool AutoTrimFields
		{
			get
			{
				return this._autoTrimFields;
			}
			set
			{
				// The flag must change before the buffer is re-assigned so that the setters below
				// apply the new mode.
				this._autoTrimFields = value;
				// Rebuilds the buffer from the current fields and splits it straight back, running
				// every value through its setter again; e.g. Chapter "12" stored as "12" plus
				// eight spaces with trimming off becomes "12" once trimming is turned on.
				this.tRecBuffer = this.tRecBuffer;
			}
		}

		/// <summary>
		/// This is the entire database record in a single string
		/// </summary>
		public string tRecBuffer
		{
			get
			{
				// Resets the build string; without this each read would append to the previous
				// result.
				this.PrepAddToRecord();
				for (short i = 0; i <= this.tFieldCount - 1; i++)
				{
					// No field in this record is named VarPortion, so each field takes this
					// fixed-width branch.
					if (this.tFieldName(i) != "VarPortion")
					{
						// Padding here restores full width even for trimmed values, so the record
						// keeps the same layout in either trim mode; -1 tells AddToRecord to
						// append the already padded text unchanged.
						this.AddToRecord(this.tGetFieldValue(i).PadRight(this.tFieldLength(i)), -1);
					}
					else if (this.tFieldName(i) == "VarPortion")
					{
						this.AddToRecord(this.tGetFieldValue(i), -1);
					}
				}
				// Since every field is padded to its width and the widths sum to 280, the built
				// record is 280 characters and GetRecord returns it unchanged.
				return this.GetRecord(this.tFixedRecLen);
			}
			set
			{
				// Resets the cursor to position 1, so each assignment parses from the start no
				// matter what an earlier split left behind.
				this.PrepGetField(value);
				for (short i = 0; i <= this.tFieldCount - 1; i++)
				{
					if (this.tFieldName(i) != "VarPortion")
					{
						// Fields are read strictly in number order because GetField only moves
						// forward; once the input runs out, every later field receives an empty
						// string and is blanked by its setter.
						this.tSetFieldValue(i, this.GetField(this.tFieldLength(i)));
					}
					else if (this.tFieldName(i) == "VarPortion")
					{
						this.tSetFieldValue(i, this.GetField(-1));
					}
				}
			}
		}

		/// <summary>
		/// Read-only; the count is fixed for this record layout.
		/// </summary>
		public int tFieldCount
		{
			get
			{
				return this._fieldCount;
			}
		}

		/// <summary>
		/// Read-only; used as the minimum length when a record is built.
		/// </summary>
		public short tFixedRecLen
		{
			get
			{
				return this._fixedRecordLength;
			}
		}

		public string CourtCode
		{
			get
			{
				return this._courtCode;
			}
			set
			{
				// Over-long values are cut to the field width here without trimming or padding,
				// even when AutoTrimFields is on; shorter values go through GetAutoTrimmedField.
				if (value.Length > 25)
				{
					this._courtCode = value.Substring(0, 25);
				}
				else
				{
					this._courtCode = this.GetAutoTrimmedField(value, 25);
				}
			}
		}

		public string Chapter
		{
			get
			{
				return this._chapter;
			}
			set
			{
				if (value.Length > 10)
				{
					this._chapter = value.Substring(0, 10);
				}
				else
				{
					this._chapter = this.GetAutoTrimmedField(value, 10);
				}
			}
		}

		public string Section
		{
			get
			{
				return this._section;
			}
			set
			{
				if (value.Length > 20)
				{
					this._section = value.Substring(0, 20);
				}
				else
				{
					this._section = this.GetAutoTrimmedField(value, 20);
				}
			}
		}

		public string Seq
		{
			get
			{
				return this._seq;
			}
			set
			{
				if (value.Length > 3)
				{
					this._seq = value.Substring(0, 3);
				}
				else
				{
					this._seq = this.GetAutoTrimmedField(value, 3);
				}
			}
		}

		public string Desc
		{
			get
			{
				return this._desc;
			}
			set
			{
				if (value.Length > 75)
				{
					this._desc = value.Substring(0, 75);
				}
				else
				{
					this._desc = this.GetAutoTrimmedField(value, 75);
				}
			}
		}

		public string IBR
		{
			get
			{
				return this._iBR;
			}
			set
			{
				if (value.Length > 3)
				{
					this._iBR = value.Substring(0, 3);
				}
				else
				{
					this._iBR = this.GetAutoTrimmedField(value, 3);
				}
			}
		}

		public string Fine
		{
			get
			{
				return this._fine;
			}
			set
			{
				if (value.Length > 10)
				{
					this._fine = value.Substring(0, 10);
				}
				else
				{
					this._fine = this.GetAutoTrimmedField(value, 10);
				}
			}
		}

		public string FelonyMisdomenor
		{
			get
			{
				return this._felonyMisdomenor;
			}
			set
			{
				if (value.Length > 1)
				{
					this._felonyMisdomenor = value.Substring(0, 1);
				}
				else
				{
					this._felonyMisdomenor = this.GetAutoTrimmedField(value, 1);
				}
			}
		}

		public string AorI
		{
			get
			{
				return this._aorI;
			}
			set
			{
				if (value.Length > 1)
				{
					this._aorI = value.Substring(0, 1);
				}
				else
				{
					this._aorI = this.GetAutoTrimmedField(value, 1);
				}
			}
		}

		public string StateLocalOther
		{
			get
			{
				return this._stateLocalOther;
			}
			set
			{
				if (value.Length > 1)
				{
					this._stateLocalOther = value.Substring(0, 1);
				}
				else
				{
					this._stateLocalOther = this.GetAutoTrimmedField(value, 1);
				}
			}
		}

		public string AdultJuvBoth
		{
			get
			{
				return this._adultJuvBoth;
			}
			set
			{
				if (value.Length > 1)
				{
					this._adultJuvBoth = value.Substring(0, 1);
				}
				else
				{
					this._adultJuvBoth = this.GetAutoTrimmedField(value, 1);
				}
			}
		}

		public string ModifiedDate
		{
			get
			{
				return this._modifiedDate;
			}
			set
			{
				if (value.Length > 8)
				{
					this._modifiedDate = value.Substring(0, 8);
				}
				else
				{
					this._modifiedDate = this.GetAutoTrimmedField(value, 8);
				}
			}
		}

		public string ModifiedTime
		{
			get
			{
				return this._modifiedTime;
			}
			set
			{
				if (value.Length > 4)
				{
					this._modifiedTime = value.Substring(0, 4);
				}
				else
				{
					this._modifiedTime = this.GetAutoTrimmedField(value, 4);
				}
			}
		}

		public string ModifiedID
		{
			get
			{
				return this._modifiedID;
			}
			set
			{
				if (value.Length > 7)
				{
					this._modifiedID = value.Substring(0, 7);
				}
				else
				{
					this._modifiedID = this.GetAutoTrimmedField(value, 7);
				}
			}
		}

		public string ModifiedInSystem
		{
			get
			{
				return this._modifiedInSystem;
			}
			set
			{
				if (value.Length > 3)
				{
					this._modifiedInSystem = value.Substring(0, 3);
				}
				else
				{
					this._modifiedInSystem = this.GetAutoTrimmedField(value, 3);
				}
			}
		}

		public string OffenseClass
		{
			get
			{
				return this._offenseClass;
			}
			set
			{
				if (value.Length > 1)
				{
					this._offenseClass = value.Substring(0, 1);
				}
				else
				{
					this._offenseClass = this.GetAutoTrimmedField(value, 1);
				}
			}
		}

		public string TrafficCourtCode
		{
			get
			{
				return this._trafficCourtCode;
			}
			set
			{
				if (value.Length > 4)
				{
					this._trafficCourtCode = value.Substring(0, 4);
				}
				else
				{
					this._trafficCourtCode = this.GetAutoTrimmedField(value, 4);
				}
			}
		}

		public string AltFiller
		{
			get
			{
				return this._altFiller;
			}
			set
			{
				if (value.Length > 41)
				{
					this._altFiller = value.Substring(0, 41);
				}
				else
				{
					this._altFiller = this.GetAutoTrimmedField(value, 41);
				}
			}
		}

		public string OffenseDegree
		{
			get
			{
				return this._offenseDegree;
			}
			set
			{
				if (value.Length > 1)
				{
					this._offenseDegree = value.Substring(0, 1);
				}
				else
				{
					this._offenseDegree = this.GetAutoTrimmedField(value, 1);
				}
			}
		}

		public string KeepStaticOnUpdateYN
		{
			get
			{
				return this._keepStaticOnUpdateYN;
			}
			set
			{
				if (value.Length > 1)
				{
					this._keepStaticOnUpdateYN = value.Substring(0, 1);
				}
				else
				{
					this._keepStaticOnUpdateYN = this.GetAutoTrimmedField(value, 1);
				}
			}
		}

		public string Activated
		{
			get
			{
				return this._activated;
			}
			set
			{
				if (value.Length > 8)
				{
					this._activated = value.Substring(0, 8);
				}
				else
				{
					this._activated = this.GetAutoTrimmedField(value, 8);
				}
			}
		}

		public string DeActivated
		{
			get
			{
				return this._deActivated;
			}
			set
			{
				if (value.Length > 8)
				{
					this._deActivated = value.Substring(0, 8);
				}
				else
				{
					this._deActivated = this.GetAutoTrimmedField(value, 8);
				}
			}
		}

		public string SmartCode
		{
			get
			{
				return this._smartCode;
			}
			set
			{
				// SmartCode is the widest field after Desc and AltFiller, at 32 characters
				// starting at position 236.
				if (value.Length > 32)
				{
					this._smartCode = value.Substring(0, 32);
				}
				else
				{
					this._smartCode = this.GetAutoTrimmedField(value, 32);
				}
			}
		}

		public string InchoateYN
		{
			get
			{
				return this._inchoateYN;
			}
			set
			{
				if (value.Length > 1)
				{
					this._inchoateYN = value.Substring(0, 1);
				}
				else
				{
					this._inchoateYN = this.GetAutoTrimmedField(value, 1);
				}
			}
		}

		public string SentenceEnhancerYN
		{
			get
			{
				return this._sentenceEnhancerYN;
			}
			set
			{
				if (value.Length > 1)
				{
					this._sentenceEnhancerYN = value.Substring(0, 1);
				}
				else
				{
					this._sentenceEnhancerYN = this.GetAutoTrimmedField(value, 1);
				}
			}
		}

		public string LawType
		{
			get
			{
				return this._lawType;
			}
			set
			{
				if (value.Length > 1)
				{
					this._lawType = value.Substring(0, 1);
				}
				else
				{
					this._lawType = this.GetAutoTrimmedField(value, 1);
				}
			}
		}

		public string UnusedLaw
		{
			get
			{
				return this._unusedLaw;
			}
			set
			{
				if (value.Length > 1)
				{
					this._unusedLaw = value.Substring(0, 1);
				}
				else
				{
					this._unusedLaw = this.GetAutoTrimmedField(value, 1);
				}
			}
		}

		public string Visibility
		{
			get
			{
				return this._visibility;
			}
			set
			{
				if (value.Length > 1)
				{
					this._visibility = value.Substring(0, 1);
				}
				else
				{
					this._visibility = this.GetAutoTrimmedField(value, 1);
				}
			}
		}

		public string IsFavoriteYN
		{
			get
			{
				return this._isFavoriteYN;
			}
			set
			{
				if (value.Length > 1)
				{
					this._isFavoriteYN = value.Substring(0, 1);
				}
				else
				{
					this._isFavoriteYN = this.GetAutoTrimmedField(value, 1);
				}
			}
		}

		public string MustAppear
		{
			get
			{
				return this._mustAppear;
			}
			set
			{
				if (value.Length > 1)
				{
					this._mustAppear = value.Substring(0, 1);
				}
				else
				{
					this._mustAppear = this.GetAutoTrimmedField(value, 1);
				}
			}
		}

		public string Filler
		{
			get
			{
				return this._filler;
			}
			set
			{
				// Filler is the last field and ends the record at position 280.
				if (value.Length > 5)
				{
					this._filler = value.Substring(0, 5);
				}
				else
				{
					this._filler = this.GetAutoTrimmedField(value, 5);
				}
			}
		}
		#endregion

		#region "private functions"

		/// <summary>
		/// Only values no longer than fieldLength reach this method, so padding never has to cut
		/// anything; trimming removes both leading and trailing whitespace.
		/// </summary>
		private string GetAutoTrimmedField(string fieldValue, short fieldLength)
		{
			//if the auto trimming flag is set, then trim the field value's
			// leading and trailing whitespace, otherwise pad it to the field length
			if (this._autoTrimFields)
			{
				return fieldValue.Trim();
			}
			else
			{
				// Stored values are therefore exactly fieldLength wide when trimming is off; e.g.
				// Seq "7" is stored as "7" followed by two spaces.
				return fieldValue.PadRight(fieldLength);
			}
		}

		private void PrepAddToRecord()
		{
			//make sure that our destination string is empty
			this._recordToBuild = string.Empty;
		}

		/// <summary>
		/// Appends to the shared build string; a zero or negative length appends the text as given,
		/// which is how tRecBuffer passes in already padded fields.
		/// </summary>
		private void AddToRecord(string field, short fieldLength)
		{
			//a positive fieldLength pads the field to that length,
			//  otherwise the field is appended as it is
			if (fieldLength > 0)
			{
				this._recordToBuild = this._recordToBuild + field.PadRight(fieldLength);
			}
			else
			{
				this._recordToBuild = this._recordToBuild + field;
			}
		}

		private void PrepGetField(string entireRecord)
		{
			_recordToSplit = entireRecord;
			// Positions are 1-based here, unlike tFieldStartPosition, so GetField subtracts 1
			// before each Substring.
			_nextStartField = 1; //the start position is 1-based
		}

		/// <summary>
		/// Returns the next fieldLength characters and advances the cursor, or the rest of the
		/// record when fieldLength is 0 or less; after the cursor becomes -1, every call returns an
		/// empty string.
		/// </summary>
		private string GetField(short fieldLength)
		{
			string returnValue = string.Empty;
			try
			{
				if (_nextStartField > 0)
				{
					if (fieldLength > 0)
					{
						// Throws when fewer than fieldLength characters remain; e.g. a
						// 100-character record reaches Desc with the cursor at 59, needs
						// characters through 133, and ends up in the catch below.
						returnValue = _recordToSplit.Substring(this._nextStartField - 1, fieldLength);
						this._nextStartField = (short)(this._nextStartField + fieldLength);
						// Marks the end of input once the cursor passes the last character; a full
						// 280-character record moves the cursor to 281 after Filler.
						if (this._nextStartField > this._recordToSplit.Length) this._nextStartField = -1;
					}
					else
					{
						//we are getting a variable field, chop the rest of the record off and 
						// terminate parsing the record
						returnValue = _recordToSplit.Substring(this._nextStartField - 1);
						// A variable-length read consumes the remaining input, so parsing stops
						// here.
						this._nextStartField = -1;
					}
				}
			}
			catch (ArgumentOutOfRangeException)
			{
				/*This exception is generally thrown by the Substring, because the record is shorter than the field layout. We purposely don't log this error because otherwise it generates a lot of log entries... */
				this._nextStartField = -1;
				// A short record leaves the current field and every later field empty, while
				// earlier fields keep what was read.
				return string.Empty;
			}
			catch
			{
				// A null record reaches here through the Substring call on null, so assigning null
				// to tRecBuffer blanks every field.
				this._nextStartField = -1;
				return string.Empty;
			}
			return returnValue;
		}

		/// <summary>
		/// Pads the built record up to smallestLength but never truncates one that is already
		/// longer; a zero or negative smallestLength returns it unchanged.
		/// </summary>
		private string GetRecord(short smallestLength)
		{
			string returnValue = string.Empty;
			if (this._recordToBuild.Length < smallestLength)
			{
				if (smallestLength > 0)
				{
					// The Substring after PadRight returns exactly smallestLength characters, e.g.
					// 250 built characters become 280 with 30 trailing spaces.
					returnValue = this._recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
				}
				else
				{
					returnValue = this._recordToBuild;
				}
			}
			else
			{
				returnValue = this._recordToBuild;
			}
			return returnValue;
		}
		#endregion
	}
}
