/*
 * Holds one fixed-width record of 41 text fields that together span 421 characters, and converts
 * between those field values and the record string. Reading tRecBuffer joins every field, padded
 * to its width, in field-number order. Assigning tRecBuffer moves a 1-based cursor through the
 * string and passes each slice to the matching property setter. After construction, every write to
 * a field goes through those setters, whether it comes from a property, tSetFieldValue, tClearRec,
 * tClone or a parse, and the setters cut each value to its width and then pad or trim it according
 * to AutoTrimFields. The numeric methods tFieldName, tFieldByName, tFieldLength,
 * tFieldStartPosition, tGetFieldValue and tSetFieldValue share the same 0 to 40 field numbering,
 * and they must stay in step with each other and with the property list.
 */
using System;

namespace QuaveVik.Zalvero.Common.Objects
{
	#region TRecordClass

	/// <summary>
	/// The widths in tFieldLength add up to exactly 421, the value of _fixedRecordLength. Because
	/// of that, a record built from values the setters have already cut to width comes out at that
	/// length without any extra padding from GetRecord.
	/// </summary>
	[Serializable()]
	public class N5_3: IDisposable, IZalveroCommonObject
	{
		#region TFields

		/// <summary>
		/// Set by the first Dispose call, so later calls do nothing more.
		/// </summary>
		private bool _disposed;
		/// <summary>
		/// Defaults to false. When it is true, setters trim values that fit their width instead of
		/// right-padding them with spaces; values longer than the width are cut but not trimmed.
		/// </summary>
		private bool _autoTrimFields;
		/// <summary>
		/// The string being parsed by the tRecBuffer setter, which GetField reads slices from; a
		/// parse and a build both keep their progress in instance fields, so one instance can run
		/// only one of them at a time.
		/// </summary>
		private String _recordToSplit;
		/// <summary>
		/// The 1-based position in _recordToSplit of the next character GetField will read. A value
		/// of -1 means the record is exhausted or a read failed, and from then on every GetField
		/// returns an empty string.
		/// </summary>
		private short _nextStartField;
		/// <summary>
		/// Collects the record during the tRecBuffer getter, and PrepAddToRecord resets it at the
		/// start of each build.
		/// </summary>
		private String _recordToBuild;
		
		/// <summary>
		/// The minimum length of a built record, equal to the sum of the 41 widths in tFieldLength
		/// (2 + 5 + 20 + ... + 7 + 162 = 421).
		/// </summary>
		private short _fixedRecordLength = 421;
		/// <summary>
		/// Loops over fields run from 0 to this value minus 1, which matches cases 0 to 40 in the
		/// switch-based methods.
		/// </summary>
		private int _fieldCount = 41;
		/// <summary>
		/// Field values start as empty strings, not padded ones, because field initialisers skip
		/// the property setters.
		/// </summary>
		private String _deptState = String.Empty;
		private String _deptFDID = String.Empty;
		private String _incidentNum = String.Empty;
		private String _exposure = String.Empty;
		private String _structType = String.Empty;
		private String _structStatus = String.Empty;
		private String _storiesAbove = String.Empty;
		private String _storiesBelow = String.Empty;
		private String _buildingLength = String.Empty;
		private String _buildingWidth = String.Empty;
		private String _squareFeet = String.Empty;
		private String _fireOrigin = String.Empty;
		private String _fireSpread = String.Empty;
		private String _storiesDamagedMinor = String.Empty;
		private String _storiesDamagedSignificant = String.Empty;
		private String _storiesDamagedHeavy = String.Empty;
		private String _storiesDamagedExtreme = String.Empty;
		private String _itemContribToSpread = String.Empty;
		private String _materialContribToSpread = String.Empty;
		private String _detectorPresence = String.Empty;
		private String _detectorType = String.Empty;
		private String _detectorTypeOther = String.Empty;
		private String _detectorPower = String.Empty;
		private String _detectorPowerOther = String.Empty;
		private String _detectorOperation = String.Empty;
		private String _detectorEffective = String.Empty;
		private String _detectorFailure = String.Empty;
		private String _detectorFailureOther = String.Empty;
		private String _aESPresence = String.Empty;
		private String _aESType = String.Empty;
		private String _aESOperation = String.Empty;
		private String _numOfSprinklers = String.Empty;
		private String _aESFailure = String.Empty;
		private String _aESFailureOther = String.Empty;
		private String _createdDate = String.Empty;
		private String _createdTime = String.Empty;
		private String _createdID = String.Empty;
		private String _modifiedDate = String.Empty;
		private String _modifiedTime = String.Empty;
		private String _modifiedID = String.Empty;
		/// <summary>
		/// Starts at offset 259 and is the last 162 characters of the record.
		/// </summary>
		private String _filler = String.Empty;

		#endregion TFields

