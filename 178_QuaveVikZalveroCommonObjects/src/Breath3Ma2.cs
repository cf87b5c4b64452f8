using System;

namespace QuaveVik.Zalvero.Common.Objects
{
	/// <summary>
	/// This class contains the field definitions and functionality
	/// to manipulate an instance of the Breath3Ma2 structure
	/// </summary>
	[Serializable()]
	public class Breath3Ma2 : IDisposable, IZalveroCommonObject
    {
		/// <summary>
		/// Tracks internal lifecycle of this class
		/// </summary>
		private bool _disposed = false;

		/// <summary>
		/// Gets or sets whether or not to trim trailing spaces of four-character text fields
		/// </summary>
		public bool AutoTrimFields
		{
			get
			{
				return this._autoTrimFields;
			}

			set
			{
				this._autoTrimFields = value;
				// Rebuilding the text and parsing it back sends every stored field through its
				// setter again under the new mode. Turning trimming on trims the existing values,
				// and turning it off pads them back to full width. This line must come after the
				// flag is assigned, or the old mode would be applied again. VarPortion passes
				// through unchanged.
				this.tRecBuffer = this.tRecBuffer; 
			}
		}
		
		/// <summary>
		/// Whether or not to trim trailing spaces of four-character text fields
		/// </summary>
		private bool _autoTrimFields = false;

		/// <summary>
		/// Record text currently being parsed into fields
		/// </summary>
		private string _recordToSplit;

		/// <summary>
		/// One-based position of the next field to parse; -1 when parsing is done
		/// </summary>
		private short _nextStartField;

		/// <summary>
		/// Record text currently being built from fields
		/// </summary>
		private string _recordToBuild;

		/// <summary>
		/// Returns the number of fields in the entire record
		/// </summary>
		public int tFieldCount
		{
			get
			{
				// This count of 31 bounds the build and parse loops, and it must match indices 0
				// through 30 in every switch below.
				return this._fieldCount;
			}
		}
		
		/// <summary>
		/// Length of the fixed-length portion of the entire record
		/// </summary>
		private short _fixedRecordLength = 1549;
		
		/// <summary>
		/// Returns the length of a fixed-length portion of the entire record
		/// </summary>
		public short tFixedRecLen
		{
			get
			{
				return this._fixedRecordLength;
			}
		}
		
		/// <summary>
		/// Returns the number of fields in the entire record
		/// </summary>
		private int _fieldCount = 31;
		
		/// <summary>
		/// Text buffer of the entire record
		/// </summary>
		public string tRecBuffer
		{
			get
			{
				string _ = String.Empty;
				this.PrepAddToRecord();
				// Fields are written in index order. Every fixed field contributes exactly its
				// width, because the setters cap values at that width and PadRight restores any
				// width lost to trimming. The fixed part is therefore always 1549 characters.
				for(short i = 0; i<= tFieldCount - 1; i++)
				{
					if(this.tFieldName(i) != "VarPortion")
					{
						this.AddToRecord(this.tGetFieldValue(i).PadRight(this.tFieldLength(i)), -1);
					}
					else if (this.tFieldName(i) == "VarPortion")
					{
						// Passing -1 appends VarPortion as it stands, with no padding or limit. A
						// null value adds nothing.
						this.AddToRecord(this.tGetFieldValue(i), -1);
					}
				}
				
				// GetRecord only pads a shorter text and never cuts a longer one, so the variable
				// part after offset 1549 survives.
				return this.GetRecord(tFixedRecLen);
			}

			set
			{
				// Parsing starts at one-based position 1. Fields are read strictly one after
				// another, so the text must follow the same layout the getter writes.
				this.PrepGetField(value);
				for(short i = 0; i <= tFieldCount - 1; i++)
				{

					if(this.tFieldName(i) != "VarPortion")
					{
						// Each parsed value goes through its property setter, so AutoTrimFields
						// applies to parsed text as well.
						this.tSetFieldValue(i, this.GetField(this.tFieldLength(i)));
					}
					else if (this.tFieldName(i) == "VarPortion")
					{
						// Reads everything after offset 1549, or an empty string when the text
						// ends at or before it.
						this.tSetFieldValue(i, this.GetField(-1));
					}
				}
			}
		}
		
		/// <summary>
		/// ARRESTNUM is Char(20)
		/// </summary>
		private string _arrestNum = String.Empty;
	
		/// <summary>
		/// ARRESTNUM is Char(20)
		/// </summary>
		public string ArrestNum
		{
			get
			{
				return this._arrestNum;
			}
			set
			{
				// A null value throws NullReferenceException here. A value over the width is cut
				// and returned before GetAutoTrimmedField, so it keeps its spaces even when
				// AutoTrimFields is on. Shorter values are padded to 20 or trimmed, depending on
				// that flag. Every fixed-width property below follows this same pattern with its
				// own width.
				if (value.Length > 20)
				{
					this._arrestNum = value.Substring(0, 20);
					return;
				}

				this._arrestNum = this.GetAutoTrimmedField(value,  20);
			}
		}	
		/// <summary>
		/// COMMONLENGTH is Char(3)
		/// </summary>
		private string _commonLength = String.Empty;
	
