/*
 * Holds one fixed-width 253-character text record split into 39 string fields, and converts
 * between the record and the fields through tRecBuffer. Reading tRecBuffer pads each field to its
 * width and joins the fields in index order. Assigning tRecBuffer moves a one-based cursor through
 * the text and passes each slice to the matching property setter. The index-based methods act as
 * the tables that drive both directions, so a field's width must agree across its setter,
 * tFieldLength, the start offsets of later fields and the total record length. AutoTrimFields
 * decides whether stored values are kept trimmed or right-padded to their width.
 */
using System;

namespace QuaveVik.Zalvero.Common.Objects
{
	/// <summary>
	/// Because the class is serializable, the working state for building and splitting records
	/// (_recordToBuild, _recordToSplit, _nextStartField) is serialized along with the field values.
	/// </summary>
	[Serializable]
	public class CommandLineString : IDisposable, IZalveroCommonObject
	{
		/// <summary>
		/// Total record width. It equals the offset of Filler (198) plus Filler's width (55), and
		/// GetRecord pads a shorter built record up to this length.
		/// </summary>
		private short _fixedRecordLength = 253;
		/// <summary>
		/// Fields are numbered 0 to 38 in every switch below. The build, split and clear loops run
		/// from 0 to this value minus one.
		/// </summary>
		private int _fieldCount = 39;

		private string _version = string.Empty;
		/// <summary>
		/// Every field property follows the same rule. A value longer than the field width (1 here)
		/// keeps only its first characters and is not trimmed. A shorter or equal value is trimmed
		/// when AutoTrimFields is on, and otherwise right-padded with spaces to the width. A null
		/// value throws at the Length check.
		/// </summary>
		public string Version
		{
			get
			{
				return _version;
			}
			set
			{
				if (value.Length > 1)
				{
					_version = value.Substring(0, 1);
				}
				else
				{
					_version = GetAutoTrimmedField(value, 1);
				}
			}
		}

		private string _officerID = string.Empty;
		/// <summary>
		/// Width 10, at offset 1. For example, "ABCDEFGHIJKL" is stored as "ABCDEFGHIJ". The value
		/// " AB" is stored as "AB" when AutoTrimFields is on, and as " AB" followed by seven spaces
		/// when it is off.
		/// </summary>
		public string OfficerID
		{
			get
			{
				return _officerID;
			}
			set
			{
				if (value.Length > 10)
				{
					_officerID = value.Substring(0, 10);
				}
				else
				{
					_officerID = GetAutoTrimmedField(value, 10);
				}
			}
		}

		private string _keyEntryMode = string.Empty;
		public string KeyEntryMode
		{
			get
			{
				return _keyEntryMode;
			}
			set
			{
				if (value.Length > 1)
				{
					_keyEntryMode = value.Substring(0, 1);
				}
				else
				{
					_keyEntryMode = GetAutoTrimmedField(value, 1);
				}
			}
		}

		private string _left = string.Empty;
		/// <summary>
		/// Left, Top, Width and Height are each 10 characters wide and sit back to back at offsets
		/// 12, 22, 32 and 42. They are held as text, with no numeric check.
		/// </summary>
		public string Left
		{
			get
			{
				return _left;
			}
			set
			{
				if (value.Length > 10)
				{
					_left = value.Substring(0, 10);
				}
				else
				{
					_left = GetAutoTrimmedField(value, 10);
				}
			}
		}

		private string _top = string.Empty;
		public string Top
		{
			get
			{
				return _top;
			}
			set
			{
				if (value.Length > 10)
				{
					_top = value.Substring(0, 10);
				}
				else
				{
					_top = GetAutoTrimmedField(value, 10);
				}
			}
		}

		private string _width = string.Empty;
		public string Width
		{
			get
			{
				return _width;
			}
			set
			{
				if (value.Length > 10)
				{
					_width = value.Substring(0, 10);
				}
				else
				{
					_width = GetAutoTrimmedField(value, 10);
				}
			}
		}

		private string _height = string.Empty;
		public string Height
		{
			get
			{
				return _height;
			}
			set
			{
				if (value.Length > 10)
				{
					_height = value.Substring(0, 10);
				}
				else
				{
					_height = GetAutoTrimmedField(value, 10);
				}
			}
		}

