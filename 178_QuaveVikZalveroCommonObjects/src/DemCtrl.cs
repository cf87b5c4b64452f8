/*
 * Holds one fixed-width text record of 1121 characters as 60 string fields and converts between
 * the two forms. Parallel switch tables give each field an index, a name, a zero-based start
 * column and a width. Reading tRecBuffer pads every field to its width and joins them in index
 * order. Writing tRecBuffer moves a cursor through the incoming string and hands each slice to the
 * matching property setter. Setters cut values to the field width and then trim or right-pad them
 * according to AutoTrimFields. tGetFieldValue and tSetFieldValue let callers loop over all fields
 * by index without naming them.
 */
#pragma warning disable 1591

using System;

namespace QuaveVik.Zalvero.Common.Objects
{
    /// <summary>
    /// Every field of the class is a bool, an Int16, an Int32 or a string. The whole state
    /// therefore serializes with the object, including the parse cursor and the build buffer.
    /// </summary>
    [Serializable]
    public class DemCtrl : System.IDisposable, QuaveVik.Zalvero.Common.Objects.IZalveroCommonObject
    {
        #region Auto-Generated Method(s)

        /// <summary>
        /// Set by Dispose and read only by Dispose. None of the other members here check it, so
        /// they keep working after disposal.
        /// </summary>
        private bool _disposed;

        /// <summary>
        /// When true, setters store trimmed values. When false, values up to the field width are
        /// right-padded with spaces to exactly that width. It starts false.
        /// </summary>
        private bool _autoTrimFields;

        /// <summary>
        /// Parsing state shared by PrepGetField and GetField. _nextStartField is a 1-based cursor
        /// into _recordToSplit, and -1 means parsing has ended.
        /// </summary>
        private string _recordToSplit;
        private Int16 _nextStartField;
        /// <summary>
        /// Output buffer filled between PrepAddToRecord and GetRecord. It is reset on every read of
        /// tRecBuffer.
        /// </summary>
        private string _recordToBuild;

        public DemCtrl()
        {
        }

        /// <summary>
        /// Changing this flag re-stores every field under the new rule, not just values set later.
        /// </summary>
        public Boolean AutoTrimFields
        {
            get { return this._autoTrimFields; }
            set
            {
                // The flag has to be set before the round trip below, because the setters called
                // from the tRecBuffer setter read it.
                this._autoTrimFields = value;
                // Reading tRecBuffer yields the current values at full width, and writing it back
                // re-runs every setter. When the flag is turned off, each field is padded back out
                // to its width, e.g. AgencyCode "ABC" becomes "ABC" plus seven spaces.
                this.tRecBuffer = this.tRecBuffer; //This alone will trim the fields in this record.
            }
        }

        /// <summary>
        /// The class holds no unmanaged resources and has no finalizer, so this call only marks the
        /// instance as disposed.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Sets the flag on the first call; later calls change nothing. The disposing argument does
        /// not affect the outcome.
        /// </summary>
        private void Dispose(bool disposing)
        {
            if (!(this._disposed))
            {
                this._disposed = true;
            }
        }

        /// <summary>
        /// Maps an index from 0 to 59 to a name that matches the property of the same name. Any
        /// other index, negatives included, yields an empty string. The tRecBuffer accessors
        /// compare these names with "VarPortion", and no entry equals it, so every field is treated
        /// as fixed width.
        /// </summary>
        public System.String tFieldName(System.Int16 fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0: { return "AgencyCode"; }
                case 1: { return "AgencyNumber"; }
                case 2: { return "primaryServiceType"; }
                case 3: { return "levelOfService"; }
                case 4: { return "organizationalType"; }
                case 5: { return "agencyStatus"; }
                case 6: { return "squareMiles"; }
                case 7: { return "population"; }
                case 8: { return "ems911Calls"; }
                case 9: { return "emsDispatches"; }
                case 10: { return "emsTransports"; }
                case 11: { return "emsPatientContact"; }
                case 12: { return "emsBillableCalls"; }
                case 13: { return "timeZone"; }
                case 14: { return "daylightSavingsTimeYN"; }
                case 15: { return "NationalProviderID"; }
                case 16: { return "contactFirst"; }
                case 17: { return "contactMiddle"; }
                case 18: { return "contactLast"; }
                case 19: { return "contactJur"; }
                case 20: { return "contactCity"; }
                case 21: { return "contactState"; }
                case 22: { return "contactZip"; }
                case 23: { return "contactStreetNum"; }
                case 24: { return "contactStreetName"; }
                case 25: { return "contactStreetSuf"; }
                case 26: { return "contactStreetApt"; }
                case 27: { return "directorFirst"; }
                case 28: { return "directorMiddle"; }
                case 29: { return "directorLast"; }
                case 30: { return "directorJur"; }
                case 31: { return "directorCity"; }
                case 32: { return "directorState"; }
                case 33: { return "directorZip"; }
                case 34: { return "directorStreetNum"; }
                case 35: { return "directorStreetName"; }
                case 36: { return "directorStreetSuf"; }
                case 37: { return "directorStreetApt"; }
                case 38: { return "directorSpeciality"; }
                case 39: { return "billingStatusYN"; }
                case 40: { return "EMDVendor"; }
                case 41: { return "MailingName"; }
                case 42: { return "MailingAddress1"; }
                case 43: { return "MailingAddress2"; }
                case 44: { return "MailingCity"; }
                case 45: { return "MailingState"; }
                case 46: { return "MailingZip"; }
                case 47: { return "CreatedDate"; }
                case 48: { return "CreatedTime"; }
                case 49: { return "CreatedID"; }
                case 50: { return "modifiedDate"; }
                case 51: { return "modifiedTime"; }
                case 52: { return "modifiedID"; }
                case 53: { return "NemsisExportDate"; }
                case 54: { return "NemsisExportBy"; }
                case 55: { return "directorStreetPreDir"; }
                case 56: { return "directorStreetPostDir"; }
                case 57: { return "contactStreetPreDir"; }
                case 58: { return "contactStreetPostDir"; }
                // Index 59 is the last field. Its width of 477 fills the record out to 1121
                // characters.
                case 59: { return "filler"; }
                default: { return ""; }
            }
        }

