/*
 * Converts between a 269-character fixed-width query record and 46 string properties, one per
 * field. Each property setter caps its value at the field's width, then pads it with spaces or
 * trims it, depending on AutoTrimFields. Reading tRecBuffer walks the fields in index order
 * through tFieldName, tGetFieldValue and tFieldLength, and appends the padded values to a shared
 * build buffer. Writing tRecBuffer cuts the incoming record in index order using a shared split
 * buffer and cursor, and passes each piece back through tSetFieldValue. The lookup methods are
 * parallel switch tables keyed by the same field index, so they must change together.
 */
using System;
using QuaveVik.Zalvero.Common.Enumerations;

namespace QuaveVik.Zalvero.Common.Objects
{
	/// <summary>
	/// Binary serialization stores every instance field, including the build buffer, the split
	/// buffer and the cursor, not only the 46 values.
	/// </summary>
	[Serializable()]
	public class MSGXAVehicleQryString : IDisposable, IZalveroCommonObject
	{
		/// <summary>
		/// Dispose(bool) sets this flag, but no member reads it, so a disposed instance keeps
		/// working as before.
		/// </summary>
		private bool _disposed;
		
		/*************************Miscellaneous Properties*************************/
		private bool _autoTrimFields;
		/// <summary>
		/// This is off by default, so the setters pad values to full field width until a caller
		/// turns it on.
		/// </summary>
		public bool AutoTrimFields
		{
			get { return _autoTrimFields; }
			set
			{
				_autoTrimFields = value;
				// Reading tRecBuffer always gives at least 269 characters, so this test always
				// passes. The self-assignment writes the record out and parses it back, which runs
				// every stored value through its setter under the new mode. Example:
				// qvVehicleColor holding "RD " with trimming off becomes "RD" once trimming is
				// turned on, and becomes "RD " again when it is turned off.
				if (string.Empty != tRecBuffer)
					tRecBuffer=tRecBuffer;
				
			}
		}
		
		/// <summary>
		/// The count is fixed at 46. Every loop over the fields runs indexes 0 to 45, which matches
		/// the cases in the switch tables below.
		/// </summary>
		public int tFieldCount
		{
			get { return _fieldCount; }
		}
		
		/// <summary>
		/// 269 is the last field's start, 268, plus its width, 1. GetRecord pads a shorter build up
		/// to this length.
		/// </summary>
		private short _fixedRecordLength = 269;
		public short tFixedRecLen
		{
			get { return _fixedRecordLength; }
		}

		/// <summary>
		/// Reading builds the record from scratch each time. Writing overwrites every field, so
		/// assigning a short record clears the fields it does not reach.
		/// </summary>
		public string tRecBuffer
		{
			get
			{
				// This resets the shared build buffer; without it, each read would append to the
				// previous result.
				PrepAddToRecord();
				for (short i = 0; i <= (tFieldCount - 1); i++)
				{
					// Padding each value to its field width keeps later fields at the offsets that
					// tFieldStartPosition reports. The -1 width makes AddToRecord append the
					// already padded text unchanged.
					if (tFieldName(i) != "VarPortion")
						AddToRecord((tGetFieldValue(i)).PadRight(tFieldLength(i)), -1);
					else if (tFieldName(i) == "VarPortion")
						AddToRecord(tGetFieldValue(i), -1);
				}
				
				// The setters cap every value at its width, so the build is normally exactly 269
				// characters and GetRecord returns it as it is.
				return GetRecord(tFixedRecLen);
			}
			set
			{
				// This stores the record and sets a 1-based cursor. Fields are then cut in index
				// order, each starting where the previous one ended; tFieldStartPosition is not
				// consulted.
				PrepGetField(value);
				for (short i = 0; i <= (tFieldCount - 1); i++)
				{
					// A record shorter than 269 characters fills only the fields it fully covers.
					// The first field that runs past the end, and every field after it, receives
					// an empty string, which its setter then pads or leaves empty. Example: a
					// 10-character record gives qvID its first 7 characters, and qvXARegion gets
					// nothing because 3 characters cannot fill its 20.
					if (tFieldName(i) != "VarPortion")
						tSetFieldValue(i, GetField(tFieldLength(i)));
					else if (tFieldName(i) == "VarPortion")
						tSetFieldValue(i, GetField(-1));
				}
			}
		}
		
		/***********************Private Member Variables**************************/
		private int _fieldCount = 46;

