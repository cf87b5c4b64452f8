/*
 * Holds one fixed-width text record of 21 string fields, 386 characters long, and converts between
 * the separate field values and the flat text. Each property setter cuts a value to its field
 * width, or, when the value is shorter, pads it or trims it according to AutoTrimFields. Reading
 * tRecBuffer pads every field and joins them in index order. Writing it slices the text at the
 * field widths through a 1-based cursor and passes each slice to the matching setter. The numbered
 * t-members map indices to names, widths, offsets and properties, and clearing, cloning and
 * changing the trim flag are all built on them and on tRecBuffer.
 */
using System;

namespace QuaveVik.Zalvero.Common.Objects
{
    /// <summary>
    /// Because the class is Serializable, the scratch fields used while building or splitting a
    /// record are serialized along with the field values.
    /// </summary>
    [ Serializable() ]
    public class SweetCHGString : System.IDisposable, IZalveroCommonObject
    {
        /// <summary>
        /// Set by the first Dispose call, so later calls skip the body.
        /// </summary>
        private bool _disposed;
        /// <summary>
        /// Equals the sum of the 21 widths in tFieldLength:
        /// 3+1+15+1+1+11+8+8+11+11+6+6+255+11+4+7+7+5+11+1+3 = 386. If a width changes, this value,
        /// tFieldLength, tFieldStartPosition and that field's setter must all change together.
        /// </summary>
        private short _fixedRecordLength = 386;
        /// <summary>
        /// Loop bound for tRecBuffer and tClearRec. It must match the indices 0 to 20 handled by
        /// every switch below.
        /// </summary>
        private int _fieldCount = 21;
        /// <summary>
        /// When true, values no longer than their width are trimmed instead of padded. See
        /// GetAutoTrimmedField.
        /// </summary>
        private bool _autoTrimFields;
        /// <summary>
        /// Text being split by the tRecBuffer setter. PrepGetField stores it and GetField reads
        /// from it.
        /// </summary>
        private String _recordToSplit;
        /// <summary>
        /// 1-based position in _recordToSplit where the next GetField slice starts. A value of -1
        /// means the text is used up or a slice failed; from then on every GetField returns an
        /// empty string.
        /// </summary>
        private short _nextStartField;
        /// <summary>
        /// Text being assembled by the tRecBuffer getter. It is reset by PrepAddToRecord, extended
        /// by AddToRecord and finished by GetRecord. This state and the split state live on the
        /// instance between calls, so one build or split must finish before another starts on the
        /// same object.
        /// </summary>
        private String _recordToBuild;
        /// <summary>
        /// Field values start as empty, unpadded strings. They reach their full width only after
        /// passing through a setter with trimming off, although the tRecBuffer getter pads them
        /// anyway.
        /// </summary>
        private String _recordType = String.Empty;
        private String _inHouseUse = String.Empty;
        private String _callNumber = String.Empty;
        private String _leg = String.Empty;
        private String _patientRank = String.Empty;
        private String _chargeID = String.Empty;
        private String _chargeDate = String.Empty;
        private String _logDate = String.Empty;
        private String _userID = String.Empty;
        private String _companyID = String.Empty;
        private String _future1 = String.Empty;
        private String _quantity = String.Empty;
        private String _chargeNarrative = String.Empty;
        private String _billNarrativeID = String.Empty;
        private String _relatedReasons = String.Empty;
        private String _salesTax = String.Empty;
        private String _otherTax = String.Empty;
        private String _accountingPeriodID = String.Empty;
        private String _pPU = String.Empty;
        private String _activeYN = String.Empty;
        private String _sequence = String.Empty;

