/*
 * Holds one fixed-width, 500-character text record as 59 string fields, and converts between that
 * record and the separate values. Each property setter cuts a value to its field width, then
 * either trims it or pads it with spaces, depending on AutoTrimFields. The tRecBuffer getter walks
 * fields 0 to 58 through the number-based methods, pads each value to its width and joins them.
 * The tRecBuffer setter resets a 1-based cursor and slices an incoming string back into the fields
 * in the same order. The number switches, backing fields and start positions must all keep one
 * field order for this round trip to hold.
 */
using System;

using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;


namespace QuaveVik.Zalvero.Common.Objects
{
    [Serializable()]
    public class FrceOffc : IDisposable, IZalveroCommonObject
    {
        /// <summary>
        /// Set the first time Dispose runs; the field and record members behave the same before and
        /// after disposal.
        /// </summary>
        private bool _disposed;
        // A variable used to determine whether or not fields should automatically be trimmed when set.
        private bool _autoTrimFields;
        // Gets or sets whether or not fields should automatically be trimmed when set.
        public bool AutoTrimFields
        {
            get { return _autoTrimFields; }
            // Assigning tRecBuffer to itself rebuilds the 500-character record and splits it back
            // through every property setter, so the new mode is applied to values already stored.
            // Turning trimming on changes an OfficerID held as "AB" plus five spaces into "AB";
            // turning it off pads "AB" back to seven characters. The flag is assigned first so
            // that the setters in this round trip see the new mode, not the old one.
            set { _autoTrimFields = value; this.tRecBuffer = this.tRecBuffer; }
        }		

		// Object consists of two types of fields, fields of fixed length and fields of variable length.
		// The fields of variable length (if they exist) come at the end of the object, and the length of field is stored within object at startup.
		// A Property named tFixedRecLen is provided to retrieve the length of the fixed portion of the object (sum of lengths of the fixed fields).
		private short _fixedRecordLength = 500; 
		/// <summary>
		/// Equals the sum of the 59 widths from tFieldLength: Filler starts at 175 and is 325 long,
		/// ending at 500. GetRecord pads the built record to at least this length.
		/// </summary>
		public short tFixedRecLen {
			get { return _fixedRecordLength; }
		}
		private int _fieldCount = 59;
		/// <summary>
		/// Sets the 0..58 loop bounds in tClearRec and in both halves of tRecBuffer, so it has to
		/// match the cases in the number-based switches. Numbers with no case return an empty name,
		/// zero width and empty value, and writes to them are ignored.
		/// </summary>
		public int tFieldCount {
			get { return _fieldCount; }
		}

		#region Define the object names and lengths

		/// <summary>
		/// Each backing field is written only by its own property setter, so a stored value is
		/// never longer than its defined width. It starts as an empty string rather than a padded
		/// one.
		/// </summary>
		string _casenumber		// A field in the object with a defined length of 20
                = System.String.Empty;
        private string _officerID		// A field in the object with a defined length of 7
                = System.String.Empty;
        private string _yearsService		// A field in the object with a defined length of 2
                = System.String.Empty;
        private string _fullTime		// A field in the object with a defined length of 2
                = System.String.Empty;
        private string _identifiable		// A field in the object with a defined length of 1
                = System.String.Empty;
        private string _onDuty		// A field in the object with a defined length of 1
                = System.String.Empty;
        private string _typeInjury1		// A field in the object with a defined length of 2
                = System.String.Empty;
        private string _typeInjury2		// A field in the object with a defined length of 2
                = System.String.Empty;
        private string _typeInjury3		// A field in the object with a defined length of 2
                = System.String.Empty;
        private string _typeInjury4		// A field in the object with a defined length of 2
                = System.String.Empty;
        private string _typeInjury5		// A field in the object with a defined length of 2
                = System.String.Empty;
        private string _typeInjury6		// A field in the object with a defined length of 2
                = System.String.Empty;
        private string _typeInjury7		// A field in the object with a defined length of 2
                = System.String.Empty;
        private string _typeInjury8		// A field in the object with a defined length of 2
                = System.String.Empty;
        private string _typeInjury9		// A field in the object with a defined length of 2
                = System.String.Empty;
        private string _typeInjury10		// A field in the object with a defined length of 2
                = System.String.Empty;
        private string _criminalIncidentNum		// A field in the object with a defined length of 20
                = System.String.Empty;
        private string _justifiableHomicide		// A field in the object with a defined length of 2
                = System.String.Empty;
        private string _videoUsed		// A field in the object with a defined length of 1
                = System.String.Empty;
        private string _locationType		// A field in the object with a defined length of 2
                = System.String.Empty;
        private string _sex		// A field in the object with a defined length of 1
                = System.String.Empty;
        private string _response1		// A field in the object with a defined length of 2
                = System.String.Empty;
        private string _response2		// A field in the object with a defined length of 2
                = System.String.Empty;
        private string _response3		// A field in the object with a defined length of 2
                = System.String.Empty;
        private string _response4		// A field in the object with a defined length of 2
                = System.String.Empty;
        private string _response5		// A field in the object with a defined length of 2
                = System.String.Empty;
        private string _response6		// A field in the object with a defined length of 2
                = System.String.Empty;
        private string _response7		// A field in the object with a defined length of 2
                = System.String.Empty;
        private string _response8		// A field in the object with a defined length of 2
                = System.String.Empty;
        private string _response9		// A field in the object with a defined length of 2
                = System.String.Empty;
        private string _response10		// A field in the object with a defined length of 2
                = System.String.Empty;
        private string _response11		// A field in the object with a defined length of 2
                = System.String.Empty;
        private string _response12		// A field in the object with a defined length of 2
                = System.String.Empty;
        private string _response13		// A field in the object with a defined length of 2
                = System.String.Empty;
        private string _response14		// A field in the object with a defined length of 2
                = System.String.Empty;
        private string _response15		// A field in the object with a defined length of 2
                = System.String.Empty;
        private string _response16		// A field in the object with a defined length of 2
                = System.String.Empty;
        private string _response17		// A field in the object with a defined length of 2
                = System.String.Empty;
        private string _response18		// A field in the object with a defined length of 2
                = System.String.Empty;
        private string _response19		// A field in the object with a defined length of 2
                = System.String.Empty;
        private string _response20		// A field in the object with a defined length of 2
                = System.String.Empty;
        private string _response21		// A field in the object with a defined length of 2
                = System.String.Empty;
        private string _response22		// A field in the object with a defined length of 2
                = System.String.Empty;
        private string _race1		// A field in the object with a defined length of 1
                = System.String.Empty;
        private string _race2		// A field in the object with a defined length of 1
                = System.String.Empty;
        private string _race3		// A field in the object with a defined length of 1
                = System.String.Empty;
        private string _race4		// A field in the object with a defined length of 1
                = System.String.Empty;
        private string _race5		// A field in the object with a defined length of 1
                = System.String.Empty;
        private string _race6		// A field in the object with a defined length of 1
                = System.String.Empty;
        private string _height		// A field in the object with a defined length of 3
                = System.String.Empty;
        private string _weight		// A field in the object with a defined length of 3
                = System.String.Empty;
        private string _createdDate		// A field in the object with a defined length of 8
                = System.String.Empty;
        private string _createdTime		// A field in the object with a defined length of 4
                = System.String.Empty;
        private string _createdID		// A field in the object with a defined length of 7
                = System.String.Empty;
        private string _modifiedDate		// A field in the object with a defined length of 8
                = System.String.Empty;
        private string _modifiedTime		// A field in the object with a defined length of 4
                = System.String.Empty;
        private string _modifiedID		// A field in the object with a defined length of 7
                = System.String.Empty;
        private string _age		// A field in the object with a defined length of 2
                = System.String.Empty;
        /// <summary>
        /// At start position 175, Filler's 325 characters take the record up to the full 500
        /// returned by tFixedRecLen.
        /// </summary>
        private string _filler		// A field in the object with a defined length of 325
                = System.String.Empty;

