namespace QuaveVik.Zalvero.Common.Objects {
	/// <summary>
	/// The RMS security rights string (SECURITY system type "R"): one position per right, "1" when
	/// granted, in alphabetical order of the rights, then Filler to the 300 positions of a rights string.
	/// </summary>
	[System.Serializable]
	public class SecRmsString : System.IDisposable, IZalveroCommonObject {
		public bool AutoTrimFields {
			get { return this._autoTrimFields; }
			set {
				this._autoTrimFields = value;
				this.tRecBuffer = this.tRecBuffer;
			}
		}

		public int tFieldCount { get { return this._fieldCount; } }
		public short tFixedRecLen { get { return this._fixedRecordLength; } }

		public string tRecBuffer {
			get {
				this.PrepAddToRecord();
				for(short fieldIndex = 0;fieldIndex <= this.tFieldCount - 1;fieldIndex++) {
					if(this.tFieldName(fieldIndex) != "VarPortion")
						this.AddToRecord(this.tGetFieldValue(fieldIndex).PadRight(this.tFieldLength(fieldIndex)), -1);
					else
						this.AddToRecord(this.tGetFieldValue(fieldIndex), -1);
				}
				return this.GetRecord(this.tFixedRecLen);
			}
			set {
				this.PrepGetField(value);
				for(short fieldIndex = 0;fieldIndex <= this.tFieldCount - 1;fieldIndex++) {
					if(this.tFieldName(fieldIndex) != "VarPortion")
						this.tSetFieldValue(fieldIndex, this.GetField(this.tFieldLength(fieldIndex)));
					else
						this.tSetFieldValue(fieldIndex, this.GetField(-1));
				}
			}
		}

		public string Accident {
			get { return this._accident; }
			set {
				if(value.Length > 1)
					this._accident = value.Substring(0, 1);
				else
					this._accident = this.GetAutoTrimmedField(value, 1);
			}
		}

		public string AddSuppNarrtoApprovedCase {
			get { return this._addSuppNarrtoApprovedCase; }
			set {
				if(value.Length > 1)
					this._addSuppNarrtoApprovedCase = value.Substring(0, 1);
				else
					this._addSuppNarrtoApprovedCase = this.GetAutoTrimmedField(value, 1);
			}
		}

		public string Arrest {
			get { return this._arrest; }
			set {
				if(value.Length > 1)
					this._arrest = value.Substring(0, 1);
				else
					this._arrest = this.GetAutoTrimmedField(value, 1);
			}
		}

		public string Citation {
			get { return this._citation; }
			set {
				if(value.Length > 1)
					this._citation = value.Substring(0, 1);
				else
					this._citation = this.GetAutoTrimmedField(value, 1);
			}
		}

		public string ECitationInvalidate {
			get { return this._eCitationInvalidate; }
			set {
				if(value.Length > 1)
					this._eCitationInvalidate = value.Substring(0, 1);
				else
					this._eCitationInvalidate = this.GetAutoTrimmedField(value, 1);
			}
		}

		public string EditApprovedCases {
			get { return this._editApprovedCases; }
			set {
				if(value.Length > 1)
					this._editApprovedCases = value.Substring(0, 1);
				else
					this._editApprovedCases = this.GetAutoTrimmedField(value, 1);
			}
		}

		public string EditApprovedNarr {
			get { return this._editApprovedNarr; }
			set {
				if(value.Length > 1)
					this._editApprovedNarr = value.Substring(0, 1);
				else
					this._editApprovedNarr = this.GetAutoTrimmedField(value, 1);
			}
		}

		public string EditLocking {
			get { return this._editLocking; }
			set {
				if(value.Length > 1)
					this._editLocking = value.Substring(0, 1);
				else
					this._editLocking = this.GetAutoTrimmedField(value, 1);
			}
		}

		public string EditOtherOffCits {
			get { return this._editOtherOffCits; }
			set {
				if(value.Length > 1)
					this._editOtherOffCits = value.Substring(0, 1);
				else
					this._editOtherOffCits = this.GetAutoTrimmedField(value, 1);
			}
		}

