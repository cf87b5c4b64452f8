/*
 * Converts a 221-character fixed-width text record of 21 string fields to and from properties.
 * Reading tRecBuffer pads each property to its width and joins them in field-number order; writing
 * it walks the string with a 1-based pointer, cuts consecutive slices by width and passes each
 * slice through the matching property setter. The numbered accessors share one 0–20 field index,
 * so callers can list, read and write fields generically by number or by name. Each setter
 * truncates to the field width and then trims or pads according to AutoTrimFields, and toggling
 * that flag rebuilds and re-parses the whole record so stored values follow the new mode.
 */
using System;
using QuaveVik.Zalvero.Common.Enumerations;

namespace QuaveVik.Zalvero.Common.Objects
{
    /// <summary>
    /// The record layout is fixed at 21 fields totalling 221 characters. The name, start, length,
    /// get and set switches below must all use the same field numbering, and tRecBuffer walks
    /// fields by that numbering, so a field added or moved in one switch has to be added or moved
    /// in all of them.
    /// </summary>
    [Serializable()]
    public class Images : IDisposable, IZalveroCommonObject
    {
        /// <summary>
        /// Set by Dispose(bool) and read nowhere else, so an instance keeps working normally after
        /// Dispose.
        /// </summary>
        private bool _disposed;
        /// <summary>
        /// False by default, so a new instance pads shorter values with spaces to full width; true
        /// makes the setters trim instead. Change it through AutoTrimFields rather than directly,
        /// because that setter re-normalises the values already stored.
        /// </summary>
        private bool _autoTrimFields;
        /// <summary>
        /// Equals the sum of all 21 widths (20+10+12+1+2+45+8+1+18+1+8+4+7+8+4+7+1+1+32+1+30 = 221)
        /// and the end of Filler (start 191 plus length 30). GetRecord pads short output up to this
        /// length, so a change to any width in tFieldLength has to be matched here.
        /// </summary>
        private short _fixedRecordLength = 221;
        /// <summary>
        /// Loop bound for tRecBuffer and tClearRec, which visit numbers 0 to 20. It must equal the
        /// number of cases in the switch methods, or fields are skipped when building, parsing and
        /// clearing.
        /// </summary>
        private int _fieldCount = 21;
        /// <summary>
        /// The backing stores start as empty strings, not blanks, so a fresh instance's getters
        /// return "" until a value is set. tRecBuffer still pads these to width when building, so
        /// the record is 221 spaces either way.
        /// </summary>
        private string _number = string.Empty;
        private string _oRI= string.Empty;
        private string _fileName= string.Empty;
        private string _imageType= string.Empty;
        private string _recType= string.Empty;
        private string _desc= string.Empty;
        private string _imageDate= string.Empty;
        private string _bookingPhoto= string.Empty;
        private string _importID= string.Empty;
        private string _privateYN= string.Empty;
        private string _createdDate= string.Empty;
        private string _createdTime= string.Empty;
        private string _createdID= string.Empty;
        private string _modifiedDate= string.Empty;
        private string _modifiedTime= string.Empty;
        private string _modifiedID= string.Empty;
        private string _activeYN= string.Empty;
        private string _sensitiveYN= string.Empty;
        private string _imageID= string.Empty;
        private string _dMVSourceYN= string.Empty;
        private string _filler= string.Empty;

        #region "Indexer"

        /// <summary>
        /// Record being parsed, stored by PrepGetField and sliced by each GetField call so the
        /// source string need not be passed from call to call.
        /// </summary>
        string _recordToSplit;
        /// <summary>
        /// 1-based position of the next unread character. It becomes -1 once the record is used up
        /// or a slice fails, and from then on GetField returns empty strings.
        /// </summary>
        short _nextStartField;
        /// <summary>
        /// Output being built during one tRecBuffer read: reset by PrepAddToRecord, appended to by
        /// AddToRecord and finished by GetRecord.
        /// </summary>
        string _recordToBuild;

        #endregion

         /// <summary>
         /// Leaves every field at its initializer: empty values, trimming off, and the 21-field,
         /// 221-character layout.
         /// </summary>
         public Images()
        {
            return;
        }

        /// <summary>
        /// Sets the disposed flag and suppresses finalization; no finalizer is declared here and
        /// nothing else is released, so calling it has no effect on later use of the object.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// The disposing argument is not read, and repeated calls do nothing beyond the first
        /// because the flag is only set once.
        /// </summary>
        private void Dispose(bool disposing)
        {
            if (!_disposed)
            {
                _disposed = true;
            }
         }