		#endregion Define the fields

		#region Properties to store field values

        /// <summary>
        /// Every property below follows one pattern. A read returns the stored value unchanged. A
        /// write either cuts the value to the field width, or passes it with that width to
        /// GetAutoTrimmedField.
        /// </summary>
        public string Casenumber
        {
            get { return this._casenumber;	}
            set {
                    // A value longer than 20 keeps its first 20 characters with no trimming, even
                    // when AutoTrimFields is on. A value of 20 or fewer goes through
                    // GetAutoTrimmedField, so "  AB " becomes "AB" with trimming on, or "  AB "
                    // plus 15 spaces with it off. A null value throws NullReferenceException at
                    // value.Length.
                    if (value.Length > 20)
                        this._casenumber = value.Substring(0, 20);
                    else
                        this._casenumber = this.GetAutoTrimmedField(value, 20);
                }
        }
        public string OfficerID
        {
            get { return this._officerID;	}
            set {
                    // A ten-character value such as 1234567890 is stored as 1234567. A
                    // two-character value is stored as itself plus five spaces when trimming is
                    // off.
                    if (value.Length > 7)
                        this._officerID = value.Substring(0, 7);
                    else
                        this._officerID = this.GetAutoTrimmedField(value, 7);
                }
        }
        public string YearsService
        {
            get { return this._yearsService;	}
            set {
                    if (value.Length > 2)
                        this._yearsService = value.Substring(0, 2);
                    else
                        this._yearsService = this.GetAutoTrimmedField(value, 2);
                }
        }
        public string FullTime
        {
            get { return this._fullTime;	}
            set {
                    if (value.Length > 2)
                        this._fullTime = value.Substring(0, 2);
                    else
                        this._fullTime = this.GetAutoTrimmedField(value, 2);
                }
        }
        public string Identifiable
        {
            get { return this._identifiable;	}
            set {
                    // Width 1: a value such as "YES" is stored as "Y". With trimming off, an empty
                    // value becomes a single space.
                    if (value.Length > 1)
                        this._identifiable = value.Substring(0, 1);
                    else
                        this._identifiable = this.GetAutoTrimmedField(value, 1);
                }
        }
        public string OnDuty
        {
            get { return this._onDuty;	}
            set {
                    if (value.Length > 1)
                        this._onDuty = value.Substring(0, 1);
                    else
                        this._onDuty = this.GetAutoTrimmedField(value, 1);
                }
        }
        public string TypeInjury1
        {
            get { return this._typeInjury1;	}
            set {
                    if (value.Length > 2)
                        this._typeInjury1 = value.Substring(0, 2);
                    else
                        this._typeInjury1 = this.GetAutoTrimmedField(value, 2);
                }
        }
        public string TypeInjury2
        {
            get { return this._typeInjury2;	}
            set {
                    if (value.Length > 2)
                        this._typeInjury2 = value.Substring(0, 2);
                    else
                        this._typeInjury2 = this.GetAutoTrimmedField(value, 2);
                }
        }
        public string TypeInjury3
        {
            get { return this._typeInjury3;	}
            set {
                    if (value.Length > 2)
                        this._typeInjury3 = value.Substring(0, 2);
                    else
                        this._typeInjury3 = this.GetAutoTrimmedField(value, 2);
                }
        }
        public string TypeInjury4
        {
            get { return this._typeInjury4;	}
            set {
                    if (value.Length > 2)
                        this._typeInjury4 = value.Substring(0, 2);
                    else
                        this._typeInjury4 = this.GetAutoTrimmedField(value, 2);
                }
        }
        public string TypeInjury5
        {
            get { return this._typeInjury5;	}
            set {
                    if (value.Length > 2)
                        this._typeInjury5 = value.Substring(0, 2);
                    else
                        this._typeInjury5 = this.GetAutoTrimmedField(value, 2);
                }
        }
        public string TypeInjury6
        {
            get { return this._typeInjury6;	}
            set {
                    if (value.Length > 2)
                        this._typeInjury6 = value.Substring(0, 2);
                    else
                        this._typeInjury6 = this.GetAutoTrimmedField(value, 2);
                }
        }
        public string TypeInjury7
        {
            get { return this._typeInjury7;	}
            set {
                    if (value.Length > 2)
                        this._typeInjury7 = value.Substring(0, 2);
                    else
                        this._typeInjury7 = this.GetAutoTrimmedField(value, 2);
                }
        }
        public string TypeInjury8
        {
            get { return this._typeInjury8;	}
            set {
                    if (value.Length > 2)
                        this._typeInjury8 = value.Substring(0, 2);
                    else
                        this._typeInjury8 = this.GetAutoTrimmedField(value, 2);
                }
        }
        public string TypeInjury9
        {
            get { return this._typeInjury9;	}
            set {
                    if (value.Length > 2)
                        this._typeInjury9 = value.Substring(0, 2);
                    else
                        this._typeInjury9 = this.GetAutoTrimmedField(value, 2);
                }
        }
        public string TypeInjury10
        {
            get { return this._typeInjury10;	}
            set {
                    if (value.Length > 2)
                        this._typeInjury10 = value.Substring(0, 2);
                    else
                        this._typeInjury10 = this.GetAutoTrimmedField(value, 2);
                }
        }
        public string CriminalIncidentNum
        {
            get { return this._criminalIncidentNum;	}
            set {
                    // Same 20-character width as Casenumber. A value of exactly 20 characters is
                    // not cut; it still passes through GetAutoTrimmedField, where trimming can
                    // shorten it if it has spaces at either end.
                    if (value.Length > 20)
                        this._criminalIncidentNum = value.Substring(0, 20);
                    else
                        this._criminalIncidentNum = this.GetAutoTrimmedField(value, 20);
                }
        }
        public string JustifiableHomicide
        {
            get { return this._justifiableHomicide;	}
            set {
                    if (value.Length > 2)
                        this._justifiableHomicide = value.Substring(0, 2);
                    else
                        this._justifiableHomicide = this.GetAutoTrimmedField(value, 2);
                }
        }
        public string VideoUsed
        {
            get { return this._videoUsed;	}
            set {
                    if (value.Length > 1)
                        this._videoUsed = value.Substring(0, 1);
                    else
                        this._videoUsed = this.GetAutoTrimmedField(value, 1);
                }
        }
        public string LocationType
        {
            get { return this._locationType;	}
            set {
                    if (value.Length > 2)
                        this._locationType = value.Substring(0, 2);
                    else
                        this._locationType = this.GetAutoTrimmedField(value, 2);
                }
        }
        public string Sex
        {
            get { return this._sex;	}
            set {
                    if (value.Length > 1)
                        this._sex = value.Substring(0, 1);
                    else
                        this._sex = this.GetAutoTrimmedField(value, 1);
                }
        }
        public string Response1
        {
            get { return this._response1;	}
            set {
                    if (value.Length > 2)
                        this._response1 = value.Substring(0, 2);
                    else
                        this._response1 = this.GetAutoTrimmedField(value, 2);
                }
        }
        public string Response2
        {
            get { return this._response2;	}
            set {
                    if (value.Length > 2)
                        this._response2 = value.Substring(0, 2);
                    else
                        this._response2 = this.GetAutoTrimmedField(value, 2);
                }
        }
        public string Response3
        {
            get { return this._response3;	}
            set {
                    if (value.Length > 2)
                        this._response3 = value.Substring(0, 2);
                    else
                        this._response3 = this.GetAutoTrimmedField(value, 2);
                }
        }
        public string Response4
        {
            get { return this._response4;	}
            set {
                    if (value.Length > 2)
                        this._response4 = value.Substring(0, 2);
                    else
                        this._response4 = this.GetAutoTrimmedField(value, 2);
                }
        }
        public string Response5
        {
            get { return this._response5;	}
            set {
                    if (value.Length > 2)
                        this._response5 = value.Substring(0, 2);
                    else
                        this._response5 = this.GetAutoTrimmedField(value, 2);
                }
        }
        public string Response6
        {
            get { return this._response6;	}
            set {
                    if (value.Length > 2)
                        this._response6 = value.Substring(0, 2);
                    else
                        this._response6 = this.GetAutoTrimmedField(value, 2);
                }
        }
        public string Response7
        {
            get { return this._response7;	}
            set {
                    if (value.Length > 2)
                        this._response7 = value.Substring(0, 2);
                    else
                        this._response7 = this.GetAutoTrimmedField(value, 2);
                }
        }
        public string Response8
        {
            get { return this._response8;	}
            set {
                    if (value.Length > 2)
                        this._response8 = value.Substring(0, 2);
                    else
                        this._response8 = this.GetAutoTrimmedField(value, 2);
                }
        }
        public string Response9
        {
            get { return this._response9;	}
            set {
                    if (value.Length > 2)
                        this._response9 = value.Substring(0, 2);
                    else
                        this._response9 = this.GetAutoTrimmedField(value, 2);
                }
        }
        public string Response10
        {
            get { return this._response10;	}
            set {
                    if (value.Length > 2)
                        this._response10 = value.Substring(0, 2);
                    else
                        this._response10 = this.GetAutoTrimmedField(value, 2);
                }
        }
        public string Response11
        {
            get { return this._response11;	}
            set {
                    if (value.Length > 2)
                        this._response11 = value.Substring(0, 2);
                    else
                        this._response11 = this.GetAutoTrimmedField(value, 2);
                }
        }
        public string Response12
        {
            get { return this._response12;	}
            set {
                    if (value.Length > 2)
                        this._response12 = value.Substring(0, 2);
                    else
                        this._response12 = this.GetAutoTrimmedField(value, 2);
                }
        }
        public string Response13
        {
            get { return this._response13;	}
            set {
                    if (value.Length > 2)
                        this._response13 = value.Substring(0, 2);
                    else
                        this._response13 = this.GetAutoTrimmedField(value, 2);
                }
        }
        public string Response14
        {
            get { return this._response14;	}
            set {
                    if (value.Length > 2)
                        this._response14 = value.Substring(0, 2);
                    else
                        this._response14 = this.GetAutoTrimmedField(value, 2);
                }
        }
        public string Response15
        {
            get { return this._response15;	}
            set {
                    if (value.Length > 2)
                        this._response15 = value.Substring(0, 2);
                    else
                        this._response15 = this.GetAutoTrimmedField(value, 2);
                }
        }
        public string Response16
        {
            get { return this._response16;	}
            set {
                    if (value.Length > 2)
                        this._response16 = value.Substring(0, 2);
                    else
                        this._response16 = this.GetAutoTrimmedField(value, 2);
                }
        }
        public string Response17
        {
            get { return this._response17;	}
            set {
                    if (value.Length > 2)
                        this._response17 = value.Substring(0, 2);
                    else
                        this._response17 = this.GetAutoTrimmedField(value, 2);
                }
        }
        public string Response18
        {
            get { return this._response18;	}
            set {
                    if (value.Length > 2)
                        this._response18 = value.Substring(0, 2);
                    else
                        this._response18 = this.GetAutoTrimmedField(value, 2);
                }
        }
        public string Response19
        {
            get { return this._response19;	}
            set {
                    if (value.Length > 2)
                        this._response19 = value.Substring(0, 2);
                    else
                        this._response19 = this.GetAutoTrimmedField(value, 2);
                }
        }
        public string Response20
        {
            get { return this._response20;	}
            set {
                    if (value.Length > 2)
                        this._response20 = value.Substring(0, 2);
                    else
                        this._response20 = this.GetAutoTrimmedField(value, 2);
                }
        }
        public string Response21
        {
            get { return this._response21;	}
            set {
                    if (value.Length > 2)
                        this._response21 = value.Substring(0, 2);
                    else
                        this._response21 = this.GetAutoTrimmedField(value, 2);
                }
        }
        public string Response22
        {
            get { return this._response22;	}
            set {
                    if (value.Length > 2)
                        this._response22 = value.Substring(0, 2);
                    else
                        this._response22 = this.GetAutoTrimmedField(value, 2);
                }
        }
        public string Race1
        {
            get { return this._race1;	}
            set {
                    // Width 1, like the other five Race fields. With trimming on, a single space
                    // is stored as an empty string.
                    if (value.Length > 1)
                        this._race1 = value.Substring(0, 1);
                    else
                        this._race1 = this.GetAutoTrimmedField(value, 1);
                }
        }
        public string Race2
        {
            get { return this._race2;	}
            set {
                    if (value.Length > 1)
                        this._race2 = value.Substring(0, 1);
                    else
                        this._race2 = this.GetAutoTrimmedField(value, 1);
                }
        }
        public string Race3
        {
            get { return this._race3;	}
            set {
                    if (value.Length > 1)
                        this._race3 = value.Substring(0, 1);
                    else
                        this._race3 = this.GetAutoTrimmedField(value, 1);
                }
        }
        public string Race4
        {
            get { return this._race4;	}
            set {
                    if (value.Length > 1)
                        this._race4 = value.Substring(0, 1);
                    else
                        this._race4 = this.GetAutoTrimmedField(value, 1);
                }
        }
        public string Race5
        {
            get { return this._race5;	}
            set {
                    if (value.Length > 1)
                        this._race5 = value.Substring(0, 1);
                    else
                        this._race5 = this.GetAutoTrimmedField(value, 1);
                }
        }
        public string Race6
        {
            get { return this._race6;	}
            set {
                    if (value.Length > 1)
                        this._race6 = value.Substring(0, 1);
                    else
                        this._race6 = this.GetAutoTrimmedField(value, 1);
                }
        }
        public string Height
        {
            get { return this._height;	}
            set {
                    // With trimming on, " 70" is three characters, so it is not cut and is trimmed
                    // to "70". "1700" is four characters, so it is cut to "170" and never trimmed.
                    if (value.Length > 3)
                        this._height = value.Substring(0, 3);
                    else
                        this._height = this.GetAutoTrimmedField(value, 3);
                }
        }
        public string Weight
        {
            get { return this._weight;	}
            set {
                    if (value.Length > 3)
                        this._weight = value.Substring(0, 3);
                    else
                        this._weight = this.GetAutoTrimmedField(value, 3);
                }
        }
        public string CreatedDate
        {
            get { return this._createdDate;	}
            set {
                    // Width 8: a longer value keeps its first 8 characters, and the ninth
                    // character onward is dropped with no error.
                    if (value.Length > 8)
                        this._createdDate = value.Substring(0, 8);
                    else
                        this._createdDate = this.GetAutoTrimmedField(value, 8);
                }
        }
        public string CreatedTime
        {
            get { return this._createdTime;	}
            set {
                    if (value.Length > 4)
                        this._createdTime = value.Substring(0, 4);
                    else
                        this._createdTime = this.GetAutoTrimmedField(value, 4);
                }
        }
        public string CreatedID
        {
            get { return this._createdID;	}
            set {
                    if (value.Length > 7)
                        this._createdID = value.Substring(0, 7);
                    else
                        this._createdID = this.GetAutoTrimmedField(value, 7);
                }
        }
        public string ModifiedDate
        {
            get { return this._modifiedDate;	}
            set {
                    if (value.Length > 8)
                        this._modifiedDate = value.Substring(0, 8);
                    else
                        this._modifiedDate = this.GetAutoTrimmedField(value, 8);
                }
        }
        public string ModifiedTime
        {
            get { return this._modifiedTime;	}
            set {
                    if (value.Length > 4)
                        this._modifiedTime = value.Substring(0, 4);
                    else
                        this._modifiedTime = this.GetAutoTrimmedField(value, 4);
                }
        }
        public string ModifiedID
        {
            get { return this._modifiedID;	}
            set {
                    if (value.Length > 7)
                        this._modifiedID = value.Substring(0, 7);
                    else
                        this._modifiedID = this.GetAutoTrimmedField(value, 7);
                }
        }
        public string Age
        {
            get { return this._age;	}
            set {
                    // Width 2: "123" is stored as "12" with no error.
                    if (value.Length > 2)
                        this._age = value.Substring(0, 2);
                    else
                        this._age = this.GetAutoTrimmedField(value, 2);
                }
        }
        public string Filler
        {
            get { return this._filler;	}
            set {
                    // Filler is the last and widest field. With trimming off, any value up to 325
                    // characters is padded with spaces to 325, and the getter pads it again when
                    // the record is built.
                    if (value.Length > 325)
                        this._filler = value.Substring(0, 325);
                    else
                        this._filler = this.GetAutoTrimmedField(value, 325);
                }
        }

