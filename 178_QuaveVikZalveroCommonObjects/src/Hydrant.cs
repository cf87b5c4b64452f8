/*
 * Maps one hydrant record between a 639-character fixed-width text line and 31 string properties.
 * Writing tRecBuffer resets a 1-based read cursor with PrepGetField, then cuts the text left to
 * right with GetField and feeds each slice through tSetFieldValue into the matching property
 * setter. Reading tRecBuffer pads each property to its width with AddToRecord and then pads the
 * joined text with GetRecord. Every setter caps its value at the field width, then trims or pads
 * it depending on AutoTrimFields at the moment of assignment. The numbered lookups all share the
 * same 0 to 30 numbering, so they must be changed together.
 */
using System;
using System.Linq;

namespace QuaveVik.Zalvero.Common.Objects
{
	/// <summary>
	/// Hydrant Object
	/// </summary>
	[Serializable()]
	public class Hydrant : IDisposable, IZalveroCommonObject
	{
		#region Variables
		/// <summary>
		/// Flipped to true by the first Dispose call, so any later call does nothing further.
		/// </summary>
		private bool _disposed = false;

		/// <summary>
		/// When false, which is the default, setters pad values with spaces to the field width.
		/// When true, they store the value with white space trimmed from both ends.
		/// </summary>
		private bool _autoTrimFields = false;

		/// <summary>
		/// Text being parsed by GetField; only PrepGetField sets it.
		/// </summary>
		private string _recordToSplit;
		/// <summary>
		/// The 1-based position in _recordToSplit where the next GetField slice begins. A value of
		/// -1 marks that reading has stopped, and the initial 0 also blocks reading until
		/// PrepGetField sets it to 1.
		/// </summary>
		private short _nextStartField;
		/// <summary>
		/// Accumulator for the serialized record; PrepAddToRecord empties it and AddToRecord
		/// appends to it.
		/// </summary>
		private string _recordToBuild;

		/// <summary>
		/// Equals the sum of the 31 widths in tFieldLength (7 + 3 + 45 + ... + 281 = 639). The
		/// built record therefore already has this length, and GetRecord only pads when the build
		/// is shorter.
		/// </summary>
		private short _fixedRecordLength = 639;
		/// <summary>
		/// Must match the number of cases handled by the field-number switches (0 through 30),
		/// because tClearRec and both tRecBuffer loops run from 0 to this value minus 1.
		/// </summary>
		private int _fieldCount = 31;

		#endregion
		
		#region Record Fields
		/// <summary>
		/// Backing fields start as empty strings rather than padded ones, so a new object returns
		/// "" from every getter until a setter or tRecBuffer runs. tRecBuffer still emits spaces
		/// for these fields.
		/// </summary>
		private string _hydrantNum = string.Empty;
		private string _jurisdiction = string.Empty;
		private string _location = string.Empty;
		private string _streetNum = string.Empty;
		private string _streetName = string.Empty;
		private string _streetSuf = string.Empty;
		private string _streetApt = string.Empty;
		private string _district = string.Empty;
		private string _lastInspectedDate = string.Empty;
		private string _dateToInspect = string.Empty;
		private string _inspectedBy = string.Empty;
		private string _flowRate = string.Empty;
		private string _capacity = string.Empty;
		private string _outofOrderYN = string.Empty;
		private string _comments1 = string.Empty;
		private string _comments2 = string.Empty;
		private string _longitude = string.Empty;
		private string _latitude = string.Empty;
		private string _aorI = string.Empty;
		private string _inspectedByDeptYN = string.Empty;
		private string _modifiedDate = string.Empty;
		private string _modifiedTime = string.Empty;
		private string _modifiedID = string.Empty;
		private string _modifiedInSystem = string.Empty;
		private string _createdInSystem = string.Empty;
		private string _createdDate = string.Empty;
		private string _createdTime = string.Empty;
		private string _createdID = string.Empty;
		private string _streetPreDir = string.Empty;
		private string _streetPostDir = string.Empty;
		private string _filler = string.Empty;

