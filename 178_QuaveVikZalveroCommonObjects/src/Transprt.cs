/*
 * Maps a 588-character fixed-width text record onto 45 string properties and back again. Each
 * property setter cuts its input to the field width, then trims or right-pads it according to
 * AutoTrimFields. The numbered members (tFieldName, tFieldLength, tGetFieldValue, tSetFieldValue
 * and the others) expose the same fields by index 0 to 44, which lets the tRecBuffer accessors
 * loop over the layout in order. Reading tRecBuffer pads each value and concatenates the pieces
 * through PrepAddToRecord, AddToRecord and GetRecord. Assigning it resets a read cursor with
 * PrepGetField and slices consecutive widths with GetField. The build and split helpers share
 * private buffer and cursor fields, so every pass must begin with its Prep call.
 */
using System;

namespace QuaveVik.Zalvero.Common.Objects
{
    /// <summary>
    /// The class is marked serializable, so every private field is part of the serialized state,
    /// including the build and split buffers and the read cursor as well as the field values.
    /// </summary>
    [Serializable]
    public class Transprt : IDisposable, IZalveroCommonObject
    {
		#region | Private Member Variables |

        /// <summary>
        /// Dispose(bool) sets this flag the first time Dispose is called.
        /// </summary>
        private bool _disposed;
        /// <summary>
        /// Starts false, so a new object right-pads each value it receives to the field width. See
        /// GetAutoTrimmedField.
        /// </summary>
        private bool _autoTrimFields;
        /// <summary>
        /// Holds the record text being parsed by the tRecBuffer setter. PrepGetField sets it and
        /// GetField reads from it.
        /// </summary>
        private string _recordToSplit;
        /// <summary>
        /// A 1-based position in _recordToSplit where GetField reads next. A value of -1 means the
        /// end was reached or a read failed; every later GetField call then returns an empty string
        /// until PrepGetField resets it to 1.
        /// </summary>
        private short _nextStartField;
        /// <summary>
        /// Accumulates the text built by the tRecBuffer getter. PrepAddToRecord clears it,
        /// AddToRecord appends to it and GetRecord finishes it.
        /// </summary>
        private string _recordToBuild;
		// === Internal variables ===
		// -- From tRec --
		private short  _fixedRecordLength = 588;
		/// <summary>
		/// Must match the case labels 0 to 44 in the switch methods below. Every loop over the
		/// fields runs from 0 to this count minus one, so a mismatch would skip fields or visit
		/// numbers the switches ignore.
		/// </summary>
		private int    _fieldCount      = 45;
		// -- fixed length fields --
		private string _transPortNum = String.Empty;
		private string _reason = String.Empty;
		private string _departStartDate = String.Empty;
		private string _departStartTime = String.Empty;
		private string _departEndDate = String.Empty;
		private string _departEndTime = String.Empty;
		private string _departStartMileage = String.Empty;
		private string _departEndMileage = String.Empty;
		private string _twoWayYN = String.Empty;
		private string _returnStartDate = String.Empty;
		private string _returnStartTime = String.Empty;
		private string _returnEndDate = String.Empty;
		private string _returnEndTime = String.Empty;
		private string _returnStartMileage = String.Empty;
		private string _returnEndMileage = String.Empty;
		private string _startCode = String.Empty;
		private string _startDesc = String.Empty;
		private string _destinationCode = String.Empty;
		private string _destinationDesc = String.Empty;
		private string _trackDetailedYN = String.Empty;
		private string _timeEnteredBy = String.Empty;
		private string _completedTimeEnteredBy = String.Empty;
		private string _completeYN = String.Empty;
		private string _comments = String.Empty;
		private string _unitID = String.Empty;
		private string _iD1 = String.Empty;
		private string _iD2 = String.Empty;
		private string _iD3 = String.Empty;
		private string _iD4 = String.Empty;
		private string _iD5 = String.Empty;
		private string _iD6 = String.Empty;
		private string _altDestinationCode = String.Empty;
		private string _altDestinationDesc = String.Empty;
		private string _troop = String.Empty;
		private string _barracks = String.Empty;
		private string _cancelledYN = String.Empty;
		private string _transAgencyNOTUSED = String.Empty;
		// -- fields appended to the fixed length portion --
		private string _createdDate = String.Empty;
		private string _createdTime = String.Empty;
		private string _createdID = String.Empty;
		private string _modifiedDate = String.Empty;
		private string _modifiedTime = String.Empty;
		private string _modifiedID = String.Empty;
		private string _transAgency = String.Empty;
		private string _filler = String.Empty;

		#endregion

		#region | Properties |

			#region | Housekeeping Properties |