		#endregion Properties to store field values

		#region Constructors

		/// <summary>
		/// Leaves every field as an empty string and AutoTrimFields false. Fields become
		/// space-padded only once a setter runs, for example through tClearRec or an assignment to
		/// tRecBuffer. Reading tRecBuffer right away still gives 500 spaces, because the getter
		/// pads each value to its width.
		/// </summary>
		public FrceOffc ()  // constructor
		{
		}
		#endregion

		#region IDisposable Members

        /// <summary>
        /// Runs the private Dispose and tells the garbage collector to skip finalization. The
        /// instance holds only strings, numbers and flags, and this method releases nothing else.
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            System.GC.SuppressFinalize(this);
        }

        private void Dispose(bool disposing)
        {
            // Later calls find _disposed already set and do nothing. The disposing argument does
            // not change the outcome.
            if (!_disposed)
            {
                _disposed = true;
                // Indicate that the instance has been disposed. 
            }
        }
        #endregion


		#region Methods for indexed access
		// Methods to access the fields by number (position) or by name
		// Method to get fieldname for specified field number
		public string tFieldName(short fieldNumber) {
			// Field numbers run from 0 to 58 in the same order as the backing fields. The returned
			// name is the property name, so tFieldByName maps it back to the same number.
			switch (fieldNumber) 
			{
				case 0:
					return "Casenumber";
				case 1:
					return "OfficerID";
				case 2:
					return "YearsService";
				case 3:
					return "FullTime";
				case 4:
					return "Identifiable";
				case 5:
					return "OnDuty";
				case 6:
					return "TypeInjury1";
				case 7:
					return "TypeInjury2";
				case 8:
					return "TypeInjury3";
				case 9:
					return "TypeInjury4";
				case 10:
					return "TypeInjury5";
				case 11:
					return "TypeInjury6";
				case 12:
					return "TypeInjury7";
				case 13:
					return "TypeInjury8";
				case 14:
					return "TypeInjury9";
				case 15:
					return "TypeInjury10";
				case 16:
					return "CriminalIncidentNum";
				case 17:
					return "JustifiableHomicide";
				case 18:
					return "VideoUsed";
				case 19:
					return "LocationType";
				case 20:
					return "Sex";
				case 21:
					return "Response1";
				case 22:
					return "Response2";
				case 23:
					return "Response3";
				case 24:
					return "Response4";
				case 25:
					return "Response5";
				case 26:
					return "Response6";
				case 27:
					return "Response7";
				case 28:
					return "Response8";
				case 29:
					return "Response9";
				case 30:
					return "Response10";
				case 31:
					return "Response11";
				case 32:
					return "Response12";
				case 33:
					return "Response13";
				case 34:
					return "Response14";
				case 35:
					return "Response15";
				case 36:
					return "Response16";
				case 37:
					return "Response17";
				case 38:
					return "Response18";
				case 39:
					return "Response19";
				case 40:
					return "Response20";
				case 41:
					return "Response21";
				case 42:
					return "Response22";
				case 43:
					return "Race1";
				case 44:
					return "Race2";
				case 45:
					return "Race3";
				case 46:
					return "Race4";
				case 47:
					return "Race5";
				case 48:
					return "Race6";
				case 49:
					return "Height";
				case 50:
					return "Weight";
				case 51:
					return "CreatedDate";
				case 52:
					return "CreatedTime";
				case 53:
					return "CreatedID";
				case 54:
					return "ModifiedDate";
				case 55:
					return "ModifiedTime";
				case 56:
					return "ModifiedID";
				case 57:
					return "Age";
				case 58:
					return "Filler";
				// Any number outside 0..58, including negative ones, yields an empty string.
				default:
					return string.Empty;
			}
		}

