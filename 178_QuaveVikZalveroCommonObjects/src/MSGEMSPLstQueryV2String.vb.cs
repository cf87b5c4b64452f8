using System;

namespace QuaveVik.Zalvero.Common.Objects
{
    public partial class MSGEMSPLstQueryV2String : IDisposable, IZalveroCommonObject
    {
        /// <summary>
        /// No resources are held. Dispose only marks the object disposed, and a second call just
        /// sets the flag again.
        /// </summary>
        public void Dispose()
        {
            // Do not change this code. Put cleanup code in Dispose(bool disposing).
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// The block under the check is empty, so disposing changes no record field.
        /// </summary>
        private void Dispose(bool disposing)
        {
            if (!_disposed)
            {
            }

            _disposed = true;
        }

        /// <summary>
        /// Returns the fieldname found at the requested numbered position in the structure
        /// </summary>
        /// <param name="fieldNumber">The numbered position in the structure</param>
        /// <returns>The fieldname</returns>
        public string tFieldName(short fieldNumber)
        {
            // These names must match the property names exactly, because tRecBuffer switches on
            // them. A field named "VarPortion" would be read and written with no fixed length.
            // Numbers outside 0 to 16 return "".
            switch (fieldNumber)
            {
            case 0:
                return "lqOfficerID";
            case 1:
                return "lqLastName";
            case 2:
                return "lqFirstName";
            case 3:
                return "lqMiddleName";
            case 4:
                return "lqSSN";
            case 5:
                return "lqDOB";
            case 6:
                return "lqSex";
            case 7:
                return "lqRace";
            case 8:
                return "lqLicState";
            case 9:
                return "lqLicNumber";
            case 10:
                return "lqCity";
            case 11:
                return "lqState";
            case 12:
                return "lqStreetNum";
            case 13:
                return "lqStreetName";
            case 14:
                return "lqStreetSuf";
            case 15:
                return "lqStreetPreDir";
            case 16:
                return "lqStreetPostDir";
            default:
                return string.Empty;
            }
        }

        /// <summary>
        /// Returns the numbered position of the requested fieldname in the structure
        /// </summary>
        /// <param name="fieldName">The name of the field you want the position for</param>
        /// <returns>The number that represents where the named field appears [0 - x], or -1 if field not found</returns>
        /// <remarks>This method provides a way to use the fieldname and not have to remember the position in the structure for a given field.</remarks>
        public short tFieldByName(string fieldName)
        {
            // Inverse of tFieldName. The string match is case-sensitive, and an unknown name
            // returns -1, which every number-based lookup here treats as unknown.
            switch (fieldName)
            {
            case "lqOfficerID":
                return 0;
            case "lqLastName":
                return 1;
            case "lqFirstName":
                return 2;
            case "lqMiddleName":
                return 3;
            case "lqSSN":
                return 4;
            case "lqDOB":
                return 5;
            case "lqSex":
                return 6;
            case "lqRace":
                return 7;
            case "lqLicState":
                return 8;
            case "lqLicNumber":
                return 9;
            case "lqCity":
                return 10;
            case "lqState":
                return 11;
            case "lqStreetNum":
                return 12;
            case "lqStreetName":
                return 13;
            case "lqStreetSuf":
                return 14;
            case "lqStreetPreDir":
                return 15;
            case "lqStreetPostDir":
                return 16;
            default:
                return -1;
            }
        }

        /// <summary>
        /// Returns the starting position of the slice of the records string field relevant to the field number specified.
        /// The positions are 0-based, and this will be used in parsing the slice.
        /// </summary>
        /// <param name="fieldNumber">The numbered field in the record structure</param>
        /// <returns>The starting position in the record for that field</returns>
        /// <remarks>
        /// This method returns the starting location (where to start slicing from) for the fixed record portion only.
        /// For fields in the variable portion of a string, or for custom records which have variable elements to their data,
        /// this method will not work, returning starting data positions for only the fields before any variable lengths start.
        /// </remarks>
        public short tFieldStartPosition(short fieldNumber)
        {
            // 0-based offsets, each the previous start plus the previous length; for example
            // lqFirstName starts at 27 = 7 + 20. Parsing walks tFieldLength in order and does not
            // read these values, so a changed length must be carried into every later start by
            // hand. Unknown numbers return 0, the same as field 0.
            switch (fieldNumber)
            {
            case 0:
                return 0;
            case 1:
                return 7;
            case 2:
                return 27;
            case 3:
                return 41;
            case 4:
                return 55;
            case 5:
                return 64;
            case 6:
                return 72;
            case 7:
                return 77;
            case 8:
                return 82;
            case 9:
                return 84;
            case 10:
                return 114;
            case 11:
                return 139;
            case 12:
                return 141;
            case 13:
                return 147;
            case 14:
                return 172;
            case 15:
                return 176;
            case 16:
                return 178;
            default:
                return 0;
            }
        }

        /// <summary>
        /// Returns the length of the field specified.
        /// </summary>
        /// <param name="fieldNumber">The field to get the length for</param>
        /// <returns>Length</returns>
        /// <remarks>
        /// This method returns the length of the fixed record portion only.
        /// For fields in the variable portion of a string, or for custom records which have variable elements to their data,
        /// this method will not work, returning the length as configured in the structure, versus that in the actual record.
        /// </remarks>
        public short tFieldLength(short fieldNumber)
        {
            // These lengths must add up to tFixedRecLen (180) and agree with the limits written
            // into each lq setter. tRecBuffer slices and pads by these values. Unknown numbers
            // return 0.
            switch (fieldNumber)
            {
            case 0:
                return 7;
            case 1:
                return 20;
            case 2:
                return 14;
            case 3:
                return 14;
            case 4:
                return 9;
            case 5:
                return 8;
            case 6:
                return 5;
            case 7:
                return 5;
            case 8:
                return 2;
            case 9:
                return 30;
            case 10:
                return 25;
            case 11:
                return 2;
            case 12:
                return 6;
            case 13:
                return 25;
            case 14:
                return 4;
            case 15:
                return 2;
            case 16:
                return 2;
            default:
                return 0;
            }
        }

        /// <summary>
        /// Returns the value of the requested field.
        /// Note that fields are trimmed on assignment according to the 'AutoTrimFields' property.
        /// </summary>
        /// <param name="fieldNumber">The field number for which you want the value</param>
        /// <returns>The value of the requested field</returns>
        public string tGetFieldValue(short fieldNumber)
        {
            // Returns the stored value. It is padded to the field length unless AutoTrimFields was
            // set when the value was assigned. Unknown numbers return "".
            switch (fieldNumber)
            {
            case 0:
                return lqOfficerID;
            case 1:
                return lqLastName;
            case 2:
                return lqFirstName;
            case 3:
                return lqMiddleName;
            case 4:
                return lqSSN;
            case 5:
                return lqDOB;
            case 6:
                return lqSex;
            case 7:
                return lqRace;
            case 8:
                return lqLicState;
            case 9:
                return lqLicNumber;
            case 10:
                return lqCity;
            case 11:
                return lqState;
            case 12:
                return lqStreetNum;
            case 13:
                return lqStreetName;
            case 14:
                return lqStreetSuf;
            case 15:
                return lqStreetPreDir;
            case 16:
                return lqStreetPostDir;
            default:
                return string.Empty;
            }
        }

        /// <summary>
        /// Sets the value of the field specified by the numbered position in the structure
        /// </summary>
        /// <param name="fieldNumber">The numbered position in the structure</param>
        /// <param name="fieldValue">The value to set the field to</param>
        public void tSetFieldValue(short fieldNumber, string fieldValue)
        {
            // Assigns through the property setters, so values are truncated, trimmed or padded as
            // they are there. A null value throws for any known field, and numbers outside 0 to 16
            // are ignored.
            switch (fieldNumber)
            {
            case 0:
                lqOfficerID = fieldValue;
                break;
            case 1:
                lqLastName = fieldValue;
                break;
            case 2:
                lqFirstName = fieldValue;
                break;
            case 3:
                lqMiddleName = fieldValue;
                break;
            case 4:
                lqSSN = fieldValue;
                break;
            case 5:
                lqDOB = fieldValue;
                break;
            case 6:
                lqSex = fieldValue;
                break;
            case 7:
                lqRace = fieldValue;
                break;
            case 8:
                lqLicState = fieldValue;
                break;
            case 9:
                lqLicNumber = fieldValue;
                break;
            case 10:
                lqCity = fieldValue;
                break;
            case 11:
                lqState = fieldValue;
                break;
            case 12:
                lqStreetNum = fieldValue;
                break;
            case 13:
                lqStreetName = fieldValue;
                break;
            case 14:
                lqStreetSuf = fieldValue;
                break;
            case 15:
                lqStreetPreDir = fieldValue;
                break;
            case 16:
                lqStreetPostDir = fieldValue;
                break;
            default:
                break;
            }
        }

        /// <summary>
        /// Clears all fields to an empty ("") value
        /// </summary>
        /// <remarks>
        /// This method is useful if this object will be fired more than once in a rapid manner.
        /// It ensures that no old or invalid field values are carried over into the new slot.
        /// </remarks>
        public void tClearRec()
        {
            // Each field goes through its setter, so with AutoTrimFields off a cleared field holds
            // spaces of its full length rather than "".
            for (short i = 0; i <= tFieldCount - 1; i++)
            {
                tSetFieldValue(i,string.Empty);
            }
        }

        /// <summary>
        /// Clones all fields from a like ZalveroCommonObject
        /// </summary>
        /// <param name="sourceRecObj">The like Record object to clone from</param>
        public void tClone(object sourceRecObj)
        {
            // Copies by passing the source's tRecBuffer string through this object's own parsing.
            // Values are re-sliced and re-run through the setters under this object's
            // AutoTrimFields, whatever mode the source uses.
            try
            {
                if (sourceRecObj != null)
                {
                    // A null source, a source whose type name differs, or any exception while
                    // reading it all end in an empty buffer. That clears every field the same way
                    // tClearRec does.
                    if (sourceRecObj.GetType().Name == GetType().Name)
                    {
                        tRecBuffer = (string)GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj,null);
                    }
                    else
                    {
                        tRecBuffer = string.Empty;
                    }
                }
                else
                {
                    tRecBuffer = string.Empty;
                }
            }
            catch
            {
                tRecBuffer = string.Empty;
            }
        }
}
}