		/// <summary>If this is TRUE, whenever you SET a field value, it will be passed through the .Trim function, which will remove any leading and trailing spaces.  This is particularly useful when dealing with fields containing codes</summary>
		/// <returns>Returns True or False</returns>
        public bool AutoTrimFields
        {
            get { return _autoTrimFields; }
            // The flag must be stored before the round trip that follows. The getter rebuilds the
            // full padded record from the current values, and the setter re-parses it through
            // every property setter. Existing values are therefore trimmed when the flag turns on
            // and padded back to width when it turns off.
            set{_autoTrimFields=value;
                // Re-check the current value for a trim, because the field is probably already set up!
                tRecBuffer=tRecBuffer;}
        }
		/// <returns>Returns the number of fields in this record</returns>
		public int tFieldCount
		{
			get{return _fieldCount;}
		}
		/// <returns>Returns the number of characters in the fixed record layout</returns>
        public short tFixedRecLen
        {
            get {return _fixedRecordLength;}
        }
        /// <returns>Returns a string of ALL fields in this record, using the field widths specified in this class.  The resulting record buffer value can be re-passed to this object's record buffer property if the object's record layout matches that of the source.</returns>
		public string tRecBuffer
		{
			// A null record acts like an empty one: the first Substring call in GetField fails,
			// its catch returns an empty string, and every field is then cleared through its
			// setter.
			set
			{
				// Resets the read cursor to the start of the new text. The loop then slices the
				// fields strictly in numeric order, so each field's position comes from the widths
				// of the fields before it, not from tFieldStartPosition.
				PrepGetField(value);
				// Example: with a 10-character input, field 0 gets characters 1 to 4 and field 1
				// gets 5 to 6. Field 2's 8-character read runs past the end and comes back empty,
				// and every later field is set to empty too. Each empty value is then trimmed or
				// padded by its property setter.
				for(short fieldNbr=0; fieldNbr<=tFieldCount -1; fieldNbr++)
				{
					// Each ordinary field is read using its width from tFieldLength, and the
					// result goes through tSetFieldValue, so setter truncation and trimming apply.
					if(tFieldName(fieldNbr) != "VarPortion")
					{
						tSetFieldValue(fieldNbr, GetField(tFieldLength(fieldNbr)));
					}
					else if(tFieldName(fieldNbr) == "VarPortion")
					{
						// A field named VarPortion is read with a length of -1. That makes
						// GetField take everything left in the text and move the cursor to -1.
						tSetFieldValue(fieldNbr, GetField(-1));
					}
				}
			}

			get
			{
				// Create the full record
				PrepAddToRecord();
				// Each value is padded to its width here and then appended with -1, so AddToRecord
				// does not pad it again. Setters cap every value at its width, so each padded
				// piece is exactly that width.
				for(short fieldNbr=0; fieldNbr<=tFieldCount-1; fieldNbr++)
				{
					if(tFieldName(fieldNbr) != "VarPortion")
					{
						AddToRecord(tGetFieldValue(fieldNbr).PadRight(tFieldLength(fieldNbr)), -1);
					}
					else if(tFieldName(fieldNbr) == "VarPortion")
					{
						// A field named VarPortion is appended as it is, with no padding.
						AddToRecord(tGetFieldValue(fieldNbr), -1);
					}
				}
				// GetRecord pads to at least tFixedRecLen. With every piece at full width, the
				// built text is already 588 characters long, so it comes back unchanged.
				return GetRecord(tFixedRecLen);
			}
		}
			#endregion

			#region | Fixed Length Layout Fields |
		/// <summary>
		/// Occupies positions 0 to 3. In this setter and every one below, a value longer than the
		/// width is cut to its first characters and stored that way, without trimming. A value of
		/// the width or shorter goes through GetAutoTrimmedField. With AutoTrimFields off, "12"
		/// becomes "12  "; with it on, " 12 " becomes "12". A null value throws at value.Length.
		/// </summary>
		public string TransPortNum
		{
			get{return _transPortNum;}
			set
			{
				if(value.Length > 4)
				{
					_transPortNum = value.Substring(0, 4);
				}
				else
				{
					_transPortNum = GetAutoTrimmedField(value, 4);
				}
			}
		}

		/// <summary>
		/// Two characters at positions 4 and 5. "ABC" is stored as "AB", and "A" becomes "A " or
		/// "A" depending on AutoTrimFields.
		/// </summary>
		public string Reason
		{
			get{return _reason;}
			set
			{
				if(value.Length > 2)
				{
					_reason = value.Substring(0, 2);
				}
				else
				{
					_reason = GetAutoTrimmedField(value, 2);
				}
			}
		}

		/// <summary>
		/// Eight characters at positions 6 to 13. The setter keeps the text only and checks no date
		/// format, so any eight characters are accepted.
		/// </summary>
		public string DepartStartDate
		{
			get{return _departStartDate;}
			set
			{
				if(value.Length > 8)
				{
					_departStartDate = value.Substring(0, 8);
				}
				else
				{
					_departStartDate = GetAutoTrimmedField(value, 8);
				}
			}
		}

		/// <summary>
		/// Four characters at positions 14 to 17. As with the dates, no time format is checked.
		/// </summary>
		public string DepartStartTime
		{
			get{return _departStartTime;}
			set
			{
				if(value.Length > 4)
				{
					_departStartTime = value.Substring(0, 4);
				}
				else
				{
					_departStartTime = GetAutoTrimmedField(value, 4);
				}
			}
		}

		/// <summary>
		/// Eight characters at positions 18 to 25. No relation to DepartStartDate is checked or
		/// enforced.
		/// </summary>
		public string DepartEndDate
		{
			get{return _departEndDate;}
			set
			{
				if(value.Length > 8)
				{
					_departEndDate = value.Substring(0, 8);
				}
				else
				{
					_departEndDate = GetAutoTrimmedField(value, 8);
				}
			}
		}

		public string DepartEndTime
		{
			get{return _departEndTime;}
			set
			{
				if(value.Length > 4)
				{
					_departEndTime = value.Substring(0, 4);
				}
				else
				{
					_departEndTime = GetAutoTrimmedField(value, 4);
				}
			}
		}

		/// <summary>
		/// Ten characters at positions 30 to 39. The value stays text and is not checked to be
		/// numeric, so "12,345.6 mi" would be cut to "12,345.6 m".
		/// </summary>
		public string DepartStartMileage
		{
			get{return _departStartMileage;}
			set
			{
				if(value.Length > 10)
				{
					_departStartMileage = value.Substring(0, 10);
				}
				else
				{
					_departStartMileage = GetAutoTrimmedField(value, 10);
				}
			}
		}

		public string DepartEndMileage
		{
			get{return _departEndMileage;}
			set
			{
				if(value.Length > 10)
				{
					_departEndMileage = value.Substring(0, 10);
				}
				else
				{
					_departEndMileage = GetAutoTrimmedField(value, 10);
				}
			}
		}

		/// <summary>
		/// One character at position 50. With AutoTrimFields off, an empty value becomes a single
		/// space. With it on, the value stays empty until the tRecBuffer getter pads it for output.
		/// </summary>
		public string TwoWayYN
		{
			get{return _twoWayYN;}
			set
			{
				if(value.Length > 1)
				{
					_twoWayYN = value.Substring(0, 1);
				}
				else
				{
					_twoWayYN = GetAutoTrimmedField(value, 1);
				}
			}
		}

