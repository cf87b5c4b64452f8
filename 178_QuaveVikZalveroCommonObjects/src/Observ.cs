/*
 * Holds one fixed-width text record made of 43 fixed fields and a trailing variable-length
 * portion, and converts between that record string and individual string properties. Each property
 * setter cuts input to its width, then trims or right-pads it according to AutoTrimFields. Reading
 * tRecBuffer walks field numbers 0 through 43 through the tFieldName, tFieldLength and
 * tGetFieldValue tables and joins the padded values. Assigning tRecBuffer walks the same numbers,
 * using a cursor over the incoming string to cut out each field and pass it to tSetFieldValue. The
 * parallel switch tables must stay in one order and agree with the per-property widths, because
 * building and parsing go by index order and widths, not by the start-position table.
 */
using System;

namespace QuaveVik.Zalvero.Common.Objects
{
	/// <summary>
	/// Records a DUI Arrest Record.
	/// </summary>
	[Serializable]
	public class Observ : IDisposable, IZalveroCommonObject
	{
		#region Record Layout Information

		/// <summary>
		/// Width of the fixed part. The widths for fields 0 through 42 add up to 1673: 20+3+six 1s
		/// reach 29, five 50+60+60 groups reach 879, the flag and 35-wide pairs reach 1099, three
		/// 152s reach 1555, and FILLER's 118 ends at 1673, which is where VarPortion starts.
		/// </summary>
		private short _fixedRecordLength = 1673;
		/// <summary>
		/// Number of entries in the field tables, numbered 0 to 43 with VarPortion last; the record
		/// loops run while the index is at most tFieldCount - 1.
		/// </summary>
		private int _fieldCount = 44;

		/// <summary>
		/// When true, setters store values trimmed of whitespace at both ends; when false, they
		/// store values right-padded to the field width.
		/// </summary>
		public bool AutoTrimFields
		{
			get { return _autoTrimFields; }
			// Assigning tRecBuffer to itself builds the record from current values and parses it
			// back, so each stored field is rewritten through its setter under the new mode; for
			// example, switching to true turns a stored "AB " in CommonLength into "AB".
			set { _autoTrimFields = value; tRecBuffer = tRecBuffer; }
		}
		public int tFieldCount
		{
			get { return _fieldCount; }
		}
		public short tFixedRecLen { get { return _fixedRecordLength; } }
		/// <summary>
		/// Whole record as one string: fixed fields laid end to end in field-number order, each
		/// padded to its width, followed by the VarPortion text as it is.
		/// </summary>
		public string tRecBuffer
		{
			get
			{
				string result = string.Empty;

				// Resets the shared build buffer; without it, text from an earlier read of this
				// property would stay at the front of the result.
				PrepAddToRecord();
				for (short _i = 0; _i <= tFieldCount - 1; _i++)
				{
					// VarPortion is picked out by name rather than by number, so it is the only
					// field written and read without a width.
					if (tFieldName(_i) != "VarPortion")
					{
						// Padding happens here, so AddToRecord gets -1 and appends unchanged; a
						// trimmed "AB" in CommonLength goes out as "AB " and keeps every later
						// field at its offset.
						AddToRecord(tGetFieldValue(_i).PadRight(tFieldLength(_i)), -1);
					}
					else if (tFieldName(_i) == "VarPortion")
					{
						// Appended without padding, so the record grows by exactly the VarPortion
						// length.
						AddToRecord(tGetFieldValue(_i), -1);
					}
				}
				// Stored values never exceed their widths and each is padded to its width above,
				// so the build here is 1673 characters plus VarPortion, and GetRecord returns it
				// unchanged.
				return GetRecord(tFixedRecLen);
			}
			// Parsing: the cursor starts at 1-based position 1 and each fixed field takes the next
			// slice of its width; for example ArrestNum gets characters 0 to 19, CommonLength 20
			// to 22 and Breath1 23. Anything after character 1672 becomes VarPortion.
			set
			{
				PrepGetField(value);
				for (short _i = 0; _i <= tFieldCount - 1; _i++)
				{
					if (tFieldName(_i) != "VarPortion")
					{
						// Each slice goes through the property setter, so it is trimmed or padded
						// as in any other assignment.
						tSetFieldValue(_i, GetField(tFieldLength(_i)));
					}
					else if (tFieldName(_i) == "VarPortion")
					{
						// Takes the rest of the input from the cursor; if the input is 1673
						// characters or shorter, the cursor is already -1 and VarPortion becomes
						// empty.
						tSetFieldValue(_i, GetField(-1));
					}
				}
			}
		}


		#endregion

		#region Record Field Properties

		// 20 characters, Position 1
		string _arrestNum = string.Empty;
		/// <summary>
		/// Width 20, characters 0 to 19 of the record. A longer value keeps only its first 20
		/// characters, untrimmed even when AutoTrimFields is on; a shorter one goes through
		/// GetAutoTrimmedField. A null value throws on the Length check.
		/// </summary>
		public string ArrestNum
		{
			get
			{
				return _arrestNum;
			}
			set
			{
				if (value.Length>20)
				{
					_arrestNum = value.Substring(0,20);
				}
				else
				{
					_arrestNum = GetAutoTrimmedField(value, 20);
				}
			}
		}

