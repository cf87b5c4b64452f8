/*
 * Holds a fixed-width text record of 56 fields and converts between the whole record string and
 * the separate values. The fields alternate between 8-character and 4-character slots, forming 28
 * pairs that fill exactly 336 characters. Reading tRecBuffer pads each field in index order and
 * joins them. Writing tRecBuffer moves a character cursor along the incoming string and hands each
 * slice to the matching property setter. The numbered lookup methods and the get and set switches
 * share one 0-to-55 numbering that defines the layout. Property setters cut long input and pad or
 * trim the rest according to AutoTrimFields, and changing that flag re-parses the stored record.
 */
using System;

namespace QuaveVik.Zalvero.Common.Objects
{
    /// <summary>
    /// Each field is kept as a plain string in its own backing field. The public properties enforce
    /// each field's width, and the numbered helper methods let callers treat the record as an array
    /// of 0-based fields, 0 through 55. Code that works by index (tClearRec, tRecBuffer, tClone)
    /// never touches the backing fields directly. It always goes through tSetFieldValue or
    /// tGetFieldValue and therefore through the property setters.
    /// </summary>
    [Serializable()]
    public class MSGTableSyncEMSInitString : System.IDisposable, IZalveroCommonObject
    {
        /// <summary>
        /// Becomes true the first time Dispose runs; later calls leave it as it is.
        /// </summary>
        private bool _disposed = false;
        /// <summary>
        /// 336 is 28 date/time pairs times (8 + 4) characters. Field 55, the last one, starts at
        /// offset 332 and has length 4, so it ends exactly at this length. GetRecord uses this
        /// value as the minimum width of the built record.
        /// </summary>
        private short _fixedRecordLength = 336;
        /// <summary>
        /// This value must equal the number of cases in tFieldName, tFieldLength, tGetFieldValue
        /// and tSetFieldValue. tClearRec and both tRecBuffer accessors loop from 0 up to this value
        /// minus one, so a field added to the switches but not counted here would never be written
        /// to or read from the record.
        /// </summary>
        private int _fieldCount = 56;
        /// <summary>
        /// When false, property setters right-pad short values with spaces to their slot width.
        /// When true, they strip leading and trailing whitespace instead. In both modes, a value
        /// longer than its slot is cut to the slot width without trimming.
        /// </summary>
        private bool _autoTrimFields = false;

        // == TableSync Data Fields ==
        private string _tsEEMTablesModDate = string.Empty;
        /// <summary>
        /// The backing fields start as empty strings, not padded ones. A fresh record therefore
        /// shows empty values through the properties, but the tRecBuffer getter pads each to its
        /// slot, so the string form is still 336 spaces.
        /// </summary>
        private string _tsEEMTablesModTime = string.Empty;
        private string _tsEEMSDeptModDate = string.Empty;
        private string _tsEEMSDeptModTime = string.Empty;
        private string _tsEFFCodesModDate = string.Empty;
        private string _tsEFFCodesModTime = string.Empty;
        private string _tsESecurityModDate = string.Empty;
        private string _tsESecurityModTime = string.Empty;
        private string _tsEDemCtrlModDate = string.Empty;
        private string _tsEDemCtrlModTime = string.Empty;
        private string _tsEDemAreaModDate = string.Empty;
        private string _tsEDemAreaModTime = string.Empty;
        private string _tsEDemDestModDate = string.Empty;
        private string _tsEDemDestModTime = string.Empty;
        private string _tsEDemEMTModDate = string.Empty;
        private string _tsEDemEMTModTime = string.Empty;
        private string _tsEDemInsurModDate = string.Empty;
        private string _tsEDemInsurModTime = string.Empty;
        private string _tsEDemLosModDate = string.Empty;
        private string _tsEDemLosModTime = string.Empty;
        private string _tsEDemMedModDate = string.Empty;
        private string _tsEDemMedModTime = string.Empty;
        private string _tsEDemMedDVModDate = string.Empty;
        private string _tsEDemMedDVModTime = string.Empty;
        private string _tsEDemProcdModDate = string.Empty;
        private string _tsEDemProcdModTime = string.Empty;
        private string _tsEDemProtModDate = string.Empty;
        private string _tsEDemProtModTime = string.Empty;
        private string _tsEDemVLModDate = string.Empty;
        private string _tsEDemVLModTime = string.Empty;
        private string _tsECustmCtlModDate = string.Empty;
        private string _tsECustmCtlModTime = string.Empty;
        private string _tsECustmFrmModDate = string.Empty;
        private string _tsECustmFrmModTime = string.Empty;
        private string _tsECustmHlpModDate = string.Empty;
        private string _tsECustmHlpModTime = string.Empty;
        private string _tsEDemUnitModDate = string.Empty;
        private string _tsEDemUnitModTime = string.Empty;
        private string _tsEDemUnitLModDate = string.Empty;
        private string _tsEDemUnitLModTime = string.Empty;
        private string _tsEDemUnitUModDate = string.Empty;
        private string _tsEDemUnitUModTime = string.Empty;
        private string _tsEEFModuleModDate = string.Empty;
        private string _tsEEFModuleModTime = string.Empty;
        private string _tsETNarrModDate = string.Empty;
        private string _tsETNarrModTime = string.Empty;
        private string _tsEMailCodeModDate = string.Empty;
        private string _tsEMailCodeModTime = string.Empty;
        private string _tsEUSR2GRPModDate = string.Empty;
        private string _tsEUSR2GRPModTime = string.Empty;
        private string _tsEXtrnlIDsLastModDate = string.Empty;
        private string _tsEXtrnlIDsLastModTime = string.Empty;
        private string _tsEFFCodesXModDate = string.Empty;
        private string _tsEFFCodesXModTime = string.Empty;
        private string _tsECodesEMSModDate = string.Empty;
        private string _tsECodesEMSModTime = string.Empty;


        /// <summary>
        /// Sets nothing beyond the field initialisers, so every field reads back as an empty string
        /// until a value, a record buffer or tClearRec is applied.
        /// </summary>
        public MSGTableSyncEMSInitString()
        {
        }

