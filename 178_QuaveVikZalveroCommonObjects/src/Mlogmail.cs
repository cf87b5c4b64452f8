/*
 * Turns one fixed-width text line into named string properties and back: nineteen fixed slots
 * cover characters 0 to 240, and VarPortion holds any tail beyond them. The tRecBuffer getter
 * visits indices 0 to 19, right-pads each fixed value to the width given by tFieldLength, and
 * concatenates them through PrepAddToRecord, AddToRecord and GetRecord. The tRecBuffer setter does
 * the reverse: PrepGetField sets a 1-based cursor, GetField cuts successive slices, and
 * tSetFieldValue hands each slice to its property setter. The index tables in tFieldName,
 * tFieldLength, tFieldStartPosition, tGetFieldValue and tSetFieldValue follow one order and must
 * agree with the widths coded into the setters. Building and parsing reuse instance fields as
 * scratch state.
 */
namespace QuaveVik.Zalvero.Common.Objects
{
    using System;

    /// <summary>
    /// Because the type is serializable, the scratch buffers, cursor and trim flag are written out
    /// together with the field values.
    /// </summary>
    [Serializable()]
    public class Mlogmail : IDisposable, IZalveroCommonObject
    {
        /// <summary>
        /// Flipped to true by the first Dispose(bool) call and never reset.
        /// </summary>
        private bool _disposed;

        #region Fields
        /// <summary>
        /// 241 is the total of the nineteen fixed widths and the offset where VarPortion starts;
        /// GetRecord uses it as the minimum record length.
        /// </summary>
        private short _fixedRecordLength = 241;
        /// <summary>
        /// Covers indices 0 to 19, with VarPortion last; the tRecBuffer loops run to tFieldCount -
        /// 1.
        /// </summary>
        private int _fieldCount = 20;

        /// <summary>
        /// Every backing value stays within its field width because it is only assigned through its
        /// setter, either padded or trimmed according to AutoTrimFields. With all values starting
        /// empty, a fresh instance produces a record of 241 spaces.
        /// </summary>
        private String _autoIncID = String.Empty;
	    private String _priority = String.Empty;
	    private String _msgServerID = String.Empty;
	    private String _msgLogDate = String.Empty;
	    private String _msgLogTime = String.Empty;
	    private String _instance = String.Empty;
	    private String _seq = String.Empty;
	    private String _connectionType = String.Empty;
	    private String _deviceIDFrom = String.Empty;
	    private String _personnelID = String.Empty;
	    private String _deviceIDTo = String.Empty;
	    private String _iPAddress = String.Empty;
	    private String _messageType = String.Empty;
	    private String _routingAgencyFrom = String.Empty;
	    private String _routingAgencyTo = String.Empty;
	    private String _msgDirectionSR = String.Empty;
	    private String _msgErrorYN = String.Empty;
	    private String _unitID = String.Empty;
	    private String _filler = String.Empty;
	    /// <summary>
	    /// The one unbounded value; no setter rule applies, so long text or null is kept as given.
	    /// </summary>
	    private String _varPortion = String.Empty;
        /// <summary>
        /// Starts false, so short input is right-padded until a caller enables trimming.
        /// </summary>
        private bool _autoTrimFields;
        /// <summary>
        /// The string currently being split; set by PrepGetField and consumed by GetField.
        /// </summary>
        private string _recordToSplit;
        /// <summary>
        /// Next 1-based read position for GetField; -1 means the record is used up or failed to
        /// read, and all further reads give empty strings.
        /// </summary>
        private short _nextStartField;
        /// <summary>
        /// Working string for the tRecBuffer getter, cleared by PrepAddToRecord at the start of
        /// each build.
        /// </summary>
        private string _recordToBuild;
        #endregion

        #region Properties

