/*
 * Maps one fixed-width text record of 383 characters to and from 85 string properties, each stored
 * at a fixed width. Switch tables keyed by field number give each field's name, start offset and
 * width, and get/set dispatchers read or write its property, so callers can walk the fields by
 * index. tRecBuffer uses these tables to join the fields into one record, or to cut a record back
 * into fields from left to right. Each property setter cuts an over-long value to its width, and
 * otherwise pads it with spaces or trims it when AutoTrimFields is on. The split and build helpers
 * share cursor and buffer fields, so a split must finish before another one starts.
 */
namespace QuaveVik.Zalvero.Common.Objects {
	using System;

	/// <summary>
	/// Marked serializable, so every private field is part of the serialized state: the field
	/// values, the trim flag and the split/build scratch fields.
	/// </summary>
	[Serializable()]
	public class AddRemove : System.IDisposable, QuaveVik.Zalvero.Common.Objects.IZalveroCommonObject {
		/// <summary>
		/// Starts false and is set once by Dispose(bool).
		/// </summary>
		private bool _disposed;
		/// <summary>
		/// Total record width. The last field starts at 199 and is 184 wide, so 199 + 184 = 383.
		/// The record getter pads a shorter build up to this length.
		/// </summary>
		private short _fixedRecordLength = 383;
		/// <summary>
		/// Fields are numbered 0 to 84 in every switch table. Loops run from 0 to this value minus
		/// one.
		/// </summary>
		private int _fieldCount = 85;
		/// <summary>
		/// When true, setters store trimmed values instead of space-padded ones. It defaults to
		/// false, so values are padded until it is switched on.
		/// </summary>
		private bool _autoTrimFields;

		#region Property Variables
		/// <summary>
		/// Backing fields start as empty strings, not padded ones, so a getter returns "" until a
		/// setter or a tRecBuffer assignment runs. The record getter pads them to width anyway, so
		/// the built record keeps its fixed layout.
		/// </summary>
		private string _issueID = string.Empty;
		private string _customerID = string.Empty;
		private string _typeCode = string.Empty;
		private string _mPS_MultiUser = string.Empty;
		private string _mPS = string.Empty;
		private string _rMS_MultiUser = string.Empty;
		private string _rMS = string.Empty;
		private string _fMS_MultiUser = string.Empty;
		private string _fMS = string.Empty;
		private string _fMSLite = string.Empty;
		private string _aMS_MultiUser = string.Empty;
		private string _aMS = string.Empty;
		private string _iNV_MultiUser = string.Empty;
		private string _iNV = string.Empty;
		private string _jMS_MultiUser = string.Empty;
		private string _jMS = string.Empty;
		private string _cIV_MultiUser = string.Empty;
		private string _cIV = string.Empty;
		private string _zalveRo_Mobile = string.Empty;
		private string _eMS_MultiUser = string.Empty;
		private string _eMS = string.Empty;
		private string _cFS_MultiUser = string.Empty;
		private string _cFS = string.Empty;
		private string _cFS_WithVehicle_MultiUser = string.Empty;
		private string _cFS_WithVehicle = string.Empty;
		private string _quest_MultiUser = string.Empty;
		private string _quest = string.Empty;
		private string _imaging = string.Empty;
		private string _rMS_Laptop = string.Empty;
		private string _mPS_Laptop = string.Empty;
		private string _iNV_Laptop = string.Empty;
		private string _fMS_Laptop = string.Empty;
		private string _cIV_Laptop = string.Empty;
		private string _e_911 = string.Empty;
		private string _barCoding = string.Empty;
		private string _fireCodes = string.Empty;
		private string _fireAlarm_Sigcom = string.Empty;
		private string _fireAlarm_Digitize = string.Empty;
		private string _fireAlarm_Easton = string.Empty;
		private string _remoteSwitch = string.Empty;
		private string _packetCluster = string.Empty;
		private string _fingerPrint_DBI = string.Empty;
		private string _fingerPrint_Pelvalio = string.Empty;
		private string _fingerPrint_CrossMatch = string.Empty;
		private string _fingerPrint_Printrak = string.Empty;
		private string _fingerPrint_Cogent = string.Empty;
		private string _college = string.Empty;
		private string _dDF = string.Empty;
		private string _mapping = string.Empty;
		private string _repository = string.Empty;
		private string _fireDispatch = string.Empty;
		private string _spokeDispatch = string.Empty;
		private string _spokeDispatch_MultiUser = string.Empty;
		private string _stateInterface = string.Empty;
		private string _crossAgency = string.Empty;
		private string _multiAgency = string.Empty;
		private string _pervasive_10_User = string.Empty;
		private string _pervasive_20_User = string.Empty;
		private string _pervasive_50_User = string.Empty;
		private string _pervasive_100_User = string.Empty;
		private string _pervasive_Unlimited_User = string.Empty;
		private string _createdDate = string.Empty;
		private string _createdTime = string.Empty;
		private string _modifiedDate = string.Empty;
		private string _modifiedTime = string.Empty;
		private string _createdID = string.Empty;
		private string _modifiedID = string.Empty;
		private string _voiceToText = string.Empty;
		private string _textToVoice = string.Empty;
		private string _fire_Mobile = string.Empty;
		private string _eMS_Mobile = string.Empty;
		private string _eMS_Laptop = string.Empty;
		private string _wirelessClients = string.Empty;
		private string _centralServer = string.Empty;
		private string _newSale = string.Empty;
		private string _dC_CAD = string.Empty;
		private string _dC_CaseHyperlinks = string.Empty;
		private string _dC_GeoSites = string.Empty;
		private string _dC_Images = string.Empty;
		private string _dC_MasterNames = string.Empty;
		private string _dC_NFIRS5Narr = string.Empty;
		private string _dC_Other = string.Empty;
		private string _dC_Property = string.Empty;
		private string _dC_Rolodex = string.Empty;
		private string _filler = string.Empty;
		#endregion

