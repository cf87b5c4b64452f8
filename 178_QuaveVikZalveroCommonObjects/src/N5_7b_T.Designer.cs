using System;

namespace QuaveVik.Zalvero.Common.Objects
{
    [Serializable()]
    public class N5_7b_T : IDisposable, IZalveroCommonObject
    {
        private bool _disposed;
        private bool _autoTrimFields;
        private short _fixedRecordLength = 368;
        private int _fieldCount = 26;
        private string _recordToSplit;
        private short _nextStartField;
        private string _recordToBuild;
        
        private string _deptState = string.Empty;
        private string _deptFDID = string.Empty;
        private string _incidentNum = string.Empty;
        private string _exposure = string.Empty;
        private string _seqDate = string.Empty;
        private string _seqTime = string.Empty;
        private string _dOT = string.Empty;
        private string _dOTHazClass = string.Empty;
        private string _cAS = string.Empty;
        private string _uN = string.Empty;
        private string _nOAA = string.Empty;
        private string _chemicalName = string.Empty;
        private string _containerType = string.Empty;
        private string _estCapacity = string.Empty;
        private string _capacityUnits = string.Empty;
        private string _estAmount = string.Empty;
        private string _releasedUnits = string.Empty;
        private string _physState = string.Empty;
        private string _releasedInto = string.Empty;
        private string _createdDate = string.Empty;
        private string _createdTime = string.Empty;
        private string _createdID = string.Empty;
        private string _modifiedDate = string.Empty;
        private string _modifiedTime = string.Empty;
        private string _modifiedID = string.Empty;
        private string _filler = string.Empty;


        public N5_7b_T()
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
                _disposed = true;
        }

        public bool AutoTrimFields
        {
            get { return _autoTrimFields; }
            set
            {
                _autoTrimFields = value;
                tRecBuffer = tRecBuffer;
            }
        }

        #region "Common Interface Implementation"
        public int tFieldCount { get { return _fieldCount; } }
        public short tFixedRecLen { get { return _fixedRecordLength; } }
        public string tRecBuffer
        {
            //return the whole record from the top
            get
            {
                PrepAddToRecord();
                // return all of the fields, including the fixed length part of VarPortion
                for (int i = 0; i <= tFieldCount - 1; i++)
                {
                    if (tFieldName((short)i) != "VarPortion")
                        AddToRecord(tGetFieldValue((short)i).PadRight(tFieldLength((short)i)), -1);
                    // if it is VarPortion, don't format it as it may be a fixed portion
                    else if (tFieldName((short)i) == "VarPortion")
                        AddToRecord(tGetFieldValue((short)i), -1);
                }
                return GetRecord(tFixedRecLen);
            }
            set
            {
                PrepGetField(value);
                for (int i = 0; i <= tFieldCount - 1; i++)
                {
                    if (tFieldName((short)i) != "VarPortion")
                        tSetFieldValue((short)i, GetField(tFieldLength((short)i)));
                    // if it is VarPortion, it may be the fixed portion so don't trim it
                    else if (tFieldName((short)i) == "VarPortion")
                        tSetFieldValue((short)i, GetField(-1));
                }
            }
        }

        /// <summary>Name of the field.
        ///  DeptState</summary>
        public string DeptState
        {
            get { return _deptState; }
            set
            {
                if (value.Length > 2)
                    _deptState = value.Substring(0, 2);
                else
                    _deptState = GetAutoTrimmedField(value, 2);
            }
        }

        /// <summary>Name of the field.
        ///  DeptFDID</summary>
        public string DeptFDID
        {
            get { return _deptFDID; }
            set
            {
                if (value.Length > 5)
                    _deptFDID = value.Substring(0, 5);
                else
                    _deptFDID = GetAutoTrimmedField(value, 5);
            }
        }

        /// <summary>Name of the field.
        ///  IncidentNum</summary>
        public string IncidentNum
        {
            get { return _incidentNum; }
            set
            {
                if (value.Length > 20)
                    _incidentNum = value.Substring(0, 20);
                else
                    _incidentNum = GetAutoTrimmedField(value, 20);
            }
        }

