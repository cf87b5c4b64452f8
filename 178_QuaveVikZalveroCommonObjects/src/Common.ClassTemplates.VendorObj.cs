/*
 * Holds a vendor record as 28 string fields and converts it to and from one string made of 27
 * fixed-width fields filling 999 characters, then an unbounded variable tail. Each fixed property
 * setter caps its value at the field width, then uses GetAutoTrimmedField to either pad it to that
 * width or trim it, depending on AutoTrimFields. tRecBuffer's getter walks the field-number
 * tables, appending each padded value into the shared _recordToBuild buffer. Its setter loads the
 * text into _recordToSplit, slices it with GetField and feeds each piece back through
 * tSetFieldValue, and so through the same setters. Both cursors are instance state that each pass
 * resets before use.
 */
using System;

namespace QuaveVik.Zalvero.Common.Objects
{
    /// <summary>
    /// Defines record layout of the common Vendor object
    /// </summary>
    [Serializable]
	public partial class Vendor : IDisposable, IZalveroCommonObject
	{
		#region Private Fields
		/// <summary>
		/// Width of the fixed portion, equal to Filler's start 503 plus its width 496. tRecBuffer's
		/// getter pads shorter output to this length, so the layout tables must keep summing to it.
		/// </summary>
		private short		_fixedRecordLength	=				999;
		/// <summary>
		/// Number of entries in the field-number tables (0 through 27). Both tRecBuffer loops run
		/// from 0 to this value minus one, so adding a field means raising this count and extending
		/// every switch.
		/// </summary>
		private int			_fieldCount			=				 28;

		/// <summary>
		/// These stores hold values as the setters left them: no longer than the field width, and
		/// either padded to it or trimmed, depending on AutoTrimFields at the moment of the set.
		/// </summary>
		private string			_vendorID			= string.Empty;
		private string			_vendorType			= string.Empty;
		private string			_name				= string.Empty;
		private string			_jur				= string.Empty;
		private string			_siteNumber			= string.Empty;
		private string			_location			= string.Empty;
		private string			_streetNum			= string.Empty;
		private string			_streetName			= string.Empty;
		private string			_streetSuf			= string.Empty;
		private string			_streetApt			= string.Empty;
		private string			_pOBox				= string.Empty;
		private string			_city				= string.Empty;
		private string			_state				= string.Empty;
		private string			_zip				= string.Empty;
		private string			_county				= string.Empty;
		private string			_country			= string.Empty;
		private string			_province			= string.Empty;
		private string			_activeYN			= string.Empty;
		private string			_createdDate		= string.Empty;
		private string			_createdTime		= string.Empty;
		private string			_createdID			= string.Empty;
		private string			_modifiedDate		= string.Empty;
		private string			_modifiedTime		= string.Empty;
		private string			_modifiedID			= string.Empty;
		private string			_streetPreDir		= string.Empty;
		private string			_streetPostDir		= string.Empty;
		private string			_filler				= string.Empty;
		/// <summary>
		/// Unlike the fixed stores, this one keeps the value exactly as given, with no width cap or
		/// padding.
		/// </summary>
		private string			_varPortion			= string.Empty;
        #endregion Private Fields


        /// <summary>
        /// Determines whether or not Vendor will automatically trim fields
        /// </summary>
        public bool AutoTrimFields
        {
            get { return _autoTrimFields; }
            // Assigning tRecBuffer to itself serializes the current fields and parses them back,
            // so every stored value passes through its setter again under the new flag. For
            // example, switching on turns a VendorID of "V1" plus 18 spaces into "V1", and
            // switching off pads it back to 20. The flag has to be written first for this to work.
            set { _autoTrimFields = value; tRecBuffer = tRecBuffer; }
        }

        /// <summary>
        /// Returns number of fields contained in Vendor object
        /// </summary>
        public int tFieldCount 
        {
            get { return _fieldCount; }
        }