		// Method to get field number for specified field name
		public short tFieldByName(string fieldName) {
			// The string switch is an exact, case-sensitive match, so "officerid" or " OfficerID"
			// returns -1.
			switch (fieldName)
			{
				case "Casenumber":
					return 0;
				case "OfficerID":
					return 1;
				case "YearsService":
					return 2;
				case "FullTime":
					return 3;
				case "Identifiable":
					return 4;
				case "OnDuty":
					return 5;
				case "TypeInjury1":
					return 6;
				case "TypeInjury2":
					return 7;
				case "TypeInjury3":
					return 8;
				case "TypeInjury4":
					return 9;
				case "TypeInjury5":
					return 10;
				case "TypeInjury6":
					return 11;
				case "TypeInjury7":
					return 12;
				case "TypeInjury8":
					return 13;
				case "TypeInjury9":
					return 14;
				case "TypeInjury10":
					return 15;
				case "CriminalIncidentNum":
					return 16;
				case "JustifiableHomicide":
					return 17;
				case "VideoUsed":
					return 18;
				case "LocationType":
					return 19;
				case "Sex":
					return 20;
				case "Response1":
					return 21;
				case "Response2":
					return 22;
				case "Response3":
					return 23;
				case "Response4":
					return 24;
				case "Response5":
					return 25;
				case "Response6":
					return 26;
				case "Response7":
					return 27;
				case "Response8":
					return 28;
				case "Response9":
					return 29;
				case "Response10":
					return 30;
				case "Response11":
					return 31;
				case "Response12":
					return 32;
				case "Response13":
					return 33;
				case "Response14":
					return 34;
				case "Response15":
					return 35;
				case "Response16":
					return 36;
				case "Response17":
					return 37;
				case "Response18":
					return 38;
				case "Response19":
					return 39;
				case "Response20":
					return 40;
				case "Response21":
					return 41;
				case "Response22":
					return 42;
				case "Race1":
					return 43;
				case "Race2":
					return 44;
				case "Race3":
					return 45;
				case "Race4":
					return 46;
				case "Race5":
					return 47;
				case "Race6":
					return 48;
				case "Height":
					return 49;
				case "Weight":
					return 50;
				case "CreatedDate":
					return 51;
				case "CreatedTime":
					return 52;
				case "CreatedID":
					return 53;
				case "ModifiedDate":
					return 54;
				case "ModifiedTime":
					return 55;
				case "ModifiedID":
					return 56;
				case "Age":
					return 57;
				case "Filler":
					return 58;
				// Returns -1 for an unknown or null name. Passing that -1 to the other
				// number-based methods gives an empty name, start 0, width 0, an empty value, or
				// an ignored write.
				default:
					return -1;
			}
		}
		
