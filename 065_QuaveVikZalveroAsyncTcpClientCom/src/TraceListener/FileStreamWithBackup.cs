using System;
using System.IO;

namespace QuaveVik.Zalvero.TraceListener
{
    /// <summary>
    /// Log file that rolls over: a write that would take the file past maxFileLength first moves
    /// its content to a backup ("FoxTalk.log" gives FoxTalk1.log, the older ones moving on to
    /// FoxTalk2.log ... up to maxFileCount backups) and starts the file empty. With CanSplitData
    /// true a write fills the file before the roll-over and continues in the new one; with false it
    /// goes whole into the new file. Append opens an existing file at its end.
    /// </summary>
    public class FileStreamWithBackup : FileStream
    {
        private readonly string _fileName;
        private readonly long _maxFileLength;
        private readonly int _maxFileCount;
        private bool _canSplitData = true;

        public FileStreamWithBackup(string path, long maxFileLength, int maxFileCount, FileMode mode)
            : base(path, mode == FileMode.Append ? FileMode.OpenOrCreate : mode, FileAccess.ReadWrite, FileShare.Read)
        {
            _fileName = Path.GetFullPath(path);
            _maxFileLength = maxFileLength;
            _maxFileCount = maxFileCount;

            if (mode == FileMode.Append)
            {
                Seek(0, SeekOrigin.End);
            }
        }

        public bool CanSplitData
        {
            get { return _canSplitData; }
            set { _canSplitData = value; }
        }

        public override void Write(byte[] array, int offset, int count)
        {
            if (_maxFileLength > 0)
            {
                while (_canSplitData && Length + count > _maxFileLength)
                {
                    int room = (int)Math.Max(0, _maxFileLength - Length);
                    base.Write(array, offset, room);
                    offset += room;
                    count -= room;
                    BackUp();
                }

                if (!_canSplitData && Length > 0 && Length + count > _maxFileLength)
                {
                    BackUp();
                }
            }

            base.Write(array, offset, count);
        }

        private string BackupName(int number)
        {
            return Path.Combine(Path.GetDirectoryName(_fileName),
                Path.GetFileNameWithoutExtension(_fileName) + number + Path.GetExtension(_fileName));
        }

        private void BackUp()
        {
            Flush();

            if (_maxFileCount > 0)
            {
                File.Delete(BackupName(_maxFileCount));
                for (int number = _maxFileCount - 1; number >= 1; number--)
                {
                    if (File.Exists(BackupName(number)))
                    {
                        File.Move(BackupName(number), BackupName(number + 1));
                    }
                }

                using (FileStream backup = new FileStream(BackupName(1), FileMode.Create, FileAccess.Write))
                {
                    Seek(0, SeekOrigin.Begin);
                    CopyTo(backup);
                }
            }

            SetLength(0);
            Seek(0, SeekOrigin.Begin);
        }
    }
}
