using System;

namespace QuaveVik.Zalvero.Common.Objects
{
    /// <summary>
    /// One 243-character submission record held as 22 named fields. Values can be set one field at
    /// a time, or all at once through tRecBuffer, which joins and splits the record by field width.
    /// </summary>
    [System.Serializable]
    public class SbmtAMS : IDisposable, IZalveroCommonObject
    {
        //The fixed output length for the Record Buffer.
        private short _fixedRecordLength = 243;
        public bool AutoTrimFields
        {
            get { return _autoTrimFields; }
            set
            {
                _autoTrimFields = value;
                // Reassigning the buffer to itself rebuilds the record from the current values and
                // parses it back through every property setter, so the new setting is applied to
                // values already held. The flag is set first so the reparse sees it. With trimming
                // turned on, a SubmissionType held as "AB  " comes back as "AB".
                tRecBuffer = tRecBuffer;
            }
        }

        private bool _disposed;
        private bool _autoTrimFields;
        private string _recordToSplit;
        private short _nextStartField;
        private string _recordToBuild;
        //Notice - Auto-generated code - do not change
        /*
* 
Structure Builder Definition saved in file:
<StructureBuilder structureName="SbmtAMS" structureClass="SbmtAMS" referenceNamespace="System" languageType="C#" isFixedLengthStructure="true" fixedStructureLength="243" generateCommentsForCodeGenEntireRecordLength="243" hideFieldCodeGenVarPortionLength="true" useSummaryCommentsWithAfterFieldNotes="false" hideFieldCodeGenEntireRecordLength="true" generateCommentsForCodeGenHiddenFieldsLength="99" hideFieldCodeGenHiddenFieldsLength="true" firstHiddenField="Filler">
  <StructureField fieldName="SubmissionID" fieldType="string" fieldLength="32" fieldStartPosition="0" defaultValue="" fieldDescription="The unique ID for this transaction." />
  <StructureField fieldName="SubmissionType" fieldType="string" fieldLength="4" fieldStartPosition="32" defaultValue="" fieldDescription="The type code of submission being sent to the AMS." />
  <StructureField fieldName="SubmissionDate" fieldType="string" fieldLength="8" fieldStartPosition="36" defaultValue="" fieldDescription="The date this submission was created." />
  <StructureField fieldName="SubmissionTime" fieldType="string" fieldLength="4" fieldStartPosition="44" defaultValue="" fieldDescription="The time this submission was created." />
  <StructureField fieldName="SubmissionSec" fieldType="string" fieldLength="2" fieldStartPosition="48" defaultValue="" fieldDescription="The seconds of the time this submission was created." />
  <StructureField fieldName="TransactionType" fieldType="string" fieldLength="1" fieldStartPosition="50" defaultValue="" fieldDescription="The Transaction type of this submission." />
  <StructureField fieldName="TransactionStatus" fieldType="string" fieldLength="1" fieldStartPosition="51" defaultValue="" fieldDescription="The Transaction status of this submission." />
  <StructureField fieldName="AdminKey" fieldType="string" fieldLength="30" fieldStartPosition="52" defaultValue="" fieldDescription="The unique Administration ID for the admin even being submitted." />
  <StructureField fieldName="AdminType" fieldType="string" fieldLength="4" fieldStartPosition="82" defaultValue="" fieldDescription="The Administration type of the admin event being submitted." />
  <StructureField fieldName="Troop" fieldType="string" fieldLength="3" fieldStartPosition="86" defaultValue="" fieldDescription="The Troop ID this transaction pertains too." />
  <StructureField fieldName="Barracks" fieldType="string" fieldLength="3" fieldStartPosition="89" defaultValue="" fieldDescription="The Barracks ID this transaction pertains too." />
  <StructureField fieldName="CreatedDate" fieldType="string" fieldLength="8" fieldStartPosition="92" defaultValue="" fieldDescription="The date this Transaction was created." />
  <StructureField fieldName="CreatedTime" fieldType="string" fieldLength="4" fieldStartPosition="100" defaultValue="" fieldDescription="The time this Transaction was created." />
  <StructureField fieldName="CreatedID" fieldType="string" fieldLength="7" fieldStartPosition="104" defaultValue="" fieldDescription="The ID of the person who created this transaction." />
  <StructureField fieldName="ModifiedDate" fieldType="string" fieldLength="8" fieldStartPosition="111" defaultValue="" fieldDescription="The date this Transaction was last changed." />
  <StructureField fieldName="ModifiedTime" fieldType="string" fieldLength="4" fieldStartPosition="119" defaultValue="" fieldDescription="The time this Transaction was last changed." />
  <StructureField fieldName="ModifiedID" fieldType="string" fieldLength="7" fieldStartPosition="123" defaultValue="" fieldDescription="The ID of the person who last modified this transaction." />
  <StructureField fieldName="RetryAttempts" fieldType="string" fieldLength="1" fieldStartPosition="130" defaultValue="" fieldDescription="The number of retries to submit this transaction." />
  <StructureField fieldName="ReadyDate" fieldType="string" fieldLength="8" fieldStartPosition="131" defaultValue="" fieldDescription="The date this transaction is ready for submission." />
  <StructureField fieldName="ReadyTime" fieldType="string" fieldLength="4" fieldStartPosition="139" defaultValue="" fieldDescription="The time this transaction is ready for submission." />
  <StructureField fieldName="FromTriggerYN" fieldType="string" fieldLength="1" fieldStartPosition="143" defaultValue="" fieldDescription="Indicates whether the transaction was created by the system thru a trigger." />
  <StructureField fieldName="Filler" fieldType="string" fieldLength="99" fieldStartPosition="144" defaultValue="" fieldDescription="Reserved for future expansion" />
</StructureBuilder>
*/
        //Field Count
        private int _fieldCount = 22;

