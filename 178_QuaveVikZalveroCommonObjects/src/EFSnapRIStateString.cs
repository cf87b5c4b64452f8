/*
 * Holds one fixed-width text record as a set of string properties and converts it to and from a
 * single record string. Reading tRecBuffer walks the fields by index and appends each one; fixed
 * fields are space-padded to their length, and the field named "VarPortion" is appended unpadded.
 * Writing tRecBuffer splits an incoming string back into fields in the same index order and stores
 * each one through tSetFieldValue. Each field property caps its value at a set width: longer input
 * is truncated, and anything else is passed to GetAutoTrimmedField. Changing AutoTrimFields
 * rebuilds and reparses the record, so every stored field is stored again under the new setting.
 */
using System;

namespace QuaveVik.Zalvero.Common.Objects
{
    [Serializable]
    public partial class EFSnapRIStateString : IDisposable, IZalveroCommonObject
    {
        #region Disposable Implementation - This bit will be the same in all records.  Just copy over.

        //When this type of object is deserialized, the constructor is not called.  As such, this field needs to be auto-initialized to false
        private bool _disposed;             

        #endregion Disposable Implementation

        //This field supports returning the tRecord string Property with either padded (default) or trimmed RecMember Property values
        private bool _autoTrimFields;       
        //For fixed length record uses when you want to parse all fields we must track how many fields and how many characters we have used.            
        private string _recordToSplit;          
        /// <summary>
        /// Being a short, like tFixedRecLen and the loop counters in tRecBuffer, it can hold at
        /// most 32767.
        /// </summary>
        private short _nextStartField;
        /// <summary>
        /// Build-side counterpart of _recordToSplit. Because they are separate fields, the text
        /// being assembled and the text being split are held apart.
        /// </summary>
        private string _recordToBuild;


        /// <summary>
        /// Reading only reports the flag. Every write, even one that repeats the current value,
        /// starts a full rebuild and reparse of the record.
        /// </summary>
        public bool AutoTrimFields
        {
            get { return _autoTrimFields; }
            set
            {
                // The flag is stored before the round trip on the next line, so the reparse runs
                // with the new value already in place.
                _autoTrimFields = value;
                // This self-assignment is not a no-op. The getter joins the current field values
                // into one string, and the setter splits that string again and calls
                // tSetFieldValue for each field. Values stored under the old trimming choice are
                // therefore stored again under the new one. The cost is one full build and one
                // full parse per assignment.
                tRecBuffer = tRecBuffer;
            }
        }

        /// <summary>
        /// Upper bound for both tRecBuffer loops, which visit indices 0 to tFieldCount - 1. When it
        /// is 0, neither loop body runs.
        /// </summary>
        public int tFieldCount
        {
            get { return _fieldCount; }
        }

        /// <summary>
        /// Read-only length that is handed to GetRecord each time a record is built.
        /// </summary>
        public Int16 tFixedRecLen
        {
            get { return _fixedRecordLength; }
        }

        /// <summary>
        /// Gets/Sets the full record value (tRecord).  Note that this is where writing and parsing are actually done.
        /// </summary>
        public string tRecBuffer
        {
            // Builds the string fresh on every read and returns no cached copy, so the result
            // always reflects the current field values.
            get
            {
                // Runs once per read, before the first AddToRecord call, so this read's appends
                // start from the state it sets up.
                PrepAddToRecord();

                // For tFieldCount 3 the loop visits 0, 1 and 2 (0 <= 2 holds, 3 <= 2 does not).
                // For tFieldCount 0 the test 0 <= -1 fails at once, and only GetRecord runs.
                for (short iFields = 0; iFields <= tFieldCount - 1; iFields++)
                {
                    // Fixed fields are space-padded on the right to their tFieldLength, so "AB" in
                    // a field of length 6 is appended as "AB" plus four spaces. PadRight never
                    // shortens, so a value at or beyond the length is appended unchanged. The name
                    // test is ordinal and case-sensitive, so only the exact name "VarPortion"
                    // skips padding.
                    if (tFieldName(iFields) != "VarPortion")
                        AddToRecord(tGetFieldValue(iFields).PadRight(tFieldLength(iFields)), -1);

                    // Tests the opposite condition instead of using else. The two tests cannot
                    // both hold, so each field is appended exactly once.
                    if (tFieldName(iFields) == "VarPortion")
                    {
                        // The variable portion is appended without padding, so it adds exactly as
                        // many characters as its value has.
                        AddToRecord(tGetFieldValue(iFields), -1);
                    }
                }

                // tFixedRecLen goes to GetRecord together with everything appended above, and
                // GetRecord produces the returned string.
                return GetRecord(tFixedRecLen);
            }

            // Parses the assigned string into the fields in the same index order the getter writes
            // them, so a string produced by the getter splits back into the same fields.
            set
            {
                // Hands the incoming string to the split state before any GetField call, because
                // GetField is never given the string itself.
                PrepGetField(value);

                // Same bounds as the build loop: indices 0 to tFieldCount - 1, and nothing is
                // stored when tFieldCount is 0.
                for (short iFields = 0; iFields <= tFieldCount - 1; iFields++)
                {
                    // GetField receives only a length, never an offset. For repeated calls to
                    // return successive fields, the read position must advance inside the split
                    // state, so skipping or reordering a call here would shift every later field.
                    if (tFieldName(iFields) != "VarPortion")
                        tSetFieldValue(iFields, GetField(tFieldLength(iFields)));

                    // VarPortion passes -1 in place of a width; it is the only call in this loop
                    // not tied to tFieldLength.
                    if (tFieldName(iFields) == "VarPortion")
                        tSetFieldValue(iFields, GetField(-1));
                }
            }
        }

