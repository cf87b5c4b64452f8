/*
 * Holds one fixed-width record of 41 text fields whose layout totals 439 characters, and converts
 * it to and from a single string. Parallel switch tables map each field number to its name, its
 * 0-based start offset, its width and its property. Reading tRecBuffer pads every field to its
 * width and joins them in field order. Writing tRecBuffer walks the string with a 1-based cursor
 * and hands each slice to the matching property setter. Each setter either cuts the value to its
 * width or, depending on AutoTrimFields, trims it or pads it with spaces.
 */
using System;
using QuaveVik.Zalvero.Common.Enumerations;
namespace QuaveVik.Zalvero.Common.Objects
{
	/// <summary>
	///
	/// ZALVERO DVSA record
	///
	/// </summary>
	[Serializable()]
	public class DVSA : IDisposable, IZalveroCommonObject
	{
		#region Variables
		/// <summary>
		/// Set once by Dispose; it is only read as a guard in Dispose(bool).
		/// </summary>
		private bool _disposed;
		/// <summary>
		/// Defaults to false, so property setters pad short values with spaces until AutoTrimFields
		/// is turned on.
		/// </summary>
		private bool _autoTrimFields;
		#endregion
		#region Constructors/Destructors
		public DVSA()
		{
		}
		/// <summary>
		/// Releases nothing but the disposed flag, and tells the garbage collector to skip
		/// finalization for this instance.
		/// </summary>
		public void Dispose()
		{
			Dispose(true);
			System.GC.SuppressFinalize(this);
		}
		/// <summary>
		/// Repeated calls are harmless because the flag is only flipped the first time.
		/// </summary>
		private void Dispose(bool disposing)
		{
			if (!_disposed)
			{
				_disposed = true;
			}
		}
		#endregion
		/// <summary>
		/// Switches every property setter between trimming short values and padding them to their
		/// field width.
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
				// This self-assignment serializes the record and parses it back, so every field
				// passes through its setter again and takes on the new trim mode. For example,
				// with trimming turned on, a padded Troop value "A  " is stored again as "A".
				tRecBuffer = tRecBuffer;
			}
		}
		#region Interfaces
		/// <summary>
		/// Must equal the number of cases, 0 to 40, in each field table, because every field loop
		/// runs from 0 to tFieldCount - 1.
		/// </summary>
		public Int32 tFieldCount { get { return _fieldCount; } }
		/// <summary>
		/// 439 is the minimum length GetRecord produces, and it equals the last start offset (174)
		/// plus the Filler width (265).
		/// </summary>
		public Int16 tFixedRecLen { get { return _fixedRecordLength; } }
		/// <summary>
		/// Returns an empty string for any number outside 0 to 40.
		/// </summary>
		public String tFieldName(Int16 fieldNumber)
		{
			switch(fieldNumber)
			{
				case 0:
					return "DVSANumber";
				case 1:
					return "ORINumber";
				case 2:
					return "Troop";
				case 3:
					return "Barracks";
				case 4:
					return "ReportDate";
				case 5:
					return "ReportTime";
				case 6:
					return "LocationType";
				case 7:
					return "DVProbableCause";
				case 8:
					return "SAProbableCause";
				case 9:
					return "CrimeScenePhotos";
				case 10:
					return "EvidenceCollected";
				case 11:
					return "CourtChargeHeardAt";
				case 12:
					return "ForensicRapeExam";
				case 13:
					return "PoliceContactedLab";
				case 14:
					return "DCYFNotified";
				case 15:
					return "ReportedToAG";
				case 16:
					return "OwnerOfDwelling";
				case 17:
					return "PoliceResponseCount";
				case 18:
					return "LanguageBarrier";
				case 19:
					return "Status";
				case 20:
					return "StatusDate";
				case 21:
					return "ReportingID";
				case 22:
					return "AssistingID";
				case 23:
					return "ApprovalID";
				case 24:
					return "ApprovalDate";
				case 25:
					return "ExportDate";
				case 26:
					return "CreatedDate";
				case 27:
					return "CreatedTime";
				case 28:
					return "CreatedID";
				case 29:
					return "ModifiedDate";
				case 30:
					return "ModifiedTime";
				case 31:
					return "ModifiedID";
				case 32:
					return "Dirty";
				case 33:
					return "DualArrest";
				case 34:
					return "NJTimeSpent";
				case 35:
					return "NJTimeSpentMinutes";
				case 36:
					return "NumAdultDeathsM";
				case 37:
					return "NumAdultDeathsF";
				case 38:
					return "NumJuvenileDeathsM";
				case 39:
					return "NumJuvenileDeathsF";
				case 40:
					return "Filler";
			}
			// Out-of-range field numbers fall through to here.
			return string.Empty;
		}
		/// <summary>
		/// The match is an exact, case-sensitive string switch, and it is the inverse of tFieldName
		/// for numbers 0 to 40.
		/// </summary>
		public Int16 tFieldByName(String fieldName)
		{
			switch(fieldName)
			{
				case "DVSANumber":
					return 0;
				case "ORINumber":
					return 1;
				case "Troop":
					return 2;
				case "Barracks":
					return 3;
				case "ReportDate":
					return 4;
				case "ReportTime":
					return 5;
				case "LocationType":
					return 6;
				case "DVProbableCause":
					return 7;
				case "SAProbableCause":
					return 8;
				case "CrimeScenePhotos":
					return 9;
				case "EvidenceCollected":
					return 10;
				case "CourtChargeHeardAt":
					return 11;
				case "ForensicRapeExam":
					return 12;
				case "PoliceContactedLab":
					return 13;
				case "DCYFNotified":
					return 14;
				case "ReportedToAG":
					return 15;
				case "OwnerOfDwelling":
					return 16;
				case "PoliceResponseCount":
					return 17;
				case "LanguageBarrier":
					return 18;
				case "Status":
					return 19;
				case "StatusDate":
					return 20;
				case "ReportingID":
					return 21;
				case "AssistingID":
					return 22;
				case "ApprovalID":
					return 23;
				case "ApprovalDate":
					return 24;
				case "ExportDate":
					return 25;
				case "CreatedDate":
					return 26;
				case "CreatedTime":
					return 27;
				case "CreatedID":
					return 28;
				case "ModifiedDate":
					return 29;
				case "ModifiedTime":
					return 30;
				case "ModifiedID":
					return 31;
				case "Dirty":
					return 32;
				case "DualArrest":
					return 33;
				case "NJTimeSpent":
					return 34;
				case "NJTimeSpentMinutes":
					return 35;
				case "NumAdultDeathsM":
					return 36;
				case "NumAdultDeathsF":
					return 37;
				case "NumJuvenileDeathsM":
					return 38;
				case "NumJuvenileDeathsF":
					return 39;
				case "Filler":
					return 40;
			}
			// Unknown or differently cased names give -1, which no field table accepts as a valid
			// index.
			return -1;
		}
		/// <summary>
		/// Offsets are 0-based, and each one equals the previous offset plus the previous width:
		/// ORINumber starts at 20 because DVSANumber occupies 0 to 19. tRecBuffer does not read
		/// this table; it parses sequentially, so these values must stay in step with tFieldLength
		/// by hand.
		/// </summary>
		public Int16 tFieldStartPosition(Int16 fieldNumber)
		{
			switch(fieldNumber)
			{
				case 0:
					return 0;
				case 1:
					return 20;
				case 2:
					return 29;
				case 3:
					return 32;
				case 4:
					return 35;
				case 5:
					return 43;
				case 6:
					return 47;
				case 7:
					return 49;
				case 8:
					return 50;
				case 9:
					return 51;
				case 10:
					return 52;
				case 11:
					return 53;
				case 12:
					return 63;
				case 13:
					return 64;
				case 14:
					return 65;
				case 15:
					return 66;
				case 16:
					return 67;
				case 17:
					return 69;
				case 18:
					return 71;
				case 19:
					return 72;
				case 20:
					return 74;
				case 21:
					return 82;
				case 22:
					return 89;
				case 23:
					return 96;
				case 24:
					return 103;
				case 25:
					return 111;
				case 26:
					return 119;
				case 27:
					return 127;
				case 28:
					return 131;
				case 29:
					return 138;
				case 30:
					return 146;
				case 31:
					return 150;
				case 32:
					return 157;
				case 33:
					return 158;
				case 34:
					return 159;
				case 35:
					return 164;
				case 36:
					return 166;
				case 37:
					return 168;
				case 38:
					return 170;
				case 39:
					return 172;
				case 40:
					return 174;
			}
			// An unknown field number also gives 0, which cannot be told apart from the real
			// offset of field 0.
			return 0;
		}
		/// <summary>
		/// These widths must match the cut-off lengths in the property setters, or serialized
		/// fields would be padded or parsed at a different width than the setters allow.
		/// </summary>
		public Int16 tFieldLength(Int16 fieldNumber)
		{
			switch(fieldNumber)
			{
				case 0:
					return 20;
				case 1:
					return 9;
				case 2:
					return 3;
				case 3:
					return 3;
				case 4:
					return 8;
				case 5:
					return 4;
				case 6:
					return 2;
				case 7:
					return 1;
				case 8:
					return 1;
				case 9:
					return 1;
				case 10:
					return 1;
				case 11:
					return 10;
				case 12:
					return 1;
				case 13:
					return 1;
				case 14:
					return 1;
				case 15:
					return 1;
				case 16:
					return 2;
				case 17:
					return 2;
				case 18:
					return 1;
				case 19:
					return 2;
				case 20:
					return 8;
				case 21:
					return 7;
				case 22:
					return 7;
				case 23:
					return 7;
				case 24:
					return 8;
				case 25:
					return 8;
				case 26:
					return 8;
				case 27:
					return 4;
				case 28:
					return 7;
				case 29:
					return 8;
				case 30:
					return 4;
				case 31:
					return 7;
				case 32:
					return 1;
				case 33:
					return 1;
				case 34:
					return 5;
				case 35:
					return 2;
				case 36:
					return 2;
				case 37:
					return 2;
				case 38:
					return 2;
				case 39:
					return 2;
				case 40:
					// Filler takes the remainder of the layout: 439 - 174 = 265.
					return 265;
			}
			// A width of 0 for an unknown field makes the tRecBuffer setter's GetField take its
			// rest-of-string branch.
			return 0;
		}
		/// <summary>
		/// Returns the property value as stored, which may be trimmed or padded depending on
		/// AutoTrimFields, and an empty string for unknown numbers.
		/// </summary>
		public String tGetFieldValue(Int16 fieldNumber)
		{
			switch(fieldNumber)
			{
				case 0:
					return DVSANumber;
				case 1:
					return ORINumber;
				case 2:
					return Troop;
				case 3:
					return Barracks;
				case 4:
					return ReportDate;
				case 5:
					return ReportTime;
				case 6:
					return LocationType;
				case 7:
					return DVProbableCause;
				case 8:
					return SAProbableCause;
				case 9:
					return CrimeScenePhotos;
				case 10:
					return EvidenceCollected;
				case 11:
					return CourtChargeHeardAt;
				case 12:
					return ForensicRapeExam;
				case 13:
					return PoliceContactedLab;
				case 14:
					return DCYFNotified;
				case 15:
					return ReportedToAG;
				case 16:
					return OwnerOfDwelling;
				case 17:
					return PoliceResponseCount;
				case 18:
					return LanguageBarrier;
				case 19:
					return Status;
				case 20:
					return StatusDate;
				case 21:
					return ReportingID;
				case 22:
					return AssistingID;
				case 23:
					return ApprovalID;
				case 24:
					return ApprovalDate;
				case 25:
					return ExportDate;
				case 26:
					return CreatedDate;
				case 27:
					return CreatedTime;
				case 28:
					return CreatedID;
				case 29:
					return ModifiedDate;
				case 30:
					return ModifiedTime;
				case 31:
					return ModifiedID;
				case 32:
					return Dirty;
				case 33:
					return DualArrest;
				case 34:
					return NJTimeSpent;
				case 35:
					return NJTimeSpentMinutes;
				case 36:
					return NumAdultDeathsM;
				case 37:
					return NumAdultDeathsF;
				case 38:
					return NumJuvenileDeathsM;
				case 39:
					return NumJuvenileDeathsF;
				case 40:
					return Filler;
			}
			return string.Empty;
		}
		/// <summary>
		/// Routes the value through the property setter, so truncation and trimming or padding
		/// apply. An unknown number is ignored, and a null value throws when the setter reads its
		/// Length.
		/// </summary>
		public void tSetFieldValue(Int16 fieldNumber, String fieldValue)
		{
			switch(fieldNumber)
			{
				case 0:
					DVSANumber = fieldValue;
					return;
				case 1:
					ORINumber = fieldValue;
					return;
				case 2:
					Troop = fieldValue;
					return;
				case 3:
					Barracks = fieldValue;
					return;
				case 4:
					ReportDate = fieldValue;
					return;
				case 5:
					ReportTime = fieldValue;
					return;
				case 6:
					LocationType = fieldValue;
					return;
				case 7:
					DVProbableCause = fieldValue;
					return;
				case 8:
					SAProbableCause = fieldValue;
					return;
				case 9:
					CrimeScenePhotos = fieldValue;
					return;
				case 10:
					EvidenceCollected = fieldValue;
					return;
				case 11:
					CourtChargeHeardAt = fieldValue;
					return;
				case 12:
					ForensicRapeExam = fieldValue;
					return;
				case 13:
					PoliceContactedLab = fieldValue;
					return;
				case 14:
					DCYFNotified = fieldValue;
					return;
				case 15:
					ReportedToAG = fieldValue;
					return;
				case 16:
					OwnerOfDwelling = fieldValue;
					return;
				case 17:
					PoliceResponseCount = fieldValue;
					return;
				case 18:
					LanguageBarrier = fieldValue;
					return;
				case 19:
					Status = fieldValue;
					return;
				case 20:
					StatusDate = fieldValue;
					return;
				case 21:
					ReportingID = fieldValue;
					return;
				case 22:
					AssistingID = fieldValue;
					return;
				case 23:
					ApprovalID = fieldValue;
					return;
				case 24:
					ApprovalDate = fieldValue;
					return;
				case 25:
					ExportDate = fieldValue;
					return;
				case 26:
					CreatedDate = fieldValue;
					return;
				case 27:
					CreatedTime = fieldValue;
					return;
				case 28:
					CreatedID = fieldValue;
					return;
				case 29:
					ModifiedDate = fieldValue;
					return;
				case 30:
					ModifiedTime = fieldValue;
					return;
				case 31:
					ModifiedID = fieldValue;
					return;
				case 32:
					Dirty = fieldValue;
					return;
				case 33:
					DualArrest = fieldValue;
					return;
				case 34:
					NJTimeSpent = fieldValue;
					return;
				case 35:
					NJTimeSpentMinutes = fieldValue;
					return;
				case 36:
					NumAdultDeathsM = fieldValue;
					return;
				case 37:
					NumAdultDeathsF = fieldValue;
					return;
				case 38:
					NumJuvenileDeathsM = fieldValue;
					return;
				case 39:
					NumJuvenileDeathsF = fieldValue;
					return;
				case 40:
					Filler = fieldValue;
					return;
			}
		}
		/// <summary>
		/// Sets each field to an empty string through its setter, so with AutoTrimFields off every
		/// field becomes spaces of its full width, and with it on every field is empty.
		/// </summary>
		public void tClearRec()
		{
			for (Int16 itemCounter = 0;itemCounter <= (tFieldCount - 1);itemCounter++)
			{
				tSetFieldValue(itemCounter, string.Empty);
			}
		}
		/// <summary>
		/// The getter and the setter share the _recordToBuild and _recordToSplit helper state, so
		/// they are not safe to run at the same time on one instance.
		/// </summary>
		public String tRecBuffer
		{
			get
			{
				// Resets the build buffer so that output from a previous read is not appended to.
				PrepAddToRecord();
				for	(Int16 itemCounter = 0; itemCounter <= (tFieldCount - 1); itemCounter++)
				{
					if(tFieldName(itemCounter) != "VarPortion")
					{
						// Each value is padded to its width here, because AddToRecord is passed -1
						// and only concatenates; a trimmed field such as an empty Troop still
						// takes 3 characters.
						AddToRecord(tGetFieldValue(itemCounter).PadRight(tFieldLength(itemCounter)), -1);
					}
					else if(tFieldName(itemCounter) == "VarPortion")
					{
						AddToRecord(tGetFieldValue(itemCounter), -1);
					}
				}
				// Since every stored value is at most its width, the joined string is exactly 439
				// characters, and GetRecord only pads when it is shorter.
				return GetRecord(tFixedRecLen);
			}
			set
			{
				// The cursor starts at 1, and the fields must be read in field order because each
				// GetField call advances it by that field's width.
				PrepGetField(value);
				for	(Int16 itemCounter = 0; itemCounter <= (tFieldCount - 1); itemCounter++)
				{
					if(tFieldName(itemCounter) != "VarPortion")
					{
						// Once the string runs out, GetField returns empty strings, so any
						// remaining fields are cleared through their setters rather than left
						// unchanged.
						tSetFieldValue(itemCounter, GetField(tFieldLength(itemCounter)));
					}
					else if(tFieldName(itemCounter) == "VarPortion")
					{
						tSetFieldValue(itemCounter, GetField(-1));	//-1 means the rest of the field
					}
				}
			}
		}
		/// <summary>
		/// Copies another record by passing its serialized string through this record's parser. A
		/// null source, a source of another type, or any exception leaves this record cleared
		/// instead.
		/// </summary>
		public void tClone(object sourceRecObj)
		{
			try
			{
				if(sourceRecObj != null)
				{
					// Only the short type name is compared, not the namespace or assembly.
					if(sourceRecObj.GetType().Name == GetType().Name)
					{
						// The property is fetched through reflection from this record's own type
						// and then read from the source object.
						tRecBuffer = (String)(GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj,null));
					}
					else
					{
						// An empty buffer makes the first GetField call throw internally and set
						// the cursor to -1, so every field is set to an empty string, with the
						// same result as tClearRec.
						tRecBuffer = string.Empty;
					}
				}
				else
				{
					tRecBuffer = string.Empty;
				}
			}
			catch
			{
				// Any failure while reading or parsing the source still leaves the record cleared
				// rather than half copied.
				tRecBuffer = string.Empty;
			}
		}
		#endregion
		#region Fields
		/// <summary>
		/// Works as the minimum length of the serialized record, and must stay equal to the sum of
		/// all widths in tFieldLength.
		/// </summary>
		private Int16 _fixedRecordLength = 439;
		private Int32 _fieldCount = 41;
		/// <summary>
		/// Properties start as empty strings rather than padded ones, so a new record reads back
		/// empty values until each setter has run once.
		/// </summary>
		private String _dVSANumber = string.Empty;
		private String _oRINumber = string.Empty;
		private String _troop = string.Empty;
		private String _barracks = string.Empty;
		private String _reportDate = string.Empty;
		private String _reportTime = string.Empty;
		private String _locationType = string.Empty;
		private String _dVProbableCause = string.Empty;
		private String _sAProbableCause = string.Empty;
		private String _crimeScenePhotos = string.Empty;
		private String _evidenceCollected = string.Empty;
		private String _courtChargeHeardAt = string.Empty;
		private String _forensicRapeExam = string.Empty;
		private String _policeContactedLab = string.Empty;
		private String _dCYFNotified = string.Empty;
		private String _reportedToAG = string.Empty;
		private String _ownerOfDwelling = string.Empty;
		private String _policeResponseCount = string.Empty;
		private String _languageBarrier = string.Empty;
		private String _status = string.Empty;
		private String _statusDate = string.Empty;
		private String _reportingID = string.Empty;
		private String _assistingID = string.Empty;
		private String _approvalID = string.Empty;
		private String _approvalDate = string.Empty;
		private String _exportDate = string.Empty;
		private String _createdDate = string.Empty;
		private String _createdTime = string.Empty;
		private String _createdID = string.Empty;
		private String _modifiedDate = string.Empty;
		private String _modifiedTime = string.Empty;
		private String _modifiedID = string.Empty;
		private String _dirty = string.Empty;
		private String _dualArrest = string.Empty;
		private String _nJTimeSpent = string.Empty;
		private String _nJTimeSpentMinutes = string.Empty;
		private String _numAdultDeathsM = string.Empty;
		private String _numAdultDeathsF = string.Empty;
		private String _numJuvenileDeathsM = string.Empty;
		private String _numJuvenileDeathsF = string.Empty;
		private String _filler = string.Empty;
		#endregion
		#region Properties
		/// <summary>
		/// Every property below follows this same pattern with its own width. The setter throws on
		/// null because it reads value.Length.
		/// </summary>
		public String DVSANumber
		{
			get
			{
				return _dVSANumber;
			}
			set
			{
				// A longer value is cut to 20 characters and is never trimmed, even when
				// AutoTrimFields is on.
				if(value.Length > 20)
				{
					_dVSANumber = value.Substring(0, 20);
				}
				else
				{
					// A value of 20 characters or fewer is trimmed or right-padded to 20; for
					// example, "123" becomes "123" followed by 17 spaces when trimming is off.
					_dVSANumber = GetAutoTrimmedField(value, 20);
				}
			}
		}
		public String ORINumber
		{
			get
			{
				return _oRINumber;
			}
			set
			{
				if(value.Length > 9)
				{
					_oRINumber = value.Substring(0, 9);
				}
				else
				{
					_oRINumber = GetAutoTrimmedField(value, 9);
				}
			}
		}
		public String Troop
		{
			get
			{
				return _troop;
			}
			set
			{
				if(value.Length > 3)
				{
					_troop = value.Substring(0, 3);
				}
				else
				{
					_troop = GetAutoTrimmedField(value, 3);
				}
			}
		}
		public String Barracks
		{
			get
			{
				return _barracks;
			}
			set
			{
				if(value.Length > 3)
				{
					_barracks = value.Substring(0, 3);
				}
				else
				{
					_barracks = GetAutoTrimmedField(value, 3);
				}
			}
		}
		public String ReportDate
		{
			get
			{
				return _reportDate;
			}
			set
			{
				if(value.Length > 8)
				{
					_reportDate = value.Substring(0, 8);
				}
				else
				{
					_reportDate = GetAutoTrimmedField(value, 8);
				}
			}
		}
		public String ReportTime
		{
			get
			{
				return _reportTime;
			}
			set
			{
				if(value.Length > 4)
				{
					_reportTime = value.Substring(0, 4);
				}
				else
				{
					_reportTime = GetAutoTrimmedField(value, 4);
				}
			}
		}
		public String LocationType
		{
			get
			{
				return _locationType;
			}
			set
			{
				if(value.Length > 2)
				{
					_locationType = value.Substring(0, 2);
				}
				else
				{
					_locationType = GetAutoTrimmedField(value, 2);
				}
			}
		}
		public String DVProbableCause
		{
			get
			{
				return _dVProbableCause;
			}
			set
			{
				if(value.Length > 1)
				{
					_dVProbableCause = value.Substring(0, 1);
				}
				else
				{
					_dVProbableCause = GetAutoTrimmedField(value, 1);
				}
			}
		}
		public String SAProbableCause
		{
			get
			{
				return _sAProbableCause;
			}
			set
			{
				if(value.Length > 1)
				{
					_sAProbableCause = value.Substring(0, 1);
				}
				else
				{
					_sAProbableCause = GetAutoTrimmedField(value, 1);
				}
			}
		}
		public String CrimeScenePhotos
		{
			get
			{
				return _crimeScenePhotos;
			}
			set
			{
				if(value.Length > 1)
				{
					_crimeScenePhotos = value.Substring(0, 1);
				}
				else
				{
					_crimeScenePhotos = GetAutoTrimmedField(value, 1);
				}
			}
		}
		public String EvidenceCollected
		{
			get
			{
				return _evidenceCollected;
			}
			set
			{
				if(value.Length > 1)
				{
					_evidenceCollected = value.Substring(0, 1);
				}
				else
				{
					_evidenceCollected = GetAutoTrimmedField(value, 1);
				}
			}
		}
		/// <summary>
		/// With a width of 10, an 11-character value loses its last character, while a 4-character
		/// value is either trimmed or padded to 10.
		/// </summary>
		public String CourtChargeHeardAt
		{
			get
			{
				return _courtChargeHeardAt;
			}
			set
			{
				if(value.Length > 10)
				{
					_courtChargeHeardAt = value.Substring(0, 10);
				}
				else
				{
					_courtChargeHeardAt = GetAutoTrimmedField(value, 10);
				}
			}
		}
		public String ForensicRapeExam
		{
			get
			{
				return _forensicRapeExam;
			}
			set
			{
				if(value.Length > 1)
				{
					_forensicRapeExam = value.Substring(0, 1);
				}
				else
				{
					_forensicRapeExam = GetAutoTrimmedField(value, 1);
				}
			}
		}
		public String PoliceContactedLab
		{
			get
			{
				return _policeContactedLab;
			}
			set
			{
				if(value.Length > 1)
				{
					_policeContactedLab = value.Substring(0, 1);
				}
				else
				{
					_policeContactedLab = GetAutoTrimmedField(value, 1);
				}
			}
		}
		public String DCYFNotified
		{
			get
			{
				return _dCYFNotified;
			}
			set
			{
				if(value.Length > 1)
				{
					_dCYFNotified = value.Substring(0, 1);
				}
				else
				{
					_dCYFNotified = GetAutoTrimmedField(value, 1);
				}
			}
		}
		public String ReportedToAG
		{
			get
			{
				return _reportedToAG;
			}
			set
			{
				if(value.Length > 1)
				{
					_reportedToAG = value.Substring(0, 1);
				}
				else
				{
					_reportedToAG = GetAutoTrimmedField(value, 1);
				}
			}
		}
		public String OwnerOfDwelling
		{
			get
			{
				return _ownerOfDwelling;
			}
			set
			{
				if(value.Length > 2)
				{
					_ownerOfDwelling = value.Substring(0, 2);
				}
				else
				{
					_ownerOfDwelling = GetAutoTrimmedField(value, 2);
				}
			}
		}
		public String PoliceResponseCount
		{
			get
			{
				return _policeResponseCount;
			}
			set
			{
				if(value.Length > 2)
				{
					_policeResponseCount = value.Substring(0, 2);
				}
				else
				{
					_policeResponseCount = GetAutoTrimmedField(value, 2);
				}
			}
		}
		public String LanguageBarrier
		{
			get
			{
				return _languageBarrier;
			}
			set
			{
				if(value.Length > 1)
				{
					_languageBarrier = value.Substring(0, 1);
				}
				else
				{
					_languageBarrier = GetAutoTrimmedField(value, 1);
				}
			}
		}
		public String Status
		{
			get
			{
				return _status;
			}
			set
			{
				if(value.Length > 2)
				{
					_status = value.Substring(0, 2);
				}
				else
				{
					_status = GetAutoTrimmedField(value, 2);
				}
			}
		}
		public String StatusDate
		{
			get
			{
				return _statusDate;
			}
			set
			{
				if(value.Length > 8)
				{
					_statusDate = value.Substring(0, 8);
				}
				else
				{
					_statusDate = GetAutoTrimmedField(value, 8);
				}
			}
		}
		public String ReportingID
		{
			get
			{
				return _reportingID;
			}
			set
			{
				if(value.Length > 7)
				{
					_reportingID = value.Substring(0, 7);
				}
				else
				{
					_reportingID = GetAutoTrimmedField(value, 7);
				}
			}
		}
		public String AssistingID
		{
			get
			{
				return _assistingID;
			}
			set
			{
				if(value.Length > 7)
				{
					_assistingID = value.Substring(0, 7);
				}
				else
				{
					_assistingID = GetAutoTrimmedField(value, 7);
				}
			}
		}
		public String ApprovalID
		{
			get
			{
				return _approvalID;
			}
			set
			{
				if(value.Length > 7)
				{
					_approvalID = value.Substring(0, 7);
				}
				else
				{
					_approvalID = GetAutoTrimmedField(value, 7);
				}
			}
		}
		public String ApprovalDate
		{
			get
			{
				return _approvalDate;
			}
			set
			{
				if(value.Length > 8)
				{
					_approvalDate = value.Substring(0, 8);
				}
				else
				{
					_approvalDate = GetAutoTrimmedField(value, 8);
				}
			}
		}
		public String ExportDate
		{
			get
			{
				return _exportDate;
			}
			set
			{
				if(value.Length > 8)
				{
					_exportDate = value.Substring(0, 8);
				}
				else
				{
					_exportDate = GetAutoTrimmedField(value, 8);
				}
			}
		}
		public String CreatedDate
		{
			get
			{
				return _createdDate;
			}
			set
			{
				if(value.Length > 8)
				{
					_createdDate = value.Substring(0, 8);
				}
				else
				{
					_createdDate = GetAutoTrimmedField(value, 8);
				}
			}
		}
		public String CreatedTime
		{
			get
			{
				return _createdTime;
			}
			set
			{
				if(value.Length > 4)
				{
					_createdTime = value.Substring(0, 4);
				}
				else
				{
					_createdTime = GetAutoTrimmedField(value, 4);
				}
			}
		}
		public String CreatedID
		{
			get
			{
				return _createdID;
			}
			set
			{
				if(value.Length > 7)
				{
					_createdID = value.Substring(0, 7);
				}
				else
				{
					_createdID = GetAutoTrimmedField(value, 7);
				}
			}
		}
		public String ModifiedDate
		{
			get
			{
				return _modifiedDate;
			}
			set
			{
				if(value.Length > 8)
				{
					_modifiedDate = value.Substring(0, 8);
				}
				else
				{
					_modifiedDate = GetAutoTrimmedField(value, 8);
				}
			}
		}
		public String ModifiedTime
		{
			get
			{
				return _modifiedTime;
			}
			set
			{
				if(value.Length > 4)
				{
					_modifiedTime = value.Substring(0, 4);
				}
				else
				{
					_modifiedTime = GetAutoTrimmedField(value, 4);
				}
			}
		}
		public String ModifiedID
		{
			get
			{
				return _modifiedID;
			}
			set
			{
				if(value.Length > 7)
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
		/// Dirty is an ordinary one-character text field here; nothing in this class sets it
		/// automatically when other fields change.
		/// </summary>
		public String Dirty
		{
			get
			{
				return _dirty;
			}
			set
			{
				if(value.Length > 1)
				{
					_dirty = value.Substring(0, 1);
				}
				else
				{
					_dirty = GetAutoTrimmedField(value, 1);
				}
			}
		}
		public String DualArrest
		{
			get
			{
				return _dualArrest;
			}
			set
			{
				if(value.Length > 1)
				{
					_dualArrest = value.Substring(0, 1);
				}
				else
				{
					_dualArrest = GetAutoTrimmedField(value, 1);
				}
			}
		}
		public String NJTimeSpent
		{
			get
			{
				return _nJTimeSpent;
			}
			set
			{
				if(value.Length > 5)
				{
					_nJTimeSpent = value.Substring(0, 5);
				}
				else
				{
					_nJTimeSpent = GetAutoTrimmedField(value, 5);
				}
			}
		}
		public String NJTimeSpentMinutes
		{
			get
			{
				return _nJTimeSpentMinutes;
			}
			set
			{
				if(value.Length > 2)
				{
					_nJTimeSpentMinutes = value.Substring(0, 2);
				}
				else
				{
					_nJTimeSpentMinutes = GetAutoTrimmedField(value, 2);
				}
			}
		}
		public String NumAdultDeathsM
		{
			get
			{
				return _numAdultDeathsM;
			}
			set
			{
				if(value.Length > 2)
				{
					_numAdultDeathsM = value.Substring(0, 2);
				}
				else
				{
					_numAdultDeathsM = GetAutoTrimmedField(value, 2);
				}
			}
		}
		public String NumAdultDeathsF
		{
			get
			{
				return _numAdultDeathsF;
			}
			set
			{
				if(value.Length > 2)
				{
					_numAdultDeathsF = value.Substring(0, 2);
				}
				else
				{
					_numAdultDeathsF = GetAutoTrimmedField(value, 2);
				}
			}
		}
		public String NumJuvenileDeathsM
		{
			get
			{
				return _numJuvenileDeathsM;
			}
			set
			{
				if(value.Length > 2)
				{
					_numJuvenileDeathsM = value.Substring(0, 2);
				}
				else
				{
					_numJuvenileDeathsM = GetAutoTrimmedField(value, 2);
				}
			}
		}
		public String NumJuvenileDeathsF
		{
			get
			{
				return _numJuvenileDeathsF;
			}
			set
			{
				if(value.Length > 2)
				{
					_numJuvenileDeathsF = value.Substring(0, 2);
				}
				else
				{
					_numJuvenileDeathsF = GetAutoTrimmedField(value, 2);
				}
			}
		}
		/// <summary>
		/// Filler is the widest field, and the parser fills it from the final 265 characters of a
		/// 439-character buffer.
		/// </summary>
		public String Filler
		{
			get
			{
				return _filler;
			}
			set
			{
				if(value.Length > 265)
				{
					_filler = value.Substring(0, 265);
				}
				else
				{
					_filler = GetAutoTrimmedField(value, 265);
				}
			}
		}
		/// <summary>
		/// Used only for values no longer than fieldLength. Trim removes leading spaces as well, so
		/// " 7" stored with trimming on becomes "7".
		/// </summary>
		private String GetAutoTrimmedField( String fieldValue, Int16 fieldLength)
		{
			if(_autoTrimFields)
				return fieldValue.Trim();
			else
				return fieldValue.PadRight(fieldLength);
		}
		#endregion
		#region Helpers
		/// <summary>
		/// Accumulates the serialized string; PrepAddToRecord must run before the first
		/// AddToRecord.
		/// </summary>
		private String _recordToBuild;
		private void PrepAddToRecord()
		{
			_recordToBuild = string.Empty;
		}
		/// <summary>
		/// A positive fieldLength pads the field here. A zero or negative one, as tRecBuffer always
		/// passes, appends it unchanged.
		/// </summary>
		private void AddToRecord(String field, Int16 fieldLength)
		{
			if(fieldLength > 0)
			{
				_recordToBuild = _recordToBuild + field.PadRight(fieldLength);
			}
			else
			{
				_recordToBuild = _recordToBuild + field;
			}
		}
		/// <summary>
		/// Holds the string being parsed by the tRecBuffer setter.
		/// </summary>
		private String _recordToSplit;
		/// <summary>
		/// Holds the 1-based position of the next character to read; -1 marks that parsing has
		/// stopped and later calls return empty strings.
		/// </summary>
		private Int16 _nextStartField;
		/// <summary>
		/// Must be called before the first GetField of each parse, or the cursor would continue
		/// from the previous parse.
		/// </summary>
		private void PrepGetField(String entireRecord)
		{
			_recordToSplit = entireRecord;
			// Starts at 1 rather than 0 so that 0 and negative values can both mean "stop
			// reading".
			_nextStartField = 1;
		}
		/// <summary>
		/// Returns the next fieldLength characters, or the rest of the string for a non-positive
		/// length, and advances the cursor.
		/// </summary>
		private String GetField(Int16 fieldLength)
		{
			String retString = string.Empty;
			try
			{
				// Once the cursor is -1, every later call returns an empty string without touching
				// the buffer.
				if(_nextStartField > 0)
				{
					if(fieldLength > 0)
					{
						// Substring throws when fewer than fieldLength characters remain, so a
						// field cut off at the end is returned empty, not partially. For example,
						// with a 430-character buffer, Filler needs characters 174 to 438 and
						// comes back empty.
						retString = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
						_nextStartField += fieldLength;
						// For a buffer of exactly 439 characters, the cursor reaches 440 after
						// Filler and is set to -1 here.
						if(_nextStartField > _recordToSplit.Length)
						{
							_nextStartField = -1;
						}
					}
					else
					{
						// Takes everything from the cursor to the end, however long, and then
						// stops further reads.
						retString = _recordToSplit.Substring(_nextStartField - 1);
						_nextStartField = -1;
					}
				}
			}
			catch
			{
				// Also catches a null buffer, so parsing null clears all remaining fields instead
				// of throwing out of the setter.
				_nextStartField = -1;
				return string.Empty;
			}
			return retString;
		}
		/// <summary>
		/// Pads a short built string up to smallestLength, but never truncates a longer one.
		/// </summary>
		private String GetRecord(Int16 smallestLength)
		{
			String retString = string.Empty;
			// With smallestLength 439, a 400-character build gets 39 spaces appended; the
			// Substring only confirms the padded length.
			if(_recordToBuild.Length < smallestLength)
			{
				if(smallestLength > 0)
				{
					retString = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
				}
				else
				{
					retString = _recordToBuild;
				}
			}
			else
			{
				// A build of smallestLength characters or longer is returned as is, so any extra
				// length from the fields passes through unchanged.
				retString = _recordToBuild;
			}
			return retString;
		}
		#endregion
	}
}
