/*
 * Holds one record of 24 named text fields, each capped at a fixed width, and converts it to and
 * from a single fixed-width line of 237 characters. Each field lives in its own property, whose
 * setter cuts over-long input and then either pads it to full width or trims it, depending on
 * AutoTrimFields. The index tables give each field number a name, start offset and width, and
 * tGetFieldValue and tSetFieldValue map that number to a property. With these tables, tRecBuffer
 * can walk the fields in order: its getter joins the padded values, and its setter cuts the
 * incoming line left to right with a shared cursor, sending each slice back through the setters.
 * tClearRec, tClone and the AutoTrimFields setter all reuse these same paths.
 */
using System;

namespace QuaveVik.Zalvero.Common.Objects
{
	[Serializable]
	public class AssignExportString : IDisposable, IZalveroCommonObject
	{
		private bool _disposed = false;
		/// <summary>
		/// When true, setters store trimmed values instead of right-padded ones; changing it
		/// through AutoTrimFields re-applies the new mode to every stored field.
		/// </summary>
		private bool _autoTrimFields = false;
		/// <summary>
		/// Working state reused on every tRecBuffer call: _recordToSplit is the line being cut,
		/// _nextStartField is the 1-based position of the next slice (or -1 once the line is used
		/// up or a cut failed), and _recordToBuild collects the output line; each build or parse
		/// resets them first.
		/// </summary>
		private String _recordToSplit;
		private Int16 _nextStartField;
		private String _recordToBuild;

		/// <summary>
		/// Equals the sum of the 24 field widths (the last field starts at 137 and is 100 wide), so
		/// a built line normally comes out exactly this long.
		/// </summary>
		private Int16 _fixedRecordLength = 237;
		/// <summary>
		/// Must match the number of cases in the field tables, because the loops visit indexes 0 to
		/// _fieldCount - 1.
		/// </summary>
		private Int32 _fieldCount = 24;

		public bool AutoTrimFields
		{
			get {return(_autoTrimFields);}
			// The flag is set first; then the getter rebuilds the line from the current values and
			// the setter re-parses it, so every field passes through its setter again under the
			// new mode. For example, Division "A " becomes "A" when trimming turns on, and goes
			// back to "A " when it turns off.
			set 
			{
				_autoTrimFields = value;
				//Set the record buffer back to itself to make sure all fields are correct
				this.tRecBuffer = this.tRecBuffer;
			}
		}

		public Int32 tFieldCount {get {return(this._fieldCount);}}
		public Int16 tFixedRecLen {get {return(this._fixedRecordLength);}}
		public String tRecBuffer
		{
			get
			{
				// Each value is padded to its table width and then appended with -1, so
				// AddToRecord adds it unchanged; setters already cap values at that width, so
				// padding keeps every field at its own offset even when a trimmed, shorter value
				// was stored.
				this.PrepAddToRecord();
				for (Int16 i = 0; i <= tFieldCount - 1; i++)
				{
					if (tFieldName(i) != "VarPortion")
					{
						this.AddToRecord(this.tGetFieldValue(i).PadRight(this.tFieldLength(i)),-1);
					}
					else if (tFieldName(i) == "VarPortion")
					{
						// A field with this name would be appended without padding, so its text
						// would run on to the end of the line.
						this.AddToRecord(this.tGetFieldValue(i),-1);
					}
				}
				// The 24 padded fields total 237 characters, so GetRecord returns the build as is;
				// only a shorter build would be filled out with spaces.
				return(this.GetRecord(tFixedRecLen));
			}
			set
			{
				// Parsing restarts at position 1, and each field takes the next tFieldLength
				// characters in index order: characters 0-9 go to AttendanceDate and 10-11 to
				// Division. When the line ends early, the field it breaks and all later fields
				// stay empty, and a null line leaves every field empty. Those empty values still
				// pass through the setters, so they become spaces unless trimming is on.
				this.PrepGetField(value);
				for (Int16 i = 0; i <= tFieldCount - 1; i++)
				{
					if (tFieldName(i) != "VarPortion")
					{
						this.tSetFieldValue(i,this.GetField(tFieldLength(i)));
					}
					else if (tFieldName(i) == "VarPortion")
					{
						this.tSetFieldValue(i,this.GetField(-1));
					}
				}
			}
		}

