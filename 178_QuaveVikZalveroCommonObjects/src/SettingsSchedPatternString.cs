/*
 * Maps a text record to three string properties and back: a 25-character Description, a
 * 2-character NumOfDays, and an open-ended VarPortion. Reading tRecBuffer pads the first two
 * fields to their widths and appends VarPortion as it is. Assigning tRecBuffer slices the first 27
 * characters by position and gives VarPortion whatever follows. The width limits and the
 * AutoTrimFields trim-or-pad rule apply only in the Description and NumOfDays setters; VarPortion
 * is stored as given.
 */
namespace QuaveVik.Zalvero.Common.Objects
{
	#region "Using Directives"
	using System;
	#endregion

	[Serializable()]
	public class SettingsSchedPatternString : IDisposable, IZalveroCommonObject
	{
		#region "Private Class Variables"
		private bool _disposed;
		#endregion
		#region "Properties"
		public bool AutoTrimFields
		{
			get { return _autoTrimFields; }
			set
			{
				_autoTrimFields = value;
				// Re-parsing the current record re-trims or re-pads Description and NumOfDays,
				// while VarPortion comes back unchanged.
				this.tRecBuffer = this.tRecBuffer;
			}
		}
		public int tFieldCount
		{
			get { return _fieldCount; }
		}

		public short tFixedRecLen
		{
			get { return _fixedRecordLength; }
		}

		public string tRecBuffer
		{
			get
			{
				string tReturnValue = string.Empty;
				PrepAddToRecord();
				// Example: Description "Weekly", NumOfDays "7" and VarPortion "ab" build 25 + 2 +
				// 2 = 29 characters. GetRecord leaves that as it is because it is already longer
				// than 27. An empty VarPortion gives exactly 27.
				for (short i = 0; i <= this.tFieldCount - 1; ++i)
				{
					if (this.tFieldName(i) != "VarPortion")
					{
						AddToRecord(this.tGetFieldValue(i).PadRight(this.tFieldLength(i)), -1);
					} else if (this.tFieldName(i) == "VarPortion") {
						//-- Make sure we don't PAD the VariableLength portion because this
						//-- wil screw up the parsing of the value extracted when getting each field
						AddToRecord(this.tGetFieldValue(i), -1);
					}
				}
				return GetRecord(this.tFixedRecLen);
			}
			set
			{
				// A record of exactly 27 characters leaves the cursor at 28 after NumOfDays, which
				// marks it used up, so VarPortion is set empty; with 29 characters, VarPortion
				// gets the last 2. A record shorter than 27 leaves at least NumOfDays and
				// VarPortion empty.
				PrepGetField(value);
				for (short i = 0; i <= this.tFieldCount - 1; ++i)
				{
					if (this.tFieldName(i) != "VarPortion")
					{
						this.tSetFieldValue(i, GetField(this.tFieldLength(i)));
					} else if (this.tFieldName(i) == "VarPortion") {
						//-- Make the "VariableLength" field the length of the entire string
						this.tSetFieldValue(i, GetField(-1));
					}
				}
			}
		}
		public string Description
		{
			get { return _description; }
			set
			{
				if (value.Length > 25)
				{
					_description = value.Substring(0, 25);
				} else {
					_description = GetAutoTrimmedField(value, 25);
				}
			}
		}
		public string NumOfDays
		{
			get { return _numOfDays; }
			set
			{
				if (value.Length > 2)
				{
					_numOfDays = value.Substring(0, 2);
				} else {
					_numOfDays = GetAutoTrimmedField(value, 2);
				}
			}
		}
		/// <summary>
		/// Unlike the other fields, this has no width check or trimming, and it goes into the
		/// record unpadded.
		/// </summary>
		public string VarPortion
		{
			get { return _varPortion; }
			set { _varPortion = value; }
		}
		#endregion
		#region "Private Class Fields"
		/// <summary>
		/// This is 25 + 2, the fixed prefix; VarPortion is not counted.
		/// </summary>
		private short _fixedRecordLength = 27;
		private int _fieldCount = 3;
		private string _description = string.Empty;
		private string _numOfDays = string.Empty;
		private string _varPortion = string.Empty;
		#endregion

		#region "Public Class Methods"
		public SettingsSchedPatternString()
		{

		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}
		private void Dispose(bool disposing)
		{
			if (!(_disposed))
			{
				_disposed = true;
			}
		}

		public string tFieldName(short fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0:
					return "Description";
				case 1:
					return "NumOfDays";
				case 2:
					return "VarPortion";
			}
			return string.Empty;
		}

