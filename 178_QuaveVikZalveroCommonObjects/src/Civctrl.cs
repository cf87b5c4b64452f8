/*
 * Maps one 78-field, 1008-character fixed-width text record to and from a set of string
 * properties, each capped at its own width. Reading tRecBuffer walks field numbers 0 to 77, pads
 * each property value to tFieldLength and appends it to _recordToBuild. Writing tRecBuffer stores
 * the string in _recordToSplit and slices it back, left to right, with a one-based cursor, passing
 * each slice through the matching property setter via tSetFieldValue. The setters truncate
 * overlong input and then either pad it to full width or trim it, depending on AutoTrimFields, so
 * that flag decides how parsed values look. The name, position, length, get and set switches must
 * keep the same field order, because both directions are driven only by field number.
 */
#region ZALVERO Classes
using System;

namespace QuaveVik.Zalvero.Common.Objects
{
	/// <summary>
	/// Marked serializable, so all instance fields, including the build and parse buffers and the
	/// cursor, are part of the serialized state along with the record values.
	/// </summary>
	[Serializable]
	public class Civctrl : IDisposable, IZalveroCommonObject
	{
		/// <summary>
		/// Set by Dispose(bool), which checks it first, so repeated Dispose calls only set it once.
		/// </summary>
		private bool _disposed = false;
		/// <summary>
		/// False by default, so a fresh instance stores every assigned value padded to its field
		/// width rather than trimmed.
		/// </summary>
		private bool _autoTrimFields = false;
		/// <summary>
		/// Total width of the fixed record: Filler starts at 989 and is 19 long, so the last field
		/// ends at 1008. GetRecord pads any shorter built record up to this length.
		/// </summary>
		private short _fixedRecordLength = 1008;
		/// <summary>
		/// Matches the 78 cases, numbered 0 to 77, in every field-number switch below. The record
		/// loops run from 0 to this value minus one, so adding a field means raising this count and
		/// adding a case to every switch.
		/// </summary>
		private int _fieldCount = 78;

		/// <summary>
		/// All backing fields start as empty strings, not padded blanks. They only take their
		/// padded or trimmed shape once a setter runs, although the tRecBuffer getter pads them
		/// anyway when it builds the record.
		/// </summary>
		private string _civilNum = string.Empty;
		private string _troop = string.Empty;
		private string _barracks = string.Empty;
		private string _receiveDate = string.Empty;
		private string _receivedByID = string.Empty;
		private string _typeOfService = string.Empty;
		private string _serviceDesc = string.Empty;
		private string _courtDate = string.Empty;
		private string _serveByDate = string.Empty;
		private string _jur = string.Empty;
		private string _docketNum = string.Empty;
		private string _deputyID = string.Empty;
		private string _prePayAmount = string.Empty;
		private string _payStatus = string.Empty;
		private string _custID = string.Empty;
		private string _custExt = string.Empty;
		private string _custName = string.Empty;
		private string _custAddr1 = string.Empty;
		private string _custAddr2 = string.Empty;
		private string _custJur = string.Empty;
		private string _custCity = string.Empty;
		private string _custState = string.Empty;
		private string _custZip = string.Empty;
		private string _custPhone = string.Empty;
		private string _custFax = string.Empty;
		private string _custAttentionTo = string.Empty;
		private string _plaintiff = string.Empty;
		private string _defendant = string.Empty;
		private string _comments = string.Empty;
		private string _numServiced = string.Empty;
		private string _serviceFee = string.Empty;
		private string _totalServiceCost = string.Empty;
		private string _numNonEst = string.Empty;
		private string _nonEstFee = string.Empty;
		private string _totalNonEstCost = string.Empty;
		private string _numMileOrTrip = string.Empty;
		private string _milageRate = string.Empty;
		private string _totalMilage = string.Empty;
		private string _xtraMile = string.Empty;
		private string _xtraFee = string.Empty;
		private string _totalCost = string.Empty;
		private string _invoiceDate = string.Empty;
		private string _postingDate = string.Empty;
		private string _checkNumber = string.Empty;
		private string _altCheckNumber = string.Empty;
		private string _amountPaid = string.Empty;
		private string _serveToDPO = string.Empty;
		private string _completeYN = string.Empty;
		private string _partialPayment = string.Empty;
		private string _mustBeInHandYN = string.Empty;
		private string _courtCode = string.Empty;
		private string _claim = string.Empty;
		private string _adjustedPrePayment = string.Empty;
		private string _billToCourtYN = string.Empty;
		private string _receiveTime = string.Empty;
		private string _followUpCompleteYN = string.Empty;
		private string _followUpDate = string.Empty;
		private string _invoiceTime = string.Empty;
		private string _invoiceID = string.Empty;
		private string _modifiedDate = string.Empty;
		private string _modifiedTime = string.Empty;
		private string _modifiedID = string.Empty;
		private string _payModifiedDate = string.Empty;
		private string _payModifiedTime = string.Empty;
		private string _payModifiedID = string.Empty;
		private string _commissionPaidDate = string.Empty;
		private string _returnOrgToCourt = string.Empty;
		private string _futurePoundage = string.Empty;
		private string _adjustedPrePayDate = string.Empty;
		private string _adjustedOnDate = string.Empty;
		private string _adjustedByID = string.Empty;
		private string _adjustedType = string.Empty;
		private string _totalStateFee = string.Empty;
		private string _createdDate = string.Empty;
		private string _createdTime = string.Empty;
		private string _createdID = string.Empty;
		private string _taxID = string.Empty;
		private string _filler = string.Empty;

		/// <summary>
		/// Controls GetAutoTrimmedField, which every property setter calls for input that fits
		/// within its width.
		/// </summary>
		public bool AutoTrimFields
		{
			get { return _autoTrimFields; }
			set
			{
				// The flag is stored before the round trip below, so re-parsing sends each current
				// value back through its setter under the new mode. Example: switching to true
				// turns a CivilNum of 'AB' plus 18 spaces into 'AB', and switching back rebuilds
				// 'AB' padded to 20. Trim also drops leading blanks, so a right-aligned '
				// 1.50' becomes '1.50' and is later written back left-aligned as '1.50      '.
				_autoTrimFields = value;
				//' Forces the recordbuffer length to be auto-trimmed:
				this.tRecBuffer = this.tRecBuffer;
			}
		}

		#region Constructor
		/// <summary>
		/// Leaves every field empty and AutoTrimFields false. Nothing is loaded until tRecBuffer is
		/// assigned or the properties are set one by one.
		/// </summary>
		public Civctrl() { }
		#endregion

