/*
 * Holds one fixed-width text record of 43 string fields and converts between the whole record
 * string and one property per field. The first 42 fields fill a fixed part of 1673 characters,
 * each at the width given by tFieldLength, and the last field, VarPortion, takes whatever text
 * follows that part. Reading tRecBuffer pads every fixed value to its width and appends
 * VarPortion. Assigning tRecBuffer moves a cursor through the string and passes each slice through
 * tSetFieldValue into the matching property setter, which truncates to the width and then pads or
 * trims depending on AutoTrimFields. All the index-keyed lookup methods share one numbering from 0
 * to 42, so a field added or moved must change every one of them together.
 */
using System;

namespace QuaveVik.Zalvero.Common.Objects
{
    /// <summary>
    /// With [Serializable] the scratch state used during conversion (_recordToBuild,
    /// _recordToSplit, _nextStartField) is serialized along with the field values, because none of
    /// it is marked as excluded.
    /// </summary>
    [Serializable()]
    public class Breath3NJ : IDisposable, QuaveVik.Zalvero.Common.Objects.IZalveroCommonObject
    {
  
        /// <summary>
        /// Equals the sum of the widths of fields 0 to 41 and also the start offset of VarPortion
        /// (1465 + 208 = 1673), and the tRecBuffer getter uses it as the minimum length of the
        /// record it returns.
        /// </summary>
        private short _fixedRecordLength = 1673;
        /// <summary>
        /// Matches the switch cases 0 to 42 in the lookup methods, and the tRecBuffer loops use it
        /// as their exclusive upper bound.
        /// </summary>
        private int _fieldCount = 43;
        /// <summary>
        /// Every fixed-field backing value starts empty, so a new object with AutoTrimFields off
        /// builds a record of 1673 spaces, because each empty value is padded to its width when the
        /// record is built.
        /// </summary>
        private string _arrestNum = string.Empty;
        private string _commonLength = string.Empty;
        private string _answer1 = string.Empty;
        private string _answer2 = string.Empty;
        private string _serialNumber1 = string.Empty;
        private string _lotNumber1 = string.Empty;
        private string _purgeResult1 = string.Empty;
        private string _sampleDate1 = string.Empty;
        private string _sampleTime1 = string.Empty;
        private string _alcoholResult1 = string.Empty;
        private string _serialNumber2 = string.Empty;
        private string _purgeResult2 = string.Empty;
        private string _lotNumber2 = string.Empty;
        private string _sampleDate2 = string.Empty;
        private string _sampleTime2 = string.Empty;
        private string _alcoholResult2 = string.Empty;
        private string _serialNumber3 = string.Empty;
        private string _lotNumber3 = string.Empty;
        private string _purgeResult3 = string.Empty;
        private string _sampleDate3 = string.Empty;
        private string _sampleTime3 = string.Empty;
        private string _alcoholResult3 = string.Empty;
        private string _serialNumber4 = string.Empty;
        private string _lotNumber4 = string.Empty;
        private string _purgeResult4 = string.Empty;
        private string _sampleDate4 = string.Empty;
        private string _sampleTime4 = string.Empty;
        private string _alcoholResult4 = string.Empty;
        private string _accident = string.Empty;
        private string _pedestrian = string.Empty;
        private string _fatal = string.Empty;
        private string _injury = string.Empty;
        private string _vehicle = string.Empty;
        private string _multipleVehicles = string.Empty;
        private string _observation = string.Empty;
        private string _doctorExam = string.Empty;
        private string _bloodTest = string.Empty;
        private string _drugs = string.Empty;
        private string _summonsRefusal = string.Empty;
        private string _refArrestNum = string.Empty;
        private string _questionRemarks = string.Empty;
        /// <summary>
        /// Last fixed field, 208 characters wide, ending at offset 1672 just before VarPortion.
        /// </summary>
        private string _variable = string.Empty;
        /// <summary>
        /// Unlike the other backing fields, this one has no width limit because its setter neither
        /// truncates nor pads.
        /// </summary>
        private string _varPortion = string.Empty;

        /// <summary>
        /// Only Dispose sets this flag, and no other member checks it, so the object stays usable
        /// after disposal.
        /// </summary>
        private bool _disposed = false;
        /// <summary>
        /// Defaults to false, so property setters pad short values to their full width unless
        /// trimming is switched on.
        /// </summary>
        private bool _autoTrimFields = false;
        /// <summary>
        /// Stays null until PrepGetField stores the record that GetField slices.
        /// </summary>
        private string _recordToSplit = null;
        /// <summary>
        /// One-based read position inside _recordToSplit. It is 0 before any PrepGetField call and
        /// -1 once the record is used up or a read failed, and GetField returns an empty string in
        /// both cases.
        /// </summary>
        private short _nextStartField = 0;
        /// <summary>
        /// Accumulates the record while the tRecBuffer getter is running; PrepAddToRecord empties
        /// it at the start of each build.
        /// </summary>
        private string _recordToBuild = string.Empty;

        #region "Primary Methods"

        /// <summary>
        /// Nothing to do here, because every field already has its initial value from its
        /// declaration.
        /// </summary>
        public Breath3NJ()
        {
        }

        /// <summary>
        /// Marking the object disposed is the only work done, and the finalizer is suppressed
        /// afterwards.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// The disposing argument does not change anything; the first call sets _disposed and later
        /// calls find it already set.
        /// </summary>
        private void Dispose(bool disposing)
        {
            if (!_disposed)
            {
                _disposed = true;
            }
        }

