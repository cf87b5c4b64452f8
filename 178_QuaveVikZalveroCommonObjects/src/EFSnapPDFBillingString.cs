/*
 * Converts one fixed-width text record of 44 numbered fields to string properties and back again.
 * Fields 0 to 42 fill fixed slots that total 3788 characters, and VarPortion, field 43, takes
 * whatever follows. Reading tRecBuffer appends each stored value, padded to its width, into
 * _recordToBuild. Assigning tRecBuffer walks the string with a cursor kept in _recordToSplit and
 * _nextStartField, and routes each slice through tSetFieldValue into the property setters. Those
 * setters cut each value to its width, then trim or pad it according to AutoTrimFields. The
 * number-indexed members and each setter's width literal must all follow the same numbering and
 * widths, because the parse and build loops take fields strictly in number order.
 */
using System;

namespace QuaveVik.Zalvero.Common.Objects
{
    /// <summary>
    /// An instance holds one record at a time. The 43 fixed values and VarPortion live in their own
    /// backing fields, and the record string is rebuilt from them on every read of tRecBuffer
    /// rather than stored.
    /// </summary>
    [Serializable]
    public class EFSnapPDFBillingString : IDisposable, IZalveroCommonObject
    {
        /// <summary>
        /// Equals tFieldStartPosition(43), the sum of the widths of fields 0 to 42. For example,
        /// ChiefComplaint starts at 3738 and is 50 wide, and 3738 + 50 = 3788. GetRecord uses this
        /// value as the minimum length of a built record.
        /// </summary>
        private short _fixedRecordLength = 3788;
        /// <summary>
        /// Fields are numbered 0 to 43, so loops over them run from 0 to tFieldCount - 1.
        /// </summary>
        private int _fieldCount = 44;

        /// <summary>
        /// Set only by Dispose(bool), and only once.
        /// </summary>
        private bool _disposed;
        /// <summary>
        /// False by default. In that mode, setters store values right-padded with spaces to the
        /// field width. When true, setters store values with surrounding whitespace removed.
        /// </summary>
        private bool _autoTrimFields;

        /// <summary>
        /// The string being parsed while tRecBuffer is assigned. It is read only through GetField.
        /// </summary>
        private string _recordToSplit;
        /// <summary>
        /// One-based position of the next character GetField will read. PrepGetField sets it to 1,
        /// and -1 marks the record as used up, after which every read returns an empty string.
        /// </summary>
        private short _nextStartField;

        /// <summary>
        /// Accumulates the output while the tRecBuffer getter runs. PrepAddToRecord resets it
        /// first.
        /// </summary>
        private string _recordToBuild;

        /// <summary>
        /// Backing fields start as empty strings, not padded ones. The tRecBuffer getter still pads
        /// them on output, so a fresh instance builds a record of 3788 spaces.
        /// </summary>
        private string _pCRNum = string.Empty;
        private string _unitNumber = string.Empty;
        private string _dispatchedDate = string.Empty;
        private string _dispatchedTime = string.Empty;
        private string _inServiceDate = string.Empty;
        private string _inServiceTime = string.Empty;
        private string _driverName = string.Empty;
        private string _patientName = string.Empty;
        private string _addressLine1 = string.Empty;
        private string _addressLine2 = string.Empty;
        private string _city = string.Empty;
        private string _state = string.Empty;
        private string _zipCode = string.Empty;
        private string _dOB = string.Empty;
        private string _sSN = string.Empty;
        private string _phone = string.Empty;
        private string _mVRegistration = string.Empty;
        private string _medicalHistory = string.Empty;
        private string _insuranceCompany = string.Empty;
        private string _group = string.Empty;
        private string _policy = string.Empty;
        private string _callSource = string.Empty;
        private string _doctor = string.Empty;
        private string _transferYN = string.Empty;
        private string _emergencyYN = string.Empty;
        private string _autoAccidentYN = string.Empty;
        private string _workAccident = string.Empty;
        private string _primaryImpression = string.Empty;
        private string _secondaryImpression = string.Empty;
        private string _primarySymptom = string.Empty;
        private string _secondarySymptom = string.Empty;
        private string _alsYN = string.Empty;
        private string _movedToAmbulance = string.Empty;
        private string _sceneName = string.Empty;
        private string _destination = string.Empty;
        private string _clearedSceneDate = string.Empty;
        private string _clearedSceneTime = string.Empty;
        private string _arrivedDestinationDate = string.Empty;
        private string _arrivedDestinationTime = string.Empty;
        private string _startOdometer = string.Empty;
        private string _endOdometer = string.Empty;
        private string _totalMileage = string.Empty;
        private string _chiefComplaint = string.Empty;
        /// <summary>
        /// The only backing field with no width limit; its setter stores the value as given.
        /// </summary>
        private string _varPortion = string.Empty;

