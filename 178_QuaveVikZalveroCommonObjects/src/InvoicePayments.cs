/*
 * Maps an invoice payment record to and from a single text line: thirteen fixed-width columns
 * totalling 256 characters, followed by an open-ended VarPortion. Each column is a string property
 * whose setter cuts, trims or space-pads the value. Index-keyed tables for name, start, width, get
 * and set let tRecBuffer walk the fields in order 0 to 13. Reading tRecBuffer rebuilds the line
 * from the properties through the fRecordToBuild buffer. Assigning it splits the line with a
 * cursor over fRecordToSplit and pushes each slice back through the setters. AutoTrimFields and
 * tClone both round-trip through tRecBuffer, so the field tables and property setters must stay in
 * step.
 */
using System;
using QuaveVik.Zalvero.Common.Enumerations;

namespace QuaveVik.Zalvero.Common.Objects
{
    [Serializable]
    public class InvoicePayments : IDisposable, IZalveroCommonObject
    {
        #region private fields
        /// <summary>
        /// Set by the private Dispose overload on its first call; later calls leave it as it is.
        /// </summary>
        private bool fDisposed;
        /// <summary>
        /// Chooses how GetAutoTrimmedField treats values no longer than their column. False, the
        /// default, pads them with spaces to full width; true strips leading and trailing blanks.
        /// </summary>
        private bool fAutoTrimFields = false;

        /// <summary>
        /// Equals the sum of the thirteen fixed widths in tFieldLength
        /// (20+8+3+8+8+50+8+4+7+8+4+7+121 = 256), which is also where VarPortion starts. GetRecord
        /// pads the built line to at least this length.
        /// </summary>
        private short fFixedRecordLength = 256;
        /// <summary>
        /// Field indexes run 0 to 13, and the tRecBuffer loops stop at tFieldCount - 1, so this
        /// count must match the cases in the tField switch tables.
        /// </summary>
        private int fFieldCount = 14;

        /// <summary>
        /// Column values as the setters leave them: cut to width, trimmed, or padded to width,
        /// depending on AutoTrimFields.
        /// </summary>
        private string fInvoiceNumber = string.Empty;
        private string fPaymentDate = string.Empty;
        private string fSeq = string.Empty;
        private string fPaymentAmount = string.Empty;
        private string fEntryDate = string.Empty;
        private string fComments = string.Empty;
        private string fCreatedDate = string.Empty;
        private string fCreatedTime = string.Empty;
        private string fCreatedID = string.Empty;
        private string fModifiedDate = string.Empty;
        private string fModifiedTime = string.Empty;
        private string fModifiedID = string.Empty;
        private string fFiller = string.Empty;
        /// <summary>
        /// Unlimited text, stored as given and placed after column 256 in the record.
        /// </summary>
        private string fVarPortion = string.Empty;

        /// <summary>
        /// Parse cursor shared by PrepGetField and GetField. It holds the line being split and the
        /// 1-based position of the next unread character; -1 means nothing more can be read.
        /// </summary>
        private string fRecordToSplit;
        private short fnextStartField;
        /// <summary>
        /// Output buffer shared by PrepAddToRecord, AddToRecord and GetRecord; it is reset at the
        /// start of each tRecBuffer read.
        /// </summary>
        private string fRecordToBuild;
        #endregion

        #region Properties
        //InvoicePayments Auto-trimm properties
        /// <summary>
		/// Trims blank spaces at the beginning and end of each field
		/// </summary>
		public bool AutoTrimFields
		{
            get
            {
                return fAutoTrimFields;
            }
            set
            {
                // The flag is stored before the round trip below, so the re-parse already uses the
                // new mode.
                fAutoTrimFields = value;
                // Rebuilds the line from the current fields and parses it back, sending every
                // column through its setter again. Turning trimming on strips the padding off
                // stored values; turning it off pads them back to full width.
                tRecBuffer = tRecBuffer;
            }
        }

        /// <summary>
		/// InvoicePayments is a fixed record length import/export object that is always 256 characters
		/// </summary>
		public int tFieldCount
        {
            get
            {
                return fFieldCount;
            }
        }

        /// <summary>
		/// InvoicePayments is a fixed record length import/export object that is always 256 characters
		/// </summary>
		public short tFixedRecLen
        {
            get
            {
                return fFixedRecordLength;
            }
        }