        #endregion

        #region "Properties/Methods used internally in this object only"

        /// <summary>
        /// Changing this flag also rewrites every field value already stored, so values set earlier
        /// follow the new trim rule too.
        /// </summary>
        public bool AutoTrimFields
        {
            get
            {
                return _autoTrimFields;
            }
            set
            {
                // The flag has to be stored before the round trip below, because the re-parse
                // passes each value through GetAutoTrimmedField, which reads this flag.
                _autoTrimFields = value;
                // call the tRecBuffer methods to force a trim on any 
                //     currently populated field values
                string recordBuffer = tRecBuffer;
                tRecBuffer = recordBuffer;
            }
        }

        #endregion

        #region "Basic Methods which Every ZALVERO Data Object should have"

        /// <summary>
        /// Count of indexed fields, 43, so valid indexes run from 0 to 42.
        /// </summary>
        public int tFieldCount
        {
            get
            {
                return _fieldCount;
            }
        }

        /// <summary>
        /// Width of the fixed part of the record, which is also the shortest record the tRecBuffer
        /// getter returns.
        /// </summary>
        public short tFixedRecLen
        {
            get
            {
                return _fixedRecordLength;
            }
        }

        /// <summary>
        /// Converts between the field values and one record string. The getter always returns at
        /// least 1673 characters, and the setter can read shorter, longer or null input without
        /// throwing.
        /// </summary>
        public string tRecBuffer
        {
            get
            {
                string entireRecord = String.Empty;
                // Must run before any field is added, otherwise the text from the previous build
                // would end up in front of this record.
                PrepAddToRecord();
                for (short i = 0; i < this.tFieldCount; i++)
                {
                    // The last field is picked out by its name, not by its index, so renaming it
                    // in tFieldName would make it be padded like a fixed field.
                    if (tFieldName(i) != "VarPortion")
                    {
                        // The value is padded here and AddToRecord is given length 0 so it does
                        // not pad again. Stored values are never longer than their width, so the
                        // padded fixed part comes to exactly 1673 characters.
                        AddToRecord(tGetFieldValue(i).PadRight(tFieldLength(i)), 0);
                    }
                    else if (tFieldName(i) == "VarPortion")
                    {
                        // VarPortion is appended exactly as stored, which can make the record
                        // longer than 1673 characters.
                        AddToRecord(tGetFieldValue(i), 0);
                    }
                }
                // Pads only when the built text is shorter than 1673 characters. Text that is
                // longer, because VarPortion is not empty, comes back whole.
                return GetRecord(tFixedRecLen);
            }
            set
            {
                PrepGetField(value);  // Set our object to begin cutting up the fields from the beginning of the entire record
                // Each pass takes the next slice in index order, so the record layout comes from
                // the order of the indexes and not from tFieldStartPosition.
                for (short i = 0; i < this.tFieldCount; i++)
                {
                    if (tFieldName(i) != "VarPortion")
                    {
                        // When the record ends before this field is complete, GetField returns
                        // empty, and so does every field after it. For a 30-character record,
                        // ArrestNum and CommonLength are read (offsets 0–22), but Answer1 needs
                        // offsets 23–42, so Answer1 and every later field are set to empty and
                        // then padded or trimmed by their setters.
                        tSetFieldValue(i, GetField(tFieldLength(i)));
                    }
                    else if (tFieldName(i) == "VarPortion")
                    {
                        // A length of -1 asks GetField for the rest of the string. For a record of
                        // exactly 1673 characters the cursor is already -1 after Variable, so
                        // VarPortion becomes empty.
                        tSetFieldValue(i, GetField(-1));
                    }
                }
            }
        }
        #endregion

        #region "Properties for each Field used by this object"

        /// <summary>
        /// Record index 0, offsets 0–19. Every fixed-field property follows this pattern: a value
        /// longer than the width is cut to the width and stored without trimming or padding, and a
        /// shorter value goes through GetAutoTrimmedField.
        /// </summary>
        public string ArrestNum
        {
            get
            {
                return _arrestNum;
            }
            set
            {
                // A null value throws here when Length is read. Values coming from GetField are
                // never null, so only direct callers can cause this.
                if (value.Length > 20)
                {
                    _arrestNum = value.Substring(0, 20);
                }
                else
                {
                    // A value of 20 characters or fewer is trimmed when AutoTrimFields is on,
                    // otherwise it is padded to exactly 20.
                    _arrestNum = GetAutoTrimmedField(value, 20);
                }
            }
        }

        /// <summary>
        /// Index 1, offsets 20–22. A value such as "12345" is stored as "123".
        /// </summary>
        public string CommonLength
        {
            get
            {
                return _commonLength;
            }
            set
            {
                if (value.Length > 3)
                {
                    _commonLength = value.Substring(0, 3);
                }
                else
                {
                    _commonLength = GetAutoTrimmedField(value, 3);
                }
            }
        }

        /// <summary>
        /// Index 2, offsets 23–42, 20 characters wide.
        /// </summary>
        public string Answer1
        {
            get
            {
                return _answer1;
            }
            set
            {
                if (value.Length > 20)
                {
                    _answer1 = value.Substring(0, 20);
                }
                else
                {
                    _answer1 = GetAutoTrimmedField(value, 20);
                }
            }
        }

        /// <summary>
        /// Index 3, offsets 43–62.
        /// </summary>
        public string Answer2
        {
            get
            {
                return _answer2;
            }
            set
            {
                if (value.Length > 20)
                {
                    _answer2 = value.Substring(0, 20);
                }
                else
                {
                    _answer2 = GetAutoTrimmedField(value, 20);
                }
            }
        }

