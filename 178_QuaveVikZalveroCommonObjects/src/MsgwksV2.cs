/*
 * Holds one fixed-width text record as string properties and converts between them and a single
 * string: 68 fixed fields fill character positions 0 to 499, and a variable portion runs to the
 * end. Reading tRecBuffer pads each fixed field to its table width and joins them in index order,
 * then appends VarPortion. Writing tRecBuffer walks the string with a one-based cursor, cuts each
 * field at its width and hands it to that field's property setter. The five index tables (name,
 * start, length, get, set) tie the loops to the properties, so they must agree at every index.
 */
using System;
using System.Reflection;
using QuaveVik.Zalvero.Common.Enumerations;

namespace QuaveVik.Zalvero.Common.Objects
{
    // Note:  Version 2 ZALVERO Common Objects are serializable.
    [Serializable]
    public class MsgwksV2 : IDisposable, IZalveroCommonObject
    {
        #region Member Variables

        /// <summary>
        /// Set only by Dispose(bool) and read only there, so repeated Dispose calls change nothing
        /// further; no other member checks it, and every property keeps working after disposal.
        /// </summary>
        private bool _disposed;

        /// <summary>
        /// The record being parsed by the tRecBuffer setter. PrepGetField stores it and each
        /// GetField call reads the next slice of it.
        /// </summary>
        private String _recordToSplit;
        /// <summary>
        /// One-based position of the next character GetField will read. A value of -1 marks the
        /// record as exhausted or unreadable; from then on every GetField returns an empty string
        /// until PrepGetField resets the cursor to 1.
        /// </summary>
        private Int16 _nextStartField;
        /// <summary>
        /// Accumulator for the tRecBuffer getter: PrepAddToRecord empties it, AddToRecord appends
        /// to it and GetRecord returns it, padded if it is too short.
        /// </summary>
        private String _recordToBuild;

        /// <summary>
        /// Equals the sum of the 68 fixed widths in tFieldLength: Filler, the last fixed field,
        /// starts at 391 and is 109 wide, ending at 500. VarPortion starts at this same offset.
        /// </summary>
        private Int16 _fixedRecordLength = 500;  // Length/size of the fixed portion of the record.
        /// <summary>
        /// Sets the range of the tRecBuffer loops to indexes 0 to 68, so the switch tables below
        /// need an entry at each of those indexes, with VarPortion last at 68.
        /// </summary>
        private Int32 _fieldCount = 69;          // Count of fields including fixed and variable portion.   

        /// <summary>
        /// Every backing field starts as an unpadded empty string, so the getters return empty
        /// values until a setter or tRecBuffer runs; the tRecBuffer getter still pads them to width
        /// when it builds a record.
        /// </summary>
        private string _wKSConnectType = String.Empty;
        private string _workstationID = String.Empty;
        private string _msgSvrIDRef = String.Empty;
        private string _unitIDRef = String.Empty;
        private string _workstationDesc = String.Empty;
        private string _iPAddress = String.Empty;
        private string _assignedORI = String.Empty;
        private string _routingAgency = String.Empty;
        private string _runMOBILEYN = String.Empty;
        private string _runServerYN = String.Empty;
        private string _numRMSINT = String.Empty;
        private string _numMPSINT = String.Empty;
        private string _numINVInt = String.Empty;
        private string _numFMSINT = String.Empty;
        private string _numStateIntMod = String.Empty;
        private string _runRMSSystemYN = String.Empty;
        private string _runMPSSystemYN = String.Empty;
        private string _runINVSystemYN = String.Empty;
        private string _runFMSSystemYN = String.Empty;
        private string _deviceIP = String.Empty;
        private string _termID = String.Empty;
        private string _lUNumber = String.Empty;
        private string _modifiedDate = String.Empty;
        private string _modifiedTime = String.Empty;
        private string _modifiedID = String.Empty;
        private string _useDynamicIPYN = String.Empty;
        private string _useDialUpYN = String.Empty;
        private string _useLANIP = String.Empty;
        private string _startLanUnitYN = String.Empty;
        private string _mobileRecStatus = String.Empty;
        private string _apsConnectPort = String.Empty;
        private string _apsListenPort = String.Empty;
        private string _stateLogonId = String.Empty;
        private string _statePassword = String.Empty;
        private string _numXAINT = String.Empty;
        private string _runHubYN = String.Empty;
        private string _msgSvrHubID = String.Empty;
        private string _numEMSInt = String.Empty;
        private string _txtToSpeechYN = String.Empty;
        private string _runEMSSystemYN = String.Empty;
        private string _runCivilSystemYN = String.Empty;
        private string _numCivilInt = String.Empty;
        private string _txtSpkMailNotificationYN = String.Empty;
        private string _txtSpkCaseMgmtYN = String.Empty;
        private string _txtSpkOwnStatusYN = String.Empty;
        private string _txtSpkOthersStatusYN = String.Empty;
        private string _txtSpkMailYN = String.Empty;
        private string _txtSpkChatYN = String.Empty;
        private string _txtSpkStateQryYN = String.Empty;
        private string _speechToTxtYN = String.Empty;
        private string _dlScanCommPortNotUsed = String.Empty;
        private string _dlScanCommSettings = String.Empty;
        private string _dlScanMethod = String.Empty;
        private string _dlScanCommPort = String.Empty;
        private string _machineIdentifier = String.Empty;
        private string _needsUpdate = String.Empty;
        private string _runAVLSystemYN = String.Empty;
        private string _numMailInt = String.Empty;
        private string _startHub = String.Empty;
        private string _startSuperHub = String.Empty;
        private string _numMOBINT = String.Empty;
        private string _useIPv6AddressYN = String.Empty;
        private string _iPv6Address = String.Empty;
        private string _useDeviceIPv6YN = String.Empty;
        private string _deviceIPv6 = String.Empty;
        private string _numFieldOpsInt = String.Empty;
        private string _numTellusInt = String.Empty;
        /// <summary>
        /// Covers the 109 characters from offset 391 to the end of the fixed portion; it is parsed
        /// and rebuilt like any other field, so text placed there survives a round trip through
        /// tRecBuffer.
        /// </summary>
        private string _filler = String.Empty;
        /// <summary>
        /// Everything after offset 500, held with no width limit, no padding and no trimming.
        /// </summary>
        private string _varPortion = String.Empty;

        #endregion

        #region Constructors/Destructors

        /// <summary>
        /// Leaves every field as an empty string; assign tRecBuffer or the individual properties to
        /// fill it.
        /// </summary>
        public MsgwksV2() { }

        /// <summary>
        /// The object releases nothing here beyond setting the disposed flag.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            // Tells the garbage collector not to run a finalizer for this object, following the
            // standard dispose pattern.
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// The disposing argument is never consulted; either path only sets _disposed the first
        /// time it runs.
        /// </summary>
        private void Dispose(Boolean disposing)
        {
            if (!_disposed)
            {
                // No managed or unmanaged resources are freed, because the class holds only
                // strings and numbers.
                _disposed = true;
            }
        }

        #endregion

        #region Properties

        /// <summary>
        /// Read by GetAutoTrimmedField on every fixed-field setter call, so it decides whether
        /// values shorter than their width are stored trimmed or padded with spaces.
        /// </summary>
        private bool _autoTrimFields = false;  // If true, all the specific field setters will call Trim for their "set" processing.

