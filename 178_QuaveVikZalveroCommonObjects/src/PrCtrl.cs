/*
 * Holds one fixed-layout text record made of 48 fixed-width fields that total 516 characters,
 * followed by a free-length tail, and converts between that flat string and individually named
 * string properties. Reading tRecBuffer pads each field to its width in index order and then
 * appends VarPortion. Assigning tRecBuffer walks a one-based cursor through the string and pushes
 * each slice back through the property setters. Every fixed-field setter cuts an over-long value
 * to its width and otherwise pads or trims it according to AutoTrimFields, so stored values depend
 * on that flag. Index-based helpers map field numbers to names, offsets, widths and values, and
 * tClearRec and tClone are built on them.
 */
using System;
using QuaveVik.Zalvero.Common.Enumerations;

namespace QuaveVik.Zalvero.Common.Objects
{
	/// <summary>
	/// IA command buffer.
	/// </summary>
	/// <remarks>
	/// Data lengths are the maximum number of characters that the member 
	/// property will return. Values longer than this number of characters
	/// are truncated when assigned.
	/// </remarks>
	[Serializable]
	public class PrCtrl : System.IDisposable, IZalveroCommonObject
	{
		#region Local Declare Statements +++

		/// <summary>
		/// Set by the first call to Dispose(bool); later calls leave it true.
		/// </summary>
		private		bool						_disposed;

		/// <summary>
		/// Width of the fixed part of the record: the widths of fields 0 to 47 add up to 516
		/// (Filler starts at 436 and is 80 wide), which is also where VarPortion starts. The
		/// tRecBuffer getter pads a shorter built record up to this length.
		/// </summary>
		private		short						_fixedRecordLength = 516;
		/// <summary>
		/// Number of field indexes, 0 to 48. tRecBuffer loops up to tFieldCount - 1, and the name,
		/// offset, width, get and set switches each cover these 49 cases.
		/// </summary>
		private		int							_fieldCount = 49;
		/// <summary>
		/// False by default, so fixed-field setters pad values with spaces to full width; when true
		/// they trim surrounding white space instead. Only the AutoTrimFields setter changes it.
		/// </summary>
		private		bool						_autoTrimFields;
		/// <summary>
		/// Record being parsed by the tRecBuffer setter; PrepGetField sets it and GetField reads
		/// it.
		/// </summary>
		private		string						_recordToSplit;
		/// <summary>
		/// One-based read position into _recordToSplit for the next GetField call. The value -1
		/// means the end was passed or a slice failed, and after that every further GetField call
		/// returns an empty string.
		/// </summary>
		private		short						_nextStartField;
		/// <summary>
		/// Scratch string built by the tRecBuffer getter: PrepAddToRecord clears it, AddToRecord
		/// appends to it and GetRecord sizes it. It is a field, so each getter call overwrites
		/// whatever an earlier call left.
		/// </summary>
		private		string						_recordToBuild;

		/// <summary>
		/// Until a setter runs, each backing field holds an empty string rather than a padded one.
		/// The tRecBuffer getter pads it to width anyway, so an untouched field serializes as
		/// spaces.
		/// </summary>
		private		string						_propertyNumber = string.Empty;
		private		string						_troop = string.Empty;
		private		string						_barracks = string.Empty;
		private		string						_typeOfPropertyDetail = string.Empty;
		private		string						_itemStatus = string.Empty;
		private		string						_partialPieceFlag = string.Empty;
		private		string						_finalAction = string.Empty;
		private		string						_departmentClassification = string.Empty;
		private		string						_createdID = string.Empty;
		private		string						_createdDate = string.Empty;
		private		string						_createdTime = string.Empty;
		private		string						_modifiedID = string.Empty;
		private		string						_modifiedDate = string.Empty;
		private		string						_modifiedTime = string.Empty;
		private		string						_recoveredID = string.Empty;
		private		string						_recoveredDate = string.Empty;
		private		string						_recoveredTime = string.Empty;
		private		string						_recoveredJurisdiction = string.Empty;
		private		string						_recoveredSite = string.Empty;
		private		string						_recoveredLocation = string.Empty;
		private		string						_recoveredStreetNum = string.Empty;
		private		string						_recoveredStreetName = string.Empty;
		private		string						_recoveredStreetSuffix = string.Empty;
		private		string						_recoveredStreetApt = string.Empty;
		private		string						_recoveredIntersectStreetNum = string.Empty;
		private		string						_recoveredIntersectStreetName = string.Empty;
		private		string						_recoveredIntersectStreetSuffix = string.Empty;
		private		string						_recoveredIntersectStreetApt = string.Empty;
		private		string						_recoveredCity = string.Empty;
		private		string						_recoveredState = string.Empty;
		private		string						_recoveredZip = string.Empty;
		private		string						_recoveredLatitude = string.Empty;
		private		string						_recoveredLongitude = string.Empty;
		private		string						_currentStorageID = string.Empty;
		private		string						_followUpCode = string.Empty;
		private		string						_followUpComments = string.Empty;
		private		string						_followUpDate = string.Empty;
		private		string						_destroyHoldCode = string.Empty;
		private		string						_missingID = string.Empty;
		private		string						_missingDate = string.Empty;
		private		string						_missingTime = string.Empty;
		private		string						_enteredDate = string.Empty;
		private		string						_recoveredIntersectStreetPreDir = string.Empty;
		private		string						_recoveredIntersectStreetPostDir = string.Empty;
		private		string						_recoveredStreetPreDir = string.Empty;
		private		string						_recoveredStreetPostDir = string.Empty;
		private		string						_followUpCompleteDate = string.Empty;
		/// <summary>
		/// Field 47 is the last fixed field: 80 wide at offset 436, so it ends exactly at position
		/// 516.
		/// </summary>
		private		string						_filler = string.Empty;

		/// <summary>
		/// Free-length tail after the fixed part. Unlike the other backing fields, it is never
		/// truncated, padded or trimmed.
		/// </summary>
		private		string						_varPortion = string.Empty;
		#endregion --- Local Declare Statements

		#region Parameter Constructor Methods +++

		/// <summary>
		/// Instantiates the object.
		/// </summary>
		public PrCtrl()
		{
		}

		#endregion --- Parameter Constructor Methods

		#region Destructor Methods +++

		/// <summary>
		/// Marks the object as disposed.
		/// </summary>
		public void Dispose()
		{
			// Only sets the disposed flag; this code releases no other resources.
			Dispose( true );
			// Take this object off the finalization queue 
			// and prevent finalization code for this object
			// from executing a second time.
			GC.SuppressFinalize( this );
		}// Dispose Method

		/// <summary>
		/// The disposing argument is not consulted; either value just marks the instance disposed
		/// once.
		/// </summary>
		private void Dispose( bool disposing )
		{
			if ( ! _disposed )
			{
				// Indicate that the instance has been disposed.
				_disposed = true;
			}// if Not _disposed
		}// Dispose Method