		#region Object New and Dispose subs
		/// <summary>
		/// Leaves every field as an empty string. Assign tRecBuffer or call tClearRec to give the
		/// fields width-padded values.
		/// </summary>
		public AddRemove() : base() {
		}
		/// <summary>
		/// Public disposal entry. It runs the private overload, then tells the garbage collector
		/// not to finalize this instance.
		/// </summary>
		public void Dispose() {
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// Only flips _disposed the first time; a second call finds it already set and changes
		/// nothing. No field values are cleared, and the properties do not check the flag, so reads
		/// and writes keep working afterwards.
		/// </summary>
		private void Dispose(bool disposing) {
			if (!_disposed) {
				_disposed = true;
			}
		}
		#endregion

		#region tFieldName
		/// <summary>
		/// Gives the name of each field number. tFieldByName uses the same names, so the two tables
		/// are inverses over 0 to 84. Any other number, including a negative one, returns an empty
		/// string. The tRecBuffer getter and setter call this for each field while they walk the
		/// record.
		/// </summary>
		public string tFieldName(short fieldNumber) {
			switch (fieldNumber) {
				case 0: return "IssueID";
				case 1: return "CustomerID";
				case 2: return "TypeCode";
				case 3: return "MPS_MultiUser";
				case 4: return "MPS";
				case 5: return "RMS_MultiUser";
				case 6: return "RMS";
				case 7: return "FMS_MultiUser";
				case 8: return "FMS";
				case 9: return "FMSLite";
				case 10: return "AMS_MultiUser";
				case 11: return "AMS";
				case 12: return "INV_MultiUser";
				case 13: return "INV";
				case 14: return "JMS_MultiUser";
				case 15: return "JMS";
				case 16: return "CIV_MultiUser";
				case 17: return "CIV";
				case 18: return "ZALVERO_Mobile";
				case 19: return "EMS_MultiUser";
				case 20: return "EMS";
				case 21: return "CFS_MultiUser";
				case 22: return "CFS";
				case 23: return "CFS_WithVehicle_MultiUser";
				case 24: return "CFS_WithVehicle";
				case 25: return "Quest_MultiUser";
				case 26: return "Quest";
				case 27: return "Imaging";
				case 28: return "RMS_Laptop";
				case 29: return "MPS_Laptop";
				case 30: return "INV_Laptop";
				case 31: return "FMS_Laptop";
				case 32: return "CIV_Laptop";
				case 33: return "E_911";
				case 34: return "BarCoding";
				case 35: return "FireCodes";
				case 36: return "FireAlarm_Sigcom";
				case 37: return "FireAlarm_Digitize";
				case 38: return "FireAlarm_Easton";
				case 39: return "RemoteSwitch";
				case 40: return "PacketCluster";
				case 41: return "FingerPrint_DBI";
				case 42: return "FingerPrint_Pelvalio";
				case 43: return "FingerPrint_CrossMatch";
				case 44: return "FingerPrint_Printrak";
				case 45: return "FingerPrint_Cogent";
				case 46: return "College";
				case 47: return "DDF";
				case 48: return "Mapping";
				case 49: return "Repository";
				case 50: return "FireDispatch";
				case 51: return "SpokeDispatch";
				case 52: return "SpokeDispatch_MultiUser";
				case 53: return "StateInterface";
				case 54: return "CrossAgency";
				case 55: return "MultiAgency";
				case 56: return "Pervasive_10_User";
				case 57: return "Pervasive_20_User";
				case 58: return "Pervasive_50_User";
				case 59: return "Pervasive_100_User";
				case 60: return "Pervasive_Unlimited_User";
				case 61: return "CreatedDate";
				case 62: return "CreatedTime";
				case 63: return "ModifiedDate";
				case 64: return "ModifiedTime";
				case 65: return "CreatedID";
				case 66: return "ModifiedID";
				case 67: return "VoiceToText";
				case 68: return "TextToVoice";
				case 69: return "Fire_Mobile";
				case 70: return "EMS_Mobile";
				case 71: return "EMS_Laptop";
				case 72: return "WirelessClients";
				case 73: return "CentralServer";
				case 74: return "NewSale";
				case 75: return "DC_CAD";
				case 76: return "DC_CaseHyperlinks";
				case 77: return "DC_GeoSites";
				case 78: return "DC_Images";
				case 79: return "DC_MasterNames";
				case 80: return "DC_NFIRS5Narr";
				case 81: return "DC_Other";
				case 82: return "DC_Property";
				case 83: return "DC_Rolodex";
				case 84: return "Filler";
				default: return string.Empty;
			}
		}
		#endregion

		#region tFieldByName
		/// <summary>
		/// Reverse lookup of tFieldName. The string switch matches exactly and is case-sensitive,
		/// so "issueid" returns -1, as does any unknown name; a null name also falls to the default
		/// and returns -1. Check for -1 before passing the result on: the other tables treat it as
		/// out of range and return empty, zero or do nothing.
		/// </summary>
		public short tFieldByName(string fieldName) {
			switch (fieldName) {
				case "IssueID": return 0;
				case "CustomerID": return 1;
				case "TypeCode": return 2;
				case "MPS_MultiUser": return 3;
				case "MPS": return 4;
				case "RMS_MultiUser": return 5;
				case "RMS": return 6;
				case "FMS_MultiUser": return 7;
				case "FMS": return 8;
				case "FMSLite": return 9;
				case "AMS_MultiUser": return 10;
				case "AMS": return 11;
				case "INV_MultiUser": return 12;
				case "INV": return 13;
				case "JMS_MultiUser": return 14;
				case "JMS": return 15;
				case "CIV_MultiUser": return 16;
				case "CIV": return 17;
				case "ZALVERO_Mobile": return 18;
				case "EMS_MultiUser": return 19;
				case "EMS": return 20;
				case "CFS_MultiUser": return 21;
				case "CFS": return 22;
				case "CFS_WithVehicle_MultiUser": return 23;
				case "CFS_WithVehicle": return 24;
				case "Quest_MultiUser": return 25;
				case "Quest": return 26;
				case "Imaging": return 27;
				case "RMS_Laptop": return 28;
				case "MPS_Laptop": return 29;
				case "INV_Laptop": return 30;
				case "FMS_Laptop": return 31;
				case "CIV_Laptop": return 32;
				case "E_911": return 33;
				case "BarCoding": return 34;
				case "FireCodes": return 35;
				case "FireAlarm_Sigcom": return 36;
				case "FireAlarm_Digitize": return 37;
				case "FireAlarm_Easton": return 38;
				case "RemoteSwitch": return 39;
				case "PacketCluster": return 40;
				case "FingerPrint_DBI": return 41;
				case "FingerPrint_Pelvalio": return 42;
				case "FingerPrint_CrossMatch": return 43;
				case "FingerPrint_Printrak": return 44;
				case "FingerPrint_Cogent": return 45;
				case "College": return 46;
				case "DDF": return 47;
				case "Mapping": return 48;
				case "Repository": return 49;
				case "FireDispatch": return 50;
				case "SpokeDispatch": return 51;
				case "SpokeDispatch_MultiUser": return 52;
				case "StateInterface": return 53;
				case "CrossAgency": return 54;
				case "MultiAgency": return 55;
				case "Pervasive_10_User": return 56;
				case "Pervasive_20_User": return 57;
				case "Pervasive_50_User": return 58;
				case "Pervasive_100_User": return 59;
				case "Pervasive_Unlimited_User": return 60;
				case "CreatedDate": return 61;
				case "CreatedTime": return 62;
				case "ModifiedDate": return 63;
				case "ModifiedTime": return 64;
				case "CreatedID": return 65;
				case "ModifiedID": return 66;
				case "VoiceToText": return 67;
				case "TextToVoice": return 68;
				case "Fire_Mobile": return 69;
				case "EMS_Mobile": return 70;
				case "EMS_Laptop": return 71;
				case "WirelessClients": return 72;
				case "CentralServer": return 73;
				case "NewSale": return 74;
				case "DC_CAD": return 75;
				case "DC_CaseHyperlinks": return 76;
				case "DC_GeoSites": return 77;
				case "DC_Images": return 78;
				case "DC_MasterNames": return 79;
				case "DC_NFIRS5Narr": return 80;
				case "DC_Other": return 81;
				case "DC_Property": return 82;
				case "DC_Rolodex": return 83;
				case "Filler": return 84;
				default: return -1;
			}
		}
		#endregion

		#region tFieldStartPosition
		/// <summary>
		/// Zero-based offset of each field in the record, equal to the sum of the widths of all
		/// earlier fields. Fields 0 to 2 are 4 wide, so field 3 starts at 12; fields 3 to 27 add 25
		/// × 2 = 50, which reaches 62. The split and build code keep their own cursor instead of
		/// reading this table. An unknown number returns 0, the same value as field 0.
		/// </summary>
		public short tFieldStartPosition(short fieldNumber) {
			switch (fieldNumber) {
				case 0: return 0;
				case 1: return 4;
				case 2: return 8;
				case 3: return 12;
				case 4: return 14;
				case 5: return 16;
				case 6: return 18;
				case 7: return 20;
				case 8: return 22;
				case 9: return 24;
				case 10: return 26;
				case 11: return 28;
				case 12: return 30;
				case 13: return 32;
				case 14: return 34;
				case 15: return 36;
				case 16: return 38;
				case 17: return 40;
				case 18: return 42;
				case 19: return 44;
				case 20: return 46;
				case 21: return 48;
				case 22: return 50;
				case 23: return 52;
				case 24: return 54;
				case 25: return 56;
				case 26: return 58;
				case 27: return 60;
				case 28: return 62;
				// Fields 28 to 32 are 3 wide, so starts step by 3 from 62: 65, 68, 71, 74, and
				// then 77 for field 33.
				case 29: return 65;
				case 30: return 68;
				case 31: return 71;
				case 32: return 74;
				case 33: return 77;
				case 34: return 79;
				case 35: return 81;
				case 36: return 83;
				case 37: return 85;
				case 38: return 87;
				case 39: return 89;
				case 40: return 91;
				case 41: return 93;
				case 42: return 95;
				case 43: return 97;
				case 44: return 99;
				case 45: return 101;
				case 46: return 103;
				case 47: return 105;
				case 48: return 107;
				case 49: return 109;
				case 50: return 111;
				case 51: return 113;
				case 52: return 115;
				case 53: return 117;
				case 54: return 119;
				case 55: return 121;
				case 56: return 123;
				case 57: return 125;
				case 58: return 127;
				case 59: return 129;
				case 60: return 131;
				// Fields 33 to 60 are 2 wide, so 77 + 28 × 2 = 133. The widths that follow are 8,
				// 4, 8, 4, 4 and 4, giving starts of 141, 145, 153, 157, 161 and 165.
				case 61: return 133;
				case 62: return 141;
				case 63: return 145;
				case 64: return 153;
				case 65: return 157;
				case 66: return 161;
				case 67: return 165;
				case 68: return 167;
				case 69: return 169;
				case 70: return 171;
				case 71: return 173;
				case 72: return 175;
				case 73: return 177;
				case 74: return 179;
				case 75: return 181;
				case 76: return 183;
				case 77: return 185;
				case 78: return 187;
				case 79: return 189;
				case 80: return 191;
				case 81: return 193;
				case 82: return 195;
				case 83: return 197;
				// Fields 67 to 83 add 17 × 2 = 34 to 165, so the last field starts at 199.
				case 84: return 199;
				default: return 0;
			}
		}
		#endregion

		#region tFieldLength
		/// <summary>
		/// Width of each field in characters. It must agree with the cut-off in the matching
		/// property setter and with the gaps between starts in tFieldStartPosition, or the split
		/// and build would drift. The widths add up to 383, which equals tFixedRecLen. An unknown
		/// number returns 0.
		/// </summary>
		public short tFieldLength(short fieldNumber) {
			switch (fieldNumber) {
				case 0: return 4;
				case 1: return 4;
				case 2: return 4;
				case 3: return 2;
				case 4: return 2;
				case 5: return 2;
				case 6: return 2;
				case 7: return 2;
				case 8: return 2;
				case 9: return 2;
				case 10: return 2;
				case 11: return 2;
				case 12: return 2;
				case 13: return 2;
				case 14: return 2;
				case 15: return 2;
				case 16: return 2;
				case 17: return 2;
				case 18: return 2;
				case 19: return 2;
				case 20: return 2;
				case 21: return 2;
				case 22: return 2;
				case 23: return 2;
				case 24: return 2;
				case 25: return 2;
				case 26: return 2;
				case 27: return 2;
				// Fields 28 to 32 are the only 3-wide fields; every other field is 2, 4, 8 or 184
				// wide.
				case 28: return 3;
				case 29: return 3;
				case 30: return 3;
				case 31: return 3;
				case 32: return 3;
				case 33: return 2;
				case 34: return 2;
				case 35: return 2;
				case 36: return 2;
				case 37: return 2;
				case 38: return 2;
				case 39: return 2;
				case 40: return 2;
				case 41: return 2;
				case 42: return 2;
				case 43: return 2;
				case 44: return 2;
				case 45: return 2;
				case 46: return 2;
				case 47: return 2;
				case 48: return 2;
				case 49: return 2;
				case 50: return 2;
				case 51: return 2;
				case 52: return 2;
				case 53: return 2;
				case 54: return 2;
				case 55: return 2;
				case 56: return 2;
				case 57: return 2;
				case 58: return 2;
				case 59: return 2;
				case 60: return 2;
				// Date fields 61 and 63 are 8 wide; time and ID fields 62, 64, 65 and 66 are 4
				// wide.
				case 61: return 8;
				case 62: return 4;
				case 63: return 8;
				case 64: return 4;
				case 65: return 4;
				case 66: return 4;
				case 67: return 2;
				case 68: return 2;
				case 69: return 2;
				case 70: return 2;
				case 71: return 2;
				case 72: return 2;
				case 73: return 2;
				case 74: return 2;
				case 75: return 2;
				case 76: return 2;
				case 77: return 2;
				case 78: return 2;
				case 79: return 2;
				case 80: return 2;
				case 81: return 2;
				case 82: return 2;
				case 83: return 2;
				// The last field takes what is left of the record: 383 - 199 = 184.
				case 84: return 184;
				default: return 0;
			}
		}
		#endregion

		#region tGetFieldValue
		/// <summary>
		/// Reads a field through its public getter, so the result is whatever the last setter
		/// stored: padded, trimmed or cut to width. An unknown number returns an empty string. The
		/// record getter calls this for each field in number order.
		/// </summary>
		public string tGetFieldValue(short fieldNumber) {
			switch (fieldNumber) {
				case 0: return IssueID;
				case 1: return CustomerID;
				case 2: return TypeCode;
				case 3: return MPS_MultiUser;
				case 4: return MPS;
				case 5: return RMS_MultiUser;
				case 6: return RMS;
				case 7: return FMS_MultiUser;
				case 8: return FMS;
				case 9: return FMSLite;
				case 10: return AMS_MultiUser;
				case 11: return AMS;
				case 12: return INV_MultiUser;
				case 13: return INV;
				case 14: return JMS_MultiUser;
				case 15: return JMS;
				case 16: return CIV_MultiUser;
				case 17: return CIV;
				case 18: return ZALVERO_Mobile;
				case 19: return EMS_MultiUser;
				case 20: return EMS;
				case 21: return CFS_MultiUser;
				case 22: return CFS;
				case 23: return CFS_WithVehicle_MultiUser;
				case 24: return CFS_WithVehicle;
				case 25: return Quest_MultiUser;
				case 26: return Quest;
				case 27: return Imaging;
				case 28: return RMS_Laptop;
				case 29: return MPS_Laptop;
				case 30: return INV_Laptop;
				case 31: return FMS_Laptop;
				case 32: return CIV_Laptop;
				case 33: return E_911;
				case 34: return BarCoding;
				case 35: return FireCodes;
				case 36: return FireAlarm_Sigcom;
				case 37: return FireAlarm_Digitize;
				case 38: return FireAlarm_Easton;
				case 39: return RemoteSwitch;
				case 40: return PacketCluster;
				case 41: return FingerPrint_DBI;
				case 42: return FingerPrint_Pelvalio;
				case 43: return FingerPrint_CrossMatch;
				case 44: return FingerPrint_Printrak;
				case 45: return FingerPrint_Cogent;
				case 46: return College;
				case 47: return DDF;
				case 48: return Mapping;
				case 49: return Repository;
				case 50: return FireDispatch;
				case 51: return SpokeDispatch;
				case 52: return SpokeDispatch_MultiUser;
				case 53: return StateInterface;
				case 54: return CrossAgency;
				case 55: return MultiAgency;
				case 56: return Pervasive_10_User;
				case 57: return Pervasive_20_User;
				case 58: return Pervasive_50_User;
				case 59: return Pervasive_100_User;
				case 60: return Pervasive_Unlimited_User;
				case 61: return CreatedDate;
				case 62: return CreatedTime;
				case 63: return ModifiedDate;
				case 64: return ModifiedTime;
				case 65: return CreatedID;
				case 66: return ModifiedID;
				case 67: return VoiceToText;
				case 68: return TextToVoice;
				case 69: return Fire_Mobile;
				case 70: return EMS_Mobile;
				case 71: return EMS_Laptop;
				case 72: return WirelessClients;
				case 73: return CentralServer;
				case 74: return NewSale;
				case 75: return DC_CAD;
				case 76: return DC_CaseHyperlinks;
				case 77: return DC_GeoSites;
				case 78: return DC_Images;
				case 79: return DC_MasterNames;
				case 80: return DC_NFIRS5Narr;
				case 81: return DC_Other;
				case 82: return DC_Property;
				case 83: return DC_Rolodex;
				case 84: return Filler;
				default: return string.Empty;
			}
		}
		#endregion

		#region tSetFieldValue
		/// <summary>
		/// Writes through the matching property setter, so cutting and padding or trimming always
		/// apply. An unknown number is ignored without error. A null value reaches the setter,
		/// which throws NullReferenceException at its Length check.
		/// </summary>
		public void tSetFieldValue(short fieldNumber, string fieldValue) {
			switch (fieldNumber) {
				case 0: IssueID = fieldValue; break;
				case 1: CustomerID = fieldValue; break;
				case 2: TypeCode = fieldValue; break;
				case 3: MPS_MultiUser = fieldValue; break;
				case 4: MPS = fieldValue; break;
				case 5: RMS_MultiUser = fieldValue; break;
				case 6: RMS = fieldValue; break;
				case 7: FMS_MultiUser = fieldValue; break;
				case 8: FMS = fieldValue; break;
				case 9: FMSLite = fieldValue; break;
				case 10: AMS_MultiUser = fieldValue; break;
				case 11: AMS = fieldValue; break;
				case 12: INV_MultiUser = fieldValue; break;
				case 13: INV = fieldValue; break;
				case 14: JMS_MultiUser = fieldValue; break;
				case 15: JMS = fieldValue; break;
				case 16: CIV_MultiUser = fieldValue; break;
				case 17: CIV = fieldValue; break;
				case 18: ZALVERO_Mobile = fieldValue; break;
				case 19: EMS_MultiUser = fieldValue; break;
				case 20: EMS = fieldValue; break;
				case 21: CFS_MultiUser = fieldValue; break;
				case 22: CFS = fieldValue; break;
				case 23: CFS_WithVehicle_MultiUser = fieldValue; break;
				case 24: CFS_WithVehicle = fieldValue; break;
				case 25: Quest_MultiUser = fieldValue; break;
				case 26: Quest = fieldValue; break;
				case 27: Imaging = fieldValue; break;
				case 28: RMS_Laptop = fieldValue; break;
				case 29: MPS_Laptop = fieldValue; break;
				case 30: INV_Laptop = fieldValue; break;
				case 31: FMS_Laptop = fieldValue; break;
				case 32: CIV_Laptop = fieldValue; break;
				case 33: E_911 = fieldValue; break;
				case 34: BarCoding = fieldValue; break;
				case 35: FireCodes = fieldValue; break;
				case 36: FireAlarm_Sigcom = fieldValue; break;
				case 37: FireAlarm_Digitize = fieldValue; break;
				case 38: FireAlarm_Easton = fieldValue; break;
				case 39: RemoteSwitch = fieldValue; break;
				case 40: PacketCluster = fieldValue; break;
				case 41: FingerPrint_DBI = fieldValue; break;
				case 42: FingerPrint_Pelvalio = fieldValue; break;
				case 43: FingerPrint_CrossMatch = fieldValue; break;
				case 44: FingerPrint_Printrak = fieldValue; break;
				case 45: FingerPrint_Cogent = fieldValue; break;
				case 46: College = fieldValue; break;
				case 47: DDF = fieldValue; break;
				case 48: Mapping = fieldValue; break;
				case 49: Repository = fieldValue; break;
				case 50: FireDispatch = fieldValue; break;
				case 51: SpokeDispatch = fieldValue; break;
				case 52: SpokeDispatch_MultiUser = fieldValue; break;
				case 53: StateInterface = fieldValue; break;
				case 54: CrossAgency = fieldValue; break;
				case 55: MultiAgency = fieldValue; break;
				case 56: Pervasive_10_User = fieldValue; break;
				case 57: Pervasive_20_User = fieldValue; break;
				case 58: Pervasive_50_User = fieldValue; break;
				case 59: Pervasive_100_User = fieldValue; break;
				case 60: Pervasive_Unlimited_User = fieldValue; break;
				case 61: CreatedDate = fieldValue; break;
				case 62: CreatedTime = fieldValue; break;
				case 63: ModifiedDate = fieldValue; break;
				case 64: ModifiedTime = fieldValue; break;
				case 65: CreatedID = fieldValue; break;
				case 66: ModifiedID = fieldValue; break;
				case 67: VoiceToText = fieldValue; break;
				case 68: TextToVoice = fieldValue; break;
				case 69: Fire_Mobile = fieldValue; break;
				case 70: EMS_Mobile = fieldValue; break;
				case 71: EMS_Laptop = fieldValue; break;
				case 72: WirelessClients = fieldValue; break;
				case 73: CentralServer = fieldValue; break;
				case 74: NewSale = fieldValue; break;
				case 75: DC_CAD = fieldValue; break;
				case 76: DC_CaseHyperlinks = fieldValue; break;
				case 77: DC_GeoSites = fieldValue; break;
				case 78: DC_Images = fieldValue; break;
				case 79: DC_MasterNames = fieldValue; break;
				case 80: DC_NFIRS5Narr = fieldValue; break;
				case 81: DC_Other = fieldValue; break;
				case 82: DC_Property = fieldValue; break;
				case 83: DC_Rolodex = fieldValue; break;
				case 84: Filler = fieldValue; break;
			}
		}
		#endregion

		#region tClearRec
		/// <summary>
		/// Sets all 85 fields to an empty string through the setters. With AutoTrimFields off, each
		/// field becomes spaces of its width, so IssueID becomes four spaces; with it on, each
		/// field becomes "". Either way the record getter then returns 383 spaces.
		/// </summary>
		public void tClearRec() {
			// tFieldCount - 1 is 84, the last case in every table.
			for (short fNbr = 0; fNbr <= tFieldCount - 1; fNbr++) {
				tSetFieldValue(fNbr, string.Empty);
			}
		}
		#endregion

		#region tClone
		/// <summary>
		/// Copies another record by reading its tRecBuffer through reflection and re-parsing it
		/// into this instance. The values pass through this object's setters and this object's
		/// AutoTrimFields setting, not the source's.
		/// </summary>
		public void tClone(object sourceRecObj) {
			try {
				if (sourceRecObj != null) {
					// Compares only the simple type names, not namespaces or assemblies. A name
					// mismatch, a null source or any exception leaves this record with an empty
					// buffer, which empties every field.
					if (sourceRecObj.GetType().Name == this.GetType().Name) {
						// Finds the property on this instance's type, then reads it from the
						// source object.
						this.tRecBuffer = ((string)(this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null)));
					} else {
						this.tRecBuffer = string.Empty;
					}
				} else {
					this.tRecBuffer = string.Empty;
				}
			} catch {
				this.tRecBuffer = string.Empty;
			}
		}
		#endregion

