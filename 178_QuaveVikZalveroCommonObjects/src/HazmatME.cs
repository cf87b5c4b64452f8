/*
 * Maps a 320-character fixed-width record onto eight string properties and back. Parallel switch
 * tables give each field index a name, a zero-based start and a width. The tRecBuffer getter pads
 * every property value to its width and joins the values in index order. Its setter slices
 * incoming text into consecutive widths and passes each slice to a property setter, which cuts
 * long values and pads or trims the rest according to AutoTrimFields. Changing that flag re-parses
 * the current buffer, and tClone and tClearRec both work through the same setters.
 */
using System;

#pragma warning disable 168 //variable declared but not used
#pragma warning disable 169 //private field is not used
#pragma warning disable 219 //variable assigned but never used
#pragma warning disable 414 //variable assigned but never used

namespace QuaveVik.Zalvero.Common.Objects
{
    [Serializable]
    public class HazmatME : IDisposable, QuaveVik.Zalvero.Common.Objects.IZalveroCommonObject
    {
        /// <summary>
        /// Equals the sum of the widths in tFieldLength: 10+10+100+1+8+4+7+180 = 320. GetRecord
        /// pads a shorter build up to this length but never cuts a longer one.
        /// </summary>
        private short _fixedRecordLength = 320;
        /// <summary>
        /// Bound for every per-field loop; it has to match the eight cases (0 to 7) in each switch
        /// table below.
        /// </summary>
        private int _fieldCount = 8;

        private bool _disposed;
        private bool _autoTrimFields;

#region Record Variables

        private string _hazmatNumber = string.Empty;
        private string _hazmatClass = string.Empty;
        private string _description = string.Empty;
        private string _aorI = string.Empty;
        private string _modifiedDate = string.Empty;
        private string _modifiedtime = string.Empty;
        private string _modifiedID = string.Empty;
        private string _filler = string.Empty;
#endregion

#region Checkin/Checkout

        /// <summary>
        /// Reassigning tRecBuffer to itself re-runs every property setter under the new rule.
        /// HazmatClass holding "3" padded to ten characters becomes "3" when the flag turns on, and
        /// is padded back to ten characters when it turns off.
        /// </summary>
        public bool AutoTrimFields
        {
           get { return _autoTrimFields; }
           set
           {
              // Stored before the re-parse because GetAutoTrimmedField reads the flag while the
              // setters run.
              _autoTrimFields = value;
              //access to update the fields appropriately
              this.tRecBuffer = this.tRecBuffer;
           }
        }

#endregion CheckinCheckout

        public HazmatME() { }

