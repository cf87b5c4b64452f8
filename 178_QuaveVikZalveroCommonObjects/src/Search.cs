/*
 * Holds one 976-character fixed-width text record of 68 string fields and converts between the
 * typed properties and the flat record string. Parallel switch tables give each field number a
 * name, a width and an offset. The tRecBuffer getter joins the values in field-number order, each
 * padded to its width. Its setter cuts an input string into consecutive slices and passes each one
 * through the field's property setter, which truncates, pads or trims the value. tClearRec, tClone
 * and the AutoTrimFields setter all work by sending values back through those same setters. The
 * build and split cursor used by tRecBuffer is instance state shared by its two accessors.
 */
namespace QuaveVik.Zalvero.Common.Objects {

	/// <summary>
	/// Binary serialization of this type also captures the scratch fields _recordToBuild,
	/// _recordToSplit and _nextStartField, along with the field values.
	/// </summary>
	[System.Serializable()]
	public class Search : System.IDisposable, IZalveroCommonObject {

		/// <summary>
		/// Set once by Dispose(bool). The object holds no resources, so disposal only records that
		/// Dispose ran.
		/// </summary>
		private bool _disposed = false;

		#region Data Members

		/// <summary>
		/// Equals the sum of all 68 tFieldLength values: field 67 starts at 941 and is 35 wide, so
		/// it ends at 976. GetRecord pads a built record up to this length.
		/// </summary>
		private short _fixedRecordLength = 976;
		/// <summary>
		/// Valid field numbers are 0 to 67. tRecBuffer and tClearRec loop from 0 to this count
		/// minus one, so every switch table needs a case for each of those numbers.
		/// </summary>
		private int _fieldCount = 68;
		/// <summary>
		/// When true, setters store values trimmed instead of padded. The AutoTrimFields property
		/// applies a change of this flag to values already stored.
		/// </summary>
		private bool _autoTrimFields;
		/// <summary>
		/// Backing fields start as empty strings, not padded, so a field that was never assigned
		/// reads back empty. The tRecBuffer getter still pads it to its width.
		/// </summary>
		private string _arrestNum = System.String.Empty;
		private string _mirandaID = System.String.Empty;
		private string _mirandaDate = System.String.Empty;
		private string _mirandaTime = System.String.Empty;
		private string _phoneUsedYN = System.String.Empty;
		private string _phoneUsedDate = System.String.Empty;
		private string _phoneUsedTime = System.String.Empty;
		private string _article1 = System.String.Empty;
		private string _article2 = System.String.Empty;
		private string _article3 = System.String.Empty;
		private string _article4 = System.String.Empty;
		private string _article5 = System.String.Empty;
		private string _article6 = System.String.Empty;
		private string _article7 = System.String.Empty;
		private string _searchedID = System.String.Empty;
		private string _searchedDate = System.String.Empty;
		private string _searchedTime = System.String.Empty;
		private string _releasedID = System.String.Empty;
		private string _releasedDate = System.String.Empty;
		private string _releasedTime = System.String.Empty;
		private string _returnedID = System.String.Empty;
		private string _returnedDate = System.String.Empty;
		private string _returnedTime = System.String.Empty;
		private string _bailCommissioner = System.String.Empty;
		private string _bailAmount = System.String.Empty;
		private string _bailDate = System.String.Empty;
		private string _bailTime = System.String.Empty;
		private string _arresteeSecuredYN = System.String.Empty;
		private string _cellNum = System.String.Empty;
		private string _datePlacedInCell = System.String.Empty;
		private string _timePlacedInCell = System.String.Empty;
		private string _videoBookingTapeSeries = System.String.Empty;
		private string _notifiedLastName = System.String.Empty;
		private string _notifiedFirstName = System.String.Empty;
		private string _notifiedMiddleName = System.String.Empty;
		private string _notifiedStreetNum = System.String.Empty;
		private string _notifiedStreetName = System.String.Empty;
		private string _notifiedStreetSuf = System.String.Empty;
		private string _notifiedStreetApt = System.String.Empty;
		private string _notifiedJur = System.String.Empty;
		private string _notifiedCity = System.String.Empty;
		private string _notifiedState = System.String.Empty;
		private string _notifiedZip = System.String.Empty;
		private string _notifiedTel = System.String.Empty;
		private string _notifiedCode = System.String.Empty;
		private string _mostSeriousOffenseCode = System.String.Empty;
		private string _notifiedByID = System.String.Empty;
		private string _notifiedDate = System.String.Empty;
		private string _notifiedTime = System.String.Empty;
		private string _releasedToLastName = System.String.Empty;
		private string _releasedToFirstName = System.String.Empty;
		private string _releasedToMiddleName = System.String.Empty;
		private string _probationOffLastName = System.String.Empty;
		private string _probationOffFirstName = System.String.Empty;
		private string _probationOffMiddleName = System.String.Empty;
		private string _releasedToCode = System.String.Empty;
		private string _mirandaYN = System.String.Empty;
		private string _transferredOtherFacilityYN = System.String.Empty;
		private string _otherFacilityCode = System.String.Empty;
		private string _createdDate = System.String.Empty;
		private string _createdTime = System.String.Empty;
		private string _createdID = System.String.Empty;
		private string _modifiedDate = System.String.Empty;
		private string _modifiedTime = System.String.Empty;
		private string _modifiedID = System.String.Empty;
		private string _notifiedStreetPreDir = System.String.Empty;
		private string _notifiedStreetPostDir = System.String.Empty;
		/// <summary>
		/// The 35-character slot at offset 941 that closes the 976-character record.
		/// </summary>
		private string _filler = System.String.Empty;

		#endregion

		#region Constructors

		/// <summary>
		/// Leaves every field empty and auto-trim off. A record is then loaded by assigning
		/// tRecBuffer or individual properties.
		/// </summary>
		public Search() {
		}

		#endregion

		#region Public Methods

		/// <summary>
		/// No finalizer or unmanaged handle is involved, so this call only marks the instance as
		/// disposed.
		/// </summary>
		public void Dispose() {
			Dispose(true);
			System.GC.SuppressFinalize(this);
		}

		private void Dispose(bool disposing) {

			// A second call finds the flag already set and does nothing. The disposing argument is
			// not consulted.
			if (!_disposed) {
				_disposed = true;
			}

		}

