/*
 * Holds one 54-character fixed-width record of nine text fields about a subject and converts it to
 * and from a single string, using the same cutting, padding and cursor-based parsing as NCICodes.
 * Field numbers 0 to 8 fix the layout: NAM takes the first 30 characters and the eight short
 * fields follow. Property setters enforce each width, and tRecBuffer joins or splits the whole
 * record. The numbered lookup methods let callers read and write fields by index, and
 * AutoTrimFields chooses whether stored values keep their padding.
 */
using System;

namespace QuaveVik.Zalvero.Common.Objects
{
	[System.Serializable()]
	public class NcicWantedString : IDisposable, IZalveroCommonObject
	{
		public bool AutoTrimFields
		{
			get { return _autoTrimFields;}
			// Self-assignment reparses the record, so every field is stored again under the new
			// mode. A NAM of "ABC" becomes "ABC" followed by 27 spaces when trimming is turned
			// off.
			set { _autoTrimFields = value; tRecBuffer = tRecBuffer; }
		}

		public int tFieldCount { get { return _fieldCount; } }
		public short tFixedRecLen { get { return _fixedRecordLength; } }
		public string tRecBuffer
		{
			get
			{
				PrepAddToRecord();
				// Each value is padded to its width and appended in field order, giving
				// 30+1+1+8+2+3+3+3+3 = 54 characters.
				for (short x=0; x <= tFieldCount - 1; x++)
				{
					// var portion is not right justified...
					if (tFieldName(x) != "VarPortion")
					{
						AddToRecord(tGetFieldValue(x).PadRight(tFieldLength(x)), -1);
					}
					else if (tFieldName(x) == "VarPortion")
					{
						AddToRecord(tGetFieldValue(x), -1);
					}
				}
				return GetRecord(tFixedRecLen);
			}
			set
			{
				PrepGetField(value);
				// A string shorter than 54 leaves empty every field it cannot fully cover. With 35
				// characters, NAM, SEX and RAC take 32, DOB needs 8 more and fails, so DOB through
				// HAI are all set from empty strings. Characters past the 54th are ignored.
				for (short x=0; x <= tFieldCount - 1; x++)
				{
					// var portion is not right justified...
					if (tFieldName(x) != "VarPortion")
					{
						tSetFieldValue(x, GetField(tFieldLength(x)));
					}
					else if (tFieldName(x) == "VarPortion")
					{
						tSetFieldValue(x, GetField(-1));
					}
				}
			}
		}

		/// <summary>
		/// Equals HAI's start offset 51 plus its width 3.
		/// </summary>
		private short _fixedRecordLength = 54;
		private int _fieldCount = 9;

		private string _nAM = string.Empty;
		private string _sEX = string.Empty;
		private string _rAC = string.Empty;
		private string _dOB = string.Empty;
		private string _pOB = string.Empty;
		private string _hGT = string.Empty;
		private string _wGT = string.Empty;
		private string _eYE = string.Empty;
		private string _hAI = string.Empty;

		/// <summary>
		/// NAM - SUBJECT'S NAME
		/// </summary>
		public string NAM
		{
			get { return _nAM; }
			set
			{
				// A value longer than 30 is cut without trimming, even with AutoTrimFields on;
				// shorter values go through GetAutoTrimmedField. A null value throws on Length.
				if (value.Length > 30)
				{
					_nAM = value.Substring(0, 30);
				}
				else
				{
					_nAM = GetAutoTrimmedField(value, 30);
				}
			}
		}

		/// <summary>
		/// SEX - SEX OF SUBJECT
		/// </summary>
		public string SEX
		{
			get { return _sEX; }
			set
			{
				if (value.Length > 1)
				{
					_sEX = value.Substring(0, 1);
				}
				else
				{
					_sEX = GetAutoTrimmedField(value, 1);
				}
			}
		}

		/// <summary>
		/// RAC - RACE OF SUBJECT
		/// </summary>
		public string RAC
		{
			get { return _rAC; }
			set
			{
				if (value.Length > 1)
				{
					_rAC = value.Substring(0, 1);
				}
				else
				{
					_rAC = GetAutoTrimmedField(value, 1);
				}
			}
		}

