/*
 * Converts between one fixed-layout text record and ten string fields. The first nine fields have
 * fixed widths that add up to 66 characters, and the tenth, VarPortion, holds whatever follows
 * them. Reading tRecBuffer pads each fixed field and appends VarPortion through the private
 * builder. Assigning tRecBuffer walks the string with a 1-based cursor through the private parser
 * and hands each slice to the matching property setter, which truncates or pads it. The numbered
 * methods let callers reach fields by index or by name, and the builder and parser keep their
 * progress in instance fields that persist between calls.
 */
using System;
using QuaveVik.Zalvero.Common.Enumerations;
namespace QuaveVik.Zalvero.Common.Objects
{
  [Serializable]
  public class ClassCom : IDisposable, IZalveroCommonObject
  {
    /// <summary>
    /// Set only by Dispose; no other member reads it.
    /// </summary>
    private bool _disposed = false;
    /// <summary>
    /// When true, setters trim short values instead of padding them; the record getter pads them
    /// back to full width either way.
    /// </summary>
    private bool _autoTrimFields = false;
    //defaults
    private short _fixedRecordLength = 66;
    /// <summary>
    /// Number of fields the builder, the parser and tClearRec walk, with indexes 0 to 9.
    /// </summary>
    private int _fieldCount = 10;
    private string _classKey = string.Empty;
    private string _questionKey = string.Empty;
    private string _createdID = string.Empty;
    private string _createdDate = string.Empty;
    private string _createdTime = string.Empty;
    private string _modifiedID = string.Empty;
    private string _modifiedDate = string.Empty;
    private string _modifiedTime = string.Empty;
    private string _filler = string.Empty;
    private string _varPortion = string.Empty;
    
    public ClassCom() { }   //end default constructor