        /// <summary>
        /// Index 4, offsets 63–82; it begins the first of four groups of serial, lot, purge, date,
        /// time and alcohol fields.
        /// </summary>
        public string SerialNumber1
        {
            get
            {
                return _serialNumber1;
            }
            set
            {
                if (value.Length > 20)
                {
                    _serialNumber1 = value.Substring(0, 20);
                }
                else
                {
                    _serialNumber1 = GetAutoTrimmedField(value, 20);
                }
            }
        }

        /// <summary>
        /// Index 5, offsets 83–97, 15 characters wide.
        /// </summary>
        public string LotNumber1
        {
            get
            {
                return _lotNumber1;
            }
            set
            {
                if (value.Length > 15)
                {
                    _lotNumber1 = value.Substring(0, 15);
                }
                else
                {
                    _lotNumber1 = GetAutoTrimmedField(value, 15);
                }
            }
        }

        /// <summary>
        /// Index 6, offsets 98–100.
        /// </summary>
        public string PurgeResult1
        {
            get
            {
                return _purgeResult1;
            }
            set
            {
                if (value.Length > 3)
                {
                    _purgeResult1 = value.Substring(0, 3);
                }
                else
                {
                    _purgeResult1 = GetAutoTrimmedField(value, 3);
                }
            }
        }

        /// <summary>
        /// Index 7, offsets 101–108; the value is kept as text, and nothing here checks its format.
        /// </summary>
        public string SampleDate1
        {
            get
            {
                return _sampleDate1;
            }
            set
            {
                if (value.Length > 8)
                {
                    _sampleDate1 = value.Substring(0, 8);
                }
                else
                {
                    _sampleDate1 = GetAutoTrimmedField(value, 8);
                }
            }
        }

        /// <summary>
        /// Index 8, offsets 109–112.
        /// </summary>
        public string SampleTime1
        {
            get
            {
                return _sampleTime1;
            }
            set
            {
                if (value.Length > 4)
                {
                    _sampleTime1 = value.Substring(0, 4);
                }
                else
                {
                    _sampleTime1 = GetAutoTrimmedField(value, 4);
                }
            }
        }

        /// <summary>
        /// Index 9, offsets 113–115, and the end of the first group.
        /// </summary>
        public string AlcoholResult1
        {
            get
            {
                return _alcoholResult1;
            }
            set
            {
                if (value.Length > 3)
                {
                    _alcoholResult1 = value.Substring(0, 3);
                }
                else
                {
                    _alcoholResult1 = GetAutoTrimmedField(value, 3);
                }
            }
        }

        /// <summary>
        /// Index 10, offsets 116–135.
        /// </summary>
        public string SerialNumber2
        {
            get
            {
                return _serialNumber2;
            }
            set
            {
                if (value.Length > 20)
                {
                    _serialNumber2 = value.Substring(0, 20);
                }
                else
                {
                    _serialNumber2 = GetAutoTrimmedField(value, 20);
                }
            }
        }

        /// <summary>
        /// Index 11, offsets 136–138. In this group the purge field comes before the lot field in
        /// the record.
        /// </summary>
        public string PurgeResult2
        {
            get
            {
                return _purgeResult2;
            }
            set
            {
                if (value.Length > 3)
                {
                    _purgeResult2 = value.Substring(0, 3);
                }
                else
                {
                    _purgeResult2 = GetAutoTrimmedField(value, 3);
                }
            }
        }

        /// <summary>
        /// Index 12, offsets 139–153.
        /// </summary>
        public string LotNumber2
        {
            get
            {
                return _lotNumber2;
            }
            set
            {
                if (value.Length > 15)
                {
                    _lotNumber2 = value.Substring(0, 15);
                }
                else
                {
                    _lotNumber2 = GetAutoTrimmedField(value, 15);
                }
            }
        }

        /// <summary>
        /// Index 13, offsets 154–161.
        /// </summary>
        public string SampleDate2
        {
            get
            {
                return _sampleDate2;
            }
            set
            {
                if (value.Length > 8)
                {
                    _sampleDate2 = value.Substring(0, 8);
                }
                else
                {
                    _sampleDate2 = GetAutoTrimmedField(value, 8);
                }
            }
        }

        /// <summary>
        /// Index 14, offsets 162–165.
        /// </summary>
        public string SampleTime2
        {
            get
            {
                return _sampleTime2;
            }
            set
            {
                if (value.Length > 4)
                {
                    _sampleTime2 = value.Substring(0, 4);
                }
                else
                {
                    _sampleTime2 = GetAutoTrimmedField(value, 4);
                }
            }
        }

        /// <summary>
        /// Index 15, offsets 166–168.
        /// </summary>
        public string AlcoholResult2
        {
            get
            {
                return _alcoholResult2;
            }
            set
            {
                if (value.Length > 3)
                {
                    _alcoholResult2 = value.Substring(0, 3);
                }
                else
                {
                    _alcoholResult2 = GetAutoTrimmedField(value, 3);
                }
            }
        }

        /// <summary>
        /// Index 16, offsets 169–188; the third group returns to lot-before-purge order.
        /// </summary>
        public string SerialNumber3
        {
            get
            {
                return _serialNumber3;
            }
            set
            {
                if (value.Length > 20)
                {
                    _serialNumber3 = value.Substring(0, 20);
                }
                else
                {
                    _serialNumber3 = GetAutoTrimmedField(value, 20);
                }
            }
        }

