/*
 * Maps one fixed-width text record of 600 characters onto 66 string properties, and maps the
 * properties back into that record. Each field has an index from 0 to 65, and parallel switch
 * tables give its name, offset and width for that index. The tRecBuffer getter walks the indexes,
 * pads each property to its width and joins the results. The tRecBuffer setter cuts an incoming
 * string into the same widths with a moving cursor and passes each slice through tSetFieldValue to
 * the property setters. Every setter cuts input to the field width and then trims it or pads it
 * according to AutoTrimFields, so the stored form depends on that flag.
 */
using System;

namespace QuaveVik.Zalvero.Common.Objects
{

	/// <summary>
	/// Auto generated class based on the original OS76_Dept.TAW record layout.
	/// </summary>
	[Serializable()]
	public class CDepartString : IDisposable, IZalveroCommonObject
	{
		/// <summary>
		/// Sum of all 66 widths in tFieldLength. The last field, Filler, starts at 594 and is 6
		/// wide, so a full record ends exactly at 600. GetRecord pads a shorter build out to this
		/// length.
		/// </summary>
		private short _fixedRecordLength = 600;
		/// <summary>
		/// Must match the number of cases in each per-index switch below, which covers indexes 0 to
		/// 65. The loops in tRecBuffer and tClearRec run from 0 to this count minus one, so a
		/// larger count would reach the switch defaults (an empty name and zero width), and a
		/// smaller one would skip the trailing fields.
		/// </summary>
		private int _fieldCount = 66;

		/// <summary>
		/// Gets or Sets field to auto-trim when retrieving fields.
		/// </summary>
		/// <remarks>
		/// This is only applicable when using the tRecBuffer property.
		/// </remarks>
		public bool AutoTrimFields
		{
			get
			{
				return _autoTrimFields;
			}
			set
			{
				_autoTrimFields = value;
				// Round-trips the current values through the fixed-width string so that every
				// setter reruns under the new mode. For example, City stored as "Oak" plus 22
				// spaces with trimming off becomes "Oak" when trimming is turned on. Turning
				// trimming off again pads every field back to its width. Assigning the same flag
				// value again still does the full round trip.
				this.tRecBuffer = this.tRecBuffer;
			}
		}
		
		/// <summary>
		/// Gets number of fields in this object.
		/// </summary>
		public int tFieldCount
		{
			get
			{
				return _fieldCount;
			}
		}

		/// <summary>
		/// Gets fixed record length.
		/// </summary>
		public short tFixedRecLen
		{
			get
			{
				return _fixedRecordLength;
			}
		}

		/// <summary>
		/// Get or Sets the record buffer.
		/// </summary>
		/// <remarks>
		/// Reading/Writing the record buffer is faster than reading/writing individual fields.
		/// </remarks>
		public string tRecBuffer
		{
			get
			{
				// Empties the build buffer held on the instance; without this, a second read would
				// append to the previous record.
				PrepAddToRecord();
				// Fields are written in index order, and that order alone places each field at its
				// tFieldStartPosition offset.
				for(short ii = 0;ii <= this.tFieldCount-1;ii++)
				{
					if(this.tFieldName(ii) != "VarPortion")
					{
						// PadRight brings a short value up to the field width and never cuts. The
						// property setters already cap each value at its width, so each field adds
						// exactly its width here. Passing -1 makes AddToRecord append the text
						// without padding it a second time.
						AddToRecord(this.tGetFieldValue(ii).PadRight(this.tFieldLength(ii)),-1);
					}
					else if(this.tFieldName(ii) == "VarPortion")
					{
						AddToRecord(this.tGetFieldValue(ii),-1);
					}
				}
				// The 66 padded fields total 600 characters, so GetRecord returns the built string
				// unchanged; it pads only when a build comes out shorter.
				return GetRecord(this.tFixedRecLen);
			}
			set
			{
				// Stores the incoming string and puts the read cursor at position 1, because
				// GetField counts from 1.
				PrepGetField(value);
				// Fields are cut in the same index order in which the getter writes them.
				for(short jj = 0;jj <= this.tFieldCount-1;jj++)
				{
					if(this.tFieldName(jj) != "VarPortion")
					{
						// GetField returns an empty string for a field that runs past the end of
						// the input, and for every field after it. For a 70-character input,
						// DeptName gets characters 0 to 59, but Address1 would need 60 to 84 and
						// fails. Address1 and the 64 fields after it are then set from empty
						// strings. Characters beyond 600 are ignored.
						this.tSetFieldValue(jj,GetField(this.tFieldLength(jj)));
					}
					else if(this.tFieldName(jj) == "VarPortion")
					{
						this.tSetFieldValue(jj,GetField(-1));
					}
				}
			}
		}


		/// <summary>
		/// Gets or sets DeptName.
		/// </summary>
		public string DeptName
		{
			get
			{
				return _deptName;
			}
			set
			{
				// Field 0: offset 0, width 60. Longer input is cut to its first 60 characters and
				// stored without trimming, even when AutoTrimFields is on, so leading spaces
				// survive. Shorter input is trimmed or padded to 60. Assigning null throws,
				// because Length is read first; values parsed from tRecBuffer are never null.
				if (value.Length > 60)
				{
					_deptName = value.Substring(0, 60);
				}
				else
				{
					// With trimming off, "Main" is stored as "Main" plus 56 spaces; with trimming
					// on, it stays "Main".
					_deptName = GetAutoTrimmedField(value, 60);
				}
			}
		}

		/// <summary>
		/// Gets or sets Address1.
		/// </summary>
		public string Address1
		{
			get
			{
				return _address1;
			}
			set
			{
				// Field 1: offset 60, width 25, with the same cut-then-trim-or-pad rule as
				// DeptName.
				if (value.Length > 25)
				{
					_address1 = value.Substring(0, 25);
				}
				else
				{
					_address1 = GetAutoTrimmedField(value, 25);
				}
			}
		}

		/// <summary>
		/// Gets or sets Address2.
		/// </summary>
		public string Address2
		{
			get
			{
				return _address2;
			}
			set
			{
				// Field 2: offset 85, width 25.
				if (value.Length > 25)
				{
					_address2 = value.Substring(0, 25);
				}
				else
				{
					_address2 = GetAutoTrimmedField(value, 25);
				}
			}
		}

		/// <summary>
		/// Gets or sets City.
		/// </summary>
		public string City
		{
			get
			{
				return _city;
			}
			set
			{
				// Field 3: offset 110, width 25.
				if (value.Length > 25)
				{
					_city = value.Substring(0, 25);
				}
				else
				{
					_city = GetAutoTrimmedField(value, 25);
				}
			}
		}

		/// <summary>
		/// Gets or sets State.
		/// </summary>
		public string State
		{
			get
			{
				return _state;
			}
			set
			{
				// Field 4: offset 135, width 2; a 3-character value keeps only its first 2
				// characters.
				if (value.Length > 2)
				{
					_state = value.Substring(0, 2);
				}
				else
				{
					_state = GetAutoTrimmedField(value, 2);
				}
			}
		}

		/// <summary>
		/// Gets or sets Zip.
		/// </summary>
		public string Zip
		{
			get
			{
				return _zip;
			}
			set
			{
				// Field 5: offset 137, width 10.
				if (value.Length > 10)
				{
					_zip = value.Substring(0, 10);
				}
				else
				{
					_zip = GetAutoTrimmedField(value, 10);
				}
			}
		}

		/// <summary>
		/// Gets or sets County.
		/// </summary>
		public string County
		{
			get
			{
				return _county;
			}
			set
			{
				// Field 6: offset 147, width 25.
				if (value.Length > 25)
				{
					_county = value.Substring(0, 25);
				}
				else
				{
					_county = GetAutoTrimmedField(value, 25);
				}
			}
		}