        //Field Count Ends
        public int tFieldCount
        {
            // Every loop over the fields runs from 0 to this count minus one, so it must match the
            // number of cases in the field switches.
            get { return _fieldCount; }
        }

        //tFixedRecLen. Data must be padded to this length. This is defined in the Structure Builder Project Settings as well.
        public short tFixedRecLen
        {
            // This must equal the sum of the 22 field widths. A larger value would add trailing
            // spaces after Filler, and a smaller one would not shorten the record.
            get { return _fixedRecordLength; }
        }

        //tRecBuffer. This is the storage accessor. Pass these into the appropriate routine.
        //Begin Record Buffer
        public string tRecBuffer
        {
            get
            {
                PrepAddToRecord();
                // Building joins the fields in index order, each padded to its width. Setters
                // never store more than the width, so the result is exactly 243 characters:
                // 32+4+8+4+2+1+1+30+4+3+3+8+4+7+8+4+7+1+8+4+1+99.
                for (short fieldIndex = 0; fieldIndex <= tFieldCount - 1; fieldIndex++)
                {
                    if (tFieldName(fieldIndex) != "VarPortion")
                    {
                        AddToRecord(tGetFieldValue(fieldIndex).PadRight(tFieldLength(fieldIndex)), -1);
                    }
                    else if (tFieldName(fieldIndex) == "VarPortion")
                    {
                        AddToRecord(tGetFieldValue(fieldIndex), -1);
                    }
                }
                // Pads to 243 only when the record is shorter and never cuts a longer one.
                return GetRecord(tFixedRecLen);
            }
            set
            {
                // Splitting walks the fields in index order and cuts each one by its length alone;
                // tFieldStartPosition is never read. Characters past position 243 are ignored. A
                // null or empty record leaves every field empty, or padded to its width when
                // trimming is off.
                PrepGetField(value);
                for (short fieldIndex = 0; fieldIndex <= tFieldCount - 1; fieldIndex++)
                {
                    if (tFieldName(fieldIndex) != "VarPortion")
                    {
                        tSetFieldValue(fieldIndex, GetField(tFieldLength(fieldIndex)));
                    }
                    else if (tFieldName(fieldIndex) == "VarPortion")
                    {
                        tSetFieldValue(fieldIndex, GetField(-1));
                    }
                }
            }
        }

        /// <summary>
        /// The unique ID for this transaction.
        /// </summary>
        public string SubmissionID
        {
            get { return _submissionID; }
            set
            {
                // Setting null throws here, as in every field setter. A 40-character ID keeps only
                // its first 32 characters.
                if (value.Length > 32)
                {
                    _submissionID = value.Substring(0, 32);
                }
                else
                {
                    // Values within the width are trimmed when AutoTrimFields is on and otherwise
                    // padded with spaces to the width.
                    _submissionID = GetAutoTrimmedField(value, 32);
                }
            }
        }
        private string _submissionID = string.Empty;


