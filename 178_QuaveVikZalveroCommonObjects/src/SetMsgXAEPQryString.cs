/*
 * Holds one fixed-width query-settings record of 30 fields and converts it to and from a single
 * string. Fields 0 to 28 fill 81 characters at fixed offsets: eleven 1-character flags, a
 * 4-character field, a 50-character field, then sixteen 1-character flags. VarPortion holds
 * whatever follows. Reading tRecBuffer joins the fields, each padded to its width. Assigning it
 * moves a cursor along the string and passes each slice through the matching property setter,
 * which truncates, trims or pads it. The metadata methods map field numbers to names, offsets and
 * widths, and tGetFieldValue/tSetFieldValue route by number to the properties.
 */
using System;



namespace QuaveVik.Zalvero.Common.Objects
{
	[Serializable()]
	public class SetMsgXAEPQryString : IDisposable, IZalveroCommonObject
	{

	#region " DLL Variables"

		/// <summary>
		/// Width of the fixed part: 11 + 4 + 50 + 16 = 81, the sum of the widths of fields 0 to 28.
		/// GetRecord pads a shorter built record up to this length.
		/// </summary>
		private short _fixedRecordLength = 81;
		/// <summary>
		/// Number of fields including VarPortion; the buffer loops run field numbers 0 through 29.
		/// </summary>
		private int _fieldCount = 30;

	#endregion
	#region " Member Variables"

		private bool _disposed = false;

		/// <summary>
		/// When true, setters store values trimmed; when false, they store them right-padded to the
		/// field width. Either way the tRecBuffer getter pads each value back to its width, so the
		/// serialized record comes out the same.
		/// </summary>
		private bool _autoTrimFields = false;
		public bool AutoTrimFields
		{
			get { return _autoTrimFields; }
			set
			{
				// The new mode is set first so the round trip below re-runs every setter under it:
				// the getter pads each stored value to its width, and the setter then trims or
				// pads it again.
				_autoTrimFields = value;

				// when the auto trim behavior changes, the entire record needs to be re-added
				this.tRecBuffer = this.tRecBuffer;
			}
		}

		/// <summary>
		/// Scratch state for parsing: the string being split, and the 1-based position where the
		/// next field begins, or -1 once the string is used up.
		/// </summary>
		private string _recordToSplit;
		private short _nextStartField;
		/// <summary>
		/// Holds the record while the tRecBuffer getter joins the fields; PrepAddToRecord resets
		/// it.
		/// </summary>
		private string _recordToBuild;

	#endregion
	#region " Property Variables"

		/// <summary>
		/// Backing stores for the 30 fields, in field-number order. They start as empty strings,
		/// not padded, until a setter runs.
		/// </summary>
		private string _epxaIncludeJuvYN = string.Empty;
		private string _epxaIncludeCautionYN = string.Empty;
		private string _epxaIncludeSuicidalYN = string.Empty;
		private string _epxaIncludeSexOffYN = string.Empty;
		private string _epxaIncludeGunYN = string.Empty;
		private string _epxaIncludeArrestYN = string.Empty;
		private string _epxaIncludeWarrantYN = string.Empty;
		private string _epxaIncludeROYN = string.Empty;
		private string _epxaIncludeGangYN = string.Empty;
		private string _epxaAllowDetailQueryYN = string.Empty;
		private string _epxaEnableExtQueryYN = string.Empty;
		private string _epxaNumMatches = string.Empty;
		private string _epxaConnectSetting = string.Empty;
		private string _epxaExPTicketInvYN = string.Empty;
		private string _epxaExRegInvYN = string.Empty;
		private string _epxaExFIInvYN = string.Empty;
		private string _epxaExPlaintiffInvYN = string.Empty;
		private string _epxaExComplainantInvYN = string.Empty;
		private string _epxaExDiscoverCrimeYN = string.Empty;
		private string _epxaExInvolvedPInvYN = string.Empty;
		private string _epxaExDecalInvYN = string.Empty;
		private string _epxaExParentInvYN = string.Empty;
		private string _epxaExRepPartyInvYN = string.Empty;
		private string _epxaExVictimInvYN = string.Empty;
		private string _epxaExWitnessInvYN = string.Empty;
		private string _epxaExPPermitInvYN = string.Empty;
		private string _epxaExFIDInvYN = string.Empty;
		private string _epxaExCitWarningInvYN = string.Empty;
		private string _epxaExCitVerbalInvYN = string.Empty;
		/// <summary>
		/// VarPortion is the only field with no width limit; its setter stores the value unchanged.
		/// </summary>
		private string _varPortion = string.Empty;