		#region tFieldCount, tFixedRecLen, AutoTrimFields - Properties
		public int tFieldCount {
			get { return _fieldCount; }
		}

		public short tFixedRecLen {
			get { return _fixedRecordLength; }
		}

		/// <summary>
		/// Changing this re-applies the trim rule to values already stored, through the
		/// self-assignment below.
		/// </summary>
		public bool AutoTrimFields {
			get { return _autoTrimFields; }
			set {
				_autoTrimFields = value;
				// Reading the buffer joins all fields, each padded to its width; writing it back
				// re-splits them through the setters, so stored values follow the new setting.
				// Turning trimming on changes "A " to "A", and turning it off changes "A" back to
				// "A ". The flag has to be set before this line for that to work.
				tRecBuffer = tRecBuffer; //Refreshes all the fields
			}
		}
		#endregion

		#region GetAutoTrimmedField
		/// <summary>
		/// Setters call this only for values no longer than the width. With trimming on, the value
		/// is trimmed, so " 7" becomes "7"; with it off, the value is right-padded to the width, so
		/// "7" in a 2-wide field becomes "7 ". When trimming is off, a value already at full width
		/// comes back unchanged.
		/// </summary>
		private string GetAutoTrimmedField(string fieldValue, short fieldLength) {
			if (_autoTrimFields) {
				// Trim removes only leading and trailing white space; spaces inside the value
				// stay.
				return fieldValue.Trim();
			} else {
				return fieldValue.PadRight(fieldLength);
			}
		}
		#endregion