		/// <summary>
		/// DOB - DATE OF BIRTH OF SUBJECT - YYYYMMDD
		/// </summary>
		public string DOB
		{
			get { return _dOB; }
			set
			{
				if (value.Length > 8)
				{
					_dOB = value.Substring(0, 8);
				}
				else
				{
					_dOB = GetAutoTrimmedField(value, 8);
				}
			}
		}

		/// <summary>
		/// POB - PLACE OF BIRTH OF SUBJECT (USPS ABBREVIATION FOR US STATES) 
		/// </summary>
		public string POB
		{
			get { return _pOB; }
			set
			{
				if (value.Length > 2)
				{
					_pOB = value.Substring(0, 2);
				}
				else
				{
					_pOB = GetAutoTrimmedField(value, 2);
				}
			}
		}

		/// <summary>
		/// HGT - SUBJECT HEIGHT
		/// </summary>
		public string HGT
		{
			get { return _hGT; }
			set
			{
				if (value.Length > 3)
				{
					_hGT = value.Substring(0, 3);
				}
				else
				{
					_hGT = GetAutoTrimmedField(value, 3);
				}
			}
		}

		/// <summary>
		/// WGT - WEIGHT OF SUBJECT
		/// </summary>
		public string WGT
		{
			get { return _wGT; }
			set
			{
				if (value.Length > 3)
				{
					_wGT = value.Substring(0, 3);
				}
				else
				{
					_wGT = GetAutoTrimmedField(value, 3);
				}
			}
		}

		/// <summary>
		/// EYE - EYE COLOR OF SUBJECT
		/// </summary>
		public string EYE
		{
			get { return _eYE; }
			set
			{
				if (value.Length > 3)
				{
					_eYE = value.Substring(0, 3);
				}
				else
				{
					_eYE = GetAutoTrimmedField(value, 3);
				}
			}
		}

		/// <summary>
		/// HAI - HAIR COLOR OF SUBJECT
		/// </summary>
		public string HAI
		{
			get { return _hAI; }
			set
			{
				if (value.Length > 3)
				{
					_hAI = value.Substring(0, 3);
				}
				else
				{
					_hAI = GetAutoTrimmedField(value, 3);
				}
			}
		}

		public NcicWantedString()
		{
		}
		private bool _disposed;
		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}
		/// <summary>
		/// Only flips the flag; nothing else is cleared or released.
		/// </summary>
		private void Dispose(bool disposing)
		{
			if (!_disposed)
			{
				_disposed = true;
			}
		}

		/// <summary>
		/// Index-to-name map for fields 0 to 8 and the inverse of tFieldByName; an unknown number
		/// gives an empty string, and an unknown name gives -1.
		/// </summary>
		public string tFieldName(short fieldNumber)
		{
			switch(fieldNumber)
			{
				case 0: return "NAM";
				case 1: return "SEX";
				case 2: return "RAC";
				case 3: return "DOB";
				case 4: return "POB";
				case 5: return "HGT";
				case 6: return "WGT";
				case 7: return "EYE";
				case 8: return "HAI"; }
			return string.Empty;
		}
		public short tFieldByName(string fieldName)
		{
			switch(fieldName)
			{
				case "NAM": return 0;
				case "SEX": return 1;
				case "RAC": return 2;
				case "DOB": return 3;
				case "POB": return 4;
				case "HGT": return 5;
				case "WGT": return 6;
				case "EYE": return 7;
				case "HAI": return 8; }
			return -1;
		}
		/// <summary>
		/// Zero-based offsets, each the sum of the earlier widths, so DOB starts at 30+1+1 = 32. An
		/// unknown number returns 0, which cannot be told apart from NAM.
		/// </summary>
		public short tFieldStartPosition(short fieldNumber)
		{
			switch(fieldNumber)
			{
				case 0: return 0;
				case 1: return 30;
				case 2: return 31;
				case 3: return 32;
				case 4: return 40;
				case 5: return 42;
				case 6: return 45;
				case 7: return 48;
				case 8: return 51; }
			return 0;
		}
		public short tFieldLength (short fieldNumber)
		{
			switch(fieldNumber)
			{
				case 0: return 30;
				case 1: return 1;
				case 2: return 1;
				case 3: return 8;
				case 4: return 2;
				case 5: return 3;
				case 6: return 3;
				case 7: return 3;
				case 8: return 3; }
			return 0;
		}
		public string tGetFieldValue(short fieldNumber)
		{
			switch(fieldNumber)
			{
				case 0 : return NAM;
				case 1 : return SEX;
				case 2 : return RAC;
				case 3 : return DOB;
				case 4 : return POB;
				case 5 : return HGT;
				case 6 : return WGT;
				case 7 : return EYE;
				case 8 : return HAI; }
			return string.Empty;
		}
		/// <summary>
		/// Assignments go through the property setters so the width limits hold; out-of-range
		/// numbers do nothing.
		/// </summary>
		public void tSetFieldValue(short fieldNumber, string fieldValue)
		{
				switch(fieldNumber)
			{
				case 0 : NAM = fieldValue; break;
				case 1 : SEX = fieldValue; break;
				case 2 : RAC = fieldValue; break;
				case 3 : DOB = fieldValue; break;
				case 4 : POB = fieldValue; break;
				case 5 : HGT = fieldValue; break;
				case 6 : WGT = fieldValue; break;
				case 7 : EYE = fieldValue; break;
				case 8 : HAI = fieldValue; break; }
		}