		/// <summary>
		/// COMMONLENGTH is Char(3)
		/// </summary>
		public string CommonLength
		{
			get
			{
				return this._commonLength;
			}
			set
			{
				if (value.Length > 3)
				{
					this._commonLength = value.Substring(0, 3);
					return;
				}

				this._commonLength = this.GetAutoTrimmedField(value,  3);
			}
		}	
		/// <summary>
		/// LICENSEEXPDATE is Char(10)
		/// </summary>
		private string _licenseExpDate = String.Empty;
	
		/// <summary>
		/// LICENSEEXPDATE is Char(10)
		/// </summary>
		public string LicenseExpDate
		{
			get
			{
				return this._licenseExpDate;
			}
			set
			{
				if (value.Length > 10)
				{
					this._licenseExpDate = value.Substring(0, 10);
					return;
				}

				this._licenseExpDate = this.GetAutoTrimmedField(value,  10);
			}
		}	
		/// <summary>
		/// LICENSECLASS is Char(1)
		/// </summary>
		private string _licenseClass = String.Empty;
	
		/// <summary>
		/// LICENSECLASS is Char(1)
		/// </summary>
		public string LicenseClass
		{
			get
			{
				return this._licenseClass;
			}
			set
			{
				if (value.Length > 1)
				{
					this._licenseClass = value.Substring(0, 1);
					return;
				}

				this._licenseClass = this.GetAutoTrimmedField(value,  1);
			}
		}	
		/// <summary>
		/// TEMPLICENSEISSUED is Char(1)
		/// </summary>
		private string _tempLicenseIssued = String.Empty;
	
		/// <summary>
		/// TEMPLICENSEISSUED is Char(1)
		/// </summary>
		public string TempLicenseIssued
		{
			get
			{
				return this._tempLicenseIssued;
			}
			set
			{
				if (value.Length > 1)
				{
					this._tempLicenseIssued = value.Substring(0, 1);
					return;
				}

				this._tempLicenseIssued = this.GetAutoTrimmedField(value,  1);
			}
		}	
		/// <summary>
		/// LICENSECLASS2 is Char(1)
		/// </summary>
		private string _licenseClass2 = String.Empty;
	
		/// <summary>
		/// LICENSECLASS2 is Char(1)
		/// </summary>
		public string LicenseClass2
		{
			get
			{
				return this._licenseClass2;
			}
			set
			{
				if (value.Length > 1)
				{
					this._licenseClass2 = value.Substring(0, 1);
					return;
				}

				this._licenseClass2 = this.GetAutoTrimmedField(value,  1);
			}
		}	
		/// <summary>
		/// PERMITCLASS is Char(10)
		/// </summary>
		private string _permitClass = String.Empty;
	
		/// <summary>
		/// PERMITCLASS is Char(10)
		/// </summary>
		public string PermitClass
		{
			get
			{
				return this._permitClass;
			}
			set
			{
				if (value.Length > 10)
				{
					this._permitClass = value.Substring(0, 10);
					return;
				}

				this._permitClass = this.GetAutoTrimmedField(value,  10);
			}
		}	
		/// <summary>
		/// ISSUEDATE is Char(10)
		/// </summary>
		private string _issueDate = String.Empty;
	
		/// <summary>
		/// ISSUEDATE is Char(10)
		/// </summary>
		public string IssueDate
		{
			get
			{
				return this._issueDate;
			}
			set
			{
				if (value.Length > 10)
				{
					this._issueDate = value.Substring(0, 10);
					return;
				}

				this._issueDate = this.GetAutoTrimmedField(value,  10);
			}
		}	
		/// <summary>
		/// ISSUETIME is Char(4)
		/// </summary>
		private string _issueTime = String.Empty;
	
		/// <summary>
		/// ISSUETIME is Char(4)
		/// </summary>
		public string IssueTime
		{
			get
			{
				return this._issueTime;
			}
			set
			{
				if (value.Length > 4)
				{
					this._issueTime = value.Substring(0, 4);
					return;
				}

				this._issueTime = this.GetAutoTrimmedField(value,  4);
			}
		}	
		/// <summary>
		/// RESTRICTIONS is Char(15)
		/// </summary>
		private string _restrictions = String.Empty;
	
		/// <summary>
		/// RESTRICTIONS is Char(15)
		/// </summary>
		public string Restrictions
		{
			get
			{
				return this._restrictions;
			}
			set
			{
				if (value.Length > 15)
				{
					this._restrictions = value.Substring(0, 15);
					return;
				}

				this._restrictions = this.GetAutoTrimmedField(value,  15);
			}
		}	
		/// <summary>
		/// ENDORSEMENTS is Char(15)
		/// </summary>
		private string _endorsements = String.Empty;
	
