/*
 * Converts between one flat text record and a set of named string fields. The record is made of 35
 * fixed-width fields at fixed offsets, 510 characters in total, followed by a variable-length
 * tail. Each field has a property whose setter cuts or pads the value to its width. Numbered
 * lookup methods describe the layout: name, start, length and value by field number. The
 * tRecBuffer property joins every field into one string when read, and splits a string back into
 * the fields when written. Reads and writes run through private concatenation and splitting
 * helpers that keep their running state in instance fields.
 */
using System;

namespace QuaveVik.Zalvero.Common.Objects
{
     /// <summary>
     /// One instance holds one record. Its fields can be read and written by property, by number
     /// through tGetFieldValue and tSetFieldValue, or all at once through tRecBuffer.
     /// </summary>
     [Serializable]
     public class AccondME : IDisposable, IZalveroCommonObject
     {
          /// <summary>
          /// Set once by Dispose. Nothing in the class reads it except the guard inside Dispose.
          /// </summary>
          bool _disposed = false;
          /// <summary>
          /// When true, field setters store values trimmed of surrounding spaces. When false, they
          /// store values right-padded with spaces to the field's width. It only affects values no
          /// longer than the width, because longer values are cut before this flag is checked.
          /// </summary>
          private bool _autoTrimFields = false;
          /// <summary>
          /// Equals the sum of the widths of fields 0 to 34 (field 34 starts at 307 and is 203
          /// wide, so it ends at 510). It is the minimum length GetRecord returns.
          /// </summary>
          short _fixedRecordLength = 510;
          /// <summary>
          /// Number of entries in the layout, numbered 0 to 35. It bounds the loops in tRecBuffer
          /// and tClearRec.
          /// </summary>
          int _fieldCount = 36;
          /// <summary>
          /// Backing store for field 0. Like the other fixed-field backing stores, it is only
          /// written through its property setter, so its length never exceeds the field's width.
          /// </summary>
          private string _accidentNum = String.Empty;
          private string _typeOfLocation = String.Empty;
          private string _typeOfAccident = String.Empty;
          private string _fixedObjectStruck = String.Empty;
          private string _trafficControlDevice = String.Empty;
          private string _lightConditions = String.Empty;
          private string _weatherConditions = String.Empty;
          private string _roadSurface = String.Empty;
          private string _roadCharacter = String.Empty;
          private string _roadWork = String.Empty;
          private string _speedLimit = String.Empty;
          private string _emergencyVehicleInvolved = String.Empty;
          private string _timeReported = String.Empty;
          private string _timeArrived = String.Empty;
          private string _cityCodeNumber = String.Empty;
          private string _ruralOrUrban = String.Empty;
          private string _otherPropertyDamaged = String.Empty;
          private string _damageDesc = String.Empty;
          private string _damageEst = String.Empty;
          private string _ownerName = String.Empty;
          private string _streetNum = String.Empty;
          private string _streetName = String.Empty;
          private string _streetSuf = String.Empty;
          private string _streetApt = String.Empty;
          private string _jur = String.Empty;
          private string _city = String.Empty;
          private string _state = String.Empty;
          private string _zip = String.Empty;
          private string _tel = String.Empty;
          private string _countyCodeNumber = String.Empty;
          private string _ownerLastName = String.Empty;
          private string _ownerFirstName = String.Empty;
          private string _streetPreDir = String.Empty;
          private string _streetPostDir = String.Empty;
          /// <summary>
          /// Backing store for field 34, the last fixed field, which fills positions 307 to 509.
          /// </summary>
          private string _filler = String.Empty;
          /// <summary>
          /// Backing store for the variable tail. It has no width limit and is never padded or
          /// trimmed.
          /// </summary>
          private string _varPortion = String.Empty;
          /// <summary>
          /// The record currently being split by GetField. It is set by PrepGetField at the start
          /// of each tRecBuffer write.
          /// </summary>
          string _recordToSplit = "";
          /// <summary>
          /// One-based position in _recordToSplit where the next GetField read starts. A value of
          /// -1 (or anything not above zero) marks the end of the record, and every later GetField
          /// call then returns an empty string.
          /// </summary>
          Int16 _nextStartField;
          /// <summary>
          /// Accumulates pieces appended by AddToRecord. It is reset by PrepAddToRecord at the
          /// start of each tRecBuffer read.
          /// </summary>
          string _recordToBuild = "";

