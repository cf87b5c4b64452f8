/*
 * Maps a 272-character fixed-width text record onto twenty-three string properties and back. Field
 * numbers 0-22 tie each property to a name, width and offset through parallel switch methods.
 * tRecBuffer uses them in order: its getter concatenates the padded values, and its setter slices
 * the string field by field with a 1-based cursor. Every property setter caps input at its width,
 * then trims or pads it according to AutoTrimFields, so stored values never exceed their slot.
 * Changing a width means editing the property, tFieldLength, later tFieldStartPosition values and
 * _fixedRecordLength together.
 */
using System;
using System.Reflection;
namespace QuaveVik.Zalvero.Common.Objects
{
	[Serializable()]
	public class Comisary : IDisposable, IZalveroCommonObject
	{
		#region Constructors

		public Comisary()
		{
		}

		#endregion

		#region IDisposable Members

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// Sets the flag once; later calls find it set and do nothing more.
		/// </summary>
		private void Dispose(bool disposing)
		{
			if (!_disposed)
			{
				_disposed = true;
			}
		}
		#endregion

		#region Properties

		private bool _disposed;
				  /// <summary>
				  /// False by default, so setters store values padded to full width, e.g. Troop "7"
				  /// is kept as "7  ".
				  /// </summary>
				  private bool _autoTrimFields;

		/// <summary>
		/// Shared working state between the tRecBuffer getter and setter. Building resets
		/// _recordToBuild, and parsing resets _recordToSplit and sets _nextStartField to 1. Neither
		/// pass depends on leftovers from the other.
		/// </summary>
		private string _recordToSplit;
		private short _nextStartField;
		private string _recordToBuild;

		public bool AutoTrimFields
		{
			get
			{
				return this._autoTrimFields;
			}
			set
			{
				// Rebuilding and re-parsing the record pushes every stored value back through its
				// setter. After turning the flag on, Troop "7  " becomes "7"; after turning it
				// off, Comments "OK" becomes "OK" plus 58 spaces.
				this._autoTrimFields = value;
				this.tRecBuffer = this.tRecBuffer; // To do record length checking and pad if needed.
			}
		}

		// Meta Data
		private short _fixedRecordLength = 272;
		/// <summary>
		/// Must equal the 23 cases (0-22) in each lookup switch, since tRecBuffer and tClearRec
		/// loop up to this count.
		/// </summary>
		private int _fieldCount = 23;

		public int tFieldCount
		{
			get { return this._fieldCount; }
		}

		/// <summary>
		/// 272 is the total of all 23 widths, from ComNum's 4 through Filler's 42; Filler's offset
		/// 230 plus 42 gives 272.
		/// </summary>
		public short tFixedRecLen
		{
			get { return this._fixedRecordLength; }
		}

		public string tRecBuffer
		{
			get
			{
				// Starts from an empty build on every read. For example, ComNum "12" becomes "12
				// " at offsets 0-3 and SSN follows at offset 4. Because each setter caps its value
				// at the width, padding alone places every field at its offset.
				ClsObjRecordPrepAddToRecord();
				for (short iFldCtr = 0; iFldCtr < tFieldCount; iFldCtr++)
				{
					if (tFieldName(iFldCtr) != "VarPortion")
					{
						AddToRecord(tGetFieldValue(iFldCtr).PadRight(tFieldLength(iFldCtr)), -1);
					}
					else if (tFieldName(iFldCtr) == "VarPortion")
					{
						AddToRecord(tGetFieldValue(iFldCtr), -1);
					}
				}
				// Shorter builds get trailing spaces up to 272, while a build of 272 or more is
				// passed back untouched.
				return ClsObjRecordGetRecord(tFixedRecLen);
			}
			set
			{
				// Fields are consumed in number order, so Comments takes 1-based positions 34-93
				// and Transaction takes 122-181. With a 200-character input, fields 0-15 are
				// filled (PropNum ends at 186). JailNum would need 187-206, so its Substring
				// fails, and JailNum and every later field get empty values.
				ClsObjRecordPrepGetField(value);
				for (short iFldCtr = 0; iFldCtr < tFieldCount; iFldCtr++)
				{
					if (tFieldName(iFldCtr) != "VarPortion")
					{
						tSetFieldValue(iFldCtr, ClsObjRecordGetField(tFieldLength(iFldCtr)));
					}
					else if (tFieldName(iFldCtr) == "VarPortion")
					{
						tSetFieldValue(iFldCtr, ClsObjRecordGetField(-1));
					}
				}
			}
		}