		private string _windowState = string.Empty;
		public string WindowState
		{
			get
			{
				return _windowState;
			}
			set
			{
				if (value.Length > 1)
				{
					_windowState = value.Substring(0, 1);
				}
				else
				{
					_windowState = GetAutoTrimmedField(value, 1);
				}
			}
		}

		private string _loginComboUsedYN = string.Empty;
		public string LoginComboUsedYN
		{
			get
			{
				return _loginComboUsedYN;
			}
			set
			{
				if (value.Length > 1)
				{
					_loginComboUsedYN = value.Substring(0, 1);
				}
				else
				{
					_loginComboUsedYN = GetAutoTrimmedField(value, 1);
				}
			}
		}

		private string _loginComboCode = string.Empty;
		public string LoginComboCode
		{
			get
			{
				return _loginComboCode;
			}
			set
			{
				if (value.Length > 10)
				{
					_loginComboCode = value.Substring(0, 10);
				}
				else
				{
					_loginComboCode = GetAutoTrimmedField(value, 10);
				}
			}
		}

		private string _logonID = string.Empty;
		public string LogonID
		{
			get
			{
				return _logonID;
			}
			set
			{
				if (value.Length > 7)
				{
					_logonID = value.Substring(0, 7);
				}
				else
				{
					_logonID = GetAutoTrimmedField(value, 7);
				}
			}
		}

		private string _forceLogonYN = string.Empty;
		public string ForceLogonYN
		{
			get
			{
				return _forceLogonYN;
			}
			set
			{
				if (value.Length > 1)
				{
					_forceLogonYN = value.Substring(0, 1);
				}
				else
				{
					_forceLogonYN = GetAutoTrimmedField(value, 1);
				}
			}
		}

		private string _accessMode = string.Empty;
		public string AccessMode
		{
			get
			{
				return _accessMode;
			}
			set
			{
				if (value.Length > 1)
				{
					_accessMode = value.Substring(0, 1);
				}
				else
				{
					_accessMode = GetAutoTrimmedField(value, 1);
				}
			}
		}

		private string _controlNumberExt = string.Empty;
		public string ControlNumberExt
		{
			get
			{
				return _controlNumberExt;
			}
			set
			{
				if (value.Length > 5)
				{
					_controlNumberExt = value.Substring(0, 5);
				}
				else
				{
					_controlNumberExt = GetAutoTrimmedField(value, 5);
				}
			}
		}

		private string _controlNumber = string.Empty;
		public string ControlNumber
		{
			get
			{
				return _controlNumber;
			}
			set
			{
				if (value.Length > 20)
				{
					_controlNumber = value.Substring(0, 20);
				}
				else
				{
					_controlNumber = GetAutoTrimmedField(value, 20);
				}
			}
		}

		private string _controlType = string.Empty;
		public string ControlType
		{
			get
			{
				return _controlType;
			}
			set
			{
				if (value.Length > 2)
				{
					_controlType = value.Substring(0, 2);
				}
				else
				{
					_controlType = GetAutoTrimmedField(value, 2);
				}
			}
		}

		private string _menuAcross = string.Empty;
		public string MenuAcross
		{
			get
			{
				return _menuAcross;
			}
			set
			{
				if (value.Length > 2)
				{
					_menuAcross = value.Substring(0, 2);
				}
				else
				{
					_menuAcross = GetAutoTrimmedField(value, 2);
				}
			}
		}

		private string _menuDown = string.Empty;
		public string MenuDown
		{
			get
			{
				return _menuDown;
			}
			set
			{
				if (value.Length > 2)
				{
					_menuDown = value.Substring(0, 2);
				}
				else
				{
					_menuDown = GetAutoTrimmedField(value, 2);
				}
			}
		}

		private string _checkSecondLogonYN = string.Empty;
		public string CheckSecondLogonYN
		{
			get
			{
				return _checkSecondLogonYN;
			}
			set
			{
				if (value.Length > 1)
				{
					_checkSecondLogonYN = value.Substring(0, 1);
				}
				else
				{
					_checkSecondLogonYN = GetAutoTrimmedField(value, 1);
				}
			}
		}

		private string _terminateOnExit = string.Empty;
		public string TerminateOnExit
		{
			get
			{
				return _terminateOnExit;
			}
			set
			{
				if (value.Length > 1)
				{
					_terminateOnExit = value.Substring(0, 1);
				}
				else
				{
					_terminateOnExit = GetAutoTrimmedField(value, 1);
				}
			}
		}

