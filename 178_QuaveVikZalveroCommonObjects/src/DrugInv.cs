using System;

namespace QuaveVik.Zalvero.Common.Objects
{
	//------------------------------------------------------------
   [System.Serializable()]
   public class DrugInv : IDisposable, IZalveroCommonObject
   {
      private bool _disposed;
      private bool _autoTrimFields;
      
      #region Fields
      /// <summary>
      /// This must equal the sum of all tFieldLength values and the end of the last field: Filler
      /// starts at 272 and is 48 long, and 272 + 48 = 320.
      /// </summary>
      private short _fixedRecordLength = 320;
      /// <summary>
      /// This must match the number of cases in the field switches below (0 through 23). The record
      /// loops use it as their upper bound, so a field added to the switches but not counted here
      /// is never written or parsed.
      /// </summary>
      private int _fieldCount = 24;
      #endregion
      #region Field Names
      private string _investigativeNum = String.Empty;
      private string _seq = String.Empty;
      private string _entryDate = String.Empty;
      private string _entryTime = String.Empty;
      private string _connectToSuspectNum = String.Empty;
      private string _boughtOrSeized = String.Empty;
      private string _typeOfDrug = String.Empty;
      private string _classOfDrug = String.Empty;
      private string _drugDesc = String.Empty;
      private string _typeOfMeasure = String.Empty;
      private string _estQuantity = String.Empty;
      private string _eSTValue = String.Empty;
      private string _fieldTestPosNeg = String.Empty;
      private string _labNum = String.Empty;
      private string _analysis = String.Empty;
      private string _createdDate = String.Empty;
      private string _createdTime = String.Empty;
      private string _createdID = String.Empty;
      private string _modifiedDate = String.Empty;
      private string _modifiedTime = String.Empty;
      private string _modifiedID = String.Empty;
      private string _drugID = String.Empty;
      private string _propertyNumIfUsed = String.Empty;
      private string _filler = String.Empty;
      #endregion
      
