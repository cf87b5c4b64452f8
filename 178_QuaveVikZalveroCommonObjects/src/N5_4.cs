/*
 * Holds one fixed-width text record of 53 fields and converts it to and from a single string: 52
 * fixed-width fields fill the first 481 characters, and a variable-length tail follows them. Each
 * fixed field is a string property whose setter cuts input to the field's width and then either
 * pads it with spaces or, when AutoTrimFields is set, trims it. The tRecBuffer getter walks the
 * field indexes in order, padding each fixed field and appending the tail. Its setter slices an
 * incoming string with a 1-based cursor and feeds each slice back through tSetFieldValue. The
 * index-based lookups (name, index by name, width, start offset, get and set value) describe the
 * same layout and must agree with each other and with the setters' width checks; tClone and
 * tClearRec reuse the string form or the setters.
 */
namespace QuaveVik.Zalvero.Common.Objects
{
    using System;

    /// <summary>
    /// Marked serializable, so the scratch buffers and the read cursor used by tRecBuffer are
    /// serialized along with the field values.
    /// </summary>
    [Serializable]
    public class N5_4 : IDisposable, IZalveroCommonObject
    {
        /// <summary>
        /// Set by Dispose(bool) so its body runs once; the class holds no other disposable state.
        /// </summary>
        private bool _disposed;
        /// <summary>
        /// Number of field indexes, 0x35 = 53, numbered 0 through 52. tRecBuffer loops from 0 to
        /// tFieldCount - 1, so a field added to the switch tables is only built and parsed once
        /// this count grows too.
        /// </summary>
        private int _fieldCount = 0x35;
        /// <summary>
        /// Width of the fixed part of the record, 0x1e1 = 481 characters. It equals the sum of the
        /// widths of fields 0 to 51 and is also the start offset of VarPortion; GetRecord pads a
        /// built record to at least this length.
        /// </summary>
        private short _fixedRecordLength = 0x1e1;
        /// <summary>
        /// Scratch buffer the tRecBuffer getter appends to; PrepAddToRecord resets it before each
        /// build.
        /// </summary>
        private string _recordToBuild;
        /// <summary>
        /// String being split by the tRecBuffer setter; GetField reads slices from it at
        /// _nextStartField.
        /// </summary>
        private string _recordToSplit;
        /// <summary>
        /// Field values start as unpadded empty strings rather than blanks of their width, but the
        /// tRecBuffer getter pads them when building, so a fresh instance still yields a
        /// 481-character record.
        /// </summary>
        private string _activity = string.Empty;
        private string _age = string.Empty;
        private string _affiliation = string.Empty;
        /// <summary>
        /// False by default, so setters right-pad values to their width unless AutoTrimFields is
        /// turned on.
        /// </summary>
        private bool _autoTrimFields;
        private string _busPhone = string.Empty;
        private string _cause = string.Empty;
        private string _city = string.Empty;
        private string _createdDate = string.Empty;
        private string _createdID = string.Empty;
        private string _createdTime = string.Empty;
        private string _dOB = string.Empty;
        private string _deptFDID = string.Empty;
        private string _deptState = string.Empty;
        private string _disposition = string.Empty;
        private string _ethnicity = string.Empty;
        private string _exposure = string.Empty;
        private string _factor1 = string.Empty;
        private string _factor2 = string.Empty;
        private string _factor3 = string.Empty;
        private string _filler = string.Empty;
        private string _firstName = string.Empty;
        private string _generalLoc = string.Empty;
        private string _homePhone = string.Empty;
        private string _incidentLoc = string.Empty;
        private string _incidentNum = string.Empty;
        private string _injuryDate = string.Empty;
        private string _injuryTime = string.Empty;
        private string _jur = string.Empty;
        private string _lastName = string.Empty;
        private string _middleName = string.Empty;
        /// <summary>
        /// 1-based position in _recordToSplit of the next character GetField reads. PrepGetField
        /// sets it to 1, and GetField sets it to -1 once the string is used up or a read fails;
        /// from then on every read returns an empty string. Its initial 0, before any parse, is
        /// treated the same way.
        /// </summary>
        private short _nextStartField;
        private string _namePre = string.Empty;
        private string _nameSuf = string.Empty;
        private string _modifiedDate = string.Empty;
        private string _modifiedID = string.Empty;
        private string _modifiedTime = string.Empty;
        private string _priBody = string.Empty;
        private string _priSymptom = string.Empty;
        private string _race = string.Empty;
        private string _seqDate = string.Empty;
        private string _seqTime = string.Empty;
        private string _severity = string.Empty;
        private string _sex = string.Empty;
        private string _specificLoc = string.Empty;
        private string _state = string.Empty;
        private string _storyAtInjury = string.Empty;
        private string _storyAtStart = string.Empty;
        private string _streetApt = string.Empty;
        private string _streetName = string.Empty;
        private string _streetNum = string.Empty;
        private string _streetPostDir = string.Empty;
        private string _streetPreDir = string.Empty;
        private string _streetSuf = string.Empty;
        /// <summary>
        /// Variable-length tail stored after offset 481; its setter keeps values exactly as given.
        /// </summary>
        private string _varPortion = string.Empty;
        private string _zip = string.Empty;

        public N5_4()
        {
        }

        /// <summary>
        /// Chooses how setters normalize values that fit their width: true trims white space from
        /// both ends, false right-pads with spaces to the full width. Changing it re-normalizes
        /// fields already stored.
        /// </summary>
        public bool AutoTrimFields
        {
            get
            {
                return this._autoTrimFields;
            }
            set
            {
                this._autoTrimFields = value;
                // Round-trips the record through its string form so every field passes through its
                // setter again under the new mode. The flag is assigned first so the re-parse sees
                // it. For example, turning trimming on makes a stored DeptState of "A " into "A",
                // and turning it off pads it back to "A ". VarPortion is sliced off as the rest of
                // the string and keeps its text.
                this.tRecBuffer = this.tRecBuffer;
            }
        }

        /// <summary>
        /// Field 0, two characters at offsets 0 to 1. Like each fixed-width property below, the
        /// setter cuts longer input to the width and passes shorter input to GetAutoTrimmedField; a
        /// null value throws a NullReferenceException at value.Length.
        /// </summary>
        public string DeptState
        {
            get
            {
                return this._deptState;
            }
            set
            {
                // Over-long input is cut, not trimmed, even when AutoTrimFields is on: " ABC"
                // becomes " A", keeping its leading space.
                if (value.Length > 2)
                {
                    this._deptState = value.Substring(0, 2);
                }
                else
                {
                    // Input that fits is trimmed or right-padded to 2 characters depending on
                    // AutoTrimFields: "A" becomes "A " with trimming off and stays "A" with it on.
                    this._deptState = this.GetAutoTrimmedField(value, 2);
                }
            }
        }