		#region IDisposable Members
		/// <summary>
		/// Marks the instance disposed and suppresses finalization. The class holds only strings,
		/// flags and numbers, so there is nothing else to release here.
		/// </summary>
		public void Dispose()
		{
			this.Dispose(true);
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// Only flips _disposed and does not consult the disposing argument. A second call finds
		/// the flag already set and does nothing.
		/// </summary>
		private void Dispose(bool disposing)
		{
			if (!_disposed)
				_disposed = true;
		}
		#endregion

		#region IZalveroCommonObject Members
		/// <summary>
		/// retrieve the count of total fields
		/// </summary>
		/// <returns></returns>
		public int tFieldCount
		{
			get { return _fieldCount; }
		}
		/// <summary>
		/// retrieve the minimum length of the fixed portion of the record
		/// </summary>
		/// <returns></returns>
		public short tFixedRecLen
		{
			// Passed to GetRecord as the minimum width of the string that the tRecBuffer getter
			// returns.
			get { return _fixedRecordLength; }
		}
		/// <summary>
		/// retrieve and insert the entire data record, fixed and optional fields
		/// </summary>
		public string tRecBuffer
		{
			// Builds the record fresh on every read, so the result always reflects current
			// property values and nothing is cached between reads.
			get
			{
				// Clears _recordToBuild so text from a previous read does not end up in front of
				// the new record.
				this.PrepAddToRecord();
				// Follows field-number order, which is also the order of tFieldStartPosition, so
				// each value lands at its listed offset.
				for (short i = 0; i <= this.tFieldCount - 1; i++)
				{
					// Padding to tFieldLength is done here rather than in AddToRecord, which is
					// why -1 is passed. Setters never store more than the field width, so PadRight
					// yields exactly that width whether the stored value is padded or trimmed. For
					// example, a trimmed Troop of 'A' is written as 'A  '.
					if (this.tFieldName(i) != "VarPortion")
						this.AddToRecord(this.tGetFieldValue(i).PadRight(this.tFieldLength(i)), -1); // -1 means do NOT need to pad
					else if (this.tFieldName(i) == "VarPortion")
						this.AddToRecord(this.tGetFieldValue(i), -1); // -1 means do NOT need to pad
				}
				// With all 78 fields at full width the built string is already 1008 characters
				// long, so GetRecord returns it unchanged. Its padding only matters if the build
				// comes up short.
				return this.GetRecord(this.tFixedRecLen);
			}
			// Parses the string by position without checking its length or content. Each slice
			// goes through tSetFieldValue and then the property setter, so AutoTrimFields decides
			// whether the parsed values are kept padded or trimmed.
			set
			{
				//' Prepare to parse the entire data record
				this.PrepGetField(value);

				// Fields must be read in ascending order because GetField advances a single shared
				// cursor. Reading out of order would shift every later field.
				for (short i = 0; i <= this.tFieldCount - 1; i++)
				{
					//' If the current field IS NOT the Optional portion:
					if (this.tFieldName(i) != "VarPortion")
						//'set the current field with the fixed length
						this.tSetFieldValue(i, this.GetField(this.tFieldLength(i)));

					//' Else if the current field IS the Optional portion:
					else if (this.tFieldName(i) == "VarPortion")
						//'set the current field with the remainder of the record
						this.tSetFieldValue(i, this.GetField(-1)); //' -1 means "the remainder of the string"
				}
			}
		}
		#endregion

		#region Properties
		/// <summary>
		/// Width 20, as in tFieldLength(0). Input over 20 characters is cut to its first 20 with no
		/// trimming, even when AutoTrimFields is true. Input of 20 or fewer characters goes through
		/// GetAutoTrimmedField. A null value throws NullReferenceException at value.Length. Every
		/// property below follows this same pattern with its own width.
		/// </summary>
		public string CivilNum
		{
			get { return _civilNum; }
			set
			{
				// Example: a 23-character value keeps characters 0 to 19. With AutoTrimFields
				// false, 'A' is stored as 'A' followed by 19 spaces; with it true, ' A ' is stored
				// as 'A'.
				if (value.Length > 20)
					_civilNum = value.Substring(0, 20);
				else _civilNum = GetAutoTrimmedField(value, 20);
			}
		}
		/// <summary>
		/// Width 3, occupying offsets 20 to 22 directly after CivilNum.
		/// </summary>
		public string Troop
		{
			get { return _troop; }
			set
			{
				if (value.Length > 3)
					_troop = value.Substring(0, 3);
				else _troop = GetAutoTrimmedField(value, 3);
			}
		}
		public string Barracks
		{
			get { return _barracks; }
			set
			{
				if (value.Length > 3)
					_barracks = value.Substring(0, 3);
				else _barracks = GetAutoTrimmedField(value, 3);
			}
		}
		/// <summary>
		/// Dates are 8-character text fields. The setter does not check their format, only their
		/// length.
		/// </summary>
		public string ReceiveDate
		{
			get { return _receiveDate; }
			set
			{
				if (value.Length > 8)
					_receiveDate = value.Substring(0, 8);
				else _receiveDate = GetAutoTrimmedField(value, 8);
			}
		}
		public string ReceivedByID
		{
			get { return _receivedByID; }
			set
			{
				if (value.Length > 7)
					_receivedByID = value.Substring(0, 7);
				else _receivedByID = GetAutoTrimmedField(value, 7);
			}
		}
		public string TypeOfService
		{
			get { return _typeOfService; }
			set
			{
				if (value.Length > 3)
					_typeOfService = value.Substring(0, 3);
				else _typeOfService = GetAutoTrimmedField(value, 3);
			}
		}
		/// <summary>
		/// The widest field at 100 characters, covering offsets 44 to 143. The width here, the
		/// width in tFieldLength and CourtDate's start at 144 must change together.
		/// </summary>
		public string ServiceDesc
		{
			get { return _serviceDesc; }
			set
			{
				if (value.Length > 100)
					_serviceDesc = value.Substring(0, 100);
				else _serviceDesc = GetAutoTrimmedField(value, 100);
			}
		}
		public string CourtDate
		{
			get { return _courtDate; }
			set
			{
				if (value.Length > 8)
					_courtDate = value.Substring(0, 8);
				else _courtDate = GetAutoTrimmedField(value, 8);
			}
		}
		public string ServeByDate
		{
			get { return _serveByDate; }
			set
			{
				if (value.Length > 8)
					_serveByDate = value.Substring(0, 8);
				else _serveByDate = GetAutoTrimmedField(value, 8);
			}
		}
		public string Jur
		{
			get { return _jur; }
			set
			{
				if (value.Length > 3)
					_jur = value.Substring(0, 3);
				else _jur = GetAutoTrimmedField(value, 3);
			}
		}
		/// <summary>
		/// Width 20 at offset 163, the same width as CivilNum and the check number fields.
		/// </summary>
		public string DocketNum
		{
			get { return _docketNum; }
			set
			{
				if (value.Length > 20)
					_docketNum = value.Substring(0, 20);
				else _docketNum = GetAutoTrimmedField(value, 20);
			}
		}
		public string DeputyID
		{
			get { return _deputyID; }
			set
			{
				if (value.Length > 7)
					_deputyID = value.Substring(0, 7);
				else _deputyID = GetAutoTrimmedField(value, 7);
			}
		}
		/// <summary>
		/// Amounts are held as text of width 10. Nothing here parses or validates them as numbers.
		/// </summary>
		public string PrePayAmount
		{
			get { return _prePayAmount; }
			set
			{
				if (value.Length > 10)
					_prePayAmount = value.Substring(0, 10);
				else _prePayAmount = GetAutoTrimmedField(value, 10);
			}
		}
		/// <summary>
		/// A single-character field. Any longer input keeps only its first character, so 'Paid' is
		/// stored as 'P'.
		/// </summary>
		public string PayStatus
		{
			get { return _payStatus; }
			set
			{
				if (value.Length > 1)
					_payStatus = value.Substring(0, 1);
				else _payStatus = GetAutoTrimmedField(value, 1);
			}
		}
		public string CustID
		{
			get { return _custID; }
			set
			{
				if (value.Length > 10)
					_custID = value.Substring(0, 10);
				else _custID = GetAutoTrimmedField(value, 10);
			}
		}
		public string CustExt
		{
			get { return _custExt; }
			set
			{
				if (value.Length > 10)
					_custExt = value.Substring(0, 10);
				else _custExt = GetAutoTrimmedField(value, 10);
			}
		}
		/// <summary>
		/// Width 75 at offset 221. With trimming off, a 10-character name is stored followed by 65
		/// spaces.
		/// </summary>
		public string CustName
		{
			get { return _custName; }
			set
			{
				if (value.Length > 75)
					_custName = value.Substring(0, 75);
				else _custName = GetAutoTrimmedField(value, 75);
			}
		}
		public string CustAddr1
		{
			get { return _custAddr1; }
			set
			{
				if (value.Length > 25)
					_custAddr1 = value.Substring(0, 25);
				else _custAddr1 = GetAutoTrimmedField(value, 25);
			}
		}
		public string CustAddr2
		{
			get { return _custAddr2; }
			set
			{
				if (value.Length > 25)
					_custAddr2 = value.Substring(0, 25);
				else _custAddr2 = GetAutoTrimmedField(value, 25);
			}
		}
		public string CustJur
		{
			get { return _custJur; }
			set
			{
				if (value.Length > 3)
					_custJur = value.Substring(0, 3);
				else _custJur = GetAutoTrimmedField(value, 3);
			}
		}
		public string CustCity
		{
			get { return _custCity; }
			set
			{
				if (value.Length > 25)
					_custCity = value.Substring(0, 25);
				else _custCity = GetAutoTrimmedField(value, 25);
			}
		}
		/// <summary>
		/// Two characters wide. With AutoTrimFields false, an empty assignment stores two spaces.
		/// </summary>
		public string CustState
		{
			get { return _custState; }
			set
			{
				if (value.Length > 2)
					_custState = value.Substring(0, 2);
				else _custState = GetAutoTrimmedField(value, 2);
			}
		}
		public string CustZip
		{
			get { return _custZip; }
			set
			{
				if (value.Length > 10)
					_custZip = value.Substring(0, 10);
				else _custZip = GetAutoTrimmedField(value, 10);
			}
		}
		public string CustPhone
		{
			get { return _custPhone; }
			set
			{
				if (value.Length > 14)
					_custPhone = value.Substring(0, 14);
				else _custPhone = GetAutoTrimmedField(value, 14);
			}
		}
		public string CustFax
		{
			get { return _custFax; }
			set
			{
				if (value.Length > 14)
					_custFax = value.Substring(0, 14);
				else _custFax = GetAutoTrimmedField(value, 14);
			}
		}
		public string CustAttentionTo
		{
			get { return _custAttentionTo; }
			set
			{
				if (value.Length > 50)
					_custAttentionTo = value.Substring(0, 50);
				else _custAttentionTo = GetAutoTrimmedField(value, 50);
			}
		}
		public string Plaintiff
		{
			get { return _plaintiff; }
			set
			{
				if (value.Length > 60)
					_plaintiff = value.Substring(0, 60);
				else _plaintiff = GetAutoTrimmedField(value, 60);
			}
		}
		public string Defendant
		{
			get { return _defendant; }
			set
			{
				if (value.Length > 60)
					_defendant = value.Substring(0, 60);
				else _defendant = GetAutoTrimmedField(value, 60);
			}
		}
		public string Comments
		{
			get { return _comments; }
			set
			{
				if (value.Length > 60)
					_comments = value.Substring(0, 60);
				else _comments = GetAutoTrimmedField(value, 60);
			}
		}
		/// <summary>
		/// A two-character count stored as text. A value such as '100' is truncated to '10' rather
		/// than rejected.
		/// </summary>
		public string NumServiced
		{
			get { return _numServiced; }
			set
			{
				if (value.Length > 2)
					_numServiced = value.Substring(0, 2);
				else _numServiced = GetAutoTrimmedField(value, 2);
			}
		}
		public string ServiceFee
		{
			get { return _serviceFee; }
			set
			{
				if (value.Length > 10)
					_serviceFee = value.Substring(0, 10);
				else _serviceFee = GetAutoTrimmedField(value, 10);
			}
		}
		public string TotalServiceCost
		{
			get { return _totalServiceCost; }
			set
			{
				if (value.Length > 10)
					_totalServiceCost = value.Substring(0, 10);
				else _totalServiceCost = GetAutoTrimmedField(value, 10);
			}
		}
		public string NumNonEst
		{
			get { return _numNonEst; }
			set
			{
				if (value.Length > 2)
					_numNonEst = value.Substring(0, 2);
				else _numNonEst = GetAutoTrimmedField(value, 2);
			}
		}
		public string NonEstFee
		{
			get { return _nonEstFee; }
			set
			{
				if (value.Length > 10)
					_nonEstFee = value.Substring(0, 10);
				else _nonEstFee = GetAutoTrimmedField(value, 10);
			}
		}
		public string TotalNonEstCost
		{
			get { return _totalNonEstCost; }
			set
			{
				if (value.Length > 10)
					_totalNonEstCost = value.Substring(0, 10);
				else _totalNonEstCost = GetAutoTrimmedField(value, 10);
			}
		}
		/// <summary>
		/// Five characters wide, the only width-5 field, at offset 688.
		/// </summary>
		public string NumMileOrTrip
		{
			get { return _numMileOrTrip; }
			set
			{
				if (value.Length > 5)
					_numMileOrTrip = value.Substring(0, 5);
				else _numMileOrTrip = GetAutoTrimmedField(value, 5);
			}
		}
		public string MilageRate
		{
			get { return _milageRate; }
			set
			{
				if (value.Length > 10)
					_milageRate = value.Substring(0, 10);
				else _milageRate = GetAutoTrimmedField(value, 10);
			}
		}
		public string TotalMilage
		{
			get { return _totalMilage; }
			set
			{
				if (value.Length > 10)
					_totalMilage = value.Substring(0, 10);
				else _totalMilage = GetAutoTrimmedField(value, 10);
			}
		}
		public string XtraMile
		{
			get { return _xtraMile; }
			set
			{
				if (value.Length > 10)
					_xtraMile = value.Substring(0, 10);
				else _xtraMile = GetAutoTrimmedField(value, 10);
			}
		}
		public string XtraFee
		{
			get { return _xtraFee; }
			set
			{
				if (value.Length > 10)
					_xtraFee = value.Substring(0, 10);
				else _xtraFee = GetAutoTrimmedField(value, 10);
			}
		}
		public string TotalCost
		{
			get { return _totalCost; }
			set
			{
				if (value.Length > 10)
					_totalCost = value.Substring(0, 10);
				else _totalCost = GetAutoTrimmedField(value, 10);
			}
		}
		public string InvoiceDate
		{
			get { return _invoiceDate; }
			set
			{
				if (value.Length > 8)
					_invoiceDate = value.Substring(0, 8);
				else _invoiceDate = GetAutoTrimmedField(value, 8);
			}
		}
		public string PostingDate
		{
			get { return _postingDate; }
			set
			{
				if (value.Length > 8)
					_postingDate = value.Substring(0, 8);
				else _postingDate = GetAutoTrimmedField(value, 8);
			}
		}
		/// <summary>
		/// Width 20 at offset 759. AltCheckNumber follows at 779 with the same width.
		/// </summary>
		public string CheckNumber
		{
			get { return _checkNumber; }
			set
			{
				if (value.Length > 20)
					_checkNumber = value.Substring(0, 20);
				else _checkNumber = GetAutoTrimmedField(value, 20);
			}
		}
		public string AltCheckNumber
		{
			get { return _altCheckNumber; }
			set
			{
				if (value.Length > 20)
					_altCheckNumber = value.Substring(0, 20);
				else _altCheckNumber = GetAutoTrimmedField(value, 20);
			}
		}
		public string AmountPaid
		{
			get { return _amountPaid; }
			set
			{
				if (value.Length > 10)
					_amountPaid = value.Substring(0, 10);
				else _amountPaid = GetAutoTrimmedField(value, 10);
			}
		}
		public string ServeToDPO
		{
			get { return _serveToDPO; }
			set
			{
				if (value.Length > 1)
					_serveToDPO = value.Substring(0, 1);
				else _serveToDPO = GetAutoTrimmedField(value, 1);
			}
		}
		/// <summary>
		/// A one-character flag. The setter accepts any character, not just particular letters.
		/// </summary>
		public string CompleteYN
		{
			get { return _completeYN; }
			set
			{
				if (value.Length > 1)
					_completeYN = value.Substring(0, 1);
				else _completeYN = GetAutoTrimmedField(value, 1);
			}
		}
		public string PartialPayment
		{
			get { return _partialPayment; }
			set
			{
				if (value.Length > 1)
					_partialPayment = value.Substring(0, 1);
				else _partialPayment = GetAutoTrimmedField(value, 1);
			}
		}
		public string MustBeInHandYN
		{
			get { return _mustBeInHandYN; }
			set
			{
				if (value.Length > 1)
					_mustBeInHandYN = value.Substring(0, 1);
				else _mustBeInHandYN = GetAutoTrimmedField(value, 1);
			}
		}
		public string CourtCode
		{
			get { return _courtCode; }
			set
			{
				if (value.Length > 10)
					_courtCode = value.Substring(0, 10);
				else _courtCode = GetAutoTrimmedField(value, 10);
			}
		}
		public string Claim
		{
			get { return _claim; }
			set
			{
				if (value.Length > 10)
					_claim = value.Substring(0, 10);
				else _claim = GetAutoTrimmedField(value, 10);
			}
		}
		public string AdjustedPrePayment
		{
			get { return _adjustedPrePayment; }
			set
			{
				if (value.Length > 10)
					_adjustedPrePayment = value.Substring(0, 10);
				else _adjustedPrePayment = GetAutoTrimmedField(value, 10);
			}
		}
		public string BillToCourtYN
		{
			get { return _billToCourtYN; }
			set
			{
				if (value.Length > 1)
					_billToCourtYN = value.Substring(0, 1);
				else _billToCourtYN = GetAutoTrimmedField(value, 1);
			}
		}
		/// <summary>
		/// Times are 4-character text fields, and like the dates they are not format-checked.
		/// </summary>
		public string ReceiveTime
		{
			get { return _receiveTime; }
			set
			{
				if (value.Length > 4)
					_receiveTime = value.Substring(0, 4);
				else _receiveTime = GetAutoTrimmedField(value, 4);
			}
		}
		public string FollowUpCompleteYN
		{
			get { return _followUpCompleteYN; }
			set
			{
				if (value.Length > 1)
					_followUpCompleteYN = value.Substring(0, 1);
				else _followUpCompleteYN = GetAutoTrimmedField(value, 1);
			}
		}
		public string FollowUpDate
		{
			get { return _followUpDate; }
			set
			{
				if (value.Length > 8)
					_followUpDate = value.Substring(0, 8);
				else _followUpDate = GetAutoTrimmedField(value, 8);
			}
		}
		public string InvoiceTime
		{
			get { return _invoiceTime; }
			set
			{
				if (value.Length > 4)
					_invoiceTime = value.Substring(0, 4);
				else _invoiceTime = GetAutoTrimmedField(value, 4);
			}
		}
		public string InvoiceID
		{
			get { return _invoiceID; }
			set
			{
				if (value.Length > 7)
					_invoiceID = value.Substring(0, 7);
				else _invoiceID = GetAutoTrimmedField(value, 7);
			}
		}
		public string ModifiedDate
		{
			get { return _modifiedDate; }
			set
			{
				if (value.Length > 8)
					_modifiedDate = value.Substring(0, 8);
				else _modifiedDate = GetAutoTrimmedField(value, 8);
			}
		}
		public string ModifiedTime
		{
			get { return _modifiedTime; }
			set
			{
				if (value.Length > 4)
					_modifiedTime = value.Substring(0, 4);
				else _modifiedTime = GetAutoTrimmedField(value, 4);
			}
		}
		public string ModifiedID
		{
			get { return _modifiedID; }
			set
			{
				if (value.Length > 7)
					_modifiedID = value.Substring(0, 7);
				else _modifiedID = GetAutoTrimmedField(value, 7);
			}
		}
		public string PayModifiedDate
		{
			get { return _payModifiedDate; }
			set
			{
				if (value.Length > 8)
					_payModifiedDate = value.Substring(0, 8);
				else _payModifiedDate = GetAutoTrimmedField(value, 8);
			}
		}
		public string PayModifiedTime
		{
			get { return _payModifiedTime; }
			set
			{
				if (value.Length > 4)
					_payModifiedTime = value.Substring(0, 4);
				else _payModifiedTime = GetAutoTrimmedField(value, 4);
			}
		}
		public string PayModifiedID
		{
			get { return _payModifiedID; }
			set
			{
				if (value.Length > 7)
					_payModifiedID = value.Substring(0, 7);
				else _payModifiedID = GetAutoTrimmedField(value, 7);
			}
		}
		public string CommissionPaidDate
		{
			get { return _commissionPaidDate; }
			set
			{
				if (value.Length > 8)
					_commissionPaidDate = value.Substring(0, 8);
				else _commissionPaidDate = GetAutoTrimmedField(value, 8);
			}
		}
		public string ReturnOrgToCourt
		{
			get { return _returnOrgToCourt; }
			set
			{
				if (value.Length > 1)
					_returnOrgToCourt = value.Substring(0, 1);
				else _returnOrgToCourt = GetAutoTrimmedField(value, 1);
			}
		}
		public string FuturePoundage
		{
			get { return _futurePoundage; }
			set
			{
				if (value.Length > 10)
					_futurePoundage = value.Substring(0, 10);
				else _futurePoundage = GetAutoTrimmedField(value, 10);
			}
		}
		public string AdjustedPrePayDate
		{
			get { return _adjustedPrePayDate; }
			set
			{
				if (value.Length > 8)
					_adjustedPrePayDate = value.Substring(0, 8);
				else _adjustedPrePayDate = GetAutoTrimmedField(value, 8);
			}
		}
		public string AdjustedOnDate
		{
			get { return _adjustedOnDate; }
			set
			{
				if (value.Length > 8)
					_adjustedOnDate = value.Substring(0, 8);
				else _adjustedOnDate = GetAutoTrimmedField(value, 8);
			}
		}
		public string AdjustedByID
		{
			get { return _adjustedByID; }
			set
			{
				if (value.Length > 7)
					_adjustedByID = value.Substring(0, 7);
				else _adjustedByID = GetAutoTrimmedField(value, 7);
			}
		}
		public string AdjustedType
		{
			get { return _adjustedType; }
			set
			{
				if (value.Length > 1)
					_adjustedType = value.Substring(0, 1);
				else _adjustedType = GetAutoTrimmedField(value, 1);
			}
		}
		public string TotalStateFee
		{
			get { return _totalStateFee; }
			set
			{
				if (value.Length > 10)
					_totalStateFee = value.Substring(0, 10);
				else _totalStateFee = GetAutoTrimmedField(value, 10);
			}
		}
		public string CreatedDate
		{
			get { return _createdDate; }
			set
			{
				if (value.Length > 8)
					_createdDate = value.Substring(0, 8);
				else _createdDate = GetAutoTrimmedField(value, 8);
			}
		}
		public string CreatedTime
		{
			get { return _createdTime; }
			set
			{
				if (value.Length > 4)
					_createdTime = value.Substring(0, 4);
				else _createdTime = GetAutoTrimmedField(value, 4);
			}
		}
		public string CreatedID
		{
			get { return _createdID; }
			set
			{
				if (value.Length > 7)
					_createdID = value.Substring(0, 7);
				else _createdID = GetAutoTrimmedField(value, 7);
			}
		}
		/// <summary>
		/// Width 11 at offset 978, directly before Filler.
		/// </summary>
		public string TaxID
		{
			get { return _taxID; }
			set
			{
				if (value.Length > 11)
					_taxID = value.Substring(0, 11);
				else _taxID = GetAutoTrimmedField(value, 11);
			}
		}
		/// <summary>
		/// The last field, 19 wide at offset 989, so the record ends at exactly 1008 characters.
		/// Its content is parsed and rebuilt like that of any other field.
		/// </summary>
		public string Filler
		{
			get { return _filler; }
			set
			{
				if (value.Length > 19)
					_filler = value.Substring(0, 19);
				else _filler = GetAutoTrimmedField(value, 19);
			}
		}
		#endregion

		#region DataRecord Methods
		/// <summary>
		/// retrieve the field name for the field number
		/// </summary>
		/// <param name="fieldNumber"></param>
		/// <returns></returns>
		public string tFieldName(short fieldNumber)
		{
			// Maps a field number to its property name. Out-of-range numbers, including negatives,
			// give an empty string. The tRecBuffer loops compare this name with 'VarPortion' to
			// choose between fixed-width slicing and taking the rest of the record.
			switch (fieldNumber)
			{
				case 0: return "CivilNum";
				case 1: return "Troop";
				case 2: return "Barracks";
				case 3: return "ReceiveDate";
				case 4: return "ReceivedByID";
				case 5: return "TypeOfService";
				case 6: return "ServiceDesc";
				case 7: return "CourtDate";
				case 8: return "ServeByDate";
				case 9: return "Jur";
				case 10: return "DocketNum";
				case 11: return "DeputyID";
				case 12: return "PrePayAmount";
				case 13: return "PayStatus";
				case 14: return "CustID";
				case 15: return "CustExt";
				case 16: return "CustName";
				case 17: return "CustAddr1";
				case 18: return "CustAddr2";
				case 19: return "CustJur";
				case 20: return "CustCity";
				case 21: return "CustState";
				case 22: return "CustZip";
				case 23: return "CustPhone";
				case 24: return "CustFax";
				case 25: return "CustAttentionTo";
				case 26: return "Plaintiff";
				case 27: return "Defendant";
				case 28: return "Comments";
				case 29: return "NumServiced";
				case 30: return "ServiceFee";
				case 31: return "TotalServiceCost";
				case 32: return "NumNonEst";
				case 33: return "NonEstFee";
				case 34: return "TotalNonEstCost";
				case 35: return "NumMileOrTrip";
				case 36: return "MilageRate";
				case 37: return "TotalMilage";
				case 38: return "XtraMile";
				case 39: return "XtraFee";
				case 40: return "TotalCost";
				case 41: return "InvoiceDate";
				case 42: return "PostingDate";
				case 43: return "CheckNumber";
				case 44: return "AltCheckNumber";
				case 45: return "AmountPaid";
				case 46: return "ServeToDPO";
				case 47: return "CompleteYN";
				case 48: return "PartialPayment";
				case 49: return "MustBeInHandYN";
				case 50: return "CourtCode";
				case 51: return "Claim";
				case 52: return "AdjustedPrePayment";
				case 53: return "BillToCourtYN";
				case 54: return "ReceiveTime";
				case 55: return "FollowUpCompleteYN";
				case 56: return "FollowUpDate";
				case 57: return "InvoiceTime";
				case 58: return "InvoiceID";
				case 59: return "ModifiedDate";
				case 60: return "ModifiedTime";
				case 61: return "ModifiedID";
				case 62: return "PayModifiedDate";
				case 63: return "PayModifiedTime";
				case 64: return "PayModifiedID";
				case 65: return "CommissionPaidDate";
				case 66: return "ReturnOrgToCourt";
				case 67: return "FuturePoundage";
				case 68: return "AdjustedPrePayDate";
				case 69: return "AdjustedOnDate";
				case 70: return "AdjustedByID";
				case 71: return "AdjustedType";
				case 72: return "TotalStateFee";
				case 73: return "CreatedDate";
				case 74: return "CreatedTime";
				case 75: return "CreatedID";
				case 76: return "TaxID";
				case 77: return "Filler";
				default: return string.Empty;
			}
		}
		/// <summary>
		/// retrieve the field number for the field name
		/// </summary>
		/// <param name="fieldName"></param>
		/// <returns></returns>
		public short tFieldByName(string fieldName)
		{
			// The inverse of tFieldName. Matching is exact and case-sensitive, so 'civilnum'
			// returns -1, as does any unknown name. A null name matches no case and also returns
			// -1.
			switch (fieldName)
			{
				case "CivilNum": return 0;
				case "Troop": return 1;
				case "Barracks": return 2;
				case "ReceiveDate": return 3;
				case "ReceivedByID": return 4;
				case "TypeOfService": return 5;
				case "ServiceDesc": return 6;
				case "CourtDate": return 7;
				case "ServeByDate": return 8;
				case "Jur": return 9;
				case "DocketNum": return 10;
				case "DeputyID": return 11;
				case "PrePayAmount": return 12;
				case "PayStatus": return 13;
				case "CustID": return 14;
				case "CustExt": return 15;
				case "CustName": return 16;
				case "CustAddr1": return 17;
				case "CustAddr2": return 18;
				case "CustJur": return 19;
				case "CustCity": return 20;
				case "CustState": return 21;
				case "CustZip": return 22;
				case "CustPhone": return 23;
				case "CustFax": return 24;
				case "CustAttentionTo": return 25;
				case "Plaintiff": return 26;
				case "Defendant": return 27;
				case "Comments": return 28;
				case "NumServiced": return 29;
				case "ServiceFee": return 30;
				case "TotalServiceCost": return 31;
				case "NumNonEst": return 32;
				case "NonEstFee": return 33;
				case "TotalNonEstCost": return 34;
				case "NumMileOrTrip": return 35;
				case "MilageRate": return 36;
				case "TotalMilage": return 37;
				case "XtraMile": return 38;
				case "XtraFee": return 39;
				case "TotalCost": return 40;
				case "InvoiceDate": return 41;
				case "PostingDate": return 42;
				case "CheckNumber": return 43;
				case "AltCheckNumber": return 44;
				case "AmountPaid": return 45;
				case "ServeToDPO": return 46;
				case "CompleteYN": return 47;
				case "PartialPayment": return 48;
				case "MustBeInHandYN": return 49;
				case "CourtCode": return 50;
				case "Claim": return 51;
				case "AdjustedPrePayment": return 52;
				case "BillToCourtYN": return 53;
				case "ReceiveTime": return 54;
				case "FollowUpCompleteYN": return 55;
				case "FollowUpDate": return 56;
				case "InvoiceTime": return 57;
				case "InvoiceID": return 58;
				case "ModifiedDate": return 59;
				case "ModifiedTime": return 60;
				case "ModifiedID": return 61;
				case "PayModifiedDate": return 62;
				case "PayModifiedTime": return 63;
				case "PayModifiedID": return 64;
				case "CommissionPaidDate": return 65;
				case "ReturnOrgToCourt": return 66;
				case "FuturePoundage": return 67;
				case "AdjustedPrePayDate": return 68;
				case "AdjustedOnDate": return 69;
				case "AdjustedByID": return 70;
				case "AdjustedType": return 71;
				case "TotalStateFee": return 72;
				case "CreatedDate": return 73;
				case "CreatedTime": return 74;
				case "CreatedID": return 75;
				case "TaxID": return 76;
				case "Filler": return 77;
				default: return -1;
			}
		}
		/// <summary>
		/// retrieve the start position of the field number
		/// </summary>
		/// <param name="fieldNumber"></param>
		/// <returns></returns>
		public short tFieldStartPosition(short fieldNumber)
		{
			// Zero-based offsets, each equal to the previous start plus the previous length: Troop
			// is at 0 + 20 = 20 and Barracks at 20 + 3 = 23. GetField works from lengths alone, so
			// any change to a length must be carried into every later start here. An out-of-range
			// number returns 0, the same as field 0.
			switch (fieldNumber)
			{
				case 0: return 0; // start position for CivilNum
				case 1: return 20; // start position for Troop
				case 2: return 23; // start position for Barracks
				case 3: return 26; // start position for ReceiveDate
				case 4: return 34; // start position for ReceivedByID
				case 5: return 41; // start position for TypeOfService
				case 6: return 44; // start position for ServiceDesc
				// ServiceDesc is 100 wide, so CourtDate starts at 44 + 100 = 144.
				case 7: return 144; // start position for CourtDate
				case 8: return 152; // start position for ServeByDate
				case 9: return 160; // start position for Jur
				case 10: return 163; // start position for DocketNum
				case 11: return 183; // start position for DeputyID
				case 12: return 190; // start position for PrePayAmount
				case 13: return 200; // start position for PayStatus
				case 14: return 201; // start position for CustID
				case 15: return 211; // start position for CustExt
				case 16: return 221; // start position for CustName
				case 17: return 296; // start position for CustAddr1
				case 18: return 321; // start position for CustAddr2
				case 19: return 346; // start position for CustJur
				case 20: return 349; // start position for CustCity
				case 21: return 374; // start position for CustState
				case 22: return 376; // start position for CustZip
				case 23: return 386; // start position for CustPhone
				case 24: return 400; // start position for CustFax
				case 25: return 414; // start position for CustAttentionTo
				case 26: return 464; // start position for Plaintiff
				case 27: return 524; // start position for Defendant
				case 28: return 584; // start position for Comments
				case 29: return 644; // start position for NumServiced
				case 30: return 646; // start position for ServiceFee
				case 31: return 656; // start position for TotalServiceCost
				case 32: return 666; // start position for NumNonEst
				case 33: return 668; // start position for NonEstFee
				case 34: return 678; // start position for TotalNonEstCost
				case 35: return 688; // start position for NumMileOrTrip
				case 36: return 693; // start position for MilageRate
				case 37: return 703; // start position for TotalMilage
				case 38: return 713; // start position for XtraMile
				case 39: return 723; // start position for XtraFee
				case 40: return 733; // start position for TotalCost
				case 41: return 743; // start position for InvoiceDate
				case 42: return 751; // start position for PostingDate
				case 43: return 759; // start position for CheckNumber
				case 44: return 779; // start position for AltCheckNumber
				case 45: return 799; // start position for AmountPaid
				case 46: return 809; // start position for ServeToDPO
				case 47: return 810; // start position for CompleteYN
				case 48: return 811; // start position for PartialPayment
				case 49: return 812; // start position for MustBeInHandYN
				case 50: return 813; // start position for CourtCode
				case 51: return 823; // start position for Claim
				case 52: return 833; // start position for AdjustedPrePayment
				case 53: return 843; // start position for BillToCourtYN
				case 54: return 844; // start position for ReceiveTime
				case 55: return 848; // start position for FollowUpCompleteYN
				case 56: return 849; // start position for FollowUpDate
				case 57: return 857; // start position for InvoiceTime
				case 58: return 861; // start position for InvoiceID
				case 59: return 868; // start position for ModifiedDate
				case 60: return 876; // start position for ModifiedTime
				case 61: return 880; // start position for ModifiedID
				case 62: return 887; // start position for PayModifiedDate
				case 63: return 895; // start position for PayModifiedTime
				case 64: return 899; // start position for PayModifiedID
				case 65: return 906; // start position for CommissionPaidDate
				case 66: return 914; // start position for ReturnOrgToCourt
				case 67: return 915; // start position for FuturePoundage
				case 68: return 925; // start position for AdjustedPrePayDate
				case 69: return 933; // start position for AdjustedOnDate
				case 70: return 941; // start position for AdjustedByID
				case 71: return 948; // start position for AdjustedType
				case 72: return 949; // start position for TotalStateFee
				case 73: return 959; // start position for CreatedDate
				case 74: return 967; // start position for CreatedTime
				case 75: return 971; // start position for CreatedID
				case 76: return 978; // start position for TaxID
				// Filler's 19 characters starting at 989 end at 1008, the value of tFixedRecLen.
				case 77: return 989; // start position for Filler
				default: return 0;
			}
		}
		/// <summary>
		/// retrieve the length of the field based on the field number
		/// </summary>
		/// <param name="fieldNumber"></param>
		/// <returns></returns>
		public short tFieldLength(short fieldNumber)
		{
			// These widths must match the caps in the property setters, since the getter pads to
			// these and the setters truncate to theirs. Out-of-range numbers return 0, which
			// GetField would treat as a request for the rest of the record.
			switch (fieldNumber)
			{
				case 0: return 20;
				case 1: return 3;
				case 2: return 3;
				case 3: return 8;
				case 4: return 7;
				case 5: return 3;
				case 6: return 100;
				case 7: return 8;
				case 8: return 8;
				case 9: return 3;
				case 10: return 20;
				case 11: return 7;
				case 12: return 10;
				case 13: return 1;
				case 14: return 10;
				case 15: return 10;
				case 16: return 75;
				case 17: return 25;
				case 18: return 25;
				case 19: return 3;
				case 20: return 25;
				case 21: return 2;
				case 22: return 10;
				case 23: return 14;
				case 24: return 14;
				case 25: return 50;
				case 26: return 60;
				case 27: return 60;
				case 28: return 60;
				case 29: return 2;
				case 30: return 10;
				case 31: return 10;
				case 32: return 2;
				case 33: return 10;
				case 34: return 10;
				case 35: return 5;
				case 36: return 10;
				case 37: return 10;
				case 38: return 10;
				case 39: return 10;
				case 40: return 10;
				case 41: return 8;
				case 42: return 8;
				case 43: return 20;
				case 44: return 20;
				case 45: return 10;
				case 46: return 1;
				case 47: return 1;
				case 48: return 1;
				case 49: return 1;
				case 50: return 10;
				case 51: return 10;
				case 52: return 10;
				case 53: return 1;
				case 54: return 4;
				case 55: return 1;
				case 56: return 8;
				case 57: return 4;
				case 58: return 7;
				case 59: return 8;
				case 60: return 4;
				case 61: return 7;
				case 62: return 8;
				case 63: return 4;
				case 64: return 7;
				case 65: return 8;
				case 66: return 1;
				case 67: return 10;
				case 68: return 8;
				case 69: return 8;
				case 70: return 7;
				case 71: return 1;
				case 72: return 10;
				case 73: return 8;
				case 74: return 4;
				case 75: return 7;
				case 76: return 11;
				case 77: return 19;
				default: return 0;
			}
		}
		/// <summary>
		/// retrieve the current field value for the field number
		/// </summary>
		/// <param name="fieldNumber"></param>
		/// <returns></returns>
		public string tGetFieldValue(short fieldNumber)
		{
			// Reads through the public properties, so values come back as they were stored: padded
			// if AutoTrimFields was false at assignment, trimmed if it was true. Unknown numbers
			// return an empty string.
			switch (fieldNumber)
			{
				case 0: return this.CivilNum;
				case 1: return this.Troop;
				case 2: return this.Barracks;
				case 3: return this.ReceiveDate;
				case 4: return this.ReceivedByID;
				case 5: return this.TypeOfService;
				case 6: return this.ServiceDesc;
				case 7: return this.CourtDate;
				case 8: return this.ServeByDate;
				case 9: return this.Jur;
				case 10: return this.DocketNum;
				case 11: return this.DeputyID;
				case 12: return this.PrePayAmount;
				case 13: return this.PayStatus;
				case 14: return this.CustID;
				case 15: return this.CustExt;
				case 16: return this.CustName;
				case 17: return this.CustAddr1;
				case 18: return this.CustAddr2;
				case 19: return this.CustJur;
				case 20: return this.CustCity;
				case 21: return this.CustState;
				case 22: return this.CustZip;
				case 23: return this.CustPhone;
				case 24: return this.CustFax;
				case 25: return this.CustAttentionTo;
				case 26: return this.Plaintiff;
				case 27: return this.Defendant;
				case 28: return this.Comments;
				case 29: return this.NumServiced;
				case 30: return this.ServiceFee;
				case 31: return this.TotalServiceCost;
				case 32: return this.NumNonEst;
				case 33: return this.NonEstFee;
				case 34: return this.TotalNonEstCost;
				case 35: return this.NumMileOrTrip;
				case 36: return this.MilageRate;
				case 37: return this.TotalMilage;
				case 38: return this.XtraMile;
				case 39: return this.XtraFee;
				case 40: return this.TotalCost;
				case 41: return this.InvoiceDate;
				case 42: return this.PostingDate;
				case 43: return this.CheckNumber;
				case 44: return this.AltCheckNumber;
				case 45: return this.AmountPaid;
				case 46: return this.ServeToDPO;
				case 47: return this.CompleteYN;
				case 48: return this.PartialPayment;
				case 49: return this.MustBeInHandYN;
				case 50: return this.CourtCode;
				case 51: return this.Claim;
				case 52: return this.AdjustedPrePayment;
				case 53: return this.BillToCourtYN;
				case 54: return this.ReceiveTime;
				case 55: return this.FollowUpCompleteYN;
				case 56: return this.FollowUpDate;
				case 57: return this.InvoiceTime;
				case 58: return this.InvoiceID;
				case 59: return this.ModifiedDate;
				case 60: return this.ModifiedTime;
				case 61: return this.ModifiedID;
				case 62: return this.PayModifiedDate;
				case 63: return this.PayModifiedTime;
				case 64: return this.PayModifiedID;
				case 65: return this.CommissionPaidDate;
				case 66: return this.ReturnOrgToCourt;
				case 67: return this.FuturePoundage;
				case 68: return this.AdjustedPrePayDate;
				case 69: return this.AdjustedOnDate;
				case 70: return this.AdjustedByID;
				case 71: return this.AdjustedType;
				case 72: return this.TotalStateFee;
				case 73: return this.CreatedDate;
				case 74: return this.CreatedTime;
				case 75: return this.CreatedID;
				case 76: return this.TaxID;
				case 77: return this.Filler;
				default: return string.Empty;
			}
		}
		/// <summary>
		/// set the field value for the field number passed into the method
		/// </summary>
		/// <param name="fieldNumber"></param>
		/// <param name="fieldValue"></param>
		public void tSetFieldValue(short fieldNumber, string fieldValue)
		{
			// Routes through the property setters, so truncation and auto-trim apply exactly as
			// they do for direct assignment. An unknown field number matches no case and the value
			// is dropped.
			switch (fieldNumber)
			{
				// GetField never returns null, so the parse path cannot reach the setters' null
				// case. Only a caller passing null here would.
				case 0: this.CivilNum = fieldValue;
					break;
				case 1: this.Troop = fieldValue;
					break;
				case 2: this.Barracks = fieldValue;
					break;
				case 3: this.ReceiveDate = fieldValue;
					break;
				case 4: this.ReceivedByID = fieldValue;
					break;
				case 5: this.TypeOfService = fieldValue;
					break;
				case 6: this.ServiceDesc = fieldValue;
					break;
				case 7: this.CourtDate = fieldValue;
					break;
				case 8: this.ServeByDate = fieldValue;
					break;
				case 9: this.Jur = fieldValue;
					break;
				case 10: this.DocketNum = fieldValue;
					break;
				case 11: this.DeputyID = fieldValue;
					break;
				case 12: this.PrePayAmount = fieldValue;
					break;
				case 13: this.PayStatus = fieldValue;
					break;
				case 14: this.CustID = fieldValue;
					break;
				case 15: this.CustExt = fieldValue;
					break;
				case 16: this.CustName = fieldValue;
					break;
				case 17: this.CustAddr1 = fieldValue;
					break;
				case 18: this.CustAddr2 = fieldValue;
					break;
				case 19: this.CustJur = fieldValue;
					break;
				case 20: this.CustCity = fieldValue;
					break;
				case 21: this.CustState = fieldValue;
					break;
				case 22: this.CustZip = fieldValue;
					break;
				case 23: this.CustPhone = fieldValue;
					break;
				case 24: this.CustFax = fieldValue;
					break;
				case 25: this.CustAttentionTo = fieldValue;
					break;
				case 26: this.Plaintiff = fieldValue;
					break;
				case 27: this.Defendant = fieldValue;
					break;
				case 28: this.Comments = fieldValue;
					break;
				case 29: this.NumServiced = fieldValue;
					break;
				case 30: this.ServiceFee = fieldValue;
					break;
				case 31: this.TotalServiceCost = fieldValue;
					break;
				case 32: this.NumNonEst = fieldValue;
					break;
				case 33: this.NonEstFee = fieldValue;
					break;
				case 34: this.TotalNonEstCost = fieldValue;
					break;
				case 35: this.NumMileOrTrip = fieldValue;
					break;
				case 36: this.MilageRate = fieldValue;
					break;
				case 37: this.TotalMilage = fieldValue;
					break;
				case 38: this.XtraMile = fieldValue;
					break;
				case 39: this.XtraFee = fieldValue;
					break;
				case 40: this.TotalCost = fieldValue;
					break;
				case 41: this.InvoiceDate = fieldValue;
					break;
				case 42: this.PostingDate = fieldValue;
					break;
				case 43: this.CheckNumber = fieldValue;
					break;
				case 44: this.AltCheckNumber = fieldValue;
					break;
				case 45: this.AmountPaid = fieldValue;
					break;
				case 46: this.ServeToDPO = fieldValue;
					break;
				case 47: this.CompleteYN = fieldValue;
					break;
				case 48: this.PartialPayment = fieldValue;
					break;
				case 49: this.MustBeInHandYN = fieldValue;
					break;
				case 50: this.CourtCode = fieldValue;
					break;
				case 51: this.Claim = fieldValue;
					break;
				case 52: this.AdjustedPrePayment = fieldValue;
					break;
				case 53: this.BillToCourtYN = fieldValue;
					break;
				case 54: this.ReceiveTime = fieldValue;
					break;
				case 55: this.FollowUpCompleteYN = fieldValue;
					break;
				case 56: this.FollowUpDate = fieldValue;
					break;
				case 57: this.InvoiceTime = fieldValue;
					break;
				case 58: this.InvoiceID = fieldValue;
					break;
				case 59: this.ModifiedDate = fieldValue;
					break;
				case 60: this.ModifiedTime = fieldValue;
					break;
				case 61: this.ModifiedID = fieldValue;
					break;
				case 62: this.PayModifiedDate = fieldValue;
					break;
				case 63: this.PayModifiedTime = fieldValue;
					break;
				case 64: this.PayModifiedID = fieldValue;
					break;
				case 65: this.CommissionPaidDate = fieldValue;
					break;
				case 66: this.ReturnOrgToCourt = fieldValue;
					break;
				case 67: this.FuturePoundage = fieldValue;
					break;
				case 68: this.AdjustedPrePayDate = fieldValue;
					break;
				case 69: this.AdjustedOnDate = fieldValue;
					break;
				case 70: this.AdjustedByID = fieldValue;
					break;
				case 71: this.AdjustedType = fieldValue;
					break;
				case 72: this.TotalStateFee = fieldValue;
					break;
				case 73: this.CreatedDate = fieldValue;
					break;
				case 74: this.CreatedTime = fieldValue;
					break;
				case 75: this.CreatedID = fieldValue;
					break;
				case 76: this.TaxID = fieldValue;
					break;
				case 77: this.Filler = fieldValue;
					break;
			}
		}
		/// <summary>
		/// set all fields to blank
		/// </summary>
		public void tClearRec()
		{
			// Blanks every field through its setter, so the result depends on AutoTrimFields. When
			// it is false, each field becomes spaces of its full width, so CivilNum becomes 20
			// spaces. When it is true, each field becomes an empty string. Either way, the next
			// tRecBuffer read is 1008 spaces.
			for (short i = 0; i <= this.tFieldCount - 1; i++)
				this.tSetFieldValue(i, string.Empty);
		}
		/// <summary>
		/// passes property values to another object with same properties
		/// </summary>
		/// <param name="sourceRecObj">source object to retrieve the property value from</param>
		public void tClone(object sourceRecObj)
		{
			// Copies by round-tripping the source's record string rather than property by
			// property. This object's AutoTrimFields, not the source's, decides whether the copied
			// values end up trimmed.
			try
			{
				// The type check compares only the simple type name, not the namespace or
				// assembly. A null source, a different name, or any exception from the reflection
				// read all lead to assigning an empty string to tRecBuffer. That blanks every
				// field the same way tClearRec does, because the first GetField fails and every
				// later one returns empty.
				if (sourceRecObj != null)
				{
					//' If the type of sourceRecObj matches this type:
					if (sourceRecObj.GetType().Name == this.GetType().Name)
						//' Copy the entire record from sourceObj into this Rec:
						this.tRecBuffer = (string)this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
					else
						this.tRecBuffer = string.Empty;
				}
				else
					this.tRecBuffer = string.Empty;
			}
			catch { this.tRecBuffer = string.Empty; }
		}
		#endregion

		#region Instance Methods
		/// <summary>
		/// returns the given field value, auto-trimmed based on the object's AutoTrimFields property
		/// </summary>
		/// <param name="fieldValue">the field value that needs to be trimmed</param>
		/// <param name="fieldLength">the field's length</param>
		/// <returns>if AutoTrimFields is True, the trimmed field value; otherwise, the field value padded to the length with trailing blanks</returns>
		private string GetAutoTrimmedField(string fieldValue, short fieldLength)
		{
			//' Returns passed-in field value with the spaces trimmmed,
			//' but only if the AutoTrimFields property is set to True,
			//' else returns passed-in field value
			//' padded with spaces to the field length:
			return (_autoTrimFields) ? fieldValue.Trim() : fieldValue.PadRight(fieldLength);
		}
		#endregion

		#region Helper classes
		/// <summary>
		/// The input string kept between PrepGetField and the GetField calls of one tRecBuffer
		/// assignment.
		/// </summary>
		private string _recordToSplit;
		/// <summary>
		/// A one-based read cursor into _recordToSplit. It is 1 after PrepGetField, advances by
		/// each field length, and becomes -1 once the record is exhausted or a read fails. After
		/// that, GetField returns empty strings.
		/// </summary>
		private short _nextStartField;
		/// <summary>
		/// Output built up by AddToRecord during a tRecBuffer read. The build and parse passes keep
		/// their state in these instance fields, which every call on the same instance shares.
		/// </summary>
		private string _recordToBuild;

		/// <summary>
		/// used to prepare a new record to be built. Must be called before
		/// calling the AddToRecord method
		/// </summary>
		private void PrepAddToRecord()
		{
			// Resetting here lets the getter be read repeatedly without appending to the previous
			// result.
			_recordToBuild = string.Empty;
		}
		/// <summary>
		/// used to add fields to the record
		/// </summary>
		/// <param name="field">the field to add to the string being built</param>
		/// <param name="fieldLength">length of the field</param>
		private void AddToRecord(string field, short fieldLength)
		{
			// A positive length pads the field to that width, while zero or a negative length
			// appends it as given. The getter always passes -1 because it has already padded each
			// value. Nothing is truncated here, so a field longer than its width would lengthen
			// the record.
			if (fieldLength > 0)
				_recordToBuild += field.PadRight(fieldLength);
			else _recordToBuild += field;
		}
		/// <summary>
		/// used to prepare a record to have fields split from it. Must have called the PrepGetField 
		/// before calling the GetField method.
		/// </summary>
		/// <param name="entireRecord">the entire record that needs split</param>
		private void PrepGetField(string entireRecord)
		{
			// Stores the record as given, null included. A null record makes the first GetField
			// throw inside its try block, so every field then parses as empty.
			_recordToSplit = entireRecord;
			// Starting at 1 marks the cursor as active. GetField subtracts 1 to get the zero-based
			// Substring index.
			_nextStartField = 1;
		}
		/// <summary>
		/// retrieves a field from an entire record in the string passed in on the PrepGetField
		/// </summary>
		/// <param name="fieldLength">length of the field</param>
		/// <returns></returns>
		private string GetField(short fieldLength)
		{
			// Returns the next fieldLength characters from the cursor. With a length of zero or
			// less, it returns everything from the cursor to the end.
			string field = string.Empty;
			try
			{
				if (_nextStartField > 0)
				{
					if (fieldLength > 0)
					{
						// Trace on a 1008-character record: CivilNum reads Substring(0, 20) and
						// the cursor moves to 21. Troop reads Substring(20, 3) and the cursor
						// moves to 24. Filler reads Substring(989, 19) and the cursor moves to
						// 1009.
						field = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
						_nextStartField += fieldLength;
						// Moving past the end stops parsing without an error. With a 524-character
						// record, Plaintiff reads Substring(464, 60) in full and the cursor
						// becomes 525, so every later field comes back empty with no exception. In
						// the 1008 case, 1009 exceeds the length and the cursor turns to -1 after
						// Filler.
						if (_nextStartField > _recordToSplit.Length)
							_nextStartField = -1;
					}
					else
					{
						// Taking the remainder uses up the whole record, so the cursor is
						// exhausted as well.
						field = _recordToSplit.Substring(_nextStartField - 1);
						_nextStartField = -1;
					}
				}
				else field = string.Empty;
			}
			catch
			{
				// A field that would run past the end is not read partially: Substring throws and
				// the whole field becomes empty. With a 500-character record, Plaintiff needs
				// offsets 464 to 523, so it and all later fields are empty even though part of
				// Plaintiff was present.
				_nextStartField = -1;
				return string.Empty;
			}
			return field;
		}
		/// <summary>
		/// used internally by the class
		/// </summary>
		/// <param name="smallestLength"></param>
		/// <returns></returns>
		private string GetRecord(short smallestLength)
		{
			// Pads a short build out to smallestLength. A build at or above that length, or any
			// minimum of zero or less, is returned untouched, so this never shortens a record.
			// Example: a 1000-character build gets 8 trailing spaces to reach 1008.
			string record = string.Empty;

			if (_recordToBuild.Length < smallestLength)
			{
				if (smallestLength > 0)
					record = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
				else record = _recordToBuild;
			}
			else record = _recordToBuild;

			return record;
		}
		#endregion
	}
}
#endregion
