using System;
using System.Linq;

namespace QuaveVik.Zalvero.Common.Objects
{
	/// <summary>
	/// Defines Record Layout for the Vendor object.<para/>
	/// 
	/// Property Types:<para/>
	/// [Fixed] Property belongs to the fixed length portion of Vendor object<para/>
	/// [Conditional] Property belongs to the conditional length portion of Vendor object<para/>
	/// [Variable] Property belongs to the optional variable portion (based on client needs)<para/>
	/// 
	/// Property Length: (Length Only, not actual positions)<para/>
	/// The length of Vendor property as defined in the documentation<para/>
	/// {Length Only}<para/>
	/// A length has not been designated for this Vendor property in the documentation<para/>
	/// <para/>
	/// Byte Position:<para/>
	/// The first byte position of Vendor property as defined in the documentation<para/>
	/// {Position Only}<para/>
	/// Position has not been designated for this return code in the documentation<para/>
	/// </summary>
	public partial class Vendor : IDisposable, IZalveroCommonObject
	{
		/// <summary>
		/// Produces a clean-up for Vendor object
		/// </summary>
		public void Dispose()
		{
			// Dispose of unmanaged resources.
			Dispose(true);

			// if there are unmanaged resources
			// SuppressFinalize to keep the finalizers from running down the class
			GC.SuppressFinalize(this);
		}


        /// <summary>
        /// Handles actual garbage collecting
        /// </summary>
        /// <param name="disposing"></param>
		private void Dispose(bool disposing)
		{
			// This only records that disposal happened. No field holds a resource to release, and
			// repeated calls change nothing.
			if (!_disposed)
			{
				_disposed = true;
			}
		}





        /// <summary>
        /// Method used to get a particular Vendor field name
        /// </summary>
        /// <param name="fieldNumber">field number</param>
        /// <returns>field's name</returns>
		public string tFieldName(short fieldNumber)
		{
			// Field numbers 0 to 27 must agree with tFieldByName, tFieldStartPosition,
			// tFieldLength, tGetFieldValue and tSetFieldValue. tRecBuffer relies on the name
			// "VarPortion" to find the variable tail. An unknown number gives an empty name.
			switch (fieldNumber)
			{
				case 0: return "VendorID";
				case 1: return "VendorType";
				case 2: return "Name";
				case 3: return "Jur";
				case 4: return "SiteNumber";
				case 5: return "Location";
				case 6: return "StreetNum";
				case 7: return "StreetName";
				case 8: return "StreetSuf";
				case 9: return "StreetApt";
				case 10: return "POBox";
				case 11: return "City";
				case 12: return "State";
				case 13: return "Zip";
				case 14: return "County";
				case 15: return "Country";
				case 16: return "Province";
				case 17: return "ActiveYN";
				case 18: return "CreatedDate";
				case 19: return "CreatedTime";
				case 20: return "CreatedID";
				case 21: return "ModifiedDate";
				case 22: return "ModifiedTime";
				case 23: return "ModifiedID";
				case 24: return "StreetPreDir";
				case 25: return "StreetPostDir";
				case 26: return "Filler";
				case 27: return "VarPortion";
				default: return string.Empty;
			}
		}





        /// <summary>
        /// Returns field number of field by its name
        /// </summary>
        /// <param name="fieldName">field name</param>
        /// <returns>field number</returns>
		public short tFieldByName(string fieldName)
		{
			// This is the inverse of tFieldName. Names are matched case-sensitively, and an
			// unknown name returns -1.
			switch (fieldName)
			{
				case "VendorID": return 0;
				case "VendorType": return 1;
				case "Name": return 2;
				case "Jur": return 3;
				case "SiteNumber": return 4;
				case "Location": return 5;
				case "StreetNum": return 6;
				case "StreetName": return 7;
				case "StreetSuf": return 8;
				case "StreetApt": return 9;
				case "POBox": return 10;
				case "City": return 11;
				case "State": return 12;
				case "Zip": return 13;
				case "County": return 14;
				case "Country": return 15;
				case "Province": return 16;
				case "ActiveYN": return 17;
				case "CreatedDate": return 18;
				case "CreatedTime": return 19;
				case "CreatedID": return 20;
				case "ModifiedDate": return 21;
				case "ModifiedTime": return 22;
				case "ModifiedID": return 23;
				case "StreetPreDir": return 24;
				case "StreetPostDir": return 25;
				case "Filler": return 26;
				case "VarPortion": return 27;
				default: return -1;
			}
		}





