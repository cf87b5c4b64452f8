using System;

namespace QuaveVik.Zalvero.Common.Objects
{
    /// <summary>
    /// Wrapper class for the MSGInfoBarRequestString structure
    /// </summary>
    [Serializable]
    public class MSGInfoBarRequestString : IDisposable, IZalveroCommonObject
    {
        private bool _disposed;

		#region "Private Members"

        /// <summary>
        /// This is the sum of the nine fixed widths in tFieldLength (20+7+3+6+25+4+5+2+20 = 92). It
        /// is also where VarPortion starts. Keep it in step with tFieldStartPosition and
        /// tFieldLength.
        /// </summary>
        private short _fixedRecordLength = 92;
        /// <summary>
        /// This count includes VarPortion as index 9.
        /// </summary>
        private int _fieldCount = 10;
        private string _ibCallNum = string.Empty;
        private string _ibID = string.Empty;
        private string _ibjur = string.Empty;
        private string _ibStreetNum = string.Empty;
        private string _ibStreetName = string.Empty;
        private string _ibStreetSuf = string.Empty;
        private string _ibStreetApt = string.Empty;
        private string _ibTypeRequest = string.Empty;
        private string _ibSiteNum = string.Empty;
        private string _varPortion = string.Empty;
        private bool _autoTrimFields;

        #endregion

        /// <summary>
        /// Dispose method.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Marks this record as disposed.
        /// </summary>
        /// <param name="disposing"></param>
        private void Dispose(bool disposing)
        {
            // Repeated calls only set the flag once. Nothing else is released, and nothing in this
            // class checks the flag.
            if (!(_disposed))
            {
                _disposed = true;
            }
        }

		/// <summary>
		/// Indicates if the MSG Message should automatically trim all fields because the entire record has
		/// been replaced.
		/// </summary>
		public bool AutoTrimFields
		{
			get { return _autoTrimFields; }
			set
			{
				_autoTrimFields = value;
				// Reading and writing the buffer back sends every field through its setter again.
				// Turning the flag on trims the stored values; turning it off pads them back to
				// their widths.
				tRecBuffer = tRecBuffer;
			}
		}

		#region "Public Classes and Definitions"

        #region "Property Accessors and Mutators"

        /// <summary>
        /// The number of fields available for this record.
        /// </summary>
        /// <returns></returns>
        public int tFieldCount
        {
            get { return _fieldCount; }
        }

        /// <summary>
		/// Returns the Fixed Record Length for this Record
        /// </summary>
        /// <returns></returns>
        public short tFixedRecLen
        {
            get { return _fixedRecordLength; }
        }

        /// <summary>
        /// Gets or sets the entire record.  The fixed length fields are laid out
        /// one after another, padded to their lengths, followed by the variable portion.
        /// </summary>
        public string tRecBuffer
        {
            //GetProperty
            get
            {
                string _returnString = string.Empty;
                PrepAddToRecord();
                // Fields are appended in index order, so tFieldName's numbering is the record
                // layout.
                for (short _loop = 0; _loop <= this.tFieldCount - 1; _loop++)
                {
                    if (this.tFieldName(_loop) != "VarPortion")
                    {
                        // A stored value is never longer than its width, and PadRight puts back
                        // any width lost to trimming. Each fixed field therefore takes exactly its
                        // width.
                        AddToRecord(this.tGetFieldValue(_loop).PadRight(this.tFieldLength(_loop)), -1);
                    }
                    else if (this.tFieldName(_loop) == "VarPortion")
                    {
                        AddToRecord(this.tGetFieldValue(_loop), -1);
                    }
                }
                // The result is padded to at least 92 characters but is never cut, so VarPortion
                // is kept whole.
                return GetRecord(this.tFixedRecLen);
            }
            //SetProperty
            set
            {
                PrepGetField(value);
                for (short _loop = 0; _loop <= this.tFieldCount - 1; _loop++)
                {
                    if (this.tFieldName(_loop) != "VarPortion")
                    {
                        // Once the record runs out, this field and every later one are set empty
                        // and then padded or trimmed by the setter. For example, a 50-character
                        // record fills ibCallNum to ibStreetNum (ending at 36). ibStreetName needs
                        // characters 36 to 60, so it and every later field are left blank.
                        this.tSetFieldValue(_loop, GetField(this.tFieldLength(_loop)));
                    }
                    else if (this.tFieldName(_loop) == "VarPortion")
                    {
                        // VarPortion takes everything after the 92 fixed characters.
                        this.tSetFieldValue(_loop, GetField(-1));
                    }
                }
            }
        }