		/// <summary>
		/// Maps a 0-based field number to its name. The order of these cases is the order in which
		/// fields appear in the record string.
		/// </summary>
		public string tFieldName(short fieldNumber) {

			switch (fieldNumber) {

				case 0:
					return "ArrestNum";
				case 1:
					return "MirandaID";
				case 2:
					return "MirandaDate";
				case 3:
					return "MirandaTime";
				case 4:
					return "PhoneUsedYN";
				case 5:
					return "PhoneUsedDate";
				case 6:
					return "PhoneUsedTime";
				case 7:
					return "Article1";
				case 8:
					return "Article2";
				case 9:
					return "Article3";
				case 10:
					return "Article4";
				case 11:
					return "Article5";
				case 12:
					return "Article6";
				case 13:
					return "Article7";
				case 14:
					return "SearchedID";
				case 15:
					return "SearchedDate";
				case 16:
					return "SearchedTime";
				case 17:
					return "ReleasedID";
				case 18:
					return "ReleasedDate";
				case 19:
					return "ReleasedTime";
				case 20:
					return "ReturnedID";
				case 21:
					return "ReturnedDate";
				case 22:
					return "ReturnedTime";
				case 23:
					return "BailCommissioner";
				case 24:
					return "BailAmount";
				case 25:
					return "BailDate";
				case 26:
					return "BailTime";
				case 27:
					return "ArresteeSecuredYN";
				case 28:
					return "CellNum";
				case 29:
					return "DatePlacedInCell";
				case 30:
					return "TimePlacedInCell";
				case 31:
					return "VideoBookingTapeSeries";
				case 32:
					return "NotifiedLastName";
				case 33:
					return "NotifiedFirstName";
				case 34:
					return "NotifiedMiddleName";
				case 35:
					return "NotifiedStreetNum";
				case 36:
					return "NotifiedStreetName";
				case 37:
					return "NotifiedStreetSuf";
				case 38:
					return "NotifiedStreetApt";
				case 39:
					return "NotifiedJur";
				case 40:
					return "NotifiedCity";
				case 41:
					return "NotifiedState";
				case 42:
					return "NotifiedZip";
				case 43:
					return "NotifiedTel";
				case 44:
					return "NotifiedCode";
				case 45:
					return "MostSeriousOffenseCode";
				case 46:
					return "NotifiedByID";
				case 47:
					return "NotifiedDate";
				case 48:
					return "NotifiedTime";
				case 49:
					return "ReleasedToLastName";
				case 50:
					return "ReleasedToFirstName";
				case 51:
					return "ReleasedToMiddleName";
				case 52:
					return "ProbationOffLastName";
				case 53:
					return "ProbationOffFirstName";
				case 54:
					return "ProbationOffMiddleName";
				case 55:
					return "ReleasedToCode";
				case 56:
					return "MirandaYN";
				case 57:
					return "TransferredOtherFacilityYN";
				case 58:
					return "OtherFacilityCode";
				case 59:
					return "CreatedDate";
				case 60:
					return "CreatedTime";
				case 61:
					return "CreatedID";
				case 62:
					return "ModifiedDate";
				case 63:
					return "ModifiedTime";
				case 64:
					return "ModifiedID";
				case 65:
					return "NotifiedStreetPreDir";
				case 66:
					return "NotifiedStreetPostDir";
				case 67:
					return "Filler";
				// Numbers outside 0 to 67, including negatives, give an empty name rather than an
				// error.
				default:
					return System.String.Empty;

			}

		}

		/// <summary>
		/// The inverse of tFieldName. Matching is exact and case-sensitive, so "cellnum" is not
		/// found. For example, "CellNum" gives 28, and tFieldName(28) gives "CellNum" back.
		/// </summary>
		public short tFieldByName(string fieldName) {

			switch (fieldName) {

				case "ArrestNum":
					return 0;
				case "MirandaID":
					return 1;
				case "MirandaDate":
					return 2;
				case "MirandaTime":
					return 3;
				case "PhoneUsedYN":
					return 4;
				case "PhoneUsedDate":
					return 5;
				case "PhoneUsedTime":
					return 6;
				case "Article1":
					return 7;
				case "Article2":
					return 8;
				case "Article3":
					return 9;
				case "Article4":
					return 10;
				case "Article5":
					return 11;
				case "Article6":
					return 12;
				case "Article7":
					return 13;
				case "SearchedID":
					return 14;
				case "SearchedDate":
					return 15;
				case "SearchedTime":
					return 16;
				case "ReleasedID":
					return 17;
				case "ReleasedDate":
					return 18;
				case "ReleasedTime":
					return 19;
				case "ReturnedID":
					return 20;
				case "ReturnedDate":
					return 21;
				case "ReturnedTime":
					return 22;
				case "BailCommissioner":
					return 23;
				case "BailAmount":
					return 24;
				case "BailDate":
					return 25;
				case "BailTime":
					return 26;
				case "ArresteeSecuredYN":
					return 27;
				case "CellNum":
					return 28;
				case "DatePlacedInCell":
					return 29;
				case "TimePlacedInCell":
					return 30;
				case "VideoBookingTapeSeries":
					return 31;
				case "NotifiedLastName":
					return 32;
				case "NotifiedFirstName":
					return 33;
				case "NotifiedMiddleName":
					return 34;
				case "NotifiedStreetNum":
					return 35;
				case "NotifiedStreetName":
					return 36;
				case "NotifiedStreetSuf":
					return 37;
				case "NotifiedStreetApt":
					return 38;
				case "NotifiedJur":
					return 39;
				case "NotifiedCity":
					return 40;
				case "NotifiedState":
					return 41;
				case "NotifiedZip":
					return 42;
				case "NotifiedTel":
					return 43;
				case "NotifiedCode":
					return 44;
				case "MostSeriousOffenseCode":
					return 45;
				case "NotifiedByID":
					return 46;
				case "NotifiedDate":
					return 47;
				case "NotifiedTime":
					return 48;
				case "ReleasedToLastName":
					return 49;
				case "ReleasedToFirstName":
					return 50;
				case "ReleasedToMiddleName":
					return 51;
				case "ProbationOffLastName":
					return 52;
				case "ProbationOffFirstName":
					return 53;
				case "ProbationOffMiddleName":
					return 54;
				case "ReleasedToCode":
					return 55;
				case "MirandaYN":
					return 56;
				case "TransferredOtherFacilityYN":
					return 57;
				case "OtherFacilityCode":
					return 58;
				case "CreatedDate":
					return 59;
				case "CreatedTime":
					return 60;
				case "CreatedID":
					return 61;
				case "ModifiedDate":
					return 62;
				case "ModifiedTime":
					return 63;
				case "ModifiedID":
					return 64;
				case "NotifiedStreetPreDir":
					return 65;
				case "NotifiedStreetPostDir":
					return 66;
				case "Filler":
					return 67;
				default:
					// Unknown names, and null (a switch on a null string falls to default), give
					// -1. Every per-number method here treats -1 as out of range.
					return -1;

			}

		}