		// 3 characters, Position 21
		string _commonLength = string.Empty;
		/// <summary>
		/// Same rule as ArrestNum with width 3; with AutoTrimFields off, "7" is stored as "7"
		/// followed by two spaces.
		/// </summary>
		public string CommonLength
		{
			get
			{
				return _commonLength;
			}
			set
			{
				if (value.Length>3)
				{
					_commonLength = value.Substring(0,3);
				}
				else
				{
					_commonLength = GetAutoTrimmedField(value, 3);
				}
			}
		}

		// 1 characters, Position 24
		string _breath1 = string.Empty;
		/// <summary>
		/// The one-character fields follow the same rule: "YES" is cut to "Y", and an empty string
		/// becomes a single space unless trimming is on.
		/// </summary>
		public string Breath1
		{
			get
			{
				return _breath1;
			}
			set
			{
				if (value.Length>1)
				{
					_breath1 = value.Substring(0,1);
				}
				else
				{
					_breath1 = GetAutoTrimmedField(value, 1);
				}
			}
		}

		// 1 characters, Position 25
		string _facialColor = string.Empty;
		public string FacialColor
		{
			get
			{
				return _facialColor;
			}
			set
			{
				if (value.Length>1)
				{
					_facialColor = value.Substring(0,1);
				}
				else
				{
					_facialColor = GetAutoTrimmedField(value, 1);
				}
			}
		}

		// 1 characters, Position 26
		string _attitude = string.Empty;
		public string Attitude
		{
			get
			{
				return _attitude;
			}
			set
			{
				if (value.Length>1)
				{
					_attitude = value.Substring(0,1);
				}
				else
				{
					_attitude = GetAutoTrimmedField(value, 1);
				}
			}
		}

		// 1 characters, Position 27
		string _actions = string.Empty;
		public string Actions
		{
			get
			{
				return _actions;
			}
			set
			{
				if (value.Length>1)
				{
					_actions = value.Substring(0,1);
				}
				else
				{
					_actions = GetAutoTrimmedField(value, 1);
				}
			}
		}

		// 1 characters, Position 28
		string _eyes = string.Empty;
		public string Eyes
		{
			get
			{
				return _eyes;
			}
			set
			{
				if (value.Length>1)
				{
					_eyes = value.Substring(0,1);
				}
				else
				{
					_eyes = GetAutoTrimmedField(value, 1);
				}
			}
		}

		// 1 characters, Position 29
		string _speech = string.Empty;
		public string Speech
		{
			get
			{
				return _speech;
			}
			set
			{
				if (value.Length>1)
				{
					_speech = value.Substring(0,1);
				}
				else
				{
					_speech = GetAutoTrimmedField(value, 1);
				}
			}
		}

		// 50 characters, Position 30
		string _nameDesc1stTest = string.Empty;
		/// <summary>
		/// First of five 50/60/60 groups that repeat at a stride of 170 characters, starting at
		/// zero-based offsets 29, 199, 369, 539 and 709.
		/// </summary>
		public string NameDesc1stTest
		{
			get
			{
				return _nameDesc1stTest;
			}
			set
			{
				if (value.Length>50)
				{
					_nameDesc1stTest = value.Substring(0,50);
				}
				else
				{
					_nameDesc1stTest = GetAutoTrimmedField(value, 50);
				}
			}
		}

		// 60 characters, Position 80
		string _performance1A = string.Empty;
		public string Performance1A
		{
			get
			{
				return _performance1A;
			}
			set
			{
				if (value.Length>60)
				{
					_performance1A = value.Substring(0,60);
				}
				else
				{
					_performance1A = GetAutoTrimmedField(value, 60);
				}
			}
		}

		// 60 characters, Position 140
		string _performance1B = string.Empty;
		public string Performance1B
		{
			get
			{
				return _performance1B;
			}
			set
			{
				if (value.Length>60)
				{
					_performance1B = value.Substring(0,60);
				}
				else
				{
					_performance1B = GetAutoTrimmedField(value, 60);
				}
			}
		}

		// 50 characters, Position 200
		string _nameDesc2ndTest = string.Empty;
		public string NameDesc2ndTest
		{
			get
			{
				return _nameDesc2ndTest;
			}
			set
			{
				if (value.Length>50)
				{
					_nameDesc2ndTest = value.Substring(0,50);
				}
				else
				{
					_nameDesc2ndTest = GetAutoTrimmedField(value, 50);
				}
			}
		}

		// 60 characters, Position 250
		string _performance2A = string.Empty;
		public string Performance2A
		{
			get
			{
				return _performance2A;
			}
			set
			{
				if (value.Length>60)
				{
					_performance2A = value.Substring(0,60);
				}
				else
				{
					_performance2A = GetAutoTrimmedField(value, 60);
				}
			}
		}

		// 60 characters, Position 310
		string _performance2B = string.Empty;
		public string Performance2B
		{
			get
			{
				return _performance2B;
			}
			set
			{
				if (value.Length>60)
				{
					_performance2B = value.Substring(0,60);
				}
				else
				{
					_performance2B = GetAutoTrimmedField(value, 60);
				}
			}
		}