        /// <summary>
        /// Field 1, five characters at offsets 2 to 6, directly after DeptState; same
        /// truncate-then-normalize setter with width 5.
        /// </summary>
        public string DeptFDID
        {
            get
            {
                return this._deptFDID;
            }
            set
            {
                if (value.Length > 5)
                {
                    this._deptFDID = value.Substring(0, 5);
                }
                else
                {
                    this._deptFDID = this.GetAutoTrimmedField(value, 5);
                }
            }
        }

        /// <summary>
        /// Field 2, 20 characters at offsets 7 to 26; a 25-character value keeps only its first 20
        /// characters.
        /// </summary>
        public string IncidentNum
        {
            get
            {
                return this._incidentNum;
            }
            set
            {
                if (value.Length > 20)
                {
                    this._incidentNum = value.Substring(0, 20);
                }
                else
                {
                    this._incidentNum = this.GetAutoTrimmedField(value, 20);
                }
            }
        }

        /// <summary>
        /// Field 3, three characters at offsets 27 to 29.
        /// </summary>
        public string Exposure
        {
            get
            {
                return this._exposure;
            }
            set
            {
                if (value.Length > 3)
                {
                    this._exposure = value.Substring(0, 3);
                }
                else
                {
                    this._exposure = this.GetAutoTrimmedField(value, 3);
                }
            }
        }

        /// <summary>
        /// Field 4, eight characters at offsets 30 to 37.
        /// </summary>
        public string SeqDate
        {
            get
            {
                return this._seqDate;
            }
            set
            {
                if (value.Length > 8)
                {
                    this._seqDate = value.Substring(0, 8);
                }
                else
                {
                    this._seqDate = this.GetAutoTrimmedField(value, 8);
                }
            }
        }

        /// <summary>
        /// Field 5, six characters at offsets 38 to 43.
        /// </summary>
        public string SeqTime
        {
            get
            {
                return this._seqTime;
            }
            set
            {
                if (value.Length > 6)
                {
                    this._seqTime = value.Substring(0, 6);
                }
                else
                {
                    this._seqTime = this.GetAutoTrimmedField(value, 6);
                }
            }
        }

        /// <summary>
        /// Field 6, three characters at offsets 44 to 46.
        /// </summary>
        public string NamePre
        {
            get
            {
                return this._namePre;
            }
            set
            {
                if (value.Length > 3)
                {
                    this._namePre = value.Substring(0, 3);
                }
                else
                {
                    this._namePre = this.GetAutoTrimmedField(value, 3);
                }
            }
        }

        /// <summary>
        /// Field 7, 14 characters at offsets 47 to 60.
        /// </summary>
        public string FirstName
        {
            get
            {
                return this._firstName;
            }
            set
            {
                if (value.Length > 14)
                {
                    this._firstName = value.Substring(0, 14);
                }
                else
                {
                    this._firstName = this.GetAutoTrimmedField(value, 14);
                }
            }
        }

        /// <summary>
        /// Field 8, 14 characters at offsets 61 to 74.
        /// </summary>
        public string MiddleName
        {
            get
            {
                return this._middleName;
            }
            set
            {
                if (value.Length > 14)
                {
                    this._middleName = value.Substring(0, 14);
                }
                else
                {
                    this._middleName = this.GetAutoTrimmedField(value, 14);
                }
            }
        }

        /// <summary>
        /// Field 9, 20 characters at offsets 75 to 94.
        /// </summary>
        public string LastName
        {
            get
            {
                return this._lastName;
            }
            set
            {
                if (value.Length > 20)
                {
                    this._lastName = value.Substring(0, 20);
                }
                else
                {
                    this._lastName = this.GetAutoTrimmedField(value, 20);
                }
            }
        }

        /// <summary>
        /// Field 10, four characters at offsets 95 to 98.
        /// </summary>
        public string NameSuf
        {
            get
            {
                return this._nameSuf;
            }
            set
            {
                if (value.Length > 4)
                {
                    this._nameSuf = value.Substring(0, 4);
                }
                else
                {
                    this._nameSuf = this.GetAutoTrimmedField(value, 4);
                }
            }
        }

        /// <summary>
        /// Field 11, a single character at offset 99. With trimming off an empty value becomes one
        /// space; with trimming on a single space becomes empty.
        /// </summary>
        public string Sex
        {
            get
            {
                return this._sex;
            }
            set
            {
                if (value.Length > 1)
                {
                    this._sex = value.Substring(0, 1);
                }
                else
                {
                    this._sex = this.GetAutoTrimmedField(value, 1);
                }
            }
        }

        /// <summary>
        /// Field 12, three characters at offsets 100 to 102.
        /// </summary>
        public string Age
        {
            get
            {
                return this._age;
            }
            set
            {
                if (value.Length > 3)
                {
                    this._age = value.Substring(0, 3);
                }
                else
                {
                    this._age = this.GetAutoTrimmedField(value, 3);
                }
            }
        }

        /// <summary>
        /// Field 13, eight characters at offsets 103 to 110.
        /// </summary>
        public string DOB
        {
            get
            {
                return this._dOB;
            }
            set
            {
                if (value.Length > 8)
                {
                    this._dOB = value.Substring(0, 8);
                }
                else
                {
                    this._dOB = this.GetAutoTrimmedField(value, 8);
                }
            }
        }

        /// <summary>
        /// Field 14, two characters at offsets 111 to 112.
        /// </summary>
        public string Race
        {
            get
            {
                return this._race;
            }
            set
            {
                if (value.Length > 2)
                {
                    this._race = value.Substring(0, 2);
                }
                else
                {
                    this._race = this.GetAutoTrimmedField(value, 2);
                }
            }
        }

        /// <summary>
        /// Field 15, two characters at offsets 113 to 114.
        /// </summary>
        public string Ethnicity
        {
            get
            {
                return this._ethnicity;
            }
            set
            {
                if (value.Length > 2)
                {
                    this._ethnicity = value.Substring(0, 2);
                }
                else
                {
                    this._ethnicity = this.GetAutoTrimmedField(value, 2);
                }
            }
        }

        /// <summary>
        /// Field 16, 14 characters at offsets 115 to 128.
        /// </summary>
        public string HomePhone
        {
            get
            {
                return this._homePhone;
            }
            set
            {
                if (value.Length > 14)
                {
                    this._homePhone = value.Substring(0, 14);
                }
                else
                {
                    this._homePhone = this.GetAutoTrimmedField(value, 14);
                }
            }
        }

        /// <summary>
        /// Field 17, 14 characters at offsets 129 to 142, right after HomePhone.
        /// </summary>
        public string BusPhone
        {
            get
            {
                return this._busPhone;
            }
            set
            {
                if (value.Length > 14)
                {
                    this._busPhone = value.Substring(0, 14);
                }
                else
                {
                    this._busPhone = this.GetAutoTrimmedField(value, 14);
                }
            }
        }

