/*
 * Maps one flat text record onto 114 named string fields and back: the first 113 sit at fixed
 * widths that add up to a 977-character block, and the last, VarPortion, takes whatever text
 * follows that block. tRecBuffer is the hub. Reading it walks the fields by index, pads each to
 * its width and joins them; writing it walks the same indexes, cuts the text into slices with a
 * 1-based cursor and passes each slice through the matching property setter. Six parallel switches
 * tie each index to a name, offset, width and value, so they must stay in the same order. Setters
 * cap each value at its width and then trim or pad it according to AutoTrimFields, and changing
 * that flag re-parses the whole record so existing values follow the new mode.
 */
using System;
using System.Reflection;

namespace QuaveVik.Zalvero.Common.Objects
{
    /// <summary>
    /// Marked serializable, so the working state used by tRecBuffer is serialized along with the
    /// field values: the build buffer, the text being split and its cursor. Each tRecBuffer get or
    /// set resets those three before use, so stale copies do not affect a later read or write.
    /// </summary>
    [Serializable]
    public class N5_1a: IDisposable, IZalveroCommonObject
    {
        // The file's key numbers, in key order, under the names 146's Melvato delegate reads them by.
        public enum KeyIndex : short { State_Year_DeptID_Type_Num_Exp, Year_Type_Num }
        /// <summary>
        /// Set only by the private Dispose overload, and no other member reads it, so a disposed
        /// record still builds and parses normally.
        /// </summary>
        private Boolean disposed = false;
        private Boolean _autoTrimFields;        //If true, each set forces the value to be trimmed before it is stored
        /// <summary>
        /// Text handed to the tRecBuffer setter. PrepGetField stores it here so that successive
        /// GetField calls can slice it.
        /// </summary>
        private string _recordToSplit;
        /// <summary>
        /// 1-based position of the next character GetField will take from _recordToSplit. A value
        /// of -1 means the text is used up or a slice failed, and from then on GetField returns
        /// empty strings.
        /// </summary>
        private Int16 _nextStartField;
        /// <summary>
        /// Accumulates the record while the tRecBuffer getter runs. PrepAddToRecord empties it
        /// first, so each read starts from nothing.
        /// </summary>
        private string _recordToBuild;
        /// <summary>
        /// Width of the fixed block. The offset of the last fixed field (Filler, 861) plus its
        /// width (116) gives 977, which is also the offset tFieldStartPosition reports for
        /// VarPortion.
        /// </summary>
        private Int16 _fixedRecordLength = 977;
        /// <summary>
        /// Number of field indexes, 0 through 113. The tRecBuffer loops run up to this value minus
        /// one, and every index switch below covers the same 114 cases.
        /// </summary>
        private Int32 _fieldCount = 114;
        /// <summary>
        /// All record fields start as empty strings, so a new object's tRecBuffer is 977 spaces:
        /// each empty value is right-padded to its width, and VarPortion adds nothing.
        /// </summary>
        private string _DeptState = string.Empty;
        private string _DeptFDID = string.Empty;
        private string _IncidentNum = string.Empty;
        private string _Exposure = string.Empty;
        private string _CallNum = string.Empty;
        private string _Filler2 = string.Empty;
        private string _IncidentDate = string.Empty;
        private string _IncidentType = string.Empty;
        private string _AddressOnWildlandYN = string.Empty;
        private string _CensusPrefix = string.Empty;
        private string _CensusSufix = string.Empty;
        private string _Site = string.Empty;
        private string _Location = string.Empty;
        private string _LocationType = string.Empty;
        private string _StreetNum = string.Empty;
        private string _StreetName = string.Empty;
        private string _StreetSuf = string.Empty;
        private string _StreetApt = string.Empty;
        private string _IStreetNum = string.Empty;
        private string _iStreetName = string.Empty;
        private string _iStreetSuf = string.Empty;
        private string _IStreetApt = string.Empty;
        private string _Jur = string.Empty;
        private string _City = string.Empty;
        private string _State = string.Empty;
        private string _Zip = string.Empty;
        private string _Directions = string.Empty;
        private string _MutualAid = string.Empty;
        private string _MutualAidFDID = string.Empty;
        private string _MutualAidState = string.Empty;
        private string _MutualAidIncident = string.Empty;
        private string _AlarmDate = string.Empty;
        private string _AlarmTime = string.Empty;
        private string _ArrivalDate = string.Empty;
        private string _ArrivalTime = string.Empty;
        private string _ControlledDate = string.Empty;
        private string _ControlledTime = string.Empty;
        private string _ClearedDate = string.Empty;
        private string _ClearedTime = string.Empty;
        private string _Shift = string.Empty;
        private string _Alarms = string.Empty;
        private string _District = string.Empty;
        private string _Action1 = string.Empty;
        private string _Action2 = string.Empty;
        private string _Action3 = string.Empty;
        private string _ResourceFormYN = string.Empty;
        private string _SupprApp = string.Empty;
        private string _EMSApp = string.Empty;
        private string _OtherApp = string.Empty;
        private string _SupprPer = string.Empty;
        private string _EMSPer = string.Empty;
        private string _OtherPer = string.Empty;
        private string _IncMutualAidYN = string.Empty;
        private string _PropertyLoss = string.Empty;
        private string _ContentsLoss = string.Empty;
        private string _PropertyValue = string.Empty;
        private string _ContentsValue = string.Empty;
        private string _FireDeaths = string.Empty;
        private string _OtherDeaths = string.Empty;
        private string _FireInjuries = string.Empty;
        private string _OtherInjuries = string.Empty;
        private string _DetectorAlerted = string.Empty;
        private string _HazMat = string.Empty;
        private string _MixedUse = string.Empty;
        private string _PropertyUse = string.Empty;
        private string _NewFormYN = string.Empty;
        private string _OwnBusName = string.Empty;
        private string _OwnNamePre = string.Empty;
        private string _OwnLastName = string.Empty;
        private string _OwnFirstName = string.Empty;
        private string _OwnMI = string.Empty;
        private string _OwnNameSuf = string.Empty;
        private string _OwnPhone = string.Empty;
        private string _OwnStreetNum = string.Empty;
        private string _OwnStreetName = string.Empty;
        private string _OwnStreetSuf = string.Empty;
        private string _OwnStreetApt = string.Empty;
        private string _OwnPOBox = string.Empty;
        private string _OwnJur = string.Empty;
        private string _OwnCity = string.Empty;
        private string _OwnState = string.Empty;
        private string _OwnZip = string.Empty;
        private string _ApprovalID = string.Empty;
        private string _ApprovalRank = string.Empty;
        private string _ApprovalDuty = string.Empty;
        private string _ApprovalDate = string.Empty;
        private string _ReportID = string.Empty;
        private string _ReportRank = string.Empty;
        private string _ReportDuty = string.Empty;
        private string _ReportDate = string.Empty;
        private string _AppOrPerForm = string.Empty;
        private string _NFIRSModifyDate = string.Empty;
        private string _NFIRSReportDate = string.Empty;
        private string _CreatedDate = string.Empty;
        private string _CreatedTime = string.Empty;
        private string _CreatedID = string.Empty;
        private string _ModifiedDate = string.Empty;
        private string _ModifiedTime = string.Empty;
        private string _ModifiedID = string.Empty;
        private string _Station = string.Empty;
        private string _OfficerInCharge = string.Empty;
        private string _OfficerInChargeRank = string.Empty;
        private string _OfficerInChargeDuty = string.Empty;
        private string _OfficerInChargeDate = string.Empty;
        private string _OwnStreetPreDir = string.Empty;
        private string _OwnStreetPostDir = string.Empty;
        private string _IStreetPreDir = string.Empty;
        private string _IStreetPostDir = string.Empty;
        private string _StreetPreDir = string.Empty;
        private string _StreetPostDir = string.Empty;
        private string _MoreInvolved = string.Empty;
        private string _MoreRemarks = string.Empty;
        private string _Filler = string.Empty;
        /// <summary>
        /// Holds everything after the 977-character block, with no width cap. Its setter stores the
        /// value as given, without the cut, trim or pad step the other fields go through.
        /// </summary>
        private string _VarPortion = string.Empty;
         #region Public Properties: Config
            /// <summary>
            /// The chosen mode applies to every later property set, including the sets the
            /// tRecBuffer setter makes while parsing.
            /// </summary>
            public Boolean AutoTrimFields 
            {
                get { return _autoTrimFields; }
                set 
                { 
                    // The flag is stored before the record is rebuilt and re-parsed, so the round
                    // trip sends each value back through its setter under the new mode. Example
                    // with DeptState (width 2) holding "N ": turning the flag on yields "N", and
                    // turning it off again pads it back to "N ". VarPortion comes back from the
                    // round trip unchanged, because it is appended raw and then read back as the
                    // remainder.
                    _autoTrimFields = value;
                    //After changing _autoTrimFields, force tRecBuffer to execute its setter since it may have changed meaningfully
                    tRecBuffer = tRecBuffer;
                } 
            }
            /// <summary>
            /// Fixed at 114. Both tRecBuffer loops and tClearRec take their bounds from it.
            /// </summary>
            public Int32 tFieldCount {  get { return _fieldCount; } }
            /// <summary>
            /// Passed to GetRecord as the minimum length of a built record.
            /// </summary>
            public Int16 tFixedRecLen { get { return _fixedRecordLength; } }
            /// <summary>
            /// Reading builds the record text from the current field values, and writing parses
            /// text into those fields. Both directions visit indexes 0 to 113 in order, and that
            /// order is what places each value at the offset tFieldStartPosition reports; that
            /// table itself is not consulted here.
            /// </summary>
            public string tRecBuffer
            {
                get
                {
                    string fieldValue = String.Empty;
                    // Clears _recordToBuild. Without this step, each read would append to the text
                    // left over from the previous read.
                    PrepAddToRecord();
                    //Note the fields will be added in the order they are declared right here
                    for (Int16 fieldId = 0; fieldId <= tFieldCount - 1; fieldId++)
                    {
                        // VarPortion is picked out by a name lookup, so tFieldName and this
                        // literal must agree. If they differed, VarPortion would fall into this
                        // branch and be padded to its listed width of 15407.
                        if (tFieldName(fieldId) != "VarPortion")
                        {
                            // PadRight only lengthens, but every setter already caps values at the
                            // field width, so each piece is exactly its width and the fixed part
                            // totals 977. Example: DeptFDID holding "123" with trimming on is
                            // appended here as "123" plus two spaces.
                            AddToRecord(tGetFieldValue(fieldId).PadRight(tFieldLength(fieldId)), 0);
                        }
                        else if (tFieldName(fieldId) == "VarPortion")
                        {
                            // VarPortion goes in as stored, so the built record is 977 characters
                            // plus the length of VarPortion.
                            AddToRecord(tGetFieldValue(fieldId), 0);
                        }
                    }
                    // The fixed part already reaches 977 characters, so GetRecord returns the text
                    // as built. Its padding would only take effect if the widths summed to less
                    // than 977.
                    return GetRecord(tFixedRecLen);
                }
                set
                {
                    // Stores the text and sets the cursor to 1, so the first GetField call starts
                    // at the first character.
                    PrepGetField(value);
                    //Note the fields will be retrieved in the order they are declared right here
                    for (Int16 fieldId = 0; fieldId <= tFieldCount - 1; fieldId++)
                    {
                        // Uses the same name test as the getter: fixed fields take exactly their
                        // width, and VarPortion takes the rest.
                        if (tFieldName(fieldId) != "VarPortion")
                        {
                            // Each slice goes through the property setter, so it is trimmed or
                            // padded according to AutoTrimFields. Fields lying wholly inside the
                            // text are filled; the first slice that would run past the end, and
                            // every field after it, gets an empty string. Example with 10
                            // characters: DeptState gets offsets 0–1, DeptFDID gets 2–6, and
                            // IncidentNum (offset 7, width 20) fails, so all later fields are set
                            // empty. A null text makes the first slice fail in the same way, which
                            // empties every field.
                            tSetFieldValue(fieldId, GetField(tFieldLength(fieldId)));
                        }
                        else if (tFieldName(fieldId) == "VarPortion")
                        {
                            // Length 0 asks GetField for the remainder. With a text of exactly 977
                            // characters the cursor is already -1 here, so VarPortion becomes
                            // empty. With 1000 characters it gets the last 23.
                            tSetFieldValue(fieldId, GetField(0));
                        }
                    }
                }
            }
            #endregion
#region Public Properties: Record Fields
         #region Public Properties: DeptState
         /// <summary>
         /// Index 0, offset 0, width 2. As with every fixed field, a value longer than the width is
         /// cut to its first characters and stored as cut. A shorter value is trimmed or
         /// right-padded to the width, depending on AutoTrimFields.
         /// </summary>
         public string DeptState
         {
            get { return _DeptState; }
            // Traces: "NYC" becomes "NY", while "N" becomes "N " with trimming off and "N" with it
            // on. A null value throws at value.Length. The cut branch skips trimming, so " NY" is
            // stored as " N" even with trimming on.
            set { if (value.Length > 2) _DeptState = value.Substring(0, 2); else _DeptState = GetAutoTrimmedField(value, 2); }
         }
         #endregion
         #region Public Properties: DeptFDID
         /// <summary>
         /// Index 1, offset 2, width 5, covering characters 2 to 6, right after DeptState. A
         /// 7-character value keeps only its first 5.
         /// </summary>
         public string DeptFDID
         {
            get { return _DeptFDID; }
            set { if (value.Length > 5) _DeptFDID = value.Substring(0, 5); else _DeptFDID = GetAutoTrimmedField(value, 5); }
         }
         #endregion
         #region Public Properties: IncidentNum
         /// <summary>
         /// Index 2, offset 7, width 20, covering characters 7 to 26. A text shorter than 27
         /// characters leaves this field, and every field after it, empty when parsed.
         /// </summary>
         public string IncidentNum
         {
            get { return _IncidentNum; }
            set { if (value.Length > 20) _IncidentNum = value.Substring(0, 20); else _IncidentNum = GetAutoTrimmedField(value, 20); }
         }
         #endregion
         #region Public Properties: Exposure
         /// <summary>
         /// Index 3, offset 27, width 3. Example: "1" is stored as "1" plus two spaces with
         /// trimming off and written back to the record unchanged.
         /// </summary>
         public string Exposure
         {
            get { return _Exposure; }
            set { if (value.Length > 3) _Exposure = value.Substring(0, 3); else _Exposure = GetAutoTrimmedField(value, 3); }
         }
         #endregion
         #region Public Properties: CallNum
         /// <summary>
         /// Index 4, offset 30, width 15, covering characters 30 to 44. With trimming on, a value
         /// of 15 spaces is stored as an empty string and padded back to 15 when the record is
         /// built.
         /// </summary>
         public string CallNum
         {
            get { return _CallNum; }
            set { if (value.Length > 15) _CallNum = value.Substring(0, 15); else _CallNum = GetAutoTrimmedField(value, 15); }
         }
         #endregion
         #region Public Properties: Filler2
         /// <summary>
         /// Index 5, offset 45, width 3, covering characters 45 to 47. It gets the same cut, trim
         /// and pad rules as the named data fields, so any text placed here is carried through the
         /// record.
         /// </summary>
         public string Filler2
         {
            get { return _Filler2; }
            set { if (value.Length > 3) _Filler2 = value.Substring(0, 3); else _Filler2 = GetAutoTrimmedField(value, 3); }
         }
         #endregion
         #region Public Properties: IncidentDate
         /// <summary>
         /// Index 6, offset 48, width 8, covering characters 48 to 55. The setter checks only
         /// length, so any 8 characters are accepted and no date format is enforced.
         /// </summary>
         public string IncidentDate
         {
            get { return _IncidentDate; }
            set { if (value.Length > 8) _IncidentDate = value.Substring(0, 8); else _IncidentDate = GetAutoTrimmedField(value, 8); }
         }
         #endregion
         #region Public Properties: IncidentType
         /// <summary>
         /// Index 7, offset 56, width 4, covering characters 56 to 59. A 5-character value loses
         /// its last character.
         /// </summary>
         public string IncidentType
         {
            get { return _IncidentType; }
            set { if (value.Length > 4) _IncidentType = value.Substring(0, 4); else _IncidentType = GetAutoTrimmedField(value, 4); }
         }
         #endregion
         #region Public Properties: AddressOnWildlandYN
         /// <summary>
         /// Index 8, offset 60, width 1. Any longer string is cut to its first character, so "Yes"
         /// is stored as "Y".
         /// </summary>
         public string AddressOnWildlandYN
         {
            get { return _AddressOnWildlandYN; }
            set { if (value.Length > 1) _AddressOnWildlandYN = value.Substring(0, 1); else _AddressOnWildlandYN = GetAutoTrimmedField(value, 1); }
         }
         #endregion
         #region Public Properties: CensusPrefix
         /// <summary>
         /// Index 9, offset 61, width 4. With trimming on, "  12" is stored as "12" and padded back
         /// to 4 characters only when the record is built.
         /// </summary>
         public string CensusPrefix
         {
            get { return _CensusPrefix; }
            set { if (value.Length > 4) _CensusPrefix = value.Substring(0, 4); else _CensusPrefix = GetAutoTrimmedField(value, 4); }
         }
         #endregion
         #region Public Properties: CensusSufix
         /// <summary>
         /// Index 10, offset 65, width 2. The name is used as spelled, and tFieldName and
         /// tFieldByName match that exact spelling.
         /// </summary>
         public string CensusSufix
         {
            get { return _CensusSufix; }
            set { if (value.Length > 2) _CensusSufix = value.Substring(0, 2); else _CensusSufix = GetAutoTrimmedField(value, 2); }
         }
         #endregion
         #region Public Properties: Site
         /// <summary>
         /// Index 11, offset 67, width 10, covering characters 67 to 76. An 11-character value
         /// keeps its first 10.
         /// </summary>
         public string Site
         {
            get { return _Site; }
            set { if (value.Length > 10) _Site = value.Substring(0, 10); else _Site = GetAutoTrimmedField(value, 10); }
         }
         #endregion
         #region Public Properties: Location
         /// <summary>
         /// Index 12, offset 77, width 45, covering characters 77 to 121. Tied with OwnBusName as
         /// the widest fixed field after Filler.
         /// </summary>
         public string Location
         {
            get { return _Location; }
            set { if (value.Length > 45) _Location = value.Substring(0, 45); else _Location = GetAutoTrimmedField(value, 45); }
         }
         #endregion
         #region Public Properties: LocationType
         /// <summary>
         /// Index 13, offset 122, width 1, directly after Location's 45 characters.
         /// </summary>
         public string LocationType
         {
            get { return _LocationType; }
            set { if (value.Length > 1) _LocationType = value.Substring(0, 1); else _LocationType = GetAutoTrimmedField(value, 1); }
         }
         #endregion
         #region Public Properties: StreetNum
         /// <summary>
         /// Index 14, offset 123, width 6, covering characters 123 to 128. Held as text, so leading
         /// zeros and letters are kept as given and only cut at 6.
         /// </summary>
         public string StreetNum
         {
            get { return _StreetNum; }
            set { if (value.Length > 6) _StreetNum = value.Substring(0, 6); else _StreetNum = GetAutoTrimmedField(value, 6); }
         }
         #endregion
         #region Public Properties: StreetName
         /// <summary>
         /// Index 15, offset 129, width 25, covering characters 129 to 153. An empty value becomes
         /// 25 spaces with trimming off.
         /// </summary>
         public string StreetName
         {
            get { return _StreetName; }
            set { if (value.Length > 25) _StreetName = value.Substring(0, 25); else _StreetName = GetAutoTrimmedField(value, 25); }
         }
         #endregion
         #region Public Properties: StreetSuf
         /// <summary>
         /// Index 16, offset 154, width 4, covering characters 154 to 157.
         /// </summary>
         public string StreetSuf
         {
            get { return _StreetSuf; }
            set { if (value.Length > 4) _StreetSuf = value.Substring(0, 4); else _StreetSuf = GetAutoTrimmedField(value, 4); }
         }
         #endregion
         #region Public Properties: StreetApt
         /// <summary>
         /// Index 17, offset 158, width 15. It ends at character 172, just before IStreetNum.
         /// </summary>
         public string StreetApt
         {
            get { return _StreetApt; }
            set { if (value.Length > 15) _StreetApt = value.Substring(0, 15); else _StreetApt = GetAutoTrimmedField(value, 15); }
         }
         #endregion
         #region Public Properties: IStreetNum
         public string IStreetNum
         {
            get { return _IStreetNum; }
            set { if (value.Length > 6) _IStreetNum = value.Substring(0, 6); else _IStreetNum = GetAutoTrimmedField(value, 6); }
         }
         #endregion
         #region Public Properties: iStreetName
         /// <summary>
         /// Index 19, offset 179, width 25, covering characters 179 to 203.
         /// tFieldByName("IStreetName") returns -1, because only this lowercase spelling is
         /// matched.
         /// </summary>
         public string iStreetName
         {
            get { return _iStreetName; }
            set { if (value.Length > 25) _iStreetName = value.Substring(0, 25); else _iStreetName = GetAutoTrimmedField(value, 25); }
         }
         #endregion
         #region Public Properties: iStreetSuf
         /// <summary>
         /// Index 20, offset 204, width 4, covering characters 204 to 207. Also matched only with a
         /// lowercase i.
         /// </summary>
         public string iStreetSuf
         {
            get { return _iStreetSuf; }
            set { if (value.Length > 4) _iStreetSuf = value.Substring(0, 4); else _iStreetSuf = GetAutoTrimmedField(value, 4); }
         }
         #endregion
         #region Public Properties: IStreetApt
         public string IStreetApt
         {
            get { return _IStreetApt; }
            set { if (value.Length > 15) _IStreetApt = value.Substring(0, 15); else _IStreetApt = GetAutoTrimmedField(value, 15); }
         }
         #endregion
         #region Public Properties: Jur
         /// <summary>
         /// Index 22, offset 223, width 3, covering characters 223 to 225.
         /// </summary>
         public string Jur
         {
            get { return _Jur; }
            set { if (value.Length > 3) _Jur = value.Substring(0, 3); else _Jur = GetAutoTrimmedField(value, 3); }
         }
         #endregion
         #region Public Properties: City
         /// <summary>
         /// Index 23, offset 226, width 25, covering characters 226 to 250.
         /// </summary>
         public string City
         {
            get { return _City; }
            set { if (value.Length > 25) _City = value.Substring(0, 25); else _City = GetAutoTrimmedField(value, 25); }
         }
         #endregion
         #region Public Properties: State
         /// <summary>
         /// Index 24, offset 251, width 2. This is a separate slot from DeptState at offset 0,
         /// though both take two characters.
         /// </summary>
         public string State
         {
            get { return _State; }
            set { if (value.Length > 2) _State = value.Substring(0, 2); else _State = GetAutoTrimmedField(value, 2); }
         }
         #endregion
         #region Public Properties: Zip
         /// <summary>
         /// Index 25, offset 253, width 9, covering characters 253 to 261. A 5-character value gets
         /// four trailing spaces when trimming is off.
         /// </summary>
         public string Zip
         {
            get { return _Zip; }
            set { if (value.Length > 9) _Zip = value.Substring(0, 9); else _Zip = GetAutoTrimmedField(value, 9); }
         }
         #endregion
         #region Public Properties: Directions
         /// <summary>
         /// Index 26, offset 262, width 30, covering characters 262 to 291. A 40-character value
         /// keeps its first 30 with no warning.
         /// </summary>
         public string Directions
         {
            get { return _Directions; }
            set { if (value.Length > 30) _Directions = value.Substring(0, 30); else _Directions = GetAutoTrimmedField(value, 30); }
         }
         #endregion
         #region Public Properties: MutualAid
         /// <summary>
         /// Index 27, offset 292, width 2, covering characters 292 and 293.
         /// </summary>
         public string MutualAid
         {
            get { return _MutualAid; }
            set { if (value.Length > 2) _MutualAid = value.Substring(0, 2); else _MutualAid = GetAutoTrimmedField(value, 2); }
         }
         #endregion
         #region Public Properties: MutualAidFDID
         /// <summary>
         /// Index 28, offset 294, width 5, covering characters 294 to 298.
         /// </summary>
         public string MutualAidFDID
         {
            get { return _MutualAidFDID; }
            set { if (value.Length > 5) _MutualAidFDID = value.Substring(0, 5); else _MutualAidFDID = GetAutoTrimmedField(value, 5); }
         }
         #endregion
         #region Public Properties: MutualAidState
         /// <summary>
         /// Index 29, offset 299, width 2, covering characters 299 and 300.
         /// </summary>
         public string MutualAidState
         {
            get { return _MutualAidState; }
            set { if (value.Length > 2) _MutualAidState = value.Substring(0, 2); else _MutualAidState = GetAutoTrimmedField(value, 2); }
         }
         #endregion
         #region Public Properties: MutualAidIncident
         /// <summary>
         /// Index 30, offset 301, width 7, covering characters 301 to 307.
         /// </summary>
         public string MutualAidIncident
         {
            get { return _MutualAidIncident; }
            set { if (value.Length > 7) _MutualAidIncident = value.Substring(0, 7); else _MutualAidIncident = GetAutoTrimmedField(value, 7); }
         }
         #endregion
         #region Public Properties: AlarmDate
         /// <summary>
         /// Index 31, offset 308, width 8. The date and time fields from here on alternate widths 8
         /// and 4 up to offset 356.
         /// </summary>
         public string AlarmDate
         {
            get { return _AlarmDate; }
            set { if (value.Length > 8) _AlarmDate = value.Substring(0, 8); else _AlarmDate = GetAutoTrimmedField(value, 8); }
         }
         #endregion
         #region Public Properties: AlarmTime
         /// <summary>
         /// Index 32, offset 316, width 4. A 5-character value keeps its first four.
         /// </summary>
         public string AlarmTime
         {
            get { return _AlarmTime; }
            set { if (value.Length > 4) _AlarmTime = value.Substring(0, 4); else _AlarmTime = GetAutoTrimmedField(value, 4); }
         }
         #endregion
         #region Public Properties: ArrivalDate
         /// <summary>
         /// Index 33, offset 320, width 8, covering characters 320 to 327.
         /// </summary>
         public string ArrivalDate
         {
            get { return _ArrivalDate; }
            set { if (value.Length > 8) _ArrivalDate = value.Substring(0, 8); else _ArrivalDate = GetAutoTrimmedField(value, 8); }
         }
         #endregion
         #region Public Properties: ArrivalTime
         /// <summary>
         /// Index 34, offset 328, width 4, covering characters 328 to 331.
         /// </summary>
         public string ArrivalTime
         {
            get { return _ArrivalTime; }
            set { if (value.Length > 4) _ArrivalTime = value.Substring(0, 4); else _ArrivalTime = GetAutoTrimmedField(value, 4); }
         }
         #endregion
         #region Public Properties: ControlledDate
         /// <summary>
         /// Index 35, offset 332, width 8, covering characters 332 to 339.
         /// </summary>
         public string ControlledDate
         {
            get { return _ControlledDate; }
            set { if (value.Length > 8) _ControlledDate = value.Substring(0, 8); else _ControlledDate = GetAutoTrimmedField(value, 8); }
         }
         #endregion
         #region Public Properties: ControlledTime
         /// <summary>
         /// Index 36, offset 340, width 4, covering characters 340 to 343.
         /// </summary>
         public string ControlledTime
         {
            get { return _ControlledTime; }
            set { if (value.Length > 4) _ControlledTime = value.Substring(0, 4); else _ControlledTime = GetAutoTrimmedField(value, 4); }
         }
         #endregion
         #region Public Properties: ClearedDate
         /// <summary>
         /// Index 37, offset 344, width 8, covering characters 344 to 351.
         /// </summary>
         public string ClearedDate
         {
            get { return _ClearedDate; }
            set { if (value.Length > 8) _ClearedDate = value.Substring(0, 8); else _ClearedDate = GetAutoTrimmedField(value, 8); }
         }
         #endregion
         #region Public Properties: ClearedTime
         /// <summary>
         /// Index 38, offset 352, width 4. This is the last of the alternating date and time pairs,
         /// ending at character 355.
         /// </summary>
         public string ClearedTime
         {
            get { return _ClearedTime; }
            set { if (value.Length > 4) _ClearedTime = value.Substring(0, 4); else _ClearedTime = GetAutoTrimmedField(value, 4); }
         }
         #endregion
         #region Public Properties: Shift
         /// <summary>
         /// Index 39, offset 356, width 1. Any longer value keeps only its first character.
         /// </summary>
         public string Shift
         {
            get { return _Shift; }
            set { if (value.Length > 1) _Shift = value.Substring(0, 1); else _Shift = GetAutoTrimmedField(value, 1); }
         }
         #endregion
         #region Public Properties: Alarms
         /// <summary>
         /// Index 40, offset 357, width 2, covering characters 357 and 358.
         /// </summary>
         public string Alarms
         {
            get { return _Alarms; }
            set { if (value.Length > 2) _Alarms = value.Substring(0, 2); else _Alarms = GetAutoTrimmedField(value, 2); }
         }
         #endregion
         #region Public Properties: District
         /// <summary>
         /// Index 41, offset 359, width 6, covering characters 359 to 364.
         /// </summary>
         public string District
         {
            get { return _District; }
            set { if (value.Length > 6) _District = value.Substring(0, 6); else _District = GetAutoTrimmedField(value, 6); }
         }
         #endregion
         #region Public Properties: Action1
         /// <summary>
         /// Index 42, offset 365, width 3. The three Action fields sit back to back at offsets 365,
         /// 368 and 371.
         /// </summary>
         public string Action1
         {
            get { return _Action1; }
            set { if (value.Length > 3) _Action1 = value.Substring(0, 3); else _Action1 = GetAutoTrimmedField(value, 3); }
         }
         #endregion
         #region Public Properties: Action2
         /// <summary>
         /// Index 43, offset 368, width 3, covering characters 368 to 370.
         /// </summary>
         public string Action2
         {
            get { return _Action2; }
            set { if (value.Length > 3) _Action2 = value.Substring(0, 3); else _Action2 = GetAutoTrimmedField(value, 3); }
         }
         #endregion
         #region Public Properties: Action3
         /// <summary>
         /// Index 44, offset 371, width 3, covering characters 371 to 373.
         /// </summary>
         public string Action3
         {
            get { return _Action3; }
            set { if (value.Length > 3) _Action3 = value.Substring(0, 3); else _Action3 = GetAutoTrimmedField(value, 3); }
         }
         #endregion
         #region Public Properties: ResourceFormYN
         /// <summary>
         /// Index 45, offset 374, width 1.
         /// </summary>
         public string ResourceFormYN
         {
            get { return _ResourceFormYN; }
            set { if (value.Length > 1) _ResourceFormYN = value.Substring(0, 1); else _ResourceFormYN = GetAutoTrimmedField(value, 1); }
         }
         #endregion
         #region Public Properties: SupprApp
         /// <summary>
         /// Index 46, offset 375, width 4. The six count fields from here through OtherPer each
         /// take 4 characters, spanning offsets 375 to 398.
         /// </summary>
         public string SupprApp
         {
            get { return _SupprApp; }
            set { if (value.Length > 4) _SupprApp = value.Substring(0, 4); else _SupprApp = GetAutoTrimmedField(value, 4); }
         }
         #endregion
         #region Public Properties: EMSApp
         /// <summary>
         /// Index 47, offset 379, width 4, covering characters 379 to 382.
         /// </summary>
         public string EMSApp
         {
            get { return _EMSApp; }
            set { if (value.Length > 4) _EMSApp = value.Substring(0, 4); else _EMSApp = GetAutoTrimmedField(value, 4); }
         }
         #endregion
         #region Public Properties: OtherApp
         /// <summary>
         /// Index 48, offset 383, width 4, covering characters 383 to 386.
         /// </summary>
         public string OtherApp
         {
            get { return _OtherApp; }
            set { if (value.Length > 4) _OtherApp = value.Substring(0, 4); else _OtherApp = GetAutoTrimmedField(value, 4); }
         }
         #endregion
         #region Public Properties: SupprPer
         /// <summary>
         /// Index 49, offset 387, width 4, covering characters 387 to 390.
         /// </summary>
         public string SupprPer
         {
            get { return _SupprPer; }
            set { if (value.Length > 4) _SupprPer = value.Substring(0, 4); else _SupprPer = GetAutoTrimmedField(value, 4); }
         }
         #endregion
         #region Public Properties: EMSPer
         /// <summary>
         /// Index 50, offset 391, width 4, covering characters 391 to 394.
         /// </summary>
         public string EMSPer
         {
            get { return _EMSPer; }
            set { if (value.Length > 4) _EMSPer = value.Substring(0, 4); else _EMSPer = GetAutoTrimmedField(value, 4); }
         }
         #endregion
         #region Public Properties: OtherPer
         /// <summary>
         /// Index 51, offset 395, width 4, covering characters 395 to 398.
         /// </summary>
         public string OtherPer
         {
            get { return _OtherPer; }
            set { if (value.Length > 4) _OtherPer = value.Substring(0, 4); else _OtherPer = GetAutoTrimmedField(value, 4); }
         }
         #endregion
         #region Public Properties: IncMutualAidYN
         /// <summary>
         /// Index 52, offset 399, width 1.
         /// </summary>
         public string IncMutualAidYN
         {
            get { return _IncMutualAidYN; }
            set { if (value.Length > 1) _IncMutualAidYN = value.Substring(0, 1); else _IncMutualAidYN = GetAutoTrimmedField(value, 1); }
         }
         #endregion
         #region Public Properties: PropertyLoss
         /// <summary>
         /// Index 53, offset 400, width 9. Numbers are held as text, so a 10-digit value keeps only
         /// its first 9 digits: the last digit is dropped and the value is not rejected.
         /// </summary>
         public string PropertyLoss
         {
            get { return _PropertyLoss; }
            set { if (value.Length > 9) _PropertyLoss = value.Substring(0, 9); else _PropertyLoss = GetAutoTrimmedField(value, 9); }
         }
         #endregion
         #region Public Properties: ContentsLoss
         /// <summary>
         /// Index 54, offset 409, width 9, covering characters 409 to 417.
         /// </summary>
         public string ContentsLoss
         {
            get { return _ContentsLoss; }
            set { if (value.Length > 9) _ContentsLoss = value.Substring(0, 9); else _ContentsLoss = GetAutoTrimmedField(value, 9); }
         }
         #endregion
         #region Public Properties: PropertyValue
         /// <summary>
         /// Index 55, offset 418, width 9, covering characters 418 to 426.
         /// </summary>
         public string PropertyValue
         {
            get { return _PropertyValue; }
            set { if (value.Length > 9) _PropertyValue = value.Substring(0, 9); else _PropertyValue = GetAutoTrimmedField(value, 9); }
         }
         #endregion
         #region Public Properties: ContentsValue
         /// <summary>
         /// Index 56, offset 427, width 9, covering characters 427 to 435.
         /// </summary>
         public string ContentsValue
         {
            get { return _ContentsValue; }
            set { if (value.Length > 9) _ContentsValue = value.Substring(0, 9); else _ContentsValue = GetAutoTrimmedField(value, 9); }
         }
         #endregion
         #region Public Properties: FireDeaths
         /// <summary>
         /// Index 57, offset 436, width 3. The four count fields from here through OtherInjuries
         /// each take 3 characters.
         /// </summary>
         public string FireDeaths
         {
            get { return _FireDeaths; }
            set { if (value.Length > 3) _FireDeaths = value.Substring(0, 3); else _FireDeaths = GetAutoTrimmedField(value, 3); }
         }
         #endregion
         #region Public Properties: OtherDeaths
         /// <summary>
         /// Index 58, offset 439, width 3, covering characters 439 to 441.
         /// </summary>
         public string OtherDeaths
         {
            get { return _OtherDeaths; }
            set { if (value.Length > 3) _OtherDeaths = value.Substring(0, 3); else _OtherDeaths = GetAutoTrimmedField(value, 3); }
         }
         #endregion
         #region Public Properties: FireInjuries
         /// <summary>
         /// Index 59, offset 442, width 3, covering characters 442 to 444.
         /// </summary>
         public string FireInjuries
         {
            get { return _FireInjuries; }
            set { if (value.Length > 3) _FireInjuries = value.Substring(0, 3); else _FireInjuries = GetAutoTrimmedField(value, 3); }
         }
         #endregion
         #region Public Properties: OtherInjuries
         /// <summary>
         /// Index 60, offset 445, width 3, covering characters 445 to 447.
         /// </summary>
         public string OtherInjuries
         {
            get { return _OtherInjuries; }
            set { if (value.Length > 3) _OtherInjuries = value.Substring(0, 3); else _OtherInjuries = GetAutoTrimmedField(value, 3); }
         }
         #endregion
         #region Public Properties: DetectorAlerted
         /// <summary>
         /// Index 61, offset 448, width 2, covering characters 448 and 449.
         /// </summary>
         public string DetectorAlerted
         {
            get { return _DetectorAlerted; }
            set { if (value.Length > 2) _DetectorAlerted = value.Substring(0, 2); else _DetectorAlerted = GetAutoTrimmedField(value, 2); }
         }
         #endregion
         #region Public Properties: HazMat
         /// <summary>
         /// Index 62, offset 450, width 2, covering characters 450 and 451.
         /// </summary>
         public string HazMat
         {
            get { return _HazMat; }
            set { if (value.Length > 2) _HazMat = value.Substring(0, 2); else _HazMat = GetAutoTrimmedField(value, 2); }
         }
         #endregion
         #region Public Properties: MixedUse
         /// <summary>
         /// Index 63, offset 452, width 3, covering characters 452 to 454.
         /// </summary>
         public string MixedUse
         {
            get { return _MixedUse; }
            set { if (value.Length > 3) _MixedUse = value.Substring(0, 3); else _MixedUse = GetAutoTrimmedField(value, 3); }
         }
         #endregion
         #region Public Properties: PropertyUse
         /// <summary>
         /// Index 64, offset 455, width 4, covering characters 455 to 458.
         /// </summary>
         public string PropertyUse
         {
            get { return _PropertyUse; }
            set { if (value.Length > 4) _PropertyUse = value.Substring(0, 4); else _PropertyUse = GetAutoTrimmedField(value, 4); }
         }
         #endregion
         #region Public Properties: NewFormYN
         /// <summary>
         /// Index 65, offset 459, width 1, the last character before OwnBusName.
         /// </summary>
         public string NewFormYN
         {
            get { return _NewFormYN; }
            set { if (value.Length > 1) _NewFormYN = value.Substring(0, 1); else _NewFormYN = GetAutoTrimmedField(value, 1); }
         }
         #endregion
         #region Public Properties: OwnBusName
         /// <summary>
         /// Index 66, offset 460, width 45, covering characters 460 to 504.
         /// </summary>
         public string OwnBusName
         {
            get { return _OwnBusName; }
            set { if (value.Length > 45) _OwnBusName = value.Substring(0, 45); else _OwnBusName = GetAutoTrimmedField(value, 45); }
         }
         #endregion
         #region Public Properties: OwnNamePre
         /// <summary>
         /// Index 67, offset 505, width 3, covering characters 505 to 507.
         /// </summary>
         public string OwnNamePre
         {
            get { return _OwnNamePre; }
            set { if (value.Length > 3) _OwnNamePre = value.Substring(0, 3); else _OwnNamePre = GetAutoTrimmedField(value, 3); }
         }
         #endregion
         #region Public Properties: OwnLastName
         /// <summary>
         /// Index 68, offset 508, width 20, covering characters 508 to 527.
         /// </summary>
         public string OwnLastName
         {
            get { return _OwnLastName; }
            set { if (value.Length > 20) _OwnLastName = value.Substring(0, 20); else _OwnLastName = GetAutoTrimmedField(value, 20); }
         }
         #endregion
         #region Public Properties: OwnFirstName
         /// <summary>
         /// Index 69, offset 528, width 14, covering characters 528 to 541.
         /// </summary>
         public string OwnFirstName
         {
            get { return _OwnFirstName; }
            set { if (value.Length > 14) _OwnFirstName = value.Substring(0, 14); else _OwnFirstName = GetAutoTrimmedField(value, 14); }
         }
         #endregion
         #region Public Properties: OwnMI
         /// <summary>
         /// Index 70, offset 542, width 1. Any longer value keeps its first character.
         /// </summary>
         public string OwnMI
         {
            get { return _OwnMI; }
            set { if (value.Length > 1) _OwnMI = value.Substring(0, 1); else _OwnMI = GetAutoTrimmedField(value, 1); }
         }
         #endregion
         #region Public Properties: OwnNameSuf
         /// <summary>
         /// Index 71, offset 543, width 4, covering characters 543 to 546.
         /// </summary>
         public string OwnNameSuf
         {
            get { return _OwnNameSuf; }
            set { if (value.Length > 4) _OwnNameSuf = value.Substring(0, 4); else _OwnNameSuf = GetAutoTrimmedField(value, 4); }
         }
         #endregion
         #region Public Properties: OwnPhone
         /// <summary>
         /// Index 72, offset 547, width 14. Punctuation and spaces count toward the 14 characters,
         /// the same as digits.
         /// </summary>
         public string OwnPhone
         {
            get { return _OwnPhone; }
            set { if (value.Length > 14) _OwnPhone = value.Substring(0, 14); else _OwnPhone = GetAutoTrimmedField(value, 14); }
         }
         #endregion
         #region Public Properties: OwnStreetNum
         /// <summary>
         /// Index 73, offset 561, width 6, covering characters 561 to 566.
         /// </summary>
         public string OwnStreetNum
         {
            get { return _OwnStreetNum; }
            set { if (value.Length > 6) _OwnStreetNum = value.Substring(0, 6); else _OwnStreetNum = GetAutoTrimmedField(value, 6); }
         }
         #endregion
         #region Public Properties: OwnStreetName
         /// <summary>
         /// Index 74, offset 567, width 25, covering characters 567 to 591.
         /// </summary>
         public string OwnStreetName
         {
            get { return _OwnStreetName; }
            set { if (value.Length > 25) _OwnStreetName = value.Substring(0, 25); else _OwnStreetName = GetAutoTrimmedField(value, 25); }
         }
         #endregion
         #region Public Properties: OwnStreetSuf
         /// <summary>
         /// Index 75, offset 592, width 4, covering characters 592 to 595.
         /// </summary>
         public string OwnStreetSuf
         {
            get { return _OwnStreetSuf; }
            set { if (value.Length > 4) _OwnStreetSuf = value.Substring(0, 4); else _OwnStreetSuf = GetAutoTrimmedField(value, 4); }
         }
         #endregion
         #region Public Properties: OwnStreetApt
         /// <summary>
         /// Index 76, offset 596, width 15, covering characters 596 to 610.
         /// </summary>
         public string OwnStreetApt
         {
            get { return _OwnStreetApt; }
            set { if (value.Length > 15) _OwnStreetApt = value.Substring(0, 15); else _OwnStreetApt = GetAutoTrimmedField(value, 15); }
         }
         #endregion
         #region Public Properties: OwnPOBox
         /// <summary>
         /// Index 77, offset 611, width 10, covering characters 611 to 620.
         /// </summary>
         public string OwnPOBox
         {
            get { return _OwnPOBox; }
            set { if (value.Length > 10) _OwnPOBox = value.Substring(0, 10); else _OwnPOBox = GetAutoTrimmedField(value, 10); }
         }
         #endregion
         #region Public Properties: OwnJur
         /// <summary>
         /// Index 78, offset 621, width 3, covering characters 621 to 623.
         /// </summary>
         public string OwnJur
         {
            get { return _OwnJur; }
            set { if (value.Length > 3) _OwnJur = value.Substring(0, 3); else _OwnJur = GetAutoTrimmedField(value, 3); }
         }
         #endregion
         #region Public Properties: OwnCity
         /// <summary>
         /// Index 79, offset 624, width 25, covering characters 624 to 648.
         /// </summary>
         public string OwnCity
         {
            get { return _OwnCity; }
            set { if (value.Length > 25) _OwnCity = value.Substring(0, 25); else _OwnCity = GetAutoTrimmedField(value, 25); }
         }
         #endregion
         #region Public Properties: OwnState
         /// <summary>
         /// Index 80, offset 649, width 2, covering characters 649 and 650.
         /// </summary>
         public string OwnState
         {
            get { return _OwnState; }
            set { if (value.Length > 2) _OwnState = value.Substring(0, 2); else _OwnState = GetAutoTrimmedField(value, 2); }
         }
         #endregion
         #region Public Properties: OwnZip
         /// <summary>
         /// Index 81, offset 651, width 9, covering characters 651 to 659.
         /// </summary>
         public string OwnZip
         {
            get { return _OwnZip; }
            set { if (value.Length > 9) _OwnZip = value.Substring(0, 9); else _OwnZip = GetAutoTrimmedField(value, 9); }
         }
         #endregion
         #region Public Properties: ApprovalID
         /// <summary>
         /// Index 82, offset 660, width 7, covering characters 660 to 666.
         /// </summary>
         public string ApprovalID
         {
            get { return _ApprovalID; }
            set { if (value.Length > 7) _ApprovalID = value.Substring(0, 7); else _ApprovalID = GetAutoTrimmedField(value, 7); }
         }
         #endregion
         #region Public Properties: ApprovalRank
         /// <summary>
         /// Index 83, offset 667, width 25, covering characters 667 to 691.
         /// </summary>
         public string ApprovalRank
         {
            get { return _ApprovalRank; }
            set { if (value.Length > 25) _ApprovalRank = value.Substring(0, 25); else _ApprovalRank = GetAutoTrimmedField(value, 25); }
         }
         #endregion
         #region Public Properties: ApprovalDuty
         /// <summary>
         /// Index 84, offset 692, width 2, covering characters 692 and 693.
         /// </summary>
         public string ApprovalDuty
         {
            get { return _ApprovalDuty; }
            set { if (value.Length > 2) _ApprovalDuty = value.Substring(0, 2); else _ApprovalDuty = GetAutoTrimmedField(value, 2); }
         }
         #endregion
         #region Public Properties: ApprovalDate
         /// <summary>
         /// Index 85, offset 694, width 8, covering characters 694 to 701.
         /// </summary>
         public string ApprovalDate
         {
            get { return _ApprovalDate; }
            set { if (value.Length > 8) _ApprovalDate = value.Substring(0, 8); else _ApprovalDate = GetAutoTrimmedField(value, 8); }
         }
         #endregion
         #region Public Properties: ReportID
         /// <summary>
         /// Index 86, offset 702, width 7. This field opens a group laid out like the Approval
         /// group: 7, 25, 2 and 8 characters.
         /// </summary>
         public string ReportID
         {
            get { return _ReportID; }
            set { if (value.Length > 7) _ReportID = value.Substring(0, 7); else _ReportID = GetAutoTrimmedField(value, 7); }
         }
         #endregion
         #region Public Properties: ReportRank
         /// <summary>
         /// Index 87, offset 709, width 25, covering characters 709 to 733.
         /// </summary>
         public string ReportRank
         {
            get { return _ReportRank; }
            set { if (value.Length > 25) _ReportRank = value.Substring(0, 25); else _ReportRank = GetAutoTrimmedField(value, 25); }
         }
         #endregion
         #region Public Properties: ReportDuty
         /// <summary>
         /// Index 88, offset 734, width 2, covering characters 734 and 735.
         /// </summary>
         public string ReportDuty
         {
            get { return _ReportDuty; }
            set { if (value.Length > 2) _ReportDuty = value.Substring(0, 2); else _ReportDuty = GetAutoTrimmedField(value, 2); }
         }
         #endregion
         #region Public Properties: ReportDate
         /// <summary>
         /// Index 89, offset 736, width 8, covering characters 736 to 743.
         /// </summary>
         public string ReportDate
         {
            get { return _ReportDate; }
            set { if (value.Length > 8) _ReportDate = value.Substring(0, 8); else _ReportDate = GetAutoTrimmedField(value, 8); }
         }
         #endregion
         #region Public Properties: AppOrPerForm
         /// <summary>
         /// Index 90, offset 744, width 1.
         /// </summary>
         public string AppOrPerForm
         {
            get { return _AppOrPerForm; }
            set { if (value.Length > 1) _AppOrPerForm = value.Substring(0, 1); else _AppOrPerForm = GetAutoTrimmedField(value, 1); }
         }
         #endregion
         #region Public Properties: NFIRSModifyDate
         /// <summary>
         /// Index 91, offset 745, width 8, covering characters 745 to 752.
         /// </summary>
         public string NFIRSModifyDate
         {
            get { return _NFIRSModifyDate; }
            set { if (value.Length > 8) _NFIRSModifyDate = value.Substring(0, 8); else _NFIRSModifyDate = GetAutoTrimmedField(value, 8); }
         }
         #endregion
         #region Public Properties: NFIRSReportDate
         /// <summary>
         /// Index 92, offset 753, width 8, covering characters 753 to 760.
         /// </summary>
         public string NFIRSReportDate
         {
            get { return _NFIRSReportDate; }
            set { if (value.Length > 8) _NFIRSReportDate = value.Substring(0, 8); else _NFIRSReportDate = GetAutoTrimmedField(value, 8); }
         }
         #endregion
         #region Public Properties: CreatedDate
         /// <summary>
         /// Index 93, offset 761, width 8. The Created and Modified groups that follow each run 8,
         /// 4 and 7 characters.
         /// </summary>
         public string CreatedDate
         {
            get { return _CreatedDate; }
            set { if (value.Length > 8) _CreatedDate = value.Substring(0, 8); else _CreatedDate = GetAutoTrimmedField(value, 8); }
         }
         #endregion
         #region Public Properties: CreatedTime
         /// <summary>
         /// Index 94, offset 769, width 4, covering characters 769 to 772.
         /// </summary>
         public string CreatedTime
         {
            get { return _CreatedTime; }
            set { if (value.Length > 4) _CreatedTime = value.Substring(0, 4); else _CreatedTime = GetAutoTrimmedField(value, 4); }
         }
         #endregion
         #region Public Properties: CreatedID
         /// <summary>
         /// Index 95, offset 773, width 7, covering characters 773 to 779.
         /// </summary>
         public string CreatedID
         {
            get { return _CreatedID; }
            set { if (value.Length > 7) _CreatedID = value.Substring(0, 7); else _CreatedID = GetAutoTrimmedField(value, 7); }
         }
         #endregion
         #region Public Properties: ModifiedDate
         /// <summary>
         /// Index 96, offset 780, width 8, covering characters 780 to 787.
         /// </summary>
         public string ModifiedDate
         {
            get { return _ModifiedDate; }
            set { if (value.Length > 8) _ModifiedDate = value.Substring(0, 8); else _ModifiedDate = GetAutoTrimmedField(value, 8); }
         }
         #endregion
         #region Public Properties: ModifiedTime
         /// <summary>
         /// Index 97, offset 788, width 4, covering characters 788 to 791.
         /// </summary>
         public string ModifiedTime
         {
            get { return _ModifiedTime; }
            set { if (value.Length > 4) _ModifiedTime = value.Substring(0, 4); else _ModifiedTime = GetAutoTrimmedField(value, 4); }
         }
         #endregion
         #region Public Properties: ModifiedID
         /// <summary>
         /// Index 98, offset 792, width 7, covering characters 792 to 798.
         /// </summary>
         public string ModifiedID
         {
            get { return _ModifiedID; }
            set { if (value.Length > 7) _ModifiedID = value.Substring(0, 7); else _ModifiedID = GetAutoTrimmedField(value, 7); }
         }
         #endregion
         #region Public Properties: Station
         /// <summary>
         /// Index 99, offset 799, width 6, covering characters 799 to 804.
         /// </summary>
         public string Station
         {
            get { return _Station; }
            set { if (value.Length > 6) _Station = value.Substring(0, 6); else _Station = GetAutoTrimmedField(value, 6); }
         }
         #endregion
         #region Public Properties: OfficerInCharge
         /// <summary>
         /// Index 100, offset 805, width 7, covering characters 805 to 811.
         /// </summary>
         public string OfficerInCharge
         {
            get { return _OfficerInCharge; }
            set { if (value.Length > 7) _OfficerInCharge = value.Substring(0, 7); else _OfficerInCharge = GetAutoTrimmedField(value, 7); }
         }
         #endregion
         #region Public Properties: OfficerInChargeRank
         /// <summary>
         /// Index 101, offset 812, width 25, covering characters 812 to 836.
         /// </summary>
         public string OfficerInChargeRank
         {
            get { return _OfficerInChargeRank; }
            set { if (value.Length > 25) _OfficerInChargeRank = value.Substring(0, 25); else _OfficerInChargeRank = GetAutoTrimmedField(value, 25); }
         }
         #endregion
         #region Public Properties: OfficerInChargeDuty
         /// <summary>
         /// Index 102, offset 837, width 2, covering characters 837 and 838.
         /// </summary>
         public string OfficerInChargeDuty
         {
            get { return _OfficerInChargeDuty; }
            set { if (value.Length > 2) _OfficerInChargeDuty = value.Substring(0, 2); else _OfficerInChargeDuty = GetAutoTrimmedField(value, 2); }
         }
         #endregion
         #region Public Properties: OfficerInChargeDate
         /// <summary>
         /// Index 103, offset 839, width 8, covering characters 839 to 846.
         /// </summary>
         public string OfficerInChargeDate
         {
            get { return _OfficerInChargeDate; }
            set { if (value.Length > 8) _OfficerInChargeDate = value.Substring(0, 8); else _OfficerInChargeDate = GetAutoTrimmedField(value, 8); }
         }
         #endregion
         #region Public Properties: OwnStreetPreDir
         /// <summary>
         /// Index 104, offset 847, width 2. The six 2-character direction fields sit together at
         /// offsets 847 to 858, apart from the address parts they go with, because record position
         /// follows index order and not name.
         /// </summary>
         public string OwnStreetPreDir
         {
            get { return _OwnStreetPreDir; }
            set { if (value.Length > 2) _OwnStreetPreDir = value.Substring(0, 2); else _OwnStreetPreDir = GetAutoTrimmedField(value, 2); }
         }
         #endregion
         #region Public Properties: OwnStreetPostDir
         /// <summary>
         /// Index 105, offset 849, width 2, covering characters 849 and 850.
         /// </summary>
         public string OwnStreetPostDir
         {
            get { return _OwnStreetPostDir; }
            set { if (value.Length > 2) _OwnStreetPostDir = value.Substring(0, 2); else _OwnStreetPostDir = GetAutoTrimmedField(value, 2); }
         }
         #endregion
         #region Public Properties: IStreetPreDir
         /// <summary>
         /// Index 106, offset 851, width 2, covering characters 851 and 852.
         /// </summary>
         public string IStreetPreDir
         {
            get { return _IStreetPreDir; }
            set { if (value.Length > 2) _IStreetPreDir = value.Substring(0, 2); else _IStreetPreDir = GetAutoTrimmedField(value, 2); }
         }
         #endregion
         #region Public Properties: IStreetPostDir
         /// <summary>
         /// Index 107, offset 853, width 2, covering characters 853 and 854.
         /// </summary>
         public string IStreetPostDir
         {
            get { return _IStreetPostDir; }
            set { if (value.Length > 2) _IStreetPostDir = value.Substring(0, 2); else _IStreetPostDir = GetAutoTrimmedField(value, 2); }
         }
         #endregion
         #region Public Properties: StreetPreDir
         /// <summary>
         /// Index 108, offset 855, width 2, covering characters 855 and 856.
         /// </summary>
         public string StreetPreDir
         {
            get { return _StreetPreDir; }
            set { if (value.Length > 2) _StreetPreDir = value.Substring(0, 2); else _StreetPreDir = GetAutoTrimmedField(value, 2); }
         }
         #endregion
         #region Public Properties: StreetPostDir
         /// <summary>
         /// Index 109, offset 857, width 2, covering characters 857 and 858.
         /// </summary>
         public string StreetPostDir
         {
            get { return _StreetPostDir; }
            set { if (value.Length > 2) _StreetPostDir = value.Substring(0, 2); else _StreetPostDir = GetAutoTrimmedField(value, 2); }
         }
         #endregion
         #region Public Properties: MoreInvolved
         /// <summary>
         /// Index 110, offset 859, width 1.
         /// </summary>
         public string MoreInvolved
         {
            get { return _MoreInvolved; }
            set { if (value.Length > 1) _MoreInvolved = value.Substring(0, 1); else _MoreInvolved = GetAutoTrimmedField(value, 1); }
         }
         #endregion
         #region Public Properties: MoreRemarks
         /// <summary>
         /// Index 111, offset 860, width 1, the last single character before Filler.
         /// </summary>
         public string MoreRemarks
         {
            get { return _MoreRemarks; }
            set { if (value.Length > 1) _MoreRemarks = value.Substring(0, 1); else _MoreRemarks = GetAutoTrimmedField(value, 1); }
         }
         #endregion
         #region Public Properties: Filler
         /// <summary>
         /// Index 112, offset 861, width 116, the last fixed field. It ends at character 976, so
         /// its width is what brings the fixed block to 977.
         /// </summary>
         public string Filler
         {
            get { return _Filler; }
            set { if (value.Length > 116) _Filler = value.Substring(0, 116); else _Filler = GetAutoTrimmedField(value, 116); }
         }
         #endregion
         #region Public Properties: VarPortion
         /// <summary>
         /// Index 113, offset 977. tFieldLength reports 15407 for it, but neither this setter nor
         /// tRecBuffer uses that number, so the value is stored and written at whatever length it
         /// has.
         /// </summary>
         public string VarPortion
         {
            get { return _VarPortion; }
            set { _VarPortion = value;; }
         }
         #endregion
#endregion
#region Constructor/Destructor
        // Use C# constructor syntax for initialization  
         public N5_1a()
        {
        }
        /// <summary>
        /// Public implementation of Dispose pattern callable by consumers. 
        /// </summary>
        public void Dispose()
        {
            // Runs the shared dispose logic, then tells the garbage collector not to finalize this
            // object.
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        /// <summary>
        /// Private implementation of Dispose pattern. 
        /// </summary>
        /// <param name="disposing">Boolean flag which indicates whether this is called from Dispose()</param>
        private void Dispose(bool disposing)
        {
            // The guard makes repeat calls do nothing further. The disposing argument is not read,
            // so both call paths do the same single thing: set the flag.
            if (!this.disposed)
            {
                disposed = true;
            }
        }
#endregion
#region Public Methods
        /// <summary>
        /// Maps a field index to its property name, and tRecBuffer uses the name to pick out
        /// VarPortion. Indexes outside 0–113 give an empty string. This order defines record order,
        /// and it must match tFieldByName, tFieldStartPosition, tFieldLength, tGetFieldValue and
        /// tSetFieldValue case for case.
        /// </summary>
        public string tFieldName(Int16 fieldNumber)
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
                  return "CallNum";
              case 5:
                  return "Filler2";
              case 6:
                  return "IncidentDate";
              case 7:
                  return "IncidentType";
              case 8:
                  return "AddressOnWildlandYN";
              case 9:
                  return "CensusPrefix";
              case 10:
                  return "CensusSufix";
              case 11:
                  return "Site";
              case 12:
                  return "Location";
              case 13:
                  return "LocationType";
              case 14:
                  return "StreetNum";
              case 15:
                  return "StreetName";
              case 16:
                  return "StreetSuf";
              case 17:
                  return "StreetApt";
              case 18:
                  return "IStreetNum";
              case 19:
                  return "iStreetName";
              case 20:
                  return "iStreetSuf";
              case 21:
                  return "IStreetApt";
              case 22:
                  return "Jur";
              case 23:
                  return "City";
              case 24:
                  return "State";
              case 25:
                  return "Zip";
              case 26:
                  return "Directions";
              case 27:
                  return "MutualAid";
              case 28:
                  return "MutualAidFDID";
              case 29:
                  return "MutualAidState";
              case 30:
                  return "MutualAidIncident";
              case 31:
                  return "AlarmDate";
              case 32:
                  return "AlarmTime";
              case 33:
                  return "ArrivalDate";
              case 34:
                  return "ArrivalTime";
              case 35:
                  return "ControlledDate";
              case 36:
                  return "ControlledTime";
              case 37:
                  return "ClearedDate";
              case 38:
                  return "ClearedTime";
              case 39:
                  return "Shift";
              case 40:
                  return "Alarms";
              case 41:
                  return "District";
              case 42:
                  return "Action1";
              case 43:
                  return "Action2";
              case 44:
                  return "Action3";
              case 45:
                  return "ResourceFormYN";
              case 46:
                  return "SupprApp";
              case 47:
                  return "EMSApp";
              case 48:
                  return "OtherApp";
              case 49:
                  return "SupprPer";
              case 50:
                  return "EMSPer";
              case 51:
                  return "OtherPer";
              case 52:
                  return "IncMutualAidYN";
              case 53:
                  return "PropertyLoss";
              case 54:
                  return "ContentsLoss";
              case 55:
                  return "PropertyValue";
              case 56:
                  return "ContentsValue";
              case 57:
                  return "FireDeaths";
              case 58:
                  return "OtherDeaths";
              case 59:
                  return "FireInjuries";
              case 60:
                  return "OtherInjuries";
              case 61:
                  return "DetectorAlerted";
              case 62:
                  return "HazMat";
              case 63:
                  return "MixedUse";
              case 64:
                  return "PropertyUse";
              case 65:
                  return "NewFormYN";
              case 66:
                  return "OwnBusName";
              case 67:
                  return "OwnNamePre";
              case 68:
                  return "OwnLastName";
              case 69:
                  return "OwnFirstName";
              case 70:
                  return "OwnMI";
              case 71:
                  return "OwnNameSuf";
              case 72:
                  return "OwnPhone";
              case 73:
                  return "OwnStreetNum";
              case 74:
                  return "OwnStreetName";
              case 75:
                  return "OwnStreetSuf";
              case 76:
                  return "OwnStreetApt";
              case 77:
                  return "OwnPOBox";
              case 78:
                  return "OwnJur";
              case 79:
                  return "OwnCity";
              case 80:
                  return "OwnState";
              case 81:
                  return "OwnZip";
              case 82:
                  return "ApprovalID";
              case 83:
                  return "ApprovalRank";
              case 84:
                  return "ApprovalDuty";
              case 85:
                  return "ApprovalDate";
              case 86:
                  return "ReportID";
              case 87:
                  return "ReportRank";
              case 88:
                  return "ReportDuty";
              case 89:
                  return "ReportDate";
              case 90:
                  return "AppOrPerForm";
              case 91:
                  return "NFIRSModifyDate";
              case 92:
                  return "NFIRSReportDate";
              case 93:
                  return "CreatedDate";
              case 94:
                  return "CreatedTime";
              case 95:
                  return "CreatedID";
              case 96:
                  return "ModifiedDate";
              case 97:
                  return "ModifiedTime";
              case 98:
                  return "ModifiedID";
              case 99:
                  return "Station";
              case 100:
                  return "OfficerInCharge";
              case 101:
                  return "OfficerInChargeRank";
              case 102:
                  return "OfficerInChargeDuty";
              case 103:
                  return "OfficerInChargeDate";
              case 104:
                  return "OwnStreetPreDir";
              case 105:
                  return "OwnStreetPostDir";
              case 106:
                  return "IStreetPreDir";
              case 107:
                  return "IStreetPostDir";
              case 108:
                  return "StreetPreDir";
              case 109:
                  return "StreetPostDir";
              case 110:
                  return "MoreInvolved";
              case 111:
                  return "MoreRemarks";
              case 112:
                  return "Filler";
              case 113:
                  return "VarPortion";
              // Negative or too-large indexes end here, including 114, which tClearRec passes.
              default:
                    return string.Empty;
            }
        }
        /// <summary>
        /// Inverse of tFieldName. An exact, case-sensitive match gives the index, and anything
        /// else, including null, gives -1. Example: "Zip" gives 25 while "zip" gives -1.
        /// </summary>
        public Int16 tFieldByName(string fieldName)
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
                case "CallNum":
                  return 4;
                case "Filler2":
                  return 5;
                case "IncidentDate":
                  return 6;
                case "IncidentType":
                  return 7;
                case "AddressOnWildlandYN":
                  return 8;
                case "CensusPrefix":
                  return 9;
                case "CensusSufix":
                  return 10;
                case "Site":
                  return 11;
                case "Location":
                  return 12;
                case "LocationType":
                  return 13;
                case "StreetNum":
                  return 14;
                case "StreetName":
                  return 15;
                case "StreetSuf":
                  return 16;
                case "StreetApt":
                  return 17;
                case "IStreetNum":
                  return 18;
                case "iStreetName":
                  return 19;
                case "iStreetSuf":
                  return 20;
                case "IStreetApt":
                  return 21;
                case "Jur":
                  return 22;
                case "City":
                  return 23;
                case "State":
                  return 24;
                case "Zip":
                  return 25;
                case "Directions":
                  return 26;
                case "MutualAid":
                  return 27;
                case "MutualAidFDID":
                  return 28;
                case "MutualAidState":
                  return 29;
                case "MutualAidIncident":
                  return 30;
                case "AlarmDate":
                  return 31;
                case "AlarmTime":
                  return 32;
                case "ArrivalDate":
                  return 33;
                case "ArrivalTime":
                  return 34;
                case "ControlledDate":
                  return 35;
                case "ControlledTime":
                  return 36;
                case "ClearedDate":
                  return 37;
                case "ClearedTime":
                  return 38;
                case "Shift":
                  return 39;
                case "Alarms":
                  return 40;
                case "District":
                  return 41;
                case "Action1":
                  return 42;
                case "Action2":
                  return 43;
                case "Action3":
                  return 44;
                case "ResourceFormYN":
                  return 45;
                case "SupprApp":
                  return 46;
                case "EMSApp":
                  return 47;
                case "OtherApp":
                  return 48;
                case "SupprPer":
                  return 49;
                case "EMSPer":
                  return 50;
                case "OtherPer":
                  return 51;
                case "IncMutualAidYN":
                  return 52;
                case "PropertyLoss":
                  return 53;
                case "ContentsLoss":
                  return 54;
                case "PropertyValue":
                  return 55;
                case "ContentsValue":
                  return 56;
                case "FireDeaths":
                  return 57;
                case "OtherDeaths":
                  return 58;
                case "FireInjuries":
                  return 59;
                case "OtherInjuries":
                  return 60;
                case "DetectorAlerted":
                  return 61;
                case "HazMat":
                  return 62;
                case "MixedUse":
                  return 63;
                case "PropertyUse":
                  return 64;
                case "NewFormYN":
                  return 65;
                case "OwnBusName":
                  return 66;
                case "OwnNamePre":
                  return 67;
                case "OwnLastName":
                  return 68;
                case "OwnFirstName":
                  return 69;
                case "OwnMI":
                  return 70;
                case "OwnNameSuf":
                  return 71;
                case "OwnPhone":
                  return 72;
                case "OwnStreetNum":
                  return 73;
                case "OwnStreetName":
                  return 74;
                case "OwnStreetSuf":
                  return 75;
                case "OwnStreetApt":
                  return 76;
                case "OwnPOBox":
                  return 77;
                case "OwnJur":
                  return 78;
                case "OwnCity":
                  return 79;
                case "OwnState":
                  return 80;
                case "OwnZip":
                  return 81;
                case "ApprovalID":
                  return 82;
                case "ApprovalRank":
                  return 83;
                case "ApprovalDuty":
                  return 84;
                case "ApprovalDate":
                  return 85;
                case "ReportID":
                  return 86;
                case "ReportRank":
                  return 87;
                case "ReportDuty":
                  return 88;
                case "ReportDate":
                  return 89;
                case "AppOrPerForm":
                  return 90;
                case "NFIRSModifyDate":
                  return 91;
                case "NFIRSReportDate":
                  return 92;
                case "CreatedDate":
                  return 93;
                case "CreatedTime":
                  return 94;
                case "CreatedID":
                  return 95;
                case "ModifiedDate":
                  return 96;
                case "ModifiedTime":
                  return 97;
                case "ModifiedID":
                  return 98;
                case "Station":
                  return 99;
                case "OfficerInCharge":
                  return 100;
                case "OfficerInChargeRank":
                  return 101;
                case "OfficerInChargeDuty":
                  return 102;
                case "OfficerInChargeDate":
                  return 103;
                case "OwnStreetPreDir":
                  return 104;
                case "OwnStreetPostDir":
                  return 105;
                case "IStreetPreDir":
                  return 106;
                case "IStreetPostDir":
                  return 107;
                case "StreetPreDir":
                  return 108;
                case "StreetPostDir":
                  return 109;
                case "MoreInvolved":
                  return 110;
                case "MoreRemarks":
                  return 111;
                case "Filler":
                  return 112;
                case "VarPortion":
                  return 113;
              default:
                  return -1;
            }
        }
        /// <summary>
        /// Zero-based offset of each field in the record. Each entry equals the previous offset
        /// plus the previous width; for example, IncidentNum at 7 equals DeptFDID's 2 plus 5.
        /// tRecBuffer does not read this table, so changing a width means updating every later
        /// offset here by hand. Out-of-range indexes give 0, the same as DeptState.
        /// </summary>
        public Int16 tFieldStartPosition(Int16 fieldNumber)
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
                    return 27;
                case 4:
                    return 30;
                case 5:
                    return 45;
                case 6:
                    return 48;
                case 7:
                    return 56;
                case 8:
                    return 60;
                case 9:
                    return 61;
                case 10:
                    return 65;
                case 11:
                    return 67;
                case 12:
                    return 77;
                case 13:
                    return 122;
                case 14:
                    return 123;
                case 15:
                    return 129;
                case 16:
                    return 154;
                case 17:
                    return 158;
                case 18:
                    return 173;
                case 19:
                    return 179;
                case 20:
                    return 204;
                case 21:
                    return 208;
                case 22:
                    return 223;
                case 23:
                    return 226;
                case 24:
                    return 251;
                case 25:
                    return 253;
                case 26:
                    return 262;
                case 27:
                    return 292;
                case 28:
                    return 294;
                case 29:
                    return 299;
                case 30:
                    return 301;
                case 31:
                    return 308;
                case 32:
                    return 316;
                case 33:
                    return 320;
                case 34:
                    return 328;
                case 35:
                    return 332;
                case 36:
                    return 340;
                case 37:
                    return 344;
                case 38:
                    return 352;
                case 39:
                    return 356;
                case 40:
                    return 357;
                case 41:
                    return 359;
                case 42:
                    return 365;
                case 43:
                    return 368;
                case 44:
                    return 371;
                case 45:
                    return 374;
                case 46:
                    return 375;
                case 47:
                    return 379;
                case 48:
                    return 383;
                case 49:
                    return 387;
                case 50:
                    return 391;
                case 51:
                    return 395;
                case 52:
                    return 399;
                case 53:
                    return 400;
                case 54:
                    return 409;
                case 55:
                    return 418;
                case 56:
                    return 427;
                case 57:
                    return 436;
                case 58:
                    return 439;
                case 59:
                    return 442;
                case 60:
                    return 445;
                case 61:
                    return 448;
                case 62:
                    return 450;
                case 63:
                    return 452;
                case 64:
                    return 455;
                case 65:
                    return 459;
                case 66:
                    return 460;
                case 67:
                    return 505;
                case 68:
                    return 508;
                case 69:
                    return 528;
                case 70:
                    return 542;
                case 71:
                    return 543;
                case 72:
                    return 547;
                case 73:
                    return 561;
                case 74:
                    return 567;
                case 75:
                    return 592;
                case 76:
                    return 596;
                case 77:
                    return 611;
                case 78:
                    return 621;
                case 79:
                    return 624;
                case 80:
                    return 649;
                case 81:
                    return 651;
                case 82:
                    return 660;
                case 83:
                    return 667;
                case 84:
                    return 692;
                case 85:
                    return 694;
                case 86:
                    return 702;
                case 87:
                    return 709;
                case 88:
                    return 734;
                case 89:
                    return 736;
                case 90:
                    return 744;
                case 91:
                    return 745;
                case 92:
                    return 753;
                case 93:
                    return 761;
                case 94:
                    return 769;
                case 95:
                    return 773;
                case 96:
                    return 780;
                case 97:
                    return 788;
                case 98:
                    return 792;
                case 99:
                    return 799;
                case 100:
                    return 805;
                case 101:
                    return 812;
                case 102:
                    return 837;
                case 103:
                    return 839;
                case 104:
                    return 847;
                case 105:
                    return 849;
                case 106:
                    return 851;
                case 107:
                    return 853;
                case 108:
                    return 855;
                case 109:
                    return 857;
                case 110:
                    return 859;
                case 111:
                    return 860;
                case 112:
                    return 861;
                case 113:
                    // VarPortion begins right after the fixed block, at the same value as
                    // tFixedRecLen.
                    return 977;
                default:
                  return 0;
            }
         }
        /// <summary>
        /// Width of each field. tRecBuffer pads to it when building and slices by it when parsing,
        /// while each property setter repeats the same number as a literal, so a width change must
        /// be made in both places. Out-of-range indexes give 0.
        /// </summary>
        public Int16 tFieldLength(Int16 fieldNumber)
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
                    return 15;
                case 5:
                    return 3;
                case 6:
                    return 8;
                case 7:
                    return 4;
                case 8:
                    return 1;
                case 9:
                    return 4;
                case 10:
                    return 2;
                case 11:
                    return 10;
                case 12:
                    return 45;
                case 13:
                    return 1;
                case 14:
                    return 6;
                case 15:
                    return 25;
                case 16:
                    return 4;
                case 17:
                    return 15;
                case 18:
                    return 6;
                case 19:
                    return 25;
                case 20:
                    return 4;
                case 21:
                    return 15;
                case 22:
                    return 3;
                case 23:
                    return 25;
                case 24:
                    return 2;
                case 25:
                    return 9;
                case 26:
                    return 30;
                case 27:
                    return 2;
                case 28:
                    return 5;
                case 29:
                    return 2;
                case 30:
                    return 7;
                case 31:
                    return 8;
                case 32:
                    return 4;
                case 33:
                    return 8;
                case 34:
                    return 4;
                case 35:
                    return 8;
                case 36:
                    return 4;
                case 37:
                    return 8;
                case 38:
                    return 4;
                case 39:
                    return 1;
                case 40:
                    return 2;
                case 41:
                    return 6;
                case 42:
                    return 3;
                case 43:
                    return 3;
                case 44:
                    return 3;
                case 45:
                    return 1;
                case 46:
                    return 4;
                case 47:
                    return 4;
                case 48:
                    return 4;
                case 49:
                    return 4;
                case 50:
                    return 4;
                case 51:
                    return 4;
                case 52:
                    return 1;
                case 53:
                    return 9;
                case 54:
                    return 9;
                case 55:
                    return 9;
                case 56:
                    return 9;
                case 57:
                    return 3;
                case 58:
                    return 3;
                case 59:
                    return 3;
                case 60:
                    return 3;
                case 61:
                    return 2;
                case 62:
                    return 2;
                case 63:
                    return 3;
                case 64:
                    return 4;
                case 65:
                    return 1;
                case 66:
                    return 45;
                case 67:
                    return 3;
                case 68:
                    return 20;
                case 69:
                    return 14;
                case 70:
                    return 1;
                case 71:
                    return 4;
                case 72:
                    return 14;
                case 73:
                    return 6;
                case 74:
                    return 25;
                case 75:
                    return 4;
                case 76:
                    return 15;
                case 77:
                    return 10;
                case 78:
                    return 3;
                case 79:
                    return 25;
                case 80:
                    return 2;
                case 81:
                    return 9;
                case 82:
                    return 7;
                case 83:
                    return 25;
                case 84:
                    return 2;
                case 85:
                    return 8;
                case 86:
                    return 7;
                case 87:
                    return 25;
                case 88:
                    return 2;
                case 89:
                    return 8;
                case 90:
                    return 1;
                case 91:
                    return 8;
                case 92:
                    return 8;
                case 93:
                    return 8;
                case 94:
                    return 4;
                case 95:
                    return 7;
                case 96:
                    return 8;
                case 97:
                    return 4;
                case 98:
                    return 7;
                case 99:
                    return 6;
                case 100:
                    return 7;
                case 101:
                    return 25;
                case 102:
                    return 2;
                case 103:
                    return 8;
                case 104:
                    return 2;
                case 105:
                    return 2;
                case 106:
                    return 2;
                case 107:
                    return 2;
                case 108:
                    return 2;
                case 109:
                    return 2;
                case 110:
                    return 1;
                case 111:
                    return 1;
                case 112:
                    return 116;
                case 113:
                    // Listed for VarPortion, but tRecBuffer does not use it there. The getter
                    // appends VarPortion unpadded, and the setter asks GetField for length 0,
                    // meaning the rest of the text.
                    return 15407;
                default:
                  return 0;
            }
        }
        /// <summary>
        /// Reads a field through its property getter by index and returns the stored value without
        /// padding; out-of-range indexes give an empty string. The tRecBuffer getter pads whatever
        /// this returns.
        /// </summary>
        public string tGetFieldValue(Int16 fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return DeptState;
                case 1:
                    return DeptFDID;
                case 2:
                    return IncidentNum;
                case 3:
                    return Exposure;
                case 4:
                    return CallNum;
                case 5:
                    return Filler2;
                case 6:
                    return IncidentDate;
                case 7:
                    return IncidentType;
                case 8:
                    return AddressOnWildlandYN;
                case 9:
                    return CensusPrefix;
                case 10:
                    return CensusSufix;
                case 11:
                    return Site;
                case 12:
                    return Location;
                case 13:
                    return LocationType;
                case 14:
                    return StreetNum;
                case 15:
                    return StreetName;
                case 16:
                    return StreetSuf;
                case 17:
                    return StreetApt;
                case 18:
                    return IStreetNum;
                case 19:
                    return iStreetName;
                case 20:
                    return iStreetSuf;
                case 21:
                    return IStreetApt;
                case 22:
                    return Jur;
                case 23:
                    return City;
                case 24:
                    return State;
                case 25:
                    return Zip;
                case 26:
                    return Directions;
                case 27:
                    return MutualAid;
                case 28:
                    return MutualAidFDID;
                case 29:
                    return MutualAidState;
                case 30:
                    return MutualAidIncident;
                case 31:
                    return AlarmDate;
                case 32:
                    return AlarmTime;
                case 33:
                    return ArrivalDate;
                case 34:
                    return ArrivalTime;
                case 35:
                    return ControlledDate;
                case 36:
                    return ControlledTime;
                case 37:
                    return ClearedDate;
                case 38:
                    return ClearedTime;
                case 39:
                    return Shift;
                case 40:
                    return Alarms;
                case 41:
                    return District;
                case 42:
                    return Action1;
                case 43:
                    return Action2;
                case 44:
                    return Action3;
                case 45:
                    return ResourceFormYN;
                case 46:
                    return SupprApp;
                case 47:
                    return EMSApp;
                case 48:
                    return OtherApp;
                case 49:
                    return SupprPer;
                case 50:
                    return EMSPer;
                case 51:
                    return OtherPer;
                case 52:
                    return IncMutualAidYN;
                case 53:
                    return PropertyLoss;
                case 54:
                    return ContentsLoss;
                case 55:
                    return PropertyValue;
                case 56:
                    return ContentsValue;
                case 57:
                    return FireDeaths;
                case 58:
                    return OtherDeaths;
                case 59:
                    return FireInjuries;
                case 60:
                    return OtherInjuries;
                case 61:
                    return DetectorAlerted;
                case 62:
                    return HazMat;
                case 63:
                    return MixedUse;
                case 64:
                    return PropertyUse;
                case 65:
                    return NewFormYN;
                case 66:
                    return OwnBusName;
                case 67:
                    return OwnNamePre;
                case 68:
                    return OwnLastName;
                case 69:
                    return OwnFirstName;
                case 70:
                    return OwnMI;
                case 71:
                    return OwnNameSuf;
                case 72:
                    return OwnPhone;
                case 73:
                    return OwnStreetNum;
                case 74:
                    return OwnStreetName;
                case 75:
                    return OwnStreetSuf;
                case 76:
                    return OwnStreetApt;
                case 77:
                    return OwnPOBox;
                case 78:
                    return OwnJur;
                case 79:
                    return OwnCity;
                case 80:
                    return OwnState;
                case 81:
                    return OwnZip;
                case 82:
                    return ApprovalID;
                case 83:
                    return ApprovalRank;
                case 84:
                    return ApprovalDuty;
                case 85:
                    return ApprovalDate;
                case 86:
                    return ReportID;
                case 87:
                    return ReportRank;
                case 88:
                    return ReportDuty;
                case 89:
                    return ReportDate;
                case 90:
                    return AppOrPerForm;
                case 91:
                    return NFIRSModifyDate;
                case 92:
                    return NFIRSReportDate;
                case 93:
                    return CreatedDate;
                case 94:
                    return CreatedTime;
                case 95:
                    return CreatedID;
                case 96:
                    return ModifiedDate;
                case 97:
                    return ModifiedTime;
                case 98:
                    return ModifiedID;
                case 99:
                    return Station;
                case 100:
                    return OfficerInCharge;
                case 101:
                    return OfficerInChargeRank;
                case 102:
                    return OfficerInChargeDuty;
                case 103:
                    return OfficerInChargeDate;
                case 104:
                    return OwnStreetPreDir;
                case 105:
                    return OwnStreetPostDir;
                case 106:
                    return IStreetPreDir;
                case 107:
                    return IStreetPostDir;
                case 108:
                    return StreetPreDir;
                case 109:
                    return StreetPostDir;
                case 110:
                    return MoreInvolved;
                case 111:
                    return MoreRemarks;
                case 112:
                    return Filler;
                case 113:
                    return VarPortion;
              default:
                    return string.Empty;
            }
        }
        /// <summary>
        /// Writes a field through its property setter, so writes by index follow the same cut, trim
        /// and pad rules as direct writes. Out-of-range indexes are ignored without error. A null
        /// value throws in every setter except VarPortion's, which stores it.
        /// </summary>
        public void tSetFieldValue(Int16 fieldNumber, string fieldValue)
        {
            switch (fieldNumber)
            {
                case 0:
                    DeptState = fieldValue;
                    break;
                case 1:
                    DeptFDID = fieldValue;
                    break;
                case 2:
                    IncidentNum = fieldValue;
                    break;
                case 3:
                    Exposure = fieldValue;
                    break;
                case 4:
                    CallNum = fieldValue;
                    break;
                case 5:
                    Filler2 = fieldValue;
                    break;
                case 6:
                    IncidentDate = fieldValue;
                    break;
                case 7:
                    IncidentType = fieldValue;
                    break;
                case 8:
                    AddressOnWildlandYN = fieldValue;
                    break;
                case 9:
                    CensusPrefix = fieldValue;
                    break;
                case 10:
                    CensusSufix = fieldValue;
                    break;
                case 11:
                    Site = fieldValue;
                    break;
                case 12:
                    Location = fieldValue;
                    break;
                case 13:
                    LocationType = fieldValue;
                    break;
                case 14:
                    StreetNum = fieldValue;
                    break;
                case 15:
                    StreetName = fieldValue;
                    break;
                case 16:
                    StreetSuf = fieldValue;
                    break;
                case 17:
                    StreetApt = fieldValue;
                    break;
                case 18:
                    IStreetNum = fieldValue;
                    break;
                case 19:
                    iStreetName = fieldValue;
                    break;
                case 20:
                    iStreetSuf = fieldValue;
                    break;
                case 21:
                    IStreetApt = fieldValue;
                    break;
                case 22:
                    Jur = fieldValue;
                    break;
                case 23:
                    City = fieldValue;
                    break;
                case 24:
                    State = fieldValue;
                    break;
                case 25:
                    Zip = fieldValue;
                    break;
                case 26:
                    Directions = fieldValue;
                    break;
                case 27:
                    MutualAid = fieldValue;
                    break;
                case 28:
                    MutualAidFDID = fieldValue;
                    break;
                case 29:
                    MutualAidState = fieldValue;
                    break;
                case 30:
                    MutualAidIncident = fieldValue;
                    break;
                case 31:
                    AlarmDate = fieldValue;
                    break;
                case 32:
                    AlarmTime = fieldValue;
                    break;
                case 33:
                    ArrivalDate = fieldValue;
                    break;
                case 34:
                    ArrivalTime = fieldValue;
                    break;
                case 35:
                    ControlledDate = fieldValue;
                    break;
                case 36:
                    ControlledTime = fieldValue;
                    break;
                case 37:
                    ClearedDate = fieldValue;
                    break;
                case 38:
                    ClearedTime = fieldValue;
                    break;
                case 39:
                    Shift = fieldValue;
                    break;
                case 40:
                    Alarms = fieldValue;
                    break;
                case 41:
                    District = fieldValue;
                    break;
                case 42:
                    Action1 = fieldValue;
                    break;
                case 43:
                    Action2 = fieldValue;
                    break;
                case 44:
                    Action3 = fieldValue;
                    break;
                case 45:
                    ResourceFormYN = fieldValue;
                    break;
                case 46:
                    SupprApp = fieldValue;
                    break;
                case 47:
                    EMSApp = fieldValue;
                    break;
                case 48:
                    OtherApp = fieldValue;
                    break;
                case 49:
                    SupprPer = fieldValue;
                    break;
                case 50:
                    EMSPer = fieldValue;
                    break;
                case 51:
                    OtherPer = fieldValue;
                    break;
                case 52:
                    IncMutualAidYN = fieldValue;
                    break;
                case 53:
                    PropertyLoss = fieldValue;
                    break;
                case 54:
                    ContentsLoss = fieldValue;
                    break;
                case 55:
                    PropertyValue = fieldValue;
                    break;
                case 56:
                    ContentsValue = fieldValue;
                    break;
                case 57:
                    FireDeaths = fieldValue;
                    break;
                case 58:
                    OtherDeaths = fieldValue;
                    break;
                case 59:
                    FireInjuries = fieldValue;
                    break;
                case 60:
                    OtherInjuries = fieldValue;
                    break;
                case 61:
                    DetectorAlerted = fieldValue;
                    break;
                case 62:
                    HazMat = fieldValue;
                    break;
                case 63:
                    MixedUse = fieldValue;
                    break;
                case 64:
                    PropertyUse = fieldValue;
                    break;
                case 65:
                    NewFormYN = fieldValue;
                    break;
                case 66:
                    OwnBusName = fieldValue;
                    break;
                case 67:
                    OwnNamePre = fieldValue;
                    break;
                case 68:
                    OwnLastName = fieldValue;
                    break;
                case 69:
                    OwnFirstName = fieldValue;
                    break;
                case 70:
                    OwnMI = fieldValue;
                    break;
                case 71:
                    OwnNameSuf = fieldValue;
                    break;
                case 72:
                    OwnPhone = fieldValue;
                    break;
                case 73:
                    OwnStreetNum = fieldValue;
                    break;
                case 74:
                    OwnStreetName = fieldValue;
                    break;
                case 75:
                    OwnStreetSuf = fieldValue;
                    break;
                case 76:
                    OwnStreetApt = fieldValue;
                    break;
                case 77:
                    OwnPOBox = fieldValue;
                    break;
                case 78:
                    OwnJur = fieldValue;
                    break;
                case 79:
                    OwnCity = fieldValue;
                    break;
                case 80:
                    OwnState = fieldValue;
                    break;
                case 81:
                    OwnZip = fieldValue;
                    break;
                case 82:
                    ApprovalID = fieldValue;
                    break;
                case 83:
                    ApprovalRank = fieldValue;
                    break;
                case 84:
                    ApprovalDuty = fieldValue;
                    break;
                case 85:
                    ApprovalDate = fieldValue;
                    break;
                case 86:
                    ReportID = fieldValue;
                    break;
                case 87:
                    ReportRank = fieldValue;
                    break;
                case 88:
                    ReportDuty = fieldValue;
                    break;
                case 89:
                    ReportDate = fieldValue;
                    break;
                case 90:
                    AppOrPerForm = fieldValue;
                    break;
                case 91:
                    NFIRSModifyDate = fieldValue;
                    break;
                case 92:
                    NFIRSReportDate = fieldValue;
                    break;
                case 93:
                    CreatedDate = fieldValue;
                    break;
                case 94:
                    CreatedTime = fieldValue;
                    break;
                case 95:
                    CreatedID = fieldValue;
                    break;
                case 96:
                    ModifiedDate = fieldValue;
                    break;
                case 97:
                    ModifiedTime = fieldValue;
                    break;
                case 98:
                    ModifiedID = fieldValue;
                    break;
                case 99:
                    Station = fieldValue;
                    break;
                case 100:
                    OfficerInCharge = fieldValue;
                    break;
                case 101:
                    OfficerInChargeRank = fieldValue;
                    break;
                case 102:
                    OfficerInChargeDuty = fieldValue;
                    break;
                case 103:
                    OfficerInChargeDate = fieldValue;
                    break;
                case 104:
                    OwnStreetPreDir = fieldValue;
                    break;
                case 105:
                    OwnStreetPostDir = fieldValue;
                    break;
                case 106:
                    IStreetPreDir = fieldValue;
                    break;
                case 107:
                    IStreetPostDir = fieldValue;
                    break;
                case 108:
                    StreetPreDir = fieldValue;
                    break;
                case 109:
                    StreetPostDir = fieldValue;
                    break;
                case 110:
                    MoreInvolved = fieldValue;
                    break;
                case 111:
                    MoreRemarks = fieldValue;
                    break;
                case 112:
                    Filler = fieldValue;
                    break;
                case 113:
                    VarPortion = fieldValue;
                    break;
        
              default:
                  break;
            }
         }
        /// <summary>
        /// Sets every field to an empty string through tSetFieldValue. With trimming off, each
        /// fixed field becomes spaces of its width; with it on, each becomes empty. Either way, the
        /// built record is then 977 spaces. The loop bound includes tFieldCount, and that final
        /// pass with index 114 matches no case and changes nothing.
        /// </summary>
        public void tClearRec()
        {
            for (Int16 fieldId = 0; fieldId <= tFieldCount; fieldId++)
            {
                tSetFieldValue(fieldId, string.Empty);
            }
        }
        /// <summary>
        /// Copies another record by reading its tRecBuffer text and parsing that text into this
        /// object, so the copy follows this object's AutoTrimFields mode. A null source, a source
        /// of another type, or an exception while reading all lead to parsing an empty string,
        /// which sets every field to empty.
        /// </summary>
        public void tClone(Object sourceRecObj)
        {
            try
            {
                if (sourceRecObj != null)
                {
                    // Compares simple type names only. A class with the same name in another
                    // namespace passes this test, and GetValue below then throws because the
                    // property belongs to this type; the catch turns that into an empty record.
                    if (sourceRecObj.GetType().Name == this.GetType().Name)
                    {
                        // Reads the property by reflection, taking the source's full record text,
                        // VarPortion included.
                        tRecBuffer = (String)this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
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
                // Any exception, such as one from the reflection call, leaves every field empty.
                // Parsing an empty string does not throw, because GetField catches its own slicing
                // errors.
                tRecBuffer = string.Empty;
            }
        }
 #endregion
#region Private methods
        /// <summary>
        /// If _autoTrimFields is true, trims the value and returns it. 
        /// If _autoTrimFields is false, then pads it out to the length of the field and then returns it.
        /// </summary>
        /// <param name="fieldValue">string: value to be trimmed or padded as appropriate</param>
        /// <param name="fieldLength">Int16: length of the field for padding if _autoTrimFields is false</param>
        /// <returns>string</returns>
        private string GetAutoTrimmedField(string fieldValue, Int16 fieldLength)
        {
            if (_autoTrimFields)
            {
                // Trim removes whitespace at both ends, so leading spaces are lost as well. The
                // stored value can be shorter than the field, and tRecBuffer pads it back when
                // building.
                return fieldValue.Trim();
            }
            else
            {
                // Every caller passes a value no longer than fieldLength, so the result is exactly
                // fieldLength characters. Example: "AB" with 4 gives "AB" followed by two spaces.
                return fieldValue.PadRight(fieldLength);
            }
        }
        /// <summary>
        /// Must run before the first AddToRecord of each build, which is why the tRecBuffer getter
        /// calls it first.
        /// </summary>
        private void PrepAddToRecord()
        {
            _recordToBuild = String.Empty;
        }
        /// <summary>
        /// Add to the record-in-the-making.  If fieldLength is greater than zero and field is shorter than fieldLength, pad to the right with spaces.  
        /// </summary>
        /// <param name="field">string</param>
        /// <param name="fieldLength">Int16</param>
        private void AddToRecord(string field, Int16 fieldLength)
        {
          // tRecBuffer always passes 0 because it pads each field itself beforehand, so its pieces
          // take the else branch and are appended unchanged.
          if (fieldLength > 0)
          {
            // PadRight never shortens, so a field longer than fieldLength is appended whole.
            _recordToBuild = _recordToBuild + field.PadRight(fieldLength);
          }
          else
          {
            _recordToBuild = _recordToBuild + field;
          }
        }
        /// <summary>
        /// Prepares GetField() to enable getting individual fields
        /// </summary>
        /// <param name="entireRecord">string</param>
        private void PrepGetField(string entireRecord)
        {
            _recordToSplit = entireRecord;
            // The cursor is 1-based: GetField subtracts 1 before slicing, so position 1 is offset
            // 0.
            _nextStartField = 1;
        }
        /// <summary>
        /// Returns the next fieldLength characters of the stored text and moves the cursor past
        /// them; with a fieldLength of 0 or less, it returns everything left and ends the walk.
        /// Once the cursor is -1, every call returns an empty string. Calls must come after
        /// PrepGetField and go in record order, because the position comes only from the widths
        /// already taken.
        /// </summary>
        private string GetField(Int16 fieldLength)
        {
            string field = String.Empty;
            try
            {
                // A cursor of -1, meaning the text is used up or an earlier slice failed, skips
                // slicing and leaves field empty.
                if (_nextStartField > 0)
                {
                    if (fieldLength > 0)
                    {
                        // Throws if fewer than fieldLength characters remain or if the stored text
                        // is null. The catch below turns that into an empty result.
                        field = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
                        _nextStartField = (Int16)(_nextStartField + fieldLength);
                        // Moving past the last character marks the text as used up. Example: with
                        // a 977-character text, the cursor after Filler is 978, which is greater
                        // than 977, so it becomes -1. With 978 characters it stays at 978, leaving
                        // one character for VarPortion.
                        if (_nextStartField > _recordToSplit.Length) _nextStartField = -1;
                    }
                    else
                    {
                        // Takes everything from the cursor to the end, which is how VarPortion
                        // gets its variable-length tail.
                        field = _recordToSplit.Substring(_nextStartField - 1);
                        _nextStartField = -1;
                    }
                }
            }
            catch
            {
                // A failed slice ends the walk, so every later field in the same parse also comes
                // back empty.
                _nextStartField = -1;
                return string.Empty;
            }
            return field;
        }
        /// <summary>
        /// Returns the portion of recordToBuild that is at least the length provided (smallestLength)... i.e., if recordToBuild is shorter than 
        /// smallestLength, recordToBuild is right-padded with spaces to the length of smallestLength.  If recordToBuild is equal to or exceeeds 
        /// smallestLength, recordToBuild is returned as-is.
        /// </summary>
        /// <param name="smallestLength">Int16</param>
        /// <returns>string</returns>
        private string GetRecord(Int16 smallestLength)
        {
            string returnRecord = String.Empty;
            // Pads only when the built text is shorter than smallestLength. Longer text is never
            // cut, which keeps VarPortion intact after the 977-character block.
            if (_recordToBuild.Length < smallestLength)
            {
                if (smallestLength > 0)
                {
                    // After PadRight the text is exactly smallestLength long, so the Substring
                    // keeps all of it. Example: a 970-character text padded to 977 gains seven
                    // trailing spaces.
                    returnRecord = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
                }
                else
                {
                    returnRecord = _recordToBuild;
                }
            }
            else
            {
                returnRecord = _recordToBuild;
            }
            return returnRecord;
        }
#endregion
    }
}
