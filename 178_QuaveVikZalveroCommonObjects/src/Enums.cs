/*
 * Two record classes, Breath2 and Breath3, each hold three text fields (ArrestNum, CommonLength,
 * VarPortion) and convert them to and from one flat string in which the first two fields sit at
 * fixed widths of 20 and 1653 characters and VarPortion takes whatever follows. Reading tRecBuffer
 * builds that string in _recordToBuild through PrepAddToRecord, AddToRecord and GetRecord. Writing
 * tRecBuffer slices the string through PrepGetField and GetField, which share the _recordToSplit
 * text and the _nextStartField cursor. PrepGetField must run before the GetField calls. Each field
 * value then goes through the property setters, which cut or pad it to its width.
 */
using System;
using System.Xml.Schema;
using System.Xml.Serialization;
 
namespace QuaveVik.Zalvero.Common.Objects
{
	/// <summary>
	/// Holds one record of three fields, reached by index 0 to 2 through the t-prefixed methods or
	/// by name through the properties.
	/// </summary>
	[Serializable()]
	public class Breath2 : IDisposable, IZalveroCommonObject
	{
		#region Private members
		private bool _disposed;
		private bool _autoTrimFields;
		/// <summary>
		/// 1673 is 20 + 1653, the combined width of the two fixed fields, and GetRecord pads any
		/// shorter built record up to it.
		/// </summary>
		private short _fixedRecordLength = 1673;
		private int _fieldCount = 3;
		private string _arrestNum = string.Empty;
		private string _commonLength = string.Empty;
		private string _varPortion = string.Empty;
		private string _recordToSplit;
		/// <summary>
		/// One-based position in _recordToSplit where the next GetField call starts; -1 means the
		/// record is used up, so later calls return an empty string.
		/// </summary>
		private short _nextStartField;
		private string _recordToBuild;
		#endregion Private members

		#region Constructors
		// Default constructor
		public Breath2()
		{
		}
		#endregion Constructors

		#region Public properties
		public bool AutoTrimFields
		{
			get { return this._autoTrimFields; }
			set
			{
				this._autoTrimFields = value;
				// Building the record and parsing it back runs every field through its setter
				// again, so the new trimming mode is applied to values already stored.
				this.tRecBuffer = this.tRecBuffer;
			}
		}
		public int tFieldCount
		{
			get { return this._fieldCount; }
		}
		public short tFixedRecLen
		{
			get { return this._fixedRecordLength; }
		}
		public string tRecBuffer
		{
			get
			{
				string x = string.Empty;
				this.PrepAddToRecord();
				for (short i = 0; i <= this.tFieldCount - 1; i++)
				{
					if (this.tFieldName(i) != "VarPortion")
					{
						// Each fixed field is padded to its width here, and its setter never keeps
						// more than that width, so VarPortion always starts at offset 1673.
						this.AddToRecord(this.tGetFieldValue(i).PadRight(tFieldLength(i)), -1);
					}
					else if (this.tFieldName(i) == "VarPortion")
					{
						this.AddToRecord(this.tGetFieldValue(i), -1);
					}
				}
				// A record with an empty VarPortion is still padded out to the full 1673
				// characters.
				return this.GetRecord(this.tFixedRecLen);
			}
			set
			{
				this.PrepGetField(value);
				for (short i = 0; i <= this.tFieldCount - 1; i++)
				{
					if (this.tFieldName(i) != "VarPortion")
					{
						// Takes exactly the field's width from the cursor, e.g. characters 0 to 19
						// for ArrestNum, then 20 to 1672 for CommonLength.
						this.tSetFieldValue(i, this.GetField(this.tFieldLength(i)));
					}
					else if (this.tFieldName(i) == "VarPortion")
					{
						// A length of -1 makes GetField return everything left after offset 1673,
						// whatever its size.
						this.tSetFieldValue(i, this.GetField(-1));
					}
				}
			}
		}
		public string ArrestNum
		{
			get { return this._arrestNum; }
			set
			{
				// Input longer than 20 is cut without trimming, e.g. 25 characters keep the first
				// 20. Shorter input is trimmed or padded to 20 by GetAutoTrimmedField. A null
				// value throws on Length.
				if (value.Length > 20)
				{
					this._arrestNum = value.Substring(0, 20);
				}
				else
				{
					this._arrestNum = this.GetAutoTrimmedField(value, 20);
				}
			}
		}
		public string CommonLength
		{
			get { return this._commonLength; }
			set
			{
				// Same rule as ArrestNum with a width of 1653: longer text is cut, shorter text is
				// trimmed or padded.
				if (value.Length > 1653)
				{
					this._commonLength = value.Substring(0, 1653);
				}
				else
				{
					this._commonLength = this.GetAutoTrimmedField(value, 1653);
				}
			}
		}
		public string VarPortion
		{
			get { return this._varPortion; }
			// Stored as given, with no width limit and no trimming.
			set { this._varPortion = value; }
		}
		#endregion Public properties

