using System;
using System.Linq;


namespace QuaveVik.Zalvero.Common.Objects
{
#region Class NyMsgHeaderString

  /// <summary>
  /// Source record: NY_MSG_HEADER
  /// </summary>
  /// <remarks>
  /// =====================================================================
  /// This copylib declares fields for NY Messaging Header record.  NY
  /// Messaging Header Fields consist of the following fields.
  ///
  ///   Start_Pattern     - These two bytes will be AA followed by AA to 
  ///                             indicate the start of the message.
  ///   Segment_Number    -
  ///                   0 if segment number is not needed.
  ///                   255 for segment data type A
  ///   Last_Segment      -
  ///                   Y indicates this segment is last in series - or no segment.
  ///                      If the sync character is other than an A, this indicates
  ///                      the last system segment of a series.
  ///                   N indicates that the series is not done
  ///   Image             -
  ///                   Y indicates that the data contains image data
  ///                   N indicates normal text data
  ///   Image_Offset    - Specifies the upper 8 bits of the displacement from the beginning
  ///                               of the ZALVERO Header. This field is provided for the telemetry
  ///                               encryption module to allow only text messages to be encrypted. If
  ///                               the Image = N, 0 Length = NONE Type = A
  /// =====================================================================
  /// </remarks>
  [Serializable]
  public partial class NyMsgHeaderString: IDisposable, IZalveroCommonObject
  {
    #region Properties

    #region Public Properties

    private bool _autoTrimFields = false;

    /// <summary>
    /// To auto-trim string fields set this property to true.  Changing this value re-applies
    /// the trimming or padding to the values already held by the object.
    /// </summary>
    public bool AutoTrimFields
    {
      get { return _autoTrimFields; } 
      set 
      { 
        this._autoTrimFields = value;
        //refresh field sizes
        tRecBuffer = tRecBuffer;
      }
    }

    /// <summary>
    /// The number of fields mapped from the underlying source record structure.
    /// </summary>
    public Int32 tFieldCount { get { return _fieldCount; } }

    /// <summary>
    /// The number of bytes consumed by the fixed portion of this object.
    /// </summary>
    public Int16 tFixedRecLen { get { return _fixedRecordLength; } }

    /// <summary>
    /// Use this property to place into or extract from the undrlying fields and thereby propagate or read the underlying record structure as strings
    /// </summary>
    public string tRecBuffer
    {
      get
      {
        PrepAddToRecord();
        for (Int16 fieldNum = 0; fieldNum <= (this.tFieldCount - 1); fieldNum++)
        {
          if (this.tFieldName(fieldNum) != "VarPortion")
          {
            AddToRecord(tGetFieldValue(fieldNum).PadRight(this.tFieldLength(fieldNum)), this.tFieldLength(fieldNum));
          }
          else if (this.tFieldName(fieldNum) == "VarPortion")
          {
            AddToRecord(tGetFieldValue(fieldNum), -1);
          }
        }
        return GetRecord(this.tFixedRecLen);
      }
      set
      {
        PrepGetField(value);
        for (Int16 fieldNum = 0; fieldNum <= (this.tFieldCount - 1); fieldNum++)
        {
          if (this.tFieldName(fieldNum) != "VarPortion")
          {
            tSetFieldValue(fieldNum, GetField(this.tFieldLength(fieldNum)));
          }
          else if (this.tFieldName(fieldNum) == "VarPortion")
          {
            tSetFieldValue(fieldNum, GetField(-1));
          }
        }
      }
    }

    #region Private

    private Int16 _fixedRecordLength = 26;
    private Int32 _fieldCount = 16;

    #endregion
    #endregion

    #region Mapped Fields

    #region Private fields

