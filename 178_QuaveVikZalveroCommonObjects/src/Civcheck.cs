using System;

namespace QuaveVik.Zalvero.Common.Objects
{
    /// <summary>
    /// One check record that moves between named properties and a single text line. Fields 0–53
    /// have fixed widths laid end to end over columns 0–588. Field 54, VarPortion, holds whatever
    /// follows column 588. Setting tRecBuffer splits a line into the fields, and reading it joins
    /// them back.
    /// </summary>
    [Serializable()]
    public class Civcheck :IDisposable, IZalveroCommonObject  
    {
        /// <summary>
        /// This part of the class contains
        /// internal private variables, that older code
        /// depends on, and can be handled with public properties.
        /// </summary>
        #region Private vars

        private short _fixedRecordLength = 589;
        /// <summary>
        /// There are 55 fields numbered 0–54, and VarPortion is number 54. tFieldName,
        /// tFieldByName, tFieldStartPosition, tFieldLength, tGetFieldValue and tSetFieldValue must
        /// all cover the same numbers. The fixed length is 589 because Filler starts at 544 and is
        /// 45 wide.
        /// </summary>
        private int _fieldCount = 55;

        /// <summary>
        /// Fields start empty, not padded, even though AutoTrimFields starts false. Getters return
        /// empty text until a value is set or tRecBuffer is assigned.
        /// </summary>
        private string _checkNumber = String.Empty;
        private string _checkType = String.Empty;
        private string _voidedYN = String.Empty;
        private string _voidedDate = String.Empty;
        private string _voidedTime = String.Empty;
        private string _voidedID = String.Empty;
        private string _clearedDate = String.Empty;
        private string _clearedByDate = String.Empty;
        private string _clearedByTime = String.Empty;
        private string _clearedByID = String.Empty;
        private string _modifiedDate = String.Empty;
        private string _modifiedTime = String.Empty;
        private string _modifiedID = String.Empty;
        private string _createdDate = String.Empty;
        private string _createdTime = String.Empty;
        private string _createdID = String.Empty;
        private string _printedDate = String.Empty;
        private string _printedTime = String.Empty;
        private string _printedID = String.Empty;
        private string _needsToPrintY = String.Empty;
        private string _needsToClearY = String.Empty;
        private string _issuedDate = String.Empty;
        private string _civilNum = String.Empty;
        private string _serveToNum = String.Empty;
        private string _borI = String.Empty;
        private string _lastName = String.Empty;
        private string _firstName = String.Empty;
        private string _middleName = String.Empty;
        private string _nameQual = String.Empty;
        private string _streetNum = String.Empty;
        private string _streetName = String.Empty;
        private string _streetSuf = String.Empty;
        private string _streetApt = String.Empty;
        private string _jur = String.Empty;
        private string _city = String.Empty;
        private string _state = String.Empty;
        private string _zip = String.Empty;
        private string _homeTel = String.Empty;
        private string _sSN = String.Empty;
        private string _dOB = String.Empty;
        private string _sex = String.Empty;
        private string _race = String.Empty;
        private string _ethnicity = String.Empty;
        private string _business = String.Empty;
        private string _comments = String.Empty;
        private string _troop = String.Empty;
        private string _barracks = String.Empty;
        private string _amount = String.Empty;
        private string _custID = String.Empty;
        private string _custExt = String.Empty;
        private string _issuedToType = String.Empty;
        private string _streetPreDir = String.Empty;
        private string _streetPostDir = String.Empty;
        private string _filler = String.Empty;
        /// <summary>
        /// VarPortion has no width cap and is never trimmed or padded.
        /// </summary>
        private string _varPortion = String.Empty;
        
        private bool _disposed;
        /// <summary>
        /// The default is false, so values are right-padded to their widths.
        /// </summary>
        private bool _autoTrimFields;
        /// <summary>
        /// This holds the line being split. Every assignment to tRecBuffer replaces it.
        /// </summary>
        private string _recordToSplit;
        /// <summary>
        /// This is a 1-based read cursor into _recordToSplit. It is -1 once the line is used up or
        /// a read has failed.
        /// </summary>
        private short _nextStartField;
        /// <summary>
        /// The line is built here by AddToRecord. Every read of tRecBuffer overwrites it.
        /// </summary>
        private string _recordToBuild;


        #endregion


        /// <summary>
        /// This part of the class contains 
        /// A mirror of the private variables AS TRIMMED DOWN/PADDED,
        /// PUBLIC VALUES THAT ARE ACCESSED MOST OFTEN BY THE APPLICATION.
        /// </summary>
        #region Public Properties

        /// <summary>
        /// When true, set specified field values to a TRIMMED version of the input
        /// otherwise, pad the input to the RIGHT and set it.
        /// </summary>
        public bool AutoTrimFields
        {
            get { return _autoTrimFields; }
            set
            {
                // The flag is stored before the round trip below so that the re-split trims or
                // pads with the new setting.
                _autoTrimFields = value;
                // Reading and then writing the whole record reformats every stored field under the
                // new flag. Turning trimming on turns "ABC" plus 17 spaces in CheckNumber into
                // "ABC". Turning it off pads "ABC" back to 20 characters. Leading spaces removed
                // while trimming was on are not restored.
                this.tRecBuffer = this.tRecBuffer;
            }
        }


        #region Required interface-like properties for IZalveroCommonObject

        /// <summary>
        /// Return the field count.
        /// </summary>
        public int tFieldCount
        {
            // The count includes VarPortion. Build and split loop from 0 to tFieldCount - 1.
            get { return _fieldCount; }
        }

        /// <summary>
        /// Fixed length portion of the record...if any.
        /// </summary>
        public short tFixedRecLen
        {
            // This is the minimum length of a built line and the column where VarPortion starts.
            get { return _fixedRecordLength; }
        }

        /// <summary>
        /// The entire record and each field within it.
        /// </summary>
        public string tRecBuffer
        {
            get
            {
                //Build the entire record from the fields
                PrepAddToRecord();
                // Build and split both walk the fields in number order and rely on tFieldLength
                // alone. The order of field numbers is therefore the column order of the line.
                for (short a = 0; a <= tFieldCount - 1; a++)
                {
                    if (tFieldName(a) != "VarPortion") //Fix Length Fields
                    {
                        // Trimmed values are padded back to full width here, so each field lands
                        // at its tFieldStartPosition. The setters cap every value at its width, so
                        // padding never pushes later columns. For example, CheckType "A" becomes
                        // "A " in columns 20–21.
                        AddToRecord(tGetFieldValue(a).PadRight(tFieldLength(a)), -1);
                    }
                    else if (tFieldName(a) == "VarPortion") //Var Fields
                    {
                        // VarPortion is appended without padding or cutting. A built line is 589
                        // characters plus the length of VarPortion.
                        AddToRecord(tGetFieldValue(a), -1);
                    }
                }
                // 589 acts as a floor. When every fixed value fits its width, the fixed part is
                // already exactly 589 characters and the line is returned unchanged.
                return GetRecord(tFixedRecLen);
            }
            set
            {
                //Split the entire record into fields
                PrepGetField(value);
                // This uses the same order and widths as the getter. A line built by the getter
                // splits back into the same values under the same AutoTrimFields setting, apart
                // from trailing spaces that are trimmed or added.
                for (short a = 0; a <= tFieldCount - 1; a++)
                {
                    if (tFieldName(a) != "VarPortion") //Fix Length Fields
                    {
                        // Each piece goes through the property setter, so it is trimmed or padded
                        // according to AutoTrimFields.
                        tSetFieldValue(a, GetField(tFieldLength(a)));
                    }
                    else if (tFieldName(a) == "VarPortion") //Var Fields
                    {
                        // VarPortion takes everything from column 589 on. It is empty when the
                        // line is 589 characters or shorter.
                        tSetFieldValue(a, GetField(-1));
                    }
                }
            }
        }
        #endregion

        /// <summary>
        /// When set directly, truncate to full length allowed in fixed length record.
        /// When autotrimming, return fully trimmed version.
        /// Otherwise, return the entire allowed length string, padded to the right.
        /// </summary> 
        public string CheckNumber
        {
            // With AutoTrimFields off this returns the value padded to 20 characters, so
            // comparisons against short literals need trimming first.
            get { return _checkNumber; }
            set
            {
                //When greater than full length of field, truncate to full length. 
                if (value.Length > 20)
                {
                    // This is field 0 at columns 0–19, and 20 must equal tFieldLength(0). The cut
                    // copy keeps its spaces even with AutoTrimFields on, because
                    // GetAutoTrimmedField is skipped on this path.
                    _checkNumber = value.Substring(0, 20);
                }
                else
                {
                    //Otherwise, trim it or right-pad it, to the full length.
                    _checkNumber = GetAutoTrimmedField(value, 20);
                }
            }
        }