		#region Data Record Routines
		/// <summary>
		/// Starts a new build. It must run before the first AddToRecord, because AddToRecord
		/// appends to whatever is already in the buffer.
		/// </summary>
		private void PrepAddToRecord() {
			_recordToBuild = string.Empty;
		}

		/// <summary>
		/// Appends one field to the build. A positive length pads the field to that width but never
		/// cuts it; zero or a negative length appends it as given. The record getter pads each
		/// value itself and passes -1.
		/// </summary>
		private void AddToRecord(string field, short fieldLength) {
			if (fieldLength > 0) {
				_recordToBuild += field.PadRight(fieldLength);
			} else {
				_recordToBuild += field;
			}
		}

		/// <summary>
		/// Resets the split cursor to 1. The cursor is one-based, so GetField subtracts one before
		/// calling Substring.
		/// </summary>
		private void PrepGetField(string entireRecord) {
			_recordToSplit = entireRecord;
			_nextStartField = 1;
		}

		/// <summary>
		/// Returns the next fieldLength characters and moves the cursor past them; a zero or
		/// negative length returns the rest of the record instead. Once the cursor has gone past
		/// the end, it holds -1 and every later call returns an empty string.
		/// </summary>
		private string GetField(short fieldLength) {
			string fieldValue = string.Empty;
			try {
				// A cursor of -1 means the record is used up, so the field stays empty.
				if (_nextStartField > 0) {
					if (fieldLength > 0) {
						// With the cursor at 5 and a length of 4, this takes the characters at
						// indexes 4 to 7 and moves the cursor to 9. If fewer than fieldLength
						// characters remain, Substring throws and the catch returns empty, so a
						// partial field at the end is dropped, not kept.
						fieldValue = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
						_nextStartField += fieldLength;
						// For a 12-character record, the third 4-wide field moves the cursor to
						// 13, past the length. The cursor becomes -1 and every later field comes
						// back empty.
						if (_nextStartField > _recordToSplit.Length) {
							_nextStartField = -1;
						}
					} else {
						// Remainder mode ends the split, so any field after this one comes back
						// empty.
						fieldValue = _recordToSplit.Substring(_nextStartField - 1);
						_nextStartField = -1;
					}
				}
			} catch {
				_nextStartField = -1;
				return string.Empty;
			}
			return fieldValue;
		}

