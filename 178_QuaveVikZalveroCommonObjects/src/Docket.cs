/*
 * Holds one docket entry as 32 string fields and converts it to and from a single text record. In
 * that record, fields 0 to 30 have fixed widths totalling 1293 characters, and field 31,
 * VarPortion, follows at any length. Each fixed field's property setter cuts a value to the
 * field's width, then pads it with spaces or trims it, depending on AutoTrimFields. Reading
 * tRecBuffer joins the padded fields in number order. Writing tRecBuffer walks a one-based cursor
 * through the string and passes each slice to the same setters, so a parsed record obeys the same
 * width and trim rules as direct assignment.
 */
using System;


namespace QuaveVik.Zalvero.Common.Objects
{
	/// <summary>
	/// Field numbers 0 to 31 are the key shared by every tField method and by the buffer loops.
	/// Adding or moving a field means changing each switch, the width in its setter,
	/// _fixedRecordLength and _fieldCount together.
	/// </summary>
	[Serializable()]
	public class Docket : IDisposable, IZalveroCommonObject
	{
		private bool _disposed = false;
		/// <summary>
		/// When true, fixed-field setters store trimmed text instead of space-padded text. The
		/// buffer getter pads again, so the record layout is the same either way.
		/// </summary>
		private bool _autoTrimFields = false;
		/// <summary>
		/// Record being parsed by the tRecBuffer setter; GetField reads slices of it.
		/// </summary>
		private string _recordToSplit;
		/// <summary>
		/// One-based position of the next character GetField will read. A value of -1 means the
		/// record is used up or a read failed, and every later GetField then returns an empty
		/// string.
		/// </summary>
		private short _nextStartField;
		/// <summary>
		/// Text that AddToRecord accumulates while the tRecBuffer getter builds a record;
		/// PrepAddToRecord resets it.
		/// </summary>
		private string _recordToBuild;
        /// <summary>
        /// Sum of the 31 fixed widths (fields 0 to 30), which is also VarPortion's start offset.
        /// GetRecord pads a built record to at least this length.
        /// </summary>
        private short _fixedRecordLength = 1293;
        /// <summary>
        /// Number of fields; the buffer loops run from 0 to this value minus one.
        /// </summary>
        private int _fieldCount = 32;
        /// <summary>
        /// Backing values for the field properties. They start empty, but once set through a
        /// property, a fixed field holds exactly its width (auto-trim off) or at most its width
        /// (auto-trim on).
        /// </summary>
        private string _casenum = string.Empty;
        private string _offenseNum = string.Empty;
        private string _courtOfficerID = string.Empty;
        private string _arrestingID = string.Empty;
        private string _assistingID = string.Empty;
        private string _bookingId = string.Empty;
        private string _complainingID = string.Empty;
        private string _complainingPerson = string.Empty;
        private string _complainingVictim = string.Empty;
        private string _courtCode = string.Empty;
        private string _docketNum = string.Empty;
        private string _courtStatus = string.Empty;
        private string _courtDate = string.Empty;
        private string _courtTime = string.Empty;
        private string _dispOfCharge = string.Empty;
        private string _dispdate = string.Empty;
        private string _fine = string.Empty;
        private string _typeOfCase_AROC = string.Empty;
        private string _outsideAgencyReference = string.Empty;
        private string _courtChargeReference = string.Empty;
        private string _chargeCode = string.Empty;
        private string _createdDate = string.Empty;
        private string _createdTime = string.Empty;
        private string _createdID = string.Empty;
        private string _modifiedDate = string.Empty;
        private string _modifiedTime = string.Empty;
        private string _modifiedID = string.Empty;
        private string _cancelledYN = string.Empty;
        private string _cancelledBy = string.Empty;
        private string _filler = string.Empty;
        private string _sentence = string.Empty;
        private string _varPortion = string.Empty;

		public Docket()
		{
		}
		
