/*
 * Holds one fixed-width record of nineteen padded text fields plus a free-length tail, and
 * converts it to and from a single string. Field names, widths and zero-based start positions sit
 * in parallel switch tables indexed 0 to 19. The tRecBuffer getter and setter walk these tables in
 * order: the getter pads each value to its width and joins them, and the setter cuts the string
 * back into fields with a moving cursor. Each property setter truncates or pads, or trims when
 * AutoTrimFields is on, so the fixed part built by the getter always totals 197 characters. tClone
 * and AutoTrimFields both work by a round trip through tRecBuffer.
 */
using System;
using System.Data;

namespace QuaveVik.Zalvero.Common.Objects
{
	[Serializable()]
	public class AcOhTruk : IDisposable, IZalveroCommonObject
	{
		# region Private Properties

		private bool _disposed;
		/// <summary>
		/// When true, the field setters store values trimmed of surrounding whitespace; when false,
		/// they store them space-padded to full width.
		/// </summary>
		private bool _autoTrimFields;

		/// <summary>
		/// Sum of the nineteen fixed widths (20+3+30+10+50+7+6+10+2+4+12+4+1+2+1+1+1+1+32 = 197);
		/// also VarPortion's start and the minimum length GetRecord pads to.
		/// </summary>
		private short _fixedRecordLength = 197;
		/// <summary>
		/// Includes VarPortion, so the build and parse loops run over indexes 0 to 19.
		/// </summary>
		private int _fieldCount = 20;

		/// <summary>
		/// String being cut up by the tRecBuffer setter, together with the 1-based position of the
		/// next field to read, which becomes -1 once the string is used up or a read fails.
		/// </summary>
		private string _recordToSplit;
		private short _nextStartField;
		/// <summary>
		/// Accumulates the output of the tRecBuffer getter between PrepAddToRecord and GetRecord.
		/// </summary>
		private string _recordToBuild;

		/// <summary>
		/// Backing fields start empty, not padded, until something is assigned through a property
		/// or tRecBuffer.
		/// </summary>
		private string _caseNumber = string.Empty;
		private string _unitNumber = string.Empty;
		private string _companyName = string.Empty;
		private string _companyPhone = string.Empty;
		private string _companyAddress = string.Empty;
		private string _uSDOT = string.Empty;
		private string _iCCMC = string.Empty;
		private string _pUCO = string.Empty;
		private string _trailerLPState = string.Empty;
		private string _trailorLPYear = string.Empty;
		private string _trailorLPNum = string.Empty;
		private string _placardNum = string.Empty;
		private string _diamondNum = string.Empty;
		private string _cargoBodyType = string.Empty;
		private string _gVWR = string.Empty;
		private string _cDL = string.Empty;
		private string _harzardMatPlacard = string.Empty;
		private string _hazardMatReleased = string.Empty;
		private string _filler = string.Empty;
		private string _varPortion = string.Empty;

		# endregion

		# region Constructor/Destructor
		public AcOhTruk()
		{
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// A second call does nothing because the flag is already set.
		/// </summary>
		private void Dispose(bool disposing)
		{
			if (this._disposed == false)
			{
				_disposed = true;
			}
		}
		# endregion

		# region Public Index Properties

		/// <summary>
		/// Maps index 0–19 to its property name, and any other index returns an empty string. The
		/// tRecBuffer code finds the tail field by the name VarPortion, so renaming it here changes
		/// how records are built and parsed.
		/// </summary>
		public string tFieldName(short fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0:
					return "CaseNumber";
				case 1:
					return "UnitNumber";
				case 2:
					return "CompanyName";
				case 3:
					return "CompanyPhone";
				case 4:
					return "CompanyAddress";
				case 5:
					return "USDOT";
				case 6:
					return "ICCMC";
				case 7:
					return "PUCO";
				case 8:
					return "TrailerLPState";
				case 9:
					return "TrailorLPYear";
				case 10:
					return "TrailorLPNum";
				case 11:
					return "PlacardNum";
				case 12:
					return "DiamondNum";
				case 13:
					return "CargoBodyType";
				case 14:
					return "GVWR";
				case 15:
					return "CDL";
				case 16:
					return "HarzardMatPlacard";
				case 17:
					return "HazardMatReleased";
				case 18:
					return "Filler";
				case 19:
					return "VarPortion";
				default:
					return string.Empty;
			}
		}