		#endregion --- Destructor Methods

		#region ZalveroCommonObject Code, do not change +++
		/// <summary>
		/// Maps a field index to its property name. The tRecBuffer getter and setter compare this
		/// result to "VarPortion" to decide which index is the free-length tail, so renaming that
		/// entry changes how records are built and parsed.
		/// </summary>
		public string tFieldName( short fieldNumber )
		{
			switch( fieldNumber )
			{
				case	0	:
					return "PropertyNumber";
				case	1	:
					return "Troop";
				case	2	:
					return "Barracks";
				case	3	:
					return "TypeOfPropertyDetail";
				case	4	:
					return "ItemStatus";
				case	5	:
					return "PartialPieceFlag";
				case	6	:
					return "FinalAction";
				case	7	:
					return "DepartmentClassification";
				case	8	:
					return "CreatedID";
				case	9	:
					return "CreatedDate";
				case	10	:
					return "CreatedTime";
				case	11	:
					return "ModifiedID";
				case	12	:
					return "ModifiedDate";
				case	13	:
					return "ModifiedTime";
				case	14	:
					return "RecoveredID";
				case	15	:
					return "RecoveredDate";
				case	16	:
					return "RecoveredTime";
				case	17	:
					return "RecoveredJurisdiction";
				case	18	:
					return "RecoveredSite";
				case	19	:
					return "RecoveredLocation";
				case	20	:
					return "RecoveredStreetNum";
				case	21	:
					return "RecoveredStreetName";
				case	22	:
					return "RecoveredStreetSuffix";
				case	23	:
					return "RecoveredStreetApt";
				case	24	:
					return "RecoveredIntersectStreetNum";
				case	25	:
					return "RecoveredIntersectStreetName";
				case	26	:
					return "RecoveredIntersectStreetSuffix";
				case	27	:
					return "RecoveredIntersectStreetApt";
				case	28	:
					return "RecoveredCity";
				case	29	:
					return "RecoveredState";
				case	30	:
					return "RecoveredZip";
				case	31	:
					return "RecoveredLatitude";
				case	32	:
					return "RecoveredLongitude";
				case	33	:
					return "CurrentStorageID";
				case	34	:
					return "FollowUpCode";
				case	35	:
					return "FollowUpComments";
				case	36	:
					return "FollowUpDate";
				case	37	:
					return "DestroyHoldCode";
				case	38	:
					return "MissingID";
				case	39	:
					return "MissingDate";
				case	40	:
					return "MissingTime";
				case	41	:
					return "EnteredDate";
				case	42	:
					return "RecoveredIntersectStreetPreDir";
				case	43	:
					return "RecoveredIntersectStreetPostDir";
				case	44	:
					return "RecoveredStreetPreDir";
				case	45	:
					return "RecoveredStreetPostDir";
				case	46	:
					return "FollowUpCompleteDate";
				case	47	:
					return "Filler";
				case	48	:
					return "VarPortion";
				// Any index outside 0 to 48, including negative ones, yields an empty string.
				default			:
					return string.Empty;
			}// Inner Switch
		}// tFieldName Method

		/// <summary>
		/// Inverse of tFieldName: for each of the 49 names it returns the index that tFieldName
		/// maps back to that name.
		/// </summary>
		public short tFieldByName( string fieldName )
		{
			// The string switch compares ordinally and case-sensitively, so "troop" does not match
			// "Troop".
			switch( fieldName )
			{
				case	"PropertyNumber"	:
					return 0;
				case	"Troop"	:
					return 1;
				case	"Barracks"	:
					return 2;
				case	"TypeOfPropertyDetail"	:
					return 3;
				case	"ItemStatus"	:
					return 4;
				case	"PartialPieceFlag"	:
					return 5;
				case	"FinalAction"	:
					return 6;
				case	"DepartmentClassification"	:
					return 7;
				case	"CreatedID"	:
					return 8;
				case	"CreatedDate"	:
					return 9;
				case	"CreatedTime"	:
					return 10;
				case	"ModifiedID"	:
					return 11;
				case	"ModifiedDate"	:
					return 12;
				case	"ModifiedTime"	:
					return 13;
				case	"RecoveredID"	:
					return 14;
				case	"RecoveredDate"	:
					return 15;
				case	"RecoveredTime"	:
					return 16;
				case	"RecoveredJurisdiction"	:
					return 17;
				case	"RecoveredSite"	:
					return 18;
				case	"RecoveredLocation"	:
					return 19;
				case	"RecoveredStreetNum"	:
					return 20;
				case	"RecoveredStreetName"	:
					return 21;
				case	"RecoveredStreetSuffix"	:
					return 22;
				case	"RecoveredStreetApt"	:
					return 23;
				case	"RecoveredIntersectStreetNum"	:
					return 24;
				case	"RecoveredIntersectStreetName"	:
					return 25;
				case	"RecoveredIntersectStreetSuffix"	:
					return 26;
				case	"RecoveredIntersectStreetApt"	:
					return 27;
				case	"RecoveredCity"	:
					return 28;
				case	"RecoveredState"	:
					return 29;
				case	"RecoveredZip"	:
					return 30;
				case	"RecoveredLatitude"	:
					return 31;
				case	"RecoveredLongitude"	:
					return 32;
				case	"CurrentStorageID"	:
					return 33;
				case	"FollowUpCode"	:
					return 34;
				case	"FollowUpComments"	:
					return 35;
				case	"FollowUpDate"	:
					return 36;
				case	"DestroyHoldCode"	:
					return 37;
				case	"MissingID"	:
					return 38;
				case	"MissingDate"	:
					return 39;
				case	"MissingTime"	:
					return 40;
				case	"EnteredDate"	:
					return 41;
				case	"RecoveredIntersectStreetPreDir"	:
					return 42;
				case	"RecoveredIntersectStreetPostDir"	:
					return 43;
				case	"RecoveredStreetPreDir"	:
					return 44;
				case	"RecoveredStreetPostDir"	:
					return 45;
				case	"FollowUpCompleteDate"	:
					return 46;
				case	"Filler"	:
					return 47;
				case	"VarPortion"	:
					return 48;
				// Unknown names, and null, fall through to -1.
				default								:
					return -1;
			}// Inner Switch
		}// tFieldByName Method

