/*
 * Holds one drug record as 41 string fields and converts it to and from a 411-character
 * fixed-width text line. Each property setter cuts its value to the field's width, then either
 * trims it or pads it with spaces, depending on AutoTrimFields. The index-based methods map field
 * numbers 0 to 40 to a name, an offset, a width and a property, and tRecBuffer walks those numbers
 * in order to build or split the line. Building uses _recordToBuild through PrepAddToRecord,
 * AddToRecord and GetRecord. Splitting uses _recordToSplit and _nextStartField through
 * PrepGetField and GetField, so each prep call must run before its loop.
 */
namespace QuaveVik.Zalvero.Common.Objects {

using System;
   /// <summary>
   /// Binary serialization stores every instance field, including the scratch buffers used while
   /// building or splitting a line.
   /// </summary>
   [Serializable()]
   public class Drug: IDisposable, IZalveroCommonObject
   {
    
      #region IDisposable Support
      /// <summary>
      /// Only Dispose(bool) reads this flag, so the other members keep working after Dispose.
      /// </summary>
      private bool _disposed;
      #endregion IDisposable Support
      /// <summary>
      /// Defaults to false, so by default setters store each value space-padded to its full width.
      /// </summary>
      private bool _autoTrimFields;
      /// <summary>
      /// Controls only how values are stored in the properties: true stores them trimmed, false
      /// stores them padded. The tRecBuffer getter pads every value, so the 411-character line is
      /// the same in both modes.
      /// </summary>
      public bool AutoTrimFields
      {
         get
         {
            return _autoTrimFields;
         }
         set
         {
            _autoTrimFields = value;
            // Reading and then writing tRecBuffer sends every stored value back through its setter
            // under the new mode. For example, a Seq of "7  " becomes "7" when the mode is
            // switched on, and "7" becomes "7  " when it is switched off. This must come after
            // _autoTrimFields is assigned.
            this.tRecBuffer = this.tRecBuffer;
         }
      }
      /// <summary>
      /// Total of all 41 widths: the last field starts at 377 and is 34 wide, so it ends at 411.
      /// </summary>
      private short _fixedRecordLength = 411;
      /// <summary>
      /// Loop bound for every index-based walk. It must equal the number of cases (0 to 40) handled
      /// by the switch methods below.
      /// </summary>
      public int tFieldCount
      {
         get
         {
            return this._fieldCount;
         }
      }
      /// <summary>
      /// 41 fields, numbered 0 to 40.
      /// </summary>
      private int _fieldCount = 41;
      public short tFixedRecLen
      {
         get
         {
            return this._fixedRecordLength;
         }
      }
   
      /// <summary>
      /// The getter joins all fields into one line in field-number order. The setter splits a line
      /// back into the fields in the same order.
      /// </summary>
      public string tRecBuffer
      {
         get
         {
            short _field;
            this.PrepAddToRecord(); //Start from scratch
            // Each iteration appends one field, so the line's layout follows field-number order,
            // not tFieldStartPosition.
            for (_field = 0; _field <= (this.tFieldCount - 1); _field++)
            {
               // Return in fixed position, not delimited order
               if (this.tFieldName(_field) != "VarPortion")
               {
                  // The value is padded here, and AddToRecord gets -1 so it appends the piece
                  // unchanged. PadRight never shortens, but every setter caps its value at the
                  // field width, so each piece is exactly that width.
                  this.AddToRecord(this.tGetFieldValue(_field).PadRight(this.tFieldLength(_field)), -1);
               }
               else if (this.tFieldName(_field) == "VarPortion")
               {
                  this.AddToRecord(this.tGetFieldValue(_field), -1);
               }
            }

            // With 41 full-width pieces the line is already 411 characters; GetRecord pads it only
            // if it is shorter.
            return this.GetRecord(this.tFixedRecLen);
         }
         set
         {
            string _record = value;
            short _field;
            //In fixed position order
            this.PrepGetField(_record);
            // Fields are read one after another by width alone, so the widths in tFieldLength
            // fully define where each field is taken from.
            for (_field = 0; _field <= (this.tFieldCount - 1); _field++)
            {
               if (this.tFieldName(_field) != "VarPortion")
               {
                  // If the line ends before this field is complete, GetField returns empty for it
                  // and for every later field. For example, a 25-character line fills Casenum
                  // (0-19) and Seq (20-22), but LinkedToOffenseNum would need 26 characters, so it
                  // and all later fields are set to empty. A null line gives all fields empty.
                  this.tSetFieldValue(_field, this.GetField(this.tFieldLength(_field)));
               }
               else if (this.tFieldName(_field) == "VarPortion")
               {
                  this.tSetFieldValue(_field, this.GetField(-1));
               }
            }

         }
      
      }
      /// <summary>
      /// _recordToSplit and _nextStartField carry the parse state from PrepGetField across
      /// successive GetField calls. Two parses running at once on the same object would overwrite
      /// each other's position.
      /// </summary>
      private string _recordToSplit;
      private short _nextStartField;
      /// <summary>
      /// Accumulates the line between PrepAddToRecord and GetRecord. This is per-instance state,
      /// like the split buffers.
      /// </summary>
      private string _recordToBuild;
      private string _casenum = string.Empty;
      /// <summary>
      /// Field 0: 20 characters at offset 0, the first slice GetField reads.
      /// </summary>
      public string Casenum
      {
         get
         {
            return this._casenum;
         }
         set
         {
            // A value longer than the width is cut to 20 characters and is not trimmed, even with
            // AutoTrimFields on, so its leading spaces survive. Shorter values go to
            // GetAutoTrimmedField. A null value throws NullReferenceException at this length
            // check, in this and every other setter.
            if (value.Length > 20)
            {
               this._casenum = value.Substring(0, 20);
            }
            else
            {
               this._casenum = this.GetAutoTrimmedField(value, 20);
            }
         }
      }
      private string _seq = string.Empty;
      /// <summary>
      /// Field 1: 3 characters at offset 20.
      /// </summary>
      public string Seq
      {
         get
         {
            return this._seq;
         }
         set
         {
            // For example, " 12 " (length 4) is cut to " 12" and keeps its leading space, while "
            // 12" (length 3) becomes "12" when AutoTrimFields is on.
            if (value.Length > 3)
            {
               this._seq = value.Substring(0, 3);
            }
            else
            {
               this._seq = this.GetAutoTrimmedField(value, 3);
            }
         }
      }
   
