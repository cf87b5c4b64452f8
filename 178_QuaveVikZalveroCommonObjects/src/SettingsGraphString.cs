/*
 * Holds an 18-field record and converts it to and from one fixed-width string of 155 characters.
 * The record starts with a 75-character Description, followed by fields of 10 and of 1 character.
 * Reading tRecBuffer pads every field to its width and joins the fields in order through
 * PrepAddToRecord, AddToRecord and GetRecord. Assigning tRecBuffer moves a 1-based cursor through
 * the input with PrepGetField and GetField, then passes each slice to a property setter through
 * tSetFieldValue. Every setter cuts its value to the field width and pads or trims it according to
 * AutoTrimFields, so changing that flag re-parses the current record.
 */
using System;

namespace QuaveVik.Zalvero.Common.Objects
{
    [Serializable]
    public class SettingsGraphString : IDisposable, IZalveroCommonObject
    {
        //--------------------------------------------------------------------
        #region Instance Members

        private const short _fixedRecordLength = 155;
        /// <summary>
        /// Indices 0–17 appear in every switch below, and the loops in tRecBuffer and tClearRec run
        /// from 0 through this count minus one. Adding a field means extending each switch and
        /// raising this count. _fixedRecordLength is the sum of the widths: 75 + seven fields of 10
        /// + ten fields of 1 = 155.
        /// </summary>
        private const int _fieldCount = 18;

        private bool _disposed;
        /// <summary>
        /// When true, setters store values trimmed at both ends; when false, they store values
        /// right-padded to the full field width.
        /// </summary>
        private bool _autoTrimFields;

        /// <summary>
        /// Each backing field starts empty and is afterwards assigned only in its setter, so a
        /// stored value is never longer than its field width.
        /// </summary>
        private string _description = String.Empty;
        private string _graphTextTitleColor = String.Empty;
        private string _graphAxisColor = String.Empty;
        private string _graphBackgroundColor = String.Empty;
        private string _graphMetallic = String.Empty;
        private string _titleTextColor = String.Empty;
        private string _titleBackgroundColor = String.Empty;
        private string _titleMetallic = String.Empty;
        private string _dataLabels = String.Empty;
        private string _threeD = String.Empty;
        private string _gridLines = String.Empty;
        private string _gridColor = String.Empty;
        private string _logScale = String.Empty;
        private string _barOverlap = String.Empty;
        private string _orientation = String.Empty;
        private string _barShape = String.Empty;
        private string _donut = String.Empty;
        private string _dataColor = String.Empty;

        /// <summary>
        /// Parsing state shared by PrepGetField and GetField: the record being split and the
        /// 1-based position where the next field starts, with -1 meaning the input is used up.
        /// </summary>
        private string _recordToSplit;
        private short _nextStartField;

        /// <summary>
        /// Accumulator that PrepAddToRecord empties, AddToRecord appends to and GetRecord reads, so
        /// each read of tRecBuffer rebuilds it from scratch.
        /// </summary>
        private string _recordToBuild;

        #endregion

        //--------------------------------------------------------------------
        #region Constructors and Destructors

