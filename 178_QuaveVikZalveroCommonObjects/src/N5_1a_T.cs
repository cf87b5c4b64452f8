/*
 * Maps one fixed-width text record of 114 numbered fields to string properties and back: a
 * 977-character fixed portion followed by a tail of any length held in VarPortion. Reading
 * tRecBuffer walks the fields in number order through tGetFieldValue, pads each fixed field to its
 * tFieldLength and joins them. Writing tRecBuffer slices the incoming string by the same widths
 * and passes each slice through tSetFieldValue into the property setters. Those setters cut values
 * longer than the field, then either pad shorter values with spaces or trim them, depending on
 * AutoTrimFields. The name, number, start, length, get and set switches are parallel tables keyed
 * by field number, so adding or moving a field means changing every one of them together with the
 * two counts. Building and splitting share private cursor fields on the instance, so each build or
 * split must finish before another one starts on the same object.
 */
using System;
namespace QuaveVik.Zalvero.Common.Objects
{
	/// <summary>
	/// Because the class is serializable, a serialized instance carries every backing field: the
	/// stored field values, the auto-trim flag, the disposal flag and the scratch strings used
	/// while building or splitting tRecBuffer.
	/// </summary>
	[Serializable]
    public class N5_1a_T : IDisposable, IZalveroCommonObject
	{
		#region CONSTRUCTORS/DESTRUCTOR=(5)
		///<summary>
		/// Public constructor
		///</summary>
		public N5_1a_T()
		{
		}
		///<summary>
		/// Dispose Method
		///</summary>
		public void Dispose()
		{
			// Runs the shared disposal step with disposing set to true. The instance holds only
			// strings and flags, so the whole effect is to set _disposed.
			Dispose(true);
			// Tells the runtime to skip finalization for this object once Dispose has run, as in
			// the usual IDisposable pattern.
			GC.SuppressFinalize(this);
		}
		///<summary>
		/// Dispose Method
		///</summary>
		///<param name="disposing">true for disposing, false for not disposing.</param>
		///<returns>void</returns>
		private void Dispose(bool disposing) 
		{
			// The guard makes repeated Dispose calls harmless, because only the first call changes
			// state. The disposing argument does not change what happens.
			if(!this._disposed) 
			{
				// Only records that disposal ran. No strings are released or cleared, and no
				// getter or setter checks this flag, so the record stays fully usable afterwards.
				this._disposed = true;
			}
		}
		#endregion

		#region RECORD/FIELD DESCRIPTORS, INITIALIZERS AND SETTERS/GETTERS=(9)
		/// <summary>
		/// Set this explicitly to true to trim fields instead of padding them. Default is false.
		/// </summary>
		public bool AutoTrimFields {
			// Returns the mode flag that GetAutoTrimmedField reads on every fixed-field set.
			// False, the default, pads short values with spaces; true trims them.
			get { return _autoTrimFields; }
			// Storing the flag alone would leave values already held in the old form. So the
			// setter reads tRecBuffer and writes it straight back: every field is rebuilt at full
			// width and re-split through its setter, which now applies the new mode. Example: a
			// 5-wide DeptFDID holding "AB   " becomes "AB" when the flag turns true, and goes back
			// to "AB   " when it turns false. The flag is stored before the round trip, otherwise
			// the re-split would still use the old mode.
			set { _autoTrimFields = value; tRecBuffer = tRecBuffer; }
		}

		/// <summary>
		/// Width of the fixed portion in characters. It equals the start of VarPortion (977) and
		/// also Filler's start plus its length (861 + 116). GetRecord pads any shorter build up to
		/// this width.
		/// </summary>
		private short _fixedRecordLength = 977;
		/// <summary>
		/// Total number of fields in record.
		/// </summary>
		public int tFieldCount
		{
			// Used by the tRecBuffer loops as the bound (count minus one) and by tClearRec. It
			// must match the number of cases in the field switches, or trailing fields are skipped
			// or unknown numbers are visited.
			get { return this._fieldCount; }
		}
		/// <summary>
		/// 114 fields, numbered 0 to 113, with VarPortion as the last number.
		/// </summary>
		private int _fieldCount = 114;

		/// <summary>
		/// Length of record when all fields are added together.
		/// </summary>
		public short tFixedRecLen
		{
			// Exposes the 977-character fixed width. The tRecBuffer getter passes it to GetRecord
			// as the minimum length of its result.
			get { return this._fixedRecordLength; }
		}

		///<summary>
		/// Get/Set the entire buffer for the record in the form of a fixed-length formatted string. On Set, if fieldValue exceeds the field length then data gets chopped.
		///</summary>
		public string tRecBuffer 
		{
			// Builds the record text fresh on every read from the current property values, so the
			// result reflects the latest setter calls rather than a stored copy.
			get {
				// Empties the shared build buffer first. Without this, text from an earlier read
				// would stay in front of the new record.
				PrepAddToRecord();
				// Walks fields 0 to 113 in number order, which is also the order in which their
				// start positions rise, so plain concatenation puts each field at its offset.
				for (short i = 0; i <= this.tFieldCount - 1; i++)
				{
					// VarPortion is picked out by name and appended as stored, so its tFieldLength
					// entry of 15407 is never used for padding here. Every other field takes the
					// padded branch.
					if (tFieldName(i) != "VarPortion") {
						// Padding restores the full width when auto-trim has shortened a value.
						// Setters already cut values to their width, so PadRight never has to
						// shorten anything, and each field adds exactly tFieldLength characters.
						// The -1 makes AddToRecord append without padding a second time. Example:
						// DeptState "C" is added as "C ".
						AddToRecord(tGetFieldValue(i).PadRight(this.tFieldLength(i)), -1);
					} else {
						// The tail is added unchanged, so the record grows by exactly its length.
						// An empty tail leaves the result at 977 characters.
						AddToRecord(tGetFieldValue(i), -1);
					}
				}
				// The fixed fields already add up to 977 characters, so GetRecord's padding only
				// takes effect if the widths and the declared record length differ. A non-empty
				// tail simply makes the result longer than 977.
				return GetRecord(this.tFixedRecLen);
			}
			// Splitting is positional: the string is cut into consecutive slices of each field's
			// width. There are no separators and no check of the overall length.
			set {
				// Stores the input and resets the one-based read cursor to the first character, so
				// slicing starts at field 0.
				PrepGetField(value);
				// Fields are read in the same number order the getter writes them, which is what
				// lets a string produced by the getter round-trip into the same values.
				for (short i = 0; i <= this.tFieldCount - 1; i++)
				{
					// Fixed fields take exactly their width, and VarPortion takes whatever remains
					// after offset 977. Example: with a 980-character string VarPortion receives
					// the last 3 characters, and with exactly 977 it receives an empty string.
					// With a string that ends inside a field, that field and every later one
					// receive an empty string, which their setters then pad or trim.
					if (tFieldName(i) != "VarPortion")
						tSetFieldValue(i, GetField(this.tFieldLength(i)));
					else
						tSetFieldValue(i, GetField(-1));
				}
			}
		}

		///<summary>
		/// To retrieve the field name by its number.
		///</summary>
		public string tFieldName(short fieldNumber) 
		{
			// Maps a field number to its name. This numbering is shared by every other switch in
			// the class and by the tRecBuffer loops.
			switch(fieldNumber) 
			{
				//****** FieldNumber:0 *******
				case 0:
					return "DeptState";
					//****** FieldNumber:1 *******
				case 1:
					return "DeptFDID";
					//****** FieldNumber:2 *******
				case 2:
					return "IncidentNum";
					//****** FieldNumber:3 *******
				case 3:
					return "Exposure";
					//****** FieldNumber:4 *******
				case 4:
					return "CallNum";
					//****** FieldNumber:5 *******
				case 5:
					return "Filler2";
					//****** FieldNumber:6 *******
				case 6:
					return "IncidentDate";
					//****** FieldNumber:7 *******
				case 7:
					return "IncidentType";
					//****** FieldNumber:8 *******
				case 8:
					return "AddressOnWildlandYN";
					//****** FieldNumber:9 *******
				case 9:
					return "CensusPrefix";
					//****** FieldNumber:10 *******
				case 10:
					return "CensusSufix";
					//****** FieldNumber:11 *******
				case 11:
					return "Site";
					//****** FieldNumber:12 *******
				case 12:
					return "Location";
					//****** FieldNumber:13 *******
				case 13:
					return "LocationType";
					//****** FieldNumber:14 *******
				case 14:
					return "StreetNum";
					//****** FieldNumber:15 *******
				case 15:
					return "StreetName";
					//****** FieldNumber:16 *******
				case 16:
					return "StreetSuf";
					//****** FieldNumber:17 *******
				case 17:
					return "StreetApt";
					//****** FieldNumber:18 *******
				case 18:
					return "IStreetNum";
					//****** FieldNumber:19 *******
				case 19:
					// The lowercase first letter differs from IStreetNum and IStreetApt.
					// tFieldByName and the VarPortion check compare names with exact case, so
					// callers must use this spelling.
					return "iStreetName";
					//****** FieldNumber:20 *******
				case 20:
					return "iStreetSuf";
					//****** FieldNumber:21 *******
				case 21:
					return "IStreetApt";
					//****** FieldNumber:22 *******
				case 22:
					return "Jur";
					//****** FieldNumber:23 *******
				case 23:
					return "City";
					//****** FieldNumber:24 *******
				case 24:
					return "State";
					//****** FieldNumber:25 *******
				case 25:
					return "Zip";
					//****** FieldNumber:26 *******
				case 26:
					return "Directions";
					//****** FieldNumber:27 *******
				case 27:
					return "MutualAid";
					//****** FieldNumber:28 *******
				case 28:
					return "MutualAidFDID";
					//****** FieldNumber:29 *******
				case 29:
					return "MutualAidState";
					//****** FieldNumber:30 *******
				case 30:
					return "MutualAidIncident";
					//****** FieldNumber:31 *******
				case 31:
					return "AlarmDate";
					//****** FieldNumber:32 *******
				case 32:
					return "AlarmTime";
					//****** FieldNumber:33 *******
				case 33:
					return "ArrivalDate";
					//****** FieldNumber:34 *******
				case 34:
					return "ArrivalTime";
					//****** FieldNumber:35 *******
				case 35:
					return "ControlledDate";
					//****** FieldNumber:36 *******
				case 36:
					return "ControlledTime";
					//****** FieldNumber:37 *******
				case 37:
					return "ClearedDate";
					//****** FieldNumber:38 *******
				case 38:
					return "ClearedTime";
					//****** FieldNumber:39 *******
				case 39:
					return "Shift";
					//****** FieldNumber:40 *******
				case 40:
					return "Alarms";
					//****** FieldNumber:41 *******
				case 41:
					return "District";
					//****** FieldNumber:42 *******
				case 42:
					return "Action1";
					//****** FieldNumber:43 *******
				case 43:
					return "Action2";
					//****** FieldNumber:44 *******
				case 44:
					return "Action3";
					//****** FieldNumber:45 *******
				case 45:
					return "ResourceFormYN";
					//****** FieldNumber:46 *******
				case 46:
					return "SupprApp";
					//****** FieldNumber:47 *******
				case 47:
					return "EMSApp";
					//****** FieldNumber:48 *******
				case 48:
					return "OtherApp";
					//****** FieldNumber:49 *******
				case 49:
					return "SupprPer";
					//****** FieldNumber:50 *******
				case 50:
					return "EMSPer";
					//****** FieldNumber:51 *******
				case 51:
					return "OtherPer";
					//****** FieldNumber:52 *******
				case 52:
					return "IncMutualAidYN";
					//****** FieldNumber:53 *******
				case 53:
					return "PropertyLoss";
					//****** FieldNumber:54 *******
				case 54:
					return "ContentsLoss";
					//****** FieldNumber:55 *******
				case 55:
					return "PropertyValue";
					//****** FieldNumber:56 *******
				case 56:
					return "ContentsValue";
					//****** FieldNumber:57 *******
				case 57:
					return "FireDeaths";
					//****** FieldNumber:58 *******
				case 58:
					return "OtherDeaths";
					//****** FieldNumber:59 *******
				case 59:
					return "FireInjuries";
					//****** FieldNumber:60 *******
				case 60:
					return "OtherInjuries";
					//****** FieldNumber:61 *******
				case 61:
					return "DetectorAlerted";
					//****** FieldNumber:62 *******
				case 62:
					return "HazMat";
					//****** FieldNumber:63 *******
				case 63:
					return "MixedUse";
					//****** FieldNumber:64 *******
				case 64:
					return "PropertyUse";
					//****** FieldNumber:65 *******
				case 65:
					return "NewFormYN";
					//****** FieldNumber:66 *******
				case 66:
					return "OwnBusName";
					//****** FieldNumber:67 *******
				case 67:
					return "OwnNamePre";
					//****** FieldNumber:68 *******
				case 68:
					return "OwnLastName";
					//****** FieldNumber:69 *******
				case 69:
					return "OwnFirstName";
					//****** FieldNumber:70 *******
				case 70:
					return "OwnMI";
					//****** FieldNumber:71 *******
				case 71:
					return "OwnNameSuf";
					//****** FieldNumber:72 *******
				case 72:
					return "OwnPhone";
					//****** FieldNumber:73 *******
				case 73:
					return "OwnStreetNum";
					//****** FieldNumber:74 *******
				case 74:
					return "OwnStreetName";
					//****** FieldNumber:75 *******
				case 75:
					return "OwnStreetSuf";
					//****** FieldNumber:76 *******
				case 76:
					return "OwnStreetApt";
					//****** FieldNumber:77 *******
				case 77:
					return "OwnPOBox";
					//****** FieldNumber:78 *******
				case 78:
					return "OwnJur";
					//****** FieldNumber:79 *******
				case 79:
					return "OwnCity";
					//****** FieldNumber:80 *******
				case 80:
					return "OwnState";
					//****** FieldNumber:81 *******
				case 81:
					return "OwnZip";
					//****** FieldNumber:82 *******
				case 82:
					return "ApprovalID";
					//****** FieldNumber:83 *******
				case 83:
					return "ApprovalRank";
					//****** FieldNumber:84 *******
				case 84:
					return "ApprovalDuty";
					//****** FieldNumber:85 *******
				case 85:
					return "ApprovalDate";
					//****** FieldNumber:86 *******
				case 86:
					return "ReportID";
					//****** FieldNumber:87 *******
				case 87:
					return "ReportRank";
					//****** FieldNumber:88 *******
				case 88:
					return "ReportDuty";
					//****** FieldNumber:89 *******
				case 89:
					return "ReportDate";
					//****** FieldNumber:90 *******
				case 90:
					return "AppOrPerForm";
					//****** FieldNumber:91 *******
				case 91:
					return "NFIRSModifyDate";
					//****** FieldNumber:92 *******
				case 92:
					return "NFIRSReportDate";
					//****** FieldNumber:93 *******
				case 93:
					return "CreatedDate";
					//****** FieldNumber:94 *******
				case 94:
					return "CreatedTime";
					//****** FieldNumber:95 *******
				case 95:
					return "CreatedID";
					//****** FieldNumber:96 *******
				case 96:
					return "ModifiedDate";
					//****** FieldNumber:97 *******
				case 97:
					return "ModifiedTime";
					//****** FieldNumber:98 *******
				case 98:
					return "ModifiedID";
					//****** FieldNumber:99 *******
				case 99:
					return "Station";
					//****** FieldNumber:100 *******
				case 100:
					return "OfficerInCharge";
					//****** FieldNumber:101 *******
				case 101:
					return "OfficerInChargeRank";
					//****** FieldNumber:102 *******
				case 102:
					return "OfficerInChargeDuty";
					//****** FieldNumber:103 *******
				case 103:
					return "OfficerInChargeDate";
					//****** FieldNumber:104 *******
				case 104:
					return "OwnStreetPreDir";
					//****** FieldNumber:105 *******
				case 105:
					return "OwnStreetPostDir";
					//****** FieldNumber:106 *******
				case 106:
					return "IStreetPreDir";
					//****** FieldNumber:107 *******
				case 107:
					return "IStreetPostDir";
					//****** FieldNumber:108 *******
				case 108:
					return "StreetPreDir";
					//****** FieldNumber:109 *******
				case 109:
					return "StreetPostDir";
					//****** FieldNumber:110 *******
				case 110:
					return "MoreInvolved";
					//****** FieldNumber:111 *******
				case 111:
					return "MoreRemarks";
					//****** FieldNumber:112 *******
				case 112:
					return "Filler";
					//****** FieldNumber:113 *******
				case 113:
					// tRecBuffer compares against this exact string to choose raw handling.
					// Changing it here alone would send VarPortion down the fixed-width branch of
					// both loops.
					return "VarPortion";
				// Numbers outside 0 to 113 give an empty name rather than an exception.
				default:
					return string.Empty;
			} //End Switch
		} //End tFieldName