		/// <summary>
		/// Gets or sets Phone.
		/// </summary>
		public string Phone
		{
			get
			{
				return _phone;
			}
			set
			{
				// Field 7: offset 172, width 14.
				if (value.Length > 14)
				{
					_phone = value.Substring(0, 14);
				}
				else
				{
					_phone = GetAutoTrimmedField(value, 14);
				}
			}
		}

		/// <summary>
		/// Gets or sets CasePrefix.
		/// </summary>
		public string CasePrefix
		{
			get
			{
				return _casePrefix;
			}
			set
			{
				// Field 8: offset 186, width 3.
				if (value.Length > 3)
				{
					_casePrefix = value.Substring(0, 3);
				}
				else
				{
					_casePrefix = GetAutoTrimmedField(value, 3);
				}
			}
		}

		/// <summary>
		/// Gets or sets NextCivil.
		/// </summary>
		public string NextCivil
		{
			get
			{
				return _nextCivil;
			}
			set
			{
				// Field 9: offset 189, width 8.
				if (value.Length > 8)
				{
					_nextCivil = value.Substring(0, 8);
				}
				else
				{
					_nextCivil = GetAutoTrimmedField(value, 8);
				}
			}
		}

		/// <summary>
		/// Gets or sets StatePoliceYN.
		/// </summary>
		public string StatePoliceYN
		{
			get
			{
				return _statePoliceYN;
			}
			set
			{
				// Field 10: a single character at offset 197. A longer value keeps only its first
				// character, and with trimming on a lone space is stored as an empty string.
				if (value.Length > 1)
				{
					_statePoliceYN = value.Substring(0, 1);
				}
				else
				{
					_statePoliceYN = GetAutoTrimmedField(value, 1);
				}
			}
		}

		/// <summary>
		/// Gets or sets MultiJurYN.
		/// </summary>
		public string MultiJurYN
		{
			get
			{
				return _multiJurYN;
			}
			set
			{
				// Field 11: one character at offset 198.
				if (value.Length > 1)
				{
					_multiJurYN = value.Substring(0, 1);
				}
				else
				{
					_multiJurYN = GetAutoTrimmedField(value, 1);
				}
			}
		}

		/// <summary>
		/// Gets or sets SecurityYN.
		/// </summary>
		public string SecurityYN
		{
			get
			{
				return _securityYN;
			}
			set
			{
				// Field 12: one character at offset 199.
				if (value.Length > 1)
				{
					_securityYN = value.Substring(0, 1);
				}
				else
				{
					_securityYN = GetAutoTrimmedField(value, 1);
				}
			}
		}

		/// <summary>
		/// Gets or sets GeoYN.
		/// </summary>
		public string GeoYN
		{
			get
			{
				return _geoYN;
			}
			set
			{
				// Field 13: one character at offset 200.
				if (value.Length > 1)
				{
					_geoYN = value.Substring(0, 1);
				}
				else
				{
					_geoYN = GetAutoTrimmedField(value, 1);
				}
			}
		}

		/// <summary>
		/// Gets or sets LocalAreaNetworkYN.
		/// </summary>
		public string LocalAreaNetworkYN
		{
			get
			{
				return _localAreaNetworkYN;
			}
			set
			{
				// Field 14: one character at offset 201.
				if (value.Length > 1)
				{
					_localAreaNetworkYN = value.Substring(0, 1);
				}
				else
				{
					_localAreaNetworkYN = GetAutoTrimmedField(value, 1);
				}
			}
		}

		/// <summary>
		/// Gets or sets BackfillJurYN.
		/// </summary>
		public string BackfillJurYN
		{
			get
			{
				return _backfillJurYN;
			}
			set
			{
				// Field 15: one character at offset 202.
				if (value.Length > 1)
				{
					_backfillJurYN = value.Substring(0, 1);
				}
				else
				{
					_backfillJurYN = GetAutoTrimmedField(value, 1);
				}
			}
		}

		/// <summary>
		/// Gets or sets Troop.
		/// </summary>
		public string Troop
		{
			get
			{
				return _troop;
			}
			set
			{
				// Field 16: offset 203, width 3.
				if (value.Length > 3)
				{
					_troop = value.Substring(0, 3);
				}
				else
				{
					_troop = GetAutoTrimmedField(value, 3);
				}
			}
		}

		/// <summary>
		/// Gets or sets Barracks.
		/// </summary>
		public string Barracks
		{
			get
			{
				return _barracks;
			}
			set
			{
				// Field 17: offset 206, width 3.
				if (value.Length > 3)
				{
					_barracks = value.Substring(0, 3);
				}
				else
				{
					_barracks = GetAutoTrimmedField(value, 3);
				}
			}
		}

		/// <summary>
		/// Gets or sets RegistryDesignator.
		/// </summary>
		public string RegistryDesignator
		{
			get
			{
				return _registryDesignator;
			}
			set
			{
				// Field 18: offset 209, width 10.
				if (value.Length > 10)
				{
					_registryDesignator = value.Substring(0, 10);
				}
				else
				{
					_registryDesignator = GetAutoTrimmedField(value, 10);
				}
			}
		}

		/// <summary>
		/// Gets or sets OBTNcode.
		/// </summary>
		public string OBTNcode
		{
			get
			{
				return _oBTNcode;
			}
			set
			{
				// Field 19: offset 219, width 3.
				if (value.Length > 3)
				{
					_oBTNcode = value.Substring(0, 3);
				}
				else
				{
					_oBTNcode = GetAutoTrimmedField(value, 3);
				}
			}
		}

		/// <summary>
		/// Gets or sets ORI.
		/// </summary>
		public string ORI
		{
			get
			{
				return _oRI;
			}
			set
			{
				// Field 20: offset 222, width 9.
				if (value.Length > 9)
				{
					_oRI = value.Substring(0, 9);
				}
				else
				{
					_oRI = GetAutoTrimmedField(value, 9);
				}
			}
		}

		/// <summary>
		/// Gets or sets Area.
		/// </summary>
		public string Area
		{
			get
			{
				return _area;
			}
			set
			{
				// Field 21: offset 231, width 3.
				if (value.Length > 3)
				{
					_area = value.Substring(0, 3);
				}
				else
				{
					_area = GetAutoTrimmedField(value, 3);
				}
			}
		}

		/// <summary>
		/// Gets or sets Exchange.
		/// </summary>
		public string Exchange
		{
			get
			{
				return _exchange;
			}
			set
			{
				// Field 22: offset 234, width 3.
				if (value.Length > 3)
				{
					_exchange = value.Substring(0, 3);
				}
				else
				{
					_exchange = GetAutoTrimmedField(value, 3);
				}
			}
		}

		/// <summary>
		/// Gets or sets Jur.
		/// </summary>
		public string Jur
		{
			get
			{
				return _jur;
			}
			set
			{
				// Field 23: offset 237, width 3.
				if (value.Length > 3)
				{
					_jur = value.Substring(0, 3);
				}
				else
				{
					_jur = GetAutoTrimmedField(value, 3);
				}
			}
		}

		/// <summary>
		/// Gets or sets ZALVERORegString.
		/// </summary>
		public string ZALVERORegString
		{
			get
			{
				return _zalveRoRegString;
			}
			set
			{
				// Field 24: offset 240, width 61. It ends at 300, so field 25 starts at 301.
				if (value.Length > 61)
				{
					_zalveRoRegString = value.Substring(0, 61);
				}
				else
				{
					_zalveRoRegString = GetAutoTrimmedField(value, 61);
				}
			}
		}

		/// <summary>
		/// Gets or sets UseCostPerMileYN.
		/// </summary>
		public string UseCostPerMileYN
		{
			get
			{
				return _useCostPerMileYN;
			}
			set
			{
				// Field 25: one character at offset 301.
				if (value.Length > 1)
				{
					_useCostPerMileYN = value.Substring(0, 1);
				}
				else
				{
					_useCostPerMileYN = GetAutoTrimmedField(value, 1);
				}
			}
		}

