#pragma warning disable IDE0051, IDE0044
using System;
using System.Text;
using System.IO;
using System.Runtime.InteropServices;

using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using static QuaveVik.Zalvero.Database.CacheManager;
using Microsoft.VisualBasic.CompilerServices;

namespace QuaveVik.Zalvero.Database
{
    public partial class Btrieve
    {
        /* 
        * Class defined to communicate with a Btrieve database.
        * 
        *  Note: Use RecordValue() to do any operations done via Mid()
        */

        // -------------------------------------------------------------------------------
        //  BTRIEVE API VARIABLES
        // -------------------------------------------------------------------------------

        /* Bookmark = N-byte Btrieve file position reference, used to return to a record. (Not supported.) */
        private byte[] _bookmark = new byte[5];

        /* PositionBlock = 128-byte Btrieve working space, used to maintain file position etc*/
        private byte[] _positionBlock = new byte[128];

        /* StatisticsData = Used during the Stat operation to hold information about a Btrieve file. */
        private byte[] _statisticsData = new byte[1921];

        /* Record = Variable-length record passing area (max 16,384 bytes) */
        private byte[] _record = new byte[16384];

        /* _recordLength = the length of the current record */
        private int _recordLength;

        /* KeyBuffer = Variable-length key buffer (function key) */
        private byte[] _keyBuffer = new byte[255];

        /* _isKeyBufferSetByUser = flag indicating whether the key buffer was set by the user or the system. */
        private bool _isKeyBufferSetByUser = false;

        /* _keyNumber = the current key number for _keyBuffer */
        private short _keyNumber = 0;

        /* bookmark number */
        private short _bookmarkKeyNumber = 0;

        /* Current file that has been opened */
        private string _fileName;
        private string _filePath;
        private string _fullFilePath;

        // database mode
        private BtrFileMode _fileMode = BtrFileMode.BtrieveModeAccelerated;

        /* result from last operation */
        private BtrStatus _lastStatus = BtrStatus.BtrSuccess;

        /* block name of who is calling this object. Used for debugging purposes only. */
        private byte[] _ownerName;

        // NOTE: Creating another variable need to be careful when copying file positions. 
        //      Ex: R800MsgEvent to R800Event where M800MsgEvent was using R800Event
        //      Use database position functions or remove this variable.

        /* The user set operation on this object.  May not (probably will not) be the same as the last operation. */
        private BtrOpCode _lastOperation = BtrOpCode.BtrOpUndefined;

        /* API Version for Btrieve.  If api 6 is installed with an api 7 database, the find the version and 
           use the correct api version.  Use api version 6 only if it is in use. */
        private QuaveVik.Zalvero.Common.Enumerations.BtrApiVersion _useApiVersion;

        /* Version of the Btrieve DB currently being used */
        private QuaveVik.Zalvero.Common.Enumerations.BtrEngineType _foundEngineType;

        /* Full Version number of the Btrieve DB being used.  Required to support the "x-y" file format. */
        private string _foundEngineVersion;

        /* Version of the Btrieve DB currently being used */
        private QuaveVik.Zalvero.Common.Enumerations.BtrEngineType _engineType;

        /* Full Version number of the Btrieve DB being used.  Required to support the "x-y" file format. */
        private string _engineVersion;

        /* Indicates that the contents of the variable portion of the record is binary data. */
        private bool _variablePortionIsBinaryData;

        /* Flag indicating whether the requested file was successfully opened. */
        private bool _fileIsOpen;

        /* Flag indicating whether accessed records should be locked. */
        private bool _recordsLocked;

        /* Number of second to wait before refreshing cached values. */
        private int _cacheTimeout;

        /* Number of second to wait before refreshing cached values. */
        private int _defaultCacheTimeout = 0;

        /* Previously, the usage was to open and close the file for all operations (so it would not 
           allow transactions spanning years or lengths of time, but looks like this was used to refesh the
           per-opened version (as that could become stale)
           
           But now since we have switched to read the cached data which gets fetched during the first open call, 
           we just need to open before the next operation, not close - so default to disabled*/
        private bool _openBeforeNextOperation = false;

        // Constants

        /* Maximum length in bytes of the position block. */
        private const short cBTR_POSBLK_LEN = 128;

        /* Maximum length in bytes of the key buffer */
        private const short cBTR_KEYBUF_LEN = 255;

        /* Maximum length in bytes of the data buffer */
        private const short cBTR_DATABUF_LEN = 16384;

        /* Offset within the Statistics data */
        private const short BTR_STATDATA_RECORDLENGTH_INDEX = 0;
        /// <summary>
        /// Statistics layout: a word at 2, a byte each at 4 and 5, four bytes at 6-9, a flags word
        /// at 10, and key blocks from 16. Multi-byte fields are little-endian.
        /// </summary>
        private const short BTR_STATDATA_PAGESIZE_INDEX = 2;
        private const short BTR_STATDATA_NUMBEROFINDEXES_INDEX = 4;
        private const short BTR_STATDATA_FILEVERSION_INDEX = 5;
        private const short BTR_STATDATA_NUMBEROFRECORDS_INDEX = 6;
        private const short BTR_STATDATA_FILEFLAGS_INDEX = 10;
        private const short BTR_STATDATA_KEYSPECIFICATION_INDEX = 16;

        /* Offsets within the key specification block */
        private const short BTR_STATDATA_KEYSPEC_KEYPOSITION_INDEX = 0;
        /// <summary>
        /// Offsets inside each 16-byte key block. Position and length are 1-based record position
        /// and byte count.
        /// </summary>
        private const short BTR_STATDATA_KEYSPEC_KEYLENGTH_INDEX = 2;
        private const short BTR_STATDATA_KEYSPEC_KEYFLAGS_INDEX = 4;
        private const short BTR_STATDATA_KEYSPEC_UNIQUEVALUES_INDEX = 6;
        private const short BTR_STATDATA_KEYSPEC_DATATYPE_INDEX = 10;
        private const short BTR_STATDATA_KEYSPEC_KEYNUMBER_INDEX = 14;
        private const short BTR_STATDATA_KEYSPEC_BLOCKSIZE = 16;