		public string EditOtherOffRpts {
			get { return this._editOtherOffRpts; }
			set {
				if(value.Length > 1)
					this._editOtherOffRpts = value.Substring(0, 1);
				else
					this._editOtherOffRpts = this.GetAutoTrimmedField(value, 1);
			}
		}

		public string EditOthersAccidents {
			get { return this._editOthersAccidents; }
			set {
				if(value.Length > 1)
					this._editOthersAccidents = value.Substring(0, 1);
				else
					this._editOthersAccidents = this.GetAutoTrimmedField(value, 1);
			}
		}

		public string EditOthersArrests {
			get { return this._editOthersArrests; }
			set {
				if(value.Length > 1)
					this._editOthersArrests = value.Substring(0, 1);
				else
					this._editOthersArrests = this.GetAutoTrimmedField(value, 1);
			}
		}

		public string EditOthersFieldInterviews {
			get { return this._editOthersFieldInterviews; }
			set {
				if(value.Length > 1)
					this._editOthersFieldInterviews = value.Substring(0, 1);
				else
					this._editOthersFieldInterviews = this.GetAutoTrimmedField(value, 1);
			}
		}

		public string EditOthersRestraintOrders {
			get { return this._editOthersRestraintOrders; }
			set {
				if(value.Length > 1)
					this._editOthersRestraintOrders = value.Substring(0, 1);
				else
					this._editOthersRestraintOrders = this.GetAutoTrimmedField(value, 1);
			}
		}

		public string EditOwnApprovedCase {
			get { return this._editOwnApprovedCase; }
			set {
				if(value.Length > 1)
					this._editOwnApprovedCase = value.Substring(0, 1);
				else
					this._editOwnApprovedCase = this.GetAutoTrimmedField(value, 1);
			}
		}

		public string EditOwnDrugCase {
			get { return this._editOwnDrugCase; }
			set {
				if(value.Length > 1)
					this._editOwnDrugCase = value.Substring(0, 1);
				else
					this._editOwnDrugCase = this.GetAutoTrimmedField(value, 1);
			}
		}

		public string EditOwnJuvenileCase {
			get { return this._editOwnJuvenileCase; }
			set {
				if(value.Length > 1)
					this._editOwnJuvenileCase = value.Substring(0, 1);
				else
					this._editOwnJuvenileCase = this.GetAutoTrimmedField(value, 1);
			}
		}

		public string EditOwnSexCrimeCase {
			get { return this._editOwnSexCrimeCase; }
			set {
				if(value.Length > 1)
					this._editOwnSexCrimeCase = value.Substring(0, 1);
				else
					this._editOwnSexCrimeCase = this.GetAutoTrimmedField(value, 1);
			}
		}

		public string FIEntry {
			get { return this._fIEntry; }
			set {
				if(value.Length > 1)
					this._fIEntry = value.Substring(0, 1);
				else
					this._fIEntry = this.GetAutoTrimmedField(value, 1);
			}
		}

		public string Incident {
			get { return this._incident; }
			set {
				if(value.Length > 1)
					this._incident = value.Substring(0, 1);
				else
					this._incident = this.GetAutoTrimmedField(value, 1);
			}
		}

		public string JuvenileInfo {
			get { return this._juvenileInfo; }
			set {
				if(value.Length > 1)
					this._juvenileInfo = value.Substring(0, 1);
				else
					this._juvenileInfo = this.GetAutoTrimmedField(value, 1);
			}
		}

		public string Restraint {
			get { return this._restraint; }
			set {
				if(value.Length > 1)
					this._restraint = value.Substring(0, 1);
				else
					this._restraint = this.GetAutoTrimmedField(value, 1);
			}
		}

		public string RptsOnOtherTroopBrks {
			get { return this._rptsOnOtherTroopBrks; }
			set {
				if(value.Length > 1)
					this._rptsOnOtherTroopBrks = value.Substring(0, 1);
				else
					this._rptsOnOtherTroopBrks = this.GetAutoTrimmedField(value, 1);
			}
		}