		/// <summary>
		/// The backing values start empty rather than padded, so before any setter runs the getters
		/// return them unpadded even with trimming off.
		/// </summary>
		private string _qvID = string.Empty, _qvXARegion = string.Empty, _qvXAAgencyFromID = string.Empty, _qvXARefID = string.Empty, _qvStateCorrelationID = string.Empty;
		private string _qvRegPlateType = string.Empty, _qvVehicleYearFrom = string.Empty, _qvVehicleYearTo = string.Empty, _qvVehicleVIN = string.Empty, _qvVehicleMake = string.Empty;
		private string _qvVehicleStyle = string.Empty, _qvVehicleColor = string.Empty, _qvVehicleModel = string.Empty, _qvVehicleRegState = string.Empty, _qvVehicleRegNumber = string.Empty;
		private string _qvVehicleRegMatchType = string.Empty, _qvBoatHullSN = string.Empty, _qvBoatMake = string.Empty, _qvBoatHullMaterial = string.Empty, _qvBoatLength = string.Empty;
		private string _qvBoatOAN = string.Empty, _qvBoatBrand = string.Empty, _qvBoatHullShape = string.Empty, _qvBoatCat = string.Empty, _qvBoatCGDocNum = string.Empty;
		private string _qvBoatType = string.Empty, _qvBoatPropulsion = string.Empty, _qvBoatEPDAmount = string.Empty, _qvBoatEPD = string.Empty, _qvSearchFromDate = string.Empty;
		private string _qvSearchToDate = string.Empty, _qvSearchCallsYN = string.Empty, _qvSearchIncidentsYN = string.Empty, _qvSearchArrestsYN = string.Empty, _qvSearchFIYN = string.Empty;
		private string _qvSearchWarrantsYN = string.Empty, _qvSearchROYN = string.Empty, _qvSearchCitationYN = string.Empty, _qvSearchAccidentsYN = string.Empty, _qvSearchPTicketYN = string.Empty;
		private string _qvSearchDecalsYN = string.Empty, _qvSearchTroop = string.Empty, _qvSearchBarrack = string.Empty, _qvSearchNMS3YN = string.Empty;
		private string _qvSearchRecordsYN = string.Empty, _qvMatchBlankYN = string.Empty;
		
		/// <summary>
		/// This is the 1-based position in _recordToSplit of the next field to cut. It becomes -1
		/// once the record is used up or a cut fails, after which GetField returns empty.
		/// </summary>
		private short _nextStartField;
		/// <summary>
		/// PrepAddToRecord resets this buffer, AddToRecord grows it, and GetRecord reads it, in
		/// that order, during each tRecBuffer read.
		/// </summary>
		private string _recordToBuild;
		/// <summary>
		/// This holds the record being parsed by the tRecBuffer setter, so that successive GetField
		/// calls share it with the cursor.
		/// </summary>
		private string _recordToSplit;

		/// <summary>
		/// This is field 0, at columns 0 to 6. A value longer than 7 is cut to 7 characters without
		/// trimming; a shorter one goes through GetAutoTrimmedField. A null value throws at
		/// value.Length. Every setter below follows this pattern with its own width.
		/// </summary>
		public string qvID
		{
			get { return _qvID; }
			set
			{
				if (value.Length > 7)
				{
					_qvID = value.Substring(0, 7);
				}
				else
				{
					_qvID = GetAutoTrimmedField(value, 7);
				}
			}
		}

		/// <summary>
		/// Field 1 starts at offset 7 and is 20 wide. qvXAAgencyFromID, field 2, follows it at
		/// offset 27 with the same width.
		/// </summary>
		public string qvXARegion
		{
			get { return _qvXARegion; }
			set
			{
				if (value.Length > 20)
				{
					_qvXARegion = value.Substring(0, 20);
				}
				else
				{
					_qvXARegion = GetAutoTrimmedField(value, 20);
				}
			}
		}

		public string qvXAAgencyFromID
		{
			get { return _qvXAAgencyFromID; }
			set
			{
				if (value.Length > 20)
				{
					_qvXAAgencyFromID = value.Substring(0, 20);
				}
				else
				{
					_qvXAAgencyFromID = GetAutoTrimmedField(value, 20);
				}
			}
		}

		public string qvXARefID
		{
			get { return _qvXARefID; }
			set
			{
				if (value.Length > 10)
				{
					_qvXARefID = value.Substring(0, 10);
				}
				else
				{
					_qvXARefID = GetAutoTrimmedField(value, 10);
				}
			}
		}

		public string qvStateCorrelationID
		{
			get { return _qvStateCorrelationID; }
			set
			{
				if (value.Length > 10)
				{
					_qvStateCorrelationID = value.Substring(0, 10);
				}
				else
				{
					_qvStateCorrelationID = GetAutoTrimmedField(value, 10);
				}
			}
		}

		public string qvRegPlateType
		{
			get { return _qvRegPlateType; }
			set
			{
				if (value.Length > 10)
				{
					_qvRegPlateType = value.Substring(0, 10);
				}
				else
				{
					_qvRegPlateType = GetAutoTrimmedField(value, 10);
				}
			}
		}

		public string qvVehicleYearFrom
		{
			get { return _qvVehicleYearFrom; }
			set
			{
				if (value.Length > 4)
				{
					_qvVehicleYearFrom = value.Substring(0, 4);
				}
				else
				{
					_qvVehicleYearFrom = GetAutoTrimmedField(value, 4);
				}
			}
		}

		public string qvVehicleYearTo
		{
			get { return _qvVehicleYearTo; }
			set
			{
				if (value.Length > 4)
				{
					_qvVehicleYearTo = value.Substring(0, 4);
				}
				else
				{
					_qvVehicleYearTo = GetAutoTrimmedField(value, 4);
				}
			}
		}

		/// <summary>
		/// Field 8 starts at offset 85 and is 17 wide. With trimming on, a 20-character value is
		/// cut to its first 17 characters, and any trailing spaces within them stay, because the
		/// cutting branch skips trimming.
		/// </summary>
		public string qvVehicleVIN
		{
			get { return _qvVehicleVIN; }
			set
			{
				if (value.Length > 17)
				{
					_qvVehicleVIN = value.Substring(0, 17);
				}
				else
				{
					_qvVehicleVIN = GetAutoTrimmedField(value, 17);
				}
			}
		}