	#endregion
	#region " Constructors and Destructors"

		public SetMsgXAEPQryString() { }

		/// <summary>
		/// Dispose releases nothing; it only marks the instance disposed and suppresses
		/// finalization.
		/// </summary>
		public void Dispose()
		{
			this.Dispose(true);
			GC.SuppressFinalize(this);
		}

		private void Dispose(bool disposing)
		{
			if (!this._disposed) {
			}
			this._disposed = true;
		}

	#endregion
	#region " Public Read-Only Properties and Methods"

		#region " Meta Data Functions"

			/// <summary>
			/// Maps a field number (0 to 29) to its property name; any other number yields an empty
			/// string. tRecBuffer checks for the name VarPortion to decide which field is handled
			/// without a fixed width.
			/// </summary>
			public string tFieldName(short fieldNumber)
			{
				switch (fieldNumber) {
					case 0:
						return "epxaIncludeJuvYN";
					case 1:
						return "epxaIncludeCautionYN";
					case 2:
						return "epxaIncludeSuicidalYN";
					case 3:
						return "epxaIncludeSexOffYN";
					case 4:
						return "epxaIncludeGunYN";
					case 5:
						return "epxaIncludeArrestYN";
					case 6:
						return "epxaIncludeWarrantYN";
					case 7:
						return "epxaIncludeROYN";
					case 8:
						return "epxaIncludeGangYN";
					case 9:
						return "epxaAllowDetailQueryYN";
					case 10:
						return "epxaEnableExtQueryYN";
					case 11:
						return "epxaNumMatches";
					case 12:
						return "epxaConnectSetting";
					case 13:
						return "epxaExPTicketInvYN";
					case 14:
						return "epxaExRegInvYN";
					case 15:
						return "epxaExFIInvYN";
					case 16:
						return "epxaExPlaintiffInvYN";
					case 17:
						return "epxaExComplainantInvYN";
					case 18:
						return "epxaExDiscoverCrimeYN";
					case 19:
						return "epxaExInvolvedPInvYN";
					case 20:
						return "epxaExDecalInvYN";
					case 21:
						return "epxaExParentInvYN";
					case 22:
						return "epxaExRepPartyInvYN";
					case 23:
						return "epxaExVictimInvYN";
					case 24:
						return "epxaExWitnessInvYN";
					case 25:
						return "epxaExPPermitInvYN";
					case 26:
						return "epxaExFIDInvYN";
					case 27:
						return "epxaExCitWarningInvYN";
					case 28:
						return "epxaExCitVerbalInvYN";
					case 29:
						return "VarPortion";
					default:
						return string.Empty;
				}
			}