        /// <summary>
        /// Assigning tRecBuffer to itself builds the record from the current values and parses it
        /// back through every setter, so stored values follow the new mode. Turning the flag on
        /// turns 'AB' plus 8 spaces in the 10-wide MsgSvrIDRef into 'AB'; turning it off pads it
        /// back to 10. VarPortion passes through unchanged.
        /// </summary>
        public bool AutoTrimFields { get { return _autoTrimFields; } set { _autoTrimFields = value; tRecBuffer = tRecBuffer; } }

        // Note:  Field specific properties follow.

        public int tFieldCount { get { return _fieldCount; } }

        /// <summary>
        /// Passed by the tRecBuffer getter to GetRecord as the minimum length of the built record.
        /// </summary>
        public Int16 tFixedRecLen { get { return _fixedRecordLength; } }  // Length/size of the fixed portion of the record.

        /// <summary>
        /// The getter and setter cut and pad with the same widths in the same order, so a record
        /// read back after it is written gives the same fixed values, trimmed when AutoTrimFields
        /// is on.
        /// </summary>
        public String tRecBuffer
        {
            // Note:  This get() automatically pads out each field as needed as specified in the layout doc header.

            // Do NOT customize the get() or set() in any subclass.
            get
            {
                String localRecord = String.Empty;

                // Clears the accumulator left from any earlier build, so each read starts from an
                // empty string.
                PrepAddToRecord();

                // Visits indexes 0 to 68 in ascending order; the layout comes from this order
                // together with tFieldLength, and tFieldStartPosition is not consulted.
                for (Int16 fieldCounter = 0; fieldCounter <= (tFieldCount - 1); fieldCounter++)
                {
                    // VarPortion is recognised by the name tFieldName returns, not by its index.
                    // If that table entry were renamed, it would be padded like a fixed field, to
                    // 15884 characters.
                    if (tFieldName(fieldCounter) != "VarPortion")
                    {
                        // PadRight only lengthens a string, and setters already cut values to
                        // width, so each fixed field adds exactly its width; an empty
                        // WorkstationID, for instance, adds 15 spaces. The -1 makes AddToRecord
                        // append without padding a second time.
                        AddToRecord(tGetFieldValue(fieldCounter).PadRight(tFieldLength(fieldCounter)), -1);
                    }
                    else if (tFieldName(fieldCounter) == "VarPortion")
                    { AddToRecord(tGetFieldValue(fieldCounter), -1); }
                }

                // With every fixed value at most its width, the fixed fields total exactly 500
                // characters, so GetRecord returns the build unchanged, with VarPortion as its
                // tail.
                return GetRecord(tFixedRecLen);
            }

            // Note:  This set() assumes that all fields from the individual getters will have a proper length.
            // (i.e., it will not adjust the fields passed to it.

            // Do NOT customize the get() or set() in any subclass.
            set
            {
                // Stores the incoming string and places the read cursor on its first character. A
                // null value makes the first GetField fail, which leaves every field blank.
                PrepGetField(value);

                // Fields must be read in index order because GetField advances a shared cursor;
                // reading one out of order would shift every later field.
                for (Int16 fieldCounter = 0; fieldCounter <= (tFieldCount - 1); fieldCounter++)
                {
                    if (tFieldName(fieldCounter) != "VarPortion")
                    {
                        // Takes exactly tFieldLength characters from the cursor and passes them to
                        // the property setter. If the record ends inside a field, that field and
                        // all later ones come back empty. With 249 characters, NumXAINT (offset
                        // 248, width 2) cannot be cut, so it and every field after it are blank;
                        // with 250 characters it is still read.
                        tSetFieldValue(fieldCounter, GetField(tFieldLength(fieldCounter)));
                    }
                    else if (tFieldName(fieldCounter) == "VarPortion")
                    {
                        // A length of -1 makes GetField return everything from the cursor to the
                        // end. If the record is 500 characters or shorter, the cursor is already
                        // -1 by now, so VarPortion becomes empty.
                        tSetFieldValue(fieldCounter, GetField(-1));
                    }
                }
            }
        }

        /// <summary>
        /// Pattern shared by every fixed-field setter. A value longer than the width (1 here) is
        /// cut to its first characters without trimming; otherwise GetAutoTrimmedField pads it or
        /// trims it. A null value throws NullReferenceException at value.Length. The nullable cast
        /// only yields the Int16 width.
        /// </summary>
        public String WKSConnectType { get { return _wKSConnectType; } set { if (value.Length > 1) { _wKSConnectType = value.Substring(0, 1); } else { _wKSConnectType = GetAutoTrimmedField(value, ((short?)1).Value); } } }

        /// <summary>
        /// With AutoTrimFields off, 'WS01' is stored as 'WS01' plus 11 spaces; with it on, '  WS01'
        /// is stored as 'WS01'. A 20-character value keeps only its first 15 characters in either
        /// mode.
        /// </summary>
        public String WorkstationID { get { return _workstationID; } set { if (value.Length > 15) { _workstationID = value.Substring(0, 15); } else { _workstationID = GetAutoTrimmedField(value, ((short?)15).Value); } } }

        public String MsgSvrIDRef { get { return _msgSvrIDRef; } set { if (value.Length > 10) { _msgSvrIDRef = value.Substring(0, 10); } else { _msgSvrIDRef = GetAutoTrimmedField(value, ((short?)10).Value); } } }

        public String UnitIDRef { get { return _unitIDRef; } set { if (value.Length > 7) { _unitIDRef = value.Substring(0, 7); } else { _unitIDRef = GetAutoTrimmedField(value, ((short?)7).Value); } } }

        /// <summary>
        /// Apart from Filler, this is the widest fixed field. Because cutting comes before
        /// trimming, a 52-character value with two leading spaces keeps those spaces and loses its
        /// last two characters, even when AutoTrimFields is on.
        /// </summary>
        public String WorkstationDesc { get { return _workstationDesc; } set { if (value.Length > 50) { _workstationDesc = value.Substring(0, 50); } else { _workstationDesc = GetAutoTrimmedField(value, ((short?)50).Value); } } }

        public String IPAddress { get { return _iPAddress; } set { if (value.Length > 15) { _iPAddress = value.Substring(0, 15); } else { _iPAddress = GetAutoTrimmedField(value, ((short?)15).Value); } } }

        public String AssignedORI { get { return _assignedORI; } set { if (value.Length > 20) { _assignedORI = value.Substring(0, 20); } else { _assignedORI = GetAutoTrimmedField(value, ((short?)20).Value); } } }

        public String RoutingAgency { get { return _routingAgency; } set { if (value.Length > 20) { _routingAgency = value.Substring(0, 20); } else { _routingAgency = GetAutoTrimmedField(value, ((short?)20).Value); } } }

        /// <summary>
        /// One-character fields like this accept any single character; nothing in the setter limits
        /// which characters are allowed.
        /// </summary>
        public String RunMOBILEYN { get { return _runMOBILEYN; } set { if (value.Length > 1) { _runMOBILEYN = value.Substring(0, 1); } else { _runMOBILEYN = GetAutoTrimmedField(value, ((short?)1).Value); } } }

        public String RunServerYN { get { return _runServerYN; } set { if (value.Length > 1) { _runServerYN = value.Substring(0, 1); } else { _runServerYN = GetAutoTrimmedField(value, ((short?)1).Value); } } }