		#region Public methods
		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}
		#endregion Public methods

		#region Record methods
		/// <summary>
		/// Only records that disposal happened; no resources are released.
		/// </summary>
		private void Dispose(bool disposing)
		{
			if (!(this._disposed))
			{
				this._disposed = true;
			}
		}
		public string tFieldName(short fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0:
					return "ArrestNum";
				case 1:
					return "CommonLength";
				case 2:
					return "VarPortion";
				default:
					return string.Empty;
			}
		}
		public short tFieldByName(string fieldName)
		{
			switch (fieldName)
			{
				case "ArrestNum":
					return 0;
				case "CommonLength":
					return 1;
				case "VarPortion":
					return 2;
				default:
					return -1;
			}
		}
		/// <summary>
		/// Zero-based offsets that match the running sum of the widths in tFieldLength: 0, 20, then
		/// 20 + 1653 = 1673.
		/// </summary>
		public short tFieldStartPosition(short fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0:
					return 0;
				case 1:
					return 20;
				case 2:
					return 1673;
				default:
					return 0;
			}
		}
		public short tFieldLength(short fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0:
					return 20;
				case 1:
					return 1653;
				case 2:
					// The tRecBuffer getter and setter do not use this width for VarPortion; they
					// append it or read it to the end as it is.
					return 14711;
				default:
					return 0;
			}
		}
		public string tGetFieldValue(short fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0:
					return this.ArrestNum;
				case 1:
					return this.CommonLength;
				case 2:
					return this.VarPortion;
				default:
					return string.Empty;
			}
		}
		public void tSetFieldValue(short fieldNumber, string fieldValue)
		{
			switch (fieldNumber)
			{
				case 0:
					this.ArrestNum = fieldValue;
					break;
				case 1:
					this.CommonLength = fieldValue;
					break;
				case 2:
					this.VarPortion = fieldValue;
					break;
			}
		}
		public void tClearRec()
		{
			// Runs from 0 to tFieldCount inclusive. Index 3 matches no case in tSetFieldValue and
			// changes nothing. The fixed fields come out as spaces unless AutoTrimFields is set.
			for (short i = 0; i <= this.tFieldCount; i++)
			{
				this.tSetFieldValue(i, string.Empty);
			}
		}
		/// <summary>
		/// Copies a record by reading the source's tRecBuffer through reflection and parsing it
		/// into this instance. A null source, a different type, or any exception leaves this record
		/// parsed from an empty string.
		/// </summary>
		public void tClone(object sourceRecObj)
		{
			try
			{
				if (!(sourceRecObj == null))
				{
					// Only the short type name is compared, so a same-named type from another
					// namespace passes this check as well.
					if (sourceRecObj.GetType().Name == this.GetType().Name)
					{
						this.tRecBuffer = (string)(this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null));
					}
					else
					{
						this.tRecBuffer = string.Empty;
					}
				}
				else
				{
					this.tRecBuffer = string.Empty;
				}
			}
			catch
			{
				// Parsing an empty string makes GetField fail at once, so every field is set to
				// empty and then trimmed or padded as its setter rules.
				this.tRecBuffer = string.Empty;
			}
		}
		/// <summary>
		/// With trimming on, "  AB12 " becomes "AB12". With trimming off, "AB12" is padded to the
		/// given width, e.g. 20 characters.
		/// </summary>
		private string GetAutoTrimmedField(string fieldValue, short fieldLength)
		{
			if (this._autoTrimFields)
			{
				return fieldValue.Trim();
			}
			return fieldValue.PadRight(fieldLength);
		}
		private void PrepAddToRecord()
		{
			this._recordToBuild = string.Empty;
		}
		private void AddToRecord(string field, short fieldLength)
		{
			if (fieldLength > 0)
			{
				this._recordToBuild = (this._recordToBuild + field.PadRight(fieldLength));
			}
			else
			{
				this._recordToBuild = (this._recordToBuild + field);
			}
		}
		private void PrepGetField(string entireRecord)
		{
			this._recordToSplit = entireRecord;
			this._nextStartField = 1;
		}
		/// <summary>
		/// For a 1700-character record: GetField(20) returns offsets 0 to 19 and moves the cursor
		/// to 21, and GetField(1653) moves it to 1674. GetField(-1) then returns the last 27
		/// characters.
		/// </summary>
		private string GetField(short fieldLength)
		{
			string x = string.Empty;
			try
			{
				if (this._nextStartField > 0)
				{
					if (fieldLength > 0)
					{
						x = this._recordToSplit.Substring(this._nextStartField - 1, fieldLength);
						this._nextStartField += fieldLength;
						// For a record exactly 1673 long, the cursor reaches 1674 here and becomes
						// -1, so VarPortion is read as empty.
						if (this._nextStartField > this._recordToSplit.Length)
						{
							this._nextStartField = -1;
						}
					}
					else
					{
						x = this._recordToSplit.Substring(this._nextStartField - 1);
						this._nextStartField = -1;
					}
				}
			}
			catch
			{
				// A record shorter than the requested slice makes Substring throw. That field and
				// every field after it come back empty.
				this._nextStartField = -1;
				return string.Empty;
			}
			return x;
		}
		/// <summary>
		/// Pads a shorter built record to smallestLength and returns a longer one unchanged, so the
		/// result is never shorter than 1673 when smallestLength is 1673.
		/// </summary>
		private string GetRecord(short smallestLength)
		{
			string x = string.Empty;
			if (this._recordToBuild.Length < smallestLength)
			{
				if (smallestLength > 0)
				{
					x = this._recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
				}
				else
				{
					x = this._recordToBuild;
				}
			}
			else
			{
				x = this._recordToBuild;
			}
			return x;
		}
		#endregion Record methods
	}
}
namespace QuaveVik.Zalvero.Common.Objects
{
	/// <summary>
	/// Has the same fields, widths and record layout as Breath2 and works the same way.
	/// </summary>
	[Serializable()]
	public class Breath3 : IDisposable, IZalveroCommonObject
	{
		#region Private members
		private bool _disposed;
		private bool _autoTrimFields;
		private short _fixedRecordLength = 1673;
		private int _fieldCount = 3;
		private string _arrestNum = string.Empty;
		private string _commonLength = string.Empty;
		private string _varPortion = string.Empty;
		private string _recordToSplit;
		private short _nextStartField;
		private string _recordToBuild;
		#endregion Private members