		/// <summary>
		/// ENDORSEMENTS is Char(15)
		/// </summary>
		public string Endorsements
		{
			get
			{
				return this._endorsements;
			}
			set
			{
				if (value.Length > 15)
				{
					this._endorsements = value.Substring(0, 15);
					return;
				}

				this._endorsements = this.GetAutoTrimmedField(value,  15);
			}
		}	
		/// <summary>
		/// REASONNOTISSUED is Char(1)
		/// </summary>
		private string _reasonNotIssued = String.Empty;
	
		/// <summary>
		/// REASONNOTISSUED is Char(1)
		/// </summary>
		public string ReasonNotIssued
		{
			get
			{
				return this._reasonNotIssued;
			}
			set
			{
				if (value.Length > 1)
				{
					this._reasonNotIssued = value.Substring(0, 1);
					return;
				}

				this._reasonNotIssued = this.GetAutoTrimmedField(value,  1);
			}
		}	
		/// <summary>
		/// IFOTHERSPECIFY is Char(25)
		/// </summary>
		private string _ifOtherSpecify = String.Empty;
	
		/// <summary>
		/// IFOTHERSPECIFY is Char(25)
		/// </summary>
		public string IfOtherSpecify
		{
			get
			{
				return this._ifOtherSpecify;
			}
			set
			{
				if (value.Length > 25)
				{
					this._ifOtherSpecify = value.Substring(0, 25);
					return;
				}

				this._ifOtherSpecify = this.GetAutoTrimmedField(value,  25);
			}
		}	
		/// <summary>
		/// TEST08IF21IS02 is Char(1)
		/// </summary>
		private string _test08if21is02 = String.Empty;
	
		/// <summary>
		/// TEST08IF21IS02 is Char(1)
		/// </summary>
		public string Test08if21is02
		{
			get
			{
				return this._test08if21is02;
			}
			set
			{
				if (value.Length > 1)
				{
					this._test08if21is02 = value.Substring(0, 1);
					return;
				}

				this._test08if21is02 = this.GetAutoTrimmedField(value,  1);
			}
		}	
		/// <summary>
		/// TESTREFUSED is Char(1)
		/// </summary>
		private string _testRefused = String.Empty;
	
		/// <summary>
		/// TESTREFUSED is Char(1)
		/// </summary>
		public string TestRefused
		{
			get
			{
				return this._testRefused;
			}
			set
			{
				if (value.Length > 1)
				{
					this._testRefused = value.Substring(0, 1);
					return;
				}

				this._testRefused = this.GetAutoTrimmedField(value,  1);
			}
		}	
		/// <summary>
		/// SUSPENDEDREVOKEDEXPIRED is Char(1)
		/// </summary>
		private string _suspendedRevokedExpired = String.Empty;
	
		/// <summary>
		/// SUSPENDEDREVOKEDEXPIRED is Char(1)
		/// </summary>
		public string SuspendedRevokedExpired
		{
			get
			{
				return this._suspendedRevokedExpired;
			}
			set
			{
				if (value.Length > 1)
				{
					this._suspendedRevokedExpired = value.Substring(0, 1);
					return;
				}

				this._suspendedRevokedExpired = this.GetAutoTrimmedField(value,  1);
			}
		}	
		/// <summary>
		/// LICENSEFORGEDALTERED is Char(1)
		/// </summary>
		private string _licenseForgedAltered = String.Empty;
	
		/// <summary>
		/// LICENSEFORGEDALTERED is Char(1)
		/// </summary>
		public string LicenseForgedAltered
		{
			get
			{
				return this._licenseForgedAltered;
			}
			set
			{
				if (value.Length > 1)
				{
					this._licenseForgedAltered = value.Substring(0, 1);
					return;
				}

				this._licenseForgedAltered = this.GetAutoTrimmedField(value,  1);
			}
		}	
		/// <summary>
		/// EXPLANATION1 is Char(25)
		/// </summary>
		private string _explanation1 = String.Empty;
	
		/// <summary>
		/// EXPLANATION1 is Char(25)
		/// </summary>
		public string Explanation1
		{
			get
			{
				return this._explanation1;
			}
			set
			{
				if (value.Length > 25)
				{
					this._explanation1 = value.Substring(0, 25);
					return;
				}

				this._explanation1 = this.GetAutoTrimmedField(value,  25);
			}
		}	
		/// <summary>
		/// OTHERREASON is Char(1)
		/// </summary>
		private string _otherReason = String.Empty;
	
		/// <summary>
		/// OTHERREASON is Char(1)
		/// </summary>
		public string OtherReason
		{
			get
			{
				return this._otherReason;
			}
			set
			{
				if (value.Length > 1)
				{
					this._otherReason = value.Substring(0, 1);
					return;
				}

				this._otherReason = this.GetAutoTrimmedField(value,  1);
			}
		}	
		/// <summary>
		/// EXPLANATION2 is Char(25)
		/// </summary>
		private string _explanation2 = String.Empty;
	