        /// <summary>
        /// When true, fixed-field setters trim input that fits its width; when false, they pad it
        /// with spaces to the width.
        /// </summary>
        public bool AutoTrimFields
        {
            get { return _autoTrimFields; }
            set
            {
                _autoTrimFields = value;
                // Round-trips the record through its own getter and setter so every field is
                // re-run under the new rule. Example: with trimming off, Seq holds "7  "; turning
                // trimming on reparses "7  " and stores "7", and turning it off again restores "7
                // ". VarPortion survives the round trip as is.
                tRecBuffer = tRecBuffer;
            }
        }
        /// <summary>
        /// Fixed at 20; callers can loop 0 to tFieldCount - 1 over the index-based methods.
        /// </summary>
        public int tFieldCount { get { return _fieldCount; } }
        public short tFixedRecLen { get { return _fixedRecordLength; } }
        /// <summary>
        /// Never cached: each read builds the record from the current properties, and each write
        /// splits the text back into them.
        /// </summary>
        public string tRecBuffer
        {
            get
            {
                String tReturn = String.Empty;
                // Without this reset, the shared build buffer would still hold the previous record
                // and the new one would be appended to it.
                PrepAddToRecord();
                for (short i = 0; i <= tFieldCount - 1; i++)
                {
                    if (tFieldName(i) != "VarPortion")
                    {
                        // The setters already keep values at or under the width, so this PadRight
                        // only adds spaces, which keeps trimmed values in their fixed columns.
                        // Example: a trimmed UnitID of "AB" is written as "AB" plus five spaces.
                        AddToRecord(tGetFieldValue(i).PadRight(tFieldLength(i)), -1);
                    }
                    else if (tFieldName(i) == "VarPortion")
                    {
                        // The tail is added as stored, with no padding or cap, and lands at offset
                        // 241.
                        AddToRecord(tGetFieldValue(i), -1);
                    }
                }
                // Guarantees at least 241 characters; anything longer, such as VarPortion text, is
                // kept in full.
                return GetRecord(tFixedRecLen);
            }
            set
            {
                // Points the cursor at the first character so each write parses from the start.
                PrepGetField(value);
                for (short i = 0; i <= tFieldCount - 1; i++)
                {
                    if (tFieldName(i) != "VarPortion")
                    {
                        // Reads the field's exact width from the cursor. A record that ends early
                        // leaves the remaining fields empty, and their setters then pad or trim.
                        // Example: a 50-character record ends exactly after DeviceIDFrom (offsets
                        // 35 to 49), so PersonnelID and every later field become empty.
                        tSetFieldValue(i, GetField(tFieldLength(i)));
                    }
                    else if (tFieldName(i) == "VarPortion")
                    {
                        // The -1 width takes everything from offset 241 onward. Example: a
                        // 300-character record gives VarPortion the last 59 characters.
                        tSetFieldValue(i, GetField(-1));
                    }
                }
            }
        }

        /// <summary>
        /// Slot at offsets 0 to 3. This setter and the other fixed ones keep only the leading
        /// characters of oversized input without trimming, and pass everything else to
        /// GetAutoTrimmedField. A null value throws when its Length is read.
        /// </summary>
        public String AutoIncID
        {
		    get { return _autoIncID; }
		    set
		    {
                // Example: "ABCDEFG" is stored as "ABCD"; because this branch never trims, "  XYZ"
                // becomes "  XY" even with trimming on.
                if (value.Length > 4)
                {
                    _autoIncID = value.Substring(0, 4);
                }
                else
                {
                    // Example: with trimming off, "9" is stored as "9   "; with trimming on, " 9 "
                    // is stored as "9".
                    _autoIncID = GetAutoTrimmedField(value, 4);
                }	
            }
	    }

        /// <summary>
        /// One character at offset 4; with trimming on, an empty string stays empty instead of
        /// becoming a space.
        /// </summary>
        public String Priority
        {
		    get { return _priority; }
		    set
		    {
                if (value.Length > 1)
                {
                    _priority = value.Substring(0, 1);
                }
                else
                {
                    _priority = GetAutoTrimmedField(value, 1);
                }	
            }
	    }

        public String MsgServerID
        {
		    get { return _msgServerID; }
		    set
		    {
                if (value.Length > 10)
                {
                    _msgServerID = value.Substring(0, 10);
                }
                else
                {
                    _msgServerID = GetAutoTrimmedField(value, 10);
                }	
            }
	    }