    public bool AutoTrimFields
    {
      set
      {
        // Assigning the buffer to itself rebuilds the record and re-parses it, so every fixed
        // field already stored goes through its setter again under the new mode.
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

    
    public string tRecBuffer
    {
      get
      {
        string entireRecord = string.Empty;
      
        // The build buffer is shared instance state, so it must be emptied or text from an earlier
        // call would lead the result.
        PrepAddToRecord();
        for (short i = 0; i < this.tFieldCount; i++) 
        {
           if (this.tFieldName(i) != "VarPortion")
           {
             // Each field is padded here to its width, so AddToRecord gets -1 and appends it
             // unchanged; with every field empty the record is 66 spaces.
             AddToRecord(this.tGetFieldValue(i).PadRight(this.tFieldLength(i)), -1);
           }   //end if
           else if (this.tFieldName(i) == "VarPortion")
           {
             AddToRecord(this.tGetFieldValue(i), -1);
           }   //end if
        }   //next i
        // GetRecord pads a short result to 66 but returns a longer one whole, so VarPortion text
        // is never cut.
        entireRecord = GetRecord(this.tFixedRecLen);
        
        return entireRecord;
      }   //end getter

      //use the setter for Delimited objects as they may be Variable length
      set
      {
        // Parsing is positional: ClassKey takes characters 1 to 4, QuestionKey 5 to 8, and so on
        // through Filler at 47 to 66.
        PrepGetField(value);
        for (short i = 0; i < this.tFieldCount; i++) 
        {
           if (this.tFieldName(i) != "VarPortion")
           {
             // If the input runs out mid-field, this field and every later one get an empty
             // string, which the setters then pad to spaces unless trimming is on.
             this.tSetFieldValue(i, GetField(this.tFieldLength(i)));
           }   //end if
          else if (this.tFieldName(i) == "VarPortion")
           {
             // -1 asks GetField for everything from the cursor to the end.
             this.tSetFieldValue(i, GetField(-1));
           }//end if
        }   //next i
      }   //end setter
    }   //end getter and setter
    
    public string ClassKey
    {
       get { return _classKey; }
       set 
       {   
         // Longer values are cut to 4 characters without trimming; shorter ones go through
         // GetAutoTrimmedField, so "AB" is stored as "AB  ", or as "AB" with trimming on. A null
         // value throws on the Length check.
         if (value.Length > 4)
         {
           _classKey = value.Substring(0, 4);
         }   //end if
         else
         {
           _classKey = GetAutoTrimmedField(value, 4);
         }   //end else
       }   //end setter
    }
    
    public string QuestionKey
    {
       get { return _questionKey; }
       set 
       {   
         if (value.Length > 4)
         {
           _questionKey = value.Substring(0, 4);
         }   //end if
         else
         {
           _questionKey = GetAutoTrimmedField(value, 4);
         }   //end else
       }   //end setter
    }
    
    public string CreatedID
    {
       get { return _createdID; }
       set 
       {   
         // Same truncate-or-pad rule at width 7; the width has to match tFieldLength(2), or the
         // built record would shift every later field.
         if (value.Length > 7)
         {
           _createdID = value.Substring(0, 7);
         }   //end if
         else
         {
           _createdID = GetAutoTrimmedField(value, 7);
         }   //end else
       }   //end setter
    }
    
    public string CreatedDate
    {
       get { return _createdDate; }
       set 
       {   
         if (value.Length > 8)
         {
           _createdDate = value.Substring(0, 8);
         }   //end if
         else
         {
           _createdDate = GetAutoTrimmedField(value, 8);
         }   //end else
       }   //end setter
    }
    
    public string CreatedTime
    {
       get { return _createdTime; }
       set 
       {   
         if (value.Length > 4)
         {
           _createdTime = value.Substring(0, 4);
         }   //end if
         else
         {
           _createdTime = GetAutoTrimmedField(value, 4);
         }   //end else
       }   //end setter
    }
    
    public string ModifiedID
    {
       get { return _modifiedID; }
       set 
       {   
         if (value.Length > 7)
         {
           _modifiedID = value.Substring(0, 7);
         }   //end if
         else
         {
           _modifiedID = GetAutoTrimmedField(value, 7);
         }   //end else
       }   //end setter
    }
    
    public string ModifiedDate
    {
       get { return _modifiedDate; }
       set 
       {   
         if (value.Length > 8)
         {
           _modifiedDate = value.Substring(0, 8);
         }   //end if
         else
         {
           _modifiedDate = GetAutoTrimmedField(value, 8);
         }   //end else
       }   //end setter
    }
    
    public string ModifiedTime
    {
       get { return _modifiedTime; }
       set 
       {   
         if (value.Length > 4)
         {
           _modifiedTime = value.Substring(0, 4);
         }   //end if
         else
         {
           _modifiedTime = GetAutoTrimmedField(value, 4);
         }   //end else
       }   //end setter
    }
    
    public string Filler
    {
       get { return _filler; }
       set 
       {   
         // Width 20, the widest fixed field; its end at 66 is the fixed record length.
         if (value.Length > 20)
         {
           _filler = value.Substring(0, 20);
         }   //end if
         else
         {
           _filler = GetAutoTrimmedField(value, 20);
         }   //end else
       }   //end setter
    }
    
    public string VarPortion
    {
       get { return _varPortion; }
       // No width limit and no padding; the value is stored as given and appended after Filler.
       set { _varPortion = value; }
    }
    
    public void Dispose()
    {
      // Only marks the object disposed; nothing else is released.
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
      // The index order here is the record order used by the builder and parser; numbers outside 0
      // to 9 give an empty name.
      switch (fieldNumber)
      {
       case 0:
           return "ClassKey";
       case 1:
           return "QuestionKey";
       case 2:
           return "CreatedID";
       case 3:
           return "CreatedDate";
       case 4:
           return "CreatedTime";
       case 5:
           return "ModifiedID";
       case 6:
           return "ModifiedDate";
       case 7:
           return "ModifiedTime";
       case 8:
           return "Filler";
       case 9:
           return "VarPortion";
       default: return string.Empty;
      }   //end switch
    }   //end method

    public short tFieldByName(string fieldName)
    {
      // Unknown or null names match no case and return -1.
      short fieldNumber = -1;
      switch (fieldName)
      {
       case "ClassKey":
           fieldNumber = 0;
           break;
       case "QuestionKey":
           fieldNumber = 1;
           break;
       case "CreatedID":
           fieldNumber = 2;
           break;
       case "CreatedDate":
           fieldNumber = 3;
           break;
       case "CreatedTime":
           fieldNumber = 4;
           break;
       case "ModifiedID":
           fieldNumber = 5;
           break;
       case "ModifiedDate":
           fieldNumber = 6;
           break;
       case "ModifiedTime":
           fieldNumber = 7;
           break;
       case "Filler":
           fieldNumber = 8;
           break;
       case "VarPortion":
           fieldNumber = 9;
           break;
      }   //end switch
      
      return fieldNumber;
    }   //end method

    public short tFieldStartPosition(short fieldNumber)
    {
      // Offsets are 0-based, and each one is the previous start plus the previous length, e.g.
      // CreatedDate starts at 8 + 7 = 15. Unknown numbers return 0, the same as field 0.
      switch (fieldNumber)
      {
       case 0:
           return 0;
       case 1:
           return 4;
       case 2:
           return 8;
       case 3:
           return 15;
       case 4:
           return 23;
       case 5:
           return 27;
       case 6:
           return 34;
       case 7:
           return 42;
       case 8:
           return 46;
       case 9:
           return 66;        
      }   //end switch
      return 0;
    }   //end method
    
    public short tFieldLength(short fieldNumber)
    {
      // The builder and parser use these widths for fields 0 to 8 only; both treat VarPortion as
      // the rest of the record and ignore its value here. Unknown numbers return 0.
      switch (fieldNumber)
      {
       case 0:
           return 4;
       case 1:
           return 4;
       case 2:
           return 7;
       case 3:
           return 8;
       case 4:
           return 4;
       case 5:
           return 7;
       case 6:
           return 8;
       case 7:
           return 4;
       case 8:
           return 20;
       case 9:
           return 16318;
      }   //end switch
      return 0;
    }   //end method

    public string tGetFieldValue(short fieldNumber)
    {
      switch (fieldNumber)
      {
       case 0:
           return ClassKey;
       case 1:
           return QuestionKey;
       case 2:
           return CreatedID;
       case 3:
           return CreatedDate;
       case 4:
           return CreatedTime;
       case 5:
           return ModifiedID;
       case 6:
           return ModifiedDate;
       case 7:
           return ModifiedTime;
       case 8:
           return Filler;
       case 9:
           return VarPortion;
       default: return string.Empty;
      }   //end switch
    }   //end method

    public void tSetFieldValue(short fieldNumber, string fieldValue)
    {
      // Numbers outside 0 to 9 change nothing.
      switch (fieldNumber)
      {
       case 0:
           ClassKey = fieldValue;
           break;
       case 1:
           QuestionKey = fieldValue;
           break;
       case 2:
           CreatedID = fieldValue;
           break;
       case 3:
           CreatedDate = fieldValue;
           break;
       case 4:
           CreatedTime = fieldValue;
           break;
       case 5:
           ModifiedID = fieldValue;
           break;
       case 6:
           ModifiedDate = fieldValue;
           break;
       case 7:
           ModifiedTime = fieldValue;
           break;
       case 8:
           Filler = fieldValue;
           break;
       case 9:
           VarPortion = fieldValue;
           break;

      }   //end switch
    }   //end method

    public void tClearRec() 
    {
        // Goes through the property setters, so fixed fields end up as spaces of full width unless
        // trimming is on; the loop also reaches index 10, which tSetFieldValue ignores.
        for (short i = 0; i <= this.tFieldCount; i++) 
        {
           this.tSetFieldValue(i, string.Empty);
        }   //next i
    }   //end method

    public void tClone(object sourceRecObj) 
    {
      try
      {
        if(sourceRecObj !=null)
        {
          // Use reflection to call the properties of other kinds of objects
         if(sourceRecObj.GetType().Name == this.GetType().Name)
         {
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
      // Right-padding leaves a value that is already at full width unchanged.
      if (_autoTrimFields) return fieldValue.Trim();
      else return fieldValue.PadRight(fieldLength);
    }   //end method

    /// <summary>
    /// Parser input; it is replaced on each parse.
    /// </summary>
    private string _recordToSplit = string.Empty;
    /// <summary>
    /// 1-based cursor for the parser; -1 means the input is used up or a slice failed.
    /// </summary>
    private short _nextStartField = 1;
    /// <summary>
    /// Builder output, grown by AddToRecord until GetRecord reads it.
    /// </summary>
    private string _recordToBuild = string.Empty;
//LOCAL functions  
    //build a record one field at a time
    private void PrepAddToRecord()
    {
      _recordToBuild = string.Empty;
    }   //end method

    private void AddToRecord(string field, short fieldLength)
    {
      // A positive length pads; tRecBuffer always passes -1 because it pads beforehand.
      if(fieldLength > 0) _recordToBuild += field.PadRight(fieldLength);
      else _recordToBuild += field;
    }   //end method

    //parse the record one field at a time
    private void PrepGetField(string entireRecord)
    {
      _recordToSplit = entireRecord;
      // The cursor starts at 1; GetField subtracts 1 for Substring.
      _nextStartField = 1;
    }   //end method

    private string GetField(short fieldLength)
    {
      string field = string.Empty;
      try
      {
        // Once the cursor is -1, every later call returns an empty string.
        if(_nextStartField > 0)
        {
          if (fieldLength > 0)
          {
            // With the cursor at 9 and length 7, this takes 0-based characters 8 to 14 (CreatedID)
            // and moves the cursor to 16.
            field = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
            _nextStartField += fieldLength;
            // Reaching the end exactly also stops parsing, so VarPortion is empty when the input
            // is exactly 66 characters.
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
        // A slice past the end of a short input throws; the field comes back empty and the fields
        // after it get nothing.
        _nextStartField = -1;
        return string.Empty;
      }   //end catch
      return field;
    }   //end method
    
    private string GetRecord(short smallestLength)
    {
      string fileRecord = string.Empty;
      
      // Only short records are padded; a longer one is returned unchanged, and a length of zero or
      // less never pads.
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