        public bool AutoTrimFields
        {
            get { return _autoTrimFields; }
            set
            {
                _autoTrimFields = value;
                // Setting the flag first and then doing this self-assignment re-stores every field
                // under the new mode. The getter builds the record from the current values, and
                // the setter parses it back through each property setter. For example, PCRNum
                // "ABC" is stored as "ABC" plus 17 spaces when trimming is off; switching trimming
                // on turns it into "ABC". If the order were reversed, the setters would apply the
                // old mode. VarPortion comes back unchanged, because it is appended and read as
                // the unpadded tail.
                tRecBuffer = tRecBuffer;
            }
        }

        public EFSnapPDFBillingString()
        {
        }

        /// <summary>
        /// The class holds only strings, shorts and bools, so there is nothing to release. This
        /// marks the instance as disposed and stops finalization.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// The disposing argument is not consulted. A second call finds _disposed already true and
        /// does nothing.
        /// </summary>
        private void Dispose(bool disposing)
        {
            if (!_disposed)
            {
                _disposed = true;
            }
        }

        /// <summary>
        /// Read-only count used as the loop bound by tClearRec and by both accessors of tRecBuffer.
        /// </summary>
        public int tFieldCount
        {
            get { return _fieldCount; }
        }

        /// <summary>
        /// Passed by the tRecBuffer getter to GetRecord as the minimum output length.
        /// </summary>
        public short tFixedRecLen
        {
            get { return _fixedRecordLength; }
        }

        /// <summary>
        /// Maps a field number to its property name. Numbers outside 0 to 43 give an empty string.
        /// The tRecBuffer accessors compare this result with "VarPortion" to decide whether a field
        /// is sliced by width or taken as the rest of the record.
        /// </summary>
        public string tFieldName(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0: return "PCRNum";
                case 1: return "UnitNumber";
                case 2: return "DispatchedDate";
                case 3: return "DispatchedTime";
                case 4: return "InServiceDate";
                case 5: return "InServiceTime";
                case 6: return "DriverName";
                case 7: return "PatientName";
                case 8: return "AddressLine1";
                case 9: return "AddressLine2";
                case 10: return "City";
                case 11: return "State";
                case 12: return "ZipCode";
                case 13: return "DOB";
                case 14: return "SSN";
                case 15: return "Phone";
                case 16: return "MVRegistration";
                case 17: return "MedicalHistory";
                case 18: return "InsuranceCompany";
                case 19: return "Group";
                case 20: return "Policy";
                case 21: return "CallSource";
                case 22: return "Doctor";
                case 23: return "TransferYN";
                case 24: return "EmergencyYN";
                case 25: return "AutoAccidentYN";
                case 26: return "WorkAccident";
                case 27: return "PrimaryImpression";
                case 28: return "SecondaryImpression";
                case 29: return "PrimarySymptom";
                case 30: return "SecondarySymptom";
                case 31: return "AlsYN";
                case 32: return "MovedToAmbulance";
                case 33: return "SceneName";
                case 34: return "Destination";
                case 35: return "ClearedSceneDate";
                case 36: return "ClearedSceneTime";
                case 37: return "ArrivedDestinationDate";
                case 38: return "ArrivedDestinationTime";
                case 39: return "StartOdometer";
                case 40: return "EndOdometer";
                case 41: return "TotalMileage";
                case 42: return "ChiefComplaint";
                case 43: return "VarPortion";
                default: return string.Empty;
            }
        }

        /// <summary>
        /// Reverse of tFieldName, using exact, case-sensitive string matching. An unknown name
        /// gives -1, which the other indexed members treat as out of range: tFieldName and
        /// tGetFieldValue return empty strings, tFieldStartPosition and tFieldLength return 0, and
        /// tSetFieldValue does nothing.
        /// </summary>
        public short tFieldByName(string fieldName)
        {
            switch (fieldName)
            {
                case "PCRNum": return 0;
                case "UnitNumber": return 1;
                case "DispatchedDate": return 2;
                case "DispatchedTime": return 3;
                case "InServiceDate": return 4;
                case "InServiceTime": return 5;
                case "DriverName": return 6;
                case "PatientName": return 7;
                case "AddressLine1": return 8;
                case "AddressLine2": return 9;
                case "City": return 10;
                case "State": return 11;
                case "ZipCode": return 12;
                case "DOB": return 13;
                case "SSN": return 14;
                case "Phone": return 15;
                case "MVRegistration": return 16;
                case "MedicalHistory": return 17;
                case "InsuranceCompany": return 18;
                case "Group": return 19;
                case "Policy": return 20;
                case "CallSource": return 21;
                case "Doctor": return 22;
                case "TransferYN": return 23;
                case "EmergencyYN": return 24;
                case "AutoAccidentYN": return 25;
                case "WorkAccident": return 26;
                case "PrimaryImpression": return 27;
                case "SecondaryImpression": return 28;
                case "PrimarySymptom": return 29;
                case "SecondarySymptom": return 30;
                case "AlsYN": return 31;
                case "MovedToAmbulance": return 32;
                case "SceneName": return 33;
                case "Destination": return 34;
                case "ClearedSceneDate": return 35;
                case "ClearedSceneTime": return 36;
                case "ArrivedDestinationDate": return 37;
                case "ArrivedDestinationTime": return 38;
                case "StartOdometer": return 39;
                case "EndOdometer": return 40;
                case "TotalMileage": return 41;
                case "ChiefComplaint": return 42;
                case "VarPortion": return 43;
                default: return -1;
            }
        }

