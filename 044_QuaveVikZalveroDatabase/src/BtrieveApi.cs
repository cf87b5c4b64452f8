using System;
using System.IO;

using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using BtrKey = QuaveVik.Zalvero.Common.Objects.BtrKey;

namespace QuaveVik.Zalvero.Database
{
    /// <summary>
    /// Key flags word of a Btrieve key specification block (Create, Create Index and Stat).
    /// </summary>
    public enum Btrieve_KeyFlags : short
    {
        AllowDuplicates = 0x0001,
        Modified = 0x0002,
        Binary = 0x0004,
        AllSegmentNull = 0x0008,
        Segmented = 0x0010,
        AlternateCollatingSequence = 0x0020,
        Descending = 0x0040,
        RepeatingDuplicates = 0x0080,
        ExtendedType = 0x0100,
        AnySegmentNull = 0x0200,
        CaseInsensitive = 0x0400
    }

    public partial class Btrieve
    {
        /* Btrieve Create Index: key number 0x80 takes the key number written in the key
           specification block (offset 14); 0 lets the engine assign the lowest free one. */
        private const short BTR_CREATEINDEX_KEYNUMBER_BIAS = 0x80;

        /* Unlock key numbers: 0 single-record lock, -1 one multiple-record lock (position in the
           data buffer), -2 every multiple-record lock. */
        private const short BTR_UNLOCK_SINGLE = 0;
        private const short BTR_UNLOCK_MULTI_ONE = -1;
        private const short BTR_UNLOCK_MULTI_ALL = -2;

        // -------------------------------------------------------------------------------
        // NAME:        OpenDatFile
        // PURPOSE:     Open a_File in a_Path in a_Mode, passing the owner name, and read its statistics.
        // PARAMETERS:  a_cacheTimeout - seconds the statistics stay cached; -1 takes the default.
        // RETURNS:     STATUS
        // -------------------------------------------------------------------------------
        public BtrStatus OpenDatFile(string a_File, string a_Path, BtrFileMode a_Mode, int a_cacheTimeout = -1)
        {
            if (_fileIsOpen)
            {
                CloseDatFile();
            }

            _fileName = a_File;
            _filePath = a_Path;
            _fullFilePath = Path.Combine(a_Path, a_File);
            _fileMode = a_Mode;
            _cacheTimeout = (a_cacheTimeout == -1) ? _defaultCacheTimeout : a_cacheTimeout;
            _lastOperation = BtrOpCode.Open;

            byte[] owner = fncToZString(_ownerName);
            short ownerLength = (short)owner.Length;
            byte[] path = fncToZString(fncStrToByteArray(_fullFilePath));

            _positionBlock = new byte[cBTR_POSBLK_LEN];
            _lastStatus = (BtrStatus)BTRCALL2((short)BtrOpCode.Open, _positionBlock, owner, ref ownerLength, path, (short)path.Length, (short)a_Mode);
            _fileIsOpen = (_lastStatus == BtrStatus.OK);

            if (_fileIsOpen)
            {
                _recordsLocked = false;
                _keyNumber = 0;
                _isKeyBufferSetByUser = false;
                fncGetStatistics(true);
                ClearRecord();
            }
            return _lastStatus;
        }


        // -------------------------------------------------------------------------------
        // NAME:        CloseDatFile
        // PURPOSE:     Close the open file; its locks are released by the engine.
        // RETURNS:     STATUS (FileNotOpen when no file is open)
        // -------------------------------------------------------------------------------
        public BtrStatus CloseDatFile()
        {
            _lastOperation = BtrOpCode.Close;
            if (!_fileIsOpen)
            {
                _lastStatus = BtrStatus.FileNotOpen;
                return _lastStatus;
            }

            short dataBufferLength = 0;
            _lastStatus = (BtrStatus)BTRCALL2((short)BtrOpCode.Close, _positionBlock, null, ref dataBufferLength, null, 0, 0);
            if (_lastStatus == BtrStatus.OK || _lastStatus == BtrStatus.FileNotOpen)
            {
                _fileIsOpen = false;
                _recordsLocked = false;
            }
            return _lastStatus;
        }