        /// <summary>Name of the field.
        ///  Exposure</summary>
        public string Exposure
        {
            get { return _exposure; }
            set
            {
                if (value.Length > 3)
                    _exposure = value.Substring(0, 3);
                else
                    _exposure = GetAutoTrimmedField(value, 3);
            }
        }

        /// <summary>Name of the field.
        ///  SeqDate</summary>
        public string SeqDate
        {
            get { return _seqDate; }
            set
            {
                if (value.Length > 8)
                    _seqDate = value.Substring(0, 8);
                else
                    _seqDate = GetAutoTrimmedField(value, 8);
            }
        }

        /// <summary>Name of the field.
        ///  SeqTime</summary>
        public string SeqTime
        {
            get { return _seqTime; }
            set
            {
                if (value.Length > 6)
                    _seqTime = value.Substring(0, 6);
                else
                    _seqTime = GetAutoTrimmedField(value, 6);
            }
        }

        /// <summary>Name of the field.
        ///  DOT</summary>
        public string DOT
        {
            get { return _dOT; }
            set
            {
                if (value.Length > 4)
                    _dOT = value.Substring(0, 4);
                else
                    _dOT = GetAutoTrimmedField(value, 4);
            }
        }

        /// <summary>Name of the field.
        ///  DOTHazClass</summary>
        public string DOTHazClass
        {
            get { return _dOTHazClass; }
            set
            {
                if (value.Length > 3)
                    _dOTHazClass = value.Substring(0, 3);
                else
                    _dOTHazClass = GetAutoTrimmedField(value, 3);
            }
        }

        /// <summary>Name of the field.
        ///  CAS</summary>
        public string CAS
        {
            get { return _cAS; }
            set
            {
                if (value.Length > 10)
                    _cAS = value.Substring(0, 10);
                else
                    _cAS = GetAutoTrimmedField(value, 10);
            }
        }

        /// <summary>Name of the field.
        ///  UN</summary>
        public string UN
        {
            get { return _uN; }
            set
            {
                if (value.Length > 9)
                    _uN = value.Substring(0, 9);
                else
                    _uN = GetAutoTrimmedField(value, 9);
            }
        }

        /// <summary>Name of the field.
        ///  NOAA</summary>
        public string NOAA
        {
            get { return _nOAA; }
            set
            {
                if (value.Length > 7)
                    _nOAA = value.Substring(0, 7);
                else
                    _nOAA = GetAutoTrimmedField(value, 7);
            }
        }

        /// <summary>Name of the field.
        ///  ChemicalName</summary>
        public string ChemicalName
        {
            get { return _chemicalName; }
            set
            {
                if (value.Length > 60)
                    _chemicalName = value.Substring(0, 60);
                else
                    _chemicalName = GetAutoTrimmedField(value, 60);
            }
        }
        


        /// <summary>Name of the field.
        ///  ContainerType</summary>
        public string ContainerType
        {
            get { return _containerType; }
            set
            {
                if (value.Length > 3)
                    _containerType = value.Substring(0, 3);
                else
                    _containerType = GetAutoTrimmedField(value, 3);
            }
        }

        /// <summary>Name of the field.
        ///  EstCapacity</summary>
        public string EstCapacity
        {
            get { return _estCapacity; }
            set
            {
                if (value.Length > 9)
                    _estCapacity = value.Substring(0, 9);
                else
                    _estCapacity = GetAutoTrimmedField(value, 9);
            }
        }

        /// <summary>Name of the field.
        ///  CapacityUnits</summary>
        public string CapacityUnits
        {
            get { return _capacityUnits; }
            set
            {
                if (value.Length > 3)
                    _capacityUnits = value.Substring(0, 3);
                else
                    _capacityUnits = GetAutoTrimmedField(value, 3);
            }
        }

        /// <summary>Name of the field.
        ///  EstAmount</summary>
        public string EstAmount
        {
            get { return _estAmount; }
            set
            {
                if (value.Length > 9)
                    _estAmount = value.Substring(0, 9);
                else
                    _estAmount = GetAutoTrimmedField(value, 9);
            }
        }

        /// <summary>Name of the field.
        ///  ReleasedUnits</summary>
        public string ReleasedUnits
        {
            get { return _releasedUnits; }
            set
            {
                if (value.Length > 3)
                    _releasedUnits = value.Substring(0, 3);
                else
                    _releasedUnits = GetAutoTrimmedField(value, 3);
            }
        }