		/// <summary>
		/// Only sets the disposed flag. The class's fields are strings and numbers, so there is
		/// nothing else to release.
		/// </summary>
		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		private void Dispose(bool disposing)
		{
			// Repeated calls leave the flag set and do nothing else.
			if(!_disposed)
			{
				_disposed=true;
			}
		}
		
		/// <summary>
		/// Maps a field number to its property name, and returns an empty string for numbers
		/// outside 0 to 31. tRecBuffer compares this result with "VarPortion" to choose the
		/// variable-length path, so renaming that case changes how field 31 is packed.
		/// </summary>
		public string tFieldName(short fieldNumber)
		{
			
			switch(fieldNumber) 
			{
                case  0: return "Casenum";
                case  1: return "OffenseNum";
                case  2: return "CourtOfficerID";
                case  3: return "ArrestingID";
                case  4: return "AssistingID";
                case  5: return "BookingId";
                case  6: return "ComplainingID";
                case  7: return "ComplainingPerson";
                case  8: return "ComplainingVictim";
                case  9: return "CourtCode";
                case 10: return "DocketNum";
                case 11: return "CourtStatus";
                case 12: return "CourtDate";
                case 13: return "CourtTime";
                case 14: return "DispOfCharge";
                case 15: return "Dispdate";
                case 16: return "Fine";
                case 17: return "TypeOfCase_AROC";
                case 18: return "OutsideAgencyReference";
                case 19: return "CourtChargeReference";
                case 20: return "ChargeCode";
                case 21: return "CreatedDate";
                case 22: return "CreatedTime";
                case 23: return "CreatedID";
                case 24: return "ModifiedDate";
                case 25: return "ModifiedTime";
                case 26: return "ModifiedID";
                case 27: return "CancelledYN";
                case 28: return "CancelledBy";
                case 29: return "Filler";
                case 30: return "Sentence";
                case 31: return "VarPortion";
                default: return string.Empty;
            }
		}
		
		/// <summary>
		/// Inverse of tFieldName. Matching is exact and case-sensitive, so "bookingid" gives -1, as
		/// does any unknown name.
		/// </summary>
		public short tFieldByName(string fieldName)
		{
			
			switch(fieldName)
			{
                case "Casenum": return 0;
                case "OffenseNum": return 1;
                case "CourtOfficerID": return 2;
                case "ArrestingID": return 3;
                case "AssistingID": return 4;
                case "BookingId": return 5;
                case "ComplainingID": return 6;
                case "ComplainingPerson": return 7;
                case "ComplainingVictim": return 8;
                case "CourtCode": return 9;
                case "DocketNum": return 10;
                case "CourtStatus": return 11;
                case "CourtDate": return 12;
                case "CourtTime": return 13;
                case "DispOfCharge": return 14;
                case "Dispdate": return 15;
                case "Fine": return 16;
                case "TypeOfCase_AROC": return 17;
                case "OutsideAgencyReference": return 18;
                case "CourtChargeReference": return 19;
                case "ChargeCode": return 20;
                case "CreatedDate": return 21;
                case "CreatedTime": return 22;
                case "CreatedID": return 23;
                case "ModifiedDate": return 24;
                case "ModifiedTime": return 25;
                case "ModifiedID": return 26;
                case "CancelledYN": return 27;
                case "CancelledBy": return 28;
                case "Filler": return 29;
                case "Sentence": return 30;
                case "VarPortion": return 31;
                default: return -1;
            }
		}
		