		/// <summary>
		/// To retrieve the field number for the field name
		/// </summary>
		public short tFieldByName(string fieldName)
		{
			// Reverse of tFieldName. A C# string switch compares ordinally and with case, so
			// "deptstate" or a name with spaces around it is not found.
			switch(fieldName)
			{
				//****** FieldNumber:0 *******
				case "DeptState":
					return 0;
					//****** FieldNumber:1 *******
				case "DeptFDID":
					return 1;
					//****** FieldNumber:2 *******
				case "IncidentNum":
					return 2;
					//****** FieldNumber:3 *******
				case "Exposure":
					return 3;
					//****** FieldNumber:4 *******
				case "CallNum":
					return 4;
					//****** FieldNumber:5 *******
				case "Filler2":
					return 5;
					//****** FieldNumber:6 *******
				case "IncidentDate":
					return 6;
					//****** FieldNumber:7 *******
				case "IncidentType":
					return 7;
					//****** FieldNumber:8 *******
				case "AddressOnWildlandYN":
					return 8;
					//****** FieldNumber:9 *******
				case "CensusPrefix":
					return 9;
					//****** FieldNumber:10 *******
				case "CensusSufix":
					return 10;
					//****** FieldNumber:11 *******
				case "Site":
					return 11;
					//****** FieldNumber:12 *******
				case "Location":
					return 12;
					//****** FieldNumber:13 *******
				case "LocationType":
					return 13;
					//****** FieldNumber:14 *******
				case "StreetNum":
					return 14;
					//****** FieldNumber:15 *******
				case "StreetName":
					return 15;
					//****** FieldNumber:16 *******
				case "StreetSuf":
					return 16;
					//****** FieldNumber:17 *******
				case "StreetApt":
					return 17;
					//****** FieldNumber:18 *******
				case "IStreetNum":
					return 18;
					//****** FieldNumber:19 *******
				case "iStreetName":
					// Only the lowercase spelling matches; "IStreetName" falls through to -1.
					return 19;
					//****** FieldNumber:20 *******
				case "iStreetSuf":
					return 20;
					//****** FieldNumber:21 *******
				case "IStreetApt":
					return 21;
					//****** FieldNumber:22 *******
				case "Jur":
					return 22;
					//****** FieldNumber:23 *******
				case "City":
					return 23;
					//****** FieldNumber:24 *******
				case "State":
					return 24;
					//****** FieldNumber:25 *******
				case "Zip":
					return 25;
					//****** FieldNumber:26 *******
				case "Directions":
					return 26;
					//****** FieldNumber:27 *******
				case "MutualAid":
					return 27;
					//****** FieldNumber:28 *******
				case "MutualAidFDID":
					return 28;
					//****** FieldNumber:29 *******
				case "MutualAidState":
					return 29;
					//****** FieldNumber:30 *******
				case "MutualAidIncident":
					return 30;
					//****** FieldNumber:31 *******
				case "AlarmDate":
					return 31;
					//****** FieldNumber:32 *******
				case "AlarmTime":
					return 32;
					//****** FieldNumber:33 *******
				case "ArrivalDate":
					return 33;
					//****** FieldNumber:34 *******
				case "ArrivalTime":
					return 34;
					//****** FieldNumber:35 *******
				case "ControlledDate":
					return 35;
					//****** FieldNumber:36 *******
				case "ControlledTime":
					return 36;
					//****** FieldNumber:37 *******
				case "ClearedDate":
					return 37;
					//****** FieldNumber:38 *******
				case "ClearedTime":
					return 38;
					//****** FieldNumber:39 *******
				case "Shift":
					return 39;
					//****** FieldNumber:40 *******
				case "Alarms":
					return 40;
					//****** FieldNumber:41 *******
				case "District":
					return 41;
					//****** FieldNumber:42 *******
				case "Action1":
					return 42;
					//****** FieldNumber:43 *******
				case "Action2":
					return 43;
					//****** FieldNumber:44 *******
				case "Action3":
					return 44;
					//****** FieldNumber:45 *******
				case "ResourceFormYN":
					return 45;
					//****** FieldNumber:46 *******
				case "SupprApp":
					return 46;
					//****** FieldNumber:47 *******
				case "EMSApp":
					return 47;
					//****** FieldNumber:48 *******
				case "OtherApp":
					return 48;
					//****** FieldNumber:49 *******
				case "SupprPer":
					return 49;
					//****** FieldNumber:50 *******
				case "EMSPer":
					return 50;
					//****** FieldNumber:51 *******
				case "OtherPer":
					return 51;
					//****** FieldNumber:52 *******
				case "IncMutualAidYN":
					return 52;
					//****** FieldNumber:53 *******
				case "PropertyLoss":
					return 53;
					//****** FieldNumber:54 *******
				case "ContentsLoss":
					return 54;
					//****** FieldNumber:55 *******
				case "PropertyValue":
					return 55;
					//****** FieldNumber:56 *******
				case "ContentsValue":
					return 56;
					//****** FieldNumber:57 *******
				case "FireDeaths":
					return 57;
					//****** FieldNumber:58 *******
				case "OtherDeaths":
					return 58;
					//****** FieldNumber:59 *******
				case "FireInjuries":
					return 59;
					//****** FieldNumber:60 *******
				case "OtherInjuries":
					return 60;
					//****** FieldNumber:61 *******
				case "DetectorAlerted":
					return 61;
					//****** FieldNumber:62 *******
				case "HazMat":
					return 62;
					//****** FieldNumber:63 *******
				case "MixedUse":
					return 63;
					//****** FieldNumber:64 *******
				case "PropertyUse":
					return 64;
					//****** FieldNumber:65 *******
				case "NewFormYN":
					return 65;
					//****** FieldNumber:66 *******
				case "OwnBusName":
					return 66;
					//****** FieldNumber:67 *******
				case "OwnNamePre":
					return 67;
					//****** FieldNumber:68 *******
				case "OwnLastName":
					return 68;
					//****** FieldNumber:69 *******
				case "OwnFirstName":
					return 69;
					//****** FieldNumber:70 *******
				case "OwnMI":
					return 70;
					//****** FieldNumber:71 *******
				case "OwnNameSuf":
					return 71;
					//****** FieldNumber:72 *******
				case "OwnPhone":
					return 72;
					//****** FieldNumber:73 *******
				case "OwnStreetNum":
					return 73;
					//****** FieldNumber:74 *******
				case "OwnStreetName":
					return 74;
					//****** FieldNumber:75 *******
				case "OwnStreetSuf":
					return 75;
					//****** FieldNumber:76 *******
				case "OwnStreetApt":
					return 76;
					//****** FieldNumber:77 *******
				case "OwnPOBox":
					return 77;
					//****** FieldNumber:78 *******
				case "OwnJur":
					return 78;
					//****** FieldNumber:79 *******
				case "OwnCity":
					return 79;
					//****** FieldNumber:80 *******
				case "OwnState":
					return 80;
					//****** FieldNumber:81 *******
				case "OwnZip":
					return 81;
					//****** FieldNumber:82 *******
				case "ApprovalID":
					return 82;
					//****** FieldNumber:83 *******
				case "ApprovalRank":
					return 83;
					//****** FieldNumber:84 *******
				case "ApprovalDuty":
					return 84;
					//****** FieldNumber:85 *******
				case "ApprovalDate":
					return 85;
					//****** FieldNumber:86 *******
				case "ReportID":
					return 86;
					//****** FieldNumber:87 *******
				case "ReportRank":
					return 87;
					//****** FieldNumber:88 *******
				case "ReportDuty":
					return 88;
					//****** FieldNumber:89 *******
				case "ReportDate":
					return 89;
					//****** FieldNumber:90 *******
				case "AppOrPerForm":
					return 90;
					//****** FieldNumber:91 *******
				case "NFIRSModifyDate":
					return 91;
					//****** FieldNumber:92 *******
				case "NFIRSReportDate":
					return 92;
					//****** FieldNumber:93 *******
				case "CreatedDate":
					return 93;
					//****** FieldNumber:94 *******
				case "CreatedTime":
					return 94;
					//****** FieldNumber:95 *******
				case "CreatedID":
					return 95;
					//****** FieldNumber:96 *******
				case "ModifiedDate":
					return 96;
					//****** FieldNumber:97 *******
				case "ModifiedTime":
					return 97;
					//****** FieldNumber:98 *******
				case "ModifiedID":
					return 98;
					//****** FieldNumber:99 *******
				case "Station":
					return 99;
					//****** FieldNumber:100 *******
				case "OfficerInCharge":
					return 100;
					//****** FieldNumber:101 *******
				case "OfficerInChargeRank":
					return 101;
					//****** FieldNumber:102 *******
				case "OfficerInChargeDuty":
					return 102;
					//****** FieldNumber:103 *******
				case "OfficerInChargeDate":
					return 103;
					//****** FieldNumber:104 *******
				case "OwnStreetPreDir":
					return 104;
					//****** FieldNumber:105 *******
				case "OwnStreetPostDir":
					return 105;
					//****** FieldNumber:106 *******
				case "IStreetPreDir":
					return 106;
					//****** FieldNumber:107 *******
				case "IStreetPostDir":
					return 107;
					//****** FieldNumber:108 *******
				case "StreetPreDir":
					return 108;
					//****** FieldNumber:109 *******
				case "StreetPostDir":
					return 109;
					//****** FieldNumber:110 *******
				case "MoreInvolved":
					return 110;
					//****** FieldNumber:111 *******
				case "MoreRemarks":
					return 111;
					//****** FieldNumber:112 *******
				case "Filler":
					return 112;
					//****** FieldNumber:113 *******
				case "VarPortion":
					return 113;
				// Unknown names, including null and the empty string, return -1. Passing that to
				// the number-based methods gives an empty name, a zero start and length, an empty
				// value, or no change on set.
				default:
					return -1;
			}
		} //End tFieldByName