        /// <summary>
        /// Field 18, six characters at offsets 143 to 148.
        /// </summary>
        public string StreetNum
        {
            get
            {
                return this._streetNum;
            }
            set
            {
                if (value.Length > 6)
                {
                    this._streetNum = value.Substring(0, 6);
                }
                else
                {
                    this._streetNum = this.GetAutoTrimmedField(value, 6);
                }
            }
        }

        /// <summary>
        /// Field 19, 0x19 = 25 characters at offsets 149 to 173.
        /// </summary>
        public string StreetName
        {
            get
            {
                return this._streetName;
            }
            set
            {
                if (value.Length > 0x19)
                {
                    this._streetName = value.Substring(0, 0x19);
                }
                else
                {
                    this._streetName = this.GetAutoTrimmedField(value, 0x19);
                }
            }
        }

        /// <summary>
        /// Field 20, four characters at offsets 174 to 177.
        /// </summary>
        public string StreetSuf
        {
            get
            {
                return this._streetSuf;
            }
            set
            {
                if (value.Length > 4)
                {
                    this._streetSuf = value.Substring(0, 4);
                }
                else
                {
                    this._streetSuf = this.GetAutoTrimmedField(value, 4);
                }
            }
        }

        /// <summary>
        /// Field 21, 15 characters at offsets 178 to 192.
        /// </summary>
        public string StreetApt
        {
            get
            {
                return this._streetApt;
            }
            set
            {
                if (value.Length > 15)
                {
                    this._streetApt = value.Substring(0, 15);
                }
                else
                {
                    this._streetApt = this.GetAutoTrimmedField(value, 15);
                }
            }
        }

        /// <summary>
        /// Field 22, three characters at offsets 193 to 195.
        /// </summary>
        public string Jur
        {
            get
            {
                return this._jur;
            }
            set
            {
                if (value.Length > 3)
                {
                    this._jur = value.Substring(0, 3);
                }
                else
                {
                    this._jur = this.GetAutoTrimmedField(value, 3);
                }
            }
        }

        /// <summary>
        /// Field 23, 25 characters at offsets 196 to 220.
        /// </summary>
        public string City
        {
            get
            {
                return this._city;
            }
            set
            {
                if (value.Length > 0x19)
                {
                    this._city = value.Substring(0, 0x19);
                }
                else
                {
                    this._city = this.GetAutoTrimmedField(value, 0x19);
                }
            }
        }

        /// <summary>
        /// Field 24, two characters at offsets 221 to 222; distinct from DeptState at index 0.
        /// </summary>
        public string State
        {
            get
            {
                return this._state;
            }
            set
            {
                if (value.Length > 2)
                {
                    this._state = value.Substring(0, 2);
                }
                else
                {
                    this._state = this.GetAutoTrimmedField(value, 2);
                }
            }
        }

        /// <summary>
        /// Field 25, nine characters at offsets 223 to 231.
        /// </summary>
        public string Zip
        {
            get
            {
                return this._zip;
            }
            set
            {
                if (value.Length > 9)
                {
                    this._zip = value.Substring(0, 9);
                }
                else
                {
                    this._zip = this.GetAutoTrimmedField(value, 9);
                }
            }
        }

        /// <summary>
        /// Field 26, two characters at offsets 232 to 233.
        /// </summary>
        public string Affiliation
        {
            get
            {
                return this._affiliation;
            }
            set
            {
                if (value.Length > 2)
                {
                    this._affiliation = value.Substring(0, 2);
                }
                else
                {
                    this._affiliation = this.GetAutoTrimmedField(value, 2);
                }
            }
        }

        /// <summary>
        /// Field 27, eight characters at offsets 234 to 241.
        /// </summary>
        public string InjuryDate
        {
            get
            {
                return this._injuryDate;
            }
            set
            {
                if (value.Length > 8)
                {
                    this._injuryDate = value.Substring(0, 8);
                }
                else
                {
                    this._injuryDate = this.GetAutoTrimmedField(value, 8);
                }
            }
        }

        /// <summary>
        /// Field 28, four characters at offsets 242 to 245.
        /// </summary>
        public string InjuryTime
        {
            get
            {
                return this._injuryTime;
            }
            set
            {
                if (value.Length > 4)
                {
                    this._injuryTime = value.Substring(0, 4);
                }
                else
                {
                    this._injuryTime = this.GetAutoTrimmedField(value, 4);
                }
            }
        }

        /// <summary>
        /// Field 29, two characters at offsets 246 to 247.
        /// </summary>
        public string Severity
        {
            get
            {
                return this._severity;
            }
            set
            {
                if (value.Length > 2)
                {
                    this._severity = value.Substring(0, 2);
                }
                else
                {
                    this._severity = this.GetAutoTrimmedField(value, 2);
                }
            }
        }

        /// <summary>
        /// Field 30, two characters at offsets 248 to 249.
        /// </summary>
        public string Cause
        {
            get
            {
                return this._cause;
            }
            set
            {
                if (value.Length > 2)
                {
                    this._cause = value.Substring(0, 2);
                }
                else
                {
                    this._cause = this.GetAutoTrimmedField(value, 2);
                }
            }
        }

        /// <summary>
        /// Field 31, three characters at offsets 250 to 252.
        /// </summary>
        public string Factor1
        {
            get
            {
                return this._factor1;
            }
            set
            {
                if (value.Length > 3)
                {
                    this._factor1 = value.Substring(0, 3);
                }
                else
                {
                    this._factor1 = this.GetAutoTrimmedField(value, 3);
                }
            }
        }

        /// <summary>
        /// Field 32, three characters at offsets 253 to 255.
        /// </summary>
        public string Factor2
        {
            get
            {
                return this._factor2;
            }
            set
            {
                if (value.Length > 3)
                {
                    this._factor2 = value.Substring(0, 3);
                }
                else
                {
                    this._factor2 = this.GetAutoTrimmedField(value, 3);
                }
            }
        }

        /// <summary>
        /// Field 33, three characters at offsets 256 to 258.
        /// </summary>
        public string Factor3
        {
            get
            {
                return this._factor3;
            }
            set
            {
                if (value.Length > 3)
                {
                    this._factor3 = value.Substring(0, 3);
                }
                else
                {
                    this._factor3 = this.GetAutoTrimmedField(value, 3);
                }
            }
        }

        /// <summary>
        /// Field 34, two characters at offsets 259 to 260.
        /// </summary>
        public string Activity
        {
            get
            {
                return this._activity;
            }
            set
            {
                if (value.Length > 2)
                {
                    this._activity = value.Substring(0, 2);
                }
                else
                {
                    this._activity = this.GetAutoTrimmedField(value, 2);
                }
            }
        }

