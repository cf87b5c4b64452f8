/*
 * Converts a message header record to and from separate string properties. The record is 170
 * characters of nineteen fixed-width fields, followed by a tail of any length. Each fixed-field
 * setter cuts its value to the field width, then trims or right-pads it depending on
 * AutoTrimFields. Reading tRecBuffer walks field numbers 0 to 19 through tFieldName,
 * tGetFieldValue and tFieldLength and appends each padded value to a build buffer. Assigning
 * tRecBuffer loads a split buffer and a one-based cursor, then slices widths in the same order
 * back through tSetFieldValue. The build buffer, split buffer and cursor are instance fields that
 * are reset at the start of each get or set.
 */
using System;

namespace QuaveVik.Zalvero.Common.Objects
{
    /// <summary>
    /// Wrapper class for the MsgZALVEROMessageString structure
    /// </summary>
    [Serializable]
    public class MsgZALVEROMessageString : IDisposable, IZalveroCommonObject
    {
        /// <summary>
        /// Set once by Dispose and never cleared; repeated Dispose calls leave it true and do
        /// nothing else.
        /// </summary>
        private bool _disposed;

		#region "Private Members"

        /// <summary>
        /// Equals the sum of the nineteen fixed widths in tFieldLength (5+2+6+...+7+11 = 170) and
        /// the start position of VarPortion, so all three must change together.
        /// </summary>
        private short _fixedRecordLength = 170;
        /// <summary>
        /// Nineteen fixed fields plus VarPortion; tRecBuffer loops from 0 to this value minus one,
        /// so it must match the cases 0 to 19 in each switch below.
        /// </summary>
        private int _fieldCount = 20;
        private string _mhMSGVersion = string.Empty;
        private string _mhPriority = string.Empty;
        private string _mhMsgType = string.Empty;
        private string _mhDeliveryFlag = string.Empty;
        private string _mhAdditionalHeaders = string.Empty;
        private string _mhMsgBodyLength = string.Empty;
        private string _mhZALVERORoutingAgencyFrom = string.Empty;
        private string _mhIPConnectTypeLM = string.Empty;
        private string _mhDeviceIDFrom = string.Empty;
        private string _mhIPAddressFrom = string.Empty;
        private string _mhStateORIFrom = string.Empty;
        private string _mhMsgID = string.Empty;
        private string _mhMsgRefID = string.Empty;
        private string _mhZALVERORoutingAgencyTo = string.Empty;
        private string _mhDeviceIDTo = string.Empty;
        private string _mhUnitID = string.Empty;
        private string _mhAdditionalHub = string.Empty;
        private string _mhLogOnID = string.Empty;
        private string _filler = string.Empty;
        /// <summary>
        /// The tail after the fixed part; unlike the fixed fields it is stored exactly as assigned,
        /// with no width limit, trimming or padding.
        /// </summary>
        private string _varPortion = string.Empty;
        /// <summary>
        /// Read only by GetAutoTrimmedField, so it affects values passed through the fixed-field
        /// setters and has no effect on VarPortion.
        /// </summary>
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
            // The guard makes a second call a no-op; no other state is touched here.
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
				// The flag must be stored before the round trip below, because the fixed-field
				// setters consult it while the record is re-split.
				_autoTrimFields = value;
				// Rebuilds the record from the current fields and assigns it straight back, so
				// every fixed field passes through its setter again under the new setting. For
				// example, turning trimming on changes a stored "AB   " in mhMSGVersion to "AB",
				// and turning it off pads "AB" back to "AB   ".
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
                // Starts a fresh build buffer so output from an earlier read is not prepended.
                PrepAddToRecord();
                for (short _loop = 0; _loop <= this.tFieldCount - 1; _loop++)
                {
                    // The variable field is recognised by the name returned from tFieldName, so
                    // renaming that case would make the tail be padded to 16214 characters like a
                    // fixed field.
                    if (this.tFieldName(_loop) != "VarPortion")
                    {
                        // Padding happens here, so AddToRecord is passed -1 and appends the text
                        // unchanged; setters already cap each value at its width, so each fixed
                        // field contributes exactly its width.
                        AddToRecord(this.tGetFieldValue(_loop).PadRight(this.tFieldLength(_loop)), -1);
                    }
                    else if (this.tFieldName(_loop) == "VarPortion")
                    {
                        // The tail is appended as stored, so the record length is 170 plus the
                        // length of VarPortion.
                        AddToRecord(this.tGetFieldValue(_loop), -1);
                    }
                }
                // Pads the result to at least 170 characters; a longer result (any non-empty
                // VarPortion) is returned unchanged.
                return GetRecord(this.tFixedRecLen);
            }
            //SetProperty
            set
            {
                // Resets the split cursor to the first character; without this a second assignment
                // would continue from where the last one stopped.
                PrepGetField(value);
                for (short _loop = 0; _loop <= this.tFieldCount - 1; _loop++)
                {
                    if (this.tFieldName(_loop) != "VarPortion")
                    {
                        // Each call takes the next width from the cursor position, so fields are
                        // read strictly in number order; changing the order of the switch cases
                        // moves every later field.
                        this.tSetFieldValue(_loop, GetField(this.tFieldLength(_loop)));
                    }
                    else if (this.tFieldName(_loop) == "VarPortion")
                    {
                        // Passing -1 makes GetField return everything after the fixed part, or an
                        // empty string if the record ended at or before position 170.
                        this.tSetFieldValue(_loop, GetField(-1));
                    }
                }
            }
        }

        /// <summary>
        /// Property for MHMSGVersion.
        /// Fixed Length Field
        /// String[5].
        /// </summary>
        public string mhMSGVersion
        {
            get { return _mhMSGVersion; }
            set
            {
                // A value longer than the width is cut to its first 5 characters and kept as is,
                // even when AutoTrimFields is true; "  ABCDEFG" becomes "  ABC". A null value
                // throws at the Length check.
                if (value.Length > 5)
                {
                    _mhMSGVersion = value.Substring(0, 5);
                }
                else
                {
                    // Values of 5 characters or fewer are trimmed when AutoTrimFields is true,
                    // otherwise right-padded to 5, so " AB" is stored as "AB" or " AB  ".
                    _mhMSGVersion = GetAutoTrimmedField(value, 5);
                }
            }
        }

        /// <summary>
        /// Property for MHPriority.
        /// Fixed Length Field
        /// String[2].
        /// </summary>
        public string mhPriority
        {
            get { return _mhPriority; }
            set
            {
                if (value.Length > 2)
                {
                    _mhPriority = value.Substring(0, 2);
                }
                else
                {
                    _mhPriority = GetAutoTrimmedField(value, 2);
                }
            }
        }

        /// <summary>
        /// Property for MHMsgType.
        /// Fixed Length Field
        /// String[6].
        /// </summary>
        public string mhMsgType
        {
            get { return _mhMsgType; }
            set
            {
                if (value.Length > 6)
                {
                    _mhMsgType = value.Substring(0, 6);
                }
                else
                {
                    _mhMsgType = GetAutoTrimmedField(value, 6);
                }
            }
        }

        /// <summary>
        /// Property for MHDeliveryFlag.
        /// Fixed Length Field
        /// String[2].
        /// </summary>
        public string mhDeliveryFlag
        {
            get { return _mhDeliveryFlag; }
            set
            {
                if (value.Length > 2)
                {
                    _mhDeliveryFlag = value.Substring(0, 2);
                }
                else
                {
                    _mhDeliveryFlag = GetAutoTrimmedField(value, 2);
                }
            }
        }

        /// <summary>
        /// Property for MHAdditionalHeaders.
        /// Fixed Length Field
        /// String[2].
        /// </summary>
        public string mhAdditionalHeaders
        {
            get { return _mhAdditionalHeaders; }
            set
            {
                if (value.Length > 2)
                {
                    _mhAdditionalHeaders = value.Substring(0, 2);
                }
                else
                {
                    _mhAdditionalHeaders = GetAutoTrimmedField(value, 2);
                }
            }
        }

        /// <summary>
        /// Property for MHMsgBodyLength.
        /// Fixed Length Field
        /// String[8].
        /// </summary>
        public string mhMsgBodyLength
        {
            get { return _mhMsgBodyLength; }
            set
            {
                if (value.Length > 8)
                {
                    _mhMsgBodyLength = value.Substring(0, 8);
                }
                else
                {
                    _mhMsgBodyLength = GetAutoTrimmedField(value, 8);
                }
            }
        }

        /// <summary>
        /// Property for MHIMCRoutingAgencyFrom.
        /// Fixed Length Field
        /// String[20].
        /// </summary>
        public string mhZALVERORoutingAgencyFrom
        {
            get { return _mhZALVERORoutingAgencyFrom; }
            set
            {
                if (value.Length > 20)
                {
                    _mhZALVERORoutingAgencyFrom = value.Substring(0, 20);
                }
                else
                {
                    // The same cut, trim or pad rule as the other fixed fields, with a width of 20
                    // that matches tFieldLength case 6.
                    _mhZALVERORoutingAgencyFrom = GetAutoTrimmedField(value, 20);
                }
            }
        }

        /// <summary>
        /// Property for MHIPConnectTypeLM.
        /// Fixed Length Field
        /// String[1].
        /// </summary>
        public string mhIPConnectTypeLM
        {
            get { return _mhIPConnectTypeLM; }
            set
            {
                if (value.Length > 1)
                {
                    _mhIPConnectTypeLM = value.Substring(0, 1);
                }
                else
                {
                    // With a width of 1, "XY" is stored as "X", and an empty string becomes a
                    // single space unless AutoTrimFields is true.
                    _mhIPConnectTypeLM = GetAutoTrimmedField(value, 1);
                }
            }
        }

        /// <summary>
        /// Property for MHDeviceIDFrom.
        /// Fixed Length Field
        /// String[15].
        /// </summary>
        public string mhDeviceIDFrom
        {
            get { return _mhDeviceIDFrom; }
            set
            {
                if (value.Length > 15)
                {
                    _mhDeviceIDFrom = value.Substring(0, 15);
                }
                else
                {
                    _mhDeviceIDFrom = GetAutoTrimmedField(value, 15);
                }
            }
        }

        /// <summary>
        /// Property for MHIPAddressFrom.
        /// Fixed Length Field
        /// String[15].
        /// </summary>
        public string mhIPAddressFrom
        {
            get { return _mhIPAddressFrom; }
            set
            {
                if (value.Length > 15)
                {
                    _mhIPAddressFrom = value.Substring(0, 15);
                }
                else
                {
                    _mhIPAddressFrom = GetAutoTrimmedField(value, 15);
                }
            }
        }

        /// <summary>
        /// Property for MHStateORIFrom.
        /// Fixed Length Field
        /// String[20].
        /// </summary>
        public string mhStateORIFrom
        {
            get { return _mhStateORIFrom; }
            set
            {
                if (value.Length > 20)
                {
                    _mhStateORIFrom = value.Substring(0, 20);
                }
                else
                {
                    _mhStateORIFrom = GetAutoTrimmedField(value, 20);
                }
            }
        }

        /// <summary>
        /// Property for MHMsgID.
        /// Fixed Length Field
        /// String[6].
        /// </summary>
        public string mhMsgID
        {
            get { return _mhMsgID; }
            set
            {
                if (value.Length > 6)
                {
                    _mhMsgID = value.Substring(0, 6);
                }
                else
                {
                    _mhMsgID = GetAutoTrimmedField(value, 6);
                }
            }
        }

        /// <summary>
        /// Property for MHMsgRefID.
        /// Fixed Length Field
        /// String[6].
        /// </summary>
        public string mhMsgRefID
        {
            get { return _mhMsgRefID; }
            set
            {
                if (value.Length > 6)
                {
                    _mhMsgRefID = value.Substring(0, 6);
                }
                else
                {
                    _mhMsgRefID = GetAutoTrimmedField(value, 6);
                }
            }
        }

        /// <summary>
        /// Property for MHIMCRoutingAgencyTo.
        /// Fixed Length Field
        /// String[20].
        /// </summary>
        public string mhZALVERORoutingAgencyTo
        {
            get { return _mhZALVERORoutingAgencyTo; }
            set
            {
                if (value.Length > 20)
                {
                    _mhZALVERORoutingAgencyTo = value.Substring(0, 20);
                }
                else
                {
                    _mhZALVERORoutingAgencyTo = GetAutoTrimmedField(value, 20);
                }
            }
        }

        /// <summary>
        /// Property for MHDeviceIDTo.
        /// Fixed Length Field
        /// String[15].
        /// </summary>
        public string mhDeviceIDTo
        {
            get { return _mhDeviceIDTo; }
            set
            {
                if (value.Length > 15)
                {
                    _mhDeviceIDTo = value.Substring(0, 15);
                }
                else
                {
                    _mhDeviceIDTo = GetAutoTrimmedField(value, 15);
                }
            }
        }

        /// <summary>
        /// Property for MHUnitID.
        /// Fixed Length Field
        /// String[7].
        /// </summary>
        public string mhUnitID
        {
            get { return _mhUnitID; }
            set
            {
                if (value.Length > 7)
                {
                    _mhUnitID = value.Substring(0, 7);
                }
                else
                {
                    _mhUnitID = GetAutoTrimmedField(value, 7);
                }
            }
        }

        /// <summary>
        /// Property for MHAdditionalHub.
        /// Fixed Length Field
        /// String[2].
        /// </summary>
        public string mhAdditionalHub
        {
            get { return _mhAdditionalHub; }
            set
            {
                if (value.Length > 2)
                {
                    _mhAdditionalHub = value.Substring(0, 2);
                }
                else
                {
                    _mhAdditionalHub = GetAutoTrimmedField(value, 2);
                }
            }
        }

        /// <summary>
        /// Property for MHLogOnID.
        /// Fixed Length Field
        /// String[7].
        /// </summary>
        public string mhLogOnID
        {
            get { return _mhLogOnID; }
            set
            {
                if (value.Length > 7)
                {
                    _mhLogOnID = value.Substring(0, 7);
                }
                else
                {
                    _mhLogOnID = GetAutoTrimmedField(value, 7);
                }
            }
        }

        /// <summary>
        /// Property for Filler.
        /// Fixed Length Field
        /// String[11].
        /// </summary>
        public string Filler
        {
            get { return _filler; }
            set
            {
                if (value.Length > 11)
                {
                    _filler = value.Substring(0, 11);
                }
                else
                {
                    // Fills positions 159 to 169, the last eleven characters of the fixed part,
                    // and is handled like any other fixed field.
                    _filler = GetAutoTrimmedField(value, 11);
                }
            }
        }

        /// <summary>
        /// Property for VarPortion.
        /// Variable Length Field
        /// String[16214].
        /// </summary>
        public string VarPortion
        {
            get { return _varPortion; }
            set
            {
                // The stored value has no length limit here; the 16214 in tFieldLength is never
                // applied to this field by tRecBuffer.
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
            // Maps a field number to its property name; any number outside 0 to 19 gives an empty
            // string.
            switch (fieldNumber)
            {
                case 0:
                    return "mhMSGVersion";
                case 1:
                    return "mhPriority";
                case 2:
                    return "mhMsgType";
                case 3:
                    return "mhDeliveryFlag";
                case 4:
                    return "mhAdditionalHeaders";
                case 5:
                    return "mhMsgBodyLength";
                case 6:
                    return "mhZALVERORoutingAgencyFrom";
                case 7:
                    return "mhIPConnectTypeLM";
                case 8:
                    return "mhDeviceIDFrom";
                case 9:
                    return "mhIPAddressFrom";
                case 10:
                    return "mhStateORIFrom";
                case 11:
                    return "mhMsgID";
                case 12:
                    return "mhMsgRefID";
                case 13:
                    return "mhZALVERORoutingAgencyTo";
                case 14:
                    return "mhDeviceIDTo";
                case 15:
                    return "mhUnitID";
                case 16:
                    return "mhAdditionalHub";
                case 17:
                    return "mhLogOnID";
                case 18:
                    return "Filler";
                case 19:
                    // tRecBuffer compares against this exact text to decide which field is the
                    // variable tail.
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
            // The reverse of tFieldName; the match is case-sensitive, and an unknown name returns
            // -1.
            switch (fieldName)
            {
                case "mhMSGVersion":
                    return 0;
                case "mhPriority":
                    return 1;
                case "mhMsgType":
                    return 2;
                case "mhDeliveryFlag":
                    return 3;
                case "mhAdditionalHeaders":
                    return 4;
                case "mhMsgBodyLength":
                    return 5;
                case "mhZALVERORoutingAgencyFrom":
                    return 6;
                case "mhIPConnectTypeLM":
                    return 7;
                case "mhDeviceIDFrom":
                    return 8;
                case "mhIPAddressFrom":
                    return 9;
                case "mhStateORIFrom":
                    return 10;
                case "mhMsgID":
                    return 11;
                case "mhMsgRefID":
                    return 12;
                case "mhZALVERORoutingAgencyTo":
                    return 13;
                case "mhDeviceIDTo":
                    return 14;
                case "mhUnitID":
                    return 15;
                case "mhAdditionalHub":
                    return 16;
                case "mhLogOnID":
                    return 17;
                case "Filler":
                    return 18;
                case "VarPortion":
                    return 19;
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
            // Zero-based offsets in which each start equals the previous start plus the previous
            // width; for example, field 6 starts at 25 = 17 + 8. tRecBuffer does not read this
            // table and uses a running cursor instead, so a layout change has to be made here as
            // well.
            switch (fieldNumber)
            {
                case 0:
                    return 0;
                case 1:
                    return 5;
                case 2:
                    return 7;
                case 3:
                    return 13;
                case 4:
                    return 15;
                case 5:
                    return 17;
                case 6:
                    return 25;
                case 7:
                    return 45;
                case 8:
                    return 46;
                case 9:
                    return 61;
                case 10:
                    return 76;
                case 11:
                    return 96;
                case 12:
                    return 102;
                case 13:
                    return 108;
                case 14:
                    return 128;
                case 15:
                    return 143;
                case 16:
                    return 150;
                case 17:
                    return 152;
                case 18:
                    return 159;
                case 19:
                    // The tail starts where the 170-character fixed part ends.
                    return 170;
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
            // Widths that drive both padding and slicing in tRecBuffer; each one must equal the
            // limit its property setter enforces.
            switch (fieldNumber)
            {
                case 0:
                    return 5;
                case 1:
                    return 2;
                case 2:
                    return 6;
                case 3:
                    return 2;
                case 4:
                    return 2;
                case 5:
                    return 8;
                case 6:
                    return 20;
                case 7:
                    return 1;
                case 8:
                    return 15;
                case 9:
                    return 15;
                case 10:
                    return 20;
                case 11:
                    return 6;
                case 12:
                    return 6;
                case 13:
                    return 20;
                case 14:
                    return 15;
                case 15:
                    return 7;
                case 16:
                    return 2;
                case 17:
                    return 7;
                case 18:
                    return 11;
                case 19:
                    // This width is reported to callers but is never used when the record is built
                    // or split, because the variable field goes through GetField(-1) and is
                    // appended unpadded.
                    return 16214;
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
            // Returns the stored property value, which is already padded to full width when
            // AutoTrimFields is false; an unknown number gives an empty string.
            switch (fieldNumber)
            {
                case 0:
                    return mhMSGVersion;
                case 1:
                    return mhPriority;
                case 2:
                    return mhMsgType;
                case 3:
                    return mhDeliveryFlag;
                case 4:
                    return mhAdditionalHeaders;
                case 5:
                    return mhMsgBodyLength;
                case 6:
                    return mhZALVERORoutingAgencyFrom;
                case 7:
                    return mhIPConnectTypeLM;
                case 8:
                    return mhDeviceIDFrom;
                case 9:
                    return mhIPAddressFrom;
                case 10:
                    return mhStateORIFrom;
                case 11:
                    return mhMsgID;
                case 12:
                    return mhMsgRefID;
                case 13:
                    return mhZALVERORoutingAgencyTo;
                case 14:
                    return mhDeviceIDTo;
                case 15:
                    return mhUnitID;
                case 16:
                    return mhAdditionalHub;
                case 17:
                    return mhLogOnID;
                case 18:
                    return Filler;
                case 19:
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
            // Routes through the public setters, so values set by number are cut, trimmed or
            // padded like direct assignments; a number with no case is ignored.
            switch (fieldNumber)
            {
                case 0:
                    this.mhMSGVersion = fieldValue;
                    break;
                case 1:
                    this.mhPriority = fieldValue;
                    break;
                case 2:
                    this.mhMsgType = fieldValue;
                    break;
                case 3:
                    this.mhDeliveryFlag = fieldValue;
                    break;
                case 4:
                    this.mhAdditionalHeaders = fieldValue;
                    break;
                case 5:
                    this.mhMsgBodyLength = fieldValue;
                    break;
                case 6:
                    this.mhZALVERORoutingAgencyFrom = fieldValue;
                    break;
                case 7:
                    this.mhIPConnectTypeLM = fieldValue;
                    break;
                case 8:
                    this.mhDeviceIDFrom = fieldValue;
                    break;
                case 9:
                    this.mhIPAddressFrom = fieldValue;
                    break;
                case 10:
                    this.mhStateORIFrom = fieldValue;
                    break;
                case 11:
                    this.mhMsgID = fieldValue;
                    break;
                case 12:
                    this.mhMsgRefID = fieldValue;
                    break;
                case 13:
                    this.mhZALVERORoutingAgencyTo = fieldValue;
                    break;
                case 14:
                    this.mhDeviceIDTo = fieldValue;
                    break;
                case 15:
                    this.mhUnitID = fieldValue;
                    break;
                case 16:
                    this.mhAdditionalHub = fieldValue;
                    break;
                case 17:
                    this.mhLogOnID = fieldValue;
                    break;
                case 18:
                    this.Filler = fieldValue;
                    break;
                case 19:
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
            // Runs from 0 through tFieldCount inclusive; the final number, 20, has no case in
            // tSetFieldValue and so changes nothing.
            for (short _loop = 0; _loop <= this.tFieldCount; _loop++)
            {
                // Clearing goes through the setters, so each fixed field ends up as spaces of its
                // width when AutoTrimFields is false, or empty when it is true.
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
                    // Only the simple type name is compared, not the namespace or assembly.
                    if (sourceRecObj.GetType().Name == this.GetType().Name)
                    {
                        // Uses this type's tRecBuffer property to read the source. If the source
                        // is a different type that only shares the name, GetValue throws and the
                        // catch below empties the record.
                        this.tRecBuffer = (string)this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
                    }
                    else
                    {
                        // Assigning an empty record makes the first slice throw inside GetField,
                        // so every field receives an empty string and the setters then pad or trim
                        // it.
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
                // Any failure during the copy, including a failure while reading the source,
                // leaves this record in the same emptied state as an unmatched source.
                this.tRecBuffer = string.Empty;
            }
        }

        #endregion

        #region "Record Building Delegates"

		private string GetAutoTrimmedField(string fieldValue, short fieldLength)
		{
			if (_autoTrimFields)
			{
				// Trim removes leading as well as trailing whitespace, so a leading space in a
				// value is lost in this mode.
				return fieldValue.Trim();
			}
			else
			{
				// PadRight only adds spaces; the callers pass values that are already no longer
				// than fieldLength.
				return fieldValue.PadRight(fieldLength);
			}
		}

        /// <summary>
        /// The record being split by the tRecBuffer setter; it is replaced by each call to
        /// PrepGetField.
        /// </summary>
        private string _recordToSplit;
        /// <summary>
        /// A one-based position of the next character to read; -1 means the record is exhausted and
        /// every later GetField returns an empty string.
        /// </summary>
        private short _nextStartField;
        /// <summary>
        /// The text accumulated by the tRecBuffer getter between PrepAddToRecord and GetRecord.
        /// </summary>
        private string _recordToBuild;

        private void PrepAddToRecord()
        {
            _recordToBuild = string.Empty;
        }

        private void AddToRecord(string field, short fieldLength)
        {
            // A positive length pads the field to that width; tRecBuffer always passes -1, so the
            // else branch is the one it uses.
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
            // The cursor is one-based, so Substring below subtracts one to get the zero-based
            // index.
            _nextStartField = 1;
        }

        private string GetField(short fieldLength)
        {
            string _returnString = string.Empty;

            try
            {
                // Once the cursor is -1 every remaining field gets an empty string, which the
                // setters then pad or trim.
                if (_nextStartField > 0)
                {
                    if (fieldLength > 0)
                    {
                        // Throws when fewer than fieldLength characters remain. For example, with
                        // a 100-character record, mhMsgID at index 96 with width 6 fails, so it
                        // and every later field become empty.
                        _returnString = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
                        // After mhMSGVersion (width 5) the cursor moves from 1 to 6, so mhPriority
                        // is read from index 5.
                        _nextStartField += fieldLength;
                        // A cursor past the end means the record is used up; for a record of
                        // exactly 170 characters this happens after Filler, and VarPortion then
                        // comes back empty.
                        if (_nextStartField > _recordToSplit.Length)
                        {
                            _nextStartField = -1;
                        }
                    }
                    else
                    {
                        // Takes the rest of the record from the cursor to the end; this is how
                        // VarPortion receives everything after position 170.
                        _returnString = _recordToSplit.Substring(_nextStartField - 1);
                        _nextStartField = -1;
                    }
                }
            }
            catch
            {
                // A failed slice also covers a null record, since Substring on null throws; all
                // later fields are then returned empty.
                _nextStartField = -1;
                return string.Empty;
            }
            return _returnString;
        }

        private string GetRecord(short smallestLength)
        {
            string _returnString = string.Empty;

            // Only a build shorter than the minimum is changed; an equal or longer build is
            // returned as is.
            if (_recordToBuild.Length < smallestLength)
            {
                if (smallestLength > 0)
                {
                    // Right-pads with spaces to exactly smallestLength characters; the Substring
                    // that follows cannot shorten it further, because the padded text already has
                    // that length.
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