        /// <summary>
        /// Inverse of tFieldName. The string switch is an exact, case-sensitive match, so
        /// "agencyCode", a name with surrounding spaces, or null all return -1.
        /// </summary>
        public System.Int16 tFieldByName(System.String fieldName)
        {
            switch (fieldName)
            {
                case "AgencyCode": { return 0; }
                case "AgencyNumber": { return 1; }
                case "primaryServiceType": { return 2; }
                case "levelOfService": { return 3; }
                case "organizationalType": { return 4; }
                case "agencyStatus": { return 5; }
                case "squareMiles": { return 6; }
                case "population": { return 7; }
                case "ems911Calls": { return 8; }
                case "emsDispatches": { return 9; }
                case "emsTransports": { return 10; }
                case "emsPatientContact": { return 11; }
                case "emsBillableCalls": { return 12; }
                case "timeZone": { return 13; }
                case "daylightSavingsTimeYN": { return 14; }
                case "NationalProviderID": { return 15; }
                case "contactFirst": { return 16; }
                case "contactMiddle": { return 17; }
                case "contactLast": { return 18; }
                case "contactJur": { return 19; }
                case "contactCity": { return 20; }
                case "contactState": { return 21; }
                case "contactZip": { return 22; }
                case "contactStreetNum": { return 23; }
                case "contactStreetName": { return 24; }
                case "contactStreetSuf": { return 25; }
                case "contactStreetApt": { return 26; }
                case "directorFirst": { return 27; }
                case "directorMiddle": { return 28; }
                case "directorLast": { return 29; }
                case "directorJur": { return 30; }
                case "directorCity": { return 31; }
                case "directorState": { return 32; }
                case "directorZip": { return 33; }
                case "directorStreetNum": { return 34; }
                case "directorStreetName": { return 35; }
                case "directorStreetSuf": { return 36; }
                case "directorStreetApt": { return 37; }
                case "directorSpeciality": { return 38; }
                case "billingStatusYN": { return 39; }
                case "EMDVendor": { return 40; }
                case "MailingName": { return 41; }
                case "MailingAddress1": { return 42; }
                case "MailingAddress2": { return 43; }
                case "MailingCity": { return 44; }
                case "MailingState": { return 45; }
                case "MailingZip": { return 46; }
                case "CreatedDate": { return 47; }
                case "CreatedTime": { return 48; }
                case "CreatedID": { return 49; }
                case "modifiedDate": { return 50; }
                case "modifiedTime": { return 51; }
                case "modifiedID": { return 52; }
                case "NemsisExportDate": { return 53; }
                case "NemsisExportBy": { return 54; }
                case "directorStreetPreDir": { return 55; }
                case "directorStreetPostDir": { return 56; }
                case "contactStreetPreDir": { return 57; }
                case "contactStreetPostDir": { return 58; }
                case "filler": { return 59; }
                default: { return -1; }
            }
        }