          /// <summary>
          /// Changing this setting also rewrites every stored field, so existing values switch
          /// between padded and trimmed form at once.
          /// </summary>
          public bool AutoTrimFields
          {
               get { return _autoTrimFields; }
               set
               {
                    // The flag must be set before the round trip below. The round trip reads
                    // tRecBuffer, which pads each field to its width, then writes it back. Each
                    // setter therefore re-stores its value under the new setting: trimmed when
                    // true, padded when false. The variable tail passes through unchanged.
                    _autoTrimFields = value;
                    //Trim the record's contents automatically. 
                    tRecBuffer = tRecBuffer;
               }
          }

          /// <summary>
          /// Every field starts as an empty string rather than a padded one. Reading tRecBuffer
          /// still yields 510 spaces for a fresh object, because the getter pads each field.
          /// </summary>
          public AccondME()
          {
          }

          /// <summary>
          /// Marks the object as disposed. No other state is released or cleared.
          /// </summary>
          public void Dispose() { Dispose(true); GC.SuppressFinalize(this); }

          private void Dispose(bool disposing)
          {
               // A second call finds the flag already set and does nothing.
               if (!_disposed)
               {
                    _disposed = true;
               }
          }

          /// <summary>
          /// Always 36. It includes the variable tail as the last entry.
          /// </summary>
          public int tFieldCount { get { return _fieldCount; } }

          /// <summary>
          /// Always 510, the length of the fixed part of the record.
          /// </summary>
          public Int16 tFixedRecLen { get { return _fixedRecordLength; } }

          /// <summary>
          /// Maps a field number to the name of its property. Numbers outside 0 to 35 give an empty
          /// string. tRecBuffer uses this name to tell the variable tail apart from the fixed
          /// fields.
          /// </summary>
          public String tFieldName(Int16 fieldNumber)
          {
               switch (fieldNumber)
               {
                    case 0: return "AccidentNum";
                    case 1: return "TypeOfLocation";
                    case 2: return "TypeOfAccident";
                    case 3: return "FixedObjectStruck";
                    case 4: return "TrafficControlDevice";
                    case 5: return "LightConditions";
                    case 6: return "WeatherConditions";
                    case 7: return "RoadSurface";
                    case 8: return "RoadCharacter";
                    case 9: return "RoadWork";
                    case 10: return "SpeedLimit";
                    case 11: return "EmergencyVehicleInvolved";
                    case 12: return "TimeReported";
                    case 13: return "TimeArrived";
                    case 14: return "CityCodeNumber";
                    case 15: return "RuralOrUrban";
                    case 16: return "OtherPropertyDamaged";
                    case 17: return "DamageDesc";
                    case 18: return "DamageEst";
                    case 19: return "OwnerName";
                    case 20: return "StreetNum";
                    case 21: return "StreetName";
                    case 22: return "StreetSuf";
                    case 23: return "StreetApt";
                    case 24: return "Jur";
                    case 25: return "City";
                    case 26: return "State";
                    case 27: return "Zip";
                    case 28: return "Tel";
                    case 29: return "CountyCodeNumber";
                    case 30: return "OwnerLastName";
                    case 31: return "OwnerFirstName";
                    case 32: return "StreetPreDir";
                    case 33: return "StreetPostDir";
                    case 34: return "Filler";
                    case 35: return "VarPortion";
                    default: return "";
               }
          }

          /// <summary>
          /// Reverse of tFieldName. The match is exact and case-sensitive, so "accidentnum" is not
          /// found.
          /// </summary>
          public Int16 tFieldByName(String fieldName)
          {
               switch (fieldName)
               {
                    case "AccidentNum": return 0;
                    case "TypeOfLocation": return 1;
                    case "TypeOfAccident": return 2;
                    case "FixedObjectStruck": return 3;
                    case "TrafficControlDevice": return 4;
                    case "LightConditions": return 5;
                    case "WeatherConditions": return 6;
                    case "RoadSurface": return 7;
                    case "RoadCharacter": return 8;
                    case "RoadWork": return 9;
                    case "SpeedLimit": return 10;
                    case "EmergencyVehicleInvolved": return 11;
                    case "TimeReported": return 12;
                    case "TimeArrived": return 13;
                    case "CityCodeNumber": return 14;
                    case "RuralOrUrban": return 15;
                    case "OtherPropertyDamaged": return 16;
                    case "DamageDesc": return 17;
                    case "DamageEst": return 18;
                    case "OwnerName": return 19;
                    case "StreetNum": return 20;
                    case "StreetName": return 21;
                    case "StreetSuf": return 22;
                    case "StreetApt": return 23;
                    case "Jur": return 24;
                    case "City": return 25;
                    case "State": return 26;
                    case "Zip": return 27;
                    case "Tel": return 28;
                    case "CountyCodeNumber": return 29;
                    case "OwnerLastName": return 30;
                    case "OwnerFirstName": return 31;
                    case "StreetPreDir": return 32;
                    case "StreetPostDir": return 33;
                    case "Filler": return 34;
                    case "VarPortion": return 35;
                    // -1 signals an unknown name. Passing it on to the other numbered methods
                    // falls into their default cases.
                    default: return -1;
               }
          }