        /// <summary>
        /// Eight characters at offsets 15 to 22; the content is not validated, only the length.
        /// </summary>
        public String MsgLogDate
        {
		    get { return _msgLogDate; }
		    set
		    {
                if (value.Length > 8)
                {
                    _msgLogDate = value.Substring(0, 8);
                }
                else
                {
                    _msgLogDate = GetAutoTrimmedField(value, 8);
                }	
            }
	    }

        /// <summary>
        /// Six characters at offsets 23 to 28, with a length check only.
        /// </summary>
        public String MsgLogTime
        {
		    get { return _msgLogTime; }
		    set
		    {
                if (value.Length > 6)
                {
                    _msgLogTime = value.Substring(0, 6);
                }
                else
                {
                    _msgLogTime = GetAutoTrimmedField(value, 6);
                }
            }
	    }

        public String Instance
        {
		    get { return _instance; }
		    set
		    {
                if (value.Length > 2)
                {
                    _instance = value.Substring(0, 2);
                }
                else
                {
                    _instance = GetAutoTrimmedField(value, 2);
                }		
            }
	    }

        public String Seq
        {
		    get { return _seq; }
		    set
		    {
                if (value.Length > 3)
                {
                    _seq = value.Substring(0, 3);
                }
                else
                {
                    _seq = GetAutoTrimmedField(value, 3);
                }	
            }
	    }

        public String ConnectionType
        {
		    get { return _connectionType; }
		    set
		    {
                if (value.Length > 1)
                {
                    _connectionType = value.Substring(0, 1);
                }
                else
                {
                    _connectionType = GetAutoTrimmedField(value, 1);
                }	
            }
	    }

        /// <summary>
        /// Fifteen characters at offsets 35 to 49.
        /// </summary>
        public String DeviceIDFrom
        {
		    get { return _deviceIDFrom; }
		    set
		    {
                if (value.Length > 15)
                {
                    _deviceIDFrom = value.Substring(0, 15);
                }
                else
                {
                    _deviceIDFrom = GetAutoTrimmedField(value, 15);
                }	
            }
	    }

        public String PersonnelID
        {
		    get { return _personnelID; }
		    set
		    {
                if (value.Length > 7)
                {
                    _personnelID = value.Substring(0, 7);
                }
                else
                {
                    _personnelID = GetAutoTrimmedField(value, 7);
                }	
            }
	    }

        public String DeviceIDTo
        {
		    get { return _deviceIDTo; }
		    set
		    {
                if (value.Length > 15)
                {
                    _deviceIDTo = value.Substring(0, 15);
                }
                else
                {
                    _deviceIDTo = GetAutoTrimmedField(value, 15);
                }	
            }
	    }

        /// <summary>
        /// Fifteen characters at offsets 72 to 86; the text is stored as given and cut at fifteen
        /// characters, with no address parsing.
        /// </summary>
        public String IPAddress
        {
		    get { return _iPAddress; }
		    set
		    {
                if (value.Length > 15)
                {
                    _iPAddress = value.Substring(0, 15);
                }
                else
                {
                    _iPAddress = GetAutoTrimmedField(value, 15);
                }	
            }
	    }

        public String MessageType
        {
		    get { return _messageType; }
		    set
		    {
                if (value.Length > 5)
                {
                    _messageType = value.Substring(0, 5);
                }
                else
                {
                    _messageType = GetAutoTrimmedField(value, 5);
                }	
            }
	    }

        /// <summary>
        /// Twenty characters at offsets 92 to 111.
        /// </summary>
        public String RoutingAgencyFrom
        {
		    get { return _routingAgencyFrom; }
		    set
		    {
                if (value.Length > 20)
                {
                    _routingAgencyFrom = value.Substring(0, 20);
                }
                else
                {
                    _routingAgencyFrom = GetAutoTrimmedField(value, 20);
                }
            }
	    }

        public String RoutingAgencyTo
        {
		    get { return _routingAgencyTo; }
		    set
		    {
                if (value.Length > 20)
                {
                    _routingAgencyTo = value.Substring(0, 20);
                }
                else
                {
                    _routingAgencyTo = GetAutoTrimmedField(value, 20);
                }	
            }
	    }