		// Field Specific Code
		private string _comNum = string.Empty;

		public string ComNum
		{
			get { return this._comNum; }
			set
			{
				// Over-long input keeps only its first 4 characters, untrimmed; shorter or equal
				// input is trimmed or padded by GetAutoTrimmedField. A null value throws at
				// value.Length.
				if (value.Length > 4)
				{
					this._comNum = value.Substring(0,4);
				}
				else
				{
					this._comNum = this.GetAutoTrimmedField(value, 4);
				}
			}
		}

		private string _sSN = string.Empty;

		public string SSN
		{
			get { return this._sSN; }
			set
			{
				// Eleven characters wide. A 12-character input such as "ABCDEFGHIJKL" is stored as
				// "ABCDEFGHIJK".
				if (value.Length > 11)
				{
					this._sSN = value.Substring(0,11);
				}
				else
				{
					this._sSN = this.GetAutoTrimmedField(value, 11);
				}
			}
		}

		private string _troop = string.Empty;

		public string Troop
		{
			get { return this._troop; }
			set
			{
				if (value.Length > 3)
				{
					this._troop = value.Substring(0,3);
				}
				else
				{
					this._troop = this.GetAutoTrimmedField(value, 3);
				}
			}
		}

		private string _barracks = string.Empty;

		public string Barracks
		{
			get { return this._barracks; }
			set
			{
				if (value.Length > 3)
				{
					this._barracks = value.Substring(0,3);
				}
				else
				{
					this._barracks = this.GetAutoTrimmedField(value, 3);
				}
			}
		}

		private string _transactionDate = string.Empty;

		public string TransactionDate
		{
			get { return this._transactionDate; }
			set
			{
				if (value.Length > 8)
				{
					this._transactionDate = value.Substring(0,8);
				}
				else
				{
					this._transactionDate = this.GetAutoTrimmedField(value, 8);
				}
			}
		}

		private string _transactionTime = string.Empty;

		public string TransactionTime
		{
			get { return this._transactionTime; }
			set
			{
				if (value.Length > 4)
				{
					this._transactionTime = value.Substring(0,4);
				}
				else
				{
					this._transactionTime = this.GetAutoTrimmedField(value, 4);
				}
			}
		}

		private string _comments = string.Empty;

		public string Comments
		{
			get { return this._comments; }
			set
			{
				// A value of 61 or more characters is cut to 60 even when AutoTrimFields is on, so
				// a cut value can keep leading or embedded spaces.
				if (value.Length > 60)
				{
					this._comments = value.Substring(0,60);
				}
				else
				{
					this._comments = this.GetAutoTrimmedField(value, 60);
				}
			}
		}

		private string _modifiedID = string.Empty;

		public string ModifiedID
		{
			get { return this._modifiedID; }
			set
			{
				if (value.Length > 7)
				{
					this._modifiedID = value.Substring(0,7);
				}
				else
				{
					this._modifiedID = this.GetAutoTrimmedField(value, 7);
				}
			}
		}

		private string _modifiedDate = string.Empty;

		public string ModifiedDate
		{
			get { return this._modifiedDate; }
			set
			{
				if (value.Length > 8)
				{
					this._modifiedDate = value.Substring(0,8);
				}
				else
				{
					this._modifiedDate = this.GetAutoTrimmedField(value, 8);
				}
			}
		}

		private string _transactionType = string.Empty;