		/// <summary>
		/// Gets or sets UsePhoneAsCustIDYN.
		/// </summary>
		public string UsePhoneAsCustIDYN
		{
			get
			{
				return _usePhoneAsCustIDYN;
			}
			set
			{
				// Field 26: one character at offset 302.
				if (value.Length > 1)
				{
					_usePhoneAsCustIDYN = value.Substring(0, 1);
				}
				else
				{
					_usePhoneAsCustIDYN = GetAutoTrimmedField(value, 1);
				}
			}
		}

		/// <summary>
		/// Gets or sets UseMailYN.
		/// </summary>
		public string UseMailYN
		{
			get
			{
				return _useMailYN;
			}
			set
			{
				// Field 27: one character at offset 303.
				if (value.Length > 1)
				{
					_useMailYN = value.Substring(0, 1);
				}
				else
				{
					_useMailYN = GetAutoTrimmedField(value, 1);
				}
			}
		}

		/// <summary>
		/// Gets or sets AllowResetYN.
		/// </summary>
		public string AllowResetYN
		{
			get
			{
				return _allowResetYN;
			}
			set
			{
				// Field 28: one character at offset 304.
				if (value.Length > 1)
				{
					_allowResetYN = value.Substring(0, 1);
				}
				else
				{
					_allowResetYN = GetAutoTrimmedField(value, 1);
				}
			}
		}

		/// <summary>
		/// Gets or sets ImagingOption.
		/// </summary>
		public string ImagingOption
		{
			get
			{
				return _imagingOption;
			}
			set
			{
				// Field 29: one character at offset 305.
				if (value.Length > 1)
				{
					_imagingOption = value.Substring(0, 1);
				}
				else
				{
					_imagingOption = GetAutoTrimmedField(value, 1);
				}
			}
		}

		/// <summary>
		/// Gets or sets CostPerMile.
		/// </summary>
		public string CostPerMile
		{
			get
			{
				return _costPerMile;
			}
			set
			{
				// Field 30: offset 306, width 10. The value is kept as text with no numeric check.
				if (value.Length > 10)
				{
					_costPerMile = value.Substring(0, 10);
				}
				else
				{
					_costPerMile = GetAutoTrimmedField(value, 10);
				}
			}
		}

		/// <summary>
		/// Gets or sets XtraMile.
		/// </summary>
		public string XtraMile
		{
			get
			{
				return _xtraMile;
			}
			set
			{
				// Field 31: offset 316, width 10.
				if (value.Length > 10)
				{
					_xtraMile = value.Substring(0, 10);
				}
				else
				{
					_xtraMile = GetAutoTrimmedField(value, 10);
				}
			}
		}

		/// <summary>
		/// Gets or sets CentralCivilDBYN.
		/// </summary>
		public string CentralCivilDBYN
		{
			get
			{
				return _centralCivilDBYN;
			}
			set
			{
				// Field 32: one character at offset 326.
				if (value.Length > 1)
				{
					_centralCivilDBYN = value.Substring(0, 1);
				}
				else
				{
					_centralCivilDBYN = GetAutoTrimmedField(value, 1);
				}
			}
		}

		/// <summary>
		/// Gets or sets ControlFormSize.
		/// </summary>
		public string ControlFormSize
		{
			get
			{
				return _controlFormSize;
			}
			set
			{
				// Field 33: one character at offset 327.
				if (value.Length > 1)
				{
					_controlFormSize = value.Substring(0, 1);
				}
				else
				{
					_controlFormSize = GetAutoTrimmedField(value, 1);
				}
			}
		}

		/// <summary>
		/// Gets or sets InvoiceUpper.
		/// </summary>
		public string InvoiceUpper
		{
			get
			{
				return _invoiceUpper;
			}
			set
			{
				// Field 34: offset 328, width 95. Together with InvoiceLower, the two widest
				// fields take 190 of the 600 characters.
				if (value.Length > 95)
				{
					_invoiceUpper = value.Substring(0, 95);
				}
				else
				{
					_invoiceUpper = GetAutoTrimmedField(value, 95);
				}
			}
		}

		/// <summary>
		/// Gets or sets InvoiceLower.
		/// </summary>
		public string InvoiceLower
		{
			get
			{
				return _invoiceLower;
			}
			set
			{
				// Field 35: offset 423, width 95, ending at 517.
				if (value.Length > 95)
				{
					_invoiceLower = value.Substring(0, 95);
				}
				else
				{
					_invoiceLower = GetAutoTrimmedField(value, 95);
				}
			}
		}

		/// <summary>
		/// Gets or sets LetterHeadYN.
		/// </summary>
		public string LetterHeadYN
		{
			get
			{
				return _letterHeadYN;
			}
			set
			{
				// Field 36: one character at offset 518.
				if (value.Length > 1)
				{
					_letterHeadYN = value.Substring(0, 1);
				}
				else
				{
					_letterHeadYN = GetAutoTrimmedField(value, 1);
				}
			}
		}

		/// <summary>
		/// Gets or sets PerforatedYN.
		/// </summary>
		public string PerforatedYN
		{
			get
			{
				return _perforatedYN;
			}
			set
			{
				// Field 37: one character at offset 519.
				if (value.Length > 1)
				{
					_perforatedYN = value.Substring(0, 1);
				}
				else
				{
					_perforatedYN = GetAutoTrimmedField(value, 1);
				}
			}
		}

		/// <summary>
		/// Gets or sets LetterHeadInches.
		/// </summary>
		public string LetterHeadInches
		{
			get
			{
				return _letterHeadInches;
			}
			set
			{
				// Field 38: offset 520, width 4.
				if (value.Length > 4)
				{
					_letterHeadInches = value.Substring(0, 4);
				}
				else
				{
					_letterHeadInches = GetAutoTrimmedField(value, 4);
				}
			}
		}

		/// <summary>
		/// Gets or sets PerforatedInches.
		/// </summary>
		public string PerforatedInches
		{
			get
			{
				return _perforatedInches;
			}
			set
			{
				// Field 39: offset 524, width 4.
				if (value.Length > 4)
				{
					_perforatedInches = value.Substring(0, 4);
				}
				else
				{
					_perforatedInches = GetAutoTrimmedField(value, 4);
				}
			}
		}

		/// <summary>
		/// Gets or sets GeoForceIntersectionYN.
		/// </summary>
		public string GeoForceIntersectionYN
		{
			get
			{
				return _geoForceIntersectionYN;
			}
			set
			{
				// Field 40: one character at offset 528.
				if (value.Length > 1)
				{
					_geoForceIntersectionYN = value.Substring(0, 1);
				}
				else
				{
					_geoForceIntersectionYN = GetAutoTrimmedField(value, 1);
				}
			}
		}

		/// <summary>
		/// Gets or sets DefMiscFee.
		/// </summary>
		public string DefMiscFee
		{
			get
			{
				return _defMiscFee;
			}
			set
			{
				// Field 41: offset 529, width 2.
				if (value.Length > 2)
				{
					_defMiscFee = value.Substring(0, 2);
				}
				else
				{
					_defMiscFee = GetAutoTrimmedField(value, 2);
				}
			}
		}

		/// <summary>
		/// Gets or sets LetterLetterHeadYN.
		/// </summary>
		public string LetterLetterHeadYN
		{
			get
			{
				return _letterLetterHeadYN;
			}
			set
			{
				// Field 42: one character at offset 531.
				if (value.Length > 1)
				{
					_letterLetterHeadYN = value.Substring(0, 1);
				}
				else
				{
					_letterLetterHeadYN = GetAutoTrimmedField(value, 1);
				}
			}
		}