        /// <summary>
        /// Index 17, offsets 189–203.
        /// </summary>
        public string LotNumber3
        {
            get
            {
                return _lotNumber3;
            }
            set
            {
                if (value.Length > 15)
                {
                    _lotNumber3 = value.Substring(0, 15);
                }
                else
                {
                    _lotNumber3 = GetAutoTrimmedField(value, 15);
                }
            }
        }

        /// <summary>
        /// Index 18, offsets 204–206.
        /// </summary>
        public string PurgeResult3
        {
            get
            {
                return _purgeResult3;
            }
            set
            {
                if (value.Length > 3)
                {
                    _purgeResult3 = value.Substring(0, 3);
                }
                else
                {
                    _purgeResult3 = GetAutoTrimmedField(value, 3);
                }
            }
        }

        /// <summary>
        /// Index 19, offsets 207–214.
        /// </summary>
        public string SampleDate3
        {
            get
            {
                return _sampleDate3;
            }
            set
            {
                if (value.Length > 8)
                {
                    _sampleDate3 = value.Substring(0, 8);
                }
                else
                {
                    _sampleDate3 = GetAutoTrimmedField(value, 8);
                }
            }
        }

        /// <summary>
        /// Index 20, offsets 215–218.
        /// </summary>
        public string SampleTime3
        {
            get
            {
                return _sampleTime3;
            }
            set
            {
                if (value.Length > 4)
                {
                    _sampleTime3 = value.Substring(0, 4);
                }
                else
                {
                    _sampleTime3 = GetAutoTrimmedField(value, 4);
                }
            }
        }

        /// <summary>
        /// Index 21, offsets 219–221.
        /// </summary>
        public string AlcoholResult3
        {
            get
            {
                return _alcoholResult3;
            }
            set
            {
                if (value.Length > 3)
                {
                    _alcoholResult3 = value.Substring(0, 3);
                }
                else
                {
                    _alcoholResult3 = GetAutoTrimmedField(value, 3);
                }
            }
        }

        /// <summary>
        /// Index 22, offsets 222–241.
        /// </summary>
        public string SerialNumber4
        {
            get
            {
                return _serialNumber4;
            }
            set
            {
                if (value.Length > 20)
                {
                    _serialNumber4 = value.Substring(0, 20);
                }
                else
                {
                    _serialNumber4 = GetAutoTrimmedField(value, 20);
                }
            }
        }

        /// <summary>
        /// Index 23, offsets 242–256.
        /// </summary>
        public string LotNumber4
        {
            get
            {
                return _lotNumber4;
            }
            set
            {
                if (value.Length > 15)
                {
                    _lotNumber4 = value.Substring(0, 15);
                }
                else
                {
                    _lotNumber4 = GetAutoTrimmedField(value, 15);
                }
            }
        }

        /// <summary>
        /// Index 24, offsets 257–259.
        /// </summary>
        public string PurgeResult4
        {
            get
            {
                return _purgeResult4;
            }
            set
            {
                if (value.Length > 3)
                {
                    _purgeResult4 = value.Substring(0, 3);
                }
                else
                {
                    _purgeResult4 = GetAutoTrimmedField(value, 3);
                }
            }
        }

        /// <summary>
        /// Index 25, offsets 260–267.
        /// </summary>
        public string SampleDate4
        {
            get
            {
                return _sampleDate4;
            }
            set
            {
                if (value.Length > 8)
                {
                    _sampleDate4 = value.Substring(0, 8);
                }
                else
                {
                    _sampleDate4 = GetAutoTrimmedField(value, 8);
                }
            }
        }

        /// <summary>
        /// Index 26, offsets 268–271.
        /// </summary>
        public string SampleTime4
        {
            get
            {
                return _sampleTime4;
            }
            set
            {
                if (value.Length > 4)
                {
                    _sampleTime4 = value.Substring(0, 4);
                }
                else
                {
                    _sampleTime4 = GetAutoTrimmedField(value, 4);
                }
            }
        }

        /// <summary>
        /// Index 27, offsets 272–274, and the end of the fourth group.
        /// </summary>
        public string AlcoholResult4
        {
            get
            {
                return _alcoholResult4;
            }
            set
            {
                if (value.Length > 3)
                {
                    _alcoholResult4 = value.Substring(0, 3);
                }
                else
                {
                    _alcoholResult4 = GetAutoTrimmedField(value, 3);
                }
            }
        }

        /// <summary>
        /// Index 28, offset 275; it is the first of ten one-character fields at offsets 275–284. A
        /// value like "YES" is stored as "Y", and with trimming on a single space is stored as an
        /// empty string.
        /// </summary>
        public string Accident
        {
            get
            {
                return _accident;
            }
            set
            {
                if (value.Length > 1)
                {
                    _accident = value.Substring(0, 1);
                }
                else
                {
                    _accident = GetAutoTrimmedField(value, 1);
                }
            }
        }

        /// <summary>
        /// Index 29, offset 276.
        /// </summary>
        public string Pedestrian
        {
            get
            {
                return _pedestrian;
            }
            set
            {
                if (value.Length > 1)
                {
                    _pedestrian = value.Substring(0, 1);
                }
                else
                {
                    _pedestrian = GetAutoTrimmedField(value, 1);
                }
            }
        }

