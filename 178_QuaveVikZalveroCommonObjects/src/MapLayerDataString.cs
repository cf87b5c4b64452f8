/*
 * Converts between a flat text record and four string fields: Visible, ForeColor, BackColor and
 * VarPortion. The tRecBuffer getter joins the three fixed fields, each padded to its width, and
 * then appends VarPortion as it is. The setter walks the incoming string with a cursor, cuts each
 * fixed field by its length and gives VarPortion whatever remains. Each fixed-field setter
 * truncates a value that is too long; otherwise it trims or right-pads the value depending on
 * AutoTrimFields. tClone and AutoTrimFields both work by reading one tRecBuffer and assigning it
 * again, so the same parsing rules apply.
 */
using System;

namespace QuaveVik.Zalvero.Common.Objects
{
	[Serializable]
	public class MapLayerDataString : IDisposable, IZalveroCommonObject
	{
		#region Constructors

		public MapLayerDataString()
		{
		}

		#endregion Constructors

		#region Public Methods
		#region IDisposable Members

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// Only sets the _disposed flag, and only the first time; there are no other resources to
		/// release.
		/// </summary>
		private void Dispose(bool disposing)
		{
			if (!_disposed)
			{
				_disposed = true;
			}
		}

		#endregion

		#region IZalveroCommonObject Members

		/// <summary>
		/// Field numbers 0 to 3 follow record order, and the record loops use them to find
		/// VarPortion by name; any other number gives an empty string.
		/// </summary>
		public string tFieldName(short fieldNumber)
		{
			string functionReturnValue = "";
			switch (fieldNumber)
			{
				case 0:
					functionReturnValue = "Visible";
					break;
				case 1:
					functionReturnValue = "ForeColor";
					break;
				case 2:
					functionReturnValue = "BackColor";
					break;
				case 3:
					functionReturnValue = "VarPortion";
					break;
				default:
					functionReturnValue = "";
					break;
			}
			return functionReturnValue;
		}

		/// <summary>
		/// Reverses tFieldName. Matching is exact and case-sensitive, and an unknown or null name
		/// gives -1.
		/// </summary>
		public short tFieldByName(string fieldName)
		{
			short functionReturnValue = 0;
			switch (fieldName)
			{
				case "Visible":
					functionReturnValue = 0;
					break;
				case "ForeColor":
					functionReturnValue = 1;
					break;
				case "BackColor":
					functionReturnValue = 2;
					break;
				case "VarPortion":
					functionReturnValue = 3;
					break;
				default:
					functionReturnValue = -1;
					break;
			}
			return functionReturnValue;
		}

		/// <summary>
		/// Gives zero-based offsets built by adding widths: 0, 0+1=1, 1+16=17 and 17+16=33, where
		/// VarPortion starts; unknown numbers give 0. tRecBuffer does not read these offsets, but
		/// its concatenation in field order lands on the same positions.
		/// </summary>
		public short tFieldStartPosition(short fieldNumber)
		{
			short functionReturnValue = 0;

			switch (fieldNumber)
			{
				case 0:
					functionReturnValue = 0;
					break;
				case 1:
					functionReturnValue = 1;
					break;
				case 2:
					functionReturnValue = 17;
					break;
				case 3:
					functionReturnValue = 33;
					break;
				default:
					functionReturnValue = 0;
					break;
			}
			return functionReturnValue;
		}

		/// <summary>
		/// The three fixed widths add up to 1+16+16=33, which equals _fixedRecordLength, and 33
		/// plus VarPortion's 16351 gives 16384. Neither the VarPortion setter nor tRecBuffer
		/// applies VarPortion's length.
		/// </summary>
		public short tFieldLength(short fieldNumber)
		{
			short functionReturnValue = 0;

			switch (fieldNumber)
			{
				case 0:
					functionReturnValue = 1;
					break;
				case 1:
					functionReturnValue = 16;
					break;
				case 2:
					functionReturnValue = 16;
					break;
				case 3:
					functionReturnValue = 16351;
					break;
				default:
					functionReturnValue = 0;
					break;
			}
			return functionReturnValue;
		}