        /// <summary>
        /// Only sets _disposed; no member reads that flag, so the object stays usable afterward.
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);

        }

        private void Dispose(bool disposing)
        {
            if (!this._disposed)
            {
                this._disposed = true;
            }
        }

        public int tFieldCount
        {
            get { return _fieldCount; }
        }

        public short tFixedRecLen
        {
            get { return _fixedRecordLength; }
        }

        public string tFieldName(short fieldNumber)
        {


            switch (fieldNumber)
            {
                case 0: return "HazmatNumber";
                case 1: return "HazmatClass";
                case 2: return "Description";
                case 3: return "AorI";
                case 4: return "ModifiedDate";
                case 5: return "Modifiedtime";
                case 6: return "ModifiedID";
                case 7: return "Filler";
                default: return string.Empty;

            }
        }

        /// <summary>
        /// Exact, case-sensitive lookup, so "modifiedtime" or any name not listed returns -1.
        /// </summary>
        public short tFieldByName(string fieldName)
        {

            switch (fieldName)
            {
                case "HazmatNumber": return 0;
                case "HazmatClass": return 1;
                case "Description": return 2;
                case "AorI": return 3;
                case "ModifiedDate": return 4;
                case "Modifiedtime": return 5;
                case "ModifiedID": return 6;
                case "Filler": return 7;
                default: return -1;
            }
        }

        /// <summary>
        /// Each start is the previous start plus the previous width, e.g. AorI at 20 + 100 = 120.
        /// An unknown index also returns 0, the same as field 0.
        /// </summary>
        public short tFieldStartPosition(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0: return 0;
                case 1: return 10;
                case 2: return 20;
                case 3: return 120;
                case 4: return 121;
                case 5: return 129;
                case 6: return 133;
                case 7: return 140;
                default: return 0;
            }
        }

        public short tFieldLength(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0: return 10;
                case 1: return 10;
                case 2: return 100;
                case 3: return 1;
                case 4: return 8;
                case 5: return 4;
                case 6: return 7;
                case 7: return 180;
                default: return 0;
            }
        }

        public string tGetFieldValue(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0: return this.HazmatNumber;
                case 1: return this.HazmatClass;
                case 2: return this.Description;
                case 3: return this.AorI;
                case 4: return this.ModifiedDate;
                case 5: return this.Modifiedtime;
                case 6: return this.ModifiedID;
                case 7: return this.Filler;
                default: return string.Empty;
            }
        }

        /// <summary>
        /// Goes through the property setters so truncation and padding or trimming apply; unknown
        /// indexes are ignored. A null value throws, since each setter reads its Length first.
        /// </summary>
        public void tSetFieldValue(short fieldNumber, string fieldValue)
        {
            switch (fieldNumber)
            {
                case 0: this.HazmatNumber = fieldValue; break;
                case 1: this.HazmatClass = fieldValue; break;
                case 2: this.Description = fieldValue; break;
                case 3: this.AorI = fieldValue; break;
                case 4: this.ModifiedDate = fieldValue; break;
                case 5: this.Modifiedtime = fieldValue; break;
                case 6: this.ModifiedID = fieldValue; break;
                case 7: this.Filler = fieldValue; break;
                default: break;
            }
        }

        /// <summary>
        /// With AutoTrimFields off each field becomes spaces of its full width; with it on each
        /// becomes an empty string.
        /// </summary>
        public void tClearRec()
        {
            for (short i = 0; i <= this.tFieldCount - 1; i++)
            {
                this.tSetFieldValue(i, string.Empty);

            }
        }

        /// <summary>
        /// Copies by reading the source's tRecBuffer through reflection and parsing it here. A null
        /// source, a different simple type name, or any exception in the read assigns an empty
        /// buffer, which leaves every field as tClearRec would.
        /// </summary>
        public void tClone(object sourceRecObj)
        {
            try
            {
                if (sourceRecObj != null)
                {
                    if (sourceRecObj.GetType().Name == this.GetType().Name)
                    {
                        this.tRecBuffer = (string)(this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null));
                    }
                    else
                    {
                        this.tRecBuffer = string.Empty;
                    }

                }
                else { this.tRecBuffer = string.Empty; }
            }
            catch { this.tRecBuffer = string.Empty; }
        }

        /// <summary>
        /// The getter rebuilds the text from the current properties on each read; the setter
        /// replaces all eight properties from the given text.
        /// </summary>
        public string tRecBuffer
        {
            get
            {
                string hold = string.Empty;
                this.PrepAddToRecord();
                for (short i = 0; i <= this.tFieldCount - 1; i++)
                {
                    if (this.tFieldName(i) != "VarPortion")
                    {
                        this.AddToRecord(this.tGetFieldValue(i).PadRight(this.tFieldLength(i)), -1);
                    }
                    else if (this.tFieldName(i) == "VarPortion")
                    {
                        this.AddToRecord(this.tGetFieldValue(i), -1);
                    }

                }
                return this.GetRecord(this.tFixedRecLen);
            }
            set
            {
                this.PrepGetField(value);
                for (short i = 0; i <= this.tFieldCount - 1; i++)
                {
                    if (this.tFieldName(i) != "VarPortion")
                    {
                        // If value is too short, the first slice that runs past its end fails in
                        // GetField, and that field and all later ones get empty strings. With 15
                        // characters, HazmatNumber takes 0 to 9, HazmatClass fails, and the rest
                        // are empty.
                        this.tSetFieldValue(i, this.GetField(this.tFieldLength(i)));
                    }
                    else if (this.tFieldName(i) == "VarPortion")
                    {
                        this.tSetFieldValue(i, this.GetField(-1));
                    }

                }

            }
        }

        public string HazmatNumber
        {
            get { return _hazmatNumber; }
            set
            {
                // Values over ten characters are cut to ten and are not trimmed even with
                // AutoTrimFields on; shorter ones go to GetAutoTrimmedField.
                if (value.Length > 10) _hazmatNumber = value.Substring(0, 10);
                else { _hazmatNumber = this.GetAutoTrimmedField(value, 10); }
            }
        }

        public string HazmatClass
        {
            get { return _hazmatClass; }
            set
            {
                if (value.Length > 10) _hazmatClass = value.Substring(0, 10);
                else { _hazmatClass = this.GetAutoTrimmedField(value, 10); }
            }
        }

        public string Description
        {
            get { return _description; }
            set
            {
                if (value.Length > 100) _description = value.Substring(0, 100);
                else { _description = this.GetAutoTrimmedField(value, 100); }
            }
        }

        public string AorI
        {
            get { return _aorI; }
            set
            {
                if (value.Length > 1) _aorI = value.Substring(0, 1);
                else { _aorI = this.GetAutoTrimmedField(value, 1); }
            }
        }

        public string ModifiedDate
        {
            get { return _modifiedDate; }
            set
            {
                if (value.Length > 8) _modifiedDate = value.Substring(0, 8);
                else { _modifiedDate = this.GetAutoTrimmedField(value, 8); }
            }
        }

        public string Modifiedtime
        {
            get { return _modifiedtime; }
            set
            {
                if (value.Length > 4) _modifiedtime = value.Substring(0, 4);
                else { _modifiedtime = this.GetAutoTrimmedField(value, 4); }
            }
        }

        public string ModifiedID
        {
            get { return _modifiedID; }
            set
            {
                if (value.Length > 7) _modifiedID = value.Substring(0, 7);
                else { _modifiedID = this.GetAutoTrimmedField(value, 7); }
            }
        }

        public string Filler
        {
            get { return _filler; }
            set
            {
                if (value.Length > 180) _filler = value.Substring(0, 180);
                else { _filler = this.GetAutoTrimmedField(value, 180); }
            }
        }