		private string _system = string.Empty;
		/// <summary>
		/// Inside this class the simple name System binds to this property, so a qualified
		/// reference such as System.String written here would resolve against the property rather
		/// than the namespace.
		/// </summary>
		public string System
		{
			get
			{
				return _system;
			}
			set
			{
				if (value.Length > 3)
				{
					_system = value.Substring(0, 3);
				}
				else
				{
					_system = GetAutoTrimmedField(value, 3);
				}
			}
		}

		private string _forceMailCheck = string.Empty;
		public string ForceMailCheck
		{
			get
			{
				return _forceMailCheck;
			}
			set
			{
				if (value.Length > 1)
				{
					_forceMailCheck = value.Substring(0, 1);
				}
				else
				{
					_forceMailCheck = GetAutoTrimmedField(value, 1);
				}
			}
		}

		private string _forceCheck = string.Empty;
		public string ForceCheck
		{
			get
			{
				return _forceCheck;
			}
			set
			{
				if (value.Length > 1)
				{
					_forceCheck = value.Substring(0, 1);
				}
				else
				{
					_forceCheck = GetAutoTrimmedField(value, 1);
				}
			}
		}

		private string _cmdOption = string.Empty;
		public string CmdOption
		{
			get
			{
				return _cmdOption;
			}
			set
			{
				if (value.Length > 20)
				{
					_cmdOption = value.Substring(0, 20);
				}
				else
				{
					_cmdOption = GetAutoTrimmedField(value, 20);
				}
			}
		}

		private string _checkOnlyYN = string.Empty;
		public string CheckOnlyYN
		{
			get
			{
				return _checkOnlyYN;
			}
			set
			{
				if (value.Length > 1)
				{
					_checkOnlyYN = value.Substring(0, 1);
				}
				else
				{
					_checkOnlyYN = GetAutoTrimmedField(value, 1);
				}
			}
		}

		private string _fromControlNumberExt = string.Empty;
		public string FromControlNumberExt
		{
			get
			{
				return _fromControlNumberExt;
			}
			set
			{
				if (value.Length > 5)
				{
					_fromControlNumberExt = value.Substring(0, 5);
				}
				else
				{
					_fromControlNumberExt = GetAutoTrimmedField(value, 5);
				}
			}
		}

		private string _fromControlNumber = string.Empty;
		public string FromControlNumber
		{
			get
			{
				return _fromControlNumber;
			}
			set
			{
				if (value.Length > 20)
				{
					_fromControlNumber = value.Substring(0, 20);
				}
				else
				{
					_fromControlNumber = GetAutoTrimmedField(value, 20);
				}
			}
		}

		private string _fromCaseType = string.Empty;
		public string FromCaseType
		{
			get
			{
				return _fromCaseType;
			}
			set
			{
				if (value.Length > 2)
				{
					_fromCaseType = value.Substring(0, 2);
				}
				else
				{
					_fromCaseType = GetAutoTrimmedField(value, 2);
				}
			}
		}

		private string _elementType = string.Empty;
		public string ElementType
		{
			get
			{
				return _elementType;
			}
			set
			{
				if (value.Length > 2)
				{
					_elementType = value.Substring(0, 2);
				}
				else
				{
					_elementType = GetAutoTrimmedField(value, 2);
				}
			}
		}

		private string _elementSequence = string.Empty;
		public string ElementSequence
		{
			get
			{
				return _elementSequence;
			}
			set
			{
				if (value.Length > 3)
				{
					_elementSequence = value.Substring(0, 3);
				}
				else
				{
					_elementSequence = GetAutoTrimmedField(value, 3);
				}
			}
		}

		private string _fieldType = string.Empty;
		public string FieldType
		{
			get
			{
				return _fieldType;
			}
			set
			{
				if (value.Length > 3)
				{
					_fieldType = value.Substring(0, 3);
				}
				else
				{
					_fieldType = GetAutoTrimmedField(value, 3);
				}
			}
		}

		private string _fieldSequence = string.Empty;
		public string FieldSequence
		{
			get
			{
				return _fieldSequence;
			}
			set
			{
				if (value.Length > 3)
				{
					_fieldSequence = value.Substring(0, 3);
				}
				else
				{
					_fieldSequence = GetAutoTrimmedField(value, 3);
				}
			}
		}