		public string tGetFieldValue(short fieldNumber)
		{
			string functionReturnValue = "";
			switch (fieldNumber)
			{
				case 0:
					functionReturnValue = this.Visible;
					break;
				case 1:
					functionReturnValue = this.ForeColor;
					break;
				case 2:
					functionReturnValue = this.BackColor;
					break;
				case 3:
					functionReturnValue = this.VarPortion;
					break;
				default:
					functionReturnValue = "";
					break;
			}
			return functionReturnValue;
		}

		public void tSetFieldValue(short fieldNumber, string fieldValue)
		{
			switch (fieldNumber)
			{
				case 0:
					this.Visible = fieldValue;
					break;
				case 1:
					this.ForeColor = fieldValue;
					break;
				case 2:
					this.BackColor = fieldValue;
					break;
				case 3:
					this.VarPortion = fieldValue;
					break;
			}
		}

		/// <summary>
		/// Empties the fields through their setters. With AutoTrimFields off, each fixed field
		/// becomes spaces to its full width; with it on, each becomes an empty string.
		/// </summary>
		public void tClearRec()
		{
			for (var counter = 0; counter <= tFieldCount; counter++)
			{
				tSetFieldValue((short) counter, "");
			}
		}

		/// <summary>
		/// Copies another instance by reading its tRecBuffer through reflection and parsing that
		/// text into this object. Only the simple type name is compared, not the namespace. If the
		/// source is null, has a different name, or the read throws, this object is parsed from an
		/// empty string instead, which clears it.
		/// </summary>
		public void tClone(object sourceRecObj)
		{
			try
			{
				if (sourceRecObj != null)
				{
					if (sourceRecObj.GetType().Name == GetType().Name)
					{
						this.tRecBuffer = (string) GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
					}
					else
					{
						this.tRecBuffer = "";
					}
				}
				else
				{
					this.tRecBuffer = "";
				}
			}
			catch
			{
				this.tRecBuffer = "";
			}
		}

		#endregion
		#endregion Public Methods

		#region Private Methods

		/// <summary>
		/// Called only once a value is known to fit its width. With trimming on, white space is cut
		/// from both ends, so the stored value can be shorter than the width. With trimming off,
		/// the value is right-padded: "Red" for ForeColor becomes "Red" plus 13 spaces.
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
			_recordToBuild = string.Empty;
		}

		private void AddToRecord(string field, short fieldLength)
		{
			if (fieldLength > 0)
			{
				_recordToBuild += field.PadRight(fieldLength);
			}
			else
			{
				_recordToBuild += field;
			}
		}

		private void PrepGetField(string entireRecord)
		{
			_recordToSplit = entireRecord;
			_nextStartField = 1;
		}

		/// <summary>
		/// Reads the next field at the one-based cursor _nextStartField, which PrepGetField must
		/// set first. A positive length takes exactly that many characters and moves the cursor on;
		/// once the cursor passes the end it becomes -1, and every later call returns empty. A
		/// length of zero or less takes the rest of the string. If a field would run past the end,
		/// Substring throws: the partial text is dropped and the cursor becomes -1. A null record
		/// also ends up in the catch.
		/// </summary>
		private string GetField(short fieldLength)
		{
			string functionReturnValue = string.Empty;
			try
			{
				if (_nextStartField > 0)
				{
					if (fieldLength > 0)
					{
						functionReturnValue = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
						_nextStartField += fieldLength;
						if (_nextStartField > _recordToSplit.Length)
						{
							_nextStartField = -1;
						}
					}
					else
					{
						functionReturnValue = _recordToSplit.Substring(_nextStartField - 1);
						_nextStartField = -1;
					}
				}
			}
			catch
			{
				_nextStartField = -1;
				return string.Empty;
			}
			return functionReturnValue;
		}