        public String MsgDirectionSR
        {
		    get { return _msgDirectionSR; }
		    set
		    {
                if (value.Length > 1)
                {
                    _msgDirectionSR = value.Substring(0, 1);
                }
                else
                {
                    _msgDirectionSR = GetAutoTrimmedField(value, 1);
                }	
            }
	    }

        public String MsgErrorYN
        {
		    get { return _msgErrorYN; }
		    set
		    {
                if (value.Length > 1)
                {
                    _msgErrorYN = value.Substring(0, 1);
                }
                else
                {
                    _msgErrorYN = GetAutoTrimmedField(value, 1);
                }	
            }
	    }

        /// <summary>
        /// Seven characters at offsets 134 to 140, just before Filler.
        /// </summary>
        public String UnitID
        {
		    get { return _unitID; }
		    set
		    {
                if (value.Length > 7)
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
        /// The widest fixed slot, 100 characters at offsets 141 to 240; the last value whose width
        /// the setter enforces.
        /// </summary>
        public String Filler
        {
		    get { return _filler; }
		    set
		    {
			    if (value.Length > 100) {
				    _filler = value.Substring(0, 100);
			    } else {
				    _filler = GetAutoTrimmedField(value, 100);
			    }	
		    }
	    }

        /// <summary>
        /// Assigned directly, so AutoTrimFields and field widths have no effect here.
        /// </summary>
        public String VarPortion
        {
		    get { return _varPortion; }
		    set { _varPortion = value; }
	    }

        #endregion

        /// <summary>
        /// Nothing to initialize beyond the field defaults: empty values and trimming off.
        /// </summary>
        public Mlogmail()
        {
        }

        #region Methods

        /// <summary>
        /// There is nothing to release, so disposing only sets the flag.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// The first call sets the flag, and later calls see it already set.
        /// </summary>
        private void Dispose(bool disposing)
        {
            if (!_disposed)
            {
                _disposed = true;
            }
        }

        /// <summary>
        /// Returns the property name for an index, or an empty string outside 0 to 19. Both
        /// tRecBuffer accessors test this name against "VarPortion" to choose the unpadded branch.
        /// </summary>
        public string tFieldName(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0: return "AutoIncID";
                case 1: return "Priority";
                case 2: return "MsgServerID";
                case 3: return "MsgLogDate";
                case 4: return "MsgLogTime";
                case 5: return "Instance";
                case 6: return "Seq";
                case 7: return "ConnectionType";
                case 8: return "DeviceIDFrom";
                case 9: return "PersonnelID";
                case 10: return "DeviceIDTo";
                case 11: return "IPAddress";
                case 12: return "MessageType";
                case 13: return "RoutingAgencyFrom";
                case 14: return "RoutingAgencyTo";
                case 15: return "MsgDirectionSR";
                case 16: return "MsgErrorYN";
                case 17: return "UnitID";
                case 18: return "Filler";
                case 19: return "VarPortion";
                default: return String.Empty;
            }
        }

        /// <summary>
        /// Maps a name back to its index with a case-sensitive match; unknown names give -1.
        /// </summary>
        public short tFieldByName(string fieldName)
        {
            switch (fieldName)
            {
                case "AutoIncID": return 0;
                case "Priority": return 1;
                case "MsgServerID": return 2;
                case "MsgLogDate": return 3;
                case "MsgLogTime": return 4;
                case "Instance": return 5;
                case "Seq": return 6;
                case "ConnectionType": return 7;
                case "DeviceIDFrom": return 8;
                case "PersonnelID": return 9;
                case "DeviceIDTo": return 10;
                case "IPAddress": return 11;
                case "MessageType": return 12;
                case "RoutingAgencyFrom": return 13;
                case "RoutingAgencyTo": return 14;
                case "MsgDirectionSR": return 15;
                case "MsgErrorYN": return 16;
                case "UnitID": return 17;
                case "Filler": return 18;
                case "VarPortion": return 19;
                default: return -1;
            }
        }

        /// <summary>
        /// Character offsets, counted from zero; each is the previous offset plus that field's
        /// width.
        /// </summary>
        public short tFieldStartPosition(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0: return 0;
                case 1: return 4;
                case 2: return 5;
                case 3: return 15;
                case 4: return 23;
                case 5: return 29;
                case 6: return 31;
                case 7: return 34;
                case 8: return 35;
                case 9: return 50;
                case 10: return 57;
                case 11: return 72;
                case 12: return 87;
                case 13: return 92;
                case 14: return 112;
                case 15: return 132;
                case 16: return 133;
                case 17: return 134;
                case 18: return 141;
                // Right after the last fixed character, at 141 + 100.
                case 19: return 241;
                // Falls back to 0 for an unknown index, the same value AutoIncID returns.
                default: return 0;
            }
        }