		private string _diagramHeight = string.Empty;
		public string DiagramHeight
		{
			get
			{
				return _diagramHeight;
			}
			set
			{
				if (value.Length > 7)
				{
					_diagramHeight = value.Substring(0, 7);
				}
				else
				{
					_diagramHeight = GetAutoTrimmedField(value, 7);
				}
			}
		}

		private string _diagramWidth = string.Empty;
		public string DiagramWidth
		{
			get
			{
				return _diagramWidth;
			}
			set
			{
				if (value.Length > 7)
				{
					_diagramWidth = value.Substring(0, 7);
				}
				else
				{
					_diagramWidth = GetAutoTrimmedField(value, 7);
				}
			}
		}

		private string _diagramArrowHeight = string.Empty;
		public string DiagramArrowHeight
		{
			get
			{
				return _diagramArrowHeight;
			}
			set
			{
				if (value.Length > 6)
				{
					_diagramArrowHeight = value.Substring(0, 6);
				}
				else
				{
					_diagramArrowHeight = GetAutoTrimmedField(value, 6);
				}
			}
		}

		private string _diagramArrowWidth = string.Empty;
		public string DiagramArrowWidth
		{
			get
			{
				return _diagramArrowWidth;
			}
			set
			{
				if (value.Length > 6)
				{
					_diagramArrowWidth = value.Substring(0, 6);
				}
				else
				{
					_diagramArrowWidth = GetAutoTrimmedField(value, 6);
				}
			}
		}

		private string _excludeFromLicenseCount = string.Empty;
		public string ExcludeFromLicenseCount
		{
			get
			{
				return _excludeFromLicenseCount;
			}
			set
			{
				if (value.Length > 1)
				{
					_excludeFromLicenseCount = value.Substring(0, 1);
				}
				else
				{
					_excludeFromLicenseCount = GetAutoTrimmedField(value, 1);
				}
			}
		}

		private string _connectToLan = string.Empty;
		public string ConnectToLan
		{
			get
			{
				return _connectToLan;
			}
			set
			{
				if (value.Length > 1)
				{
					_connectToLan = value.Substring(0, 1);
				}
				else
				{
					_connectToLan = GetAutoTrimmedField(value, 1);
				}
			}
		}

		private string _filler = string.Empty;
		/// <summary>
		/// Last field: width 55 at offset 198, so it ends exactly at character 253. When a record
		/// is split, characters past position 253 are not read into any field.
		/// </summary>
		public string Filler
		{
			get
			{
				return _filler;
			}
			set
			{
				if (value.Length > 55)
				{
					_filler = value.Substring(0, 55);
				}
				else
				{
					_filler = GetAutoTrimmedField(value, 55);
				}
			}
		}

		private bool _disposed;
		private bool _autoTrimFields;
		/// <summary>
		/// Holds the text being split by the tRecBuffer setter; GetField reads from it.
		/// </summary>
		private string _recordToSplit;
		/// <summary>
		/// One-based position of the next character GetField reads. It becomes -1 once the text is
		/// exhausted or a read fails, and after that every further GetField returns an empty
		/// string.
		/// </summary>
		private short _nextStartField;
		/// <summary>
		/// Collects the text appended by AddToRecord while the tRecBuffer getter runs.
		/// PrepAddToRecord resets it.
		/// </summary>
		private string _recordToBuild;

		public bool AutoTrimFields
		{
			get
			{
				return _autoTrimFields;
			}
			set
			{
				_autoTrimFields = value;

				// Assigning the buffer to itself builds a record from the current values and
				// splits it back. Every field therefore passes through its setter again under the
				// new mode. With trimming turned off, an OfficerID of "AB" comes back as "AB" plus
				// eight spaces; with trimming turned on, surrounding blanks are removed.
				tRecBuffer = tRecBuffer;
			}
		}

		public int tFieldCount
		{
			get
			{
				return _fieldCount;
			}
		}

		public short tFixedRecLen
		{
			get
			{
				return _fixedRecordLength;
			}
		}

