/*
 * Holds one fixed-layout text record of twenty fixed-width fields (81 characters in all) followed
 * by a variable-length tail, and converts between the whole record string and its separate field
 * values. Reading tRecBuffer concatenates the field values in index order, each padded to its
 * width. Assigning tRecBuffer slices the string back into fields through a cursor and passes each
 * slice through its property setter, which truncates or pads it. The tField* methods map field
 * indexes to names, offsets, widths and values, so callers can walk the fields generically. Record
 * building and parsing keep scratch state in instance fields, so each pass must start with its
 * Prep method.
 */
using System;
using QuaveVik.Zalvero.Common.Enumerations;

namespace QuaveVik.Zalvero.Common.Objects
{
    [Serializable]
    public class SetMsgXAVehQryString : IDisposable, IZalveroCommonObject
    {
        /// <summary>
        /// Fixed portion width: the widths of fields 0–19 sum to 1 + 4 + 50 + 16×1 + 10 = 81, which
        /// is also VarPortion's start offset.
        /// </summary>
        private short _fixedRecordLength = 81;
        /// <summary>
        /// Twenty fixed fields plus VarPortion; every index-based switch below covers exactly 0–20.
        /// </summary>
        private int _fieldCount = 21;

        /// <summary>
        /// All values start empty, so a new instance's tRecBuffer is 81 spaces, because the getter
        /// pads each empty value to its width.
        /// </summary>
        private string _vxaAllowDetailQryYN = string.Empty;
        private string _vxaNumMatches = string.Empty;
        private string _vxaConnectSetting = string.Empty;
        private string _vxaNMS3VehiclesYN = string.Empty;
        private string _vxaCallVehiclesYN = string.Empty;
        private string _vxaIncidentVehiclesYN = string.Empty;
        private string _vxaArrestVehiclesYN = string.Empty;
        private string _vxaCitationVehiclesYN = string.Empty;
        private string _vxaAccidentVehiclesYN = string.Empty;
        private string _vxaFIVehiclesYN = string.Empty;
        private string _vxaWarrantVehiclesYN = string.Empty;
        private string _vxaPTVehiclesYN = string.Empty;
        private string _vxaDecalVehiclesYN = string.Empty;
        private string _vxaROVehiclesYN = string.Empty;
        private string _vxaExactMatchYN = string.Empty;
        private string _vxaPartialMatchYN = string.Empty;
        private string _vxaContainMatchYN = string.Empty;
        private string _vxaMatchBlankYN = string.Empty;
        private string _vxaAllowXAVehQryYN = string.Empty;
        private string _filler = string.Empty;
        private string _varPortion = string.Empty;
        /// <summary>
        /// Off by default, which makes the property setters right-pad short values to full width
        /// instead of trimming them.
        /// </summary>
        private bool _autoTrimFields;
        /// <summary>
        /// Parse state shared by PrepGetField and GetField: the record being split and a 1-based
        /// cursor into it, where -1 means nothing is left to read.
        /// </summary>
        private string _recordToSplit;
        private short _nextStartField;
        /// <summary>
        /// Build buffer shared by PrepAddToRecord, AddToRecord and GetRecord while the tRecBuffer
        /// getter runs.
        /// </summary>
        private string _recordToBuild;
        private bool _disposed;

        public SetMsgXAVehQryString()
        {
        }