        public bool AutoTrimFields
        {
            get
            {
                return _autoTrimFields;
            }
            set
            {
                _autoTrimFields = value;
                // The flag is assigned first. Then the record is rebuilt and parsed back, so every
                // stored value passes through its setter under the new rule. For example,
                // CallNumber stored trimmed as "12345" is rebuilt as "12345" plus 10 spaces; with
                // the flag now off, the setter keeps that 15-character slice padded.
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

        public String RecordType
        {
            set
            {
                // Every setter below follows this pattern with its own width N. A longer value
                // keeps its first N characters and is not trimmed, even with AutoTrimFields on. A
                // value of N or fewer characters goes through GetAutoTrimmedField. With N = 3,
                // "ABCD" becomes "ABC", and "A" becomes "A  " or stays "A". A null value throws at
                // value.Length.
                if (value.Length > 3)
                {
                    _recordType = value.Substring(0, 3);
                }
                else
                {
                    _recordType = GetAutoTrimmedField(value, 3);
                }
            }
            get
            {
                return _recordType;
            }
        }

        public String InHouseUse
        {
            set
            {
                if (value.Length > 1)
                {
                    _inHouseUse = value.Substring(0, 1);
                }
                else
                {
                    _inHouseUse = GetAutoTrimmedField(value, 1);
                }
            }
            get
            {
                return _inHouseUse;
            }
        }

        public String CallNumber
        {
            set
            {
                if (value.Length > 15)
                {
                    _callNumber = value.Substring(0, 15);
                }
                else
                {
                    _callNumber = GetAutoTrimmedField(value, 15);
                }
            }
            get
            {
                return _callNumber;
            }
        }

        public String Leg
        {
            set
            {
                if (value.Length > 1)
                {
                    _leg = value.Substring(0, 1);
                }
                else
                {
                    _leg = GetAutoTrimmedField(value, 1);
                }
            }
            get
            {
                return _leg;
            }
        }

        public String PatientRank
        {
            set
            {
                if (value.Length > 1)
                {
                    _patientRank = value.Substring(0, 1);
                }
                else
                {
                    _patientRank = GetAutoTrimmedField(value, 1);
                }
            }
            get
            {
                return _patientRank;
            }
        }

        public String ChargeID
        {
            set
            {
                // ChargeID is 11 wide. A 12-character value loses its last character, while a
                // 5-character value is padded with 6 spaces or trimmed.
                if (value.Length > 11)
                {
                    _chargeID = value.Substring(0, 11);
                }
                else
                {
                    _chargeID = GetAutoTrimmedField(value, 11);
                }
            }
            get
            {
                return _chargeID;
            }
        }

        public String ChargeDate
        {
            set
            {
                if (value.Length > 8)
                {
                    _chargeDate = value.Substring(0, 8);
                }
                else
                {
                    _chargeDate = GetAutoTrimmedField(value, 8);
                }
            }
            get
            {
                return _chargeDate;
            }
        }

        public String LogDate
        {
            set
            {
                if (value.Length > 8)
                {
                    _logDate = value.Substring(0, 8);
                }
                else
                {
                    _logDate = GetAutoTrimmedField(value, 8);
                }
            }
            get
            {
                return _logDate;
            }
        }

        public String UserID
        {
            set
            {
                if (value.Length > 11)
                {
                    _userID = value.Substring(0, 11);
                }
                else
                {
                    _userID = GetAutoTrimmedField(value, 11);
                }
            }
            get
            {
                return _userID;
            }
        }

        public String CompanyID
        {
            set
            {
                if (value.Length > 11)
                {
                    _companyID = value.Substring(0, 11);
                }
                else
                {
                    _companyID = GetAutoTrimmedField(value, 11);
                }
            }
            get
            {
                return _companyID;
            }
        }

        public String Future1
        {
            set
            {
                if (value.Length > 6)
                {
                    _future1 = value.Substring(0, 6);
                }
                else
                {
                    _future1 = GetAutoTrimmedField(value, 6);
                }
            }
            get
            {
                return _future1;
            }
        }

        public String Quantity
        {
            set
            {
                if (value.Length > 6)
                {
                    _quantity = value.Substring(0, 6);
                }
                else
                {
                    _quantity = GetAutoTrimmedField(value, 6);
                }
            }
            get
            {
                return _quantity;
            }
        }

        public String ChargeNarrative
        {
            set
            {
                // 255 is the widest field, covering offsets 82 to 336. Leading spaces of an
                // over-long narrative survive the cut because no trimming happens on this branch.
                if (value.Length > 255)
                {
                    _chargeNarrative = value.Substring(0, 255);
                }
                else
                {
                    _chargeNarrative = GetAutoTrimmedField(value, 255);
                }
            }
            get
            {
                return _chargeNarrative;
            }
        }

        public String BillNarrativeID
        {
            set
            {
                if (value.Length > 11)
                {
                    _billNarrativeID = value.Substring(0, 11);
                }
                else
                {
                    _billNarrativeID = GetAutoTrimmedField(value, 11);
                }
            }
            get
            {
                return _billNarrativeID;
            }
        }

        public String RelatedReasons
        {
            set
            {
                if (value.Length > 4)
                {
                    _relatedReasons = value.Substring(0, 4);
                }
                else
                {
                    _relatedReasons = GetAutoTrimmedField(value, 4);
                }
            }
            get
            {
                return _relatedReasons;
            }
        }

        public String SalesTax
        {
            set
            {
                if (value.Length > 7)
                {
                    _salesTax = value.Substring(0, 7);
                }
                else
                {
                    _salesTax = GetAutoTrimmedField(value, 7);
                }
            }
            get
            {
                return _salesTax;
            }
        }

        public String OtherTax
        {
            set
            {
                if (value.Length > 7)
                {
                    _otherTax = value.Substring(0, 7);
                }
                else
                {
                    _otherTax = GetAutoTrimmedField(value, 7);
                }
            }
            get
            {
                return _otherTax;
            }
        }

        public String AccountingPeriodID
        {
            set
            {
                if (value.Length > 5)
                {
                    _accountingPeriodID = value.Substring(0, 5);
                }
                else
                {
                    _accountingPeriodID = GetAutoTrimmedField(value, 5);
                }
            }
            get
            {
                return _accountingPeriodID;
            }
        }

        public String PPU
        {
            set
            {
                if (value.Length > 11)
                {
                    _pPU = value.Substring(0, 11);
                }
                else
                {
                    _pPU = GetAutoTrimmedField(value, 11);
                }
            }
            get
            {
                return _pPU;
            }
        }

        public String ActiveYN
        {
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
            }
            get
            {
                return _activeYN;
            }
        }

        public String Sequence
        {
            set
            {
                // Sequence is the last field. Its 3 characters fill offsets 383 to 385 and end the
                // record exactly at 386.
                if (value.Length > 3)
                {
                    _sequence = value.Substring(0, 3);
                }
                else
                {
                    _sequence = GetAutoTrimmedField(value, 3);
                }
            }
            get
            {
                return _sequence;
            }
        }

        /// <summary>
        /// Nothing is set here. Every field starts empty and AutoTrimFields starts false, so
        /// reading tRecBuffer straight away gives 386 spaces.
        /// </summary>
        public SweetCHGString()
        {

        }

        /// <summary>
        /// Releases nothing beyond setting _disposed. Field values and tRecBuffer stay readable
        /// afterwards.
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            // Take yourself off the Finalization queue
            // to prevent finalization code 
            // from executing a second time.
            GC.SuppressFinalize(this);
        }

