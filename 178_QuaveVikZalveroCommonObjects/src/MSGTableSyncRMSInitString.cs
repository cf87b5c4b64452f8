using System;

namespace QuaveVik.Zalvero.Common.Objects
{
	/// <summary>
	/// Structure of an RMS initialization string
	/// </summary>
	[System.Serializable]
	public class MSGTableSyncRMSInitString : IDisposable, IZalveroCommonObject
	{
		// Length of the fixed-length portion of the record (using 4-byte buffer for time dates)
		private readonly short _fixedRecordLength = 402;
		/// <summary>
		/// This must equal the number of cases in each field switch (0 to 66). The layout is 32
		/// date/time pairs of 8 + 4 characters plus the tracking fields 18 to 20 of 10 + 4 + 4.
		/// That gives 32 × 12 + 18 = 402, the fixed record length above.
		/// </summary>
		private readonly int _fieldCount = 67;

		private bool _disposed;
		/// <summary>
		/// False by default, so values are padded to their field width when set through a property.
		/// </summary>
		private bool _autoTrimFields;
		/// <summary>
		/// Fields start as empty strings rather than space-padded to width, even with trimming off.
		/// A new object therefore returns "" from each property until the buffer is assigned or
		/// tClearRec runs. The buffer getter still pads them, so the serialized record is the same
		/// either way.
		/// </summary>
		private string _tsRChapSecModDate = string.Empty;
		private string _tsRChapSecModTime = string.Empty;
		private string _tsRNIBRSModDate = string.Empty;
		private string _tsRNIBRSModTime = string.Empty;
		private string _tsRTNarrModDate = string.Empty;
		private string _tsRTNarrModTime = string.Empty;
		private string _tsRAccDiagTModDate = string.Empty;
		private string _tsRAccDiagTModTime = string.Empty;
		private string _tsRDepartModDate = string.Empty;
		private string _tsRDepartModTime = string.Empty;
		private string _tsRFinalModDate = string.Empty;
		private string _tsRFinalModTime = string.Empty;
		private string _tsRDefaultsModDate = string.Empty;
		private string _tsRDefaultsModTime = string.Empty;
		private string _tsRPTicketDefModDate = string.Empty;
		private string _tsRPTicketDefModTime = string.Empty;
		private string _tsRImgBnryModDate = string.Empty;
		private string _tsRImgBnryModTime = string.Empty;
		private string _tsRNextTracAgencyCode = string.Empty;
		private string _tsRNextTracMachineID = string.Empty;
		private string _tsRNextTracLaptopNum = string.Empty;
		private string _tsRMailCodeModDate = string.Empty;
		private string _tsRMailCodeModTime = string.Empty;
		private string _tsRACDCodesModDate = string.Empty;
		private string _tsRACDCodesModTime = string.Empty;
		private string _tsRCrtDatesModDate = string.Empty;
		private string _tsRCrtDatesModTime = string.Empty;
		private string _tsRCrtLawJrModDate = string.Empty;
		private string _tsRCrtLawJrModTime = string.Empty;
		private string _tsRSvcModDate = string.Empty;
		private string _tsRSvcModTime = string.Empty;
		private string _tsRSvcFnlModDate = string.Empty;
		private string _tsRSvcFnlModTime = string.Empty;
		private string _tsRCaseLockModDate = string.Empty;
		private string _tsRCaseLockModTime = string.Empty;
		private string _tsRGangModDate = string.Empty;
		private string _tsRGangModTime = string.Empty;
		private string _tsRGangInfoModDate = string.Empty;
		private string _tsRGangInfoModTime = string.Empty;
		private string _tsRGangCodeModDate = string.Empty;
		private string _tsRGangCodeModTime = string.Empty;
		private string _tsRGangImgModDate = string.Empty;
		private string _tsRGangImgModTime = string.Empty;
		private string _tsRGangMemModDate = string.Empty;
		private string _tsRGangMemModTime = string.Empty;
		private string _tsRGangNmsModDate = string.Empty;
		private string _tsRGangNmsModTime = string.Empty;
		private string _tsRGangLocsModDate = string.Empty;
		private string _tsRGangLocsModTime = string.Empty;
		private string _tsRGangMemAModDate = string.Empty;
		private string _tsRGangMemAModTime = string.Empty;
		private string _tsRGangCritModDate = string.Empty;
		private string _tsRGangCritModTime = string.Empty;
		private string _tsRGangRMS2ModDate = string.Empty;
		private string _tsRGangRMS2ModTime = string.Empty;
		private string _tsRCrtDateAModDate = string.Empty;
		private string _tsRCrtDateAModTime = string.Empty;
		private string _tsRSolvCritModDate = string.Empty;
		private string _tsRSolvCritModTime = string.Empty;
		private string _tsRCaseSeqModDate = string.Empty;
		private string _tsRCaseSeqModTime = string.Empty;
		private string _tsRRelLawModDate = string.Empty;
		private string _tsRRelLawModTime = string.Empty;
		private string _tsRNEXTCITModDate = string.Empty;
		private string _tsRNEXTCITModTime = string.Empty;
		private string _tsRFinalRMSModDate = string.Empty;
		private string _tsRFinalRMSModTime = string.Empty;

		/// <summary>
		/// Constructor
		/// </summary>
		public MSGTableSyncRMSInitString()
		{
		}

		#region IDisposable Members

		public void Dispose()
		{
			// Only the flag is set; nothing else is released. No other member checks the flag, so
			// the record stays usable after disposal.
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		private void Dispose(bool disposing)
		{
			// Repeated calls return here and do nothing.
			if (_disposed)
			{
				return;
			}

			_disposed = true;
		}

		#endregion

		#region IZalveroCommonObject Members

		#region Record Field Utility Routines

		/// <summary>
		/// Get the name of a field
		/// </summary>
		/// <param name="fieldNumber">0-based field number</param>
		/// <returns>Field name</returns>
		public String tFieldName(Int16 fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0:
					return "tsRChapSecModDate";
				case 1:
					return "tsRChapSecModTime";
				case 2:
					return "tsRNIBRSModDate";
				case 3:
					return "tsRNIBRSModTime";
				case 4:
					return "tsRTNarrModDate";
				case 5:
					return "tsRTNarrModTime";
				case 6:
					return "tsRAccDiagTModDate";
				case 7:
					return "tsRAccDiagTModTime";
				case 8:
					return "tsRDepartModDate";
				case 9:
					return "tsRDepartModTime";
				case 10:
					return "tsRFinalModDate";
				case 11:
					return "tsRFinalModTime";
				case 12:
					return "tsRDefaultsModDate";
				case 13:
					return "tsRDefaultsModTime";
				case 14:
					return "tsRPTicketDefModDate";
				case 15:
					return "tsRPTicketDefModTime";
				case 16:
					return "tsRImgBnryModDate";
				case 17:
					return "tsRImgBnryModTime";
				case 18:
					return "tsRNextTracAgencyCode";
				case 19:
					return "tsRNextTracMachineID";
				case 20:
					return "tsRNextTracLaptopNum";
				case 21:
					return "tsRMailCodeModDate";
				case 22:
					return "tsRMailCodeModTime";
				case 23:
					return "tsRACDCodesModDate";
				case 24:
					return "tsRACDCodesModTime";
				case 25:
					return "tsRCrtDatesModDate";
				case 26:
					return "tsRCrtDatesModTime";
				case 27:
					return "tsRCrtLawJrModDate";
				case 28:
					return "tsRCrtLawJrModTime";
				case 29:
					return "tsRSvcModDate";
				case 30:
					return "tsRSvcModTime";
				case 31:
					return "tsRSvcFnlModDate";
				case 32:
					return "tsRSvcFnlModTime";
				case 33:
					return "tsRCaseLockModDate";
				case 34:
					return "tsRCaseLockModTime";
				case 35:
					return "tsRGangModDate";
				case 36:
					return "tsRGangModTime";
				case 37:
					return "tsRGangInfoModDate";
				case 38:
					return "tsRGangInfoModTime";
				case 39:
					return "tsRGangCodeModDate";
				case 40:
					return "tsRGangCodeModTime";
				case 41:
					return "tsRGangImgModDate";
				case 42:
					return "tsRGangImgModTime";
				case 43:
					return "tsRGangMemModDate";
				case 44:
					return "tsRGangMemModTime";
				case 45:
					return "tsRGangNmsModDate";
				case 46:
					return "tsRGangNmsModTime";
				case 47:
					return "tsRGangLocsModDate";
				case 48:
					return "tsRGangLocsModTime";
				case 49:
					return "tsRGangMemAModDate";
				case 50:
					return "tsRGangMemAModTime";
				case 51:
					return "tsRGangCritModDate";
				case 52:
					return "tsRGangCritModTime";
				case 53:
					return "tsRGangRMS2ModDate";
				case 54:
					return "tsRGangRMS2ModTime";
				case 55:
					return "tsRCrtDateAModDate";
				case 56:
					return "tsRCrtDateAModTime";
				case 57:
					return "tsRSolvCritModDate";
				case 58:
					return "tsRSolvCritModTime";
				case 59:
					return "tsRCaseSeqModDate";
				case 60:
					return "tsRCaseSeqModTime";
				case 61:
					return "tsRRelLawModDate";
				case 62:
					return "tsRRelLawModTime";
				case 63:
					return "tsRNEXTCITModDate";
				case 64:
					return "tsRNEXTCITModTime";
				case 65:
					return "tsRFinalRMSModDate";
				case 66:
					return "tsRFinalRMSModTime";
				default:
					// Numbers outside 0 to 66 yield an empty name.
					return String.Empty;
			}
		}

