using System;
using System.Linq;
using System.Reflection;
using QuaveVik.Zalvero.Common.Enumerations;

namespace QuaveVik.Zalvero.Common.Objects
{
    [Serializable]
    public class SecAttString : IDisposable, IZalveroCommonObject
    {
        #region Fields

        private bool _disposed;
        
        private bool _autoTrimFields;
        private Int16 _fixedRecordLength = 300;
        private Int32 _fieldCount = 9;
        private string _recordToSplit;
        private Int16 _nextStartField;
        private string _recordToBuild;
        private string _addAttachment = string.Empty;
        private string _editAttachment = string.Empty;
        private string _deleteAttachment = string.Empty;
        private string _viewAttachmentInfo = string.Empty;
        private string _viewCaseLinks = string.Empty;
        private string _openDefaultViewer = string.Empty;
        private string _overrideMaximumFileSize = string.Empty;
        private string _exportAttachments = string.Empty;
        private string _filler = string.Empty;
                
        #endregion
          
        #region Constructors
        public SecAttString()
        {
        }

        #endregion

        #region Properties

        public bool AutoTrimFields
        {
            get { return _autoTrimFields; }
            set { _autoTrimFields = value; tRecBuffer = tRecBuffer; }
        }

        public Int32 tFieldCount { get { return _fieldCount; } }

        public Int16 tFixedRecLen { get { return _fixedRecordLength; } }

        public string tRecBuffer
        {
            get 
            { 
                    PrepAddToRecord();

                    for (Int16 @field = 0; @field <= (tFieldCount - 1); @field++)
                    {
                        // This is a fixed length record. Name the field if you want to access,
                        // so you can split off that field value into a field local variable.
                        if (tFieldName(@field)!="VarPortion")
                        {
                            AddToRecord(tGetFieldValue(@field).PadRight(tFieldLength(@field)), -1);
                        }
                        else if (tFieldName(@field)=="VarPortion")
                        {
                            // If you define varportion and define it's field length as zero, it will end up being a single space.
                            // This is done because we are using String.SubString to split off the fields...using (-1) as the length
                            // forces StringSubString to pick-up all remaining characters in entireRecord (as if no fieldLength)
                            // was defined.
                            AddToRecord(tGetFieldValue(@field), -1);
                        }
                    }

                    return GetRecord(tFixedRecLen);


            }
            set { 
                
                    PrepGetField(value);

                    // This is a fixed length record. Name the field if you want to access
                    // so you can split off that field value into a field local variable.
                    for (Int16 @field = 0; @field <= (tFieldCount - 1); @field++)
                    {
                        if (tFieldName(@field)!="VarPortion")
                        {
                            tSetFieldValue(@field, GetField(tFieldLength(@field)));
                        }
                        else if (tFieldName(@field)=="VarPortion")
                        {
                            // If you define varportion and define it's field length as zero, it will end up being a single space.
                            // This is done because we are using String.SubString to split off the fields...using (-1) as the length
                            // forces StringSubString to pick-up all remaining characters in entireRecord (as if no fieldLength)
                            // was defined.
                            tSetFieldValue(@field, GetField(-1));
                        }
                    }

            }
        }

        public string AddAttachment { get { return _addAttachment; } set { if(value.Length > 1) { _addAttachment = value.Substring(0, 1); } else { _addAttachment = GetAutoTrimmedField(value, 1); } } }

        public string EditAttachment { get { return _editAttachment; } set { if(value.Length > 1) { _editAttachment = value.Substring(0, 1); } else { _editAttachment = GetAutoTrimmedField(value, 1); } } }

        public string DeleteAttachment { get { return _deleteAttachment; } set { if(value.Length > 1) { _deleteAttachment = value.Substring(0, 1); } else { _deleteAttachment = GetAutoTrimmedField(value, 1); } } }

        public string ViewAttachmentInfo { get { return _viewAttachmentInfo; } set { if(value.Length > 1) { _viewAttachmentInfo = value.Substring(0, 1); } else { _viewAttachmentInfo = GetAutoTrimmedField(value, 1); } } }

        public string ViewCaseLinks { get { return _viewCaseLinks; } set { if(value.Length > 1) { _viewCaseLinks = value.Substring(0, 1); } else { _viewCaseLinks = GetAutoTrimmedField(value, 1); } } }

        public string OpenDefaultViewer { get { return _openDefaultViewer; } set { if(value.Length > 1) { _openDefaultViewer = value.Substring(0, 1); } else { _openDefaultViewer = GetAutoTrimmedField(value, 1); } } }

        public string OverrideMaximumFileSize { get { return _overrideMaximumFileSize; } set { if(value.Length > 1) { _overrideMaximumFileSize = value.Substring(0, 1); } else { _overrideMaximumFileSize = GetAutoTrimmedField(value, 1); } } }

        public string ExportAttachments { get { return _exportAttachments; } set { if(value.Length > 1) { _exportAttachments = value.Substring(0, 1); } else { _exportAttachments = GetAutoTrimmedField(value, 1); } } }

