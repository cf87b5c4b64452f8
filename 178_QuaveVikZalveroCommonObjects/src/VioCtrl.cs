/*
 * Holds one violation record as 50 string fields and converts it to and from a single fixed-width
 * text line. Five parallel switch tables map a field number from 0 to 49 to its name, width, start
 * offset, getter and setter. tRecBuffer walks those numbers in order: its getter pads each value
 * to its width and joins them, and its setter slices an incoming string by the same widths using a
 * 1-based cursor. Fields 0–48 fill the first 1457 characters, and VarPortion (49) is whatever
 * follows, with no size limit. Each field setter cuts an over-long value to its width and
 * otherwise trims it or space-pads it according to AutoTrimFields, so changing that flag reparses
 * the whole record.
 */
using System;

namespace QuaveVik.Zalvero.Common.Objects
{
    /// <summary>
    /// Because the type is serializable, its packing cursor and scratch strings are serialized
    /// along with the data fields, since none of them is excluded.
    /// </summary>
    [Serializable]
    public class VioCtrl : IDisposable, IZalveroCommonObject
    {
        // The file's key numbers, in key order, under the names 146's Melvato delegate reads them by.
        public enum KeyIndex : short { Violation_num, Discovered_Date }
        /// <summary>
        /// Length of the fixed part. The widths of fields 0–48 from tFieldLength add up to 1457,
        /// which is also VarPortion's start in tFieldStartPosition. GetRecord pads a built record
        /// up to this length. Changing any field width means changing this value, the start offsets
        /// and the matching property setter together.
        /// </summary>
        private short _fixedRecordLength = 1457;
        /// <summary>
        /// Number of fields walked by tRecBuffer and tClearRec. It must equal the number of cases
        /// (0–49) in each switch table below, or fields are skipped or extra numbers fall through
        /// to the defaults.
        /// </summary>
        private int   _fieldCount = 50;
        /// <summary>
        /// False by default, so each value is space-padded to its field width when set; true makes
        /// the setters trim instead. Change it only through AutoTrimFields, so that stored values
        /// are reprocessed.
        /// </summary>
        private bool  _autoTrimFields;

/// <summary>
/// Set by Dispose(bool); a second Dispose call finds it already true and changes nothing.
/// </summary>
private   bool    _disposed;
/// <summary>
/// Backing stores for fields 0–48, in record order. They start empty rather than padded, and
/// tRecBuffer pads on the way out, so a new object still packs to 1457 spaces. After a value passes
/// through its property setter it is at most its field width long, and exactly that width when auto
/// trim is off.
/// </summary>
private   string  _violationNum     = String.Empty;
private   string  _discoveredDate   = String.Empty;
private   string  _discoveredID     = String.Empty;
private   string  _description      = String.Empty;
private   string  _loc	            = String.Empty;
private   string  _priority         = String.Empty;
private   string  _planDueDate      = String.Empty;
private   string  _planReceivedDate	= String.Empty;
private   string  _planReceivedByID	= String.Empty;
private   string  _resolveByDate    = String.Empty;
private   string  _witnessedDate    = String.Empty;
private   string  _resolvedWitnessID	= String.Empty;
private   string  _vendorID         = String.Empty;
private   string  _vendorEmSeq      = String.Empty;
private   string  _jur	            = String.Empty;
private   string  _siteNum          = String.Empty;
private   string  _location         = String.Empty;
private   string  _streetNum        = String.Empty;
private   string  _streetName       = String.Empty;
private   string  _streetSuf        = String.Empty;
private   string  _streetApt        = String.Empty;
private   string  _city             = String.Empty;
private   string  _state            = String.Empty;
private   string  _zip              = String.Empty;
private   string  _filler2          = String.Empty;
private   string  _firstName        = String.Empty;
private   string  _middleName       = String.Empty;
private   string  _lastName         = String.Empty;
private   string  _nameSuf          = String.Empty;
private   string  _createdDate      = String.Empty;
private   string  _createdTime      = String.Empty;
private   string  _createdID        = String.Empty;
private   string  _modifiedDate     = String.Empty;
private   string  _modifiedTime     = String.Empty;
private   string  _modifiedID       = String.Empty;
private   string  _fireDistrict     = String.Empty;
private   string  _localRefNum      = String.Empty;
private   string  _stateRefNum      = String.Empty;
private   string  _otherRefNum      = String.Empty;
private   string  _violationType    = String.Empty;
private   string  _nfirsNum         = String.Empty;
private   string  _approvalDate     = String.Empty;
private   string  _approvedBy       = String.Empty;
private   string  _enteredDate      = String.Empty;
private   string  _enteredID        = String.Empty;
private   string  _agencyCode       = String.Empty;
private   string  _streetPreDir     = String.Empty;
private   string  _streetPostDir    = String.Empty;
private   string  _filler           = String.Empty;
/// <summary>
/// VarPortion's store has no width limit and is never padded or trimmed. It holds everything after
/// character 1457 of a parsed record.
/// </summary>
private   string  _varPortion       = String.Empty;


		#region Constructor ****************************************************
		/// <summary>
		/// Starts with every field empty and auto trim off. Fill it through the properties,
		/// tSetFieldValue or tRecBuffer.
		/// </summary>
		public VioCtrl() {}
		#endregion

		#region Methods ********************************************************
        
        /// <summary>
        /// Only marks the object as disposed. No resource is released, and every property keeps
        /// working afterwards, because none of them checks the flag.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

		/// <summary>
		/// Calls with true and with false both only set the flag, so repeated calls are harmless.
		/// </summary>
		private void Dispose(bool disposing)
		{
			if(!this._disposed)
			{
				this._disposed = true;
			}
		}
				