		public string SexCrime {
			get { return this._sexCrime; }
			set {
				if(value.Length > 1)
					this._sexCrime = value.Substring(0, 1);
				else
					this._sexCrime = this.GetAutoTrimmedField(value, 1);
			}
		}

		public string ViewArrestReport {
			get { return this._viewArrestReport; }
			set {
				if(value.Length > 1)
					this._viewArrestReport = value.Substring(0, 1);
				else
					this._viewArrestReport = this.GetAutoTrimmedField(value, 1);
			}
		}

		public string ViewEditExpunged {
			get { return this._viewEditExpunged; }
			set {
				if(value.Length > 1)
					this._viewEditExpunged = value.Substring(0, 1);
				else
					this._viewEditExpunged = this.GetAutoTrimmedField(value, 1);
			}
		}

		public string ViewFieldInterviewReport {
			get { return this._viewFieldInterviewReport; }
			set {
				if(value.Length > 1)
					this._viewFieldInterviewReport = value.Substring(0, 1);
				else
					this._viewFieldInterviewReport = this.GetAutoTrimmedField(value, 1);
			}
		}

		public string ViewIARWFrpts {
			get { return this._viewIARWFrpts; }
			set {
				if(value.Length > 1)
					this._viewIARWFrpts = value.Substring(0, 1);
				else
					this._viewIARWFrpts = this.GetAutoTrimmedField(value, 1);
			}
		}

		public string ViewIncidentVoid {
			get { return this._viewIncidentVoid; }
			set {
				if(value.Length > 1)
					this._viewIncidentVoid = value.Substring(0, 1);
				else
					this._viewIncidentVoid = this.GetAutoTrimmedField(value, 1);
			}
		}

		public string ViewLocking {
			get { return this._viewLocking; }
			set {
				if(value.Length > 1)
					this._viewLocking = value.Substring(0, 1);
				else
					this._viewLocking = this.GetAutoTrimmedField(value, 1);
			}
		}

		public string ViewRestraintReport {
			get { return this._viewRestraintReport; }
			set {
				if(value.Length > 1)
					this._viewRestraintReport = value.Substring(0, 1);
				else
					this._viewRestraintReport = this.GetAutoTrimmedField(value, 1);
			}
		}

		public string ViewSearchInvDrugs {
			get { return this._viewSearchInvDrugs; }
			set {
				if(value.Length > 1)
					this._viewSearchInvDrugs = value.Substring(0, 1);
				else
					this._viewSearchInvDrugs = this.GetAutoTrimmedField(value, 1);
			}
		}

		public string ViewWarrantReport {
			get { return this._viewWarrantReport; }
			set {
				if(value.Length > 1)
					this._viewWarrantReport = value.Substring(0, 1);
				else
					this._viewWarrantReport = this.GetAutoTrimmedField(value, 1);
			}
		}

		public string Warrant {
			get { return this._warrant; }
			set {
				if(value.Length > 1)
					this._warrant = value.Substring(0, 1);
				else
					this._warrant = this.GetAutoTrimmedField(value, 1);
			}
		}

		public string Filler {
			get { return this._filler; }
			set {
				if(value.Length > 266)
					this._filler = value.Substring(0, 266);
				else
					this._filler = this.GetAutoTrimmedField(value, 266);
			}
		}