		// Method to get fields' start position for specified field number
		public short tFieldStartPosition(short fieldNumber) {
			// Start positions are 0-based offsets into the 500-character record, each equal to the
			// previous start plus the previous width from tFieldLength. For example, TypeInjury1
			// starts at 33 because OnDuty starts at 32 with width 1.
			switch (fieldNumber) 
			{
				case 0:
					return 0;
				case 1:
					return 20;
				case 2:
					return 27;
				case 3:
					return 29;
				case 4:
					return 31;
				case 5:
					return 32;
				case 6:
					return 33;
				case 7:
					return 35;
				case 8:
					return 37;
				case 9:
					return 39;
				case 10:
					return 41;
				case 11:
					return 43;
				case 12:
					return 45;
				case 13:
					return 47;
				case 14:
					return 49;
				case 15:
					return 51;
				// CriminalIncidentNum starts at 53, which is TypeInjury10's 51 plus 2. Its width
				// of 20 moves the next start to 73.
				case 16:
					return 53;
				case 17:
					return 73;
				case 18:
					return 75;
				case 19:
					return 76;
				case 20:
					return 78;
				case 21:
					return 79;
				case 22:
					return 81;
				case 23:
					return 83;
				case 24:
					return 85;
				case 25:
					return 87;
				case 26:
					return 89;
				case 27:
					return 91;
				case 28:
					return 93;
				case 29:
					return 95;
				case 30:
					return 97;
				case 31:
					return 99;
				case 32:
					return 101;
				case 33:
					return 103;
				case 34:
					return 105;
				case 35:
					return 107;
				case 36:
					return 109;
				case 37:
					return 111;
				case 38:
					return 113;
				case 39:
					return 115;
				case 40:
					return 117;
				case 41:
					return 119;
				case 42:
					return 121;
				case 43:
					return 123;
				case 44:
					return 124;
				case 45:
					return 125;
				case 46:
					return 126;
				case 47:
					return 127;
				case 48:
					return 128;
				case 49:
					return 129;
				case 50:
					return 132;
				case 51:
					return 135;
				case 52:
					return 143;
				case 53:
					return 147;
				case 54:
					return 154;
				case 55:
					return 162;
				case 56:
					return 166;
				case 57:
					return 173;
				case 58:
					return 175;
				// An unknown number returns 0, the same as Casenumber, so this result alone cannot
				// tell a bad number from field 0. tFieldLength returning 0 does tell them apart.
				default:
					return 0;
			}
		}