		public string qvVehicleMake
		{
			get { return _qvVehicleMake; }
			set
			{
				if (value.Length > 4)
				{
					_qvVehicleMake = value.Substring(0, 4);
				}
				else
				{
					_qvVehicleMake = GetAutoTrimmedField(value, 4);
				}
			}
		}

		public string qvVehicleStyle
		{
			get { return _qvVehicleStyle; }
			set
			{
				if (value.Length > 2)
				{
					_qvVehicleStyle = value.Substring(0, 2);
				}
				else
				{
					_qvVehicleStyle = GetAutoTrimmedField(value, 2);
				}
			}
		}

		public string qvVehicleColor
		{
			get { return _qvVehicleColor; }
			set
			{
				if (value.Length > 3)
				{
					_qvVehicleColor = value.Substring(0, 3);
				}
				else
				{
					_qvVehicleColor = GetAutoTrimmedField(value, 3);
				}
			}
		}

		/// <summary>
		/// Field 12 is the widest field, 30 characters, and starts at offset 111.
		/// </summary>
		public string qvVehicleModel
		{
			get { return _qvVehicleModel; }
			set
			{
				if (value.Length > 30)
				{
					_qvVehicleModel = value.Substring(0, 30);
				}
				else
				{
					_qvVehicleModel = GetAutoTrimmedField(value, 30);
				}
			}
		}

		public string qvVehicleRegState
		{
			get { return _qvVehicleRegState; }
			set
			{
				if (value.Length > 2)
				{
					_qvVehicleRegState = value.Substring(0, 2);
				}
				else
				{
					_qvVehicleRegState = GetAutoTrimmedField(value, 2);
				}
			}
		}

		public string qvVehicleRegNumber
		{
			get { return _qvVehicleRegNumber; }
			set
			{
				if (value.Length > 12)
				{
					_qvVehicleRegNumber = value.Substring(0, 12);
				}
				else
				{
					_qvVehicleRegNumber = GetAutoTrimmedField(value, 12);
				}
			}
		}

		/// <summary>
		/// Field 15 is a single character at offset 155. With trimming off, an empty value is
		/// stored as one space.
		/// </summary>
		public string qvVehicleRegMatchType
		{
			get { return _qvVehicleRegMatchType; }
			set
			{
				if (value.Length > 1)
				{
					_qvVehicleRegMatchType = value.Substring(0, 1);
				}
				else
				{
					_qvVehicleRegMatchType = GetAutoTrimmedField(value, 1);
				}
			}
		}

		/// <summary>
		/// Field 16 starts at offset 156 and is 20 wide. It opens the run of boat fields, 16 to 28,
		/// which ends at offset 233.
		/// </summary>
		public string qvBoatHullSN
		{
			get { return _qvBoatHullSN; }
			set
			{
				if (value.Length > 20)
				{
					_qvBoatHullSN = value.Substring(0, 20);
				}
				else
				{
					_qvBoatHullSN = GetAutoTrimmedField(value, 20);
				}
			}
		}

		public string qvBoatMake
		{
			get { return _qvBoatMake; }
			set
			{
				if (value.Length > 4)
				{
					_qvBoatMake = value.Substring(0, 4);
				}
				else
				{
					_qvBoatMake = GetAutoTrimmedField(value, 4);
				}
			}
		}

		public string qvBoatHullMaterial
		{
			get { return _qvBoatHullMaterial; }
			set
			{
				if (value.Length > 2)
				{
					_qvBoatHullMaterial = value.Substring(0, 2);
				}
				else
				{
					_qvBoatHullMaterial = GetAutoTrimmedField(value, 2);
				}
			}
		}

		public string qvBoatLength
		{
			get { return _qvBoatLength; }
			set
			{
				if (value.Length > 4)
				{
					_qvBoatLength = value.Substring(0, 4);
				}
				else
				{
					_qvBoatLength = GetAutoTrimmedField(value, 4);
				}
			}
		}

		public string qvBoatOAN
		{
			get { return _qvBoatOAN; }
			set
			{
				if (value.Length > 20)
				{
					_qvBoatOAN = value.Substring(0, 20);
				}
				else
				{
					_qvBoatOAN = GetAutoTrimmedField(value, 20);
				}
			}
		}

		public string qvBoatBrand
		{
			get { return _qvBoatBrand; }
			set
			{
				if (value.Length > 4)
				{
					_qvBoatBrand = value.Substring(0, 4);
				}
				else
				{
					_qvBoatBrand = GetAutoTrimmedField(value, 4);
				}
			}
		}

		public string qvBoatHullShape
		{
			get { return _qvBoatHullShape; }
			set
			{
				if (value.Length > 2)
				{
					_qvBoatHullShape = value.Substring(0, 2);
				}
				else
				{
					_qvBoatHullShape = GetAutoTrimmedField(value, 2);
				}
			}
		}

		public string qvBoatCat
		{
			get { return _qvBoatCat; }
			set
			{
				if (value.Length > 2)
				{
					_qvBoatCat = value.Substring(0, 2);
				}
				else
				{
					_qvBoatCat = GetAutoTrimmedField(value, 2);
				}
			}
		}

		public string qvBoatCGDocNum
		{
			get { return _qvBoatCGDocNum; }
			set
			{
				if (value.Length > 10)
				{
					_qvBoatCGDocNum = value.Substring(0, 10);
				}
				else
				{
					_qvBoatCGDocNum = GetAutoTrimmedField(value, 10);
				}
			}
		}