		public string TransactionType
		{
			get { return this._transactionType; }
			set
			{
				if (value.Length > 1)
				{
					this._transactionType = value.Substring(0,1);
				}
				else
				{
					this._transactionType = this.GetAutoTrimmedField(value, 1);
				}
			}
		}

		private string _totalRecY = string.Empty;

		public string TotalRecY
		{
			get { return this._totalRecY; }
			set
			{
				if (value.Length > 1)
				{
					this._totalRecY = value.Substring(0,1);
				}
				else
				{
					this._totalRecY = this.GetAutoTrimmedField(value, 1);
				}
			}
		}

		private string _inCustodyTotalRecY = string.Empty;

		public string InCustodyTotalRecY
		{
			get { return this._inCustodyTotalRecY; }
			set
			{
				if (value.Length > 1)
				{
					this._inCustodyTotalRecY = value.Substring(0,1);
				}
				else
				{
					this._inCustodyTotalRecY = this.GetAutoTrimmedField(value, 1);
				}
			}
		}

		private string _amount = string.Empty;

		public string Amount
		{
			get { return this._amount; }
			set
			{
				// Held as up to 10 characters of text; nothing in this class parses or checks it
				// as a number.
				if (value.Length > 10)
				{
					this._amount = value.Substring(0,10);
				}
				else
				{
					this._amount = this.GetAutoTrimmedField(value, 10);
				}
			}
		}

		private string _transaction = string.Empty;

		public string Transaction
		{
			get { return this._transaction; }
			set
			{
				if (value.Length > 60)
				{
					this._transaction = value.Substring(0,60);
				}
				else
				{
					this._transaction = this.GetAutoTrimmedField(value, 60);
				}
			}
		}

		private string _updateFromPropHistYN = string.Empty;

		public string UpdateFromPropHistYN
		{
			get { return this._updateFromPropHistYN; }
			set
			{
				if (value.Length > 1)
				{
					this._updateFromPropHistYN = value.Substring(0,1);
				}
				else
				{
					this._updateFromPropHistYN = this.GetAutoTrimmedField(value, 1);
				}
			}
		}

		private string _propNum = string.Empty;

		public string PropNum
		{
			get { return this._propNum; }
			set
			{
				if (value.Length > 4)
				{
					this._propNum = value.Substring(0,4);
				}
				else
				{
					this._propNum = this.GetAutoTrimmedField(value, 4);
				}
			}
		}

		private string _jailNum = string.Empty;

		public string JailNum
		{
			get { return this._jailNum; }
			set
			{
				// Twenty characters at offsets 186-205. It is the first field left empty when an
				// input stops anywhere inside that range.
				if (value.Length > 20)
				{
					this._jailNum = value.Substring(0,20);
				}
				else
				{
					this._jailNum = this.GetAutoTrimmedField(value, 20);
				}
			}
		}

		private string _checkNotClearedYN = string.Empty;

		public string CheckNotClearedYN
		{
			get { return this._checkNotClearedYN; }
			set
			{
				if (value.Length > 1)
				{
					this._checkNotClearedYN = value.Substring(0,1);
				}
				else
				{
					this._checkNotClearedYN = this.GetAutoTrimmedField(value, 1);
				}
			}
		}

		private string _createdDate = string.Empty;

		public string CreatedDate
		{
			get { return this._createdDate; }
			set
			{
				if (value.Length > 8)
				{
					this._createdDate = value.Substring(0,8);
				}
				else
				{
					this._createdDate = this.GetAutoTrimmedField(value, 8);
				}
			}
		}

		private string _createdTime = string.Empty;

		public string CreatedTime
		{
			get { return this._createdTime; }
			set
			{
				if (value.Length > 4)
				{
					this._createdTime = value.Substring(0,4);
				}
				else
				{
					this._createdTime = this.GetAutoTrimmedField(value, 4);
				}
			}
		}

		private string _createdID = string.Empty;