		// 50 characters, Position 370
		string _nameDesc3rdTest = string.Empty;
		public string NameDesc3rdTest
		{
			get
			{
				return _nameDesc3rdTest;
			}
			set
			{
				if (value.Length>50)
				{
					_nameDesc3rdTest = value.Substring(0,50);
				}
				else
				{
					_nameDesc3rdTest = GetAutoTrimmedField(value, 50);
				}
			}
		}

		// 60 characters, Position 420
		string _performance3A = string.Empty;
		public string Performance3A
		{
			get
			{
				return _performance3A;
			}
			set
			{
				if (value.Length>60)
				{
					_performance3A = value.Substring(0,60);
				}
				else
				{
					_performance3A = GetAutoTrimmedField(value, 60);
				}
			}
		}

		// 60 characters, Position 480
		string _performance3B = string.Empty;
		public string Performance3B
		{
			get
			{
				return _performance3B;
			}
			set
			{
				if (value.Length>60)
				{
					_performance3B = value.Substring(0,60);
				}
				else
				{
					_performance3B = GetAutoTrimmedField(value, 60);
				}
			}
		}

		// 50 characters, Position 540
		string _nameDesc4thTest = string.Empty;
		public string NameDesc4thTest
		{
			get
			{
				return _nameDesc4thTest;
			}
			set
			{
				if (value.Length>50)
				{
					_nameDesc4thTest = value.Substring(0,50);
				}
				else
				{
					_nameDesc4thTest = GetAutoTrimmedField(value, 50);
				}
			}
		}

		// 60 characters, Position 590
		string _performance4A = string.Empty;
		public string Performance4A
		{
			get
			{
				return _performance4A;
			}
			set
			{
				if (value.Length>60)
				{
					_performance4A = value.Substring(0,60);
				}
				else
				{
					_performance4A = GetAutoTrimmedField(value, 60);
				}
			}
		}

		// 60 characters, Position 650
		string _performance4B = string.Empty;
		public string Performance4B
		{
			get
			{
				return _performance4B;
			}
			set
			{
				if (value.Length>60)
				{
					_performance4B = value.Substring(0,60);
				}
				else
				{
					_performance4B = GetAutoTrimmedField(value, 60);
				}
			}
		}

		// 50 characters, Position 710
		string _nameDesc5thTest = string.Empty;
		public string NameDesc5thTest
		{
			get
			{
				return _nameDesc5thTest;
			}
			set
			{
				if (value.Length>50)
				{
					_nameDesc5thTest = value.Substring(0,50);
				}
				else
				{
					_nameDesc5thTest = GetAutoTrimmedField(value, 50);
				}
			}
		}

		// 60 characters, Position 760
		string _performance5A = string.Empty;
		public string Performance5A
		{
			get
			{
				return _performance5A;
			}
			set
			{
				if (value.Length>60)
				{
					_performance5A = value.Substring(0,60);
				}
				else
				{
					_performance5A = GetAutoTrimmedField(value, 60);
				}
			}
		}

		// 60 characters, Position 820
		string _performance5B = string.Empty;
		public string Performance5B
		{
			get
			{
				return _performance5B;
			}
			set
			{
				if (value.Length>60)
				{
					_performance5B = value.Substring(0,60);
				}
				else
				{
					_performance5B = GetAutoTrimmedField(value, 60);
				}
			}
		}

		// 1 characters, Position 880
		string _medicationYN = string.Empty;
		/// <summary>
		/// From here to offset 1094 each one-character flag is followed by a 35-character field,
		/// each pair taking 36 characters.
		/// </summary>
		public string MedicationYN
		{
			get
			{
				return _medicationYN;
			}
			set
			{
				if (value.Length>1)
				{
					_medicationYN = value.Substring(0,1);
				}
				else
				{
					_medicationYN = GetAutoTrimmedField(value, 1);
				}
			}
		}

		// 35 characters, Position 881
		string _ifYes1 = string.Empty;
		public string IfYes1
		{
			get
			{
				return _ifYes1;
			}
			set
			{
				if (value.Length>35)
				{
					_ifYes1 = value.Substring(0,35);
				}
				else
				{
					_ifYes1 = GetAutoTrimmedField(value, 35);
				}
			}
		}

		// 1 characters, Position 916
		string _iLLYN = string.Empty;
		public string ILLYN
		{
			get
			{
				return _iLLYN;
			}
			set
			{
				if (value.Length>1)
				{
					_iLLYN = value.Substring(0,1);
				}
				else
				{
					_iLLYN = GetAutoTrimmedField(value, 1);
				}
			}
		}

		// 35 characters, Position 917
		string _ifYes2 = string.Empty;
		public string IfYes2
		{
			get
			{
				return _ifYes2;
			}
			set
			{
				if (value.Length>35)
				{
					_ifYes2 = value.Substring(0,35);
				}
				else
				{
					_ifYes2 = GetAutoTrimmedField(value, 35);
				}
			}
		}

		// 1 characters, Position 952
		string _injuredLatelyYN = string.Empty;
		public string InjuredLatelyYN
		{
			get
			{
				return _injuredLatelyYN;
			}
			set
			{
				if (value.Length>1)
				{
					_injuredLatelyYN = value.Substring(0,1);
				}
				else
				{
					_injuredLatelyYN = GetAutoTrimmedField(value, 1);
				}
			}
		}