		/// <summary>
		/// Get the zero-based field number for a field by name
		/// </summary>
		/// <param name="fieldName">Field name</param>
		/// <returns>0-based field number, or -1 if the name is unknown</returns>
		public Int16 tFieldByName(String fieldName)
		{
			// Matching is exact and case-sensitive against the property names, which have no
			// leading underscore. A null or unknown name falls to the default and returns -1.
			switch (fieldName)
			{
				case "tsRChapSecModDate":
					return 0;
				case "tsRChapSecModTime":
					return 1;
				case "tsRNIBRSModDate":
					return 2;
				case "tsRNIBRSModTime":
					return 3;
				case "tsRTNarrModDate":
					return 4;
				case "tsRTNarrModTime":
					return 5;
				case "tsRAccDiagTModDate":
					return 6;
				case "tsRAccDiagTModTime":
					return 7;
				case "tsRDepartModDate":
					return 8;
				case "tsRDepartModTime":
					return 9;
				case "tsRFinalModDate":
					return 10;
				case "tsRFinalModTime":
					return 11;
				case "tsRDefaultsModDate":
					return 12;
				case "tsRDefaultsModTime":
					return 13;
				case "tsRPTicketDefModDate":
					return 14;
				case "tsRPTicketDefModTime":
					return 15;
				case "tsRImgBnryModDate":
					return 16;
				case "tsRImgBnryModTime":
					return 17;
				case "tsRNextTracAgencyCode":
					return 18;
				case "tsRNextTracMachineID":
					return 19;
				case "tsRNextTracLaptopNum":
					return 20;
				case "tsRMailCodeModDate":
					return 21;
				case "tsRMailCodeModTime":
					return 22;
				case "tsRACDCodesModDate":
					return 23;
				case "tsRACDCodesModTime":
					return 24;
				case "tsRCrtDatesModDate":
					return 25;
				case "tsRCrtDatesModTime":
					return 26;
				case "tsRCrtLawJrModDate":
					return 27;
				case "tsRCrtLawJrModTime":
					return 28;
				case "tsRSvcModDate":
					return 29;
				case "tsRSvcModTime":
					return 30;
				case "tsRSvcFnlModDate":
					return 31;
				case "tsRSvcFnlModTime":
					return 32;
				case "tsRCaseLockModDate":
					return 33;
				case "tsRCaseLockModTime":
					return 34;
				case "tsRGangModDate":
					return 35;
				case "tsRGangModTime":
					return 36;
				case "tsRGangInfoModDate":
					return 37;
				case "tsRGangInfoModTime":
					return 38;
				case "tsRGangCodeModDate":
					return 39;
				case "tsRGangCodeModTime":
					return 40;
				case "tsRGangImgModDate":
					return 41;
				case "tsRGangImgModTime":
					return 42;
				case "tsRGangMemModDate":
					return 43;
				case "tsRGangMemModTime":
					return 44;
				case "tsRGangNmsModDate":
					return 45;
				case "tsRGangNmsModTime":
					return 46;
				case "tsRGangLocsModDate":
					return 47;
				case "tsRGangLocsModTime":
					return 48;
				case "tsRGangMemAModDate":
					return 49;
				case "tsRGangMemAModTime":
					return 50;
				case "tsRGangCritModDate":
					return 51;
				case "tsRGangCritModTime":
					return 52;
				case "tsRGangRMS2ModDate":
					return 53;
				case "tsRGangRMS2ModTime":
					return 54;
				case "tsRCrtDateAModDate":
					return 55;
				case "tsRCrtDateAModTime":
					return 56;
				case "tsRSolvCritModDate":
					return 57;
				case "tsRSolvCritModTime":
					return 58;
				case "tsRCaseSeqModDate":
					return 59;
				case "tsRCaseSeqModTime":
					return 60;
				case "tsRRelLawModDate":
					return 61;
				case "tsRRelLawModTime":
					return 62;
				case "tsRNEXTCITModDate":
					return 63;
				case "tsRNEXTCITModTime":
					return 64;
				case "tsRFinalRMSModDate":
					return 65;
				case "tsRFinalRMSModTime":
					return 66;
				default:
					return -1;
			}
		}

		/// <summary>
		/// Get the 0-based start position for a field
		/// NOTE: zero-based start positions match substring functions
		/// </summary>
		/// <param name="fieldNumber">Zero-based field number</param>
		/// <returns>0-based start position</returns>
		public Int16 tFieldStartPosition(Int16 fieldNumber)
		{
			// Every start must equal the previous start plus the previous field's length; for
			// example, field 1 starts at 0 + 8 = 8. Changing a length in tFieldLength shifts every
			// later start here and every later read position in the buffer setter.
			switch (fieldNumber)
			{
				case 0: // Char
					return 0;
				case 1: // Char
					return 8;
				case 2: // Char
					return 12;
				case 3: // Char
					return 20;
				case 4: // Char
					return 24;
				case 5: // Char
					return 32;
				case 6: // Char
					return 36;
				case 7: // Char
					return 44;
				case 8: // Char
					return 48;
				case 9: // Char
					return 56;
				case 10: // Char
					return 60;
				case 11: // Char
					return 68;
				case 12: // Char
					return 72;
				case 13: // Char
					return 80;
				case 14: // Char
					return 84;
				case 15: // Char
					return 92;
				case 16: // Char
					return 96;
				case 17: // Char
					return 104;
				case 18: // Char
					// The tracking block, fields 18 to 20, spans 10 + 4 + 4 = 18 characters. So
					// field 19 starts at 118 and field 21 at 126, instead of continuing the
					// 12-character date/time stride.
					return 108;
				case 19: // Char
					return 118;
				case 20: // Char
					return 122;
				case 21: // Char
					return 126;
				case 22: // Char
					return 134;
				case 23: // Char
					return 138;
				case 24: // Char
					return 146;
				case 25: // Char
					return 150;
				case 26: // Char
					return 158;
				case 27: // Char
					return 162;
				case 28: // Char
					return 170;
				case 29: // Char
					return 174;
				case 30: // Char
					return 182;
				case 31: // Char
					return 186;
				case 32: // Char
					return 194;
				case 33: // Char
					return 198;
				case 34: // Char
					return 206;
				case 35: // Char
					return 210;
				case 36: // Char
					return 218;
				case 37: // Char
					return 222;
				case 38: // Char
					return 230;
				case 39: // Char
					return 234;
				case 40: // Char
					return 242;
				case 41: // Char
					return 246;
				case 42: // Char
					return 254;
				case 43: // Char
					return 258;
				case 44: // Char
					return 266;
				case 45: // Char
					return 270;
				case 46: // Char
					return 278;
				case 47: // Char
					return 282;
				case 48: // Char
					return 290;
				case 49: // Char
					return 294;
				case 50: // Char
					return 302;
				case 51: // Char
					return 306;
				case 52: // Char
					return 314;
				case 53: // Char
					return 318;
				case 54: // Char
					return 326;
				case 55: // Char
					return 330;
				case 56: // Char
					return 338;
				case 57: // Char
					return 342;
				case 58: // Char
					return 350;
				case 59: // Char
					return 354;
				case 60: // Char
					return 362;
				case 61: // Char
					return 366;
				case 62: // Char
					return 374;
				case 63: // Char
					return 378;
				case 64: // Char
					return 386;
				case 65: // Char
					return 390;
				case 66: // Char
					// The last field ends at 398 + 4 = 402, which matches _fixedRecordLength.
					return 398;
				default:
					// Unknown numbers return 0, the same as field 0, so a caller must check the
					// range before relying on this value.
					return 0;
			}
		}