		// Properties
		private String _attendanceDate = String.Empty;
		public String AttendanceDate
		{
			get {return(this._attendanceDate);}
			set
			{
				// Input longer than 10 keeps its first 10 characters untrimmed, even with
				// AutoTrimFields on; shorter input is trimmed or padded to 10 by
				// GetAutoTrimmedField. A null value fails at value.Length. Every property below
				// follows this pattern with its own width, which must equal tFieldLength for its
				// index.
				if (value.Length > 10)
				{
					this._attendanceDate = value.Substring(0,10);
				}
				else
				{
					this._attendanceDate = GetAutoTrimmedField(value,10);
				}
			}
		}

		private String _division = String.Empty;
		public String Division
		{
			get {return(this._division);}
			set
			{
				if (value.Length > 2)
				{
					this._division = value.Substring(0,2);
				}
				else
				{
					this._division = GetAutoTrimmedField(value,2);
				}
			}
		}

		private String _subDivision = String.Empty;
		public String SubDivision
		{
			get {return(this._subDivision);}
			set
			{
				if (value.Length > 2)
				{
					this._subDivision = value.Substring(0,2);
				}
				else
				{
					this._subDivision = GetAutoTrimmedField(value,2);
				}
			}
		}

		private String _indicator = String.Empty;
		public String Indicator
		{
			get {return(this._indicator);}
			set
			{
				if (value.Length > 1)
				{
					this._indicator = value.Substring(0,1);
				}
				else
				{
					this._indicator = GetAutoTrimmedField(value,1);
				}
			}
		}

		private String _shift = String.Empty;
		public String Shift
		{
			get {return(this._shift);}
			set
			{
				if (value.Length > 1)
				{
					this._shift = value.Substring(0,1);
				}
				else
				{
					this._shift = GetAutoTrimmedField(value,1);
				}
			}
		}

		private String _iD = String.Empty;
		public String ID
		{
			get {return(this._iD);}
			set
			{
				if (value.Length > 7)
				{
					this._iD = value.Substring(0,7);
				}
				else
				{
					this._iD = GetAutoTrimmedField(value,7);
				}
			}
		}

		private String _attendanceCode = String.Empty;
		public String AttendanceCode
		{
			get {return(this._attendanceCode);}
			set
			{
				if (value.Length > 10)
				{
					this._attendanceCode = value.Substring(0,10);
				}
				else
				{
					this._attendanceCode = GetAutoTrimmedField(value,10);
				}
			}
		}

		private String _startTime = String.Empty;
		public String StartTime
		{
			get {return(this._startTime);}
			set
			{
				if (value.Length > 5)
				{
					this._startTime = value.Substring(0,5);
				}
				else
				{
					this._startTime = GetAutoTrimmedField(value,5);
				}
			}
		}

		private String _endTime = String.Empty;
		public String EndTime
		{
			get {return(this._endTime);}
			set
			{
				if (value.Length > 5)
				{
					this._endTime = value.Substring(0,5);
				}
				else
				{
					this._endTime = GetAutoTrimmedField(value,5);
				}
			}
		}

		private String _hours = String.Empty;
		public String Hours
		{
			get {return(this._hours);}
			set
			{
				if (value.Length > 4)
				{
					this._hours = value.Substring(0,4);
				}
				else
				{
					this._hours = GetAutoTrimmedField(value,4);
				}
			}
		}

		private String _minutes = String.Empty;
		public String Minutes
		{
			get {return(this._minutes);}
			set
			{
				if (value.Length > 2)
				{
					this._minutes = value.Substring(0,2);
				}
				else
				{
					this._minutes = GetAutoTrimmedField(value,2);
				}
			}
		}

		private String _timeDecimal = String.Empty;
		public String TimeDecimal
		{
			get {return(this._timeDecimal);}
			set
			{
				if (value.Length > 8)
				{
					this._timeDecimal = value.Substring(0,8);
				}
				else
				{
					this._timeDecimal = GetAutoTrimmedField(value,8);
				}
			}
		}