		/// <summary>
		/// Returns the build padded with spaces to at least smallestLength. A longer build is
		/// returned whole, not cut, and a zero or negative length returns the build unchanged.
		/// Because each field is already padded to its width, a full build of this class is exactly
		/// 383 characters.
		/// </summary>
		private string GetRecord(short smallestLength) {
			string retVal = string.Empty;
			if (_recordToBuild.Length < smallestLength) {
				if (smallestLength > 0) {
					// PadRight already makes the string exactly smallestLength long, so the
					// Substring keeps all of it.
					retVal = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
				} else {
					retVal = _recordToBuild;
				}
			} else {
				retVal = _recordToBuild;
			}
			return retVal;
		}
		#endregion

		#region Data Property Subroutines
		/// <summary>
		/// State shared by the split and build helpers: the record being cut, a one-based cursor
		/// into it (-1 once used up), and the record being built. These are instance fields, so a
		/// second split started before the first finishes resets the cursor.
		/// </summary>
		private string _recordToSplit;
		private short _nextStartField;
		private string _recordToBuild;
		#endregion

		#region tRecBuffer - Property
		///<summary>
		///The Record Buffer
		///<para>
		///tRecBuffer is a property that provides the ability to break the record into
		///individual fields or concatenate them back. By Setting 
		///the tRecBuffer property to a value, individual fields are populated from
		///the tRecBuffer value. When getting the buffer value, the individual
		///fields are concatenated into a record.
		///</para>
		///</summary>
		public string tRecBuffer {
			// Joins fields 0 to 84 in number order, each padded to its width, then pads the result
			// to tFixedRecLen. Setters already cut values to width, so each piece is exactly its
			// width and the result is exactly 383 characters. This holds even for fields that
			// still hold their starting empty strings.
			get {
				//Call the PrepAddToRecord routine to initialize the AddToRecord routine
				PrepAddToRecord();

				//Add each field to the record buffer, making sure the fields are modified to be the declared size
				for (short fieldNumber = 0; fieldNumber <= tFieldCount - 1; fieldNumber++) {
					// This padding covers values stored trimmed or never set. Without it, every
					// later field would shift left in the record.
					if (tFieldName(fieldNumber) != "VarPortion") {
						this.AddToRecord(this.tGetFieldValue(fieldNumber).PadRight(this.tFieldLength(fieldNumber)), -1);
					} else if (tFieldName(fieldNumber) == "VarPortion" ) {
						this.AddToRecord(this.tGetFieldValue(fieldNumber), -1);
					}
				}
				//Call the GetRecord function passing in the smallest size for the record
				return GetRecord(tFixedRecLen);
			}

			// Cuts the value into fields in number order, each taking tFieldLength characters from
			// where the previous field stopped. Each piece goes through tSetFieldValue, so the
			// setters pad or trim it. Characters past 383 are ignored. A short record fills only
			// the fields that fit entirely, and the rest become empty, which means width-padded
			// spaces when trimming is off.
			set {
				//Call the PrepGetField function, passing in the record
				PrepGetField(value);
				//Assign each field either the remainder of the record or good length of the record
				for (short fieldNumber = 0; fieldNumber <= tFieldCount - 1; fieldNumber++) {
					//handle strings
					if (tFieldName(fieldNumber) != "VarPortion") {
						// For a 10-character value, field 0 gets characters 1 to 4 and field 1
						// gets 5 to 8. Field 2 cannot get 4 characters, so it and every later
						// field are set to empty.
						tSetFieldValue(fieldNumber, GetField(tFieldLength(fieldNumber)));
					} else if (tFieldName(fieldNumber) == "VarPortion")//handle strings  That contain a variable length portion
					{
						tSetFieldValue(fieldNumber, GetField(-1));
					}
				}
			}
		}
		#endregion