        /// <summary>
        /// Field 35, two characters at offsets 261 to 262.
        /// </summary>
        public string IncidentLoc
        {
            get
            {
                return this._incidentLoc;
            }
            set
            {
                if (value.Length > 2)
                {
                    this._incidentLoc = value.Substring(0, 2);
                }
                else
                {
                    this._incidentLoc = this.GetAutoTrimmedField(value, 2);
                }
            }
        }

        /// <summary>
        /// Field 36, two characters at offsets 263 to 264.
        /// </summary>
        public string GeneralLoc
        {
            get
            {
                return this._generalLoc;
            }
            set
            {
                if (value.Length > 2)
                {
                    this._generalLoc = value.Substring(0, 2);
                }
                else
                {
                    this._generalLoc = this.GetAutoTrimmedField(value, 2);
                }
            }
        }

        /// <summary>
        /// Field 37, three characters at offsets 265 to 267.
        /// </summary>
        public string StoryAtStart
        {
            get
            {
                return this._storyAtStart;
            }
            set
            {
                if (value.Length > 3)
                {
                    this._storyAtStart = value.Substring(0, 3);
                }
                else
                {
                    this._storyAtStart = this.GetAutoTrimmedField(value, 3);
                }
            }
        }

        /// <summary>
        /// Field 38, three characters at offsets 268 to 270.
        /// </summary>
        public string StoryAtInjury
        {
            get
            {
                return this._storyAtInjury;
            }
            set
            {
                if (value.Length > 3)
                {
                    this._storyAtInjury = value.Substring(0, 3);
                }
                else
                {
                    this._storyAtInjury = this.GetAutoTrimmedField(value, 3);
                }
            }
        }

        /// <summary>
        /// Field 39, three characters at offsets 271 to 273.
        /// </summary>
        public string SpecificLoc
        {
            get
            {
                return this._specificLoc;
            }
            set
            {
                if (value.Length > 3)
                {
                    this._specificLoc = value.Substring(0, 3);
                }
                else
                {
                    this._specificLoc = this.GetAutoTrimmedField(value, 3);
                }
            }
        }

        /// <summary>
        /// Field 40, three characters at offsets 274 to 276.
        /// </summary>
        public string PriSymptom
        {
            get
            {
                return this._priSymptom;
            }
            set
            {
                if (value.Length > 3)
                {
                    this._priSymptom = value.Substring(0, 3);
                }
                else
                {
                    this._priSymptom = this.GetAutoTrimmedField(value, 3);
                }
            }
        }

        /// <summary>
        /// Field 41, two characters at offsets 277 to 278.
        /// </summary>
        public string PriBody
        {
            get
            {
                return this._priBody;
            }
            set
            {
                if (value.Length > 2)
                {
                    this._priBody = value.Substring(0, 2);
                }
                else
                {
                    this._priBody = this.GetAutoTrimmedField(value, 2);
                }
            }
        }

        /// <summary>
        /// Field 42, two characters at offsets 279 to 280.
        /// </summary>
        public string Disposition
        {
            get
            {
                return this._disposition;
            }
            set
            {
                if (value.Length > 2)
                {
                    this._disposition = value.Substring(0, 2);
                }
                else
                {
                    this._disposition = this.GetAutoTrimmedField(value, 2);
                }
            }
        }

        /// <summary>
        /// Field 43, eight characters at offsets 281 to 288.
        /// </summary>
        public string CreatedDate
        {
            get
            {
                return this._createdDate;
            }
            set
            {
                if (value.Length > 8)
                {
                    this._createdDate = value.Substring(0, 8);
                }
                else
                {
                    this._createdDate = this.GetAutoTrimmedField(value, 8);
                }
            }
        }

        /// <summary>
        /// Field 44, four characters at offsets 289 to 292.
        /// </summary>
        public string CreatedTime
        {
            get
            {
                return this._createdTime;
            }
            set
            {
                if (value.Length > 4)
                {
                    this._createdTime = value.Substring(0, 4);
                }
                else
                {
                    this._createdTime = this.GetAutoTrimmedField(value, 4);
                }
            }
        }

        /// <summary>
        /// Field 45, seven characters at offsets 293 to 299.
        /// </summary>
        public string CreatedID
        {
            get
            {
                return this._createdID;
            }
            set
            {
                if (value.Length > 7)
                {
                    this._createdID = value.Substring(0, 7);
                }
                else
                {
                    this._createdID = this.GetAutoTrimmedField(value, 7);
                }
            }
        }

        /// <summary>
        /// Field 46, eight characters at offsets 300 to 307.
        /// </summary>
        public string ModifiedDate
        {
            get
            {
                return this._modifiedDate;
            }
            set
            {
                if (value.Length > 8)
                {
                    this._modifiedDate = value.Substring(0, 8);
                }
                else
                {
                    this._modifiedDate = this.GetAutoTrimmedField(value, 8);
                }
            }
        }

        /// <summary>
        /// Field 47, four characters at offsets 308 to 311.
        /// </summary>
        public string ModifiedTime
        {
            get
            {
                return this._modifiedTime;
            }
            set
            {
                if (value.Length > 4)
                {
                    this._modifiedTime = value.Substring(0, 4);
                }
                else
                {
                    this._modifiedTime = this.GetAutoTrimmedField(value, 4);
                }
            }
        }

        /// <summary>
        /// Field 48, seven characters at offsets 312 to 318.
        /// </summary>
        public string ModifiedID
        {
            get
            {
                return this._modifiedID;
            }
            set
            {
                if (value.Length > 7)
                {
                    this._modifiedID = value.Substring(0, 7);
                }
                else
                {
                    this._modifiedID = this.GetAutoTrimmedField(value, 7);
                }
            }
        }

        /// <summary>
        /// Field 49, two characters at offsets 319 to 320. Its place in the record comes from its
        /// index, after ModifiedID, not from where the property is declared.
        /// </summary>
        public string StreetPreDir
        {
            get
            {
                return this._streetPreDir;
            }
            set
            {
                if (value.Length > 2)
                {
                    this._streetPreDir = value.Substring(0, 2);
                }
                else
                {
                    this._streetPreDir = this.GetAutoTrimmedField(value, 2);
                }
            }
        }

        /// <summary>
        /// Field 50, two characters at offsets 321 to 322.
        /// </summary>
        public string StreetPostDir
        {
            get
            {
                return this._streetPostDir;
            }
            set
            {
                if (value.Length > 2)
                {
                    this._streetPostDir = value.Substring(0, 2);
                }
                else
                {
                    this._streetPostDir = this.GetAutoTrimmedField(value, 2);
                }
            }
        }

        /// <summary>
        /// Field 51, 0x9e = 158 characters at offsets 323 to 480. It ends the fixed part: 323 + 158
        /// = 481, where VarPortion begins.
        /// </summary>
        public string Filler
        {
            get
            {
                return this._filler;
            }
            set
            {
                if (value.Length > 0x9e)
                {
                    this._filler = value.Substring(0, 0x9e);
                }
                else
                {
                    this._filler = this.GetAutoTrimmedField(value, 0x9e);
                }
            }
        }