		/// <summary>
		/// Gets or sets DoNotAlertFeeCalcYN.
		/// </summary>
		public string DoNotAlertFeeCalcYN
		{
			get
			{
				return _doNotAlertFeeCalcYN;
			}
			set
			{
				// Field 43: one character at offset 532.
				if (value.Length > 1)
				{
					_doNotAlertFeeCalcYN = value.Substring(0, 1);
				}
				else
				{
					_doNotAlertFeeCalcYN = GetAutoTrimmedField(value, 1);
				}
			}
		}

		/// <summary>
		/// Gets or sets PayCommissionsYN.
		/// </summary>
		public string PayCommissionsYN
		{
			get
			{
				return _payCommissionsYN;
			}
			set
			{
				// Field 44: one character at offset 533.
				if (value.Length > 1)
				{
					_payCommissionsYN = value.Substring(0, 1);
				}
				else
				{
					_payCommissionsYN = GetAutoTrimmedField(value, 1);
				}
			}
		}

		/// <summary>
		/// Gets or sets ReturnFeesYN.
		/// </summary>
		public string ReturnFeesYN
		{
			get
			{
				return _returnFeesYN;
			}
			set
			{
				// Field 45: one character at offset 534.
				if (value.Length > 1)
				{
					_returnFeesYN = value.Substring(0, 1);
				}
				else
				{
					_returnFeesYN = GetAutoTrimmedField(value, 1);
				}
			}
		}

		/// <summary>
		/// Gets or sets VendorCode.
		/// </summary>
		public string VendorCode
		{
			get
			{
				return _vendorCode;
			}
			set
			{
				// Field 46: offset 535, width 20.
				if (value.Length > 20)
				{
					_vendorCode = value.Substring(0, 20);
				}
				else
				{
					_vendorCode = GetAutoTrimmedField(value, 20);
				}
			}
		}

		/// <summary>
		/// Gets or sets DeptCode.
		/// </summary>
		public string DeptCode
		{
			get
			{
				return _deptCode;
			}
			set
			{
				// Field 47: offset 555, width 10.
				if (value.Length > 10)
				{
					_deptCode = value.Substring(0, 10);
				}
				else
				{
					_deptCode = GetAutoTrimmedField(value, 10);
				}
			}
		}

		/// <summary>
		/// Gets or sets AffTextOnly.
		/// </summary>
		public string AffTextOnly
		{
			get
			{
				return _affTextOnly;
			}
			set
			{
				// Field 48: one character at offset 565.
				if (value.Length > 1)
				{
					_affTextOnly = value.Substring(0, 1);
				}
				else
				{
					_affTextOnly = GetAutoTrimmedField(value, 1);
				}
			}
		}

		/// <summary>
		/// Gets or sets RefundsFollow.
		/// </summary>
		public string RefundsFollow
		{
			get
			{
				return _refundsFollow;
			}
			set
			{
				// Field 49: one character at offset 566.
				if (value.Length > 1)
				{
					_refundsFollow = value.Substring(0, 1);
				}
				else
				{
					_refundsFollow = GetAutoTrimmedField(value, 1);
				}
			}
		}

		/// <summary>
		/// Gets or sets UseSecondMailLogonYN.
		/// </summary>
		public string UseSecondMailLogonYN
		{
			get
			{
				return _useSecondMailLogonYN;
			}
			set
			{
				// Field 50: one character at offset 567.
				if (value.Length > 1)
				{
					_useSecondMailLogonYN = value.Substring(0, 1);
				}
				else
				{
					_useSecondMailLogonYN = GetAutoTrimmedField(value, 1);
				}
			}
		}

		/// <summary>
		/// Gets or sets StateKickBackYN.
		/// </summary>
		public string StateKickBackYN
		{
			get
			{
				return _stateKickBackYN;
			}
			set
			{
				// Field 51: one character at offset 568.
				if (value.Length > 1)
				{
					_stateKickBackYN = value.Substring(0, 1);
				}
				else
				{
					_stateKickBackYN = GetAutoTrimmedField(value, 1);
				}
			}
		}

		/// <summary>
		/// Gets or sets FillMiscOnlyIfCompleteYN.
		/// </summary>
		public string FillMiscOnlyIfCompleteYN
		{
			get
			{
				return _fillMiscOnlyIfCompleteYN;
			}
			set
			{
				// Field 52: one character at offset 569.
				if (value.Length > 1)
				{
					_fillMiscOnlyIfCompleteYN = value.Substring(0, 1);
				}
				else
				{
					_fillMiscOnlyIfCompleteYN = GetAutoTrimmedField(value, 1);
				}
			}
		}

		/// <summary>
		/// Gets or sets PrePayOnFrontScreen.
		/// </summary>
		public string PrePayOnFrontScreen
		{
			get
			{
				return _prePayOnFrontScreen;
			}
			set
			{
				// Field 53: one character at offset 570.
				if (value.Length > 1)
				{
					_prePayOnFrontScreen = value.Substring(0, 1);
				}
				else
				{
					_prePayOnFrontScreen = GetAutoTrimmedField(value, 1);
				}
			}
		}

		/// <summary>
		/// Gets or sets FuturePoundage.
		/// </summary>
		public string FuturePoundage
		{
			get
			{
				return _futurePoundage;
			}
			set
			{
				// Field 54: one character at offset 571.
				if (value.Length > 1)
				{
					_futurePoundage = value.Substring(0, 1);
				}
				else
				{
					_futurePoundage = GetAutoTrimmedField(value, 1);
				}
			}
		}

		/// <summary>
		/// Gets or sets AlwaysShowNotes.
		/// </summary>
		public string AlwaysShowNotes
		{
			get
			{
				return _alwaysShowNotes;
			}
			set
			{
				// Field 55: one character at offset 572.
				if (value.Length > 1)
				{
					_alwaysShowNotes = value.Substring(0, 1);
				}
				else
				{
					_alwaysShowNotes = GetAutoTrimmedField(value, 1);
				}
			}
		}

		/// <summary>
		/// Gets or sets Print2Invoices.
		/// </summary>
		public string Print2Invoices
		{
			get
			{
				return _print2Invoices;
			}
			set
			{
				// Field 56: one character at offset 573.
				if (value.Length > 1)
				{
					_print2Invoices = value.Substring(0, 1);
				}
				else
				{
					_print2Invoices = GetAutoTrimmedField(value, 1);
				}
			}
		}

		/// <summary>
		/// Gets or sets MobileActivated.
		/// </summary>
		public string MobileActivated
		{
			get
			{
				return _mobileActivated;
			}
			set
			{
				// Field 57: one character at offset 574.
				if (value.Length > 1)
				{
					_mobileActivated = value.Substring(0, 1);
				}
				else
				{
					_mobileActivated = GetAutoTrimmedField(value, 1);
				}
			}
		}

		/// <summary>
		/// Gets or sets MaximumFileSize.
		/// </summary>
		public string MaximumFileSize
		{
			get
			{
				return _maximumFileSize;
			}
			set
			{
				// Field 58: offset 575, width 3. The value is kept as text.
				if (value.Length > 3)
				{
					_maximumFileSize = value.Substring(0, 3);
				}
				else
				{
					_maximumFileSize = GetAutoTrimmedField(value, 3);
				}
			}
		}

		/// <summary>
		/// Gets or sets FileSizeUnitType.
		/// </summary>
		public string FileSizeUnitType
		{
			get
			{
				return _fileSizeUnitType;
			}
			set
			{
				// Field 59: one character at offset 578.
				if (value.Length > 1)
				{
					_fileSizeUnitType = value.Substring(0, 1);
				}
				else
				{
					_fileSizeUnitType = GetAutoTrimmedField(value, 1);
				}
			}
		}

		/// <summary>
		/// Gets or sets MNSearchES.
		/// </summary>
		public string MNSearchES
		{
			get
			{
				return _mNSearchES;
			}
			set
			{
				// Field 60: one character at offset 579.
				if (value.Length > 1)
				{
					_mNSearchES = value.Substring(0, 1);
				}
				else
				{
					_mNSearchES = GetAutoTrimmedField(value, 1);
				}
			}
		}