    private string _startPattern = string.Empty;
    private string _segmentLength = string.Empty;
    private string _segmentType = string.Empty;
    private string _segmentSubType = string.Empty;
    private string _segmentNumber = string.Empty;
    private string _lastSegment = string.Empty;
    private string _connectionSeqNum = string.Empty;
    private string _image = string.Empty;
    private string _imageOffset = string.Empty;
    private string _imageLength = string.Empty;
    private string _workstationDestinationInd = string.Empty;
    private string _priorityFlag = string.Empty;
    private string _versionNumber = string.Empty;
    private string _stateIndex = string.Empty;
    private string _supervisoryMessage = string.Empty;
    private string _spareSpace = string.Empty;

    #endregion
    #region Public properties

    /// <summary>
    /// Field name: StartPattern
    /// Native data type: String
    /// Field Length: 4
    /// </summary>
    public string StartPattern
    {
      get { return _startPattern; }
      set 
      {
        //disallow overflow
        if (value.Length > 4)
        {
          _startPattern = value.Substring(0, 4);
        }
        else
        {
          if (this._autoTrimFields)
          {
            _startPattern = value.Trim();
          }
          else
          {
            _startPattern = value.PadRight(4);
          }
        }
      }
    }

    /// <summary>
    /// Field name: SegmentLength
    /// Native data type: String
    /// Field Length: 2
    /// </summary>
    public string SegmentLength
    {
      get { return _segmentLength; }
      set 
      {
        //disallow overflow
        if (value.Length > 2)
        {
          _segmentLength = value.Substring(0, 2);
        }
        else
        {
          if (this._autoTrimFields)
          {
            _segmentLength = value.Trim();
          }
          else
          {
            _segmentLength = value.PadRight(2);
          }
        }
      }
    }

    /// <summary>
    /// Field name: SegmentType
    /// Native data type: String
    /// Field Length: 1
    /// </summary>
    public string SegmentType
    {
      get { return _segmentType; }
      set 
      {
        //disallow overflow
        if (value.Length > 1)
        {
          _segmentType = value.Substring(0, 1);
        }
        else
        {
          if (this._autoTrimFields)
          {
            _segmentType = value.Trim();
          }
          else
          {
            _segmentType = value.PadRight(1);
          }
        }
      }
    }

    /// <summary>
    /// Field name: SegmentSubType
    /// Native data type: String
    /// Field Length: 1
    /// </summary>
    public string SegmentSubType
    {
      get { return _segmentSubType; }
      set 
      {
        //disallow overflow
        if (value.Length > 1)
        {
          _segmentSubType = value.Substring(0, 1);
        }
        else
        {
          if (this._autoTrimFields)
          {
            _segmentSubType = value.Trim();
          }
          else
          {
            _segmentSubType = value.PadRight(1);
          }
        }
      }
    }

    /// <summary>
    /// Field name: SegmentNumber
    /// Native data type: String
    /// Field Length: 2
    /// </summary>
    public string SegmentNumber
    {
      get { return _segmentNumber; }
      set 
      {
        //disallow overflow
        if (value.Length > 2)
        {
          _segmentNumber = value.Substring(0, 2);
        }
        else
        {
          if (this._autoTrimFields)
          {
            _segmentNumber = value.Trim();
          }
          else
          {
            _segmentNumber = value.PadRight(2);
          }
        }
      }
    }

    /// <summary>
    /// Field name: LastSegment
    /// Native data type: String
    /// Field Length: 1
    /// </summary>
    public string LastSegment
    {
      get { return _lastSegment; }
      set 
      {
        //disallow overflow
        if (value.Length > 1)
        {
          _lastSegment = value.Substring(0, 1);
        }
        else
        {
          if (this._autoTrimFields)
          {
            _lastSegment = value.Trim();
          }
          else
          {
            _lastSegment = value.PadRight(1);
          }
        }
      }
    }

    /// <summary>
    /// Field name: ConnectionSeqNum
    /// Native data type: String
    /// Field Length: 1
    /// </summary>
    public string ConnectionSeqNum
    {
      get { return _connectionSeqNum; }
      set 
      {
        //disallow overflow
        if (value.Length > 1)
        {
          _connectionSeqNum = value.Substring(0, 1);
        }
        else
        {
          if (this._autoTrimFields)
          {
            _connectionSeqNum = value.Trim();
          }
          else
          {
            _connectionSeqNum = value.PadRight(1);
          }
        }
      }
    }