        /// <summary>
        /// ScannerHeader is the widest field set in this file, capped at 40 characters.
        /// </summary>
        public string ScannerHeader
        {
            get { return _scannerHeader; }
            set
            {
                // A value over 40 characters is cut to its first 40 and never reaches
                // GetAutoTrimmedField; a 45-character value keeps characters 0 to 39. A value of
                // 40 or fewer characters, including exactly 40 and the empty string, goes to
                // GetAutoTrimmedField with width 40. A null value throws NullReferenceException at
                // value.Length before anything is stored. Every property below follows this same
                // pattern with its own width.
                if (value.Length > 40)
                    _scannerHeader = value.Substring(0, 40);
                else
                    _scannerHeader = GetAutoTrimmedField(value, 40);
            }
        }

        /// <summary>
        /// Lithocode caps at 8: "ABCDEFGHIJ" is stored as "ABCDEFGH". A value of exactly 8
        /// characters is not cut and goes through GetAutoTrimmedField.
        /// </summary>
        public string Lithocode
        {
            get { return _lithocode; }
            set
            {
                if (value.Length > 8)
                    _lithocode = value.Substring(0, 8);
                else
                    _lithocode = GetAutoTrimmedField(value, 8);
            }
        }

        /// <summary>
        /// UnitID caps at 6, so a 7-character value loses only its last character.
        /// </summary>
        public string UnitID
        {
            get { return _unitID; }
            set
            {
                if (value.Length > 6)
                    _unitID = value.Substring(0, 6);
                else
                    _unitID = GetAutoTrimmedField(value, 6);
            }
        }

        /// <summary>
        /// CensusTract caps at 5: "123456" is stored as "12345".
        /// </summary>
        public string CensusTract
        {
            get { return _censusTract; }
            set
            {
                if (value.Length > 5)
                    _censusTract = value.Substring(0, 5);
                else
                    _censusTract = GetAutoTrimmedField(value, 5);
            }
        }

        /// <summary>
        /// ReportDate caps at 4 characters: "123456" is stored as "1234".
        /// </summary>
        public string ReportDate
        {
            get { return _reportDate; }
            set
            {
                if (value.Length > 4)
                    _reportDate = value.Substring(0, 4);
                else
                    _reportDate = GetAutoTrimmedField(value, 4);
            }
        }

        /// <summary>
        /// Width 1: "XY" is cut to "X" by Substring, while "X" alone goes to GetAutoTrimmedField
        /// with width 1.
        /// </summary>
        public string CrewMember1Type
        {
            get { return _crewMember1Type; }
            set
            {
                if (value.Length > 1)
                    _crewMember1Type = value.Substring(0, 1);
                else
                    _crewMember1Type = GetAutoTrimmedField(value, 1);
            }
        }

        /// <summary>
        /// Width 5, the same as CrewMember2 and CrewMember3: "ABCDEF" is stored as "ABCDE".
        /// </summary>
        public string CrewMember1
        {
            get { return _crewMember1; }
            set
            {
                if (value.Length > 5)
                    _crewMember1 = value.Substring(0, 5);
                else
                    _crewMember1 = GetAutoTrimmedField(value, 5);
            }
        }

        /// <summary>
        /// Width 1: "  " (two spaces) is longer than 1, so it is cut to a single space rather than
        /// trimmed.
        /// </summary>
        public string CrewMember2Type
        {
            get { return _crewMember2Type; }
            set
            {
                if (value.Length > 1)
                    _crewMember2Type = value.Substring(0, 1);
                else
                    _crewMember2Type = GetAutoTrimmedField(value, 1);
            }
        }

        /// <summary>
        /// Width 5: a 5-character value is not cut but still passes through GetAutoTrimmedField.
        /// </summary>
        public string CrewMember2
        {
            get { return _crewMember2; }
            set
            {
                if (value.Length > 5)
                    _crewMember2 = value.Substring(0, 5);
                else
                    _crewMember2 = GetAutoTrimmedField(value, 5);
            }
        }

        /// <summary>
        /// Width 1: truncation keeps the leading character, so " Z" is stored as a space, not as
        /// "Z".
        /// </summary>
        public string CrewMember3Type
        {
            get { return _crewMember3Type; }
            set
            {
                if (value.Length > 1)
                    _crewMember3Type = value.Substring(0, 1);
                else
                    _crewMember3Type = GetAutoTrimmedField(value, 1);
            }
        }

        /// <summary>
        /// Width 5: only values of six or more characters take the Substring branch.
        /// </summary>
        public string CrewMember3
        {
            get { return _crewMember3; }
            set
            {
                if (value.Length > 5)
                    _crewMember3 = value.Substring(0, 5);
                else
                    _crewMember3 = GetAutoTrimmedField(value, 5);
            }
        }

        /// <summary>
        /// CM1Reported, CM2Reported and CM3Reported are each one character wide. An empty string is
        /// not cut and goes to GetAutoTrimmedField with width 1.
        /// </summary>
        public string CM1Reported
        {
            get { return _cM1Reported; }
            set
            {
                if (value.Length > 1)
                    _cM1Reported = value.Substring(0, 1);
                else
                    _cM1Reported = GetAutoTrimmedField(value, 1);
            }
        }

        /// <summary>
        /// Width 1, following the same rules as CM1Reported.
        /// </summary>
        public string CM2Reported
        {
            get { return _cM2Reported; }
            set
            {
                if (value.Length > 1)
                    _cM2Reported = value.Substring(0, 1);
                else
                    _cM2Reported = GetAutoTrimmedField(value, 1);
            }
        }

        /// <summary>
        /// Width 1: of "NO", only "N" is stored.
        /// </summary>
        public string CM3Reported
        {
            get { return _cM3Reported; }
            set
            {
                if (value.Length > 1)
                    _cM3Reported = value.Substring(0, 1);
                else
                    _cM3Reported = GetAutoTrimmedField(value, 1);
            }
        }

        /// <summary>
        /// Width 1: a null assignment throws before the stored value changes.
        /// </summary>
        public string ResponseOutcome
        {
            get { return _responseOutcome; }
            set
            {
                if (value.Length > 1)
                    _responseOutcome = value.Substring(0, 1);
                else
                    _responseOutcome = GetAutoTrimmedField(value, 1);
            }
        }