          /// <summary>
          /// Gives the zero-based offset of a field in the record. Each offset is the previous
          /// offset plus the previous width: field 0 at 0 is 20 wide, so field 1 starts at 20;
          /// field 17 at 55 is 60 wide, so field 18 starts at 115. These offsets are not read by
          /// tRecBuffer, which walks the fields in order using only their lengths.
          /// </summary>
          public Int16 tFieldStartPosition(Int16 fieldNumber)
          {
               switch (fieldNumber)
               {
                    case 0: return 0;
                    case 1: return 20;
                    case 2: return 22;
                    case 3: return 24;
                    case 4: return 26;
                    case 5: return 28;
                    case 6: return 30;
                    case 7: return 31;
                    case 8: return 33;
                    case 9: return 35;
                    case 10: return 37;
                    case 11: return 39;
                    case 12: return 41;
                    case 13: return 45;
                    case 14: return 49;
                    case 15: return 52;
                    case 16: return 53;
                    case 17: return 55;
                    case 18: return 115;
                    case 19: return 124;
                    case 20: return 172;
                    case 21: return 178;
                    case 22: return 203;
                    case 23: return 207;
                    case 24: return 212;
                    case 25: return 215;
                    case 26: return 240;
                    case 27: return 242;
                    case 28: return 252;
                    case 29: return 266;
                    case 30: return 269;
                    case 31: return 289;
                    case 32: return 303;
                    case 33: return 305;
                    case 34: return 307;
                    // The tail begins where the 510-character fixed part ends.
                    case 35: return 510;
                    // An unknown number returns 0, the same as field 0, so callers must check the
                    // range themselves to tell the two apart.
                    default: return 0;
               }
          }

          /// <summary>
          /// Gives the width of each field in characters. The widths of fields 0 to 34 add up to
          /// 510. These same numbers are the truncation widths used in the property setters.
          /// </summary>
          public Int16 tFieldLength(Int16 fieldNumber)
          {
               switch (fieldNumber)
               {
                    case 0: return 20;
                    case 1: return 2;
                    case 2: return 2;
                    case 3: return 2;
                    case 4: return 2;
                    case 5: return 2;
                    case 6: return 1;
                    case 7: return 2;
                    case 8: return 2;
                    case 9: return 2;
                    case 10: return 2;
                    case 11: return 2;
                    case 12: return 4;
                    case 13: return 4;
                    case 14: return 3;
                    case 15: return 1;
                    case 16: return 2;
                    case 17: return 60;
                    case 18: return 9;
                    case 19: return 48;
                    case 20: return 6;
                    case 21: return 25;
                    case 22: return 4;
                    case 23: return 5;
                    case 24: return 3;
                    case 25: return 25;
                    case 26: return 2;
                    case 27: return 10;
                    case 28: return 14;
                    case 29: return 3;
                    case 30: return 20;
                    case 31: return 14;
                    case 32: return 2;
                    case 33: return 2;
                    case 34: return 203;
                    // Width reported for the tail. Together with the fixed part, 510 + 15874 =
                    // 16384. tRecBuffer does not use this value; it reads and writes the tail with
                    // no length limit.
                    case 35: return 15874;
                    default: return 0;
               }
          }

          /// <summary>
          /// Reading joins the fields in number order into one string. Writing splits a string back
          /// into the fields in the same order. A write followed by a read reproduces the record
          /// when it is at least 510 characters long and auto-trim is off.
          /// </summary>
          public String tRecBuffer
          {
               get
               {
                    // Clears the buffer left over from any earlier read, so pieces are not
                    // appended to an old record.
                    PrepAddToRecord();
                    for (int i = 0; i <= tFieldCount - 1; i++)
                    {
                         if (tFieldName((Int16)i) != "VarPortion")
                         {
                              // Pads each fixed field to its width here. With auto-trim on, stored
                              // values can be shorter than their width, and this keeps every later
                              // field at its proper offset. Stored values are never longer than
                              // the width, so the fixed part always comes out exactly 510
                              // characters.
                              AddToRecord((tGetFieldValue((Int16)i)).PadRight(tFieldLength((Int16)i)), -1);
                         }
                         else if (tFieldName((Int16)i) == "VarPortion")
                         {
                              // The tail is appended as stored, so the result is 510 characters
                              // plus the tail's length.
                              AddToRecord((tGetFieldValue((Int16)i)), -1);
                         }
                    }
                    // The built string is never shorter than 510 here, so the padding branch in
                    // GetRecord is not reached through this getter.
                    return GetRecord(tFixedRecLen);
               }
               set
               {
                    // Starts the one-based read cursor at the first character of the new value.
                    PrepGetField(value);
                    for (int i = 0; i <= tFieldCount - 1; i++)
                    {
                         if (tFieldName((Int16)i) != "VarPortion")
                         {
                              // Reads exactly the field's width from the cursor. The property
                              // setter then applies the padding or trimming rule to the slice.
                              tSetFieldValue((Int16)i, GetField(tFieldLength((Int16)i)));
                         }
                         else if (tFieldName((Int16)i) == "VarPortion")
                         {
                              // A length of -1 asks GetField for everything after position 510.
                              // For a 520-character value the tail is the last 10 characters; for
                              // a value of exactly 510 characters the cursor is already at its
                              // end, so the tail becomes empty.
                              tSetFieldValue((Int16)i, GetField(-1));
                         }
                    }
               }
          }