		public string tRecBuffer
		{
			get
			{
				var getRec = string.Empty;

				// Starts a fresh record on each read. Without this reset, text from the previous
				// read would remain at the front.
				PrepAddToRecord();
				for (var Fld = 0; Fld <= (tFieldCount - 1); Fld++)
				{
					if (tFieldName((short) Fld) != "VarPortion")
					{
						// Each value is padded to its width before it is appended, and AddToRecord
						// receives -1 so it appends the text unchanged. Because setters never
						// store more than the width, the pieces add up to 253 characters.
						AddToRecord(tGetFieldValue((short) Fld).PadRight(tFieldLength((short) Fld)), -1);
					}
					else if (tFieldName((short) Fld) == "VarPortion")
					{
						AddToRecord(tGetFieldValue((short) Fld), -1);
					}
				}
				// Pads a shorter result up to 253 characters; a longer result is returned as
				// built.
				getRec = GetRecord(tFixedRecLen);
				return getRec;
			}
			set
			{
				// Points the one-based read cursor at the first character of the new text.
				PrepGetField(value);
				for (var Fld = 0; Fld <= (tFieldCount - 1); Fld++)
				{
					if (tFieldName((short) Fld) != "VarPortion")
					{
						// Reads the next slice of this field's width and stores it through the
						// property, so AutoTrimFields decides whether it is trimmed. If the text
						// is too short for a whole field, that field and every later one get an
						// empty value. For example, a 60-character record fills fields up to
						// LoginComboUsedYN, which ends at character 54. LoginComboCode needs
						// characters 55 to 64, so the Substring fails and all remaining fields
						// become empty or all spaces.
						tSetFieldValue((short) Fld, GetField(tFieldLength((short) Fld)));
					}
					else if (tFieldName((short) Fld) == "VarPortion")
					{
						tSetFieldValue((short) Fld, GetField(-1));
					}
				}
			}
		}

		/// <summary>
		/// All fields start as empty strings with AutoTrimFields off. A field is padded only once a
		/// value passes through its setter, although the tRecBuffer getter pads every field anyway.
		/// </summary>
		public CommandLineString()
		{
		}

		/// <summary>
		/// Follows the dispose pattern. The instance holds only strings, numbers and flags, and
		/// disposing only sets _disposed.
		/// </summary>
		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		private void Dispose(bool disposing)
		{
			// The guard makes repeated Dispose calls harmless.
			if (!_disposed)
			{
				_disposed = true;
			}
		}

		/// <summary>
		/// Maps field numbers 0 to 38 to property names; any other number gives an empty string.
		/// tFieldByName is the reverse mapping.
		/// </summary>
		public string tFieldName(short fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0:
					return "Version";
				case 1:
					return "OfficerID";
				case 2:
					return "KeyEntryMode";
				case 3:
					return "Left";
				case 4:
					return "Top";
				case 5:
					return "Width";
				case 6:
					return "Height";
				case 7:
					return "WindowState";
				case 8:
					return "LoginComboUsedYN";
				case 9:
					return "LoginComboCode";
				case 10:
					return "LogonID";
				case 11:
					return "ForceLogonYN";
				case 12:
					return "AccessMode";
				case 13:
					return "ControlNumberExt";
				case 14:
					return "ControlNumber";
				case 15:
					return "ControlType";
				case 16:
					return "MenuAcross";
				case 17:
					return "MenuDown";
				case 18:
					return "CheckSecondLogonYN";
				case 19:
					return "TerminateOnExit";
				case 20:
					return "System";
				case 21:
					return "ForceMailCheck";
				case 22:
					return "ForceCheck";
				case 23:
					return "CmdOption";
				case 24:
					return "CheckOnlyYN";
				case 25:
					return "FromControlNumberExt";
				case 26:
					return "FromControlNumber";
				case 27:
					return "FromCaseType";
				case 28:
					return "ElementType";
				case 29:
					return "ElementSequence";
				case 30:
					return "FieldType";
				case 31:
					return "FieldSequence";
				case 32:
					return "DiagramHeight";
				case 33:
					return "DiagramWidth";
				case 34:
					return "DiagramArrowHeight";
				case 35:
					return "DiagramArrowWidth";
				case 36:
					return "ExcludeFromLicenseCount";
				case 37:
					return "ConnectToLan";
				case 38:
					return "Filler";
				default:
					return string.Empty;
			}
		}

