/*
 * Packs and unpacks one fixed-width text record and exposes each part as a string property: 29
 * one-character fields, an 8-character filler and a variable-length tail. Reading tRecBuffer pads
 * each fixed field to its width, joins them, then appends the tail unpadded. Assigning tRecBuffer
 * walks the string left to right with a 1-based cursor and feeds each slice back through the
 * matching property setter. The number-based lookup methods describe the same 31-field layout by
 * index, and both buffer loops are driven through them. The scratch fields _recordToBuild,
 * _recordToSplit and _nextStartField are shared by the helper methods and reset at the start of
 * each buffer read or write.
 */
#region

using System;

#endregion

namespace QuaveVik.Zalvero.Common.Objects
{
	#region Zalvero Common Objects

	/// <summary>
	/// Layout by 0-based offset: fields 0 to 28 take one character each at offsets 0 to 28, the
	/// filler (field 29) takes offsets 29 to 36, and VarPortion (field 30) is everything from
	/// offset 37 on.
	/// </summary>
	[Serializable]
	public class SetMsgXADetQryString: IDisposable, IZalveroCommonObject
	{
		/// <summary>
		/// Width of the fixed part: 29 one-character fields plus the 8-character filler gives 37,
		/// and the buffer getter pads any shorter build up to this length.
		/// </summary>
		private short _fixedRecordLength = 37;
		/// <summary>
		/// Fields are numbered 0 to 30, and the buffer loops run i from 0 to tFieldCount - 1.
		/// </summary>
		private int _fieldCount = 31;
		private bool _disposed;
		/// <summary>
		/// When true, setters trim short values instead of padding them to width; see
		/// GetAutoTrimmedField.
		/// </summary>
		private bool _autoTrimFields;
		/// <summary>
		/// Backing fields hold values already cut, padded or trimmed by the property setters, so a
		/// fixed field is never longer than its width.
		/// </summary>
		private string _cybetoIncludeImagesYN = string.Empty;
		private string _cybetoIncludeCaseNumYN = string.Empty;
		private string _cybetoIncludeOffenseDescYN = string.Empty;
		private string _cybetoIncludeExtYN = string.Empty;
		private string _cybetoIncludeSMTYN = string.Empty;
		private string _cybetoIncludeAliasYN = string.Empty;
		private string _cybetoIncludeArrestsYN = string.Empty;
		private string _cybetoIncludeIncidentsYN = string.Empty;
		private string _cybetoIncludeCitationsYN = string.Empty;
		private string _cybetoIncludeAccidentsYN = string.Empty;
		private string _cybetoIncludeFIYN = string.Empty;
		private string _cybetoIncludeGunYN = string.Empty;
		private string _cybetoIncludeVehiclesYN = string.Empty;
		private string _cybetoIncludeRegYN = string.Empty;
		private string _cybetoIncludeTrespassSusLicYN = string.Empty;
		private string _cybetoIncludeCivilProcessYN = string.Empty;
		private string _cybetoIncludeSummonsYN = string.Empty;
		private string _cybetoIncludeROYN = string.Empty;
		private string _cybetoIncludeWarrantYN = string.Empty;
		private string _cybetoIncludeParkingTicketYN = string.Empty;
		private string _cybetoIncludeJuvYN = string.Empty;
		private string _cybetoIncludeOtherDataYN = string.Empty;
		private string _cybetoIncludeMissingRunawayYN = string.Empty;
		private string _cybetoAllowNotesYN = string.Empty;
		private string _cybetoAllowCaseRequestYN = string.Empty;
		private string _cybetoIncludeOffenseYN = string.Empty;
		private string _cybetoIncludeContactInfoYN = string.Empty;
		private string _cybetoAllowPrintingYN = string.Empty;
		private string _cybetoIncludeCautions = string.Empty;
		private string _cybetoFiller = string.Empty;
		private string _varPortion = string.Empty;

		/// <summary>
		/// Parse state for the tRecBuffer setter: the string being split, then the 1-based position
		/// of the next unread character, or -1 once the string is used up.
		/// </summary>
		private string _recordToSplit;
		private short _nextStartField;
		/// <summary>
		/// Build state for the tRecBuffer getter, emptied by PrepAddToRecord before each build.
		/// </summary>
		private string _recordToBuild;