		/// <summary>
		/// Gives a field's 0-based character offset in the record. Each offset is the previous
		/// offset plus the previous field's width; for example, field 23 starts at 529 = 525 + 4.
		/// tRecBuffer finds positions by consuming widths in order rather than by reading this
		/// table, so this table and tFieldLength must be edited together.
		/// </summary>
		public short tFieldStartPosition(short fieldNumber) {

			switch (fieldNumber) {

				case 0:
					return 0;
				case 1:
					return 20;
				case 2:
					return 27;
				case 3:
					return 35;
				case 4:
					return 39;
				case 5:
					return 40;
				case 6:
					return 48;
				case 7:
					return 52;
				case 8:
					return 112;
				case 9:
					return 172;
				case 10:
					return 232;
				case 11:
					return 292;
				case 12:
					return 352;
				case 13:
					return 412;
				case 14:
					return 472;
				case 15:
					return 479;
				case 16:
					return 487;
				case 17:
					return 491;
				case 18:
					return 498;
				case 19:
					return 506;
				case 20:
					return 510;
				case 21:
					return 517;
				case 22:
					return 525;
				case 23:
					return 529;
				case 24:
					return 569;
				case 25:
					return 576;
				case 26:
					return 584;
				case 27:
					return 588;
				case 28:
					return 589;
				case 29:
					return 594;
				case 30:
					return 602;
				case 31:
					return 606;
				case 32:
					return 626;
				case 33:
					return 646;
				case 34:
					return 660;
				case 35:
					return 674;
				case 36:
					return 680;
				case 37:
					return 705;
				case 38:
					return 709;
				case 39:
					return 714;
				case 40:
					return 717;
				case 41:
					return 742;
				case 42:
					return 744;
				case 43:
					return 754;
				case 44:
					return 768;
				case 45:
					return 771;
				case 46:
					return 774;
				case 47:
					return 781;
				case 48:
					return 789;
				case 49:
					return 793;
				case 50:
					return 813;
				case 51:
					return 827;
				case 52:
					return 841;
				case 53:
					return 861;
				case 54:
					return 875;
				case 55:
					return 889;
				case 56:
					return 892;
				case 57:
					return 893;
				case 58:
					return 894;
				case 59:
					return 899;
				case 60:
					return 907;
				case 61:
					return 911;
				case 62:
					return 918;
				case 63:
					return 926;
				case 64:
					return 930;
				case 65:
					return 937;
				case 66:
					return 939;
				case 67:
					return 941;
				default:
					// Out-of-range numbers give 0, which is also field 0's real offset, so a
					// result of 0 alone does not prove the number was valid.
					return 0;

			}

		}

		/// <summary>
		/// Gives each field's width in characters. The tRecBuffer accessors consume fields by these
		/// widths, and every property setter hard-codes the same width. The 68 widths sum to 976.
		/// </summary>
		public short tFieldLength(short fieldNumber) {

			switch (fieldNumber) {

				case 0:
					return 20;
				case 1:
					return 7;
				case 2:
					return 8;
				case 3:
					return 4;
				case 4:
					return 1;
				case 5:
					return 8;
				case 6:
					return 4;
				case 7:
					return 60;
				case 8:
					return 60;
				case 9:
					return 60;
				case 10:
					return 60;
				case 11:
					return 60;
				case 12:
					return 60;
				case 13:
					return 60;
				case 14:
					return 7;
				case 15:
					return 8;
				case 16:
					return 4;
				case 17:
					return 7;
				case 18:
					return 8;
				case 19:
					return 4;
				case 20:
					return 7;
				case 21:
					return 8;
				case 22:
					return 4;
				case 23:
					return 40;
				case 24:
					return 7;
				case 25:
					return 8;
				case 26:
					return 4;
				case 27:
					return 1;
				case 28:
					return 5;
				case 29:
					return 8;
				case 30:
					return 4;
				case 31:
					return 20;
				case 32:
					return 20;
				case 33:
					return 14;
				case 34:
					return 14;
				case 35:
					return 6;
				case 36:
					return 25;
				case 37:
					return 4;
				case 38:
					return 5;
				case 39:
					return 3;
				case 40:
					return 25;
				case 41:
					return 2;
				case 42:
					return 10;
				case 43:
					return 14;
				case 44:
					return 3;
				case 45:
					return 3;
				case 46:
					return 7;
				case 47:
					return 8;
				case 48:
					return 4;
				case 49:
					return 20;
				case 50:
					return 14;
				case 51:
					return 14;
				case 52:
					return 20;
				case 53:
					return 14;
				case 54:
					return 14;
				case 55:
					return 3;
				case 56:
					return 1;
				case 57:
					return 1;
				case 58:
					return 5;
				case 59:
					return 8;
				case 60:
					return 4;
				case 61:
					return 7;
				case 62:
					return 8;
				case 63:
					return 4;
				case 64:
					return 7;
				case 65:
					return 2;
				case 66:
					return 2;
				case 67:
					return 35;
				default:
					// Unknown numbers get width 0.
					return 0;

			}

		}

		/// <summary>
		/// Reads through the property getter, so the result is the stored form of the value. That
		/// form is padded to full width, or trimmed if auto-trim was on when the value was stored.
		/// </summary>
		public string tGetFieldValue(short fieldNumber) {

			switch (fieldNumber) {

				case 0:
					return ArrestNum;
				case 1:
					return MirandaID;
				case 2:
					return MirandaDate;
				case 3:
					return MirandaTime;
				case 4:
					return PhoneUsedYN;
				case 5:
					return PhoneUsedDate;
				case 6:
					return PhoneUsedTime;
				case 7:
					return Article1;
				case 8:
					return Article2;
				case 9:
					return Article3;
				case 10:
					return Article4;
				case 11:
					return Article5;
				case 12:
					return Article6;
				case 13:
					return Article7;
				case 14:
					return SearchedID;
				case 15:
					return SearchedDate;
				case 16:
					return SearchedTime;
				case 17:
					return ReleasedID;
				case 18:
					return ReleasedDate;
				case 19:
					return ReleasedTime;
				case 20:
					return ReturnedID;
				case 21:
					return ReturnedDate;
				case 22:
					return ReturnedTime;
				case 23:
					return BailCommissioner;
				case 24:
					return BailAmount;
				case 25:
					return BailDate;
				case 26:
					return BailTime;
				case 27:
					return ArresteeSecuredYN;
				case 28:
					return CellNum;
				case 29:
					return DatePlacedInCell;
				case 30:
					return TimePlacedInCell;
				case 31:
					return VideoBookingTapeSeries;
				case 32:
					return NotifiedLastName;
				case 33:
					return NotifiedFirstName;
				case 34:
					return NotifiedMiddleName;
				case 35:
					return NotifiedStreetNum;
				case 36:
					return NotifiedStreetName;
				case 37:
					return NotifiedStreetSuf;
				case 38:
					return NotifiedStreetApt;
				case 39:
					return NotifiedJur;
				case 40:
					return NotifiedCity;
				case 41:
					return NotifiedState;
				case 42:
					return NotifiedZip;
				case 43:
					return NotifiedTel;
				case 44:
					return NotifiedCode;
				case 45:
					return MostSeriousOffenseCode;
				case 46:
					return NotifiedByID;
				case 47:
					return NotifiedDate;
				case 48:
					return NotifiedTime;
				case 49:
					return ReleasedToLastName;
				case 50:
					return ReleasedToFirstName;
				case 51:
					return ReleasedToMiddleName;
				case 52:
					return ProbationOffLastName;
				case 53:
					return ProbationOffFirstName;
				case 54:
					return ProbationOffMiddleName;
				case 55:
					return ReleasedToCode;
				case 56:
					return MirandaYN;
				case 57:
					return TransferredOtherFacilityYN;
				case 58:
					return OtherFacilityCode;
				case 59:
					return CreatedDate;
				case 60:
					return CreatedTime;
				case 61:
					return CreatedID;
				case 62:
					return ModifiedDate;
				case 63:
					return ModifiedTime;
				case 64:
					return ModifiedID;
				case 65:
					return NotifiedStreetPreDir;
				case 66:
					return NotifiedStreetPostDir;
				case 67:
					return Filler;
				default:
					// Unknown numbers read as an empty string, the same as a field that was never
					// set.
					return System.String.Empty;

			}

		}