		/// <summary>
		/// Starts the return group at position 51, straight after TwoWayYN. The return fields are
		/// stored whatever TwoWayYN holds.
		/// </summary>
		public string ReturnStartDate
		{
			get{return _returnStartDate;}
			set
			{
				if(value.Length > 8)
				{
					_returnStartDate = value.Substring(0, 8);
				}
				else
				{
					_returnStartDate = GetAutoTrimmedField(value, 8);
				}
			}
		}

		public string ReturnStartTime
		{
			get{return _returnStartTime;}
			set
			{
				if(value.Length > 4)
				{
					_returnStartTime = value.Substring(0, 4);
				}
				else
				{
					_returnStartTime = GetAutoTrimmedField(value, 4);
				}
			}
		}

		public string ReturnEndDate
		{
			get{return _returnEndDate;}
			set
			{
				if(value.Length > 8)
				{
					_returnEndDate = value.Substring(0, 8);
				}
				else
				{
					_returnEndDate = GetAutoTrimmedField(value, 8);
				}
			}
		}

		public string ReturnEndTime
		{
			get{return _returnEndTime;}
			set
			{
				if(value.Length > 4)
				{
					_returnEndTime = value.Substring(0, 4);
				}
				else
				{
					_returnEndTime = GetAutoTrimmedField(value, 4);
				}
			}
		}

		public string ReturnStartMileage
		{
			get{return _returnStartMileage;}
			set
			{
				if(value.Length > 10)
				{
					_returnStartMileage = value.Substring(0, 10);
				}
				else
				{
					_returnStartMileage = GetAutoTrimmedField(value, 10);
				}
			}
		}

		public string ReturnEndMileage
		{
			get{return _returnEndMileage;}
			set
			{
				if(value.Length > 10)
				{
					_returnEndMileage = value.Substring(0, 10);
				}
				else
				{
					_returnEndMileage = GetAutoTrimmedField(value, 10);
				}
			}
		}

		/// <summary>
		/// Ten characters at positions 95 to 104. With AutoTrimFields on, a code such as "  A12" is
		/// stored as "A12", which suits comparisons against other codes.
		/// </summary>
		public string StartCode
		{
			get{return _startCode;}
			set
			{
				if(value.Length > 10)
				{
					_startCode = value.Substring(0, 10);
				}
				else
				{
					_startCode = GetAutoTrimmedField(value, 10);
				}
			}
		}

		/// <summary>
		/// Eighty characters at positions 105 to 184. It is one of three 80-wide description
		/// fields, each following a 10-character code.
		/// </summary>
		public string StartDesc
		{
			get{return _startDesc;}
			set
			{
				if(value.Length > 80)
				{
					_startDesc = value.Substring(0, 80);
				}
				else
				{
					_startDesc = GetAutoTrimmedField(value, 80);
				}
			}
		}

		/// <summary>
		/// Ten characters at positions 185 to 194, that is, StartDesc's start of 105 plus its width
		/// of 80.
		/// </summary>
		public string DestinationCode
		{
			get{return _destinationCode;}
			set
			{
				if(value.Length > 10)
				{
					_destinationCode = value.Substring(0, 10);
				}
				else
				{
					_destinationCode = GetAutoTrimmedField(value, 10);
				}
			}
		}

		public string DestinationDesc
		{
			get{return _destinationDesc;}
			set
			{
				if(value.Length > 80)
				{
					_destinationDesc = value.Substring(0, 80);
				}
				else
				{
					_destinationDesc = GetAutoTrimmedField(value, 80);
				}
			}
		}

		/// <summary>
		/// One character at position 275. Only the first character of a longer input such as "Yes"
		/// is kept, giving "Y".
		/// </summary>
		public string TrackDetailedYN
		{
			get{return _trackDetailedYN;}
			set
			{
				if(value.Length > 1)
				{
					_trackDetailedYN = value.Substring(0, 1);
				}
				else
				{
					_trackDetailedYN = GetAutoTrimmedField(value, 1);
				}
			}
		}

		/// <summary>
		/// Seven characters at positions 276 to 282. CompletedTimeEnteredBy follows with the same
		/// width.
		/// </summary>
		public string TimeEnteredBy
		{
			get{return _timeEnteredBy;}
			set
			{
				if(value.Length > 7)
				{
					_timeEnteredBy = value.Substring(0, 7);
				}
				else
				{
					_timeEnteredBy = GetAutoTrimmedField(value, 7);
				}
			}
		}

		public string CompletedTimeEnteredBy
		{
			get{return _completedTimeEnteredBy;}
			set
			{
				if(value.Length > 7)
				{
					_completedTimeEnteredBy = value.Substring(0, 7);
				}
				else
				{
					_completedTimeEnteredBy = GetAutoTrimmedField(value, 7);
				}
			}
		}

		/// <summary>
		/// One character at position 290, between the two 7-wide entry fields and Comments.
		/// </summary>
		public string CompleteYN
		{
			get{return _completeYN;}
			set
			{
				if(value.Length > 1)
				{
					_completeYN = value.Substring(0, 1);
				}
				else
				{
					_completeYN = GetAutoTrimmedField(value, 1);
				}
			}
		}

		/// <summary>
		/// Sixty characters at positions 291 to 350. Longer text is cut, so everything from the
		/// 61st character on is lost without any error.
		/// </summary>
		public string Comments
		{
			get{return _comments;}
			set
			{
				if(value.Length > 60)
				{
					_comments = value.Substring(0, 60);
				}
				else
				{
					_comments = GetAutoTrimmedField(value, 60);
				}
			}
		}

		/// <summary>
		/// Seven characters at positions 351 to 357, immediately followed by the six ID fields of
		/// the same width.
		/// </summary>
		public string UnitID
		{
			get{return _unitID;}
			set
			{
				if(value.Length > 7)
				{
					_unitID = value.Substring(0, 7);
				}
				else
				{
					_unitID = GetAutoTrimmedField(value, 7);
				}
			}
		}

		/// <summary>
		/// ID1 to ID6 are six consecutive 7-character fields covering positions 358 to 399. Each
		/// has its own setter with the same rules.
		/// </summary>
		public string ID1
		{
			get{return _iD1;}
			set
			{
				if(value.Length > 7)
				{
					_iD1 = value.Substring(0, 7);
				}
				else
				{
					_iD1 = GetAutoTrimmedField(value, 7);
				}
			}
		}