         /// <summary>
         /// Changing this flag re-normalises every stored value at once, not just values set
         /// afterwards.
         /// </summary>
         public bool AutoTrimFields
         {
             set
             {
                    // The flag is set first because the self-assignment below builds the
                    // 221-character record from the current values and re-splits it, and each
                    // property setter called while re-splitting reads this flag. Example: ORI "AB"
                    // is stored as "AB" plus eight spaces with trimming off; setting true rebuilds
                    // the record, slices those 10 characters back out and Trim stores "AB";
                    // setting false again pads it back to 10.
                    _autoTrimFields = value;

                    // re-set values so that the Number, etc.. properties get correctly set
                tRecBuffer = tRecBuffer;

                return;
             }
             get { return _autoTrimFields; }
         }

         /// <summary>
         /// Lets callers iterate field numbers 0 to tFieldCount - 1 with the t-prefixed accessors
         /// without knowing the field names.
         /// </summary>
         public int tFieldCount
         {
             get
             {
                return _fieldCount;
             }
         }

        /// <summary>
        /// Minimum length of the string returned by the tRecBuffer getter.
        /// </summary>
        public short tFixedRecLen
        {
            get
            {
                return _fixedRecordLength;
            }
        }

         /// <summary>
         /// Reading serialises the properties into the record; writing parses a record into the
         /// properties. A write followed by a read gives back the first 221 characters of the
         /// input, but with trimming on the values in between hold no padding, and any characters
         /// beyond position 221 are dropped.
         /// </summary>
         public string tRecBuffer
         {
             get
             {
                // need this to force it to re-create in case record is being dynamically changed
                PrepAddToRecord();

                // Fields are emitted strictly in field-number order. Each value is padded with
                // PadRight(tFieldLength) before AddToRecord, which then gets -1 and appends the
                // text unchanged. The setters never store more than the width, so every field adds
                // exactly its width and the result is 221 characters.
                for (short z = 0; z <= tFieldCount - 1; z++)
                {
                    // None of the 21 names returned by tFieldName is "VarPortion", so each field
                    // takes this padded branch; a field with that name would be appended without
                    // padding.
                    if (tFieldName(z) != "VarPortion")
                    {
                        AddToRecord(tGetFieldValue(z).PadRight(tFieldLength(z)),-1);
                    }
                    else if (tFieldName(z) == "VarPortion")
                    {
                        AddToRecord(tGetFieldValue(z),-1);
                    }
                }

                // With every field padded to width the built string is already 221 characters, so
                // GetRecord returns it unchanged; it pads only if the built string is shorter.
                return GetRecord(tFixedRecLen);
             }

             // Parsing is positional: field z takes the next tFieldLength(z) characters, so each
             // offset is the running sum of the earlier widths and tFieldStartPosition is not
             // read.
             set
             {
                // this routine just reads in the record and splits it up
                //  into its various fields

                PrepGetField(value);

                // Each slice goes through tSetFieldValue and so through the property setter, which
                // applies AutoTrimFields. Example with a 100-character record: fields 0–7 cover
                // characters 1–99 and leave the pointer at 100; ImportID asks for 18 characters
                // from index 99, Substring throws, GetField returns empty and sets the pointer to
                // -1, so ImportID and every later field are set to empty (padded to width when
                // trimming is off).
                for (short z = 0; z <= tFieldCount - 1; z++)
                {
                    if (tFieldName(z) != "VarPortion")
                    {
                        tSetFieldValue(z, GetField(tFieldLength(z)));
                    }
                    else if (tFieldName(z) == "VarPortion")
                    {
                        tSetFieldValue(z, GetField(-1));
                    }
                }
            }
         }

                                                            /// <summary>
                                                            ///  CAD assigned case number (JJJJJJYYCCCCCC)
                                                            /// </summary>
                                                            public string Number
                                                            {
                                                                // Holds characters 0–19 of the record. Input longer
                                                                // than 20 is cut to its first 20 characters and
                                                                // keeps any spaces inside that cut, because the
                                                                // truncation path skips GetAutoTrimmedField. Shorter
                                                                // input is padded to 20 with spaces, or trimmed on
                                                                // both ends when AutoTrimFields is true. A null
                                                                // value throws NullReferenceException at
                                                                // value.Length.
                                                                set
                                                                {
                                                                    if (value.Length > 20)
                                                                    {
                                                                        _number = value.Substring(0, 20);
                                                                    }
                                                                    else
                                                                    {
                                                                        _number = GetAutoTrimmedField(value, 20);
                                                                    }
                                                                    return;
                                                                }
                                                                get { return _number; }
                                                            }