		private String _dutyCode = String.Empty;
		public String DutyCode
		{
			get {return(this._dutyCode);}
			set
			{
				if (value.Length > 2)
				{
					this._dutyCode = value.Substring(0,2);
				}
				else
				{
					this._dutyCode = GetAutoTrimmedField(value,2);
				}
			}
		}

		private String _postOrStation = String.Empty;
		public String PostOrStation
		{
			get {return(this._postOrStation);}
			set
			{
				if (value.Length > 6)
				{
					this._postOrStation = value.Substring(0,6);
				}
				else
				{
					this._postOrStation = GetAutoTrimmedField(value,6);
				}
			}
		}

		private String _unit = String.Empty;
		public String Unit
		{
			get {return(this._unit);}
			set
			{
				if (value.Length > 7)
				{
					this._unit = value.Substring(0,7);
				}
				else
				{
					this._unit = GetAutoTrimmedField(value,7);
				}
			}
		}

		private String _createdDate = String.Empty;
		public String CreatedDate
		{
			get {return(this._createdDate);}
			set
			{
				if (value.Length > 10)
				{
					this._createdDate = value.Substring(0,10);
				}
				else
				{
					this._createdDate = GetAutoTrimmedField(value,10);
				}
			}
		}

		private String _createdTime = String.Empty;
		public String CreatedTime
		{
			get {return(this._createdTime);}
			set
			{
				if (value.Length > 5)
				{
					this._createdTime = value.Substring(0,5);
				}
				else
				{
					this._createdTime = GetAutoTrimmedField(value,5);
				}
			}
		}

		private String _createdID = String.Empty;
		public String CreatedID
		{
			get {return(this._createdID);}
			set
			{
				if (value.Length > 7)
				{
					this._createdID = value.Substring(0,7);
				}
				else
				{
					this._createdID = GetAutoTrimmedField(value,7);
				}
			}
		}

		private String _modifiedDate = String.Empty;
		public String ModifiedDate
		{
			get {return(this._modifiedDate);}
			set
			{
				if (value.Length > 10)
				{
					this._modifiedDate = value.Substring(0,10);
				}
				else
				{
					this._modifiedDate = GetAutoTrimmedField(value,10);
				}
			}
		}

		private String _modifiedTime = String.Empty;
		public String ModifiedTime
		{
			get {return(this._modifiedTime);}
			set
			{
				if (value.Length > 5)
				{
					this._modifiedTime = value.Substring(0,5);
				}
				else
				{
					this._modifiedTime = GetAutoTrimmedField(value,5);
				}
			}
		}

		private String _modifiedID = String.Empty;
		public String ModifiedID
		{
			get {return(this._modifiedID);}
			set
			{
				if (value.Length > 7)
				{
					this._modifiedID = value.Substring(0,7);
				}
				else
				{
					this._modifiedID = GetAutoTrimmedField(value,7);
				}
			}
		}

		private String _modifiedType = String.Empty;
		public String ModifiedType
		{
			get {return(this._modifiedType);}
			set
			{
				if (value.Length > 1)
				{
					this._modifiedType = value.Substring(0,1);
				}
				else
				{
					this._modifiedType = GetAutoTrimmedField(value,1);
				}
			}
		}

		private String _comments = String.Empty;
		public String Comments
		{
			get {return(this._comments);}
			set
			{
				if (value.Length > 20)
				{
					this._comments = value.Substring(0,20);
				}
				else
				{
					this._comments = GetAutoTrimmedField(value,20);
				}
			}
		}

		private String _name = String.Empty;
		public String Name
		{
			get {return(this._name);}
			set
			{
				// This is the widest field and the last one in the line, starting at offset 137,
				// so its 100 characters fill the record out to 237.
				if (value.Length > 100)
				{
					this._name = value.Substring(0,100);
				}
				else
				{
					this._name = GetAutoTrimmedField(value,100);
				}
			}
		}



		// Constructors
		public AssignExportString()
		{
		}

