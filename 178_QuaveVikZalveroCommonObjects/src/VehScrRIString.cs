/*
 * Maps one fixed-width text record of 912 characters onto 31 string fields, each kept in a private
 * field behind a property that cuts overlong input to the field's width and otherwise pads it with
 * blanks or trims it, depending on AutoTrimFields. The integer-indexed members (tFieldName,
 * tFieldByName, tFieldStartPosition, tFieldLength, tGetFieldValue, tSetFieldValue) are parallel
 * switch tables over the same field numbers 0 to 30. tRecBuffer walks those tables in order:
 * reading it pads each value to its length and joins them, and writing it cuts the incoming text
 * into pieces of those lengths with a moving cursor and routes each piece through the property
 * setters. The build and split helpers share the _recordToBuild, _recordToSplit and
 * _nextStartField state, so each pass must begin with PrepAddToRecord or PrepGetField. tClearRec,
 * tClone and the AutoTrimFields setter all work by writing single fields or the whole buffer back
 * through these same paths.
 */
#region

using System;
using System.Reflection;

#endregion

namespace QuaveVik.Zalvero.Common.Objects {
    /// <summary>
    ///     Copy and paste into the SGC891  0F:  99  Veh Scr  RI-String.
    ///     Implements: IZalveroCommonObject
    /// </summary>
    [Serializable()]
    public class VehScrRIString : IDisposable, IZalveroCommonObject {
        /// <summary>
        /// Total width of the record. It equals the sum of every length in tFieldLength
        /// (95+5+30+5+30, then the 1s, 10, 20, six 50s and 400 add up to 912), and also Filler's
        /// start of 512 plus its 400. GetRecord pads a shorter built record up to this width.
        /// </summary>
        private short _fixedRecordLength = 912;
        /// <summary>
        /// The loops in tRecBuffer and tClearRec run field numbers 0 through this value minus one,
        /// so it has to match the 31 cases (0 to 30) in each switch table below.
        /// </summary>
        private int _fieldCount = 31;

        private bool _disposed;
        /// <summary>
        /// When false, which is the default, setters pad values with blanks to their field length.
        /// When true, they store values trimmed at both ends.
        /// </summary>
        private bool _autoTrimFields = false;

        /// <summary>
        /// Text being split by GetField; only PrepGetField sets it.
        /// </summary>
        private String _recordToSplit = String.Empty;
        /// <summary>
        /// One-based cursor into _recordToSplit for the next GetField call. A value of -1 marks
        /// that the record is used up or a cut failed, after which GetField returns empty strings.
        /// </summary>
        private short _nextStartField = 0;
        /// <summary>
        /// Text being assembled by AddToRecord; PrepAddToRecord resets it and GetRecord reads it.
        /// </summary>
        private String _recordToBuild = String.Empty;

        /// <summary>
        /// These hold values exactly as the setters left them: at most the field's width, and
        /// blank-padded or trimmed according to _autoTrimFields at the moment of writing. Their
        /// starting empty strings mean a new object builds a record of 912 blanks.
        /// </summary>
        private String _vehicle = String.Empty;
        private String _towedToCode = String.Empty;
        private String _towedToDesc = String.Empty;
        private String _towedByCode = String.Empty;
        private String _towedByDesc = String.Empty;
        private String _vehicleDirection = String.Empty;
        private String _priorAction = String.Empty;
        private String _transPlacHM = String.Empty;
        private String _collisionWith = String.Empty;
        private String _airBagsAvailable = String.Empty;
        private String _restriction = String.Empty;
        private String _airBagsActivated = String.Empty;
        private String _physicalCondition = String.Empty;
        private String _alcoholData = String.Empty;
        private String _motorcycle = String.Empty;
        private String _operator = String.Empty;
        private String _chauffer = String.Empty;
        private String _permit = String.Empty;
        private String _cDLRequired = String.Empty;
        private String _cDL = String.Empty;
        private String _vehType = String.Empty;
        private String _airBags12 = String.Empty;
        private String _towedDriven = String.Empty;
        private String _garaged = String.Empty;
        private String _fromAccident1 = String.Empty;
        private String _fromAccident2 = String.Empty;
        private String _preExisting1 = String.Empty;
        private String _preExisting2 = String.Empty;
        private String _vehContents1 = String.Empty;
        private String _vehContents2 = String.Empty;
        private String _filler = String.Empty;