		/// <summary>
		/// Gets or sets VendorIDonInvoiceYN.
		/// </summary>
		public string VendorIDonInvoiceYN
		{
			get
			{
				return _vendorIDonInvoiceYN;
			}
			set
			{
				// Field 61: one character at offset 580.
				if (value.Length > 1)
				{
					_vendorIDonInvoiceYN = value.Substring(0, 1);
				}
				else
				{
					_vendorIDonInvoiceYN = GetAutoTrimmedField(value, 1);
				}
			}
		}

		/// <summary>
		/// Gets or sets TaxIDonInvoiceYN.
		/// </summary>
		public string TaxIDonInvoiceYN
		{
			get
			{
				return _taxIDonInvoiceYN;
			}
			set
			{
				// Field 62: one character at offset 581.
				if (value.Length > 1)
				{
					_taxIDonInvoiceYN = value.Substring(0, 1);
				}
				else
				{
					_taxIDonInvoiceYN = GetAutoTrimmedField(value, 1);
				}
			}
		}

		/// <summary>
		/// Gets or sets ImageOnJacketYN.
		/// </summary>
		public string ImageOnJacketYN
		{
			get
			{
				return _imageOnJacketYN;
			}
			set
			{
				// Field 63: one character at offset 582.
				if (value.Length > 1)
				{
					_imageOnJacketYN = value.Substring(0, 1);
				}
				else
				{
					_imageOnJacketYN = GetAutoTrimmedField(value, 1);
				}
			}
		}

		/// <summary>
		/// Gets or sets TaxID.
		/// </summary>
		public string TaxID
		{
			get
			{
				return _taxID;
			}
			set
			{
				// Field 64: offset 583, width 11.
				if (value.Length > 11)
				{
					_taxID = value.Substring(0, 11);
				}
				else
				{
					_taxID = GetAutoTrimmedField(value, 11);
				}
			}
		}

		/// <summary>
		/// Gets or sets Filler.
		/// </summary>
		public string Filler
		{
			get
			{
				return _filler;
			}
			set
			{
				// Field 65, the last field: offset 594, width 6, ending the record at 600. After
				// this field is read, GetField's cursor passes the end of a 600-character record
				// and stops.
				if (value.Length > 6)
				{
					_filler = value.Substring(0, 6);
				}
				else
				{
					_filler = GetAutoTrimmedField(value, 6);
				}
			}
		}
		
		/// <summary>
		/// Standard dispose method.
		/// </summary>
		public void Dispose()
		{
			// Runs the overload that sets the disposed flag; SuppressFinalize then tells the
			// runtime not to finalize this object.
			this.Dispose(true);
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// Method to release memory used by this object.
		/// </summary>
		/// <param name="disposing"></param>
		private void Dispose(bool disposing)
		{
			// Repeat calls find the flag already set and do nothing more; setting the flag is the
			// only effect.
			if(!this._disposed)
			{
				_disposed = true;
			}
		}

		/// <summary>
		/// Class Constructor.
		/// </summary>
		public CDepartString()
		{
			
		}

		/// <summary>
		/// Gets field name for the provided field number.
		/// </summary>
		/// <param name="fieldNumber">Field number to use when looking up the field name.</param>
		/// <returns>Field name or an empty string if no field is found.</returns>
		public string tFieldName(short fieldNumber)
		{
			// Index-to-name table. Each name equals its property name, and tFieldByName must map
			// each name back to the same index. tRecBuffer compares these names against
			// "VarPortion" to choose how to write and read each field.
			switch(fieldNumber)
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
					return "CasePrefix";

				case 9:
					return "NextCivil";

				case 10:
					return "StatePoliceYN";

				case 11:
					return "MultiJurYN";

				case 12:
					return "SecurityYN";

				case 13:
					return "GeoYN";

				case 14:
					return "LocalAreaNetworkYN";

				case 15:
					return "BackfillJurYN";

				case 16:
					return "Troop";

				case 17:
					return "Barracks";

				case 18:
					return "RegistryDesignator";

				case 19:
					return "OBTNcode";

				case 20:
					return "ORI";

				case 21:
					return "Area";

				case 22:
					return "Exchange";

				case 23:
					return "Jur";

				case 24:
					return "ZALVERORegString";

				case 25:
					return "UseCostPerMileYN";

				case 26:
					return "UsePhoneAsCustIDYN";

				case 27:
					return "UseMailYN";

				case 28:
					return "AllowResetYN";

				case 29:
					return "ImagingOption";

				case 30:
					return "CostPerMile";

				case 31:
					return "XtraMile";

				case 32:
					return "CentralCivilDBYN";

				case 33:
					return "ControlFormSize";

				case 34:
					return "InvoiceUpper";

				case 35:
					return "InvoiceLower";

				case 36:
					return "LetterHeadYN";

				case 37:
					return "PerforatedYN";

				case 38:
					return "LetterHeadInches";

				case 39:
					return "PerforatedInches";

				case 40:
					return "GeoForceIntersectionYN";

				case 41:
					return "DefMiscFee";

				case 42:
					return "LetterLetterHeadYN";

				case 43:
					return "DoNotAlertFeeCalcYN";

				case 44:
					return "PayCommissionsYN";

				case 45:
					return "ReturnFeesYN";

				case 46:
					return "VendorCode";

				case 47:
					return "DeptCode";

				case 48:
					return "AffTextOnly";

				case 49:
					return "RefundsFollow";

				case 50:
					return "UseSecondMailLogonYN";

				case 51:
					return "StateKickBackYN";

				case 52:
					return "FillMiscOnlyIfCompleteYN";

				case 53:
					return "PrePayOnFrontScreen";

				case 54:
					return "FuturePoundage";

				case 55:
					return "AlwaysShowNotes";

				case 56:
					return "Print2Invoices";

				case 57:
					return "MobileActivated";

				case 58:
					return "MaximumFileSize";

				case 59:
					return "FileSizeUnitType";

				case 60:
					return "MNSearchES";

				case 61:
					return "VendorIDonInvoiceYN";

				case 62:
					return "TaxIDonInvoiceYN";

				case 63:
					return "ImageOnJacketYN";

				case 64:
					return "TaxID";

				case 65:
					return "Filler";

			}
			// Any index outside 0 to 65, including a negative one, yields an empty string.
			return string.Empty;
		}
		