		/// <summary>
		/// Zero-based offset of each field within the record. Each start is the previous start plus
		/// the previous width from tFieldLength. For example, PropertyNumber at 0 with width 20
		/// puts Troop at 20, and Troop's width of 3 puts Barracks at 23. The parser in the
		/// tRecBuffer setter does not call this method; it advances its own one-based cursor by the
		/// widths, so these offsets and tFieldLength have to be kept consistent by hand.
		/// </summary>
		public short tFieldStartPosition( short fieldNumber )
		{
			switch( fieldNumber )
			{
				case	0	:
					return 0;
				case	1	:
					return 20;
				case	2	:
					return 23;
				case	3	:
					return 26;
				case	4	:
					return 27;
				case	5	:
					return 28;
				case	6	:
					return 29;
				case	7	:
					return 33;
				case	8	:
					return 37;
				case	9	:
					return 44;
				case	10	:
					return 52;
				case	11	:
					return 56;
				case	12	:
					return 63;
				case	13	:
					return 71;
				case	14	:
					return 75;
				case	15	:
					return 82;
				case	16	:
					return 90;
				case	17	:
					return 94;
				case	18	:
					return 97;
				// RecoveredLocation starts at 107 and is 45 wide, which gives RecoveredStreetNum
				// its start of 152.
				case	19	:
					return 107;
				case	20	:
					return 152;
				case	21	:
					return 158;
				case	22	:
					return 183;
				case	23	:
					return 187;
				case	24	:
					return 191;
				case	25	:
					return 197;
				case	26	:
					return 222;
				case	27	:
					return 226;
				case	28	:
					return 230;
				case	29	:
					return 255;
				case	30	:
					return 257;
				case	31	:
					return 267;
				case	32	:
					return 287;
				case	33	:
					return 307;
				case	34	:
					return 327;
				case	35	:
					return 333;
				case	36	:
					return 383;
				case	37	:
					return 391;
				case	38	:
					return 393;
				case	39	:
					return 400;
				case	40	:
					return 408;
				case	41	:
					return 412;
				case	42	:
					return 420;
				case	43	:
					return 422;
				case	44	:
					return 424;
				case	45	:
					return 426;
				case	46	:
					return 428;
				case	47	:
					return 436;
				// VarPortion begins right after Filler (436 + 80 = 516), matching
				// _fixedRecordLength.
				case	48	:
					return 516;
				// Unknown indexes also return 0, which cannot be told apart from field 0's offset.
				default			:
					return 0;
			}// Inner Switch
		}// tFieldStartPosition Method

		/// <summary>
		/// Character width of each field. Each fixed-field property setter uses the same number as
		/// its cut and pad length, and the tRecBuffer getter and setter slice by it. Changing a
		/// width here without changing the matching setter and the offsets shifts every later
		/// field.
		/// </summary>
		public short tFieldLength( short fieldNumber )
		{
			switch( fieldNumber )
			{
				case	0	:
					return 20;
				case	1	:
					return 3;
				case	2	:
					return 3;
				case	3	:
					return 1;
				case	4	:
					return 1;
				case	5	:
					return 1;
				case	6	:
					return 4;
				case	7	:
					return 4;
				case	8	:
					return 7;
				case	9	:
					return 8;
				case	10	:
					return 4;
				case	11	:
					return 7;
				case	12	:
					return 8;
				case	13	:
					return 4;
				case	14	:
					return 7;
				case	15	:
					return 8;
				case	16	:
					return 4;
				case	17	:
					return 3;
				case	18	:
					return 10;
				case	19	:
					return 45;
				case	20	:
					return 6;
				case	21	:
					return 25;
				case	22	:
					return 4;
				case	23	:
					return 4;
				case	24	:
					return 6;
				case	25	:
					return 25;
				case	26	:
					return 4;
				case	27	:
					return 4;
				case	28	:
					return 25;
				case	29	:
					return 2;
				case	30	:
					return 10;
				case	31	:
					return 20;
				case	32	:
					return 20;
				case	33	:
					return 20;
				case	34	:
					return 6;
				case	35	:
					return 50;
				case	36	:
					return 8;
				case	37	:
					return 2;
				case	38	:
					return 7;
				case	39	:
					return 8;
				case	40	:
					return 4;
				case	41	:
					return 8;
				case	42	:
					return 2;
				case	43	:
					return 2;
				case	44	:
					return 2;
				case	45	:
					return 2;
				case	46	:
					return 8;
				case	47	:
					return 80;
				// VarPortion's width is reported here, but neither the VarPortion setter nor
				// tRecBuffer limits it; parsing gives VarPortion whatever remains after position
				// 516.
				case	48	:
					return 15868;
				// Unknown indexes give width 0.
				default			:
					return 0;
			}// Inner Switch
		}// tFieldLength Method

		/// <summary>
		/// Returns the stored property value for an index. With AutoTrimFields off, fixed fields
		/// come back padded to their widths; with it on, they may be shorter.
		/// </summary>
		public string tGetFieldValue( short fieldNumber )
		{
			switch( fieldNumber )
			{
				case	0	:
					return this.PropertyNumber;
				case	1	:
					return this.Troop;
				case	2	:
					return this.Barracks;
				case	3	:
					return this.TypeOfPropertyDetail;
				case	4	:
					return this.ItemStatus;
				case	5	:
					return this.PartialPieceFlag;
				case	6	:
					return this.FinalAction;
				case	7	:
					return this.DepartmentClassification;
				case	8	:
					return this.CreatedID;
				case	9	:
					return this.CreatedDate;
				case	10	:
					return this.CreatedTime;
				case	11	:
					return this.ModifiedID;
				case	12	:
					return this.ModifiedDate;
				case	13	:
					return this.ModifiedTime;
				case	14	:
					return this.RecoveredID;
				case	15	:
					return this.RecoveredDate;
				case	16	:
					return this.RecoveredTime;
				case	17	:
					return this.RecoveredJurisdiction;
				case	18	:
					return this.RecoveredSite;
				case	19	:
					return this.RecoveredLocation;
				case	20	:
					return this.RecoveredStreetNum;
				case	21	:
					return this.RecoveredStreetName;
				case	22	:
					return this.RecoveredStreetSuffix;
				case	23	:
					return this.RecoveredStreetApt;
				case	24	:
					return this.RecoveredIntersectStreetNum;
				case	25	:
					return this.RecoveredIntersectStreetName;
				case	26	:
					return this.RecoveredIntersectStreetSuffix;
				case	27	:
					return this.RecoveredIntersectStreetApt;
				case	28	:
					return this.RecoveredCity;
				case	29	:
					return this.RecoveredState;
				case	30	:
					return this.RecoveredZip;
				case	31	:
					return this.RecoveredLatitude;
				case	32	:
					return this.RecoveredLongitude;
				case	33	:
					return this.CurrentStorageID;
				case	34	:
					return this.FollowUpCode;
				case	35	:
					return this.FollowUpComments;
				case	36	:
					return this.FollowUpDate;
				case	37	:
					return this.DestroyHoldCode;
				case	38	:
					return this.MissingID;
				case	39	:
					return this.MissingDate;
				case	40	:
					return this.MissingTime;
				case	41	:
					return this.EnteredDate;
				case	42	:
					return this.RecoveredIntersectStreetPreDir;
				case	43	:
					return this.RecoveredIntersectStreetPostDir;
				case	44	:
					return this.RecoveredStreetPreDir;
				case	45	:
					return this.RecoveredStreetPostDir;
				case	46	:
					return this.FollowUpCompleteDate;
				case	47	:
					return this.Filler;
				case	48	:
					return this.VarPortion;
				// Out-of-range indexes return an empty string rather than throwing.
				default			:
					return string.Empty;
			}// Inner Switch
		}//tGetFieldValue