		public short tFieldByName(string fieldName)
		{
			switch (fieldName)
			{
				case "Description":
					return 0;
				case "NumOfDays":
					return 1;
				case "VarPortion":
					return 2;
			}
			return -1;
		}

		public short tFieldStartPosition(short fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0:
					return 0;
				case 1:
					return 25;
				case 2:
					// VarPortion begins right after the 27-character prefix.
					return 27;
			}
			return 0;
		}
		/// <summary>
		/// tRecBuffer reads and writes VarPortion by name and does not use the length returned for
		/// it here.
		/// </summary>
		public short tFieldLength(short fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0:
					return 25;
				case 1:
					return 2;
				case 2:
					return 16357;
			}
			return 0;
		}

		public string tGetFieldValue(short fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0:
					return this.Description;
				case 1:
					return this.NumOfDays;
				case 2:
					return this.VarPortion;
			}
			return string.Empty;
		}

		public void tSetFieldValue(short fieldNumber, string fieldValue)
		{
			switch (fieldNumber)
			{
				case 0:
					this.Description = fieldValue;
					break;
				case 1:
					this.NumOfDays = fieldValue;
					break;
				case 2:
					this.VarPortion = fieldValue;
					break;
			}
		}

		/// <summary>
		/// Description and NumOfDays end up empty or space-padded depending on AutoTrimFields, and
		/// VarPortion ends up empty.
		/// </summary>
		public void tClearRec()
		{
			for (short i = 0; i <= this.tFieldCount; ++i)
			{
			this.tSetFieldValue(i, string.Empty);
			}
		}

		/// <summary>
		/// A source with the same type name is copied through its tRecBuffer text, including its
		/// VarPortion. In any other case, every field is loaded from an empty record.
		/// </summary>
		public void tClone(object sourceRecObj)
		{
			try
			{
				if ((sourceRecObj != null))
				{
					if ((sourceRecObj.GetType().Name == this.GetType().Name))
					{
						//-- This is for cloning
						this.tRecBuffer = Convert.ToString(this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null));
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
			catch (Exception ex)
			{
				this.tRecBuffer = string.Empty;
			}
		}

		#endregion
		#region "Private Class Methods"
		/// <summary>
		/// Only Description and NumOfDays call this, and each passes its own width.
		/// </summary>
		private string GetAutoTrimmedField(string fieldValue, short fieldLength)
		{
			if (_autoTrimFields)
			{
				return fieldValue.Trim();
			} else {
				return fieldValue.PadRight(fieldLength);
			}
		}

		#endregion

		#region "Private Class Fields"
		private bool _autoTrimFields;
		#endregion

		#region "Private Class Variables"
		private string _recordToSplit;
		private short _nextStartField;
		#endregion

		#region "Private Class Variables"
		private string _recordToBuild;
		#endregion

		#region "Private Class Methods"
		private void PrepAddToRecord()
		{
			_recordToBuild = string.Empty;
		}

		private void AddToRecord(string field, short fieldLength)
		{
			if (fieldLength > 0)
			{
				_recordToBuild = (_recordToBuild + field.PadRight(fieldLength));
			}
			else
			{
				_recordToBuild = (_recordToBuild + field);
			}
		}

		private void PrepGetField(string entireRecord)
		{
			_recordToSplit = entireRecord;
			_nextStartField = 1;
		}

		/// <summary>
		/// tRecBuffer calls this with -1 for VarPortion. While the cursor is still positive, that
		/// takes everything from the cursor to the end of the string.
		/// </summary>
		private string GetField(short fieldLength)
		{
			string returnString = string.Empty;

			try
			{
				if (_nextStartField > 0)
				{
					// Get the full string from this point on (use at your own risk)
					if (fieldLength > 0)
					{
						returnString = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
						_nextStartField += fieldLength;
						if (_nextStartField > _recordToSplit.Length)
						{
							_nextStartField = -1;
						}
					}
					else
					{
						returnString = _recordToSplit.Substring(_nextStartField - 1);
						_nextStartField = -1;
					}
				}
			}
			catch (Exception ex)
			{
				_nextStartField = -1;
				return string.Empty;
			}
			return returnString;
		}

		/// <summary>
		/// A built record is at least 27 characters, so this pads only when values shorter than
		/// their widths are joined. In practice it usually returns the buffer unchanged.
		/// </summary>
		private string GetRecord(short smallestLength)
		{
			string returnString = string.Empty;
			if (_recordToBuild.Length < smallestLength)
			{
				if (smallestLength > 0)
				{
					returnString = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
				}
				else
				{
					returnString = _recordToBuild;
				}
			}
			else
			{
				returnString = _recordToBuild;
			}
			return returnString;
		}
		#endregion
	}
}