        // Btrieve maximums
        private const short BTR_MAXIMUM_SEGMENTS = 119;

        /* Btrieve File Flags */
        private const short BTR_FILEFLAGS_VARIABLE_LENGTH = 1;

        /* Btrieve File Flags Mask -
           Bit 1 (value 2) When set - Blank truncation (used for variable length records only) */
        private const short BTR_FILEFLAGS_BLANK_TRUNCATION = 2;

        private const int CODEPAGE_1252 = 1252;
        private const int CODEPAGE_28591 = 28591;

        /// <summary>
        /// Static, so one cache manager is shared by every instance.
        /// </summary>
        private static CacheManager _cacheManager = new CacheManager();

        // -------------------------------------------------------------------------------
        //  PROPERTIES
        // -------------------------------------------------------------------------------
        // -------------------------------------------------------------------------------
        // NAME:        Bookmark
        // PURPOSE:     Used to read a Btrieve record using a Get operation.
        // PARAMETERS:  None
        // RETURNS:     The Bookmark
        // -------------------------------------------------------------------------------
        public uint Bookmark
        {
            // Bytes 0-3 hold a little-endian 32-bit value; byte 4 is never read. For example,
            // {0x78, 0x56, 0x34, 0x12} gives 0x12345678. When byte 3 is 128 or more, the int
            // product overflows, and the default unchecked cast to uint yields the same bit
            // pattern.
            get { return 
                (uint)((((((_bookmark[3] * 16777216) + (_bookmark[2] * 65536))
                        + (_bookmark[1] * 256)) + _bookmark[0])));
            }

            set
            {
                // The value is split into little-endian bytes 0-3, and byte 4 is left untouched.
                // For example, 0x12345678 stores 0x78, 0x56, 0x34, 0x12.
                _bookmark[3] = (byte)((value / 16777216) & 255);
                _bookmark[2] = (byte)((value / 65536) & 255);
                _bookmark[1] = (byte)((value / 256) & 255);
                _bookmark[0] = (byte)(value & 255);
            }
        }


        // -------------------------------------------------------------------------------
        // NAME:        BookmarkKey
        // PURPOSE:     Key number associated with the current Bookmark.
        // PARAMETERS:  A_nBookmarkKey
        // RETURNS:     _bookmarkKeyNumber
        // -------------------------------------------------------------------------------
        public short BookmarkKey
        {
            get
            {
                return _bookmarkKeyNumber;
            }
            set
            {
                _bookmarkKeyNumber = value;
            }
        }


        // -------------------------------------------------------------------------------
        // NAME:        FileFullPath
        // PURPOSE:     Fully qualified path to the file just opened.
        // PARAMETERS:  None
        // RETURNS:     The Full FilePath
        // -------------------------------------------------------------------------------
        public string FileFullPath
        {
            get { return _fullFilePath; }
        }


        // -------------------------------------------------------------------------------
        // NAME:        FileMode
        // PURPOSE:     Sets the db file open Mode.  Normal is accelerated (in-memory), exclusive is normal.
        // PARAMETERS:  None
        // RETURNS:     The File Mode
        // -------------------------------------------------------------------------------
        public BtrFileMode FileMode
        {
            get { return _fileMode; }
        }


        // -------------------------------------------------------------------------------
        // NAME:        FileName
        // PURPOSE:     The current file to which the Btrieve commands are applied.
        // PARAMETERS:  None
        // RETURNS:     FileName
        // -------------------------------------------------------------------------------
        public string FileName
        {
            get { return _fileName; }
        }


        // -------------------------------------------------------------------------------
        // NAME:        LastStatus
        // PURPOSE:     The result from the last Btrieve operation
        // PARAMETERS:  None
        // RETURNS:     LastStatus
        // -------------------------------------------------------------------------------
        public BtrStatus LastStatus
        {
            get { return _lastStatus; }
        }


        // -------------------------------------------------------------------------------
        // NAME:        LastOperation
        // PURPOSE:     The operation of the last Btrieve operation
        // PARAMETERS:  None
        // RETURNS:     LastOperation
        // -------------------------------------------------------------------------------
        public BtrOpCode LastOperation
        {
            get { return _lastOperation; }
        }


        // -------------------------------------------------------------------------------
        // NAME:        Record
        // PURPOSE:     The current record
        // PARAMETERS:  None
        // RETURNS:     None
        // -------------------------------------------------------------------------------
        [System.Runtime.CompilerServices.IndexerName("RecordValueRaw")]
        public byte this[int a_Position]
        {
            // This indexer is 1-based; position 0 throws IndexOutOfRangeException.
            get { return (_record[a_Position - 1]); }
            set { _record[a_Position - 1] = value; }
        }

        // RecordValue accessors taking a position and a length, so they can also mimic Mid()
        [System.Runtime.CompilerServices.SpecialName]
        public string get_RecordValue(int a_Position, int a_Length)
        {
            // Positions are 1-based like Mid(). The text is decoded with the current file's code
            // page.
            return Encoding.GetEncoding(CodePage).GetString(_record, a_Position - 1, a_Length);
        }

        [System.Runtime.CompilerServices.SpecialName]
        public void set_RecordValue(int a_Position, int a_Length, string value)
        {
            string toSet;

            if (value == null)
            {
                // A null value writes a_Length spaces.
                toSet = string.Empty.PadLeft(a_Length);
            }
            else
            {
                int inputLength = value.Length;
                // The string is forced to exactly a_Length characters. Under the single-byte code
                // pages that is a_Length bytes, which the copy below expects.
                if (inputLength < a_Length)
                {
                    // If string is shorter than length, pad it out.
                    toSet = value.PadRight(a_Length);
                }
                else if (inputLength > a_Length)
                {
                    // If string is longer than length, hack it down.
                    toSet = value.Substring(0, a_Length);
                }
                else
                {
                    // Otherwise, it is the right length.
                    toSet = value;
                }
            }

            // Writing into the record drops any caller-set key buffer, so the next
            // SetKeyBuffer(key) rebuilds it from the changed record.
            _isKeyBufferSetByUser = false;
            System.Array.Copy(Encoding.GetEncoding(CodePage).GetBytes(toSet), 0, _record, a_Position - 1, a_Length);
        }