		/// <summary>
		/// Routes a value to the property for an index, so the truncation and pad-or-trim rules of
		/// that setter apply. Indexes with no case, such as 49 or -1, are ignored without error. A
		/// null value throws from the fixed-field setters when they read its Length, but VarPortion
		/// stores it as is.
		/// </summary>
		public void tSetFieldValue( short fieldNumber, string fieldValue )
		{
			switch( fieldNumber )
			{
				case	0	:
					this.PropertyNumber = fieldValue;
					break;
				case	1	:
					this.Troop = fieldValue;
					break;
				case	2	:
					this.Barracks = fieldValue;
					break;
				case	3	:
					this.TypeOfPropertyDetail = fieldValue;
					break;
				case	4	:
					this.ItemStatus = fieldValue;
					break;
				case	5	:
					this.PartialPieceFlag = fieldValue;
					break;
				case	6	:
					this.FinalAction = fieldValue;
					break;
				case	7	:
					this.DepartmentClassification = fieldValue;
					break;
				case	8	:
					this.CreatedID = fieldValue;
					break;
				case	9	:
					this.CreatedDate = fieldValue;
					break;
				case	10	:
					this.CreatedTime = fieldValue;
					break;
				case	11	:
					this.ModifiedID = fieldValue;
					break;
				case	12	:
					this.ModifiedDate = fieldValue;
					break;
				case	13	:
					this.ModifiedTime = fieldValue;
					break;
				case	14	:
					this.RecoveredID = fieldValue;
					break;
				case	15	:
					this.RecoveredDate = fieldValue;
					break;
				case	16	:
					this.RecoveredTime = fieldValue;
					break;
				case	17	:
					this.RecoveredJurisdiction = fieldValue;
					break;
				case	18	:
					this.RecoveredSite = fieldValue;
					break;
				case	19	:
					this.RecoveredLocation = fieldValue;
					break;
				case	20	:
					this.RecoveredStreetNum = fieldValue;
					break;
				case	21	:
					this.RecoveredStreetName = fieldValue;
					break;
				case	22	:
					this.RecoveredStreetSuffix = fieldValue;
					break;
				case	23	:
					this.RecoveredStreetApt = fieldValue;
					break;
				case	24	:
					this.RecoveredIntersectStreetNum = fieldValue;
					break;
				case	25	:
					this.RecoveredIntersectStreetName = fieldValue;
					break;
				case	26	:
					this.RecoveredIntersectStreetSuffix = fieldValue;
					break;
				case	27	:
					this.RecoveredIntersectStreetApt = fieldValue;
					break;
				case	28	:
					this.RecoveredCity = fieldValue;
					break;
				case	29	:
					this.RecoveredState = fieldValue;
					break;
				case	30	:
					this.RecoveredZip = fieldValue;
					break;
				case	31	:
					this.RecoveredLatitude = fieldValue;
					break;
				case	32	:
					this.RecoveredLongitude = fieldValue;
					break;
				case	33	:
					this.CurrentStorageID = fieldValue;
					break;
				case	34	:
					this.FollowUpCode = fieldValue;
					break;
				case	35	:
					this.FollowUpComments = fieldValue;
					break;
				case	36	:
					this.FollowUpDate = fieldValue;
					break;
				case	37	:
					this.DestroyHoldCode = fieldValue;
					break;
				case	38	:
					this.MissingID = fieldValue;
					break;
				case	39	:
					this.MissingDate = fieldValue;
					break;
				case	40	:
					this.MissingTime = fieldValue;
					break;
				case	41	:
					this.EnteredDate = fieldValue;
					break;
				case	42	:
					this.RecoveredIntersectStreetPreDir = fieldValue;
					break;
				case	43	:
					this.RecoveredIntersectStreetPostDir = fieldValue;
					break;
				case	44	:
					this.RecoveredStreetPreDir = fieldValue;
					break;
				case	45	:
					this.RecoveredStreetPostDir = fieldValue;
					break;
				case	46	:
					this.FollowUpCompleteDate = fieldValue;
					break;
				case	47	:
					this.Filler = fieldValue;
					break;
				case	48	:
					this.VarPortion = fieldValue;
					break;
			}// Inner Switch
		}//tSetFieldValue

		/// <summary>
		/// Resets every field to an empty value through the setters. With AutoTrimFields off, each
		/// fixed field ends up as spaces of its width; with it on, as an empty string. VarPortion
		/// becomes empty either way.
		/// </summary>
		public void tClearRec()
		{
			// The bound is inclusive, so the loop also passes index 49, which tSetFieldValue
			// matches to no case and ignores.
			for( short loopVariable = 0 ; loopVariable <= this.tFieldCount ; loopVariable++ )
			{
				this.tSetFieldValue( loopVariable, string.Empty );
			}// for loopVariable
		}//tClearRec

		/// <summary>
		/// Copies another record by reading its tRecBuffer and assigning it here. Every field is
		/// therefore re-parsed through this object's setters and takes this object's AutoTrimFields
		/// mode, not the source's. A null source, an object of another type and any failure all
		/// leave this record with every field empty.
		/// </summary>
		public void tClone( object sourceRecObj )
		{
			try
			{
				if( sourceRecObj != null )
				{
					// Compares only the short type name, not the namespace or assembly. A type
					// with the same name elsewhere passes this check, and invoking this type's
					// property on it then throws, which the catch below turns into an empty
					// record.
					if( sourceRecObj.GetType().Name == this.GetType().Name )
					{
						// Reflection looks up tRecBuffer on this type and invokes it on the
						// source, so the source's getter builds its padded record string.
						this.tRecBuffer = (string)this.GetType().GetProperty( "tRecBuffer" ).GetValue( sourceRecObj, null );
					}// if am same type
					else
					{
						// Assigning an empty buffer makes the first slice fail in GetField, so
						// every field is set to empty.
						this.tRecBuffer = string.Empty;
					}// else not same type
				}// if not nothing
				else
				{
					// A null source is handled the same way as a type that does not match.
					this.tRecBuffer = string.Empty;
				}// else is nothing
			}// try to copy
			catch
			{
				// Any exception from reflection or from parsing leaves an empty record instead of
				// propagating to the caller.
				this.tRecBuffer = string.Empty;
			}// catch any error
		}
		#endregion --- General Code

