using System;
using System.Linq;

namespace QuaveVik.Zalvero.Common.Objects
{
    public partial class MSGEMSPLstQueryV2String : IDisposable, IZalveroCommonObject
    {
        /// <summary>
        /// Returns the field value trimmed when AutoTrimFields is set, otherwise padded to the field length.
        /// </summary>
        /// <param name="fieldValue">The value of the field</param>
        /// <param name="fieldLength">The length of the field</param>
        /// <returns>The trimmed or padded value</returns>
        private string GetAutoTrimmedField(string fieldValue, short fieldLength)
        {
            // The setters call this only when the value already fits, so PadRight always yields
            // exactly fieldLength characters. Trim removes leading as well as trailing white
            // space.
            if (_autoTrimFields)
            {
                return fieldValue.Trim();
            }

            return fieldValue.PadRight(fieldLength);
        }

        /// <summary>
        /// Prepares the building of a new record.
        /// </summary>
        private void PrepAddToRecord()
        {
            // init string
            _recordToBuild = string.Empty;
        }

        /// <summary>
        /// Adds the provided field to the record
        /// </summary>
        /// <param name="field">The field value to add</param>
        /// <remarks>
        /// This method works with the PadRight and Substring (getfield) methods to set and get the actual record contents,
        /// which is a compressed, non-delimited string. This method performs the PadRight functionality, which is very fast.
        /// </remarks>
        private void AddToRecord(string field, short fieldLength)
        {
            // tRecBuffer always passes -1 after padding the field itself, so the value is appended
            // unchanged.
            if (fieldLength > 0)
            {
                _recordToBuild += field.PadRight(fieldLength);
            }
            else
            {
                _recordToBuild += field;
            }
        }

        /// <summary>
        /// Prepare for the GetField by setting the passed in record as the record property, and setting the next start field
        /// </summary>
        /// <param name="entireRecord">The entire string that will be parsed for this record</param>
        /// <remarks>
        /// This method, along with the GetField method, controls the parsing of the record. Prepping involves two tasks. First,
        /// remember the record we're going to parse. Second, set the start field to the first field in the record (1).
        /// </remarks>
        private void PrepGetField(string entireRecord)
        {
            // The position is 1-based; GetField subtracts one before calling Substring.
            _recordToSplit = entireRecord;
            _nextStartField = 1;
        }

        /// <summary>
        /// Gets (returns) the next field of the record being parsed as a string (not trimmed or modified).
        /// </summary>
        /// <param name="fieldLength">The length of the field to return. When the NoFixedLength property is set for a field, fieldLength defaults to -1.</param>
        /// <returns>The value of the field at that moment in the record being parsed.</returns>
        /// <remarks>
        /// This method, along with the PrepGetField method, is the method that handles the actual parsing of the
        /// string record into field values. It allocates a slice of the record for each valid field
        /// returned and tracks where the next field could start.
        /// 
        /// A fieldLength of zero or less returns the rest of the record.
        /// 
        /// This method works in tandem with the PrepGetField method, which preps the record for each and
        /// every field, ultimately killing itself by telling the machine that there are no more fields to return.
        /// At that point, the record is still allocated, in the event that another call needs to examine that record.
        /// You MUST call PrepGetField each time you want to use this method.
        /// </remarks>
        private string GetField(short fieldLength)
        {
            string field = string.Empty;
            try
            {
                // Once the position is -1 it stays there until PrepGetField runs again, so all
                // remaining fields return "".
                if (_nextStartField > 0)
                {
                    if (fieldLength > 0)
                    {
                        // Throws when the record ends inside this field or is null. The catch
                        // turns that into "" and stops parsing.
                        field = _recordToSplit.Substring(_nextStartField - 1,fieldLength);
                        _nextStartField += fieldLength;
                        // A field that ends on the last character also stops parsing. In a
                        // 180-character record the position reaches 181 after lqStreetPostDir.
                        if (_nextStartField > _recordToSplit.Length)
                        {
                            _nextStartField = -1;
                        }
                    }
                    else
                    {
                        // A length of zero or less takes everything that is left, as a trailing
                        // variable part needs.
                        field = _recordToSplit.Substring(_nextStartField - 1);
                        _nextStartField = -1;
                    }
                }
            }
            catch
            {
                // Setting -1 makes every later call return "" instead of reading a slice that is
                // out of step with the record.
                _nextStartField = -1;
                return string.Empty;
            }

            return field;
        }

        /// <summary>
        /// Gets (returns) the built record, padded to at least the smallest length.
        /// </summary>
        /// <param name="smallestLength">The smallest length of the record</param>
        /// <returns>The record</returns>
        private string GetRecord(short smallestLength)
        {
            string record = string.Empty;
            // Pad the record up to the smallest length
            if (_recordToBuild.Length < smallestLength)
            {
                if (smallestLength > 0)
                {
                    // Pads with spaces up to smallestLength. A record already that long or longer,
                    // such as one with a variable tail, is returned unchanged.
                    record = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
                }
                else
                {
                    record = _recordToBuild;
                }
            }
            else
            {
                record = _recordToBuild;
            }

            return record;
        }
    }
}