		public string ID2
		{
			get{return _iD2;}
			set
			{
				if(value.Length > 7)
				{
					_iD2 = value.Substring(0, 7);
				}
				else
				{
					_iD2 = GetAutoTrimmedField(value, 7);
				}
			}
		}

		public string ID3
		{
			get{return _iD3;}
			set
			{
				if(value.Length > 7)
				{
					_iD3 = value.Substring(0, 7);
				}
				else
				{
					_iD3 = GetAutoTrimmedField(value, 7);
				}
			}
		}

		public string ID4
		{
			get{return _iD4;}
			set
			{
				if(value.Length > 7)
				{
					_iD4 = value.Substring(0, 7);
				}
				else
				{
					_iD4 = GetAutoTrimmedField(value, 7);
				}
			}
		}

		public string ID5
		{
			get{return _iD5;}
			set
			{
				if(value.Length > 7)
				{
					_iD5 = value.Substring(0, 7);
				}
				else
				{
					_iD5 = GetAutoTrimmedField(value, 7);
				}
			}
		}

		public string ID6
		{
			get{return _iD6;}
			set
			{
				if(value.Length > 7)
				{
					_iD6 = value.Substring(0, 7);
				}
				else
				{
					_iD6 = GetAutoTrimmedField(value, 7);
				}
			}
		}

		/// <summary>
		/// Ten characters at positions 400 to 409. It is stored independently of DestinationCode,
		/// and neither setter reads the other.
		/// </summary>
		public string AltDestinationCode
		{
			get{return _altDestinationCode;}
			set
			{
				if(value.Length > 10)
				{
					_altDestinationCode = value.Substring(0, 10);
				}
				else
				{
					_altDestinationCode = GetAutoTrimmedField(value, 10);
				}
			}
		}

		public string AltDestinationDesc
		{
			get{return _altDestinationDesc;}
			set
			{
				if(value.Length > 80)
				{
					_altDestinationDesc = value.Substring(0, 80);
				}
				else
				{
					_altDestinationDesc = GetAutoTrimmedField(value, 80);
				}
			}
		}

		/// <summary>
		/// Three characters at positions 490 to 492. Barracks follows with the same width.
		/// </summary>
		public string Troop
		{
			get{return _troop;}
			set
			{
				if(value.Length > 3)
				{
					_troop = value.Substring(0, 3);
				}
				else
				{
					_troop = GetAutoTrimmedField(value, 3);
				}
			}
		}

		public string Barracks
		{
			get{return _barracks;}
			set
			{
				if(value.Length > 3)
				{
					_barracks = value.Substring(0, 3);
				}
				else
				{
					_barracks = GetAutoTrimmedField(value, 3);
				}
			}
		}

		/// <summary>
		/// One character at position 496, the second-to-last field of the fixed portion.
		/// </summary>
		public string CancelledYN
		{
			get{return _cancelledYN;}
			set
			{
				if(value.Length > 1)
				{
					_cancelledYN = value.Substring(0, 1);
				}
				else
				{
					_cancelledYN = GetAutoTrimmedField(value, 1);
				}
			}
		}

		/// <summary>
		/// The last field of the fixed portion, six characters at positions 497 to 502. tRecBuffer
		/// still reads and writes it like any other field, so its position must be kept for the
		/// appended fields to line up.
		/// </summary>
		public string TransAgencyNOTUSED
		{
			get{return _transAgencyNOTUSED;}
			set
			{
				if(value.Length > 6)
				{
					_transAgencyNOTUSED = value.Substring(0, 6);
				}
				else
				{
					_transAgencyNOTUSED = GetAutoTrimmedField(value, 6);
				}
			}
		}

		/// <returns>This element is a field appended to the fixed length portion.</returns>
		public string CreatedDate
		{
			get{return _createdDate;}
			set
			{
				// Eight characters at positions 503 to 510. As field 37, it is the first of the
				// appended fields and uses the same cut-then-trim-or-pad rule.
				if(value.Length > 8)
				{
					_createdDate = value.Substring(0, 8);
				}
				else
				{
					_createdDate = GetAutoTrimmedField(value, 8);
				}
			}
		}

		/// <returns>This element is a field appended to the fixed length portion.</returns>
		public string CreatedTime
		{
			get{return _createdTime;}
			set
			{
				if(value.Length > 4)
				{
					_createdTime = value.Substring(0, 4);
				}
				else
				{
					_createdTime = GetAutoTrimmedField(value, 4);
				}
			}
		}

		/// <returns>This element is a field appended to the fixed length portion.</returns>
		public string CreatedID
		{
			get{return _createdID;}
			set
			{
				if(value.Length > 7)
				{
					_createdID = value.Substring(0, 7);
				}
				else
				{
					_createdID = GetAutoTrimmedField(value, 7);
				}
			}
		}

		/// <returns>This element is a field appended to the fixed length portion.</returns>
		public string ModifiedDate
		{
			get{return _modifiedDate;}
			set
			{
				if(value.Length > 8)
				{
					_modifiedDate = value.Substring(0, 8);
				}
				else
				{
					_modifiedDate = GetAutoTrimmedField(value, 8);
				}
			}
		}

		/// <returns>This element is a field appended to the fixed length portion.</returns>
		public string ModifiedTime
		{
			get{return _modifiedTime;}
			set
			{
				// Four characters at positions 530 to 533. As with the departure times, the text
				// is not checked.
				if(value.Length > 4)
				{
					_modifiedTime = value.Substring(0, 4);
				}
				else
				{
					_modifiedTime = GetAutoTrimmedField(value, 4);
				}
			}
		}

		/// <returns>This element is a field appended to the fixed length portion.</returns>
		public string ModifiedID
		{
			get{return _modifiedID;}
			set
			{
				if(value.Length > 7)
				{
					_modifiedID = value.Substring(0, 7);
				}
				else
				{
					_modifiedID = GetAutoTrimmedField(value, 7);
				}
			}
		}

