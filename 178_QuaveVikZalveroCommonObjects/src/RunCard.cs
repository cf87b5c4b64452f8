/*
 * Maps one fixed-width text record of 495 characters onto 52 string properties and back. Each
 * property setter fits its value to the field's width: it cuts input that is too long, and it
 * either trims or right-pads shorter input depending on AutoTrimFields. The tRecBuffer getter
 * walks fields 0 to 51 through tFieldName, tGetFieldValue and tFieldLength, pads each value to its
 * width and concatenates them. The tRecBuffer setter walks the same order, cuts consecutive slices
 * off the incoming text with GetField, and pushes each slice through tSetFieldValue. The
 * index-based helpers are parallel switch tables that must keep the same field order, because the
 * record layout comes from that order alone, and the build and split passes share private scratch
 * fields that each pass resets when it starts.
 */
using System;

namespace QuaveVik.Zalvero.Common.Objects
{
	/// <summary>
	/// This is the record structure for the Run Card File
	/// </summary>
	[Serializable]
	public class RunCard : IDisposable, IZalveroCommonObject
	{
	    /// <summary>
	    /// Set by the first Dispose call; Dispose(bool) checks it so that repeated calls do nothing
	    /// further.
	    /// </summary>
	    private bool _disposed = false;
	
        /// <summary>
        /// Record width, equal to the sum of the 52 widths in tFieldLength: 18 for fields 0-3, 42
        /// for the twenty-one two-character fields, 320 for the ten tone pairs, 38 for the audit
        /// fields and 77 for Filler. GetRecord pads a shorter build up to this length.
        /// </summary>
        private Int16 _fixedRecordLength = 495;
        /// <summary>
        /// Must match the number of cases in each index switch; every loop over fields runs from 0
        /// to this value minus one.
        /// </summary>
        private int _fieldCount = 52;
        
        /// <summary>
        /// Chooses how setters store values that are no longer than their width: true stores them
        /// trimmed, false stores them right-padded with spaces to the full width. The backing flag
        /// defaults to false.
        /// </summary>
        public bool AutoTrimFields
        {
            get { return _autoTrimFields; }
            set 
            {
                _autoTrimFields = value;
                // Assigning the record to itself rebuilds the 495-character text from the current
                // fields and splits it back through every setter, so existing values switch to the
                // new mode at once. Example: with trimming on, SiteOrDistrict holds "NORTH";
                // turning it off rebuilds the record, and the setter stores "NORTH" followed by
                // five spaces.
                tRecBuffer = tRecBuffer;
            }
        }
        
        /// <summary>
        /// Read-only view of _fieldCount; the loops in tRecBuffer and tClearRec use it as their
        /// upper bound.
        /// </summary>
        public int tFieldCount
        {
            get { return _fieldCount; }
        }

        /// <summary>
        /// Read-only view of _fixedRecordLength, passed to GetRecord as the minimum output length.
        /// </summary>
        public Int16 tFixedRecLen
        {
            get { return _fixedRecordLength; }
        }
        
        /// <summary>
        /// The whole record as text. Reading always builds it fresh from the properties. Writing
        /// replaces every property from the text, so assigning string.Empty or null clears all
        /// fields rather than leaving old values in place.
        /// </summary>
        public string tRecBuffer
        {
            get
            {
                string result = string.Empty;

                // Empties the shared build buffer so that this read does not append to an earlier
                // one.
                PrepAddToRecord();

                // Fields are visited in index order, which is what places each one at the offset
                // listed in tFieldStartPosition.
                for (Int16 nf = 0; nf <= tFieldCount - 1; nf++)
                {
                    if (tFieldName(nf) != "VarPortion")
                    {
                        // Values coming from the setters are never longer than their width, so
                        // PadRight yields exactly tFieldLength characters; passing -1 tells
                        // AddToRecord not to pad a second time. A value trimmed under
                        // AutoTrimFields regains its trailing spaces here, so Jur "A" becomes "A"
                        // plus two spaces.
                        AddToRecord (tGetFieldValue(nf).PadRight(tFieldLength(nf)), -1);
                    }
                    else if (tFieldName(nf) == "VarPortion")
                    {
                        AddToRecord (tGetFieldValue(nf), -1);
                    }
                }

                // Because the padded fields add up to 495 characters, the build normally already
                // has full length and comes back unchanged; GetRecord pads only when the build is
                // shorter.
                return GetRecord(tFixedRecLen);
            }
            set
            {
                // Stores the text and points the one-based read cursor at its first character.
                PrepGetField(value);

                // Each pass consumes the next tFieldLength characters, so fields are read back in
                // the same order and widths the getter writes them.
                for (Int16 nf = 0; nf <= tFieldCount - 1; nf ++)
                {
                    if (tFieldName(nf) != "VarPortion")
                    {
                        // When the text runs out, GetField returns an empty string, and the setter
                        // then stores blanks or empty text depending on AutoTrimFields. Example: a
                        // 19-character input fills fields 0 to 3 (18 characters). The
                        // two-character AlarmNum slice at index 18 then fails, so AlarmNum and
                        // every later field come back empty, and the lone leftover character is
                        // dropped.
                        tSetFieldValue(nf, GetField(tFieldLength(nf)));
                    }
                    else if (tFieldName(nf) == "VarPortion")
                    {
                        tSetFieldValue(nf, GetField(-1));
                    }
                }
            }
        }