		#region Member Property Methods +++
		/// <summary>
		/// Every fixed-field property below follows this pattern with its own width: a longer value
		/// is cut to the width, otherwise GetAutoTrimmedField pads or trims it.
		/// </summary>
		public string PropertyNumber
		{
			get
			{
				return _propertyNumber;
			}
			set
			{
				// Reading Length means a null assignment throws NullReferenceException before
				// anything is stored.
				if( value.Length > 20 )
				{
					// The cut keeps leading and trailing spaces even when AutoTrimFields is on.
					// With trimming on, a 25-character value whose 20th character is a space is
					// stored as 20 characters ending in that space.
					_propertyNumber = value.Substring( 0, 20 );
				}// if too long
				else
				{
					// With trimming off, "AB123" becomes "AB123" followed by 15 spaces; with it
					// on, " AB123 " becomes "AB123".
					_propertyNumber = GetAutoTrimmedField( value, 20 );
				}// else fits
			}// set
		}// PropertyNumber

		public string Troop
		{
			get
			{
				return _troop;
			}
			set
			{
				// Example: "ABCDE" is cut to "ABC", while "A" becomes "A" plus two spaces unless
				// trimming is on.
				if( value.Length > 3 )
				{
					_troop = value.Substring( 0, 3 );
				}// if too long
				else
				{
					_troop = GetAutoTrimmedField( value, 3 );
				}// else fits
			}// set
		}// Troop

		public string Barracks
		{
			get
			{
				return _barracks;
			}
			set
			{
				if( value.Length > 3 )
				{
					_barracks = value.Substring( 0, 3 );
				}// if too long
				else
				{
					_barracks = GetAutoTrimmedField( value, 3 );
				}// else fits
			}// set
		}// Barracks

		public string TypeOfPropertyDetail
		{
			get
			{
				return _typeOfPropertyDetail;
			}
			set
			{
				// Single-character field: any longer value keeps only its first character.
				if( value.Length > 1 )
				{
					_typeOfPropertyDetail = value.Substring( 0, 1 );
				}// if too long
				else
				{
					_typeOfPropertyDetail = GetAutoTrimmedField( value, 1 );
				}// else fits
			}// set
		}// TypeOfPropertyDetail

		public string ItemStatus
		{
			get
			{
				return _itemStatus;
			}
			set
			{
				if( value.Length > 1 )
				{
					_itemStatus = value.Substring( 0, 1 );
				}// if too long
				else
				{
					_itemStatus = GetAutoTrimmedField( value, 1 );
				}// else fits
			}// set
		}// ItemStatus

		public string PartialPieceFlag
		{
			get
			{
				return _partialPieceFlag;
			}
			set
			{
				if( value.Length > 1 )
				{
					_partialPieceFlag = value.Substring( 0, 1 );
				}// if too long
				else
				{
					_partialPieceFlag = GetAutoTrimmedField( value, 1 );
				}// else fits
			}// set
		}// PartialPieceFlag

		public string FinalAction
		{
			get
			{
				return _finalAction;
			}
			set
			{
				if( value.Length > 4 )
				{
					_finalAction = value.Substring( 0, 4 );
				}// if too long
				else
				{
					_finalAction = GetAutoTrimmedField( value, 4 );
				}// else fits
			}// set
		}// FinalAction

		public string DepartmentClassification
		{
			get
			{
				return _departmentClassification;
			}
			set
			{
				if( value.Length > 4 )
				{
					_departmentClassification = value.Substring( 0, 4 );
				}// if too long
				else
				{
					_departmentClassification = GetAutoTrimmedField( value, 4 );
				}// else fits
			}// set
		}// DepartmentClassification

		public string CreatedID
		{
			get
			{
				return _createdID;
			}
			set
			{
				if( value.Length > 7 )
				{
					_createdID = value.Substring( 0, 7 );
				}// if too long
				else
				{
					_createdID = GetAutoTrimmedField( value, 7 );
				}// else fits
			}// set
		}// CreatedID

		public string CreatedDate
		{
			get
			{
				return _createdDate;
			}
			set
			{
				// The date is held as 8 characters of text, and nothing here checks its format.
				if( value.Length > 8 )
				{
					_createdDate = value.Substring( 0, 8 );
				}// if too long
				else
				{
					_createdDate = GetAutoTrimmedField( value, 8 );
				}// else fits
			}// set
		}// CreatedDate

		public string CreatedTime
		{
			get
			{
				return _createdTime;
			}
			set
			{
				// The time is held as 4 characters of text, with no format check.
				if( value.Length > 4 )
				{
					_createdTime = value.Substring( 0, 4 );
				}// if too long
				else
				{
					_createdTime = GetAutoTrimmedField( value, 4 );
				}// else fits
			}// set
		}// CreatedTime

		public string ModifiedID
		{
			get
			{
				return _modifiedID;
			}
			set
			{
				if( value.Length > 7 )
				{
					_modifiedID = value.Substring( 0, 7 );
				}// if too long
				else
				{
					_modifiedID = GetAutoTrimmedField( value, 7 );
				}// else fits
			}// set
		}// ModifiedID

		public string ModifiedDate
		{
			get
			{
				return _modifiedDate;
			}
			set
			{
				if( value.Length > 8 )
				{
					_modifiedDate = value.Substring( 0, 8 );
				}// if too long
				else
				{
					_modifiedDate = GetAutoTrimmedField( value, 8 );
				}// else fits
			}// set
		}// ModifiedDate

		public string ModifiedTime
		{
			get
			{
				return _modifiedTime;
			}
			set
			{
				if( value.Length > 4 )
				{
					_modifiedTime = value.Substring( 0, 4 );
				}// if too long
				else
				{
					_modifiedTime = GetAutoTrimmedField( value, 4 );
				}// else fits
			}// set
		}// ModifiedTime

		public string RecoveredID
		{
			get
			{
				return _recoveredID;
			}
			set
			{
				if( value.Length > 7 )
				{
					_recoveredID = value.Substring( 0, 7 );
				}// if too long
				else
				{
					_recoveredID = GetAutoTrimmedField( value, 7 );
				}// else fits
			}// set
		}// RecoveredID

		public string RecoveredDate
		{
			get
			{
				return _recoveredDate;
			}
			set
			{
				if( value.Length > 8 )
				{
					_recoveredDate = value.Substring( 0, 8 );
				}// if too long
				else
				{
					_recoveredDate = GetAutoTrimmedField( value, 8 );
				}// else fits
			}// set
		}// RecoveredDate

		public string RecoveredTime
		{
			get
			{
				return _recoveredTime;
			}
			set
			{
				if( value.Length > 4 )
				{
					_recoveredTime = value.Substring( 0, 4 );
				}// if too long
				else
				{
					_recoveredTime = GetAutoTrimmedField( value, 4 );
				}// else fits
			}// set
		}// RecoveredTime

		public string RecoveredJurisdiction
		{
			get
			{
				return _recoveredJurisdiction;
			}
			set
			{
				if( value.Length > 3 )
				{
					_recoveredJurisdiction = value.Substring( 0, 3 );
				}// if too long
				else
				{
					_recoveredJurisdiction = GetAutoTrimmedField( value, 3 );
				}// else fits
			}// set
		}// RecoveredJurisdiction