		/// <summary>
		/// Pads a short build out to smallestLength. A build that is already this long or longer,
		/// including any VarPortion text, comes back unchanged.
		/// </summary>
		private string GetRecord(short smallestLength)
		{
			string functionReturnValue = _recordToBuild;
			if (_recordToBuild.Length < smallestLength && smallestLength > 0)
			{
				functionReturnValue = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
			}
			return functionReturnValue;
		}

		#endregion Private Methods

		#region Public Properties

		#region IZalveroCommonObject Members

		public bool AutoTrimFields
		{
			get { return _autoTrimFields; }
			set
			{
				// The new mode is stored before the round trip below, so that reparsing the
				// current text trims padded values when turning on and pads them back to full
				// width when turning off.
				_autoTrimFields = value;

				//Reforce autotrimming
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
				string functionReturnValue = "";

				PrepAddToRecord();

				for (var counter1 = 0; counter1 <= tFieldCount - 1; counter1++)
				{
					// The setters keep each fixed value within its width, so after padding every
					// fixed field takes exactly its width, and VarPortion begins at character 33.
					if (tFieldName((short) counter1) != "VarPortion")
					{
						AddToRecord(tGetFieldValue((short) counter1).PadRight(tFieldLength((short) counter1)),
                             -1);
					}
					else if (tFieldName((short) counter1) == "VarPortion")
					{
						AddToRecord(tGetFieldValue((short) counter1), -1);
					}
				}

				functionReturnValue = GetRecord(tFixedRecLen);

				return functionReturnValue;
			}
			set
			{
				// Example: a 36-character value made of "Y", 32 spaces and "abc" gives Visible "Y"
				// (cursor 2), ForeColor from characters 2-17 (cursor 18), BackColor (cursor 34),
				// and then VarPortion "abc". A value of exactly 33 characters sets the cursor to
				// -1, so VarPortion is empty.
				PrepGetField(value);

				for (var counter1 = 0; counter1 <= tFieldCount - 1; counter1++)
				{
					if (tFieldName((short) counter1) != "VarPortion")
					{
						tSetFieldValue((short) counter1, GetField(tFieldLength((short) counter1)));
					}
					else if (tFieldName((short) counter1) == "VarPortion")
					{
						tSetFieldValue((short) counter1, GetField(-1));
					}
				}
			}
		}

		#endregion

		#region Field Properties

		public string Visible
		{
			get { return _visible; }
			set
			{
				// Keeps only the first character of a longer value, and does not trim it even when
				// AutoTrimFields is on. A null value throws when its Length is read.
				if (value.Length > 1)
				{
					_visible = value.Substring(0, 1);
				}
				else
				{
					_visible = GetAutoTrimmedField(value, 1);
				}
			}
		}


		public string ForeColor
		{
			get { return _foreColor; }
			set
			{
				if (value.Length > 16)
				{
					_foreColor = value.Substring(0, 16);
				}
				else
				{
					_foreColor = GetAutoTrimmedField(value, 16);
				}
			}
		}


		public string BackColor
		{
			get { return _backColor; }
			set
			{
				if (value.Length > 16)
				{
					_backColor = value.Substring(0, 16);
				}
				else
				{
					_backColor = GetAutoTrimmedField(value, 16);
				}
			}
		}


		public string VarPortion
		{
			get { return _varPortion; }
			// Stored exactly as given, with no truncation, trimming or padding.
			set { _varPortion = value; }
		}


		#endregion Field Properties

		#region Field Definitions
		private bool _disposed;
		private bool _autoTrimFields;
		private string _recordToSplit;
		/// <summary>
		/// One-based read position for GetField, or -1 once the record has been used up.
		/// </summary>
		private short _nextStartField;
		private string _recordToBuild;
		private short _fixedRecordLength = 33;
		private int _fieldCount = 4;
		private string _visible = string.Empty;
		private string _foreColor = string.Empty;
		private string _backColor = string.Empty;
		private string _varPortion = string.Empty;

		#endregion Field Definitions
		#endregion Public Properties

	}
}