		/// <returns>This element is a field appended to the fixed length portion.</returns>
		public string TransAgency
		{
			get{return _transAgency;}
			set
			{
				// Ten characters at positions 541 to 550, four wider than TransAgencyNOTUSED. The
				// two are separate fields, and setting one leaves the other unchanged.
				if(value.Length > 10)
				{
					_transAgency = value.Substring(0, 10);
				}
				else
				{
					_transAgency = GetAutoTrimmedField(value, 10);
				}
			}
		}

		/// <returns>This element is a field appended to the fixed length portion.</returns>
		public string Filler
		{
			get{return _filler;}
			set
			{
				// Thirty-seven characters at positions 551 to 587, so the record ends exactly at
				// 588. It is stored and rebuilt like any data field, so text placed here survives
				// a round trip through tRecBuffer.
				if(value.Length > 37)
				{
					_filler = value.Substring(0, 37);
				}
				else
				{
					_filler = GetAutoTrimmedField(value, 37);
				}
			}
		}

				#endregion

		#endregion

		#region | Constructors and Destructors |

        /// <summary>
        /// Leaves every field empty and AutoTrimFields false. Calling tClearRec afterwards would
        /// pad each field to its width.
        /// </summary>
        public Transprt()
        {
            // Constructor
        }

        public void Dispose()
        {
            // Dispose(true) only sets the flag, and SuppressFinalize is called after it.
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        private void Dispose(bool disposing)
        {
            // Repeated calls find the flag already set and do nothing more.
            if (!_disposed)
            {
                _disposed = true;
            }
        }

		#endregion

		#region | ZalveroCommonObject Member Functions |
        ///<summary>Returns the FieldName for the specified FieldNumber.  Field numbers begin at 0.</summary>
        ///<returns>Returns a Field Name</returns>
        public string tFieldName(short fieldNumber)
        {
                // This numbering is the order of the record layout and must agree with
                // tFieldByName, tFieldLength, tFieldStartPosition, tGetFieldValue and
                // tSetFieldValue. Numbers outside 0 to 44 return an empty string, which never
                // matches "VarPortion" in the tRecBuffer loops.
                switch (fieldNumber) {
                    case 0:
                        return ("TransPortNum");
                    case 1:
                        return ("Reason");
                    case 2:
                        return ("DepartStartDate");
                    case 3:
                        return ("DepartStartTime");
                    case 4:
                        return ("DepartEndDate");
                    case 5:
                        return ("DepartEndTime");
                    case 6:
                        return ("DepartStartMileage");
                    case 7:
                        return ("DepartEndMileage");
                    case 8:
                        return ("TwoWayYN");
                    case 9:
                        return ("ReturnStartDate");
                    case 10:
                        return ("ReturnStartTime");
                    case 11:
                        return ("ReturnEndDate");
                    case 12:
                        return ("ReturnEndTime");
                    case 13:
                        return ("ReturnStartMileage");
                    case 14:
                        return ("ReturnEndMileage");
                    case 15:
                        return ("StartCode");
                    case 16:
                        return ("StartDesc");
                    case 17:
                        return ("DestinationCode");
                    case 18:
                        return ("DestinationDesc");
                    case 19:
                        return ("TrackDetailedYN");
                    case 20:
                        return ("TimeEnteredBy");
                    case 21:
                        return ("CompletedTimeEnteredBy");
                    case 22:
                        return ("CompleteYN");
                    case 23:
                        return ("Comments");
                    case 24:
                        return ("UnitID");
                    case 25:
                        return ("ID1");
                    case 26:
                        return ("ID2");
                    case 27:
                        return ("ID3");
                    case 28:
                        return ("ID4");
                    case 29:
                        return ("ID5");
                    case 30:
                        return ("ID6");
                    case 31:
                        return ("AltDestinationCode");
                    case 32:
                        return ("AltDestinationDesc");
                    case 33:
                        return ("Troop");
                    case 34:
                        return ("Barracks");
                    case 35:
                        return ("CancelledYN");
                    case 36:
                        return ("TransAgencyNOTUSED");
                    case 37:
                        return ("CreatedDate");
                    case 38:
                        return ("CreatedTime");
                    case 39:
                        return ("CreatedID");
                    case 40:
                        return ("ModifiedDate");
                    case 41:
                        return ("ModifiedTime");
                    case 42:
                        return ("ModifiedID");
                    case 43:
                        return ("TransAgency");
                    case 44:
                        return ("Filler");
                    default:
                        return(string.Empty);
                }
        }
        ///<summary>Returns the FieldNumber for the specified FieldName.  Field numbers begin at 0.</summary>
        ///<returns>Returns a Field Number</returns>
        /// <remarks> Returns -1 if the field is not found </remarks>
        public short tFieldByName(string fieldName)
		{
                // Matching is exact and case-sensitive, so "transportnum" returns -1. A null name
                // falls through to the default case and also returns -1.
                switch (fieldName) {
                    case"TransPortNum":
                        return 0;
                    case"Reason":
                        return 1;
                    case"DepartStartDate":
                        return 2;
                    case"DepartStartTime":
                        return 3;
                    case"DepartEndDate":
                        return 4;
                    case"DepartEndTime":
                        return 5;
                    case"DepartStartMileage":
                        return 6;
                    case"DepartEndMileage":
                        return 7;
                    case"TwoWayYN":
                        return 8;
                    case"ReturnStartDate":
                        return 9;
                    case"ReturnStartTime":
                        return 10;
                    case"ReturnEndDate":
                        return 11;
                    case"ReturnEndTime":
                        return 12;
                    case"ReturnStartMileage":
                        return 13;
                    case"ReturnEndMileage":
                        return 14;
                    case"StartCode":
                        return 15;
                    case"StartDesc":
                        return 16;
                    case"DestinationCode":
                        return 17;
                    case"DestinationDesc":
                        return 18;
                    case"TrackDetailedYN":
                        return 19;
                    case"TimeEnteredBy":
                        return 20;
                    case"CompletedTimeEnteredBy":
                        return 21;
                    case"CompleteYN":
                        return 22;
                    case"Comments":
                        return 23;
                    case"UnitID":
                        return 24;
                    case"ID1":
                        return 25;
                    case"ID2":
                        return 26;
                    case"ID3":
                        return 27;
                    case"ID4":
                        return 28;
                    case"ID5":
                        return 29;
                    case"ID6":
                        return 30;
                    case"AltDestinationCode":
                        return 31;
                    case"AltDestinationDesc":
                        return 32;
                    case"Troop":
                        return 33;
                    case"Barracks":
                        return 34;
                    case"CancelledYN":
                        return 35;
                    case"TransAgencyNOTUSED":
                        return 36;
                    case"CreatedDate":
                        return 37;
                    case"CreatedTime":
                        return 38;
                    case"CreatedID":
                        return 39;
                    case"ModifiedDate":
                        return 40;
                    case"ModifiedTime":
                        return 41;
                    case"ModifiedID":
                        return 42;
                    case"TransAgency":
                        return 43;
                    case"Filler":
                        return 44;
                    default:
                        return(-1);
                }
        }
        ///<summary>Returns the StartPosition for the specified FieldNumber.  Field numbers begin at 0.</summary>
        ///<returns>Returns the position of the first character in this field</returns>
        /// <remarks> Returns 0 if the field is not found </remarks>
        public short tFieldStartPosition(short fieldNumber)
		{
                // Offsets are 0-based, and each is the previous start plus the previous width; for
                // example, StartDesc at 105 plus 80 gives DestinationCode at 185. An unknown
                // number also returns 0, the same as field 0, so callers need to check the range
                // first. The tRecBuffer accessors work out positions by walking widths and do not
                // call this.
                switch (fieldNumber) {
                    case 0:
                        return 0; // ( 1)TransPortNum
                    case 1:
                        return 4; // ( 2)Reason
                    case 2:
                        return 6; // ( 3)DepartStartDate
                    case 3:
                        return 14; // ( 4)DepartStartTime
                    case 4:
                        return 18; // ( 5)DepartEndDate
                    case 5:
                        return 26; // ( 6)DepartEndTime
                    case 6:
                        return 30; // ( 7)DepartStartMileage
                    case 7:
                        return 40; // ( 8)DepartEndMileage
                    case 8:
                        return 50; // ( 9)TwoWayYN
                    case 9:
                        return 51; // (10)ReturnStartDate
                    case 10:
                        return 59; // (11)ReturnStartTime
                    case 11:
                        return 63; // (12)ReturnEndDate
                    case 12:
                        return 71; // (13)ReturnEndTime
                    case 13:
                        return 75; // (14)ReturnStartMileage
                    case 14:
                        return 85; // (15)ReturnEndMileage
                    case 15:
                        return 95; // (16)StartCode
                    case 16:
                        return 105; // (17)StartDesc
                    case 17:
                        return 185; // (18)DestinationCode
                    case 18:
                        return 195; // (19)DestinationDesc
                    case 19:
                        return 275; // (20)TrackDetailedYN
                    case 20:
                        return 276; // (21)TimeEnteredBy
                    case 21:
                        return 283; // (22)CompletedTimeEnteredBy
                    case 22:
                        return 290; // (23)CompleteYN
                    case 23:
                        return 291; // (24)Comments
                    case 24:
                        return 351; // (25)UnitID
                    case 25:
                        return 358; // (26)ID1
                    case 26:
                        return 365; // (27)ID2
                    case 27:
                        return 372; // (28)ID3
                    case 28:
                        return 379; // (29)ID4
                    case 29:
                        return 386; // (30)ID5
                    case 30:
                        return 393; // (31)ID6
                    case 31:
                        return 400; // (32)AltDestinationCode
                    case 32:
                        return 410; // (33)AltDestinationDesc
                    case 33:
                        return 490; // (34)Troop
                    case 34:
                        return 493; // (35)Barracks
                    case 35:
                        return 496; // (36)CancelledYN
                    case 36:
                        return 497; // (37)TransAgencyNOTUSED
                    case 37:
                        return 503; // ( + )CreatedDate
                    case 38:
                        return 511; // ( + )CreatedTime
                    case 39:
                        return 515; // ( + )CreatedID
                    case 40:
                        return 522; // ( + )ModifiedDate
                    case 41:
                        return 530; // ( + )ModifiedTime
                    case 42:
                        return 534; // ( + )ModifiedID
                    case 43:
                        return 541; // ( + )TransAgency
                    case 44:
                        return 551; // ( + )Filler
                    default:
                        return(0);
                }
        }
        ///<summary>Returns the FieldLength for the specified FieldNumber.  Field numbers begin at 0.</summary>
        ///<returns>Returns a Field Length (zero if Field not found)</returns>
        public short tFieldLength(short fieldNumber)
		{
                // These widths must match the cut-off used in each property setter, or a value
                // would be cut to one width and padded to another. Unknown numbers return 0, and a
                // width of 0 passed to GetField would take the rest of the text.
                switch (fieldNumber) {
                    case 0:
                        return 4;
                    case 1:
                        return 2;
                    case 2:
                        return 8;
                    case 3:
                        return 4;
                    case 4:
                        return 8;
                    case 5:
                        return 4;
                    case 6:
                        return 10;
                    case 7:
                        return 10;
                    case 8:
                        return 1;
                    case 9:
                        return 8;
                    case 10:
                        return 4;
                    case 11:
                        return 8;
                    case 12:
                        return 4;
                    case 13:
                        return 10;
                    case 14:
                        return 10;
                    case 15:
                        return 10;
                    case 16:
                        return 80;
                    case 17:
                        return 10;
                    case 18:
                        return 80;
                    case 19:
                        return 1;
                    case 20:
                        return 7;
                    case 21:
                        return 7;
                    case 22:
                        return 1;
                    case 23:
                        return 60;
                    case 24:
                        return 7;
                    case 25:
                        return 7;
                    case 26:
                        return 7;
                    case 27:
                        return 7;
                    case 28:
                        return 7;
                    case 29:
                        return 7;
                    case 30:
                        return 7;
                    case 31:
                        return 10;
                    case 32:
                        return 80;
                    case 33:
                        return 3;
                    case 34:
                        return 3;
                    case 35:
                        return 1;
                    case 36:
                        return 6;
                    case 37:
                        return 8; // ( + )CreatedDate
                    case 38:
                        return 4; // ( + )CreatedTime
                    case 39:
                        return 7; // ( + )CreatedID
                    case 40:
                        return 8; // ( + )ModifiedDate
                    case 41:
                        return 4; // ( + )ModifiedTime
                    case 42:
                        return 7; // ( + )ModifiedID
                    case 43:
                        return 10; // ( + )TransAgency
                    case 44:
                        return 37; // ( + )Filler
                    default:
                        return 0;
                }
        }
        ///<summary>Returns the FieldValue for the specified FieldNumber.  Field numbers begin at 0.</summary>
        ///<returns>Returns a Field Value as a String</returns>
        /// <remarks> Returns Empty String if the field is not found </remarks>
        public string tGetFieldValue(short fieldNumber)
		{
                // Returns the stored property value as it is: padded to width if AutoTrimFields
                // was off when it was set, trimmed if it was on. Unknown numbers give an empty
                // string.
                switch (fieldNumber) {
                    case 0:
                        return TransPortNum;
                    case 1:
                        return Reason;
                    case 2:
                        return DepartStartDate;
                    case 3:
                        return DepartStartTime;
                    case 4:
                        return DepartEndDate;
                    case 5:
                        return DepartEndTime;
                    case 6:
                        return DepartStartMileage;
                    case 7:
                        return DepartEndMileage;
                    case 8:
                        return TwoWayYN;
                    case 9:
                        return ReturnStartDate;
                    case 10:
                        return ReturnStartTime;
                    case 11:
                        return ReturnEndDate;
                    case 12:
                        return ReturnEndTime;
                    case 13:
                        return ReturnStartMileage;
                    case 14:
                        return ReturnEndMileage;
                    case 15:
                        return StartCode;
                    case 16:
                        return StartDesc;
                    case 17:
                        return DestinationCode;
                    case 18:
                        return DestinationDesc;
                    case 19:
                        return TrackDetailedYN;
                    case 20:
                        return TimeEnteredBy;
                    case 21:
                        return CompletedTimeEnteredBy;
                    case 22:
                        return CompleteYN;
                    case 23:
                        return Comments;
                    case 24:
                        return UnitID;
                    case 25:
                        return ID1;
                    case 26:
                        return ID2;
                    case 27:
                        return ID3;
                    case 28:
                        return ID4;
                    case 29:
                        return ID5;
                    case 30:
                        return ID6;
                    case 31:
                        return AltDestinationCode;
                    case 32:
                        return AltDestinationDesc;
                    case 33:
                        return Troop;
                    case 34:
                        return Barracks;
                    case 35:
                        return CancelledYN;
                    case 36:
                        return TransAgencyNOTUSED;
                    case 37:
                        return CreatedDate; // ( + )CreatedDate
                    case 38:
                        return CreatedTime; // ( + )CreatedTime
                    case 39:
                        return CreatedID; // ( + )CreatedID
                    case 40:
                        return ModifiedDate; // ( + )ModifiedDate
                    case 41:
                        return ModifiedTime; // ( + )ModifiedTime
                    case 42:
                        return ModifiedID; // ( + )ModifiedID
                    case 43:
                        return TransAgency; // ( + )TransAgency
                    case 44:
                        return Filler; // ( + )Filler
                    default:
                        return(string.Empty);
                }
        }
        ///<summary>Sets the FieldValue for the specified FieldNumber.  Field numbers begin at 0.</summary>
        /// <remarks> Assumes the value for the field is valid.  No error is thrown if the field is not found</remarks>
        public void tSetFieldValue(short fieldNumber, string fieldValue)
		{
                // Going through the properties applies the same truncation and trim-or-pad rules
                // as direct assignment. A null fieldValue for a valid number throws from the
                // setter, while an unknown number is ignored.
                switch (fieldNumber) {
                    case 0:
                        TransPortNum = fieldValue;
                        break;
                    case 1:
                        Reason = fieldValue;
                        break;
                    case 2:
                        DepartStartDate = fieldValue;
                        break;
                    case 3:
                        DepartStartTime = fieldValue;
                        break;
                    case 4:
                        DepartEndDate = fieldValue;
                        break;
                    case 5:
                        DepartEndTime = fieldValue;
                        break;
                    case 6:
                        DepartStartMileage = fieldValue;
                        break;
                    case 7:
                        DepartEndMileage = fieldValue;
                        break;
                    case 8:
                        TwoWayYN = fieldValue;
                        break;
                    case 9:
                        ReturnStartDate = fieldValue;
                        break;
                    case 10:
                        ReturnStartTime = fieldValue;
                        break;
                    case 11:
                        ReturnEndDate = fieldValue;
                        break;
                    case 12:
                        ReturnEndTime = fieldValue;
                        break;
                    case 13:
                        ReturnStartMileage = fieldValue;
                        break;
                    case 14:
                        ReturnEndMileage = fieldValue;
                        break;
                    case 15:
                        StartCode = fieldValue;
                        break;
                    case 16:
                        StartDesc = fieldValue;
                        break;
                    case 17:
                        DestinationCode = fieldValue;
                        break;
                    case 18:
                        DestinationDesc = fieldValue;
                        break;
                    case 19:
                        TrackDetailedYN = fieldValue;
                        break;
                    case 20:
                        TimeEnteredBy = fieldValue;
                        break;
                    case 21:
                        CompletedTimeEnteredBy = fieldValue;
                        break;
                    case 22:
                        CompleteYN = fieldValue;
                        break;
                    case 23:
                        Comments = fieldValue;
                        break;
                    case 24:
                        UnitID = fieldValue;
                        break;
                    case 25:
                        ID1 = fieldValue;
                        break;
                    case 26:
                        ID2 = fieldValue;
                        break;
                    case 27:
                        ID3 = fieldValue;
                        break;
                    case 28:
                        ID4 = fieldValue;
                        break;
                    case 29:
                        ID5 = fieldValue;
                        break;
                    case 30:
                        ID6 = fieldValue;
                        break;
                    case 31:
                        AltDestinationCode = fieldValue;
                        break;
                    case 32:
                        AltDestinationDesc = fieldValue;
                        break;
                    case 33:
                        Troop = fieldValue;
                        break;
                    case 34:
                        Barracks = fieldValue;
                        break;
                    case 35:
                        CancelledYN = fieldValue;
                        break;
                    case 36:
                        TransAgencyNOTUSED = fieldValue;
                        break;
                    case 37:
                        CreatedDate = fieldValue; // ( + )CreatedDate
                        break;
                    case 38:
                        CreatedTime = fieldValue; // ( + )CreatedTime
                        break;
                    case 39:
                        CreatedID = fieldValue; // ( + )CreatedID
                        break;
                    case 40:
                        ModifiedDate = fieldValue; // ( + )ModifiedDate
                        break;
                    case 41:
                        ModifiedTime = fieldValue; // ( + )ModifiedTime
                        break;
                    case 42:
                        ModifiedID = fieldValue; // ( + )ModifiedID
                        break;
                    case 43:
                        TransAgency = fieldValue; // ( + )TransAgency
                        break;
                    case 44:
                        Filler = fieldValue; // ( + )Filler
                        break;
                }
        return;
        }
        ///<summary>Clears out each field in the record, so that no field contains any value (empty string, or just space padded as appropriate).</summary>
        public void tClearRec()
        {
            // Each field receives an empty string, which ends up either empty (AutoTrimFields on)
            // or as spaces of the field width (off).
            for(short fieldNbr=0; fieldNbr<=tFieldCount-1; fieldNbr++) 
            {
                tSetFieldValue(fieldNbr, string.Empty);
            }
        }
        ///<summary>Copies the field values of the specified object, without making a reference to the original.  Only objects with the same type name are copied</summary>
        ///<param name="sourceRecObj">The source object to copy fields from</param>
        public void tClone(object sourceRecObj)
        {
            // The copy passes through the source's record text, so the values are re-parsed by
            // this object's setters under this object's AutoTrimFields setting. The source's own
            // flag is not copied.
            try
            {
            // Ensure that it's the same type of object!
            if (sourceRecObj !=null)
            {
                // Types are compared by simple name only, so the namespace is not checked. The
                // property is then read through this type's PropertyInfo. Any exception from that,
                // such as from a different class that shares the name, ends in the catch below
                // with a blank record.
                if (sourceRecObj.GetType().Name == this.GetType().Name)
                {
                    // Use the same type, so it should have the same fields
                    tRecBuffer = (string)this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
                }
                else
                {
                    // Unknown what type was passed in, so just set to a blank record!
                    tRecBuffer = string.Empty;
                }
            }
            else
            {
                // A null source gives the same result as tClearRec, because an empty record makes
                // the first GetField read fail and every later read return empty.
                tRecBuffer = string.Empty;
            }
            }
            catch
            {
                // Unknown, so just set to a blank record!
                tRecBuffer = string.Empty;
            }
        }
        /// <summary>Returns a fixed length field as a trimmed field (if AutoTrimFields is set) or a field padded to the file layout defined field width (if it isn't)</summary>
        private string GetAutoTrimmedField(string fieldValue, short fieldLength)
        {
            // Only reached for values no longer than the width, since each setter cuts longer ones
            // first. Trim removes leading as well as trailing whitespace, so "  AB" becomes "AB".
            if (_autoTrimFields)
            {
                return fieldValue.Trim();
            }
            else
            {
                // PadRight never shortens a string, so a value already at the field width is
                // returned unchanged.
                return fieldValue.PadRight(fieldLength);
            }
        }
        private void PrepAddToRecord()
        {
            // Must run before the first AddToRecord of a build; otherwise text from the previous
            // build would be appended to. It also gives GetRecord a non-null string to measure.
            _recordToBuild = string.Empty;
        }
        private void AddToRecord(string field, short fieldLength)
        {
            // A positive length pads the piece, and PadRight does not cut longer text. Zero or
            // less appends the piece unchanged, which is how the tRecBuffer getter calls it after
            // padding the value itself.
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
            // The cursor is 1-based, so GetField subtracts one before each Substring call.
            _nextStartField = 1;
        }
        private string GetField(short fieldLength)
        {
            // fieldLength needs to be 0 or less for fields without fixed lengths
            string strField = String.Empty;
            try
            {
                // A cursor of -1 skips reading and leaves strField empty, so once the text is used
                // up, all remaining fields come back empty.
                if (_nextStartField > 0)
                {
                    if (fieldLength > 0)
                    {
                        // Substring throws if fewer than fieldLength characters remain. The catch
                        // then returns an empty string and stops further reads, so a field only
                        // partly present is dropped rather than returned short.
                        strField = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
                        _nextStartField += fieldLength;
                        // Check for this field being the last (don't overreach end of string!)
                        if (_nextStartField > _recordToSplit.Length)
                        {
                            // Example: with 6-character text and fields of width 4 and 2, the
                            // cursor reaches 7, which is past the end, so it is set to -1.
                            _nextStartField = -1;
                        }
                    }
                    else
                    {
                        // Get terminal string portion
                        strField = _recordToSplit.Substring(_nextStartField - 1);
                        // A terminal read consumes the rest of the text, so any field after it is
                        // empty.
                        _nextStartField = -1;
                    }
                }
            }
            catch
            {
                // Any exception, including one caused by null record text, ends parsing for the
                // rest of this pass.
                _nextStartField = -1;
                return string.Empty;
            }
            return strField;
        }
        private string GetRecord(short smallestLength)
        {
            // smallestLength needs to be a zero if you wish to ignore the whole thing
            string strRecord = string.Empty;
            // Output shorter than smallestLength is padded to it, and the Substring keeps exactly
            // smallestLength characters. Longer output is returned whole and never cut. A
            // smallestLength of 0 or less returns the text as built.
            if (_recordToBuild.Length < smallestLength)
            {
                if (smallestLength > 0)
                {
                    strRecord = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
                }
                else
                {
                    strRecord = _recordToBuild;
                }
            }
            else
            {
                strRecord = _recordToBuild;
            }
            return strRecord;
        }

		#endregion
    }
}