          /// <summary>
          /// Every fixed-field setter follows the same pattern, differing only in width. A null
          /// value throws at value.Length.
          /// </summary>
          public String AccidentNum
          {
               get { return _accidentNum; }
               set
               {
                    // A value longer than 20 is cut to its first 20 characters and stored as is,
                    // without trimming, even when auto-trim is on. For example, a 25-character
                    // value becomes its first 20 characters, including any spaces in them.
                    if (value.Length > 20)
                    {
                         _accidentNum = value.Substring(0, 20);
                    }
                    else
                    {
                         // A value of 20 characters or fewer goes through GetAutoTrimmedField. For
                         // example, "A12" is stored as "A12" followed by 17 spaces when auto-trim
                         // is off, or as "A12" when it is on.
                         _accidentNum = GetAutoTrimmedField(value, 20);
                    }
               }
          }

          public String TypeOfLocation
          {
               get { return _typeOfLocation; }
               set
               {
                    if (value.Length > 2)
                    {
                         _typeOfLocation = value.Substring(0, 2);
                    }
                    else
                    {
                         _typeOfLocation = GetAutoTrimmedField(value, 2);
                    }
               }
          }

          public String TypeOfAccident
          {
               get { return _typeOfAccident; }
               set
               {
                    if (value.Length > 2)
                    {
                         _typeOfAccident = value.Substring(0, 2);
                    }
                    else
                    {
                         _typeOfAccident = GetAutoTrimmedField(value, 2);
                    }
               }
          }

          public String FixedObjectStruck
          {
               get { return _fixedObjectStruck; }
               set
               {
                    if (value.Length > 2)
                    {
                         _fixedObjectStruck = value.Substring(0, 2);
                    }
                    else
                    {
                         _fixedObjectStruck = GetAutoTrimmedField(value, 2);
                    }
               }
          }

          public String TrafficControlDevice
          {
               get { return _trafficControlDevice; }
               set
               {
                    if (value.Length > 2)
                    {
                         _trafficControlDevice = value.Substring(0, 2);
                    }
                    else
                    {
                         _trafficControlDevice = GetAutoTrimmedField(value, 2);
                    }
               }
          }

          public String LightConditions
          {
               get { return _lightConditions; }
               set
               {
                    if (value.Length > 2)
                    {
                         _lightConditions = value.Substring(0, 2);
                    }
                    else
                    {
                         _lightConditions = GetAutoTrimmedField(value, 2);
                    }
               }
          }

          /// <summary>
          /// Width 1. "AB" is stored as "A", and "" is stored as a single space unless auto-trim is
          /// on.
          /// </summary>
          public String WeatherConditions
          {
               get { return _weatherConditions; }
               set
               {
                    if (value.Length > 1)
                    {
                         _weatherConditions = value.Substring(0, 1);
                    }
                    else
                    {
                         _weatherConditions = GetAutoTrimmedField(value, 1);
                    }
               }
          }

          public String RoadSurface
          {
               get { return _roadSurface; }
               set
               {
                    if (value.Length > 2)
                    {
                         _roadSurface = value.Substring(0, 2);
                    }
                    else
                    {
                         _roadSurface = GetAutoTrimmedField(value, 2);
                    }
               }
          }

          public String RoadCharacter
          {
               get { return _roadCharacter; }
               set
               {
                    if (value.Length > 2)
                    {
                         _roadCharacter = value.Substring(0, 2);
                    }
                    else
                    {
                         _roadCharacter = GetAutoTrimmedField(value, 2);
                    }
               }
          }

          public String RoadWork
          {
               get { return _roadWork; }
               set
               {
                    if (value.Length > 2)
                    {
                         _roadWork = value.Substring(0, 2);
                    }
                    else
                    {
                         _roadWork = GetAutoTrimmedField(value, 2);
                    }
               }
          }