        /// <summary>
        /// Returns length of fixed length portion of record
        /// </summary>
        public short tFixedRecLen 
        {
            get { return _fixedRecordLength; }
        }

		/// <summary>
		/// Gets or sets the entire record as a single string
		/// </summary>
		public string tRecBuffer
		{
			get
			{
				string OutRec = string.Empty;
				
				// Clears _recordToBuild, which AddToRecord appends to and GetRecord reads at the
				// end.
				PrepAddToRecord();

				for (short i = 0;  i <= this.tFieldCount -1;  i++)
				{
					if (this.tFieldName(i) != "VarPortion")
					{
						// Setters already cap values at the field width, so padding here makes
						// each field add exactly tFieldLength characters, even trimmed ones, and
						// the fixed portion lines up with tFieldStartPosition.
						AddToRecord(this.tGetFieldValue(i).PadRight(tFieldLength(i)), tFieldLength(i));
					}
					else if (this.tFieldName(i) == "VarPortion")
					{
						// A length of 0 makes AddToRecord append the variable tail unpadded,
						// starting at position 999.
						AddToRecord(this.tGetFieldValue(i), 0);
					}
				}
				// GetRecord pads only when the built text is shorter than 999; because the fixed
				// fields already fill 999, the result is 999 characters plus the VarPortion
				// length.
				OutRec = GetRecord(this.tFixedRecLen);
				return OutRec;
			}
			
			set
			{
				// Stores the input and sets the 1-based cursor to 1. A null or too-short input
				// does not throw, because GetField catches the failing Substring and every
				// remaining field receives an empty string.
				PrepGetField(value);

				for (short i = 0;  i <= this.tFieldCount - 1;  i++)
				{
					if (this.tFieldName(i) != "VarPortion")
					{
						// GetField advances the cursor by the field width. For example, with a
						// 30-character input VendorID takes characters 0–19 and VendorType 20–24.
						// The 200-wide Name slice then runs past the end, so Name and every later
						// field get empty strings, which their setters pad or trim.
						this.tSetFieldValue(i, GetField(tFieldLength(i)));
					}
					else if (this.tFieldName(i) == "VarPortion")
					{
						// Width 0 takes everything after the fixed portion. With an input of
						// exactly 999 characters the cursor reached 1000, past the end, so
						// GetField has already stopped and VarPortion becomes empty; a
						// 1005-character input yields a 6-character tail.
						this.tSetFieldValue(i, GetField(0));
					}
				}

			}
		}


        /// <summary>
        /// [Fixed][20][pos:0]
        /// </summary>
		public string VendorID
		{
			get { return _vendorID; }
			set
			{
				// Every fixed setter follows this pattern. The value must be non-null because its
				// Length is read. Longer values are cut to the width without trimming, even when
				// AutoTrimFields is on. Other values go to GetAutoTrimmedField, so "AB" becomes
				// "AB" plus 18 spaces, or stays "AB" when trimming.
				if (value.Length > 20)
				{
					_vendorID = value.Substring(0, 20);
				}
				else
				{
					_vendorID = GetAutoTrimmedField(value, 20);
				}
			}
		}

        /// <summary>
        /// [Fixed][5][pos:20]
        /// </summary>
		public string VendorType
		{
			get { return _vendorType; }
			set
			{
				if (value.Length > 5)
				{
					_vendorType = value.Substring(0, 5);
				}
				else
				{
					_vendorType = GetAutoTrimmedField(value, 5);
				}
			}
		}

        /// <summary>
        /// [Fixed][200][pos:25]
        /// </summary>
		public string Name
		{
			get { return _name; }
			set
			{
				if (value.Length > 200)
				{
					_name = value.Substring(0, 200);
				}
				else
				{
					_name = GetAutoTrimmedField(value, 200);
				}
			}
		}