		// IDectructors
		public void Dispose()
		{
			// Dispose(bool) only sets _disposed; no resource is released.
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		private void Dispose(bool disposing)
		{
			if (!this._disposed)
			{
			}
			this._disposed = true;
		}

		/// <summary>
		/// The index-to-name table is in line order; any index outside 0-23 gives an empty string.
		/// The names match the property names and the keys of tFieldByName.
		/// </summary>
		public String tFieldName(Int16 fieldNumber)
		{
			switch(fieldNumber)
			{
				case 0:
					return("AttendanceDate");
				case 1:
					return("Division");
				case 2:
					return("SubDivision");
				case 3:
					return("Indicator");
				case 4:
					return("Shift");
				case 5:
					return("ID");
				case 6:
					return("AttendanceCode");
				case 7:
					return("StartTime");
				case 8:
					return("EndTime");
				case 9:
					return("Hours");
				case 10:
					return("Minutes");
				case 11:
					return("TimeDecimal");
				case 12:
					return("DutyCode");
				case 13:
					return("PostOrStation");
				case 14:
					return("Unit");
				case 15:
					return("CreatedDate");
				case 16:
					return("CreatedTime");
				case 17:
					return("CreatedID");
				case 18:
					return("ModifiedDate");
				case 19:
					return("ModifiedTime");
				case 20:
					return("ModifiedID");
				case 21:
					return("ModifiedType");
				case 22:
					return("Comments");
				case 23:
					return("Name");
				default:
					return(String.Empty);
			}
		}

		/// <summary>
		/// Reverse of tFieldName: matching is exact and case-sensitive, and any unknown name,
		/// including null, gives -1.
		/// </summary>
		public Int16 tFieldByName(String fieldName)
		{
			switch(fieldName)
			{
				case "AttendanceDate":
					return(0);
				case "Division":
					return(1);
				case "SubDivision":
					return(2);
				case "Indicator":
					return(3);
				case "Shift":
					return(4);
				case "ID":
					return(5);
				case "AttendanceCode":
					return(6);
				case "StartTime":
					return(7);
				case "EndTime":
					return(8);
				case "Hours":
					return(9);
				case "Minutes":
					return(10);
				case "TimeDecimal":
					return(11);
				case "DutyCode":
					return(12);
				case "PostOrStation":
					return(13);
				case "Unit":
					return(14);
				case "CreatedDate":
					return(15);
				case "CreatedTime":
					return(16);
				case "CreatedID":
					return(17);
				case "ModifiedDate":
					return(18);
				case "ModifiedTime":
					return(19);
				case "ModifiedID":
					return(20);
				case "ModifiedType":
					return(21);
				case "Comments":
					return(22);
				case "Name":
					return(23);
			}
			return(-1);
		}

		/// <summary>
		/// Each start is the previous start plus the previous width, so Indicator at 14 follows
		/// SubDivision at 12, which is 2 wide. An unknown index returns 0, the same as field 0.
		/// </summary>
		public Int16 tFieldStartPosition(Int16 fieldNumber)
		{
			//This function will return the start position of a field (i.e. the offset from the start of the record)
			switch(fieldNumber)
			{
				case 0:
					return(0);
				case 1:
					return(10);
				case 2:
					return(12);
				case 3:
					return(14);
				case 4:
					return(15);
				case 5:
					return(16);
				case 6:
					return(23);
				case 7:
					return(33);
				case 8:
					return(38);
				case 9:
					return(43);
				case 10:
					return(47);
				case 11:
					return(49);
				case 12:
					return(57);
				case 13:
					return(59);
				case 14:
					return(65);
				case 15:
					return(72);
				case 16:
					return(82);
				case 17:
					return(87);
				case 18:
					return(94);
				case 19:
					return(104);
				case 20:
					return(109);
				case 21:
					return(116);
				case 22:
					return(117);
				case 23:
					return(137);
			}
			return(0);
		}

		/// <summary>
		/// These widths must agree with the setter caps, because tRecBuffer both pads and slices by
		/// them; an unknown index gives 0.
		/// </summary>
		public Int16 tFieldLength(Int16 fieldNumber)
		{
			//This function will return the length of a field (length of a field is the number of characters in the field)
			switch(fieldNumber)
			{
				case 0:
					return(10);
				case 1:
					return(2);
				case 2:
					return(2);
				case 3:
					return(1);
				case 4:
					return(1);
				case 5:
					return(7);
				case 6:
					return(10);
				case 7:
					return(5);
				case 8:
					return(5);
				case 9:
					return(4);
				case 10:
					return(2);
				case 11:
					return(8);
				case 12:
					return(2);
				case 13:
					return(6);
				case 14:
					return(7);
				case 15:
					return(10);
				case 16:
					return(5);
				case 17:
					return(7);
				case 18:
					return(10);
				case 19:
					return(5);
				case 20:
					return(7);
				case 21:
					return(1);
				case 22:
					return(20);
				case 23:
					return(100);
			}
			return(0);
		}

		/// <summary>
		/// Returns the stored value, which is full-width or trimmed depending on the trim mode when
		/// it was set; an unknown index gives an empty string.
		/// </summary>
		public String tGetFieldValue(Int16 fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0:
					return(this.AttendanceDate);
				case 1:
					return(this.Division);
				case 2:
					return(this.SubDivision);
				case 3:
					return(this.Indicator);
				case 4:
					return(this.Shift);
				case 5:
					return(this.ID);
				case 6:
					return(this.AttendanceCode);
				case 7:
					return(this.StartTime);
				case 8:
					return(this.EndTime);
				case 9:
					return(this.Hours);
				case 10:
					return(this.Minutes);
				case 11:
					return(this.TimeDecimal);
				case 12:
					return(this.DutyCode);
				case 13:
					return(this.PostOrStation);
				case 14:
					return(this.Unit);
				case 15:
					return(this.CreatedDate);
				case 16:
					return(this.CreatedTime);
				case 17:
					return(this.CreatedID);
				case 18:
					return(this.ModifiedDate);
				case 19:
					return(this.ModifiedTime);
				case 20:
					return(this.ModifiedID);
				case 21:
					return(this.ModifiedType);
				case 22:
					return(this.Comments);
				case 23:
					return(this.Name);
			}
			return(String.Empty);
		}