        /// <summary>
        /// Zero-based offset of each field within the record. Each offset is the previous start
        /// plus the previous width; for example, PatientName starts at 105 = 51 + 54. An
        /// out-of-range number also returns 0, the same as field 0. The parse and build code never
        /// reads these offsets; it reaches positions by adding widths in order, so these values are
        /// only correct while they match tFieldLength.
        /// </summary>
        public short tFieldStartPosition(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0: return 0;
                case 1: return 20;
                case 2: return 27;
                case 3: return 35;
                case 4: return 39;
                case 5: return 47;
                case 6: return 51;
                case 7: return 105;
                case 8: return 150;
                case 9: return 200;
                case 10: return 250;
                case 11: return 275;
                case 12: return 277;
                case 13: return 287;
                case 14: return 295;
                case 15: return 304;
                case 16: return 318;
                case 17: return 328;
                case 18: return 828;
                case 19: return 858;
                case 20: return 888;
                case 21: return 918;
                case 22: return 968;
                case 23: return 1028;
                case 24: return 1029;
                case 25: return 1032;
                case 26: return 1035;
                case 27: return 1036;
                case 28: return 1536;
                case 29: return 2036;
                case 30: return 2536;
                case 31: return 3036;
                case 32: return 3037;
                case 33: return 3537;
                case 34: return 3587;
                case 35: return 3687;
                case 36: return 3695;
                case 37: return 3699;
                case 38: return 3707;
                case 39: return 3711;
                case 40: return 3720;
                case 41: return 3729;
                case 42: return 3738;
                case 43: return 3788;
                default: return 0;
            }
        }

        /// <summary>
        /// Width of each fixed field. The tRecBuffer getter uses it to pad values, and the setter
        /// uses it to size each slice. The VarPortion entry is never used by those accessors, which
        /// treat VarPortion by name as the unpadded remainder. An out-of-range number gives 0.
        /// </summary>
        public short tFieldLength(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0: return 20;
                case 1: return 7;
                case 2: return 8;
                case 3: return 4;
                case 4: return 8;
                case 5: return 4;
                case 6: return 54;
                case 7: return 45;
                case 8: return 50;
                case 9: return 50;
                case 10: return 25;
                case 11: return 2;
                case 12: return 10;
                case 13: return 8;
                case 14: return 9;
                case 15: return 14;
                case 16: return 10;
                case 17: return 500;
                case 18: return 30;
                case 19: return 30;
                case 20: return 30;
                case 21: return 50;
                case 22: return 60;
                case 23: return 1;
                case 24: return 3;
                case 25: return 3;
                case 26: return 1;
                case 27: return 500;
                case 28: return 500;
                case 29: return 500;
                case 30: return 500;
                case 31: return 1;
                case 32: return 500;
                case 33: return 50;
                case 34: return 100;
                case 35: return 8;
                case 36: return 4;
                case 37: return 8;
                case 38: return 4;
                case 39: return 9;
                case 40: return 9;
                case 41: return 9;
                case 42: return 50;
                case 43: return 12596;
                default: return 0;
            }
        }

        /// <summary>
        /// Returns the value as stored, so its form depends on AutoTrimFields at the time it was
        /// set: padded to width, or trimmed. Numbers outside 0 to 43 return an empty string.
        /// </summary>
        public string tGetFieldValue(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0: return PCRNum;
                case 1: return UnitNumber;
                case 2: return DispatchedDate;
                case 3: return DispatchedTime;
                case 4: return InServiceDate;
                case 5: return InServiceTime;
                case 6: return DriverName;
                case 7: return PatientName;
                case 8: return AddressLine1;
                case 9: return AddressLine2;
                case 10: return City;
                case 11: return State;
                case 12: return ZipCode;
                case 13: return DOB;
                case 14: return SSN;
                case 15: return Phone;
                case 16: return MVRegistration;
                case 17: return MedicalHistory;
                case 18: return InsuranceCompany;
                case 19: return Group;
                case 20: return Policy;
                case 21: return CallSource;
                case 22: return Doctor;
                case 23: return TransferYN;
                case 24: return EmergencyYN;
                case 25: return AutoAccidentYN;
                case 26: return WorkAccident;
                case 27: return PrimaryImpression;
                case 28: return SecondaryImpression;
                case 29: return PrimarySymptom;
                case 30: return SecondarySymptom;
                case 31: return AlsYN;
                case 32: return MovedToAmbulance;
                case 33: return SceneName;
                case 34: return Destination;
                case 35: return ClearedSceneDate;
                case 36: return ClearedSceneTime;
                case 37: return ArrivedDestinationDate;
                case 38: return ArrivedDestinationTime;
                case 39: return StartOdometer;
                case 40: return EndOdometer;
                case 41: return TotalMileage;
                case 42: return ChiefComplaint;
                case 43: return VarPortion;
                default: return string.Empty;
            }
        }

        /// <summary>
        /// Assigns through the public properties, so each setter's truncation and trim-or-pad rule
        /// applies. Numbers with no case are ignored without error. A null value throws
        /// NullReferenceException in every setter that reads value.Length, which is all of them
        /// except VarPortion.
        /// </summary>
        public void tSetFieldValue(short fieldNumber, string fieldValue)
        {
            switch (fieldNumber)
            {
                case 0:
                    PCRNum = fieldValue;
                    break;
                case 1:
                    UnitNumber = fieldValue;
                    break;
                case 2:
                    DispatchedDate = fieldValue;
                    break;
                case 3:
                    DispatchedTime = fieldValue;
                    break;
                case 4:
                    InServiceDate = fieldValue;
                    break;
                case 5:
                    InServiceTime = fieldValue;
                    break;
                case 6:
                    DriverName = fieldValue;
                    break;
                case 7:
                    PatientName = fieldValue;
                    break;
                case 8:
                    AddressLine1 = fieldValue;
                    break;
                case 9:
                    AddressLine2 = fieldValue;
                    break;
                case 10:
                    City = fieldValue;
                    break;
                case 11:
                    State = fieldValue;
                    break;
                case 12:
                    ZipCode = fieldValue;
                    break;
                case 13:
                    DOB = fieldValue;
                    break;
                case 14:
                    SSN = fieldValue;
                    break;
                case 15:
                    Phone = fieldValue;
                    break;
                case 16:
                    MVRegistration = fieldValue;
                    break;
                case 17:
                    MedicalHistory = fieldValue;
                    break;
                case 18:
                    InsuranceCompany = fieldValue;
                    break;
                case 19:
                    Group = fieldValue;
                    break;
                case 20:
                    Policy = fieldValue;
                    break;
                case 21:
                    CallSource = fieldValue;
                    break;
                case 22:
                    Doctor = fieldValue;
                    break;
                case 23:
                    TransferYN = fieldValue;
                    break;
                case 24:
                    EmergencyYN = fieldValue;
                    break;
                case 25:
                    AutoAccidentYN = fieldValue;
                    break;
                case 26:
                    WorkAccident = fieldValue;
                    break;
                case 27:
                    PrimaryImpression = fieldValue;
                    break;
                case 28:
                    SecondaryImpression = fieldValue;
                    break;
                case 29:
                    PrimarySymptom = fieldValue;
                    break;
                case 30:
                    SecondarySymptom = fieldValue;
                    break;
                case 31:
                    AlsYN = fieldValue;
                    break;
                case 32:
                    MovedToAmbulance = fieldValue;
                    break;
                case 33:
                    SceneName = fieldValue;
                    break;
                case 34:
                    Destination = fieldValue;
                    break;
                case 35:
                    ClearedSceneDate = fieldValue;
                    break;
                case 36:
                    ClearedSceneTime = fieldValue;
                    break;
                case 37:
                    ArrivedDestinationDate = fieldValue;
                    break;
                case 38:
                    ArrivedDestinationTime = fieldValue;
                    break;
                case 39:
                    StartOdometer = fieldValue;
                    break;
                case 40:
                    EndOdometer = fieldValue;
                    break;
                case 41:
                    TotalMileage = fieldValue;
                    break;
                case 42:
                    ChiefComplaint = fieldValue;
                    break;
                case 43:
                    VarPortion = fieldValue;
                    break;
            }
        }

        /// <summary>
        /// The bound i &lt;= tFieldCount runs i from 0 to 44, and 44 matches no case in
        /// tSetFieldValue, so that last pass changes nothing. Each fixed field becomes spaces of
        /// its width when trimming is off, or an empty string when it is on. VarPortion becomes
        /// empty.
        /// </summary>
        public void tClearRec()
        {
            for (short i = 0; i <= tFieldCount; i++)
            {
                tSetFieldValue(i, string.Empty);
            }
        }

        /// <summary>
        /// Copies another instance by passing its built record string through this instance's
        /// tRecBuffer setter, not by copying fields one by one. If the source is null, of a
        /// different type, or the copy throws, an empty string is assigned instead. Parsing that
        /// empty string fails on the first slice, so every field ends up as it would after
        /// tClearRec.
        /// </summary>
        public void tClone(Object sourceRecObj)
        {
            try
            {
                if (sourceRecObj != null)
                {
                    // Only the short type name is compared, not the namespace.
                    if (sourceRecObj.GetType().Name == GetType().Name)
                    {
                        // Reflection reads the source's public tRecBuffer, so the source's getter
                        // rebuilds its padded record. This instance's setters then store each
                        // slice under this instance's AutoTrimFields, which may differ from the
                        // source's mode.
                        tRecBuffer = (string)GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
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
                // Reached if, for example, the property lookup or the cast fails. The instance is
                // reset rather than left partly copied.
                tRecBuffer = string.Empty;
            }
        }

        /// <summary>
        /// The whole record as one string, always rebuilt on read and fully re-parsed on write.
        /// Many operations depend on this round trip, including AutoTrimFields and tClone.
        /// </summary>
        public string tRecBuffer
        {
            get
            {
                // Clears any output left in _recordToBuild by an earlier read, so it is not
                // prefixed to this one.
                PrepAddToRecord();

                for (short i = 0; i <= tFieldCount - 1; i++)
                {
                    if (tFieldName(i) != "VarPortion")
                    {
                        // The setters keep every stored value at or under its width, so after
                        // PadRight each fixed field adds exactly its width. Passing -1 tells
                        // AddToRecord to append the text without further padding.
                        AddToRecord(tGetFieldValue(i).PadRight(tFieldLength(i)), -1);
                    }
                    else if (tFieldName(i) == "VarPortion")
                    {
                        // VarPortion is appended at its actual length, so it may be empty or
                        // longer than any fixed field.
                        AddToRecord(tGetFieldValue(i), -1);
                    }
                }

                // Because the padded fixed fields already total 3788 characters, the result is
                // always 3788 characters plus the length of VarPortion. For example, a VarPortion
                // of 12 characters gives a 3800-character record.
                return GetRecord(tFixedRecLen);
            }
            set
            {
                // Resets the cursor to position 1 so parsing starts at the first character of the
                // new value.
                PrepGetField(value);

                for (short i = 0; i <= tFieldCount - 1; i++)
                {
                    if (tFieldName(i) != "VarPortion")
                    {
                        // Slices are taken back to back in field-number order, so this loop order,
                        // together with tFieldLength, defines the layout. A record too short for a
                        // field gives an empty slice, and the setter then pads that slice to
                        // spaces or leaves it empty.
                        tSetFieldValue(i, GetField(tFieldLength(i)));
                    }
                    else if (tFieldName(i) == "VarPortion")
                    {
                        // Passing -1 makes GetField return everything after the cursor. If the
                        // fixed part ended exactly at the record's end, the cursor is already -1
                        // and VarPortion becomes empty.
                        tSetFieldValue(i, GetField(-1));
                    }
                }
            }
        }

        /// <summary>
        /// Each fixed-width setter follows the same pattern. A value longer than the width is cut
        /// to its first characters and stored without trimming, even when AutoTrimFields is on. A
        /// value at or under the width goes through GetAutoTrimmedField. For example, "ABC" is
        /// stored as "ABC" plus 17 spaces with trimming off, or "ABC" with it on, while a
        /// 25-character value keeps only its first 20 characters. The literal 20 must match
        /// tFieldLength(0).
        /// </summary>
        public string PCRNum
        {
            get { return _pCRNum; }
            set
            {
                if (value.Length > 20)
                {
                    _pCRNum = value.Substring(0, 20);
                }
                else
                {
                    _pCRNum = GetAutoTrimmedField(value, 20);
                }
            }
        }

        /// <summary>
        /// The width of 7 must match tFieldLength(1). A 10-character value keeps its first 7
        /// characters.
        /// </summary>
        public string UnitNumber
        {
            get { return _unitNumber; }
            set
            {
                if (value.Length > 7)
                {
                    _unitNumber = value.Substring(0, 7);
                }
                else
                {
                    _unitNumber = GetAutoTrimmedField(value, 7);
                }
            }
        }

        public string DispatchedDate
        {
            get { return _dispatchedDate; }
            set
            {
                if (value.Length > 8)
                {
                    _dispatchedDate = value.Substring(0, 8);
                }
                else
                {
                    _dispatchedDate = GetAutoTrimmedField(value, 8);
                }
            }
        }

        public string DispatchedTime
        {
            get { return _dispatchedTime; }
            set
            {
                if (value.Length > 4)
                {
                    _dispatchedTime = value.Substring(0, 4);
                }
                else
                {
                    _dispatchedTime = GetAutoTrimmedField(value, 4);
                }
            }
        }

        public string InServiceDate
        {
            get { return _inServiceDate; }
            set
            {
                if (value.Length > 8)
                {
                    _inServiceDate = value.Substring(0, 8);
                }
                else
                {
                    _inServiceDate = GetAutoTrimmedField(value, 8);
                }
            }
        }

        public string InServiceTime
        {
            get { return _inServiceTime; }
            set
            {
                if (value.Length > 4)
                {
                    _inServiceTime = value.Substring(0, 4);
                }
                else
                {
                    _inServiceTime = GetAutoTrimmedField(value, 4);
                }
            }
        }

        /// <summary>
        /// The width of 54 matches tFieldLength(6), which is the gap between start positions 51 and
        /// 105.
        /// </summary>
        public string DriverName
        {
            get { return _driverName; }
            set
            {
                if (value.Length > 54)
                {
                    _driverName = value.Substring(0, 54);
                }
                else
                {
                    _driverName = GetAutoTrimmedField(value, 54);
                }
            }
        }

        public string PatientName
        {
            get { return _patientName; }
            set
            {
                if (value.Length > 45)
                {
                    _patientName = value.Substring(0, 45);
                }
                else
                {
                    _patientName = GetAutoTrimmedField(value, 45);
                }
            }
        }

        public string AddressLine1
        {
            get { return _addressLine1; }
            set
            {
                if (value.Length > 50)
                {
                    _addressLine1 = value.Substring(0, 50);
                }
                else
                {
                    _addressLine1 = GetAutoTrimmedField(value, 50);
                }
            }
        }

        public string AddressLine2
        {
            get { return _addressLine2; }
            set
            {
                if (value.Length > 50)
                {
                    _addressLine2 = value.Substring(0, 50);
                }
                else
                {
                    _addressLine2 = GetAutoTrimmedField(value, 50);
                }
            }
        }

        public string City
        {
            get { return _city; }
            set
            {
                if (value.Length > 25)
                {
                    _city = value.Substring(0, 25);
                }
                else
                {
                    _city = GetAutoTrimmedField(value, 25);
                }
            }
        }

        /// <summary>
        /// Two characters wide, so a 5-character value keeps only its first 2 characters. The width
        /// matches tFieldLength(11).
        /// </summary>
        public string State
        {
            get { return _state; }
            set
            {
                if (value.Length > 2)
                {
                    _state = value.Substring(0, 2);
                }
                else
                {
                    _state = GetAutoTrimmedField(value, 2);
                }
            }
        }

        public string ZipCode
        {
            get { return _zipCode; }
            set
            {
                if (value.Length > 10)
                {
                    _zipCode = value.Substring(0, 10);
                }
                else
                {
                    _zipCode = GetAutoTrimmedField(value, 10);
                }
            }
        }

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

        public string SSN
        {
            get { return _sSN; }
            set
            {
                if (value.Length > 9)
                {
                    _sSN = value.Substring(0, 9);
                }
                else
                {
                    _sSN = GetAutoTrimmedField(value, 9);
                }
            }
        }

        public string Phone
        {
            get { return _phone; }
            set
            {
                if (value.Length > 14)
                {
                    _phone = value.Substring(0, 14);
                }
                else
                {
                    _phone = GetAutoTrimmedField(value, 14);
                }
            }
        }

        public string MVRegistration
        {
            get { return _mVRegistration; }
            set
            {
                if (value.Length > 10)
                {
                    _mVRegistration = value.Substring(0, 10);
                }
                else
                {
                    _mVRegistration = GetAutoTrimmedField(value, 10);
                }
            }
        }

        /// <summary>
        /// The widest fixed slot is 500 characters, shared with the impression, symptom and
        /// MovedToAmbulance fields. Longer text is cut at 500 characters before it reaches the
        /// record.
        /// </summary>
        public string MedicalHistory
        {
            get { return _medicalHistory; }
            set
            {
                if (value.Length > 500)
                {
                    _medicalHistory = value.Substring(0, 500);
                }
                else
                {
                    _medicalHistory = GetAutoTrimmedField(value, 500);
                }
            }
        }

        public string InsuranceCompany
        {
            get { return _insuranceCompany; }
            set
            {
                if (value.Length > 30)
                {
                    _insuranceCompany = value.Substring(0, 30);
                }
                else
                {
                    _insuranceCompany = GetAutoTrimmedField(value, 30);
                }
            }
        }

        public string Group
        {
            get { return _group; }
            set
            {
                if (value.Length > 30)
                {
                    _group = value.Substring(0, 30);
                }
                else
                {
                    _group = GetAutoTrimmedField(value, 30);
                }
            }
        }

        public string Policy
        {
            get { return _policy; }
            set
            {
                if (value.Length > 30)
                {
                    _policy = value.Substring(0, 30);
                }
                else
                {
                    _policy = GetAutoTrimmedField(value, 30);
                }
            }
        }

        public string CallSource
        {
            get { return _callSource; }
            set
            {
                if (value.Length > 50)
                {
                    _callSource = value.Substring(0, 50);
                }
                else
                {
                    _callSource = GetAutoTrimmedField(value, 50);
                }
            }
        }

        public string Doctor
        {
            get { return _doctor; }
            set
            {
                if (value.Length > 60)
                {
                    _doctor = value.Substring(0, 60);
                }
                else
                {
                    _doctor = GetAutoTrimmedField(value, 60);
                }
            }
        }

        /// <summary>
        /// One character wide, so only the first character of any longer value is kept. The width
        /// matches tFieldLength(23).
        /// </summary>
        public string TransferYN
        {
            get { return _transferYN; }
            set
            {
                if (value.Length > 1)
                {
                    _transferYN = value.Substring(0, 1);
                }
                else
                {
                    _transferYN = GetAutoTrimmedField(value, 1);
                }
            }
        }

        /// <summary>
        /// Three characters wide; the width matches tFieldLength(24).
        /// </summary>
        public string EmergencyYN
        {
            get { return _emergencyYN; }
            set
            {
                if (value.Length > 3)
                {
                    _emergencyYN = value.Substring(0, 3);
                }
                else
                {
                    _emergencyYN = GetAutoTrimmedField(value, 3);
                }
            }
        }

        public string AutoAccidentYN
        {
            get { return _autoAccidentYN; }
            set
            {
                if (value.Length > 3)
                {
                    _autoAccidentYN = value.Substring(0, 3);
                }
                else
                {
                    _autoAccidentYN = GetAutoTrimmedField(value, 3);
                }
            }
        }

        public string WorkAccident
        {
            get { return _workAccident; }
            set
            {
                if (value.Length > 1)
                {
                    _workAccident = value.Substring(0, 1);
                }
                else
                {
                    _workAccident = GetAutoTrimmedField(value, 1);
                }
            }
        }

        public string PrimaryImpression
        {
            get { return _primaryImpression; }
            set
            {
                if (value.Length > 500)
                {
                    _primaryImpression = value.Substring(0, 500);
                }
                else
                {
                    _primaryImpression = GetAutoTrimmedField(value, 500);
                }
            }
        }

        public string SecondaryImpression
        {
            get { return _secondaryImpression; }
            set
            {
                if (value.Length > 500)
                {
                    _secondaryImpression = value.Substring(0, 500);
                }
                else
                {
                    _secondaryImpression = GetAutoTrimmedField(value, 500);
                }
            }
        }

        public string PrimarySymptom
        {
            get { return _primarySymptom; }
            set
            {
                if (value.Length > 500)
                {
                    _primarySymptom = value.Substring(0, 500);
                }
                else
                {
                    _primarySymptom = GetAutoTrimmedField(value, 500);
                }
            }
        }

        public string SecondarySymptom
        {
            get { return _secondarySymptom; }
            set
            {
                if (value.Length > 500)
                {
                    _secondarySymptom = value.Substring(0, 500);
                }
                else
                {
                    _secondarySymptom = GetAutoTrimmedField(value, 500);
                }
            }
        }

        public string AlsYN
        {
            get { return _alsYN; }
            set
            {
                if (value.Length > 1)
                {
                    _alsYN = value.Substring(0, 1);
                }
                else
                {
                    _alsYN = GetAutoTrimmedField(value, 1);
                }
            }
        }

        public string MovedToAmbulance
        {
            get { return _movedToAmbulance; }
            set
            {
                if (value.Length > 500)
                {
                    _movedToAmbulance = value.Substring(0, 500);
                }
                else
                {
                    _movedToAmbulance = GetAutoTrimmedField(value, 500);
                }
            }
        }

        public string SceneName
        {
            get { return _sceneName; }
            set
            {
                if (value.Length > 50)
                {
                    _sceneName = value.Substring(0, 50);
                }
                else
                {
                    _sceneName = GetAutoTrimmedField(value, 50);
                }
            }
        }

        /// <summary>
        /// The width of 100 matches tFieldLength(34), the gap between start positions 3587 and
        /// 3687.
        /// </summary>
        public string Destination
        {
            get { return _destination; }
            set
            {
                if (value.Length > 100)
                {
                    _destination = value.Substring(0, 100);
                }
                else
                {
                    _destination = GetAutoTrimmedField(value, 100);
                }
            }
        }

        public string ClearedSceneDate
        {
            get { return _clearedSceneDate; }
            set
            {
                if (value.Length > 8)
                {
                    _clearedSceneDate = value.Substring(0, 8);
                }
                else
                {
                    _clearedSceneDate = GetAutoTrimmedField(value, 8);
                }
            }
        }

        public string ClearedSceneTime
        {
            get { return _clearedSceneTime; }
            set
            {
                if (value.Length > 4)
                {
                    _clearedSceneTime = value.Substring(0, 4);
                }
                else
                {
                    _clearedSceneTime = GetAutoTrimmedField(value, 4);
                }
            }
        }

        public string ArrivedDestinationDate
        {
            get { return _arrivedDestinationDate; }
            set
            {
                if (value.Length > 8)
                {
                    _arrivedDestinationDate = value.Substring(0, 8);
                }
                else
                {
                    _arrivedDestinationDate = GetAutoTrimmedField(value, 8);
                }
            }
        }

        public string ArrivedDestinationTime
        {
            get { return _arrivedDestinationTime; }
            set
            {
                if (value.Length > 4)
                {
                    _arrivedDestinationTime = value.Substring(0, 4);
                }
                else
                {
                    _arrivedDestinationTime = GetAutoTrimmedField(value, 4);
                }
            }
        }

        /// <summary>
        /// The odometer and mileage fields are each 9 characters wide and are stored as text, with
        /// no numeric check.
        /// </summary>
        public string StartOdometer
        {
            get { return _startOdometer; }
            set
            {
                if (value.Length > 9)
                {
                    _startOdometer = value.Substring(0, 9);
                }
                else
                {
                    _startOdometer = GetAutoTrimmedField(value, 9);
                }
            }
        }

        public string EndOdometer
        {
            get { return _endOdometer; }
            set
            {
                if (value.Length > 9)
                {
                    _endOdometer = value.Substring(0, 9);
                }
                else
                {
                    _endOdometer = GetAutoTrimmedField(value, 9);
                }
            }
        }

        public string TotalMileage
        {
            get { return _totalMileage; }
            set
            {
                if (value.Length > 9)
                {
                    _totalMileage = value.Substring(0, 9);
                }
                else
                {
                    _totalMileage = GetAutoTrimmedField(value, 9);
                }
            }
        }

        /// <summary>
        /// The last fixed field, covering positions 3738 to 3787; the byte after it begins
        /// VarPortion. The width of 50 matches tFieldLength(42).
        /// </summary>
        public string ChiefComplaint
        {
            get { return _chiefComplaint; }
            set
            {
                if (value.Length > 50)
                {
                    _chiefComplaint = value.Substring(0, 50);
                }
                else
                {
                    _chiefComplaint = GetAutoTrimmedField(value, 50);
                }
            }
        }

        /// <summary>
        /// The only setter with no width check or trim-or-pad step. Whatever is assigned, including
        /// null, is stored and later appended as the record's tail.
        /// </summary>
        public string VarPortion
        {
            get { return _varPortion; }
            set { _varPortion = value; }
        }

        /// <summary>
        /// Called by the setters only for values at or under the width, so PadRight never needs to
        /// cut. For example, with a width of 4, "12" becomes "12" plus 2 spaces, or just "12" when
        /// trimming is on. Trim removes both leading and trailing whitespace, so with trimming on,
        /// an all-space slice becomes an empty string.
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

        /// <summary>
        /// Must run before any AddToRecord calls for a record; otherwise new fields are appended
        /// after an earlier record's text.
        /// </summary>
        private void PrepAddToRecord()
        {
            _recordToBuild = string.Empty;
        }

        /// <summary>
        /// A positive length pads the field with spaces but never shortens it. Zero or a negative
        /// length appends the text unchanged, and the only shown caller always passes -1.
        /// </summary>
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

        /// <summary>
        /// Must run before the first GetField call. Setting the cursor to 1 rather than 0 matches
        /// the one-based convention that GetField corrects with "- 1".
        /// </summary>
        private void PrepGetField(string entireRecord)
        {
            _recordToSplit = entireRecord;
            _nextStartField = 1;
        }

        /// <summary>
        /// Returns the next slice and moves the cursor forward. A positive length takes that many
        /// characters; zero or a negative length takes the rest. Once the cursor is -1, every call
        /// returns an empty string without touching the record.
        /// </summary>
        private string GetField(short fieldLength)
        {
            string field = string.Empty;

            try
            {
                if (_nextStartField > 0)
                {
                    if (fieldLength > 0)
                    {
                        // Substring throws if the slice would run past the end. The catch then
                        // marks the record as used up, so this field and every later one come back
                        // empty. For example, with a 100-character record, fields 0 to 5 fill
                        // positions 1 to 51, and DriverName then asks for 54 characters starting
                        // at index 51. That read fails, so DriverName and all following fields are
                        // empty.
                        field = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
                        _nextStartField = (short)(_nextStartField + fieldLength);
                        // A slice that ends exactly at the record's end marks the record as used
                        // up, without an exception. For a 3788-character record, after
                        // ChiefComplaint the cursor is 3739 + 50 = 3789, which exceeds 3788, so
                        // VarPortion reads as empty. For a 3800-character record, the cursor stays
                        // at 3789 and VarPortion gets the last 12 characters.
                        if (_nextStartField > _recordToSplit.Length)
                        {
                            _nextStartField = -1;
                        }
                    }
                    else
                    {
                        // Takes everything from the cursor to the end and then closes the cursor,
                        // so any further reads return empty strings.
                        field = _recordToSplit.Substring(_nextStartField - 1);
                        _nextStartField = -1;
                    }
                }
            }
            catch
            {
                _nextStartField = -1;
                return string.Empty;
            }

            return field;
        }

        /// <summary>
        /// Returns the built text padded with spaces to at least smallestLength; longer text is
        /// returned unchanged. PadRight already gives exactly smallestLength characters, so the
        /// Substring keeps all of them. A smallestLength of zero or less returns the text as built.
        /// </summary>
        private string GetRecord(short smallestLength)
        {
            string retVal = string.Empty;

            if (_recordToBuild.Length < smallestLength)
            {
                if (smallestLength > 0)
                {
                    retVal = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
                }
                else
                {
                    retVal = _recordToBuild;
                }
            }
            else
            {
                retVal = _recordToBuild;
            }

            return retVal;
        }
    }
}
