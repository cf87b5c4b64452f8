/*
 * Holds one fixed-layout text record of 76 fields (38 eight-character date fields, 37
 * four-character time fields and one six-character field) and converts between the separate fields
 * and a single 458-character string. Reading tRecBuffer walks the fields in index order and joins
 * each stored value padded to its width. Assigning tRecBuffer cuts the string into consecutive
 * slices of those widths and passes each slice back through the matching property setter. The
 * name, offset, width, get and set lookups all share the same 0 to 75 numbering, so adding or
 * moving a field means changing every table together with _fieldCount and _fixedRecordLength.
 * Building and splitting use private working fields on the instance, and each read or assignment
 * of tRecBuffer resets them before it starts.
 */
using System;

namespace QuaveVik.Zalvero.Common.Objects
{
    /// <summary>
    /// Marked serializable, so formatter-based serialization copies every instance field, including
    /// the trim flag and the working fields used for building and splitting records.
    /// </summary>
    [System.SerializableAttribute()]
    public class MSGTableSyncCMNInitString : System.IDisposable, IZalveroCommonObject
    {

        /// <summary>
        /// Guards Dispose(bool), so every call after the first does nothing.
        /// </summary>
        private bool _disposed;
        /// <summary>
        /// Defaults to false, so until AutoTrimFields is set, setters store short values
        /// right-padded to the full field width.
        /// </summary>
        private bool _autoTrimFields;
        /// <summary>
        /// 458 = 38 × 8 + 37 × 4 + 6, which also equals tFieldStartPosition(75) + tFieldLength(75)
        /// = 454 + 4; GetRecord pads a built record up to this length.
        /// </summary>
        private short _fixedRecordLength = 458;
        /// <summary>
        /// Upper bound for the loops in tRecBuffer and tClearRec; every switch table below covers
        /// exactly indexes 0 to 75.
        /// </summary>
        private int _fieldCount = 76;
        
        /// <summary>
        /// Backing fields start as unpadded empty strings, so the getters return "" until a setter
        /// runs, even when AutoTrimFields is off; the built record pads them to width anyway.
        /// </summary>
        private string _tsCRMTableLastModDate = string.Empty;
        private string _tsCRMTableLastModTime = string.Empty;
        private string _tsCMPSTableLastModDate = string.Empty;
        private string _tsCMPSTableLastModTime = string.Empty;
        private string _tsCFMTableLastModDate = string.Empty;
        private string _tsCFMTableLastModTime = string.Empty;
        private string _tsCNCICTableLastModDate = string.Empty;
        private string _tsCNCICTableLastModTime = string.Empty;
        private string _tsCGEO1LastModDate = string.Empty;
        private string _tsCGEO1LastModTime = string.Empty;
        private string _tsCGEO2LastModDate = string.Empty;
        private string _tsCGEO2LastModTime = string.Empty;
        private string _tsCSecurityLastModDate = string.Empty;
        private string _tsCSecurityLastModTime = string.Empty;
        private string _tsCFFCodesLastModDate = string.Empty;
        private string _tsCFFCodesLastModTime = string.Empty;
        private string _tsCBoatMakeLastModDate = string.Empty;
        private string _tsCBoatMakeLastModTime = string.Empty;
        private string _tsCGunMakeLastModDate = string.Empty;
        private string _tsCGunMakeLastModTime = string.Empty;
        private string _tsCAgencyLastModDate = string.Empty;
        private string _tsCAgencyLastModTime = string.Empty;
        private string _tsCSettingsLastModDate = string.Empty;
        private string _tsCSettingsLastModTime = string.Empty;
        private string _tsCMsgWKSModDate = string.Empty;
        private string _tsCMsgWKSModTime = string.Empty;
        private string _tsCGEOALModDate = string.Empty;
        private string _tsCGEOALModTime = string.Empty;
        private string _tsCLOGONModDate = string.Empty;
        private string _tsCLOGONModTime = string.Empty;
        private string _tsCLicAssnModDate = string.Empty;
        private string _tsCLicAssnModTime = string.Empty;
        private string _tsCTranCodeModDate = string.Empty;
        private string _tsCTranCodeModTime = string.Empty;
        private string _tsCLogOnExpModDate = string.Empty;
        private string _tsCLogOnExpModTime = string.Empty;
        private string _tsCNextNumModDate = string.Empty;
        private string _tsCNextNumModTime = string.Empty;
        private string _tsCDiagSymModDate = string.Empty;
        private string _tsCDiagSymModTime = string.Empty;
        private string _tsCDiagIconModDate = string.Empty;
        private string _tsCDiagIconModTime = string.Empty;
        private string _tsCDiagCSymModDate = string.Empty;
        private string _tsCDiagCSymModTime = string.Empty;
        private string _tsCDiagCIcnModDate = string.Empty;
        private string _tsCDiagCIcnModTime = string.Empty;
        private string _tsLogonQstModDate = string.Empty;
        private string _tsLogonQstModTime = string.Empty;
        private string _tsLogonAnsModDate = string.Empty;
        private string _tsLogonAnsModTime = string.Empty;
        private string _tsCUSR2GRPLastModDate = string.Empty;
        private string _tsCUSR2GRPLastModTime = string.Empty;
        private string _tsCRankHistLastModDate = string.Empty;
        private string _tsCRankHistLastModTime = string.Empty;
        private string _tsCXtrnlIDsLastModDate = string.Empty;
        private string _tsCXtrnlIDsLastModTime = string.Empty;
        private string _tsCGeoStTrnLastModDate = string.Empty;
        private string _tsCGeoStTrnLastModTime = string.Empty;
        private string _tsSSQUESTNModDate = string.Empty;
        private string _tsSSQUESTNModTime = string.Empty;
        private string _tsSSCODESModDate = string.Empty;
        private string _tsSSCODESModTime = string.Empty;
        private string _tsSSAssTypModDate = string.Empty;
        private string _tsSSAssTypModTime = string.Empty;
        private string _tsSSPosAnsModDate = string.Empty;
        private string _tsSSPosAnsModTime = string.Empty;
        private string _tsCMsgWksV2ModDate = string.Empty;
        private string _tsCMsgWksV2ModTime = string.Empty;
        private string _tsCFFCodesXLastModDate = string.Empty;
        private string _tsCFFCodesXLastModTime = string.Empty;
        private string _tsCCodesRMSLastModDate = string.Empty;
        private string _tsCCodesRMSLastModTime = string.Empty;
        private string _tsCCodesMPSLastModDate = string.Empty;
        private string _tsCCodesMPSLastModTime = string.Empty;
        private string _tsCCodesFMSLastModDate = string.Empty;
        private string _tsCCodesFMSLastModTime = string.Empty;

        /// <summary>
        /// The string last assigned to tRecBuffer, which GetField reads from.
        /// </summary>
        private string _recordToSplit;
        /// <summary>
        /// 1-based position of the next character GetField will take, or -1 once the record is used
        /// up or a slice has failed.
        /// </summary>
        private short _nextStartField;
        /// <summary>
        /// Accumulator that AddToRecord appends to while tRecBuffer is being read.
        /// </summary>
        private string _recordToBuild;
        