		/// <summary>
		/// Writes through the property setter, so the value is truncated, padded or trimmed exactly
		/// as a direct assignment would be. A null value throws from the setter's Length check.
		/// </summary>
		public void tSetFieldValue(short fieldNumber, string fieldValue) {

			// There is no default case, so numbers outside 0 to 67 leave the record unchanged
			// without error.
			switch (fieldNumber) {

				case 0:
					this.ArrestNum = fieldValue;
					break;
				case 1:
					this.MirandaID = fieldValue;
					break;
				case 2:
					this.MirandaDate = fieldValue;
					break;
				case 3:
					this.MirandaTime = fieldValue;
					break;
				case 4:
					this.PhoneUsedYN = fieldValue;
					break;
				case 5:
					this.PhoneUsedDate = fieldValue;
					break;
				case 6:
					this.PhoneUsedTime = fieldValue;
					break;
				case 7:
					this.Article1 = fieldValue;
					break;
				case 8:
					this.Article2 = fieldValue;
					break;
				case 9:
					this.Article3 = fieldValue;
					break;
				case 10:
					this.Article4 = fieldValue;
					break;
				case 11:
					this.Article5 = fieldValue;
					break;
				case 12:
					this.Article6 = fieldValue;
					break;
				case 13:
					this.Article7 = fieldValue;
					break;
				case 14:
					this.SearchedID = fieldValue;
					break;
				case 15:
					this.SearchedDate = fieldValue;
					break;
				case 16:
					this.SearchedTime = fieldValue;
					break;
				case 17:
					this.ReleasedID = fieldValue;
					break;
				case 18:
					this.ReleasedDate = fieldValue;
					break;
				case 19:
					this.ReleasedTime = fieldValue;
					break;
				case 20:
					this.ReturnedID = fieldValue;
					break;
				case 21:
					this.ReturnedDate = fieldValue;
					break;
				case 22:
					this.ReturnedTime = fieldValue;
					break;
				case 23:
					this.BailCommissioner = fieldValue;
					break;
				case 24:
					this.BailAmount = fieldValue;
					break;
				case 25:
					this.BailDate = fieldValue;
					break;
				case 26:
					this.BailTime = fieldValue;
					break;
				case 27:
					this.ArresteeSecuredYN = fieldValue;
					break;
				case 28:
					this.CellNum = fieldValue;
					break;
				case 29:
					this.DatePlacedInCell = fieldValue;
					break;
				case 30:
					this.TimePlacedInCell = fieldValue;
					break;
				case 31:
					this.VideoBookingTapeSeries = fieldValue;
					break;
				case 32:
					this.NotifiedLastName = fieldValue;
					break;
				case 33:
					this.NotifiedFirstName = fieldValue;
					break;
				case 34:
					this.NotifiedMiddleName = fieldValue;
					break;
				case 35:
					this.NotifiedStreetNum = fieldValue;
					break;
				case 36:
					this.NotifiedStreetName = fieldValue;
					break;
				case 37:
					this.NotifiedStreetSuf = fieldValue;
					break;
				case 38:
					this.NotifiedStreetApt = fieldValue;
					break;
				case 39:
					this.NotifiedJur = fieldValue;
					break;
				case 40:
					this.NotifiedCity = fieldValue;
					break;
				case 41:
					this.NotifiedState = fieldValue;
					break;
				case 42:
					this.NotifiedZip = fieldValue;
					break;
				case 43:
					this.NotifiedTel = fieldValue;
					break;
				case 44:
					this.NotifiedCode = fieldValue;
					break;
				case 45:
					this.MostSeriousOffenseCode = fieldValue;
					break;
				case 46:
					this.NotifiedByID = fieldValue;
					break;
				case 47:
					this.NotifiedDate = fieldValue;
					break;
				case 48:
					this.NotifiedTime = fieldValue;
					break;
				case 49:
					this.ReleasedToLastName = fieldValue;
					break;
				case 50:
					this.ReleasedToFirstName = fieldValue;
					break;
				case 51:
					this.ReleasedToMiddleName = fieldValue;
					break;
				case 52:
					this.ProbationOffLastName = fieldValue;
					break;
				case 53:
					this.ProbationOffFirstName = fieldValue;
					break;
				case 54:
					this.ProbationOffMiddleName = fieldValue;
					break;
				case 55:
					this.ReleasedToCode = fieldValue;
					break;
				case 56:
					this.MirandaYN = fieldValue;
					break;
				case 57:
					this.TransferredOtherFacilityYN = fieldValue;
					break;
				case 58:
					this.OtherFacilityCode = fieldValue;
					break;
				case 59:
					this.CreatedDate = fieldValue;
					break;
				case 60:
					this.CreatedTime = fieldValue;
					break;
				case 61:
					this.CreatedID = fieldValue;
					break;
				case 62:
					this.ModifiedDate = fieldValue;
					break;
				case 63:
					this.ModifiedTime = fieldValue;
					break;
				case 64:
					this.ModifiedID = fieldValue;
					break;
				case 65:
					this.NotifiedStreetPreDir = fieldValue;
					break;
				case 66:
					this.NotifiedStreetPostDir = fieldValue;
					break;
				case 67:
					this.Filler = fieldValue;
					break;
			}

		}

		/// <summary>
		/// Assigns an empty string to every field through its setter. With auto-trim off, each
		/// field becomes spaces of its width and the record reads back as 976 spaces. With
		/// auto-trim on, each field becomes empty.
		/// </summary>
		public void tClearRec() {

			// The bound comes from tFieldCount, so a field added to the switch tables without
			// raising _fieldCount is never cleared.
			for (short i = 0; i <= (tFieldCount - 1); i++) {
				tSetFieldValue(i, System.String.Empty);
			}

		}