		public string CreatedID
		{
			get { return this._createdID; }
			set
			{
				if (value.Length > 7)
				{
					this._createdID = value.Substring(0,7);
				}
				else
				{
					this._createdID = this.GetAutoTrimmedField(value, 7);
				}
			}
		}

		private string _modifiedTime = string.Empty;

		public string ModifiedTime
		{
			get { return this._modifiedTime; }
			set
			{
				if (value.Length > 4)
				{
					this._modifiedTime = value.Substring(0,4);
				}
				else
				{
					this._modifiedTime = this.GetAutoTrimmedField(value, 4);
				}
			}
		}

		private string _filler = string.Empty;

		public string Filler
		{
			get { return this._filler; }
			set
			{
				// The final 42-character slot, offsets 230-271; any input shorter than 272 leaves
				// it empty.
				if (value.Length > 42)
				{
					this._filler = value.Substring(0,42);
				}
				else
				{
					this._filler = this.GetAutoTrimmedField(value, 42);
				}
			}
		}
		#endregion

		#region Methods
		public string tFieldName(short fieldNumber)
		{
			// The case order is the record order. ModifiedID and ModifiedDate sit at 7-8 while
			// ModifiedTime is at 21, so the slots are not grouped by name.
			switch (fieldNumber)
			{
				case 0:
					return "ComNum";
				case 1:
					return "SSN";
				case 2:
					return "Troop";
				case 3:
					return "Barracks";
				case 4:
					return "TransactionDate";
				case 5:
					return "TransactionTime";
				case 6:
					return "Comments";
				case 7:
					return "ModifiedID";
				case 8:
					return "ModifiedDate";
				case 9:
					return "TransactionType";
				case 10:
					return "TotalRecY";
				case 11:
					return "InCustodyTotalRecY";
				case 12:
					return "Amount";
				case 13:
					return "Transaction";
				case 14:
					return "UpdateFromPropHistYN";
				case 15:
					return "PropNum";
				case 16:
					return "JailNum";
				case 17:
					return "CheckNotClearedYN";
				case 18:
					return "CreatedDate";
				case 19:
					return "CreatedTime";
				case 20:
					return "CreatedID";
				case 21:
					return "ModifiedTime";
				case 22:
					return "Filler";
				default:
					return string.Empty;
			}
		}

		public short tFieldByName(string fieldName)
		{
			// Only exact, case-sensitive names match; anything else returns -1.
			switch (fieldName)
			{
				case "ComNum":
					return 0;
				case "SSN":
					return 1;
				case "Troop":
					return 2;
				case "Barracks":
					return 3;
				case "TransactionDate":
					return 4;
				case "TransactionTime":
					return 5;
				case "Comments":
					return 6;
				case "ModifiedID":
					return 7;
				case "ModifiedDate":
					return 8;
				case "TransactionType":
					return 9;
				case "TotalRecY":
					return 10;
				case "InCustodyTotalRecY":
					return 11;
				case "Amount":
					return 12;
				case "Transaction":
					return 13;
				case "UpdateFromPropHistYN":
					return 14;
				case "PropNum":
					return 15;
				case "JailNum":
					return 16;
				case "CheckNotClearedYN":
					return 17;
				case "CreatedDate":
					return 18;
				case "CreatedTime":
					return 19;
				case "CreatedID":
					return 20;
				case "ModifiedTime":
					return 21;
				case "Filler":
					return 22;
				default:
					return -1;
			}
		}

		public short tFieldStartPosition(short fieldNumber)
		{
			// These are zero-based offsets built as running sums of the widths: Transaction at 121
			// is Amount's 111 plus 10, and JailNum at 186 is PropNum's 182 plus 4. An unknown
			// number returns 0, which cannot be told apart from ComNum.
			switch (fieldNumber)
			{
				case 0:
					return 0;
				case 1:
					return 4;
				case 2:
					return 15;
				case 3:
					return 18;
				case 4:
					return 21;
				case 5:
					return 29;
				case 6:
					return 33;
				case 7:
					return 93;
				case 8:
					return 100;
				case 9:
					return 108;
				case 10:
					return 109;
				case 11:
					return 110;
				case 12:
					return 111;
				case 13:
					return 121;
				case 14:
					return 181;
				case 15:
					return 182;
				case 16:
					return 186;
				case 17:
					return 206;
				case 18:
					return 207;
				case 19:
					return 215;
				case 20:
					return 219;
				case 21:
					return 226;
				case 22:
					return 230;
				default:
					return 0;
			}
		}