        /// <summary>
        /// Two-character fields are held as text; the setter neither converts nor range-checks them
        /// as numbers.
        /// </summary>
        public String NumRMSINT { get { return _numRMSINT; } set { if (value.Length > 2) { _numRMSINT = value.Substring(0, 2); } else { _numRMSINT = GetAutoTrimmedField(value, ((short?)2).Value); } } }

        public String NumMPSINT { get { return _numMPSINT; } set { if (value.Length > 2) { _numMPSINT = value.Substring(0, 2); } else { _numMPSINT = GetAutoTrimmedField(value, ((short?)2).Value); } } }

        public String NumINVInt { get { return _numINVInt; } set { if (value.Length > 2) { _numINVInt = value.Substring(0, 2); } else { _numINVInt = GetAutoTrimmedField(value, ((short?)2).Value); } } }

        public String NumFMSINT { get { return _numFMSINT; } set { if (value.Length > 2) { _numFMSINT = value.Substring(0, 2); } else { _numFMSINT = GetAutoTrimmedField(value, ((short?)2).Value); } } }

        public String NumStateIntMod { get { return _numStateIntMod; } set { if (value.Length > 2) { _numStateIntMod = value.Substring(0, 2); } else { _numStateIntMod = GetAutoTrimmedField(value, ((short?)2).Value); } } }

        public String RunRMSSystemYN { get { return _runRMSSystemYN; } set { if (value.Length > 1) { _runRMSSystemYN = value.Substring(0, 1); } else { _runRMSSystemYN = GetAutoTrimmedField(value, ((short?)1).Value); } } }

        public String RunMPSSystemYN { get { return _runMPSSystemYN; } set { if (value.Length > 1) { _runMPSSystemYN = value.Substring(0, 1); } else { _runMPSSystemYN = GetAutoTrimmedField(value, ((short?)1).Value); } } }

        public String RunINVSystemYN { get { return _runINVSystemYN; } set { if (value.Length > 1) { _runINVSystemYN = value.Substring(0, 1); } else { _runINVSystemYN = GetAutoTrimmedField(value, ((short?)1).Value); } } }

        public String RunFMSSystemYN { get { return _runFMSSystemYN; } set { if (value.Length > 1) { _runFMSSystemYN = value.Substring(0, 1); } else { _runFMSSystemYN = GetAutoTrimmedField(value, ((short?)1).Value); } } }

        public String DeviceIP { get { return _deviceIP; } set { if (value.Length > 15) { _deviceIP = value.Substring(0, 15); } else { _deviceIP = GetAutoTrimmedField(value, ((short?)15).Value); } } }

        public String TermID { get { return _termID; } set { if (value.Length > 15) { _termID = value.Substring(0, 15); } else { _termID = GetAutoTrimmedField(value, ((short?)15).Value); } } }

        public String LUNumber { get { return _lUNumber; } set { if (value.Length > 10) { _lUNumber = value.Substring(0, 10); } else { _lUNumber = GetAutoTrimmedField(value, ((short?)10).Value); } } }

        /// <summary>
        /// ModifiedDate is 8 wide and ModifiedTime 4 wide; these setters only limit length and do
        /// not check the content's format.
        /// </summary>
        public String ModifiedDate { get { return _modifiedDate; } set { if (value.Length > 8) { _modifiedDate = value.Substring(0, 8); } else { _modifiedDate = GetAutoTrimmedField(value, ((short?)8).Value); } } }

        public String ModifiedTime { get { return _modifiedTime; } set { if (value.Length > 4) { _modifiedTime = value.Substring(0, 4); } else { _modifiedTime = GetAutoTrimmedField(value, ((short?)4).Value); } } }

        public String ModifiedID { get { return _modifiedID; } set { if (value.Length > 7) { _modifiedID = value.Substring(0, 7); } else { _modifiedID = GetAutoTrimmedField(value, ((short?)7).Value); } } }

        public String UseDynamicIPYN { get { return _useDynamicIPYN; } set { if (value.Length > 1) { _useDynamicIPYN = value.Substring(0, 1); } else { _useDynamicIPYN = GetAutoTrimmedField(value, ((short?)1).Value); } } }

        public String UseDialUpYN { get { return _useDialUpYN; } set { if (value.Length > 1) { _useDialUpYN = value.Substring(0, 1); } else { _useDialUpYN = GetAutoTrimmedField(value, ((short?)1).Value); } } }

        public String UseLANIP { get { return _useLANIP; } set { if (value.Length > 1) { _useLANIP = value.Substring(0, 1); } else { _useLANIP = GetAutoTrimmedField(value, ((short?)1).Value); } } }

        public String StartLanUnitYN { get { return _startLanUnitYN; } set { if (value.Length > 1) { _startLanUnitYN = value.Substring(0, 1); } else { _startLanUnitYN = GetAutoTrimmedField(value, ((short?)1).Value); } } }

        public String MobileRecStatus { get { return _mobileRecStatus; } set { if (value.Length > 1) { _mobileRecStatus = value.Substring(0, 1); } else { _mobileRecStatus = GetAutoTrimmedField(value, ((short?)1).Value); } } }

        /// <summary>
        /// Port values are kept as text of up to 5 characters; no numeric conversion or range check
        /// happens here.
        /// </summary>
        public String ApsConnectPort { get { return _apsConnectPort; } set { if (value.Length > 5) { _apsConnectPort = value.Substring(0, 5); } else { _apsConnectPort = GetAutoTrimmedField(value, ((short?)5).Value); } } }

        public String ApsListenPort { get { return _apsListenPort; } set { if (value.Length > 5) { _apsListenPort = value.Substring(0, 5); } else { _apsListenPort = GetAutoTrimmedField(value, ((short?)5).Value); } } }

        public String StateLogonId { get { return _stateLogonId; } set { if (value.Length > 10) { _stateLogonId = value.Substring(0, 10); } else { _stateLogonId = GetAutoTrimmedField(value, ((short?)10).Value); } } }

        public String StatePassword { get { return _statePassword; } set { if (value.Length > 10) { _statePassword = value.Substring(0, 10); } else { _statePassword = GetAutoTrimmedField(value, ((short?)10).Value); } } }

        public String NumXAINT { get { return _numXAINT; } set { if (value.Length > 2) { _numXAINT = value.Substring(0, 2); } else { _numXAINT = GetAutoTrimmedField(value, ((short?)2).Value); } } }

        public String RunHubYN { get { return _runHubYN; } set { if (value.Length > 1) { _runHubYN = value.Substring(0, 1); } else { _runHubYN = GetAutoTrimmedField(value, ((short?)1).Value); } } }

        public String MsgSvrHubID { get { return _msgSvrHubID; } set { if (value.Length > 10) { _msgSvrHubID = value.Substring(0, 10); } else { _msgSvrHubID = GetAutoTrimmedField(value, ((short?)10).Value); } } }

        public String NumEMSInt { get { return _numEMSInt; } set { if (value.Length > 2) { _numEMSInt = value.Substring(0, 2); } else { _numEMSInt = GetAutoTrimmedField(value, ((short?)2).Value); } } }