		/// <summary>
		/// EXPLANATION2 is Char(25)
		/// </summary>
		public string Explanation2
		{
			get
			{
				return this._explanation2;
			}
			set
			{
				if (value.Length > 25)
				{
					this._explanation2 = value.Substring(0, 25);
					return;
				}

				this._explanation2 = this.GetAutoTrimmedField(value,  25);
			}
		}	
		/// <summary>
		/// SEIZEDONDATE is Char(10)
		/// </summary>
		private string _seizedOnDate = String.Empty;
	
		/// <summary>
		/// SEIZEDONDATE is Char(10)
		/// </summary>
		public string SeizedOnDate
		{
			get
			{
				return this._seizedOnDate;
			}
			set
			{
				if (value.Length > 10)
				{
					this._seizedOnDate = value.Substring(0, 10);
					return;
				}

				this._seizedOnDate = this.GetAutoTrimmedField(value,  10);
			}
		}	
		/// <summary>
		/// DESTROYEDORMAILED is Char(1)
		/// </summary>
		private string _destroyedOrMailed = String.Empty;
	
		/// <summary>
		/// DESTROYEDORMAILED is Char(1)
		/// </summary>
		public string DestroyedOrMailed
		{
			get
			{
				return this._destroyedOrMailed;
			}
			set
			{
				if (value.Length > 1)
				{
					this._destroyedOrMailed = value.Substring(0, 1);
					return;
				}

				this._destroyedOrMailed = this.GetAutoTrimmedField(value,  1);
			}
		}	
		/// <summary>
		/// OPBEHAVIOR is Char(228)
		/// </summary>
		private string _oPBEHAVIOR = String.Empty;
	
		/// <summary>
		/// OPBEHAVIOR is Char(228)
		/// </summary>
		public string OPBEHAVIOR
		{
			get
			{
				return this._oPBEHAVIOR;
			}
			set
			{
				if (value.Length > 228)
				{
					this._oPBEHAVIOR = value.Substring(0, 228);
					return;
				}

				this._oPBEHAVIOR = this.GetAutoTrimmedField(value,  228);
			}
		}	
		/// <summary>
		/// OPSYMPTOMS is Char(228)
		/// </summary>
		private string _oPSYMPTOMS = String.Empty;
	
		/// <summary>
		/// OPSYMPTOMS is Char(228)
		/// </summary>
		public string OPSYMPTOMS
		{
			get
			{
				return this._oPSYMPTOMS;
			}
			set
			{
				if (value.Length > 228)
				{
					this._oPSYMPTOMS = value.Substring(0, 228);
					return;
				}

				this._oPSYMPTOMS = this.GetAutoTrimmedField(value,  228);
			}
		}	
		/// <summary>
		/// REFUSEDLOC is Char(25)
		/// </summary>
		private string _rEFUSEDLOC = String.Empty;
	
		/// <summary>
		/// REFUSEDLOC is Char(25)
		/// </summary>
		public string REFUSEDLOC
		{
			get
			{
				return this._rEFUSEDLOC;
			}
			set
			{
				if (value.Length > 25)
				{
					this._rEFUSEDLOC = value.Substring(0, 25);
					return;
				}

				this._rEFUSEDLOC = this.GetAutoTrimmedField(value,  25);
			}
		}	
		/// <summary>
		/// REFUSEDDATE is Char(10)
		/// </summary>
		private string _rEFUSEDDATE = String.Empty;
	
		/// <summary>
		/// REFUSEDDATE is Char(10)
		/// </summary>
		public string REFUSEDDATE
		{
			get
			{
				return this._rEFUSEDDATE;
			}
			set
			{
				if (value.Length > 10)
				{
					this._rEFUSEDDATE = value.Substring(0, 10);
					return;
				}

				this._rEFUSEDDATE = this.GetAutoTrimmedField(value,  10);
			}
		}	
		/// <summary>
		/// REFUSEDTIME is Char(4)
		/// </summary>
		private string _rEFUSEDTIME = String.Empty;
	
		/// <summary>
		/// REFUSEDTIME is Char(4)
		/// </summary>
		public string REFUSEDTIME
		{
			get
			{
				return this._rEFUSEDTIME;
			}
			set
			{
				if (value.Length > 4)
				{
					this._rEFUSEDTIME = value.Substring(0, 4);
					return;
				}

				this._rEFUSEDTIME = this.GetAutoTrimmedField(value,  4);
			}
		}	
		/// <summary>
		/// THIRDWITNESS is Char(7)
		/// </summary>
		private string _tHIRDWITNESS = String.Empty;
	
