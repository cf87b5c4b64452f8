/*
 * Maps a fixed-width 400-character text record onto 29 string properties and back again. Each
 * property setter limits its value to the field's width, then trims or pads it according to
 * AutoTrimFields. Reading tRecBuffer walks the fields in index order: it gets each value through
 * tGetFieldValue, pads it to tFieldLength and joins the pieces. Writing tRecBuffer walks the same
 * order, cuts the string with a moving cursor and passes each slice to tSetFieldValue. The
 * index-based name, position, length and accessor switches must all agree on the same 29 indices.
 */
using System;

namespace QuaveVik.Zalvero.Common.Objects
{
    #region Class AcNYFtal

    [Serializable]
    public class AcNYFtal : IDisposable, IZalveroCommonObject
  	{
	    #region Private Members

		private bool _disposed;
		/// <summary>
		/// When true, setters store values trimmed rather than padded to the field width. It
		/// defaults to false, so values are padded.
		/// </summary>
		private bool _autoTrimFields;
		/// <summary>
		/// Record being parsed during a tRecBuffer assignment. GetField takes its slices from this
		/// string.
		/// </summary>
		private string _recordToSplit;
		/// <summary>
		/// 1-based cursor into _recordToSplit for the next GetField call. The value -1 means the
		/// record is used up or a slice failed, and after that GetField only returns empty strings.
		/// </summary>
		private short _nextStartField;
		/// <summary>
		/// Holds the record as it is built during a tRecBuffer read. PrepAddToRecord resets it
		/// before each build.
		/// </summary>
		private string _recordToBuild;

		#endregion

		#region Public Properties

		public bool AutoTrimFields
		{
			get	{ return _autoTrimFields;													}
			// Assigning tRecBuffer to itself renders every field and parses the result again, so
			// every stored value goes back through its setter under the new flag. Example: after
			// the flag is turned on, a stored CaseNumber of "AB" plus 18 spaces comes back as
			// "AB". The flag must be set before the self-assignment for this to work.
			set	{ _autoTrimFields = value; tRecBuffer = tRecBuffer;							}
		}

		public int tFieldCount
		{
			get	{ return _fieldCount;														}
		}

		public short tFixedRecLen
		{
			get	{ return _fixedRecordLength;												}
		}

		public string tRecBuffer
		{
			get
			{
				// Clears the build buffer first, because AddToRecord only appends and would
				// otherwise add this record after the previous one.
				PrepAddToRecord();
	
				for (short fieldNumber = 0; fieldNumber <= tFieldCount - 1; fieldNumber++)
				{                
					if (tFieldName(fieldNumber) != "VarPortion")
					{                
						// The value is padded to its width here because AddToRecord is given -1
						// and appends the text as it is. Setters limit values to their width, so
						// each piece is exactly tFieldLength long and the 29 pieces add up to 400
						// characters.
						AddToRecord(tGetFieldValue(fieldNumber).PadRight(tFieldLength(fieldNumber)), -1);
					}
					else if (tFieldName(fieldNumber) == "VarPortion")
					{                
						AddToRecord(tGetFieldValue(fieldNumber), -1);
					}
				}
 
				// GetRecord pads a shorter result to 400 characters but does not cut a longer one.
				return GetRecord(tFixedRecLen);
			}

			set
			{

				// Resets the cursor to the first character. Fields are then read strictly in index
				// order, so the layout comes from tFieldLength alone and not from
				// tFieldStartPosition.
				PrepGetField(value);
                
				for (short fieldNumber = 0; fieldNumber <= tFieldCount - 1; fieldNumber++)
				{                
					if (tFieldName(fieldNumber) != "VarPortion")
					{
						// Example: a 25-character input fills CaseNumber (characters 1-20) and
						// EntityNum (21-23). The Seq slice at 24-26 runs past the end, so GetField
						// returns empty and marks the cursor finished. Seq and every later field
						// are then set from empty strings. A null input empties every field the
						// same way.
						tSetFieldValue(fieldNumber, GetField(tFieldLength(fieldNumber)));
					}
					else if (tFieldName(fieldNumber) == "VarPortion")
					{
						tSetFieldValue(fieldNumber, GetField(-1));
					}
				}
			}
		}