		#region Fields Declaration
		/// <summary>
		/// Every property setter follows one rule, each with its own width. A longer value is cut
		/// to its first width characters, without trimming. A value of width or less goes through
		/// GetAutoTrimmedField. With width 4, "12345" stores "1234", and "12" stores "12  ", or
		/// "12" when trimming. A null value throws at value.Length.
		/// </summary>
		public string IssueID {
			get { return _issueID; }
			set { if (value.Length > 4) { _issueID = value.Substring(0, 4); } else { _issueID = GetAutoTrimmedField(value, 4); } }
		}

		public string CustomerID {
			get { return _customerID; }
			set { if (value.Length > 4) { _customerID = value.Substring(0, 4); } else { _customerID = GetAutoTrimmedField(value, 4); } }
		}

		public string TypeCode {
			get { return _typeCode; }
			set { if (value.Length > 4) { _typeCode = value.Substring(0, 4); } else { _typeCode = GetAutoTrimmedField(value, 4); } }
		}

		public string MPS_MultiUser {
			get { return _mPS_MultiUser; }
			set { if (value.Length > 2) { _mPS_MultiUser = value.Substring(0, 2); } else { _mPS_MultiUser = GetAutoTrimmedField(value, 2); } }
		}

		public string MPS {
			get { return _mPS; }
			set { if (value.Length > 2) { _mPS = value.Substring(0, 2); } else { _mPS = GetAutoTrimmedField(value, 2); } }
		}

		public string RMS_MultiUser {
			get { return _rMS_MultiUser; }
			set { if (value.Length > 2) { _rMS_MultiUser = value.Substring(0, 2); } else { _rMS_MultiUser = GetAutoTrimmedField(value, 2); } }
		}

		public string RMS {
			get { return _rMS; }
			set { if (value.Length > 2) { _rMS = value.Substring(0, 2); } else { _rMS = GetAutoTrimmedField(value, 2); } }
		}

		public string FMS_MultiUser {
			get { return _fMS_MultiUser; }
			set { if (value.Length > 2) { _fMS_MultiUser = value.Substring(0, 2); } else { _fMS_MultiUser = GetAutoTrimmedField(value, 2); } }
		}

		public string FMS {
			get { return _fMS; }
			set { if (value.Length > 2) { _fMS = value.Substring(0, 2); } else { _fMS = GetAutoTrimmedField(value, 2); } }
		}

		public string FMSLite {
			get { return _fMSLite; }
			set { if (value.Length > 2) { _fMSLite = value.Substring(0, 2); } else { _fMSLite = GetAutoTrimmedField(value, 2); } }
		}

		public string AMS_MultiUser {
			get { return _aMS_MultiUser; }
			set { if (value.Length > 2) { _aMS_MultiUser = value.Substring(0, 2); } else { _aMS_MultiUser = GetAutoTrimmedField(value, 2); } }
		}

		public string AMS {
			get { return _aMS; }
			set { if (value.Length > 2) { _aMS = value.Substring(0, 2); } else { _aMS = GetAutoTrimmedField(value, 2); } }
		}

		public string INV_MultiUser {
			get { return _iNV_MultiUser; }
			set { if (value.Length > 2) { _iNV_MultiUser = value.Substring(0, 2); } else { _iNV_MultiUser = GetAutoTrimmedField(value, 2); } }
		}

		public string INV {
			get { return _iNV; }
			set { if (value.Length > 2) { _iNV = value.Substring(0, 2); } else { _iNV = GetAutoTrimmedField(value, 2); } }
		}

		public string JMS_MultiUser {
			get { return _jMS_MultiUser; }
			set { if (value.Length > 2) { _jMS_MultiUser = value.Substring(0, 2); } else { _jMS_MultiUser = GetAutoTrimmedField(value, 2); } }
		}

		public string JMS {
			get { return _jMS; }
			set { if (value.Length > 2) { _jMS = value.Substring(0, 2); } else { _jMS = GetAutoTrimmedField(value, 2); } }
		}

		public string CIV_MultiUser {
			get { return _cIV_MultiUser; }
			set { if (value.Length > 2) { _cIV_MultiUser = value.Substring(0, 2); } else { _cIV_MultiUser = GetAutoTrimmedField(value, 2); } }
		}

		public string CIV {
			get { return _cIV; }
			set { if (value.Length > 2) { _cIV = value.Substring(0, 2); } else { _cIV = GetAutoTrimmedField(value, 2); } }
		}

		/// <summary>
		/// Field 18; tFieldName and tFieldByName use this property's exact spelling, not the
		/// backing field's casing.
		/// </summary>
		public string ZALVERO_Mobile {
			get { return _zalveRo_Mobile; }
			set { if (value.Length > 2) { _zalveRo_Mobile = value.Substring(0, 2); } else { _zalveRo_Mobile = GetAutoTrimmedField(value, 2); } }
		}

		public string EMS_MultiUser {
			get { return _eMS_MultiUser; }
			set { if (value.Length > 2) { _eMS_MultiUser = value.Substring(0, 2); } else { _eMS_MultiUser = GetAutoTrimmedField(value, 2); } }
		}

		public string EMS {
			get { return _eMS; }
			set { if (value.Length > 2) { _eMS = value.Substring(0, 2); } else { _eMS = GetAutoTrimmedField(value, 2); } }
		}

		public string CFS_MultiUser {
			get { return _cFS_MultiUser; }
			set { if (value.Length > 2) { _cFS_MultiUser = value.Substring(0, 2); } else { _cFS_MultiUser = GetAutoTrimmedField(value, 2); } }
		}

		public string CFS {
			get { return _cFS; }
			set { if (value.Length > 2) { _cFS = value.Substring(0, 2); } else { _cFS = GetAutoTrimmedField(value, 2); } }
		}

		public string CFS_WithVehicle_MultiUser {
			get { return _cFS_WithVehicle_MultiUser; }
			set { if (value.Length > 2) { _cFS_WithVehicle_MultiUser = value.Substring(0, 2); } else { _cFS_WithVehicle_MultiUser = GetAutoTrimmedField(value, 2); } }
		}

		public string CFS_WithVehicle {
			get { return _cFS_WithVehicle; }
			set { if (value.Length > 2) { _cFS_WithVehicle = value.Substring(0, 2); } else { _cFS_WithVehicle = GetAutoTrimmedField(value, 2); } }
		}

		public string Quest_MultiUser {
			get { return _quest_MultiUser; }
			set { if (value.Length > 2) { _quest_MultiUser = value.Substring(0, 2); } else { _quest_MultiUser = GetAutoTrimmedField(value, 2); } }
		}

