using System;

namespace QuaveVik.Zalvero.Common.Objects
{
	/// <summary>
	/// A class to define the properties and fields contained within a fixed length record file CHEMCTRL_File.
	/// </summary>
	[Serializable]
	public class ChemCtrl : IDisposable, IZalveroCommonObject
	{
		#region " Privates for Constructor Methods "
		private bool _disposed = false;
		/// <summary>
		/// Off by default, so values are stored padded to their full width.
		/// </summary>
		private bool _autoTrimFields = false;

		private string _recordToSplit;
		/// <summary>
		/// A 1-based read position into _recordToSplit; -1 means the line is used up.
		/// </summary>
		private short _nextStartField;
		private string _recordToBuild;
		#endregion

		#region " Constructor Methods "
		/// <summary>
		/// Constructor.
		/// </summary>
		public ChemCtrl()
		{
		}
		#endregion

		#region " Private Constants "
		/// <summary>
		/// 306 is the end of the last field, Filler, at 256 + 50, and equals the sum of all 34
		/// widths.
		/// </summary>
		private const short _fixedRecordLength = 306;
		private const int _fieldCount = 34;
		#endregion

		#region " Destructor Methods "
		/// <summary>
		/// .Cleans up any internally held resources.
		/// </summary>
		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// .Cleans up any internally held resources.
		/// </summary>
		/// <param name="disposing">
		/// True or False indicating a normal dispose is requested.
		/// </param>
		private void Dispose(bool disposing)
		{
			// No resources are held; disposing only sets the flag, and no member checks it.
			if (!_disposed)
			{
				_disposed = true;
			}
		}
		#endregion

		#region " Public Interface Implementation Methods "
		/// <summary>
		/// Gets the name of the requested field.
		/// </summary>
		/// <param name="fieldNumber">
		/// A zero based number indicating which field name you wish returned.
		/// </param>
		/// <returns>
		/// A string containing the name of the requested field.
		/// </returns>
		public string tFieldName(short fieldNumber)
		{
			// The numbering in tFieldName, tFieldByName, tFieldStartPosition, tFieldLength,
			// tGetFieldValue and tSetFieldValue must stay identical, and it must run in record
			// order. Numbers outside 0 to 33 return an empty string.
			switch (fieldNumber)
			{
				case 0:
					return ("NOAA");
				case 1:
					return ("ChemName");
				case 2:
					return ("CAS");
				case 3:
					return ("UN");
				case 4:
					return ("RTECS");
				case 5:
					return ("STCC");
				case 6:
					return ("DOT");
				case 7:
					return ("Filler1");
				case 8:
					return ("Formula");
				case 9:
					return ("Label1");
				case 10:
					return ("Label2");
				case 11:
					return ("Label3");
				case 12:
					return ("Label4");
				case 13:
					return ("NFPAHealth");
				case 14:
					return ("NFPAFlam");
				case 15:
					return ("NFPAReact");
				case 16:
					return ("NFPASpecial");
				case 17:
					return ("Ambient");
				case 18:
					return ("LOC");
				case 19:
					return ("LFAD");
				case 20:
					return ("LFBD");
				case 21:
					return ("LFM");
				case 22:
					return ("RegulatedYN");
				case 23:
					return ("CERCLAYN");
				case 24:
					return ("EHSYN");
				case 25:
					return ("SEC313YN");
				case 26:
					return ("RQ");
				case 27:
					return ("EHSTPQ");
				case 28:
					return ("RCRA");
				case 29:
					return ("DOTGuide");
				case 30:
					return ("ModifiedDate");
				case 31:
					return ("ModifiedTime");
				case 32:
					return ("ModifiedID");
				case 33:
					return ("Filler");
				default:
					return (string.Empty);
			}
		}