			/// <summary>
			/// Inverse of tFieldName: returns the field number for an exact, case-sensitive
			/// property name, or -1 when the name is unknown.
			/// </summary>
			public short tFieldByName(string fieldName)
			{
				switch (fieldName) {
					case "epxaIncludeJuvYN":
						return 0;
					case "epxaIncludeCautionYN":
						return 1;
					case "epxaIncludeSuicidalYN":
						return 2;
					case "epxaIncludeSexOffYN":
						return 3;
					case "epxaIncludeGunYN":
						return 4;
					case "epxaIncludeArrestYN":
						return 5;
					case "epxaIncludeWarrantYN":
						return 6;
					case "epxaIncludeROYN":
						return 7;
					case "epxaIncludeGangYN":
						return 8;
					case "epxaAllowDetailQueryYN":
						return 9;
					case "epxaEnableExtQueryYN":
						return 10;
					case "epxaNumMatches":
						return 11;
					case "epxaConnectSetting":
						return 12;
					case "epxaExPTicketInvYN":
						return 13;
					case "epxaExRegInvYN":
						return 14;
					case "epxaExFIInvYN":
						return 15;
					case "epxaExPlaintiffInvYN":
						return 16;
					case "epxaExComplainantInvYN":
						return 17;
					case "epxaExDiscoverCrimeYN":
						return 18;
					case "epxaExInvolvedPInvYN":
						return 19;
					case "epxaExDecalInvYN":
						return 20;
					case "epxaExParentInvYN":
						return 21;
					case "epxaExRepPartyInvYN":
						return 22;
					case "epxaExVictimInvYN":
						return 23;
					case "epxaExWitnessInvYN":
						return 24;
					case "epxaExPPermitInvYN":
						return 25;
					case "epxaExFIDInvYN":
						return 26;
					case "epxaExCitWarningInvYN":
						return 27;
					case "epxaExCitVerbalInvYN":
						return 28;
					case "VarPortion":
						return 29;
					default:
						return -1;
				}
			}

			/// <summary>
			/// Returns the zero-based offset of a field in the record. Each offset is the sum of
			/// the widths before it: field 12 starts at 15 = 11 one-character flags + 4, and field
			/// 13 at 65 = 15 + 50. Unknown numbers return 0, the same as field 0. The buffer code
			/// does not use these offsets; it reads and writes the fields in order.
			/// </summary>
			public short tFieldStartPosition(short fieldNumber)
			{
				switch (fieldNumber) {
					case 0:
						return 0;
					case 1:
						return 1;
					case 2:
						return 2;
					case 3:
						return 3;
					case 4:
						return 4;
					case 5:
						return 5;
					case 6:
						return 6;
					case 7:
						return 7;
					case 8:
						return 8;
					case 9:
						return 9;
					case 10:
						return 10;
					case 11:
						return 11;
					case 12:
						return 15;
					case 13:
						return 65;
					case 14:
						return 66;
					case 15:
						return 67;
					case 16:
						return 68;
					case 17:
						return 69;
					case 18:
						return 70;
					case 19:
						return 71;
					case 20:
						return 72;
					case 21:
						return 73;
					case 22:
						return 74;
					case 23:
						return 75;
					case 24:
						return 76;
					case 25:
						return 77;
					case 26:
						return 78;
					case 27:
						return 79;
					case 28:
						return 80;
					case 29:
						return 81;
					default:
						return 0;
				}
			}

			/// <summary>
			/// Returns each field's width; unknown numbers return 0. VarPortion reports 16303, but
			/// tRecBuffer neither pads nor limits it to that length: it appends the value as is and
			/// reads everything after offset 81.
			/// </summary>
			public short tFieldLength(short fieldNumber)
			{
				switch (fieldNumber) {
					case 0:
						return 1;
					case 1:
						return 1;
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
						return 1;
					case 9:
						return 1;
					case 10:
						return 1;
					case 11:
						return 4;
					case 12:
						return 50;
					case 13:
						return 1;
					case 14:
						return 1;
					case 15:
						return 1;
					case 16:
						return 1;
					case 17:
						return 1;
					case 18:
						return 1;
					case 19:
						return 1;
					case 20:
						return 1;
					case 21:
						return 1;
					case 22:
						return 1;
					case 23:
						return 1;
					case 24:
						return 1;
					case 25:
						return 1;
					case 26:
						return 1;
					case 27:
						return 1;
					case 28:
						return 1;
					case 29:
						return 16303;
					default:
						return 0;
				}
			}

		#endregion

			public int tFieldCount {
				get { return _fieldCount; }
			}

			public short tFixedRecLen {
				get { return _fixedRecordLength; }
			}