        /// <summary>
        /// Zero-based column where each field begins. Each entry is the previous start plus the
        /// previous width; e.g. field 1 starts at 10 because field 0 is 10 wide. The tRecBuffer
        /// setter does not read this table; it finds positions by summing tFieldLength widths, so
        /// this table and tFieldLength must change together.
        /// </summary>
        public System.Int16 tFieldStartPosition(System.Int16 fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0: { return 0; }
                case 1: { return 10; }
                case 2: { return 25; }
                case 3: { return 30; }
                case 4: { return 35; }
                case 5: { return 40; }
                case 6: { return 45; }
                case 7: { return 54; }
                case 8: { return 63; }
                case 9: { return 72; }
                case 10: { return 81; }
                case 11: { return 90; }
                case 12: { return 99; }
                case 13: { return 108; }
                case 14: { return 113; }
                case 15: { return 114; }
                case 16: { return 124; }
                case 17: { return 138; }
                case 18: { return 152; }
                case 19: { return 172; }
                case 20: { return 175; }
                case 21: { return 200; }
                case 22: { return 202; }
                case 23: { return 212; }
                case 24: { return 218; }
                case 25: { return 243; }
                case 26: { return 247; }
                case 27: { return 252; }
                case 28: { return 266; }
                case 29: { return 280; }
                case 30: { return 300; }
                case 31: { return 303; }
                case 32: { return 328; }
                case 33: { return 330; }
                case 34: { return 340; }
                case 35: { return 346; }
                case 36: { return 371; }
                case 37: { return 375; }
                case 38: { return 380; }
                case 39: { return 385; }
                case 40: { return 386; }
                case 41: { return 436; }
                case 42: { return 496; }
                case 43: { return 521; }
                case 44: { return 546; }
                case 45: { return 571; }
                case 46: { return 573; }
                case 47: { return 583; }
                case 48: { return 591; }
                case 49: { return 595; }
                case 50: { return 602; }
                case 51: { return 610; }
                case 52: { return 614; }
                case 53: { return 621; }
                case 54: { return 629; }
                case 55: { return 636; }
                case 56: { return 638; }
                case 57: { return 640; }
                case 58: { return 642; }
                case 59: { return 644; }
                // An unknown index returns 0, the same as field 0, so this result cannot reveal a
                // bad index.
                default: { return 0; }
            }
        }

        /// <summary>
        /// Width of each field in characters. These widths drive both building and parsing of
        /// tRecBuffer and match the limit inside each property setter. Together they sum to 1121,
        /// the value of _fixedRecordLength.
        /// </summary>
        public System.Int16 tFieldLength(System.Int16 fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0: { return 10; }
                case 1: { return 15; }
                case 2: { return 5; }
                case 3: { return 5; }
                case 4: { return 5; }
                case 5: { return 5; }
                case 6: { return 9; }
                case 7: { return 9; }
                case 8: { return 9; }
                case 9: { return 9; }
                case 10: { return 9; }
                case 11: { return 9; }
                case 12: { return 9; }
                case 13: { return 5; }
                case 14: { return 1; }
                case 15: { return 10; }
                case 16: { return 14; }
                case 17: { return 14; }
                case 18: { return 20; }
                case 19: { return 3; }
                case 20: { return 25; }
                case 21: { return 2; }
                case 22: { return 10; }
                case 23: { return 6; }
                case 24: { return 25; }
                case 25: { return 4; }
                case 26: { return 5; }
                case 27: { return 14; }
                case 28: { return 14; }
                case 29: { return 20; }
                case 30: { return 3; }
                case 31: { return 25; }
                case 32: { return 2; }
                case 33: { return 10; }
                case 34: { return 6; }
                case 35: { return 25; }
                case 36: { return 4; }
                case 37: { return 5; }
                case 38: { return 5; }
                case 39: { return 1; }
                case 40: { return 50; }
                case 41: { return 60; }
                case 42: { return 25; }
                case 43: { return 25; }
                case 44: { return 25; }
                case 45: { return 2; }
                case 46: { return 10; }
                case 47: { return 8; }
                case 48: { return 4; }
                case 49: { return 7; }
                case 50: { return 8; }
                case 51: { return 4; }
                case 52: { return 7; }
                case 53: { return 8; }
                case 54: { return 7; }
                case 55: { return 2; }
                case 56: { return 2; }
                case 57: { return 2; }
                case 58: { return 2; }
                // Start 644 plus width 477 gives the 1121-character record length.
                case 59: { return 477; }
                // Unknown indexes return 0. The tRecBuffer accessors never pass one, because they
                // loop only from 0 to tFieldCount - 1.
                default: { return 0; }
            }
        }

        /// <summary>
        /// Returns the stored property value. It is trimmed or padded according to the
        /// AutoTrimFields setting in force when it was assigned. Unknown indexes return an empty
        /// string.
        /// </summary>
        public System.String tGetFieldValue(System.Int16 fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0: { return this.AgencyCode; }
                case 1: { return this.AgencyNumber; }
                case 2: { return this.primaryServiceType; }
                case 3: { return this.levelOfService; }
                case 4: { return this.organizationalType; }
                case 5: { return this.agencyStatus; }
                case 6: { return this.squareMiles; }
                case 7: { return this.population; }
                case 8: { return this.ems911Calls; }
                case 9: { return this.emsDispatches; }
                case 10: { return this.emsTransports; }
                case 11: { return this.emsPatientContact; }
                case 12: { return this.emsBillableCalls; }
                case 13: { return this.timeZone; }
                case 14: { return this.daylightSavingsTimeYN; }
                case 15: { return this.NationalProviderID; }
                case 16: { return this.contactFirst; }
                case 17: { return this.contactMiddle; }
                case 18: { return this.contactLast; }
                case 19: { return this.contactJur; }
                case 20: { return this.contactCity; }
                case 21: { return this.contactState; }
                case 22: { return this.contactZip; }
                case 23: { return this.contactStreetNum; }
                case 24: { return this.contactStreetName; }
                case 25: { return this.contactStreetSuf; }
                case 26: { return this.contactStreetApt; }
                case 27: { return this.directorFirst; }
                case 28: { return this.directorMiddle; }
                case 29: { return this.directorLast; }
                case 30: { return this.directorJur; }
                case 31: { return this.directorCity; }
                case 32: { return this.directorState; }
                case 33: { return this.directorZip; }
                case 34: { return this.directorStreetNum; }
                case 35: { return this.directorStreetName; }
                case 36: { return this.directorStreetSuf; }
                case 37: { return this.directorStreetApt; }
                case 38: { return this.directorSpeciality; }
                case 39: { return this.billingStatusYN; }
                case 40: { return this.EMDVendor; }
                case 41: { return this.MailingName; }
                case 42: { return this.MailingAddress1; }
                case 43: { return this.MailingAddress2; }
                case 44: { return this.MailingCity; }
                case 45: { return this.MailingState; }
                case 46: { return this.MailingZip; }
                case 47: { return this.CreatedDate; }
                case 48: { return this.CreatedTime; }
                case 49: { return this.CreatedID; }
                case 50: { return this.modifiedDate; }
                case 51: { return this.modifiedTime; }
                case 52: { return this.modifiedID; }
                case 53: { return this.NemsisExportDate; }
                case 54: { return this.NemsisExportBy; }
                case 55: { return this.directorStreetPreDir; }
                case 56: { return this.directorStreetPostDir; }
                case 57: { return this.contactStreetPreDir; }
                case 58: { return this.contactStreetPostDir; }
                case 59: { return this.filler; }
                default: { return ""; }
            }
        }

        /// <summary>
        /// Writes through the property setter, so truncation and trimming or padding apply just as
        /// with direct assignment. A null fieldValue throws from the setter's Length check. An
        /// index outside 0 to 59 matches no case and is ignored without error.
        /// </summary>
        public void tSetFieldValue(System.Int16 fieldNumber, System.String fieldValue)
        {
            switch (fieldNumber)
            {
                case 0:
                    {
                        this.AgencyCode = fieldValue;
                        break;
                    }
                case 1:
                    {
                        this.AgencyNumber = fieldValue;
                        break;
                    }
                case 2:
                    {
                        this.primaryServiceType = fieldValue;
                        break;
                    }
                case 3:
                    {
                        this.levelOfService = fieldValue;
                        break;
                    }
                case 4:
                    {
                        this.organizationalType = fieldValue;
                        break;
                    }
                case 5:
                    {
                        this.agencyStatus = fieldValue;
                        break;
                    }
                case 6:
                    {
                        this.squareMiles = fieldValue;
                        break;
                    }
                case 7:
                    {
                        this.population = fieldValue;
                        break;
                    }
                case 8:
                    {
                        this.ems911Calls = fieldValue;
                        break;
                    }
                case 9:
                    {
                        this.emsDispatches = fieldValue;
                        break;
                    }
                case 10:
                    {
                        this.emsTransports = fieldValue;
                        break;
                    }
                case 11:
                    {
                        this.emsPatientContact = fieldValue;
                        break;
                    }
                case 12:
                    {
                        this.emsBillableCalls = fieldValue;
                        break;
                    }
                case 13:
                    {
                        this.timeZone = fieldValue;
                        break;
                    }
                case 14:
                    {
                        this.daylightSavingsTimeYN = fieldValue;
                        break;
                    }
                case 15:
                    {
                        this.NationalProviderID = fieldValue;
                        break;
                    }
                case 16:
                    {
                        this.contactFirst = fieldValue;
                        break;
                    }
                case 17:
                    {
                        this.contactMiddle = fieldValue;
                        break;
                    }
                case 18:
                    {
                        this.contactLast = fieldValue;
                        break;
                    }
                case 19:
                    {
                        this.contactJur = fieldValue;
                        break;
                    }
                case 20:
                    {
                        this.contactCity = fieldValue;
                        break;
                    }
                case 21:
                    {
                        this.contactState = fieldValue;
                        break;
                    }
                case 22:
                    {
                        this.contactZip = fieldValue;
                        break;
                    }
                case 23:
                    {
                        this.contactStreetNum = fieldValue;
                        break;
                    }
                case 24:
                    {
                        this.contactStreetName = fieldValue;
                        break;
                    }
                case 25:
                    {
                        this.contactStreetSuf = fieldValue;
                        break;
                    }
                case 26:
                    {
                        this.contactStreetApt = fieldValue;
                        break;
                    }
                case 27:
                    {
                        this.directorFirst = fieldValue;
                        break;
                    }
                case 28:
                    {
                        this.directorMiddle = fieldValue;
                        break;
                    }
                case 29:
                    {
                        this.directorLast = fieldValue;
                        break;
                    }
                case 30:
                    {
                        this.directorJur = fieldValue;
                        break;
                    }
                case 31:
                    {
                        this.directorCity = fieldValue;
                        break;
                    }
                case 32:
                    {
                        this.directorState = fieldValue;
                        break;
                    }
                case 33:
                    {
                        this.directorZip = fieldValue;
                        break;
                    }
                case 34:
                    {
                        this.directorStreetNum = fieldValue;
                        break;
                    }
                case 35:
                    {
                        this.directorStreetName = fieldValue;
                        break;
                    }
                case 36:
                    {
                        this.directorStreetSuf = fieldValue;
                        break;
                    }
                case 37:
                    {
                        this.directorStreetApt = fieldValue;
                        break;
                    }
                case 38:
                    {
                        this.directorSpeciality = fieldValue;
                        break;
                    }
                case 39:
                    {
                        this.billingStatusYN = fieldValue;
                        break;
                    }
                case 40:
                    {
                        this.EMDVendor = fieldValue;
                        break;
                    }
                case 41:
                    {
                        this.MailingName = fieldValue;
                        break;
                    }
                case 42:
                    {
                        this.MailingAddress1 = fieldValue;
                        break;
                    }
                case 43:
                    {
                        this.MailingAddress2 = fieldValue;
                        break;
                    }
                case 44:
                    {
                        this.MailingCity = fieldValue;
                        break;
                    }
                case 45:
                    {
                        this.MailingState = fieldValue;
                        break;
                    }
                case 46:
                    {
                        this.MailingZip = fieldValue;
                        break;
                    }
                case 47:
                    {
                        this.CreatedDate = fieldValue;
                        break;
                    }
                case 48:
                    {
                        this.CreatedTime = fieldValue;
                        break;
                    }
                case 49:
                    {
                        this.CreatedID = fieldValue;
                        break;
                    }
                case 50:
                    {
                        this.modifiedDate = fieldValue;
                        break;
                    }
                case 51:
                    {
                        this.modifiedTime = fieldValue;
                        break;
                    }
                case 52:
                    {
                        this.modifiedID = fieldValue;
                        break;
                    }
                case 53:
                    {
                        this.NemsisExportDate = fieldValue;
                        break;
                    }
                case 54:
                    {
                        this.NemsisExportBy = fieldValue;
                        break;
                    }
                case 55:
                    {
                        this.directorStreetPreDir = fieldValue;
                        break;
                    }
                case 56:
                    {
                        this.directorStreetPostDir = fieldValue;
                        break;
                    }
                case 57:
                    {
                        this.contactStreetPreDir = fieldValue;
                        break;
                    }
                case 58:
                    {
                        this.contactStreetPostDir = fieldValue;
                        break;
                    }
                case 59:
                    {
                        this.filler = fieldValue;
                        break;
                    }
            }
        }

        /// <summary>
        /// Blanks every field through its setter. The result is empty strings when AutoTrimFields
        /// is on, or full-width runs of spaces when it is off. Either way, tRecBuffer then yields
        /// 1121 spaces.
        /// </summary>
        public void tClearRec()
        {
            for (System.Int16 i = 0; i <= (this.tFieldCount - 1); i++)
            {
                this.tSetFieldValue(i, "");
            }
        }

        /// <summary>
        /// Copies another instance's values by reading its tRecBuffer text and parsing that text
        /// here. The values are therefore re-stored under this instance's AutoTrimFields setting,
        /// not the source's.
        /// </summary>
        public void tClone(object sourceRecObj)
        {
            try
            {
                // A null source clears this record instead of throwing.
                if (!(sourceRecObj == null))
                {
                    // Compares only the simple type name, not namespace or assembly. A different
                    // type with the same name passes this test, but reading the value through this
                    // type's PropertyInfo then throws, and the catch below clears the record.
                    if ((sourceRecObj.GetType().Name == this.GetType().Name))
                    {
                        // Reflection calls the source's tRecBuffer getter, which rebuilds the full
                        // 1121-character text. The assignment then parses that text back into this
                        // instance's fields.
                        this.tRecBuffer = ((string)(this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null)));
                    }
                    else
                    {
                        // Any other type clears the record.
                        this.tRecBuffer = "";
                    }
                }
                else
                {
                    this.tRecBuffer = "";
                }
            }
            catch
            {
                // Any failure while reading or parsing ends with every field blanked, not with a
                // partial copy.
                this.tRecBuffer = "";
            }
        }

        /// <summary>
        /// Applies the AutoTrimFields rule to a value no longer than fieldLength. With width 5, "
        /// ab " becomes "ab" when trimming and " ab  " when not.
        /// </summary>
        private System.String GetAutoTrimmedField(System.String fieldValue, System.Int16 fieldLength)
        {
            if (this._autoTrimFields)
            {
                // Trim strips whitespace at both ends, so leading spaces in a field are lost as
                // well as trailing ones.
                return fieldValue.Trim();
            }
            else
            {
                return fieldValue.PadRight(fieldLength);
            }
        }

        /// <summary>
        /// Must run before the AddToRecord calls; otherwise text from the previous read would be
        /// prepended to the new record.
        /// </summary>
        private void PrepAddToRecord()
        {
            this._recordToBuild = "";
        }

        /// <summary>
        /// A positive fieldLength pads the field to that width; zero or a negative value appends it
        /// unchanged. The tRecBuffer getter passes -1 because it pads the value itself. Padding
        /// never shortens a field longer than the width.
        /// </summary>
        private void AddToRecord(System.String field, Int16 fieldLength)
        {
            if (fieldLength > 0)
            {
                this._recordToBuild = (this._recordToBuild + field.PadRight(fieldLength));
            }
            else
            {
                this._recordToBuild = (this._recordToBuild + field);
            }
        }

        /// <summary>
        /// The cursor starts at 1 because GetField treats it as 1-based and subtracts one before
        /// calling Substring.
        /// </summary>
        private void PrepGetField(System.String entireRecord)
        {
            this._recordToSplit = entireRecord;
            this._nextStartField = 1;
        }

        /// <summary>
        /// Returns the next fieldLength characters and advances the cursor; a fieldLength of 0 or
        /// less takes everything that remains. Once the cursor is -1, every later call returns an
        /// empty string.
        /// </summary>
        private System.String GetField(Int16 fieldLength)
        {
            string _field = "";
            try
            {
                if (this._nextStartField > 0)
                {
                    if (fieldLength > 0)
                    {
                        // Example: cursor 11 with length 15 takes offsets 10 through 24 and moves
                        // the cursor to 26.
                        _field = this._recordToSplit.Substring((this._nextStartField - 1), fieldLength);
                        this._nextStartField = (short)(this._nextStartField + fieldLength);
                        // A cursor past the end means the record is used up. A 30-character record
                        // ends after field 2 (offsets 25 to 29); the cursor becomes 31, then -1,
                        // and fields 3 onward get empty strings.
                        if (this._nextStartField > this._recordToSplit.Length)
                        {
                            this._nextStartField = -1;
                        }
                    }
                    else
                    {
                        // Remainder case. Nothing can follow it, so the cursor is closed.
                        _field = this._recordToSplit.Substring((this._nextStartField - 1));
                        this._nextStartField = -1;
                    }
                }
            }
            catch
            {
                // Substring throws when the record is too short to hold the whole field, or when
                // the record is null. That field and all later ones come back empty. E.g. with a
                // 28-character record, field 2 gets "" because offsets 25 to 29 are not all
                // present.
                this._nextStartField = -1;
                return "";
            }
            return _field;
        }

        /// <summary>
        /// Pads a buffer shorter than smallestLength with spaces to exactly that length. A longer
        /// or equal buffer is returned as is, so smallestLength is a minimum, not a cap. A
        /// smallestLength of 0 or less returns the buffer unchanged.
        /// </summary>
        private System.String GetRecord(System.Int16 smallestLength)
        {
            string _record = "";
            if ((this._recordToBuild.Length < smallestLength))
            {
                if ((smallestLength > 0))
                {
                    _record = this._recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
                }
                else
                {
                    _record = this._recordToBuild;
                }
            }
            else
            {
                _record = this._recordToBuild;
            }
            return _record;
        }

        /// <summary>
        /// Loop bound for tClearRec and both tRecBuffer accessors. It must agree with the switch
        /// tables, which cover indexes 0 to 59.
        /// </summary>
        public System.Int32 tFieldCount
        {
            get { return this._fieldCount; }
        }

        /// <summary>
        /// Passed to GetRecord as the minimum length of the built record.
        /// </summary>
        public System.Int16 tFixedRecLen
        {
            get { return this._fixedRecordLength; }
        }

        /// <summary>
        /// Reading builds the record fresh from the current property values. Writing splits the
        /// string by field widths and assigns each slice through its setter, so the setter rules
        /// apply to parsed data too.
        /// </summary>
        public System.String tRecBuffer
        {
            get
            {
                // Resets the shared build buffer so each read starts from empty.
                this.PrepAddToRecord();
                for (System.Int16 i = 0; i <= (this.tFieldCount - 1); i++)
                {
                    // No field in this class is named VarPortion, so every field takes this padded
                    // branch. The other branch would append a value without padding.
                    if (this.tFieldName(i) != "VarPortion")
                    {
                        // The setters keep each value within its width, so padding makes each
                        // piece exactly that wide and the pieces line up with tFieldStartPosition.
                        // E.g. AgencyNumber "42" fills columns 10 to 24 as "42" plus 13 spaces.
                        this.AddToRecord(this.tGetFieldValue(i).PadRight(this.tFieldLength(i)), -1);
                    }
                    else if (this.tFieldName(i) == "VarPortion")
                    {
                        this.AddToRecord(this.tGetFieldValue(i), -1);
                    }
                }
                // The padded pieces already total 1121 characters, so GetRecord returns the buffer
                // as built.
                return this.GetRecord(this.tFixedRecLen);
            }
            set
            {
                // Input longer than 1121 characters has its tail ignored, because the fields
                // consume exactly 1121. Shorter input leaves the later fields empty.
                this.PrepGetField(value);
                for (System.Int16 i = 0; i <= (this.tFieldCount - 1); i++)
                {
                    if (this.tFieldName(i) != "VarPortion")
                    {
                        // Each slice is exactly the field width, so the setter never truncates it;
                        // it only trims or keeps it according to AutoTrimFields. An empty slice
                        // from a used-up cursor becomes "" or a run of spaces.
                        this.tSetFieldValue(i, this.GetField(this.tFieldLength(i)));
                    }
                    else if (this.tFieldName(i) == "VarPortion")
                    {
                        this.tSetFieldValue(i, this.GetField(-1));
                    }
                }
            }
        }

        /// <summary>
        /// 1121 is 644 plus 477, the start plus width of the last field.
        /// </summary>
        private Int16 _fixedRecordLength = 1121;
        /// <summary>
        /// 60 fields, indexes 0 to 59.
        /// </summary>
        private Int32 _fieldCount = 60;

        #endregion Auto-Generated Method(s)

        #region Property Fields

        /// <summary>
        /// Backing fields start as empty strings, not padded. A fresh instance therefore returns ""
        /// from every getter until a value is set, whatever AutoTrimFields holds, while tRecBuffer
        /// still pads them on output.
        /// </summary>
        private System.String _agencyCode = "";
        private System.String _agencyNumber = "";
        private System.String _primaryServiceType = "";
        private System.String _levelOfService = "";
        private System.String _organizationalType = "";
        private System.String _agencyStatus = "";
        private System.String _squareMiles = "";
        private System.String _population = "";
        private System.String _ems911Calls = "";
        private System.String _emsDispatches = "";
        private System.String _emsTransports = "";
        private System.String _emsPatientContact = "";
        private System.String _emsBillableCalls = "";
        private System.String _timeZone = "";
        private System.String _daylightSavingsTimeYN = "";
        private System.String _nationalProviderID = "";
        private System.String _contactFirst = "";
        private System.String _contactMiddle = "";
        private System.String _contactLast = "";
        private System.String _contactJur = "";
        private System.String _contactCity = "";
        private System.String _contactState = "";
        private System.String _contactZip = "";
        private System.String _contactStreetNum = "";
        private System.String _contactStreetName = "";
        private System.String _contactStreetSuf = "";
        private System.String _contactStreetApt = "";
        private System.String _directorFirst = "";
        private System.String _directorMiddle = "";
        private System.String _directorLast = "";
        private System.String _directorJur = "";
        private System.String _directorCity = "";
        private System.String _directorState = "";
        private System.String _directorZip = "";
        private System.String _directorStreetNum = "";
        private System.String _directorStreetName = "";
        private System.String _directorStreetSuf = "";
        private System.String _directorStreetApt = "";
        private System.String _directorSpeciality = "";
        private System.String _billingStatusYN = "";
        private System.String _eMDVendor = "";
        private System.String _mailingName = "";
        private System.String _mailingAddress1 = "";
        private System.String _mailingAddress2 = "";
        private System.String _mailingCity = "";
        private System.String _mailingState = "";
        private System.String _mailingZip = "";
        private System.String _createdDate = "";
        private System.String _createdTime = "";
        private System.String _createdID = "";
        private System.String _modifiedDate = "";
        private System.String _modifiedTime = "";
        private System.String _modifiedID = "";
        private System.String _nemsisExportDate = "";
        private System.String _nemsisExportBy = "";
        private System.String _directorStreetPreDir = "";
        private System.String _directorStreetPostDir = "";
        private System.String _contactStreetPreDir = "";
        private System.String _contactStreetPostDir = "";
        private System.String _filler = "";

        #endregion Property Fields


        /// <summary>
        /// Every property below follows this pattern. Input longer than the width is cut to the
        /// width without trimming; shorter or equal input goes through GetAutoTrimmedField. With
        /// AutoTrimFields on, " ABCDEFGHIJK" is stored as " ABCDEFGHI" with its leading space,
        /// while " ABC " becomes "ABC". A null value throws when its Length is read.
        /// </summary>
        public System.String AgencyCode
        {
            get { return this._agencyCode; }
            set
            {
                if (value.Length > 10)
                {
                    this._agencyCode = value.Substring(0, 10);
                }
                else
                {
                    // Width 10 here matches tFieldLength(0).
                    this._agencyCode = this.GetAutoTrimmedField(value, 10);
                }
            }
        }

        /// <summary>
        /// Width 15, columns 10 to 24 of the record, matching tFieldLength(1).
        /// </summary>
        public System.String AgencyNumber
        {
            get { return this._agencyNumber; }
            set
            {
                if (value.Length > 15)
                {
                    this._agencyNumber = value.Substring(0, 15);
                }
                else
                {
                    this._agencyNumber = this.GetAutoTrimmedField(value, 15);
                }
            }
        }

        public System.String primaryServiceType
        {
            get { return this._primaryServiceType; }
            set
            {
                if (value.Length > 5)
                {
                    this._primaryServiceType = value.Substring(0, 5);
                }
                else
                {
                    this._primaryServiceType = this.GetAutoTrimmedField(value, 5);
                }
            }
        }

        public System.String levelOfService
        {
            get { return this._levelOfService; }
            set
            {
                if (value.Length > 5)
                {
                    this._levelOfService = value.Substring(0, 5);
                }
                else
                {
                    this._levelOfService = this.GetAutoTrimmedField(value, 5);
                }
            }
        }

        public System.String organizationalType
        {
            get { return this._organizationalType; }
            set
            {
                if (value.Length > 5)
                {
                    this._organizationalType = value.Substring(0, 5);
                }
                else
                {
                    this._organizationalType = this.GetAutoTrimmedField(value, 5);
                }
            }
        }

        public System.String agencyStatus
        {
            get { return this._agencyStatus; }
            set
            {
                if (value.Length > 5)
                {
                    this._agencyStatus = value.Substring(0, 5);
                }
                else
                {
                    this._agencyStatus = this.GetAutoTrimmedField(value, 5);
                }
            }
        }

        /// <summary>
        /// Stored as text, not parsed or validated. A ten-digit number would keep only its first
        /// nine digits.
        /// </summary>
        public System.String squareMiles
        {
            get { return this._squareMiles; }
            set
            {
                if (value.Length > 9)
                {
                    this._squareMiles = value.Substring(0, 9);
                }
                else
                {
                    this._squareMiles = this.GetAutoTrimmedField(value, 9);
                }
            }
        }

        public System.String population
        {
            get { return this._population; }
            set
            {
                if (value.Length > 9)
                {
                    this._population = value.Substring(0, 9);
                }
                else
                {
                    this._population = this.GetAutoTrimmedField(value, 9);
                }
            }
        }

        public System.String ems911Calls
        {
            get { return this._ems911Calls; }
            set
            {
                if (value.Length > 9)
                {
                    this._ems911Calls = value.Substring(0, 9);
                }
                else
                {
                    this._ems911Calls = this.GetAutoTrimmedField(value, 9);
                }
            }
        }

        public System.String emsDispatches
        {
            get { return this._emsDispatches; }
            set
            {
                if (value.Length > 9)
                {
                    this._emsDispatches = value.Substring(0, 9);
                }
                else
                {
                    this._emsDispatches = this.GetAutoTrimmedField(value, 9);
                }
            }
        }

        public System.String emsTransports
        {
            get { return this._emsTransports; }
            set
            {
                if (value.Length > 9)
                {
                    this._emsTransports = value.Substring(0, 9);
                }
                else
                {
                    this._emsTransports = this.GetAutoTrimmedField(value, 9);
                }
            }
        }

        public System.String emsPatientContact
        {
            get { return this._emsPatientContact; }
            set
            {
                if (value.Length > 9)
                {
                    this._emsPatientContact = value.Substring(0, 9);
                }
                else
                {
                    this._emsPatientContact = this.GetAutoTrimmedField(value, 9);
                }
            }
        }

        public System.String emsBillableCalls
        {
            get { return this._emsBillableCalls; }
            set
            {
                if (value.Length > 9)
                {
                    this._emsBillableCalls = value.Substring(0, 9);
                }
                else
                {
                    this._emsBillableCalls = this.GetAutoTrimmedField(value, 9);
                }
            }
        }

        public System.String timeZone
        {
            get { return this._timeZone; }
            set
            {
                if (value.Length > 5)
                {
                    this._timeZone = value.Substring(0, 5);
                }
                else
                {
                    this._timeZone = this.GetAutoTrimmedField(value, 5);
                }
            }
        }

        /// <summary>
        /// One-character field at column 113. Longer input keeps only its first character, e.g.
        /// "Yes" is stored as "Y".
        /// </summary>
        public System.String daylightSavingsTimeYN
        {
            get { return this._daylightSavingsTimeYN; }
            set
            {
                if (value.Length > 1)
                {
                    this._daylightSavingsTimeYN = value.Substring(0, 1);
                }
                else
                {
                    this._daylightSavingsTimeYN = this.GetAutoTrimmedField(value, 1);
                }
            }
        }

        /// <summary>
        /// Width 10 at column 114. Longer values lose their tail rather than being rejected.
        /// </summary>
        public System.String NationalProviderID
        {
            get { return this._nationalProviderID; }
            set
            {
                if (value.Length > 10)
                {
                    this._nationalProviderID = value.Substring(0, 10);
                }
                else
                {
                    this._nationalProviderID = this.GetAutoTrimmedField(value, 10);
                }
            }
        }

        public System.String contactFirst
        {
            get { return this._contactFirst; }
            set
            {
                if (value.Length > 14)
                {
                    this._contactFirst = value.Substring(0, 14);
                }
                else
                {
                    this._contactFirst = this.GetAutoTrimmedField(value, 14);
                }
            }
        }

        public System.String contactMiddle
        {
            get { return this._contactMiddle; }
            set
            {
                if (value.Length > 14)
                {
                    this._contactMiddle = value.Substring(0, 14);
                }
                else
                {
                    this._contactMiddle = this.GetAutoTrimmedField(value, 14);
                }
            }
        }

        public System.String contactLast
        {
            get { return this._contactLast; }
            set
            {
                if (value.Length > 20)
                {
                    this._contactLast = value.Substring(0, 20);
                }
                else
                {
                    this._contactLast = this.GetAutoTrimmedField(value, 20);
                }
            }
        }

        public System.String contactJur
        {
            get { return this._contactJur; }
            set
            {
                if (value.Length > 3)
                {
                    this._contactJur = value.Substring(0, 3);
                }
                else
                {
                    this._contactJur = this.GetAutoTrimmedField(value, 3);
                }
            }
        }

        public System.String contactCity
        {
            get { return this._contactCity; }
            set
            {
                if (value.Length > 25)
                {
                    this._contactCity = value.Substring(0, 25);
                }
                else
                {
                    this._contactCity = this.GetAutoTrimmedField(value, 25);
                }
            }
        }

        /// <summary>
        /// Two-character field at column 200. With AutoTrimFields off, a single letter is stored
        /// with one trailing space.
        /// </summary>
        public System.String contactState
        {
            get { return this._contactState; }
            set
            {
                if (value.Length > 2)
                {
                    this._contactState = value.Substring(0, 2);
                }
                else
                {
                    this._contactState = this.GetAutoTrimmedField(value, 2);
                }
            }
        }

        public System.String contactZip
        {
            get { return this._contactZip; }
            set
            {
                if (value.Length > 10)
                {
                    this._contactZip = value.Substring(0, 10);
                }
                else
                {
                    this._contactZip = this.GetAutoTrimmedField(value, 10);
                }
            }
        }

        public System.String contactStreetNum
        {
            get { return this._contactStreetNum; }
            set
            {
                if (value.Length > 6)
                {
                    this._contactStreetNum = value.Substring(0, 6);
                }
                else
                {
                    this._contactStreetNum = this.GetAutoTrimmedField(value, 6);
                }
            }
        }

        public System.String contactStreetName
        {
            get { return this._contactStreetName; }
            set
            {
                if (value.Length > 25)
                {
                    this._contactStreetName = value.Substring(0, 25);
                }
                else
                {
                    this._contactStreetName = this.GetAutoTrimmedField(value, 25);
                }
            }
        }

        public System.String contactStreetSuf
        {
            get { return this._contactStreetSuf; }
            set
            {
                if (value.Length > 4)
                {
                    this._contactStreetSuf = value.Substring(0, 4);
                }
                else
                {
                    this._contactStreetSuf = this.GetAutoTrimmedField(value, 4);
                }
            }
        }

        public System.String contactStreetApt
        {
            get { return this._contactStreetApt; }
            set
            {
                if (value.Length > 5)
                {
                    this._contactStreetApt = value.Substring(0, 5);
                }
                else
                {
                    this._contactStreetApt = this.GetAutoTrimmedField(value, 5);
                }
            }
        }

        public System.String directorFirst
        {
            get { return this._directorFirst; }
            set
            {
                if (value.Length > 14)
                {
                    this._directorFirst = value.Substring(0, 14);
                }
                else
                {
                    this._directorFirst = this.GetAutoTrimmedField(value, 14);
                }
            }
        }

        public System.String directorMiddle
        {
            get { return this._directorMiddle; }
            set
            {
                if (value.Length > 14)
                {
                    this._directorMiddle = value.Substring(0, 14);
                }
                else
                {
                    this._directorMiddle = this.GetAutoTrimmedField(value, 14);
                }
            }
        }

        public System.String directorLast
        {
            get { return this._directorLast; }
            set
            {
                if (value.Length > 20)
                {
                    this._directorLast = value.Substring(0, 20);
                }
                else
                {
                    this._directorLast = this.GetAutoTrimmedField(value, 20);
                }
            }
        }

        public System.String directorJur
        {
            get { return this._directorJur; }
            set
            {
                if (value.Length > 3)
                {
                    this._directorJur = value.Substring(0, 3);
                }
                else
                {
                    this._directorJur = this.GetAutoTrimmedField(value, 3);
                }
            }
        }

        public System.String directorCity
        {
            get { return this._directorCity; }
            set
            {
                if (value.Length > 25)
                {
                    this._directorCity = value.Substring(0, 25);
                }
                else
                {
                    this._directorCity = this.GetAutoTrimmedField(value, 25);
                }
            }
        }

        public System.String directorState
        {
            get { return this._directorState; }
            set
            {
                if (value.Length > 2)
                {
                    this._directorState = value.Substring(0, 2);
                }
                else
                {
                    this._directorState = this.GetAutoTrimmedField(value, 2);
                }
            }
        }

        public System.String directorZip
        {
            get { return this._directorZip; }
            set
            {
                if (value.Length > 10)
                {
                    this._directorZip = value.Substring(0, 10);
                }
                else
                {
                    this._directorZip = this.GetAutoTrimmedField(value, 10);
                }
            }
        }

        public System.String directorStreetNum
        {
            get { return this._directorStreetNum; }
            set
            {
                if (value.Length > 6)
                {
                    this._directorStreetNum = value.Substring(0, 6);
                }
                else
                {
                    this._directorStreetNum = this.GetAutoTrimmedField(value, 6);
                }
            }
        }

        public System.String directorStreetName
        {
            get { return this._directorStreetName; }
            set
            {
                if (value.Length > 25)
                {
                    this._directorStreetName = value.Substring(0, 25);
                }
                else
                {
                    this._directorStreetName = this.GetAutoTrimmedField(value, 25);
                }
            }
        }

        public System.String directorStreetSuf
        {
            get { return this._directorStreetSuf; }
            set
            {
                if (value.Length > 4)
                {
                    this._directorStreetSuf = value.Substring(0, 4);
                }
                else
                {
                    this._directorStreetSuf = this.GetAutoTrimmedField(value, 4);
                }
            }
        }

        public System.String directorStreetApt
        {
            get { return this._directorStreetApt; }
            set
            {
                if (value.Length > 5)
                {
                    this._directorStreetApt = value.Substring(0, 5);
                }
                else
                {
                    this._directorStreetApt = this.GetAutoTrimmedField(value, 5);
                }
            }
        }

        public System.String directorSpeciality
        {
            get { return this._directorSpeciality; }
            set
            {
                if (value.Length > 5)
                {
                    this._directorSpeciality = value.Substring(0, 5);
                }
                else
                {
                    this._directorSpeciality = this.GetAutoTrimmedField(value, 5);
                }
            }
        }

        /// <summary>
        /// One-character field at column 385, cut the same way as daylightSavingsTimeYN.
        /// </summary>
        public System.String billingStatusYN
        {
            get { return this._billingStatusYN; }
            set
            {
                if (value.Length > 1)
                {
                    this._billingStatusYN = value.Substring(0, 1);
                }
                else
                {
                    this._billingStatusYN = this.GetAutoTrimmedField(value, 1);
                }
            }
        }

        /// <summary>
        /// Width 50 at column 386.
        /// </summary>
        public System.String EMDVendor
        {
            get { return this._eMDVendor; }
            set
            {
                if (value.Length > 50)
                {
                    this._eMDVendor = value.Substring(0, 50);
                }
                else
                {
                    this._eMDVendor = this.GetAutoTrimmedField(value, 50);
                }
            }
        }

        /// <summary>
        /// Widest named field: 60 characters at column 436.
        /// </summary>
        public System.String MailingName
        {
            get { return this._mailingName; }
            set
            {
                if (value.Length > 60)
                {
                    this._mailingName = value.Substring(0, 60);
                }
                else
                {
                    this._mailingName = this.GetAutoTrimmedField(value, 60);
                }
            }
        }

        public System.String MailingAddress1
        {
            get { return this._mailingAddress1; }
            set
            {
                if (value.Length > 25)
                {
                    this._mailingAddress1 = value.Substring(0, 25);
                }
                else
                {
                    this._mailingAddress1 = this.GetAutoTrimmedField(value, 25);
                }
            }
        }

        public System.String MailingAddress2
        {
            get { return this._mailingAddress2; }
            set
            {
                if (value.Length > 25)
                {
                    this._mailingAddress2 = value.Substring(0, 25);
                }
                else
                {
                    this._mailingAddress2 = this.GetAutoTrimmedField(value, 25);
                }
            }
        }

        public System.String MailingCity
        {
            get { return this._mailingCity; }
            set
            {
                if (value.Length > 25)
                {
                    this._mailingCity = value.Substring(0, 25);
                }
                else
                {
                    this._mailingCity = this.GetAutoTrimmedField(value, 25);
                }
            }
        }

        public System.String MailingState
        {
            get { return this._mailingState; }
            set
            {
                if (value.Length > 2)
                {
                    this._mailingState = value.Substring(0, 2);
                }
                else
                {
                    this._mailingState = this.GetAutoTrimmedField(value, 2);
                }
            }
        }

        public System.String MailingZip
        {
            get { return this._mailingZip; }
            set
            {
                if (value.Length > 10)
                {
                    this._mailingZip = value.Substring(0, 10);
                }
                else
                {
                    this._mailingZip = this.GetAutoTrimmedField(value, 10);
                }
            }
        }

        /// <summary>
        /// Width 8 at column 583. The value is kept as plain text with no date format check.
        /// </summary>
        public System.String CreatedDate
        {
            get { return this._createdDate; }
            set
            {
                if (value.Length > 8)
                {
                    this._createdDate = value.Substring(0, 8);
                }
                else
                {
                    this._createdDate = this.GetAutoTrimmedField(value, 8);
                }
            }
        }

        /// <summary>
        /// Width 4 at column 591, also unchecked text.
        /// </summary>
        public System.String CreatedTime
        {
            get { return this._createdTime; }
            set
            {
                if (value.Length > 4)
                {
                    this._createdTime = value.Substring(0, 4);
                }
                else
                {
                    this._createdTime = this.GetAutoTrimmedField(value, 4);
                }
            }
        }

        public System.String CreatedID
        {
            get { return this._createdID; }
            set
            {
                if (value.Length > 7)
                {
                    this._createdID = value.Substring(0, 7);
                }
                else
                {
                    this._createdID = this.GetAutoTrimmedField(value, 7);
                }
            }
        }

        public System.String modifiedDate
        {
            get { return this._modifiedDate; }
            set
            {
                if (value.Length > 8)
                {
                    this._modifiedDate = value.Substring(0, 8);
                }
                else
                {
                    this._modifiedDate = this.GetAutoTrimmedField(value, 8);
                }
            }
        }

        public System.String modifiedTime
        {
            get { return this._modifiedTime; }
            set
            {
                if (value.Length > 4)
                {
                    this._modifiedTime = value.Substring(0, 4);
                }
                else
                {
                    this._modifiedTime = this.GetAutoTrimmedField(value, 4);
                }
            }
        }

        public System.String modifiedID
        {
            get { return this._modifiedID; }
            set
            {
                if (value.Length > 7)
                {
                    this._modifiedID = value.Substring(0, 7);
                }
                else
                {
                    this._modifiedID = this.GetAutoTrimmedField(value, 7);
                }
            }
        }

        /// <summary>
        /// Width 8 at column 621, kept as text like the other date fields.
        /// </summary>
        public System.String NemsisExportDate
        {
            get { return this._nemsisExportDate; }
            set
            {
                if (value.Length > 8)
                {
                    this._nemsisExportDate = value.Substring(0, 8);
                }
                else
                {
                    this._nemsisExportDate = this.GetAutoTrimmedField(value, 8);
                }
            }
        }

        public System.String NemsisExportBy
        {
            get { return this._nemsisExportBy; }
            set
            {
                if (value.Length > 7)
                {
                    this._nemsisExportBy = value.Substring(0, 7);
                }
                else
                {
                    this._nemsisExportBy = this.GetAutoTrimmedField(value, 7);
                }
            }
        }

        /// <summary>
        /// Stored at column 636, after the export fields rather than beside the other director
        /// address fields. Its position comes from index 55 in the tables, not from its meaning.
        /// </summary>
        public System.String directorStreetPreDir
        {
            get { return this._directorStreetPreDir; }
            set
            {
                if (value.Length > 2)
                {
                    this._directorStreetPreDir = value.Substring(0, 2);
                }
                else
                {
                    this._directorStreetPreDir = this.GetAutoTrimmedField(value, 2);
                }
            }
        }

        public System.String directorStreetPostDir
        {
            get { return this._directorStreetPostDir; }
            set
            {
                if (value.Length > 2)
                {
                    this._directorStreetPostDir = value.Substring(0, 2);
                }
                else
                {
                    this._directorStreetPostDir = this.GetAutoTrimmedField(value, 2);
                }
            }
        }

        public System.String contactStreetPreDir
        {
            get { return this._contactStreetPreDir; }
            set
            {
                if (value.Length > 2)
                {
                    this._contactStreetPreDir = value.Substring(0, 2);
                }
                else
                {
                    this._contactStreetPreDir = this.GetAutoTrimmedField(value, 2);
                }
            }
        }

        public System.String contactStreetPostDir
        {
            get { return this._contactStreetPostDir; }
            set
            {
                if (value.Length > 2)
                {
                    this._contactStreetPostDir = value.Substring(0, 2);
                }
                else
                {
                    this._contactStreetPostDir = this.GetAutoTrimmedField(value, 2);
                }
            }
        }

        /// <summary>
        /// Last field: 477 wide at column 644, ending the record at 1121. With AutoTrimFields off,
        /// an empty value is stored as 477 spaces.
        /// </summary>
        public System.String filler
        {
            get { return this._filler; }
            set
            {
                if (value.Length > 477)
                {
                    this._filler = value.Substring(0, 477);
                }
                else
                {
                    this._filler = this.GetAutoTrimmedField(value, 477);
                }
            }
        }
    }
}

#pragma warning restore 1591