      private string _linkedToOffenseNum = string.Empty;
      /// <summary>
      /// Field 2: 3 characters at offset 23.
      /// </summary>
      public string LinkedToOffenseNum
      {
         get
         {
            return this._linkedToOffenseNum;
         }
         set
         {
            if (value.Length > 3)
            {
               this._linkedToOffenseNum = value.Substring(0, 3);
            }
            else
            {
               this._linkedToOffenseNum = this.GetAutoTrimmedField(value, 3);
            }
         }
      }
      private string _linkedToPersonType = string.Empty;
      /// <summary>
      /// Field 3: a single character at offset 26.
      /// </summary>
      public string LinkedToPersonType
      {
         get
         {
            return this._linkedToPersonType;
         }
         set
         {
            if (value.Length > 1)
            {
               this._linkedToPersonType = value.Substring(0, 1);
            }
            else
            {
               this._linkedToPersonType = this.GetAutoTrimmedField(value, 1);
            }
         }
      }
      private string _linkedToPersonNum = string.Empty;
      /// <summary>
      /// Field 4: 3 characters at offset 27.
      /// </summary>
      public string LinkedToPersonNum
      {
         get
         {
            return this._linkedToPersonNum;
         }
         set
         {
            if (value.Length > 3)
            {
               this._linkedToPersonNum = value.Substring(0, 3);
            }
            else
            {
               this._linkedToPersonNum = this.GetAutoTrimmedField(value, 3);
            }
         }
      }
      private string _typeOfLoss = string.Empty;
      /// <summary>
      /// Field 5: 2 characters at offset 30.
      /// </summary>
      public string TypeOfLoss
      {
         get
         {
            return this._typeOfLoss;
         }
         set
         {
            if (value.Length > 2)
            {
               this._typeOfLoss = value.Substring(0, 2);
            }
            else
            {
               this._typeOfLoss = this.GetAutoTrimmedField(value, 2);
            }
         }
      }
      private string _propertyCode = string.Empty;
      /// <summary>
      /// Field 6: 4 characters at offset 32.
      /// </summary>
      public string PropertyCode
      {
         get
         {
            return this._propertyCode;
         }
         set
         {
            if (value.Length > 4)
            {
               this._propertyCode = value.Substring(0, 4);
            }
            else
            {
               this._propertyCode = this.GetAutoTrimmedField(value, 4);
            }
         }
      }
      private string _propertyOrIncident = string.Empty;
      /// <summary>
      /// Field 7: a single character at offset 36.
      /// </summary>
      public string PropertyOrIncident
      {
         get
         {
            return this._propertyOrIncident;
         }
         set
         {
            if (value.Length > 1)
            {
               this._propertyOrIncident = value.Substring(0, 1);
            }
            else
            {
               this._propertyOrIncident = this.GetAutoTrimmedField(value, 1);
            }
         }
      }
      private string _propertyNum = string.Empty;
      /// <summary>
      /// Field 8: 20 characters at offset 37.
      /// </summary>
      public string PropertyNum
      {
         get
         {
            return this._propertyNum;
         }
         set
         {
            if (value.Length > 20)
            {
               this._propertyNum = value.Substring(0, 20);
            }
            else
            {
               this._propertyNum = this.GetAutoTrimmedField(value, 20);
            }
         }
      }
      private string _typeOfDrug = string.Empty;
      /// <summary>
      /// Field 9: 2 characters at offset 57.
      /// </summary>
      public string TypeOfDrug
      {
         get
         {
            return this._typeOfDrug;
         }
         set
         {
            if (value.Length > 2)
            {
               this._typeOfDrug = value.Substring(0, 2);
            }
            else
            {
               this._typeOfDrug = this.GetAutoTrimmedField(value, 2);
            }
         }
      }
      private string _drugDesc = string.Empty;
      /// <summary>
      /// Field 10, the widest: 60 characters at offset 59. The next field starts at 59 + 60 = 119.
      /// </summary>
      public string DrugDesc
      {
         get
         {
            return this._drugDesc;
         }
         set
         {
            if (value.Length > 60)
            {
               this._drugDesc = value.Substring(0, 60);
            }
            else
            {
               this._drugDesc = this.GetAutoTrimmedField(value, 60);
            }
         }
      }
      private string _typeOfMeasure = string.Empty;
      /// <summary>
      /// Field 11: 2 characters at offset 119.
      /// </summary>
      public string TypeOfMeasure
      {
         get
         {
            return this._typeOfMeasure;
         }
         set
         {
            if (value.Length > 2)
            {
               this._typeOfMeasure = value.Substring(0, 2);
            }
            else
            {
               this._typeOfMeasure = this.GetAutoTrimmedField(value, 2);
            }
         }
      }
      private string _estQuantity = string.Empty;
      /// <summary>
      /// Field 12: 13 characters at offset 121. It is stored as text, so no numeric check is made.
      /// </summary>
      public string EstQuantity
      {
         get
         {
            return this._estQuantity;
         }
         set
         {
            if (value.Length > 13)
            {
               this._estQuantity = value.Substring(0, 13);
            }
            else
            {
               this._estQuantity = this.GetAutoTrimmedField(value, 13);
            }
         }
      }
      private string _eSTValue = string.Empty;
      /// <summary>
      /// Field 13: 12 characters at offset 134, also stored as unchecked text.
      /// </summary>
      public string ESTValue
      {
         get
         {
            return this._eSTValue;
         }
         set
         {
            if (value.Length > 12)
            {
               this._eSTValue = value.Substring(0, 12);
            }
            else
            {
               this._eSTValue = this.GetAutoTrimmedField(value, 12);
            }
         }
      }
      private string _recoveredDate = string.Empty;
      /// <summary>
      /// Field 14: 8 characters at offset 146. Only the length is enforced, not the content.
      /// </summary>
      public string RecoveredDate
      {
         get
         {
            return this._recoveredDate;
         }
         set
         {
            if (value.Length > 8)
            {
               this._recoveredDate = value.Substring(0, 8);
            }
            else
            {
               this._recoveredDate = this.GetAutoTrimmedField(value, 8);
            }
         }
      }
      private string _recoveredMeasure = string.Empty;
      /// <summary>
      /// Field 15: 2 characters at offset 154.
      /// </summary>
      public string RecoveredMeasure
      {
         get
         {
            return this._recoveredMeasure;
         }
         set
         {
            if (value.Length > 2)
            {
               this._recoveredMeasure = value.Substring(0, 2);
            }
            else
            {
               this._recoveredMeasure = this.GetAutoTrimmedField(value, 2);
            }
         }
      }
      private string _recoveredQuantity = string.Empty;
      /// <summary>
      /// Field 16: 13 characters at offset 156.
      /// </summary>
      public string RecoveredQuantity
      {
         get
         {
            return this._recoveredQuantity;
         }
         set
         {
            if (value.Length > 13)
            {
               this._recoveredQuantity = value.Substring(0, 13);
            }
            else
            {
               this._recoveredQuantity = this.GetAutoTrimmedField(value, 13);
            }
         }
      }
      private string _recoveredValue = string.Empty;
      /// <summary>
      /// Field 17: 12 characters at offset 169.
      /// </summary>
      public string RecoveredValue
      {
         get
         {
            return this._recoveredValue;
         }
         set
         {
            if (value.Length > 12)
            {
               this._recoveredValue = value.Substring(0, 12);
            }
            else
            {
               this._recoveredValue = this.GetAutoTrimmedField(value, 12);
            }
         }
      }
      private string _originalCaseNum = string.Empty;
      /// <summary>
      /// Field 18: 20 characters at offset 181.
      /// </summary>
      public string OriginalCaseNum
      {
         get
         {
            return this._originalCaseNum;
         }
         set
         {
            if (value.Length > 20)
            {
               this._originalCaseNum = value.Substring(0, 20);
            }
            else
            {
               this._originalCaseNum = this.GetAutoTrimmedField(value, 20);
            }
         }
      }
      private string _originalCaseSeq = string.Empty;
      /// <summary>
      /// Field 19: 3 characters at offset 201.
      /// </summary>
      public string OriginalCaseSeq
      {
         get
         {
            return this._originalCaseSeq;
         }
         set
         {
            if (value.Length > 3)
            {
               this._originalCaseSeq = value.Substring(0, 3);
            }
            else
            {
               this._originalCaseSeq = this.GetAutoTrimmedField(value, 3);
            }
         }
      }
      private string _createdInArrest = string.Empty;
      /// <summary>
      /// Field 20: a single character at offset 204.
      /// </summary>
      public string CreatedInArrest
      {
         get
         {
            return this._createdInArrest;
         }
         set
         {
            if (value.Length > 1)
            {
               this._createdInArrest = value.Substring(0, 1);
            }
            else
            {
               this._createdInArrest = this.GetAutoTrimmedField(value, 1);
            }
         }
      }
      private string _enteredDate = string.Empty;
      /// <summary>
      /// Field 21: 8 characters at offset 205.
      /// </summary>
      public string EnteredDate
      {
         get
         {
            return this._enteredDate;
         }
         set
         {
            if (value.Length > 8)
            {
               this._enteredDate = value.Substring(0, 8);
            }
            else
            {
               this._enteredDate = this.GetAutoTrimmedField(value, 8);
            }
         }
      }
      private string _usedAsEvidence = string.Empty;
      /// <summary>
      /// Field 22: a single character at offset 213.
      /// </summary>
      public string UsedAsEvidence
      {
         get
         {
            return this._usedAsEvidence;
         }
         set
         {
            if (value.Length > 1)
            {
               this._usedAsEvidence = value.Substring(0, 1);
            }
            else
            {
               this._usedAsEvidence = this.GetAutoTrimmedField(value, 1);
            }
         }
      }
      private string _fieldTestPosNeg = string.Empty;
      /// <summary>
      /// Field 23: a single character at offset 214.
      /// </summary>
      public string FieldTestPosNeg
      {
         get
         {
            return this._fieldTestPosNeg;
         }
         set
         {
            if (value.Length > 1)
            {
               this._fieldTestPosNeg = value.Substring(0, 1);
            }
            else
            {
               this._fieldTestPosNeg = this.GetAutoTrimmedField(value, 1);
            }
         }
      }
      private string _labNum = string.Empty;
      /// <summary>
      /// Field 24: 15 characters at offset 215.
      /// </summary>
      public string LabNum
      {
         get
         {
            return this._labNum;
         }
         set
         {
            if (value.Length > 15)
            {
               this._labNum = value.Substring(0, 15);
            }
            else
            {
               this._labNum = this.GetAutoTrimmedField(value, 15);
            }
         }
      }
      private string _analysis = string.Empty;
      /// <summary>
      /// Field 25: 35 characters at offset 230.
      /// </summary>
      public string Analysis
      {
         get
         {
            return this._analysis;
         }
         set
         {
            if (value.Length > 35)
            {
               this._analysis = value.Substring(0, 35);
            }
            else
            {
               this._analysis = this.GetAutoTrimmedField(value, 35);
            }
         }
      }
      private string _finalDispGiven = string.Empty;
      /// <summary>
      /// Field 26: a single character at offset 265.
      /// </summary>
      public string FinalDispGiven
      {
         get
         {
            return this._finalDispGiven;
         }
         set
         {
            if (value.Length > 1)
            {
               this._finalDispGiven = value.Substring(0, 1);
            }
            else
            {
               this._finalDispGiven = this.GetAutoTrimmedField(value, 1);
            }
         }
      }
      private string _troop = string.Empty;
      /// <summary>
      /// Field 27: 3 characters at offset 266.
      /// </summary>
      public string Troop
      {
         get
         {
            return this._troop;
         }
         set
         {
            if (value.Length > 3)
            {
               this._troop = value.Substring(0, 3);
            }
            else
            {
               this._troop = this.GetAutoTrimmedField(value, 3);
            }
         }
      }
      private string _barracks = string.Empty;
      /// <summary>
      /// Field 28: 3 characters at offset 269.
      /// </summary>
      public string Barracks
      {
         get
         {
            return this._barracks;
         }
         set
         {
            if (value.Length > 3)
            {
               this._barracks = value.Substring(0, 3);
            }
            else
            {
               this._barracks = this.GetAutoTrimmedField(value, 3);
            }
         }
      }
      private string _iBRdirty = string.Empty;
      /// <summary>
      /// Field 29: a single character at offset 272.
      /// </summary>
      public string IBRdirty
      {
         get
         {
            return this._iBRdirty;
         }
         set
         {
            if (value.Length > 1)
            {
               this._iBRdirty = value.Substring(0, 1);
            }
            else
            {
               this._iBRdirty = this.GetAutoTrimmedField(value, 1);
            }
         }
      }
      private string _createdDate = string.Empty;
      /// <summary>
      /// Field 30: 8 characters at offset 273.
      /// </summary>
      public string CreatedDate
      {
         get
         {
            return this._createdDate;
         }
         set
         {
            if (value.Length > 8)
            {
               this._createdDate = value.Substring(0, 8);
            }
            else
            {
               this._createdDate = this.GetAutoTrimmedField(value, 8);
            }
         }
      }
      private string _createdTime = string.Empty;
      /// <summary>
      /// Field 31: 4 characters at offset 281.
      /// </summary>
      public string CreatedTime
      {
         get
         {
            return this._createdTime;
         }
         set
         {
            if (value.Length > 4)
            {
               this._createdTime = value.Substring(0, 4);
            }
            else
            {
               this._createdTime = this.GetAutoTrimmedField(value, 4);
            }
         }
      }
      private string _createdID = string.Empty;
      /// <summary>
      /// Field 32: 7 characters at offset 285.
      /// </summary>
      public string CreatedID
      {
         get
         {
            return this._createdID;
         }
         set
         {
            if (value.Length > 7)
            {
               this._createdID = value.Substring(0, 7);
            }
            else
            {
               this._createdID = this.GetAutoTrimmedField(value, 7);
            }
         }
      }
      private string _modifiedDate = string.Empty;
      /// <summary>
      /// Field 33: 8 characters at offset 292.
      /// </summary>
      public string ModifiedDate
      {
         get
         {
            return this._modifiedDate;
         }
         set
         {
            if (value.Length > 8)
            {
               this._modifiedDate = value.Substring(0, 8);
            }
            else
            {
               this._modifiedDate = this.GetAutoTrimmedField(value, 8);
            }
         }
      }
      private string _modifiedTime = string.Empty;
      /// <summary>
      /// Field 34: 4 characters at offset 300.
      /// </summary>
      public string ModifiedTime
      {
         get
         {
            return this._modifiedTime;
         }
         set
         {
            if (value.Length > 4)
            {
               this._modifiedTime = value.Substring(0, 4);
            }
            else
            {
               this._modifiedTime = this.GetAutoTrimmedField(value, 4);
            }
         }
      }
      private string _modifiedID = string.Empty;
      /// <summary>
      /// Field 35: 7 characters at offset 304.
      /// </summary>
      public string ModifiedID
      {
         get
         {
            return this._modifiedID;
         }
         set
         {
            if (value.Length > 7)
            {
               this._modifiedID = value.Substring(0, 7);
            }
            else
            {
               this._modifiedID = this.GetAutoTrimmedField(value, 7);
            }
         }
      }
      private string _drugID = string.Empty;
      /// <summary>
      /// Field 36: 32 characters at offset 311.
      /// </summary>
      public string DrugID
      {
         get
         {
            return this._drugID;
         }
         set
         {
            if (value.Length > 32)
            {
               this._drugID = value.Substring(0, 32);
            }
            else
            {
               this._drugID = this.GetAutoTrimmedField(value, 32);
            }
         }
      }
      private string _ownerGUID = string.Empty;
      /// <summary>
      /// Field 37: 32 characters at offset 343.
      /// </summary>
      public string OwnerGUID
      {
         get
         {
            return this._ownerGUID;
         }
         set
         {
            if (value.Length > 32)
            {
               this._ownerGUID = value.Substring(0, 32);
            }
            else
            {
               this._ownerGUID = this.GetAutoTrimmedField(value, 32);
            }
         }
      }
      private string _siezureLocation = string.Empty;
      /// <summary>
      /// Field 38: a single character at offset 375. The spelling of the name must stay the same as
      /// in tFieldName and tFieldByName.
      /// </summary>
      public string SiezureLocation
      {
         get
         {
            return this._siezureLocation;
         }
         set
         {
            if (value.Length > 1)
            {
               this._siezureLocation = value.Substring(0, 1);
            }
            else
            {
               this._siezureLocation = this.GetAutoTrimmedField(value, 1);
            }
         }
      }
      private string _numberOfLocations = string.Empty;
      /// <summary>
      /// Field 39: a single character at offset 376.
      /// </summary>
      public string NumberOfLocations
      {
         get
         {
            return this._numberOfLocations;
         }
         set
         {
            if (value.Length > 1)
            {
               this._numberOfLocations = value.Substring(0, 1);
            }
            else
            {
               this._numberOfLocations = this.GetAutoTrimmedField(value, 1);
            }
         }
      }
      private string _filler = string.Empty;
      /// <summary>
      /// Field 40, the last: 34 characters at offset 377, ending the line at 411.
      /// </summary>
      public string Filler
      {
         get
         {
            return this._filler;
         }
         set
         {
            if (value.Length > 34)
            {
               this._filler = value.Substring(0, 34);
            }
            else
            {
               this._filler = this.GetAutoTrimmedField(value, 34);
            }
         }
      }
      /// <summary>
      /// All fields start as unpadded empty strings. Reading tRecBuffer still yields 411 spaces,
      /// because the getter pads each value.
      /// </summary>
      public Drug()
      {
      }