        /// <summary>
        /// Property for ibCallNum.
        /// Fixed Length Field
        /// String[20].
        /// </summary>
        public string ibCallNum
        {
            get { return _ibCallNum; }
            set
            {
                // Every fixed-field setter follows the same rule. A null value throws on Length. A
                // longer value is cut to the width without trimming. A shorter value is padded or
                // trimmed by GetAutoTrimmedField.
                if (value.Length > 20)
                {
                    _ibCallNum = value.Substring(0, 20);
                }
                else
                {
                    _ibCallNum = GetAutoTrimmedField(value, 20);
                }
            }
        }

        /// <summary>
        /// Property for ibID.
        /// Fixed Length Field
        /// String[7].
        /// </summary>
        public string ibID
        {
            get { return _ibID; }
            set
            {
                if (value.Length > 7)
                {
                    _ibID = value.Substring(0, 7);
                }
                else
                {
                    _ibID = GetAutoTrimmedField(value, 7);
                }
            }
        }

        /// <summary>
        /// Property for ibjur.
        /// Fixed Length Field
        /// String[3].
        /// </summary>
        public string ibjur
        {
            get { return _ibjur; }
            set
            {
                if (value.Length > 3)
                {
                    _ibjur = value.Substring(0, 3);
                }
                else
                {
                    _ibjur = GetAutoTrimmedField(value, 3);
                }
            }
        }

        /// <summary>
        /// Property for ibStreetNum.
        /// Fixed Length Field
        /// String[6].
        /// </summary>
        public string ibStreetNum
        {
            get { return _ibStreetNum; }
            set
            {
                if (value.Length > 6)
                {
                    _ibStreetNum = value.Substring(0, 6);
                }
                else
                {
                    _ibStreetNum = GetAutoTrimmedField(value, 6);
                }
            }
        }

        /// <summary>
        /// Property for ibStreetName.
        /// Fixed Length Field
        /// String[25].
        /// </summary>
        public string ibStreetName
        {
            get { return _ibStreetName; }
            set
            {
                if (value.Length > 25)
                {
                    _ibStreetName = value.Substring(0, 25);
                }
                else
                {
                    _ibStreetName = GetAutoTrimmedField(value, 25);
                }
            }
        }

        /// <summary>
        /// Property for ibStreetSuf.
        /// Fixed Length Field
        /// String[4].
        /// </summary>
        public string ibStreetSuf
        {
            get { return _ibStreetSuf; }
            set
            {
                if (value.Length > 4)
                {
                    _ibStreetSuf = value.Substring(0, 4);
                }
                else
                {
                    _ibStreetSuf = GetAutoTrimmedField(value, 4);
                }
            }
        }

        /// <summary>
        /// Property for ibStreetApt.
        /// Fixed Length Field
        /// String[5].
        /// </summary>
        public string ibStreetApt
        {
            get { return _ibStreetApt; }
            set
            {
                if (value.Length > 5)
                {
                    _ibStreetApt = value.Substring(0, 5);
                }
                else
                {
                    _ibStreetApt = GetAutoTrimmedField(value, 5);
                }
            }
        }

        /// <summary>
        /// Property for ibTypeRequest.
        /// Fixed Length Field
        /// String[2].
        /// </summary>
        public string ibTypeRequest
        {
            get { return _ibTypeRequest; }
            set
            {
                if (value.Length > 2)
                {
                    _ibTypeRequest = value.Substring(0, 2);
                }
                else
                {
                    _ibTypeRequest = GetAutoTrimmedField(value, 2);
                }
            }
        }

        /// <summary>
        /// Property for ibSiteNum.
        /// Fixed Length Field
        /// String[20].
        /// </summary>
        public string ibSiteNum
        {
            get { return _ibSiteNum; }
            set
            {
                if (value.Length > 20)
                {
                    _ibSiteNum = value.Substring(0, 20);
                }
                else
                {
                    _ibSiteNum = GetAutoTrimmedField(value, 20);
                }
            }
        }