			/// <summary>
			/// Getting builds the record. Each of fields 0 to 28 is right-padded to its width so
			/// trimmed values still land at the right offsets, then VarPortion is appended
			/// unpadded. For example, with auto-trim on and epxaNumMatches holding "25", that slot
			/// becomes "25  " at offsets 11 to 14.
			/// </summary>
			public string tRecBuffer {
				get {
					PrepAddToRecord();
					for (short iField = 0; iField <= this.tFieldCount - 1; iField++) {
						if (tFieldName(iField) != "VarPortion") {
							// AddToRecord gets -1 so it appends without padding again; the
							// PadRight here already supplies the width.
							AddToRecord(tGetFieldValue(iField).PadRight(tFieldLength(iField)), -1);
						} else if (tFieldName(iField) == "VarPortion") {
							AddToRecord(tGetFieldValue(iField), -1);
						}
					}

					// A record shorter than 81 characters is padded up to 81; a longer one, such
					// as one with a non-empty VarPortion, is returned whole.
					return GetRecord(this.tFixedRecLen);
				}
				// Setting parses a record: the cursor starts at position 1, and each GetField call
				// takes the next slice of the field's width, which then passes through the
				// property setter.
				set {
					PrepGetField(value);
					for (short iField = 0; iField <= this.tFieldCount - 1; iField++) {
						if (tFieldName(iField) != "VarPortion") {
							// Once the string is used up or too short for a slice, GetField
							// returns empty strings. The remaining fields then become empty, or
							// spaces of full width when auto-trim is off. A record of exactly 81
							// characters leaves VarPortion empty.
							tSetFieldValue(iField, GetField(tFieldLength(iField)));
						} else if (tFieldName(iField) == "VarPortion") {
							// Passing -1 asks GetField for everything from the cursor to the end
							// of the string.
							tSetFieldValue(iField, GetField(-1));
						}
					}
				}
			}

			/// <summary>
			/// Each fixed-width setter follows the same rule. A value longer than the width is cut
			/// to its first characters without trimming; otherwise it is trimmed or right-padded
			/// according to AutoTrimFields. With auto-trim on, "Y" stays "Y" but " Y" (length 2) is
			/// cut to " ". A null value throws NullReferenceException at the Length check.
			/// </summary>
			public string epxaIncludeJuvYN {
				get { return _epxaIncludeJuvYN; }
				set {
					if (value.Length > 1) {
						_epxaIncludeJuvYN = value.Substring(0, 1);
					} else {
						_epxaIncludeJuvYN = GetAutoTrimmedField(value, 1);
					}
				}
			}

			public string epxaIncludeCautionYN {
				get { return _epxaIncludeCautionYN; }
				set {
					if (value.Length > 1) {
						_epxaIncludeCautionYN = value.Substring(0, 1);
					} else {
						_epxaIncludeCautionYN = GetAutoTrimmedField(value, 1);
					}
				}
			}

			public string epxaIncludeSuicidalYN {
				get { return _epxaIncludeSuicidalYN; }
				set {
					if (value.Length > 1) {
						_epxaIncludeSuicidalYN = value.Substring(0, 1);
					} else {
						_epxaIncludeSuicidalYN = GetAutoTrimmedField(value, 1);
					}
				}
			}

			public string epxaIncludeSexOffYN {
				get { return _epxaIncludeSexOffYN; }
				set {
					if (value.Length > 1) {
						_epxaIncludeSexOffYN = value.Substring(0, 1);
					} else {
						_epxaIncludeSexOffYN = GetAutoTrimmedField(value, 1);
					}
				}
			}

			public string epxaIncludeGunYN {
				get { return _epxaIncludeGunYN; }
				set {
					if (value.Length > 1) {
						_epxaIncludeGunYN = value.Substring(0, 1);
					} else {
						_epxaIncludeGunYN = GetAutoTrimmedField(value, 1);
					}
				}
			}

			public string epxaIncludeArrestYN {
				get { return _epxaIncludeArrestYN; }
				set {
					if (value.Length > 1) {
						_epxaIncludeArrestYN = value.Substring(0, 1);
					} else {
						_epxaIncludeArrestYN = GetAutoTrimmedField(value, 1);
					}
				}
			}

			public string epxaIncludeWarrantYN {
				get { return _epxaIncludeWarrantYN; }
				set {
					if (value.Length > 1) {
						_epxaIncludeWarrantYN = value.Substring(0, 1);
					} else {
						_epxaIncludeWarrantYN = GetAutoTrimmedField(value, 1);
					}
				}
			}