        /// <summary>
        /// ResearchCode caps at 5: "ABCDE1" is stored as "ABCDE".
        /// </summary>
        public string ResearchCode
        {
            get { return _researchCode; }
            set
            {
                if (value.Length > 5)
                    _researchCode = value.Substring(0, 5);
                else
                    _researchCode = GetAutoTrimmedField(value, 5);
            }
        }

        /// <summary>
        /// The six time properties from DispatchTime to AvailableTime all have width 4. "12345" is
        /// stored as "1234", while "123" goes to GetAutoTrimmedField with width 4.
        /// </summary>
        public string DispatchTime
        {
            get { return _dispatchTime; }
            set
            {
                if (value.Length > 4)
                    _dispatchTime = value.Substring(0, 4);
                else
                    _dispatchTime = GetAutoTrimmedField(value, 4);
            }
        }

        /// <summary>
        /// Width 4: only input of five or more characters is cut.
        /// </summary>
        public string EnrouteTime
        {
            get { return _enrouteTime; }
            set
            {
                if (value.Length > 4)
                    _enrouteTime = value.Substring(0, 4);
                else
                    _enrouteTime = GetAutoTrimmedField(value, 4);
            }
        }

        /// <summary>
        /// Width 4: an empty value goes to GetAutoTrimmedField, not Substring.
        /// </summary>
        public string ArriveSceneTime
        {
            get { return _arriveSceneTime; }
            set
            {
                if (value.Length > 4)
                    _arriveSceneTime = value.Substring(0, 4);
                else
                    _arriveSceneTime = GetAutoTrimmedField(value, 4);
            }
        }

        /// <summary>
        /// Width 4: "ABCDE" is stored as "ABCD".
        /// </summary>
        public string DepartSceneTime
        {
            get { return _departSceneTime; }
            set
            {
                if (value.Length > 4)
                    _departSceneTime = value.Substring(0, 4);
                else
                    _departSceneTime = GetAutoTrimmedField(value, 4);
            }
        }

        /// <summary>
        /// Width 4: the cut keeps the leading characters, so "  1234" is stored as "  12".
        /// </summary>
        public string ArriveDestTime
        {
            get { return _arriveDestTime; }
            set
            {
                if (value.Length > 4)
                    _arriveDestTime = value.Substring(0, 4);
                else
                    _arriveDestTime = GetAutoTrimmedField(value, 4);
            }
        }

        /// <summary>
        /// Width 4; the last of the six four-character time fields.
        /// </summary>
        public string AvailableTime
        {
            get { return _availableTime; }
            set
            {
                if (value.Length > 4)
                    _availableTime = value.Substring(0, 4);
                else
                    _availableTime = GetAutoTrimmedField(value, 4);
            }
        }

        /// <summary>
        /// IncidentLocation through RoundTrip are all one character wide and keep only the first
        /// character of longer input.
        /// </summary>
        public string IncidentLocation
        {
            get { return _incidentLocation; }
            set
            {
                if (value.Length > 1)
                    _incidentLocation = value.Substring(0, 1);
                else
                    _incidentLocation = GetAutoTrimmedField(value, 1);
            }
        }

        /// <summary>
        /// Width 1: "YES" is stored as "Y".
        /// </summary>
        public string WorkRelated
        {
            get { return _workRelated; }
            set
            {
                if (value.Length > 1)
                    _workRelated = value.Substring(0, 1);
                else
                    _workRelated = GetAutoTrimmedField(value, 1);
            }
        }

        /// <summary>
        /// Width 1: a single character takes the GetAutoTrimmedField branch.
        /// </summary>
        public string IncidentType
        {
            get { return _incidentType; }
            set
            {
                if (value.Length > 1)
                    _incidentType = value.Substring(0, 1);
                else
                    _incidentType = GetAutoTrimmedField(value, 1);
            }
        }

        /// <summary>
        /// Width 1: only the length is checked here, so any character is accepted.
        /// </summary>
        public string MutualAid
        {
            get { return _mutualAid; }
            set
            {
                if (value.Length > 1)
                    _mutualAid = value.Substring(0, 1);
                else
                    _mutualAid = GetAutoTrimmedField(value, 1);
            }
        }

        /// <summary>
        /// Width 1; the last of this run of one-character fields.
        /// </summary>
        public string RoundTrip
        {
            get { return _roundTrip; }
            set
            {
                if (value.Length > 1)
                    _roundTrip = value.Substring(0, 1);
                else
                    _roundTrip = GetAutoTrimmedField(value, 1);
            }
        }

        /// <summary>
        /// Age is two characters wide, and cutting is silent: "103" is stored as "10" with no error
        /// raised.
        /// </summary>
        public string Age
        {
            get { return _age; }
            set
            {
                if (value.Length > 2)
                    _age = value.Substring(0, 2);
                else
                    _age = GetAutoTrimmedField(value, 2);
            }
        }

        /// <summary>
        /// Width 1, kept separate from the two-character Age.
        /// </summary>
        public string AgeUnits
        {
            get { return _ageUnits; }
            set
            {
                if (value.Length > 1)
                    _ageUnits = value.Substring(0, 1);
                else
                    _ageUnits = GetAutoTrimmedField(value, 1);
            }
        }

        /// <summary>
        /// Width 1: "NO" becomes "N".
        /// </summary>
        public string AgeApproximate
        {
            get { return _ageApproximate; }
            set
            {
                if (value.Length > 1)
                    _ageApproximate = value.Substring(0, 1);
                else
                    _ageApproximate = GetAutoTrimmedField(value, 1);
            }
        }

        /// <summary>
        /// Width 1: an empty value is handed to GetAutoTrimmedField unchanged.
        /// </summary>
        public string Sex
        {
            get { return _sex; }
            set
            {
                if (value.Length > 1)
                    _sex = value.Substring(0, 1);
                else
                    _sex = GetAutoTrimmedField(value, 1);
            }
        }