		/// <summary>
		/// Routes through the property setters, so the cap and the trim-or-pad rule apply; an
		/// unknown index is ignored.
		/// </summary>
		public void tSetFieldValue(Int16 fieldNumber, String fieldValue)
		{
			switch(fieldNumber)
			{
				case 0:
					this.AttendanceDate = fieldValue;
					break;
				case 1:
					this.Division = fieldValue;
					break;
				case 2:
					this.SubDivision = fieldValue;
					break;
				case 3:
					this.Indicator = fieldValue;
					break;
				case 4:
					this.Shift = fieldValue;
					break;
				case 5:
					this.ID = fieldValue;
					break;
				case 6:
					this.AttendanceCode = fieldValue;
					break;
				case 7:
					this.StartTime = fieldValue;
					break;
				case 8:
					this.EndTime = fieldValue;
					break;
				case 9:
					this.Hours = fieldValue;
					break;
				case 10:
					this.Minutes = fieldValue;
					break;
				case 11:
					this.TimeDecimal = fieldValue;
					break;
				case 12:
					this.DutyCode = fieldValue;
					break;
				case 13:
					this.PostOrStation = fieldValue;
					break;
				case 14:
					this.Unit = fieldValue;
					break;
				case 15:
					this.CreatedDate = fieldValue;
					break;
				case 16:
					this.CreatedTime = fieldValue;
					break;
				case 17:
					this.CreatedID = fieldValue;
					break;
				case 18:
					this.ModifiedDate = fieldValue;
					break;
				case 19:
					this.ModifiedTime = fieldValue;
					break;
				case 20:
					this.ModifiedID = fieldValue;
					break;
				case 21:
					this.ModifiedType = fieldValue;
					break;
				case 22:
					this.Comments = fieldValue;
					break;
				case 23:
					this.Name = fieldValue;
					break;
			}
		}

		/// <summary>
		/// Each field is set to an empty string, which its setter turns into spaces of the field's
		/// width, or leaves empty when AutoTrimFields is on.
		/// </summary>
		public void tClearRec()
		{
			for (Int16 i = 0; i <= tFieldCount - 1; i++)
			{
				this.tSetFieldValue(i,String.Empty);
			}
		}

