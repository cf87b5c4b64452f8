/*
 * Holds one 217-character fixed-width text record as 38 string properties, and converts between
 * that record and the properties through tRecBuffer. Each property setter cuts its value to the
 * field width. Otherwise it either pads the value to that width or trims it, depending on
 * AutoTrimFields. Reading tRecBuffer walks field numbers 0 to 37 in order, pads each value and
 * joins them; assigning it reads the same widths back from the left with a moving cursor and
 * stores each slice through tSetFieldValue, so the setter rules apply again. The tField* methods
 * are lookup tables keyed by that same field number, and tClearRec and tClone work by assigning
 * field values or a whole buffer.
 */
using System;
using System.Runtime.InteropServices;
using QuaveVik.Zalvero.Common.Enumerations;

namespace QuaveVik.Zalvero.Common.Objects
{
	/// <summary>
	/// Contains information regarding Accidents. 
	/// </summary>
	[Serializable]
	public class AcOKCtl2 : IDisposable, IZalveroCommonObject
	{
      /// <summary>
      /// Sum of the 38 widths in tFieldLength: the last field, Filler, starts at offset 117 with
      /// width 100, and 117 + 100 = 217. GetRecord uses it as the minimum length of a built record.
      /// </summary>
      private const short _fixedRecordLength = 217;
      /// <summary>
      /// Number of cases in each field table; loops run fieldNum from 0 to 37, so adding a field
      /// means a case in every table and a higher count here.
      /// </summary>
      private const int _fieldCount = 38; 
      #region IDisposable Members
      /// <summary>
      /// Only marks the object as disposed through the private overload; no field is released or
      /// reset.
      /// </summary>
      public void Dispose()
      {
          Dispose(true);
          GC.SuppressFinalize(this);
      }

      /// <summary>
      /// Setting the flag is the whole effect, whatever disposing is; a second call finds it
      /// already set and does nothing.
      /// </summary>
      private void Dispose(bool disposing)
      {
          // Check to see if Dispose has already been called.
          if(!this._disposed)
          {
              _disposed = true;
          }
      }
      #endregion
      
		#region Constructor

		/// <summary>
		/// The default constructor used to construct an AcOKCtl2 class;
		/// accepts no arguments.
		/// </summary>
		public AcOKCtl2()
		{          
		}

		#endregion

      #region Serializable fields/properties