        /// <summary>
        /// Maps a field number from 0 to 49 to the name that tFieldByName accepts; any other number
        /// returns an empty string. tRecBuffer compares these names with "VarPortion" to choose the
        /// unpadded, read-to-end handling, so case 49 must keep that exact name.
        /// </summary>
        public string tFieldName(short fieldNumber)
        {    
			switch (fieldNumber)
			{
				case 0: //ViolationNum
					return "ViolationNum";
				case 1: //DiscoveredDate
					return "DiscoveredDate";
				case 2: //DiscoveredID
					return "DiscoveredID";
				case 3: //Description
					return "Description";
				case 4: //Loc
					return "Loc";
				case 5: //Priority
					return "Priority";
				case 6: //PlanDueDate
					return "PlanDueDate";
				case 7: //PlanReceivedDate
					return "PlanReceivedDate";
				case 8: //PlanReceivedByID
					return "PlanReceivedByID";
				case 9: //ResolveByDate
					return "ResolveByDate";
				case 10: //WitnessedDate
					return "WitnessedDate";
				case 11: //ResolvedWitnessID
					return "ResolvedWitnessID";
				case 12: //VendorID
					return "VendorID";
				case 13: //VendorEmSeq
					return "VendorEmSeq";
				case 14: //Jur
					return "Jur";
				case 15: //SiteNum
					return "SiteNum";
				case 16: //Location
					return "Location";
				case 17: //StreetNum
					return "StreetNum";
				case 18: //StreetName
					return "StreetName";
				case 19: //StreetSuf
					return "StreetSuf";
				case 20: //StreetApt
					return "StreetApt";
				case 21: //City
					return "City";
				case 22: //State
					return "State";
				case 23: //Zip
					return "Zip";
				case 24: //Filler2
					return "Filler2";
				case 25: //FirstName
					return "FirstName";
				case 26: //MiddleName
					return "MiddleName";
				case 27: //LastName
					return "LastName";
				case 28: //NameSuf
					return "NameSuf";
				case 29: //CreatedDate
					return "CreatedDate";
				case 30: //CreatedTime
					return "CreatedTime";
				case 31: //CreatedID
					return "CreatedID";
				case 32: //ModifiedDate
					return "ModifiedDate";
				case 33: //ModifiedTime
					return "ModifiedTime";
				case 34: //ModifiedID
					return "ModifiedID";
				case 35: //FireDistrict
					return "FireDistrict";
				case 36: //LocalRefNum
					return "LocalRefNum";
				case 37: //StateRefNum
					return "StateRefNum";
				case 38: //OtherRefNum
					return "OtherRefNum";
				case 39: //ViolationType
					return "ViolationType";
				case 40: //NfirsNum
					return "NfirsNum";
				case 41: //ApprovalDate
					return "ApprovalDate";
				case 42: //ApprovedBy
					return "ApprovedBy";
				case 43: //EnteredDate
					return "EnteredDate";
				case 44: //EnteredID
					return "EnteredID";
				case 45: //AgencyCode
					return "AgencyCode";
				case 46: //StreetPreDir
					return "StreetPreDir";
				case 47: //StreetPostDir
					return "StreetPostDir";
				case 48: //Filler
					return "Filler";
				case 49: //VarPortion
					return "VarPortion";
			}
            return String.Empty;
        }

        /// <summary>
        /// Inverse of tFieldName. It matches the name exactly and case-sensitively and returns its
        /// number; unknown names and null reach the default and return -1. For example, "Zip" gives
        /// 23 and "zip" gives -1.
        /// </summary>
        public short tFieldByName(string fieldName)
        {
		switch(fieldName)
		{
		case "ViolationNum": //ViolationNum
			return 0;
		case "DiscoveredDate": //DiscoveredDate
			return 1;
		case "DiscoveredID": //DiscoveredID
			return 2;
		case "Description": //Description
			return 3;
		case "Loc": //Loc
			return 4;
		case "Priority": //Priority
			return 5;
		case "PlanDueDate": //PlanDueDate
			return 6;
		case "PlanReceivedDate": //PlanReceivedDate
			return 7;
		case "PlanReceivedByID": //PlanReceivedByID
			return 8;
		case "ResolveByDate": //ResolveByDate
			return 9;
		case "WitnessedDate": //WitnessedDate
			return 10;
		case "ResolvedWitnessID": //ResolvedWitnessID
			return 11;
		case "VendorID": //VendorID
			return 12;
		case "VendorEmSeq": //VendorEmSeq
			return 13;
		case "Jur": //Jur
			return 14;
		case "SiteNum": //SiteNum
			return 15;
		case "Location": //Location
			return 16;
		case "StreetNum": //StreetNum
			return 17;
		case "StreetName": //StreetName
			return 18;
		case "StreetSuf": //StreetSuf
			return 19;
		case "StreetApt": //StreetApt
			return 20;
		case "City": //City
			return 21;
		case "State": //State
			return 22;
		case "Zip": //Zip
			return 23;
		case "Filler2": //Filler2
			return 24;
		case "FirstName": //FirstName
			return 25;
		case "MiddleName": //MiddleName
			return 26;
		case "LastName": //LastName
			return 27;
		case "NameSuf": //NameSuf
			return 28;
		case "CreatedDate": //CreatedDate
			return 29;
		case "CreatedTime": //CreatedTime
			return 30;
		case "CreatedID": //CreatedID
			return 31;
		case "ModifiedDate": //ModifiedDate
			return 32;
		case "ModifiedTime": //ModifiedTime
			return 33;
		case "ModifiedID": //ModifiedID
			return 34;
		case "FireDistrict": //FireDistrict
			return 35;
		case "LocalRefNum": //LocalRefNum
			return 36;
		case "StateRefNum": //StateRefNum
			return 37;
		case "OtherRefNum": //OtherRefNum
			return 38;
		case "ViolationType": //ViolationType
			return 39;
		case "NfirsNum": //NfirsNum
			return 40;
		case "ApprovalDate": //ApprovalDate
			return 41;
		case "ApprovedBy": //ApprovedBy
			return 42;
		case "EnteredDate": //EnteredDate
			return 43;
		case "EnteredID": //EnteredID
			return 44;
		case "AgencyCode": //AgencyCode
			return 45;
		case "StreetPreDir": //StreetPreDir
			return 46;
		case "StreetPostDir": //StreetPostDir
			return 47;
		case "Filler": //Filler
			return 48;
		case "VarPortion": //VarPortion
			return 49;
		default:
			return -1;
		}
        }