        // Dispose(bool disposing) executes in two distinct scenarios.
        // If disposing equals true, the method has been called directly
        // or indirectly by a user's code. Managed and unmanaged resources
        // can be disposed.
        // If disposing equals false, the method has been called by the
        // runtime from inside the finalizer and you should not reference
        // other objects. Only unmanaged resources can be disposed.
        private void Dispose(bool disposing)
        {
            // Check to see if Dispose has already been called.
            if (!this._disposed)
            {
                _disposed = true;
            }
        }

        /// <summary>
        /// Maps an index to its property name. Because tRecBuffer walks indices upward, the order
        /// here is the order of fields in the text. An index outside 0 to 20 gives an empty string.
        /// </summary>
        public string tFieldName(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    {
                        return "RecordType";
                    }
                case 1:
                    {
                        return "InHouseUse";
                    }
                case 2:
                    {
                        return "CallNumber";
                    }
                case 3:
                    {
                        return "Leg";
                    }
                case 4:
                    {
                        return "PatientRank";
                    }
                case 5:
                    {
                        return "ChargeID";
                    }
                case 6:
                    {
                        return "ChargeDate";
                    }
                case 7:
                    {
                        return "LogDate";
                    }
                case 8:
                    {
                        return "UserID";
                    }
                case 9:
                    {
                        return "CompanyID";
                    }
                case 10:
                    {
                        return "Future1";
                    }
                case 11:
                    {
                        return "Quantity";
                    }
                case 12:
                    {
                        return "ChargeNarrative";
                    }
                case 13:
                    {
                        return "BillNarrativeID";
                    }
                case 14:
                    {
                        return "RelatedReasons";
                    }
                case 15:
                    {
                        return "SalesTax";
                    }
                case 16:
                    {
                        return "OtherTax";
                    }
                case 17:
                    {
                        return "AccountingPeriodID";
                    }
                case 18:
                    {
                        return "PPU";
                    }
                case 19:
                    {
                        return "ActiveYN";
                    }
                case 20:
                    {
                        return "Sequence";
                    }
                default:
                    {
                        return string.Empty;
                    }
            }
        }