        /// <summary>
        /// When set directly, truncate to full length allowed in fixed length record.
        /// When autotrimming, return fully trimmed version.
        /// Otherwise, return the entire allowed length string, padded to the right.
        /// </summary> 
        public string CheckType
        {
            get { return _checkType; }
            set
            {
                //When greater than full length of field, truncate to full length. 
                if (value.Length > 2)
                {
                    // This is field 1 at columns 20–21; keep 2 in step with tFieldLength(1).
                    _checkType = value.Substring(0, 2);
                }
                else
                {
                    //Otherwise, trim it or right-pad it, to the full length.
                    _checkType = GetAutoTrimmedField(value, 2);
                }
            }
        }

        /// <summary>
        /// When set directly, truncate to full length allowed in fixed length record.
        /// When autotrimming, return fully trimmed version.
        /// Otherwise, return the entire allowed length string, padded to the right.
        /// </summary> 
        public string VoidedYN
        {
            get { return _voidedYN; }
            set
            {
                //When greater than full length of field, truncate to full length. 
                if (value.Length > 1)
                {
                    // This is field 2, the single column 22.
                    _voidedYN = value.Substring(0, 1);
                }
                else
                {
                    //Otherwise, trim it or right-pad it, to the full length.
                    _voidedYN = GetAutoTrimmedField(value, 1);
                }
            }
        }

        /// <summary>
        /// When set directly, truncate to full length allowed in fixed length record.
        /// When autotrimming, return fully trimmed version.
        /// Otherwise, return the entire allowed length string, padded to the right.
        /// </summary> 
        public string VoidedDate
        {
            get { return _voidedDate; }
            set
            {
                //When greater than full length of field, truncate to full length. 
                if (value.Length > 8)
                {
                    // This is field 3 at columns 23–30, and the width of 8 must match
                    // tFieldLength(3).
                    _voidedDate = value.Substring(0, 8);
                }
                else
                {
                    //Otherwise, trim it or right-pad it, to the full length.
                    _voidedDate = GetAutoTrimmedField(value, 8);
                }
            }
        }

        /// <summary>
        /// When set directly, truncate to full length allowed in fixed length record.
        /// When autotrimming, return fully trimmed version.
        /// Otherwise, return the entire allowed length string, padded to the right.
        /// </summary> 
        public string VoidedTime
        {
            get { return _voidedTime; }
            set
            {
                //When greater than full length of field, truncate to full length. 
                if (value.Length > 4)
                {
                    // This is field 4 at columns 31–34, width 4.
                    _voidedTime = value.Substring(0, 4);
                }
                else
                {
                    //Otherwise, trim it or right-pad it, to the full length.
                    _voidedTime = GetAutoTrimmedField(value, 4);
                }
            }
        }

        /// <summary>
        /// When set directly, truncate to full length allowed in fixed length record.
        /// When autotrimming, return fully trimmed version.
        /// Otherwise, return the entire allowed length string, padded to the right.
        /// </summary> 
        public string VoidedID
        {
            get { return _voidedID; }
            set
            {
                //When greater than full length of field, truncate to full length. 
                if (value.Length > 7)
                {
                    // This is field 5 at columns 35–41, width 7.
                    _voidedID = value.Substring(0, 7);
                }
                else
                {
                    //Otherwise, trim it or right-pad it, to the full length.
                    _voidedID = GetAutoTrimmedField(value, 7);
                }
            }
        }

        /// <summary>
        /// When set directly, truncate to full length allowed in fixed length record.
        /// When autotrimming, return fully trimmed version.
        /// Otherwise, return the entire allowed length string, padded to the right.
        /// </summary> 
        public string ClearedDate
        {
            get { return _clearedDate; }
            set
            {
                //When greater than full length of field, truncate to full length. 
                if (value.Length > 8)
                {
                    // This is field 6 at columns 42–49, width 8.
                    _clearedDate = value.Substring(0, 8);
                }
                else
                {
                    //Otherwise, trim it or right-pad it, to the full length.
                    _clearedDate = GetAutoTrimmedField(value, 8);
                }
            }
        }

        /// <summary>
        /// When set directly, truncate to full length allowed in fixed length record.
        /// When autotrimming, return fully trimmed version.
        /// Otherwise, return the entire allowed length string, padded to the right.
        /// </summary> 
        public string ClearedByDate
        {
            get { return _clearedByDate; }
            set
            {
                //When greater than full length of field, truncate to full length. 
                if (value.Length > 8)
                {
                    // This is field 7 at columns 50–57, width 8.
                    _clearedByDate = value.Substring(0, 8);
                }
                else
                {
                    //Otherwise, trim it or right-pad it, to the full length.
                    _clearedByDate = GetAutoTrimmedField(value, 8);
                }
            }
        }

        /// <summary>
        /// When set directly, truncate to full length allowed in fixed length record.
        /// When autotrimming, return fully trimmed version.
        /// Otherwise, return the entire allowed length string, padded to the right.
        /// </summary> 
        public string ClearedByTime
        {
            get { return _clearedByTime; }
            set
            {
                //When greater than full length of field, truncate to full length. 
                if (value.Length > 4)
                {
                    // This is field 8 at columns 58–61, width 4.
                    _clearedByTime = value.Substring(0, 4);
                }
                else
                {
                    //Otherwise, trim it or right-pad it, to the full length.
                    _clearedByTime = GetAutoTrimmedField(value, 4);
                }
            }
        }

        /// <summary>
        /// When set directly, truncate to full length allowed in fixed length record.
        /// When autotrimming, return fully trimmed version.
        /// Otherwise, return the entire allowed length string, padded to the right.
        /// </summary> 
        public string ClearedByID
        {
            get { return _clearedByID; }
            set
            {
                //When greater than full length of field, truncate to full length. 
                if (value.Length > 7)
                {
                    // This is field 9 at columns 62–68, width 7.
                    _clearedByID = value.Substring(0, 7);
                }
                else
                {
                    //Otherwise, trim it or right-pad it, to the full length.
                    _clearedByID = GetAutoTrimmedField(value, 7);
                }
            }
        }

        /// <summary>
        /// When set directly, truncate to full length allowed in fixed length record.
        /// When autotrimming, return fully trimmed version.
        /// Otherwise, return the entire allowed length string, padded to the right.
        /// </summary> 
        public string ModifiedDate
        {
            get { return _modifiedDate; }
            set
            {
                //When greater than full length of field, truncate to full length. 
                if (value.Length > 8)
                {
                    // This is field 10 at columns 69–76, width 8.
                    _modifiedDate = value.Substring(0, 8);
                }
                else
                {
                    //Otherwise, trim it or right-pad it, to the full length.
                    _modifiedDate = GetAutoTrimmedField(value, 8);
                }
            }
        }

        /// <summary>
        /// When set directly, truncate to full length allowed in fixed length record.
        /// When autotrimming, return fully trimmed version.
        /// Otherwise, return the entire allowed length string, padded to the right.
        /// </summary> 
        public string ModifiedTime
        {
            get { return _modifiedTime; }
            set
            {
                //When greater than full length of field, truncate to full length. 
                if (value.Length > 4)
                {
                    // This is field 11 at columns 77–80, width 4.
                    _modifiedTime = value.Substring(0, 4);
                }
                else
                {
                    //Otherwise, trim it or right-pad it, to the full length.
                    _modifiedTime = GetAutoTrimmedField(value, 4);
                }
            }
        }

        /// <summary>
        /// When set directly, truncate to full length allowed in fixed length record.
        /// When autotrimming, return fully trimmed version.
        /// Otherwise, return the entire allowed length string, padded to the right.
        /// </summary> 
        public string ModifiedID
        {
            get { return _modifiedID; }
            set
            {
                //When greater than full length of field, truncate to full length. 
                if (value.Length > 7)
                {
                    // This is field 12 at columns 81–87, width 7.
                    _modifiedID = value.Substring(0, 7);
                }
                else
                {
                    //Otherwise, trim it or right-pad it, to the full length.
                    _modifiedID = GetAutoTrimmedField(value, 7);
                }
            }
        }