                                                            /// <summary>
                                                            ///  Origin Code
                                                            /// </summary>
                                                            public string ORI
                                                            {
                                                                // Holds characters 20–29. Example: "ABCDEFGHIJKL"
                                                                // (12 characters) stores "ABCDEFGHIJ"; " AB " stores
                                                                // " AB " followed by six spaces with trimming off,
                                                                // or "AB" with trimming on.
                                                                set
                                                                {
                                                                    if (value.Length > 10)
                                                                    {
                                                                        _oRI = value.Substring(0, 10);
                                                                    }
                                                                    else
                                                                    {
                                                                        _oRI = GetAutoTrimmedField(value, 10);
                                                                    }
                                                                    return;
                                                                }
                                                                get { return _oRI; }
                                                            }

                                                            /// <summary>
                                                            ///  Original File Name
                                                            /// </summary>
                                                            public string FileName
                                                            {
                                                                // Holds characters 30–41, so only 12 characters are
                                                                // kept: "photograph01.jpg" is stored as
                                                                // "photograph01", with the rest dropped without
                                                                // error.
                                                                set
                                                                {
                                                                    if (value.Length > 12)
                                                                    {
                                                                        _fileName = value.Substring(0, 12);
                                                                    }
                                                                    else
                                                                    {
                                                                        _fileName = GetAutoTrimmedField(value, 12);
                                                                    }
                                                                    return;
                                                                }
                                                                get { return _fileName; }
                                                            }

                                                            /// <summary>
                                                            ///  F = Frontal, P = Profile, S = Scar/Mark/Tattoo, O = Other
                                                            /// </summary>
                                                            public string ImageType
                                                            {
                                                                // Single character at offset 42. Any longer value
                                                                // keeps only its first character, so "Frontal"
                                                                // stores "F"; an empty value becomes one space
                                                                // unless trimming is on. The letter itself is not
                                                                // checked against any list.
                                                                set
                                                                {
                                                                    if (value.Length > 1)
                                                                    {
                                                                        _imageType = value.Substring(0, 1);
                                                                    }
                                                                    else
                                                                    {
                                                                        _imageType = GetAutoTrimmedField(value, 1);
                                                                    }
                                                                    return;
                                                                }
                                                                get { return _imageType; }
                                                            }

                                                            /// <summary>
                                                            ///  JU = Juvenile, AD = Adult, CD = Cadaver
                                                            /// </summary>
                                                            public string RecType
                                                            {
                                                                // Holds characters 43–44. A one-character value is
                                                                // padded to two, so "A" becomes "A " with trimming
                                                                // off, and "ABC" is cut to "AB".
                                                                set
                                                                {
                                                                    if (value.Length > 2)
                                                                    {
                                                                        _recType = value.Substring(0, 2);
                                                                    }
                                                                    else
                                                                    {
                                                                        _recType = GetAutoTrimmedField(value, 2);
                                                                    }
                                                                    return;
                                                                }
                                                                get { return _recType; }
                                                            }

                                                            /// <summary>
                                                            ///  Image Description: If Image Type is 'S' this must contain the scar/mark/tattoo category
                                                            ///  description from the field library image structures (FL:00850).
                                                            /// </summary>
                                                            public string Desc
                                                            {
                                                                // Holds characters 45–89, the widest field at 45.
                                                                // The setter only limits length; longer text is cut
                                                                // at 45 characters and the content is stored as
                                                                // given whatever ImageType holds.
                                                                set
                                                                {
                                                                    if (value.Length > 45)
                                                                    {
                                                                        _desc = value.Substring(0, 45);
                                                                    }
                                                                    else
                                                                    {
                                                                        _desc = GetAutoTrimmedField(value, 45);
                                                                    }
                                                                    return;
                                                                }
                                                                get { return _desc; }
                                                            }

                                                            /// <summary>
                                                            ///  CCYYMMDD
                                                            /// </summary>
                                                            public string ImageDate
                                                            {
                                                                // Holds characters 90–97. The value is treated as
                                                                // plain text and not parsed as a date, so a
                                                                // 10-character value simply keeps its first 8
                                                                // characters.
                                                                set
                                                                {
                                                                    if (value.Length > 8)
                                                                    {
                                                                        _imageDate = value.Substring(0, 8);
                                                                    }
                                                                    else
                                                                    {
                                                                        _imageDate = GetAutoTrimmedField(value, 8);
                                                                    }
                                                                    return;
                                                                }
                                                                get { return _imageDate; }
                                                            }