#region Private Methods

        /// <summary>
        /// Used only for values that already fit: trimming removes leading and trailing white
        /// space, otherwise trailing spaces pad to fieldLength.
        /// </summary>
        private string GetAutoTrimmedField(string fieldValue, short fieldLength)
        {
           if (_autoTrimFields)
              return fieldValue.Trim();

            return fieldValue.PadRight(fieldLength);
        }



        //Helper Functions
        string _recordToSplit;
        /// <summary>
        /// One-based position of the next slice, or -1 once the record is used up or a slice
        /// failed.
        /// </summary>
        short _nextStartField;
        private void PrepAddToRecord()
        {
            _recordToBuild = string.Empty;
        }

        /// <summary>
        /// Build and split state live on the instance, so one read or write of tRecBuffer must
        /// finish before another starts on the same object.
        /// </summary>
        string _recordToBuild;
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

        private void PrepGetField(string entireRecord)
        {
            _recordToSplit = entireRecord;
            _nextStartField = 1;
        }

        /// <summary>
        /// A positive length takes that many characters and advances; otherwise the rest is taken.
        /// After Filler (start 140) the cursor reaches 321, past 320, and becomes -1.
        /// </summary>
        private string GetField(short fieldLength)
        {
            string field = string.Empty;
            try
            {
                if (_nextStartField > 0)
                {
                    if (fieldLength > 0)
                    {
                        field = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
                        _nextStartField = (short)(_nextStartField + fieldLength);
                        if (_nextStartField > _recordToSplit.Length) _nextStartField = -1;
                    }
                    else
                    {
                        field = _recordToSplit.Substring(_nextStartField - 1);
                        _nextStartField = -1;
                    }
                }
            }
            catch
            {
                _nextStartField = -1;
                return string.Empty;
            }
            return field;
        }

        /// <summary>
        /// Pads a shorter build with spaces to smallestLength; one at least that long is returned
        /// unchanged.
        /// </summary>
        private string GetRecord(short smallestLength)
        {
            string record = string.Empty;
            if (_recordToBuild.Length < smallestLength)
            {
                if (smallestLength > 0)
                {
                    record = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
                }
                else 
                {
                    record = _recordToBuild;
                }
            }
            else
            {
                record = _recordToBuild;
            }
            return record;
        }
#endregion
    }

}