        /// <summary>
        ///     This sets/gets the nature of the built in TotalReclen Property on the RecordStructure.  If set to true then during record
        ///     building, it
        ///     will remove any addtional blanks at the end of the field values.  If set to false it will keep the blanks ( and format the
        ///     fields  ).
        /// </summary>
        public bool AutoTrimFields {
            get { return _autoTrimFields; }
            set {
                _autoTrimFields = value;
                // Reading and then writing the buffer re-runs every stored value through its
                // setter under the new mode. For example, with TowedToCode holding "12" and
                // trimming switched off, the getter pads it into the joined record and the split
                // hands back "12   ", which stays padded; switching trimming on turns "12   " back
                // into "12". Because Trim works on both ends, leading blanks are lost too.
                tRecBuffer = tRecBuffer;
            }
        }

        /// <summary>
        ///     The number of fields this structure contains.
        /// </summary>
        public int tFieldCount {
            get { return _fieldCount; }
        }

        public short tFixedRecLen {
            get { return _fixedRecordLength; }
        }

        /// <summary>
        ///     The entire record built from, or split into, the fields of this object
        /// </summary>
        public string tRecBuffer {
            get {
                string ret = String.Empty;

                // Empties _recordToBuild so that text from an earlier read is not kept in front of
                // this one, since AddToRecord only appends.
                PrepAddToRecord();

                for (short i = 0; i <= tFieldCount - 1; i++) {
                    // No name that tFieldName returns for 0 to 30 is "VarPortion", so each field
                    // takes this branch, in field-number order. Its value is padded to the table
                    // length and appended as is; the -1 tells AddToRecord not to pad again.
                    // Setters never store more than the field width, so each piece is exactly that
                    // wide and lands at the offset given by tFieldStartPosition.
                    if (tFieldName(i) != "VarPortion") {
                        AddToRecord(tGetFieldValue(i).PadRight(tFieldLength(i)), -1);
                    } else if (tFieldName(i) == "VarPortion") {
                        AddToRecord(tGetFieldValue(i), -1);
                    }
                }

                // With every piece at full width, the joined text is 912 characters and GetRecord
                // returns it unchanged; a shorter result would be padded to 912.
                ret = GetRecord(tFixedRecLen);

                return ret;
            }
            set {
                // Puts the cursor on the first character. A null value makes the first Substring
                // in GetField throw, which GetField catches, so every field then receives an empty
                // string.
                PrepGetField(value);
                for (short i = 0; i <= tFieldCount - 1; i++) {
                    if (tFieldName(i) != "VarPortion") {
                        // Each field takes the next tFieldLength(i) characters. A 100-character
                        // record gives Vehicle characters 0 to 94 and TowedToCode 95 to 99; the
                        // cursor then passes the end and every later field gets an empty string.
                        // In a 97-character record the TowedToCode cut fails, so it and all later
                        // fields get empty strings. Text past the 912th character is ignored.
                        tSetFieldValue(i, GetField(tFieldLength(i)));
                    } else if (tFieldName(i) == "VarPortion") {
                        tSetFieldValue(i, GetField(-1));
                    }
                }
            }
        }
        /// <summary>
        ///     Field length is 95.  Format is 9[20]X(75).  Vehicle
        /// </summary>
        public String Vehicle {
            get { return _vehicle; }
            set {
                // The value must not be null, because its Length is read first. Text longer than
                // 95 characters is cut to its first 95 and stored as is, without trimming even
                // when AutoTrimFields is on; text of 95 characters or fewer goes through
                // GetAutoTrimmedField.
                if (value.Length > 95) {
                    _vehicle = value.Substring(0, 95);
                } else {
                    _vehicle = GetAutoTrimmedField(value, 95);
                }
            }
        }
        /// <summary>
        ///     Field length is 5.  Format is 9(5).  TowedToCode
        /// </summary>
        public String TowedToCode {
            get { return _towedToCode; }
            set {
                // Follows the same cut-then-format rule as Vehicle with a width of 5, so "123456"
                // is stored as "12345" and "12" is stored as "12   " or "12".
                if (value.Length > 5) {
                    _towedToCode = value.Substring(0, 5);
                } else {
                    _towedToCode = GetAutoTrimmedField(value, 5);
                }
            }
        }
        /// <summary>
        ///     Field length is 30.  Format is 9[20]X(10).  TowedToDesc
        /// </summary>
        public String TowedToDesc {
            get { return _towedToDesc; }
            set {
                if (value.Length > 30) {
                    _towedToDesc = value.Substring(0, 30);
                } else {
                    _towedToDesc = GetAutoTrimmedField(value, 30);
                }
            }
        }
        /// <summary>
        ///     Field length is 5.  Format is 9(5).  TowedByCode
        /// </summary>
        public String TowedByCode {
            get { return _towedByCode; }
            set {
                if (value.Length > 5) {
                    _towedByCode = value.Substring(0, 5);
                } else {
                    _towedByCode = GetAutoTrimmedField(value, 5);
                }
            }
        }
        /// <summary>
        ///     Field length is 30.  Format is 9[20]X(10).  TowedByDesc
        /// </summary>
        public String TowedByDesc {
            get { return _towedByDesc; }
            set {
                if (value.Length > 30) {
                    _towedByDesc = value.Substring(0, 30);
                } else {
                    _towedByDesc = GetAutoTrimmedField(value, 30);
                }
            }
        }
        /// <summary>
        ///     Field length is 1.  Format is X.  VehicleDirection
        /// </summary>
        public String VehicleDirection {
            get { return _vehicleDirection; }
            set {
                // With a width of 1, an empty value becomes a single blank when trimming is off
                // and stays empty when it is on.
                if (value.Length > 1) {
                    _vehicleDirection = value.Substring(0, 1);
                } else {
                    _vehicleDirection = GetAutoTrimmedField(value, 1);
                }
            }
        }
        /// <summary>
        ///     Field length is 1.  Format is X.  PriorAction
        /// </summary>
        public String PriorAction {
            get { return _priorAction; }
            set {
                if (value.Length > 1) {
                    _priorAction = value.Substring(0, 1);
                } else {
                    _priorAction = GetAutoTrimmedField(value, 1);
                }
            }
        }
        /// <summary>
        ///     Field length is 1.  Format is X.  TransPlacHM
        /// </summary>
        public String TransPlacHM {
            get { return _transPlacHM; }
            set {
                if (value.Length > 1) {
                    _transPlacHM = value.Substring(0, 1);
                } else {
                    _transPlacHM = GetAutoTrimmedField(value, 1);
                }
            }
        }
        /// <summary>
        ///     Field length is 1.  Format is X.  CollisionWith
        /// </summary>
        public String CollisionWith {
            get { return _collisionWith; }
            set {
                if (value.Length > 1) {
                    _collisionWith = value.Substring(0, 1);
                } else {
                    _collisionWith = GetAutoTrimmedField(value, 1);
                }
            }
        }
        /// <summary>
        ///     Field length is 1.  Format is X.  AirBagsAvailable
        /// </summary>
        public String AirBagsAvailable {
            get { return _airBagsAvailable; }
            set {
                if (value.Length > 1) {
                    _airBagsAvailable = value.Substring(0, 1);
                } else {
                    _airBagsAvailable = GetAutoTrimmedField(value, 1);
                }
            }
        }
        /// <summary>
        ///     Field length is 10.  Format is X(10).  Restriction
        /// </summary>
        public String Restriction {
            get { return _restriction; }
            set {
                if (value.Length > 10) {
                    _restriction = value.Substring(0, 10);
                } else {
                    _restriction = GetAutoTrimmedField(value, 10);
                }
            }
        }
        /// <summary>
        ///     Field length is 1.  Format is X.  AirBagsActivated
        /// </summary>
        public String AirBagsActivated {
            get { return _airBagsActivated; }
            set {
                if (value.Length > 1) {
                    _airBagsActivated = value.Substring(0, 1);
                } else {
                    _airBagsActivated = GetAutoTrimmedField(value, 1);
                }
            }
        }
        /// <summary>
        ///     Field length is 1.  Format is X.  PhysicalCondition
        /// </summary>
        public String PhysicalCondition {
            get { return _physicalCondition; }
            set {
                if (value.Length > 1) {
                    _physicalCondition = value.Substring(0, 1);
                } else {
                    _physicalCondition = GetAutoTrimmedField(value, 1);
                }
            }
        }
        /// <summary>
        ///     Field length is 1.  Format is X.  AlcoholData
        /// </summary>
        public String AlcoholData {
            get { return _alcoholData; }
            set {
                if (value.Length > 1) {
                    _alcoholData = value.Substring(0, 1);
                } else {
                    _alcoholData = GetAutoTrimmedField(value, 1);
                }
            }
        }
        /// <summary>
        ///     Field length is 1.  Format is X.  Motorcycle
        /// </summary>
        public String Motorcycle {
            get { return _motorcycle; }
            set {
                if (value.Length > 1) {
                    _motorcycle = value.Substring(0, 1);
                } else {
                    _motorcycle = GetAutoTrimmedField(value, 1);
                }
            }
        }
        /// <summary>
        ///     Field length is 1.  Format is X.  Operator
        /// </summary>
        public String Operator {
            get { return _operator; }
            set {
                if (value.Length > 1) {
                    _operator = value.Substring(0, 1);
                } else {
                    _operator = GetAutoTrimmedField(value, 1);
                }
            }
        }
        /// <summary>
        ///     Field length is 1.  Format is X.  Chauffer
        /// </summary>
        public String Chauffer {
            get { return _chauffer; }
            set {
                if (value.Length > 1) {
                    _chauffer = value.Substring(0, 1);
                } else {
                    _chauffer = GetAutoTrimmedField(value, 1);
                }
            }
        }
        /// <summary>
        ///     Field length is 1.  Format is X.  Permit
        /// </summary>
        public String Permit {
            get { return _permit; }
            set {
                if (value.Length > 1) {
                    _permit = value.Substring(0, 1);
                } else {
                    _permit = GetAutoTrimmedField(value, 1);
                }
            }
        }
        /// <summary>
        ///     Field length is 1.  Format is X.  CDLRequired
        /// </summary>
        public String CDLRequired {
            get { return _cDLRequired; }
            set {
                if (value.Length > 1) {
                    _cDLRequired = value.Substring(0, 1);
                } else {
                    _cDLRequired = GetAutoTrimmedField(value, 1);
                }
            }
        }
        /// <summary>
        ///     Field length is 1.  Format is X.  CDL
        /// </summary>
        public String CDL {
            get { return _cDL; }
            set {
                if (value.Length > 1) {
                    _cDL = value.Substring(0, 1);
                } else {
                    _cDL = GetAutoTrimmedField(value, 1);
                }
            }
        }
        /// <summary>
        ///     Field length is 1.  Format is X.  VehType
        /// </summary>
        public String VehType {
            get { return _vehType; }
            set {
                if (value.Length > 1) {
                    _vehType = value.Substring(0, 1);
                } else {
                    _vehType = GetAutoTrimmedField(value, 1);
                }
            }
        }
        /// <summary>
        ///     Field length is 1.  Format is X.  AirBags12
        /// </summary>
        public String AirBags12 {
            get { return _airBags12; }
            set {
                if (value.Length > 1) {
                    _airBags12 = value.Substring(0, 1);
                } else {
                    _airBags12 = GetAutoTrimmedField(value, 1);
                }
            }
        }
        /// <summary>
        ///     Field length is 1.  Format is X.  TowedDriven
        /// </summary>
        public String TowedDriven {
            get { return _towedDriven; }
            set {
                if (value.Length > 1) {
                    _towedDriven = value.Substring(0, 1);
                } else {
                    _towedDriven = GetAutoTrimmedField(value, 1);
                }
            }
        }
        /// <summary>
        ///     Field length is 20.  Format is X(20).  Garaged
        /// </summary>
        public String Garaged {
            get { return _garaged; }
            set {
                // Same rule with a width of 20; this field occupies record characters 192 to 211.
                if (value.Length > 20) {
                    _garaged = value.Substring(0, 20);
                } else {
                    _garaged = GetAutoTrimmedField(value, 20);
                }
            }
        }
        /// <summary>
        ///     Field length is 50.  Format is X(50).  FromAccident1
        /// </summary>
        public String FromAccident1 {
            get { return _fromAccident1; }
            set {
                // The six 50-character fields that start here fill record characters 212 to 511,
                // each following the same cut-then-format rule.
                if (value.Length > 50) {
                    _fromAccident1 = value.Substring(0, 50);
                } else {
                    _fromAccident1 = GetAutoTrimmedField(value, 50);
                }
            }
        }
        /// <summary>
        ///     Field length is 50.  Format is X(50).  FromAccident2
        /// </summary>
        public String FromAccident2 {
            get { return _fromAccident2; }
            set {
                if (value.Length > 50) {
                    _fromAccident2 = value.Substring(0, 50);
                } else {
                    _fromAccident2 = GetAutoTrimmedField(value, 50);
                }
            }
        }
        /// <summary>
        ///     Field length is 50.  Format is X(50).  PreExisting1
        /// </summary>
        public String PreExisting1 {
            get { return _preExisting1; }
            set {
                if (value.Length > 50) {
                    _preExisting1 = value.Substring(0, 50);
                } else {
                    _preExisting1 = GetAutoTrimmedField(value, 50);
                }
            }
        }
        /// <summary>
        ///     Field length is 50.  Format is X(50).  PreExisting2
        /// </summary>
        public String PreExisting2 {
            get { return _preExisting2; }
            set {
                if (value.Length > 50) {
                    _preExisting2 = value.Substring(0, 50);
                } else {
                    _preExisting2 = GetAutoTrimmedField(value, 50);
                }
            }
        }
        /// <summary>
        ///     Field length is 50.  Format is X(50).  VehContents1
        /// </summary>
        public String VehContents1 {
            get { return _vehContents1; }
            set {
                if (value.Length > 50) {
                    _vehContents1 = value.Substring(0, 50);
                } else {
                    _vehContents1 = GetAutoTrimmedField(value, 50);
                }
            }
        }
        /// <summary>
        ///     Field length is 50.  Format is X(50).  VehContents2
        /// </summary>
        public String VehContents2 {
            get { return _vehContents2; }
            set {
                if (value.Length > 50) {
                    _vehContents2 = value.Substring(0, 50);
                } else {
                    _vehContents2 = GetAutoTrimmedField(value, 50);
                }
            }
        }
        /// <summary>
        ///     Field length is 400.  Format is X(400).  Filler
        /// </summary>
        public String Filler {
            get { return _filler; }
            set {
                // This is the widest field and the last. A split record gives it characters 512 to
                // 911, and any record shorter than 912 characters leaves it empty, because its cut
                // either fails or starts past the end.
                if (value.Length > 400) {
                    _filler = value.Substring(0, 400);
                } else {
                    _filler = GetAutoTrimmedField(value, 400);
                }
            }
        }