		/// <summary>
		/// THIRDWITNESS is Char(7)
		/// </summary>
		public string THIRDWITNESS
		{
			get
			{
				return this._tHIRDWITNESS;
			}
			set
			{
				if (value.Length > 7)
				{
					this._tHIRDWITNESS = value.Substring(0, 7);
					return;
				}

				this._tHIRDWITNESS = this.GetAutoTrimmedField(value,  7);
			}
		}	
		/// <summary>
		/// THIRDNAMEADDR is Char(50)
		/// </summary>
		private string _tHIRDNAMEADDR = String.Empty;
	
		/// <summary>
		/// THIRDNAMEADDR is Char(50)
		/// </summary>
		public string THIRDNAMEADDR
		{
			get
			{
				return this._tHIRDNAMEADDR;
			}
			set
			{
				if (value.Length > 50)
				{
					this._tHIRDNAMEADDR = value.Substring(0, 50);
					return;
				}

				this._tHIRDNAMEADDR = this.GetAutoTrimmedField(value,  50);
			}
		}	
		/// <summary>
		/// VARIABLE is Char(815)
		/// </summary>
		private string _variable = String.Empty;
	
		/// <summary>
		/// VARIABLE is Char(815)
		/// </summary>
		public string Variable
		{
			get
			{
				return this._variable;
			}
			set
			{
				if (value.Length > 815)
				{
					this._variable = value.Substring(0, 815);
					return;
				}

				this._variable = this.GetAutoTrimmedField(value,  815);
			}
		}	
		/// <summary>
		/// VARPORTION is Char
		/// </summary>
		private string _varPortion = String.Empty;
	
		/// <summary>
		/// VARPORTION is Char
		/// </summary>
		public string VarPortion
		{
			get
			{
				return this._varPortion;
			}
			set
			{
				// Unlike the other fields, this value is stored with no length limit, padding or
				// trimming, and null is accepted.
				this._varPortion = value;
			}
		}	
		#region " Routine Code "