		/// <summary>
		/// Gets field number for the provided field name.
		/// </summary>
		/// <param name="fieldName">Field name to use when looking up the field number.</param>
		/// <returns>Field number or -1 if no field is found.</returns>
		public short tFieldByName(string fieldName)
		{
			// Matching is exact and case-sensitive, so "deptname" returns -1. A null name matches
			// no case and also returns -1.
			switch(fieldName)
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

				case "CasePrefix":
					return 8;

				case "NextCivil":
					return 9;

				case "StatePoliceYN":
					return 10;

				case "MultiJurYN":
					return 11;

				case "SecurityYN":
					return 12;

				case "GeoYN":
					return 13;

				case "LocalAreaNetworkYN":
					return 14;

				case "BackfillJurYN":
					return 15;

				case "Troop":
					return 16;

				case "Barracks":
					return 17;

				case "RegistryDesignator":
					return 18;

				case "OBTNcode":
					return 19;

				case "ORI":
					return 20;

				case "Area":
					return 21;

				case "Exchange":
					return 22;

				case "Jur":
					return 23;

				case "ZALVERORegString":
					return 24;

				case "UseCostPerMileYN":
					return 25;

				case "UsePhoneAsCustIDYN":
					return 26;

				case "UseMailYN":
					return 27;

				case "AllowResetYN":
					return 28;

				case "ImagingOption":
					return 29;

				case "CostPerMile":
					return 30;

				case "XtraMile":
					return 31;

				case "CentralCivilDBYN":
					return 32;

				case "ControlFormSize":
					return 33;

				case "InvoiceUpper":
					return 34;

				case "InvoiceLower":
					return 35;

				case "LetterHeadYN":
					return 36;

				case "PerforatedYN":
					return 37;

				case "LetterHeadInches":
					return 38;

				case "PerforatedInches":
					return 39;

				case "GeoForceIntersectionYN":
					return 40;

				case "DefMiscFee":
					return 41;

				case "LetterLetterHeadYN":
					return 42;

				case "DoNotAlertFeeCalcYN":
					return 43;

				case "PayCommissionsYN":
					return 44;

				case "ReturnFeesYN":
					return 45;

				case "VendorCode":
					return 46;

				case "DeptCode":
					return 47;

				case "AffTextOnly":
					return 48;

				case "RefundsFollow":
					return 49;

				case "UseSecondMailLogonYN":
					return 50;

				case "StateKickBackYN":
					return 51;

				case "FillMiscOnlyIfCompleteYN":
					return 52;

				case "PrePayOnFrontScreen":
					return 53;

				case "FuturePoundage":
					return 54;

				case "AlwaysShowNotes":
					return 55;

				case "Print2Invoices":
					return 56;

				case "MobileActivated":
					return 57;

				case "MaximumFileSize":
					return 58;

				case "FileSizeUnitType":
					return 59;

				case "MNSearchES":
					return 60;

				case "VendorIDonInvoiceYN":
					return 61;

				case "TaxIDonInvoiceYN":
					return 62;

				case "ImageOnJacketYN":
					return 63;

				case "TaxID":
					return 64;

				case "Filler":
					return 65;

			}
			return -1;
		}
		