		///<summary>
		/// To retrieve the start position of the field number provided.
		///</summary>
		public short tFieldStartPosition(short fieldNumber) 
		{
			// Gives zero-based offsets into the record string. Each start is the previous field's
			// start plus its length, so this table can be checked against tFieldLength. The buffer
			// code never reads this table; it finds fields by adding widths as it goes, so a
			// mismatch here would not show up in tRecBuffer.
			switch(fieldNumber) 
			{
				//****** FieldNumber:0 *******
				case 0:
					return 0;
					//****** FieldNumber:1 *******
				case 1:
					// 2 = 0 + 2, the end of the 2-character DeptState.
					return 2;
					//****** FieldNumber:2 *******
				case 2:
					// 7 = 2 + 5, the end of the 5-character DeptFDID. The 20-character IncidentNum
					// then runs through offset 26.
					return 7;
					//****** FieldNumber:3 *******
				case 3:
					return 27;
					//****** FieldNumber:4 *******
				case 4:
					return 30;
					//****** FieldNumber:5 *******
				case 5:
					return 45;
					//****** FieldNumber:6 *******
				case 6:
					return 48;
					//****** FieldNumber:7 *******
				case 7:
					return 56;
					//****** FieldNumber:8 *******
				case 8:
					return 60;
					//****** FieldNumber:9 *******
				case 9:
					return 61;
					//****** FieldNumber:10 *******
				case 10:
					return 65;
					//****** FieldNumber:11 *******
				case 11:
					return 67;
					//****** FieldNumber:12 *******
				case 12:
					return 77;
					//****** FieldNumber:13 *******
				case 13:
					// 122 = 77 + 45, because Location is 45 characters wide.
					return 122;
					//****** FieldNumber:14 *******
				case 14:
					return 123;
					//****** FieldNumber:15 *******
				case 15:
					return 129;
					//****** FieldNumber:16 *******
				case 16:
					return 154;
					//****** FieldNumber:17 *******
				case 17:
					return 158;
					//****** FieldNumber:18 *******
				case 18:
					return 173;
					//****** FieldNumber:19 *******
				case 19:
					return 179;
					//****** FieldNumber:20 *******
				case 20:
					return 204;
					//****** FieldNumber:21 *******
				case 21:
					return 208;
					//****** FieldNumber:22 *******
				case 22:
					return 223;
					//****** FieldNumber:23 *******
				case 23:
					return 226;
					//****** FieldNumber:24 *******
				case 24:
					return 251;
					//****** FieldNumber:25 *******
				case 25:
					return 253;
					//****** FieldNumber:26 *******
				case 26:
					return 262;
					//****** FieldNumber:27 *******
				case 27:
					return 292;
					//****** FieldNumber:28 *******
				case 28:
					return 294;
					//****** FieldNumber:29 *******
				case 29:
					return 299;
					//****** FieldNumber:30 *******
				case 30:
					return 301;
					//****** FieldNumber:31 *******
				case 31:
					return 308;
					//****** FieldNumber:32 *******
				case 32:
					return 316;
					//****** FieldNumber:33 *******
				case 33:
					return 320;
					//****** FieldNumber:34 *******
				case 34:
					return 328;
					//****** FieldNumber:35 *******
				case 35:
					return 332;
					//****** FieldNumber:36 *******
				case 36:
					return 340;
					//****** FieldNumber:37 *******
				case 37:
					return 344;
					//****** FieldNumber:38 *******
				case 38:
					return 352;
					//****** FieldNumber:39 *******
				case 39:
					return 356;
					//****** FieldNumber:40 *******
				case 40:
					return 357;
					//****** FieldNumber:41 *******
				case 41:
					return 359;
					//****** FieldNumber:42 *******
				case 42:
					return 365;
					//****** FieldNumber:43 *******
				case 43:
					return 368;
					//****** FieldNumber:44 *******
				case 44:
					return 371;
					//****** FieldNumber:45 *******
				case 45:
					return 374;
					//****** FieldNumber:46 *******
				case 46:
					return 375;
					//****** FieldNumber:47 *******
				case 47:
					return 379;
					//****** FieldNumber:48 *******
				case 48:
					return 383;
					//****** FieldNumber:49 *******
				case 49:
					return 387;
					//****** FieldNumber:50 *******
				case 50:
					return 391;
					//****** FieldNumber:51 *******
				case 51:
					return 395;
					//****** FieldNumber:52 *******
				case 52:
					return 399;
					//****** FieldNumber:53 *******
				case 53:
					return 400;
					//****** FieldNumber:54 *******
				case 54:
					return 409;
					//****** FieldNumber:55 *******
				case 55:
					return 418;
					//****** FieldNumber:56 *******
				case 56:
					return 427;
					//****** FieldNumber:57 *******
				case 57:
					return 436;
					//****** FieldNumber:58 *******
				case 58:
					return 439;
					//****** FieldNumber:59 *******
				case 59:
					return 442;
					//****** FieldNumber:60 *******
				case 60:
					return 445;
					//****** FieldNumber:61 *******
				case 61:
					return 448;
					//****** FieldNumber:62 *******
				case 62:
					return 450;
					//****** FieldNumber:63 *******
				case 63:
					return 452;
					//****** FieldNumber:64 *******
				case 64:
					return 455;
					//****** FieldNumber:65 *******
				case 65:
					return 459;
					//****** FieldNumber:66 *******
				case 66:
					return 460;
					//****** FieldNumber:67 *******
				case 67:
					return 505;
					//****** FieldNumber:68 *******
				case 68:
					return 508;
					//****** FieldNumber:69 *******
				case 69:
					return 528;
					//****** FieldNumber:70 *******
				case 70:
					return 542;
					//****** FieldNumber:71 *******
				case 71:
					return 543;
					//****** FieldNumber:72 *******
				case 72:
					return 547;
					//****** FieldNumber:73 *******
				case 73:
					return 561;
					//****** FieldNumber:74 *******
				case 74:
					return 567;
					//****** FieldNumber:75 *******
				case 75:
					return 592;
					//****** FieldNumber:76 *******
				case 76:
					return 596;
					//****** FieldNumber:77 *******
				case 77:
					return 611;
					//****** FieldNumber:78 *******
				case 78:
					return 621;
					//****** FieldNumber:79 *******
				case 79:
					return 624;
					//****** FieldNumber:80 *******
				case 80:
					return 649;
					//****** FieldNumber:81 *******
				case 81:
					return 651;
					//****** FieldNumber:82 *******
				case 82:
					return 660;
					//****** FieldNumber:83 *******
				case 83:
					return 667;
					//****** FieldNumber:84 *******
				case 84:
					return 692;
					//****** FieldNumber:85 *******
				case 85:
					return 694;
					//****** FieldNumber:86 *******
				case 86:
					return 702;
					//****** FieldNumber:87 *******
				case 87:
					return 709;
					//****** FieldNumber:88 *******
				case 88:
					return 734;
					//****** FieldNumber:89 *******
				case 89:
					return 736;
					//****** FieldNumber:90 *******
				case 90:
					return 744;
					//****** FieldNumber:91 *******
				case 91:
					return 745;
					//****** FieldNumber:92 *******
				case 92:
					return 753;
					//****** FieldNumber:93 *******
				case 93:
					return 761;
					//****** FieldNumber:94 *******
				case 94:
					return 769;
					//****** FieldNumber:95 *******
				case 95:
					return 773;
					//****** FieldNumber:96 *******
				case 96:
					return 780;
					//****** FieldNumber:97 *******
				case 97:
					return 788;
					//****** FieldNumber:98 *******
				case 98:
					return 792;
					//****** FieldNumber:99 *******
				case 99:
					return 799;
					//****** FieldNumber:100 *******
				case 100:
					return 805;
					//****** FieldNumber:101 *******
				case 101:
					return 812;
					//****** FieldNumber:102 *******
				case 102:
					return 837;
					//****** FieldNumber:103 *******
				case 103:
					return 839;
					//****** FieldNumber:104 *******
				case 104:
					return 847;
					//****** FieldNumber:105 *******
				case 105:
					return 849;
					//****** FieldNumber:106 *******
				case 106:
					return 851;
					//****** FieldNumber:107 *******
				case 107:
					return 853;
					//****** FieldNumber:108 *******
				case 108:
					return 855;
					//****** FieldNumber:109 *******
				case 109:
					return 857;
					//****** FieldNumber:110 *******
				case 110:
					return 859;
					//****** FieldNumber:111 *******
				case 111:
					return 860;
					//****** FieldNumber:112 *******
				case 112:
					// Filler starts at 861, and its 116 characters end the fixed portion at offset
					// 976.
					return 861;
					//****** FieldNumber:113 *******
				case 113:
					// VarPortion starts right after the fixed portion, at 977, which is also
					// tFixedRecLen.
					return 977;
				// An unknown number returns 0, the same as field 0, so this value alone cannot
				// tell an invalid number from the first field.
				default:
					return 0;
			} //End Switch
		} //End tFieldStartPosition

		///<summary>
		/// To retrieve the length of the field number provided.
		///</summary>
		public short tFieldLength(short fieldNumber) 
		{
			// Width of each field in characters. The property setters repeat these limits as
			// literals, so changing a width here also means changing that field's setter.
			switch(fieldNumber) 
			{
				//****** FieldNumber:0 *******
				case 0:
					return 2;
					//****** FieldNumber:1 *******
				case 1:
					return 5;
					//****** FieldNumber:2 *******
				case 2:
					return 20;
					//****** FieldNumber:3 *******
				case 3:
					return 3;
					//****** FieldNumber:4 *******
				case 4:
					return 15;
					//****** FieldNumber:5 *******
				case 5:
					return 3;
					//****** FieldNumber:6 *******
				case 6:
					return 8;
					//****** FieldNumber:7 *******
				case 7:
					return 4;
					//****** FieldNumber:8 *******
				case 8:
					return 1;
					//****** FieldNumber:9 *******
				case 9:
					return 4;
					//****** FieldNumber:10 *******
				case 10:
					return 2;
					//****** FieldNumber:11 *******
				case 11:
					return 10;
					//****** FieldNumber:12 *******
				case 12:
					return 45;
					//****** FieldNumber:13 *******
				case 13:
					return 1;
					//****** FieldNumber:14 *******
				case 14:
					return 6;
					//****** FieldNumber:15 *******
				case 15:
					return 25;
					//****** FieldNumber:16 *******
				case 16:
					return 4;
					//****** FieldNumber:17 *******
				case 17:
					return 15;
					//****** FieldNumber:18 *******
				case 18:
					return 6;
					//****** FieldNumber:19 *******
				case 19:
					return 25;
					//****** FieldNumber:20 *******
				case 20:
					return 4;
					//****** FieldNumber:21 *******
				case 21:
					return 15;
					//****** FieldNumber:22 *******
				case 22:
					return 3;
					//****** FieldNumber:23 *******
				case 23:
					return 25;
					//****** FieldNumber:24 *******
				case 24:
					return 2;
					//****** FieldNumber:25 *******
				case 25:
					return 9;
					//****** FieldNumber:26 *******
				case 26:
					return 30;
					//****** FieldNumber:27 *******
				case 27:
					return 2;
					//****** FieldNumber:28 *******
				case 28:
					return 5;
					//****** FieldNumber:29 *******
				case 29:
					return 2;
					//****** FieldNumber:30 *******
				case 30:
					return 7;
					//****** FieldNumber:31 *******
				case 31:
					return 8;
					//****** FieldNumber:32 *******
				case 32:
					return 4;
					//****** FieldNumber:33 *******
				case 33:
					return 8;
					//****** FieldNumber:34 *******
				case 34:
					return 4;
					//****** FieldNumber:35 *******
				case 35:
					return 8;
					//****** FieldNumber:36 *******
				case 36:
					return 4;
					//****** FieldNumber:37 *******
				case 37:
					return 8;
					//****** FieldNumber:38 *******
				case 38:
					return 4;
					//****** FieldNumber:39 *******
				case 39:
					return 1;
					//****** FieldNumber:40 *******
				case 40:
					return 2;
					//****** FieldNumber:41 *******
				case 41:
					return 6;
					//****** FieldNumber:42 *******
				case 42:
					return 3;
					//****** FieldNumber:43 *******
				case 43:
					return 3;
					//****** FieldNumber:44 *******
				case 44:
					return 3;
					//****** FieldNumber:45 *******
				case 45:
					return 1;
					//****** FieldNumber:46 *******
				case 46:
					return 4;
					//****** FieldNumber:47 *******
				case 47:
					return 4;
					//****** FieldNumber:48 *******
				case 48:
					return 4;
					//****** FieldNumber:49 *******
				case 49:
					return 4;
					//****** FieldNumber:50 *******
				case 50:
					return 4;
					//****** FieldNumber:51 *******
				case 51:
					return 4;
					//****** FieldNumber:52 *******
				case 52:
					return 1;
					//****** FieldNumber:53 *******
				case 53:
					return 9;
					//****** FieldNumber:54 *******
				case 54:
					return 9;
					//****** FieldNumber:55 *******
				case 55:
					return 9;
					//****** FieldNumber:56 *******
				case 56:
					return 9;
					//****** FieldNumber:57 *******
				case 57:
					return 3;
					//****** FieldNumber:58 *******
				case 58:
					return 3;
					//****** FieldNumber:59 *******
				case 59:
					return 3;
					//****** FieldNumber:60 *******
				case 60:
					return 3;
					//****** FieldNumber:61 *******
				case 61:
					return 2;
					//****** FieldNumber:62 *******
				case 62:
					return 2;
					//****** FieldNumber:63 *******
				case 63:
					return 3;
					//****** FieldNumber:64 *******
				case 64:
					return 4;
					//****** FieldNumber:65 *******
				case 65:
					return 1;
					//****** FieldNumber:66 *******
				case 66:
					return 45;
					//****** FieldNumber:67 *******
				case 67:
					return 3;
					//****** FieldNumber:68 *******
				case 68:
					return 20;
					//****** FieldNumber:69 *******
				case 69:
					return 14;
					//****** FieldNumber:70 *******
				case 70:
					return 1;
					//****** FieldNumber:71 *******
				case 71:
					return 4;
					//****** FieldNumber:72 *******
				case 72:
					return 14;
					//****** FieldNumber:73 *******
				case 73:
					return 6;
					//****** FieldNumber:74 *******
				case 74:
					return 25;
					//****** FieldNumber:75 *******
				case 75:
					return 4;
					//****** FieldNumber:76 *******
				case 76:
					return 15;
					//****** FieldNumber:77 *******
				case 77:
					return 10;
					//****** FieldNumber:78 *******
				case 78:
					return 3;
					//****** FieldNumber:79 *******
				case 79:
					return 25;
					//****** FieldNumber:80 *******
				case 80:
					return 2;
					//****** FieldNumber:81 *******
				case 81:
					return 9;
					//****** FieldNumber:82 *******
				case 82:
					return 7;
					//****** FieldNumber:83 *******
				case 83:
					return 25;
					//****** FieldNumber:84 *******
				case 84:
					return 2;
					//****** FieldNumber:85 *******
				case 85:
					return 8;
					//****** FieldNumber:86 *******
				case 86:
					return 7;
					//****** FieldNumber:87 *******
				case 87:
					return 25;
					//****** FieldNumber:88 *******
				case 88:
					return 2;
					//****** FieldNumber:89 *******
				case 89:
					return 8;
					//****** FieldNumber:90 *******
				case 90:
					return 1;
					//****** FieldNumber:91 *******
				case 91:
					return 8;
					//****** FieldNumber:92 *******
				case 92:
					return 8;
					//****** FieldNumber:93 *******
				case 93:
					return 8;
					//****** FieldNumber:94 *******
				case 94:
					return 4;
					//****** FieldNumber:95 *******
				case 95:
					return 7;
					//****** FieldNumber:96 *******
				case 96:
					return 8;
					//****** FieldNumber:97 *******
				case 97:
					return 4;
					//****** FieldNumber:98 *******
				case 98:
					return 7;
					//****** FieldNumber:99 *******
				case 99:
					return 6;
					//****** FieldNumber:100 *******
				case 100:
					return 7;
					//****** FieldNumber:101 *******
				case 101:
					return 25;
					//****** FieldNumber:102 *******
				case 102:
					return 2;
					//****** FieldNumber:103 *******
				case 103:
					return 8;
					//****** FieldNumber:104 *******
				case 104:
					return 2;
					//****** FieldNumber:105 *******
				case 105:
					return 2;
					//****** FieldNumber:106 *******
				case 106:
					return 2;
					//****** FieldNumber:107 *******
				case 107:
					return 2;
					//****** FieldNumber:108 *******
				case 108:
					return 2;
					//****** FieldNumber:109 *******
				case 109:
					return 2;
					//****** FieldNumber:110 *******
				case 110:
					return 1;
					//****** FieldNumber:111 *******
				case 111:
					return 1;
					//****** FieldNumber:112 *******
				case 112:
					// 116 characters, the widest fixed field; it closes the fixed portion at 977.
					return 116;
					//****** FieldNumber:113 *******
				case 113:
					// This width is not applied by tRecBuffer, which handles VarPortion by name,
					// nor by the VarPortion setter, which stores its value without cutting it.
					return 15407;
				// Unknown numbers report width 0, so the getter loop would pad them to nothing.
				default:
					return 0;
			} //End Switch
		} //End tFieldLength