		public string RecoveredSite
		{
			get
			{
				return _recoveredSite;
			}
			set
			{
				if( value.Length > 10 )
				{
					_recoveredSite = value.Substring( 0, 10 );
				}// if too long
				else
				{
					_recoveredSite = GetAutoTrimmedField( value, 10 );
				}// else fits
			}// set
		}// RecoveredSite

		public string RecoveredLocation
		{
			get
			{
				return _recoveredLocation;
			}
			set
			{
				// Widest address field: a 50-character location keeps only its first 45
				// characters.
				if( value.Length > 45 )
				{
					_recoveredLocation = value.Substring( 0, 45 );
				}// if too long
				else
				{
					_recoveredLocation = GetAutoTrimmedField( value, 45 );
				}// else fits
			}// set
		}// RecoveredLocation

		public string RecoveredStreetNum
		{
			get
			{
				return _recoveredStreetNum;
			}
			set
			{
				if( value.Length > 6 )
				{
					_recoveredStreetNum = value.Substring( 0, 6 );
				}// if too long
				else
				{
					_recoveredStreetNum = GetAutoTrimmedField( value, 6 );
				}// else fits
			}// set
		}// RecoveredStreetNum

		public string RecoveredStreetName
		{
			get
			{
				return _recoveredStreetName;
			}
			set
			{
				if( value.Length > 25 )
				{
					_recoveredStreetName = value.Substring( 0, 25 );
				}// if too long
				else
				{
					_recoveredStreetName = GetAutoTrimmedField( value, 25 );
				}// else fits
			}// set
		}// RecoveredStreetName

		public string RecoveredStreetSuffix
		{
			get
			{
				return _recoveredStreetSuffix;
			}
			set
			{
				if( value.Length > 4 )
				{
					_recoveredStreetSuffix = value.Substring( 0, 4 );
				}// if too long
				else
				{
					_recoveredStreetSuffix = GetAutoTrimmedField( value, 4 );
				}// else fits
			}// set
		}// RecoveredStreetSuffix

		public string RecoveredStreetApt
		{
			get
			{
				return _recoveredStreetApt;
			}
			set
			{
				if( value.Length > 4 )
				{
					_recoveredStreetApt = value.Substring( 0, 4 );
				}// if too long
				else
				{
					_recoveredStreetApt = GetAutoTrimmedField( value, 4 );
				}// else fits
			}// set
		}// RecoveredStreetApt

		public string RecoveredIntersectStreetNum
		{
			get
			{
				return _recoveredIntersectStreetNum;
			}
			set
			{
				if( value.Length > 6 )
				{
					_recoveredIntersectStreetNum = value.Substring( 0, 6 );
				}// if too long
				else
				{
					_recoveredIntersectStreetNum = GetAutoTrimmedField( value, 6 );
				}// else fits
			}// set
		}// RecoveredIntersectStreetNum

		public string RecoveredIntersectStreetName
		{
			get
			{
				return _recoveredIntersectStreetName;
			}
			set
			{
				if( value.Length > 25 )
				{
					_recoveredIntersectStreetName = value.Substring( 0, 25 );
				}// if too long
				else
				{
					_recoveredIntersectStreetName = GetAutoTrimmedField( value, 25 );
				}// else fits
			}// set
		}// RecoveredIntersectStreetName

		public string RecoveredIntersectStreetSuffix
		{
			get
			{
				return _recoveredIntersectStreetSuffix;
			}
			set
			{
				if( value.Length > 4 )
				{
					_recoveredIntersectStreetSuffix = value.Substring( 0, 4 );
				}// if too long
				else
				{
					_recoveredIntersectStreetSuffix = GetAutoTrimmedField( value, 4 );
				}// else fits
			}// set
		}// RecoveredIntersectStreetSuffix

		public string RecoveredIntersectStreetApt
		{
			get
			{
				return _recoveredIntersectStreetApt;
			}
			set
			{
				if( value.Length > 4 )
				{
					_recoveredIntersectStreetApt = value.Substring( 0, 4 );
				}// if too long
				else
				{
					_recoveredIntersectStreetApt = GetAutoTrimmedField( value, 4 );
				}// else fits
			}// set
		}// RecoveredIntersectStreetApt

		public string RecoveredCity
		{
			get
			{
				return _recoveredCity;
			}
			set
			{
				if( value.Length > 25 )
				{
					_recoveredCity = value.Substring( 0, 25 );
				}// if too long
				else
				{
					_recoveredCity = GetAutoTrimmedField( value, 25 );
				}// else fits
			}// set
		}// RecoveredCity

		public string RecoveredState
		{
			get
			{
				return _recoveredState;
			}
			set
			{
				// Two-character field: a longer value keeps its first two characters.
				if( value.Length > 2 )
				{
					_recoveredState = value.Substring( 0, 2 );
				}// if too long
				else
				{
					_recoveredState = GetAutoTrimmedField( value, 2 );
				}// else fits
			}// set
		}// RecoveredState

		public string RecoveredZip
		{
			get
			{
				return _recoveredZip;
			}
			set
			{
				if( value.Length > 10 )
				{
					_recoveredZip = value.Substring( 0, 10 );
				}// if too long
				else
				{
					_recoveredZip = GetAutoTrimmedField( value, 10 );
				}// else fits
			}// set
		}// RecoveredZip

		public string RecoveredLatitude
		{
			get
			{
				return _recoveredLatitude;
			}
			set
			{
				// Latitude is stored as text; no numeric parsing or range check happens here.
				if( value.Length > 20 )
				{
					_recoveredLatitude = value.Substring( 0, 20 );
				}// if too long
				else
				{
					_recoveredLatitude = GetAutoTrimmedField( value, 20 );
				}// else fits
			}// set
		}// RecoveredLatitude

		public string RecoveredLongitude
		{
			get
			{
				return _recoveredLongitude;
			}
			set
			{
				if( value.Length > 20 )
				{
					_recoveredLongitude = value.Substring( 0, 20 );
				}// if too long
				else
				{
					_recoveredLongitude = GetAutoTrimmedField( value, 20 );
				}// else fits
			}// set
		}// RecoveredLongitude

		public string CurrentStorageID
		{
			get
			{
				return _currentStorageID;
			}
			set
			{
				if( value.Length > 20 )
				{
					_currentStorageID = value.Substring( 0, 20 );
				}// if too long
				else
				{
					_currentStorageID = GetAutoTrimmedField( value, 20 );
				}// else fits
			}// set
		}// CurrentStorageID

		public string FollowUpCode
		{
			get
			{
				return _followUpCode;
			}
			set
			{
				if( value.Length > 6 )
				{
					_followUpCode = value.Substring( 0, 6 );
				}// if too long
				else
				{
					_followUpCode = GetAutoTrimmedField( value, 6 );
				}// else fits
			}// set
		}// FollowUpCode