		public string Quest {
			get { return _quest; }
			set { if (value.Length > 2) { _quest = value.Substring(0, 2); } else { _quest = GetAutoTrimmedField(value, 2); } }
		}

		public string Imaging {
			get { return _imaging; }
			set { if (value.Length > 2) { _imaging = value.Substring(0, 2); } else { _imaging = GetAutoTrimmedField(value, 2); } }
		}

		/// <summary>
		/// First 3-wide field: "ABCD" stores "ABC", and "AB" stores "AB " unless trimming is on.
		/// </summary>
		public string RMS_Laptop {
			get { return _rMS_Laptop; }
			set { if (value.Length > 3) { _rMS_Laptop = value.Substring(0, 3); } else { _rMS_Laptop = GetAutoTrimmedField(value, 3); } }
		}

		public string MPS_Laptop {
			get { return _mPS_Laptop; }
			set { if (value.Length > 3) { _mPS_Laptop = value.Substring(0, 3); } else { _mPS_Laptop = GetAutoTrimmedField(value, 3); } }
		}

		public string INV_Laptop {
			get { return _iNV_Laptop; }
			set { if (value.Length > 3) { _iNV_Laptop = value.Substring(0, 3); } else { _iNV_Laptop = GetAutoTrimmedField(value, 3); } }
		}

		public string FMS_Laptop {
			get { return _fMS_Laptop; }
			set { if (value.Length > 3) { _fMS_Laptop = value.Substring(0, 3); } else { _fMS_Laptop = GetAutoTrimmedField(value, 3); } }
		}

		public string CIV_Laptop {
			get { return _cIV_Laptop; }
			set { if (value.Length > 3) { _cIV_Laptop = value.Substring(0, 3); } else { _cIV_Laptop = GetAutoTrimmedField(value, 3); } }
		}

		public string E_911 {
			get { return _e_911; }
			set { if (value.Length > 2) { _e_911 = value.Substring(0, 2); } else { _e_911 = GetAutoTrimmedField(value, 2); } }
		}

		public string BarCoding {
			get { return _barCoding; }
			set { if (value.Length > 2) { _barCoding = value.Substring(0, 2); } else { _barCoding = GetAutoTrimmedField(value, 2); } }
		}

		public string FireCodes {
			get { return _fireCodes; }
			set { if (value.Length > 2) { _fireCodes = value.Substring(0, 2); } else { _fireCodes = GetAutoTrimmedField(value, 2); } }
		}

		public string FireAlarm_Sigcom {
			get { return _fireAlarm_Sigcom; }
			set { if (value.Length > 2) { _fireAlarm_Sigcom = value.Substring(0, 2); } else { _fireAlarm_Sigcom = GetAutoTrimmedField(value, 2); } }
		}

		public string FireAlarm_Digitize {
			get { return _fireAlarm_Digitize; }
			set { if (value.Length > 2) { _fireAlarm_Digitize = value.Substring(0, 2); } else { _fireAlarm_Digitize = GetAutoTrimmedField(value, 2); } }
		}

		public string FireAlarm_Easton {
			get { return _fireAlarm_Easton; }
			set { if (value.Length > 2) { _fireAlarm_Easton = value.Substring(0, 2); } else { _fireAlarm_Easton = GetAutoTrimmedField(value, 2); } }
		}

		public string RemoteSwitch {
			get { return _remoteSwitch; }
			set { if (value.Length > 2) { _remoteSwitch = value.Substring(0, 2); } else { _remoteSwitch = GetAutoTrimmedField(value, 2); } }
		}

		public string PacketCluster {
			get { return _packetCluster; }
			set { if (value.Length > 2) { _packetCluster = value.Substring(0, 2); } else { _packetCluster = GetAutoTrimmedField(value, 2); } }
		}

		public string FingerPrint_DBI {
			get { return _fingerPrint_DBI; }
			set { if (value.Length > 2) { _fingerPrint_DBI = value.Substring(0, 2); } else { _fingerPrint_DBI = GetAutoTrimmedField(value, 2); } }
		}

		public string FingerPrint_Pelvalio {
			get { return _fingerPrint_Pelvalio; }
			set { if (value.Length > 2) { _fingerPrint_Pelvalio = value.Substring(0, 2); } else { _fingerPrint_Pelvalio = GetAutoTrimmedField(value, 2); } }
		}

		public string FingerPrint_CrossMatch {
			get { return _fingerPrint_CrossMatch; }
			set { if (value.Length > 2) { _fingerPrint_CrossMatch = value.Substring(0, 2); } else { _fingerPrint_CrossMatch = GetAutoTrimmedField(value, 2); } }
		}

		public string FingerPrint_Printrak {
			get { return _fingerPrint_Printrak; }
			set { if (value.Length > 2) { _fingerPrint_Printrak = value.Substring(0, 2); } else { _fingerPrint_Printrak = GetAutoTrimmedField(value, 2); } }
		}

		public string FingerPrint_Cogent {
			get { return _fingerPrint_Cogent; }
			set { if (value.Length > 2) { _fingerPrint_Cogent = value.Substring(0, 2); } else { _fingerPrint_Cogent = GetAutoTrimmedField(value, 2); } }
		}

		public string College {
			get { return _college; }
			set { if (value.Length > 2) { _college = value.Substring(0, 2); } else { _college = GetAutoTrimmedField(value, 2); } }
		}

		public string DDF {
			get { return _dDF; }
			set { if (value.Length > 2) { _dDF = value.Substring(0, 2); } else { _dDF = GetAutoTrimmedField(value, 2); } }
		}

		public string Mapping {
			get { return _mapping; }
			set { if (value.Length > 2) { _mapping = value.Substring(0, 2); } else { _mapping = GetAutoTrimmedField(value, 2); } }
		}

		public string Repository {
			get { return _repository; }
			set { if (value.Length > 2) { _repository = value.Substring(0, 2); } else { _repository = GetAutoTrimmedField(value, 2); } }
		}

		public string FireDispatch {
			get { return _fireDispatch; }
			set { if (value.Length > 2) { _fireDispatch = value.Substring(0, 2); } else { _fireDispatch = GetAutoTrimmedField(value, 2); } }
		}

		public string SpokeDispatch {
			get { return _spokeDispatch; }
			set { if (value.Length > 2) { _spokeDispatch = value.Substring(0, 2); } else { _spokeDispatch = GetAutoTrimmedField(value, 2); } }
		}

		public string SpokeDispatch_MultiUser {
			get { return _spokeDispatch_MultiUser; }
			set { if (value.Length > 2) { _spokeDispatch_MultiUser = value.Substring(0, 2); } else { _spokeDispatch_MultiUser = GetAutoTrimmedField(value, 2); } }
		}

		public string StateInterface {
			get { return _stateInterface; }
			set { if (value.Length > 2) { _stateInterface = value.Substring(0, 2); } else { _stateInterface = GetAutoTrimmedField(value, 2); } }
		}

		public string CrossAgency {
			get { return _crossAgency; }
			set { if (value.Length > 2) { _crossAgency = value.Substring(0, 2); } else { _crossAgency = GetAutoTrimmedField(value, 2); } }
		}

		public string MultiAgency {
			get { return _multiAgency; }
			set { if (value.Length > 2) { _multiAgency = value.Substring(0, 2); } else { _multiAgency = GetAutoTrimmedField(value, 2); } }
		}