		///<summary>
		/// To retrieve the value of the field number provided.
		///</summary>
		public string tGetFieldValue(short fieldNumber) 
		{
			// Reads a field by number through its property, so the value comes back in its stored
			// form: padded to width when auto-trim is off, trimmed when it is on.
			switch(fieldNumber) 
			{
				//****** FieldNumber:0 *******
				case 0:
					return this.DeptState;
					//****** FieldNumber:1 *******
				case 1:
					return this.DeptFDID;
					//****** FieldNumber:2 *******
				case 2:
					return this.IncidentNum;
					//****** FieldNumber:3 *******
				case 3:
					return this.Exposure;
					//****** FieldNumber:4 *******
				case 4:
					return this.CallNum;
					//****** FieldNumber:5 *******
				case 5:
					return this.Filler2;
					//****** FieldNumber:6 *******
				case 6:
					return this.IncidentDate;
					//****** FieldNumber:7 *******
				case 7:
					return this.IncidentType;
					//****** FieldNumber:8 *******
				case 8:
					return this.AddressOnWildlandYN;
					//****** FieldNumber:9 *******
				case 9:
					return this.CensusPrefix;
					//****** FieldNumber:10 *******
				case 10:
					return this.CensusSufix;
					//****** FieldNumber:11 *******
				case 11:
					return this.Site;
					//****** FieldNumber:12 *******
				case 12:
					return this.Location;
					//****** FieldNumber:13 *******
				case 13:
					return this.LocationType;
					//****** FieldNumber:14 *******
				case 14:
					return this.StreetNum;
					//****** FieldNumber:15 *******
				case 15:
					return this.StreetName;
					//****** FieldNumber:16 *******
				case 16:
					return this.StreetSuf;
					//****** FieldNumber:17 *******
				case 17:
					return this.StreetApt;
					//****** FieldNumber:18 *******
				case 18:
					return this.IStreetNum;
					//****** FieldNumber:19 *******
				case 19:
					return this.iStreetName;
					//****** FieldNumber:20 *******
				case 20:
					return this.iStreetSuf;
					//****** FieldNumber:21 *******
				case 21:
					return this.IStreetApt;
					//****** FieldNumber:22 *******
				case 22:
					return this.Jur;
					//****** FieldNumber:23 *******
				case 23:
					return this.City;
					//****** FieldNumber:24 *******
				case 24:
					return this.State;
					//****** FieldNumber:25 *******
				case 25:
					return this.Zip;
					//****** FieldNumber:26 *******
				case 26:
					return this.Directions;
					//****** FieldNumber:27 *******
				case 27:
					return this.MutualAid;
					//****** FieldNumber:28 *******
				case 28:
					return this.MutualAidFDID;
					//****** FieldNumber:29 *******
				case 29:
					return this.MutualAidState;
					//****** FieldNumber:30 *******
				case 30:
					return this.MutualAidIncident;
					//****** FieldNumber:31 *******
				case 31:
					return this.AlarmDate;
					//****** FieldNumber:32 *******
				case 32:
					return this.AlarmTime;
					//****** FieldNumber:33 *******
				case 33:
					return this.ArrivalDate;
					//****** FieldNumber:34 *******
				case 34:
					return this.ArrivalTime;
					//****** FieldNumber:35 *******
				case 35:
					return this.ControlledDate;
					//****** FieldNumber:36 *******
				case 36:
					return this.ControlledTime;
					//****** FieldNumber:37 *******
				case 37:
					return this.ClearedDate;
					//****** FieldNumber:38 *******
				case 38:
					return this.ClearedTime;
					//****** FieldNumber:39 *******
				case 39:
					return this.Shift;
					//****** FieldNumber:40 *******
				case 40:
					return this.Alarms;
					//****** FieldNumber:41 *******
				case 41:
					return this.District;
					//****** FieldNumber:42 *******
				case 42:
					return this.Action1;
					//****** FieldNumber:43 *******
				case 43:
					return this.Action2;
					//****** FieldNumber:44 *******
				case 44:
					return this.Action3;
					//****** FieldNumber:45 *******
				case 45:
					return this.ResourceFormYN;
					//****** FieldNumber:46 *******
				case 46:
					return this.SupprApp;
					//****** FieldNumber:47 *******
				case 47:
					return this.EMSApp;
					//****** FieldNumber:48 *******
				case 48:
					return this.OtherApp;
					//****** FieldNumber:49 *******
				case 49:
					return this.SupprPer;
					//****** FieldNumber:50 *******
				case 50:
					return this.EMSPer;
					//****** FieldNumber:51 *******
				case 51:
					return this.OtherPer;
					//****** FieldNumber:52 *******
				case 52:
					return this.IncMutualAidYN;
					//****** FieldNumber:53 *******
				case 53:
					return this.PropertyLoss;
					//****** FieldNumber:54 *******
				case 54:
					return this.ContentsLoss;
					//****** FieldNumber:55 *******
				case 55:
					return this.PropertyValue;
					//****** FieldNumber:56 *******
				case 56:
					return this.ContentsValue;
					//****** FieldNumber:57 *******
				case 57:
					return this.FireDeaths;
					//****** FieldNumber:58 *******
				case 58:
					return this.OtherDeaths;
					//****** FieldNumber:59 *******
				case 59:
					return this.FireInjuries;
					//****** FieldNumber:60 *******
				case 60:
					return this.OtherInjuries;
					//****** FieldNumber:61 *******
				case 61:
					return this.DetectorAlerted;
					//****** FieldNumber:62 *******
				case 62:
					return this.HazMat;
					//****** FieldNumber:63 *******
				case 63:
					return this.MixedUse;
					//****** FieldNumber:64 *******
				case 64:
					return this.PropertyUse;
					//****** FieldNumber:65 *******
				case 65:
					return this.NewFormYN;
					//****** FieldNumber:66 *******
				case 66:
					return this.OwnBusName;
					//****** FieldNumber:67 *******
				case 67:
					return this.OwnNamePre;
					//****** FieldNumber:68 *******
				case 68:
					return this.OwnLastName;
					//****** FieldNumber:69 *******
				case 69:
					return this.OwnFirstName;
					//****** FieldNumber:70 *******
				case 70:
					return this.OwnMI;
					//****** FieldNumber:71 *******
				case 71:
					return this.OwnNameSuf;
					//****** FieldNumber:72 *******
				case 72:
					return this.OwnPhone;
					//****** FieldNumber:73 *******
				case 73:
					return this.OwnStreetNum;
					//****** FieldNumber:74 *******
				case 74:
					return this.OwnStreetName;
					//****** FieldNumber:75 *******
				case 75:
					return this.OwnStreetSuf;
					//****** FieldNumber:76 *******
				case 76:
					return this.OwnStreetApt;
					//****** FieldNumber:77 *******
				case 77:
					return this.OwnPOBox;
					//****** FieldNumber:78 *******
				case 78:
					return this.OwnJur;
					//****** FieldNumber:79 *******
				case 79:
					return this.OwnCity;
					//****** FieldNumber:80 *******
				case 80:
					return this.OwnState;
					//****** FieldNumber:81 *******
				case 81:
					return this.OwnZip;
					//****** FieldNumber:82 *******
				case 82:
					return this.ApprovalID;
					//****** FieldNumber:83 *******
				case 83:
					return this.ApprovalRank;
					//****** FieldNumber:84 *******
				case 84:
					return this.ApprovalDuty;
					//****** FieldNumber:85 *******
				case 85:
					return this.ApprovalDate;
					//****** FieldNumber:86 *******
				case 86:
					return this.ReportID;
					//****** FieldNumber:87 *******
				case 87:
					return this.ReportRank;
					//****** FieldNumber:88 *******
				case 88:
					return this.ReportDuty;
					//****** FieldNumber:89 *******
				case 89:
					return this.ReportDate;
					//****** FieldNumber:90 *******
				case 90:
					return this.AppOrPerForm;
					//****** FieldNumber:91 *******
				case 91:
					return this.NFIRSModifyDate;
					//****** FieldNumber:92 *******
				case 92:
					return this.NFIRSReportDate;
					//****** FieldNumber:93 *******
				case 93:
					return this.CreatedDate;
					//****** FieldNumber:94 *******
				case 94:
					return this.CreatedTime;
					//****** FieldNumber:95 *******
				case 95:
					return this.CreatedID;
					//****** FieldNumber:96 *******
				case 96:
					return this.ModifiedDate;
					//****** FieldNumber:97 *******
				case 97:
					return this.ModifiedTime;
					//****** FieldNumber:98 *******
				case 98:
					return this.ModifiedID;
					//****** FieldNumber:99 *******
				case 99:
					return this.Station;
					//****** FieldNumber:100 *******
				case 100:
					return this.OfficerInCharge;
					//****** FieldNumber:101 *******
				case 101:
					return this.OfficerInChargeRank;
					//****** FieldNumber:102 *******
				case 102:
					return this.OfficerInChargeDuty;
					//****** FieldNumber:103 *******
				case 103:
					return this.OfficerInChargeDate;
					//****** FieldNumber:104 *******
				case 104:
					return this.OwnStreetPreDir;
					//****** FieldNumber:105 *******
				case 105:
					return this.OwnStreetPostDir;
					//****** FieldNumber:106 *******
				case 106:
					return this.IStreetPreDir;
					//****** FieldNumber:107 *******
				case 107:
					return this.IStreetPostDir;
					//****** FieldNumber:108 *******
				case 108:
					return this.StreetPreDir;
					//****** FieldNumber:109 *******
				case 109:
					return this.StreetPostDir;
					//****** FieldNumber:110 *******
				case 110:
					return this.MoreInvolved;
					//****** FieldNumber:111 *******
				case 111:
					return this.MoreRemarks;
					//****** FieldNumber:112 *******
				case 112:
					return this.Filler;
					//****** FieldNumber:113 *******
				case 113:
					return this.VarPortion;
				// Unknown numbers give an empty string, which tRecBuffer would append as nothing.
				default:
					return string.Empty;
			} //End Switch
		} //End tGetFieldValue