		/// <summary>
		/// Matches names case-sensitively. An unknown name returns -1, which falls to the default
		/// case of every number-based switch here: tFieldLength gives 0, tGetFieldValue gives an
		/// empty string, and tSetFieldValue does nothing.
		/// </summary>
		public short tFieldByName(string fieldName)
		{
			switch (fieldName)
			{
				case "Version":
					return 0;
				case "OfficerID":
					return 1;
				case "KeyEntryMode":
					return 2;
				case "Left":
					return 3;
				case "Top":
					return 4;
				case "Width":
					return 5;
				case "Height":
					return 6;
				case "WindowState":
					return 7;
				case "LoginComboUsedYN":
					return 8;
				case "LoginComboCode":
					return 9;
				case "LogonID":
					return 10;
				case "ForceLogonYN":
					return 11;
				case "AccessMode":
					return 12;
				case "ControlNumberExt":
					return 13;
				case "ControlNumber":
					return 14;
				case "ControlType":
					return 15;
				case "MenuAcross":
					return 16;
				case "MenuDown":
					return 17;
				case "CheckSecondLogonYN":
					return 18;
				case "TerminateOnExit":
					return 19;
				case "System":
					return 20;
				case "ForceMailCheck":
					return 21;
				case "ForceCheck":
					return 22;
				case "CmdOption":
					return 23;
				case "CheckOnlyYN":
					return 24;
				case "FromControlNumberExt":
					return 25;
				case "FromControlNumber":
					return 26;
				case "FromCaseType":
					return 27;
				case "ElementType":
					return 28;
				case "ElementSequence":
					return 29;
				case "FieldType":
					return 30;
				case "FieldSequence":
					return 31;
				case "DiagramHeight":
					return 32;
				case "DiagramWidth":
					return 33;
				case "DiagramArrowHeight":
					return 34;
				case "DiagramArrowWidth":
					return 35;
				case "ExcludeFromLicenseCount":
					return 36;
				case "ConnectToLan":
					return 37;
				case "Filler":
					return 38;
				default:
					return -1;
			}
		}