        /// <summary>
        /// Controls how setters store values that fit their width: true stores them trimmed, and
        /// false right-pads them with spaces to the full width. Values longer than the width are
        /// cut to the width in both cases.
        /// </summary>
        public bool AutoTrimFields
        {
            get { return _autoTrimFields; }
            set { 
													
				// Changing this setting forces a rebuild of the FixedLengthRecordBuffer
				_autoTrimFields = value;
				// The getter rebuilds the record from the current values, and the setter splits it
				// back through every field setter, which now applies the new flag. For example, a
				// 4-wide field holding "12  " becomes "12" when the flag turns on, and "12"
				// becomes "12  " when it turns off. The flag must be assigned before this round
				// trip.
				tRecBuffer = tRecBuffer;

            }
        }
        /// <summary>
        /// Fields are numbered 0 to tFieldCount - 1 in every lookup method.
        /// </summary>
        public int tFieldCount
        {
            get { return _fieldCount; }
        }
        /// <summary>
        /// Minimum length that GetRecord pads the built record to.
        /// </summary>
        public short tFixedRecLen
        {
            get { return _fixedRecordLength; }
        }
        /// <summary>
        /// The whole record as one string: read it to produce the fixed-length text, and assign it
        /// to load every field from such text.
        /// </summary>
        public string tRecBuffer
        {
            // Builds a fresh string on every read, with nothing cached, so changes to fields show
            // up on the next read. Each slice is padded to its width and setters never store more
            // than that width, so the result is 458 characters.
            get 
			{
				// Initialize "record building" variables
				PrepAddToRecord();
				

				// Build the record one field at a time
				for (short fn = 0; fn <= tFieldCount - 1; fn++)
				{
					if (tFieldName(fn) != "VarPortion")
					{
						// Add the field value to the record padded with trailing spaces (to the prescribed length), or if no length prescribed, don't pad it
						AddToRecord(tGetFieldValue(fn).PadRight(tFieldLength(fn)), -1);
					}
					else if (tFieldName(fn) == "VarPortion")
					{
						// Append the ending string, no matter how long, but don't add the trailing spaces (since the last field is a "catch all")
						AddToRecord(tGetFieldValue(fn), -1);
					}
				}
				
				// Because the joined fields already total 458 characters, GetRecord normally
				// returns the build unchanged; it would pad a shorter build with spaces.
				return GetRecord(tFixedRecLen);
            }
            // Splits by running widths, not by tFieldStartPosition. With a 12-character input,
            // field 0 gets characters 0 to 7 and field 1 gets 8 to 11; the position then passes
            // the end, so fields 2 to 75 receive empty strings, which their setters trim or pad. A
            // null or short input does not throw here, because GetField catches slicing errors.
            set
            {
                // Initialize "record splitting" variables
                PrepGetField(value);

                // Fields must be read in index order, because GetField only moves forward through
                // the string.
                for (short fn = 0; fn <= tFieldCount - 1; fn++)
                {
                    if (tFieldName(fn) != "VarPortion")
                    {
						// Assign the field value from the record
                        tSetFieldValue(fn, GetField(tFieldLength(fn)));
                    }
                    else if (tFieldName(fn) == "VarPortion")
                    {
						// Assign the ending string, no matter how long, but don't add the trailing spaces (since the last field is a "catch all")
                        tSetFieldValue(fn, GetField(-1));
                    }
                }
            }
        }
        /// <summary>
        /// Field 0, characters 0 to 7 of the built record. Every field property follows this
        /// pattern: input longer than the width keeps only its first characters, without trimming,
        /// and input that fits goes through GetAutoTrimmedField. A null value throws on
        /// value.Length.
        /// </summary>
        public string tsCRMTableLastModDate
        {
            get { return _tsCRMTableLastModDate; }
            set { 	
				// The width 8 must equal tFieldLength(0). For example, "ABCDEFGHIJ" is stored as
				// "ABCDEFGH" whatever AutoTrimFields is set to.
				if (value.Length > 8)
				{
					_tsCRMTableLastModDate = value.Substring(0, 8);
				}
				else
				{
					// With AutoTrimFields off, "AB" is stored as "AB" plus six spaces; with it on,
					// " AB " is stored as "AB".
					_tsCRMTableLastModDate = GetAutoTrimmedField(value,8);
				} 	
            }
        }
        /// <summary>
        /// Field 1, characters 8 to 11; time fields like this keep at most 4 characters, so "12345"
        /// is stored as "1234".
        /// </summary>
        public string tsCRMTableLastModTime
        {
            get { return _tsCRMTableLastModTime; }
            set { 	
				if (value.Length > 4)
				{
					_tsCRMTableLastModTime = value.Substring(0, 4);
				}
				else
				{
					_tsCRMTableLastModTime = GetAutoTrimmedField(value,4);
				} 	
            }
        }
        /// <summary>
        /// Field 2, characters 12 to 19; keeps at most 8 characters.
        /// </summary>
        public string tsCMPSTableLastModDate
        {
            get { return _tsCMPSTableLastModDate; }
            set { 	
				if (value.Length > 8)
				{
					_tsCMPSTableLastModDate = value.Substring(0, 8);
				}
				else
				{
					_tsCMPSTableLastModDate = GetAutoTrimmedField(value,8);
				} 	
            }
        }
        /// <summary>
        /// Field 3, characters 20 to 23; keeps at most 4 characters.
        /// </summary>
        public string tsCMPSTableLastModTime
        {
            get { return _tsCMPSTableLastModTime; }
            set { 	
				if (value.Length > 4)
				{
					_tsCMPSTableLastModTime = value.Substring(0, 4);
				}
				else
				{
					_tsCMPSTableLastModTime = GetAutoTrimmedField(value,4);
				} 	
            }
        }
        /// <summary>
        /// Field 4, characters 24 to 31; keeps at most 8 characters.
        /// </summary>
        public string tsCFMTableLastModDate
        {
            get { return _tsCFMTableLastModDate; }
            set { 	
				if (value.Length > 8)
				{
					_tsCFMTableLastModDate = value.Substring(0, 8);
				}
				else
				{
					_tsCFMTableLastModDate = GetAutoTrimmedField(value,8);
				} 	
            }
        }
        /// <summary>
        /// Field 5, characters 32 to 35; keeps at most 4 characters.
        /// </summary>
        public string tsCFMTableLastModTime
        {
            get { return _tsCFMTableLastModTime; }
            set { 	
				if (value.Length > 4)
				{
					_tsCFMTableLastModTime = value.Substring(0, 4);
				}
				else
				{
					_tsCFMTableLastModTime = GetAutoTrimmedField(value,4);
				} 	
            }
        }
        /// <summary>
        /// Field 6, characters 36 to 43; keeps at most 8 characters.
        /// </summary>
        public string tsCNCICTableLastModDate
        {
            get { return _tsCNCICTableLastModDate; }
            set { 	
				if (value.Length > 8)
				{
					_tsCNCICTableLastModDate = value.Substring(0, 8);
				}
				else
				{
					_tsCNCICTableLastModDate = GetAutoTrimmedField(value,8);
				} 	
            }
        }
        /// <summary>
        /// Field 7, characters 44 to 47; keeps at most 4 characters.
        /// </summary>
        public string tsCNCICTableLastModTime
        {
            get { return _tsCNCICTableLastModTime; }
            set { 	
				if (value.Length > 4)
				{
					_tsCNCICTableLastModTime = value.Substring(0, 4);
				}
				else
				{
					_tsCNCICTableLastModTime = GetAutoTrimmedField(value,4);
				} 	
            }
        }
        /// <summary>
        /// Field 8, characters 48 to 55; keeps at most 8 characters.
        /// </summary>
        public string tsCGEO1LastModDate
        {
            get { return _tsCGEO1LastModDate; }
            set { 	
				if (value.Length > 8)
				{
					_tsCGEO1LastModDate = value.Substring(0, 8);
				}
				else
				{
					_tsCGEO1LastModDate = GetAutoTrimmedField(value,8);
				} 	
            }
        }
        /// <summary>
        /// Field 9, characters 56 to 59; keeps at most 4 characters.
        /// </summary>
        public string tsCGEO1LastModTime
        {
            get { return _tsCGEO1LastModTime; }
            set { 	
				if (value.Length > 4)
				{
					_tsCGEO1LastModTime = value.Substring(0, 4);
				}
				else
				{
					_tsCGEO1LastModTime = GetAutoTrimmedField(value,4);
				} 	
            }
        }
        /// <summary>
        /// Field 10, characters 60 to 67; keeps at most 8 characters.
        /// </summary>
        public string tsCGEO2LastModDate
        {
            get { return _tsCGEO2LastModDate; }
            set { 	
				if (value.Length > 8)
				{
					_tsCGEO2LastModDate = value.Substring(0, 8);
				}
				else
				{
					_tsCGEO2LastModDate = GetAutoTrimmedField(value,8);
				} 	
            }
        }
        /// <summary>
        /// Field 11, characters 68 to 71; keeps at most 4 characters.
        /// </summary>
        public string tsCGEO2LastModTime
        {
            get { return _tsCGEO2LastModTime; }
            set { 	
				if (value.Length > 4)
				{
					_tsCGEO2LastModTime = value.Substring(0, 4);
				}
				else
				{
					_tsCGEO2LastModTime = GetAutoTrimmedField(value,4);
				} 	
            }
        }
        /// <summary>
        /// Field 12, characters 72 to 79; keeps at most 8 characters.
        /// </summary>
        public string tsCSecurityLastModDate
        {
            get { return _tsCSecurityLastModDate; }
            set { 	
				if (value.Length > 8)
				{
					_tsCSecurityLastModDate = value.Substring(0, 8);
				}
				else
				{
					_tsCSecurityLastModDate = GetAutoTrimmedField(value,8);
				} 	
            }
        }
        /// <summary>
        /// Field 13, characters 80 to 83; keeps at most 4 characters.
        /// </summary>
        public string tsCSecurityLastModTime
        {
            get { return _tsCSecurityLastModTime; }
            set { 	
				if (value.Length > 4)
				{
					_tsCSecurityLastModTime = value.Substring(0, 4);
				}
				else
				{
					_tsCSecurityLastModTime = GetAutoTrimmedField(value,4);
				} 	
            }
        }
        /// <summary>
        /// Field 14, characters 84 to 91; keeps at most 8 characters.
        /// </summary>
        public string tsCFFCodesLastModDate
        {
            get { return _tsCFFCodesLastModDate; }
            set { 	
				if (value.Length > 8)
				{
					_tsCFFCodesLastModDate = value.Substring(0, 8);
				}
				else
				{
					_tsCFFCodesLastModDate = GetAutoTrimmedField(value,8);
				} 	
            }
        }
        /// <summary>
        /// Field 15, characters 92 to 95; keeps at most 4 characters.
        /// </summary>
        public string tsCFFCodesLastModTime
        {
            get { return _tsCFFCodesLastModTime; }
            set { 	
				if (value.Length > 4)
				{
					_tsCFFCodesLastModTime = value.Substring(0, 4);
				}
				else
				{
					_tsCFFCodesLastModTime = GetAutoTrimmedField(value,4);
				} 	
            }
        }
        /// <summary>
        /// Field 16, characters 96 to 103; keeps at most 8 characters.
        /// </summary>
        public string tsCBoatMakeLastModDate
        {
            get { return _tsCBoatMakeLastModDate; }
            set { 	
				if (value.Length > 8)
				{
					_tsCBoatMakeLastModDate = value.Substring(0, 8);
				}
				else
				{
					_tsCBoatMakeLastModDate = GetAutoTrimmedField(value,8);
				} 	
            }
        }
        /// <summary>
        /// Field 17, characters 104 to 109, and the only six-character field. The limit of 6 here,
        /// tFieldLength(17) and the start of field 18 at 110 must change together.
        /// </summary>
        public string tsCBoatMakeLastModTime
        {
            get { return _tsCBoatMakeLastModTime; }
            set { 	
				// For example, "1234567" is cut to "123456", and "1234" is padded to six
				// characters when AutoTrimFields is off.
				if (value.Length > 6)
				{
					_tsCBoatMakeLastModTime = value.Substring(0, 6);
				}
				else
				{
					_tsCBoatMakeLastModTime = GetAutoTrimmedField(value,6);
				} 	
            }
        }
        /// <summary>
        /// Field 18, characters 110 to 117; from here on, every offset is 2 higher than a plain
        /// 8-and-4 pattern would give.
        /// </summary>
        public string tsCGunMakeLastModDate
        {
            get { return _tsCGunMakeLastModDate; }
            set { 	
				if (value.Length > 8)
				{
					_tsCGunMakeLastModDate = value.Substring(0, 8);
				}
				else
				{
					_tsCGunMakeLastModDate = GetAutoTrimmedField(value,8);
				} 	
            }
        }
        /// <summary>
        /// Field 19, characters 118 to 121; keeps at most 4 characters.
        /// </summary>
        public string tsCGunMakeLastModTime
        {
            get { return _tsCGunMakeLastModTime; }
            set { 	
				if (value.Length > 4)
				{
					_tsCGunMakeLastModTime = value.Substring(0, 4);
				}
				else
				{
					_tsCGunMakeLastModTime = GetAutoTrimmedField(value,4);
				} 	
            }
        }
        /// <summary>
        /// Field 20, characters 122 to 129; keeps at most 8 characters.
        /// </summary>
        public string tsCAgencyLastModDate
        {
            get { return _tsCAgencyLastModDate; }
            set { 	
				if (value.Length > 8)
				{
					_tsCAgencyLastModDate = value.Substring(0, 8);
				}
				else
				{
					_tsCAgencyLastModDate = GetAutoTrimmedField(value,8);
				} 	
            }
        }
        /// <summary>
        /// Field 21, characters 130 to 133; keeps at most 4 characters.
        /// </summary>
        public string tsCAgencyLastModTime
        {
            get { return _tsCAgencyLastModTime; }
            set { 	
				if (value.Length > 4)
				{
					_tsCAgencyLastModTime = value.Substring(0, 4);
				}
				else
				{
					_tsCAgencyLastModTime = GetAutoTrimmedField(value,4);
				} 	
            }
        }
        /// <summary>
        /// Field 22, characters 134 to 141; keeps at most 8 characters.
        /// </summary>
        public string tsCSettingsLastModDate
        {
            get { return _tsCSettingsLastModDate; }
            set { 	
				if (value.Length > 8)
				{
					_tsCSettingsLastModDate = value.Substring(0, 8);
				}
				else
				{
					_tsCSettingsLastModDate = GetAutoTrimmedField(value,8);
				} 	
            }
        }
        /// <summary>
        /// Field 23, characters 142 to 145; keeps at most 4 characters.
        /// </summary>
        public string tsCSettingsLastModTime
        {
            get { return _tsCSettingsLastModTime; }
            set { 	
				if (value.Length > 4)
				{
					_tsCSettingsLastModTime = value.Substring(0, 4);
				}
				else
				{
					_tsCSettingsLastModTime = GetAutoTrimmedField(value,4);
				} 	
            }
        }
        /// <summary>
        /// Field 24, characters 146 to 153; keeps at most 8 characters.
        /// </summary>
        public string tsCMsgWKSModDate
        {
            get { return _tsCMsgWKSModDate; }
            set { 	
				if (value.Length > 8)
				{
					_tsCMsgWKSModDate = value.Substring(0, 8);
				}
				else
				{
					_tsCMsgWKSModDate = GetAutoTrimmedField(value,8);
				} 	
            }
        }
        /// <summary>
        /// Field 25, characters 154 to 157; keeps at most 4 characters.
        /// </summary>
        public string tsCMsgWKSModTime
        {
            get { return _tsCMsgWKSModTime; }
            set { 	
				if (value.Length > 4)
				{
					_tsCMsgWKSModTime = value.Substring(0, 4);
				}
				else
				{
					_tsCMsgWKSModTime = GetAutoTrimmedField(value,4);
				} 	
            }
        }
        /// <summary>
        /// Field 26, characters 158 to 165; keeps at most 8 characters.
        /// </summary>
        public string tsCGEOALModDate
        {
            get { return _tsCGEOALModDate; }
            set { 	
				if (value.Length > 8)
				{
					_tsCGEOALModDate = value.Substring(0, 8);
				}
				else
				{
					_tsCGEOALModDate = GetAutoTrimmedField(value,8);
				} 	
            }
        }
        /// <summary>
        /// Field 27, characters 166 to 169; keeps at most 4 characters.
        /// </summary>
        public string tsCGEOALModTime
        {
            get { return _tsCGEOALModTime; }
            set { 	
				if (value.Length > 4)
				{
					_tsCGEOALModTime = value.Substring(0, 4);
				}
				else
				{
					_tsCGEOALModTime = GetAutoTrimmedField(value,4);
				} 	
            }
        }
        /// <summary>
        /// Field 28, characters 170 to 177; keeps at most 8 characters.
        /// </summary>
        public string tsCLOGONModDate
        {
            get { return _tsCLOGONModDate; }
            set { 	
				if (value.Length > 8)
				{
					_tsCLOGONModDate = value.Substring(0, 8);
				}
				else
				{
					_tsCLOGONModDate = GetAutoTrimmedField(value,8);
				} 	
            }
        }
        /// <summary>
        /// Field 29, characters 178 to 181; keeps at most 4 characters.
        /// </summary>
        public string tsCLOGONModTime
        {
            get { return _tsCLOGONModTime; }
            set { 	
				if (value.Length > 4)
				{
					_tsCLOGONModTime = value.Substring(0, 4);
				}
				else
				{
					_tsCLOGONModTime = GetAutoTrimmedField(value,4);
				} 	
            }
        }
        /// <summary>
        /// Field 30, characters 182 to 189; keeps at most 8 characters.
        /// </summary>
        public string tsCLicAssnModDate
        {
            get { return _tsCLicAssnModDate; }
            set { 	
				if (value.Length > 8)
				{
					_tsCLicAssnModDate = value.Substring(0, 8);
				}
				else
				{
					_tsCLicAssnModDate = GetAutoTrimmedField(value,8);
				} 	
            }
        }
        /// <summary>
        /// Field 31, characters 190 to 193; keeps at most 4 characters.
        /// </summary>
        public string tsCLicAssnModTime
        {
            get { return _tsCLicAssnModTime; }
            set { 	
				if (value.Length > 4)
				{
					_tsCLicAssnModTime = value.Substring(0, 4);
				}
				else
				{
					_tsCLicAssnModTime = GetAutoTrimmedField(value,4);
				} 	
            }
        }
        /// <summary>
        /// Field 32, characters 194 to 201; keeps at most 8 characters.
        /// </summary>
        public string tsCTranCodeModDate
        {
            get { return _tsCTranCodeModDate; }
            set { 	
				if (value.Length > 8)
				{
					_tsCTranCodeModDate = value.Substring(0, 8);
				}
				else
				{
					_tsCTranCodeModDate = GetAutoTrimmedField(value,8);
				} 	
            }
        }
        /// <summary>
        /// Field 33, characters 202 to 205; keeps at most 4 characters.
        /// </summary>
        public string tsCTranCodeModTime
        {
            get { return _tsCTranCodeModTime; }
            set { 	
				if (value.Length > 4)
				{
					_tsCTranCodeModTime = value.Substring(0, 4);
				}
				else
				{
					_tsCTranCodeModTime = GetAutoTrimmedField(value,4);
				} 	
            }
        }
        /// <summary>
        /// Field 34, characters 206 to 213; keeps at most 8 characters.
        /// </summary>
        public string tsCLogOnExpModDate
        {
            get { return _tsCLogOnExpModDate; }
            set { 	
				if (value.Length > 8)
				{
					_tsCLogOnExpModDate = value.Substring(0, 8);
				}
				else
				{
					_tsCLogOnExpModDate = GetAutoTrimmedField(value,8);
				} 	
            }
        }
        /// <summary>
        /// Field 35, characters 214 to 217; keeps at most 4 characters.
        /// </summary>
        public string tsCLogOnExpModTime
        {
            get { return _tsCLogOnExpModTime; }
            set { 	
				if (value.Length > 4)
				{
					_tsCLogOnExpModTime = value.Substring(0, 4);
				}
				else
				{
					_tsCLogOnExpModTime = GetAutoTrimmedField(value,4);
				} 	
            }
        }
        /// <summary>
        /// Field 36, characters 218 to 225; keeps at most 8 characters.
        /// </summary>
        public string tsCNextNumModDate
        {
            get { return _tsCNextNumModDate; }
            set { 	
				if (value.Length > 8)
				{
					_tsCNextNumModDate = value.Substring(0, 8);
				}
				else
				{
					_tsCNextNumModDate = GetAutoTrimmedField(value,8);
				} 	
            }
        }
        /// <summary>
        /// Field 37, characters 226 to 229; keeps at most 4 characters.
        /// </summary>
        public string tsCNextNumModTime
        {
            get { return _tsCNextNumModTime; }
            set { 	
				if (value.Length > 4)
				{
					_tsCNextNumModTime = value.Substring(0, 4);
				}
				else
				{
					_tsCNextNumModTime = GetAutoTrimmedField(value,4);
				} 	
            }
        }
        /// <summary>
        /// Field 38, characters 230 to 237; keeps at most 8 characters.
        /// </summary>
        public string tsCDiagSymModDate
        {
            get { return _tsCDiagSymModDate; }
            set { 	
				if (value.Length > 8)
				{
					_tsCDiagSymModDate = value.Substring(0, 8);
				}
				else
				{
					_tsCDiagSymModDate = GetAutoTrimmedField(value,8);
				} 	
            }
        }
        /// <summary>
        /// Field 39, characters 238 to 241; keeps at most 4 characters.
        /// </summary>
        public string tsCDiagSymModTime
        {
            get { return _tsCDiagSymModTime; }
            set { 	
				if (value.Length > 4)
				{
					_tsCDiagSymModTime = value.Substring(0, 4);
				}
				else
				{
					_tsCDiagSymModTime = GetAutoTrimmedField(value,4);
				} 	
            }
        }
        /// <summary>
        /// Field 40, characters 242 to 249; keeps at most 8 characters.
        /// </summary>
        public string tsCDiagIconModDate
        {
            get { return _tsCDiagIconModDate; }
            set { 	
				if (value.Length > 8)
				{
					_tsCDiagIconModDate = value.Substring(0, 8);
				}
				else
				{
					_tsCDiagIconModDate = GetAutoTrimmedField(value,8);
				} 	
            }
        }
        /// <summary>
        /// Field 41, characters 250 to 253; keeps at most 4 characters.
        /// </summary>
        public string tsCDiagIconModTime
        {
            get { return _tsCDiagIconModTime; }
            set { 	
				if (value.Length > 4)
				{
					_tsCDiagIconModTime = value.Substring(0, 4);
				}
				else
				{
					_tsCDiagIconModTime = GetAutoTrimmedField(value,4);
				} 	
            }
        }
        /// <summary>
        /// Field 42, characters 254 to 261; keeps at most 8 characters.
        /// </summary>
        public string tsCDiagCSymModDate
        {
            get { return _tsCDiagCSymModDate; }
            set { 	
				if (value.Length > 8)
				{
					_tsCDiagCSymModDate = value.Substring(0, 8);
				}
				else
				{
					_tsCDiagCSymModDate = GetAutoTrimmedField(value,8);
				} 	
            }
        }
        /// <summary>
        /// Field 43, characters 262 to 265; keeps at most 4 characters.
        /// </summary>
        public string tsCDiagCSymModTime
        {
            get { return _tsCDiagCSymModTime; }
            set { 	
				if (value.Length > 4)
				{
					_tsCDiagCSymModTime = value.Substring(0, 4);
				}
				else
				{
					_tsCDiagCSymModTime = GetAutoTrimmedField(value,4);
				} 	
            }
        }
        /// <summary>
        /// Field 44, characters 266 to 273; keeps at most 8 characters.
        /// </summary>
        public string tsCDiagCIcnModDate
        {
            get { return _tsCDiagCIcnModDate; }
            set { 	
				if (value.Length > 8)
				{
					_tsCDiagCIcnModDate = value.Substring(0, 8);
				}
				else
				{
					_tsCDiagCIcnModDate = GetAutoTrimmedField(value,8);
				} 	
            }
        }
        /// <summary>
        /// Field 45, characters 274 to 277; keeps at most 4 characters.
        /// </summary>
        public string tsCDiagCIcnModTime
        {
            get { return _tsCDiagCIcnModTime; }
            set { 	
				if (value.Length > 4)
				{
					_tsCDiagCIcnModTime = value.Substring(0, 4);
				}
				else
				{
					_tsCDiagCIcnModTime = GetAutoTrimmedField(value,4);
				} 	
            }
        }
        /// <summary>
        /// Field 46, characters 278 to 285; keeps at most 8 characters.
        /// </summary>
        public string tsLogonQstModDate
        {
            get { return _tsLogonQstModDate; }
            set { 	
				if (value.Length > 8)
				{
					_tsLogonQstModDate = value.Substring(0, 8);
				}
				else
				{
					_tsLogonQstModDate = GetAutoTrimmedField(value,8);
				} 	
            }
        }
        /// <summary>
        /// Field 47, characters 286 to 289; keeps at most 4 characters.
        /// </summary>
        public string tsLogonQstModTime
        {
            get { return _tsLogonQstModTime; }
            set { 	
				if (value.Length > 4)
				{
					_tsLogonQstModTime = value.Substring(0, 4);
				}
				else
				{
					_tsLogonQstModTime = GetAutoTrimmedField(value,4);
				} 	
            }
        }
        /// <summary>
        /// Field 48, characters 290 to 297; keeps at most 8 characters.
        /// </summary>
        public string tsLogonAnsModDate
        {
            get { return _tsLogonAnsModDate; }
            set { 	
				if (value.Length > 8)
				{
					_tsLogonAnsModDate = value.Substring(0, 8);
				}
				else
				{
					_tsLogonAnsModDate = GetAutoTrimmedField(value,8);
				} 	
            }
        }
        /// <summary>
        /// Field 49, characters 298 to 301; keeps at most 4 characters.
        /// </summary>
        public string tsLogonAnsModTime
        {
            get { return _tsLogonAnsModTime; }
            set { 	
				if (value.Length > 4)
				{
					_tsLogonAnsModTime = value.Substring(0, 4);
				}
				else
				{
					_tsLogonAnsModTime = GetAutoTrimmedField(value,4);
				} 	
            }
        }
        /// <summary>
        /// Field 50, characters 302 to 309; keeps at most 8 characters.
        /// </summary>
        public string tsCUSR2GRPLastModDate
        {
            get { return _tsCUSR2GRPLastModDate; }
            set { 	
				if (value.Length > 8)
				{
					_tsCUSR2GRPLastModDate = value.Substring(0, 8);
				}
				else
				{
					_tsCUSR2GRPLastModDate = GetAutoTrimmedField(value,8);
				} 	
            }
        }
        /// <summary>
        /// Field 51, characters 310 to 313; keeps at most 4 characters.
        /// </summary>
        public string tsCUSR2GRPLastModTime
        {
            get { return _tsCUSR2GRPLastModTime; }
            set { 	
				if (value.Length > 4)
				{
					_tsCUSR2GRPLastModTime = value.Substring(0, 4);
				}
				else
				{
					_tsCUSR2GRPLastModTime = GetAutoTrimmedField(value,4);
				} 	
            }
        }
        /// <summary>
        /// Field 52, characters 314 to 321; keeps at most 8 characters.
        /// </summary>
        public string tsCRankHistLastModDate
        {
            get { return _tsCRankHistLastModDate; }
            set { 	
				if (value.Length > 8)
				{
					_tsCRankHistLastModDate = value.Substring(0, 8);
				}
				else
				{
					_tsCRankHistLastModDate = GetAutoTrimmedField(value,8);
				} 	
            }
        }
        /// <summary>
        /// Field 53, characters 322 to 325; keeps at most 4 characters.
        /// </summary>
        public string tsCRankHistLastModTime
        {
            get { return _tsCRankHistLastModTime; }
            set { 	
				if (value.Length > 4)
				{
					_tsCRankHistLastModTime = value.Substring(0, 4);
				}
				else
				{
					_tsCRankHistLastModTime = GetAutoTrimmedField(value,4);
				} 	
            }
        }
        /// <summary>
        /// Field 54, characters 326 to 333; keeps at most 8 characters.
        /// </summary>
        public string tsCXtrnlIDsLastModDate
        {
            get { return _tsCXtrnlIDsLastModDate; }
            set { 	
				if (value.Length > 8)
				{
					_tsCXtrnlIDsLastModDate = value.Substring(0, 8);
				}
				else
				{
					_tsCXtrnlIDsLastModDate = GetAutoTrimmedField(value,8);
				} 	
            }
        }
        /// <summary>
        /// Field 55, characters 334 to 337; keeps at most 4 characters.
        /// </summary>
        public string tsCXtrnlIDsLastModTime
        {
            get { return _tsCXtrnlIDsLastModTime; }
            set { 	
				if (value.Length > 4)
				{
					_tsCXtrnlIDsLastModTime = value.Substring(0, 4);
				}
				else
				{
					_tsCXtrnlIDsLastModTime = GetAutoTrimmedField(value,4);
				} 	
            }
        }
        /// <summary>
        /// Field 56, characters 338 to 345; keeps at most 8 characters.
        /// </summary>
        public string tsCGeoStTrnLastModDate
        {
            get { return _tsCGeoStTrnLastModDate; }
            set { 	
				if (value.Length > 8)
				{
					_tsCGeoStTrnLastModDate = value.Substring(0, 8);
				}
				else
				{
					_tsCGeoStTrnLastModDate = GetAutoTrimmedField(value,8);
				} 	
            }
        }
        /// <summary>
        /// Field 57, characters 346 to 349; keeps at most 4 characters.
        /// </summary>
        public string tsCGeoStTrnLastModTime
        {
            get { return _tsCGeoStTrnLastModTime; }
            set { 	
				if (value.Length > 4)
				{
					_tsCGeoStTrnLastModTime = value.Substring(0, 4);
				}
				else
				{
					_tsCGeoStTrnLastModTime = GetAutoTrimmedField(value,4);
				} 	
            }
        }
        /// <summary>
        /// Field 58, characters 350 to 357; keeps at most 8 characters.
        /// </summary>
        public string tsSSQUESTNModDate
        {
            get { return _tsSSQUESTNModDate; }
            set { 	
				if (value.Length > 8)
				{
					_tsSSQUESTNModDate = value.Substring(0, 8);
				}
				else
				{
					_tsSSQUESTNModDate = GetAutoTrimmedField(value,8);
				} 	
            }
        }
        /// <summary>
        /// Field 59, characters 358 to 361; keeps at most 4 characters.
        /// </summary>
        public string tsSSQUESTNModTime
        {
            get { return _tsSSQUESTNModTime; }
            set { 	
				if (value.Length > 4)
				{
					_tsSSQUESTNModTime = value.Substring(0, 4);
				}
				else
				{
					_tsSSQUESTNModTime = GetAutoTrimmedField(value,4);
				} 	
            }
        }
        /// <summary>
        /// Field 60, characters 362 to 369; keeps at most 8 characters.
        /// </summary>
        public string tsSSCODESModDate
        {
            get { return _tsSSCODESModDate; }
            set { 	
				if (value.Length > 8)
				{
					_tsSSCODESModDate = value.Substring(0, 8);
				}
				else
				{
					_tsSSCODESModDate = GetAutoTrimmedField(value,8);
				} 	
            }
        }
        /// <summary>
        /// Field 61, characters 370 to 373; keeps at most 4 characters.
        /// </summary>
        public string tsSSCODESModTime
        {
            get { return _tsSSCODESModTime; }
            set { 	
				if (value.Length > 4)
				{
					_tsSSCODESModTime = value.Substring(0, 4);
				}
				else
				{
					_tsSSCODESModTime = GetAutoTrimmedField(value,4);
				} 	
            }
        }
        /// <summary>
        /// Field 62, characters 374 to 381; keeps at most 8 characters.
        /// </summary>
        public string tsSSAssTypModDate
        {
            get { return _tsSSAssTypModDate; }
            set { 	
				if (value.Length > 8)
				{
					_tsSSAssTypModDate = value.Substring(0, 8);
				}
				else
				{
					_tsSSAssTypModDate = GetAutoTrimmedField(value,8);
				} 	
            }
        }
        /// <summary>
        /// Field 63, characters 382 to 385; keeps at most 4 characters.
        /// </summary>
        public string tsSSAssTypModTime
        {
            get { return _tsSSAssTypModTime; }
            set { 	
				if (value.Length > 4)
				{
					_tsSSAssTypModTime = value.Substring(0, 4);
				}
				else
				{
					_tsSSAssTypModTime = GetAutoTrimmedField(value,4);
				} 	
            }
        }
        /// <summary>
        /// Field 64, characters 386 to 393; keeps at most 8 characters.
        /// </summary>
        public string tsSSPosAnsModDate
        {
            get { return _tsSSPosAnsModDate; }
            set { 	
				if (value.Length > 8)
				{
					_tsSSPosAnsModDate = value.Substring(0, 8);
				}
				else
				{
					_tsSSPosAnsModDate = GetAutoTrimmedField(value,8);
				} 	
            }
        }
        /// <summary>
        /// Field 65, characters 394 to 397; keeps at most 4 characters.
        /// </summary>
        public string tsSSPosAnsModTime
        {
            get { return _tsSSPosAnsModTime; }
            set { 	
				if (value.Length > 4)
				{
					_tsSSPosAnsModTime = value.Substring(0, 4);
				}
				else
				{
					_tsSSPosAnsModTime = GetAutoTrimmedField(value,4);
				} 	
            }
        }
        /// <summary>
        /// Field 66, characters 398 to 405; keeps at most 8 characters.
        /// </summary>
        public string tsCMsgWksV2ModDate
        {
            get { return _tsCMsgWksV2ModDate; }
            set { 	
				if (value.Length > 8)
				{
					_tsCMsgWksV2ModDate = value.Substring(0, 8);
				}
				else
				{
					_tsCMsgWksV2ModDate = GetAutoTrimmedField(value,8);
				} 	
            }
        }
        /// <summary>
        /// Field 67, characters 406 to 409; keeps at most 4 characters.
        /// </summary>
        public string tsCMsgWksV2ModTime
        {
            get { return _tsCMsgWksV2ModTime; }
            set { 	
				if (value.Length > 4)
				{
					_tsCMsgWksV2ModTime = value.Substring(0, 4);
				}
				else
				{
					_tsCMsgWksV2ModTime = GetAutoTrimmedField(value,4);
				} 	
            }
        }
        /// <summary>
        /// Field 68, characters 410 to 417; keeps at most 8 characters.
        /// </summary>
        public string tsCFFCodesXLastModDate
        {
            get { return _tsCFFCodesXLastModDate; }
            set { 	
				if (value.Length > 8)
				{
					_tsCFFCodesXLastModDate = value.Substring(0, 8);
				}
				else
				{
					_tsCFFCodesXLastModDate = GetAutoTrimmedField(value,8);
				} 	
            }
        }
        /// <summary>
        /// Field 69, characters 418 to 421; keeps at most 4 characters.
        /// </summary>
        public string tsCFFCodesXLastModTime
        {
            get { return _tsCFFCodesXLastModTime; }
            set { 	
				if (value.Length > 4)
				{
					_tsCFFCodesXLastModTime = value.Substring(0, 4);
				}
				else
				{
					_tsCFFCodesXLastModTime = GetAutoTrimmedField(value,4);
				} 	
            }
        }
        /// <summary>
        /// Field 70, characters 422 to 429; keeps at most 8 characters.
        /// </summary>
        public string tsCCodesRMSLastModDate
        {
            get { return _tsCCodesRMSLastModDate; }
            set { 	
				if (value.Length > 8)
				{
					_tsCCodesRMSLastModDate = value.Substring(0, 8);
				}
				else
				{
					_tsCCodesRMSLastModDate = GetAutoTrimmedField(value,8);
				} 	
            }
        }
        /// <summary>
        /// Field 71, characters 430 to 433; keeps at most 4 characters.
        /// </summary>
        public string tsCCodesRMSLastModTime
        {
            get { return _tsCCodesRMSLastModTime; }
            set { 	
				if (value.Length > 4)
				{
					_tsCCodesRMSLastModTime = value.Substring(0, 4);
				}
				else
				{
					_tsCCodesRMSLastModTime = GetAutoTrimmedField(value,4);
				} 	
            }
        }
        /// <summary>
        /// Field 72, characters 434 to 441; keeps at most 8 characters.
        /// </summary>
        public string tsCCodesMPSLastModDate
        {
            get { return _tsCCodesMPSLastModDate; }
            set { 	
				if (value.Length > 8)
				{
					_tsCCodesMPSLastModDate = value.Substring(0, 8);
				}
				else
				{
					_tsCCodesMPSLastModDate = GetAutoTrimmedField(value,8);
				} 	
            }
        }
        /// <summary>
        /// Field 73, characters 442 to 445; keeps at most 4 characters.
        /// </summary>
        public string tsCCodesMPSLastModTime
        {
            get { return _tsCCodesMPSLastModTime; }
            set { 	
				if (value.Length > 4)
				{
					_tsCCodesMPSLastModTime = value.Substring(0, 4);
				}
				else
				{
					_tsCCodesMPSLastModTime = GetAutoTrimmedField(value,4);
				} 	
            }
        }
        /// <summary>
        /// Field 74, characters 446 to 453; keeps at most 8 characters.
        /// </summary>
        public string tsCCodesFMSLastModDate
        {
            get { return _tsCCodesFMSLastModDate; }
            set { 	
				if (value.Length > 8)
				{
					_tsCCodesFMSLastModDate = value.Substring(0, 8);
				}
				else
				{
					_tsCCodesFMSLastModDate = GetAutoTrimmedField(value,8);
				} 	
            }
        }
        /// <summary>
        /// Field 75, the last field, characters 454 to 457; it ends exactly at the 458-character
        /// record length.
        /// </summary>
        public string tsCCodesFMSLastModTime
        {
            get { return _tsCCodesFMSLastModTime; }
            set { 	
				if (value.Length > 4)
				{
					_tsCCodesFMSLastModTime = value.Substring(0, 4);
				}
				else
				{
					_tsCCodesFMSLastModTime = GetAutoTrimmedField(value,4);
				} 	
            }
        }