                                                            /// <summary>
                                                            ///  Booking photo Y/N indicator (1)
                                                            /// </summary>
                                                            public string BookingPhoto
                                                            {
                                                                // Single character at offset 98. A longer value such
                                                                // as "YES" stores "Y"; Y and N are not enforced.
                                                                set
                                                                {
                                                                    if (value.Length > 1)
                                                                    {
                                                                        _bookingPhoto = value.Substring(0, 1);
                                                                    }
                                                                    else
                                                                    {
                                                                        _bookingPhoto = GetAutoTrimmedField(value, 1);
                                                                    }
                                                                    return;
                                                                }
                                                                get { return _bookingPhoto; }
                                                            }

                                                            /// <summary>
                                                            ///  For use by Interfaces
                                                            /// </summary>
                                                            public string ImportID
                                                            {
                                                                // Holds characters 99–116 (18 characters). It ends
                                                                // at offset 116, so a record must be at least 117
                                                                // characters long for this field to be read.
                                                                set
                                                                {
                                                                    if (value.Length > 18)
                                                                    {
                                                                        _importID = value.Substring(0, 18);
                                                                    }
                                                                    else
                                                                    {
                                                                        _importID = GetAutoTrimmedField(value, 18);
                                                                    }
                                                                    return;
                                                                }
                                                                get { return _importID; }
                                                            }

                                                            /// <summary>
                                                            ///  Private Yes or No (Y,N)
                                                            /// </summary>
                                                            public string PrivateYN
                                                            {
                                                                // Single character at offset 117. Only length is
                                                                // enforced, so any one character, or a space for
                                                                // empty input with trimming off, is accepted.
                                                                set
                                                                {
                                                                    if (value.Length > 1)
                                                                    {
                                                                        _privateYN = value.Substring(0, 1);
                                                                    }
                                                                    else
                                                                    {
                                                                        _privateYN = GetAutoTrimmedField(value, 1);
                                                                    }
                                                                    return;
                                                                }
                                                                get { return _privateYN; }
                                                            }

                                                            /// <summary>
                                                            ///  Created Date on the record
                                                            /// </summary>
                                                            public string CreatedDate
                                                            {
                                                                // Holds characters 118–125 as text of up to 8
                                                                // characters; nothing checks that the value is a
                                                                // date.
                                                                set
                                                                {
                                                                    if (value.Length > 8)
                                                                    {
                                                                        _createdDate = value.Substring(0, 8);
                                                                    }
                                                                    else
                                                                    {
                                                                        _createdDate = GetAutoTrimmedField(value, 8);
                                                                    }
                                                                    return;
                                                                }
                                                                get { return _createdDate; }
                                                            }

                                                            /// <summary>
                                                            ///  Created Time on the record
                                                            /// </summary>
                                                            public string CreatedTime
                                                            {
                                                                // Holds characters 126–129. A value longer than 4
                                                                // keeps its first four characters.
                                                                set
                                                                {
                                                                    if (value.Length > 4)
                                                                    {
                                                                        _createdTime = value.Substring(0, 4);
                                                                    }
                                                                    else
                                                                    {
                                                                        _createdTime = GetAutoTrimmedField(value, 4);
                                                                    }
                                                                    return;
                                                                }
                                                                get { return _createdTime; }
                                                            }

                                                            /// <summary>
                                                            ///  Created ID on the record
                                                            /// </summary>
                                                            public string CreatedID
                                                            {
                                                                // Holds characters 130–136 (7 characters). With
                                                                // trimming off a short value such as "AB" is stored
                                                                // as "AB" plus five spaces.
                                                                set
                                                                {
                                                                    if (value.Length > 7)
                                                                    {
                                                                        _createdID = value.Substring(0, 7);
                                                                    }
                                                                    else
                                                                    {
                                                                        _createdID = GetAutoTrimmedField(value, 7);
                                                                    }
                                                                    return;
                                                                }
                                                                get { return _createdID; }
                                                            }

                                                            /// <summary>
                                                            ///  Modified Date on the record
                                                            /// </summary>
                                                            public string ModifiedDate
                                                            {
                                                                // Holds characters 137–144, 8 characters of
                                                                // unchecked text like CreatedDate.
                                                                set
                                                                {
                                                                    if (value.Length > 8)
                                                                    {
                                                                        _modifiedDate = value.Substring(0, 8);
                                                                    }
                                                                    else
                                                                    {
                                                                        _modifiedDate = GetAutoTrimmedField(value, 8);
                                                                    }
                                                                    return;
                                                                }
                                                                get { return _modifiedDate; }
                                                            }

