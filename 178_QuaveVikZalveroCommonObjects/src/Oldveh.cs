/*
 * Holds one fixed-width text record of 49 string fields, E1 to E49, and converts between those
 * fields and a single 506-character line. The tables map a 0-based field number to its name, start
 * offset and width, and the number-based accessors route reads and writes to the matching
 * property. Writing tRecBuffer cuts a line into fields in order, through the cursor kept by
 * PrepGetField and GetField. Reading tRecBuffer pads each field and joins them, through the buffer
 * kept by PrepAddToRecord, AddToRecord and GetRecord. Each property setter cuts or pads its value
 * to the field width, and AutoTrimFields decides whether a value that fits is trimmed or padded.
 */
using System;
using System.Reflection;

namespace QuaveVik.Zalvero.Common.Objects
{
    /// <summary>
    /// A record object with a fixed layout. The width limits are held in several places:
    /// tFieldLength, tFieldStartPosition, _fixedRecordLength and each property setter. Changing one
    /// field's width means changing all four, or the fields read from tRecBuffer will be shifted.
    /// </summary>
    [Serializable()]
    public class Oldveh : IDisposable, IZalveroCommonObject
    {
        #region "Constructors and Destructors"

        /// <summary>
        /// Every field starts as an empty string, not padded, and AutoTrimFields starts as false.
        /// Reading tRecBuffer on a new instance still gives 506 spaces, because the getter pads
        /// each field.
        /// </summary>
        public Oldveh()
        {
        }
        #endregion

        #region "Dispose Pattern Implementation"

        /// <summary>
        /// Standard dispose entry point. It only sets _disposed; this class holds nothing to
        /// release, and no member reads the flag, so the object stays usable after Dispose.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        /// <summary>
        /// The disposing argument is not consulted. Repeat calls leave the flag true and do nothing
        /// else.
        /// </summary>
        private void Dispose(bool disposing)
        {
            if (!this._disposed)
            {
                this._disposed = true;
            }
        }
        #endregion

        #region "Record-Specific Subs"