        // -------------------------------------------------------------------------------
        // NAME:        NavigateFile
        // PURPOSE:     Get or Step operation (plus any lock bias) into the record buffer, on the
        //              current key number and key buffer. Get Direct reads the record at Bookmark.
        // -------------------------------------------------------------------------------
        public void NavigateFile(BtrOpCode a_OpCode)
        {
            _lastOperation = a_OpCode;

            if ((int)a_OpCode % 100 == (int)BtrOpCode.GetDirectRecord)
            {
                Array.Copy(_bookmark, 0, _record, 0, 4);
            }

            short dataBufferLength = (short)_record.Length;
            _lastStatus = (BtrStatus)BTRCALL2((short)a_OpCode, _positionBlock, _record, ref dataBufferLength, _keyBuffer, (short)_keyBuffer.Length, _keyNumber);
            if (_lastStatus == BtrStatus.OK)
            {
                _recordLength = dataBufferLength;
            }
        }


        // -------------------------------------------------------------------------------
        // NAME:        InsertUpdateFile
        // PURPOSE:     Insert, Update or Delete the record buffer (current length) on the
        //              current key number.
        // -------------------------------------------------------------------------------
        public void InsertUpdateFile(BtrOpCode a_OpCode)
        {
            _lastOperation = a_OpCode;

            short dataBufferLength = (short)((a_OpCode == BtrOpCode.Delete) ? 0 : _recordLength);
            _lastStatus = (BtrStatus)BTRCALL2((short)a_OpCode, _positionBlock, _record, ref dataBufferLength, _keyBuffer, (short)_keyBuffer.Length, _keyNumber);
        }


        // -------------------------------------------------------------------------------
        // NAME:        GetPosition
        // PURPOSE:     The engine's 4-byte position of the current record.
        // RETURNS:     The position, 0 when the operation fails (see LastStatus).
        // -------------------------------------------------------------------------------
        public uint GetPosition()
        {
            byte[] position = new byte[4];
            short dataBufferLength = 4;
            _lastStatus = (BtrStatus)BTRCALL2((short)BtrOpCode.GetPosition, _positionBlock, position, ref dataBufferLength, _keyBuffer, (short)_keyBuffer.Length, _keyNumber);
            if (_lastStatus != BtrStatus.OK)
            {
                return 0;
            }
            return BitConverter.ToUInt32(position, 0);
        }


        // -------------------------------------------------------------------------------
        // NAME:        FindKeyGreater / FindKeyLessThan
        // PURPOSE:     Get Equal on key a_Index with a_KeyValue, then Get Greater (Less) on it.
        // RETURNS:     Position of the record found as 4 hex digits; empty when none is found.
        // -------------------------------------------------------------------------------
        public string FindKeyGreater(string a_KeyValue, short a_Index = 0)
        {
            return fncFindKey(a_KeyValue, a_Index, BtrOpCode.GetGreater);
        }

        public string FindKeyLessThan(string a_KeyValue, short a_Index = 0)
        {
            return fncFindKey(a_KeyValue, a_Index, BtrOpCode.GetLessThan);
        }

        private string fncFindKey(string a_KeyValue, short a_Index, BtrOpCode a_OpCode)
        {
            SetKeyBuffer(a_Index, a_KeyValue);
            NavigateFile(BtrOpCode.GetEqual);
            if (_lastStatus == BtrStatus.OK)
            {
                NavigateFile(a_OpCode);
                if (_lastStatus == BtrStatus.OK)
                {
                    uint position = GetPosition();
                    if (_lastStatus == BtrStatus.OK)
                    {
                        return position.ToString("X4");
                    }
                }
            }
            return string.Empty;
        }


        // -------------------------------------------------------------------------------
        // NAME:        UnlockSingleRecordLock / UnlockMultipleRecordLock
        // PURPOSE:     Release the single-record lock, or every (a_UnlockAll) or the current
        //              record's multiple-record lock.
        // -------------------------------------------------------------------------------
        public BtrStatus UnlockSingleRecordLock()
        {
            return fncUnlock(BTR_UNLOCK_SINGLE, null);
        }

