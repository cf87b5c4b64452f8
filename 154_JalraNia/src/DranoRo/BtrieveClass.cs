using System;
using System.Runtime.InteropServices;
using Microsoft.VisualBasic.CompilerServices;
using QuaveVik.Zalvero.Common.Enumerations;

namespace DranoRo
{
    /// <summary>
    /// The record manager, a managed class under the component's GUID. It works one data file at a
    /// time for the record object that OpenFile is given: the record object names its file in
    /// tFileName (the full path) and carries the record in tRecBuffer, and both are reached late
    /// bound, as the component reached them through IDispatch. A Get fills tRecBuffer; Insert,
    /// Update and Save write it; the key of a Get is taken from tRecBuffer by the file's key
    /// definition. Each operation goes to the engine through 044's Btrieve and returns the
    /// engine's status (0 success, 4 key not found, 9 end of file...). No caller sets ShowErrors
    /// or TerminateIfCritical: errors come back only as statuses.
    /// </summary>
    [Guid("A27BC342-9EC7-4762-B807-C6B8D66274A3")]
    [ClassInterface(ClassInterfaceType.None)]
    public class BtrieveClass : _Btrieve, Btrieve
    {
        private readonly QuaveVik.Zalvero.Database.Btrieve _btrieve = new QuaveVik.Zalvero.Database.Btrieve();
        private object _record;
        private string _fileName;
        private ENUM_FILE_MODE _fileMode;
        private int _cacheTimeout = -1;
        private short _lastStatus;

        public virtual bool ShowErrors { get; set; }

        public virtual bool TerminateIfCritical { get; set; }

        public virtual short LastStatus
        {
            get { return _lastStatus; }
        }

        public virtual bool FileIsOpen
        {
            get { return _btrieve.FileIsOpen; }
        }

        /// <summary>
        /// Takes rRecord's file. With OpenOnFirstUse the file is opened by the first operation
        /// that needs it (and FileIsOpen stays false until then).
        /// </summary>
        public virtual short OpenFile(ref object rRecord, ref ENUM_FILE_MODE enumFileMode, ref bool OpenOnFirstUse, ref int CacheTimeout)
        {
            if (_btrieve.FileIsOpen)
            {
                _btrieve.CloseDatFile();
            }

            _record = rRecord;
            _fileName = Conversions.ToString(NewLateBinding.LateGet(rRecord, null, "tFileName", new object[0], null, null, null)).Trim();
            _fileMode = enumFileMode;
            _cacheTimeout = CacheTimeout;
            _lastStatus = 0;
            return OpenOnFirstUse ? _lastStatus : Open();
        }

        public virtual short CloseFile()
        {
            _lastStatus = (short)_btrieve.CloseDatFile();
            return _lastStatus;
        }

        public virtual short GetFirst(ref short KeyNum)
        {
            return Get(BtrOpCode.GetFirst, KeyNum, false);
        }

        public virtual short GetEqual(ref short KeyNum)
        {
            return Get(BtrOpCode.GetEqual, KeyNum, true);
        }

        public virtual short GetGreaterOrEqual(ref short KeyNum)
        {
            return Get(BtrOpCode.GetGreaterOrEqual, KeyNum, true);
        }

        /// <summary>
        /// Steps on along the key of the last Get, from the position the engine keeps.
        /// </summary>
        public virtual short GetNext()
        {
            if (!EnsureOpen())
            {
                return _lastStatus;
            }
            _btrieve.NavigateFile(BtrOpCode.GetNext);
            return TakeRecord();
        }

        public virtual short Insert()
        {
            if (!EnsureOpen())
            {
                return _lastStatus;
            }
            PutRecord();
            _btrieve.SetKeyBuffer(0);
            _btrieve.InsertUpdateFile(BtrOpCode.Insert);
            _lastStatus = (short)_btrieve.LastStatus;
            return _lastStatus;
        }

        /// <summary>
        /// Rewrites the record that the last Get read (the engine's current record).
        /// </summary>
        public virtual short Update()
        {
            if (!EnsureOpen())
            {
                return _lastStatus;
            }
            PutRecord();
            _btrieve.SetKeyBuffer(-1);
            _btrieve.InsertUpdateFile(BtrOpCode.Update);
            _lastStatus = (short)_btrieve.LastStatus;
            return _lastStatus;
        }

        /// <summary>
        /// Writes the record under its primary key (key 0): updates the record that has it, else
        /// inserts it.
        /// </summary>
        public virtual short Save()
        {
            if (!EnsureOpen())
            {
                return _lastStatus;
            }
            PutRecord();
            _btrieve.SetKeyBuffer(0);
            _btrieve.NavigateFile(BtrOpCode.GetEqual);
            if (_btrieve.LastStatus == BtrStatus.BadKeyValue)
            {
                return Insert();
            }
            return _btrieve.LastStatus == BtrStatus.OK ? Update() : (_lastStatus = (short)_btrieve.LastStatus);
        }

        private short Get(BtrOpCode a_OpCode, short a_KeyNum, bool a_KeyFromRecord)
        {
            if (!EnsureOpen())
            {
                return _lastStatus;
            }
            if (a_KeyFromRecord)
            {
                PutRecord();
            }
            _btrieve.SetKeyBuffer(a_KeyNum);
            _btrieve.NavigateFile(a_OpCode);
            return TakeRecord();
        }

        private short Open()
        {
            int slash = _fileName.LastIndexOfAny(new[] { '\\', '/' });
            _lastStatus = (short)_btrieve.OpenDatFile(_fileName.Substring(slash + 1), _fileName.Substring(0, slash + 1), (BtrFileMode)(int)_fileMode, _cacheTimeout);
            return _lastStatus;
        }

        // Opens a file left for its first use; status 3 (file not open) before any OpenFile.
        private bool EnsureOpen()
        {
            if (!_btrieve.FileIsOpen)
            {
                _lastStatus = (short)BtrStatus.FileNotOpen;
                if (_fileName != null)
                {
                    Open();
                }
            }
            return _btrieve.FileIsOpen;
        }

        // tRecBuffer into the engine's record: the fixed part, then (variable-length files) the rest.
        private void PutRecord()
        {
            string buffer = Conversions.ToString(NewLateBinding.LateGet(_record, null, "tRecBuffer", new object[0], null, null, null)) ?? string.Empty;
            QuaveVik.Zalvero.Common.Objects.BtrieveFile specs = _btrieve.GetFileSpecifications();
            _btrieve.set_RecordValue(1, specs.RecordLength, buffer);
            if (specs.VariableLength)
            {
                _btrieve.SetVariablePortion(buffer.Length > specs.RecordLength ? buffer.Substring(specs.RecordLength) : string.Empty);
            }
        }

        // The engine's status; on success the record read goes back to tRecBuffer.
        private short TakeRecord()
        {
            _lastStatus = (short)_btrieve.LastStatus;
            if (_lastStatus == 0)
            {
                NewLateBinding.LateSet(_record, null, "tRecBuffer", new object[] { _btrieve.GetFixedLengthField() + _btrieve.GetVariablePortion() }, null, null);
            }
            return _lastStatus;
        }
    }
}