    /// <summary>
    /// Field name: Image
    /// Native data type: String
    /// Field Length: 1
    /// </summary>
    public string Image
    {
      get { return _image; }
      set 
      {
        //disallow overflow
        if (value.Length > 1)
        {
          _image = value.Substring(0, 1);
        }
        else
        {
          if (this._autoTrimFields)
          {
            _image = value.Trim();
          }
          else
          {
            _image = value.PadRight(1);
          }
        }
      }
    }

    /// <summary>
    /// Field name: ImageOffset
    /// Native data type: String
    /// Field Length: 2
    /// </summary>
    public string ImageOffset
    {
      get { return _imageOffset; }
      set 
      {
        //disallow overflow
        if (value.Length > 2)
        {
          _imageOffset = value.Substring(0, 2);
        }
        else
        {
          if (this._autoTrimFields)
          {
            _imageOffset = value.Trim();
          }
          else
          {
            _imageOffset = value.PadRight(2);
          }
        }
      }
    }

    /// <summary>
    /// Field name: ImageLength
    /// Native data type: String
    /// Field Length: 2
    /// </summary>
    public string ImageLength
    {
      get { return _imageLength; }
      set 
      {
        //disallow overflow
        if (value.Length > 2)
        {
          _imageLength = value.Substring(0, 2);
        }
        else
        {
          if (this._autoTrimFields)
          {
            _imageLength = value.Trim();
          }
          else
          {
            _imageLength = value.PadRight(2);
          }
        }
      }
    }

    /// <summary>
    /// Field name: WorkstationDestinationInd
    /// Native data type: String
    /// Field Length: 1
    /// </summary>
    public string WorkstationDestinationInd
    {
      get { return _workstationDestinationInd; }
      set 
      {
        //disallow overflow
        if (value.Length > 1)
        {
          _workstationDestinationInd = value.Substring(0, 1);
        }
        else
        {
          if (this._autoTrimFields)
          {
            _workstationDestinationInd = value.Trim();
          }
          else
          {
            _workstationDestinationInd = value.PadRight(1);
          }
        }
      }
    }

    /// <summary>
    /// Field name: PriorityFlag
    /// Native data type: String
    /// Field Length: 1
    /// </summary>
    public string PriorityFlag
    {
      get { return _priorityFlag; }
      set 
      {
        //disallow overflow
        if (value.Length > 1)
        {
          _priorityFlag = value.Substring(0, 1);
        }
        else
        {
          if (this._autoTrimFields)
          {
            _priorityFlag = value.Trim();
          }
          else
          {
            _priorityFlag = value.PadRight(1);
          }
        }
      }
    }

    /// <summary>
    /// Field name: VersionNumber
    /// Native data type: String
    /// Field Length: 1
    /// </summary>
    public string VersionNumber
    {
      get { return _versionNumber; }
      set 
      {
        //disallow overflow
        if (value.Length > 1)
        {
          _versionNumber = value.Substring(0, 1);
        }
        else
        {
          if (this._autoTrimFields)
          {
            _versionNumber = value.Trim();
          }
          else
          {
            _versionNumber = value.PadRight(1);
          }
        }
      }
    }

    /// <summary>
    /// Field name: StateIndex
    /// Native data type: String
    /// Field Length: 2
    /// </summary>
    public string StateIndex
    {
      get { return _stateIndex; }
      set 
      {
        //disallow overflow
        if (value.Length > 2)
        {
          _stateIndex = value.Substring(0, 2);
        }
        else
        {
          if (this._autoTrimFields)
          {
            _stateIndex = value.Trim();
          }
          else
          {
            _stateIndex = value.PadRight(2);
          }
        }
      }
    }