		public SetMsgXADetQryString()
		{
		}

		/// <summary>
		/// Only sets _disposed; no resource is held or released, and repeated calls leave the
		/// object as it was.
		/// </summary>
		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		private void Dispose(bool disposing)
		{
			if (!_disposed)
			{
				_disposed = true;
			}
		}

		public bool AutoTrimFields
		{
			get
			{
				return _autoTrimFields;
			}
			set
			{
				_autoTrimFields = value;
				// Self-assignment rebuilds the record from the current fields and parses it back,
				// so every stored field passes through its setter again under the new trim mode;
				// turning trimming on makes a stored ' ' into '', and turning it off pads '' back
				// to ' '.
				tRecBuffer = tRecBuffer;
			}
		}

		/// <summary>
		/// Maps a field number to its property name, and numbers outside 0 to 30 give an empty
		/// string. The buffer code compares against "VarPortion" to find the unpadded tail, so this
		/// name must match case 30 in tFieldByName.
		/// </summary>
		public string tFieldName(short fieldNumber)
		{
			switch(fieldNumber)
			{
				case 0: return "cybetoIncludeImagesYN";
				case 1: return "cybetoIncludeCaseNumYN";
				case 2: return "cybetoIncludeOffenseDescYN";
				case 3: return "cybetoIncludeExtYN";
				case 4: return "cybetoIncludeSMTYN";
				case 5: return "cybetoIncludeAliasYN";
				case 6: return "cybetoIncludeArrestsYN";
				case 7: return "cybetoIncludeIncidentsYN";
				case 8: return "cybetoIncludeCitationsYN";
				case 9: return "cybetoIncludeAccidentsYN";
				case 10: return "cybetoIncludeFIYN";
				case 11: return "cybetoIncludeGunYN";
				case 12: return "cybetoIncludeVehiclesYN";
				case 13: return "cybetoIncludeRegYN";
				case 14: return "cybetoIncludeTrespassSusLicYN";
				case 15: return "cybetoIncludeCivilProcessYN";
				case 16: return "cybetoIncludeSummonsYN";
				case 17: return "cybetoIncludeROYN";
				case 18: return "cybetoIncludeWarrantYN";
				case 19: return "cybetoIncludeParkingTicketYN";
				case 20: return "cybetoIncludeJuvYN";
				case 21: return "cybetoIncludeOtherDataYN";
				case 22: return "cybetoIncludeMissingRunawayYN";
				case 23: return "cybetoAllowNotesYN";
				case 24: return "cybetoAllowCaseRequestYN";
				case 25: return "cybetoIncludeOffenseYN";
				case 26: return "cybetoIncludeContactInfoYN";
				case 27: return "cybetoAllowPrintingYN";
				case 28: return "cybetoIncludeCautions";
				case 29: return "cybetoFiller";
				case 30: return "VarPortion";
			}

			return string.Empty;
		}

		/// <summary>
		/// Inverse of tFieldName; matching is exact and case-sensitive, and any other name,
		/// including null, gives -1.
		/// </summary>
		public short tFieldByName(string fieldName)
		{
			switch(fieldName)
			{
				case "cybetoIncludeImagesYN": return 0;
				case "cybetoIncludeCaseNumYN": return 1;
				case "cybetoIncludeOffenseDescYN": return 2;
				case "cybetoIncludeExtYN": return 3;
				case "cybetoIncludeSMTYN": return 4;
				case "cybetoIncludeAliasYN": return 5;
				case "cybetoIncludeArrestsYN": return 6;
				case "cybetoIncludeIncidentsYN": return 7;
				case "cybetoIncludeCitationsYN": return 8;
				case "cybetoIncludeAccidentsYN": return 9;
				case "cybetoIncludeFIYN": return 10;
				case "cybetoIncludeGunYN": return 11;
				case "cybetoIncludeVehiclesYN": return 12;
				case "cybetoIncludeRegYN": return 13;
				case "cybetoIncludeTrespassSusLicYN": return 14;
				case "cybetoIncludeCivilProcessYN": return 15;
				case "cybetoIncludeSummonsYN": return 16;
				case "cybetoIncludeROYN": return 17;
				case "cybetoIncludeWarrantYN": return 18;
				case "cybetoIncludeParkingTicketYN": return 19;
				case "cybetoIncludeJuvYN": return 20;
				case "cybetoIncludeOtherDataYN": return 21;
				case "cybetoIncludeMissingRunawayYN": return 22;
				case "cybetoAllowNotesYN": return 23;
				case "cybetoAllowCaseRequestYN": return 24;
				case "cybetoIncludeOffenseYN": return 25;
				case "cybetoIncludeContactInfoYN": return 26;
				case "cybetoAllowPrintingYN": return 27;
				case "cybetoIncludeCautions": return 28;
				case "cybetoFiller": return 29;
				case "VarPortion": return 30;
			}

			return -1;
		}

