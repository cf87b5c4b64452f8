/*
 * Holds one fixed-width record of 13 text fields and converts between the whole record string and
 * the separate field values. Each field property cuts input that is longer than the field's width
 * to that width. Shorter input goes through GetAutoTrimmedField, so stored values are either
 * padded to full width or trimmed, depending on AutoTrimFields. Reading tRecBuffer joins the
 * fields in index order, each padded to its width. Assigning tRecBuffer splits a string back into
 * fields by the same widths, using the split cursor in _recordToSplit and _nextStartField. The
 * widths, names and value accessors come from the index tables such as tFieldLength and
 * tGetFieldValue.
 */
using System;
using QuaveVik.Zalvero.Common.Enumerations;

namespace QuaveVik.Zalvero.Common.Objects
{
    [Serializable]
    public partial class PopHist : IDisposable, IZalveroCommonObject
    {
        #region Privates

        private bool _disposed;
        /// <summary>
        /// When true, a value that fits its width is stored trimmed; when false, the default, it is
        /// stored right-padded with spaces to the field width.
        /// </summary>
        private bool _autoTrimFields;
        /// <summary>
        /// The record being parsed by the tRecBuffer setter; GetField reads consecutive slices of
        /// it starting at _nextStartField.
        /// </summary>
        private string _recordToSplit;
        /// <summary>
        /// 1-based position of the next character GetField reads. PrepGetField sets it to 1, and it
        /// becomes -1 once the record is used up or a slice fails, after which every further field
        /// reads as empty.
        /// </summary>
        private short _nextStartField;
        /// <summary>
        /// Accumulator that the tRecBuffer getter fills through AddToRecord after PrepAddToRecord
        /// resets it.
        /// </summary>
        private string _recordToBuild;
        /// <summary>
        /// Total record width, equal to the sum of the 13 field widths (8+20+3+3+4+4+1+1+1+1+1+4+49
        /// = 100), so a built record comes out at exactly this size.
        /// </summary>
        short _fixedRecordLength = 100;
        /// <summary>
        /// Loops run over indexes 0 to 12, which match the cases in tFieldName, tFieldLength,
        /// tGetFieldValue and tSetFieldValue.
        /// </summary>
        int _fieldCount = 13;
        /// <summary>
        /// Backing values start empty and are only padded once a setter writes them, even when
        /// AutoTrimFields is off.
        /// </summary>
        string _forDate = String.Empty;
        string _jailNum = String.Empty;
        string _troop = String.Empty;
        string _barracks = String.Empty;
        string _arriveTime = String.Empty;
        string _releaseTime = String.Empty;
        string _sex = String.Empty;
        string _adultYN = String.Empty;
        string _race = String.Empty;
        string _ethnicity = String.Empty;
        string _sentencedYN = String.Empty;
        string _age = String.Empty;
        string _filler = String.Empty;

        #endregion Privates

        #region Publics