        /// <summary>
		/// InvoicePayments record buffer is comprised of the sum of all of the [length,column] pairs.
		/// </summary>
		public string tRecBuffer
        {
            get
            {
                string
                v_tRecBuffer = string.Empty;
                // Clears the buffer so each read produces a fresh line instead of appending to an
                // earlier one.
                PrepAddToRecord();
                for (short byte2 = 0; (byte2 <= (tFieldCount - 1)); byte2 = (short)(byte2 + 1))
                {
                    if (tFieldName(byte2) != "VarPortion")
                    {
                        // Each fixed column is padded to its width here, so even a trimmed value
                        // fills exactly its slot. AddToRecord gets -1 and appends the text
                        // unchanged.
                        AddToRecord(tGetFieldValue(byte2).PadRight(tFieldLength(byte2)), -1);
                    }
                    else if (tFieldName(byte2) == "VarPortion")
                    {
                        // VarPortion goes on unpadded, so anything it holds extends the line past
                        // 256 characters.
                        AddToRecord(tGetFieldValue(byte2), -1);
                    }
                }
                // A line shorter than 256 is space-padded to 256; a longer one, from a non-empty
                // VarPortion, is returned whole.
                return GetRecord(tFixedRecLen);
            }

            set
            {
                // Resets the cursor to the first character before the fields are pulled off in
                // index order.
                PrepGetField(value);
                for (short byte1 = 0; (byte1 <= (tFieldCount - 1)); byte1 = (short)(byte1 + 1))
                {
                    if (tFieldName(byte1) != "VarPortion")
                    {
                        // Each call takes the next tFieldLength characters. With a 100-character
                        // line, fields 0 to 5 end at 97, then CreatedDate needs characters 97 to
                        // 104 and the Substring fails. CreatedDate and every later field then come
                        // back empty, and the partial tail is dropped rather than read.
                        tSetFieldValue(byte1, GetField(tFieldLength(byte1)));
                    }
                    else if (tFieldName(byte1) == "VarPortion")
                    {
                        // VarPortion takes everything after column 256. A 300-character line gives
                        // it 44 characters, while a line of exactly 256 leaves it empty because
                        // the cursor is already at -1.
                        tSetFieldValue(byte1, GetField(-1));
                    }
                }
            }
        }


