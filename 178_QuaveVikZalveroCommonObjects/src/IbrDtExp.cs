using System;
using System.Linq;

namespace QuaveVik.Zalvero.Common.Objects
{
	/// <summary>
	/// IBRDataExport Object
	/// </summary>
	[Serializable()]
	public class IbrDtExp : IDisposable, IZalveroCommonObject
	{
		#region Variables
		private bool _disposed = false;

		private bool _autoTrimFields = false;

		private string _recordToSplit;
		private short _nextStartField;
		private string _recordToBuild;

		/// <summary>
		/// The record is 151 characters. The ten widths add up to it, and Filler starts at 51 with
		/// width 100, so 51 + 100 = 151. A width change must be made in four places at once: this
		/// value, the setter limit, tFieldLength and the later start positions.
		/// </summary>
		private short _fixedRecordLength = 151;
		private int _fieldCount = 10;

		#endregion
		
		#region Record Fields
		private string _exportID = string.Empty;
		private string _oriNumber = string.Empty;
		private string _caseNumber = string.Empty;
		private string _exportDate = string.Empty;
		private string _exportTime = string.Empty;
		private string _exportType = string.Empty;
		private string _exportUserID = string.Empty;
		private string _manualExportYN = string.Empty;
		private string _transactionID = string.Empty;
		private string _filler = string.Empty;

		public bool AutoTrimFields
		{
			set
			{
				this._autoTrimFields = value;

				// This round trip stores every field again through its setter under the new mode,
				// so the flag has to be set first.
				this.tRecBuffer = this.tRecBuffer;
			}

			get
			{
				return this._autoTrimFields;
			}
		}
		#endregion

		#region Record Properties
		public string ExportID
		{
			get { return this._exportID; }
			set
			{
				// A value over four characters is cut without trimming, and a shorter one is
				// trimmed or padded to four by GetAutoTrimmedField. The other setters follow the
				// same rule with their own widths. A null value throws at value.Length.
				if (value.Length > 4)
				{
					this._exportID = value.Substring(0, 4);
				}
				else
				{
					this._exportID = this.GetAutoTrimmedField(value, 4);
				}
			}
		}

		public string OriNumber
		{
			get { return this._oriNumber; }
			set
			{
				if (value.Length > 9)
				{
					this._oriNumber = value.Substring(0, 9);
				}
				else
				{
					this._oriNumber = this.GetAutoTrimmedField(value, 9);
				}
			}
		}

		public string CaseNumber
		{
			get { return this._caseNumber; }
			set
			{
				if (value.Length > 12)
				{
					this._caseNumber = value.Substring(0, 12);
				}
				else
				{
					this._caseNumber = this.GetAutoTrimmedField(value, 12);
				}
			}
		}

		public string ExportDate
		{
			get { return this._exportDate; }
			set
			{
				if (value.Length > 8)
				{
					this._exportDate = value.Substring(0, 8);
				}
				else
				{
					this._exportDate = this.GetAutoTrimmedField(value, 8);
				}
			}
		}

		public string ExportTime
		{
			get { return this._exportTime; }
			set
			{
				if (value.Length > 4)
				{
					this._exportTime = value.Substring(0, 4);
				}
				else
				{
					this._exportTime = this.GetAutoTrimmedField(value, 4);
				}
			}
		}

		public string ExportType
		{
			get { return this._exportType; }
			set
			{
				if (value.Length > 2)
				{
					this._exportType = value.Substring(0, 2);
				}
				else
				{
					this._exportType = this.GetAutoTrimmedField(value, 2);
				}
			}
		}

		public string ExportUserID
		{
			get { return this._exportUserID; }
			set
			{
				if (value.Length > 7)
				{
					this._exportUserID = value.Substring(0, 7);
				}
				else
				{
					this._exportUserID = this.GetAutoTrimmedField(value, 7);
				}
			}
		}

		public string ManualExportYN
		{
			get { return this._manualExportYN; }
			set
			{
				if (value.Length > 1)
				{
					this._manualExportYN = value.Substring(0, 1);
				}
				else
				{
					this._manualExportYN = this.GetAutoTrimmedField(value, 1);
				}
			}
		}

		public string TransactionID
		{
			get { return this._transactionID; }
			set
			{
				if (value.Length > 4)
				{
					this._transactionID = value.Substring(0, 4);
				}
				else
				{
					this._transactionID = this.GetAutoTrimmedField(value, 4);
				}
			}
		}

		public string Filler
		{
			get { return this._filler; }
			set
			{
				if (value.Length > 100)
				{
					this._filler = value.Substring(0, 100);
				}
				else
				{
					this._filler = this.GetAutoTrimmedField(value, 100);
				}
			}
		}
		#endregion

		/// <summary>
		/// Constructor
		/// </summary>
		public IbrDtExp()
		{
		}