		/// <summary>
		/// Called to release all internal resources
		/// </summary>
		public void Dispose()
		{
			// Only a flag is set, so repeated calls do nothing further.
			this.Dispose(true);
			
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// Releases all internal resources associated with this instance
		/// </summary>
		/// <param name="disposing">Whether or not to check the disposal flag</param>
		private void Dispose(bool disposing)
		{
			// If the object has not been disposed
			//
			if(!this._disposed)
			{
				this._disposed = true;
			}
		}

		/// <summary>
		/// Returns the name of the field with the specified field number
		/// </summary>
		/// <param name="fieldNumber">Which field name to return</param>
		/// <returns>Field name</returns>
		public string tFieldName(short fieldNumber)
		{
			// The case order is the order of the fields in the record text. tRecBuffer recognises
			// the variable part only by the name "VarPortion", so renaming case 30 changes how it
			// is built and parsed. Unknown numbers give an empty name.
			switch(fieldNumber)
			{
				case 0:
					return "ArrestNum";
				case 1:
					return "CommonLength";
				case 2:
					return "LicenseExpDate";
				case 3:
					return "LicenseClass";
				case 4:
					return "TempLicenseIssued";
				case 5:
					return "LicenseClass2";
				case 6:
					return "PermitClass";
				case 7:
					return "IssueDate";
				case 8:
					return "IssueTime";
				case 9:
					return "Restrictions";
				case 10:
					return "Endorsements";
				case 11:
					return "ReasonNotIssued";
				case 12:
					return "IfOtherSpecify";
				case 13:
					return "Test08if21is02";
				case 14:
					return "TestRefused";
				case 15:
					return "SuspendedRevokedExpired";
				case 16:
					return "LicenseForgedAltered";
				case 17:
					return "Explanation1";
				case 18:
					return "OtherReason";
				case 19:
					return "Explanation2";
				case 20:
					return "SeizedOnDate";
				case 21:
					return "DestroyedOrMailed";
				case 22:
					return "OPBEHAVIOR";
				case 23:
					return "OPSYMPTOMS";
				case 24:
					return "REFUSEDLOC";
				case 25:
					return "REFUSEDDATE";
				case 26:
					return "REFUSEDTIME";
				case 27:
					return "THIRDWITNESS";
				case 28:
					return "THIRDNAMEADDR";
				case 29:
					return "Variable";
				case 30:
					return "VarPortion";
				default:
					return String.Empty;
			}
		}

		/// <summary>
		/// Returns the number of the field with the specified field name
		/// </summary>
		/// <param name="fieldName">Which field name to use to find the number</param>
		/// <returns>Field number; -1 on error</returns>
		public short tFieldByName(string fieldName)
		{
			// This is the reverse of tFieldName and must stay in step with it. Matching is exact
			// and case-sensitive, and any other name gives -1.
			switch(fieldName)
			{
				case "ArrestNum":
					return 0;
				case "CommonLength":
					return 1;
				case "LicenseExpDate":
					return 2;
				case "LicenseClass":
					return 3;
				case "TempLicenseIssued":
					return 4;
				case "LicenseClass2":
					return 5;
				case "PermitClass":
					return 6;
				case "IssueDate":
					return 7;
				case "IssueTime":
					return 8;
				case "Restrictions":
					return 9;
				case "Endorsements":
					return 10;
				case "ReasonNotIssued":
					return 11;
				case "IfOtherSpecify":
					return 12;
				case "Test08if21is02":
					return 13;
				case "TestRefused":
					return 14;
				case "SuspendedRevokedExpired":
					return 15;
				case "LicenseForgedAltered":
					return 16;
				case "Explanation1":
					return 17;
				case "OtherReason":
					return 18;
				case "Explanation2":
					return 19;
				case "SeizedOnDate":
					return 20;
				case "DestroyedOrMailed":
					return 21;
				case "OPBEHAVIOR":
					return 22;
				case "OPSYMPTOMS":
					return 23;
				case "REFUSEDLOC":
					return 24;
				case "REFUSEDDATE":
					return 25;
				case "REFUSEDTIME":
					return 26;
				case "THIRDWITNESS":
					return 27;
				case "THIRDNAMEADDR":
					return 28;
				case "Variable":
					return 29;
				case "VarPortion":
					return 30;
				default:
					return (-1);
			}
		}

		/// <summary>
		/// Gets the starting position of a field number
		/// </summary>
		/// <param name="fieldNumber">Which field to query</param>
		/// <returns>Starting position of the specified field number</returns>
		public short tFieldStartPosition(short fieldNumber)
		{
			// These are zero-based offsets, while GetField counts from one. Each start is the
			// previous start plus the previous length: OPSYMPTOMS begins at 410 = 182 + 228.
			// VarPortion begins at 1549, the fixed record length. Building and parsing only add up
			// lengths in order and never read these values, so a width change must be made here,
			// in tFieldLength and in the property setter together.
			switch(fieldNumber)
			{
				case 0:
					return 0;
				case 1:
					return 20;
				case 2:
					return 23;
				case 3:
					return 33;
				case 4:
					return 34;
				case 5:
					return 35;
				case 6:
					return 36;
				case 7:
					return 46;
				case 8:
					return 56;
				case 9:
					return 60;
				case 10:
					return 75;
				case 11:
					return 90;
				case 12:
					return 91;
				case 13:
					return 116;
				case 14:
					return 117;
				case 15:
					return 118;
				case 16:
					return 119;
				case 17:
					return 120;
				case 18:
					return 145;
				case 19:
					return 146;
				case 20:
					return 171;
				case 21:
					return 181;
				case 22:
					return 182;
				case 23:
					return 410;
				case 24:
					return 638;
				case 25:
					return 663;
				case 26:
					return 673;
				case 27:
					return 677;
				case 28:
					return 684;
				case 29:
					return 734;
				case 30:
					return 1549;
				default:
					return 0;
			}
		}
		
		/// <summary>
		/// Gets the length of a field
		/// </summary>
		/// <param name="fieldNumber">Which field to query</param>
		/// <returns>Length of the specified field number</returns>
		public short tFieldLength(short fieldNumber)
		{
			// Fields 0 through 29 add up to 1549, which must equal the fixed record length.
			switch(fieldNumber)
			{
				case 0:
					return 20;
				case 1:
					return 3;
				case 2:
					return 10;
				case 3:
					return 1;
				case 4:
					return 1;
				case 5:
					return 1;
				case 6:
					return 10;
				case 7:
					return 10;
				case 8:
					return 4;
				case 9:
					return 15;
				case 10:
					return 15;
				case 11:
					return 1;
				case 12:
					return 25;
				case 13:
					return 1;
				case 14:
					return 1;
				case 15:
					return 1;
				case 16:
					return 1;
				case 17:
					return 25;
				case 18:
					return 1;
				case 19:
					return 25;
				case 20:
					return 10;
				case 21:
					return 1;
				case 22:
					return 228;
				case 23:
					return 228;
				case 24:
					return 25;
				case 25:
					return 10;
				case 26:
					return 4;
				case 27:
					return 7;
				case 28:
					return 50;
				case 29:
					return 815;
				case 30:
					// tRecBuffer neither pads nor caps VarPortion by this length. 1549 + 14835
					// gives 16384 characters in all.
					return 14835;
				default:
					return 0;
			}
		}

		/// <summary>
		/// Gets the value of a field in the record
		/// </summary>
		/// <param name="fieldNumber">Field number</param>
		/// <returns>String value of the specified field</returns>
		public string tGetFieldValue(short fieldNumber)
		{
			// Out-of-range numbers return an empty string.
			switch(fieldNumber)
			{
				case 0:
					return this.ArrestNum;
				case 1:
					return this.CommonLength;
				case 2:
					return this.LicenseExpDate;
				case 3:
					return this.LicenseClass;
				case 4:
					return this.TempLicenseIssued;
				case 5:
					return this.LicenseClass2;
				case 6:
					return this.PermitClass;
				case 7:
					return this.IssueDate;
				case 8:
					return this.IssueTime;
				case 9:
					return this.Restrictions;
				case 10:
					return this.Endorsements;
				case 11:
					return this.ReasonNotIssued;
				case 12:
					return this.IfOtherSpecify;
				case 13:
					return this.Test08if21is02;
				case 14:
					return this.TestRefused;
				case 15:
					return this.SuspendedRevokedExpired;
				case 16:
					return this.LicenseForgedAltered;
				case 17:
					return this.Explanation1;
				case 18:
					return this.OtherReason;
				case 19:
					return this.Explanation2;
				case 20:
					return this.SeizedOnDate;
				case 21:
					return this.DestroyedOrMailed;
				case 22:
					return this.OPBEHAVIOR;
				case 23:
					return this.OPSYMPTOMS;
				case 24:
					return this.REFUSEDLOC;
				case 25:
					return this.REFUSEDDATE;
				case 26:
					return this.REFUSEDTIME;
				case 27:
					return this.THIRDWITNESS;
				case 28:
					return this.THIRDNAMEADDR;
				case 29:
					return this.Variable;
				case 30:
					return this.VarPortion;
				default:
					return String.Empty;
			}
		}

		/// <summary>
		/// Sets the value of a field in the record
		/// </summary>
		/// <param name="fieldNumber">Field number</param>
		/// <param name="fieldValue">The string value to assign to in the specified field</param>
		public void tSetFieldValue(short fieldNumber, string fieldValue)
		{	
	
			// Out-of-range numbers are ignored. A null value for fields 0 through 29 throws in the
			// property setter, while VarPortion accepts it.
			switch(fieldNumber)
			{
	
				case 0:
					this.ArrestNum = fieldValue;
					break;
				case 1:
					this.CommonLength = fieldValue;
					break;
				case 2:
					this.LicenseExpDate = fieldValue;
					break;
				case 3:
					this.LicenseClass = fieldValue;
					break;
				case 4:
					this.TempLicenseIssued = fieldValue;
					break;
				case 5:
					this.LicenseClass2 = fieldValue;
					break;
				case 6:
					this.PermitClass = fieldValue;
					break;
				case 7:
					this.IssueDate = fieldValue;
					break;
				case 8:
					this.IssueTime = fieldValue;
					break;
				case 9:
					this.Restrictions = fieldValue;
					break;
				case 10:
					this.Endorsements = fieldValue;
					break;
				case 11:
					this.ReasonNotIssued = fieldValue;
					break;
				case 12:
					this.IfOtherSpecify = fieldValue;
					break;
				case 13:
					this.Test08if21is02 = fieldValue;
					break;
				case 14:
					this.TestRefused = fieldValue;
					break;
				case 15:
					this.SuspendedRevokedExpired = fieldValue;
					break;
				case 16:
					this.LicenseForgedAltered = fieldValue;
					break;
				case 17:
					this.Explanation1 = fieldValue;
					break;
				case 18:
					this.OtherReason = fieldValue;
					break;
				case 19:
					this.Explanation2 = fieldValue;
					break;
				case 20:
					this.SeizedOnDate = fieldValue;
					break;
				case 21:
					this.DestroyedOrMailed = fieldValue;
					break;
				case 22:
					this.OPBEHAVIOR = fieldValue;
					break;
				case 23:
					this.OPSYMPTOMS = fieldValue;
					break;
				case 24:
					this.REFUSEDLOC = fieldValue;
					break;
				case 25:
					this.REFUSEDDATE = fieldValue;
					break;
				case 26:
					this.REFUSEDTIME = fieldValue;
					break;
				case 27:
					this.THIRDWITNESS = fieldValue;
					break;
				case 28:
					this.THIRDNAMEADDR = fieldValue;
					break;
				case 29:
					this.Variable = fieldValue;
					break;
				case 30:
					this.VarPortion = fieldValue;
					break;
			}
		}
		
		/// <summary>
		/// Clears all data in the record fields
		/// </summary>
		public void tClearRec()
		{		
			// Every value goes through its setter. With AutoTrimFields off, fixed fields end up as
			// spaces of their full width rather than empty strings, and VarPortion becomes empty.
			// Index 31 matches no case in tSetFieldValue.
			for(short i = 0; i <= this.tFieldCount; i++)
			{
				this.tSetFieldValue(i, String.Empty);
			}
		}

		/// <summary>
		/// Performs a deep copy of the specified structure
		/// </summary>
		public void tClone(object sourceRecObj)
		{
			// The copy goes through the text buffer, so VarPortion is copied too. Each value
			// passes through this instance's setters and takes this instance's AutoTrimFields
			// setting, not the source's. Only the short type name is compared, so the namespace is
			// not checked.
			try
			{
				// First see if the passed-in object is not null and does, indeed
				// match this type - one of the most important checks
				//
				if(sourceRecObj != null && sourceRecObj.GetType().Name == this.GetType().Name)
				{
					// Copy the source object's record buffer
					//
					this.tRecBuffer = (string)(this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null));
				}
				else
				{
					// Went against invalid structure, clear out our values
					//
					this.tRecBuffer = String.Empty;
				}
			}
			catch
			{
				// Any exception during the copy leaves this record cleared, the same as a null or
				// mismatched source. Clearing by parsing empty text leaves fixed fields as spaces
				// when trimming is off.
				this.tRecBuffer = String.Empty;
			}
		}