		public string FollowUpComments
		{
			get
			{
				return _followUpComments;
			}
			set
			{
				// Widest fixed field apart from Filler: a 60-character comment loses its last 10
				// characters.
				if( value.Length > 50 )
				{
					_followUpComments = value.Substring( 0, 50 );
				}// if too long
				else
				{
					_followUpComments = GetAutoTrimmedField( value, 50 );
				}// else fits
			}// set
		}// FollowUpComments

		public string FollowUpDate
		{
			get
			{
				return _followUpDate;
			}
			set
			{
				if( value.Length > 8 )
				{
					_followUpDate = value.Substring( 0, 8 );
				}// if too long
				else
				{
					_followUpDate = GetAutoTrimmedField( value, 8 );
				}// else fits
			}// set
		}// FollowUpDate

		public string DestroyHoldCode
		{
			get
			{
				return _destroyHoldCode;
			}
			set
			{
				// Two-character code: a longer value keeps its first two characters.
				if( value.Length > 2 )
				{
					_destroyHoldCode = value.Substring( 0, 2 );
				}// if too long
				else
				{
					_destroyHoldCode = GetAutoTrimmedField( value, 2 );
				}// else fits
			}// set
		}// DestroyHoldCode

		public string MissingID
		{
			get
			{
				return _missingID;
			}
			set
			{
				if( value.Length > 7 )
				{
					_missingID = value.Substring( 0, 7 );
				}// if too long
				else
				{
					_missingID = GetAutoTrimmedField( value, 7 );
				}// else fits
			}// set
		}// MissingID

		public string MissingDate
		{
			get
			{
				return _missingDate;
			}
			set
			{
				if( value.Length > 8 )
				{
					_missingDate = value.Substring( 0, 8 );
				}// if too long
				else
				{
					_missingDate = GetAutoTrimmedField( value, 8 );
				}// else fits
			}// set
		}// MissingDate

		public string MissingTime
		{
			get
			{
				return _missingTime;
			}
			set
			{
				if( value.Length > 4 )
				{
					_missingTime = value.Substring( 0, 4 );
				}// if too long
				else
				{
					_missingTime = GetAutoTrimmedField( value, 4 );
				}// else fits
			}// set
		}// MissingTime

		public string EnteredDate
		{
			get
			{
				return _enteredDate;
			}
			set
			{
				if( value.Length > 8 )
				{
					_enteredDate = value.Substring( 0, 8 );
				}// if too long
				else
				{
					_enteredDate = GetAutoTrimmedField( value, 8 );
				}// else fits
			}// set
		}// EnteredDate

		public string RecoveredIntersectStreetPreDir
		{
			get
			{
				return _recoveredIntersectStreetPreDir;
			}
			set
			{
				// Two-character field like the other direction fields: longer values keep their
				// first two characters.
				if( value.Length > 2 )
				{
					_recoveredIntersectStreetPreDir = value.Substring( 0, 2 );
				}// if too long
				else
				{
					_recoveredIntersectStreetPreDir = GetAutoTrimmedField( value, 2 );
				}// else fits
			}// set
		}// RecoveredIntersectStreetPreDir

		public string RecoveredIntersectStreetPostDir
		{
			get
			{
				return _recoveredIntersectStreetPostDir;
			}
			set
			{
				if( value.Length > 2 )
				{
					_recoveredIntersectStreetPostDir = value.Substring( 0, 2 );
				}// if too long
				else
				{
					_recoveredIntersectStreetPostDir = GetAutoTrimmedField( value, 2 );
				}// else fits
			}// set
		}// RecoveredIntersectStreetPostDir

		public string RecoveredStreetPreDir
		{
			get
			{
				return _recoveredStreetPreDir;
			}
			set
			{
				if( value.Length > 2 )
				{
					_recoveredStreetPreDir = value.Substring( 0, 2 );
				}// if too long
				else
				{
					_recoveredStreetPreDir = GetAutoTrimmedField( value, 2 );
				}// else fits
			}// set
		}// RecoveredStreetPreDir

		public string RecoveredStreetPostDir
		{
			get
			{
				return _recoveredStreetPostDir;
			}
			set
			{
				if( value.Length > 2 )
				{
					_recoveredStreetPostDir = value.Substring( 0, 2 );
				}// if too long
				else
				{
					_recoveredStreetPostDir = GetAutoTrimmedField( value, 2 );
				}// else fits
			}// set
		}// RecoveredStreetPostDir

		public string FollowUpCompleteDate
		{
			get
			{
				return _followUpCompleteDate;
			}
			set
			{
				if( value.Length > 8 )
				{
					_followUpCompleteDate = value.Substring( 0, 8 );
				}// if too long
				else
				{
					_followUpCompleteDate = GetAutoTrimmedField( value, 8 );
				}// else fits
			}// set
		}// FollowUpCompleteDate

		public string Filler
		{
			get
			{
				return _filler;
			}
			set
			{
				// Filler is 80 wide, and its content still round-trips through tRecBuffer like any
				// other fixed field.
				if( value.Length > 80 )
				{
					_filler = value.Substring( 0, 80 );
				}// if too long
				else
				{
					_filler = GetAutoTrimmedField( value, 80 );
				}// else fits
			}// set
		}// Filler

		public string VarPortion
		{
			get
			{
				return _varPortion;
			}
			set
			{
				// Unlike every other property, this setter stores the value untouched: there is no
				// width limit, no padding and no trimming, and null is accepted. tRecBuffer
				// appends it as is after the fixed 516 characters.
				_varPortion = value;
			}// set
		}// VarPortion
		#endregion --- Member Property Methods

		#region Extra Property Methods +++
		/// <summary>
		/// General, all Zalvero objects need to know this
		/// </summary>
		public bool AutoTrimFields
		{
			get
			{
				return _autoTrimFields;
			}
			// The flag is set before the buffer is re-assigned, so the round trip below runs under
			// the new mode.
			set
			{
				// force an update to the current record buffer
				_autoTrimFields = value;
				// This self-assignment is a full round trip: the getter pads every fixed field to
				// its width, and the setter re-parses the result through each property setter,
				// which now trims or keeps the padding. For example, turning trimming on changes
				// Troop "A  " to "A", and turning it off pads it back to "A  ". VarPortion keeps
				// its text.
				this.tRecBuffer = this.tRecBuffer;
			}// set
		}// AutoTrimFields

		/// <summary>
		/// Shared by all fixed-field setters, and only for values that already fit their width.
		/// </summary>
		private string GetAutoTrimmedField( string fieldValue, short fieldLength )
		{
			if( _autoTrimFields )
			{
				// Trim removes white space from both ends, so leading spaces are lost too, and the
				// stored value may be shorter than the width.
				return fieldValue.Trim();
			}// if trim the results
			else
			{
				// PadRight only adds trailing spaces up to fieldLength and never shortens, which
				// is why the setters cut longer values first. Example: "NY" with width 3 becomes
				// "NY ".
				return fieldValue.PadRight( fieldLength );
			}// else pad the results
		}// GetAutoTrimmedField Method