		// Method to get fields' length for specified field number
		public short tFieldLength(short fieldNumber) {
			// These widths drive both the padding in the tRecBuffer getter and the slicing in its
			// setter. They must equal the cut-off lengths in the matching property setters, or a
			// value could be cut to one width and then padded or sliced to another.
			switch (fieldNumber)
			{
				case 0:
					return 20;
				case 1:
					return 7;
				case 2:
					return 2;
				case 3:
					return 2;
				case 4:
					return 1;
				case 5:
					return 1;
				case 6:
					return 2;
				case 7:
					return 2;
				case 8:
					return 2;
				case 9:
					return 2;
				case 10:
					return 2;
				case 11:
					return 2;
				case 12:
					return 2;
				case 13:
					return 2;
				case 14:
					return 2;
				case 15:
					return 2;
				case 16:
					return 20;
				case 17:
					return 2;
				case 18:
					return 1;
				case 19:
					return 2;
				case 20:
					return 1;
				case 21:
					return 2;
				case 22:
					return 2;
				case 23:
					return 2;
				case 24:
					return 2;
				case 25:
					return 2;
				case 26:
					return 2;
				case 27:
					return 2;
				case 28:
					return 2;
				case 29:
					return 2;
				case 30:
					return 2;
				case 31:
					return 2;
				case 32:
					return 2;
				case 33:
					return 2;
				case 34:
					return 2;
				case 35:
					return 2;
				case 36:
					return 2;
				case 37:
					return 2;
				case 38:
					return 2;
				case 39:
					return 2;
				case 40:
					return 2;
				case 41:
					return 2;
				case 42:
					return 2;
				case 43:
					return 1;
				case 44:
					return 1;
				case 45:
					return 1;
				case 46:
					return 1;
				case 47:
					return 1;
				case 48:
					return 1;
				case 49:
					return 3;
				case 50:
					return 3;
				case 51:
					return 8;
				case 52:
					return 4;
				case 53:
					return 7;
				case 54:
					return 8;
				case 55:
					return 4;
				case 56:
					return 7;
				case 57:
					return 2;
				case 58:
					return 325;
				// Unknown numbers return width 0, and padding to 0 adds nothing.
				default:
					return 0;
			}
		}
		
		// Method to get field value for specified field number
		public string tGetFieldValue(short fieldNumber) {
			// Reads go through the public properties, so each value comes back exactly as stored:
			// trimmed or padded, and never longer than the field width.
			switch (fieldNumber)
			{
				case 0:
					return this.Casenumber;
				case 1:
					return this.OfficerID;
				case 2:
					return this.YearsService;
				case 3:
					return this.FullTime;
				case 4:
					return this.Identifiable;
				case 5:
					return this.OnDuty;
				case 6:
					return this.TypeInjury1;
				case 7:
					return this.TypeInjury2;
				case 8:
					return this.TypeInjury3;
				case 9:
					return this.TypeInjury4;
				case 10:
					return this.TypeInjury5;
				case 11:
					return this.TypeInjury6;
				case 12:
					return this.TypeInjury7;
				case 13:
					return this.TypeInjury8;
				case 14:
					return this.TypeInjury9;
				case 15:
					return this.TypeInjury10;
				case 16:
					return this.CriminalIncidentNum;
				case 17:
					return this.JustifiableHomicide;
				case 18:
					return this.VideoUsed;
				case 19:
					return this.LocationType;
				case 20:
					return this.Sex;
				case 21:
					return this.Response1;
				case 22:
					return this.Response2;
				case 23:
					return this.Response3;
				case 24:
					return this.Response4;
				case 25:
					return this.Response5;
				case 26:
					return this.Response6;
				case 27:
					return this.Response7;
				case 28:
					return this.Response8;
				case 29:
					return this.Response9;
				case 30:
					return this.Response10;
				case 31:
					return this.Response11;
				case 32:
					return this.Response12;
				case 33:
					return this.Response13;
				case 34:
					return this.Response14;
				case 35:
					return this.Response15;
				case 36:
					return this.Response16;
				case 37:
					return this.Response17;
				case 38:
					return this.Response18;
				case 39:
					return this.Response19;
				case 40:
					return this.Response20;
				case 41:
					return this.Response21;
				case 42:
					return this.Response22;
				case 43:
					return this.Race1;
				case 44:
					return this.Race2;
				case 45:
					return this.Race3;
				case 46:
					return this.Race4;
				case 47:
					return this.Race5;
				case 48:
					return this.Race6;
				case 49:
					return this.Height;
				case 50:
					return this.Weight;
				case 51:
					return this.CreatedDate;
				case 52:
					return this.CreatedTime;
				case 53:
					return this.CreatedID;
				case 54:
					return this.ModifiedDate;
				case 55:
					return this.ModifiedTime;
				case 56:
					return this.ModifiedID;
				case 57:
					return this.Age;
				case 58:
					return this.Filler;
				// Unknown numbers return an empty string, not null, so callers can pad or measure
				// the result without a null check.
				default:
					return string.Empty;
			}
		}