          public String SpeedLimit
          {
               get { return _speedLimit; }
               set
               {
                    if (value.Length > 2)
                    {
                         _speedLimit = value.Substring(0, 2);
                    }
                    else
                    {
                         _speedLimit = GetAutoTrimmedField(value, 2);
                    }
               }
          }

          public String EmergencyVehicleInvolved
          {
               get { return _emergencyVehicleInvolved; }
               set
               {
                    if (value.Length > 2)
                    {
                         _emergencyVehicleInvolved = value.Substring(0, 2);
                    }
                    else
                    {
                         _emergencyVehicleInvolved = GetAutoTrimmedField(value, 2);
                    }
               }
          }

          public String TimeReported
          {
               get { return _timeReported; }
               set
               {
                    if (value.Length > 4)
                    {
                         _timeReported = value.Substring(0, 4);
                    }
                    else
                    {
                         _timeReported = GetAutoTrimmedField(value, 4);
                    }
               }
          }

          public String TimeArrived
          {
               get { return _timeArrived; }
               set
               {
                    if (value.Length > 4)
                    {
                         _timeArrived = value.Substring(0, 4);
                    }
                    else
                    {
                         _timeArrived = GetAutoTrimmedField(value, 4);
                    }
               }
          }

          public String CityCodeNumber
          {
               get { return _cityCodeNumber; }
               set
               {
                    if (value.Length > 3)
                    {
                         _cityCodeNumber = value.Substring(0, 3);
                    }
                    else
                    {
                         _cityCodeNumber = GetAutoTrimmedField(value, 3);
                    }
               }
          }

          /// <summary>
          /// Width 1, the same as WeatherConditions.
          /// </summary>
          public String RuralOrUrban
          {
               get { return _ruralOrUrban; }
               set
               {
                    if (value.Length > 1)
                    {
                         _ruralOrUrban = value.Substring(0, 1);
                    }
                    else
                    {
                         _ruralOrUrban = GetAutoTrimmedField(value, 1);
                    }
               }
          }

          public String OtherPropertyDamaged
          {
               get { return _otherPropertyDamaged; }
               set
               {
                    if (value.Length > 2)
                    {
                         _otherPropertyDamaged = value.Substring(0, 2);
                    }
                    else
                    {
                         _otherPropertyDamaged = GetAutoTrimmedField(value, 2);
                    }
               }
          }

          /// <summary>
          /// Width 60, the widest field besides Filler. Its offset of 55 means it occupies
          /// positions 55 to 114.
          /// </summary>
          public String DamageDesc
          {
               get { return _damageDesc; }
               set
               {
                    if (value.Length > 60)
                    {
                         _damageDesc = value.Substring(0, 60);
                    }
                    else
                    {
                         _damageDesc = GetAutoTrimmedField(value, 60);
                    }
               }
          }

          public String DamageEst
          {
               get { return _damageEst; }
               set
               {
                    if (value.Length > 9)
                    {
                         _damageEst = value.Substring(0, 9);
                    }
                    else
                    {
                         _damageEst = GetAutoTrimmedField(value, 9);
                    }
               }
          }

          /// <summary>
          /// Width 48, stored at offset 124.
          /// </summary>
          public String OwnerName
          {
               get { return _ownerName; }
               set
               {
                    if (value.Length > 48)
                    {
                         _ownerName = value.Substring(0, 48);
                    }
                    else
                    {
                         _ownerName = GetAutoTrimmedField(value, 48);
                    }
               }
          }

          public String StreetNum
          {
               get { return _streetNum; }
               set
               {
                    if (value.Length > 6)
                    {
                         _streetNum = value.Substring(0, 6);
                    }
                    else
                    {
                         _streetNum = GetAutoTrimmedField(value, 6);
                    }
               }
          }

          public String StreetName
          {
               get { return _streetName; }
               set
               {
                    if (value.Length > 25)
                    {
                         _streetName = value.Substring(0, 25);
                    }
                    else
                    {
                         _streetName = GetAutoTrimmedField(value, 25);
                    }
               }
          }

          public String StreetSuf
          {
               get { return _streetSuf; }
               set
               {
                    if (value.Length > 4)
                    {
                         _streetSuf = value.Substring(0, 4);
                    }
                    else
                    {
                         _streetSuf = GetAutoTrimmedField(value, 4);
                    }
               }
          }

          public String StreetApt
          {
               get { return _streetApt; }
               set
               {
                    if (value.Length > 5)
                    {
                         _streetApt = value.Substring(0, 5);
                    }
                    else
                    {
                         _streetApt = GetAutoTrimmedField(value, 5);
                    }
               }
          }