        /// <summary>
        /// Returns start position of a particular field
        /// </summary>
        /// <param name="fieldNumber">field number</param>
        /// <returns>field's start position within object</returns>
		public short tFieldStartPosition(short fieldNumber)
		{
			// Positions are zero-based, and each start is the previous start plus the previous
			// length, e.g. Name at 25 = 20 + 5. An unknown number returns 0, the same as field 0,
			// so check the number first. tRecBuffer does not read these values; it walks the
			// lengths in order.
			switch (fieldNumber)
			{
				case 0: return 0;
				case 1: return 20;
				case 2: return 25;
				case 3: return 225;
				case 4: return 228;
				case 5: return 238;
				case 6: return 283;
				case 7: return 289;
				case 8: return 314;
				case 9: return 318;
				case 10: return 323;
				case 11: return 333;
				case 12: return 358;
				case 13: return 360;
				case 14: return 370;
				case 15: return 400;
				case 16: return 430;
				case 17: return 460;
				case 18: return 461;
				case 19: return 469;
				case 20: return 473;
				case 21: return 480;
				case 22: return 488;
				case 23: return 492;
				case 24: return 499;
				case 25: return 501;
				case 26: return 503;
				case 27: return 999;
				default: return 0;
			}
		}





        /// <summary>
        /// Returns length of a particular field
        /// </summary>
        /// <param name="fieldNumber">field number</param>
        /// <returns>field's length</returns>
		public short tFieldLength(short fieldNumber)
		{
			// An unknown number returns 0. tRecBuffer does not apply the 15385 given for
			// VarPortion; it passes 0 for that field, so the field takes the rest of the line.
			switch (fieldNumber)
			{
				case 0: return 20;
				case 1: return 5;
				case 2: return 200;
				case 3: return 3;
				case 4: return 10;
				case 5: return 45;
				case 6: return 6;
				case 7: return 25;
				case 8: return 4;
				case 9: return 5;
				case 10: return 10;
				case 11: return 25;
				case 12: return 2;
				case 13: return 10;
				case 14: return 30;
				case 15: return 30;
				case 16: return 30;
				case 17: return 1;
				case 18: return 8;
				case 19: return 4;
				case 20: return 7;
				case 21: return 8;
				case 22: return 4;
				case 23: return 7;
				case 24: return 2;
				case 25: return 2;
				case 26: return 496;
				case 27: return 15385;
				default: return 0;
			}
		}






        /// <summary>
        /// Returns a particular fields value
        /// </summary>
        /// <param name="fieldNumber">field number</param>
        /// <returns>field's value</returns>
		public string tGetFieldValue(short fieldNumber)
		{
			// Values come back as stored, which means padded to full width only when auto-trim is
			// off.
			switch (fieldNumber)
			{
				case 0: return VendorID;
				case 1: return VendorType;
				case 2: return Name;
				case 3: return Jur;
				case 4: return SiteNumber;
				case 5: return Location;
				case 6: return StreetNum;
				case 7: return StreetName;
				case 8: return StreetSuf;
				case 9: return StreetApt;
				case 10: return POBox;
				case 11: return City;
				case 12: return State;
				case 13: return Zip;
				case 14: return County;
				case 15: return Country;
				case 16: return Province;
				case 17: return ActiveYN;
				case 18: return CreatedDate;
				case 19: return CreatedTime;
				case 20: return CreatedID;
				case 21: return ModifiedDate;
				case 22: return ModifiedTime;
				case 23: return ModifiedID;
				case 24: return StreetPreDir;
				case 25: return StreetPostDir;
				case 26: return Filler;
				case 27: return VarPortion;
				default: return string.Empty;
			}
		}






        /// <summary>
        /// Sets value of a field
        /// </summary>
        /// <param name="fieldNumber">field number</param>
        /// <param name="fieldValue">value to set field</param>
		public void tSetFieldValue(short fieldNumber, string fieldValue)
		{
			// This goes through the property setters, so truncation and auto-trim apply. A null
			// value throws for every field except VarPortion (27). An unknown number is ignored.
			switch (fieldNumber)
			{
				case 0: VendorID = fieldValue; break;
				case 1: VendorType = fieldValue; break;
				case 2: Name = fieldValue; break;
				case 3: Jur = fieldValue; break;
				case 4: SiteNumber = fieldValue; break;
				case 5: Location = fieldValue; break;
				case 6: StreetNum = fieldValue; break;
				case 7: StreetName = fieldValue; break;
				case 8: StreetSuf = fieldValue; break;
				case 9: StreetApt = fieldValue; break;
				case 10: POBox = fieldValue; break;
				case 11: City = fieldValue; break;
				case 12: State = fieldValue; break;
				case 13: Zip = fieldValue; break;
				case 14: County = fieldValue; break;
				case 15: Country = fieldValue; break;
				case 16: Province = fieldValue; break;
				case 17: ActiveYN = fieldValue; break;
				case 18: CreatedDate = fieldValue; break;
				case 19: CreatedTime = fieldValue; break;
				case 20: CreatedID = fieldValue; break;
				case 21: ModifiedDate = fieldValue; break;
				case 22: ModifiedTime = fieldValue; break;
				case 23: ModifiedID = fieldValue; break;
				case 24: StreetPreDir = fieldValue; break;
				case 25: StreetPostDir = fieldValue; break;
				case 26: Filler = fieldValue; break;
				case 27: VarPortion = fieldValue; break;
				default: break;
			}
		}