        public String TxtToSpeechYN { get { return _txtToSpeechYN; } set { if (value.Length > 1) { _txtToSpeechYN = value.Substring(0, 1); } else { _txtToSpeechYN = GetAutoTrimmedField(value, ((short?)1).Value); } } }

        public String RunEMSSystemYN { get { return _runEMSSystemYN; } set { if (value.Length > 1) { _runEMSSystemYN = value.Substring(0, 1); } else { _runEMSSystemYN = GetAutoTrimmedField(value, ((short?)1).Value); } } }

        public String RunCivilSystemYN { get { return _runCivilSystemYN; } set { if (value.Length > 1) { _runCivilSystemYN = value.Substring(0, 1); } else { _runCivilSystemYN = GetAutoTrimmedField(value, ((short?)1).Value); } } }

        public String NumCivilInt { get { return _numCivilInt; } set { if (value.Length > 2) { _numCivilInt = value.Substring(0, 2); } else { _numCivilInt = GetAutoTrimmedField(value, ((short?)2).Value); } } }

        public String TxtSpkMailNotificationYN { get { return _txtSpkMailNotificationYN; } set { if (value.Length > 1) { _txtSpkMailNotificationYN = value.Substring(0, 1); } else { _txtSpkMailNotificationYN = GetAutoTrimmedField(value, ((short?)1).Value); } } }

        public String TxtSpkCaseMgmtYN { get { return _txtSpkCaseMgmtYN; } set { if (value.Length > 1) { _txtSpkCaseMgmtYN = value.Substring(0, 1); } else { _txtSpkCaseMgmtYN = GetAutoTrimmedField(value, ((short?)1).Value); } } }

        public String TxtSpkOwnStatusYN { get { return _txtSpkOwnStatusYN; } set { if (value.Length > 1) { _txtSpkOwnStatusYN = value.Substring(0, 1); } else { _txtSpkOwnStatusYN = GetAutoTrimmedField(value, ((short?)1).Value); } } }

        public String TxtSpkOthersStatusYN { get { return _txtSpkOthersStatusYN; } set { if (value.Length > 1) { _txtSpkOthersStatusYN = value.Substring(0, 1); } else { _txtSpkOthersStatusYN = GetAutoTrimmedField(value, ((short?)1).Value); } } }

        public String TxtSpkMailYN { get { return _txtSpkMailYN; } set { if (value.Length > 1) { _txtSpkMailYN = value.Substring(0, 1); } else { _txtSpkMailYN = GetAutoTrimmedField(value, ((short?)1).Value); } } }

        public String TxtSpkChatYN { get { return _txtSpkChatYN; } set { if (value.Length > 1) { _txtSpkChatYN = value.Substring(0, 1); } else { _txtSpkChatYN = GetAutoTrimmedField(value, ((short?)1).Value); } } }

        public String TxtSpkStateQryYN { get { return _txtSpkStateQryYN; } set { if (value.Length > 1) { _txtSpkStateQryYN = value.Substring(0, 1); } else { _txtSpkStateQryYN = GetAutoTrimmedField(value, ((short?)1).Value); } } }

        public String SpeechToTxtYN { get { return _speechToTxtYN; } set { if (value.Length > 1) { _speechToTxtYN = value.Substring(0, 1); } else { _speechToTxtYN = GetAutoTrimmedField(value, ((short?)1).Value); } } }

        public String DlScanCommPortNotUsed { get { return _dlScanCommPortNotUsed; } set { if (value.Length > 1) { _dlScanCommPortNotUsed = value.Substring(0, 1); } else { _dlScanCommPortNotUsed = GetAutoTrimmedField(value, ((short?)1).Value); } } }

        public String DlScanCommSettings { get { return _dlScanCommSettings; } set { if (value.Length > 15) { _dlScanCommSettings = value.Substring(0, 15); } else { _dlScanCommSettings = GetAutoTrimmedField(value, ((short?)15).Value); } } }

        public String DlScanMethod { get { return _dlScanMethod; } set { if (value.Length > 1) { _dlScanMethod = value.Substring(0, 1); } else { _dlScanMethod = GetAutoTrimmedField(value, ((short?)1).Value); } } }

        public String DlScanCommPort { get { return _dlScanCommPort; } set { if (value.Length > 2) { _dlScanCommPort = value.Substring(0, 2); } else { _dlScanCommPort = GetAutoTrimmedField(value, ((short?)2).Value); } } }

        public String MachineIdentifier { get { return _machineIdentifier; } set { if (value.Length > 4) { _machineIdentifier = value.Substring(0, 4); } else { _machineIdentifier = GetAutoTrimmedField(value, ((short?)4).Value); } } }

        public String NeedsUpdate { get { return _needsUpdate; } set { if (value.Length > 1) { _needsUpdate = value.Substring(0, 1); } else { _needsUpdate = GetAutoTrimmedField(value, ((short?)1).Value); } } }

        public String RunAVLSystemYN { get { return _runAVLSystemYN; } set { if (value.Length > 1) { _runAVLSystemYN = value.Substring(0, 1); } else { _runAVLSystemYN = GetAutoTrimmedField(value, ((short?)1).Value); } } }

        public String NumMailInt { get { return _numMailInt; } set { if (value.Length > 2) { _numMailInt = value.Substring(0, 2); } else { _numMailInt = GetAutoTrimmedField(value, ((short?)2).Value); } } }

        public String StartHub { get { return _startHub; } set { if (value.Length > 1) { _startHub = value.Substring(0, 1); } else { _startHub = GetAutoTrimmedField(value, ((short?)1).Value); } } }

        public String StartSuperHub { get { return _startSuperHub; } set { if (value.Length > 1) { _startSuperHub = value.Substring(0, 1); } else { _startSuperHub = GetAutoTrimmedField(value, ((short?)1).Value); } } }

        public String NumMOBINT { get { return _numMOBINT; } set { if (value.Length > 2) { _numMOBINT = value.Substring(0, 2); } else { _numMOBINT = GetAutoTrimmedField(value, ((short?)2).Value); } } }

        public String UseIPv6AddressYN { get { return _useIPv6AddressYN; } set { if (value.Length > 1) { _useIPv6AddressYN = value.Substring(0, 1); } else { _useIPv6AddressYN = GetAutoTrimmedField(value, ((short?)1).Value); } } }

        /// <summary>
        /// 39 characters is the length of the longest full textual IPv6 form: eight groups of four
        /// hex digits joined by seven colons. Longer input is cut, not rejected.
        /// </summary>
        public String IPv6Address { get { return _iPv6Address; } set { if (value.Length > 39) { _iPv6Address = value.Substring(0, 39); } else { _iPv6Address = GetAutoTrimmedField(value, ((short?)39).Value); } } }

        public String UseDeviceIPv6YN { get { return _useDeviceIPv6YN; } set { if (value.Length > 1) { _useDeviceIPv6YN = value.Substring(0, 1); } else { _useDeviceIPv6YN = GetAutoTrimmedField(value, ((short?)1).Value); } } }

        public String DeviceIPv6 { get { return _deviceIPv6; } set { if (value.Length > 39) { _deviceIPv6 = value.Substring(0, 39); } else { _deviceIPv6 = GetAutoTrimmedField(value, ((short?)39).Value); } } }

        public String NumFieldOpsInt { get { return _numFieldOpsInt; } set { if (value.Length > 2) { _numFieldOpsInt = value.Substring(0, 2); } else { _numFieldOpsInt = GetAutoTrimmedField(value, ((short?)2).Value); } } }