        /// <summary>Name of the field.
        ///  PhysState</summary>
        public string PhysState
        {
            get { return _physState; }
            set
            {
                if (value.Length > 2)
                    _physState = value.Substring(0, 2);
                else
                    _physState = GetAutoTrimmedField(value, 2);
            }
        }

        /// <summary>Name of the field.
        ///  ReleasedInto</summary>
        public string ReleasedInto
        {
            get { return _releasedInto; }
            set
            {
                if (value.Length > 2)
                    _releasedInto = value.Substring(0, 2);
                else
                    _releasedInto = GetAutoTrimmedField(value, 2);
            }
        }

        /// <summary>Name of the field.
        ///  CreatedDate</summary>
        public string CreatedDate
        {
            get { return _createdDate; }
            set
            {
                if (value.Length > 8)
                    _createdDate = value.Substring(0, 8);
                else
                    _createdDate = GetAutoTrimmedField(value, 8);
            }
        }

        /// <summary>Name of the field.
        ///  CreatedTime</summary>
        public string CreatedTime
        {
            get { return _createdTime; }
            set
            {
                if (value.Length > 4)
                    _createdTime = value.Substring(0, 4);
                else
                    _createdTime = GetAutoTrimmedField(value, 4);
            }
        }

        /// <summary>Name of the field.
        ///  CreatedID</summary>
        public string CreatedID
        {
            get { return _createdID; }
            set
            {
                if (value.Length > 7)
                    _createdID = value.Substring(0, 7);
                else
                    _createdID = GetAutoTrimmedField(value, 7);
            }
        }

        /// <summary>Name of the field.
        ///  ModifiedDate</summary>
        public string ModifiedDate
        {
            get { return _modifiedDate; }
            set
            {
                if (value.Length > 8)
                    _modifiedDate = value.Substring(0, 8);
                else
                    _modifiedDate = GetAutoTrimmedField(value, 8);
            }
        }

        /// <summary>Name of the field.
        ///  ModifiedTime</summary>
        public string ModifiedTime
        {
            get { return _modifiedTime; }
            set
            {
                if (value.Length > 4)
                    _modifiedTime = value.Substring(0, 4);
                else
                    _modifiedTime = GetAutoTrimmedField(value, 4);
            }
        }

        /// <summary>Name of the field.
        ///  ModifiedID</summary>
        public string ModifiedID
        {
            get { return _modifiedID; }
            set
            {
                if (value.Length > 7)
                    _modifiedID = value.Substring(0, 7);
                else
                    _modifiedID = GetAutoTrimmedField(value, 7);
            }
        }

        /// <summary>Name of the field.
        ///  Filler</summary>
        public string Filler
        {
            get { return _filler; }
            set
            {
                if (value.Length > 162)
                    _filler = value.Substring(0, 162);
                else
                    _filler = GetAutoTrimmedField(value, 162);
            }
        }
        #endregion