        /// <summary>
        /// No setup is done here; with every field still empty, reading tRecBuffer gives 458
        /// spaces.
        /// </summary>
        public MSGTableSyncCMNInitString()
        {

        }

        /// <summary>
        /// Runs the disposal path and suppresses finalization. The instance holds only strings and
        /// value types, so disposing just sets _disposed.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }
        /// <summary>
        /// After the first call, _disposed stays true, so later calls skip the block.
        /// </summary>
        private void Dispose(bool disposing)
        {
            if (!_disposed)
            {
                
                _disposed = true;
            }
        }

        /// <summary>
        /// Maps a 0-based field number to its property name, in the order the fields appear in the
        /// record. Numbers outside 0 to 75 return an empty string.
        /// </summary>
        public string tFieldName(short fieldNumber)
        {

            switch (fieldNumber)
            {
        		case 0:
        			return "tsCRMTableLastModDate";
        		case 1:
        			return "tsCRMTableLastModTime";
        		case 2:
        			return "tsCMPSTableLastModDate";
        		case 3:
        			return "tsCMPSTableLastModTime";
        		case 4:
        			return "tsCFMTableLastModDate";
        		case 5:
        			return "tsCFMTableLastModTime";
        		case 6:
        			return "tsCNCICTableLastModDate";
        		case 7:
        			return "tsCNCICTableLastModTime";
        		case 8:
        			return "tsCGEO1LastModDate";
        		case 9:
        			return "tsCGEO1LastModTime";
        		case 10:
        			return "tsCGEO2LastModDate";
        		case 11:
        			return "tsCGEO2LastModTime";
        		case 12:
        			return "tsCSecurityLastModDate";
        		case 13:
        			return "tsCSecurityLastModTime";
        		case 14:
        			return "tsCFFCodesLastModDate";
        		case 15:
        			return "tsCFFCodesLastModTime";
        		case 16:
        			return "tsCBoatMakeLastModDate";
        		case 17:
        			return "tsCBoatMakeLastModTime";
        		case 18:
        			return "tsCGunMakeLastModDate";
        		case 19:
        			return "tsCGunMakeLastModTime";
        		case 20:
        			return "tsCAgencyLastModDate";
        		case 21:
        			return "tsCAgencyLastModTime";
        		case 22:
        			return "tsCSettingsLastModDate";
        		case 23:
        			return "tsCSettingsLastModTime";
        		case 24:
        			return "tsCMsgWKSModDate";
        		case 25:
        			return "tsCMsgWKSModTime";
        		case 26:
        			return "tsCGEOALModDate";
        		case 27:
        			return "tsCGEOALModTime";
        		case 28:
        			return "tsCLOGONModDate";
        		case 29:
        			return "tsCLOGONModTime";
        		case 30:
        			return "tsCLicAssnModDate";
        		case 31:
        			return "tsCLicAssnModTime";
        		case 32:
        			return "tsCTranCodeModDate";
        		case 33:
        			return "tsCTranCodeModTime";
        		case 34:
        			return "tsCLogOnExpModDate";
        		case 35:
        			return "tsCLogOnExpModTime";
        		case 36:
        			return "tsCNextNumModDate";
        		case 37:
        			return "tsCNextNumModTime";
        		case 38:
        			return "tsCDiagSymModDate";
        		case 39:
        			return "tsCDiagSymModTime";
        		case 40:
        			return "tsCDiagIconModDate";
        		case 41:
        			return "tsCDiagIconModTime";
        		case 42:
        			return "tsCDiagCSymModDate";
        		case 43:
        			return "tsCDiagCSymModTime";
        		case 44:
        			return "tsCDiagCIcnModDate";
        		case 45:
        			return "tsCDiagCIcnModTime";
        		case 46:
        			return "tsLogonQstModDate";
        		case 47:
        			return "tsLogonQstModTime";
        		case 48:
        			return "tsLogonAnsModDate";
        		case 49:
        			return "tsLogonAnsModTime";
        		case 50:
        			return "tsCUSR2GRPLastModDate";
        		case 51:
        			return "tsCUSR2GRPLastModTime";
        		case 52:
        			return "tsCRankHistLastModDate";
        		case 53:
        			return "tsCRankHistLastModTime";
        		case 54:
        			return "tsCXtrnlIDsLastModDate";
        		case 55:
        			return "tsCXtrnlIDsLastModTime";
        		case 56:
        			return "tsCGeoStTrnLastModDate";
        		case 57:
        			return "tsCGeoStTrnLastModTime";
        		case 58:
        			return "tsSSQUESTNModDate";
        		case 59:
        			return "tsSSQUESTNModTime";
        		case 60:
        			return "tsSSCODESModDate";
        		case 61:
        			return "tsSSCODESModTime";
        		case 62:
        			return "tsSSAssTypModDate";
        		case 63:
        			return "tsSSAssTypModTime";
        		case 64:
        			return "tsSSPosAnsModDate";
        		case 65:
        			return "tsSSPosAnsModTime";
        		case 66:
        			return "tsCMsgWksV2ModDate";
        		case 67:
        			return "tsCMsgWksV2ModTime";
        		case 68:
        			return "tsCFFCodesXLastModDate";
        		case 69:
        			return "tsCFFCodesXLastModTime";
        		case 70:
        			return "tsCCodesRMSLastModDate";
        		case 71:
        			return "tsCCodesRMSLastModTime";
        		case 72:
        			return "tsCCodesMPSLastModDate";
        		case 73:
        			return "tsCCodesMPSLastModTime";
        		case 74:
        			return "tsCCodesFMSLastModDate";
        		case 75:
        			return "tsCCodesFMSLastModTime";
        		// Any number outside 0 to 75, including negatives, ends up here.
        		default:
                    return string.Empty;
            }

        }

