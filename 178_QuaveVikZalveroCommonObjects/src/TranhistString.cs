/*
 * Converts a 250-character fixed-width history record to ten string properties and back. The
 * tRecBuffer getter pads each property to its tFieldLength width in field order, and the setter
 * slices an incoming string in the same order, passing each slice through its property setter.
 * Each setter cuts the value to its width and then pads or trims it according to AutoTrimFields.
 * Its layout and logic match Tranhist field for field, but tClone compares simple type names, so
 * cloning one type from the other empties the record instead of copying it.
 */
using System;

namespace QuaveVik.Zalvero.Common.Objects
{
	/// <summary>
	/// TranHistString
	/// ------------
	/// Account for all packets sent and to where.
	/// ====================================================================================================
	///
	/// AUTO GENERATED CLASS - DO NOT MODIFY!
	///
	/// WARNING: Modifying this file may cause unexpected behavior!
	///
	/// ====================================================================================================
	/// </summary>
	[Serializable]
	public class TranhistString : IDisposable, IZalveroCommonObject
	{
		#region Member Variables

		private bool _disposed;
		/// <summary>
		/// GetAutoTrimmedField reads this on every property set. It defaults to false, so stored
		/// values keep their full width.
		/// </summary>
		private bool _autoTrimFields;

		/// <summary>
		/// This is working state for one tRecBuffer call, reset by PrepGetField or PrepAddToRecord.
		/// _nextStartField is a 1-based cursor, and -1 means parsing has stopped.
		/// </summary>
		private String _recordToSplit;
		private short _nextStartField;
		private String _recordToBuild;

		#endregion

		#region Schema

		/// <summary>
		/// Equals the sum of the widths in tFieldLength: 1+1+20+3+8+4+3+10+7+193 = 250.
		/// </summary>
		private short _fixedRecordLength = 250;
		/// <summary>
		/// Bounds every loop over field numbers 0 to 9, so it must match the cases in the numbered
		/// accessors.
		/// </summary>
		private int _fieldCount = 10;
		private String _sendYN = String.Empty;
		private String _action = String.Empty;
		private String _casenum = String.Empty;
		private String _seq = String.Empty;
		private String _forDate = String.Empty;
		private String _forTime = String.Empty;
		private String _jur = String.Empty;
		private String _siteNum = String.Empty;
		private String _officerID = String.Empty;
		private String _filler = String.Empty;

		#endregion

		#region Constructors

		public TranhistString()
		{
		}

		#endregion

		#region IDisposable Members

		public void Dispose()
		{
			// Dispose of the Record
			Dispose(true);

			// Take this object off of the finalization(Gabage Collector) queue to prevent finalization
			// code for this object from executing a second time.
			GC.SuppressFinalize(this);
		}

		private void Dispose(bool disposing)
		{
			// If you need thread safety, use a lock around these  
			// operations, as well as in your methods that use the resource. 
			if (!_disposed)
			{
				_disposed = true;
			}
		}

		#endregion

		#region Properties