			public string epxaIncludeROYN {
				get { return _epxaIncludeROYN; }
				set {
					if (value.Length > 1) {
						_epxaIncludeROYN = value.Substring(0, 1);
					} else {
						_epxaIncludeROYN = GetAutoTrimmedField(value, 1);
					}
				}
			}

			public string epxaIncludeGangYN {
				get { return _epxaIncludeGangYN; }
				set {
					if (value.Length > 1) {
						_epxaIncludeGangYN = value.Substring(0, 1);
					} else {
						_epxaIncludeGangYN = GetAutoTrimmedField(value, 1);
					}
				}
			}

			public string epxaAllowDetailQueryYN {
				get { return _epxaAllowDetailQueryYN; }
				set {
					if (value.Length > 1) {
						_epxaAllowDetailQueryYN = value.Substring(0, 1);
					} else {
						_epxaAllowDetailQueryYN = GetAutoTrimmedField(value, 1);
					}
				}
			}

			public string epxaEnableExtQueryYN {
				get { return _epxaEnableExtQueryYN; }
				set {
					if (value.Length > 1) {
						_epxaEnableExtQueryYN = value.Substring(0, 1);
					} else {
						_epxaEnableExtQueryYN = GetAutoTrimmedField(value, 1);
					}
				}
			}

			/// <summary>
			/// Four-character field: "12345" is stored as "1234", and "25" becomes "25  " with
			/// auto-trim off and "25" with it on.
			/// </summary>
			public string epxaNumMatches {
				get { return _epxaNumMatches; }
				set {
					if (value.Length > 4) {
						_epxaNumMatches = value.Substring(0, 4);
					} else {
						_epxaNumMatches = GetAutoTrimmedField(value, 4);
					}
				}
			}

			/// <summary>
			/// Fifty-character field; a longer value keeps only its first 50 characters.
			/// </summary>
			public string epxaConnectSetting {
				get { return _epxaConnectSetting; }
				set {
					if (value.Length > 50) {
						_epxaConnectSetting = value.Substring(0, 50);
					} else {
						_epxaConnectSetting = GetAutoTrimmedField(value, 50);
					}
				}
			}

			public string epxaExPTicketInvYN {
				get { return _epxaExPTicketInvYN; }
				set {
					if (value.Length > 1) {
						_epxaExPTicketInvYN = value.Substring(0, 1);
					} else {
						_epxaExPTicketInvYN = GetAutoTrimmedField(value, 1);
					}
				}
			}

			public string epxaExRegInvYN {
				get { return _epxaExRegInvYN; }
				set {
					if (value.Length > 1) {
						_epxaExRegInvYN = value.Substring(0, 1);
					} else {
						_epxaExRegInvYN = GetAutoTrimmedField(value, 1);
					}
				}
			}

			public string epxaExFIInvYN {
				get { return _epxaExFIInvYN; }
				set {
					if (value.Length > 1) {
						_epxaExFIInvYN = value.Substring(0, 1);
					} else {
						_epxaExFIInvYN = GetAutoTrimmedField(value, 1);
					}
				}
			}

			public string epxaExPlaintiffInvYN {
				get { return _epxaExPlaintiffInvYN; }
				set {
					if (value.Length > 1) {
						_epxaExPlaintiffInvYN = value.Substring(0, 1);
					} else {
						_epxaExPlaintiffInvYN = GetAutoTrimmedField(value, 1);
					}
				}
			}

			public string epxaExComplainantInvYN {
				get { return _epxaExComplainantInvYN; }
				set {
					if (value.Length > 1) {
						_epxaExComplainantInvYN = value.Substring(0, 1);
					} else {
						_epxaExComplainantInvYN = GetAutoTrimmedField(value, 1);
					}
				}
			}

			public string epxaExDiscoverCrimeYN {
				get { return _epxaExDiscoverCrimeYN; }
				set {
					if (value.Length > 1) {
						_epxaExDiscoverCrimeYN = value.Substring(0, 1);
					} else {
						_epxaExDiscoverCrimeYN = GetAutoTrimmedField(value, 1);
					}
				}
			}