		/// <summary>
		/// Zero-based offset of each field in the record, equal to the previous start plus the
		/// previous width from tFieldLength; for example, CourtOfficerID starts at 20 + 3 = 23.
		/// VarPortion's start of 1293 equals tFixedRecLen, and unknown numbers return 0, the same
		/// as field 0.
		/// </summary>
		public short tFieldStartPosition(short fieldNumber)
		{
			
			switch(fieldNumber)
			{
                case  0: return    0;
                case  1: return   20;
                case  2: return   23;
                case  3: return   30;
                case  4: return   37;
                case  5: return   44;
                case  6: return   51;
                case  7: return   58;
                case  8: return   61;
                case  9: return   64;
                case 10: return   74;
                case 11: return   94;
                case 12: return  104;
                case 13: return  112;
                case 14: return  116;
                case 15: return  126;
                case 16: return  134;
                case 17: return  144;
                case 18: return  145;
                case 19: return  165;
                case 20: return  168;
                case 21: return  193;
                case 22: return  201;
                case 23: return  205;
                case 24: return  212;
                case 25: return  220;
                case 26: return  224;
                case 27: return  231;
                case 28: return  232;
                case 29: return  239;
                case 30: return  293;
                case 31: return 1293;
                default: return    0;
            }
		}
		
		/// <summary>
		/// Widths that match the truncation limits in the property setters. The buffer getter pads
		/// fields 0 to 30 to these widths and the buffer setter slices by them. Field 31's width is
		/// used by neither, because VarPortion is written unpadded and read to the end of the
		/// record. Unknown numbers return 0.
		/// </summary>
		public short tFieldLength(short fieldNumber)
		{
			
			switch(fieldNumber)
			{
                case  0: return    20;
                case  1: return     3;
                case  2: return     7;
                case  3: return     7;
                case  4: return     7;
                case  5: return     7;
                case  6: return     7;
                case  7: return     3;
                case  8: return     3;
                case  9: return    10;
                case 10: return    20;
                case 11: return    10;
                case 12: return     8;
                case 13: return     4;
                case 14: return    10;
                case 15: return     8;
                case 16: return    10;
                case 17: return     1;
                case 18: return    20;
                case 19: return     3;
                case 20: return    25;
                case 21: return     8;
                case 22: return     4;
                case 23: return     7;
                case 24: return     8;
                case 25: return     4;
                case 26: return     7;
                case 27: return     1;
                case 28: return     7;
                case 29: return    54;
                case 30: return  1000;
                case 31: return 15091;
                default: return     0;
            }
		}
		
		/// <summary>
		/// Returns a field's stored value, padded or trimmed as it was when set; unknown numbers
		/// give an empty string.
		/// </summary>
		public string tGetFieldValue(short fieldNumber)
		{
			switch(fieldNumber) 
			{
                case  0: return Casenum;
                case  1: return OffenseNum;
                case  2: return CourtOfficerID;
                case  3: return ArrestingID;
                case  4: return AssistingID;
                case  5: return BookingId;
                case  6: return ComplainingID;
                case  7: return ComplainingPerson;
                case  8: return ComplainingVictim;
                case  9: return CourtCode;
                case 10: return DocketNum;
                case 11: return CourtStatus;
                case 12: return CourtDate;
                case 13: return CourtTime;
                case 14: return DispOfCharge;
                case 15: return Dispdate;
                case 16: return Fine;
                case 17: return TypeOfCase_AROC;
                case 18: return OutsideAgencyReference;
                case 19: return CourtChargeReference;
                case 20: return ChargeCode;
                case 21: return CreatedDate;
                case 22: return CreatedTime;
                case 23: return CreatedID;
                case 24: return ModifiedDate;
                case 25: return ModifiedTime;
                case 26: return ModifiedID;
                case 27: return CancelledYN;
                case 28: return CancelledBy;
                case 29: return Filler;
                case 30: return Sentence;
                case 31: return VarPortion;
                default: return string.Empty;
            }
		}
		