        /// <summary>
        /// Field 52, everything from offset 481 to the end of the record. Unlike the fixed fields,
        /// the setter neither cuts, pads nor trims, and it accepts null, which the tRecBuffer
        /// getter then appends as nothing.
        /// </summary>
        public string VarPortion
        {
            get
            {
                return this._varPortion;
            }
            set
            {
                this._varPortion = value;
            }
        }

        /// <summary>
        /// Whole record as one string: getting builds it from the current field values, and setting
        /// splits the given string back into fields. Both directions work through shared instance
        /// state (_recordToBuild, _recordToSplit, _nextStartField) and the index lookups below.
        /// </summary>
        public string tRecBuffer
        {
            get
            {
                // Start from an empty buffer so this build is not appended to the previous one.
                this.PrepAddToRecord();
                // Fields are written in index order, so each field's offset follows from the order
                // in tFieldName and the widths in tFieldLength; tFieldStartPosition is not
                // consulted.
                for (short i = 0; i <= (this.tFieldCount - 1); i++)
                {
                    // The tail is recognised by the name tFieldName returns, not by index 52, so
                    // renaming that case changes how the record is built.
                    if (this.tFieldName(i) != "VarPortion")
                    {
                        // Right-pads each fixed field to its width, so trimmed values and the
                        // unpadded empty defaults still take their full slot and later fields stay
                        // at their offsets. AddToRecord gets -1 because the padding is already
                        // done here.
                        this.AddToRecord(this.tGetFieldValue(i).PadRight(this.tFieldLength(i)), -1);
                    }
                    else if (this.tFieldName(i) == "VarPortion")
                    {
                        // The tail goes in as stored, with no padding or width limit.
                        this.AddToRecord(this.tGetFieldValue(i), -1);
                    }
                }
                // The fixed fields alone already fill 481 characters, so the result has that
                // length plus the length of VarPortion.
                return this.GetRecord(this.tFixedRecLen);
            }
            set
            {
                // Stores the incoming string and puts the cursor at position 1. A null or empty
                // string makes the first read fail, so every field is set to an empty value,
                // padded to width unless trimming is on.
                this.PrepGetField(value);
                for (short i = 0; i <= (this.tFieldCount - 1); i++)
                {
                    if (this.tFieldName(i) != "VarPortion")
                    {
                        // Each slice is exactly the field width, so only GetAutoTrimmedField
                        // applies in the setter, never the cutting branch. If the string ends
                        // inside a field, that field and all later ones get an empty value rather
                        // than a partial slice.
                        this.tSetFieldValue(i, this.GetField(this.tFieldLength(i)));
                    }
                    else if (this.tFieldName(i) == "VarPortion")
                    {
                        // VarPortion takes whatever follows offset 481. A record of exactly 481
                        // characters leaves it empty, and a 490-character record gives it the last
                        // nine characters.
                        this.tSetFieldValue(i, this.GetField(-1));
                    }
                }
            }
        }

        /// <summary>
        /// Number of fields that tRecBuffer and tClearRec iterate over; read-only.
        /// </summary>
        public int tFieldCount
        {
            get
            {
                return this._fieldCount;
            }
        }

        /// <summary>
        /// Minimum length of a built record, passed to GetRecord by the tRecBuffer getter.
        /// </summary>
        public short tFixedRecLen
        {
            get
            {
                return this._fixedRecordLength;
            }
        }

        /// <summary>
        /// Runs the shared cleanup and suppresses finalization. The only cleanup is setting
        /// _disposed, and a second call does nothing further.
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// The disposing argument is not consulted; marking the flag is the whole effect.
        /// </summary>
        private void Dispose(bool disposing)
        {
            if (!this._disposed)
            {
                this._disposed = true;
            }
        }

        /// <summary>
        /// Normalizes a value already known to fit fieldLength. With trimming on, white space goes
        /// from both ends, so "  AB " becomes "AB" and the result may be shorter than the width.
        /// With trimming off, the value is padded on the right to exactly fieldLength, so "AB" with
        /// width 5 becomes "AB   " and any leading spaces stay.
        /// </summary>
        private string GetAutoTrimmedField(string fieldValue, short fieldLength)
        {
            if (this._autoTrimFields)
            {
                return fieldValue.Trim();
            }
            return fieldValue.PadRight(fieldLength);
        }

        /// <summary>
        /// Reads the next slice of _recordToSplit at the 1-based cursor and moves the cursor on. A
        /// positive fieldLength reads that many characters; zero or negative reads the rest of the
        /// string. A cursor of 0 or -1 makes it return an empty string without reading.
        /// </summary>
        private string GetField(short fieldLength)
        {
            string str = string.Empty;
            try
            {
                if (this._nextStartField > 0)
                {
                    if (fieldLength > 0)
                    {
                        // The cursor is 1-based, hence the - 1. With the cursor at 3 and length 5
                        // this reads indexes 2 to 6, which is DeptFDID.
                        str = this._recordToSplit.Substring(this._nextStartField - 1, fieldLength);
                        // Advance past the slice: after DeptFDID the cursor is 3 + 5 = 8, one more
                        // than IncidentNum's zero-based start of 7.
                        this._nextStartField = (short) (this._nextStartField + fieldLength);
                        // A cursor beyond the last character means nothing is left, and -1 makes
                        // later reads, including the tail, return empty. A cursor equal to Length
                        // still has one character to read.
                        if (this._nextStartField > this._recordToSplit.Length)
                        {
                            this._nextStartField = -1;
                        }
                    }
                    else
                    {
                        // Rest of the string from the cursor, used for VarPortion; the cursor is
                        // then closed because nothing can follow.
                        str = this._recordToSplit.Substring(this._nextStartField - 1);
                        this._nextStartField = -1;
                    }
                }
            }
            catch
            {
                // Any failure, such as a string too short for the requested slice or a null
                // string, closes the cursor and yields an empty string instead of throwing.
                this._nextStartField = -1;
                return string.Empty;
            }
            return str;
        }

        /// <summary>
        /// Returns the built record, right-padded to smallestLength when it is shorter. A record
        /// already that long, or a smallestLength of zero or less, comes back unchanged, and it is
        /// never shortened: a 400-character build with 481 becomes 481 characters, while a
        /// 500-character one stays 500.
        /// </summary>
        private string GetRecord(short smallestLength)
        {
            string str = string.Empty;
            if (this._recordToBuild.Length < smallestLength)
            {
                if (smallestLength > 0)
                {
                    str = this._recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
                }
                else
                {
                    str = this._recordToBuild;
                }
            }
            else
            {
                str = this._recordToBuild;
            }
            return str;
        }

