/*
 * Holds one 313-character fixed-width record as 63 string fields and converts between those fields
 * and the flat string exposed by tRecBuffer. Reading tRecBuffer pads each field to its width from
 * tFieldLength and joins the fields in field-number order. Writing tRecBuffer cuts the string into
 * consecutive slices of those widths and passes each slice through the matching property setter.
 * The number-indexed methods (tFieldName, tFieldByName, tFieldStartPosition, tFieldLength,
 * tGetFieldValue, tSetFieldValue) are parallel switch tables that share one 0-to-62 numbering, so
 * adding or moving a field means changing every table plus _fieldCount and _fixedRecordLength. The
 * build and split helpers keep their progress in instance fields, so each pass must begin with its
 * Prep method and run to the end before another pass starts on the same object.
 */
namespace QuaveVik.Zalvero.Common.Objects
{
    #region System Namespaces
    using System;
    #endregion

    #region UCRASR Class
    /// <summary>
    /// UCRASR - Fixed-length record of arrest counts.
    /// </summary>
    [Serializable]
    public class UCRASR : IDisposable, IZalveroCommonObject
    {
        #region Constructors

        /// <summary>
        /// Default constructor
        /// </summary>
        public UCRASR()
        {
        }
        #endregion
        
        #region Private Variables
        /// <summary>
        /// Set by Dispose(bool). The properties and record methods do not check it, so a disposed
        /// record still reads and writes normally.
        /// </summary>
        private bool _disposed;          
        /// <summary>
        /// Total width of the record: two 4-character fields plus 61 five-character fields, 4 + 4 +
        /// 61 × 5 = 313. This also equals the end of the last field (start 308 + length 5).
        /// GetRecord pads any shorter build up to this length.
        /// </summary>
        private short _fixedRecordLength = 313;
        /// <summary>
        /// Must equal the number of cases in each switch table (0 through 62). The tRecBuffer loops
        /// and tClearRec use it as their exclusive upper bound.
        /// </summary>
        private int _fieldCount = 63;
		
        /// <summary>
        /// Backing fields start as empty strings, not padded, so a fresh record's getters return
        /// empty values until something is assigned. tRecBuffer still produces full width, because
        /// its getter pads every value itself.
        /// </summary>
        private string _submissionID = string.Empty;
        private string _offenseClass = string.Empty;
        private string _maleUnd10 = string.Empty;
        private string _male10To12 = string.Empty;
        private string _male13To14 = string.Empty;
        private string _male15 = string.Empty;
        private string _male16 = string.Empty;
        private string _male17 = string.Empty;
        private string _male18 = string.Empty;
        private string _male19 = string.Empty;
        private string _male20 = string.Empty;
        private string _male21 = string.Empty;
        private string _male22 = string.Empty;
        private string _male23 = string.Empty;
        private string _male24 = string.Empty;
        private string _male25To29 = string.Empty;
        private string _male30To34 = string.Empty;
        private string _male35To39 = string.Empty;
        private string _male40To44 = string.Empty;
        private string _male45To49 = string.Empty;
        private string _male50To54 = string.Empty;
        private string _male55To59 = string.Empty;
        private string _male60To64 = string.Empty;
        private string _male65 = string.Empty;
        private string _femaleUnd10 = string.Empty;
        private string _female10To12 = string.Empty;
        private string _female13To14 = string.Empty;
        private string _female15 = string.Empty;
        private string _female16 = string.Empty;
        private string _female17 = string.Empty;
        private string _female18 = string.Empty;
        private string _female19 = string.Empty;
        private string _female20 = string.Empty;
        private string _female21 = string.Empty;
        private string _female22 = string.Empty;
        private string _female23 = string.Empty;
        private string _female24 = string.Empty;
        private string _female25To29 = string.Empty;
        private string _female30To34 = string.Empty;
        private string _female35To39 = string.Empty;
        private string _female40To44 = string.Empty;
        private string _female45To49 = string.Empty;
        private string _female50To54 = string.Empty;
        private string _female55To59 = string.Empty;
        private string _female60To64 = string.Empty;
        private string _female65 = string.Empty;
        private string _whiteJuv = string.Empty;
        private string _blackJuv = string.Empty;
        private string _indianJuv = string.Empty;
        private string _asianJuv = string.Empty;
        private string _hispanicYesJuv = string.Empty;
        private string _hispanicNoJuv = string.Empty;
        private string _refToJuvCourt = string.Empty;
        private string _whiteAdult = string.Empty;
        private string _blackAdult = string.Empty;
        private string _indianAdult = string.Empty;
        private string _asianAdult = string.Empty;
        private string _hispanicYesAdult = string.Empty;
        private string _hispanicNoAdult = string.Empty;
        private string _under18MaleTotal = string.Empty;
        private string _under18FemaleTotal = string.Empty;
        private string _over18MaleTotal = string.Empty;
        private string _over18FemaleTotal = string.Empty;
        #endregion
        
        #region Trim Settings
        /// <summary>
        /// Defaults to false. While false, setters pad values that fit the width with trailing
        /// spaces. While true, setters strip leading and trailing white space instead.
        /// </summary>
        private bool _autoTrimFields;
        /// <summary>
        /// Gets or sets whether fields are automatically trimmed when RecBuffer is retrieved or set.
        /// </summary>
        public bool AutoTrimFields
        {
            get { return _autoTrimFields; }
            set
            {
                // The flag is stored first so that the re-parse on the next line already runs in
                // the new mode.
                _autoTrimFields = value;
                // Round-trips every field. The getter builds the padded record from the current
                // values, and the setter splits it again and re-runs each property setter under
                // the new flag. Turning trimming on changes a stored "12   " into "12"; turning it
                // off changes "12" back into "12   ".
                tRecBuffer = tRecBuffer;
            }
        }
        #endregion

        #region Methods