		/// <summary>
		/// Routes the value through the matching property setter so truncation, padding and
		/// trimming apply. A number outside 0 to 31 matches no case and changes nothing. A null
		/// value throws for fields 0 to 30, whose setters read value.Length.
		/// </summary>
		public void tSetFieldValue(short fieldNumber, string fieldValue)
		{			
			switch(fieldNumber) 
			{
                case  0: Casenum = fieldValue;
                         break;
                case  1: OffenseNum = fieldValue;
                         break;
                case  2: CourtOfficerID = fieldValue;
                         break;
                case  3: ArrestingID = fieldValue;
                         break;
                case  4: AssistingID = fieldValue;
                         break;
                case  5: BookingId = fieldValue;
                         break;
                case  6: ComplainingID = fieldValue;
                         break;
                case  7: ComplainingPerson = fieldValue;
                         break;
                case  8: ComplainingVictim = fieldValue;
                         break;
                case  9: CourtCode = fieldValue;
                         break;
                case 10: DocketNum = fieldValue;
                         break;
                case 11: CourtStatus = fieldValue;
                         break;
                case 12: CourtDate = fieldValue;
                         break;
                case 13: CourtTime = fieldValue;
                         break;
                case 14: DispOfCharge = fieldValue;
                         break;
                case 15: Dispdate = fieldValue;
                         break;
                case 16: Fine = fieldValue;
                         break;
                case 17: TypeOfCase_AROC = fieldValue;
                         break;
                case 18: OutsideAgencyReference = fieldValue;
                         break;
                case 19: CourtChargeReference = fieldValue;
                         break;
                case 20: ChargeCode = fieldValue;
                         break;
                case 21: CreatedDate = fieldValue;
                         break;
                case 22: CreatedTime = fieldValue;
                         break;
                case 23: CreatedID = fieldValue;
                         break;
                case 24: ModifiedDate = fieldValue;
                         break;
                case 25: ModifiedTime = fieldValue;
                         break;
                case 26: ModifiedID = fieldValue;
                         break;
                case 27: CancelledYN = fieldValue;
                         break;
                case 28: CancelledBy = fieldValue;
                         break;
                case 29: Filler = fieldValue;
                         break;
                case 30: Sentence = fieldValue;
                         break;
                case 31: VarPortion = fieldValue;
                         break;

			}
		}
		
		/// <summary>
		/// Assigns an empty string to every field through its setter. With AutoTrimFields off, each
		/// fixed field becomes spaces of its full width; with it on, each becomes empty. VarPortion
		/// becomes empty either way.
		/// </summary>
		public void tClearRec()
		{
			// The loop runs up to tFieldCount inclusive, so index 32 is also passed, and
			// tSetFieldValue matches no case for it.
			for (short fieldIndex = 0; fieldIndex <= tFieldCount; fieldIndex++)
			{
				tSetFieldValue(fieldIndex, string.Empty);
			}
		}
		
