using System;
using QuaveVik.Zalvero.Common.Enumerations;
namespace QuaveVik.Zalvero.Common.Objects
{
  /// <summary>
  /// One fixed-width record of 86 characters: ArrestNum 20, SequenceNum 3, IncidentNum 20 and
  /// Filler 43 (20+3+20+43 = 86). It has no variable part.
  /// </summary>
  [Serializable]
  public class Closed : IDisposable, IZalveroCommonObject
  {
    private bool _disposed = false;
    private bool _autoTrimFields = false;
    //defaults
    private short _fixedRecordLength = 86;
    private int _fieldCount = 4;
    private string _arrestNum = string.Empty;
    private string _sequenceNum = string.Empty;
    private string _incidentNum = string.Empty;
    private string _filler = string.Empty;
    
    public Closed() { }   //end default constructor


    /// <summary>
    /// Changing this rewrites every stored field, not just the ones assigned later.
    /// </summary>
    public bool AutoTrimFields
    {
      set
      {
        // This must come before the round trip below, because the setters it runs read the flag.
        _autoTrimFields = value;
        //strings already stored in the object so they need to be affected now
        this.tRecBuffer = this.tRecBuffer;
      }   //end setter
      get
      {
        return _autoTrimFields;
      }   //end getter
    }   //end property


    public int tFieldCount
    {
       get { return _fieldCount; }
    }
    
    public short tFixedRecLen
    {
       get { return _fixedRecordLength; }
    }

    
    /// <summary>
    /// Every field is bounded by its setter and padded here, so the built record is always exactly
    /// 86 characters.
    /// </summary>
    public string tRecBuffer
    {
      get
      {
        string entireRecord = string.Empty;
      
        PrepAddToRecord();
        for (short i = 0; i < this.tFieldCount; i++) 
        {
           if (this.tFieldName(i) != "VarPortion")
           {
             // Re-pads fields that are stored trimmed, so the layout does not depend on
             // AutoTrimFields.
             AddToRecord(this.tGetFieldValue(i).PadRight(this.tFieldLength(i)), -1);
           }   //end if
           else if (this.tFieldName(i) == "VarPortion")
           {
             AddToRecord(this.tGetFieldValue(i), -1);
           }   //end if
        }   //next i
        entireRecord = GetRecord(this.tFixedRecLen);
        
        return entireRecord;
      }   //end getter

      //use the setter for Delimited objects as they may be Variable length
      set
      {
        // Characters past 86 are ignored. A short record empties the field it cuts into and every
        // field after it: with 50 characters, Filler needs positions 43 to 85, fails, and comes
        // back empty.
        PrepGetField(value);
        for (short i = 0; i < this.tFieldCount; i++) 
        {
           if (this.tFieldName(i) != "VarPortion")
           {
             this.tSetFieldValue(i, GetField(this.tFieldLength(i)));
           }   //end if
          else if (this.tFieldName(i) == "VarPortion")
           {
             this.tSetFieldValue(i, GetField(-1));
           }//end if
        }   //next i
      }   //end setter
    }   //end getter and setter
    
    /// <summary>
    /// This setter and the setters below it throw on null. A longer value is cut to width and not
    /// trimmed.
    /// </summary>
    public string ArrestNum
    {
       get { return _arrestNum; }
       set 
       {   
         if (value.Length > 20)
         {
           _arrestNum = value.Substring(0, 20);
         }   //end if
         else
         {
           _arrestNum = GetAutoTrimmedField(value, 20);
         }   //end else
       }   //end setter
    }
    
    public string SequenceNum
    {
       get { return _sequenceNum; }
       set 
       {   
         if (value.Length > 3)
         {
           _sequenceNum = value.Substring(0, 3);
         }   //end if
         else
         {
           _sequenceNum = GetAutoTrimmedField(value, 3);
         }   //end else
       }   //end setter
    }
    
    public string IncidentNum
    {
       get { return _incidentNum; }
       set 
       {   
         if (value.Length > 20)
         {
           _incidentNum = value.Substring(0, 20);
         }   //end if
         else
         {
           _incidentNum = GetAutoTrimmedField(value, 20);
         }   //end else
       }   //end setter
    }
    
    public string Filler
    {
       get { return _filler; }
       set 
       {   
         if (value.Length > 43)
         {
           _filler = value.Substring(0, 43);
         }   //end if
         else
         {
           _filler = GetAutoTrimmedField(value, 43);
         }   //end else
       }   //end setter
    }
    
    public void Dispose()
    {
      Dispose(true);
      GC.SuppressFinalize(this);
    }   //end Dispose method

    private void Dispose(bool disposing)
    {
      if (!this._disposed)
      {
        //Prevent recursive calls

        _disposed = true;     //release functions never get called again once disposed!!!
      }   //end if
    }   //end private Dispose method
    
    
    public string tFieldName(short fieldNumber)
    {
      switch (fieldNumber)
      {
       case 0:
           return "ArrestNum";
       case 1:
           return "SequenceNum";
       case 2:
           return "IncidentNum";
       case 3:
           return "Filler";
       default: return string.Empty;
      }   //end switch
    }   //end method

