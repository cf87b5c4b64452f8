/*
 * Maps a 304-character fixed-width record onto twenty-four string properties and back, using the
 * same scheme as HazmatME. Parallel switch tables give each field index a name, a zero-based start
 * and a width. The tRecBuffer getter pads every property value to its width and joins the values
 * in index order, padding the result to 304. Its setter slices incoming text into consecutive
 * widths and hands each slice to a property setter, which cuts long values and pads or trims the
 * rest according to AutoTrimFields. Changing that flag re-parses the current buffer, and tClone
 * and tClearRec both work through the same setters.
 */
using System;

#pragma warning disable 168 //variable declared but not used
#pragma warning disable 169 //private field is not used
#pragma warning disable 219 //variable assigned but never used
#pragma warning disable 414 //variable assigned but never used

namespace QuaveVik.Zalvero.Common.Objects
{
    [Serializable]
    public class Header : IDisposable, QuaveVik.Zalvero.Common.Objects.IZalveroCommonObject
    {
        /// <summary>
        /// Equals the sum of all 24 widths, ending with Filler at 282 + 22 = 304. A width change
        /// has to be matched here and in every later start position.
        /// </summary>
        private short _fixedRecordLength = 304;
        /// <summary>
        /// Loop bound for every per-field pass; it must equal the number of cases (0 to 23) in the
        /// switch tables.
        /// </summary>
        private int _fieldCount = 24;

        private bool _disposed;
        private bool _autoTrimFields;

#region Record Variables

        private string _iD = string.Empty;
        private string _seq = string.Empty;
        private string _locationNum = string.Empty;
        private string _contactNum = string.Empty;
        private string _letterDate = string.Empty;
        private string _letterTakerID = string.Empty;
        private string _followUpDate = string.Empty;
        private string _followUpTime = string.Empty;
        private string _completeYN = string.Empty;
        private string _keepLetterYN = string.Empty;
        private string _comment1 = string.Empty;
        private string _comment2 = string.Empty;
        private string _letterHeadUsedYN = string.Empty;
        private string _numInches = string.Empty;
        private string _bmpFile = string.Empty;
        private string _returnID = string.Empty;
        private string _formLetterNum = string.Empty;
        private string _createdDate = string.Empty;
        private string _createdTime = string.Empty;
        private string _createdID = string.Empty;
        private string _modifiedDate = string.Empty;
        private string _modifiedTime = string.Empty;
        private string _modifiedID = string.Empty;
        private string _filler = string.Empty;
#endregion

#region Checkin/Checkout

        /// <summary>
        /// Reassigning tRecBuffer to itself re-runs every property setter under the new flag. Seq
        /// holding "12" is stored as "12  " with the flag off and as "12" after it turns on.
        /// </summary>
        public bool AutoTrimFields
        {
           get { return _autoTrimFields; }
           set
           {
              // Set first because GetAutoTrimmedField reads it while the setters run during the
              // re-parse.
              _autoTrimFields = value;
              //access to update the fields appropriately
              this.tRecBuffer = this.tRecBuffer;
           }
        }
        
#endregion CheckinCheckout       

        public Header() { }

        /// <summary>
        /// Sets _disposed and nothing else; no member reads that flag, so later calls behave as
        /// before.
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

        /// <summary>
        /// Index-to-name table matching tFieldByName; indexes outside 0 to 23 give an empty string.
        /// </summary>
        public string tFieldName(short fieldNumber)
        {


            switch (fieldNumber)
            {
                case 0: return "ID";
                case 1: return "Seq";
                case 2: return "LocationNum";
                case 3: return "ContactNum";
                case 4: return "LetterDate";
                case 5: return "LetterTakerID";
                case 6: return "FollowUpDate";
                case 7: return "FollowUpTime";
                case 8: return "CompleteYN";
                case 9: return "KeepLetterYN";
                case 10: return "Comment1";
                case 11: return "Comment2";
                case 12: return "LetterHeadUsedYN";
                case 13: return "NumInches";
                case 14: return "BmpFile";
                case 15: return "ReturnID";
                case 16: return "FormLetterNum";
                case 17: return "CreatedDate";
                case 18: return "CreatedTime";
                case 19: return "CreatedID";
                case 20: return "ModifiedDate";
                case 21: return "ModifiedTime";
                case 22: return "ModifiedID";
                case 23: return "Filler";
                default: return string.Empty;

            }
        }