		/// <summary>
		/// The sum of the fixed field lengths: 1+1+1+1+1+1+1+1+1+1+1+1+1+1+1+1+1+1+1+1+1+1+1+1+1+1+1+1+1+1+1+1+1+1+266 = 300.
		/// </summary>
		short _fixedRecordLength = 300;
		int _fieldCount = 35;
		bool _autoTrimFields = false;
		bool _disposed;
		string _accident = string.Empty;
		string _addSuppNarrtoApprovedCase = string.Empty;
		string _arrest = string.Empty;
		string _citation = string.Empty;
		string _eCitationInvalidate = string.Empty;
		string _editApprovedCases = string.Empty;
		string _editApprovedNarr = string.Empty;
		string _editLocking = string.Empty;
		string _editOtherOffCits = string.Empty;
		string _editOtherOffRpts = string.Empty;
		string _editOthersAccidents = string.Empty;
		string _editOthersArrests = string.Empty;
		string _editOthersFieldInterviews = string.Empty;
		string _editOthersRestraintOrders = string.Empty;
		string _editOwnApprovedCase = string.Empty;
		string _editOwnDrugCase = string.Empty;
		string _editOwnJuvenileCase = string.Empty;
		string _editOwnSexCrimeCase = string.Empty;
		string _fIEntry = string.Empty;
		string _incident = string.Empty;
		string _juvenileInfo = string.Empty;
		string _restraint = string.Empty;
		string _rptsOnOtherTroopBrks = string.Empty;
		string _sexCrime = string.Empty;
		string _viewArrestReport = string.Empty;
		string _viewEditExpunged = string.Empty;
		string _viewFieldInterviewReport = string.Empty;
		string _viewIARWFrpts = string.Empty;
		string _viewIncidentVoid = string.Empty;
		string _viewLocking = string.Empty;
		string _viewRestraintReport = string.Empty;
		string _viewSearchInvDrugs = string.Empty;
		string _viewWarrantReport = string.Empty;
		string _warrant = string.Empty;
		string _filler = string.Empty;
		string _recordToSplit;
		short _nextStartField;
		string _recordToBuild;

		#region constructor/destructor
		public SecRmsString() {
			// NOP
		}

		#region dispose functions
		public void Dispose() {
			this.Dispose(true);
			System.GC.SuppressFinalize(this);
		}

		private void Dispose(bool disposing) {
			if(!this._disposed) {
				this._disposed = true;
			}
		}
		#endregion
		#endregion

		#region rec methods
		public string tFieldName(short fieldNumber) {
			switch(fieldNumber) {
				case 0: return "Accident";
				case 1: return "AddSuppNarrtoApprovedCase";
				case 2: return "Arrest";
				case 3: return "Citation";
				case 4: return "ECitationInvalidate";
				case 5: return "EditApprovedCases";
				case 6: return "EditApprovedNarr";
				case 7: return "EditLocking";
				case 8: return "EditOtherOffCits";
				case 9: return "EditOtherOffRpts";
				case 10: return "EditOthersAccidents";
				case 11: return "EditOthersArrests";
				case 12: return "EditOthersFieldInterviews";
				case 13: return "EditOthersRestraintOrders";
				case 14: return "EditOwnApprovedCase";
				case 15: return "EditOwnDrugCase";
				case 16: return "EditOwnJuvenileCase";
				case 17: return "EditOwnSexCrimeCase";
				case 18: return "FIEntry";
				case 19: return "Incident";
				case 20: return "JuvenileInfo";
				case 21: return "Restraint";
				case 22: return "RptsOnOtherTroopBrks";
				case 23: return "SexCrime";
				case 24: return "ViewArrestReport";
				case 25: return "ViewEditExpunged";
				case 26: return "ViewFieldInterviewReport";
				case 27: return "ViewIARWFrpts";
				case 28: return "ViewIncidentVoid";
				case 29: return "ViewLocking";
				case 30: return "ViewRestraintReport";
				case 31: return "ViewSearchInvDrugs";
				case 32: return "ViewWarrantReport";
				case 33: return "Warrant";
				case 34: return "Filler";
				default: return string.Empty;
			}
		}

