/*
 * Models one alarm device record as 28 string fields and converts it to and from a 262-character
 * fixed-width text record. The tField* methods describe the layout by field index: name, start
 * offset, width, and value get/set. tRecBuffer uses them in index order. Its getter pads each
 * value to its width and joins them. Its setter walks a cursor through an incoming string and
 * pushes each slice back through the matching property setter, which truncates it or applies the
 * auto-trim mode. AutoTrimFields and tClone both work by round-tripping through tRecBuffer.
 */
using System;
using System.Reflection;
using QuaveVik.Zalvero.Common;
using QuaveVik.Zalvero.Common.Enumerations;



namespace QuaveVik.Zalvero.Common.Objects
{
    /// <summary>
    /// Each public string property caps its value at the width that tFieldLength gives for the same
    /// index, so every stored value fits its slot in the 262-character record.
    /// </summary>
    [Serializable()]
    public class Alarmdev : IDisposable, IZalveroCommonObject
    {
        /// <summary>
        /// Set once by Dispose; nothing else in this class reads it, and no other state is
        /// released.
        /// </summary>
        private bool _disposed = false;
        /// <summary>
        /// Chooses how property setters treat values no longer than their width: trimmed at both
        /// ends when true, right-padded with spaces to full width when false.
        /// </summary>
        private bool _autoTrimFields = false;

        public Alarmdev() { }

        public bool AutoTrimFields
        {
            get { return _autoTrimFields; }
            // Assigning tRecBuffer to itself re-applies the new mode to every stored value: the
            // getter packs all fields padded, and the setter splits them and runs each through its
            // property setter again. For example, StreetSuf "AVE" becomes "AVE " when the flag is
            // turned off, and turning it back on trims it to "AVE".
            set { _autoTrimFields = value; tRecBuffer = tRecBuffer; }
        }
        
