/*
 * Maps a 459-character fixed-width text record of 71 string fields to and from one property per
 * field. Four index-keyed tables give each field's name, 0-based start offset and width, and
 * tGetFieldValue/tSetFieldValue route an index to its property. Reading tRecBuffer walks indexes
 * 0–70, pads each value to its width and concatenates the results. Writing tRecBuffer cuts the
 * input into consecutive slices of those widths and passes each slice through the property
 * setters. The setters cut overlong values and either pad or trim the rest, according to
 * AutoTrimFields. tClearRec, tClone and the AutoTrimFields setter reuse these same paths, so the
 * width table, the start table and the 459 total must stay consistent.
 */
using System;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Common;

namespace QuaveVik.Zalvero.Common.Objects
{
	/// <summary>
	/// Class for FDEPART transmission/reception.
	/// </summary>
	[Serializable()]
	public class FDepartString : IDisposable, IZalveroCommonObject
	{
		#region Dispose Code

		/// <summary>
		/// Set by the first Dispose call so that later calls return early.
		/// </summary>
		private bool _disposed = false;

		/// <summary>
		/// Public implementation of Dispose pattern callable by consumers. 
		/// </summary>
		public void Dispose()
		{
			// Dispose(true) only flips the flag; the fields shown are strings and value types, so
			// there is nothing else to release.
			Dispose(true);
			// Asks the runtime to skip finalization for this instance once it has been explicitly
			// disposed.
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// Protected implementation of Dispose pattern. 
		/// </summary>
		/// <param name="disposing"></param>
		private void Dispose(bool disposing)
		{
			// This guard makes repeated Dispose calls harmless: the first call sets the flag and
			// every later call returns here.
			if (_disposed)
				return;

			_disposed = true;
		}

		#endregion

		#region Automatic Code

		#region Public Definition Method

		/// <summary>
		/// Returns the name of the field at the supplied index
		/// </summary>
		/// <param name="fieldNumber">The subscript of the field</param>
		/// <returns>The name of the field</returns>
		public string tFieldName (short fieldNumber)
		{
			// Index-to-name table for indexes 0 through 70. The case order is the order of the
			// fields in the record, and it must match tFieldByName, tFieldStartPosition,
			// tFieldLength and both get/set dispatchers case for case. Each name equals its
			// property name; for example, index 8 names the FDID property.
			switch (fieldNumber)
			{
				case 0:
					return "DeptName";
				case 1:
					return "Address1";
				case 2:
					return "Address2";
				case 3:
					return "City";
				case 4:
					return "State";
				case 5:
					return "Zip";
				case 6:
					return "County";
				case 7:
					return "Phone";
				case 8:
					return "FDID";
				case 9:
					return "Population";
				case 10:
					return "Source";
				case 11:
					return "NumFulltime";
				case 12:
					return "NumPaidVolunteer";
				case 13:
					return "NumUnpaidVolunteer";
				case 14:
					return "FIPSStateCode";
				case 15:
					return "FIPSCountyCode";
				case 16:
					return "TotalFiresSubmited";
				case 17:
					return "TotalNonfiresSubmitted";
				case 18:
					return "LastNIFRSerror";
				case 19:
					return "LastNIFRSgen";
				case 20:
					return "NIFRSbegin";
				case 21:
					return "CasePrefix";
				case 22:
					return "NextIncident";
				case 23:
					return "NextEMS";
				case 24:
					return "NextImage";
				case 25:
					return "Area";
				case 26:
					return "Exchange";
				case 27:
					return "Jur";
				case 28:
					return "SecurityYN";
				case 29:
					return "GeoYN";
				case 30:
					return "UseMailYN";
				case 31:
					return "AllowResetYN";
				case 32:
					return "AllowCaseNumGenYNM";
				case 33:
					return "LocalAreaNetworkYN";
				case 34:
					return "ZALVERORegString";
				case 35:
					return "ImagingOption";
				case 36:
					return "UseDivisionsYN";
				case 37:
					return "FireAssYN";
				case 38:
					return "FireAttendYN";
				case 39:
					return "AllowAllThatApplyYN";
				case 40:
					return "FireLiteYN";
				case 41:
					return "FireEquipYN";
				case 42:
					return "RespJur";
				case 43:
					return "CentralFireDBYN";
				case 44:
					return "NIFRS5";
				case 45:
					return "Fax";
				case 46:
					return "UseNarr";
				case 47:
					return "UseNFIRS6";
				case 48:
					return "UseNFIRS7";
				case 49:
					return "UseNFIRS9";
				case 50:
					return "UseNFIRS10";
				case 51:
					return "UseNFIRS11";
				case 52:
					return "UseNFIRSPT";
				case 53:
					return "NoGreyScaleYN";
				case 54:
					return "GeoForceIntersectionYN";
				case 55:
					return "MapYN";
				case 56:
					return "DispatchMapFMSYN";
				case 57:
					return "UseSecondMailLogonYN";
				case 58:
					return "MobileActivated";
				case 59:
					return "UseSubdivisionsYN";
				case 60:
					return "TimeOffOnTheFlyYN";
				case 61:
					return "NotUsed";
				case 62:
					return "FMSIntYN";
				case 63:
					return "UseTxtToSpkYN";
				case 64:
					return "ExportAttendance";
				case 65:
					return "UseCaseManagementYN";
				case 66:
					return "MaximumFileSize";
				case 67:
					return "FileSizeUnitType";
				case 68:
					return "AllowLoginFromCad";
				case 69:
					return "AllowAgenciesToViewAttend";
				case 70:
					return "Filler";
			}
			// Any index outside 0–70, including a negative one, yields an empty string rather than
			// an exception.
			return string.Empty;
		}

		/// <summary>
		/// Returns the index of the field with the supplied field name.
		/// </summary>
		/// <param name="fieldName">Name of the field to check.</param>
		/// <returns>The field index, or -1 if the name was not found.</returns>
		public short tFieldByName (string fieldName)
		{
			// Inverse of tFieldName. The match is exact and case-sensitive, so "Zip" gives 5 while
			// "zip" gives -1. A null name matches no case and also falls through to -1.
			switch (fieldName)
			{
				case "DeptName":
					return 0;
				case "Address1":
					return 1;
				case "Address2":
					return 2;
				case "City":
					return 3;
				case "State":
					return 4;
				case "Zip":
					return 5;
				case "County":
					return 6;
				case "Phone":
					return 7;
				case "FDID":
					return 8;
				case "Population":
					return 9;
				case "Source":
					return 10;
				case "NumFulltime":
					return 11;
				case "NumPaidVolunteer":
					return 12;
				case "NumUnpaidVolunteer":
					return 13;
				case "FIPSStateCode":
					return 14;
				case "FIPSCountyCode":
					return 15;
				case "TotalFiresSubmited":
					return 16;
				case "TotalNonfiresSubmitted":
					return 17;
				case "LastNIFRSerror":
					return 18;
				case "LastNIFRSgen":
					return 19;
				case "NIFRSbegin":
					return 20;
				case "CasePrefix":
					return 21;
				case "NextIncident":
					return 22;
				case "NextEMS":
					return 23;
				case "NextImage":
					return 24;
				case "Area":
					return 25;
				case "Exchange":
					return 26;
				case "Jur":
					return 27;
				case "SecurityYN":
					return 28;
				case "GeoYN":
					return 29;
				case "UseMailYN":
					return 30;
				case "AllowResetYN":
					return 31;
				case "AllowCaseNumGenYNM":
					return 32;
				case "LocalAreaNetworkYN":
					return 33;
				case "ZALVERORegString":
					return 34;
				case "ImagingOption":
					return 35;
				case "UseDivisionsYN":
					return 36;
				case "FireAssYN":
					return 37;
				case "FireAttendYN":
					return 38;
				case "AllowAllThatApplyYN":
					return 39;
				case "FireLiteYN":
					return 40;
				case "FireEquipYN":
					return 41;
				case "RespJur":
					return 42;
				case "CentralFireDBYN":
					return 43;
				case "NIFRS5":
					return 44;
				case "Fax":
					return 45;
				case "UseNarr":
					return 46;
				case "UseNFIRS6":
					return 47;
				case "UseNFIRS7":
					return 48;
				case "UseNFIRS9":
					return 49;
				case "UseNFIRS10":
					return 50;
				case "UseNFIRS11":
					return 51;
				case "UseNFIRSPT":
					return 52;
				case "NoGreyScaleYN":
					return 53;
				case "GeoForceIntersectionYN":
					return 54;
				case "MapYN":
					return 55;
				case "DispatchMapFMSYN":
					return 56;
				case "UseSecondMailLogonYN":
					return 57;
				case "MobileActivated":
					return 58;
				case "UseSubdivisionsYN":
					return 59;
				case "TimeOffOnTheFlyYN":
					return 60;
				case "NotUsed":
					return 61;
				case "FMSIntYN":
					return 62;
				case "UseTxtToSpkYN":
					return 63;
				case "ExportAttendance":
					return 64;
				case "UseCaseManagementYN":
					return 65;
				case "MaximumFileSize":
					return 66;
				case "FileSizeUnitType":
					return 67;
				case "AllowLoginFromCad":
					return 68;
				case "AllowAgenciesToViewAttend":
					return 69;
				case "Filler":
					return 70;
			}
			// Callers must check for -1 before passing the result to the other index-keyed
			// methods, which treat it as out of range and return empty strings or zero.
			return -1;
		}

		/// <summary>
		/// Returns the starting position of the field at the specified index.
		/// </summary>
		/// <param name="fieldNumber">The index of the field.</param>
		/// <returns>The starting position of the field.</returns>
		public short tFieldStartPosition (short fieldNumber)
		{
			// 0-based character offsets of each field in the record. Each entry equals the
			// previous start plus the previous width from tFieldLength; for example, Address1
			// starts at 60 because DeptName fills 0–59. tRecBuffer derives positions by walking
			// the widths in order and does not read this table, so both tables must be edited
			// together.
			switch (fieldNumber)
			{
				case 0:
					return 0;
				case 1:
					return 60;
				case 2:
					return 85;
				case 3:
					return 110;
				case 4:
					return 135;
				case 5:
					return 137;
				case 6:
					return 147;
				case 7:
					return 172;
				case 8:
					return 186;
				case 9:
					return 191;
				case 10:
					return 198;
				case 11:
					return 199;
				case 12:
					return 203;
				case 13:
					return 207;
				case 14:
					return 211;
				case 15:
					return 213;
				case 16:
					return 216;
				case 17:
					return 224;
				case 18:
					return 232;
				case 19:
					return 240;
				case 20:
					return 248;
				case 21:
					return 256;
				case 22:
					return 259;
				case 23:
					return 267;
				case 24:
					return 275;
				case 25:
					return 285;
				case 26:
					return 288;
				case 27:
					return 291;
				case 28:
					return 294;
				case 29:
					return 295;
				case 30:
					return 296;
				case 31:
					return 297;
				case 32:
					return 298;
				case 33:
					return 299;
				case 34:
					return 300;
				// ZALVERORegString fills 300–360 (61 characters), so ImagingOption begins at 361.
				case 35:
					return 361;
				case 36:
					return 362;
				case 37:
					return 363;
				case 38:
					return 364;
				case 39:
					return 365;
				case 40:
					return 366;
				case 41:
					return 367;
				case 42:
					return 368;
				case 43:
					return 371;
				case 44:
					return 372;
				case 45:
					return 373;
				case 46:
					return 387;
				case 47:
					return 388;
				case 48:
					return 389;
				case 49:
					return 390;
				case 50:
					return 391;
				case 51:
					return 392;
				case 52:
					return 393;
				case 53:
					return 394;
				case 54:
					return 395;
				case 55:
					return 396;
				case 56:
					return 397;
				case 57:
					return 398;
				case 58:
					return 399;
				case 59:
					return 400;
				case 60:
					return 401;
				case 61:
					return 402;
				// NotUsed is 8 wide (402–409), which is why the next start jumps from 402 to 410.
				case 62:
					return 410;
				case 63:
					return 411;
				case 64:
					return 412;
				case 65:
					return 413;
				case 66:
					return 414;
				case 67:
					return 417;
				case 68:
					return 418;
				case 69:
					return 419;
				// Filler starts at 420 and, with its 39-character width, ends at 458, the last
				// position of the 459-character record.
				case 70:
					return 420;
			}
			// An out-of-range index returns 0, which is also DeptName's real start, so validate
			// the index first when the offset matters.
			return 0;
		}

		/// <summary>
		/// Returns the length of the field at the specified index.
		/// </summary>
		/// <param name="fieldNumber">The index of the field.</param>
		/// <returns>The length of the field.</returns>
		public short tFieldLength (short fieldNumber)
		{
			// Widths of the fields; each property setter cuts to the same number. The 71 widths
			// sum to 459, the value of _fixedRecordLength. Changing one width moves the start
			// offset of every later field and changes how every later field is parsed.
			switch (fieldNumber)
			{
				case 0:
					return 60;
				case 1:
					return 25;
				case 2:
					return 25;
				case 3:
					return 25;
				case 4:
					return 2;
				case 5:
					return 10;
				case 6:
					return 25;
				case 7:
					return 14;
				case 8:
					return 5;
				case 9:
					return 7;
				case 10:
					return 1;
				case 11:
					return 4;
				case 12:
					return 4;
				case 13:
					return 4;
				case 14:
					return 2;
				case 15:
					return 3;
				case 16:
					return 8;
				case 17:
					return 8;
				case 18:
					return 8;
				case 19:
					return 8;
				case 20:
					return 8;
				case 21:
					return 3;
				case 22:
					return 8;
				case 23:
					return 8;
				case 24:
					return 10;
				case 25:
					return 3;
				case 26:
					return 3;
				case 27:
					return 3;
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
					return 1;
				case 34:
					// ZALVERORegString is the widest slot after DeptName; a change here shifts
					// offsets 361 onward.
					return 61;
				case 35:
					return 1;
				case 36:
					return 1;
				case 37:
					return 1;
				case 38:
					return 1;
				case 39:
					return 1;
				case 40:
					return 1;
				case 41:
					return 1;
				case 42:
					return 3;
				case 43:
					return 1;
				case 44:
					return 1;
				case 45:
					return 14;
				case 46:
					return 1;
				case 47:
					return 1;
				case 48:
					return 1;
				case 49:
					return 1;
				case 50:
					return 1;
				case 51:
					return 1;
				case 52:
					return 1;
				case 53:
					return 1;
				case 54:
					return 1;
				case 55:
					return 1;
				case 56:
					return 1;
				case 57:
					return 1;
				case 58:
					return 1;
				case 59:
					return 1;
				case 60:
					return 1;
				case 61:
					return 8;
				case 62:
					return 1;
				case 63:
					return 1;
				case 64:
					return 1;
				case 65:
					return 1;
				case 66:
					return 3;
				case 67:
					return 1;
				case 68:
					return 1;
				case 69:
					return 1;
				case 70:
					// Filler takes the 39 characters left after the last one-character field,
					// bringing the total to 459.
					return 39;
			}
			// Unknown indexes report width 0. tRecBuffer does not reach this line, because it
			// loops only from 0 to tFieldCount - 1.
			return 0;
		}

		/// <summary>
		/// Extracts and returns the value of the field at the specified index.
		/// </summary>
		/// <param name="fieldNumber">The index of the field.</param>
		/// <returns>The string representation of the field.</returns>
		public string tGetFieldValue (short fieldNumber)
		{
			// Routes an index to its property getter, so the value comes back as stored. It is
			// full width when AutoTrimFields is off, or trimmed when it is on, with one exception:
			// a field never assigned still holds its initial empty string.
			switch (fieldNumber)
			{
				case 0:
					return DeptName;
				case 1:
					return Address1;
				case 2:
					return Address2;
				case 3:
					return City;
				case 4:
					return State;
				case 5:
					return Zip;
				case 6:
					return County;
				case 7:
					return Phone;
				case 8:
					return FDID;
				case 9:
					return Population;
				case 10:
					return Source;
				case 11:
					return NumFulltime;
				case 12:
					return NumPaidVolunteer;
				case 13:
					return NumUnpaidVolunteer;
				case 14:
					return FIPSStateCode;
				case 15:
					return FIPSCountyCode;
				case 16:
					return TotalFiresSubmited;
				case 17:
					return TotalNonfiresSubmitted;
				case 18:
					return LastNIFRSerror;
				case 19:
					return LastNIFRSgen;
				case 20:
					return NIFRSbegin;
				case 21:
					return CasePrefix;
				case 22:
					return NextIncident;
				case 23:
					return NextEMS;
				case 24:
					return NextImage;
				case 25:
					return Area;
				case 26:
					return Exchange;
				case 27:
					return Jur;
				case 28:
					return SecurityYN;
				case 29:
					return GeoYN;
				case 30:
					return UseMailYN;
				case 31:
					return AllowResetYN;
				case 32:
					return AllowCaseNumGenYNM;
				case 33:
					return LocalAreaNetworkYN;
				case 34:
					return ZALVERORegString;
				case 35:
					return ImagingOption;
				case 36:
					return UseDivisionsYN;
				case 37:
					return FireAssYN;
				case 38:
					return FireAttendYN;
				case 39:
					return AllowAllThatApplyYN;
				case 40:
					return FireLiteYN;
				case 41:
					return FireEquipYN;
				case 42:
					return RespJur;
				case 43:
					return CentralFireDBYN;
				case 44:
					return NIFRS5;
				case 45:
					return Fax;
				case 46:
					return UseNarr;
				case 47:
					return UseNFIRS6;
				case 48:
					return UseNFIRS7;
				case 49:
					return UseNFIRS9;
				case 50:
					return UseNFIRS10;
				case 51:
					return UseNFIRS11;
				case 52:
					return UseNFIRSPT;
				case 53:
					return NoGreyScaleYN;
				case 54:
					return GeoForceIntersectionYN;
				case 55:
					return MapYN;
				case 56:
					return DispatchMapFMSYN;
				case 57:
					return UseSecondMailLogonYN;
				case 58:
					return MobileActivated;
				case 59:
					return UseSubdivisionsYN;
				case 60:
					return TimeOffOnTheFlyYN;
				case 61:
					return NotUsed;
				case 62:
					return FMSIntYN;
				case 63:
					return UseTxtToSpkYN;
				case 64:
					return ExportAttendance;
				case 65:
					return UseCaseManagementYN;
				case 66:
					return MaximumFileSize;
				case 67:
					return FileSizeUnitType;
				case 68:
					return AllowLoginFromCad;
				case 69:
					return AllowAgenciesToViewAttend;
				case 70:
					return Filler;
			}
			// Out-of-range indexes read as an empty string, matching tFieldName.
			return string.Empty;
		}

		/// <summary>
		/// Sets the value of the field specified by the index with the supplied string value.
		/// </summary>
		/// <param name="fieldNumber">The index of the field.</param>
		/// <param name="fieldValue">The string representation of the field value.</param>
		public void tSetFieldValue (short fieldNumber, string fieldValue)
		{
			// Routes an index to its property setter, so every value written here is cut to the
			// field width and then padded or trimmed. An index outside 0–70 matches no case and
			// changes nothing. A null fieldValue reaches value.Length in the setter and throws
			// NullReferenceException.
			switch (fieldNumber)
			{
				case 0:
					DeptName = fieldValue;
					break;
				case 1:
					Address1 = fieldValue;
					break;
				case 2:
					Address2 = fieldValue;
					break;
				case 3:
					City = fieldValue;
					break;
				case 4:
					State = fieldValue;
					break;
				case 5:
					Zip = fieldValue;
					break;
				case 6:
					County = fieldValue;
					break;
				case 7:
					Phone = fieldValue;
					break;
				case 8:
					FDID = fieldValue;
					break;
				case 9:
					Population = fieldValue;
					break;
				case 10:
					Source = fieldValue;
					break;
				case 11:
					NumFulltime = fieldValue;
					break;
				case 12:
					NumPaidVolunteer = fieldValue;
					break;
				case 13:
					NumUnpaidVolunteer = fieldValue;
					break;
				case 14:
					FIPSStateCode = fieldValue;
					break;
				case 15:
					FIPSCountyCode = fieldValue;
					break;
				case 16:
					TotalFiresSubmited = fieldValue;
					break;
				case 17:
					TotalNonfiresSubmitted = fieldValue;
					break;
				case 18:
					LastNIFRSerror = fieldValue;
					break;
				case 19:
					LastNIFRSgen = fieldValue;
					break;
				case 20:
					NIFRSbegin = fieldValue;
					break;
				case 21:
					CasePrefix = fieldValue;
					break;
				case 22:
					NextIncident = fieldValue;
					break;
				case 23:
					NextEMS = fieldValue;
					break;
				case 24:
					NextImage = fieldValue;
					break;
				case 25:
					Area = fieldValue;
					break;
				case 26:
					Exchange = fieldValue;
					break;
				case 27:
					Jur = fieldValue;
					break;
				case 28:
					SecurityYN = fieldValue;
					break;
				case 29:
					GeoYN = fieldValue;
					break;
				case 30:
					UseMailYN = fieldValue;
					break;
				case 31:
					AllowResetYN = fieldValue;
					break;
				case 32:
					AllowCaseNumGenYNM = fieldValue;
					break;
				case 33:
					LocalAreaNetworkYN = fieldValue;
					break;
				case 34:
					ZALVERORegString = fieldValue;
					break;
				case 35:
					ImagingOption = fieldValue;
					break;
				case 36:
					UseDivisionsYN = fieldValue;
					break;
				case 37:
					FireAssYN = fieldValue;
					break;
				case 38:
					FireAttendYN = fieldValue;
					break;
				case 39:
					AllowAllThatApplyYN = fieldValue;
					break;
				case 40:
					FireLiteYN = fieldValue;
					break;
				case 41:
					FireEquipYN = fieldValue;
					break;
				case 42:
					RespJur = fieldValue;
					break;
				case 43:
					CentralFireDBYN = fieldValue;
					break;
				case 44:
					NIFRS5 = fieldValue;
					break;
				case 45:
					Fax = fieldValue;
					break;
				case 46:
					UseNarr = fieldValue;
					break;
				case 47:
					UseNFIRS6 = fieldValue;
					break;
				case 48:
					UseNFIRS7 = fieldValue;
					break;
				case 49:
					UseNFIRS9 = fieldValue;
					break;
				case 50:
					UseNFIRS10 = fieldValue;
					break;
				case 51:
					UseNFIRS11 = fieldValue;
					break;
				case 52:
					UseNFIRSPT = fieldValue;
					break;
				case 53:
					NoGreyScaleYN = fieldValue;
					break;
				case 54:
					GeoForceIntersectionYN = fieldValue;
					break;
				case 55:
					MapYN = fieldValue;
					break;
				case 56:
					DispatchMapFMSYN = fieldValue;
					break;
				case 57:
					UseSecondMailLogonYN = fieldValue;
					break;
				case 58:
					MobileActivated = fieldValue;
					break;
				case 59:
					UseSubdivisionsYN = fieldValue;
					break;
				case 60:
					TimeOffOnTheFlyYN = fieldValue;
					break;
				case 61:
					NotUsed = fieldValue;
					break;
				case 62:
					FMSIntYN = fieldValue;
					break;
				case 63:
					UseTxtToSpkYN = fieldValue;
					break;
				case 64:
					ExportAttendance = fieldValue;
					break;
				case 65:
					UseCaseManagementYN = fieldValue;
					break;
				case 66:
					MaximumFileSize = fieldValue;
					break;
				case 67:
					FileSizeUnitType = fieldValue;
					break;
				case 68:
					AllowLoginFromCad = fieldValue;
					break;
				case 69:
					AllowAgenciesToViewAttend = fieldValue;
					break;
				case 70:
					Filler = fieldValue;
					break;
			}
		}

		/// <summary>
		/// Clears the fields by setting each field to string.Empty.
		/// </summary>
		public void tClearRec ()
		{
			// Passing string.Empty through each setter has two outcomes. With AutoTrimFields off,
			// each field becomes spaces of its width (State becomes two spaces). With it on, each
			// field becomes an empty string. Either way, tRecBuffer then reads back as 459 spaces.
			for (short fNum = 0; fNum <= tFieldCount - 1; fNum++)
				tSetFieldValue(fNum, string.Empty);
		}

		/// <summary>
		/// Clone (clear and copy into) this object from a source.
		/// </summary>
		/// <param name="sourceRecObj">Parameter cannot be null.</param>
		public void tClone (object sourceRecObj)
		{
			// Any failure in the type check or in the reflective property read lands in the catch,
			// which clears this record instead of propagating the exception.
			try
			{
				// A null source clears the record rather than throwing.
				if (sourceRecObj != null )
				{
					// Only simple type names are compared, so any other class name clears the
					// record. For a match, the source's serialized tRecBuffer string is read by
					// reflection and parsed through this instance's setters. The result therefore
					// follows this instance's AutoTrimFields setting, not the source's. If the
					// names match but the types differ, PropertyInfo.GetValue throws and the catch
					// clears the record.
					if (sourceRecObj.GetType().Name == this.GetType().Name)
						this.tRecBuffer = (string)this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
					else
						this.tRecBuffer = string.Empty;
				}
				else
					this.tRecBuffer = string.Empty;
			}
			catch
			{
				// Assigning an empty string makes the first GetField slice fail, which empties
				// every field, so this is the same clear as the other branches.
				this.tRecBuffer = string.Empty;
			}
		}

		#endregion
		#region Private Definition Methods

		/// <summary>
		/// Chooses between storing values trimmed (true) or padded to their width (false); it
		/// starts false. Change it through AutoTrimFields so that stored values are re-normalized.
		/// </summary>
		private bool _autoTrimFields = false;

		/// <summary>
		/// Applied only to values no longer than fieldLength; the setters cut longer values with
		/// Substring and never trim them. With trimming on, "  12  " becomes "12", which loses the
		/// leading spaces and shifts the text left when serialized. With trimming off, the same
		/// value for the 10-wide Zip becomes "  12" followed by six spaces.
		/// </summary>
		private string GetAutoTrimmedField(string fieldValue, short fieldLength)
		{
			if (_autoTrimFields)
				return fieldValue.Trim();
			else
				return fieldValue.PadRight(fieldLength);
		}

		#endregion
		#region String Parsing

		/// <summary>
		/// The string being parsed by the tRecBuffer setter, held between PrepGetField and the
		/// GetField calls that follow it.
		/// </summary>
		private string _recordToSplit = string.Empty;
		/// <summary>
		/// 1-based position of the next unread character. -1 means the input is used up or a slice
		/// failed; after that, GetField returns empty strings until PrepGetField resets it.
		/// </summary>
		private short _nextStartField = 1;

		/// <summary>
		/// Sets _recordToSplit = entireRecord and _nextStartField = 1.
		/// </summary>
		/// <param name="entireRecord">The entire string for a given record.</param>
		private void PrepGetField (string entireRecord)
		{
			// This must run before the first GetField of each parse, because the cursor keeps its
			// end state of -1 from the previous parse. The cursor state lives on the instance, so
			// one parse must finish before another starts on the same object.
			_recordToSplit = entireRecord;
			_nextStartField = 1;
		}

		/// <summary>
		/// Extracts and returns the next string field from _recordToSplit.
		/// </summary>
		/// <param name="fieldLength">The length of the field to return. Supply -1 for the last field (full length).</param>
		/// <returns>A string representation of the next field of data.</returns>
		private string GetField (short fieldLength)
		{
			// Starts empty, so a used-up cursor returns string.Empty without touching the input.
			string parsedField = string.Empty;

			try // this is mostly for test harness situations - not likely to ever fail in production
			{
				// With the cursor at -1 all slicing is skipped, so every field after the input
				// runs out gets an empty string.
				if (_nextStartField > 0)  // continue only if we haven't used it all
				{
					// try to get the requested next field (or the rest if the last field has size -1)
					if (fieldLength > 0)
					{
						// Subtracting 1 turns the 1-based cursor into a 0-based index. If fewer
						// than fieldLength characters remain, Substring throws and the catch
						// returns empty, so a partial trailing field is dropped rather than
						// shortened. For a 100-character input, DeptName gets 0–59 and Address1
						// gets 60–84. Address2 needs 85–109, fails, and comes back empty, as does
						// every later field.
						parsedField = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
						_nextStartField += fieldLength;
						// The cursor passes the end only when a slice finished on the last
						// character. For example, a 60-character input moves it to 61 after
						// DeptName, and parsing stops without an exception.
						if (_nextStartField > _recordToSplit.Length)
							_nextStartField = -1;  // we're done here
					}
					else //  all done here 
					{
						// A zero or negative width takes everything from the cursor to the end of
						// the input. For example, cursor 421 on a 500-character string returns
						// characters 420–499.
						parsedField = _recordToSplit.Substring(_nextStartField - 1);
						_nextStartField = -1;   // this prevents trying to do more parsing that goes beyond available data 
					}
				}
			}
			catch
			{
				_nextStartField = -1; // this prevents trying to do more parsing when an exception has occured - because we have no idea of what is left
				// Returning no partial text also covers a null record string, where the first
				// Substring throws NullReferenceException. Assigning null to tRecBuffer therefore
				// clears every field.
				return string.Empty;
			}

			return parsedField;
		}

		#endregion
		#region Record Building
		
		/// <summary>
		/// Accumulator for the tRecBuffer getter: reset by PrepAddToRecord, appended to by
		/// AddToRecord and read by GetRecord, in that order.
		/// </summary>
		private string _recordToBuild = string.Empty;

		/// <summary>
		/// Sets _recordToBuild to String.Empty
		/// </summary>
		private void PrepAddToRecord ()
		{
			// This must run before each build, or the new record would be appended to the previous
			// one.
			_recordToBuild = string.Empty;
		}

		/// <summary>
		/// Adds the supplied string to _recordToBuild.
		/// </summary>
		/// <param name="field">The string field to append to _recordToBuild.</param>
		/// <param name="fieldLength">-1 appends the string as it is, without padding.</param>
		private void AddToRecord (string field, short fieldLength)
		{
			// A positive width pads short text with spaces but never cuts longer text, so an
			// oversized value would lengthen the record. tRecBuffer pre-pads each value and passes
			// -1 to take the plain-append branch.
			if (fieldLength > 0)
				_recordToBuild = _recordToBuild + field.PadRight(fieldLength);
			else
				_recordToBuild = _recordToBuild + field;
		}

		/// <summary>
		/// Returns _recordToBuild, padded with filler up to the smallest length when it is shorter.
		/// </summary>
		/// <param name="smallestLength">The smallest length required.</param>
		/// <returns>The created string representation of the object.</returns>
		private string GetRecord (short smallestLength)
		{
			string returnRecord = string.Empty;
			// Only a short record is padded; for example, a 400-character build becomes 459
			// characters with 59 trailing spaces. PadRight followed by Substring(0,
			// smallestLength) yields exactly smallestLength characters. A record already at or
			// above the minimum is returned whole, never cut.
			if (_recordToBuild.Length < smallestLength)
			{
				// A zero or negative minimum disables padding.
				if (smallestLength > 0)
					returnRecord = this._recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
				else
					returnRecord = _recordToBuild;
			}
			else
				returnRecord = _recordToBuild;
			
			return returnRecord;
		}

		#endregion

		#region Automatic Fields

		#region FDepartInfo Fields
		/// <summary>
		/// 459 equals Filler's start (420) plus its width (39), which is also the sum of all widths
		/// in tFieldLength. GetRecord pads the serialized record to at least this length.
		/// </summary>
		private short _fixedRecordLength = 459;
		/// <summary>
		/// 71 fields, indexes 0–70. The loops in tRecBuffer and tClearRec run from 0 to this value
		/// minus 1, so it must match the last case in each index table.
		/// </summary>
		private int _fieldCount = 71;
		// FDepartInfo resolved fields
		private string _deptName = string.Empty;
		/// <summary>
		/// These fields, together with _deptName above, back the properties below, one per record
		/// field. They start as empty strings, bypassing the setters, so before any assignment the
		/// getters return "" even with trimming off, while tRecBuffer still emits spaces for them.
		/// </summary>
		private string _address1 = string.Empty;
		private string _address2 = string.Empty;
		private string _city = string.Empty;
		private string _state = string.Empty;
		private string _zip = string.Empty;
		private string _county = string.Empty;
		private string _phone = string.Empty;
		private string _fDID = string.Empty;
		private string _population = string.Empty;
		private string _source = string.Empty;
		private string _numFulltime = string.Empty;
		private string _numPaidVolunteer = string.Empty;
		private string _numUnpaidVolunteer = string.Empty;
		private string _fIPSStateCode = string.Empty;
		private string _fIPSCountyCode = string.Empty;
		private string _totalFiresSubmited = string.Empty;
		private string _totalNonfiresSubmitted = string.Empty;
		private string _lastNIFRSerror = string.Empty;
		private string _lastNIFRSgen = string.Empty;
		private string _nIFRSbegin = string.Empty;
		private string _casePrefix = string.Empty;
		private string _nextIncident = string.Empty;
		private string _nextEMS = string.Empty;
		private string _nextImage = string.Empty;
		private string _area = string.Empty;
		private string _exchange = string.Empty;
		private string _jur = string.Empty;
		private string _securityYN = string.Empty;
		private string _geoYN = string.Empty;
		private string _useMailYN = string.Empty;
		private string _allowResetYN = string.Empty;
		private string _allowCaseNumGenYNM = string.Empty;
		private string _localAreaNetworkYN = string.Empty;
		private string _zalveRoRegString = string.Empty;
		private string _imagingOption = string.Empty;
		private string _useDivisionsYN = string.Empty;
		private string _fireAssYN = string.Empty;
		private string _fireAttendYN = string.Empty;
		private string _allowAllThatApplyYN = string.Empty;
		private string _fireLiteYN = string.Empty;
		private string _fireEquipYN = string.Empty;
		private string _respJur = string.Empty;
		private string _centralFireDBYN = string.Empty;
		private string _nIFRS5 = string.Empty;
		private string _fax = string.Empty;
		private string _useNarr = string.Empty;
		private string _useNFIRS6 = string.Empty;
		private string _useNFIRS7 = string.Empty;
		private string _useNFIRS9 = string.Empty;
		private string _useNFIRS10 = string.Empty;
		private string _useNFIRS11 = string.Empty;
		private string _useNFIRSPT = string.Empty;
		private string _noGreyScaleYN = string.Empty;
		private string _geoForceIntersectionYN = string.Empty;
		private string _mapYN = string.Empty;
		private string _dispatchMapFMSYN = string.Empty;
		private string _useSecondMailLogonYN = string.Empty;
		private string _mobileActivated = string.Empty;
		private string _useSubdivisionsYN = string.Empty;
		private string _timeOffOnTheFlyYN = string.Empty;
		private string _notUsed = string.Empty;
		private string _fMSIntYN = string.Empty;
		private string _useTxtToSpkYN = string.Empty;
		private string _exportAttendance = string.Empty;
		private string _useCaseManagementYN = string.Empty;
		private string _maximumFileSize = string.Empty;
		private string _fileSizeUnitType = string.Empty;
		private string _allowLoginFromCad = string.Empty;
		private string _allowAgenciesToViewAttend = string.Empty;
		private string _filler = string.Empty;
		#endregion
		#region Properties
		/// <summary>
		/// Gets or sets the boolean value, that indicates whether all fields are automatically trimmed.
		/// </summary>
		/// <value>True if all fields should be automatically trimmed, otherwise false.</value>
		public bool AutoTrimFields
		{
			get { return this._autoTrimFields; }
			set
			{
				// Trim existing fields on change of values.
				_autoTrimFields = value;
				// Round-trips the record through its own getter and setter, so every stored value
				// is re-run through GetAutoTrimmedField under the new flag; that is why the flag
				// is assigned first. Turning trimming on makes a stored City of "AB" plus 23
				// spaces become "AB"; turning it off pads it back to 25.
				this.tRecBuffer = this.tRecBuffer;
			}
		}

		/// <summary>
		/// The total number of fields in the record.
		/// </summary>
		public int tFieldCount
		{
			get { return this._fieldCount; }
		}

		/// <summary>
		/// The total length of the record.
		/// </summary>
		public short tFixedRecLen
		{
			get { return this._fixedRecordLength; }
		}

		/// <summary>
		/// Gets or sets a string representation of the object.
		/// </summary>
		/// <value>A string representation of the object.</value>
		public string tRecBuffer
		{
			get
			{
				// Resets the accumulator, then appends fields in index order, which is their order
				// in the record.
				PrepAddToRecord();
				for (short fNum = 0; fNum <= this.tFieldCount - 1; fNum++) 
				{
					// Fixed fields are padded to their tFieldLength width here, so a trimmed value
					// still fills its full slot. A field named "VarPortion" would instead be
					// appended as stored, with no padding. Passing -1 keeps AddToRecord from
					// padding a second time.
					if (this.tFieldName(fNum) != "VarPortion")
						AddToRecord(this.tGetFieldValue(fNum).PadRight(this.tFieldLength(fNum)), -1);
					else if (this.tFieldName(fNum) == "VarPortion")
						AddToRecord(this.tGetFieldValue(fNum), -1);
				}
				// Each slot is already exact, since the setters cap values at their width. The
				// built string is therefore 459 characters and GetRecord returns it unchanged.
				return GetRecord(tFixedRecLen);
			}
			set
			{
				// Parsing starts at the first character and consumes widths in index order;
				// tFieldStartPosition is not read. Input beyond the 459th character is ignored. In
				// a short input, the field that runs past the end and all later fields become
				// empty.
				PrepGetField(value);
				for (short fNum = 0; fNum <= this.tFieldCount - 1; fNum++) 
				{
					// Each slice goes through tSetFieldValue and the property setter, so it is
					// trimmed or kept padded according to AutoTrimFields. A "VarPortion" field
					// would take the whole remainder of the input.
					if (this.tFieldName(fNum) != "VarPortion")
						this.tSetFieldValue(fNum, GetField(tFieldLength(fNum)));
					else if (this.tFieldName(fNum) == "VarPortion")
						this.tSetFieldValue(fNum, GetField(-1));
				}
			}
		}

		#endregion
		#region Properties - Abstracted Values
		/// <summary>
		/// Field 0, offsets 0–59. Input longer than 60 is cut to its first 60 characters as is,
		/// even with AutoTrimFields on, so a cut value can keep leading spaces. Shorter input is
		/// padded to 60 or trimmed. A null value throws NullReferenceException at value.Length, as
		/// in every setter below.
		/// </summary>
		public string DeptName
		{
			get { return this._deptName; }
			set
			{
				if (value.Length > 60)
					this._deptName = value.Substring(0, 60);
				else
					this._deptName = GetAutoTrimmedField(value, 60);
			}
		}

		/// <summary>
		/// Field 1, offsets 60–84, 25 wide; cut, padded and trimmed like DeptName.
		/// </summary>
		public string Address1
		{
			get { return this._address1; }
			set
			{
				if (value.Length > 25)
					this._address1 = value.Substring(0, 25);
				else
					this._address1 = GetAutoTrimmedField(value, 25);
			}
		}

		/// <summary>
		/// Field 2, offsets 85–109, 25 wide.
		/// </summary>
		public string Address2
		{
			get { return this._address2; }
			set
			{
				if (value.Length > 25)
					this._address2 = value.Substring(0, 25);
				else
					this._address2 = GetAutoTrimmedField(value, 25);
			}
		}

		/// <summary>
		/// Field 3, offsets 110–134, 25 wide.
		/// </summary>
		public string City
		{
			get { return this._city; }
			set
			{
				if (value.Length > 25)
					this._city = value.Substring(0, 25);
				else
					this._city = GetAutoTrimmedField(value, 25);
			}
		}

		/// <summary>
		/// Field 4, offsets 135–136, 2 wide; a three-letter value keeps only its first two
		/// characters.
		/// </summary>
		public string State
		{
			get { return this._state; }
			set
			{
				if (value.Length > 2)
					this._state = value.Substring(0, 2);
				else
					this._state = GetAutoTrimmedField(value, 2);
			}
		}

		/// <summary>
		/// Field 5, offsets 137–146, 10 wide.
		/// </summary>
		public string Zip
		{
			get { return this._zip; }
			set
			{
				if (value.Length > 10)
					this._zip = value.Substring(0, 10);
				else
					this._zip = GetAutoTrimmedField(value, 10);
			}
		}

		/// <summary>
		/// Field 6, offsets 147–171, 25 wide.
		/// </summary>
		public string County
		{
			get { return this._county; }
			set
			{
				if (value.Length > 25)
					this._county = value.Substring(0, 25);
				else
					this._county = GetAutoTrimmedField(value, 25);
			}
		}

		/// <summary>
		/// Field 7, offsets 172–185, 14 wide.
		/// </summary>
		public string Phone
		{
			get { return this._phone; }
			set
			{
				if (value.Length > 14)
					this._phone = value.Substring(0, 14);
				else
					this._phone = GetAutoTrimmedField(value, 14);
			}
		}

		/// <summary>
		/// Field 8, offsets 186–190, 5 wide.
		/// </summary>
		public string FDID
		{
			get { return this._fDID; }
			set
			{
				if (value.Length > 5)
					this._fDID = value.Substring(0, 5);
				else
					this._fDID = GetAutoTrimmedField(value, 5);
			}
		}

		/// <summary>
		/// Field 9, offsets 191–197, 7 wide. Digits are stored as text without validation, so
		/// "12345678" is cut to "1234567".
		/// </summary>
		public string Population
		{
			get { return this._population; }
			set
			{
				if (value.Length > 7)
					this._population = value.Substring(0, 7);
				else
					this._population = GetAutoTrimmedField(value, 7);
			}
		}

		/// <summary>
		/// Field 10, offset 198, a single character.
		/// </summary>
		public string Source
		{
			get { return this._source; }
			set
			{
				if (value.Length > 1)
					this._source = value.Substring(0, 1);
				else
					this._source = GetAutoTrimmedField(value, 1);
			}
		}

		/// <summary>
		/// Field 11, offsets 199–202, 4 wide.
		/// </summary>
		public string NumFulltime
		{
			get { return this._numFulltime; }
			set
			{
				if (value.Length > 4)
					this._numFulltime = value.Substring(0, 4);
				else
					this._numFulltime = GetAutoTrimmedField(value, 4);
			}
		}

		/// <summary>
		/// Field 12, offsets 203–206, 4 wide.
		/// </summary>
		public string NumPaidVolunteer
		{
			get { return this._numPaidVolunteer; }
			set
			{
				if (value.Length > 4)
					this._numPaidVolunteer = value.Substring(0, 4);
				else
					this._numPaidVolunteer = GetAutoTrimmedField(value, 4);
			}
		}

		/// <summary>
		/// Field 13, offsets 207–210, 4 wide.
		/// </summary>
		public string NumUnpaidVolunteer
		{
			get { return this._numUnpaidVolunteer; }
			set
			{
				if (value.Length > 4)
					this._numUnpaidVolunteer = value.Substring(0, 4);
				else
					this._numUnpaidVolunteer = GetAutoTrimmedField(value, 4);
			}
		}

		/// <summary>
		/// Field 14, offsets 211–212, 2 wide.
		/// </summary>
		public string FIPSStateCode
		{
			get { return this._fIPSStateCode; }
			set
			{
				if (value.Length > 2)
					this._fIPSStateCode = value.Substring(0, 2);
				else
					this._fIPSStateCode = GetAutoTrimmedField(value, 2);
			}
		}

		/// <summary>
		/// Field 15, offsets 213–215, 3 wide.
		/// </summary>
		public string FIPSCountyCode
		{
			get { return this._fIPSCountyCode; }
			set
			{
				if (value.Length > 3)
					this._fIPSCountyCode = value.Substring(0, 3);
				else
					this._fIPSCountyCode = GetAutoTrimmedField(value, 3);
			}
		}

		/// <summary>
		/// Field 16, offsets 216–223, 8 wide.
		/// </summary>
		public string TotalFiresSubmited
		{
			get { return this._totalFiresSubmited; }
			set
			{
				if (value.Length > 8)
					this._totalFiresSubmited = value.Substring(0, 8);
				else
					this._totalFiresSubmited = GetAutoTrimmedField(value, 8);
			}
		}

		/// <summary>
		/// Field 17, offsets 224–231, 8 wide.
		/// </summary>
		public string TotalNonfiresSubmitted
		{
			get { return this._totalNonfiresSubmitted; }
			set
			{
				if (value.Length > 8)
					this._totalNonfiresSubmitted = value.Substring(0, 8);
				else
					this._totalNonfiresSubmitted = GetAutoTrimmedField(value, 8);
			}
		}

		/// <summary>
		/// Field 18, offsets 232–239, 8 wide.
		/// </summary>
		public string LastNIFRSerror
		{
			get { return this._lastNIFRSerror; }
			set
			{
				if (value.Length > 8)
					this._lastNIFRSerror = value.Substring(0, 8);
				else
					this._lastNIFRSerror = GetAutoTrimmedField(value, 8);
			}
		}

		/// <summary>
		/// Field 19, offsets 240–247, 8 wide.
		/// </summary>
		public string LastNIFRSgen
		{
			get { return this._lastNIFRSgen; }
			set
			{
				if (value.Length > 8)
					this._lastNIFRSgen = value.Substring(0, 8);
				else
					this._lastNIFRSgen = GetAutoTrimmedField(value, 8);
			}
		}

		/// <summary>
		/// Field 20, offsets 248–255, 8 wide.
		/// </summary>
		public string NIFRSbegin
		{
			get { return this._nIFRSbegin; }
			set
			{
				if (value.Length > 8)
					this._nIFRSbegin = value.Substring(0, 8);
				else
					this._nIFRSbegin = GetAutoTrimmedField(value, 8);
			}
		}

		/// <summary>
		/// Field 21, offsets 256–258, 3 wide.
		/// </summary>
		public string CasePrefix
		{
			get { return this._casePrefix; }
			set
			{
				if (value.Length > 3)
					this._casePrefix = value.Substring(0, 3);
				else
					this._casePrefix = GetAutoTrimmedField(value, 3);
			}
		}

		/// <summary>
		/// Field 22, offsets 259–266, 8 wide.
		/// </summary>
		public string NextIncident
		{
			get { return this._nextIncident; }
			set
			{
				if (value.Length > 8)
					this._nextIncident = value.Substring(0, 8);
				else
					this._nextIncident = GetAutoTrimmedField(value, 8);
			}
		}

		/// <summary>
		/// Field 23, offsets 267–274, 8 wide.
		/// </summary>
		public string NextEMS
		{
			get { return this._nextEMS; }
			set
			{
				if (value.Length > 8)
					this._nextEMS = value.Substring(0, 8);
				else
					this._nextEMS = GetAutoTrimmedField(value, 8);
			}
		}

		/// <summary>
		/// Field 24, offsets 275–284, 10 wide.
		/// </summary>
		public string NextImage
		{
			get { return this._nextImage; }
			set
			{
				if (value.Length > 10)
					this._nextImage = value.Substring(0, 10);
				else
					this._nextImage = GetAutoTrimmedField(value, 10);
			}
		}

		/// <summary>
		/// Field 25, offsets 285–287, 3 wide.
		/// </summary>
		public string Area
		{
			get { return this._area; }
			set
			{
				if (value.Length > 3)
					this._area = value.Substring(0, 3);
				else
					this._area = GetAutoTrimmedField(value, 3);
			}
		}

		/// <summary>
		/// Field 26, offsets 288–290, 3 wide.
		/// </summary>
		public string Exchange
		{
			get { return this._exchange; }
			set
			{
				if (value.Length > 3)
					this._exchange = value.Substring(0, 3);
				else
					this._exchange = GetAutoTrimmedField(value, 3);
			}
		}

		/// <summary>
		/// Field 27, offsets 291–293, 3 wide.
		/// </summary>
		public string Jur
		{
			get { return this._jur; }
			set
			{
				if (value.Length > 3)
					this._jur = value.Substring(0, 3);
				else
					this._jur = GetAutoTrimmedField(value, 3);
			}
		}

		/// <summary>
		/// Field 28, offset 294, one character. With trimming on, a single space is stored as ""
		/// and still serializes back as one space.
		/// </summary>
		public string SecurityYN
		{
			get { return this._securityYN; }
			set
			{
				if (value.Length > 1)
					this._securityYN = value.Substring(0, 1);
				else
					this._securityYN = GetAutoTrimmedField(value, 1);
			}
		}

		/// <summary>
		/// Field 29, offset 295, one character.
		/// </summary>
		public string GeoYN
		{
			get { return this._geoYN; }
			set
			{
				if (value.Length > 1)
					this._geoYN = value.Substring(0, 1);
				else
					this._geoYN = GetAutoTrimmedField(value, 1);
			}
		}

		/// <summary>
		/// Field 30, offset 296, one character.
		/// </summary>
		public string UseMailYN
		{
			get { return this._useMailYN; }
			set
			{
				if (value.Length > 1)
					this._useMailYN = value.Substring(0, 1);
				else
					this._useMailYN = GetAutoTrimmedField(value, 1);
			}
		}

		/// <summary>
		/// Field 31, offset 297, one character.
		/// </summary>
		public string AllowResetYN
		{
			get { return this._allowResetYN; }
			set
			{
				if (value.Length > 1)
					this._allowResetYN = value.Substring(0, 1);
				else
					this._allowResetYN = GetAutoTrimmedField(value, 1);
			}
		}

		/// <summary>
		/// Field 32, offset 298, one character.
		/// </summary>
		public string AllowCaseNumGenYNM
		{
			get { return this._allowCaseNumGenYNM; }
			set
			{
				if (value.Length > 1)
					this._allowCaseNumGenYNM = value.Substring(0, 1);
				else
					this._allowCaseNumGenYNM = GetAutoTrimmedField(value, 1);
			}
		}

		/// <summary>
		/// Field 33, offset 299, one character.
		/// </summary>
		public string LocalAreaNetworkYN
		{
			get { return this._localAreaNetworkYN; }
			set
			{
				if (value.Length > 1)
					this._localAreaNetworkYN = value.Substring(0, 1);
				else
					this._localAreaNetworkYN = GetAutoTrimmedField(value, 1);
			}
		}

		/// <summary>
		/// Field 34, offsets 300–360, 61 wide.
		/// </summary>
		public string ZALVERORegString
		{
			get { return this._zalveRoRegString; }
			set
			{
				if (value.Length > 61)
					this._zalveRoRegString = value.Substring(0, 61);
				else
					this._zalveRoRegString = GetAutoTrimmedField(value, 61);
			}
		}

		/// <summary>
		/// Field 35, offset 361, one character.
		/// </summary>
		public string ImagingOption
		{
			get { return this._imagingOption; }
			set
			{
				if (value.Length > 1)
					this._imagingOption = value.Substring(0, 1);
				else
					this._imagingOption = GetAutoTrimmedField(value, 1);
			}
		}

		/// <summary>
		/// Field 36, offset 362, one character.
		/// </summary>
		public string UseDivisionsYN
		{
			get { return this._useDivisionsYN; }
			set
			{
				if (value.Length > 1)
					this._useDivisionsYN = value.Substring(0, 1);
				else
					this._useDivisionsYN = GetAutoTrimmedField(value, 1);
			}
		}

		/// <summary>
		/// Field 37, offset 363, one character.
		/// </summary>
		public string FireAssYN
		{
			get { return this._fireAssYN; }
			set
			{
				if (value.Length > 1)
					this._fireAssYN = value.Substring(0, 1);
				else
					this._fireAssYN = GetAutoTrimmedField(value, 1);
			}
		}

		/// <summary>
		/// Field 38, offset 364, one character.
		/// </summary>
		public string FireAttendYN
		{
			get { return this._fireAttendYN; }
			set
			{
				if (value.Length > 1)
					this._fireAttendYN = value.Substring(0, 1);
				else
					this._fireAttendYN = GetAutoTrimmedField(value, 1);
			}
		}

		/// <summary>
		/// Field 39, offset 365, one character.
		/// </summary>
		public string AllowAllThatApplyYN
		{
			get { return this._allowAllThatApplyYN; }
			set
			{
				if (value.Length > 1)
					this._allowAllThatApplyYN = value.Substring(0, 1);
				else
					this._allowAllThatApplyYN = GetAutoTrimmedField(value, 1);
			}
		}

		/// <summary>
		/// Field 40, offset 366, one character.
		/// </summary>
		public string FireLiteYN
		{
			get { return this._fireLiteYN; }
			set
			{
				if (value.Length > 1)
					this._fireLiteYN = value.Substring(0, 1);
				else
					this._fireLiteYN = GetAutoTrimmedField(value, 1);
			}
		}

		/// <summary>
		/// Field 41, offset 367, one character.
		/// </summary>
		public string FireEquipYN
		{
			get { return this._fireEquipYN; }
			set
			{
				if (value.Length > 1)
					this._fireEquipYN = value.Substring(0, 1);
				else
					this._fireEquipYN = GetAutoTrimmedField(value, 1);
			}
		}

		/// <summary>
		/// Field 42, offsets 368–370, 3 wide.
		/// </summary>
		public string RespJur
		{
			get { return this._respJur; }
			set
			{
				if (value.Length > 3)
					this._respJur = value.Substring(0, 3);
				else
					this._respJur = GetAutoTrimmedField(value, 3);
			}
		}

		/// <summary>
		/// Field 43, offset 371, one character.
		/// </summary>
		public string CentralFireDBYN
		{
			get { return this._centralFireDBYN; }
			set
			{
				if (value.Length > 1)
					this._centralFireDBYN = value.Substring(0, 1);
				else
					this._centralFireDBYN = GetAutoTrimmedField(value, 1);
			}
		}

		/// <summary>
		/// Field 44, offset 372, one character.
		/// </summary>
		public string NIFRS5
		{
			get { return this._nIFRS5; }
			set
			{
				if (value.Length > 1)
					this._nIFRS5 = value.Substring(0, 1);
				else
					this._nIFRS5 = GetAutoTrimmedField(value, 1);
			}
		}

		/// <summary>
		/// Field 45, offsets 373–386, 14 wide, the same width as Phone.
		/// </summary>
		public string Fax
		{
			get { return this._fax; }
			set
			{
				if (value.Length > 14)
					this._fax = value.Substring(0, 14);
				else
					this._fax = GetAutoTrimmedField(value, 14);
			}
		}

		/// <summary>
		/// Field 46, offset 387, one character.
		/// </summary>
		public string UseNarr
		{
			get { return this._useNarr; }
			set
			{
				if (value.Length > 1)
					this._useNarr = value.Substring(0, 1);
				else
					this._useNarr = GetAutoTrimmedField(value, 1);
			}
		}

		/// <summary>
		/// Field 47, offset 388, one character.
		/// </summary>
		public string UseNFIRS6
		{
			get { return this._useNFIRS6; }
			set
			{
				if (value.Length > 1)
					this._useNFIRS6 = value.Substring(0, 1);
				else
					this._useNFIRS6 = GetAutoTrimmedField(value, 1);
			}
		}

		/// <summary>
		/// Field 48, offset 389, one character.
		/// </summary>
		public string UseNFIRS7
		{
			get { return this._useNFIRS7; }
			set
			{
				if (value.Length > 1)
					this._useNFIRS7 = value.Substring(0, 1);
				else
					this._useNFIRS7 = GetAutoTrimmedField(value, 1);
			}
		}

		/// <summary>
		/// Field 49, offset 390, one character.
		/// </summary>
		public string UseNFIRS9
		{
			get { return this._useNFIRS9; }
			set
			{
				if (value.Length > 1)
					this._useNFIRS9 = value.Substring(0, 1);
				else
					this._useNFIRS9 = GetAutoTrimmedField(value, 1);
			}
		}

		/// <summary>
		/// Field 50, offset 391, one character.
		/// </summary>
		public string UseNFIRS10
		{
			get { return this._useNFIRS10; }
			set
			{
				if (value.Length > 1)
					this._useNFIRS10 = value.Substring(0, 1);
				else
					this._useNFIRS10 = GetAutoTrimmedField(value, 1);
			}
		}

		/// <summary>
		/// Field 51, offset 392, one character.
		/// </summary>
		public string UseNFIRS11
		{
			get { return this._useNFIRS11; }
			set
			{
				if (value.Length > 1)
					this._useNFIRS11 = value.Substring(0, 1);
				else
					this._useNFIRS11 = GetAutoTrimmedField(value, 1);
			}
		}

		/// <summary>
		/// Field 52, offset 393, one character.
		/// </summary>
		public string UseNFIRSPT
		{
			get { return this._useNFIRSPT; }
			set
			{
				if (value.Length > 1)
					this._useNFIRSPT = value.Substring(0, 1);
				else
					this._useNFIRSPT = GetAutoTrimmedField(value, 1);
			}
		}

		/// <summary>
		/// Field 53, offset 394, one character.
		/// </summary>
		public string NoGreyScaleYN
		{
			get { return this._noGreyScaleYN; }
			set
			{
				if (value.Length > 1)
					this._noGreyScaleYN = value.Substring(0, 1);
				else
					this._noGreyScaleYN = GetAutoTrimmedField(value, 1);
			}
		}

		/// <summary>
		/// Field 54, offset 395, one character.
		/// </summary>
		public string GeoForceIntersectionYN
		{
			get { return this._geoForceIntersectionYN; }
			set
			{
				if (value.Length > 1)
					this._geoForceIntersectionYN = value.Substring(0, 1);
				else
					this._geoForceIntersectionYN = GetAutoTrimmedField(value, 1);
			}
		}

		/// <summary>
		/// Field 55, offset 396, one character.
		/// </summary>
		public string MapYN
		{
			get { return this._mapYN; }
			set
			{
				if (value.Length > 1)
					this._mapYN = value.Substring(0, 1);
				else
					this._mapYN = GetAutoTrimmedField(value, 1);
			}
		}

		/// <summary>
		/// Field 56, offset 397, one character.
		/// </summary>
		public string DispatchMapFMSYN
		{
			get { return this._dispatchMapFMSYN; }
			set
			{
				if (value.Length > 1)
					this._dispatchMapFMSYN = value.Substring(0, 1);
				else
					this._dispatchMapFMSYN = GetAutoTrimmedField(value, 1);
			}
		}

		/// <summary>
		/// Field 57, offset 398, one character.
		/// </summary>
		public string UseSecondMailLogonYN
		{
			get { return this._useSecondMailLogonYN; }
			set
			{
				if (value.Length > 1)
					this._useSecondMailLogonYN = value.Substring(0, 1);
				else
					this._useSecondMailLogonYN = GetAutoTrimmedField(value, 1);
			}
		}

		/// <summary>
		/// Field 58, offset 399, one character.
		/// </summary>
		public string MobileActivated
		{
			get { return this._mobileActivated; }
			set
			{
				if (value.Length > 1)
					this._mobileActivated = value.Substring(0, 1);
				else
					this._mobileActivated = GetAutoTrimmedField(value, 1);
			}
		}

		/// <summary>
		/// Field 59, offset 400, one character.
		/// </summary>
		public string UseSubdivisionsYN
		{
			get { return this._useSubdivisionsYN; }
			set
			{
				if (value.Length > 1)
					this._useSubdivisionsYN = value.Substring(0, 1);
				else
					this._useSubdivisionsYN = GetAutoTrimmedField(value, 1);
			}
		}

		/// <summary>
		/// Field 60, offset 401, one character.
		/// </summary>
		public string TimeOffOnTheFlyYN
		{
			get { return this._timeOffOnTheFlyYN; }
			set
			{
				if (value.Length > 1)
					this._timeOffOnTheFlyYN = value.Substring(0, 1);
				else
					this._timeOffOnTheFlyYN = GetAutoTrimmedField(value, 1);
			}
		}

		/// <summary>
		/// Field 61, offsets 402–409, 8 wide; it still takes part in parsing and serializing like
		/// any other field.
		/// </summary>
		public string NotUsed
		{
			get { return this._notUsed; }
			set
			{
				if (value.Length > 8)
					this._notUsed = value.Substring(0, 8);
				else
					this._notUsed = GetAutoTrimmedField(value, 8);
			}
		}

		/// <summary>
		/// Field 62, offset 410, one character.
		/// </summary>
		public string FMSIntYN
		{
			get { return this._fMSIntYN; }
			set
			{
				if (value.Length > 1)
					this._fMSIntYN = value.Substring(0, 1);
				else
					this._fMSIntYN = GetAutoTrimmedField(value, 1);
			}
		}

		/// <summary>
		/// Field 63, offset 411, one character.
		/// </summary>
		public string UseTxtToSpkYN
		{
			get { return this._useTxtToSpkYN; }
			set
			{
				if (value.Length > 1)
					this._useTxtToSpkYN = value.Substring(0, 1);
				else
					this._useTxtToSpkYN = GetAutoTrimmedField(value, 1);
			}
		}

		/// <summary>
		/// Field 64, offset 412, one character.
		/// </summary>
		public string ExportAttendance
		{
			get { return this._exportAttendance; }
			set
			{
				if (value.Length > 1)
					this._exportAttendance = value.Substring(0, 1);
				else
					this._exportAttendance = GetAutoTrimmedField(value, 1);
			}
		}

		/// <summary>
		/// Field 65, offset 413, one character.
		/// </summary>
		public string UseCaseManagementYN
		{
			get { return this._useCaseManagementYN; }
			set
			{
				if (value.Length > 1)
					this._useCaseManagementYN = value.Substring(0, 1);
				else
					this._useCaseManagementYN = GetAutoTrimmedField(value, 1);
			}
		}

		/// <summary>
		/// Field 66, offsets 414–416, 3 wide. The size is kept as text, so "1500" is cut to "150"
		/// rather than rejected.
		/// </summary>
		public string MaximumFileSize
		{
			get { return this._maximumFileSize; }
			set
			{
				if (value.Length > 3)
					this._maximumFileSize = value.Substring(0, 3);
				else
					this._maximumFileSize = GetAutoTrimmedField(value, 3);
			}
		}

		/// <summary>
		/// Field 67, offset 417, one character.
		/// </summary>
		public string FileSizeUnitType
		{
			get { return this._fileSizeUnitType; }
			set
			{
				if (value.Length > 1)
					this._fileSizeUnitType = value.Substring(0, 1);
				else
					this._fileSizeUnitType = GetAutoTrimmedField(value, 1);
			}
		}

		/// <summary>
		/// Field 68, offset 418, one character.
		/// </summary>
		public string AllowLoginFromCad
		{
			get { return this._allowLoginFromCad; }
			set
			{
				if (value.Length > 1)
					this._allowLoginFromCad = value.Substring(0, 1);
				else
					this._allowLoginFromCad = GetAutoTrimmedField(value, 1);
			}
		}

		/// <summary>
		/// Field 69, offset 419, one character.
		/// </summary>
		public string AllowAgenciesToViewAttend
		{
			get { return this._allowAgenciesToViewAttend; }
			set
			{
				if (value.Length > 1)
					this._allowAgenciesToViewAttend = value.Substring(0, 1);
				else
					this._allowAgenciesToViewAttend = GetAutoTrimmedField(value, 1);
			}
		}

		/// <summary>
		/// Field 70, offsets 420–458, 39 wide, the last slot. Its width brings the record to 459
		/// characters.
		/// </summary>
		public string Filler
		{
			get { return this._filler; }
			set
			{
				if (value.Length > 39)
					this._filler = value.Substring(0, 39);
				else
					this._filler = GetAutoTrimmedField(value, 39);
			}
		}

		#endregion

		#endregion

		#endregion
	}
}