		// 35 characters, Position 953
		string _ifYes3 = string.Empty;
		public string IfYes3
		{
			get
			{
				return _ifYes3;
			}
			set
			{
				if (value.Length>35)
				{
					_ifYes3 = value.Substring(0,35);
				}
				else
				{
					_ifYes3 = GetAutoTrimmedField(value, 35);
				}
			}
		}

		// 1 characters, Position 988
		string _physicalDefectsYN = string.Empty;
		public string PhysicalDefectsYN
		{
			get
			{
				return _physicalDefectsYN;
			}
			set
			{
				if (value.Length>1)
				{
					_physicalDefectsYN = value.Substring(0,1);
				}
				else
				{
					_physicalDefectsYN = GetAutoTrimmedField(value, 1);
				}
			}
		}

		// 35 characters, Position 989
		string _ifYes4 = string.Empty;
		public string IfYes4
		{
			get
			{
				return _ifYes4;
			}
			set
			{
				if (value.Length>35)
				{
					_ifYes4 = value.Substring(0,35);
				}
				else
				{
					_ifYes4 = GetAutoTrimmedField(value, 35);
				}
			}
		}

		// 1 characters, Position 1024
		string _takeInsulinYN = string.Empty;
		public string TakeInsulinYN
		{
			get
			{
				return _takeInsulinYN;
			}
			set
			{
				if (value.Length>1)
				{
					_takeInsulinYN = value.Substring(0,1);
				}
				else
				{
					_takeInsulinYN = GetAutoTrimmedField(value, 1);
				}
			}
		}

		// 35 characters, Position 1025
		string _ifYes5 = string.Empty;
		public string IfYes5
		{
			get
			{
				return _ifYes5;
			}
			set
			{
				if (value.Length>35)
				{
					_ifYes5 = value.Substring(0,35);
				}
				else
				{
					_ifYes5 = GetAutoTrimmedField(value, 35);
				}
			}
		}

		// 1 characters, Position 1060
		string _areYouTiredYN = string.Empty;
		public string AreYouTiredYN
		{
			get
			{
				return _areYouTiredYN;
			}
			set
			{
				if (value.Length>1)
				{
					_areYouTiredYN = value.Substring(0,1);
				}
				else
				{
					_areYouTiredYN = GetAutoTrimmedField(value, 1);
				}
			}
		}

		// 35 characters, Position 1061
		string _ifYes6 = string.Empty;
		public string IfYes6
		{
			get
			{
				return _ifYes6;
			}
			set
			{
				if (value.Length>35)
				{
					_ifYes6 = value.Substring(0,35);
				}
				else
				{
					_ifYes6 = GetAutoTrimmedField(value, 35);
				}
			}
		}

		// 1 characters, Position 1096
		string _diabeticYN = string.Empty;
		public string DiabeticYN
		{
			get
			{
				return _diabeticYN;
			}
			set
			{
				if (value.Length>1)
				{
					_diabeticYN = value.Substring(0,1);
				}
				else
				{
					_diabeticYN = GetAutoTrimmedField(value, 1);
				}
			}
		}

		// 1 characters, Position 1097
		string _feverYN = string.Empty;
		public string FeverYN
		{
			get
			{
				return _feverYN;
			}
			set
			{
				if (value.Length>1)
				{
					_feverYN = value.Substring(0,1);
				}
				else
				{
					_feverYN = GetAutoTrimmedField(value, 1);
				}
			}
		}

		// 1 characters, Position 1098
		string _epilepticYN = string.Empty;
		public string EpilepticYN
		{
			get
			{
				return _epilepticYN;
			}
			set
			{
				if (value.Length>1)
				{
					_epilepticYN = value.Substring(0,1);
				}
				else
				{
					_epilepticYN = GetAutoTrimmedField(value, 1);
				}
			}
		}

		// 1 characters, Position 1099
		string _limpYN = string.Empty;
		public string LimpYN
		{
			get
			{
				return _limpYN;
			}
			set
			{
				if (value.Length>1)
				{
					_limpYN = value.Substring(0,1);
				}
				else
				{
					_limpYN = GetAutoTrimmedField(value, 1);
				}
			}
		}

		// 152 characters, Position 1100
		string _startFrom1 = string.Empty;
		/// <summary>
		/// The three 152-wide fields occupy zero-based characters 1099 to 1554.
		/// </summary>
		public string StartFrom1
		{
			get
			{
				return _startFrom1;
			}
			set
			{
				if (value.Length>152)
				{
					_startFrom1 = value.Substring(0,152);
				}
				else
				{
					_startFrom1 = GetAutoTrimmedField(value, 152);
				}
			}
		}

		// 152 characters, Position 1252
		string _drinkingDesc1 = string.Empty;
		public string DrinkingDesc1
		{
			get
			{
				return _drinkingDesc1;
			}
			set
			{
				if (value.Length>152)
				{
					_drinkingDesc1 = value.Substring(0,152);
				}
				else
				{
					_drinkingDesc1 = GetAutoTrimmedField(value, 152);
				}
			}
		}