        /// <summary>
        /// Width 1: longer input keeps only its first character.
        /// </summary>
        public string EthnicOrigin
        {
            get { return _ethnicOrigin; }
            set
            {
                if (value.Length > 1)
                    _ethnicOrigin = value.Substring(0, 1);
                else
                    _ethnicOrigin = GetAutoTrimmedField(value, 1);
            }
        }

        /// <summary>
        /// Width 1, like the SecSusp properties that follow.
        /// </summary>
        public string PrimSuspIllness
        {
            get { return _primSuspIllness; }
            set
            {
                if (value.Length > 1)
                    _primSuspIllness = value.Substring(0, 1);
                else
                    _primSuspIllness = GetAutoTrimmedField(value, 1);
            }
        }

        /// <summary>
        /// Every SecSusp property, from SecSuspAbdominalPain to SecSuspOther, is one character wide
        /// and keeps only the first character of longer input.
        /// </summary>
        public string SecSuspAbdominalPain
        {
            get { return _secSuspAbdominalPain; }
            set
            {
                if (value.Length > 1)
                    _secSuspAbdominalPain = value.Substring(0, 1);
                else
                    _secSuspAbdominalPain = GetAutoTrimmedField(value, 1);
            }
        }

        /// <summary>
        /// Width 1: "YN" is stored as "Y".
        /// </summary>
        public string SecSuspAirwayObstruction
        {
            get { return _secSuspAirwayObstruction; }
            set
            {
                if (value.Length > 1)
                    _secSuspAirwayObstruction = value.Substring(0, 1);
                else
                    _secSuspAirwayObstruction = GetAutoTrimmedField(value, 1);
            }
        }

        /// <summary>
        /// Width 1, same rule as SecSuspAbdominalPain.
        /// </summary>
        public string SecSuspAllergicReaction
        {
            get { return _secSuspAllergicReaction; }
            set
            {
                if (value.Length > 1)
                    _secSuspAllergicReaction = value.Substring(0, 1);
                else
                    _secSuspAllergicReaction = GetAutoTrimmedField(value, 1);
            }
        }

        /// <summary>
        /// Width 1: a single character is passed to GetAutoTrimmedField.
        /// </summary>
        public string SecSuspBehaviorial
        {
            get { return _secSuspBehaviorial; }
            set
            {
                if (value.Length > 1)
                    _secSuspBehaviorial = value.Substring(0, 1);
                else
                    _secSuspBehaviorial = GetAutoTrimmedField(value, 1);
            }
        }

        /// <summary>
        /// Width 1, same rule as SecSuspAbdominalPain.
        /// </summary>
        public string SecSuspBreathingDifficulty
        {
            get { return _secSuspBreathingDifficulty; }
            set
            {
                if (value.Length > 1)
                    _secSuspBreathingDifficulty = value.Substring(0, 1);
                else
                    _secSuspBreathingDifficulty = GetAutoTrimmedField(value, 1);
            }
        }

        /// <summary>
        /// Width 1: a null value throws at value.Length.
        /// </summary>
        public string SecSuspCardiacArrest
        {
            get { return _secSuspCardiacArrest; }
            set
            {
                if (value.Length > 1)
                    _secSuspCardiacArrest = value.Substring(0, 1);
                else
                    _secSuspCardiacArrest = GetAutoTrimmedField(value, 1);
            }
        }

        /// <summary>
        /// Width 1, same rule as SecSuspAbdominalPain.
        /// </summary>
        public string SecSuspCardiacSymptoms
        {
            get { return _secSuspCardiacSymptoms; }
            set
            {
                if (value.Length > 1)
                    _secSuspCardiacSymptoms = value.Substring(0, 1);
                else
                    _secSuspCardiacSymptoms = GetAutoTrimmedField(value, 1);
            }
        }

        /// <summary>
        /// Width 1: an empty string goes to GetAutoTrimmedField.
        /// </summary>
        public string SecSuspDehydration
        {
            get { return _secSuspDehydration; }
            set
            {
                if (value.Length > 1)
                    _secSuspDehydration = value.Substring(0, 1);
                else
                    _secSuspDehydration = GetAutoTrimmedField(value, 1);
            }
        }

        /// <summary>
        /// Width 1, same rule as SecSuspAbdominalPain.
        /// </summary>
        public string SecSuspDiabeticSymptoms
        {
            get { return _secSuspDiabeticSymptoms; }
            set
            {
                if (value.Length > 1)
                    _secSuspDiabeticSymptoms = value.Substring(0, 1);
                else
                    _secSuspDiabeticSymptoms = GetAutoTrimmedField(value, 1);
            }
        }

        /// <summary>
        /// Width 1: " X" is stored as a space.
        /// </summary>
        public string SecSuspDizziness
        {
            get { return _secSuspDizziness; }
            set
            {
                if (value.Length > 1)
                    _secSuspDizziness = value.Substring(0, 1);
                else
                    _secSuspDizziness = GetAutoTrimmedField(value, 1);
            }
        }

        /// <summary>
        /// Width 1, same rule as SecSuspAbdominalPain.
        /// </summary>
        public string SecSuspDrowning
        {
            get { return _secSuspDrowning; }
            set
            {
                if (value.Length > 1)
                    _secSuspDrowning = value.Substring(0, 1);
                else
                    _secSuspDrowning = GetAutoTrimmedField(value, 1);
            }
        }

        /// <summary>
        /// Width 1: only length is checked, and any character is accepted.
        /// </summary>
        public string SecSuspGIProblem
        {
            get { return _secSuspGIProblem; }
            set
            {
                if (value.Length > 1)
                    _secSuspGIProblem = value.Substring(0, 1);
                else
                    _secSuspGIProblem = GetAutoTrimmedField(value, 1);
            }
        }

        /// <summary>
        /// Width 1, same rule as SecSuspAbdominalPain.
        /// </summary>
        public string SecSuspHemorrhage
        {
            get { return _secSuspHemorrhage; }
            set
            {
                if (value.Length > 1)
                    _secSuspHemorrhage = value.Substring(0, 1);
                else
                    _secSuspHemorrhage = GetAutoTrimmedField(value, 1);
            }
        }