		public short tFieldByName(string fieldName) {
			switch(fieldName) {
				case "Accident": return 0;
				case "AddSuppNarrtoApprovedCase": return 1;
				case "Arrest": return 2;
				case "Citation": return 3;
				case "ECitationInvalidate": return 4;
				case "EditApprovedCases": return 5;
				case "EditApprovedNarr": return 6;
				case "EditLocking": return 7;
				case "EditOtherOffCits": return 8;
				case "EditOtherOffRpts": return 9;
				case "EditOthersAccidents": return 10;
				case "EditOthersArrests": return 11;
				case "EditOthersFieldInterviews": return 12;
				case "EditOthersRestraintOrders": return 13;
				case "EditOwnApprovedCase": return 14;
				case "EditOwnDrugCase": return 15;
				case "EditOwnJuvenileCase": return 16;
				case "EditOwnSexCrimeCase": return 17;
				case "FIEntry": return 18;
				case "Incident": return 19;
				case "JuvenileInfo": return 20;
				case "Restraint": return 21;
				case "RptsOnOtherTroopBrks": return 22;
				case "SexCrime": return 23;
				case "ViewArrestReport": return 24;
				case "ViewEditExpunged": return 25;
				case "ViewFieldInterviewReport": return 26;
				case "ViewIARWFrpts": return 27;
				case "ViewIncidentVoid": return 28;
				case "ViewLocking": return 29;
				case "ViewRestraintReport": return 30;
				case "ViewSearchInvDrugs": return 31;
				case "ViewWarrantReport": return 32;
				case "Warrant": return 33;
				case "Filler": return 34;
				default: return -1;
			}
		}

		public short tFieldStartPosition(short fieldNumber) {
			switch(fieldNumber) {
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
				case 30: return 30;
				case 31: return 31;
				case 32: return 32;
				case 33: return 33;
				case 34: return 34;
				default: return 0;
			}
		}

		public short tFieldLength(short fieldNumber) {
			switch(fieldNumber) {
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
				case 29: return 1;
				case 30: return 1;
				case 31: return 1;
				case 32: return 1;
				case 33: return 1;
				case 34: return 266;
				default: return 0;
			}
		}

		public string tGetFieldValue(short fieldNumber) {
			switch(fieldNumber) {
				case 0: return this.Accident;
				case 1: return this.AddSuppNarrtoApprovedCase;
				case 2: return this.Arrest;
				case 3: return this.Citation;
				case 4: return this.ECitationInvalidate;
				case 5: return this.EditApprovedCases;
				case 6: return this.EditApprovedNarr;
				case 7: return this.EditLocking;
				case 8: return this.EditOtherOffCits;
				case 9: return this.EditOtherOffRpts;
				case 10: return this.EditOthersAccidents;
				case 11: return this.EditOthersArrests;
				case 12: return this.EditOthersFieldInterviews;
				case 13: return this.EditOthersRestraintOrders;
				case 14: return this.EditOwnApprovedCase;
				case 15: return this.EditOwnDrugCase;
				case 16: return this.EditOwnJuvenileCase;
				case 17: return this.EditOwnSexCrimeCase;
				case 18: return this.FIEntry;
				case 19: return this.Incident;
				case 20: return this.JuvenileInfo;
				case 21: return this.Restraint;
				case 22: return this.RptsOnOtherTroopBrks;
				case 23: return this.SexCrime;
				case 24: return this.ViewArrestReport;
				case 25: return this.ViewEditExpunged;
				case 26: return this.ViewFieldInterviewReport;
				case 27: return this.ViewIARWFrpts;
				case 28: return this.ViewIncidentVoid;
				case 29: return this.ViewLocking;
				case 30: return this.ViewRestraintReport;
				case 31: return this.ViewSearchInvDrugs;
				case 32: return this.ViewWarrantReport;
				case 33: return this.Warrant;
				case 34: return this.Filler;
				default: return string.Empty;
			}
		}