        public byte[] Record
        {
            get { return _record; }
            // The setter keeps the caller's array itself, so later writes through this object
            // change that array.
            set { _record = value; }
        }

        // -------------------------------------------------------------------------------
        // NAME:        OwnerName
        // PURPOSE:     The Module (Subroutine) Where The Code Exists
        // PARAMETERS:  OwnerName - Module           
        // RETURNS:     None
        // -------------------------------------------------------------------------------
        public string OwnerName
        {
            set
            {
                // The encoding follows CodePage, which depends on the file name at the moment the
                // owner name is set.
                _ownerName = fncStrToByteArray(value);
            }
        }


        // -------------------------------------------------------------------------------
        // NAME:        RecordFixedLength
        // -------------------------------------------------------------------------------
        private short RecordFixedLength
        {
            // Little-endian word at offset 0; for example, bytes 0x40, 0x01 give 320.
            get { return (short)((_statisticsData[BTR_STATDATA_RECORDLENGTH_INDEX])
                        + (_statisticsData[BTR_STATDATA_RECORDLENGTH_INDEX + 1] * 256)); }
        }


        // -------------------------------------------------------------------------------
        // NAME:        KeySegmentCount
        // -------------------------------------------------------------------------------
        private short KeySegmentCount
        {
            get
            {
                // This reads the word at offset 2, and GetFileSpecifications reports it as the
                // page size.
                return (short)((_statisticsData[BTR_STATDATA_PAGESIZE_INDEX])
                        + (_statisticsData[BTR_STATDATA_PAGESIZE_INDEX + 1] * 256));

            }
        }


        // -------------------------------------------------------------------------------
        // NAME:        KeyIndexCount
        // -------------------------------------------------------------------------------
        private short KeyIndexCount
        {
            get { return _statisticsData[BTR_STATDATA_NUMBEROFINDEXES_INDEX]; }
        }


        // -------------------------------------------------------------------------------
        // NAME:        RecordCount
        // -------------------------------------------------------------------------------
        private int RecordCount
        {
            get {
                // Little-endian 32-bit count in bytes 6-9.
                return (((((_statisticsData[BTR_STATDATA_NUMBEROFRECORDS_INDEX + 3] * 16777216) + (_statisticsData[BTR_STATDATA_NUMBEROFRECORDS_INDEX + 2] * 65536))
                        + (_statisticsData[BTR_STATDATA_NUMBEROFRECORDS_INDEX + 1] * 256)) + _statisticsData[BTR_STATDATA_NUMBEROFRECORDS_INDEX]));
            }
        }


        // -------------------------------------------------------------------------------
        // NAME:        FileVersion
        // -------------------------------------------------------------------------------
        private short FileVersion
        {
            // The version is the first hex digit of the byte at offset 5; for example, 0x95 gives
            // "95", so version 9. A byte below 16 gives a single digit, so version and subversion
            // read the same digit (0x07 gives 7 and 7). A digit A-F makes Convert.ToInt16 throw
            // FormatException.
            get { return Convert.ToInt16(Convert.ToString(_statisticsData[BTR_STATDATA_FILEVERSION_INDEX], 16).ToUpper().Substring(0, 1)); }
        }


        // -------------------------------------------------------------------------------
        // NAME:        FileSubVersion
        // -------------------------------------------------------------------------------
        private short FileSubVersion
        {
            get
            {
                string constring = Convert.ToString(_statisticsData[BTR_STATDATA_FILEVERSION_INDEX], 16).ToUpper();
                // The subversion is the last hex digit of the same byte; 0x95 gives 5.
                return Convert.ToInt16(constring.Substring(constring.Length - 1, 1));
            }
        }


        // -------------------------------------------------------------------------------
        // NAME:        HasVariableLength (read-only)
        // PURPOSE:     Indicates whether the Btrieve file has variable length records
        // PARAMETERS:  None
        // RETURNS:     The Variable Length
        // -------------------------------------------------------------------------------
        private bool HasVariableLength
        {
            // Flags word at offset 10, tested against bit value 1.
            get { return ((((_statisticsData[BTR_STATDATA_FILEFLAGS_INDEX]) + (_statisticsData[BTR_STATDATA_FILEFLAGS_INDEX + 1] * 256)) & BTR_FILEFLAGS_VARIABLE_LENGTH) != 0); }
        }


        // -------------------------------------------------------------------------------
        // NAME:        VariablePortionIsBinaryData
        // PURPOSE:     Set this Flag if the portion of the file you are accessing is binary data.
        // PARAMETERS:  VariablePortionIsBinaryData, value
        // RETURNS:     VariablePortionIsBinaryData
        // -------------------------------------------------------------------------------
        public bool VariablePortionIsBinaryData
        {
            get { return _variablePortionIsBinaryData; }
            set { _variablePortionIsBinaryData = value; }
        }


        // -------------------------------------------------------------------------------
        // NAME:        IsBlankTruncation
        // PURPOSE:     Indicates whether the Btrieve file utilizes blank truncation (only 
        //              valid for files with variable length records.)
        // RETURNS:     The Blank Truncation
        // -------------------------------------------------------------------------------
        private bool IsBlankTruncation
        {
            // Same flags word, tested against bit value 2.
            get { return ((((_statisticsData[BTR_STATDATA_FILEFLAGS_INDEX]) + (_statisticsData[BTR_STATDATA_FILEFLAGS_INDEX + 1] * 256)) & BTR_FILEFLAGS_BLANK_TRUNCATION) != 0); }
        }