        /// <summary>
        /// When set directly, truncate to full length allowed in fixed length record.
        /// When autotrimming, return fully trimmed version.
        /// Otherwise, return the entire allowed length string, padded to the right.
        /// </summary> 
        public string CreatedDate
        {
            get { return _createdDate; }
            set
            {
                //When greater than full length of field, truncate to full length. 
                if (value.Length > 8)
                {
                    // This is field 13 at columns 88–95, width 8.
                    _createdDate = value.Substring(0, 8);
                }
                else
                {
                    //Otherwise, trim it or right-pad it, to the full length.
                    _createdDate = GetAutoTrimmedField(value, 8);
                }
            }
        }

        /// <summary>
        /// When set directly, truncate to full length allowed in fixed length record.
        /// When autotrimming, return fully trimmed version.
        /// Otherwise, return the entire allowed length string, padded to the right.
        /// </summary> 
        public string CreatedTime
        {
            get { return _createdTime; }
            set
            {
                //When greater than full length of field, truncate to full length. 
                if (value.Length > 4)
                {
                    // This is field 14 at columns 96–99, width 4.
                    _createdTime = value.Substring(0, 4);
                }
                else
                {
                    //Otherwise, trim it or right-pad it, to the full length.
                    _createdTime = GetAutoTrimmedField(value, 4);
                }
            }
        }

        /// <summary>
        /// When set directly, truncate to full length allowed in fixed length record.
        /// When autotrimming, return fully trimmed version.
        /// Otherwise, return the entire allowed length string, padded to the right.
        /// </summary> 
        public string CreatedID
        {
            get { return _createdID; }
            set
            {
                //When greater than full length of field, truncate to full length. 
                if (value.Length > 7)
                {
                    // This is field 15 at columns 100–106, width 7.
                    _createdID = value.Substring(0, 7);
                }
                else
                {
                    //Otherwise, trim it or right-pad it, to the full length.
                    _createdID = GetAutoTrimmedField(value, 7);
                }
            }
        }

        /// <summary>
        /// When set directly, truncate to full length allowed in fixed length record.
        /// When autotrimming, return fully trimmed version.
        /// Otherwise, return the entire allowed length string, padded to the right.
        /// </summary> 
        public string PrintedDate
        {
            get { return _printedDate; }
            set
            {
                //When greater than full length of field, truncate to full length. 
                if (value.Length > 8)
                {
                    // This is field 16 at columns 107–114, width 8.
                    _printedDate = value.Substring(0, 8);
                }
                else
                {
                    //Otherwise, trim it or right-pad it, to the full length.
                    _printedDate = GetAutoTrimmedField(value, 8);
                }
            }
        }

        /// <summary>
        /// When set directly, truncate to full length allowed in fixed length record.
        /// When autotrimming, return fully trimmed version.
        /// Otherwise, return the entire allowed length string, padded to the right.
        /// </summary> 
        public string PrintedTime
        {
            get { return _printedTime; }
            set
            {
                //When greater than full length of field, truncate to full length. 
                if (value.Length > 4)
                {
                    // This is field 17 at columns 115–118, width 4.
                    _printedTime = value.Substring(0, 4);
                }
                else
                {
                    //Otherwise, trim it or right-pad it, to the full length.
                    _printedTime = GetAutoTrimmedField(value, 4);
                }
            }
        }

        /// <summary>
        /// When set directly, truncate to full length allowed in fixed length record.
        /// When autotrimming, return fully trimmed version.
        /// Otherwise, return the entire allowed length string, padded to the right.
        /// </summary> 
        public string PrintedID
        {
            get { return _printedID; }
            set
            {
                //When greater than full length of field, truncate to full length. 
                if (value.Length > 7)
                {
                    // This is field 18 at columns 119–125, width 7.
                    _printedID = value.Substring(0, 7);
                }
                else
                {
                    //Otherwise, trim it or right-pad it, to the full length.
                    _printedID = GetAutoTrimmedField(value, 7);
                }
            }
        }

        /// <summary>
        /// When set directly, truncate to full length allowed in fixed length record.
        /// When autotrimming, return fully trimmed version.
        /// Otherwise, return the entire allowed length string, padded to the right.
        /// </summary> 
        public string NeedsToPrintY
        {
            get { return _needsToPrintY; }
            set
            {
                //When greater than full length of field, truncate to full length. 
                if (value.Length > 1)
                {
                    // This is field 19, the single column 126.
                    _needsToPrintY = value.Substring(0, 1);
                }
                else
                {
                    //Otherwise, trim it or right-pad it, to the full length.
                    _needsToPrintY = GetAutoTrimmedField(value, 1);
                }
            }
        }

        /// <summary>
        /// When set directly, truncate to full length allowed in fixed length record.
        /// When autotrimming, return fully trimmed version.
        /// Otherwise, return the entire allowed length string, padded to the right.
        /// </summary> 
        public string NeedsToClearY
        {
            get { return _needsToClearY; }
            set
            {
                //When greater than full length of field, truncate to full length. 
                if (value.Length > 1)
                {
                    // This is field 20, the single column 127.
                    _needsToClearY = value.Substring(0, 1);
                }
                else
                {
                    //Otherwise, trim it or right-pad it, to the full length.
                    _needsToClearY = GetAutoTrimmedField(value, 1);
                }
            }
        }

        /// <summary>
        /// When set directly, truncate to full length allowed in fixed length record.
        /// When autotrimming, return fully trimmed version.
        /// Otherwise, return the entire allowed length string, padded to the right.
        /// </summary> 
        public string IssuedDate
        {
            get { return _issuedDate; }
            set
            {
                //When greater than full length of field, truncate to full length. 
                if (value.Length > 8)
                {
                    // This is field 21 at columns 128–135, width 8.
                    _issuedDate = value.Substring(0, 8);
                }
                else
                {
                    //Otherwise, trim it or right-pad it, to the full length.
                    _issuedDate = GetAutoTrimmedField(value, 8);
                }
            }
        }

        /// <summary>
        /// When set directly, truncate to full length allowed in fixed length record.
        /// When autotrimming, return fully trimmed version.
        /// Otherwise, return the entire allowed length string, padded to the right.
        /// </summary> 
        public string CivilNum
        {
            get { return _civilNum; }
            set
            {
                //When greater than full length of field, truncate to full length. 
                if (value.Length > 20)
                {
                    // This is field 22 at columns 136–155, width 20.
                    _civilNum = value.Substring(0, 20);
                }
                else
                {
                    //Otherwise, trim it or right-pad it, to the full length.
                    _civilNum = GetAutoTrimmedField(value, 20);
                }
            }
        }

        /// <summary>
        /// When set directly, truncate to full length allowed in fixed length record.
        /// When autotrimming, return fully trimmed version.
        /// Otherwise, return the entire allowed length string, padded to the right.
        /// </summary> 
        public string ServeToNum
        {
            get { return _serveToNum; }
            set
            {
                //When greater than full length of field, truncate to full length. 
                if (value.Length > 3)
                {
                    // This is field 23 at columns 156–158, width 3.
                    _serveToNum = value.Substring(0, 3);
                }
                else
                {
                    //Otherwise, trim it or right-pad it, to the full length.
                    _serveToNum = GetAutoTrimmedField(value, 3);
                }
            }
        }

        /// <summary>
        /// When set directly, truncate to full length allowed in fixed length record.
        /// When autotrimming, return fully trimmed version.
        /// Otherwise, return the entire allowed length string, padded to the right.
        /// </summary> 
        public string BorI
        {
            get { return _borI; }
            set
            {
                //When greater than full length of field, truncate to full length. 
                if (value.Length > 1)
                {
                    // This is field 24, the single column 159.
                    _borI = value.Substring(0, 1);
                }
                else
                {
                    //Otherwise, trim it or right-pad it, to the full length.
                    _borI = GetAutoTrimmedField(value, 1);
                }
            }
        }

        /// <summary>
        /// When set directly, truncate to full length allowed in fixed length record.
        /// When autotrimming, return fully trimmed version.
        /// Otherwise, return the entire allowed length string, padded to the right.
        /// </summary> 
        public string LastName
        {
            get { return _lastName; }
            set
            {
                //When greater than full length of field, truncate to full length. 
                if (value.Length > 20)
                {
                    // This is field 25 at columns 160–179, width 20.
                    _lastName = value.Substring(0, 20);
                }
                else
                {
                    //Otherwise, trim it or right-pad it, to the full length.
                    _lastName = GetAutoTrimmedField(value, 20);
                }
            }
        }

