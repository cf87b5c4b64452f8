/*
 * Holds one fixed-width text record of 56 named fields, 582 characters long, and converts it
 * between a single string and separate string properties. Reading tRecBuffer walks fields 0 to 55
 * in order. It pads each value to its width from tFieldLength and joins them through the
 * PrepAddToRecord, AddToRecord and GetRecord builder. Writing tRecBuffer walks the same order and
 * slices the incoming string with PrepGetField and GetField. Fields can also be reached by number
 * or by name through the tField lookup methods, whose switches must stay in step with each other
 * and with the property list. AutoTrimFields decides whether stored values keep their trailing
 * padding or are trimmed, and changing it re-parses the current record so every field follows the
 * new mode.
 */
using System;

namespace QuaveVik.Zalvero.Common.Objects
{
        /// <summary>
        /// Each field is a private string whose setter enforces its width, so the record length
        /// follows from the widths alone. The builder and splitter state declared near the end are
        /// instance fields that every read or write of tRecBuffer overwrites, so concurrent reads
        /// or writes of tRecBuffer on one instance share that state.
        /// </summary>
        [Serializable()]
        public class Nms2c : IDisposable, IZalveroCommonObject
        {
                /// <summary>
                /// _disposed records that Dispose ran. _autoTrimFields chooses between trimming and
                /// right-padding in GetAutoTrimmedField and starts false, so a new instance pads.
                /// </summary>
                private bool _disposed, _autoTrimFields;
                /// <summary>
                /// Total record width. It is the sum of the 56 widths in tFieldLength and also
                /// Filler's start 557 plus its width 25. GetRecord pads a shorter built record up
                /// to this length but does not cut a longer one.
                /// </summary>
                private short _fixedRecordLength = 582;
                /// <summary>
                /// Number of fields that tClearRec and both halves of tRecBuffer walk, as indices 0
                /// to 55. It must equal the case count in every tField switch. A larger count would
                /// look up the extra numbers as an empty name of width 0. A smaller count would
                /// leave the trailing fields out of both building and parsing.
                /// </summary>
                private int _fieldCount = 56;
                /// <summary>
                /// Backing stores, declared in field-number order 0 to 55. Each starts as an empty
                /// string rather than padded, so a fresh instance's getters return empty strings
                /// until a setter, tClearRec or a tRecBuffer write runs, while a tRecBuffer read
                /// still pads them to full width.
                /// </summary>
                private string _sSN=string.Empty, _maritalStatus=string.Empty, _spouseLastName=string.Empty, _spouseFirstName=string.Empty, _spouseMiddleName=string.Empty, _fatherLastName=string.Empty, _fatherFirstName=string.Empty, _fatherMiddleName=string.Empty, _motherLastName=string.Empty, _motherFirstName=string.Empty, _motherMiddleName=string.Empty, _currentJob=string.Empty, _usualJob=string.Empty, _employerOrSchoolName=string.Empty, _employerTelNum=string.Empty, _streetNum=string.Empty, _streetName=string.Empty, _streetSuf=string.Empty, _streetApt=string.Empty, _jur=string.Empty, _city=string.Empty, _state=string.Empty, _zip=string.Empty, _birthplace=string.Empty, _gangAffiliation=string.Empty, _prevAddr1_StreetNum=string.Empty, _prevAddr1_StreetName=string.Empty, _prevAddr1_StreetSuf=string.Empty, _prevAddr1_StreetApt=string.Empty, _prevAddr1_Jur=string.Empty, _prevAddr1_City=string.Empty, _prevAddr1_State=string.Empty, _prevAddr2_StreetNum=string.Empty, _prevAddr2_StreetName=string.Empty, _prevAddr2_StreetSuf=string.Empty, _prevAddr2_StreetApt=string.Empty, _prevAddr2_Jur=string.Empty, _prevAddr2_City=string.Empty, _prevAddr2_State=string.Empty, _maiden=string.Empty, _modifiedDate=string.Empty, _modifiedTime=string.Empty, _modifiedID=string.Empty, _createdDate=string.Empty, _createdTime=string.Empty, _createdID=string.Empty, _prevAddr2_StreetPreDir=string.Empty, _prevAddr2_StreetPostDir=string.Empty, _prevAddr1_StreetPreDir=string.Empty, _prevAddr1_StreetPostDir=string.Empty, _streetPreDir=string.Empty, _streetPostDir=string.Empty, _birthState=string.Empty, _birthCountry=string.Empty, _primaryLanguage=string.Empty, _filler=string.Empty;

                /// <summary>
                /// No setup is needed: every field starts empty and AutoTrimFields starts false.
                /// </summary>
                public Nms2c()
                {
                }