		/// <summary>
		/// Dispose
		/// </summary>
		public void Dispose()
		{
			this.Dispose(true);
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// Dispose
		/// </summary>
		private void Dispose(bool disposing)
		{
			if(!this._disposed)
			{
				this._disposed = true;
			} // end if
		}

		#region Public Implementation
		public int tFieldCount
		{
			get { return _fieldCount; }
		}

		public string tFieldName(short fieldNumber)
		{
			string xRet = string.Empty;
			switch (fieldNumber)
			{
				case 0:
					return "ExportID";
				case 1:
					return "OriNumber";
				case 2:
					return "CaseNumber";
				case 3:
					return "ExportDate";
				case 4:
					return "ExportTime";
				case 5:
					return "ExportType";
				case 6:
					return "ExportUserID";
				case 7:
					return "ManualExportYN";
				case 8:
					return "TransactionID";
				case 9:
					return "Filler";
			} // end switch

			return xRet;
		} // end tFieldName

		/// <summary> 
		/// Returns the field number for the specified field name, or -1 if it is unknown.
		/// </summary>
		public short tFieldByName(string fieldName)
		{
			switch (fieldName)
			{
				case "ExportID":
					{
						return 0;
					} // end case

				case "OriNumber":
					{
						return 1;
					} // end case

				case "CaseNumber":
					{
						return 2;
					} // end case

				case "ExportDate":
					{
						return 3;
					} // end case

				case "ExportTime":
					{
						return 4;
					} // end case

				case "ExportType":
					{
						return 5;
					} // end case

				case "ExportUserID":
					{
						return 6;
					} // end case

				case "ManualExportYN":
					{
						return 7;
					} // end case

				case "TransactionID":
					{
						return 8;
					} // end case

				case "Filler":
					{
						return 9;
					} // end case

			} // end switch

			return - 1;
		} // end tFieldByName

		/// <summary>
		/// These are 0-based offsets, each being the previous start plus the previous length
		/// (CaseNumber: 4 + 9 = 13). Parsing walks by length alone, so this table must be kept in
		/// step by hand.
		/// </summary>
		public short tFieldStartPosition(short fieldNumber)
		{
			short xRet = 0;
			switch (fieldNumber)
			{
				case 0:
					xRet = 0;
                    break;
				case 1:
					xRet = 4;
                    break;
				case 2:
					xRet = 13;
                    break;
				case 3:
					xRet = 25;
                    break;
				case 4:
					xRet = 33;
                    break;
				case 5:
					xRet = 37;
                    break;
				case 6:
					xRet = 39;
                    break;
				case 7:
					xRet = 46;
                    break;
				case 8:
					xRet = 47;
                    break;
				case 9:
					xRet = 51;
                    break;
			}

			return xRet;
		} // end tFieldStartPosition

		public short tFieldLength(short fieldNumber)
		{
			short xRet = 0;
			switch (fieldNumber)
			{
				case 0:
					xRet = 4;
                    break;
				case 1:
					xRet = 9;
                    break;
				case 2:
					xRet = 12;
                    break;
				case 3:
					xRet = 8;
                    break;
				case 4:
					xRet = 4;
                    break;
				case 5:
					xRet = 2;
                    break;
				case 6:
					xRet = 7;
                    break;
				case 7:
					xRet = 1;
                    break;
				case 8:
					xRet = 4;
                    break;
				case 9:
					xRet = 100;
                    break;
			}

			return xRet;
		} // end tFieldLength

		public string tGetFieldValue(short fieldNumber)
		{
			string xRet = string.Empty;
			switch (fieldNumber)
			{
				case 0:
					return ExportID;
				case 1:
					return OriNumber;
				case 2:
					return CaseNumber;
				case 3:
					return ExportDate;
				case 4:
					return ExportTime;
				case 5:
					return ExportType;
				case 6:
					return ExportUserID;
				case 7:
					return ManualExportYN;
				case 8:
					return TransactionID;
				case 9:
					return Filler;
			}

			return xRet;
		} // end tGetFieldValue

		public void tSetFieldValue(short fieldNumber, string fieldValue)
		{
			switch (fieldNumber)
			{
				case 0:
					ExportID = fieldValue;
					break;
				case 1:
					OriNumber = fieldValue;
					break;
				case 2:
					CaseNumber = fieldValue;
					break;
				case 3:
					ExportDate = fieldValue;
					break;
				case 4:
					ExportTime = fieldValue;
					break;
				case 5:
					ExportType = fieldValue;
					break;
				case 6:
					ExportUserID = fieldValue;
					break;
				case 7:
					ManualExportYN = fieldValue;
					break;
				case 8:
					TransactionID = fieldValue;
					break;
				case 9:
					Filler = fieldValue;
					break;
			}
		} // end tSetFieldValue

		/// <summary>
		/// Clearing through the setters leaves each field as spaces of its width, or empty when
		/// AutoTrimFields is on.
		/// </summary>
		public void tClearRec()
		{
			for(short index = 0; index <= this.tFieldCount - 1; index++)
			{
				this.tSetFieldValue(index, string.Empty);
			}
		} // end tClearRec

		public void tClone(object sourceRecObj)
		{
			// A null source, another type, or any failure clears every field by parsing an empty
			// string.
			try
			{
				if(sourceRecObj != null)
				{
					// Types are matched by simple Name. A same-named type elsewhere passes, but
					// reading this type's property from it throws, and the catch clears the
					// record.
					if(sourceRecObj.GetType().Name == this.GetType().Name)
					{
						tRecBuffer = (string)this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
					}
					else
					{
						tRecBuffer = string.Empty;
					}
				}
				else
				{
					tRecBuffer = string.Empty;
				}
			}
			catch
			{
				tRecBuffer = string.Empty;
			}
		}
		#endregion

		#region Format Support
		private string GetAutoTrimmedField(string fieldValue, short fieldLength)
		{
			if (this._autoTrimFields)
			{
				return fieldValue.Trim();
			}
			else
			{
				return fieldValue.PadRight(fieldLength);
			}
		}

		private void PrepAddToRecord()
		{
			this._recordToBuild = string.Empty;
		}

		private void AddToRecord(string field, short fieldLength)
		{
			if (fieldLength > 0)
			{
				this._recordToBuild += field.PadRight(fieldLength);
			}
			else
			{
				this._recordToBuild += field;
			}
		}

		private void PrepGetField(string entireRecord)
		{
			this._recordToSplit = entireRecord;
			this._nextStartField = 1;
		}

		/// <summary> 
		/// Attempt to pull the next segment from the 'record to split'.
		/// This procedure relies on the PrepGetField procedure to be called 
		/// prior to calling this procedure.
		///	If the fieldLength is passed as -1, then the rest of the record 
		///	is returned (Var Portion).
		/// If there is an error encountered during execution, an empty
		///	string is returned and no further fields are read.
		/// </summary>
		private string GetField(short fieldLength)
		{
			string xResult = string.Empty;

			try
			{
				// Check for initialization
				if (this._nextStartField > 0)
				{
					// If the record ends inside the field, Substring throws, and this field and
					// every later one come back empty. Example: a 140-character record reads up to
					// TransactionID, which ends at 51, and leaves Filler empty.
					if (fieldLength > 0)
					{
						// Get the next field segment
						xResult = this._recordToSplit.Substring((this._nextStartField - 1), fieldLength);
						this._nextStartField = (short)(this._nextStartField + fieldLength);
						// Check for end of record reached
						if (this._nextStartField > this._recordToSplit.Length)
						{
							this._nextStartField = -1;
						}
					}
					else
					{
						// Get the rest of record (Var Portion)
						xResult = this._recordToSplit.Substring((this._nextStartField - 1));
						this._nextStartField = -1;
					}
				}
			}
			catch
			{
				this._nextStartField = -1;
				return string.Empty;
			}

			return xResult;

		}

		/// <summary> 
		/// Returns the entire record.  It pads the record out
		/// with spaces incase it does not contain an entire 
		/// records worth of spaces.
		/// If a smaller length is desired it can be specified
		/// as the smallestLength (to not pad the return to the 
		/// total record length).
		/// </summary>
		private string GetRecord(short smallestLength)
		{
			string xResult = string.Empty;
				
			// This pads only and never cuts. The getter already pads all ten fields, so the build
			// is 151 characters.
			if (this._recordToBuild.Length < smallestLength)
			{
				if (smallestLength > 0)
				{
					xResult = this._recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
				}
				else
				{
					xResult = this._recordToBuild;
				}
			}
			else
			{
				xResult = this._recordToBuild;
			}

			return xResult;
		}

		/// <summary> 
		/// tRecBuffer returns the entire record. Use this
		/// property to read or write the object to/from the database.
		/// </summary>
		public string tRecBuffer
		{
			set 
			{
				// Set the object fields from the supplied string.
				this.PrepGetField(value);

				// Fields must be read in number order since the cursor only moves forward. With
				// AutoTrimFields on, each parsed value is stored trimmed.
				for (short fieldNum = 0; fieldNum <= tFieldCount - 1; fieldNum++)
				{
					if (tFieldName(fieldNum) != "VarPortion")
					{
						this.tSetFieldValue(fieldNum, this.GetField(tFieldLength(fieldNum)));
					}
					else if (this.tFieldName(fieldNum) == "VarPortion")
					{
						this.tSetFieldValue(fieldNum, this.GetField(-1));
					}
				}
			}

			get 
			{ 
				// Get the object fields and return them as a string.

				string sText = string.Empty;

				this.PrepAddToRecord();

				for (short fieldNum = 0; fieldNum <= tFieldCount - 1; fieldNum++)
				{
					// Padding each value to its width keeps trimmed fields at their fixed offsets.
					if (tFieldName(fieldNum) != "VarPortion")
					{
						this.AddToRecord(this.tGetFieldValue(fieldNum).PadRight(tFieldLength(fieldNum)), -1);
					}
					else if (tFieldName(fieldNum) == "VarPortion")
					{
						this.AddToRecord(this.tGetFieldValue(fieldNum), -1);
					}
				}

				return GetRecord(this.tFixedRecLen);
			}
		} // end tRecBuffer

		public short tFixedRecLen
		{
			get
			{
				return _fixedRecordLength;
			}
		}
		#endregion
	}
}