        /// <summary>
        /// When set directly, truncate to full length allowed in fixed length record.
        /// When autotrimming, return fully trimmed version.
        /// Otherwise, return the entire allowed length string, padded to the right.
        /// </summary> 
        public string FirstName
        {
            get { return _firstName; }
            set
            {
                //When greater than full length of field, truncate to full length. 
                if (value.Length > 14)
                {
                    // This is field 26 at columns 180–193, width 14.
                    _firstName = value.Substring(0, 14);
                }
                else
                {
                    //Otherwise, trim it or right-pad it, to the full length.
                    _firstName = GetAutoTrimmedField(value, 14);
                }
            }
        }

        /// <summary>
        /// When set directly, truncate to full length allowed in fixed length record.
        /// When autotrimming, return fully trimmed version.
        /// Otherwise, return the entire allowed length string, padded to the right.
        /// </summary> 
        public string MiddleName
        {
            get { return _middleName; }
            set
            {
                //When greater than full length of field, truncate to full length. 
                if (value.Length > 14)
                {
                    // This is field 27 at columns 194–207, width 14.
                    _middleName = value.Substring(0, 14);
                }
                else
                {
                    //Otherwise, trim it or right-pad it, to the full length.
                    _middleName = GetAutoTrimmedField(value, 14);
                }
            }
        }

        /// <summary>
        /// When set directly, truncate to full length allowed in fixed length record.
        /// When autotrimming, return fully trimmed version.
        /// Otherwise, return the entire allowed length string, padded to the right.
        /// </summary> 
        public string NameQual
        {
            get { return _nameQual; }
            set
            {
                //When greater than full length of field, truncate to full length. 
                if (value.Length > 4)
                {
                    // This is field 28 at columns 208–211, width 4.
                    _nameQual = value.Substring(0, 4);
                }
                else
                {
                    //Otherwise, trim it or right-pad it, to the full length.
                    _nameQual = GetAutoTrimmedField(value, 4);
                }
            }
        }

        /// <summary>
        /// When set directly, truncate to full length allowed in fixed length record.
        /// When autotrimming, return fully trimmed version.
        /// Otherwise, return the entire allowed length string, padded to the right.
        /// </summary> 
        public string StreetNum
        {
            get { return _streetNum; }
            set
            {
                //When greater than full length of field, truncate to full length. 
                if (value.Length > 6)
                {
                    // This is field 29 at columns 212–217, width 6.
                    _streetNum = value.Substring(0, 6);
                }
                else
                {
                    //Otherwise, trim it or right-pad it, to the full length.
                    _streetNum = GetAutoTrimmedField(value, 6);
                }
            }
        }

        /// <summary>
        /// When set directly, truncate to full length allowed in fixed length record.
        /// When autotrimming, return fully trimmed version.
        /// Otherwise, return the entire allowed length string, padded to the right.
        /// </summary> 
        public string StreetName
        {
            get { return _streetName; }
            set
            {
                //When greater than full length of field, truncate to full length. 
                if (value.Length > 25)
                {
                    // This is field 30 at columns 218–242, width 25.
                    _streetName = value.Substring(0, 25);
                }
                else
                {
                    //Otherwise, trim it or right-pad it, to the full length.
                    _streetName = GetAutoTrimmedField(value, 25);
                }
            }
        }

        /// <summary>
        /// When set directly, truncate to full length allowed in fixed length record.
        /// When autotrimming, return fully trimmed version.
        /// Otherwise, return the entire allowed length string, padded to the right.
        /// </summary> 
        public string StreetSuf
        {
            get { return _streetSuf; }
            set
            {
                //When greater than full length of field, truncate to full length. 
                if (value.Length > 4)
                {
                    // This is field 31 at columns 243–246, width 4.
                    _streetSuf = value.Substring(0, 4);
                }
                else
                {
                    //Otherwise, trim it or right-pad it, to the full length.
                    _streetSuf = GetAutoTrimmedField(value, 4);
                }
            }
        }

        /// <summary>
        /// When set directly, truncate to full length allowed in fixed length record.
        /// When autotrimming, return fully trimmed version.
        /// Otherwise, return the entire allowed length string, padded to the right.
        /// </summary> 
        public string StreetApt
        {
            get { return _streetApt; }
            set
            {
                //When greater than full length of field, truncate to full length. 
                if (value.Length > 5)
                {
                    // This is field 32 at columns 247–251, width 5.
                    _streetApt = value.Substring(0, 5);
                }
                else
                {
                    //Otherwise, trim it or right-pad it, to the full length.
                    _streetApt = GetAutoTrimmedField(value, 5);
                }
            }
        }

        /// <summary>
        /// When set directly, truncate to full length allowed in fixed length record.
        /// When autotrimming, return fully trimmed version.
        /// Otherwise, return the entire allowed length string, padded to the right.
        /// </summary> 
        public string Jur
        {
            get { return _jur; }
            set
            {
                //When greater than full length of field, truncate to full length. 
                if (value.Length > 3)
                {
                    // This is field 33 at columns 252–254, width 3.
                    _jur = value.Substring(0, 3);
                }
                else
                {
                    //Otherwise, trim it or right-pad it, to the full length.
                    _jur = GetAutoTrimmedField(value, 3);
                }
            }
        }

        /// <summary>
        /// When set directly, truncate to full length allowed in fixed length record.
        /// When autotrimming, return fully trimmed version.
        /// Otherwise, return the entire allowed length string, padded to the right.
        /// </summary> 
        public string City
        {
            get { return _city; }
            set
            {
                //When greater than full length of field, truncate to full length. 
                if (value.Length > 25)
                {
                    // This is field 34 at columns 255–279, width 25.
                    _city = value.Substring(0, 25);
                }
                else
                {
                    //Otherwise, trim it or right-pad it, to the full length.
                    _city = GetAutoTrimmedField(value, 25);
                }
            }
        }

        /// <summary>
        /// When set directly, truncate to full length allowed in fixed length record.
        /// When autotrimming, return fully trimmed version.
        /// Otherwise, return the entire allowed length string, padded to the right.
        /// </summary> 
        public string State
        {
            get { return _state; }
            set
            {
                //When greater than full length of field, truncate to full length. 
                if (value.Length > 2)
                {
                    // This is field 35 at columns 280–281, width 2.
                    _state = value.Substring(0, 2);
                }
                else
                {
                    //Otherwise, trim it or right-pad it, to the full length.
                    _state = GetAutoTrimmedField(value, 2);
                }
            }
        }

        /// <summary>
        /// When set directly, truncate to full length allowed in fixed length record.
        /// When autotrimming, return fully trimmed version.
        /// Otherwise, return the entire allowed length string, padded to the right.
        /// </summary> 
        public string Zip
        {
            get { return _zip; }
            set
            {
                //When greater than full length of field, truncate to full length. 
                if (value.Length > 10)
                {
                    // This is field 36 at columns 282–291, width 10.
                    _zip = value.Substring(0, 10);
                }
                else
                {
                    //Otherwise, trim it or right-pad it, to the full length.
                    _zip = GetAutoTrimmedField(value, 10);
                }
            }
        }

        /// <summary>
        /// When set directly, truncate to full length allowed in fixed length record.
        /// When autotrimming, return fully trimmed version.
        /// Otherwise, return the entire allowed length string, padded to the right.
        /// </summary> 
        public string HomeTel
        {
            get { return _homeTel; }
            set
            {
                //When greater than full length of field, truncate to full length. 
                if (value.Length > 14)
                {
                    // This is field 37 at columns 292–305, width 14.
                    _homeTel = value.Substring(0, 14);
                }
                else
                {
                    //Otherwise, trim it or right-pad it, to the full length.
                    _homeTel = GetAutoTrimmedField(value, 14);
                }
            }
        }

        /// <summary>
        /// When set directly, truncate to full length allowed in fixed length record.
        /// When autotrimming, return fully trimmed version.
        /// Otherwise, return the entire allowed length string, padded to the right.
        /// </summary> 
        public string SSN
        {
            get { return _sSN; }
            set
            {
                //When greater than full length of field, truncate to full length. 
                if (value.Length > 11)
                {
                    // This is field 38 at columns 306–316, width 11.
                    _sSN = value.Substring(0, 11);
                }
                else
                {
                    //Otherwise, trim it or right-pad it, to the full length.
                    _sSN = GetAutoTrimmedField(value, 11);
                }
            }
        }