	    #endregion
		#region Public Members

	    /// <summary>
	    /// Minimum length of a rendered record, equal to the sum of all field widths: Filler starts
	    /// at 257, is 143 wide, and so ends at 400.
	    /// </summary>
	    private short _fixedRecordLength = 400;
	    /// <summary>
	    /// Field count. Every loop in the class runs from 0 to this value minus one, so it must
	    /// match the 29 cases in each lookup switch.
	    /// </summary>
	    private int _fieldCount = 29;
	    private string _caseNumber = string.Empty;
	    private string _entityNum = string.Empty;
	    private string _seq = string.Empty;
	    private string _hospInfo = string.Empty;
	    private string _hospCounty = string.Empty;
	    private string _hospState = string.Empty;
	    private string _tranHospInfo = string.Empty;
	    private string _tranHospCounty = string.Empty;
	    private string _tranHospState = string.Empty;
	    private string _v1DEntityNum = string.Empty;
	    private string _v1P1EntityNum = string.Empty;
	    private string _v1P2EntityNum = string.Empty;
	    private string _v2DEntityNum = string.Empty;
	    private string _v2P1EntityNum = string.Empty;
	    private string _v2P2EntityNum = string.Empty;
	    private string _v3DEntityNum = string.Empty;
	    private string _v3P1EntityNum = string.Empty;
	    private string _v3P2EntityNum = string.Empty;
	    private string _addInfo = string.Empty;
	    private string _createdDate = string.Empty;
	    private string _createdTime = string.Empty;
	    private string _createdID = string.Empty;
	    private string _modifiedDate = string.Empty;
	    private string _modifiedTime = string.Empty;
	    private string _modifiedID = string.Empty;
	    private string _notifiedTime = string.Empty;
	    private string _arrivedAtScene = string.Empty;
	    private string _arrivedAtHosp = string.Empty;
	    private string _filler = string.Empty;

		public string CaseNumber
		{
			get	{ return _caseNumber;														}
			set
			{
				// Every setter below follows this pattern. A value longer than the width is cut to
				// its first width characters and is not trimmed, even when AutoTrimFields is on. A
				// shorter value goes through GetAutoTrimmedField. Example: "AB" becomes "AB" plus
				// 18 spaces when auto-trim is off, while a 25-character value keeps its first 20
				// characters. The value must not be null, because its Length is read first.
				if (value.Length > 20) {																_caseNumber = value.Substring(0, 20);		}
				else {																                  _caseNumber = GetAutoTrimmedField(value, 20);					}
			}
		}

		public string EntityNum
		{
			get	{ return _entityNum;														}
			set
			{
				if (value.Length > 3) {																	_entityNum = value.Substring(0, 3);		}
				else {																                  _entityNum = GetAutoTrimmedField(value, 3);						}
			}
		}

		public string Seq
		{
			get	{ return _seq;														}
			set
			{
				if (value.Length > 3) {																       _seq = value.Substring(0, 3);		}
				else {															                      _seq = GetAutoTrimmedField(value, 3);						}
			}
		}

		public string HospInfo
		{
			get	{ return _hospInfo;														}
			set
			{
				if (value.Length > 30) {																	  _hospInfo = value.Substring(0, 30);		}
				else {																                  _hospInfo = GetAutoTrimmedField(value, 30);					}
			}
		}

		public string HospCounty
		{
			get	{ return _hospCounty;														}
			set
			{
				if (value.Length > 15) {																	 _hospCounty = value.Substring(0, 15);		}
				else {																              _hospCounty = GetAutoTrimmedField(value, 15);						}
			}
		}

		public string HospState
		{
			get	{ return _hospState;														}
			set
			{
				if (value.Length > 2) {																	  _hospState = value.Substring(0, 2);		}
				else {																              _hospState = GetAutoTrimmedField(value, 2);						}
			}
		}