        /// <summary>
        /// Width 1: "AB" is stored as "A".
        /// </summary>
        public string SecSuspHyperthermia
        {
            get { return _secSuspHyperthermia; }
            set
            {
                if (value.Length > 1)
                    _secSuspHyperthermia = value.Substring(0, 1);
                else
                    _secSuspHyperthermia = GetAutoTrimmedField(value, 1);
            }
        }

        /// <summary>
        /// Width 1, same rule as SecSuspAbdominalPain.
        /// </summary>
        public string SecSuspHypothermia
        {
            get { return _secSuspHypothermia; }
            set
            {
                if (value.Length > 1)
                    _secSuspHypothermia = value.Substring(0, 1);
                else
                    _secSuspHypothermia = GetAutoTrimmedField(value, 1);
            }
        }

        /// <summary>
        /// Width 1: a single character goes to GetAutoTrimmedField.
        /// </summary>
        public string SecSuspLossofConsciousness
        {
            get { return _secSuspLossofConsciousness; }
            set
            {
                if (value.Length > 1)
                    _secSuspLossofConsciousness = value.Substring(0, 1);
                else
                    _secSuspLossofConsciousness = GetAutoTrimmedField(value, 1);
            }
        }

        /// <summary>
        /// Width 1, same rule as SecSuspAbdominalPain.
        /// </summary>
        public string SecSuspNauseaVomiting
        {
            get { return _secSuspNauseaVomiting; }
            set
            {
                if (value.Length > 1)
                    _secSuspNauseaVomiting = value.Substring(0, 1);
                else
                    _secSuspNauseaVomiting = GetAutoTrimmedField(value, 1);
            }
        }

        /// <summary>
        /// Width 1: "XYZ" is stored as "X".
        /// </summary>
        public string SecSuspObGyn
        {
            get { return _secSuspObGyn; }
            set
            {
                if (value.Length > 1)
                    _secSuspObGyn = value.Substring(0, 1);
                else
                    _secSuspObGyn = GetAutoTrimmedField(value, 1);
            }
        }

        /// <summary>
        /// Width 1, same rule as SecSuspAbdominalPain.
        /// </summary>
        public string SecSuspPain
        {
            get { return _secSuspPain; }
            set
            {
                if (value.Length > 1)
                    _secSuspPain = value.Substring(0, 1);
                else
                    _secSuspPain = GetAutoTrimmedField(value, 1);
            }
        }

        /// <summary>
        /// Width 1: a null value throws before anything is stored.
        /// </summary>
        public string SecSuspParalysis
        {
            get { return _secSuspParalysis; }
            set
            {
                if (value.Length > 1)
                    _secSuspParalysis = value.Substring(0, 1);
                else
                    _secSuspParalysis = GetAutoTrimmedField(value, 1);
            }
        }

        /// <summary>
        /// Width 1, same rule as SecSuspAbdominalPain.
        /// </summary>
        public string SecSuspPoisonOD
        {
            get { return _secSuspPoisonOD; }
            set
            {
                if (value.Length > 1)
                    _secSuspPoisonOD = value.Substring(0, 1);
                else
                    _secSuspPoisonOD = GetAutoTrimmedField(value, 1);
            }
        }

        /// <summary>
        /// Width 1: an empty string is not cut.
        /// </summary>
        public string SecSuspRespiratoryArrest
        {
            get { return _secSuspRespiratoryArrest; }
            set
            {
                if (value.Length > 1)
                    _secSuspRespiratoryArrest = value.Substring(0, 1);
                else
                    _secSuspRespiratoryArrest = GetAutoTrimmedField(value, 1);
            }
        }

        /// <summary>
        /// Width 1, same rule as SecSuspAbdominalPain.
        /// </summary>
        public string SecSuspSeizure
        {
            get { return _secSuspSeizure; }
            set
            {
                if (value.Length > 1)
                    _secSuspSeizure = value.Substring(0, 1);
                else
                    _secSuspSeizure = GetAutoTrimmedField(value, 1);
            }
        }

        /// <summary>
        /// Width 1: "NO" is stored as "N".
        /// </summary>
        public string SecSuspShock
        {
            get { return _secSuspShock; }
            set
            {
                if (value.Length > 1)
                    _secSuspShock = value.Substring(0, 1);
                else
                    _secSuspShock = GetAutoTrimmedField(value, 1);
            }
        }

        /// <summary>
        /// Width 1, same rule as SecSuspAbdominalPain.
        /// </summary>
        public string SecSuspStrokeCva
        {
            get { return _secSuspStrokeCva; }
            set
            {
                if (value.Length > 1)
                    _secSuspStrokeCva = value.Substring(0, 1);
                else
                    _secSuspStrokeCva = GetAutoTrimmedField(value, 1);
            }
        }

        /// <summary>
        /// Width 1: a single character goes to GetAutoTrimmedField.
        /// </summary>
        public string SecSuspWeakness
        {
            get { return _secSuspWeakness; }
            set
            {
                if (value.Length > 1)
                    _secSuspWeakness = value.Substring(0, 1);
                else
                    _secSuspWeakness = GetAutoTrimmedField(value, 1);
            }
        }

        /// <summary>
        /// Width 1; the last SecSusp property.
        /// </summary>
        public string SecSuspOther
        {
            get { return _secSuspOther; }
            set
            {
                if (value.Length > 1)
                    _secSuspOther = value.Substring(0, 1);
                else
                    _secSuspOther = GetAutoTrimmedField(value, 1);
            }
        }

        /// <summary>
        /// NoInjury is one character wide: "YES" is stored as "Y".
        /// </summary>
        public string NoInjury
        {
            get { return _noInjury; }
            set
            {
                if (value.Length > 1)
                    _noInjury = value.Substring(0, 1);
                else
                    _noInjury = GetAutoTrimmedField(value, 1);
            }
        }