        /// <summary>
        /// Must run before a series of AddToRecord calls; otherwise the new fields would be
        /// appended to the previous record.
        /// </summary>
        private void PrepAddToRecord()
        {
            this._recordToBuild = string.Empty;
        }

        /// <summary>
        /// Appends one field to _recordToBuild, right-padding it first when fieldLength is
        /// positive. Longer values are not cut here; tRecBuffer passes -1 and does its own padding.
        /// </summary>
        private void AddToRecord(string field, short fieldLength)
        {
            if (fieldLength > 0)
            {
                this._recordToBuild = this._recordToBuild + field.PadRight(fieldLength);
            }
            else
            {
                this._recordToBuild = this._recordToBuild + field;
            }
        }

        /// <summary>
        /// Must run before the GetField calls for a record: it replaces the string being split and
        /// rewinds the cursor to position 1, the first character.
        /// </summary>
        private void PrepGetField(string entireRecord)
        {
            this._recordToSplit = entireRecord;
            this._nextStartField = 1;
        }

        /// <summary>
        /// Empties the record by passing an empty string to each field's setter. Fixed fields
        /// become spaces of their width, or empty when AutoTrimFields is on, and VarPortion becomes
        /// empty. The loop runs through tFieldCount inclusive; index 53 matches no case in
        /// tSetFieldValue and changes nothing.
        /// </summary>
        public void tClearRec()
        {
            for (short i = 0; i <= this.tFieldCount; i++)
            {
                this.tSetFieldValue(i, string.Empty);
            }
        }

        /// <summary>
        /// Copies another record by reading its tRecBuffer string and parsing it into this
        /// instance, so the values pass through this instance's setters and its AutoTrimFields
        /// setting. A null source, a source whose type name differs, or an exception while reading
        /// instead resets this record the same way as assigning an empty string to tRecBuffer.
        /// </summary>
        public void tClone(object sourceRecObj)
        {
            try
            {
                if (sourceRecObj != null)
                {
                    // Types are compared by simple Name only, with no namespace or assembly.
                    if (sourceRecObj.GetType().Name == base.GetType().Name)
                    {
                        // The property is looked up on this instance's type and invoked on the
                        // source. If the source is a different type that only shares the name,
                        // GetValue throws and the catch below clears the record.
                        this.tRecBuffer = (string) base.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
                    }
                    else
                    {
                        // A mismatched type clears this record instead of leaving its previous
                        // values.
                        this.tRecBuffer = string.Empty;
                    }
                }
                else
                {
                    this.tRecBuffer = string.Empty;
                }
            }
            catch
            {
                // An exception while reading the source also clears this record.
                this.tRecBuffer = string.Empty;
            }
        }

        /// <summary>
        /// Maps a field index to its property name, and the order of these cases is the record
        /// layout. Indexes outside 0 to 52 give an empty string. tRecBuffer compares the result
        /// with "VarPortion" to decide which field gets the unpadded tail.
        /// </summary>
        public string tFieldName(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return "DeptState";

                case 1:
                    return "DeptFDID";

                case 2:
                    return "IncidentNum";

                case 3:
                    return "Exposure";

                case 4:
                    return "SeqDate";

                case 5:
                    return "SeqTime";

                case 6:
                    return "NamePre";

                case 7:
                    return "FirstName";

                case 8:
                    return "MiddleName";

                case 9:
                    return "LastName";

                case 10:
                    return "NameSuf";

                case 11:
                    return "Sex";

                case 12:
                    return "Age";

                case 13:
                    return "DOB";

                case 14:
                    return "Race";

                case 15:
                    return "Ethnicity";

                case 0x10:
                    return "HomePhone";

                case 0x11:
                    return "BusPhone";

                case 0x12:
                    return "StreetNum";

                case 0x13:
                    return "StreetName";

                case 20:
                    return "StreetSuf";

                case 0x15:
                    return "StreetApt";

                case 0x16:
                    return "Jur";

                case 0x17:
                    return "City";

                case 0x18:
                    return "State";

                case 0x19:
                    return "Zip";

                case 0x1a:
                    return "Affiliation";

                case 0x1b:
                    return "InjuryDate";

                case 0x1c:
                    return "InjuryTime";

                case 0x1d:
                    return "Severity";

                case 30:
                    return "Cause";

                case 0x1f:
                    return "Factor1";

                case 0x20:
                    return "Factor2";

                case 0x21:
                    return "Factor3";

                case 0x22:
                    return "Activity";

                case 0x23:
                    return "IncidentLoc";

                case 0x24:
                    return "GeneralLoc";

                case 0x25:
                    return "StoryAtStart";

                case 0x26:
                    return "StoryAtInjury";

                case 0x27:
                    return "SpecificLoc";

                case 40:
                    return "PriSymptom";

                case 0x29:
                    return "PriBody";

                case 0x2a:
                    return "Disposition";

                case 0x2b:
                    return "CreatedDate";

                case 0x2c:
                    return "CreatedTime";

                case 0x2d:
                    return "CreatedID";

                case 0x2e:
                    return "ModifiedDate";

                case 0x2f:
                    return "ModifiedTime";

                case 0x30:
                    return "ModifiedID";

                case 0x31:
                    return "StreetPreDir";

                case 50:
                    return "StreetPostDir";

                case 0x33:
                    return "Filler";

                case 0x34:
                    return "VarPortion";
            }
            return string.Empty;
        }

        /// <summary>
        /// Inverse of tFieldName: an exact, case-sensitive match on a property name returns its
        /// index, and any other string, including null, returns -1. Both tables must list the same
        /// names at the same indexes.
        /// </summary>
        public short tFieldByName(string fieldName)
        {
            switch (fieldName)
            {
                case "DeptState":
                    return 0;

                case "DeptFDID":
                    return 1;

                case "IncidentNum":
                    return 2;

                case "Exposure":
                    return 3;

                case "SeqDate":
                    return 4;

                case "SeqTime":
                    return 5;

                case "NamePre":
                    return 6;

                case "FirstName":
                    return 7;

                case "MiddleName":
                    return 8;

                case "LastName":
                    return 9;

                case "NameSuf":
                    return 10;

                case "Sex":
                    return 11;

                case "Age":
                    return 12;

                case "DOB":
                    return 13;

                case "Race":
                    return 14;

                case "Ethnicity":
                    return 15;

                case "HomePhone":
                    return 0x10;

                case "BusPhone":
                    return 0x11;

                case "StreetNum":
                    return 0x12;

                case "StreetName":
                    return 0x13;

                case "StreetSuf":
                    return 20;

                case "StreetApt":
                    return 0x15;

                case "Jur":
                    return 0x16;

                case "City":
                    return 0x17;

                case "State":
                    return 0x18;

                case "Zip":
                    return 0x19;

                case "Affiliation":
                    return 0x1a;

                case "InjuryDate":
                    return 0x1b;

                case "InjuryTime":
                    return 0x1c;

                case "Severity":
                    return 0x1d;

                case "Cause":
                    return 30;

                case "Factor1":
                    return 0x1f;

                case "Factor2":
                    return 0x20;

                case "Factor3":
                    return 0x21;

                case "Activity":
                    return 0x22;

                case "IncidentLoc":
                    return 0x23;

                case "GeneralLoc":
                    return 0x24;

                case "StoryAtStart":
                    return 0x25;

                case "StoryAtInjury":
                    return 0x26;

                case "SpecificLoc":
                    return 0x27;

                case "PriSymptom":
                    return 40;

                case "PriBody":
                    return 0x29;

                case "Disposition":
                    return 0x2a;

                case "CreatedDate":
                    return 0x2b;

                case "CreatedTime":
                    return 0x2c;

                case "CreatedID":
                    return 0x2d;

                case "ModifiedDate":
                    return 0x2e;

                case "ModifiedTime":
                    return 0x2f;

                case "ModifiedID":
                    return 0x30;

                case "StreetPreDir":
                    return 0x31;

                case "StreetPostDir":
                    return 50;

                case "Filler":
                    return 0x33;

                case "VarPortion":
                    return 0x34;
            }
            return -1;
        }