        public string InvoiceNumber
        {
            get
            {
                return fInvoiceNumber;
            }

            set
            {
                // A value longer than 20 is cut to its first 20 characters without trimming.
                // Shorter ones go through GetAutoTrimmedField, so "INV1" is stored as INV1 plus 16
                // spaces, or as INV1 when AutoTrimFields is on. Reading Length on a null value
                // throws NullReferenceException.
                if (value.Length > 20)
                {
                    fInvoiceNumber = value.Substring(0, 20);
                }
                else
                {
                    fInvoiceNumber = GetAutoTrimmedField(value, 20);
                }
            }
        }
        public string PaymentDate
        {
            get
            {
                return fPaymentDate;
            }

            set
            {
                // Same rule as InvoiceNumber, at width 8, the width tFieldLength gives for field
                // 1.
                if (value.Length > 8)
                {
                    fPaymentDate = value.Substring(0, 8);
                }
                else
                {
                    fPaymentDate = GetAutoTrimmedField(value, 8);
                }
            }
        }
        public string Seq
        {
            get
            {
                return fSeq;
            }

            set
            {
                // Width 3: "12345" is stored as "123", and "7" as "7" plus two spaces when not
                // trimming.
                if (value.Length > 3)
                {
                    fSeq = value.Substring(0, 3);
                }
                else
                {
                    fSeq = GetAutoTrimmedField(value, 3);
                }
            }
        }
        public string PaymentAmount
        {
            get
            {
                return fPaymentAmount;
            }

            set
            {
                // Width 8; the amount is kept as text with no numeric check.
                if (value.Length > 8)
                {
                    fPaymentAmount = value.Substring(0, 8);
                }
                else
                {
                    fPaymentAmount = GetAutoTrimmedField(value, 8);
                }
            }
        }
        public string EntryDate
        {
            get
            {
                return fEntryDate;
            }

            set
            {
                if (value.Length > 8)
                {
                    fEntryDate = value.Substring(0, 8);
                }
                else
                {
                    fEntryDate = GetAutoTrimmedField(value, 8);
                }
            }
        }
        public string Comments
        {
            get
            {
                return fComments;
            }

            set
            {
                // Width 50; a longer comment loses everything past its fiftieth character.
                if (value.Length > 50)
                {
                    fComments = value.Substring(0, 50);
                }
                else
                {
                    fComments = GetAutoTrimmedField(value, 50);
                }
            }
        }
        public string CreatedDate
        {
            get
            {
                return fCreatedDate;
            }

            set
            {
                if (value.Length > 8)
                {
                    fCreatedDate = value.Substring(0, 8);
                }
                else
                {
                    fCreatedDate = GetAutoTrimmedField(value, 8);
                }
            }
        }
        public string CreatedTime
        {
            get
            {
                return fCreatedTime;
            }

            set
            {
                if (value.Length > 4)
                {
                    fCreatedTime = value.Substring(0, 4);
                }
                else
                {
                    fCreatedTime = GetAutoTrimmedField(value, 4);
                }
            }
        }
        public string CreatedID
        {
            get
            {
                return fCreatedID;
            }

            set
            {
                if (value.Length > 7)
                {
                    fCreatedID = value.Substring(0, 7);
                }
                else
                {
                    fCreatedID = GetAutoTrimmedField(value, 7);
                }
            }
        }
        public string ModifiedDate
        {
            get
            {
                return fModifiedDate;
            }

            set
            {
                if (value.Length > 8)
                {
                    fModifiedDate = value.Substring(0, 8);
                }
                else
                {
                    fModifiedDate = GetAutoTrimmedField(value, 8);
                }
            }
        }
        public string ModifiedTime
        {
            get
            {
                return fModifiedTime;
            }

            set
            {
                if (value.Length > 4)
                {
                    fModifiedTime = value.Substring(0, 4);
                }
                else
                {
                    fModifiedTime = GetAutoTrimmedField(value, 4);
                }
            }
        }
        public string ModifiedID
        {
            get
            {
                return fModifiedID;
            }

            set
            {
                if (value.Length > 7)
                {
                    fModifiedID = value.Substring(0, 7);
                }
                else
                {
                    fModifiedID = GetAutoTrimmedField(value, 7);
                }
            }
        }
        public string Filler
        {
            get
            {
                return fFiller;
            }

            set
            {
                // Width 121, the last fixed column, covering offsets 135 to 255.
                if (value.Length > 121)
                {
                    fFiller = value.Substring(0, 121);
                }
                else
                {
                    fFiller = GetAutoTrimmedField(value, 121);
                }
            }
        }
        public string VarPortion
        {
            get
            {
                return fVarPortion;
            }

            set
            {
                // No length limit or padding is applied here; whatever is assigned is written
                // after the fixed part by tRecBuffer.
                fVarPortion = value;
            }
        }
        #endregion

        #region Methods
        public InvoicePayments()
        {
         }

        /// <summary>
        /// Calls the private overload, which only sets fDisposed, then asks the garbage collector
        /// to skip finalization for this instance.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
		/// Dispose method
		/// </summary>
		/// <param name="disposing"></param>
		private void Dispose(bool disposing)
        {
            // Only the first call changes the flag, and the disposing argument is not consulted.
            if (!this.fDisposed)
            {
                this.fDisposed = true;
            }
        }

        public string tFieldName
            (short fieldNumber)
        {
            // Maps an index to its property name. tRecBuffer compares the result with "VarPortion"
            // to decide how to read or write the field; any index outside 0 to 13 gives an empty
            // string.
            switch (fieldNumber)
            {
                case 0:
                    return "InvoiceNumber";
                case 1:
                    return "PaymentDate";
                case 2:
                    return "Seq";
                case 3:
                    return "PaymentAmount";
                case 4:
                    return "EntryDate";
                case 5:
                    return "Comments";
                case 6:
                    return "CreatedDate";
                case 7:
                    return "CreatedTime";
                case 8:
                    return "CreatedID";
                case 9:
                    return "ModifiedDate";
                case 10:
                    return "ModifiedTime";
                case 11:
                    return "ModifiedID";
                case 12:
                    return "Filler";
                case 13:
                    return "VarPortion";
            }
            return string.Empty;
        }