        /// <summary>
        /// Every Matrix property is one character wide. They come in groups of nine per area (Head,
        /// Face, Eye, Neck, Chest), and each group runs Amputate, Burn, Blunt, Fracture, Pain,
        /// Paralysis, Penetrate, SoftClosed, SoftOpen.
        /// </summary>
        public string MatrixHeadAmputate
        {
            get { return _matrixHeadAmputate; }
            set
            {
                if (value.Length > 1)
                    _matrixHeadAmputate = value.Substring(0, 1);
                else
                    _matrixHeadAmputate = GetAutoTrimmedField(value, 1);
            }
        }

        /// <summary>
        /// Width 1, like the rest of the Head group.
        /// </summary>
        public string MatrixHeadBurn
        {
            get { return _matrixHeadBurn; }
            set
            {
                if (value.Length > 1)
                    _matrixHeadBurn = value.Substring(0, 1);
                else
                    _matrixHeadBurn = GetAutoTrimmedField(value, 1);
            }
        }

        /// <summary>
        /// Width 1: "XY" is stored as "X".
        /// </summary>
        public string MatrixHeadBlunt
        {
            get { return _matrixHeadBlunt; }
            set
            {
                if (value.Length > 1)
                    _matrixHeadBlunt = value.Substring(0, 1);
                else
                    _matrixHeadBlunt = GetAutoTrimmedField(value, 1);
            }
        }

        /// <summary>
        /// Width 1, like the rest of the Head group.
        /// </summary>
        public string MatrixHeadFracture
        {
            get { return _matrixHeadFracture; }
            set
            {
                if (value.Length > 1)
                    _matrixHeadFracture = value.Substring(0, 1);
                else
                    _matrixHeadFracture = GetAutoTrimmedField(value, 1);
            }
        }

        /// <summary>
        /// Width 1: an empty string goes to GetAutoTrimmedField.
        /// </summary>
        public string MatrixHeadPain
        {
            get { return _matrixHeadPain; }
            set
            {
                if (value.Length > 1)
                    _matrixHeadPain = value.Substring(0, 1);
                else
                    _matrixHeadPain = GetAutoTrimmedField(value, 1);
            }
        }

        /// <summary>
        /// Width 1, like the rest of the Head group.
        /// </summary>
        public string MatrixHeadParalysis
        {
            get { return _matrixHeadParalysis; }
            set
            {
                if (value.Length > 1)
                    _matrixHeadParalysis = value.Substring(0, 1);
                else
                    _matrixHeadParalysis = GetAutoTrimmedField(value, 1);
            }
        }

        /// <summary>
        /// Width 1: a null value throws at value.Length.
        /// </summary>
        public string MatrixHeadPenetrate
        {
            get { return _matrixHeadPenetrate; }
            set
            {
                if (value.Length > 1)
                    _matrixHeadPenetrate = value.Substring(0, 1);
                else
                    _matrixHeadPenetrate = GetAutoTrimmedField(value, 1);
            }
        }

        /// <summary>
        /// Width 1, like the rest of the Head group.
        /// </summary>
        public string MatrixHeadSoftClosed
        {
            get { return _matrixHeadSoftClosed; }
            set
            {
                if (value.Length > 1)
                    _matrixHeadSoftClosed = value.Substring(0, 1);
                else
                    _matrixHeadSoftClosed = GetAutoTrimmedField(value, 1);
            }
        }

        /// <summary>
        /// Width 1; closes the Head group.
        /// </summary>
        public string MatrixHeadSoftOpen
        {
            get { return _matrixHeadSoftOpen; }
            set
            {
                if (value.Length > 1)
                    _matrixHeadSoftOpen = value.Substring(0, 1);
                else
                    _matrixHeadSoftOpen = GetAutoTrimmedField(value, 1);
            }
        }

        /// <summary>
        /// Width 1; opens the Face group in the same nine-item order as Head.
        /// </summary>
        public string MatrixFaceAmputate
        {
            get { return _matrixFaceAmputate; }
            set
            {
                if (value.Length > 1)
                    _matrixFaceAmputate = value.Substring(0, 1);
                else
                    _matrixFaceAmputate = GetAutoTrimmedField(value, 1);
            }
        }

        /// <summary>
        /// Width 1, like the rest of the Face group.
        /// </summary>
        public string MatrixFaceBurn
        {
            get { return _matrixFaceBurn; }
            set
            {
                if (value.Length > 1)
                    _matrixFaceBurn = value.Substring(0, 1);
                else
                    _matrixFaceBurn = GetAutoTrimmedField(value, 1);
            }
        }

        /// <summary>
        /// Width 1: " Y" is stored as a space.
        /// </summary>
        public string MatrixFaceBlunt
        {
            get { return _matrixFaceBlunt; }
            set
            {
                if (value.Length > 1)
                    _matrixFaceBlunt = value.Substring(0, 1);
                else
                    _matrixFaceBlunt = GetAutoTrimmedField(value, 1);
            }
        }

        /// <summary>
        /// Width 1, like the rest of the Face group.
        /// </summary>
        public string MatrixFaceFracture
        {
            get { return _matrixFaceFracture; }
            set
            {
                if (value.Length > 1)
                    _matrixFaceFracture = value.Substring(0, 1);
                else
                    _matrixFaceFracture = GetAutoTrimmedField(value, 1);
            }
        }

        /// <summary>
        /// Width 1: a single character goes to GetAutoTrimmedField.
        /// </summary>
        public string MatrixFacePain
        {
            get { return _matrixFacePain; }
            set
            {
                if (value.Length > 1)
                    _matrixFacePain = value.Substring(0, 1);
                else
                    _matrixFacePain = GetAutoTrimmedField(value, 1);
            }
        }

        /// <summary>
        /// Width 1, like the rest of the Face group.
        /// </summary>
        public string MatrixFaceParalysis
        {
            get { return _matrixFaceParalysis; }
            set
            {
                if (value.Length > 1)
                    _matrixFaceParalysis = value.Substring(0, 1);
                else
                    _matrixFaceParalysis = GetAutoTrimmedField(value, 1);
            }
        }