		// 152 characters, Position 1404
		string _foodDesc1 = string.Empty;
		public string FoodDesc1
		{
			get
			{
				return _foodDesc1;
			}
			set
			{
				if (value.Length>152)
				{
					_foodDesc1 = value.Substring(0,152);
				}
				else
				{
					_foodDesc1 = GetAutoTrimmedField(value, 152);
				}
			}
		}

		// 118 characters, Position 1556
		string _fILLER = string.Empty;
		/// <summary>
		/// Width 118, characters 1555 to 1672; it is parsed and rebuilt like any other field, so
		/// whatever text it holds is kept in the record.
		/// </summary>
		public string FILLER
		{
			get
			{
				return _fILLER;
			}
			set
			{
				if (value.Length>118)
				{
					_fILLER = value.Substring(0,118);
				}
				else
				{
					_fILLER = GetAutoTrimmedField(value, 118);
				}
			}
		}

		// VarPortion (Extended), Position 1674
		string _varPortion = string.Empty;
		/// <summary>
		/// Open-ended trailing text starting at zero-based character 1673; its setter stores the
		/// value exactly as given, with no width limit, truncation or trimming, and AutoTrimFields
		/// has no effect on it.
		/// </summary>
		public string VarPortion
		{
			get
			{
				return _varPortion;
			}
			set
			{
				_varPortion = value;
			}
		}

		#endregion

		#region Accessor Methods

		/// <summary>
		/// Maps a field number to its property name; numbers outside 0 to 43 give an empty string.
		/// The tRecBuffer loops use this name to recognise VarPortion.
		/// </summary>
		public string tFieldName(short fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0:
					return "ArrestNum";
				case 1:
					return "CommonLength";
				case 2:
					return "Breath1";
				case 3:
					return "FacialColor";
				case 4:
					return "Attitude";
				case 5:
					return "Actions";
				case 6:
					return "Eyes";
				case 7:
					return "Speech";
				case 8:
					return "NameDesc1stTest";
				case 9:
					return "Performance1A";
				case 10:
					return "Performance1B";
				case 11:
					return "NameDesc2ndTest";
				case 12:
					return "Performance2A";
				case 13:
					return "Performance2B";
				case 14:
					return "NameDesc3rdTest";
				case 15:
					return "Performance3A";
				case 16:
					return "Performance3B";
				case 17:
					return "NameDesc4thTest";
				case 18:
					return "Performance4A";
				case 19:
					return "Performance4B";
				case 20:
					return "NameDesc5thTest";
				case 21:
					return "Performance5A";
				case 22:
					return "Performance5B";
				case 23:
					return "MedicationYN";
				case 24:
					return "IfYes1";
				case 25:
					return "ILLYN";
				case 26:
					return "IfYes2";
				case 27:
					return "InjuredLatelyYN";
				case 28:
					return "IfYes3";
				case 29:
					return "PhysicalDefectsYN";
				case 30:
					return "IfYes4";
				case 31:
					return "TakeInsulinYN";
				case 32:
					return "IfYes5";
				case 33:
					return "AreYouTiredYN";
				case 34:
					return "IfYes6";
				case 35:
					return "DiabeticYN";
				case 36:
					return "FeverYN";
				case 37:
					return "EpilepticYN";
				case 38:
					return "LimpYN";
				case 39:
					return "StartFrom1";
				case 40:
					return "DrinkingDesc1";
				case 41:
					return "FoodDesc1";
				case 42:
					return "FILLER";
				case 43:
					return "VarPortion";
				default:
					return String.Empty;
			}
		}

		/// <summary>
		/// Inverse of tFieldName. Matching is exact and case-sensitive, and an unknown name gives
		/// -1, which the other tables treat as out of range: empty name and value, start and length
		/// 0, and a set that changes nothing.
		/// </summary>
		public short tFieldByName(string fieldName)
		{
			switch (fieldName)
			{
				case "ArrestNum":
					{
						return 0;
					}
				case "CommonLength":
					{
						return 1;
					}
				case "Breath1":
					{
						return 2;
					}
				case "FacialColor":
					{
						return 3;
					}
				case "Attitude":
					{
						return 4;
					}
				case "Actions":
					{
						return 5;
					}
				case "Eyes":
					{
						return 6;
					}
				case "Speech":
					{
						return 7;
					}
				case "NameDesc1stTest":
					{
						return 8;
					}
				case "Performance1A":
					{
						return 9;
					}
				case "Performance1B":
					{
						return 10;
					}
				case "NameDesc2ndTest":
					{
						return 11;
					}
				case "Performance2A":
					{
						return 12;
					}
				case "Performance2B":
					{
						return 13;
					}
				case "NameDesc3rdTest":
					{
						return 14;
					}
				case "Performance3A":
					{
						return 15;
					}
				case "Performance3B":
					{
						return 16;
					}
				case "NameDesc4thTest":
					{
						return 17;
					}
				case "Performance4A":
					{
						return 18;
					}
				case "Performance4B":
					{
						return 19;
					}
				case "NameDesc5thTest":
					{
						return 20;
					}
				case "Performance5A":
					{
						return 21;
					}
				case "Performance5B":
					{
						return 22;
					}
				case "MedicationYN":
					{
						return 23;
					}
				case "IfYes1":
					{
						return 24;
					}
				case "ILLYN":
					{
						return 25;
					}
				case "IfYes2":
					{
						return 26;
					}
				case "InjuredLatelyYN":
					{
						return 27;
					}
				case "IfYes3":
					{
						return 28;
					}
				case "PhysicalDefectsYN":
					{
						return 29;
					}
				case "IfYes4":
					{
						return 30;
					}
				case "TakeInsulinYN":
					{
						return 31;
					}
				case "IfYes5":
					{
						return 32;
					}
				case "AreYouTiredYN":
					{
						return 33;
					}
				case "IfYes6":
					{
						return 34;
					}
				case "DiabeticYN":
					{
						return 35;
					}
				case "FeverYN":
					{
						return 36;
					}
				case "EpilepticYN":
					{
						return 37;
					}
				case "LimpYN":
					{
						return 38;
					}
				case "StartFrom1":
					{
						return 39;
					}
				case "DrinkingDesc1":
					{
						return 40;
					}
				case "FoodDesc1":
					{
						return 41;
					}
				case "FILLER":
					{
						return 42;
					}
				case "VarPortion":
					{
						return 43;
					}
				default:
					{
						return -1;
					}
			}
		}

