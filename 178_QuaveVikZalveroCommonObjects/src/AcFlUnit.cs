/*
 * Holds one fixed-width text record of 410 characters, split into 91 string fields, and converts
 * between the whole record and its fields. Each field has an index from 0 to 90, and parallel
 * switch tables map that index to a name, a zero-based start position, a width and the matching
 * property. Assigning tRecBuffer resets a cursor through PrepGetField and then cuts the text into
 * consecutive slices by width, one GetField call per index. Reading tRecBuffer pads each property
 * value back to its width, joins the values through PrepAddToRecord and AddToRecord, and finishes
 * with GetRecord. Every property setter truncates or normalizes its input through
 * GetAutoTrimmedField, so AutoTrimFields decides whether stored values keep their trailing spaces.
 */
using System;

namespace QuaveVik.Zalvero.Common.Objects
{
	/// <summary>
	/// Marked serializable, so every instance field is part of the serialized state: the field
	/// values, the trim mode and the scratch fields used while parsing and building.
	/// </summary>
	[SerializableAttribute()]
	public class AcFlUnit : IDisposable, IZalveroCommonObject
	{
		/// <summary>
		/// Set the first time Dispose(bool) runs; a later call finds it true and skips the
		/// assignment.
		/// </summary>
		private bool _disposed = false;
		/// <summary>
		/// When true, GetAutoTrimmedField stores values with white space removed from both ends;
		/// when false, which is the default, it pads them with spaces to the field width. Change it
		/// through AutoTrimFields so that values already stored are converted as well.
		/// </summary>
		private bool _autoTrimFields = false;
		/// <summary>
		/// Text being parsed by the tRecBuffer setter; PrepGetField sets it and GetField reads
		/// consecutive slices from it.
		/// </summary>
		private string _recordToSplit = string.Empty;
		/// <summary>
		/// One-based cursor into _recordToSplit for the next GetField call. The value -1 means the
		/// record is used up or a read failed, and from then on GetField returns only empty strings
		/// until PrepGetField resets the cursor to 1.
		/// </summary>
		private short _nextStartField = 0;
		/// <summary>
		/// Accumulator for the tRecBuffer getter; PrepAddToRecord empties it and AddToRecord
		/// appends to it. The getter and the setter both keep their progress in these instance
		/// fields, so two calls on the same instance must not overlap.
		/// </summary>
		private string _recordToBuild = string.Empty;

		/// <summary>
		/// Changing the mode runs the whole record through a round trip, so stored values switch
		/// form at once. For example, UnitNumber stored as "7" followed by two spaces becomes "7"
		/// when trimming is turned on, and becomes "7" plus two spaces again when it is turned off.
		/// </summary>
		public bool AutoTrimFields
		{
			get { return _autoTrimFields; }
			set {
				_autoTrimFields = value;
				// The read builds the 410-character record from the current values, and the write
				// splits it again so each property setter reapplies GetAutoTrimmedField under the
				// new mode. Without this line, only values assigned later would follow the new
				// setting.
				tRecBuffer = tRecBuffer; }
		}

		/// <summary>
		/// Upper bound for every index loop, which runs from 0 to tFieldCount - 1. It must equal
		/// the 91 cases, 0 to 90, in each switch table.
		/// </summary>
		public int tFieldCount
		{
			get { return _fieldCount; }
		}

		/// <summary>
		/// Minimum width that the tRecBuffer getter pads its result to. It equals the sum of all 91
		/// field widths, so a record built from the fields already reaches it.
		/// </summary>
		public short tFixedRecLen
		{
			get { return _fixedRecordLength; }
		}

		/// <summary>
		/// The record in its serialized, fixed-width form. Reading it always gives at least 410
		/// characters. Writing it replaces every field, and any field that the input does not fully
		/// cover becomes empty.
		/// </summary>
		public string tRecBuffer
		{
			get
			{
				// Clears the accumulator first; without this, each read would append to the text
				// left over from the previous read.
				PrepAddToRecord();
				// Fields are emitted strictly in index order, so the layout comes from the
				// sequence of tFieldLength values and not from tFieldStartPosition.
				for (short i = 0; i <= tFieldCount - 1; i++)
				{

					// No name returned by tFieldName is VarPortion, so every field takes this
					// branch. A field with that name would be appended without padding and could
					// vary in width.
					if (tFieldName(i) != "VarPortion")
					{
						// Padding restores the full width when trimming has shortened a stored
						// value; for example, UnitNumber stored as "7" is written as "7" plus two
						// spaces, 3 characters. Setters never store more than the width, so
						// PadRight never needs to cut. AddToRecord receives -1 and appends the
						// padded text unchanged.
						AddToRecord(tGetFieldValue(i).PadRight(tFieldLength(i)), -1);
					}
					else if (tFieldName(i) == "VarPortion")
					{
						AddToRecord(tGetFieldValue(i), -1);
					}
				}


				// Pads to 410 only when the joined text is shorter; longer text is returned
				// unchanged.
				return GetRecord(tFixedRecLen);
			}
			set
			{
				// Resets the cursor to position 1 of the new text. With null or empty input the
				// first GetField call fails, so every field ends up empty.
				PrepGetField(value);
				for (short i = 0; i <= tFieldCount - 1; i++)
				{
					// A VarPortion field would take the rest of the text through GetField(-1);
					// with the names used here, each field reads a fixed-width slice instead.
					if (tFieldName(i) != "VarPortion")
					{
						// Slices follow one another: field 0 takes characters 1 to 20, field 1 the
						// next 3, and so on, and each slice passes through the property setter.
						// Trace with 25 characters: fields 0 to 3 are read, the cursor reaches 26,
						// which is past the end, and fields 4 to 90 get empty strings. A field
						// that crosses the end is dropped, not cut: with 22 characters, field 1
						// needs positions 21 to 23, fails, and becomes empty together with every
						// later field.
						tSetFieldValue(i, GetField(tFieldLength(i)));
					}
					else if (tFieldName(i) == "VarPortion")
					{
						tSetFieldValue(i, GetField(-1));
					}
				}


			}
		}


		/// <summary>
		/// Nothing is released beyond setting the flag. GC.SuppressFinalize tells the runtime not
		/// to finalize this instance.
		/// </summary>
		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// The disposing argument is not consulted; the only effect is that _disposed becomes true.
		/// </summary>
		private void Dispose(bool disposing)
		{
			if (!this._disposed)
			{
				this._disposed = true;
			}
		}

		/// <summary>
		/// Maps an index to the property that holds that slot. Any index outside 0 to 90 gives an
		/// empty string. The names are the property names spelled exactly, including the lower-case
		/// placard at index 62.
		/// </summary>
		public string tFieldName(short fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0:
					return "CaseNumber";
				case 1:
					return "UnitNumber";
				case 2:
					return "VehOrPed";
				case 3:
					return "DriverAction";
				case 4:
					return "VehTypeCode";
				case 5:
					return "VehUseCode";
				case 6:
					return "TrailerYear";
				case 7:
					return "TrailerMake";
				case 8:
					return "TrailerType";
				case 9:
					return "TrailerLicNo";
				case 10:
					return "TrailerState";
				case 11:
					return "TrailerVIN";
				case 12:
					return "Damage_1";
				case 13:
					return "Damage_2";
				case 14:
					return "Damage_3";
				case 15:
					return "Damage_4";
				case 16:
					return "Damage_5";
				case 17:
					return "Damage_6";
				case 18:
					return "Damage_7";
				case 19:
					return "Damage_8";
				case 20:
					return "Damage_9";
				case 21:
					return "Damage_10";
				case 22:
					return "Damage_11";
				case 23:
					return "Damage_12";
				case 24:
					return "Damage_13";
				case 25:
					return "Damage_14";
				case 26:
					return "Damage_15";
				case 27:
					return "Damage_16";
				case 28:
					return "Damage_17";
				case 29:
					return "Damage_18";
				case 30:
					return "Damage_19";
				case 31:
					return "Damage_20";
				case 32:
					return "Damage_21";
				case 33:
					return "FirstDamage";
				case 34:
					return "TravelingDir";
				case 35:
					return "TravelingON";
				case 36:
					return "TravelingAt";
				case 37:
					return "TravelingStreet";
				case 38:
					return "TravelingEstMPH";
				case 39:
					return "TravelingPostedSpeed";
				case 40:
					return "VehDamage";
				case 41:
					return "ExtentDamage";
				case 42:
					return "TrailerDamage";
				case 43:
					return "Filler2";
				case 44:
					return "Filler3";
				case 45:
					return "RemovedBy";
				case 46:
					return "RemovedOther";
				case 47:
					return "SameAsDriver";
				case 48:
					return "MotorCarrierIDNo";
				case 49:
					return "DLType";
				case 50:
					return "ReqEnd";
				case 51:
					return "AlcDrugTest";
				case 52:
					return "Results";
				case 53:
					return "AlcDrug";
				case 54:
					return "PhyDefects";
				case 55:
					return "Res";
				case 56:
					return "Inj";
				case 57:
					return "SafetyEquip";
				case 58:
					return "SafetyEquip2";
				case 59:
					return "Eject";
				case 60:
					return "HazMat";
				case 61:
					return "PlaCarded";
				case 62:
					return "placard";
				case 63:
					return "PlaCardOneDigit";
				case 64:
					return "Spilled";
				case 65:
					return "ReExam";
				case 66:
					return "Contribute1";
				case 67:
					return "Contribute2";
				case 68:
					return "Contribute3";
				case 69:
					return "Defect1";
				case 70:
					return "Defect2";
				case 71:
					return "Location";
				case 72:
					return "PointOfCollision";
				case 73:
					return "WorkArea";
				case 74:
					return "VehMovement";
				case 75:
					return "PedAction";
				case 76:
					return "SpecialFunction";
				case 77:
					return "CarrierInfo";
				case 78:
					return "Event1";
				case 79:
					return "Event2";
				case 80:
					return "Event3";
				case 81:
					return "Event4";
				case 82:
					return "VehicleType";
				case 83:
					return "CreatedDate";
				case 84:
					return "CreatedTime";
				case 85:
					return "CreatedID";
				case 86:
					return "ModifiedDate";
				case 87:
					return "ModifiedTime";
				case 88:
					return "ModifiedID";
				case 89:
					return "ContinueOrUpdate";
				case 90:
					return "FILLER";
				default:
					return String.Empty;
			}
		}