		// Method to set field value for specified field number
		public void tSetFieldValue(short fieldNumber, string fieldValue) {
			// Writes go through the property setters, so the same cutting and trim-or-pad rules
			// apply as for direct assignment. A null fieldValue for a known number throws
			// NullReferenceException inside the setter.
			switch (fieldNumber)
			{
				case 0:
					this.Casenumber = fieldValue;
					break;
				case 1:
					this.OfficerID = fieldValue;
					break;
				case 2:
					this.YearsService = fieldValue;
					break;
				case 3:
					this.FullTime = fieldValue;
					break;
				case 4:
					this.Identifiable = fieldValue;
					break;
				case 5:
					this.OnDuty = fieldValue;
					break;
				case 6:
					this.TypeInjury1 = fieldValue;
					break;
				case 7:
					this.TypeInjury2 = fieldValue;
					break;
				case 8:
					this.TypeInjury3 = fieldValue;
					break;
				case 9:
					this.TypeInjury4 = fieldValue;
					break;
				case 10:
					this.TypeInjury5 = fieldValue;
					break;
				case 11:
					this.TypeInjury6 = fieldValue;
					break;
				case 12:
					this.TypeInjury7 = fieldValue;
					break;
				case 13:
					this.TypeInjury8 = fieldValue;
					break;
				case 14:
					this.TypeInjury9 = fieldValue;
					break;
				case 15:
					this.TypeInjury10 = fieldValue;
					break;
				case 16:
					this.CriminalIncidentNum = fieldValue;
					break;
				case 17:
					this.JustifiableHomicide = fieldValue;
					break;
				case 18:
					this.VideoUsed = fieldValue;
					break;
				case 19:
					this.LocationType = fieldValue;
					break;
				case 20:
					this.Sex = fieldValue;
					break;
				case 21:
					this.Response1 = fieldValue;
					break;
				case 22:
					this.Response2 = fieldValue;
					break;
				case 23:
					this.Response3 = fieldValue;
					break;
				case 24:
					this.Response4 = fieldValue;
					break;
				case 25:
					this.Response5 = fieldValue;
					break;
				case 26:
					this.Response6 = fieldValue;
					break;
				case 27:
					this.Response7 = fieldValue;
					break;
				case 28:
					this.Response8 = fieldValue;
					break;
				case 29:
					this.Response9 = fieldValue;
					break;
				case 30:
					this.Response10 = fieldValue;
					break;
				case 31:
					this.Response11 = fieldValue;
					break;
				case 32:
					this.Response12 = fieldValue;
					break;
				case 33:
					this.Response13 = fieldValue;
					break;
				case 34:
					this.Response14 = fieldValue;
					break;
				case 35:
					this.Response15 = fieldValue;
					break;
				case 36:
					this.Response16 = fieldValue;
					break;
				case 37:
					this.Response17 = fieldValue;
					break;
				case 38:
					this.Response18 = fieldValue;
					break;
				case 39:
					this.Response19 = fieldValue;
					break;
				case 40:
					this.Response20 = fieldValue;
					break;
				case 41:
					this.Response21 = fieldValue;
					break;
				case 42:
					this.Response22 = fieldValue;
					break;
				case 43:
					this.Race1 = fieldValue;
					break;
				case 44:
					this.Race2 = fieldValue;
					break;
				case 45:
					this.Race3 = fieldValue;
					break;
				case 46:
					this.Race4 = fieldValue;
					break;
				case 47:
					this.Race5 = fieldValue;
					break;
				case 48:
					this.Race6 = fieldValue;
					break;
				case 49:
					this.Height = fieldValue;
					break;
				case 50:
					this.Weight = fieldValue;
					break;
				case 51:
					this.CreatedDate = fieldValue;
					break;
				case 52:
					this.CreatedTime = fieldValue;
					break;
				case 53:
					this.CreatedID = fieldValue;
					break;
				case 54:
					this.ModifiedDate = fieldValue;
					break;
				case 55:
					this.ModifiedTime = fieldValue;
					break;
				case 56:
					this.ModifiedID = fieldValue;
					break;
				case 57:
					this.Age = fieldValue;
					break;
				case 58:
					this.Filler = fieldValue;
					break;
				// An unknown number is ignored, and no field changes.
				default:
					break;
			}
			return;
		}
		#endregion

		#region Method to clear all fields
		/// <summary>
		/// Clears by writing an empty string to each of the 59 fields through tSetFieldValue. The
		/// result depends on AutoTrimFields: empty strings when it is on, and strings of spaces
		/// matching each field's width when it is off.
		/// </summary>
		public void tClearRec()
		{
			// Runs field numbers 0 through tFieldCount - 1, that is 0..58, so every field with a
			// case in tSetFieldValue is written.
			for (short i = 0; i <= (this.tFieldCount - 1); i ++)
			{
				this.tSetFieldValue(Convert.ToInt16(i), string.Empty);
			}
		}
		#endregion

