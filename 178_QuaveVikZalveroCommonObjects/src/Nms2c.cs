using System;

namespace QuaveVik.Zalvero.Common.Objects
{
        /// <summary>
        /// Serialization includes the parse and build state (_recordToSplit, _nextStartField,
        /// _recordToBuild) along with the field values and the trim flag.
        /// </summary>
        [Serializable()]
        public class Nms2c : IDisposable, IZalveroCommonObject
        {
                /// <summary>
                /// Both start false, so by default setters pad values to full width and getters
                /// return them padded.
                /// </summary>
                private bool _disposed, _autoTrimFields;
                /// <summary>
                /// Equals the sum of all 56 field widths (Filler ends at 557 + 25 = 582). GetRecord
                /// pads a shorter build up to this length but does not cut a longer one.
                /// </summary>
                private short _fixedRecordLength = 582;
                /// <summary>
                /// Field numbers run 0 to 55. Every switch below has a case for each of these, and
                /// the count drives the loops in tRecBuffer and tClearRec.
                /// </summary>
                private int _fieldCount = 56;
                /// <summary>
                /// Fields start as empty strings, not padded. Until set, getters return "", while
                /// tRecBuffer still writes them out as spaces of full width.
                /// </summary>
                private string _sSN=string.Empty, _maritalStatus=string.Empty, _spouseLastName=string.Empty, _spouseFirstName=string.Empty, _spouseMiddleName=string.Empty, _fatherLastName=string.Empty, _fatherFirstName=string.Empty, _fatherMiddleName=string.Empty, _motherLastName=string.Empty, _motherFirstName=string.Empty, _motherMiddleName=string.Empty, _currentJob=string.Empty, _usualJob=string.Empty, _employerOrSchoolName=string.Empty, _employerTelNum=string.Empty, _streetNum=string.Empty, _streetName=string.Empty, _streetSuf=string.Empty, _streetApt=string.Empty, _jur=string.Empty, _city=string.Empty, _state=string.Empty, _zip=string.Empty, _birthplace=string.Empty, _gangAffiliation=string.Empty, _prevAddr1_StreetNum=string.Empty, _prevAddr1_StreetName=string.Empty, _prevAddr1_StreetSuf=string.Empty, _prevAddr1_StreetApt=string.Empty, _prevAddr1_Jur=string.Empty, _prevAddr1_City=string.Empty, _prevAddr1_State=string.Empty, _prevAddr2_StreetNum=string.Empty, _prevAddr2_StreetName=string.Empty, _prevAddr2_StreetSuf=string.Empty, _prevAddr2_StreetApt=string.Empty, _prevAddr2_Jur=string.Empty, _prevAddr2_City=string.Empty, _prevAddr2_State=string.Empty, _maiden=string.Empty, _modifiedDate=string.Empty, _modifiedTime=string.Empty, _modifiedID=string.Empty, _createdDate=string.Empty, _createdTime=string.Empty, _createdID=string.Empty, _prevAddr2_StreetPreDir=string.Empty, _prevAddr2_StreetPostDir=string.Empty, _prevAddr1_StreetPreDir=string.Empty, _prevAddr1_StreetPostDir=string.Empty, _streetPreDir=string.Empty, _streetPostDir=string.Empty, _birthState=string.Empty, _birthCountry=string.Empty, _primaryLanguage=string.Empty, _filler=string.Empty;

                public Nms2c()
                {
                }