		///<summary>
		/// To set the value of the field number provided.
		///</summary>
		public void tSetFieldValue(short fieldNumber, string fieldValue) 
		{
			// Writes a field by number through its property setter, so width cutting and padding
			// or trimming happen here too. A number with no matching case is ignored, because the
			// switch has no default. A null value makes a fixed-field setter throw
			// NullReferenceException when it reads Length; VarPortion stores null as given.
			switch(fieldNumber) 
			{
				//****** FieldNumber:0 *******
				case 0:
					this.DeptState = fieldValue;
					break;
					//****** FieldNumber:1 *******
				case 1:
					this.DeptFDID = fieldValue;
					break;
					//****** FieldNumber:2 *******
				case 2:
					this.IncidentNum = fieldValue;
					break;
					//****** FieldNumber:3 *******
				case 3:
					this.Exposure = fieldValue;
					break;
					//****** FieldNumber:4 *******
				case 4:
					this.CallNum = fieldValue;
					break;
					//****** FieldNumber:5 *******
				case 5:
					this.Filler2 = fieldValue;
					break;
					//****** FieldNumber:6 *******
				case 6:
					this.IncidentDate = fieldValue;
					break;
					//****** FieldNumber:7 *******
				case 7:
					this.IncidentType = fieldValue;
					break;
					//****** FieldNumber:8 *******
				case 8:
					this.AddressOnWildlandYN = fieldValue;
					break;
					//****** FieldNumber:9 *******
				case 9:
					this.CensusPrefix = fieldValue;
					break;
					//****** FieldNumber:10 *******
				case 10:
					this.CensusSufix = fieldValue;
					break;
					//****** FieldNumber:11 *******
				case 11:
					this.Site = fieldValue;
					break;
					//****** FieldNumber:12 *******
				case 12:
					this.Location = fieldValue;
					break;
					//****** FieldNumber:13 *******
				case 13:
					this.LocationType = fieldValue;
					break;
					//****** FieldNumber:14 *******
				case 14:
					this.StreetNum = fieldValue;
					break;
					//****** FieldNumber:15 *******
				case 15:
					this.StreetName = fieldValue;
					break;
					//****** FieldNumber:16 *******
				case 16:
					this.StreetSuf = fieldValue;
					break;
					//****** FieldNumber:17 *******
				case 17:
					this.StreetApt = fieldValue;
					break;
					//****** FieldNumber:18 *******
				case 18:
					this.IStreetNum = fieldValue;
					break;
					//****** FieldNumber:19 *******
				case 19:
					this.iStreetName = fieldValue;
					break;
					//****** FieldNumber:20 *******
				case 20:
					this.iStreetSuf = fieldValue;
					break;
					//****** FieldNumber:21 *******
				case 21:
					this.IStreetApt = fieldValue;
					break;
					//****** FieldNumber:22 *******
				case 22:
					this.Jur = fieldValue;
					break;
					//****** FieldNumber:23 *******
				case 23:
					this.City = fieldValue;
					break;
					//****** FieldNumber:24 *******
				case 24:
					this.State = fieldValue;
					break;
					//****** FieldNumber:25 *******
				case 25:
					this.Zip = fieldValue;
					break;
					//****** FieldNumber:26 *******
				case 26:
					this.Directions = fieldValue;
					break;
					//****** FieldNumber:27 *******
				case 27:
					this.MutualAid = fieldValue;
					break;
					//****** FieldNumber:28 *******
				case 28:
					this.MutualAidFDID = fieldValue;
					break;
					//****** FieldNumber:29 *******
				case 29:
					this.MutualAidState = fieldValue;
					break;
					//****** FieldNumber:30 *******
				case 30:
					this.MutualAidIncident = fieldValue;
					break;
					//****** FieldNumber:31 *******
				case 31:
					this.AlarmDate = fieldValue;
					break;
					//****** FieldNumber:32 *******
				case 32:
					this.AlarmTime = fieldValue;
					break;
					//****** FieldNumber:33 *******
				case 33:
					this.ArrivalDate = fieldValue;
					break;
					//****** FieldNumber:34 *******
				case 34:
					this.ArrivalTime = fieldValue;
					break;
					//****** FieldNumber:35 *******
				case 35:
					this.ControlledDate = fieldValue;
					break;
					//****** FieldNumber:36 *******
				case 36:
					this.ControlledTime = fieldValue;
					break;
					//****** FieldNumber:37 *******
				case 37:
					this.ClearedDate = fieldValue;
					break;
					//****** FieldNumber:38 *******
				case 38:
					this.ClearedTime = fieldValue;
					break;
					//****** FieldNumber:39 *******
				case 39:
					this.Shift = fieldValue;
					break;
					//****** FieldNumber:40 *******
				case 40:
					this.Alarms = fieldValue;
					break;
					//****** FieldNumber:41 *******
				case 41:
					this.District = fieldValue;
					break;
					//****** FieldNumber:42 *******
				case 42:
					this.Action1 = fieldValue;
					break;
					//****** FieldNumber:43 *******
				case 43:
					this.Action2 = fieldValue;
					break;
					//****** FieldNumber:44 *******
				case 44:
					this.Action3 = fieldValue;
					break;
					//****** FieldNumber:45 *******
				case 45:
					this.ResourceFormYN = fieldValue;
					break;
					//****** FieldNumber:46 *******
				case 46:
					this.SupprApp = fieldValue;
					break;
					//****** FieldNumber:47 *******
				case 47:
					this.EMSApp = fieldValue;
					break;
					//****** FieldNumber:48 *******
				case 48:
					this.OtherApp = fieldValue;
					break;
					//****** FieldNumber:49 *******
				case 49:
					this.SupprPer = fieldValue;
					break;
					//****** FieldNumber:50 *******
				case 50:
					this.EMSPer = fieldValue;
					break;
					//****** FieldNumber:51 *******
				case 51:
					this.OtherPer = fieldValue;
					break;
					//****** FieldNumber:52 *******
				case 52:
					this.IncMutualAidYN = fieldValue;
					break;
					//****** FieldNumber:53 *******
				case 53:
					this.PropertyLoss = fieldValue;
					break;
					//****** FieldNumber:54 *******
				case 54:
					this.ContentsLoss = fieldValue;
					break;
					//****** FieldNumber:55 *******
				case 55:
					this.PropertyValue = fieldValue;
					break;
					//****** FieldNumber:56 *******
				case 56:
					this.ContentsValue = fieldValue;
					break;
					//****** FieldNumber:57 *******
				case 57:
					this.FireDeaths = fieldValue;
					break;
					//****** FieldNumber:58 *******
				case 58:
					this.OtherDeaths = fieldValue;
					break;
					//****** FieldNumber:59 *******
				case 59:
					this.FireInjuries = fieldValue;
					break;
					//****** FieldNumber:60 *******
				case 60:
					this.OtherInjuries = fieldValue;
					break;
					//****** FieldNumber:61 *******
				case 61:
					this.DetectorAlerted = fieldValue;
					break;
					//****** FieldNumber:62 *******
				case 62:
					this.HazMat = fieldValue;
					break;
					//****** FieldNumber:63 *******
				case 63:
					this.MixedUse = fieldValue;
					break;
					//****** FieldNumber:64 *******
				case 64:
					this.PropertyUse = fieldValue;
					break;
					//****** FieldNumber:65 *******
				case 65:
					this.NewFormYN = fieldValue;
					break;
					//****** FieldNumber:66 *******
				case 66:
					this.OwnBusName = fieldValue;
					break;
					//****** FieldNumber:67 *******
				case 67:
					this.OwnNamePre = fieldValue;
					break;
					//****** FieldNumber:68 *******
				case 68:
					this.OwnLastName = fieldValue;
					break;
					//****** FieldNumber:69 *******
				case 69:
					this.OwnFirstName = fieldValue;
					break;
					//****** FieldNumber:70 *******
				case 70:
					this.OwnMI = fieldValue;
					break;
					//****** FieldNumber:71 *******
				case 71:
					this.OwnNameSuf = fieldValue;
					break;
					//****** FieldNumber:72 *******
				case 72:
					this.OwnPhone = fieldValue;
					break;
					//****** FieldNumber:73 *******
				case 73:
					this.OwnStreetNum = fieldValue;
					break;
					//****** FieldNumber:74 *******
				case 74:
					this.OwnStreetName = fieldValue;
					break;
					//****** FieldNumber:75 *******
				case 75:
					this.OwnStreetSuf = fieldValue;
					break;
					//****** FieldNumber:76 *******
				case 76:
					this.OwnStreetApt = fieldValue;
					break;
					//****** FieldNumber:77 *******
				case 77:
					this.OwnPOBox = fieldValue;
					break;
					//****** FieldNumber:78 *******
				case 78:
					this.OwnJur = fieldValue;
					break;
					//****** FieldNumber:79 *******
				case 79:
					this.OwnCity = fieldValue;
					break;
					//****** FieldNumber:80 *******
				case 80:
					this.OwnState = fieldValue;
					break;
					//****** FieldNumber:81 *******
				case 81:
					this.OwnZip = fieldValue;
					break;
					//****** FieldNumber:82 *******
				case 82:
					this.ApprovalID = fieldValue;
					break;
					//****** FieldNumber:83 *******
				case 83:
					this.ApprovalRank = fieldValue;
					break;
					//****** FieldNumber:84 *******
				case 84:
					this.ApprovalDuty = fieldValue;
					break;
					//****** FieldNumber:85 *******
				case 85:
					this.ApprovalDate = fieldValue;
					break;
					//****** FieldNumber:86 *******
				case 86:
					this.ReportID = fieldValue;
					break;
					//****** FieldNumber:87 *******
				case 87:
					this.ReportRank = fieldValue;
					break;
					//****** FieldNumber:88 *******
				case 88:
					this.ReportDuty = fieldValue;
					break;
					//****** FieldNumber:89 *******
				case 89:
					this.ReportDate = fieldValue;
					break;
					//****** FieldNumber:90 *******
				case 90:
					this.AppOrPerForm = fieldValue;
					break;
					//****** FieldNumber:91 *******
				case 91:
					this.NFIRSModifyDate = fieldValue;
					break;
					//****** FieldNumber:92 *******
				case 92:
					this.NFIRSReportDate = fieldValue;
					break;
					//****** FieldNumber:93 *******
				case 93:
					this.CreatedDate = fieldValue;
					break;
					//****** FieldNumber:94 *******
				case 94:
					this.CreatedTime = fieldValue;
					break;
					//****** FieldNumber:95 *******
				case 95:
					this.CreatedID = fieldValue;
					break;
					//****** FieldNumber:96 *******
				case 96:
					this.ModifiedDate = fieldValue;
					break;
					//****** FieldNumber:97 *******
				case 97:
					this.ModifiedTime = fieldValue;
					break;
					//****** FieldNumber:98 *******
				case 98:
					this.ModifiedID = fieldValue;
					break;
					//****** FieldNumber:99 *******
				case 99:
					this.Station = fieldValue;
					break;
					//****** FieldNumber:100 *******
				case 100:
					this.OfficerInCharge = fieldValue;
					break;
					//****** FieldNumber:101 *******
				case 101:
					this.OfficerInChargeRank = fieldValue;
					break;
					//****** FieldNumber:102 *******
				case 102:
					this.OfficerInChargeDuty = fieldValue;
					break;
					//****** FieldNumber:103 *******
				case 103:
					this.OfficerInChargeDate = fieldValue;
					break;
					//****** FieldNumber:104 *******
				case 104:
					this.OwnStreetPreDir = fieldValue;
					break;
					//****** FieldNumber:105 *******
				case 105:
					this.OwnStreetPostDir = fieldValue;
					break;
					//****** FieldNumber:106 *******
				case 106:
					this.IStreetPreDir = fieldValue;
					break;
					//****** FieldNumber:107 *******
				case 107:
					this.IStreetPostDir = fieldValue;
					break;
					//****** FieldNumber:108 *******
				case 108:
					this.StreetPreDir = fieldValue;
					break;
					//****** FieldNumber:109 *******
				case 109:
					this.StreetPostDir = fieldValue;
					break;
					//****** FieldNumber:110 *******
				case 110:
					this.MoreInvolved = fieldValue;
					break;
					//****** FieldNumber:111 *******
				case 111:
					this.MoreRemarks = fieldValue;
					break;
					//****** FieldNumber:112 *******
				case 112:
					this.Filler = fieldValue;
					break;
					//****** FieldNumber:113 *******
				case 113:
					// The one assignment that skips all width handling, because the VarPortion
					// setter stores the value unchanged.
					this.VarPortion = fieldValue;
					break;
			} //End Switch
		} //End tSetFieldValue

		/// <summary>
		/// To clear the field values in a record.
		/// </summary>
		public void tClearRec()
		{
			// Sets each field to an empty string through tSetFieldValue, so the result depends on
			// AutoTrimFields. With it false, fixed fields become all spaces of their width; with
			// it true, they become empty strings. VarPortion always becomes empty.
			for (short i = 0; i <= this.tFieldCount; i++)
			{
				// Going through the setters rather than the backing fields keeps every fixed field
				// in the form tRecBuffer and GetAutoTrimmedField expect.
				tSetFieldValue(i, string.Empty);
			}
		}

		/// <summary>
		/// To clone another record into this record.
		/// </summary>
		public void tClone(object sourceRecObj)
		{
			string recordData;
			System.Reflection.PropertyInfo property;

			// Any failure during the copy is caught below and leaves this record blanked, the same
			// as the null and mismatch branches.
			try
			{
				// A null source blanks this record: an empty buffer makes every fixed slice empty,
				// and the setters turn those into spaces or empty strings.
				if (sourceRecObj != null)
				{
					// Only the simple type name is compared, not the namespace or the assembly.
					if (sourceRecObj.GetType().Name == this.GetType().Name)
					{
						// The property is looked up on this type and read from the source, so the
						// copy comes from the source's own tRecBuffer getter as fixed-width text.
						property = GetType().GetProperty("tRecBuffer");
						// The source text is built in the source's trim mode, but its fields are
						// always padded to full width. Splitting it here applies this instance's
						// AutoTrimFields, so the copied values follow this record's mode.
						recordData = (string)property.GetValue(sourceRecObj, null);
						// Assigning the whole buffer copies all 114 fields, VarPortion included,
						// in one pass.
						this.tRecBuffer = recordData;
					}
					else this.tRecBuffer = string.Empty;
				}
				else this.tRecBuffer = string.Empty;
			}
			catch
			{
				// Any exception, for example one thrown while reading the source through
				// reflection, blanks this record the same way a null or mismatched source does.
				this.tRecBuffer = string.Empty;
			}
		}
		#endregion

		#region RECORD SETTERS AND GETTERS=(114)
		///<summary>
		/// DeptState
		///</summary>
		public string DeptState 
		{
			get { return this._deptState; }
			// Every fixed-width property follows this pattern. A value longer than the width is
			// cut to its first characters and stored without going through GetAutoTrimmedField. A
			// shorter or equal value is padded with spaces or trimmed by it. A null value throws
			// NullReferenceException at the Length check.
			set {
				if (value.Length > 2)
				{
					// Example: "ABC" becomes "AB". Because the cut value skips
					// GetAutoTrimmedField, it keeps any spaces inside its first two characters
					// even when auto-trim is on.
					_deptState = value.Substring(0, 2);
				} else {
					// Example: "A" is stored as "A " with auto-trim off and as "A" with it on. An
					// empty string becomes two spaces, or stays empty.
					this._deptState = GetAutoTrimmedField(value, 2);
				}
			}
		}
		/// <summary>
		/// Starts empty rather than as two spaces, so a new record's fields are shorter than their
		/// widths until a setter runs. The tRecBuffer getter pads them anyway.
		/// </summary>
		private string _deptState = string.Empty;

		///<summary>
		/// DeptFDID
		///</summary>
		public string DeptFDID 
		{
			get { return this._deptFDID; }
			set {
				if (value.Length > 5)
				{
					// DeptFDID sits at offsets 2 to 6. A 7-character value keeps only its first 5
					// characters.
					_deptFDID = value.Substring(0, 5);
				} else {
					this._deptFDID = GetAutoTrimmedField(value, 5);
				}
			}
		}
		private string _deptFDID = string.Empty;

		///<summary>
		/// IncidentNum
		///</summary>
		public string IncidentNum 
		{
			get { return this._incidentNum; }
			set {
				if (value.Length > 20)
				{
					// IncidentNum fills offsets 7 to 26. A 25-character value keeps its first 20
					// characters and loses the last 5.
					_incidentNum = value.Substring(0, 20);
				} else {
					this._incidentNum = GetAutoTrimmedField(value, 20);
				}
			}
		}
		private string _incidentNum = string.Empty;

		///<summary>
		/// Exposure
		///</summary>
		public string Exposure 
		{
			get { return this._exposure; }
			set {
				if (value.Length > 3)
				{
					// Exposure takes offsets 27 to 29. The setter checks only length, not content,
					// so any three characters are accepted.
					_exposure = value.Substring(0, 3);
				} else {
					this._exposure = GetAutoTrimmedField(value, 3);
				}
			}
		}
		private string _exposure = string.Empty;

		///<summary>
		/// CallNum
		///</summary>
		public string CallNum 
		{
			get { return this._callNum; }
			set {
				if (value.Length > 15)
				{
					// CallNum covers offsets 30 to 44. "ABCDEFGHIJKLMNOPQ" (17 characters) is cut
					// to "ABCDEFGHIJKLMNO".
					_callNum = value.Substring(0, 15);
				} else {
					this._callNum = GetAutoTrimmedField(value, 15);
				}
			}
		}
		private string _callNum = string.Empty;

		///<summary>
		/// Filler2
		///</summary>
		public string Filler2 
		{
			get { return this._filler2; }
			set {
				if (value.Length > 3)
				{
					// Filler2 is a normal 3-character field at offsets 45 to 47 and is written
					// into the buffer like any other, so its contents appear there as set.
					_filler2 = value.Substring(0, 3);
				} else {
					this._filler2 = GetAutoTrimmedField(value, 3);
				}
			}
		}
		private string _filler2 = string.Empty;

		///<summary>
		/// IncidentDate
		///</summary>
		public string IncidentDate 
		{
			get { return this._incidentDate; }
			set {
				if (value.Length > 8)
				{
					// IncidentDate occupies offsets 48 to 55. No date format is checked, so any 8
					// characters are stored as given.
					_incidentDate = value.Substring(0, 8);
				} else {
					this._incidentDate = GetAutoTrimmedField(value, 8);
				}
			}
		}
		private string _incidentDate = string.Empty;

		///<summary>
		/// IncidentType
		///</summary>
		public string IncidentType 
		{
			get { return this._incidentType; }
			set {
				if (value.Length > 4)
				{
					// IncidentType spans offsets 56 to 59. With auto-trim off, "12" is stored as
					// "12  ".
					_incidentType = value.Substring(0, 4);
				} else {
					this._incidentType = GetAutoTrimmedField(value, 4);
				}
			}
		}
		private string _incidentType = string.Empty;

		///<summary>
		/// AddressOnWildlandYN
		///</summary>
		public string AddressOnWildlandYN 
		{
			get { return this._addressOnWildlandYN; }
			set {
				if (value.Length > 1)
				{
					_addressOnWildlandYN = value.Substring(0, 1);
				} else {
					this._addressOnWildlandYN = GetAutoTrimmedField(value, 1);
				}
			}
		}
		private string _addressOnWildlandYN = string.Empty;

		///<summary>
		/// CensusPrefix
		///</summary>
		public string CensusPrefix 
		{
			get { return this._censusPrefix; }
			set {
				if (value.Length > 4)
				{
					_censusPrefix = value.Substring(0, 4);
				} else {
					this._censusPrefix = GetAutoTrimmedField(value, 4);
				}
			}
		}
		private string _censusPrefix = string.Empty;

		///<summary>
		/// CensusSufix
		///</summary>
		public string CensusSufix 
		{
			get { return this._censusSufix; }
			set {
				if (value.Length > 2)
				{
					_censusSufix = value.Substring(0, 2);
				} else {
					this._censusSufix = GetAutoTrimmedField(value, 2);
				}
			}
		}
		private string _censusSufix = string.Empty;

		///<summary>
		/// Site
		///</summary>
		public string Site 
		{
			get { return this._site; }
			set {
				if (value.Length > 10)
				{
					_site = value.Substring(0, 10);
				} else {
					this._site = GetAutoTrimmedField(value, 10);
				}
			}
		}
		private string _site = string.Empty;

		///<summary>
		/// Location
		///</summary>
		public string Location 
		{
			get { return this._location; }
			set {
				if (value.Length > 45)
				{
					_location = value.Substring(0, 45);
				} else {
					// Location spans offsets 77 to 121. With auto-trim on, "  X1  " is stored as
					// "X1", because Trim removes spaces at both ends, not only trailing ones.
					this._location = GetAutoTrimmedField(value, 45);
				}
			}
		}
		private string _location = string.Empty;