        /// <summary>
        /// The type code of submission being sent to the AMS.
        /// </summary>
        public string SubmissionType
        {
            get { return _submissionType; }
            set
            {
                if (value.Length > 4)
                {
                    _submissionType = value.Substring(0, 4);
                }
                else
                {
                    _submissionType = GetAutoTrimmedField(value, 4);
                }
            }
        }
        private string _submissionType = string.Empty;


        /// <summary>
        /// The date this submission was created.
        /// </summary>
        public string SubmissionDate
        {
            get { return _submissionDate; }
            set
            {
                if (value.Length > 8)
                {
                    _submissionDate = value.Substring(0, 8);
                }
                else
                {
                    _submissionDate = GetAutoTrimmedField(value, 8);
                }
            }
        }
        private string _submissionDate = string.Empty;


        /// <summary>
        /// The time this submission was created.
        /// </summary>
        public string SubmissionTime
        {
            get { return _submissionTime; }
            set
            {
                if (value.Length > 4)
                {
                    _submissionTime = value.Substring(0, 4);
                }
                else
                {
                    _submissionTime = GetAutoTrimmedField(value, 4);
                }
            }
        }
        private string _submissionTime = string.Empty;


        /// <summary>
        /// The seconds of the time this submission was created.
        /// </summary>
        public string SubmissionSec
        {
            get { return _submissionSec; }
            set
            {
                if (value.Length > 2)
                {
                    _submissionSec = value.Substring(0, 2);
                }
                else
                {
                    _submissionSec = GetAutoTrimmedField(value, 2);
                }
            }
        }
        private string _submissionSec = string.Empty;


        /// <summary>
        /// The Transaction type of this submission.
        /// </summary>
        public string TransactionType
        {
            get { return _transactionType; }
            set
            {
                if (value.Length > 1)
                {
                    _transactionType = value.Substring(0, 1);
                }
                else
                {
                    _transactionType = GetAutoTrimmedField(value, 1);
                }
            }
        }
        private string _transactionType = string.Empty;


        /// <summary>
        /// The Transaction status of this submission.
        /// </summary>
        public string TransactionStatus
        {
            get { return _transactionStatus; }
            set
            {
                if (value.Length > 1)
                {
                    _transactionStatus = value.Substring(0, 1);
                }
                else
                {
                    _transactionStatus = GetAutoTrimmedField(value, 1);
                }
            }
        }
        private string _transactionStatus = string.Empty;


        /// <summary>
        /// The unique Administration ID for the admin even being submitted.
        /// </summary>
        public string AdminKey
        {
            get { return _adminKey; }
            set
            {
                // Cut values skip trimming even when AutoTrimFields is on. A 31-character key with
                // a leading space keeps the space and loses its last character.
                if (value.Length > 30)
                {
                    _adminKey = value.Substring(0, 30);
                }
                else
                {
                    _adminKey = GetAutoTrimmedField(value, 30);
                }
            }
        }
        private string _adminKey = string.Empty;


        /// <summary>
        /// The Administration type of the admin event being submitted.
        /// </summary>
        public string AdminType
        {
            get { return _adminType; }
            set
            {
                if (value.Length > 4)
                {
                    _adminType = value.Substring(0, 4);
                }
                else
                {
                    _adminType = GetAutoTrimmedField(value, 4);
                }
            }
        }
        private string _adminType = string.Empty;