		public bool AutoTrimFields
		{
			get { return _autoTrimFields; }
			set 
			{
			  // The flag is set before the buffer is read back and re-parsed, so every property
			  // setter re-applies padding or trimming under the new value. For example, Jur stored
			  // as "AB " becomes "AB" when the flag turns on.
			  _autoTrimFields = value;
			  /*Whenever this changes, simply getting the raw record buffer
			   * will cause the required trim to occur.
			   */
			  tRecBuffer = tRecBuffer;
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

		public String tRecBuffer
		{
			get
			{
				// Each field is padded to its width in the loop, so the joined string is 250
				// characters and GetRecord returns it unchanged.
				PrepAddToRecord();
				for (short i = 0; i <= tFieldCount - 1; i++)
				{
					if (tFieldName(i) != "VarPortion")
					{
						AddToRecord(tGetFieldValue(i).PadRight(tFieldLength(i)), -1);
					}
					else if (tFieldName(i) == "VarPortion")
					{
						AddToRecord(tGetFieldValue(i), -1);
					}
				}

				return GetRecord(tFixedRecLen);
			}
			set
			{
				// Slicing stops at the end of the buffer. With a 30-character buffer, SendYN,
				// Action, Casenum and Seq fit in offsets 0 to 24. ForDate needs offsets 25 to 32,
				// so its Substring fails, and ForDate and every later field become empty.
				PrepGetField(value);
				for (short i = 0; i <= tFieldCount - 1; i++)
				{
					if (tFieldName(i) != "VarPortion")
					{
						tSetFieldValue(i, GetField(tFieldLength(i)));
					}
					else if (tFieldName(i) == "VarPortion")
					{
						tSetFieldValue(i, GetField(-1));
					}
				}
			}
		}

		public String SendYN
		{
			get { return _sendYN; }
			set
			{
				// A value longer than the width is cut without trimming, whatever AutoTrimFields
				// is. Shorter values are padded or trimmed by GetAutoTrimmedField. A null value
				// throws at value.Length. Every setter below follows this rule with its own width.
				if (value.Length > 1)
					_sendYN = value.Substring(0, 1);
				else
					_sendYN = GetAutoTrimmedField(value, 1);
			}
		}

		public String Action
		{
			get { return _action; }
			set
			{
				if (value.Length > 1)
					_action = value.Substring(0, 1);
				else
					_action = GetAutoTrimmedField(value, 1);
			}
		}

		public String Casenum
		{
			get { return _casenum; }
			set
			{
				// A 25-character value keeps its first 20 characters, including any spaces among
				// them.
				if (value.Length > 20)
					_casenum = value.Substring(0, 20);
				else
					_casenum = GetAutoTrimmedField(value, 20);
			}
		}

		public String Seq
		{
			get { return _seq; }
			set
			{
				if (value.Length > 3)
					_seq = value.Substring(0, 3);
				else
					_seq = GetAutoTrimmedField(value, 3);
			}
		}

		public String ForDate
		{
			get { return _forDate; }
			set
			{
				if (value.Length > 8)
					_forDate = value.Substring(0, 8);
				else
					_forDate = GetAutoTrimmedField(value, 8);
			}
		}

		public String ForTime
		{
			get { return _forTime; }
			set
			{
				if (value.Length > 4)
					_forTime = value.Substring(0, 4);
				else
					_forTime = GetAutoTrimmedField(value, 4);
			}
		}

		public String Jur
		{
			get { return _jur; }
			set
			{
				if (value.Length > 3)
					_jur = value.Substring(0, 3);
				else
					_jur = GetAutoTrimmedField(value, 3);
			}
		}

		public String SiteNum
		{
			get { return _siteNum; }
			set
			{
				if (value.Length > 10)
					_siteNum = value.Substring(0, 10);
				else
					_siteNum = GetAutoTrimmedField(value, 10);
			}
		}

		public String OfficerID
		{
			get { return _officerID; }
			set
			{
				if (value.Length > 7)
					_officerID = value.Substring(0, 7);
				else
					_officerID = GetAutoTrimmedField(value, 7);
			}
		}

		public String Filler
		{
			get { return _filler; }
			set
			{
				if (value.Length > 193)
					_filler = value.Substring(0, 193);
				else
					_filler = GetAutoTrimmedField(value, 193);
			}
		}
		#endregion

		#region Methods

		/// <summary>
		/// Field numbers 0 to 9 set the order used by tRecBuffer. Any other number returns an empty
		/// name.
		/// </summary>
		public String tFieldName(short fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0:
					return "SendYN";
				case 1:
					return "Action";
				case 2:
					return "Casenum";
				case 3:
					return "Seq";
				case 4:
					return "ForDate";
				case 5:
					return "ForTime";
				case 6:
					return "Jur";
				case 7:
					return "SiteNum";
				case 8:
					return "OfficerID";
				case 9:
					return "Filler";
				default:
					return String.Empty;
			}
		}

		/// <summary>
		/// Case-sensitive inverse of tFieldName. An unknown name returns -1.
		/// </summary>
		public short tFieldByName(String fieldName)
		{
			switch (fieldName)
			{
				case "SendYN":
					return 0;
				case "Action":
					return 1;
				case "Casenum":
					return 2;
				case "Seq":
					return 3;
				case "ForDate":
					return 4;
				case "ForTime":
					return 5;
				case "Jur":
					return 6;
				case "SiteNum":
					return 7;
				case "OfficerID":
					return 8;
				case "Filler":
					return 9;
				default:
					return -1;
			}
		}

		/// <summary>
		/// Each offset is the running sum of earlier widths. For example, Seq starts at 1+1+20 =
		/// 22, and Filler starts at 250-193 = 57. tRecBuffer advances by tFieldLength instead of
		/// reading these offsets.
		/// </summary>
		public short tFieldStartPosition(short fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0:
					return 0;
				case 1:
					return 1;
				case 2:
					return 2;
				case 3:
					return 22;
				case 4:
					return 25;
				case 5:
					return 33;
				case 6:
					return 37;
				case 7:
					return 40;
				case 8:
					return 50;
				case 9:
					return 57;
				default:
					return 0;
			}
		}

		public short tFieldLength(short fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0:
					return 1;
				case 1:
					return 1;
				case 2:
					return 20;
				case 3:
					return 3;
				case 4:
					return 8;
				case 5:
					return 4;
				case 6:
					return 3;
				case 7:
					return 10;
				case 8:
					return 7;
				case 9:
					return 193;
				default:
					return 0;
			}
		}