		/// <summary>
		/// Gets field starting position for the provided field number.
		/// </summary>
		/// <remarks>This method is useful for interfacing with legacy systems.</remarks>
		/// <param name="fieldNumber">Field number to use when looking up the field position.</param>
		/// <returns>Starting position or 0 if no field is found.</returns>
		public short tFieldStartPosition(short fieldNumber)
		{
			// Zero-based offsets; each one equals the previous offset plus the previous width, for
			// example Address2 at 85 = 60 + 25. tRecBuffer does not read this table: it lays
			// fields out from their order and from tFieldLength. A width changed there must
			// therefore be carried into every later offset here.
			switch(fieldNumber)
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
					return 189;

				case 10:
					return 197;

				case 11:
					return 198;

				case 12:
					return 199;

				case 13:
					return 200;

				case 14:
					return 201;

				case 15:
					return 202;

				case 16:
					return 203;

				case 17:
					return 206;

				case 18:
					return 209;

				case 19:
					return 219;

				case 20:
					return 222;

				case 21:
					return 231;

				case 22:
					return 234;

				case 23:
					return 237;

				case 24:
					return 240;

				case 25:
					return 301;

				case 26:
					return 302;

				case 27:
					return 303;

				case 28:
					return 304;

				case 29:
					return 305;

				case 30:
					return 306;

				case 31:
					return 316;

				case 32:
					return 326;

				case 33:
					return 327;

				case 34:
					return 328;

				case 35:
					return 423;

				case 36:
					return 518;

				case 37:
					return 519;

				case 38:
					return 520;

				case 39:
					return 524;

				case 40:
					return 528;

				case 41:
					return 529;

				case 42:
					return 531;

				case 43:
					return 532;

				case 44:
					return 533;

				case 45:
					return 534;

				case 46:
					return 535;

				case 47:
					return 555;

				case 48:
					return 565;

				case 49:
					return 566;

				case 50:
					return 567;

				case 51:
					return 568;

				case 52:
					return 569;

				case 53:
					return 570;

				case 54:
					return 571;

				case 55:
					return 572;

				case 56:
					return 573;

				case 57:
					return 574;

				case 58:
					return 575;

				case 59:
					return 578;

				case 60:
					return 579;

				case 61:
					return 580;

				case 62:
					return 581;

				case 63:
					return 582;

				case 64:
					return 583;

				case 65:
					return 594;
			}
			// Unknown indexes give 0.
			return 0;
		}
		
		/// <summary>
		/// Gets field length for the provided field number.
		/// </summary>
		/// <param name="fieldNumber">Field number to use when looking up the field length.</param>
		/// <returns>Length of field or 0 if no field is found.</returns>
		public short tFieldLength(short fieldNumber)
		{
			// Widths used both to pad on write and to cut on read. Each width must agree with the
			// cap in the matching property setter, or a value would be cut in one place and not in
			// the other.
			switch(fieldNumber)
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
					return 3;

				case 9:
					return 8;

				case 10:
					return 1;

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
					return 3;

				case 17:
					return 3;

				case 18:
					return 10;

				case 19:
					return 3;

				case 20:
					return 9;

				case 21:
					return 3;

				case 22:
					return 3;

				case 23:
					return 3;

				case 24:
					return 61;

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
					return 10;

				case 31:
					return 10;

				case 32:
					return 1;

				case 33:
					return 1;

				case 34:
					return 95;

				case 35:
					return 95;

				case 36:
					return 1;

				case 37:
					return 1;

				case 38:
					return 4;

				case 39:
					return 4;

				case 40:
					return 1;

				case 41:
					return 2;

				case 42:
					return 1;

				case 43:
					return 1;

				case 44:
					return 1;

				case 45:
					return 1;

				case 46:
					return 20;

				case 47:
					return 10;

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
					return 3;

				case 59:
					return 1;

				case 60:
					return 1;

				case 61:
					return 1;

				case 62:
					return 1;

				case 63:
					return 1;

				case 64:
					return 11;

				case 65:
					return 6;
			}
			// Zero for unknown indexes; GetField treats a zero width as "read the rest of the
			// record".
			return 0;
		}
		
		/// <summary>
		/// Gets field value for the provided field number.
		/// </summary>
		/// <param name="fieldNumber">Field number to use when looking up the field length.</param>
		/// <returns>Field value or string.empty if not found.</returns>
		public string tGetFieldValue(short fieldNumber)
		{
			// Returns the stored form: with trimming off it is already padded to the field width,
			// and with trimming on it may be shorter.
			switch(fieldNumber)
			{
				case 0:
					return this.DeptName;

				case 1:
					return this.Address1;

				case 2:
					return this.Address2;

				case 3:
					return this.City;

				case 4:
					return this.State;

				case 5:
					return this.Zip;

				case 6:
					return this.County;

				case 7:
					return this.Phone;

				case 8:
					return this.CasePrefix;

				case 9:
					return this.NextCivil;

				case 10:
					return this.StatePoliceYN;

				case 11:
					return this.MultiJurYN;

				case 12:
					return this.SecurityYN;

				case 13:
					return this.GeoYN;

				case 14:
					return this.LocalAreaNetworkYN;

				case 15:
					return this.BackfillJurYN;

				case 16:
					return this.Troop;

				case 17:
					return this.Barracks;

				case 18:
					return this.RegistryDesignator;

				case 19:
					return this.OBTNcode;

				case 20:
					return this.ORI;

				case 21:
					return this.Area;

				case 22:
					return this.Exchange;

				case 23:
					return this.Jur;

				case 24:
					return this.ZALVERORegString;

				case 25:
					return this.UseCostPerMileYN;

				case 26:
					return this.UsePhoneAsCustIDYN;

				case 27:
					return this.UseMailYN;

				case 28:
					return this.AllowResetYN;

				case 29:
					return this.ImagingOption;

				case 30:
					return this.CostPerMile;

				case 31:
					return this.XtraMile;

				case 32:
					return this.CentralCivilDBYN;

				case 33:
					return this.ControlFormSize;

				case 34:
					return this.InvoiceUpper;

				case 35:
					return this.InvoiceLower;

				case 36:
					return this.LetterHeadYN;

				case 37:
					return this.PerforatedYN;

				case 38:
					return this.LetterHeadInches;

				case 39:
					return this.PerforatedInches;

				case 40:
					return this.GeoForceIntersectionYN;

				case 41:
					return this.DefMiscFee;

				case 42:
					return this.LetterLetterHeadYN;

				case 43:
					return this.DoNotAlertFeeCalcYN;

				case 44:
					return this.PayCommissionsYN;

				case 45:
					return this.ReturnFeesYN;

				case 46:
					return this.VendorCode;

				case 47:
					return this.DeptCode;

				case 48:
					return this.AffTextOnly;

				case 49:
					return this.RefundsFollow;

				case 50:
					return this.UseSecondMailLogonYN;

				case 51:
					return this.StateKickBackYN;

				case 52:
					return this.FillMiscOnlyIfCompleteYN;

				case 53:
					return this.PrePayOnFrontScreen;

				case 54:
					return this.FuturePoundage;

				case 55:
					return this.AlwaysShowNotes;

				case 56:
					return this.Print2Invoices;

				case 57:
					return this.MobileActivated;

				case 58:
					return this.MaximumFileSize;

				case 59:
					return this.FileSizeUnitType;

				case 60:
					return this.MNSearchES;

				case 61:
					return this.VendorIDonInvoiceYN;

				case 62:
					return this.TaxIDonInvoiceYN;

				case 63:
					return this.ImageOnJacketYN;

				case 64:
					return this.TaxID;

				case 65:
					return this.Filler;
			}
			// An unknown index gives an empty string, which tRecBuffer's getter pads to width 0
			// and so adds nothing.
			return string.Empty;
		}
	
		/// <summary>
		/// Sets field value for the provided field number.
		/// </summary>
		/// <param name="fieldNumber">Field number to use when looking up the field length.</param>
		/// <param name="fieldValue">Value to set.</param>
		public void tSetFieldValue(short fieldNumber, string fieldValue)
		{
			// Routes through the property setters, so values are cut and then trimmed or padded
			// here as well; an unknown index changes nothing.
			switch(fieldNumber)
			{
				case 0:
					this.DeptName = fieldValue;
					break;

				case 1:
					this.Address1 = fieldValue;
					break;

				case 2:
					this.Address2 = fieldValue;
					break;

				case 3:
					this.City = fieldValue;
					break;

				case 4:
					this.State = fieldValue;
					break;

				case 5:
					this.Zip = fieldValue;
					break;

				case 6:
					this.County = fieldValue;
					break;

				case 7:
					this.Phone = fieldValue;
					break;

				case 8:
					this.CasePrefix = fieldValue;
					break;

				case 9:
					this.NextCivil = fieldValue;
					break;

				case 10:
					this.StatePoliceYN = fieldValue;
					break;

				case 11:
					this.MultiJurYN = fieldValue;
					break;

				case 12:
					this.SecurityYN = fieldValue;
					break;

				case 13:
					this.GeoYN = fieldValue;
					break;

				case 14:
					this.LocalAreaNetworkYN = fieldValue;
					break;

				case 15:
					this.BackfillJurYN = fieldValue;
					break;

				case 16:
					this.Troop = fieldValue;
					break;

				case 17:
					this.Barracks = fieldValue;
					break;

				case 18:
					this.RegistryDesignator = fieldValue;
					break;

				case 19:
					this.OBTNcode = fieldValue;
					break;

				case 20:
					this.ORI = fieldValue;
					break;

				case 21:
					this.Area = fieldValue;
					break;

				case 22:
					this.Exchange = fieldValue;
					break;

				case 23:
					this.Jur = fieldValue;
					break;

				case 24:
					this.ZALVERORegString = fieldValue;
					break;

				case 25:
					this.UseCostPerMileYN = fieldValue;
					break;

				case 26:
					this.UsePhoneAsCustIDYN = fieldValue;
					break;

				case 27:
					this.UseMailYN = fieldValue;
					break;

				case 28:
					this.AllowResetYN = fieldValue;
					break;

				case 29:
					this.ImagingOption = fieldValue;
					break;

				case 30:
					this.CostPerMile = fieldValue;
					break;

				case 31:
					this.XtraMile = fieldValue;
					break;

				case 32:
					this.CentralCivilDBYN = fieldValue;
					break;

				case 33:
					this.ControlFormSize = fieldValue;
					break;

				case 34:
					this.InvoiceUpper = fieldValue;
					break;

				case 35:
					this.InvoiceLower = fieldValue;
					break;

				case 36:
					this.LetterHeadYN = fieldValue;
					break;

				case 37:
					this.PerforatedYN = fieldValue;
					break;

				case 38:
					this.LetterHeadInches = fieldValue;
					break;

				case 39:
					this.PerforatedInches = fieldValue;
					break;

				case 40:
					this.GeoForceIntersectionYN = fieldValue;
					break;

				case 41:
					this.DefMiscFee = fieldValue;
					break;

				case 42:
					this.LetterLetterHeadYN = fieldValue;
					break;

				case 43:
					this.DoNotAlertFeeCalcYN = fieldValue;
					break;

				case 44:
					this.PayCommissionsYN = fieldValue;
					break;

				case 45:
					this.ReturnFeesYN = fieldValue;
					break;

				case 46:
					this.VendorCode = fieldValue;
					break;

				case 47:
					this.DeptCode = fieldValue;
					break;

				case 48:
					this.AffTextOnly = fieldValue;
					break;

				case 49:
					this.RefundsFollow = fieldValue;
					break;

				case 50:
					this.UseSecondMailLogonYN = fieldValue;
					break;

				case 51:
					this.StateKickBackYN = fieldValue;
					break;

				case 52:
					this.FillMiscOnlyIfCompleteYN = fieldValue;
					break;

				case 53:
					this.PrePayOnFrontScreen = fieldValue;
					break;

				case 54:
					this.FuturePoundage = fieldValue;
					break;

				case 55:
					this.AlwaysShowNotes = fieldValue;
					break;

				case 56:
					this.Print2Invoices = fieldValue;
					break;

				case 57:
					this.MobileActivated = fieldValue;
					break;

				case 58:
					this.MaximumFileSize = fieldValue;
					break;

				case 59:
					this.FileSizeUnitType = fieldValue;
					break;

				case 60:
					this.MNSearchES = fieldValue;
					break;

				case 61:
					this.VendorIDonInvoiceYN = fieldValue;
					break;

				case 62:
					this.TaxIDonInvoiceYN = fieldValue;
					break;

				case 63:
					this.ImageOnJacketYN = fieldValue;
					break;

				case 64:
					this.TaxID = fieldValue;
					break;

				case 65:
					this.Filler = fieldValue;
					break;
			}
		}
		
		/// <summary>
		/// Standard method clears all fields in the class.
		/// </summary>
		public void tClearRec()
		{
			// Each field is set to empty through its setter. With trimming off, each field ends up
			// as spaces of its width; with trimming on, as an empty string. Either way, tRecBuffer
			// then reads as 600 spaces.
			for(short ii = 0;ii <= this.tFieldCount-1;ii++)
			{
				this.tSetFieldValue(ii,string.Empty);
			}
		}
		
		/// <summary>
		/// Standard method used to clone an existing object.
		/// </summary>
		/// <param name="sourceRecObj">Object to clone.</param>
		public void tClone(object sourceRecObj)
		{
			try
			{
				if(sourceRecObj != null)
				{
					// Matches on the short type name only. The copy passes through the source's
					// tRecBuffer string, so it carries every field value but not the source's
					// AutoTrimFields setting. The values are stored again through this object's
					// setters under its own mode.
					if(sourceRecObj.GetType().Name == this.GetType().Name)
					{
						// Reads the property through this type's reflection data. If the source is
						// a different class with the same short name, GetValue throws and the
						// catch clears this object.
						this.tRecBuffer = (string)this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj,null);
					}
					else
					{
						// An empty buffer makes the first GetField call fail, so every field is
						// set from an empty string, with the same effect as tClearRec.
						this.tRecBuffer = string.Empty;
					}
				}
				else
				{
					this.tRecBuffer = string.Empty;
				}
			}
			catch
			{
				// Any failure during the copy leaves this object cleared rather than partly
				// copied.
				this.tRecBuffer = string.Empty;
			}
		}


		/// <summary>
		/// Gets a field by applying the AutoTrimFields setting if set.
		/// </summary>
		/// <remarks>If AutoTrimFields is enabled, the fieldValue will be trimmed.  If false, the resulting fieldValue will be padRight with spaces to equal the provided fieldLength.</remarks>
		/// <param name="fieldValue">Value to process.</param>
		/// <param name="fieldLength">Field length to use when AutoTrimFields is False.</param>
		/// <returns>Processed fieldValue.</returns>
		private string GetAutoTrimmedField(string fieldValue, short fieldLength)
		{
			// The setters call this only with values no longer than fieldLength, so padding fills
			// to exactly the field width. Trim removes leading as well as trailing whitespace: "
			// 12 " becomes "12".
			if(this._autoTrimFields)
			{
				return fieldValue.Trim();
			}
			else
			{
				return fieldValue.PadRight(fieldLength);
			}
		}

		/// <summary>
		/// Set once by Dispose.
		/// </summary>
		private bool _disposed = false;
		/// <summary>
		/// Defaults to false, so a new object pads assigned values to the field width until this is
		/// turned on.
		/// </summary>
		private bool _autoTrimFields;

		/// <summary>
		/// Every backing field starts as an empty string rather than padded, so a new object's
		/// properties read as empty until set; tRecBuffer still reads as 600 spaces.
		/// </summary>
		private string _deptName = string.Empty;
		private string _address1 = string.Empty;
		private string _address2 = string.Empty;
		private string _city = string.Empty;
		private string _state = string.Empty;
		private string _zip = string.Empty;
		private string _county = string.Empty;
		private string _phone = string.Empty;
		private string _casePrefix = string.Empty;
		private string _nextCivil = string.Empty;
		private string _statePoliceYN = string.Empty;
		private string _multiJurYN = string.Empty;
		private string _securityYN = string.Empty;
		private string _geoYN = string.Empty;
		private string _localAreaNetworkYN = string.Empty;
		private string _backfillJurYN = string.Empty;
		private string _troop = string.Empty;
		private string _barracks = string.Empty;
		private string _registryDesignator = string.Empty;
		private string _oBTNcode = string.Empty;
		private string _oRI = string.Empty;
		private string _area = string.Empty;
		private string _exchange = string.Empty;
		private string _jur = string.Empty;
		private string _zalveRoRegString = string.Empty;
		private string _useCostPerMileYN = string.Empty;
		private string _usePhoneAsCustIDYN = string.Empty;
		private string _useMailYN = string.Empty;
		private string _allowResetYN = string.Empty;
		private string _imagingOption = string.Empty;
		private string _costPerMile = string.Empty;
		private string _xtraMile = string.Empty;
		private string _centralCivilDBYN = string.Empty;
		private string _controlFormSize = string.Empty;
		private string _invoiceUpper = string.Empty;
		private string _invoiceLower = string.Empty;
		private string _letterHeadYN = string.Empty;
		private string _perforatedYN = string.Empty;
		private string _letterHeadInches = string.Empty;
		private string _perforatedInches = string.Empty;
		private string _geoForceIntersectionYN = string.Empty;
		private string _defMiscFee = string.Empty;
		private string _letterLetterHeadYN = string.Empty;
		private string _doNotAlertFeeCalcYN = string.Empty;
		private string _payCommissionsYN = string.Empty;
		private string _returnFeesYN = string.Empty;
		private string _vendorCode = string.Empty;
		private string _deptCode = string.Empty;
		private string _affTextOnly = string.Empty;
		private string _refundsFollow = string.Empty;
		private string _useSecondMailLogonYN = string.Empty;
		private string _stateKickBackYN = string.Empty;
		private string _fillMiscOnlyIfCompleteYN = string.Empty;
		private string _prePayOnFrontScreen = string.Empty;
		private string _futurePoundage = string.Empty;
		private string _alwaysShowNotes = string.Empty;
		private string _print2Invoices = string.Empty;
		private string _mobileActivated = string.Empty;
		private string _maximumFileSize = string.Empty;
		private string _fileSizeUnitType = string.Empty;
		private string _mNSearchES = string.Empty;
		private string _vendorIDonInvoiceYN = string.Empty;
		private string _taxIDonInvoiceYN = string.Empty;
		private string _imageOnJacketYN = string.Empty;
		private string _taxID = string.Empty;
		private string _filler = string.Empty;

		#region Common Object Methods

		/// <summary>
		/// Record being parsed, set by PrepGetField and read across many GetField calls. One parse
		/// must finish before another starts on the same instance.
		/// </summary>
		private string _recordToSplit; 
		/// <summary>
		/// One-based position of the next character to read. A value of -1 means the record is used
		/// up or a read failed, and every later GetField call returns an empty string.
		/// </summary>
		private short _nextStartField;

		private void PrepGetField(string entireRecord)
		{
			_recordToSplit = entireRecord;
			// Starting at 1 matches GetField's arithmetic, which subtracts 1 before calling
			// Substring.
			_nextStartField = 1;
		}

		private string GetField(short fieldLength)
		{
			string tGetField = string.Empty;

			try
			{
				// Once the cursor is -1, the call returns the initial empty string without
				// reading.
				if(_nextStartField > 0)
				{
					if(fieldLength > 0)
					{
						// Substring throws when the slice runs past the end of the record; the
						// catch turns that into an empty field and ends the cursor.
						tGetField = _recordToSplit.Substring(_nextStartField-1,fieldLength);
						_nextStartField = (short)(_nextStartField + fieldLength);
						// Example: for a 600-character record, reading Filler moves the cursor
						// from 595 to 601, which is past the length, so it becomes -1.
						if(_nextStartField > _recordToSplit.Length)
						{
							_nextStartField = -1;
						}
					}
					else
					{
						// A zero or negative width takes all remaining characters and ends the
						// cursor.
						tGetField = _recordToSplit.Substring(_nextStartField-1);
						_nextStartField = -1;
					}
				}
			}
			catch
			{
				// This also covers a null record, because calling Substring on null throws as
				// well; setting tRecBuffer to null therefore empties every field.
				_nextStartField = -1;
				return string.Empty;
			}
			
			return tGetField;
		}

		/// <summary>
		/// Record under construction, kept on the instance across PrepAddToRecord, AddToRecord and
		/// GetRecord.
		/// </summary>
		private string _recordToBuild;

		private void PrepAddToRecord()
		{
			_recordToBuild = string.Empty;
		}

		private void AddToRecord(string field, short fieldLength)
		{
			// PadRight only lengthens, so a value longer than fieldLength is appended whole. A
			// width of -1 or 0 appends the value as given.
			if(fieldLength > 0)
			{
				_recordToBuild = _recordToBuild + field.PadRight(fieldLength);
			}
			else
			{
				_recordToBuild = _recordToBuild + field;
			}
		}

		private string GetRecord(short smallestLength)
		{
			string tGetRecord = string.Empty;

			// Only a build that is too short gets padded; a longer one is returned untouched and
			// never cut to smallestLength.
			if(_recordToBuild.Length < smallestLength)
			{
				if(smallestLength > 0)
				{
					// Example: a 590-character build gets 10 trailing spaces to reach 600.
					tGetRecord = _recordToBuild.PadRight(smallestLength).Substring(0,smallestLength);
				}
				else
				{
					// A zero or negative length leaves the build as it is.
					tGetRecord = _recordToBuild;
				}
			}
			else
			{
				tGetRecord = _recordToBuild;
			}

			return tGetRecord;
		}

		#endregion
	}
}