                                                            /// <summary>
                                                            ///  Modified Time on the record
                                                            /// </summary>
                                                            public string ModifiedTime
                                                            {
                                                                // Holds characters 145–148; same 4-character rule as
                                                                // CreatedTime.
                                                                set
                                                                {
                                                                    if (value.Length > 4)
                                                                    {
                                                                        _modifiedTime = value.Substring(0, 4);
                                                                    }
                                                                    else
                                                                    {
                                                                        _modifiedTime = GetAutoTrimmedField(value, 4);
                                                                    }
                                                                    return;
                                                                }
                                                                get { return _modifiedTime; }
                                                            }

                                                            /// <summary>
                                                            ///  Modified ID on the record
                                                            /// </summary>
                                                            public string ModifiedID
                                                            {
                                                                // Holds characters 149–155 (7 characters), truncated
                                                                // or padded like CreatedID.
                                                                set
                                                                {
                                                                    if (value.Length > 7)
                                                                    {
                                                                        _modifiedID = value.Substring(0, 7);
                                                                    }
                                                                    else
                                                                    {
                                                                        _modifiedID = GetAutoTrimmedField(value, 7);
                                                                    }
                                                                    return;
                                                                }
                                                                get { return _modifiedID; }
                                                            }

                                                            /// <summary>
                                                            ///  Records status (Y=Active,N=Inactive)
                                                            /// </summary>
                                                            public string ActiveYN
                                                            {
                                                                // Single character at offset 156. Only the first
                                                                // character of longer input is kept, and the Y/N
                                                                // meaning is not checked.
                                                                set
                                                                {
                                                                    if (value.Length > 1)
                                                                    {
                                                                        _activeYN = value.Substring(0, 1);
                                                                    }
                                                                    else
                                                                    {
                                                                        _activeYN = GetAutoTrimmedField(value, 1);
                                                                    }
                                                                    return;
                                                                }
                                                                get { return _activeYN; }
                                                            }

                                                            /// <summary>
                                                            ///  Record sensitivity Y=Sensitive
                                                            /// </summary>
                                                            public string SensitiveYN
                                                            {
                                                                // Single character at offset 157, handled like
                                                                // ActiveYN.
                                                                set
                                                                {
                                                                    if (value.Length > 1)
                                                                    {
                                                                        _sensitiveYN = value.Substring(0, 1);
                                                                    }
                                                                    else
                                                                    {
                                                                        _sensitiveYN = GetAutoTrimmedField(value, 1);
                                                                    }
                                                                    return;
                                                                }
                                                                get { return _sensitiveYN; }
                                                            }

                                                            /// <summary>
                                                            ///  for a Cad event or SEI id
                                                            /// </summary>
                                                            public string ImageID
                                                            {
                                                                // Holds characters 158–189, 32 characters, the
                                                                // second widest field after Desc. Longer input keeps
                                                                // its first 32 characters.
                                                                set
                                                                {
                                                                    if (value.Length > 32)
                                                                    {
                                                                        _imageID = value.Substring(0, 32);
                                                                    }
                                                                    else
                                                                    {
                                                                        _imageID = GetAutoTrimmedField(value, 32);
                                                                    }
                                                                    return;
                                                                }
                                                                get { return _imageID; }
                                                            }

                                                            /// <summary>
                                                            ///  DMV source Yes/No used by Nlets
                                                            /// </summary>
                                                            public string DMVSourceYN
                                                            {
                                                                // Single character at offset 190, handled like the
                                                                // other one-character flags.
                                                                set
                                                                {
                                                                    if (value.Length > 1)
                                                                    {
                                                                        _dMVSourceYN = value.Substring(0, 1);
                                                                    }
                                                                    else
                                                                    {
                                                                        _dMVSourceYN = GetAutoTrimmedField(value, 1);
                                                                    }
                                                                    return;
                                                                }
                                                                get { return _dMVSourceYN; }
                                                            }

                                                            public string Filler
                                                            {
                                                                // Holds the last 30 characters, 191–220; its end is
                                                                // what makes the record 221 long. It is stored and
                                                                // round-tripped like any other field.
                                                                set
                                                                {
                                                                    if (value.Length > 30)
                                                                    {
                                                                        _filler = value.Substring(0, 30);
                                                                    }
                                                                    else
                                                                    {
                                                                        _filler = GetAutoTrimmedField(value, 30);
                                                                    }
                                                                    return;
                                                                }
                                                                get { return _filler; }
                                                            }

