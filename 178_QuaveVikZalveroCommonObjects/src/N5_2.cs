/*
 * Maps one fixed-width text record onto 53 string properties: 455 characters of fixed fields,
 * followed by an open-ended VarPortion. Each property setter cuts its value to the field's width.
 * It then pads the value with spaces or, when AutoTrimFields is on, trims it. Reading tRecBuffer
 * joins the fields in index order, each padded to its tFieldLength width; writing it walks the
 * same order with a 1-based cursor that slices the text back through tSetFieldValue. Every
 * index-based switch (name, reverse name, start, width, get, set) shares the numbering 0 to 52, so
 * changing the layout means changing all of them together with the count and fixed length.
 * Building and parsing keep their progress in instance fields, so each tRecBuffer read or write
 * must begin with its Prep call on the same instance.
 */
namespace QuaveVik.Zalvero.Common.Objects
{
   /// <summary>
   /// Marked serializable, so the build and parse working fields near the end travel along with the
   /// field values.
   /// </summary>
   [System.Serializable()]  public  class N5_2 : System.IDisposable, IZalveroCommonObject
   {
       /// <summary>
       /// Set by the first Dispose; a later Dispose finds it true and does nothing more.
       /// </summary>
       private bool _disposed = false;
       /// <summary>
       /// Sum of the widths of fields 0 to 51 (Filler starts at 294 and is 161 wide, 294 + 161 =
       /// 455), which is also where VarPortion starts; the tRecBuffer getter uses it as the minimum
       /// record length.
       /// </summary>
       private short _fixedRecordLength = 455;
       /// <summary>
       /// Includes VarPortion, so the buffer loops run indexes 0 to 52, the range every switch
       /// method below covers.
       /// </summary>
       private int _fieldCount = 53;
       /// <summary>
       /// False by default, so setters pad values that fit with spaces to their full width instead
       /// of trimming them.
       /// </summary>
       private bool _autoTrimFields = false;
       public bool AutoTrimFields
       {
          get
          {
             return this._autoTrimFields;
          }
          set
          {
             // The flag is stored first so that the round trip below re-runs every field setter
             // under the new mode: the record is built from current values, each padded to width,
             // and parsed back. For example, DeptFDID holding "12   " becomes "12" when the flag
             // turns on, and "12" becomes "12   " when it turns off; VarPortion is reassigned from
             // whatever follows offset 455.
             this._autoTrimFields = value;
             //This buffer takes care of modifying fields into their correct lengths/values.
             tRecBuffer  = tRecBuffer;
          }
       }
       /// <summary>
       /// Read-only; the buffer loops stop at this count minus one.
       /// </summary>
       public int tFieldCount
       {
           get
           {
               return this._fieldCount;
           }
       }
       /// <summary>
       /// Read-only; passed to GetRecord as the minimum length of a built record.
       /// </summary>
       public short tFixedRecLen
       {
           get
           {
               return this._fixedRecordLength;
           }
       }
       /// <summary>
       /// Read builds the whole record text from the properties; write parses a record text into
       /// them. Both walk indexes in ascending order and rely only on tFieldLength widths, not on
       /// tFieldStartPosition, so the text layout is exactly the order of the switch tables.
       /// </summary>
       public string tRecBuffer
       {
           get
           {
             short theField = -1;

             // Empties the shared build string; without it this record would be appended to the
             // previous build.
             PrepAddToRecord();

             //Build the record buffer.
             for (theField = 0; theField <= this.tFieldCount - 1; theField++)
             {
                if (this.tFieldName(theField) != "VarPortion")
                {
                   // Fixed fields are padded here to their width, so values that were never set
                   // still fill their slots; a new instance builds to 455 spaces. PadRight never
                   // shortens, so this relies on the setters having already cut each value to its
                   // width.
                   AddToRecord(this.tGetFieldValue(theField).PadRight(this.tFieldLength(theField)), -1);
                }
                else if (this.tFieldName(theField) == "VarPortion")
                {
                   // VarPortion is appended exactly as stored, so the record grows past 455 by its
                   // length.
                   AddToRecord(this.tGetFieldValue(theField), -1);
                }
             }
             // Pads to at least 455 characters; a record carrying VarPortion text is returned
             // whole.
             return GetRecord(this.tFixedRecLen);
           }
           set
           {
             short theField = -1;

                   // Loads the text and sets the cursor to its first character; each GetField
                   // below takes the next slice in field order.
                   PrepGetField(value);

                   //Set the fields from the buffer.
                   for (theField = 0; theField <= this.tFieldCount - 1; theField++)
                   {
                      if (this.tFieldName(theField) != "VarPortion")
                      {
					     // Takes the next tFieldLength characters, which the setter then pads or
					     // trims. If the text ends inside a field, that field and every later one
					     // get an empty value, not a partial one.
					     this.tSetFieldValue(theField, GetField(this.tFieldLength(theField)));
					  }
                      else if (this.tFieldName(theField) == "VarPortion")
                      {
					     // VarPortion takes everything after the cursor; for a text of exactly 455
					     // characters the cursor is already spent and it gets an empty string.
					     this.tSetFieldValue(theField, GetField(-1));
                      }
                   }
           }
       }
       private string _deptState = "";
       /// <summary>
       /// Field 0, offsets 0 to 1.
       /// </summary>
       public string DeptState
       {
         get
         {
            return this._deptState;
         }
         // Same pattern as every fixed field: cut if too long, otherwise pad or trim. A null value
         // throws at the Length check.
         set // 2 max
         {
            // Too long keeps the first 2 characters and does not trim, even with auto-trim on: "
            // A1" is stored as " A".
            if (value.Length > 2)
            {
               _deptState = value.Substring(0, 2);
            }
            else
            {
               // Fits: with auto-trim off "A" is stored as "A " so the value has width 2; with it
               // on " A" is stored as "A".
               _deptState = GetAutoTrimmedField(value, 2);
            }
         }
       }
       private string _deptFDID = "";
       /// <summary>
       /// Field 1, offsets 2 to 6.
       /// </summary>
       public string DeptFDID
       {
         get
         {
            return this._deptFDID;
         }
         set // 5 max
         {
            if (value.Length > 5)
            {
               _deptFDID = value.Substring(0, 5);
            }
            else
            {
               _deptFDID = GetAutoTrimmedField(value, 5);
            }
         }
       }
       private string _incidentNum = "";
       /// <summary>
       /// Field 2, offsets 7 to 26; a 23-character value keeps its first 20.
       /// </summary>
       public string IncidentNum
       {
         get
         {
            return this._incidentNum;
         }
         set // 20 max
         {
            if (value.Length > 20)
            {
               _incidentNum = value.Substring(0, 20);
            }
            else
            {
               _incidentNum = GetAutoTrimmedField(value, 20);
            }
         }
       }
       private string _exposure = "";
       /// <summary>
       /// Field 3, offsets 27 to 29.
       /// </summary>
       public string Exposure
       {
         get
         {
            return this._exposure;
         }
         set // 3 max
         {
            if (value.Length > 3)
            {
               _exposure = value.Substring(0, 3);
            }
            else
            {
               _exposure = GetAutoTrimmedField(value, 3);
            }
         }
       }
       private string _resUnits = "";
       /// <summary>
       /// Field 4, offsets 30 to 33.
       /// </summary>
       public string ResUnits
       {
         get
         {
            return this._resUnits;
         }
         set // 4 max
         {
            if (value.Length > 4)
            {
               _resUnits = value.Substring(0, 4);
            }
            else
            {
               _resUnits = GetAutoTrimmedField(value, 4);
            }
         }
       }
       private string _residentialYN = "";
       /// <summary>
       /// Field 5, the single character at offset 34.
       /// </summary>
       public string ResidentialYN
       {
         get
         {
            return this._residentialYN;
         }
         set // 1 max
         {
            if (value.Length > 1)
            {
               _residentialYN = value.Substring(0, 1);
            }
            else
            {
               _residentialYN = GetAutoTrimmedField(value, 1);
            }
         }
       }
       private string _buildings = "";
       /// <summary>
       /// Field 6, offsets 35 to 37.
       /// </summary>
       public string Buildings
       {
         get
         {
            return this._buildings;
         }
         set // 3 max
         {
            if (value.Length > 3)
            {
               _buildings = value.Substring(0, 3);
            }
            else
            {
               _buildings = GetAutoTrimmedField(value, 3);
            }
         }
       }
       private string _acresBurned = "";
       /// <summary>
       /// Field 7, offsets 38 to 43.
       /// </summary>
       public string AcresBurned
       {
         get
         {
            return this._acresBurned;
         }
         set // 6 max
         {
            if (value.Length > 6)
            {
               _acresBurned = value.Substring(0, 6);
            }
            else
            {
               _acresBurned = GetAutoTrimmedField(value, 6);
            }
         }
       }
       private string _acresLessThanOne = "";
       /// <summary>
       /// Field 8, the single character at offset 44.
       /// </summary>
       public string AcresLessThanOne
       {
         get
         {
            return this._acresLessThanOne;
         }
         set // 1 max
         {
            if (value.Length > 1)
            {
               _acresLessThanOne = value.Substring(0, 1);
            }
            else
            {
               _acresLessThanOne = GetAutoTrimmedField(value, 1);
            }
         }
       }
       private string _onSiteMat1 = "";
       /// <summary>
       /// Field 9, offsets 45 to 48.
       /// </summary>
       public string OnSiteMat1
       {
         get
         {
            return this._onSiteMat1;
         }
         set // 4 max
         {
            if (value.Length > 4)
            {
               _onSiteMat1 = value.Substring(0, 4);
            }
            else
            {
               _onSiteMat1 = GetAutoTrimmedField(value, 4);
            }
         }
       }
       private string _onSiteMat2 = "";
       /// <summary>
       /// Field 10, offsets 49 to 52.
       /// </summary>
       public string OnSiteMat2
       {
         get
         {
            return this._onSiteMat2;
         }
         set // 4 max
         {
            if (value.Length > 4)
            {
               _onSiteMat2 = value.Substring(0, 4);
            }
            else
            {
               _onSiteMat2 = GetAutoTrimmedField(value, 4);
            }
         }
       }
       private string _onSiteMat3 = "";
       /// <summary>
       /// Field 11, offsets 53 to 56.
       /// </summary>
       public string OnSiteMat3
       {
         get
         {
            return this._onSiteMat3;
         }
         set // 4 max
         {
            if (value.Length > 4)
            {
               _onSiteMat3 = value.Substring(0, 4);
            }
            else
            {
               _onSiteMat3 = GetAutoTrimmedField(value, 4);
            }
         }
       }
       private string _matStorage1 = "";
       /// <summary>
       /// Field 12, offsets 57 to 58.
       /// </summary>
       public string MatStorage1
       {
         get
         {
            return this._matStorage1;
         }
         set // 2 max
         {
            if (value.Length > 2)
            {
               _matStorage1 = value.Substring(0, 2);
            }
            else
            {
               _matStorage1 = GetAutoTrimmedField(value, 2);
            }
         }
       }
       private string _matStorage2 = "";
       /// <summary>
       /// Field 13, offsets 59 to 60.
       /// </summary>
       public string MatStorage2
       {
         get
         {
            return this._matStorage2;
         }
         set // 2 max
         {
            if (value.Length > 2)
            {
               _matStorage2 = value.Substring(0, 2);
            }
            else
            {
               _matStorage2 = GetAutoTrimmedField(value, 2);
            }
         }
       }
       private string _matStorage3 = "";
       /// <summary>
       /// Field 14, offsets 61 to 62.
       /// </summary>
       public string MatStorage3
       {
         get
         {
            return this._matStorage3;
         }
         set // 2 max
         {
            if (value.Length > 2)
            {
               _matStorage3 = value.Substring(0, 2);
            }
            else
            {
               _matStorage3 = GetAutoTrimmedField(value, 2);
            }
         }
       }
       private string _areaOfOrigin = "";
       /// <summary>
       /// Field 15, offsets 63 to 65.
       /// </summary>
       public string AreaOfOrigin
       {
         get
         {
            return this._areaOfOrigin;
         }
         set // 3 max
         {
            if (value.Length > 3)
            {
               _areaOfOrigin = value.Substring(0, 3);
            }
            else
            {
               _areaOfOrigin = GetAutoTrimmedField(value, 3);
            }
         }
       }
       private string _heatSource = "";
       /// <summary>
       /// Field 16, offsets 66 to 68.
       /// </summary>
       public string HeatSource
       {
         get
         {
            return this._heatSource;
         }
         set // 3 max
         {
            if (value.Length > 3)
            {
               _heatSource = value.Substring(0, 3);
            }
            else
            {
               _heatSource = GetAutoTrimmedField(value, 3);
            }
         }
       }
       private string _itemIgnited = "";
       /// <summary>
       /// Field 17, offsets 69 to 71.
       /// </summary>
       public string ItemIgnited
       {
         get
         {
            return this._itemIgnited;
         }
         set // 3 max
         {
            if (value.Length > 3)
            {
               _itemIgnited = value.Substring(0, 3);
            }
            else
            {
               _itemIgnited = GetAutoTrimmedField(value, 3);
            }
         }
       }
       private string _confinedYN = "";
       /// <summary>
       /// Field 18, the single character at offset 72.
       /// </summary>
       public string ConfinedYN
       {
         get
         {
            return this._confinedYN;
         }
         set // 1 max
         {
            if (value.Length > 1)
            {
               _confinedYN = value.Substring(0, 1);
            }
            else
            {
               _confinedYN = GetAutoTrimmedField(value, 1);
            }
         }
       }
       private string _materialType = "";
       /// <summary>
       /// Field 19, offsets 73 to 75.
       /// </summary>
       public string MaterialType
       {
         get
         {
            return this._materialType;
         }
         set // 3 max
         {
            if (value.Length > 3)
            {
               _materialType = value.Substring(0, 3);
            }
            else
            {
               _materialType = GetAutoTrimmedField(value, 3);
            }
         }
       }
       private string _cause = "";
       /// <summary>
       /// Field 20, offsets 76 to 77.
       /// </summary>
       public string Cause
       {
         get
         {
            return this._cause;
         }
         set // 2 max
         {
            if (value.Length > 2)
            {
               _cause = value.Substring(0, 2);
            }
            else
            {
               _cause = GetAutoTrimmedField(value, 2);
            }
         }
       }
       private string _ignition1 = "";
       /// <summary>
       /// Field 21, offsets 78 to 80.
       /// </summary>
       public string Ignition1
       {
         get
         {
            return this._ignition1;
         }
         set // 3 max
         {
            if (value.Length > 3)
            {
               _ignition1 = value.Substring(0, 3);
            }
            else
            {
               _ignition1 = GetAutoTrimmedField(value, 3);
            }
         }
       }
       private string _ignition2 = "";
       /// <summary>
       /// Field 22, offsets 81 to 83.
       /// </summary>
       public string Ignition2
       {
         get
         {
            return this._ignition2;
         }
         set // 3 max
         {
            if (value.Length > 3)
            {
               _ignition2 = value.Substring(0, 3);
            }
            else
            {
               _ignition2 = GetAutoTrimmedField(value, 3);
            }
         }
       }
       private string _age = "";
       /// <summary>
       /// Field 23, offsets 84 to 86; stored as text, so "7" becomes "7  " with auto-trim off.
       /// </summary>
       public string Age
       {
         get
         {
            return this._age;
         }
         set // 3 max
         {
            if (value.Length > 3)
            {
               _age = value.Substring(0, 3);
            }
            else
            {
               _age = GetAutoTrimmedField(value, 3);
            }
         }
       }
       private string _sex = "";
       /// <summary>
       /// Field 24, the single character at offset 87.
       /// </summary>
       public string Sex
       {
         get
         {
            return this._sex;
         }
         set // 1 max
         {
            if (value.Length > 1)
            {
               _sex = value.Substring(0, 1);
            }
            else
            {
               _sex = GetAutoTrimmedField(value, 1);
            }
         }
       }
       private string _equipment = "";
       /// <summary>
       /// Field 25, offsets 88 to 91.
       /// </summary>
       public string Equipment
       {
         get
         {
            return this._equipment;
         }
         set // 4 max
         {
            if (value.Length > 4)
            {
               _equipment = value.Substring(0, 4);
            }
            else
            {
               _equipment = GetAutoTrimmedField(value, 4);
            }
         }
       }
       private string _equipBrand = "";
       /// <summary>
       /// Field 26, offsets 92 to 116.
       /// </summary>
       public string EquipBrand
       {
         get
         {
            return this._equipBrand;
         }
         set // 25 max
         {
            if (value.Length > 25)
            {
               _equipBrand = value.Substring(0, 25);
            }
            else
            {
               _equipBrand = GetAutoTrimmedField(value, 25);
            }
         }
       }
       private string _equipModel = "";
       /// <summary>
       /// Field 27, offsets 117 to 141.
       /// </summary>
       public string EquipModel
       {
         get
         {
            return this._equipModel;
         }
         set // 25 max
         {
            if (value.Length > 25)
            {
               _equipModel = value.Substring(0, 25);
            }
            else
            {
               _equipModel = GetAutoTrimmedField(value, 25);
            }
         }
       }
       private string _equipSerial = "";
       /// <summary>
       /// Field 28, offsets 142 to 166.
       /// </summary>
       public string EquipSerial
       {
         get
         {
            return this._equipSerial;
         }
         set // 25 max
         {
            if (value.Length > 25)
            {
               _equipSerial = value.Substring(0, 25);
            }
            else
            {
               _equipSerial = GetAutoTrimmedField(value, 25);
            }
         }
       }
       private string _equipYear = "";
       /// <summary>
       /// Field 29, offsets 167 to 170.
       /// </summary>
       public string EquipYear
       {
         get
         {
            return this._equipYear;
         }
         set // 4 max
         {
            if (value.Length > 4)
            {
               _equipYear = value.Substring(0, 4);
            }
            else
            {
               _equipYear = GetAutoTrimmedField(value, 4);
            }
         }
       }
       private string _equipPower = "";
       /// <summary>
       /// Field 30, offsets 171 to 173.
       /// </summary>
       public string EquipPower
       {
         get
         {
            return this._equipPower;
         }
         set // 3 max
         {
            if (value.Length > 3)
            {
               _equipPower = value.Substring(0, 3);
            }
            else
            {
               _equipPower = GetAutoTrimmedField(value, 3);
            }
         }
       }
       private string _equipPort = "";
       /// <summary>
       /// Field 31, offsets 174 to 175.
       /// </summary>
       public string EquipPort
       {
         get
         {
            return this._equipPort;
         }
         set // 2 max
         {
            if (value.Length > 2)
            {
               _equipPort = value.Substring(0, 2);
            }
            else
            {
               _equipPort = GetAutoTrimmedField(value, 2);
            }
         }
       }
       private string _suppr1 = "";
       /// <summary>
       /// Field 32, offsets 176 to 179.
       /// </summary>
       public string Suppr1
       {
         get
         {
            return this._suppr1;
         }
         set // 4 max
         {
            if (value.Length > 4)
            {
               _suppr1 = value.Substring(0, 4);
            }
            else
            {
               _suppr1 = GetAutoTrimmedField(value, 4);
            }
         }
       }
       private string _suppr2 = "";
       /// <summary>
       /// Field 33, offsets 180 to 183.
       /// </summary>
       public string Suppr2
       {
         get
         {
            return this._suppr2;
         }
         set // 4 max
         {
            if (value.Length > 4)
            {
               _suppr2 = value.Substring(0, 4);
            }
            else
            {
               _suppr2 = GetAutoTrimmedField(value, 4);
            }
         }
       }
       private string _suppr3 = "";
       /// <summary>
       /// Field 34, offsets 184 to 187.
       /// </summary>
       public string Suppr3
       {
         get
         {
            return this._suppr3;
         }
         set // 4 max
         {
            if (value.Length > 4)
            {
               _suppr3 = value.Substring(0, 4);
            }
            else
            {
               _suppr3 = GetAutoTrimmedField(value, 4);
            }
         }
       }
       private string _mobileInv = "";
       /// <summary>
       /// Field 35, offsets 188 to 189.
       /// </summary>
       public string MobileInv
       {
         get
         {
            return this._mobileInv;
         }
         set // 2 max
         {
            if (value.Length > 2)
            {
               _mobileInv = value.Substring(0, 2);
            }
            else
            {
               _mobileInv = GetAutoTrimmedField(value, 2);
            }
         }
       }
       private string _mobileType = "";
       /// <summary>
       /// Field 36, offsets 190 to 192.
       /// </summary>
       public string MobileType
       {
         get
         {
            return this._mobileType;
         }
         set // 3 max
         {
            if (value.Length > 3)
            {
               _mobileType = value.Substring(0, 3);
            }
            else
            {
               _mobileType = GetAutoTrimmedField(value, 3);
            }
         }
       }
       private string _mobileMake = "";
       /// <summary>
       /// Field 37, offsets 193 to 195.
       /// </summary>
       public string MobileMake
       {
         get
         {
            return this._mobileMake;
         }
         set // 3 max
         {
            if (value.Length > 3)
            {
               _mobileMake = value.Substring(0, 3);
            }
            else
            {
               _mobileMake = GetAutoTrimmedField(value, 3);
            }
         }
       }
       private string _mobileModel = "";
       /// <summary>
       /// Field 38, offsets 196 to 220.
       /// </summary>
       public string MobileModel
       {
         get
         {
            return this._mobileModel;
         }
         set // 25 max
         {
            if (value.Length > 25)
            {
               _mobileModel = value.Substring(0, 25);
            }
            else
            {
               _mobileModel = GetAutoTrimmedField(value, 25);
            }
         }
       }
       private string _mobileYear = "";
       /// <summary>
       /// Field 39, offsets 221 to 224.
       /// </summary>
       public string MobileYear
       {
         get
         {
            return this._mobileYear;
         }
         set // 4 max
         {
            if (value.Length > 4)
            {
               _mobileYear = value.Substring(0, 4);
            }
            else
            {
               _mobileYear = GetAutoTrimmedField(value, 4);
            }
         }
       }
       private string _mobileLicNum = "";
       /// <summary>
       /// Field 40, offsets 225 to 234.
       /// </summary>
       public string MobileLicNum
       {
         get
         {
            return this._mobileLicNum;
         }
         set // 10 max
         {
            if (value.Length > 10)
            {
               _mobileLicNum = value.Substring(0, 10);
            }
            else
            {
               _mobileLicNum = GetAutoTrimmedField(value, 10);
            }
         }
       }
       private string _mobileLicState = "";
       /// <summary>
       /// Field 41, offsets 235 to 236.
       /// </summary>
       public string MobileLicState
       {
         get
         {
            return this._mobileLicState;
         }
         set // 2 max
         {
            if (value.Length > 2)
            {
               _mobileLicState = value.Substring(0, 2);
            }
            else
            {
               _mobileLicState = GetAutoTrimmedField(value, 2);
            }
         }
       }
       private string _mobileVIN = "";
       /// <summary>
       /// Field 42, offsets 237 to 253.
       /// </summary>
       public string MobileVIN
       {
         get
         {
            return this._mobileVIN;
         }
         set // 17 max
         {
            if (value.Length > 17)
            {
               _mobileVIN = value.Substring(0, 17);
            }
            else
            {
               _mobileVIN = GetAutoTrimmedField(value, 17);
            }
         }
       }
       private string _preFirePlanYN = "";
       /// <summary>
       /// Field 43, the single character at offset 254.
       /// </summary>
       public string PreFirePlanYN
       {
         get
         {
            return this._preFirePlanYN;
         }
         set // 1 max
         {
            if (value.Length > 1)
            {
               _preFirePlanYN = value.Substring(0, 1);
            }
            else
            {
               _preFirePlanYN = GetAutoTrimmedField(value, 1);
            }
         }
       }
       private string _createdDate = "";
       /// <summary>
       /// Field 44, offsets 255 to 262; the text is stored as given, with no date parsing.
       /// </summary>
       public string CreatedDate
       {
         get
         {
            return this._createdDate;
         }
         set // 8 max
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
       private string _createdTime = "";
       /// <summary>
       /// Field 45, offsets 263 to 266.
       /// </summary>
       public string CreatedTime
       {
         get
         {
            return this._createdTime;
         }
         set // 4 max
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
       private string _createdID = "";
       /// <summary>
       /// Field 46, offsets 267 to 273.
       /// </summary>
       public string CreatedID
       {
         get
         {
            return this._createdID;
         }
         set // 7 max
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
       private string _modifiedDate = "";
       /// <summary>
       /// Field 47, offsets 274 to 281.
       /// </summary>
       public string ModifiedDate
       {
         get
         {
            return this._modifiedDate;
         }
         set // 8 max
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
       private string _modifiedTime = "";
       /// <summary>
       /// Field 48, offsets 282 to 285.
       /// </summary>
       public string ModifiedTime
       {
         get
         {
            return this._modifiedTime;
         }
         set // 4 max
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
       private string _modifiedID = "";
       /// <summary>
       /// Field 49, offsets 286 to 292.
       /// </summary>
       public string ModifiedID
       {
         get
         {
            return this._modifiedID;
         }
         set // 7 max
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
       private string _noMaterialsYN = "";
       /// <summary>
       /// Field 50, the single character at offset 293.
       /// </summary>
       public string NoMaterialsYN
       {
         get
         {
            return this._noMaterialsYN;
         }
         set // 1 max
         {
            if (value.Length > 1)
            {
               _noMaterialsYN = value.Substring(0, 1);
            }
            else
            {
               _noMaterialsYN = GetAutoTrimmedField(value, 1);
            }
         }
       }
       private string _filler = "";
       /// <summary>
       /// Field 51, offsets 294 to 454, the last fixed field; its end fixes the 455-character
       /// length.
       /// </summary>
       public string Filler
       {
         get
         {
            return this._filler;
         }
         set // 161 max
         {
            if (value.Length > 161)
            {
               _filler = value.Substring(0, 161);
            }
            else
            {
               _filler = GetAutoTrimmedField(value, 161);
            }
         }
       }
       private string _varPortion = "";
       /// <summary>
       /// Field 52, everything from offset 455 on. Its setter neither cuts nor pads nor trims, and
       /// the 15929 noted here and in tFieldLength is not checked, so the text is kept exactly as
       /// given, including a null.
       /// </summary>
       public string VarPortion
       {
         get
         {
            return this._varPortion;
         }
         set // 15929 max
         {
               _varPortion = value;
         }
       }
      /// <summary>
      /// Fields start as unpadded empty strings; they reach full width only when assigned through a
      /// setter or when the buffer is built.
      /// </summary>
      public N5_2()
      {
      }

      #region IDisposable implementation

      /// <summary>
      /// Runs the private overload, then suppresses finalization; the instance holds only strings
      /// and counters, so there is nothing else to release.
      /// </summary>
      public void Dispose()
      {
         Dispose(true);

         // Use SupressFinalize in case a subclass of this type implements a finalizer.
         System.GC.SuppressFinalize(this);
      }

      /// <summary>
      /// Only flips _disposed on the first call; later calls find it set and return.
      /// </summary>
      private void Dispose(bool disposing)
      {
         // If you need thread safety, use a lock around these  
         // operations, as well as in your methods that use the resource. 
         if (!_disposed)
         {
            // Indicate that the instance has been disposed.
            _disposed = true;
         }
      }

      #endregion
      /// <summary>
      /// Maps an index 0 to 52 to its property name; any other index gives an empty string. The
      /// tRecBuffer loops compare this name with "VarPortion" to pick the open-ended slice, so
      /// renaming that entry would make the last field be handled as a fixed 15929-character one.
      /// </summary>
      public string tFieldName(short fieldNumber) 
      {
         switch(fieldNumber) 
         {
             case 0: { return "DeptState"; }
             case 1: { return "DeptFDID"; }
             case 2: { return "IncidentNum"; }
             case 3: { return "Exposure"; }
             case 4: { return "ResUnits"; }
             case 5: { return "ResidentialYN"; }
             case 6: { return "Buildings"; }
             case 7: { return "AcresBurned"; }
             case 8: { return "AcresLessThanOne"; }
             case 9: { return "OnSiteMat1"; }
             case 10: { return "OnSiteMat2"; }
             case 11: { return "OnSiteMat3"; }
             case 12: { return "MatStorage1"; }
             case 13: { return "MatStorage2"; }
             case 14: { return "MatStorage3"; }
             case 15: { return "AreaOfOrigin"; }
             case 16: { return "HeatSource"; }
             case 17: { return "ItemIgnited"; }
             case 18: { return "ConfinedYN"; }
             case 19: { return "MaterialType"; }
             case 20: { return "Cause"; }
             case 21: { return "Ignition1"; }
             case 22: { return "Ignition2"; }
             case 23: { return "Age"; }
             case 24: { return "Sex"; }
             case 25: { return "Equipment"; }
             case 26: { return "EquipBrand"; }
             case 27: { return "EquipModel"; }
             case 28: { return "EquipSerial"; }
             case 29: { return "EquipYear"; }
             case 30: { return "EquipPower"; }
             case 31: { return "EquipPort"; }
             case 32: { return "Suppr1"; }
             case 33: { return "Suppr2"; }
             case 34: { return "Suppr3"; }
             case 35: { return "MobileInv"; }
             case 36: { return "MobileType"; }
             case 37: { return "MobileMake"; }
             case 38: { return "MobileModel"; }
             case 39: { return "MobileYear"; }
             case 40: { return "MobileLicNum"; }
             case 41: { return "MobileLicState"; }
             case 42: { return "MobileVIN"; }
             case 43: { return "PreFirePlanYN"; }
             case 44: { return "CreatedDate"; }
             case 45: { return "CreatedTime"; }
             case 46: { return "CreatedID"; }
             case 47: { return "ModifiedDate"; }
             case 48: { return "ModifiedTime"; }
             case 49: { return "ModifiedID"; }
             case 50: { return "NoMaterialsYN"; }
             case 51: { return "Filler"; }
             case 52: { return "VarPortion"; }
         }
         return "";
      }
      /// <summary>
      /// Reverse of tFieldName, e.g. "Cause" gives 20; matching is exact and case-sensitive, so a
      /// different case, an unknown name or null gives -1.
      /// </summary>
      public short tFieldByName(string fieldName)
      {
         switch(fieldName)
         {
             case "DeptState": { return 0; }
             case "DeptFDID": { return 1; }
             case "IncidentNum": { return 2; }
             case "Exposure": { return 3; }
             case "ResUnits": { return 4; }
             case "ResidentialYN": { return 5; }
             case "Buildings": { return 6; }
             case "AcresBurned": { return 7; }
             case "AcresLessThanOne": { return 8; }
             case "OnSiteMat1": { return 9; }
             case "OnSiteMat2": { return 10; }
             case "OnSiteMat3": { return 11; }
             case "MatStorage1": { return 12; }
             case "MatStorage2": { return 13; }
             case "MatStorage3": { return 14; }
             case "AreaOfOrigin": { return 15; }
             case "HeatSource": { return 16; }
             case "ItemIgnited": { return 17; }
             case "ConfinedYN": { return 18; }
             case "MaterialType": { return 19; }
             case "Cause": { return 20; }
             case "Ignition1": { return 21; }
             case "Ignition2": { return 22; }
             case "Age": { return 23; }
             case "Sex": { return 24; }
             case "Equipment": { return 25; }
             case "EquipBrand": { return 26; }
             case "EquipModel": { return 27; }
             case "EquipSerial": { return 28; }
             case "EquipYear": { return 29; }
             case "EquipPower": { return 30; }
             case "EquipPort": { return 31; }
             case "Suppr1": { return 32; }
             case "Suppr2": { return 33; }
             case "Suppr3": { return 34; }
             case "MobileInv": { return 35; }
             case "MobileType": { return 36; }
             case "MobileMake": { return 37; }
             case "MobileModel": { return 38; }
             case "MobileYear": { return 39; }
             case "MobileLicNum": { return 40; }
             case "MobileLicState": { return 41; }
             case "MobileVIN": { return 42; }
             case "PreFirePlanYN": { return 43; }
             case "CreatedDate": { return 44; }
             case "CreatedTime": { return 45; }
             case "CreatedID": { return 46; }
             case "ModifiedDate": { return 47; }
             case "ModifiedTime": { return 48; }
             case "ModifiedID": { return 49; }
             case "NoMaterialsYN": { return 50; }
             case "Filler": { return 51; }
             case "VarPortion": { return 52; }
         }
         return -1;
      }
      /// <summary>
      /// Zero-based offset of each field, each the previous start plus the previous width:
      /// IncidentNum starts at 7 because DeptState (2) and DeptFDID (5) come first. The buffer code
      /// counts widths itself and never reads these, so they must be kept in step with tFieldLength
      /// by hand.
      /// </summary>
      public short tFieldStartPosition(short fieldNumber) 
      {
         switch(fieldNumber) 
         {
             case 0: { return 0; }
             case 1: { return 2; }
             case 2: { return 7; }
             case 3: { return 27; }
             case 4: { return 30; }
             case 5: { return 34; }
             case 6: { return 35; }
             case 7: { return 38; }
             case 8: { return 44; }
             case 9: { return 45; }
             case 10: { return 49; }
             case 11: { return 53; }
             case 12: { return 57; }
             case 13: { return 59; }
             case 14: { return 61; }
             case 15: { return 63; }
             case 16: { return 66; }
             case 17: { return 69; }
             case 18: { return 72; }
             case 19: { return 73; }
             case 20: { return 76; }
             case 21: { return 78; }
             case 22: { return 81; }
             case 23: { return 84; }
             case 24: { return 87; }
             case 25: { return 88; }
             case 26: { return 92; }
             case 27: { return 117; }
             case 28: { return 142; }
             case 29: { return 167; }
             case 30: { return 171; }
             case 31: { return 174; }
             case 32: { return 176; }
             case 33: { return 180; }
             case 34: { return 184; }
             case 35: { return 188; }
             case 36: { return 190; }
             case 37: { return 193; }
             case 38: { return 196; }
             case 39: { return 221; }
             case 40: { return 225; }
             case 41: { return 235; }
             case 42: { return 237; }
             case 43: { return 254; }
             case 44: { return 255; }
             case 45: { return 263; }
             case 46: { return 267; }
             case 47: { return 274; }
             case 48: { return 282; }
             case 49: { return 286; }
             case 50: { return 293; }
             case 51: { return 294; }
             // VarPortion starts right after the 455 fixed characters.
             case 52: { return 455; }
         }
         // Unknown index gives 0, the same answer as field 0.
         return 0;
      }
      /// <summary>
      /// Width of each field in characters: the same widths the setters cut to and the buffer
      /// getter pads to. Unknown indexes give 0.
      /// </summary>
      public short tFieldLength(short fieldNumber) 
      {
         switch(fieldNumber) 
         {
             case 0: { return 2; }
             case 1: { return 5; }
             case 2: { return 20; }
             case 3: { return 3; }
             case 4: { return 4; }
             case 5: { return 1; }
             case 6: { return 3; }
             case 7: { return 6; }
             case 8: { return 1; }
             case 9: { return 4; }
             case 10: { return 4; }
             case 11: { return 4; }
             case 12: { return 2; }
             case 13: { return 2; }
             case 14: { return 2; }
             case 15: { return 3; }
             case 16: { return 3; }
             case 17: { return 3; }
             case 18: { return 1; }
             case 19: { return 3; }
             case 20: { return 2; }
             case 21: { return 3; }
             case 22: { return 3; }
             case 23: { return 3; }
             case 24: { return 1; }
             case 25: { return 4; }
             case 26: { return 25; }
             case 27: { return 25; }
             case 28: { return 25; }
             case 29: { return 4; }
             case 30: { return 3; }
             case 31: { return 2; }
             case 32: { return 4; }
             case 33: { return 4; }
             case 34: { return 4; }
             case 35: { return 2; }
             case 36: { return 3; }
             case 37: { return 3; }
             case 38: { return 25; }
             case 39: { return 4; }
             case 40: { return 10; }
             case 41: { return 2; }
             case 42: { return 17; }
             case 43: { return 1; }
             case 44: { return 8; }
             case 45: { return 4; }
             case 46: { return 7; }
             case 47: { return 8; }
             case 48: { return 4; }
             case 49: { return 7; }
             case 50: { return 1; }
             case 51: { return 161; }
             // Nominal size of VarPortion; tRecBuffer never pads or slices with it, because that
             // field is handled by name.
             case 52: { return 15929; }
         }
         return 0;
      }
      /// <summary>
      /// Reads a property by index, returning the text as its setter stored it, padded or trimmed;
      /// unknown indexes give an empty string.
      /// </summary>
      public string tGetFieldValue(short fieldNumber)
      {
         switch(fieldNumber)
         {
             case 0: { return this.DeptState; }
             case 1: { return this.DeptFDID; }
             case 2: { return this.IncidentNum; }
             case 3: { return this.Exposure; }
             case 4: { return this.ResUnits; }
             case 5: { return this.ResidentialYN; }
             case 6: { return this.Buildings; }
             case 7: { return this.AcresBurned; }
             case 8: { return this.AcresLessThanOne; }
             case 9: { return this.OnSiteMat1; }
             case 10: { return this.OnSiteMat2; }
             case 11: { return this.OnSiteMat3; }
             case 12: { return this.MatStorage1; }
             case 13: { return this.MatStorage2; }
             case 14: { return this.MatStorage3; }
             case 15: { return this.AreaOfOrigin; }
             case 16: { return this.HeatSource; }
             case 17: { return this.ItemIgnited; }
             case 18: { return this.ConfinedYN; }
             case 19: { return this.MaterialType; }
             case 20: { return this.Cause; }
             case 21: { return this.Ignition1; }
             case 22: { return this.Ignition2; }
             case 23: { return this.Age; }
             case 24: { return this.Sex; }
             case 25: { return this.Equipment; }
             case 26: { return this.EquipBrand; }
             case 27: { return this.EquipModel; }
             case 28: { return this.EquipSerial; }
             case 29: { return this.EquipYear; }
             case 30: { return this.EquipPower; }
             case 31: { return this.EquipPort; }
             case 32: { return this.Suppr1; }
             case 33: { return this.Suppr2; }
             case 34: { return this.Suppr3; }
             case 35: { return this.MobileInv; }
             case 36: { return this.MobileType; }
             case 37: { return this.MobileMake; }
             case 38: { return this.MobileModel; }
             case 39: { return this.MobileYear; }
             case 40: { return this.MobileLicNum; }
             case 41: { return this.MobileLicState; }
             case 42: { return this.MobileVIN; }
             case 43: { return this.PreFirePlanYN; }
             case 44: { return this.CreatedDate; }
             case 45: { return this.CreatedTime; }
             case 46: { return this.CreatedID; }
             case 47: { return this.ModifiedDate; }
             case 48: { return this.ModifiedTime; }
             case 49: { return this.ModifiedID; }
             case 50: { return this.NoMaterialsYN; }
             case 51: { return this.Filler; }
             case 52: { return this.VarPortion; }
         }
         return string.Empty;
      } // GetFieldValue
      /// <summary>
      /// Writes a property by index through its setter, so the value is cut and padded or trimmed
      /// just as a direct assignment would be; an unknown index changes nothing.
      /// </summary>
      public void tSetFieldValue(short fieldNumber, string fieldValue)
      {
         switch(fieldNumber)
         {
             case 0: { this.DeptState = fieldValue; return; }
             case 1: { this.DeptFDID = fieldValue; return; }
             case 2: { this.IncidentNum = fieldValue; return; }
             case 3: { this.Exposure = fieldValue; return; }
             case 4: { this.ResUnits = fieldValue; return; }
             case 5: { this.ResidentialYN = fieldValue; return; }
             case 6: { this.Buildings = fieldValue; return; }
             case 7: { this.AcresBurned = fieldValue; return; }
             case 8: { this.AcresLessThanOne = fieldValue; return; }
             case 9: { this.OnSiteMat1 = fieldValue; return; }
             case 10: { this.OnSiteMat2 = fieldValue; return; }
             case 11: { this.OnSiteMat3 = fieldValue; return; }
             case 12: { this.MatStorage1 = fieldValue; return; }
             case 13: { this.MatStorage2 = fieldValue; return; }
             case 14: { this.MatStorage3 = fieldValue; return; }
             case 15: { this.AreaOfOrigin = fieldValue; return; }
             case 16: { this.HeatSource = fieldValue; return; }
             case 17: { this.ItemIgnited = fieldValue; return; }
             case 18: { this.ConfinedYN = fieldValue; return; }
             case 19: { this.MaterialType = fieldValue; return; }
             case 20: { this.Cause = fieldValue; return; }
             case 21: { this.Ignition1 = fieldValue; return; }
             case 22: { this.Ignition2 = fieldValue; return; }
             case 23: { this.Age = fieldValue; return; }
             case 24: { this.Sex = fieldValue; return; }
             case 25: { this.Equipment = fieldValue; return; }
             case 26: { this.EquipBrand = fieldValue; return; }
             case 27: { this.EquipModel = fieldValue; return; }
             case 28: { this.EquipSerial = fieldValue; return; }
             case 29: { this.EquipYear = fieldValue; return; }
             case 30: { this.EquipPower = fieldValue; return; }
             case 31: { this.EquipPort = fieldValue; return; }
             case 32: { this.Suppr1 = fieldValue; return; }
             case 33: { this.Suppr2 = fieldValue; return; }
             case 34: { this.Suppr3 = fieldValue; return; }
             case 35: { this.MobileInv = fieldValue; return; }
             case 36: { this.MobileType = fieldValue; return; }
             case 37: { this.MobileMake = fieldValue; return; }
             case 38: { this.MobileModel = fieldValue; return; }
             case 39: { this.MobileYear = fieldValue; return; }
             case 40: { this.MobileLicNum = fieldValue; return; }
             case 41: { this.MobileLicState = fieldValue; return; }
             case 42: { this.MobileVIN = fieldValue; return; }
             case 43: { this.PreFirePlanYN = fieldValue; return; }
             case 44: { this.CreatedDate = fieldValue; return; }
             case 45: { this.CreatedTime = fieldValue; return; }
             case 46: { this.CreatedID = fieldValue; return; }
             case 47: { this.ModifiedDate = fieldValue; return; }
             case 48: { this.ModifiedTime = fieldValue; return; }
             case 49: { this.ModifiedID = fieldValue; return; }
             case 50: { this.NoMaterialsYN = fieldValue; return; }
             case 51: { this.Filler = fieldValue; return; }
             case 52: { this.VarPortion = fieldValue; return; }
         }
      }
      /// <summary>
      /// Sets each field to empty through its setter: fixed fields become spaces of their full
      /// width, or empty strings with auto-trim on, and VarPortion becomes empty.
      /// </summary>
      public void tClearRec() 
      {
         for(short x = 0; x <= this.tFieldCount; x++)
         {
            this.tSetFieldValue(x, string.Empty);
         }
      }
      /// <summary>
      /// Copies another record by moving its whole record text. The source's tRecBuffer is parsed
      /// into this instance, so this instance's own AutoTrimFields decides how the copied fields
      /// are stored.
      /// </summary>
      public void tClone(object sourceRecObj)
      {
         try
         {
            if (sourceRecObj != null)
            {
               // Compares the simple type name only, not the namespace.
               if (sourceRecObj.GetType().Name == this.GetType().Name)
               {
                  // The reflected property comes from this instance's type; if the source is
                  // another type with the same simple name, GetValue throws and the catch below
                  // clears the record.
                  this.tRecBuffer = (string)this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);

               }
               else
               {
                  // An empty buffer makes every slice fail, so each field ends up empty; this is
                  // how a null or mismatched source clears the record.
                  this.tRecBuffer = "";
               }
            }
            else
            {
               this.tRecBuffer = "";
            }
         }
         catch
         {
            // Any exception from the type check or the reflected read clears this record the same
            // way.
            this.tRecBuffer = "";
         }
      }
      /// <summary>
      /// Applied only to values that already fit their width. Trim strips leading and trailing
      /// white space, so with auto-trim on " 7" becomes "7" and the built record then writes "7 "
      /// into that slot. With auto-trim off the value is padded on the right to fieldLength.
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
      /// Text being parsed by a tRecBuffer write.
      /// </summary>
      private string _recordToSplit = "";
      /// <summary>
      /// 1-based cursor into _recordToSplit; -1 once the text is spent or a slice has failed.
      /// </summary>
      private short _nextStartField = 1;
      /// <summary>
      /// Record text built up during a tRecBuffer read.
      /// </summary>
      private string _recordToBuild = "";
      private void PrepAddToRecord()
      {
         _recordToBuild = "";
      }
      /// <summary>
      /// Pads only when fieldLength is positive; tRecBuffer passes -1 and pads fixed fields itself,
      /// so here text is appended as given.
      /// </summary>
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
      /// <summary>
      /// Must run before the first GetField of a parse, since it replaces the text and rewinds the
      /// cursor.
      /// </summary>
      private void PrepGetField(string entireRecord)
      {
         _recordToSplit = entireRecord;
         _nextStartField = 1;
      }
      /// <summary>
      /// Returns the next slice and moves the cursor past it. A positive length takes exactly that
      /// many characters: with the cursor at 8, a length of 20 takes offsets 7 to 26 and moves the
      /// cursor to 28. A length of zero or less takes the rest. Once the cursor is -1, every call
      /// returns an empty string.
      /// </summary>
      private string GetField(short fieldLength)
      {
         string tempStr = "";

         try
         {
            if (_nextStartField > 0)
            {
               if (fieldLength > 0)
               {
                  // Substring throws if fewer than fieldLength characters remain; the catch then
                  // returns an empty string and stops the cursor, so a short field is dropped
                  // entirely.
                  tempStr = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
                  _nextStartField += fieldLength;
                  // Passing the end stops the cursor: a 455-character text leaves it at 456,
                  // beyond the length, so VarPortion then reads nothing.
                  if (_nextStartField > _recordToSplit.Length)
                  {
                     _nextStartField = -1;
                  }
               }
               else
               {
                  // Rest of the text, the VarPortion case.
                  tempStr = _recordToSplit.Substring(_nextStartField - 1);
                  _nextStartField = -1;
               }
            }
            return tempStr;
         }
         catch
         {
            // Also reached when the text is null, since Substring is then called on null.
            _nextStartField = -1;
            return "";
         }
      }
      /// <summary>
      /// Pads the built text with spaces up to smallestLength when it is shorter; a text already at
      /// or above that length, or a non-positive smallestLength, comes back unchanged.
      /// </summary>
      private string GetRecord(short smallestLength)
      {
         string tempStr = "";

         if (_recordToBuild.Length < smallestLength)
         {
            if (smallestLength > 0)
            {
               // After PadRight the text is exactly smallestLength long, so the Substring keeps
               // all of it.
               tempStr = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
            }
            else
            {
               tempStr = _recordToBuild;
            }
         }
         else
         {
            tempStr = _recordToBuild;
         }

         return tempStr;
      }
    }
}