        public BtrStatus UnlockMultipleRecordLock(bool a_UnlockAll)
        {
            if (a_UnlockAll)
            {
                return fncUnlock(BTR_UNLOCK_MULTI_ALL, null);
            }

            uint position = GetPosition();
            if (_lastStatus != BtrStatus.OK)
            {
                return _lastStatus;
            }
            return fncUnlock(BTR_UNLOCK_MULTI_ONE, BitConverter.GetBytes(position));
        }

        private BtrStatus fncUnlock(short a_KeyNumber, byte[] a_Position)
        {
            _lastOperation = BtrOpCode.Unlock;
            short dataBufferLength = (short)(a_Position == null ? 0 : a_Position.Length);
            _lastStatus = (BtrStatus)BTRCALL2((short)BtrOpCode.Unlock, _positionBlock, a_Position, ref dataBufferLength, null, 0, a_KeyNumber);
            if (_lastStatus == BtrStatus.OK)
            {
                _recordsLocked = false;
            }
            return _lastStatus;
        }


        // -------------------------------------------------------------------------------
        // NAME:        SetOwner / ClearOwner
        // PURPOSE:     Set (or clear) the owner name of the open file, with its access restriction.
        // -------------------------------------------------------------------------------
        public BtrStatus SetOwner(string a_OwnerName, BtrAccessRestrictionType a_AccessMode)
        {
            _lastOperation = BtrOpCode.SetOwner;
            byte[] owner = fncToZString(fncStrToByteArray(a_OwnerName));
            short dataBufferLength = (short)owner.Length;
            _lastStatus = (BtrStatus)BTRCALL2((short)BtrOpCode.SetOwner, _positionBlock, owner, ref dataBufferLength, (byte[])owner.Clone(), (short)owner.Length, (short)a_AccessMode);
            return _lastStatus;
        }

        public BtrStatus ClearOwner()
        {
            _lastOperation = BtrOpCode.ClearOwner;
            short dataBufferLength = 0;
            _lastStatus = (BtrStatus)BTRCALL2((short)BtrOpCode.ClearOwner, _positionBlock, null, ref dataBufferLength, null, 0, 0);
            return _lastStatus;
        }


        // -------------------------------------------------------------------------------
        // NAME:        CreateFile
        // PURPOSE:     Create a_FileName (full path) from the file and key specifications; an
        //              existing file is not replaced (FileAlreadyExists).
        // -------------------------------------------------------------------------------
        public BtrStatus CreateFile(string a_FileName, BtrieveFile a_FileSpecs, BtrieveKeys a_Segments)
        {
            _lastOperation = BtrOpCode.Create;

            byte[] specs = new byte[BTR_STATDATA_KEYSPECIFICATION_INDEX + (a_Segments.Count * BTR_STATDATA_KEYSPEC_BLOCKSIZE)];
            fncPutWord(specs, BTR_STATDATA_RECORDLENGTH_INDEX, a_FileSpecs.RecordLength);
            fncPutWord(specs, BTR_STATDATA_PAGESIZE_INDEX, a_FileSpecs.PageSize);
            specs[BTR_STATDATA_NUMBEROFINDEXES_INDEX] = (byte)a_FileSpecs.NumOfKeys;
            // Same hex-digit form that FileVersion/FileSubVersion read back: 9.5 is 0x95.
            specs[BTR_STATDATA_FILEVERSION_INDEX] = (byte)((a_FileSpecs.FileVersion * 16) + a_FileSpecs.FileSubVersion);
            fncPutWord(specs, BTR_STATDATA_FILEFLAGS_INDEX, (short)((a_FileSpecs.VariableLength ? BTR_FILEFLAGS_VARIABLE_LENGTH : 0)
                        | (a_FileSpecs.Truncate ? BTR_FILEFLAGS_BLANK_TRUNCATION : 0)));
            fncPutKeySpecs(a_Segments, specs, BTR_STATDATA_KEYSPECIFICATION_INDEX);

            short dataBufferLength = (short)specs.Length;
            byte[] path = fncToZString(fncStrToByteArray(a_FileName));
            _lastStatus = (BtrStatus)BTRCALL2((short)BtrOpCode.Create, new byte[cBTR_POSBLK_LEN], specs, ref dataBufferLength, path, (short)path.Length, -1);
            _cacheManager.RemoveItem(a_FileName);
            return _lastStatus;
        }