        public String NumTellusInt { get { return _numTellusInt; } set { if (value.Length > 2) { _numTellusInt = value.Substring(0, 2); } else { _numTellusInt = GetAutoTrimmedField(value, ((short?)2).Value); } } }

        /// <summary>
        /// Filler's 109 characters close the fixed portion at offset 500. Changing this width, or
        /// any other fixed width, moves VarPortion and every later field, so records built with the
        /// current widths would no longer parse.
        /// </summary>
        public String Filler { get { return _filler; } set { if (value.Length > 109) { _filler = value.Substring(0, 109); } else { _filler = GetAutoTrimmedField(value, ((short?)109).Value); } } }

        /// <summary>
        /// Unlike the fixed fields, this setter applies no width limit, padding or trimming, and
        /// AutoTrimFields has no effect on it. A null value is stored as is, and the tRecBuffer
        /// getter appends it as an empty string.
        /// </summary>
        public String VarPortion { get { return _varPortion; } set { _varPortion = value; } }  // Can include pipes ('|').

        #endregion

        #region Field Get/Set Methods

        /// <summary>
        /// Maps an index from 0 to 68 to its property name; any other index gives an empty string.
        /// The tRecBuffer loops rely on index 68 returning "VarPortion".
        /// </summary>
        public String tFieldName(Int16 fieldNumber)
        {
            switch (fieldNumber)
            {
                // Case values here must match the case values in the other four tables for the
                // same field, since the record loops pair them only by index.
                case 0:
                    return "WKSConnectType";
                case 1:
                    return "WorkstationID";
                case 2:
                    return "MsgSvrIDRef";
                case 3:
                    return "UnitIDRef";
                case 4:
                    return "WorkstationDesc";
                case 5:
                    return "IPAddress";
                case 6:
                    return "AssignedORI";
                case 7:
                    return "RoutingAgency";
                case 8:
                    return "RunMOBILEYN";
                case 9:
                    return "RunServerYN";
                case 10:
                    return "NumRMSINT";
                case 11:
                    return "NumMPSINT";
                case 12:
                    return "NumINVInt";
                case 13:
                    return "NumFMSINT";
                case 14:
                    return "NumStateIntMod";
                case 15:
                    return "RunRMSSystemYN";
                case 16:
                    return "RunMPSSystemYN";
                case 17:
                    return "RunINVSystemYN";
                case 18:
                    return "RunFMSSystemYN";
                case 19:
                    return "DeviceIP";
                case 20:
                    return "TermID";
                case 21:
                    return "LUNumber";
                case 22:
                    return "ModifiedDate";
                case 23:
                    return "ModifiedTime";
                case 24:
                    return "ModifiedID";
                case 25:
                    return "UseDynamicIPYN";
                case 26:
                    return "UseDialUpYN";
                case 27:
                    return "UseLANIP";
                case 28:
                    return "StartLanUnitYN";
                case 29:
                    return "MobileRecStatus";
                case 30:
                    return "ApsConnectPort";
                case 31:
                    return "ApsListenPort";
                case 32:
                    return "StateLogonId";
                case 33:
                    return "StatePassword";
                case 34:
                    return "NumXAINT";
                case 35:
                    return "RunHubYN";
                case 36:
                    return "MsgSvrHubID";
                case 37:
                    return "NumEMSInt";
                case 38:
                    return "TxtToSpeechYN";
                case 39:
                    return "RunEMSSystemYN";
                case 40:
                    return "RunCivilSystemYN";
                case 41:
                    return "NumCivilInt";
                case 42:
                    return "TxtSpkMailNotificationYN";
                case 43:
                    return "TxtSpkCaseMgmtYN";
                case 44:
                    return "TxtSpkOwnStatusYN";
                case 45:
                    return "TxtSpkOthersStatusYN";
                case 46:
                    return "TxtSpkMailYN";
                case 47:
                    return "TxtSpkChatYN";
                case 48:
                    return "TxtSpkStateQryYN";
                case 49:
                    return "SpeechToTxtYN";
                case 50:
                    return "DlScanCommPortNotUsed";
                case 51:
                    return "DlScanCommSettings";
                case 52:
                    return "DlScanMethod";
                case 53:
                    return "DlScanCommPort";
                case 54:
                    return "MachineIdentifier";
                case 55:
                    return "NeedsUpdate";
                case 56:
                    return "RunAVLSystemYN";
                case 57:
                    return "NumMailInt";
                case 58:
                    return "StartHub";
                case 59:
                    return "StartSuperHub";
                case 60:
                    return "NumMOBINT";
                case 61:
                    return "UseIPv6AddressYN";
                case 62:
                    return "IPv6Address";
                case 63:
                    return "UseDeviceIPv6YN";
                case 64:
                    return "DeviceIPv6";
                case 65:
                    return "NumFieldOpsInt";
                case 66:
                    return "NumTellusInt";
                case 67:
                    return "Filler";
                // Must remain the last index and keep this exact text, because the tRecBuffer
                // loops compare against this string to switch to unpadded, read-to-end handling.
                case 68:
                    return "VarPortion";
                default:
                    return String.Empty;
            }

        }  // End of Function - fieldName

        /// <summary>
        /// Inverse of tFieldName: returns the index for an exact, case-sensitive property name, or
        /// -1 for anything else, including null, which a string switch sends to default.
        /// </summary>
        public Int16 tFieldByName(String fieldName)
        {
            switch (fieldName)
            {
                case "WKSConnectType":
                    return 0;
                case "WorkstationID":
                    return 1;
                case "MsgSvrIDRef":
                    return 2;
                case "UnitIDRef":
                    return 3;
                case "WorkstationDesc":
                    return 4;
                case "IPAddress":
                    return 5;
                case "AssignedORI":
                    return 6;
                case "RoutingAgency":
                    return 7;
                case "RunMOBILEYN":
                    return 8;
                case "RunServerYN":
                    return 9;
                case "NumRMSINT":
                    return 10;
                case "NumMPSINT":
                    return 11;
                case "NumINVInt":
                    return 12;
                case "NumFMSINT":
                    return 13;
                case "NumStateIntMod":
                    return 14;
                case "RunRMSSystemYN":
                    return 15;
                case "RunMPSSystemYN":
                    return 16;
                case "RunINVSystemYN":
                    return 17;
                case "RunFMSSystemYN":
                    return 18;
                case "DeviceIP":
                    return 19;
                case "TermID":
                    return 20;
                case "LUNumber":
                    return 21;
                case "ModifiedDate":
                    return 22;
                case "ModifiedTime":
                    return 23;
                case "ModifiedID":
                    return 24;
                case "UseDynamicIPYN":
                    return 25;
                case "UseDialUpYN":
                    return 26;
                case "UseLANIP":
                    return 27;
                case "StartLanUnitYN":
                    return 28;
                case "MobileRecStatus":
                    return 29;
                case "ApsConnectPort":
                    return 30;
                case "ApsListenPort":
                    return 31;
                case "StateLogonId":
                    return 32;
                case "StatePassword":
                    return 33;
                case "NumXAINT":
                    return 34;
                case "RunHubYN":
                    return 35;
                case "MsgSvrHubID":
                    return 36;
                case "NumEMSInt":
                    return 37;
                case "TxtToSpeechYN":
                    return 38;
                case "RunEMSSystemYN":
                    return 39;
                case "RunCivilSystemYN":
                    return 40;
                case "NumCivilInt":
                    return 41;
                case "TxtSpkMailNotificationYN":
                    return 42;
                case "TxtSpkCaseMgmtYN":
                    return 43;
                case "TxtSpkOwnStatusYN":
                    return 44;
                case "TxtSpkOthersStatusYN":
                    return 45;
                case "TxtSpkMailYN":
                    return 46;
                case "TxtSpkChatYN":
                    return 47;
                case "TxtSpkStateQryYN":
                    return 48;
                case "SpeechToTxtYN":
                    return 49;
                case "DlScanCommPortNotUsed":
                    return 50;
                case "DlScanCommSettings":
                    return 51;
                case "DlScanMethod":
                    return 52;
                case "DlScanCommPort":
                    return 53;
                case "MachineIdentifier":
                    return 54;
                case "NeedsUpdate":
                    return 55;
                case "RunAVLSystemYN":
                    return 56;
                case "NumMailInt":
                    return 57;
                case "StartHub":
                    return 58;
                case "StartSuperHub":
                    return 59;
                case "NumMOBINT":
                    return 60;
                case "UseIPv6AddressYN":
                    return 61;
                case "IPv6Address":
                    return 62;
                case "UseDeviceIPv6YN":
                    return 63;
                case "DeviceIPv6":
                    return 64;
                case "NumFieldOpsInt":
                    return 65;
                case "NumTellusInt":
                    return 66;
                case "Filler":
                    return 67;
                case "VarPortion":
                    return 68;
                // Callers should check for -1 before using the result, since tGetFieldValue
                // returns an empty string and tSetFieldValue does nothing for it.
                default:
                    return -1;
            }

        }  // End of Function - FieldByName