        public bool AutoTrimFields
        {
            get
            {
                return _autoTrimFields;
            }
            set
            {
                _autoTrimFields = value;
                // Rebuilds the record from the current fields and parses it straight back, so
                // every stored value is normalised under the new mode. For example, switching
                // trimming on turns a padded Troop "AB " into "AB". The flag has to be assigned
                // before this line, or the reparse would still use the old mode.
                tRecBuffer = tRecBuffer;
            }
        }
        public int tFieldCount
        {
            get
            {
                return _fieldCount;
            }
        }
        public short tFixedRecLen
        {
            get
            {
                return _fixedRecordLength;
            }
        }
        public string tRecBuffer
        {
            get
            {
                PrepAddToRecord();

                // Each value is padded to its width here because AddToRecord is called with -1 and
                // appends text unchanged. The setters keep values no wider than their field, so
                // each field adds exactly its width and lands at its tFieldStartPosition.
                for (short i = 0; i <= tFieldCount - 1; i++)
                {
                    // tFieldName returns "VarPortion" for none of the indexes 0 to 12, so each
                    // field takes this padded branch.
                    if (tFieldName(i) != "VarPortion")
                    {
                        AddToRecord((tGetFieldValue(i)).PadRight(tFieldLength(i)), -1);
                    }
                    else if (tFieldName(i) == "VarPortion")
                    {
                        AddToRecord(tGetFieldValue(i), -1);
                    }
                }
                // The joined fields already total 100 characters, so GetRecord returns them as
                // they are; it would only pad a shorter result.
                return GetRecord(tFixedRecLen);
            }
            set
            {
                // Resets the parse cursor to the first character. A null value fails inside
                // GetField's try block and yields empty fields.
                PrepGetField(value);
                for (short i = 0; i <= tFieldCount - 1; i++)
                {
                    if (tFieldName(i) != "VarPortion")
                    {
                        // Fields are sliced in order; for example, JailNum takes 1-based
                        // characters 9 to 28 after ForDate has moved the cursor to 9. If the input
                        // is too short for a slice, that field and every later one become empty.
                        // For instance, a 60-character input loses Filler because Substring(51,
                        // 49) runs past the end.
                        tSetFieldValue(i, GetField(tFieldLength(i)));
                    }
                    else if (tFieldName(i) == "VarPortion")
                    {
                        tSetFieldValue(i, GetField( -1));
                    }
                }
            }
        }
        public string ForDate
        {
            get
            {
                return _forDate;
            }
            set
            {
                // Like each field setter, this cuts longer input to the first 8 characters without
                // trimming, even when AutoTrimFields is on. A null value throws at value.Length.
                if (value.Length > 8)
                {
                    _forDate = value.Substring(0, 8);
                }
                else
                {
                    _forDate = GetAutoTrimmedField(value, 8);
                }
            }
        }
        public string JailNum
        {
            get
            {
                return _jailNum;
            }
            set
            {
                if (value.Length > 20)
                {
                    _jailNum = value.Substring(0, 20);
                }
                else
                {
                    _jailNum = GetAutoTrimmedField(value, 20);
                }
            }
        }
        public string Troop
        {
            get
            {
                return _troop;
            }
            set
            {
                // With AutoTrimFields on, "  AB" (4 characters) is cut to "  A" and keeps its
                // leading spaces, while " AB" (3 characters) is trimmed to "AB".
                if (value.Length > 3)
                {
                    _troop = value.Substring(0, 3);
                }
                else
                {
                    _troop = GetAutoTrimmedField(value, 3);
                }
            }
        }
        public string Barracks
        {
            get
            {
                return _barracks;
            }
            set
            {
                if (value.Length > 3)
                {
                    _barracks = value.Substring(0, 3);
                }
                else
                {
                    _barracks = GetAutoTrimmedField(value, 3);
                }
            }
        }
        public string ArriveTime
        {
            get
            {
                return _arriveTime;
            }
            set
            {
                if (value.Length > 4)
                {
                    _arriveTime = value.Substring(0, 4);
                }
                else
                {
                    _arriveTime = GetAutoTrimmedField(value, 4);
                }
            }
        }
        public string ReleaseTime
        {
            get
            {
                return _releaseTime;
            }
            set
            {
                if (value.Length > 4)
                {
                    _releaseTime = value.Substring(0, 4);
                }
                else
                {
                    _releaseTime = GetAutoTrimmedField(value, 4);
                }
            }
        }
        public string Sex
        {
            get
            {
                return _sex;
            }
            set
            {
                if (value.Length > 1)
                {
                    _sex = value.Substring(0, 1);
                }
                else
                {
                    _sex = GetAutoTrimmedField(value, 1);
                }
            }
        }
        public string AdultYN
        {
            get
            {
                return _adultYN;
            }
            set
            {
                if (value.Length > 1)
                {
                    _adultYN = value.Substring(0, 1);
                }
                else
                {
                    _adultYN = GetAutoTrimmedField(value, 1);
                }
            }
        }
        public string Race
        {
            get
            {
                return _race;
            }
            set
            {
                if (value.Length > 1)
                {
                    _race = value.Substring(0, 1);
                }
                else
                {
                    _race = GetAutoTrimmedField(value, 1);
                }
            }
        }
        public string Ethnicity
        {
            get
            {
                return _ethnicity;
            }
            set
            {
                if (value.Length > 1)
                {
                    _ethnicity = value.Substring(0, 1);
                }
                else
                {
                    _ethnicity = GetAutoTrimmedField(value, 1);
                }
            }
        }
        public string SentencedYN
        {
            get
            {
                return _sentencedYN;
            }
            set
            {
                if (value.Length > 1)
                {
                    _sentencedYN = value.Substring(0, 1);
                }
                else
                {
                    _sentencedYN = GetAutoTrimmedField(value, 1);
                }
            }
        }
        public string Age
        {
            get
            {
                return _age;
            }
            set
            {
                if (value.Length > 4)
                {
                    _age = value.Substring(0, 4);
                }
                else
                {
                    _age = GetAutoTrimmedField(value, 4);
                }
            }
        }
        public string Filler
        {
            get
            {
                return _filler;
            }
            set
            {
                // Filler is the last field; its width of 49 brings the record total to 100.
                if (value.Length > 49)
                {
                    _filler = value.Substring(0, 49);
                }
                else
                {
                    _filler = GetAutoTrimmedField(value, 49);
                }
            }
        }

        #endregion Publics
    }
}