		public string Pervasive_10_User {
			get { return _pervasive_10_User; }
			set { if (value.Length > 2) { _pervasive_10_User = value.Substring(0, 2); } else { _pervasive_10_User = GetAutoTrimmedField(value, 2); } }
		}

		public string Pervasive_20_User {
			get { return _pervasive_20_User; }
			set { if (value.Length > 2) { _pervasive_20_User = value.Substring(0, 2); } else { _pervasive_20_User = GetAutoTrimmedField(value, 2); } }
		}

		public string Pervasive_50_User {
			get { return _pervasive_50_User; }
			set { if (value.Length > 2) { _pervasive_50_User = value.Substring(0, 2); } else { _pervasive_50_User = GetAutoTrimmedField(value, 2); } }
		}

		public string Pervasive_100_User {
			get { return _pervasive_100_User; }
			set { if (value.Length > 2) { _pervasive_100_User = value.Substring(0, 2); } else { _pervasive_100_User = GetAutoTrimmedField(value, 2); } }
		}

		public string Pervasive_Unlimited_User {
			get { return _pervasive_Unlimited_User; }
			set { if (value.Length > 2) { _pervasive_Unlimited_User = value.Substring(0, 2); } else { _pervasive_Unlimited_User = GetAutoTrimmedField(value, 2); } }
		}

		/// <summary>
		/// 8 wide, matching field 61 in tFieldLength. The setter stores any text and does not check
		/// its form: "123456789" stores "12345678".
		/// </summary>
		public string CreatedDate {
			get { return _createdDate; }
			set { if (value.Length > 8) { _createdDate = value.Substring(0, 8); } else { _createdDate = GetAutoTrimmedField(value, 8); } }
		}

		/// <summary>
		/// 4 wide. Cutting skips trimming, so a longer value keeps its leading spaces: "  1230"
		/// stores "  12".
		/// </summary>
		public string CreatedTime {
			get { return _createdTime; }
			set { if (value.Length > 4) { _createdTime = value.Substring(0, 4); } else { _createdTime = GetAutoTrimmedField(value, 4); } }
		}

		public string ModifiedDate {
			get { return _modifiedDate; }
			set { if (value.Length > 8) { _modifiedDate = value.Substring(0, 8); } else { _modifiedDate = GetAutoTrimmedField(value, 8); } }
		}

		public string ModifiedTime {
			get { return _modifiedTime; }
			set { if (value.Length > 4) { _modifiedTime = value.Substring(0, 4); } else { _modifiedTime = GetAutoTrimmedField(value, 4); } }
		}

		public string CreatedID {
			get { return _createdID; }
			set { if (value.Length > 4) { _createdID = value.Substring(0, 4); } else { _createdID = GetAutoTrimmedField(value, 4); } }
		}

		public string ModifiedID {
			get { return _modifiedID; }
			set { if (value.Length > 4) { _modifiedID = value.Substring(0, 4); } else { _modifiedID = GetAutoTrimmedField(value, 4); } }
		}

		public string VoiceToText {
			get { return _voiceToText; }
			set { if (value.Length > 2) { _voiceToText = value.Substring(0, 2); } else { _voiceToText = GetAutoTrimmedField(value, 2); } }
		}

		public string TextToVoice {
			get { return _textToVoice; }
			set { if (value.Length > 2) { _textToVoice = value.Substring(0, 2); } else { _textToVoice = GetAutoTrimmedField(value, 2); } }
		}

		public string Fire_Mobile {
			get { return _fire_Mobile; }
			set { if (value.Length > 2) { _fire_Mobile = value.Substring(0, 2); } else { _fire_Mobile = GetAutoTrimmedField(value, 2); } }
		}

		public string EMS_Mobile {
			get { return _eMS_Mobile; }
			set { if (value.Length > 2) { _eMS_Mobile = value.Substring(0, 2); } else { _eMS_Mobile = GetAutoTrimmedField(value, 2); } }
		}

		/// <summary>
		/// Unlike fields 28 to 32, this field is only 2 wide, matching tFieldLength for field 71.
		/// </summary>
		public string EMS_Laptop {
			get { return _eMS_Laptop; }
			set { if (value.Length > 2) { _eMS_Laptop = value.Substring(0, 2); } else { _eMS_Laptop = GetAutoTrimmedField(value, 2); } }
		}

		public string WirelessClients {
			get { return _wirelessClients; }
			set { if (value.Length > 2) { _wirelessClients = value.Substring(0, 2); } else { _wirelessClients = GetAutoTrimmedField(value, 2); } }
		}

		public string CentralServer {
			get { return _centralServer; }
			set { if (value.Length > 2) { _centralServer = value.Substring(0, 2); } else { _centralServer = GetAutoTrimmedField(value, 2); } }
		}

		public string NewSale {
			get { return _newSale; }
			set { if (value.Length > 2) { _newSale = value.Substring(0, 2); } else { _newSale = GetAutoTrimmedField(value, 2); } }
		}

		public string DC_CAD {
			get { return _dC_CAD; }
			set { if (value.Length > 2) { _dC_CAD = value.Substring(0, 2); } else { _dC_CAD = GetAutoTrimmedField(value, 2); } }
		}

		public string DC_CaseHyperlinks {
			get { return _dC_CaseHyperlinks; }
			set { if (value.Length > 2) { _dC_CaseHyperlinks = value.Substring(0, 2); } else { _dC_CaseHyperlinks = GetAutoTrimmedField(value, 2); } }
		}

		public string DC_GeoSites {
			get { return _dC_GeoSites; }
			set { if (value.Length > 2) { _dC_GeoSites = value.Substring(0, 2); } else { _dC_GeoSites = GetAutoTrimmedField(value, 2); } }
		}

		public string DC_Images {
			get { return _dC_Images; }
			set { if (value.Length > 2) { _dC_Images = value.Substring(0, 2); } else { _dC_Images = GetAutoTrimmedField(value, 2); } }
		}

		public string DC_MasterNames {
			get { return _dC_MasterNames; }
			set { if (value.Length > 2) { _dC_MasterNames = value.Substring(0, 2); } else { _dC_MasterNames = GetAutoTrimmedField(value, 2); } }
		}

		public string DC_NFIRS5Narr {
			get { return _dC_NFIRS5Narr; }
			set { if (value.Length > 2) { _dC_NFIRS5Narr = value.Substring(0, 2); } else { _dC_NFIRS5Narr = GetAutoTrimmedField(value, 2); } }
		}

		public string DC_Other {
			get { return _dC_Other; }
			set { if (value.Length > 2) { _dC_Other = value.Substring(0, 2); } else { _dC_Other = GetAutoTrimmedField(value, 2); } }
		}

		public string DC_Property {
			get { return _dC_Property; }
			set { if (value.Length > 2) { _dC_Property = value.Substring(0, 2); } else { _dC_Property = GetAutoTrimmedField(value, 2); } }
		}

		public string DC_Rolodex {
			get { return _dC_Rolodex; }
			set { if (value.Length > 2) { _dC_Rolodex = value.Substring(0, 2); } else { _dC_Rolodex = GetAutoTrimmedField(value, 2); } }
		}

		/// <summary>
		/// The last and widest field, 184 characters, filling the record from offset 199 to 383.
		/// With trimming off, it becomes 184 spaces after any parse of a record that stops before
		/// offset 383.
		/// </summary>
		public string Filler {
			get { return _filler; }
			set { if (value.Length > 184) { _filler = value.Substring(0, 184); } else { _filler = GetAutoTrimmedField(value, 184); } }
		}
		#endregion
	}
}