		/// <summary>
		/// Copies another record by reading its 976-character tRecBuffer string and splitting it
		/// here. The copy is therefore re-parsed under this instance's AutoTrimFields setting, and
		/// the source's flag itself is not carried over. Any other input empties this record
		/// instead of throwing.
		/// </summary>
		public void tClone(object sourceRecObj) {

			try {

				if (sourceRecObj != null) {

					// Only the short type name is compared, without the namespace. The property is
					// looked up on this instance's type and read from the source. If a type from
					// another namespace has the same name, GetValue throws, and the catch below
					// empties the record.
					if (sourceRecObj.GetType().Name == this.GetType().Name) {
						this.tRecBuffer = (string)this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
					} else {
						// An empty buffer makes the first GetField's Substring fail, so every
						// field receives an empty string. The result is the same as tClearRec.
						this.tRecBuffer = System.String.Empty;
					}

				} else {
					// A null source empties the record the same way.
					this.tRecBuffer = System.String.Empty;
				}

			} catch (System.Exception) {
				// Any exception from the reflective read is swallowed, and the record is emptied.
				this.tRecBuffer = System.String.Empty;
			}

		}

		#endregion

		#region Local Methods

		/// <summary>
		/// Receives a value already known to be no longer than fieldLength. With auto-trim on, it
		/// strips leading and trailing whitespace; otherwise it right-pads with spaces to exactly
		/// fieldLength. For example, at width 7 the 4-character " 12 " becomes "12" when trimming,
		/// or " 12 " plus three spaces when padding.
		/// </summary>
		private string GetAutoTrimmedField(string fieldValue, short fieldLength) {
			if (_autoTrimFields) {
				return fieldValue.Trim();
			}
			return fieldValue.PadRight(fieldLength);
		}

		#endregion

		#region Record-fetching methods

		/// <summary>
		/// Scratch state for building and splitting tRecBuffer. It lives on the instance and is
		/// overwritten by each get or set, so two record operations on the same object must not
		/// overlap.
		/// </summary>
		string _recordToBuild;
		string _recordToSplit;
		/// <summary>
		/// The 1-based position of the next character GetField reads. A value of -1 means the
		/// record is exhausted, and every later GetField returns an empty string.
		/// </summary>
		short _nextStartField;

		/// <summary>
		/// Must run before the AddToRecord calls for a new build; otherwise the new fields would be
		/// appended after the previous record.
		/// </summary>
		private void PrepAddToRecord() {
			_recordToBuild = System.String.Empty;
		}

		/// <summary>
		/// Appends one field, right-padded to fieldLength when that length is positive. A length of
		/// 0 or less appends the text as given. Text longer than fieldLength is not cut here,
		/// because PadRight never shortens a string.
		/// </summary>
		private void AddToRecord(string field, short fieldLength) {

			if (fieldLength > 0) {
				_recordToBuild += field.PadRight(fieldLength);
			} else {
				_recordToBuild += field;
			}

		}

		/// <summary>
		/// Starts a split at the first character; it must precede the GetField calls for a record.
		/// </summary>
		private void PrepGetField(string entireRecord) {
			_recordToSplit = entireRecord;
			_nextStartField = 1;
		}

		/// <summary>
		/// Returns the next fieldLength characters and advances the cursor. A length of 0 or less
		/// returns the rest of the record and ends the split.
		/// </summary>
		private string GetField(short fieldLength) {

			string sFixLenField = System.String.Empty;

			try {

				if (_nextStartField > 0) {

					if (fieldLength > 0) {

						// The cursor is 1-based, hence the -1 to get Substring's 0-based index.
						sFixLenField = _recordToSplit.Substring(_nextStartField - 1, fieldLength);

						_nextStartField += fieldLength;

						// With a full 976-character record, field 67 starts at cursor 942, and 942
						// + 35 = 977 passes the end, so the cursor becomes -1. A record that ends
						// exactly after some field leaves the later fields empty without any
						// exception.
						if (_nextStartField > _recordToSplit.Length) {
							_nextStartField = -1;
						}
					} else {

						sFixLenField = _recordToSplit.Substring(_nextStartField - 1);

						_nextStartField = -1;
					}
				}
			} catch (System.Exception) {
				// A record too short for the current field, or a null record, makes Substring
				// throw. That field and every later field then come back empty. For example, a
				// 30-character record fills ArrestNum (characters 1-20) and MirandaID (21-27), but
				// MirandaDate needs 28-35, so it and all fields after it are set to empty.
				_nextStartField = -1;
				return System.String.Empty;
			}

			return sFixLenField;

		}

		/// <summary>
		/// Returns the built record padded with spaces up to smallestLength when it is shorter; a
		/// longer record is returned whole, not cut. Padding changes the result only if the widths
		/// actually used sum to less than smallestLength.
		/// </summary>
		private string GetRecord(short smallestLength) {

			string recordToReturn = System.String.Empty;

			if (_recordToBuild.Length < smallestLength) {
				if (smallestLength > 0) {
					// PadRight has already made the string exactly smallestLength long, so the
					// Substring keeps all of it.
					recordToReturn = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
				} else {
					recordToReturn = _recordToBuild;
				}
			} else {
				recordToReturn = _recordToBuild;
			}

			return recordToReturn;

		}



		#endregion

		#region Properties

		/// <summary>
		/// Changing the mode reformats values already stored. The flag is set first, and then
		/// assigning tRecBuffer to itself builds the record from the current values (each padded to
		/// width) and splits it back through every setter under the new mode. Setting the flag
		/// before the round trip is what makes it use the new mode. For example, ArrestNum stored
		/// as "A1" becomes "A1" plus 18 spaces when auto-trim is turned off, and "A1" again when it
		/// is turned back on.
		/// </summary>
		public bool AutoTrimFields {
			get { return _autoTrimFields; }
			set { _autoTrimFields = value; tRecBuffer = tRecBuffer; }
		}

		/// <summary>
		/// Read-only. Valid field numbers are 0 to tFieldCount - 1.
		/// </summary>
		public int tFieldCount {
			get { return _fieldCount; }
		}

		/// <summary>
		/// The minimum length the tRecBuffer getter returns: 976.
		/// </summary>
		public short tFixedRecLen {
			get { return _fixedRecordLength; }
		}

		//Used only when the entire record is read or written at once.
		public string tRecBuffer {
			// Builds the record in field-number order. Each value is padded to its tFieldLength
			// here and then appended with length -1, so AddToRecord does not pad it again. None of
			// the 68 names equals "VarPortion", so every field takes the padded branch. Because
			// setters cap every value at its width, each field fills exactly its slot.
			get {
				PrepAddToRecord();
				for (short fieldNumber = 0; fieldNumber <= (tFieldCount - 1); fieldNumber++) {
					if (tFieldName(fieldNumber) != "VarPortion") {
						// Fixed Length Fields
						AddToRecord(tGetFieldValue(fieldNumber).PadRight(tFieldLength(fieldNumber)), -1);
					} else if (tFieldName(fieldNumber) == "VarPortion") {
						// Variable Length Fields
						AddToRecord(tGetFieldValue(fieldNumber), -1);
					}
				}
				// With the shown widths the built string is already 976 characters, so this
				// returns it unchanged.
				return GetRecord(tFixedRecLen);
			}
			// Splits the assigned string into consecutive slices of each field's width, starting
			// at character 1, and stores each through tSetFieldValue. A slice never exceeds its
			// width, so only the setters' pad or trim step applies. Characters after position 976
			// are ignored. A short or null string leaves the fields it does not reach empty, as
			// described at GetField.
			set {
				PrepGetField(value);
				for (short fieldNumber = 0; fieldNumber <= (tFieldCount - 1); fieldNumber++) {
					if (tFieldName(fieldNumber) != "VarPortion") {
						// Fixed Length Fields
						tSetFieldValue(fieldNumber, GetField(tFieldLength(fieldNumber)));
					} else if (tFieldName(fieldNumber) == "VarPortion") {
						// Variable Length Fields
						tSetFieldValue(fieldNumber, GetField(-1));
					}
				}
			}
		}