        // -------------------------------------------------------------------------------
        // NAME:        UseApiVersion
        // PURPOSE:     Used for calling Btrieve.  If the dll fails,  it svight be an older 
        //              Btrieve module,  so use the older api.
        // RETURNS:     Use Btrieve Api Version
        // -------------------------------------------------------------------------------
        private BtrApiVersion UseApiVersion
        {
            get { return _useApiVersion; }
            set { _useApiVersion = value; }
        }


        // -------------------------------------------------------------------------------
        // NAME:        FoundDBEngineType
        // PURPOSE:     The found version of the Btrieve being used.
        // PARAMETERS:  None
        // RETURNS:     The Found Version
        // -------------------------------------------------------------------------------
        private BtrEngineType FoundDBEngineType
        {
            get { return _foundEngineType; }
            set { _foundEngineType = value; }
        }


        // -------------------------------------------------------------------------------
        // NAME:        FoundDBEngineVersion
        // PURPOSE:     The found version number of the Btrieve being used.
        // PARAMETERS:  None
        // RETURNS:     The Found Version
        // -------------------------------------------------------------------------------
        private string FoundDBEngineVersion
        {
            get { return _foundEngineVersion; }
            set { _foundEngineVersion = value; }
        }


        // -------------------------------------------------------------------------------
        // NAME:        BtrieveEngineType
        // PURPOSE:     The version of the Btrieve being used.
        // PARAMETERS:  None
        // RETURNS:     The Engine Type
        // -------------------------------------------------------------------------------
        public BtrEngineType BtrieveEngineType
        {
            get { return _engineType; }
            set { _engineType = value; }
        }


        // -------------------------------------------------------------------------------
        // NAME:        BtrieveEngineVersion
        // PURPOSE:     The version number of the Btrieve being used.
        // PARAMETERS:  None
        // RETURNS:     The Engine Version
        // -------------------------------------------------------------------------------
        public string BtrieveEngineVersion
        {
            get { return _engineVersion; }
            set { _engineVersion = value; }
        }


        // -------------------------------------------------------------------------------
        // NAME:        BookmarkIsSet
        // PARAMETERS:  None
        // RETURNS:     True or False
        // -------------------------------------------------------------------------------
        public bool BookmarkIsSet
        {
            // Before any SetBookMark the key number is 0, so this reports true.
            get { return (_bookmarkKeyNumber != -1); }
        }


        // -------------------------------------------------------------------------------
        // NAME:        MaxRecLen
        // PARAMETERS:  New value for maximum record length
        // RETURNS:     None
        // -------------------------------------------------------------------------------
        public short MaxRecLen
        {
            // The buffer becomes value + 1 bytes long, and existing contents are kept up to the
            // new length.
            set { System.Array.Resize(ref _record, value+1);
            }
        }


        // -------------------------------------------------------------------------------
        // NAME:        FileIsOpen
        // PURPOSE:     Indicates whether the requested file was successfully opened.
        // PARAMETERS:  None
        // RETURNS:     FileIsOpen
        // -------------------------------------------------------------------------------
        public bool FileIsOpen
        {
            get { return _fileIsOpen; }
        }


        // -------------------------------------------------------------------------------
        // NAME:        RecordsLocked
        // PURPOSE:     Indicates whether accessed records should be locked.
        // PARAMETERS:  None
        // RETURNS:     RecordsLocked
        // -------------------------------------------------------------------------------
        public bool RecordsLocked
        {
            set { _recordsLocked = value; }
        }



        // -------------------------------------------------------------------------------
        // NAME:        CodePage
        // PURPOSE:     Use this from external methods rather than relying on the method on the class
        // PARAMETERS:  none
        // RETURNS:     The code page for the current file
        // -------------------------------------------------------------------------------
        public int CodePage
        {
            get
            {
                // 0 stays when no file name is set yet.
                int codePage = default;

                // Important: _fileName would be set after the first database operation and would be cached (Not OK for reading binary byte arrays and formatting strings back (MDCData "CodePage" go to C# -> Database -> string -> Client):
                // So, use _fileName instead - that should be set by now - and use StartsWith() rather than .Contains to make sure we match the primary table - as it is done with fncGetBin() (In IISBroker - CallService), isPictureID() (In IISBroker - i3_CommonServices)

                if (!string.IsNullOrWhiteSpace(_fileName))
                {
                    // The comparison ignores case. Code page 28591 maps every byte 0-255 to the
                    // character with the same number, so binary content in these tables
                    // round-trips through strings; all other files use 1252. With no file name the
                    // result stays 0, and Encoding.GetEncoding(0) means the system default ANSI
                    // code page.
                    if (_fileName.ToUpper().StartsWith("IMGBNRY.") | _fileName.ToUpper().StartsWith("STQRYRSP."))
                    {
                        codePage = CODEPAGE_28591;
                    }
                    else
                    {
                        codePage = CODEPAGE_1252;
                    }
                }

                return codePage;
            }
        }

        // -------------------------------------------------------------------------------
        //  D E C L A R A T I O N S
        // -------------------------------------------------------------------------------
        #region "DLL Interface"

        /* Prototype for the BTRCALL2 function */
        [DllImport("w3btrv7.dll", EntryPoint = "BTRCALL", ExactSpelling = true, CharSet = CharSet.Ansi, SetLastError = true)]
        private static extern short BTRCALL2(short Operation, byte[] PosBlk, byte[] DataBuffer, ref short DataBufferLen, byte[] KeyBuffer, short KeyBufferLen, short KeyNum); // extern, for compatibility with vista

        #endregion "DLL Interface"

        #region "Common Class Methods"

        // -------------------------------------------------------------------------------
        // Construction