        public bool AutoTrimFields
        {
            get { return _autoTrimFields; }
            set
            {
                _autoTrimFields = value;
                // Round-trips the record so every stored value goes through its setter again under
                // the new mode. Turning trimming on converts "Y " style padded values to trimmed
                // ones, and turning it off pads them back. The flag has to be set first for this
                // to take effect.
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

        /// <summary>
        /// The whole record as one string, built from or parsed into the individual fields.
        /// </summary>
        public string tRecBuffer
        {
            get
            {
                // Clears the build buffer; without this, each read would append to the previous
                // result.
                PrepAddToRecord();
                for (short fieldCtr = 0; fieldCtr <= tFieldCount - 1; fieldCtr++)
                {
                    // Fixed fields are padded to their width so each one lands at its offset.
                    // VarPortion is appended as is, because its nominal length is not used here.
                    if (tFieldName(fieldCtr) != "VarPortion")

                        AddToRecord(tGetFieldValue(fieldCtr).PadRight(tFieldLength(fieldCtr)), -1);

                    else if (tFieldName(fieldCtr) == "VarPortion")

                        AddToRecord(tGetFieldValue(fieldCtr), -1);
                }
                // Pads to at least 81 characters but never truncates, so a non-empty VarPortion
                // survives past the fixed part.
                return GetRecord(tFixedRecLen);
            }
            set
            {
                // Slices the string sequentially in index order, so widths alone decide where each
                // field begins; tFieldStartPosition is not consulted.
                PrepGetField(value);
                for (short fieldCtr = 0; fieldCtr <= tFieldCount - 1; fieldCtr++)
                {
                    if (tFieldName(fieldCtr) != "VarPortion")

                        tSetFieldValue(fieldCtr, GetField(tFieldLength(fieldCtr)));

                    else if (tFieldName(fieldCtr) == "VarPortion")

                        tSetFieldValue(fieldCtr, GetField(-1));
                }
            }
        }

        public string vxaAllowDetailQryYN
        {
            get { return _vxaAllowDetailQryYN; }
            set
            {
                // Setter rule shared by every fixed-width field. A value longer than the width is
                // cut to the width without trimming. Otherwise it is trimmed when AutoTrimFields
                // is on, or right-padded when it is off. The value's Length is read first, so null
                // is not accepted.
                if (value.Length > 1)

                    _vxaAllowDetailQryYN = value.Substring(0, 1);

                else

                    _vxaAllowDetailQryYN = GetAutoTrimmedField(value, 1);
            }
        }

        public string vxaNumMatches
        {
            get { return _vxaNumMatches; }
            set
            {
                // With auto-trim off, "12" becomes "12  " and "123456" becomes "1234". With it on,
                // " 12 " becomes "12", but " 12345" is longer than 4 and is cut to " 123", keeping
                // its leading space.
                if (value.Length > 4)

                    _vxaNumMatches = value.Substring(0, 4);

                else

                    _vxaNumMatches = GetAutoTrimmedField(value, 4);
            }
        }

        public string vxaConnectSetting
        {
            get { return _vxaConnectSetting; }
            set
            {
                // The widest field, at 50 characters, occupying offsets 5–54 of the record.
                if (value.Length > 50)

                    _vxaConnectSetting = value.Substring(0, 50);

                else

                    _vxaConnectSetting = GetAutoTrimmedField(value, 50);
            }
        }

        public string vxaNMS3VehiclesYN
        {
            get { return _vxaNMS3VehiclesYN; }
            set
            {
                if (value.Length > 1)

                    _vxaNMS3VehiclesYN = value.Substring(0, 1);

                else

                    _vxaNMS3VehiclesYN = GetAutoTrimmedField(value, 1);
            }
        }

        public string vxaCallVehiclesYN
        {
            get { return _vxaCallVehiclesYN; }
            set
            {
                if (value.Length > 1)

                    _vxaCallVehiclesYN = value.Substring(0, 1);

                else

                    _vxaCallVehiclesYN = GetAutoTrimmedField(value, 1);
            }
        }

        public string vxaIncidentVehiclesYN
        {
            get { return _vxaIncidentVehiclesYN; }
            set
            {
                if (value.Length > 1)

                    _vxaIncidentVehiclesYN = value.Substring(0, 1);

                else

                    _vxaIncidentVehiclesYN = GetAutoTrimmedField(value, 1);
            }
        }

        public string vxaArrestVehiclesYN
        {
            get { return _vxaArrestVehiclesYN; }
            set
            {
                if (value.Length > 1)

                    _vxaArrestVehiclesYN = value.Substring(0, 1);

                else

                    _vxaArrestVehiclesYN = GetAutoTrimmedField(value, 1);
            }
        }

        public string vxaCitationVehiclesYN
        {
            get { return _vxaCitationVehiclesYN; }
            set
            {
                if (value.Length > 1)

                    _vxaCitationVehiclesYN = value.Substring(0, 1);

                else

                    _vxaCitationVehiclesYN = GetAutoTrimmedField(value, 1);
            }
        }

        public string vxaAccidentVehiclesYN
        {
            get { return _vxaAccidentVehiclesYN; }
            set
            {
                if (value.Length > 1)

                    _vxaAccidentVehiclesYN = value.Substring(0, 1);

                else

                    _vxaAccidentVehiclesYN = GetAutoTrimmedField(value, 1);
            }
        }

        public string vxaFIVehiclesYN
        {
            get { return _vxaFIVehiclesYN; }
            set
            {
                if (value.Length > 1)

                    _vxaFIVehiclesYN = value.Substring(0, 1);

                else

                    _vxaFIVehiclesYN = GetAutoTrimmedField(value, 1);
            }
        }

        public string vxaWarrantVehiclesYN
        {
            get { return _vxaWarrantVehiclesYN; }
            set
            {
                if (value.Length > 1)

                    _vxaWarrantVehiclesYN = value.Substring(0, 1);

                else

                    _vxaWarrantVehiclesYN = GetAutoTrimmedField(value, 1);
            }
        }

        public string vxaPTVehiclesYN
        {
            get { return _vxaPTVehiclesYN; }
            set
            {
                if (value.Length > 1)

                    _vxaPTVehiclesYN = value.Substring(0, 1);

                else

                    _vxaPTVehiclesYN = GetAutoTrimmedField(value, 1);
            }
        }

        public string vxaDecalVehiclesYN
        {
            get { return _vxaDecalVehiclesYN; }
            set
            {
                if (value.Length > 1)

                    _vxaDecalVehiclesYN = value.Substring(0, 1);

                else

                    _vxaDecalVehiclesYN = GetAutoTrimmedField(value, 1);
            }
        }

        public string vxaROVehiclesYN
        {
            get { return _vxaROVehiclesYN; }
            set
            {
                if (value.Length > 1)

                    _vxaROVehiclesYN = value.Substring(0, 1);

                else

                    _vxaROVehiclesYN = GetAutoTrimmedField(value, 1);
            }
        }

        public string vxaExactMatchYN
        {
            get { return _vxaExactMatchYN; }
            set
            {
                if (value.Length > 1)

                    _vxaExactMatchYN = value.Substring(0, 1);

                else

                    _vxaExactMatchYN = GetAutoTrimmedField(value, 1);
            }
        }

        public string vxaPartialMatchYN
        {
            get { return _vxaPartialMatchYN; }
            set
            {
                if (value.Length > 1)

                    _vxaPartialMatchYN = value.Substring(0, 1);

                else

                    _vxaPartialMatchYN = GetAutoTrimmedField(value, 1);
            }
        }

        public string vxaContainMatchYN
        {
            get { return _vxaContainMatchYN; }
            set
            {
                if (value.Length > 1)

                    _vxaContainMatchYN = value.Substring(0, 1);

                else

                    _vxaContainMatchYN = GetAutoTrimmedField(value, 1);
            }
        }

        public string vxaMatchBlankYN
        {
            get { return _vxaMatchBlankYN; }
            set
            {
                if (value.Length > 1)

                    _vxaMatchBlankYN = value.Substring(0, 1);

                else

                    _vxaMatchBlankYN = GetAutoTrimmedField(value, 1);
            }
        }

        public string vxaAllowXAVehQryYN
        {
            get { return _vxaAllowXAVehQryYN; }
            set
            {
                if (value.Length > 1)

                    _vxaAllowXAVehQryYN = value.Substring(0, 1);

                else

                    _vxaAllowXAVehQryYN = GetAutoTrimmedField(value, 1);
            }
        }

        public string filler
        {
            get { return _filler; }
            set
            {
                // Last fixed field, at offsets 71–80. It is padded and truncated like the others,
                // so whatever it holds is carried through a round trip.
                if (value.Length > 10)

                    _filler = value.Substring(0, 10);

                else

                    _filler = GetAutoTrimmedField(value, 10);
            }
        }

        public string VarPortion
        {
            get { return _varPortion; }
            // No width limit, truncation, trimming or padding; the value is stored exactly as
            // given.
            set { _varPortion = value; }
        }

        public void Dispose()
        {
            // Suppresses finalization after marking this instance disposed.
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Only records that disposal happened; the object holds no other resources to release.
        /// </summary>
        private void Dispose(bool disposing)
        {
            if (!_disposed)

                _disposed = true;
        }

        /// <summary>
        /// Maps a field index to its property name; any index outside 0–20 gives an empty string.
        /// tRecBuffer uses this to find VarPortion.
        /// </summary>
        public string tFieldName(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return "vxaAllowDetailQryYN";
                case 1:
                    return "vxaNumMatches";
                case 2:
                    return "vxaConnectSetting";
                case 3:
                    return "vxaNMS3VehiclesYN";
                case 4:
                    return "vxaCallVehiclesYN";
                case 5:
                    return "vxaIncidentVehiclesYN";
                case 6:
                    return "vxaArrestVehiclesYN";
                case 7:
                    return "vxaCitationVehiclesYN";
                case 8:
                    return "vxaAccidentVehiclesYN";
                case 9:
                    return "vxaFIVehiclesYN";
                case 10:
                    return "vxaWarrantVehiclesYN";
                case 11:
                    return "vxaPTVehiclesYN";
                case 12:
                    return "vxaDecalVehiclesYN";
                case 13:
                    return "vxaROVehiclesYN";
                case 14:
                    return "vxaExactMatchYN";
                case 15:
                    return "vxaPartialMatchYN";
                case 16:
                    return "vxaContainMatchYN";
                case 17:
                    return "vxaMatchBlankYN";
                case 18:
                    return "vxaAllowXAVehQryYN";
                case 19:
                    return "filler";
                case 20:
                    return "VarPortion";
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Inverse of tFieldName. It matches case-sensitively and returns -1 for an unknown name.
        /// </summary>
        public short tFieldByName(string fieldName)
        {
            switch (fieldName)
            {
                case "vxaAllowDetailQryYN":
                    return 0;
                case "vxaNumMatches":
                    return 1;
                case "vxaConnectSetting":
                    return 2;
                case "vxaNMS3VehiclesYN":
                    return 3;
                case "vxaCallVehiclesYN":
                    return 4;
                case "vxaIncidentVehiclesYN":
                    return 5;
                case "vxaArrestVehiclesYN":
                    return 6;
                case "vxaCitationVehiclesYN":
                    return 7;
                case "vxaAccidentVehiclesYN":
                    return 8;
                case "vxaFIVehiclesYN":
                    return 9;
                case "vxaWarrantVehiclesYN":
                    return 10;
                case "vxaPTVehiclesYN":
                    return 11;
                case "vxaDecalVehiclesYN":
                    return 12;
                case "vxaROVehiclesYN":
                    return 13;
                case "vxaExactMatchYN":
                    return 14;
                case "vxaPartialMatchYN":
                    return 15;
                case "vxaContainMatchYN":
                    return 16;
                case "vxaMatchBlankYN":
                    return 17;
                case "vxaAllowXAVehQryYN":
                    return 18;
                case "filler":
                    return 19;
                case "VarPortion":
                    return 20;
                default:
                    return -1;
            }
        }

        /// <summary>
        /// Zero-based offset of each field within the record; each offset is the previous offset
        /// plus the previous width, e.g. field 3 starts at 5 + 50 = 55. Unknown indexes return 0,
        /// which is the same as field 0's offset.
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
                    return 5;
                case 3:
                    return 55;
                case 4:
                    return 56;
                case 5:
                    return 57;
                case 6:
                    return 58;
                case 7:
                    return 59;
                case 8:
                    return 60;
                case 9:
                    return 61;
                case 10:
                    return 62;
                case 11:
                    return 63;
                case 12:
                    return 64;
                case 13:
                    return 65;
                case 14:
                    return 66;
                case 15:
                    return 67;
                case 16:
                    return 68;
                case 17:
                    return 69;
                case 18:
                    return 70;
                case 19:
                    return 71;
                case 20:
                    return 81;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// Fixed width of each field, used for padding when building and for slicing when parsing.
        /// VarPortion's entry is not applied by tRecBuffer, which treats that field as open-ended.
        /// Unknown indexes return 0.
        /// </summary>
        public short tFieldLength(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return 1;
                case 1:
                    return 4;
                case 2:
                    return 50;
                case 3:
                    return 1;
                case 4:
                    return 1;
                case 5:
                    return 1;
                case 6:
                    return 1;
                case 7:
                    return 1;
                case 8:
                    return 1;
                case 9:
                    return 1;
                case 10:
                    return 1;
                case 11:
                    return 1;
                case 12:
                    return 1;
                case 13:
                    return 1;
                case 14:
                    return 1;
                case 15:
                    return 1;
                case 16:
                    return 1;
                case 17:
                    return 1;
                case 18:
                    return 1;
                case 19:
                    return 10;
                case 20:
                    return 16303;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// Reads a field by index through its property. Out-of-range indexes return an empty
        /// string.
        /// </summary>
        public string tGetFieldValue(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return vxaAllowDetailQryYN;
                case 1:
                    return vxaNumMatches;
                case 2:
                    return vxaConnectSetting;
                case 3:
                    return vxaNMS3VehiclesYN;
                case 4:
                    return vxaCallVehiclesYN;
                case 5:
                    return vxaIncidentVehiclesYN;
                case 6:
                    return vxaArrestVehiclesYN;
                case 7:
                    return vxaCitationVehiclesYN;
                case 8:
                    return vxaAccidentVehiclesYN;
                case 9:
                    return vxaFIVehiclesYN;
                case 10:
                    return vxaWarrantVehiclesYN;
                case 11:
                    return vxaPTVehiclesYN;
                case 12:
                    return vxaDecalVehiclesYN;
                case 13:
                    return vxaROVehiclesYN;
                case 14:
                    return vxaExactMatchYN;
                case 15:
                    return vxaPartialMatchYN;
                case 16:
                    return vxaContainMatchYN;
                case 17:
                    return vxaMatchBlankYN;
                case 18:
                    return vxaAllowXAVehQryYN;
                case 19:
                    return filler;
                case 20:
                    return VarPortion;
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Writes a field by index through its property setter, so the truncation and padding rules
        /// apply. Indexes outside 0–20 match no case and change nothing.
        /// </summary>
        public void tSetFieldValue(short fieldNumber, string fieldValue)
        {
            switch (fieldNumber)
            {
                case 0:
                    {
                        vxaAllowDetailQryYN = fieldValue;
                        break;
                    }
                case 1:
                    {
                        vxaNumMatches = fieldValue;
                        break;
                    }
                case 2:
                    {
                        vxaConnectSetting = fieldValue;
                        break;
                    }
                case 3:
                    {
                        vxaNMS3VehiclesYN = fieldValue;
                        break;
                    }
                case 4:
                    {
                        vxaCallVehiclesYN = fieldValue;
                        break;
                    }
                case 5:
                    {
                        vxaIncidentVehiclesYN = fieldValue;
                        break;
                    }
                case 6:
                    {
                        vxaArrestVehiclesYN = fieldValue;
                        break;
                    }
                case 7:
                    {
                        vxaCitationVehiclesYN = fieldValue;
                        break;
                    }
                case 8:
                    {
                        vxaAccidentVehiclesYN = fieldValue;
                        break;
                    }
                case 9:
                    {
                        vxaFIVehiclesYN = fieldValue;
                        break;
                    }
                case 10:
                    {
                        vxaWarrantVehiclesYN = fieldValue;
                        break;
                    }
                case 11:
                    {
                        vxaPTVehiclesYN = fieldValue;
                        break;
                    }
                case 12:
                    {
                        vxaDecalVehiclesYN = fieldValue;
                        break;
                    }
                case 13:
                    {
                        vxaROVehiclesYN = fieldValue;
                        break;
                    }
                case 14:
                    {
                        vxaExactMatchYN = fieldValue;
                        break;
                    }
                case 15:
                    {
                        vxaPartialMatchYN = fieldValue;
                        break;
                    }
                case 16:
                    {
                        vxaContainMatchYN = fieldValue;
                        break;
                    }
                case 17:
                    {
                        vxaMatchBlankYN = fieldValue;
                        break;
                    }
                case 18:
                    {
                        vxaAllowXAVehQryYN = fieldValue;
                        break;
                    }
                case 19:
                    {
                        filler = fieldValue;
                        break;
                    }
                case 20:
                    {
                        VarPortion = fieldValue;
                        break;
                    }
            }
        }

        /// <summary>
        /// Sets every field to empty through the setters. Fixed fields therefore end up as spaces
        /// of their width unless AutoTrimFields is on, and VarPortion ends up empty.
        /// </summary>
        public void tClearRec()
        {
            for (short fieldCtr = 0; fieldCtr <= tFieldCount; fieldCtr++)
                tSetFieldValue(fieldCtr, string.Empty);
        }

        /// <summary>
        /// Copies another record by reading its tRecBuffer and parsing it into this instance. A
        /// null source, a different type, or any failure resets this record instead, leaving every
        /// fixed field blank.
        /// </summary>
        public void tClone(object sourceRecObj)
        {
            try
            {
                if (sourceRecObj != null)
                {
                    // Compares only the simple type name. If a same-named type from another
                    // namespace is passed, reading this type's property from it throws, and the
                    // catch below blanks the record.
                    if (sourceRecObj.GetType().Name == (GetType().Name))
						tRecBuffer = (string)GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);

					else

						tRecBuffer = string.Empty;
                }

				else

					tRecBuffer = string.Empty;
            }

			catch

			{
                // Assigning an empty buffer makes every GetField read fail, so all fields go
                // through their setters with empty values.
                tRecBuffer = string.Empty;
            }
        }

        /// <summary>
        /// Used only when the value fits the width. It trims when auto-trim is on; otherwise it
        /// right-pads to the width, e.g. "N" with width 1 stays "N" and "" becomes " ".
        /// </summary>
        private string GetAutoTrimmedField(string fieldValue, short fieldLength)
        {
            if (_autoTrimFields)

                return fieldValue.Trim();

			else

				return fieldValue.PadRight(fieldLength);
        }

        /// <summary>
        /// Must run before the AddToRecord calls of a build pass.
        /// </summary>
        private void PrepAddToRecord()
        {
            _recordToBuild = string.Empty;
        }

        /// <summary>
        /// A positive length pads the piece to that width; zero or negative appends it unchanged.
        /// tRecBuffer passes -1 because it pads each value beforehand.
        /// </summary>
        private void AddToRecord(string field, short fieldLength)
        {
            if (fieldLength > 0)

                _recordToBuild += field.PadRight(fieldLength);

			else

				_recordToBuild += field;
        }

        /// <summary>
        /// Starts a parse pass, with the cursor at position 1 (1-based) of the new record.
        /// </summary>
        private void PrepGetField(string entireRecord)
        {
            _recordToSplit = entireRecord;
            _nextStartField = 1;
        }

        /// <summary>
        /// Returns the next slice of the record and advances the cursor. A positive length reads
        /// exactly that many characters, while zero or negative reads the rest of the record. Once
        /// the cursor is -1, every call returns an empty string.
        /// </summary>
        private string GetField(short fieldLength)
        {
            var returnStr = string.Empty;
            try
            {
                if (_nextStartField > 0)
                {
                    if (fieldLength > 0)
                    {
                        // Converts the 1-based cursor to Substring's 0-based index. If fewer than
                        // fieldLength characters remain, Substring throws and the catch below
                        // handles it.
                        returnStr = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
                        _nextStartField += fieldLength;
                        // Moving past the last character marks the record exhausted. Example: on
                        // an 81-character record, after filler the cursor is 82, so it becomes -1.
                        if (_nextStartField > _recordToSplit.Length)

                            _nextStartField = -1;
                    }

					else
					{
						// Rest-of-record read, used for VarPortion; it always exhausts the cursor.
						returnStr = _recordToSplit.Substring(_nextStartField - 1);
						_nextStartField = -1;
					}
                }
            }
            catch
            {
                // A read that runs past the end yields an empty string and stops all later reads,
                // so no field gets a partial value.
                _nextStartField = -1;
                return string.Empty;
            }

            return returnStr;
        }

        /// <summary>
        /// Ensures the built record is at least smallestLength characters long by right-padding it;
        /// longer records are returned whole.
        /// </summary>
        private string GetRecord(short smallestLength)
        {
            var returnStr = string.Empty;
            // With 81 as the minimum, a record shorter than that, such as one built from values
            // longer than their widths being absent, is padded with spaces to 81.
            if (_recordToBuild.Length < smallestLength)
            {
                if (smallestLength > 0)

                    returnStr = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);

				else

					returnStr = _recordToBuild;
            }

			else

				returnStr = _recordToBuild;

			return returnStr;
        }
    }
}