        /// <summary>
        /// Maps a 0-based field number to its property name, so 0 gives "E1" and 48 gives "E49".
        /// tRecBuffer uses it to pick how each field is handled.
        /// </summary>
        public string tFieldName(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return "E1";
                case 1:
                    return "E2";
                case 2:
                    return "E3";
                case 3:
                    return "E4";
                case 4:
                    return "E5";
                case 5:
                    return "E6";
                case 6:
                    return "E7";
                case 7:
                    return "E8";
                case 8:
                    return "E9";
                case 9:
                    return "E10";
                case 10:
                    return "E11";
                case 11:
                    return "E12";
                case 12:
                    return "E13";
                case 13:
                    return "E14";
                case 14:
                    return "E15";
                case 15:
                    return "E16";
                case 16:
                    return "E17";
                case 17:
                    return "E18";
                case 18:
                    return "E19";
                case 19:
                    return "E20";
                case 20:
                    return "E21";
                case 21:
                    return "E22";
                case 22:
                    return "E23";
                case 23:
                    return "E24";
                case 24:
                    return "E25";
                case 25:
                    return "E26";
                case 26:
                    return "E27";
                case 27:
                    return "E28";
                case 28:
                    return "E29";
                case 29:
                    return "E30";
                case 30:
                    return "E31";
                case 31:
                    return "E32";
                case 32:
                    return "E33";
                case 33:
                    return "E34";
                case 34:
                    return "E35";
                case 35:
                    return "E36";
                case 36:
                    return "E37";
                case 37:
                    return "E38";
                case 38:
                    return "E39";
                case 39:
                    return "E40";
                case 40:
                    return "E41";
                case 41:
                    return "E42";
                case 42:
                    return "E43";
                case 43:
                    return "E44";
                case 44:
                    return "E45";
                case 45:
                    return "E46";
                case 46:
                    return "E47";
                case 47:
                    return "E48";
                case 48:
                    return "E49";
                // Any number outside 0..48, including negatives, gives an empty name rather than
                // an error.
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Inverse of tFieldName. The match is exact and case-sensitive, so "e1" or " E1" falls
        /// through to -1.
        /// </summary>
        public short tFieldByName(string fieldName)
        {
            switch (fieldName)
            {
                case "E1":
                    return 0;
                case "E2":
                    return 1;
                case "E3":
                    return 2;
                case "E4":
                    return 3;
                case "E5":
                    return 4;
                case "E6":
                    return 5;
                case "E7":
                    return 6;
                case "E8":
                    return 7;
                case "E9":
                    return 8;
                case "E10":
                    return 9;
                case "E11":
                    return 10;
                case "E12":
                    return 11;
                case "E13":
                    return 12;
                case "E14":
                    return 13;
                case "E15":
                    return 14;
                case "E16":
                    return 15;
                case "E17":
                    return 16;
                case "E18":
                    return 17;
                case "E19":
                    return 18;
                case "E20":
                    return 19;
                case "E21":
                    return 20;
                case "E22":
                    return 21;
                case "E23":
                    return 22;
                case "E24":
                    return 23;
                case "E25":
                    return 24;
                case "E26":
                    return 25;
                case "E27":
                    return 26;
                case "E28":
                    return 27;
                case "E29":
                    return 28;
                case "E30":
                    return 29;
                case "E31":
                    return 30;
                case "E32":
                    return 31;
                case "E33":
                    return 32;
                case "E34":
                    return 33;
                case "E35":
                    return 34;
                case "E36":
                    return 35;
                case "E37":
                    return 36;
                case "E38":
                    return 37;
                case "E39":
                    return 38;
                case "E40":
                    return 39;
                case "E41":
                    return 40;
                case "E42":
                    return 41;
                case "E43":
                    return 42;
                case "E44":
                    return 43;
                case "E45":
                    return 44;
                case "E46":
                    return 45;
                case "E47":
                    return 46;
                case "E48":
                    return 47;
                case "E49":
                    return 48;
                // -1 marks an unknown name, and callers must check for it before passing the
                // result to the number-based methods. Those methods quietly return empty, 0 or do
                // nothing for -1.
                default:
                    return -1;
            }
        }

        /// <summary>
        /// Gives the 0-based offset of each field in the 506-character line. Each entry equals the
        /// previous start plus the previous width; for example field 5 starts at 20 with width 3,
        /// so field 6 starts at 23. The tRecBuffer setter does not read this table, because it
        /// parses purely by walking the widths in order.
        /// </summary>
        public short tFieldStartPosition(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return 0;
                case 1:
                    return 8;
                case 2:
                    return 10;
                case 3:
                    return 14;
                case 4:
                    return 18;
                case 5:
                    return 20;
                case 6:
                    return 23;
                case 7:
                    return 48;
                case 8:
                    return 50;
                case 9:
                    return 62;
                case 10:
                    return 87;
                case 11:
                    return 88;
                case 12:
                    return 108;
                case 13:
                    return 122;
                case 14:
                    return 123;
                case 15:
                    return 125;
                case 16:
                    return 150;
                case 17:
                    return 152;
                case 18:
                    return 162;
                case 19:
                    return 167;
                case 20:
                    return 169;
                case 21:
                    return 194;
                case 22:
                    return 199;
                case 23:
                    return 204;
                case 24:
                    return 206;
                case 25:
                    return 226;
                case 26:
                    return 236;
                case 27:
                    return 256;
                case 28:
                    return 270;
                case 29:
                    return 271;
                case 30:
                    return 273;
                case 31:
                    return 298;
                case 32:
                    return 300;
                case 33:
                    return 310;
                case 34:
                    return 315;
                case 35:
                    return 317;
                case 36:
                    return 342;
                case 37:
                    return 347;
                case 38:
                    return 352;
                case 39:
                    return 353;
                case 40:
                    return 383;
                case 41:
                    return 384;
                case 42:
                    return 414;
                case 43:
                    return 415;
                case 44:
                    return 445;
                case 45:
                    return 465;
                case 46:
                    return 485;
                case 47:
                    return 495;
                case 48:
                    return 499;
                // An unknown field returns 0, which cannot be told apart from the valid start of
                // field 0.
                default:
                    return 0;
            }
        }

        /// <summary>
        /// Width of each field in characters. The widths add up to 506, and the last field starts
        /// at 499 with width 7, which matches _fixedRecordLength. These widths drive both parsing
        /// and padding in tRecBuffer.
        /// </summary>
        public short tFieldLength(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return 8;
                case 1:
                    return 2;
                case 2:
                    return 4;
                case 3:
                    return 4;
                case 4:
                    return 2;
                case 5:
                    return 3;
                case 6:
                    return 25;
                case 7:
                    return 2;
                case 8:
                    return 12;
                case 9:
                    return 25;
                case 10:
                    return 1;
                case 11:
                    return 20;
                case 12:
                    return 14;
                case 13:
                    return 1;
                case 14:
                    return 2;
                case 15:
                    return 25;
                case 16:
                    return 2;
                case 17:
                    return 10;
                case 18:
                    return 5;
                case 19:
                    return 2;
                case 20:
                    return 25;
                case 21:
                    return 5;
                case 22:
                    return 5;
                case 23:
                    return 2;
                case 24:
                    return 20;
                case 25:
                    return 10;
                case 26:
                    return 20;
                case 27:
                    return 14;
                case 28:
                    return 1;
                case 29:
                    return 2;
                case 30:
                    return 25;
                case 31:
                    return 2;
                case 32:
                    return 10;
                case 33:
                    return 5;
                case 34:
                    return 2;
                case 35:
                    return 25;
                case 36:
                    return 5;
                case 37:
                    return 5;
                case 38:
                    return 1;
                case 39:
                    return 30;
                case 40:
                    return 1;
                case 41:
                    return 30;
                case 42:
                    return 1;
                case 43:
                    return 30;
                case 44:
                    return 20;
                case 45:
                    return 20;
                case 46:
                    return 10;
                case 47:
                    return 4;
                case 48:
                    return 7;
                // An unknown field has width 0. In the tRecBuffer getter, padding to width 0
                // leaves the value unchanged.
                default:
                    return 0;
            }
        }