		/// <summary>
		/// Every field property below follows this pattern with its own width. Input longer than
		/// the width keeps only its first characters and is stored untrimmed, even with auto-trim
		/// on. Shorter input goes through GetAutoTrimmedField, and null throws at the Length check.
		/// For example, 25 characters keep characters 1-20, and "X" becomes "X" plus 19 spaces, or
		/// "X" when trimming.
		/// </summary>
		public string ArrestNum {
			get { return _arrestNum; }
			set {
				if (value.Length > 20) {
					this._arrestNum = value.Substring(0, 20);
				} else {
					this._arrestNum = GetAutoTrimmedField(value, 20);
				}
			}
		}

		public string MirandaID {
			get { return _mirandaID; }
			set {
				if (value.Length > 7) {
					this._mirandaID = value.Substring(0, 7);
				} else {
					this._mirandaID = GetAutoTrimmedField(value, 7);
				}
			}
		}

		/// <summary>
		/// Date fields here are plain 8-character strings and time fields 4-character strings. Only
		/// their length is enforced; no format is checked.
		/// </summary>
		public string MirandaDate {
			get { return _mirandaDate; }
			set {
				if (value.Length > 8) {
					this._mirandaDate = value.Substring(0, 8);
				} else {
					this._mirandaDate = GetAutoTrimmedField(value, 8);
				}
			}
		}

		public string MirandaTime {
			get { return _mirandaTime; }
			set {
				if (value.Length > 4) {
					this._mirandaTime = value.Substring(0, 4);
				} else {
					this._mirandaTime = GetAutoTrimmedField(value, 4);
				}
			}
		}

		/// <summary>
		/// A one-character field. Longer input keeps only its first character, so "Yes" becomes
		/// "Y". An empty string becomes one space, or stays empty when trimming.
		/// </summary>
		public string PhoneUsedYN {
			get { return _phoneUsedYN; }
			set {
				if (value.Length > 1) {
					this._phoneUsedYN = value.Substring(0, 1);
				} else {
					this._phoneUsedYN = GetAutoTrimmedField(value, 1);
				}
			}
		}

		public string PhoneUsedDate {
			get { return _phoneUsedDate; }
			set {
				if (value.Length > 8) {
					this._phoneUsedDate = value.Substring(0, 8);
				} else {
					this._phoneUsedDate = GetAutoTrimmedField(value, 8);
				}
			}
		}

		public string PhoneUsedTime {
			get { return _phoneUsedTime; }
			set {
				if (value.Length > 4) {
					this._phoneUsedTime = value.Substring(0, 4);
				} else {
					this._phoneUsedTime = GetAutoTrimmedField(value, 4);
				}
			}
		}

		/// <summary>
		/// Article1 through Article7 are seven 60-character fields that together occupy offsets 52
		/// to 471 of the record.
		/// </summary>
		public string Article1 {
			get { return _article1; }
			set {
				if (value.Length > 60) {
					this._article1 = value.Substring(0, 60);
				} else {
					this._article1 = GetAutoTrimmedField(value, 60);
				}
			}
		}

		public string Article2 {
			get { return _article2; }
			set {
				if (value.Length > 60) {
					this._article2 = value.Substring(0, 60);
				} else {
					this._article2 = GetAutoTrimmedField(value, 60);
				}
			}
		}

		public string Article3 {
			get { return _article3; }
			set {
				if (value.Length > 60) {
					this._article3 = value.Substring(0, 60);
				} else {
					this._article3 = GetAutoTrimmedField(value, 60);
				}
			}
		}

		public string Article4 {
			get { return _article4; }
			set {
				if (value.Length > 60) {
					this._article4 = value.Substring(0, 60);
				} else {
					this._article4 = GetAutoTrimmedField(value, 60);
				}
			}
		}

		public string Article5 {
			get { return _article5; }
			set {
				if (value.Length > 60) {
					this._article5 = value.Substring(0, 60);
				} else {
					this._article5 = GetAutoTrimmedField(value, 60);
				}
			}
		}

		public string Article6 {
			get { return _article6; }
			set {
				if (value.Length > 60) {
					this._article6 = value.Substring(0, 60);
				} else {
					this._article6 = GetAutoTrimmedField(value, 60);
				}
			}
		}

		public string Article7 {
			get { return _article7; }
			set {
				if (value.Length > 60) {
					this._article7 = value.Substring(0, 60);
				} else {
					this._article7 = GetAutoTrimmedField(value, 60);
				}
			}
		}

		public string SearchedID {
			get { return _searchedID; }
			set {
				if (value.Length > 7) {
					this._searchedID = value.Substring(0, 7);
				} else {
					this._searchedID = GetAutoTrimmedField(value, 7);
				}
			}
		}

		public string SearchedDate {
			get { return _searchedDate; }
			set {
				if (value.Length > 8) {
					this._searchedDate = value.Substring(0, 8);
				} else {
					this._searchedDate = GetAutoTrimmedField(value, 8);
				}
			}
		}

		public string SearchedTime {
			get { return _searchedTime; }
			set {
				if (value.Length > 4) {
					this._searchedTime = value.Substring(0, 4);
				} else {
					this._searchedTime = GetAutoTrimmedField(value, 4);
				}
			}
		}

		public string ReleasedID {
			get { return _releasedID; }
			set {
				if (value.Length > 7) {
					this._releasedID = value.Substring(0, 7);
				} else {
					this._releasedID = GetAutoTrimmedField(value, 7);
				}
			}
		}

		public string ReleasedDate {
			get { return _releasedDate; }
			set {
				if (value.Length > 8) {
					this._releasedDate = value.Substring(0, 8);
				} else {
					this._releasedDate = GetAutoTrimmedField(value, 8);
				}
			}
		}

		public string ReleasedTime {
			get { return _releasedTime; }
			set {
				if (value.Length > 4) {
					this._releasedTime = value.Substring(0, 4);
				} else {
					this._releasedTime = GetAutoTrimmedField(value, 4);
				}
			}
		}

		public string ReturnedID {
			get { return _returnedID; }
			set {
				if (value.Length > 7) {
					this._returnedID = value.Substring(0, 7);
				} else {
					this._returnedID = GetAutoTrimmedField(value, 7);
				}
			}
		}

		public string ReturnedDate {
			get { return _returnedDate; }
			set {
				if (value.Length > 8) {
					this._returnedDate = value.Substring(0, 8);
				} else {
					this._returnedDate = GetAutoTrimmedField(value, 8);
				}
			}
		}