		public short tFieldLength(short fieldNumber)
		{
			// An unknown number gives 0, and ClsObjRecordGetField reads a non-positive length as
			// "the rest of the record".
			switch (fieldNumber)
			{
				case 0:
					return 4;
				case 1:
					return 11;
				case 2:
					return 3;
				case 3:
					return 3;
				case 4:
					return 8;
				case 5:
					return 4;
				case 6:
					return 60;
				case 7:
					return 7;
				case 8:
					return 8;
				case 9:
					return 1;
				case 10:
					return 1;
				case 11:
					return 1;
				case 12:
					return 10;
				case 13:
					return 60;
				case 14:
					return 1;
				case 15:
					return 4;
				case 16:
					return 20;
				case 17:
					return 1;
				case 18:
					return 8;
				case 19:
					return 4;
				case 20:
					return 7;
				case 21:
					return 4;
				case 22:
					return 42;
				default:
					return 0;
			}
		}

		public string tGetFieldValue(short fieldNumber)
		{
			// Returns the stored value, which may be padded or trimmed; unknown numbers yield an
			// empty string.
			switch (fieldNumber)
			{
				case 0:
					return this.ComNum;
				case 1:
					return this.SSN;
				case 2:
					return this.Troop;
				case 3:
					return this.Barracks;
				case 4:
					return this.TransactionDate;
				case 5:
					return this.TransactionTime;
				case 6:
					return this.Comments;
				case 7:
					return this.ModifiedID;
				case 8:
					return this.ModifiedDate;
				case 9:
					return this.TransactionType;
				case 10:
					return this.TotalRecY;
				case 11:
					return this.InCustodyTotalRecY;
				case 12:
					return this.Amount;
				case 13:
					return this.Transaction;
				case 14:
					return this.UpdateFromPropHistYN;
				case 15:
					return this.PropNum;
				case 16:
					return this.JailNum;
				case 17:
					return this.CheckNotClearedYN;
				case 18:
					return this.CreatedDate;
				case 19:
					return this.CreatedTime;
				case 20:
					return this.CreatedID;
				case 21:
					return this.ModifiedTime;
				case 22:
					return this.Filler;
				default:
					return string.Empty;
			}
		}

		public void tSetFieldValue(short fieldNumber, string fieldValue)
		{
			// Any number outside 0-22 falls through every case and changes nothing.
			switch (fieldNumber)
			{
				case 0:
					this.ComNum = fieldValue;
					break;
				case 1:
					this.SSN = fieldValue;
					break;
				case 2:
					this.Troop = fieldValue;
					break;
				case 3:
					this.Barracks = fieldValue;
					break;
				case 4:
					this.TransactionDate = fieldValue;
					break;
				case 5:
					this.TransactionTime = fieldValue;
					break;
				case 6:
					this.Comments = fieldValue;
					break;
				case 7:
					this.ModifiedID = fieldValue;
					break;
				case 8:
					this.ModifiedDate = fieldValue;
					break;
				case 9:
					this.TransactionType = fieldValue;
					break;
				case 10:
					this.TotalRecY = fieldValue;
					break;
				case 11:
					this.InCustodyTotalRecY = fieldValue;
					break;
				case 12:
					this.Amount = fieldValue;
					break;
				case 13:
					this.Transaction = fieldValue;
					break;
				case 14:
					this.UpdateFromPropHistYN = fieldValue;
					break;
				case 15:
					this.PropNum = fieldValue;
					break;
				case 16:
					this.JailNum = fieldValue;
					break;
				case 17:
					this.CheckNotClearedYN = fieldValue;
					break;
				case 18:
					this.CreatedDate = fieldValue;
					break;
				case 19:
					this.CreatedTime = fieldValue;
					break;
				case 20:
					this.CreatedID = fieldValue;
					break;
				case 21:
					this.ModifiedTime = fieldValue;
					break;
				case 22:
					this.Filler = fieldValue;
					break;
			}
		}