		/// <summary>
		/// General, all Zalvero objects need to know this
		/// </summary>
		public int tFieldCount
		{
			// Read-only and fixed at 49.
			get
			{
				return _fieldCount;
			}
		}// tFieldCount

		/// <summary>
		/// General, all Zalvero objects need to know this
		/// </summary>
		public short tFixedRecLen
		{
			get
			{
				// Read-only and fixed at 516, the length that the tRecBuffer getter pads its
				// output up to.
				return _fixedRecordLength;
			}
		}// tFixedRecLen

		/// <summary>
		/// General, all Zalvero objects need to know this
		/// </summary>
		public string tRecBuffer
		{
			// Builds the flat record from the current property values in index order.
			get
			{
				string	stringToReturn	= string.Empty;
				
				// Clears the shared build buffer so output from an earlier read is not repeated.
				this.PrepAddToRecord();
				
				// Runs over indexes 0 to 48.
				for( short loopCount = 0 ; loopCount <= (this.tFieldCount-1) ; loopCount ++ )
				{
					if( this.tFieldName( loopCount ) != "VarPortion" )
					{
						 // Pads each fixed field to its width before appending. Setters cap values
						 // at that width, so each field adds exactly its width: fields 0 to 47
						 // produce 516 characters and land at the offsets tFieldStartPosition
						 // reports. AddToRecord gets -1, so it appends without padding again.
						 this.AddToRecord( this.tGetFieldValue( loopCount ).PadRight( this.tFieldLength( loopCount ) ), -1 );
					}// if not in last field
					else if( this.tFieldName( loopCount ) == "VarPortion" )
					{
						// VarPortion is appended with no padding, so the record is 516 characters
						// plus VarPortion's length; a 3-character tail gives 519.
						this.AddToRecord( this.tGetFieldValue( loopCount ), -1 ); 
					}//else if in last field
				}//for loopCount 
				
				// GetRecord pads the result to at least 516 characters and returns it whole when
				// it is longer.
				return this.GetRecord( this.tFixedRecLen );
			}// get
			set
			{
				// Resets the parse cursor to the first character of the incoming record.
				this.PrepGetField( value );
				
				// Index order here must match the getter, because GetField consumes the record one
				// slice after another.
				for( short loopCount = 0 ; loopCount <= (this.tFieldCount-1) ; loopCount ++ )
				{
					if( this.tFieldName( loopCount ) != "VarPortion" )
					{
						// Each fixed field takes the next slice of its width and passes through
						// its setter. If the record is too short, the slice that crosses its end
						// and all later fields come back empty. A 25-character record fills
						// PropertyNumber (1 to 20) and Troop (21 to 23), but Barracks needs 24 to
						// 26, so it and every later field are empty.
						this.tSetFieldValue( loopCount, this.GetField( this.tFieldLength( loopCount ) ) );
					}// if not in last field
					else if( this.tFieldName( loopCount ) == "VarPortion" )
					{
						// The tail takes everything from position 517 onward. A record of exactly
						// 516 characters leaves the cursor past the end, so VarPortion becomes
						// empty.
						this.tSetFieldValue( loopCount, this.GetField( -1 ) ); 
					}// if in last field
				}//for loopCount 
			}//set
		}// tRecBuffer

		private void PrepAddToRecord()
		{
			// Starts a new build; this has to run before the first AddToRecord of a record.
			_recordToBuild = string.Empty;
		}// PrepAddToRecord Method
		
		/// <summary>
		/// Appends to _recordToBuild. A positive fieldLength pads the field first, while zero or a
		/// negative value appends it unchanged.
		/// </summary>
		private void AddToRecord( string field, short fieldLength )
		{
			if( fieldLength > 0 )
			{
				_recordToBuild += field.PadRight( fieldLength );
			}// if not in last field
			else
			{
				// Both calls in the tRecBuffer getter pass -1, so the caller does the padding.
				_recordToBuild += field;
			}// else is in last field
		}// AddToRecord Method
		
		/// <summary>
		/// Must be called before the first GetField of a record; it stores the record and places
		/// the cursor on its first character.
		/// </summary>
		private void PrepGetField( string entireRecord )
		{
			_recordToSplit = entireRecord;
			// The cursor is one-based, so GetField subtracts one when slicing.
			_nextStartField = 1;
		}// PrepGetField Method
		
		/// <summary>
		/// Returns the next slice of _recordToSplit and advances the cursor. A positive fieldLength
		/// returns exactly that many characters, while zero or a negative value returns the rest of
		/// the record. Once the cursor is -1, it returns an empty string without touching the
		/// record.
		/// </summary>
		private string GetField( short fieldLength )
		{
			string	returnedString = string.Empty;
			
			try
			{
				//if not at the end of record return suggested length
				if( _nextStartField > 0 ) 
				{
					if( fieldLength > 0 )
					{
						// Substring throws when fewer than fieldLength characters remain, or when
						// the record is null; the catch turns that into an empty field and ends
						// the parse.
						returnedString = _recordToSplit.Substring( _nextStartField-1, fieldLength );
						// Example: cursor 1 with length 20 moves to 21, the first character of
						// Troop.
						_nextStartField += fieldLength;
					
						// A cursor exactly one past the last character also counts as past the
						// end. After the final 80-character Filler is sliced from a 516-character
						// record, the cursor is 517, which is greater than 516, so it is set to
						// -1.
						if( _nextStartField > _recordToSplit.Length )
						{
							_nextStartField = -1;
						}// if past end of record
					}// if not last field
					else
					{
						// Rest-of-record read, used for VarPortion; it ends the parse.
						returnedString = _recordToSplit.Substring( _nextStartField-1 );
						_nextStartField = -1;
					}// else we are at the last field
				}// if haven't reached end of record
			}// try
			catch
			{
				// Any failure stops further reads, so later fields also come back empty.
				_nextStartField = -1;
				return string.Empty;
			}//catch
			
			return returnedString;
		}// GetField Method
		
		/// <summary>
		/// Returns the built record, padded with spaces when it is shorter than smallestLength, and
		/// returned whole, not cut, when it is at least that long.
		/// </summary>
		private string GetRecord( short smallestLength )
		{
			string	recordToReturn = string.Empty;
			
			if( _recordToBuild.Length < smallestLength )
			{
				if( smallestLength > 0 )
				{
					// PadRight followed by Substring of the same length gives exactly
					// smallestLength characters; a 510-character build becomes 516 with six
					// trailing spaces.
					recordToReturn = _recordToBuild.PadRight( smallestLength ).Substring( 0, smallestLength );
				}// if not in last field
				else
				{
					recordToReturn = _recordToBuild;
				}// else in last field
			}// if not long enough
			else
			{
				// A record longer than the minimum keeps its full VarPortion tail.
				recordToReturn = _recordToBuild;
			}// else more than we need
			
			return recordToReturn;
		}// GetRecord Method
		#endregion --- Extra Property Methods
	}// PrCtrl Class
}// QuaveVik.Zalvero.Common.Objects Namespace