          public String Jur
          {
               get { return _jur; }
               set
               {
                    if (value.Length > 3)
                    {
                         _jur = value.Substring(0, 3);
                    }
                    else
                    {
                         _jur = GetAutoTrimmedField(value, 3);
                    }
               }
          }

          public String City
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

          public String State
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

          public String Zip
          {
               get { return _zip; }
               set
               {
                    if (value.Length > 10)
                    {
                         _zip = value.Substring(0, 10);
                    }
                    else
                    {
                         _zip = GetAutoTrimmedField(value, 10);
                    }
               }
          }

          public String Tel
          {
               get { return _tel; }
               set
               {
                    if (value.Length > 14)
                    {
                         _tel = value.Substring(0, 14);
                    }
                    else
                    {
                         _tel = GetAutoTrimmedField(value, 14);
                    }
               }
          }

          public String CountyCodeNumber
          {
               get { return _countyCodeNumber; }
               set
               {
                    if (value.Length > 3)
                    {
                         _countyCodeNumber = value.Substring(0, 3);
                    }
                    else
                    {
                         _countyCodeNumber = GetAutoTrimmedField(value, 3);
                    }
               }
          }

          public String OwnerLastName
          {
               get { return _ownerLastName; }
               set
               {
                    if (value.Length > 20)
                    {
                         _ownerLastName = value.Substring(0, 20);
                    }
                    else
                    {
                         _ownerLastName = GetAutoTrimmedField(value, 20);
                    }
               }
          }

          public String OwnerFirstName
          {
               get { return _ownerFirstName; }
               set
               {
                    if (value.Length > 14)
                    {
                         _ownerFirstName = value.Substring(0, 14);
                    }
                    else
                    {
                         _ownerFirstName = GetAutoTrimmedField(value, 14);
                    }
               }
          }

          public String StreetPreDir
          {
               get { return _streetPreDir; }
               set
               {
                    if (value.Length > 2)
                    {
                         _streetPreDir = value.Substring(0, 2);
                    }
                    else
                    {
                         _streetPreDir = GetAutoTrimmedField(value, 2);
                    }
               }
          }

          public String StreetPostDir
          {
               get { return _streetPostDir; }
               set
               {
                    if (value.Length > 2)
                    {
                         _streetPostDir = value.Substring(0, 2);
                    }
                    else
                    {
                         _streetPostDir = GetAutoTrimmedField(value, 2);
                    }
               }
          }

          /// <summary>
          /// Width 203. This covers everything from offset 307 up to the 510-character fixed
          /// boundary.
          /// </summary>
          public String Filler
          {
               get { return _filler; }
               set
               {
                    if (value.Length > 203)
                    {
                         _filler = value.Substring(0, 203);
                    }
                    else
                    {
                         _filler = GetAutoTrimmedField(value, 203);
                    }
               }
          }

          /// <summary>
          /// Stores any value unchanged, with no cut, pad or trim, and does not check for null. A
          /// null stored here is returned as null by the getter and by tGetFieldValue.
          /// </summary>
          public String VarPortion
          {
               get { return _varPortion; }
               set { _varPortion = value; }
          }

          /// <summary>
          /// Returns the current stored value of a field by its number, passing through the
          /// property getter. Values come back padded or trimmed according to how they were stored.
          /// </summary>
          public String tGetFieldValue(Int16 fieldNumber)
          {
               switch (fieldNumber)
               {
                    case 0: return AccidentNum;
                    case 1: return TypeOfLocation;
                    case 2: return TypeOfAccident;
                    case 3: return FixedObjectStruck;
                    case 4: return TrafficControlDevice;
                    case 5: return LightConditions;
                    case 6: return WeatherConditions;
                    case 7: return RoadSurface;
                    case 8: return RoadCharacter;
                    case 9: return RoadWork;
                    case 10: return SpeedLimit;
                    case 11: return EmergencyVehicleInvolved;
                    case 12: return TimeReported;
                    case 13: return TimeArrived;
                    case 14: return CityCodeNumber;
                    case 15: return RuralOrUrban;
                    case 16: return OtherPropertyDamaged;
                    case 17: return DamageDesc;
                    case 18: return DamageEst;
                    case 19: return OwnerName;
                    case 20: return StreetNum;
                    case 21: return StreetName;
                    case 22: return StreetSuf;
                    case 23: return StreetApt;
                    case 24: return Jur;
                    case 25: return City;
                    case 26: return State;
                    case 27: return Zip;
                    case 28: return Tel;
                    case 29: return CountyCodeNumber;
                    case 30: return OwnerLastName;
                    case 31: return OwnerFirstName;
                    case 32: return StreetPreDir;
                    case 33: return StreetPostDir;
                    case 34: return Filler;
                    case 35: return VarPortion;
                    // Numbers outside 0 to 35, including the -1 from tFieldByName, give an empty
                    // string.
                    default: return String.Empty;
               }
          }