		#region Method to clone a specified object
		// Method to copy the contents of the specified object into the current object
		public void tClone(object sourceRecObj)
		{
			// Copies by round-tripping the source's 500-character buffer into this object. The
			// values pass through this object's setters and take this object's AutoTrimFields
			// mode; the source's own trim setting is not copied. Any exception inside the block
			// clears this object instead of reaching the caller.
			try
			{
				if (sourceRecObj != null)
				{
					// Only the short type name is compared, not the namespace. The property is
					// looked up on this object's type and read from the source; if the two types
					// differ despite equal names, GetValue throws and the catch clears the record.
					// A null source or a different type name also clears every field.
					if (sourceRecObj.GetType().Name == this.GetType().Name)
						this.tRecBuffer = ((string)this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null));
					else
						this.tRecBuffer = string.Empty;
				}
				else
					this.tRecBuffer = string.Empty;
			}
			catch
			{
				// Assigning an empty string splits into all-empty fields, which the setters then
				// trim or pad, so this has the same effect as tClearRec.
				this.tRecBuffer = string.Empty;
			}
		}
		#endregion


		#region Get, Put Binary file (entire record comes fixed length, with all the fields padded/truncated to match their lengths)
		// Property to get binary string (which will contain all the fields -- fixed length -- padded/truncated as per their lengths)
		public string tRecBuffer
		{
			// Builds the record in _recordToBuild. Each value is padded to its width from
			// tFieldLength and appended unchanged, since AddToRecord gets -1. Setters never store
			// more than the width, so each piece is exactly its width and the 59 pieces total 500
			// characters. A field named VarPortion is appended without padding.
			get
			{
				string recordToReturn = string.Empty;

				// Clears the shared build buffer first, so an earlier build is not prefixed to
				// this one.
				this.PrepAddToRecord();
				// The loop order is the record layout: field 0 comes first at offset 0, and Filler
				// comes last at offset 175.
				for (short i = 0; i <= (this.tFieldCount - 1); i ++)
				{
					if (this.tFieldName(i) != "VarPortion")
						this.AddToRecord(this.tGetFieldValue(i).PadRight(this.tFieldLength(i)), -1);
					else if (this.tFieldName(i) == "VarPortion")
						this.AddToRecord(this.tGetFieldValue(i), -1);
				}	
				// GetRecord pads to tFixedRecLen (500) if the joined text is shorter, and returns
				// longer text unchanged, so the result is never shorter than 500.
				return GetRecord(this.tFixedRecLen);
			}
			// Splits value left to right in field order, using each width. Text after the first
			// 500 characters is ignored. If the string runs out part-way, the field that would run
			// past the end and every later field become empty.
			set
			{
				// Resets the 1-based cursor to the start of value. Without this, a second
				// assignment would resume from the old cursor, which after a 500-character record
				// is -1 and yields only empty fields.
				this.PrepGetField(value);
				for (short i = 0; i <= (this.tFieldCount - 1); i++)
				{
					// Each slice goes through tSetFieldValue and the property setters. The padding
					// spaces taken from the record are trimmed off when AutoTrimFields is on and
					// kept when it is off.
					if (this.tFieldName(i) != "VarPortion")
						this.tSetFieldValue(i, this.GetField(this.tFieldLength(i)));
					else if (this.tFieldName(i) == "VarPortion")
						this.tSetFieldValue(i, this.GetField(-1));
				}
			}
		}
		#endregion Get, Put Binary file 
		// (entire record comes fixed length, 
		// with all the fields padded/truncated to match their lengths)

		#region Helper methods to return the trimmed/padded field.
        private string GetAutoTrimmedField(string fieldValue, short fieldLength)
        {
            // Called only for values no longer than fieldLength. With trimming on, leading and
            // trailing white space is removed, so "  7 " becomes "7". With trimming off, the value
            // is padded on the right to fieldLength, so "7" in a width-2 field becomes "7 ". An
            // empty value becomes either an empty string or fieldLength spaces.
            if (_autoTrimFields)
                return fieldValue.Trim();
            else
                return fieldValue.PadRight(fieldLength);
        }
		#endregion



		#region Build/Split Record.		
		// These methods enable building the entire record with fields padded/truncated to match their lengths
		private string _recordToBuild = string.Empty;
		/// <summary>
		/// Must run before the first AddToRecord of each build. The buffer lives on the instance,
		/// so one build has to finish before another starts on the same object.
		/// </summary>
		private void PrepAddToRecord()
		{
			this._recordToBuild = string.Empty;
		}
		private void AddToRecord(string field, short fieldLength)
		{
			// A positive fieldLength pads the text to that width first. Zero or negative appends
			// the text as given; the tRecBuffer getter calls it that way because it pads the value
			// itself. PadRight does not shorten text longer than fieldLength.
			if (fieldLength > 0)
				this._recordToBuild += field.PadRight(fieldLength);
			else
				this._recordToBuild += field;
		}
		#endregion
		#region Split entire record into fields to match their lengths
		// These methods split the entire record into Fields with lengths {as specified within this object,
		// i.e. by tFieldLength()}
		private string _recordToSplit = string.Empty;
		/// <summary>
		/// Holds the 1-based position in _recordToSplit of the next character to read, or -1 once
		/// the record is used up or a read has failed. Every read after -1 returns an empty string.
		/// </summary>
		private short _nextStartField = 1;
		/// <summary>
		/// Must run before the first GetField of each split. Like the build buffer, the string and
		/// cursor are shared instance state, so splits on the same object must not overlap.
		/// </summary>
		private void PrepGetField(string entireRecord)
		{
			this._recordToSplit = entireRecord;
			this._nextStartField = 1;
		}
		/// <summary>
		/// Returns the next fieldLength characters and moves the cursor past them; a fieldLength of
		/// zero or less returns everything from the cursor to the end instead. With a 30-character
		/// record, widths 20, 7 and 2 read offsets 0-19, 20-26 and 27-28, leaving the cursor at 30.
		/// The next width-2 read needs offsets 29-30, so Substring throws, and that field and all
		/// later ones come back empty.
		/// </summary>
		private string GetField(short fieldLength)
		{
			string fieldToReturn = string.Empty;

			try
			{
				// Once the cursor is -1, this block is skipped and the empty fieldToReturn is
				// returned.
				if (this._nextStartField > 0)
				{
					if (fieldLength > 0)
					{
						// The cursor is 1-based and Substring is 0-based, hence the -1. With the
						// cursor at 21, Substring(20, 7) reads OfficerID at its start position 20.
						fieldToReturn = this._recordToSplit.Substring(this._nextStartField - 1, fieldLength);
						this._nextStartField += fieldLength;
						// Consuming exactly the last character of a 500-character record moves the
						// cursor to 501, which is past the length, so it becomes -1. For a longer
						// record the cursor stays in range, and its extra characters are never
						// read by the fixed-width loop.
						if (this._nextStartField > this._recordToSplit.Length)
							this._nextStartField = -1;
					}
					else
					{
						// Takes the rest of the record and marks it used up.
						fieldToReturn = this._recordToSplit.Substring(this._nextStartField - 1);
						this._nextStartField = -1;
					}
				}
			}
			catch
			{
				// An out-of-range Substring or a null record ends up here. The partial field is
				// dropped rather than returned short, and the cursor at -1 makes every later read
				// empty.
				this._nextStartField = -1;
				return System.String.Empty;
			}

			return fieldToReturn;
		}
		#endregion

		#region  Helper methods
		/// <summary>
		/// Returns _recordToBuild padded on the right to smallestLength when it is shorter;
		/// otherwise returns it as built, without cutting it down.
		/// </summary>
		private string GetRecord(short smallestLength)
		{
			string recordToReturn = string.Empty;

			// A 498-character buffer gains 2 trailing spaces, while a 500- or 520-character buffer
			// is returned unchanged.
			if (this._recordToBuild.Length < smallestLength)
			{
				if (smallestLength > 0)
					recordToReturn = this._recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
				else
					recordToReturn = this._recordToBuild;
			}
			else
				recordToReturn = this._recordToBuild;
			return recordToReturn;
		}
		#endregion
    }
}