		/// <summary>
		/// Gives the 0-based offset of each field. Each of fields 0 to 28 starts at its own index
		/// because every field before it is one character wide. VarPortion starts at 37 because the
		/// filler at 29 is 8 wide. Unknown numbers give 0. tRecBuffer does not read these offsets;
		/// it finds positions by adding widths in order.
		/// </summary>
		public short tFieldStartPosition(short fieldNumber)
		{
			switch(fieldNumber)
			{
				case 0: return 0;
				case 1: return 1;
				case 2: return 2;
				case 3: return 3;
				case 4: return 4;
				case 5: return 5;
				case 6: return 6;
				case 7: return 7;
				case 8: return 8;
				case 9: return 9;
				case 10: return 10;
				case 11: return 11;
				case 12: return 12;
				case 13: return 13;
				case 14: return 14;
				case 15: return 15;
				case 16: return 16;
				case 17: return 17;
				case 18: return 18;
				case 19: return 19;
				case 20: return 20;
				case 21: return 21;
				case 22: return 22;
				case 23: return 23;
				case 24: return 24;
				case 25: return 25;
				case 26: return 26;
				case 27: return 27;
				case 28: return 28;
				case 29: return 29;
				case 30: return 37;
			}
			return 0;
		}

		/// <summary>
		/// Width of each field; unknown numbers give 0. tRecBuffer uses these widths for fields 0
		/// to 29 only and handles VarPortion with no width, so the 16347 listed here does not limit
		/// it there; with the 37-character fixed part it adds up to 16384.
		/// </summary>
		public short tFieldLength(short fieldNumber)
		{
			switch(fieldNumber)
			{
				case 0: return 1;
				case 1: return 1;
				case 2: return 1;
				case 3: return 1;
				case 4: return 1;
				case 5: return 1;
				case 6: return 1;
				case 7: return 1;
				case 8: return 1;
				case 9: return 1;
				case 10: return 1;
				case 11: return 1;
				case 12: return 1;
				case 13: return 1;
				case 14: return 1;
				case 15: return 1;
				case 16: return 1;
				case 17: return 1;
				case 18: return 1;
				case 19: return 1;
				case 20: return 1;
				case 21: return 1;
				case 22: return 1;
				case 23: return 1;
				case 24: return 1;
				case 25: return 1;
				case 26: return 1;
				case 27: return 1;
				case 28: return 1;
				case 29: return 8;
				case 30: return 16347;

			}
			return 0;
		}

		/// <summary>
		/// Reads through the public properties, so values come back as the setters stored them;
		/// unknown numbers give an empty string.
		/// </summary>
		public string tGetFieldValue(short fieldNumber)
		{
			switch(fieldNumber)
			{
				case 0: return cybetoIncludeImagesYN;
				case 1: return cybetoIncludeCaseNumYN;
				case 2: return cybetoIncludeOffenseDescYN;
				case 3: return cybetoIncludeExtYN;
				case 4: return cybetoIncludeSMTYN;
				case 5: return cybetoIncludeAliasYN;
				case 6: return cybetoIncludeArrestsYN;
				case 7: return cybetoIncludeIncidentsYN;
				case 8: return cybetoIncludeCitationsYN;
				case 9: return cybetoIncludeAccidentsYN;
				case 10: return cybetoIncludeFIYN;
				case 11: return cybetoIncludeGunYN;
				case 12: return cybetoIncludeVehiclesYN;
				case 13: return cybetoIncludeRegYN;
				case 14: return cybetoIncludeTrespassSusLicYN;
				case 15: return cybetoIncludeCivilProcessYN;
				case 16: return cybetoIncludeSummonsYN;
				case 17: return cybetoIncludeROYN;
				case 18: return cybetoIncludeWarrantYN;
				case 19: return cybetoIncludeParkingTicketYN;
				case 20: return cybetoIncludeJuvYN;
				case 21: return cybetoIncludeOtherDataYN;
				case 22: return cybetoIncludeMissingRunawayYN;
				case 23: return cybetoAllowNotesYN;
				case 24: return cybetoAllowCaseRequestYN;
				case 25: return cybetoIncludeOffenseYN;
				case 26: return cybetoIncludeContactInfoYN;
				case 27: return cybetoAllowPrintingYN;
				case 28: return cybetoIncludeCautions;
				case 29: return cybetoFiller;
				case 30: return VarPortion;

			}

			return string.Empty;
		}