		public string ReturnedTime {
			get { return _returnedTime; }
			set {
				if (value.Length > 4) {
					this._returnedTime = value.Substring(0, 4);
				} else {
					this._returnedTime = GetAutoTrimmedField(value, 4);
				}
			}
		}

		/// <summary>
		/// The widest field other than the seven 60-character article fields: 40 characters at
		/// offsets 529-568.
		/// </summary>
		public string BailCommissioner {
			get { return _bailCommissioner; }
			set {
				if (value.Length > 40) {
					this._bailCommissioner = value.Substring(0, 40);
				} else {
					this._bailCommissioner = GetAutoTrimmedField(value, 40);
				}
			}
		}

		/// <summary>
		/// Stored as text like every other field. The 7-character cap applies to the string, and no
		/// number is parsed or checked.
		/// </summary>
		public string BailAmount {
			get { return _bailAmount; }
			set {
				if (value.Length > 7) {
					this._bailAmount = value.Substring(0, 7);
				} else {
					this._bailAmount = GetAutoTrimmedField(value, 7);
				}
			}
		}

		public string BailDate {
			get { return _bailDate; }
			set {
				if (value.Length > 8) {
					this._bailDate = value.Substring(0, 8);
				} else {
					this._bailDate = GetAutoTrimmedField(value, 8);
				}
			}
		}

		public string BailTime {
			get { return _bailTime; }
			set {
				if (value.Length > 4) {
					this._bailTime = value.Substring(0, 4);
				} else {
					this._bailTime = GetAutoTrimmedField(value, 4);
				}
			}
		}

		public string ArresteeSecuredYN {
			get { return _arresteeSecuredYN; }
			set {
				if (value.Length > 1) {
					this._arresteeSecuredYN = value.Substring(0, 1);
				} else {
					this._arresteeSecuredYN = GetAutoTrimmedField(value, 1);
				}
			}
		}

		public string CellNum {
			get { return _cellNum; }
			set {
				if (value.Length > 5) {
					this._cellNum = value.Substring(0, 5);
				} else {
					this._cellNum = GetAutoTrimmedField(value, 5);
				}
			}
		}

		public string DatePlacedInCell {
			get { return _datePlacedInCell; }
			set {
				if (value.Length > 8) {
					this._datePlacedInCell = value.Substring(0, 8);
				} else {
					this._datePlacedInCell = GetAutoTrimmedField(value, 8);
				}
			}
		}

		public string TimePlacedInCell {
			get { return _timePlacedInCell; }
			set {
				if (value.Length > 4) {
					this._timePlacedInCell = value.Substring(0, 4);
				} else {
					this._timePlacedInCell = GetAutoTrimmedField(value, 4);
				}
			}
		}

		public string VideoBookingTapeSeries {
			get { return _videoBookingTapeSeries; }
			set {
				if (value.Length > 20) {
					this._videoBookingTapeSeries = value.Substring(0, 20);
				} else {
					this._videoBookingTapeSeries = GetAutoTrimmedField(value, 20);
				}
			}
		}

		public string NotifiedLastName {
			get { return _notifiedLastName; }
			set {
				if (value.Length > 20) {
					this._notifiedLastName = value.Substring(0, 20);
				} else {
					this._notifiedLastName = GetAutoTrimmedField(value, 20);
				}
			}
		}

		public string NotifiedFirstName {
			get { return _notifiedFirstName; }
			set {
				if (value.Length > 14) {
					this._notifiedFirstName = value.Substring(0, 14);
				} else {
					this._notifiedFirstName = GetAutoTrimmedField(value, 14);
				}
			}
		}

		public string NotifiedMiddleName {
			get { return _notifiedMiddleName; }
			set {
				if (value.Length > 14) {
					this._notifiedMiddleName = value.Substring(0, 14);
				} else {
					this._notifiedMiddleName = GetAutoTrimmedField(value, 14);
				}
			}
		}

		public string NotifiedStreetNum {
			get { return _notifiedStreetNum; }
			set {
				if (value.Length > 6) {
					this._notifiedStreetNum = value.Substring(0, 6);
				} else {
					this._notifiedStreetNum = GetAutoTrimmedField(value, 6);
				}
			}
		}

		public string NotifiedStreetName {
			get { return _notifiedStreetName; }
			set {
				if (value.Length > 25) {
					this._notifiedStreetName = value.Substring(0, 25);
				} else {
					this._notifiedStreetName = GetAutoTrimmedField(value, 25);
				}
			}
		}

		public string NotifiedStreetSuf {
			get { return _notifiedStreetSuf; }
			set {
				if (value.Length > 4) {
					this._notifiedStreetSuf = value.Substring(0, 4);
				} else {
					this._notifiedStreetSuf = GetAutoTrimmedField(value, 4);
				}
			}
		}

		public string NotifiedStreetApt {
			get { return _notifiedStreetApt; }
			set {
				if (value.Length > 5) {
					this._notifiedStreetApt = value.Substring(0, 5);
				} else {
					this._notifiedStreetApt = GetAutoTrimmedField(value, 5);
				}
			}
		}

		public string NotifiedJur {
			get { return _notifiedJur; }
			set {
				if (value.Length > 3) {
					this._notifiedJur = value.Substring(0, 3);
				} else {
					this._notifiedJur = GetAutoTrimmedField(value, 3);
				}
			}
		}

		public string NotifiedCity {
			get { return _notifiedCity; }
			set {
				if (value.Length > 25) {
					this._notifiedCity = value.Substring(0, 25);
				} else {
					this._notifiedCity = GetAutoTrimmedField(value, 25);
				}
			}
		}

		public string NotifiedState {
			get { return _notifiedState; }
			set {
				if (value.Length > 2) {
					this._notifiedState = value.Substring(0, 2);
				} else {
					this._notifiedState = GetAutoTrimmedField(value, 2);
				}
			}
		}

		/// <summary>
		/// A 10-character field. An 11-character input such as "ABCDEFGHIJK" keeps "ABCDEFGHIJ",
		/// while exactly 10 characters are stored as given in either mode.
		/// </summary>
		public string NotifiedZip {
			get { return _notifiedZip; }
			set {
				if (value.Length > 10) {
					this._notifiedZip = value.Substring(0, 10);
				} else {
					this._notifiedZip = GetAutoTrimmedField(value, 10);
				}
			}
		}

		public string NotifiedTel {
			get { return _notifiedTel; }
			set {
				if (value.Length > 14) {
					this._notifiedTel = value.Substring(0, 14);
				} else {
					this._notifiedTel = GetAutoTrimmedField(value, 14);
				}
			}
		}

		public string NotifiedCode {
			get { return _notifiedCode; }
			set {
				if (value.Length > 3) {
					this._notifiedCode = value.Substring(0, 3);
				} else {
					this._notifiedCode = GetAutoTrimmedField(value, 3);
				}
			}
		}

