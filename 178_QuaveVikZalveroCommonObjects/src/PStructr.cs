/*
 * Maps a fixed-width 511-character text record onto 36 named string fields and back. Each field
 * has a number, name, width and start offset, and the tField* methods translate between these and
 * the matching property. Reading tRecBuffer pads every field to its width in field-number order
 * and joins them. Writing tRecBuffer slices the incoming string left to right by the same widths
 * and passes each piece through the property setters, which truncate, pad or trim it. The private
 * helpers hold per-instance scratch state that each tRecBuffer access resets before use.
 */
using System;
using QuaveVik.Zalvero.Common.Objects;

namespace QuaveVik.Zalvero.Common.Objects
{
	/// <summary>
	/// The widths of the 36 fields add up to 511, which matches _fixedRecordLength: the last field
	/// starts at 412 and is 99 wide, and 412 + 99 = 511.
	/// </summary>
	[Serializable]
	public class PStructr : IDisposable, IZalveroCommonObject
	{
		/// <summary>
		/// Set by Dispose and read only by Dispose, so repeated Dispose calls do nothing further.
		/// </summary>
		private bool _disposed = false;

		#region storage -- variables & properties
		/// <summary>
		/// tRecBuffer's getter uses this as the minimum output length. A shorter built record is
		/// padded with spaces up to it, and a longer one is returned as is.
		/// </summary>
		private short _fixedRecordLength = 511;
		/// <summary>
		/// Every loop runs from 0 to 35 on this count, so it must equal the number of cases in each
		/// switch table below.
		/// </summary>
		private int _fieldCount = 36;

		/// <summary>
		/// When true, setters trim both ends of values that fit their width. When false, they pad
		/// those values with spaces to the full width.
		/// </summary>
		private bool _autoTrimFields = false;
		public bool AutoTrimFields
		{
			get { return _autoTrimFields; }
			set
			{
				_autoTrimFields = value;
				// Assigning the buffer to itself builds the record with the current values and
				// then parses it back through every setter, so all stored fields are reformatted
				// under the new trim mode. For example, turning trimming on changes a stored Jur
				// of "A  " to "A".
				tRecBuffer = tRecBuffer;
			}
		}
		public int tFieldCount { get { return _fieldCount; } }
		public short tFixedRecLen { get { return _fixedRecordLength; } }
		public string tRecBuffer
		{
			get
			{
				// Clears the scratch string so that a record built earlier on this instance does
				// not carry over.
				PrepAddToRecord();
				
				for (short i = 0; i <= tFieldCount - 1; i++)
				{
					if (tFieldName(i) != "VarPortion")
					{
						// The value is padded here so each field fills exactly its width even when
						// trimming has shortened it. The -1 then tells AddToRecord to append the
						// text as is. With trimming on, a Jur of "A" becomes "A  ".
						AddToRecord(tGetFieldValue(i).PadRight(tFieldLength(i)), -1);
					}
					else if (tFieldName(i) == "VarPortion")
					{
						AddToRecord(tGetFieldValue(i), -1);
					}
				}
				
				// With all 36 fields padded, the built string is already 511 long, so GetRecord
				// normally returns it unchanged.
				return GetRecord(tFixedRecLen);
			}
			set
			{
				// Stores the incoming record and resets the read cursor to position 1. Fields are
				// then read in order, and each read moves the cursor forward by that field's
				// width.
				PrepGetField(value);
								
				for (short i = 0; i <= tFieldCount - 1; i++)
				{
					if (tFieldName(i) != "VarPortion")
					{
						// Each slice takes the next tFieldLength(i) characters. For example,
						// "XYZ0000000001AB..." gives Jur "XYZ", SiteNum "0000000001" and
						// GeneralUse "AB". Once the input runs out, the remaining fields receive
						// an empty string and so become blank.
						tSetFieldValue(i, GetField(tFieldLength(i)));
					}
					else if (tFieldName(i) == "VarPortion")
					{
						tSetFieldValue(i, GetField(-1));
					}
				}
			}
		}