		/// <summary>
		/// Writes through the public property setters, so values are cut, padded or trimmed exactly
		/// as direct assignment would do; unknown numbers are ignored.
		/// </summary>
		public void tSetFieldValue(short fieldNumber, string fieldValue)
		{
			switch(fieldNumber)
			{
				case 0: cybetoIncludeImagesYN = fieldValue; break;
				case 1: cybetoIncludeCaseNumYN = fieldValue; break;
				case 2: cybetoIncludeOffenseDescYN = fieldValue; break;
				case 3: cybetoIncludeExtYN = fieldValue; break;
				case 4: cybetoIncludeSMTYN = fieldValue; break;
				case 5: cybetoIncludeAliasYN = fieldValue; break;
				case 6: cybetoIncludeArrestsYN = fieldValue; break;
				case 7: cybetoIncludeIncidentsYN = fieldValue; break;
				case 8: cybetoIncludeCitationsYN = fieldValue; break;
				case 9: cybetoIncludeAccidentsYN = fieldValue; break;
				case 10: cybetoIncludeFIYN = fieldValue; break;
				case 11: cybetoIncludeGunYN = fieldValue; break;
				case 12: cybetoIncludeVehiclesYN = fieldValue; break;
				case 13: cybetoIncludeRegYN = fieldValue; break;
				case 14: cybetoIncludeTrespassSusLicYN = fieldValue; break;
				case 15: cybetoIncludeCivilProcessYN = fieldValue; break;
				case 16: cybetoIncludeSummonsYN = fieldValue; break;
				case 17: cybetoIncludeROYN = fieldValue; break;
				case 18: cybetoIncludeWarrantYN = fieldValue; break;
				case 19: cybetoIncludeParkingTicketYN = fieldValue; break;
				case 20: cybetoIncludeJuvYN = fieldValue; break;
				case 21: cybetoIncludeOtherDataYN = fieldValue; break;
				case 22: cybetoIncludeMissingRunawayYN = fieldValue; break;
				case 23: cybetoAllowNotesYN = fieldValue; break;
				case 24: cybetoAllowCaseRequestYN = fieldValue; break;
				case 25: cybetoIncludeOffenseYN = fieldValue; break;
				case 26: cybetoIncludeContactInfoYN = fieldValue; break;
				case 27: cybetoAllowPrintingYN = fieldValue; break;
				case 28: cybetoIncludeCautions = fieldValue; break;
				case 29: cybetoFiller = fieldValue; break;
				case 30: VarPortion = fieldValue; break;

			}

		}

		/// <summary>
		/// Sets every field to an empty string through tSetFieldValue: with trimming off, the
		/// one-character fields become one space and the filler eight spaces; with trimming on they
		/// stay empty. The loop also reaches index 31, which matches no case and changes nothing.
		/// </summary>
		public void tClearRec()
		{
			for(short i = 0; i <= tFieldCount; i++)
			{ tSetFieldValue(i, string.Empty); }
		}