		/// <summary>
		/// Copies another instance by reading its tRecBuffer through reflection and parsing that
		/// line into this one. Types are compared by Name only. A null source, a different type
		/// name or any exception during the copy all parse an empty line instead, which resets
		/// every field.
		/// </summary>
		public void tClone(Object sourceRecObj)
		{
			try
			{
				if(sourceRecObj!=null)
				{
					if(sourceRecObj.GetType().Name==this.GetType().Name)
					{
						this.tRecBuffer = (String) this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
					}
					else
					{
						this.tRecBuffer=String.Empty;
					}
				}
				else
				{
					this.tRecBuffer=String.Empty;
				}
			}
			catch
			{
				this.tRecBuffer=String.Empty;
			}
		}

		/// <summary>
		/// Callers pass only values no longer than fieldLength, so padding yields exactly
		/// fieldLength characters; trimming strips whitespace at both ends, so " 7 " becomes "7".
		/// </summary>
		private String GetAutoTrimmedField(String fieldValue,Int16 fieldLength)
		{
			if (_autoTrimFields)
			{
				return(fieldValue.Trim());
			}
			else
			{
				return(fieldValue.PadRight(fieldLength));
			}
		}

		//***********************************START COMMON METHODS TO AUTOPOPULATE**********************************
		private void PrepAddToRecord()
		{
			//Purpose: This prepares and allocates the receiving string to hold the built record
			_recordToBuild = String.Empty;
		}

		/// <summary>
		/// A positive fieldLength pads the field here; tRecBuffer passes -1 because it pads
		/// beforehand. PadRight never truncates, so a field longer than its width would push every
		/// later field right.
		/// </summary>
		private void AddToRecord(String field,Int16 fieldLength)
		{
			//Purpose: This adds a field to a string that will be the built record
			if (fieldLength>0)
			{
				_recordToBuild = _recordToBuild + field.PadRight(fieldLength);
			}
			else
			{
				_recordToBuild = _recordToBuild + field;					
			}
		}

		private void PrepGetField(String entireRecord)
		{
			//Purpose: This prepares the record that will be split into fields
			this._recordToSplit = entireRecord;
			// The cursor is 1-based; GetField subtracts 1 before calling Substring.
			this._nextStartField = 1;
		}

		/// <summary>
		/// While the cursor is positive, a positive length cuts that many characters and advances;
		/// once the cursor passes the end it becomes -1, and later calls return empty. On a
		/// 12-character line, field 0 takes 0-9, field 1 takes 10-11, and the cursor moves to 13,
		/// which is past 12, so it becomes -1. When a slice runs past the end, Substring throws,
		/// and the catch returns empty and stops all further reads.
		/// </summary>
		private String GetField(Int16 fieldLength)
		{
			//Purpose: This gets a single field from the input string (string required).
			//         Caller is required to send the field's length (or -1 if last field).
			String returnValue = String.Empty;
			try
			{
				if (this._nextStartField>0)
				{
					if (fieldLength>0)
					{
						returnValue = this._recordToSplit.Substring(this._nextStartField-1,fieldLength);
						this._nextStartField += fieldLength;
						if (this._nextStartField>this._recordToSplit.Length)
						{
							this._nextStartField = -1;
						}
					}
					else
					{
						// A zero or negative length takes the rest of the line and ends parsing.
						returnValue = this._recordToSplit.Substring(this._nextStartField-1);
						this._nextStartField = -1;
					}
				}
			}
			catch
			{
				this._nextStartField = -1;
				return(String.Empty);
			}
			return(returnValue);
		}

		/// <summary>
		/// Never truncates: a shorter build is padded with spaces to exactly smallestLength, a
		/// longer one is returned as built, and a non-positive smallestLength returns the build
		/// unchanged.
		/// </summary>
		private String GetRecord(Int16 smallestLength)
		{
			//Purpose: This gets the completed built record, it will pad the built
			//         string to at least the passed smallestLength
			String returnValue = String.Empty;
			if (this._recordToBuild.Length<smallestLength)
			{
				if (smallestLength>0)
				{
					returnValue = this._recordToBuild.PadRight(smallestLength).Substring(0,smallestLength);
				}
				else
				{
					returnValue = this._recordToBuild;
				}
			}
			else
			{
				returnValue = this._recordToBuild;
			}
			return(returnValue);
		}
		//***********************************END COMMON METHODS TO AUTOPOPULATE**********************************
	}
}