                    /// <summary>
                    /// Maps field numbers 0–20 to property names in record order; any other number
                    /// returns an empty string. tRecBuffer compares these names with "VarPortion",
                    /// so a changed name can change how that field is built and parsed.
                    /// </summary>
                    public string tFieldName(short fieldNumber)
                        {
                             switch (fieldNumber)
                            {
                                case  0:
                                        return "Number";
                                case  1:
                                        return "ORI";
                                case  2:
                                        return "FileName";
                                case  3:
                                        return "ImageType";
                                case  4:
                                        return "RecType";
                                case  5:
                                        return "Desc";
                                case  6:
                                        return "ImageDate";
                                case  7:
                                        return "BookingPhoto";
                                case  8:
                                        return "ImportID";
                                case  9:
                                        return "PrivateYN";
                                case 10:
                                        return "CreatedDate";
                                case 11:
                                        return "CreatedTime";
                                case 12:
                                        return "CreatedID";
                                case 13:
                                        return "ModifiedDate";
                                case 14:
                                        return "ModifiedTime";
                                case 15:
                                        return "ModifiedID";
                                case 16:
                                        return "ActiveYN";
                                case 17:
                                        return "SensitiveYN";
                                case 18:
                                        return "ImageID";
                                case 19:
                                        return "DMVSourceYN";
                                case 20:
                                        return "Filler";
                                default:
                                        return string.Empty;
                            }
                        }

                    /// <summary>
                    /// Inverse of tFieldName: an exact, case-sensitive match on the property name,
                    /// returning -1 for anything else, including null, which a string switch sends
                    /// to the default case.
                    /// </summary>
                    public short tFieldByName(string fieldName)
                        {
                             switch (fieldName)
                            {
                                case "Number":
                                        return 0;
                                case "ORI":
                                        return 1;
                                case "FileName":
                                        return 2;
                                case "ImageType":
                                        return 3;
                                case "RecType":
                                        return 4;
                                case "Desc":
                                        return 5;
                                case "ImageDate":
                                        return 6;
                                case "BookingPhoto":
                                        return 7;
                                case "ImportID":
                                        return 8;
                                case "PrivateYN":
                                        return 9;
                                case "CreatedDate":
                                        return 10;
                                case "CreatedTime":
                                        return 11;
                                case "CreatedID":
                                        return 12;
                                case "ModifiedDate":
                                        return 13;
                                case "ModifiedTime":
                                        return 14;
                                case "ModifiedID":
                                        return 15;
                                case "ActiveYN":
                                        return 16;
                                case "SensitiveYN":
                                        return 17;
                                case "ImageID":
                                        return 18;
                                case "DMVSourceYN":
                                        return 19;
                                case "Filler":
                                        return 20;
                                default:
                                        return -1;
                            }
                        }


                    /// <summary>
                    /// Zero-based offsets, each equal to the previous start plus the previous
                    /// length (Desc: 43 + 2 = 45; Filler: 190 + 1 = 191). tRecBuffer does not read
                    /// these, so they stay correct only while kept equal to the running sum of
                    /// tFieldLength. Unknown numbers return 0, the same as field 0.
                    /// </summary>
                    public short tFieldStartPosition(short fieldNumber)
                        {
                             // this returns the starting position of a field 
                 //                   in the record buffer

                            switch (fieldNumber)
                            {
                                case  0:
                                        return 0;
                                case  1:
                                        return 20;
                                case  2:
                                        return 30;
                                case  3:
                                        return 42;
                                case  4:
                                        return 43;
                                case  5:
                                        return 45;
                                case  6:
                                        return 90;
                                case  7:
                                        return 98;
                                case  8:
                                        return 99;
                                case  9:
                                        return 117;
                                case 10:
                                        return 118;
                                case 11:
                                        return 126;
                                case 12:
                                        return 130;
                                case 13:
                                        return 137;
                                case 14:
                                        return 145;
                                case 15:
                                        return 149;
                                case 16:
                                        return 156;
                                case 17:
                                        return 157;
                                case 18:
                                        return 158;
                                case 19:
                                        return 190;
                                case 20:
                                        return 191;
                                default:
                                        return 0;
                            }
                        }

                    /// <summary>
                    /// These widths must match the truncation limits in the property setters, since
                    /// the setters bound what is stored and this table bounds what is built and
                    /// parsed. Unknown numbers return 0, and GetField treats a length of 0 as
                    /// take-the-rest.
                    /// </summary>
                    public short tFieldLength(short fieldNumber)
                        {
                             // this returns the length of a field 
                 //                   in the record buffer

                            switch (fieldNumber)
                            {
                                case  0:
                                        return 20;
                                case  1:
                                        return 10;
                                case  2:
                                        return 12;
                                case  3:
                                        return 1;
                                case  4:
                                        return 2;
                                case  5:
                                        return 45;
                                case  6:
                                        return 8;
                                case  7:
                                        return 1;
                                case  8:
                                        return 18;
                                case  9:
                                        return 1;
                                case 10:
                                        return 8;
                                case 11:
                                        return 4;
                                case 12:
                                        return 7;
                                case 13:
                                        return 8;
                                case 14:
                                        return 4;
                                case 15:
                                        return 7;
                                case 16:
                                        return 1;
                                case 17:
                                        return 1;
                                case 18:
                                        return 32;
                                case 19:
                                        return 1;
                                case 20:
                                        return 30;
                                default:
                                        return 0;
                            }
                        }