        // -------------------------------------------------------------------------------
        // NAME:        CreateKey
        // PURPOSE:     Add a key (its segments) to the open file. A KeyNum above 0 is asked
        //              for; otherwise the engine assigns the lowest free key number.
        // -------------------------------------------------------------------------------
        public BtrStatus CreateKey(BtrieveKeys a_Segments)
        {
            _lastOperation = BtrOpCode.CreateIndex;

            byte[] specs = new byte[a_Segments.Count * BTR_STATDATA_KEYSPEC_BLOCKSIZE];
            fncPutKeySpecs(a_Segments, specs, 0);

            short keyNumber = 0;
            if (a_Segments.Count > 0 && a_Segments.Segment(1).KeyNum > 0)
            {
                keyNumber = BTR_CREATEINDEX_KEYNUMBER_BIAS;
            }

            short dataBufferLength = (short)specs.Length;
            _lastStatus = (BtrStatus)BTRCALL2((short)BtrOpCode.CreateIndex, _positionBlock, specs, ref dataBufferLength, null, 0, keyNumber);
            if (_fullFilePath != null)
            {
                _cacheManager.RemoveItem(_fullFilePath);
            }
            return _lastStatus;
        }


        // -------------------------------------------------------------------------------
        // NAME:        fncGetStatistics
        // PURPOSE:     Fill _statisticsData with the open file's file and key specifications (Stat),
        //              from the cache when a_UseCache and the file's cache timeout allow.
        // RETURNS:     STATUS of the Stat operation (OK when taken from the cache)
        // -------------------------------------------------------------------------------
        private BtrStatus fncGetStatistics(bool a_UseCache)
        {
            byte[] cached = (a_UseCache && _cacheTimeout > 0) ? _cacheManager.GetItem(_fullFilePath) : null;
            if (cached != null)
            {
                Array.Copy(cached, _statisticsData, _statisticsData.Length);
                return BtrStatus.OK;
            }

            byte[] statistics = new byte[_statisticsData.Length];
            byte[] fileName = new byte[cBTR_KEYBUF_LEN];
            short dataBufferLength = (short)statistics.Length;
            BtrStatus status = (BtrStatus)BTRCALL2((short)BtrOpCode.Stat, _positionBlock, statistics, ref dataBufferLength, fileName, (short)fileName.Length, 0);
            if (status == BtrStatus.OK)
            {
                _statisticsData = statistics;
                if (_cacheTimeout > 0)
                {
                    _cacheManager.SetItem(_fullFilePath, statistics, _cacheTimeout);
                }
            }
            return status;
        }


        // -------------------------------------------------------------------------------
        // NAME:        subSetBtrieveAPIVersion
        // PURPOSE:     Ask the engine its version (Version): the local engine's when one runs on this
        //              machine (workstation), else the requester's (client).
        // -------------------------------------------------------------------------------
        private void subSetBtrieveAPIVersion()
        {
            byte[] versions = new byte[15];
            short dataBufferLength = (short)versions.Length;
            BtrStatus status;

            try
            {
                status = (BtrStatus)BTRCALL2((short)BtrOpCode.Version, new byte[cBTR_POSBLK_LEN], versions, ref dataBufferLength, new byte[cBTR_KEYBUF_LEN], cBTR_KEYBUF_LEN, 0);
            }
            catch (DllNotFoundException)
            {
                // No engine on this machine: nothing is known until one is installed.
                UseApiVersion = BtrApiVersion.ApiVersionUnknown;
                return;
            }

            UseApiVersion = BtrApiVersion.ApiVersion7;
            if (status == BtrStatus.OK)
            {
                // Three 5-byte entries (version word, revision word, platform): requester, local engine, remote engine.
                int entry = (BitConverter.ToInt16(versions, 5) != 0) ? 5 : 0;
                FoundDBEngineType = (entry == 5) ? BtrEngineType.EngineWorkstation : BtrEngineType.EngineClient;
                FoundDBEngineVersion = BitConverter.ToInt16(versions, entry) + "." + BitConverter.ToInt16(versions, entry + 2);
                BtrieveEngineType = FoundDBEngineType;
                BtrieveEngineVersion = FoundDBEngineVersion;
            }
        }