        /// <summary>
        /// Reverse of tFieldName: an exact, case-sensitive match returns the field number, and an
        /// unknown name returns -1. A null name falls to the default case and also gives -1.
        /// </summary>
        public short tFieldByName(string fieldName)
        {

            switch (fieldName)
            {
        		case "tsCRMTableLastModDate":
        			return 0;
        		case "tsCRMTableLastModTime":
        			return 1;
        		case "tsCMPSTableLastModDate":
        			return 2;
        		case "tsCMPSTableLastModTime":
        			return 3;
        		case "tsCFMTableLastModDate":
        			return 4;
        		case "tsCFMTableLastModTime":
        			return 5;
        		case "tsCNCICTableLastModDate":
        			return 6;
        		case "tsCNCICTableLastModTime":
        			return 7;
        		case "tsCGEO1LastModDate":
        			return 8;
        		case "tsCGEO1LastModTime":
        			return 9;
        		case "tsCGEO2LastModDate":
        			return 10;
        		case "tsCGEO2LastModTime":
        			return 11;
        		case "tsCSecurityLastModDate":
        			return 12;
        		case "tsCSecurityLastModTime":
        			return 13;
        		case "tsCFFCodesLastModDate":
        			return 14;
        		case "tsCFFCodesLastModTime":
        			return 15;
        		case "tsCBoatMakeLastModDate":
        			return 16;
        		case "tsCBoatMakeLastModTime":
        			return 17;
        		case "tsCGunMakeLastModDate":
        			return 18;
        		case "tsCGunMakeLastModTime":
        			return 19;
        		case "tsCAgencyLastModDate":
        			return 20;
        		case "tsCAgencyLastModTime":
        			return 21;
        		case "tsCSettingsLastModDate":
        			return 22;
        		case "tsCSettingsLastModTime":
        			return 23;
        		case "tsCMsgWKSModDate":
        			return 24;
        		case "tsCMsgWKSModTime":
        			return 25;
        		case "tsCGEOALModDate":
        			return 26;
        		case "tsCGEOALModTime":
        			return 27;
        		case "tsCLOGONModDate":
        			return 28;
        		case "tsCLOGONModTime":
        			return 29;
        		case "tsCLicAssnModDate":
        			return 30;
        		case "tsCLicAssnModTime":
        			return 31;
        		case "tsCTranCodeModDate":
        			return 32;
        		case "tsCTranCodeModTime":
        			return 33;
        		case "tsCLogOnExpModDate":
        			return 34;
        		case "tsCLogOnExpModTime":
        			return 35;
        		case "tsCNextNumModDate":
        			return 36;
        		case "tsCNextNumModTime":
        			return 37;
        		case "tsCDiagSymModDate":
        			return 38;
        		case "tsCDiagSymModTime":
        			return 39;
        		case "tsCDiagIconModDate":
        			return 40;
        		case "tsCDiagIconModTime":
        			return 41;
        		case "tsCDiagCSymModDate":
        			return 42;
        		case "tsCDiagCSymModTime":
        			return 43;
        		case "tsCDiagCIcnModDate":
        			return 44;
        		case "tsCDiagCIcnModTime":
        			return 45;
        		case "tsLogonQstModDate":
        			return 46;
        		case "tsLogonQstModTime":
        			return 47;
        		case "tsLogonAnsModDate":
        			return 48;
        		case "tsLogonAnsModTime":
        			return 49;
        		case "tsCUSR2GRPLastModDate":
        			return 50;
        		case "tsCUSR2GRPLastModTime":
        			return 51;
        		case "tsCRankHistLastModDate":
        			return 52;
        		case "tsCRankHistLastModTime":
        			return 53;
        		case "tsCXtrnlIDsLastModDate":
        			return 54;
        		case "tsCXtrnlIDsLastModTime":
        			return 55;
        		case "tsCGeoStTrnLastModDate":
        			return 56;
        		case "tsCGeoStTrnLastModTime":
        			return 57;
        		case "tsSSQUESTNModDate":
        			return 58;
        		case "tsSSQUESTNModTime":
        			return 59;
        		case "tsSSCODESModDate":
        			return 60;
        		case "tsSSCODESModTime":
        			return 61;
        		case "tsSSAssTypModDate":
        			return 62;
        		case "tsSSAssTypModTime":
        			return 63;
        		case "tsSSPosAnsModDate":
        			return 64;
        		case "tsSSPosAnsModTime":
        			return 65;
        		case "tsCMsgWksV2ModDate":
        			return 66;
        		case "tsCMsgWksV2ModTime":
        			return 67;
        		case "tsCFFCodesXLastModDate":
        			return 68;
        		case "tsCFFCodesXLastModTime":
        			return 69;
        		case "tsCCodesRMSLastModDate":
        			return 70;
        		case "tsCCodesRMSLastModTime":
        			return 71;
        		case "tsCCodesMPSLastModDate":
        			return 72;
        		case "tsCCodesMPSLastModTime":
        			return 73;
        		case "tsCCodesFMSLastModDate":
        			return 74;
        		case "tsCCodesFMSLastModTime":
        			return 75;
        		default:
                    return -1;
            }

        }