        public Btrieve()
        {
            // Initialize to correct storage lengths
            _bookmark = new byte[5];
            _positionBlock = new byte[128];
            _statisticsData = new byte[1921];
            _record = new byte[16384];
            _keyBuffer = new byte[255];

            _fileMode = BtrFileMode.BtrieveModeAccelerated;
            _lastStatus = BtrStatus.BtrSuccess;
            _lastOperation = BtrOpCode.BtrOpUndefined;
             
            // Try to use the API 7 for the dll.  
            //  API 6 will only work for the database file.   
            //  API 7 will attempt to use the API 6 if it is a database file.
            subSetBtrieveAPIVersion();
            _fileName = string.Empty;
            _filePath = string.Empty;
            // The statistics are still all zero here, so the record length starts at 0.
            ClearRecord();

            // Initialize Cache to not use it.
            _defaultCacheTimeout = 0;
        }


        // -------------------------------------------------------------------------------
        // NAME:        ClearRecord
        // PURPOSE:     Clear the variable record length of the object.
        // RETURNS:     None
        // -------------------------------------------------------------------------------
        public void ClearRecord()
        {
            // The record and the key buffer are filled with spaces, not zeros. The length resets
            // to the fixed length, so the variable portion reads as empty.
            var aLoopTo = Convert.ToInt32(_record.GetUpperBound(0));
            for (int i = 0; i <= aLoopTo; i++)
                _record[i] = 32;
            var aLoopTo1 = Convert.ToInt32(_keyBuffer.GetUpperBound(0));
            for (int i = 0; i <= aLoopTo1; i++)
                _keyBuffer[i] = 32;
            _recordLength = RecordFixedLength;
        }


        // -------------------------------------------------------------------------------
        // NAME:        GetFixedLengthField
        // PURPOSE:     Returns only the fixed length portion of the record
        // -------------------------------------------------------------------------------
        public string GetFixedLengthField()
        {
            // Only the fixed bytes are decoded. For an unopened object the length is 0, giving an
            // empty string.
            return Encoding.GetEncoding(CodePage).GetString(_record, 0, RecordFixedLength);
        }

        // -------------------------------------------------------------------------------
        // NAME:        GetVariablePortion
        // PURPOSE:     Retrieve the variable portion of the record.
        // -------------------------------------------------------------------------------
        public string GetVariablePortion()
        {
            string variablePortion = string.Empty;

            // A variable portion exists only when the current record length differs from the fixed
            // length taken from the statistics.
            if (RecordFixedLength != _recordLength)
            {
                variablePortion = Encoding.GetEncoding(CodePage).GetString(_record, RecordFixedLength, _recordLength - RecordFixedLength);

                // C# "\0" chars need to be removed
                if (CodePage == CODEPAGE_28591)
                {
                    // With 28591 only trailing NUL padding is trimmed, so zero bytes inside binary
                    // data survive. With 1252 every NUL is removed.
                    variablePortion = variablePortion.TrimEnd(Convert.ToChar(0));
                }
                else
                {
                    variablePortion = variablePortion.Replace(Convert.ToChar(0).ToString(), "");
                }
            }
            return variablePortion;

        }


        // -------------------------------------------------------------------------------
        // NAME:        SetVariablePortion
        // PURPOSE:     Replace the variable portion of the record beyond the fixed length portion.
        // PARAMETERS:  a_Value - The variable content
        // RETURNS:     None
        // -------------------------------------------------------------------------------
        public void SetVariablePortion(string a_Value)
        {
            // The tail is cleared to zero bytes, not spaces; these are the NULs that
            // GetVariablePortion strips. This needs _record to hold at least cBTR_DATABUF_LEN
            // bytes, otherwise Array.Clear throws.
            System.Array.Clear(_record, RecordFixedLength, (short)(cBTR_DATABUF_LEN - RecordFixedLength));

            // One byte is copied per character, which matches the encoded length only under the
            // single-byte code pages used here. A null a_Value throws.
            byte[] valueBytes = fncStrToByteArray(a_Value);
            for (int i = 0; i <= a_Value.Length - 1; i++)
            {
                _record[RecordFixedLength + i] = valueBytes[i];
            }

            // The record length counts the fixed part plus the characters written. For example,
            // fixed 100 and a 20-character value give 120.
            _recordLength = RecordFixedLength + a_Value.Length;
        }


        // -------------------------------------------------------------------------------
        // NAME:        GetKeyBuffer
        // PURPOSE:     Return the key buffer
        // PARAMETERS:  nKey - The key in which to return the key buffer.
        // RETURNS:     The Key Buffer
        // -------------------------------------------------------------------------------
        public string GetKeyBuffer(short a_Key)
        {
            // Asking for another key rebuilds the buffer from the current record first. The full
            // 255 bytes are always decoded with 1252, trailing spaces included, whatever the
            // file's code page.
            if (a_Key != _keyNumber)
            {
                SetKeyBuffer(a_Key);
            }

            return Encoding.GetEncoding(CODEPAGE_1252).GetString(_keyBuffer, 0, _keyBuffer.Length);

        }
        