    /// <summary>
    /// Field name: SupervisoryMessage
    /// Native data type: String
    /// Field Length: 1
    /// </summary>
    public string SupervisoryMessage
    {
      get { return _supervisoryMessage; }
      set 
      {
        //disallow overflow
        if (value.Length > 1)
        {
          _supervisoryMessage = value.Substring(0, 1);
        }
        else
        {
          if (this._autoTrimFields)
          {
            _supervisoryMessage = value.Trim();
          }
          else
          {
            _supervisoryMessage = value.PadRight(1);
          }
        }
      }
    }

    /// <summary>
    /// Field name: SpareSpace
    /// Native data type: String
    /// Field Length: 3
    /// </summary>
    public string SpareSpace
    {
      get { return _spareSpace; }
      set 
      {
        //disallow overflow
        if (value.Length > 3)
        {
          _spareSpace = value.Substring(0, 3);
        }
        else
        {
          if (this._autoTrimFields)
          {
            _spareSpace = value.Trim();
          }
          else
          {
            _spareSpace = value.PadRight(3);
          }
        }
      }
    }
    #endregion

    #endregion

    #endregion

    #region Initialization and Cleanup

    /// <summary>
    /// Initializes a new instance of the NyMsgHeaderString class
    /// </summary>
    public NyMsgHeaderString()
    {
    }

    /// <summary>
    /// Dispose of all resources
    /// </summary>
    public void Dispose()
    {
      Dispose(true);
      System.GC.SuppressFinalize(this);
    }

    private bool _disposed = false;

    /// <summary>
    /// Dispose of the object
    /// </summary>
    /// <param name="disposing">Whether we are disposing</param>
    private void Dispose(bool disposing)
    {
      if (!_disposed)
      {
        _disposed = true;
      }
    }
    #endregion
  }
#endregion

  public partial class NyMsgHeaderString
  {
    #region Utility methods

    #region IZalveroCommonObject Members

    /// <summary>
    /// Returns the field name corrseponding to a specified mapping order sequence
    /// </summary>
    /// <param name="fieldNumber">The field position number (starting at zero) whose name you want to fetch</param>
    /// <returns>Returns the requested field name</returns>
    public string tFieldName(Int16 fieldNumber)
    {
      switch (fieldNumber)
      {
        case 0:
          return "StartPattern";
        case 1:
          return "SegmentLength";
        case 2:
          return "SegmentType";
        case 3:
          return "SegmentSubType";
        case 4:
          return "SegmentNumber";
        case 5:
          return "LastSegment";
        case 6:
          return "ConnectionSeqNum";
        case 7:
          return "Image";
        case 8:
          return "ImageOffset";
        case 9:
          return "ImageLength";
        case 10:
          return "WorkstationDestinationInd";
        case 11:
          return "PriorityFlag";
        case 12:
          return "VersionNumber";
        case 13:
          return "StateIndex";
        case 14:
          return "SupervisoryMessage";
        case 15:
          return "SpareSpace";
        default:
          return string.Empty;
      }
    }

    /// <summary>
    /// Returns the field mapping sequence corresponding to a specified field name
    /// </summary>
    /// <param name="fieldName">The name for which you want to retrieve the field's position
    /// (or mapping sequence)</param>
    /// <returns>Returns the field's position or -1 if not found</returns>
    public Int16 tFieldByName(string fieldName)
    {
      switch (fieldName)
      {
        case "StartPattern":
          return 0;
        case "SegmentLength":
          return 1;
        case "SegmentType":
          return 2;
        case "SegmentSubType":
          return 3;
        case "SegmentNumber":
          return 4;
        case "LastSegment":
          return 5;
        case "ConnectionSeqNum":
          return 6;
        case "Image":
          return 7;
        case "ImageOffset":
          return 8;
        case "ImageLength":
          return 9;
        case "WorkstationDestinationInd":
          return 10;
        case "PriorityFlag":
          return 11;
        case "VersionNumber":
          return 12;
        case "StateIndex":
          return 13;
        case "SupervisoryMessage":
          return 14;
        case "SpareSpace":
          return 15;
        default:
          return -1;
      }
    }