        /// <summary>
        /// Exact, case-sensitive lookup: "ModifiedTime" maps to 21, but "modifiedtime" or any
        /// unknown name returns -1.
        /// </summary>
        public short tFieldByName(string fieldName)
        {

            switch (fieldName)
            {
                case "ID": return 0;
                case "Seq": return 1;
                case "LocationNum": return 2;
                case "ContactNum": return 3;
                case "LetterDate": return 4;
                case "LetterTakerID": return 5;
                case "FollowUpDate": return 6;
                case "FollowUpTime": return 7;
                case "CompleteYN": return 8;
                case "KeepLetterYN": return 9;
                case "Comment1": return 10;
                case "Comment2": return 11;
                case "LetterHeadUsedYN": return 12;
                case "NumInches": return 13;
                case "BmpFile": return 14;
                case "ReturnID": return 15;
                case "FormLetterNum": return 16;
                case "CreatedDate": return 17;
                case "CreatedTime": return 18;
                case "CreatedID": return 19;
                case "ModifiedDate": return 20;
                case "ModifiedTime": return 21;
                case "ModifiedID": return 22;
                case "Filler": return 23;
                default: return -1;
            }
        }

        /// <summary>
        /// Each start is the previous start plus the previous width: Comment2 at 46 + 60 = 106,
        /// BmpFile at 167 + 5 = 172. An invalid index returns 0, which cannot be told apart from
        /// field 0.
        /// </summary>
        public short tFieldStartPosition(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0: return 0;
                case 1: return 7;
                case 2: return 11;
                case 3: return 13;
                case 4: return 17;
                case 5: return 25;
                case 6: return 32;
                case 7: return 40;
                case 8: return 44;
                case 9: return 45;
                case 10: return 46;
                case 11: return 106;
                case 12: return 166;
                case 13: return 167;
                case 14: return 172;
                case 15: return 232;
                case 16: return 239;
                case 17: return 244;
                case 18: return 252;
                case 19: return 256;
                case 20: return 263;
                case 21: return 271;
                case 22: return 275;
                case 23: return 282;
                default: return 0;
            }
        }