		/// <summary>
		/// Zero-based offset of each field, each equal to the previous offset plus the previous
		/// width; for example Performance1A starts at 29 + 50 = 79. The 1-based positions noted on
		/// the properties are these values plus one. Building and parsing go by widths in order and
		/// do not read this table.
		/// </summary>
		public short tFieldStartPosition(short fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0:
					return 0;
				case 1:
					return 20;
				case 2:
					return 23;
				case 3:
					return 24;
				case 4:
					return 25;
				case 5:
					return 26;
				case 6:
					return 27;
				case 7:
					return 28;
				case 8:
					return 29;
				case 9:
					return 79;
				case 10:
					return 139;
				case 11:
					return 199;
				case 12:
					return 249;
				case 13:
					return 309;
				case 14:
					return 369;
				case 15:
					return 419;
				case 16:
					return 479;
				case 17:
					return 539;
				case 18:
					return 589;
				case 19:
					return 649;
				case 20:
					return 709;
				case 21:
					return 759;
				case 22:
					return 819;
				case 23:
					return 879;
				case 24:
					return 880;
				case 25:
					return 915;
				case 26:
					return 916;
				case 27:
					return 951;
				case 28:
					return 952;
				case 29:
					return 987;
				case 30:
					return 988;
				case 31:
					return 1023;
				case 32:
					return 1024;
				case 33:
					return 1059;
				case 34:
					return 1060;
				case 35:
					return 1095;
				case 36:
					return 1096;
				case 37:
					return 1097;
				case 38:
					return 1098;
				case 39:
					return 1099;
				case 40:
					return 1251;
				case 41:
					return 1403;
				case 42:
					return 1555;
				case 43:
					return 1673;
				default:
					// Unknown numbers give 0, the same value as ArrestNum's start.
					return 0;
			}
		}

		/// <summary>
		/// Width of each field; for fields 0 to 42 these values match the limits inside the
		/// property setters, since the record getter pads to this width while each setter truncates
		/// to its own.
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
					return 1;
				case 3:
					return 1;
				case 4:
					return 1;
				case 5:
					return 1;
				case 6:
					return 1;
				case 7:
					return 1;
				case 8:
					return 50;
				case 9:
					return 60;
				case 10:
					return 60;
				case 11:
					return 50;
				case 12:
					return 60;
				case 13:
					return 60;
				case 14:
					return 50;
				case 15:
					return 60;
				case 16:
					return 60;
				case 17:
					return 50;
				case 18:
					return 60;
				case 19:
					return 60;
				case 20:
					return 50;
				case 21:
					return 60;
				case 22:
					return 60;
				case 23:
					return 1;
				case 24:
					return 35;
				case 25:
					return 1;
				case 26:
					return 35;
				case 27:
					return 1;
				case 28:
					return 35;
				case 29:
					return 1;
				case 30:
					return 35;
				case 31:
					return 1;
				case 32:
					return 35;
				case 33:
					return 1;
				case 34:
					return 35;
				case 35:
					return 1;
				case 36:
					return 1;
				case 37:
					return 1;
				case 38:
					return 1;
				case 39:
					return 152;
				case 40:
					return 152;
				case 41:
					return 152;
				case 42:
					return 118;
				case 43:
					return 14711;
				default:
					return 0;
			}
		}

		/// <summary>
		/// Reads a property by field number through its getter, returning the stored padded or
		/// trimmed value; unknown numbers give an empty string.
		/// </summary>
		public string tGetFieldValue(short fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0:
					return ArrestNum;
				case 1:
					return CommonLength;
				case 2:
					return Breath1;
				case 3:
					return FacialColor;
				case 4:
					return Attitude;
				case 5:
					return Actions;
				case 6:
					return Eyes;
				case 7:
					return Speech;
				case 8:
					return NameDesc1stTest;
				case 9:
					return Performance1A;
				case 10:
					return Performance1B;
				case 11:
					return NameDesc2ndTest;
				case 12:
					return Performance2A;
				case 13:
					return Performance2B;
				case 14:
					return NameDesc3rdTest;
				case 15:
					return Performance3A;
				case 16:
					return Performance3B;
				case 17:
					return NameDesc4thTest;
				case 18:
					return Performance4A;
				case 19:
					return Performance4B;
				case 20:
					return NameDesc5thTest;
				case 21:
					return Performance5A;
				case 22:
					return Performance5B;
				case 23:
					return MedicationYN;
				case 24:
					return IfYes1;
				case 25:
					return ILLYN;
				case 26:
					return IfYes2;
				case 27:
					return InjuredLatelyYN;
				case 28:
					return IfYes3;
				case 29:
					return PhysicalDefectsYN;
				case 30:
					return IfYes4;
				case 31:
					return TakeInsulinYN;
				case 32:
					return IfYes5;
				case 33:
					return AreYouTiredYN;
				case 34:
					return IfYes6;
				case 35:
					return DiabeticYN;
				case 36:
					return FeverYN;
				case 37:
					return EpilepticYN;
				case 38:
					return LimpYN;
				case 39:
					return StartFrom1;
				case 40:
					return DrinkingDesc1;
				case 41:
					return FoodDesc1;
				case 42:
					return FILLER;
				case 43:
					return VarPortion;
				default:
					return String.Empty;
			}
		}

		/// <summary>
		/// Writes a property by field number through its setter, so width limits and trimming
		/// apply; unknown numbers change nothing.
		/// </summary>
		public void tSetFieldValue(short fieldNumber, string fieldValue)
		{
			switch (fieldNumber)
			{
				case 0:
					ArrestNum = fieldValue;
					break;
				case 1:
					CommonLength = fieldValue;
					break;
				case 2:
					Breath1 = fieldValue;
					break;
				case 3:
					FacialColor = fieldValue;
					break;
				case 4:
					Attitude = fieldValue;
					break;
				case 5:
					Actions = fieldValue;
					break;
				case 6:
					Eyes = fieldValue;
					break;
				case 7:
					Speech = fieldValue;
					break;
				case 8:
					NameDesc1stTest = fieldValue;
					break;
				case 9:
					Performance1A = fieldValue;
					break;
				case 10:
					Performance1B = fieldValue;
					break;
				case 11:
					NameDesc2ndTest = fieldValue;
					break;
				case 12:
					Performance2A = fieldValue;
					break;
				case 13:
					Performance2B = fieldValue;
					break;
				case 14:
					NameDesc3rdTest = fieldValue;
					break;
				case 15:
					Performance3A = fieldValue;
					break;
				case 16:
					Performance3B = fieldValue;
					break;
				case 17:
					NameDesc4thTest = fieldValue;
					break;
				case 18:
					Performance4A = fieldValue;
					break;
				case 19:
					Performance4B = fieldValue;
					break;
				case 20:
					NameDesc5thTest = fieldValue;
					break;
				case 21:
					Performance5A = fieldValue;
					break;
				case 22:
					Performance5B = fieldValue;
					break;
				case 23:
					MedicationYN = fieldValue;
					break;
				case 24:
					IfYes1 = fieldValue;
					break;
				case 25:
					ILLYN = fieldValue;
					break;
				case 26:
					IfYes2 = fieldValue;
					break;
				case 27:
					InjuredLatelyYN = fieldValue;
					break;
				case 28:
					IfYes3 = fieldValue;
					break;
				case 29:
					PhysicalDefectsYN = fieldValue;
					break;
				case 30:
					IfYes4 = fieldValue;
					break;
				case 31:
					TakeInsulinYN = fieldValue;
					break;
				case 32:
					IfYes5 = fieldValue;
					break;
				case 33:
					AreYouTiredYN = fieldValue;
					break;
				case 34:
					IfYes6 = fieldValue;
					break;
				case 35:
					DiabeticYN = fieldValue;
					break;
				case 36:
					FeverYN = fieldValue;
					break;
				case 37:
					EpilepticYN = fieldValue;
					break;
				case 38:
					LimpYN = fieldValue;
					break;
				case 39:
					StartFrom1 = fieldValue;
					break;
				case 40:
					DrinkingDesc1 = fieldValue;
					break;
				case 41:
					FoodDesc1 = fieldValue;
					break;
				case 42:
					FILLER = fieldValue;
					break;
				case 43:
					VarPortion = fieldValue;
					break;
			}
		}

		/// <summary>
		/// Sets every field to an empty string through its setter, so with AutoTrimFields off each
		/// fixed field ends up as spaces of its width, and VarPortion ends up empty.
		/// </summary>
		public void tClearRec()
		{
			// The loop also reaches number 44, which matches no case in tSetFieldValue and so has
			// no effect.
			for (short _i = 0; _i <= tFieldCount; _i++)
			{
				tSetFieldValue(_i, string.Empty);
			}
		}

		/// <summary>
		/// Copies another instance by building its record string and parsing that into this one, so
		/// only what fits the layout is carried over, and values pass through this instance's
		/// trimming mode.
		/// </summary>
		public void tClone(object sourceRecObj)
		{
			try
			{
				if (sourceRecObj != null)
				{
					// Compared by short type name only; a same-named type from another namespace
					// passes this check, then GetValue throws because the property belongs to this
					// type, and the catch clears the record.
					if (sourceRecObj.GetType().Name == this.GetType().Name)
					{
						// Reflection calls the source's tRecBuffer getter, so the source's own
						// padding and VarPortion come across.
						this.tRecBuffer = (string)this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
					}
					else
					{
						// Parsing an empty string leaves every field empty, or spaces of its width
						// when trimming is off, the same result as tClearRec.
						this.tRecBuffer = string.Empty;
					}
				}
				else
				{
					this.tRecBuffer = string.Empty;
				}
			}
			catch
			{
				// Any failure during the copy, including one inside the source's getter, clears
				// this record the same way.
				this.tRecBuffer = string.Empty;
			}
		}

		#endregion

		#region Private Members

		/// <summary>
		/// Set by Dispose; no other member reads it.
		/// </summary>
		private bool _disposed = false;
		/// <summary>
		/// Backing value for AutoTrimFields; false by default, so new values are padded to their
		/// widths.
		/// </summary>
		private bool _autoTrimFields = false;
		/// <summary>
		/// Input string being parsed by GetField, set by PrepGetField.
		/// </summary>
		private string _recordToSplit;
		/// <summary>
		/// 1-based position of the next character GetField will take, or -1 once the input is used
		/// up or a slice fails; while it is -1, every GetField call returns an empty string.
		/// </summary>
		private short _nextStartField = 0;
		/// <summary>
		/// Output string being built by AddToRecord; reset by PrepAddToRecord and read by
		/// GetRecord.
		/// </summary>
		private string _recordToBuild;
		/// <summary>
		/// Applies the AutoTrimFields rule to a value already known to fit its width: trimming
		/// removes whitespace at both ends, so " 12 " becomes "12", while padding adds trailing
		/// spaces, so "12" in a 3-wide field becomes "12 ".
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
		private void PrepAddToRecord()
		{
			_recordToBuild = string.Empty;
		}

		/// <summary>
		/// A positive width pads the text to that width; zero or negative appends it as is. Both
		/// tRecBuffer calls pass -1 and pad beforehand.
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
		/// Starts a parse. It must run before GetField, because it sets the input and moves the
		/// cursor back to 1 after an earlier parse left it at -1.
		/// </summary>
		private void PrepGetField(string entireRecord)
		{
			_recordToSplit = entireRecord;
			_nextStartField = 1;
		}

		/// <summary>
		/// Returns the next slice of the parse input and moves the cursor past it.
		/// </summary>
		private string GetField(short fieldLength)
		{
			string _thisField = string.Empty;
			try
			{
				if (_nextStartField > 0)
				{
					if (fieldLength > 0)
					{
						// The cursor is 1-based, so one is subtracted for Substring. If fewer than
						// fieldLength characters remain, or the input is null, Substring throws,
						// and the catch gives an empty string for this field and all later ones; a
						// record cut off mid-field loses that whole field rather than keeping the
						// partial text.
						_thisField = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
						_nextStartField += fieldLength;
						// Reaching exactly the end also ends the parse: after the 20-character
						// ArrestNum of a 20-character input, the cursor is 21, beyond 20, so it
						// becomes -1.
						if (_nextStartField > _recordToSplit.Length)
						{
							_nextStartField = -1;
						}
					}
					else
					{
						// A zero or negative width takes everything from the cursor to the end and
						// finishes the parse.
						_thisField = _recordToSplit.Substring(_nextStartField - 1);
						_nextStartField = -1;
					}
				}
			}
			catch
			{
				_nextStartField = -1;
				return string.Empty;
			}
			return _thisField;
		}

		/// <summary>
		/// Returns the built record padded with spaces to at least smallestLength; a longer build
		/// is returned whole, never cut. For example, a 1000-character build with smallestLength
		/// 1673 gets 673 trailing spaces.
		/// </summary>
		private string GetRecord(short smallestLength)
		{
			string _ourRecord = string.Empty;
			if (_recordToBuild.Length < smallestLength)
			{
				if (smallestLength > 0)
				{
					_ourRecord = _recordToBuild.PadRight(smallestLength)
						.Substring(0, smallestLength);
				}
				else
				{
					_ourRecord = _recordToBuild;
				}
			}
			else
			{
				_ourRecord = _recordToBuild;
			}
			return _ourRecord;
		}

		#endregion

		#region Constructors

		/// <summary>
		/// Fields start as empty strings with AutoTrimFields off; assigning tRecBuffer loads a
		/// whole record at once.
		/// </summary>
		public Observ() { }

		#endregion

		#region IDisposable Members

		/// <summary>
		/// The class holds only strings, shorts and flags, so disposal does nothing beyond setting
		/// _disposed.
		/// </summary>
		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}
		/// <summary>
		/// Repeated calls are harmless: the flag is set once and the disposing argument is not
		/// consulted.
		/// </summary>
		private void Dispose(bool disposing)
		{
			if (!_disposed)
			{
				_disposed = true;
			}
		}

		#endregion
	}
}