        /// <summary>
        /// The Troop ID this transaction pertains too.
        /// </summary>
        public string Troop
        {
            get { return _troop; }
            set
            {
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
        private string _troop = string.Empty;


        /// <summary>
        /// The Barracks ID this transaction pertains too.
        /// </summary>
        public string Barracks
        {
            get { return _barracks; }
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
        private string _barracks = string.Empty;


        /// <summary>
        /// The date this Transaction was created.
        /// </summary>
        public string CreatedDate
        {
            get { return _createdDate; }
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
        private string _createdDate = string.Empty;


        /// <summary>
        /// The time this Transaction was created.
        /// </summary>
        public string CreatedTime
        {
            get { return _createdTime; }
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
        private string _createdTime = string.Empty;


        /// <summary>
        /// The ID of the person who created this transaction.
        /// </summary>
        public string CreatedID
        {
            get { return _createdID; }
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
        private string _createdID = string.Empty;


        /// <summary>
        /// The date this Transaction was last changed.
        /// </summary>
        public string ModifiedDate
        {
            get { return _modifiedDate; }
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
        private string _modifiedDate = string.Empty;


        /// <summary>
        /// The time this Transaction was last changed.
        /// </summary>
        public string ModifiedTime
        {
            get { return _modifiedTime; }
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
        private string _modifiedTime = string.Empty;


        /// <summary>
        /// The ID of the person who last modified this transaction.
        /// </summary>
        public string ModifiedID
        {
            get { return _modifiedID; }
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
        private string _modifiedID = string.Empty;


        /// <summary>
        /// The number of retries to submit this transaction.
        /// </summary>
        public string RetryAttempts
        {
            get { return _retryAttempts; }
            set
            {
                // The width is 1, so a count written as "12" is stored as "1".
                if (value.Length > 1)
                {
                    _retryAttempts = value.Substring(0, 1);
                }
                else
                {
                    _retryAttempts = GetAutoTrimmedField(value, 1);
                }
            }
        }
        private string _retryAttempts = string.Empty;


        /// <summary>
        /// The date this transaction is ready for submission.
        /// </summary>
        public string ReadyDate
        {
            get { return _readyDate; }
            set
            {
                if (value.Length > 8)
                {
                    _readyDate = value.Substring(0, 8);
                }
                else
                {
                    _readyDate = GetAutoTrimmedField(value, 8);
                }
            }
        }
        private string _readyDate = string.Empty;


        /// <summary>
        /// The time this transaction is ready for submission.
        /// </summary>
        public string ReadyTime
        {
            get { return _readyTime; }
            set
            {
                if (value.Length > 4)
                {
                    _readyTime = value.Substring(0, 4);
                }
                else
                {
                    _readyTime = GetAutoTrimmedField(value, 4);
                }
            }
        }
        private string _readyTime = string.Empty;


        /// <summary>
        /// Indicates whether the transaction was created by the system thru a trigger.
        /// </summary>
        public string FromTriggerYN
        {
            get { return _fromTriggerYN; }
            set
            {
                // The width is 1, so "Yes" is stored as "Y".
                if (value.Length > 1)
                {
                    _fromTriggerYN = value.Substring(0, 1);
                }
                else
                {
                    _fromTriggerYN = GetAutoTrimmedField(value, 1);
                }
            }
        }
        private string _fromTriggerYN = string.Empty;


        /// <summary>
        /// Reserved for future expansion
        /// </summary>
        public string Filler
        {
            get { return _filler; }
            set
            {
                // The last and widest field. Text over 99 characters is cut, and characters past
                // position 243 in a parsed record never reach it.
                if (value.Length > 99)
                {
                    _filler = value.Substring(0, 99);
                }
                else
                {
                    _filler = GetAutoTrimmedField(value, 99);
                }
            }
        }
        private string _filler = string.Empty;



        public SbmtAMS()
        {
        }

        /// <summary>
        /// Holds no resources; disposing only sets the flag, and a second call does nothing.
        /// </summary>
        public void Dispose()
        {
            //Do not change this code. Put cleanup code in Dispose(bool disposing) below.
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

        //Notice - Auto-generated code - do not change 
        public string tFieldName(short fieldNumber)
        {
            // The order of these cases is the order of the fields in the record.
            switch (fieldNumber)
            {
                case 0: return "SubmissionID";
                case 1: return "SubmissionType";
                case 2: return "SubmissionDate";
                case 3: return "SubmissionTime";
                case 4: return "SubmissionSec";
                case 5: return "TransactionType";
                case 6: return "TransactionStatus";
                case 7: return "AdminKey";
                case 8: return "AdminType";
                case 9: return "Troop";
                case 10: return "Barracks";
                case 11: return "CreatedDate";
                case 12: return "CreatedTime";
                case 13: return "CreatedID";
                case 14: return "ModifiedDate";
                case 15: return "ModifiedTime";
                case 16: return "ModifiedID";
                case 17: return "RetryAttempts";
                case 18: return "ReadyDate";
                case 19: return "ReadyTime";
                case 20: return "FromTriggerYN";
                case 21: return "Filler";
                default: return string.Empty;
            }
        }

        //Notice - Auto-generated code - do not change 
        public short tFieldByName(string fieldName)
        {
            // The match is exact and case-sensitive; any other name returns -1.
            switch (fieldName)
            {
                case "SubmissionID": return 0;
                case "SubmissionType": return 1;
                case "SubmissionDate": return 2;
                case "SubmissionTime": return 3;
                case "SubmissionSec": return 4;
                case "TransactionType": return 5;
                case "TransactionStatus": return 6;
                case "AdminKey": return 7;
                case "AdminType": return 8;
                case "Troop": return 9;
                case "Barracks": return 10;
                case "CreatedDate": return 11;
                case "CreatedTime": return 12;
                case "CreatedID": return 13;
                case "ModifiedDate": return 14;
                case "ModifiedTime": return 15;
                case "ModifiedID": return 16;
                case "RetryAttempts": return 17;
                case "ReadyDate": return 18;
                case "ReadyTime": return 19;
                case "FromTriggerYN": return 20;
                case "Filler": return 21;
                default: return -1;
            }
        }

        //Notice - Auto-generated code - do not change 
        public short tFieldStartPosition(short fieldNumber)
        {
            // Start positions are 0-based, while the parsing cursor counts from 1. Each start is
            // the previous start plus the previous length; for example, AdminKey 52 =
            // TransactionStatus 51 + 1. The buffer code does not read this table, so it must be
            // kept in step with tFieldLength by hand. An unknown index also returns 0, the same as
            // SubmissionID.
            switch (fieldNumber)
            {
                case 0: return 0;
                case 1: return 32;
                case 2: return 36;
                case 3: return 44;
                case 4: return 48;
                case 5: return 50;
                case 6: return 51;
                case 7: return 52;
                case 8: return 82;
                case 9: return 86;
                case 10: return 89;
                case 11: return 92;
                case 12: return 100;
                case 13: return 104;
                case 14: return 111;
                case 15: return 119;
                case 16: return 123;
                case 17: return 130;
                case 18: return 131;
                case 19: return 139;
                case 20: return 143;
                case 21: return 144;
                default: return 0;
            }
        }

        //Notice - Auto-generated code - do not change 
        public short tFieldLength(short fieldNumber)
        {
            // These widths alone decide where each field is cut and how far it is padded, so
            // changing one shifts every later field. An unknown index returns 0.
            switch (fieldNumber)
            {
                case 0: return 32;
                case 1: return 4;
                case 2: return 8;
                case 3: return 4;
                case 4: return 2;
                case 5: return 1;
                case 6: return 1;
                case 7: return 30;
                case 8: return 4;
                case 9: return 3;
                case 10: return 3;
                case 11: return 8;
                case 12: return 4;
                case 13: return 7;
                case 14: return 8;
                case 15: return 4;
                case 16: return 7;
                case 17: return 1;
                case 18: return 8;
                case 19: return 4;
                case 20: return 1;
                case 21: return 99;
                default: return 0;
            }
        }

        //Notice - Auto-generated code - do not change 
        public string tGetFieldValue(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0: return SubmissionID;
                case 1: return SubmissionType;
                case 2: return SubmissionDate;
                case 3: return SubmissionTime;
                case 4: return SubmissionSec;
                case 5: return TransactionType;
                case 6: return TransactionStatus;
                case 7: return AdminKey;
                case 8: return AdminType;
                case 9: return Troop;
                case 10: return Barracks;
                case 11: return CreatedDate;
                case 12: return CreatedTime;
                case 13: return CreatedID;
                case 14: return ModifiedDate;
                case 15: return ModifiedTime;
                case 16: return ModifiedID;
                case 17: return RetryAttempts;
                case 18: return ReadyDate;
                case 19: return ReadyTime;
                case 20: return FromTriggerYN;
                case 21: return Filler;
                default: return string.Empty;
            }
        }

        //Notice - Auto-generated code - do not change 
        public void tSetFieldValue(short fieldNumber, string fieldValue)
        {
            // An index outside 0 to 21 is ignored.
            switch (fieldNumber)
            {
                case 0: SubmissionID = fieldValue; break;
                case 1: SubmissionType = fieldValue; break;
                case 2: SubmissionDate = fieldValue; break;
                case 3: SubmissionTime = fieldValue; break;
                case 4: SubmissionSec = fieldValue; break;
                case 5: TransactionType = fieldValue; break;
                case 6: TransactionStatus = fieldValue; break;
                case 7: AdminKey = fieldValue; break;
                case 8: AdminType = fieldValue; break;
                case 9: Troop = fieldValue; break;
                case 10: Barracks = fieldValue; break;
                case 11: CreatedDate = fieldValue; break;
                case 12: CreatedTime = fieldValue; break;
                case 13: CreatedID = fieldValue; break;
                case 14: ModifiedDate = fieldValue; break;
                case 15: ModifiedTime = fieldValue; break;
                case 16: ModifiedID = fieldValue; break;
                case 17: RetryAttempts = fieldValue; break;
                case 18: ReadyDate = fieldValue; break;
                case 19: ReadyTime = fieldValue; break;
                case 20: FromTriggerYN = fieldValue; break;
                case 21: Filler = fieldValue; break;
            }
        }

        //Notice - Auto-generated code - do not change 
        public void tClearRec()
        {
            // With trimming off, each field becomes spaces of its width; with it on, each becomes
            // empty. tRecBuffer returns 243 spaces either way.
            for (short fieldIndex = 0; fieldIndex <= tFieldCount - 1; fieldIndex++)
            {
                tSetFieldValue(fieldIndex, string.Empty);
            }
        }

        //Notice - Auto-generated code - do not change 
        public void tClone(Object sourceRecObj)
        {
            try
            {
                if (sourceRecObj != null)
                {
                    // Only the short type name is compared. A source of another class with the
                    // same name passes this check, but GetValue then fails on it and the catch
                    // clears this record.
                    if (sourceRecObj.GetType().Name == GetType().Name)
                    {
                        // The copy goes through the padded buffer, so the values are trimmed or
                        // padded by this object's AutoTrimFields, not by the source's.
                        tRecBuffer = (string)GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
                    }
                    else
                    {
                        // A null source, a source of another type, or any failure while copying
                        // clears every field rather than keeping the old values.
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

        private string GetAutoTrimmedField(string fieldValue, short fieldLength)
        {
            if (_autoTrimFields)
            {
                // Trim also removes leading spaces, so "  7" is stored as "7". It is padded on the
                // right again only when the record is built.
                return fieldValue.Trim();
            }
            else
            {
                // PadRight never shortens, so callers cut over-length values before calling this.
                return fieldValue.PadRight(fieldLength);
            }
        }

        private void PrepAddToRecord()
        {
            _recordToBuild = string.Empty;
        }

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
            // The cursor is 1-based. A value of -1 means the record is used up and later fields
            // come back empty.
            _nextStartField = 1;
        }

        private string GetField(short fieldLength)
        {
            string result = string.Empty;
            try
            {
                if (_nextStartField > 0)
                {
                    if (fieldLength > 0)
                    {
                        // A field that runs past the end of a short record throws here and comes
                        // back empty, and so does every later field, even if some of its
                        // characters were present. With a 90-character record, Barracks asks for
                        // 0-based positions 89 to 91. It gets nothing although position 89 exists,
                        // and the cursor drops to -1.
                        result = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
                        _nextStartField += fieldLength;
                        // Once the cursor passes the end it becomes -1, so the remaining fields
                        // come back empty without calling Substring. For an exact 243-character
                        // record this happens after Filler, when the cursor reaches 244.
                        if (_nextStartField > _recordToSplit.Length)
                        {
                            _nextStartField = -1;
                        }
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
                // Also reached when the record is null, which clears the remaining fields the same
                // way a short record does.
                _nextStartField = -1;
                return string.Empty;
            }
            return result;
        }

        private string GetRecord(short smallestLength)
        {
            string tempRec = string.Empty;
            // record is free form unless it is smaller than the fixed length or smaller than the specified
            // smallestLength (which will overrule the fixed length if it is bigger)
            if (_recordToBuild.Length < smallestLength)
            {
                if (smallestLength > 0)
                {
                    tempRec = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
                }
                else
                {
                    tempRec = _recordToBuild;
                }
            }
            else
            {
                tempRec = _recordToBuild;
            }
            return tempRec;
        }

    }
}