        #region Dispose
        /// <summary>
        /// Disposes of system resources when no longer needed.
        /// </summary>
        public void Dispose()
        {
            // Runs the private overload, then tells the runtime not to finalize this object.
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        /// <summary>
        /// Marks this object as disposed.
        /// </summary>
        private void Dispose(bool disposing)
        {
            // The guard makes repeated Dispose calls harmless. The only effect of disposing is
            // that the flag becomes true.
            if (!_disposed)
            {
                _disposed = true;
            }
        }
        #endregion
        
        #region Public Properties
        /// <summary>
        /// Returns the number of fields in this record (Read Only).
        /// </summary>
        public int tFieldCount
        {
            // Fixed at 63. It bounds the field loops in tRecBuffer and tClearRec, so any number it
            // covers must have a case in every switch table.
            get { return _fieldCount; }
        }
 
        /// <summary>
        /// Returns the fixed record length (Read Only).
        /// </summary>
        public short tFixedRecLen
        {
            // Passed to GetRecord as the minimum length of the built record.
            get { return _fixedRecordLength; }
        }
 
        /// <summary>
        /// Returns/Assigns string of this record for communication.
        /// </summary>
        public String tRecBuffer
        {
            get
            {
                // Resets the build buffer. Without this reset, text from the previous read would
                // be prefixed to the new record.
                PrepAddToRecord();

                // Fields are appended in number order, which makes the running offsets match
                // tFieldStartPosition: field 0 covers 0–3, field 1 covers 4–7, field 2 covers
                // 8–12, and so on up to 308–312.
                for (short j = 0; j < tFieldCount; j++)
                {
                    // All 63 names returned by tFieldName take this fixed-width branch. A field
                    // named VarPortion would instead be appended without padding, taking whatever
                    // length its value has.
                    if (tFieldName(j) != "VarPortion")
                    {
                        // PadRight widens a string but never shortens it. Every setter truncates
                        // to the field width, so each value is at most tFieldLength(j) long, each
                        // padded piece is exactly that wide, and the total comes to 313. Padding
                        // is done here because AddToRecord receives -1 and appends as is.
                        AddToRecord(tGetFieldValue(j).PadRight(tFieldLength(j)), -1);
                    }
                    else if (tFieldName(j) == "VarPortion")
                    {
                        AddToRecord(tGetFieldValue(j), -1);
                    }
                }
                // The built string is already 313 characters long, so GetRecord returns it
                // unchanged. It only pads when the build comes up short.
                return GetRecord(tFixedRecLen);
            }
            set
            {
                // Stores the input and sets the 1-based read cursor to its first character.
                PrepGetField(value);
                // Each field takes the next tFieldLength(j) characters. With a 10-character input,
                // fields 0 and 1 get characters 0–3 and 4–7. Field 2 then asks for 5 characters at
                // index 8, the Substring call fails, and GetField returns empty for field 2 and
                // for every later field.
                for (short j = 0; j < tFieldCount; j++)
                {
                    // Input longer than 313 characters keeps only its first 313; the characters
                    // after that are never read.
                    if (tFieldName(j) != "VarPortion")
                    {
                        // Each slice goes through the property setter, so it is truncated, trimmed
                        // or padded exactly as a direct assignment would be. A null input fails
                        // inside GetField, which is caught there, so every field is cleared.
                        tSetFieldValue(j, GetField(tFieldLength(j)));
                    }
                    else if (tFieldName(j) == "VarPortion")
                    {
                        tSetFieldValue(j, GetField(-1));
                    }
                }
            }
        }

        /// <summary>
        /// Gets or sets SubmissionID (Length = 4).
        /// </summary>
        public string SubmissionID
        {
            // Field 0, at offsets 0–3 of tRecBuffer; tFieldByName("SubmissionID") returns 0.
            get { return _submissionID; }
            set
            {
                // A null value throws at this length check, before any trimming or padding. Longer
                // input is cut to its first 4 characters and stored as is. With AutoTrimFields on,
                // " 1234" becomes " 123" and keeps its leading space, because this branch returns
                // before GetAutoTrimmedField runs.
                if (value.Length > 4)
                {
                    _submissionID = value.Substring(0, 4);
                    return;
                }
                // Handles values of 4 characters or fewer. "AB" is stored as "AB  ", or as "AB"
                // when AutoTrimFields is on.
                _submissionID = GetAutoTrimmedField(value, 4);
            }
        }

        /// <summary>
        /// Gets or sets OffenseClass (Length = 4).
        /// </summary>
        public string OffenseClass
        {
            // Field 1, at offsets 4–7 of tRecBuffer; the last of the two 4-wide fields.
            get { return _offenseClass; }
            set
            {
                // Follows the same rule as SubmissionID with the same width of 4, so "ABCDE" is
                // stored as "ABCD".
                if (value.Length > 4)
                {
                    _offenseClass = value.Substring(0, 4);
                    return;
                }
                _offenseClass = GetAutoTrimmedField(value, 4);
            }
        }

        /// <summary>
        /// Gets or sets MaleUnd10 (Length = 5).
        /// </summary>
        public string MaleUnd10
        {
            // Field 2, at offsets 8–12 of tRecBuffer; the first of the 5-wide fields.
            get { return _maleUnd10; }
            set
            {
                // Width is 5 from here through field 62, so "123456" is stored as "12345".
                if (value.Length > 5)
                {
                    _maleUnd10 = value.Substring(0, 5);
                    return;
                }
                // With AutoTrimFields off, "7" is stored as "7    ", so this getter already
                // returns the full-width form.
                _maleUnd10 = GetAutoTrimmedField(value, 5);
            }
        }

        /// <summary>
        /// Gets or sets Male10To12 (Length = 5).
        /// </summary>
        public string Male10To12
        {
            // Field 3, at offsets 13–17 of tRecBuffer; tFieldByName("Male10To12") returns 3.
            get { return _male10To12; }
            set
            {
                if (value.Length > 5)
                {
                    _male10To12 = value.Substring(0, 5);
                    return;
                }
                _male10To12 = GetAutoTrimmedField(value, 5);
            }
        }

        /// <summary>
        /// Gets or sets Male13To14 (Length = 5).
        /// </summary>
        public string Male13To14
        {
            // Field 4, at offsets 18–22 of tRecBuffer.
            get { return _male13To14; }
            set
            {
                if (value.Length > 5)
                {
                    _male13To14 = value.Substring(0, 5);
                    return;
                }
                _male13To14 = GetAutoTrimmedField(value, 5);
            }
        }

        /// <summary>
        /// Gets or sets Male15 (Length = 5).
        /// </summary>
        public string Male15
        {
            // Field 5, at offsets 23–27 of tRecBuffer; tFieldByName("Male15") returns 5.
            get { return _male15; }
            set
            {
                if (value.Length > 5)
                {
                    _male15 = value.Substring(0, 5);
                    return;
                }
                _male15 = GetAutoTrimmedField(value, 5);
            }
        }

        /// <summary>
        /// Gets or sets Male16 (Length = 5).
        /// </summary>
        public string Male16
        {
            // Field 6, at offsets 28–32 of tRecBuffer.
            get { return _male16; }
            set
            {
                if (value.Length > 5)
                {
                    _male16 = value.Substring(0, 5);
                    return;
                }
                _male16 = GetAutoTrimmedField(value, 5);
            }
        }

        /// <summary>
        /// Gets or sets Male17 (Length = 5).
        /// </summary>
        public string Male17
        {
            // Field 7, at offsets 33–37 of tRecBuffer.
            get { return _male17; }
            set
            {
                if (value.Length > 5)
                {
                    _male17 = value.Substring(0, 5);
                    return;
                }
                _male17 = GetAutoTrimmedField(value, 5);
            }
        }

        /// <summary>
        /// Gets or sets Male18 (Length = 5).
        /// </summary>
        public string Male18
        {
            // Field 8, at offsets 38–42 of tRecBuffer.
            get { return _male18; }
            set
            {
                if (value.Length > 5)
                {
                    _male18 = value.Substring(0, 5);
                    return;
                }
                _male18 = GetAutoTrimmedField(value, 5);
            }
        }

        /// <summary>
        /// Gets or sets Male19 (Length = 5).
        /// </summary>
        public string Male19
        {
            // Field 9, at offsets 43–47 of tRecBuffer.
            get { return _male19; }
            set
            {
                if (value.Length > 5)
                {
                    _male19 = value.Substring(0, 5);
                    return;
                }
                _male19 = GetAutoTrimmedField(value, 5);
            }
        }

        /// <summary>
        /// Gets or sets Male20 (Length = 5).
        /// </summary>
        public string Male20
        {
            // Field 10, at offsets 48–52 of tRecBuffer.
            get { return _male20; }
            set
            {
                if (value.Length > 5)
                {
                    _male20 = value.Substring(0, 5);
                    return;
                }
                _male20 = GetAutoTrimmedField(value, 5);
            }
        }

        /// <summary>
        /// Gets or sets Male21 (Length = 5).
        /// </summary>
        public string Male21
        {
            // Field 11, at offsets 53–57 of tRecBuffer.
            get { return _male21; }
            set
            {
                if (value.Length > 5)
                {
                    _male21 = value.Substring(0, 5);
                    return;
                }
                _male21 = GetAutoTrimmedField(value, 5);
            }
        }

        /// <summary>
        /// Gets or sets Male22 (Length = 5).
        /// </summary>
        public string Male22
        {
            // Field 12, at offsets 58–62 of tRecBuffer.
            get { return _male22; }
            set
            {
                if (value.Length > 5)
                {
                    _male22 = value.Substring(0, 5);
                    return;
                }
                _male22 = GetAutoTrimmedField(value, 5);
            }
        }

        /// <summary>
        /// Gets or sets Male23 (Length = 5).
        /// </summary>
        public string Male23
        {
            // Field 13, at offsets 63–67 of tRecBuffer.
            get { return _male23; }
            set
            {
                if (value.Length > 5)
                {
                    _male23 = value.Substring(0, 5);
                    return;
                }
                _male23 = GetAutoTrimmedField(value, 5);
            }
        }

        /// <summary>
        /// Gets or sets Male24 (Length = 5).
        /// </summary>
        public string Male24
        {
            // Field 14, at offsets 68–72 of tRecBuffer.
            get { return _male24; }
            set
            {
                if (value.Length > 5)
                {
                    _male24 = value.Substring(0, 5);
                    return;
                }
                _male24 = GetAutoTrimmedField(value, 5);
            }
        }

        /// <summary>
        /// Gets or sets Male25To29 (Length = 5).
        /// </summary>
        public string Male25To29
        {
            // Field 15, at offsets 73–77 of tRecBuffer; tFieldByName("Male25To29") returns 15.
            get { return _male25To29; }
            set
            {
                if (value.Length > 5)
                {
                    _male25To29 = value.Substring(0, 5);
                    return;
                }
                _male25To29 = GetAutoTrimmedField(value, 5);
            }
        }

        /// <summary>
        /// Gets or sets Male30To34 (Length = 5).
        /// </summary>
        public string Male30To34
        {
            // Field 16, at offsets 78–82 of tRecBuffer.
            get { return _male30To34; }
            set
            {
                if (value.Length > 5)
                {
                    _male30To34 = value.Substring(0, 5);
                    return;
                }
                _male30To34 = GetAutoTrimmedField(value, 5);
            }
        }

        /// <summary>
        /// Gets or sets Male35To39 (Length = 5).
        /// </summary>
        public string Male35To39
        {
            // Field 17, at offsets 83–87 of tRecBuffer.
            get { return _male35To39; }
            set
            {
                if (value.Length > 5)
                {
                    _male35To39 = value.Substring(0, 5);
                    return;
                }
                _male35To39 = GetAutoTrimmedField(value, 5);
            }
        }

        /// <summary>
        /// Gets or sets Male40To44 (Length = 5).
        /// </summary>
        public string Male40To44
        {
            // Field 18, at offsets 88–92 of tRecBuffer.
            get { return _male40To44; }
            set
            {
                if (value.Length > 5)
                {
                    _male40To44 = value.Substring(0, 5);
                    return;
                }
                _male40To44 = GetAutoTrimmedField(value, 5);
            }
        }

        /// <summary>
        /// Gets or sets Male45To49 (Length = 5).
        /// </summary>
        public string Male45To49
        {
            // Field 19, at offsets 93–97 of tRecBuffer.
            get { return _male45To49; }
            set
            {
                if (value.Length > 5)
                {
                    _male45To49 = value.Substring(0, 5);
                    return;
                }
                _male45To49 = GetAutoTrimmedField(value, 5);
            }
        }

        /// <summary>
        /// Gets or sets Male50To54 (Length = 5).
        /// </summary>
        public string Male50To54
        {
            // Field 20, at offsets 98–102 of tRecBuffer.
            get { return _male50To54; }
            set
            {
                if (value.Length > 5)
                {
                    _male50To54 = value.Substring(0, 5);
                    return;
                }
                _male50To54 = GetAutoTrimmedField(value, 5);
            }
        }

        /// <summary>
        /// Gets or sets Male55To59 (Length = 5).
        /// </summary>
        public string Male55To59
        {
            // Field 21, at offsets 103–107 of tRecBuffer.
            get { return _male55To59; }
            set
            {
                if (value.Length > 5)
                {
                    _male55To59 = value.Substring(0, 5);
                    return;
                }
                _male55To59 = GetAutoTrimmedField(value, 5);
            }
        }

        /// <summary>
        /// Gets or sets Male60To64 (Length = 5).
        /// </summary>
        public string Male60To64
        {
            // Field 22, at offsets 108–112 of tRecBuffer.
            get { return _male60To64; }
            set
            {
                if (value.Length > 5)
                {
                    _male60To64 = value.Substring(0, 5);
                    return;
                }
                _male60To64 = GetAutoTrimmedField(value, 5);
            }
        }

        /// <summary>
        /// Gets or sets Male65 (Length = 5).
        /// </summary>
        public string Male65
        {
            // Field 23, at offsets 113–117 of tRecBuffer; the last of the Male fields.
            get { return _male65; }
            set
            {
                if (value.Length > 5)
                {
                    _male65 = value.Substring(0, 5);
                    return;
                }
                _male65 = GetAutoTrimmedField(value, 5);
            }
        }

        /// <summary>
        /// Gets or sets FemaleUnd10 (Length = 5).
        /// </summary>
        public string FemaleUnd10
        {
            // Field 24, at offsets 118–122 of tRecBuffer; the Female fields follow in the same age
            // order as the Male ones, 22 numbers later.
            get { return _femaleUnd10; }
            set
            {
                if (value.Length > 5)
                {
                    _femaleUnd10 = value.Substring(0, 5);
                    return;
                }
                _femaleUnd10 = GetAutoTrimmedField(value, 5);
            }
        }

        /// <summary>
        /// Gets or sets Female10To12 (Length = 5).
        /// </summary>
        public string Female10To12
        {
            // Field 25, at offsets 123–127 of tRecBuffer.
            get { return _female10To12; }
            set
            {
                if (value.Length > 5)
                {
                    _female10To12 = value.Substring(0, 5);
                    return;
                }
                _female10To12 = GetAutoTrimmedField(value, 5);
            }
        }

        /// <summary>
        /// Gets or sets Female13To14 (Length = 5).
        /// </summary>
        public string Female13To14
        {
            // Field 26, at offsets 128–132 of tRecBuffer.
            get { return _female13To14; }
            set
            {
                if (value.Length > 5)
                {
                    _female13To14 = value.Substring(0, 5);
                    return;
                }
                _female13To14 = GetAutoTrimmedField(value, 5);
            }
        }

        /// <summary>
        /// Gets or sets Female15 (Length = 5).
        /// </summary>
        public string Female15
        {
            // Field 27, at offsets 133–137 of tRecBuffer.
            get { return _female15; }
            set
            {
                if (value.Length > 5)
                {
                    _female15 = value.Substring(0, 5);
                    return;
                }
                _female15 = GetAutoTrimmedField(value, 5);
            }
        }

        /// <summary>
        /// Gets or sets Female16 (Length = 5).
        /// </summary>
        public string Female16
        {
            // Field 28, at offsets 138–142 of tRecBuffer.
            get { return _female16; }
            set
            {
                if (value.Length > 5)
                {
                    _female16 = value.Substring(0, 5);
                    return;
                }
                _female16 = GetAutoTrimmedField(value, 5);
            }
        }

        /// <summary>
        /// Gets or sets Female17 (Length = 5).
        /// </summary>
        public string Female17
        {
            // Field 29, at offsets 143–147 of tRecBuffer.
            get { return _female17; }
            set
            {
                if (value.Length > 5)
                {
                    _female17 = value.Substring(0, 5);
                    return;
                }
                _female17 = GetAutoTrimmedField(value, 5);
            }
        }

        /// <summary>
        /// Gets or sets Female18 (Length = 5).
        /// </summary>
        public string Female18
        {
            // Field 30, at offsets 148–152 of tRecBuffer.
            get { return _female18; }
            set
            {
                if (value.Length > 5)
                {
                    _female18 = value.Substring(0, 5);
                    return;
                }
                _female18 = GetAutoTrimmedField(value, 5);
            }
        }

        /// <summary>
        /// Gets or sets Female19 (Length = 5).
        /// </summary>
        public string Female19
        {
            // Field 31, at offsets 153–157 of tRecBuffer.
            get { return _female19; }
            set
            {
                if (value.Length > 5)
                {
                    _female19 = value.Substring(0, 5);
                    return;
                }
                _female19 = GetAutoTrimmedField(value, 5);
            }
        }

        /// <summary>
        /// Gets or sets Female20 (Length = 5).
        /// </summary>
        public string Female20
        {
            // Field 32, at offsets 158–162 of tRecBuffer.
            get { return _female20; }
            set
            {
                if (value.Length > 5)
                {
                    _female20 = value.Substring(0, 5);
                    return;
                }
                _female20 = GetAutoTrimmedField(value, 5);
            }
        }

        /// <summary>
        /// Gets or sets Female21 (Length = 5).
        /// </summary>
        public string Female21
        {
            // Field 33, at offsets 163–167 of tRecBuffer.
            get { return _female21; }
            set
            {
                if (value.Length > 5)
                {
                    _female21 = value.Substring(0, 5);
                    return;
                }
                _female21 = GetAutoTrimmedField(value, 5);
            }
        }

        /// <summary>
        /// Gets or sets Female22 (Length = 5).
        /// </summary>
        public string Female22
        {
            // Field 34, at offsets 168–172 of tRecBuffer.
            get { return _female22; }
            set
            {
                if (value.Length > 5)
                {
                    _female22 = value.Substring(0, 5);
                    return;
                }
                _female22 = GetAutoTrimmedField(value, 5);
            }
        }

        /// <summary>
        /// Gets or sets Female23 (Length = 5).
        /// </summary>
        public string Female23
        {
            // Field 35, at offsets 173–177 of tRecBuffer.
            get { return _female23; }
            set
            {
                if (value.Length > 5)
                {
                    _female23 = value.Substring(0, 5);
                    return;
                }
                _female23 = GetAutoTrimmedField(value, 5);
            }
        }

        /// <summary>
        /// Gets or sets Female24 (Length = 5).
        /// </summary>
        public string Female24
        {
            // Field 36, at offsets 178–182 of tRecBuffer.
            get { return _female24; }
            set
            {
                if (value.Length > 5)
                {
                    _female24 = value.Substring(0, 5);
                    return;
                }
                _female24 = GetAutoTrimmedField(value, 5);
            }
        }

        /// <summary>
        /// Gets or sets Female25To29 (Length = 5).
        /// </summary>
        public string Female25To29
        {
            // Field 37, at offsets 183–187 of tRecBuffer.
            get { return _female25To29; }
            set
            {
                if (value.Length > 5)
                {
                    _female25To29 = value.Substring(0, 5);
                    return;
                }
                _female25To29 = GetAutoTrimmedField(value, 5);
            }
        }

        /// <summary>
        /// Gets or sets Female30To34 (Length = 5).
        /// </summary>
        public string Female30To34
        {
            // Field 38, at offsets 188–192 of tRecBuffer.
            get { return _female30To34; }
            set
            {
                if (value.Length > 5)
                {
                    _female30To34 = value.Substring(0, 5);
                    return;
                }
                _female30To34 = GetAutoTrimmedField(value, 5);
            }
        }

        /// <summary>
        /// Gets or sets Female35To39 (Length = 5).
        /// </summary>
        public string Female35To39
        {
            // Field 39, at offsets 193–197 of tRecBuffer.
            get { return _female35To39; }
            set
            {
                if (value.Length > 5)
                {
                    _female35To39 = value.Substring(0, 5);
                    return;
                }
                _female35To39 = GetAutoTrimmedField(value, 5);
            }
        }

        /// <summary>
        /// Gets or sets Female40To44 (Length = 5).
        /// </summary>
        public string Female40To44
        {
            // Field 40, at offsets 198–202 of tRecBuffer.
            get { return _female40To44; }
            set
            {
                if (value.Length > 5)
                {
                    _female40To44 = value.Substring(0, 5);
                    return;
                }
                _female40To44 = GetAutoTrimmedField(value, 5);
            }
        }

        /// <summary>
        /// Gets or sets Female45To49 (Length = 5).
        /// </summary>
        public string Female45To49
        {
            // Field 41, at offsets 203–207 of tRecBuffer.
            get { return _female45To49; }
            set
            {
                if (value.Length > 5)
                {
                    _female45To49 = value.Substring(0, 5);
                    return;
                }
                _female45To49 = GetAutoTrimmedField(value, 5);
            }
        }

        /// <summary>
        /// Gets or sets Female50To54 (Length = 5).
        /// </summary>
        public string Female50To54
        {
            // Field 42, at offsets 208–212 of tRecBuffer.
            get { return _female50To54; }
            set
            {
                if (value.Length > 5)
                {
                    _female50To54 = value.Substring(0, 5);
                    return;
                }
                _female50To54 = GetAutoTrimmedField(value, 5);
            }
        }

        /// <summary>
        /// Gets or sets Female55To59 (Length = 5).
        /// </summary>
        public string Female55To59
        {
            // Field 43, at offsets 213–217 of tRecBuffer.
            get { return _female55To59; }
            set
            {
                if (value.Length > 5)
                {
                    _female55To59 = value.Substring(0, 5);
                    return;
                }
                _female55To59 = GetAutoTrimmedField(value, 5);
            }
        }

        /// <summary>
        /// Gets or sets Female60To64 (Length = 5).
        /// </summary>
        public string Female60To64
        {
            // Field 44, at offsets 218–222 of tRecBuffer.
            get { return _female60To64; }
            set
            {
                if (value.Length > 5)
                {
                    _female60To64 = value.Substring(0, 5);
                    return;
                }
                _female60To64 = GetAutoTrimmedField(value, 5);
            }
        }

        /// <summary>
        /// Gets or sets Female65 (Length = 5).
        /// </summary>
        public string Female65
        {
            // Field 45, at offsets 223–227 of tRecBuffer; the last of the Female fields.
            get { return _female65; }
            set
            {
                if (value.Length > 5)
                {
                    _female65 = value.Substring(0, 5);
                    return;
                }
                _female65 = GetAutoTrimmedField(value, 5);
            }
        }

        /// <summary>
        /// Gets or sets WhiteJuv (Length = 5).
        /// </summary>
        public string WhiteJuv
        {
            // Field 46, at offsets 228–232 of tRecBuffer.
            get { return _whiteJuv; }
            set
            {
                // Values are stored as strings and are never checked to be numeric, so "ab" is
                // accepted just like "12"; only the width is enforced.
                if (value.Length > 5)
                {
                    _whiteJuv = value.Substring(0, 5);
                    return;
                }
                _whiteJuv = GetAutoTrimmedField(value, 5);
            }
        }

        /// <summary>
        /// Gets or sets BlackJuv (Length = 5).
        /// </summary>
        public string BlackJuv
        {
            // Field 47, at offsets 233–237 of tRecBuffer.
            get { return _blackJuv; }
            set
            {
                if (value.Length > 5)
                {
                    _blackJuv = value.Substring(0, 5);
                    return;
                }
                _blackJuv = GetAutoTrimmedField(value, 5);
            }
        }

        /// <summary>
        /// Gets or sets IndianJuv (Length = 5).
        /// </summary>
        public string IndianJuv
        {
            // Field 48, at offsets 238–242 of tRecBuffer.
            get { return _indianJuv; }
            set
            {
                if (value.Length > 5)
                {
                    _indianJuv = value.Substring(0, 5);
                    return;
                }
                _indianJuv = GetAutoTrimmedField(value, 5);
            }
        }

        /// <summary>
        /// Gets or sets AsianJuv (Length = 5).
        /// </summary>
        public string AsianJuv
        {
            // Field 49, at offsets 243–247 of tRecBuffer.
            get { return _asianJuv; }
            set
            {
                if (value.Length > 5)
                {
                    _asianJuv = value.Substring(0, 5);
                    return;
                }
                _asianJuv = GetAutoTrimmedField(value, 5);
            }
        }

        /// <summary>
        /// Gets or sets HispanicYesJuv (Length = 5).
        /// </summary>
        public string HispanicYesJuv
        {
            // Field 50, at offsets 248–252 of tRecBuffer.
            get { return _hispanicYesJuv; }
            set
            {
                if (value.Length > 5)
                {
                    _hispanicYesJuv = value.Substring(0, 5);
                    return;
                }
                _hispanicYesJuv = GetAutoTrimmedField(value, 5);
            }
        }

        /// <summary>
        /// Gets or sets HispanicNoJuv (Length = 5).
        /// </summary>
        public string HispanicNoJuv
        {
            // Field 51, at offsets 253–257 of tRecBuffer.
            get { return _hispanicNoJuv; }
            set
            {
                if (value.Length > 5)
                {
                    _hispanicNoJuv = value.Substring(0, 5);
                    return;
                }
                _hispanicNoJuv = GetAutoTrimmedField(value, 5);
            }
        }

        /// <summary>
        /// Gets or sets RefToJuvCourt (Length = 5).
        /// </summary>
        public string RefToJuvCourt
        {
            // Field 52, at offsets 258–262 of tRecBuffer; it sits between the Juv and Adult
            // groups.
            get { return _refToJuvCourt; }
            set
            {
                if (value.Length > 5)
                {
                    _refToJuvCourt = value.Substring(0, 5);
                    return;
                }
                _refToJuvCourt = GetAutoTrimmedField(value, 5);
            }
        }

        /// <summary>
        /// Gets or sets WhiteAdult (Length = 5).
        /// </summary>
        public string WhiteAdult
        {
            // Field 53, at offsets 263–267 of tRecBuffer.
            get { return _whiteAdult; }
            set
            {
                if (value.Length > 5)
                {
                    _whiteAdult = value.Substring(0, 5);
                    return;
                }
                _whiteAdult = GetAutoTrimmedField(value, 5);
            }
        }

        /// <summary>
        /// Gets or sets BlackAdult (Length = 5).
        /// </summary>
        public string BlackAdult
        {
            // Field 54, at offsets 268–272 of tRecBuffer.
            get { return _blackAdult; }
            set
            {
                if (value.Length > 5)
                {
                    _blackAdult = value.Substring(0, 5);
                    return;
                }
                _blackAdult = GetAutoTrimmedField(value, 5);
            }
        }

        /// <summary>
        /// Gets or sets IndianAdult (Length = 5).
        /// </summary>
        public string IndianAdult
        {
            // Field 55, at offsets 273–277 of tRecBuffer.
            get { return _indianAdult; }
            set
            {
                if (value.Length > 5)
                {
                    _indianAdult = value.Substring(0, 5);
                    return;
                }
                _indianAdult = GetAutoTrimmedField(value, 5);
            }
        }

        /// <summary>
        /// Gets or sets AsianAdult (Length = 5).
        /// </summary>
        public string AsianAdult
        {
            // Field 56, at offsets 278–282 of tRecBuffer.
            get { return _asianAdult; }
            set
            {
                if (value.Length > 5)
                {
                    _asianAdult = value.Substring(0, 5);
                    return;
                }
                _asianAdult = GetAutoTrimmedField(value, 5);
            }
        }

        /// <summary>
        /// Gets or sets HispanicYesAdult (Length = 5).
        /// </summary>
        public string HispanicYesAdult
        {
            // Field 57, at offsets 283–287 of tRecBuffer.
            get { return _hispanicYesAdult; }
            set
            {
                if (value.Length > 5)
                {
                    _hispanicYesAdult = value.Substring(0, 5);
                    return;
                }
                _hispanicYesAdult = GetAutoTrimmedField(value, 5);
            }
        }

        /// <summary>
        /// Gets or sets HispanicNoAdult (Length = 5).
        /// </summary>
        public string HispanicNoAdult
        {
            // Field 58, at offsets 288–292 of tRecBuffer.
            get { return _hispanicNoAdult; }
            set
            {
                if (value.Length > 5)
                {
                    _hispanicNoAdult = value.Substring(0, 5);
                    return;
                }
                _hispanicNoAdult = GetAutoTrimmedField(value, 5);
            }
        }

        /// <summary>
        /// Gets or sets Under18MaleTotal (Length = 5).
        /// </summary>
        public string Under18MaleTotal
        {
            // Field 59, at offsets 293–297 of tRecBuffer.
            get { return _under18MaleTotal; }
            set
            {
                // The setter does not compare this value with the per-age fields. It stores
                // whatever string it receives, limited only by width.
                if (value.Length > 5)
                {
                    _under18MaleTotal = value.Substring(0, 5);
                    return;
                }
                _under18MaleTotal = GetAutoTrimmedField(value, 5);
            }
        }

        /// <summary>
        /// Gets or sets Under18FemaleTotal (Length = 5).
        /// </summary>
        public string Under18FemaleTotal
        {
            // Field 60, at offsets 298–302 of tRecBuffer.
            get { return _under18FemaleTotal; }
            set
            {
                if (value.Length > 5)
                {
                    _under18FemaleTotal = value.Substring(0, 5);
                    return;
                }
                _under18FemaleTotal = GetAutoTrimmedField(value, 5);
            }
        }

        /// <summary>
        /// Gets or sets Over18MaleTotal (Length = 5).
        /// </summary>
        public string Over18MaleTotal
        {
            // Field 61, at offsets 303–307 of tRecBuffer.
            get { return _over18MaleTotal; }
            set
            {
                // As with the other totals, nothing checks this value against the individual age
                // fields.
                if (value.Length > 5)
                {
                    _over18MaleTotal = value.Substring(0, 5);
                    return;
                }
                _over18MaleTotal = GetAutoTrimmedField(value, 5);
            }
        }

        /// <summary>
        /// Gets or sets Over18FemaleTotal (Length = 5).
        /// </summary>
        public string Over18FemaleTotal
        {
            // Field 62, at offsets 308–312 of tRecBuffer; its end at 313 is the fixed record
            // length.
            get { return _over18FemaleTotal; }
            set
            {
                if (value.Length > 5)
                {
                    _over18FemaleTotal = value.Substring(0, 5);
                    return;
                }
                _over18FemaleTotal = GetAutoTrimmedField(value, 5);
            }
        }
        #endregion
        
        #region Public Methods
        /// <summary>
        /// Returns the field name of the fieldNumber.
		/// Returns "" if there is not a corresponding field.
        /// </summary>
        public string tFieldName(short fieldNumber)
        {
            // Maps a 0-based field number to the matching property name. The same numbering drives
            // every switch below, and tFieldByName is its exact inverse.
            switch (fieldNumber)
            {
                // Cases must stay in the same order as the record layout, because the tRecBuffer
                // loops walk the numbers upward and read or write the text sequentially.
                case 0:
                    return "SubmissionID";
                case 1:
                    return "OffenseClass";
                case 2:
                    return "MaleUnd10";
                case 3:
                    return "Male10To12";
                case 4:
                    return "Male13To14";
                case 5:
                    return "Male15";
                case 6:
                    return "Male16";
                case 7:
                    return "Male17";
                case 8:
                    return "Male18";
                case 9:
                    return "Male19";
                case 10:
                    return "Male20";
                case 11:
                    return "Male21";
                case 12:
                    return "Male22";
                case 13:
                    return "Male23";
                case 14:
                    return "Male24";
                case 15:
                    return "Male25To29";
                case 16:
                    return "Male30To34";
                case 17:
                    return "Male35To39";
                case 18:
                    return "Male40To44";
                case 19:
                    return "Male45To49";
                case 20:
                    return "Male50To54";
                case 21:
                    return "Male55To59";
                case 22:
                    return "Male60To64";
                case 23:
                    return "Male65";
                case 24:
                    return "FemaleUnd10";
                case 25:
                    return "Female10To12";
                case 26:
                    return "Female13To14";
                case 27:
                    return "Female15";
                case 28:
                    return "Female16";
                case 29:
                    return "Female17";
                case 30:
                    return "Female18";
                case 31:
                    return "Female19";
                case 32:
                    return "Female20";
                case 33:
                    return "Female21";
                case 34:
                    return "Female22";
                case 35:
                    return "Female23";
                case 36:
                    return "Female24";
                case 37:
                    return "Female25To29";
                case 38:
                    return "Female30To34";
                case 39:
                    return "Female35To39";
                case 40:
                    return "Female40To44";
                case 41:
                    return "Female45To49";
                case 42:
                    return "Female50To54";
                case 43:
                    return "Female55To59";
                case 44:
                    return "Female60To64";
                case 45:
                    return "Female65";
                case 46:
                    return "WhiteJuv";
                case 47:
                    return "BlackJuv";
                case 48:
                    return "IndianJuv";
                case 49:
                    return "AsianJuv";
                case 50:
                    return "HispanicYesJuv";
                case 51:
                    return "HispanicNoJuv";
                case 52:
                    return "RefToJuvCourt";
                case 53:
                    return "WhiteAdult";
                case 54:
                    return "BlackAdult";
                case 55:
                    return "IndianAdult";
                case 56:
                    return "AsianAdult";
                case 57:
                    return "HispanicYesAdult";
                case 58:
                    return "HispanicNoAdult";
                case 59:
                    return "Under18MaleTotal";
                case 60:
                    return "Under18FemaleTotal";
                case 61:
                    return "Over18MaleTotal";
                case 62:
                    return "Over18FemaleTotal";
                // Any number outside 0–62, including negatives, yields an empty name. The
                // tRecBuffer loops therefore treat it as a fixed-width field rather than
                // VarPortion.
                default:
                    return string.Empty;
            }
        }
 
        /// <summary>
        /// Returns the fieldNumber of the fieldName (Case Sensitive).
		/// Returns -1 if there is not a corresponding field number.
        /// </summary>
        public short tFieldByName(string fieldName)
        {
            // A string switch matches by exact ordinal text, so "male15" or " Male15" fall through
            // to the default. A null name also reaches the default.
            switch (fieldName)
            {
                case "SubmissionID":
                    return 0;
                case "OffenseClass":
                    return 1;
                case "MaleUnd10":
                    return 2;
                case "Male10To12":
                    return 3;
                case "Male13To14":
                    return 4;
                case "Male15":
                    return 5;
                case "Male16":
                    return 6;
                case "Male17":
                    return 7;
                case "Male18":
                    return 8;
                case "Male19":
                    return 9;
                case "Male20":
                    return 10;
                case "Male21":
                    return 11;
                case "Male22":
                    return 12;
                case "Male23":
                    return 13;
                case "Male24":
                    return 14;
                case "Male25To29":
                    return 15;
                case "Male30To34":
                    return 16;
                case "Male35To39":
                    return 17;
                case "Male40To44":
                    return 18;
                case "Male45To49":
                    return 19;
                case "Male50To54":
                    return 20;
                case "Male55To59":
                    return 21;
                case "Male60To64":
                    return 22;
                case "Male65":
                    return 23;
                case "FemaleUnd10":
                    return 24;
                case "Female10To12":
                    return 25;
                case "Female13To14":
                    return 26;
                case "Female15":
                    return 27;
                case "Female16":
                    return 28;
                case "Female17":
                    return 29;
                case "Female18":
                    return 30;
                case "Female19":
                    return 31;
                case "Female20":
                    return 32;
                case "Female21":
                    return 33;
                case "Female22":
                    return 34;
                case "Female23":
                    return 35;
                case "Female24":
                    return 36;
                case "Female25To29":
                    return 37;
                case "Female30To34":
                    return 38;
                case "Female35To39":
                    return 39;
                case "Female40To44":
                    return 40;
                case "Female45To49":
                    return 41;
                case "Female50To54":
                    return 42;
                case "Female55To59":
                    return 43;
                case "Female60To64":
                    return 44;
                case "Female65":
                    return 45;
                case "WhiteJuv":
                    return 46;
                case "BlackJuv":
                    return 47;
                case "IndianJuv":
                    return 48;
                case "AsianJuv":
                    return 49;
                case "HispanicYesJuv":
                    return 50;
                case "HispanicNoJuv":
                    return 51;
                case "RefToJuvCourt":
                    return 52;
                case "WhiteAdult":
                    return 53;
                case "BlackAdult":
                    return 54;
                case "IndianAdult":
                    return 55;
                case "AsianAdult":
                    return 56;
                case "HispanicYesAdult":
                    return 57;
                case "HispanicNoAdult":
                    return 58;
                case "Under18MaleTotal":
                    return 59;
                case "Under18FemaleTotal":
                    return 60;
                case "Over18MaleTotal":
                    return 61;
                case "Over18FemaleTotal":
                    return 62;
                default:
                    // -1 is never a valid number. Passing it on is harmless: tFieldLength gives 0,
                    // tGetFieldValue gives empty, and tSetFieldValue does nothing.
                    return -1;
            }
        }
 
        /// <summary>
        /// Returns the fieldStartPosition of the fieldNumber.
		/// Returns 0 if there is not a corresponding field number.
        /// </summary>
        public short tFieldStartPosition(short fieldNumber)
        {
            // Offsets are 0-based, and each one equals the previous start plus the previous
            // length: field 2 starts at 4 + 4 = 8, field 3 at 8 + 5 = 13, and any field n of 2 or
            // more at 8 + 5 × (n − 2). The build and split loops do not call this method; they
            // reach the same offsets by consuming fields in order.
            switch (fieldNumber)
            {
                case 0:
                    return 0;
                case 1:
                    return 4;
                case 2:
                    return 8;
                case 3:
                    return 13;
                case 4:
                    return 18;
                case 5:
                    return 23;
                case 6:
                    return 28;
                case 7:
                    return 33;
                case 8:
                    return 38;
                case 9:
                    return 43;
                case 10:
                    return 48;
                case 11:
                    return 53;
                case 12:
                    return 58;
                case 13:
                    return 63;
                case 14:
                    return 68;
                case 15:
                    return 73;
                case 16:
                    return 78;
                case 17:
                    return 83;
                case 18:
                    return 88;
                case 19:
                    return 93;
                case 20:
                    return 98;
                case 21:
                    return 103;
                case 22:
                    return 108;
                case 23:
                    return 113;
                case 24:
                    return 118;
                case 25:
                    return 123;
                case 26:
                    return 128;
                case 27:
                    return 133;
                case 28:
                    return 138;
                case 29:
                    return 143;
                case 30:
                    return 148;
                case 31:
                    return 153;
                case 32:
                    return 158;
                case 33:
                    return 163;
                case 34:
                    return 168;
                case 35:
                    return 173;
                case 36:
                    return 178;
                case 37:
                    return 183;
                case 38:
                    return 188;
                case 39:
                    return 193;
                case 40:
                    return 198;
                case 41:
                    return 203;
                case 42:
                    return 208;
                case 43:
                    return 213;
                case 44:
                    return 218;
                case 45:
                    return 223;
                case 46:
                    return 228;
                case 47:
                    return 233;
                case 48:
                    return 238;
                case 49:
                    return 243;
                case 50:
                    return 248;
                case 51:
                    return 253;
                case 52:
                    return 258;
                case 53:
                    return 263;
                case 54:
                    return 268;
                case 55:
                    return 273;
                case 56:
                    return 278;
                case 57:
                    return 283;
                case 58:
                    return 288;
                case 59:
                    return 293;
                case 60:
                    return 298;
                case 61:
                    return 303;
                case 62:
                    return 308;
                // An unknown number returns 0, the same as field 0, so this result alone cannot
                // tell an invalid number from field 0. tFieldLength returns 0 for an invalid
                // number and can be used to tell them apart.
                default:
                    return 0;
            }
        }
 
        /// <summary>
        /// Returns the fieldLength of the fieldNumber.
		/// Returns 0 if there is not a corresponding field number.
        /// </summary>
        public short tFieldLength(short fieldNumber)
        {
            // These widths are used for padding when building and for slicing when parsing. They
            // must add up to _fixedRecordLength (4 + 4 + 61 × 5 = 313).
            switch (fieldNumber)
            {
                case 0:
                    return 4;
                case 1:
                    return 4;
                // Fields 2 through 62 are all 5 wide.
                case 2:
                    return 5;
                case 3:
                    return 5;
                case 4:
                    return 5;
                case 5:
                    return 5;
                case 6:
                    return 5;
                case 7:
                    return 5;
                case 8:
                    return 5;
                case 9:
                    return 5;
                case 10:
                    return 5;
                case 11:
                    return 5;
                case 12:
                    return 5;
                case 13:
                    return 5;
                case 14:
                    return 5;
                case 15:
                    return 5;
                case 16:
                    return 5;
                case 17:
                    return 5;
                case 18:
                    return 5;
                case 19:
                    return 5;
                case 20:
                    return 5;
                case 21:
                    return 5;
                case 22:
                    return 5;
                case 23:
                    return 5;
                case 24:
                    return 5;
                case 25:
                    return 5;
                case 26:
                    return 5;
                case 27:
                    return 5;
                case 28:
                    return 5;
                case 29:
                    return 5;
                case 30:
                    return 5;
                case 31:
                    return 5;
                case 32:
                    return 5;
                case 33:
                    return 5;
                case 34:
                    return 5;
                case 35:
                    return 5;
                case 36:
                    return 5;
                case 37:
                    return 5;
                case 38:
                    return 5;
                case 39:
                    return 5;
                case 40:
                    return 5;
                case 41:
                    return 5;
                case 42:
                    return 5;
                case 43:
                    return 5;
                case 44:
                    return 5;
                case 45:
                    return 5;
                case 46:
                    return 5;
                case 47:
                    return 5;
                case 48:
                    return 5;
                case 49:
                    return 5;
                case 50:
                    return 5;
                case 51:
                    return 5;
                case 52:
                    return 5;
                case 53:
                    return 5;
                case 54:
                    return 5;
                case 55:
                    return 5;
                case 56:
                    return 5;
                case 57:
                    return 5;
                case 58:
                    return 5;
                case 59:
                    return 5;
                case 60:
                    return 5;
                case 61:
                    return 5;
                case 62:
                    return 5;
                // An unknown number gets width 0. GetField treats a width of 0 like -1 and would
                // take the rest of the record; the tRecBuffer loops never pass such a number,
                // because they stop at 62.
                default:
                    return 0;
            }
        }
 
        /// <summary>
        /// Returns the field value of the fieldNumber.
        /// </summary>
        public string tGetFieldValue(short fieldNumber)
        {
            // Reads through the properties, so it returns each value as stored: full width when
            // AutoTrimFields is off, and possibly shorter or empty when it is on.
            switch (fieldNumber)
            {
                case 0:
                    return SubmissionID;
                case 1:
                    return OffenseClass;
                case 2:
                    return MaleUnd10;
                case 3:
                    return Male10To12;
                case 4:
                    return Male13To14;
                case 5:
                    return Male15;
                case 6:
                    return Male16;
                case 7:
                    return Male17;
                case 8:
                    return Male18;
                case 9:
                    return Male19;
                case 10:
                    return Male20;
                case 11:
                    return Male21;
                case 12:
                    return Male22;
                case 13:
                    return Male23;
                case 14:
                    return Male24;
                case 15:
                    return Male25To29;
                case 16:
                    return Male30To34;
                case 17:
                    return Male35To39;
                case 18:
                    return Male40To44;
                case 19:
                    return Male45To49;
                case 20:
                    return Male50To54;
                case 21:
                    return Male55To59;
                case 22:
                    return Male60To64;
                case 23:
                    return Male65;
                case 24:
                    return FemaleUnd10;
                case 25:
                    return Female10To12;
                case 26:
                    return Female13To14;
                case 27:
                    return Female15;
                case 28:
                    return Female16;
                case 29:
                    return Female17;
                case 30:
                    return Female18;
                case 31:
                    return Female19;
                case 32:
                    return Female20;
                case 33:
                    return Female21;
                case 34:
                    return Female22;
                case 35:
                    return Female23;
                case 36:
                    return Female24;
                case 37:
                    return Female25To29;
                case 38:
                    return Female30To34;
                case 39:
                    return Female35To39;
                case 40:
                    return Female40To44;
                case 41:
                    return Female45To49;
                case 42:
                    return Female50To54;
                case 43:
                    return Female55To59;
                case 44:
                    return Female60To64;
                case 45:
                    return Female65;
                case 46:
                    return WhiteJuv;
                case 47:
                    return BlackJuv;
                case 48:
                    return IndianJuv;
                case 49:
                    return AsianJuv;
                case 50:
                    return HispanicYesJuv;
                case 51:
                    return HispanicNoJuv;
                case 52:
                    return RefToJuvCourt;
                case 53:
                    return WhiteAdult;
                case 54:
                    return BlackAdult;
                case 55:
                    return IndianAdult;
                case 56:
                    return AsianAdult;
                case 57:
                    return HispanicYesAdult;
                case 58:
                    return HispanicNoAdult;
                case 59:
                    return Under18MaleTotal;
                case 60:
                    return Under18FemaleTotal;
                case 61:
                    return Over18MaleTotal;
                case 62:
                    return Over18FemaleTotal;
                // Numbers outside 0–62 yield an empty value.
                default:
                    return string.Empty;
            }
        }
 
        /// <summary>
        /// Sets the field value of the fieldNumber.
        /// </summary>
        public void tSetFieldValue(short fieldNumber, string fieldValue)
        {
            // Writes through the property setters, so truncation and padding or trimming apply. A
            // number outside 0–62 matches no case and the call does nothing. A null value throws
            // from the setter for any valid number.
            switch (fieldNumber)
            {
                case 0:
                    SubmissionID = fieldValue;
                    break;
                case 1:
                    OffenseClass = fieldValue;
                    break;
                case 2:
                    MaleUnd10 = fieldValue;
                    break;
                case 3:
                    Male10To12 = fieldValue;
                    break;
                case 4:
                    Male13To14 = fieldValue;
                    break;
                case 5:
                    Male15 = fieldValue;
                    break;
                case 6:
                    Male16 = fieldValue;
                    break;
                case 7:
                    Male17 = fieldValue;
                    break;
                case 8:
                    Male18 = fieldValue;
                    break;
                case 9:
                    Male19 = fieldValue;
                    break;
                case 10:
                    Male20 = fieldValue;
                    break;
                case 11:
                    Male21 = fieldValue;
                    break;
                case 12:
                    Male22 = fieldValue;
                    break;
                case 13:
                    Male23 = fieldValue;
                    break;
                case 14:
                    Male24 = fieldValue;
                    break;
                case 15:
                    Male25To29 = fieldValue;
                    break;
                case 16:
                    Male30To34 = fieldValue;
                    break;
                case 17:
                    Male35To39 = fieldValue;
                    break;
                case 18:
                    Male40To44 = fieldValue;
                    break;
                case 19:
                    Male45To49 = fieldValue;
                    break;
                case 20:
                    Male50To54 = fieldValue;
                    break;
                case 21:
                    Male55To59 = fieldValue;
                    break;
                case 22:
                    Male60To64 = fieldValue;
                    break;
                case 23:
                    Male65 = fieldValue;
                    break;
                case 24:
                    FemaleUnd10 = fieldValue;
                    break;
                case 25:
                    Female10To12 = fieldValue;
                    break;
                case 26:
                    Female13To14 = fieldValue;
                    break;
                case 27:
                    Female15 = fieldValue;
                    break;
                case 28:
                    Female16 = fieldValue;
                    break;
                case 29:
                    Female17 = fieldValue;
                    break;
                case 30:
                    Female18 = fieldValue;
                    break;
                case 31:
                    Female19 = fieldValue;
                    break;
                case 32:
                    Female20 = fieldValue;
                    break;
                case 33:
                    Female21 = fieldValue;
                    break;
                case 34:
                    Female22 = fieldValue;
                    break;
                case 35:
                    Female23 = fieldValue;
                    break;
                case 36:
                    Female24 = fieldValue;
                    break;
                case 37:
                    Female25To29 = fieldValue;
                    break;
                case 38:
                    Female30To34 = fieldValue;
                    break;
                case 39:
                    Female35To39 = fieldValue;
                    break;
                case 40:
                    Female40To44 = fieldValue;
                    break;
                case 41:
                    Female45To49 = fieldValue;
                    break;
                case 42:
                    Female50To54 = fieldValue;
                    break;
                case 43:
                    Female55To59 = fieldValue;
                    break;
                case 44:
                    Female60To64 = fieldValue;
                    break;
                case 45:
                    Female65 = fieldValue;
                    break;
                case 46:
                    WhiteJuv = fieldValue;
                    break;
                case 47:
                    BlackJuv = fieldValue;
                    break;
                case 48:
                    IndianJuv = fieldValue;
                    break;
                case 49:
                    AsianJuv = fieldValue;
                    break;
                case 50:
                    HispanicYesJuv = fieldValue;
                    break;
                case 51:
                    HispanicNoJuv = fieldValue;
                    break;
                case 52:
                    RefToJuvCourt = fieldValue;
                    break;
                case 53:
                    WhiteAdult = fieldValue;
                    break;
                case 54:
                    BlackAdult = fieldValue;
                    break;
                case 55:
                    IndianAdult = fieldValue;
                    break;
                case 56:
                    AsianAdult = fieldValue;
                    break;
                case 57:
                    HispanicYesAdult = fieldValue;
                    break;
                case 58:
                    HispanicNoAdult = fieldValue;
                    break;
                case 59:
                    Under18MaleTotal = fieldValue;
                    break;
                case 60:
                    Under18FemaleTotal = fieldValue;
                    break;
                case 61:
                    Over18MaleTotal = fieldValue;
                    break;
                case 62:
                    Over18FemaleTotal = fieldValue;
                    break;
            }
        }
 
        /// <summary>
        /// Clears all data fields of this object.
        /// </summary>
        public void tClearRec()
        {
            // Each field is set to empty through its setter. It ends as spaces of its width (4 or
            // 5) when AutoTrimFields is off, or as an empty string when it is on. The
            // AutoTrimFields flag itself is left unchanged.
            for (short j = 0; j < tFieldCount; j++)
            {
                tSetFieldValue(j, string.Empty);
            }
        }
 
        /// <summary>
        /// Copies contents of sourceRecObj to this object.
        /// </summary>
        public void tClone(object sourceRecObj)
        {
            // Any exception raised while copying falls to the catch at the end and leaves this
            // record cleared.
            try
            {
                if (sourceRecObj != null)
                {
                    // Compares only the short type name, not the namespace or assembly. For a
                    // different class that is also named UCRASR, GetValue uses this class's
                    // PropertyInfo against that object, which throws; the catch then clears this
                    // record.
                    if (sourceRecObj.GetType().Name == GetType().Name)
                    {
                        // Reads the source's padded 313-character record and parses it here. The
                        // copy therefore follows this object's AutoTrimFields setting rather than
                        // the source's, and the flag itself is not copied.
                        tRecBuffer = (string)GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
                    }
                    else
                    {
                        // Assigning an empty string clears every field: the first slice fails
                        // inside GetField, which then returns empty for all 63 fields.
                        tRecBuffer = string.Empty;
                    }
                }
                else
                {
                    // A null source clears the record the same way.
                    tRecBuffer = string.Empty;
                }
            }
            catch
            { tRecBuffer = string.Empty; }
		}
        #endregion

        #region Private Methods
        /// <summary>
        /// Used by every setter for values that already fit the width. Trim removes white space at
        /// both ends, so "  12 " becomes "12", and an all-blank value becomes empty. Padding adds
        /// spaces only on the right, so "12" becomes "12   " for width 5.
        /// </summary>
        private string GetAutoTrimmedField(string fieldValue, short fieldLength)
        {
            if (_autoTrimFields)
            {
                return fieldValue.Trim();
            }
            return fieldValue.PadRight(fieldLength);
        }
        #endregion
        
        #endregion

        #region Helper Methods

        #region Private Methods Related to Inefficient String Concatenation
        /// <summary>
        /// Accumulates the record between PrepAddToRecord and GetRecord. Because it is instance
        /// state, starting another build on the same object before GetRecord would reset it partway
        /// through.
        /// </summary>
        private string _recordToBuild;
        /// <summary>
        /// Holds the input being parsed; set by PrepGetField and read by GetField.
        /// </summary>
        private string _recordToSplit;
        /// <summary>
        /// The 1-based position of the next character to read. The value -1 means the input is used
        /// up or a slice has failed; from then on, GetField returns empty.
        /// </summary>
        private short _nextStartField;
        
        /// <summary>
        /// Must run before the first AddToRecord of each build.
        /// </summary>
        private void PrepAddToRecord()
        {
            _recordToBuild = string.Empty;
        }

        private void AddToRecord(string field, short fieldLength)
        {
            // A positive width pads here. The tRecBuffer getter passes -1 and pads beforehand, so
            // it always uses the raw append below.
            if (fieldLength > 0)
            {
                _recordToBuild += field.PadRight(fieldLength);
            }
            else
            {
                _recordToBuild += field;
            }
        }

        private void PrepGetField(string entireRecord)
        {
            _recordToSplit = entireRecord;
            // Starts at 1 rather than 0 because GetField subtracts 1 before calling Substring.
            _nextStartField = 1;
        }

        private string GetField(short fieldLength)
        {
            string result = string.Empty;

            try
            {
                // Once the cursor is -1, every later call returns empty without touching the
                // input.
                if (_nextStartField > 0)
                {
                    if (fieldLength > 0)
                    {
                        // Throws when fewer than fieldLength characters remain, or when the input
                        // is null. The catch below turns either case into an empty field.
                        result = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
                        _nextStartField += fieldLength;
                        // Reaching exactly the end also stops the cursor. A 313-character input
                        // leaves it at 314 after field 62, which exceeds 313.
                        if (_nextStartField > _recordToSplit.Length)
                        {
                            _nextStartField = -1;
                        }
                    }
                    else
                    {
                        // A width of 0 or less takes everything from the cursor to the end, then
                        // stops the cursor.
                        result = _recordToSplit.Substring(_nextStartField - 1);
                        _nextStartField = -1;
                    }
                }
            }
            catch
            {
                // Stopping the cursor after a failed slice means later fields read as empty, not
                // as misaligned pieces of the text that remains.
                _nextStartField = -1;
                return string.Empty;
            }
            return result;
        }

        private string GetRecord(short smallestLength)
        {
            string result = string.Empty;
            // This method only pads. A build longer than smallestLength is returned without
            // truncation.
            if (_recordToBuild.Length < smallestLength)
            {
                if (smallestLength > 0)
                {
                    // Padding already yields exactly smallestLength characters, so the Substring
                    // keeps all of them. For example, a 300-character build gets 13 trailing
                    // spaces.
                    result = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
                }
                else
                {
                    result = _recordToBuild;
                }
            }
            else
            {
                result = _recordToBuild;
            }
            return result;
        }
        #endregion
        #endregion
    }
    #endregion
}