        /// <summary>
        /// When set directly, truncate to full length allowed in fixed length record.
        /// When autotrimming, return fully trimmed version.
        /// Otherwise, return the entire allowed length string, padded to the right.
        /// </summary> 
        public string DOB
        {
            get { return _dOB; }
            set
            {
                //When greater than full length of field, truncate to full length. 
                if (value.Length > 8)
                {
                    // This is field 39 at columns 317–324, width 8.
                    _dOB = value.Substring(0, 8);
                }
                else
                {
                    //Otherwise, trim it or right-pad it, to the full length.
                    _dOB = GetAutoTrimmedField(value, 8);
                }
            }
        }

        /// <summary>
        /// When set directly, truncate to full length allowed in fixed length record.
        /// When autotrimming, return fully trimmed version.
        /// Otherwise, return the entire allowed length string, padded to the right.
        /// </summary> 
        public string Sex
        {
            get { return _sex; }
            set
            {
                //When greater than full length of field, truncate to full length. 
                if (value.Length > 1)
                {
                    // This is field 40, the single column 325.
                    _sex = value.Substring(0, 1);
                }
                else
                {
                    //Otherwise, trim it or right-pad it, to the full length.
                    _sex = GetAutoTrimmedField(value, 1);
                }
            }
        }

        /// <summary>
        /// When set directly, truncate to full length allowed in fixed length record.
        /// When autotrimming, return fully trimmed version.
        /// Otherwise, return the entire allowed length string, padded to the right.
        /// </summary> 
        public string Race
        {
            get { return _race; }
            set
            {
                //When greater than full length of field, truncate to full length. 
                if (value.Length > 1)
                {
                    // This is field 41, the single column 326.
                    _race = value.Substring(0, 1);
                }
                else
                {
                    //Otherwise, trim it or right-pad it, to the full length.
                    _race = GetAutoTrimmedField(value, 1);
                }
            }
        }

        /// <summary>
        /// When set directly, truncate to full length allowed in fixed length record.
        /// When autotrimming, return fully trimmed version.
        /// Otherwise, return the entire allowed length string, padded to the right.
        /// </summary> 
        public string Ethnicity
        {
            get { return _ethnicity; }
            set
            {
                //When greater than full length of field, truncate to full length. 
                if (value.Length > 1)
                {
                    // This is field 42, the single column 327.
                    _ethnicity = value.Substring(0, 1);
                }
                else
                {
                    //Otherwise, trim it or right-pad it, to the full length.
                    _ethnicity = GetAutoTrimmedField(value, 1);
                }
            }
        }

        /// <summary>
        /// When set directly, truncate to full length allowed in fixed length record.
        /// When autotrimming, return fully trimmed version.
        /// Otherwise, return the entire allowed length string, padded to the right.
        /// </summary> 
        public string Business
        {
            get { return _business; }
            set
            {
                //When greater than full length of field, truncate to full length. 
                if (value.Length > 75)
                {
                    // This is field 43 at columns 328–402, width 75.
                    _business = value.Substring(0, 75);
                }
                else
                {
                    //Otherwise, trim it or right-pad it, to the full length.
                    _business = GetAutoTrimmedField(value, 75);
                }
            }
        }

        /// <summary>
        /// When set directly, truncate to full length allowed in fixed length record.
        /// When autotrimming, return fully trimmed version.
        /// Otherwise, return the entire allowed length string, padded to the right.
        /// </summary> 
        public string Comments
        {
            get { return _comments; }
            set
            {
                //When greater than full length of field, truncate to full length. 
                if (value.Length > 100)
                {
                    // This is field 44 at columns 403–502, width 100, the widest fixed field.
                    _comments = value.Substring(0, 100);
                }
                else
                {
                    //Otherwise, trim it or right-pad it, to the full length.
                    _comments = GetAutoTrimmedField(value, 100);
                }
            }
        }

        /// <summary>
        /// When set directly, truncate to full length allowed in fixed length record.
        /// When autotrimming, return fully trimmed version.
        /// Otherwise, return the entire allowed length string, padded to the right.
        /// </summary> 
        public string Troop
        {
            get { return _troop; }
            set
            {
                //When greater than full length of field, truncate to full length. 
                if (value.Length > 3)
                {
                    // This is field 45 at columns 503–505, width 3.
                    _troop = value.Substring(0, 3);
                }
                else
                {
                    //Otherwise, trim it or right-pad it, to the full length.
                    _troop = GetAutoTrimmedField(value, 3);
                }
            }
        }

        /// <summary>
        /// When set directly, truncate to full length allowed in fixed length record.
        /// When autotrimming, return fully trimmed version.
        /// Otherwise, return the entire allowed length string, padded to the right.
        /// </summary> 
        public string Barracks
        {
            get { return _barracks; }
            set
            {
                //When greater than full length of field, truncate to full length. 
                if (value.Length > 3)
                {
                    // This is field 46 at columns 506–508, width 3.
                    _barracks = value.Substring(0, 3);
                }
                else
                {
                    //Otherwise, trim it or right-pad it, to the full length.
                    _barracks = GetAutoTrimmedField(value, 3);
                }
            }
        }

        /// <summary>
        /// When set directly, truncate to full length allowed in fixed length record.
        /// When autotrimming, return fully trimmed version.
        /// Otherwise, return the entire allowed length string, padded to the right.
        /// </summary> 
        public string Amount
        {
            get { return _amount; }
            set
            {
                //When greater than full length of field, truncate to full length. 
                if (value.Length > 10)
                {
                    // This is field 47 at columns 509–518, width 10. It is kept as text, and no
                    // numeric check is made.
                    _amount = value.Substring(0, 10);
                }
                else
                {
                    //Otherwise, trim it or right-pad it, to the full length.
                    _amount = GetAutoTrimmedField(value, 10);
                }
            }
        }

        /// <summary>
        /// When set directly, truncate to full length allowed in fixed length record.
        /// When autotrimming, return fully trimmed version.
        /// Otherwise, return the entire allowed length string, padded to the right.
        /// </summary> 
        public string CustID
        {
            get { return _custID; }
            set
            {
                //When greater than full length of field, truncate to full length. 
                if (value.Length > 10)
                {
                    // This is field 48 at columns 519–528, width 10.
                    _custID = value.Substring(0, 10);
                }
                else
                {
                    //Otherwise, trim it or right-pad it, to the full length.
                    _custID = GetAutoTrimmedField(value, 10);
                }
            }
        }

        /// <summary>
        /// When set directly, truncate to full length allowed in fixed length record.
        /// When autotrimming, return fully trimmed version.
        /// Otherwise, return the entire allowed length string, padded to the right.
        /// </summary> 
        public string CustExt
        {
            get { return _custExt; }
            set
            {
                //When greater than full length of field, truncate to full length. 
                if (value.Length > 10)
                {
                    // This is field 49 at columns 529–538, width 10.
                    _custExt = value.Substring(0, 10);
                }
                else
                {
                    //Otherwise, trim it or right-pad it, to the full length.
                    _custExt = GetAutoTrimmedField(value, 10);
                }
            }
        }

        /// <summary>
        /// When set directly, truncate to full length allowed in fixed length record.
        /// When autotrimming, return fully trimmed version.
        /// Otherwise, return the entire allowed length string, padded to the right.
        /// </summary> 
        public string IssuedToType
        {
            get { return _issuedToType; }
            set
            {
                //When greater than full length of field, truncate to full length. 
                if (value.Length > 1)
                {
                    // This is field 50, the single column 539.
                    _issuedToType = value.Substring(0, 1);
                }
                else
                {
                    //Otherwise, trim it or right-pad it, to the full length.
                    _issuedToType = GetAutoTrimmedField(value, 1);
                }
            }
        }

        /// <summary>
        /// When set directly, truncate to full length allowed in fixed length record.
        /// When autotrimming, return fully trimmed version.
        /// Otherwise, return the entire allowed length string, padded to the right.
        /// </summary> 
        public string StreetPreDir
        {
            get { return _streetPreDir; }
            set
            {
                //When greater than full length of field, truncate to full length. 
                if (value.Length > 2)
                {
                    // This is field 51 at columns 540–541, width 2.
                    _streetPreDir = value.Substring(0, 2);
                }
                else
                {
                    //Otherwise, trim it or right-pad it, to the full length.
                    _streetPreDir = GetAutoTrimmedField(value, 2);
                }
            }
        }

        /// <summary>
        /// When set directly, truncate to full length allowed in fixed length record.
        /// When autotrimming, return fully trimmed version.
        /// Otherwise, return the entire allowed length string, padded to the right.
        /// </summary> 
        public string StreetPostDir
        {
            get { return _streetPostDir; }
            set
            {
                //When greater than full length of field, truncate to full length. 
                if (value.Length > 2)
                {
                    // This is field 52 at columns 542–543, width 2.
                    _streetPostDir = value.Substring(0, 2);
                }
                else
                {
                    //Otherwise, trim it or right-pad it, to the full length.
                    _streetPostDir = GetAutoTrimmedField(value, 2);
                }
            }
        }