    /// <summary>
    /// Provides the starting position (0-based) of a specified field in the fixed portion of the 
    /// underlying record structure.
    /// </summary>
    /// <param name="fieldNumber">The field number (starting at zero) for which you want to retrieve the starting position byte (0-based)</param>
    public Int16 tFieldStartPosition(Int16 fieldNumber)
    {
      switch (fieldNumber)
      {
        case 0:
          return 0;
        case 1:
          return 4;
        case 2:
          return 6;
        case 3:
          return 7;
        case 4:
          return 8;
        case 5:
          return 10;
        case 6:
          return 11;
        case 7:
          return 12;
        case 8:
          return 13;
        case 9:
          return 15;
        case 10:
          return 17;
        case 11:
          return 18;
        case 12:
          return 19;
        case 13:
          return 20;
        case 14:
          return 22;
        case 15:
          return 23;
        default:
          return 0;
      }
    }

    /// <summary>
    /// Provide a field's defined fixed length, using its position in the field list (mapping sequence).
    /// </summary>
    /// <param name="fieldNumber">The field position number (starting at zero) whose length you want to fetch</param>
    /// <returns>Returns the field's length</returns>
    public Int16 tFieldLength(Int16 fieldNumber)
    {
      switch (fieldNumber)
      {
        case 0:
          return 4;
        case 1:
          return 2;
        case 2:
          return 1;
        case 3:
          return 1;
        case 4:
          return 2;
        case 5:
          return 1;
        case 6:
          return 1;
        case 7:
          return 1;
        case 8:
          return 2;
        case 9:
          return 2;
        case 10:
          return 1;
        case 11:
          return 1;
        case 12:
          return 1;
        case 13:
          return 2;
        case 14:
          return 1;
        case 15:
          return 3;
        default:
          return 0;
      }
    }

    /// <summary>
    /// Returns the value of a specified field, using its position in the field list (mapping sequence).
    /// </summary>
    /// <param name="fieldNumber">The field position number (starting at zero) whose value you want to fetch</param>
    /// <returns>Returns the requested field's value</returns>
    public string tGetFieldValue(Int16 fieldNumber)
    {
      switch (fieldNumber)
      {
        case 0:
          return this.StartPattern;
        case 1:
          return this.SegmentLength;
        case 2:
          return this.SegmentType;
        case 3:
          return this.SegmentSubType;
        case 4:
          return this.SegmentNumber;
        case 5:
          return this.LastSegment;
        case 6:
          return this.ConnectionSeqNum;
        case 7:
          return this.Image;
        case 8:
          return this.ImageOffset;
        case 9:
          return this.ImageLength;
        case 10:
          return this.WorkstationDestinationInd;
        case 11:
          return this.PriorityFlag;
        case 12:
          return this.VersionNumber;
        case 13:
          return this.StateIndex;
        case 14:
          return this.SupervisoryMessage;
        case 15:
          return this.SpareSpace;
        default:
          return string.Empty;
      }
    }

    /// <summary>
    /// Sets the value of a specified field, using its position in the field list (mapping sequence).
    /// </summary>
    /// <param name="fieldNumber">The field position number (starting at zero) whose value you want to set</param>
    /// <param name="fieldValue">The value to set for the specified field</param>
    public void tSetFieldValue(Int16 fieldNumber, string fieldValue)
    {
      switch (fieldNumber)
      {
        case 0:
          StartPattern = fieldValue;
          break;
        case 1:
          SegmentLength = fieldValue;
          break;
        case 2:
          SegmentType = fieldValue;
          break;
        case 3:
          SegmentSubType = fieldValue;
          break;
        case 4:
          SegmentNumber = fieldValue;
          break;
        case 5:
          LastSegment = fieldValue;
          break;
        case 6:
          ConnectionSeqNum = fieldValue;
          break;
        case 7:
          Image = fieldValue;
          break;
        case 8:
          ImageOffset = fieldValue;
          break;
        case 9:
          ImageLength = fieldValue;
          break;
        case 10:
          WorkstationDestinationInd = fieldValue;
          break;
        case 11:
          PriorityFlag = fieldValue;
          break;
        case 12:
          VersionNumber = fieldValue;
          break;
        case 13:
          StateIndex = fieldValue;
          break;
        case 14:
          SupervisoryMessage = fieldValue;
          break;
        case 15:
          SpareSpace = fieldValue;
          break;
        default:
          break;
      }

    }