        /// <summary>
        /// The reverse of tFieldName. The string switch is case-sensitive, so "callnumber", an
        /// unknown name or null all give -1.
        /// </summary>
        public short tFieldByName(string fieldName)
        {
            switch (fieldName)
            {
                case "RecordType":
                    {
                        return 0;
                    }
                case "InHouseUse":
                    {
                        return 1;
                    }
                case "CallNumber":
                    {
                        return 2;
                    }
                case "Leg":
                    {
                        return 3;
                    }
                case "PatientRank":
                    {
                        return 4;
                    }
                case "ChargeID":
                    {
                        return 5;
                    }
                case "ChargeDate":
                    {
                        return 6;
                    }
                case "LogDate":
                    {
                        return 7;
                    }
                case "UserID":
                    {
                        return 8;
                    }
                case "CompanyID":
                    {
                        return 9;
                    }
                case "Future1":
                    {
                        return 10;
                    }
                case "Quantity":
                    {
                        return 11;
                    }
                case "ChargeNarrative":
                    {
                        return 12;
                    }
                case "BillNarrativeID":
                    {
                        return 13;
                    }
                case "RelatedReasons":
                    {
                        return 14;
                    }
                case "SalesTax":
                    {
                        return 15;
                    }
                case "OtherTax":
                    {
                        return 16;
                    }
                case "AccountingPeriodID":
                    {
                        return 17;
                    }
                case "PPU":
                    {
                        return 18;
                    }
                case "ActiveYN":
                    {
                        return 19;
                    }
                case "Sequence":
                    {
                        return 20;
                    }
                default:
                    {
                        return -1;
                    }
            }
        }

