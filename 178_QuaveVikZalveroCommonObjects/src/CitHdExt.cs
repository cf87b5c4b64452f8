/*
 * Holds one fixed-width text record of 44 string fields totalling 450 characters and converts it
 * to and from individual properties. Reading tRecBuffer pads each field to its tFieldLength width
 * and joins the fields in field-number order. Writing tRecBuffer walks the string left to right
 * with a cursor and hands each slice to the matching property setter through tSetFieldValue. The
 * switch methods tFieldName, tFieldByName, tFieldStartPosition, tFieldLength, tGetFieldValue and
 * tSetFieldValue share one 0 to 43 numbering, so adding or moving a field means changing every one
 * of them and its property. The build and split helpers keep their progress in instance fields, so
 * one build or split must finish before another starts on the same object.
 */
using System;

namespace QuaveVik.Zalvero.Common.Objects
{
	// @CallerInfoMembersVisible=False
	[Serializable()]
	public class CitHdExt :
		IDisposable,
		IZalveroCommonObject
	{

	#region Member Variables

		/// <summary>
		/// Set only by Dispose, and nothing else in the class reads it, so a disposed instance
		/// keeps working normally.
		/// </summary>
		private bool _disposed = false;
		/// <summary>
		/// Chooses between trimming and right-padding in GetAutoTrimmedField. It is false by
		/// default, so values assigned to a new object are padded to their full field width.
		/// </summary>
		private bool _autoTrimFields;
		/// <summary>
		/// The string most recently given to PrepGetField; GetField slices fields out of it.
		/// </summary>
		private string _recordToSplit;
		/// <summary>
		/// One-based position of the next field to read in _recordToSplit. A value of -1 means the
		/// end was reached or a read failed.
		/// </summary>
		private short _nextStartField;
		/// <summary>
		/// Accumulator that PrepAddToRecord empties, AddToRecord appends to and GetRecord reads
		/// out.
		/// </summary>
		private string _recordToBuild;

		/// <summary>
		/// The sum of all 44 widths from tFieldLength. Filler starts at 299 and is 151 wide, so 299
		/// + 151 = 450; GetRecord pads a shorter build to this length.
		/// </summary>
		private short _fixedRecordLength = 450;
		/// <summary>
		/// Number of cases in each switch method, numbered 0 to 43. tClearRec and both tRecBuffer
		/// loops run from 0 to this count minus one.
		/// </summary>
		private int _fieldCount = 44;

		/// <summary>
		/// The backing stores start as empty strings rather than padded ones, so before any setter
		/// or tRecBuffer write they hold "" even when AutoTrimFields is false. The tRecBuffer
		/// getter still pads them on output.
		/// </summary>
		private string _citationNum = string.Empty;
		private string _incidentNum = string.Empty;
		private string _incidentOffenderNum = string.Empty;
		private string _voidAuthorizationID = string.Empty;
		private string _voidedDate = string.Empty;
		private string _voidedTime = string.Empty;
		private string _voidedID = string.Empty;
		private string _createdDate = string.Empty;
		private string _createdTime = string.Empty;
		private string _createdID = string.Empty;
		private string _modifiedDate = string.Empty;
		private string _modifiedTime = string.Empty;
		private string _modifiedID = string.Empty;
		private string _operatorStreetPreDir = string.Empty;
		private string _operatorStreetPostDir = string.Empty;
		private string _ownerStreetPreDir = string.Empty;
		private string _ownerStreetPostDir = string.Empty;
		private string _streetPreDir = string.Empty;
		private string _streetPostDir = string.Empty;
		private string _intersectStreetPreDir = string.Empty;
		private string _intersectStreetPostDir = string.Empty;
		private string _height = string.Empty;
		private string _weight = string.Empty;
		private string _hair = string.Empty;
		private string _eyes = string.Empty;
		private string _veh16PlusPassenger = string.Empty;
		private string _businessID = string.Empty;
		private string _payByMailCourt = string.Empty;
		private string _ownerSSN = string.Empty;
		private string _ownerDOB = string.Empty;
		private string _ownerSex = string.Empty;
		private string _ownerRace = string.Empty;
		private string _ownerEthnicity = string.Empty;
		private string _ownerLicenseState = string.Empty;
		private string _ownerLicenseNum = string.Empty;
		private string _technologySurcharge = string.Empty;
		private string _emsSurcharge = string.Empty;
		private string _seriousInjuryFatal = string.Empty;
		private string _weightOver = string.Empty;
		private string _operatorStateID = string.Empty;
		private string _ownerStateID = string.Empty;
		private string _approvalID = string.Empty;
		private string _approvalDate = string.Empty;
		/// <summary>
		/// Covers the last 151 characters of the record, positions 299 to 449.
		/// </summary>
		private string _filler = string.Empty;

	#endregion

	#region Constructor

		/// <summary>
		/// Nothing is set up here. The field initialisers give every property an empty value and
		/// leave AutoTrimFields false.
		/// </summary>
		public CitHdExt()
		{
		}

	#endregion

	#region Implement IDisposable

		public void Dispose()
		{
			// The private overload only sets _disposed, so this call releases nothing and the
			// object stays usable afterwards.
			Dispose(true);

			// Remove object from finalization queue since object is already disposed
			System.GC.SuppressFinalize(this);
		}

		private void Dispose(bool disposing)
		{
			// Checking the flag first makes repeated calls harmless. The disposing argument is not
			// read.
			if (!this._disposed)
		{
				// Cause object to appear disposed.
				this._disposed = true;
			}
		}
	#endregion

	#region Custom MxG Functions and Properties

		/// <summary>
		/// Returns the name of a field in a Structure given its field number.
		/// </summary>
		/// <param name="fieldNumber">The field number to search for.</param>
		public string tFieldName(short fieldNumber)
		{
			// Maps a field number to the name that tFieldByName maps back, so the two switches
			// must stay exact inverses. For example, 25 gives "Veh16plusPassenger" with a
			// lower-case p, and that exact string gives 25 back.
			switch((fieldNumber)) {
				case 0:
	return "CitationNum";
				case 1:
	return "IncidentNum";
				case 2:
	return "IncidentOffenderNum";
				case 3:
	return "VoidAuthorizationID";
				case 4:
	return "VoidedDate";
				case 5:
	return "VoidedTime";
				case 6:
	return "VoidedID";
				case 7:
	return "CreatedDate";
				case 8:
	return "CreatedTime";
				case 9:
	return "CreatedID";
				case 10:
	return "ModifiedDate";
				case 11:
	return "ModifiedTime";
				case 12:
	return "ModifiedID";
				case 13:
	return "OperatorStreetPreDir";
				case 14:
	return "OperatorStreetPostDir";
				case 15:
	return "OwnerStreetPreDir";
				case 16:
	return "OwnerStreetPostDir";
				case 17:
	return "StreetPreDir";
				case 18:
	return "StreetPostDir";
				case 19:
	return "IntersectStreetPreDir";
				case 20:
	return "IntersectStreetPostDir";
				case 21:
	return "Height";
				case 22:
	return "Weight";
				case 23:
	return "Hair";
				case 24:
	return "Eyes";
				case 25:
	return "Veh16plusPassenger";
				case 26:
	return "BusinessID";
				case 27:
	return "PayByMailCourt";
				case 28:
	return "OwnerSSN";
				case 29:
	return "OwnerDOB";
				case 30:
	return "OwnerSex";
				case 31:
	return "OwnerRace";
				case 32:
	return "OwnerEthnicity";
				case 33:
	return "OwnerLicenseState";
				case 34:
	return "OwnerLicenseNum";
				case 35:
	return "TechnologySurcharge";
				case 36:
	return "EMSSurcharge";
				case 37:
	return "SeriousInjuryFatal";
				case 38:
	return "WeightOver";
				case 39:
	return "OperatorStateID";
				case 40:
	return "OwnerStateID";
				case 41:
	return "ApprovalID";
				case 42:
	return "ApprovalDate";
				case 43:
	return "Filler";
				default:
 // Numbers outside 0 to 43, including negatives, return an empty string instead of throwing.
 return string.Empty;
			}
		}

		// @CallerInfoMembersVisible=False
		/// <summary>
		/// Finds the position in the structure of a field based on its name.
		/// </summary>
		/// <param name="fieldName">The name of the field to retrieve.</param>
		public short tFieldByName(string fieldName)
		{
			// Matching is exact and case-sensitive, so "citationnum" or "Veh16PlusPassenger" fall
			// through to the default.
			switch((fieldName)) {
				case "CitationNum":
	return 0;
				case "IncidentNum":
	return 1;
				case "IncidentOffenderNum":
	return 2;
				case "VoidAuthorizationID":
	return 3;
				case "VoidedDate":
	return 4;
				case "VoidedTime":
	return 5;
				case "VoidedID":
	return 6;
				case "CreatedDate":
	return 7;
				case "CreatedTime":
	return 8;
				case "CreatedID":
	return 9;
				case "ModifiedDate":
	return 10;
				case "ModifiedTime":
	return 11;
				case "ModifiedID":
	return 12;
				case "OperatorStreetPreDir":
	return 13;
				case "OperatorStreetPostDir":
	return 14;
				case "OwnerStreetPreDir":
	return 15;
				case "OwnerStreetPostDir":
	return 16;
				case "StreetPreDir":
	return 17;
				case "StreetPostDir":
	return 18;
				case "IntersectStreetPreDir":
	return 19;
				case "IntersectStreetPostDir":
	return 20;
				case "Height":
	return 21;
				case "Weight":
	return 22;
				case "Hair":
	return 23;
				case "Eyes":
	return 24;
				case "Veh16plusPassenger":
	return 25;
				case "BusinessID":
	return 26;
				case "PayByMailCourt":
	return 27;
				case "OwnerSSN":
	return 28;
				case "OwnerDOB":
	return 29;
				case "OwnerSex":
	return 30;
				case "OwnerRace":
	return 31;
				case "OwnerEthnicity":
	return 32;
				case "OwnerLicenseState":
	return 33;
				case "OwnerLicenseNum":
	return 34;
				case "TechnologySurcharge":
	return 35;
				case "EMSSurcharge":
	return 36;
				case "SeriousInjuryFatal":
	return 37;
				case "WeightOver":
	return 38;
				case "OperatorStateID":
	return 39;
				case "OwnerStateID":
	return 40;
				case "ApprovalID":
	return 41;
				case "ApprovalDate":
	return 42;
				case "Filler":
	return 43;
				default:
 // -1 marks an unknown name. If it is passed on to the other switch methods, it gets an empty
 // name, start 0, length 0 and an empty value, and tSetFieldValue ignores it.
 return -1;
			}
		}

		/// <summary>
		/// Returns the position in the Structure of the field specified by the given number.
		/// </summary>
		/// <param name="fieldNumber">The number of the field to search for.</param>
		public short tFieldStartPosition(short fieldNumber)
		{
			// Zero-based offsets where each field begins in the 450-character record. Each equals
			// the previous start plus the previous width; for example, field 3 starts at 40 + 3 =
			// 43. tRecBuffer does not consult these values, because it relies on the fields being
			// contiguous and in number order.
			switch((fieldNumber)) {
				case 0:
	return 0;
				case 1:
	return 20;
				case 2:
	return 40;
				case 3:
	return 43;
				case 4:
	return 50;
				case 5:
	return 58;
				case 6:
	return 62;
				case 7:
	return 69;
				case 8:
	return 77;
				case 9:
	return 81;
				case 10:
	return 88;
				case 11:
	return 96;
				case 12:
	return 100;
				case 13:
	return 107;
				case 14:
	return 109;
				case 15:
	return 111;
				case 16:
	return 113;
				case 17:
	return 115;
				case 18:
	return 117;
				case 19:
	return 119;
				case 20:
	return 121;
				case 21:
	return 123;
				case 22:
	return 126;
				case 23:
	return 129;
				case 24:
	return 132;
				case 25:
	return 135;
				case 26:
	return 136;
				case 27:
	return 166;
				case 28:
	return 176;
				case 29:
	return 187;
				case 30:
	return 195;
				case 31:
	return 196;
				case 32:
	return 197;
				case 33:
	return 198;
				case 34:
	return 200;
				case 35:
	return 230;
				case 36:
	return 240;
				case 37:
	return 250;
				case 38:
	return 251;
				case 39:
	return 256;
				case 40:
	return 270;
				case 41:
	return 284;
				case 42:
	return 291;
				case 43:
	// Filler's start plus its width of 151 gives the full 450-character record length.
	return 299;
				default:
 // An unknown number returns 0, the same as field 0's real start, so this result alone cannot tell
 // the two apart.
 return 0;
			}
		}

		/// <summary>
		/// Returns the length of the field specified by the given number.
		/// </summary>
		/// <param name="fieldNumber">The number of the field to search for.</param>
		public short tFieldLength(short fieldNumber)
		{
			// These widths are used to pad fields when building tRecBuffer and to cut slices when
			// splitting it. Each must match the limit in the corresponding property setter, for
			// example 20 for CitationNum.
			switch((fieldNumber)) {
				case 0:
	return 20;
				case 1:
	return 20;
				case 2:
	return 3;
				case 3:
	return 7;
				case 4:
	return 8;
				case 5:
	return 4;
				case 6:
	return 7;
				case 7:
	return 8;
				case 8:
	return 4;
				case 9:
	return 7;
				case 10:
	return 8;
				case 11:
	return 4;
				case 12:
	return 7;
				case 13:
	return 2;
				case 14:
	return 2;
				case 15:
	return 2;
				case 16:
	return 2;
				case 17:
	return 2;
				case 18:
	return 2;
				case 19:
	return 2;
				case 20:
	return 2;
				case 21:
	return 3;
				case 22:
	return 3;
				case 23:
	return 3;
				case 24:
	return 3;
				case 25:
	return 1;
				case 26:
	return 30;
				case 27:
	return 10;
				case 28:
	return 11;
				case 29:
	return 8;
				case 30:
	return 1;
				case 31:
	return 1;
				case 32:
	return 1;
				case 33:
	return 2;
				case 34:
	return 30;
				case 35:
	return 10;
				case 36:
	return 10;
				case 37:
	return 1;
				case 38:
	return 5;
				case 39:
	return 14;
				case 40:
	return 14;
				case 41:
	return 7;
				case 42:
	return 8;
				case 43:
	// Filler takes the remainder of the record: 450 - 299 = 151.
	return 151;
				default:
 // Unknown numbers get 0. A zero length passed to GetField would read the whole rest of the
 // record, but tRecBuffer never passes an unknown number.
 return 0;
			}
		}

		public string tGetFieldValue(short fieldNumber)
		{

			// Returns the value as stored, which is already trimmed or padded according to
			// AutoTrimFields at the time it was set.
			switch((fieldNumber)) {
				case 0:
	return CitationNum;
				case 1:
	return IncidentNum;
				case 2:
	return IncidentOffenderNum;
				case 3:
	return VoidAuthorizationID;
				case 4:
	return VoidedDate;
				case 5:
	return VoidedTime;
				case 6:
	return VoidedID;
				case 7:
	return CreatedDate;
				case 8:
	return CreatedTime;
				case 9:
	return CreatedID;
				case 10:
	return ModifiedDate;
				case 11:
	return ModifiedTime;
				case 12:
	return ModifiedID;
				case 13:
	return OperatorStreetPreDir;
				case 14:
	return OperatorStreetPostDir;
				case 15:
	return OwnerStreetPreDir;
				case 16:
	return OwnerStreetPostDir;
				case 17:
	return StreetPreDir;
				case 18:
	return StreetPostDir;
				case 19:
	return IntersectStreetPreDir;
				case 20:
	return IntersectStreetPostDir;
				case 21:
	return Height;
				case 22:
	return Weight;
				case 23:
	return Hair;
				case 24:
	return Eyes;
				case 25:
	// Uses the property spelled with a lower-case p, matching the name strings; the backing field
	// uses an upper-case P.
	return Veh16plusPassenger;
				case 26:
	return BusinessID;
				case 27:
	return PayByMailCourt;
				case 28:
	return OwnerSSN;
				case 29:
	return OwnerDOB;
				case 30:
	return OwnerSex;
				case 31:
	return OwnerRace;
				case 32:
	return OwnerEthnicity;
				case 33:
	return OwnerLicenseState;
				case 34:
	return OwnerLicenseNum;
				case 35:
	return TechnologySurcharge;
				case 36:
	return EMSSurcharge;
				case 37:
	return SeriousInjuryFatal;
				case 38:
	return WeightOver;
				case 39:
	return OperatorStateID;
				case 40:
	return OwnerStateID;
				case 41:
	return ApprovalID;
				case 42:
	return ApprovalDate;
				case 43:
	return Filler;
				default:
 return string.Empty;
			}
		}

		// @CallerInfoMembersVisible=False
		public void tSetFieldValue(short fieldNumber, string fieldValue)
		{
			// Assignments go through the property setters, so each value is truncated, trimmed or
			// padded exactly as a direct property assignment would be. Numbers outside 0 to 43
			// change nothing, and a null value throws at the setter's Length check.
			switch((fieldNumber)) {
				case 0:
					CitationNum = fieldValue;
				break;
				case 1:
					IncidentNum = fieldValue;
				break;
				case 2:
					IncidentOffenderNum = fieldValue;
				break;
				case 3:
					VoidAuthorizationID = fieldValue;
				break;
				case 4:
					VoidedDate = fieldValue;
				break;
				case 5:
					VoidedTime = fieldValue;
				break;
				case 6:
					VoidedID = fieldValue;
				break;
				case 7:
					CreatedDate = fieldValue;
				break;
				case 8:
					CreatedTime = fieldValue;
				break;
				case 9:
					CreatedID = fieldValue;
				break;
				case 10:
					ModifiedDate = fieldValue;
				break;
				case 11:
					ModifiedTime = fieldValue;
				break;
				case 12:
					ModifiedID = fieldValue;
				break;
				case 13:
					OperatorStreetPreDir = fieldValue;
				break;
				case 14:
					OperatorStreetPostDir = fieldValue;
				break;
				case 15:
					OwnerStreetPreDir = fieldValue;
				break;
				case 16:
					OwnerStreetPostDir = fieldValue;
				break;
				case 17:
					StreetPreDir = fieldValue;
				break;
				case 18:
					StreetPostDir = fieldValue;
				break;
				case 19:
					IntersectStreetPreDir = fieldValue;
				break;
				case 20:
					IntersectStreetPostDir = fieldValue;
				break;
				case 21:
					Height = fieldValue;
				break;
				case 22:
					Weight = fieldValue;
				break;
				case 23:
					Hair = fieldValue;
				break;
				case 24:
					Eyes = fieldValue;
				break;
				case 25:
					Veh16plusPassenger = fieldValue;
				break;
				case 26:
					BusinessID = fieldValue;
				break;
				case 27:
					PayByMailCourt = fieldValue;
				break;
				case 28:
					OwnerSSN = fieldValue;
				break;
				case 29:
					OwnerDOB = fieldValue;
				break;
				case 30:
					OwnerSex = fieldValue;
				break;
				case 31:
					OwnerRace = fieldValue;
				break;
				case 32:
					OwnerEthnicity = fieldValue;
				break;
				case 33:
					OwnerLicenseState = fieldValue;
				break;
				case 34:
					OwnerLicenseNum = fieldValue;
				break;
				case 35:
					TechnologySurcharge = fieldValue;
				break;
				case 36:
					EMSSurcharge = fieldValue;
				break;
				case 37:
					SeriousInjuryFatal = fieldValue;
				break;
				case 38:
					WeightOver = fieldValue;
				break;
				case 39:
					OperatorStateID = fieldValue;
				break;
				case 40:
					OwnerStateID = fieldValue;
				break;
				case 41:
					ApprovalID = fieldValue;
				break;
				case 42:
					ApprovalDate = fieldValue;
				break;
				case 43:
					Filler = fieldValue;
				break;
			}
		}

		/// <summary>
		/// Sets this object's values as empty strings.
		/// </summary>
		public void tClearRec()
		{
			short i;
			// When AutoTrimFields is false, each field becomes spaces of its full width rather
			// than empty; for example, CitationNum becomes 20 spaces.
			for (i = 0; i <= this.tFieldCount - 1; i++) {
				this.tSetFieldValue(i, string.Empty);
			}
        }
        
		/// <summary>
		/// Copies the field values by building the source's tRecBuffer and splitting it into this
		/// object, so this object's own AutoTrimFields decides whether the values end up trimmed or
		/// padded. The source's AutoTrimFields setting itself is not copied.
		/// </summary>
		public void tClone(object sourceRecObj)
		{
			try {
				if (sourceRecObj != null) {
					// Only the short type name is compared, so a same-named class from another
					// namespace passes here. GetValue then fails against that object, and the
					// catch below clears the record.
					if (sourceRecObj.GetType().Name == this.GetType().Name) {
						// The PropertyInfo comes from this object's type but is invoked on the
						// source, which is why the type check above must pass first.
						this.tRecBuffer = (string)this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
					} else {
						// Assigning an empty buffer makes the first GetField read fail, so every
						// field is cleared: empty when AutoTrimFields is true, spaces of full
						// width when it is false.
						this.tRecBuffer = string.Empty;
					}
				} else {
					this.tRecBuffer = string.Empty;
				}
			} catch (Exception) {
				// Any exception during the read or the split ends in the same cleared state as a
				// null or mismatched source.
				this.tRecBuffer = string.Empty;
			}
		}

	#endregion

	#region CitHdExt-specific properties

		/// <summary>
		/// Gets or sets whether to automatically trim the space from all string data
		/// values read from and written to fields in the object. When set True, fields will
		/// be trimmed. When set False, fields will be right-padded to their defined lengths.
		/// </summary>
		public bool AutoTrimFields {
			get { return this._autoTrimFields; }
			// Re-assigning tRecBuffer to itself builds the full padded record and splits it back,
			// so every stored value passes through its setter again under the new mode. Switching
			// to true trims all fields, and switching to false pads them. The flag must change
			// before the round trip, or the values would be reprocessed under the old mode.
			set { this._autoTrimFields = value; this.tRecBuffer = this.tRecBuffer; }
		}

		/// <summary>
		/// Read-only bound for the loops in tClearRec and tRecBuffer.
		/// </summary>
		public int tFieldCount {
			get { return this._fieldCount; }
		}

		/// <summary>
		/// The minimum length GetRecord pads the built record to.
		/// </summary>
		public short tFixedRecLen {
			get {
				return this._fixedRecordLength;
			}
		}

		public string tRecBuffer {
			// Appends each field padded to its tFieldLength width, in field-number order. Setters
			// never store more than the width, so each piece is exactly that width and the result
			// is exactly 450 characters; for example, an empty CitationNum contributes 20 spaces.
			get {
				// Clears whatever the previous build left in _recordToBuild.
				this.PrepAddToRecord();
				for (short i = 0; i <= this.tFieldCount - 1; i++) {
					// No field here is named "VarPortion", so this branch always runs and the
					// unpadded branch below never does.
					if (this.tFieldName(i) != "VarPortion") {
						// A length of -1 makes AddToRecord append the already padded string
						// unchanged.
						this.AddToRecord(this.tGetFieldValue(i).PadRight(this.tFieldLength(i)), -1);
					} else if (this.tFieldName(i) == "VarPortion") {
						this.AddToRecord(this.tGetFieldValue(i), -1);
					}
				}
				// GetRecord would pad a shorter build to 450. With the current widths the build is
				// already 450, so it comes back unchanged.
				return this.GetRecord(this.tFixedRecLen);
			}
			set {
				// Must come first. It stores the input and resets the cursor to 1; without it,
				// reads would continue from wherever the previous split stopped. A null value
				// makes the first read throw inside GetField, which catches it, so every field is
				// cleared.
				this.PrepGetField(value);
				for (short i = 0; i <= this.tFieldCount - 1; i++) {
					if (this.tFieldName(i) != "VarPortion") {
						// Slices are taken one after another by width, so the offsets from
						// tFieldStartPosition are implied, not looked up. If the input ends
						// partway through a field, that field and all later ones become empty. For
						// example, a 100-character input fills fields 0 to 11, because
						// ModifiedTime ends exactly at 100, and leaves ModifiedID onward empty. A
						// 98-character input also empties ModifiedTime. Characters past 450 are
						// ignored.
						this.tSetFieldValue(i, this.GetField(this.tFieldLength(i)));
					} else if (this.tFieldName(i) == "VarPortion") {
						this.tSetFieldValue(i, this.GetField(-1));
					}
				}
			}
		}

#endregion

	#region CitHdExt field properties

		public string CitationNum {
			get { return this._citationNum; }
			set {
				// Input longer than the width keeps its first 20 characters as they are, spaces
				// included, even when AutoTrimFields is true. Only input of 20 characters or fewer
				// is trimmed or padded. A null value throws at this Length check.
				if (value.Length > 20) {
					this._citationNum = value.Substring(0, 20);
				} else {
					// With AutoTrimFields false, "AB" is stored as "AB" followed by 18 spaces.
					// With it true, " AB " is stored as "AB".
					this._citationNum = this.GetAutoTrimmedField(value, 20);
				}
			}
		}

		public string IncidentNum {
			get { return this._incidentNum; }
			set {
				if (value.Length > 20) {
					this._incidentNum = value.Substring(0, 20);
				} else {
					this._incidentNum = this.GetAutoTrimmedField(value, 20);
				}
			}
		}

		public string IncidentOffenderNum {
			get { return this._incidentOffenderNum; }
			set {
				// The three-character width cuts "12345" to "123". The same
				// truncate-then-trim-or-pad rule holds in every field setter below, each with its
				// own width.
				if (value.Length > 3) {
					this._incidentOffenderNum = value.Substring(0, 3);
				} else {
					this._incidentOffenderNum = this.GetAutoTrimmedField(value, 3);
				}
			}
		}

		public string VoidAuthorizationID {
			get { return this._voidAuthorizationID; }
			set {
				if (value.Length > 7) {
					this._voidAuthorizationID = value.Substring(0, 7);
				} else {
					this._voidAuthorizationID = this.GetAutoTrimmedField(value, 7);
				}
			}
		}

		public string VoidedDate {
			get { return this._voidedDate; }
			set {
				if (value.Length > 8) {
					this._voidedDate = value.Substring(0, 8);
				} else {
					this._voidedDate = this.GetAutoTrimmedField(value, 8);
				}
			}
		}

		public string VoidedTime {
			get { return this._voidedTime; }
			set {
				if (value.Length > 4) {
					this._voidedTime = value.Substring(0, 4);
				} else {
					this._voidedTime = this.GetAutoTrimmedField(value, 4);
				}
			}
		}

		public string VoidedID {
			get { return this._voidedID; }
			set {
				if (value.Length > 7) {
					this._voidedID = value.Substring(0, 7);
				} else {
					this._voidedID = this.GetAutoTrimmedField(value, 7);
				}
			}
		}

		public string CreatedDate {
			get { return this._createdDate; }
			set {
				if (value.Length > 8) {
					this._createdDate = value.Substring(0, 8);
				} else {
					this._createdDate = this.GetAutoTrimmedField(value, 8);
				}
			}
		}

		public string CreatedTime {
			get { return this._createdTime; }
			set {
				if (value.Length > 4) {
					this._createdTime = value.Substring(0, 4);
				} else {
					this._createdTime = this.GetAutoTrimmedField(value, 4);
				}
			}
		}

		public string CreatedID {
			get { return this._createdID; }
			set {
				if (value.Length > 7) {
					this._createdID = value.Substring(0, 7);
				} else {
					this._createdID = this.GetAutoTrimmedField(value, 7);
				}
			}
		}

		public string ModifiedDate {
			get { return this._modifiedDate; }
			set {
				if (value.Length > 8) {
					this._modifiedDate = value.Substring(0, 8);
				} else {
					this._modifiedDate = this.GetAutoTrimmedField(value, 8);
				}
			}
		}

		public string ModifiedTime {
			get { return this._modifiedTime; }
			set {
				if (value.Length > 4) {
					this._modifiedTime = value.Substring(0, 4);
				} else {
					this._modifiedTime = this.GetAutoTrimmedField(value, 4);
				}
			}
		}

		public string ModifiedID {
			get { return this._modifiedID; }
			set {
				if (value.Length > 7) {
					this._modifiedID = value.Substring(0, 7);
				} else {
					this._modifiedID = this.GetAutoTrimmedField(value, 7);
				}
			}
		}

		public string OperatorStreetPreDir {
			get { return this._operatorStreetPreDir; }
			set {
				if (value.Length > 2) {
					this._operatorStreetPreDir = value.Substring(0, 2);
				} else {
					this._operatorStreetPreDir = this.GetAutoTrimmedField(value, 2);
				}
			}
		}

		public string OperatorStreetPostDir {
			get { return this._operatorStreetPostDir; }
			set {
				if (value.Length > 2) {
					this._operatorStreetPostDir = value.Substring(0, 2);
				} else {
					this._operatorStreetPostDir = this.GetAutoTrimmedField(value, 2);
				}
			}
		}

		public string OwnerStreetPreDir {
			get { return this._ownerStreetPreDir; }
			set {
				if (value.Length > 2) {
					this._ownerStreetPreDir = value.Substring(0, 2);
				} else {
					this._ownerStreetPreDir = this.GetAutoTrimmedField(value, 2);
				}
			}
		}

		public string OwnerStreetPostDir {
			get { return this._ownerStreetPostDir; }
			set {
				if (value.Length > 2) {
					this._ownerStreetPostDir = value.Substring(0, 2);
				} else {
					this._ownerStreetPostDir = this.GetAutoTrimmedField(value, 2);
				}
			}
		}

		public string StreetPreDir {
			get { return this._streetPreDir; }
			set {
				if (value.Length > 2) {
					this._streetPreDir = value.Substring(0, 2);
				} else {
					this._streetPreDir = this.GetAutoTrimmedField(value, 2);
				}
			}
		}

		public string StreetPostDir {
			get { return this._streetPostDir; }
			set {
				if (value.Length > 2) {
					this._streetPostDir = value.Substring(0, 2);
				} else {
					this._streetPostDir = this.GetAutoTrimmedField(value, 2);
				}
			}
		}

		public string IntersectStreetPreDir {
			get { return this._intersectStreetPreDir; }
			set {
				if (value.Length > 2) {
					this._intersectStreetPreDir = value.Substring(0, 2);
				} else {
					this._intersectStreetPreDir = this.GetAutoTrimmedField(value, 2);
				}
			}
		}

		public string IntersectStreetPostDir {
			get { return this._intersectStreetPostDir; }
			set {
				if (value.Length > 2) {
					this._intersectStreetPostDir = value.Substring(0, 2);
				} else {
					this._intersectStreetPostDir = this.GetAutoTrimmedField(value, 2);
				}
			}
		}

		public string Height {
			get { return this._height; }
			set {
				if (value.Length > 3) {
					this._height = value.Substring(0, 3);
				} else {
					this._height = this.GetAutoTrimmedField(value, 3);
				}
			}
		}

		public string Weight {
			get { return this._weight; }
			set {
				if (value.Length > 3) {
					this._weight = value.Substring(0, 3);
				} else {
					this._weight = this.GetAutoTrimmedField(value, 3);
				}
			}
		}

		public string Hair {
			get { return this._hair; }
			set {
				if (value.Length > 3) {
					this._hair = value.Substring(0, 3);
				} else {
					this._hair = this.GetAutoTrimmedField(value, 3);
				}
			}
		}

		public string Eyes {
			get { return this._eyes; }
			set {
				if (value.Length > 3) {
					this._eyes = value.Substring(0, 3);
				} else {
					this._eyes = this.GetAutoTrimmedField(value, 3);
				}
			}
		}

		public string Veh16plusPassenger {
			get { return this._veh16PlusPassenger; }
			set {
				// With a width of 1, "YES" becomes "Y", and an empty value becomes a single space
				// when AutoTrimFields is false.
				if (value.Length > 1) {
					this._veh16PlusPassenger = value.Substring(0, 1);
				} else {
					this._veh16PlusPassenger = this.GetAutoTrimmedField(value, 1);
				}
			}
		}

		public string BusinessID {
			get { return this._businessID; }
			set {
				if (value.Length > 30) {
					this._businessID = value.Substring(0, 30);
				} else {
					this._businessID = this.GetAutoTrimmedField(value, 30);
				}
			}
		}

		public string PayByMailCourt {
			get { return this._payByMailCourt; }
			set {
				if (value.Length > 10) {
					this._payByMailCourt = value.Substring(0, 10);
				} else {
					this._payByMailCourt = this.GetAutoTrimmedField(value, 10);
				}
			}
		}

		public string OwnerSSN {
			get { return this._ownerSSN; }
			set {
				// Width 11: a 12-character value loses its last character. A value of 11
				// characters or fewer is trimmed or padded instead.
				if (value.Length > 11) {
					this._ownerSSN = value.Substring(0, 11);
				} else {
					this._ownerSSN = this.GetAutoTrimmedField(value, 11);
				}
			}
		}

		public string OwnerDOB {
			get { return this._ownerDOB; }
			set {
				if (value.Length > 8) {
					this._ownerDOB = value.Substring(0, 8);
				} else {
					this._ownerDOB = this.GetAutoTrimmedField(value, 8);
				}
			}
		}

		public string OwnerSex {
			get { return this._ownerSex; }
			set {
				if (value.Length > 1) {
					this._ownerSex = value.Substring(0, 1);
				} else {
					this._ownerSex = this.GetAutoTrimmedField(value, 1);
				}
			}
		}

		public string OwnerRace {
			get { return this._ownerRace; }
			set {
				if (value.Length > 1) {
					this._ownerRace = value.Substring(0, 1);
				} else {
					this._ownerRace = this.GetAutoTrimmedField(value, 1);
				}
			}
		}

		public string OwnerEthnicity {
			get { return this._ownerEthnicity; }
			set {
				if (value.Length > 1) {
					this._ownerEthnicity = value.Substring(0, 1);
				} else {
					this._ownerEthnicity = this.GetAutoTrimmedField(value, 1);
				}
			}
		}

		public string OwnerLicenseState {
			get { return this._ownerLicenseState; }
			set {
				if (value.Length > 2) {
					this._ownerLicenseState = value.Substring(0, 2);
				} else {
					this._ownerLicenseState = this.GetAutoTrimmedField(value, 2);
				}
			}
		}

		public string OwnerLicenseNum {
			get { return this._ownerLicenseNum; }
			set {
				if (value.Length > 30) {
					this._ownerLicenseNum = value.Substring(0, 30);
				} else {
					this._ownerLicenseNum = this.GetAutoTrimmedField(value, 30);
				}
			}
		}

		public string TechnologySurcharge {
			get { return this._technologySurcharge; }
			set {
				if (value.Length > 10) {
					this._technologySurcharge = value.Substring(0, 10);
				} else {
					this._technologySurcharge = this.GetAutoTrimmedField(value, 10);
				}
			}
		}

		public string EMSSurcharge {
			get { return this._emsSurcharge; }
			set {
				if (value.Length > 10) {
					this._emsSurcharge = value.Substring(0, 10);
				} else {
					this._emsSurcharge = this.GetAutoTrimmedField(value, 10);
				}
			}
		}

		public string SeriousInjuryFatal {
			get { return this._seriousInjuryFatal; }
			set {
				if (value.Length > 1) {
					this._seriousInjuryFatal = value.Substring(0, 1);
				} else {
					this._seriousInjuryFatal = this.GetAutoTrimmedField(value, 1);
				}
			}
		}

		public string WeightOver {
			get { return this._weightOver; }
			set {
				// Width 5: "12" is stored as "12" plus three spaces, or as "12" when
				// AutoTrimFields is true.
				if (value.Length > 5) {
					this._weightOver = value.Substring(0, 5);
				} else {
					this._weightOver = this.GetAutoTrimmedField(value, 5);
				}
			}
		}

		public string OperatorStateID {
			get { return this._operatorStateID; }
			set {
				if (value.Length > 14) {
					this._operatorStateID = value.Substring(0, 14);
				} else {
					this._operatorStateID = this.GetAutoTrimmedField(value, 14);
				}
			}
		}

		public string OwnerStateID {
			get { return this._ownerStateID; }
			set {
				if (value.Length > 14) {
					this._ownerStateID = value.Substring(0, 14);
				} else {
					this._ownerStateID = this.GetAutoTrimmedField(value, 14);
				}
			}
		}

		public string ApprovalID {
			get { return this._approvalID; }
			set {
				if (value.Length > 7) {
					this._approvalID = value.Substring(0, 7);
				} else {
					this._approvalID = this.GetAutoTrimmedField(value, 7);
				}
			}
		}

		public string ApprovalDate {
			get { return this._approvalDate; }
			set {
				if (value.Length > 8) {
					this._approvalDate = value.Substring(0, 8);
				} else {
					this._approvalDate = this.GetAutoTrimmedField(value, 8);
				}
			}
		}

		public string Filler {
			get { return this._filler; }
			set {
				// Filler is the widest field at 151 characters, so it absorbs everything after
				// ApprovalDate when tRecBuffer is split.
				if (value.Length > 151) {
					this._filler = value.Substring(0, 151);
				} else {
					this._filler = this.GetAutoTrimmedField(value, 151);
				}
			}
		}

	#endregion

	#region Record building and splitting

		/// <summary>
		/// Trims the value when AutoTrimFields is set, otherwise right-pads it to the given length.
		/// </summary>
		private string GetAutoTrimmedField(string fieldValue, short fieldLength)
		{
			// Trim removes whitespace at both ends, not just padding, so a value with leading
			// spaces loses them too; for example, "  7" becomes "7".
			if (this._autoTrimFields) {
				return fieldValue.Trim();
			} else {
				// PadRight never shortens a string, which is why the setters truncate before
				// calling here. A value already at full width comes back unchanged.
				return fieldValue.PadRight(fieldLength);
			}
		}

		private void PrepAddToRecord()
		{
			// Must run before the first AddToRecord of a build, because the accumulator otherwise
			// still holds the previous record.
			this._recordToBuild = string.Empty;
		}

		private void AddToRecord(string fieldValue, short fieldLength)
		{
			// Positive widths are padded here. tRecBuffer passes -1 because it pads each value
			// itself.
			if (fieldLength > 0) {
				this._recordToBuild += fieldValue.PadRight(fieldLength);
			} else {
				this._recordToBuild += fieldValue;
			}
		}

		private void PrepGetField(string entireRecord)
		{
			this._recordToSplit = entireRecord;
			// The position is one-based, hence the -1 in each Substring call in GetField.
			this._nextStartField = 1;
		}

		/// <summary>
		/// Reads the next field of the given length from the record being split.
		/// A length of zero or less reads the rest of the record.
		/// </summary>
		private string GetField(short fieldLength)
		{
			string fieldValue = string.Empty;
			try {
				// Once the cursor is -1, every later call returns an empty string without touching
				// the record.
				if (this._nextStartField > 0) {
					if (fieldLength > 0) {
						// Throws when fewer than fieldLength characters remain. The catch then
						// ends the split, so a partial trailing field is never returned.
						fieldValue = this._recordToSplit.Substring(this._nextStartField - 1, fieldLength);
						this._nextStartField += fieldLength;
						// A field that ends exactly at the end of the record also ends the split.
						// For example, on a 450-character input the cursor reaches 1 + 450 = 451
						// after Filler and becomes -1.
						if (this._nextStartField > this._recordToSplit.Length) {
							this._nextStartField = -1;
						}
					} else {
						// A length of zero or less takes everything that is left.
						fieldValue = this._recordToSplit.Substring(this._nextStartField - 1);
						this._nextStartField = -1;
					}
				}
			} catch (Exception) {
				// Handles a null record as well as one that is too short.
				this._nextStartField = -1;
				fieldValue = string.Empty;
			}
			return fieldValue;
		}

		/// <summary>
		/// Returns the built record, right-padded to at least the given length.
		/// </summary>
		private string GetRecord(short smallestLength)
		{
			string record;
			// Only a shorter build is changed. A longer one is returned whole, never cut down to
			// smallestLength.
			if (this._recordToBuild.Length < smallestLength) {
				if (smallestLength > 0) {
					// Pads with trailing spaces; for example, a 440-character build gets 10 spaces
					// appended. The Substring keeps exactly smallestLength characters, which after
					// PadRight is the whole string.
					record = this._recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
				} else {
					record = this._recordToBuild;
				}
			} else {
				record = this._recordToBuild;
			}
			return record;
		}

	#endregion
	}
}