		public void tSetFieldValue(short fieldNumber, string fieldValue) {
			switch(fieldNumber) {
				case 0: this.Accident = fieldValue; break;
				case 1: this.AddSuppNarrtoApprovedCase = fieldValue; break;
				case 2: this.Arrest = fieldValue; break;
				case 3: this.Citation = fieldValue; break;
				case 4: this.ECitationInvalidate = fieldValue; break;
				case 5: this.EditApprovedCases = fieldValue; break;
				case 6: this.EditApprovedNarr = fieldValue; break;
				case 7: this.EditLocking = fieldValue; break;
				case 8: this.EditOtherOffCits = fieldValue; break;
				case 9: this.EditOtherOffRpts = fieldValue; break;
				case 10: this.EditOthersAccidents = fieldValue; break;
				case 11: this.EditOthersArrests = fieldValue; break;
				case 12: this.EditOthersFieldInterviews = fieldValue; break;
				case 13: this.EditOthersRestraintOrders = fieldValue; break;
				case 14: this.EditOwnApprovedCase = fieldValue; break;
				case 15: this.EditOwnDrugCase = fieldValue; break;
				case 16: this.EditOwnJuvenileCase = fieldValue; break;
				case 17: this.EditOwnSexCrimeCase = fieldValue; break;
				case 18: this.FIEntry = fieldValue; break;
				case 19: this.Incident = fieldValue; break;
				case 20: this.JuvenileInfo = fieldValue; break;
				case 21: this.Restraint = fieldValue; break;
				case 22: this.RptsOnOtherTroopBrks = fieldValue; break;
				case 23: this.SexCrime = fieldValue; break;
				case 24: this.ViewArrestReport = fieldValue; break;
				case 25: this.ViewEditExpunged = fieldValue; break;
				case 26: this.ViewFieldInterviewReport = fieldValue; break;
				case 27: this.ViewIARWFrpts = fieldValue; break;
				case 28: this.ViewIncidentVoid = fieldValue; break;
				case 29: this.ViewLocking = fieldValue; break;
				case 30: this.ViewRestraintReport = fieldValue; break;
				case 31: this.ViewSearchInvDrugs = fieldValue; break;
				case 32: this.ViewWarrantReport = fieldValue; break;
				case 33: this.Warrant = fieldValue; break;
				case 34: this.Filler = fieldValue; break;
			}
		}

		public void tClearRec() {
			for(short tmpField = 0;tmpField <= this.tFieldCount - 1;tmpField++)
				this.tSetFieldValue(tmpField, string.Empty);
		}

		public void tClone(object sourceRecObj) {
			try {
				if(!Equals(sourceRecObj, null) && sourceRecObj.GetType().Name == this.GetType().Name)
					this.tRecBuffer = (string)this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
				else
					this.tRecBuffer = string.Empty;
			}
			catch {
				this.tRecBuffer = string.Empty;
			}
		}
		#endregion

		#region private string methods
		string GetAutoTrimmedField(string fieldValue, short fieldLength) {
			return this._autoTrimFields ? fieldValue.Trim() : fieldValue.PadRight(fieldLength);
		}

		void PrepAddToRecord() {
			this._recordToBuild = string.Empty;
		}

		void AddToRecord(string field, short fieldLength) {
			if(fieldLength > 0)
				this._recordToBuild = this._recordToBuild + field.PadRight(fieldLength);
			else
				this._recordToBuild = this._recordToBuild + field;
		}

		void PrepGetField(string entireRecord) {
			this._recordToSplit = entireRecord;
			this._nextStartField = 1;
		}

		string GetField(short fieldLength) {
			var returnValue = string.Empty;
			try {
				if(this._nextStartField > 0) {
					if(fieldLength > 0) {
						returnValue = this._recordToSplit.Substring(this._nextStartField - 1, fieldLength);
						this._nextStartField = (short)(this._nextStartField + fieldLength);
						if(this._nextStartField > this._recordToSplit.Length)
							this._nextStartField = -1;
					}
					else {
						returnValue = this._recordToSplit.Substring(this._nextStartField - 1);
						this._nextStartField = -1;
					}
				}
			}
			catch {
				this._nextStartField = -1;
				return string.Empty;
			}
			return returnValue;
		}

		string GetRecord(short smallestLength) {
			var returnValue = string.Empty;
			if(this._recordToBuild.Length < smallestLength) {
				if(smallestLength > 0)
					returnValue = this._recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
				else
					returnValue = this._recordToBuild;
			}
			else {
				returnValue = this._recordToBuild;
			}
			return returnValue;
		}
		#endregion
	}
}