		public void tClearRec()
		{
			// Each setter receives an empty string, so with AutoTrimFields off tRecBuffer then
			// returns 272 spaces; with it on, each field is an empty string.
			for (short iFldCtr = 0; iFldCtr < tFieldCount; iFldCtr++)
			{
				tSetFieldValue(iFldCtr, string.Empty);
			}
		}
		
		public void tClone(object sourceRecObj)
		{
			// Any failure while reading the source's tRecBuffer, such as a null source, a type
			// whose Name differs, or an exception during reflection, sends an empty string through
			// the setter. That resets every field just as tClearRec would.
			try
			{
				if (sourceRecObj != null)
				{
					if (sourceRecObj.GetType().Name == this.GetType().Name)
					{
						PropertyInfo pInfo = this.GetType().GetProperty("tRecBuffer");
						this.tRecBuffer = (string) pInfo.GetValue(sourceRecObj, null);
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
		#endregion
	
		#region MetaRecordSupportingMethods

		private string GetAutoTrimmedField(string fieldValue, short fieldLength)
		{
			// The caller has already capped the length, so PadRight here only adds trailing spaces
			// and never cuts. Trim strips whitespace from both ends.
			if (this._autoTrimFields)
			{
				return fieldValue.Trim();
			}
			else
			{
				return fieldValue.PadRight(fieldLength);
			}
		}

		private void ClsObjRecordPrepAddToRecord()
		{
			this._recordToBuild = string.Empty;
		}

		private void AddToRecord(string field, short fieldLength)
		{
			// tRecBuffer passes -1 and pads beforehand, so only the plain append branch runs from
			// there.
			if (fieldLength > 0)
			{
				this._recordToBuild += field.PadRight(fieldLength);
			}
			else
			{
				this._recordToBuild += field;
			}
		}

		private void ClsObjRecordPrepGetField(string entireRecord)
		{
			// Resetting the cursor to 1 makes each parse begin at the first character. Without it,
			// a cursor left at -1 by an earlier parse would make every field come back empty.
			this._recordToSplit = entireRecord;
			this._nextStartField = 1;
		}

		private string ClsObjRecordGetField(short fieldLength)
		{
			string isegment = string.Empty;
			try
			{
				// With a 272-character input, the Filler slice starts at position 231 and advances
				// the cursor to 273, past the end, so it becomes -1. The zero-or-negative length
				// branch takes everything from the cursor onward. Any Substring failure, from a
				// short or null record, sets -1 and yields an empty field.
				if (this._nextStartField > 0)
				{
					if (fieldLength > 0)
					{
						isegment = this._recordToSplit.Substring(this._nextStartField - 1, fieldLength);
						this._nextStartField += fieldLength;
						if (this._nextStartField > this._recordToSplit.Length)
						{
							this._nextStartField = -1;
						}
					}
					else
					{
						isegment = this._recordToSplit.Substring(this._nextStartField - 1);
						this._nextStartField = -1;
					}
				}
			}
			catch
			{
				this._nextStartField = -1;
				return string.Empty;
			}
			return isegment;
		}

		private string ClsObjRecordGetRecord(short smallestLength)
		{
			string tempString = string.Empty;
			// The padding branch runs only when the build is short and smallestLength is positive.
			// A build that already meets the length is returned without any cut.
			if (this._recordToBuild.Length < smallestLength)
			{
				if (smallestLength > 0)
				{
					tempString = this._recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
				}
				else
				{
					tempString = this._recordToBuild;
				}
			}
			else
			{
				tempString = this._recordToBuild;
			}
			return tempString;
		}
		#endregion
	}
}