			public string epxaExInvolvedPInvYN {
				get { return _epxaExInvolvedPInvYN; }
				set {
					if (value.Length > 1) {
						_epxaExInvolvedPInvYN = value.Substring(0, 1);
					} else {
						_epxaExInvolvedPInvYN = GetAutoTrimmedField(value, 1);
					}
				}
			}

			public string epxaExDecalInvYN {
				get { return _epxaExDecalInvYN; }
				set {
					if (value.Length > 1) {
						_epxaExDecalInvYN = value.Substring(0, 1);
					} else {
						_epxaExDecalInvYN = GetAutoTrimmedField(value, 1);
					}
				}
			}

			public string epxaExParentInvYN {
				get { return _epxaExParentInvYN; }
				set {
					if (value.Length > 1) {
						_epxaExParentInvYN = value.Substring(0, 1);
					} else {
						_epxaExParentInvYN = GetAutoTrimmedField(value, 1);
					}
				}
			}

			public string epxaExRepPartyInvYN {
				get { return _epxaExRepPartyInvYN; }
				set {
					if (value.Length > 1) {
						_epxaExRepPartyInvYN = value.Substring(0, 1);
					} else {
						_epxaExRepPartyInvYN = GetAutoTrimmedField(value, 1);
					}
				}
			}

			public string epxaExVictimInvYN {
				get { return _epxaExVictimInvYN; }
				set {
					if (value.Length > 1) {
						_epxaExVictimInvYN = value.Substring(0, 1);
					} else {
						_epxaExVictimInvYN = GetAutoTrimmedField(value, 1);
					}
				}
			}

			public string epxaExWitnessInvYN {
				get { return _epxaExWitnessInvYN; }
				set {
					if (value.Length > 1) {
						_epxaExWitnessInvYN = value.Substring(0, 1);
					} else {
						_epxaExWitnessInvYN = GetAutoTrimmedField(value, 1);
					}
				}
			}

			public string epxaExPPermitInvYN {
				get { return _epxaExPPermitInvYN; }
				set {
					if (value.Length > 1) {
						_epxaExPPermitInvYN = value.Substring(0, 1);
					} else {
						_epxaExPPermitInvYN = GetAutoTrimmedField(value, 1);
					}
				}
			}

			public string epxaExFIDInvYN {
				get { return _epxaExFIDInvYN; }
				set {
					if (value.Length > 1) {
						_epxaExFIDInvYN = value.Substring(0, 1);
					} else {
						_epxaExFIDInvYN = GetAutoTrimmedField(value, 1);
					}
				}
			}

			public string epxaExCitWarningInvYN {
				get { return _epxaExCitWarningInvYN; }
				set {
					if (value.Length > 1) {
						_epxaExCitWarningInvYN = value.Substring(0, 1);
					} else {
						_epxaExCitWarningInvYN = GetAutoTrimmedField(value, 1);
					}
				}
			}

			public string epxaExCitVerbalInvYN {
				get { return _epxaExCitVerbalInvYN; }
				set {
					if (value.Length > 1) {
						_epxaExCitVerbalInvYN = value.Substring(0, 1);
					} else {
						_epxaExCitVerbalInvYN = GetAutoTrimmedField(value, 1);
					}
				}
			}

			/// <summary>
			/// No truncation, trimming or padding is applied here; tRecBuffer appends this text
			/// after the 81-character fixed part.
			/// </summary>
			public string VarPortion {
				get { return _varPortion; }
				set { _varPortion = value; }
			}