          /// <summary>
          /// Writes through the property setter, so the same width and auto-trim rules apply as
          /// with direct property assignment.
          /// </summary>
          public void tSetFieldValue(Int16 fieldNumber, String fieldValue)
          {
               switch (fieldNumber)
               {
                    case 0: AccidentNum = fieldValue; break;
                    case 1: TypeOfLocation = fieldValue; break;
                    case 2: TypeOfAccident = fieldValue; break;
                    case 3: FixedObjectStruck = fieldValue; break;
                    case 4: TrafficControlDevice = fieldValue; break;
                    case 5: LightConditions = fieldValue; break;
                    case 6: WeatherConditions = fieldValue; break;
                    case 7: RoadSurface = fieldValue; break;
                    case 8: RoadCharacter = fieldValue; break;
                    case 9: RoadWork = fieldValue; break;
                    case 10: SpeedLimit = fieldValue; break;
                    case 11: EmergencyVehicleInvolved = fieldValue; break;
                    case 12: TimeReported = fieldValue; break;
                    case 13: TimeArrived = fieldValue; break;
                    case 14: CityCodeNumber = fieldValue; break;
                    case 15: RuralOrUrban = fieldValue; break;
                    case 16: OtherPropertyDamaged = fieldValue; break;
                    case 17: DamageDesc = fieldValue; break;
                    case 18: DamageEst = fieldValue; break;
                    case 19: OwnerName = fieldValue; break;
                    case 20: StreetNum = fieldValue; break;
                    case 21: StreetName = fieldValue; break;
                    case 22: StreetSuf = fieldValue; break;
                    case 23: StreetApt = fieldValue; break;
                    case 24: Jur = fieldValue; break;
                    case 25: City = fieldValue; break;
                    case 26: State = fieldValue; break;
                    case 27: Zip = fieldValue; break;
                    case 28: Tel = fieldValue; break;
                    case 29: CountyCodeNumber = fieldValue; break;
                    case 30: OwnerLastName = fieldValue; break;
                    case 31: OwnerFirstName = fieldValue; break;
                    case 32: StreetPreDir = fieldValue; break;
                    case 33: StreetPostDir = fieldValue; break;
                    case 34: Filler = fieldValue; break;
                    // A number outside 0 to 35 matches no case and changes nothing.
                    case 35: VarPortion = fieldValue; break;
               }
          }

          /// <summary>
          /// Sets every field to empty through its setter. With auto-trim off, fixed fields end up
          /// as spaces of their full width; with it on, they end up as empty strings. The tail is
          /// always left empty.
          /// </summary>
          public void tClearRec()
          {
               // The bound includes tFieldCount itself, so the last pass uses 36. That number
               // matches no case in tSetFieldValue and has no effect.
               for (int i = 0; i <= tFieldCount; i++)
               {
                    tSetFieldValue((Int16)i, String.Empty);
               }
          }

          /// <summary>
          /// Copies another record's fields into this one by passing its whole tRecBuffer string
          /// through this object's tRecBuffer setter. A null source, a source of another type, or
          /// any exception clears this record in the same way as assigning an empty record.
          /// </summary>
          public void tClone(Object sourceRecObj)
          {
               try
               {
                    if (sourceRecObj != null)
                    {
                         // Compares only the short type name, without the namespace.
                         if (sourceRecObj.GetType().Name == this.GetType().Name)
                         {
                              // The property is looked up on this object's type and read from the
                              // source. If the source is an instance of a different type that has
                              // the same short name, the reflection call throws and the catch
                              // below clears the record.
                              tRecBuffer = (String)this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
                         }
                         else
                         {
                              // Assigning an empty string makes the first GetField call fail and
                              // return empty. Every field is then set from an empty string.
                              tRecBuffer = String.Empty;
                         }
                    }
                    else
                    {
                         // Same result as a source of a mismatched type.
                         tRecBuffer = String.Empty;
                    }
               }
               catch
               {
                    //Can't change the method signature so just handle this silently.
                    tRecBuffer = String.Empty;
               }
          }

          /// <summary>
          /// Applies the auto-trim setting to a value that already fits its width. Trim removes
          /// both leading and trailing whitespace. PadRight adds spaces on the right only up to the
          /// width and never shortens the value.
          /// </summary>
          private string GetAutoTrimmedField(string fieldValue, Int16 fieldLength)
          {
               if (_autoTrimFields)
               {
                    // "  7 " becomes "7", so the stored value can be shorter than its width.
                    return fieldValue.Trim();
               }
               else
               {
                    // For a width of 4, "7" becomes "7" followed by three spaces.
                    return fieldValue.PadRight(fieldLength); 
               }
          }