		/// <summary>
		/// Zero-based offset of each field, equal to the sum of the widths of the fields before it.
		/// OfficerID starts at 1 because Version is 1 wide, and KeyEntryMode starts at 1 + 10 = 11.
		/// An unknown number returns 0, the same offset as Version. tRecBuffer relies on field
		/// order and tFieldLength rather than on this table, so the two must be kept consistent.
		/// </summary>
		public short tFieldStartPosition(short fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0:
					return 0;
				case 1:
					return 1;
				case 2:
					return 11;
				case 3:
					return 12;
				case 4:
					return 22;
				case 5:
					return 32;
				case 6:
					return 42;
				case 7:
					return 52;
				case 8:
					return 53;
				case 9:
					return 54;
				case 10:
					return 64;
				case 11:
					return 71;
				case 12:
					return 72;
				case 13:
					return 73;
				case 14:
					return 78;
				case 15:
					return 98;
				case 16:
					return 100;
				case 17:
					return 102;
				case 18:
					return 104;
				case 19:
					return 105;
				case 20:
					return 106;
				case 21:
					return 109;
				case 22:
					return 110;
				case 23:
					return 111;
				case 24:
					return 131;
				case 25:
					return 132;
				case 26:
					return 137;
				case 27:
					return 157;
				case 28:
					return 159;
				case 29:
					return 161;
				case 30:
					return 164;
				case 31:
					return 167;
				case 32:
					return 170;
				case 33:
					return 177;
				case 34:
					return 184;
				case 35:
					return 190;
				case 36:
					return 196;
				case 37:
					return 197;
				case 38:
					return 198;
				default:
					return 0;
			}
		}

		/// <summary>
		/// Width of each field. Each entry must match the cut-off length in that field's setter,
		/// because tRecBuffer pads to this width while the setter cuts to its own. An unknown
		/// number returns 0.
		/// </summary>
		public short tFieldLength(short fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0:
					return 1;
				case 1:
					return 10;
				case 2:
					return 1;
				case 3:
					return 10;
				case 4:
					return 10;
				case 5:
					return 10;
				case 6:
					return 10;
				case 7:
					return 1;
				case 8:
					return 1;
				case 9:
					return 10;
				case 10:
					return 7;
				case 11:
					return 1;
				case 12:
					return 1;
				case 13:
					return 5;
				case 14:
					return 20;
				case 15:
					return 2;
				case 16:
					return 2;
				case 17:
					return 2;
				case 18:
					return 1;
				case 19:
					return 1;
				case 20:
					return 3;
				case 21:
					return 1;
				case 22:
					return 1;
				case 23:
					return 20;
				case 24:
					return 1;
				case 25:
					return 5;
				case 26:
					return 20;
				case 27:
					return 2;
				case 28:
					return 2;
				case 29:
					return 3;
				case 30:
					return 3;
				case 31:
					return 3;
				case 32:
					return 7;
				case 33:
					return 7;
				case 34:
					return 6;
				case 35:
					return 6;
				case 36:
					return 1;
				case 37:
					return 1;
				case 38:
					return 55;
				default:
					return 0;
			}
		}

		/// <summary>
		/// Returns the value as stored, which is trimmed or padded according to the AutoTrimFields
		/// setting when it was set. An unknown number returns an empty string.
		/// </summary>
		public string tGetFieldValue(short fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0:
					return Version;
				case 1:
					return OfficerID;
				case 2:
					return KeyEntryMode;
				case 3:
					return Left;
				case 4:
					return Top;
				case 5:
					return Width;
				case 6:
					return Height;
				case 7:
					return WindowState;
				case 8:
					return LoginComboUsedYN;
				case 9:
					return LoginComboCode;
				case 10:
					return LogonID;
				case 11:
					return ForceLogonYN;
				case 12:
					return AccessMode;
				case 13:
					return ControlNumberExt;
				case 14:
					return ControlNumber;
				case 15:
					return ControlType;
				case 16:
					return MenuAcross;
				case 17:
					return MenuDown;
				case 18:
					return CheckSecondLogonYN;
				case 19:
					return TerminateOnExit;
				case 20:
					return System;
				case 21:
					return ForceMailCheck;
				case 22:
					return ForceCheck;
				case 23:
					return CmdOption;
				case 24:
					return CheckOnlyYN;
				case 25:
					return FromControlNumberExt;
				case 26:
					return FromControlNumber;
				case 27:
					return FromCaseType;
				case 28:
					return ElementType;
				case 29:
					return ElementSequence;
				case 30:
					return FieldType;
				case 31:
					return FieldSequence;
				case 32:
					return DiagramHeight;
				case 33:
					return DiagramWidth;
				case 34:
					return DiagramArrowHeight;
				case 35:
					return DiagramArrowWidth;
				case 36:
					return ExcludeFromLicenseCount;
				case 37:
					return ConnectToLan;
				case 38:
					return Filler;
				default:
					return string.Empty;
			}
		}

		/// <summary>
		/// Routes through the property setters, so values are cut and then trimmed or padded. A
		/// number outside 0 to 38 is ignored.
		/// </summary>
		public void tSetFieldValue(short fieldNumber, string fieldValue)
		{
			switch (fieldNumber)
			{
				case 0:
					Version = fieldValue;
					break;
				case 1:
					OfficerID = fieldValue;
					break;
				case 2:
					KeyEntryMode = fieldValue;
					break;
				case 3:
					Left = fieldValue;
					break;
				case 4:
					Top = fieldValue;
					break;
				case 5:
					Width = fieldValue;
					break;
				case 6:
					Height = fieldValue;
					break;
				case 7:
					WindowState = fieldValue;
					break;
				case 8:
					LoginComboUsedYN = fieldValue;
					break;
				case 9:
					LoginComboCode = fieldValue;
					break;
				case 10:
					LogonID = fieldValue;
					break;
				case 11:
					ForceLogonYN = fieldValue;
					break;
				case 12:
					AccessMode = fieldValue;
					break;
				case 13:
					ControlNumberExt = fieldValue;
					break;
				case 14:
					ControlNumber = fieldValue;
					break;
				case 15:
					ControlType = fieldValue;
					break;
				case 16:
					MenuAcross = fieldValue;
					break;
				case 17:
					MenuDown = fieldValue;
					break;
				case 18:
					CheckSecondLogonYN = fieldValue;
					break;
				case 19:
					TerminateOnExit = fieldValue;
					break;
				case 20:
					System = fieldValue;
					break;
				case 21:
					ForceMailCheck = fieldValue;
					break;
				case 22:
					ForceCheck = fieldValue;
					break;
				case 23:
					CmdOption = fieldValue;
					break;
				case 24:
					CheckOnlyYN = fieldValue;
					break;
				case 25:
					FromControlNumberExt = fieldValue;
					break;
				case 26:
					FromControlNumber = fieldValue;
					break;
				case 27:
					FromCaseType = fieldValue;
					break;
				case 28:
					ElementType = fieldValue;
					break;
				case 29:
					ElementSequence = fieldValue;
					break;
				case 30:
					FieldType = fieldValue;
					break;
				case 31:
					FieldSequence = fieldValue;
					break;
				case 32:
					DiagramHeight = fieldValue;
					break;
				case 33:
					DiagramWidth = fieldValue;
					break;
				case 34:
					DiagramArrowHeight = fieldValue;
					break;
				case 35:
					DiagramArrowWidth = fieldValue;
					break;
				case 36:
					ExcludeFromLicenseCount = fieldValue;
					break;
				case 37:
					ConnectToLan = fieldValue;
					break;
				case 38:
					Filler = fieldValue;
					break;
			}
		}

		/// <summary>
		/// Clears through the setters, so with AutoTrimFields off each field ends up as spaces of
		/// its width rather than empty. Passing string.Empty instead of null keeps the setters'
		/// Length check from throwing.
		/// </summary>
		public void tClearRec()
		{
			for (var Fld = 0; Fld <= (tFieldCount - 1); Fld++)
			{
				tSetFieldValue((short) Fld, string.Empty);
			}
		}

		public void tClone(object sourceRecObj)
		{
			try
			{
				if (sourceRecObj != null)
				{
					// Only the simple type names are compared, not namespaces or assemblies. The
					// source's record is read through reflection and assigned here, so all fields
					// are copied as one record and re-parsed under this instance's AutoTrimFields
					// setting.
					if (sourceRecObj.GetType().Name == GetType().Name)
					{
						tRecBuffer = (string) GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
					}
					else
					{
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
				// Any failure during the reflective read or the parsing leaves this record
				// cleared, as does a null source or a source with a different type name.
				tRecBuffer = string.Empty;
			}
		}

		/// <summary>
		/// Setters call this only for values no longer than the width. Trim removes leading and
		/// trailing white space. PadRight fills with spaces up to fieldLength and leaves a value of
		/// that length unchanged.
		/// </summary>
		private string GetAutoTrimmedField(string fieldValue, short fieldLength)
		{
			if (_autoTrimFields)
				return fieldValue.Trim();
			else
				return fieldValue.PadRight(fieldLength);
		}

		private void PrepAddToRecord()
		{
			_recordToBuild = string.Empty;
		}

		/// <summary>
		/// A positive length pads the piece to that width before appending. Zero or a negative
		/// length appends the piece as given, which is how tRecBuffer calls this method.
		/// </summary>
		private void AddToRecord(string field, short fieldLength)
		{
			if (fieldLength > 0)
			{
				_recordToBuild = _recordToBuild + field.PadRight(fieldLength);
			}
			else
			{
				_recordToBuild = _recordToBuild + field;
			}
		}

		private void PrepGetField(string entireRecord)
		{
			_recordToSplit = entireRecord;
			// The cursor is one-based, so GetField subtracts one when slicing. Assigning a null
			// record makes the first GetField fail, which clears every field.
			_nextStartField = 1;
		}

		private string GetField(short fieldLength)
		{
			var fieldRetVal = string.Empty;

			try
			{
				if (_nextStartField > 0)
				{
					if (fieldLength > 0)
					{
						// Reads fieldLength characters starting at the cursor. If the text ends
						// before the field does, this throws into the catch block, so a partial
						// last field is never returned.
						fieldRetVal = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
						_nextStartField = (short) (_nextStartField + fieldLength);
						// Marks the text as exhausted once the cursor passes its end. After the
						// last character of a 253-character record, the cursor is 254.
						if (_nextStartField > _recordToSplit.Length)
						{
							_nextStartField = -1;
						}
					}
					else
					{
						// A length of zero or less takes everything that remains.
						fieldRetVal = _recordToSplit.Substring(_nextStartField - 1);
						_nextStartField = -1;
					}
				}
			}
			catch
			{
				// Any failure, including null text, ends reading. Later calls see -1 and return an
				// empty string.
				_nextStartField = -1;

				return string.Empty;
			}

			return fieldRetVal;
		}

		private string GetRecord(short smallestLength)
		{
			var recordRetVal = string.Empty;

			if (_recordToBuild.Length < smallestLength)
			{
				if (smallestLength > 0)
				{
					// Pads to exactly smallestLength. The Substring cannot shorten the padded
					// text; it only fixes the length.
					recordRetVal = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
				}
				else
				{
					recordRetVal = _recordToBuild;
				}
			}
			else
			{
				// A record already at or above smallestLength is returned without being cut.
				recordRetVal = _recordToBuild;
			}

			return recordRetVal;
		}
	}
}