			/// <summary>
			/// Reads a field by number through its property, so the value comes back in its stored
			/// trimmed or padded form; numbers outside 0 to 29 return an empty string.
			/// </summary>
			public string tGetFieldValue(short fieldNumber)
			{
				switch (fieldNumber) {
					case 0:
						return epxaIncludeJuvYN;
					case 1:
						return epxaIncludeCautionYN;
					case 2:
						return epxaIncludeSuicidalYN;
					case 3:
						return epxaIncludeSexOffYN;
					case 4:
						return epxaIncludeGunYN;
					case 5:
						return epxaIncludeArrestYN;
					case 6:
						return epxaIncludeWarrantYN;
					case 7:
						return epxaIncludeROYN;
					case 8:
						return epxaIncludeGangYN;
					case 9:
						return epxaAllowDetailQueryYN;
					case 10:
						return epxaEnableExtQueryYN;
					case 11:
						return epxaNumMatches;
					case 12:
						return epxaConnectSetting;
					case 13:
						return epxaExPTicketInvYN;
					case 14:
						return epxaExRegInvYN;
					case 15:
						return epxaExFIInvYN;
					case 16:
						return epxaExPlaintiffInvYN;
					case 17:
						return epxaExComplainantInvYN;
					case 18:
						return epxaExDiscoverCrimeYN;
					case 19:
						return epxaExInvolvedPInvYN;
					case 20:
						return epxaExDecalInvYN;
					case 21:
						return epxaExParentInvYN;
					case 22:
						return epxaExRepPartyInvYN;
					case 23:
						return epxaExVictimInvYN;
					case 24:
						return epxaExWitnessInvYN;
					case 25:
						return epxaExPPermitInvYN;
					case 26:
						return epxaExFIDInvYN;
					case 27:
						return epxaExCitWarningInvYN;
					case 28:
						return epxaExCitVerbalInvYN;
					case 29:
						return this.VarPortion;
					default:
						return string.Empty;
				}
			}

			/// <summary>
			/// Writes a field by number through its property, so the same truncation and trim/pad
			/// rules apply; numbers outside 0 to 29 are ignored.
			/// </summary>
			public void tSetFieldValue(short fieldNumber, string fieldValue)
			{
				switch (fieldNumber) {
					case 0:
						this.epxaIncludeJuvYN = fieldValue;
						break;
					case 1:
						this.epxaIncludeCautionYN = fieldValue;
						break;
					case 2:
						this.epxaIncludeSuicidalYN = fieldValue;
						break;
					case 3:
						this.epxaIncludeSexOffYN = fieldValue;
						break;
					case 4:
						this.epxaIncludeGunYN = fieldValue;
						break;
					case 5:
						this.epxaIncludeArrestYN = fieldValue;
						break;
					case 6:
						this.epxaIncludeWarrantYN = fieldValue;
						break;
					case 7:
						this.epxaIncludeROYN = fieldValue;
						break;
					case 8:
						this.epxaIncludeGangYN = fieldValue;
						break;
					case 9:
						this.epxaAllowDetailQueryYN = fieldValue;
						break;
					case 10:
						this.epxaEnableExtQueryYN = fieldValue;
						break;
					case 11:
						this.epxaNumMatches = fieldValue;
						break;
					case 12:
						this.epxaConnectSetting = fieldValue;
						break;
					case 13:
						this.epxaExPTicketInvYN = fieldValue;
						break;
					case 14:
						this.epxaExRegInvYN = fieldValue;
						break;
					case 15:
						this.epxaExFIInvYN = fieldValue;
						break;
					case 16:
						this.epxaExPlaintiffInvYN = fieldValue;
						break;
					case 17:
						this.epxaExComplainantInvYN = fieldValue;
						break;
					case 18:
						this.epxaExDiscoverCrimeYN = fieldValue;
						break;
					case 19:
						this.epxaExInvolvedPInvYN = fieldValue;
						break;
					case 20:
						this.epxaExDecalInvYN = fieldValue;
						break;
					case 21:
						this.epxaExParentInvYN = fieldValue;
						break;
					case 22:
						this.epxaExRepPartyInvYN = fieldValue;
						break;
					case 23:
						this.epxaExVictimInvYN = fieldValue;
						break;
					case 24:
						this.epxaExWitnessInvYN = fieldValue;
						break;
					case 25:
						this.epxaExPPermitInvYN = fieldValue;
						break;
					case 26:
						this.epxaExFIDInvYN = fieldValue;
						break;
					case 27:
						this.epxaExCitWarningInvYN = fieldValue;
						break;
					case 28:
						this.epxaExCitVerbalInvYN = fieldValue;
						break;
					case 29:
						this.VarPortion = fieldValue;
						break;
				}
			}