		/// <summary>
		/// Each field is set from an empty string, so it holds either spaces or nothing depending
		/// on AutoTrimFields; the built record is 54 spaces either way.
		/// </summary>
		public void tClearRec()
		{
			short x;
			for (x=0; x <= tFieldCount - 1; x++)
			{
				tSetFieldValue(x, string.Empty);
			}
		}

		/// <summary>
		/// Transfers data as the source's record string and reparses it here. Only the simple type
		/// name is compared, and a null source, a mismatched name or any reflection failure leaves
		/// this record cleared.
		/// </summary>
		public void tClone(object sourceRecObj)
		{
			try
			{
				if (sourceRecObj != null)
				{
					if (sourceRecObj.GetType().Name == this.GetType().Name)
					{
						tRecBuffer = (string)this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
						return;
					}
				}
			}
			catch { }
			tRecBuffer = string.Empty;
		}

		private bool _autoTrimFields = false;
		private string _recordToSplit = string.Empty;
		/// <summary>
		/// The 1-based read position for GetField; -1 marks a finished or failed parse.
		/// </summary>
		private short _nextStartField = -1;
		private string _recordToBuild = string.Empty;

		/// <summary>
		/// Trimming strips both ends; otherwise the value is padded to the width.
		/// </summary>
		private string GetAutoTrimmedField(string fieldValue, short fieldLength)
		{
			if(_autoTrimFields)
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
				_recordToBuild = _recordToBuild + field.PadRight(fieldLength);
			}
			else
			{
				_recordToBuild = _recordToBuild + field;
			}
		}

		private void PrepGetField(string entireRecord)
		{
			_recordToSplit = entireRecord;
			_nextStartField = 1;
		}
		/// <summary>
		/// Slices fieldLength characters from the cursor and advances it, or takes the remainder
		/// when the length is not positive. Any Substring failure, including one on a null record,
		/// is caught and yields an empty field with the cursor at -1, so every later read is empty
		/// too.
		/// </summary>
		private string GetField(short fieldLength)
		{
			string tempField = string.Empty;
			try
			{
				if (_nextStartField > 0)
				{
					if (fieldLength > 0)
					{
						tempField = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
						_nextStartField = (short)(_nextStartField + fieldLength);
						if (_nextStartField > _recordToSplit.Length)
						{
							_nextStartField = -1;
						}
					}
					else
					{
						tempField = _recordToSplit.Substring(_nextStartField - 1);
						_nextStartField = -1;
					}						
				}
			}
			catch
			{
				_nextStartField = -1;
				return string.Empty;
			}
			return tempField;
		}
		/// <summary>
		/// Pads short output to smallestLength but never shortens longer output.
		/// </summary>
		private string GetRecord(short smallestLength)
		{
			string recToReturn = string.Empty;
			if (_recordToBuild.Length < smallestLength)
			{
				if (smallestLength > 0)
				{
					recToReturn = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
				}
				else
				{
					recToReturn = _recordToBuild;
				}
			}
			else
			{
				recToReturn = _recordToBuild;
			}
			return recToReturn;
		}
	}
}
