/*
 * Reads and writes Fireinfo records in a keyed record file through the base class's _datFile
 * handle, moving each record as a raw buffer (tRecBuffer) between the caller's object and
 * _datFile.Record. Most lookups and moves go through ExecuteBtrieveGetOperation, which loads the
 * caller's buffer as the search value, runs one positioning call, and then either copies the found
 * record back or clears the object. Every operation stores its result in the shared _btrStatus
 * field, and later calls read it: the constructor turns it into exceptions and Save picks update
 * or insert from it. GetList walks forward from a starting key and collects records while their
 * key fields still match the caller's object.
 */
using System;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using System.Collections.Generic;
using System.IO;

namespace QuaveVik.Zalvero.Common.DataAccess
{
    /// <summary>
    /// Uses _datFile, _btrStatus, RecordWasLocked, DeleteLast and the wider OpenFile overload from
    /// _BaseDALC. One instance holds one open file, one current position and one last status, and
    /// every call on it reads or changes them.
    /// </summary>
    public class FireinfoDALC:_BaseDALC
    {
        // The file's key numbers, in key order, under the names 146's Melvato delegate reads them by.
        public enum Indexes : short { KEY_UNITCODE, KEY_ID1, KEY_ID2, KEY_ID3, KEY_ID4, KEY_ID5, KEY_ID6 }
        /// <summary>
        /// Leaves the file unopened, so OpenFile must run before any method that touches _datFile.
        /// </summary>
        public FireinfoDALC() { }