		/// <summary>
		/// Performs the logic to support the AutoTrimFields feature
		/// </summary>
		/// <param name="fieldValue">Value to set</param>
		/// <param name="fieldLength">Length of the field</param>
		/// <returns>The trimmed or padded string to set</returns>
		private string GetAutoTrimmedField(string fieldValue, short fieldLength)
		{
			// Trim removes whitespace at both ends, not only trailing spaces. With a width of 4, "
			// AB" becomes "AB" when trimming and " AB " when padding.
			return (this._autoTrimFields) ? fieldValue.Trim() : fieldValue.PadRight(fieldLength);
		}

		/// <summary>
		/// Initializer routine for building the record tRecBuffer
		/// </summary>
		private void PrepAddToRecord()
		{
			this._recordToBuild = String.Empty;
		}

		/// <summary>
		/// Accumulates field values into the tRecBuffer
		/// </summary>
		/// <param name="field">Value of the field to accumulate</param>
		/// <param name="fieldLength">Length of the field to accumulate</param>
		private void AddToRecord(string field, short fieldLength)
		{
			if(fieldLength > 0)
			{
				// Every call in this class passes -1, so fixed-field padding is done in the
				// tRecBuffer getter before the call.
				this._recordToBuild += field.PadRight(fieldLength);
			}
			else
			{
				this._recordToBuild += field;
			}
		}