                    /// <summary>
                    /// Reads through the properties, so the value reflects the current trim mode:
                    /// exactly the width with trimming off once set, possibly shorter with trimming
                    /// on. Unknown numbers return an empty string.
                    /// </summary>
                    public string tGetFieldValue(short fieldNumber)
                        {
                             switch (fieldNumber)
                            {
                                case  0:
                                        return Number;
                                case  1:
                                        return ORI;
                                case  2:
                                        return FileName;
                                case  3:
                                        return ImageType;
                                case  4:
                                        return RecType;
                                case  5:
                                        return Desc;
                                case  6:
                                        return ImageDate;
                                case  7:
                                        return BookingPhoto;
                                case  8:
                                        return ImportID;
                                case  9:
                                        return PrivateYN;
                                case 10:
                                        return CreatedDate;
                                case 11:
                                        return CreatedTime;
                                case 12:
                                        return CreatedID;
                                case 13:
                                        return ModifiedDate;
                                case 14:
                                        return ModifiedTime;
                                case 15:
                                        return ModifiedID;
                                case 16:
                                        return ActiveYN;
                                case 17:
                                        return SensitiveYN;
                                case 18:
                                        return ImageID;
                                case 19:
                                        return DMVSourceYN;
                                case 20:
                                        return Filler;
                                default:
                                        return string.Empty;
                             }
                        }

                    /// <summary>
                    /// Writes through the property setters, so truncation and trimming apply
                    /// exactly as for direct property sets; numbers outside 0–20 are ignored with
                    /// no error.
                    /// </summary>
                    public void tSetFieldValue(short fieldNumber, string fieldValue)
                        {
                             switch (fieldNumber)
                            {
                                case  0:
                                        Number = fieldValue;
                                        break;
                                case  1:
                                        ORI = fieldValue;
                                        break;
                                case  2:
                                        FileName = fieldValue;
                                        break;
                                case  3:
                                        ImageType = fieldValue;
                                        break;
                                case  4:
                                        RecType = fieldValue;
                                        break;
                                case  5:
                                        Desc = fieldValue;
                                        break;
                                case  6:
                                        ImageDate = fieldValue;
                                        break;
                                case  7:
                                        BookingPhoto = fieldValue;
                                        break;
                                case  8:
                                        ImportID = fieldValue;
                                        break;
                                case  9:
                                        PrivateYN = fieldValue;
                                        break;
                                case 10:
                                        CreatedDate = fieldValue;
                                        break;
                                case 11:
                                        CreatedTime = fieldValue;
                                        break;
                                case 12:
                                        CreatedID = fieldValue;
                                        break;
                                case 13:
                                        ModifiedDate = fieldValue;
                                        break;
                                case 14:
                                        ModifiedTime = fieldValue;
                                        break;
                                case 15:
                                        ModifiedID = fieldValue;
                                        break;
                                case 16:
                                        ActiveYN = fieldValue;
                                        break;
                                case 17:
                                        SensitiveYN = fieldValue;
                                        break;
                                case 18:
                                        ImageID = fieldValue;
                                        break;
                                case 19:
                                        DMVSourceYN = fieldValue;
                                        break;
                                case 20:
                                        Filler = fieldValue;
                                        break;
                             }
                        }

                        /// <summary>
                        /// Sets every field to empty through the setters: with AutoTrimFields false
                        /// each becomes spaces of its full width, with true each becomes an empty
                        /// string. A tRecBuffer read afterwards returns 221 spaces in both modes.
                        /// </summary>
                        public void tClearRec()
                        {
                             for (short z = 0; z <= tFieldCount - 1; z++)
                            {
                                tSetFieldValue(z, string.Empty);
                            }
                        }