        /// <summary>
        ///     Clean Up Resources Properly
        /// </summary>
        public void Dispose() {
            // Marks the object disposed and nothing more; no member reads _disposed, so the object
            // keeps working after this call.
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        ///     Clean Up;
        /// </summary>
        /// <param name="disposing"></param>
        private void Dispose(bool disposing) {
            // Setting the flag is the only work done, whatever disposing holds, and repeated calls
            // change nothing.
            if (!_disposed) {
                _disposed = true;
            }
        }

        /// <summary>
        ///     Returns a String that is the name of the field that is asked for.  Otherwise returns a blank.
        /// </summary>
        /// <param name="fieldNumber"></param>
        /// <returns></returns>
        public string tFieldName(short fieldNumber) {
            // Field numbers follow record order. Any other number, including a negative one, gives
            // an empty string, and tFieldByName maps each of these names back to its number.
            switch (fieldNumber) {
                case 0:
                    return "Vehicle";
                case 1:
                    return "TowedToCode";
                case 2:
                    return "TowedToDesc";
                case 3:
                    return "TowedByCode";
                case 4:
                    return "TowedByDesc";
                case 5:
                    return "VehicleDirection";
                case 6:
                    return "PriorAction";
                case 7:
                    return "TransPlacHM";
                case 8:
                    return "CollisionWith";
                case 9:
                    return "AirBagsAvailable";
                case 10:
                    return "Restriction";
                case 11:
                    return "AirBagsActivated";
                case 12:
                    return "PhysicalCondition";
                case 13:
                    return "AlcoholData";
                case 14:
                    return "Motorcycle";
                case 15:
                    return "Operator";
                case 16:
                    return "Chauffer";
                case 17:
                    return "Permit";
                case 18:
                    return "CDLRequired";
                case 19:
                    return "CDL";
                case 20:
                    return "VehType";
                case 21:
                    return "AirBags12";
                case 22:
                    return "TowedDriven";
                case 23:
                    return "Garaged";
                case 24:
                    return "FromAccident1";
                case 25:
                    return "FromAccident2";
                case 26:
                    return "PreExisting1";
                case 27:
                    return "PreExisting2";
                case 28:
                    return "VehContents1";
                case 29:
                    return "VehContents2";
                case 30:
                    return "Filler";
                default:
                    return string.Empty;
            }
        }
        /// <summary>
        ///     Returns the field numbers.  It is 0 based.  If the field is not found it returns -1.
        /// </summary>
        /// <param name="fieldName"></param>
        /// <returns></returns>
        public short tFieldByName(string fieldName) {
            // Matching is case-sensitive because a C# string switch compares ordinally, so
            // "vehicle" returns -1.
            switch (fieldName) {
                case "Vehicle":
                    return 0;
                case "TowedToCode":
                    return 1;
                case "TowedToDesc":
                    return 2;
                case "TowedByCode":
                    return 3;
                case "TowedByDesc":
                    return 4;
                case "VehicleDirection":
                    return 5;
                case "PriorAction":
                    return 6;
                case "TransPlacHM":
                    return 7;
                case "CollisionWith":
                    return 8;
                case "AirBagsAvailable":
                    return 9;
                case "Restriction":
                    return 10;
                case "AirBagsActivated":
                    return 11;
                case "PhysicalCondition":
                    return 12;
                case "AlcoholData":
                    return 13;
                case "Motorcycle":
                    return 14;
                case "Operator":
                    return 15;
                case "Chauffer":
                    return 16;
                case "Permit":
                    return 17;
                case "CDLRequired":
                    return 18;
                case "CDL":
                    return 19;
                case "VehType":
                    return 20;
                case "AirBags12":
                    return 21;
                case "TowedDriven":
                    return 22;
                case "Garaged":
                    return 23;
                case "FromAccident1":
                    return 24;
                case "FromAccident2":
                    return 25;
                case "PreExisting1":
                    return 26;
                case "PreExisting2":
                    return 27;
                case "VehContents1":
                    return 28;
                case "VehContents2":
                    return 29;
                case "Filler":
                    return 30;
                default:
                    return -1;
            }
        }
        /// <summary>
        ///     Returns the starting position for the field asked of.  It is 0 based.  If something bad happens it returns 0.
        /// </summary>
        /// <param name="fieldNumber"></param>
        /// <returns></returns>
        public short tFieldStartPosition(short fieldNumber) {
            // Each start is the previous start plus the previous length from tFieldLength; for
            // example, TowedToDesc starts at 100, which is 95 + 5. An unknown number gives 0, the
            // same as field 0, so the result alone cannot tell the two apart.
            switch (fieldNumber) {
                case 0:
                    return 0;
                case 1:
                    return 95;
                case 2:
                    return 100;
                case 3:
                    return 130;
                case 4:
                    return 135;
                case 5:
                    return 165;
                case 6:
                    return 166;
                case 7:
                    return 167;
                case 8:
                    return 168;
                case 9:
                    return 169;
                case 10:
                    return 170;
                case 11:
                    return 180;
                case 12:
                    return 181;
                case 13:
                    return 182;
                case 14:
                    return 183;
                case 15:
                    return 184;
                case 16:
                    return 185;
                case 17:
                    return 186;
                case 18:
                    return 187;
                case 19:
                    return 188;
                case 20:
                    return 189;
                case 21:
                    return 190;
                case 22:
                    return 191;
                case 23:
                    return 192;
                case 24:
                    return 212;
                case 25:
                    return 262;
                case 26:
                    return 312;
                case 27:
                    return 362;
                case 28:
                    return 412;
                case 29:
                    return 462;
                case 30:
                    return 512;
                default:
                    return 0;
            }
        }
        /// <summary>
        ///     Returns the length of the field asked for.  It is 0 based. If something bad happens it returns 0.
        /// </summary>
        /// <param name="fieldNumber"></param>
        /// <returns></returns>
        public short tFieldLength(short fieldNumber) {
            // These widths drive both the split and the build in tRecBuffer and must agree with
            // the caps in the property setters. Changing one also means shifting
            // tFieldStartPosition for every later field and updating _fixedRecordLength. An
            // unknown number gives 0.
            switch (fieldNumber) {
                case 0:
                    return 95;
                case 1:
                    return 5;
                case 2:
                    return 30;
                case 3:
                    return 5;
                case 4:
                    return 30;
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
                    return 10;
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
                    return 1;
                case 20:
                    return 1;
                case 21:
                    return 1;
                case 22:
                    return 1;
                case 23:
                    return 20;
                case 24:
                    return 50;
                case 25:
                    return 50;
                case 26:
                    return 50;
                case 27:
                    return 50;
                case 28:
                    return 50;
                case 29:
                    return 50;
                case 30:
                    return 400;
                default:
                    return 0;
            }
        }
        /// <summary>
        ///     Returns the fields value for the field that was asked for.  Is 0 based.  On any mishap it will return string.empty
        /// </summary>
        /// <param name="fieldNumber"></param>
        /// <returns></returns>
        public string tGetFieldValue(short fieldNumber) {
            // Returns what the property holds, which was padded or trimmed according to
            // AutoTrimFields at the time it was set. Unknown numbers give an empty string.
            switch (fieldNumber) {
                case 0:
                    return Vehicle;
                case 1:
                    return TowedToCode;
                case 2:
                    return TowedToDesc;
                case 3:
                    return TowedByCode;
                case 4:
                    return TowedByDesc;
                case 5:
                    return VehicleDirection;
                case 6:
                    return PriorAction;
                case 7:
                    return TransPlacHM;
                case 8:
                    return CollisionWith;
                case 9:
                    return AirBagsAvailable;
                case 10:
                    return Restriction;
                case 11:
                    return AirBagsActivated;
                case 12:
                    return PhysicalCondition;
                case 13:
                    return AlcoholData;
                case 14:
                    return Motorcycle;
                case 15:
                    return Operator;
                case 16:
                    return Chauffer;
                case 17:
                    return this.Permit;
                case 18:
                    return CDLRequired;
                case 19:
                    return CDL;
                case 20:
                    return VehType;
                case 21:
                    return AirBags12;
                case 22:
                    return TowedDriven;
                case 23:
                    return Garaged;
                case 24:
                    return FromAccident1;
                case 25:
                    return FromAccident2;
                case 26:
                    return PreExisting1;
                case 27:
                    return PreExisting2;
                case 28:
                    return VehContents1;
                case 29:
                    return VehContents2;
                case 30:
                    return Filler;
                default:
                    return string.Empty;
            }
        }
        /// <summary>
        ///     Sets the fields value for the field that was asked for.
        /// </summary>
        /// <param name="fieldNumber"></param>
        /// <param name="fieldValue"></param>
        public void tSetFieldValue(short fieldNumber, string fieldValue) {
            // Writes go through the property setters, so the value is capped, padded or trimmed
            // exactly like a direct property write, and a null value makes the setter throw.
            // Numbers outside 0 to 30 match no case and are ignored without notice.
            switch (fieldNumber) {
                case 0:
                    Vehicle = fieldValue;
                    break;

                case 1:
                    TowedToCode = fieldValue;
                    break;

                case 2:
                    TowedToDesc = fieldValue;
                    break;

                case 3:
                    TowedByCode = fieldValue;
                    break;

                case 4:
                    TowedByDesc = fieldValue;
                    break;

                case 5:
                    VehicleDirection = fieldValue;
                    break;

                case 6:
                    PriorAction = fieldValue;
                    break;

                case 7:
                    TransPlacHM = fieldValue;
                    break;

                case 8:
                    CollisionWith = fieldValue;
                    break;

                case 9:
                    AirBagsAvailable = fieldValue;
                    break;

                case 10:
                    Restriction = fieldValue;
                    break;

                case 11:
                    AirBagsActivated = fieldValue;
                    break;

                case 12:
                    PhysicalCondition = fieldValue;
                    break;

                case 13:
                    AlcoholData = fieldValue;
                    break;

                case 14:
                    Motorcycle = fieldValue;
                    break;

                case 15:
                    Operator = fieldValue;
                    break;

                case 16:
                    Chauffer = fieldValue;
                    break;

                case 17:
                    this.Permit = fieldValue;
                    break;

                case 18:
                    CDLRequired = fieldValue;
                    break;

                case 19:
                    CDL = fieldValue;
                    break;

                case 20:
                    VehType = fieldValue;
                    break;

                case 21:
                    AirBags12 = fieldValue;
                    break;

                case 22:
                    TowedDriven = fieldValue;
                    break;

                case 23:
                    Garaged = fieldValue;
                    break;

                case 24:
                    FromAccident1 = fieldValue;
                    break;

                case 25:
                    FromAccident2 = fieldValue;
                    break;

                case 26:
                    PreExisting1 = fieldValue;
                    break;

                case 27:
                    PreExisting2 = fieldValue;
                    break;

                case 28:
                    VehContents1 = fieldValue;
                    break;

                case 29:
                    VehContents2 = fieldValue;
                    break;

                case 30:
                    Filler = fieldValue;
                    break;
            }
        }


        /// <summary>
        ///     Clears all the fields.
        /// </summary>
        public void tClearRec() {
            // Writing an empty string leaves each field empty when AutoTrimFields is on, or a row
            // of blanks of the field's width when it is off; a following tRecBuffer read gives 912
            // blanks in either case.
            for (short i = 0; i <= tFieldCount - 1; i++) {
                tSetFieldValue(i, string.Empty);
            }
        }

        /// <summary>
        ///     Copies all the fields to this structure, provided the incoming structure is of the same type
        /// </summary>
        public void tClone(Object sourceRecObj) {
            try {
                if (sourceRecObj != null) {
                    // Types are compared by short Name only, not by namespace. The property is
                    // looked up on this type and read from the source, so the source's values
                    // arrive as joined text and are then reformatted under this object's
                    // AutoTrimFields.
                    if (sourceRecObj.GetType().Name == GetType().Name) {
                        tRecBuffer = (string)GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
                    } else {
                        // A source whose type has a different name resets this object as if it
                        // were given an empty record, so each field becomes empty or blank-padded.
                        tRecBuffer = string.Empty;
                    }
                } else {
                    // A null source resets every field in the same way.
                    tRecBuffer = string.Empty;
                }
            } catch {
                // Any exception during the reflective read also resets every field, for instance
                // when GetValue rejects a same-named type from another namespace.
                tRecBuffer = string.Empty;
            }
        }

        /// <summary>
        ///     Standartized field handling routine so all fields can get treated equally and so if Auto Trim is turned on
        ///     we only need to trim in one place.
        /// </summary>
        /// <param name="fieldValue">The Field Value to be filled</param>
        /// <param name="fieldLength">How large the field is</param>
        /// <returns></returns>
        private String GetAutoTrimmedField(String fieldValue, short fieldLength) {
            // Trim removes white space from both ends. PadRight adds blanks only on the right, up
            // to fieldLength, and leaves longer text untouched; the setters have already cut such
            // text.
            if (_autoTrimFields) {
                return fieldValue.Trim();
            } else {
                return fieldValue.PadRight(fieldLength);
            }
        }

        /// <summary>
        ///     Sets up the record.  Gets it ready before any fields are added in.
        /// </summary>
        private void PrepAddToRecord() {
            // This must run before the first AddToRecord of a build.
            _recordToBuild = string.Empty;
        }

        /// <summary>
        ///     Helper function to make sure each fields added to the record are handled the same. Fields of lengh -1 get the entire
        ///     field.
        /// </summary>
        /// <param name="field"></param>
        /// <param name="fieldLength"></param>
        private void AddToRecord(String field, short fieldLength) {
            // A positive length pads the piece to that width. The -1 that tRecBuffer passes
            // appends the text untouched and relies on the caller's own padding; PadRight never
            // shortens, so a longer piece would widen the record.
            if (fieldLength > 0) {
                _recordToBuild += field.PadRight(fieldLength);
            } else {
                _recordToBuild += field;
            }
        }

        /// <summary>
        ///     To set the incoming record to be divided up later
        /// </summary>
        /// <param name="entireRecord"></param>
        private void PrepGetField(String entireRecord) {
            // Setting the cursor to 1 makes the first GetField start at index 0, and it clears any
            // -1 left over from a previous split.
            _recordToSplit = entireRecord;
            _nextStartField = 1;
        }

        /// <summary>
        ///     To return the fields from the incoming record.  It is helpful to have it return a string.empty when the record has
        ///     been completely
        ///     looked through and nothing wrong has happened.
        /// </summary>
        /// <param name="fieldLength"></param>
        /// <returns></returns>
        private String GetField(short fieldLength) {
            String ret = String.Empty;
            try {
                // A cursor of -1 means the record is used up or a cut failed, so the result stays
                // empty and the text is not touched.
                if (_nextStartField > 0) {
                    if (fieldLength > 0) {
                        // The cursor is one-based, hence the -1 to get a zero-based index. For
                        // TowedToCode the cursor is 96, so characters 95 to 99 are taken and the
                        // cursor moves to 101.
                        ret = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
                        _nextStartField += fieldLength;
                        // Once the cursor passes the last character, later calls return empty
                        // strings; for a 912-character record this happens right after Filler, at
                        // cursor 913.
                        if (_nextStartField > _recordToSplit.Length) {
                            _nextStartField = -1;
                        }
                    } else {
                        // A zero or negative length takes everything from the cursor to the end
                        // and marks the record used up.
                        ret = _recordToSplit.Substring(_nextStartField - 1);
                        _nextStartField = -1;
                    }
                }
            } catch {
                // Substring throws when the piece runs past the end or the text is null. The whole
                // remainder is then treated as used up, so this field and every later one read as
                // empty rather than getting a partial piece.
                _nextStartField = -1;
                return string.Empty;
            }
            return ret;
        }

        /// <summary>
        ///     To return the created record.
        /// </summary>
        /// <param name="smallestLength"></param>
        /// <returns></returns>
        private String GetRecord(short smallestLength) {
            String ret = String.Empty;

            // This only pads: a built record longer than smallestLength comes back unshortened,
            // and PadRight followed by Substring yields exactly smallestLength characters.
            if (_recordToBuild.Length < smallestLength) {
                if (smallestLength > 0) {
                    ret = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
                } else {
                    ret = _recordToBuild;
                }
            } else {
                ret = _recordToBuild;
            }

            return ret;
        }
    }
}