		public string TranHospInfo
		{
			get	{ return _tranHospInfo;														}
			set
			{
				if (value.Length > 30) {																	_tranHospInfo = value.Substring(0, 30);		}
				else {																              _tranHospInfo = GetAutoTrimmedField(value, 30);						}
			}
		}

		public string TranHospCounty
		{
			get	{ return _tranHospCounty;														}
			set
			{
				if (value.Length > 15) {																  _tranHospCounty = value.Substring(0, 15);		}
				else {																              _tranHospCounty = GetAutoTrimmedField(value, 15);						}
			}
		}

		public string TranHospState
		{
			get	{ return _tranHospState;														}
			set
			{
				if (value.Length > 2) {																_tranHospState = value.Substring(0, 2);		}
				else {															                    _tranHospState = GetAutoTrimmedField(value, 2);						}
			}
		}

		public string V1DEntityNum
		{
			get	{ return _v1DEntityNum;														}
			set
			{
				if (value.Length > 3) {																     _v1DEntityNum = value.Substring(0, 3);		}
				else {														                       _v1DEntityNum = GetAutoTrimmedField(value, 3);						}
			}
		}

		public string V1P1EntityNum
		{
			get	{ return _v1P1EntityNum;														}
			set
			{
				if (value.Length > 3) {																   _v1P1EntityNum = value.Substring(0, 3);		}
				else {																	                 _v1P1EntityNum = GetAutoTrimmedField(value, 3);						}
			}
		}

		public string V1P2EntityNum
		{
			get	{ return _v1P2EntityNum;														}
			set
			{
				if (value.Length > 3) {																	  _v1P2EntityNum = value.Substring(0, 3);		}
				else {																                _v1P2EntityNum = GetAutoTrimmedField(value, 3);						}
			}
		}

		public string V2DEntityNum
		{
			get	{ return _v2DEntityNum;														}
			set
			{
				if (value.Length > 3) {																     _v2DEntityNum = value.Substring(0, 3);		}
				else {																                  _v2DEntityNum = GetAutoTrimmedField(value, 3);						}
			}
		}

		public string V2P1EntityNum
		{
			get	{ return _v2P1EntityNum;														}
			set
			{
				if (value.Length > 3) {																   _v2P1EntityNum = value.Substring(0, 3);		}
				else {																                 _v2P1EntityNum = GetAutoTrimmedField(value, 3);						}
			}
		}

		public string V2P2EntityNum
		{
			get	{ return _v2P2EntityNum;														}
			set
			{
				if (value.Length > 3) {																	  _v2P2EntityNum = value.Substring(0, 3);		}
				else {																                _v2P2EntityNum = GetAutoTrimmedField(value, 3);						}
			}
		}

		public string V3DEntityNum
		{
			get	{ return _v3DEntityNum;														}
			set
			{
				if (value.Length > 3) {																	  _v3DEntityNum = value.Substring(0, 3);		}
				else {															                      _v3DEntityNum = GetAutoTrimmedField(value, 3);						}
			}
		}

		public string V3P1EntityNum
		{
			get	{ return _v3P1EntityNum;														}
			set
			{
				if (value.Length > 3) {																	_v3P1EntityNum = value.Substring(0, 3);		}
				else {																	                _v3P1EntityNum = GetAutoTrimmedField(value, 3);						}
			}
		}

		public string V3P2EntityNum
		{
			get	{ return _v3P2EntityNum;														}
			set
			{
				if (value.Length > 3) {																	  _v3P2EntityNum = value.Substring(0, 3);		}
				else {																                _v3P2EntityNum = GetAutoTrimmedField(value, 3);						}
			}
		}

		public string AddInfo
		{
			get	{ return _addInfo;														}
			set
			{
				if (value.Length > 60) {																	  _addInfo = value.Substring(0, 60);		}
				else {																                  _addInfo = GetAutoTrimmedField(value, 60);					}
			}
		}

		public string CreatedDate
		{
			get	{ return _createdDate;														}
			set
			{
				if (value.Length > 8) {																	_createdDate = value.Substring(0, 8);		}
				else {															                      _createdDate = GetAutoTrimmedField(value, 8);						}
			}
		}