		public bool AutoTrimFields
		{
			set
			{
				// The flag must be stored before the round trip below, because the setters read it
				// when the fields are reassigned.
				this._autoTrimFields = value;

				// Serializes the current fields and parses them back, which pushes every value
				// through its setter again in the new mode. For example, HydrantNum "12" becomes
				// "12     " when the flag turns off, and returns to "12" when it turns on.
				this.tRecBuffer = this.tRecBuffer;
			}

			get
			{
				return this._autoTrimFields;
			}
		}
		#endregion

		#region Record Properties
		public string HydrantNum
		{
			get { return this._hydrantNum; }
			set
			{
				// A value longer than the 7-character width is cut to its first 7 characters and
				// stored untrimmed, even when AutoTrimFields is true. A shorter or equal value
				// goes through GetAutoTrimmedField. A null value fails here on its Length.
				if (value.Length > 7)
				{
					this._hydrantNum = value.Substring(0, 7);
				}
				else
				{
					// With AutoTrimFields off, " 5A" becomes " 5A    " (padded to 7). With it on,
					// the same input becomes "5A".
					this._hydrantNum = this.GetAutoTrimmedField(value, 7);
				}
			}
		}

		public string Jurisdiction
		{
			get { return this._jurisdiction; }
			set
			{
				if (value.Length > 3)
				{
					this._jurisdiction = value.Substring(0, 3);
				}
				else
				{
					this._jurisdiction = this.GetAutoTrimmedField(value, 3);
				}
			}
		}

		public string Location
		{
			get { return this._location; }
			set
			{
				// Follows the same cap-then-trim-or-pad rule as HydrantNum, with a 45-character
				// width. This width must equal tFieldLength(2), or parsing and building would
				// disagree.
				if (value.Length > 45)
				{
					this._location = value.Substring(0, 45);
				}
				else
				{
					this._location = this.GetAutoTrimmedField(value, 45);
				}
			}
		}

		public string StreetNum
		{
			get { return this._streetNum; }
			set
			{
				if (value.Length > 6)
				{
					this._streetNum = value.Substring(0, 6);
				}
				else
				{
					this._streetNum = this.GetAutoTrimmedField(value, 6);
				}
			}
		}

		public string StreetName
		{
			get { return this._streetName; }
			set
			{
				if (value.Length > 25)
				{
					this._streetName = value.Substring(0, 25);
				}
				else
				{
					this._streetName = this.GetAutoTrimmedField(value, 25);
				}
			}
		}

		public string StreetSuf
		{
			get { return this._streetSuf; }
			set
			{
				if (value.Length > 4)
				{
					this._streetSuf = value.Substring(0, 4);
				}
				else
				{
					this._streetSuf = this.GetAutoTrimmedField(value, 4);
				}
			}
		}

		public string StreetApt
		{
			get { return this._streetApt; }
			set
			{
				if (value.Length > 5)
				{
					this._streetApt = value.Substring(0, 5);
				}
				else
				{
					this._streetApt = this.GetAutoTrimmedField(value, 5);
				}
			}
		}

		public string District
		{
			get { return this._district; }
			set
			{
				if (value.Length > 6)
				{
					this._district = value.Substring(0, 6);
				}
				else
				{
					this._district = this.GetAutoTrimmedField(value, 6);
				}
			}
		}

		public string LastInspectedDate
		{
			get { return this._lastInspectedDate; }
			set
			{
				if (value.Length > 8)
				{
					this._lastInspectedDate = value.Substring(0, 8);
				}
				else
				{
					this._lastInspectedDate = this.GetAutoTrimmedField(value, 8);
				}
			}
		}

		public string DateToInspect
		{
			get { return this._dateToInspect; }
			set
			{
				if (value.Length > 8)
				{
					this._dateToInspect = value.Substring(0, 8);
				}
				else
				{
					this._dateToInspect = this.GetAutoTrimmedField(value, 8);
				}
			}
		}

		public string InspectedBy
		{
			get { return this._inspectedBy; }
			set
			{
				if (value.Length > 10)
				{
					this._inspectedBy = value.Substring(0, 10);
				}
				else
				{
					this._inspectedBy = this.GetAutoTrimmedField(value, 10);
				}
			}
		}