        public short tFieldByName
            (string fieldName)
        {
            // Inverse of tFieldName; the match is case-sensitive and an unknown name returns -1.
            switch (fieldName)
            {
                case "InvoiceNumber":
                    return 0;
                case "PaymentDate":
                    return 1;
                case "Seq":
                    return 2;
                case "PaymentAmount":
                    return 3;
                case "EntryDate":
                    return 4;
                case "Comments":
                    return 5;
                case "CreatedDate":
                    return 6;
                case "CreatedTime":
                    return 7;
                case "CreatedID":
                    return 8;
                case "ModifiedDate":
                    return 9;
                case "ModifiedTime":
                    return 10;
                case "ModifiedID":
                    return 11;
                case "Filler":
                    return 12;
                case "VarPortion":
                    return 13;
            }
            return -1;
        }

        public short tFieldStartPosition
            (short fieldNumber)
        {
            // Zero-based column offsets, each the running total of the widths before it:
            // InvoiceNumber at 0, PaymentDate at 20, Seq at 28. tRecBuffer does not use these and
            // relies on reading fields in index order, so offsets and widths must be edited
            // together. Unknown indexes return 0.
            switch (fieldNumber)
            {
                case 0:
                    return 0;
                case 1:
                    return 20;
                case 2:
                    return 28;
                case 3:
                    return 31;
                case 4:
                    return 39;
                case 5:
                    return 47;
                case 6:
                    return 97;
                case 7:
                    return 105;
                case 8:
                    return 109;
                case 9:
                    return 116;
                case 10:
                    return 124;
                case 11:
                    return 128;
                case 12:
                    return 135;
                case 13:
                    return 256;
            }
            return 0;
        }

        public short tFieldLength
            (short fieldNumber)
        {
            // Column widths per index. VarPortion's 16128 is not used by tRecBuffer, which reads
            // the whole remainder for that field and writes it unpadded. Unknown indexes return 0.
            switch (fieldNumber)
            {
                case 0:
                    return 20;
                case 1:
                    return 8;
                case 2:
                    return 3;
                case 3:
                    return 8;
                case 4:
                    return 8;
                case 5:
                    return 50;
                case 6:
                    return 8;
                case 7:
                    return 4;
                case 8:
                    return 7;
                case 9:
                    return 8;
                case 10:
                    return 4;
                case 11:
                    return 7;
                case 12:
                    return 121;
                case 13:
                    return 16128;
            }
            return 0;
        }

        public string tGetFieldValue
            (short fieldNumber)
        {
            // Index-based getter used by tRecBuffer when building the line; an out-of-range index
            // gives an empty string.
            switch (fieldNumber)
            {
                case 0:
                    return InvoiceNumber;
                case 1:
                    return PaymentDate;
                case 2:
                    return Seq;
                case 3:
                    return PaymentAmount;
                case 4:
                    return EntryDate;
                case 5:
                    return Comments;
                case 6:
                    return CreatedDate;
                case 7:
                    return CreatedTime;
                case 8:
                    return CreatedID;
                case 9:
                    return ModifiedDate;
                case 10:
                    return ModifiedTime;
                case 11:
                    return ModifiedID;
                case 12:
                    return Filler;
                case 13:
                    return VarPortion;
            }
            return string.Empty;
        }

        public void tSetFieldValue
            (short fieldNumber, string fieldValue)
        {
            // Index-based setter that routes through the properties, so parsed slices get the same
            // truncation and trim-or-pad treatment as direct assignments. Unknown indexes are
            // ignored.
            switch (fieldNumber)
            {
                case 0:
                    InvoiceNumber = fieldValue;
                    break;
                case 1:
                    PaymentDate = fieldValue;
                    break;
                case 2:
                    Seq = fieldValue;
                    break;
                case 3:
                    PaymentAmount = fieldValue;
                    break;
                case 4:
                    EntryDate = fieldValue;
                    break;
                case 5:
                    Comments = fieldValue;
                    break;
                case 6:
                    CreatedDate = fieldValue;
                    break;
                case 7:
                    CreatedTime = fieldValue;
                    break;
                case 8:
                    CreatedID = fieldValue;
                    break;
                case 9:
                    ModifiedDate = fieldValue;
                    break;
                case 10:
                    ModifiedTime = fieldValue;
                    break;
                case 11:
                    ModifiedID = fieldValue;
                    break;
                case 12:
                    Filler = fieldValue;
                    break;
                case 13:
                    VarPortion = fieldValue;
                    break;
            }
        }