		/// <summary>
		/// Copies another record by reading its tRecBuffer and parsing that string here, so the
		/// values pass through this instance's setters and trim mode. A null source, a type with
		/// another simple name, or any exception leaves tRecBuffer set to empty, which parses to
		/// every field empty.
		/// </summary>
		public void tClone(object sourceRecObj)
		{
			try
			{
				if(sourceRecObj != null)
				{
					// Types are compared by simple Name only. The property is then looked up on
					// this type and invoked on the source, so an object of another type with the
					// same name fails in that call and falls into the catch.
					if(sourceRecObj.GetType().Name == GetType().Name)
					{ tRecBuffer = (string) GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null); }
					else
					{ tRecBuffer = string.Empty; }
				}
				else
				{ tRecBuffer = string.Empty; }
			}
			catch
			{ tRecBuffer = string.Empty; }
		}

		public int tFieldCount
		{
			get
			{ return _fieldCount; }
		}

		public short tFixedRecLen
		{
			get
			{ return _fixedRecordLength; }
		}

		/// <summary>
		/// Builds the record from the fields in number order, then GetRecord pads it to at least 37
		/// characters. Example: with trimming on, cybetoIncludeImagesYN set to 'Y' and every other
		/// field empty, the fixed part is 'Y' followed by 36 spaces.
		/// </summary>
		public string tRecBuffer
		{
			get
			{
				String entireRecord = string.Empty;
				PrepAddToRecord();
				for(short i = 0; i <= tFieldCount - 1; i++)
				{
					if(tFieldName(i) != "VarPortion")
					{
						// Padding here, not in AddToRecord, keeps trimmed values at full width in
						// the output.
						AddToRecord(tGetFieldValue(i).PadRight(tFieldLength(i)), -1);
					}
					else // use -1 as fieldlength, so it won't pad with spaces
					if(tFieldName(i) == "VarPortion")
					{
						// Appended last, so the tail always begins at offset 37, since the padded
						// fixed part is exactly 37 characters.
						AddToRecord(tGetFieldValue(i), -1);
					}
				}

				// Passing the fixed length makes GetRecord pad a short build; a longer one,
				// including any VarPortion, is returned whole.
				return GetRecord(tFixedRecLen);
			}
			set
			{
				// Parses the string: each fixed field takes the next tFieldLength characters, and
				// VarPortion takes the rest. A 40-character value fills the fixed fields from
				// offsets 0 to 36 and gives VarPortion the last 3. A 35-character value fills
				// fields 0 to 28, but the filler would run past the end, so the filler and
				// VarPortion are read as empty.
				PrepGetField(value);
				for(short i = 0; i <= tFieldCount - 1; i++)
				{
					if(tFieldName(i) != "VarPortion")
					{
						tSetFieldValue(i, GetField(tFieldLength(i)));
					}
					else
					{
						if(tFieldName(i) == "VarPortion")
						{
							// GetField(-1) returns whatever is left from the cursor, or an empty
							// string once the cursor is -1, as it is after a value of exactly 37
							// characters.
							tSetFieldValue(i, GetField(-1));
						}
					}
				}
			}
		}

		/// <summary>
		/// Each one-character setter keeps only the first character of a longer value, untrimmed,
		/// and hands a value of length 0 or 1 to GetAutoTrimmedField. Example: ' Y' is stored as '
		/// ' in either trim mode, while '' becomes ' ' with trimming off and stays '' with it on.
		/// </summary>
		public string cybetoIncludeImagesYN
		{
			get { return _cybetoIncludeImagesYN; }
			set
			{
				if(value.Length > 1)
				{ _cybetoIncludeImagesYN = value.Substring(0, 1); }
				else
				{ _cybetoIncludeImagesYN = GetAutoTrimmedField(value, 1); }
			}
		}

		public string cybetoIncludeCaseNumYN
		{
			get { return _cybetoIncludeCaseNumYN; }
			set
			{
				if(value.Length > 1)
				{ _cybetoIncludeCaseNumYN = value.Substring(0, 1); }
				else
				{ _cybetoIncludeCaseNumYN = GetAutoTrimmedField(value, 1); }
			}
		}

		public string cybetoIncludeOffenseDescYN
		{
			get { return _cybetoIncludeOffenseDescYN; }
			set
			{
				if(value.Length > 1)
				{ _cybetoIncludeOffenseDescYN = value.Substring(0, 1); }
				else
				{ _cybetoIncludeOffenseDescYN = GetAutoTrimmedField(value, 1); }
			}
		}