		/// <summary>
		/// Required start-up routine for parsing fields in a record tRecBuffer
		/// </summary>
		/// <param name="entireRecord">Full record, from which to parse fields</param>
		private void PrepGetField(string entireRecord)
		{
			this._recordToSplit = entireRecord;
			// Positions are one-based, and -1 marks the end of parsing.
			this._nextStartField = 1;
		}

		/// <summary>
		/// Extracts values from the tRecBuffer of a given length
		/// </summary>
		/// <param name="fieldLength">Field length to parse out of the record tRecBuffer</param>
		/// <returns>Single field, if it exists</returns>
		private string GetField(short fieldLength)
		{
			string sReturn = String.Empty;

			// Substring throws when the text is null or ends inside a field. The catch then
			// returns empty and stops parsing, so a partly present field is dropped rather than
			// cut short. For example, a 30-character record fills ArrestNum (20) and CommonLength
			// (3), but LicenseExpDate needs offsets 23 to 32, so it and every later field come
			// back empty.
			try
			{
				// Once the position is -1, every later call returns empty without touching the
				// text, so all remaining fields parse as empty.
				if(this._nextStartField > 0)
				{
					// If we have a length
					//
					if(fieldLength > 0)
					{
						// Extract the field and mark the end of the field ...
						sReturn = this._recordToSplit.Substring(this._nextStartField - 1, fieldLength);
						// For example, at position 21 with length 3 the read covers offsets 20 to
						// 22, and the position moves to 24.
						this._nextStartField += fieldLength;

						// Finally, if we've reached the end of the entire record, mark it
						// that way so the caller knows we're done
						if(this._nextStartField > this._recordToSplit.Length)
						{
							// A text that ends exactly on a field boundary also stops here. A
							// 1549-character record ends after Variable, the position becomes
							// 1550, and VarPortion then reads as empty.
							this._nextStartField = -1;
						}
					}
					// Otherwise, return the rest of the entire record that is remaining
					else
					{
						// The rest of the text is taken with no length limit.
						sReturn = this._recordToSplit.Substring(this._nextStartField - 1);
						this._nextStartField = -1;
					}
				}
			}
			catch
			{
				this._nextStartField = -1;
				return String.Empty;
			}

			return sReturn;
		}

		/// <summary>
		/// Helper routine to append blank space to the accumulated text buffer for a tRecBuffer
		/// </summary>
		/// <param name="smallestLength">Minimum length of the record</param>
		/// <returns>Complete record, padded with spaces, if needed</returns>
		private string GetRecord(short smallestLength)
		{
			string sReturn = String.Empty;

			// A text shorter than the minimum is padded with spaces. A longer text is returned
			// unchanged.
			if(this._recordToBuild.Length < smallestLength)
			{
				if(smallestLength > 0)
				{
					sReturn = this._recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
				}
				else
				{
					sReturn = this._recordToBuild;
				}
			}
			else
			{
				sReturn = this._recordToBuild;
			}
			
			return sReturn;
		}

		#endregion
	}
}
