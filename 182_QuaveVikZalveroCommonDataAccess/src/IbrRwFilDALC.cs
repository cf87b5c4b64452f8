using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using QuaveVik.Zalvero.Common.DataAccess;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Common;
using QuaveVik.Zalvero.Database;

namespace QuaveVik.Zalvero.Common.DataAccess
{
    /// <summary>
    /// This class wraps the functionality of BaseDATFile for the IbrRwFil.dat file.
    /// </summary>
public class IbrRwFilDALC : _BaseDALC
{
    #region "Constructors

			/// <summary>
            /// Initializes a new instance of the <see cref="IbrRwFilDALC"/> class.
            /// </summary>
    public IbrRwFilDALC()
        : base()
    {
    }

    /// <summary>
    /// Opens the file at construction, so an instance built this way always holds an open file.
    /// FileNotFound becomes a FileNotFoundException, and every other status other than Ok becomes
    /// an IOException that carries the status name.
    /// </summary>
    public IbrRwFilDALC(string datFileName, string userId = " ", bool enableTimestamp = true, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, string systemId = " ")
        : base()
    {
        this.OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);

        switch (this._btrStatus)
        {
            case BtrStatus.Ok:
                break;
            case BtrStatus.FileNotFound:
                throw new FileNotFoundException("Could not find DAT file.", datFileName);
            default:
                throw new IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + this._btrStatus.ToString() + "'");
        }
    }
    #endregion

    #region "Get/Save/Delete")

    #region "File"

    /// <summary>
    /// Opens the DAT file.
    /// </summary>
    /// <param name="datFileName">Name of the DAT file.</param>
    /// <param name="accessMode">The file access mode.</param>
    /// <param name="cacheTimeout">The cache timeout value.</param>
    /// <param name="enableTimestamp">if set to <c>true</c> the timestamp logic is enabled.</param>
    /// <param name="userId">The user id.</param>
    /// <param name="systemId">The system id.</param>
    /// <returns>BtrStatus value.</returns>
    public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, bool enableTimestamp = true, String userId = " ", String systemId = " ")
    {
        // Stores the status as well as returning it, because Save and the other callers read
        // _btrStatus afterwards.
        this._btrStatus = this.OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId, -1, -1, -1, -1, -1, -1, -1, -1);
        return this._btrStatus;
    }
    #endregion

    #region "Existance/Retrieval")

    /// <summary>
    /// Determine if an IbrRwFil exists.
    /// </summary>
    /// <param name="commonObject">The IbrRwFil common object.</param>
    /// <param name="keyNumber">The key number.</param>
    /// <returns>True, if the IbrRwFil exists; False otherwise.</returns>
    public bool Exists(ref IbrRwFil commonObject, short keyNumber = 0)
    {
        // Goes through GetEqual, so a true result also overwrites commonObject with the stored
        // record. A false result clears commonObject.
        return this.Get(ref commonObject, keyNumber);
    }

    /// <summary>
    /// Determine whether to return an IbrRwFil.
    /// </summary>
    /// <param name="commonObject">The IbrRwFil common object.</param>
    /// <param name="keyNumber">The key number.</param>
    /// <returns>
    /// True if the GetEqual method returns BtrStatus.Ok, false in all other cases.
    /// </returns>
    public bool Get(ref IbrRwFil commonObject, short keyNumber = 0)
    {
        // Only Ok counts as found. Not found, end of file, a lock conflict and every other status
        // all give false.
        return this.GetEqual(ref commonObject, keyNumber) == BtrStatus.Ok;
    }

    /// <summary>
    /// Gets the first record that matches the incoming object.
    /// </summary>
    /// <param name="commonObject">The IbrRwFil common object.</param>
    /// <param name="keyNumber">The key number.</param>
    /// <returns>BtrStatus value.</returns>
    public BtrStatus GetEqual(ref IbrRwFil commonObject, short keyNumber = 0)
    {
        return this.ExecuteBtrieveGetOperation(BtrOpCode.BtrGetEqual, ref commonObject, keyNumber);
    }

    /// <summary>
    /// Gets the first IbrRwFil in the dataset.
    /// </summary>
    /// <param name="commonObject">The IbrRwFil common object.</param>
    /// <param name="keyNumber">The key number.</param>
    /// <returns>BtrStatus value.</returns>
    public BtrStatus GetFirst(ref IbrRwFil commonObject, short keyNumber = 0)
    {
        return this.ExecuteBtrieveGetOperation(BtrOpCode.BtrGetFirst, ref commonObject, keyNumber);
    }

    /// <summary>
    /// Gets the IbrRwFil greater than the incoming IbrRwFil.
    /// </summary>
    /// <param name="commonObject">The IbrRwFil common object.</param>
    /// <param name="keyNumber">The key number.</param>
    /// <returns>BtrStatus value.</returns>
    public BtrStatus GetGreater(ref IbrRwFil commonObject, short keyNumber = 0)
    {
        return this.ExecuteBtrieveGetOperation(BtrOpCode.BtrGetGreater, ref commonObject, keyNumber);
    }

    /// <summary>
    /// Gets the IbrRwFil greater than or equal to the incoming IbrRwFil.
    /// </summary>
    /// <param name="commonObject">The IbrRwFil common object.</param>
    /// <param name="keyNumber">The key number.</param>
    /// <returns>BtrStatus value.</returns>
    public BtrStatus GetGreaterOrEqual(ref IbrRwFil commonObject, short keyNumber = 0)
    {
        return this.ExecuteBtrieveGetOperation(BtrOpCode.BtrGetGreatOrEq, ref commonObject, keyNumber);
    }

    /// <summary>
    /// Gets the last IbrRwFil in the dataset.
    /// </summary>
    /// <param name="commonObject">The IbrRwFil common object.</param>
    /// <param name="keyNumber">The key number.</param>
    /// <returns>BtrStatus value.</returns>
    public BtrStatus GetLast(ref IbrRwFil commonObject, short keyNumber = 0)
    {
        return this.ExecuteBtrieveGetOperation(BtrOpCode.BtrGetLast, ref commonObject, keyNumber);
    }

    /// <summary>
    /// Gets the IbrRwFil less than the incoming IbrRwFil.
    /// </summary>
    /// <param name="commonObject">The IbrRwFil common object.</param>
    /// <param name="keyNumber">The key number.</param>
    /// <returns>BtrStatus value.</returns>
    public BtrStatus GetLess(ref IbrRwFil commonObject, short keyNumber = 0)
    {
        return this.ExecuteBtrieveGetOperation(BtrOpCode.BtrGetLess, ref commonObject, keyNumber);
    }

    /// <summary>
    /// Gets the IbrRwFil less than or equal to the incoming IbrRwFil.
    /// </summary>
    /// <param name="commonObject">The IbrRwFil common object.</param>
    /// <param name="keyNumber">The key number.</param>
    /// <returns>BtrStatus value.</returns>
    public BtrStatus GetLessOrEqual(ref IbrRwFil commonObject, short keyNumber = 0)
    {
        return this.ExecuteBtrieveGetOperation(BtrOpCode.BtrGetLessOrEq, ref commonObject, keyNumber);
    }

    /// <summary>
    /// Gets the list of IbrRwFil objects greater than or equal to the value(s) of the specified keyNumber.
    /// </summary>
    /// <param name="commonObject">The IbrRwFil common object containing the values used for filtering.</param>
    /// <param name="keyNumber">The key number whos values form values to use for filtering.
    /// If the key number is -1, a list of all records will be returned.  If the key number is 0,
    /// a list of the records matching the values of the indicated key will be returned.</param>
    /// <returns>A list of IbrRwFil matching the specified criteria.</returns>
    /// <remarks>The string comparison is case-insensitive.</remarks>
    public List<IbrRwFil> GetList(IbrRwFil commonObject, short keyNumber)
    {
        // Only -1 and 0 are served. Values below -1 fail here. Values above 0 throw
        // ArgumentException inside the loop, but only if the first read succeeded. If it did not,
        // an empty list comes back.
        if (keyNumber < -1) throw new ArgumentOutOfRangeException("keyNumber");

        List<IbrRwFil> ibrRwFilList = new List<IbrRwFil>();

        bool filterObject = true;

        // With -1 the whole file is read in key 0 order, and commonObject is not used, so it may
        // be null.
        if (keyNumber == -1)
        {
            this._btrStatus = this._datFile.GetFirst(0);
        }
        else
        {
            if (commonObject == null) throw new ArgumentNullException("commonObject");
            // The caller's SubmissionID and Sequence become the starting point. GetGreaterOrEqual
            // lands on the first record at or after them in key order.
            this._datFile.Record.ValueRaw = commonObject.tRecBuffer;
            this._btrStatus = this._datFile.GetGreaterOrEqual(keyNumber);
        }

        // Reading stops at the first non-Ok status, such as the end of the file. It also stops as
        // soon as the key 0 filter meets a record outside the requested range.
        while (this._btrStatus == BtrStatus.Ok && filterObject)
        {
            using (IbrRwFil dfCommonObject = new IbrRwFil())
            {
                dfCommonObject.tRecBuffer = this._datFile.Record.ValueRaw;

                switch (keyNumber)
                {
                    case -1:
                        ibrRwFilList.Add(this.GetRecordData());
                        break;
                    case 0:
                        // Both sides are trimmed and upper-cased, so "a1 " matches "A1". Records
                        // are read in key order, so the first record with another SubmissionID
                        // ends the run.
                        if (dfCommonObject.SubmissionID.Trim().ToUpper() == commonObject.SubmissionID.Trim().ToUpper())
                        {
                            // An empty or blank Sequence takes every sequence of the submission.
                            // For example, SubmissionID "A1" with Sequence "" returns all A1
                            // records, while Sequence "2" stops at the first A1 record whose
                            // Sequence is not "2".
                            if (dfCommonObject.Sequence.Trim().ToUpper() != commonObject.Sequence.Trim().ToUpper() && !String.IsNullOrEmpty(commonObject.Sequence.Trim()))
                            {
                                filterObject = false;
                            }
                            else
                            {
                                ibrRwFilList.Add(this.GetRecordData());
                            }
                        }
                        else
                        {
                            filterObject = false;
                        }
                        break;
                    default:
                        throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber.ToString() + "]");
                }
            }

            // Moves forward on the same key that produced the starting position, so the order
            // checked by the filter holds.
            if (keyNumber == -1)
            {
                this._btrStatus = this._datFile.GetNext(0);
            }
            else
            {
                this._btrStatus = this._datFile.GetNext(keyNumber);
            }
        }

        return ibrRwFilList;
    }

    /// <summary>
    /// Gets the IbrRwFil greater than the incoming IbrRwFil.
    /// </summary>
    /// <param name="commonObject">The IbrRwFil common object.</param>
    /// <param name="keyNumber">The key number.</param>
    /// <returns>BtrStatus value.</returns>
    public BtrStatus GetNext(ref IbrRwFil commonObject, short keyNumber = 0)
    {
        return this.ExecuteBtrieveGetOperation(BtrOpCode.BtrGetNext, ref commonObject, keyNumber);
    }

    /// <summary>
    /// Gets the IbrRwFil less than the incoming IbrRwFil.
    /// </summary>
    /// <param name="commonObject">The IbrRwFil common object.</param>
    /// <param name="keyNumber">The key number.</param>
    /// <returns>BtrStatus value.</returns>
    public BtrStatus GetPrevious(ref IbrRwFil commonObject, short keyNumber = 0)
    {
        return this.ExecuteBtrieveGetOperation(BtrOpCode.BtrGetPrevious, ref commonObject, keyNumber);
    }

    /// <summary>
    /// Goes to the IbrRwFil that contains the current bookmark.
    /// </summary>
    /// <param name="commonObject">The IbrRwFil common object.</param>
    /// <returns>BtrStatus value.</returns>
    public BtrStatus GoToBookMark(ref IbrRwFil commonObject)
    {
        // Without a bookmark, the file position and commonObject stay untouched, and the method
        // reports PositionBlock.
        if (_datFile.BookmarkIsSet)
        {
            this._btrStatus = this._datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);
            if (_btrStatus == BtrStatus.Ok)
            {
                commonObject.tRecBuffer = this._datFile.Record.ValueRaw;
            }
            else
            {
                commonObject.tClearRec();
            }

            return this._btrStatus;
        }
        else
        {
            this._btrStatus = BtrStatus.PositionBlock;
            return this._btrStatus;
        }
    }

    /// <summary>
    /// Steps the first IbrRwFil from the dataset.
    /// </summary>
    /// <param name="commonObject">The IbrRwFil common object.</param>
    /// <returns>BtrStatus value.</returns>
    public BtrStatus StepFirst(ref IbrRwFil commonObject)
    {
        return this.ExecuteBtrieveGetOperation(BtrOpCode.BtrStepFirst, ref commonObject);
    }

    /// <summary>
    /// Steps the last IbrRwFil from the dataset.
    /// </summary>
    /// <param name="commonObject">The IbrRwFil common object.</param>
    /// <returns>BtrStatus value.</returns>
    public BtrStatus StepLast(ref IbrRwFil commonObject)
    {
        return this.ExecuteBtrieveGetOperation(BtrOpCode.BtrStepLast, ref commonObject);
    }

    /// <summary>
    /// Steps the next IbrRwFil from the dataset.
    /// </summary>
    /// <param name="commonObject">The IbrRwFil common object.</param>
    /// <returns>BtrStatus value.</returns>
    public BtrStatus StepNext(ref IbrRwFil commonObject)
    {
        return this.ExecuteBtrieveGetOperation(BtrOpCode.BtrStepNext, ref commonObject);
    }

    /// <summary>
    /// Steps the previous IbrRwFil from the dataset.
    /// </summary>
    /// <param name="commonObject">The IbrRwFil common object.</param>
    /// <returns>BtrStatus value.</returns>
    public BtrStatus StepPrevious(ref IbrRwFil commonObject)
    {
        return this.ExecuteBtrieveGetOperation(BtrOpCode.BtrStepPrevious, ref commonObject);
    }

    #endregion

    #region "Internal Get Methods")

    private IbrRwFil GetRecordData()
    {
        IbrRwFil commonObject = new IbrRwFil();
        commonObject.tRecBuffer = this._datFile.Record.ValueRaw;
        return commonObject;
    }

    private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref IbrRwFil commonObject, short keyNumber = 0)
    {
        // The caller's values are loaded first because the keyed operations search from the
        // current record buffer. The Step operations ignore keyNumber and move in physical order.
        this._datFile.Record.ValueRaw = commonObject.tRecBuffer;

        // An operation not listed here leaves _btrStatus as the previous call set it. The buffer
        // handling below then follows that older status.
        switch (operation)
        {
            case BtrOpCode.BtrGetEqual:
                this._btrStatus = this._datFile.GetEqual(keyNumber);
                break;
            case BtrOpCode.BtrGetFirst:
                this._btrStatus = this._datFile.GetFirst(keyNumber);
                break;
            case BtrOpCode.BtrGetGreater:
                this._btrStatus = this._datFile.GetGreater(keyNumber);
                break;
            case BtrOpCode.BtrGetGreatOrEq:
                this._btrStatus = this._datFile.GetGreaterOrEqual(keyNumber);
                break;
            case BtrOpCode.BtrGetLast:
                this._btrStatus = this._datFile.GetLast(keyNumber);
                break;
            case BtrOpCode.BtrGetLess:
                this._btrStatus = this._datFile.GetLess(keyNumber);
                break;
            case BtrOpCode.BtrGetLessOrEq:
                this._btrStatus = this._datFile.GetLessOrEqual(keyNumber);
                break;
            case BtrOpCode.BtrGetNext:
                this._btrStatus = this._datFile.GetNext(keyNumber);
                break;
            case BtrOpCode.BtrGetPrevious:
                this._btrStatus = this._datFile.GetPrevious(keyNumber);
                break;
            case BtrOpCode.BtrStepFirst:
                this._btrStatus = this._datFile.StepFirst();
                break;
            case BtrOpCode.BtrStepLast:
                this._btrStatus = this._datFile.StepLast();
                break;
            case BtrOpCode.BtrStepNext:
                this._btrStatus = this._datFile.StepNext();
                break;
            case BtrOpCode.BtrStepPrevious:
                this._btrStatus = this._datFile.StepPrevious();
                break;
        }

        // On any failure commonObject is cleared. A caller that needs its search values after a
        // miss has to keep them elsewhere.
        if (this._btrStatus == BtrStatus.Ok)
        {
            commonObject.tRecBuffer = this._datFile.Record.ValueRaw;
        }
        else
        {
            commonObject.tClearRec();
        }

        return this._btrStatus;
    }

    #endregion

    #region "Delete/Insert/Save/Update"

    /// <summary>
    /// Deletes an IbrRwFil object from the IbrRwFil DAT file.
    /// </summary>
    /// <param name="commonObject">The IbrRwFil common object.</param>
    /// <param name="keyNumber">The IbrRwFil key number.</param>
    /// <returns>True, if the IbrRwFil was deleted; false otherwise.</returns>
    public bool Delete(IbrRwFil commonObject, short keyNumber = 0)
    {
        // Exists runs GetEqual, which leaves _btrStatus Ok and the file positioned on the found
        // record before DeleteLast.
        if (this.Exists(ref commonObject, keyNumber))
        {
            // Only an Ok status counts as a delete. Any other status from DeleteLast returns
            // false, and that status stays in _btrStatus.
            this._btrStatus = this.DeleteLast();
            if (this._btrStatus == BtrStatus.Ok)
            {
                return true;
            }

            return false;
        }
        else
        {
            return false;
        }
    }

    /// <summary>
    /// Inserts an IbrRwFil into the database.
    /// </summary>
    /// <param name="commonObject">The IbrRwFil common object.</param>
    /// <returns>BtrStatus value.</returns>
    public BtrStatus Insert(ref IbrRwFil commonObject)
    {
        // The stored record is read back only on success, so commonObject keeps the caller's
        // values after a failed insert.
        this._datFile.Record.ValueRaw = commonObject.tRecBuffer;

        this._btrStatus = this._datFile.InsertRecord();

        if (this._btrStatus == BtrStatus.Ok)
        {
            commonObject.tRecBuffer = this._datFile.Record.ValueRaw;
        }

        return this._btrStatus;
    }

    /// <summary>
    /// Performs an insert if the IbrRwFil does not already exist or an update if it does exist.
    /// </summary>
    /// <param name="commonObject">The IbrRwFil common object.</param>
    /// <param name="keyNumber">The key number.</param>
    /// <returns>True, if the database operation was successful; false otherwise.</returns>
    public bool InsertOrUpdate(IbrRwFil commonObject, short keyNumber = 0)
    {
        // The values to write are taken into workIbrRwFil before Exists. Exists replaces
        // commonObject's buffer with the stored record on a hit and clears it on a miss. The
        // caller's object therefore ends up holding that result, not the written data.
        IbrRwFil workIbrRwFil = new IbrRwFil();
        workIbrRwFil.tRecBuffer = commonObject.tRecBuffer;

        if (this.Exists(ref commonObject, keyNumber))
        {
            return (this.Update(ref workIbrRwFil) == BtrStatus.Ok);
        }
        else
        {
            return (this.Insert(ref workIbrRwFil) == BtrStatus.Ok);
        }
    }

    /// <summary>
    /// Saves an IbrRwFil with a multi-record lock.
    /// </summary>
    /// <param name="commonObject">The IbrRwFil common object.</param>
    /// <param name="keyNumber">The key number.</param>
    /// <returns>BtrStatus value.</returns>
    public BtrStatus SaveAndLockMulti(IbrRwFil commonObject, short keyNumber = 0)
    {
        // BtrUpdate400 here only selects the multi-record lock inside Save.
        return this.Save(commonObject, keyNumber, BtrOpCode.BtrUpdate400);
    }

    /// <summary>
    /// Saves an IbrRwFil with a single-record lock.
    /// </summary>
    /// <param name="commonObject">The IbrRwFil common object.</param>
    /// <param name="keyNumber">The key number.</param>
    /// <returns>BtrStatus value.</returns>
    public BtrStatus SaveAndLockSingle(IbrRwFil commonObject, short keyNumber = 0)
    {
        // BtrUpdate200 here only selects the single-record lock inside Save.
        return this.Save(commonObject, keyNumber, BtrOpCode.BtrUpdate200);
    }

    /// <summary>
    /// Updates an IbrRwFil in the database.
    /// </summary>
    /// <param name="commonObject">The IbrRwFil common object.</param>
    /// <returns>BtrStatus value.</returns>
    public BtrStatus Update(ref IbrRwFil commonObject)
    {
        this._datFile.Record.ValueRaw = commonObject.tRecBuffer;

        this._btrStatus = this._datFile.UpdateRecord(-1);

        if (this._btrStatus == BtrStatus.Ok)
        {
            commonObject.tRecBuffer = this._datFile.Record.ValueRaw;
        }

        return this._btrStatus;
    }

    private BtrStatus Save(IbrRwFil commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.None)
    {
        // Only None, BtrUpdate200 and BtrUpdate400 are accepted. None saves without taking a lock.
        if (lockType != BtrOpCode.None & lockType != BtrOpCode.BtrUpdate200 & lockType != BtrOpCode.BtrUpdate400)
        {
            throw new ArgumentOutOfRangeException("lockType");
        }

        this._datFile.Record.ValueRaw = commonObject.tRecBuffer;

        // Update or insert is chosen from the status left by the previous operation on this
        // instance. For example, after a GetEqual that found the record, the status is Ok and the
        // record is updated. Any other status leads to an insert.
        if (this._btrStatus == BtrStatus.Ok)
        {
            this._btrStatus = this._datFile.UpdateRecord(-1);
        }
        else
        {
            this._btrStatus = this._datFile.InsertRecord();
            // A lock is taken only after a successful insert. The lock status then replaces the
            // insert status in the returned value.
            if (this._btrStatus == BtrStatus.Ok)
            {
                switch (lockType)
                {
                    case BtrOpCode.BtrUpdate200:
                        this.LockSingleRecord(ref commonObject, keyNumber);
                        break;
                    case BtrOpCode.BtrUpdate400:
                        this.LockMultiRecord(ref commonObject, keyNumber);
                        break;
                }
            }
        }

        return this._btrStatus;
    }

    /// <summary>
    /// Performs a multi-record lock on the record belonging to the specified IbrRwFil and key number.
    /// </summary>
    /// <param name="commonObject">The IbrRwFil common object.</param>
    /// <param name="keyNumber">The key number.</param>
    /// <returns>True, if the record was locked; false otherwise.</returns>
    public bool LockMultiRecord(ref IbrRwFil commonObject, short keyNumber)
    {
        // The caller's values pick the record to lock on the given key.
        this._datFile.Record.ValueRaw = commonObject.tRecBuffer;
        this._btrStatus = this._datFile.LockMultiRecord(keyNumber);

        // The buffer is written back whatever the status, so commonObject holds the engine's
        // buffer even after a failed lock.
        commonObject.tRecBuffer = this._datFile.Record.ValueRaw;

        // A record or file held elsewhere raises RecordLockedException, not a false return. False
        // covers every other non-Ok status.
        if (this.RecordWasLocked) throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);

        return this._btrStatus == BtrStatus.Ok;
    }

    /// <summary>
    /// Performs a single-record lock on the record belonging to the specified IbrRwFil and key number.
    /// </summary>
    /// <param name="commonObject">The IbrRwFil common object.</param>
    /// <param name="keyNumber">The key number.</param>
    /// <returns>True, if the record was locked; false otherwise.</returns>
    public bool LockSingleRecord(ref IbrRwFil commonObject, short keyNumber)
    {
        // The caller's values pick the record to lock on the given key.
        this._datFile.Record.ValueRaw = commonObject.tRecBuffer;
        this._btrStatus = this._datFile.LockSingleRecord(keyNumber);

        // The buffer is written back whatever the status, so commonObject holds the engine's
        // buffer even after a failed lock.
        commonObject.tRecBuffer = this._datFile.Record.ValueRaw;

        // A record or file held elsewhere raises RecordLockedException, not a false return. False
        // covers every other non-Ok status.
        if (this.RecordWasLocked) throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);

        return this._btrStatus == BtrStatus.Ok;
    }
    #endregion

    #endregion
}
}