		#region Constructors
		// Default constructor
		public Breath3()
		{
		}
		#endregion Constructors

		#region Public properties
		public bool AutoTrimFields
		{
			get { return this._autoTrimFields; }
			set
			{
				this._autoTrimFields = value;
				// Re-parses the current record so the stored fields are trimmed or padded again
				// under the new setting.
				this.tRecBuffer = this.tRecBuffer;
			}
		}
		public int tFieldCount
		{
			get { return this._fieldCount; }
		}
		public short tFixedRecLen
		{
			get { return this._fixedRecordLength; }
		}
		public string tRecBuffer
		{
			get
			{
				string x = string.Empty;
				this.PrepAddToRecord();
				for (short i = 0; i <= this.tFieldCount - 1; i++)
				{
					if (this.tFieldName(i) != "VarPortion")
					{
						// The fixed fields are padded to 20 and 1653 characters, so the record
						// text reaches offset 1673 before VarPortion is appended.
						this.AddToRecord(this.tGetFieldValue(i).PadRight(tFieldLength(i)), -1);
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
				this.PrepGetField(value);
				for (short i = 0; i <= this.tFieldCount - 1; i++)
				{
					if (this.tFieldName(i) != "VarPortion")
					{
						this.tSetFieldValue(i, this.GetField(this.tFieldLength(i)));
					}
					else if (this.tFieldName(i) == "VarPortion")
					{
						// VarPortion receives all text after offset 1673, or an empty string if
						// the cursor is already at -1.
						this.tSetFieldValue(i, this.GetField(-1));
					}
				}
			}
		}
		public string ArrestNum
		{
			get { return this._arrestNum; }
			set
			{
				// Values longer than 20 characters keep their first 20 without trimming; shorter
				// ones follow the AutoTrimFields setting.
				if (value.Length > 20)
				{
					this._arrestNum = value.Substring(0, 20);
				}
				else
				{
					this._arrestNum = this.GetAutoTrimmedField(value, 20);
				}
			}
		}
		public string CommonLength
		{
			get { return this._commonLength; }
			set
			{
				if (value.Length > 1653)
				{
					this._commonLength = value.Substring(0, 1653);
				}
				else
				{
					this._commonLength = this.GetAutoTrimmedField(value, 1653);
				}
			}
		}
		public string VarPortion
		{
			get { return this._varPortion; }
			set { this._varPortion = value; }
		}
		#endregion Public properties

		#region Public methods
		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}
		#endregion Public methods

		#region Record methods
		private void Dispose(bool disposing)
		{
			if (!(this._disposed))
			{
				this._disposed = true;
			}
		}
		public string tFieldName(short fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0:
					return "ArrestNum";
				case 1:
					return "CommonLength";
				case 2:
					return "VarPortion";
				default:
					return string.Empty;
			}
		}
		public short tFieldByName(string fieldName)
		{
			switch (fieldName)
			{
				case "ArrestNum":
					return 0;
				case "CommonLength":
					return 1;
				case "VarPortion":
					return 2;
				default:
					return -1;
			}
		}
		public short tFieldStartPosition(short fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0:
					return 0;
				case 1:
					return 20;
				case 2:
					return 1673;
				default:
					return 0;
			}
		}
		public short tFieldLength(short fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0:
					return 20;
				case 1:
					return 1653;
				case 2:
					return 14711;
				default:
					return 0;
			}
		}
		public string tGetFieldValue(short fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0:
					return this.ArrestNum;
				case 1:
					return this.CommonLength;
				case 2:
					return this.VarPortion;
				default:
					return string.Empty;
			}
		}
		public void tSetFieldValue(short fieldNumber, string fieldValue)
		{
			switch (fieldNumber)
			{
				case 0:
					this.ArrestNum = fieldValue;
					break;
				case 1:
					this.CommonLength = fieldValue;
					break;
				case 2:
					this.VarPortion = fieldValue;
					break;
			}
		}
		public void tClearRec()
		{
			// Index 3 falls outside the switch in tSetFieldValue, so only the three real fields
			// are cleared.
			for (short i = 0; i <= this.tFieldCount; i++)
			{
				this.tSetFieldValue(i, string.Empty);
			}
		}
		public void tClone(object sourceRecObj)
		{
			try
			{
				if (!(sourceRecObj == null))
				{
					if (sourceRecObj.GetType().Name == this.GetType().Name)
					{
						// The source's record text is built by its own tRecBuffer getter and then
						// split into this instance's fields.
						this.tRecBuffer = (string)(this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null));
					}
					else
					{
						this.tRecBuffer = string.Empty;
					}
				}
				else
				{
					this.tRecBuffer = string.Empty;
				}
			}
			catch
			{
				this.tRecBuffer = string.Empty;
			}
		}
		private string GetAutoTrimmedField(string fieldValue, short fieldLength)
		{
			if (this._autoTrimFields)
			{
				return fieldValue.Trim();
			}
			return fieldValue.PadRight(fieldLength);
		}
		private void PrepAddToRecord()
		{
			this._recordToBuild = string.Empty;
		}
		private void AddToRecord(string field, short fieldLength)
		{
			if (fieldLength > 0)
			{
				this._recordToBuild = (this._recordToBuild + field.PadRight(fieldLength));
			}
			else
			{
				this._recordToBuild = (this._recordToBuild + field);
			}
		}
		private void PrepGetField(string entireRecord)
		{
			this._recordToSplit = entireRecord;
			this._nextStartField = 1;
		}
		private string GetField(short fieldLength)
		{
			string x = string.Empty;
			try
			{
				if (this._nextStartField > 0)
				{
					if (fieldLength > 0)
					{
						// The cursor is one-based, hence the -1 when it is turned into a Substring
						// index.
						x = this._recordToSplit.Substring(this._nextStartField - 1, fieldLength);
						this._nextStartField += fieldLength;
						if (this._nextStartField > this._recordToSplit.Length)
						{
							this._nextStartField = -1;
						}
					}
					else
					{
						x = this._recordToSplit.Substring(this._nextStartField - 1);
						this._nextStartField = -1;
					}
				}
			}
			catch
			{
				this._nextStartField = -1;
				return string.Empty;
			}
			return x;
		}
		private string GetRecord(short smallestLength)
		{
			string x = string.Empty;
			if (this._recordToBuild.Length < smallestLength)
			{
				if (smallestLength > 0)
				{
					// PadRight already yields exactly smallestLength characters here, so the
					// Substring keeps the whole padded text.
					x = this._recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
				}
				else
				{
					x = this._recordToBuild;
				}
			}
			else
			{
				x = this._recordToBuild;
			}
			return x;
		}
		#endregion Record methods
	}
}