        /// <summary>
        /// Gives each field's zero-based offset in the record. Each start is the previous start
        /// plus the previous width from tFieldLength: WorkstationID starts at 1 after the 1-wide
        /// WKSConnectType, and MsgSvrIDRef at 1 + 15 = 16. The tRecBuffer loops never call this, so
        /// it must be kept in step with tFieldLength by hand.
        /// </summary>
        public Int16 tFieldStartPosition(Int16 fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return 0;
                case 1:
                    return 1;
                // Example of the running sum: 1 + 15 (the width of WorkstationID) gives this
                // offset of 16.
                case 2:
                    return 16;
                case 3:
                    return 26;
                case 4:
                    return 33;
                case 5:
                    return 83;
                case 6:
                    return 98;
                case 7:
                    return 118;
                case 8:
                    return 138;
                case 9:
                    return 139;
                case 10:
                    return 140;
                case 11:
                    return 142;
                case 12:
                    return 144;
                case 13:
                    return 146;
                case 14:
                    return 148;
                case 15:
                    return 150;
                case 16:
                    return 151;
                case 17:
                    return 152;
                case 18:
                    return 153;
                case 19:
                    return 154;
                case 20:
                    return 169;
                case 21:
                    return 184;
                case 22:
                    return 194;
                case 23:
                    return 202;
                case 24:
                    return 206;
                case 25:
                    return 213;
                case 26:
                    return 214;
                case 27:
                    return 215;
                case 28:
                    return 216;
                case 29:
                    return 217;
                case 30:
                    return 218;
                case 31:
                    return 223;
                case 32:
                    return 228;
                case 33:
                    return 238;
                case 34:
                    return 248;
                case 35:
                    return 250;
                case 36:
                    return 251;
                case 37:
                    return 261;
                case 38:
                    return 263;
                case 39:
                    return 264;
                case 40:
                    return 265;
                case 41:
                    return 266;
                case 42:
                    return 268;
                case 43:
                    return 269;
                case 44:
                    return 270;
                case 45:
                    return 271;
                case 46:
                    return 272;
                case 47:
                    return 273;
                case 48:
                    return 274;
                case 49:
                    return 275;
                case 50:
                    return 276;
                case 51:
                    return 277;
                case 52:
                    return 292;
                case 53:
                    return 293;
                case 54:
                    return 295;
                case 55:
                    return 299;
                case 56:
                    return 300;
                case 57:
                    return 301;
                case 58:
                    return 303;
                case 59:
                    return 304;
                case 60:
                    return 305;
                case 61:
                    return 307;
                case 62:
                    return 308;
                case 63:
                    return 347;
                case 64:
                    return 348;
                case 65:
                    return 387;
                case 66:
                    return 389;
                case 67:
                    return 391;
                // VarPortion starts right after the 500-character fixed portion, matching
                // tFixedRecLen.
                case 68:
                    return 500;
                // Unknown indexes report offset 0, which looks the same as the real offset of
                // WKSConnectType; check the index with tFieldName first.
                default:
                    return 0;
            }

        }  // End of Function - FieldStartPos

