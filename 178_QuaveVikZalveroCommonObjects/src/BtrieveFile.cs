using System;
using QuaveVik.Zalvero.Common.Enumerations;

namespace QuaveVik.Zalvero.Common.Objects
{
    /// <summary>
    /// Plain holder for file-definition settings. No property checks its value, so ranges and
    /// agreement between settings are left to the code that reads them.
    /// </summary>
    public class BtrieveFile
    {
        #region Members

        /// <summary>
        /// RecordLength, PageSize and the other short members cannot hold values above 32767.
        /// </summary>
        private short _recordLength;
        private short _pageSize;
        private short _numOfKeys;
        /// <summary>
        /// Unlike the other counts this is an int, so it is not held to the short range.
        /// </summary>
        private int _numOfRecords;
        private short _fileVersion;
        private short _fileSubVersion;
        private bool _variableLength;
        private bool _truncate;

        #endregion

        #region Properties

        public short RecordLength
        {
            get => _recordLength;
            set => _recordLength = value;
        }

        public short PageSize
        {
            get => _pageSize;
            set => _pageSize = value;
        }

        public short NumOfKeys
        {
            get => _numOfKeys;
            set => _numOfKeys = value;
        }

        public int NumOfRecords
        {
            get => _numOfRecords;
            set => _numOfRecords = value;
        }
        /// <summary>
        ///     Version of this file created compatable with Brtieve6.15 with limit of 120 keys.
        ///     Version also represents extended keyType offsets
        /// </summary>
        public short FileVersion
        {
            get => _fileVersion;
            set => _fileVersion = value;
        }

        /// <summary>
        ///     The current sub version the file layout is. This is to represent if any changes
        ///     to the file structure occur w/o changing overall version.
        /// </summary>
        public short FileSubVersion
        {
            get => _fileSubVersion;
            set => _fileSubVersion = value;
        }
        /// <summary>
        ///     Variable length records enables variable length fields at the end of the structure
        /// </summary>
        public bool VariableLength
        {
            get => _variableLength;
            set => _variableLength = value;
        }

        /// <summary>
        ///     Defines if an index file is to be truncated upon file definition
        /// </summary>
        public bool Truncate
        {
            get => _truncate;
            set => _truncate = value;
        }

        #endregion

        #region Constructors


        #endregion
    }
}