		public string qvBoatType
		{
			get { return _qvBoatType; }
			set
			{
				if (value.Length > 3)
				{
					_qvBoatType = value.Substring(0, 3);
				}
				else
				{
					_qvBoatType = GetAutoTrimmedField(value, 3);
				}
			}
		}

		public string qvBoatPropulsion
		{
			get { return _qvBoatPropulsion; }
			set
			{
				if (value.Length > 2)
				{
					_qvBoatPropulsion = value.Substring(0, 2);
				}
				else
				{
					_qvBoatPropulsion = GetAutoTrimmedField(value, 2);
				}
			}
		}

		public string qvBoatEPDAmount
		{
			get { return _qvBoatEPDAmount; }
			set
			{
				if (value.Length > 4)
				{
					_qvBoatEPDAmount = value.Substring(0, 4);
				}
				else
				{
					_qvBoatEPDAmount = GetAutoTrimmedField(value, 4);
				}
			}
		}

		public string qvBoatEPD
		{
			get { return _qvBoatEPD; }
			set
			{
				if (value.Length > 1)
				{
					_qvBoatEPD = value.Substring(0, 1);
				}
				else
				{
					_qvBoatEPD = GetAutoTrimmedField(value, 1);
				}
			}
		}

		/// <summary>
		/// Field 29 starts at offset 234 and is 8 wide. No format is checked, so any 8 characters
		/// are accepted.
		/// </summary>
		public string qvSearchFromDate
		{
			get { return _qvSearchFromDate; }
			set
			{
				if (value.Length > 8)
				{
					_qvSearchFromDate = value.Substring(0, 8);
				}
				else
				{
					_qvSearchFromDate = GetAutoTrimmedField(value, 8);
				}
			}
		}

		public string qvSearchToDate
		{
			get { return _qvSearchToDate; }
			set
			{
				if (value.Length > 8)
				{
					_qvSearchToDate = value.Substring(0, 8);
				}
				else
				{
					_qvSearchToDate = GetAutoTrimmedField(value, 8);
				}
			}
		}

		/// <summary>
		/// This is the first of the single-character flags at offsets 250 to 259, fields 31 to 40.
		/// The setter accepts any character, not only Y or N.
		/// </summary>
		public string qvSearchCallsYN
		{
			get { return _qvSearchCallsYN; }
			set
			{
				if (value.Length > 1)
				{
					_qvSearchCallsYN = value.Substring(0, 1);
				}
				else
				{
					_qvSearchCallsYN = GetAutoTrimmedField(value, 1);
				}
			}
		}

		public string qvSearchIncidentsYN
		{
			get { return _qvSearchIncidentsYN; }
			set
			{
				if (value.Length > 1)
				{
					_qvSearchIncidentsYN = value.Substring(0, 1);
				}
				else
				{
					_qvSearchIncidentsYN = GetAutoTrimmedField(value, 1);
				}
			}
		}

		public string qvSearchArrestsYN
		{
			get { return _qvSearchArrestsYN; }
			set
			{
				if (value.Length > 1)
				{
					_qvSearchArrestsYN = value.Substring(0, 1);
				}
				else
				{
					_qvSearchArrestsYN = GetAutoTrimmedField(value, 1);
				}
			}
		}

		public string qvSearchFIYN
		{
			get { return _qvSearchFIYN; }
			set
			{
				if (value.Length > 1)
				{
					_qvSearchFIYN = value.Substring(0, 1);
				}
				else
				{
					_qvSearchFIYN = GetAutoTrimmedField(value, 1);
				}
			}
		}

		public string qvSearchWarrantsYN
		{
			get { return _qvSearchWarrantsYN; }
			set
			{
				if (value.Length > 1)
				{
					_qvSearchWarrantsYN = value.Substring(0, 1);
				}
				else
				{
					_qvSearchWarrantsYN = GetAutoTrimmedField(value, 1);
				}
			}
		}

		public string qvSearchROYN
		{
			get { return _qvSearchROYN; }
			set
			{
				if (value.Length > 1)
				{
					_qvSearchROYN = value.Substring(0, 1);
				}
				else
				{
					_qvSearchROYN = GetAutoTrimmedField(value, 1);
				}
			}
		}

		public string qvSearchCitationYN
		{
			get { return _qvSearchCitationYN; }
			set
			{
				if (value.Length > 1)
				{
					_qvSearchCitationYN = value.Substring(0, 1);
				}
				else
				{
					_qvSearchCitationYN = GetAutoTrimmedField(value, 1);
				}
			}
		}

		public string qvSearchAccidentsYN
		{
			get { return _qvSearchAccidentsYN; }
			set
			{
				if (value.Length > 1)
				{
					_qvSearchAccidentsYN = value.Substring(0, 1);
				}
				else
				{
					_qvSearchAccidentsYN = GetAutoTrimmedField(value, 1);
				}
			}
		}

		public string qvSearchPTicketYN
		{
			get { return _qvSearchPTicketYN; }
			set
			{
				if (value.Length > 1)
				{
					_qvSearchPTicketYN = value.Substring(0, 1);
				}
				else
				{
					_qvSearchPTicketYN = GetAutoTrimmedField(value, 1);
				}
			}
		}

		public string qvSearchDecalsYN
		{
			get { return _qvSearchDecalsYN; }
			set
			{
				if (value.Length > 1)
				{
					_qvSearchDecalsYN = value.Substring(0, 1);
				}
				else
				{
					_qvSearchDecalsYN = GetAutoTrimmedField(value, 1);
				}
			}
		}