        /// <summary>
        /// Zero-based character offset of each field in a packed record. Each offset equals the
        /// previous offset plus the previous field's width; for example, Description's 35 is
        /// DiscoveredID's 28 plus 7. An unknown number returns 0, the same as field 0, so the
        /// result alone cannot show that a number was bad. tRecBuffer does not read these offsets;
        /// it walks the widths in order.
        /// </summary>
        public short tFieldStartPosition(short fieldNumber)
        {
			switch (fieldNumber)
			{
				case 0: //ViolationNum
					return 0;
				case 1: //DiscoveredDate
					return 20;
				case 2: //DiscoveredID
					return 28;
				case 3: //Description
					return 35;
				case 4: //Loc
					return 235;
				case 5: //Priority
					return 435;
				case 6: //PlanDueDate
					return 437;
				case 7: //PlanReceivedDate
					return 445;
				case 8: //PlanReceivedByID
					return 453;
				case 9: //ResolveByDate
					return 460;
				case 10: //WitnessedDate
					return 468;
				case 11: //ResolvedWitnessID
					return 476;
				case 12: //VendorID
					return 483;
				case 13: //VendorEmSeq
					return 503;
				case 14: //Jur
					return 508;
				case 15: //SiteNum
					return 511;
				case 16: //Location
					return 521;
				case 17: //StreetNum
					return 566;
				case 18: //StreetName
					return 572;
				case 19: //StreetSuf
					return 597;
				case 20: //StreetApt
					return 601;
				case 21: //City
					return 606;
				case 22: //State
					return 631;
				case 23: //Zip
					return 633;
				case 24: //Filler2
					return 643;
				case 25: //FirstName
					return 646;
				case 26: //MiddleName
					return 660;
				case 27: //LastName
					return 674;
				case 28: //NameSuf
					return 694;
				case 29: //CreatedDate
					return 698;
				case 30: //CreatedTime
					return 706;
				case 31: //CreatedID
					return 710;
				case 32: //ModifiedDate
					return 717;
				case 33: //ModifiedTime
					return 725;
				case 34: //ModifiedID
					return 729;
				case 35: //FireDistrict
					return 736;
				case 36: //LocalRefNum
					return 742;
				case 37: //StateRefNum
					return 792;
				case 38: //OtherRefNum
					return 842;
				case 39: //ViolationType
					return 892;
				case 40: //NfirsNum
					return 897;
				case 41: //ApprovalDate
					return 917;
				case 42: //ApprovedBy
					return 925;
				case 43: //EnteredDate
					return 932;
				case 44: //EnteredID
					return 940;
				case 45: //AgencyCode
					return 947;
				case 46: //StreetPreDir
					return 957;
				case 47: //StreetPostDir
					return 959;
				case 48: //Filler
					return 961;
				case 49: //VarPortion
					return 1457;
			}
            return 0;
        }
	
        /// <summary>
        /// Width of each field. tRecBuffer uses it both to pad when packing and to slice when
        /// parsing, so these values fix the record layout, and the property setters repeat them.
        /// VarPortion reports 14927, but tRecBuffer appends and reads that field without using a
        /// width. Unknown numbers return 0.
        /// </summary>
        public short tFieldLength(short fieldNumber)
        {
			switch (fieldNumber)
			{
				case 0: //ViolationNum
					return 20;
				case 1: //DiscoveredDate
					return 8;
				case 2: //DiscoveredID
					return 7;
				case 3: //Description
					return 200;
				case 4: //Loc
					return 200;
				case 5: //Priority
					return 2;
				case 6: //PlanDueDate
					return 8;
				case 7: //PlanReceivedDate
					return 8;
				case 8: //PlanReceivedByID
					return 7;
				case 9: //ResolveByDate
					return 8;
				case 10: //WitnessedDate
					return 8;
				case 11: //ResolvedWitnessID
					return 7;
				case 12: //VendorID
					return 20;
				case 13: //VendorEmSeq
					return 5;
				case 14: //Jur
					return 3;
				case 15: //SiteNum
					return 10;
				case 16: //Location
					return 45;
				case 17: //StreetNum
					return 6;
				case 18: //StreetName
					return 25;
				case 19: //StreetSuf
					return 4;
				case 20: //StreetApt
					return 5;
				case 21: //City
					return 25;
				case 22: //State
					return 2;
				case 23: //Zip
					return 10;
				case 24: //Filler2
					return 3;
				case 25: //FirstName
					return 14;
				case 26: //MiddleName
					return 14;
				case 27: //LastName
					return 20;
				case 28: //NameSuf
					return 4;
				case 29: //CreatedDate
					return 8;
				case 30: //CreatedTime
					return 4;
				case 31: //CreatedID
					return 7;
				case 32: //ModifiedDate
					return 8;
				case 33: //ModifiedTime
					return 4;
				case 34: //ModifiedID
					return 7;
				case 35: //FireDistrict
					return 6;
				case 36: //LocalRefNum
					return 50;
				case 37: //StateRefNum
					return 50;
				case 38: //OtherRefNum
					return 50;
				case 39: //ViolationType
					return 5;
				case 40: //NfirsNum
					return 20;
				case 41: //ApprovalDate
					return 8;
				case 42: //ApprovedBy
					return 7;
				case 43: //EnteredDate
					return 8;
				case 44: //EnteredID
					return 7;
				case 45: //AgencyCode
					return 10;
				case 46: //StreetPreDir
					return 2;
				case 47: //StreetPostDir
					return 2;
				case 48: //Filler
					return 496;
				case 49: //VarPortion
					return 14927;
			}
            return 0;
        }