		public string FlowRate
		{
			get { return this._flowRate; }
			set
			{
				if (value.Length > 10)
				{
					this._flowRate = value.Substring(0, 10);
				}
				else
				{
					this._flowRate = this.GetAutoTrimmedField(value, 10);
				}
			}
		}

		public string Capacity
		{
			get { return this._capacity; }
			set
			{
				if (value.Length > 10)
				{
					this._capacity = value.Substring(0, 10);
				}
				else
				{
					this._capacity = this.GetAutoTrimmedField(value, 10);
				}
			}
		}

		public string OutofOrderYN
		{
			get { return this._outofOrderYN; }
			set
			{
				// Single-character field: longer input keeps only its first character, so "Yes" is
				// stored as "Y".
				if (value.Length > 1)
				{
					this._outofOrderYN = value.Substring(0, 1);
				}
				else
				{
					this._outofOrderYN = this.GetAutoTrimmedField(value, 1);
				}
			}
		}

		public string Comments1
		{
			get { return this._comments1; }
			set
			{
				// Comments1 and Comments2 are separate 60-character fields, so text longer than 60
				// characters is cut here and does not flow into Comments2.
				if (value.Length > 60)
				{
					this._comments1 = value.Substring(0, 60);
				}
				else
				{
					this._comments1 = this.GetAutoTrimmedField(value, 60);
				}
			}
		}

		public string Comments2
		{
			get { return this._comments2; }
			set
			{
				if (value.Length > 60)
				{
					this._comments2 = value.Substring(0, 60);
				}
				else
				{
					this._comments2 = this.GetAutoTrimmedField(value, 60);
				}
			}
		}

		public string Longitude
		{
			get { return this._longitude; }
			set
			{
				if (value.Length > 20)
				{
					this._longitude = value.Substring(0, 20);
				}
				else
				{
					this._longitude = this.GetAutoTrimmedField(value, 20);
				}
			}
		}

		public string Latitude
		{
			get { return this._latitude; }
			set
			{
				if (value.Length > 20)
				{
					this._latitude = value.Substring(0, 20);
				}
				else
				{
					this._latitude = this.GetAutoTrimmedField(value, 20);
				}
			}
		}

		public string AorI
		{
			get { return this._aorI; }
			set
			{
				if (value.Length > 1)
				{
					this._aorI = value.Substring(0, 1);
				}
				else
				{
					this._aorI = this.GetAutoTrimmedField(value, 1);
				}
			}
		}

		public string InspectedByDeptYN
		{
			get { return this._inspectedByDeptYN; }
			set
			{
				if (value.Length > 1)
				{
					this._inspectedByDeptYN = value.Substring(0, 1);
				}
				else
				{
					this._inspectedByDeptYN = this.GetAutoTrimmedField(value, 1);
				}
			}
		}