        public SettingsGraphString()
        {
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        private void Dispose(bool disposing)
        {
            if (!_disposed)
            {
                _disposed = true;
            }
        }

        #endregion

        //--------------------------------------------------------------------
        #region Properties

        /// <summary>
        /// Gets or sets a value indicating whether to automatically trim fields.
        /// </summary>
        /// <value><c>true</c> to automatically trim fields; otherwise, <c>false</c>.</value>
        public bool AutoTrimFields
        {
            get
            {
                return this._autoTrimFields;
            }

            set
            {
                this._autoTrimFields = value;
                // The flag is stored before this round trip so that all 18 setters run again under
                // the new setting. Example: Description holds "Sales" with the flag false, so it
                // is 75 characters long; switching to true makes the setter trim it back to
                // "Sales".
                this.tRecBuffer = this.tRecBuffer;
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
                for (short fieldNum = 0; fieldNum <= (this.tFieldCount - 1); fieldNum++)
                {
                    if (this.tFieldName(fieldNum) != "VarPortion")
                    {
                        // Each stored value is already no longer than its width, so padding to
                        // tFieldLength gives each field exactly its width and places it at the
                        // running sum of the earlier widths.
                        AddToRecord(this.tGetFieldValue(fieldNum).PadRight(this.tFieldLength(fieldNum)), -1);
                    }
                    else if (this.tFieldName(fieldNum) == "VarPortion")
                    {
                        AddToRecord(this.tGetFieldValue(fieldNum), -1);
                    }
                }

                // The widths add up to 155, so the joined record reaches GetRecord at that length
                // and passes through unchanged.
                return GetRecord(this.tFixedRecLen);
            }

            set
            {
                // Short input degrades field by field. A 130-character record fills fields 0–10,
                // the cursor then passes the end, and fields 11–17 get empty strings. A
                // 135-character record also fills fields 0–10, but Substring(130, 10) fails, so
                // GridColor's five available characters are dropped.
                PrepGetField(value);
                for (short fieldNum = 0; fieldNum <= (this.tFieldCount - 1); fieldNum++)
                {
                    if (this.tFieldName(fieldNum) != "VarPortion")
                    {
                        this.tSetFieldValue(fieldNum, GetField(this.tFieldLength(fieldNum)));
                    }
                    else if (this.tFieldName(fieldNum) == "VarPortion")
                    {
                        this.tSetFieldValue(fieldNum, GetField(-1));
                    }
                }
            }
        }

        public string Description
        {
            get
            {
                return this._description;
            }

            set
            {
                // Longer values keep their first 75 characters without trimming, even when
                // AutoTrimFields is true. A null value throws at the Length check.
                if (value.Length > 75)
                {
                    this._description = value.Substring(0, 75);
                }
                else
                {
                    this._description = this.GetAutoTrimmedField(value, 75);
                }
            }
        }

        public string GraphTextTitleColor
        {
            get
            {
                return this._graphTextTitleColor;
            }

            set
            {
                // Width 10 at offset 75. A 12-character value keeps its first 10 characters. A
                // 4-character value gains six trailing spaces, unless AutoTrimFields is true, in
                // which case it is trimmed instead.
                if (value.Length > 10)
                {
                    this._graphTextTitleColor = value.Substring(0, 10);
                }
                else
                {
                    this._graphTextTitleColor = this.GetAutoTrimmedField(value, 10);
                }
            }
        }

        public string GraphAxisColor
        {
            get
            {
                return this._graphAxisColor;
            }

            set
            {
                // Width 10 at offset 85, right after GraphTextTitleColor.
                if (value.Length > 10)
                {
                    this._graphAxisColor = value.Substring(0, 10);
                }
                else
                {
                    this._graphAxisColor = this.GetAutoTrimmedField(value, 10);
                }
            }
        }

        public string GraphBackgroundColor
        {
            get
            {
                return this._graphBackgroundColor;
            }

            set
            {
                // Width 10 at offset 95; it ends where GraphMetallic begins.
                if (value.Length > 10)
                {
                    this._graphBackgroundColor = value.Substring(0, 10);
                }
                else
                {
                    this._graphBackgroundColor = this.GetAutoTrimmedField(value, 10);
                }
            }
        }

        public string GraphMetallic
        {
            get
            {
                return this._graphMetallic;
            }

            set
            {
                // Width 1 at offset 105. "Yes" is stored as "Y", and an empty value becomes a
                // single space unless AutoTrimFields is true.
                if (value.Length > 1)
                {
                    this._graphMetallic = value.Substring(0, 1);
                }
                else
                {
                    this._graphMetallic = this.GetAutoTrimmedField(value, 1);
                }
            }
        }

        public string TitleTextColor
        {
            get
            {
                return this._titleTextColor;
            }

            set
            {
                // Width 10 at offset 106, which is 105 plus GraphMetallic's single character.
                if (value.Length > 10)
                {
                    this._titleTextColor = value.Substring(0, 10);
                }
                else
                {
                    this._titleTextColor = this.GetAutoTrimmedField(value, 10);
                }
            }
        }

        public string TitleBackgroundColor
        {
            get
            {
                return this._titleBackgroundColor;
            }

            set
            {
                // Width 10 at offset 116.
                if (value.Length > 10)
                {
                    this._titleBackgroundColor = value.Substring(0, 10);
                }
                else
                {
                    this._titleBackgroundColor = this.GetAutoTrimmedField(value, 10);
                }
            }
        }

        public string TitleMetallic
        {
            get
            {
                return this._titleMetallic;
            }

            set
            {
                // Width 1 at offset 126; only the first character of longer input is kept.
                if (value.Length > 1)
                {
                    this._titleMetallic = value.Substring(0, 1);
                }
                else
                {
                    this._titleMetallic = this.GetAutoTrimmedField(value, 1);
                }
            }
        }

        public string DataLabels
        {
            get
            {
                return this._dataLabels;
            }

            set
            {
                // Width 1 at offset 127.
                if (value.Length > 1)
                {
                    this._dataLabels = value.Substring(0, 1);
                }
                else
                {
                    this._dataLabels = this.GetAutoTrimmedField(value, 1);
                }
            }
        }

        public string ThreeD
        {
            get
            {
                return this._threeD;
            }

            set
            {
                // Width 1 at offset 128.
                if (value.Length > 1)
                {
                    this._threeD = value.Substring(0, 1);
                }
                else
                {
                    this._threeD = this.GetAutoTrimmedField(value, 1);
                }
            }
        }

        public string GridLines
        {
            get
            {
                return this._gridLines;
            }

            set
            {
                // Width 1 at offset 129. It is the last field filled from a 130-character record.
                if (value.Length > 1)
                {
                    this._gridLines = value.Substring(0, 1);
                }
                else
                {
                    this._gridLines = this.GetAutoTrimmedField(value, 1);
                }
            }
        }

        public string GridColor
        {
            get
            {
                return this._gridColor;
            }

            set
            {
                // Width 10 at offset 130; it needs at least 140 input characters to be read by
                // tRecBuffer.
                if (value.Length > 10)
                {
                    this._gridColor = value.Substring(0, 10);
                }
                else
                {
                    this._gridColor = this.GetAutoTrimmedField(value, 10);
                }
            }
        }

        public string LogScale
        {
            get
            {
                return this._logScale;
            }

            set
            {
                // Width 1 at offset 140.
                if (value.Length > 1)
                {
                    this._logScale = value.Substring(0, 1);
                }
                else
                {
                    this._logScale = this.GetAutoTrimmedField(value, 1);
                }
            }
        }

        public string BarOverlap
        {
            get
            {
                return this._barOverlap;
            }

            set
            {
                // Width 1 at offset 141.
                if (value.Length > 1)
                {
                    this._barOverlap = value.Substring(0, 1);
                }
                else
                {
                    this._barOverlap = this.GetAutoTrimmedField(value, 1);
                }
            }
        }

        public string Orientation
        {
            get
            {
                return this._orientation;
            }

            set
            {
                // Width 1 at offset 142.
                if (value.Length > 1)
                {
                    this._orientation = value.Substring(0, 1);
                }
                else
                {
                    this._orientation = this.GetAutoTrimmedField(value, 1);
                }
            }
        }

        public string BarShape
        {
            get
            {
                return this._barShape;
            }

            set
            {
                // Width 1 at offset 143.
                if (value.Length > 1)
                {
                    this._barShape = value.Substring(0, 1);
                }
                else
                {
                    this._barShape = this.GetAutoTrimmedField(value, 1);
                }
            }
        }

        public string Donut
        {
            get
            {
                return this._donut;
            }

            set
            {
                // Width 1 at offset 144.
                if (value.Length > 1)
                {
                    this._donut = value.Substring(0, 1);
                }
                else
                {
                    this._donut = this.GetAutoTrimmedField(value, 1);
                }
            }
        }

        public string DataColor
        {
            get
            {
                return this._dataColor;
            }

            set
            {
                // Width 10 at offset 145, the last field; it ends at character 155, the fixed
                // record length.
                if (value.Length > 10)
                {
                    this._dataColor = value.Substring(0, 10);
                }
                else
                {
                    this._dataColor = this.GetAutoTrimmedField(value, 10);
                }
            }
        }

        #endregion

        //--------------------------------------------------------------------
        #region Methods

        public string tFieldName(short fieldNumber)
        {
            string retVal;

            // Numbers outside 0–17 give an empty name. The other index lookups fall back in the
            // same way: tFieldLength and tFieldStartPosition return 0, tGetFieldValue returns
            // empty, and tSetFieldValue does nothing.
            switch (fieldNumber)
            {
                case 0:
                    retVal = "Description";
                    break;
                case 1:
                    retVal = "GraphTextTitleColor";
                    break;
                case 2:
                    retVal = "GraphAxisColor";
                    break;
                case 3:
                    retVal = "GraphBackgroundColor";
                    break;
                case 4:
                    retVal = "GraphMetallic";
                    break;
                case 5:
                    retVal = "TitleTextColor";
                    break;
                case 6:
                    retVal = "TitleBackgroundColor";
                    break;
                case 7:
                    retVal = "TitleMetallic";
                    break;
                case 8:
                    retVal = "DataLabels";
                    break;
                case 9:
                    retVal = "ThreeD";
                    break;
                case 10:
                    retVal = "GridLines";
                    break;
                case 11:
                    retVal = "GridColor";
                    break;
                case 12:
                    retVal = "LogScale";
                    break;
                case 13:
                    retVal = "BarOverlap";
                    break;
                case 14:
                    retVal = "Orientation";
                    break;
                case 15:
                    retVal = "BarShape";
                    break;
                case 16:
                    retVal = "Donut";
                    break;
                case 17:
                    retVal = "DataColor";
                    break;
                default:
                    retVal = String.Empty;
                    break;
            }

            return retVal;
        }

        public short tFieldByName(string fieldName)
        {
            short retVal;

            // This is the inverse of tFieldName. Matching is case-sensitive, and any other name,
            // including null, returns -1.
            switch (fieldName)
            {
                case "Description":
                    retVal = 0;
                    break;
                case "GraphTextTitleColor":
                    retVal = 1;
                    break;
                case "GraphAxisColor":
                    retVal = 2;
                    break;
                case "GraphBackgroundColor":
                    retVal = 3;
                    break;
                case "GraphMetallic":
                    retVal = 4;
                    break;
                case "TitleTextColor":
                    retVal = 5;
                    break;
                case "TitleBackgroundColor":
                    retVal = 6;
                    break;
                case "TitleMetallic":
                    retVal = 7;
                    break;
                case "DataLabels":
                    retVal = 8;
                    break;
                case "ThreeD":
                    retVal = 9;
                    break;
                case "GridLines":
                    retVal = 10;
                    break;
                case "GridColor":
                    retVal = 11;
                    break;
                case "LogScale":
                    retVal = 12;
                    break;
                case "BarOverlap":
                    retVal = 13;
                    break;
                case "Orientation":
                    retVal = 14;
                    break;
                case "BarShape":
                    retVal = 15;
                    break;
                case "Donut":
                    retVal = 16;
                    break;
                case "DataColor":
                    retVal = 17;
                    break;
                default:
                    retVal = -1;
                    break;
            }

            return retVal;
        }

        public short tFieldStartPosition(short fieldNumber)
        {
            short retVal;

            // Zero-based offsets equal to the running sum of earlier widths; for example 95 + 10 =
            // 105 for GraphMetallic, and 105 + 1 = 106 for TitleTextColor. tRecBuffer does not
            // read these; it steps through tFieldLength in order.
            switch (fieldNumber)
            {
                case 0:
                    retVal = 0;
                    break;
                case 1:
                    retVal = 75;
                    break;
                case 2:
                    retVal = 85;
                    break;
                case 3:
                    retVal = 95;
                    break;
                case 4:
                    retVal = 105;
                    break;
                case 5:
                    retVal = 106;
                    break;
                case 6:
                    retVal = 116;
                    break;
                case 7:
                    retVal = 126;
                    break;
                case 8:
                    retVal = 127;
                    break;
                case 9:
                    retVal = 128;
                    break;
                case 10:
                    retVal = 129;
                    break;
                case 11:
                    retVal = 130;
                    break;
                case 12:
                    retVal = 140;
                    break;
                case 13:
                    retVal = 141;
                    break;
                case 14:
                    retVal = 142;
                    break;
                case 15:
                    retVal = 143;
                    break;
                case 16:
                    retVal = 144;
                    break;
                case 17:
                    retVal = 145;
                    break;
                default:
                    retVal = 0;
                    break;
            }

            return retVal;
        }

        public short tFieldLength(short fieldNumber)
        {
            short retVal;

            // Each width must equal the cap in the matching setter, and the widths must add up to
            // _fixedRecordLength. GetField advances by exactly these amounts, and the getter pads
            // to them.
            switch (fieldNumber)
            {
                case 0:
                    retVal = 75;
                    break;
                case 1:
                    retVal = 10;
                    break;
                case 2:
                    retVal = 10;
                    break;
                case 3:
                    retVal = 10;
                    break;
                case 4:
                    retVal = 1;
                    break;
                case 5:
                    retVal = 10;
                    break;
                case 6:
                    retVal = 10;
                    break;
                case 7:
                    retVal = 1;
                    break;
                case 8:
                    retVal = 1;
                    break;
                case 9:
                    retVal = 1;
                    break;
                case 10:
                    retVal = 1;
                    break;
                case 11:
                    retVal = 10;
                    break;
                case 12:
                    retVal = 1;
                    break;
                case 13:
                    retVal = 1;
                    break;
                case 14:
                    retVal = 1;
                    break;
                case 15:
                    retVal = 1;
                    break;
                case 16:
                    retVal = 1;
                    break;
                case 17:
                    retVal = 10;
                    break;
                default:
                    retVal = 0;
                    break;
            }

            return retVal;
        }

        public string tGetFieldValue(short fieldNumber)
        {
            string retVal;

            // When AutoTrimFields is true the returned value can be shorter than the field width;
            // otherwise it is exactly that wide.
            switch (fieldNumber)
            {
                case 0:
                    retVal = this.Description;
                    break;
                case 1:
                    retVal = this.GraphTextTitleColor;
                    break;
                case 2:
                    retVal = this.GraphAxisColor;
                    break;
                case 3:
                    retVal = this.GraphBackgroundColor;
                    break;
                case 4:
                    retVal = this.GraphMetallic;
                    break;
                case 5:
                    retVal = this.TitleTextColor;
                    break;
                case 6:
                    retVal = this.TitleBackgroundColor;
                    break;
                case 7:
                    retVal = this.TitleMetallic;
                    break;
                case 8:
                    retVal = this.DataLabels;
                    break;
                case 9:
                    retVal = this.ThreeD;
                    break;
                case 10:
                    retVal = this.GridLines;
                    break;
                case 11:
                    retVal = this.GridColor;
                    break;
                case 12:
                    retVal = this.LogScale;
                    break;
                case 13:
                    retVal = this.BarOverlap;
                    break;
                case 14:
                    retVal = this.Orientation;
                    break;
                case 15:
                    retVal = this.BarShape;
                    break;
                case 16:
                    retVal = this.Donut;
                    break;
                case 17:
                    retVal = this.DataColor;
                    break;
                default:
                    retVal = String.Empty;
                    break;
            }

            return retVal;
        }

        public void tSetFieldValue(short fieldNumber, string fieldValue)
        {
            // Values pass through the property setters, so they are cut, padded or trimmed as in a
            // direct assignment. A null value throws in the setter's Length check.
            switch (fieldNumber)
            {
                case 0:
                    this.Description = fieldValue;
                    break;
                case 1:
                    this.GraphTextTitleColor = fieldValue;
                    break;
                case 2:
                    this.GraphAxisColor = fieldValue;
                    break;
                case 3:
                    this.GraphBackgroundColor = fieldValue;
                    break;
                case 4:
                    this.GraphMetallic = fieldValue;
                    break;
                case 5:
                    this.TitleTextColor = fieldValue;
                    break;
                case 6:
                    this.TitleBackgroundColor = fieldValue;
                    break;
                case 7:
                    this.TitleMetallic = fieldValue;
                    break;
                case 8:
                    this.DataLabels = fieldValue;
                    break;
                case 9:
                    this.ThreeD = fieldValue;
                    break;
                case 10:
                    this.GridLines = fieldValue;
                    break;
                case 11:
                    this.GridColor = fieldValue;
                    break;
                case 12:
                    this.LogScale = fieldValue;
                    break;
                case 13:
                    this.BarOverlap = fieldValue;
                    break;
                case 14:
                    this.Orientation = fieldValue;
                    break;
                case 15:
                    this.BarShape = fieldValue;
                    break;
                case 16:
                    this.Donut = fieldValue;
                    break;
                case 17:
                    this.DataColor = fieldValue;
                    break;
            }
        }

        public void tClearRec()
        {
            // After clearing, each field holds spaces for its full width, or an empty string when
            // AutoTrimFields is true.
            for (short fieldNum = 0; fieldNum <= (this.tFieldCount - 1); fieldNum++)
            {
                this.tSetFieldValue(fieldNum, String.Empty);
            }
        }

        public void tClone(object sourceRecObj)
        {
            try
            {
                if ((sourceRecObj != null))
                {
                    // Types are compared by simple name only. The source's buffer is read through
                    // this type's property info, then parsed under this instance's AutoTrimFields
                    // rather than the source's.
                    if (sourceRecObj.GetType().Name == this.GetType().Name)
                    {
                        this.tRecBuffer = (string)this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
                    }
                    else
                    {
                        this.tRecBuffer = String.Empty;
                    }
                }
                else
                {
                    this.tRecBuffer = String.Empty;
                }
            }
            catch
            {
                // A null source, a type with a different name, or any exception from the
                // reflective read all reset every field by parsing an empty string.
                this.tRecBuffer = String.Empty;
            }
        }

        private string GetAutoTrimmedField(string fieldValue, short fieldLength)
        {
            // Only values within the width arrive here. Trim also removes leading spaces, while
            // PadRight fills shorter values up to the width.
            if (this._autoTrimFields == true)
            {
                return fieldValue.Trim();
            }
            else
            {
                return fieldValue.PadRight(fieldLength);
            }
        }

        private void PrepAddToRecord()
        {
            this._recordToBuild = String.Empty;
        }

        private void AddToRecord(string field, short fieldLength)
        {
            // tRecBuffer passes -1 because its values are already padded, so they are appended
            // unchanged.
            if (fieldLength > 0)
            {
                this._recordToBuild += field.PadRight(fieldLength);
            }
            else
            {
                this._recordToBuild += field;
            }
        }

        private void PrepGetField(string entireRecord)
        {
            this._recordToSplit = entireRecord;
            // The cursor is 1-based, which is why GetField subtracts 1 before each Substring.
            this._nextStartField = 1;
        }

        private string GetField(short fieldLength)
        {
            string currField = String.Empty;

            try
            {
                if (this._nextStartField > 0)
                {
                    if (fieldLength > 0)
                    {
                        // For a 155-character record, Description is Substring(0, 75) and the
                        // cursor moves to 76. GraphTextTitleColor is then Substring(75, 10),
                        // moving it to 86. The last call, for DataColor, reads Substring(145, 10)
                        // and moves the cursor to 156, which is past the end.
                        currField = this._recordToSplit.Substring(this._nextStartField - 1, fieldLength);
                        this._nextStartField += fieldLength;
                        if (this._nextStartField > this._recordToSplit.Length)
                        {
                            this._nextStartField = -1;
                        }
                    }
                    else
                    {
                        // A length of zero or less takes the rest of the record in one piece.
                        currField = this._recordToSplit.Substring(this._nextStartField - 1);
                        this._nextStartField = -1;
                    }
                }
            }
            catch
            {
                // Running past the end or a null record lands here. Any partial characters are
                // discarded, and every remaining field in the parse also gets an empty string.
                this._nextStartField = -1;
                return String.Empty;
            }

            return currField;
        }

        private string GetRecord(short smallestLength)
        {
            string retVal = String.Empty;

            // Only records shorter than smallestLength are padded to it; longer ones are returned
            // uncut. The Substring after PadRight keeps exactly smallestLength characters.
            if ((this._recordToBuild.Length < smallestLength))
            {
                if (smallestLength > 0)
                {
                    retVal = this._recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
                }
                else
                {
                    retVal = this._recordToBuild;
                }
            }
            else
            {
                retVal = this._recordToBuild;
            }

            return retVal;
        }

        #endregion
    }
}