        /// <summary>
        /// Returns the stored value of field 0–49 through its property, in the padded or trimmed
        /// form it was last stored in. Numbers outside that range return an empty string.
        /// </summary>
        public string tGetFieldValue(short fieldNumber)
        {
            switch (fieldNumber)
			{

				case 0: //ViolationNum
					return this.ViolationNum; 
				case 1: //DiscoveredDate
					return this.DiscoveredDate; 
				case 2: //DiscoveredID
					return this.DiscoveredID; 
				case 3: //Description
					return this.Description; 
				case 4: //Loc
					return this.Loc; 
				case 5: //Priority
					return this.Priority; 
				case 6: //PlanDueDate
					return this.PlanDueDate; 
				case 7: //PlanReceivedDate
					return this.PlanReceivedDate; 
				case 8: //PlanReceivedByID
					return this.PlanReceivedByID; 
				case 9: //ResolveByDate
					return this.ResolveByDate; 
				case 10: //WitnessedDate
					return this.WitnessedDate; 
				case 11: //ResolvedWitnessID
					return this.ResolvedWitnessID; 
				case 12: //VendorID
					return this.VendorID; 
				case 13: //VendorEmSeq
					return this.VendorEmSeq; 
				case 14: //Jur
					return this.Jur; 
				case 15: //SiteNum
					return this.SiteNum; 
				case 16: //Location
					return this.Location; 
				case 17: //StreetNum
					return this.StreetNum; 
				case 18: //StreetName
					return this.StreetName; 
				case 19: //StreetSuf
					return this.StreetSuf; 
				case 20: //StreetApt
					return this.StreetApt; 
				case 21: //City
					return this.City; 
				case 22: //State
					return this.State; 
				case 23: //Zip
					return this.Zip; 
				case 24: //Filler2
					return this.Filler2; 
				case 25: //FirstName
					return this.FirstName; 
				case 26: //MiddleName
					return this.MiddleName; 
				case 27: //LastName
					return this.LastName; 
				case 28: //NameSuf
					return this.NameSuf; 
				case 29: //CreatedDate
					return this.CreatedDate; 
				case 30: //CreatedTime
					return this.CreatedTime; 
				case 31: //CreatedID
					return this.CreatedID; 
				case 32: //ModifiedDate
					return this.ModifiedDate; 
				case 33: //ModifiedTime
					return this.ModifiedTime; 
				case 34: //ModifiedID
					return this.ModifiedID; 
				case 35: //FireDistrict
					return this.FireDistrict; 
				case 36: //LocalRefNum
					return this.LocalRefNum; 
				case 37: //StateRefNum
					return this.StateRefNum; 
				case 38: //OtherRefNum
					return this.OtherRefNum; 
				case 39: //ViolationType
					return this.ViolationType; 
				case 40: //NfirsNum
					return this.NfirsNum; 
				case 41: //ApprovalDate
					return this.ApprovalDate; 
				case 42: //ApprovedBy
					return this.ApprovedBy; 
				case 43: //EnteredDate
					return this.EnteredDate; 
				case 44: //EnteredID
					return this.EnteredID; 
				case 45: //AgencyCode
					return this.AgencyCode; 
				case 46: //StreetPreDir
					return this.StreetPreDir; 
				case 47: //StreetPostDir
					return this.StreetPostDir; 
				case 48: //Filler
					return this.Filler; 
				case 49: //VarPortion
					return this.VarPortion; 
			}
            return String.Empty;
        }
        
        /// <summary>
        /// Sends a value to the property for field 0–49, so that property's cut, trim and pad rules
        /// apply; numbers outside the range are ignored without error. For fields 0–48 the value
        /// must not be null, because their setters read its Length.
        /// </summary>
        public void tSetFieldValue(short fieldNumber, string fieldValue)
        {
            switch (fieldNumber)
            {

				case 0: //ViolationNum
					ViolationNum = fieldValue; 
					break;
				case 1: //DiscoveredDate
					DiscoveredDate = fieldValue; 
					break;
				case 2: //DiscoveredID
					DiscoveredID = fieldValue; 
					break;
				case 3: //Description
					Description = fieldValue; 
					break;
				case 4: //Loc
					Loc = fieldValue; 
					break;
				case 5: //Priority
					Priority = fieldValue; 
					break;
				case 6: //PlanDueDate
					PlanDueDate = fieldValue; 
					break;
				case 7: //PlanReceivedDate
					PlanReceivedDate = fieldValue; 
					break;
				case 8: //PlanReceivedByID
					PlanReceivedByID = fieldValue; 
					break;
				case 9: //ResolveByDate
					ResolveByDate = fieldValue; 
					break;
				case 10: //WitnessedDate
					WitnessedDate = fieldValue; 
					break;
				case 11: //ResolvedWitnessID
					ResolvedWitnessID = fieldValue; 
					break;
				case 12: //VendorID
					VendorID = fieldValue; 
					break;
				case 13: //VendorEmSeq
					VendorEmSeq = fieldValue; 
					break;
				case 14: //Jur
					Jur = fieldValue; 
					break;
				case 15: //SiteNum
					SiteNum = fieldValue; 
					break;
				case 16: //Location
					Location = fieldValue; 
					break;
				case 17: //StreetNum
					StreetNum = fieldValue; 
					break;
				case 18: //StreetName
					StreetName = fieldValue; 
					break;
				case 19: //StreetSuf
					StreetSuf = fieldValue; 
					break;
				case 20: //StreetApt
					StreetApt = fieldValue; 
					break;
				case 21: //City
					City = fieldValue; 
					break;
				case 22: //State
					State = fieldValue; 
					break;
				case 23: //Zip
					Zip = fieldValue; 
					break;
				case 24: //Filler2
					Filler2 = fieldValue; 
					break;
				case 25: //FirstName
					FirstName = fieldValue; 
					break;
				case 26: //MiddleName
					MiddleName = fieldValue; 
					break;
				case 27: //LastName
					LastName = fieldValue; 
					break;
				case 28: //NameSuf
					NameSuf = fieldValue; 
					break;
				case 29: //CreatedDate
					CreatedDate = fieldValue; 
					break;
				case 30: //CreatedTime
					CreatedTime = fieldValue; 
					break;
				case 31: //CreatedID
					CreatedID = fieldValue; 
					break;
				case 32: //ModifiedDate
					ModifiedDate = fieldValue; 
					break;
				case 33: //ModifiedTime
					ModifiedTime = fieldValue; 
					break;
				case 34: //ModifiedID
					ModifiedID = fieldValue; 
					break;
				case 35: //FireDistrict
					FireDistrict = fieldValue; 
					break;
				case 36: //LocalRefNum
					LocalRefNum = fieldValue; 
					break;
				case 37: //StateRefNum
					StateRefNum = fieldValue; 
					break;
				case 38: //OtherRefNum
					OtherRefNum = fieldValue; 
					break;
				case 39: //ViolationType
					ViolationType = fieldValue; 
					break;
				case 40: //NfirsNum
					NfirsNum = fieldValue; 
					break;
				case 41: //ApprovalDate
					ApprovalDate = fieldValue; 
					break;
				case 42: //ApprovedBy
					ApprovedBy = fieldValue; 
					break;
				case 43: //EnteredDate
					EnteredDate = fieldValue; 
					break;
				case 44: //EnteredID
					EnteredID = fieldValue; 
					break;
				case 45: //AgencyCode
					AgencyCode = fieldValue; 
					break;
				case 46: //StreetPreDir
					StreetPreDir = fieldValue; 
					break;
				case 47: //StreetPostDir
					StreetPostDir = fieldValue; 
					break;
				case 48: //Filler
					Filler = fieldValue; 
					break;
				case 49: //VarPortion
					VarPortion = fieldValue; 
					break;
			}
        }