    public short tFieldByName(string fieldName)
    {
      short fieldNumber = -1;
      switch (fieldName)
      {
       case "ArrestNum":
           fieldNumber = 0;
           break;
       case "SequenceNum":
           fieldNumber = 1;
           break;
       case "IncidentNum":
           fieldNumber = 2;
           break;
       case "Filler":
           fieldNumber = 3;
           break;
      }   //end switch
      
      return fieldNumber;
    }   //end method

    /// <summary>
    /// Offsets are 0-based, and each one is the previous offset plus the previous length
    /// (IncidentNum is 20+3 = 23). The parser uses only tFieldLength.
    /// </summary>
    public short tFieldStartPosition(short fieldNumber)
    {
      switch (fieldNumber)
      {
       case 0:
           return 0;
       case 1:
           return 20;
       case 2:
           return 23;
       case 3:
           return 43;        
      }   //end switch
      return 0;
    }   //end method
    
    public short tFieldLength(short fieldNumber)
    {
      switch (fieldNumber)
      {
       case 0:
           return 20;
       case 1:
           return 3;
       case 2:
           return 20;
       case 3:
           return 43;
      }   //end switch
      return 0;
    }   //end method

    public string tGetFieldValue(short fieldNumber)
    {
      switch (fieldNumber)
      {
       case 0:
           return ArrestNum;
       case 1:
           return SequenceNum;
       case 2:
           return IncidentNum;
       case 3:
           return Filler;
       default: return string.Empty;
      }   //end switch
    }   //end method

    public void tSetFieldValue(short fieldNumber, string fieldValue)
    {
      switch (fieldNumber)
      {
       case 0:
           ArrestNum = fieldValue;
           break;
       case 1:
           SequenceNum = fieldValue;
           break;
       case 2:
           IncidentNum = fieldValue;
           break;
       case 3:
           Filler = fieldValue;
           break;

      }   //end switch
    }   //end method

    /// <summary>
    /// Fields become spaces of their width unless AutoTrimFields is on.
    /// </summary>
    public void tClearRec() 
    {
        for (short i = 0; i <= this.tFieldCount - 1; i++) 
        {
           this.tSetFieldValue(i, string.Empty);
        }   //next i
    }   //end method

    /// <summary>
    /// Only the simple type name is compared. Null, another type, or any failure clears this
    /// object.
    /// </summary>
    public void tClone(object sourceRecObj) 
    {
      try
      {
        if(sourceRecObj !=null)
        {
          // Use reflection to call the properties of other kinds of objects
         if(sourceRecObj.GetType().Name == this.GetType().Name)
         {
           // The text is re-parsed under this object's trim setting.
           this.tRecBuffer = (string)this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);      
         }   //end if
         else this.tRecBuffer = string.Empty;
      }   //end if
      else this.tRecBuffer = string.Empty;
      }   //end try
      catch
      {
        //something bad happened so clear out the object
        this.tRecBuffer = string.Empty;
      }   //end catch
    }   //end method

    private string GetAutoTrimmedField(string fieldValue, short fieldLength)
    {
      if (_autoTrimFields) return fieldValue.Trim();
      else return fieldValue.PadRight(fieldLength);
    }   //end method

    /// <summary>
    /// This is per-instance scratch state for building and parsing, so one object must not be used
    /// from two threads at once.
    /// </summary>
    private string _recordToSplit = string.Empty;
    private short _nextStartField = 1;
    private string _recordToBuild = string.Empty;
//LOCAL functions  
    //build a record one field at a time
    private void PrepAddToRecord()
    {
      _recordToBuild = string.Empty;
    }   //end method

    private void AddToRecord(string field, short fieldLength)
    {
      if(fieldLength > 0) _recordToBuild += field.PadRight(fieldLength);
      else _recordToBuild += field;
    }   //end method

    //parse the record one field at a time
    private void PrepGetField(string entireRecord)
    {
      _recordToSplit = entireRecord;
      _nextStartField = 1;
    }   //end method

    /// <summary>
    /// The cursor is 1-based, and -1 marks the end. A field that overruns the record, or a null
    /// record, comes back empty.
    /// </summary>
    private string GetField(short fieldLength)
    {
      string field = string.Empty;
      try
      {
        if(_nextStartField > 0)
        {
          if (fieldLength > 0)
          {
            field = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
            _nextStartField += fieldLength;
            if (_nextStartField > _recordToSplit.Length) _nextStartField = -1;
          }   //end if
          else   //last field
          {
            field = _recordToSplit.Substring(_nextStartField - 1);
            _nextStartField = -1;
          }   //end else
        }   //end if
      }   //end try
      catch
      {
        _nextStartField = -1;
        return string.Empty;
      }   //end catch
      return field;
    }   //end method
    
    /// <summary>
    /// Pads to the given length and never truncates.
    /// </summary>
    private string GetRecord(short smallestLength)
    {
      string fileRecord = string.Empty;
      
      if (_recordToBuild.Length < smallestLength)
      {
        if (smallestLength > 0)
          fileRecord = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
        else
          fileRecord = _recordToBuild;
      }   //end if
      else
      {
        fileRecord = _recordToBuild;
      }   //end else
      return fileRecord;
    }   //end method

//END local functions

  }   //end class
}   //end namespace