		#region TProperties
		/// <summary>
		/// Assigning tRecBuffer to itself builds the record from the current values and parses it
		/// straight back, so every field runs through its setter again under the new setting. For
		/// example, DeptFDID "12" becomes "12   " when trimming is turned off, and "12   " becomes
		/// "12" when it is turned on.
		/// </summary>
		public bool AutoTrimFields { get { return _autoTrimFields; } set {_autoTrimFields = value; tRecBuffer = tRecBuffer;} }
		public int tFieldCount { get { return _fieldCount; } }
		public short tFixedRecLen { get { return _fixedRecordLength; } }
		/// <summary>
		/// The getter writes fields in number order and the setter reads them back in the same
		/// order. Round-tripping a record therefore gives back the same values, trimmed or padded
		/// according to AutoTrimFields.
		/// </summary>
		public String tRecBuffer
		{
			get
			{
				String recordToReturn = String.Empty;
				// Clears the shared build buffer so the new record does not carry text left over
				// from an earlier read.
				PrepAddToRecord();

				for(short i = 0; i <= this.tFieldCount - 1; i++)
				{
					// tFieldName never returns VarPortion, so every field takes this branch. Since
					// the setters have already cut each value to its width, each field adds
					// exactly tFieldLength characters.
					if(this.tFieldName(i) != "VarPortion")
					{
						// Padding happens here, so AddToRecord is passed -1 and appends the text
						// unchanged.
						AddToRecord(this.tGetFieldValue(i).PadRight(this.tFieldLength(i)), -1); //Word Field
					}
					else if(this.tFieldName(i) == "VarPortion")
					{
						// Appends the value without padding; no field of this layout reaches this
						// branch.
						AddToRecord(this.tGetFieldValue(i), -1); //Raw Field
					}
				}
				// The built string is already 421 characters long, so GetRecord returns it
				// unchanged.
				return GetRecord(tFixedRecLen); //use with tRecLen to pad and trim
			}
			set
			{
				// Places the cursor at position 1 of the incoming string. A null value makes the
				// first GetField throw inside its catch, so every field is then set from an empty
				// string.
				PrepGetField(value);

				for(short i = 0; i <= this.tFieldCount - 1; i++)
				{
					if(this.tFieldName(i) != "VarPortion")
					{
						// Each slice passes through the property setter, which trims or pads it.
						// For example, with a 10-character input, DeptState gets characters 1-2
						// and DeptFDID gets 3-7. IncidentNum would need characters 8-27, so it
						// fails and it and every later field are set from an empty string, which
						// drops the last three input characters.
						tSetFieldValue(i, GetField(this.tFieldLength(i))); //Word Field
					}
					else if(this.tFieldName(i) == "VarPortion")
					{
						// Would take all text after the cursor; not reached for this layout.
						tSetFieldValue(i, GetField(-1)); //Raw Field
					}
				}
			}
		}
		/// <summary>
		/// Each setter keeps the first N characters of a longer value as they are and sends a value
		/// of N or fewer characters to GetAutoTrimmedField. So with AutoTrimFields on, "  TX" here
		/// becomes "  " while "T " becomes "T". A null value throws from value.Length. The widths
		/// in these setters must match tFieldLength.
		/// </summary>
		public String DeptState { get { return _deptState; } set { if(value.Length > 2) _deptState = value.Substring(0, 2); else _deptState = GetAutoTrimmedField(value, 2); } }
		public String DeptFDID { get { return _deptFDID; } set { if(value.Length > 5) _deptFDID = value.Substring(0, 5); else _deptFDID = GetAutoTrimmedField(value, 5); } }
		public String IncidentNum { get { return _incidentNum; } set { if(value.Length > 20) _incidentNum = value.Substring(0, 20); else _incidentNum = GetAutoTrimmedField(value, 20); } }
		public String Exposure { get { return _exposure; } set { if(value.Length > 3) _exposure = value.Substring(0, 3); else _exposure = GetAutoTrimmedField(value, 3); } }
		public String StructType { get { return _structType; } set { if(value.Length > 2) _structType = value.Substring(0, 2); else _structType = GetAutoTrimmedField(value, 2); } }
		public String StructStatus { get { return _structStatus; } set { if(value.Length > 2) _structStatus = value.Substring(0, 2); else _structStatus = GetAutoTrimmedField(value, 2); } }
		public String StoriesAbove { get { return _storiesAbove; } set { if(value.Length > 3) _storiesAbove = value.Substring(0, 3); else _storiesAbove = GetAutoTrimmedField(value, 3); } }
		public String StoriesBelow { get { return _storiesBelow; } set { if(value.Length > 2) _storiesBelow = value.Substring(0, 2); else _storiesBelow = GetAutoTrimmedField(value, 2); } }
		public String BuildingLength { get { return _buildingLength; } set { if(value.Length > 4) _buildingLength = value.Substring(0, 4); else _buildingLength = GetAutoTrimmedField(value, 4); } }
		public String BuildingWidth { get { return _buildingWidth; } set { if(value.Length > 4) _buildingWidth = value.Substring(0, 4); else _buildingWidth = GetAutoTrimmedField(value, 4); } }
		public String SquareFeet { get { return _squareFeet; } set { if(value.Length > 8) _squareFeet = value.Substring(0, 8); else _squareFeet = GetAutoTrimmedField(value, 8); } }
		public String FireOrigin { get { return _fireOrigin; } set { if(value.Length > 3) _fireOrigin = value.Substring(0, 3); else _fireOrigin = GetAutoTrimmedField(value, 3); } }
		public String FireSpread { get { return _fireSpread; } set { if(value.Length > 2) _fireSpread = value.Substring(0, 2); else _fireSpread = GetAutoTrimmedField(value, 2); } }
		public String StoriesDamagedMinor { get { return _storiesDamagedMinor; } set { if(value.Length > 3) _storiesDamagedMinor = value.Substring(0, 3); else _storiesDamagedMinor = GetAutoTrimmedField(value, 3); } }
		public String StoriesDamagedSignificant { get { return _storiesDamagedSignificant; } set { if(value.Length > 3) _storiesDamagedSignificant = value.Substring(0, 3); else _storiesDamagedSignificant = GetAutoTrimmedField(value, 3); } }
		public String StoriesDamagedHeavy { get { return _storiesDamagedHeavy; } set { if(value.Length > 3) _storiesDamagedHeavy = value.Substring(0, 3); else _storiesDamagedHeavy = GetAutoTrimmedField(value, 3); } }
		public String StoriesDamagedExtreme { get { return _storiesDamagedExtreme; } set { if(value.Length > 3) _storiesDamagedExtreme = value.Substring(0, 3); else _storiesDamagedExtreme = GetAutoTrimmedField(value, 3); } }
		public String ItemContribToSpread { get { return _itemContribToSpread; } set { if(value.Length > 3) _itemContribToSpread = value.Substring(0, 3); else _itemContribToSpread = GetAutoTrimmedField(value, 3); } }
		public String MaterialContribToSpread { get { return _materialContribToSpread; } set { if(value.Length > 3) _materialContribToSpread = value.Substring(0, 3); else _materialContribToSpread = GetAutoTrimmedField(value, 3); } }
		public String DetectorPresence { get { return _detectorPresence; } set { if(value.Length > 2) _detectorPresence = value.Substring(0, 2); else _detectorPresence = GetAutoTrimmedField(value, 2); } }
		public String DetectorType { get { return _detectorType; } set { if(value.Length > 2) _detectorType = value.Substring(0, 2); else _detectorType = GetAutoTrimmedField(value, 2); } }
		public String DetectorTypeOther { get { return _detectorTypeOther; } set { if(value.Length > 30) _detectorTypeOther = value.Substring(0, 30); else _detectorTypeOther = GetAutoTrimmedField(value, 30); } }
		public String DetectorPower { get { return _detectorPower; } set { if(value.Length > 2) _detectorPower = value.Substring(0, 2); else _detectorPower = GetAutoTrimmedField(value, 2); } }
		public String DetectorPowerOther { get { return _detectorPowerOther; } set { if(value.Length > 30) _detectorPowerOther = value.Substring(0, 30); else _detectorPowerOther = GetAutoTrimmedField(value, 30); } }
		public String DetectorOperation { get { return _detectorOperation; } set { if(value.Length > 2) _detectorOperation = value.Substring(0, 2); else _detectorOperation = GetAutoTrimmedField(value, 2); } }
		public String DetectorEffective { get { return _detectorEffective; } set { if(value.Length > 2) _detectorEffective = value.Substring(0, 2); else _detectorEffective = GetAutoTrimmedField(value, 2); } }
		public String DetectorFailure { get { return _detectorFailure; } set { if(value.Length > 2) _detectorFailure = value.Substring(0, 2); else _detectorFailure = GetAutoTrimmedField(value, 2); } }
		public String DetectorFailureOther { get { return _detectorFailureOther; } set { if(value.Length > 30) _detectorFailureOther = value.Substring(0, 30); else _detectorFailureOther = GetAutoTrimmedField(value, 30); } }
		public String AESPresence { get { return _aESPresence; } set { if(value.Length > 2) _aESPresence = value.Substring(0, 2); else _aESPresence = GetAutoTrimmedField(value, 2); } }
		public String AESType { get { return _aESType; } set { if(value.Length > 2) _aESType = value.Substring(0, 2); else _aESType = GetAutoTrimmedField(value, 2); } }
		public String AESOperation { get { return _aESOperation; } set { if(value.Length > 2) _aESOperation = value.Substring(0, 2); else _aESOperation = GetAutoTrimmedField(value, 2); } }
		public String NumOfSprinklers { get { return _numOfSprinklers; } set { if(value.Length > 3) _numOfSprinklers = value.Substring(0, 3); else _numOfSprinklers = GetAutoTrimmedField(value, 3); } }
		public String AESFailure { get { return _aESFailure; } set { if(value.Length > 2) _aESFailure = value.Substring(0, 2); else _aESFailure = GetAutoTrimmedField(value, 2); } }
		public String AESFailureOther { get { return _aESFailureOther; } set { if(value.Length > 30) _aESFailureOther = value.Substring(0, 30); else _aESFailureOther = GetAutoTrimmedField(value, 30); } }
		public String CreatedDate { get { return _createdDate; } set { if(value.Length > 8) _createdDate = value.Substring(0, 8); else _createdDate = GetAutoTrimmedField(value, 8); } }
		public String CreatedTime { get { return _createdTime; } set { if(value.Length > 4) _createdTime = value.Substring(0, 4); else _createdTime = GetAutoTrimmedField(value, 4); } }
		public String CreatedID { get { return _createdID; } set { if(value.Length > 7) _createdID = value.Substring(0, 7); else _createdID = GetAutoTrimmedField(value, 7); } }
		public String ModifiedDate { get { return _modifiedDate; } set { if(value.Length > 8) _modifiedDate = value.Substring(0, 8); else _modifiedDate = GetAutoTrimmedField(value, 8); } }
		public String ModifiedTime { get { return _modifiedTime; } set { if(value.Length > 4) _modifiedTime = value.Substring(0, 4); else _modifiedTime = GetAutoTrimmedField(value, 4); } }
		public String ModifiedID { get { return _modifiedID; } set { if(value.Length > 7) _modifiedID = value.Substring(0, 7); else _modifiedID = GetAutoTrimmedField(value, 7); } }
		/// <summary>
		/// The widest field; when the record is parsed, its final 162 characters end up here.
		/// </summary>
		public String Filler { get { return _filler; } set { if(value.Length > 162) _filler = value.Substring(0, 162); else _filler = GetAutoTrimmedField(value, 162); } }