        /// <summary>
        /// Blanks every field by setting each one to an empty string. With auto trim off, fields
        /// 0–48 end up as spaces of their full width; with it on, they end up empty. VarPortion
        /// always becomes empty.
        /// </summary>
        public void tClearRec()
        {
            for(short i = 0; i <= tFieldCount; i++)
            {
                this.tSetFieldValue(i, String.Empty);
            }
        }
        
        /// <summary>
        /// Copies another record by packing it and parsing the packed string into this object. The
        /// copy therefore follows this object's own AutoTrimFields setting, not the source's.
        /// </summary>
        public void tClone(object sourceRecObj)
        {
            try
            {
                if (sourceRecObj != null)
                {
                    // Only the simple type name is compared, so a class with the same name from
                    // another namespace passes this check. Reading the property through this
                    // type's PropertyInfo then throws for an object of a different type, and the
                    // catch clears the record.
                    if (sourceRecObj.GetType().Name == GetType().Name)
                    {
                        // Reflection reads the source's packed buffer: fields 0–48 padded to 1457
                        // characters, followed by its VarPortion.
                        this.tRecBuffer = (String)GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
                    }
                    else
                    {
                        // Parsing an empty string makes the first slice throw inside GetField,
                        // which returns empty for that field and for every later one, so this
                        // clears the record.
                        this.tRecBuffer = String.Empty;
                    }
                }
                else
                {
                    // A null source clears the record in the same way.
                    this.tRecBuffer = String.Empty;
                }
            }
            catch
            {
                // Any failure while reading or parsing the source also leaves the record cleared.
                this.tRecBuffer = String.Empty;
            }
        }

        /// <summary>
        /// Final step of every fixed-width setter for values no longer than the width. Trim mode
        /// strips spaces at both ends, and pad mode right-pads with spaces to exactly fieldLength.
        /// For width 8, " 12 " becomes "12" when trimmed, or " 12 " plus four spaces when padded.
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

        #endregion

        #region Properties *****************************************************

        /// <summary>
        /// Parsing state: the string that GetField slices, set by PrepGetField.
        /// </summary>
        private string _recordToSplit;
        /// <summary>
        /// One-based cursor into _recordToSplit for the next slice. The value -1 means the record
        /// is used up, and every later GetField returns empty.
        /// </summary>
        private short _nextStartField;
        /// <summary>
        /// Packing state: the record that AddToRecord builds, reset by PrepAddToRecord. All three
        /// of these fields are shared by every tRecBuffer call on this instance, so two such calls
        /// must not run at the same time.
        /// </summary>
        private string _recordToBuild;

        public bool AutoTrimFields
        {
            get { return _autoTrimFields; }
            // The flag is written first, and then assigning tRecBuffer to itself packs the current
            // values and parses them back, so every stored field is reprocessed under the new
            // mode. For example, StreetName "MAIN" stored padded to 25 becomes "MAIN" when auto
            // trim is switched on, and switching it off pads it back to 25.
            set { _autoTrimFields = value; this.tRecBuffer = this.tRecBuffer; }
        }

        /// <summary>
        /// Read-only count of 50 fields.
        /// </summary>
        public int tFieldCount
        {
            get { return _fieldCount; }
        }
        
        /// <summary>
        /// Read-only fixed-part length, passed to GetRecord as the minimum packed length.
        /// </summary>
        public short tFixedRecLen
        {
            get { return _fixedRecordLength; }
        }

        public string tRecBuffer
        {
            get
            {
                // Clears the build buffer so that packing starts fresh before fields 0 through 49
                // are appended in order.
                this.PrepAddToRecord();
                for (short i = 0; i <= (this.tFieldCount - 1); i++)
                {
                    if (this.tFieldName(i) != "VarPortion")
                    {
                        // Each fixed field is padded to its width here, so AddToRecord is given -1
                        // and appends the text unchanged. Stored values never exceed their width,
                        // so each field adds exactly its width, and field 48 ends at character
                        // 1457.
                        this.AddToRecord(this.tGetFieldValue(i).PadRight(this.tFieldLength(i)), -1);
                    }
                    else
                        if (this.tFieldName(i) == "VarPortion")
                        {
                            // VarPortion is appended at its own length with no padding, which
                            // makes packed records vary in length.
                            this.AddToRecord(this.tGetFieldValue(i), -1);
                        }
                    
                }
                // The result is 1457 characters plus the length of VarPortion; for example, a
                // VarPortion of "ABC" gives 1460 characters. GetRecord pads only when the record
                // is shorter than that minimum.
                return this.GetRecord(this.tFixedRecLen);
            }
            set
            {
                // Stores the string and places the cursor on its first character. Fields must be
                // read in the same order and with the same widths as in packing, or every later
                // field shifts.
                this.PrepGetField(value);
                for (short i = 0; i <= (this.tFieldCount - 1); i++)
                {
                    if (this.tFieldName(i) != "VarPortion")
                    {
                        // Each slice goes through the field's property, so it is trimmed or kept
                        // padded according to the current AutoTrimFields. If the string ends
                        // inside a field, that field and all later ones become empty rather than
                        // partial. A 40-character input fills fields 0–2 (35 characters), and then
                        // the 200-wide Description slice fails.
                        this.tSetFieldValue(i, this.GetField(this.tFieldLength(i)));
                    }
                    else
                        if (this.tFieldName(i) == "VarPortion")
                        {
                            // VarPortion takes everything after the cursor. For an input of
                            // exactly 1457 characters, reading Filler moves the cursor to 1458,
                            // past the end, so it is set to -1 and VarPortion becomes empty. A
                            // 1460-character input gives a 3-character VarPortion.
                            this.tSetFieldValue(i, this.GetField(-1));
                        }
                }
            }
        }
        #region Fields *********************************************************