        /// <summary>
        /// Property for VarPortion.
        /// Variable Length Field
        /// String[16292].
        /// </summary>
        public string VarPortion
        {
            get { return _varPortion; }
            set
            {
                // VarPortion is stored exactly as given, with no length limit and no trimming.
                _varPortion = value;
            }
        }

        #endregion

        /// <summary>
        /// Allows you to get the name of the property by passing the position number
        /// representing the property you want.
        /// </summary>
        /// <param name="fieldNumber"></param>
        /// <returns></returns>
        public string tFieldName(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return "ibCallNum";
                case 1:
                    return "ibID";
                case 2:
                    return "ibjur";
                case 3:
                    return "ibStreetNum";
                case 4:
                    return "ibStreetName";
                case 5:
                    return "ibStreetSuf";
                case 6:
                    return "ibStreetApt";
                case 7:
                    return "ibTypeRequest";
                case 8:
                    return "ibSiteNum";
                case 9:
                    return "VarPortion";
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Allows you to get the position of the Property by passing the name of the 
        /// property you want to get.
        /// </summary>
        /// <param name="fieldName"></param>
        /// <returns></returns>
        public short tFieldByName(string fieldName)
        {
            // Names match case-sensitively. Any other name returns -1.
            switch (fieldName)
            {
                case "ibCallNum":
                    return 0;
                case "ibID":
                    return 1;
                case "ibjur":
                    return 2;
                case "ibStreetNum":
                    return 3;
                case "ibStreetName":
                    return 4;
                case "ibStreetSuf":
                    return 5;
                case "ibStreetApt":
                    return 6;
                case "ibTypeRequest":
                    return 7;
                case "ibSiteNum":
                    return 8;
                case "VarPortion":
                    return 9;
                default:
                    return -1;
            }
        }

        /// <summary>
        /// Allows you to get the Start Position in a Fixed Length record for a Field.
        /// </summary>
        /// <param name="fieldNumber"></param>
        /// <returns></returns>
        public short tFieldStartPosition(short fieldNumber)
        {
            // The offsets are 0-based, and each one is the previous start plus the previous width.
            // For example, ibStreetName starts at 36 and is 25 wide, so ibStreetSuf starts at 61.
            switch (fieldNumber)
            {
                case 0:
                    return 0;
                case 1:
                    return 20;
                case 2:
                    return 27;
                case 3:
                    return 30;
                case 4:
                    return 36;
                case 5:
                    return 61;
                case 6:
                    return 65;
                case 7:
                    return 70;
                case 8:
                    return 72;
                case 9:
                    return 92;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// Allows you to get the Length for this Field.
        /// </summary>
        /// <param name="fieldNumber"></param>
        /// <returns></returns>
        public short tFieldLength(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return 20;
                case 1:
                    return 7;
                case 2:
                    return 3;
                case 3:
                    return 6;
                case 4:
                    return 25;
                case 5:
                    return 4;
                case 6:
                    return 5;
                case 7:
                    return 2;
                case 8:
                    return 20;
                case 9:
                    // 92 + 16292 = 16384 characters in all. The buffer code reads VarPortion as
                    // the remainder of the record, not by this width.
                    return 16292;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// Allows you to get the value string for a given property by passing
        /// the position number of the property you want.
        /// </summary>
        /// <param name="fieldNumber"></param>
        /// <returns></returns>
        public string tGetFieldValue(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return ibCallNum;
                case 1:
                    return ibID;
                case 2:
                    return ibjur;
                case 3:
                    return ibStreetNum;
                case 4:
                    return ibStreetName;
                case 5:
                    return ibStreetSuf;
                case 6:
                    return ibStreetApt;
                case 7:
                    return ibTypeRequest;
                case 8:
                    return ibSiteNum;
                case 9:
                    return VarPortion;
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Allows you to set the value of the specific field, but passing both the
        /// position of the field you want to set along with the value you wish to set
        /// For example tSetFieldValue(2,"John").
        /// </summary>
        /// <param name="fieldNumber"></param>
        /// <param name="fieldValue"></param>
        public void tSetFieldValue(short fieldNumber, string fieldValue)
        {
            // Values go through the property setters. Unknown numbers are ignored.
            switch (fieldNumber)
            {
                case 0:
                    this.ibCallNum = fieldValue;
                    break;
                case 1:
                    this.ibID = fieldValue;
                    break;
                case 2:
                    this.ibjur = fieldValue;
                    break;
                case 3:
                    this.ibStreetNum = fieldValue;
                    break;
                case 4:
                    this.ibStreetName = fieldValue;
                    break;
                case 5:
                    this.ibStreetSuf = fieldValue;
                    break;
                case 6:
                    this.ibStreetApt = fieldValue;
                    break;
                case 7:
                    this.ibTypeRequest = fieldValue;
                    break;
                case 8:
                    this.ibSiteNum = fieldValue;
                    break;
                case 9:
                    this.VarPortion = fieldValue;
                    break;
            }
        }

        #region "Update Methods for reloading or cloning a record"

        /// <summary>
        /// Clears the data in each of the Properties for this Object.
        /// </summary>
        public void tClearRec()
        {
            // Fixed fields become spaces of their full width unless AutoTrimFields is on.
            // VarPortion becomes empty.
            for (short _loop = 0; _loop <= this.tFieldCount; _loop++)
            {
                this.tSetFieldValue(_loop, string.Empty);
            }
        }

        /// <summary>
        /// Clone the passed object record if its type has the same name as this record.  
        /// Otherwise, or if the copy fails, the record buffer is set to an empty string.
        /// </summary>
        /// <param name="sourceRecObj"></param>
        public void tClone(object sourceRecObj)
        {
            try
            {
                if (sourceRecObj != null)
                {
                    // Only the short type name is compared.
                    if (sourceRecObj.GetType().Name == this.GetType().Name)
                    {
                        this.tRecBuffer = (string)this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
                    }
                    else
                    {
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
                // Any failure parses an empty buffer, which leaves every field blank.
                this.tRecBuffer = string.Empty;
            }
        }

        #endregion

        #region "Record Building Delegates"

		private string GetAutoTrimmedField(string fieldValue, short fieldLength)
		{
			if (_autoTrimFields)
			{
				return fieldValue.Trim();
			}
			else
			{
				return fieldValue.PadRight(fieldLength);
			}
		}

        /// <summary>
        /// Building and splitting keep their state in these members between calls. One instance
        /// must not do both at the same time.
        /// </summary>
        private string _recordToSplit;
        private short _nextStartField;
        private string _recordToBuild;

        private void PrepAddToRecord()
        {
            _recordToBuild = string.Empty;
        }

        private void AddToRecord(string field, short fieldLength)
        {
            if (fieldLength > 0)
            {
                _recordToBuild = _recordToBuild + field.PadRight(fieldLength);
            }
            else
            {
                _recordToBuild = _recordToBuild + field;
            }
        }

        private void PrepGetField(string entireRecord)
        {
            _recordToSplit = entireRecord;
            // The cursor is 1-based, and -1 marks the record as used up.
            _nextStartField = 1;
        }

        private string GetField(short fieldLength)
        {
            string _returnString = string.Empty;

            try
            {
                if (_nextStartField > 0)
                {
                    if (fieldLength > 0)
                    {
                        // Substring throws when fewer than fieldLength characters remain, and also
                        // on a null record. The catch ends the split.
                        _returnString = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
                        _nextStartField += fieldLength;
                        // A record of exactly 92 characters ends here after ibSiteNum, so
                        // VarPortion comes back empty.
                        if (_nextStartField > _recordToSplit.Length)
                        {
                            _nextStartField = -1;
                        }
                    }
                    else
                    {
                        _returnString = _recordToSplit.Substring(_nextStartField - 1);
                        _nextStartField = -1;
                    }
                }
            }
            catch
            {
                // After a failure, this field and every later one come back empty.
                _nextStartField = -1;
                return string.Empty;
            }
            return _returnString;
        }

        private string GetRecord(short smallestLength)
        {
            string _returnString = string.Empty;

            if (_recordToBuild.Length < smallestLength)
            {
                if (smallestLength > 0)
                {
                    _returnString = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
                }
                else
                {
                    _returnString = _recordToBuild;
                }
            }
            else
            {
                _returnString = _recordToBuild;
            }

            return _returnString;
        }

        #endregion

        #endregion
    }
}