        /// <summary>
        /// Width of each field, used by tRecBuffer to pad and slice. These widths must match the
        /// limits in the property setters, and those of indexes 0 to 51 add up to 481, the value of
        /// tFixedRecLen. Unknown indexes give 0.
        /// </summary>
        public short tFieldLength(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return 2;

                case 1:
                    return 5;

                case 2:
                    return 20;

                case 3:
                    return 3;

                case 4:
                    return 8;

                case 5:
                    return 6;

                case 6:
                    return 3;

                case 7:
                    return 14;

                case 8:
                    return 14;

                case 9:
                    return 20;

                case 10:
                    return 4;

                case 11:
                    return 1;

                case 12:
                    return 3;

                case 13:
                    return 8;

                case 14:
                    return 2;

                case 15:
                    return 2;

                case 0x10:
                    return 14;

                case 0x11:
                    return 14;

                case 0x12:
                    return 6;

                case 0x13:
                    return 0x19;

                case 20:
                    return 4;

                case 0x15:
                    return 15;

                case 0x16:
                    return 3;

                case 0x17:
                    return 0x19;

                case 0x18:
                    return 2;

                case 0x19:
                    return 9;

                case 0x1a:
                    return 2;

                case 0x1b:
                    return 8;

                case 0x1c:
                    return 4;

                case 0x1d:
                    return 2;

                case 30:
                    return 2;

                case 0x1f:
                    return 3;

                case 0x20:
                    return 3;

                case 0x21:
                    return 3;

                case 0x22:
                    return 2;

                case 0x23:
                    return 2;

                case 0x24:
                    return 2;

                case 0x25:
                    return 3;

                case 0x26:
                    return 3;

                case 0x27:
                    return 3;

                case 40:
                    return 3;

                case 0x29:
                    return 2;

                case 0x2a:
                    return 2;

                case 0x2b:
                    return 8;

                case 0x2c:
                    return 4;

                case 0x2d:
                    return 7;

                case 0x2e:
                    return 8;

                case 0x2f:
                    return 4;

                case 0x30:
                    return 7;

                case 0x31:
                    return 2;

                case 50:
                    return 2;

                // 158 characters, the width that brings the fixed part to exactly 481.
                case 0x33:
                    return 0x9e;

                // tRecBuffer does not use this value: VarPortion is appended and read without a
                // width.
                case 0x34:
                    return 0x3e1f;
            }
            return 0;
        }

        /// <summary>
        /// Returns a field by index through its property getter, so the value comes back as stored,
        /// with no extra padding or trimming. Unknown indexes give an empty string.
        /// </summary>
        public string tGetFieldValue(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return this.DeptState;

                case 1:
                    return this.DeptFDID;

                case 2:
                    return this.IncidentNum;

                case 3:
                    return this.Exposure;

                case 4:
                    return this.SeqDate;

                case 5:
                    return this.SeqTime;

                case 6:
                    return this.NamePre;

                case 7:
                    return this.FirstName;

                case 8:
                    return this.MiddleName;

                case 9:
                    return this.LastName;

                case 10:
                    return this.NameSuf;

                case 11:
                    return this.Sex;

                case 12:
                    return this.Age;

                case 13:
                    return this.DOB;

                case 14:
                    return this.Race;

                case 15:
                    return this.Ethnicity;

                case 0x10:
                    return this.HomePhone;

                case 0x11:
                    return this.BusPhone;

                case 0x12:
                    return this.StreetNum;

                case 0x13:
                    return this.StreetName;

                case 20:
                    return this.StreetSuf;

                case 0x15:
                    return this.StreetApt;

                case 0x16:
                    return this.Jur;

                case 0x17:
                    return this.City;

                case 0x18:
                    return this.State;

                case 0x19:
                    return this.Zip;

                case 0x1a:
                    return this.Affiliation;

                case 0x1b:
                    return this.InjuryDate;

                case 0x1c:
                    return this.InjuryTime;

                case 0x1d:
                    return this.Severity;

                case 30:
                    return this.Cause;

                case 0x1f:
                    return this.Factor1;

                case 0x20:
                    return this.Factor2;

                case 0x21:
                    return this.Factor3;

                case 0x22:
                    return this.Activity;

                case 0x23:
                    return this.IncidentLoc;

                case 0x24:
                    return this.GeneralLoc;

                case 0x25:
                    return this.StoryAtStart;

                case 0x26:
                    return this.StoryAtInjury;

                case 0x27:
                    return this.SpecificLoc;

                case 40:
                    return this.PriSymptom;

                case 0x29:
                    return this.PriBody;

                case 0x2a:
                    return this.Disposition;

                case 0x2b:
                    return this.CreatedDate;

                case 0x2c:
                    return this.CreatedTime;

                case 0x2d:
                    return this.CreatedID;

                case 0x2e:
                    return this.ModifiedDate;

                case 0x2f:
                    return this.ModifiedTime;

                case 0x30:
                    return this.ModifiedID;

                case 0x31:
                    return this.StreetPreDir;

                case 50:
                    return this.StreetPostDir;

                case 0x33:
                    return this.Filler;

                case 0x34:
                    return this.VarPortion;
            }
            return string.Empty;
        }

        /// <summary>
        /// Zero-based offset of each field, each equal to the previous offset plus the previous
        /// width: DeptFDID at 0 + 2 = 2, IncidentNum at 2 + 5 = 7, VarPortion at 323 + 158 = 481.
        /// tRecBuffer does not read this table, so it must be kept consistent by hand. During
        /// parsing, GetField's cursor equals this offset plus one. Unknown indexes return 0, the
        /// same as field 0.
        /// </summary>
        public short tFieldStartPosition(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return 0;

                case 1:
                    return 2;

                case 2:
                    return 7;

                case 3:
                    return 0x1b;

                case 4:
                    return 30;

                case 5:
                    return 0x26;

                case 6:
                    return 0x2c;

                case 7:
                    return 0x2f;

                case 8:
                    return 0x3d;

                case 9:
                    return 0x4b;

                case 10:
                    return 0x5f;

                case 11:
                    return 0x63;

                case 12:
                    return 100;

                case 13:
                    return 0x67;

                case 14:
                    return 0x6f;

                case 15:
                    return 0x71;

                case 0x10:
                    return 0x73;

                case 0x11:
                    return 0x81;

                case 0x12:
                    return 0x8f;

                case 0x13:
                    return 0x95;

                case 20:
                    return 0xae;

                case 0x15:
                    return 0xb2;

                case 0x16:
                    return 0xc1;

                case 0x17:
                    return 0xc4;

                case 0x18:
                    return 0xdd;

                case 0x19:
                    return 0xdf;

                case 0x1a:
                    return 0xe8;

                case 0x1b:
                    return 0xea;

                case 0x1c:
                    return 0xf2;

                case 0x1d:
                    return 0xf6;

                case 30:
                    return 0xf8;

                case 0x1f:
                    return 250;

                case 0x20:
                    return 0xfd;

                case 0x21:
                    return 0x100;

                case 0x22:
                    return 0x103;

                case 0x23:
                    return 0x105;

                case 0x24:
                    return 0x107;

                case 0x25:
                    return 0x109;

                case 0x26:
                    return 0x10c;

                case 0x27:
                    return 0x10f;

                case 40:
                    return 0x112;

                case 0x29:
                    return 0x115;

                case 0x2a:
                    return 0x117;

                case 0x2b:
                    return 0x119;

                case 0x2c:
                    return 0x121;

                case 0x2d:
                    return 0x125;

                case 0x2e:
                    return 300;

                case 0x2f:
                    return 0x134;

                case 0x30:
                    return 0x138;

                case 0x31:
                    return 0x13f;

                case 50:
                    return 0x141;

                case 0x33:
                    return 0x143;

                // The tail starts right after the fixed part, at the same value as tFixedRecLen.
                case 0x34:
                    return 0x1e1;
            }
            return 0;
        }

        /// <summary>
        /// Assigns a field by index through its property setter, so the same cutting and
        /// trim-or-pad rules apply; the tRecBuffer setter and tClearRec both rely on this. An index
        /// outside 0 to 52 is ignored, and a null value for a fixed field throws at value.Length in
        /// that setter.
        /// </summary>
        public void tSetFieldValue(short fieldNumber, string fieldValue)
        {
            switch (fieldNumber)
            {
                case 0:
                    this.DeptState = fieldValue;
                    return;

                case 1:
                    this.DeptFDID = fieldValue;
                    return;

                case 2:
                    this.IncidentNum = fieldValue;
                    return;

                case 3:
                    this.Exposure = fieldValue;
                    return;

                case 4:
                    this.SeqDate = fieldValue;
                    return;

                case 5:
                    this.SeqTime = fieldValue;
                    return;

                case 6:
                    this.NamePre = fieldValue;
                    return;

                case 7:
                    this.FirstName = fieldValue;
                    return;

                case 8:
                    this.MiddleName = fieldValue;
                    return;

                case 9:
                    this.LastName = fieldValue;
                    return;

                case 10:
                    this.NameSuf = fieldValue;
                    return;

                case 11:
                    this.Sex = fieldValue;
                    return;

                case 12:
                    this.Age = fieldValue;
                    return;

                case 13:
                    this.DOB = fieldValue;
                    return;

                case 14:
                    this.Race = fieldValue;
                    return;

                case 15:
                    this.Ethnicity = fieldValue;
                    return;

                case 0x10:
                    this.HomePhone = fieldValue;
                    return;

                case 0x11:
                    this.BusPhone = fieldValue;
                    return;

                case 0x12:
                    this.StreetNum = fieldValue;
                    return;

                case 0x13:
                    this.StreetName = fieldValue;
                    return;

                case 20:
                    this.StreetSuf = fieldValue;
                    return;

                case 0x15:
                    this.StreetApt = fieldValue;
                    return;

                case 0x16:
                    this.Jur = fieldValue;
                    return;

                case 0x17:
                    this.City = fieldValue;
                    return;

                case 0x18:
                    this.State = fieldValue;
                    return;

                case 0x19:
                    this.Zip = fieldValue;
                    return;

                case 0x1a:
                    this.Affiliation = fieldValue;
                    return;

                case 0x1b:
                    this.InjuryDate = fieldValue;
                    return;

                case 0x1c:
                    this.InjuryTime = fieldValue;
                    return;

                case 0x1d:
                    this.Severity = fieldValue;
                    return;

                case 30:
                    this.Cause = fieldValue;
                    return;

                case 0x1f:
                    this.Factor1 = fieldValue;
                    return;

                case 0x20:
                    this.Factor2 = fieldValue;
                    return;

                case 0x21:
                    this.Factor3 = fieldValue;
                    return;

                case 0x22:
                    this.Activity = fieldValue;
                    return;

                case 0x23:
                    this.IncidentLoc = fieldValue;
                    return;

                case 0x24:
                    this.GeneralLoc = fieldValue;
                    return;

                case 0x25:
                    this.StoryAtStart = fieldValue;
                    return;

                case 0x26:
                    this.StoryAtInjury = fieldValue;
                    return;

                case 0x27:
                    this.SpecificLoc = fieldValue;
                    return;

                case 40:
                    this.PriSymptom = fieldValue;
                    return;

                case 0x29:
                    this.PriBody = fieldValue;
                    return;

                case 0x2a:
                    this.Disposition = fieldValue;
                    return;

                case 0x2b:
                    this.CreatedDate = fieldValue;
                    return;

                case 0x2c:
                    this.CreatedTime = fieldValue;
                    return;

                case 0x2d:
                    this.CreatedID = fieldValue;
                    return;

                case 0x2e:
                    this.ModifiedDate = fieldValue;
                    return;

                case 0x2f:
                    this.ModifiedTime = fieldValue;
                    return;

                case 0x30:
                    this.ModifiedID = fieldValue;
                    return;

                case 0x31:
                    this.StreetPreDir = fieldValue;
                    return;

                case 50:
                    this.StreetPostDir = fieldValue;
                    return;

                case 0x33:
                    this.Filler = fieldValue;
                    return;

                // VarPortion's setter stores the value untouched, so a tail read by GetField keeps
                // its spaces even when AutoTrimFields is on.
                case 0x34:
                    this.VarPortion = fieldValue;
                    return;
            }
        }
    }
}