        /// <summary>
        /// Gives each field's zero-based character offset in the built record; each value is the
        /// previous offset plus the previous field's tFieldLength. The tRecBuffer setter slices by
        /// running widths and does not read these offsets, so this table must be kept consistent
        /// with tFieldLength by hand.
        /// </summary>
        public short tFieldStartPosition(short fieldNumber)
        {

            switch (fieldNumber)
            {
        		case 0:
        			return 0;
        		case 1:
        			return 8;
        		case 2:
        			return 12;
        		case 3:
        			return 20;
        		case 4:
        			return 24;
        		case 5:
        			return 32;
        		case 6:
        			return 36;
        		case 7:
        			return 44;
        		case 8:
        			return 48;
        		case 9:
        			return 56;
        		case 10:
        			return 60;
        		case 11:
        			return 68;
        		case 12:
        			return 72;
        		case 13:
        			return 80;
        		case 14:
        			return 84;
        		case 15:
        			return 92;
        		case 16:
        			return 96;
        		case 17:
        			return 104;
        		case 18:
        			// 110 = 104 + 6, because field 17 is six characters wide.
        			return 110;
        		case 19:
        			return 118;
        		case 20:
        			return 122;
        		case 21:
        			return 130;
        		case 22:
        			return 134;
        		case 23:
        			return 142;
        		case 24:
        			return 146;
        		case 25:
        			return 154;
        		case 26:
        			return 158;
        		case 27:
        			return 166;
        		case 28:
        			return 170;
        		case 29:
        			return 178;
        		case 30:
        			return 182;
        		case 31:
        			return 190;
        		case 32:
        			return 194;
        		case 33:
        			return 202;
        		case 34:
        			return 206;
        		case 35:
        			return 214;
        		case 36:
        			return 218;
        		case 37:
        			return 226;
        		case 38:
        			return 230;
        		case 39:
        			return 238;
        		case 40:
        			return 242;
        		case 41:
        			return 250;
        		case 42:
        			return 254;
        		case 43:
        			return 262;
        		case 44:
        			return 266;
        		case 45:
        			return 274;
        		case 46:
        			return 278;
        		case 47:
        			return 286;
        		case 48:
        			return 290;
        		case 49:
        			return 298;
        		case 50:
        			return 302;
        		case 51:
        			return 310;
        		case 52:
        			return 314;
        		case 53:
        			return 322;
        		case 54:
        			return 326;
        		case 55:
        			return 334;
        		case 56:
        			return 338;
        		case 57:
        			return 346;
        		case 58:
        			return 350;
        		case 59:
        			return 358;
        		case 60:
        			return 362;
        		case 61:
        			return 370;
        		case 62:
        			return 374;
        		case 63:
        			return 382;
        		case 64:
        			return 386;
        		case 65:
        			return 394;
        		case 66:
        			return 398;
        		case 67:
        			return 406;
        		case 68:
        			return 410;
        		case 69:
        			return 418;
        		case 70:
        			return 422;
        		case 71:
        			return 430;
        		case 72:
        			return 434;
        		case 73:
        			return 442;
        		case 74:
        			return 446;
        		case 75:
        			// 454 + 4 = 458, which is the value of _fixedRecordLength.
        			return 454;
        		default:
                    // Unknown numbers return 0, the same as field 0, so this result cannot show a
                    // bad index; tFieldLength returning 0 does.
                    return 0;
            }

        }