        /// <summary>
        /// Width 1: "AB" is stored as "A".
        /// </summary>
        public string MatrixFacePenetrate
        {
            get { return _matrixFacePenetrate; }
            set
            {
                if (value.Length > 1)
                    _matrixFacePenetrate = value.Substring(0, 1);
                else
                    _matrixFacePenetrate = GetAutoTrimmedField(value, 1);
            }
        }

        /// <summary>
        /// Width 1, like the rest of the Face group.
        /// </summary>
        public string MatrixFaceSoftClosed
        {
            get { return _matrixFaceSoftClosed; }
            set
            {
                if (value.Length > 1)
                    _matrixFaceSoftClosed = value.Substring(0, 1);
                else
                    _matrixFaceSoftClosed = GetAutoTrimmedField(value, 1);
            }
        }

        /// <summary>
        /// Width 1; closes the Face group.
        /// </summary>
        public string MatrixFaceSoftOpen
        {
            get { return _matrixFaceSoftOpen; }
            set
            {
                if (value.Length > 1)
                    _matrixFaceSoftOpen = value.Substring(0, 1);
                else
                    _matrixFaceSoftOpen = GetAutoTrimmedField(value, 1);
            }
        }

        /// <summary>
        /// Width 1; opens the Eye group in the same nine-item order.
        /// </summary>
        public string MatrixEyeAmputate
        {
            get { return _matrixEyeAmputate; }
            set
            {
                if (value.Length > 1)
                    _matrixEyeAmputate = value.Substring(0, 1);
                else
                    _matrixEyeAmputate = GetAutoTrimmedField(value, 1);
            }
        }

        /// <summary>
        /// Width 1, like the rest of the Eye group.
        /// </summary>
        public string MatrixEyeBurn
        {
            get { return _matrixEyeBurn; }
            set
            {
                if (value.Length > 1)
                    _matrixEyeBurn = value.Substring(0, 1);
                else
                    _matrixEyeBurn = GetAutoTrimmedField(value, 1);
            }
        }

        /// <summary>
        /// Width 1: an empty string is not cut.
        /// </summary>
        public string MatrixEyeBlunt
        {
            get { return _matrixEyeBlunt; }
            set
            {
                if (value.Length > 1)
                    _matrixEyeBlunt = value.Substring(0, 1);
                else
                    _matrixEyeBlunt = GetAutoTrimmedField(value, 1);
            }
        }

        /// <summary>
        /// Width 1, like the rest of the Eye group.
        /// </summary>
        public string MatrixEyeFracture
        {
            get { return _matrixEyeFracture; }
            set
            {
                if (value.Length > 1)
                    _matrixEyeFracture = value.Substring(0, 1);
                else
                    _matrixEyeFracture = GetAutoTrimmedField(value, 1);
            }
        }

        /// <summary>
        /// Width 1: "NO" is stored as "N".
        /// </summary>
        public string MatrixEyePain
        {
            get { return _matrixEyePain; }
            set
            {
                if (value.Length > 1)
                    _matrixEyePain = value.Substring(0, 1);
                else
                    _matrixEyePain = GetAutoTrimmedField(value, 1);
            }
        }

        /// <summary>
        /// Width 1, like the rest of the Eye group.
        /// </summary>
        public string MatrixEyeParalysis
        {
            get { return _matrixEyeParalysis; }
            set
            {
                if (value.Length > 1)
                    _matrixEyeParalysis = value.Substring(0, 1);
                else
                    _matrixEyeParalysis = GetAutoTrimmedField(value, 1);
            }
        }

        /// <summary>
        /// Width 1: only length is checked, and any character is accepted.
        /// </summary>
        public string MatrixEyePenetrate
        {
            get { return _matrixEyePenetrate; }
            set
            {
                if (value.Length > 1)
                    _matrixEyePenetrate = value.Substring(0, 1);
                else
                    _matrixEyePenetrate = GetAutoTrimmedField(value, 1);
            }
        }

        /// <summary>
        /// Width 1, like the rest of the Eye group.
        /// </summary>
        public string MatrixEyeSoftClosed
        {
            get { return _matrixEyeSoftClosed; }
            set
            {
                if (value.Length > 1)
                    _matrixEyeSoftClosed = value.Substring(0, 1);
                else
                    _matrixEyeSoftClosed = GetAutoTrimmedField(value, 1);
            }
        }

        /// <summary>
        /// Width 1; closes the Eye group.
        /// </summary>
        public string MatrixEyeSoftOpen
        {
            get { return _matrixEyeSoftOpen; }
            set
            {
                if (value.Length > 1)
                    _matrixEyeSoftOpen = value.Substring(0, 1);
                else
                    _matrixEyeSoftOpen = GetAutoTrimmedField(value, 1);
            }
        }

        /// <summary>
        /// Width 1; opens the Neck group in the same nine-item order.
        /// </summary>
        public string MatrixNeckAmputate
        {
            get { return _matrixNeckAmputate; }
            set
            {
                if (value.Length > 1)
                    _matrixNeckAmputate = value.Substring(0, 1);
                else
                    _matrixNeckAmputate = GetAutoTrimmedField(value, 1);
            }
        }

        /// <summary>
        /// Width 1, like the rest of the Neck group.
        /// </summary>
        public string MatrixNeckBurn
        {
            get { return _matrixNeckBurn; }
            set
            {
                if (value.Length > 1)
                    _matrixNeckBurn = value.Substring(0, 1);
                else
                    _matrixNeckBurn = GetAutoTrimmedField(value, 1);
            }
        }

        /// <summary>
        /// Width 1: "XY" is stored as "X".
        /// </summary>
        public string MatrixNeckBlunt
        {
            get { return _matrixNeckBlunt; }
            set
            {
                if (value.Length > 1)
                    _matrixNeckBlunt = value.Substring(0, 1);
                else
                    _matrixNeckBlunt = GetAutoTrimmedField(value, 1);
            }
        }

