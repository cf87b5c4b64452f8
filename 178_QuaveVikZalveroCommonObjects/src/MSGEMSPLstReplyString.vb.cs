using System;

namespace QuaveVik.Zalvero.Common.Objects
{
    public partial class MSGEMSPLstReplyString : IDisposable, IZalveroCommonObject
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
            // them. "VarPortion" in particular makes that field take the rest of the record
            // instead of a fixed slice. Numbers outside 0 to 15 return "".
            switch (fieldNumber)
            {
            case 0:
                return "lrOfficerID";
            case 1:
                return "lrLastName";
            case 2:
                return "lrFirstName";
            case 3:
                return "lrMiddleName";
            case 4:
                return "lrSSN";
            case 5:
                return "lrDOB";
            case 6:
                return "lrSex";
            case 7:
                return "lrRace";
            case 8:
                return "lrLicState";
            case 9:
                return "lrLicNumber";
            case 10:
                return "lrCity";
            case 11:
                return "lrState";
            case 12:
                return "lrStreetNum";
            case 13:
                return "lrStreetName";
            case 14:
                return "lrStreetSuf";
            case 15:
                return "VarPortion";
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
            // returns -1.
            switch (fieldName)
            {
            case "lrOfficerID":
                return 0;
            case "lrLastName":
                return 1;
            case "lrFirstName":
                return 2;
            case "lrMiddleName":
                return 3;
            case "lrSSN":
                return 4;
            case "lrDOB":
                return 5;
            case "lrSex":
                return 6;
            case "lrRace":
                return 7;
            case "lrLicState":
                return 8;
            case "lrLicNumber":
                return 9;
            case "lrCity":
                return 10;
            case "lrState":
                return 11;
            case "lrStreetNum":
                return 12;
            case "lrStreetName":
                return 13;
            case "lrStreetSuf":
                return 14;
            case "VarPortion":
                return 15;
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
            // lrFirstName starts at 27 = 7 + 20. VarPortion starts at 176, where the fixed part
            // ends. Parsing does not read these, so they must be kept in step with tFieldLength by
            // hand.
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
            // Lengths 0 to 14 add up to tFixedRecLen (176) and must agree with the limits in each
            // lr setter.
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
                // tRecBuffer does not use this value. It reads and writes VarPortion with -1,
                // meaning whatever follows position 176.
                return 16208;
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
            // Fixed fields come back padded unless AutoTrimFields was set when they were assigned.
            // VarPortion comes back as stored. Unknown numbers return "".
            switch (fieldNumber)
            {
            case 0:
                return lrOfficerID;
            case 1:
                return lrLastName;
            case 2:
                return lrFirstName;
            case 3:
                return lrMiddleName;
            case 4:
                return lrSSN;
            case 5:
                return lrDOB;
            case 6:
                return lrSex;
            case 7:
                return lrRace;
            case 8:
                return lrLicState;
            case 9:
                return lrLicNumber;
            case 10:
                return lrCity;
            case 11:
                return lrState;
            case 12:
                return lrStreetNum;
            case 13:
                return lrStreetName;
            case 14:
                return lrStreetSuf;
            case 15:
                return VarPortion;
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
            // Assigns through the property setters. A null value throws for fields 0 to 14 but is
            // stored as is for VarPortion, and unknown numbers are ignored.
            switch (fieldNumber)
            {
            case 0:
                lrOfficerID = fieldValue;
                break;
            case 1:
                lrLastName = fieldValue;
                break;
            case 2:
                lrFirstName = fieldValue;
                break;
            case 3:
                lrMiddleName = fieldValue;
                break;
            case 4:
                lrSSN = fieldValue;
                break;
            case 5:
                lrDOB = fieldValue;
                break;
            case 6:
                lrSex = fieldValue;
                break;
            case 7:
                lrRace = fieldValue;
                break;
            case 8:
                lrLicState = fieldValue;
                break;
            case 9:
                lrLicNumber = fieldValue;
                break;
            case 10:
                lrCity = fieldValue;
                break;
            case 11:
                lrState = fieldValue;
                break;
            case 12:
                lrStreetNum = fieldValue;
                break;
            case 13:
                lrStreetName = fieldValue;
                break;
            case 14:
                lrStreetSuf = fieldValue;
                break;
            case 15:
                VarPortion = fieldValue;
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
            // The loop runs to tFieldCount inclusive. Index 16 reaches the default case of
            // tSetFieldValue and changes nothing. With AutoTrimFields off, the fixed fields end up
            // as spaces of their length, while VarPortion becomes "".
            for (short i = 0; i <= tFieldCount; i++)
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
            // Copies by passing the source's tRecBuffer string through this object's own parsing,
            // so VarPortion travels as the tail after position 176.
            try
            {
                if (sourceRecObj != null)
                {
                    // A null source, a different type name, or any exception while reading the
                    // source leaves this record cleared through an empty buffer.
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