		/// <summary>
		/// Get the maximum allowed field length for a field
		/// </summary>
		/// <param name="fieldNumber">0-based field number</param>
		/// <returns>Maximum field length</returns>
		public Int16 tFieldLength(Int16 fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0: // Char
					return 8;
				case 1: // Char
					return 4;
				case 2: // Char
					return 8;
				case 3: // Char
					return 4;
				case 4: // Char
					return 8;
				case 5: // Char
					return 4;
				case 6: // Char
					return 8;
				case 7: // Char
					return 4;
				case 8: // Char
					return 8;
				case 9: // Char
					return 4;
				case 10: // Char
					return 8;
				case 11: // Char
					return 4;
				case 12: // Char
					return 8;
				case 13: // Char
					return 4;
				case 14: // Char
					return 8;
				case 15: // Char
					return 4;
				case 16: // Char
					return 8;
				case 17: // Char
					return 4;
				case 18: // Char
					return 10;
				case 19: // Char
					return 4;
				case 20: // Char
					return 4;
				case 21: // Char
					return 8;
				case 22: // Char
					return 4;
				case 23: // Char
					return 8;
				case 24: // Char
					return 4;
				case 25: // Char
					return 8;
				case 26: // Char
					return 4;
				case 27: // Char
					return 8;
				case 28: // Char
					return 4;
				case 29: // Char
					return 8;
				case 30: // Char
					return 4;
				case 31: // Char
					return 8;
				case 32: // Char
					return 4;
				case 33: // Char
					return 8;
				case 34: // Char
					return 4;
				case 35: // Char
					return 8;
				case 36: // Char
					return 4;
				case 37: // Char
					return 8;
				case 38: // Char
					return 4;
				case 39: // Char
					return 8;
				case 40: // Char
					return 4;
				case 41: // Char
					return 8;
				case 42: // Char
					return 4;
				case 43: // Char
					return 8;
				case 44: // Char
					return 4;
				case 45: // Char
					return 8;
				case 46: // Char
					return 4;
				case 47: // Char
					return 8;
				case 48: // Char
					return 4;
				case 49: // Char
					return 8;
				case 50: // Char
					return 4;
				case 51: // Char
					return 8;
				case 52: // Char
					return 4;
				case 53: // Char
					return 8;
				case 54: // Char
					return 4;
				case 55: // Char
					return 8;
				case 56: // Char
					return 4;
				case 57: // Char
					return 8;
				case 58: // Char
					return 4;
				case 59: // Char
					return 8;
				case 60: // Char
					return 4;
				case 61: // Char
					return 8;
				case 62: // Char
					return 4;
				case 63: // Char
					return 8;
				case 64: // Char
					return 4;
				case 65: // Char
					return 8;
				case 66: // Char
					return 4;
				default:
					// Unknown field numbers report a length of 0.
					return 0;
			}
		}