		public string CreatedTime
		{
			get	{ return _createdTime;														}
			set
			{
				if (value.Length > 4) {																	_createdTime = value.Substring(0, 4);		}
				else {																                  _createdTime = GetAutoTrimmedField(value, 4);						}
			}
		}

		public string CreatedID
		{
			get	{ return _createdID;														}
			set
			{
				if (value.Length > 7) {																     _createdID = value.Substring(0, 7);		}
				else {																                    _createdID = GetAutoTrimmedField(value, 7);						}
			}
		}

		public string ModifiedDate
		{
			get	{ return _modifiedDate;														}
			set
			{
				if (value.Length > 8) {																   _modifiedDate = value.Substring(0, 8);		}
				else {																                 _modifiedDate = GetAutoTrimmedField(value, 8);						}
			}
		}

		public string ModifiedTime
		{
			get	{ return _modifiedTime;														}
			set
			{
				if (value.Length > 4) {																   _modifiedTime = value.Substring(0, 4);		}
				else {																                 _modifiedTime = GetAutoTrimmedField(value, 4);						}
			}
		}

		public string ModifiedID
		{
			get	{ return _modifiedID;														}
			set
			{
				if (value.Length > 7) {																     _modifiedID = value.Substring(0, 7);		}
				else {																                    _modifiedID = GetAutoTrimmedField(value, 7);						}
			}
		}
		
		public string NotifiedTime
		{
			get	{ return _notifiedTime;														}
			set
			{
				if (value.Length > 4) {																 _notifiedTime = value.Substring(0, 4);		}
				else {																                _notifiedTime = GetAutoTrimmedField(value, 4);						}
			}
		}

		public string ArrivedAtScene
		{
			get	{ return _arrivedAtScene;														}
			set
			{
				if (value.Length > 4) {																_arrivedAtScene = value.Substring(0, 4);		}
				else {																                 _arrivedAtScene = GetAutoTrimmedField(value, 4);						}
			}
		}

		public string ArrivedAtHosp
		{
			get	{ return _arrivedAtHosp;														}
			set
			{
				if (value.Length > 4) {																 _arrivedAtHosp = value.Substring(0, 4);		}
				else {										        		                 _arrivedAtHosp = GetAutoTrimmedField(value, 4);						}
			}
		}

		public string Filler
		{
			get	{ return _filler;														}
			set
			{
				// Filler is the widest field at 143 characters and runs from position 257 to the
				// end of the 400-character record.
				if (value.Length > 143) {																	   _filler = value.Substring(0, 143);		}
				else {																                   _filler = GetAutoTrimmedField(value, 143);					}
			}
		}

	    #endregion
        #region Constructors

		/// <summary>
		/// All fields start as empty strings with auto-trim off, so reading tRecBuffer right away
		/// gives 400 spaces.
		/// </summary>
		public AcNYFtal()
		{
		}

		#endregion

        #region Public Methods

		/// <summary>
		/// Releases nothing; it only sets _disposed through the private overload.
		/// </summary>
		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// The flag is set once, and later calls change nothing.
		/// </summary>
		private void Dispose(bool disposing)
		{
			if (!_disposed)
			{
				_disposed = true;
			}
		}

		/// <summary>
		/// Maps a 0-based field index to its property name. Any index outside 0-28 returns an empty
		/// string.
		/// </summary>
		public string tFieldName(short fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0:
					return "CaseNumber";
				case 1:
					return "EntityNum";
				case 2:
					return "Seq";
				case 3:
					return "HospInfo";
				case 4:
					return "HospCounty";
				case 5:
					return "HospState";
				case 6:
					return "TranHospInfo";
				case 7:
					return "TranHospCounty";
				case 8:
					return "TranHospState";
				case 9:
					return "V1DEntityNum";
				case 10:
					return "V1P1EntityNum";
				case 11:
					return "V1P2EntityNum";
				case 12:
					return "V2DEntityNum";
				case 13:
					return "V2P1EntityNum";
				case 14:
					return "V2P2EntityNum";
				case 15:
					return "V3DEntityNum";
				case 16:
					return "V3P1EntityNum";
				case 17:
					return "V3P2EntityNum";
				case 18:
					return "AddInfo";
				case 19:
					return "CreatedDate";
				case 20:
					return "CreatedTime";
				case 21:
					return "CreatedID";
				case 22:
					return "ModifiedDate";
				case 23:
					return "ModifiedTime";
				case 24:
					return "ModifiedID";
				case 25:
					return "NotifiedTime";
				case 26:
					return "ArrivedAtScene";
				case 27:
					return "ArrivedAtHosp";
				case 28:
					return "Filler";

			}
	