		///<summary>
		/// LocationType
		///</summary>
		public string LocationType 
		{
			get { return this._locationType; }
			set {
				if (value.Length > 1)
				{
					_locationType = value.Substring(0, 1);
				} else {
					this._locationType = GetAutoTrimmedField(value, 1);
				}
			}
		}
		private string _locationType = string.Empty;

		///<summary>
		/// StreetNum
		///</summary>
		public string StreetNum 
		{
			get { return this._streetNum; }
			set {
				if (value.Length > 6)
				{
					_streetNum = value.Substring(0, 6);
				} else {
					this._streetNum = GetAutoTrimmedField(value, 6);
				}
			}
		}
		private string _streetNum = string.Empty;

		///<summary>
		/// StreetName
		///</summary>
		public string StreetName 
		{
			get { return this._streetName; }
			set {
				if (value.Length > 25)
				{
					_streetName = value.Substring(0, 25);
				} else {
					// StreetName fills offsets 129 to 153. A value of exactly 25 characters takes
					// this branch and is stored whole, either unchanged or trimmed.
					this._streetName = GetAutoTrimmedField(value, 25);
				}
			}
		}
		private string _streetName = string.Empty;

		///<summary>
		/// StreetSuf
		///</summary>
		public string StreetSuf 
		{
			get { return this._streetSuf; }
			set {
				if (value.Length > 4)
				{
					_streetSuf = value.Substring(0, 4);
				} else {
					this._streetSuf = GetAutoTrimmedField(value, 4);
				}
			}
		}
		private string _streetSuf = string.Empty;

		///<summary>
		/// StreetApt
		///</summary>
		public string StreetApt 
		{
			get { return this._streetApt; }
			set {
				if (value.Length > 15)
				{
					_streetApt = value.Substring(0, 15);
				} else {
					this._streetApt = GetAutoTrimmedField(value, 15);
				}
			}
		}
		private string _streetApt = string.Empty;

		///<summary>
		/// IStreetNum
		///</summary>
		public string IStreetNum 
		{
			get { return this._iStreetNum; }
			set {
				if (value.Length > 6)
				{
					_iStreetNum = value.Substring(0, 6);
				} else {
					this._iStreetNum = GetAutoTrimmedField(value, 6);
				}
			}
		}
		private string _iStreetNum = string.Empty;

		///<summary>
		/// iStreetName
		///</summary>
		public string iStreetName 
		{
			get { return this._iStreetName; }
			set {
				if (value.Length > 25)
				{
					_iStreetName = value.Substring(0, 25);
				} else {
					// iStreetName occupies offsets 179 to 203, the same width as StreetName.
					this._iStreetName = GetAutoTrimmedField(value, 25);
				}
			}
		}
		private string _iStreetName = string.Empty;

		///<summary>
		/// iStreetSuf
		///</summary>
		public string iStreetSuf 
		{
			get { return this._iStreetSuf; }
			set {
				if (value.Length > 4)
				{
					_iStreetSuf = value.Substring(0, 4);
				} else {
					this._iStreetSuf = GetAutoTrimmedField(value, 4);
				}
			}
		}
		private string _iStreetSuf = string.Empty;

		///<summary>
		/// IStreetApt
		///</summary>
		public string IStreetApt 
		{
			get { return this._iStreetApt; }
			set {
				if (value.Length > 15)
				{
					_iStreetApt = value.Substring(0, 15);
				} else {
					this._iStreetApt = GetAutoTrimmedField(value, 15);
				}
			}
		}
		private string _iStreetApt = string.Empty;

		///<summary>
		/// Jur
		///</summary>
		public string Jur 
		{
			get { return this._jur; }
			set {
				if (value.Length > 3)
				{
					_jur = value.Substring(0, 3);
				} else {
					this._jur = GetAutoTrimmedField(value, 3);
				}
			}
		}
		private string _jur = string.Empty;

		///<summary>
		/// City
		///</summary>
		public string City 
		{
			get { return this._city; }
			set {
				if (value.Length > 25)
				{
					_city = value.Substring(0, 25);
				} else {
					this._city = GetAutoTrimmedField(value, 25);
				}
			}
		}
		private string _city = string.Empty;

		///<summary>
		/// State
		///</summary>
		public string State 
		{
			get { return this._state; }
			set {
				if (value.Length > 2)
				{
					_state = value.Substring(0, 2);
				} else {
					this._state = GetAutoTrimmedField(value, 2);
				}
			}
		}
		private string _state = string.Empty;

		///<summary>
		/// Zip
		///</summary>
		public string Zip 
		{
			get { return this._zip; }
			set {
				if (value.Length > 9)
				{
					_zip = value.Substring(0, 9);
				} else {
					// Zip spans offsets 253 to 261. With auto-trim off, a 5-character value gets
					// four trailing spaces.
					this._zip = GetAutoTrimmedField(value, 9);
				}
			}
		}
		private string _zip = string.Empty;

		///<summary>
		/// Directions
		///</summary>
		public string Directions 
		{
			get { return this._directions; }
			set {
				if (value.Length > 30)
				{
					_directions = value.Substring(0, 30);
				} else {
					// Directions covers offsets 262 to 291. A value of 30 or fewer characters is
					// stored whole, either padded or trimmed.
					this._directions = GetAutoTrimmedField(value, 30);
				}
			}
		}
		private string _directions = string.Empty;

		///<summary>
		/// MutualAid
		///</summary>
		public string MutualAid 
		{
			get { return this._mutualAid; }
			set {
				if (value.Length > 2)
				{
					_mutualAid = value.Substring(0, 2);
				} else {
					this._mutualAid = GetAutoTrimmedField(value, 2);
				}
			}
		}
		private string _mutualAid = string.Empty;

		///<summary>
		/// MutualAidFDID
		///</summary>
		public string MutualAidFDID 
		{
			get { return this._mutualAidFDID; }
			set {
				if (value.Length > 5)
				{
					_mutualAidFDID = value.Substring(0, 5);
				} else {
					this._mutualAidFDID = GetAutoTrimmedField(value, 5);
				}
			}
		}
		private string _mutualAidFDID = string.Empty;

		///<summary>
		/// MutualAidState
		///</summary>
		public string MutualAidState 
		{
			get { return this._mutualAidState; }
			set {
				if (value.Length > 2)
				{
					_mutualAidState = value.Substring(0, 2);
				} else {
					this._mutualAidState = GetAutoTrimmedField(value, 2);
				}
			}
		}
		private string _mutualAidState = string.Empty;

		///<summary>
		/// MutualAidIncident
		///</summary>
		public string MutualAidIncident 
		{
			get { return this._mutualAidIncident; }
			set {
				if (value.Length > 7)
				{
					_mutualAidIncident = value.Substring(0, 7);
				} else {
					this._mutualAidIncident = GetAutoTrimmedField(value, 7);
				}
			}
		}
		private string _mutualAidIncident = string.Empty;

		///<summary>
		/// AlarmDate
		///</summary>
		public string AlarmDate 
		{
			get { return this._alarmDate; }
			set {
				if (value.Length > 8)
				{
					_alarmDate = value.Substring(0, 8);
				} else {
					// AlarmDate sits at offsets 308 to 315. As with the other date fields, no
					// format check is made.
					this._alarmDate = GetAutoTrimmedField(value, 8);
				}
			}
		}
		private string _alarmDate = string.Empty;

		///<summary>
		/// AlarmTime
		///</summary>
		public string AlarmTime 
		{
			get { return this._alarmTime; }
			set {
				if (value.Length > 4)
				{
					_alarmTime = value.Substring(0, 4);
				} else {
					// AlarmTime occupies offsets 316 to 319. "930" is stored as "930 " with
					// auto-trim off; no zero is added in front.
					this._alarmTime = GetAutoTrimmedField(value, 4);
				}
			}
		}
		private string _alarmTime = string.Empty;

		///<summary>
		/// ArrivalDate
		///</summary>
		public string ArrivalDate 
		{
			get { return this._arrivalDate; }
			set {
				if (value.Length > 8)
				{
					_arrivalDate = value.Substring(0, 8);
				} else {
					this._arrivalDate = GetAutoTrimmedField(value, 8);
				}
			}
		}
		private string _arrivalDate = string.Empty;

		///<summary>
		/// ArrivalTime
		///</summary>
		public string ArrivalTime 
		{
			get { return this._arrivalTime; }
			set {
				if (value.Length > 4)
				{
					_arrivalTime = value.Substring(0, 4);
				} else {
					this._arrivalTime = GetAutoTrimmedField(value, 4);
				}
			}
		}
		private string _arrivalTime = string.Empty;

		///<summary>
		/// ControlledDate
		///</summary>
		public string ControlledDate 
		{
			get { return this._controlledDate; }
			set {
				if (value.Length > 8)
				{
					_controlledDate = value.Substring(0, 8);
				} else {
					this._controlledDate = GetAutoTrimmedField(value, 8);
				}
			}
		}
		private string _controlledDate = string.Empty;

		///<summary>
		/// ControlledTime
		///</summary>
		public string ControlledTime 
		{
			get { return this._controlledTime; }
			set {
				if (value.Length > 4)
				{
					_controlledTime = value.Substring(0, 4);
				} else {
					this._controlledTime = GetAutoTrimmedField(value, 4);
				}
			}
		}
		private string _controlledTime = string.Empty;

		///<summary>
		/// ClearedDate
		///</summary>
		public string ClearedDate 
		{
			get { return this._clearedDate; }
			set {
				if (value.Length > 8)
				{
					_clearedDate = value.Substring(0, 8);
				} else {
					this._clearedDate = GetAutoTrimmedField(value, 8);
				}
			}
		}
		private string _clearedDate = string.Empty;

		///<summary>
		/// ClearedTime
		///</summary>
		public string ClearedTime 
		{
			get { return this._clearedTime; }
			set {
				if (value.Length > 4)
				{
					_clearedTime = value.Substring(0, 4);
				} else {
					this._clearedTime = GetAutoTrimmedField(value, 4);
				}
			}
		}
		private string _clearedTime = string.Empty;

		///<summary>
		/// Shift
		///</summary>
		public string Shift 
		{
			get { return this._shift; }
			set {
				if (value.Length > 1)
				{
					_shift = value.Substring(0, 1);
				} else {
					// One-character fields keep only the first character of a longer value. An
					// empty value becomes a single space, or stays empty with auto-trim on.
					this._shift = GetAutoTrimmedField(value, 1);
				}
			}
		}
		private string _shift = string.Empty;

		///<summary>
		/// Alarms
		///</summary>
		public string Alarms 
		{
			get { return this._alarms; }
			set {
				if (value.Length > 2)
				{
					_alarms = value.Substring(0, 2);
				} else {
					this._alarms = GetAutoTrimmedField(value, 2);
				}
			}
		}
		private string _alarms = string.Empty;

		///<summary>
		/// District
		///</summary>
		public string District 
		{
			get { return this._district; }
			set {
				if (value.Length > 6)
				{
					_district = value.Substring(0, 6);
				} else {
					this._district = GetAutoTrimmedField(value, 6);
				}
			}
		}
		private string _district = string.Empty;

		///<summary>
		/// Action1
		///</summary>
		public string Action1 
		{
			get { return this._action1; }
			set {
				if (value.Length > 3)
				{
					_action1 = value.Substring(0, 3);
				} else {
					this._action1 = GetAutoTrimmedField(value, 3);
				}
			}
		}
		private string _action1 = string.Empty;

		///<summary>
		/// Action2
		///</summary>
		public string Action2 
		{
			get { return this._action2; }
			set {
				if (value.Length > 3)
				{
					_action2 = value.Substring(0, 3);
				} else {
					this._action2 = GetAutoTrimmedField(value, 3);
				}
			}
		}
		private string _action2 = string.Empty;

		///<summary>
		/// Action3
		///</summary>
		public string Action3 
		{
			get { return this._action3; }
			set {
				if (value.Length > 3)
				{
					_action3 = value.Substring(0, 3);
				} else {
					this._action3 = GetAutoTrimmedField(value, 3);
				}
			}
		}
		private string _action3 = string.Empty;

		///<summary>
		/// ResourceFormYN
		///</summary>
		public string ResourceFormYN 
		{
			get { return this._resourceFormYN; }
			set {
				if (value.Length > 1)
				{
					_resourceFormYN = value.Substring(0, 1);
				} else {
					this._resourceFormYN = GetAutoTrimmedField(value, 1);
				}
			}
		}
		private string _resourceFormYN = string.Empty;

		///<summary>
		/// SupprApp
		///</summary>
		public string SupprApp 
		{
			get { return this._supprApp; }
			set {
				if (value.Length > 4)
				{
					// SupprApp fills offsets 375 to 378. Counts are stored as text, so "12345" is
					// cut to "1234" with no numeric check.
					_supprApp = value.Substring(0, 4);
				} else {
					this._supprApp = GetAutoTrimmedField(value, 4);
				}
			}
		}
		private string _supprApp = string.Empty;

		///<summary>
		/// EMSApp
		///</summary>
		public string EMSApp 
		{
			get { return this._eMSApp; }
			set {
				if (value.Length > 4)
				{
					_eMSApp = value.Substring(0, 4);
				} else {
					this._eMSApp = GetAutoTrimmedField(value, 4);
				}
			}
		}
		private string _eMSApp = string.Empty;

		///<summary>
		/// OtherApp
		///</summary>
		public string OtherApp 
		{
			get { return this._otherApp; }
			set {
				if (value.Length > 4)
				{
					_otherApp = value.Substring(0, 4);
				} else {
					this._otherApp = GetAutoTrimmedField(value, 4);
				}
			}
		}
		private string _otherApp = string.Empty;

		///<summary>
		/// SupprPer
		///</summary>
		public string SupprPer 
		{
			get { return this._supprPer; }
			set {
				if (value.Length > 4)
				{
					_supprPer = value.Substring(0, 4);
				} else {
					this._supprPer = GetAutoTrimmedField(value, 4);
				}
			}
		}
		private string _supprPer = string.Empty;

		///<summary>
		/// EMSPer
		///</summary>
		public string EMSPer 
		{
			get { return this._eMSPer; }
			set {
				if (value.Length > 4)
				{
					_eMSPer = value.Substring(0, 4);
				} else {
					this._eMSPer = GetAutoTrimmedField(value, 4);
				}
			}
		}
		private string _eMSPer = string.Empty;

		///<summary>
		/// OtherPer
		///</summary>
		public string OtherPer 
		{
			get { return this._otherPer; }
			set {
				if (value.Length > 4)
				{
					_otherPer = value.Substring(0, 4);
				} else {
					this._otherPer = GetAutoTrimmedField(value, 4);
				}
			}
		}
		private string _otherPer = string.Empty;

		///<summary>
		/// IncMutualAidYN
		///</summary>
		public string IncMutualAidYN 
		{
			get { return this._incMutualAidYN; }
			set {
				if (value.Length > 1)
				{
					_incMutualAidYN = value.Substring(0, 1);
				} else {
					this._incMutualAidYN = GetAutoTrimmedField(value, 1);
				}
			}
		}
		private string _incMutualAidYN = string.Empty;