		/// <summary>
		/// Reverse of tFieldName with a case-sensitive match. An unknown name returns -1, which the
		/// other index methods treat as unknown: empty name, zero start and length, and no-op set.
		/// </summary>
		public short tFieldByName(string fieldName)
		{
			switch (fieldName)
			{
				case "CaseNumber":
					return 0;
				case "UnitNumber":
					return 1;
				case "CompanyName":
					return 2;
				case "CompanyPhone":
					return 3;
				case "CompanyAddress":
					return 4;
				case "USDOT":
					return 5;
				case "ICCMC":
					return 6;
				case "PUCO":
					return 7;
				case "TrailerLPState":
					return 8;
				case "TrailorLPYear":
					return 9;
				case "TrailorLPNum":
					return 10;
				case "PlacardNum":
					return 11;
				case "DiamondNum":
					return 12;
				case "CargoBodyType":
					return 13;
				case "GVWR":
					return 14;
				case "CDL":
					return 15;
				case "HarzardMatPlacard":
					return 16;
				case "HazardMatReleased":
					return 17;
				case "Filler":
					return 18;
				case "VarPortion":
					return 19;
				default:
					return (-1);
			}
		}

		/// <summary>
		/// Zero-based offset of each field, equal to the previous start plus the previous width,
		/// e.g. CompanyName starts at 20 + 3 = 23. The parsing code advances by widths and does not
		/// read this table, so it must be kept in step with tFieldLength by hand. Unknown indexes
		/// return 0.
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
					return 23;
				case 3:
				return 53;
				case 4:
				return 63;
				case 5:
				return 113;
				case 6:
				return 120;
				case 7:
				return 126;
				case 8:
				return 136;
				case 9:
				return 138;
				case 10:
				return 142;
				case 11:
				return 154;
				case 12:
				return 158;
				case 13:
				return 159;
				case 14:
				return 161;
				case 15:
				return 162;
				case 16:
				return 163;
				case 17:
				return 164;
				case 18:
				return 165;
				case 19:
					return 197;
				default:
					return (0);
			}
		}

		/// <summary>
		/// Widths for fields 0–18 must match the caps in the property setters and add up to
		/// tFixedRecLen. VarPortion's entry is not read when building or parsing, because those
		/// steps pass -1 for it.
		/// </summary>
		public short tFieldLength(short fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0:
					return 20;
				case 1:
					return 3;
				case 2:
					return 30;
				case 3:
				return 10;
				case 4:
				return 50;
				case 5:
				return 7;
				case 6:
				return 6;
				case 7:
				return 10;
				case 8:
				return 2;
				case 9:
				return 4;
				case 10:
				return 12;
				case 11:
				return 4;
				case 12:
				return 1;
				case 13:
				return 2;
				case 14:
				return 1;
				case 15:
				return 1;
				case 16:
				return 1;
				case 17:
				return 1;
				case 18:
				return 32;
				case 19:
					return 16187;
				default:
					return (0);
			}
		}

		public string tGetFieldValue(short fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0:
					return CaseNumber;
				case 1:
					return UnitNumber;
				case 2:
					return CompanyName;
				case 3:
					return CompanyPhone;
				case 4:
					return CompanyAddress;
				case 5:
					return USDOT;
				case 6:
					return ICCMC;
				case 7:
					return PUCO;
				case 8:
					return TrailerLPState;
				case 9:
					return TrailorLPYear;
				case 10:
					return TrailorLPNum;
				case 11:
					return PlacardNum;
				case 12:
					return DiamondNum;
				case 13:
					return CargoBodyType;
				case 14:
					return GVWR;
				case 15:
					return CDL;
				case 16:
					return HarzardMatPlacard;
				case 17:
					return HazardMatReleased;
				case 18:
					return Filler;
				case 19:
					return VarPortion;
				default:
					return string.Empty;
			}
		}

		/// <summary>
		/// Goes through the property setters, so each value is truncated, padded or trimmed exactly
		/// as direct assignment would do it. Out-of-range indexes are ignored.
		/// </summary>
		public void tSetFieldValue(short fieldNumber, string fieldValue)
		{
			switch (fieldNumber)
			{
				case 0:
					CaseNumber = fieldValue;
					break;
				case 1:
					UnitNumber = fieldValue;
					break;
				case 2:
					CompanyName = fieldValue;
					break;
				case 3:
					CompanyPhone = fieldValue;
					break;
				case 4:
					CompanyAddress = fieldValue;
					break;
				case 5:
					USDOT = fieldValue;
					break;
				case 6:
					ICCMC = fieldValue;
					break;
				case 7:
					PUCO = fieldValue;
					break;
				case 8:
					TrailerLPState = fieldValue;
					break;
				case 9:
					TrailorLPYear = fieldValue;
					break;
				case 10:
					TrailorLPNum = fieldValue;
					break;
				case 11:
					PlacardNum = fieldValue;
					break;
				case 12:
					DiamondNum = fieldValue;
					break;
				case 13:
					CargoBodyType = fieldValue;
					break;
				case 14:
					GVWR = fieldValue;
					break;
				case 15:
					CDL = fieldValue;
					break;
				case 16:
					HarzardMatPlacard = fieldValue;
					break;
				case 17:
					HazardMatReleased = fieldValue;
					break;
				case 18:
					Filler = fieldValue;
					break;
				case 19:
					VarPortion = fieldValue;
					break;
				default:
					break;
			}
		}

		/// <summary>
		/// Clearing through the setters leaves each field as spaces of its width when
		/// AutoTrimFields is off, or empty when it is on. The loop runs to tFieldCount inclusive,
		/// and index 20 falls into the default case.
		/// </summary>
		public void tClearRec()
		{
			for (short i = 0; i <= tFieldCount; i++)
			{
				tSetFieldValue(i, string.Empty);
			}
		}

		/// <summary>
		/// Copies by reading the source's tRecBuffer through reflection and parsing it here. The
		/// source's trimming setting only shapes the buffer it builds, while this instance's
		/// setting decides how the values are stored. Types are compared by simple Name only,
		/// without namespace.
		/// </summary>
		public void tClone(object sourceRecObj)
		{
			try
			{
				if (sourceRecObj != null)
				{
					if (sourceRecObj.GetType().Name == this.GetType().Name)
					{
						this.tRecBuffer = (string)this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null); // Use Reflection to copy Arec.tRecBuffer into Brec.tRecBuffer,
					}
					else
					{
						// A mismatched type, a null source or any exception all reset the record
						// by parsing an empty buffer, which leaves every field empty, or
						// space-padded when not auto-trimming.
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
		# endregion

		# region Public Properties

		/// <summary>
		/// Changing the flag reapplies it to the current data: the getter builds the padded record
		/// and the setter parses it again, so every stored field is trimmed or padded under the new
		/// setting.
		/// </summary>
		public bool AutoTrimFields
		{
				get { return _autoTrimFields;}
				set 
				{
					_autoTrimFields = value;
					tRecBuffer = tRecBuffer; // trim/untrim out the existing buffer
				}
		}

		public int tFieldCount
		{
				get { return _fieldCount;}
		}

		public short tFixedRecLen
		{
				get { return _fixedRecordLength;}
		}

		public string tRecBuffer
		{
				// Pads each fixed field to its width and appends VarPortion unpadded; AddToRecord
				// gets -1, so it adds no padding of its own. With all fields empty the result is
				// 197 spaces.
				get 
				{
					string recordToReturn = string.Empty;
					PrepAddToRecord();
					for (short indexToFields = 0; indexToFields <= (tFieldCount - 1); indexToFields++)
					{
						if (tFieldName(indexToFields) != "VarPortion")
						{
							AddToRecord((tGetFieldValue(indexToFields)).PadRight(tFieldLength(indexToFields)), -1);
						}
						else if (tFieldName(indexToFields) == "VarPortion")
						{
							AddToRecord((tGetFieldValue(indexToFields)), -1);
						}
					}
					return GetRecord(tFixedRecLen);
				}
				set 
				{
					// Resets the cursor to position 1 before reading fields in index order.
					PrepGetField(value);
					for (short indexFromFields = 0; indexFromFields <= (tFieldCount - 1); indexFromFields++)
					{
						if (tFieldName(indexFromFields) != "VarPortion")
						{
							// If the string is too short or null, the failing read returns empty
							// and every later field is also set empty. For example, a
							// 100-character value fills fields up to CompanyPhone, then
							// CompanyAddress needs characters 64–113 and fails, so all fields from
							// there on become empty.
							tSetFieldValue(indexFromFields, GetField(tFieldLength(indexFromFields)));
						}
						else if (tFieldName(indexFromFields) == "VarPortion")
						{
							// Whatever follows position 197 becomes VarPortion. A record of
							// exactly 197 characters leaves it empty, because the cursor was set
							// to -1 after Filler.
							tSetFieldValue(indexFromFields, GetField(-1));
						}
					}
				}
		}
		
		public string CaseNumber
		{
				get { return _caseNumber;}
				set 
				{
						// Every fixed-width setter follows this pattern: a longer value is cut to
						// the width without trimming, so it can keep its spaces even with
						// AutoTrimFields on, and any other value goes through GetAutoTrimmedField.
						if (value.Length > 20) 
						{
								this._caseNumber = value.Substring(0, 20);
						} 
						else 
						{
								this._caseNumber = GetAutoTrimmedField(value,20);
						}
				}
		}

		public string UnitNumber
		{
				get { return _unitNumber;}
				set 
				{
						if (value.Length > 3) 
						{
								this._unitNumber = value.Substring(0, 3);
						} 
						else 
						{
								this._unitNumber = GetAutoTrimmedField(value,3);
						}
				}
		}

		public string CompanyName
		{
				get { return _companyName;}
				set 
				{
						if (value.Length > 30) 
						{
								this._companyName = value.Substring(0, 30);
						} 
						else 
						{
								this._companyName = GetAutoTrimmedField(value,30);
						}
				}
		}

		public string CompanyPhone
		{
				get { return _companyPhone;}
				set 
				{
						if (value.Length > 10) 
						{
								this._companyPhone = value.Substring(0, 10);
						} 
						else 
						{
								this._companyPhone = GetAutoTrimmedField(value,10);
						}
				}
		}

		public string CompanyAddress
		{
				get { return _companyAddress;}
				set 
				{
						if (value.Length > 50) 
						{
								this._companyAddress = value.Substring(0, 50);
						} 
						else 
						{
								this._companyAddress = GetAutoTrimmedField(value,50);
						}
				}
		}

		public string USDOT
		{
				get { return _uSDOT;}
				set 
				{
						if (value.Length > 7) 
						{
								this._uSDOT = value.Substring(0, 7);
						} 
						else 
						{
								this._uSDOT = GetAutoTrimmedField(value,7);
						}
				}
		}

		public string ICCMC
		{
				get { return _iCCMC;}
				set 
				{
						if (value.Length > 6) 
						{
								this._iCCMC = value.Substring(0, 6);
						} 
						else 
						{
								this._iCCMC = GetAutoTrimmedField(value,6);
						}
				}
		}

		public string PUCO
		{
				get { return _pUCO;}
				set 
				{
						if (value.Length > 10) 
						{
								this._pUCO = value.Substring(0, 10);
						} 
						else 
						{
								this._pUCO = GetAutoTrimmedField(value,10);
						}
				}
		}

		public string TrailerLPState
		{
				get { return _trailerLPState;}
				set 
				{
						if (value.Length > 2) 
						{
								this._trailerLPState = value.Substring(0, 2);
						} 
						else 
						{
								this._trailerLPState = GetAutoTrimmedField(value,2);
						}
				}
		}

		public string TrailorLPYear
		{
				get { return _trailorLPYear;}
				set 
				{
						if (value.Length > 4) 
						{
								this._trailorLPYear = value.Substring(0, 4);
						} 
						else 
						{
								this._trailorLPYear = GetAutoTrimmedField(value,4);
						}
				}
		}

		public string TrailorLPNum
		{
				get { return _trailorLPNum;}
				set 
				{
						if (value.Length > 12) 
						{
								this._trailorLPNum = value.Substring(0, 12);
						} 
						else 
						{
								this._trailorLPNum = GetAutoTrimmedField(value,12);
						}
				}
		}

		public string PlacardNum
		{
				get { return _placardNum;}
				set 
				{
						if (value.Length > 4) 
						{
								this._placardNum = value.Substring(0, 4);
						} 
						else 
						{
								this._placardNum = GetAutoTrimmedField(value,4);
						}
				}
		}

		public string DiamondNum
		{
				get { return _diamondNum;}
				set 
				{
						if (value.Length > 1) 
						{
								this._diamondNum = value.Substring(0, 1);
						} 
						else 
						{
								this._diamondNum = GetAutoTrimmedField(value,1);
						}
				}
		}

		public string CargoBodyType
		{
				get { return _cargoBodyType;}
				set 
				{
						if (value.Length > 2) 
						{
								this._cargoBodyType = value.Substring(0, 2);
						} 
						else 
						{
								this._cargoBodyType = GetAutoTrimmedField(value,2);
						}
				}
		}

		public string GVWR
		{
				get { return _gVWR;}
				set 
				{
						if (value.Length > 1) 
						{
								this._gVWR = value.Substring(0, 1);
						} 
						else 
						{
								this._gVWR = GetAutoTrimmedField(value,1);
						}
				}
		}

		public string CDL
		{
				get { return _cDL;}
				set 
				{
						if (value.Length > 1) 
						{
								this._cDL = value.Substring(0, 1);
						} 
						else 
						{
								this._cDL = GetAutoTrimmedField(value,1);
						}
				}
		}

		public string HarzardMatPlacard
		{
				get { return _harzardMatPlacard;}
				set 
				{
						if (value.Length > 1) 
						{
								this._harzardMatPlacard = value.Substring(0, 1);
						} 
						else 
						{
								this._harzardMatPlacard = GetAutoTrimmedField(value,1);
						}
				}
		}

		public string HazardMatReleased
		{
				get { return _hazardMatReleased;}
				set 
				{
						if (value.Length > 1) 
						{
								this._hazardMatReleased = value.Substring(0, 1);
						} 
						else 
						{
								this._hazardMatReleased = GetAutoTrimmedField(value,1);
						}
				}
		}

		public string Filler
		{
				get { return _filler;}
				set 
				{
						if (value.Length > 32) 
						{
								this._filler = value.Substring(0, 32);
						} 
						else 
						{
								this._filler = GetAutoTrimmedField(value,32);
						}
				}
		}

		public string VarPortion
		{
				get { return _varPortion;}
				// No width cap, padding or trimming; the value is stored and emitted as given.
				set { this._varPortion = value;}
		}
		# endregion

		# region Private Methods

		/// <summary>
		/// With trimming on, returns the value without surrounding whitespace, and the tRecBuffer
		/// getter pads it back out when building. Otherwise it pads to the width, e.g. "AB" at
		/// width 3 becomes "AB ".
		/// </summary>
		private string GetAutoTrimmedField(string fieldValue, short fieldLength)
		{
			if (_autoTrimFields)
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
			_recordToBuild = string.Empty;
		}

		/// <summary>
		/// A positive length pads the piece. tRecBuffer passes -1 because it pads each value to its
		/// width before calling.
		/// </summary>
		private void AddToRecord(string field, short fieldLength)
		{
			if (fieldLength > (0))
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
			// The cursor is 1-based, hence the minus one in GetField's Substring calls.
			_nextStartField = 1;
		}

		/// <summary>
		/// Returns the next fieldLength characters and moves the cursor past them, or returns the
		/// whole remainder when fieldLength is not positive. Once the cursor is -1, every call
		/// returns empty.
		/// </summary>
		private string GetField(short fieldLength)
		{
			string returnValue = string.Empty;
			try
			{
				if (this._nextStartField > (0))
				{
					if (fieldLength > (0))
					{
						returnValue = _recordToSplit.Substring(this._nextStartField - 1, fieldLength);
						_nextStartField += fieldLength;
						// A read that ends exactly at the last character also sets the cursor to
						// -1. For example, on a 197-character record the cursor reaches 198 after
						// Filler, so the VarPortion read returns empty.
						if (this._nextStartField > (this._recordToSplit.Length))
						{
							this._nextStartField = (-1);
						}
					}
					else
					{
						returnValue = _recordToSplit.Substring(this._nextStartField - 1);
						_nextStartField = -1;
					}
				}
			}
			catch
			{
				// A read past the end, or on a null record, stops all further reads for this
				// parse.
				this._nextStartField = (-1);
				return string.Empty;
			}
			return returnValue;
		}

		/// <summary>
		/// Pads a shorter build to smallestLength, and the Substring keeps exactly that many
		/// characters. Longer builds, such as those with a VarPortion, come back unchanged.
		/// </summary>
		private string GetRecord(short smallestLength)
		{
			string returnValue = string.Empty;
			if (this._recordToBuild.Length < smallestLength)
			{
				if (smallestLength > (0))
				{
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
		# endregion
	}
}