			return string.Empty;
		}

		/// <summary>
		/// Reverse of tFieldName. Names must match exactly, including case, and an unknown name
		/// returns -1.
		/// </summary>
		public short tFieldByName(string fieldName)
		{
			switch (fieldName)
			{
				case "CaseNumber":
					return 0;
				case "EntityNum":
					return 1;
				case "Seq":
					return 2;
				case "HospInfo":
					return 3;
				case "HospCounty":
					return 4;
				case "HospState":
					return 5;
				case "TranHospInfo":
					return 6;
				case "TranHospCounty":
					return 7;
				case "TranHospState":
					return 8;
				case "V1DEntityNum":
					return 9;
				case "V1P1EntityNum":
					return 10;
				case "V1P2EntityNum":
					return 11;
				case "V2DEntityNum":
					return 12;
				case "V2P1EntityNum":
					return 13;
				case "V2P2EntityNum":
					return 14;
				case "V3DEntityNum":
					return 15;
				case "V3P1EntityNum":
					return 16;
				case "V3P2EntityNum":
					return 17;
				case "AddInfo":
					return 18;
				case "CreatedDate":
					return 19;
				case "CreatedTime":
					return 20;
				case "CreatedID":
					return 21;
				case "ModifiedDate":
					return 22;
				case "ModifiedTime":
					return 23;
				case "ModifiedID":
					return 24;
				case "NotifiedTime":
					return 25;
				case "ArrivedAtScene":
					return 26;
				case "ArrivedAtHosp":
					return 27;
				case "Filler":
					return 28;

			}

			return -1;
		}

		/// <summary>
		/// 0-based character offset of each field in the record. Each offset is the previous offset
		/// plus the previous width, for example HospInfo at 26 = Seq at 23 + 3. An unknown index
		/// returns 0, the same as CaseNumber. Building and parsing in this class never read this
		/// table, so it has to be kept in step with tFieldLength by hand.
		/// </summary>
		public short tFieldStartPosition(short fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0:
					return	0;
				case 1:
					return 20;
				case 2:
					return 23;
				case 3:
					return 26;
				case 4:
					return 56;
				case 5:
					return 71;
				case 6:
					return 73;
				case 7:
					return 103;
				case 8:
					return 118;
				case 9:
					return 120;
				case 10:
					return 123;
				case 11:
					return 126;
				case 12:
					return 129;
				case 13:
					return 132;
				case 14:
					return 135;
				case 15:
					return 138;
				case 16:
					return 141;
				case 17:
					return 144;
				case 18:
					return 147;
				case 19:
					return 207;
				case 20:
					return 215;
				case 21:
					return 219;
				case 22:
					return 226;
				case 23:
					return 234;
				case 24:
					return 238;
				case 25:
					return 245;
				case 26:
					return 249;
				case 27:
					return 253;
				case 28:
					return 257;

			}

