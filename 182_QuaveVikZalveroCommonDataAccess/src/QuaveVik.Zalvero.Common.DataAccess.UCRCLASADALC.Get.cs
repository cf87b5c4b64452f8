/*
 * Collects UCRCLASA records from the open data file into a list. With keyNumber -1 it walks every
 * record using the data file's parameterless GetFirst and GetNext. Otherwise it positions at the
 * key value held in commonObject's buffer and reads forward on that key. The walk stops at the
 * first failed read, or at the first record whose SubmissionID (and, on key 1, OffenseClass) no
 * longer matches. Each accepted record is copied out of the file's current record by
 * GetRecordData, and the shared status field keeps the last read's result.
 */
using System;
using System.Collections.Generic;

using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Database;

namespace QuaveVik.Zalvero.Common.DataAccess
{
    public partial class UCRCLASADALC
    {
        public List<UCRCLASA> GetList(UCRCLASA commonObject, short keyNumber)
        {
            // Only -1 and non-negative values pass this check; -1 selects the unfiltered walk, and
            // any value other than 0 or 1 is rejected later in the switch, but only once a first
            // record has been read.
            if (keyNumber < -1)
            {
                throw new ArgumentOutOfRangeException("keyNumber");
            }

            var recordList = new List<UCRCLASA>();
            var includeRecord = true;

            // If the keyNumber is -1, use GetFirst and GetNext with the default keyNumber.  This is used when a list of all records is desired regardless of key values
            if (keyNumber == -1)
            {
                _btrStatus = _datFile.GetFirst();
            }
                // otherwise start with GetGreaterOrEqual with specified keyNumber and use GetNext with specified keyNumber.  This is used when a list of only records that match the key value or greater
            else
            {
                if (commonObject == null)
                {
                    throw new ArgumentNullException("commonObject");
                }

                // The search key comes from commonObject's buffer, so its key fields must be
                // filled before the call; commonObject is also needed inside the loop for the
                // match tests.
                _datFile.Record.ValueRaw = commonObject.tRecBuffer;
                _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
            }
            // includeRecord turns false at the first non-matching record, and the loop then ends
            // after one more GetNext call.
            while ((_btrStatus == BtrStatus.Ok) && (includeRecord))
            {
                using (var checkRecord = new UCRCLASA())
                {
                    // checkRecord is used only for the comparisons below; the list gets a separate
                    // object from GetRecordData.
                    checkRecord.tRecBuffer = _datFile.Record.ValueRaw;
                    // ReSharper disable RedundantStringFormatCall
                    switch (keyNumber)
                    {
                        case -1:

                            recordList.Add(GetRecordData());
                            break;
                        case BtrKeyNumbers.Key0:

                            // Matching ignores case and surrounding spaces, so a stored "ab12 "
                            // matches a requested "AB12".
                            if (checkRecord.SubmissionID.Trim().ToUpper() == commonObject.SubmissionID.Trim().ToUpper())
                            {
                                recordList.Add(GetRecordData());
                            }
                            else
                            {
                                includeRecord = false;
                            }
                            break;
                        case BtrKeyNumbers.Key1:

                            if (checkRecord.SubmissionID.Trim().ToUpper() == commonObject.SubmissionID.Trim().ToUpper())
                            {
                                // A blank or empty OffenseClass in commonObject acts as a
                                // wildcard, so every class under the same SubmissionID is listed;
                                // otherwise the first different class ends the run.
                                if ((checkRecord.OffenseClass.Trim().ToUpper() != commonObject.OffenseClass.Trim().ToUpper()) &&
                                    (!String.IsNullOrEmpty(commonObject.OffenseClass.Trim())))
                                {
                                    includeRecord = false;
                                    // This break leaves only the switch; the loop stops at its
                                    // next test because includeRecord is now false.
                                    break;
                                }
                                recordList.Add(GetRecordData());
                            }
                            else
                            {
                                includeRecord = false;
                            }
                            break;

                        default:

                            throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber.ToString().Trim() + "]");
 
                    }
                    // ReSharper restore RedundantStringFormatCall

                }
                if (keyNumber == -1)
                {
                    _btrStatus = _datFile.GetNext();
                }
                else
                {
                    _btrStatus = _datFile.GetNext(keyNumber);
                }
            }

            // An empty list comes back when the first read fails, for example when no key is
            // greater than or equal to the search value.
            return recordList;
        }
    }
}