      /// <summary>
      /// The default constructor.
      /// </summary>
      public DrugInv()
      {
      }
      public void Dispose()
      {
         Dispose(true);
         GC.SuppressFinalize(this);
      }
      /// <summary>
      /// Disposing only records the flag. No member checks it, so the object keeps working after
      /// Dispose.
      /// </summary>
      void Dispose(bool disposing)
      {
         if (!_disposed)
         {
           _disposed = true;
         }
      }
      public bool AutoTrimFields
      {
         get
         {
            return (_autoTrimFields);
         }
         set
         {
            // The flag must be set before the round trip below, because each setter reads it while
            // the record is parsed back. Turning it on trims every stored value. Turning it off
            // pads every value back to its full width.
            _autoTrimFields = value;
            //This is so any previously set fields are trimmed or have the correct length:
            tRecBuffer = tRecBuffer;
         }
      }
      /// <summary>
      /// tRecBuffer - A property that represents the fields that compose a record.
      /// </summary>
      public string tRecBuffer
      {
         get
         {
            string fieldValue = string.Empty; 

            // The build buffer is an instance field that AddToRecord only appends to, so it must
            // be reset here or the previous record would be prepended.
            PrepAddToRecord();
            
            for (short fieldNum=0; fieldNum<=tFieldCount-1; fieldNum++) 
            {
               if (tFieldName(fieldNum)!="VarPortion") 
               {
                  // PadRight only widens and never cuts, so the record stays aligned only because
                  // every setter truncates to the same width that tFieldLength returns. With
                  // AutoTrimFields on, stored values are shorter and are widened back here, for
                  // example Seq "12" becomes "12   ".
                  AddToRecord(tGetFieldValue(fieldNum).PadRight(tFieldLength(fieldNum)), -1);
               } 
               else if (tFieldName(fieldNum)=="VarPortion") 
               {
                  AddToRecord(tGetFieldValue(fieldNum), -1);
               }
            }
            
            // The 24 padded slots already add up to 320 characters, so GetRecord normally returns
            // the buffer unchanged. It pads only when the built text is shorter and never
            // truncates a longer one.
            return GetRecord(tFixedRecLen);
         }
         set
         {
            // Parsing is purely sequential: each field takes the next tFieldLength characters in
            // field-number order. tFieldStartPosition is not consulted, so only the field order
            // and the lengths define where a field sits in the record.
            PrepGetField(value);

            for(short fieldNum=0; fieldNum<=tFieldCount-1; fieldNum++) 
            {
               if ((tFieldName(fieldNum)!="VarPortion")) 
               {
                  // Each value goes through the named property setter, so it is trimmed or padded
                  // according to AutoTrimFields at the time of the assignment. With trimming off,
                  // a field missing from a short record is stored as spaces of its full width.
                  tSetFieldValue(fieldNum, GetField(tFieldLength(fieldNum)));
               } 
               else if ((tFieldName(fieldNum)=="VarPortion")) 
               {
                  tSetFieldValue(fieldNum, GetField(-1));
               }
            }
         }
      }
      /// <summary>
      /// tFieldCount - The number of fields in a given record.
      /// </summary>
      public int tFieldCount
      {
         get
         {
            return _fieldCount;
         }
      }
      /// <summary>
      /// tFixedRecLen - The string length of a record. If there is a variable field myReclen returns the fixed length of a record, otherwise returns the length of the record.
      /// </summary>
      public short tFixedRecLen
      {
         get
         {
            return _fixedRecordLength;
         }
      }
      /// <summary>
      /// tFieldName - Method that returns the name of a field in a record object.
      /// </summary>
      /// <param name="fieldNumber">The number of the field that you want the name for.</param>
      /// <returns>System.String - The name of a record's field.</returns>
      public string tFieldName(short fieldNumber)
      {
         // Numbers outside 0 to 23 return an empty string rather than throwing.
         switch (fieldNumber)
         {
            case 0: 
               return "InvestigativeNum";
            case 1: 
               return "Seq";
            case 2: 
               return "EntryDate";
            case 3: 
               return "EntryTime";
            case 4: 
               return "ConnectToSuspectNum";
            case 5: 
               return "BoughtOrSeized";
            case 6: 
               return "TypeOfDrug";
            case 7: 
               return "ClassOfDrug";
            case 8: 
               return "DrugDesc";
            case 9: 
               return "TypeOfMeasure";
            case 10: 
               return "EstQuantity";
            case 11: 
               return "ESTValue";
            case 12: 
               return "FieldTestPosNeg";
            case 13: 
               return "LabNum";
            case 14: 
               return "Analysis";
            case 15: 
               return "CreatedDate";
            case 16: 
               return "CreatedTime";
            case 17: 
               return "CreatedID";
            case 18: 
               return "ModifiedDate";
            case 19: 
               return "ModifiedTime";
            case 20: 
               return "ModifiedID";
            case 21: 
               return "DrugID";
            case 22: 
               return "PropertyNumIfUsed";
            case 23: 
               return "Filler";
            default: 
               return string.Empty;
         }
      }
      /// <summary>
      /// tFieldByName - Method that returns a field number for a given field name.
      /// </summary>
      /// <param name="fieldName">The name of the field you want to get the number for.</param>
      /// <returns>System.Int16 - Returns a short value if the field is valid, -1 if field is not found.</returns>
      public short tFieldByName(string fieldName)
      {
         // Matching is exact and case-sensitive. For example, "ESTValue" is found but "EstValue"
         // returns -1.
         switch (fieldName)
         {
            case "InvestigativeNum": 
               return 0;
            case "Seq": 
               return 1;
            case "EntryDate": 
               return 2;
            case "EntryTime": 
               return 3;
            case "ConnectToSuspectNum": 
               return 4;
            case "BoughtOrSeized": 
               return 5;
            case "TypeOfDrug": 
               return 6;
            case "ClassOfDrug": 
               return 7;
            case "DrugDesc": 
               return 8;
            case "TypeOfMeasure": 
               return 9;
            case "EstQuantity": 
               return 10;
            case "ESTValue": 
               return 11;
            case "FieldTestPosNeg": 
               return 12;
            case "LabNum": 
               return 13;
            case "Analysis": 
               return 14;
            case "CreatedDate": 
               return 15;
            case "CreatedTime": 
               return 16;
            case "CreatedID": 
               return 17;
            case "ModifiedDate": 
               return 18;
            case "ModifiedTime": 
               return 19;
            case "ModifiedID": 
               return 20;
            case "DrugID": 
               return 21;
            case "PropertyNumIfUsed": 
               return 22;
            case "Filler": 
               return 23;
            default: 
               return -1;
         }
      }
      /// <summary>
      /// tFieldStartPosition - Method that takes a field number as an argument and returns the field's start position within a record.
      /// </summary>
      /// <param name="fieldNumber">The number of the field that you want to get the start position of.</param>
      /// <returns>System.Int16 - The start position of a field within the tRecBuffer.</returns>
      public short tFieldStartPosition(short fieldNumber)
      {
         // Positions are 0-based, and each one equals the previous start plus the previous length.
         // For example, DrugDesc starts at 44 and is 60 long, so TypeOfMeasure starts at 104. An
         // unknown field number returns 0, the same as field 0.
         switch (fieldNumber)
         {
            case 0: 
               return 0;
            case 1: 
               return 20;
            case 2: 
               return 25;
            case 3: 
               return 33;
            case 4: 
               return 37;
            case 5: 
               return 40;
            case 6: 
               return 41;
            case 7: 
               return 43;
            case 8: 
               return 44;
            case 9: 
               return 104;
            case 10: 
               return 106;
            case 11: 
               return 119;
            case 12: 
               return 131;
            case 13: 
               return 132;
            case 14: 
               return 147;
            case 15: 
               return 182;
            case 16: 
               return 190;
            case 17: 
               return 194;
            case 18: 
               return 201;
            case 19: 
               return 209;
            case 20: 
               return 213;
            case 21: 
               return 220;
            case 22: 
               return 252;
            case 23: 
               return 272;
            default: 
               return 0;
         }
      }
      /// <summary>
      /// tFieldLength - Returns the length of a given field.
      /// </summary>
      /// <param name="fieldNumber">The number of the field that you want to get the length of.</param>
      /// <returns>System.Int16 - The length of the field.</returns>
      public short tFieldLength(short fieldNumber)
      {
         // These widths must match the truncation width in each property setter, since the record
         // builder pads but never cuts. An unknown field number returns 0.
         switch (fieldNumber)
         {
            case 0: 
               return 20;
            case 1: 
               return 5;
            case 2: 
               return 8;
            case 3: 
               return 4;
            case 4: 
               return 3;
            case 5: 
               return 1;
            case 6: 
               return 2;
            case 7: 
               return 1;
            case 8: 
               return 60;
            case 9: 
               return 2;
            case 10: 
               return 13;
            case 11: 
               return 12;
            case 12: 
               return 1;
            case 13: 
               return 15;
            case 14: 
               return 35;
            case 15: 
               return 8;
            case 16: 
               return 4;
            case 17: 
               return 7;
            case 18: 
               return 8;
            case 19: 
               return 4;
            case 20: 
               return 7;
            case 21: 
               return 32;
            case 22: 
               return 20;
            case 23: 
               return 48;
            default: 
               return 0;
         }
      }
      /// <summary>
      /// tGetFieldValue - Used to get a field value for a specific record field based on field number.
      /// </summary>
      /// <param name="fieldNumber">The number of the field you want to get the value of.</param>
      /// <returns>System.String - The value of the record field.</returns>
      public string tGetFieldValue(short fieldNumber)
      {
         switch (fieldNumber)
         {
            case 0: 
               return InvestigativeNum;
            case 1: 
               return Seq;
            case 2: 
               return EntryDate;
            case 3: 
               return EntryTime;
            case 4: 
               return ConnectToSuspectNum;
            case 5: 
               return BoughtOrSeized;
            case 6: 
               return TypeOfDrug;
            case 7: 
               return ClassOfDrug;
            case 8: 
               return DrugDesc;
            case 9: 
               return TypeOfMeasure;
            case 10: 
               return EstQuantity;
            case 11: 
               return ESTValue;
            case 12: 
               return FieldTestPosNeg;
            case 13: 
               return LabNum;
            case 14: 
               return Analysis;
            case 15: 
               return CreatedDate;
            case 16: 
               return CreatedTime;
            case 17: 
               return CreatedID;
            case 18: 
               return ModifiedDate;
            case 19: 
               return ModifiedTime;
            case 20: 
               return ModifiedID;
            case 21: 
               return DrugID;
            case 22: 
               return PropertyNumIfUsed;
            case 23: 
               return Filler;
            default: 
               return string.Empty;
         }
      }
      /// <summary>
      /// tSetFieldValue - Set's a field value based on field number.
      /// </summary>
      /// <param name="fieldNumber">The number of the field you want to set the value of.</param>
      /// <param name="fieldValue">The value you want to set the field to.</param>
      public void tSetFieldValue(short fieldNumber, string fieldValue)
      {
         // Numbers outside 0 to 23 are ignored without an error. A null value reaches the property
         // setter and throws there.
         switch (fieldNumber)
         {
            case 0: 
               InvestigativeNum = fieldValue;
               break;
            case 1: 
               Seq = fieldValue;
               break;
            case 2: 
               EntryDate = fieldValue;
               break;
            case 3: 
               EntryTime = fieldValue;
               break;
            case 4: 
               ConnectToSuspectNum = fieldValue;
               break;
            case 5: 
               BoughtOrSeized = fieldValue;
               break;
            case 6: 
               TypeOfDrug = fieldValue;
               break;
            case 7: 
               ClassOfDrug = fieldValue;
               break;
            case 8: 
               DrugDesc = fieldValue;
               break;
            case 9: 
               TypeOfMeasure = fieldValue;
               break;
            case 10: 
               EstQuantity = fieldValue;
               break;
            case 11: 
               ESTValue = fieldValue;
               break;
            case 12: 
               FieldTestPosNeg = fieldValue;
               break;
            case 13: 
               LabNum = fieldValue;
               break;
            case 14: 
               Analysis = fieldValue;
               break;
            case 15: 
               CreatedDate = fieldValue;
               break;
            case 16: 
               CreatedTime = fieldValue;
               break;
            case 17: 
               CreatedID = fieldValue;
               break;
            case 18: 
               ModifiedDate = fieldValue;
               break;
            case 19: 
               ModifiedTime = fieldValue;
               break;
            case 20: 
               ModifiedID = fieldValue;
               break;
            case 21: 
               DrugID = fieldValue;
               break;
            case 22: 
               PropertyNumIfUsed = fieldValue;
               break;
            case 23: 
               Filler = fieldValue;
               break;
         }
      }
      /// <summary>
      /// tClearRec - Clears the field values of a record.
      /// </summary>
      public void tClearRec()
      {
         // Clearing goes through the setters, so with AutoTrimFields off each field holds spaces
         // of its width, not an empty string.
         for (short i = 0; i<=tFieldCount-1; i++)
         {
            tSetFieldValue(i, string.Empty);
         }
      }
      /// <summary>
      /// tClone - Copies the value of one record to another.
      /// </summary>
      /// <param name="sourceRecObj">The record to clone.</param>
      public void tClone(object sourceRecObj)
      {
         try
         {
            // A null source, a source of another type, or any exception while copying all leave
            // this record cleared, never unchanged.
            if (sourceRecObj!=null)
            {
               Type sourceType = sourceRecObj.GetType();
               // Types are compared by short name only, and the buffer is read through this
               // class's own PropertyInfo. A source that matches the name but is not a DrugInv
               // makes GetValue throw, which the catch below turns into a cleared record.
               if (sourceType.Name==this.GetType().Name)
               {
                  // Copying goes through the text record, so the values are re-parsed by this
                  // instance's setters. They follow this instance's AutoTrimFields setting, not
                  // the source's.
                  this.tRecBuffer = (string)this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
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
            this.tRecBuffer = string.Empty;
         }
      }
      /// <summary>
      /// InvestigativeNum - investigative num
      /// <para/>Type: Character
      /// <para/>Length: 20
      /// </summary>
      public string InvestigativeNum
      {
         get
         {
            return _investigativeNum;
         }
         set
         {
            // Overlong values are cut to the field width and stored without trimming, even when
            // AutoTrimFields is on. Shorter values go through GetAutoTrimmedField. A null value
            // throws NullReferenceException on Length. Every other field setter follows this same
            // pattern with its own width.
            if (value.Length>20)
            {
               _investigativeNum = value.Substring(0, 20);
            }
            else
            {
                _investigativeNum = GetAutoTrimmedField(value, 20);
            }
         }
      }
      /// <summary>
      /// Seq - seq
      /// <para/>Type: Character
      /// <para/>Length: 5
      /// </summary>
      public string Seq
      {
         get
         {
            return _seq;
         }
         set
         {
            if (value.Length>5)
            {
               _seq = value.Substring(0, 5);
            }
            else
            {
                _seq = GetAutoTrimmedField(value, 5);
            }
         }
      }
      /// <summary>
      /// EntryDate - entry date
      /// <para/>Type: Character
      /// <para/>Length: 8
      /// </summary>
      public string EntryDate
      {
         get
         {
            return _entryDate;
         }
         set
         {
            if (value.Length>8)
            {
               _entryDate = value.Substring(0, 8);
            }
            else
            {
                _entryDate = GetAutoTrimmedField(value, 8);
            }
         }
      }
      /// <summary>
      /// EntryTime - entry time
      /// <para/>Type: Character
      /// <para/>Length: 4
      /// </summary>
      public string EntryTime
      {
         get
         {
            return _entryTime;
         }
         set
         {
            if (value.Length>4)
            {
               _entryTime = value.Substring(0, 4);
            }
            else
            {
                _entryTime = GetAutoTrimmedField(value, 4);
            }
         }
      }
      /// <summary>
      /// ConnectToSuspectNum - connect to suspect num
      /// <para/>Type: Character
      /// <para/>Length: 3
      /// </summary>
      public string ConnectToSuspectNum
      {
         get
         {
            return _connectToSuspectNum;
         }
         set
         {
            if (value.Length>3)
            {
               _connectToSuspectNum = value.Substring(0, 3);
            }
            else
            {
                _connectToSuspectNum = GetAutoTrimmedField(value, 3);
            }
         }
      }
      /// <summary>
      /// BoughtOrSeized - bought or seized
      /// <para/>Type: Character
      /// <para/>Length: 1
      /// </summary>
      public string BoughtOrSeized
      {
         get
         {
            return _boughtOrSeized;
         }
         set
         {
            if (value.Length>1)
            {
               _boughtOrSeized = value.Substring(0, 1);
            }
            else
            {
                _boughtOrSeized = GetAutoTrimmedField(value, 1);
            }
         }
      }
      /// <summary>
      /// TypeOfDrug - enumeration
      /// <para/>Type: Character
      /// <para/>Length: 2
      /// </summary>
      public string TypeOfDrug
      {
         get
         {
            return _typeOfDrug;
         }
         set
         {
            if (value.Length>2)
            {
               _typeOfDrug = value.Substring(0, 2);
            }
            else
            {
                _typeOfDrug = GetAutoTrimmedField(value, 2);
            }
         }
      }
      /// <summary>
      /// ClassOfDrug - enumeration
      /// <para/>Type: Character
      /// <para/>Length: 1
      /// </summary>
      public string ClassOfDrug
      {
         get
         {
            return _classOfDrug;
         }
         set
         {
            if (value.Length>1)
            {
               _classOfDrug = value.Substring(0, 1);
            }
            else
            {
                _classOfDrug = GetAutoTrimmedField(value, 1);
            }
         }
      }
      /// <summary>
      /// DrugDesc - drug desc
      /// <para/>Type: Character
      /// <para/>Length: 60
      /// </summary>
      public string DrugDesc
      {
         get
         {
            return _drugDesc;
         }
         set
         {
            if (value.Length>60)
            {
               _drugDesc = value.Substring(0, 60);
            }
            else
            {
                _drugDesc = GetAutoTrimmedField(value, 60);
            }
         }
      }
      /// <summary>
      /// TypeOfMeasure - enumeration
      /// <para/>Type: Character
      /// <para/>Length: 2
      /// </summary>
      public string TypeOfMeasure
      {
         get
         {
            return _typeOfMeasure;
         }
         set
         {
            if (value.Length>2)
            {
               _typeOfMeasure = value.Substring(0, 2);
            }
            else
            {
                _typeOfMeasure = GetAutoTrimmedField(value, 2);
            }
         }
      }
      /// <summary>
      /// EstQuantity - est quantity
      /// <para/>Type: Character
      /// <para/>Length: 13
      /// </summary>
      public string EstQuantity
      {
         get
         {
            return _estQuantity;
         }
         set
         {
            if (value.Length>13)
            {
               _estQuantity = value.Substring(0, 13);
            }
            else
            {
                _estQuantity = GetAutoTrimmedField(value, 13);
            }
         }
      }
      /// <summary>
      /// ESTValue - EST value
      /// <para/>Type: Character
      /// <para/>Length: 12
      /// </summary>
      public string ESTValue
      {
         get
         {
            return _eSTValue;
         }
         set
         {
            if (value.Length>12)
            {
               _eSTValue = value.Substring(0, 12);
            }
            else
            {
                _eSTValue = GetAutoTrimmedField(value, 12);
            }
         }
      }
      /// <summary>
      /// FieldTestPosNeg - field test pos neg
      /// <para/>Type: Character
      /// <para/>Length: 1
      /// </summary>
      public string FieldTestPosNeg
      {
         get
         {
            return _fieldTestPosNeg;
         }
         set
         {
            if (value.Length>1)
            {
               _fieldTestPosNeg = value.Substring(0, 1);
            }
            else
            {
                _fieldTestPosNeg = GetAutoTrimmedField(value, 1);
            }
         }
      }
      /// <summary>
      /// LabNum - lab num
      /// <para/>Type: Character
      /// <para/>Length: 15
      /// </summary>
      public string LabNum
      {
         get
         {
            return _labNum;
         }
         set
         {
            if (value.Length>15)
            {
               _labNum = value.Substring(0, 15);
            }
            else
            {
                _labNum = GetAutoTrimmedField(value, 15);
            }
         }
      }
      /// <summary>
      /// Analysis - analysis
      /// <para/>Type: Character
      /// <para/>Length: 35
      /// </summary>
      public string Analysis
      {
         get
         {
            return _analysis;
         }
         set
         {
            if (value.Length>35)
            {
               _analysis = value.Substring(0, 35);
            }
            else
            {
                _analysis = GetAutoTrimmedField(value, 35);
            }
         }
      }
      /// <summary>
      /// CreatedDate - created date
      /// <para/>Type: Character
      /// <para/>Length: 8
      /// </summary>
      public string CreatedDate
      {
         get
         {
            return _createdDate;
         }
         set
         {
            if (value.Length>8)
            {
               _createdDate = value.Substring(0, 8);
            }
            else
            {
                _createdDate = GetAutoTrimmedField(value, 8);
            }
         }
      }
      /// <summary>
      /// CreatedTime - created time
      /// <para/>Type: Character
      /// <para/>Length: 4
      /// </summary>
      public string CreatedTime
      {
         get
         {
            return _createdTime;
         }
         set
         {
            if (value.Length>4)
            {
               _createdTime = value.Substring(0, 4);
            }
            else
            {
                _createdTime = GetAutoTrimmedField(value, 4);
            }
         }
      }
      /// <summary>
      /// CreatedID - created ID
      /// <para/>Type: Character
      /// <para/>Length: 7
      /// </summary>
      public string CreatedID
      {
         get
         {
            return _createdID;
         }
         set
         {
            if (value.Length>7)
            {
               _createdID = value.Substring(0, 7);
            }
            else
            {
                _createdID = GetAutoTrimmedField(value, 7);
            }
         }
      }
      /// <summary>
      /// ModifiedDate - modified date
      /// <para/>Type: Character
      /// <para/>Length: 8
      /// </summary>
      public string ModifiedDate
      {
         get
         {
            return _modifiedDate;
         }
         set
         {
            if (value.Length>8)
            {
               _modifiedDate = value.Substring(0, 8);
            }
            else
            {
                _modifiedDate = GetAutoTrimmedField(value, 8);
            }
         }
      }
      /// <summary>
      /// ModifiedTime - modified time
      /// <para/>Type: Character
      /// <para/>Length: 4
      /// </summary>
      public string ModifiedTime
      {
         get
         {
            return _modifiedTime;
         }
         set
         {
            if (value.Length>4)
            {
               _modifiedTime = value.Substring(0, 4);
            }
            else
            {
                _modifiedTime = GetAutoTrimmedField(value, 4);
            }
         }
      }
      /// <summary>
      /// ModifiedID - modified ID
      /// <para/>Type: Character
      /// <para/>Length: 7
      /// </summary>
      public string ModifiedID
      {
         get
         {
            return _modifiedID;
         }
         set
         {
            if (value.Length>7)
            {
               _modifiedID = value.Substring(0, 7);
            }
            else
            {
                _modifiedID = GetAutoTrimmedField(value, 7);
            }
         }
      }
      /// <summary>
      /// DrugID - drug ID
      /// <para/>Type: Character
      /// <para/>Length: 32
      /// </summary>
      public string DrugID
      {
         get
         {
            return _drugID;
         }
         set
         {
            if (value.Length>32)
            {
               _drugID = value.Substring(0, 32);
            }
            else
            {
                _drugID = GetAutoTrimmedField(value, 32);
            }
         }
      }
      /// <summary>
      /// PropertyNumIfUsed - property num if used
      /// <para/>Type: Character
      /// <para/>Length: 20
      /// </summary>
      public string PropertyNumIfUsed
      {
         get
         {
            return _propertyNumIfUsed;
         }
         set
         {
            if (value.Length>20)
            {
               _propertyNumIfUsed = value.Substring(0, 20);
            }
            else
            {
                _propertyNumIfUsed = GetAutoTrimmedField(value, 20);
            }
         }
      }
      /// <summary>
      /// Filler - filler
      /// <para/>Type: Character
      /// <para/>Length: 48
      /// </summary>
      public string Filler
      {
         get
         {
            return _filler;
         }
         set
         {
            if (value.Length>48)
            {
               _filler = value.Substring(0, 48);
            }
            else
            {
                _filler = GetAutoTrimmedField(value, 48);
            }
         }
      }
      /// <summary>
      /// GetAutoTrimmedField - A method that will automatically trim or pad the field if the AutoTrimFields option is set to true.
      /// </summary>
      /// <param name="fieldValue">The field value.</param>
      /// <param name="fieldLength">The field length.</param>
      /// <returns>System.String - The possibly trimmed or padded field value.</returns>
      private string GetAutoTrimmedField(string fieldValue, short fieldLength) 
      {
         if (_autoTrimFields) 
         {
            // Trim also strips leading spaces, so a right-aligned value such as "   42" is stored
            // as "42" and written back left-aligned in its slot.
            return fieldValue.Trim();
         }
         else 
         {
            return fieldValue.PadRight(fieldLength);
         }
      }
      /// <summary>
      /// Builds a record buffer from the fields in the record.
      /// </summary>
      private string   _recordToBuild;
      private void PrepAddToRecord()
      {
         _recordToBuild = String.Empty;
      }
      /// <summary>
      /// Builds a record buffer from the fields in the record.
      /// </summary>
      private void AddToRecord(string field, short fieldLength) 
      {
         // A length of zero or less appends the field as it is. The record builder passes -1
         // because it has already padded each field to its width.
         if (fieldLength>0) 
         {
           _recordToBuild = _recordToBuild + field.PadRight(fieldLength);
         }
         else 
         {
           _recordToBuild = _recordToBuild + field;
         }
      }
      /// <summary>
      /// Splits the record into its component fields.
      /// </summary>
      private string   _recordToSplit;
      private short    _nextStartField;
      private void PrepGetField(string entireRecord) 
      {
         _recordToSplit = entireRecord;
         // Starting at 1 leaves -1 free to mark an exhausted or failed parse. GetField subtracts 1
         // before each Substring.
         _nextStartField = 1; //1-based
      }
      /// <summary>
      /// Splits the record into its component fields.
      /// </summary>
      private string GetField(short fieldLength) 
      {
         string theField = String.Empty;

         try
         {
            if (_nextStartField>0) 
            {
               if (fieldLength>0) 
               {
                  // Substring throws when fewer than fieldLength characters remain. A short record
                  // therefore gives this field an empty value rather than a partial one, and the
                  // catch below stops every later field too. For example, a 300-character record
                  // fills the fields up to PropertyNumIfUsed, but Filler (start 272, length 48)
                  // comes back empty.
                  theField = _recordToSplit.Substring(_nextStartField-1, fieldLength); //must be 0-based
                  _nextStartField = (short) (_nextStartField + fieldLength);
                  // After the last field of a full 320-character record the cursor is 321, which
                  // is past the end. It is parked at -1 so any further call returns an empty
                  // string.
                  if (_nextStartField>_recordToSplit.Length) 
                  {
                     _nextStartField = -1;
                  }
               } 
               else
               {
                  theField = _recordToSplit.Substring(_nextStartField-1); //must be 0-based
                  _nextStartField = -1;
               }
            }
         }
         catch
         {
            // Setting -1 makes every remaining GetField call return String.Empty. A null record
            // also lands here on its first Substring, so assigning null to tRecBuffer clears every
            // field instead of throwing.
            _nextStartField = -1;
            return String.Empty;
         }
         return theField;
      }
      /// <summary>
      /// GetRecord - Method that gets completed record buffer.
      /// </summary>
      /// <param name="smallestLength">The minimum length that the outputted record should be. Pads the end with blank spaces if shorter..</param>
      private string GetRecord(short smallestLength)
      {
         string   _recordToReturn = String.Empty;

         if (_recordToBuild.Length<smallestLength)
         {
            // A non-positive minimum turns padding off and returns the built text as it is.
            if (smallestLength>0)
            {
               _recordToReturn = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
            }
            else
            {
               _recordToReturn = _recordToBuild;
            }
         }
         else
         {
            _recordToReturn = _recordToBuild;
         }

         return _recordToReturn;
      }
   }
}
