/*
 * Holds the cursor state tRecBuffer uses: PrepAddToRecord, AddToRecord and GetRecord build a
 * record left to right, while PrepGetField and GetField read one back field by field. The state
 * lives in instance fields, so the matching Prep call must come first, and two builds or two reads
 * on one instance must not overlap.
 */
namespace QuaveVik.Zalvero.Common.Objects
{
    public partial class PcrVital
    {
        #region Fields and utility functions to build the Zalvero record string

        string _recordToSplit;
        /// <summary>
        /// One-based read position; it becomes -1 once the record is used up or a read fails, after
        /// which GetField returns string.Empty.
        /// </summary>
        short _nextStartField;
        string _recordToBuild;

        void PrepAddToRecord()
        {
            _recordToBuild = string.Empty;
        }

        void AddToRecord(string field, short fieldLength)
        {
            if (fieldLength > 0)
            {
                _recordToBuild += field.PadRight(fieldLength);
            }
            else
            {
                _recordToBuild += field;
            }
        }

        void PrepGetField(string entireRecord)
        {
            _recordToSplit = entireRecord;
            _nextStartField = 1;
        }

        string GetField(short fieldLength)
        {
            string tempString = string.Empty;

            try
            {
                if (_nextStartField > 0)
                {
                    if (fieldLength > 0)
                    {
                        // Example: with the cursor at 21, seq reads characters 20-24 and the
                        // cursor moves to 26. A field running past the end throws here, and the
                        // catch blanks it.
                        tempString = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
                        _nextStartField += fieldLength;
                        if (_nextStartField > _recordToSplit.Length)
                        {
                            _nextStartField = -1;
                        }
                    }
                    else
                    {
                        tempString = _recordToSplit.Substring(_nextStartField - 1);
                        _nextStartField = -1;
                    }
                }
            }
            catch
            {
                _nextStartField = -1;
                return string.Empty;
            }

            return tempString;
        }

		string GetRecord(short smallestLength)
		{
			string tempString = string.Empty;

			//defend against having empty string
			if (_recordToBuild.Length < smallestLength)
			{
				if (smallestLength > 0)
				{
					// Pads a short build out to smallestLength; a longer build is never cut.
					tempString = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
				}
				else
				{
					tempString = _recordToBuild;
				}
			}
			else
			{
				tempString = _recordToBuild;
			}

			return tempString;
		}

        #endregion
    }
}