		public string cybetoIncludeExtYN
		{
			get { return _cybetoIncludeExtYN; }
			set
			{
				if(value.Length > 1)
				{ _cybetoIncludeExtYN = value.Substring(0, 1); }
				else
				{ _cybetoIncludeExtYN = GetAutoTrimmedField(value, 1); }
			}
		}

		public string cybetoIncludeSMTYN
		{
			get { return _cybetoIncludeSMTYN; }
			set
			{
				if(value.Length > 1)
				{ _cybetoIncludeSMTYN = value.Substring(0, 1); }
				else
				{ _cybetoIncludeSMTYN = GetAutoTrimmedField(value, 1); }
			}
		}

		public string cybetoIncludeAliasYN
		{
			get { return _cybetoIncludeAliasYN; }
			set
			{
				if(value.Length > 1)
				{ _cybetoIncludeAliasYN = value.Substring(0, 1); }
				else
				{ _cybetoIncludeAliasYN = GetAutoTrimmedField(value, 1); }
			}
		}

		public string cybetoIncludeArrestsYN
		{
			get { return _cybetoIncludeArrestsYN; }
			set
			{
				if(value.Length > 1)
				{ _cybetoIncludeArrestsYN = value.Substring(0, 1); }
				else
				{ _cybetoIncludeArrestsYN = GetAutoTrimmedField(value, 1); }
			}
		}

		public string cybetoIncludeIncidentsYN
		{
			get { return _cybetoIncludeIncidentsYN; }
			set
			{
				if(value.Length > 1)
				{ _cybetoIncludeIncidentsYN = value.Substring(0, 1); }
				else
				{ _cybetoIncludeIncidentsYN = GetAutoTrimmedField(value, 1); }
			}
		}

		public string cybetoIncludeCitationsYN
		{
			get { return _cybetoIncludeCitationsYN; }
			set
			{
				if(value.Length > 1)
				{ _cybetoIncludeCitationsYN = value.Substring(0, 1); }
				else
				{ _cybetoIncludeCitationsYN = GetAutoTrimmedField(value, 1); }
			}
		}

		public string cybetoIncludeAccidentsYN
		{
			get { return _cybetoIncludeAccidentsYN; }
			set
			{
				if(value.Length > 1)
				{ _cybetoIncludeAccidentsYN = value.Substring(0, 1); }
				else
				{ _cybetoIncludeAccidentsYN = GetAutoTrimmedField(value, 1); }
			}
		}

		public string cybetoIncludeFIYN
		{
			get { return _cybetoIncludeFIYN; }
			set
			{
				if(value.Length > 1)
				{ _cybetoIncludeFIYN = value.Substring(0, 1); }
				else
				{ _cybetoIncludeFIYN = GetAutoTrimmedField(value, 1); }
			}
		}

		public string cybetoIncludeGunYN
		{
			get { return _cybetoIncludeGunYN; }
			set
			{
				if(value.Length > 1)
				{ _cybetoIncludeGunYN = value.Substring(0, 1); }
				else
				{ _cybetoIncludeGunYN = GetAutoTrimmedField(value, 1); }
			}
		}

		public string cybetoIncludeVehiclesYN
		{
			get { return _cybetoIncludeVehiclesYN; }
			set
			{
				if(value.Length > 1)
				{ _cybetoIncludeVehiclesYN = value.Substring(0, 1); }
				else
				{ _cybetoIncludeVehiclesYN = GetAutoTrimmedField(value, 1); }
			}
		}

		public string cybetoIncludeRegYN
		{
			get { return _cybetoIncludeRegYN; }
			set
			{
				if(value.Length > 1)
				{ _cybetoIncludeRegYN = value.Substring(0, 1); }
				else
				{ _cybetoIncludeRegYN = GetAutoTrimmedField(value, 1); }
			}
		}

		public string cybetoIncludeTrespassSusLicYN
		{
			get { return _cybetoIncludeTrespassSusLicYN; }
			set
			{
				if(value.Length > 1)
				{ _cybetoIncludeTrespassSusLicYN = value.Substring(0, 1); }
				else
				{ _cybetoIncludeTrespassSusLicYN = GetAutoTrimmedField(value, 1); }
			}
		}