      /// <summary>
      /// When true, setters store values trimmed at both ends; when false, they pad values to the
      /// field width. Values longer than the width are cut in either mode, and the cut part is not
      /// trimmed.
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
              // The getter builds the record from the current values and the setter parses it back
              // through every property, so each stored value is stored again under the new mode.
              // Example: AccidentNum "AB" held as "AB" plus 18 spaces becomes "AB" when this is
              // set to true, and goes back to 20 characters when set to false.
              tRecBuffer = tRecBuffer;
          }
      }

      /// <summary>
      /// Returns the constant 38, which tRecBuffer and tClearRec use as their loop bound.
      /// </summary>
      public int tFieldCount
      {
          get 
          {
              return _fieldCount;
          }
      }
      /// <summary>
      /// Returns 217, which the tRecBuffer getter passes to GetRecord.
      /// </summary>
      public short tFixedRecLen
      {
          get
          {
              return _fixedRecordLength;
          }
      }
      /// <summary>
      /// Reading builds a fresh string each time; writing overwrites all 38 fields, with empty
      /// values for any field the input is too short to supply.
      /// </summary>
      public string tRecBuffer    // rw
      {
          get
          {
              string fieldValue = string.Empty;

              {
                  // Resets _recordToBuild, so each read starts from an empty string instead of
                  // appending to the previous record.
                  PrepAddToRecord();
                  // Fields are emitted in field-number order, which is the ascending order of
                  // tFieldStartPosition, so each value lands at its offset with no gaps.
                  for (short fieldNum = 0; fieldNum <= tFieldCount - 1; fieldNum++)
                  {
                      if (this.tFieldName(fieldNum) != "VarPortion")
                      {
                          // Padding here, with 0 passed as the length so AddToRecord appends as
                          // is, makes trimmed values fill their full width again. Example: with
                          // auto-trim on, CountyNumber "7" becomes "7 " and still covers offsets
                          // 22 to 23.
                          AddToRecord(this.tGetFieldValue(fieldNum).PadRight(this.tFieldLength(fieldNum)), 0);
                      }
                      else if (this.tFieldName(fieldNum) == "VarPortion")
                      {
                          AddToRecord(this.tGetFieldValue(fieldNum), -1);
                      }
                  }
                  // Each value is at most its width and is padded to it, so the joined string is
                  // 217 characters long and GetRecord returns it unchanged.
                  return GetRecord(this.tFixedRecLen);
              }
          }
          set
          {
              // Puts the cursor at position 1 of the new string; this must come before the
              // GetField calls below, which read from the left in order.
              PrepGetField(value);
              // Each GetField call consumes the next slice, so the loop order is what maps slices
              // to fields; the widths must stay in step with the record layout or every later
              // field shifts.
              for (short fieldNum = 0; fieldNum <= tFieldCount - 1; fieldNum++)
              {
                  if (tFieldName(fieldNum) != "VarPortion")
                  {
                      // Example: for a 25-character input, fields 0 to 2 read offsets 0-19, 20-21
                      // and 22-23. EastGrid then asks for 4 characters at offset 24, where only 1
                      // remains, so GetField returns empty and every later field is also set to
                      // empty. A null or empty input clears all fields the same way, and
                      // characters past 217 are ignored.
                      tSetFieldValue(fieldNum, GetField(this.tFieldLength(fieldNum)));
                  }
                  else if (this.tFieldName(fieldNum) == "VarPortion")
                  {
                      tSetFieldValue(fieldNum, GetField(-1));                   
                  }
              }
          }
      }

      /// <summary>
      /// Gets or sets Accident Number.
      /// </summary>
      public string AccidentNum
      {
          get
          {
              return this._accidentNum;
          }
          // A null value throws at the Length check. More than 20 characters keeps the first 20
          // untrimmed, even with auto-trim on; 20 or fewer goes to GetAutoTrimmedField, so "A1" is
          // stored as "A1" plus 18 spaces, or as "A1" when trimming.
          set
          {
              if (value.Length > 20)
              {
                  this._accidentNum = value.Substring(0, 20);
              }
              else
              {
                  this._accidentNum = GetAutoTrimmedField(value, 20);
              }
          }
      }   // 1-20
      /// <summary>
      /// Gets or sets Control Number.
      /// </summary>
      public string ControlNumber
      {
          get
          {
              return this._controlNumber;
          }
          // Field 1, width 2 at 0-based offset 20: "123" is stored as "12", and "5" as "5 " unless
          // auto-trim is on.
          set
          {
              if (value.Length > 2)
              {
                  this._controlNumber = value.Substring(0, 2);
              }
              else
              {
                  this._controlNumber = GetAutoTrimmedField(value, 2);
              }
          }
      }// 21-22
      /// <summary>
      /// Gets or sets County Number.
      /// </summary>
      public string CountyNumber
      {
          get
          {
              return this._countyNumber;
          }
          // Field 2, width 2 at offset 22; this is the field tRecBuffer reads third, right after
          // ControlNumber.
          set
          {
              if (value.Length > 2)
              {
                  this._countyNumber = value.Substring(0, 2);
              }
              else
              {
                  this._countyNumber = GetAutoTrimmedField(value, 2);
              }
          }
      }   // 23-24
      /// <summary>
      /// Gets or sets East Grid.
      /// </summary>
      public string EastGrid
      {
          get
          {
              return this._eastGrid;
          }
          // Field 3, width 4 at offset 24. A value of exactly 4 characters takes the else branch,
          // where padding adds nothing but auto-trim can still strip edge spaces, so " 12 "
          // becomes "12".
          set
          {
              if (value.Length > 4)
              {
                  this._eastGrid = value.Substring(0, 4);
              }
              else
              {
                  this._eastGrid = GetAutoTrimmedField(value, 4);
              }
          }
      }     // 25-28
      /// <summary>
      /// Gets or sets First Harmful Event.
      /// </summary>
      public string FirstHarmfulEvent
      {
          get
          {
              return this._firstHarmfulEvent;
          }
          // Field 4, width 2 at offset 28; tSetFieldValue(4, ...) and tRecBuffer parsing both land
          // in this setter.
          set
          {
              if (value.Length > 2)
              {
                  this._firstHarmfulEvent = value.Substring(0, 2);
              }
              else
              {
                  this._firstHarmfulEvent = GetAutoTrimmedField(value, 2);
              }
          }
      }// 29-30
      /// <summary>
      /// Gets or sets Incident Report.
      /// </summary>
      public string IncidentReport
      {
          get
          {
              return this._incidentReport;
          }
          // Field 5, width 1 at offset 30: a longer value keeps only its first character.
          set
          {
              if (value.Length > 1)
              {
                  this._incidentReport = value.Substring(0, 1);
              }
              else
              {
                  this._incidentReport = GetAutoTrimmedField(value, 1);
              }
          }
      }// 31
      /// <summary>
      /// Gets or sets Incident Type.
      /// </summary>
      public string IncidentType
      {
          get
          {
              return this._incidentType;
          }
          // Field 6, width 2 at offset 31, ending just before InNearestCity at 33.
          set
          {
              if (value.Length > 2)
              {
                  this._incidentType = value.Substring(0, 2);
              }
              else
              {
                  this._incidentType = GetAutoTrimmedField(value, 2);
              }
          }
      }// 32-33
      /// <summary>
      /// Gets or sets In Nearest City.
      /// </summary>
      public string InNearestCity
      {
          get
          {
              return this._inNearestCity;
          }
          // Field 7, width 1 at offset 33; an empty value becomes one space when auto-trim is off.
          set
          {
              if (value.Length > 1)
              {
                  this._inNearestCity = value.Substring(0, 1);
              }
              else
              {
                  this._inNearestCity = GetAutoTrimmedField(value, 1);
              }
          }
      }// 34
      /// <summary>
      /// Gets or sets Intersection Direction.
      /// </summary>
      public string IntersectionDirection
      {
          get
          {
              return this._intersectionDirection;
          }
          // Field 8, width 2 at offset 34; "N" is stored as "N " without auto-trim.
          set
          {
              if (value.Length > 2)
              {
                  this._intersectionDirection = value.Substring(0, 2);
              }
              else
              {
                  this._intersectionDirection = GetAutoTrimmedField(value, 2);
              }
          }
      }// 35-36
      /// <summary>
      /// Gets or sets Intersection ID.
      /// </summary>
      public string IntersectionID
      {
          get
          {
              return this._intersectionID;
          }
          // Field 9, width 2 at offset 36.
          set
          {
              if (value.Length > 2)
              {
                  this._intersectionID = value.Substring(0, 2);
              }
              else
              {
                  this._intersectionID = GetAutoTrimmedField(value, 2);
              }
          }
      }     // 37-38
      /// <summary>
      /// Gets or sets Investigation Completed.
      /// </summary>
      public string InvestigationCompleted
      {
          get
          {
              return this._investigationCompleted;
          }
          // Field 10, width 1 at offset 38; "YES" is stored as "Y".
          set
          {
              if (value.Length > 1)
              {
                  this._investigationCompleted = value.Substring(0, 1);
              }
              else
              {
                  this._investigationCompleted = GetAutoTrimmedField(value, 1);
              }
          }
      }// 39
      /// <summary>
      /// Gets or sets Investigation Made At Scene.
      /// </summary>
      public string InvestigationMadeAtScene
      {
          get
          {
              return this._investigationMadeAtScene;
          }
          // Field 11, width 1 at offset 39.
          set
          {
              if (value.Length > 1)
              {
                  this._investigationMadeAtScene = value.Substring(0, 1);
              }
              else
              {
                  this._investigationMadeAtScene = GetAutoTrimmedField(value, 1);
              }
          }
      }// 40
      /// <summary>
      /// Gets or sets Light Condition.
      /// </summary>
      public string LightCondition
      {
          get
          {
              return this._lightCondition;
          }
          // Field 12, width 1 at offset 40; a single space with auto-trim on is stored as an empty
          // string.
          set
          {
              if (value.Length > 1)
              {
                  this._lightCondition = value.Substring(0, 1);
              }
              else
              {
                  this._lightCondition = GetAutoTrimmedField(value, 1);
              }
          }
      }// 41
      /// <summary>
      /// Gets or sets Locality.
      /// </summary>
      public string Locality
      {
          get
          {
              return this._locality;
          }
          // Field 13, width 1 at offset 41.
          set
          {
              if (value.Length > 1)
              {
                  this._locality = value.Substring(0, 1);
              }
              else
              {
                  this._locality = GetAutoTrimmedField(value, 1);
              }
          }
      }// 42
      /// <summary>
      /// Gets or sets Location.
      /// </summary>
      public string Location
      {
          get
          {
              return this._location;
          }
          // Field 14, width 4 at offset 42: "ABCDE" is cut to "ABCD".
          set
          {
              if (value.Length > 4)
              {
                  this._location = value.Substring(0, 4);
              }
              else
              {
                  this._location = GetAutoTrimmedField(value, 4);
              }
          }
      }     // 43-46
      /// <summary>
      /// Gets or sets Location Of First Harmful Event.
      /// </summary>
      public string LocationOfFirstHarmfulEvent
      {
          get
          {
              return this._locationOfFirstHarmfulEvent;
          }
          // Field 15, width 2 at offset 46.
          set
          {
              if (value.Length > 2)
              {
                  this._locationOfFirstHarmfulEvent = value.Substring(0, 2);
              }
              else
              {
                  this._locationOfFirstHarmfulEvent = GetAutoTrimmedField(value, 2);
              }
          }
      }// 47-48
      /// <summary>
      /// Gets or sets Nearest City EW.
      /// </summary>
      public string NearestCityEW
      {
          get
          {
              return this._nearestCityEW;
          }
          // Field 16, width 1 at offset 48.
          set
          {
              if (value.Length > 1)
              {
                  this._nearestCityEW = value.Substring(0, 1);
              }
              else
              {
                  this._nearestCityEW = GetAutoTrimmedField(value, 1);
              }
          }
      }// 49
      /// <summary>
      /// Gets or sets Nearest City EW Distance.
      /// </summary>
      public string NearestCityEWDistance
      {
          get
          {
              return this._nearestCityEWDistance;
          }
          // Field 17, width 4 at offset 49; the value stays text, and "12" is stored as "12  "
          // rather than being right-aligned.
          set
          {
              if (value.Length > 4)
              {
                  this._nearestCityEWDistance = value.Substring(0, 4);
              }
              else
              {
                  this._nearestCityEWDistance = GetAutoTrimmedField(value, 4);
              }
          }
      }// 50-53
      /// <summary>
      /// Gets or sets Nearest City EW Measurement.
      /// </summary>
      public string NearestCityEWMeasurement
      {
          get
          {
              return this._nearestCityEWMeasurement;
          }
          // Field 18, width 1 at offset 53.
          set
          {
              if (value.Length > 1)
              {
                  this._nearestCityEWMeasurement = value.Substring(0, 1);
              }
              else
              {
                  this._nearestCityEWMeasurement = GetAutoTrimmedField(value, 1);
              }
          }
      }// 54
      /// <summary>
      /// Gets or sets Nearest City NS.
      /// </summary>
      public string NearestCityNS
      {
          get
          {
              return this._nearestCityNS;
          }
          // Field 19, width 1 at offset 54.
          set
          {
              if (value.Length > 1)
              {
                  this._nearestCityNS = value.Substring(0, 1);
              }
              else
              {
                  this._nearestCityNS = GetAutoTrimmedField(value, 1);
              }
          }
      }// 55
      /// <summary>
      /// Gets or sets Nearest City NS Distance.
      /// </summary>
      public string NearestCityNSDistance
      {
          get
          {
              return this._nearestCityNSDistance;
          }
          // Field 20, width 4 at offset 55; like field 17, short values are padded on the right.
          set
          {
              if (value.Length > 4)
              {
                  this._nearestCityNSDistance = value.Substring(0, 4);
              }
              else
              {
                  this._nearestCityNSDistance = GetAutoTrimmedField(value, 4);
              }
          }
      }// 56-59
      /// <summary>
      /// Gets or sets Nearest City NS Measurement.
      /// </summary>
      public string NearestCityNSMeasurement
      {
          get
          {
              return this._nearestCityNSMeasurement;
          }
          // Field 21, width 1 at offset 59.
          set
          {
              if (value.Length > 1)
              {
                  this._nearestCityNSMeasurement = value.Substring(0, 1);
              }
              else
              {
                  this._nearestCityNSMeasurement = GetAutoTrimmedField(value, 1);
              }
          }
      }// 60
      /// <summary>
      /// Gets or sets North Grid.
      /// </summary>
      public string NorthGrid
      {
          get
          {
              return this._northGrid;
          }
          // Field 22, width 4 at offset 60.
          set
          {
              if (value.Length > 4)
              {
                  this._northGrid = value.Substring(0, 4);
              }
              else
              {
                  this._northGrid = GetAutoTrimmedField(value, 4);
              }
          }
      }     // 61-64
      /// <summary>
      /// Gets or sets Revised.
      /// </summary>
      public string Revised
      {
          get
          {
              return this._revised;
          }
          // Field 23, width 1 at offset 64.
          set
          {
              if (value.Length > 1)
              {
                  this._revised = value.Substring(0, 1);
              }
              else
              {
                  this._revised = GetAutoTrimmedField(value, 1);
              }
          }
      }// 65
      /// <summary>
      /// Gets or sets RR Crossing Number.
      /// </summary>
      public string RRCrossingNumber
      {
          get
          {
              return this._rRCrossingNumber;
          }
          // Field 24, width 7 at offset 65: "12345678" is cut to "1234567".
          set
          {
              if (value.Length > 7)
              {
                  this._rRCrossingNumber = value.Substring(0, 7);
              }
              else
              {
                  this._rRCrossingNumber = GetAutoTrimmedField(value, 7);
              }
          }
      }// 66-72
      /// <summary>
      /// Gets or sets Type Of Intersection.
      /// </summary>
      public string TypeOfIntersection
      {
          get
          {
              return this._typeOfIntersection;
          }
          // Field 25, width 1 at offset 72.
          set
          {
              if (value.Length > 1)
              {
                  this._typeOfIntersection = value.Substring(0, 1);
              }
              else
              {
                  this._typeOfIntersection = GetAutoTrimmedField(value, 1);
              }
          }
      }// 73
      /// <summary>
      /// Gets or sets Weather Condition.
      /// </summary>
      public string WeatherCondition
      {
          get
          {
              return this._weatherCondition;
          }
          // Field 26, width 2 at offset 73.
          set
          {
              if (value.Length > 2)
              {
                  this._weatherCondition = value.Substring(0, 2);
              }
              else
              {
                  this._weatherCondition = GetAutoTrimmedField(value, 2);
              }
          }
      }// 74-75
      /// <summary>
      /// Gets or sets Workers Present.
      /// </summary>
      public string WorkersPresent
      {
          get
          {
              return this._workersPresent;
          }
          // Field 27, width 1 at offset 75.
          set
          {
              if (value.Length > 1)
              {
                  this._workersPresent = value.Substring(0, 1);
              }
              else
              {
                  this._workersPresent = GetAutoTrimmedField(value, 1);
              }
          }
      }// 76
      /// <summary>
      /// Gets or sets Work Zone.
      /// </summary>
      public string WorkZone
      {
          get
          {
              return this._workZone;
          }
          // Field 28, width 1 at offset 76.
          set
          {
              if (value.Length > 1)
              {
                  this._workZone = value.Substring(0, 1);
              }
              else
              {
                  this._workZone = GetAutoTrimmedField(value, 1);
              }
          }
      }// 77
      /// <summary>
      /// Gets or sets Work Zone Collision Location.
      /// </summary>
      public string WorkZoneCollisionLocation
      {
          get
          {
              return this._workZoneCollisionLocation;
          }
          // Field 29, width 1 at offset 77.
          set
          {
              if (value.Length > 1)
              {
                  this._workZoneCollisionLocation = value.Substring(0, 1);
              }
              else
              {
                  this._workZoneCollisionLocation = GetAutoTrimmedField(value, 1);
              }
          }
      }// 78
      /// <summary>
      /// Gets or sets Work Zone Type.
      /// </summary>
      public string WorkZoneType
      {
          get
          {
              return this._workZoneType;
          }
          // Field 30, width 1 at offset 78, the last one-character field before the 8-character
          // CreatedDate.
          set
          {
              if (value.Length > 1)
              {
                  this._workZoneType = value.Substring(0, 1);
              }
              else
              {
                  this._workZoneType = GetAutoTrimmedField(value, 1);
              }
          }
      }// 79
      /// <summary>
      /// Gets or sets Created Date.
      /// </summary>
      public string CreatedDate
      {
          get
          {
              return this._createdDate;
          }
          // Field 31, width 8 at offset 79; the value is kept as text with no date check, and a
          // longer value is cut to its first 8 characters.
          set
          {
              if (value.Length > 8)
              {
                  this._createdDate = value.Substring(0, 8);
              }
              else
              {
                  this._createdDate = GetAutoTrimmedField(value, 8);
              }
          }
      }     // 80-87
      /// <summary>
      /// Gets or sets Created Time.
      /// </summary>
      public string CreatedTime
      {
          get
          {
              return this._createdTime;
          }
          // Field 32, width 4 at offset 87; no time format is checked.
          set
          {
              if (value.Length > 4)
              {
                  this._createdTime = value.Substring(0, 4);
              }
              else
              {
                  this._createdTime = GetAutoTrimmedField(value, 4);
              }
          }
      }     // 88-91
      /// <summary>
      /// Gets or sets Created ID.
      /// </summary>
      public string CreatedID
      {
          get
          {
              return this._createdID;
          }
          // Field 33, width 7 at offset 91.
          set
          {
              if (value.Length > 7)
              {
                  this._createdID = value.Substring(0, 7);
              }
              else
              {
                  this._createdID = GetAutoTrimmedField(value, 7);
              }
          }
      }     // 92-98
      /// <summary>
      /// Gets or sets Modified Date.
      /// </summary>
      public string ModifiedDate
      {
          get
          {
              return this._modifiedDate;
          }
          // Field 34, width 8 at offset 98; same cut and pad rules as CreatedDate.
          set
          {
              if (value.Length > 8)
              {
                  this._modifiedDate = value.Substring(0, 8);
              }
              else
              {
                  this._modifiedDate = GetAutoTrimmedField(value, 8);
              }
          }
      }     // 99-106
      /// <summary>
      /// Gets or sets Modified Time.
      /// </summary>
      public string ModifiedTime
      {
          get
          {
              return this._modifiedTime;
          }
          // Field 35, width 4 at offset 106.
          set
          {
              if (value.Length > 4)
              {
                  this._modifiedTime = value.Substring(0, 4);
              }
              else
              {
                  this._modifiedTime = GetAutoTrimmedField(value, 4);
              }
          }
      }     // 107-110
      /// <summary>
      /// Gets or sets Modified ID.
      /// </summary>
      public string ModifiedID
      {
          get
          {
              return this._modifiedID;
          }
          // Field 36, width 7 at offset 110.
          set
          {
              if (value.Length > 7)
              {
                  this._modifiedID = value.Substring(0, 7);
              }
              else
              {
                  this._modifiedID = GetAutoTrimmedField(value, 7);
              }
          }
      }     // 111-117
      /// <summary>
      /// Gets or sets Filler.
      /// </summary>
      public string Filler
      {
          get
          {
              return this._filler;
          }
          // Field 37, width 100 at offset 117; its end at 117 + 100 = 217 is the full record
          // length.
          set
          {
              if (value.Length > 100)
              {
                  this._filler = value.Substring(0, 100);
              }
              else
              {
                  this._filler = GetAutoTrimmedField(value, 100);
              }
          }
      }     // 118-217
      #endregion
      #region Backing fields

      /// <summary>
      /// Each backing field starts empty rather than padded, so before any assignment
      /// tGetFieldValue returns empty strings, while the tRecBuffer getter still pads them to full
      /// width.
      /// </summary>
      private string _accidentNum = string.Empty;
      private string _controlNumber = string.Empty;
      private string _countyNumber = string.Empty;
      private string _eastGrid = string.Empty;
      private string _firstHarmfulEvent = string.Empty;
      private string _incidentReport = string.Empty;
      private string _incidentType = string.Empty;
      private string _inNearestCity = string.Empty;
      private string _intersectionDirection = string.Empty;
      private string _intersectionID = string.Empty;
      private string _investigationCompleted = string.Empty;
      private string _investigationMadeAtScene = string.Empty;
      private string _lightCondition = string.Empty;
      private string _locality = string.Empty;
      private string _location = string.Empty;
      private string _locationOfFirstHarmfulEvent = string.Empty;
      private string _nearestCityEW = string.Empty;
      private string _nearestCityEWDistance = string.Empty;
      private string _nearestCityEWMeasurement = string.Empty;
      private string _nearestCityNS = string.Empty;
      private string _nearestCityNSDistance = string.Empty;
      private string _nearestCityNSMeasurement = string.Empty;
      private string _northGrid = string.Empty;
      private string _revised = string.Empty;
      private string _rRCrossingNumber = string.Empty;
      private string _typeOfIntersection = string.Empty;
      private string _weatherCondition = string.Empty;
      private string _workersPresent = string.Empty;
      private string _workZone = string.Empty;
      private string _workZoneCollisionLocation = string.Empty;
      private string _workZoneType = string.Empty;
      private string _createdDate = string.Empty;
      private string _createdTime = string.Empty;
      private string _createdID = string.Empty;
      private string _modifiedDate = string.Empty;
      private string _modifiedTime = string.Empty;
      private string _modifiedID = string.Empty;
      private string _filler = string.Empty;
        #endregion
      #region Private helper methods/fields
      /// <summary>
      /// Set once by Dispose(bool).
      /// </summary>
      bool _disposed;
		/// <summary>
		/// False by default, so a new object pads values to the field width until AutoTrimFields is
		/// set.
		/// </summary>
		bool _autoTrimFields;

      /// <summary>
      /// The string GetField slices; PrepGetField sets it, and it stays in place after parsing
      /// ends.
      /// </summary>
      string _recordToSplit = null;
      /// <summary>
      /// 1-based read cursor into _recordToSplit. It is 1 after PrepGetField, moves forward by each
      /// fixed-width read, and becomes -1 once the end is passed or a read fails; any value of 0 or
      /// less makes GetField return empty.
      /// </summary>
      short _nextStartField = 0;
      /// <summary>
      /// Record being built by AddToRecord and read by GetRecord. It starts null, so GetRecord
      /// throws at its Length check unless PrepAddToRecord or AddToRecord has run first.
      /// </summary>
      string _recordToBuild = null;      
		#endregion
      #region TFrame Methods

      /// <summary>
      /// Maps field number 0-37 to the property name. This order must match tFieldByName,
      /// tFieldStartPosition, tFieldLength, tGetFieldValue and tSetFieldValue.
      /// </summary>
      public string tFieldName(short fieldNumber)
      {
          switch (fieldNumber)
          {
              case 0:
                  return "AccidentNum";
              case 1:
                  return "ControlNumber";
              case 2:
                  return "CountyNumber";
              case 3:
                  return "EastGrid";
              case 4:
                  return "FirstHarmfulEvent";
              case 5:
                  return "IncidentReport";
              case 6:
                  return "IncidentType";
              case 7:
                  return "InNearestCity";
              case 8:
                  return "IntersectionDirection";
              case 9:
                  return "IntersectionID";
              case 10:
                  return "InvestigationCompleted";
              case 11:
                  return "InvestigationMadeAtScene";
              case 12:
                  return "LightCondition";
              case 13:
                  return "Locality";
              case 14:
                  return "Location";
              case 15:
                  return "LocationOfFirstHarmfulEvent";
              case 16:
                  return "NearestCityEW";
              case 17:
                  return "NearestCityEWDistance";
              case 18:
                  return "NearestCityEWMeasurement";
              case 19:
                  return "NearestCityNS";
              case 20:
                  return "NearestCityNSDistance";
              case 21:
                  return "NearestCityNSMeasurement";
              case 22:
                  return "NorthGrid";
              case 23:
                  return "Revised";
              case 24:
                  return "RRCrossingNumber";
              case 25:
                  return "TypeOfIntersection";
              case 26:
                  return "WeatherCondition";
              case 27:
                  return "WorkersPresent";
              case 28:
                  return "WorkZone";
              case 29:
                  return "WorkZoneCollisionLocation";
              case 30:
                  return "WorkZoneType";
              case 31:
                  return "CreatedDate";
              case 32:
                  return "CreatedTime";
              case 33:
                  return "CreatedID";
              case 34:
                  return "ModifiedDate";
              case 35:
                  return "ModifiedTime";
              case 36:
                  return "ModifiedID";
              case 37:
                  return "Filler";
              // Any number outside 0-37, including a negative one, gives an empty name.
              default:
                  return string.Empty;
          }
      }     // ro
      /// <summary>
      /// Inverse of tFieldName. Matching is exact and case-sensitive, so "accidentnum" gives -1.
      /// </summary>
      public short tFieldByName(string fieldName)
      {
          switch (fieldName)
          {
              case "AccidentNum":
                  return 0;
              case "ControlNumber":
                  return 1;
              case "CountyNumber":
                  return 2;
              case "EastGrid":
                  return 3;
              case "FirstHarmfulEvent":
                  return 4;
              case "IncidentReport":
                  return 5;
              case "IncidentType":
                  return 6;
              case "InNearestCity":
                  return 7;
              case "IntersectionDirection":
                  return 8;
              case "IntersectionID":
                  return 9;
              case "InvestigationCompleted":
                  return 10;
              case "InvestigationMadeAtScene":
                  return 11;
              case "LightCondition":
                  return 12;
              case "Locality":
                  return 13;
              case "Location":
                  return 14;
              case "LocationOfFirstHarmfulEvent":
                  return 15;
              case "NearestCityEW":
                  return 16;
              case "NearestCityEWDistance":
                  return 17;
              case "NearestCityEWMeasurement":
                  return 18;
              case "NearestCityNS":
                  return 19;
              case "NearestCityNSDistance":
                  return 20;
              case "NearestCityNSMeasurement":
                  return 21;
              case "NorthGrid":
                  return 22;
              case "Revised":
                  return 23;
              case "RRCrossingNumber":
                  return 24;
              case "TypeOfIntersection":
                  return 25;
              case "WeatherCondition":
                  return 26;
              case "WorkersPresent":
                  return 27;
              case "WorkZone":
                  return 28;
              case "WorkZoneCollisionLocation":
                  return 29;
              case "WorkZoneType":
                  return 30;
              case "CreatedDate":
                  return 31;
              case "CreatedTime":
                  return 32;
              case "CreatedID":
                  return 33;
              case "ModifiedDate":
                  return 34;
              case "ModifiedTime":
                  return 35;
              case "ModifiedID":
                  return 36;
              case "Filler":
                  return 37;
              // -1 marks an unknown name; the other tables turn -1 into an empty string or 0
              // instead of failing, so callers must check for it.
              default:
                  return -1;
          }
      }// ro
      /// <summary>
      /// 0-based offset of each field in tRecBuffer; each value is the previous offset plus the
      /// previous width, for example CountyNumber 22 = ControlNumber 20 + 2. GetField's cursor is
      /// 1-based, so its positions are one higher than these.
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
                  return 22;
              case 3:
                  return 24;
              case 4:
                  return 28;
              case 5:
                  return 30;
              case 6:
                  return 31;
              case 7:
                  return 33;
              case 8:
                  return 34;
              case 9:
                  return 36;
              case 10:
                  return 38;
              case 11:
                  return 39;
              case 12:
                  return 40;
              case 13:
                  return 41;
              case 14:
                  return 42;
              case 15:
                  return 46;
              case 16:
                  return 48;
              case 17:
                  return 49;
              case 18:
                  return 53;
              case 19:
                  return 54;
              case 20:
                  return 55;
              case 21:
                  return 59;
              case 22:
                  return 60;
              case 23:
                  return 64;
              case 24:
                  return 65;
              case 25:
                  return 72;
              case 26:
                  return 73;
              case 27:
                  return 75;
              case 28:
                  return 76;
              case 29:
                  return 77;
              case 30:
                  return 78;
              case 31:
                  return 79;
              case 32:
                  return 87;
              case 33:
                  return 91;
              case 34:
                  return 98;
              case 35:
                  return 106;
              case 36:
                  return 110;
              case 37:
                  return 117;
              // Unknown numbers give 0, the same value as field 0's real offset, so this result
              // alone cannot tell them apart.
              default:
                  return 0;
          }
      }    // ro
      /// <summary>
      /// Width of each field, the same limit each property setter cuts to; tRecBuffer reads and
      /// writes exactly these widths.
      /// </summary>
      public short tFieldLength(short fieldNumber)
      {
          switch (fieldNumber)
          {
              case 0:
                  return 20;
              case 1:
                  return 2;
              case 2:
                  return 2;
              case 3:
                  return 4;
              case 4:
                  return 2;
              case 5:
                  return 1;
              case 6:
                  return 2;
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
                  return 1;
              case 14:
                  return 4;
              case 15:
                  return 2;
              case 16:
                  return 1;
              case 17:
                  return 4;
              case 18:
                  return 1;
              case 19:
                  return 1;
              case 20:
                  return 4;
              case 21:
                  return 1;
              case 22:
                  return 4;
              case 23:
                  return 1;
              case 24:
                  return 7;
              case 25:
                  return 1;
              case 26:
                  return 2;
              case 27:
                  return 1;
              case 28:
                  return 1;
              case 29:
                  return 1;
              case 30:
                  return 1;
              case 31:
                  return 8;
              case 32:
                  return 4;
              case 33:
                  return 7;
              case 34:
                  return 8;
              case 35:
                  return 4;
              case 36:
                  return 7;
              case 37:
                  return 100;
              // An unknown number gives width 0; passed to GetField, a width of 0 or less means
              // read the rest of the string.
              default:
                  return 0;
          }
      }     // ro
      /// <summary>
      /// Reads through the properties, so values come back as stored: padded to width, or trimmed
      /// if AutoTrimFields was on when they were set.
      /// </summary>
      public string tGetFieldValue(short fieldNumber)
      {
          switch (fieldNumber)
          {
              case 0:
                  return this.AccidentNum;
              case 1:
                  return this.ControlNumber;
              case 2:
                  return this.CountyNumber;
              case 3:
                  return this.EastGrid;
              case 4:
                  return this.FirstHarmfulEvent;
              case 5:
                  return this.IncidentReport;
              case 6:
                  return this.IncidentType;
              case 7:
                  return this.InNearestCity;
              case 8:
                  return this.IntersectionDirection;
              case 9:
                  return this.IntersectionID;
              case 10:
                  return this.InvestigationCompleted;
              case 11:
                  return this.InvestigationMadeAtScene;
              case 12:
                  return this.LightCondition;
              case 13:
                  return this.Locality;
              case 14:
                  return this.Location;
              case 15:
                  return this.LocationOfFirstHarmfulEvent;
              case 16:
                  return this.NearestCityEW;
              case 17:
                  return this.NearestCityEWDistance;
              case 18:
                  return this.NearestCityEWMeasurement;
              case 19:
                  return this.NearestCityNS;
              case 20:
                  return this.NearestCityNSDistance;
              case 21:
                  return this.NearestCityNSMeasurement;
              case 22:
                  return this.NorthGrid;
              case 23:
                  return this.Revised;
              case 24:
                  return this.RRCrossingNumber;
              case 25:
                  return this.TypeOfIntersection;
              case 26:
                  return this.WeatherCondition;
              case 27:
                  return this.WorkersPresent;
              case 28:
                  return this.WorkZone;
              case 29:
                  return this.WorkZoneCollisionLocation;
              case 30:
                  return this.WorkZoneType;
              case 31:
                  return this.CreatedDate;
              case 32:
                  return this.CreatedTime;
              case 33:
                  return this.CreatedID;
              case 34:
                  return this.ModifiedDate;
              case 35:
                  return this.ModifiedTime;
              case 36:
                  return this.ModifiedID;
              case 37:
                  return this.Filler;
              // Unknown numbers read as an empty string instead of throwing.
              default:
                  return string.Empty;
          }
      }  // ro
      /// <summary>
      /// Writes through the properties, so truncation and padding or trimming apply; the tRecBuffer
      /// setter and tClearRec depend on this. An unknown number changes nothing.
      /// </summary>
      public void tSetFieldValue(short fieldNumber, string fieldValue)
      {
          switch (fieldNumber)
          {
              case 0:
                  this.AccidentNum = fieldValue;
                  break;
              case 1:
                  this.ControlNumber = fieldValue;
                  break;
              case 2:
                  this.CountyNumber = fieldValue;
                  break;
              case 3:
                  this.EastGrid = fieldValue;
                  break;
              case 4:
                  this.FirstHarmfulEvent = fieldValue;
                  break;
              case 5:
                  this.IncidentReport = fieldValue;
                  break;
              case 6:
                  this.IncidentType = fieldValue;
                  break;
              case 7:
                  this.InNearestCity = fieldValue;
                  break;
              case 8:
                  this.IntersectionDirection = fieldValue;
                  break;
              case 9:
                  this.IntersectionID = fieldValue;
                  break;
              case 10:
                  this.InvestigationCompleted = fieldValue;
                  break;
              case 11:
                  this.InvestigationMadeAtScene = fieldValue;
                  break;
              case 12:
                  this.LightCondition = fieldValue;
                  break;
              case 13:
                  this.Locality = fieldValue;
                  break;
              case 14:
                  this.Location = fieldValue;
                  break;
              case 15:
                  this.LocationOfFirstHarmfulEvent = fieldValue;
                  break;
              case 16:
                  this.NearestCityEW = fieldValue;
                  break;
              case 17:
                  this.NearestCityEWDistance = fieldValue;
                  break;
              case 18:
                  this.NearestCityEWMeasurement = fieldValue;
                  break;
              case 19:
                  this.NearestCityNS = fieldValue;
                  break;
              case 20:
                  this.NearestCityNSDistance = fieldValue;
                  break;
              case 21:
                  this.NearestCityNSMeasurement = fieldValue;
                  break;
              case 22:
                  this.NorthGrid = fieldValue;
                  break;
              case 23:
                  this.Revised = fieldValue;
                  break;
              case 24:
                  this.RRCrossingNumber = fieldValue;
                  break;
              case 25:
                  this.TypeOfIntersection = fieldValue;
                  break;
              case 26:
                  this.WeatherCondition = fieldValue;
                  break;
              case 27:
                  this.WorkersPresent = fieldValue;
                  break;
              case 28:
                  this.WorkZone = fieldValue;
                  break;
              case 29:
                  this.WorkZoneCollisionLocation = fieldValue;
                  break;
              case 30:
                  this.WorkZoneType = fieldValue;
                  break;
              case 31:
                  this.CreatedDate = fieldValue;
                  break;
              case 32:
                  this.CreatedTime = fieldValue;
                  break;
              case 33:
                  this.CreatedID = fieldValue;
                  break;
              case 34:
                  this.ModifiedDate = fieldValue;
                  break;
              case 35:
                  this.ModifiedTime = fieldValue;
                  break;
              case 36:
                  this.ModifiedID = fieldValue;
                  break;
              case 37:
                  this.Filler = fieldValue;
                  break;
          }
      }
      /// <summary>
      /// Assigns empty to each field. With auto-trim off, each field ends up as spaces of its
      /// width, for example AccidentNum as 20 spaces; with auto-trim on, each ends up as an empty
      /// string.
      /// </summary>
      public void tClearRec()
      {
          for (short fieldNum = 0; fieldNum <= this.tFieldCount - 1; fieldNum++)
          {
              this.tSetFieldValue(fieldNum, string.Empty);
          }
      }
      /// <summary>
      /// Copies another object's record by reading its tRecBuffer and assigning it here. A null
      /// source, a type whose simple name differs, or any exception clears this record instead.
      /// </summary>
      public void tClone(object sourceRecObj)
      {
          try
          {
              if (sourceRecObj != null)
              {
                  // Compares only the simple type name, not the namespace or assembly.
                  if (sourceRecObj.GetType().Name == this.GetType().Name)
                  {
                      // Uses this type's PropertyInfo on the source; if the source is a different
                      // type that shares the name, GetValue throws and the catch below clears the
                      // record. The copy goes through text, so the source's AutoTrimFields setting
                      // is not carried over, and this object's own setting decides padding or
                      // trimming.
                      this.tRecBuffer = (string)this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
                  }
                  else
                  {
                      // An empty buffer makes GetField fail on the first read, so every field is
                      // set to empty.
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
              // Any failure during the copy ends with this record cleared through the same
              // empty-buffer path.
              this.tRecBuffer = string.Empty;
          }
      }

      #endregion
      #region Private methods

      /// <summary>
      /// Used by every setter for values no longer than fieldLength. Trim removes spaces at both
      /// ends, so " 7 " is stored as "7"; PadRight only adds trailing spaces, so "7" becomes "7 "
      /// for width 2.
      /// </summary>
      private string GetAutoTrimmedField(string fieldValue, short fieldLength)
      {
          if (this._autoTrimFields)
              return fieldValue.Trim();
          else
              return fieldValue.PadRight(fieldLength);
      }

      /// <summary>
      /// Must run before a sequence of AddToRecord calls, or new fields are appended after the
      /// previous record.
      /// </summary>
      private void PrepAddToRecord()
      {
          _recordToBuild = string.Empty;
      }
      
      /// <summary>
      /// A positive fieldLength pads the field before it is appended; 0 or less appends it
      /// unchanged, which the tRecBuffer getter uses for values it has already padded. PadRight
      /// never cuts, so a field longer than fieldLength is appended whole.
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
      // You must prepare this class before using GetField().

      private void PrepGetField(string entireRecord)
      {
          // Keeps the reference as given; no length check is made here, so a short or null record
          // only shows up as failed reads in GetField.
          _recordToSplit = entireRecord;
          // The cursor is 1-based: GetField subtracts 1 before each Substring.
          _nextStartField = 1;
      }

      // - This is class-level initialization to help with 
      // faster retrieval of fields.
      // - The fields are in order from left to right within
      // the string    
      private string GetField(short fieldLength)
      {
          string result;

          result = string.Empty;
          try
          {
              // After the end or a failure (-1), or before any PrepGetField (0), every call
              // returns empty without touching the record.
              if (_nextStartField > 0)
              {
                  // This will retrieve the next substring if fieldLength
                  // is known
                  if (fieldLength > 0)
                  {
                      // Substring throws if fewer than fieldLength characters remain or the record
                      // is null. The catch below turns that into an empty result and stops the
                      // cursor, so a partial tail is never returned.
                      result = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
                      // Example: cursor 21 with width 2 reads offsets 20-21 and moves the cursor
                      // to 23.
                      _nextStartField =(short)(_nextStartField + fieldLength);
                      // The cursor passes the length only when the read used the last character:
                      // for a 217-character record, Filler leaves the cursor at 218, which becomes
                      // -1.
                      if (_nextStartField > _recordToSplit.Length)
                      {
                          _nextStartField = -1;    // done, nothing left
                      }
                  }
                  else
                  {
                      // This will retrieve the remainder of the string
                      // if fieldLength is not known, because it
                      // is variable length
                      result = _recordToSplit.Substring(_nextStartField - 1);
                      // A width of 0 or less reads from the cursor to the end, so no field can
                      // follow it.
                      _nextStartField = -1; // read as much as you can
                  }
              }
          }
          catch
          {
              // something went wrong so don't
              // get any more fields
              _nextStartField = -1;
              return string.Empty;
          }
          return result;
      }

      /// <summary>
      /// Returns the built record padded with spaces up to smallestLength when it is shorter; a
      /// record that is at least that long is returned whole and never cut.
      /// </summary>
      private string GetRecord(short smallestLength)
      {

          string result;

          result = string.Empty;
          // The outer if has no braces, so the first else pairs with the inner smallestLength
          // check and the second else with this length check. Example: a 200-character build with
          // smallestLength 217 gets 17 trailing spaces.
          if (_recordToBuild.Length < smallestLength)
              if (smallestLength > 0)
              {
                  // After padding to exactly smallestLength, the Substring returns the same text.
                  result = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
              }
              else
              {
                  result = _recordToBuild;
              }
          else
          {
              // A build that already meets the minimum, such as the 217 characters from
              // tRecBuffer, passes through unchanged.
              result = _recordToBuild;
          }
          return result;
      }
      #endregion
	}
}