        /// <summary>
        /// Field 0. A value over 20 characters keeps only its first 20 and is not trimmed, even in
        /// trim mode; shorter values go to GetAutoTrimmedField. A null value throws when its Length
        /// is read, as in every fixed-width setter below.
        /// </summary>
        public string ViolationNum
        {
            get { return _violationNum; }
            set 
            {
                if (value.Length > 20)
                {
                    _violationNum = value.Substring(0, 20);
                }
                else
                {
                    _violationNum = GetAutoTrimmedField(value, 20);
                }
            }
        }

        /// <summary>
        /// Field 1, width 8, follows the same rule; the 8 must match tFieldLength(1) and the start
        /// of DiscoveredID at 28.
        /// </summary>
        public string DiscoveredDate
        {
            get { return _discoveredDate; }
            set 
            {
                if (value.Length > 8)
                {
                    _discoveredDate = value.Substring(0, 8);
                }
                else
                {
                    _discoveredDate = GetAutoTrimmedField(value, 8);
                }
            }
        }

        public string DiscoveredID
        {
            get { return _discoveredID; }
            set 
            {
                if (value.Length > 7)
                {
                    _discoveredID = value.Substring(0, 7);
                }
                else
                {
                    _discoveredID = GetAutoTrimmedField(value, 7);
                }
            }
        }

        /// <summary>
        /// Field 3, width 200. An over-long value such as 250 characters is cut to 200 and not
        /// trimmed, so trailing spaces inside those 200 characters stay even in trim mode.
        /// </summary>
        public string Description
        {
            get { return _description; }
            set 
            {
                if (value.Length > 200)
                {
                    _description = value.Substring(0, 200);
                }
                else
                {
                    _description = GetAutoTrimmedField(value, 200);
                }
            }
        }

        /// <summary>
        /// Field 4, a second 200-wide text field placed directly after Description, at offset 235.
        /// </summary>
        public string Loc
        {
            get { return _loc; }
            set 
            {
                if (value.Length > 200)
                {
                    _loc = value.Substring(0, 200);
                }
                else
                {
                    _loc = GetAutoTrimmedField(value, 200);
                }
            }
        }

        /// <summary>
        /// Field 5, width 2: "1" is stored as "1 " in pad mode or as "1" in trim mode, and "123"
        /// becomes "12".
        /// </summary>
        public string Priority
        {
            get { return _priority; }
            set 
            {
                if (value.Length > 2)
                {
                    _priority = value.Substring(0, 2);
                }
                else
                {
                    _priority = GetAutoTrimmedField(value, 2);
                }
            }
        }

        public string PlanDueDate
        {
            get { return _planDueDate; }
            set 
            {
                if (value.Length > 8)
                {
                    _planDueDate = value.Substring(0, 8);
                }
                else
                {
                    _planDueDate = GetAutoTrimmedField(value, 8);
                }
            }
        }

        public string PlanReceivedDate
        {
            get { return _planReceivedDate; }
            set 
            {
                if (value.Length > 8)
                {
                    _planReceivedDate = value.Substring(0, 8);
                }
                else
                {
                    _planReceivedDate = GetAutoTrimmedField(value, 8);
                }
            }
        }

        public string PlanReceivedByID
        {
            get { return _planReceivedByID; }
            set 
            {
                if (value.Length > 7)
                {
                    _planReceivedByID = value.Substring(0, 7);
                }
                else
                {
                    _planReceivedByID = GetAutoTrimmedField(value, 7);
                }
            }
        }

        public string ResolveByDate
        {
            get { return _resolveByDate; }
            set 
            {
                if (value.Length > 8)
                {
                    _resolveByDate = value.Substring(0, 8);
                }
                else
                {
                    _resolveByDate = GetAutoTrimmedField(value, 8);
                }
            }
        }

        public string WitnessedDate
        {
            get { return _witnessedDate; }
            set 
            {
                if (value.Length > 8)
                {
                    _witnessedDate = value.Substring(0, 8);
                }
                else
                {
                    _witnessedDate = GetAutoTrimmedField(value, 8);
                }
            }
        }

        public string ResolvedWitnessID
        {
            get { return _resolvedWitnessID; }
            set 
            {
                if (value.Length > 7)
                {
                    _resolvedWitnessID = value.Substring(0, 7);
                }
                else
                {
                    _resolvedWitnessID = GetAutoTrimmedField(value, 7);
                }
            }
        }

        /// <summary>
        /// Field 12, width 20, at offset 483; its 20 characters end at 503, where VendorEmSeq
        /// begins.
        /// </summary>
        public string VendorID
        {
            get { return _vendorID; }
            set 
            {
                if (value.Length > 20)
                {
                    _vendorID = value.Substring(0, 20);
                }
                else
                {
                    _vendorID = GetAutoTrimmedField(value, 20);
                }
            }
        }

        /// <summary>
        /// Field 13, width 5; a 5-character value is neither cut nor padded, only trimmed in trim
        /// mode.
        /// </summary>
        public string VendorEmSeq
        {
            get { return _vendorEmSeq; }
            set 
            {
                if (value.Length > 5)
                {
                    _vendorEmSeq = value.Substring(0, 5);
                }
                else
                {
                    _vendorEmSeq = GetAutoTrimmedField(value, 5);
                }
            }
        }

        public string Jur
        {
            get { return _jur; }
            set 
            {
                if (value.Length > 3)
                {
                    _jur = value.Substring(0, 3);
                }
                else
                {
                    _jur = GetAutoTrimmedField(value, 3);
                }
            }
        }

        public string SiteNum
        {
            get { return _siteNum; }
            set 
            {
                if (value.Length > 10)
                {
                    _siteNum = value.Substring(0, 10);
                }
                else
                {
                    _siteNum = GetAutoTrimmedField(value, 10);
                }
            }
        }