		public string ModifiedDate
		{
			get { return this._modifiedDate; }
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

		public string ModifiedTime
		{
			get { return this._modifiedTime; }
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

		public string ModifiedID
		{
			get { return this._modifiedID; }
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

		public string ModifiedInSystem
		{
			get { return this._modifiedInSystem; }
			set
			{
				if (value.Length > 3)
				{
					this._modifiedInSystem = value.Substring(0, 3);
				}
				else
				{
					this._modifiedInSystem = this.GetAutoTrimmedField(value, 3);
				}
			}
		}

		public string CreatedInSystem
		{
			get { return this._createdInSystem; }
			set
			{
				if (value.Length > 3)
				{
					this._createdInSystem = value.Substring(0, 3);
				}
				else
				{
					this._createdInSystem = this.GetAutoTrimmedField(value, 3);
				}
			}
		}

		public string CreatedDate
		{
			get { return this._createdDate; }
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

		public string CreatedTime
		{
			get { return this._createdTime; }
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

		public string CreatedID
		{
			get { return this._createdID; }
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

		public string StreetPreDir
		{
			get { return this._streetPreDir; }
			set
			{
				if (value.Length > 2)
				{
					this._streetPreDir = value.Substring(0, 2);
				}
				else
				{
					this._streetPreDir = this.GetAutoTrimmedField(value, 2);
				}
			}
		}

		public string StreetPostDir
		{
			get { return this._streetPostDir; }
			set
			{
				if (value.Length > 2)
				{
					this._streetPostDir = value.Substring(0, 2);
				}
				else
				{
					this._streetPostDir = this.GetAutoTrimmedField(value, 2);
				}
			}
		}

		public string Filler
		{
			get { return this._filler; }
			set
			{
				// Filler is the last and widest field, 281 characters starting at offset 358, and
				// it fills the record out to 639.
				if (value.Length > 281)
				{
					this._filler = value.Substring(0, 281);
				}
				else
				{
					this._filler = this.GetAutoTrimmedField(value, 281);
				}
			}
		}
		#endregion

		/// <summary>
		/// Constructor
		/// </summary>
		public Hydrant()
		{
		}

		/// <summary>
		/// Dispose
		/// </summary>
		public void Dispose()
		{
			// Dispose(bool) only marks the object as disposed; it releases nothing, and repeated
			// calls change nothing.
			this.Dispose(true);
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// Dispose
		/// </summary>
		private void Dispose(bool disposing)
		{
			if(!this._disposed)
			{
				this._disposed = true;
			} // end if
		}

		#region Public Implementation
		/// <summary>
		/// Read-only count that drives the loops in tClearRec and in both directions of tRecBuffer.
		/// </summary>
		public int tFieldCount
		{
			get { return _fieldCount; }
		}

		public string tFieldName(short fieldNumber)
		{
			string xRet = string.Empty;
			// Numbers 0 to 30 follow the physical order of the fields in the record; any other
			// number falls through to the empty string.
			switch (fieldNumber)
			{
				case 0:
					return "HydrantNum";
				case 1:
					return "Jurisdiction";
				case 2:
					return "Location";
				case 3:
					return "StreetNum";
				case 4:
					return "StreetName";
				case 5:
					return "StreetSuf";
				case 6:
					return "StreetApt";
				case 7:
					return "District";
				case 8:
					return "LastInspectedDate";
				case 9:
					return "DateToInspect";
				case 10:
					return "InspectedBy";
				case 11:
					return "FlowRate";
				case 12:
					return "Capacity";
				case 13:
					return "OutofOrderYN";
				case 14:
					return "Comments1";
				case 15:
					return "Comments2";
				case 16:
					return "Longitude";
				case 17:
					return "Latitude";
				case 18:
					return "AorI";
				case 19:
					return "InspectedByDeptYN";
				case 20:
					return "ModifiedDate";
				case 21:
					return "ModifiedTime";
				case 22:
					return "ModifiedID";
				case 23:
					return "ModifiedInSystem";
				case 24:
					return "CreatedInSystem";
				case 25:
					return "CreatedDate";
				case 26:
					return "CreatedTime";
				case 27:
					return "CreatedID";
				case 28:
					return "StreetPreDir";
				case 29:
					return "StreetPostDir";
				case 30:
					return "Filler";
			} // end switch

			return xRet;
		} // end tFieldName

		/// <summary> 
		/// Returns the field number for the specified field name, or -1 if it is unknown.
		/// </summary>
		public short tFieldByName(string fieldName)
		{
			// Matching is exact and case-sensitive, so "hydrantnum" yields -1.
			switch (fieldName)
			{
				case "HydrantNum":
					{
						return 0;
					} // end case

				case "Jurisdiction":
					{
						return 1;
					} // end case

				case "Location":
					{
						return 2;
					} // end case

				case "StreetNum":
					{
						return 3;
					} // end case

				case "StreetName":
					{
						return 4;
					} // end case

				case "StreetSuf":
					{
						return 5;
					} // end case

				case "StreetApt":
					{
						return 6;
					} // end case

				case "District":
					{
						return 7;
					} // end case

				case "LastInspectedDate":
					{
						return 8;
					} // end case

				case "DateToInspect":
					{
						return 9;
					} // end case

				case "InspectedBy":
					{
						return 10;
					} // end case

				case "FlowRate":
					{
						return 11;
					} // end case

				case "Capacity":
					{
						return 12;
					} // end case

				case "OutofOrderYN":
					{
						return 13;
					} // end case

				case "Comments1":
					{
						return 14;
					} // end case

				case "Comments2":
					{
						return 15;
					} // end case

				case "Longitude":
					{
						return 16;
					} // end case

				case "Latitude":
					{
						return 17;
					} // end case

				case "AorI":
					{
						return 18;
					} // end case

				case "InspectedByDeptYN":
					{
						return 19;
					} // end case

				case "ModifiedDate":
					{
						return 20;
					} // end case

				case "ModifiedTime":
					{
						return 21;
					} // end case

				case "ModifiedID":
					{
						return 22;
					} // end case

				case "ModifiedInSystem":
					{
						return 23;
					} // end case

				case "CreatedInSystem":
					{
						return 24;
					} // end case

				case "CreatedDate":
					{
						return 25;
					} // end case

				case "CreatedTime":
					{
						return 26;
					} // end case

				case "CreatedID":
					{
						return 27;
					} // end case

				case "StreetPreDir":
					{
						return 28;
					} // end case
				case "StreetPostDir":
					{
						return 29;
					} // end case

				case "Filler":
					{
						return 30;
					} // end case

			} // end switch

			return - 1;
		} // end tFieldByName

		public short tFieldStartPosition(short fieldNumber)
		{
			short xRet = 0;
			// Zero-based offsets into the record, each one the previous offset plus the previous
			// width. For example, Location starts at 10 because HydrantNum (7) and Jurisdiction
			// (3) come before it. GetField does not read these values; it advances its own cursor
			// by the widths instead.
			switch (fieldNumber)
			{
				case 0:
					xRet = 0;
                    break;
				case 1:
					xRet = 7;
                    break;
				case 2:
					xRet = 10;
                    break;
				case 3:
					xRet = 55;
                    break;
				case 4:
					xRet = 61;
                    break;
				case 5:
					xRet = 86;
                    break;
				case 6:
					xRet = 90;
                    break;
				case 7:
					xRet = 95;
                    break;
				case 8:
					xRet = 101;
                    break;
				case 9:
					xRet = 109;
                    break;
				case 10:
					xRet = 117;
                    break;
				case 11:
					xRet = 127;
                    break;
				case 12:
					xRet = 137;
                    break;
				case 13:
					xRet = 147;
                    break;
				case 14:
					xRet = 148;
                    break;
				case 15:
					xRet = 208;
                    break;
				case 16:
					xRet = 268;
                    break;
				case 17:
					xRet = 288;
                    break;
				case 18:
					xRet = 308;
                    break;
				case 19:
					xRet = 309;
                    break;
				case 20:
					xRet = 310;
                    break;
				case 21:
					xRet = 318;
                    break;
				case 22:
					xRet = 322;
                    break;
				case 23:
					xRet = 329;
                    break;
				case 24:
					xRet = 332;
                    break;
				case 25:
					xRet = 335;
                    break;
				case 26:
					xRet = 343;
                    break;
				case 27:
					xRet = 347;
                    break;
				case 28:
					xRet = 354;
                    break;
				case 29:
					xRet = 356;
                    break;
				case 30:
					xRet = 358;
                    break;
			}

			// An unknown field number returns 0, the same offset as HydrantNum, so this result
			// alone does not show that the number was out of range.
			return xRet;
		} // end tFieldStartPosition

		public short tFieldLength(short fieldNumber)
		{
			short xRet = 0;
			// Widths must match the caps in the property setters and sum to _fixedRecordLength
			// (639). tRecBuffer uses them both to slice incoming text and to pad outgoing values.
			switch (fieldNumber)
			{
				case 0:
					xRet = 7;
                    break;
				case 1:
					xRet = 3;
                    break;
				case 2:
					xRet = 45;
                    break;
				case 3:
					xRet = 6;
                    break;
				case 4:
					xRet = 25;
                    break;
				case 5:
					xRet = 4;
                    break;
				case 6:
					xRet = 5;
                    break;
				case 7:
					xRet = 6;
                    break;
				case 8:
					xRet = 8;
                    break;
				case 9:
					xRet = 8;
                    break;
				case 10:
					xRet = 10;
                    break;
				case 11:
					xRet = 10;
                    break;
				case 12:
					xRet = 10;
                    break;
				case 13:
					xRet = 1;
                    break;
				case 14:
					xRet = 60;
                    break;
				case 15:
					xRet = 60;
                    break;
				case 16:
					xRet = 20;
                    break;
				case 17:
					xRet = 20;
                    break;
				case 18:
					xRet = 1;
                    break;
				case 19:
					xRet = 1;
                    break;
				case 20:
					xRet = 8;
                    break;
				case 21:
					xRet = 4;
                    break;
				case 22:
					xRet = 7;
                    break;
				case 23:
					xRet = 3;
                    break;
				case 24:
					xRet = 3;
                    break;
				case 25:
					xRet = 8;
                    break;
				case 26:
					xRet = 4;
                    break;
				case 27:
					xRet = 7;
                    break;
				case 28:
					xRet = 2;
                    break;
				case 29:
					xRet = 2;
                    break;
				case 30:
					xRet = 281;
                    break;
			}

			// An unknown number gives 0. If that 0 reached GetField, it would take the
			// rest-of-record branch instead of a fixed slice.
			return xRet;
		} // end tFieldLength

		public string tGetFieldValue(short fieldNumber)
		{
			string xRet = string.Empty;
			// Returns the stored value as is, padded or trimmed according to the AutoTrimFields
			// setting in force when it was assigned. Unknown numbers give the empty string.
			switch (fieldNumber)
			{
				case 0:
					return HydrantNum;
				case 1:
					return Jurisdiction;
				case 2:
					return Location;
				case 3:
					return StreetNum;
				case 4:
					return StreetName;
				case 5:
					return StreetSuf;
				case 6:
					return StreetApt;
				case 7:
					return District;
				case 8:
					return LastInspectedDate;
				case 9:
					return DateToInspect;
				case 10:
					return InspectedBy;
				case 11:
					return FlowRate;
				case 12:
					return Capacity;
				case 13:
					return OutofOrderYN;
				case 14:
					return Comments1;
				case 15:
					return Comments2;
				case 16:
					return Longitude;
				case 17:
					return Latitude;
				case 18:
					return AorI;
				case 19:
					return InspectedByDeptYN;
				case 20:
					return ModifiedDate;
				case 21:
					return ModifiedTime;
				case 22:
					return ModifiedID;
				case 23:
					return ModifiedInSystem;
				case 24:
					return CreatedInSystem;
				case 25:
					return CreatedDate;
				case 26:
					return CreatedTime;
				case 27:
					return CreatedID;
				case 28:
					return StreetPreDir;
				case 29:
					return StreetPostDir;
				case 30:
					return Filler;
			}

			return xRet;
		} // end tGetFieldValue

		public void tSetFieldValue(short fieldNumber, string fieldValue)
		{
			// Routes through the property setters so each value is capped and then trimmed or
			// padded. An unknown field number is ignored without error.
			switch (fieldNumber)
			{
				case 0:
					HydrantNum = fieldValue;
					break;
				case 1:
					Jurisdiction = fieldValue;
					break;
				case 2:
					Location = fieldValue;
					break;
				case 3:
					StreetNum = fieldValue;
					break;
				case 4:
					StreetName = fieldValue;
					break;
				case 5:
					StreetSuf = fieldValue;
					break;
				case 6:
					StreetApt = fieldValue;
					break;
				case 7:
					District = fieldValue;
					break;
				case 8:
					LastInspectedDate = fieldValue;
					break;
				case 9:
					DateToInspect = fieldValue;
					break;
				case 10:
					InspectedBy = fieldValue;
					break;
				case 11:
					FlowRate = fieldValue;
					break;
				case 12:
					Capacity = fieldValue;
					break;
				case 13:
					OutofOrderYN = fieldValue;
					break;
				case 14:
					Comments1 = fieldValue;
					break;
				case 15:
					Comments2 = fieldValue;
					break;
				case 16:
					Longitude = fieldValue;
					break;
				case 17:
					Latitude = fieldValue;
					break;
				case 18:
					AorI = fieldValue;
					break;
				case 19:
					InspectedByDeptYN = fieldValue;
					break;
				case 20:
					ModifiedDate = fieldValue;
					break;
				case 21:
					ModifiedTime = fieldValue;
					break;
				case 22:
					ModifiedID = fieldValue;
					break;
				case 23:
					ModifiedInSystem = fieldValue;
					break;
				case 24:
					CreatedInSystem = fieldValue;
					break;
				case 25:
					CreatedDate = fieldValue;
					break;
				case 26:
					CreatedTime = fieldValue;
					break;
				case 27:
					CreatedID = fieldValue;
					break;
				case 28:
					StreetPreDir = fieldValue;
					break;
				case 29:
					StreetPostDir = fieldValue;
					break;
				case 30:
					Filler = fieldValue;
					break;
			}
		} // end tSetFieldValue

		public void tClearRec()
		{
			// Assigning the empty string through each setter leaves full-width space-filled fields
			// when AutoTrimFields is off, and empty strings when it is on. Either way, tRecBuffer
			// then yields 639 spaces.
			for(short index = 0; index <= this.tFieldCount - 1; index++)
			{
				this.tSetFieldValue(index, string.Empty);
			}
		} // end tClearRec

		public void tClone(object sourceRecObj)
		{
			try
			{
				if(sourceRecObj != null)
				{
					// Types are compared by simple name only. A same-named type from another
					// namespace passes this test, but the reflective read below then throws into
					// the catch.
					if(sourceRecObj.GetType().Name == this.GetType().Name)
					{
						// Copies through the serialized text, so the source's values arrive as
						// padded 639-character content. They are then stored according to this
						// object's own AutoTrimFields flag, not the source's.
						tRecBuffer = (string)this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
					}
					else
					{
						tRecBuffer = string.Empty;
					}
				}
				else
				{
					// A null source clears the record. Parsing the empty string fails on the first
					// slice, every field receives the empty string, and the setters pad or trim
					// it.
					tRecBuffer = string.Empty;
				}
			}
			catch
			{
				// Any exception during the copy, including a failed reflective read, leaves the
				// record cleared in the same way.
				tRecBuffer = string.Empty;
			}
		}
		#endregion

		#region Format Support
		private string GetAutoTrimmedField(string fieldValue, short fieldLength)
		{
			if (this._autoTrimFields)
			{
				// Trim removes white space at both ends, so leading spaces in the record text are
				// also dropped in this mode.
				return fieldValue.Trim();
			}
			else
			{
				// PadRight never shortens a string, so the setters cap long values before calling
				// this; the result is exactly fieldLength characters.
				return fieldValue.PadRight(fieldLength);
			}
		}

		private void PrepAddToRecord()
		{
			// Must run before the AddToRecord calls, or the new record would be appended to the
			// previous build.
			this._recordToBuild = string.Empty;
		}

		private void AddToRecord(string field, short fieldLength)
		{
			// A positive width pads the segment, while zero or negative appends it unchanged. The
			// tRecBuffer getter relies on this by padding first and passing -1.
			if (fieldLength > 0)
			{
				this._recordToBuild += field.PadRight(fieldLength);
			}
			else
			{
				this._recordToBuild += field;
			}
		}

		private void PrepGetField(string entireRecord)
		{
			this._recordToSplit = entireRecord;
			// Resets the cursor to the 1-based start of the new text. Each tRecBuffer write must
			// call this before GetField, or reading would continue from where the previous parse
			// stopped.
			this._nextStartField = 1;
		}

		/// <summary> 
		/// Attempt to pull the next segment from the 'record to split'.
		/// This procedure relies on the PrepGetField procedure to be called 
		/// prior to calling this procedure.
		///	If the fieldLength is passed as -1, then the rest of the record 
		///	is returned (Var Portion).
		/// If there is an error encountered during execution, an empty
		///	string is returned and no further fields are read.
		/// </summary>
		private string GetField(short fieldLength)
		{
			// Starts empty, so a call made while the cursor is not positive returns the empty
			// string and leaves the cursor unchanged.
			string xResult = string.Empty;

			try
			{
				// Check for initialization
				if (this._nextStartField > 0)
				{
					// A positive width takes exactly that many characters, while zero or negative
					// takes everything from the cursor to the end.
					if (fieldLength > 0)
					{
						// Get the next field segment
						xResult = this._recordToSplit.Substring((this._nextStartField - 1), fieldLength);
						// For example, after HydrantNum (7) the cursor moves from 1 to 8, so
						// Jurisdiction is read starting at index 7.
						this._nextStartField = (short)(this._nextStartField + fieldLength);
						// Check for end of record reached
						if (this._nextStartField > this._recordToSplit.Length)
						{
							// With a full 639-character record, the cursor reaches 640 after
							// Filler and stops here.
							this._nextStartField = -1;
						}
					}
					else
					{
						// Get the rest of record (Var Portion)
						xResult = this._recordToSplit.Substring((this._nextStartField - 1));
						// The rest-of-record branch consumes everything left, so no further reads
						// are possible.
						this._nextStartField = -1;
					}
				}
			}
			catch
			{
				// A slice running past the end, or a null buffer, throws in Substring and lands
				// here. For a 100-character record, StreetApt ends at 95 and is read, but District
				// needs characters 95 to 100. District and every later field therefore get the
				// empty string, and the partial District text is not kept.
				this._nextStartField = -1;
				return string.Empty;
			}

			return xResult;

		}

		/// <summary> 
		/// Returns the entire record.  It pads the record out
		/// with spaces incase it does not contain an entire 
		/// records worth of spaces.
		/// If a smaller length is desired it can be specified
		/// as the smallestLength (to not pad the return to the 
		/// total record length).
		/// </summary>
		private string GetRecord(short smallestLength)
		{
			string xResult = string.Empty;
				
			// Only pads: a build already at or beyond smallestLength is returned unchanged and
			// never cut.
			if (this._recordToBuild.Length < smallestLength)
			{
				if (smallestLength > 0)
				{
					// For example, a 630-character build with smallestLength 639 gets 9 trailing
					// spaces. The Substring then has no effect, because PadRight already produced
					// exactly 639 characters.
					xResult = this._recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
				}
				else
				{
					xResult = this._recordToBuild;
				}
			}
			else
			{
				xResult = this._recordToBuild;
			}

			return xResult;
		}

		/// <summary> 
		/// tRecBuffer returns the entire record. Use this
		/// property to read or write the object to/from the database.
		/// </summary>
		public string tRecBuffer
		{
			set 
			{
				// Set the object fields from the supplied string.
				this.PrepGetField(value);

				// Fields are read strictly in number order because each GetField call continues
				// where the previous one ended; any other order would shift every slice.
				for (short fieldNum = 0; fieldNum <= tFieldCount - 1; fieldNum++)
				{
					if (tFieldName(fieldNum) != "VarPortion")
					{
						// Each slice goes through the property setter, so with AutoTrimFields on,
						// the stored value loses its padding; for example, "A1     " becomes "A1".
						this.tSetFieldValue(fieldNum, this.GetField(tFieldLength(fieldNum)));
					}
					else if (this.tFieldName(fieldNum) == "VarPortion")
					{
						this.tSetFieldValue(fieldNum, this.GetField(-1));
					}
				}
			}

			get 
			{ 
				// Get the object fields and return them as a string.

				string sText = string.Empty;

				// Clears any earlier build so each read of tRecBuffer starts a fresh record.
				this.PrepAddToRecord();

				for (short fieldNum = 0; fieldNum <= tFieldCount - 1; fieldNum++)
				{
					if (tFieldName(fieldNum) != "VarPortion")
					{
						// Values stored trimmed are padded back to their width here, so the output
						// layout does not depend on AutoTrimFields. The -1 tells AddToRecord not
						// to pad again.
						this.AddToRecord(this.tGetFieldValue(fieldNum).PadRight(tFieldLength(fieldNum)), -1);
					}
					else if (tFieldName(fieldNum) == "VarPortion")
					{
						this.AddToRecord(this.tGetFieldValue(fieldNum), -1);
					}
				}

				// Because setters cap every value at its width, the padded segments always total
				// 639, and GetRecord returns the build unchanged.
				return GetRecord(this.tFixedRecLen);
			}
		} // end tRecBuffer

		/// <summary>
		/// Read-only value passed to GetRecord as the minimum output length, fixed at 639 for this
		/// record type.
		/// </summary>
		public short tFixedRecLen
		{
			get
			{
				return _fixedRecordLength;
			}
		}
		#endregion
	}
}