		/// <summary>
		/// Get the value of a field in the current record
		/// </summary>
		/// <param name="fieldNumber">0-based field number</param>
		/// <returns>Field value</returns>
		public String tGetFieldValue(Int16 fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0:
					return tsRChapSecModDate;
				case 1:
					return tsRChapSecModTime;
				case 2:
					return tsRNIBRSModDate;
				case 3:
					return tsRNIBRSModTime;
				case 4:
					return tsRTNarrModDate;
				case 5:
					return tsRTNarrModTime;
				case 6:
					return tsRAccDiagTModDate;
				case 7:
					return tsRAccDiagTModTime;
				case 8:
					return tsRDepartModDate;
				case 9:
					return tsRDepartModTime;
				case 10:
					return tsRFinalModDate;
				case 11:
					return tsRFinalModTime;
				case 12:
					return tsRDefaultsModDate;
				case 13:
					return tsRDefaultsModTime;
				case 14:
					return tsRPTicketDefModDate;
				case 15:
					return tsRPTicketDefModTime;
				case 16:
					return tsRImgBnryModDate;
				case 17:
					return tsRImgBnryModTime;
				case 18:
					return tsRNextTracAgencyCode;
				case 19:
					return tsRNextTracMachineID;
				case 20:
					return tsRNextTracLaptopNum;
				case 21:
					return tsRMailCodeModDate;
				case 22:
					return tsRMailCodeModTime;
				case 23:
					return tsRACDCodesModDate;
				case 24:
					return tsRACDCodesModTime;
				case 25:
					return tsRCrtDatesModDate;
				case 26:
					return tsRCrtDatesModTime;
				case 27:
					return tsRCrtLawJrModDate;
				case 28:
					return tsRCrtLawJrModTime;
				case 29:
					return tsRSvcModDate;
				case 30:
					return tsRSvcModTime;
				case 31:
					return tsRSvcFnlModDate;
				case 32:
					return tsRSvcFnlModTime;
				case 33:
					return tsRCaseLockModDate;
				case 34:
					return tsRCaseLockModTime;
				case 35:
					return tsRGangModDate;
				case 36:
					return tsRGangModTime;
				case 37:
					return tsRGangInfoModDate;
				case 38:
					return tsRGangInfoModTime;
				case 39:
					return tsRGangCodeModDate;
				case 40:
					return tsRGangCodeModTime;
				case 41:
					return tsRGangImgModDate;
				case 42:
					return tsRGangImgModTime;
				case 43:
					return tsRGangMemModDate;
				case 44:
					return tsRGangMemModTime;
				case 45:
					return tsRGangNmsModDate;
				case 46:
					return tsRGangNmsModTime;
				case 47:
					return tsRGangLocsModDate;
				case 48:
					return tsRGangLocsModTime;
				case 49:
					return tsRGangMemAModDate;
				case 50:
					return tsRGangMemAModTime;
				case 51:
					return tsRGangCritModDate;
				case 52:
					return tsRGangCritModTime;
				case 53:
					return tsRGangRMS2ModDate;
				case 54:
					return tsRGangRMS2ModTime;
				case 55:
					return tsRCrtDateAModDate;
				case 56:
					return tsRCrtDateAModTime;
				case 57:
					return tsRSolvCritModDate;
				case 58:
					return tsRSolvCritModTime;
				case 59:
					return tsRCaseSeqModDate;
				case 60:
					return tsRCaseSeqModTime;
				case 61:
					return tsRRelLawModDate;
				case 62:
					return tsRRelLawModTime;
				case 63:
					return tsRNEXTCITModDate;
				case 64:
					return tsRNEXTCITModTime;
				case 65:
					return tsRFinalRMSModDate;
				case 66:
					return tsRFinalRMSModTime;
				default:
					// Field numbers outside 0 to 66 read as an empty string. A returned value may
					// be shorter than its field width in trim mode or on a new object.
					return String.Empty;
			}
		}

		/// <summary>
		/// Set the value of a field in the current record
		/// </summary>
		/// <param name="fieldNumber">0-based field number</param>
		/// <param name="fieldValue">Value to set</param>
		public void tSetFieldValue(Int16 fieldNumber, String fieldValue)
		{
			// Numbers outside 0 to 66 are ignored without error. Each assignment goes through the
			// property setter, so the value is trimmed, padded or cut to width, and a null value
			// throws.
			switch (fieldNumber)
			{
				case 0:
					tsRChapSecModDate = fieldValue;
					break;
				case 1:
					tsRChapSecModTime = fieldValue;
					break;
				case 2:
					tsRNIBRSModDate = fieldValue;
					break;
				case 3:
					tsRNIBRSModTime = fieldValue;
					break;
				case 4:
					tsRTNarrModDate = fieldValue;
					break;
				case 5:
					tsRTNarrModTime = fieldValue;
					break;
				case 6:
					tsRAccDiagTModDate = fieldValue;
					break;
				case 7:
					tsRAccDiagTModTime = fieldValue;
					break;
				case 8:
					tsRDepartModDate = fieldValue;
					break;
				case 9:
					tsRDepartModTime = fieldValue;
					break;
				case 10:
					tsRFinalModDate = fieldValue;
					break;
				case 11:
					tsRFinalModTime = fieldValue;
					break;
				case 12:
					tsRDefaultsModDate = fieldValue;
					break;
				case 13:
					tsRDefaultsModTime = fieldValue;
					break;
				case 14:
					tsRPTicketDefModDate = fieldValue;
					break;
				case 15:
					tsRPTicketDefModTime = fieldValue;
					break;
				case 16:
					tsRImgBnryModDate = fieldValue;
					break;
				case 17:
					tsRImgBnryModTime = fieldValue;
					break;
				case 18:
					tsRNextTracAgencyCode = fieldValue;
					break;
				case 19:
					tsRNextTracMachineID = fieldValue;
					break;
				case 20:
					tsRNextTracLaptopNum = fieldValue;
					break;
				case 21:
					tsRMailCodeModDate = fieldValue;
					break;
				case 22:
					tsRMailCodeModTime = fieldValue;
					break;
				case 23:
					tsRACDCodesModDate = fieldValue;
					break;
				case 24:
					tsRACDCodesModTime = fieldValue;
					break;
				case 25:
					tsRCrtDatesModDate = fieldValue;
					break;
				case 26:
					tsRCrtDatesModTime = fieldValue;
					break;
				case 27:
					tsRCrtLawJrModDate = fieldValue;
					break;
				case 28:
					tsRCrtLawJrModTime = fieldValue;
					break;
				case 29:
					tsRSvcModDate = fieldValue;
					break;
				case 30:
					tsRSvcModTime = fieldValue;
					break;
				case 31:
					tsRSvcFnlModDate = fieldValue;
					break;
				case 32:
					tsRSvcFnlModTime = fieldValue;
					break;
				case 33:
					tsRCaseLockModDate = fieldValue;
					break;
				case 34:
					tsRCaseLockModTime = fieldValue;
					break;
				case 35:
					tsRGangModDate = fieldValue;
					break;
				case 36:
					tsRGangModTime = fieldValue;
					break;
				case 37:
					tsRGangInfoModDate = fieldValue;
					break;
				case 38:
					tsRGangInfoModTime = fieldValue;
					break;
				case 39:
					tsRGangCodeModDate = fieldValue;
					break;
				case 40:
					tsRGangCodeModTime = fieldValue;
					break;
				case 41:
					tsRGangImgModDate = fieldValue;
					break;
				case 42:
					tsRGangImgModTime = fieldValue;
					break;
				case 43:
					tsRGangMemModDate = fieldValue;
					break;
				case 44:
					tsRGangMemModTime = fieldValue;
					break;
				case 45:
					tsRGangNmsModDate = fieldValue;
					break;
				case 46:
					tsRGangNmsModTime = fieldValue;
					break;
				case 47:
					tsRGangLocsModDate = fieldValue;
					break;
				case 48:
					tsRGangLocsModTime = fieldValue;
					break;
				case 49:
					tsRGangMemAModDate = fieldValue;
					break;
				case 50:
					tsRGangMemAModTime = fieldValue;
					break;
				case 51:
					tsRGangCritModDate = fieldValue;
					break;
				case 52:
					tsRGangCritModTime = fieldValue;
					break;
				case 53:
					tsRGangRMS2ModDate = fieldValue;
					break;
				case 54:
					tsRGangRMS2ModTime = fieldValue;
					break;
				case 55:
					tsRCrtDateAModDate = fieldValue;
					break;
				case 56:
					tsRCrtDateAModTime = fieldValue;
					break;
				case 57:
					tsRSolvCritModDate = fieldValue;
					break;
				case 58:
					tsRSolvCritModTime = fieldValue;
					break;
				case 59:
					tsRCaseSeqModDate = fieldValue;
					break;
				case 60:
					tsRCaseSeqModTime = fieldValue;
					break;
				case 61:
					tsRRelLawModDate = fieldValue;
					break;
				case 62:
					tsRRelLawModTime = fieldValue;
					break;
				case 63:
					tsRNEXTCITModDate = fieldValue;
					break;
				case 64:
					tsRNEXTCITModTime = fieldValue;
					break;
				case 65:
					tsRFinalRMSModDate = fieldValue;
					break;
				case 66:
					tsRFinalRMSModTime = fieldValue;
					break;
			}
		}

		/// <summary>
		/// Clear current record
		/// </summary>
		public void tClearRec()
		{
			for (Int16 fieldNumber = 0; fieldNumber <= tFieldCount - 1; fieldNumber++)
			{
				// Empty values pass through the setters. With trimming off, each field becomes its
				// width in spaces; with it on, each becomes empty. The buffer reads as 402 spaces
				// either way.
				tSetFieldValue(fieldNumber, String.Empty);
			}
		}

		public void tClone(Object sourceRecObj)
		{
			try
			{
				if (sourceRecObj != null)
				{
					// Types are matched by simple name only, not by namespace. The copied string
					// comes from the source's own tRecBuffer getter. Assigning it here reformats
					// the fields under this object's trim mode, not the source's.
					if (sourceRecObj.GetType().Name == GetType().Name)
					{
						// The property is looked up on this object's type and invoked on the
						// source. If the source is a different type that only shares the name,
						// GetValue throws and the catch below clears the record.
						tRecBuffer = (String)GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
					}
					else
					{
						// A mismatched or null source also clears the record. Parsing an empty
						// buffer fails on the first field, leaving every field empty, or padded
						// with spaces when trimming is off.
						tRecBuffer = String.Empty;
					}
				}
				else
				{
					tRecBuffer = String.Empty;
				}
			}
			catch
			{
				// Any failure clears this record instead of propagating. A failed copy therefore
				// cannot be told apart from copying an empty record.
				tRecBuffer = String.Empty;
			}
		}

		#endregion // Record Field Utility Routines

		#region Fixed-Length String Interface to the Class

		/// <summary>
		/// Read only access to the field count
		/// </summary>
		public Int32 tFieldCount
		{
			get
			{
				return _fieldCount;
			}
		}

		/// <summary>
		/// Read only access to the record length
		/// </summary>
		public Int16 tFixedRecLen
		{
			get
			{
				return _fixedRecordLength;
			}
		}

		/// <summary>
		/// Get builds the fixed-length string from the fields, and set parses one back into them.
		/// Both use the shared builder and cursor fields declared under Record Processing Routines.
		/// </summary>
		public String tRecBuffer
		{
			get
			{
				String tmpRecord = String.Empty;

				// The builder is an instance field shared by every call, so it must be reset
				// before each build; otherwise output from an earlier call would be prepended. For
				// the same reason, one instance must not be built or parsed from two threads at
				// once.
				PrepAddToRecord();

				for (Int16 fieldNumber = 0; fieldNumber <= tFieldCount - 1; fieldNumber++)
				{
					if ((tFieldName(fieldNumber)) != "VarPortion")
					{
						// Padding here restores full width for values stored trimmed, so every
						// field fills exactly its slot whatever the trim mode. PadRight never
						// truncates; the width holds only because the property setters cap every
						// stored value at its field length. The -1 makes AddToRecord append the
						// padded value as it is.
						AddToRecord((tGetFieldValue(fieldNumber)).PadRight(tFieldLength(fieldNumber)), -1);
					}
					else if ((tFieldName(fieldNumber)) == "VarPortion")
					{
						AddToRecord(tGetFieldValue(fieldNumber), -1);
					}
				}

				// Because every field was padded to its width, the built string is already exactly
				// 402 characters. GetRecord's padding to tFixedRecLen only sets a floor.
				return GetRecord((tFixedRecLen));
			}
			set
			{
				// This resets the read cursor to the first character. Without it, a second
				// assignment would continue from where the previous parse stopped.
				PrepGetField(value);

				for (Int16 fieldNumber = 0; fieldNumber <= tFieldCount - 1; fieldNumber++)
				{
					if ((tFieldName(fieldNumber)) != "VarPortion")
					{
						// Fields are read strictly in field-number order, each taking the next
						// tFieldLength characters. tFieldStartPosition is not consulted, so the
						// order of the cases and the lengths alone decide where each value is read
						// from. Each value then goes through its property setter, so the current
						// auto-trim mode applies to parsed values too.
						tSetFieldValue(fieldNumber, GetField((tFieldLength(fieldNumber))));
					}
					else if ((tFieldName(fieldNumber)) == "VarPortion")
					{
						tSetFieldValue(fieldNumber, GetField(-1));
					}
				}
			}
		}

		#endregion // Fixed-Length String Interface to the Class

		#endregion

		/// <summary>
		/// Field access to tsRChapSecModDate
		/// RMS2 normalized Chapter/Section Data UTC Last Modified Date
		/// </summary>
		public string tsRChapSecModDate
		{
			get
			{
				return _tsRChapSecModDate;
			}
			set
			{
				// A value no longer than the field is trimmed or padded to the width, according to
				// AutoTrimFields. The same shape repeats in every property below, with the width
				// taken from tFieldLength. A null value throws here, since its Length is read
				// before anything else.
				if (value.Length <= 8)
				{
					_tsRChapSecModDate = GetAutoTrimmedField(value, 8);
					return;
				}

				// A longer value is cut to its first 8 characters and is not trimmed even when
				// auto-trim is on. For example, "  ABCDEFGH" becomes "  ABCDEF" with its leading
				// spaces kept.
				_tsRChapSecModDate = value.Substring(0, 8);
			}
		}

		/// <summary>
		/// Field access to tsRChapSecModTime
		/// RMS2 normalized Chapter/Section Data UTC Last Modified Time
		/// </summary>
		public string tsRChapSecModTime
		{
			get
			{
				return _tsRChapSecModTime;
			}
			set
			{
				if (value.Length <= 4)
				{
					_tsRChapSecModTime = GetAutoTrimmedField(value, 4);
					return;
				}

				_tsRChapSecModTime = value.Substring(0, 4);
			}
		}

		/// <summary>
		/// Field access to tsRNIBRSModDate
		/// RMS2 normalized NIBRS Map Data UTC Last Modified Date
		/// </summary>
		public string tsRNIBRSModDate
		{
			get
			{
				return _tsRNIBRSModDate;
			}
			set
			{
				if (value.Length <= 8)
				{
					_tsRNIBRSModDate = GetAutoTrimmedField(value, 8);
					return;
				}

				_tsRNIBRSModDate = value.Substring(0, 8);
			}
		}

		/// <summary>
		/// Field access to tsRNIBRSModTime
		/// RMS2 normalized NIBRS Map Data UTC Last Modified Time
		/// </summary>
		public string tsRNIBRSModTime
		{
			get
			{
				return _tsRNIBRSModTime;
			}
			set
			{
				if (value.Length <= 4)
				{
					_tsRNIBRSModTime = GetAutoTrimmedField(value, 4);
					return;
				}

				_tsRNIBRSModTime = value.Substring(0, 4);
			}
		}

		/// <summary>
		/// Field access to tsRTNarrModDate
		/// RMS2 normalized TNarr Code Data UTC Last Modified Date
		/// </summary>
		public string tsRTNarrModDate
		{
			get
			{
				return _tsRTNarrModDate;
			}
			set
			{
				if (value.Length <= 8)
				{
					_tsRTNarrModDate = GetAutoTrimmedField(value, 8);
					return;
				}

				_tsRTNarrModDate = value.Substring(0, 8);
			}
		}

		/// <summary>
		/// Field access to tsRTNarrModTime
		/// RMS2 normalized TNarr Code Data UTC Last Modified Time
		/// </summary>
		public string tsRTNarrModTime
		{
			get
			{
				return _tsRTNarrModTime;
			}
			set
			{
				if (value.Length <= 4)
				{
					_tsRTNarrModTime = GetAutoTrimmedField(value, 4);
					return;
				}

				_tsRTNarrModTime = value.Substring(0, 4);
			}
		}

		/// <summary>
		/// Field access to tsRAccDiagTModDate
		/// RMS2 normalized Accident Diagram Type Data UTC Last Modified Date
		/// </summary>
		public string tsRAccDiagTModDate
		{
			get
			{
				return _tsRAccDiagTModDate;
			}
			set
			{
				if (value.Length <= 8)
				{
					_tsRAccDiagTModDate = GetAutoTrimmedField(value, 8);
					return;
				}

				_tsRAccDiagTModDate = value.Substring(0, 8);
			}
		}

		/// <summary>
		/// Field access to tsRAccDiagTModTime
		/// RMS2 normalized Accident Diagram Type Data UTC Last Modified Time
		/// </summary>
		public string tsRAccDiagTModTime
		{
			get
			{
				return _tsRAccDiagTModTime;
			}
			set
			{
				if (value.Length <= 4)
				{
					_tsRAccDiagTModTime = GetAutoTrimmedField(value, 4);
					return;
				}

				_tsRAccDiagTModTime = value.Substring(0, 4);
			}
		}

		/// <summary>
		/// Field access to tsRDepartModDate
		/// RMS2 normalized Department Data UTC Last Modified Date
		/// </summary>
		public string tsRDepartModDate
		{
			get
			{
				return _tsRDepartModDate;
			}
			set
			{
				if (value.Length <= 8)
				{
					_tsRDepartModDate = GetAutoTrimmedField(value, 8);
					return;
				}

				_tsRDepartModDate = value.Substring(0, 8);
			}
		}

		/// <summary>
		/// Field access to tsRDepartModTime
		/// RMS2 normalized Department Data UTC Last Modified Time
		/// </summary>
		public string tsRDepartModTime
		{
			get
			{
				return _tsRDepartModTime;
			}
			set
			{
				if (value.Length <= 4)
				{
					_tsRDepartModTime = GetAutoTrimmedField(value, 4);
					return;
				}

				_tsRDepartModTime = value.Substring(0, 4);
			}
		}

		/// <summary>
		/// Field access to tsRFinalModDate
		/// RMS2 normalized Finalization Data UTC Last Modified Date
		/// </summary>
		public string tsRFinalModDate
		{
			get
			{
				return _tsRFinalModDate;
			}
			set
			{
				if (value.Length <= 8)
				{
					_tsRFinalModDate = GetAutoTrimmedField(value, 8);
					return;
				}

				_tsRFinalModDate = value.Substring(0, 8);
			}
		}

		/// <summary>
		/// Field access to tsRFinalModTime
		/// RMS2 normalized Finalization Data UTC Last Modified Time
		/// </summary>
		public string tsRFinalModTime
		{
			get
			{
				return _tsRFinalModTime;
			}
			set
			{
				if (value.Length <= 4)
				{
					_tsRFinalModTime = GetAutoTrimmedField(value, 4);
					return;
				}

				_tsRFinalModTime = value.Substring(0, 4);
			}
		}

		/// <summary>
		/// Field access to tsRDefaultsModDate
		/// RMS2 normalized Translation Defaults and Data UTC Last Modified Date
		/// </summary>
		public string tsRDefaultsModDate
		{
			get
			{
				return _tsRDefaultsModDate;
			}
			set
			{
				if (value.Length <= 8)
				{
					_tsRDefaultsModDate = GetAutoTrimmedField(value, 8);
					return;
				}

				_tsRDefaultsModDate = value.Substring(0, 8);
			}
		}

		/// <summary>
		/// Field access to tsRDefaultsModTime
		/// RMS2 normalized Translation Defaults and Data UTC Last Modified Time
		/// </summary>
		public string tsRDefaultsModTime
		{
			get
			{
				return _tsRDefaultsModTime;
			}
			set
			{
				if (value.Length <= 4)
				{
					_tsRDefaultsModTime = GetAutoTrimmedField(value, 4);
					return;
				}

				_tsRDefaultsModTime = value.Substring(0, 4);
			}
		}

		/// <summary>
		/// Field access to tsRPTicketDefModDate
		/// RMS2 normalized Print Ticket Definitions Data UTC Last Modified Date
		/// </summary>
		public string tsRPTicketDefModDate
		{
			get
			{
				return _tsRPTicketDefModDate;
			}
			set
			{
				if (value.Length <= 8)
				{
					_tsRPTicketDefModDate = GetAutoTrimmedField(value, 8);
					return;
				}

				_tsRPTicketDefModDate = value.Substring(0, 8);
			}
		}

		/// <summary>
		/// Field access to tsRPTicketDefModTime
		/// RMS2 normalized Print Ticket Definitions Data UTC Last Modified Time
		/// </summary>
		public string tsRPTicketDefModTime
		{
			get
			{
				return _tsRPTicketDefModTime;
			}
			set
			{
				if (value.Length <= 4)
				{
					_tsRPTicketDefModTime = GetAutoTrimmedField(value, 4);
					return;
				}

				_tsRPTicketDefModTime = value.Substring(0, 4);
			}
		}

		/// <summary>
		/// Field access to tsRImgBnryModDate
		/// RMS2 normalized Image Bnary Data UTC Last Modified Date
		/// </summary>
		public string tsRImgBnryModDate
		{
			get
			{
				return _tsRImgBnryModDate;
			}
			set
			{
				if (value.Length <= 8)
				{
					_tsRImgBnryModDate = GetAutoTrimmedField(value, 8);
					return;
				}

				_tsRImgBnryModDate = value.Substring(0, 8);
			}
		}

		/// <summary>
		/// Field access to tsRImgBnryModTime
		/// RMS2 normalized Image Bnary Data UTC Last Modified Time
		/// </summary>
		public string tsRImgBnryModTime
		{
			get
			{
				return _tsRImgBnryModTime;
			}
			set
			{
				if (value.Length <= 4)
				{
					_tsRImgBnryModTime = GetAutoTrimmedField(value, 4);
					return;
				}

				_tsRImgBnryModTime = value.Substring(0, 4);
			}
		}

		/// <summary>
		/// Field access to tsRNextTracAgencyCode
		/// RMS2 normalized Next Generation Tracking ORI
		/// </summary>
		public string tsRNextTracAgencyCode
		{
			get
			{
				return _tsRNextTracAgencyCode;
			}
			set
			{
				// The agency code is the only 10-character field; every other field is 8 or 4.
				if (value.Length <= 10)
				{
					_tsRNextTracAgencyCode = GetAutoTrimmedField(value, 10);
					return;
				}

				_tsRNextTracAgencyCode = value.Substring(0, 10);
			}
		}

		/// <summary>
		/// Field access to tsRNextTracMachineID
		/// RMS2 normalized Next Generation Tracking MachineID
		/// </summary>
		public string tsRNextTracMachineID
		{
			get
			{
				return _tsRNextTracMachineID;
			}
			set
			{
				if (value.Length <= 4)
				{
					_tsRNextTracMachineID = GetAutoTrimmedField(value, 4);
					return;
				}

				_tsRNextTracMachineID = value.Substring(0, 4);
			}
		}

		/// <summary>
		/// Field access to tsRNextTracLaptopNum
		/// RMS2 normalized Next Generation Tracking Laptop number
		/// </summary>
		public string tsRNextTracLaptopNum
		{
			get
			{
				return _tsRNextTracLaptopNum;
			}
			set
			{
				if (value.Length <= 4)
				{
					_tsRNextTracLaptopNum = GetAutoTrimmedField(value, 4);
					return;
				}

				_tsRNextTracLaptopNum = value.Substring(0, 4);
			}
		}

		/// <summary>
		/// Field access to tsRMailCodeModDate
		/// RMS2 normalized MCA Data UTC Last Modified Date
		/// </summary>
		public string tsRMailCodeModDate
		{
			get
			{
				return _tsRMailCodeModDate;
			}
			set
			{
				if (value.Length <= 8)
				{
					_tsRMailCodeModDate = GetAutoTrimmedField(value, 8);
					return;
				}

				_tsRMailCodeModDate = value.Substring(0, 8);
			}
		}

		/// <summary>
		/// Field access to tsRMailCodeModTime
		/// RMS2 normalized MCA Data UTC Last Modified Time
		/// </summary>
		public string tsRMailCodeModTime
		{
			get
			{
				return _tsRMailCodeModTime;
			}
			set
			{
				if (value.Length <= 4)
				{
					_tsRMailCodeModTime = GetAutoTrimmedField(value, 4);
					return;
				}

				_tsRMailCodeModTime = value.Substring(0, 4);
			}
		}

		/// <summary>
		/// Field access to tsRACDCodesModDate
		/// RMS2 normalized ACD Codes Data UTC Last Modified Date
		/// </summary>
		public string tsRACDCodesModDate
		{
			get
			{
				return _tsRACDCodesModDate;
			}
			set
			{
				if (value.Length <= 8)
				{
					_tsRACDCodesModDate = GetAutoTrimmedField(value, 8);
					return;
				}

				_tsRACDCodesModDate = value.Substring(0, 8);
			}
		}

		/// <summary>
		/// Field access to tsRACDCodesModTime
		/// RMS2 normalized ACD Codes Data UTC Last Modified Time
		/// </summary>
		public string tsRACDCodesModTime
		{
			get
			{
				return _tsRACDCodesModTime;
			}
			set
			{
				if (value.Length <= 4)
				{
					_tsRACDCodesModTime = GetAutoTrimmedField(value, 4);
					return;
				}

				_tsRACDCodesModTime = value.Substring(0, 4);
			}
		}

		/// <summary>
		/// Field access to tsRCrtDatesModDate
		/// RMS2 normalized Court Dates Data UTC Last Modified Date
		/// </summary>
		public string tsRCrtDatesModDate
		{
			get
			{
				return _tsRCrtDatesModDate;
			}
			set
			{
				if (value.Length <= 8)
				{
					_tsRCrtDatesModDate = GetAutoTrimmedField(value, 8);
					return;
				}

				_tsRCrtDatesModDate = value.Substring(0, 8);
			}
		}

		/// <summary>
		/// Field access to tsRCrtDatesModTime
		/// RMS2 normalized Court Dates Data UTC Last Modified Time
		/// </summary>
		public string tsRCrtDatesModTime
		{
			get
			{
				return _tsRCrtDatesModTime;
			}
			set
			{
				if (value.Length <= 4)
				{
					_tsRCrtDatesModTime = GetAutoTrimmedField(value, 4);
					return;
				}

				_tsRCrtDatesModTime = value.Substring(0, 4);
			}
		}

		/// <summary>
		/// Field access to tsRCrtLawJrModDate
		/// RMS2 normalized Court Dates Law Jurisdiction Data UTC Last Modified Date
		/// </summary>
		public string tsRCrtLawJrModDate
		{
			get
			{
				return _tsRCrtLawJrModDate;
			}
			set
			{
				if (value.Length <= 8)
				{
					_tsRCrtLawJrModDate = GetAutoTrimmedField(value, 8);
					return;
				}

				_tsRCrtLawJrModDate = value.Substring(0, 8);
			}
		}

		/// <summary>
		/// Field access to tsRCrtLawJrModTime
		/// RMS2 normalized Court Dates Law Jurisdiction Data UTC Last Modified Time
		/// </summary>
		public string tsRCrtLawJrModTime
		{
			get
			{
				return _tsRCrtLawJrModTime;
			}
			set
			{
				if (value.Length <= 4)
				{
					_tsRCrtLawJrModTime = GetAutoTrimmedField(value, 4);
					return;
				}

				_tsRCrtLawJrModTime = value.Substring(0, 4);
			}
		}

		/// <summary>
		/// Field access to tsRSvcModDate
		/// RMS2 normalized Service Data UTC Last Modified Date
		/// </summary>
		public string tsRSvcModDate
		{
			get
			{
				return _tsRSvcModDate;
			}
			set
			{
				if (value.Length <= 8)
				{
					_tsRSvcModDate = GetAutoTrimmedField(value, 8);
					return;
				}

				_tsRSvcModDate = value.Substring(0, 8);
			}
		}

		/// <summary>
		/// Field access to tsRSvcModTime
		/// RMS2 normalized Service Data UTC Last Modified Time
		/// </summary>
		public string tsRSvcModTime
		{
			get
			{
				return _tsRSvcModTime;
			}
			set
			{
				if (value.Length <= 4)
				{
					_tsRSvcModTime = GetAutoTrimmedField(value, 4);
					return;
				}

				_tsRSvcModTime = value.Substring(0, 4);
			}
		}

		/// <summary>
		/// Field access to tsRSvcFnlModDate
		/// RMS2 normalized Final Case Service Data UTC Last Modified Date
		/// </summary>
		public string tsRSvcFnlModDate
		{
			get
			{
				return _tsRSvcFnlModDate;
			}
			set
			{
				if (value.Length <= 8)
				{
					_tsRSvcFnlModDate = GetAutoTrimmedField(value, 8);
					return;
				}

				_tsRSvcFnlModDate = value.Substring(0, 8);
			}
		}

		/// <summary>
		/// Field access to tsRSvcFnlModTime
		/// RMS2 normalized Final Case Service Data UTC Last Modified Time
		/// </summary>
		public string tsRSvcFnlModTime
		{
			get
			{
				return _tsRSvcFnlModTime;
			}
			set
			{
				if (value.Length <= 4)
				{
					_tsRSvcFnlModTime = GetAutoTrimmedField(value, 4);
					return;
				}

				_tsRSvcFnlModTime = value.Substring(0, 4);
			}
		}

		/// <summary>
		/// Field access to tsRCaseLockModDate
		/// RMS2 normalized Case Lock Data UTC Last Modified Date
		/// </summary>
		public string tsRCaseLockModDate
		{
			get
			{
				return _tsRCaseLockModDate;
			}
			set
			{
				if (value.Length <= 8)
				{
					_tsRCaseLockModDate = GetAutoTrimmedField(value, 8);
					return;
				}

				_tsRCaseLockModDate = value.Substring(0, 8);
			}
		}

		/// <summary>
		/// Field access to tsRCaseLockModTime
		/// RMS2 normalized Case Lock Data UTC Last Modified Time
		/// </summary>
		public string tsRCaseLockModTime
		{
			get
			{
				return _tsRCaseLockModTime;
			}
			set
			{
				if (value.Length <= 4)
				{
					_tsRCaseLockModTime = GetAutoTrimmedField(value, 4);
					return;
				}

				_tsRCaseLockModTime = value.Substring(0, 4);
			}
		}

		/// <summary>
		/// Field access to tsRGangModDate
		/// RMS2 normalized Gang UTC Last Modified Date
		/// </summary>
		public string tsRGangModDate
		{
			get
			{
				return _tsRGangModDate;
			}
			set
			{
				if (value.Length <= 8)
				{
					_tsRGangModDate = GetAutoTrimmedField(value, 8);
					return;
				}

				_tsRGangModDate = value.Substring(0, 8);
			}
		}

		/// <summary>
		/// Field access to tsRGangModTime
		/// RMS2 normalized Gang UTC Last Modified Time
		/// </summary>
		public string tsRGangModTime
		{
			get
			{
				return _tsRGangModTime;
			}
			set
			{
				if (value.Length <= 4)
				{
					_tsRGangModTime = GetAutoTrimmedField(value, 4);
					return;
				}

				_tsRGangModTime = value.Substring(0, 4);
			}
		}

		/// <summary>
		/// Field access to tsRGangInfoModDate
		/// RMS2 normalized Gang Information UTC Last Modified Date
		/// </summary>
		public string tsRGangInfoModDate
		{
			get
			{
				return _tsRGangInfoModDate;
			}
			set
			{
				if (value.Length <= 8)
				{
					_tsRGangInfoModDate = GetAutoTrimmedField(value, 8);
					return;
				}

				_tsRGangInfoModDate = value.Substring(0, 8);
			}
		}

		/// <summary>
		/// Field access to tsRGangInfoModTime
		/// RMS2 normalized Gang Information UTC Last Modified Time
		/// </summary>
		public string tsRGangInfoModTime
		{
			get
			{
				return _tsRGangInfoModTime;
			}
			set
			{
				if (value.Length <= 4)
				{
					_tsRGangInfoModTime = GetAutoTrimmedField(value, 4);
					return;
				}

				_tsRGangInfoModTime = value.Substring(0, 4);
			}
		}

		/// <summary>
		/// Field access to tsRGangCodeModDate
		/// RMS2 normalized Gang Information Codes Data UTC Last Modified Date
		/// </summary>
		public string tsRGangCodeModDate
		{
			get
			{
				return _tsRGangCodeModDate;
			}
			set
			{
				if (value.Length <= 8)
				{
					_tsRGangCodeModDate = GetAutoTrimmedField(value, 8);
					return;
				}

				_tsRGangCodeModDate = value.Substring(0, 8);
			}
		}

		/// <summary>
		/// Field access to tsRGangCodeModTime
		/// RMS2 normalized Gang Information Codes Data UTC Last Modified Time
		/// </summary>
		public string tsRGangCodeModTime
		{
			get
			{
				return _tsRGangCodeModTime;
			}
			set
			{
				if (value.Length <= 4)
				{
					_tsRGangCodeModTime = GetAutoTrimmedField(value, 4);
					return;
				}

				_tsRGangCodeModTime = value.Substring(0, 4);
			}
		}

		/// <summary>
		/// Field access to tsRGangImgModDate
		/// RMS2 normalized Gang Information Image Binary Data UTC Last Modified Date
		/// </summary>
		public string tsRGangImgModDate
		{
			get
			{
				return _tsRGangImgModDate;
			}
			set
			{
				if (value.Length <= 8)
				{
					_tsRGangImgModDate = GetAutoTrimmedField(value, 8);
					return;
				}

				_tsRGangImgModDate = value.Substring(0, 8);
			}
		}

		/// <summary>
		/// Field access to tsRGangImgModTime
		/// RMS2 normalized Gang Information Image Binary Data UTC Last Modified Time
		/// </summary>
		public string tsRGangImgModTime
		{
			get
			{
				return _tsRGangImgModTime;
			}
			set
			{
				if (value.Length <= 4)
				{
					_tsRGangImgModTime = GetAutoTrimmedField(value, 4);
					return;
				}

				_tsRGangImgModTime = value.Substring(0, 4);
			}
		}

		/// <summary>
		/// Field access to tsRGangMemModDate
		/// RMS2 normalized Gang Member Data UTC Last Modified Date
		/// </summary>
		public string tsRGangMemModDate
		{
			get
			{
				return _tsRGangMemModDate;
			}
			set
			{
				if (value.Length <= 8)
				{
					_tsRGangMemModDate = GetAutoTrimmedField(value, 8);
					return;
				}

				_tsRGangMemModDate = value.Substring(0, 8);
			}
		}

		/// <summary>
		/// Field access to tsRGangMemModTime
		/// RMS2 normalized Gang Member Data UTC Last Modified Time
		/// </summary>
		public string tsRGangMemModTime
		{
			get
			{
				return _tsRGangMemModTime;
			}
			set
			{
				if (value.Length <= 4)
				{
					_tsRGangMemModTime = GetAutoTrimmedField(value, 4);
					return;
				}

				_tsRGangMemModTime = value.Substring(0, 4);
			}
		}

		/// <summary>
		/// Field access to tsRGangNmsModDate
		/// RMS2 normalized Gang NMS Data UTC Last Modified Date
		/// </summary>
		public string tsRGangNmsModDate
		{
			get
			{
				return _tsRGangNmsModDate;
			}
			set
			{
				if (value.Length <= 8)
				{
					_tsRGangNmsModDate = GetAutoTrimmedField(value, 8);
					return;
				}

				_tsRGangNmsModDate = value.Substring(0, 8);
			}
		}

		/// <summary>
		/// Field access to tsRGangNmsModTime
		/// RMS2 normalized Gang NMS Data UTC Last Modified Time
		/// </summary>
		public string tsRGangNmsModTime
		{
			get
			{
				return _tsRGangNmsModTime;
			}
			set
			{
				if (value.Length <= 4)
				{
					_tsRGangNmsModTime = GetAutoTrimmedField(value, 4);
					return;
				}

				_tsRGangNmsModTime = value.Substring(0, 4);
			}
		}

		/// <summary>
		/// Field access to tsRGangLocsModDate
		/// RMS2 normalized Gang Location Data UTC Last Modified Date
		/// </summary>
		public string tsRGangLocsModDate
		{
			get
			{
				return _tsRGangLocsModDate;
			}
			set
			{
				if (value.Length <= 8)
				{
					_tsRGangLocsModDate = GetAutoTrimmedField(value, 8);
					return;
				}

				_tsRGangLocsModDate = value.Substring(0, 8);
			}
		}

		/// <summary>
		/// Field access to tsRGangLocsModTime
		/// RMS2 normalized Gang Location Data UTC Last Modified Time
		/// </summary>
		public string tsRGangLocsModTime
		{
			get
			{
				return _tsRGangLocsModTime;
			}
			set
			{
				if (value.Length <= 4)
				{
					_tsRGangLocsModTime = GetAutoTrimmedField(value, 4);
					return;
				}

				_tsRGangLocsModTime = value.Substring(0, 4);
			}
		}

		/// <summary>
		/// Field access to tsRGangMemAModDate
		/// RMS2 normalized Gang Member Association Data UTC Last Modified Date
		/// </summary>
		public string tsRGangMemAModDate
		{
			get
			{
				return _tsRGangMemAModDate;
			}
			set
			{
				if (value.Length <= 8)
				{
					_tsRGangMemAModDate = GetAutoTrimmedField(value, 8);
					return;
				}

				_tsRGangMemAModDate = value.Substring(0, 8);
			}
		}

		/// <summary>
		/// Field access to tsRGangMemAModTime
		/// RMS2 normalized Gang Member Association Data UTC Last Modified Time
		/// </summary>
		public string tsRGangMemAModTime
		{
			get
			{
				return _tsRGangMemAModTime;
			}
			set
			{
				if (value.Length <= 4)
				{
					_tsRGangMemAModTime = GetAutoTrimmedField(value, 4);
					return;
				}

				_tsRGangMemAModTime = value.Substring(0, 4);
			}
		}

		/// <summary>
		/// Field access to tsRGangCritModDate
		/// RMS2 normalized Gang Criteria Data UTC Last Modified Date
		/// </summary>
		public string tsRGangCritModDate
		{
			get
			{
				return _tsRGangCritModDate;
			}
			set
			{
				if (value.Length <= 8)
				{
					_tsRGangCritModDate = GetAutoTrimmedField(value, 8);
					return;
				}

				_tsRGangCritModDate = value.Substring(0, 8);
			}
		}

		/// <summary>
		/// Field access to tsRGangCritModTime
		/// RMS2 normalized Gang Criteria Data UTC Last Modified Time
		/// </summary>
		public string tsRGangCritModTime
		{
			get
			{
				return _tsRGangCritModTime;
			}
			set
			{
				if (value.Length <= 4)
				{
					_tsRGangCritModTime = GetAutoTrimmedField(value, 4);
					return;
				}

				_tsRGangCritModTime = value.Substring(0, 4);
			}
		}

		/// <summary>
		/// Field access to tsRGangRMS2ModDate
		/// RMS2 normalized Gang RMS 2 Specific Data UTC Last Modified Date
		/// </summary>
		public string tsRGangRMS2ModDate
		{
			get
			{
				return _tsRGangRMS2ModDate;
			}
			set
			{
				if (value.Length <= 8)
				{
					_tsRGangRMS2ModDate = GetAutoTrimmedField(value, 8);
					return;
				}

				_tsRGangRMS2ModDate = value.Substring(0, 8);
			}
		}

		/// <summary>
		/// Field access to tsRGangRMS2ModTime
		/// RMS2 normalized Gang RMS 2 Specific Data UTC Last Modified Time
		/// </summary>
		public string tsRGangRMS2ModTime
		{
			get
			{
				return _tsRGangRMS2ModTime;
			}
			set
			{
				if (value.Length <= 4)
				{
					_tsRGangRMS2ModTime = GetAutoTrimmedField(value, 4);
					return;
				}

				_tsRGangRMS2ModTime = value.Substring(0, 4);
			}
		}

		/// <summary>
		/// Field access to tsRCrtDateAModDate
		/// RMS2 normalized Court Date Association Data UTC Last Modified Date
		/// </summary>
		public string tsRCrtDateAModDate
		{
			get
			{
				return _tsRCrtDateAModDate;
			}
			set
			{
				if (value.Length <= 8)
				{
					_tsRCrtDateAModDate = GetAutoTrimmedField(value, 8);
					return;
				}

				_tsRCrtDateAModDate = value.Substring(0, 8);
			}
		}

		/// <summary>
		/// Field access to tsRCrtDateAModTime
		/// RMS2 normalized Court Date Association Data UTC Last Modified Time
		/// </summary>
		public string tsRCrtDateAModTime
		{
			get
			{
				return _tsRCrtDateAModTime;
			}
			set
			{
				if (value.Length <= 4)
				{
					_tsRCrtDateAModTime = GetAutoTrimmedField(value, 4);
					return;
				}

				_tsRCrtDateAModTime = value.Substring(0, 4);
			}
		}

		/// <summary>
		/// Field access to tsRSolvCritModDate
		/// RMS2 normalized Solvability Criteria Data UTC Last Modified Date
		/// </summary>
		public string tsRSolvCritModDate
		{
			get
			{
				return _tsRSolvCritModDate;
			}
			set
			{
				if (value.Length <= 8)
				{
					_tsRSolvCritModDate = GetAutoTrimmedField(value, 8);
					return;
				}

				_tsRSolvCritModDate = value.Substring(0, 8);
			}
		}

		/// <summary>
		/// Field access to tsRSolvCritModTime
		/// RMS2 normalized Solvability Criteria Data UTC Last Modified Time
		/// </summary>
		public string tsRSolvCritModTime
		{
			get
			{
				return _tsRSolvCritModTime;
			}
			set
			{
				if (value.Length <= 4)
				{
					_tsRSolvCritModTime = GetAutoTrimmedField(value, 4);
					return;
				}

				_tsRSolvCritModTime = value.Substring(0, 4);
			}
		}

		/// <summary>
		/// Field access to tsRCaseSeqModDate
		/// RMS2 normalized Case Sequence Data UTC Last Modified Date
		/// </summary>
		public string tsRCaseSeqModDate
		{
			get
			{
				return _tsRCaseSeqModDate;
			}
			set
			{
				if (value.Length <= 8)
				{
					_tsRCaseSeqModDate = GetAutoTrimmedField(value, 8);
					return;
				}

				_tsRCaseSeqModDate = value.Substring(0, 8);
			}
		}

		/// <summary>
		/// Field access to tsRCaseSeqModTime
		/// RMS2 normalized Case Sequence Data UTC Last Modified Time
		/// </summary>
		public string tsRCaseSeqModTime
		{
			get
			{
				return _tsRCaseSeqModTime;
			}
			set
			{
				if (value.Length <= 4)
				{
					_tsRCaseSeqModTime = GetAutoTrimmedField(value, 4);
					return;
				}

				_tsRCaseSeqModTime = value.Substring(0, 4);
			}
		}

		/// <summary>
		/// Field access to tsRRelLawModDate
		/// RMS2 normalized Related Case Law Data UTC Last Modified Date
		/// </summary>
		public string tsRRelLawModDate
		{
			get
			{
				return _tsRRelLawModDate;
			}
			set
			{
				if (value.Length <= 8)
				{
					_tsRRelLawModDate = GetAutoTrimmedField(value, 8);
					return;
				}

				_tsRRelLawModDate = value.Substring(0, 8);
			}
		}

		/// <summary>
		/// Field access to tsRRelLawModTime
		/// RMS2 normalized Related Case Law Data UTC Last Modified Time
		/// </summary>
		public string tsRRelLawModTime
		{
			get
			{
				return _tsRRelLawModTime;
			}
			set
			{
				if (value.Length <= 4)
				{
					_tsRRelLawModTime = GetAutoTrimmedField(value, 4);
					return;
				}

				_tsRRelLawModTime = value.Substring(0, 4);
			}
		}

		/// <summary>
		/// Field access to tsRNEXTCITModDate
		/// RMS2 normalized NEXTCIT/CITAR Data UTC Last Modified Date
		/// </summary>
		public string tsRNEXTCITModDate
		{
			get
			{
				return _tsRNEXTCITModDate;
			}
			set
			{
				if (value.Length <= 8)
				{
					_tsRNEXTCITModDate = GetAutoTrimmedField(value, 8);
					return;
				}

				_tsRNEXTCITModDate = value.Substring(0, 8);
			}
		}

		/// <summary>
		/// Field access to tsRNEXTCITModTime
		/// RMS2 normalized NEXTCIT/CITAR Data UTC Last Modified Time
		/// </summary>
		public string tsRNEXTCITModTime
		{
			get
			{
				return _tsRNEXTCITModTime;
			}
			set
			{
				if (value.Length <= 4)
				{
					_tsRNEXTCITModTime = GetAutoTrimmedField(value, 4);
					return;
				}

				_tsRNEXTCITModTime = value.Substring(0, 4);
			}
		}

		/// <summary>
		/// Field access to tsRFinalRMSModDate
		/// RMS2 normalized Final Case RMS Data UTC Last Modified Date
		/// </summary>
		public string tsRFinalRMSModDate
		{
			get
			{
				return _tsRFinalRMSModDate;
			}
			set
			{
				if (value.Length <= 8)
				{
					_tsRFinalRMSModDate = GetAutoTrimmedField(value, 8);
					return;
				}

				_tsRFinalRMSModDate = value.Substring(0, 8);
			}
		}

		/// <summary>
		/// Field access to tsRFinalRMSModTime
		/// RMS2 normalized Final Case RMS Data UTC Last Modified Time
		/// </summary>
		public string tsRFinalRMSModTime
		{
			get
			{
				return _tsRFinalRMSModTime;
			}
			set
			{
				if (value.Length <= 4)
				{
					_tsRFinalRMSModTime = GetAutoTrimmedField(value, 4);
					return;
				}

				_tsRFinalRMSModTime = value.Substring(0, 4);
			}
		}

		/// <summary>
		/// Auto-trim or pad with spaces all fields (default is false)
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
				// Reassigning the buffer to itself runs every field back through its property
				// setter, so stored values are reformatted under the new mode. Turning trimming on
				// shrinks a padded agency code "AB12      " to "AB12", and turning it off pads it
				// back to 10 characters. The flag must be assigned first, or the re-parse would
				// apply the old mode.
				tRecBuffer = tRecBuffer;
			}
		}

		/// <summary>
		/// Perform auto-trim or pad with spaces according to the field length
		/// </summary>
		/// <param name="fieldValue"></param>
		/// <param name="fieldLength"></param>
		private string GetAutoTrimmedField(string fieldValue, Int16 fieldLength)
		{
			// Trim strips leading as well as trailing whitespace, so a value with leading spaces
			// loses them in trim mode and sits left-aligned in the buffer. PadRight never
			// shortens, so a value that is already at least fieldLength long comes back unchanged;
			// the setters send only values no longer than the width.
			return (_autoTrimFields == true) ? fieldValue.Trim() : fieldValue.PadRight(fieldLength);
		}

		#region Record Processing Routines

		/// <summary>
		/// Private member variables used only for string processing
		/// </summary>
		private String _recordToSplit;
		/// <summary>
		/// This is the 1-based read position into _recordToSplit, or -1 once the record is used up.
		/// It reaches at most 403 for a full record, well inside Int16.
		/// </summary>
		private Int16 _nextStartField;
		private String _recordToBuild;

		/// <summary>
		/// Initialize the record-building private string
		/// </summary>
		private void PrepAddToRecord()
		{
			_recordToBuild = String.Empty;
		}

		/// <summary>
		/// Add the field in a char format to the record
		/// </summary>
		/// <param name="field">Field to add</param>
		/// <param name="fieldLength">Maximum field length</param>
		private void AddToRecord(String field, Int16 fieldLength)
		{
			// A positive length pads the field, while zero or a negative length appends it
			// unchanged. Neither branch truncates.
			_recordToBuild = (fieldLength > 0) ? (_recordToBuild + field.PadRight(fieldLength)) : (_recordToBuild + field);
		}

		/// <summary>
		/// Initialize the fields from a fixed record
		/// </summary>
		/// <param name="entireRecord">The record</param>
		private void PrepGetField(String entireRecord)
		{
			_recordToSplit = entireRecord;
			// The cursor is 1-based, unlike the 0-based tFieldStartPosition values. A value of 1
			// means the first character, and -1 means the record is exhausted.
			_nextStartField = 1;
		}

		/// <summary>
		/// Separate a field off the fixed record
		/// </summary>
		/// <param name="fieldLength">The record size</param>
		/// <returns>Retulting pulled substring</returns>
		private String GetField(Int16 fieldLength)
		{
			String tempField = String.Empty;

			try
			{
				// Once the cursor is -1, every further call returns an empty string without
				// reading the record.
				if (_nextStartField > 0)
				{
					if (fieldLength > 0)
					{
						// Substring throws when the record is shorter than this field needs, and
						// the catch below then ends the parse. With a 100-character record, fields
						// 0 to 15 fill the first 96 characters. Field 16 would need characters 97
						// to 104, so it and every later field come back empty.
						tempField = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
						_nextStartField += fieldLength;

						// After the last field of a 402-character record the cursor is 403, past
						// the end, so it becomes -1. In a longer record the cursor stays positive,
						// but the buffer setter stops after field 66, so characters past 402 are
						// not read.
						if (_nextStartField > _recordToSplit.Length)
						{
							_nextStartField = -1;
						}
					}
					else
					{
						// A non-positive length takes the rest of the record and ends the parse.
						tempField = _recordToSplit.Substring(_nextStartField - 1);
						_nextStartField = -1;
					}
				}
			}
			catch
			{
				// This is also reached for a null record, since Substring is then called on null.
				// The parse ends, and this field and all later ones come back empty.
				_nextStartField = -1;
				return String.Empty;
			}
			return tempField;
		}

		/// <summary>
		/// Finish building the fixed record
		/// </summary>
		/// <param name="smallestLength">Minimum allowable record length</param>
		/// <returns>Resulting record</returns>
		private String GetRecord(Int16 smallestLength)
		{
			String tmpRecord = String.Empty;

			// Shorter records are padded with spaces up to smallestLength. Records at or above it,
			// and any record when smallestLength is not positive, are returned unchanged.
			if (_recordToBuild.Length < smallestLength)
			{
				if (smallestLength > 0)
				{
					tmpRecord = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
				}
				else
				{
					tmpRecord = _recordToBuild;
				}
			}
			else
			{
				tmpRecord = _recordToBuild;
			}

			return tmpRecord;			
		}

		#endregion // Record Processing Routines
	}
}