        /// <summary>
        /// Field 16, width 45. It is separate from Loc (field 4, width 200), and each has its own
        /// store and offset.
        /// </summary>
        public string Location
        {
            get { return _location; }
            set 
            {
                if (value.Length > 45)
                {
                    _location = value.Substring(0, 45);
                }
                else
                {
                    _location = GetAutoTrimmedField(value, 45);
                }
            }
        }

        public string StreetNum
        {
            get { return _streetNum; }
            set 
            {
                if (value.Length > 6)
                {
                    _streetNum = value.Substring(0, 6);
                }
                else
                {
                    _streetNum = GetAutoTrimmedField(value, 6);
                }
            }
        }

        public string StreetName
        {
            get { return _streetName; }
            set 
            {
                if (value.Length > 25)
                {
                    _streetName = value.Substring(0, 25);
                }
                else
                {
                    _streetName = GetAutoTrimmedField(value, 25);
                }
            }
        }

        public string StreetSuf
        {
            get { return _streetSuf; }
            set 
            {
                if (value.Length > 4)
                {
                    _streetSuf = value.Substring(0, 4);
                }
                else
                {
                    _streetSuf = GetAutoTrimmedField(value, 4);
                }
            }
        }

        public string StreetApt
        {
            get { return _streetApt; }
            set 
            {
                if (value.Length > 5)
                {
                    _streetApt = value.Substring(0, 5);
                }
                else
                {
                    _streetApt = GetAutoTrimmedField(value, 5);
                }
            }
        }

        public string City
        {
            get { return _city; }
            set 
            {
                if (value.Length > 25)
                {
                    _city = value.Substring(0, 25);
                }
                else
                {
                    _city = GetAutoTrimmedField(value, 25);
                }
            }
        }

        /// <summary>
        /// Field 22, width 2; for example, "ABC" is stored as "AB".
        /// </summary>
        public string State
        {
            get { return _state; }
            set 
            {
                if (value.Length > 2)
                {
                    _state = value.Substring(0, 2);
                }
                else
                {
                    _state = GetAutoTrimmedField(value, 2);
                }
            }
        }

        /// <summary>
        /// Field 23, width 10, at offset 633; a 5-character value is padded with 5 spaces in pad
        /// mode.
        /// </summary>
        public string Zip
        {
            get { return _zip; }
            set 
            {
                if (value.Length > 10)
                {
                    _zip = value.Substring(0, 10);
                }
                else
                {
                    _zip = GetAutoTrimmedField(value, 10);
                }
            }
        }

        /// <summary>
        /// Field 24, width 3. It is packed between Zip and FirstName like any other field, and its
        /// content is kept as given.
        /// </summary>
        public string Filler2
        {
            get { return _filler2; }
            set 
            {
                if (value.Length > 3)
                {
                    _filler2 = value.Substring(0, 3);
                }
                else
                {
                    _filler2 = GetAutoTrimmedField(value, 3);
                }
            }
        }

        public string FirstName
        {
            get { return _firstName; }
            set 
            {
                if (value.Length > 14)
                {
                    _firstName = value.Substring(0, 14);
                }
                else
                {
                    _firstName = GetAutoTrimmedField(value, 14);
                }
            }
        }

        public string MiddleName
        {
            get { return _middleName; }
            set 
            {
                if (value.Length > 14)
                {
                    _middleName = value.Substring(0, 14);
                }
                else
                {
                    _middleName = GetAutoTrimmedField(value, 14);
                }
            }
        }

        public string LastName
        {
            get { return _lastName; }
            set 
            {
                if (value.Length > 20)
                {
                    _lastName = value.Substring(0, 20);
                }
                else
                {
                    _lastName = GetAutoTrimmedField(value, 20);
                }
            }
        }

        public string NameSuf
        {
            get { return _nameSuf; }
            set 
            {
                if (value.Length > 4)
                {
                    _nameSuf = value.Substring(0, 4);
                }
                else
                {
                    _nameSuf = GetAutoTrimmedField(value, 4);
                }
            }
        }