                        /// <summary>
                        /// Copies another record by reading its record string and parsing it here,
                        /// so the copied values pass through this object's setters and this
                        /// object's AutoTrimFields decides whether they are trimmed.
                        /// </summary>
                        public void tClone(object sourceRecObj)
                        {
                             try
                            {
                                if (sourceRecObj != null)
                                {
                                    // Types are matched by simple name only, not namespace or
                                    // assembly. For a different type with the same name, GetValue
                                    // throws because the PropertyInfo belongs to this type, and
                                    // the catch below clears this record.
                                    if (sourceRecObj.GetType().Name == this.GetType().Name)
                                    {
                                        tRecBuffer = (string)this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
                                    }
                                    else
                                    {
                                        // A source of any other type clears the record instead of
                                        // leaving the old values: parsing an empty string makes
                                        // the first Substring throw, so every field is set to
                                        // empty.
                                        tRecBuffer = string.Empty;
                                    }
                                }
                                else
                                {
                                    // A null source is handled the same way: the record is cleared
                                    // rather than an exception being thrown.
                                    tRecBuffer = string.Empty;
                                }
                            }
                            catch
                            {
                                // Exceptions from reflection or from the source's getter are not
                                // passed on; the record is cleared instead, so callers cannot tell
                                // a failed copy from an empty source.
                                tRecBuffer = string.Empty;
                            }
                        }

                        /// <summary>
                        /// Called by the setters only when the value already fits the width. Trim
                        /// removes whitespace at both ends, while PadRight only adds spaces, so
                        /// with trimming off the result is exactly fieldLength characters. Example:
                        /// "AB" with width 5 gives "AB" plus three spaces, or "AB" with trimming
                        /// on.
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

                        #region "Indexer"

                        /// <summary>
                        /// Without this reset each read of tRecBuffer would append to the previous
                        /// output and return a longer string every time.
                        /// </summary>
                        private void PrepAddToRecord()
                        {
                            _recordToBuild = string.Empty;
                        }

                        /// <summary>
                        /// A positive length pads the field but never truncates it. The only calls
                        /// in this class pass -1 after padding the value themselves, so the text is
                        /// appended unchanged.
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
                        /// Must run before the first GetField of a parse: it stores the source and
                        /// rewinds the pointer to 1, the first character.
                        /// </summary>
                        private void PrepGetField(string entireRecord)
                        {
                             // puts it in a private variable in the class so that it does not
                 //                   have to be passed between method calls
                            _recordToSplit = entireRecord;
                            // reset the data pointer
                            _nextStartField = 1;
                        }

                        /// <summary>
                        /// Returns the next fieldLength characters and moves the 1-based pointer
                        /// past them; with fieldLength 0 or less it returns everything left and
                        /// ends the parse. Example: pointer 21 and length 10 return indices 20–29
                        /// and move the pointer to 31.
                        /// </summary>
                        private string GetField(short fieldLength)
                        {
                             // returns the field the buffer is currently pointing to

                            string retrunValue = string.Empty;

                            try
                            {
                                // Once the pointer is -1 every later call returns the empty string
                                // without touching the record.
                                if (_nextStartField > 0)
                                {
                                    if (fieldLength > 0)
                                    {
                                        // Substring throws when the slice runs past the end of the
                                        // record or the record is null; the catch turns either
                                        // case into an empty field and ends the parse, so a
                                        // partial trailing field is dropped rather than returned
                                        // short.
                                        retrunValue = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
                                        _nextStartField += fieldLength;
                                        // Passing the last character sets the pointer to -1. For
                                        // an exact 221-character record this happens after Filler,
                                        // when the pointer reaches 222; in a longer record the
                                        // pointer stays positive, but no field is left to read.
                                        if (_nextStartField > _recordToSplit.Length)
                                        {
                                            _nextStartField = -1;
                                        }
                                    }
                                    else
                                    {
                                        // Remainder case: everything from the pointer to the end
                                        // is returned as one field, and the parse ends.
                                        retrunValue = _recordToSplit.Substring(_nextStartField - 1);
                                        _nextStartField = -1;
                                    }
                                }
                            }
                            catch
                            {
                                // Marking the pointer -1 here makes every field after a failed one
                                // come back empty too.
                                _nextStartField = -1;
                                return string.Empty;
                            }

                            return retrunValue;
                        }


                //   this allows you to ensure the record returned is a certain minimum length
                private string GetRecord(short smallestLength)
                {
                     string retrunValue = string.Empty;

                    // Output shorter than smallestLength is padded with spaces to exactly that
                    // length; output at or above it is returned as is, so longer strings are not
                    // cut.
                    if (_recordToBuild.Length < smallestLength)
                    {
                        if (smallestLength > 0)
                        {
                            retrunValue = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
                        }
                        else
                        {
                            retrunValue = _recordToBuild;
                        }
                    }
                    else
                    {
                        retrunValue = _recordToBuild;
                    }

                    return retrunValue;
                }

                                                        #endregion
    }
}