        public string Filler { get { return _filler; } set { if(value.Length > 292) { _filler = value.Substring(0, 292); } else { _filler = GetAutoTrimmedField(value, 292); } } }

        #endregion

        #region Methods

        /// <summary>
        /// Releases all resources used by this instance of SecAttString.
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);

            // This object will now be cleaned up by the Dispose method.
            // Therefore, it does not need to be put in the queue for garbage collection.
            GC.SuppressFinalize(this);
        }
        private void Dispose(Boolean disposing)
        {
            if (_disposed)
            {
                return;
            }
            _disposed = true;
        }
        public string tFieldName(Int16 fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                        return "AddAttachment";
                case 1:
                        return "EditAttachment";
                case 2:
                        return "DeleteAttachment";
                case 3:
                        return "ViewAttachmentInfo";
                case 4:
                        return "ViewCaseLinks";
                case 5:
                        return "OpenDefaultViewer";
                case 6:
                        return "OverrideMaximumFileSize";
                case 7:
                        return "ExportAttachments";
                case 8:
                        return "Filler";

                default: return string.Empty;
            }
        }
        public Int16 tFieldByName(string fieldName)
        {
            switch (fieldName)
            {
                case "AddAttachment": return 0;
                case "EditAttachment": return 1;
                case "DeleteAttachment": return 2;
                case "ViewAttachmentInfo": return 3;
                case "ViewCaseLinks": return 4;
                case "OpenDefaultViewer": return 5;
                case "OverrideMaximumFileSize": return 6;
                case "ExportAttachments": return 7;
                case "Filler": return 8;

                default: return -1;
            }
        }
        public Int16 tFieldStartPosition(Int16 fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0: return 0;
                case 1: return 1;
                case 2: return 2;
                case 3: return 3;
                case 4: return 4;
                case 5: return 5;
                case 6: return 6;
                case 7: return 7;
                case 8: return 8;

                default: return 0;
            }
        }
        public Int16 tFieldLength(Int16 fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0: return 1;
                case 1: return 1;
                case 2: return 1;
                case 3: return 1;
                case 4: return 1;
                case 5: return 1;
                case 6: return 1;
                case 7: return 1;
                case 8: return 292;

                default: return 0;
            }
        }
        public string tGetFieldValue(Int16 fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                        return AddAttachment;
                case 1:
                        return EditAttachment;
                case 2:
                        return DeleteAttachment;
                case 3:
                        return ViewAttachmentInfo;
                case 4:
                        return ViewCaseLinks;
                case 5:
                        return OpenDefaultViewer;
                case 6:
                        return OverrideMaximumFileSize;
                case 7:
                        return ExportAttachments;
                case 8:
                        return Filler;

                default: return string.Empty;
            }
        }
        public void tSetFieldValue(Int16 fieldNumber, string fieldValue)
        {
            switch (fieldNumber)
            {
                case 0:
                        AddAttachment = fieldValue;  
                    break;
                case 1:
                        EditAttachment = fieldValue;  
                    break;
                case 2:
                        DeleteAttachment = fieldValue;  
                    break;
                case 3:
                        ViewAttachmentInfo = fieldValue;  
                    break;
                case 4:
                        ViewCaseLinks = fieldValue;  
                    break;
                case 5:
                        OpenDefaultViewer = fieldValue;  
                    break;
                case 6:
                        OverrideMaximumFileSize = fieldValue;  
                    break;
                case 7:
                        ExportAttachments = fieldValue;  
                    break;
                case 8:
                        Filler = fieldValue;  
                    break;

            }
        }
        public void tClearRec()
        {
            for (Int16 field = 0; field <= (tFieldCount - 1); field++)
            {
                tSetFieldValue(field, string.Empty);
            }

        }
        public void tClone(Object sourceRecObj)
        {
            try
            {
              if (sourceRecObj != null)
              {
                if (sourceRecObj.GetType().Name==this.GetType().Name)
                {
                 tRecBuffer =  (string)this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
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

        private string GetAutoTrimmedField(string fieldValue, Int16 fieldLength)
        {
            if (_autoTrimFields)
            {
                return fieldValue.Trim();
            }

            return fieldValue.PadRight(fieldLength);
        }
        private void PrepAddToRecord()
        {
            _recordToBuild = string.Empty;
        }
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
        private void PrepGetField(string entireRecord)
        {
            _recordToSplit = entireRecord;
            _nextStartField = 1;
        }
        private string GetField(Int16 fieldLength)
        {
            string field = string.Empty;

            try
            {

                if (_nextStartField > 0)
                    // It's -1 if we've already come to the end of the string (in entireRecord) from a previous GetField.
                {
                    if (fieldLength > 0)
                    // If you want to actually use fieldLength in your method.
                    {
                        field = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
                        _nextStartField = (Int16)(_nextStartField + fieldLength);
                        if (_nextStartField > _recordToSplit.Length)
                        {
                            _nextStartField = -1;
                        }
                    }
                    else
                    // Mainly, this will be called when you want to grab VarPortion...when fieldLength of VarPortion
                    // is statically defined as zero.
                    {
                        // It's -1 because we don't want to go too far.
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
        private string GetRecord(Int16 smallestLength)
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