        /// <summary>
        /// Width 1, like the rest of the Neck group.
        /// </summary>
        public string MatrixNeckFracture
        {
            get { return _matrixNeckFracture; }
            set
            {
                if (value.Length > 1)
                    _matrixNeckFracture = value.Substring(0, 1);
                else
                    _matrixNeckFracture = GetAutoTrimmedField(value, 1);
            }
        }

        /// <summary>
        /// Width 1: a null value throws before anything is stored.
        /// </summary>
        public string MatrixNeckPain
        {
            get { return _matrixNeckPain; }
            set
            {
                if (value.Length > 1)
                    _matrixNeckPain = value.Substring(0, 1);
                else
                    _matrixNeckPain = GetAutoTrimmedField(value, 1);
            }
        }

        /// <summary>
        /// Width 1, like the rest of the Neck group.
        /// </summary>
        public string MatrixNeckParalysis
        {
            get { return _matrixNeckParalysis; }
            set
            {
                if (value.Length > 1)
                    _matrixNeckParalysis = value.Substring(0, 1);
                else
                    _matrixNeckParalysis = GetAutoTrimmedField(value, 1);
            }
        }

        /// <summary>
        /// Width 1: a single character goes to GetAutoTrimmedField.
        /// </summary>
        public string MatrixNeckPenetrate
        {
            get { return _matrixNeckPenetrate; }
            set
            {
                if (value.Length > 1)
                    _matrixNeckPenetrate = value.Substring(0, 1);
                else
                    _matrixNeckPenetrate = GetAutoTrimmedField(value, 1);
            }
        }

        /// <summary>
        /// Width 1, like the rest of the Neck group.
        /// </summary>
        public string MatrixNeckSoftClosed
        {
            get { return _matrixNeckSoftClosed; }
            set
            {
                if (value.Length > 1)
                    _matrixNeckSoftClosed = value.Substring(0, 1);
                else
                    _matrixNeckSoftClosed = GetAutoTrimmedField(value, 1);
            }
        }

        /// <summary>
        /// Width 1; closes the Neck group.
        /// </summary>
        public string MatrixNeckSoftOpen
        {
            get { return _matrixNeckSoftOpen; }
            set
            {
                if (value.Length > 1)
                    _matrixNeckSoftOpen = value.Substring(0, 1);
                else
                    _matrixNeckSoftOpen = GetAutoTrimmedField(value, 1);
            }
        }

        /// <summary>
        /// Width 1; opens the Chest group in the same nine-item order.
        /// </summary>
        public string MatrixChestAmputate
        {
            get { return _matrixChestAmputate; }
            set
            {
                if (value.Length > 1)
                    _matrixChestAmputate = value.Substring(0, 1);
                else
                    _matrixChestAmputate = GetAutoTrimmedField(value, 1);
            }
        }

        /// <summary>
        /// Width 1, like the rest of the Chest group.
        /// </summary>
        public string MatrixChestBurn
        {
            get { return _matrixChestBurn; }
            set
            {
                if (value.Length > 1)
                    _matrixChestBurn = value.Substring(0, 1);
                else
                    _matrixChestBurn = GetAutoTrimmedField(value, 1);
            }
        }

        /// <summary>
        /// Width 1: "AB" is stored as "A".
        /// </summary>
        public string MatrixChestBlunt
        {
            get { return _matrixChestBlunt; }
            set
            {
                if (value.Length > 1)
                    _matrixChestBlunt = value.Substring(0, 1);
                else
                    _matrixChestBlunt = GetAutoTrimmedField(value, 1);
            }
        }

        /// <summary>
        /// Width 1, like the rest of the Chest group.
        /// </summary>
        public string MatrixChestFracture
        {
            get { return _matrixChestFracture; }
            set
            {
                if (value.Length > 1)
                    _matrixChestFracture = value.Substring(0, 1);
                else
                    _matrixChestFracture = GetAutoTrimmedField(value, 1);
            }
        }

        /// <summary>
        /// Width 1: an empty string goes to GetAutoTrimmedField.
        /// </summary>
        public string MatrixChestPain
        {
            get { return _matrixChestPain; }
            set
            {
                if (value.Length > 1)
                    _matrixChestPain = value.Substring(0, 1);
                else
                    _matrixChestPain = GetAutoTrimmedField(value, 1);
            }
        }

        /// <summary>
        /// Width 1, like the rest of the Chest group.
        /// </summary>
        public string MatrixChestParalysis
        {
            get { return _matrixChestParalysis; }
            set
            {
                if (value.Length > 1)
                    _matrixChestParalysis = value.Substring(0, 1);
                else
                    _matrixChestParalysis = GetAutoTrimmedField(value, 1);
            }
        }

        /// <summary>
        /// Width 1: " Z" is stored as a space.
        /// </summary>
        public string MatrixChestPenetrate
        {
            get { return _matrixChestPenetrate; }
            set
            {
                if (value.Length > 1)
                    _matrixChestPenetrate = value.Substring(0, 1);
                else
                    _matrixChestPenetrate = GetAutoTrimmedField(value, 1);
            }
        }

        /// <summary>
        /// Width 1, like the rest of the Chest group.
        /// </summary>
        public string MatrixChestSoftClosed
        {
            get { return _matrixChestSoftClosed; }
            set
            {
                if (value.Length > 1)
                    _matrixChestSoftClosed = value.Substring(0, 1);
                else
                    _matrixChestSoftClosed = GetAutoTrimmedField(value, 1);
            }
        }

        /// <summary>
        /// Width 1; the last property in the file, closing the Chest group.
        /// </summary>
        public string MatrixChestSoftOpen
        {
            get { return _matrixChestSoftOpen; }
            set
            {
                if (value.Length > 1)
                    _matrixChestSoftOpen = value.Substring(0, 1);
                else
                    _matrixChestSoftOpen = GetAutoTrimmedField(value, 1);
            }
        }
    }
}