        /// <summary>
        /// The width table used to pad in the tRecBuffer getter and to slice in its setter; unknown
        /// indices give 0.
        /// </summary>
        public short tFieldLength(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0: return 4;
                case 1: return 1;
                case 2: return 10;
                case 3: return 8;
                case 4: return 6;
                case 5: return 2;
                case 6: return 3;
                case 7: return 1;
                case 8: return 15;
                case 9: return 7;
                case 10: return 15;
                case 11: return 15;
                case 12: return 5;
                case 13: return 20;
                case 14: return 20;
                case 15: return 1;
                case 16: return 1;
                case 17: return 7;
                case 18: return 100;
                // Neither tRecBuffer accessor looks up this width for VarPortion; both handle it
                // by name with an unlimited length.
                case 19: return 16143;
                default: return 0;
            }
        }

        /// <summary>
        /// Reads a value as its setter stored it; unknown indices give an empty string.
        /// </summary>
        public string tGetFieldValue(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0: return AutoIncID;
                case 1: return Priority;
                case 2: return MsgServerID;
                case 3: return MsgLogDate;
                case 4: return MsgLogTime;
                case 5: return Instance;
                case 6: return Seq;
                case 7: return ConnectionType;
                case 8: return DeviceIDFrom;
                case 9: return PersonnelID;
                case 10: return DeviceIDTo;
                case 11: return IPAddress;
                case 12: return MessageType;
                case 13: return RoutingAgencyFrom;
                case 14: return RoutingAgencyTo;
                case 15: return MsgDirectionSR;
                case 16: return MsgErrorYN;
                case 17: return UnitID;
                case 18: return Filler;
                case 19: return VarPortion;
                default: return String.Empty;
            }
        }

        /// <summary>
        /// Writing through the properties applies each width and trim rule; unknown indices do
        /// nothing.
        /// </summary>
        public void tSetFieldValue(short fieldNumber, string fieldValue)
        {
            switch (fieldNumber)
            {
                case 0: AutoIncID = fieldValue; break;
                case 1: Priority = fieldValue; break;
                case 2: MsgServerID = fieldValue; break;
                case 3: MsgLogDate = fieldValue; break;
                case 4: MsgLogTime = fieldValue; break;
                case 5: Instance = fieldValue; break;
                case 6: Seq = fieldValue; break;
                case 7: ConnectionType = fieldValue; break;
                case 8: DeviceIDFrom = fieldValue; break;
                case 9: PersonnelID = fieldValue; break;
                case 10: DeviceIDTo = fieldValue; break;
                case 11: IPAddress = fieldValue; break;
                case 12: MessageType = fieldValue; break;
                case 13: RoutingAgencyFrom = fieldValue; break;
                case 14: RoutingAgencyTo = fieldValue; break;
                case 15: MsgDirectionSR = fieldValue; break;
                case 16: MsgErrorYN = fieldValue; break;
                case 17: UnitID = fieldValue; break;
                case 18: Filler = fieldValue; break;
                case 19: VarPortion = fieldValue; break;
                default: break;
            }
        }

        /// <summary>
        /// Empties every field through the setters, which leaves fixed fields as blank runs of
        /// their width when trimming is off, or as empty strings when it is on.
        /// </summary>
        public void tClearRec()
        {
            // The loop includes tFieldCount itself; index 20 matches no case and is skipped.
            for (short i = 0; i <= tFieldCount; i++)
            {
                tSetFieldValue(i, String.Empty);
            }
        }

        /// <summary>
        /// Copies field data by parsing the source's tRecBuffer text, so the target's
        /// AutoTrimFields setting governs the result. A null source, a differently named type, or
        /// any exception leads to the record being emptied.
        /// </summary>
        public void tClone(object sourceRecObj)
        {
            try
            {
                if (sourceRecObj != null)
                {
                    // Only the simple type name is compared, so an Mlogimod instance with the same
                    // layout still counts as a mismatch and is cleared.
                    if (sourceRecObj.GetType().Name == GetType().Name)
                    {
                        // Uses this type's PropertyInfo to read the source; if the source is a
                        // same-named type from another namespace, GetValue throws and the catch
                        // clears the record.
                        this.tRecBuffer = (string)GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
                    }
                    else
                    {
                        tRecBuffer = String.Empty;
                    }
                }
                else
                {
                    tRecBuffer = String.Empty;
                }
            }
            catch
            {
                // Any failure ends in an empty record rather than a partial copy or a thrown
                // exception.
                tRecBuffer = String.Empty;
            }
        }

        /// <summary>
        /// Callers pass only values that fit fieldLength, so PadRight never truncates. With
        /// trimming on, both ends lose whitespace, so " AB" stored for Instance is written back as
        /// "AB" with no leading space.
        /// </summary>
        private String GetAutoTrimmedField(String fieldValue, short fieldLength)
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

        /// <summary>
        /// Call once at the start of each build, before any AddToRecord.
        /// </summary>
        private void PrepAddToRecord()
        {
            _recordToBuild = String.Empty;
        }

        /// <summary>
        /// With a positive length the piece is padded to it; otherwise it is appended as is, which
        /// is the form the tRecBuffer getter uses since it pads values itself.
        /// </summary>
        private void AddToRecord(string field, short fieldLength)
        {
            if (fieldLength > 0)
            {
                _recordToBuild += field.PadRight(fieldLength);
            }
            else
            {
                _recordToBuild += field;
            }
        }

        /// <summary>
        /// Saves the record and sets the cursor to 1; null is stored as is and makes the first
        /// GetField call fail.
        /// </summary>
        private void PrepGetField(string entireRecord)
        {
            _recordToSplit = entireRecord;
            _nextStartField = 1;
        }

        /// <summary>
        /// Hands out successive slices of the saved record and moves the cursor past each; after
        /// the cursor becomes -1, it only returns empty strings.
        /// </summary>
        private string GetField(short fieldLength)
        {
            string tField = String.Empty;
            try
            {
                if (_nextStartField > 0)
                {
                    if (fieldLength > 0)
                    {
                        // Subtracting 1 turns the 1-based cursor into a Substring start. Example:
                        // Seq is read with the cursor at 32, giving Substring(31, 3).
                        tField = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
                        _nextStartField += fieldLength;
                        // When the cursor passes the end, parsing is closed. Example: in a
                        // 50-character record, the cursor moves to 51 after DeviceIDFrom and is
                        // set to -1.
                        if (_nextStartField > _recordToSplit.Length)
                        {
                            _nextStartField = -1;
                        }
                    }
                    else
                    {
                        // The open-ended read takes the rest of the record from the cursor and
                        // then closes parsing.
                        tField = _recordToSplit.Substring(_nextStartField - 1);
                        _nextStartField = -1;
                    }
                }
            }
            catch
            {
                // A record that is null or ends inside the field makes Substring throw; the field
                // comes back empty and parsing stops.
                _nextStartField = -1;
                return String.Empty;
            }
            return tField;
        }

        /// <summary>
        /// Enforces only a minimum length: a shorter buffer is padded to smallestLength, and a
        /// longer one is returned unchanged, as is the buffer when smallestLength is zero or
        /// negative.
        /// </summary>
        private string GetRecord(short smallestLength)
        {
            String tReturn = String.Empty;
            if (_recordToBuild.Length < smallestLength)
            {
                if (smallestLength > 0)
                {
                    tReturn = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
                }
                else
                {
                    tReturn = _recordToBuild;
                }
            }
            else
            {
                tReturn = _recordToBuild;
            }
            return tReturn;
        }

        #endregion

    }
}