		public string MostSeriousOffenseCode {
			get { return _mostSeriousOffenseCode; }
			set {
				if (value.Length > 3) {
					this._mostSeriousOffenseCode = value.Substring(0, 3);
				} else {
					this._mostSeriousOffenseCode = GetAutoTrimmedField(value, 3);
				}
			}
		}

		public string NotifiedByID {
			get { return _notifiedByID; }
			set {
				if (value.Length > 7) {
					this._notifiedByID = value.Substring(0, 7);
				} else {
					this._notifiedByID = GetAutoTrimmedField(value, 7);
				}
			}
		}

		public string NotifiedDate {
			get { return _notifiedDate; }
			set {
				if (value.Length > 8) {
					this._notifiedDate = value.Substring(0, 8);
				} else {
					this._notifiedDate = GetAutoTrimmedField(value, 8);
				}
			}
		}

		public string NotifiedTime {
			get { return _notifiedTime; }
			set {
				if (value.Length > 4) {
					this._notifiedTime = value.Substring(0, 4);
				} else {
					this._notifiedTime = GetAutoTrimmedField(value, 4);
				}
			}
		}

		public string ReleasedToLastName {
			get { return _releasedToLastName; }
			set {
				if (value.Length > 20) {
					this._releasedToLastName = value.Substring(0, 20);
				} else {
					this._releasedToLastName = GetAutoTrimmedField(value, 20);
				}
			}
		}

		public string ReleasedToFirstName {
			get { return _releasedToFirstName; }
			set {
				if (value.Length > 14) {
					this._releasedToFirstName = value.Substring(0, 14);
				} else {
					this._releasedToFirstName = GetAutoTrimmedField(value, 14);
				}
			}
		}

		public string ReleasedToMiddleName {
			get { return _releasedToMiddleName; }
			set {
				if (value.Length > 14) {
					this._releasedToMiddleName = value.Substring(0, 14);
				} else {
					this._releasedToMiddleName = GetAutoTrimmedField(value, 14);
				}
			}
		}

		public string ProbationOffLastName {
			get { return _probationOffLastName; }
			set {
				if (value.Length > 20) {
					this._probationOffLastName = value.Substring(0, 20);
				} else {
					this._probationOffLastName = GetAutoTrimmedField(value, 20);
				}
			}
		}

		public string ProbationOffFirstName {
			get { return _probationOffFirstName; }
			set {
				if (value.Length > 14) {
					this._probationOffFirstName = value.Substring(0, 14);
				} else {
					this._probationOffFirstName = GetAutoTrimmedField(value, 14);
				}
			}
		}

		public string ProbationOffMiddleName {
			get { return _probationOffMiddleName; }
			set {
				if (value.Length > 14) {
					this._probationOffMiddleName = value.Substring(0, 14);
				} else {
					this._probationOffMiddleName = GetAutoTrimmedField(value, 14);
				}
			}
		}

		public string ReleasedToCode {
			get { return _releasedToCode; }
			set {
				if (value.Length > 3) {
					this._releasedToCode = value.Substring(0, 3);
				} else {
					this._releasedToCode = GetAutoTrimmedField(value, 3);
				}
			}
		}

		/// <summary>
		/// Another one-character field; any longer input is cut to its first character.
		/// </summary>
		public string MirandaYN {
			get { return _mirandaYN; }
			set {
				if (value.Length > 1) {
					this._mirandaYN = value.Substring(0, 1);
				} else {
					this._mirandaYN = GetAutoTrimmedField(value, 1);
				}
			}
		}

		public string TransferredOtherFacilityYN {
			get { return _transferredOtherFacilityYN; }
			set {
				if (value.Length > 1) {
					this._transferredOtherFacilityYN = value.Substring(0, 1);
				} else {
					this._transferredOtherFacilityYN = GetAutoTrimmedField(value, 1);
				}
			}
		}

		public string OtherFacilityCode {
			get { return _otherFacilityCode; }
			set {
				if (value.Length > 5) {
					this._otherFacilityCode = value.Substring(0, 5);
				} else {
					this._otherFacilityCode = GetAutoTrimmedField(value, 5);
				}
			}
		}

		/// <summary>
		/// Nothing in this class fills the created and modified fields automatically. They change
		/// only through their setters, tSetFieldValue or tRecBuffer.
		/// </summary>
		public string CreatedDate {
			get { return _createdDate; }
			set {
				if (value.Length > 8) {
					this._createdDate = value.Substring(0, 8);
				} else {
					this._createdDate = GetAutoTrimmedField(value, 8);
				}
			}
		}

		public string CreatedTime {
			get { return _createdTime; }
			set {
				if (value.Length > 4) {
					this._createdTime = value.Substring(0, 4);
				} else {
					this._createdTime = GetAutoTrimmedField(value, 4);
				}
			}
		}

		public string CreatedID {
			get { return _createdID; }
			set {
				if (value.Length > 7) {
					this._createdID = value.Substring(0, 7);
				} else {
					this._createdID = GetAutoTrimmedField(value, 7);
				}
			}
		}

		public string ModifiedDate {
			get { return _modifiedDate; }
			set {
				if (value.Length > 8) {
					this._modifiedDate = value.Substring(0, 8);
				} else {
					this._modifiedDate = GetAutoTrimmedField(value, 8);
				}
			}
		}

		public string ModifiedTime {
			get { return _modifiedTime; }
			set {
				if (value.Length > 4) {
					this._modifiedTime = value.Substring(0, 4);
				} else {
					this._modifiedTime = GetAutoTrimmedField(value, 4);
				}
			}
		}

		public string ModifiedID {
			get { return _modifiedID; }
			set {
				if (value.Length > 7) {
					this._modifiedID = value.Substring(0, 7);
				} else {
					this._modifiedID = GetAutoTrimmedField(value, 7);
				}
			}
		}

		/// <summary>
		/// Two characters at offset 937. NotifiedStreetPostDir follows it at 939, before the
		/// filler.
		/// </summary>
		public string NotifiedStreetPreDir {
			get { return _notifiedStreetPreDir; }
			set {
				if (value.Length > 2) {
					this._notifiedStreetPreDir = value.Substring(0, 2);
				} else {
					this._notifiedStreetPreDir = GetAutoTrimmedField(value, 2);
				}
			}
		}

		public string NotifiedStreetPostDir {
			get { return _notifiedStreetPostDir; }
			set {
				if (value.Length > 2) {
					this._notifiedStreetPostDir = value.Substring(0, 2);
				} else {
					this._notifiedStreetPostDir = GetAutoTrimmedField(value, 2);
				}
			}
		}

		/// <summary>
		/// The last field: 35 characters at offset 941, so when tRecBuffer is split it takes
		/// characters 942-976 (1-based). Any input characters after that are ignored.
		/// </summary>
		public string Filler {
			get { return _filler; }
			set {
				if (value.Length > 35) {
					this._filler = value.Substring(0, 35);
				} else {
					this._filler = GetAutoTrimmedField(value, 35);
				}
			}
		}

		#endregion

	}

}