        #region "Interface Implementation"
        public string tFieldName(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return "DeptState";
                case 1:
                    return "DeptFDID";
                case 2:
                    return "IncidentNum";
                case 3:
                    return "Exposure";
                case 4:
                    return "SeqDate";
                case 5:
                    return "SeqTime";
                case 6:
                    return "DOT";
                case 7:
                    return "DOTHazClass";
                case 8:
                    return "CAS";
                case 9:
                    return "UN";
                case 10:
                    return "NOAA";
                case 11:
                    return "ChemicalName";
                case 12:
                    return "ContainerType";
                case 13:
                    return "EstCapacity";
                case 14:
                    return "CapacityUnits";
                case 15:
                    return "EstAmount";
                case 16:
                    return "ReleasedUnits";
                case 17:
                    return "PhysState";
                case 18:
                    return "ReleasedInto";
                case 19:
                    return "CreatedDate";
                case 20:
                    return "CreatedTime";
                case 21:
                    return "CreatedID";
                case 22:
                    return "ModifiedDate";
                case 23:
                    return "ModifiedTime";
                case 24:
                    return "ModifiedID";
                case 25:
                    return "Filler";
                default:
                    return string.Empty;
            }
        }

        public short tFieldByName(string fieldName)
        {
            switch (fieldName)
            {
                case "DeptState":
                    return 0;
                case "DeptFDID":
                    return 1;
                case "IncidentNum":
                    return 2;
                case "Exposure":
                    return 3;
                case "SeqDate":
                    return 4;
                case "SeqTime":
                    return 5;
                case "DOT":
                    return 6;
                case "DOTHazClass":
                    return 7;
                case "CAS":
                    return 8;
                case "UN":
                    return 9;
                case "NOAA":
                    return 10;
                case "ChemicalName":
                    return 11;
                case "ContainerType":
                    return 12;
                case "EstCapacity":
                    return 13;
                case "CapacityUnits":
                    return 14;
                case "EstAmount":
                    return 15;
                case "ReleasedUnits":
                    return 16;
                case "PhysState":
                    return 17;
                case "ReleasedInto":
                    return 18;
                case "CreatedDate":
                    return 19;
                case "CreatedTime":
                    return 20;
                case "CreatedID":
                    return 21;
                case "ModifiedDate":
                    return 22;
                case "ModifiedTime":
                    return 23;
                case "ModifiedID":
                    return 24;
                case "Filler":
                    return 25;
                default:
                    return -1;
            }
        }

        public short tFieldStartPosition(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return 0;
                case 1:
                    return 2;
                case 2:
                    return 7;
                case 3:
                    return 27;
                case 4:
                    return 30;
                case 5:
                    return 38;
                case 6:
                    return 44;
                case 7:
                    return 48;
                case 8:
                    return 51;
                case 9:
                    return 61;
                case 10:
                    return 70;
                case 11:
                    return 77;
                case 12:
                    return 137;
                case 13:
                    return 140;
                case 14:
                    return 149;
                case 15:
                    return 152;
                case 16:
                    return 161;
                case 17:
                    return 164;
                case 18:
                    return 166;
                case 19:
                    return 168;
                case 20:
                    return 176;
                case 21:
                    return 180;
                case 22:
                    return 187;
                case 23:
                    return 195;
                case 24:
                    return 199;
                case 25:
                    return 206;
                default:
                    return 0;
            }
        }

        public short tFieldLength(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return 2;
                case 1:
                    return 5;
                case 2:
                    return 20;
                case 3:
                    return 3;
                case 4:
                    return 8;
                case 5:
                    return 6;
                case 6:
                    return 4;
                case 7:
                    return 3;
                case 8:
                    return 10;
                case 9:
                    return 9;
                case 10:
                    return 7;
                case 11:
                    return 60;
                case 12:
                    return 3;
                case 13:
                    return 9;
                case 14:
                    return 3;
                case 15:
                    return 9;
                case 16:
                    return 3;
                case 17:
                    return 2;
                case 18:
                    return 2;
                case 19:
                    return 8;
                case 20:
                    return 4;
                case 21:
                    return 7;
                case 22:
                    return 8;
                case 23:
                    return 4;
                case 24:
                    return 7;
                case 25:
                    return 162;
                default:
                    return 0;
            }
        }

        public string tGetFieldValue(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return DeptState;
                case 1:
                    return DeptFDID;
                case 2:
                    return IncidentNum;
                case 3:
                    return Exposure;
                case 4:
                    return SeqDate;
                case 5:
                    return SeqTime;
                case 6:
                    return DOT;
                case 7:
                    return DOTHazClass;
                case 8:
                    return CAS;
                case 9:
                    return UN;
                case 10:
                    return NOAA;
                case 11:
                    return ChemicalName;
                case 12:
                    return ContainerType;
                case 13:
                    return EstCapacity;
                case 14:
                    return CapacityUnits;
                case 15:
                    return EstAmount;
                case 16:
                    return ReleasedUnits;
                case 17:
                    return PhysState;
                case 18:
                    return ReleasedInto;
                case 19:
                    return CreatedDate;
                case 20:
                    return CreatedTime;
                case 21:
                    return CreatedID;
                case 22:
                    return ModifiedDate;
                case 23:
                    return ModifiedTime;
                case 24:
                    return ModifiedID;
                case 25:
                    return Filler;
                default:
                    return string.Empty;
            }
        }

        public void tSetFieldValue(short fieldNumber, string fieldValue)
        {
            switch (fieldNumber)
            {
                case 0:
                    DeptState = fieldValue;
                    break;
                case 1:
                    DeptFDID = fieldValue;
                    break;
                case 2:
                    IncidentNum = fieldValue;
                    break;
                case 3:
                    Exposure = fieldValue;
                    break;
                case 4:
                    SeqDate = fieldValue;
                    break;
                case 5:
                    SeqTime = fieldValue;
                    break;
                case 6:
                    DOT = fieldValue;
                    break;
                case 7:
                    DOTHazClass = fieldValue;
                    break;
                case 8:
                    CAS = fieldValue;
                    break;
                case 9:
                    UN = fieldValue;
                    break;
                case 10:
                    NOAA = fieldValue;
                    break;
                case 11:
                    ChemicalName = fieldValue;
                    break;
                case 12:
                    ContainerType = fieldValue;
                    break;
                case 13:
                    EstCapacity = fieldValue;
                    break;
                case 14:
                    CapacityUnits = fieldValue;
                    break;
                case 15:
                    EstAmount = fieldValue;
                    break;
                case 16:
                    ReleasedUnits = fieldValue;
                    break;
                case 17:
                    PhysState = fieldValue;
                    break;
                case 18:
                    ReleasedInto = fieldValue;
                    break;
                case 19:
                    CreatedDate = fieldValue;
                    break;
                case 20:
                    CreatedTime = fieldValue;
                    break;
                case 21:
                    CreatedID = fieldValue;
                    break;
                case 22:
                    ModifiedDate = fieldValue;
                    break;
                case 23:
                    ModifiedTime = fieldValue;
                    break;
                case 24:
                    ModifiedID = fieldValue;
                    break;
                case 25:
                    Filler = fieldValue;
                    break;
            }
        }

        public void tClearRec()
        {
            //clear the record and go home
            for (short i = 0; i <= tFieldCount - 1; i++)
                tSetFieldValue(i, string.Empty);
        }

        public void tClone(object sourceRecObj)
        {
            try
            {
                if (sourceRecObj != null)
                {
                    if (sourceRecObj.GetType().Name == this.GetType().Name)
                        tRecBuffer = (string)(this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null));
                    else
                        tRecBuffer = string.Empty;
                }
                else
                    tRecBuffer = string.Empty;
            }
            catch (Exception)
            {
                tRecBuffer = string.Empty;
            }
        }
        #endregion


        #region "Trim Stuff"
        private string GetAutoTrimmedField(string fieldValue, short fieldLength)
        {
            if (_autoTrimFields)
                return fieldValue.Trim();
            else
                return fieldValue.PadRight(fieldLength);
        }
        #endregion


        #region "Build Record Methods"
        private void PrepAddToRecord()
        {
            _recordToBuild = string.Empty;
        }

        private void AddToRecord(string field, short fieldLength)
        {
            if (fieldLength > 0)
                _recordToBuild = _recordToBuild + field.PadRight(fieldLength);
            else
                _recordToBuild = _recordToBuild + field;
        }
        #endregion
        #region "Split Record Methods"
        private void PrepGetField(string entireRecord)
        {
            _recordToSplit = entireRecord;
            _nextStartField = 1;
        }

        private string GetField(short fieldLength)
        {
            string returnField = string.Empty;
            try
            {
                if (_nextStartField > 0)
                {
                    if (fieldLength > 0)
                    {
                        returnField = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
                        _nextStartField = (short)(_nextStartField + fieldLength);
                        if (_nextStartField > _recordToSplit.Length)
                            _nextStartField = -1;
                    }
                    else
                    {
                        returnField = _recordToSplit.Substring(_nextStartField - 1);
                        _nextStartField = -1;
                    }
                }
            }
            catch (Exception)
            {
                _nextStartField = -1;
                return string.Empty;
            }
            return returnField;
        }
        #endregion
        #region "Utilities"
        private string GetRecord(short smallestLength)
        {
            string returnRecord = string.Empty;
            if (_recordToBuild.Length < smallestLength)
            {
                if (smallestLength > 0)
                    returnRecord = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
                else
                    returnRecord = _recordToBuild;
            }
            else
                returnRecord = _recordToBuild;

            return returnRecord;
        }
        #endregion
    }
}