      #region IDisposable Support
      /// <summary>
      /// The class holds no unmanaged resources here; this only marks the instance disposed and
      /// skips finalization.
      /// </summary>
      public void Dispose()
      {
         Dispose(true);
         GC.SuppressFinalize(this);
      }
      /// <summary>
      /// Running it twice is harmless, because the flag is set only on the first call.
      /// </summary>
      private void Dispose(bool disposing)
      {
         if (!this._disposed)
         {
            this._disposed = true;
         }
      }
      #endregion IDisposable Support
      /// <summary>
      /// Maps an index from 0 to 40 to its property name; any other index returns an empty string.
      /// The order must match every other switch below.
      /// </summary>
      public string tFieldName(short fieldNumber)
      {
         switch (fieldNumber)
         {
            case 0 :
               return "Casenum";
            case 1 :
               return "Seq";
            case 2 :
               return "LinkedToOffenseNum";
            case 3 :
               return "LinkedToPersonType";
            case 4 :
               return "LinkedToPersonNum";
            case 5 :
               return "TypeOfLoss";
            case 6 :
               return "PropertyCode";
            case 7 :
               return "PropertyOrIncident";
            case 8 :
               return "PropertyNum";
            case 9 :
               return "TypeOfDrug";
            case 10 :
               return "DrugDesc";
            case 11 :
               return "TypeOfMeasure";
            case 12 :
               return "EstQuantity";
            case 13 :
               return "ESTValue";
            case 14 :
               return "RecoveredDate";
            case 15 :
               return "RecoveredMeasure";
            case 16 :
               return "RecoveredQuantity";
            case 17 :
               return "RecoveredValue";
            case 18 :
               return "OriginalCaseNum";
            case 19 :
               return "OriginalCaseSeq";
            case 20 :
               return "CreatedInArrest";
            case 21 :
               return "EnteredDate";
            case 22 :
               return "UsedAsEvidence";
            case 23 :
               return "FieldTestPosNeg";
            case 24 :
               return "LabNum";
            case 25 :
               return "Analysis";
            case 26 :
               return "FinalDispGiven";
            case 27 :
               return "Troop";
            case 28 :
               return "Barracks";
            case 29 :
               return "IBRdirty";
            case 30 :
               return "CreatedDate";
            case 31 :
               return "CreatedTime";
            case 32 :
               return "CreatedID";
            case 33 :
               return "ModifiedDate";
            case 34 :
               return "ModifiedTime";
            case 35 :
               return "ModifiedID";
            case 36 :
               return "DrugID";
            case 37 :
               return "OwnerGUID";
            case 38 :
               return "SiezureLocation";
            case 39 :
               return "NumberOfLocations";
            case 40 :
               return "Filler";
         }
         return string.Empty;
      }
      /// <summary>
      /// Inverse of tFieldName. The match is ordinal and case-sensitive, and an unknown name
      /// returns -1. The other index methods treat -1 as out of range, giving an empty name, offset
      /// 0, width 0 and an empty value, and ignoring a set.
      /// </summary>
      public short tFieldByName(string fieldName)
      {
         switch (fieldName)
         {
            case "Casenum" :
               return 0;
            case "Seq" :
               return 1;
            case "LinkedToOffenseNum" :
               return 2;
            case "LinkedToPersonType" :
               return 3;
            case "LinkedToPersonNum" :
               return 4;
            case "TypeOfLoss" :
               return 5;
            case "PropertyCode" :
               return 6;
            case "PropertyOrIncident" :
               return 7;
            case "PropertyNum" :
               return 8;
            case "TypeOfDrug" :
               return 9;
            case "DrugDesc" :
               return 10;
            case "TypeOfMeasure" :
               return 11;
            case "EstQuantity" :
               return 12;
            case "ESTValue" :
               return 13;
            case "RecoveredDate" :
               return 14;
            case "RecoveredMeasure" :
               return 15;
            case "RecoveredQuantity" :
               return 16;
            case "RecoveredValue" :
               return 17;
            case "OriginalCaseNum" :
               return 18;
            case "OriginalCaseSeq" :
               return 19;
            case "CreatedInArrest" :
               return 20;
            case "EnteredDate" :
               return 21;
            case "UsedAsEvidence" :
               return 22;
            case "FieldTestPosNeg" :
               return 23;
            case "LabNum" :
               return 24;
            case "Analysis" :
               return 25;
            case "FinalDispGiven" :
               return 26;
            case "Troop" :
               return 27;
            case "Barracks" :
               return 28;
            case "IBRdirty" :
               return 29;
            case "CreatedDate" :
               return 30;
            case "CreatedTime" :
               return 31;
            case "CreatedID" :
               return 32;
            case "ModifiedDate" :
               return 33;
            case "ModifiedTime" :
               return 34;
            case "ModifiedID" :
               return 35;
            case "DrugID" :
               return 36;
            case "OwnerGUID" :
               return 37;
            case "SiezureLocation" :
               return 38;
            case "NumberOfLocations" :
               return 39;
            case "Filler" :
               return 40;
         }
         return -1;
      }
      /// <summary>
      /// Returns the zero-based offset of each field, where each offset is the previous offset plus
      /// the previous width. For example, field 2 starts at 20 + 3 = 23. An out-of-range index
      /// returns 0, the same as field 0. tRecBuffer never reads these values, so they must be kept
      /// in step with tFieldLength by hand.
      /// </summary>
      public short tFieldStartPosition(short fieldNumber)
      {
         switch (fieldNumber)
         {
            case 0 :
               return 0;
            case 1 :
               return 20;
            case 2 :
               return 23;
            case 3 :
               return 26;
            case 4 :
               return 27;
            case 5 :
               return 30;
            case 6 :
               return 32;
            case 7 :
               return 36;
            case 8 :
               return 37;
            case 9 :
               return 57;
            case 10 :
               return 59;
            case 11 :
               return 119;
            case 12 :
               return 121;
            case 13 :
               return 134;
            case 14 :
               return 146;
            case 15 :
               return 154;
            case 16 :
               return 156;
            case 17 :
               return 169;
            case 18 :
               return 181;
            case 19 :
               return 201;
            case 20 :
               return 204;
            case 21 :
               return 205;
            case 22 :
               return 213;
            case 23 :
               return 214;
            case 24 :
               return 215;
            case 25 :
               return 230;
            case 26 :
               return 265;
            case 27 :
               return 266;
            case 28 :
               return 269;
            case 29 :
               return 272;
            case 30 :
               return 273;
            case 31 :
               return 281;
            case 32 :
               return 285;
            case 33 :
               return 292;
            case 34 :
               return 300;
            case 35 :
               return 304;
            case 36 :
               return 311;
            case 37 :
               return 343;
            case 38 :
               return 375;
            case 39 :
               return 376;
            case 40 :
               return 377;
         }
         return 0;
      }
      /// <summary>
      /// These widths must match the cap in each property setter and add up to _fixedRecordLength.
      /// An out-of-range index returns 0.
      /// </summary>
      public short tFieldLength(short fieldNumber)
      {
         switch (fieldNumber)
         {
            case 0 :
               return 20;
            case 1 :
               return 3;
            case 2 :
               return 3;
            case 3 :
               return 1;
            case 4 :
               return 3;
            case 5 :
               return 2;
            case 6 :
               return 4;
            case 7 :
               return 1;
            case 8 :
               return 20;
            case 9 :
               return 2;
            case 10 :
               return 60;
            case 11 :
               return 2;
            case 12 :
               return 13;
            case 13 :
               return 12;
            case 14 :
               return 8;
            case 15 :
               return 2;
            case 16 :
               return 13;
            case 17 :
               return 12;
            case 18 :
               return 20;
            case 19 :
               return 3;
            case 20 :
               return 1;
            case 21 :
               return 8;
            case 22 :
               return 1;
            case 23 :
               return 1;
            case 24 :
               return 15;
            case 25 :
               return 35;
            case 26 :
               return 1;
            case 27 :
               return 3;
            case 28 :
               return 3;
            case 29 :
               return 1;
            case 30 :
               return 8;
            case 31 :
               return 4;
            case 32 :
               return 7;
            case 33 :
               return 8;
            case 34 :
               return 4;
            case 35 :
               return 7;
            case 36 :
               return 32;
            case 37 :
               return 32;
            case 38 :
               return 1;
            case 39 :
               return 1;
            case 40 :
               return 34;
         }
         return 0;
      }
      /// <summary>
      /// Returns the stored value, which is padded to width only if AutoTrimFields was off when the
      /// value was set.
      /// </summary>
      public string tGetFieldValue(short fieldNumber)
      {
         switch (fieldNumber)
         {
            case 0 :
               return this.Casenum;
            case 1 :
               return this.Seq;
            case 2 :
               return this.LinkedToOffenseNum;
            case 3 :
               return this.LinkedToPersonType;
            case 4 :
               return this.LinkedToPersonNum;
            case 5 :
               return this.TypeOfLoss;
            case 6 :
               return this.PropertyCode;
            case 7 :
               return this.PropertyOrIncident;
            case 8 :
               return this.PropertyNum;
            case 9 :
               return this.TypeOfDrug;
            case 10 :
               return this.DrugDesc;
            case 11 :
               return this.TypeOfMeasure;
            case 12 :
               return this.EstQuantity;
            case 13 :
               return this.ESTValue;
            case 14 :
               return this.RecoveredDate;
            case 15 :
               return this.RecoveredMeasure;
            case 16 :
               return this.RecoveredQuantity;
            case 17 :
               return this.RecoveredValue;
            case 18 :
               return this.OriginalCaseNum;
            case 19 :
               return this.OriginalCaseSeq;
            case 20 :
               return this.CreatedInArrest;
            case 21 :
               return this.EnteredDate;
            case 22 :
               return this.UsedAsEvidence;
            case 23 :
               return this.FieldTestPosNeg;
            case 24 :
               return this.LabNum;
            case 25 :
               return this.Analysis;
            case 26 :
               return this.FinalDispGiven;
            case 27 :
               return this.Troop;
            case 28 :
               return this.Barracks;
            case 29 :
               return this.IBRdirty;
            case 30 :
               return this.CreatedDate;
            case 31 :
               return this.CreatedTime;
            case 32 :
               return this.CreatedID;
            case 33 :
               return this.ModifiedDate;
            case 34 :
               return this.ModifiedTime;
            case 35 :
               return this.ModifiedID;
            case 36 :
               return this.DrugID;
            case 37 :
               return this.OwnerGUID;
            case 38 :
               return this.SiezureLocation;
            case 39 :
               return this.NumberOfLocations;
            case 40 :
               return this.Filler;
         }
         return string.Empty;
      }
      /// <summary>
      /// Goes through the property setter, so the value is cut to width and then trimmed or padded.
      /// An out-of-range index changes nothing.
      /// </summary>
      public void tSetFieldValue(short fieldNumber, string fieldValue)
      {
         switch (fieldNumber)
         {
            case 0 :
               this.Casenum = fieldValue;
               break;
            case 1 :
               this.Seq = fieldValue;
               break;
            case 2 :
               this.LinkedToOffenseNum = fieldValue;
               break;
            case 3 :
               this.LinkedToPersonType = fieldValue;
               break;
            case 4 :
               this.LinkedToPersonNum = fieldValue;
               break;
            case 5 :
               this.TypeOfLoss = fieldValue;
               break;
            case 6 :
               this.PropertyCode = fieldValue;
               break;
            case 7 :
               this.PropertyOrIncident = fieldValue;
               break;
            case 8 :
               this.PropertyNum = fieldValue;
               break;
            case 9 :
               this.TypeOfDrug = fieldValue;
               break;
            case 10 :
               this.DrugDesc = fieldValue;
               break;
            case 11 :
               this.TypeOfMeasure = fieldValue;
               break;
            case 12 :
               this.EstQuantity = fieldValue;
               break;
            case 13 :
               this.ESTValue = fieldValue;
               break;
            case 14 :
               this.RecoveredDate = fieldValue;
               break;
            case 15 :
               this.RecoveredMeasure = fieldValue;
               break;
            case 16 :
               this.RecoveredQuantity = fieldValue;
               break;
            case 17 :
               this.RecoveredValue = fieldValue;
               break;
            case 18 :
               this.OriginalCaseNum = fieldValue;
               break;
            case 19 :
               this.OriginalCaseSeq = fieldValue;
               break;
            case 20 :
               this.CreatedInArrest = fieldValue;
               break;
            case 21 :
               this.EnteredDate = fieldValue;
               break;
            case 22 :
               this.UsedAsEvidence = fieldValue;
               break;
            case 23 :
               this.FieldTestPosNeg = fieldValue;
               break;
            case 24 :
               this.LabNum = fieldValue;
               break;
            case 25 :
               this.Analysis = fieldValue;
               break;
            case 26 :
               this.FinalDispGiven = fieldValue;
               break;
            case 27 :
               this.Troop = fieldValue;
               break;
            case 28 :
               this.Barracks = fieldValue;
               break;
            case 29 :
               this.IBRdirty = fieldValue;
               break;
            case 30 :
               this.CreatedDate = fieldValue;
               break;
            case 31 :
               this.CreatedTime = fieldValue;
               break;
            case 32 :
               this.CreatedID = fieldValue;
               break;
            case 33 :
               this.ModifiedDate = fieldValue;
               break;
            case 34 :
               this.ModifiedTime = fieldValue;
               break;
            case 35 :
               this.ModifiedID = fieldValue;
               break;
            case 36 :
               this.DrugID = fieldValue;
               break;
            case 37 :
               this.OwnerGUID = fieldValue;
               break;
            case 38 :
               this.SiezureLocation = fieldValue;
               break;
            case 39 :
               this.NumberOfLocations = fieldValue;
               break;
            case 40 :
               this.Filler = fieldValue;
               break;
         }
      }
      /// <summary>
      /// With AutoTrimFields off, each field becomes spaces filling its width; with it on, each
      /// field becomes an empty string.
      /// </summary>
      public void tClearRec()
      {
         short _field;
         for (_field = 0; _field <= (this.tFieldCount - 1); _field++)
         {
            this.tSetFieldValue(_field, string.Empty);
         }
      }
      /// <summary>
      /// Copies by round-tripping the source's 411-character line. The copy's values are therefore
      /// re-trimmed or re-padded under this instance's AutoTrimFields, not the source's.
      /// </summary>
      public void tClone(object sourceRecObj)
      {
         try
         {
            if (sourceRecObj != null)
            {
               // Compares only the short type name, so a same-named class from another namespace
               // passes this check. GetValue then throws for it, and the catch clears this record.
               if (sourceRecObj.GetType().Name == this.GetType().Name)
               {
                  this.tRecBuffer = ((string) (this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null)));
               }
               else
               {
                  // Assigning an empty line clears every field: the first Substring fails, and
                  // GetField returns empty from then on.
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
            // Any failure here, including in the reflection call, ends with this record cleared.
            this.tRecBuffer = string.Empty;
         }
      }
      /// <summary>
      /// Trim removes whitespace on both sides, so " 7 " becomes "7". PadRight only lengthens, so
      /// callers must cut over-long values first, as every setter does.
      /// </summary>
      private string GetAutoTrimmedField(string fieldValue, short fieldLength)
      {
         if (_autoTrimFields)
         {
            return fieldValue.Trim();
         }
         else
         {
            return fieldValue.PadRight(fieldLength);
         }
      }
      /// <summary>
      /// Must run before the first AddToRecord; otherwise the new fields are appended after the
      /// previous line.
      /// </summary>
      private void PrepAddToRecord()
      {
         _recordToBuild = string.Empty;
      }
      /// <summary>
      /// A positive width pads the piece to that width; 0 or less appends it unchanged, which is
      /// how tRecBuffer calls it after padding the piece itself.
      /// </summary>
      private void AddToRecord(string field, short fieldLength)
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
      /// <summary>
      /// _nextStartField is 1-based, hence the -1 in each Substring below.
      /// </summary>
      private void PrepGetField(string entireRecord)
      {
         _recordToSplit = entireRecord;
         _nextStartField = 1;            // start at pos 1!
      }
      /// <summary>
      /// Returns the next fieldLength characters and advances the position, or returns the rest of
      /// the line when fieldLength is 0 or less. Once _nextStartField is -1, every later call
      /// returns an empty string.
      /// </summary>
      private string GetField(short fieldLength)
      {
         string _fieldSectioned = string.Empty;
         try
         {
            if (_nextStartField > 0) 
            {
               if (fieldLength > 0) 
               {
                  _fieldSectioned = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
                  _nextStartField += fieldLength;
                  // Using up the line exactly also ends it: after the 411th character
                  // _nextStartField becomes 412, which exceeds 411 and is set to -1.
                  if (_nextStartField > _recordToSplit.Length)
                  {
                     _nextStartField = -1;
                  }
               }
               else 
               {
                  _fieldSectioned = _recordToSplit.Substring(_nextStartField - 1);
                  _nextStartField = -1;
               }
            }
         }
         catch
         {
            // A line too short for this field, or a null line, lands here. This field and every
            // later one come back empty.
            _nextStartField = -1;
            return string.Empty;
         }
         return _fieldSectioned;
      }
      /// <summary>
      /// Pads a short line out to smallestLength. A line that is already that long or longer is
      /// returned unchanged, not cut.
      /// </summary>
      private string GetRecord(short smallestLength)
      {
         string _getRecord = string.Empty;
         if (_recordToBuild.Length < smallestLength)
         {
            // If sum of fields is less than fixed right length
            // then pad it out
            if (smallestLength > 0)
            {
               _getRecord = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
            }
            else
            {
               _getRecord = _recordToBuild;
            }

         }
         else
         {
            _getRecord = _recordToBuild;
         }
         return _getRecord;
      }
   }

}