		/// <summary>
		/// Copies another record by reading its tRecBuffer through reflection and parsing that
		/// string into this instance, so the copy follows this instance's AutoTrimFields setting.
		/// Types are compared by short Name only. A null source, a different name, or any exception
		/// clears every field by parsing an empty buffer.
		/// </summary>
		public void tClone(object sourceRecObj)
		{
			try
			{
				if( sourceRecObj != null )
				{
					if( sourceRecObj.GetType().Name == this.GetType().Name )
					{
						// The reflected getter rebuilds the source's record string, and assigning
						// it here re-parses it field by field.
						tRecBuffer = (string)(this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null));
					}
					else
					{
						// Parsing an empty buffer makes every read fail, leaving each fixed field
						// empty, or all spaces when AutoTrimFields is off.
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
				// The bare catch absorbs any failure in the reflected read and falls back to the
				// same cleared state.
				tRecBuffer = string.Empty;
			}
		}
		
		public bool AutoTrimFields
		{
			get{return _autoTrimFields;}
			set 
			{
				_autoTrimFields = value;
				//If this setting is changed, the tRecBuffer needs to be
				//rebuilt to reflect the new setting
				string tempSwap = this.tRecBuffer;
				// The round trip pads every fixed field to its width in the getter and then
				// re-runs each setter. Turning trimming on therefore trims stored values, and
				// turning it off pads them; for example, OffenseNum "7" becomes "7  " when it is
				// switched off.
				this.tRecBuffer = tempSwap;
			} 
		}
		
		/// <summary>
		/// Called only for values no longer than fieldLength. Trim removes leading and trailing
		/// whitespace, so " 12" at width 3 becomes "12". PadRight only adds trailing spaces and
		/// never shortens, so "7" at width 3 becomes "7  ".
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
		
		public int tFieldCount
		{
			get{return _fieldCount;}
		}
		
		/// <summary>
		/// Length of the fixed part, which GetRecord uses as the minimum size of a built record.
		/// </summary>
		public short tFixedRecLen
		{
			get{return _fixedRecordLength;}
		}
		
		/// <summary>
		/// Reading builds the record string from the fields, and writing parses a string back into
		/// them. Both directions keep their progress in instance fields, so overlapping calls on
		/// one instance would mix their state.
		/// </summary>
		public string tRecBuffer 
		{
			get 
			{
                string tempRecordBufferString = string.Empty;
                string tempOneField = string.Empty;
                // Clears text left in the build buffer by an earlier read.
                PrepAddToRecord();
                for (short fieldIndex = 0; fieldIndex <= tFieldCount - 1; fieldIndex++)
                {
                    // Fields 0 to 30 are padded to their width here even when AutoTrimFields
                    // stored them trimmed, which keeps every field at its fixed offset.
                    if (tFieldName(fieldIndex) != "VarPortion")
                    {
                        tempOneField = tGetFieldValue(fieldIndex).PadRight(tFieldLength(fieldIndex));
                        // The -1 length makes AddToRecord append without padding again, because
                        // the value was already padded on the line above.
                        AddToRecord(tempOneField, -1);
                    }
                    else if (tFieldName(fieldIndex) == "VarPortion")
                    {
                        // VarPortion is appended as stored, with no padding or limit, so it makes
                        // up everything after offset 1293.
                        tempOneField = tGetFieldValue(fieldIndex);
                        AddToRecord(tempOneField, -1);
                    }
                }
                // The fixed fields always total exactly 1293 characters, so the result is 1293
                // characters plus VarPortion. For example, all-empty fields with VarPortion "XYZ"
                // give a 1296-character string with "XYZ" at offset 1293.
                return GetRecord(tFixedRecLen);
            }
			set 
			{
                // Starts the cursor at position 1 of the incoming string. A null value makes the
                // first read fail, which leaves every field empty.
                PrepGetField(value);
                for (short fieldIndex = 0; fieldIndex <= tFieldCount - 1; fieldIndex++)
                {
                    if (tFieldName(fieldIndex) != "VarPortion")
                    {
                        // When the string is long enough, each slice is exactly the field's width,
                        // so the setter keeps it whole and only trims or pads it. If the string
                        // ends inside a field, that field and every later one come back empty. For
                        // example, a 25-character string fills Casenum (0–19) and OffenseNum
                        // (20–22), but CourtOfficerID needs characters 23–29 and fails.
                        tSetFieldValue(fieldIndex, GetField(tFieldLength(fieldIndex)));
                    }
                    else if (tFieldName(fieldIndex) == "VarPortion")
                    {
                        // The -1 length takes everything from offset 1293 to the end. A string of
                        // exactly 1293 characters has already ended the cursor, so VarPortion
                        // becomes empty.
                        tSetFieldValue(fieldIndex, GetField(-1));
                    }
                }
            }
		}

        /// <summary>
        /// Every fixed-field setter follows this pattern. A value longer than the width (20 here)
        /// is cut to its first characters without trimming, even when AutoTrimFields is on. A value
        /// of equal or shorter length goes through GetAutoTrimmedField. A null value throws
        /// NullReferenceException at value.Length.
        /// </summary>
        public string Casenum
		{
            get { return _casenum;	}
			set
			{
                if (value.Length > 20)
				{
                    // Truncation skips GetAutoTrimmedField, so a 23-character value starting with
                    // two spaces keeps those spaces in its first 20 characters.
                    _casenum = value.Substring(0, 20);
				}
				else
				{
                    _casenum = GetAutoTrimmedField(value, 20);
				}
			}
		}

        public string OffenseNum
		{
            get { return _offenseNum; }
			set
			{
                if (value.Length > 3)
				{
                    _offenseNum = value.Substring(0, 3);
				}
				else
				{
                    _offenseNum = GetAutoTrimmedField(value, 3);
				}
			}
		}

        public string CourtOfficerID
		{
            get { return _courtOfficerID; }
			set
			{
                if (value.Length > 7)
				{
                    _courtOfficerID = value.Substring(0, 7);
				}
				else
				{
                    _courtOfficerID = GetAutoTrimmedField(value, 7);
				}
			}
		}

        public string ArrestingID
		{
            get { return _arrestingID; }
			set
			{
                if (value.Length > 7)
				{
                    _arrestingID = value.Substring(0, 7);
				}
				else
				{
                    _arrestingID = GetAutoTrimmedField(value, 7);
				}
			}
		}

        public string AssistingID
		{
            get { return _assistingID; }
			set
			{
                if (value.Length > 7)
				{
                    _assistingID = value.Substring(0, 7);
				}
				else
				{
                    _assistingID = GetAutoTrimmedField(value, 7);
				}
			}
		}

        public string BookingId
		{
            get { return _bookingId; }
			set
			{
                if (value.Length > 7)
				{
                    _bookingId = value.Substring(0, 7);
				}
				else
				{
                    _bookingId = GetAutoTrimmedField(value, 7);
				}
			}
		}

        public string ComplainingID
		{
            get { return _complainingID; }
			set
			{
                if (value.Length > 7)
				{
                    _complainingID = value.Substring(0, 7);
				}
				else
				{
                    _complainingID = GetAutoTrimmedField(value, 7);
				}
			}
		}

        public string ComplainingPerson
		{
            get { return _complainingPerson; }
			set
			{
                if (value.Length > 3)
				{
                    _complainingPerson = value.Substring(0, 3);
				}
				else
				{
                    _complainingPerson = GetAutoTrimmedField(value, 3);
				}
			}
		}

        public string ComplainingVictim
		{
            get { return _complainingVictim; }
			set
			{
                if (value.Length > 3)
				{
                    _complainingVictim = value.Substring(0, 3);
				}
				else
				{
                    _complainingVictim = GetAutoTrimmedField(value, 3);
				}
			}
		}

        public string CourtCode
		{
            get { return _courtCode; }
			set
			{
                if (value.Length > 10)
				{
                    _courtCode = value.Substring(0, 10);
				}
				else
				{
                    _courtCode = GetAutoTrimmedField(value, 10);
				}
			}
		}

        public string DocketNum
		{
            get { return _docketNum; }
			set
			{
                if (value.Length > 20)
				{
                    _docketNum = value.Substring(0, 20);
				}
				else
				{
                    _docketNum = GetAutoTrimmedField(value, 20);
				}
			}
		}

        public string CourtStatus
		{
            get { return _courtStatus; }
			set
			{
                if (value.Length > 10)
				{
                    _courtStatus = value.Substring(0, 10);
				}
				else
				{
                    _courtStatus = GetAutoTrimmedField(value, 10);
				}
			}
		}

        public string CourtDate
		{
            get { return _courtDate; }
			set
			{
                if (value.Length > 8)
				{
                    _courtDate = value.Substring(0, 8);
				}
				else
				{
                    _courtDate = GetAutoTrimmedField(value, 8);
				}
			}
		}

        public string CourtTime
		{
            get { return _courtTime; }
			set
			{
                if (value.Length > 4)
				{
                    _courtTime = value.Substring(0, 4);
				}
				else
				{
                    _courtTime = GetAutoTrimmedField(value, 4);
				}
			}
		}

        public string DispOfCharge
		{
            get { return _dispOfCharge; }
			set
			{
                if (value.Length > 10)
				{
                    _dispOfCharge = value.Substring(0, 10);
				}
				else
				{
                    _dispOfCharge = GetAutoTrimmedField(value, 10);
				}
			}
		}

        public string Dispdate
		{
            get { return _dispdate; }
			set
			{
                if (value.Length > 8)
				{
                    _dispdate = value.Substring(0, 8);
				}
				else
				{
                    _dispdate = GetAutoTrimmedField(value, 8);
				}
			}
		}

        public string Fine
		{
            get { return _fine; }
			set
			{
                if (value.Length > 10)
				{
                    _fine = value.Substring(0, 10);
				}
				else
				{
                    _fine = GetAutoTrimmedField(value, 10);
				}
			}
		}

        /// <summary>
        /// With a width of 1, any longer input keeps only its first character; "Yes", for example,
        /// is stored as "Y".
        /// </summary>
        public string TypeOfCase_AROC
		{
            get { return _typeOfCase_AROC; }
			set
			{
                if (value.Length > 1)
				{
                    _typeOfCase_AROC = value.Substring(0, 1);
				}
				else
				{
                    _typeOfCase_AROC = GetAutoTrimmedField(value, 1);
				}
			}
		}

        public string OutsideAgencyReference
		{
            get { return _outsideAgencyReference; }
			set
			{
                if (value.Length > 20)
				{
                    _outsideAgencyReference = value.Substring(0, 20);
				}
				else
				{
                    _outsideAgencyReference = GetAutoTrimmedField(value, 20);
				}
			}
		}

        public string CourtChargeReference
		{
            get { return _courtChargeReference; }
			set
			{
                if (value.Length > 3)
				{
                    _courtChargeReference = value.Substring(0, 3);
				}
				else
				{
                    _courtChargeReference = GetAutoTrimmedField(value, 3);
				}
			}
		}

        public string ChargeCode
		{
            get { return _chargeCode; }
			set
			{
                if (value.Length > 25)
				{
                    _chargeCode = value.Substring(0, 25);
				}
				else
				{
                    _chargeCode = GetAutoTrimmedField(value, 25);
				}
			}
		}

        public string CreatedDate
		{
            get { return _createdDate; }
			set
			{
                if (value.Length > 8)
				{
                    _createdDate = value.Substring(0, 8);
				}
				else
				{
                    _createdDate = GetAutoTrimmedField(value, 8);
				}
			}
		}

        public string CreatedTime
		{
            get { return _createdTime; }
			set
			{
                if (value.Length > 4)
				{
                    _createdTime = value.Substring(0, 4);
				}
				else
				{
                    _createdTime = GetAutoTrimmedField(value, 4);
				}
			}
		}

        public string CreatedID
		{
            get { return _createdID; }
			set
			{
                if (value.Length > 7)
				{
                    _createdID = value.Substring(0, 7);
				}
				else
				{
                    _createdID = GetAutoTrimmedField(value, 7);
				}
			}
		}

        public string ModifiedDate
		{
            get { return _modifiedDate; }
			set
			{
                if (value.Length > 8)
				{
                    _modifiedDate = value.Substring(0, 8);
				}
				else
				{
                    _modifiedDate = GetAutoTrimmedField(value, 8);
				}
			}
		}

        public string ModifiedTime
		{
            get { return _modifiedTime; }
			set
			{
                if (value.Length > 4)
				{
                    _modifiedTime = value.Substring(0, 4);
				}
				else
				{
                    _modifiedTime = GetAutoTrimmedField(value, 4);
				}
			}
		}

        public string ModifiedID
		{
            get { return _modifiedID; }
			set
			{
                if (value.Length > 7)
				{
                    _modifiedID = value.Substring(0, 7);
				}
				else
				{
                    _modifiedID = GetAutoTrimmedField(value, 7);
				}
			}
		}

        public string CancelledYN
		{
            get { return _cancelledYN; }
			set
			{
                if (value.Length > 1)
				{
                    _cancelledYN = value.Substring(0, 1);
				}
				else
				{
                    _cancelledYN = GetAutoTrimmedField(value, 1);
				}
			}
		}

        public string CancelledBy
		{
            get { return _cancelledBy; }
			set
			{
                if (value.Length > 7)
				{
                    _cancelledBy = value.Substring(0, 7);
				}
				else
				{
                    _cancelledBy = GetAutoTrimmedField(value, 7);
				}
			}
		}

        public string Filler
		{
            get { return _filler; }
			set
			{
                if (value.Length > 54)
				{
                    _filler = value.Substring(0, 54);
				}
				else
				{
                    _filler = GetAutoTrimmedField(value, 54);
				}
			}
		}

        /// <summary>
        /// This is the largest fixed field. With AutoTrimFields off, every stored value is 1000
        /// characters long, padded with spaces.
        /// </summary>
        public string Sentence
		{
            get { return _sentence; }
			set
			{
                if (value.Length > 1000)
				{
                    _sentence = value.Substring(0, 1000);
				}
				else
				{
                    _sentence = GetAutoTrimmedField(value, 1000);
				}
			}
		}

        /// <summary>
        /// Unlike the fixed fields, VarPortion stores its value unchanged, with no width limit,
        /// trimming or padding, and its setter does not read value.Length, so null is stored as
        /// given. The buffer getter appends it last.
        /// </summary>
        public string VarPortion 
        { 
            get { return _varPortion; } 
            set { _varPortion = value; }
		}

		/// <summary>
		/// Must run before a sequence of AddToRecord calls, or the new record would be appended to
		/// the previous one.
		/// </summary>
		private void PrepAddToRecord()
		{
			_recordToBuild = string.Empty;
		}

		/// <summary>
		/// A positive length pads the text to that width but never shortens it. A length of zero or
		/// less appends the text unchanged.
		/// </summary>
		private void AddToRecord(string buildString, short fieldLength)
		{
			if (fieldLength > 0)
			{
				_recordToBuild = _recordToBuild + buildString.PadRight(fieldLength);
			}
			else
			{
				_recordToBuild = _recordToBuild + buildString;
			}
		}
		
		/// <summary>
		/// Resets the cursor to 1, the one-based start, before each parse; GetField subtracts 1 to
		/// get the zero-based Substring index.
		/// </summary>
		private void PrepGetField(string entireRecord)
		{
			_recordToSplit = entireRecord;
			_nextStartField = 1;
		}
		
		/// <summary>
		/// Returns the next fieldLength characters and advances the cursor by that amount. With a
		/// length of zero or less, it returns the rest of the record and ends the cursor.
		/// </summary>
		private string GetField(short fieldLength)
		{
			string tempString = string.Empty;
			try
			{
				// Once the cursor is -1, every later call returns an empty string without touching
				// the record.
				if(_nextStartField > 0)
				{
					if(fieldLength > 0)
					{
						tempString = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
						_nextStartField = (short)(_nextStartField + fieldLength);
						// The cursor becomes -1 once it points past the last character, meaning
						// the slice just taken ended at the record's end. For a 1293-character
						// record, it reaches 1294 after Sentence and is set to -1.
						if(_nextStartField > _recordToSplit.Length)
						{
							_nextStartField = -1;
						}
					}
					else
					{
						tempString = _recordToSplit.Substring(_nextStartField - 1);
						_nextStartField = -1;
					}
				}
			}
			catch
			{
				// Substring throws when the requested slice runs past the end or the record is
				// null. Ending the cursor here makes all the remaining fields read as empty.
				_nextStartField = -1;
				return string.Empty;
			}
			return tempString;
		}
		
		/// <summary>
		/// Pads the built record with spaces up to smallestLength when it is shorter, and returns a
		/// longer record whole, so VarPortion is never cut.
		/// </summary>
		private string GetRecord(short smallestLength)
		{
			string recordToReturn = string.Empty;
			if(_recordToBuild.Length < smallestLength)
			{
				if ( smallestLength > 0 )
				{
					// PadRight brings the text up to exactly smallestLength, and the Substring
					// then keeps those smallestLength characters.
					recordToReturn = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
				}
				else
				{
					recordToReturn = _recordToBuild;
				}
			}
			else
			{
				recordToReturn = _recordToBuild;
			}
			return recordToReturn;
		}
	}
}