		public string cybetoIncludeCivilProcessYN
		{
			get { return _cybetoIncludeCivilProcessYN; }
			set
			{
				if(value.Length > 1)
				{ _cybetoIncludeCivilProcessYN = value.Substring(0, 1); }
				else
				{ _cybetoIncludeCivilProcessYN = GetAutoTrimmedField(value, 1); }
			}
		}

		public string cybetoIncludeSummonsYN
		{
			get { return _cybetoIncludeSummonsYN; }
			set
			{
				if(value.Length > 1)
				{ _cybetoIncludeSummonsYN = value.Substring(0, 1); }
				else
				{ _cybetoIncludeSummonsYN = GetAutoTrimmedField(value, 1); }
			}
		}

		public string cybetoIncludeROYN
		{
			get { return _cybetoIncludeROYN; }
			set
			{
				if(value.Length > 1)
				{ _cybetoIncludeROYN = value.Substring(0, 1); }
				else
				{ _cybetoIncludeROYN = GetAutoTrimmedField(value, 1); }
			}
		}

		public string cybetoIncludeWarrantYN
		{
			get { return _cybetoIncludeWarrantYN; }
			set
			{
				if(value.Length > 1)
				{ _cybetoIncludeWarrantYN = value.Substring(0, 1); }
				else
				{ _cybetoIncludeWarrantYN = GetAutoTrimmedField(value, 1); }
			}
		}

		public string cybetoIncludeParkingTicketYN
		{
			get { return _cybetoIncludeParkingTicketYN; }
			set
			{
				if(value.Length > 1)
				{ _cybetoIncludeParkingTicketYN = value.Substring(0, 1); }
				else
				{ _cybetoIncludeParkingTicketYN = GetAutoTrimmedField(value, 1); }
			}
		}

		public string cybetoIncludeJuvYN
		{
			get { return _cybetoIncludeJuvYN; }
			set
			{
				if(value.Length > 1)
				{ _cybetoIncludeJuvYN = value.Substring(0, 1); }
				else
				{ _cybetoIncludeJuvYN = GetAutoTrimmedField(value, 1); }
			}
		}

		public string cybetoIncludeOtherDataYN
		{
			get { return _cybetoIncludeOtherDataYN; }
			set
			{
				if(value.Length > 1)
				{ _cybetoIncludeOtherDataYN = value.Substring(0, 1); }
				else
				{ _cybetoIncludeOtherDataYN = GetAutoTrimmedField(value, 1); }
			}
		}

		public string cybetoIncludeMissingRunawayYN
		{
			get { return _cybetoIncludeMissingRunawayYN; }
			set
			{
				if(value.Length > 1)
				{ _cybetoIncludeMissingRunawayYN = value.Substring(0, 1); }
				else
				{ _cybetoIncludeMissingRunawayYN = GetAutoTrimmedField(value, 1); }
			}
		}

		public string cybetoAllowNotesYN
		{
			get { return _cybetoAllowNotesYN; }
			set
			{
				if(value.Length > 1)
				{ _cybetoAllowNotesYN = value.Substring(0, 1); }
				else
				{ _cybetoAllowNotesYN = GetAutoTrimmedField(value, 1); }
			}
		}

		public string cybetoAllowCaseRequestYN
		{
			get { return _cybetoAllowCaseRequestYN; }
			set
			{
				if(value.Length > 1)
				{ _cybetoAllowCaseRequestYN = value.Substring(0, 1); }
				else
				{ _cybetoAllowCaseRequestYN = GetAutoTrimmedField(value, 1); }
			}
		}

		public string cybetoIncludeOffenseYN
		{
			get { return _cybetoIncludeOffenseYN; }
			set
			{
				if(value.Length > 1)
				{ _cybetoIncludeOffenseYN = value.Substring(0, 1); }
				else
				{ _cybetoIncludeOffenseYN = GetAutoTrimmedField(value, 1); }
			}
		}

		public string cybetoIncludeContactInfoYN
		{
			get { return _cybetoIncludeContactInfoYN; }
			set
			{
				if(value.Length > 1)
				{ _cybetoIncludeContactInfoYN = value.Substring(0, 1); }
				else
				{ _cybetoIncludeContactInfoYN = GetAutoTrimmedField(value, 1); }
			}
		}