		/// <summary>
		/// Field 41 at offset 260 and qvSearchBarrack, field 42 at offset 263, are three characters
		/// wide and sit between two runs of one-character flags.
		/// </summary>
		public string qvSearchTroop
		{
			get { return _qvSearchTroop; }
			set
			{
				if (value.Length > 3)
				{
					_qvSearchTroop = value.Substring(0, 3);
				}
				else
				{
					_qvSearchTroop = GetAutoTrimmedField(value, 3);
				}
			}
		}

		public string qvSearchBarrack
		{
			get { return _qvSearchBarrack; }
			set
			{
				if (value.Length > 3)
				{
					_qvSearchBarrack = value.Substring(0, 3);
				}
				else
				{
					_qvSearchBarrack = GetAutoTrimmedField(value, 3);
				}
			}
		}

		public string qvSearchNMS3YN
		{
			get { return _qvSearchNMS3YN; }
			set
			{
				if (value.Length > 1)
				{
					_qvSearchNMS3YN = value.Substring(0, 1);
				}
				else
				{
					_qvSearchNMS3YN = GetAutoTrimmedField(value, 1);
				}
			}
		}

		public string qvSearchRecordsYN
		{
			get { return _qvSearchRecordsYN; }
			set
			{
				if (value.Length > 1)
				{
					_qvSearchRecordsYN = value.Substring(0, 1);
				}
				else
				{
					_qvSearchRecordsYN = GetAutoTrimmedField(value, 1);
				}
			}
		}

		/// <summary>
		/// Field 45 is the last field, at offset 268. Its end fixes the record length at 269.
		/// </summary>
		public string qvMatchBlankYN
		{
			get { return _qvMatchBlankYN; }
			set
			{
				if (value.Length > 1)
				{
					_qvMatchBlankYN = value.Substring(0, 1);
				}
				else
				{
					_qvMatchBlankYN = GetAutoTrimmedField(value, 1);
				}
			}
		}

		/// <summary>
		/// Nothing is set here. The fields rely on their declarations, and AutoTrimFields starts
		/// false.
		/// </summary>
		public MSGXAVehicleQryString()
		{
		}
		
		/// <summary>
		/// This marks the instance as disposed. It releases nothing, since the class holds only
		/// strings and numbers.
		/// </summary>
		public void Dispose()
		{
			
			Dispose(true);
			GC.SuppressFinalize(this);
		}
		
		/// <summary>
		/// The disposing argument is not consulted; only the flag changes, and only on the first
		/// call.
		/// </summary>
		private void Dispose(bool disposing)
		{
			if (!_disposed)
			{
				_disposed = true;
			}
		}

		/***********************Public Methods***********************************/
		public string tFieldName(short fieldNumber)
		{
			// This maps an index to a name. The order of these cases defines the record layout,
			// and it must match tFieldByName, tFieldStartPosition, tFieldLength, tGetFieldValue
			// and tSetFieldValue case for case. An index outside 0 to 45 gives an empty string.
			switch (fieldNumber)
			{
				case 0:
					return "qvID";
				case 1:
					return "qvXARegion";
				case 2:
					return "qvXAAgencyFromID";
				case 3:
					return "qvXARefID";
				case 4:
					return "qvStateCorrelationID";
				case 5:
					return "qvRegPlateType";
				case 6:
					return "qvVehicleYearFrom";
				case 7:
					return "qvVehicleYearTo";
				case 8:
					return "qvVehicleVIN";
				case 9:
					return "qvVehicleMake";
				case 10:
					return "qvVehicleStyle";
				case 11:
					return "qvVehicleColor";
				case 12:
					return "qvVehicleModel";
				case 13:
					return "qvVehicleRegState";
				case 14:
					return "qvVehicleRegNumber";
				case 15:
					return "qvVehicleRegMatchType";
				case 16:
					return "qvBoatHullSN";
				case 17:
					return "qvBoatMake";
				case 18:
					return "qvBoatHullMaterial";
				case 19:
					return "qvBoatLength";
				case 20:
					return "qvBoatOAN";
				case 21:
					return "qvBoatBrand";
				case 22:
					return "qvBoatHullShape";
				case 23:
					return "qvBoatCat";
				case 24:
					return "qvBoatCGDocNum";
				case 25:
					return "qvBoatType";
				case 26:
					return "qvBoatPropulsion";
				case 27:
					return "qvBoatEPDAmount";
				case 28:
					return "qvBoatEPD";
				case 29:
					return "qvSearchFromDate";
				case 30:
					return "qvSearchToDate";
				case 31:
					return "qvSearchCallsYN";
				case 32:
					return "qvSearchIncidentsYN";
				case 33:
					return "qvSearchArrestsYN";
				case 34:
					return "qvSearchFIYN";
				case 35:
					return "qvSearchWarrantsYN";
				case 36:
					return "qvSearchROYN";
				case 37:
					return "qvSearchCitationYN";
				case 38:
					return "qvSearchAccidentsYN";
				case 39:
					return "qvSearchPTicketYN";
				case 40:
					return "qvSearchDecalsYN";
				case 41:
					return "qvSearchTroop";
				case 42:
					return "qvSearchBarrack";
				case 43:
					return "qvSearchNMS3YN";
				case 44:
					return "qvSearchRecordsYN";
				case 45:
					return "qvMatchBlankYN";
				default:
					return string.Empty;
			}
		}