		public String tGetFieldValue(short fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0:
					return SendYN;
				case 1:
					return Action;
				case 2:
					return Casenum;
				case 3:
					return Seq;
				case 4:
					return ForDate;
				case 5:
					return ForTime;
				case 6:
					return Jur;
				case 7:
					return SiteNum;
				case 8:
					return OfficerID;
				case 9:
					return Filler;
				default:
					return String.Empty;
			}
		}

		/// <summary>
		/// Goes through the property setters, so truncation and AutoTrimFields apply. Numbers
		/// outside 0 to 9 are ignored.
		/// </summary>
		public void tSetFieldValue(short fieldNumber, String fieldValue)
		{
			switch (fieldNumber)
			{
				case 0:
					SendYN = fieldValue;
					break;
				case 1:
					Action = fieldValue;
					break;
				case 2:
					Casenum = fieldValue;
					break;
				case 3:
					Seq = fieldValue;
					break;
				case 4:
					ForDate = fieldValue;
					break;
				case 5:
					ForTime = fieldValue;
					break;
				case 6:
					Jur = fieldValue;
					break;
				case 7:
					SiteNum = fieldValue;
					break;
				case 8:
					OfficerID = fieldValue;
					break;
				case 9:
					Filler = fieldValue;
					break;
			}
		}

		/// <summary>
		/// Each field becomes its width in spaces, or an empty string when AutoTrimFields is on.
		/// </summary>
		public void tClearRec()
		{
			for (short i = 0; i <= tFieldCount - 1; i++)
				tSetFieldValue(i, String.Empty);
		}

		public void tClone(Object sourceRecObj)
		{
			try
			{
				if (sourceRecObj != null)
				{
					// Only the simple type name is compared, so a Tranhist source fails this test
					// even though its layout is identical.
					if (sourceRecObj.GetType().Name == this.GetType().Name)
						tRecBuffer = (String)this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
					else
						tRecBuffer = String.Empty;

				}
				else
					tRecBuffer = String.Empty;
			}
			catch
			{
				// An empty buffer fails on the first slice, so this clears every field.
				tRecBuffer = String.Empty;
			}
		}

		/// <summary>
		/// Returns either the untouched field value
		/// or one that has been trimmed depending on the setting of the AutoTrim Property
		/// </summary>
		private String GetAutoTrimmedField(String fieldValue, short fieldLength)
		{
			if (_autoTrimFields)
			{
				// Removes leading spaces too, so content shifts left when the record is rebuilt.
				return fieldValue.Trim();
			}
			else
			{
				return fieldValue.PadRight(fieldLength);
			}
		}

		private void PrepAddToRecord()
		{
			_recordToBuild = String.Empty;
		}

		private void AddToRecord(String field, Int16 fieldLength)
		{
			// tRecBuffer passes -1, so an already padded value is appended as it is.
			if (fieldLength > 0)
				_recordToBuild += field.PadRight(fieldLength);
			else
				_recordToBuild += field;
		}

		private void PrepGetField(String entireRecord)
		{
			_recordToSplit = entireRecord;
			// GetField subtracts one from this 1-based cursor before each Substring.
			_nextStartField = 1;
		}

		private String GetField(Int16 fieldLength)
		{
			String s;
			s = String.Empty;

			try
			{
				if (_nextStartField > 0) // A -1 means we're done parsing and the rest of the record is spaces.
				{
					if (fieldLength > 0)
					{
						// A buffer that ends inside this slice makes Substring throw. The catch
						// stops parsing, and the remaining fields return empty.
						s = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
						_nextStartField = (short)(_nextStartField + fieldLength);
						// With a 50-character buffer, SiteNum ends exactly at offset 49. The
						// cursor becomes 51, which is greater than 50, so OfficerID and Filler are
						// set to empty without an exception.
						if (_nextStartField > _recordToSplit.Length)
							_nextStartField = -1;
					}
					else
					{
						s = _recordToSplit.Substring(_nextStartField - 1);
						_nextStartField = -1;
					}
				}
			}
			catch
			{
				_nextStartField = -1;
				return String.Empty;
			}

			return s;
		}

		private String GetRecord(short smallestLength)
		{
			// This function is used to return the record to build based on length.
			//
			// If RecordToBuild is shorter than the requested length then
			// RecordToBuild will be padded up to smallestLength and returned.
			// Otherwise the RecordToBuild will just be returned in its current length.
			//
			// If you want to pad it up to the fixed record length, pass tFixedRecLen.
			// If you just want what you have returned pass 0.

			String s;
			s = String.Empty;

			// A 250-character build reaches the else branch and is returned unchanged.
			if (_recordToBuild.Length < smallestLength)
			{
				if (smallestLength > 0)
					s = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
				else
					s = _recordToBuild;
			}
			else
				s = _recordToBuild;
			return s;
		}
		#endregion

	}
}