        /// <summary>
        /// Runs the private Dispose(true) and then asks the garbage collector not to finalize this
        /// instance.
        /// </summary>
        public void Dispose()
        {
            // The disposing argument is passed as true here. The private overload does not look at
            // it, so the call only marks the instance as disposed.
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Only sets _disposed once; repeated calls find it already true and do nothing further.
        /// </summary>
        private void Dispose(bool disposing)
        {
            if (_disposed == false)
            {
                _disposed = true;
            }
        }


        /// <summary>
        /// Changing this flag changes how every field setter treats short values from now on. It
        /// also reformats the values already stored so they match the new mode.
        /// </summary>
        public bool AutoTrimFields
        {
            get { return _autoTrimFields; }
            set
            {
                // The flag must be stored before the round trip below, because the property
                // setters read _autoTrimFields while the record is being re-parsed.
                _autoTrimFields = value;
                // The getter builds the 336-character record with every value padded, and the
                // setter parses it straight back through each property setter. Example, turning
                // the flag on: a 4-character field holding "AB  " is rebuilt as "AB  ", re-parsed,
                // and trimmed to "AB". Turning the flag off: "AB" is padded to "AB  " by the
                // getter, and PadRight leaves that as "AB  ".
                tRecBuffer = tRecBuffer;    // This is to ensure that fields are resized if needed.
            }
        }

        /// <summary>
        /// Maps a 0-based field index to its property name. Even indexes are the 8-character slots,
        /// and each odd index is the 4-character slot that follows its even partner. Any index
        /// outside 0 to 55, including a negative one, returns an empty string.
        /// </summary>
        public string tFieldName(short fieldNumber)
        {
            // The tRecBuffer accessors call this for every field on every read and write to choose
            // between the fixed-width branch and the VarPortion branch. The names returned here
            // must stay in step with tFieldByName and the other switches.
            switch (fieldNumber)
            {
                case 0:
                    return "tsEEMTablesModDate";
                case 1:
                    return "tsEEMTablesModTime";
                case 2:
                    return "tsEEMSDeptModDate";
                case 3:
                    return "tsEEMSDeptModTime";
                case 4:
                    return "tsEFFCodesModDate";
                case 5:
                    return "tsEFFCodesModTime";
                case 6:
                    return "tsESecurityModDate";
                case 7:
                    return "tsESecurityModTime";
                case 8:
                    return "tsEDemCtrlModDate";
                case 9:
                    return "tsEDemCtrlModTime";
                case 10:
                    return "tsEDemAreaModDate";
                case 11:
                    return "tsEDemAreaModTime";
                case 12:
                    return "tsEDemDestModDate";
                case 13:
                    return "tsEDemDestModTime";
                case 14:
                    return "tsEDemEMTModDate";
                case 15:
                    return "tsEDemEMTModTime";
                case 16:
                    return "tsEDemInsurModDate";
                case 17:
                    return "tsEDemInsurModTime";
                case 18:
                    return "tsEDemLosModDate";
                case 19:
                    return "tsEDemLosModTime";
                case 20:
                    return "tsEDemMedModDate";
                case 21:
                    return "tsEDemMedModTime";
                case 22:
                    return "tsEDemMedDVModDate";
                case 23:
                    return "tsEDemMedDVModTime";
                case 24:
                    return "tsEDemProcdModDate";
                case 25:
                    return "tsEDemProcdModTime";
                case 26:
                    return "tsEDemProtModDate";
                case 27:
                    return "tsEDemProtModTime";
                case 28:
                    return "tsEDemVLModDate";
                case 29:
                    return "tsEDemVLModTime";
                case 30:
                    return "tsECustmCtlModDate";
                case 31:
                    return "tsECustmCtlModTime";
                case 32:
                    return "tsECustmFrmModDate";
                case 33:
                    return "tsECustmFrmModTime";
                case 34:
                    return "tsECustmHlpModDate";
                case 35:
                    return "tsECustmHlpModTime";
                case 36:
                    return "tsEDemUnitModDate";
                case 37:
                    return "tsEDemUnitModTime";
                case 38:
                    return "tsEDemUnitLModDate";
                case 39:
                    return "tsEDemUnitLModTime";
                case 40:
                    return "tsEDemUnitUModDate";
                case 41:
                    return "tsEDemUnitUModTime";
                case 42:
                    return "tsEEFModuleModDate";
                case 43:
                    return "tsEEFModuleModTime";
                case 44:
                    return "tsETNarrModDate";
                case 45:
                    return "tsETNarrModTime";
                case 46:
                    return "tsEMailCodeModDate";
                case 47:
                    return "tsEMailCodeModTime";
                case 48:
                    return "tsEUSR2GRPModDate";
                case 49:
                    return "tsEUSR2GRPModTime";
                case 50:
                    return "tsEXtrnlIDsLastModDate";
                case 51:
                    return "tsEXtrnlIDsLastModTime";
                case 52:
                    return "tsEFFCodesXModDate";
                case 53:
                    return "tsEFFCodesXModTime";
                case 54:
                    return "tsECodesEMSModDate";
                case 55:
                    return "tsECodesEMSModTime";
                default:
                    // An out-of-range index gets an empty name rather than an exception. An empty
                    // name is never "VarPortion", so a caller branching on the name falls into the
                    // fixed-width path.
                    return string.Empty;
            }
        }

        /// <summary>
        /// This is the inverse of tFieldName. The match is exact and case-sensitive, so
        /// "tseemtablesmoddate" does not find field 0. A null name matches no case and also lands
        /// on the default.
        /// </summary>
        public short tFieldByName(string fieldName)
        {
            // Keep each name and number here paired exactly as in tFieldName. A mismatch would
            // make a lookup by name read or write a different slot than the one named.
            switch (fieldName)
            {
                case "tsEEMTablesModDate":
                    return 0;
                case "tsEEMTablesModTime":
                    return 1;
                case "tsEEMSDeptModDate":
                    return 2;
                case "tsEEMSDeptModTime":
                    return 3;
                case "tsEFFCodesModDate":
                    return 4;
                case "tsEFFCodesModTime":
                    return 5;
                case "tsESecurityModDate":
                    return 6;
                case "tsESecurityModTime":
                    return 7;
                case "tsEDemCtrlModDate":
                    return 8;
                case "tsEDemCtrlModTime":
                    return 9;
                case "tsEDemAreaModDate":
                    return 10;
                case "tsEDemAreaModTime":
                    return 11;
                case "tsEDemDestModDate":
                    return 12;
                case "tsEDemDestModTime":
                    return 13;
                case "tsEDemEMTModDate":
                    return 14;
                case "tsEDemEMTModTime":
                    return 15;
                case "tsEDemInsurModDate":
                    return 16;
                case "tsEDemInsurModTime":
                    return 17;
                case "tsEDemLosModDate":
                    return 18;
                case "tsEDemLosModTime":
                    return 19;
                case "tsEDemMedModDate":
                    return 20;
                case "tsEDemMedModTime":
                    return 21;
                case "tsEDemMedDVModDate":
                    return 22;
                case "tsEDemMedDVModTime":
                    return 23;
                case "tsEDemProcdModDate":
                    return 24;
                case "tsEDemProcdModTime":
                    return 25;
                case "tsEDemProtModDate":
                    return 26;
                case "tsEDemProtModTime":
                    return 27;
                case "tsEDemVLModDate":
                    return 28;
                case "tsEDemVLModTime":
                    return 29;
                case "tsECustmCtlModDate":
                    return 30;
                case "tsECustmCtlModTime":
                    return 31;
                case "tsECustmFrmModDate":
                    return 32;
                case "tsECustmFrmModTime":
                    return 33;
                case "tsECustmHlpModDate":
                    return 34;
                case "tsECustmHlpModTime":
                    return 35;
                case "tsEDemUnitModDate":
                    return 36;
                case "tsEDemUnitModTime":
                    return 37;
                case "tsEDemUnitLModDate":
                    return 38;
                case "tsEDemUnitLModTime":
                    return 39;
                case "tsEDemUnitUModDate":
                    return 40;
                case "tsEDemUnitUModTime":
                    return 41;
                case "tsEEFModuleModDate":
                    return 42;
                case "tsEEFModuleModTime":
                    return 43;
                case "tsETNarrModDate":
                    return 44;
                case "tsETNarrModTime":
                    return 45;
                case "tsEMailCodeModDate":
                    return 46;
                case "tsEMailCodeModTime":
                    return 47;
                case "tsEUSR2GRPModDate":
                    return 48;
                case "tsEUSR2GRPModTime":
                    return 49;
                case "tsEXtrnlIDsLastModDate":
                    return 50;
                case "tsEXtrnlIDsLastModTime":
                    return 51;
                case "tsEFFCodesXModDate":
                    return 52;
                case "tsEFFCodesXModTime":
                    return 53;
                case "tsECodesEMSModDate":
                    return 54;
                case "tsECodesEMSModTime":
                    return 55;
                default:
                    return -1;   // Invalid field name.
            }
        }

        /// <summary>
        /// Returns the 0-based character offset of a field inside the record, which follows (n / 2)
        /// * 12 + (n % 2) * 8. Example: field 9 is 4 * 12 + 8 = 56, and field 54 is 27 * 12 = 324.
        /// The tRecBuffer accessors do not call this method; they reach the same offsets by adding
        /// field lengths in order.
        /// </summary>
        public short tFieldStartPosition(short fieldNumber)
        {
            // Each case equals the previous start plus the previous length. If a length in
            // tFieldLength changes, every later start here must be shifted by the same amount to
            // keep both views of the layout in agreement.
            switch (fieldNumber)
            {
                case 0:
                    return 0;
                case 1:
                    return 8;
                case 2:
                    return 12;
                case 3:
                    return 20;
                case 4:
                    return 24;
                case 5:
                    return 32;
                case 6:
                    return 36;
                case 7:
                    return 44;
                case 8:
                    return 48;
                case 9:
                    return 56;
                case 10:
                    return 60;
                case 11:
                    return 68;
                case 12:
                    return 72;
                case 13:
                    return 80;
                case 14:
                    return 84;
                case 15:
                    return 92;
                case 16:
                    return 96;
                case 17:
                    return 104;
                case 18:
                    return 108;
                case 19:
                    return 116;
                case 20:
                    return 120;
                case 21:
                    return 128;
                case 22:
                    return 132;
                case 23:
                    return 140;
                case 24:
                    return 144;
                case 25:
                    return 152;
                case 26:
                    return 156;
                case 27:
                    return 164;
                case 28:
                    return 168;
                case 29:
                    return 176;
                case 30:
                    return 180;
                case 31:
                    return 188;
                case 32:
                    return 192;
                case 33:
                    return 200;
                case 34:
                    return 204;
                case 35:
                    return 212;
                case 36:
                    return 216;
                case 37:
                    return 224;
                case 38:
                    return 228;
                case 39:
                    return 236;
                case 40:
                    return 240;
                case 41:
                    return 248;
                case 42:
                    return 252;
                case 43:
                    return 260;
                case 44:
                    return 264;
                case 45:
                    return 272;
                case 46:
                    return 276;
                case 47:
                    return 284;
                case 48:
                    return 288;
                case 49:
                    return 296;
                case 50:
                    return 300;
                case 51:
                    return 308;
                case 52:
                    return 312;
                case 53:
                    return 320;
                case 54:
                    return 324;
                case 55:
                    return 332;
                default:
                    // An index outside 0 to 55 also returns 0, the same value as field 0, so check
                    // the index against tFieldCount before relying on this result.
                    return 0;   // Invalid field number.
            }
        }

        /// <summary>
        /// Returns 8 for every even index and 4 for every odd index, and the 56 lengths sum to 336,
        /// the fixed record length. The tRecBuffer getter pads each value to this width, and the
        /// tRecBuffer setter asks GetField for slices of this width.
        /// </summary>
        public short tFieldLength(short fieldNumber)
        {
            // These widths must match the limits hard-coded in each property setter. The setters
            // cut to their own constants, and this table is what the record buffer uses to pad and
            // slice.
            switch (fieldNumber)
            {
                case 0:
                    return 8;
                case 1:
                    return 4;
                case 2:
                    return 8;
                case 3:
                    return 4;
                case 4:
                    return 8;
                case 5:
                    return 4;
                case 6:
                    return 8;
                case 7:
                    return 4;
                case 8:
                    return 8;
                case 9:
                    return 4;
                case 10:
                    return 8;
                case 11:
                    return 4;
                case 12:
                    return 8;
                case 13:
                    return 4;
                case 14:
                    return 8;
                case 15:
                    return 4;
                case 16:
                    return 8;
                case 17:
                    return 4;
                case 18:
                    return 8;
                case 19:
                    return 4;
                case 20:
                    return 8;
                case 21:
                    return 4;
                case 22:
                    return 8;
                case 23:
                    return 4;
                case 24:
                    return 8;
                case 25:
                    return 4;
                case 26:
                    return 8;
                case 27:
                    return 4;
                case 28:
                    return 8;
                case 29:
                    return 4;
                case 30:
                    return 8;
                case 31:
                    return 4;
                case 32:
                    return 8;
                case 33:
                    return 4;
                case 34:
                    return 8;
                case 35:
                    return 4;
                case 36:
                    return 8;
                case 37:
                    return 4;
                case 38:
                    return 8;
                case 39:
                    return 4;
                case 40:
                    return 8;
                case 41:
                    return 4;
                case 42:
                    return 8;
                case 43:
                    return 4;
                case 44:
                    return 8;
                case 45:
                    return 4;
                case 46:
                    return 8;
                case 47:
                    return 4;
                case 48:
                    return 8;
                case 49:
                    return 4;
                case 50:
                    return 8;
                case 51:
                    return 4;
                case 52:
                    return 8;
                case 53:
                    return 4;
                case 54:
                    return 8;
                case 55:
                    return 4;
                default:
                    // An unknown index returns 0. If that reached GetField, a length of zero or
                    // less would take the whole rest of the record, but the accessors here only
                    // pass indexes below tFieldCount.
                    return 0;   // Invalid field number.
            }
        }

        /// <summary>
        /// Reads through the public property, so the result is the value as last stored: padded to
        /// full width when AutoTrimFields is off and trimmed when it is on. An index outside 0 to
        /// 55 returns an empty string.
        /// </summary>
        public string tGetFieldValue(short fieldNumber)
        {
            // The tRecBuffer getter calls this for each index in turn, so the order of these cases
            // has no effect, but the index-to-property pairing decides where each value lands in
            // the record.
            switch (fieldNumber)
            {
                case 0:
                    return tsEEMTablesModDate;
                case 1:
                    return tsEEMTablesModTime;
                case 2:
                    return tsEEMSDeptModDate;
                case 3:
                    return tsEEMSDeptModTime;
                case 4:
                    return tsEFFCodesModDate;
                case 5:
                    return tsEFFCodesModTime;
                case 6:
                    return tsESecurityModDate;
                case 7:
                    return tsESecurityModTime;
                case 8:
                    return tsEDemCtrlModDate;
                case 9:
                    return tsEDemCtrlModTime;
                case 10:
                    return tsEDemAreaModDate;
                case 11:
                    return tsEDemAreaModTime;
                case 12:
                    return tsEDemDestModDate;
                case 13:
                    return tsEDemDestModTime;
                case 14:
                    return tsEDemEMTModDate;
                case 15:
                    return tsEDemEMTModTime;
                case 16:
                    return tsEDemInsurModDate;
                case 17:
                    return tsEDemInsurModTime;
                case 18:
                    return tsEDemLosModDate;
                case 19:
                    return tsEDemLosModTime;
                case 20:
                    return tsEDemMedModDate;
                case 21:
                    return tsEDemMedModTime;
                case 22:
                    return tsEDemMedDVModDate;
                case 23:
                    return tsEDemMedDVModTime;
                case 24:
                    return tsEDemProcdModDate;
                case 25:
                    return tsEDemProcdModTime;
                case 26:
                    return tsEDemProtModDate;
                case 27:
                    return tsEDemProtModTime;
                case 28:
                    return tsEDemVLModDate;
                case 29:
                    return tsEDemVLModTime;
                case 30:
                    return tsECustmCtlModDate;
                case 31:
                    return tsECustmCtlModTime;
                case 32:
                    return tsECustmFrmModDate;
                case 33:
                    return tsECustmFrmModTime;
                case 34:
                    return tsECustmHlpModDate;
                case 35:
                    return tsECustmHlpModTime;
                case 36:
                    return tsEDemUnitModDate;
                case 37:
                    return tsEDemUnitModTime;
                case 38:
                    return tsEDemUnitLModDate;
                case 39:
                    return tsEDemUnitLModTime;
                case 40:
                    return tsEDemUnitUModDate;
                case 41:
                    return tsEDemUnitUModTime;
                case 42:
                    return tsEEFModuleModDate;
                case 43:
                    return tsEEFModuleModTime;
                case 44:
                    return tsETNarrModDate;
                case 45:
                    return tsETNarrModTime;
                case 46:
                    return tsEMailCodeModDate;
                case 47:
                    return tsEMailCodeModTime;
                case 48:
                    return tsEUSR2GRPModDate;
                case 49:
                    return tsEUSR2GRPModTime;
                case 50:
                    return tsEXtrnlIDsLastModDate;
                case 51:
                    return tsEXtrnlIDsLastModTime;
                case 52:
                    return tsEFFCodesXModDate;
                case 53:
                    return tsEFFCodesXModTime;
                case 54:
                    return tsECodesEMSModDate;
                case 55:
                    return tsECodesEMSModTime;
                default:
                    // Out-of-range indexes read as empty, which the record getter would pad to a
                    // blank slot.
                    return string.Empty;
            }
        }

        /// <summary>
        /// Writes through the public property setter, so truncation, padding and trimming all apply
        /// exactly as for a direct assignment. A null fieldValue reaches value.Length in the setter
        /// and throws a NullReferenceException. An index outside 0 to 55 matches no case and is
        /// ignored without error.
        /// </summary>
        public void tSetFieldValue(short fieldNumber, string fieldValue)
        {
            // Both tClearRec and the tRecBuffer setter rely on this switch. Any field missing a
            // case here would keep its old value when a new record buffer is parsed.
            switch (fieldNumber)
            {
                case 0:
                    tsEEMTablesModDate = fieldValue;
                    break;
                case 1:
                    tsEEMTablesModTime = fieldValue;
                    break;
                case 2:
                    tsEEMSDeptModDate = fieldValue;
                    break;
                case 3:
                    tsEEMSDeptModTime = fieldValue;
                    break;
                case 4:
                    tsEFFCodesModDate = fieldValue;
                    break;
                case 5:
                    tsEFFCodesModTime = fieldValue;
                    break;
                case 6:
                    tsESecurityModDate = fieldValue;
                    break;
                case 7:
                    tsESecurityModTime = fieldValue;
                    break;
                case 8:
                    tsEDemCtrlModDate = fieldValue;
                    break;
                case 9:
                    tsEDemCtrlModTime = fieldValue;
                    break;
                case 10:
                    tsEDemAreaModDate = fieldValue;
                    break;
                case 11:
                    tsEDemAreaModTime = fieldValue;
                    break;
                case 12:
                    tsEDemDestModDate = fieldValue;
                    break;
                case 13:
                    tsEDemDestModTime = fieldValue;
                    break;
                case 14:
                    tsEDemEMTModDate = fieldValue;
                    break;
                case 15:
                    tsEDemEMTModTime = fieldValue;
                    break;
                case 16:
                    tsEDemInsurModDate = fieldValue;
                    break;
                case 17:
                    tsEDemInsurModTime = fieldValue;
                    break;
                case 18:
                    tsEDemLosModDate = fieldValue;
                    break;
                case 19:
                    tsEDemLosModTime = fieldValue;
                    break;
                case 20:
                    tsEDemMedModDate = fieldValue;
                    break;
                case 21:
                    tsEDemMedModTime = fieldValue;
                    break;
                case 22:
                    tsEDemMedDVModDate = fieldValue;
                    break;
                case 23:
                    tsEDemMedDVModTime = fieldValue;
                    break;
                case 24:
                    tsEDemProcdModDate = fieldValue;
                    break;
                case 25:
                    tsEDemProcdModTime = fieldValue;
                    break;
                case 26:
                    tsEDemProtModDate = fieldValue;
                    break;
                case 27:
                    tsEDemProtModTime = fieldValue;
                    break;
                case 28:
                    tsEDemVLModDate = fieldValue;
                    break;
                case 29:
                    tsEDemVLModTime = fieldValue;
                    break;
                case 30:
                    tsECustmCtlModDate = fieldValue;
                    break;
                case 31:
                    tsECustmCtlModTime = fieldValue;
                    break;
                case 32:
                    tsECustmFrmModDate = fieldValue;
                    break;
                case 33:
                    tsECustmFrmModTime = fieldValue;
                    break;
                case 34:
                    tsECustmHlpModDate = fieldValue;
                    break;
                case 35:
                    tsECustmHlpModTime = fieldValue;
                    break;
                case 36:
                    tsEDemUnitModDate = fieldValue;
                    break;
                case 37:
                    tsEDemUnitModTime = fieldValue;
                    break;
                case 38:
                    tsEDemUnitLModDate = fieldValue;
                    break;
                case 39:
                    tsEDemUnitLModTime = fieldValue;
                    break;
                case 40:
                    tsEDemUnitUModDate = fieldValue;
                    break;
                case 41:
                    tsEDemUnitUModTime = fieldValue;
                    break;
                case 42:
                    tsEEFModuleModDate = fieldValue;
                    break;
                case 43:
                    tsEEFModuleModTime = fieldValue;
                    break;
                case 44:
                    tsETNarrModDate = fieldValue;
                    break;
                case 45:
                    tsETNarrModTime = fieldValue;
                    break;
                case 46:
                    tsEMailCodeModDate = fieldValue;
                    break;
                case 47:
                    tsEMailCodeModTime = fieldValue;
                    break;
                case 48:
                    tsEUSR2GRPModDate = fieldValue;
                    break;
                case 49:
                    tsEUSR2GRPModTime = fieldValue;
                    break;
                case 50:
                    tsEXtrnlIDsLastModDate = fieldValue;
                    break;
                case 51:
                    tsEXtrnlIDsLastModTime = fieldValue;
                    break;
                case 52:
                    tsEFFCodesXModDate = fieldValue;
                    break;
                case 53:
                    tsEFFCodesXModTime = fieldValue;
                    break;
                case 54:
                    tsECodesEMSModDate = fieldValue;
                    break;
                case 55:
                    tsECodesEMSModTime = fieldValue;
                    break;
            }
        }

        /// <summary>
        /// Passes an empty string to every field through tSetFieldValue. With AutoTrimFields off,
        /// each field then holds spaces of its slot width, for example "        " for an
        /// 8-character field. With it on, each field holds an empty string. Either way the
        /// tRecBuffer getter returns 336 spaces afterwards.
        /// </summary>
        public void tClearRec()
        {
            // The bound is tFieldCount - 1 inclusive, so indexes 0 through 55 are visited once
            // each in ascending order.
            for (short i = 0; i <= (tFieldCount - 1); i++)
            {
                tSetFieldValue(i, string.Empty);
            }
        }

        /// <summary>
        /// Copies another record by reading its tRecBuffer and parsing that string into this
        /// instance. The source's fields arrive already formatted, but they are re-formatted under
        /// this instance's own AutoTrimFields setting, and the flag itself is not copied. Every
        /// failure path leaves this record cleared instead of throwing.
        /// </summary>
        public void tClone(Object sourceRecObj)
        {
            try
            {
                // A null source clears the record through the else branch below instead of raising
                // an exception.
                if (sourceRecObj != null)
                {
                    // Make sure the rec types are the same.
                    if (sourceRecObj.GetType().Name == this.GetType().Name)
                    {
                        // Use reflection to get the tRecBuffer property from sourceRecObj.
                        tRecBuffer = (string)this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
                    }
                    else
                    {
                        // The types are compared by short name only (GetType().Name), not by
                        // namespace or assembly. Any object with a different short name clears
                        // this record instead of being copied.
                        tRecBuffer = string.Empty;
                    }
                }
                else
                {
                    // Assigning an empty buffer clears every field. GetField cannot take an
                    // 8-character slice from an empty string, so it returns empty for field 0, and
                    // every later field then reads as empty too.
                    tRecBuffer = string.Empty;
                }
            }
            catch
            {
                // Any exception during the reflective read, the cast to string, or the parse ends
                // here. For example, a null buffer from the source would fail the first Substring
                // in GetField. The record is then cleared the same way as for a null source.
                tRecBuffer = string.Empty;
            }
        }

        /// <summary>
        /// Applies the AutoTrimFields rule to a value that the caller has already checked is no
        /// longer than fieldLength. Example with fieldLength 4: " AB" becomes "AB" when trimming
        /// and " AB " when padding.
        /// </summary>
        private string GetAutoTrimmedField(string fieldValue, short fieldLength)
        {
            if (_autoTrimFields)
            {
                // Trim removes whitespace from both ends, so a value that is all spaces becomes an
                // empty string.
                return fieldValue.Trim();
            }
            else
            {
                // PadRight only adds spaces on the right and never shortens. That is why the
                // property setters cut oversize values themselves before reaching this method.
                return fieldValue.PadRight(fieldLength);
            }
        }

        /// <summary>
        /// This is a scratch buffer shared by PrepAddToRecord, AddToRecord and GetRecord, and it
        /// persists between calls. It must be reset before each build, or the next record would be
        /// appended after the text of the previous one.
        /// </summary>
        private string _recordToBuild = string.Empty;

        /// <summary>
        /// Perform any tasks necessary to prepare for adding fields to the record string.
        /// Do not call this method directly.
        /// </summary>
        private void PrepAddToRecord()
        {
            // Called at the start of every tRecBuffer read, so the returned record holds only the
            // fields added during this read.
            _recordToBuild = string.Empty;
        }

        /// <summary>
        /// Add another field to the record string. Do not call this method directly.
        /// </summary>
        /// <param name="field">The string value that represents the field value</param>
        /// <param name="fieldLength">The length, in characters, that the field must occupy</param>
        private void AddToRecord(string field, short fieldLength)
        {
            // A positive length pads the field to at least that width. Zero or a negative length
            // appends the text exactly as given, and the tRecBuffer getter uses that form after
            // padding the value itself.
            if (fieldLength > 0)
            {
                // PadRight does not cut longer text, so a field longer than fieldLength would push
                // every later field to the right and lengthen the record.
                _recordToBuild += field.PadRight(fieldLength);
            }
            else
            {
                // No padding is applied here, so the caller is responsible for the width of what
                // is appended.
                _recordToBuild += field;
            }
        }

        /// <summary>
        /// Holds the string being parsed by the tRecBuffer setter. GetField reads slices from it
        /// until the cursor below becomes -1.
        /// </summary>
        private string _recordToSplit = string.Empty;
        /// <summary>
        /// This is a 1-based character cursor into _recordToSplit: 1 means the first character, and
        /// -1 means no more fields can be read. Every GetField call after it becomes -1 returns an
        /// empty string.
        /// </summary>
        private short _nextStartField = 1;

        /// <summary>
        /// Perform any tasks necessary to prepare for getting fields from the record string.
        /// Do not call this method directly.
        /// </summary>
        /// <param name="entireRecord">The complete record string to extract fields from</param>
        private void PrepGetField(string entireRecord)
        {
            // A null record is stored as given. The first GetField call then fails inside its try
            // block and clears every field.
            _recordToSplit = entireRecord;
            // Resetting the cursor to 1 makes each parse start at the first character, whatever
            // position the previous parse ended at.
            _nextStartField = 1;
        }

        /// <summary>
        /// Returns the next slice of the record and advances the cursor by its length. A length of
        /// zero or less returns everything from the cursor to the end. A slice that would run past
        /// the end returns an empty string, not a partial value, and ends the parse.
        /// </summary>
        private string GetField(short fieldLength)
        {
            string returnString = string.Empty;

            try
            {
                // Once the cursor is -1, the method skips everything and returns the empty string
                // set above. That is how all fields after a short or exhausted record end up
                // empty.
                if (_nextStartField > 0)
                {
                    if (fieldLength > 0)
                    {
                        // The cursor is 1-based and Substring is 0-based, hence the minus one.
                        // Example: after field 0, the cursor is 9, so field 1 is Substring(8, 4),
                        // characters 8 to 11.
                        returnString = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
                        // Example: field 55 is read from cursor 333 and moves it to 337.
                        _nextStartField = (short)(_nextStartField + fieldLength);
                        // With a 336-character record, only the read of field 55 moves the cursor
                        // past the end. Characters after offset 336 in a longer record are never
                        // read, because the loop stops after field 55.
                        if (_nextStartField > _recordToSplit.Length)
                        {
                            _nextStartField = -1;
                        }
                    }
                    else
                    {
                        // The length is not positive, so the slice takes the rest of the record
                        // and the cursor is closed, meaning nothing can follow a field read this
                        // way.
                        returnString = _recordToSplit.Substring(_nextStartField - 1);
                        _nextStartField = -1;
                    }
                }
            }
            catch
            {
                // This is reached when the slice runs past the end of the record or the record is
                // null. Example: a 10-character record gives field 0 its 8 characters, then
                // Substring(8, 4) throws, so field 1 and fields 2 to 55 all come back empty.
                _nextStartField = -1;
                return string.Empty;
            }

            return returnString;
        }

        /// <summary>
        /// Pads the built record on the right to smallestLength when it is shorter. A record that
        /// is already as long or longer is returned unchanged and never cut. A smallestLength of
        /// zero or less means the record is returned as built.
        /// </summary>
        private string GetRecord(short smallestLength)
        {
            string returnString = string.Empty;

            if (_recordToBuild.Length < smallestLength)
            {
                if (smallestLength > 0)
                {
                    // Substring(0, smallestLength) right after PadRight always keeps the full
                    // padded string, so the result is exactly smallestLength characters. Example:
                    // a 300-character build with smallestLength 336 becomes 336 characters ending
                    // in 36 spaces.
                    returnString = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
                }
                else
                {
                    returnString = _recordToBuild;
                }
            }
            else
            {
                // For this record, the 56 padded fields already add up to 336 characters, so this
                // branch is the normal path whenever every stored value fits its slot.
                returnString = _recordToBuild;
            }

            return returnString;
        }

        // == publc properties ==

        /// <summary>
        /// The entire record as a single string made up of all its fields
        /// </summary>
        public string tRecBuffer
        {
            // Builds a new string on every read from the current field values. Reading the
            // property twice therefore gives equal strings, and any later change to a field shows
            // up on the next read.
            get
            {
                string returnString = string.Empty;
                // The shared build buffer must be emptied before the loop. Otherwise the fields
                // would be appended to whatever the last read produced.
                PrepAddToRecord();
                for (short i = 0; i <= (tFieldCount - 1); i++)
                {
                    // For each field, the name decides the branch. A field named "VarPortion"
                    // would be appended at its natural length. Every other field is padded to its
                    // slot width from tFieldLength.
                    if (tFieldName(i) != "VarPortion")
                    {
                        // The padding is done here, and AddToRecord receives -1 so it appends
                        // without padding again. An 8-character slot holding "AB" contributes "AB
                        // " to the record.
                        this.AddToRecord(this.tGetFieldValue(i).PadRight(tFieldLength(i)), -1);
                    }
                    else if (tFieldName(i) == "VarPortion")
                    {
                        // A field with this name keeps its own length and is not padded to a slot.
                        this.AddToRecord(this.tGetFieldValue(i), -1);
                    }
                }
                // The fixed length acts as a floor: the result is at least 336 characters, and
                // exactly 336 when every value fits its slot.
                return GetRecord(tFixedRecLen);
            }
            // Parses the given string into all 56 fields in index order, using a cursor that
            // starts at the first character. Each slice passes through the property setter for its
            // field, so the result follows the current AutoTrimFields setting. Fields beyond the
            // end of a short string are set to empty before that formatting.
            set
            {
                // This resets the cursor to 1, so every assignment parses from the start of the
                // new string.
                PrepGetField(value);
                for (short i = 0; i <= (tFieldCount - 1); i++)
                {
                    if (tFieldName(i) != "VarPortion")
                    {
                        // The slice is exactly the slot width or empty, so the setter's length
                        // check never truncates here. What the setter does is pad an empty slice
                        // to spaces, or trim a padded slice when AutoTrimFields is on.
                        tSetFieldValue(i, this.GetField(tFieldLength(i)));
                    }
                    else if (tFieldName(i) == "VarPortion")
                    {
                        // Taking the rest of the string closes the cursor, so any field after a
                        // "VarPortion" field would receive an empty string.
                        tSetFieldValue(i, GetField(-1));
                    }
                }
            }
        }

        /// <summary>
        /// The length of an entire record, regardless of the number of fields in the record it contains
        /// </summary>
        public short tFixedRecLen
        {
            // This property is read-only and always returns 336. The getter of tRecBuffer uses it
            // as the minimum length of the built record.
            get { return _fixedRecordLength; }
        }

        /// <summary>
        /// The number of fixed length Fields in this rec
        /// </summary>
        public int tFieldCount
        {
            get
            {
                // This value is the loop bound for every index-based pass over the record:
                // clearing, building and parsing.
                return _fieldCount;
            }
        }

        // == TableSync Fields ==        
        public string tsEEMTablesModDate
        {
            get { return _tsEEMTablesModDate; }
            // Every field setter follows this pattern with its own slot width, here 8. A null
            // value throws a NullReferenceException at value.Length before anything is stored. The
            // value is always stored, either cut to the width or formatted by GetAutoTrimmedField.
            set
            {
                // The comparison is strictly greater, so a value of exactly 8 characters takes the
                // else branch. There PadRight leaves it unchanged, while Trim can still shorten it
                // if it has spaces at either end.
                if (value.Length > 8)
                {
                    // An oversize value is cut without trimming or padding, even in auto-trim
                    // mode. Example: "ABCDEFGHIJ" becomes "ABCDEFGH", and " ABCDEFGH" becomes "
                    // ABCDEFG" with its leading space kept.
                    _tsEEMTablesModDate = value.Substring(0, 8);
                }
                else
                {
                    // This is field 0 and occupies offsets 0 to 7 of the record buffer.
                    _tsEEMTablesModDate = GetAutoTrimmedField(value, 8);
                }
            }
        }
        /// <summary>
        /// This is field 1, the 4-character partner of field 0, at offsets 8 to 11. Its setter cuts
        /// at 4 characters instead of 8.
        /// </summary>
        public string tsEEMTablesModTime
        {
            get { return _tsEEMTablesModTime; }
            set
            {
                // Example: "ABCDE" is stored as "ABCD". "AB" is stored as "AB  " with
                // AutoTrimFields off and as "AB" with it on.
                if (value.Length > 4)
                {
                    _tsEEMTablesModTime = value.Substring(0, 4);
                }
                else
                {
                    _tsEEMTablesModTime = GetAutoTrimmedField(value, 4);
                }
            }
        }
        /// <summary>
        /// This is field 2, at offsets 12 to 19, the start of the second 12-character date/time
        /// pair.
        /// </summary>
        public string tsEEMSDeptModDate
        {
            get { return _tsEEMSDeptModDate; }
            set
            {
                if (value.Length > 8)
                {
                    _tsEEMSDeptModDate = value.Substring(0, 8);
                }
                else
                {
                    _tsEEMSDeptModDate = GetAutoTrimmedField(value, 8);
                }
            }
        }
        /// <summary>
        /// This is field 3, at offsets 20 to 23, which closes the second pair.
        /// </summary>
        public string tsEEMSDeptModTime
        {
            get { return _tsEEMSDeptModTime; }
            set
            {
                if (value.Length > 4)
                {
                    _tsEEMSDeptModTime = value.Substring(0, 4);
                }
                else
                {
                    _tsEEMSDeptModTime = GetAutoTrimmedField(value, 4);
                }
            }
        }
        /// <summary>
        /// This is field 4, at offsets 24 to 31. Its width, 8, must match tFieldLength(4) so that
        /// reading and writing the record agree.
        /// </summary>
        public string tsEFFCodesModDate
        {
            get { return _tsEFFCodesModDate; }
            set
            {
                if (value.Length > 8)
                {
                    _tsEFFCodesModDate = value.Substring(0, 8);
                }
                else
                {
                    _tsEFFCodesModDate = GetAutoTrimmedField(value, 8);
                }
            }
        }
        public string tsEFFCodesModTime
        {
            get { return _tsEFFCodesModTime; }
            set
            {
                if (value.Length > 4)
                {
                    _tsEFFCodesModTime = value.Substring(0, 4);
                }
                else
                {
                    _tsEFFCodesModTime = GetAutoTrimmedField(value, 4);
                }
            }
        }
        /// <summary>
        /// This is field 6, at offsets 36 to 43.
        /// </summary>
        public string tsESecurityModDate
        {
            get { return _tsESecurityModDate; }
            set
            {
                if (value.Length > 8)
                {
                    _tsESecurityModDate = value.Substring(0, 8);
                }
                else
                {
                    _tsESecurityModDate = GetAutoTrimmedField(value, 8);
                }
            }
        }
        public string tsESecurityModTime
        {
            get { return _tsESecurityModTime; }
            set
            {
                if (value.Length > 4)
                {
                    _tsESecurityModTime = value.Substring(0, 4);
                }
                else
                {
                    _tsESecurityModTime = GetAutoTrimmedField(value, 4);
                }
            }
        }
        /// <summary>
        /// This is field 8, at offsets 48 to 55, which is (8 / 2) * 12 = 48.
        /// </summary>
        public string tsEDemCtrlModDate
        {
            get { return _tsEDemCtrlModDate; }
            set
            {
                if (value.Length > 8)
                {
                    _tsEDemCtrlModDate = value.Substring(0, 8);
                }
                else
                {
                    _tsEDemCtrlModDate = GetAutoTrimmedField(value, 8);
                }
            }
        }
        public string tsEDemCtrlModTime
        {
            get { return _tsEDemCtrlModTime; }
            set
            {
                if (value.Length > 4)
                {
                    _tsEDemCtrlModTime = value.Substring(0, 4);
                }
                else
                {
                    _tsEDemCtrlModTime = GetAutoTrimmedField(value, 4);
                }
            }
        }
        /// <summary>
        /// This is field 10, at offsets 60 to 67.
        /// </summary>
        public string tsEDemAreaModDate
        {
            get { return _tsEDemAreaModDate; }
            set
            {
                if (value.Length > 8)
                {
                    _tsEDemAreaModDate = value.Substring(0, 8);
                }
                else
                {
                    _tsEDemAreaModDate = GetAutoTrimmedField(value, 8);
                }
            }
        }
        public string tsEDemAreaModTime
        {
            get { return _tsEDemAreaModTime; }
            set
            {
                if (value.Length > 4)
                {
                    _tsEDemAreaModTime = value.Substring(0, 4);
                }
                else
                {
                    _tsEDemAreaModTime = GetAutoTrimmedField(value, 4);
                }
            }
        }
        public string tsEDemDestModDate
        {
            get { return _tsEDemDestModDate; }
            set
            {
                if (value.Length > 8)
                {
                    _tsEDemDestModDate = value.Substring(0, 8);
                }
                else
                {
                    _tsEDemDestModDate = GetAutoTrimmedField(value, 8);
                }
            }
        }
        public string tsEDemDestModTime
        {
            get { return _tsEDemDestModTime; }
            set
            {
                if (value.Length > 4)
                {
                    _tsEDemDestModTime = value.Substring(0, 4);
                }
                else
                {
                    _tsEDemDestModTime = GetAutoTrimmedField(value, 4);
                }
            }
        }
        /// <summary>
        /// This is field 14, at offsets 84 to 91.
        /// </summary>
        public string tsEDemEMTModDate
        {
            get { return _tsEDemEMTModDate; }
            set
            {
                if (value.Length > 8)
                {
                    _tsEDemEMTModDate = value.Substring(0, 8);
                }
                else
                {
                    _tsEDemEMTModDate = GetAutoTrimmedField(value, 8);
                }
            }
        }
        public string tsEDemEMTModTime
        {
            get { return _tsEDemEMTModTime; }
            set
            {
                if (value.Length > 4)
                {
                    _tsEDemEMTModTime = value.Substring(0, 4);
                }
                else
                {
                    _tsEDemEMTModTime = GetAutoTrimmedField(value, 4);
                }
            }
        }
        public string tsEDemInsurModDate
        {
            get { return _tsEDemInsurModDate; }
            set
            {
                if (value.Length > 8)
                {
                    _tsEDemInsurModDate = value.Substring(0, 8);
                }
                else
                {
                    _tsEDemInsurModDate = GetAutoTrimmedField(value, 8);
                }
            }
        }
        public string tsEDemInsurModTime
        {
            get { return _tsEDemInsurModTime; }
            set
            {
                if (value.Length > 4)
                {
                    _tsEDemInsurModTime = value.Substring(0, 4);
                }
                else
                {
                    _tsEDemInsurModTime = GetAutoTrimmedField(value, 4);
                }
            }
        }
        /// <summary>
        /// This is field 18, at offsets 108 to 115.
        /// </summary>
        public string tsEDemLosModDate
        {
            get { return _tsEDemLosModDate; }
            set
            {
                if (value.Length > 8)
                {
                    _tsEDemLosModDate = value.Substring(0, 8);
                }
                else
                {
                    _tsEDemLosModDate = GetAutoTrimmedField(value, 8);
                }
            }
        }
        public string tsEDemLosModTime
        {
            get { return _tsEDemLosModTime; }
            set
            {
                if (value.Length > 4)
                {
                    _tsEDemLosModTime = value.Substring(0, 4);
                }
                else
                {
                    _tsEDemLosModTime = GetAutoTrimmedField(value, 4);
                }
            }
        }
        /// <summary>
        /// This is field 20, at offsets 120 to 127, the start of the eleventh pair (10 * 12 = 120).
        /// </summary>
        public string tsEDemMedModDate
        {
            get { return _tsEDemMedModDate; }
            set
            {
                if (value.Length > 8)
                {
                    _tsEDemMedModDate = value.Substring(0, 8);
                }
                else
                {
                    _tsEDemMedModDate = GetAutoTrimmedField(value, 8);
                }
            }
        }
        /// <summary>
        /// This is field 21, at offsets 128 to 131.
        /// </summary>
        public string tsEDemMedModTime
        {
            get { return _tsEDemMedModTime; }
            set
            {
                if (value.Length > 4)
                {
                    _tsEDemMedModTime = value.Substring(0, 4);
                }
                else
                {
                    _tsEDemMedModTime = GetAutoTrimmedField(value, 4);
                }
            }
        }
        public string tsEDemMedDVModDate
        {
            get { return _tsEDemMedDVModDate; }
            set
            {
                if (value.Length > 8)
                {
                    _tsEDemMedDVModDate = value.Substring(0, 8);
                }
                else
                {
                    _tsEDemMedDVModDate = GetAutoTrimmedField(value, 8);
                }
            }
        }
        public string tsEDemMedDVModTime
        {
            get { return _tsEDemMedDVModTime; }
            set
            {
                if (value.Length > 4)
                {
                    _tsEDemMedDVModTime = value.Substring(0, 4);
                }
                else
                {
                    _tsEDemMedDVModTime = GetAutoTrimmedField(value, 4);
                }
            }
        }
        /// <summary>
        /// This is field 24, at offsets 144 to 151.
        /// </summary>
        public string tsEDemProcdModDate
        {
            get { return _tsEDemProcdModDate; }
            set
            {
                if (value.Length > 8)
                {
                    _tsEDemProcdModDate = value.Substring(0, 8);
                }
                else
                {
                    _tsEDemProcdModDate = GetAutoTrimmedField(value, 8);
                }
            }
        }
        public string tsEDemProcdModTime
        {
            get { return _tsEDemProcdModTime; }
            set
            {
                if (value.Length > 4)
                {
                    _tsEDemProcdModTime = value.Substring(0, 4);
                }
                else
                {
                    _tsEDemProcdModTime = GetAutoTrimmedField(value, 4);
                }
            }
        }
        public string tsEDemProtModDate
        {
            get { return _tsEDemProtModDate; }
            set
            {
                if (value.Length > 8)
                {
                    _tsEDemProtModDate = value.Substring(0, 8);
                }
                else
                {
                    _tsEDemProtModDate = GetAutoTrimmedField(value, 8);
                }
            }
        }
        public string tsEDemProtModTime
        {
            get { return _tsEDemProtModTime; }
            set
            {
                if (value.Length > 4)
                {
                    _tsEDemProtModTime = value.Substring(0, 4);
                }
                else
                {
                    _tsEDemProtModTime = GetAutoTrimmedField(value, 4);
                }
            }
        }
        /// <summary>
        /// This is field 28, at offsets 168 to 175.
        /// </summary>
        public string tsEDemVLModDate
        {
            get { return _tsEDemVLModDate; }
            set
            {
                if (value.Length > 8)
                {
                    _tsEDemVLModDate = value.Substring(0, 8);
                }
                else
                {
                    _tsEDemVLModDate = GetAutoTrimmedField(value, 8);
                }
            }
        }
        public string tsEDemVLModTime
        {
            get { return _tsEDemVLModTime; }
            set
            {
                if (value.Length > 4)
                {
                    _tsEDemVLModTime = value.Substring(0, 4);
                }
                else
                {
                    _tsEDemVLModTime = GetAutoTrimmedField(value, 4);
                }
            }
        }
        /// <summary>
        /// This is field 30, at offsets 180 to 187, which is (30 / 2) * 12 = 180.
        /// </summary>
        public string tsECustmCtlModDate
        {
            get { return _tsECustmCtlModDate; }
            set
            {
                if (value.Length > 8)
                {
                    _tsECustmCtlModDate = value.Substring(0, 8);
                }
                else
                {
                    _tsECustmCtlModDate = GetAutoTrimmedField(value, 8);
                }
            }
        }
        public string tsECustmCtlModTime
        {
            get { return _tsECustmCtlModTime; }
            set
            {
                if (value.Length > 4)
                {
                    _tsECustmCtlModTime = value.Substring(0, 4);
                }
                else
                {
                    _tsECustmCtlModTime = GetAutoTrimmedField(value, 4);
                }
            }
        }
        /// <summary>
        /// This is field 32, at offsets 192 to 199.
        /// </summary>
        public string tsECustmFrmModDate
        {
            get { return _tsECustmFrmModDate; }
            set
            {
                if (value.Length > 8)
                {
                    _tsECustmFrmModDate = value.Substring(0, 8);
                }
                else
                {
                    _tsECustmFrmModDate = GetAutoTrimmedField(value, 8);
                }
            }
        }
        public string tsECustmFrmModTime
        {
            get { return _tsECustmFrmModTime; }
            set
            {
                if (value.Length > 4)
                {
                    _tsECustmFrmModTime = value.Substring(0, 4);
                }
                else
                {
                    _tsECustmFrmModTime = GetAutoTrimmedField(value, 4);
                }
            }
        }
        public string tsECustmHlpModDate
        {
            get { return _tsECustmHlpModDate; }
            set
            {
                if (value.Length > 8)
                {
                    _tsECustmHlpModDate = value.Substring(0, 8);
                }
                else
                {
                    _tsECustmHlpModDate = GetAutoTrimmedField(value, 8);
                }
            }
        }
        public string tsECustmHlpModTime
        {
            get { return _tsECustmHlpModTime; }
            set
            {
                if (value.Length > 4)
                {
                    _tsECustmHlpModTime = value.Substring(0, 4);
                }
                else
                {
                    _tsECustmHlpModTime = GetAutoTrimmedField(value, 4);
                }
            }
        }
        /// <summary>
        /// This is field 36, at offsets 216 to 223.
        /// </summary>
        public string tsEDemUnitModDate
        {
            get { return _tsEDemUnitModDate; }
            set
            {
                if (value.Length > 8)
                {
                    _tsEDemUnitModDate = value.Substring(0, 8);
                }
                else
                {
                    _tsEDemUnitModDate = GetAutoTrimmedField(value, 8);
                }
            }
        }
        public string tsEDemUnitModTime
        {
            get { return _tsEDemUnitModTime; }
            set
            {
                if (value.Length > 4)
                {
                    _tsEDemUnitModTime = value.Substring(0, 4);
                }
                else
                {
                    _tsEDemUnitModTime = GetAutoTrimmedField(value, 4);
                }
            }
        }
        public string tsEDemUnitLModDate
        {
            get { return _tsEDemUnitLModDate; }
            set
            {
                if (value.Length > 8)
                {
                    _tsEDemUnitLModDate = value.Substring(0, 8);
                }
                else
                {
                    _tsEDemUnitLModDate = GetAutoTrimmedField(value, 8);
                }
            }
        }
        public string tsEDemUnitLModTime
        {
            get { return _tsEDemUnitLModTime; }
            set
            {
                if (value.Length > 4)
                {
                    _tsEDemUnitLModTime = value.Substring(0, 4);
                }
                else
                {
                    _tsEDemUnitLModTime = GetAutoTrimmedField(value, 4);
                }
            }
        }
        /// <summary>
        /// This is field 40, at offsets 240 to 247.
        /// </summary>
        public string tsEDemUnitUModDate
        {
            get { return _tsEDemUnitUModDate; }
            set
            {
                if (value.Length > 8)
                {
                    _tsEDemUnitUModDate = value.Substring(0, 8);
                }
                else
                {
                    _tsEDemUnitUModDate = GetAutoTrimmedField(value, 8);
                }
            }
        }
        public string tsEDemUnitUModTime
        {
            get { return _tsEDemUnitUModTime; }
            set
            {
                if (value.Length > 4)
                {
                    _tsEDemUnitUModTime = value.Substring(0, 4);
                }
                else
                {
                    _tsEDemUnitUModTime = GetAutoTrimmedField(value, 4);
                }
            }
        }
        /// <summary>
        /// This is field 42, at offsets 252 to 259.
        /// </summary>
        public string tsEEFModuleModDate
        {
            get { return _tsEEFModuleModDate; }
            set
            {
                if (value.Length > 8)
                {
                    _tsEEFModuleModDate = value.Substring(0, 8);
                }
                else
                {
                    _tsEEFModuleModDate = GetAutoTrimmedField(value, 8);
                }
            }
        }
        public string tsEEFModuleModTime
        {
            get { return _tsEEFModuleModTime; }
            set
            {
                if (value.Length > 4)
                {
                    _tsEEFModuleModTime = value.Substring(0, 4);
                }
                else
                {
                    _tsEEFModuleModTime = GetAutoTrimmedField(value, 4);
                }
            }
        }
        /// <summary>
        /// This is field 44, at offsets 264 to 271.
        /// </summary>
        public string tsETNarrModDate
        {
            get { return _tsETNarrModDate; }
            set
            {
                if (value.Length > 8)
                {
                    _tsETNarrModDate = value.Substring(0, 8);
                }
                else
                {
                    _tsETNarrModDate = GetAutoTrimmedField(value, 8);
                }
            }
        }
        public string tsETNarrModTime
        {
            get { return _tsETNarrModTime; }
            set
            {
                if (value.Length > 4)
                {
                    _tsETNarrModTime = value.Substring(0, 4);
                }
                else
                {
                    _tsETNarrModTime = GetAutoTrimmedField(value, 4);
                }
            }
        }
        /// <summary>
        /// This is field 46, at offsets 276 to 283.
        /// </summary>
        public string tsEMailCodeModDate
        {
            get { return _tsEMailCodeModDate; }
            set
            {
                if (value.Length > 8)
                {
                    _tsEMailCodeModDate = value.Substring(0, 8);
                }
                else
                {
                    _tsEMailCodeModDate = GetAutoTrimmedField(value, 8);
                }
            }
        }
        public string tsEMailCodeModTime
        {
            get { return _tsEMailCodeModTime; }
            set
            {
                if (value.Length > 4)
                {
                    _tsEMailCodeModTime = value.Substring(0, 4);
                }
                else
                {
                    _tsEMailCodeModTime = GetAutoTrimmedField(value, 4);
                }
            }
        }
        /// <summary>
        /// This is field 48, at offsets 288 to 295.
        /// </summary>
        public string tsEUSR2GRPModDate
        {
            get { return _tsEUSR2GRPModDate; }
            set
            {
                if (value.Length > 8)
                {
                    _tsEUSR2GRPModDate = value.Substring(0, 8);
                }
                else
                {
                    _tsEUSR2GRPModDate = GetAutoTrimmedField(value, 8);
                }
            }
        }
        public string tsEUSR2GRPModTime
        {
            get { return _tsEUSR2GRPModTime; }
            set
            {
                if (value.Length > 4)
                {
                    _tsEUSR2GRPModTime = value.Substring(0, 4);
                }
                else
                {
                    _tsEUSR2GRPModTime = GetAutoTrimmedField(value, 4);
                }
            }
        }
        /// <summary>
        /// This is field 50, at offsets 300 to 307. As with every field, assigning a value longer
        /// than the slot keeps only its first 8 characters.
        /// </summary>
        public string tsEXtrnlIDsLastModDate
        {
            get { return _tsEXtrnlIDsLastModDate; }
            set
            {
                if (value.Length > 8)
                {
                    _tsEXtrnlIDsLastModDate = value.Substring(0, 8);
                }
                else
                {
                    _tsEXtrnlIDsLastModDate = GetAutoTrimmedField(value, 8);
                }
            }
        }
        public string tsEXtrnlIDsLastModTime
        {
            get { return _tsEXtrnlIDsLastModTime; }
            set
            {
                if (value.Length > 4)
                {
                    _tsEXtrnlIDsLastModTime = value.Substring(0, 4);
                }
                else
                {
                    _tsEXtrnlIDsLastModTime = GetAutoTrimmedField(value, 4);
                }
            }
        }
        /// <summary>
        /// This is field 52, at offsets 312 to 319.
        /// </summary>
        public string tsEFFCodesXModDate
        {
            get { return _tsEFFCodesXModDate; }
            set
            {
                if (value.Length > 8)
                {
                    _tsEFFCodesXModDate = value.Substring(0, 8);
                }
                else
                {
                    _tsEFFCodesXModDate = GetAutoTrimmedField(value, 8);
                }
            }
        }
        public string tsEFFCodesXModTime
        {
            get { return _tsEFFCodesXModTime; }
            set
            {
                if (value.Length > 4)
                {
                    _tsEFFCodesXModTime = value.Substring(0, 4);
                }
                else
                {
                    _tsEFFCodesXModTime = GetAutoTrimmedField(value, 4);
                }
            }
        }
        /// <summary>
        /// This is field 54, at offsets 324 to 331, the date half of the last pair.
        /// </summary>
        public string tsECodesEMSModDate
        {
            get { return _tsECodesEMSModDate; }
            set
            {
                if (value.Length > 8)
                {
                    _tsECodesEMSModDate = value.Substring(0, 8);
                }
                else
                {
                    _tsECodesEMSModDate = GetAutoTrimmedField(value, 8);
                }
            }
        }
        /// <summary>
        /// This is field 55, the last field, at offsets 332 to 335. It ends exactly at the
        /// 336-character fixed length, and parsing it moves the cursor past the end of a
        /// 336-character record.
        /// </summary>
        public string tsECodesEMSModTime
        {
            get { return _tsECodesEMSModTime; }
            set
            {
                // The width of 4 here and tFieldLength(55) together make the last slot end exactly
                // at character 336.
                if (value.Length > 4)
                {
                    _tsECodesEMSModTime = value.Substring(0, 4);
                }
                else
                {
                    // With AutoTrimFields on, a value of "    " is stored as an empty string. The
                    // tRecBuffer getter still emits four spaces for it, so the record keeps its
                    // 336 characters.
                    _tsECodesEMSModTime = GetAutoTrimmedField(value, 4);
                }
            }
        }
    }
}