        /// <summary>
        /// Returns each field's 0-based offset, which must equal the running total of earlier
        /// widths. For example, ChargeNarrative is at 82 = 3+1+15+1+1+11+8+8+11+11+6+6. Building
        /// and splitting work from widths alone, so these offsets must be kept in step by hand. An
        /// unknown index gives 0, the same as RecordType.
        /// </summary>
        public short tFieldStartPosition(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    {
                        return 0;
                    }
                case 1:
                    {
                        return 3;
                    }
                case 2:
                    {
                        return 4;
                    }
                case 3:
                    {
                        return 19;
                    }
                case 4:
                    {
                        return 20;
                    }
                case 5:
                    {
                        return 21;
                    }
                case 6:
                    {
                        return 32;
                    }
                case 7:
                    {
                        return 40;
                    }
                case 8:
                    {
                        return 48;
                    }
                case 9:
                    {
                        return 59;
                    }
                case 10:
                    {
                        return 70;
                    }
                case 11:
                    {
                        return 76;
                    }
                case 12:
                    {
                        return 82;
                    }
                case 13:
                    {
                        return 337;
                    }
                case 14:
                    {
                        return 348;
                    }
                case 15:
                    {
                        return 352;
                    }
                case 16:
                    {
                        return 359;
                    }
                case 17:
                    {
                        return 366;
                    }
                case 18:
                    {
                        return 371;
                    }
                case 19:
                    {
                        return 382;
                    }
                case 20:
                    {
                        return 383;
                    }
                default:
                    {
                        return 0;
                    }
            }
        }

        /// <summary>
        /// These widths decide where the tRecBuffer setter cuts the text and how far the getter
        /// pads each value. They must match the cut-off in each property setter. An unknown index
        /// gives 0.
        /// </summary>
        public short tFieldLength(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    {
                        return 3;
                    }
                case 1:
                    {
                        return 1;
                    }
                case 2:
                    {
                        return 15;
                    }
                case 3:
                    {
                        return 1;
                    }
                case 4:
                    {
                        return 1;
                    }
                case 5:
                    {
                        return 11;
                    }
                case 6:
                    {
                        return 8;
                    }
                case 7:
                    {
                        return 8;
                    }
                case 8:
                    {
                        return 11;
                    }
                case 9:
                    {
                        return 11;
                    }
                case 10:
                    {
                        return 6;
                    }
                case 11:
                    {
                        return 6;
                    }
                case 12:
                    {
                        return 255;
                    }
                case 13:
                    {
                        return 11;
                    }
                case 14:
                    {
                        return 4;
                    }
                case 15:
                    {
                        return 7;
                    }
                case 16:
                    {
                        return 7;
                    }
                case 17:
                    {
                        return 5;
                    }
                case 18:
                    {
                        return 11;
                    }
                case 19:
                    {
                        return 1;
                    }
                case 20:
                    {
                        return 3;
                    }
                default:
                    {
                        return 0;
                    }
            }
        }

        /// <summary>
        /// Returns values as stored. With AutoTrimFields on, a value can be shorter than its width.
        /// An unknown index gives an empty string.
        /// </summary>
        public string tGetFieldValue(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    {
                        return this.RecordType;
                    }
                case 1:
                    {
                        return this.InHouseUse;
                    }
                case 2:
                    {
                        return this.CallNumber;
                    }
                case 3:
                    {
                        return this.Leg;
                    }
                case 4:
                    {
                        return this.PatientRank;
                    }
                case 5:
                    {
                        return this.ChargeID;
                    }
                case 6:
                    {
                        return this.ChargeDate;
                    }
                case 7:
                    {
                        return this.LogDate;
                    }
                case 8:
                    {
                        return this.UserID;
                    }
                case 9:
                    {
                        return this.CompanyID;
                    }
                case 10:
                    {
                        return this.Future1;
                    }
                case 11:
                    {
                        return this.Quantity;
                    }
                case 12:
                    {
                        return this.ChargeNarrative;
                    }
                case 13:
                    {
                        return this.BillNarrativeID;
                    }
                case 14:
                    {
                        return this.RelatedReasons;
                    }
                case 15:
                    {
                        return this.SalesTax;
                    }
                case 16:
                    {
                        return this.OtherTax;
                    }
                case 17:
                    {
                        return this.AccountingPeriodID;
                    }
                case 18:
                    {
                        return this.PPU;
                    }
                case 19:
                    {
                        return this.ActiveYN;
                    }
                case 20:
                    {
                        return this.Sequence;
                    }
                default:
                    {
                        return string.Empty;
                    }
            }
        }

        /// <summary>
        /// Goes through the property setters, so cutting, padding and trimming all apply. An index
        /// outside 0 to 20 matches no case and changes nothing.
        /// </summary>
        public void tSetFieldValue(short fieldNumber, string fieldValue)
        {
            switch (fieldNumber)
            {
                case 0:
                    {
                        this.RecordType = fieldValue;
                        break;
                    }
                case 1:
                    {
                        this.InHouseUse = fieldValue;
                        break;
                    }
                case 2:
                    {
                        this.CallNumber = fieldValue;
                        break;
                    }
                case 3:
                    {
                        this.Leg = fieldValue;
                        break;
                    }
                case 4:
                    {
                        this.PatientRank = fieldValue;
                        break;
                    }
                case 5:
                    {
                        this.ChargeID = fieldValue;
                        break;
                    }
                case 6:
                    {
                        this.ChargeDate = fieldValue;
                        break;
                    }
                case 7:
                    {
                        this.LogDate = fieldValue;
                        break;
                    }
                case 8:
                    {
                        this.UserID = fieldValue;
                        break;
                    }
                case 9:
                    {
                        this.CompanyID = fieldValue;
                        break;
                    }
                case 10:
                    {
                        this.Future1 = fieldValue;
                        break;
                    }
                case 11:
                    {
                        this.Quantity = fieldValue;
                        break;
                    }
                case 12:
                    {
                        this.ChargeNarrative = fieldValue;
                        break;
                    }
                case 13:
                    {
                        this.BillNarrativeID = fieldValue;
                        break;
                    }
                case 14:
                    {
                        this.RelatedReasons = fieldValue;
                        break;
                    }
                case 15:
                    {
                        this.SalesTax = fieldValue;
                        break;
                    }
                case 16:
                    {
                        this.OtherTax = fieldValue;
                        break;
                    }
                case 17:
                    {
                        this.AccountingPeriodID = fieldValue;
                        break;
                    }
                case 18:
                    {
                        this.PPU = fieldValue;
                        break;
                    }
                case 19:
                    {
                        this.ActiveYN = fieldValue;
                        break;
                    }
                case 20:
                    {
                        this.Sequence = fieldValue;
                        break;
                    }
            }
        }

        /// <summary>
        /// Sets every field to empty through its setter. With trimming off each field becomes
        /// spaces of its width; with it on each becomes an empty string. Either way the built
        /// record is 386 spaces.
        /// </summary>
        public void tClearRec()
        {
            for (short X = 0; X <= (this.tFieldCount - 1); X++)
            {
                this.tSetFieldValue(X, String.Empty);
            }
        }

        /// <summary>
        /// Copies another record by reading its built text and parsing it here. Values are
        /// therefore cut again under this instance's AutoTrimFields setting, not the source's.
        /// </summary>
        public void tClone(object sourceRecObj)
        {
            try
            {
                if (sourceRecObj != null)
                {
                    // Only the short type name is compared. If a type with the same name is not
                    // this type, GetValue through this type's PropertyInfo throws, and the catch
                    // below empties the record.
                    if (sourceRecObj.GetType().Name == this.GetType().Name)
                    {
                        this.tRecBuffer = (String)this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
                    }
                    else
                    {
                        // A source of another type, a null source and any exception all end the
                        // same way. Setting an empty buffer makes the first GetField slice fail,
                        // so every field is set to empty.
                        this.tRecBuffer = String.Empty;
                    }
                }
                else
                {
                    this.tRecBuffer = String.Empty;
                }
            }
            catch (Exception)
            {
                this.tRecBuffer = String.Empty;
            }
        }


        public String tRecBuffer
        {
            get
            {

                String returnValue = string.Empty;

                // Resets the build buffer so text from an earlier read is not carried over.
                this.PrepAddToRecord();
                for (short X = 0; X <= (this.tFieldCount - 1); X++)
                {
                    // A field named VarPortion would be appended unpadded, and on parsing would
                    // take the rest of the text. tFieldName here never returns that name, so every
                    // field takes the fixed-width path.
                    if (this.tFieldName(X) != "VarPortion")
                    {
                        // Padding happens here, not in AddToRecord. AddToRecord is passed -1, so
                        // it appends the text as given.
                        this.AddToRecord(this.tGetFieldValue(X).PadRight(this.tFieldLength(X)), -1);
                    }
                    else if (this.tFieldName(X) == "VarPortion")
                    {
                        this.AddToRecord(this.tGetFieldValue(X), -1);
                    }
                }
                // The padded fields already total 386 characters, so GetRecord returns the string
                // unchanged. It only pads when the sum falls short.
                return this.GetRecord(this.tFixedRecLen);

            }
            set
            {

                // Stores the incoming text and sets the cursor to its first character.
                this.PrepGetField(value);
                for (short X = 0; X <= (this.tFieldCount - 1); X++)
                {
                    if (this.tFieldName(X) != "VarPortion")
                    {
                        // Each slice is exactly as wide as its field, so setters pad or trim it
                        // but never cut it. Short input empties the field that runs past the end
                        // and every field after it. For example, with 100 characters, fields 0 to
                        // 11 use 82 of them; ChargeNarrative needs positions 83 to 337, its slice
                        // fails, and fields 12 to 20 all become empty. Text beyond 386 characters
                        // is ignored. Null input empties every field.
                        this.tSetFieldValue(X, this.GetField(this.tFieldLength(X)));
                    }
                    else if (this.tFieldName(X) == "VarPortion")
                    {
                        this.tSetFieldValue(X, this.GetField(-1));
                    }
                }

            }
        }

        public short tFixedRecLen
        {
            get
            {
                return _fixedRecordLength;
            }
        }

        /// <summary>
        /// Receives only values no longer than fieldLength. With trimming on, whitespace is removed
        /// from both ends, so "  7 " becomes "7". With it off, the value is right-padded, so "7"
        /// with width 6 becomes "7" plus five spaces.
        /// </summary>
        private string GetAutoTrimmedField(string fieldValue, short fieldLength)
        {
            if (_autoTrimFields)
            {
                return fieldValue.Trim();
            }
            return fieldValue.PadRight(fieldLength);
        }

        /// <summary>
        /// Must run before the first AddToRecord of a build; otherwise the new fields are appended
        /// after the previous record.
        /// </summary>
        private void PrepAddToRecord()
        {
            _recordToBuild = string.Empty;
        }

        /// <summary>
        /// A positive fieldLength pads the text to that width. Zero or a negative value appends the
        /// text as given. Text longer than fieldLength is never cut.
        /// </summary>
        private void AddToRecord(string field, short fieldLength)
        {
            if (fieldLength > 0)
            {
                _recordToBuild = (_recordToBuild + field.PadRight(fieldLength));
            }
            else
            {
                _recordToBuild = (_recordToBuild + field);
            }
        }

        /// <summary>
        /// Must run before the first GetField. The cursor is 1-based, so 1 points at the first
        /// character.
        /// </summary>
        private void PrepGetField(string entireRecord)
        {
            _recordToSplit = entireRecord;
            _nextStartField = 1;
        }

        /// <summary>
        /// Reads in sequence: each call returns the next fieldLength characters and moves past
        /// them. A fieldLength of 0 or less returns the rest of the text. Once the cursor is -1, it
        /// returns an empty string without reading.
        /// </summary>
        private string GetField(short fieldLength)
        {
            string returnValue = string.Empty;

            try
            {
                if (_nextStartField > 0)
                {
                    if (fieldLength > 0)
                    {
                        // The cursor is 1-based and Substring is 0-based, hence the minus one. If
                        // fewer than fieldLength characters remain, Substring throws and the catch
                        // marks the text as used up.
                        returnValue = _recordToSplit.Substring((_nextStartField - 1), fieldLength);
                        _nextStartField = (short)(_nextStartField + fieldLength);
                        // Moving past the last character ends the text. With 386 characters, the
                        // Sequence slice starts at 384 and moves the cursor to 387, which becomes
                        // -1.
                        if (_nextStartField > _recordToSplit.Length)
                        {
                            _nextStartField = -1;
                        }
                    }
                    else
                    {
                        returnValue = _recordToSplit.Substring((_nextStartField - 1));
                        _nextStartField = -1;
                    }
                }
            }
            catch (Exception)
            {
                // Any failure, including a null record, stops the split. The remaining fields then
                // read as empty instead of throwing.
                _nextStartField = -1;
                return string.Empty;
            }
            return returnValue;
        }

        /// <summary>
        /// Pads a build shorter than smallestLength up to that length; the Substring after PadRight
        /// leaves exactly smallestLength characters. A build of that length or longer, or a
        /// smallestLength of 0 or less, is returned unchanged, so this never truncates.
        /// </summary>
        private string GetRecord(short smallestLength)
        {
            string returnValue = string.Empty;

            if (_recordToBuild.Length < smallestLength)
            {
                if (smallestLength > 0)
                {
                    returnValue = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
                }
                else
                {
                    returnValue = _recordToBuild;
                }
            }
            else
            {
                returnValue = _recordToBuild;
            }

            return returnValue;
        }
    }
}