        // -------------------------------------------------------------------------------
        // NAME:        SetKeyBuffer
        // PURPOSE:     Format the key buffer according to the key number.
        // PARAMETERS:  a_Key - The key in which to format the key buffer.
        // RETURNS:     None
        // -------------------------------------------------------------------------------
        public void SetKeyBuffer(short a_Key)
        {
            int nKeyPosIndex;
            int nKeyLenIndex;
            int nKeyBufIndex;
            short k;
            int nSegPos;
            int nOffset;
            int nLength;
            // Key -1 only records the number. The buffer contents are left as they are.
            if (a_Key == -1)
            {
                _keyNumber = a_Key;
            }
            else
            {
                // The buffer is rebuilt from the record unless this same key was set by the caller
                // through SetKeyBuffer(short, string). A caller-set buffer for a different key is
                // discarded.
                if ((_keyNumber != a_Key) | !_isKeyBufferSetByUser)
                {
                    _isKeyBufferSetByUser = false;

                    // A fresh array is filled with spaces, so the part of the 255 bytes past the
                    // last segment stays blank.
                    _keyBuffer = new byte[255];

                    var aLoopTo = Convert.ToInt32(_keyBuffer.GetUpperBound(0));
                    for (int i = 0; i <= aLoopTo; i++)
                        _keyBuffer.SetValue(Convert.ToByte(32), i);

                    k = 0;
                    do
                    {
                        nKeyPosIndex = BTR_STATDATA_KEYSPECIFICATION_INDEX + k * BTR_STATDATA_KEYSPEC_BLOCKSIZE;

                        // Check for a zero key.
                        nSegPos = (_statisticsData[nKeyPosIndex + BTR_STATDATA_KEYSPEC_KEYPOSITION_INDEX + 1] * 256) + _statisticsData[nKeyPosIndex + BTR_STATDATA_KEYSPEC_KEYPOSITION_INDEX];

                        // A zero position marks the end of the defined segments, so reaching one
                        // means no block carries a_Key. The key number becomes -1, the status
                        // becomes BtrKeynoInvalid, and the buffer is left as spaces. Without this
                        // stop the scan would run on past the defined key blocks.
                        if (nSegPos == 0)
                        {
                            _keyNumber = -1;
                            _lastStatus = BtrStatus.BtrKeynoInvalid;
                            return;
                        }

                        // Locate the key we're creating.
                        if (_statisticsData[nKeyPosIndex + BTR_STATDATA_KEYSPEC_KEYNUMBER_INDEX] == a_Key)
                        {
                            break;
                        }

                        k++;
                    }
                    while (true);


                    // Each segment is copied from the record (1-based position) into the next free
                    // part of the key buffer. For example, segments at position 1 length 4 and
                    // position 10 length 6 give buffer bytes 0-3 from record bytes 0-3 and buffer
                    // bytes 4-9 from record bytes 9-14. The segment lengths together must fit in
                    // 255 bytes, or Array.Copy throws.
                    _keyNumber = a_Key;
                    nKeyBufIndex = 0;
                    do
                    {
                        nKeyPosIndex = BTR_STATDATA_KEYSPECIFICATION_INDEX + k * BTR_STATDATA_KEYSPEC_BLOCKSIZE;

                        short b_KeyFlags = (short)((_statisticsData[nKeyPosIndex + BTR_STATDATA_KEYSPEC_KEYFLAGS_INDEX + 1] * 256) + _statisticsData[nKeyPosIndex + BTR_STATDATA_KEYSPEC_KEYFLAGS_INDEX]);

                        // Get the Key Offset within the Record ( Convert from 1 based record to 0 based record )
                        nSegPos = (_statisticsData[nKeyPosIndex + BTR_STATDATA_KEYSPEC_KEYPOSITION_INDEX + 1] * 256) + _statisticsData[nKeyPosIndex + BTR_STATDATA_KEYSPEC_KEYPOSITION_INDEX];
                        nOffset = nSegPos - 1;

                        // Get the Key Length within the Record
                        nLength = (_statisticsData[nKeyPosIndex + BTR_STATDATA_KEYSPEC_KEYLENGTH_INDEX + 1] * 256) + _statisticsData[nKeyPosIndex + BTR_STATDATA_KEYSPEC_KEYLENGTH_INDEX];
                        Array.Copy(_record, nOffset, _keyBuffer, nKeyBufIndex, nLength);

                        nKeyBufIndex += nLength;

                        // Flag bit 16 means another segment of this key follows in the next block.
                        // The first block without it ends the key.
                        if ((b_KeyFlags & 16) != 16)
                        {
                            break;
                        }

                        k++;
                    }
                    while (true);
                }
            }
        }



        // -------------------------------------------------------------------------------
        // NAME:        SetKeyBuffer
        // PURPOSE:     Format the key buffer according to the key number.
        // PARAMETERS:  a_Key - The key number to apply this key buffer
        //              a_Value - Formatted full key buffer.
        // RETURNS:     None
        // -------------------------------------------------------------------------------
        public void SetKeyBuffer(short a_Key, string a_Value)
        {
            // The value is cut or padded to exactly 255 characters, giving 255 bytes under 1252. A
            // null a_Value throws. Marking the buffer as user-set stops SetKeyBuffer(a_Key) from
            // overwriting it until a RecordValue write clears the flag or another key is
            // requested.
            string value = a_Value.Length > 255 ? a_Value.Substring(0, 255) : a_Value;
            value = value.PadRight(255);
            _keyBuffer = Encoding.GetEncoding(CODEPAGE_1252).GetBytes(value);
            _keyNumber = a_Key;
            _isKeyBufferSetByUser = true;
        }

        // -------------------------------------------------------------------------------
        // NAME:        GetFileSpecifications
        // PURPOSE:     Of the file that has been opened, return the file characteristics.
        // PARAMETERS:  None
        // RETURNS:     BtrieveFile having the Compatibility file information
        // -------------------------------------------------------------------------------
        public BtrieveFile GetFileSpecifications()
        {
            var resultFile = new BtrieveFile();

            // If the file is empty, no statistics will be acquired.
            // The file is still returned so that empty files can be handled.
            if (fncGetStatistics(true) == 0)
            {
                resultFile.RecordLength = RecordFixedLength;
                // The page size is taken from the word at offset 2.
                resultFile.PageSize = KeySegmentCount;
                resultFile.NumOfKeys = KeyIndexCount;
                resultFile.NumOfRecords = RecordCount;
                resultFile.FileVersion = FileVersion;
                resultFile.FileSubVersion = FileSubVersion;
                resultFile.VariableLength = HasVariableLength;
                resultFile.Truncate = IsBlankTruncation;
            }

            return resultFile;
        }