		/// <summary>
		/// Reverse of tFieldName. Matching is exact and case-sensitive: "placard" gives 62,
		/// "PlaCarded" gives 61, and "Placard" gives -1. An empty string, a null or any unknown
		/// name also falls to the default and gives -1, which the other tables answer with an empty
		/// name, start 0, width 0, an empty value, or a write that is ignored.
		/// </summary>
		public short tFieldByName(string fieldName)
		{
			switch (fieldName)
			{
				case "CaseNumber":
					return 0;
				case "UnitNumber":
					return 1;
				case "VehOrPed":
					return 2;
				case "DriverAction":
					return 3;
				case "VehTypeCode":
					return 4;
				case "VehUseCode":
					return 5;
				case "TrailerYear":
					return 6;
				case "TrailerMake":
					return 7;
				case "TrailerType":
					return 8;
				case "TrailerLicNo":
					return 9;
				case "TrailerState":
					return 10;
				case "TrailerVIN":
					return 11;
				case "Damage_1":
					return 12;
				case "Damage_2":
					return 13;
				case "Damage_3":
					return 14;
				case "Damage_4":
					return 15;
				case "Damage_5":
					return 16;
				case "Damage_6":
					return 17;
				case "Damage_7":
					return 18;
				case "Damage_8":
					return 19;
				case "Damage_9":
					return 20;
				case "Damage_10":
					return 21;
				case "Damage_11":
					return 22;
				case "Damage_12":
					return 23;
				case "Damage_13":
					return 24;
				case "Damage_14":
					return 25;
				case "Damage_15":
					return 26;
				case "Damage_16":
					return 27;
				case "Damage_17":
					return 28;
				case "Damage_18":
					return 29;
				case "Damage_19":
					return 30;
				case "Damage_20":
					return 31;
				case "Damage_21":
					return 32;
				case "FirstDamage":
					return 33;
				case "TravelingDir":
					return 34;
				case "TravelingON":
					return 35;
				case "TravelingAt":
					return 36;
				case "TravelingStreet":
					return 37;
				case "TravelingEstMPH":
					return 38;
				case "TravelingPostedSpeed":
					return 39;
				case "VehDamage":
					return 40;
				case "ExtentDamage":
					return 41;
				case "TrailerDamage":
					return 42;
				case "Filler2":
					return 43;
				case "Filler3":
					return 44;
				case "RemovedBy":
					return 45;
				case "RemovedOther":
					return 46;
				case "SameAsDriver":
					return 47;
				case "MotorCarrierIDNo":
					return 48;
				case "DLType":
					return 49;
				case "ReqEnd":
					return 50;
				case "AlcDrugTest":
					return 51;
				case "Results":
					return 52;
				case "AlcDrug":
					return 53;
				case "PhyDefects":
					return 54;
				case "Res":
					return 55;
				case "Inj":
					return 56;
				case "SafetyEquip":
					return 57;
				case "SafetyEquip2":
					return 58;
				case "Eject":
					return 59;
				case "HazMat":
					return 60;
				case "PlaCarded":
					return 61;
				case "placard":
					return 62;
				case "PlaCardOneDigit":
					return 63;
				case "Spilled":
					return 64;
				case "ReExam":
					return 65;
				case "Contribute1":
					return 66;
				case "Contribute2":
					return 67;
				case "Contribute3":
					return 68;
				case "Defect1":
					return 69;
				case "Defect2":
					return 70;
				case "Location":
					return 71;
				case "PointOfCollision":
					return 72;
				case "WorkArea":
					return 73;
				case "VehMovement":
					return 74;
				case "PedAction":
					return 75;
				case "SpecialFunction":
					return 76;
				case "CarrierInfo":
					return 77;
				case "Event1":
					return 78;
				case "Event2":
					return 79;
				case "Event3":
					return 80;
				case "Event4":
					return 81;
				case "VehicleType":
					return 82;
				case "CreatedDate":
					return 83;
				case "CreatedTime":
					return 84;
				case "CreatedID":
					return 85;
				case "ModifiedDate":
					return 86;
				case "ModifiedTime":
					return 87;
				case "ModifiedID":
					return 88;
				case "ContinueOrUpdate":
					return 89;
				case "FILLER":
					return 90;
				default:
					return -1;
			}
		}