		public string cybetoAllowPrintingYN
		{
			get { return _cybetoAllowPrintingYN; }
			set
			{
				if(value.Length > 1)
				{ _cybetoAllowPrintingYN = value.Substring(0, 1); }
				else
				{ _cybetoAllowPrintingYN = GetAutoTrimmedField(value, 1); }
			}
		}

		public string cybetoIncludeCautions
		{
			get { return _cybetoIncludeCautions; }
			set
			{
				if(value.Length > 1)
				{ _cybetoIncludeCautions = value.Substring(0, 1); }
				else
				{ _cybetoIncludeCautions = GetAutoTrimmedField(value, 1); }
			}
		}

		public string cybetoFiller
		{
			get { return _cybetoFiller; }
			set
			{
				// Same rule as the one-character fields with a width of 8: 'ABCDEFGHIJ' is stored
				// as 'ABCDEFGH', and 'AB' becomes 'AB' plus six spaces when trimming is off.
				if(value.Length > 8)
				{ _cybetoFiller = value.Substring(0, 8); }
				else
				{ _cybetoFiller = GetAutoTrimmedField(value, 8); }
			}
		}

		/// <summary>
		/// The tail is stored as given, with no width limit, trimming or padding, so a non-null
		/// value comes back unchanged after a round trip through tRecBuffer.
		/// </summary>
		public string VarPortion
		{
			get { return _varPortion; }
			set { _varPortion = value; }
		}

		/// <summary>
		/// Trim removes whitespace from both ends and may leave the value shorter than the width,
		/// while padding fills it out to the width. Callers pass only values no longer than the
		/// width, so the result never exceeds it.
		/// </summary>
		private string GetAutoTrimmedField(string fieldValue, short fieldLength)
		{
			return _autoTrimFields ? fieldValue.Trim() : fieldValue.PadRight(fieldLength);
		}

		private void PrepAddToRecord()
		{
			_recordToBuild = string.Empty;
		}

		/// <summary>
		/// A positive length pads the field before appending. tRecBuffer always passes -1 because
		/// it pads fixed fields itself, so only the else branch runs there.
		/// </summary>
		private void AddToRecord(string field, short fieldLength)
		{
			if(fieldLength > 0)
			{ _recordToBuild += field.PadRight(fieldLength); }
			else
			{ _recordToBuild += field; }
		}

		/// <summary>
		/// Must run before the first GetField of a parse. The cursor starts at 1 because GetField
		/// subtracts 1 before calling Substring.
		/// </summary>
		private void PrepGetField(string entireRecord)
		{
			_recordToSplit = entireRecord;
			_nextStartField = 1; // position to start reading fields
		}

		/// <summary>
		/// Returns the next field and moves the cursor past it. Example: with the cursor at 30 and
		/// width 8, it returns offsets 29 to 36 and moves the cursor to 38. Once the cursor is -1,
		/// every later call returns an empty string.
		/// </summary>
		private string GetField(short fieldLength)
		{
			var oneField = string.Empty;

			try
			{
				if(_nextStartField > 0)
				{
					if(fieldLength > 0)
					{
						oneField = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
						_nextStartField += fieldLength;

						// A cursor past the last character marks the string as used up, so the
						// later calls skip Substring and return empty.
						if(_nextStartField > _recordToSplit.Length)
						{ _nextStartField = -1; }
					}
					else
					{
						oneField = _recordToSplit.Substring(_nextStartField - 1);
						_nextStartField = -1;
					}
				}
			}

			catch
			{
				// A slice that runs past the end, or a null record, throws in Substring. The field
				// comes back empty, and the cursor is set to -1 so every later field is empty too.
				_nextStartField = -1;
				return string.Empty;
			}

			return oneField;
		}

		/// <summary>
		/// Pads a short build with spaces up to smallestLength. A build already that long, or a
		/// length that is not positive, leaves it unchanged. For example, a 20-character build with
		/// smallestLength 37 gets 17 spaces added.
		/// </summary>
		private string GetRecord(short smallestLength)
		{
			var returnRecord = string.Empty;
			if(_recordToBuild.Length < smallestLength)
			{
				if(smallestLength > 0)
				{ returnRecord = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength); }
				else
				{ returnRecord = _recordToBuild; }
			}
			else
			{ returnRecord = _recordToBuild; }

			return returnRecord;
		}
	}

	#endregion
}
