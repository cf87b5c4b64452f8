/*
 * Opens a UCRCLASA data file and reads from it. Every Get and Step method goes through one
 * dispatcher. The dispatcher loads the object's buffer into the file's record as the key source
 * and runs the matching data-file call. It then either copies the found record back into the
 * object or clears it. Each call stores its result in the shared status field, which other parts
 * of this class, such as Save, read afterwards, and GetRecordData builds fresh objects from the
 * current record for GetList.
 */
using System.Diagnostics.CodeAnalysis;
using System.IO;

using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Database;

namespace QuaveVik.Zalvero.Common.DataAccess
{
    public partial class UCRCLASADALC : _BaseDALC
    {
        /// <summary>
        /// Key numbers used as defaults and accepted by GetList, which matches key 0 on
        /// SubmissionID and key 1 on SubmissionID plus OffenseClass.
        /// </summary>
        private static class BtrKeyNumbers { internal const short Key0 = 0, Key1 = 1; }
        public UCRCLASADALC()
            : base()
        {
        }

        public UCRCLASADALC(string datFileName, string userId = " ", bool enableTimestamp = true,
            BtrFileMode accessMode = BtrFileMode.Readonly, int cacheTimeout = -1, string systemId = " ")
            : this()
        {
            // The file is opened read-only unless another access mode is passed; by default -1 is
            // passed through as the cache timeout and a single space as the user and system ids.
            OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);
            // ReSharper disable SwitchStatementMissingSomeCases
            switch (_btrStatus)
            {
                // Only an Ok status lets construction finish; a missing file and every other
                // failure status end it with different exceptions.
                case BtrStatus.Ok:

                    break;

                case BtrStatus.FileNotFound:

                    throw new FileNotFoundException("Could not find DAT file.", datFileName);

                default:

                    // The message carries the failing status so the cause can be told apart from a
                    // missing file.
                    throw new IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus + "'");
            }
            // ReSharper restore SwitchStatementMissingSomeCases
        }

        public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.Readonly, int cacheTimeout = -1,
            bool enableTimestamp = true, string userId = " ", string systemId = " ")
        {
            // The base result is stored as well as returned, because the constructor's switch
            // reads the status field rather than the return value.
            _btrStatus = base.OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);
            return _btrStatus;
        }

        /// <inheritdoc cref="Get" />
        public bool Exists(ref UCRCLASA commonObject, short keyNumber = 0)
        {
            // Exists is Get under another name, so it also moves the file position and overwrites
            // or clears commonObject.
            return Get(ref commonObject, keyNumber);
        }

        /// <summary>
        ///   Gets a record with equal key value. If a record is found, <paramref name="commonObject" /> receives it,
        ///   otherwise the record is cleared before returning.
        /// </summary>
        public bool Get(ref UCRCLASA commonObject, short keyNumber = 0)
        {
            // True only for an exact match on the chosen key; any other status, including
            // not-found, gives false.
            return GetEqual(ref commonObject, keyNumber) == BtrStatus.Ok;
        }

        /// <summary>
        ///   Gets a record with equal key value. If a record is found, <paramref name="commonObject" /> receives it,
        ///   otherwise the record is cleared before returning.
        /// </summary>
        public BtrStatus GetEqual(ref UCRCLASA commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
        }

        public BtrStatus GetFirst(ref UCRCLASA commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
        }

        public BtrStatus GetGreater(ref UCRCLASA commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
        }

        public BtrStatus GetGreaterOrEqual(ref UCRCLASA commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
        }

        public BtrStatus GetLast(ref UCRCLASA commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
        }

        public BtrStatus GetLess(ref UCRCLASA commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
        }

        public BtrStatus GetLessOrEqual(ref UCRCLASA commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
        }

        public BtrStatus GetNext(ref UCRCLASA commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
        }

        public BtrStatus GetPrevious(ref UCRCLASA commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
        }

        public BtrStatus GoToBookMark(ref UCRCLASA commonObject)
        {
            // Without a bookmark no read happens and commonObject keeps its contents;
            // ReferenceNotFound is reported instead.
            if (_datFile.BookmarkIsSet)
            {
                // The record is read directly from the stored Bookmark, with BookmarkKey as the
                // key number.
                _btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);
                if (_btrStatus == BtrStatus.Ok)
                {
                    commonObject.tRecBuffer = _datFile.Record.ValueRaw;
                }
                else
                {
                    // A failed direct read clears the object, the same as the dispatcher below
                    // does.
                    commonObject.tClearRec();
                }

                return _btrStatus;
            }
            _btrStatus = BtrStatus.ReferenceNotFound;
            return _btrStatus;
        }

        public BtrStatus StepFirst(ref UCRCLASA commonObject)
        {
            // Step operations pass no key number, so the dispatcher's keyNumber default is not
            // used by them.
            return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject);
        }

        public BtrStatus StepLast(ref UCRCLASA commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject);
        }

        public BtrStatus StepNext(ref UCRCLASA commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject);
        }

        public BtrStatus StepPrevious(ref UCRCLASA commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject);
        }

        [SuppressMessage("ReSharper", "UseObjectOrCollectionInitializer")]
        private UCRCLASA GetRecordData()
        {
            // Each call returns a new object, so records that GetList adds to its list do not
            // share one instance.
            var record = new UCRCLASA();
            record.tRecBuffer = _datFile.Record.ValueRaw;
            return record;
        }

        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref UCRCLASA commonObject, short keyNumber = 0)
        {
            // The object's buffer is loaded first so that key-based reads find their search value
            // in it; step reads do not use a key, but the buffer is still copied.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            // ReSharper disable SwitchStatementMissingSomeCases
            switch (operation)
            {
                case BtrOpCode.GetEqual:

                    _btrStatus = _datFile.GetEqual(keyNumber);
                    break;

                case BtrOpCode.GetFirst:

                    _btrStatus = _datFile.GetFirst(keyNumber);
                    break;

                case BtrOpCode.GetGreater:

                    _btrStatus = _datFile.GetGreater(keyNumber);
                    break;

                case BtrOpCode.GetGreaterOrEqual:

                    _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
                    break;

                case BtrOpCode.GetLast:

                    _btrStatus = _datFile.GetLast(keyNumber);
                    break;

                case BtrOpCode.GetLess:

                    _btrStatus = _datFile.GetLess(keyNumber);
                    break;

                case BtrOpCode.GetLessOrEqual:

                    _btrStatus = _datFile.GetLessOrEqual(keyNumber);
                    break;

                case BtrOpCode.GetNext:

                    _btrStatus = _datFile.GetNext(keyNumber);
                    break;

                case BtrOpCode.GetPrevious:

                    _btrStatus = _datFile.GetPrevious(keyNumber);
                    break;

                case BtrOpCode.StepFirst:

                    _btrStatus = _datFile.StepFirst();
                    break;

                case BtrOpCode.StepLast:

                    _btrStatus = _datFile.StepLast();
                    break;

                case BtrOpCode.StepNext:

                    _btrStatus = _datFile.StepNext();
                    break;

                case BtrOpCode.StepPrevious:

                    _btrStatus = _datFile.StepPrevious();
                    break;
            }
            // ReSharper restore SwitchStatementMissingSomeCases
            if (_btrStatus == BtrStatus.Ok)
            {
                // On success the object receives the record the file is now positioned on.
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            else
            {
                // Any status other than Ok clears the object, so callers must check the returned
                // status before trusting its fields.
                commonObject.tClearRec();
            }

            return _btrStatus;
        }
    }
}