        #region Field Properties and Members
        private string _cardType = string.Empty;
        /// <summary>
        /// Field 0: one character at offset 0. Longer input keeps only its first character, and the
        /// cut happens before any trimming, so " A" is stored as a single space even with
        /// AutoTrimFields on.
        /// </summary>
        public string CardType
        {
        	get
        	{
                return _cardType;
			}
        	set 
            {
                // The length test runs before GetAutoTrimmedField, so a null value throws
                // NullReferenceException here instead of clearing the field; the same holds for
                // every setter below.
                if (value.Length > 1)
                {
                    _cardType = value.Substring(0, 1);
                }
                else
                {
                    _cardType = GetAutoTrimmedField(value, 1);
                }
            }
        }
        
        
        private string _siteOrDistrict = string.Empty;
        /// <summary>
        /// Field 1: ten characters at offsets 1-10. Input of eleven or more characters is cut to
        /// its first ten; shorter input goes through GetAutoTrimmedField.
        /// </summary>
        public string SiteOrDistrict
        {
        	get
        	{
                return _siteOrDistrict;
			}
        	set 
            {
                if (value.Length > 10)
                {
                    _siteOrDistrict = value.Substring(0, 10);
                }
                else
                {
                    _siteOrDistrict = GetAutoTrimmedField(value, 10);
                }
            }
        }
        
        
        private string _jur = string.Empty;
        /// <summary>
        /// Field 2: three characters at offsets 11-13.
        /// </summary>
        public string Jur
        {
        	get
        	{
                return _jur;
			}
        	set 
            {
                if (value.Length > 3)
                {
                    _jur = value.Substring(0, 3);
                }
                else
                {
                    _jur = GetAutoTrimmedField(value, 3);
                }
            }
        }
        
        
        private string _reason = string.Empty;
        /// <summary>
        /// Field 3: four characters at offsets 14-17, the last of the leading fields whose widths
        /// differ from one another.
        /// </summary>
        public string Reason
        {
        	get
        	{
                return _reason;
			}
        	set 
            {
                if (value.Length > 4)
                {
                    _reason = value.Substring(0, 4);
                }
                else
                {
                    _reason = GetAutoTrimmedField(value, 4);
                }
            }
        }
        
        
        private string _alarmNum = string.Empty;
        /// <summary>
        /// Field 4, offsets 18-19: the first of twenty-one two-character fields that fill offsets
        /// 18 to 59 back to back (18 + 21 × 2 = 60).
        /// </summary>
        public string AlarmNum
        {
        	get
        	{
                return _alarmNum;
			}
        	set 
            {
                if (value.Length > 2)
                {
                    _alarmNum = value.Substring(0, 2);
                }
                else
                {
                    _alarmNum = GetAutoTrimmedField(value, 2);
                }
            }
        }
        
        
        private string _degradedMode = string.Empty;
        /// <summary>
        /// Field 5, offsets 20-21.
        /// </summary>
        public string DegradedMode
        {
        	get
        	{
                return _degradedMode;
			}
        	set 
            {
                if (value.Length > 2)
                {
                    _degradedMode = value.Substring(0, 2);
                }
                else
                {
                    _degradedMode = GetAutoTrimmedField(value, 2);
                }
            }
        }
        
        
        private string _dayTime = string.Empty;
        /// <summary>
        /// Field 6, offsets 22-23; a value such as "ABC" is stored as "AB" in either trim mode,
        /// because cutting skips GetAutoTrimmedField.
        /// </summary>
        public string DayTime
        {
        	get
        	{
                return _dayTime;
			}
        	set 
            {
                if (value.Length > 2)
                {
                    _dayTime = value.Substring(0, 2);
                }
                else
                {
                    _dayTime = GetAutoTrimmedField(value, 2);
                }
            }
        }
        
        
        private string _aerialNum = string.Empty;
        /// <summary>
        /// Field 7, offsets 24-25.
        /// </summary>
        public string AerialNum
        {
        	get
        	{
                return _aerialNum;
			}
        	set 
            {
                if (value.Length > 2)
                {
                    _aerialNum = value.Substring(0, 2);
                }
                else
                {
                    _aerialNum = GetAutoTrimmedField(value, 2);
                }
            }
        }
        
        
        private string _boatNum = string.Empty;
        /// <summary>
        /// Field 8, offsets 26-27.
        /// </summary>
        public string BoatNum
        {
        	get
        	{
                return _boatNum;
			}
        	set 
            {
                if (value.Length > 2)
                {
                    _boatNum = value.Substring(0, 2);
                }
                else
                {
                    _boatNum = GetAutoTrimmedField(value, 2);
                }
            }
        }
        
        
        private string _brushNum = string.Empty;
        /// <summary>
        /// Field 9, offsets 28-29.
        /// </summary>
        public string BrushNum
        {
        	get
        	{
                return _brushNum;
			}
        	set 
            {
                if (value.Length > 2)
                {
                    _brushNum = value.Substring(0, 2);
                }
                else
                {
                    _brushNum = GetAutoTrimmedField(value, 2);
                }
            }
        }
        
        
        private string _commandNum = string.Empty;
        /// <summary>
        /// Field 10, offsets 30-31.
        /// </summary>
        public string CommandNum
        {
        	get
        	{
                return _commandNum;
			}
        	set 
            {
                if (value.Length > 2)
                {
                    _commandNum = value.Substring(0, 2);
                }
                else
                {
                    _commandNum = GetAutoTrimmedField(value, 2);
                }
            }
        }
        
        
        private string _eMSNum = string.Empty;
        /// <summary>
        /// Field 11, offsets 32-33; with AutoTrimFields off, a one-character value "5" is stored as
        /// "5" followed by a space.
        /// </summary>
        public string EMSNum
        {
        	get
        	{
                return _eMSNum;
			}
        	set 
            {
                if (value.Length > 2)
                {
                    _eMSNum = value.Substring(0, 2);
                }
                else
                {
                    _eMSNum = GetAutoTrimmedField(value, 2);
                }
            }
        }
        
        
        private string _foamNum = string.Empty;
        /// <summary>
        /// Field 12, offsets 34-35.
        /// </summary>
        public string FoamNum
        {
        	get
        	{
                return _foamNum;
			}
        	set 
            {
                if (value.Length > 2)
                {
                    _foamNum = value.Substring(0, 2);
                }
                else
                {
                    _foamNum = GetAutoTrimmedField(value, 2);
                }
            }
        }
        
        
        private string _hazmatNum = string.Empty;
        /// <summary>
        /// Field 13, offsets 36-37.
        /// </summary>
        public string HazmatNum
        {
        	get
        	{
                return _hazmatNum;
			}
        	set 
            {
                if (value.Length > 2)
                {
                    _hazmatNum = value.Substring(0, 2);
                }
                else
                {
                    _hazmatNum = GetAutoTrimmedField(value, 2);
                }
            }
        }
        
        
        private string _heavy_RescueNum = string.Empty;
        /// <summary>
        /// Field 14, offsets 38-39; tFieldName and tFieldByName spell its name with the underscore.
        /// </summary>
        public string Heavy_RescueNum
        {
        	get
        	{
                return _heavy_RescueNum;
			}
        	set 
            {
                if (value.Length > 2)
                {
                    _heavy_RescueNum = value.Substring(0, 2);
                }
                else
                {
                    _heavy_RescueNum = GetAutoTrimmedField(value, 2);
                }
            }
        }
        
        
        private string _hoseNum = string.Empty;
        /// <summary>
        /// Field 15, offsets 40-41.
        /// </summary>
        public string HoseNum
        {
        	get
        	{
                return _hoseNum;
			}
        	set 
            {
                if (value.Length > 2)
                {
                    _hoseNum = value.Substring(0, 2);
                }
                else
                {
                    _hoseNum = GetAutoTrimmedField(value, 2);
                }
            }
        }
        
        
        private string _other1Num = string.Empty;
        /// <summary>
        /// Field 16, offsets 42-43.
        /// </summary>
        public string Other1Num
        {
        	get
        	{
                return _other1Num;
			}
        	set 
            {
                if (value.Length > 2)
                {
                    _other1Num = value.Substring(0, 2);
                }
                else
                {
                    _other1Num = GetAutoTrimmedField(value, 2);
                }
            }
        }
        
        
        private string _other2Num = string.Empty;
        /// <summary>
        /// Field 17, offsets 44-45.
        /// </summary>
        public string Other2Num
        {
        	get
        	{
                return _other2Num;
			}
        	set 
            {
                if (value.Length > 2)
                {
                    _other2Num = value.Substring(0, 2);
                }
                else
                {
                    _other2Num = GetAutoTrimmedField(value, 2);
                }
            }
        }
        
        
        private string _other3Num = string.Empty;
        /// <summary>
        /// Field 18, offsets 46-47.
        /// </summary>
        public string Other3Num
        {
        	get
        	{
                return _other3Num;
			}
        	set 
            {
                if (value.Length > 2)
                {
                    _other3Num = value.Substring(0, 2);
                }
                else
                {
                    _other3Num = GetAutoTrimmedField(value, 2);
                }
            }
        }
        
        
        private string _other4Num = string.Empty;
        /// <summary>
        /// Field 19, offsets 48-49.
        /// </summary>
        public string Other4Num
        {
        	get
        	{
                return _other4Num;
			}
        	set 
            {
                if (value.Length > 2)
                {
                    _other4Num = value.Substring(0, 2);
                }
                else
                {
                    _other4Num = GetAutoTrimmedField(value, 2);
                }
            }
        }
        
        
        private string _pumperNum = string.Empty;
        /// <summary>
        /// Field 20, offsets 50-51.
        /// </summary>
        public string PumperNum
        {
        	get
        	{
                return _pumperNum;
			}
        	set 
            {
                if (value.Length > 2)
                {
                    _pumperNum = value.Substring(0, 2);
                }
                else
                {
                    _pumperNum = GetAutoTrimmedField(value, 2);
                }
            }
        }
        
        
        private string _quintNum = string.Empty;
        /// <summary>
        /// Field 21, offsets 52-53.
        /// </summary>
        public string QuintNum
        {
        	get
        	{
                return _quintNum;
			}
        	set 
            {
                if (value.Length > 2)
                {
                    _quintNum = value.Substring(0, 2);
                }
                else
                {
                    _quintNum = GetAutoTrimmedField(value, 2);
                }
            }
        }
        
        
        private string _staffNum = string.Empty;
        /// <summary>
        /// Field 22, offsets 54-55.
        /// </summary>
        public string StaffNum
        {
        	get
        	{
                return _staffNum;
			}
        	set 
            {
                if (value.Length > 2)
                {
                    _staffNum = value.Substring(0, 2);
                }
                else
                {
                    _staffNum = GetAutoTrimmedField(value, 2);
                }
            }
        }
        
        
        private string _supportNum = string.Empty;
        /// <summary>
        /// Field 23, offsets 56-57; with AutoTrimFields on, a value of two spaces is stored as
        /// empty text.
        /// </summary>
        public string SupportNum
        {
        	get
        	{
                return _supportNum;
			}
        	set 
            {
                if (value.Length > 2)
                {
                    _supportNum = value.Substring(0, 2);
                }
                else
                {
                    _supportNum = GetAutoTrimmedField(value, 2);
                }
            }
        }
        
        
        private string _tankerNum = string.Empty;
        /// <summary>
        /// Field 24, offsets 58-59: the last two-character field, so the next field starts at 60.
        /// </summary>
        public string TankerNum
        {
        	get
        	{
                return _tankerNum;
			}
        	set 
            {
                if (value.Length > 2)
                {
                    _tankerNum = value.Substring(0, 2);
                }
                else
                {
                    _tankerNum = GetAutoTrimmedField(value, 2);
                }
            }
        }
        
        
        private string _tone1 = string.Empty;
        /// <summary>
        /// Field 25: twelve characters at offsets 60-71. Tone and description fields alternate from
        /// here, and each pair takes 32 characters, so ToneN starts at 60 + 32 × (N - 1) and
        /// ToneDescN starts twelve characters later.
        /// </summary>
        public string Tone1
        {
        	get
        	{
                return _tone1;
			}
        	set 
            {
                if (value.Length > 12)
                {
                    _tone1 = value.Substring(0, 12);
                }
                else
                {
                    _tone1 = GetAutoTrimmedField(value, 12);
                }
            }
        }
        
        
        private string _toneDesc1 = string.Empty;
        /// <summary>
        /// Field 26: twenty characters at offsets 72-91.
        /// </summary>
        public string ToneDesc1
        {
        	get
        	{
                return _toneDesc1;
			}
        	set 
            {
                if (value.Length > 20)
                {
                    _toneDesc1 = value.Substring(0, 20);
                }
                else
                {
                    _toneDesc1 = GetAutoTrimmedField(value, 20);
                }
            }
        }
        
        
        private string _tone2 = string.Empty;
        /// <summary>
        /// Field 27, offsets 92-103.
        /// </summary>
        public string Tone2
        {
        	get
        	{
                return _tone2;
			}
        	set 
            {
                if (value.Length > 12)
                {
                    _tone2 = value.Substring(0, 12);
                }
                else
                {
                    _tone2 = GetAutoTrimmedField(value, 12);
                }
            }
        }
        
        
        private string _toneDesc2 = string.Empty;
        /// <summary>
        /// Field 28, offsets 104-123.
        /// </summary>
        public string ToneDesc2
        {
        	get
        	{
                return _toneDesc2;
			}
        	set 
            {
                if (value.Length > 20)
                {
                    _toneDesc2 = value.Substring(0, 20);
                }
                else
                {
                    _toneDesc2 = GetAutoTrimmedField(value, 20);
                }
            }
        }
        
        
        private string _tone3 = string.Empty;
        /// <summary>
        /// Field 29, offsets 124-135.
        /// </summary>
        public string Tone3
        {
        	get
        	{
                return _tone3;
			}
        	set 
            {
                if (value.Length > 12)
                {
                    _tone3 = value.Substring(0, 12);
                }
                else
                {
                    _tone3 = GetAutoTrimmedField(value, 12);
                }
            }
        }
        
        
        private string _toneDesc3 = string.Empty;
        /// <summary>
        /// Field 30, offsets 136-155.
        /// </summary>
        public string ToneDesc3
        {
        	get
        	{
                return _toneDesc3;
			}
        	set 
            {
                if (value.Length > 20)
                {
                    _toneDesc3 = value.Substring(0, 20);
                }
                else
                {
                    _toneDesc3 = GetAutoTrimmedField(value, 20);
                }
            }
        }
        
        
        private string _tone4 = string.Empty;
        /// <summary>
        /// Field 31, offsets 156-167.
        /// </summary>
        public string Tone4
        {
        	get
        	{
                return _tone4;
			}
        	set 
            {
                if (value.Length > 12)
                {
                    _tone4 = value.Substring(0, 12);
                }
                else
                {
                    _tone4 = GetAutoTrimmedField(value, 12);
                }
            }
        }
        
        
        private string _toneDesc4 = string.Empty;
        /// <summary>
        /// Field 32, offsets 168-187.
        /// </summary>
        public string ToneDesc4
        {
        	get
        	{
                return _toneDesc4;
			}
        	set 
            {
                if (value.Length > 20)
                {
                    _toneDesc4 = value.Substring(0, 20);
                }
                else
                {
                    _toneDesc4 = GetAutoTrimmedField(value, 20);
                }
            }
        }
        
        
        private string _tone5 = string.Empty;
        /// <summary>
        /// Field 33, offsets 188-199.
        /// </summary>
        public string Tone5
        {
        	get
        	{
                return _tone5;
			}
        	set 
            {
                if (value.Length > 12)
                {
                    _tone5 = value.Substring(0, 12);
                }
                else
                {
                    _tone5 = GetAutoTrimmedField(value, 12);
                }
            }
        }
        
        
        private string _toneDesc5 = string.Empty;
        /// <summary>
        /// Field 34, offsets 200-219.
        /// </summary>
        public string ToneDesc5
        {
        	get
        	{
                return _toneDesc5;
			}
        	set 
            {
                if (value.Length > 20)
                {
                    _toneDesc5 = value.Substring(0, 20);
                }
                else
                {
                    _toneDesc5 = GetAutoTrimmedField(value, 20);
                }
            }
        }
        
        
        private string _tone6 = string.Empty;
        /// <summary>
        /// Field 35, offsets 220-231.
        /// </summary>
        public string Tone6
        {
        	get
        	{
                return _tone6;
			}
        	set 
            {
                if (value.Length > 12)
                {
                    _tone6 = value.Substring(0, 12);
                }
                else
                {
                    _tone6 = GetAutoTrimmedField(value, 12);
                }
            }
        }
        
        
        private string _toneDesc6 = string.Empty;
        /// <summary>
        /// Field 36, offsets 232-251.
        /// </summary>
        public string ToneDesc6
        {
        	get
        	{
                return _toneDesc6;
			}
        	set 
            {
                if (value.Length > 20)
                {
                    _toneDesc6 = value.Substring(0, 20);
                }
                else
                {
                    _toneDesc6 = GetAutoTrimmedField(value, 20);
                }
            }
        }
        
        
        private string _tone7 = string.Empty;
        /// <summary>
        /// Field 37, offsets 252-263.
        /// </summary>
        public string Tone7
        {
        	get
        	{
                return _tone7;
			}
        	set 
            {
                if (value.Length > 12)
                {
                    _tone7 = value.Substring(0, 12);
                }
                else
                {
                    _tone7 = GetAutoTrimmedField(value, 12);
                }
            }
        }
        
        
        private string _toneDesc7 = string.Empty;
        /// <summary>
        /// Field 38, offsets 264-283.
        /// </summary>
        public string ToneDesc7
        {
        	get
        	{
                return _toneDesc7;
			}
        	set 
            {
                if (value.Length > 20)
                {
                    _toneDesc7 = value.Substring(0, 20);
                }
                else
                {
                    _toneDesc7 = GetAutoTrimmedField(value, 20);
                }
            }
        }
        
        
        private string _tone8 = string.Empty;
        /// <summary>
        /// Field 39, offsets 284-295.
        /// </summary>
        public string Tone8
        {
        	get
        	{
                return _tone8;
			}
        	set 
            {
                if (value.Length > 12)
                {
                    _tone8 = value.Substring(0, 12);
                }
                else
                {
                    _tone8 = GetAutoTrimmedField(value, 12);
                }
            }
        }
        
        
        private string _toneDesc8 = string.Empty;
        /// <summary>
        /// Field 40, offsets 296-315.
        /// </summary>
        public string ToneDesc8
        {
        	get
        	{
                return _toneDesc8;
			}
        	set 
            {
                if (value.Length > 20)
                {
                    _toneDesc8 = value.Substring(0, 20);
                }
                else
                {
                    _toneDesc8 = GetAutoTrimmedField(value, 20);
                }
            }
        }
        
        
        private string _tone9 = string.Empty;
        /// <summary>
        /// Field 41, offsets 316-327.
        /// </summary>
        public string Tone9
        {
        	get
        	{
                return _tone9;
			}
        	set 
            {
                if (value.Length > 12)
                {
                    _tone9 = value.Substring(0, 12);
                }
                else
                {
                    _tone9 = GetAutoTrimmedField(value, 12);
                }
            }
        }
        
        
        private string _toneDesc9 = string.Empty;
        /// <summary>
        /// Field 42, offsets 328-347.
        /// </summary>
        public string ToneDesc9
        {
        	get
        	{
                return _toneDesc9;
			}
        	set 
            {
                if (value.Length > 20)
                {
                    _toneDesc9 = value.Substring(0, 20);
                }
                else
                {
                    _toneDesc9 = GetAutoTrimmedField(value, 20);
                }
            }
        }
        
        
        private string _tone10 = string.Empty;
        /// <summary>
        /// Field 43, offsets 348-359; by the formula above, 60 + 32 × 9 = 348.
        /// </summary>
        public string Tone10
        {
        	get
        	{
                return _tone10;
			}
        	set 
            {
                if (value.Length > 12)
                {
                    _tone10 = value.Substring(0, 12);
                }
                else
                {
                    _tone10 = GetAutoTrimmedField(value, 12);
                }
            }
        }
        
        
        private string _toneDesc10 = string.Empty;
        /// <summary>
        /// Field 44, offsets 360-379, which closes the tone block at offset 380.
        /// </summary>
        public string ToneDesc10
        {
        	get
        	{
                return _toneDesc10;
			}
        	set 
            {
                if (value.Length > 20)
                {
                    _toneDesc10 = value.Substring(0, 20);
                }
                else
                {
                    _toneDesc10 = GetAutoTrimmedField(value, 20);
                }
            }
        }
        
        
        private string _modifiedDate = string.Empty;
        /// <summary>
        /// Field 45: eight characters at offsets 380-387, held as text and neither parsed nor
        /// checked.
        /// </summary>
        public string ModifiedDate
        {
        	get
        	{
                return _modifiedDate;
			}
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
            }
        }
        
        
        private string _modifiedTime = string.Empty;
        /// <summary>
        /// Field 46: four characters at offsets 388-391.
        /// </summary>
        public string ModifiedTime
        {
        	get
        	{
                return _modifiedTime;
			}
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
            }
        }
        
        
        private string _modifiedID = string.Empty;
        /// <summary>
        /// Field 47: seven characters at offsets 392-398.
        /// </summary>
        public string ModifiedID
        {
        	get
        	{
                return _modifiedID;
			}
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
            }
        }
        
        
        private string _createdDate = string.Empty;
        /// <summary>
        /// Field 48: eight characters at offsets 399-406.
        /// </summary>
        public string CreatedDate
        {
        	get
        	{
                return _createdDate;
			}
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
            }
        }
        
        
        private string _createdTime = string.Empty;
        /// <summary>
        /// Field 49: four characters at offsets 407-410.
        /// </summary>
        public string CreatedTime
        {
        	get
        	{
                return _createdTime;
			}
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
            }
        }
        
        
        private string _createdID = string.Empty;
        /// <summary>
        /// Field 50: seven characters at offsets 411-417.
        /// </summary>
        public string CreatedID
        {
        	get
        	{
                return _createdID;
			}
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
            }
        }
        
        
        private string _filler = string.Empty;
        /// <summary>
        /// Field 51: 77 characters at offsets 418-494, ending the 495-character record. When
        /// splitting, any input text beyond offset 494 is ignored, because no later field reads it.
        /// </summary>
        public string Filler
        {
        	get
        	{
                return _filler;
			}
        	set 
            {
                if (value.Length > 77)
                {
                    _filler = value.Substring(0, 77);
                }
                else
                {
                    _filler = GetAutoTrimmedField(value, 77);
                }
            }
        }
        #endregion


		/// <summary>
		/// All fields start as empty strings, not space-padded, until a setter, tClearRec or a
		/// tRecBuffer assignment runs; the record getter still emits full widths because it pads
		/// each value itself.
		/// </summary>
		public RunCard()
		{
		}


		// The public Dispose() method
		public void Dispose()
		{
			// This method can be called repeatedly
			Dispose(true);

			// if Dispose(disposing) executed, no need to execute finalizer
			System.GC.SuppressFinalize(this);
		}


		// The private Dispose method
		// It can be called repeatedly (which is necessary)
		private void Dispose(bool disposing)
		{
			if (!_disposed)  // only dispose once
			{
				// Avoid repeated calls to Dispose by setting internal flag
				_disposed = true;
			}
		}


        #region Helper Methods
        /// <summary>
        /// Table from index to property name for indices 0 to 51; any other index gives
        /// string.Empty. The tRecBuffer loops compare these names, and tFieldByName must hold the
        /// exact inverse.
        /// </summary>
        public string tFieldName(Int16 fieldNumber)
        {
            switch(fieldNumber)
            {
            case 0:
                return "CardType";
            case 1:
                return "SiteOrDistrict";
            case 2:
                return "Jur";
            case 3:
                return "Reason";
            case 4:
                return "AlarmNum";
            case 5:
                return "DegradedMode";
            case 6:
                return "DayTime";
            case 7:
                return "AerialNum";
            case 8:
                return "BoatNum";
            case 9:
                return "BrushNum";
            case 10:
                return "CommandNum";
            case 11:
                return "EMSNum";
            case 12:
                return "FoamNum";
            case 13:
                return "HazmatNum";
            case 14:
                return "Heavy_RescueNum";
            case 15:
                return "HoseNum";
            case 16:
                return "Other1Num";
            case 17:
                return "Other2Num";
            case 18:
                return "Other3Num";
            case 19:
                return "Other4Num";
            case 20:
                return "PumperNum";
            case 21:
                return "QuintNum";
            case 22:
                return "StaffNum";
            case 23:
                return "SupportNum";
            case 24:
                return "TankerNum";
            case 25:
                return "Tone1";
            case 26:
                return "ToneDesc1";
            case 27:
                return "Tone2";
            case 28:
                return "ToneDesc2";
            case 29:
                return "Tone3";
            case 30:
                return "ToneDesc3";
            case 31:
                return "Tone4";
            case 32:
                return "ToneDesc4";
            case 33:
                return "Tone5";
            case 34:
                return "ToneDesc5";
            case 35:
                return "Tone6";
            case 36:
                return "ToneDesc6";
            case 37:
                return "Tone7";
            case 38:
                return "ToneDesc7";
            case 39:
                return "Tone8";
            case 40:
                return "ToneDesc8";
            case 41:
                return "Tone9";
            case 42:
                return "ToneDesc9";
            case 43:
                return "Tone10";
            case 44:
                return "ToneDesc10";
            case 45:
                return "ModifiedDate";
            case 46:
                return "ModifiedTime";
            case 47:
                return "ModifiedID";
            case 48:
                return "CreatedDate";
            case 49:
                return "CreatedTime";
            case 50:
                return "CreatedID";
            case 51:
                return "Filler";
            default:
                return string.Empty;
            }
        }

        /// <summary>
        /// Inverse of tFieldName. Matching is exact and case-sensitive, so "cardtype" gives -1, the
        /// same result as any unknown name. The other index methods treat -1 as out of range.
        /// </summary>
        public Int16 tFieldByName(string fieldName)
        {
            switch(fieldName)
            {
            case "CardType":
                return 0;
            case "SiteOrDistrict":
                return 1;
            case "Jur":
                return 2;
            case "Reason":
                return 3;
            case "AlarmNum":
                return 4;
            case "DegradedMode":
                return 5;
            case "DayTime":
                return 6;
            case "AerialNum":
                return 7;
            case "BoatNum":
                return 8;
            case "BrushNum":
                return 9;
            case "CommandNum":
                return 10;
            case "EMSNum":
                return 11;
            case "FoamNum":
                return 12;
            case "HazmatNum":
                return 13;
            case "Heavy_RescueNum":
                return 14;
            case "HoseNum":
                return 15;
            case "Other1Num":
                return 16;
            case "Other2Num":
                return 17;
            case "Other3Num":
                return 18;
            case "Other4Num":
                return 19;
            case "PumperNum":
                return 20;
            case "QuintNum":
                return 21;
            case "StaffNum":
                return 22;
            case "SupportNum":
                return 23;
            case "TankerNum":
                return 24;
            case "Tone1":
                return 25;
            case "ToneDesc1":
                return 26;
            case "Tone2":
                return 27;
            case "ToneDesc2":
                return 28;
            case "Tone3":
                return 29;
            case "ToneDesc3":
                return 30;
            case "Tone4":
                return 31;
            case "ToneDesc4":
                return 32;
            case "Tone5":
                return 33;
            case "ToneDesc5":
                return 34;
            case "Tone6":
                return 35;
            case "ToneDesc6":
                return 36;
            case "Tone7":
                return 37;
            case "ToneDesc7":
                return 38;
            case "Tone8":
                return 39;
            case "ToneDesc8":
                return 40;
            case "Tone9":
                return 41;
            case "ToneDesc9":
                return 42;
            case "Tone10":
                return 43;
            case "ToneDesc10":
                return 44;
            case "ModifiedDate":
                return 45;
            case "ModifiedTime":
                return 46;
            case "ModifiedID":
                return 47;
            case "CreatedDate":
                return 48;
            case "CreatedTime":
                return 49;
            case "CreatedID":
                return 50;
            case "Filler":
                return 51;
            default:
                return -1;
            }
        }

        /// <summary>
        /// Zero-based offset of each field, where each entry is the previous offset plus the
        /// previous width; for example, field 3 starts at 14 = 11 + 3. An unknown index returns 0,
        /// the same as field 0, so check the index against tFieldCount first. tRecBuffer derives
        /// offsets from tFieldLength alone, so this table must be edited together with it.
        /// </summary>
        public Int16 tFieldStartPosition(Int16 fieldNumber)
        {
            switch(fieldNumber)
            {
            case 0:
                return 0;
            case 1:
                return 1;
            case 2:
                return 11;
            case 3:
                return 14;
            case 4:
                return 18;
            case 5:
                return 20;
            case 6:
                return 22;
            case 7:
                return 24;
            case 8:
                return 26;
            case 9:
                return 28;
            case 10:
                return 30;
            case 11:
                return 32;
            case 12:
                return 34;
            case 13:
                return 36;
            case 14:
                return 38;
            case 15:
                return 40;
            case 16:
                return 42;
            case 17:
                return 44;
            case 18:
                return 46;
            case 19:
                return 48;
            case 20:
                return 50;
            case 21:
                return 52;
            case 22:
                return 54;
            case 23:
                return 56;
            case 24:
                return 58;
            case 25:
                return 60;
            case 26:
                return 72;
            case 27:
                return 92;
            case 28:
                return 104;
            case 29:
                return 124;
            case 30:
                return 136;
            case 31:
                return 156;
            case 32:
                return 168;
            case 33:
                return 188;
            case 34:
                return 200;
            case 35:
                return 220;
            case 36:
                return 232;
            case 37:
                return 252;
            case 38:
                return 264;
            case 39:
                return 284;
            case 40:
                return 296;
            case 41:
                return 316;
            case 42:
                return 328;
            case 43:
                return 348;
            case 44:
                return 360;
            case 45:
                return 380;
            case 46:
                return 388;
            case 47:
                return 392;
            case 48:
                return 399;
            case 49:
                return 407;
            case 50:
                return 411;
            case 51:
                return 418;
            default:
                return 0;
            }
        }

        /// <summary>
        /// Widths that drive both building and splitting the record; an unknown index gives 0. A
        /// change here moves every later field and must be matched in tFieldStartPosition, in the
        /// property setter's limit and in _fixedRecordLength.
        /// </summary>
        public Int16 tFieldLength(Int16 fieldNumber)
        {
            switch(fieldNumber)
            {
            case 0:
                return 1;
            case 1:
                return 10;
            case 2:
                return 3;
            case 3:
                return 4;
            case 4:
                return 2;
            case 5:
                return 2;
            case 6:
                return 2;
            case 7:
                return 2;
            case 8:
                return 2;
            case 9:
                return 2;
            case 10:
                return 2;
            case 11:
                return 2;
            case 12:
                return 2;
            case 13:
                return 2;
            case 14:
                return 2;
            case 15:
                return 2;
            case 16:
                return 2;
            case 17:
                return 2;
            case 18:
                return 2;
            case 19:
                return 2;
            case 20:
                return 2;
            case 21:
                return 2;
            case 22:
                return 2;
            case 23:
                return 2;
            case 24:
                return 2;
            case 25:
                return 12;
            case 26:
                return 20;
            case 27:
                return 12;
            case 28:
                return 20;
            case 29:
                return 12;
            case 30:
                return 20;
            case 31:
                return 12;
            case 32:
                return 20;
            case 33:
                return 12;
            case 34:
                return 20;
            case 35:
                return 12;
            case 36:
                return 20;
            case 37:
                return 12;
            case 38:
                return 20;
            case 39:
                return 12;
            case 40:
                return 20;
            case 41:
                return 12;
            case 42:
                return 20;
            case 43:
                return 12;
            case 44:
                return 20;
            case 45:
                return 8;
            case 46:
                return 4;
            case 47:
                return 7;
            case 48:
                return 8;
            case 49:
                return 4;
            case 50:
                return 7;
            case 51:
                return 77;
            default:
                return 0;
            }
        }

        /// <summary>
        /// Returns a field's stored value by index, as its setter left it (trimmed or padded), not
        /// the padded slice written to the record; an unknown index gives string.Empty.
        /// </summary>
        public string tGetFieldValue(Int16 fieldNumber)
        {
            switch(fieldNumber)
            {
            case 0:
                return CardType;
            case 1:
                return SiteOrDistrict;
            case 2:
                return Jur;
            case 3:
                return Reason;
            case 4:
                return AlarmNum;
            case 5:
                return DegradedMode;
            case 6:
                return DayTime;
            case 7:
                return AerialNum;
            case 8:
                return BoatNum;
            case 9:
                return BrushNum;
            case 10:
                return CommandNum;
            case 11:
                return EMSNum;
            case 12:
                return FoamNum;
            case 13:
                return HazmatNum;
            case 14:
                return Heavy_RescueNum;
            case 15:
                return HoseNum;
            case 16:
                return Other1Num;
            case 17:
                return Other2Num;
            case 18:
                return Other3Num;
            case 19:
                return Other4Num;
            case 20:
                return PumperNum;
            case 21:
                return QuintNum;
            case 22:
                return StaffNum;
            case 23:
                return SupportNum;
            case 24:
                return TankerNum;
            case 25:
                return Tone1;
            case 26:
                return ToneDesc1;
            case 27:
                return Tone2;
            case 28:
                return ToneDesc2;
            case 29:
                return Tone3;
            case 30:
                return ToneDesc3;
            case 31:
                return Tone4;
            case 32:
                return ToneDesc4;
            case 33:
                return Tone5;
            case 34:
                return ToneDesc5;
            case 35:
                return Tone6;
            case 36:
                return ToneDesc6;
            case 37:
                return Tone7;
            case 38:
                return ToneDesc7;
            case 39:
                return Tone8;
            case 40:
                return ToneDesc8;
            case 41:
                return Tone9;
            case 42:
                return ToneDesc9;
            case 43:
                return Tone10;
            case 44:
                return ToneDesc10;
            case 45:
                return ModifiedDate;
            case 46:
                return ModifiedTime;
            case 47:
                return ModifiedID;
            case 48:
                return CreatedDate;
            case 49:
                return CreatedTime;
            case 50:
                return CreatedID;
            case 51:
                return Filler;
            default:
                return string.Empty;
            }
        }

        /// <summary>
        /// Routes a value through the matching property setter, so the cutting and trim rules
        /// apply. An index outside 0-51 is ignored without error, and a null value throws from the
        /// setter.
        /// </summary>
        public void tSetFieldValue(Int16 fieldNumber, string fieldValue)
        {
            switch(fieldNumber)
            {
            case 0:
                CardType = fieldValue;
                break;
            case 1:
                SiteOrDistrict = fieldValue;
                break;
            case 2:
                Jur = fieldValue;
                break;
            case 3:
                Reason = fieldValue;
                break;
            case 4:
                AlarmNum = fieldValue;
                break;
            case 5:
                DegradedMode = fieldValue;
                break;
            case 6:
                DayTime = fieldValue;
                break;
            case 7:
                AerialNum = fieldValue;
                break;
            case 8:
                BoatNum = fieldValue;
                break;
            case 9:
                BrushNum = fieldValue;
                break;
            case 10:
                CommandNum = fieldValue;
                break;
            case 11:
                EMSNum = fieldValue;
                break;
            case 12:
                FoamNum = fieldValue;
                break;
            case 13:
                HazmatNum = fieldValue;
                break;
            case 14:
                Heavy_RescueNum = fieldValue;
                break;
            case 15:
                HoseNum = fieldValue;
                break;
            case 16:
                Other1Num = fieldValue;
                break;
            case 17:
                Other2Num = fieldValue;
                break;
            case 18:
                Other3Num = fieldValue;
                break;
            case 19:
                Other4Num = fieldValue;
                break;
            case 20:
                PumperNum = fieldValue;
                break;
            case 21:
                QuintNum = fieldValue;
                break;
            case 22:
                StaffNum = fieldValue;
                break;
            case 23:
                SupportNum = fieldValue;
                break;
            case 24:
                TankerNum = fieldValue;
                break;
            case 25:
                Tone1 = fieldValue;
                break;
            case 26:
                ToneDesc1 = fieldValue;
                break;
            case 27:
                Tone2 = fieldValue;
                break;
            case 28:
                ToneDesc2 = fieldValue;
                break;
            case 29:
                Tone3 = fieldValue;
                break;
            case 30:
                ToneDesc3 = fieldValue;
                break;
            case 31:
                Tone4 = fieldValue;
                break;
            case 32:
                ToneDesc4 = fieldValue;
                break;
            case 33:
                Tone5 = fieldValue;
                break;
            case 34:
                ToneDesc5 = fieldValue;
                break;
            case 35:
                Tone6 = fieldValue;
                break;
            case 36:
                ToneDesc6 = fieldValue;
                break;
            case 37:
                Tone7 = fieldValue;
                break;
            case 38:
                ToneDesc7 = fieldValue;
                break;
            case 39:
                Tone8 = fieldValue;
                break;
            case 40:
                ToneDesc8 = fieldValue;
                break;
            case 41:
                Tone9 = fieldValue;
                break;
            case 42:
                ToneDesc9 = fieldValue;
                break;
            case 43:
                Tone10 = fieldValue;
                break;
            case 44:
                ToneDesc10 = fieldValue;
                break;
            case 45:
                ModifiedDate = fieldValue;
                break;
            case 46:
                ModifiedTime = fieldValue;
                break;
            case 47:
                ModifiedID = fieldValue;
                break;
            case 48:
                CreatedDate = fieldValue;
                break;
            case 49:
                CreatedTime = fieldValue;
                break;
            case 50:
                CreatedID = fieldValue;
                break;
            case 51:
                Filler = fieldValue;
                break;
            }
        }

        /// <summary>
        /// Assigns string.Empty to every field. With AutoTrimFields off, each field ends up as
        /// spaces at its full width (Jur becomes three spaces); with it on, each becomes empty
        /// text.
        /// </summary>
        public void tClearRec()
        {
            // Goes through tSetFieldValue rather than the backing fields, so each value is fitted
            // by its setter.
            for (Int16 nf = 0; nf <= tFieldCount - 1; nf ++)
            {
                tSetFieldValue(nf, string.Empty);
            }
        }

        /// <summary>
        /// Copies another instance by reading its record text and splitting that text into this
        /// one, so values are refitted under this instance's AutoTrimFields rather than copied as
        /// stored. A null source, a source whose type name differs, or any exception during the
        /// copy leaves this record cleared, as if string.Empty had been assigned.
        /// </summary>
        public void tClone(object sourceRecObj)
        {
            try
            {
                if (sourceRecObj != null)
                {
                    // Only the short type name is compared, not the namespace. If the reflection
                    // read then fails for a different type that shares the name, the catch block
                    // clears the record.
                    if (sourceRecObj.GetType().Name == this.GetType().Name)
                    {
                        // The property is looked up on this type by name and read from the source,
                        // which runs the source's getter and builds its record afresh.
                        tRecBuffer = (string)this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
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
                tRecBuffer = string.Empty;
            }
        }                      
        #endregion


        #region Algorithm and Search Methods
        /// <summary>
        /// Applied only to values already no longer than fieldLength. Trimming removes whitespace
        /// at both ends, so " 7" becomes "7"; padding fills with spaces on the right, so "7"
        /// becomes "7" plus one space for a width of 2. Trim mode returns text shorter than the
        /// field, which the record getter pads again.
        /// </summary>
        private string GetAutoTrimmedField(string fieldValue, Int16 fieldLength)
        {
            if (_autoTrimFields)
            {
                return fieldValue.Trim();
            }
            return fieldValue.PadRight(fieldLength);
        }
        #endregion        
        
        
        #region Record Building Methods
        /// <summary>
        /// Backing flag for AutoTrimFields, read by GetAutoTrimmedField on every field assignment.
        /// </summary>
        private bool _autoTrimFields;

        /// <summary>
        /// Text being split by the tRecBuffer setter; PrepGetField sets it.
        /// </summary>
        private string _recordToSplit;
        /// <summary>
        /// One-based position of the next unread character, or -1 once the text is used up or a
        /// slice has failed; at -1 every GetField call returns string.Empty.
        /// </summary>
        private Int16 _nextStartField;

        /// <summary>
        /// Accumulates the record during the tRecBuffer getter; PrepAddToRecord resets it before
        /// each build.
        /// </summary>
        private string _recordToBuild;
        
        private void PrepAddToRecord()
        {
            _recordToBuild = string.Empty;
        }

        /// <summary>
        /// Appends a field and pads it to fieldLength only when that length is positive; zero or a
        /// negative length appends the text as given. PadRight never shortens, so a field longer
        /// than fieldLength is appended whole and shifts everything after it.
        /// </summary>
        private void AddToRecord(string field, Int16 fieldLength)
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
        /// Must run before a series of GetField calls; the cursor is one-based, so 1 means the
        /// first character.
        /// </summary>
        private void PrepGetField(string entireRecord)
        {
            _recordToSplit = entireRecord;
            _nextStartField = 1;
        }

        /// <summary>
        /// Returns the next fieldLength characters and advances the cursor; with a zero or negative
        /// length it returns everything left. A slice that would run past the end throws inside
        /// Substring, and the catch turns that into string.Empty and a -1 cursor, so a partial
        /// trailing field is discarded.
        /// </summary>
        private string GetField(Int16 fieldLength)
        {
            // Starts empty so that a call made while the cursor is -1 falls through and returns
            // string.Empty.
            string result = string.Empty;
            
            try
            {
                if (_nextStartField > 0)
                {
                    if (fieldLength > 0)
                    {
                        // The cursor is one-based and Substring is zero-based, hence the minus
                        // one: after CardType and SiteOrDistrict the cursor is 12, and the read
                        // starts at index 11.
                        result = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
                        _nextStartField += fieldLength;
                        // Reaching exactly one past the end marks the text as used up; for a
                        // 495-character record this happens after Filler, when the cursor becomes
                        // 496.
                        if (_nextStartField > _recordToSplit.Length) _nextStartField = -1;
                    }
                    else
                    {
                        result = _recordToSplit.Substring(_nextStartField - 1);
                        _nextStartField = -1;
                    }
                }
            }
            catch
            {
                // A null record also ends here, because calling Substring on null throws.
                _nextStartField = -1;
                return string.Empty;
            }

            return result;
        }

        /// <summary>
        /// Returns the built text padded to at least smallestLength; a build that is already that
        /// long or longer is returned untouched and never cut. Example: with a minimum of 495, a
        /// 400-character build becomes those 400 characters plus 95 spaces, and the Substring after
        /// PadRight keeps exactly 495.
        /// </summary>
        private string GetRecord(Int16 smallestLength)
        {
            string result = string.Empty;

            if (_recordToBuild.Length < smallestLength)
            {
                if (smallestLength > 0)
                {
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
	}
}