                public void Dispose()
                {
                        // Calls the shared overload first, then suppresses finalization, since the
                        // class declares no finalizer that would need to run.
                        Dispose(true);
                        GC.SuppressFinalize(this);
                }
                /// <summary>
                /// Disposal only sets the flag, and repeated calls do nothing more. No other member
                /// reads the flag, so the object stays usable afterwards.
                /// </summary>
                private void Dispose(bool disposing)
                {
                        if(!this._disposed)
                        {
                        this._disposed=true;
                        }
                }
                public string tFieldName(short fieldNumber)
                {
                        // Numbers outside 0 to 55 return an empty string. tRecBuffer compares
                        // these names with "VarPortion" to choose padding.
                        switch(fieldNumber)
                        {
                                case ( (short) 0 ): { return "SSN"; }
                                case ( (short) 1 ): { return "MaritalStatus"; }
                                case ( (short) 2 ): { return "SpouseLastName"; }
                                case ( (short) 3 ): { return "SpouseFirstName"; }
                                case ( (short) 4 ): { return "SpouseMiddleName"; }
                                case ( (short) 5 ): { return "FatherLastName"; }
                                case ( (short) 6 ): { return "FatherFirstName"; }
                                case ( (short) 7 ): { return "FatherMiddleName"; }
                                case ( (short) 8 ): { return "MotherLastName"; }
                                case ( (short) 9 ): { return "MotherFirstName"; }
                                case ( (short) 10 ): { return "MotherMiddleName"; }
                                case ( (short) 11 ): { return "CurrentJob"; }
                                case ( (short) 12 ): { return "UsualJob"; }
                                case ( (short) 13 ): { return "EmployerOrSchoolName"; }
                                case ( (short) 14 ): { return "EmployerTelNum"; }
                                case ( (short) 15 ): { return "StreetNum"; }
                                case ( (short) 16 ): { return "StreetName"; }
                                case ( (short) 17 ): { return "StreetSuf"; }
                                case ( (short) 18 ): { return "StreetApt"; }
                                case ( (short) 19 ): { return "Jur"; }
                                case ( (short) 20 ): { return "City"; }
                                case ( (short) 21 ): { return "State"; }
                                case ( (short) 22 ): { return "Zip"; }
                                case ( (short) 23 ): { return "Birthplace"; }
                                case ( (short) 24 ): { return "GangAffiliation"; }
                                case ( (short) 25 ): { return "PrevAddr1_StreetNum"; }
                                case ( (short) 26 ): { return "PrevAddr1_StreetName"; }
                                case ( (short) 27 ): { return "PrevAddr1_StreetSuf"; }
                                case ( (short) 28 ): { return "PrevAddr1_StreetApt"; }
                                case ( (short) 29 ): { return "PrevAddr1_Jur"; }
                                case ( (short) 30 ): { return "PrevAddr1_City"; }
                                case ( (short) 31 ): { return "PrevAddr1_State"; }
                                case ( (short) 32 ): { return "PrevAddr2_StreetNum"; }
                                case ( (short) 33 ): { return "PrevAddr2_StreetName"; }
                                case ( (short) 34 ): { return "PrevAddr2_StreetSuf"; }
                                case ( (short) 35 ): { return "PrevAddr2_StreetApt"; }
                                case ( (short) 36 ): { return "PrevAddr2_Jur"; }
                                case ( (short) 37 ): { return "PrevAddr2_City"; }
                                case ( (short) 38 ): { return "PrevAddr2_State"; }
                                case ( (short) 39 ): { return "Maiden"; }
                                case ( (short) 40 ): { return "ModifiedDate"; }
                                case ( (short) 41 ): { return "ModifiedTime"; }
                                case ( (short) 42 ): { return "ModifiedID"; }
                                case ( (short) 43 ): { return "CreatedDate"; }
                                case ( (short) 44 ): { return "CreatedTime"; }
                                case ( (short) 45 ): { return "CreatedID"; }
                                case ( (short) 46 ): { return "PrevAddr2_StreetPreDir"; }
                                case ( (short) 47 ): { return "PrevAddr2_StreetPostDir"; }
                                case ( (short) 48 ): { return "PrevAddr1_StreetPreDir"; }
                                case ( (short) 49 ): { return "PrevAddr1_StreetPostDir"; }
                                case ( (short) 50 ): { return "StreetPreDir"; }
                                case ( (short) 51 ): { return "StreetPostDir"; }
                                case ( (short) 52 ): { return "BirthState"; }
                                case ( (short) 53 ): { return "BirthCountry"; }
                                case ( (short) 54 ): { return "PrimaryLanguage"; }
                                case ( (short) 55 ): { return "Filler"; }
                                default: { return string.Empty; }
                        }
                }
                /// <summary>
                /// Matching is exact and case-sensitive. A null or unknown name falls to default
                /// and returns -1, which no field uses.
                /// </summary>
                public short tFieldByName(string fieldName)
                {
                        switch(fieldName)
                        {
                                case "SSN": { return ( (short) 0 ); }
                                case "MaritalStatus": { return ( (short) 1 ); }
                                case "SpouseLastName": { return ( (short) 2 ); }
                                case "SpouseFirstName": { return ( (short) 3 ); }
                                case "SpouseMiddleName": { return ( (short) 4 ); }
                                case "FatherLastName": { return ( (short) 5 ); }
                                case "FatherFirstName": { return ( (short) 6 ); }
                                case "FatherMiddleName": { return ( (short) 7 ); }
                                case "MotherLastName": { return ( (short) 8 ); }
                                case "MotherFirstName": { return ( (short) 9 ); }
                                case "MotherMiddleName": { return ( (short) 10 ); }
                                case "CurrentJob": { return ( (short) 11 ); }
                                case "UsualJob": { return ( (short) 12 ); }
                                case "EmployerOrSchoolName": { return ( (short) 13 ); }
                                case "EmployerTelNum": { return ( (short) 14 ); }
                                case "StreetNum": { return ( (short) 15 ); }
                                case "StreetName": { return ( (short) 16 ); }
                                case "StreetSuf": { return ( (short) 17 ); }
                                case "StreetApt": { return ( (short) 18 ); }
                                case "Jur": { return ( (short) 19 ); }
                                case "City": { return ( (short) 20 ); }
                                case "State": { return ( (short) 21 ); }
                                case "Zip": { return ( (short) 22 ); }
                                case "Birthplace": { return ( (short) 23 ); }
                                case "GangAffiliation": { return ( (short) 24 ); }
                                case "PrevAddr1_StreetNum": { return ( (short) 25 ); }
                                case "PrevAddr1_StreetName": { return ( (short) 26 ); }
                                case "PrevAddr1_StreetSuf": { return ( (short) 27 ); }
                                case "PrevAddr1_StreetApt": { return ( (short) 28 ); }
                                case "PrevAddr1_Jur": { return ( (short) 29 ); }
                                case "PrevAddr1_City": { return ( (short) 30 ); }
                                case "PrevAddr1_State": { return ( (short) 31 ); }
                                case "PrevAddr2_StreetNum": { return ( (short) 32 ); }
                                case "PrevAddr2_StreetName": { return ( (short) 33 ); }
                                case "PrevAddr2_StreetSuf": { return ( (short) 34 ); }
                                case "PrevAddr2_StreetApt": { return ( (short) 35 ); }
                                case "PrevAddr2_Jur": { return ( (short) 36 ); }
                                case "PrevAddr2_City": { return ( (short) 37 ); }
                                case "PrevAddr2_State": { return ( (short) 38 ); }
                                case "Maiden": { return ( (short) 39 ); }
                                case "ModifiedDate": { return ( (short) 40 ); }
                                case "ModifiedTime": { return ( (short) 41 ); }
                                case "ModifiedID": { return ( (short) 42 ); }
                                case "CreatedDate": { return ( (short) 43 ); }
                                case "CreatedTime": { return ( (short) 44 ); }
                                case "CreatedID": { return ( (short) 45 ); }
                                case "PrevAddr2_StreetPreDir": { return ( (short) 46 ); }
                                case "PrevAddr2_StreetPostDir": { return ( (short) 47 ); }
                                case "PrevAddr1_StreetPreDir": { return ( (short) 48 ); }
                                case "PrevAddr1_StreetPostDir": { return ( (short) 49 ); }
                                case "StreetPreDir": { return ( (short) 50 ); }
                                case "StreetPostDir": { return ( (short) 51 ); }
                                case "BirthState": { return ( (short) 52 ); }
                                case "BirthCountry": { return ( (short) 53 ); }
                                case "PrimaryLanguage": { return ( (short) 54 ); }
                                case "Filler": { return ( (short) 55 ); }
                                default: { return ( (short) -1 ); }
                        }
                }
                /// <summary>
                /// Offsets are zero-based, and each equals the previous start plus the previous
                /// width. MaritalStatus starts at 11 because SSN is 0 + 11, and Filler starts at
                /// 557, ending at 557 + 25 = 582. Parsing does not read this table, so changing a
                /// width means shifting every later start and the total length by hand.
                /// </summary>
                public short tFieldStartPosition(short fieldNumber)
                {
                        switch(fieldNumber)
                        {
                                case ( (short) 0 ): { return ( (short) 0 ); }
                                case ( (short) 1 ): { return ( (short) 11 ); }
                                case ( (short) 2 ): { return ( (short) 12 ); }
                                case ( (short) 3 ): { return ( (short) 32 ); }
                                case ( (short) 4 ): { return ( (short) 46 ); }
                                case ( (short) 5 ): { return ( (short) 60 ); }
                                case ( (short) 6 ): { return ( (short) 80 ); }
                                case ( (short) 7 ): { return ( (short) 94 ); }
                                case ( (short) 8 ): { return ( (short) 108 ); }
                                case ( (short) 9 ): { return ( (short) 128 ); }
                                case ( (short) 10 ): { return ( (short) 142 ); }
                                case ( (short) 11 ): { return ( (short) 156 ); }
                                case ( (short) 12 ): { return ( (short) 170 ); }
                                case ( (short) 13 ): { return ( (short) 184 ); }
                                case ( (short) 14 ): { return ( (short) 214 ); }
                                case ( (short) 15 ): { return ( (short) 228 ); }
                                case ( (short) 16 ): { return ( (short) 234 ); }
                                case ( (short) 17 ): { return ( (short) 259 ); }
                                case ( (short) 18 ): { return ( (short) 263 ); }
                                case ( (short) 19 ): { return ( (short) 268 ); }
                                case ( (short) 20 ): { return ( (short) 271 ); }
                                case ( (short) 21 ): { return ( (short) 296 ); }
                                case ( (short) 22 ): { return ( (short) 298 ); }
                                case ( (short) 23 ): { return ( (short) 308 ); }
                                case ( (short) 24 ): { return ( (short) 338 ); }
                                case ( (short) 25 ): { return ( (short) 340 ); }
                                case ( (short) 26 ): { return ( (short) 346 ); }
                                case ( (short) 27 ): { return ( (short) 371 ); }
                                case ( (short) 28 ): { return ( (short) 375 ); }
                                case ( (short) 29 ): { return ( (short) 380 ); }
                                case ( (short) 30 ): { return ( (short) 383 ); }
                                case ( (short) 31 ): { return ( (short) 408 ); }
                                case ( (short) 32 ): { return ( (short) 410 ); }
                                case ( (short) 33 ): { return ( (short) 416 ); }
                                case ( (short) 34 ): { return ( (short) 441 ); }
                                case ( (short) 35 ): { return ( (short) 445 ); }
                                case ( (short) 36 ): { return ( (short) 450 ); }
                                case ( (short) 37 ): { return ( (short) 453 ); }
                                case ( (short) 38 ): { return ( (short) 478 ); }
                                case ( (short) 39 ): { return ( (short) 480 ); }
                                case ( (short) 40 ): { return ( (short) 500 ); }
                                case ( (short) 41 ): { return ( (short) 508 ); }
                                case ( (short) 42 ): { return ( (short) 512 ); }
                                case ( (short) 43 ): { return ( (short) 519 ); }
                                case ( (short) 44 ): { return ( (short) 527 ); }
                                case ( (short) 45 ): { return ( (short) 531 ); }
                                case ( (short) 46 ): { return ( (short) 538 ); }
                                case ( (short) 47 ): { return ( (short) 540 ); }
                                case ( (short) 48 ): { return ( (short) 542 ); }
                                case ( (short) 49 ): { return ( (short) 544 ); }
                                case ( (short) 50 ): { return ( (short) 546 ); }
                                case ( (short) 51 ): { return ( (short) 548 ); }
                                case ( (short) 52 ): { return ( (short) 550 ); }
                                case ( (short) 53 ): { return ( (short) 552 ); }
                                case ( (short) 54 ): { return ( (short) 554 ); }
                                case ( (short) 55 ): { return ( (short) 557 ); }
                                // An unknown field number returns 0, the same as SSN's start. A
                                // caller must check the number is in range (for example by
                                // tFieldLength returning 0) before trusting it.
                                default: { return ( (short) 0 ); }
                        }
                }
                /// <summary>
                /// Each width must equal the literal cap in the matching property setter, such as
                /// 30 for field 13 and EmployerOrSchoolName. The widths of fields 0 to 55 sum to
                /// 582.
                /// </summary>
                public short tFieldLength(short fieldNumber)
                {
                        switch(fieldNumber)
                        {
                                case ( (short) 0 ): { return ( (short) 11 ); }
                                case ( (short) 1 ): { return ( (short) 1 ); }
                                case ( (short) 2 ): { return ( (short) 20 ); }
                                case ( (short) 3 ): { return ( (short) 14 ); }
                                case ( (short) 4 ): { return ( (short) 14 ); }
                                case ( (short) 5 ): { return ( (short) 20 ); }
                                case ( (short) 6 ): { return ( (short) 14 ); }
                                case ( (short) 7 ): { return ( (short) 14 ); }
                                case ( (short) 8 ): { return ( (short) 20 ); }
                                case ( (short) 9 ): { return ( (short) 14 ); }
                                case ( (short) 10 ): { return ( (short) 14 ); }
                                case ( (short) 11 ): { return ( (short) 14 ); }
                                case ( (short) 12 ): { return ( (short) 14 ); }
                                case ( (short) 13 ): { return ( (short) 30 ); }
                                case ( (short) 14 ): { return ( (short) 14 ); }
                                case ( (short) 15 ): { return ( (short) 6 ); }
                                case ( (short) 16 ): { return ( (short) 25 ); }
                                case ( (short) 17 ): { return ( (short) 4 ); }
                                case ( (short) 18 ): { return ( (short) 5 ); }
                                case ( (short) 19 ): { return ( (short) 3 ); }
                                case ( (short) 20 ): { return ( (short) 25 ); }
                                case ( (short) 21 ): { return ( (short) 2 ); }
                                case ( (short) 22 ): { return ( (short) 10 ); }
                                case ( (short) 23 ): { return ( (short) 30 ); }
                                case ( (short) 24 ): { return ( (short) 2 ); }
                                case ( (short) 25 ): { return ( (short) 6 ); }
                                case ( (short) 26 ): { return ( (short) 25 ); }
                                case ( (short) 27 ): { return ( (short) 4 ); }
                                case ( (short) 28 ): { return ( (short) 5 ); }
                                case ( (short) 29 ): { return ( (short) 3 ); }
                                case ( (short) 30 ): { return ( (short) 25 ); }
                                case ( (short) 31 ): { return ( (short) 2 ); }
                                case ( (short) 32 ): { return ( (short) 6 ); }
                                case ( (short) 33 ): { return ( (short) 25 ); }
                                case ( (short) 34 ): { return ( (short) 4 ); }
                                case ( (short) 35 ): { return ( (short) 5 ); }
                                case ( (short) 36 ): { return ( (short) 3 ); }
                                case ( (short) 37 ): { return ( (short) 25 ); }
                                case ( (short) 38 ): { return ( (short) 2 ); }
                                case ( (short) 39 ): { return ( (short) 20 ); }
                                case ( (short) 40 ): { return ( (short) 8 ); }
                                case ( (short) 41 ): { return ( (short) 4 ); }
                                case ( (short) 42 ): { return ( (short) 7 ); }
                                case ( (short) 43 ): { return ( (short) 8 ); }
                                case ( (short) 44 ): { return ( (short) 4 ); }
                                case ( (short) 45 ): { return ( (short) 7 ); }
                                case ( (short) 46 ): { return ( (short) 2 ); }
                                case ( (short) 47 ): { return ( (short) 2 ); }
                                case ( (short) 48 ): { return ( (short) 2 ); }
                                case ( (short) 49 ): { return ( (short) 2 ); }
                                case ( (short) 50 ): { return ( (short) 2 ); }
                                case ( (short) 51 ): { return ( (short) 2 ); }
                                case ( (short) 52 ): { return ( (short) 2 ); }
                                case ( (short) 53 ): { return ( (short) 2 ); }
                                case ( (short) 54 ): { return ( (short) 3 ); }
                                case ( (short) 55 ): { return ( (short) 25 ); }
                                // An unknown field number has width 0. GetField treats a width of
                                // 0 or less as "rest of the buffer", so an out-of-range number
                                // must never reach the parse loop.
                                default: { return ( (short) 0 ); }
                        }
                }
                /// <summary>
                /// Returns the stored value as the setter left it: padded to width when trimming is
                /// off, possibly shorter when it is on. Unknown numbers give an empty string.
                /// </summary>
                public string tGetFieldValue(short fieldNumber)
                {
                        switch(fieldNumber)
                        {
                                case ( (short) 0 ): { return this.SSN; }
                                case ( (short) 1 ): { return this.MaritalStatus; }
                                case ( (short) 2 ): { return this.SpouseLastName; }
                                case ( (short) 3 ): { return this.SpouseFirstName; }
                                case ( (short) 4 ): { return this.SpouseMiddleName; }
                                case ( (short) 5 ): { return this.FatherLastName; }
                                case ( (short) 6 ): { return this.FatherFirstName; }
                                case ( (short) 7 ): { return this.FatherMiddleName; }
                                case ( (short) 8 ): { return this.MotherLastName; }
                                case ( (short) 9 ): { return this.MotherFirstName; }
                                case ( (short) 10 ): { return this.MotherMiddleName; }
                                case ( (short) 11 ): { return this.CurrentJob; }
                                case ( (short) 12 ): { return this.UsualJob; }
                                case ( (short) 13 ): { return this.EmployerOrSchoolName; }
                                case ( (short) 14 ): { return this.EmployerTelNum; }
                                case ( (short) 15 ): { return this.StreetNum; }
                                case ( (short) 16 ): { return this.StreetName; }
                                case ( (short) 17 ): { return this.StreetSuf; }
                                case ( (short) 18 ): { return this.StreetApt; }
                                case ( (short) 19 ): { return this.Jur; }
                                case ( (short) 20 ): { return this.City; }
                                case ( (short) 21 ): { return this.State; }
                                case ( (short) 22 ): { return this.Zip; }
                                case ( (short) 23 ): { return this.Birthplace; }
                                case ( (short) 24 ): { return this.GangAffiliation; }
                                case ( (short) 25 ): { return this.PrevAddr1_StreetNum; }
                                case ( (short) 26 ): { return this.PrevAddr1_StreetName; }
                                case ( (short) 27 ): { return this.PrevAddr1_StreetSuf; }
                                case ( (short) 28 ): { return this.PrevAddr1_StreetApt; }
                                case ( (short) 29 ): { return this.PrevAddr1_Jur; }
                                case ( (short) 30 ): { return this.PrevAddr1_City; }
                                case ( (short) 31 ): { return this.PrevAddr1_State; }
                                case ( (short) 32 ): { return this.PrevAddr2_StreetNum; }
                                case ( (short) 33 ): { return this.PrevAddr2_StreetName; }
                                case ( (short) 34 ): { return this.PrevAddr2_StreetSuf; }
                                case ( (short) 35 ): { return this.PrevAddr2_StreetApt; }
                                case ( (short) 36 ): { return this.PrevAddr2_Jur; }
                                case ( (short) 37 ): { return this.PrevAddr2_City; }
                                case ( (short) 38 ): { return this.PrevAddr2_State; }
                                case ( (short) 39 ): { return this.Maiden; }
                                case ( (short) 40 ): { return this.ModifiedDate; }
                                case ( (short) 41 ): { return this.ModifiedTime; }
                                case ( (short) 42 ): { return this.ModifiedID; }
                                case ( (short) 43 ): { return this.CreatedDate; }
                                case ( (short) 44 ): { return this.CreatedTime; }
                                case ( (short) 45 ): { return this.CreatedID; }
                                case ( (short) 46 ): { return this.PrevAddr2_StreetPreDir; }
                                case ( (short) 47 ): { return this.PrevAddr2_StreetPostDir; }
                                case ( (short) 48 ): { return this.PrevAddr1_StreetPreDir; }
                                case ( (short) 49 ): { return this.PrevAddr1_StreetPostDir; }
                                case ( (short) 50 ): { return this.StreetPreDir; }
                                case ( (short) 51 ): { return this.StreetPostDir; }
                                case ( (short) 52 ): { return this.BirthState; }
                                case ( (short) 53 ): { return this.BirthCountry; }
                                case ( (short) 54 ): { return this.PrimaryLanguage; }
                                case ( (short) 55 ): { return this.Filler; }
                                default: { return string.Empty; }
                        }
                }
                /// <summary>
                /// Assigns through the property setters, so each value is capped, trimmed or padded
                /// exactly as a direct property set would be. A null value throws, and an unknown
                /// field number is ignored without error.
                /// </summary>
                public void tSetFieldValue(short fieldNumber, string fieldValue)
                {
                        switch(fieldNumber)
                        {
                                case ( (short) 0 ): { this.SSN = fieldValue; break; }
                                case ( (short) 1 ): { this.MaritalStatus = fieldValue; break; }
                                case ( (short) 2 ): { this.SpouseLastName = fieldValue; break; }
                                case ( (short) 3 ): { this.SpouseFirstName = fieldValue; break; }
                                case ( (short) 4 ): { this.SpouseMiddleName = fieldValue; break; }
                                case ( (short) 5 ): { this.FatherLastName = fieldValue; break; }
                                case ( (short) 6 ): { this.FatherFirstName = fieldValue; break; }
                                case ( (short) 7 ): { this.FatherMiddleName = fieldValue; break; }
                                case ( (short) 8 ): { this.MotherLastName = fieldValue; break; }
                                case ( (short) 9 ): { this.MotherFirstName = fieldValue; break; }
                                case ( (short) 10 ): { this.MotherMiddleName = fieldValue; break; }
                                case ( (short) 11 ): { this.CurrentJob = fieldValue; break; }
                                case ( (short) 12 ): { this.UsualJob = fieldValue; break; }
                                case ( (short) 13 ): { this.EmployerOrSchoolName = fieldValue; break; }
                                case ( (short) 14 ): { this.EmployerTelNum = fieldValue; break; }
                                case ( (short) 15 ): { this.StreetNum = fieldValue; break; }
                                case ( (short) 16 ): { this.StreetName = fieldValue; break; }
                                case ( (short) 17 ): { this.StreetSuf = fieldValue; break; }
                                case ( (short) 18 ): { this.StreetApt = fieldValue; break; }
                                case ( (short) 19 ): { this.Jur = fieldValue; break; }
                                case ( (short) 20 ): { this.City = fieldValue; break; }
                                case ( (short) 21 ): { this.State = fieldValue; break; }
                                case ( (short) 22 ): { this.Zip = fieldValue; break; }
                                case ( (short) 23 ): { this.Birthplace = fieldValue; break; }
                                case ( (short) 24 ): { this.GangAffiliation = fieldValue; break; }
                                case ( (short) 25 ): { this.PrevAddr1_StreetNum = fieldValue; break; }
                                case ( (short) 26 ): { this.PrevAddr1_StreetName = fieldValue; break; }
                                case ( (short) 27 ): { this.PrevAddr1_StreetSuf = fieldValue; break; }
                                case ( (short) 28 ): { this.PrevAddr1_StreetApt = fieldValue; break; }
                                case ( (short) 29 ): { this.PrevAddr1_Jur = fieldValue; break; }
                                case ( (short) 30 ): { this.PrevAddr1_City = fieldValue; break; }
                                case ( (short) 31 ): { this.PrevAddr1_State = fieldValue; break; }
                                case ( (short) 32 ): { this.PrevAddr2_StreetNum = fieldValue; break; }
                                case ( (short) 33 ): { this.PrevAddr2_StreetName = fieldValue; break; }
                                case ( (short) 34 ): { this.PrevAddr2_StreetSuf = fieldValue; break; }
                                case ( (short) 35 ): { this.PrevAddr2_StreetApt = fieldValue; break; }
                                case ( (short) 36 ): { this.PrevAddr2_Jur = fieldValue; break; }
                                case ( (short) 37 ): { this.PrevAddr2_City = fieldValue; break; }
                                case ( (short) 38 ): { this.PrevAddr2_State = fieldValue; break; }
                                case ( (short) 39 ): { this.Maiden = fieldValue; break; }
                                case ( (short) 40 ): { this.ModifiedDate = fieldValue; break; }
                                case ( (short) 41 ): { this.ModifiedTime = fieldValue; break; }
                                case ( (short) 42 ): { this.ModifiedID = fieldValue; break; }
                                case ( (short) 43 ): { this.CreatedDate = fieldValue; break; }
                                case ( (short) 44 ): { this.CreatedTime = fieldValue; break; }
                                case ( (short) 45 ): { this.CreatedID = fieldValue; break; }
                                case ( (short) 46 ): { this.PrevAddr2_StreetPreDir = fieldValue; break; }
                                case ( (short) 47 ): { this.PrevAddr2_StreetPostDir = fieldValue; break; }
                                case ( (short) 48 ): { this.PrevAddr1_StreetPreDir = fieldValue; break; }
                                case ( (short) 49 ): { this.PrevAddr1_StreetPostDir = fieldValue; break; }
                                case ( (short) 50 ): { this.StreetPreDir = fieldValue; break; }
                                case ( (short) 51 ): { this.StreetPostDir = fieldValue; break; }
                                case ( (short) 52 ): { this.BirthState = fieldValue; break; }
                                case ( (short) 53 ): { this.BirthCountry = fieldValue; break; }
                                case ( (short) 54 ): { this.PrimaryLanguage = fieldValue; break; }
                                case ( (short) 55 ): { this.Filler = fieldValue; break; }
                                default: { break; }
                        }
                }
                /// <summary>
                /// Each field goes through its setter with an empty value. With trimming off every
                /// field becomes spaces of its width, and with trimming on every field becomes "".
                /// </summary>
                public void tClearRec()
                {
                        // Loops 0 to 55 inclusive, so every field number with a case in
                        // tSetFieldValue is cleared.
                        for (short i=0; i<=(this.tFieldCount-1); i++) { this.tSetFieldValue(i, string.Empty);}
                }
                /// <summary>
                /// Copies by round-tripping the fixed-width text, so the copy gets the source's
                /// field values re-stored under this instance's AutoTrimFields mode. A null source,
                /// a differently named type, or any exception leaves this record cleared.
                /// </summary>
                public void tClone(object sourceRecObj)
                {
                        // Every failure path assigns an empty buffer, which parses to all-empty
                        // fields rather than leaving the previous values.
                        try
                        {
                                if (sourceRecObj != null)
                                {
                                        // Only the short type name is compared. A same-named type
                                        // from another namespace passes this test, but GetValue
                                        // with a source that is not this type throws, and the
                                        // catch clears the record.
                                        if (sourceRecObj.GetType().Name == this.GetType().Name)
                                        { this.tRecBuffer = (string) this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null); }
                                        else { this.tRecBuffer = string.Empty; }
                                }
                                else { this.tRecBuffer = string.Empty; }
                        }
                        catch { this.tRecBuffer = string.Empty; }
                }
                /// <summary>
                /// Only called with values no longer than fieldLength, so PadRight here always
                /// yields exactly fieldLength characters. Trim removes whitespace at both ends, so
                /// with trimming on a stored value can be shorter than its width, down to empty.
                /// </summary>
                private string GetAutoTrimmedField(string fieldValue, short fieldLength)
                {
                        if (this._autoTrimFields) { return fieldValue.Trim(); }
                        else { return fieldValue.PadRight(fieldLength); }
                }
                /// <summary>
                /// Switching this mode changes how every stored value looks, not only values set
                /// afterwards, because the setter re-applies the buffer.
                /// </summary>
                public bool AutoTrimFields
                {
                        get { return _autoTrimFields; }
                        // Assigning the buffer back to itself re-stores every field under the new
                        // mode. The getter pads all values to full width, and the setter then
                        // passes each through the property setters, which trim or pad. The flag
                        // must be set before this round trip or the old mode would be applied
                        // again.
                        set { _autoTrimFields = value; var recBufferCurrentValue = this.tRecBuffer; this.tRecBuffer = recBufferCurrentValue; }
                }
                public int tFieldCount { get { return _fieldCount; } }
                public short tFixedRecLen { get { return _fixedRecordLength; } }
                /// <summary>
                /// Reading always yields the full fixed-width text built from the current field
                /// values. Assigning splits the given text into the 56 fields by width. Both
                /// directions run through the same widths, so a read followed by an assign
                /// reproduces the field values under the current trim mode.
                /// </summary>
                public string tRecBuffer
                {
                        get
                        {
                                // _recordToBuild is an instance field shared between reads, so it
                                // must be emptied first. Otherwise each read would append another
                                // 582 characters to the last result, and GetRecord only pads,
                                // never cuts.
                                PrepAddToRecord();
                                for (short i=0; i<=this.tFieldCount-1; i++)
                                {
                                        // No field named here is "VarPortion", so every field
                                        // takes this branch. Each value is padded to its width so
                                        // the next field lands on its fixed offset. A trimmed "12"
                                        // in StreetNum goes out as "12    ".
                                        if (tFieldName(i) != "VarPortion")
                                        { AddToRecord(this.tGetFieldValue(i).PadRight(this.tFieldLength(i)), (short) -1); }
                                        else if (tFieldName(i) == "VarPortion")
                                        { AddToRecord(this.tGetFieldValue(i), (short) -1); }
                                }
                                // The built text is normally exactly 582 characters already, since
                                // each value is capped by its setter and then padded to its width.
                                return GetRecord(this.tFixedRecLen);
                        }
                        set
                        {
                                // The read cursor must be reset before the loop. Without it the
                                // parse would continue from wherever a previous assignment left
                                // off, and could start already exhausted at -1.
                                PrepGetField(value);
                                // Fields are read strictly in number order, each taking the next
                                // tFieldLength(i) characters. The layout therefore comes from this
                                // order plus the widths, not from tFieldStartPosition.
                                for (short i=0; i<=this.tFieldCount-1; i++)
                                {
                                        if (tFieldName(i) != "VarPortion")
                                        { this.tSetFieldValue(i, GetField((short) tFieldLength(i))); }
                                        else if (tFieldName(i) == "VarPortion")
                                        { this.tSetFieldValue(i, GetField((short) -1)); }
                                }
                        }
                }
                public string SSN
                {
                        get { return _sSN; }
                        // A value longer than the width is cut to the width and stored as cut. It
                        // is neither trimmed nor padded, even with AutoTrimFields on. A value
                        // within the width is trimmed or padded, for example "123-45-678" (10
                        // chars) becomes "123-45-678 " when trimming is off. A null value throws
                        // on value.Length.
                        set { if (value.Length > 11) { _sSN = value.Substring(0, 11); } else { _sSN = GetAutoTrimmedField(value, (short) 11); }}
                }
                public string MaritalStatus
                {
                        get { return _maritalStatus; }
                        set { if (value.Length > 1) { _maritalStatus = value.Substring(0, 1); } else { _maritalStatus = GetAutoTrimmedField(value, (short) 1); }}
                }
                public string SpouseLastName
                {
                        get { return _spouseLastName; }
                        set { if (value.Length > 20) { _spouseLastName = value.Substring(0, 20); } else { _spouseLastName = GetAutoTrimmedField(value, (short) 20); }}
                }
                public string SpouseFirstName
                {
                        get { return _spouseFirstName; }
                        set { if (value.Length > 14) { _spouseFirstName = value.Substring(0, 14); } else { _spouseFirstName = GetAutoTrimmedField(value, (short) 14); }}
                }
                public string SpouseMiddleName
                {
                        get { return _spouseMiddleName; }
                        set { if (value.Length > 14) { _spouseMiddleName = value.Substring(0, 14); } else { _spouseMiddleName = GetAutoTrimmedField(value, (short) 14); }}
                }
                public string FatherLastName
                {
                        get { return _fatherLastName; }
                        set { if (value.Length > 20) { _fatherLastName = value.Substring(0, 20); } else { _fatherLastName = GetAutoTrimmedField(value, (short) 20); }}
                }
                public string FatherFirstName
                {
                        get { return _fatherFirstName; }
                        set { if (value.Length > 14) { _fatherFirstName = value.Substring(0, 14); } else { _fatherFirstName = GetAutoTrimmedField(value, (short) 14); }}
                }
                public string FatherMiddleName
                {
                        get { return _fatherMiddleName; }
                        set { if (value.Length > 14) { _fatherMiddleName = value.Substring(0, 14); } else { _fatherMiddleName = GetAutoTrimmedField(value, (short) 14); }}
                }
                public string MotherLastName
                {
                        get { return _motherLastName; }
                        set { if (value.Length > 20) { _motherLastName = value.Substring(0, 20); } else { _motherLastName = GetAutoTrimmedField(value, (short) 20); }}
                }
                public string MotherFirstName
                {
                        get { return _motherFirstName; }
                        set { if (value.Length > 14) { _motherFirstName = value.Substring(0, 14); } else { _motherFirstName = GetAutoTrimmedField(value, (short) 14); }}
                }
                public string MotherMiddleName
                {
                        get { return _motherMiddleName; }
                        set { if (value.Length > 14) { _motherMiddleName = value.Substring(0, 14); } else { _motherMiddleName = GetAutoTrimmedField(value, (short) 14); }}
                }
                public string CurrentJob
                {
                        get { return _currentJob; }
                        set { if (value.Length > 14) { _currentJob = value.Substring(0, 14); } else { _currentJob = GetAutoTrimmedField(value, (short) 14); }}
                }
                public string UsualJob
                {
                        get { return _usualJob; }
                        set { if (value.Length > 14) { _usualJob = value.Substring(0, 14); } else { _usualJob = GetAutoTrimmedField(value, (short) 14); }}
                }
                public string EmployerOrSchoolName
                {
                        get { return _employerOrSchoolName; }
                        set { if (value.Length > 30) { _employerOrSchoolName = value.Substring(0, 30); } else { _employerOrSchoolName = GetAutoTrimmedField(value, (short) 30); }}
                }
                public string EmployerTelNum
                {
                        get { return _employerTelNum; }
                        set { if (value.Length > 14) { _employerTelNum = value.Substring(0, 14); } else { _employerTelNum = GetAutoTrimmedField(value, (short) 14); }}
                }
                public string StreetNum
                {
                        get { return _streetNum; }
                        set { if (value.Length > 6) { _streetNum = value.Substring(0, 6); } else { _streetNum = GetAutoTrimmedField(value, (short) 6); }}
                }
                public string StreetName
                {
                        get { return _streetName; }
                        set { if (value.Length > 25) { _streetName = value.Substring(0, 25); } else { _streetName = GetAutoTrimmedField(value, (short) 25); }}
                }
                public string StreetSuf
                {
                        get { return _streetSuf; }
                        set { if (value.Length > 4) { _streetSuf = value.Substring(0, 4); } else { _streetSuf = GetAutoTrimmedField(value, (short) 4); }}
                }
                public string StreetApt
                {
                        get { return _streetApt; }
                        set { if (value.Length > 5) { _streetApt = value.Substring(0, 5); } else { _streetApt = GetAutoTrimmedField(value, (short) 5); }}
                }
                public string Jur
                {
                        get { return _jur; }
                        set { if (value.Length > 3) { _jur = value.Substring(0, 3); } else { _jur = GetAutoTrimmedField(value, (short) 3); }}
                }
                public string City
                {
                        get { return _city; }
                        set { if (value.Length > 25) { _city = value.Substring(0, 25); } else { _city = GetAutoTrimmedField(value, (short) 25); }}
                }
                public string State
                {
                        get { return _state; }
                        set { if (value.Length > 2) { _state = value.Substring(0, 2); } else { _state = GetAutoTrimmedField(value, (short) 2); }}
                }
                public string Zip
                {
                        get { return _zip; }
                        // Ten characters, matching tFieldLength(22). A value of exactly ten
                        // characters is kept whole, trimmed only when AutoTrimFields is on.
                        set { if (value.Length > 10) { _zip = value.Substring(0, 10); } else { _zip = GetAutoTrimmedField(value, (short) 10); }}
                }
                public string Birthplace
                {
                        get { return _birthplace; }
                        set { if (value.Length > 30) { _birthplace = value.Substring(0, 30); } else { _birthplace = GetAutoTrimmedField(value, (short) 30); }}
                }
                public string GangAffiliation
                {
                        get { return _gangAffiliation; }
                        set { if (value.Length > 2) { _gangAffiliation = value.Substring(0, 2); } else { _gangAffiliation = GetAutoTrimmedField(value, (short) 2); }}
                }
                public string PrevAddr1_StreetNum
                {
                        get { return _prevAddr1_StreetNum; }
                        set { if (value.Length > 6) { _prevAddr1_StreetNum = value.Substring(0, 6); } else { _prevAddr1_StreetNum = GetAutoTrimmedField(value, (short) 6); }}
                }
                public string PrevAddr1_StreetName
                {
                        get { return _prevAddr1_StreetName; }
                        set { if (value.Length > 25) { _prevAddr1_StreetName = value.Substring(0, 25); } else { _prevAddr1_StreetName = GetAutoTrimmedField(value, (short) 25); }}
                }
                public string PrevAddr1_StreetSuf
                {
                        get { return _prevAddr1_StreetSuf; }
                        set { if (value.Length > 4) { _prevAddr1_StreetSuf = value.Substring(0, 4); } else { _prevAddr1_StreetSuf = GetAutoTrimmedField(value, (short) 4); }}
                }
                public string PrevAddr1_StreetApt
                {
                        get { return _prevAddr1_StreetApt; }
                        set { if (value.Length > 5) { _prevAddr1_StreetApt = value.Substring(0, 5); } else { _prevAddr1_StreetApt = GetAutoTrimmedField(value, (short) 5); }}
                }
                public string PrevAddr1_Jur
                {
                        get { return _prevAddr1_Jur; }
                        set { if (value.Length > 3) { _prevAddr1_Jur = value.Substring(0, 3); } else { _prevAddr1_Jur = GetAutoTrimmedField(value, (short) 3); }}
                }
                public string PrevAddr1_City
                {
                        get { return _prevAddr1_City; }
                        set { if (value.Length > 25) { _prevAddr1_City = value.Substring(0, 25); } else { _prevAddr1_City = GetAutoTrimmedField(value, (short) 25); }}
                }
                public string PrevAddr1_State
                {
                        get { return _prevAddr1_State; }
                        set { if (value.Length > 2) { _prevAddr1_State = value.Substring(0, 2); } else { _prevAddr1_State = GetAutoTrimmedField(value, (short) 2); }}
                }
                public string PrevAddr2_StreetNum
                {
                        get { return _prevAddr2_StreetNum; }
                        set { if (value.Length > 6) { _prevAddr2_StreetNum = value.Substring(0, 6); } else { _prevAddr2_StreetNum = GetAutoTrimmedField(value, (short) 6); }}
                }
                public string PrevAddr2_StreetName
                {
                        get { return _prevAddr2_StreetName; }
                        set { if (value.Length > 25) { _prevAddr2_StreetName = value.Substring(0, 25); } else { _prevAddr2_StreetName = GetAutoTrimmedField(value, (short) 25); }}
                }
                public string PrevAddr2_StreetSuf
                {
                        get { return _prevAddr2_StreetSuf; }
                        set { if (value.Length > 4) { _prevAddr2_StreetSuf = value.Substring(0, 4); } else { _prevAddr2_StreetSuf = GetAutoTrimmedField(value, (short) 4); }}
                }
                public string PrevAddr2_StreetApt
                {
                        get { return _prevAddr2_StreetApt; }
                        set { if (value.Length > 5) { _prevAddr2_StreetApt = value.Substring(0, 5); } else { _prevAddr2_StreetApt = GetAutoTrimmedField(value, (short) 5); }}
                }
                public string PrevAddr2_Jur
                {
                        get { return _prevAddr2_Jur; }
                        set { if (value.Length > 3) { _prevAddr2_Jur = value.Substring(0, 3); } else { _prevAddr2_Jur = GetAutoTrimmedField(value, (short) 3); }}
                }
                public string PrevAddr2_City
                {
                        get { return _prevAddr2_City; }
                        set { if (value.Length > 25) { _prevAddr2_City = value.Substring(0, 25); } else { _prevAddr2_City = GetAutoTrimmedField(value, (short) 25); }}
                }
                public string PrevAddr2_State
                {
                        get { return _prevAddr2_State; }
                        set { if (value.Length > 2) { _prevAddr2_State = value.Substring(0, 2); } else { _prevAddr2_State = GetAutoTrimmedField(value, (short) 2); }}
                }
                public string Maiden
                {
                        get { return _maiden; }
                        set { if (value.Length > 20) { _maiden = value.Substring(0, 20); } else { _maiden = GetAutoTrimmedField(value, (short) 20); }}
                }
                public string ModifiedDate
                {
                        get { return _modifiedDate; }
                        set { if (value.Length > 8) { _modifiedDate = value.Substring(0, 8); } else { _modifiedDate = GetAutoTrimmedField(value, (short) 8); }}
                }
                public string ModifiedTime
                {
                        get { return _modifiedTime; }
                        set { if (value.Length > 4) { _modifiedTime = value.Substring(0, 4); } else { _modifiedTime = GetAutoTrimmedField(value, (short) 4); }}
                }
                public string ModifiedID
                {
                        get { return _modifiedID; }
                        set { if (value.Length > 7) { _modifiedID = value.Substring(0, 7); } else { _modifiedID = GetAutoTrimmedField(value, (short) 7); }}
                }
                public string CreatedDate
                {
                        get { return _createdDate; }
                        set { if (value.Length > 8) { _createdDate = value.Substring(0, 8); } else { _createdDate = GetAutoTrimmedField(value, (short) 8); }}
                }
                public string CreatedTime
                {
                        get { return _createdTime; }
                        set { if (value.Length > 4) { _createdTime = value.Substring(0, 4); } else { _createdTime = GetAutoTrimmedField(value, (short) 4); }}
                }
                public string CreatedID
                {
                        get { return _createdID; }
                        set { if (value.Length > 7) { _createdID = value.Substring(0, 7); } else { _createdID = GetAutoTrimmedField(value, (short) 7); }}
                }
                public string PrevAddr2_StreetPreDir
                {
                        get { return _prevAddr2_StreetPreDir; }
                        set { if (value.Length > 2) { _prevAddr2_StreetPreDir = value.Substring(0, 2); } else { _prevAddr2_StreetPreDir = GetAutoTrimmedField(value, (short) 2); }}
                }
                public string PrevAddr2_StreetPostDir
                {
                        get { return _prevAddr2_StreetPostDir; }
                        set { if (value.Length > 2) { _prevAddr2_StreetPostDir = value.Substring(0, 2); } else { _prevAddr2_StreetPostDir = GetAutoTrimmedField(value, (short) 2); }}
                }
                public string PrevAddr1_StreetPreDir
                {
                        get { return _prevAddr1_StreetPreDir; }
                        set { if (value.Length > 2) { _prevAddr1_StreetPreDir = value.Substring(0, 2); } else { _prevAddr1_StreetPreDir = GetAutoTrimmedField(value, (short) 2); }}
                }
                public string PrevAddr1_StreetPostDir
                {
                        get { return _prevAddr1_StreetPostDir; }
                        set { if (value.Length > 2) { _prevAddr1_StreetPostDir = value.Substring(0, 2); } else { _prevAddr1_StreetPostDir = GetAutoTrimmedField(value, (short) 2); }}
                }
                public string StreetPreDir
                {
                        get { return _streetPreDir; }
                        set { if (value.Length > 2) { _streetPreDir = value.Substring(0, 2); } else { _streetPreDir = GetAutoTrimmedField(value, (short) 2); }}
                }
                public string StreetPostDir
                {
                        get { return _streetPostDir; }
                        set { if (value.Length > 2) { _streetPostDir = value.Substring(0, 2); } else { _streetPostDir = GetAutoTrimmedField(value, (short) 2); }}
                }
                public string BirthState
                {
                        get { return _birthState; }
                        set { if (value.Length > 2) { _birthState = value.Substring(0, 2); } else { _birthState = GetAutoTrimmedField(value, (short) 2); }}
                }
                public string BirthCountry
                {
                        get { return _birthCountry; }
                        set { if (value.Length > 2) { _birthCountry = value.Substring(0, 2); } else { _birthCountry = GetAutoTrimmedField(value, (short) 2); }}
                }
                public string PrimaryLanguage
                {
                        get { return _primaryLanguage; }
                        // A three-character field, the only width-3 field outside the Jur fields.
                        // Its cap must match tFieldLength(54).
                        set { if (value.Length > 3) { _primaryLanguage = value.Substring(0, 3); } else { _primaryLanguage = GetAutoTrimmedField(value, (short) 3); }}
                }
                public string Filler
                {
                        get { return _filler; }
                        // Filler is stored and round-tripped like any other field, so its 25
                        // characters come back on the next read rather than being blanked.
                        set { if (value.Length > 25) { _filler = value.Substring(0, 25); } else { _filler = GetAutoTrimmedField(value, (short) 25); }}
                }
                private string _recordToSplit;
                private short _nextStartField;
                /// <summary>
                /// The cursor is one-based. A value of 0 or less means nothing more can be read.
                /// </summary>
                private void PrepGetField(string entireRecord)
                {
                        // Starting at 1 means the first read takes characters from index 0.
                        _recordToSplit = entireRecord; _nextStartField = 1;
                }
                /// <summary>
                /// Returns the next fieldLength characters from the buffer set by PrepGetField and
                /// advances past them. It never returns null: on any failure it returns an empty
                /// string.
                /// </summary>
                private string GetField(short fieldLength)
                {
                        string fieldToReturn = string.Empty;
                        try
                        {
                                // A cursor of -1 means an earlier read hit the end or failed, so
                                // this and every later field return empty.
                                if(_nextStartField > 0)
                                {
                                        // A width of 0 or less takes the whole remainder of the
                                        // buffer and ends the parse.
                                        if(fieldLength > 0)
                                        {
                                        // Substring throws when fewer than fieldLength characters
                                        // remain. The catch below then returns empty and drops the
                                        // partial text. For example, a 100-character buffer fills
                                        // fields 0 to 6 (ending at 94), and fields 7 onward
                                        // (FatherMiddleName starts at 94, width 14, needing 108)
                                        // all come back empty.
                                        fieldToReturn = _recordToSplit.Substring(_nextStartField-1, fieldLength);
                                        _nextStartField += fieldLength;
                                        // Once the cursor passes the end, it is marked -1 so every
                                        // later field returns empty without raising again. A
                                        // 582-character buffer leaves the cursor at 583 after
                                        // Filler and ends here.
                                        if(_nextStartField > _recordToSplit.Length){_nextStartField = -1;}
                                        }
                                        else
                                        {
                                        // Reads to the end of the buffer, so this must be the last
                                        // field requested.
                                        fieldToReturn = _recordToSplit.Substring(_nextStartField-1);
                                        _nextStartField  = -1;
                                        }
                                }
                        }
                        catch{_nextStartField = -1; return string.Empty;}
                        return fieldToReturn;
                }
                private string _recordToBuild;
                /// <summary>
                /// Must run before a series of AddToRecord calls, because the build text persists
                /// on the instance between reads.
                /// </summary>
                private void PrepAddToRecord()
                {
                        _recordToBuild = string.Empty;
                }
                private void AddToRecord(string field, short fieldLength)
                {
                        // PadRight never shortens, so a field longer than fieldLength widens the
                        // record and shifts everything after it.
                        if(fieldLength > 0){_recordToBuild += field.PadRight(fieldLength);}//fieldLength = -1 indicates no padding applied
                        else{_recordToBuild += field;} //if a field length is -1 no padding is applied
                }
                /// <summary>
                /// Pads a short record to smallestLength. A record already at least that long is
                /// returned as built, not truncated.
                /// </summary>
                private string GetRecord(short smallestLength)
                {
                        string recordToReturn = string.Empty;
                        // When the build reaches or exceeds smallestLength, it is returned
                        // unchanged.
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