			/// <summary>
			/// Sets every field to an empty string through tSetFieldValue. With auto-trim off, the
			/// fixed-width fields end up as spaces of their full width, and VarPortion is left
			/// empty.
			/// </summary>
			public void tClearRec()
			{
				for (short iField = 0; iField <= this.tFieldCount; iField++) {
					tSetFieldValue(iField, string.Empty);
				}
			}

			/// <summary>
			/// Copies another record by reading its tRecBuffer through reflection and assigning it
			/// here, so the fields are parsed again under this instance's AutoTrimFields setting.
			/// </summary>
			public void tClone(object sourceRecObj)
			{
				try {
					if ((sourceRecObj != null)) {
						// Types are matched by simple name only, not by namespace. The property is
						// looked up on this type, so GetValue on a different type with the same
						// name throws, and the catch below empties this record.
						if (sourceRecObj.GetType().Name == this.GetType().Name) {
							this.tRecBuffer = (string)this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
						} else {
							// A null source, a source of another type, or any exception leaves
							// this record as if parsed from an empty string, with every field
							// empty.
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
	#region " Private Read-Only Properties and Methods"

			/// <summary>
			/// Normalizes a value no longer than its width. Trim strips spaces at both ends when
			/// auto-trim is on; otherwise PadRight fills the value to the width, so "N" with width
			/// 1 stays "N" and "" becomes " ".
			/// </summary>
			private string GetAutoTrimmedField(string fieldValue, short fieldLength)
			{
				if (_autoTrimFields) {
					return fieldValue.Trim();
				} else {
					return fieldValue.PadRight(fieldLength);
				}
			}

			/// <summary>
			/// Must be called before AddToRecord, or the new record is appended to the previous
			/// one.
			/// </summary>
			private void PrepAddToRecord()
			{
				_recordToBuild = string.Empty;
			}

			/// <summary>
			/// Appends a field, padding it to fieldLength only when that is positive; a zero or
			/// negative length appends the text unchanged.
			/// </summary>
			private void AddToRecord(string field, short fieldLength)
			{
				if (fieldLength > 0) {
					_recordToBuild += field.PadRight(fieldLength);
				} else {
					_recordToBuild += field;
				}
			}

			/// <summary>
			/// Must be called before the first GetField; it resets the 1-based cursor to the start
			/// of entireRecord.
			/// </summary>
			private void PrepGetField(string entireRecord)
			{
				_recordToSplit = entireRecord;
				_nextStartField = 1;
			}

			/// <summary>
			/// Returns the next slice of _recordToSplit and advances the 1-based cursor. A positive
			/// length takes that many characters: cursor 12 with length 4 takes offsets 11 to 14
			/// and moves the cursor to 16. Once the cursor passes the end of the string it becomes
			/// -1, and later calls return empty. A non-positive length takes the rest of the
			/// string. Any exception, such as a slice past the end or a null record, also returns
			/// empty and stops the cursor.
			/// </summary>
			private string GetField(short fieldLength)
			{
				string tempField = string.Empty;

				try {
					if (_nextStartField > 0) {
						if (fieldLength > 0) {
							tempField = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
							_nextStartField = (short)(_nextStartField + fieldLength);
							if (_nextStartField > _recordToSplit.Length) {
								_nextStartField = -1;
							}
						} else {
							tempField = _recordToSplit.Substring(_nextStartField - 1);
							_nextStartField = -1;
						}
					}
				} catch {
					_nextStartField = -1;
					return string.Empty;
				}

				return tempField;
			}

			/// <summary>
			/// Returns the built record, padded with spaces to smallestLength when shorter. A
			/// record already that long or longer, or a non-positive smallestLength, is returned
			/// unchanged.
			/// </summary>
			private string GetRecord(short smallestLength)
			{
				string tempRecord = string.Empty;
				if (_recordToBuild.Length < smallestLength) {
					if (smallestLength > 0) {
						tempRecord = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
					} else {
						tempRecord = _recordToBuild;
					}
				} else {
					tempRecord = _recordToBuild;
				}

				return tempRecord;
			}

	#endregion
	}
}