    /// <summary>
    /// Wipes all field values
    /// </summary>
    public void tClearRec()
    {
      for (Int16 fieldNum = 0; fieldNum <= (this.tFieldCount - 1); fieldNum++)
      {
        tSetFieldValue(fieldNum, string.Empty);
      }
    }

    /// <summary>
    /// Clone an object into this object.  This is an expensive method as far as performance,
    /// since it uses reflection to operate.
    /// </summary>
    /// <param name="sourceRecObj">The object to be copied</param>
    public void tClone(object sourceRecObj)
    {
      try
      {
        if (sourceRecObj != null)
        {
          if (sourceRecObj.GetType().Name == this.GetType().Name)
          {
            //full clone the source entire record buffer
            tRecBuffer = this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null) as string;
          }
          else
          {
            //clear this object
            tRecBuffer = string.Empty;
          }
        }
        else
        {
          //clear this object
          tRecBuffer = string.Empty;
        }
      }
      catch
      {
        tRecBuffer = string.Empty;
      }
    }

    /// <summary>
    /// Return a string value using automatic trimming behavior when appropriate
    /// </summary>
    private string GetAutoTrimmedField(string fieldValue, Int16 fieldLength)
    {
      string retVal = string.Empty;
      if (this._autoTrimFields)
      {
        retVal = fieldValue.Trim();
      }
      else
      {
        retVal = fieldValue.PadRight(fieldLength);
      }
      return retVal;
    }

    #endregion

    #region RecAddUtil utility methods

    String _recordToBuild = string.Empty;

    void PrepAddToRecord()
    {
      //Initializes the local record variavble used to store the built record temporarily while the object is prepared
      _recordToBuild = "";
    }

    void AddToRecord(string field, Int16 fieldLength)
    {
      //Concatenates the specified field's value to the temporarily stored record variable hosting the record 
      //as it is being built by the caller

      if (fieldLength > 0)
      {
        _recordToBuild = _recordToBuild + field.PadRight((int)fieldLength);
      }
      else
      {
        _recordToBuild = _recordToBuild + field;
      }
    }

    #endregion

    #region RecGetUtil utility methods

    String _recordToSplit = string.Empty;
    Int16 _nextStartField = (short)0;

    void PrepGetField(string entireRecord)
    {
      _recordToSplit = entireRecord;
      _nextStartField = 1;
    }

    string GetField(Int16 fieldLength)
    {
      string rtnVal = string.Empty;
      try
      {
        if (_nextStartField > 0)
        {
          if (fieldLength > 0)
          {
            rtnVal = _recordToSplit.Substring(_nextStartField - 1, (int)fieldLength);
            _nextStartField = (short)(_nextStartField + fieldLength);
            if (_nextStartField > _recordToSplit.Length)
            {
              _nextStartField = (short)(-1);
            }
          }
          else
          {
            rtnVal = _recordToSplit.Substring(_nextStartField - 1);
            _nextStartField = (short)(-1);
          }
        }
      }
      catch
      {
        _nextStartField = (short)(-1);
        return string.Empty;
      }
      return rtnVal;
    }

    string GetRecord(Int16 smallestLength)
    {
      string GetRecordRetVal = string.Empty;
      if (_recordToBuild.Length < smallestLength)
      {
        if (smallestLength > 0)
        {
          GetRecordRetVal = _recordToBuild.PadRight((int)smallestLength).Substring(0, (int)smallestLength);
        }
        else
        {
          GetRecordRetVal = _recordToBuild;
        }
      }
      else
      {
        GetRecordRetVal = _recordToBuild;
      }
      return GetRecordRetVal;
    }
    #endregion
  }
  #endregion

}