        /// <summary>
        /// Width of each field: 8 for even numbers and 4 for odd numbers, except field 17, which is
        /// 6. tRecBuffer pads and slices by these widths and each property setter hard-codes the
        /// same limit, so a change here needs the matching setter, the offset table and
        /// _fixedRecordLength updated too.
        /// </summary>
        public short tFieldLength(short fieldNumber)
        {

            switch (fieldNumber)
            {
        		case 0:
        			return 8;
        		case 1:
        			return 4;
        		case 2:
        			return 8;
        		case 3:
        			return 4;
        		case 4:
        			return 8;
        		case 5:
        			return 4;
        		case 6:
        			return 8;
        		case 7:
        			return 4;
        		case 8:
        			return 8;
        		case 9:
        			return 4;
        		case 10:
        			return 8;
        		case 11:
        			return 4;
        		case 12:
        			return 8;
        		case 13:
        			return 4;
        		case 14:
        			return 8;
        		case 15:
        			return 4;
        		case 16:
        			return 8;
        		case 17:
        			// The one width that breaks the 8 and 4 alternation.
        			return 6;
        		case 18:
        			return 8;
        		case 19:
        			return 4;
        		case 20:
        			return 8;
        		case 21:
        			return 4;
        		case 22:
        			return 8;
        		case 23:
        			return 4;
        		case 24:
        			return 8;
        		case 25:
        			return 4;
        		case 26:
        			return 8;
        		case 27:
        			return 4;
        		case 28:
        			return 8;
        		case 29:
        			return 4;
        		case 30:
        			return 8;
        		case 31:
        			return 4;
        		case 32:
        			return 8;
        		case 33:
        			return 4;
        		case 34:
        			return 8;
        		case 35:
        			return 4;
        		case 36:
        			return 8;
        		case 37:
        			return 4;
        		case 38:
        			return 8;
        		case 39:
        			return 4;
        		case 40:
        			return 8;
        		case 41:
        			return 4;
        		case 42:
        			return 8;
        		case 43:
        			return 4;
        		case 44:
        			return 8;
        		case 45:
        			return 4;
        		case 46:
        			return 8;
        		case 47:
        			return 4;
        		case 48:
        			return 8;
        		case 49:
        			return 4;
        		case 50:
        			return 8;
        		case 51:
        			return 4;
        		case 52:
        			return 8;
        		case 53:
        			return 4;
        		case 54:
        			return 8;
        		case 55:
        			return 4;
        		case 56:
        			return 8;
        		case 57:
        			return 4;
        		case 58:
        			return 8;
        		case 59:
        			return 4;
        		case 60:
        			return 8;
        		case 61:
        			return 4;
        		case 62:
        			return 8;
        		case 63:
        			return 4;
        		case 64:
        			return 8;
        		case 65:
        			return 4;
        		case 66:
        			return 8;
        		case 67:
        			return 4;
        		case 68:
        			return 8;
        		case 69:
        			return 4;
        		case 70:
        			return 8;
        		case 71:
        			return 4;
        		case 72:
        			return 8;
        		case 73:
        			return 4;
        		case 74:
        			return 8;
        		case 75:
        			return 4;
        		default:
                    // A width of 0 makes PadRight add nothing, and given to GetField it takes the
                    // whole rest of the record.
                    return 0;
            }

        }