        // -------------------------------------------------------------------------------
        // NAME:        GetKeySpecifications
        // PURPOSE:     Return all the key definitions for the currently open file.
        // PARAMETERS:  None
        // RETURNS:     BtrKeySegment array having the Compatibility key segment information
        // -------------------------------------------------------------------------------
        public BtrieveKeys GetKeySpecifications(short keyNumber = -1)
        {
            var resultKeys = new BtrieveKeys();
            short iSeg;
            BtrKey key;
            short keyFlags;

            if (fncGetStatistics(false) == 0)
            {
                iSeg = KeyIndexCount;
                // Blocks are walked at 16, 32, ..., 1888 while the block end stays below the upper
                // bound 1920, so at most 118 blocks are read.
                for (iSeg = BTR_STATDATA_KEYSPECIFICATION_INDEX; (iSeg + BTR_STATDATA_KEYSPEC_BLOCKSIZE) < _statisticsData.GetUpperBound(0); iSeg = (short)(iSeg + BTR_STATDATA_KEYSPEC_BLOCKSIZE))
                {
                    key = new BtrKey();

                    key.Position = (short)((_statisticsData[iSeg + BTR_STATDATA_KEYSPEC_KEYPOSITION_INDEX]) + (_statisticsData[iSeg + BTR_STATDATA_KEYSPEC_KEYPOSITION_INDEX + 1] * 256));
                    key.Length = (short)((_statisticsData[iSeg + BTR_STATDATA_KEYSPEC_KEYLENGTH_INDEX]) + (_statisticsData[iSeg + BTR_STATDATA_KEYSPEC_KEYLENGTH_INDEX + 1] * 256));
                    // Only the 16-bit word at offsets 6 and 7 of the block is read.
                    key.NumOfUniqueValues = (_statisticsData[iSeg + BTR_STATDATA_KEYSPEC_UNIQUEVALUES_INDEX]) + (_statisticsData[iSeg + BTR_STATDATA_KEYSPEC_UNIQUEVALUES_INDEX + 1] * 256);
                    key.ExtendedType = (BtrKeyExtendedType)_statisticsData[iSeg + BTR_STATDATA_KEYSPEC_DATATYPE_INDEX];

                    // The byte after the data type is the null value. Zero becomes an empty
                    // string; anything else becomes its decimal number as text.
                    if (_statisticsData[iSeg + BTR_STATDATA_KEYSPEC_DATATYPE_INDEX + 1] == 0)
                    {
                        key.NullVal = "";
                    }
                    else
                    {
                        key.NullVal = Convert.ToString(_statisticsData[iSeg + BTR_STATDATA_KEYSPEC_DATATYPE_INDEX + 1]);
                    }

                    // Byte 14 holds the key number and byte 15 the ACS number.
                    key.KeyNum = _statisticsData[iSeg + BTR_STATDATA_KEYSPEC_KEYNUMBER_INDEX];
                    key.ACSNum = _statisticsData[iSeg + BTR_STATDATA_KEYSPEC_KEYNUMBER_INDEX + 1];

                    keyFlags = (short)((_statisticsData[iSeg + BTR_STATDATA_KEYSPEC_KEYFLAGS_INDEX + 1] * 256) + _statisticsData[iSeg + BTR_STATDATA_KEYSPEC_KEYFLAGS_INDEX]);

                    key.AllowsDuplicates = (keyFlags & (short)Btrieve_KeyFlags.AllowDuplicates) != 0;
                    key.Modifiable = (keyFlags & (short)Btrieve_KeyFlags.Modified) != 0;
                    // A key counts as a string key only when neither the binary nor the
                    // extended-type flag is set. It counts as binary when only the binary flag is
                    // set. Extended-type keys are neither.
                    key.IsString = ((keyFlags & (short)Btrieve_KeyFlags.Binary) == 0) & ((keyFlags & (short)Btrieve_KeyFlags.ExtendedType) == 0);
                    key.IsBinary = ((keyFlags & (short)Btrieve_KeyFlags.Binary) != 0) & ((keyFlags & (short)Btrieve_KeyFlags.ExtendedType) == 0);
                    key.AllSegmentNull = (keyFlags & (short)Btrieve_KeyFlags.AllSegmentNull) != 0;
                    key.LastSegment = ((keyFlags & (short)Btrieve_KeyFlags.Segmented) == 0);
                    key.SortedByACS = (keyFlags & (short)Btrieve_KeyFlags.AlternateCollatingSequence) != 0;
                    key.AscendingSort = ((keyFlags & (short)Btrieve_KeyFlags.Descending) == 0);
                    key.RepeatingDuplicates = (keyFlags & (short)Btrieve_KeyFlags.RepeatingDuplicates) != 0;
                    key.IsExtendedType = (keyFlags & (short)Btrieve_KeyFlags.ExtendedType) != 0;
                    key.AnySegmentNull = (keyFlags & (short)Btrieve_KeyFlags.AnySegmentNull) != 0;
                    key.CaseSensitive = ((keyFlags & (short)Btrieve_KeyFlags.CaseInsensitive) == 0);

                    // MultiACS is not read from the flags. It is derived from the three flags
                    // computed above.
                    key.MultiACS = ((key.AnySegmentNull | key.RepeatingDuplicates) & (key.CaseSensitive));

                    // The key specification block may be empty.  If this is the case,
                    // we want to bail out of the loop.
                    if ((key.KeyNum == 0) & (key.Position == 0) & (key.Length == 0))
                    {
                        iSeg = (short)_statisticsData.GetUpperBound(0);
                    }
                    else if (keyNumber == -1 | key.KeyNum == keyNumber)
                    {
                        resultKeys.AddSegment(key);
                    }

                    key = null;
                }
            }
            else
            {
                // Without statistics no layout can be reported, so this throws instead of
                // returning an empty set.
                throw (new Exception("B16403"));
            }

            return resultKeys;
        }