        /// <summary>
        /// Opens the file at once and turns any status other than NoError into an exception, so a
        /// constructed instance has an open file. FileNotFound becomes a FileNotFoundException
        /// carrying the path; every other status becomes an IOException that names the status.
        /// </summary>
        public FireinfoDALC(string datFileName, string userId = " ", bool enableTimestamp = true, 
            BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, 
            string systemId = " ")
        {
            OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId); 
            switch (_btrStatus)
            {
                case BtrStatus.NoError:
                    break;
                case BtrStatus.FileNotFound:
                    throw new FileNotFoundException("Could not find DAT file.", datFileName);
                default:
                    throw new IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus.ToString() + "'");
            }
        }

        public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.Normal, 
            int cacheTimeout = -1, bool enableTimestamp = true, string userId = " ", 
            string systemId = " ")
        {
            // Passes the caller's settings, plus a fixed set of integer arguments, to the base
            // overload. The status is both returned and kept in _btrStatus, which is the field the
            // constructor inspects.
            _btrStatus = OpenFile(
                datFileName,
                accessMode,
                cacheTimeout,
                enableTimestamp,
                userId,
                systemId,
                233,
                241,
                247,
                -1,
                254,
                262,
                266,
                -1);

            return _btrStatus; 
        }

        /// <summary>
        /// Makes the same call as Get, with the same side effects. On success the file is
        /// positioned on the stored record and commonObject is overwritten with it; on failure the
        /// object is cleared and the caller's field values are lost.
        /// </summary>
        public bool Exists(ref Fireinfo commonObject, short keyNumber = 0)
        {
            return Get(ref commonObject, keyNumber); 
        }

        public bool Get(ref Fireinfo commonObject, short keyNumber = 0)
        {
            BtrStatus tStatus = BtrStatus.NoError;
            tStatus = GetEqual(ref commonObject, keyNumber);
            // Every status other than NoError maps to false, so a missing key and a file error
            // look alike to the caller.
            return (tStatus == BtrStatus.NoError); 
        }

        /// <summary>
        /// The search value is read from commonObject's buffer for the chosen key. For example,
        /// with key 0 the caller sets UnitCode first, the same field GetList compares for that key.
        /// </summary>
        public BtrStatus GetEqual(ref Fireinfo commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
        }
        
        /// <summary>
        /// Like the other Get wrappers, the record comes back in commonObject, and the position it
        /// leaves is where GetNext and GetPrevious continue from.
        /// </summary>
        public BtrStatus GetFirst(ref Fireinfo commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
        }

        public BtrStatus GetGreater(ref Fireinfo commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
        }

        public BtrStatus GetGreaterOrEqual(ref Fireinfo commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
        }

        public BtrStatus GetLast(ref Fireinfo commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
        }

        public BtrStatus GetLess(ref Fireinfo commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
        }

        public BtrStatus GetLessOrEqual(ref Fireinfo commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
        }

        public List<Fireinfo> GetList(Fireinfo commonObject, short keyNumber)
        {
            // A key number of -1 asks for an unfiltered scan. Any lower value throws before the
            // file is touched.
            if (keyNumber < -1)
                throw new ArgumentOutOfRangeException("keyNumber");

            List<Fireinfo> records = new List<Fireinfo>();
            bool keyOk = true;
            if (keyNumber == -1)
            {
                // The full scan starts at the first record in key 0 order. commonObject is never
                // read on this path, so it may be null.
                _btrStatus = _datFile.GetFirst((short)0);
            }
            else
            {
                if (commonObject == null)
                    throw new ArgumentNullException("commonObject");

                // The caller's buffer supplies the starting key value. GetGreaterOrEqual lands on
                // the first record at or after it, and the loop below then decides field by field
                // whether that record and the ones after it still belong to the result.
                _datFile.Record.ValueRaw = commonObject.tRecBuffer;
                _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
            }
            // The loop ends on the first status other than NoError, or on the first record that
            // fails its key's field checks. It never skips past a non-matching record to look for
            // later matches.
            while (_btrStatus == BtrStatus.NoError && keyOk)
            {

                // tempCo is a throwaway view of the current buffer that is used only for
                // comparisons and disposed on each pass. The list instead receives a separate
                // object from GetRecordData.
                using (Fireinfo tempCo = new Fireinfo())
                {
                    tempCo.tRecBuffer = _datFile.Record.ValueRaw;

                    // The default branch is reached only after a record has been read. So a key
                    // number above 13 on an empty file, or with no record at or after the start,
                    // returns an empty list instead of throwing.
                    switch (keyNumber)
                    {
                        case -1:
                            records.Add(GetRecordData());
                            break;
                        case 0:
                            // Both sides are trimmed and upper-cased, so padding and letter case
                            // never matter: " e12 " equals "E12".
                            if (tempCo.UnitCode.Trim().ToUpper() == commonObject.UnitCode.Trim().ToUpper())
                            {
                                records.Add(GetRecordData());
                            }
                            else
                            {
                                keyOk = false;
                            }
                            break;
                        // Key 1: Troop must match, and Barracks is compared only when the caller's
                        // Barracks is not blank after trimming. With Troop "A" and Barracks "",
                        // every record read with Troop A is added and the first with another Troop
                        // ends the list. With Barracks "B2", a record with Troop A and Barracks B3
                        // also ends it.
                        case 1:
                            if (tempCo.Troop.Trim().ToUpper() != commonObject.Troop.Trim().ToUpper())
                            {
                                keyOk = false;
                                break;
                            }
                            // Trim runs before IsNullOrEmpty, so the wildcard test effectively
                            // matches an all-space value.
                            if ( (tempCo.Barracks.Trim().ToUpper() != commonObject.Barracks.Trim().ToUpper()) && (!string.IsNullOrEmpty(commonObject.Barracks.Trim())) )
                            {
                                keyOk = false; break;
                            }

                            records.Add(GetRecordData());
                            break;
                        case 2:
                            if (tempCo.CurrentUnitStatus.Trim().ToUpper() == commonObject.CurrentUnitStatus.Trim().ToUpper())
                            {
                                records.Add(GetRecordData());
                            }
                            else
                            {
                                keyOk = false;
                            }
                            break;
                        case 3:
                            if (tempCo.ONCALLNUM.Trim().ToUpper() == commonObject.ONCALLNUM.Trim().ToUpper())
                            {
                                records.Add(GetRecordData());
                            }
                            else
                            {
                                keyOk = false;
                            }
                            break;
                        // Key 4: CurrentUnitStatus must match. Then ApparatusType, Jurisdiction,
                        // Station and StationSlot are checked in that order, each skipped when the
                        // caller's value is blank. The first mismatch ends the whole list, not
                        // just this record.
                        case 4:
                            if (tempCo.CurrentUnitStatus.Trim().ToUpper() != commonObject.CurrentUnitStatus.Trim().ToUpper())
                            {
                                keyOk = false;
                                break;
                            }
                            if ((tempCo.ApparatusType.Trim().ToUpper() != commonObject.ApparatusType.Trim().ToUpper()) && (!string.IsNullOrEmpty(commonObject.ApparatusType.Trim())))
                            {
                                keyOk = false; break;
                            }
                            if ((tempCo.Jurisdiction.Trim().ToUpper() != commonObject.Jurisdiction.Trim().ToUpper()) && (!string.IsNullOrEmpty(commonObject.Jurisdiction.Trim())))
                            {
                                keyOk = false; break;
                            }
                            if ((tempCo.Station.Trim().ToUpper() != commonObject.Station.Trim().ToUpper()) && (!string.IsNullOrEmpty(commonObject.Station.Trim())))
                            {
                                keyOk = false; break;
                            }
                            if ((tempCo.StationSlot.Trim().ToUpper() != commonObject.StationSlot.Trim().ToUpper()) && (!string.IsNullOrEmpty(commonObject.StationSlot.Trim())))
                            {
                                keyOk = false; break;
                            }

                            records.Add(GetRecordData());
                            break;
                        // Keys 5 to 10 each compare one field, ID1 through ID6 in that order. Here
                        // a blank caller value is not a wildcard; it matches only a stored value
                        // that is also blank after trimming.
                        case 5:
                            if (tempCo.ID1.Trim().ToUpper() == commonObject.ID1.Trim().ToUpper())
                            {
                                records.Add(GetRecordData());
                            }
                            else
                            {
                                keyOk = false;
                            }
                            break;
                        case 6:
                            if (tempCo.ID2.Trim().ToUpper() == commonObject.ID2.Trim().ToUpper())
                            {
                                records.Add(GetRecordData());
                            }
                            else
                            {
                                keyOk = false;
                            }
                            break;
                        case 7:
                            if (tempCo.ID3.Trim().ToUpper() == commonObject.ID3.Trim().ToUpper())
                            {
                                records.Add(GetRecordData());
                            }
                            else
                            {
                                keyOk = false;
                            }
                            break;
                        case 8:
                            if (tempCo.ID4.Trim().ToUpper() == commonObject.ID4.Trim().ToUpper())
                            {
                                records.Add(GetRecordData());
                            }
                            else
                            {
                                keyOk = false;
                            }
                            break;
                        case 9:
                            if (tempCo.ID5.Trim().ToUpper() == commonObject.ID5.Trim().ToUpper())
                            {
                                records.Add(GetRecordData());
                            }
                            else
                            {
                                keyOk = false;
                            }
                            break;
                        case 10:
                            if (tempCo.ID6.Trim().ToUpper() == commonObject.ID6.Trim().ToUpper())
                            {
                                records.Add(GetRecordData());
                            }
                            else
                            {
                                keyOk = false;
                            }
                            break;
                        // Key 11 follows the key 4 pattern but checks HomeJur, HomeStation and
                        // HomeSlot in place of Jurisdiction, Station and StationSlot.
                        case 11:
                            if (tempCo.CurrentUnitStatus.Trim().ToUpper() != commonObject.CurrentUnitStatus.Trim().ToUpper())
                            {
                                keyOk = false;
                                break;
                            }
                            if ((tempCo.ApparatusType.Trim().ToUpper() != commonObject.ApparatusType.Trim().ToUpper()) && (!string.IsNullOrEmpty(commonObject.ApparatusType.Trim())))
                            {
                                keyOk = false; break;
                            }
                            if ((tempCo.HomeJur.Trim().ToUpper() != commonObject.HomeJur.Trim().ToUpper()) && (!string.IsNullOrEmpty(commonObject.HomeJur.Trim())))
                            {
                                keyOk = false; break;
                            }
                            if ((tempCo.HomeStation.Trim().ToUpper() != commonObject.HomeStation.Trim().ToUpper()) && (!string.IsNullOrEmpty(commonObject.HomeStation.Trim())))
                            {
                                keyOk = false; break;
                            }
                            if ((tempCo.HomeSlot.Trim().ToUpper() != commonObject.HomeSlot.Trim().ToUpper()) && (!string.IsNullOrEmpty(commonObject.HomeSlot.Trim())))
                            {
                                keyOk = false; break;
                            }

                            records.Add(GetRecordData());
                            break;
                        // Key 12 follows the key 4 pattern with AltApparatusType in place of
                        // ApparatusType.
                        case 12:
                            if (tempCo.CurrentUnitStatus.Trim().ToUpper() != commonObject.CurrentUnitStatus.Trim().ToUpper())
                            {
                                keyOk = false;
                                break;
                            }
                            if ((tempCo.AltApparatusType.Trim().ToUpper() != commonObject.AltApparatusType.Trim().ToUpper()) && (!string.IsNullOrEmpty(commonObject.AltApparatusType.Trim())))
                            {
                                keyOk = false; break;
                            }
                            if ((tempCo.Jurisdiction.Trim().ToUpper() != commonObject.Jurisdiction.Trim().ToUpper()) && (!string.IsNullOrEmpty(commonObject.Jurisdiction.Trim())))
                            {
                                keyOk = false; break;
                            }
                            if ((tempCo.Station.Trim().ToUpper() != commonObject.Station.Trim().ToUpper()) && (!string.IsNullOrEmpty(commonObject.Station.Trim())))
                            {
                                keyOk = false; break;
                            }
                            if ((tempCo.StationSlot.Trim().ToUpper() != commonObject.StationSlot.Trim().ToUpper()) && (!string.IsNullOrEmpty(commonObject.StationSlot.Trim())))
                            {
                                keyOk = false; break;
                            }

                            records.Add(GetRecordData());
                            break;
                        // Key 13 combines the two variants: AltApparatusType together with the
                        // home location fields HomeJur, HomeStation and HomeSlot.
                        case 13:
                            if (tempCo.CurrentUnitStatus.Trim().ToUpper() != commonObject.CurrentUnitStatus.Trim().ToUpper())
                            {
                                keyOk = false;
                                break;
                            }
                            if ((tempCo.AltApparatusType.Trim().ToUpper() != commonObject.AltApparatusType.Trim().ToUpper()) && (!string.IsNullOrEmpty(commonObject.AltApparatusType.Trim())))
                            {
                                keyOk = false; break;
                            }
                            if ((tempCo.HomeJur.Trim().ToUpper() != commonObject.HomeJur.Trim().ToUpper()) && (!string.IsNullOrEmpty(commonObject.HomeJur.Trim())))
                            {
                                keyOk = false; break;
                            }
                            if ((tempCo.HomeStation.Trim().ToUpper() != commonObject.HomeStation.Trim().ToUpper()) && (!string.IsNullOrEmpty(commonObject.HomeStation.Trim())))
                            {
                                keyOk = false; break;
                            }
                            if ((tempCo.HomeSlot.Trim().ToUpper() != commonObject.HomeSlot.Trim().ToUpper()) && (!string.IsNullOrEmpty(commonObject.HomeSlot.Trim())))
                            {
                                keyOk = false; break;
                            }

                            records.Add(GetRecordData());
                            break;
                        default:
                            throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber.ToString() + "]"); 
                    }
                }

                // Advances on the same key the scan started with, key 0 for the full scan, so
                // records keep the order in which the first one was found.
                if (keyNumber == -1)
                {
                    _btrStatus = _datFile.GetNext((short)0);
                }
                else
                {
                    _btrStatus = _datFile.GetNext(keyNumber);
                }
            }

            // The list is empty when no record lies at or after the start, or when the first
            // record read already fails its checks.
            return records;
        }

        /// <summary>
        /// GetNext and GetPrevious move from the position left by an earlier positioning call on
        /// this instance, using the same key number that call used.
        /// </summary>
        public BtrStatus GetNext(ref Fireinfo commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
        }

        public BtrStatus GetPrevious(ref Fireinfo commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Returns to the position saved in _datFile's bookmark by reading it with GetDirect along
        /// the bookmark's key. When no bookmark is set nothing is read, commonObject is left as it
        /// was, and InvalidPositioning is both stored and returned.
        /// </summary>
        public BtrStatus GoToBookMark(ref Fireinfo commonObject)
        {
            if (_datFile.BookmarkIsSet)
            {
                _btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);
                if (_btrStatus == BtrStatus.NoError)
                {
                    commonObject.tRecBuffer = _datFile.Record.ValueRaw;
                }
                else
                {
                    commonObject.tClearRec();
                }
                return _btrStatus; 
            }
            else
            {
                _btrStatus = BtrStatus.InvalidPositioning;
                return _btrStatus;
            }
        }

        public BtrStatus StepFirst(ref Fireinfo commonObject)
        {
            // Step operations move without a key, so the 0 only fills the parameter; the helper's
            // Step branches never pass it on.
            return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject, 0);
        }

        public BtrStatus StepLast(ref Fireinfo commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject, 0);
        }

        public BtrStatus StepNext(ref Fireinfo commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject, 0);
        }

        public BtrStatus StepPrevious(ref Fireinfo commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject, 0);
        }

        //gets the record data from the current position
        private Fireinfo GetRecordData()
        {
            // Wraps the buffer of whichever record the file currently holds. It is valid only
            // right after a successful positioning call, which is how GetList uses it.
            Fireinfo co = new Fireinfo();
            co.tRecBuffer = _datFile.Record.ValueRaw;
            return co;
        }

        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref Fireinfo commonObject, short keyNumber = 0)
        {
            // Loading the caller's buffer first makes its key fields the search value for the
            // key-based operations.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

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
                // Any other opcode makes no call, so the copy-or-clear step below follows whatever
                // _btrStatus the previous operation left.
                default:
                    break;
            }
            // On success the found record replaces the caller's data. On failure the object is
            // cleared, so the search values left in it are not mistaken for a found record.
            if (_btrStatus == BtrStatus.NoError)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            else
            {
                commonObject.tClearRec();
            }

            return _btrStatus;
        }

        public bool Delete(Fireinfo commonObject, short keyNumber = 0)
        {
            // Deletes only after a GetEqual on keyNumber finds the record, with DeleteLast running
            // straight after that lookup. Both a missing record and a failed delete return false,
            // and commonObject's buffer is overwritten by the lookup either way.
            if (Exists(ref commonObject, keyNumber))
            {
                _btrStatus = DeleteLast();
                if (_btrStatus == BtrStatus.NoError) { return true; }
                else { return false; }
            }
            else
            {
                return false;
            }
        }

        public BtrStatus Insert(ref Fireinfo commonObject)
        {
            // Unlike the get operations, a failed insert leaves the caller's object unchanged. On
            // success the object receives the record buffer as it stands after the insert.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.InsertRecord();
            if (_btrStatus == BtrStatus.NoError)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            return _btrStatus;
        }

        public bool InsertOrUpdate(Fireinfo commonObject, short keyNumber = 0)
        {
            Fireinfo tCo = new Fireinfo();
            // tCo receives the caller's buffer before Exists runs, and the write uses tCo rather
            // than commonObject. Exists overwrites commonObject, or clears it, through the same
            // reference the caller holds.
            tCo.tRecBuffer = commonObject.tRecBuffer;

            if (Exists(ref commonObject, keyNumber))
            {
                // Update runs right after the successful GetEqual inside Exists, with no other
                // file call in between.
                return (Update(ref tCo) == BtrStatus.NoError);
            }
            else
            {
                return (Insert(ref tCo) == BtrStatus.NoError);
            }
        }

        public BtrStatus SaveAndLockMulti(Fireinfo commonObject, short keyNumber = 0)
        {
            // Inserts and locks only when the previous call on this instance left a status other
            // than NoError. Otherwise Save performs an update without taking any lock.
            return Save(commonObject, keyNumber, BtrOpCode.CreateRecordAndLockMultiple);
        }

        public BtrStatus SaveAndLockSingle(Fireinfo commonObject, short keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.CreateRecordAndLockSingle);
        }

        public BtrStatus Update(ref Fireinfo commonObject)
        {
            // As with Insert, a failed update leaves the caller's object as it was.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.UpdateRecord((short)(-1));
            if (_btrStatus == BtrStatus.NoError)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            return _btrStatus;
        }
        private BtrStatus Save(Fireinfo commonObject, short keyNumber = 0, 
            BtrOpCode lockType = BtrOpCode.UnKnown)
        {
            // UnKnown means save without locking. Any opcode other than UnKnown or the two
            // create-and-lock codes throws before the file is touched.
            if (lockType != BtrOpCode.UnKnown &&
                lockType != BtrOpCode.CreateRecordAndLockSingle &&
                lockType != BtrOpCode.CreateRecordAndLockMultiple)
            {
                throw new ArgumentOutOfRangeException("lockType");
            }

            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            // The choice rests on _btrStatus from whatever call ran before on this instance. After
            // a Get that returned NoError the record is updated; after a Get that failed, for
            // example because nothing matched, it is inserted.
            if (_btrStatus == BtrStatus.NoError)
            {
                _btrStatus = _datFile.UpdateRecord((short)(-1));
            }
            else
            {
                _btrStatus = _datFile.InsertRecord();
                if (_btrStatus == BtrStatus.NoError)
                {
                    // The lock runs only after a successful insert, and the lock method overwrites
                    // _btrStatus, so Save then returns the lock's status rather than the insert's.
                    // A record held elsewhere makes the lock methods throw RecordLockedException
                    // instead.
                    switch (lockType)
                    {
                        case BtrOpCode.CreateRecordAndLockSingle:
                            LockSingleRecord(ref commonObject, keyNumber);
                            break;
                        case BtrOpCode.CreateRecordAndLockMultiple:
                            LockMultiRecord(ref commonObject, keyNumber);
                            break;
                    }
                }
            }
            return _btrStatus;
        }

        public bool LockMultiRecord(ref Fireinfo commonObject, short keyNumber)
        {
            // The buffer is copied back whatever the status, so unlike the get helper a failed
            // lock does not clear the caller's object.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockMultiRecord(keyNumber);
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            // RecordWasLocked is checked after the copy-back, so the object already holds the
            // returned buffer when the exception is thrown; the exception's extra detail fields
            // are empty.
            if (RecordWasLocked) { throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0); }
            return (_btrStatus == BtrStatus.NoError);
        }

        public bool LockSingleRecord(ref Fireinfo commonObject, short keyNumber)
        {
            // Mirrors LockMultiRecord but uses the single-record lock call, with the same
            // copy-back order.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockSingleRecord(keyNumber);
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            // The same lock check and exception as the multi-record form. Otherwise the method
            // returns true only for NoError.
            if (RecordWasLocked) { throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0); }
            return (_btrStatus == BtrStatus.NoError);
        }
    }
}