        /// <summary>
        /// [Fixed][3][pos:225]
        /// </summary>
		public string Jur
		{
			get { return _jur; }
			set
			{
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
        /// [Fixed][10][pos:228]
        /// </summary>
		public string SiteNumber
		{
			get { return _siteNumber; }
			set
			{
				if (value.Length > 10)
				{
					_siteNumber = value.Substring(0, 10);
				}
				else
				{
					_siteNumber = GetAutoTrimmedField(value, 10);
				}
			}
		}

        /// <summary>
        /// [Fixed][45][pos:238]
        /// </summary>
		public string Location
		{
			get { return _location; }
			set
			{
				if (value.Length > 45)
				{
					_location = value.Substring(0, 45);
				}
				else
				{
					_location = GetAutoTrimmedField(value, 45);
				}
			}
		}

        /// <summary>
        /// [Fixed][6][pos:283]
        /// </summary>
		public string StreetNum
		{
			get { return _streetNum; }
			set
			{
				if (value.Length > 6)
				{
					_streetNum = value.Substring(0, 6);
				}
				else
				{
					_streetNum = GetAutoTrimmedField(value, 6);
				}
			}
		}

        /// <summary>
        /// [Fixed][25][pos:289]
        /// </summary>
		public string StreetName
		{
			get { return _streetName; }
			set
			{
				if (value.Length > 25)
				{
					_streetName = value.Substring(0, 25);
				}
				else
				{
					_streetName = GetAutoTrimmedField(value, 25);
				}
			}
		}

        /// <summary>
        /// [Fixed][4][pos:314]
        /// </summary>
		public string StreetSuf
		{
			get { return _streetSuf; }
			set
			{
				if (value.Length > 4)
				{
					_streetSuf = value.Substring(0, 4);
				}
				else
				{
					_streetSuf = GetAutoTrimmedField(value, 4);
				}
			}
		}

        /// <summary>
        /// [Fixed][5][pos:318]
        /// </summary>
		public string StreetApt
		{
			get { return _streetApt; }
			set
			{
				if (value.Length > 5)
				{
					_streetApt = value.Substring(0, 5);
				}
				else
				{
					_streetApt = GetAutoTrimmedField(value, 5);
				}
			}
		}

        /// <summary>
        /// [Fixed][10][pos:323]
        /// </summary>
		public string POBox
		{
			get { return _pOBox; }
			set
			{
				if (value.Length > 10)
				{
					_pOBox = value.Substring(0, 10);
				}
				else
				{
					_pOBox = GetAutoTrimmedField(value, 10);
				}
			}
		}

        /// <summary>
        /// [Fixed][25][pos:333]
        /// </summary>
		public string City
		{
			get { return _city; }
			set
			{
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
        /// [Fixed][2][pos:358]
        /// </summary>
		public string State
		{
			get { return _state; }
			set
			{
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
        /// [Fixed][10][pos:360]
        /// </summary>
		public string Zip
		{
			get { return _zip; }
			set
			{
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
        /// [Fixed][30][pos:370]
        /// </summary>
		public string County
		{
			get { return _county; }
			set
			{
				if (value.Length > 30)
				{
					_county = value.Substring(0, 30);
				}
				else
				{
					_county = GetAutoTrimmedField(value, 30);
				}
			}
		}

        /// <summary>
        /// [Fixed][30][pos:400]
        /// </summary>
		public string Country
		{
			get { return _country; }
			set
			{
				if (value.Length > 30)
				{
					_country = value.Substring(0, 30);
				}
				else
				{
					_country = GetAutoTrimmedField(value, 30);
				}
			}
		}

        /// <summary>
        /// [Fixed][30][pos:430]
        /// </summary>
		public string Province
		{
			get { return _province; }
			set
			{
				if (value.Length > 30)
				{
					_province = value.Substring(0, 30);
				}
				else
				{
					_province = GetAutoTrimmedField(value, 30);
				}
			}
		}

        /// <summary>
        /// [Fixed][1][pos:460]
        /// </summary>
		public string ActiveYN
		{
			get { return _activeYN; }
			set
			{
				if (value.Length > 1)
				{
					// With a width of 1, any longer value keeps only its first character, so "Yes"
					// is stored as "Y".
					_activeYN = value.Substring(0, 1);
				}
				else
				{
					_activeYN = GetAutoTrimmedField(value, 1);
				}
			}
		}

        /// <summary>
        /// [Fixed][8][pos:461]
        /// </summary>
		public string CreatedDate
		{
			get { return _createdDate; }
			set
			{
				if (value.Length > 8)
				{
					_createdDate = value.Substring(0, 8);
				}
				else
				{
					_createdDate = GetAutoTrimmedField(value, 8);
				}
			}
		}

        /// <summary>
        /// [Fixed][4][pos:469]
        /// </summary>
		public string CreatedTime
		{
			get { return _createdTime; }
			set
			{
				if (value.Length > 4)
				{
					_createdTime = value.Substring(0, 4);
				}
				else
				{
					_createdTime = GetAutoTrimmedField(value, 4);
				}
			}
		}

        /// <summary>
        /// [Fixed][7][pos:473]
        /// </summary>
		public string CreatedID
		{
			get { return _createdID; }
			set
			{
				if (value.Length > 7)
				{
					_createdID = value.Substring(0, 7);
				}
				else
				{
					_createdID = GetAutoTrimmedField(value, 7);
				}
			}
		}

        /// <summary>
        /// [Fixed][8][pos:480]
        /// </summary>
		public string ModifiedDate
		{
			get { return _modifiedDate; }
			set
			{
				if (value.Length > 8)
				{
					_modifiedDate = value.Substring(0, 8);
				}
				else
				{
					_modifiedDate = GetAutoTrimmedField(value, 8);
				}
			}
		}

        /// <summary>
        /// [Fixed][4][pos:488]
        /// </summary>
		public string ModifiedTime
		{
			get { return _modifiedTime; }
			set
			{
				if (value.Length > 4)
				{
					_modifiedTime = value.Substring(0, 4);
				}
				else
				{
					_modifiedTime = GetAutoTrimmedField(value, 4);
				}
			}
		}

        /// <summary>
        /// [Fixed][7][pos:492]
        /// </summary>
		public string ModifiedID
		{
			get { return _modifiedID; }
			set
			{
				if (value.Length > 7)
				{
					_modifiedID = value.Substring(0, 7);
				}
				else
				{
					_modifiedID = GetAutoTrimmedField(value, 7);
				}
			}
		}

        /// <summary>
        /// [Fixed][2][pos:499]
        /// </summary>
		public string StreetPreDir
		{
			get { return _streetPreDir; }
			set
			{
				if (value.Length > 2)
				{
					_streetPreDir = value.Substring(0, 2);
				}
				else
				{
					_streetPreDir = GetAutoTrimmedField(value, 2);
				}
			}
		}

        /// <summary>
        /// [Fixed][2][pos:501]
        /// </summary>
		public string StreetPostDir
		{
			get { return _streetPostDir; }
			set
			{
				if (value.Length > 2)
				{
					_streetPostDir = value.Substring(0, 2);
				}
				else
				{
					_streetPostDir = GetAutoTrimmedField(value, 2);
				}
			}
		}

        /// <summary>
        /// [Fixed][496][pos:503]
        /// </summary>
		public string Filler
		{
			get { return _filler; }
			// Filler is the widest fixed slice, 496 characters, and it ends the fixed portion
			// exactly at position 999.
			set
			{
				if (value.Length > 496)
				{
					_filler = value.Substring(0, 496);
				}
				else
				{
					_filler = GetAutoTrimmedField(value, 496);
				}
			}
		}

        /// <summary>
        /// [Var][15385][pos:999]
        /// </summary>
		public string VarPortion
		{
			get { return _varPortion; }
			// No cap applies here, because tRecBuffer appends and parses this value without using
			// the 15385 that tFieldLength reports for field 27.
			set { _varPortion = value; }
		}
	}
}