		public short tFieldByName(string fieldName)
		{
			// This is the inverse of tFieldName. Matching is exact and case-sensitive, and an
			// unknown or null name falls to the default and returns -1.
			switch (fieldName)
			{
				case "qvID":
					return 0;
				case "qvXARegion":
					return 1;
				case "qvXAAgencyFromID":
					return 2;
				case "qvXARefID":
					return 3;
				case "qvStateCorrelationID":
					return 4;
				case "qvRegPlateType":
					return 5;
				case "qvVehicleYearFrom":
					return 6;
				case "qvVehicleYearTo":
					return 7;
				case "qvVehicleVIN":
					return 8;
				case "qvVehicleMake":
					return 9;
				case "qvVehicleStyle":
					return 10;
				case "qvVehicleColor":
					return 11;
				case "qvVehicleModel":
					return 12;
				case "qvVehicleRegState":
					return 13;
				case "qvVehicleRegNumber":
					return 14;
				case "qvVehicleRegMatchType":
					return 15;
				case "qvBoatHullSN":
					return 16;
				case "qvBoatMake":
					return 17;
				case "qvBoatHullMaterial":
					return 18;
				case "qvBoatLength":
					return 19;
				case "qvBoatOAN":
					return 20;
				case "qvBoatBrand":
					return 21;
				case "qvBoatHullShape":
					return 22;
				case "qvBoatCat":
					return 23;
				case "qvBoatCGDocNum":
					return 24;
				case "qvBoatType":
					return 25;
				case "qvBoatPropulsion":
					return 26;
				case "qvBoatEPDAmount":
					return 27;
				case "qvBoatEPD":
					return 28;
				case "qvSearchFromDate":
					return 29;
				case "qvSearchToDate":
					return 30;
				case "qvSearchCallsYN":
					return 31;
				case "qvSearchIncidentsYN":
					return 32;
				case "qvSearchArrestsYN":
					return 33;
				case "qvSearchFIYN":
					return 34;
				case "qvSearchWarrantsYN":
					return 35;
				case "qvSearchROYN":
					return 36;
				case "qvSearchCitationYN":
					return 37;
				case "qvSearchAccidentsYN":
					return 38;
				case "qvSearchPTicketYN":
					return 39;
				case "qvSearchDecalsYN":
					return 40;
				case "qvSearchTroop":
					return 41;
				case "qvSearchBarrack":
					return 42;
				case "qvSearchNMS3YN":
					return 43;
				case "qvSearchRecordsYN":
					return 44;
				case "qvMatchBlankYN":
					return 45;
				default:
					return -1;
			}
		}

		public short tFieldStartPosition(short fieldNumber)
		{
			// Each start equals the sum of the widths of all earlier fields. For example, field 9
			// starts at 7+20+20+10+10+10+4+4+17 = 102. The tRecBuffer parser does not read this
			// table, so a width changed only in tFieldLength leaves these offsets unchanged.
			switch (fieldNumber)
			{
				case 0:
					return 0;
				case 1:
					return 7;
				case 2:
					return 27;
				case 3:
					return 47;
				case 4:
					return 57;
				case 5:
					return 67;
				case 6:
					return 77;
				case 7:
					return 81;
				case 8:
					return 85;
				case 9:
					return 102;
				case 10:
					return 106;
				case 11:
					return 108;
				case 12:
					return 111;
				case 13:
					return 141;
				case 14:
					return 143;
				case 15:
					return 155;
				case 16:
					return 156;
				case 17:
					return 176;
				case 18:
					return 180;
				case 19:
					return 182;
				case 20:
					return 186;
				case 21:
					return 206;
				case 22:
					return 210;
				case 23:
					return 212;
				case 24:
					return 214;
				case 25:
					return 224;
				case 26:
					return 227;
				case 27:
					return 229;
				case 28:
					return 233;
				case 29:
					return 234;
				case 30:
					return 242;
				case 31:
					return 250;
				case 32:
					return 251;
				case 33:
					return 252;
				case 34:
					return 253;
				case 35:
					return 254;
				case 36:
					return 255;
				case 37:
					return 256;
				case 38:
					return 257;
				case 39:
					return 258;
				case 40:
					return 259;
				case 41:
					return 260;
				case 42:
					return 263;
				case 43:
					return 266;
				case 44:
					return 267;
				case 45:
					return 268;
				// An unknown index maps to 0, the same as field 0, so a start of 0 alone does not
				// show that the index was valid.
				default:
					return 0;
			}
		}