		#endregion TProperties
		#region TSpecialRequirements
		#endregion

		#region TMethods

		/// <summary>
		/// Leaves every field as an empty string and AutoTrimFields false, whereas tClearRec would
		/// set each field to spaces of its width.
		/// </summary>
		public N5_3()
		{
		}
		/// <summary>
		/// Only marks the instance as disposed, since it owns nothing to release; repeated calls do
		/// nothing more.
		/// </summary>
		public void Dispose()
		{
			this.Dispose(true);
			GC.SuppressFinalize(this);
		}
		private void Dispose(bool disposing)
		{
			if (!_disposed)
			{
				_disposed = true;
			}
		}
		/// <summary>
		/// Maps a field number from 0 to 40 to its property name. These names must match the
		/// strings in tFieldByName, and the tRecBuffer loops compare them against "VarPortion".
		/// </summary>
		public String tFieldName(short fieldNumber)
		{
			switch(fieldNumber)
			{
				case 0: { return "DeptState"; } 
				case 1: { return "DeptFDID"; } 
				case 2: { return "IncidentNum"; } 
				case 3: { return "Exposure"; } 
				case 4: { return "StructType"; } 
				case 5: { return "StructStatus"; } 
				case 6: { return "StoriesAbove"; } 
				case 7: { return "StoriesBelow"; } 
				case 8: { return "BuildingLength"; } 
				case 9: { return "BuildingWidth"; } 
				case 10: { return "SquareFeet"; } 
				case 11: { return "FireOrigin"; } 
				case 12: { return "FireSpread"; } 
				case 13: { return "StoriesDamagedMinor"; } 
				case 14: { return "StoriesDamagedSignificant"; } 
				case 15: { return "StoriesDamagedHeavy"; } 
				case 16: { return "StoriesDamagedExtreme"; } 
				case 17: { return "ItemContribToSpread"; } 
				case 18: { return "MaterialContribToSpread"; } 
				case 19: { return "DetectorPresence"; } 
				case 20: { return "DetectorType"; } 
				case 21: { return "DetectorTypeOther"; } 
				case 22: { return "DetectorPower"; } 
				case 23: { return "DetectorPowerOther"; } 
				case 24: { return "DetectorOperation"; } 
				case 25: { return "DetectorEffective"; } 
				case 26: { return "DetectorFailure"; } 
				case 27: { return "DetectorFailureOther"; } 
				case 28: { return "AESPresence"; } 
				case 29: { return "AESType"; } 
				case 30: { return "AESOperation"; } 
				case 31: { return "NumOfSprinklers"; } 
				case 32: { return "AESFailure"; } 
				case 33: { return "AESFailureOther"; } 
				case 34: { return "CreatedDate"; } 
				case 35: { return "CreatedTime"; } 
				case 36: { return "CreatedID"; } 
				case 37: { return "ModifiedDate"; } 
				case 38: { return "ModifiedTime"; } 
				case 39: { return "ModifiedID"; } 
				case 40: { return "Filler"; } 
				default: break;
			}
			return String.Empty; //fieldNumber <= - 1 or >= tFieldCount
		}
		/// <summary>
		/// The inverse of tFieldName, using an exact case-sensitive match. It returns -1 for an
		/// unknown name and also for null, because a switch on a null string matches none of these
		/// cases.
		/// </summary>
		public short tFieldByName(String fieldName)
		{
			switch(fieldName)
			{
				case "DeptState": return 0;
				case "DeptFDID": return 1;
				case "IncidentNum": return 2;
				case "Exposure": return 3;
				case "StructType": return 4;
				case "StructStatus": return 5;
				case "StoriesAbove": return 6;
				case "StoriesBelow": return 7;
				case "BuildingLength": return 8;
				case "BuildingWidth": return 9;
				case "SquareFeet": return 10;
				case "FireOrigin": return 11;
				case "FireSpread": return 12;
				case "StoriesDamagedMinor": return 13;
				case "StoriesDamagedSignificant": return 14;
				case "StoriesDamagedHeavy": return 15;
				case "StoriesDamagedExtreme": return 16;
				case "ItemContribToSpread": return 17;
				case "MaterialContribToSpread": return 18;
				case "DetectorPresence": return 19;
				case "DetectorType": return 20;
				case "DetectorTypeOther": return 21;
				case "DetectorPower": return 22;
				case "DetectorPowerOther": return 23;
				case "DetectorOperation": return 24;
				case "DetectorEffective": return 25;
				case "DetectorFailure": return 26;
				case "DetectorFailureOther": return 27;
				case "AESPresence": return 28;
				case "AESType": return 29;
				case "AESOperation": return 30;
				case "NumOfSprinklers": return 31;
				case "AESFailure": return 32;
				case "AESFailureOther": return 33;
				case "CreatedDate": return 34;
				case "CreatedTime": return 35;
				case "CreatedID": return 36;
				case "ModifiedDate": return 37;
				case "ModifiedTime": return 38;
				case "ModifiedID": return 39;
				case "Filler": return 40;
			}
			return -1;
		}
		/// <summary>
		/// Finds a field's 0-based offset by recursing back to field 0 and adding widths along the
		/// way; for example, field 2 is start(1) + length(1) = (0 + 2) + 5 = 7, and Filler is 421 -
		/// 162 = 259. The number of recursive calls grows with the field number. Numbers outside 0
		/// to 40 return 0, the same as field 0, and these 0-based offsets sit one below GetField's
		/// 1-based cursor.
		/// </summary>
		public short tFieldStartPosition(short fieldNumber)
		{
			// word fields - for rawtext fields always return 0
			switch(fieldNumber)
			{
				case 0: return 0; // "DeptState" (Word)
				case 1: return (short)(this.tFieldStartPosition(0) + this.tFieldLength(0) ); // "DeptFDID" (Word)
				case 2: return (short)(this.tFieldStartPosition(1) + this.tFieldLength(1) ); // "IncidentNum" (Word)
				case 3: return (short)(this.tFieldStartPosition(2) + this.tFieldLength(2) ); // "Exposure" (Word)
				case 4: return (short)(this.tFieldStartPosition(3) + this.tFieldLength(3) ); // "StructType" (Word)
				case 5: return (short)(this.tFieldStartPosition(4) + this.tFieldLength(4) ); // "StructStatus" (Word)
				case 6: return (short)(this.tFieldStartPosition(5) + this.tFieldLength(5) ); // "StoriesAbove" (Word)
				case 7: return (short)(this.tFieldStartPosition(6) + this.tFieldLength(6) ); // "StoriesBelow" (Word)
				case 8: return (short)(this.tFieldStartPosition(7) + this.tFieldLength(7) ); // "BuildingLength" (Word)
				case 9: return (short)(this.tFieldStartPosition(8) + this.tFieldLength(8) ); // "BuildingWidth" (Word)
				case 10: return (short)(this.tFieldStartPosition(9) + this.tFieldLength(9) ); // "SquareFeet" (Word)
				case 11: return (short)(this.tFieldStartPosition(10) + this.tFieldLength(10) ); // "FireOrigin" (Word)
				case 12: return (short)(this.tFieldStartPosition(11) + this.tFieldLength(11) ); // "FireSpread" (Word)
				case 13: return (short)(this.tFieldStartPosition(12) + this.tFieldLength(12) ); // "StoriesDamagedMinor" (Word)
				case 14: return (short)(this.tFieldStartPosition(13) + this.tFieldLength(13) ); // "StoriesDamagedSignificant" (Word)
				case 15: return (short)(this.tFieldStartPosition(14) + this.tFieldLength(14) ); // "StoriesDamagedHeavy" (Word)
				case 16: return (short)(this.tFieldStartPosition(15) + this.tFieldLength(15) ); // "StoriesDamagedExtreme" (Word)
				case 17: return (short)(this.tFieldStartPosition(16) + this.tFieldLength(16) ); // "ItemContribToSpread" (Word)
				case 18: return (short)(this.tFieldStartPosition(17) + this.tFieldLength(17) ); // "MaterialContribToSpread" (Word)
				case 19: return (short)(this.tFieldStartPosition(18) + this.tFieldLength(18) ); // "DetectorPresence" (Word)
				case 20: return (short)(this.tFieldStartPosition(19) + this.tFieldLength(19) ); // "DetectorType" (Word)
				case 21: return (short)(this.tFieldStartPosition(20) + this.tFieldLength(20) ); // "DetectorTypeOther" (Word)
				case 22: return (short)(this.tFieldStartPosition(21) + this.tFieldLength(21) ); // "DetectorPower" (Word)
				case 23: return (short)(this.tFieldStartPosition(22) + this.tFieldLength(22) ); // "DetectorPowerOther" (Word)
				case 24: return (short)(this.tFieldStartPosition(23) + this.tFieldLength(23) ); // "DetectorOperation" (Word)
				case 25: return (short)(this.tFieldStartPosition(24) + this.tFieldLength(24) ); // "DetectorEffective" (Word)
				case 26: return (short)(this.tFieldStartPosition(25) + this.tFieldLength(25) ); // "DetectorFailure" (Word)
				case 27: return (short)(this.tFieldStartPosition(26) + this.tFieldLength(26) ); // "DetectorFailureOther" (Word)
				case 28: return (short)(this.tFieldStartPosition(27) + this.tFieldLength(27) ); // "AESPresence" (Word)
				case 29: return (short)(this.tFieldStartPosition(28) + this.tFieldLength(28) ); // "AESType" (Word)
				case 30: return (short)(this.tFieldStartPosition(29) + this.tFieldLength(29) ); // "AESOperation" (Word)
				case 31: return (short)(this.tFieldStartPosition(30) + this.tFieldLength(30) ); // "NumOfSprinklers" (Word)
				case 32: return (short)(this.tFieldStartPosition(31) + this.tFieldLength(31) ); // "AESFailure" (Word)
				case 33: return (short)(this.tFieldStartPosition(32) + this.tFieldLength(32) ); // "AESFailureOther" (Word)
				case 34: return (short)(this.tFieldStartPosition(33) + this.tFieldLength(33) ); // "CreatedDate" (Word)
				case 35: return (short)(this.tFieldStartPosition(34) + this.tFieldLength(34) ); // "CreatedTime" (Word)
				case 36: return (short)(this.tFieldStartPosition(35) + this.tFieldLength(35) ); // "CreatedID" (Word)
				case 37: return (short)(this.tFieldStartPosition(36) + this.tFieldLength(36) ); // "ModifiedDate" (Word)
				case 38: return (short)(this.tFieldStartPosition(37) + this.tFieldLength(37) ); // "ModifiedTime" (Word)
				case 39: return (short)(this.tFieldStartPosition(38) + this.tFieldLength(38) ); // "ModifiedID" (Word)
				case 40: return (short)(this.tFieldStartPosition(39) + this.tFieldLength(39) ); // "Filler" (Word)
			}
			return 0;
		}
		/// <summary>
		/// These widths control padding in the tRecBuffer getter and slicing in its setter.
		/// Changing one width moves every later start position and changes the total, and the total
		/// must still equal tFixedRecLen for a built record to come out at that length.
		/// </summary>
		public short tFieldLength(short fieldNumber)
		{
			// Word and RawText fields have same MaxSize
			switch(fieldNumber)
			{
				case 0: return 2; // "DeptState"
				case 1: return 5; // "DeptFDID"
				case 2: return 20; // "IncidentNum"
				case 3: return 3; // "Exposure"
				case 4: return 2; // "StructType"
				case 5: return 2; // "StructStatus"
				case 6: return 3; // "StoriesAbove"
				case 7: return 2; // "StoriesBelow"
				case 8: return 4; // "BuildingLength"
				case 9: return 4; // "BuildingWidth"
				case 10: return 8; // "SquareFeet"
				case 11: return 3; // "FireOrigin"
				case 12: return 2; // "FireSpread"
				case 13: return 3; // "StoriesDamagedMinor"
				case 14: return 3; // "StoriesDamagedSignificant"
				case 15: return 3; // "StoriesDamagedHeavy"
				case 16: return 3; // "StoriesDamagedExtreme"
				case 17: return 3; // "ItemContribToSpread"
				case 18: return 3; // "MaterialContribToSpread"
				case 19: return 2; // "DetectorPresence"
				case 20: return 2; // "DetectorType"
				case 21: return 30; // "DetectorTypeOther"
				case 22: return 2; // "DetectorPower"
				case 23: return 30; // "DetectorPowerOther"
				case 24: return 2; // "DetectorOperation"
				case 25: return 2; // "DetectorEffective"
				case 26: return 2; // "DetectorFailure"
				case 27: return 30; // "DetectorFailureOther"
				case 28: return 2; // "AESPresence"
				case 29: return 2; // "AESType"
				case 30: return 2; // "AESOperation"
				case 31: return 3; // "NumOfSprinklers"
				case 32: return 2; // "AESFailure"
				case 33: return 30; // "AESFailureOther"
				case 34: return 8; // "CreatedDate"
				case 35: return 4; // "CreatedTime"
				case 36: return 7; // "CreatedID"
				case 37: return 8; // "ModifiedDate"
				case 38: return 4; // "ModifiedTime"
				case 39: return 7; // "ModifiedID"
				case 40: return 162; // "Filler"
			}
			// Numbers outside 0 to 40 report a width of 0.
			return 0;
		}
		/// <summary>
		/// Reads through the properties, so values come back as stored: padded to width when
		/// AutoTrimFields is off, and possibly shorter when it is on. A new instance returns empty
		/// strings.
		/// </summary>
		public String tGetFieldValue(short fieldNumber)
		{
			switch(fieldNumber)
			{
				case 0: return DeptState;
				case 1: return DeptFDID;
				case 2: return IncidentNum;
				case 3: return Exposure;
				case 4: return StructType;
				case 5: return StructStatus;
				case 6: return StoriesAbove;
				case 7: return StoriesBelow;
				case 8: return BuildingLength;
				case 9: return BuildingWidth;
				case 10: return SquareFeet;
				case 11: return FireOrigin;
				case 12: return FireSpread;
				case 13: return StoriesDamagedMinor;
				case 14: return StoriesDamagedSignificant;
				case 15: return StoriesDamagedHeavy;
				case 16: return StoriesDamagedExtreme;
				case 17: return ItemContribToSpread;
				case 18: return MaterialContribToSpread;
				case 19: return DetectorPresence;
				case 20: return DetectorType;
				case 21: return DetectorTypeOther;
				case 22: return DetectorPower;
				case 23: return DetectorPowerOther;
				case 24: return DetectorOperation;
				case 25: return DetectorEffective;
				case 26: return DetectorFailure;
				case 27: return DetectorFailureOther;
				case 28: return AESPresence;
				case 29: return AESType;
				case 30: return AESOperation;
				case 31: return NumOfSprinklers;
				case 32: return AESFailure;
				case 33: return AESFailureOther;
				case 34: return CreatedDate;
				case 35: return CreatedTime;
				case 36: return CreatedID;
				case 37: return ModifiedDate;
				case 38: return ModifiedTime;
				case 39: return ModifiedID;
				case 40: return Filler;
			}
			return String.Empty; //fieldNumber <= - 1 or >= tFieldCount
		}
		/// <summary>
		/// Writes through the property setters, so cutting, trimming and padding all apply. Numbers
		/// outside 0 to 40 are ignored without error, and a null fieldValue for a valid number
		/// throws from the setter.
		/// </summary>
		public void tSetFieldValue(short fieldNumber, String fieldValue)
		{
			switch(fieldNumber)
			{
				case 0: DeptState = fieldValue; break;
				case 1: DeptFDID = fieldValue; break;
				case 2: IncidentNum = fieldValue; break;
				case 3: Exposure = fieldValue; break;
				case 4: StructType = fieldValue; break;
				case 5: StructStatus = fieldValue; break;
				case 6: StoriesAbove = fieldValue; break;
				case 7: StoriesBelow = fieldValue; break;
				case 8: BuildingLength = fieldValue; break;
				case 9: BuildingWidth = fieldValue; break;
				case 10: SquareFeet = fieldValue; break;
				case 11: FireOrigin = fieldValue; break;
				case 12: FireSpread = fieldValue; break;
				case 13: StoriesDamagedMinor = fieldValue; break;
				case 14: StoriesDamagedSignificant = fieldValue; break;
				case 15: StoriesDamagedHeavy = fieldValue; break;
				case 16: StoriesDamagedExtreme = fieldValue; break;
				case 17: ItemContribToSpread = fieldValue; break;
				case 18: MaterialContribToSpread = fieldValue; break;
				case 19: DetectorPresence = fieldValue; break;
				case 20: DetectorType = fieldValue; break;
				case 21: DetectorTypeOther = fieldValue; break;
				case 22: DetectorPower = fieldValue; break;
				case 23: DetectorPowerOther = fieldValue; break;
				case 24: DetectorOperation = fieldValue; break;
				case 25: DetectorEffective = fieldValue; break;
				case 26: DetectorFailure = fieldValue; break;
				case 27: DetectorFailureOther = fieldValue; break;
				case 28: AESPresence = fieldValue; break;
				case 29: AESType = fieldValue; break;
				case 30: AESOperation = fieldValue; break;
				case 31: NumOfSprinklers = fieldValue; break;
				case 32: AESFailure = fieldValue; break;
				case 33: AESFailureOther = fieldValue; break;
				case 34: CreatedDate = fieldValue; break;
				case 35: CreatedTime = fieldValue; break;
				case 36: CreatedID = fieldValue; break;
				case 37: ModifiedDate = fieldValue; break;
				case 38: ModifiedTime = fieldValue; break;
				case 39: ModifiedID = fieldValue; break;
				case 40: Filler = fieldValue; break;
				default: break;
			}
		}
		/// <summary>
		/// Sets each field to empty through its setter. With AutoTrimFields off, each field becomes
		/// spaces of its width; with it on, each becomes an empty string. In both cases tRecBuffer
		/// then reads as 421 spaces.
		/// </summary>
		public void tClearRec()
		{
			for(short i = 0; i <= this.tFieldCount - 1; i++)
			{
				this.tSetFieldValue(i, String.Empty); 
			}
		}
		/// <summary>
		/// Copies another record by reading its tRecBuffer string and parsing that string here. The
		/// copied values are therefore processed again under this instance's AutoTrimFields, not
		/// the source's.
		/// </summary>
		public void tClone(Object sourceRecObj)
		{
			// A null source, a type with a different name, or any exception all end in parsing an
			// empty string. That sets every field from an empty string, the same result as
			// tClearRec.
			try
			{
				if(sourceRecObj != null)
				{
					// Compares only the short type name, so a class with the same name in another
					// namespace passes this check. If that class has no readable string
					// tRecBuffer, the reflection call throws and the catch clears this record.
					if(sourceRecObj.GetType().Name == this.GetType().Name)
					{ this.tRecBuffer = (String)this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null); }
					else { this.tRecBuffer = String.Empty; }
				}
				else { this.tRecBuffer = String.Empty; }
			}
			catch { this.tRecBuffer = String.Empty; }
		}