          #region Record Concatenation Functions

          /// <summary>
          /// Prepare to add pieces to the record.
          /// </summary>
          private void PrepAddToRecord()
          {
               // Must run before the first AddToRecord of each build. Otherwise the new record is
               // appended to the previous one.
               _recordToBuild = String.Empty;
          }

          /// <summary>
          /// Add a portion to the record.
          /// </summary>
          /// <param name="field">The field value.</param>
          /// <param name="fieldLength">Positive to Right Pad the field with 
          /// spaces until its length is the value specified.  Zero or negative 
          /// concatenates as-is, with no padding.</param>
          private void AddToRecord(String field, Int16 fieldLength)
          {
               // tRecBuffer always passes -1, so its pieces are appended without padding here. The
               // getter pads each piece itself before passing it in.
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
          /// Get the record for transmission.
          /// </summary>
          /// <param name="smallestLength">The length of the smallest
          /// record that can be returned/tolerated.</param>
          private string GetRecord(Int16 smallestLength)
          {
               // Pads a short record up to smallestLength and returns a longer or equal one
               // unchanged, so the result is at least smallestLength characters. For example, a
               // 300-character build with smallestLength 510 gains 210 trailing spaces.
               String recordToReturn = String.Empty;

               if (_recordToBuild.Length < smallestLength)
               {
                    if (smallestLength > 0)
                    {
                         // The Substring is a no-op after PadRight, since the padded string is
                         // exactly smallestLength long.
                         recordToReturn = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
                    }
                    else
                    {
                         // Unreachable: when smallestLength is zero or negative, no string length
                         // is below it, so the else branch below handles that case.
                         recordToReturn = _recordToBuild;
                    }
               }
               else
               {
                    recordToReturn = _recordToBuild;
               }

               return recordToReturn;
          }
          #endregion Record Concatenation Functions

          #region Record Splitting Functions

          /// <summary>
          /// Prepare to extract fields from the record.
          /// </summary>
          /// <param name="entireRecord">The record to set as the record to split up.</param>
          private void PrepGetField(string entireRecord)
          {
               // Holds the record for the GetField calls that follow. Each tRecBuffer write
               // replaces it.
               _recordToSplit = entireRecord;
               // The cursor is one-based, so GetField subtracts 1 when passing it to Substring.
               _nextStartField = 1;
          }

          ///<summary>
          /// Returns the next field based on keeping track of the length of the fields
          /// in the record layout.
          ///</summary>
          ///<param name="fieldLength">The length of the field to retrieve.
          /// A zero or negative length value returns the balance of the field.</param>
          ///<returns>The next portion of the record (for a string) buffer.</returns>
          private string GetField(Int16 fieldLength)
          {
               // Returns consecutive slices of the record, advancing a shared cursor by each
               // slice's length. The caller must request fields in layout order, because lengths
               // alone decide the offsets. For a 25-character record, reads of 20, 2 and 2 return
               // positions 0–19, 20–21 and 22–23, leaving the cursor at 25. The next read of 2
               // would need 26 characters, so Substring throws. That read and every later one
               // return empty.
               string retVal = string.Empty;

               try
               {
                    // Once the cursor is -1, every call skips to return an empty string without
                    // touching the record.
                    if (_nextStartField > 0)
                    {
                         //The last one was known, now the field to return must be known.
                         if (fieldLength > 0)
                         {
                              //Get the field.
                              retVal = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
                              //Update the starting position with the length.
                              _nextStartField = (Int16)(_nextStartField + fieldLength);
                              //Check for the end of the record.
                              if (_nextStartField > (_recordToSplit.Length))
                              {
                                   // Reached when a slice ends exactly at the record's last
                                   // character. For a 510-character record this happens after
                                   // field 34, so the tail read that follows returns empty.
                                   _nextStartField = -1; //end of the record;
                              }
                         }
                         else
                         {
                              //Return the balance of the record for the balance of the field.
                              retVal = _recordToSplit.Substring(_nextStartField - 1);
                              // Everything from the cursor to the end is returned, and the cursor
                              // is closed, so a later read also returns empty.
                              _nextStartField = -1; //end of the record;
                         }
                    }
               }
               catch
               {
                    // A record too short for the requested slice ends the split here. This field
                    // and all remaining fields, including the tail, come back empty rather than
                    // partly filled.
                    _nextStartField = -1; //end of the record;
                    return string.Empty;
               }

               // The slice has the exact requested width, or is the whole remaining tail when the
               // length was zero or negative.
               return retVal;
          }
          #endregion Record Splitting Functions
     }
}