        /// <summary>
        /// Index 30, offset 277.
        /// </summary>
        public string Fatal
        {
            get
            {
                return _fatal;
            }
            set
            {
                if (value.Length > 1)
                {
                    _fatal = value.Substring(0, 1);
                }
                else
                {
                    _fatal = GetAutoTrimmedField(value, 1);
                }
            }
        }

        /// <summary>
        /// Index 31, offset 278.
        /// </summary>
        public string Injury
        {
            get
            {
                return _injury;
            }
            set
            {
                if (value.Length > 1)
                {
                    _injury = value.Substring(0, 1);
                }
                else
                {
                    _injury = GetAutoTrimmedField(value, 1);
                }
            }
        }

        /// <summary>
        /// Index 32, offset 279.
        /// </summary>
        public string Vehicle
        {
            get
            {
                return _vehicle;
            }
            set
            {
                if (value.Length > 1)
                {
                    _vehicle = value.Substring(0, 1);
                }
                else
                {
                    _vehicle = GetAutoTrimmedField(value, 1);
                }
            }
        }

        /// <summary>
        /// Index 33, offset 280.
        /// </summary>
        public string MultipleVehicles
        {
            get
            {
                return _multipleVehicles;
            }
            set
            {
                if (value.Length > 1)
                {
                    _multipleVehicles = value.Substring(0, 1);
                }
                else
                {
                    _multipleVehicles = GetAutoTrimmedField(value, 1);
                }
            }
        }

        /// <summary>
        /// Index 34, offset 281.
        /// </summary>
        public string Observation
        {
            get
            {
                return _observation;
            }
            set
            {
                if (value.Length > 1)
                {
                    _observation = value.Substring(0, 1);
                }
                else
                {
                    _observation = GetAutoTrimmedField(value, 1);
                }
            }
        }

        /// <summary>
        /// Index 35, offset 282.
        /// </summary>
        public string DoctorExam
        {
            get
            {
                return _doctorExam;
            }
            set
            {
                if (value.Length > 1)
                {
                    _doctorExam = value.Substring(0, 1);
                }
                else
                {
                    _doctorExam = GetAutoTrimmedField(value, 1);
                }
            }
        }

        /// <summary>
        /// Index 36, offset 283.
        /// </summary>
        public string BloodTest
        {
            get
            {
                return _bloodTest;
            }
            set
            {
                if (value.Length > 1)
                {
                    _bloodTest = value.Substring(0, 1);
                }
                else
                {
                    _bloodTest = GetAutoTrimmedField(value, 1);
                }
            }
        }

        /// <summary>
        /// Index 37, offset 284, the last one-character field.
        /// </summary>
        public string Drugs
        {
            get
            {
                return _drugs;
            }
            set
            {
                if (value.Length > 1)
                {
                    _drugs = value.Substring(0, 1);
                }
                else
                {
                    _drugs = GetAutoTrimmedField(value, 1);
                }
            }
        }

        /// <summary>
        /// Index 38, offsets 285–304.
        /// </summary>
        public string SummonsRefusal
        {
            get
            {
                return _summonsRefusal;
            }
            set
            {
                if (value.Length > 20)
                {
                    _summonsRefusal = value.Substring(0, 20);
                }
                else
                {
                    _summonsRefusal = GetAutoTrimmedField(value, 20);
                }
            }
        }

        /// <summary>
        /// Index 39, offsets 305–324.
        /// </summary>
        public string RefArrestNum
        {
            get
            {
                return _refArrestNum;
            }
            set
            {
                if (value.Length > 20)
                {
                    _refArrestNum = value.Substring(0, 20);
                }
                else
                {
                    _refArrestNum = GetAutoTrimmedField(value, 20);
                }
            }
        }

        /// <summary>
        /// Index 40, offsets 325–1464; at 1140 characters it is the widest fixed field.
        /// </summary>
        public string QuestionRemarks
        {
            get
            {
                return _questionRemarks;
            }
            set
            {
                if (value.Length > 1140)
                {
                    _questionRemarks = value.Substring(0, 1140);
                }
                else
                {
                    _questionRemarks = GetAutoTrimmedField(value, 1140);
                }
            }
        }

        /// <summary>
        /// Index 41, offsets 1465–1672.
        /// </summary>
        public string Variable
        {
            get
            {
                return _variable;
            }
            set
            {
                if (value.Length > 208)
                {
                    _variable = value.Substring(0, 208);
                }
                else
                {
                    _variable = GetAutoTrimmedField(value, 208);
                }
            }
        }

        /// <summary>
        /// Index 42. It is stored exactly as given, with no cut, pad or trim, so AutoTrimFields has
        /// no effect on it. A null value is accepted and is added to the record as empty text.
        /// </summary>
        public string VarPortion
        {
            get
            {
                return _varPortion;
            }
            set
            {
                _varPortion = value;
            }
        }

        #endregion

        #region "Methods to get Field metadata and also do our generic GET/SET methods"