        /// <summary>
        /// When set directly, truncate to full length allowed in fixed length record.
        /// When autotrimming, return fully trimmed version.
        /// Otherwise, return the entire allowed length string, padded to the right.
        /// </summary> 
        public string Filler
        {
            get { return _filler; }
            set
            {
                //When greater than full length of field, truncate to full length. 
                if (value.Length > 45)
                {
                    // This is field 53 at columns 544–588, the last fixed field. Its end fixes the
                    // record length of 589.
                    _filler = value.Substring(0, 45);
                }
                else
                {
                    //Otherwise, trim it or right-pad it, to the full length.
                    _filler = GetAutoTrimmedField(value, 45);
                }
            }
        }

        /// <summary>
        /// Variable length portion of the record, stored as given.
        /// </summary> 
        public string VarPortion
        {
            get { return _varPortion; }
            set
            {
                // The value is stored with no width check and no trimming or padding, whatever
                // AutoTrimFields says. If it is null, string concatenation adds nothing when the
                // line is built.
                _varPortion = value;
            }
        }
        #endregion

        #region Constructor and Disposer
        /// <summary>
        /// A new object has every field empty and AutoTrimFields false.
        /// </summary>
        public Civcheck()
        {
        }


        #endregion

        #region Dispose code

        /// <summary>
        /// What code is run when invoking Dispose()
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this); //Go away garbage collector
        }

        /// <summary>
        /// Internal disposal routine, called by Dispose()
        /// </summary>
        private void Dispose(bool disposing)
        {
            // No resources are held. Dispose only sets this flag, and repeated calls do nothing
            // more.
            if (!_disposed)
            {
                _disposed = true;
            }
        }
        #endregion


        #region Required interface-like functions for IZalveroCommonObject

        /// <summary>
        /// Return the index field's longname, given the index field's number
        /// </summary>
        /// <param name="fieldNumber">The number of the field being examined.</param>
        public string tFieldName(short fieldNumber)
        {
            // Numbers outside 0–54 return empty text.
            switch (fieldNumber)
            {
                case 0 :
                    return "CheckNumber";
                case 1 :
                    return "CheckType";
                case 2 :
                    return "VoidedYN";
                case 3 :
                    return "VoidedDate";
                case 4 :
                    return "VoidedTime";
                case 5 :
                    return "VoidedID";
                case 6 :
                    return "ClearedDate";
                case 7 :
                    return "ClearedByDate";
                case 8 :
                    return "ClearedByTime";
                case 9 :
                    return "ClearedByID";
                case 10 :
                    return "ModifiedDate";
                case 11 :
                    return "ModifiedTime";
                case 12 :
                    return "ModifiedID";
                case 13 :
                    return "CreatedDate";
                case 14 :
                    return "CreatedTime";
                case 15 :
                    return "CreatedID";
                case 16 :
                    return "PrintedDate";
                case 17 :
                    return "PrintedTime";
                case 18 :
                    return "PrintedID";
                case 19 :
                    return "NeedsToPrintY";
                case 20 :
                    return "NeedsToClearY";
                case 21 :
                    return "IssuedDate";
                case 22 :
                    return "CivilNum";
                case 23 :
                    return "ServeToNum";
                case 24 :
                    return "BorI";
                case 25 :
                    return "LastName";
                case 26 :
                    return "FirstName";
                case 27 :
                    return "MiddleName";
                case 28 :
                    return "NameQual";
                case 29 :
                    return "StreetNum";
                case 30 :
                    return "StreetName";
                case 31 :
                    return "StreetSuf";
                case 32 :
                    return "StreetApt";
                case 33 :
                    return "Jur";
                case 34 :
                    return "City";
                case 35 :
                    return "State";
                case 36 :
                    return "Zip";
                case 37 :
                    return "HomeTel";
                case 38 :
                    return "SSN";
                case 39 :
                    return "DOB";
                case 40 :
                    return "Sex";
                case 41 :
                    return "Race";
                case 42 :
                    return "Ethnicity";
                case 43 :
                    return "Business";
                case 44 :
                    return "Comments";
                case 45 :
                    return "Troop";
                case 46 :
                    return "Barracks";
                case 47 :
                    return "Amount";
                case 48 :
                    return "CustID";
                case 49 :
                    return "CustExt";
                case 50 :
                    return "IssuedToType";
                case 51 :
                    return "StreetPreDir";
                case 52 :
                    return "StreetPostDir";
                case 53 :
                    return "Filler";
                case 54 :
                    return "VarPortion";
                default :
                    return string.Empty;
            }
        }

        /// <summary>
        /// Return the index field's number, given the index field's long name.
        /// </summary>
        /// <param name="fieldName">The long name of the index field.</param>
        public short tFieldByName(string fieldName)
        {
            // Names must match exactly, including case. An unknown name or null returns -1, which
            // tFieldName maps to empty text and tSetFieldValue ignores.
            switch (fieldName)
            {
                case "CheckNumber" :
                    return 0;
                case "CheckType" :
                    return 1;
                case "VoidedYN" :
                    return 2;
                case "VoidedDate" :
                    return 3;
                case "VoidedTime" :
                    return 4;
                case "VoidedID" :
                    return 5;
                case "ClearedDate" :
                    return 6;
                case "ClearedByDate" :
                    return 7;
                case "ClearedByTime" :
                    return 8;
                case "ClearedByID" :
                    return 9;
                case "ModifiedDate" :
                    return 10;
                case "ModifiedTime" :
                    return 11;
                case "ModifiedID" :
                    return 12;
                case "CreatedDate" :
                    return 13;
                case "CreatedTime" :
                    return 14;
                case "CreatedID" :
                    return 15;
                case "PrintedDate" :
                    return 16;
                case "PrintedTime" :
                    return 17;
                case "PrintedID" :
                    return 18;
                case "NeedsToPrintY" :
                    return 19;
                case "NeedsToClearY" :
                    return 20;
                case "IssuedDate" :
                    return 21;
                case "CivilNum" :
                    return 22;
                case "ServeToNum" :
                    return 23;
                case "BorI" :
                    return 24;
                case "LastName" :
                    return 25;
                case "FirstName" :
                    return 26;
                case "MiddleName" :
                    return 27;
                case "NameQual" :
                    return 28;
                case "StreetNum" :
                    return 29;
                case "StreetName" :
                    return 30;
                case "StreetSuf" :
                    return 31;
                case "StreetApt" :
                    return 32;
                case "Jur" :
                    return 33;
                case "City" :
                    return 34;
                case "State" :
                    return 35;
                case "Zip" :
                    return 36;
                case "HomeTel" :
                    return 37;
                case "SSN" :
                    return 38;
                case "DOB" :
                    return 39;
                case "Sex" :
                    return 40;
                case "Race" :
                    return 41;
                case "Ethnicity" :
                    return 42;
                case "Business" :
                    return 43;
                case "Comments" :
                    return 44;
                case "Troop" :
                    return 45;
                case "Barracks" :
                    return 46;
                case "Amount" :
                    return 47;
                case "CustID" :
                    return 48;
                case "CustExt" :
                    return 49;
                case "IssuedToType" :
                    return 50;
                case "StreetPreDir" :
                    return 51;
                case "StreetPostDir" :
                    return 52;
                case "Filler" :
                    return 53;
                case "VarPortion" :
                    return 54;
                default :
                    return -1;
            }
        }

        /// <summary>
        /// Return the starting position of the given field, given the index field's number
        /// </summary>
        /// <param name="fieldNumber">The number of the field being examined.</param>
        public short tFieldStartPosition(short fieldNumber)
        {
            // These are zero-based columns. Each start equals the previous start plus the previous
            // width, so 20 = 0 + 20 and 589 = 544 + 45. Build and split never read these values;
            // they walk the widths in order. Changing a width means shifting every later start
            // here by hand.
            switch (fieldNumber)
            {
                case 0 :
                    return 0;
                case 1 :
                    return 20;
                case 2 :
                    return 22;
                case 3 :
                    return 23;
                case 4 :
                    return 31;
                case 5 :
                    return 35;
                case 6 :
                    return 42;
                case 7 :
                    return 50;
                case 8 :
                    return 58;
                case 9 :
                    return 62;
                case 10 :
                    return 69;
                case 11 :
                    return 77;
                case 12 :
                    return 81;
                case 13 :
                    return 88;
                case 14 :
                    return 96;
                case 15 :
                    return 100;
                case 16 :
                    return 107;
                case 17 :
                    return 115;
                case 18 :
                    return 119;
                case 19 :
                    return 126;
                case 20 :
                    return 127;
                case 21 :
                    return 128;
                case 22 :
                    return 136;
                case 23 :
                    return 156;
                case 24 :
                    return 159;
                case 25 :
                    return 160;
                case 26 :
                    return 180;
                case 27 :
                    return 194;
                case 28 :
                    return 208;
                case 29 :
                    return 212;
                case 30 :
                    return 218;
                case 31 :
                    return 243;
                case 32 :
                    return 247;
                case 33 :
                    return 252;
                case 34 :
                    return 255;
                case 35 :
                    return 280;
                case 36 :
                    return 282;
                case 37 :
                    return 292;
                case 38 :
                    return 306;
                case 39 :
                    return 317;
                case 40 :
                    return 325;
                case 41 :
                    return 326;
                case 42 :
                    return 327;
                case 43 :
                    return 328;
                case 44 :
                    return 403;
                case 45 :
                    return 503;
                case 46 :
                    return 506;
                case 47 :
                    return 509;
                case 48 :
                    return 519;
                case 49 :
                    return 529;
                case 50 :
                    return 539;
                case 51 :
                    return 540;
                case 52 :
                    return 542;
                case 53 :
                    return 544;
                case 54 :
                    // VarPortion begins right after the fixed part, at the same value as
                    // tFixedRecLen.
                    return 589;
                default :
                    // An unknown number returns 0, the same as field 0, so this cannot tell a bad
                    // number from CheckNumber.
                    return 0;
            }
        }

        /// <summary>
        /// Return the length of the given field, given the index field's number
        /// </summary>
        /// <param name="fieldNumber">The number of the field being examined.</param>
        public short tFieldLength(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0 :
                    return 20;
                case 1 :
                    return 2;
                case 2 :
                    return 1;
                case 3 :
                    return 8;
                case 4 :
                    return 4;
                case 5 :
                    return 7;
                case 6 :
                    return 8;
                case 7 :
                    return 8;
                case 8 :
                    return 4;
                case 9 :
                    return 7;
                case 10 :
                    return 8;
                case 11 :
                    return 4;
                case 12 :
                    return 7;
                case 13 :
                    return 8;
                case 14 :
                    return 4;
                case 15 :
                    return 7;
                case 16 :
                    return 8;
                case 17 :
                    return 4;
                case 18 :
                    return 7;
                case 19 :
                    return 1;
                case 20 :
                    return 1;
                case 21 :
                    return 8;
                case 22 :
                    return 20;
                case 23 :
                    return 3;
                case 24 :
                    return 1;
                case 25 :
                    return 20;
                case 26 :
                    return 14;
                case 27 :
                    return 14;
                case 28 :
                    return 4;
                case 29 :
                    return 6;
                case 30 :
                    return 25;
                case 31 :
                    return 4;
                case 32 :
                    return 5;
                case 33 :
                    return 3;
                case 34 :
                    return 25;
                case 35 :
                    return 2;
                case 36 :
                    return 10;
                case 37 :
                    return 14;
                case 38 :
                    return 11;
                case 39 :
                    return 8;
                case 40 :
                    return 1;
                case 41 :
                    return 1;
                case 42 :
                    return 1;
                case 43 :
                    return 75;
                case 44 :
                    return 100;
                case 45 :
                    return 3;
                case 46 :
                    return 3;
                case 47 :
                    return 10;
                case 48 :
                    return 10;
                case 49 :
                    return 10;
                case 50 :
                    return 1;
                case 51 :
                    return 2;
                case 52 :
                    return 2;
                case 53 :
                    return 45;
                case 54 :
                    // Build and split pass -1 for VarPortion and read or write the rest of the
                    // line, so this width is not applied there. The VarPortion setter does not cap
                    // at it either.
                    return 15795;
                default :
                    // An unknown number returns a width of 0.
                    return 0;
            }
        }

        /// <summary>
        /// Return the value of the given field, given the index field's number
        /// </summary>
        /// <param name="fieldNumber">The number of the field being examined.</param>
        public string tGetFieldValue(short fieldNumber)
        {
            // Values come back as stored, padded or trimmed according to AutoTrimFields when they
            // were set. Unknown numbers return empty text.
            switch (fieldNumber)
            {
                case 0 :
                    return CheckNumber;
                case 1 :
                    return CheckType;
                case 2 :
                    return VoidedYN;
                case 3 :
                    return VoidedDate;
                case 4 :
                    return VoidedTime;
                case 5 :
                    return VoidedID;
                case 6 :
                    return ClearedDate;
                case 7 :
                    return ClearedByDate;
                case 8 :
                    return ClearedByTime;
                case 9 :
                    return ClearedByID;
                case 10 :
                    return ModifiedDate;
                case 11 :
                    return ModifiedTime;
                case 12 :
                    return ModifiedID;
                case 13 :
                    return CreatedDate;
                case 14 :
                    return CreatedTime;
                case 15 :
                    return CreatedID;
                case 16 :
                    return PrintedDate;
                case 17 :
                    return PrintedTime;
                case 18 :
                    return PrintedID;
                case 19 :
                    return NeedsToPrintY;
                case 20 :
                    return NeedsToClearY;
                case 21 :
                    return IssuedDate;
                case 22 :
                    return CivilNum;
                case 23 :
                    return ServeToNum;
                case 24 :
                    return BorI;
                case 25 :
                    return LastName;
                case 26 :
                    return FirstName;
                case 27 :
                    return MiddleName;
                case 28 :
                    return NameQual;
                case 29 :
                    return StreetNum;
                case 30 :
                    return StreetName;
                case 31 :
                    return StreetSuf;
                case 32 :
                    return StreetApt;
                case 33 :
                    return Jur;
                case 34 :
                    return City;
                case 35 :
                    return State;
                case 36 :
                    return Zip;
                case 37 :
                    return HomeTel;
                case 38 :
                    return SSN;
                case 39 :
                    return DOB;
                case 40 :
                    return Sex;
                case 41 :
                    return Race;
                case 42 :
                    return Ethnicity;
                case 43 :
                    return Business;
                case 44 :
                    return Comments;
                case 45 :
                    return Troop;
                case 46 :
                    return Barracks;
                case 47 :
                    return Amount;
                case 48 :
                    return CustID;
                case 49 :
                    return CustExt;
                case 50 :
                    return IssuedToType;
                case 51 :
                    return StreetPreDir;
                case 52 :
                    return StreetPostDir;
                case 53 :
                    return Filler;
                case 54 :
                    return VarPortion;
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Set the value of the index field, given the index field's number
        /// </summary>
        /// <param name="fieldNumber">The number of the index field being set.</param>
        /// <param name="fieldValue">The value to set.</param>
        public void tSetFieldValue(short fieldNumber, string fieldValue)
        {
            // Each case goes through the property setter, so truncation and trimming apply.
            // Unknown numbers are ignored. Null for any fixed field throws at value.Length, while
            // VarPortion accepts null.
            switch (fieldNumber)
            {
                case 0:
                    CheckNumber = fieldValue;
                    break;
                case 1:
                    CheckType = fieldValue;
                    break;
                case 2:
                    VoidedYN = fieldValue;
                    break;
                case 3:
                    VoidedDate = fieldValue;
                    break;
                case 4:
                    VoidedTime = fieldValue;
                    break;
                case 5:
                    VoidedID = fieldValue;
                    break;
                case 6:
                    ClearedDate = fieldValue;
                    break;
                case 7:
                    ClearedByDate = fieldValue;
                    break;
                case 8:
                    ClearedByTime = fieldValue;
                    break;
                case 9:
                    ClearedByID = fieldValue;
                    break;
                case 10:
                    ModifiedDate = fieldValue;
                    break;
                case 11:
                    ModifiedTime = fieldValue;
                    break;
                case 12:
                    ModifiedID = fieldValue;
                    break;
                case 13:
                    CreatedDate = fieldValue;
                    break;
                case 14:
                    CreatedTime = fieldValue;
                    break;
                case 15:
                    CreatedID = fieldValue;
                    break;
                case 16:
                    PrintedDate = fieldValue;
                    break;
                case 17:
                    PrintedTime = fieldValue;
                    break;
                case 18:
                    PrintedID = fieldValue;
                    break;
                case 19:
                    NeedsToPrintY = fieldValue;
                    break;
                case 20:
                    NeedsToClearY = fieldValue;
                    break;
                case 21:
                    IssuedDate = fieldValue;
                    break;
                case 22:
                    CivilNum = fieldValue;
                    break;
                case 23:
                    ServeToNum = fieldValue;
                    break;
                case 24:
                    BorI = fieldValue;
                    break;
                case 25:
                    LastName = fieldValue;
                    break;
                case 26:
                    FirstName = fieldValue;
                    break;
                case 27:
                    MiddleName = fieldValue;
                    break;
                case 28:
                    NameQual = fieldValue;
                    break;
                case 29:
                    StreetNum = fieldValue;
                    break;
                case 30:
                    StreetName = fieldValue;
                    break;
                case 31:
                    StreetSuf = fieldValue;
                    break;
                case 32:
                    StreetApt = fieldValue;
                    break;
                case 33:
                    Jur = fieldValue;
                    break;
                case 34:
                    City = fieldValue;
                    break;
                case 35:
                    State = fieldValue;
                    break;
                case 36:
                    Zip = fieldValue;
                    break;
                case 37:
                    HomeTel = fieldValue;
                    break;
                case 38:
                    SSN = fieldValue;
                    break;
                case 39:
                    DOB = fieldValue;
                    break;
                case 40:
                    Sex = fieldValue;
                    break;
                case 41:
                    Race = fieldValue;
                    break;
                case 42:
                    Ethnicity = fieldValue;
                    break;
                case 43:
                    Business = fieldValue;
                    break;
                case 44:
                    Comments = fieldValue;
                    break;
                case 45:
                    Troop = fieldValue;
                    break;
                case 46:
                    Barracks = fieldValue;
                    break;
                case 47:
                    Amount = fieldValue;
                    break;
                case 48:
                    CustID = fieldValue;
                    break;
                case 49:
                    CustExt = fieldValue;
                    break;
                case 50:
                    IssuedToType = fieldValue;
                    break;
                case 51:
                    StreetPreDir = fieldValue;
                    break;
                case 52:
                    StreetPostDir = fieldValue;
                    break;
                case 53:
                    Filler = fieldValue;
                    break;
                case 54:
                    VarPortion = fieldValue;
                    break;
            }
        }

        /// <summary>
        /// Clear the value of every field
        /// </summary>
        public void tClearRec()
        {
            // The loop runs from 0 through 55. Number 55 matches no case in tSetFieldValue and
            // changes nothing. Fixed fields become empty or all spaces depending on
            // AutoTrimFields, and VarPortion becomes empty.
            for (short i = 0; i <= tFieldCount; i++)
            {
                tSetFieldValue(i, String.Empty);
            }
        }

        /// <summary>
        /// Clone object by copying the source's record buffer
        /// </summary>
        /// <param name="sourceRecObj">The object to copy from.</param> 
        public void tClone(object sourceRecObj)
        {
            //Populate this object with the source's data
            try
            {
                if (sourceRecObj != null)
                {
                    // Only the short type names are compared, not namespaces.
                    if (sourceRecObj.GetType().Name == this.GetType().Name)
                    {
                        // The property is read with this type's PropertyInfo. If the source only
                        // shares the short type name and is a different type, GetValue throws and
                        // the catch clears this record. The copy passes through text, so this
                        // object's own AutoTrimFields decides trimming, not the source's.
                        this.tRecBuffer = (string)this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
                    }
                    else
                    {
                        // A source of another type clears this record instead of throwing.
                        this.tRecBuffer = String.Empty;
                    }
                }
                else
                {
                    // A null source clears this record. Assigning empty text leaves every fixed
                    // field empty when trimming is on, or all spaces to its width when it is off.
                    this.tRecBuffer = String.Empty;
                }

            }
            catch
            {
                // Any failure during the copy leaves this record cleared, not half copied.
                this.tRecBuffer = String.Empty;
            }
        }

        #endregion

        #region Private methods

        /// <summary>
        /// Given a full field, trim or pad it as indicated.
        /// </summary>
        /// <param name="fieldValue">The value to trim or pad.</param>
        /// <param name="fieldLength">The full length of the field.</param>
        /// <returns>Trimmed or Padded version of the given value.</returns>
        private string GetAutoTrimmedField(string fieldValue, short fieldLength)
        {
            if (_autoTrimFields)
            {
                // Both ends are trimmed, so the stored value can be shorter than its width. Only
                // the tRecBuffer getter pads it back.
                return fieldValue.Trim();
            }

            // "ABC" with width 20 becomes 20 characters. Callers check the length first, so the
            // value here is never longer than the width.
            return fieldValue.PadRight(fieldLength);
        }

        /// <summary>
        /// Clear the record
        /// </summary>
        private void PrepAddToRecord()
        {
            // The line under construction is per-instance scratch state. Each read of tRecBuffer
            // starts it from empty.
            this._recordToBuild = string.Empty;
        }

        /// <summary>
        /// Add a field to the record
        /// </summary>
        private void AddToRecord(string field, short fieldLength)
        {
            //This will non-surprisingly add a string to another. 
            if (fieldLength > 0)
            {
                // A positive length pads here. The tRecBuffer getter passes -1 and pads the fixed
                // fields before the call.
                _recordToBuild = _recordToBuild + field.PadRight(fieldLength);
            }
            else
            {
                // A length of zero or less appends the text exactly as given.
                this._recordToBuild = this._recordToBuild + field;
            }
        }

        /// <summary>
        /// Prepare to access each field in the entire record
        /// </summary>
        /// <param name="entireRecord">The record to split.</param>
        private void PrepGetField(string entireRecord)
        {
            this._recordToSplit = entireRecord;
            // The cursor starts at 1, not 0, because GetField subtracts 1 before each Substring.
            this._nextStartField = 1;
        }

        /// <summary>
        /// Get one field from the entire record
        /// </summary>
        private string GetField(short fieldLength)
        {
            // This stays empty when the cursor is already done, so GetField never returns null to
            // the setters.
            string fileName = string.Empty;

            try
            {
                // After a failure or a consumed line the cursor is -1, so no later call reads
                // anything.
                if (this._nextStartField > 0)
                {
                    if (fieldLength > 0)
                    {
                        // Substring throws when the field runs past the end of the line, and the
                        // catch below handles it. For example, with a 98-character line,
                        // CreatedTime starts at index 96 and asks for 4 characters, so it throws.
                        // CreatedTime and every later field come back empty, and the last two
                        // characters are dropped rather than returned as a partial field.
                        fileName = this._recordToSplit.Substring(this._nextStartField - 1, fieldLength);
                        this._nextStartField += fieldLength;
                        // The cursor is 1-based. If the line ends exactly where this field ends,
                        // the cursor is marked done so that VarPortion comes back empty. For a
                        // 589-character line the cursor reaches 590 after Filler, which is past
                        // the length.
                        if (this._nextStartField > this._recordToSplit.Length)
                        {
                            this._nextStartField = -1;
                        }
                    }
                    else
                    {
                        // A length of zero or less takes the rest of the line from the cursor. A
                        // 600-character line gives VarPortion its last 11 characters.
                        fileName = this._recordToSplit.Substring(this._nextStartField - 1);
                        this._nextStartField = -1;
                    }
                }
            }
            catch
            {
                // Any failure, including a null line, ends the split. This field and all later
                // ones get empty text, and the setters then pad or trim that text like any other
                // value.
                this._nextStartField = -1;
                return string.Empty;
            }

            return fileName;
        }

        /// <summary>
        /// Returns what has been built for the record.
        /// If the returned record is smaller than the given length, pad it.
        /// The PadRight() trick preserves anything longer than the given smallest length.
        /// </summary>
        /// <param name="smallestLength">How small can this record get?</param>
        /// <returns>The record</returns>
        private string GetRecord(short smallestLength)
        {
            var theRecord = string.Empty;
            
            //if the record is shorter than the stated minimum
            if (this._recordToBuild.Length < smallestLength)
            {
                //Example: pad it to a minimum of 200 characters
                if (smallestLength > 0)
                {
                    // PadRight already yields exactly smallestLength characters, so the Substring
                    // keeps the whole padded text. Only short lines change.
                    theRecord = this._recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
                }
                else
                {
                    // A minimum of zero or less leaves the line as built.
                    theRecord = this._recordToBuild;
                }
            }
            else
            {
                // Lines at or above the minimum are returned whole, which keeps VarPortion beyond
                // column 588.
                theRecord = this._recordToBuild;
            }

            return theRecord;
        }

        #endregion
    }
}
