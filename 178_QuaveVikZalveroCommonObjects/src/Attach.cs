/*
 * Holds one record of 8 text fields, each capped at a fixed width, and converts it to and from a
 * 600-character fixed-width line. Property setters cap each value and then pad or trim it, and the
 * index tables tie each field number to a property, width and offset. tRecBuffer builds the line
 * by joining padded values in index order, and parses it by cutting consecutive slices with a
 * shared 1-based cursor. AutoTrimFields, tClearRec and tClone all work by re-parsing through
 * tRecBuffer or by calling the setters.
 */
using System;
using System.ComponentModel;

namespace QuaveVik.Zalvero.Common.Objects
{
	[Serializable]
	public class Attach : IDisposable, IZalveroCommonObject
	{
		private bool _disposed = false;
		private bool _autoTrimFields = false;
		private String _recordToSplit;
		private Int16 _nextStartField;
		private String _recordToBuild;

		/// <summary>
		/// Equals 4+4+1+80+400+100+1+10, the sum of the field widths, so a built line is exactly
		/// 600 characters.
		/// </summary>
		private Int16 _fixedRecordLength = 600;
		private Int32 _fieldCount = 8;

		public bool AutoTrimFields
		{
			get {return(_autoTrimFields);}
			set 
			{
				// Setting the flag first and then round-tripping tRecBuffer sends every value back
				// through its setter, so AttachID "12  " becomes "12" when trimming turns on.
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
				this.PrepAddToRecord();
				for (Int16 i = 0; i <= tFieldCount - 1; i++)
				{
					if (tFieldName(i) != "VarPortion")
					{
						// Padding each value to its width keeps Filename at offset 89, even when
						// the SubTypeCode before it was stored trimmed.
						this.AddToRecord(this.tGetFieldValue(i).PadRight(this.tFieldLength(i)),-1);
					}
					else if (tFieldName(i) == "VarPortion")
					{
						this.AddToRecord(this.tGetFieldValue(i),-1);
					}
				}
				return(this.GetRecord(tFixedRecLen));
			}
			set
			{
				this.PrepGetField(value);
				for (Int16 i = 0; i <= tFieldCount - 1; i++)
				{
					if (tFieldName(i) != "VarPortion")
					{
						// Slices are taken in order. A 100-character line fills the first four
						// fields (they end at 89), but the 400-wide Filename slice then runs past
						// the end, so Filename and every later field come out empty.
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
		private String _attachID = String.Empty;
		public String AttachID
		{
			get {return(this._attachID);}
			set
			{
				if (value.Length > 4)
				{
					this._attachID = value.Substring(0,4);
				}
				else
				{
					this._attachID = GetAutoTrimmedField(value,4);
				}
			}
		}

		private String _issueID = String.Empty;
		public String IssueID
		{
			get {return(this._issueID);}
			set
			{
				if (value.Length > 4)
				{
					this._issueID = value.Substring(0,4);
				}
				else
				{
					this._issueID = GetAutoTrimmedField(value,4);
				}
			}
		}

		private String _typeCode = String.Empty;
		public String TypeCode
		{
			get {return(this._typeCode);}
			set
			{
				if (value.Length > 1)
				{
					this._typeCode = value.Substring(0,1);
				}
				else
				{
					this._typeCode = GetAutoTrimmedField(value,1);
				}
			}
		}

		private String _subTypeCode = String.Empty;
		public String SubTypeCode
		{
			get {return(this._subTypeCode);}
			set
			{
				// As in every setter here, input longer than the width (80) is cut without
				// trimming, and shorter input is trimmed or padded by GetAutoTrimmedField.
				if (value.Length > 80)
				{
					this._subTypeCode = value.Substring(0,80);
				}
				else
				{
					this._subTypeCode = GetAutoTrimmedField(value,80);
				}
			}
		}

		private String _filename = String.Empty;
		public String Filename
		{
			get {return(this._filename);}
			set
			{
				// At 400 characters this is the widest field; anything beyond that is dropped.
				if (value.Length > 400)
				{
					this._filename = value.Substring(0,400);
				}
				else
				{
					this._filename = GetAutoTrimmedField(value,400);
				}
			}
		}

		private String _description = String.Empty;
		public String Description
		{
			get {return(this._description);}
			set
			{
				if (value.Length > 100)
				{
					this._description = value.Substring(0,100);
				}
				else
				{
					this._description = GetAutoTrimmedField(value,100);
				}
			}
		}

		private String _deleteWhenIssueClosed = String.Empty;
		public String DeleteWhenIssueClosed
		{
			get {return(this._deleteWhenIssueClosed);}
			set
			{
				if (value.Length > 1)
				{
					this._deleteWhenIssueClosed = value.Substring(0,1);
				}
				else
				{
					this._deleteWhenIssueClosed = GetAutoTrimmedField(value,1);
				}
			}
		}

		private String _filler = String.Empty;
		public String Filler
		{
			get {return(this._filler);}
			set
			{
				if (value.Length > 10)
				{
					this._filler = value.Substring(0,10);
				}
				else
				{
					this._filler = GetAutoTrimmedField(value,10);
				}
			}
		}



		// Constructors
		public Attach()
		{
		}

		// IDectructors
		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// Only marks the instance as disposed; nothing is released, and no other member checks the
		/// flag.
		/// </summary>
		private void Dispose(bool disposing)
		{
			if (!this._disposed)
			{
			}
			this._disposed = true;
		}

		public String tFieldName(Int16 fieldNumber)
		{
			switch(fieldNumber)
			{
				case 0:
					return("AttachID");
				case 1:
					return("IssueID");
				case 2:
					return("TypeCode");
				case 3:
					return("SubTypeCode");
				case 4:
					return("Filename");
				case 5:
					return("Description");
				case 6:
					return("DeleteWhenIssueClosed");
				case 7:
					return("Filler");
				default:
					return(String.Empty);
			}
		}

		public Int16 tFieldByName(String fieldName)
		{
			switch(fieldName)
			{
				case "AttachID":
					return(0);
				case "IssueID":
					return(1);
				case "TypeCode":
					return(2);
				case "SubTypeCode":
					return(3);
				case "Filename":
					return(4);
				case "Description":
					return(5);
				case "DeleteWhenIssueClosed":
					return(6);
				case "Filler":
					return(7);
			}
			return(-1);
		}

		/// <summary>
		/// Offsets are running totals of the widths, so Description starts at 89 + 400 = 489; an
		/// unknown index gives 0.
		/// </summary>
		public Int16 tFieldStartPosition(Int16 fieldNumber)
		{
			//This function will return the start position of a field (i.e. the offset from the start of the record)
			switch(fieldNumber)
			{
				case 0:
					return(0);
				case 1:
					return(4);
				case 2:
					return(8);
				case 3:
					return(9);
				case 4:
					return(89);
				case 5:
					return(489);
				case 6:
					return(589);
				case 7:
					return(590);
			}
			return(0);
		}

		/// <summary>
		/// These must agree with the setter caps, because tRecBuffer pads and slices by them; an
		/// unknown index gives 0.
		/// </summary>
		public Int16 tFieldLength(Int16 fieldNumber)
		{
			//This function will return the length of a field (length of a field is the number of characters in the field)
			switch(fieldNumber)
			{
				case 0:
					return(4);
				case 1:
					return(4);
				case 2:
					return(1);
				case 3:
					return(80);
				case 4:
					return(400);
				case 5:
					return(100);
				case 6:
					return(1);
				case 7:
					return(10);
			}
			return(0);
		}

		public String tGetFieldValue(Int16 fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0:
					return(this.AttachID);
				case 1:
					return(this.IssueID);
				case 2:
					return(this.TypeCode);
				case 3:
					return(this.SubTypeCode);
				case 4:
					return(this.Filename);
				case 5:
					return(this.Description);
				case 6:
					return(this.DeleteWhenIssueClosed);
				case 7:
					return(this.Filler);
			}
			return(String.Empty);
		}

		/// <summary>
		/// Goes through the property setters, so the caps and the trim mode apply; an unknown index
		/// is ignored.
		/// </summary>
		public void tSetFieldValue(Int16 fieldNumber, String fieldValue)
		{
			switch(fieldNumber)
			{
				case 0:
					this.AttachID = fieldValue;
					break;
				case 1:
					this.IssueID = fieldValue;
					break;
				case 2:
					this.TypeCode = fieldValue;
					break;
				case 3:
					this.SubTypeCode = fieldValue;
					break;
				case 4:
					this.Filename = fieldValue;
					break;
				case 5:
					this.Description = fieldValue;
					break;
				case 6:
					this.DeleteWhenIssueClosed = fieldValue;
					break;
				case 7:
					this.Filler = fieldValue;
					break;
			}
		}

		public void tClearRec()
		{
			for (Int16 i = 0; i <= tFieldCount - 1; i++)
			{
				this.tSetFieldValue(i,String.Empty);
			}
		}

		/// <summary>
		/// Reflection reads the source's tRecBuffer only when the type names match. For a null
		/// source, a different type or any exception, this record parses an empty line instead, and
		/// all fields reset.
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
		/// A trimmed value may be shorter than its width; tRecBuffer restores the full width when
		/// it builds the line.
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
			this._nextStartField = 1;
		}

		/// <summary>
		/// When the line is too short for a slice, Substring throws; the catch returns empty and
		/// sets the cursor to -1, so no later field can read data.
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
		/// A full 600-character build is returned as is; only a shorter one is padded with spaces,
		/// and nothing is ever truncated.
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