        /// <summary>
        /// Maps an index to its property name. tRecBuffer relies on index 42 returning "VarPortion"
        /// to treat that field as the open-ended remainder.
        /// </summary>
        public string tFieldName(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0: return "ArrestNum";
                case 1: return "CommonLength";
                case 2: return "Answer1";
                case 3: return "Answer2";
                case 4: return "SerialNumber1";
                case 5: return "LotNumber1";
                case 6: return "PurgeResult1";
                case 7: return "SampleDate1";
                case 8: return "SampleTime1";
                case 9: return "AlcoholResult1";
                case 10: return "SerialNumber2";
                case 11: return "PurgeResult2";
                // Index 11 is the purge field and 12 the lot field here, the reverse of indexes
                // 5/6, 17/18 and 23/24, and every lookup method follows the same order.
                case 12: return "LotNumber2";
                case 13: return "SampleDate2";
                case 14: return "SampleTime2";
                case 15: return "AlcoholResult2";
                case 16: return "SerialNumber3";
                case 17: return "LotNumber3";
                case 18: return "PurgeResult3";
                case 19: return "SampleDate3";
                case 20: return "SampleTime3";
                case 21: return "AlcoholResult3";
                case 22: return "SerialNumber4";
                case 23: return "LotNumber4";
                case 24: return "PurgeResult4";
                case 25: return "SampleDate4";
                case 26: return "SampleTime4";
                case 27: return "AlcoholResult4";
                case 28: return "Accident";
                case 29: return "Pedestrian";
                case 30: return "Fatal";
                case 31: return "Injury";
                case 32: return "Vehicle";
                case 33: return "MultipleVehicles";
                case 34: return "Observation";
                case 35: return "DoctorExam";
                case 36: return "BloodTest";
                case 37: return "Drugs";
                case 38: return "SummonsRefusal";
                case 39: return "RefArrestNum";
                case 40: return "QuestionRemarks";
                case 41: return "Variable";
                case 42: return "VarPortion";
                // Any index outside 0–42 gets an empty name.
                default: return string.Empty;
            }
        }

        /// <summary>
        /// Reverse of tFieldName. The match is exact and case-sensitive, so "arrestnum" returns -1
        /// just like any unknown name.
        /// </summary>
        public short tFieldByName(string fieldName)
        {
            switch (fieldName)
            {
                case "ArrestNum": return 0;
                case "CommonLength": return 1;
                case "Answer1": return 2;
                case "Answer2": return 3;
                case "SerialNumber1": return 4;
                case "LotNumber1": return 5;
                case "PurgeResult1": return 6;
                case "SampleDate1": return 7;
                case "SampleTime1": return 8;
                case "AlcoholResult1": return 9;
                case "SerialNumber2": return 10;
                case "PurgeResult2": return 11;
                case "LotNumber2": return 12;
                case "SampleDate2": return 13;
                case "SampleTime2": return 14;
                case "AlcoholResult2": return 15;
                case "SerialNumber3": return 16;
                case "LotNumber3": return 17;
                case "PurgeResult3": return 18;
                case "SampleDate3": return 19;
                case "SampleTime3": return 20;
                case "AlcoholResult3": return 21;
                case "SerialNumber4": return 22;
                case "LotNumber4": return 23;
                case "PurgeResult4": return 24;
                case "SampleDate4": return 25;
                case "SampleTime4": return 26;
                case "AlcoholResult4": return 27;
                case "Accident": return 28;
                case "Pedestrian": return 29;
                case "Fatal": return 30;
                case "Injury": return 31;
                case "Vehicle": return 32;
                case "MultipleVehicles": return 33;
                case "Observation": return 34;
                case "DoctorExam": return 35;
                case "BloodTest": return 36;
                case "Drugs": return 37;
                case "SummonsRefusal": return 38;
                case "RefArrestNum": return 39;
                case "QuestionRemarks": return 40;
                case "Variable": return 41;
                case "VarPortion": return 42;
                default: return -1;
            }
        }