		//Internal Methods
		#region InternalMethods
		private String GetAutoTrimmedField(String fieldValue, short fieldLength) { return _autoTrimFields ? fieldValue.Trim() : fieldValue.PadRight(fieldLength); }
		/// <summary>
		/// Must run before the AddToRecord calls of a build; otherwise the new fields are appended
		/// after the earlier record's text.
		/// </summary>
		private void PrepAddToRecord() { _recordToBuild = String.Empty; }
		/// <summary>
		/// A positive fieldLength pads the field to that width, while zero or a negative value
		/// appends it unchanged, which is how the tRecBuffer getter calls it after padding the
		/// field itself. A field longer than fieldLength is not cut.
		/// </summary>
		private void AddToRecord(String field, short fieldLength) 
		{
			if(fieldLength > 0) { _recordToBuild += field.PadRight(fieldLength); } 
			else { _recordToBuild += field;}	
		} 
		/// <summary>
		/// Must run before a sequence of GetField calls. The cursor starts at 1 because GetField
		/// subtracts 1 to get Substring's 0-based index.
		/// </summary>
		private void PrepGetField(String entireRecord) { _recordToSplit = entireRecord; _nextStartField = 1; }
		/// <summary>
		/// Returns the next fieldLength characters and moves the cursor forward; with fieldLength
		/// zero or less, it returns all the remaining text. Once the cursor is -1, every call
		/// returns an empty string until PrepGetField runs again.
		/// </summary>
		private String GetField(short fieldLength) 
		{
			String returnField = String.Empty;

			try
			{
				if(_nextStartField > 0)
				{					
					if(fieldLength > 0)
					{
						// Throws if fewer than fieldLength characters remain, and the catch then
						// drops the partial field.
						returnField = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
						_nextStartField = (short)(_nextStartField + fieldLength);
						// For example, a 421-character record leaves the cursor at 422 after
						// Filler, which is past the end, so the cursor is set to -1.
						if(_nextStartField > _recordToSplit.Length) { _nextStartField = -1; }
					}
					else
					{
						// Takes all the remaining text and ends the parse.
						returnField = _recordToSplit.Substring(_nextStartField - 1);
						_nextStartField = -1;
					}
				}
			}
			catch { _nextStartField = -1; return String.Empty; }

			return returnField;
		}
		/// <summary>
		/// Pads a build shorter than smallestLength with spaces to exactly that length and leaves a
		/// build of that length or longer unchanged. For example, a 400-character build with 421
		/// gives back the 400 characters plus 21 spaces.
		/// </summary>
		private String GetRecord(short smallestLength) 
		{
			String returnRecord = String.Empty;
			if(_recordToBuild.Length < smallestLength) 
			{
				if(smallestLength > 0) { returnRecord = _recordToBuild.PadRight(smallestLength).Substring(0,smallestLength); }	
				else { returnRecord = _recordToBuild; } 
			} 
			else { returnRecord = _recordToBuild; } 
			return returnRecord; 
		}
		#endregion InternalMethods
		#endregion TMethods
	}
	#endregion TRecordClass
}