		private string _jur = string.Empty;
		public string Jur
		{
			get { return _jur; }
			set
			{
				// The value must not be null, because its Length is read first. An over-long value
				// is cut to 3 characters without trimming, so even with trimming on, " AB "
				// becomes " AB". Only values that already fit go through GetAutoTrimmedField.
				if (value.Length > 3) _jur = value.Substring(0, 3);
				else _jur = GetAutoTrimmedField(value, 3);
			}
		}
		private string _siteNum = string.Empty;
		public string SiteNum
		{
			get { return _siteNum; }
			set
			{
				// The width 10 here must match tFieldLength(1). If a width changes, this limit,
				// the length table, the start offsets that follow and _fixedRecordLength must all
				// change together.
				if (value.Length > 10) _siteNum = value.Substring(0, 10);
				else _siteNum = GetAutoTrimmedField(value, 10);
			}
		}
		private string _generalUse = string.Empty;
		public string GeneralUse
		{
			get { return _generalUse; }
			set
			{
				if (value.Length > 2) _generalUse = value.Substring(0, 2);
				else _generalUse = GetAutoTrimmedField(value, 2);
			}
		}
		private string _generalUseD = string.Empty;
		public string GeneralUseD
		{
			get { return _generalUseD; }
			set
			{
				if (value.Length > 30) _generalUseD = value.Substring(0, 30);
				else _generalUseD = GetAutoTrimmedField(value, 30);
			}
		}
		private string _construction = string.Empty;
		public string Construction
		{
			get { return _construction; }
			set
			{
				if (value.Length > 1) _construction = value.Substring(0, 1);
				else _construction = GetAutoTrimmedField(value, 1);
			}
		}
		private string _constructionD = string.Empty;
		public string ConstructionD
		{
			get { return _constructionD; }
			set
			{
				if (value.Length > 30) _constructionD = value.Substring(0, 30);
				else _constructionD = GetAutoTrimmedField(value, 30);
			}
		}
		private string _roofType = string.Empty;
		public string RoofType
		{
			get { return _roofType; }
			set
			{
				if (value.Length > 2) _roofType = value.Substring(0, 2);
				else _roofType = GetAutoTrimmedField(value, 2);
			}
		}
		private string _roofTypeD = string.Empty;
		public string RoofTypeD
		{
			get { return _roofTypeD; }
			set
			{
				if (value.Length > 30) _roofTypeD = value.Substring(0, 30);
				else _roofTypeD = GetAutoTrimmedField(value, 30);
			}
		}
		private string _maxEvacZone = string.Empty;
		public string MaxEvacZone
		{
			get { return _maxEvacZone; }
			set
			{
				if (value.Length > 6) _maxEvacZone = value.Substring(0, 6);
				else _maxEvacZone = GetAutoTrimmedField(value, 6);
			}
		}
		private string _popOfZone = string.Empty;
		public string PopOfZone
		{
			get { return _popOfZone; }
			set
			{
				if (value.Length > 5) _popOfZone = value.Substring(0, 5);
				else _popOfZone = GetAutoTrimmedField(value, 5);
			}
		}
		private string _popWithoutTrans = string.Empty;
		public string PopWithoutTrans
		{
			get { return _popWithoutTrans; }
			set
			{
				if (value.Length > 5) _popWithoutTrans = value.Substring(0, 5);
				else _popWithoutTrans = GetAutoTrimmedField(value, 5);
			}
		}
		/// <summary>
		/// This and the following one-character fields keep only the first character of longer
		/// input. For example, "Yes" is stored as "Y".
		/// </summary>
		private string _hazardousWasteAreasYN = string.Empty;
		public string HazardousWasteAreasYN
		{
			get { return _hazardousWasteAreasYN; }
			set
			{
				if (value.Length > 1) _hazardousWasteAreasYN = value.Substring(0, 1);
				else _hazardousWasteAreasYN = GetAutoTrimmedField(value, 1);
			}
		}
		private string _utilityShutoffLocationsYN = string.Empty;
		public string UtilityShutoffLocationsYN
		{
			get { return _utilityShutoffLocationsYN; }
			set
			{
				if (value.Length > 1) _utilityShutoffLocationsYN = value.Substring(0, 1);
				else _utilityShutoffLocationsYN = GetAutoTrimmedField(value, 1);
			}
		}
		private string _specialEquipmentPresentYN = string.Empty;
		public string SpecialEquipmentPresentYN
		{
			get { return _specialEquipmentPresentYN; }
			set
			{
				if (value.Length > 1) _specialEquipmentPresentYN = value.Substring(0, 1);
				else _specialEquipmentPresentYN = GetAutoTrimmedField(value, 1);
			}
		}
		private string _hAZMATActivitiesYN = string.Empty;
		public string HAZMATActivitiesYN
		{
			get { return _hAZMATActivitiesYN; }
			set
			{
				if (value.Length > 1) _hAZMATActivitiesYN = value.Substring(0, 1);
				else _hAZMATActivitiesYN = GetAutoTrimmedField(value, 1);
			}
		}
		private string _firePlanYN = string.Empty;
		public string FirePlanYN
		{
			get { return _firePlanYN; }
			set
			{
				if (value.Length > 1) _firePlanYN = value.Substring(0, 1);
				else _firePlanYN = GetAutoTrimmedField(value, 1);
			}
		}
		private string _hAZMATResponseYN = string.Empty;
		public string HAZMATResponseYN
		{
			get { return _hAZMATResponseYN; }
			set
			{
				if (value.Length > 1) _hAZMATResponseYN = value.Substring(0, 1);
				else _hAZMATResponseYN = GetAutoTrimmedField(value, 1);
			}
		}
		private string _waterSystemsYN = string.Empty;
		public string WaterSystemsYN
		{
			get { return _waterSystemsYN; }
			set
			{
				if (value.Length > 1) _waterSystemsYN = value.Substring(0, 1);
				else _waterSystemsYN = GetAutoTrimmedField(value, 1);
			}
		}
		private string _noStories = string.Empty;
		public string NoStories
		{
			get { return _noStories; }
			set
			{
				// This field is one character wide, while its companion NoStoriesD is 30 wide. A
				// two-digit value such as "12" is stored as "1".
				if (value.Length > 1) _noStories = value.Substring(0, 1);
				else _noStories = GetAutoTrimmedField(value, 1);
			}
		}
		private string _noStoriesD = string.Empty;
		public string NoStoriesD
		{
			get { return _noStoriesD; }
			set
			{
				if (value.Length > 30) _noStoriesD = value.Substring(0, 30);
				else _noStoriesD = GetAutoTrimmedField(value, 30);
			}
		}
		private string _noStoriesAbove = string.Empty;
		public string NoStoriesAbove
		{
			get { return _noStoriesAbove; }
			set
			{
				if (value.Length > 3) _noStoriesAbove = value.Substring(0, 3);
				else _noStoriesAbove = GetAutoTrimmedField(value, 3);
			}
		}
		private string _noStoriesBelow = string.Empty;
		public string NoStoriesBelow
		{
			get { return _noStoriesBelow; }
			set
			{
				if (value.Length > 2) _noStoriesBelow = value.Substring(0, 2);
				else _noStoriesBelow = GetAutoTrimmedField(value, 2);
			}
		}
		private string _complexCode = string.Empty;
		public string ComplexCode
		{
			get { return _complexCode; }
			set
			{
				if (value.Length > 2) _complexCode = value.Substring(0, 2);
				else _complexCode = GetAutoTrimmedField(value, 2);
			}
		}
		private string _complexCodeD = string.Empty;
		public string ComplexCodeD
		{
			get { return _complexCodeD; }
			set
			{
				if (value.Length > 30) _complexCodeD = value.Substring(0, 30);
				else _complexCodeD = GetAutoTrimmedField(value, 30);
			}
		}
		private string _fixedProperty = string.Empty;
		public string FixedProperty
		{
			get { return _fixedProperty; }
			set
			{
				if (value.Length > 3) _fixedProperty = value.Substring(0, 3);
				else _fixedProperty = GetAutoTrimmedField(value, 3);
			}
		}
		private string _fixedPropertyD = string.Empty;
		public string FixedPropertyD
		{
			get { return _fixedPropertyD; }
			set
			{
				if (value.Length > 40) _fixedPropertyD = value.Substring(0, 40);
				else _fixedPropertyD = GetAutoTrimmedField(value, 40);
			}
		}
		private string _mixedUse = string.Empty;
		public string MixedUse
		{
			get { return _mixedUse; }
			set
			{
				if (value.Length > 3) _mixedUse = value.Substring(0, 3);
				else _mixedUse = GetAutoTrimmedField(value, 3);
			}
		}
		private string _mixedUseD = string.Empty;
		public string MixedUseD
		{
			get { return _mixedUseD; }
			set
			{
				if (value.Length > 40) _mixedUseD = value.Substring(0, 40);
				else _mixedUseD = GetAutoTrimmedField(value, 40);
			}
		}
		private string _structType = string.Empty;
		public string StructType
		{
			get { return _structType; }
			set
			{
				if (value.Length > 2) _structType = value.Substring(0, 2);
				else _structType = GetAutoTrimmedField(value, 2);
			}
		}
		private string _structTypeD = string.Empty;
		public string StructTypeD
		{
			get { return _structTypeD; }
			set
			{
				if (value.Length > 40) _structTypeD = value.Substring(0, 40);
				else _structTypeD = GetAutoTrimmedField(value, 40);
			}
		}
		private string _detectType = string.Empty;
		public string DetectType
		{
			get { return _detectType; }
			set
			{
				if (value.Length > 2) _detectType = value.Substring(0, 2);
				else _detectType = GetAutoTrimmedField(value, 2);
			}
		}
		private string _detectTypeD = string.Empty;
		public string DetectTypeD
		{
			get { return _detectTypeD; }
			set
			{
				if (value.Length > 40) _detectTypeD = value.Substring(0, 40);
				else _detectTypeD = GetAutoTrimmedField(value, 40);
			}
		}
		private string _detectPower = string.Empty;
		public string DetectPower
		{
			get { return _detectPower; }
			set
			{
				if (value.Length > 2) _detectPower = value.Substring(0, 2);
				else _detectPower = GetAutoTrimmedField(value, 2);
			}
		}
		private string _detectPowerD = string.Empty;
		public string DetectPowerD
		{
			get { return _detectPowerD; }
			set
			{
				if (value.Length > 40) _detectPowerD = value.Substring(0, 40);
				else _detectPowerD = GetAutoTrimmedField(value, 40);
			}
		}
		private string _fixedPropertyPlusOne = string.Empty;
		public string FixedPropertyPlusOne
		{
			get { return _fixedPropertyPlusOne; }
			set
			{
				if (value.Length > 1) _fixedPropertyPlusOne = value.Substring(0, 1);
				else _fixedPropertyPlusOne = GetAutoTrimmedField(value, 1);
			}
		}
		private string _filler = string.Empty;
		public string Filler
		{
			get { return _filler; }
			set
			{
				// This is the last field in the record, covering offsets 412 to 510. It is also
				// the widest, and it absorbs whatever is left of a 511-character record.
				if (value.Length > 99) _filler = value.Substring(0, 99);
				else _filler = GetAutoTrimmedField(value, 99);
			}
		}
		#endregion
		#region constructor & finalizer & Dispose
		/// <summary>
		/// Each field starts as an empty string rather than spaces. The tRecBuffer getter pads on
		/// output, so an untouched instance produces 511 spaces.
		/// </summary>
		public PStructr(){}
		/// <summary>
		/// The only effect is setting _disposed. The object holds no other state that needs
		/// releasing.
		/// </summary>
		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}
		private void Dispose(bool disposing)
		{
			if(!_disposed)
			{
				_disposed = true;
			}
		}
		#endregion
		#region field methods
		/// <summary>
		/// Returns an empty string for any number outside 0 to 35, so callers can use the empty
		/// result to detect an invalid field number.
		/// </summary>
		public string tFieldName(short fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0:
					return "Jur";
				case 1:
					return "SiteNum";
				case 2:
					return "GeneralUse";
				case 3:
					return "GeneralUseD";
				case 4:
					return "Construction";
				case 5:
					return "ConstructionD";
				case 6:
					return "RoofType";
				case 7:
					return "RoofTypeD";
				case 8:
					return "MaxEvacZone";
				case 9:
					return "PopOfZone";
				case 10:
					return "PopWithoutTrans";
				case 11:
					return "HazardousWasteAreasYN";
				case 12:
					return "UtilityShutoffLocationsYN";
				case 13:
					return "SpecialEquipmentPresentYN";
				case 14:
					return "HAZMATActivitiesYN";
				case 15:
					return "FirePlanYN";
				case 16:
					return "HAZMATResponseYN";
				case 17:
					return "WaterSystemsYN";
				case 18:
					return "NoStories";
				case 19:
					return "NoStoriesD";
				case 20:
					return "NoStoriesAbove";
				case 21:
					return "NoStoriesBelow";
				case 22:
					return "ComplexCode";
				case 23:
					return "ComplexCodeD";
				case 24:
					return "FixedProperty";
				case 25:
					return "FixedPropertyD";
				case 26:
					return "MixedUse";
				case 27:
					return "MixedUseD";
				case 28:
					return "StructType";
				case 29:
					return "StructTypeD";
				case 30:
					return "DetectType";
				case 31:
					return "DetectTypeD";
				case 32:
					return "DetectPower";
				case 33:
					return "DetectPowerD";
				case 34:
					return "FixedPropertyPlusOne";
				case 35:
					return "Filler";
			}
			return string.Empty;
		}
		/// <summary>
		/// Inverse of tFieldName. The match is exact and case-sensitive, and any other name returns
		/// -1.
		/// </summary>
		public short tFieldByName(string fieldName)
		{
			switch (fieldName)
			{
				case "Jur":
					return 0;
				case "SiteNum":
					return 1;
				case "GeneralUse":
					return 2;
				case "GeneralUseD":
					return 3;
				case "Construction":
					return 4;
				case "ConstructionD":
					return 5;
				case "RoofType":
					return 6;
				case "RoofTypeD":
					return 7;
				case "MaxEvacZone":
					return 8;
				case "PopOfZone":
					return 9;
				case "PopWithoutTrans":
					return 10;
				case "HazardousWasteAreasYN":
					return 11;
				case "UtilityShutoffLocationsYN":
					return 12;
				case "SpecialEquipmentPresentYN":
					return 13;
				case "HAZMATActivitiesYN":
					return 14;
				case "FirePlanYN":
					return 15;
				case "HAZMATResponseYN":
					return 16;
				case "WaterSystemsYN":
					return 17;
				case "NoStories":
					return 18;
				case "NoStoriesD":
					return 19;
				case "NoStoriesAbove":
					return 20;
				case "NoStoriesBelow":
					return 21;
				case "ComplexCode":
					return 22;
				case "ComplexCodeD":
					return 23;
				case "FixedProperty":
					return 24;
				case "FixedPropertyD":
					return 25;
				case "MixedUse":
					return 26;
				case "MixedUseD":
					return 27;
				case "StructType":
					return 28;
				case "StructTypeD":
					return 29;
				case "DetectType":
					return 30;
				case "DetectTypeD":
					return 31;
				case "DetectPower":
					return 32;
				case "DetectPowerD":
					return 33;
				case "FixedPropertyPlusOne":
					return 34;
				case "Filler":
					return 35;
			}
			return -1;
		}
		/// <summary>
		/// Offsets are zero-based. Each one is the previous start plus the previous width, so field
		/// 3 starts at 13 + 2 = 15. tRecBuffer does not read this table, because it works out
		/// positions by walking the widths in order.
		/// </summary>
		public short tFieldStartPosition(short fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0:
					return 0;
				case 1:
					return 3;
				case 2:
					return 13;
				case 3:
					return 15;
				case 4:
					return 45;
				case 5:
					return 46;
				case 6:
					return 76;
				case 7:
					return 78;
				case 8:
					return 108;
				case 9:
					return 114;
				case 10:
					return 119;
				case 11:
					return 124;
				case 12:
					return 125;
				case 13:
					return 126;
				case 14:
					return 127;
				case 15:
					return 128;
				case 16:
					return 129;
				case 17:
					return 130;
				case 18:
					return 131;
				case 19:
					return 132;
				case 20:
					return 162;
				case 21:
					return 165;
				case 22:
					return 167;
				case 23:
					return 169;
				case 24:
					return 199;
				case 25:
					return 202;
				case 26:
					return 242;
				case 27:
					return 245;
				case 28:
					return 285;
				case 29:
					return 287;
				case 30:
					return 327;
				case 31:
					return 329;
				case 32:
					return 369;
				case 33:
					return 371;
				case 34:
					return 411;
				case 35:
					return 412;
			}
			// An unknown number returns 0, the same result as field 0. Check the number with
			// tFieldName first if the difference matters.
			return 0;
		}
		/// <summary>
		/// These widths drive both the padding and the slicing in tRecBuffer. An unknown number
		/// returns 0.
		/// </summary>
		public short tFieldLength(short fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0:
					return 3;
				case 1:
					return 10;
				case 2:
					return 2;
				case 3:
					return 30;
				case 4:
					return 1;
				case 5:
					return 30;
				case 6:
					return 2;
				case 7:
					return 30;
				case 8:
					return 6;
				case 9:
					return 5;
				case 10:
					return 5;
				case 11:
					return 1;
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
					return 30;
				case 20:
					return 3;
				case 21:
					return 2;
				case 22:
					return 2;
				case 23:
					return 30;
				case 24:
					return 3;
				case 25:
					return 40;
				case 26:
					return 3;
				case 27:
					return 40;
				case 28:
					return 2;
				case 29:
					return 40;
				case 30:
					return 2;
				case 31:
					return 40;
				case 32:
					return 2;
				case 33:
					return 40;
				case 34:
					return 1;
				case 35:
					return 99;
			}
			return 0;
		}
		/// <summary>
		/// The value is returned as stored. With trimming on, it can be shorter than the field
		/// width.
		/// </summary>
		public string tGetFieldValue(short fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0:
					return Jur;
				case 1:
					return SiteNum;
				case 2:
					return GeneralUse;
				case 3:
					return GeneralUseD;
				case 4:
					return Construction;
				case 5:
					return ConstructionD;
				case 6:
					return RoofType;
				case 7:
					return RoofTypeD;
				case 8:
					return MaxEvacZone;
				case 9:
					return PopOfZone;
				case 10:
					return PopWithoutTrans;
				case 11:
					return HazardousWasteAreasYN;
				case 12:
					return UtilityShutoffLocationsYN;
				case 13:
					return SpecialEquipmentPresentYN;
				case 14:
					return HAZMATActivitiesYN;
				case 15:
					return FirePlanYN;
				case 16:
					return HAZMATResponseYN;
				case 17:
					return WaterSystemsYN;
				case 18:
					return NoStories;
				case 19:
					return NoStoriesD;
				case 20:
					return NoStoriesAbove;
				case 21:
					return NoStoriesBelow;
				case 22:
					return ComplexCode;
				case 23:
					return ComplexCodeD;
				case 24:
					return FixedProperty;
				case 25:
					return FixedPropertyD;
				case 26:
					return MixedUse;
				case 27:
					return MixedUseD;
				case 28:
					return StructType;
				case 29:
					return StructTypeD;
				case 30:
					return DetectType;
				case 31:
					return DetectTypeD;
				case 32:
					return DetectPower;
				case 33:
					return DetectPowerD;
				case 34:
					return FixedPropertyPlusOne;
				case 35:
					return Filler;
			}
			return string.Empty;
		}
		/// <summary>
		/// The value goes through the property setter, so it is truncated, padded or trimmed to the
		/// field width. A number outside 0 to 35 is silently ignored.
		/// </summary>
		public void tSetFieldValue(short fieldNumber, string fieldValue)
		{
			switch (fieldNumber)
			{
				case 0:
					Jur = fieldValue;
					break;
				case 1:
					SiteNum = fieldValue;
					break;
				case 2:
					GeneralUse = fieldValue;
					break;
				case 3:
					GeneralUseD = fieldValue;
					break;
				case 4:
					Construction = fieldValue;
					break;
				case 5:
					ConstructionD = fieldValue;
					break;
				case 6:
					RoofType = fieldValue;
					break;
				case 7:
					RoofTypeD = fieldValue;
					break;
				case 8:
					MaxEvacZone = fieldValue;
					break;
				case 9:
					PopOfZone = fieldValue;
					break;
				case 10:
					PopWithoutTrans = fieldValue;
					break;
				case 11:
					HazardousWasteAreasYN = fieldValue;
					break;
				case 12:
					UtilityShutoffLocationsYN = fieldValue;
					break;
				case 13:
					SpecialEquipmentPresentYN = fieldValue;
					break;
				case 14:
					HAZMATActivitiesYN = fieldValue;
					break;
				case 15:
					FirePlanYN = fieldValue;
					break;
				case 16:
					HAZMATResponseYN = fieldValue;
					break;
				case 17:
					WaterSystemsYN = fieldValue;
					break;
				case 18:
					NoStories = fieldValue;
					break;
				case 19:
					NoStoriesD = fieldValue;
					break;
				case 20:
					NoStoriesAbove = fieldValue;
					break;
				case 21:
					NoStoriesBelow = fieldValue;
					break;
				case 22:
					ComplexCode = fieldValue;
					break;
				case 23:
					ComplexCodeD = fieldValue;
					break;
				case 24:
					FixedProperty = fieldValue;
					break;
				case 25:
					FixedPropertyD = fieldValue;
					break;
				case 26:
					MixedUse = fieldValue;
					break;
				case 27:
					MixedUseD = fieldValue;
					break;
				case 28:
					StructType = fieldValue;
					break;
				case 29:
					StructTypeD = fieldValue;
					break;
				case 30:
					DetectType = fieldValue;
					break;
				case 31:
					DetectTypeD = fieldValue;
					break;
				case 32:
					DetectPower = fieldValue;
					break;
				case 33:
					DetectPowerD = fieldValue;
					break;
				case 34:
					FixedPropertyPlusOne = fieldValue;
					break;
				case 35:
					Filler = fieldValue;
					break;
			}
		}
		/// <summary>
		/// Sending an empty string through each setter leaves every field as spaces of its full
		/// width, or as an empty string when trimming is on.
		/// </summary>
		public void tClearRec()
		{
			for (short i = 0; i <= tFieldCount - 1; i++)
			{
				tSetFieldValue(i, string.Empty);
			}
		}
		/// <summary>
		/// Copies another record by round-tripping its tRecBuffer string rather than copying each
		/// field. Null, a different type, or any failure instead blanks every field of this
		/// instance.
		/// </summary>
		public void tClone(object sourceRecObj)
		{
			try
			{
				if (sourceRecObj != null)
				{
					// Only the simple type name is compared. A same-named class from another
					// namespace passes this check, but then fails on the reflected read below and
					// reaches the catch.
					if (sourceRecObj.GetType().Name == this.GetType().Name)
					{
						// Reads the source's tRecBuffer getter by reflection and parses the result
						// through this instance's setter. The copy's field values therefore follow
						// this instance's AutoTrimFields setting, not the source's.
						tRecBuffer = (string)this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
					}
					else
					{
						tRecBuffer = string.Empty;
					}
				}
				else
				{
					tRecBuffer = string.Empty;
				}
			}
			catch
			{
				// Setting an empty buffer makes every GetField call fail, which leaves all fields
				// blank.
				tRecBuffer = string.Empty;
			}
		}
		#endregion
		#region private methods -- field & record handling
		/// <summary>
		/// Called only for values that already fit their width. Trimming removes whitespace at both
		/// ends, while padding adds spaces on the right. For example, " A" with width 3 becomes "A"
		/// or " A ".
		/// </summary>
		private string GetAutoTrimmedField(string fieldValue, short fieldLength)
		{
			if (_autoTrimFields) return fieldValue.Trim();
			return fieldValue.PadRight(fieldLength);
		}
		/// <summary>
		/// Holds the record being built between PrepAddToRecord and GetRecord. Only the tRecBuffer
		/// getter uses this sequence.
		/// </summary>
		private string _recordToBuild = string.Empty;
		private void PrepAddToRecord()
		{
			_recordToBuild = string.Empty;
		}
		/// <summary>
		/// PadRight only lengthens and never cuts, so a field longer than fieldLength is appended
		/// whole. A zero or negative length appends the text unchanged.
		/// </summary>
		private void AddToRecord(string field, short fieldLength)
		{
			if (fieldLength > 0) _recordToBuild += field.PadRight(fieldLength);
			else _recordToBuild += field;
		}
		
		private string _recordToSplit = string.Empty;
		/// <summary>
		/// This is a one-based read position into _recordToSplit. It is set to -1 once the record
		/// is used up or a read fails, and every later GetField call then returns an empty string.
		/// </summary>
		private short _nextStartField = 1;
		private void PrepGetField(string entireRecord)
		{
			_recordToSplit = entireRecord;
			_nextStartField = 1;
		}
		/// <summary>
		/// Returns the next fieldLength characters and advances the cursor. A length of zero or
		/// less returns the rest of the record. A slice that would run past the end throws, which
		/// is caught and ends all further reading.
		/// </summary>
		private string GetField(short fieldLength)
		{
			string returnField = string.Empty;
			
			try
			{
				if (_nextStartField > 0)
				{
					if (fieldLength > 0)
					{
						returnField = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
						_nextStartField += fieldLength;
						// When a field ends exactly at the end of the record, the cursor moves
						// past the length and is marked as exhausted. For a 15-character record,
						// GeneralUse reads offsets 13 to 14, the cursor reaches 16, and 16 is
						// greater than 15.
						if (_nextStartField > (_recordToSplit.Length))
						{
							_nextStartField = -1;
						}
					}
					else
					{
						returnField = _recordToSplit.Substring(_nextStartField - 1);
						_nextStartField = -1;
					}
				}
			}
			catch
			{
				// A short or null record reaches this point. The current field and every later
				// field come back empty, so the setters blank them rather than keeping their old
				// values.
				_nextStartField = -1;
				return string.Empty;
			}
			
			return returnField;
		}
				
		/// <summary>
		/// Pads the built record with spaces up to smallestLength but never shortens it. For
		/// example, a 500-character record becomes 511 characters, and a 600-character record is
		/// returned whole.
		/// </summary>
		private string GetRecord(short smallestLength)
		{
			string tmpSmallRec = string.Empty;
			
			if (_recordToBuild.Length < smallestLength)
			{
				if (smallestLength > 0)
				{
					tmpSmallRec = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
				}
				else
				{
					tmpSmallRec = _recordToBuild;
				}
			}
			else
			{
				tmpSmallRec = _recordToBuild;
			}
			
			return tmpSmallRec;
		}
		#endregion
	}
}