        /// <summary>
        /// Reads the stored, already-normalised value of a field by number. Unknown numbers give an
        /// empty string.
        /// </summary>
        public string tGetFieldValue(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return E1;
                case 1:
                    return E2;
                case 2:
                    return E3;
                case 3:
                    return E4;
                case 4:
                    return E5;
                case 5:
                    return E6;
                case 6:
                    return E7;
                case 7:
                    return E8;
                case 8:
                    return E9;
                case 9:
                    return E10;
                case 10:
                    return E11;
                case 11:
                    return E12;
                case 12:
                    return E13;
                case 13:
                    return E14;
                case 14:
                    return E15;
                case 15:
                    return E16;
                case 16:
                    return E17;
                case 17:
                    return E18;
                case 18:
                    return E19;
                case 19:
                    return E20;
                case 20:
                    return E21;
                case 21:
                    return E22;
                case 22:
                    return E23;
                case 23:
                    return E24;
                case 24:
                    return E25;
                case 25:
                    return E26;
                case 26:
                    return E27;
                case 27:
                    return E28;
                case 28:
                    return E29;
                case 29:
                    return E30;
                case 30:
                    return E31;
                case 31:
                    return E32;
                case 32:
                    return E33;
                case 33:
                    return E34;
                case 34:
                    return E35;
                case 35:
                    return E36;
                case 36:
                    return E37;
                case 37:
                    return E38;
                case 38:
                    return E39;
                case 39:
                    return E40;
                case 40:
                    return E41;
                case 41:
                    return E42;
                case 42:
                    return E43;
                case 43:
                    return E44;
                case 44:
                    return E45;
                case 45:
                    return E46;
                case 46:
                    return E47;
                case 47:
                    return E48;
                case 48:
                    return E49;
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Writes through the E properties, so every value is cut or padded by that property's
        /// setter. fieldValue must not be null, because each setter reads value.Length. A number
        /// outside 0..48 matches no case and is silently ignored.
        /// </summary>
        public void tSetFieldValue(short fieldNumber, string fieldValue)
        {
            switch (fieldNumber)
            {
                case 0:
                    E1 = fieldValue;
                    break;
                case 1:
                    E2 = fieldValue;
                    break;
                case 2:
                    E3 = fieldValue;
                    break;
                case 3:
                    E4 = fieldValue;
                    break;
                case 4:
                    E5 = fieldValue;
                    break;
                case 5:
                    E6 = fieldValue;
                    break;
                case 6:
                    E7 = fieldValue;
                    break;
                case 7:
                    E8 = fieldValue;
                    break;
                case 8:
                    E9 = fieldValue;
                    break;
                case 9:
                    E10 = fieldValue;
                    break;
                case 10:
                    E11 = fieldValue;
                    break;
                case 11:
                    E12 = fieldValue;
                    break;
                case 12:
                    E13 = fieldValue;
                    break;
                case 13:
                    E14 = fieldValue;
                    break;
                case 14:
                    E15 = fieldValue;
                    break;
                case 15:
                    E16 = fieldValue;
                    break;
                case 16:
                    E17 = fieldValue;
                    break;
                case 17:
                    E18 = fieldValue;
                    break;
                case 18:
                    E19 = fieldValue;
                    break;
                case 19:
                    E20 = fieldValue;
                    break;
                case 20:
                    E21 = fieldValue;
                    break;
                case 21:
                    E22 = fieldValue;
                    break;
                case 22:
                    E23 = fieldValue;
                    break;
                case 23:
                    E24 = fieldValue;
                    break;
                case 24:
                    E25 = fieldValue;
                    break;
                case 25:
                    E26 = fieldValue;
                    break;
                case 26:
                    E27 = fieldValue;
                    break;
                case 27:
                    E28 = fieldValue;
                    break;
                case 28:
                    E29 = fieldValue;
                    break;
                case 29:
                    E30 = fieldValue;
                    break;
                case 30:
                    E31 = fieldValue;
                    break;
                case 31:
                    E32 = fieldValue;
                    break;
                case 32:
                    E33 = fieldValue;
                    break;
                case 33:
                    E34 = fieldValue;
                    break;
                case 34:
                    E35 = fieldValue;
                    break;
                case 35:
                    E36 = fieldValue;
                    break;
                case 36:
                    E37 = fieldValue;
                    break;
                case 37:
                    E38 = fieldValue;
                    break;
                case 38:
                    E39 = fieldValue;
                    break;
                case 39:
                    E40 = fieldValue;
                    break;
                case 40:
                    E41 = fieldValue;
                    break;
                case 41:
                    E42 = fieldValue;
                    break;
                case 42:
                    E43 = fieldValue;
                    break;
                case 43:
                    E44 = fieldValue;
                    break;
                case 44:
                    E45 = fieldValue;
                    break;
                case 45:
                    E46 = fieldValue;
                    break;
                case 46:
                    E47 = fieldValue;
                    break;
                case 47:
                    E48 = fieldValue;
                    break;
                case 48:
                    E49 = fieldValue;
                    break;
            }
        }

        /// <summary>
        /// Sets every field to an empty string through the setters. With AutoTrimFields false, each
        /// field becomes a run of spaces of its width, for example eight spaces for E1. With
        /// AutoTrimFields true, each field stays empty.
        /// </summary>
        public void tClearRec()
        {
            for (short I = 0; I <= tFieldCount - 1; I++)
            {
                tSetFieldValue(I, string.Empty);
            }

        }

        /// <summary>
        /// Copies another record by taking its whole line and parsing it into this one. If the
        /// source is null, has a different type name, or the read throws, the record is instead
        /// parsed from an empty string, which sets every field to empty or to spaces.
        /// </summary>
        public void tClone(object sourceRecObj)
        {
            try
            {
                if (sourceRecObj != null)
                {
                    // Only the short type name is compared, without the namespace, so two types
                    // with the same name in different namespaces pass this check.
                    if (sourceRecObj.GetType().Name == this.GetType().Name)
                    {
                        // Reads tRecBuffer from the source through this instance's own
                        // PropertyInfo. If the source's type does not have that exact property,
                        // GetValue throws, and the catch below clears the record.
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
                // Any failure ends in an empty record rather than an exception for the caller.
                tRecBuffer = string.Empty;
            }
        }
        #endregion

        #region "Private Functions for handling field values."

        /// <summary>
        /// Called by each property setter only when the value already fits its width. Trimming
        /// removes spaces at both ends; padding only adds spaces on the right up to the width.
        /// Example: "AB" for width 4 becomes "AB" when trimming is on and "AB  " when it is off.
        /// </summary>
        private string GetAutoTrimmedField(string fieldValue, short fieldLength)
        {
            if (_autoTrimFields)
                return fieldValue.Trim();
            else
                return fieldValue.PadRight(fieldLength);
        }

        /// <summary>
        /// Resets the build buffer. It must run before the AddToRecord calls, or output from an
        /// earlier build would be kept at the front.
        /// </summary>
        private void PrepAddToRecord()
        {
            _recordToBuild = string.Empty;
        }
        /// <summary>
        /// A positive width pads the field on the right but never shortens it. A width of 0 or less
        /// appends the text as it is; the tRecBuffer getter passes -1 because it has already padded
        /// the value.
        /// </summary>
        private void AddToRecord(string field, short fieldLength)
        {
            if (fieldLength > 0)
                _recordToBuild += field.PadRight(fieldLength);
            else
                _recordToBuild += field;
        }

        /// <summary>
        /// Starts a parse. _nextStartField is a 1-based cursor, which GetField turns into a 0-based
        /// Substring index by subtracting 1.
        /// </summary>
        private void PrepGetField(string entireRecord)
        {
            _recordToSplit = entireRecord;
            // 1 points at the first character. -1 is the marker for "nothing left to read".
            _nextStartField = 1;
        }
        /// <summary>
        /// Returns the next fieldLength characters and moves the cursor past them. A length of 0 or
        /// less takes the rest of the line. Once the cursor is -1, every later call returns an
        /// empty string.
        /// </summary>
        private string GetField(short fieldLength)
        {
            string field = string.Empty;

            try
            {
                if (_nextStartField > 0)
                {
                    if (fieldLength > 0)
                    {
                        field = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
                        _nextStartField += fieldLength;
                        // Example for a 10-character line: E1 takes characters 1 to 8 and the
                        // cursor moves to 9; E2 takes characters 9 to 10 and the cursor moves to
                        // 11. Since 11 is greater than 10, the cursor becomes -1 and all later
                        // fields come back empty.
                        if (_nextStartField > _recordToSplit.Length)
                            _nextStartField = -1;
                    }
                    else
                    {
                        // The field takes everything left, so nothing can follow it.
                        field = _recordToSplit.Substring(_nextStartField - 1);
                        _nextStartField = -1;
                    }
                }
            }
            catch
            {
                // Reached when the line is too short for the requested width, or is null. For a
                // 9-character line, E2 asks for 2 characters from index 8, Substring throws, and
                // E2 and every later field are empty rather than partly filled.
                _nextStartField = -1;
                return string.Empty;
            }
            return field;
        }
        /// <summary>
        /// Finishes a build by forcing the result up to smallestLength. A shorter buffer is padded
        /// with spaces; a buffer that is already long enough or longer is returned unchanged and is
        /// not cut.
        /// </summary>
        private string GetRecord(short smallestLength)
        {
            string record = string.Empty;

            if (_recordToBuild.Length < smallestLength)
            {
                if (smallestLength > 0)
                {
                    // Example: a 500-character buffer with smallestLength 506 gets six spaces
                    // added. The Substring keeps exactly 506 characters.
                    record = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
                }
                else
                {
                    record = _recordToBuild;
                }
            }
            else
            {
                // Here the buffer is at least smallestLength characters, or smallestLength is not
                // positive. Either way the built text is returned as is.
                record = _recordToBuild;
            }
            return record;
        }
        #endregion

        #region Members
        /// <summary>
        /// Set by Dispose; nothing else in the class reads it.
        /// </summary>
        private bool _disposed;
        /// <summary>
        /// Chooses trim or pad in GetAutoTrimmedField. Change it through AutoTrimFields so the
        /// stored values are normalised again.
        /// </summary>
        private bool _autoTrimFields;
        /// <summary>
        /// The line being parsed. It is shared state between PrepGetField and the GetField calls
        /// that follow, so a parse must not overlap another one on the same instance.
        /// </summary>
        private string _recordToSplit;
        /// <summary>
        /// 1-based parse cursor, or -1 when exhausted. A short holds it, which is enough for a
        /// 506-character line.
        /// </summary>
        private short _nextStartField;
        /// <summary>
        /// Text collected between PrepAddToRecord and GetRecord during a tRecBuffer read.
        /// </summary>
        private string _recordToBuild;
        /// <summary>
        /// Total line length: the last field starts at 499 and has width 7, so 499 + 7 = 506.
        /// </summary>
        private short _fixedRecordLength = 506;
        /// <summary>
        /// Number of fields; tClearRec and tRecBuffer loop over field numbers 0 to this value minus
        /// 1.
        /// </summary>
        private int _fieldCount = 49;
        /// <summary>
        /// Backing stores for E1 to E49. They are only written through the property setters, apart
        /// from this initial empty value, so each one holds no more characters than its field
        /// width.
        /// </summary>
        private string _e1 = string.Empty;
        private string _e2 = string.Empty;
        private string _e3 = string.Empty;
        private string _e4 = string.Empty;
        private string _e5 = string.Empty;
        private string _e6 = string.Empty;
        private string _e7 = string.Empty;
        private string _e8 = string.Empty;
        private string _e9 = string.Empty;
        private string _e10 = string.Empty;
        private string _e11 = string.Empty;
        private string _e12 = string.Empty;
        private string _e13 = string.Empty;
        private string _e14 = string.Empty;
        private string _e15 = string.Empty;
        private string _e16 = string.Empty;
        private string _e17 = string.Empty;
        private string _e18 = string.Empty;
        private string _e19 = string.Empty;
        private string _e20 = string.Empty;
        private string _e21 = string.Empty;
        private string _e22 = string.Empty;
        private string _e23 = string.Empty;
        private string _e24 = string.Empty;
        private string _e25 = string.Empty;
        private string _e26 = string.Empty;
        private string _e27 = string.Empty;
        private string _e28 = string.Empty;
        private string _e29 = string.Empty;
        private string _e30 = string.Empty;
        private string _e31 = string.Empty;
        private string _e32 = string.Empty;
        private string _e33 = string.Empty;
        private string _e34 = string.Empty;
        private string _e35 = string.Empty;
        private string _e36 = string.Empty;
        private string _e37 = string.Empty;
        private string _e38 = string.Empty;
        private string _e39 = string.Empty;
        private string _e40 = string.Empty;
        private string _e41 = string.Empty;
        private string _e42 = string.Empty;
        private string _e43 = string.Empty;
        private string _e44 = string.Empty;
        private string _e45 = string.Empty;
        private string _e46 = string.Empty;
        private string _e47 = string.Empty;
        private string _e48 = string.Empty;
        private string _e49 = string.Empty;
        #endregion
        #region Public Interface
        /// <summary>
        /// Setting this flag also normalises every stored field again. Example: with trimming off,
        /// E2 set to "A" is stored as "A " (padded); turning trimming on rebuilds the line, parses
        /// it again, and E2 becomes "A".
        /// </summary>
        public bool AutoTrimFields
        {
            set
            {
                _autoTrimFields = value;
                // Reading and then writing tRecBuffer pushes each field through its setter under
                // the new mode. Without this line, values stored earlier would keep their old
                // padding or trimming.
                this.tRecBuffer = this.tRecBuffer;
            }
            get
            {
                return _autoTrimFields;
            }
        }
        /// <summary>
        /// Always 49 for this layout, the upper bound for the field-number loops.
        /// </summary>
        public int tFieldCount
        {
            get
            {
                return _fieldCount;
            }
        }
        /// <summary>
        /// 506, the length that the tRecBuffer getter pads its result up to.
        /// </summary>
        public short tFixedRecLen
        {
            get
            {
                return _fixedRecordLength;
            }
        }
        /// <summary>
        /// The whole record as one fixed-width line. Reading it joins the fields, and writing it
        /// replaces every field from the given text.
        /// </summary>
        public string tRecBuffer
        {
            get
            {
                string @field = string.Empty;
                PrepAddToRecord();

                for (short X = 0; X <= tFieldCount - 1; X++)
                {
                    // A field named VarPortion would be appended without padding. tFieldName here
                    // returns only E1 to E49, so every field takes this branch and is padded to
                    // its tFieldLength.
                    if (tFieldName(X) != "VarPortion")
                    {
                        AddToRecord(tGetFieldValue(X).PadRight(tFieldLength(X)), -1);
                    }
                    else if (tFieldName(X) == "VarPortion")
                    {
                        AddToRecord(tGetFieldValue(X), -1);
                    }

                }
                // Each field is already padded to its width and no stored value is longer than
                // that width, so the joined text is 506 characters before GetRecord runs.
                return GetRecord(tFixedRecLen);

            }
            // Parses the given line left to right by field widths. A line shorter than 506 leaves
            // the fields past its end empty. Characters after position 506 are ignored.
            set
            {
                PrepGetField(value);

                for (short X = 0; X <= tFieldCount - 1; X++)
                {
                    if (tFieldName(X) != "VarPortion")
                    {
                        // Each cut piece goes back through the property setter, so with
                        // AutoTrimFields on, for example "AB      " read into E1 is stored as
                        // "AB".
                        tSetFieldValue(X, GetField(tFieldLength(X)));
                    }
                    else if (tFieldName(X) == "VarPortion")
                    {
                        tSetFieldValue(X, GetField(-1));
                    }
                }

            }
        }
        /// <summary>
        /// The same pattern is used for every property: the getter returns the stored value, and
        /// the setter enforces the field width from tFieldLength.
        /// </summary>
        public string E1
        {
            get
            {
                return _e1;
            }
            set
            {
                // A value longer than 8 is cut to its first 8 characters and is not trimmed, even
                // when AutoTrimFields is on. Example: "ABCDEFGHIJ" is stored as "ABCDEFGH". A null
                // value throws here when .Length is read.
                if (value.Length > 8)
                    _e1 = value.Substring(0, 8);
                else
                    _e1 = GetAutoTrimmedField(value, 8);
            }
        }

        public string E2
        {
            get
            {
                return _e2;
            }
            set
            {
                if (value.Length > 2)
                    _e2 = value.Substring(0, 2);
                else
                    _e2 = GetAutoTrimmedField(value, 2);
            }
        }

        public string E3
        {
            get
            {
                return _e3;
            }
            set
            {
                if (value.Length > 4)
                    _e3 = value.Substring(0, 4);
                else
                    _e3 = GetAutoTrimmedField(value, 4);
            }
        }

        public string E4
        {
            get
            {
                return _e4;
            }
            set
            {
                if (value.Length > 4)
                    _e4 = value.Substring(0, 4);
                else
                    _e4 = GetAutoTrimmedField(value, 4);
            }
        }

        public string E5
        {
            get
            {
                return _e5;
            }
            set
            {
                if (value.Length > 2)
                    _e5 = value.Substring(0, 2);
                else
                    _e5 = GetAutoTrimmedField(value, 2);
            }
        }

        /// <summary>
        /// Width 3, matching tFieldLength(5) and the 3-character gap between start offsets 20 and
        /// 23.
        /// </summary>
        public string E6
        {
            get
            {
                return _e6;
            }
            set
            {
                if (value.Length > 3)
                    _e6 = value.Substring(0, 3);
                else
                    _e6 = GetAutoTrimmedField(value, 3);
            }
        }

        public string E7
        {
            get
            {
                return _e7;
            }
            set
            {
                if (value.Length > 25)
                    _e7 = value.Substring(0, 25);
                else
                    _e7 = GetAutoTrimmedField(value, 25);
            }
        }

        public string E8
        {
            get
            {
                return _e8;
            }
            set
            {
                if (value.Length > 2)
                    _e8 = value.Substring(0, 2);
                else
                    _e8 = GetAutoTrimmedField(value, 2);
            }
        }

        public string E9
        {
            get
            {
                return _e9;
            }
            set
            {
                if (value.Length > 12)
                    _e9 = value.Substring(0, 12);
                else
                    _e9 = GetAutoTrimmedField(value, 12);
            }
        }

        public string E10
        {
            get
            {
                return _e10;
            }
            set
            {
                if (value.Length > 25)
                    _e10 = value.Substring(0, 25);
                else
                    _e10 = GetAutoTrimmedField(value, 25);
            }
        }

        /// <summary>
        /// A single-character field: any longer value keeps only its first character, and an empty
        /// value becomes one space unless trimming is on.
        /// </summary>
        public string E11
        {
            get
            {
                return _e11;
            }
            set
            {
                if (value.Length > 1)
                    _e11 = value.Substring(0, 1);
                else
                    _e11 = GetAutoTrimmedField(value, 1);
            }
        }

        public string E12
        {
            get
            {
                return _e12;
            }
            set
            {
                if (value.Length > 20)
                    _e12 = value.Substring(0, 20);
                else
                    _e12 = GetAutoTrimmedField(value, 20);
            }
        }

        public string E13
        {
            get
            {
                return _e13;
            }
            set
            {
                if (value.Length > 14)
                    _e13 = value.Substring(0, 14);
                else
                    _e13 = GetAutoTrimmedField(value, 14);
            }
        }

        public string E14
        {
            get
            {
                return _e14;
            }
            set
            {
                if (value.Length > 1)
                    _e14 = value.Substring(0, 1);
                else
                    _e14 = GetAutoTrimmedField(value, 1);
            }
        }

        public string E15
        {
            get
            {
                return _e15;
            }
            set
            {
                if (value.Length > 2)
                    _e15 = value.Substring(0, 2);
                else
                    _e15 = GetAutoTrimmedField(value, 2);
            }
        }

        public string E16
        {
            get
            {
                return _e16;
            }
            set
            {
                if (value.Length > 25)
                    _e16 = value.Substring(0, 25);
                else
                    _e16 = GetAutoTrimmedField(value, 25);
            }
        }

        public string E17
        {
            get
            {
                return _e17;
            }
            set
            {
                if (value.Length > 2)
                    _e17 = value.Substring(0, 2);
                else
                    _e17 = GetAutoTrimmedField(value, 2);
            }
        }

        public string E18
        {
            get
            {
                return _e18;
            }
            set
            {
                if (value.Length > 10)
                    _e18 = value.Substring(0, 10);
                else
                    _e18 = GetAutoTrimmedField(value, 10);
            }
        }

        public string E19
        {
            get
            {
                return _e19;
            }
            set
            {
                if (value.Length > 5)
                    _e19 = value.Substring(0, 5);
                else
                    _e19 = GetAutoTrimmedField(value, 5);
            }
        }

        public string E20
        {
            get
            {
                return _e20;
            }
            set
            {
                if (value.Length > 2)
                    _e20 = value.Substring(0, 2);
                else
                    _e20 = GetAutoTrimmedField(value, 2);
            }
        }

        public string E21
        {
            get
            {
                return _e21;
            }
            set
            {
                if (value.Length > 25)
                    _e21 = value.Substring(0, 25);
                else
                    _e21 = GetAutoTrimmedField(value, 25);
            }
        }

        public string E22
        {
            get
            {
                return _e22;
            }
            set
            {
                if (value.Length > 5)
                    _e22 = value.Substring(0, 5);
                else
                    _e22 = GetAutoTrimmedField(value, 5);
            }
        }

        public string E23
        {
            get
            {
                return _e23;
            }
            set
            {
                if (value.Length > 5)
                    _e23 = value.Substring(0, 5);
                else
                    _e23 = GetAutoTrimmedField(value, 5);
            }
        }

        public string E24
        {
            get
            {
                return _e24;
            }
            set
            {
                if (value.Length > 2)
                    _e24 = value.Substring(0, 2);
                else
                    _e24 = GetAutoTrimmedField(value, 2);
            }
        }

        public string E25
        {
            get
            {
                return _e25;
            }
            set
            {
                if (value.Length > 20)
                    _e25 = value.Substring(0, 20);
                else
                    _e25 = GetAutoTrimmedField(value, 20);
            }
        }

        public string E26
        {
            get
            {
                return _e26;
            }
            set
            {
                if (value.Length > 10)
                    _e26 = value.Substring(0, 10);
                else
                    _e26 = GetAutoTrimmedField(value, 10);
            }
        }

        public string E27
        {
            get
            {
                return _e27;
            }
            set
            {
                if (value.Length > 20)
                    _e27 = value.Substring(0, 20);
                else
                    _e27 = GetAutoTrimmedField(value, 20);
            }
        }

        public string E28
        {
            get
            {
                return _e28;
            }
            set
            {
                if (value.Length > 14)
                    _e28 = value.Substring(0, 14);
                else
                    _e28 = GetAutoTrimmedField(value, 14);
            }
        }

        public string E29
        {
            get
            {
                return _e29;
            }
            set
            {
                if (value.Length > 1)
                    _e29 = value.Substring(0, 1);
                else
                    _e29 = GetAutoTrimmedField(value, 1);
            }
        }

        public string E30
        {
            get
            {
                return _e30;
            }
            set
            {
                if (value.Length > 2)
                    _e30 = value.Substring(0, 2);
                else
                    _e30 = GetAutoTrimmedField(value, 2);
            }
        }

        public string E31
        {
            get
            {
                return _e31;
            }
            set
            {
                if (value.Length > 25)
                    _e31 = value.Substring(0, 25);
                else
                    _e31 = GetAutoTrimmedField(value, 25);
            }
        }

        public string E32
        {
            get
            {
                return _e32;
            }
            set
            {
                if (value.Length > 2)
                    _e32 = value.Substring(0, 2);
                else
                    _e32 = GetAutoTrimmedField(value, 2);
            }
        }

        public string E33
        {
            get
            {
                return _e33;
            }
            set
            {
                if (value.Length > 10)
                    _e33 = value.Substring(0, 10);
                else
                    _e33 = GetAutoTrimmedField(value, 10);
            }
        }

        public string E34
        {
            get
            {
                return _e34;
            }
            set
            {
                if (value.Length > 5)
                    _e34 = value.Substring(0, 5);
                else
                    _e34 = GetAutoTrimmedField(value, 5);
            }
        }

        public string E35
        {
            get
            {
                return _e35;
            }
            set
            {
                if (value.Length > 2)
                    _e35 = value.Substring(0, 2);
                else
                    _e35 = GetAutoTrimmedField(value, 2);
            }
        }

        public string E36
        {
            get
            {
                return _e36;
            }
            set
            {
                if (value.Length > 25)
                    _e36 = value.Substring(0, 25);
                else
                    _e36 = GetAutoTrimmedField(value, 25);
            }
        }

        public string E37
        {
            get
            {
                return _e37;
            }
            set
            {
                if (value.Length > 5)
                    _e37 = value.Substring(0, 5);
                else
                    _e37 = GetAutoTrimmedField(value, 5);
            }
        }

        public string E38
        {
            get
            {
                return _e38;
            }
            set
            {
                if (value.Length > 5)
                    _e38 = value.Substring(0, 5);
                else
                    _e38 = GetAutoTrimmedField(value, 5);
            }
        }

        public string E39
        {
            get
            {
                return _e39;
            }
            set
            {
                if (value.Length > 1)
                    _e39 = value.Substring(0, 1);
                else
                    _e39 = GetAutoTrimmedField(value, 1);
            }
        }

        /// <summary>
        /// Width 30, the widest in the layout. It must stay equal to tFieldLength(39), because the
        /// parser takes exactly 30 characters for this field.
        /// </summary>
        public string E40
        {
            get
            {
                return _e40;
            }
            set
            {
                if (value.Length > 30)
                    _e40 = value.Substring(0, 30);
                else
                    _e40 = GetAutoTrimmedField(value, 30);
            }
        }

        public string E41
        {
            get
            {
                return _e41;
            }
            set
            {
                if (value.Length > 1)
                    _e41 = value.Substring(0, 1);
                else
                    _e41 = GetAutoTrimmedField(value, 1);
            }
        }

        public string E42
        {
            get
            {
                return _e42;
            }
            set
            {
                if (value.Length > 30)
                    _e42 = value.Substring(0, 30);
                else
                    _e42 = GetAutoTrimmedField(value, 30);
            }
        }

        public string E43
        {
            get
            {
                return _e43;
            }
            set
            {
                if (value.Length > 1)
                    _e43 = value.Substring(0, 1);
                else
                    _e43 = GetAutoTrimmedField(value, 1);
            }
        }

        public string E44
        {
            get
            {
                return _e44;
            }
            set
            {
                if (value.Length > 30)
                    _e44 = value.Substring(0, 30);
                else
                    _e44 = GetAutoTrimmedField(value, 30);
            }
        }

        public string E45
        {
            get
            {
                return _e45;
            }
            set
            {
                if (value.Length > 20)
                    _e45 = value.Substring(0, 20);
                else
                    _e45 = GetAutoTrimmedField(value, 20);
            }
        }

        public string E46
        {
            get
            {
                return _e46;
            }
            set
            {
                if (value.Length > 20)
                    _e46 = value.Substring(0, 20);
                else
                    _e46 = GetAutoTrimmedField(value, 20);
            }
        }

        public string E47
        {
            get
            {
                return _e47;
            }
            set
            {
                if (value.Length > 10)
                    _e47 = value.Substring(0, 10);
                else
                    _e47 = GetAutoTrimmedField(value, 10);
            }
        }

        public string E48
        {
            get
            {
                return _e48;
            }
            set
            {
                if (value.Length > 4)
                    _e48 = value.Substring(0, 4);
                else
                    _e48 = GetAutoTrimmedField(value, 4);
            }
        }

        /// <summary>
        /// The last field, at offsets 499 to 505 with width 7. Widening it also requires raising
        /// _fixedRecordLength, or a shorter line would lose the tail of this field during parsing.
        /// </summary>
        public string E49
        {
            get
            {
                return _e49;
            }
            set
            {
                // Example: "12345" with trimming off is stored as "12345  ", filling the final 7
                // characters of the record.
                if (value.Length > 7)
                    _e49 = value.Substring(0, 7);
                else
                    _e49 = GetAutoTrimmedField(value, 7);
            }
        }

        #endregion
    }
}