        /// <summary>
        /// Clears all fields of Vendor object
        /// </summary>
		public void tClearRec()
		{
			// Setting string.Empty leaves each fixed field as spaces of its full length when
			// auto-trim is off, or empty when it is on. VarPortion becomes empty.
			for (short i = 0;  i <= this.tFieldCount;  i++)
			{
				tSetFieldValue(i, string.Empty);
			}
		}






        /// <summary>
        /// Clones a source object of type Vendor
        /// </summary>
        /// <param name="sourceRecObj">source object</param>
		public void tClone(object sourceRecObj)
		{
			// A null source, a different type or any failure leaves this object as if parsed from
			// an empty line: fixed fields blank and VarPortion empty.
			try
			{
				if (sourceRecObj != null)
				{
					// Only the simple type names are compared. For a type of the same name from
					// another namespace, reading tRecBuffer through this type's property throws,
					// and the catch clears this record.
					if (sourceRecObj.GetType().Name == this.GetType().Name)
					{
						// The copy goes through the text line, so this object's auto-trim setting,
						// not the source's, decides how values are stored.
						this.tRecBuffer = (string)this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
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



		#region Private Record Parsing Methods


        /// <summary>
        /// Auto trims a field according to its length
        /// </summary>
        /// <param name="fieldValue">field value</param>
        /// <param name="fieldLength">field length</param>
        /// <returns>auto trimmed field value</returns>
        private string GetAutoTrimmedField(string fieldValue, short fieldLength)
        {
            // Trim removes leading and trailing whitespace. Callers pass only values no longer
            // than fieldLength, so PadRight yields exactly that length, e.g. "AB" with length 5
            // becomes "AB   ".
            if (_autoTrimFields)
            {
                return fieldValue.Trim();
            }
            return fieldValue.PadRight(fieldLength);
        }





        /// <summary>
        /// Clears the previous request buffer before building a new one
        /// </summary>
        private void PrepAddToRecord()
        {
            // This must run before each build, because AddToRecord appends to this shared buffer.
            _recordToBuild = string.Empty;
        }





        /// <summary>
        /// Adds a field to the record buffer and pads to field's designated length
        /// </summary>
        /// <param name="field">field value</param>
        /// <param name="fieldLength">field length</param>
        private void AddToRecord(string field, short fieldLength)
        {
            // A length of 0 marks the variable tail, which is appended unpadded. PadRight never
            // truncates, so a value longer than fieldLength would shift every following field.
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
        /// Sets up parsing control variables before parsing string request
        /// </summary>
        /// <param name="entireRecord">entire string record</param>
        private void PrepGetField(string entireRecord)
        {
            _recordToSplit = entireRecord;
            // Parse positions are 1-based, and GetField subtracts 1 before calling Substring. A
            // value of 0 or -1 means no parse is running, and either makes GetField return empty.
            _nextStartField = 1; 
        }





        /// <summary>
        /// Returns string from parse position to next field length points
        /// </summary>
        /// <param name="fieldLength">field length</param>
        /// <returns>individual field's value</returns>
        private string GetField(short fieldLength)
        {
            string Field = string.Empty;

		    try
		    {
			    if (_nextStartField > 0)
			    {
				    if (fieldLength > 0)    // Fixed Length Field
				    {
					    // This throws when fewer than fieldLength characters remain or the record
					    // is null. The catch then ends the parse, so the partial field and every
					    // later one come back empty.
					    Field = _recordToSplit.Substring(_nextStartField-1, fieldLength);
					    _nextStartField = (short)(_nextStartField + fieldLength);
					    // Reaching exactly the end also stops the parse, so the tail read after a
					    // 999-character line returns empty.
					    if (_nextStartField > _recordToSplit.Length)
					    {
						    _nextStartField = -1;
					    }
				    }
				    else        // Remaining Field (difference between the current position and
					    // total length of the string first...if there is any space left)
				    {
					    Field = _recordToSplit.Substring(_nextStartField-1);
					    _nextStartField = -1;
				    }
			    }
		    }
		    catch
		    {
			    _nextStartField = -1;
			    return string.Empty;
		    }

		    return Field;
        }





        /// <summary>
        /// Returns entire string with padded spaces to fixed length of record
        /// </summary>
        /// <param name="smallestLength">fixed length of record (optional)</param>
        /// <returns>entire record</returns>
        private string GetRecord(short smallestLength)
        {
            string OutRec = string.Empty;

            // Only a shorter record is padded. A longer one, such as a fixed part plus a tail, is
            // returned whole.
            if (_recordToBuild.Length < smallestLength)
            {
                if (smallestLength > 0)
                {
                    OutRec = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
                }
                else
                {
                    OutRec = _recordToBuild;
                }
            }
            else
            {
                OutRec = _recordToBuild;
            }

            return OutRec;
        }


		#endregion Private Record Parsing Methods

	}
}