                /// <summary>
                /// Only marks the instance through the private overload. The state held is strings,
                /// numbers and flags, and nothing here is released.
                /// </summary>
                public void Dispose()
                {
                        Dispose(true);
                        // Standard dispose-pattern call that tells the runtime not to run a
                        // finalizer for this object.
                        GC.SuppressFinalize(this);
                }
                /// <summary>
                /// Sets _disposed once. The disposing argument does not change what happens, and a
                /// repeated call does nothing further.
                /// </summary>
                private void Dispose(bool disposing)
                {
                        if(!this._disposed)
                        {
                        this._disposed=true;
                        }
                }
                /// <summary>
                /// Maps a zero-based field number to its name, which matches the property of the
                /// same name. Numbers outside 0 to 55, negatives included, give an empty string.
                /// tRecBuffer compares these names with VarPortion to choose between padded and
                /// unpadded handling.
                /// </summary>
                public string tFieldName(short fieldNumber)
                {
                        switch(fieldNumber)
                        {
                                // Field i must mean the same field here, in tFieldByName,
                                // tFieldStartPosition, tFieldLength, tGetFieldValue and
                                // tSetFieldValue, because tRecBuffer pairs them by number.
                                case 0: { return "SSN"; }
                                case 1: { return "MaritalStatus"; }
                                case 2: { return "SpouseLastName"; }
                                case 3: { return "SpouseFirstName"; }
                                case 4: { return "SpouseMiddleName"; }
                                case 5: { return "FatherLastName"; }
                                case 6: { return "FatherFirstName"; }
                                case 7: { return "FatherMiddleName"; }
                                case 8: { return "MotherLastName"; }
                                case 9: { return "MotherFirstName"; }
                                case 10: { return "MotherMiddleName"; }
                                case 11: { return "CurrentJob"; }
                                case 12: { return "UsualJob"; }
                                case 13: { return "EmployerOrSchoolName"; }
                                case 14: { return "EmployerTelNum"; }
                                // The three address blocks start at 15, 25 and 32, and each has
                                // street number, name, suffix, apartment, jurisdiction, city and
                                // state in that order. Only the current address is followed by
                                // Zip.
                                case 15: { return "StreetNum"; }
                                case 16: { return "StreetName"; }
                                case 17: { return "StreetSuf"; }
                                case 18: { return "StreetApt"; }
                                case 19: { return "Jur"; }
                                case 20: { return "City"; }
                                case 21: { return "State"; }
                                case 22: { return "Zip"; }
                                case 23: { return "Birthplace"; }
                                case 24: { return "GangAffiliation"; }
                                case 25: { return "PrevAddr1_StreetNum"; }
                                case 26: { return "PrevAddr1_StreetName"; }
                                case 27: { return "PrevAddr1_StreetSuf"; }
                                case 28: { return "PrevAddr1_StreetApt"; }
                                case 29: { return "PrevAddr1_Jur"; }
                                case 30: { return "PrevAddr1_City"; }
                                case 31: { return "PrevAddr1_State"; }
                                case 32: { return "PrevAddr2_StreetNum"; }
                                case 33: { return "PrevAddr2_StreetName"; }
                                case 34: { return "PrevAddr2_StreetSuf"; }
                                case 35: { return "PrevAddr2_StreetApt"; }
                                case 36: { return "PrevAddr2_Jur"; }
                                case 37: { return "PrevAddr2_City"; }
                                case 38: { return "PrevAddr2_State"; }
                                case 39: { return "Maiden"; }
                                case 40: { return "ModifiedDate"; }
                                case 41: { return "ModifiedTime"; }
                                case 42: { return "ModifiedID"; }
                                case 43: { return "CreatedDate"; }
                                case 44: { return "CreatedTime"; }
                                case 45: { return "CreatedID"; }
                                // Fields 46 to 51 hold the pre- and post-direction parts of the
                                // three addresses. They are numbered after the audit fields, so in
                                // the record they lie at offsets 538 to 549, away from the street
                                // numbers and names they belong with.
                                case 46: { return "PrevAddr2_StreetPreDir"; }
                                case 47: { return "PrevAddr2_StreetPostDir"; }
                                case 48: { return "PrevAddr1_StreetPreDir"; }
                                case 49: { return "PrevAddr1_StreetPostDir"; }
                                case 50: { return "StreetPreDir"; }
                                case 51: { return "StreetPostDir"; }
                                case 52: { return "BirthState"; }
                                case 53: { return "BirthCountry"; }
                                case 54: { return "PrimaryLanguage"; }
                                case 55: { return "Filler"; }
                                // Unknown numbers fall here, and tRecBuffer would then see the
                                // field as not VarPortion.
                                default: { return string.Empty; }
                        }
                }
                /// <summary>
                /// Reverse of tFieldName. It is an exact, case-sensitive match, so "ssn", " SSN"
                /// and any unknown name return -1. A null name matches no case and also reaches the
                /// default.
                /// </summary>
                public short tFieldByName(string fieldName)
                {
                        switch(fieldName)
                        {
                                // The strings here must be spelled exactly as in tFieldName.
                                // Adding a field means adding the same name and number to both
                                // switches.
                                case "SSN": { return 0; }
                                case "MaritalStatus": { return 1; }
                                case "SpouseLastName": { return 2; }
                                case "SpouseFirstName": { return 3; }
                                case "SpouseMiddleName": { return 4; }
                                case "FatherLastName": { return 5; }
                                case "FatherFirstName": { return 6; }
                                case "FatherMiddleName": { return 7; }
                                case "MotherLastName": { return 8; }
                                case "MotherFirstName": { return 9; }
                                case "MotherMiddleName": { return 10; }
                                case "CurrentJob": { return 11; }
                                case "UsualJob": { return 12; }
                                case "EmployerOrSchoolName": { return 13; }
                                case "EmployerTelNum": { return 14; }
                                case "StreetNum": { return 15; }
                                case "StreetName": { return 16; }
                                case "StreetSuf": { return 17; }
                                case "StreetApt": { return 18; }
                                case "Jur": { return 19; }
                                case "City": { return 20; }
                                case "State": { return 21; }
                                case "Zip": { return 22; }
                                case "Birthplace": { return 23; }
                                case "GangAffiliation": { return 24; }
                                case "PrevAddr1_StreetNum": { return 25; }
                                case "PrevAddr1_StreetName": { return 26; }
                                case "PrevAddr1_StreetSuf": { return 27; }
                                case "PrevAddr1_StreetApt": { return 28; }
                                case "PrevAddr1_Jur": { return 29; }
                                case "PrevAddr1_City": { return 30; }
                                case "PrevAddr1_State": { return 31; }
                                case "PrevAddr2_StreetNum": { return 32; }
                                case "PrevAddr2_StreetName": { return 33; }
                                case "PrevAddr2_StreetSuf": { return 34; }
                                case "PrevAddr2_StreetApt": { return 35; }
                                case "PrevAddr2_Jur": { return 36; }
                                case "PrevAddr2_City": { return 37; }
                                case "PrevAddr2_State": { return 38; }
                                case "Maiden": { return 39; }
                                case "ModifiedDate": { return 40; }
                                case "ModifiedTime": { return 41; }
                                case "ModifiedID": { return 42; }
                                case "CreatedDate": { return 43; }
                                case "CreatedTime": { return 44; }
                                case "CreatedID": { return 45; }
                                case "PrevAddr2_StreetPreDir": { return 46; }
                                case "PrevAddr2_StreetPostDir": { return 47; }
                                case "PrevAddr1_StreetPreDir": { return 48; }
                                case "PrevAddr1_StreetPostDir": { return 49; }
                                case "StreetPreDir": { return 50; }
                                case "StreetPostDir": { return 51; }
                                case "BirthState": { return 52; }
                                case "BirthCountry": { return 53; }
                                case "PrimaryLanguage": { return 54; }
                                case "Filler": { return 55; }
                                // -1 cannot be a field number, but passing it on to the other
                                // lookups gives an empty name, offset 0, width 0 and an ignored
                                // write.
                                default: { return -1; }
                        }
                }
                /// <summary>
                /// Zero-based offset of each field in the record, each equal to the previous offset
                /// plus the previous width. For example, field 3 starts at 32, which is 12 plus 20.
                /// Building and parsing walk fields in order and do not read these offsets, so a
                /// width changed in tFieldLength must be carried into these values by hand.
                /// </summary>
                public short tFieldStartPosition(short fieldNumber)
                {
                        switch(fieldNumber)
                        {
                                // These offsets are zero-based, while GetField keeps a one-based
                                // cursor. Field 1 at offset 11 is read by GetField when its cursor
                                // is 12.
                                case 0: { return 0; }
                                case 1: { return 11; }
                                case 2: { return 12; }
                                case 3: { return 32; }
                                case 4: { return 46; }
                                case 5: { return 60; }
                                case 6: { return 80; }
                                case 7: { return 94; }
                                case 8: { return 108; }
                                case 9: { return 128; }
                                case 10: { return 142; }
                                case 11: { return 156; }
                                case 12: { return 170; }
                                case 13: { return 184; }
                                case 14: { return 214; }
                                case 15: { return 228; }
                                case 16: { return 234; }
                                case 17: { return 259; }
                                case 18: { return 263; }
                                case 19: { return 268; }
                                case 20: { return 271; }
                                case 21: { return 296; }
                                case 22: { return 298; }
                                // Birthplace spans offsets 308 to 337 and is followed by the
                                // two-character field 24, then the first previous address at 340.
                                case 23: { return 308; }
                                case 24: { return 338; }
                                case 25: { return 340; }
                                case 26: { return 346; }
                                case 27: { return 371; }
                                case 28: { return 375; }
                                case 29: { return 380; }
                                case 30: { return 383; }
                                case 31: { return 408; }
                                case 32: { return 410; }
                                case 33: { return 416; }
                                case 34: { return 441; }
                                case 35: { return 445; }
                                case 36: { return 450; }
                                case 37: { return 453; }
                                case 38: { return 478; }
                                // Maiden, then the audit fields from 500 to 537: date 8, time 4
                                // and ID 7, twice.
                                case 39: { return 480; }
                                case 40: { return 500; }
                                case 41: { return 508; }
                                case 42: { return 512; }
                                case 43: { return 519; }
                                case 44: { return 527; }
                                case 45: { return 531; }
                                case 46: { return 538; }
                                case 47: { return 540; }
                                case 48: { return 542; }
                                case 49: { return 544; }
                                case 50: { return 546; }
                                case 51: { return 548; }
                                case 52: { return 550; }
                                case 53: { return 552; }
                                case 54: { return 554; }
                                // Filler starts at 557 and with its width of 25 ends at 582, the
                                // value of _fixedRecordLength.
                                case 55: { return 557; }
                                // Unknown numbers give 0, the same as SSN, so an offset of 0 alone
                                // does not show that the number was valid.
                                default: { return 0; }
                        }
                }
                /// <summary>
                /// Width of each field in characters. This switch drives padding when building and
                /// slice sizes when parsing. The property setters repeat the same widths as
                /// literals, so a width change must be made in both places. Unknown numbers give 0.
                /// </summary>
                public short tFieldLength(short fieldNumber)
                {
                        switch(fieldNumber)
                        {
                                // SSN takes 11 characters, so the next field, a single character,
                                // sits at offset 11.
                                case 0: { return 11; }
                                case 1: { return 1; }
                                case 2: { return 20; }
                                case 3: { return 14; }
                                case 4: { return 14; }
                                case 5: { return 20; }
                                case 6: { return 14; }
                                case 7: { return 14; }
                                case 8: { return 20; }
                                case 9: { return 14; }
                                case 10: { return 14; }
                                case 11: { return 14; }
                                case 12: { return 14; }
                                case 13: { return 30; }
                                case 14: { return 14; }
                                case 15: { return 6; }
                                case 16: { return 25; }
                                case 17: { return 4; }
                                case 18: { return 5; }
                                case 19: { return 3; }
                                case 20: { return 25; }
                                case 21: { return 2; }
                                // Zip is 10 wide. A shorter value is padded or trimmed like any
                                // other field.
                                case 22: { return 10; }
                                case 23: { return 30; }
                                case 24: { return 2; }
                                case 25: { return 6; }
                                case 26: { return 25; }
                                case 27: { return 4; }
                                case 28: { return 5; }
                                case 29: { return 3; }
                                case 30: { return 25; }
                                case 31: { return 2; }
                                case 32: { return 6; }
                                case 33: { return 25; }
                                case 34: { return 4; }
                                case 35: { return 5; }
                                case 36: { return 3; }
                                case 37: { return 25; }
                                case 38: { return 2; }
                                case 39: { return 20; }
                                case 40: { return 8; }
                                case 41: { return 4; }
                                case 42: { return 7; }
                                case 43: { return 8; }
                                case 44: { return 4; }
                                case 45: { return 7; }
                                case 46: { return 2; }
                                case 47: { return 2; }
                                case 48: { return 2; }
                                case 49: { return 2; }
                                case 50: { return 2; }
                                case 51: { return 2; }
                                case 52: { return 2; }
                                case 53: { return 2; }
                                case 54: { return 3; }
                                // Filler is 25 wide, closing the record at 582.
                                case 55: { return 25; }
                                default: { return 0; }
                        }
                }
                /// <summary>
                /// Reads a field by number through its property, so the value comes back as it was
                /// stored, padded to width or trimmed depending on AutoTrimFields when it was set.
                /// Unknown numbers give an empty string, which tRecBuffer pads to the width that
                /// tFieldLength gives, 0 for an unknown number.
                /// </summary>
                public string tGetFieldValue(short fieldNumber)
                {
                        switch(fieldNumber)
                        {
                                case 0: { return this.SSN; }
                                case 1: { return this.MaritalStatus; }
                                case 2: { return this.SpouseLastName; }
                                case 3: { return this.SpouseFirstName; }
                                case 4: { return this.SpouseMiddleName; }
                                case 5: { return this.FatherLastName; }
                                case 6: { return this.FatherFirstName; }
                                case 7: { return this.FatherMiddleName; }
                                case 8: { return this.MotherLastName; }
                                case 9: { return this.MotherFirstName; }
                                case 10: { return this.MotherMiddleName; }
                                case 11: { return this.CurrentJob; }
                                case 12: { return this.UsualJob; }
                                case 13: { return this.EmployerOrSchoolName; }
                                case 14: { return this.EmployerTelNum; }
                                case 15: { return this.StreetNum; }
                                case 16: { return this.StreetName; }
                                case 17: { return this.StreetSuf; }
                                case 18: { return this.StreetApt; }
                                case 19: { return this.Jur; }
                                case 20: { return this.City; }
                                case 21: { return this.State; }
                                case 22: { return this.Zip; }
                                case 23: { return this.Birthplace; }
                                case 24: { return this.GangAffiliation; }
                                case 25: { return this.PrevAddr1_StreetNum; }
                                case 26: { return this.PrevAddr1_StreetName; }
                                case 27: { return this.PrevAddr1_StreetSuf; }
                                case 28: { return this.PrevAddr1_StreetApt; }
                                case 29: { return this.PrevAddr1_Jur; }
                                case 30: { return this.PrevAddr1_City; }
                                case 31: { return this.PrevAddr1_State; }
                                case 32: { return this.PrevAddr2_StreetNum; }
                                case 33: { return this.PrevAddr2_StreetName; }
                                case 34: { return this.PrevAddr2_StreetSuf; }
                                case 35: { return this.PrevAddr2_StreetApt; }
                                case 36: { return this.PrevAddr2_Jur; }
                                case 37: { return this.PrevAddr2_City; }
                                case 38: { return this.PrevAddr2_State; }
                                case 39: { return this.Maiden; }
                                case 40: { return this.ModifiedDate; }
                                case 41: { return this.ModifiedTime; }
                                case 42: { return this.ModifiedID; }
                                case 43: { return this.CreatedDate; }
                                case 44: { return this.CreatedTime; }
                                case 45: { return this.CreatedID; }
                                case 46: { return this.PrevAddr2_StreetPreDir; }
                                case 47: { return this.PrevAddr2_StreetPostDir; }
                                case 48: { return this.PrevAddr1_StreetPreDir; }
                                case 49: { return this.PrevAddr1_StreetPostDir; }
                                case 50: { return this.StreetPreDir; }
                                case 51: { return this.StreetPostDir; }
                                case 52: { return this.BirthState; }
                                case 53: { return this.BirthCountry; }
                                case 54: { return this.PrimaryLanguage; }
                                case 55: { return this.Filler; }
                                default: { return string.Empty; }
                        }
                }
                /// <summary>
                /// Writes a field by number through its property, so truncation and padding or
                /// trimming apply just as for a direct assignment. Unknown numbers are ignored
                /// without error. A null value throws from the setter's Length check.
                /// </summary>
                public void tSetFieldValue(short fieldNumber, string fieldValue)
                {
                        switch(fieldNumber)
                        {
                                case 0: { this.SSN = fieldValue; break; }
                                case 1: { this.MaritalStatus = fieldValue; break; }
                                case 2: { this.SpouseLastName = fieldValue; break; }
                                case 3: { this.SpouseFirstName = fieldValue; break; }
                                case 4: { this.SpouseMiddleName = fieldValue; break; }
                                case 5: { this.FatherLastName = fieldValue; break; }
                                case 6: { this.FatherFirstName = fieldValue; break; }
                                case 7: { this.FatherMiddleName = fieldValue; break; }
                                case 8: { this.MotherLastName = fieldValue; break; }
                                case 9: { this.MotherFirstName = fieldValue; break; }
                                case 10: { this.MotherMiddleName = fieldValue; break; }
                                case 11: { this.CurrentJob = fieldValue; break; }
                                case 12: { this.UsualJob = fieldValue; break; }
                                case 13: { this.EmployerOrSchoolName = fieldValue; break; }
                                case 14: { this.EmployerTelNum = fieldValue; break; }
                                case 15: { this.StreetNum = fieldValue; break; }
                                case 16: { this.StreetName = fieldValue; break; }
                                case 17: { this.StreetSuf = fieldValue; break; }
                                case 18: { this.StreetApt = fieldValue; break; }
                                case 19: { this.Jur = fieldValue; break; }
                                case 20: { this.City = fieldValue; break; }
                                case 21: { this.State = fieldValue; break; }
                                case 22: { this.Zip = fieldValue; break; }
                                case 23: { this.Birthplace = fieldValue; break; }
                                case 24: { this.GangAffiliation = fieldValue; break; }
                                case 25: { this.PrevAddr1_StreetNum = fieldValue; break; }
                                case 26: { this.PrevAddr1_StreetName = fieldValue; break; }
                                case 27: { this.PrevAddr1_StreetSuf = fieldValue; break; }
                                case 28: { this.PrevAddr1_StreetApt = fieldValue; break; }
                                case 29: { this.PrevAddr1_Jur = fieldValue; break; }
                                case 30: { this.PrevAddr1_City = fieldValue; break; }
                                case 31: { this.PrevAddr1_State = fieldValue; break; }
                                case 32: { this.PrevAddr2_StreetNum = fieldValue; break; }
                                case 33: { this.PrevAddr2_StreetName = fieldValue; break; }
                                case 34: { this.PrevAddr2_StreetSuf = fieldValue; break; }
                                case 35: { this.PrevAddr2_StreetApt = fieldValue; break; }
                                case 36: { this.PrevAddr2_Jur = fieldValue; break; }
                                case 37: { this.PrevAddr2_City = fieldValue; break; }
                                case 38: { this.PrevAddr2_State = fieldValue; break; }
                                case 39: { this.Maiden = fieldValue; break; }
                                case 40: { this.ModifiedDate = fieldValue; break; }
                                case 41: { this.ModifiedTime = fieldValue; break; }
                                case 42: { this.ModifiedID = fieldValue; break; }
                                case 43: { this.CreatedDate = fieldValue; break; }
                                case 44: { this.CreatedTime = fieldValue; break; }
                                case 45: { this.CreatedID = fieldValue; break; }
                                case 46: { this.PrevAddr2_StreetPreDir = fieldValue; break; }
                                case 47: { this.PrevAddr2_StreetPostDir = fieldValue; break; }
                                case 48: { this.PrevAddr1_StreetPreDir = fieldValue; break; }
                                case 49: { this.PrevAddr1_StreetPostDir = fieldValue; break; }
                                case 50: { this.StreetPreDir = fieldValue; break; }
                                case 51: { this.StreetPostDir = fieldValue; break; }
                                case 52: { this.BirthState = fieldValue; break; }
                                case 53: { this.BirthCountry = fieldValue; break; }
                                case 54: { this.PrimaryLanguage = fieldValue; break; }
                                case 55: { this.Filler = fieldValue; break; }
                                default: { break; }
                        }
                }
                /// <summary>
                /// Empties every field through tSetFieldValue. With AutoTrimFields false each field
                /// becomes spaces of its width, so SSN becomes 11 spaces. With it true each field
                /// becomes an empty string. Either way, tRecBuffer then reads as 582 spaces.
                /// </summary>
                public void tClearRec()
                {
                        for (short i=0; i<=(this.tFieldCount-1); i++) { this.tSetFieldValue(i, string.Empty);}
                }
                /// <summary>
                /// Copies another record by value through its tRecBuffer string rather than field
                /// by field, so the source's text is re-parsed under this instance's AutoTrimFields
                /// mode. A null source, a source whose runtime type name differs, or any exception
                /// while reading the property leaves this record blank, because an empty buffer
                /// parses to empty fields.
                /// </summary>
                public void tClone(object sourceRecObj)
                {
                        try
                        {
                                if (sourceRecObj != null)
                                {
                                        // Only the simple type name is compared, so a same-named
                                        // type in another namespace passes. The PropertyInfo comes
                                        // from this type, and invoking it on an object of another
                                        // type throws, which the catch turns into a blank record.
                                        if (sourceRecObj.GetType().Name == this.GetType().Name)
                                        { this.tRecBuffer = (string) this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null); }
                                        else { this.tRecBuffer = string.Empty; }
                                }
                                else { this.tRecBuffer = string.Empty; }
                        }
                        catch { this.tRecBuffer = string.Empty; }
                }
                /// <summary>
                /// Applies the width rule to values no longer than the field. With AutoTrimFields
                /// on the value is trimmed of leading and trailing whitespace. Otherwise it is
                /// right-padded with spaces to exactly fieldLength. For example, "AB" in a width-5
                /// field becomes "AB   " or "AB".
                /// </summary>
                private string GetAutoTrimmedField(string fieldValue, short fieldLength)
                {
                        // Trim removes leading spaces as well, so " 4B" is stored as "4B", and the
                        // next tRecBuffer read places it at the start of its field.
                        if (this._autoTrimFields) { return fieldValue.Trim(); }
                        else { return fieldValue.PadRight(fieldLength); }
                }
                /// <summary>
                /// Changing the mode re-applies it to the values already held, not only to later
                /// assignments.
                /// </summary>
                public bool AutoTrimFields
                {
                        get { return _autoTrimFields; }
                        // A tRecBuffer read pads every field back to full width. Writing it back
                        // slices the 582 characters and runs each setter under the new flag. For
                        // example, a StreetApt held as "4B   " becomes "4B" when the flag turns
                        // on, and "4B" becomes "4B   " when it turns off. Without this round trip,
                        // earlier values would keep the old form.
                        set { _autoTrimFields = value; var recBufferCurrentValue = this.tRecBuffer; this.tRecBuffer = recBufferCurrentValue; }
                }
                /// <summary>
                /// Read from _fieldCount, which tFieldCount returns as an int while the loops count
                /// with a short.
                /// </summary>
                public int tFieldCount { get { return _fieldCount; } }
                /// <summary>
                /// Passed to GetRecord as the minimum built length.
                /// </summary>
                public short tFixedRecLen { get { return _fixedRecordLength; } }
                /// <summary>
                /// The whole record as one string. Reading builds it from the current field values,
                /// and writing splits a string into all 56 fields in number order.
                /// </summary>
                public string tRecBuffer
                {
                        get
                        {
                                // Resets the shared builder. Without it, each read would append to
                                // the previous record's text.
                                PrepAddToRecord();
                                for (short i=0; i<=this.tFieldCount-1; i++)
                                {
                                        // Fixed fields are right-padded to their width here, so
                                        // "AB" in StreetApt adds "AB   ". AddToRecord then
                                        // receives -1 so it adds no second padding. A field named
                                        // VarPortion would be appended as it stands, with no fixed
                                        // width.
                                        if (tFieldName(i) != "VarPortion")
                                        { AddToRecord(this.tGetFieldValue(i).PadRight(this.tFieldLength(i)), -1); }
                                        else if (tFieldName(i) == "VarPortion")
                                        { AddToRecord(this.tGetFieldValue(i), -1); }
                                }
                                // The stored values are capped at their widths by the setters and
                                // padded here, so the parts add up to 582. GetRecord would pad a
                                // shorter result and would return a longer one unchanged.
                                return GetRecord(this.tFixedRecLen);
                        }
                        set
                        {
                                // Points the splitter at the first character of the incoming
                                // string. Fields are then taken strictly in number order, each
                                // starting where the previous one ended.
                                PrepGetField(value);
                                for (short i=0; i<=this.tFieldCount-1; i++)
                                {
                                        // A fixed field takes the next tFieldLength characters,
                                        // while a VarPortion field would take all that is left. On
                                        // a 100-character string, fields 0 to 6 fill characters 1
                                        // to 94. Field 7 needs characters 95 to 108, so its
                                        // Substring fails, GetField returns empty and marks the
                                        // splitter done, and fields 7 to 55 are set from empty
                                        // strings. The six characters 95 to 100 are dropped.
                                        if (tFieldName(i) != "VarPortion")
                                        { this.tSetFieldValue(i, GetField(tFieldLength(i))); }
                                        else if (tFieldName(i) == "VarPortion")
                                        { this.tSetFieldValue(i, GetField(-1)); }
                                }
                        }
                }
                /// <summary>
                /// Every setter below follows this pattern, here with width 11. A longer value is
                /// cut to its first 11 characters with no trim or pad, even with AutoTrimFields on,
                /// so "ABCDEFGHIJKL" stores "ABCDEFGHIJK". A value of 11 characters or fewer goes
                /// through GetAutoTrimmedField.
                /// </summary>
                public string SSN
                {
                        get { return _sSN; }
                        // A null value throws at value.Length before anything is stored. Since
                        // tSetFieldValue and the tRecBuffer setter call through here, a null
                        // reaching them throws too.
                        set { if (value.Length > 11) { _sSN = value.Substring(0, 11); } else { _sSN = GetAutoTrimmedField(value, 11); }}
                }
                public string MaritalStatus
                {
                        get { return _maritalStatus; }
                        // With width 1, an empty value becomes one space when padding or stays
                        // empty when trimming, and any longer value keeps only its first
                        // character.
                        set { if (value.Length > 1) { _maritalStatus = value.Substring(0, 1); } else { _maritalStatus = GetAutoTrimmedField(value, 1); }}
                }
                public string SpouseLastName
                {
                        get { return _spouseLastName; }
                        // Spouse, father and mother each have a last name of width 20 and first
                        // and middle names of width 14, at offsets 12 to 155.
                        set { if (value.Length > 20) { _spouseLastName = value.Substring(0, 20); } else { _spouseLastName = GetAutoTrimmedField(value, 20); }}
                }
                public string SpouseFirstName
                {
                        get { return _spouseFirstName; }
                        set { if (value.Length > 14) { _spouseFirstName = value.Substring(0, 14); } else { _spouseFirstName = GetAutoTrimmedField(value, 14); }}
                }
                public string SpouseMiddleName
                {
                        get { return _spouseMiddleName; }
                        set { if (value.Length > 14) { _spouseMiddleName = value.Substring(0, 14); } else { _spouseMiddleName = GetAutoTrimmedField(value, 14); }}
                }
                public string FatherLastName
                {
                        get { return _fatherLastName; }
                        set { if (value.Length > 20) { _fatherLastName = value.Substring(0, 20); } else { _fatherLastName = GetAutoTrimmedField(value, 20); }}
                }
                public string FatherFirstName
                {
                        get { return _fatherFirstName; }
                        set { if (value.Length > 14) { _fatherFirstName = value.Substring(0, 14); } else { _fatherFirstName = GetAutoTrimmedField(value, 14); }}
                }
                public string FatherMiddleName
                {
                        get { return _fatherMiddleName; }
                        set { if (value.Length > 14) { _fatherMiddleName = value.Substring(0, 14); } else { _fatherMiddleName = GetAutoTrimmedField(value, 14); }}
                }
                public string MotherLastName
                {
                        get { return _motherLastName; }
                        set { if (value.Length > 20) { _motherLastName = value.Substring(0, 20); } else { _motherLastName = GetAutoTrimmedField(value, 20); }}
                }
                public string MotherFirstName
                {
                        get { return _motherFirstName; }
                        set { if (value.Length > 14) { _motherFirstName = value.Substring(0, 14); } else { _motherFirstName = GetAutoTrimmedField(value, 14); }}
                }
                public string MotherMiddleName
                {
                        get { return _motherMiddleName; }
                        set { if (value.Length > 14) { _motherMiddleName = value.Substring(0, 14); } else { _motherMiddleName = GetAutoTrimmedField(value, 14); }}
                }
                public string CurrentJob
                {
                        get { return _currentJob; }
                        // CurrentJob and UsualJob are both 14 wide. Text beyond that is cut, not
                        // wrapped into another field.
                        set { if (value.Length > 14) { _currentJob = value.Substring(0, 14); } else { _currentJob = GetAutoTrimmedField(value, 14); }}
                }
                public string UsualJob
                {
                        get { return _usualJob; }
                        set { if (value.Length > 14) { _usualJob = value.Substring(0, 14); } else { _usualJob = GetAutoTrimmedField(value, 14); }}
                }
                public string EmployerOrSchoolName
                {
                        get { return _employerOrSchoolName; }
                        // EmployerOrSchoolName and Birthplace are the widest fields at 30.
                        set { if (value.Length > 30) { _employerOrSchoolName = value.Substring(0, 30); } else { _employerOrSchoolName = GetAutoTrimmedField(value, 30); }}
                }
                public string EmployerTelNum
                {
                        get { return _employerTelNum; }
                        // Stored as plain text. Any punctuation counts toward the 14 characters,
                        // so a 15-character value loses its last character.
                        set { if (value.Length > 14) { _employerTelNum = value.Substring(0, 14); } else { _employerTelNum = GetAutoTrimmedField(value, 14); }}
                }
                public string StreetNum
                {
                        get { return _streetNum; }
                        // Street numbers are text of width 6. Digits are not checked, and leading
                        // zeros or spaces are kept unless AutoTrimFields trims them.
                        set { if (value.Length > 6) { _streetNum = value.Substring(0, 6); } else { _streetNum = GetAutoTrimmedField(value, 6); }}
                }
                public string StreetName
                {
                        get { return _streetName; }
                        // StreetName, City and their previous-address counterparts are all 25
                        // wide.
                        set { if (value.Length > 25) { _streetName = value.Substring(0, 25); } else { _streetName = GetAutoTrimmedField(value, 25); }}
                }
                public string StreetSuf
                {
                        get { return _streetSuf; }
                        set { if (value.Length > 4) { _streetSuf = value.Substring(0, 4); } else { _streetSuf = GetAutoTrimmedField(value, 4); }}
                }
                public string StreetApt
                {
                        get { return _streetApt; }
                        set { if (value.Length > 5) { _streetApt = value.Substring(0, 5); } else { _streetApt = GetAutoTrimmedField(value, 5); }}
                }
                public string Jur
                {
                        get { return _jur; }
                        // Jur is 3 wide in all three addresses.
                        set { if (value.Length > 3) { _jur = value.Substring(0, 3); } else { _jur = GetAutoTrimmedField(value, 3); }}
                }
                public string City
                {
                        get { return _city; }
                        set { if (value.Length > 25) { _city = value.Substring(0, 25); } else { _city = GetAutoTrimmedField(value, 25); }}
                }
                public string State
                {
                        get { return _state; }
                        set { if (value.Length > 2) { _state = value.Substring(0, 2); } else { _state = GetAutoTrimmedField(value, 2); }}
                }
                public string Zip
                {
                        get { return _zip; }
                        // Zip is 10 wide and exists only for the current address.
                        set { if (value.Length > 10) { _zip = value.Substring(0, 10); } else { _zip = GetAutoTrimmedField(value, 10); }}
                }
                public string Birthplace
                {
                        get { return _birthplace; }
                        set { if (value.Length > 30) { _birthplace = value.Substring(0, 30); } else { _birthplace = GetAutoTrimmedField(value, 30); }}
                }
                public string GangAffiliation
                {
                        get { return _gangAffiliation; }
                        set { if (value.Length > 2) { _gangAffiliation = value.Substring(0, 2); } else { _gangAffiliation = GetAutoTrimmedField(value, 2); }}
                }
                public string PrevAddr1_StreetNum
                {
                        get { return _prevAddr1_StreetNum; }
                        // The first previous address repeats the widths of the current one (6, 25,
                        // 4, 5, 3, 25, 2) but has no zip, and its direction parts are fields 48
                        // and 49.
                        set { if (value.Length > 6) { _prevAddr1_StreetNum = value.Substring(0, 6); } else { _prevAddr1_StreetNum = GetAutoTrimmedField(value, 6); }}
                }
                public string PrevAddr1_StreetName
                {
                        get { return _prevAddr1_StreetName; }
                        set { if (value.Length > 25) { _prevAddr1_StreetName = value.Substring(0, 25); } else { _prevAddr1_StreetName = GetAutoTrimmedField(value, 25); }}
                }
                public string PrevAddr1_StreetSuf
                {
                        get { return _prevAddr1_StreetSuf; }
                        set { if (value.Length > 4) { _prevAddr1_StreetSuf = value.Substring(0, 4); } else { _prevAddr1_StreetSuf = GetAutoTrimmedField(value, 4); }}
                }
                public string PrevAddr1_StreetApt
                {
                        get { return _prevAddr1_StreetApt; }
                        set { if (value.Length > 5) { _prevAddr1_StreetApt = value.Substring(0, 5); } else { _prevAddr1_StreetApt = GetAutoTrimmedField(value, 5); }}
                }
                public string PrevAddr1_Jur
                {
                        get { return _prevAddr1_Jur; }
                        set { if (value.Length > 3) { _prevAddr1_Jur = value.Substring(0, 3); } else { _prevAddr1_Jur = GetAutoTrimmedField(value, 3); }}
                }
                public string PrevAddr1_City
                {
                        get { return _prevAddr1_City; }
                        set { if (value.Length > 25) { _prevAddr1_City = value.Substring(0, 25); } else { _prevAddr1_City = GetAutoTrimmedField(value, 25); }}
                }
                public string PrevAddr1_State
                {
                        get { return _prevAddr1_State; }
                        set { if (value.Length > 2) { _prevAddr1_State = value.Substring(0, 2); } else { _prevAddr1_State = GetAutoTrimmedField(value, 2); }}
                }
                public string PrevAddr2_StreetNum
                {
                        get { return _prevAddr2_StreetNum; }
                        // The second previous address has the same widths, and its direction parts
                        // are fields 46 and 47.
                        set { if (value.Length > 6) { _prevAddr2_StreetNum = value.Substring(0, 6); } else { _prevAddr2_StreetNum = GetAutoTrimmedField(value, 6); }}
                }
                public string PrevAddr2_StreetName
                {
                        get { return _prevAddr2_StreetName; }
                        set { if (value.Length > 25) { _prevAddr2_StreetName = value.Substring(0, 25); } else { _prevAddr2_StreetName = GetAutoTrimmedField(value, 25); }}
                }
                public string PrevAddr2_StreetSuf
                {
                        get { return _prevAddr2_StreetSuf; }
                        set { if (value.Length > 4) { _prevAddr2_StreetSuf = value.Substring(0, 4); } else { _prevAddr2_StreetSuf = GetAutoTrimmedField(value, 4); }}
                }
                public string PrevAddr2_StreetApt
                {
                        get { return _prevAddr2_StreetApt; }
                        set { if (value.Length > 5) { _prevAddr2_StreetApt = value.Substring(0, 5); } else { _prevAddr2_StreetApt = GetAutoTrimmedField(value, 5); }}
                }
                public string PrevAddr2_Jur
                {
                        get { return _prevAddr2_Jur; }
                        set { if (value.Length > 3) { _prevAddr2_Jur = value.Substring(0, 3); } else { _prevAddr2_Jur = GetAutoTrimmedField(value, 3); }}
                }
                public string PrevAddr2_City
                {
                        get { return _prevAddr2_City; }
                        set { if (value.Length > 25) { _prevAddr2_City = value.Substring(0, 25); } else { _prevAddr2_City = GetAutoTrimmedField(value, 25); }}
                }
                public string PrevAddr2_State
                {
                        get { return _prevAddr2_State; }
                        set { if (value.Length > 2) { _prevAddr2_State = value.Substring(0, 2); } else { _prevAddr2_State = GetAutoTrimmedField(value, 2); }}
                }
                public string Maiden
                {
                        get { return _maiden; }
                        // Maiden is 20 wide, the same as the other last-name fields.
                        set { if (value.Length > 20) { _maiden = value.Substring(0, 20); } else { _maiden = GetAutoTrimmedField(value, 20); }}
                }
                public string ModifiedDate
                {
                        get { return _modifiedDate; }
                        // Dates, times and IDs are kept as text of width 8, 4 and 7. No parsing or
                        // range check is made, so any characters that fit are accepted.
                        set { if (value.Length > 8) { _modifiedDate = value.Substring(0, 8); } else { _modifiedDate = GetAutoTrimmedField(value, 8); }}
                }
                public string ModifiedTime
                {
                        get { return _modifiedTime; }
                        set { if (value.Length > 4) { _modifiedTime = value.Substring(0, 4); } else { _modifiedTime = GetAutoTrimmedField(value, 4); }}
                }
                public string ModifiedID
                {
                        get { return _modifiedID; }
                        set { if (value.Length > 7) { _modifiedID = value.Substring(0, 7); } else { _modifiedID = GetAutoTrimmedField(value, 7); }}
                }
                public string CreatedDate
                {
                        get { return _createdDate; }
                        set { if (value.Length > 8) { _createdDate = value.Substring(0, 8); } else { _createdDate = GetAutoTrimmedField(value, 8); }}
                }
                public string CreatedTime
                {
                        get { return _createdTime; }
                        set { if (value.Length > 4) { _createdTime = value.Substring(0, 4); } else { _createdTime = GetAutoTrimmedField(value, 4); }}
                }
                public string CreatedID
                {
                        get { return _createdID; }
                        set { if (value.Length > 7) { _createdID = value.Substring(0, 7); } else { _createdID = GetAutoTrimmedField(value, 7); }}
                }
                public string PrevAddr2_StreetPreDir
                {
                        get { return _prevAddr2_StreetPreDir; }
                        // All six direction fields are 2 wide, so a longer value keeps only its
                        // first two characters.
                        set { if (value.Length > 2) { _prevAddr2_StreetPreDir = value.Substring(0, 2); } else { _prevAddr2_StreetPreDir = GetAutoTrimmedField(value, 2); }}
                }
                public string PrevAddr2_StreetPostDir
                {
                        get { return _prevAddr2_StreetPostDir; }
                        set { if (value.Length > 2) { _prevAddr2_StreetPostDir = value.Substring(0, 2); } else { _prevAddr2_StreetPostDir = GetAutoTrimmedField(value, 2); }}
                }
                public string PrevAddr1_StreetPreDir
                {
                        get { return _prevAddr1_StreetPreDir; }
                        set { if (value.Length > 2) { _prevAddr1_StreetPreDir = value.Substring(0, 2); } else { _prevAddr1_StreetPreDir = GetAutoTrimmedField(value, 2); }}
                }
                public string PrevAddr1_StreetPostDir
                {
                        get { return _prevAddr1_StreetPostDir; }
                        set { if (value.Length > 2) { _prevAddr1_StreetPostDir = value.Substring(0, 2); } else { _prevAddr1_StreetPostDir = GetAutoTrimmedField(value, 2); }}
                }
                public string StreetPreDir
                {
                        get { return _streetPreDir; }
                        set { if (value.Length > 2) { _streetPreDir = value.Substring(0, 2); } else { _streetPreDir = GetAutoTrimmedField(value, 2); }}
                }
                public string StreetPostDir
                {
                        get { return _streetPostDir; }
                        set { if (value.Length > 2) { _streetPostDir = value.Substring(0, 2); } else { _streetPostDir = GetAutoTrimmedField(value, 2); }}
                }
                public string BirthState
                {
                        get { return _birthState; }
                        // BirthState and BirthCountry are 2 wide each.
                        set { if (value.Length > 2) { _birthState = value.Substring(0, 2); } else { _birthState = GetAutoTrimmedField(value, 2); }}
                }
                public string BirthCountry
                {
                        get { return _birthCountry; }
                        set { if (value.Length > 2) { _birthCountry = value.Substring(0, 2); } else { _birthCountry = GetAutoTrimmedField(value, 2); }}
                }
                public string PrimaryLanguage
                {
                        get { return _primaryLanguage; }
                        // PrimaryLanguage is 3 wide, ending at offset 556 just before Filler.
                        set { if (value.Length > 3) { _primaryLanguage = value.Substring(0, 3); } else { _primaryLanguage = GetAutoTrimmedField(value, 3); }}
                }
                public string Filler
                {
                        get { return _filler; }
                        // Filler can be set like any other field, and its text is written into
                        // offsets 557 to 581 of every built record.
                        set { if (value.Length > 25) { _filler = value.Substring(0, 25); } else { _filler = GetAutoTrimmedField(value, 25); }}
                }
                /// <summary>
                /// Splitter state shared by PrepGetField and GetField: the string being parsed, and
                /// a one-based cursor to the next unread character. A cursor of -1 means no more
                /// fields can be read.
                /// </summary>
                private string _recordToSplit;
                private short _nextStartField;
                /// <summary>
                /// Must run before the first GetField of a parse. It sets the cursor to 1, which
                /// makes GetField start at index 0.
                /// </summary>
                private void PrepGetField(string entireRecord)
                {
                        _recordToSplit = entireRecord; _nextStartField = 1;
                }
                /// <summary>
                /// Returns the next fieldLength characters and moves the cursor past them, while a
                /// length of zero or less returns everything left. Once the cursor is -1, each call
                /// returns an empty string without touching the record, so the later fields of a
                /// short record come back blank rather than shifted.
                /// </summary>
                private string GetField(short fieldLength)
                {
                        // Stays empty when the cursor is already exhausted, so that case falls
                        // through to the return.
                        string fieldToReturn = string.Empty;
                        // A string too short for the slice, or a null record, makes Substring
                        // throw. The catch returns an empty string and stops all later reads, so a
                        // short record does not throw out of the tRecBuffer setter.
                        try
                        {
                                if(_nextStartField > 0)
                                {
                                        if(fieldLength > 0)
                                        {
                                        // The cursor is one-based, hence the minus one. At cursor
                                        // 12 this reads from index 11, field 1's offset in
                                        // tFieldStartPosition.
                                        fieldToReturn = _recordToSplit.Substring(_nextStartField-1, fieldLength);
                                        _nextStartField += fieldLength;
                                        // Stops reading once the cursor passes the last character.
                                        // For a 582-character record, the cursor is 583 after
                                        // Filler and becomes -1. A cursor equal to the length
                                        // still leaves one character to read.
                                        if(_nextStartField > _recordToSplit.Length){_nextStartField = -1;}
                                        }
                                        else
                                        {
                                        // Takes the rest of the string from the cursor, and the
                                        // cursor then ends the parse.
                                        fieldToReturn = _recordToSplit.Substring(_nextStartField-1);
                                        _nextStartField  = -1;
                                        }
                                }
                        }
                        catch{_nextStartField = -1; return string.Empty;}
                        return fieldToReturn;
                }
                /// <summary>
                /// Record text assembled by AddToRecord. PrepAddToRecord must reset it before each
                /// build.
                /// </summary>
                private string _recordToBuild;
                private void PrepAddToRecord()
                {
                        _recordToBuild = string.Empty;
                }
                /// <summary>
                /// Appends one field to the text being built. PadRight never shortens, so a field
                /// longer than a positive fieldLength is appended whole and shifts everything after
                /// it.
                /// </summary>
                private void AddToRecord(string field, short fieldLength)
                {
                        if(fieldLength > 0){_recordToBuild += field.PadRight(fieldLength);}//fieldLength = -1 indicates no padding applied
                        else{_recordToBuild += field;} //if a field length is -1 no padding is applied
                }
                /// <summary>
                /// Returns the built text, padded with spaces up to smallestLength when shorter.
                /// Text at or beyond that length comes back unchanged, so this never truncates. For
                /// example, 570 built characters with 582 gain 12 trailing spaces.
                /// </summary>
                private string GetRecord(short smallestLength)
                {
                        string recordToReturn = string.Empty;
                        // Only shorter text is padded. The Substring after PadRight keeps exactly
                        // smallestLength characters and so cuts nothing.
                        if(_recordToBuild.Length < smallestLength)
                        {
                                if(smallestLength > 0) //fieldLength = -1 indicates no padding applied
                                { recordToReturn = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength); }
                                else{ recordToReturn = _recordToBuild;} //if a field length is -1 no padding is applied
                        }
                        else {recordToReturn = _recordToBuild;}
                        return recordToReturn;
                }
        }
}