		public short tFieldLength(short fieldNumber)
		{
			// These widths must agree with the caps in each property setter. Otherwise a setter
			// would truncate or pad to a different width than the record slot it fills.
			switch (fieldNumber)
			{
				case 0:
					return 7;
				case 1:
					return 20;
				case 2:
					return 20;
				case 3:
					return 10;
				case 4:
					return 10;
				case 5:
					return 10;
				case 6:
					return 4;
				case 7:
					return 4;
				case 8:
					return 17;
				case 9:
					return 4;
				case 10:
					return 2;
				case 11:
					return 3;
				case 12:
					return 30;
				case 13:
					return 2;
				case 14:
					return 12;
				case 15:
					return 1;
				case 16:
					return 20;
				case 17:
					return 4;
				case 18:
					return 2;
				case 19:
					return 4;
				case 20:
					return 20;
				case 21:
					return 4;
				case 22:
					return 2;
				case 23:
					return 2;
				case 24:
					return 10;
				case 25:
					return 3;
				case 26:
					return 2;
				case 27:
					return 4;
				case 28:
					return 1;
				case 29:
					return 8;
				case 30:
					return 8;
				case 31:
					return 1;
				case 32:
					return 1;
				case 33:
					return 1;
				case 34:
					return 1;
				case 35:
					return 1;
				case 36:
					return 1;
				case 37:
					return 1;
				case 38:
					return 1;
				case 39:
					return 1;
				case 40:
					return 1;
				case 41:
					return 3;
				case 42:
					return 3;
				case 43:
					return 1;
				case 44:
					return 1;
				case 45:
					return 1;
				// An unknown index reports width 0.
				default:
					return 0;
			}
		}

		public string tGetFieldValue(short fieldNumber)
		{
			// The value comes from the property getter. With trimming on, it may be shorter than
			// the field width, and the tRecBuffer getter pads it back.
			switch (fieldNumber)
			{
				case 0:
					return qvID;
				case 1:
					return qvXARegion;
				case 2:
					return qvXAAgencyFromID;
				case 3:
					return qvXARefID;
				case 4:
					return qvStateCorrelationID;
				case 5:
					return qvRegPlateType;
				case 6:
					return qvVehicleYearFrom;
				case 7:
					return qvVehicleYearTo;
				case 8:
					return qvVehicleVIN;
				case 9:
					return qvVehicleMake;
				case 10:
					return qvVehicleStyle;
				case 11:
					return qvVehicleColor;
				case 12:
					return qvVehicleModel;
				case 13:
					return qvVehicleRegState;
				case 14:
					return qvVehicleRegNumber;
				case 15:
					return qvVehicleRegMatchType;
				case 16:
					return qvBoatHullSN;
				case 17:
					return qvBoatMake;
				case 18:
					return qvBoatHullMaterial;
				case 19:
					return qvBoatLength;
				case 20:
					return qvBoatOAN;
				case 21:
					return qvBoatBrand;
				case 22:
					return qvBoatHullShape;
				case 23:
					return qvBoatCat;
				case 24:
					return qvBoatCGDocNum;
				case 25:
					return qvBoatType;
				case 26:
					return qvBoatPropulsion;
				case 27:
					return qvBoatEPDAmount;
				case 28:
					return qvBoatEPD;
				case 29:
					return qvSearchFromDate;
				case 30:
					return qvSearchToDate;
				case 31:
					return qvSearchCallsYN;
				case 32:
					return qvSearchIncidentsYN;
				case 33:
					return qvSearchArrestsYN;
				case 34:
					return qvSearchFIYN;
				case 35:
					return qvSearchWarrantsYN;
				case 36:
					return qvSearchROYN;
				case 37:
					return qvSearchCitationYN;
				case 38:
					return qvSearchAccidentsYN;
				case 39:
					return qvSearchPTicketYN;
				case 40:
					return qvSearchDecalsYN;
				case 41:
					return qvSearchTroop;
				case 42:
					return qvSearchBarrack;
				case 43:
					return qvSearchNMS3YN;
				case 44:
					return qvSearchRecordsYN;
				case 45:
					return qvMatchBlankYN;
				// An unknown index returns empty, so the value cannot be told apart from a field
				// that holds nothing.
				default:
					return string.Empty;
			}
		}

		public void tSetFieldValue(short fieldNumber, string fieldValue)
		{
			// Values are assigned through the public setters, so width caps and trimming still
			// apply. An unknown index is ignored without an error.
			switch (fieldNumber)
			{
				case 0:
					qvID = fieldValue;
					break;
				case 1:
					qvXARegion = fieldValue;
					break;
				case 2:
					qvXAAgencyFromID = fieldValue;
					break;
				case 3:
					qvXARefID = fieldValue;
					break;
				case 4:
					qvStateCorrelationID = fieldValue;
					break;
				case 5:
					qvRegPlateType = fieldValue;
					break;
				case 6:
					qvVehicleYearFrom = fieldValue;
					break;
				case 7:
					qvVehicleYearTo = fieldValue;
					break;
				case 8:
					qvVehicleVIN = fieldValue;
					break;
				case 9:
					qvVehicleMake = fieldValue;
					break;
				case 10:
					qvVehicleStyle = fieldValue;
					break;
				case 11:
					qvVehicleColor = fieldValue;
					break;
				case 12:
					qvVehicleModel = fieldValue;
					break;
				case 13:
					qvVehicleRegState = fieldValue;
					break;
				case 14:
					qvVehicleRegNumber = fieldValue;
					break;
				case 15:
					qvVehicleRegMatchType = fieldValue;
					break;
				case 16:
					qvBoatHullSN = fieldValue;
					break;
				case 17:
					qvBoatMake = fieldValue;
					break;
				case 18:
					qvBoatHullMaterial = fieldValue;
					break;
				case 19:
					qvBoatLength = fieldValue;
					break;
				case 20:
					qvBoatOAN = fieldValue;
					break;
				case 21:
					qvBoatBrand = fieldValue;
					break;
				case 22:
					qvBoatHullShape = fieldValue;
					break;
				case 23:
					qvBoatCat = fieldValue;
					break;
				case 24:
					qvBoatCGDocNum = fieldValue;
					break;
				case 25:
					qvBoatType = fieldValue;
					break;
				case 26:
					qvBoatPropulsion = fieldValue;
					break;
				case 27:
					qvBoatEPDAmount = fieldValue;
					break;
				case 28:
					qvBoatEPD = fieldValue;
					break;
				case 29:
					qvSearchFromDate = fieldValue;
					break;
				case 30:
					qvSearchToDate = fieldValue;
					break;
				case 31:
					qvSearchCallsYN = fieldValue;
					break;
				case 32:
					qvSearchIncidentsYN = fieldValue;
					break;
				case 33:
					qvSearchArrestsYN = fieldValue;
					break;
				case 34:
					qvSearchFIYN = fieldValue;
					break;
				case 35:
					qvSearchWarrantsYN = fieldValue;
					break;
				case 36:
					qvSearchROYN = fieldValue;
					break;
				case 37:
					qvSearchCitationYN = fieldValue;
					break;
				case 38:
					qvSearchAccidentsYN = fieldValue;
					break;
				case 39:
					qvSearchPTicketYN = fieldValue;
					break;
				case 40:
					qvSearchDecalsYN = fieldValue;
					break;
				case 41:
					qvSearchTroop = fieldValue;
					break;
				case 42:
					qvSearchBarrack = fieldValue;
					break;
				case 43:
					qvSearchNMS3YN = fieldValue;
					break;
				case 44:
					qvSearchRecordsYN = fieldValue;
					break;
				case 45:
					qvMatchBlankYN = fieldValue;
					break;
				default:
					break;
			}
		}