        /// <summary>
        /// Width of each field in characters; the tRecBuffer getter pads to it and the setter cuts
        /// by it. Each property setter repeats the same number as a literal, so a width change is
        /// needed here, in that setter and in the later entries of tFieldStartPosition.
        /// </summary>
        public Int16 tFieldLength(Int16 fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return 1;
                case 1:
                    return 15;
                case 2:
                    return 10;
                case 3:
                    return 7;
                case 4:
                    return 50;
                case 5:
                    return 15;
                case 6:
                    return 20;
                case 7:
                    return 20;
                case 8:
                    return 1;
                case 9:
                    return 1;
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
                    return 1;
                case 16:
                    return 1;
                case 17:
                    return 1;
                case 18:
                    return 1;
                case 19:
                    return 15;
                case 20:
                    return 15;
                case 21:
                    return 10;
                case 22:
                    return 8;
                case 23:
                    return 4;
                case 24:
                    return 7;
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
                    return 5;
                case 31:
                    return 5;
                case 32:
                    return 10;
                case 33:
                    return 10;
                case 34:
                    return 2;
                case 35:
                    return 1;
                case 36:
                    return 10;
                case 37:
                    return 2;
                case 38:
                    return 1;
                case 39:
                    return 1;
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
                    return 1;
                case 47:
                    return 1;
                case 48:
                    return 1;
                case 49:
                    return 1;
                case 50:
                    return 1;
                case 51:
                    return 15;
                case 52:
                    return 1;
                case 53:
                    return 2;
                case 54:
                    return 4;
                case 55:
                    return 1;
                case 56:
                    return 1;
                case 57:
                    return 2;
                case 58:
                    return 1;
                case 59:
                    return 1;
                case 60:
                    return 2;
                case 61:
                    return 1;
                case 62:
                    return 39;
                case 63:
                    return 1;
                case 64:
                    return 39;
                case 65:
                    return 2;
                case 66:
                    return 2;
                // Filler's width, chosen so that 391 + 109 ends the fixed portion at 500.
                case 67:
                    return 109;
                // 15884 plus the 500 fixed characters gives 16384. The record loops don't apply
                // this width to VarPortion, which is neither padded nor cut to it.
                case 68:
                    return 15884;
                // A width of 0 would make GetField take the rest of the record, so only valid
                // indexes should reach the setter loop.
                default:
                    return 0;
            }

        }  // End of Function - tFieldLen

        /// <summary>
        /// Returns the stored value through its property getter. After a setter has run with
        /// AutoTrimFields off, fixed values come back padded to their width.
        /// </summary>
        public String tGetFieldValue(Int16 fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return WKSConnectType;
                case 1:
                    return WorkstationID;
                case 2:
                    return MsgSvrIDRef;
                case 3:
                    return UnitIDRef;
                case 4:
                    return WorkstationDesc;
                case 5:
                    return IPAddress;
                case 6:
                    return AssignedORI;
                case 7:
                    return RoutingAgency;
                case 8:
                    return RunMOBILEYN;
                case 9:
                    return RunServerYN;
                case 10:
                    return NumRMSINT;
                case 11:
                    return NumMPSINT;
                case 12:
                    return NumINVInt;
                case 13:
                    return NumFMSINT;
                case 14:
                    return NumStateIntMod;
                case 15:
                    return RunRMSSystemYN;
                case 16:
                    return RunMPSSystemYN;
                case 17:
                    return RunINVSystemYN;
                case 18:
                    return RunFMSSystemYN;
                case 19:
                    return DeviceIP;
                case 20:
                    return TermID;
                case 21:
                    return LUNumber;
                case 22:
                    return ModifiedDate;
                case 23:
                    return ModifiedTime;
                case 24:
                    return ModifiedID;
                case 25:
                    return UseDynamicIPYN;
                case 26:
                    return UseDialUpYN;
                case 27:
                    return UseLANIP;
                case 28:
                    return StartLanUnitYN;
                case 29:
                    return MobileRecStatus;
                case 30:
                    return ApsConnectPort;
                case 31:
                    return ApsListenPort;
                case 32:
                    return StateLogonId;
                case 33:
                    return StatePassword;
                case 34:
                    return NumXAINT;
                case 35:
                    return RunHubYN;
                case 36:
                    return MsgSvrHubID;
                case 37:
                    return NumEMSInt;
                case 38:
                    return TxtToSpeechYN;
                case 39:
                    return RunEMSSystemYN;
                case 40:
                    return RunCivilSystemYN;
                case 41:
                    return NumCivilInt;
                case 42:
                    return TxtSpkMailNotificationYN;
                case 43:
                    return TxtSpkCaseMgmtYN;
                case 44:
                    return TxtSpkOwnStatusYN;
                case 45:
                    return TxtSpkOthersStatusYN;
                case 46:
                    return TxtSpkMailYN;
                case 47:
                    return TxtSpkChatYN;
                case 48:
                    return TxtSpkStateQryYN;
                case 49:
                    return SpeechToTxtYN;
                case 50:
                    return DlScanCommPortNotUsed;
                case 51:
                    return DlScanCommSettings;
                case 52:
                    return DlScanMethod;
                case 53:
                    return DlScanCommPort;
                case 54:
                    return MachineIdentifier;
                case 55:
                    return NeedsUpdate;
                case 56:
                    return RunAVLSystemYN;
                case 57:
                    return NumMailInt;
                case 58:
                    return StartHub;
                case 59:
                    return StartSuperHub;
                case 60:
                    return NumMOBINT;
                case 61:
                    return UseIPv6AddressYN;
                case 62:
                    return IPv6Address;
                case 63:
                    return UseDeviceIPv6YN;
                case 64:
                    return DeviceIPv6;
                case 65:
                    return NumFieldOpsInt;
                case 66:
                    return NumTellusInt;
                case 67:
                    return Filler;
                case 68:
                    return VarPortion;
                // Unknown indexes read as an empty string, so the getter loop would add nothing
                // for them.
                default:
                    return String.Empty;
            }

        }  // End of Function - tGetFieldValue()

        /// <summary>
        /// Routes a value to the property at the given index, so it gets the same cutting, padding
        /// or trimming as a direct assignment. A null value for a fixed field throws from that
        /// field's setter.
        /// </summary>
        public void tSetFieldValue(Int16 fieldNumber, String fieldValue)
        {
            switch (fieldNumber)
            {
                case 0:
                    WKSConnectType = fieldValue;
                    break;
                case 1:
                    WorkstationID = fieldValue;
                    break;
                case 2:
                    MsgSvrIDRef = fieldValue;
                    break;
                case 3:
                    UnitIDRef = fieldValue;
                    break;
                case 4:
                    WorkstationDesc = fieldValue;
                    break;
                case 5:
                    IPAddress = fieldValue;
                    break;
                case 6:
                    AssignedORI = fieldValue;
                    break;
                case 7:
                    RoutingAgency = fieldValue;
                    break;
                case 8:
                    RunMOBILEYN = fieldValue;
                    break;
                case 9:
                    RunServerYN = fieldValue;
                    break;
                case 10:
                    NumRMSINT = fieldValue;
                    break;
                case 11:
                    NumMPSINT = fieldValue;
                    break;
                case 12:
                    NumINVInt = fieldValue;
                    break;
                case 13:
                    NumFMSINT = fieldValue;
                    break;
                case 14:
                    NumStateIntMod = fieldValue;
                    break;
                case 15:
                    RunRMSSystemYN = fieldValue;
                    break;
                case 16:
                    RunMPSSystemYN = fieldValue;
                    break;
                case 17:
                    RunINVSystemYN = fieldValue;
                    break;
                case 18:
                    RunFMSSystemYN = fieldValue;
                    break;
                case 19:
                    DeviceIP = fieldValue;
                    break;
                case 20:
                    TermID = fieldValue;
                    break;
                case 21:
                    LUNumber = fieldValue;
                    break;
                case 22:
                    ModifiedDate = fieldValue;
                    break;
                case 23:
                    ModifiedTime = fieldValue;
                    break;
                case 24:
                    ModifiedID = fieldValue;
                    break;
                case 25:
                    UseDynamicIPYN = fieldValue;
                    break;
                case 26:
                    UseDialUpYN = fieldValue;
                    break;
                case 27:
                    UseLANIP = fieldValue;
                    break;
                case 28:
                    StartLanUnitYN = fieldValue;
                    break;
                case 29:
                    MobileRecStatus = fieldValue;
                    break;
                case 30:
                    ApsConnectPort = fieldValue;
                    break;
                case 31:
                    ApsListenPort = fieldValue;
                    break;
                case 32:
                    StateLogonId = fieldValue;
                    break;
                case 33:
                    StatePassword = fieldValue;
                    break;
                case 34:
                    NumXAINT = fieldValue;
                    break;
                case 35:
                    RunHubYN = fieldValue;
                    break;
                case 36:
                    MsgSvrHubID = fieldValue;
                    break;
                case 37:
                    NumEMSInt = fieldValue;
                    break;
                case 38:
                    TxtToSpeechYN = fieldValue;
                    break;
                case 39:
                    RunEMSSystemYN = fieldValue;
                    break;
                case 40:
                    RunCivilSystemYN = fieldValue;
                    break;
                case 41:
                    NumCivilInt = fieldValue;
                    break;
                case 42:
                    TxtSpkMailNotificationYN = fieldValue;
                    break;
                case 43:
                    TxtSpkCaseMgmtYN = fieldValue;
                    break;
                case 44:
                    TxtSpkOwnStatusYN = fieldValue;
                    break;
                case 45:
                    TxtSpkOthersStatusYN = fieldValue;
                    break;
                case 46:
                    TxtSpkMailYN = fieldValue;
                    break;
                case 47:
                    TxtSpkChatYN = fieldValue;
                    break;
                case 48:
                    TxtSpkStateQryYN = fieldValue;
                    break;
                case 49:
                    SpeechToTxtYN = fieldValue;
                    break;
                case 50:
                    DlScanCommPortNotUsed = fieldValue;
                    break;
                case 51:
                    DlScanCommSettings = fieldValue;
                    break;
                case 52:
                    DlScanMethod = fieldValue;
                    break;
                case 53:
                    DlScanCommPort = fieldValue;
                    break;
                case 54:
                    MachineIdentifier = fieldValue;
                    break;
                case 55:
                    NeedsUpdate = fieldValue;
                    break;
                case 56:
                    RunAVLSystemYN = fieldValue;
                    break;
                case 57:
                    NumMailInt = fieldValue;
                    break;
                case 58:
                    StartHub = fieldValue;
                    break;
                case 59:
                    StartSuperHub = fieldValue;
                    break;
                case 60:
                    NumMOBINT = fieldValue;
                    break;
                case 61:
                    UseIPv6AddressYN = fieldValue;
                    break;
                case 62:
                    IPv6Address = fieldValue;
                    break;
                case 63:
                    UseDeviceIPv6YN = fieldValue;
                    break;
                case 64:
                    DeviceIPv6 = fieldValue;
                    break;
                case 65:
                    NumFieldOpsInt = fieldValue;
                    break;
                case 66:
                    NumTellusInt = fieldValue;
                    break;
                case 67:
                    Filler = fieldValue;
                    break;
                case 68:
                    VarPortion = fieldValue;
                    break;
                // Unknown indexes are ignored without any error.
                default:
                    break;
            }

        }  // End of Function - tSetFieldValue()

        /// <summary>
        /// Blanks the record by passing an empty string to each setter. With AutoTrimFields off,
        /// every fixed field becomes spaces of its width; with it on, every field becomes empty.
        /// VarPortion is emptied in both cases.
        /// </summary>
        public void tClearRec()
        {
            for (Int16 fieldCounter = 0; fieldCounter <= (tFieldCount); fieldCounter++)
            { tSetFieldValue(fieldCounter, String.Empty); }

        }  // End of Function - tClearRec()

        /// <summary>
        /// Copies another object of the same class by reading its tRecBuffer through reflection and
        /// parsing it here, so the copy takes the source's text but applies this object's
        /// AutoTrimFields mode. A null source, a different type name or any exception blanks this
        /// record instead of throwing.
        /// </summary>
        public void tClone(Object sourceRecObj)
        {
            // An empty tRecBuffer makes the first GetField fail, so every field is set from an
            // empty string, with the same effect as tClearRec.
            try
            {
                if (sourceRecObj != null)
                {
                    // Compares only the simple Name, so a same-named class in another namespace
                    // passes; if its object does not match this type's property, GetValue throws
                    // and the catch blanks the record.
                    if (sourceRecObj.GetType().Name == this.GetType().Name)
                    { tRecBuffer = (String)(this.GetType()).GetProperty("tRecBuffer").GetValue(sourceRecObj, null); }
                    else
                    { tRecBuffer = String.Empty; }
                }
                else
                { tRecBuffer = String.Empty; }
            }
            catch
            { tRecBuffer = String.Empty; }

        }  // End of Function - tClone

        #endregion

        #region Support Methods

        /// <summary>
        /// Only reached for values no longer than fieldLength. When _autoTrimFields is set, it
        /// returns value.Trim(), so the stored value may be shorter than the width or empty.
        /// Otherwise it pads with trailing spaces to exactly fieldLength, so 'AB' becomes 'AB' plus
        /// 5 spaces in a 7-wide field.
        /// </summary>
        private String GetAutoTrimmedField(String fieldValue, Int16 fieldLength)
        {
            // Trim removes white space at both ends, so leading spaces read from the record are
            // lost as well as the padding.
            if (_autoTrimFields)
            { return fieldValue.Trim(); }
            else
            { return fieldValue.PadRight(fieldLength); }

        }  // End of Function - GetAutoTrimmedField()

        // Version 2 Common Object Record Building Methods.

        private void PrepAddToRecord()
        { _recordToBuild = String.Empty; }

        /// <summary>
        /// Appends a field to the build. A positive length pads it to that width first without ever
        /// shortening it; any other length appends it as given, which is how the tRecBuffer getter
        /// always calls it.
        /// </summary>
        private void AddToRecord(String field, Int16 fieldLength)
        {
            // PadRight never truncates, so a field longer than fieldLength is appended whole and
            // would push later fields out of position.
            if (fieldLength > 0)
            { _recordToBuild += field.PadRight(fieldLength); }
            else
            { _recordToBuild += field; }

        }  // End of Function - AddToRecord

        // Version 2 Common Object Record Splitting Methods.

        private void PrepGetField(String entireRecord)
        {
            // Kept for the GetField calls that follow; the setter loop must call this before its
            // first GetField.
            _recordToSplit = entireRecord;
            // The cursor is one-based, so GetField subtracts 1 when it calls Substring.
            _nextStartField = 1;
        }

        /// <summary>
        /// Returns the next slice of the record and advances the shared cursor. A positive length
        /// takes exactly that many characters; zero or a negative length takes the rest of the
        /// record and ends the walk.
        /// </summary>
        private String GetField(Int16 fieldLength)
        {
            String returnField = String.Empty;

            try
            {
                if (_nextStartField > 0)
                {
                    // Zero counts as a read-to-end request here, the same as -1.
                    if (fieldLength > 0)
                    {
                        // Throws when fewer than fieldLength characters remain; the catch turns
                        // that into an empty field and an exhausted cursor, so a partial field is
                        // never returned.
                        returnField = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
                        _nextStartField += fieldLength;

                        // Reaching exactly the end also ends the walk: after Filler in a
                        // 500-character record the cursor is 501, which is greater than 500, so
                        // later calls return empty strings without touching the record.
                        if (_nextStartField > _recordToSplit.Length)
                        { _nextStartField = -1; }
                    }
                    else
                    {
                        // No upper bound is applied, so VarPortion receives every remaining
                        // character, however many.
                        returnField = _recordToSplit.Substring(_nextStartField - 1);
                        _nextStartField = -1;
                    }
                }
            }
            catch
            {
                // Any failure, including a null record, ends the walk, so all remaining fields
                // read as empty rather than from shifted positions.
                _nextStartField = -1;
                return String.Empty;
            }

            return returnField;
        }

        /// <summary>
        /// Returns the built record, padded with spaces up to smallestLength when it is shorter. A
        /// longer build is returned whole, and a smallestLength of zero or less turns padding off.
        /// </summary>
        private String GetRecord(Int16 smallestLength)
        {
            String returnRecord = String.Empty;

            // Only a build shorter than the minimum is changed. Builds at or above it, including
            // every one carrying a VarPortion, pass through as they are.
            if (_recordToBuild.Length < smallestLength)
            {
                if (smallestLength > 0)
                { returnRecord = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength); }
                else
                { returnRecord = _recordToBuild; }
            }
            else
            { returnRecord = _recordToBuild; }

            return returnRecord;
        }

        #endregion

    }  // End of Class Definition - MsgwksV2
}