        /// <summary>
        /// Field 29, width 8. Its value is stored as text, and no date check is applied.
        /// </summary>
        public string CreatedDate
        {
            get { return _createdDate; }
            set 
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

        /// <summary>
        /// Field 30, width 4, which is the same width as ModifiedTime at field 33.
        /// </summary>
        public string CreatedTime
        {
            get { return _createdTime; }
            set 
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

        public string CreatedID
        {
            get { return _createdID; }
            set 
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

        public string ModifiedDate
        {
            get { return _modifiedDate; }
            set 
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

        public string ModifiedTime
        {
            get { return _modifiedTime; }
            set 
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

        public string ModifiedID
        {
            get { return _modifiedID; }
            set 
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

        public string FireDistrict
        {
            get { return _fireDistrict; }
            set 
            {
                if (value.Length > 6)
                {
                    _fireDistrict = value.Substring(0, 6);
                }
                else
                {
                    _fireDistrict = GetAutoTrimmedField(value, 6);
                }
            }
        }

        /// <summary>
        /// Fields 36–38 share width 50 and sit back to back at offsets 742, 792 and 842.
        /// </summary>
        public string LocalRefNum
        {
            get { return _localRefNum; }
            set 
            {
                if (value.Length > 50)
                {
                    _localRefNum = value.Substring(0, 50);
                }
                else
                {
                    _localRefNum = GetAutoTrimmedField(value, 50);
                }
            }
        }

        public string StateRefNum
        {
            get { return _stateRefNum; }
            set 
            {
                if (value.Length > 50)
                {
                    _stateRefNum = value.Substring(0, 50);
                }
                else
                {
                    _stateRefNum = GetAutoTrimmedField(value, 50);
                }
            }
        }

        public string OtherRefNum
        {
            get { return _otherRefNum; }
            set 
            {
                if (value.Length > 50)
                {
                    _otherRefNum = value.Substring(0, 50);
                }
                else
                {
                    _otherRefNum = GetAutoTrimmedField(value, 50);
                }
            }
        }

        public string ViolationType
        {
            get { return _violationType; }
            set 
            {
                if (value.Length > 5)
                {
                    _violationType = value.Substring(0, 5);
                }
                else
                {
                    _violationType = GetAutoTrimmedField(value, 5);
                }
            }
        }

        public string NfirsNum
        {
            get { return _nfirsNum; }
            set 
            {
                if (value.Length > 20)
                {
                    _nfirsNum = value.Substring(0, 20);
                }
                else
                {
                    _nfirsNum = GetAutoTrimmedField(value, 20);
                }
            }
        }

        public string ApprovalDate
        {
            get { return _approvalDate; }
            set 
            {
                if (value.Length > 8)
                {
                    _approvalDate = value.Substring(0, 8);
                }
                else
                {
                    _approvalDate = GetAutoTrimmedField(value, 8);
                }
            }
        }

        public string ApprovedBy
        {
            get { return _approvedBy; }
            set 
            {
                if (value.Length > 7)
                {
                    _approvedBy = value.Substring(0, 7);
                }
                else
                {
                    _approvedBy = GetAutoTrimmedField(value, 7);
                }
            }
        }

        public string EnteredDate
        {
            get { return _enteredDate; }
            set 
            {
                if (value.Length > 8)
                {
                    _enteredDate = value.Substring(0, 8);
                }
                else
                {
                    _enteredDate = GetAutoTrimmedField(value, 8);
                }
            }
        }

        public string EnteredID
        {
            get { return _enteredID; }
            set 
            {
                if (value.Length > 7)
                {
                    _enteredID = value.Substring(0, 7);
                }
                else
                {
                    _enteredID = GetAutoTrimmedField(value, 7);
                }
            }
        }

        /// <summary>
        /// Field 45, width 10, at offset 947; it is followed by the two 2-wide direction fields.
        /// </summary>
        public string AgencyCode
        {
            get { return _agencyCode; }
            set 
            {
                if (value.Length > 10)
                {
                    _agencyCode = value.Substring(0, 10);
                }
                else
                {
                    _agencyCode = GetAutoTrimmedField(value, 10);
                }
            }
        }

        public string StreetPreDir
        {
            get { return _streetPreDir; }
            set 
            {
                if (value.Length > 2)
                {
                    _streetPreDir = value.Substring(0, 2);
                }
                else
                {
                    _streetPreDir = GetAutoTrimmedField(value, 2);
                }
            }
        }

        public string StreetPostDir
        {
            get { return _streetPostDir; }
            set 
            {
                if (value.Length > 2)
                {
                    _streetPostDir = value.Substring(0, 2);
                }
                else
                {
                    _streetPostDir = GetAutoTrimmedField(value, 2);
                }
            }
        }

        /// <summary>
        /// Field 48, width 496, the last fixed field; it ends the fixed part at 961 + 496 = 1457.
        /// In pad mode, a cleared record stores 496 spaces here.
        /// </summary>
        public string Filler
        {
            get { return _filler; }
            set 
            {
                if (value.Length > 496)
                {
                    _filler = value.Substring(0, 496);
                }
                else
                {
                    _filler = GetAutoTrimmedField(value, 496);
                }
            }
        }

        /// <summary>
        /// Field 49 is stored exactly as given, with no width check, cut, trim or padding, and
        /// AutoTrimFields does not affect it. A null value packs as nothing, because string
        /// concatenation treats null as empty.
        /// </summary>
        public string VarPortion
        {
            get { return _varPortion; }
            set 
            {
                _varPortion = value;
            }
        }
	
		#endregion
		#endregion

        #region Packing Methods
        /// <summary>
        /// Must run before any AddToRecord call for a new record; otherwise the previous record's
        /// text stays at the front.
        /// </summary>
        private void PrepAddToRecord()
        {
            _recordToBuild = String.Empty;
        }

        /// <summary>
        /// A positive fieldLength pads the field to at least that length but never cuts it. Zero or
        /// a negative value appends the field as it is, which is how tRecBuffer calls it.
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
        /// Must come before any GetField call. The cursor is one-based, so 1 means the first
        /// character.
        /// </summary>
        private void PrepGetField(string entireRecord)
        {
            _recordToSplit = entireRecord;
            _nextStartField = 1;
        }

        /// <summary>
        /// Returns the next fieldLength characters and advances the cursor, or, when fieldLength is
        /// zero or less, the rest of the string. Once the cursor is -1 it returns empty without
        /// reading the string.
        /// </summary>
        private string GetField(short fieldLength)
        {
            string returnField = String.Empty;
            try
            {
                if (_nextStartField > 0)
                {
                    if (fieldLength > 0)
                    {
                        // Substring throws if the slice runs past the end, and the catch turns
                        // that into an empty field and stops parsing.
                        returnField = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
                        // After ViolationNum, for example, the cursor moves from 1 to 21, which is
                        // the first character of DiscoveredDate at zero-based offset 20.
                        _nextStartField = (short)(_nextStartField + fieldLength);
                        // A cursor past the last character means nothing is left, so later calls,
                        // including the read-to-end call, return empty.
                        if (_nextStartField > _recordToSplit.Length)
                        {
                            _nextStartField = -1;
                        }
                    }
                    else
                    {
                        // Takes the rest of the string from the cursor. When the cursor sits on
                        // the last character, this returns that one character.
                        returnField = _recordToSplit.Substring(_nextStartField - 1);
                        _nextStartField = -1;
                    }
                }
            }
            catch
            {
                // Any failure, including a null record, stops parsing for all remaining fields.
                _nextStartField = -1;
                return String.Empty;
            }
            return returnField;
        }

        /// <summary>
        /// Returns the built record, right-padded with spaces to smallestLength when it is shorter
        /// and smallestLength is positive. Longer records come back whole and are never cut.
        /// </summary>
        private string GetRecord(short smallestLength)
        {
            string processedRecord = String.Empty; 

            if (_recordToBuild.Length < smallestLength)
            {
                if (smallestLength > 0)
                {
                    // PadRight makes the string at least smallestLength long, and Substring then
                    // keeps exactly that many characters.
                    processedRecord = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
                }
                else
                {
                    processedRecord = _recordToBuild;
                }
            }
            else
            {
                processedRecord = _recordToBuild;
            }
            
            return processedRecord;
        }
        #endregion
    }
}