		public void tClearRec()
		{
			// Each field is set to empty through its setter. With trimming off, every field ends
			// up as spaces of its own width; with trimming on, each ends up as an empty string.
			for (short i = 0; i <= (tFieldCount - 1); i++)
				tSetFieldValue(i, string.Empty);
		}
		
		public void tClone(Object sourceRecObj)
		{
			// This copies another instance's values by passing its tRecBuffer text through this
			// instance's tRecBuffer setter, so widths and the trim mode of this instance apply.
			try
			{
				if (sourceRecObj != null)
				{
					// Types are compared by simple name only. If a same-named class from another
					// namespace reaches GetValue, the call throws, because the PropertyInfo
					// belongs to this type, and the catch below runs.
					if (sourceRecObj.GetType().Name == GetType().Name)
					{
						tRecBuffer = ((string) GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null));
					}
					else
					{
						// A null source, a different type and any exception all assign an empty
						// record. As with tClearRec, this leaves every field empty or filled with
						// spaces.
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

		private string GetAutoTrimmedField(string fieldValue, short fieldLength)
		{
			// This is called only with values no longer than fieldLength. Example with width 4: "
			// ab" becomes "ab" when trimming is on, because Trim removes leading spaces as well,
			// and becomes " ab " when trimming is off.
			if (_autoTrimFields)
				return fieldValue.Trim();
			else
				return fieldValue.PadRight(fieldLength);
		}
		
		/// <summary>
		/// Call this before the first AddToRecord of each build, or the new fields are appended
		/// after the previous record.
		/// </summary>
		private void PrepAddToRecord()
		{
			_recordToBuild = string.Empty;
		}

		private void AddToRecord(string field, short fieldLength)
		{
			// A positive width pads the text before appending it. Zero or a negative width appends
			// the text unchanged, which is how the tRecBuffer getter calls it after padding the
			// value itself.
			if (fieldLength > 0)
				_recordToBuild = _recordToBuild + field.PadRight(fieldLength);
			else
				_recordToBuild = _recordToBuild + field;
		}
		
		private void PrepGetField(string entireRecord)
		{
			_recordToSplit = entireRecord;
			// The cursor is 1-based, so GetField subtracts 1 before calling Substring.
			_nextStartField = 1;
		}

		private string GetField(short fieldLength)
		{
			string tField = string.Empty;
			
			try
			{
				// Once the cursor is -1, every later call returns empty without touching the
				// record.
				if (_nextStartField > 0)
				{
					if (fieldLength > 0)
					{
						// Substring throws when fewer than fieldLength characters remain, and the
						// catch turns that into an empty field and ends the walk. Example: at
						// cursor 8 in a 10-character record, a field 20 wide fails and yields
						// empty.
						tField = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
						_nextStartField += fieldLength;
						// The cursor passes the length only when the cut ended at or beyond the
						// last character. After field 45 of a 269-character record, for example,
						// the cursor is 269+1 = 270, which is more than 269, so it becomes -1.
						if (_nextStartField > _recordToSplit.Length)
							_nextStartField = -1;
					}
					else
					{
						// A zero or negative width takes the rest of the record from the cursor
						// onward.
						tField = _recordToSplit.Substring(_nextStartField - 1);
						_nextStartField = -1;
					}
				}
			}
			catch
			{
				_nextStartField = -1;
				return string.Empty;
			}
			return tField;
		}

		private string GetRecord(short smallestLength)
		{
			string record = string.Empty;
			
			// A build shorter than smallestLength is padded on the right with spaces up to that
			// length. A build at or above it is returned unchanged and is never cut. A
			// smallestLength of zero or less also returns the build unchanged.
			if (_recordToBuild.Length < smallestLength)
			{
				if (smallestLength > 0)
					record = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
				else
					record = _recordToBuild;
			}
			else
			{
				record = _recordToBuild;
			}
			
			return record;
		}
	}
}