        // -------------------------------------------------------------------------------
        // NAME:        GetHighestSupportedFileVersion
        // PURPOSE:     Get the highest btrieve file version supported by the current
        //              btrieve engine.
        // RETURNS:     The Highest Supported Version
        // -------------------------------------------------------------------------------
        public string GetHighestSupportedFileVersion()
        {
            string retValue;
            string[] strVer;
            short nMajorVer = 0, nMinorVer = 0;

            // Get the supported file version
            if (!string.IsNullOrEmpty(BtrieveEngineVersion))
            {
                // Only the first two dot-separated parts are used, compared as numbers. For
                // example, "9.50.077" gives 9 and 50, so "9.5". "9.10" also gives "9.5", because
                // 10 is 5 or more. A non-numeric part makes Conversions.ToShort throw.
                strVer = BtrieveEngineVersion.Split('.');

                nMajorVer = Conversions.ToShort(strVer[0]);

                nMinorVer = 0;

                if (strVer.GetUpperBound(0) > 0)
                {
                    nMinorVer = Conversions.ToShort(strVer[1]);
                }
            }

            // Historical support by Btrieve version.

            switch (nMajorVer) // (Only use x.y format)
            {
                case 7:   // no 2G, no talent shell
                    retValue = "7.0";
                    break;
                case 8:   // new pre-image file format.  talent shell.
                    retValue = "8.0";
                    break;
                case 9:   // Btrieve version 9.0 does not support the new 9.5
                          // variable page image file format.
                          // 2G
                    if (nMinorVer < 5)
                    {
                        retValue = "9.0";
                    }
                    else
                    {
                        retValue = "9.5";
                    }
                    break;
                case 10:  // Supports 9.5 file format.  2G+
                    retValue = "9.5";
                    break;

                // Any other major version, including 0 when no engine version is set and anything
                // above 10, maps to "6.0".
                default:
                    retValue = "6.0";
                    break;
            }

            return retValue;
        }





        // -------------------------------------------------------------------------------
        // NAME:        SetBookMark
        // PURPOSE:     Sets the bookmark equal to the current file position.  A Bookmark 
        //              permits an immediate return to the current position of the specified key path, 
        //              without reading a record, or to the last record the program accessed.
        // PARAMETERS:  None
        // RETURNS:     STATUS!
        // -------------------------------------------------------------------------------
        public BtrStatus SetBookMark()
        {
           
            // _lastStatus is tested right after GetPosition, so a bookmark is stored only when
            // that status is success.
            string positionBlockAddress = Conversions.ToString(this.GetPosition());

            if (_lastStatus == BtrStatus.BtrSuccess)
            {
                // The position text is converted to uint and stored little-endian through the
                // Bookmark setter, together with the current key number.
                this.Bookmark = Conversions.ToUInteger(positionBlockAddress);
                this._bookmarkKeyNumber = _keyNumber;
            }
            else
            {
                // -1 makes BookmarkIsSet false.
                this._bookmarkKeyNumber = -1;
            }
            return _lastStatus;
        }


        // -------------------------------------------------------------------------------
        // NAME:        DropKey
        // PURPOSE:     Drop a key from the currently open database.  This will force a rebuild
        //              of the index.  USE SPARINGLY!
        // PARAMETERS:  keyNumber - The key to drop
        // -------------------------------------------------------------------------------
        public Common.Enumerations.BtrStatus DropKey(short keyNumber)
        {
            BtrOpCode opCode = BtrOpCode.BtrOpDrop;
            // The local refers to the same array as the field, so anything the engine writes into
            // the position block lands in _positionBlock.
            byte[] positionBlock = this._positionBlock;
            short dataBufferLength = 0;

            // Dropping a key needs only the position block and the key number; the data and key
            // buffers are passed as null with zero lengths. _lastOperation is left unchanged.
            this._lastStatus = (BtrStatus)BTRCALL2((short)opCode, positionBlock, null, ref dataBufferLength, null, 0, keyNumber);

            return this._lastStatus;
        }


        // -------------------------------------------------------------------------------
        // NAME:        AttachToSession
        // PURPOSE:     Attach to an already opened file.
        // PARAMETERS:  sessionPositionBlock - The position block of the opened file
        // -------------------------------------------------------------------------------
        public bool AttachToSession(string sessionPositionBlock)
        {
            bool retVal = false;

            // An object that is already open is left as it is and returns false.
            if (_fileIsOpen == false)
            {
                // The position block is rebuilt from the string with the current code page, or
                // with 28591 when no file name is set yet. Its length follows the string length,
                // not the usual 128 bytes.
                this._positionBlock = Encoding.GetEncoding(CodePage == 0 ? CODEPAGE_28591 : CodePage).GetBytes(sessionPositionBlock);
    
                // The state is reset as if the file had just been opened here: no locks, key 0, no
                // cache timeout. The file name is not set.
                _recordsLocked = false;
                _fileIsOpen = true;
                _lastStatus = BtrStatus.BtrSuccess;
                _openBeforeNextOperation = false;

                _keyNumber = 0;
                _cacheTimeout = 0;

                retVal = true;
            }
            return retVal;
        }

        // -------------------------------------------------------------------------------
        // NAME:        SetDefaultCacheTimeout
        // PURPOSE:     Whenever you open a Database, either the default stale will be applied or you can pass a value
        //              - but - it must be called before the file is opened. :-)
        // PARAMETERS:  seconds - The cache timeout in seconds.
        // RETURNS:     Nothing
        // -------------------------------------------------------------------------------
        public void SetDefaultCacheTimeout(int seconds)
        {
            this._defaultCacheTimeout = seconds;
        }
        #endregion "Common Class Methods"

        #region "Utility Routines"

        // --------------------------------------------------------------------------------
        // NAME:        fncStrToByteArray
        // PURPOSE:     Converts a string to a byte array
        // PARAMETERS:  a_Str - The value to convert to a byte array
        // RETURNS:     The byte array.
        // --------------------------------------------------------------------------------
        private byte[] fncStrToByteArray(string a_Str)
        {
            // The code page comes from the current _fileName. Before a name is set this is 0,
            // meaning the system default ANSI code page.
            return Encoding.GetEncoding(CodePage).GetBytes(a_Str);
        }


        #endregion "Utility Routines"
    }
}

#pragma warning restore IDE0051, IDE0044