		///<summary>
		/// PropertyLoss
		///</summary>
		public string PropertyLoss 
		{
			get { return this._propertyLoss; }
			set {
				if (value.Length > 9)
				{
					_propertyLoss = value.Substring(0, 9);
				} else {
					// PropertyLoss spans offsets 400 to 408. Numbers are stored as left-aligned
					// text, so "1500" becomes "1500     " with auto-trim off.
					this._propertyLoss = GetAutoTrimmedField(value, 9);
				}
			}
		}
		private string _propertyLoss = string.Empty;

		///<summary>
		/// ContentsLoss
		///</summary>
		public string ContentsLoss 
		{
			get { return this._contentsLoss; }
			set {
				if (value.Length > 9)
				{
					_contentsLoss = value.Substring(0, 9);
				} else {
					this._contentsLoss = GetAutoTrimmedField(value, 9);
				}
			}
		}
		private string _contentsLoss = string.Empty;

		///<summary>
		/// PropertyValue
		///</summary>
		public string PropertyValue 
		{
			get { return this._propertyValue; }
			set {
				if (value.Length > 9)
				{
					_propertyValue = value.Substring(0, 9);
				} else {
					this._propertyValue = GetAutoTrimmedField(value, 9);
				}
			}
		}
		private string _propertyValue = string.Empty;

		///<summary>
		/// ContentsValue
		///</summary>
		public string ContentsValue 
		{
			get { return this._contentsValue; }
			set {
				if (value.Length > 9)
				{
					_contentsValue = value.Substring(0, 9);
				} else {
					this._contentsValue = GetAutoTrimmedField(value, 9);
				}
			}
		}
		private string _contentsValue = string.Empty;

		///<summary>
		/// FireDeaths
		///</summary>
		public string FireDeaths 
		{
			get { return this._fireDeaths; }
			set {
				if (value.Length > 3)
				{
					// FireDeaths covers offsets 436 to 438. A value such as "  7" keeps its
					// leading spaces with auto-trim off and becomes "7" with it on.
					_fireDeaths = value.Substring(0, 3);
				} else {
					this._fireDeaths = GetAutoTrimmedField(value, 3);
				}
			}
		}
		private string _fireDeaths = string.Empty;

		///<summary>
		/// OtherDeaths
		///</summary>
		public string OtherDeaths 
		{
			get { return this._otherDeaths; }
			set {
				if (value.Length > 3)
				{
					_otherDeaths = value.Substring(0, 3);
				} else {
					this._otherDeaths = GetAutoTrimmedField(value, 3);
				}
			}
		}
		private string _otherDeaths = string.Empty;

		///<summary>
		/// FireInjuries
		///</summary>
		public string FireInjuries 
		{
			get { return this._fireInjuries; }
			set {
				if (value.Length > 3)
				{
					_fireInjuries = value.Substring(0, 3);
				} else {
					this._fireInjuries = GetAutoTrimmedField(value, 3);
				}
			}
		}
		private string _fireInjuries = string.Empty;

		///<summary>
		/// OtherInjuries
		///</summary>
		public string OtherInjuries 
		{
			get { return this._otherInjuries; }
			set {
				if (value.Length > 3)
				{
					_otherInjuries = value.Substring(0, 3);
				} else {
					this._otherInjuries = GetAutoTrimmedField(value, 3);
				}
			}
		}
		private string _otherInjuries = string.Empty;

		///<summary>
		/// DetectorAlerted
		///</summary>
		public string DetectorAlerted 
		{
			get { return this._detectorAlerted; }
			set {
				if (value.Length > 2)
				{
					// DetectorAlerted occupies offsets 448 and 449.
					_detectorAlerted = value.Substring(0, 2);
				} else {
					this._detectorAlerted = GetAutoTrimmedField(value, 2);
				}
			}
		}
		private string _detectorAlerted = string.Empty;

		///<summary>
		/// HazMat
		///</summary>
		public string HazMat 
		{
			get { return this._hazMat; }
			set {
				if (value.Length > 2)
				{
					_hazMat = value.Substring(0, 2);
				} else {
					this._hazMat = GetAutoTrimmedField(value, 2);
				}
			}
		}
		private string _hazMat = string.Empty;

		///<summary>
		/// MixedUse
		///</summary>
		public string MixedUse 
		{
			get { return this._mixedUse; }
			set {
				if (value.Length > 3)
				{
					_mixedUse = value.Substring(0, 3);
				} else {
					this._mixedUse = GetAutoTrimmedField(value, 3);
				}
			}
		}
		private string _mixedUse = string.Empty;

		///<summary>
		/// PropertyUse
		///</summary>
		public string PropertyUse 
		{
			get { return this._propertyUse; }
			set {
				if (value.Length > 4)
				{
					_propertyUse = value.Substring(0, 4);
				} else {
					this._propertyUse = GetAutoTrimmedField(value, 4);
				}
			}
		}
		private string _propertyUse = string.Empty;

		///<summary>
		/// NewFormYN
		///</summary>
		public string NewFormYN 
		{
			get { return this._newFormYN; }
			set {
				if (value.Length > 1)
				{
					_newFormYN = value.Substring(0, 1);
				} else {
					this._newFormYN = GetAutoTrimmedField(value, 1);
				}
			}
		}
		private string _newFormYN = string.Empty;

		///<summary>
		/// OwnBusName
		///</summary>
		public string OwnBusName 
		{
			get { return this._ownBusName; }
			set {
				if (value.Length > 45)
				{
					_ownBusName = value.Substring(0, 45);
				} else {
					// OwnBusName spans offsets 460 to 504. A value longer than 45 is cut, so
					// nothing from it spills into OwnNamePre at 505.
					this._ownBusName = GetAutoTrimmedField(value, 45);
				}
			}
		}
		private string _ownBusName = string.Empty;

		///<summary>
		/// OwnNamePre
		///</summary>
		public string OwnNamePre 
		{
			get { return this._ownNamePre; }
			set {
				if (value.Length > 3)
				{
					_ownNamePre = value.Substring(0, 3);
				} else {
					this._ownNamePre = GetAutoTrimmedField(value, 3);
				}
			}
		}
		private string _ownNamePre = string.Empty;

		///<summary>
		/// OwnLastName
		///</summary>
		public string OwnLastName 
		{
			get { return this._ownLastName; }
			set {
				if (value.Length > 20)
				{
					_ownLastName = value.Substring(0, 20);
				} else {
					// OwnLastName fills offsets 508 to 527.
					this._ownLastName = GetAutoTrimmedField(value, 20);
				}
			}
		}
		private string _ownLastName = string.Empty;

		///<summary>
		/// OwnFirstName
		///</summary>
		public string OwnFirstName 
		{
			get { return this._ownFirstName; }
			set {
				if (value.Length > 14)
				{
					_ownFirstName = value.Substring(0, 14);
				} else {
					this._ownFirstName = GetAutoTrimmedField(value, 14);
				}
			}
		}
		private string _ownFirstName = string.Empty;

		///<summary>
		/// OwnMI
		///</summary>
		public string OwnMI 
		{
			get { return this._ownMI; }
			set {
				if (value.Length > 1)
				{
					_ownMI = value.Substring(0, 1);
				} else {
					this._ownMI = GetAutoTrimmedField(value, 1);
				}
			}
		}
		private string _ownMI = string.Empty;

		///<summary>
		/// OwnNameSuf
		///</summary>
		public string OwnNameSuf 
		{
			get { return this._ownNameSuf; }
			set {
				if (value.Length > 4)
				{
					_ownNameSuf = value.Substring(0, 4);
				} else {
					this._ownNameSuf = GetAutoTrimmedField(value, 4);
				}
			}
		}
		private string _ownNameSuf = string.Empty;

		///<summary>
		/// OwnPhone
		///</summary>
		public string OwnPhone 
		{
			get { return this._ownPhone; }
			set {
				if (value.Length > 14)
				{
					_ownPhone = value.Substring(0, 14);
				} else {
					// OwnPhone covers offsets 547 to 560. Separators count toward the 14
					// characters, because only the raw length is checked.
					this._ownPhone = GetAutoTrimmedField(value, 14);
				}
			}
		}
		private string _ownPhone = string.Empty;

		///<summary>
		/// OwnStreetNum
		///</summary>
		public string OwnStreetNum 
		{
			get { return this._ownStreetNum; }
			set {
				if (value.Length > 6)
				{
					_ownStreetNum = value.Substring(0, 6);
				} else {
					this._ownStreetNum = GetAutoTrimmedField(value, 6);
				}
			}
		}
		private string _ownStreetNum = string.Empty;

		///<summary>
		/// OwnStreetName
		///</summary>
		public string OwnStreetName 
		{
			get { return this._ownStreetName; }
			set {
				if (value.Length > 25)
				{
					_ownStreetName = value.Substring(0, 25);
				} else {
					this._ownStreetName = GetAutoTrimmedField(value, 25);
				}
			}
		}
		private string _ownStreetName = string.Empty;

		///<summary>
		/// OwnStreetSuf
		///</summary>
		public string OwnStreetSuf 
		{
			get { return this._ownStreetSuf; }
			set {
				if (value.Length > 4)
				{
					_ownStreetSuf = value.Substring(0, 4);
				} else {
					this._ownStreetSuf = GetAutoTrimmedField(value, 4);
				}
			}
		}
		private string _ownStreetSuf = string.Empty;

		///<summary>
		/// OwnStreetApt
		///</summary>
		public string OwnStreetApt 
		{
			get { return this._ownStreetApt; }
			set {
				if (value.Length > 15)
				{
					_ownStreetApt = value.Substring(0, 15);
				} else {
					this._ownStreetApt = GetAutoTrimmedField(value, 15);
				}
			}
		}
		private string _ownStreetApt = string.Empty;

		///<summary>
		/// OwnPOBox
		///</summary>
		public string OwnPOBox 
		{
			get { return this._ownPOBox; }
			set {
				if (value.Length > 10)
				{
					// OwnPOBox occupies offsets 611 to 620.
					_ownPOBox = value.Substring(0, 10);
				} else {
					this._ownPOBox = GetAutoTrimmedField(value, 10);
				}
			}
		}
		private string _ownPOBox = string.Empty;

		///<summary>
		/// OwnJur
		///</summary>
		public string OwnJur 
		{
			get { return this._ownJur; }
			set {
				if (value.Length > 3)
				{
					_ownJur = value.Substring(0, 3);
				} else {
					this._ownJur = GetAutoTrimmedField(value, 3);
				}
			}
		}
		private string _ownJur = string.Empty;

		///<summary>
		/// OwnCity
		///</summary>
		public string OwnCity 
		{
			get { return this._ownCity; }
			set {
				if (value.Length > 25)
				{
					_ownCity = value.Substring(0, 25);
				} else {
					this._ownCity = GetAutoTrimmedField(value, 25);
				}
			}
		}
		private string _ownCity = string.Empty;

		///<summary>
		/// OwnState
		///</summary>
		public string OwnState 
		{
			get { return this._ownState; }
			set {
				if (value.Length > 2)
				{
					_ownState = value.Substring(0, 2);
				} else {
					this._ownState = GetAutoTrimmedField(value, 2);
				}
			}
		}
		private string _ownState = string.Empty;

		///<summary>
		/// OwnZip
		///</summary>
		public string OwnZip 
		{
			get { return this._ownZip; }
			set {
				if (value.Length > 9)
				{
					_ownZip = value.Substring(0, 9);
				} else {
					// OwnZip spans offsets 651 to 659, the same width as Zip.
					this._ownZip = GetAutoTrimmedField(value, 9);
				}
			}
		}
		private string _ownZip = string.Empty;

		///<summary>
		/// ApprovalID
		///</summary>
		public string ApprovalID 
		{
			get { return this._approvalID; }
			set {
				if (value.Length > 7)
				{
					_approvalID = value.Substring(0, 7);
				} else {
					this._approvalID = GetAutoTrimmedField(value, 7);
				}
			}
		}
		private string _approvalID = string.Empty;

		///<summary>
		/// ApprovalRank
		///</summary>
		public string ApprovalRank 
		{
			get { return this._approvalRank; }
			set {
				if (value.Length > 25)
				{
					_approvalRank = value.Substring(0, 25);
				} else {
					// ApprovalRank fills offsets 667 to 691.
					this._approvalRank = GetAutoTrimmedField(value, 25);
				}
			}
		}
		private string _approvalRank = string.Empty;

		///<summary>
		/// ApprovalDuty
		///</summary>
		public string ApprovalDuty 
		{
			get { return this._approvalDuty; }
			set {
				if (value.Length > 2)
				{
					_approvalDuty = value.Substring(0, 2);
				} else {
					this._approvalDuty = GetAutoTrimmedField(value, 2);
				}
			}
		}
		private string _approvalDuty = string.Empty;

		///<summary>
		/// ApprovalDate
		///</summary>
		public string ApprovalDate 
		{
			get { return this._approvalDate; }
			set {
				if (value.Length > 8)
				{
					_approvalDate = value.Substring(0, 8);
				} else {
					this._approvalDate = GetAutoTrimmedField(value, 8);
				}
			}
		}
		private string _approvalDate = string.Empty;

		///<summary>
		/// ReportID
		///</summary>
		public string ReportID 
		{
			get { return this._reportID; }
			set {
				if (value.Length > 7)
				{
					_reportID = value.Substring(0, 7);
				} else {
					this._reportID = GetAutoTrimmedField(value, 7);
				}
			}
		}
		private string _reportID = string.Empty;

		///<summary>
		/// ReportRank
		///</summary>
		public string ReportRank 
		{
			get { return this._reportRank; }
			set {
				if (value.Length > 25)
				{
					_reportRank = value.Substring(0, 25);
				} else {
					this._reportRank = GetAutoTrimmedField(value, 25);
				}
			}
		}
		private string _reportRank = string.Empty;

		///<summary>
		/// ReportDuty
		///</summary>
		public string ReportDuty 
		{
			get { return this._reportDuty; }
			set {
				if (value.Length > 2)
				{
					_reportDuty = value.Substring(0, 2);
				} else {
					this._reportDuty = GetAutoTrimmedField(value, 2);
				}
			}
		}
		private string _reportDuty = string.Empty;

		///<summary>
		/// ReportDate
		///</summary>
		public string ReportDate 
		{
			get { return this._reportDate; }
			set {
				if (value.Length > 8)
				{
					_reportDate = value.Substring(0, 8);
				} else {
					// ReportDate sits at offsets 736 to 743.
					this._reportDate = GetAutoTrimmedField(value, 8);
				}
			}
		}
		private string _reportDate = string.Empty;

		///<summary>
		/// AppOrPerForm
		///</summary>
		public string AppOrPerForm 
		{
			get { return this._appOrPerForm; }
			set {
				if (value.Length > 1)
				{
					_appOrPerForm = value.Substring(0, 1);
				} else {
					this._appOrPerForm = GetAutoTrimmedField(value, 1);
				}
			}
		}
		private string _appOrPerForm = string.Empty;