        /// <summary>
        /// Reads through the properties, so it returns the stored form: padded or trimmed according
        /// to AutoTrimFields at the time of the set. Numbers outside 0 to 75 return an empty
        /// string, which cannot be told apart from an empty field.
        /// </summary>
        public string tGetFieldValue(short fieldNumber)
        {

            switch (fieldNumber)
            {
        		case 0:
        			return this.tsCRMTableLastModDate;
        		case 1:
        			return this.tsCRMTableLastModTime;
        		case 2:
        			return this.tsCMPSTableLastModDate;
        		case 3:
        			return this.tsCMPSTableLastModTime;
        		case 4:
        			return this.tsCFMTableLastModDate;
        		case 5:
        			return this.tsCFMTableLastModTime;
        		case 6:
        			return this.tsCNCICTableLastModDate;
        		case 7:
        			return this.tsCNCICTableLastModTime;
        		case 8:
        			return this.tsCGEO1LastModDate;
        		case 9:
        			return this.tsCGEO1LastModTime;
        		case 10:
        			return this.tsCGEO2LastModDate;
        		case 11:
        			return this.tsCGEO2LastModTime;
        		case 12:
        			return this.tsCSecurityLastModDate;
        		case 13:
        			return this.tsCSecurityLastModTime;
        		case 14:
        			return this.tsCFFCodesLastModDate;
        		case 15:
        			return this.tsCFFCodesLastModTime;
        		case 16:
        			return this.tsCBoatMakeLastModDate;
        		case 17:
        			return this.tsCBoatMakeLastModTime;
        		case 18:
        			return this.tsCGunMakeLastModDate;
        		case 19:
        			return this.tsCGunMakeLastModTime;
        		case 20:
        			return this.tsCAgencyLastModDate;
        		case 21:
        			return this.tsCAgencyLastModTime;
        		case 22:
        			return this.tsCSettingsLastModDate;
        		case 23:
        			return this.tsCSettingsLastModTime;
        		case 24:
        			return this.tsCMsgWKSModDate;
        		case 25:
        			return this.tsCMsgWKSModTime;
        		case 26:
        			return this.tsCGEOALModDate;
        		case 27:
        			return this.tsCGEOALModTime;
        		case 28:
        			return this.tsCLOGONModDate;
        		case 29:
        			return this.tsCLOGONModTime;
        		case 30:
        			return this.tsCLicAssnModDate;
        		case 31:
        			return this.tsCLicAssnModTime;
        		case 32:
        			return this.tsCTranCodeModDate;
        		case 33:
        			return this.tsCTranCodeModTime;
        		case 34:
        			return this.tsCLogOnExpModDate;
        		case 35:
        			return this.tsCLogOnExpModTime;
        		case 36:
        			return this.tsCNextNumModDate;
        		case 37:
        			return this.tsCNextNumModTime;
        		case 38:
        			return this.tsCDiagSymModDate;
        		case 39:
        			return this.tsCDiagSymModTime;
        		case 40:
        			return this.tsCDiagIconModDate;
        		case 41:
        			return this.tsCDiagIconModTime;
        		case 42:
        			return this.tsCDiagCSymModDate;
        		case 43:
        			return this.tsCDiagCSymModTime;
        		case 44:
        			return this.tsCDiagCIcnModDate;
        		case 45:
        			return this.tsCDiagCIcnModTime;
        		case 46:
        			return this.tsLogonQstModDate;
        		case 47:
        			return this.tsLogonQstModTime;
        		case 48:
        			return this.tsLogonAnsModDate;
        		case 49:
        			return this.tsLogonAnsModTime;
        		case 50:
        			return this.tsCUSR2GRPLastModDate;
        		case 51:
        			return this.tsCUSR2GRPLastModTime;
        		case 52:
        			return this.tsCRankHistLastModDate;
        		case 53:
        			return this.tsCRankHistLastModTime;
        		case 54:
        			return this.tsCXtrnlIDsLastModDate;
        		case 55:
        			return this.tsCXtrnlIDsLastModTime;
        		case 56:
        			return this.tsCGeoStTrnLastModDate;
        		case 57:
        			return this.tsCGeoStTrnLastModTime;
        		case 58:
        			return this.tsSSQUESTNModDate;
        		case 59:
        			return this.tsSSQUESTNModTime;
        		case 60:
        			return this.tsSSCODESModDate;
        		case 61:
        			return this.tsSSCODESModTime;
        		case 62:
        			return this.tsSSAssTypModDate;
        		case 63:
        			return this.tsSSAssTypModTime;
        		case 64:
        			return this.tsSSPosAnsModDate;
        		case 65:
        			return this.tsSSPosAnsModTime;
        		case 66:
        			return this.tsCMsgWksV2ModDate;
        		case 67:
        			return this.tsCMsgWksV2ModTime;
        		case 68:
        			return this.tsCFFCodesXLastModDate;
        		case 69:
        			return this.tsCFFCodesXLastModTime;
        		case 70:
        			return this.tsCCodesRMSLastModDate;
        		case 71:
        			return this.tsCCodesRMSLastModTime;
        		case 72:
        			return this.tsCCodesMPSLastModDate;
        		case 73:
        			return this.tsCCodesMPSLastModTime;
        		case 74:
        			return this.tsCCodesFMSLastModDate;
        		case 75:
        			return this.tsCCodesFMSLastModTime;
        		default:
                    return string.Empty;
            }

        }