        // -------------------------------------------------------------------------------
        // NAME:        fncPutKeySpecs
        // PURPOSE:     Write one 16-byte key specification block per segment from a_Offset.
        // -------------------------------------------------------------------------------
        private void fncPutKeySpecs(BtrieveKeys a_Segments, byte[] a_Buffer, int a_Offset)
        {
            for (short i = 1; i <= a_Segments.Count; i++)
            {
                BtrKey key = a_Segments.Segment(i);
                int block = a_Offset + ((i - 1) * BTR_STATDATA_KEYSPEC_BLOCKSIZE);
                short keyFlags = 0;

                if (key.AllowsDuplicates) keyFlags |= (short)Btrieve_KeyFlags.AllowDuplicates;
                if (key.Modifiable) keyFlags |= (short)Btrieve_KeyFlags.Modified;
                if (key.IsBinary && !key.IsExtendedType) keyFlags |= (short)Btrieve_KeyFlags.Binary;
                if (key.AllSegmentNull) keyFlags |= (short)Btrieve_KeyFlags.AllSegmentNull;
                if (!key.LastSegment) keyFlags |= (short)Btrieve_KeyFlags.Segmented;
                if (key.SortedByACS) keyFlags |= (short)Btrieve_KeyFlags.AlternateCollatingSequence;
                if (!key.AscendingSort) keyFlags |= (short)Btrieve_KeyFlags.Descending;
                if (key.RepeatingDuplicates) keyFlags |= (short)Btrieve_KeyFlags.RepeatingDuplicates;
                if (key.IsExtendedType) keyFlags |= (short)Btrieve_KeyFlags.ExtendedType;
                if (key.AnySegmentNull) keyFlags |= (short)Btrieve_KeyFlags.AnySegmentNull;
                if (!key.CaseSensitive) keyFlags |= (short)Btrieve_KeyFlags.CaseInsensitive;

                fncPutWord(a_Buffer, block + BTR_STATDATA_KEYSPEC_KEYPOSITION_INDEX, key.Position);
                fncPutWord(a_Buffer, block + BTR_STATDATA_KEYSPEC_KEYLENGTH_INDEX, key.Length);
                fncPutWord(a_Buffer, block + BTR_STATDATA_KEYSPEC_KEYFLAGS_INDEX, keyFlags);
                a_Buffer[block + BTR_STATDATA_KEYSPEC_DATATYPE_INDEX] = (byte)key.ExtendedType;
                // The null value as GetKeySpecifications gives it: its decimal number, or empty for 0.
                a_Buffer[block + BTR_STATDATA_KEYSPEC_DATATYPE_INDEX + 1] = string.IsNullOrEmpty(key.NullVal) ? (byte)0 : Convert.ToByte(key.NullVal);
                a_Buffer[block + BTR_STATDATA_KEYSPEC_KEYNUMBER_INDEX] = (byte)key.KeyNum;
                a_Buffer[block + BTR_STATDATA_KEYSPEC_KEYNUMBER_INDEX + 1] = (byte)key.ACSNum;
            }
        }

        // Little-endian word at a_Index.
        private static void fncPutWord(byte[] a_Buffer, int a_Index, short a_Value)
        {
            a_Buffer[a_Index] = (byte)(a_Value & 255);
            a_Buffer[a_Index + 1] = (byte)((a_Value >> 8) & 255);
        }

        // The bytes followed by a terminating zero (an empty string for null).
        private static byte[] fncToZString(byte[] a_Bytes)
        {
            byte[] result = new byte[(a_Bytes == null ? 0 : a_Bytes.Length) + 1];
            if (a_Bytes != null)
            {
                Array.Copy(a_Bytes, result, a_Bytes.Length);
            }
            return result;
        }
    }
}