		/// <summary>
		/// Returns the zero based field number for the given field name.
		/// </summary>
		/// <param name="fieldName">
		/// The case sensitive name of the field to obtain the field number for.
		/// </param>
		/// <returns>
		/// The zero based field number for the field name.
		/// </returns>
		public short tFieldByName(string fieldName)
		{
			// Matching is case sensitive; an unknown name returns -1.
			switch (fieldName)
			{
				case "NOAA":
					return (0);
				case "ChemName":
					return (1);
				case "CAS":
					return (2);
				case "UN":
					return (3);
				case "RTECS":
					return (4);
				case "STCC":
					return (5);
				case "DOT":
					return (6);
				case "Filler1":
					return (7);
				case "Formula":
					return (8);
				case "Label1":
					return (9);
				case "Label2":
					return (10);
				case "Label3":
					return (11);
				case "Label4":
					return (12);
				case "NFPAHealth":
					return (13);
				case "NFPAFlam":
					return (14);
				case "NFPAReact":
					return (15);
				case "NFPASpecial":
					return (16);
				case "Ambient":
					return (17);
				case "LOC":
					return (18);
				case "LFAD":
					return (19);
				case "LFBD":
					return (20);
				case "LFM":
					return (21);
				case "RegulatedYN":
					return (22);
				case "CERCLAYN":
					return (23);
				case "EHSYN":
					return (24);
				case "SEC313YN":
					return (25);
				case "RQ":
					return (26);
				case "EHSTPQ":
					return (27);
				case "RCRA":
					return (28);
				case "DOTGuide":
					return (29);
				case "ModifiedDate":
					return (30);
				case "ModifiedTime":
					return (31);
				case "ModifiedID":
					return (32);
				case "Filler":
					return (33);
				default:
					return (-1);
			}
		}

		/// <summary>
		/// Gets the starting position of the requested field name.
		/// </summary>
		/// <param name="fieldNumber">
		/// A zero based number indicating which field name you wish returned.
		/// </param>
		/// <returns>
		/// A number containing the starting position of the requested field.
		/// </returns>
		public short tFieldStartPosition(short fieldNumber)
		{
			// Positions are zero-based, and each is the previous start plus the previous length.
			// For example, ChemName starts at 0 + 5 = 5 and CAS at 5 + 60 = 65.
			switch (fieldNumber)
			{
				case 0:
					return 0;
				case 1:
					return 5;
				case 2:
					return 65;
				case 3:
					return 74;
				case 4:
					return 83;
				case 5:
					return 92;
				case 6:
					return 99;
				case 7:
					return 103;
				case 8:
					return 105;
				case 9:
					return 135;
				case 10:
					return 137;
				case 11:
					return 139;
				case 12:
					return 141;
				case 13:
					return 143;
				case 14:
					return 145;
				case 15:
					return 147;
				case 16:
					return 149;
				case 17:
					return 168;
				case 18:
					return 169;
				case 19:
					return 175;
				case 20:
					return 191;
				case 21:
					return 194;
				case 22:
					return 210;
				case 23:
					return 211;
				case 24:
					return 212;
				case 25:
					return 213;
				case 26:
					return 214;
				case 27:
					return 218;
				case 28:
					return 228;
				case 29:
					return 232;
				case 30:
					return 237;
				case 31:
					return 245;
				case 32:
					return 249;
				case 33:
					return 256;
				default:
					// An unknown number returns 0, the same as field 0's start, so check the
					// number against tFieldCount first.
					return 0;
			}
		}

		/// <summary>
		/// Gets the length of the requested field name.
		/// </summary>
		/// <param name="fieldNumber">
		/// A zero based number indicating which field name you wish returned.
		/// </param>
		/// <returns>
		/// A number containing the length of the requested field.
		/// </returns>
		public short tFieldLength(short fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0:
					return 5;
				case 1:
					return 60;
				case 2:
					return 9;
				case 3:
					return 9;
				case 4:
					return 9;
				case 5:
					return 7;
				case 6:
					return 4;
				case 7:
					return 2;
				case 8:
					return 30;
				case 9:
					return 2;
				case 10:
					return 2;
				case 11:
					return 2;
				case 12:
					return 2;
				case 13:
					return 2;
				case 14:
					return 2;
				case 15:
					return 2;
				case 16:
					return 19;
				case 17:
					return 1;
				case 18:
					return 6;
				case 19:
					return 16;
				case 20:
					return 3;
				case 21:
					return 16;
				case 22:
					return 1;
				case 23:
					return 1;
				case 24:
					return 1;
				case 25:
					return 1;
				case 26:
					return 4;
				case 27:
					return 10;
				case 28:
					return 4;
				case 29:
					return 5;
				case 30:
					return 8;
				case 31:
					return 4;
				case 32:
					return 7;
				case 33:
					return 50;
				default:
					// An unknown number gives length 0, which GetField would treat as
					// read-the-rest.
					return 0;
			}
		}