        public void tClearRec()
        {
            // Assigns an empty string to each field through its setter. Fixed columns become
            // spaces of their width, or empty when trimming, and VarPortion becomes empty.
            for (short byte0 = 0; (byte0 <= tFieldCount); byte0 = (short)(byte0 + 1))
            {
                tSetFieldValue(byte0, string.Empty);
            }
        }

        public void tClone(object sourceRecObj)
        {
            try
            {
                // Copies by text: the source's tRecBuffer is read and parsed into this instance.
                // The copy's fields are therefore shaped by this instance's AutoTrimFields, not
                // the source's.
                if (sourceRecObj != null)
                {
                    // Types are matched on the short Name only. A null source or a differently
                    // named type clears this record by parsing an empty line.
                    if (sourceRecObj.GetType().Name == this.GetType().Name)
                    {
                        // The property is looked up on this type and invoked on the source through
                        // reflection.
                        this.tRecBuffer = ((string)(this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null)));
                    }
                    else
                    {
                        this.tRecBuffer = string.Empty;
                    }
                }
                else
                {
                    this.tRecBuffer = string.Empty;
                }
            }
            catch
            {
                // Any exception while reading or parsing leaves the record in the same cleared
                // state as a mismatched source.
                this.tRecBuffer = string.Empty;
            }
        }

        /// <summary>
        /// private string GetAutoTrimmedField()
        /// 
        /// </summary>
        /// <param name="fieldValue">string</param>
        /// <param name="fieldLength">short</param>
        /// <returns>string</returns>
        private string GetAutoTrimmedField(string fieldValue, short fieldLength)
        {
            // Callers pass only values no longer than fieldLength, so PadRight yields exactly that
            // width. In trim mode the result may be shorter, or even empty.
            if (fAutoTrimFields)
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
            // Must run before the AddToRecord calls of one build.
            fRecordToBuild = string.Empty;
        }

        private void AddToRecord(string field, short fieldLength)
        {
            // tRecBuffer always passes -1, so padding happens in the caller and this method just
            // appends. A positive width would pad but never truncate.
            if (fieldLength > 0)
            {
                fRecordToBuild += field.PadRight(fieldLength);
            }
            else
            {
                fRecordToBuild += field;
            }
        }

        private void PrepGetField(string entireRecord)
        {
            // The cursor starts at 1, a 1-based position, and GetField subtracts 1 for Substring.
            // A null line makes the first Substring throw, which GetField turns into empty fields.
            fRecordToSplit = entireRecord;
            fnextStartField = 1;
        }

        private string GetField(short fieldLength)
        {
            string vField = string.Empty;
            try
            {
                // Once the cursor is -1, every further call returns an empty string without
                // touching the line.
                if (fnextStartField > 0)
                {
                    if (fieldLength > 0)
                    {
                        // Throws when fewer than fieldLength characters remain; the catch below
                        // turns that into an empty field and stops the cursor.
                        vField = fRecordToSplit.Substring(fnextStartField - 1, fieldLength);
                        fnextStartField += fieldLength;
                        if (fnextStartField > fRecordToSplit.Length)
                        {
                            // Reached exactly at the end of the line: with 256 characters, Filler
                            // leaves the cursor at 257, so it is marked finished.
                            fnextStartField = -1;
                        }
                    }
                    else
                    {
                        // A zero or negative width takes the rest of the line from the cursor.
                        vField = fRecordToSplit.Substring(fnextStartField - 1);
                        fnextStartField = -1;
                    }
                }
            }
            catch
            {
                fnextStartField = -1;
                return string.Empty;
            }
            return vField;
        }

        private string GetRecord(short smallestLength)
        {
            string v_tRecBuffer = string.Empty;

            // Pads only when the line is shorter than smallestLength. PadRight already gives
            // exactly that length, so the Substring does not shorten anything. A zero or negative
            // minimum returns the buffer unchanged.
            if (fRecordToBuild.Length < smallestLength)
            {
                if (smallestLength > 0)
                {
                    v_tRecBuffer = fRecordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
                }
                else
                {
                    v_tRecBuffer = fRecordToBuild;
                }
            }
            else
            {
                // A line at or over the minimum is returned whole, which keeps VarPortion intact.
                v_tRecBuffer = fRecordToBuild;
            }
            return v_tRecBuffer;
        }
        #endregion
    }
}