        /// <summary>
        /// Writes through the property setters, so truncation and trimming apply; the tRecBuffer
        /// setter depends on this for every slice. Numbers outside 0 to 75 change nothing, and a
        /// null value throws inside the setter.
        /// </summary>
        public void tSetFieldValue(short fieldNumber, string fieldValue)
        {

            switch (fieldNumber)
            {
        		case 0:
        			this.tsCRMTableLastModDate = fieldValue;
        			break;
        		case 1:
        			this.tsCRMTableLastModTime = fieldValue;
        			break;
        		case 2:
        			this.tsCMPSTableLastModDate = fieldValue;
        			break;
        		case 3:
        			this.tsCMPSTableLastModTime = fieldValue;
        			break;
        		case 4:
        			this.tsCFMTableLastModDate = fieldValue;
        			break;
        		case 5:
        			this.tsCFMTableLastModTime = fieldValue;
        			break;
        		case 6:
        			this.tsCNCICTableLastModDate = fieldValue;
        			break;
        		case 7:
        			this.tsCNCICTableLastModTime = fieldValue;
        			break;
        		case 8:
        			this.tsCGEO1LastModDate = fieldValue;
        			break;
        		case 9:
        			this.tsCGEO1LastModTime = fieldValue;
        			break;
        		case 10:
        			this.tsCGEO2LastModDate = fieldValue;
        			break;
        		case 11:
        			this.tsCGEO2LastModTime = fieldValue;
        			break;
        		case 12:
        			this.tsCSecurityLastModDate = fieldValue;
        			break;
        		case 13:
        			this.tsCSecurityLastModTime = fieldValue;
        			break;
        		case 14:
        			this.tsCFFCodesLastModDate = fieldValue;
        			break;
        		case 15:
        			this.tsCFFCodesLastModTime = fieldValue;
        			break;
        		case 16:
        			this.tsCBoatMakeLastModDate = fieldValue;
        			break;
        		case 17:
        			this.tsCBoatMakeLastModTime = fieldValue;
        			break;
        		case 18:
        			this.tsCGunMakeLastModDate = fieldValue;
        			break;
        		case 19:
        			this.tsCGunMakeLastModTime = fieldValue;
        			break;
        		case 20:
        			this.tsCAgencyLastModDate = fieldValue;
        			break;
        		case 21:
        			this.tsCAgencyLastModTime = fieldValue;
        			break;
        		case 22:
        			this.tsCSettingsLastModDate = fieldValue;
        			break;
        		case 23:
        			this.tsCSettingsLastModTime = fieldValue;
        			break;
        		case 24:
        			this.tsCMsgWKSModDate = fieldValue;
        			break;
        		case 25:
        			this.tsCMsgWKSModTime = fieldValue;
        			break;
        		case 26:
        			this.tsCGEOALModDate = fieldValue;
        			break;
        		case 27:
        			this.tsCGEOALModTime = fieldValue;
        			break;
        		case 28:
        			this.tsCLOGONModDate = fieldValue;
        			break;
        		case 29:
        			this.tsCLOGONModTime = fieldValue;
        			break;
        		case 30:
        			this.tsCLicAssnModDate = fieldValue;
        			break;
        		case 31:
        			this.tsCLicAssnModTime = fieldValue;
        			break;
        		case 32:
        			this.tsCTranCodeModDate = fieldValue;
        			break;
        		case 33:
        			this.tsCTranCodeModTime = fieldValue;
        			break;
        		case 34:
        			this.tsCLogOnExpModDate = fieldValue;
        			break;
        		case 35:
        			this.tsCLogOnExpModTime = fieldValue;
        			break;
        		case 36:
        			this.tsCNextNumModDate = fieldValue;
        			break;
        		case 37:
        			this.tsCNextNumModTime = fieldValue;
        			break;
        		case 38:
        			this.tsCDiagSymModDate = fieldValue;
        			break;
        		case 39:
        			this.tsCDiagSymModTime = fieldValue;
        			break;
        		case 40:
        			this.tsCDiagIconModDate = fieldValue;
        			break;
        		case 41:
        			this.tsCDiagIconModTime = fieldValue;
        			break;
        		case 42:
        			this.tsCDiagCSymModDate = fieldValue;
        			break;
        		case 43:
        			this.tsCDiagCSymModTime = fieldValue;
        			break;
        		case 44:
        			this.tsCDiagCIcnModDate = fieldValue;
        			break;
        		case 45:
        			this.tsCDiagCIcnModTime = fieldValue;
        			break;
        		case 46:
        			this.tsLogonQstModDate = fieldValue;
        			break;
        		case 47:
        			this.tsLogonQstModTime = fieldValue;
        			break;
        		case 48:
        			this.tsLogonAnsModDate = fieldValue;
        			break;
        		case 49:
        			this.tsLogonAnsModTime = fieldValue;
        			break;
        		case 50:
        			this.tsCUSR2GRPLastModDate = fieldValue;
        			break;
        		case 51:
        			this.tsCUSR2GRPLastModTime = fieldValue;
        			break;
        		case 52:
        			this.tsCRankHistLastModDate = fieldValue;
        			break;
        		case 53:
        			this.tsCRankHistLastModTime = fieldValue;
        			break;
        		case 54:
        			this.tsCXtrnlIDsLastModDate = fieldValue;
        			break;
        		case 55:
        			this.tsCXtrnlIDsLastModTime = fieldValue;
        			break;
        		case 56:
        			this.tsCGeoStTrnLastModDate = fieldValue;
        			break;
        		case 57:
        			this.tsCGeoStTrnLastModTime = fieldValue;
        			break;
        		case 58:
        			this.tsSSQUESTNModDate = fieldValue;
        			break;
        		case 59:
        			this.tsSSQUESTNModTime = fieldValue;
        			break;
        		case 60:
        			this.tsSSCODESModDate = fieldValue;
        			break;
        		case 61:
        			this.tsSSCODESModTime = fieldValue;
        			break;
        		case 62:
        			this.tsSSAssTypModDate = fieldValue;
        			break;
        		case 63:
        			this.tsSSAssTypModTime = fieldValue;
        			break;
        		case 64:
        			this.tsSSPosAnsModDate = fieldValue;
        			break;
        		case 65:
        			this.tsSSPosAnsModTime = fieldValue;
        			break;
        		case 66:
        			this.tsCMsgWksV2ModDate = fieldValue;
        			break;
        		case 67:
        			this.tsCMsgWksV2ModTime = fieldValue;
        			break;
        		case 68:
        			this.tsCFFCodesXLastModDate = fieldValue;
        			break;
        		case 69:
        			this.tsCFFCodesXLastModTime = fieldValue;
        			break;
        		case 70:
        			this.tsCCodesRMSLastModDate = fieldValue;
        			break;
        		case 71:
        			this.tsCCodesRMSLastModTime = fieldValue;
        			break;
        		case 72:
        			this.tsCCodesMPSLastModDate = fieldValue;
        			break;
        		case 73:
        			this.tsCCodesMPSLastModTime = fieldValue;
        			break;
        		case 74:
        			this.tsCCodesFMSLastModDate = fieldValue;
        			break;
        		case 75:
        			this.tsCCodesFMSLastModTime = fieldValue;
        			break;
        		default:
                    return;
            }

        }

        /// <summary>
        /// Empties every field through the setters. With AutoTrimFields off, each field ends up as
        /// spaces of its width, and with it on, as an empty string; the built record is 458 spaces
        /// either way.
        /// </summary>
        public void tClearRec()
        {
            for (short fldNum = 0; fldNum <= (this.tFieldCount - 1); fldNum++)
            {
                this.tSetFieldValue(fldNum, string.Empty);
            }
        }

        /// <summary>
        /// Copies another record by transferring its whole built buffer, so the source's values
        /// pass through this object's setters and its current AutoTrimFields setting. Any failure
        /// leaves this object with every field emptied instead of throwing.
        /// </summary>
        public void tClone(Object sourceRecObj)
        {

            try
            {
                if (!((sourceRecObj == null)))
                {
                    // Only the simple type name is compared, not the namespace or assembly.
                    if ((sourceRecObj.GetType().Name == this.GetType().Name))
                    {
                        // The PropertyInfo comes from this type, so if the source is a different
                        // type with the same name, GetValue throws and the catch below empties the
                        // record.
                        this.tRecBuffer = ((string)(this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null)));
                    }
                    else
                    {
                        // An empty buffer makes GetField fail on the first slice, so every field
                        // is set to empty.
                        this.tRecBuffer = string.Empty;
                    }
                }
                else
                {
                    this.tRecBuffer = string.Empty;
                }
            }
            catch (Exception)
            {
                this.tRecBuffer = string.Empty;
            }

        }


		// *** PRIVATE FUNCTIONS ***
        
        private string GetAutoTrimmedField(string fieldValue, short fieldLength)
        {
            // Called by setters only when the value already fits its width, so padding never needs
            // to cut. For width 8, " A B " is stored as "A B" with trimming on, and "A B" is
            // stored as "A B" plus five spaces with trimming off.
            if (_autoTrimFields)
            {
                return fieldValue.Trim();
            }
            else
            {
                return fieldValue.PadRight(fieldLength);
            }
        }

		
		
		// **** Private record building functions ****
		private void PrepAddToRecord()
			// Initializes the variables used to "build" the record.
        {
            // Resets the accumulator, so each read of tRecBuffer starts from nothing instead of
            // appending to the previous build.
            _recordToBuild = string.Empty;
        }

        private void AddToRecord(string field, short fieldLength)
			// Appends the next field to the end of the record.  Specifying a fieldLength (>0) right-pads the value with space up to that
			// length.  A fieldLength = 0 will not pad the field and a -1 value can be used to make sure every character in the field 
			// value is included.
        {
            if (fieldLength > 0)
            {
                _recordToBuild += field.PadRight(fieldLength);
            }
            else
            {
                // Zero and negative widths append the value exactly as given, with no padding or
                // cutting.
                _recordToBuild += field;
            }
        }


                
        // **** Private record splitting (field parsing) functions ****
		private void PrepGetField(string entireRecord)
			// Initializes the variables used to "split" the record.
        {
            // Keeps the whole input string; GetField never shortens it and only moves
            // _nextStartField forward.
            _recordToSplit = entireRecord;
            // Positions are 1-based: 1 means the first character, and GetField subtracts 1 before
            // calling Substring.
            _nextStartField = 1;
        }
        
        private string GetField(short fieldLength)
			// Removes the next field from the record, using the specifed length to decide how much to remove.  Once a field is removed, the corresponding
			// characters are removed from the record, and the counter that determines the 'next' field is moved forward to be ready for the next call.
        {

            string getField = string.Empty;
        
            try
            {
                // Once _nextStartField is -1, every later call returns an empty string without
                // reading the record.
                if (_nextStartField > 0)
                {
                    if (fieldLength > 0)
                    {
                        // Throws if fewer than fieldLength characters remain or if the record is
                        // null; the catch turns that into an empty field and ends all later
                        // fields.
                        getField = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
                        _nextStartField += fieldLength;
                        // The test is > rather than >=, so a record that ends exactly on a field
                        // boundary is still read in full. With 458 characters, field 75 moves the
                        // position to 459, and only then is the end marked.
                        if (_nextStartField > _recordToSplit.Length)
                        {
                            _nextStartField = -1;
                        }
                    }
                    else
                    {
                        // A zero or negative width takes everything from the current position to
                        // the end and ends splitting.
                        getField = _recordToSplit.Substring(_nextStartField - 1);
                        _nextStartField = -1;
                    }
                }
            }
            catch (Exception)
            {
                // Marks the record as used up, so every remaining field in the tRecBuffer loop is
                // also set to empty.
                _nextStartField = -1;
                return string.Empty;
            }

            return getField;

        }

        /// <summary>
        /// Never cuts the build: a record already at least smallestLength long is returned as it
        /// is.
        /// </summary>
        private string GetRecord(short smallestLength)
			// Right-pads the record-in-progress by the specifed length (unless it's longer already).
            // Returns the full, padded record.
        {

            string getRecord = string.Empty;

            if (_recordToBuild.Length < smallestLength)
            {
                if (smallestLength > 0)
                {
                    // After PadRight the string is exactly smallestLength long, so Substring keeps
                    // all of it. For example, a 450-character build gains 8 spaces to reach 458.
                    getRecord = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
                }
                else
                {
                    getRecord = _recordToBuild;
                }
            } else
            {
                getRecord = _recordToBuild;
            }

            return getRecord;
        }

    }
}