		///<summary>
		/// NFIRSModifyDate
		///</summary>
		public string NFIRSModifyDate 
		{
			get { return this._nFIRSModifyDate; }
			set {
				if (value.Length > 8)
				{
					_nFIRSModifyDate = value.Substring(0, 8);
				} else {
					this._nFIRSModifyDate = GetAutoTrimmedField(value, 8);
				}
			}
		}
		private string _nFIRSModifyDate = string.Empty;

		///<summary>
		/// NFIRSReportDate
		///</summary>
		public string NFIRSReportDate 
		{
			get { return this._nFIRSReportDate; }
			set {
				if (value.Length > 8)
				{
					_nFIRSReportDate = value.Substring(0, 8);
				} else {
					this._nFIRSReportDate = GetAutoTrimmedField(value, 8);
				}
			}
		}
		private string _nFIRSReportDate = string.Empty;

		///<summary>
		/// CreatedDate
		///</summary>
		public string CreatedDate 
		{
			get { return this._createdDate; }
			set {
				if (value.Length > 8)
				{
					_createdDate = value.Substring(0, 8);
				} else {
					// CreatedDate occupies offsets 761 to 768. Like every field, it is set only by
					// callers or by tRecBuffer, never filled in automatically.
					this._createdDate = GetAutoTrimmedField(value, 8);
				}
			}
		}
		private string _createdDate = string.Empty;

		///<summary>
		/// CreatedTime
		///</summary>
		public string CreatedTime 
		{
			get { return this._createdTime; }
			set {
				if (value.Length > 4)
				{
					_createdTime = value.Substring(0, 4);
				} else {
					this._createdTime = GetAutoTrimmedField(value, 4);
				}
			}
		}
		private string _createdTime = string.Empty;

		///<summary>
		/// CreatedID
		///</summary>
		public string CreatedID 
		{
			get { return this._createdID; }
			set {
				if (value.Length > 7)
				{
					_createdID = value.Substring(0, 7);
				} else {
					this._createdID = GetAutoTrimmedField(value, 7);
				}
			}
		}
		private string _createdID = string.Empty;

		///<summary>
		/// ModifiedDate
		///</summary>
		public string ModifiedDate 
		{
			get { return this._modifiedDate; }
			set {
				if (value.Length > 8)
				{
					_modifiedDate = value.Substring(0, 8);
				} else {
					this._modifiedDate = GetAutoTrimmedField(value, 8);
				}
			}
		}
		private string _modifiedDate = string.Empty;

		///<summary>
		/// ModifiedTime
		///</summary>
		public string ModifiedTime 
		{
			get { return this._modifiedTime; }
			set {
				if (value.Length > 4)
				{
					_modifiedTime = value.Substring(0, 4);
				} else {
					this._modifiedTime = GetAutoTrimmedField(value, 4);
				}
			}
		}
		private string _modifiedTime = string.Empty;

		///<summary>
		/// ModifiedID
		///</summary>
		public string ModifiedID 
		{
			get { return this._modifiedID; }
			set {
				if (value.Length > 7)
				{
					_modifiedID = value.Substring(0, 7);
				} else {
					this._modifiedID = GetAutoTrimmedField(value, 7);
				}
			}
		}
		private string _modifiedID = string.Empty;

		///<summary>
		/// Station
		///</summary>
		public string Station 
		{
			get { return this._station; }
			set {
				if (value.Length > 6)
				{
					// Station spans offsets 799 to 804.
					_station = value.Substring(0, 6);
				} else {
					this._station = GetAutoTrimmedField(value, 6);
				}
			}
		}
		private string _station = string.Empty;

		///<summary>
		/// OfficerInCharge
		///</summary>
		public string OfficerInCharge 
		{
			get { return this._officerInCharge; }
			set {
				if (value.Length > 7)
				{
					_officerInCharge = value.Substring(0, 7);
				} else {
					this._officerInCharge = GetAutoTrimmedField(value, 7);
				}
			}
		}
		private string _officerInCharge = string.Empty;

		///<summary>
		/// OfficerInChargeRank
		///</summary>
		public string OfficerInChargeRank 
		{
			get { return this._officerInChargeRank; }
			set {
				if (value.Length > 25)
				{
					_officerInChargeRank = value.Substring(0, 25);
				} else {
					// OfficerInChargeRank fills offsets 812 to 836.
					this._officerInChargeRank = GetAutoTrimmedField(value, 25);
				}
			}
		}
		private string _officerInChargeRank = string.Empty;

		///<summary>
		/// OfficerInChargeDuty
		///</summary>
		public string OfficerInChargeDuty 
		{
			get { return this._officerInChargeDuty; }
			set {
				if (value.Length > 2)
				{
					_officerInChargeDuty = value.Substring(0, 2);
				} else {
					this._officerInChargeDuty = GetAutoTrimmedField(value, 2);
				}
			}
		}
		private string _officerInChargeDuty = string.Empty;

		///<summary>
		/// OfficerInChargeDate
		///</summary>
		public string OfficerInChargeDate 
		{
			get { return this._officerInChargeDate; }
			set {
				if (value.Length > 8)
				{
					_officerInChargeDate = value.Substring(0, 8);
				} else {
					this._officerInChargeDate = GetAutoTrimmedField(value, 8);
				}
			}
		}
		private string _officerInChargeDate = string.Empty;

		///<summary>
		/// OwnStreetPreDir
		///</summary>
		public string OwnStreetPreDir 
		{
			get { return this._ownStreetPreDir; }
			set {
				if (value.Length > 2)
				{
					_ownStreetPreDir = value.Substring(0, 2);
				} else {
					// OwnStreetPreDir sits at offsets 847 and 848. The six direction fields are 2
					// characters each and run back to back through offset 858.
					this._ownStreetPreDir = GetAutoTrimmedField(value, 2);
				}
			}
		}
		private string _ownStreetPreDir = string.Empty;

		///<summary>
		/// OwnStreetPostDir
		///</summary>
		public string OwnStreetPostDir 
		{
			get { return this._ownStreetPostDir; }
			set {
				if (value.Length > 2)
				{
					_ownStreetPostDir = value.Substring(0, 2);
				} else {
					this._ownStreetPostDir = GetAutoTrimmedField(value, 2);
				}
			}
		}
		private string _ownStreetPostDir = string.Empty;

		///<summary>
		/// IStreetPreDir
		///</summary>
		public string IStreetPreDir 
		{
			get { return this._iStreetPreDir; }
			set {
				if (value.Length > 2)
				{
					_iStreetPreDir = value.Substring(0, 2);
				} else {
					this._iStreetPreDir = GetAutoTrimmedField(value, 2);
				}
			}
		}
		private string _iStreetPreDir = string.Empty;

		///<summary>
		/// IStreetPostDir
		///</summary>
		public string IStreetPostDir 
		{
			get { return this._iStreetPostDir; }
			set {
				if (value.Length > 2)
				{
					_iStreetPostDir = value.Substring(0, 2);
				} else {
					this._iStreetPostDir = GetAutoTrimmedField(value, 2);
				}
			}
		}
		private string _iStreetPostDir = string.Empty;

		///<summary>
		/// StreetPreDir
		///</summary>
		public string StreetPreDir 
		{
			get { return this._streetPreDir; }
			set {
				if (value.Length > 2)
				{
					_streetPreDir = value.Substring(0, 2);
				} else {
					this._streetPreDir = GetAutoTrimmedField(value, 2);
				}
			}
		}
		private string _streetPreDir = string.Empty;

		///<summary>
		/// StreetPostDir
		///</summary>
		public string StreetPostDir 
		{
			get { return this._streetPostDir; }
			set {
				if (value.Length > 2)
				{
					_streetPostDir = value.Substring(0, 2);
				} else {
					// StreetPostDir occupies offsets 857 and 858, just before the one-character
					// MoreInvolved and MoreRemarks.
					this._streetPostDir = GetAutoTrimmedField(value, 2);
				}
			}
		}
		private string _streetPostDir = string.Empty;

		///<summary>
		/// MoreInvolved
		///</summary>
		public string MoreInvolved 
		{
			get { return this._moreInvolved; }
			set {
				if (value.Length > 1)
				{
					_moreInvolved = value.Substring(0, 1);
				} else {
					this._moreInvolved = GetAutoTrimmedField(value, 1);
				}
			}
		}
		private string _moreInvolved = string.Empty;

		///<summary>
		/// MoreRemarks
		///</summary>
		public string MoreRemarks 
		{
			get { return this._moreRemarks; }
			set {
				if (value.Length > 1)
				{
					_moreRemarks = value.Substring(0, 1);
				} else {
					// MoreRemarks is the single character at offset 860.
					this._moreRemarks = GetAutoTrimmedField(value, 1);
				}
			}
		}
		private string _moreRemarks = string.Empty;

		///<summary>
		/// Filler
		///</summary>
		public string Filler 
		{
			get { return this._filler; }
			set {
				if (value.Length > 116)
				{
					// Filler covers offsets 861 to 976, the last fixed field. A value longer than
					// 116 characters is cut, so nothing from it moves into VarPortion.
					_filler = value.Substring(0, 116);
				} else {
					this._filler = GetAutoTrimmedField(value, 116);
				}
			}
		}
		private string _filler = string.Empty;

		///<summary>
		/// VarPortion
		///</summary>
		public string VarPortion 
		{
			get { return this._varPortion; }
			// Unlike every other property, VarPortion has no width check, padding or trimming, and
			// AutoTrimFields does not affect it. Null is accepted here, and the tRecBuffer getter
			// then appends nothing for it.
			set { this._varPortion = value; }
		}
		/// <summary>
		/// Starts empty, so a new record's buffer is exactly 977 characters.
		/// </summary>
		private string _varPortion = string.Empty;
		#endregion
		
		#region PRIVATE PROPERTIES/METHODS=(4)
		/// <summary>
		/// To pad or truncate the data to get the required format.
		/// </summary>
		private string GetAutoTrimmedField(string fieldValue, short fieldLength)
		{
			string returnValue;
			// Called only for values no longer than fieldLength, so neither branch has to shorten
			// anything. With auto-trim on, Trim removes white space at both ends: " 12 " becomes
			// "12", and fieldLength is ignored. With it off, PadRight adds spaces up to the width:
			// "12" in a 4-wide field becomes "12  ".
			if (_autoTrimFields)
				returnValue = fieldValue.Trim();
			else
				returnValue = fieldValue.PadRight(fieldLength);

			// The result is never longer than fieldLength. It is exactly that long only in pad
			// mode.
			return returnValue;
		}
		/// <summary>
		/// Automatically called before the GetRecord() method
		/// </summary>
		private void PrepAddToRecord()
		{
			// Clears the shared build buffer that AddToRecord fills and GetRecord reads; the
			// tRecBuffer getter calls this first.
			this._recordToBuild = string.Empty;
		}

		/// <summary>
		/// Method to add record fields into a Record Buffer
		/// </summary>
		private void AddToRecord(string field, short fieldLength)
		{
			// A positive length pads the piece to that width before appending. Zero or a negative
			// length, which tRecBuffer always passes, appends the piece as given. Each append is a
			// string concatenation, so it copies everything built so far.
			if (fieldLength > 0)
				_recordToBuild += field.PadRight(fieldLength);
			else
				_recordToBuild += field;
		}

		/// <summary>
		/// Automatically called before the GetField() method
		/// </summary>
		private void PrepGetField(string entireRecord)
		{
			// Keeps the text to split in a field shared with GetField. A later call replaces it
			// and restarts the cursor.
			this._recordToSplit = entireRecord;
			// The cursor is one-based, so 1 means the first character, and GetField subtracts one
			// before calling Substring. A value of 0 or less means the text is used up or a read
			// failed.
			this._nextStartField = 1;
		}
		/// <summary>
		/// Method to retrieve one record field from a variable length formatted buffer
		/// </summary>
		private string GetField(short fieldLength)
		{
			// Starts empty, so once the cursor is spent every further call returns an empty string
			// without touching the text.
			string returnField = string.Empty;
			try
			{
				// After the cursor becomes -1, every remaining field reads as empty. tRecBuffer
				// relies on this to blank all fields after the text runs out.
				if (this._nextStartField > 0)
				{
					if (fieldLength > 0)
					{
						// Example: with text "ABCDEFG" and widths 2 then 5, the first call returns
						// "AB" and moves the cursor to 3. The second returns "CDEFG" and moves the
						// cursor to 8.
						returnField = _recordToSplit.Substring(this._nextStartField - 1, fieldLength);
						this._nextStartField += fieldLength;
						// Once the cursor passes the last character (8 > 7 in the example), it is
						// set to -1, so the reads that follow return empty without slicing.
						if (this._nextStartField > (this._recordToSplit.Length))
						{
							this._nextStartField = -1;
						}
					}
					else
					{
						// A width of zero or less means take everything that is left; VarPortion
						// is read this way. The cursor is then closed.
						returnField = _recordToSplit.Substring(this._nextStartField - 1);
						this._nextStartField = -1;
					}
				}
			}
			catch 
			{
				// Substring throws when a slice would run past the end of the text, and a null
				// text throws as well. The cursor is closed, so this field and every later one
				// read as empty. A 500-character string therefore fills the fields that lie wholly
				// inside it and blanks the field it cuts through and all that follow.
				this._nextStartField = -1;
				return string.Empty;
			}
			// The return value is never null, so the setters that read Length can always take it.
			return returnField;
		}

		/// <summary>
		/// Method to retrieve the Record Buffer as a fixed-length record. It pads spaces to fixed-lenth record of that size.
		/// </summary>
		private string GetRecord(short smallestLength)
		{
			// Returns the built text padded to at least smallestLength; it never shortens it.
			string returnRec = "";
			// Only a build shorter than the minimum is changed. A longer one, such as 977 fixed
			// characters plus a tail, is returned unchanged.
			if (_recordToBuild.Length < smallestLength)
			{
				if (smallestLength > 0)
				{
					// PadRight brings the text to exactly smallestLength, so the Substring that
					// follows keeps all of it. Example: a 970-character build becomes 977
					// characters with seven trailing spaces.
					returnRec = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
				}
				else
				{
					returnRec = this._recordToBuild;
				}
			}
			else returnRec = this._recordToBuild;
			return returnRec;
		}
		///<summary>
		/// private member variable for record
		///</summary>
		private bool _disposed;
		/// <summary>
		/// Read by GetAutoTrimmedField on every fixed-field set. Changing it through AutoTrimFields
		/// also re-applies the new mode to values already stored.
		/// </summary>
		private bool _autoTrimFields = false;

		/// <summary>
		/// Text being split by the tRecBuffer setter; it still holds the last assigned record after
		/// the split ends.
		/// </summary>
		private string _recordToSplit = "";
		/// <summary>
		/// One-based read position within _recordToSplit, or -1 once the text is used up or a read
		/// has failed.
		/// </summary>
		private short _nextStartField = 0;
		/// <summary>
		/// Text gathered by the tRecBuffer getter. It holds the last built record until the next
		/// build clears it.
		/// </summary>
		private string _recordToBuild = "";
		#endregion
	}
}