		/// <summary>
		/// Gets the value of the requested field.
		/// </summary>
		/// <param name="fieldNumber">
		/// A zero based number indicating which field value you wish returned.
		/// </param>
		/// <returns>
		/// A string containing the value of the requested field.
		/// </returns>
		public string tGetFieldValue(short fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0:
					return (NOAA);
				case 1:
					return (ChemName);
				case 2:
					return (CAS);
				case 3:
					return (UN);
				case 4:
					return (RTECS);
				case 5:
					return (STCC);
				case 6:
					return (DOT);
				case 7:
					return (Filler1);
				case 8:
					return (Formula);
				case 9:
					return (Label1);
				case 10:
					return (Label2);
				case 11:
					return (Label3);
				case 12:
					return (Label4);
				case 13:
					return (NFPAHealth);
				case 14:
					return (NFPAFlam);
				case 15:
					return (NFPAReact);
				case 16:
					return (NFPASpecial);
				case 17:
					return (Ambient);
				case 18:
					return (LOC);
				case 19:
					return (LFAD);
				case 20:
					return (LFBD);
				case 21:
					return (LFM);
				case 22:
					return (RegulatedYN);
				case 23:
					return (CERCLAYN);
				case 24:
					return (EHSYN);
				case 25:
					return (SEC313YN);
				case 26:
					return (RQ);
				case 27:
					return (EHSTPQ);
				case 28:
					return (RCRA);
				case 29:
					return (DOTGuide);
				case 30:
					return (ModifiedDate);
				case 31:
					return (ModifiedTime);
				case 32:
					return (ModifiedID);
				case 33:
					return (Filler);
				default:
					return (string.Empty);
			}
		}

		/// <summary>
		/// Sets the value of the requested field.
		/// </summary>
		/// <param name="fieldNumber">
		/// A zero based number indicating which field value you wish set.
		/// </param>
		/// <param name="fieldValue">
		/// A string containing the new value to be given to the field.
		/// </param>
		public void tSetFieldValue(short fieldNumber, string fieldValue)
		{
			// Unknown numbers are ignored without error.
			switch (fieldNumber)
			{
				case 0:
					NOAA = fieldValue;
					break;
				case 1:
					ChemName = fieldValue;
					break;
				case 2:
					CAS = fieldValue;
					break;
				case 3:
					UN = fieldValue;
					break;
				case 4:
					RTECS = fieldValue;
					break;
				case 5:
					STCC = fieldValue;
					break;
				case 6:
					DOT = fieldValue;
					break;
				case 7:
					Filler1 = fieldValue;
					break;
				case 8:
					Formula = fieldValue;
					break;
				case 9:
					Label1 = fieldValue;
					break;
				case 10:
					Label2 = fieldValue;
					break;
				case 11:
					Label3 = fieldValue;
					break;
				case 12:
					Label4 = fieldValue;
					break;
				case 13:
					NFPAHealth = fieldValue;
					break;
				case 14:
					NFPAFlam = fieldValue;
					break;
				case 15:
					NFPAReact = fieldValue;
					break;
				case 16:
					NFPASpecial = fieldValue;
					break;
				case 17:
					Ambient = fieldValue;
					break;
				case 18:
					LOC = fieldValue;
					break;
				case 19:
					LFAD = fieldValue;
					break;
				case 20:
					LFBD = fieldValue;
					break;
				case 21:
					LFM = fieldValue;
					break;
				case 22:
					RegulatedYN = fieldValue;
					break;
				case 23:
					CERCLAYN = fieldValue;
					break;
				case 24:
					EHSYN = fieldValue;
					break;
				case 25:
					SEC313YN = fieldValue;
					break;
				case 26:
					RQ = fieldValue;
					break;
				case 27:
					EHSTPQ = fieldValue;
					break;
				case 28:
					RCRA = fieldValue;
					break;
				case 29:
					DOTGuide = fieldValue;
					break;
				case 30:
					ModifiedDate = fieldValue;
					break;
				case 31:
					ModifiedTime = fieldValue;
					break;
				case 32:
					ModifiedID = fieldValue;
					break;
				case 33:
					Filler = fieldValue;
					break;
				default:
					break;
			}
		}

		/// <summary>
		/// Fills the object with blanks.
		/// </summary>
		public void tClearRec()
		{
			// Setting every field to empty leaves them width-padded blanks when auto-trim is off,
			// and zero-length strings when it is on.
			for (short Index = 0; Index <= tFieldCount - 1; Index++)
			{
				tSetFieldValue(Index, string.Empty);
			}
		}

		/// <summary>
		/// Clones the given source record object to the current record.
		/// </summary>
		/// <param name="sourceRecObj">
		/// The source record object which will be cloned.
		/// </param>
		public void tClone(object sourceRecObj)
		{
			try
			{
				if (sourceRecObj != null)
				{
					// Only the simple type Name is compared, not namespace or assembly. A
					// same-named type from elsewhere fails in GetValue below and ends up in the
					// catch.
					if (sourceRecObj.GetType().Name == GetType().Name)
					{
						// The source's buffer is parsed through this instance's setters, so this
						// instance's auto-trim setting applies, not the source's.
						tRecBuffer = (string)GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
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
				// Any failure, a null source or a different type all leave the record cleared,
				// since an empty buffer blanks every field.
				tRecBuffer = string.Empty;
			}
		}

		/// <summary>
		/// Gets a count of the fields within the record.
		/// </summary>
		public int tFieldCount
		{
			get
			{
				return (_fieldCount);
			}
		}

		/// <summary>
		/// Gets the fixed length of the record.
		/// </summary>
		public short tFixedRecLen
		{
			get
			{
				return (_fixedRecordLength);
			}
		}

		/// <summary>
		/// Gets or sets the complete contents of the record as a buffer.
		/// </summary>
		public string tRecBuffer
		{
			get
			{
				// Each read rebuilds _recordToBuild from scratch, so the buffer is shared working
				// state of the instance.
				PrepAddToRecord();

				for (short fieldNumber = 0; fieldNumber <= tFieldCount - 1; fieldNumber++)
				{
					if (tFieldName(fieldNumber) != "VarPortion")
					{
						// Padding here is what keeps the layout fixed when auto-trim has stored
						// shorter values. For example, NOAA "AB" goes out as "AB" plus three
						// spaces.
						AddToRecord(tGetFieldValue(fieldNumber).PadRight(tFieldLength(fieldNumber)), -1);
					}
					else if (tFieldName(fieldNumber) == "VarPortion")
					{
						AddToRecord(tGetFieldValue(fieldNumber), -1);
					}
				}

				// The setters cap each field at its width and this loop pads each one to it, so
				// the built line is 306 characters. Padding in GetRecord only applies when the
				// line is shorter.
				return GetRecord(tFixedRecLen);
			}
			set
			{
				// Fields are read strictly in case order from position 1, each taking tFieldLength
				// characters. tFieldStartPosition is never consulted here, so layout depends only
				// on the numbering and the widths agreeing with each other.
				PrepGetField(value);

				for (short fieldNumber = 0; fieldNumber <= tFieldCount - 1; fieldNumber++)
				{
					if (tFieldName(fieldNumber) != "VarPortion")
					{
						// A line shorter than 306 loses the field it ends inside and every field
						// after it. For example, a 300-character line has only 44 of Filler's 50
						// characters, so that Substring throws and Filler becomes empty. A null or
						// empty buffer clears every field the same way.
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

		#region " Private Methods "
		/// <summary>
		/// Gets the field value trimmed or untrimmed according to the auto-trim flag.
		/// </summary>
		/// <param name="fieldValue">field value text to be returned trimmed or untrimmed.</param>
		/// <param name="fieldLength">length of field</param>
		/// <returns>field value string to return</returns>
		private string GetAutoTrimmedField(string fieldValue, short fieldLength)
		{
			// Trim removes leading as well as trailing spaces, so " 12" is stored as "12".
			// Overlong values never reach here; the setters truncate them untrimmed.
			if (_autoTrimFields)
			{
				return fieldValue.Trim();
			}
			else
			{
				// With auto-trim off, every stored value is exactly its field width.
				return fieldValue.PadRight(fieldLength);
			}
		}
		/// <summary>
		/// Initializes for adding string fields to the output record being built.
		/// </summary>
		private void PrepAddToRecord()
		{
			// Cleared so each read of tRecBuffer starts a fresh line.
			_recordToBuild = string.Empty;
		}

		/// <summary>
		/// Adds a string field to the output record being built.
		/// </summary>        
		/// <param name="field">string field to be added.</param>
		/// <param name="fieldLength">corresponding field length.</param>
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
		/// Initializes for parsing string fields of a given record.
		/// </summary>        
		/// <param name="entireRecord">entire record to eventually parse.</param>
		private void PrepGetField(string entireRecord)
		{
			_recordToSplit = entireRecord;
			// Reading starts at 1 because GetField subtracts one before calling Substring.
			_nextStartField = 1;
		}

		/// <summary>
		/// Gets a string field by parsing the record to be split.
		/// </summary>
		/// <param name="fieldLength">length of the field to be parsed.</param>
		/// <returns>the parsed string field.</returns>
		private string GetField(short fieldLength)
		{
			string field = string.Empty;

			try
			{
				if (_nextStartField > 0)
				{
					if (fieldLength > 0)
					{
						// _nextStartField is 1-based, hence the minus one. Substring throws when
						// fewer than fieldLength characters remain, and the catch below turns that
						// into an empty field and stops all later reads.
						field = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
						_nextStartField += fieldLength;

						// After consuming exactly the whole line, e.g. 306 of 306 characters, the
						// next start is 307, so reading is marked finished with -1.
						if (_nextStartField > _recordToSplit.Length)
						{
							_nextStartField = -1;
						}
					}
					else
					{
						// A zero or negative length takes the rest of the line, however long it
						// is.
						field = _recordToSplit.Substring(_nextStartField - 1);
						_nextStartField = -1;
					}
				}
			}
			catch
			{
				// Once -1 is set, every later GetField call returns an empty string, because the
				// start check above fails.
				_nextStartField = -1;
				return string.Empty;
			}
			return field;
		}

		/// <summary>
		/// Gets the record built.
		/// </summary>        
		/// <param name="smallestLength">smallest output record length.</param>
		/// <returns>the record built.</returns>
		private string GetRecord(short smallestLength)
		{
			string record = string.Empty;

			// A line longer than smallestLength is returned unchanged, never cut.
			if (_recordToBuild.Length < smallestLength)
			{
				if (smallestLength > 0)
				{
					record = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
				}
				else
				{
					record = _recordToBuild;
				}
			}
			else
			{
				record = _recordToBuild;
			}

			return record;
		}
		#endregion

		#region " Getter/Setter Methods "
		/// <summary>
		/// Gets or Sets the autoTrim Fields flag.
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
				// ReSet tRecBuffer to trim or untrim fields as required.
				tRecBuffer = tRecBuffer;
			}
		}
		#endregion

		#region " Members NOAA, ChemName, CAS, UN, RTECS, STCC, DOT, Filler1, Formula, Label1, Label2, Label3, Label4, NFPAHealth, NFPAFlam, NFPAReact, NFPASpecial, Ambient, LOC, LFAD, LFBD, LFM, RegulatedYN, CERCLAYN, EHSYN, SEC313YN, RQ, EHSTPQ, RCRA, DOTGuide, ModifiedDate, ModifiedTime, ModifiedID, Filler "
		/// <summary>
		/// Gets or sets the NOAA from the record.
		/// </summary>
		private string _nOAA = string.Empty;
		
		public string NOAA
		{
			get
			{
				return _nOAA;
			}
			set
			{
				// Pattern shared by all field setters: a null value throws on Length. Longer
				// values are cut to the width without trimming, even with auto-trim on. The width
				// must equal tFieldLength for the same field number, here 5 for field 0.
				if (value.Length > 5)
				{
					_nOAA = value.Substring(0, 5);
				}
				else
				{
					_nOAA = GetAutoTrimmedField(value, 5);
				}
			}
		}

		/// <summary>
		/// Gets or sets the ChemName from the record.
		/// </summary>
		private string _chemName = string.Empty;
		
		public string ChemName
		{
			get
			{
				return _chemName;
			}
			set
			{
				if (value.Length > 60)
				{
					_chemName = value.Substring(0, 60);
				}
				else
				{
					_chemName = GetAutoTrimmedField(value, 60);
				}
			}
		}

		/// <summary>
		/// Gets or sets the CAS from the record.
		/// </summary>
		private string _cAS = string.Empty;
		
		public string CAS
		{
			get
			{
				return _cAS;
			}
			set
			{
				if (value.Length > 9)
				{
					_cAS = value.Substring(0, 9);
				}
				else
				{
					_cAS = GetAutoTrimmedField(value, 9);
				}
			}
		}

		/// <summary>
		/// Gets or sets the UN from the record.
		/// </summary>
		private string _uN = string.Empty;
		
		public string UN
		{
			get
			{
				return _uN;
			}
			set
			{
				if (value.Length > 9)
				{
					_uN = value.Substring(0, 9);
				}
				else
				{
					_uN = GetAutoTrimmedField(value, 9);
				}
			}
		}

		/// <summary>
		/// Gets or sets the RTECS from the record.
		/// </summary>
		private string _rTECS = string.Empty;
		
		public string RTECS
		{
			get
			{
				return _rTECS;
			}
			set
			{
				if (value.Length > 9)
				{
					_rTECS = value.Substring(0, 9);
				}
				else
				{
					_rTECS = GetAutoTrimmedField(value, 9);
				}
			}
		}

		/// <summary>
		/// Gets or sets the STCC from the record.
		/// </summary>
		private string _sTCC = string.Empty;
		
		public string STCC
		{
			get
			{
				return _sTCC;
			}
			set
			{
				if (value.Length > 7)
				{
					_sTCC = value.Substring(0, 7);
				}
				else
				{
					_sTCC = GetAutoTrimmedField(value, 7);
				}
			}
		}

		/// <summary>
		/// Gets or sets the DOT from the record.
		/// </summary>
		private string _dOT = string.Empty;
		
		public string DOT
		{
			get
			{
				return _dOT;
			}
			set
			{
				if (value.Length > 4)
				{
					_dOT = value.Substring(0, 4);
				}
				else
				{
					_dOT = GetAutoTrimmedField(value, 4);
				}
			}
		}

		/// <summary>
		/// Gets or sets the Filler1 from the record.
		/// </summary>
		private string _filler1 = string.Empty;
		
		public string Filler1
		{
			get
			{
				return _filler1;
			}
			set
			{
				if (value.Length > 2)
				{
					_filler1 = value.Substring(0, 2);
				}
				else
				{
					_filler1 = GetAutoTrimmedField(value, 2);
				}
			}
		}

		/// <summary>
		/// Gets or sets the Formula from the record.
		/// </summary>
		private string _formula = string.Empty;
		
		public string Formula
		{
			get
			{
				return _formula;
			}
			set
			{
				if (value.Length > 30)
				{
					_formula = value.Substring(0, 30);
				}
				else
				{
					_formula = GetAutoTrimmedField(value, 30);
				}
			}
		}

		/// <summary>
		/// Gets or sets the Label1 from the record.
		/// </summary>
		private string _label1 = string.Empty;
		
		public string Label1
		{
			get
			{
				return _label1;
			}
			set
			{
				if (value.Length > 2)
				{
					_label1 = value.Substring(0, 2);
				}
				else
				{
					_label1 = GetAutoTrimmedField(value, 2);
				}
			}
		}

		/// <summary>
		/// Gets or sets the Label2 from the record.
		/// </summary>
		private string _label2 = string.Empty;
		
		public string Label2
		{
			get
			{
				return _label2;
			}
			set
			{
				if (value.Length > 2)
				{
					_label2 = value.Substring(0, 2);
				}
				else
				{
					_label2 = GetAutoTrimmedField(value, 2);
				}
			}
		}

		/// <summary>
		/// Gets or sets the Label3 from the record.
		/// </summary>
		private string _label3 = string.Empty;
		
		public string Label3
		{
			get
			{
				return _label3;
			}
			set
			{
				if (value.Length > 2)
				{
					_label3 = value.Substring(0, 2);
				}
				else
				{
					_label3 = GetAutoTrimmedField(value, 2);
				}
			}
		}

		/// <summary>
		/// Gets or sets the Label4 from the record.
		/// </summary>
		private string _label4 = string.Empty;
		
		public string Label4
		{
			get
			{
				return _label4;
			}
			set
			{
				if (value.Length > 2)
				{
					_label4 = value.Substring(0, 2);
				}
				else
				{
					_label4 = GetAutoTrimmedField(value, 2);
				}
			}
		}

		/// <summary>
		/// Gets or sets the NFPAHealth from the record.
		/// </summary>
		private string _nFPAHealth = string.Empty;
		
		public string NFPAHealth
		{
			get
			{
				return _nFPAHealth;
			}
			set
			{
				if (value.Length > 2)
				{
					_nFPAHealth = value.Substring(0, 2);
				}
				else
				{
					_nFPAHealth = GetAutoTrimmedField(value, 2);
				}
			}
		}

		/// <summary>
		/// Gets or sets the NFPAFlam from the record.
		/// </summary>
		private string _nFPAFlam = string.Empty;
		
		public string NFPAFlam
		{
			get
			{
				return _nFPAFlam;
			}
			set
			{
				if (value.Length > 2)
				{
					_nFPAFlam = value.Substring(0, 2);
				}
				else
				{
					_nFPAFlam = GetAutoTrimmedField(value, 2);
				}
			}
		}

		/// <summary>
		/// Gets or sets the NFPAReact from the record.
		/// </summary>
		private string _nFPAReact = string.Empty;
		
		public string NFPAReact
		{
			get
			{
				return _nFPAReact;
			}
			set
			{
				if (value.Length > 2)
				{
					_nFPAReact = value.Substring(0, 2);
				}
				else
				{
					_nFPAReact = GetAutoTrimmedField(value, 2);
				}
			}
		}

		/// <summary>
		/// Gets or sets the NFPASpecial from the record.
		/// </summary>
		private string _nFPASpecial = string.Empty;
		
		public string NFPASpecial
		{
			get
			{
				return _nFPASpecial;
			}
			set
			{
				if (value.Length > 19)
				{
					_nFPASpecial = value.Substring(0, 19);
				}
				else
				{
					_nFPASpecial = GetAutoTrimmedField(value, 19);
				}
			}
		}

		/// <summary>
		/// Gets or sets the Ambient from the record.
		/// </summary>
		private string _ambient = string.Empty;
		
		public string Ambient
		{
			get
			{
				return _ambient;
			}
			set
			{
				if (value.Length > 1)
				{
					_ambient = value.Substring(0, 1);
				}
				else
				{
					_ambient = GetAutoTrimmedField(value, 1);
				}
			}
		}

		/// <summary>
		/// Gets or sets the LOC from the record.
		/// </summary>
		private string _lOC = string.Empty;
		
		public string LOC
		{
			get
			{
				return _lOC;
			}
			set
			{
				if (value.Length > 6)
				{
					_lOC = value.Substring(0, 6);
				}
				else
				{
					_lOC = GetAutoTrimmedField(value, 6);
				}
			}
		}

		/// <summary>
		/// Gets or sets the LFAD from the record.
		/// </summary>
		private string _lFAD = string.Empty;
		
		public string LFAD
		{
			get
			{
				return _lFAD;
			}
			set
			{
				if (value.Length > 16)
				{
					_lFAD = value.Substring(0, 16);
				}
				else
				{
					_lFAD = GetAutoTrimmedField(value, 16);
				}
			}
		}

		/// <summary>
		/// Gets or sets the LFBD from the record.
		/// </summary>
		private string _lFBD = string.Empty;
		
		public string LFBD
		{
			get
			{
				return _lFBD;
			}
			set
			{
				if (value.Length > 3)
				{
					_lFBD = value.Substring(0, 3);
				}
				else
				{
					_lFBD = GetAutoTrimmedField(value, 3);
				}
			}
		}

		/// <summary>
		/// Gets or sets the LFM from the record.
		/// </summary>
		private string _lFM = string.Empty;
		
		public string LFM
		{
			get
			{
				return _lFM;
			}
			set
			{
				if (value.Length > 16)
				{
					_lFM = value.Substring(0, 16);
				}
				else
				{
					_lFM = GetAutoTrimmedField(value, 16);
				}
			}
		}

		/// <summary>
		/// Gets or sets the RegulatedYN from the record.
		/// </summary>
		private string _regulatedYN = string.Empty;
		
		public string RegulatedYN
		{
			get
			{
				return _regulatedYN;
			}
			set
			{
				if (value.Length > 1)
				{
					_regulatedYN = value.Substring(0, 1);
				}
				else
				{
					_regulatedYN = GetAutoTrimmedField(value, 1);
				}
			}
		}

		/// <summary>
		/// Gets or sets the CERCLAYN from the record.
		/// </summary>
		private string _cERCLAYN = string.Empty;
		
		public string CERCLAYN
		{
			get
			{
				return _cERCLAYN;
			}
			set
			{
				if (value.Length > 1)
				{
					_cERCLAYN = value.Substring(0, 1);
				}
				else
				{
					_cERCLAYN = GetAutoTrimmedField(value, 1);
				}
			}
		}

		/// <summary>
		/// Gets or sets the EHSYN from the record.
		/// </summary>
		private string _eHSYN = string.Empty;
		
		public string EHSYN
		{
			get
			{
				return _eHSYN;
			}
			set
			{
				if (value.Length > 1)
				{
					_eHSYN = value.Substring(0, 1);
				}
				else
				{
					_eHSYN = GetAutoTrimmedField(value, 1);
				}
			}
		}

		/// <summary>
		/// Gets or sets the SEC313YN from the record.
		/// </summary>
		private string _sEC313YN = string.Empty;
		
		public string SEC313YN
		{
			get
			{
				return _sEC313YN;
			}
			set
			{
				if (value.Length > 1)
				{
					_sEC313YN = value.Substring(0, 1);
				}
				else
				{
					_sEC313YN = GetAutoTrimmedField(value, 1);
				}
			}
		}

		/// <summary>
		/// Gets or sets the RQ from the record.
		/// </summary>
		private string _rQ = string.Empty;
		
		public string RQ
		{
			get
			{
				return _rQ;
			}
			set
			{
				if (value.Length > 4)
				{
					_rQ = value.Substring(0, 4);
				}
				else
				{
					_rQ = GetAutoTrimmedField(value, 4);
				}
			}
		}

		/// <summary>
		/// Gets or sets the EHSTPQ from the record.
		/// </summary>
		private string _eHSTPQ = string.Empty;
		
		public string EHSTPQ
		{
			get
			{
				return _eHSTPQ;
			}
			set
			{
				if (value.Length > 10)
				{
					_eHSTPQ = value.Substring(0, 10);
				}
				else
				{
					_eHSTPQ = GetAutoTrimmedField(value, 10);
				}
			}
		}

		/// <summary>
		/// Gets or sets the RCRA from the record.
		/// </summary>
		private string _rCRA = string.Empty;
		
		public string RCRA
		{
			get
			{
				return _rCRA;
			}
			set
			{
				if (value.Length > 4)
				{
					_rCRA = value.Substring(0, 4);
				}
				else
				{
					_rCRA = GetAutoTrimmedField(value, 4);
				}
			}
		}

		/// <summary>
		/// Gets or sets the DOTGuide from the record.
		/// </summary>
		private string _dOTGuide = string.Empty;
		
		public string DOTGuide
		{
			get
			{
				return _dOTGuide;
			}
			set
			{
				if (value.Length > 5)
				{
					_dOTGuide = value.Substring(0, 5);
				}
				else
				{
					_dOTGuide = GetAutoTrimmedField(value, 5);
				}
			}
		}

		/// <summary>
		/// Gets or sets the ModifiedDate from the record.
		/// </summary>
		private string _modifiedDate = string.Empty;
		
		public string ModifiedDate
		{
			get
			{
				return _modifiedDate;
			}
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

		/// <summary>
		/// Gets or sets the ModifiedTime from the record.
		/// </summary>
		private string _modifiedTime = string.Empty;
		
		public string ModifiedTime
		{
			get
			{
				return _modifiedTime;
			}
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

		/// <summary>
		/// Gets or sets the ModifiedID from the record.
		/// </summary>
		private string _modifiedID = string.Empty;
		
		public string ModifiedID
		{
			get
			{
				return _modifiedID;
			}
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

		/// <summary>
		/// Gets or sets the Filler from the record.
		/// </summary>
		private string _filler = string.Empty;
		
		public string Filler
		{
			get
			{
				return _filler;
			}
			set
			{
				// Width 50 ends the record at position 306.
				if (value.Length > 50)
				{
					_filler = value.Substring(0, 50);
				}
				else
				{
					_filler = GetAutoTrimmedField(value, 50);
				}
			}
		}

		#endregion

	}
}