        /// <summary>
        /// These widths drive padding in the tRecBuffer getter and slicing in its setter, and they
        /// must match the truncation limits in the property setters. An invalid index gives 0.
        /// </summary>
        public short tFieldLength(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0: return 7;
                case 1: return 4;
                case 2: return 2;
                case 3: return 4;
                case 4: return 8;
                case 5: return 7;
                case 6: return 8;
                case 7: return 4;
                case 8: return 1;
                case 9: return 1;
                case 10: return 60;
                case 11: return 60;
                case 12: return 1;
                case 13: return 5;
                case 14: return 60;
                case 15: return 7;
                case 16: return 5;
                case 17: return 8;
                case 18: return 4;
                case 19: return 7;
                case 20: return 8;
                case 21: return 4;
                case 22: return 7;
                case 23: return 22;
                default: return 0;
            }
        }

        /// <summary>
        /// Returns whatever the setter stored: full width with trailing spaces if AutoTrimFields
        /// was off at the time, trimmed if it was on. Unknown indexes give an empty string.
        /// </summary>
        public string tGetFieldValue(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0: return this.ID;
                case 1: return this.Seq;
                case 2: return this.LocationNum;
                case 3: return this.ContactNum;
                case 4: return this.LetterDate;
                case 5: return this.LetterTakerID;
                case 6: return this.FollowUpDate;
                case 7: return this.FollowUpTime;
                case 8: return this.CompleteYN;
                case 9: return this.KeepLetterYN;
                case 10: return this.Comment1;
                case 11: return this.Comment2;
                case 12: return this.LetterHeadUsedYN;
                case 13: return this.NumInches;
                case 14: return this.BmpFile;
                case 15: return this.ReturnID;
                case 16: return this.FormLetterNum;
                case 17: return this.CreatedDate;
                case 18: return this.CreatedTime;
                case 19: return this.CreatedID;
                case 20: return this.ModifiedDate;
                case 21: return this.ModifiedTime;
                case 22: return this.ModifiedID;
                case 23: return this.Filler;
                default: return string.Empty;
            }
        }

        /// <summary>
        /// Same cutting, padding or trimming as a direct property assignment; unknown indexes do
        /// nothing, and a null value throws because the setter reads its Length.
        /// </summary>
        public void tSetFieldValue(short fieldNumber, string fieldValue)
        {
            switch (fieldNumber)
            {
                case 0: this.ID = fieldValue; break;
                case 1: this.Seq = fieldValue; break;
                case 2: this.LocationNum = fieldValue; break;
                case 3: this.ContactNum = fieldValue; break;
                case 4: this.LetterDate = fieldValue; break;
                case 5: this.LetterTakerID = fieldValue; break;
                case 6: this.FollowUpDate = fieldValue; break;
                case 7: this.FollowUpTime = fieldValue; break;
                case 8: this.CompleteYN = fieldValue; break;
                case 9: this.KeepLetterYN = fieldValue; break;
                case 10: this.Comment1 = fieldValue; break;
                case 11: this.Comment2 = fieldValue; break;
                case 12: this.LetterHeadUsedYN = fieldValue; break;
                case 13: this.NumInches = fieldValue; break;
                case 14: this.BmpFile = fieldValue; break;
                case 15: this.ReturnID = fieldValue; break;
                case 16: this.FormLetterNum = fieldValue; break;
                case 17: this.CreatedDate = fieldValue; break;
                case 18: this.CreatedTime = fieldValue; break;
                case 19: this.CreatedID = fieldValue; break;
                case 20: this.ModifiedDate = fieldValue; break;
                case 21: this.ModifiedTime = fieldValue; break;
                case 22: this.ModifiedID = fieldValue; break;
                case 23: this.Filler = fieldValue; break;
                default: break;
            }
        }

        /// <summary>
        /// With AutoTrimFields off each field becomes spaces of its full width, e.g. Comment1
        /// becomes 60 spaces and the buffer becomes 304 spaces; with it on each field is empty.
        /// </summary>
        public void tClearRec()
        {
            for (short i = 0; i <= this.tFieldCount - 1; i++)
            {
                this.tSetFieldValue(i, string.Empty);

            }
        }

        /// <summary>
        /// The copy goes through this object's setters, so it follows this object's own
        /// AutoTrimFields setting rather than the source's.
        /// </summary>
        public void tClone(object sourceRecObj)
        {
            try
            {
                if (sourceRecObj != null)
                {
                    // Only the simple type name is compared. A different type that merely shares
                    // the name reaches the reflective read, and any exception there is caught
                    // below.
                    if (sourceRecObj.GetType().Name == this.GetType().Name)
                    {
                        this.tRecBuffer = (string)(this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null));
                    }
                    else
                    {
                        // An empty buffer makes the first slice fail in GetField, so every field
                        // is set from an empty string, the same result as tClearRec.
                        this.tRecBuffer = string.Empty;
                    }

                }
                else { this.tRecBuffer = string.Empty; }
            }
            catch { this.tRecBuffer = string.Empty; }
        }

        public string tRecBuffer
        {
            get
            {
                string hold = string.Empty;
                // Resets the shared build buffer; without this each read would append onto the
                // previous build.
                this.PrepAddToRecord();
                for (short i = 0; i <= this.tFieldCount - 1; i++)
                {
                    if (this.tFieldName(i) != "VarPortion")
                    {
                        // Padding here restores full width for values stored trimmed, so the built
                        // text is 304 characters whatever AutoTrimFields is.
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
                // Null is not checked here; its first slice fails inside GetField, so every field
                // ends up empty.
                this.PrepGetField(value);
                for (short i = 0; i <= this.tFieldCount - 1; i++)
                {
                    if (this.tFieldName(i) != "VarPortion")
                    {
                        // Each call consumes the next width. A 50-character value fills ID through
                        // KeepLetterYN (offsets 0 to 45); Comment1 needs 60 characters from 46 and
                        // fails, so it and every later field become empty strings.
                        this.tSetFieldValue(i, this.GetField(this.tFieldLength(i)));
                    }
                    else if (this.tFieldName(i) == "VarPortion")
                    {
                        this.tSetFieldValue(i, this.GetField(-1));
                    }

                }

            }
        }

        public string ID
        {
            get { return _iD; }
            set
            {
                // Longer than seven characters: cut to the first seven without trimming, even with
                // AutoTrimFields on, so "ABC12345" is stored as "ABC1234".
                if (value.Length > 7) _iD = value.Substring(0, 7);
                else { _iD = this.GetAutoTrimmedField(value, 7); }
            }
        }

        public string Seq
        {
            get { return _seq; }
            set
            {
                if (value.Length > 4) _seq = value.Substring(0, 4);
                else { _seq = this.GetAutoTrimmedField(value, 4); }
            }
        }

        public string LocationNum
        {
            get { return _locationNum; }
            set
            {
                if (value.Length > 2) _locationNum = value.Substring(0, 2);
                else { _locationNum = this.GetAutoTrimmedField(value, 2); }
            }
        }

        public string ContactNum
        {
            get { return _contactNum; }
            set
            {
                if (value.Length > 4) _contactNum = value.Substring(0, 4);
                else { _contactNum = this.GetAutoTrimmedField(value, 4); }
            }
        }

        public string LetterDate
        {
            get { return _letterDate; }
            set
            {
                if (value.Length > 8) _letterDate = value.Substring(0, 8);
                else { _letterDate = this.GetAutoTrimmedField(value, 8); }
            }
        }

        public string LetterTakerID
        {
            get { return _letterTakerID; }
            set
            {
                if (value.Length > 7) _letterTakerID = value.Substring(0, 7);
                else { _letterTakerID = this.GetAutoTrimmedField(value, 7); }
            }
        }

        public string FollowUpDate
        {
            get { return _followUpDate; }
            set
            {
                if (value.Length > 8) _followUpDate = value.Substring(0, 8);
                else { _followUpDate = this.GetAutoTrimmedField(value, 8); }
            }
        }

        public string FollowUpTime
        {
            get { return _followUpTime; }
            set
            {
                if (value.Length > 4) _followUpTime = value.Substring(0, 4);
                else { _followUpTime = this.GetAutoTrimmedField(value, 4); }
            }
        }

        public string CompleteYN
        {
            get { return _completeYN; }
            set
            {
                // One-character flag field: "Yes" is stored as "Y", and an empty string becomes a
                // single space unless AutoTrimFields is on.
                if (value.Length > 1) _completeYN = value.Substring(0, 1);
                else { _completeYN = this.GetAutoTrimmedField(value, 1); }
            }
        }

        public string KeepLetterYN
        {
            get { return _keepLetterYN; }
            set
            {
                if (value.Length > 1) _keepLetterYN = value.Substring(0, 1);
                else { _keepLetterYN = this.GetAutoTrimmedField(value, 1); }
            }
        }

        public string Comment1
        {
            get { return _comment1; }
            set
            {
                // A 61-character comment keeps its first 60 characters. With trimming on, a
                // shorter comment loses its surrounding spaces, and the buffer getter pads it back
                // to 60.
                if (value.Length > 60) _comment1 = value.Substring(0, 60);
                else { _comment1 = this.GetAutoTrimmedField(value, 60); }
            }
        }

        public string Comment2
        {
            get { return _comment2; }
            set
            {
                if (value.Length > 60) _comment2 = value.Substring(0, 60);
                else { _comment2 = this.GetAutoTrimmedField(value, 60); }
            }
        }

        public string LetterHeadUsedYN
        {
            get { return _letterHeadUsedYN; }
            set
            {
                if (value.Length > 1) _letterHeadUsedYN = value.Substring(0, 1);
                else { _letterHeadUsedYN = this.GetAutoTrimmedField(value, 1); }
            }
        }

        public string NumInches
        {
            get { return _numInches; }
            set
            {
                if (value.Length > 5) _numInches = value.Substring(0, 5);
                else { _numInches = this.GetAutoTrimmedField(value, 5); }
            }
        }

        public string BmpFile
        {
            get { return _bmpFile; }
            set
            {
                if (value.Length > 60) _bmpFile = value.Substring(0, 60);
                else { _bmpFile = this.GetAutoTrimmedField(value, 60); }
            }
        }

        public string ReturnID
        {
            get { return _returnID; }
            set
            {
                if (value.Length > 7) _returnID = value.Substring(0, 7);
                else { _returnID = this.GetAutoTrimmedField(value, 7); }
            }
        }

        public string FormLetterNum
        {
            get { return _formLetterNum; }
            set
            {
                if (value.Length > 5) _formLetterNum = value.Substring(0, 5);
                else { _formLetterNum = this.GetAutoTrimmedField(value, 5); }
            }
        }

        public string CreatedDate
        {
            get { return _createdDate; }
            set
            {
                if (value.Length > 8) _createdDate = value.Substring(0, 8);
                else { _createdDate = this.GetAutoTrimmedField(value, 8); }
            }
        }

        public string CreatedTime
        {
            get { return _createdTime; }
            set
            {
                if (value.Length > 4) _createdTime = value.Substring(0, 4);
                else { _createdTime = this.GetAutoTrimmedField(value, 4); }
            }
        }

        public string CreatedID
        {
            get { return _createdID; }
            set
            {
                if (value.Length > 7) _createdID = value.Substring(0, 7);
                else { _createdID = this.GetAutoTrimmedField(value, 7); }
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

        public string ModifiedTime
        {
            get { return _modifiedTime; }
            set
            {
                if (value.Length > 4) _modifiedTime = value.Substring(0, 4);
                else { _modifiedTime = this.GetAutoTrimmedField(value, 4); }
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
                // Last field; its 22 characters end at offset 304, matching tFixedRecLen.
                if (value.Length > 22) _filler = value.Substring(0, 22);
                else { _filler = this.GetAutoTrimmedField(value, 22); }
            }
        }

#region Private Methods

        /// <summary>
        /// Reached only for values within the width. "  7" in Seq becomes "7" with trimming on and
        /// "  7 " with it off.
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
        /// One-based position of the next slice in _recordToSplit, or -1 once the record is
        /// exhausted or a slice has failed; after that GetField returns empty strings.
        /// </summary>
        short _nextStartField;
        private void PrepAddToRecord()
        {
            _recordToBuild = string.Empty;
        }

        /// <summary>
        /// Accumulates text during the tRecBuffer getter. Like the split state it lives on the
        /// instance, so one read or write must finish before another starts on the same object.
        /// </summary>
        string _recordToBuild;
        /// <summary>
        /// Pads first only for a positive fieldLength; the getter pads before calling and passes
        /// -1.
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

        private void PrepGetField(string entireRecord)
        {
            _recordToSplit = entireRecord;
            // The cursor starts at 1, so GetField subtracts one to get the zero-based Substring
            // index.
            _nextStartField = 1;
        }

        /// <summary>
        /// A positive length takes that many characters at the cursor and moves it forward; a
        /// length of zero or less takes the rest and ends the scan. Reading Filler from a
        /// 304-character record moves the cursor from 283 to 305, past the end, so it becomes -1.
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
                // Any failed slice, such as from a record that is too short or null, ends the scan
                // and yields an empty string.
                _nextStartField = -1;
                return string.Empty;
            }
            return field;
        }

        /// <summary>
        /// The Substring after padding keeps exactly smallestLength characters. A build at least
        /// that long, or a length of zero or less, is returned unchanged.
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