        #region IDisposable Members
        // Implement IDisposable.
        public void Dispose()
        {
            // Finalization is suppressed even though this class declares no finalizer.
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        private void Dispose(bool disposing)
        {
            // Repeated calls leave the flag set and do nothing else.
            if (!this._disposed)
            {
                this._disposed = true;
            }
        }
        #endregion

        /// <summary>
        /// Every loop over the fields runs from 0 to this count minus one, so it must match the 28
        /// cases (0 to 27) in each switch below.
        /// </summary>
        public int tFieldCount { get { return 28; } }
        /// <summary>
        /// Equals the last field's start offset plus its width (260 + 2), and also the sum of all
        /// 28 widths.
        /// </summary>
        public short tFixedRecLen { get { return 262; } }
        /// <summary>
        /// Maps an index to its field name; any index outside 0 to 27 returns an empty string.
        /// </summary>
        public System.String tFieldName(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0: { return "BoxNum"; }
                case 1: { return "ZoneNum"; }
                case 2: { return "DeviceNum"; }
                case 3: { return "Description"; }
                case 4: { return "AorI"; }
                case 5: { return "Jur"; }
                case 6: { return "Sitenum"; }
                case 7: { return "StreetNum"; }
                case 8: { return "StreetName"; }
                case 9: { return "StreetSuf"; }
                case 10: { return "StreetApt"; }
                case 11: { return "Latitude"; }
                case 12: { return "Longitude"; }
                case 13: { return "MileMarker"; }
                case 14: { return "IStreetNum"; }
                case 15: { return "iStreetName"; }
                case 16: { return "iStreetSuf"; }
                case 17: { return "IStreetApt"; }
                case 18: { return "ModifiedDate"; }
                case 19: { return "ModifiedTime"; }
                case 20: { return "ModifiedID"; }
                case 21: { return "CreatedDate"; }
                case 22: { return "CreatedTime"; }
                case 23: { return "CreatedID"; }
                case 24: { return "IStreetPreDir"; }
                case 25: { return "IStreetPostDir"; }
                case 26: { return "StreetPostDir"; }
                case 27: { return "StreetPreDir"; }
            }
            return "";
        }
        /// <summary>
        /// Inverse of tFieldName, matched case-sensitively, so the mixed spellings such as
        /// "iStreetName" and "Sitenum" must be passed exactly as written. An unknown name returns
        /// -1.
        /// </summary>
        public System.Int16 tFieldByName(System.String fieldName)
        {
            switch (fieldName)
            {
                case "BoxNum": { return 0; }
                case "ZoneNum": { return 1; }
                case "DeviceNum": { return 2; }
                case "Description": { return 3; }
                case "AorI": { return 4; }
                case "Jur": { return 5; }
                case "Sitenum": { return 6; }
                case "StreetNum": { return 7; }
                case "StreetName": { return 8; }
                case "StreetSuf": { return 9; }
                case "StreetApt": { return 10; }
                case "Latitude": { return 11; }
                case "Longitude": { return 12; }
                case "MileMarker": { return 13; }
                case "IStreetNum": { return 14; }
                case "iStreetName": { return 15; }
                case "iStreetSuf": { return 16; }
                case "IStreetApt": { return 17; }
                case "ModifiedDate": { return 18; }
                case "ModifiedTime": { return 19; }
                case "ModifiedID": { return 20; }
                case "CreatedDate": { return 21; }
                case "CreatedTime": { return 22; }
                case "CreatedID": { return 23; }
                case "IStreetPreDir": { return 24; }
                case "IStreetPostDir": { return 25; }
                case "StreetPostDir": { return 26; }
                case "StreetPreDir": { return 27; }
            }
            return -1;
        }
        /// <summary>
        /// Gives 0-based character offsets into the record, where each offset is the previous
        /// offset plus the previous width; for example, Description starts at 30 because the three
        /// 10-wide fields before it end there. An unknown index returns 0, the same value as field
        /// 0.
        /// </summary>
        public System.Int16 tFieldStartPosition(System.Int16 fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0: { return 0; }
                case 1: { return 10; }
                case 2: { return 20; }
                case 3: { return 30; }
                case 4: { return 70; }
                case 5: { return 71; }
                case 6: { return 74; }
                case 7: { return 84; }
                case 8: { return 90; }
                case 9: { return 115; }
                case 10: { return 119; }
                case 11: { return 124; }
                case 12: { return 144; }
                case 13: { return 164; }
                case 14: { return 176; }
                case 15: { return 182; }
                case 16: { return 207; }
                case 17: { return 211; }
                case 18: { return 216; }
                case 19: { return 224; }
                case 20: { return 228; }
                case 21: { return 235; }
                case 22: { return 243; }
                case 23: { return 247; }
                case 24: { return 254; }
                case 25: { return 256; }
                case 26: { return 258; }
                case 27: { return 260; }
            }
            return 0;
        }
        /// <summary>
        /// These widths must agree with the caps in the property setters and sum to tFixedRecLen;
        /// an unknown index returns 0.
        /// </summary>
        public System.Int16 tFieldLength(System.Int16 fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0: { return 10; }
                case 1: { return 10; }
                case 2: { return 10; }
                case 3: { return 40; }
                case 4: { return 1; }
                case 5: { return 3; }
                case 6: { return 10; }
                case 7: { return 6; }
                case 8: { return 25; }
                case 9: { return 4; }
                case 10: { return 5; }
                case 11: { return 20; }
                case 12: { return 20; }
                case 13: { return 12; }
                case 14: { return 6; }
                case 15: { return 25; }
                case 16: { return 4; }
                case 17: { return 5; }
                case 18: { return 8; }
                case 19: { return 4; }
                case 20: { return 7; }
                case 21: { return 8; }
                case 22: { return 4; }
                case 23: { return 7; }
                case 24: { return 2; }
                case 25: { return 2; }
                case 26: { return 2; }
                case 27: { return 2; }
            }
            return 0;
        }
        /// <summary>
        /// Returns the stored value as is, which is padded or trimmed depending on the auto-trim
        /// mode at the time it was set. An unknown index gives an empty string.
        /// </summary>
        public System.String tGetFieldValue(System.Int16 fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0: { return this.BoxNum; }
                case 1: { return this.ZoneNum; }
                case 2: { return this.DeviceNum; }
                case 3: { return this.Description; }
                case 4: { return this.AorI; }
                case 5: { return this.Jur; }
                case 6: { return this.Sitenum; }
                case 7: { return this.StreetNum; }
                case 8: { return this.StreetName; }
                case 9: { return this.StreetSuf; }
                case 10: { return this.StreetApt; }
                case 11: { return this.Latitude; }
                case 12: { return this.Longitude; }
                case 13: { return this.MileMarker; }
                case 14: { return this.IStreetNum; }
                case 15: { return this.iStreetName; }
                case 16: { return this.iStreetSuf; }
                case 17: { return this.IStreetApt; }
                case 18: { return this.ModifiedDate; }
                case 19: { return this.ModifiedTime; }
                case 20: { return this.ModifiedID; }
                case 21: { return this.CreatedDate; }
                case 22: { return this.CreatedTime; }
                case 23: { return this.CreatedID; }
                case 24: { return this.IStreetPreDir; }
                case 25: { return this.IStreetPostDir; }
                case 26: { return this.StreetPostDir; }
                case 27: { return this.StreetPreDir; }
            }
            return "";
        }
        /// <summary>
        /// Writes go through the public property setters, so truncation and auto-trim apply. A null
        /// value throws there, and an unknown index is silently ignored.
        /// </summary>
        public void tSetFieldValue(System.Int16 fieldNumber, System.String fieldValue)
        {
            switch (fieldNumber)
            {
                case 0: { this.BoxNum = fieldValue; break; }
                case 1: { this.ZoneNum = fieldValue; break; }
                case 2: { this.DeviceNum = fieldValue; break; }
                case 3: { this.Description = fieldValue; break; }
                case 4: { this.AorI = fieldValue; break; }
                case 5: { this.Jur = fieldValue; break; }
                case 6: { this.Sitenum = fieldValue; break; }
                case 7: { this.StreetNum = fieldValue; break; }
                case 8: { this.StreetName = fieldValue; break; }
                case 9: { this.StreetSuf = fieldValue; break; }
                case 10: { this.StreetApt = fieldValue; break; }
                case 11: { this.Latitude = fieldValue; break; }
                case 12: { this.Longitude = fieldValue; break; }
                case 13: { this.MileMarker = fieldValue; break; }
                case 14: { this.IStreetNum = fieldValue; break; }
                case 15: { this.iStreetName = fieldValue; break; }
                case 16: { this.iStreetSuf = fieldValue; break; }
                case 17: { this.IStreetApt = fieldValue; break; }
                case 18: { this.ModifiedDate = fieldValue; break; }
                case 19: { this.ModifiedTime = fieldValue; break; }
                case 20: { this.ModifiedID = fieldValue; break; }
                case 21: { this.CreatedDate = fieldValue; break; }
                case 22: { this.CreatedTime = fieldValue; break; }
                case 23: { this.CreatedID = fieldValue; break; }
                case 24: { this.IStreetPreDir = fieldValue; break; }
                case 25: { this.IStreetPostDir = fieldValue; break; }
                case 26: { this.StreetPostDir = fieldValue; break; }
                case 27: { this.StreetPreDir = fieldValue; break; }
            }
        }
        /// <summary>
        /// Serialized form of all 28 fields in index order; reading it always yields exactly
        /// tFixedRecLen characters, because no stored value exceeds its width.
        /// </summary>
        public System.String tRecBuffer
        {
            get
            {
                System.String rec = string.Empty;
                // Resets the shared build buffer, so the getter must start from scratch each time
                // it is read.
                PrepAddToRecord();
                for (int indx = 0; indx <= this.tFieldCount - 1; indx++)
                {
                    // No field in tFieldName is called "VarPortion", so every field takes this
                    // padded branch.
                    if (this.tFieldName((System.Int16)indx) != "VarPortion")
                    {
                        // Padding restores trimmed values to full width, keeping later fields at
                        // their offsets; for example, a trimmed Jur "12" is written as "12 ".
                        // AddToRecord gets -1 because the padding is already done here.
                        AddToRecord(this.tGetFieldValue((System.Int16)indx).PadRight(this.tFieldLength((System.Int16)indx)), -1);
                    }
                    else if (this.tFieldName((System.Int16)indx) == "VarPortion")
                    {
                        AddToRecord(this.tGetFieldValue((System.Int16)indx), -1);
                    }
                }
                // Pads the joined fields up to 262 characters if they fall short; a full-length
                // result is returned unchanged.
                return GetRecord(this.tFixedRecLen);
            }
            set
            {
                // Points the read cursor at the first character of the incoming string; GetField
                // then consumes it field by field.
                PrepGetField(value);
                for (int indx = 0; indx <= this.tFieldCount - 1; indx++)
                {
                    if (this.tFieldName((System.Int16)indx) != "VarPortion")
                    {
                        // Slices must be taken in index order, because GetField advances a shared
                        // cursor by each width; reading out of order would shift every later
                        // field. Fields past the end of a short input receive empty strings.
                        this.tSetFieldValue((System.Int16)indx, GetField(this.tFieldLength((System.Int16)indx)));
                    }
                    else if (this.tFieldName((System.Int16)indx) == "VarPortion")
                    {
                        this.tSetFieldValue((System.Int16)indx, GetField(-1));
                    }
                }
            }
        }
        /// <summary>
        /// With auto-trim off, each field becomes spaces of its own width; with it on, each becomes
        /// empty. Either way, tRecBuffer then reads as 262 spaces.
        /// </summary>
        public void tClearRec()
        {
            for (int indx = 0; indx <= this.tFieldCount - 1; indx++)
            {
                this.tSetFieldValue((System.Int16)indx, string.Empty);
            }
        }
        /// <summary>
        /// Copies another record by reading its tRecBuffer and parsing it into this instance. A
        /// null source, a differently named type, or any exception clears every field instead.
        /// </summary>
        public void tClone(object sourceRecObj)
        {
            try
            {
                if (sourceRecObj != null)
                {
                    // Only the simple type name is compared, not the namespace or assembly.
                    if (sourceRecObj.GetType().Name == this.GetType().Name)
                    {
                        //We're using Reflection to pass what should be a dissimilar type of class.
                        //It passes object type, which is problematic since C#.Net doesn't understand
                        //that it has a tRecBuffer property and refuses to compile without throwing
                        //errors all over the place.  We use Reflection to get what we need.
                        Type type = this.GetType();
                        // The property is looked up on this instance's type and then invoked on
                        // the source object, so the source must actually be an instance of that
                        // type for GetValue to succeed.
                        PropertyInfo propInfo = type.GetProperty("tRecBuffer");
                        string retVal = (string)propInfo.GetValue(sourceRecObj, null);
                        // Parsing the source's buffer re-applies this instance's own auto-trim
                        // mode to the copied values.
                        this.tRecBuffer = retVal;
                    }
                    else
                    {
                        // Assigning an empty buffer makes GetField's first call step the cursor
                        // past the end, so every field is set to an empty string.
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
                // Any failure during the reflective read or the parse is swallowed, and the record
                // is cleared.
                this.tRecBuffer = string.Empty;
            }
        }

        #region Properties
        private System.Int16 _fixedRecordLength = 262;
        private System.Int32 _fieldCount = 28;
        private System.String _boxNum = string.Empty;
        public System.String BoxNum
        {
            get { return _boxNum; }
            // Every property setter follows this pattern. A longer value is cut to the width and
            // kept untrimmed even when auto-trim is on, while a shorter or equal value goes
            // through GetAutoTrimmedField. A null value throws on the length check.
            set
            {
                // The Alarmbox File Number.
                if (value.Length > 10)
                {
                    // A value longer than 10 characters keeps only its first 10 characters, so
                    // "ABCDEFGHIJKL" is stored as "ABCDEFGHIJ".
                    _boxNum = value.Substring(0, 10);
                }
                else
                {
                    _boxNum = GetAutoTrimmedField(value, 10);
                }
            }
        }
        private System.String _zoneNum = string.Empty;
        public System.String ZoneNum
        {
            get { return _zoneNum; }
            set
            {
                // The Alarmzone File Number Displayed To the User on Alarm Dispatch / Mobile.
                if (value.Length > 10)
                {
                    _zoneNum = value.Substring(0, 10);
                }
                else
                {
                    _zoneNum = GetAutoTrimmedField(value, 10);
                }
            }
        }
        private System.String _deviceNum = string.Empty;
        public System.String DeviceNum
        {
            get { return _deviceNum; }
            set
            {
                // The Alarmdev File Number
                if (value.Length > 10)
                {
                    _deviceNum = value.Substring(0, 10);
                }
                else
                {
                    _deviceNum = GetAutoTrimmedField(value, 10);
                }
            }
        }
        private System.String _description = string.Empty;
        public System.String Description
        {
            get { return _description; }
            set
            {
                // The Name or Description of the Zone / Device
                if (value.Length > 40)
                {
                    _description = value.Substring(0, 40);
                }
                else
                {
                    _description = GetAutoTrimmedField(value, 40);
                }
            }
        }
        private System.String _aorI = string.Empty;
        public System.String AorI
        {
            get { return _aorI; }
            set
            {
                // Type: Fire/EMS (F) or Police (P)
                if (value.Length > 1)
                {
                    // Only the first character survives, so "FP" is stored as "F".
                    _aorI = value.Substring(0, 1);
                }
                else
                {
                    _aorI = GetAutoTrimmedField(value, 1);
                }
            }
        }
        private System.String _jur = string.Empty;
        public System.String Jur
        {
            get { return _jur; }
            set
            {
                // The 3 digit jurisdiction schedule agency ID of the agency responsible for the device.
                // When this field is empty, the agency is determined by it's address.
                // This allows agencies to have devices outside their boundaries that do not require a unique
                // call taking zone.
                if (value.Length > 3)
                {
                    // A longer value is cut to 3 characters, so "1234" becomes "123".
                    _jur = value.Substring(0, 3);
                }
                else
                {
                    _jur = GetAutoTrimmedField(value, 3);
                }
            }
        }
        private System.String _sitenum = string.Empty;
        public System.String Sitenum
        {
            get { return _sitenum; }
            set
            {
                // The Pointer to the Agency File Number of the Site
                if (value.Length > 10)
                {
                    _sitenum = value.Substring(0, 10);
                }
                else
                {
                    _sitenum = GetAutoTrimmedField(value, 10);
                }
            }
        }
        private System.String _streetNum = string.Empty;
        public System.String StreetNum
        {
            get { return _streetNum; }
            set
            {
                // The Numeric Portion of the Service Address
                if (value.Length > 6)
                {
                    // A 6-character width means "1234567" is stored as "123456", with the last
                    // digit dropped.
                    _streetNum = value.Substring(0, 6);
                }
                else
                {
                    _streetNum = GetAutoTrimmedField(value, 6);
                }
            }
        }
        private System.String _streetName = string.Empty;
        public System.String StreetName
        {
            get { return _streetName; }
            set
            {
                // The Name of the Street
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
        private System.String _streetSuf = string.Empty;
        public System.String StreetSuf
        {
            get { return _streetSuf; }
            set
            {
                // The Suffix of the Street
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
        private System.String _streetApt = string.Empty;
        public System.String StreetApt
        {
            get { return _streetApt; }
            set
            {
                // The Apartment Number, if any, of the Service Address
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
        private System.String _latitude = string.Empty;
        public System.String Latitude
        {
            get { return _latitude; }
            set
            {
                // The latitude for the device
                if (value.Length > 20)
                {
                    // Coordinates are stored as text, so a value with more than 20 characters
                    // loses its trailing digits.
                    _latitude = value.Substring(0, 20);
                }
                else
                {
                    _latitude = GetAutoTrimmedField(value, 20);
                }
            }
        }
        private System.String _longitude = string.Empty;
        public System.String Longitude
        {
            get { return _longitude; }
            set
            {
                // The longitude for the device
                if (value.Length > 20)
                {
                    _longitude = value.Substring(0, 20);
                }
                else
                {
                    _longitude = GetAutoTrimmedField(value, 20);
                }
            }
        }
        private System.String _mileMarker = string.Empty;
        public System.String MileMarker
        {
            get { return _mileMarker; }
            set
            {
                // The MileMarker for the Address
                if (value.Length > 12)
                {
                    _mileMarker = value.Substring(0, 12);
                }
                else
                {
                    _mileMarker = GetAutoTrimmedField(value, 12);
                }
            }
        }
        private System.String _iStreetNum = string.Empty;
        public System.String IStreetNum
        {
            get { return _iStreetNum; }
            set
            {
                // The Numeric Portion of the Intersecting Cross Street Address
                if (value.Length > 6)
                {
                    _iStreetNum = value.Substring(0, 6);
                }
                else
                {
                    _iStreetNum = GetAutoTrimmedField(value, 6);
                }
            }
        }
        private System.String _iStreetName = string.Empty;
        public System.String iStreetName
        {
            get { return _iStreetName; }
            set
            {
                // The Name of the Intersecting Street
                if (value.Length > 25)
                {
                    _iStreetName = value.Substring(0, 25);
                }
                else
                {
                    _iStreetName = GetAutoTrimmedField(value, 25);
                }
            }
        }
        private System.String _iStreetSuf = string.Empty;
        public System.String iStreetSuf
        {
            get { return _iStreetSuf; }
            set
            {
                // The Suffix of the Intersecting Street
                if (value.Length > 4)
                {
                    _iStreetSuf = value.Substring(0, 4);
                }
                else
                {
                    _iStreetSuf = GetAutoTrimmedField(value, 4);
                }
            }
        }
        private System.String _iStreetApt = string.Empty;
        public System.String IStreetApt
        {
            get { return _iStreetApt; }
            set
            {
                // The Apartment Number, if any, of the Intersecting Cross Street Address
                if (value.Length > 5)
                {
                    _iStreetApt = value.Substring(0, 5);
                }
                else
                {
                    _iStreetApt = GetAutoTrimmedField(value, 5);
                }
            }
        }
        private System.String _modifiedDate = string.Empty;
        public System.String ModifiedDate
        {
            get { return _modifiedDate; }
            set
            {
                // The Date of Last Modification to This Record
                if (value.Length > 8)
                {
                    // The 8-character width fits, for example, an 8-digit date string; any extra
                    // characters are dropped.
                    _modifiedDate = value.Substring(0, 8);
                }
                else
                {
                    _modifiedDate = GetAutoTrimmedField(value, 8);
                }
            }
        }
        private System.String _modifiedTime = string.Empty;
        public System.String ModifiedTime
        {
            get { return _modifiedTime; }
            set
            {
                // The Time of Last Modification to This Record
                if (value.Length > 4)
                {
                    // Times are capped at 4 characters, so "12345" is stored as "1234".
                    _modifiedTime = value.Substring(0, 4);
                }
                else
                {
                    _modifiedTime = GetAutoTrimmedField(value, 4);
                }
            }
        }
        private System.String _modifiedID = string.Empty;
        public System.String ModifiedID
        {
            get { return _modifiedID; }
            set
            {
                // The UserID of the Person Performing the Last Modification to This Record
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
        private System.String _createdDate = string.Empty;
        public System.String CreatedDate
        {
            get { return _createdDate; }
            set
            {
                // The Date This Record Was Created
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
        private System.String _createdTime = string.Empty;
        public System.String CreatedTime
        {
            get { return _createdTime; }
            set
            {
                // The Time This Record Was Created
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
        private System.String _createdID = string.Empty;
        public System.String CreatedID
        {
            get { return _createdID; }
            set
            {
                // The UserID of the Person Creating This Record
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
        private System.String _iStreetPreDir = string.Empty;
        public System.String IStreetPreDir
        {
            get { return _iStreetPreDir; }
            set
            {
                // The Prefix of the Intersecting Street
                if (value.Length > 2)
                {
                    // Direction fields are only 2 wide; with auto-trim off, a one-letter value
                    // such as "N" is stored as "N ".
                    _iStreetPreDir = value.Substring(0, 2);
                }
                else
                {
                    _iStreetPreDir = GetAutoTrimmedField(value, 2);
                }
            }
        }
        private System.String _iStreetPostDir = string.Empty;
        public System.String IStreetPostDir
        {
            get { return _iStreetPostDir; }
            set
            {
                // The Postfix of the Intersecting Street
                if (value.Length > 2)
                {
                    _iStreetPostDir = value.Substring(0, 2);
                }
                else
                {
                    _iStreetPostDir = GetAutoTrimmedField(value, 2);
                }
            }
        }
        private System.String _streetPostDir = string.Empty;
        public System.String StreetPostDir
        {
            get { return _streetPostDir; }
            set
            {
                // The Postfix of the Service Address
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
        private System.String _streetPreDir = string.Empty;
        public System.String StreetPreDir
        {
            get { return _streetPreDir; }
            set
            {
                // The Prefix of the Service Address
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
        #endregion

        #region private string methods
        /// <summary>
        /// Trim removes spaces from both ends, so "  12 " becomes "12" when the flag is true. When
        /// the flag is false, "12" with a width of 6 becomes "12" followed by four spaces. Values
        /// never exceed the width here, because callers truncate longer ones first.
        /// </summary>
        private System.String GetAutoTrimmedField(System.String fieldValue, System.Int16 fieldLength)
        {
            if (this._autoTrimFields == true)
            {
                return fieldValue.Trim();
            }
            else
            {
                return fieldValue.PadRight(fieldLength);
            }
        }
        #endregion

        #region private Multi Field Record Methods
        /// <summary>
        /// Input string being parsed by the tRecBuffer setter; it is shared across successive
        /// GetField calls.
        /// </summary>
        private System.String _recordToSplit;
        /// <summary>
        /// 1-based position of the next unread character; -1 means the input is exhausted, and
        /// every further GetField returns empty.
        /// </summary>
        private System.Int16 _nextStartField;
        private void PrepGetField(System.String entireRecord)
        {
            this._recordToSplit = entireRecord;
            // The cursor starts at 1 rather than 0; GetField subtracts one when slicing.
            this._nextStartField = 1;
        }
        /// <summary>
        /// Returns the next slice of the given width and advances the cursor; a width of zero or
        /// less returns the whole remainder instead. Once the cursor is -1, it returns an empty
        /// string without touching the input.
        /// </summary>
        private System.String GetField(System.Int16 fieldLength)
        {
            System.String sResult = string.Empty;
            try
            {
                if (this._nextStartField > 0)
                {
                    if (fieldLength > 0)
                    {
                        // For Description, the cursor arrives at 31, so this takes Substring(30,
                        // 40), matching the offset 30 that tFieldStartPosition reports.
                        sResult = this._recordToSplit.Substring(this._nextStartField - 1, fieldLength);
                        this._nextStartField = (System.Int16)(this._nextStartField + fieldLength);
                        // After the last field, the cursor is 263, which exceeds a 262-character
                        // input, so it becomes -1. An input exactly 90 long likewise stops after
                        // StreetNum, and the remaining fields come back empty without an
                        // exception.
                        if (this._nextStartField > this._recordToSplit.Length)
                        {
                            this._nextStartField = -1;
                        }
                    }
                    else
                    {
                        // Takes everything from the cursor to the end and marks the input
                        // exhausted.
                        sResult = this._recordToSplit.Substring(this._nextStartField - 1);
                        this._nextStartField = -1;
                    }
                }
            }
            catch
            {
                // A slice running past the end of the input, or a null input, lands here. With a
                // 100-character input, StreetName needs Substring(90, 25), which throws, so that
                // field and all later ones are set to empty strings rather than partial text.
                this._nextStartField = -1;
                return string.Empty;
            }
            return sResult;
        }

        /// <summary>
        /// Accumulates the concatenated fields while the tRecBuffer getter runs.
        /// </summary>
        private System.String _recordToBuild;
        private void PrepAddToRecord()
        {
            this._recordToBuild = string.Empty;
        }
        /// <summary>
        /// A positive width pads the text to that width before appending; zero or negative appends
        /// the text unchanged, as the getter does after its own padding.
        /// </summary>
        private void AddToRecord(System.String field, System.Int16 fieldLength)
        {
            if (fieldLength > 0)
            {
                this._recordToBuild += field.PadRight(fieldLength);
            }
            else
            {
                this._recordToBuild += field;
            }
        }
        /// <summary>
        /// If the built string is shorter than smallestLength, it is padded to exactly that length.
        /// If it is equal or longer, or the length is not positive, it is returned unchanged.
        /// </summary>
        private System.String GetRecord(System.Int16 smallestLength)
        {
            System.String sResult = string.Empty;
            if (this._recordToBuild.Length < smallestLength)
            {
                if (smallestLength > 0)
                {
                    // A 250-character build becomes 262 characters with 12 trailing spaces; the
                    // Substring keeps exactly smallestLength characters.
                    sResult = this._recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
                }
                else
                {
                    sResult = this._recordToBuild;
                }
            }
            else
            {
                sResult = this._recordToBuild;
            }
            return sResult;
        }
        #endregion
    }
}