        /// <summary>
        /// Zero-based offset of each field in the record. Each value equals the previous offset
        /// plus the previous width from tFieldLength, for example 325 + 1140 = 1465 for index 41.
        /// tRecBuffer walks the record by widths, so this table and tFieldLength must agree.
        /// </summary>
        public short tFieldStartPosition(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0: return 0;
                case 1: return 20;
                case 2: return 23;
                case 3: return 43;
                case 4: return 63;
                case 5: return 83;
                case 6: return 98;
                case 7: return 101;
                case 8: return 109;
                case 9: return 113;
                case 10: return 116;
                case 11: return 136;
                case 12: return 139;
                case 13: return 154;
                case 14: return 162;
                case 15: return 166;
                case 16: return 169;
                case 17: return 189;
                case 18: return 204;
                case 19: return 207;
                case 20: return 215;
                case 21: return 219;
                case 22: return 222;
                case 23: return 242;
                case 24: return 257;
                case 25: return 260;
                case 26: return 268;
                case 27: return 272;
                case 28: return 275;
                case 29: return 276;
                case 30: return 277;
                case 31: return 278;
                case 32: return 279;
                case 33: return 280;
                case 34: return 281;
                case 35: return 282;
                case 36: return 283;
                case 37: return 284;
                case 38: return 285;
                case 39: return 305;
                case 40: return 325;
                case 41: return 1465;
                // VarPortion starts right after the fixed part, at the same value as tFixedRecLen.
                case 42: return 1673;
                // An unknown index returns 0, the same as index 0.
                default: return 0;
            }
        }

        /// <summary>
        /// Width in characters of each field. Property setters repeat these numbers as their
        /// limits, so changing a width means changing the matching setter as well.
        /// </summary>
        public short tFieldLength(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0: return 20;
                case 1: return 3;
                case 2: return 20;
                case 3: return 20;
                case 4: return 20;
                case 5: return 15;
                case 6: return 3;
                case 7: return 8;
                case 8: return 4;
                case 9: return 3;
                case 10: return 20;
                case 11: return 3;
                case 12: return 15;
                case 13: return 8;
                case 14: return 4;
                case 15: return 3;
                case 16: return 20;
                case 17: return 15;
                case 18: return 3;
                case 19: return 8;
                case 20: return 4;
                case 21: return 3;
                case 22: return 20;
                case 23: return 15;
                case 24: return 3;
                case 25: return 8;
                case 26: return 4;
                case 27: return 3;
                case 28: return 1;
                case 29: return 1;
                case 30: return 1;
                case 31: return 1;
                case 32: return 1;
                case 33: return 1;
                case 34: return 1;
                case 35: return 1;
                case 36: return 1;
                case 37: return 1;
                case 38: return 20;
                case 39: return 20;
                case 40: return 1140;
                case 41: return 208;
                // This width is not applied to VarPortion; tRecBuffer reads the whole remainder
                // and the VarPortion setter does not cut it.
                case 42: return 14711;
                // An unknown index gets width 0.
                default: return 0;
            }
        }

        /// <summary>
        /// Returns values as they are stored: padded to full width when AutoTrimFields is off,
        /// trimmed when it is on. Any index outside 0–42 gives an empty string.
        /// </summary>
        public string tGetFieldValue(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0: return this.ArrestNum;
                case 1: return this.CommonLength;
                case 2: return this.Answer1;
                case 3: return this.Answer2;
                case 4: return this.SerialNumber1;
                case 5: return this.LotNumber1;
                case 6: return this.PurgeResult1;
                case 7: return this.SampleDate1;
                case 8: return this.SampleTime1;
                case 9: return this.AlcoholResult1;
                case 10: return this.SerialNumber2;
                case 11: return this.PurgeResult2;
                case 12: return this.LotNumber2;
                case 13: return this.SampleDate2;
                case 14: return this.SampleTime2;
                case 15: return this.AlcoholResult2;
                case 16: return this.SerialNumber3;
                case 17: return this.LotNumber3;
                case 18: return this.PurgeResult3;
                case 19: return this.SampleDate3;
                case 20: return this.SampleTime3;
                case 21: return this.AlcoholResult3;
                case 22: return this.SerialNumber4;
                case 23: return this.LotNumber4;
                case 24: return this.PurgeResult4;
                case 25: return this.SampleDate4;
                case 26: return this.SampleTime4;
                case 27: return this.AlcoholResult4;
                case 28: return this.Accident;
                case 29: return this.Pedestrian;
                case 30: return this.Fatal;
                case 31: return this.Injury;
                case 32: return this.Vehicle;
                case 33: return this.MultipleVehicles;
                case 34: return this.Observation;
                case 35: return this.DoctorExam;
                case 36: return this.BloodTest;
                case 37: return this.Drugs;
                case 38: return this.SummonsRefusal;
                case 39: return this.RefArrestNum;
                case 40: return this.QuestionRemarks;
                case 41: return this.Variable;
                case 42: return this.VarPortion;
                default: return string.Empty;
            }
        }

        /// <summary>
        /// Goes through the property setters, so the value is truncated, padded or trimmed exactly
        /// as a direct assignment would be. An unknown index is ignored, and null for any fixed
        /// field throws in its setter.
        /// </summary>
        public void tSetFieldValue(short fieldNumber, string fieldValue)
        {
            switch (fieldNumber)
            {
                case 0: this.ArrestNum = fieldValue; break;
                case 1: this.CommonLength = fieldValue; break;
                case 2: this.Answer1 = fieldValue; break;
                case 3: this.Answer2 = fieldValue; break;
                case 4: this.SerialNumber1 = fieldValue; break;
                case 5: this.LotNumber1 = fieldValue; break;
                case 6: this.PurgeResult1 = fieldValue; break;
                case 7: this.SampleDate1 = fieldValue; break;
                case 8: this.SampleTime1 = fieldValue; break;
                case 9: this.AlcoholResult1 = fieldValue; break;
                case 10: this.SerialNumber2 = fieldValue; break;
                case 11: this.PurgeResult2 = fieldValue; break;
                case 12: this.LotNumber2 = fieldValue; break;
                case 13: this.SampleDate2 = fieldValue; break;
                case 14: this.SampleTime2 = fieldValue; break;
                case 15: this.AlcoholResult2 = fieldValue; break;
                case 16: this.SerialNumber3 = fieldValue; break;
                case 17: this.LotNumber3 = fieldValue; break;
                case 18: this.PurgeResult3 = fieldValue; break;
                case 19: this.SampleDate3 = fieldValue; break;
                case 20: this.SampleTime3 = fieldValue; break;
                case 21: this.AlcoholResult3 = fieldValue; break;
                case 22: this.SerialNumber4 = fieldValue; break;
                case 23: this.LotNumber4 = fieldValue; break;
                case 24: this.PurgeResult4 = fieldValue; break;
                case 25: this.SampleDate4 = fieldValue; break;
                case 26: this.SampleTime4 = fieldValue; break;
                case 27: this.AlcoholResult4 = fieldValue; break;
                case 28: this.Accident = fieldValue; break;
                case 29: this.Pedestrian = fieldValue; break;
                case 30: this.Fatal = fieldValue; break;
                case 31: this.Injury = fieldValue; break;
                case 32: this.Vehicle = fieldValue; break;
                case 33: this.MultipleVehicles = fieldValue; break;
                case 34: this.Observation = fieldValue; break;
                case 35: this.DoctorExam = fieldValue; break;
                case 36: this.BloodTest = fieldValue; break;
                case 37: this.Drugs = fieldValue; break;
                case 38: this.SummonsRefusal = fieldValue; break;
                case 39: this.RefArrestNum = fieldValue; break;
                case 40: this.QuestionRemarks = fieldValue; break;
                case 41: this.Variable = fieldValue; break;
                case 42: this.VarPortion = fieldValue; break;
            }
        }

        /// <summary>
        /// Sets every field to empty, so with AutoTrimFields off each fixed field becomes spaces of
        /// its width and the record becomes 1673 spaces; with it on every field is an empty string.
        /// </summary>
        public void tClearRec()
        {
            // The loop runs through index 43, which matches no case in tSetFieldValue and changes
            // nothing.
            for (short i = 0; i <= tFieldCount; i++)
            {
                tSetFieldValue(i, string.Empty);
            }
        }

        /// <summary>
        /// Copies another record's whole buffer into this object. When there is no source, the
        /// source's type name differs, or anything throws, this object is cleared instead.
        /// </summary>
        public void tClone(object sourceRecObj)
        {
            try
            {
                if (sourceRecObj != null)
                {
                    // Only the simple type name is compared, not the namespace or assembly.
                    if (sourceRecObj.GetType().Name == this.GetType().Name)
                    {
                        // Reads the source's tRecBuffer by reflection and parses it here, so the
                        // copied values follow this object's AutoTrimFields setting, not the
                        // source's.
                        this.tRecBuffer = (string)this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
                    }
                    else
                    {
                        // Parsing an empty record leaves every field empty, which has the same
                        // effect as tClearRec.
                        this.tRecBuffer = string.Empty;
                    }
                }
                else
                {
                    // A null source clears this object the same way.
                    this.tRecBuffer = string.Empty;
                }
            }
            catch
            {
                // Any exception from the reflective read or the parse ends with a cleared record
                // rather than a partly copied one.
                this.tRecBuffer = string.Empty;
            }
        }
        #endregion

        #region "Private Methods to handle the passing in/out of a whole record as a string"

        /// <summary>
        /// Only receives values no longer than fieldLength, because the property setters cut longer
        /// values before calling it.
        /// </summary>
        private string GetAutoTrimmedField(string fieldValue, short fieldLength)
        {
            if (_autoTrimFields)
            {
                // Trims both ends, so leading spaces are lost too: " AB " becomes "AB".
                return fieldValue.Trim();
            }
            else
            {
                // Pads to exactly fieldLength, for example "AB" with length 3 becomes "AB ".
                return fieldValue.PadRight(fieldLength);
            }
        }

        /// <summary>
        /// Resets the build buffer; the tRecBuffer getter calls it before adding any field.
        /// </summary>
        private void PrepAddToRecord()
        {
            _recordToBuild = string.Empty;
        }

        /// <summary>
        /// With a positive length the field is padded first. PadRight never shortens, so a longer
        /// field still goes in whole.
        /// </summary>
        private void AddToRecord(string field, short fieldLength)
        {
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
        /// Resets the parse cursor to the start of the given record; GetField returns only empty
        /// strings until this has been called.
        /// </summary>
        private void PrepGetField(string entireRecord)
        {
            _recordToSplit = entireRecord;
            // The cursor is one-based, so GetField subtracts 1 when it calls Substring.
            _nextStartField = 1;
        }

        /// <summary>
        /// Returns the next slice of the record and moves the cursor forward. A positive length
        /// reads exactly that many characters, and zero or a negative length reads everything that
        /// is left.
        /// </summary>
        private string GetField(short fieldLength)
        {
            string returnField = string.Empty;
            try
            {
                // A cursor of 0 or -1 means there is nothing left to read, so the field comes back
                // empty.
                if (_nextStartField > 0)
                {
                    if (fieldLength > 0)
                    {
                        // Substring throws when fewer than fieldLength characters remain or the
                        // record is null. The catch below then sets the cursor to -1 and returns
                        // empty, so a partly present field is dropped completely instead of being
                        // cut short.
                        returnField = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
                        _nextStartField = (short)(_nextStartField + fieldLength);
                        // Reading the last character moves the cursor past the end. For a
                        // 1673-character record, reading Variable leaves the cursor at 1674, so it
                        // becomes -1 and later reads return empty.
                        if (_nextStartField > _recordToSplit.Length)
                        {
                            _nextStartField = -1;
                        }
                    }
                    else
                    {
                        // Takes everything from the cursor to the end and marks the record as used
                        // up.
                        returnField = _recordToSplit.Substring(_nextStartField - 1);
                        _nextStartField = -1;
                    }
                }
            }
            catch { _nextStartField = -1; return string.Empty; }
            // Stays empty when the cursor was already 0 or -1.
            return returnField;
        }

        /// <summary>
        /// Pads the built record to at least smallestLength but never shortens it. A 1600-character
        /// build becomes 1673 characters, and a 1683-character build is returned unchanged.
        /// </summary>
        private string GetRecord(short smallestLength)
        {
            string fullRecord = string.Empty;
            if (_recordToBuild.Length < smallestLength)
            {
                if (smallestLength > 0)
                {
                    // PadRight already gives exactly smallestLength characters here, so the
                    // Substring keeps all of them.
                    fullRecord = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
                }
                else
                {
                    fullRecord = _recordToBuild;
                }
            }
            else
            {
                // A record already as long as the minimum, or longer, is returned unchanged, which
                // keeps any VarPortion text.
                fullRecord = _recordToBuild;
            }
            return fullRecord;
        }
        #endregion

    }
}