		/// <summary>
		/// Zero-based offsets, where each start equals the previous start plus the previous width;
		/// for example, field 1 starts at 0 + 20 = 20 and field 2 at 20 + 3 = 23. tRecBuffer does
		/// not read these values, so a change to a width must be repeated here to keep the two
		/// tables in agreement. The default 0 equals the start of field 0, so the result alone
		/// cannot show a bad index.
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
					return 27;
				case 6:
					return 29;
				case 7:
					return 33;
				case 8:
					return 38;
				case 9:
					return 40;
				case 10:
					return 52;
				case 11:
					return 54;
				// Damage_1 through Damage_21 fill 21 one-character slots at positions 71 to 91,
				// and FirstDamage follows at 92.
				case 12:
					return 71;
				case 13:
					return 72;
				case 14:
					return 73;
				case 15:
					return 74;
				case 16:
					return 75;
				case 17:
					return 76;
				case 18:
					return 77;
				case 19:
					return 78;
				case 20:
					return 79;
				case 21:
					return 80;
				case 22:
					return 81;
				case 23:
					return 82;
				case 24:
					return 83;
				case 25:
					return 84;
				case 26:
					return 85;
				case 27:
					return 86;
				case 28:
					return 87;
				case 29:
					return 88;
				case 30:
					return 89;
				case 31:
					return 90;
				case 32:
					return 91;
				case 33:
					return 92;
				case 34:
					return 94;
				case 35:
					return 95;
				case 36:
					return 96;
				case 37:
					return 97;
				case 38:
					return 127;
				case 39:
					return 130;
				case 40:
					return 133;
				case 41:
					return 139;
				case 42:
					return 140;
				case 43:
					return 146;
				case 44:
					return 171;
				case 45:
					return 191;
				case 46:
					return 211;
				case 47:
					return 212;
				case 48:
					return 213;
				case 49:
					return 221;
				case 50:
					return 223;
				case 51:
					return 225;
				case 52:
					return 226;
				case 53:
					return 229;
				case 54:
					return 231;
				case 55:
					return 233;
				case 56:
					return 235;
				case 57:
					return 237;
				case 58:
					return 239;
				case 59:
					return 241;
				case 60:
					return 243;
				case 61:
					return 244;
				case 62:
					return 245;
				case 63:
					return 275;
				case 64:
					return 276;
				case 65:
					return 277;
				case 66:
					return 278;
				case 67:
					return 280;
				case 68:
					return 282;
				case 69:
					return 284;
				case 70:
					return 286;
				case 71:
					return 288;
				case 72:
					return 290;
				case 73:
					return 292;
				case 74:
					return 294;
				case 75:
					return 296;
				case 76:
					return 298;
				case 77:
					return 300;
				case 78:
					return 302;
				case 79:
					return 304;
				case 80:
					return 306;
				case 81:
					return 308;
				case 82:
					return 310;
				case 83:
					return 312;
				case 84:
					return 320;
				case 85:
					return 324;
				case 86:
					return 331;
				case 87:
					return 339;
				case 88:
					return 343;
				case 89:
					return 350;
				// FILLER starts at 351 and runs 59 characters, to 410, the end of the record.
				case 90:
					return 351;
				default:
					return 0;
			}
		}

		/// <summary>
		/// Widths used by tRecBuffer both to cut slices and to pad output. Every property setter
		/// repeats the same number as a literal. Changing a width means changing that setter, every
		/// later start in tFieldStartPosition and _fixedRecordLength as well; otherwise every later
		/// field shifts. Any index outside 0 to 90 gives 0.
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
					return 2;
				case 5:
					return 2;
				case 6:
					return 4;
				case 7:
					return 5;
				case 8:
					return 2;
				case 9:
					return 12;
				case 10:
					return 2;
				case 11:
					return 17;
				case 12:
					return 1;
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
					return 1;
				case 30:
					return 1;
				case 31:
					return 1;
				case 32:
					return 1;
				case 33:
					return 2;
				case 34:
					return 1;
				case 35:
					return 1;
				case 36:
					return 1;
				case 37:
					return 30;
				case 38:
					return 3;
				case 39:
					return 3;
				case 40:
					return 6;
				case 41:
					return 1;
				case 42:
					return 6;
				case 43:
					return 25;
				case 44:
					return 20;
				case 45:
					return 20;
				case 46:
					return 1;
				case 47:
					return 1;
				case 48:
					return 8;
				case 49:
					return 2;
				case 50:
					return 2;
				case 51:
					return 1;
				case 52:
					return 3;
				case 53:
					return 2;
				case 54:
					return 2;
				case 55:
					return 2;
				case 56:
					return 2;
				case 57:
					return 2;
				case 58:
					return 2;
				case 59:
					return 2;
				case 60:
					return 1;
				case 61:
					return 1;
				case 62:
					return 30;
				case 63:
					return 1;
				case 64:
					return 1;
				case 65:
					return 1;
				case 66:
					return 2;
				case 67:
					return 2;
				case 68:
					return 2;
				case 69:
					return 2;
				case 70:
					return 2;
				case 71:
					return 2;
				case 72:
					return 2;
				case 73:
					return 2;
				case 74:
					return 2;
				case 75:
					return 2;
				case 76:
					return 2;
				case 77:
					return 2;
				case 78:
					return 2;
				case 79:
					return 2;
				case 80:
					return 2;
				case 81:
					return 2;
				case 82:
					return 2;
				case 83:
					return 8;
				case 84:
					return 4;
				case 85:
					return 7;
				case 86:
					return 8;
				case 87:
					return 4;
				case 88:
					return 7;
				case 89:
					return 1;
				case 90:
					return 59;
				default:
					return 0;
			}
		}

		/// <summary>
		/// Reads through the public property, so the value comes back in the form its setter
		/// stored, trimmed or padded. Any index outside 0 to 90 gives an empty string.
		/// </summary>
		public string tGetFieldValue(short fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0:
					return CaseNumber;
				case 1:
					return UnitNumber;
				case 2:
					return VehOrPed;
				case 3:
					return DriverAction;
				case 4:
					return VehTypeCode;
				case 5:
					return VehUseCode;
				case 6:
					return TrailerYear;
				case 7:
					return TrailerMake;
				case 8:
					return TrailerType;
				case 9:
					return TrailerLicNo;
				case 10:
					return TrailerState;
				case 11:
					return TrailerVIN;
				case 12:
					return Damage_1;
				case 13:
					return Damage_2;
				case 14:
					return Damage_3;
				case 15:
					return Damage_4;
				case 16:
					return Damage_5;
				case 17:
					return Damage_6;
				case 18:
					return Damage_7;
				case 19:
					return Damage_8;
				case 20:
					return Damage_9;
				case 21:
					return Damage_10;
				case 22:
					return Damage_11;
				case 23:
					return Damage_12;
				case 24:
					return Damage_13;
				case 25:
					return Damage_14;
				case 26:
					return Damage_15;
				case 27:
					return Damage_16;
				case 28:
					return Damage_17;
				case 29:
					return Damage_18;
				case 30:
					return Damage_19;
				case 31:
					return Damage_20;
				case 32:
					return Damage_21;
				case 33:
					return FirstDamage;
				case 34:
					return TravelingDir;
				case 35:
					return TravelingON;
				case 36:
					return TravelingAt;
				case 37:
					return TravelingStreet;
				case 38:
					return TravelingEstMPH;
				case 39:
					return TravelingPostedSpeed;
				case 40:
					return VehDamage;
				case 41:
					return ExtentDamage;
				case 42:
					return TrailerDamage;
				case 43:
					return Filler2;
				case 44:
					return Filler3;
				case 45:
					return RemovedBy;
				case 46:
					return RemovedOther;
				case 47:
					return SameAsDriver;
				case 48:
					return MotorCarrierIDNo;
				case 49:
					return DLType;
				case 50:
					return ReqEnd;
				case 51:
					return AlcDrugTest;
				case 52:
					return Results;
				case 53:
					return AlcDrug;
				case 54:
					return PhyDefects;
				case 55:
					return Res;
				case 56:
					return Inj;
				case 57:
					return SafetyEquip;
				case 58:
					return SafetyEquip2;
				case 59:
					return Eject;
				case 60:
					return HazMat;
				case 61:
					return PlaCarded;
				case 62:
					return placard;
				case 63:
					return PlaCardOneDigit;
				case 64:
					return Spilled;
				case 65:
					return ReExam;
				case 66:
					return Contribute1;
				case 67:
					return Contribute2;
				case 68:
					return Contribute3;
				case 69:
					return Defect1;
				case 70:
					return Defect2;
				case 71:
					return Location;
				case 72:
					return PointOfCollision;
				case 73:
					return WorkArea;
				case 74:
					return VehMovement;
				case 75:
					return PedAction;
				case 76:
					return SpecialFunction;
				case 77:
					return CarrierInfo;
				case 78:
					return Event1;
				case 79:
					return Event2;
				case 80:
					return Event3;
				case 81:
					return Event4;
				case 82:
					return VehicleType;
				case 83:
					return CreatedDate;
				case 84:
					return CreatedTime;
				case 85:
					return CreatedID;
				case 86:
					return ModifiedDate;
				case 87:
					return ModifiedTime;
				case 88:
					return ModifiedID;
				case 89:
					return ContinueOrUpdate;
				case 90:
					return FILLER;
				default:
					return String.Empty;
			}
		}

		/// <summary>
		/// Writes through the property setter, so truncation and trimming work the same as a direct
		/// assignment. Any index outside 0 to 90 matches no case and changes nothing. fieldValue
		/// must not be null, because each setter reads its Length first.
		/// </summary>
		public void tSetFieldValue(short fieldNumber, string fieldValue)
		{
			switch (fieldNumber)
			{
				case 0:
					CaseNumber = fieldValue;
					break;
				case 1:
					UnitNumber = fieldValue;
					break;
				case 2:
					VehOrPed = fieldValue;
					break;
				case 3:
					DriverAction = fieldValue;
					break;
				case 4:
					VehTypeCode = fieldValue;
					break;
				case 5:
					VehUseCode = fieldValue;
					break;
				case 6:
					TrailerYear = fieldValue;
					break;
				case 7:
					TrailerMake = fieldValue;
					break;
				case 8:
					TrailerType = fieldValue;
					break;
				case 9:
					TrailerLicNo = fieldValue;
					break;
				case 10:
					TrailerState = fieldValue;
					break;
				case 11:
					TrailerVIN = fieldValue;
					break;
				case 12:
					Damage_1 = fieldValue;
					break;
				case 13:
					Damage_2 = fieldValue;
					break;
				case 14:
					Damage_3 = fieldValue;
					break;
				case 15:
					Damage_4 = fieldValue;
					break;
				case 16:
					Damage_5 = fieldValue;
					break;
				case 17:
					Damage_6 = fieldValue;
					break;
				case 18:
					Damage_7 = fieldValue;
					break;
				case 19:
					Damage_8 = fieldValue;
					break;
				case 20:
					Damage_9 = fieldValue;
					break;
				case 21:
					Damage_10 = fieldValue;
					break;
				case 22:
					Damage_11 = fieldValue;
					break;
				case 23:
					Damage_12 = fieldValue;
					break;
				case 24:
					Damage_13 = fieldValue;
					break;
				case 25:
					Damage_14 = fieldValue;
					break;
				case 26:
					Damage_15 = fieldValue;
					break;
				case 27:
					Damage_16 = fieldValue;
					break;
				case 28:
					Damage_17 = fieldValue;
					break;
				case 29:
					Damage_18 = fieldValue;
					break;
				case 30:
					Damage_19 = fieldValue;
					break;
				case 31:
					Damage_20 = fieldValue;
					break;
				case 32:
					Damage_21 = fieldValue;
					break;
				case 33:
					FirstDamage = fieldValue;
					break;
				case 34:
					TravelingDir = fieldValue;
					break;
				case 35:
					TravelingON = fieldValue;
					break;
				case 36:
					TravelingAt = fieldValue;
					break;
				case 37:
					TravelingStreet = fieldValue;
					break;
				case 38:
					TravelingEstMPH = fieldValue;
					break;
				case 39:
					TravelingPostedSpeed = fieldValue;
					break;
				case 40:
					VehDamage = fieldValue;
					break;
				case 41:
					ExtentDamage = fieldValue;
					break;
				case 42:
					TrailerDamage = fieldValue;
					break;
				case 43:
					Filler2 = fieldValue;
					break;
				case 44:
					Filler3 = fieldValue;
					break;
				case 45:
					RemovedBy = fieldValue;
					break;
				case 46:
					RemovedOther = fieldValue;
					break;
				case 47:
					SameAsDriver = fieldValue;
					break;
				case 48:
					MotorCarrierIDNo = fieldValue;
					break;
				case 49:
					DLType = fieldValue;
					break;
				case 50:
					ReqEnd = fieldValue;
					break;
				case 51:
					AlcDrugTest = fieldValue;
					break;
				case 52:
					Results = fieldValue;
					break;
				case 53:
					AlcDrug = fieldValue;
					break;
				case 54:
					PhyDefects = fieldValue;
					break;
				case 55:
					Res = fieldValue;
					break;
				case 56:
					Inj = fieldValue;
					break;
				case 57:
					SafetyEquip = fieldValue;
					break;
				case 58:
					SafetyEquip2 = fieldValue;
					break;
				case 59:
					Eject = fieldValue;
					break;
				case 60:
					HazMat = fieldValue;
					break;
				case 61:
					PlaCarded = fieldValue;
					break;
				case 62:
					placard = fieldValue;
					break;
				case 63:
					PlaCardOneDigit = fieldValue;
					break;
				case 64:
					Spilled = fieldValue;
					break;
				case 65:
					ReExam = fieldValue;
					break;
				case 66:
					Contribute1 = fieldValue;
					break;
				case 67:
					Contribute2 = fieldValue;
					break;
				case 68:
					Contribute3 = fieldValue;
					break;
				case 69:
					Defect1 = fieldValue;
					break;
				case 70:
					Defect2 = fieldValue;
					break;
				case 71:
					Location = fieldValue;
					break;
				case 72:
					PointOfCollision = fieldValue;
					break;
				case 73:
					WorkArea = fieldValue;
					break;
				case 74:
					VehMovement = fieldValue;
					break;
				case 75:
					PedAction = fieldValue;
					break;
				case 76:
					SpecialFunction = fieldValue;
					break;
				case 77:
					CarrierInfo = fieldValue;
					break;
				case 78:
					Event1 = fieldValue;
					break;
				case 79:
					Event2 = fieldValue;
					break;
				case 80:
					Event3 = fieldValue;
					break;
				case 81:
					Event4 = fieldValue;
					break;
				case 82:
					VehicleType = fieldValue;
					break;
				case 83:
					CreatedDate = fieldValue;
					break;
				case 84:
					CreatedTime = fieldValue;
					break;
				case 85:
					CreatedID = fieldValue;
					break;
				case 86:
					ModifiedDate = fieldValue;
					break;
				case 87:
					ModifiedTime = fieldValue;
					break;
				case 88:
					ModifiedID = fieldValue;
					break;
				case 89:
					ContinueOrUpdate = fieldValue;
					break;
				case 90:
					FILLER = fieldValue;
					break;
			}
		}

		/// <summary>
		/// Same effect on the fields as assigning an empty tRecBuffer: each field receives an empty
		/// string, which the setters store as spaces of the field's width when AutoTrimFields is
		/// off, or as empty when it is on.
		/// </summary>
		public void tClearRec()
		{
			//loop through recordsand assign all values
			for (short i = 0; i <= tFieldCount - 1; i++)
			{
				//use our same name mehtods to avoid any formatting problems
				tSetFieldValue(i, string.Empty);
			}
		}

		/// <summary>
		/// Copies another record by reading its tRecBuffer and assigning the text to this instance,
		/// so the copy follows this instance's AutoTrimFields setting, not the source's. A null
		/// source, a type with a different name, or any exception during the copy leaves this
		/// record blank instead.
		/// </summary>
		public void tClone(object sourceRecObj)
		{
			// using reflection on the object type
			try
			{
				if (sourceRecObj != null)
				{
					// Only the short type name is compared, not the namespace. GetValue then
					// applies this type's tRecBuffer property to the source; if the source is a
					// different type with the same name, that call throws and the catch below
					// blanks the record.
					if (sourceRecObj.GetType().Name == this.GetType().Name)
					{ //get the recbuffer property of the passed in rec
						this.tRecBuffer = (string)this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null); ;
					}
					else
					{ //blank our record
						tRecBuffer = string.Empty;
					}
				}
				else
				{ //blank our record
					tRecBuffer = string.Empty;
				}
			}
			catch
			{ //blank our record
				// The bare catch handles both reflection failures and anything thrown by the
				// source's getter, and always ends with every field reset as for an empty record.
				tRecBuffer = string.Empty;
			}
		}

		/// <summary>
		/// Field 0, 20 characters from position 0. Every field property has this shape: input
		/// longer than the width keeps only its leading characters and is not trimmed, and anything
		/// else goes to GetAutoTrimmedField. For example, a 25-character value keeps its first 20
		/// characters even with trimming on, while "  AB" becomes "AB" when trimming and "  AB"
		/// plus 16 spaces when not. A null value throws at value.Length.
		/// </summary>
		public string CaseNumber
		{
			get
			{
				return _caseNumber;
			}
			set
			{
				// The test is strictly greater, so a value of exactly 20 characters takes the
				// trim-or-pad branch and, with trimming on, loses any spaces at either end.
				if (value.Length > 20)
				{
					_caseNumber = value.Substring(0,20);
				}
				else
				{
					_caseNumber = this.GetAutoTrimmedField(value, 20);
				}
			}
		}

		/// <summary>
		/// Field 1, 3 characters from position 20. With trimming off, "7" is stored as "7" plus two
		/// spaces, and "1234" is cut to "123".
		/// </summary>
		public string UnitNumber
		{
			get
			{
				return _unitNumber;
			}
			set
			{
				if (value.Length > 3)
				{
					_unitNumber = value.Substring(0,3);
				}
				else
				{
					_unitNumber = this.GetAutoTrimmedField(value, 3);
				}
			}
		}

		/// <summary>
		/// Field 2, a single character at position 23. Any longer input keeps only its first
		/// character, and an empty input becomes one space when trimming is off.
		/// </summary>
		public string VehOrPed
		{
			get
			{
				return _vehOrPed;
			}
			set
			{
				if (value.Length > 1)
				{
					_vehOrPed = value.Substring(0,1);
				}
				else
				{
					_vehOrPed = this.GetAutoTrimmedField(value, 1);
				}
			}
		}

		public string DriverAction
		{
			get
			{
				return _driverAction;
			}
			set
			{
				if (value.Length > 1)
				{
					_driverAction = value.Substring(0,1);
				}
				else
				{
					_driverAction = this.GetAutoTrimmedField(value, 1);
				}
			}
		}

		public string VehTypeCode
		{
			get
			{
				return _vehTypeCode;
			}
			set
			{
				if (value.Length > 2)
				{
					_vehTypeCode = value.Substring(0,2);
				}
				else
				{
					_vehTypeCode = this.GetAutoTrimmedField(value, 2);
				}
			}
		}

		public string VehUseCode
		{
			get
			{
				return _vehUseCode;
			}
			set
			{
				if (value.Length > 2)
				{
					_vehUseCode = value.Substring(0,2);
				}
				else
				{
					_vehUseCode = this.GetAutoTrimmedField(value, 2);
				}
			}
		}

		/// <summary>
		/// Field 6, 4 characters from position 29. An input of "12345" is stored as "1234"; an
		/// input of "12" becomes "12" plus two spaces, or stays "12" with trimming on.
		/// </summary>
		public string TrailerYear
		{
			get
			{
				return _trailerYear;
			}
			set
			{
				if (value.Length > 4)
				{
					_trailerYear = value.Substring(0,4);
				}
				else
				{
					_trailerYear = this.GetAutoTrimmedField(value, 4);
				}
			}
		}

		public string TrailerMake
		{
			get
			{
				return _trailerMake;
			}
			set
			{
				if (value.Length > 5)
				{
					_trailerMake = value.Substring(0,5);
				}
				else
				{
					_trailerMake = this.GetAutoTrimmedField(value, 5);
				}
			}
		}

		public string TrailerType
		{
			get
			{
				return _trailerType;
			}
			set
			{
				if (value.Length > 2)
				{
					_trailerType = value.Substring(0,2);
				}
				else
				{
					_trailerType = this.GetAutoTrimmedField(value, 2);
				}
			}
		}

		/// <summary>
		/// Field 9, 12 characters from position 40, ending where TrailerState starts at 52.
		/// </summary>
		public string TrailerLicNo
		{
			get
			{
				return _trailerLicNo;
			}
			set
			{
				if (value.Length > 12)
				{
					_trailerLicNo = value.Substring(0,12);
				}
				else
				{
					_trailerLicNo = this.GetAutoTrimmedField(value, 12);
				}
			}
		}

		public string TrailerState
		{
			get
			{
				return _trailerState;
			}
			set
			{
				if (value.Length > 2)
				{
					_trailerState = value.Substring(0,2);
				}
				else
				{
					_trailerState = this.GetAutoTrimmedField(value, 2);
				}
			}
		}

		/// <summary>
		/// Field 11, 17 characters from position 54, ending at 71, where the single-character
		/// Damage fields begin.
		/// </summary>
		public string TrailerVIN
		{
			get
			{
				return _trailerVIN;
			}
			set
			{
				if (value.Length > 17)
				{
					_trailerVIN = value.Substring(0,17);
				}
				else
				{
					_trailerVIN = this.GetAutoTrimmedField(value, 17);
				}
			}
		}

		/// <summary>
		/// Field 12, the first of 21 one-character slots; the Damage_n property sits at index 11 +
		/// n and at position 70 + n.
		/// </summary>
		public string Damage_1
		{
			get
			{
				return _damage_1;
			}
			set
			{
				if (value.Length > 1)
				{
					_damage_1 = value.Substring(0,1);
				}
				else
				{
					_damage_1 = this.GetAutoTrimmedField(value, 1);
				}
			}
		}

		public string Damage_2
		{
			get
			{
				return _damage_2;
			}
			set
			{
				if (value.Length > 1)
				{
					_damage_2 = value.Substring(0,1);
				}
				else
				{
					_damage_2 = this.GetAutoTrimmedField(value, 1);
				}
			}
		}

		public string Damage_3
		{
			get
			{
				return _damage_3;
			}
			set
			{
				if (value.Length > 1)
				{
					_damage_3 = value.Substring(0,1);
				}
				else
				{
					_damage_3 = this.GetAutoTrimmedField(value, 1);
				}
			}
		}

		public string Damage_4
		{
			get
			{
				return _damage_4;
			}
			set
			{
				if (value.Length > 1)
				{
					_damage_4 = value.Substring(0,1);
				}
				else
				{
					_damage_4 = this.GetAutoTrimmedField(value, 1);
				}
			}
		}

		public string Damage_5
		{
			get
			{
				return _damage_5;
			}
			set
			{
				if (value.Length > 1)
				{
					_damage_5 = value.Substring(0,1);
				}
				else
				{
					_damage_5 = this.GetAutoTrimmedField(value, 1);
				}
			}
		}

		public string Damage_6
		{
			get
			{
				return _damage_6;
			}
			set
			{
				if (value.Length > 1)
				{
					_damage_6 = value.Substring(0,1);
				}
				else
				{
					_damage_6 = this.GetAutoTrimmedField(value, 1);
				}
			}
		}

		public string Damage_7
		{
			get
			{
				return _damage_7;
			}
			set
			{
				if (value.Length > 1)
				{
					_damage_7 = value.Substring(0,1);
				}
				else
				{
					_damage_7 = this.GetAutoTrimmedField(value, 1);
				}
			}
		}

		public string Damage_8
		{
			get
			{
				return _damage_8;
			}
			set
			{
				if (value.Length > 1)
				{
					_damage_8 = value.Substring(0,1);
				}
				else
				{
					_damage_8 = this.GetAutoTrimmedField(value, 1);
				}
			}
		}

		public string Damage_9
		{
			get
			{
				return _damage_9;
			}
			set
			{
				if (value.Length > 1)
				{
					_damage_9 = value.Substring(0,1);
				}
				else
				{
					_damage_9 = this.GetAutoTrimmedField(value, 1);
				}
			}
		}

		public string Damage_10
		{
			get
			{
				return _damage_10;
			}
			set
			{
				if (value.Length > 1)
				{
					_damage_10 = value.Substring(0,1);
				}
				else
				{
					_damage_10 = this.GetAutoTrimmedField(value, 1);
				}
			}
		}

		public string Damage_11
		{
			get
			{
				return _damage_11;
			}
			set
			{
				if (value.Length > 1)
				{
					_damage_11 = value.Substring(0,1);
				}
				else
				{
					_damage_11 = this.GetAutoTrimmedField(value, 1);
				}
			}
		}

		public string Damage_12
		{
			get
			{
				return _damage_12;
			}
			set
			{
				if (value.Length > 1)
				{
					_damage_12 = value.Substring(0,1);
				}
				else
				{
					_damage_12 = this.GetAutoTrimmedField(value, 1);
				}
			}
		}

		public string Damage_13
		{
			get
			{
				return _damage_13;
			}
			set
			{
				if (value.Length > 1)
				{
					_damage_13 = value.Substring(0,1);
				}
				else
				{
					_damage_13 = this.GetAutoTrimmedField(value, 1);
				}
			}
		}

		public string Damage_14
		{
			get
			{
				return _damage_14;
			}
			set
			{
				if (value.Length > 1)
				{
					_damage_14 = value.Substring(0,1);
				}
				else
				{
					_damage_14 = this.GetAutoTrimmedField(value, 1);
				}
			}
		}

		public string Damage_15
		{
			get
			{
				return _damage_15;
			}
			set
			{
				if (value.Length > 1)
				{
					_damage_15 = value.Substring(0,1);
				}
				else
				{
					_damage_15 = this.GetAutoTrimmedField(value, 1);
				}
			}
		}

		public string Damage_16
		{
			get
			{
				return _damage_16;
			}
			set
			{
				if (value.Length > 1)
				{
					_damage_16 = value.Substring(0,1);
				}
				else
				{
					_damage_16 = this.GetAutoTrimmedField(value, 1);
				}
			}
		}

		public string Damage_17
		{
			get
			{
				return _damage_17;
			}
			set
			{
				if (value.Length > 1)
				{
					_damage_17 = value.Substring(0,1);
				}
				else
				{
					_damage_17 = this.GetAutoTrimmedField(value, 1);
				}
			}
		}

		public string Damage_18
		{
			get
			{
				return _damage_18;
			}
			set
			{
				if (value.Length > 1)
				{
					_damage_18 = value.Substring(0,1);
				}
				else
				{
					_damage_18 = this.GetAutoTrimmedField(value, 1);
				}
			}
		}

		public string Damage_19
		{
			get
			{
				return _damage_19;
			}
			set
			{
				if (value.Length > 1)
				{
					_damage_19 = value.Substring(0,1);
				}
				else
				{
					_damage_19 = this.GetAutoTrimmedField(value, 1);
				}
			}
		}

		public string Damage_20
		{
			get
			{
				return _damage_20;
			}
			set
			{
				if (value.Length > 1)
				{
					_damage_20 = value.Substring(0,1);
				}
				else
				{
					_damage_20 = this.GetAutoTrimmedField(value, 1);
				}
			}
		}

		/// <summary>
		/// Field 32, the last one-character Damage slot, at position 91.
		/// </summary>
		public string Damage_21
		{
			get
			{
				return _damage_21;
			}
			set
			{
				if (value.Length > 1)
				{
					_damage_21 = value.Substring(0,1);
				}
				else
				{
					_damage_21 = this.GetAutoTrimmedField(value, 1);
				}
			}
		}

		/// <summary>
		/// Field 33, 2 characters from position 92. Input such as "123" keeps "12".
		/// </summary>
		public string FirstDamage
		{
			get
			{
				return _firstDamage;
			}
			set
			{
				if (value.Length > 2)
				{
					_firstDamage = value.Substring(0,2);
				}
				else
				{
					_firstDamage = this.GetAutoTrimmedField(value, 2);
				}
			}
		}

		public string TravelingDir
		{
			get
			{
				return _travelingDir;
			}
			set
			{
				if (value.Length > 1)
				{
					_travelingDir = value.Substring(0,1);
				}
				else
				{
					_travelingDir = this.GetAutoTrimmedField(value, 1);
				}
			}
		}

		public string TravelingON
		{
			get
			{
				return _travelingON;
			}
			set
			{
				if (value.Length > 1)
				{
					_travelingON = value.Substring(0,1);
				}
				else
				{
					_travelingON = this.GetAutoTrimmedField(value, 1);
				}
			}
		}

		public string TravelingAt
		{
			get
			{
				return _travelingAt;
			}
			set
			{
				if (value.Length > 1)
				{
					_travelingAt = value.Substring(0,1);
				}
				else
				{
					_travelingAt = this.GetAutoTrimmedField(value, 1);
				}
			}
		}

		/// <summary>
		/// Field 37, 30 characters from position 97, one of the two widest fields apart from
		/// FILLER. Text longer than 30 is cut without trimming, so trailing spaces within the first
		/// 30 characters stay even when AutoTrimFields is on.
		/// </summary>
		public string TravelingStreet
		{
			get
			{
				return _travelingStreet;
			}
			set
			{
				if (value.Length > 30)
				{
					_travelingStreet = value.Substring(0,30);
				}
				else
				{
					_travelingStreet = this.GetAutoTrimmedField(value, 30);
				}
			}
		}

		/// <summary>
		/// Field 38, 3 characters from position 127. The value is kept as text; nothing checks that
		/// it holds digits.
		/// </summary>
		public string TravelingEstMPH
		{
			get
			{
				return _travelingEstMPH;
			}
			set
			{
				if (value.Length > 3)
				{
					_travelingEstMPH = value.Substring(0,3);
				}
				else
				{
					_travelingEstMPH = this.GetAutoTrimmedField(value, 3);
				}
			}
		}

		public string TravelingPostedSpeed
		{
			get
			{
				return _travelingPostedSpeed;
			}
			set
			{
				if (value.Length > 3)
				{
					_travelingPostedSpeed = value.Substring(0,3);
				}
				else
				{
					_travelingPostedSpeed = this.GetAutoTrimmedField(value, 3);
				}
			}
		}

		/// <summary>
		/// Field 40, 6 characters from position 133, followed by the single-character ExtentDamage
		/// at 139.
		/// </summary>
		public string VehDamage
		{
			get
			{
				return _vehDamage;
			}
			set
			{
				if (value.Length > 6)
				{
					_vehDamage = value.Substring(0,6);
				}
				else
				{
					_vehDamage = this.GetAutoTrimmedField(value, 6);
				}
			}
		}

		public string ExtentDamage
		{
			get
			{
				return _extentDamage;
			}
			set
			{
				if (value.Length > 1)
				{
					_extentDamage = value.Substring(0,1);
				}
				else
				{
					_extentDamage = this.GetAutoTrimmedField(value, 1);
				}
			}
		}

		public string TrailerDamage
		{
			get
			{
				return _trailerDamage;
			}
			set
			{
				if (value.Length > 6)
				{
					_trailerDamage = value.Substring(0,6);
				}
				else
				{
					_trailerDamage = this.GetAutoTrimmedField(value, 6);
				}
			}
		}

		/// <summary>
		/// Field 43, 25 characters from position 146. Stored and emitted like any other field, so
		/// its contents survive a round trip through tRecBuffer.
		/// </summary>
		public string Filler2
		{
			get
			{
				return _filler2;
			}
			set
			{
				if (value.Length > 25)
				{
					_filler2 = value.Substring(0,25);
				}
				else
				{
					_filler2 = this.GetAutoTrimmedField(value, 25);
				}
			}
		}

		public string Filler3
		{
			get
			{
				return _filler3;
			}
			set
			{
				if (value.Length > 20)
				{
					_filler3 = value.Substring(0,20);
				}
				else
				{
					_filler3 = this.GetAutoTrimmedField(value, 20);
				}
			}
		}

		/// <summary>
		/// Field 45, 20 characters from position 191.
		/// </summary>
		public string RemovedBy
		{
			get
			{
				return _removedBy;
			}
			set
			{
				if (value.Length > 20)
				{
					_removedBy = value.Substring(0,20);
				}
				else
				{
					_removedBy = this.GetAutoTrimmedField(value, 20);
				}
			}
		}

		public string RemovedOther
		{
			get
			{
				return _removedOther;
			}
			set
			{
				if (value.Length > 1)
				{
					_removedOther = value.Substring(0,1);
				}
				else
				{
					_removedOther = this.GetAutoTrimmedField(value, 1);
				}
			}
		}

		public string SameAsDriver
		{
			get
			{
				return _sameAsDriver;
			}
			set
			{
				if (value.Length > 1)
				{
					_sameAsDriver = value.Substring(0,1);
				}
				else
				{
					_sameAsDriver = this.GetAutoTrimmedField(value, 1);
				}
			}
		}

		/// <summary>
		/// Field 48, 8 characters from position 213.
		/// </summary>
		public string MotorCarrierIDNo
		{
			get
			{
				return _motorCarrierIDNo;
			}
			set
			{
				if (value.Length > 8)
				{
					_motorCarrierIDNo = value.Substring(0,8);
				}
				else
				{
					_motorCarrierIDNo = this.GetAutoTrimmedField(value, 8);
				}
			}
		}

		public string DLType
		{
			get
			{
				return _dLType;
			}
			set
			{
				if (value.Length > 2)
				{
					_dLType = value.Substring(0,2);
				}
				else
				{
					_dLType = this.GetAutoTrimmedField(value, 2);
				}
			}
		}

		public string ReqEnd
		{
			get
			{
				return _reqEnd;
			}
			set
			{
				if (value.Length > 2)
				{
					_reqEnd = value.Substring(0,2);
				}
				else
				{
					_reqEnd = this.GetAutoTrimmedField(value, 2);
				}
			}
		}

		public string AlcDrugTest
		{
			get
			{
				return _alcDrugTest;
			}
			set
			{
				if (value.Length > 1)
				{
					_alcDrugTest = value.Substring(0,1);
				}
				else
				{
					_alcDrugTest = this.GetAutoTrimmedField(value, 1);
				}
			}
		}

		/// <summary>
		/// Field 52, 3 characters from position 226.
		/// </summary>
		public string Results
		{
			get
			{
				return _results;
			}
			set
			{
				if (value.Length > 3)
				{
					_results = value.Substring(0,3);
				}
				else
				{
					_results = this.GetAutoTrimmedField(value, 3);
				}
			}
		}

		public string AlcDrug
		{
			get
			{
				return _alcDrug;
			}
			set
			{
				if (value.Length > 2)
				{
					_alcDrug = value.Substring(0,2);
				}
				else
				{
					_alcDrug = this.GetAutoTrimmedField(value, 2);
				}
			}
		}

		public string PhyDefects
		{
			get
			{
				return _phyDefects;
			}
			set
			{
				if (value.Length > 2)
				{
					_phyDefects = value.Substring(0,2);
				}
				else
				{
					_phyDefects = this.GetAutoTrimmedField(value, 2);
				}
			}
		}

		public string Res
		{
			get
			{
				return _res;
			}
			set
			{
				if (value.Length > 2)
				{
					_res = value.Substring(0,2);
				}
				else
				{
					_res = this.GetAutoTrimmedField(value, 2);
				}
			}
		}

		public string Inj
		{
			get
			{
				return _inj;
			}
			set
			{
				if (value.Length > 2)
				{
					_inj = value.Substring(0,2);
				}
				else
				{
					_inj = this.GetAutoTrimmedField(value, 2);
				}
			}
		}

		public string SafetyEquip
		{
			get
			{
				return _safetyEquip;
			}
			set
			{
				if (value.Length > 2)
				{
					_safetyEquip = value.Substring(0,2);
				}
				else
				{
					_safetyEquip = this.GetAutoTrimmedField(value, 2);
				}
			}
		}

		public string SafetyEquip2
		{
			get
			{
				return _safetyEquip2;
			}
			set
			{
				if (value.Length > 2)
				{
					_safetyEquip2 = value.Substring(0,2);
				}
				else
				{
					_safetyEquip2 = this.GetAutoTrimmedField(value, 2);
				}
			}
		}

		public string Eject
		{
			get
			{
				return _eject;
			}
			set
			{
				if (value.Length > 2)
				{
					_eject = value.Substring(0,2);
				}
				else
				{
					_eject = this.GetAutoTrimmedField(value, 2);
				}
			}
		}

		public string HazMat
		{
			get
			{
				return _hazMat;
			}
			set
			{
				if (value.Length > 1)
				{
					_hazMat = value.Substring(0,1);
				}
				else
				{
					_hazMat = this.GetAutoTrimmedField(value, 1);
				}
			}
		}

		/// <summary>
		/// Field 61, a single character at position 244. Its name differs from placard only in
		/// letter case, and tFieldByName tells the two apart.
		/// </summary>
		public string PlaCarded
		{
			get
			{
				return _plaCarded;
			}
			set
			{
				if (value.Length > 1)
				{
					_plaCarded = value.Substring(0,1);
				}
				else
				{
					_plaCarded = this.GetAutoTrimmedField(value, 1);
				}
			}
		}

		/// <summary>
		/// Field 62, 30 characters from position 245. This property name is lower case, and
		/// tFieldName and tFieldByName use the same spelling.
		/// </summary>
		public string placard
		{
			get
			{
				return _placard;
			}
			set
			{
				if (value.Length > 30)
				{
					_placard = value.Substring(0,30);
				}
				else
				{
					_placard = this.GetAutoTrimmedField(value, 30);
				}
			}
		}

		/// <summary>
		/// Field 63, a single character at position 275, directly after the 30-character placard.
		/// </summary>
		public string PlaCardOneDigit
		{
			get
			{
				return _plaCardOneDigit;
			}
			set
			{
				if (value.Length > 1)
				{
					_plaCardOneDigit = value.Substring(0,1);
				}
				else
				{
					_plaCardOneDigit = this.GetAutoTrimmedField(value, 1);
				}
			}
		}

		public string Spilled
		{
			get
			{
				return _spilled;
			}
			set
			{
				if (value.Length > 1)
				{
					_spilled = value.Substring(0,1);
				}
				else
				{
					_spilled = this.GetAutoTrimmedField(value, 1);
				}
			}
		}

		public string ReExam
		{
			get
			{
				return _reExam;
			}
			set
			{
				if (value.Length > 1)
				{
					_reExam = value.Substring(0,1);
				}
				else
				{
					_reExam = this.GetAutoTrimmedField(value, 1);
				}
			}
		}

		/// <summary>
		/// Field 66, 2 characters from position 278. From here through VehicleType at index 82,
		/// each field is 2 characters wide, so the positions step by 2, up to 310.
		/// </summary>
		public string Contribute1
		{
			get
			{
				return _contribute1;
			}
			set
			{
				if (value.Length > 2)
				{
					_contribute1 = value.Substring(0,2);
				}
				else
				{
					_contribute1 = this.GetAutoTrimmedField(value, 2);
				}
			}
		}

		public string Contribute2
		{
			get
			{
				return _contribute2;
			}
			set
			{
				if (value.Length > 2)
				{
					_contribute2 = value.Substring(0,2);
				}
				else
				{
					_contribute2 = this.GetAutoTrimmedField(value, 2);
				}
			}
		}

		public string Contribute3
		{
			get
			{
				return _contribute3;
			}
			set
			{
				if (value.Length > 2)
				{
					_contribute3 = value.Substring(0,2);
				}
				else
				{
					_contribute3 = this.GetAutoTrimmedField(value, 2);
				}
			}
		}

		public string Defect1
		{
			get
			{
				return _defect1;
			}
			set
			{
				if (value.Length > 2)
				{
					_defect1 = value.Substring(0,2);
				}
				else
				{
					_defect1 = this.GetAutoTrimmedField(value, 2);
				}
			}
		}

		public string Defect2
		{
			get
			{
				return _defect2;
			}
			set
			{
				if (value.Length > 2)
				{
					_defect2 = value.Substring(0,2);
				}
				else
				{
					_defect2 = this.GetAutoTrimmedField(value, 2);
				}
			}
		}

		public string Location
		{
			get
			{
				return _location;
			}
			set
			{
				if (value.Length > 2)
				{
					_location = value.Substring(0,2);
				}
				else
				{
					_location = this.GetAutoTrimmedField(value, 2);
				}
			}
		}

		public string PointOfCollision
		{
			get
			{
				return _pointOfCollision;
			}
			set
			{
				if (value.Length > 2)
				{
					_pointOfCollision = value.Substring(0,2);
				}
				else
				{
					_pointOfCollision = this.GetAutoTrimmedField(value, 2);
				}
			}
		}

		public string WorkArea
		{
			get
			{
				return _workArea;
			}
			set
			{
				if (value.Length > 2)
				{
					_workArea = value.Substring(0,2);
				}
				else
				{
					_workArea = this.GetAutoTrimmedField(value, 2);
				}
			}
		}

		public string VehMovement
		{
			get
			{
				return _vehMovement;
			}
			set
			{
				if (value.Length > 2)
				{
					_vehMovement = value.Substring(0,2);
				}
				else
				{
					_vehMovement = this.GetAutoTrimmedField(value, 2);
				}
			}
		}

		public string PedAction
		{
			get
			{
				return _pedAction;
			}
			set
			{
				if (value.Length > 2)
				{
					_pedAction = value.Substring(0,2);
				}
				else
				{
					_pedAction = this.GetAutoTrimmedField(value, 2);
				}
			}
		}

		public string SpecialFunction
		{
			get
			{
				return _specialFunction;
			}
			set
			{
				if (value.Length > 2)
				{
					_specialFunction = value.Substring(0,2);
				}
				else
				{
					_specialFunction = this.GetAutoTrimmedField(value, 2);
				}
			}
		}

		public string CarrierInfo
		{
			get
			{
				return _carrierInfo;
			}
			set
			{
				if (value.Length > 2)
				{
					_carrierInfo = value.Substring(0,2);
				}
				else
				{
					_carrierInfo = this.GetAutoTrimmedField(value, 2);
				}
			}
		}

		/// <summary>
		/// Field 78, 2 characters from position 302; Event2 to Event4 follow at 304, 306 and 308.
		/// </summary>
		public string Event1
		{
			get
			{
				return _event1;
			}
			set
			{
				if (value.Length > 2)
				{
					_event1 = value.Substring(0,2);
				}
				else
				{
					_event1 = this.GetAutoTrimmedField(value, 2);
				}
			}
		}

		public string Event2
		{
			get
			{
				return _event2;
			}
			set
			{
				if (value.Length > 2)
				{
					_event2 = value.Substring(0,2);
				}
				else
				{
					_event2 = this.GetAutoTrimmedField(value, 2);
				}
			}
		}

		public string Event3
		{
			get
			{
				return _event3;
			}
			set
			{
				if (value.Length > 2)
				{
					_event3 = value.Substring(0,2);
				}
				else
				{
					_event3 = this.GetAutoTrimmedField(value, 2);
				}
			}
		}

		public string Event4
		{
			get
			{
				return _event4;
			}
			set
			{
				if (value.Length > 2)
				{
					_event4 = value.Substring(0,2);
				}
				else
				{
					_event4 = this.GetAutoTrimmedField(value, 2);
				}
			}
		}

		public string VehicleType
		{
			get
			{
				return _vehicleType;
			}
			set
			{
				if (value.Length > 2)
				{
					_vehicleType = value.Substring(0,2);
				}
				else
				{
					_vehicleType = this.GetAutoTrimmedField(value, 2);
				}
			}
		}

		/// <summary>
		/// Field 83, 8 characters from position 312. The value is kept as plain text; nothing
		/// checks or converts its format.
		/// </summary>
		public string CreatedDate
		{
			get
			{
				return _createdDate;
			}
			set
			{
				if (value.Length > 8)
				{
					_createdDate = value.Substring(0,8);
				}
				else
				{
					_createdDate = this.GetAutoTrimmedField(value, 8);
				}
			}
		}

		public string CreatedTime
		{
			get
			{
				return _createdTime;
			}
			set
			{
				if (value.Length > 4)
				{
					_createdTime = value.Substring(0,4);
				}
				else
				{
					_createdTime = this.GetAutoTrimmedField(value, 4);
				}
			}
		}

		/// <summary>
		/// Field 85, 7 characters from position 324.
		/// </summary>
		public string CreatedID
		{
			get
			{
				return _createdID;
			}
			set
			{
				if (value.Length > 7)
				{
					_createdID = value.Substring(0,7);
				}
				else
				{
					_createdID = this.GetAutoTrimmedField(value, 7);
				}
			}
		}

		/// <summary>
		/// Field 86, 8 characters from position 331, followed by ModifiedTime (4 characters) and
		/// ModifiedID (7 characters).
		/// </summary>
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
					_modifiedDate = value.Substring(0,8);
				}
				else
				{
					_modifiedDate = this.GetAutoTrimmedField(value, 8);
				}
			}
		}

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
					_modifiedTime = value.Substring(0,4);
				}
				else
				{
					_modifiedTime = this.GetAutoTrimmedField(value, 4);
				}
			}
		}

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
					_modifiedID = value.Substring(0,7);
				}
				else
				{
					_modifiedID = this.GetAutoTrimmedField(value, 7);
				}
			}
		}

		/// <summary>
		/// Field 89, a single character at position 350.
		/// </summary>
		public string ContinueOrUpdate
		{
			get
			{
				return _continueOrUpdate;
			}
			set
			{
				if (value.Length > 1)
				{
					_continueOrUpdate = value.Substring(0,1);
				}
				else
				{
					_continueOrUpdate = this.GetAutoTrimmedField(value, 1);
				}
			}
		}

		/// <summary>
		/// Field 90, the last field, 59 characters from position 351, ending exactly at 410. Empty
		/// input becomes 59 spaces when trimming is off.
		/// </summary>
		public string FILLER
		{
			get
			{
				return _fILLER;
			}
			set
			{
				if (value.Length > 59)
				{
					_fILLER = value.Substring(0,59);
				}
				else
				{
					_fILLER = this.GetAutoTrimmedField(value, 59);
				}
			}
		}

		/// <summary>
		/// 410 = 351 + 59, the end of FILLER. GetRecord pads any shorter built text up to this
		/// width.
		/// </summary>
		private short _fixedRecordLength = 410;

		/// <summary>
		/// Indices 0 to 90; the value must match the number of cases in every switch table.
		/// </summary>
		private int _fieldCount = 91;

		/// <summary>
		/// Backing fields start empty rather than padded, so on a new instance the properties
		/// return empty strings until a setter or tRecBuffer runs. The tRecBuffer getter pads them
		/// to full width anyway.
		/// </summary>
		private string _caseNumber = string.Empty;

		private string _unitNumber = string.Empty;

		private string _vehOrPed = string.Empty;

		private string _driverAction = string.Empty;

		private string _vehTypeCode = string.Empty;

		private string _vehUseCode = string.Empty;

		private string _trailerYear = string.Empty;

		private string _trailerMake = string.Empty;

		private string _trailerType = string.Empty;

		private string _trailerLicNo = string.Empty;

		private string _trailerState = string.Empty;

		private string _trailerVIN = string.Empty;

		private string _damage_1 = string.Empty;

		private string _damage_2 = string.Empty;

		private string _damage_3 = string.Empty;

		private string _damage_4 = string.Empty;

		private string _damage_5 = string.Empty;

		private string _damage_6 = string.Empty;

		private string _damage_7 = string.Empty;

		private string _damage_8 = string.Empty;

		private string _damage_9 = string.Empty;

		private string _damage_10 = string.Empty;

		private string _damage_11 = string.Empty;

		private string _damage_12 = string.Empty;

		private string _damage_13 = string.Empty;

		private string _damage_14 = string.Empty;

		private string _damage_15 = string.Empty;

		private string _damage_16 = string.Empty;

		private string _damage_17 = string.Empty;

		private string _damage_18 = string.Empty;

		private string _damage_19 = string.Empty;

		private string _damage_20 = string.Empty;

		private string _damage_21 = string.Empty;

		private string _firstDamage = string.Empty;

		private string _travelingDir = string.Empty;

		private string _travelingON = string.Empty;

		private string _travelingAt = string.Empty;

		private string _travelingStreet = string.Empty;

		private string _travelingEstMPH = string.Empty;

		private string _travelingPostedSpeed = string.Empty;

		private string _vehDamage = string.Empty;

		private string _extentDamage = string.Empty;

		private string _trailerDamage = string.Empty;

		private string _filler2 = string.Empty;

		private string _filler3 = string.Empty;

		private string _removedBy = string.Empty;

		private string _removedOther = string.Empty;

		private string _sameAsDriver = string.Empty;

		private string _motorCarrierIDNo = string.Empty;

		private string _dLType = string.Empty;

		private string _reqEnd = string.Empty;

		private string _alcDrugTest = string.Empty;

		private string _results = string.Empty;

		private string _alcDrug = string.Empty;

		private string _phyDefects = string.Empty;

		private string _res = string.Empty;

		private string _inj = string.Empty;

		private string _safetyEquip = string.Empty;

		private string _safetyEquip2 = string.Empty;

		private string _eject = string.Empty;

		private string _hazMat = string.Empty;

		private string _plaCarded = string.Empty;

		private string _placard = string.Empty;

		private string _plaCardOneDigit = string.Empty;

		private string _spilled = string.Empty;

		private string _reExam = string.Empty;

		private string _contribute1 = string.Empty;

		private string _contribute2 = string.Empty;

		private string _contribute3 = string.Empty;

		private string _defect1 = string.Empty;

		private string _defect2 = string.Empty;

		private string _location = string.Empty;

		private string _pointOfCollision = string.Empty;

		private string _workArea = string.Empty;

		private string _vehMovement = string.Empty;

		private string _pedAction = string.Empty;

		private string _specialFunction = string.Empty;

		private string _carrierInfo = string.Empty;

		private string _event1 = string.Empty;

		private string _event2 = string.Empty;

		private string _event3 = string.Empty;

		private string _event4 = string.Empty;

		private string _vehicleType = string.Empty;

		private string _createdDate = string.Empty;

		private string _createdTime = string.Empty;

		private string _createdID = string.Empty;

		private string _modifiedDate = string.Empty;

		private string _modifiedTime = string.Empty;

		private string _modifiedID = string.Empty;

		private string _continueOrUpdate = string.Empty;

		private string _fILLER = string.Empty;

		/// <summary>
		/// Callers pass only values no longer than fieldLength, so PadRight here always gives
		/// exactly fieldLength characters. Trim removes white space at both ends, not only padding:
		/// " 7 " becomes "7". An empty value becomes fieldLength spaces when trimming is off and
		/// stays empty when it is on.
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

		/// <summary>
		/// Must run before the first AddToRecord of each build; the tRecBuffer getter calls it at
		/// its start.
		/// </summary>
		private void PrepAddToRecord()
		{
			_recordToBuild = string.Empty;
		}

		/// <summary>
		/// A positive fieldLength pads the text to that width but never shortens it. A value of
		/// zero or less appends the text unchanged, which is how tRecBuffer calls it, with -1,
		/// after padding the value itself.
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
		/// The cursor is one-based: position 1 maps to Substring index 0. The text is not checked
		/// here; a null or short record shows up only when GetField fails.
		/// </summary>
		private void PrepGetField(string entireRecord)
		{
			_recordToSplit = entireRecord;
			_nextStartField = 1;
		}

		/// <summary>
		/// Returns the next slice of fieldLength characters and moves the cursor past it. With
		/// fieldLength zero or less it returns the rest of the record. It returns an empty string
		/// once the record is used up or a read has failed.
		/// </summary>
		private string GetField(short fieldLength)
		{
			string returnField = string.Empty;

			try
			{
				// A cursor of -1, left by reaching the end or by a failure, skips reading, so
				// every later call returns the empty string.
				if (_nextStartField > 0)
				{
					if (fieldLength > 0)
					{
						// Substring throws when fewer than fieldLength characters remain or the
						// record is null. The catch turns that into an empty field and stops
						// further reads, so a field that is only partly present is dropped, not
						// cut.
						returnField = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
						_nextStartField += fieldLength;
					}
					else
					{
						// Takes everything that remains and ends the walk.
						returnField = _recordToSplit.Substring(_nextStartField - 1);
						_nextStartField = -1;
					}
					// A slice that ends on the last character leaves the cursor at Length + 1,
					// which marks the record as used up. For example, with 410 characters, FILLER
					// is read from cursor 352 for 59 characters, leaving 411.
					if (_nextStartField > _recordToSplit.Length)
					{
						_nextStartField = -1;
					}
				}
			}
			catch
			{
				_nextStartField = -1;
				return string.Empty;
			}
			return returnField;
		}

		/// <summary>
		/// Pads the built text to at least smallestLength; for example, 400 characters become 410
		/// with 10 trailing spaces. The Substring after PadRight keeps exactly smallestLength
		/// characters, which PadRight has already produced.
		/// </summary>
		private string GetRecord(short smallestLength)
		{
			string returnRecord = string.Empty;
			//If string is shorter than the smallest length (if any) then send back padded record
			if (_recordToBuild.Length < smallestLength)
			{
				if (smallestLength > 0)
				{
					returnRecord = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
				}
				else
				{
					returnRecord = _recordToBuild;
				}
			}
			else
			{
				// Text at or above the minimum width is returned as it is, never cut.
				returnRecord = _recordToBuild;
			}
			return returnRecord;
		}
	}
}