			return 0;
		}

		/// <summary>
		/// Field widths in characters. They control both the padding in the tRecBuffer getter and
		/// the slicing in its setter. An unknown index returns 0.
		/// </summary>
		public short tFieldLength(short fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0:
					return 20;
				case 1:
					return 3;
				case 2:
					return 3;
				case 3:
					return 30;
				case 4:
					return 15;
				case 5:
					return 2;
				case 6:
					return 30;
				case 7:
					return 15;
				case 8:
					return 2;
				case 9:
					return 3;
				case 10:
					return 3;
				case 11:
					return 3;
				case 12:
					return 3;
				case 13:
					return 3;
				case 14:
					return 3;
				case 15:
					return 3;
				case 16:
					return 3;
				case 17:
					return 3;
				case 18:
					return 60;
				case 19:
					return 8;
				case 20:
					return 4;
				case 21:
					return 7;
				case 22:
					return 8;
				case 23:
					return 4;
				case 24:
					return 7;
				case 25:
					return 4;
				case 26:
					return 4;
				case 27:
					return 4;
				case 28:
					return 143;

			}

			return 0;
		}

		/// <summary>
		/// Reads through the public properties, so values come back as stored, either trimmed or
		/// padded. An unknown index returns an empty string.
		/// </summary>
		public string tGetFieldValue(short fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0:
					return CaseNumber;
				case 1:
					return EntityNum;
				case 2:
					return Seq;
				case 3:
					return HospInfo;
				case 4:
					return HospCounty;
				case 5:
					return HospState;
				case 6:
					return TranHospInfo;
				case 7:
					return TranHospCounty;
				case 8:
					return TranHospState;
				case 9:
					return V1DEntityNum;
				case 10:
					return V1P1EntityNum;
				case 11:
					return V1P2EntityNum;
				case 12:
					return V2DEntityNum;
				case 13:
					return V2P1EntityNum;
				case 14:
					return V2P2EntityNum;
				case 15:
					return V3DEntityNum;
				case 16:
					return V3P1EntityNum;
				case 17:
					return V3P2EntityNum;
				case 18:
					return AddInfo;
				case 19:
					return CreatedDate;
				case 20:
					return CreatedTime;
				case 21:
					return CreatedID;
				case 22:
					return ModifiedDate;
				case 23:
					return ModifiedTime;
				case 24:
					return ModifiedID;
				case 25:
					return NotifiedTime;
				case 26:
					return ArrivedAtScene;
				case 27:
					return ArrivedAtHosp;
				case 28:
					return Filler;

			}

			return string.Empty;
		}

		/// <summary>
		/// Writes through the property setters so that truncation and trimming apply. An unknown
		/// index is ignored.
		/// </summary>
		public void tSetFieldValue(short fieldNumber, string fieldValue)
		{
			switch (fieldNumber)
			{
				case 0:
					CaseNumber = fieldValue;
					break;
				case 1:
					EntityNum = fieldValue;
					break;
				case 2:
					Seq = fieldValue;
					break;
				case 3:
					HospInfo = fieldValue;
					break;
				case 4:
					HospCounty = fieldValue;
					break;
				case 5:
					HospState = fieldValue;
					break;
				case 6:
					TranHospInfo = fieldValue;
					break;
				case 7:
					TranHospCounty = fieldValue;
					break;
				case 8:
					TranHospState = fieldValue;
					break;
				case 9:
					V1DEntityNum = fieldValue;
					break;
				case 10:
					V1P1EntityNum = fieldValue;
					break;
				case 11:
					V1P2EntityNum = fieldValue;
					break;
				case 12:
					V2DEntityNum = fieldValue;
					break;
				case 13:
					V2P1EntityNum = fieldValue;
					break;
				case 14:
					V2P2EntityNum = fieldValue;
					break;
				case 15:
					V3DEntityNum = fieldValue;
					break;
				case 16:
					V3P1EntityNum = fieldValue;
					break;
				case 17:
					V3P2EntityNum = fieldValue;
					break;
				case 18:
					AddInfo = fieldValue;
					break;
				case 19:
					CreatedDate = fieldValue;
					break;
				case 20:
					CreatedTime = fieldValue;
					break;
				case 21:
					CreatedID = fieldValue;
					break;
				case 22:
					ModifiedDate = fieldValue;
					break;
				case 23:
					ModifiedTime = fieldValue;
					break;
				case 24:
					ModifiedID = fieldValue;
					break;
				case 25:
					NotifiedTime = fieldValue;
					break;
				case 26:
					ArrivedAtScene = fieldValue;
					break;
				case 27:
					ArrivedAtHosp = fieldValue;
					break;
				case 28:
					Filler = fieldValue;
					break;

			}
		}

		/// <summary>
		/// Each field is set to empty through its setter. With auto-trim off each field becomes
		/// spaces of its width; with it on each field becomes an empty string.
		/// </summary>
		public void tClearRec()
		{
			for (short fieldNumber = 0; fieldNumber <= tFieldCount - 1; fieldNumber++)
			{
				tSetFieldValue(fieldNumber, string.Empty);
			}
		}

		/// <summary>
		/// Copies by reading the source's rendered tRecBuffer and parsing it here. The copy's
		/// values therefore follow this instance's AutoTrimFields, not the source's.
		/// </summary>
		public void tClone(Object sourceRecObj)
		{
			try
			{
				if (sourceRecObj != null)
				{
					// Only the simple type names are compared. If the reflection read that follows
					// throws, the catch below clears this record.
					if (sourceRecObj.GetType().Name == GetType().Name)
					{
						tRecBuffer = (string)GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
					}
					else
					{
						// Assigning an empty buffer clears every field: the first slice fails, the
						// cursor is marked finished, and each setter receives an empty string.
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
				// Any exception during the copy clears this record.
				tRecBuffer = string.Empty;
			}
		}

		/// <summary>
		/// Called only with values no longer than the width. With auto-trim on, surrounding
		/// whitespace is removed and no padding is added, so the stored value can be shorter than
		/// the width. With it off, the value is right-padded with spaces to the width.
		/// </summary>
		private string GetAutoTrimmedField(string fieldValue, short fieldLength)
		{
			if (_autoTrimFields)
			{
				return fieldValue.Trim();
			}
			return fieldValue.PadRight(fieldLength);
		}
 
		#endregion

        #region Private Methods

		private void PrepAddToRecord()
		{
			_recordToBuild = string.Empty;
		}

		/// <summary>
		/// A positive length pads the piece to that width; zero or a negative length appends it
		/// unchanged. The tRecBuffer getter always passes -1 and pads the value itself first.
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
		/// The cursor starts at 1 because GetField works with 1-based positions and subtracts one
		/// for Substring.
		/// </summary>
		private void PrepGetField(string entireRecord)
		{
			_recordToSplit = entireRecord ;
			_nextStartField = 1;
		}

		/// <summary>
		/// Returns the next fieldLength characters and moves the cursor past them. A length of zero
		/// or less takes the rest of the record. Once the cursor is -1, every call returns an empty
		/// string.
		/// </summary>
		private string GetField(short fieldLength)
		{
			string field = string.Empty;

			try
			{
				if (_nextStartField > 0)
				{
					if (fieldLength > 0)
					{
						field = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
						_nextStartField += fieldLength;
						// Reading exactly to the end also ends parsing. For a 400-character
						// record, Filler moves the cursor to 401, which is past 400.
						if (_nextStartField > _recordToSplit.Length)
						{
							_nextStartField = -1;
						}
					}
					else
					{
						field = _recordToSplit.Substring(_nextStartField - 1);
						_nextStartField = -1;
					}
				}
			}
			catch
			{
				// Substring throws when a slice runs past the end or the record is null. The whole
				// field is then dropped rather than returned in part, and all later fields come
				// back empty.
				_nextStartField = -1;
				return string.Empty;
			}

			return field;
		}
 
		/// <summary>
		/// Pads a shorter build up to smallestLength. A build that is equal or longer, or a minimum
		/// of zero or less, is returned unchanged. The Substring after PadRight keeps exactly
		/// smallestLength characters.
		/// </summary>
		private string GetRecord(short smallestLength)
		{
			string rec = string.Empty;

			if (_recordToBuild.Length < smallestLength)
			{
				if (smallestLength > 0)
				{
					 rec = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
				}
				else
				{
					rec = _recordToBuild;
				}
			}
			else
			{
				//Record is the correct size or larger
				rec = _recordToBuild;
			}

			return rec;
		}
 
		#endregion
	}

	#endregion
}
