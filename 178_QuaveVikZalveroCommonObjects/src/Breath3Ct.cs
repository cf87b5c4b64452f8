using System;

namespace QuaveVik.Zalvero.Common.Objects
{
  /// <summary>
  /// All fields in this Breath3 record class will automatically
  /// satisfy length requirements, ensuring they will always be 
  /// the correct size for use in the operating environment.<br></br>
  /// See the "Fixed Length Data Record Layouts (COMM126v29)" document,
  /// section "CAD Breath Alcohol/Refusal Test Marker (W,Y)", for
  /// specific information on how to use this class. Although specifically
  /// syntactically correct for use in writing to the mapped file, it would
  /// benefit the user of this class to be very familiar with this document 
  /// as the definitive source of information.<font color="red"><b> 
  /// ** Examples:: <br />
  /// var rec = new Breath3Ct(); <br />
  /// rec.tFieldCount (returns 58)<br />
  /// rec.tFixedRecLen (returns 1673)<br />
  /// rec.ArrestNum ("Station #") (returns 20 bytes)<br />
  /// rec.CommonLength ("Common Element Length") (returns 3 bytes)<br />
  /// rec.LicTransmitted ("License Transmitted") (returns 1 byte)<br />
  /// rec.TempLicIssued ("Temp License Issued") (returns 1 byte)<br />
  /// rec.TempLicenseNum ("Temp License #") (returns 17 bytes)<br />
  /// rec.PropertyDamage ("Property Damage") (returns 1 byte)<br />
  /// rec.PublicRoad ("Public Road") (returns 1 byte)<br />
  /// rec.Injured ("Injured") (returns 1 byte)<br />
  /// rec.OtherInjury ("Other Injury") (returns 1 byte)<br />
  /// rec.NonOccupantInjured ("Non Occupant Injured") (returns 1 byte)<br />
  /// rec.Fatal ("Fatal") (returns 1 byte)<br />
  /// rec.PreArrDate ("Pre Arrest Date") (returns 10 bytes)<br />
  /// rec.PreArrTime ("Pre Arrest Time") (returns 4 bytes)<br />
  /// rec.Location ("Location") (returns 38 bytes)<br />
  /// rec.TownCode ("Municipality Code") (returns 3 bytes)<br />
  /// rec.Summons ("Summons #") (returns 10 bytes)<br />
  /// rec.HazMat ("Haz Mat.") (returns 1 byte)<br />
  /// rec.Phone ("Phone") (returns 1 byte)<br />
  /// rec.TestGiven ("Breath Test Given") (returns 1 byte)<br />
  /// rec.ResultsGiven ("Results Given to Client?") (returns 1 byte)<br />
  /// rec.DateResults ("Date Results Given") (returns 10 bytes)<br />
  /// rec.TimeResults ("Time Results Given") (returns 4 bytes)<br />
  /// rec.IntoxDate ("Intox Test1 Date") (returns 10 bytes)<br />
  /// rec.IntoxTime ("Intox Test1 Time") (returns 4 bytes)<br />
  /// rec.IntoxResult ("Intox Test1 Result") (returns 3 bytes)<br />
  /// rec.IntoxDate2 ("Intox Test2 Date") (returns 10 bytes)<br />
  /// rec.IntoxTime2 ("Intox Test2 Time") (returns 4 bytes)<br />
  /// rec.IntoxResult2 ("Intox Test2 Result") (returns 3 bytes)<br />
  /// rec.UrineDate ("Urine Test1 Date") (returns 10 bytes)<br />
  /// rec.UrineTime ("Urine Test1 Time") (returns 4 bytes)<br />
  /// rec.SealNum ("Seal Num") (returns 8 bytes)<br />
  /// rec.UrineDate2 ("Urine Test1 Date") (returns 10 bytes)<br />
  /// rec.UrineTime2 ("Urine Test1 Time") (returns 4 bytes)<br />
  /// rec.SealNum2 ("Seal Num") (returns 8 bytes)<br />
  /// rec.BloodDate ("Blood Test1 Date") (returns 10 bytes)<br />
  /// rec.BloodTime ("Blood Test1 Time") (returns 4 bytes)<br />
  /// rec.BloodSealNum ("Blood Seal Num") (returns 8 bytes)<br />
  /// rec.BloodDate2 ("Blood Test1 Date") (returns 10 bytes)<br />
  /// rec.BloodTime2 ("Blood Test1 Time") (returns 4 bytes)<br />
  /// rec.BloodSealNum2 ("Blood Seal Num") (returns 8 bytes)<br />
  /// rec.Certified ("Certified") (returns 1 byte)<br />
  /// rec.RefusedSecondTest ("Refused 2nd Test?") (returns 1 byte)<br />
  /// rec.AuthorizedHours ("Authorized Hours") (returns 1 byte)<br />
  /// rec.ParkingLot ("Parking Lot") (returns 1 byte)<br />
  /// rec.UnderSuspension ("Under Suspension") (returns 1 byte)<br />
  /// rec.SchoolProperty ("School Property") (returns 1 byte)<br />
  /// rec.WorkPermit ("Work Permit") (returns 1 byte)<br />
  /// rec.PhoneTime ("Phone Time") (returns 4 bytes)<br />
  /// rec.StateCertified ("State Certified") (returns 1 byte)<br />
  /// rec.HospitalCertified ("Hospital Certified") (returns 1 byte)<br />
  /// rec.UarNumber ("UAR #") (returns 20 bytes)<br />
  /// rec.ATV ("ATV") (returns 1 byte)<br />
  /// rec.Snowmobile ("Snowmobile") (returns 1 byte)<br />
  /// rec.CommercialVehicle ("Commercial Vehicle") (returns 1 byte)<br />
  /// rec.MotorVehicleStop ("Motor Vehicle Stop") (returns 1 byte)<br />
  /// rec.IgnitionInterlock ("Ignition Interlock") (returns 1 byte)<br />
  /// rec.Variable ("Variable Rec Portion Header-01100") (returns 1382 bytes)<br />
  /// </b></font>
  /// </summary>
  [Serializable]
  public class Breath3Ct : IDisposable, IZalveroCommonObject
  {
    /// <summary>
    /// Dispose is the only code that reads or writes this flag.
    /// </summary>
    private bool _disposed = false;     // IDisposable method support
    private string _recordToSplit;      // used for reading froma record into the fields
    private short _nextStartField;      // used for reading froma record into the fields
    private string _recordToBuild;      // used for writing froma record into the fields

    /// <summary>
    /// All fields start as String.Empty with trimming off. The tRecBuffer getter then returns 1673
    /// blanks and no VarPortion.
    /// </summary>
    public Breath3Ct() { }

    #region IDisposable Members

    public void Dispose()
    {
      Dispose(true);
      GC.SuppressFinalize(this);
    }

    /// <summary>
    /// Only the flag is set. No member checks it, so the record stays fully usable after Dispose.
    /// </summary>
    private void Dispose(bool disposing)
    {
      if (!this._disposed)
      {
        this._disposed = true;
      }
    }

    #endregion

    #region IobjRecord Members

    public string tFieldName(short fieldNumber)
    {
      // This must remain the exact inverse of tFieldByName. An unknown number returns
      // String.Empty.
      switch (fieldNumber)
      {
        case (0):
          return "ArrestNum";
        case (1):
          return "CommonLength";
        case (2):
          return "LicTransmitted";
        case (3):
          return "TempLicIssued";
        case (4):
          return "TempLicenseNum";
        case (5):
          return "PropertyDamage";
        case (6):
          return "PublicRoad";
        case (7):
          return "Injured";
        case (8):
          return "OtherInjury";
        case (9):
          return "NonOccupantInjured";
        case (10):
          return "Fatal";
        case (11):
          return "PreArrDate";
        case (12):
          return "PreArrTime";
        case (13):
          return "Location";
        case (14):
          return "TownCode";
        case (15):
          return "Summons";
        case (16):
          return "HazMat";
        case (17):
          return "Phone";
        case (18):
          return "TestGiven";
        case (19):
          return "ResultsGiven";
        case (20):
          return "DateResults";
        case (21):
          return "TimeResults";
        case (22):
          return "IntoxDate";
        case (23):
          return "IntoxTime";
        case (24):
          return "IntoxResult";
        case (25):
          return "IntoxDate2";
        case (26):
          return "IntoxTime2";
        case (27):
          return "IntoxResult2";
        case (28):
          return "UrineDate";
        case (29):
          return "UrineTime";
        case (30):
          return "SealNum";
        case (31):
          return "UrineDate2";
        case (32):
          return "UrineTime2";
        case (33):
          return "SealNum2";
        case (34):
          return "BloodDate";
        case (35):
          return "BloodTime";
        case (36):
          return "BloodSealNum";
        case (37):
          return "BloodDate2";
        case (38):
          return "BloodTime2";
        case (39):
          return "BloodSealNum2";
        case (40):
          return "Certified";
        case (41):
          return "RefusedSecondTest";
        case (42):
          return "AuthorizedHours";
        case (43):
          return "ParkingLot";
        case (44):
          return "UnderSuspension";
        case (45):
          return "SchoolProperty";
        case (46):
          return "WorkPermit";
        case (47):
          return "PhoneTime";
        case (48):
          return "StateCertified";
        case (49):
          return "HospitalCertified";
        case (50):
          return "UarNumber";
        case (51):
          return "ATV";
        case (52):
          return "Snowmobile";
        case (53):
          return "CommercialVehicle";
        case (54):
          return "MotorVehicleStop";
        case (55):
          return "IgnitionInterlock";
        case (56):
          return "Variable";
        case (57):
          return "VarPortion";
        default:
          return String.Empty;
      }
    }

    public short tFieldByName(string fieldName)
    {
      // The match is case-sensitive. An unknown name or a null returns -1, which is never a valid
      // field number.
      switch (fieldName)
      {
        case ("ArrestNum"):
          return 0;
        case ("CommonLength"):
          return 1;
        case ("LicTransmitted"):
          return 2;
        case ("TempLicIssued"):
          return 3;
        case ("TempLicenseNum"):
          return 4;
        case ("PropertyDamage"):
          return 5;
        case ("PublicRoad"):
          return 6;
        case ("Injured"):
          return 7;
        case ("OtherInjury"):
          return 8;
        case ("NonOccupantInjured"):
          return 9;
        case ("Fatal"):
          return 10;
        case ("PreArrDate"):
          return 11;
        case ("PreArrTime"):
          return 12;
        case ("Location"):
          return 13;
        case ("TownCode"):
          return 14;
        case ("Summons"):
          return 15;
        case ("HazMat"):
          return 16;
        case ("Phone"):
          return 17;
        case ("TestGiven"):
          return 18;
        case ("ResultsGiven"):
          return 19;
        case ("DateResults"):
          return 20;
        case ("TimeResults"):
          return 21;
        case ("IntoxDate"):
          return 22;
        case ("IntoxTime"):
          return 23;
        case ("IntoxResult"):
          return 24;
        case ("IntoxDate2"):
          return 25;
        case ("IntoxTime2"):
          return 26;
        case ("IntoxResult2"):
          return 27;
        case ("UrineDate"):
          return 28;
        case ("UrineTime"):
          return 29;
        case ("SealNum"):
          return 30;
        case ("UrineDate2"):
          return 31;
        case ("UrineTime2"):
          return 32;
        case ("SealNum2"):
          return 33;
        case ("BloodDate"):
          return 34;
        case ("BloodTime"):
          return 35;
        case ("BloodSealNum"):
          return 36;
        case ("BloodDate2"):
          return 37;
        case ("BloodTime2"):
          return 38;
        case ("BloodSealNum2"):
          return 39;
        case ("Certified"):
          return 40;
        case ("RefusedSecondTest"):
          return 41;
        case ("AuthorizedHours"):
          return 42;
        case ("ParkingLot"):
          return 43;
        case ("UnderSuspension"):
          return 44;
        case ("SchoolProperty"):
          return 45;
        case ("WorkPermit"):
          return 46;
        case ("PhoneTime"):
          return 47;
        case ("StateCertified"):
          return 48;
        case ("HospitalCertified"):
          return 49;
        case ("UarNumber"):
          return 50;
        case ("ATV"):
          return 51;
        case ("Snowmobile"):
          return 52;
        case ("CommercialVehicle"):
          return 53;
        case ("MotorVehicleStop"):
          return 54;
        case ("IgnitionInterlock"):
          return 55;
        case ("Variable"):
          return 56;
        case ("VarPortion"):
          return 57;
        default:
          return -1;
      }
    }

    public short tFieldStartPosition(short fieldNumber)
    { // (((1 + m_fieldLength(n)) diff 1) + m_fieldStart(n))
      // These positions are 0-based, and each one equals the previous start plus the previous
      // length, for example Location 62 + 38 = 100 for TownCode. Building and splitting the record
      // do not use these values, so changing them alone moves no data. An unknown number returns
      // 0, the same as field 0.
      switch (fieldNumber)
      {
        case (0):
          return 0;
        case (1):
          return 20;
        case (2):
          return 23;
        case (3):
          return 24;
        case (4):
          return 25;
        case (5):
          return 42;
        case (6):
          return 43;
        case (7):
          return 44;
        case (8):
          return 45;
        case (9):
          return 46;
        case (10):
          return 47;
        case (11):
          return 48;
        case (12):
          return 58;
        case (13):
          return 62;
        case (14):
          return 100;
        case (15):
          return 103;
        case (16):
          return 113;
        case (17):
          return 114;
        case (18):
          return 115;
        case (19):
          return 116;
        case (20):
          return 117;
        case (21):
          return 127;
        case (22):
          return 131;
        case (23):
          return 141;
        case (24):
          return 145;
        case (25):
          return 148;
        case (26):
          return 158;
        case (27):
          return 162;
        case (28):
          return 165;
        case (29):
          return 175;
        case (30):
          return 179;
        case (31):
          return 187;
        case (32):
          return 197;
        case (33):
          return 201;
        case (34):
          return 209;
        case (35):
          return 219;
        case (36):
          return 223;
        case (37):
          return 231;
        case (38):
          return 241;
        case (39):
          return 245;
        case (40):
          return 253;
        case (41):
          return 254;
        case (42):
          return 255;
        case (43):
          return 256;
        case (44):
          return 257;
        case (45):
          return 258;
        case (46):
          return 259;
        case (47):
          return 260;
        case (48):
          return 264;
        case (49):
          return 265;
        case (50):
          return 266;
        case (51):
          return 286;
        case (52):
          return 287;
        case (53):
          return 288;
        case (54):
          return 289;
        case (55):
          return 290;
        case (56):
          return 291;
        case (57):
          return 1673;
        default:
          return 0;
      }
    }

    public short tFieldLength(short fieldNumber)
    {
      // Fields 0–55 total 291 bytes, and with Variable's 1382 they reach tFixedRecLen 1673.
      // VarPortion's 14711 is its maximum, giving a largest record of 1673 + 14711 = 16384 chars.
      // An unknown number returns 0.
      switch (fieldNumber)
      {
        case (0):
          return 20;
        case (1):
          return 3;
        case (2):
          return 1;
        case (3):
          return 1;
        case (4):
          return 17;
        case (5):
          return 1;
        case (6):
          return 1;
        case (7):
          return 1;
        case (8):
          return 1;
        case (9):
          return 1;
        case (10):
          return 1;
        case (11):
          return 10;
        case (12):
          return 4;
        case (13):
          return 38;
        case (14):
          return 3;
        case (15):
          return 10;
        case (16):
          return 1;
        case (17):
          return 1;
        case (18):
          return 1;
        case (19):
          return 1;
        case (20):
          return 10;
        case (21):
          return 4;
        case (22):
          return 10;
        case (23):
          return 4;
        case (24):
          return 3;
        case (25):
          return 10;
        case (26):
          return 4;
        case (27):
          return 3;
        case (28):
          return 10;
        case (29):
          return 4;
        case (30):
          return 8;
        case (31):
          return 10;
        case (32):
          return 4;
        case (33):
          return 8;
        case (34):
          return 10;
        case (35):
          return 4;
        case (36):
          return 8;
        case (37):
          return 10;
        case (38):
          return 4;
        case (39):
          return 8;
        case (40):
          return 1;
        case (41):
          return 1;
        case (42):
          return 1;
        case (43):
          return 1;
        case (44):
          return 1;
        case (45):
          return 1;
        case (46):
          return 1;
        case (47):
          return 4;
        case (48):
          return 1;
        case (49):
          return 1;
        case (50):
          return 20;
        case (51):
          return 1;
        case (52):
          return 1;
        case (53):
          return 1;
        case (54):
          return 1;
        case (55):
          return 1;
        case (56):
          return 1382;
        case (57):
          return 14711;
        default:
          return 0;
      }
    }

    public string tGetFieldValue(short fieldNumber)
    {
      // An unknown number returns String.Empty, which cannot be told apart from an empty field.
      switch (fieldNumber)
      {
        case (0):
          return this.ArrestNum;
        case (1):
          return this.CommonLength;
        case (2):
          return this.LicTransmitted;
        case (3):
          return this.TempLicIssued;
        case (4):
          return this.TempLicenseNum;
        case (5):
          return this.PropertyDamage;
        case (6):
          return this.PublicRoad;
        case (7):
          return this.Injured;
        case (8):
          return this.OtherInjury;
        case (9):
          return this.NonOccupantInjured;
        case (10):
          return this.Fatal;
        case (11):
          return this.PreArrDate;
        case (12):
          return this.PreArrTime;
        case (13):
          return this.Location;
        case (14):
          return this.TownCode;
        case (15):
          return this.Summons;
        case (16):
          return this.HazMat;
        case (17):
          return this.Phone;
        case (18):
          return this.TestGiven;
        case (19):
          return this.ResultsGiven;
        case (20):
          return this.DateResults;
        case (21):
          return this.TimeResults;
        case (22):
          return this.IntoxDate;
        case (23):
          return this.IntoxTime;
        case (24):
          return this.IntoxResult;
        case (25):
          return this.IntoxDate2;
        case (26):
          return this.IntoxTime2;
        case (27):
          return this.IntoxResult2;
        case (28):
          return this.UrineDate;
        case (29):
          return this.UrineTime;
        case (30):
          return this.SealNum;
        case (31):
          return this.UrineDate2;
        case (32):
          return this.UrineTime2;
        case (33):
          return this.SealNum2;
        case (34):
          return this.BloodDate;
        case (35):
          return this.BloodTime;
        case (36):
          return this.BloodSealNum;
        case (37):
          return this.BloodDate2;
        case (38):
          return this.BloodTime2;
        case (39):
          return this.BloodSealNum2;
        case (40):
          return this.Certified;
        case (41):
          return this.RefusedSecondTest;
        case (42):
          return this.AuthorizedHours;
        case (43):
          return this.ParkingLot;
        case (44):
          return this.UnderSuspension;
        case (45):
          return this.SchoolProperty;
        case (46):
          return this.WorkPermit;
        case (47):
          return this.PhoneTime;
        case (48):
          return this.StateCertified;
        case (49):
          return this.HospitalCertified;
        case (50):
          return this.UarNumber;
        case (51):
          return this.ATV;
        case (52):
          return this.Snowmobile;
        case (53):
          return this.CommercialVehicle;
        case (54):
          return this.MotorVehicleStop;
        case (55):
          return this.IgnitionInterlock;
        case (56):
          return this.Variable;
        case (57):
          return this.VarPortion;
        default:
          return String.Empty;
      }
    }

    public void tSetFieldValue(short fieldNumber, string fieldValue)
    {
      // An unknown number is silently ignored. A null value throws in every fixed-field setter,
      // while VarPortion accepts it.
      switch (fieldNumber)
      {
        case (0):
          ArrestNum = fieldValue;
          break;
        case (1):
          CommonLength = fieldValue;
          break;
        case (2):
          LicTransmitted = fieldValue;
          break;
        case (3):
          TempLicIssued = fieldValue;
          break;
        case (4):
          TempLicenseNum = fieldValue;
          break;
        case (5):
          PropertyDamage = fieldValue;
          break;
        case (6):
          PublicRoad = fieldValue;
          break;
        case (7):
          Injured = fieldValue;
          break;
        case (8):
          OtherInjury = fieldValue;
          break;
        case (9):
          NonOccupantInjured = fieldValue;
          break;
        case (10):
          Fatal = fieldValue;
          break;
        case (11):
          PreArrDate = fieldValue;
          break;
        case (12):
          PreArrTime = fieldValue;
          break;
        case (13):
          Location = fieldValue;
          break;
        case (14):
          TownCode = fieldValue;
          break;
        case (15):
          Summons = fieldValue;
          break;
        case (16):
          HazMat = fieldValue;
          break;
        case (17):
          Phone = fieldValue;
          break;
        case (18):
          TestGiven = fieldValue;
          break;
        case (19):
          ResultsGiven = fieldValue;
          break;
        case (20):
          DateResults = fieldValue;
          break;
        case (21):
          TimeResults = fieldValue;
          break;
        case (22):
          IntoxDate = fieldValue;
          break;
        case (23):
          IntoxTime = fieldValue;
          break;
        case (24):
          IntoxResult = fieldValue;
          break;
        case (25):
          IntoxDate2 = fieldValue;
          break;
        case (26):
          IntoxTime2 = fieldValue;
          break;
        case (27):
          IntoxResult2 = fieldValue;
          break;
        case (28):
          UrineDate = fieldValue;
          break;
        case (29):
          UrineTime = fieldValue;
          break;
        case (30):
          SealNum = fieldValue;
          break;
        case (31):
          UrineDate2 = fieldValue;
          break;
        case (32):
          UrineTime2 = fieldValue;
          break;
        case (33):
          SealNum2 = fieldValue;
          break;
        case (34):
          BloodDate = fieldValue;
          break;
        case (35):
          BloodTime = fieldValue;
          break;
        case (36):
          BloodSealNum = fieldValue;
          break;
        case (37):
          BloodDate2 = fieldValue;
          break;
        case (38):
          BloodTime2 = fieldValue;
          break;
        case (39):
          BloodSealNum2 = fieldValue;
          break;
        case (40):
          Certified = fieldValue;
          break;
        case (41):
          RefusedSecondTest = fieldValue;
          break;
        case (42):
          AuthorizedHours = fieldValue;
          break;
        case (43):
          ParkingLot = fieldValue;
          break;
        case (44):
          UnderSuspension = fieldValue;
          break;
        case (45):
          SchoolProperty = fieldValue;
          break;
        case (46):
          WorkPermit = fieldValue;
          break;
        case (47):
          PhoneTime = fieldValue;
          break;
        case (48):
          StateCertified = fieldValue;
          break;
        case (49):
          HospitalCertified = fieldValue;
          break;
        case (50):
          UarNumber = fieldValue;
          break;
        case (51):
          ATV = fieldValue;
          break;
        case (52):
          Snowmobile = fieldValue;
          break;
        case (53):
          CommercialVehicle = fieldValue;
          break;
        case (54):
          MotorVehicleStop = fieldValue;
          break;
        case (55):
          IgnitionInterlock = fieldValue;
          break;
        case (56):
          Variable = fieldValue;
          break;
        case (57):
          VarPortion = fieldValue;
          break;
      }
    }

    public void tClearRec()
    {
      // Each field is set to String.Empty, so fixed fields become all blanks at full width when
      // trimming is off and empty when it is on. The loop also passes number 58, which matches no
      // case in tSetFieldValue and changes nothing.
      for (short i = 0; i <= tFieldCount; i++)
        tSetFieldValue(i, String.Empty);
    }

    public void tClone(object sourceRecObj)
    { //Breath3Ct
      try
      {
        // A null source clears this record rather than leaving its old contents.
        if (sourceRecObj != null)
        {
          // Only the simple type names are compared. A same-named type from another namespace
          // passes this check, but reading this type's property from it throws, and the catch
          // below empties the record.
          if (sourceRecObj.GetType().Name == this.GetType().Name)
            tRecBuffer = (string)this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
          else
            tRecBuffer = String.Empty;
        }
        else
          tRecBuffer = String.Empty;
      }
      catch
      {
        // Any failure while reading the source leaves this record cleared through the tRecBuffer
        // setter, never partly copied.
        tRecBuffer = String.Empty;
      }
    }
    #endregion

    /// <summary>
    /// This must equal the sum of tFieldLength for fields 0–56 (291 + 1382 = 1673) and the start
    /// position of field 57.
    /// </summary>
    private short _fixedRecordLength = 1673;
    /// <summary>
    /// The count includes VarPortion, so valid field numbers run from 0 to 57.
    /// </summary>
    private int _fieldCount = 58;

    #region Private Field Structures
    private bool _autoTrimFields;
    private string _arrestNum = String.Empty;
    private string _commonLength = String.Empty;
    private string _licTransmitted = String.Empty;
    private string _tempLicIssued = String.Empty;
    private string _tempLicenseNum = String.Empty;
    private string _propertyDamage = String.Empty;
    private string _publicRoad = String.Empty;
    private string _injured = String.Empty;
    private string _otherInjury = String.Empty;
    private string _nonOccupantInjured = String.Empty;
    private string _fatal = String.Empty;
    private string _preArrDate = String.Empty;
    private string _preArrTime = String.Empty;
    private string _location = String.Empty;
    private string _townCode = String.Empty;
    private string _summons = String.Empty;
    private string _hazMat = String.Empty;
    private string _phone = String.Empty;
    private string _testGiven = String.Empty;
    private string _resultsGiven = String.Empty;
    private string _dateResults = String.Empty;
    private string _timeResults = String.Empty;
    private string _intoxDate = String.Empty;
    private string _intoxTime = String.Empty;
    private string _intoxResult = String.Empty;
    private string _intoxDate2 = String.Empty;
    private string _intoxTime2 = String.Empty;
    private string _intoxResult2 = String.Empty;
    private string _urineDate = String.Empty;
    private string _urineTime = String.Empty;
    private string _sealNum = String.Empty;
    private string _urineDate2 = String.Empty;
    private string _urineTime2 = String.Empty;
    private string _sealNum2 = String.Empty;
    private string _bloodDate = String.Empty;
    private string _bloodTime = String.Empty;
    private string _bloodSealNum = String.Empty;
    private string _bloodDate2 = String.Empty;
    private string _bloodTime2 = String.Empty;
    private string _bloodSealNum2 = String.Empty;
    private string _certified = String.Empty;
    private string _refusedSecondTest = String.Empty;
    private string _authorizedHours = String.Empty;
    private string _parkingLot = String.Empty;
    private string _underSuspension = String.Empty;
    private string _schoolProperty = String.Empty;
    private string _workPermit = String.Empty;
    private string _phoneTime = String.Empty;
    private string _stateCertified = String.Empty;
    private string _hospitalCertified = String.Empty;
    private string _uarNumber = String.Empty;
    private string _aTV = String.Empty;
    private string _snowmobile = String.Empty;
    private string _commercialVehicle = String.Empty;
    private string _motorVehicleStop = String.Empty;
    private string _ignitionInterlock = String.Empty;
    private string _variable = String.Empty;
    private string _varPortion = String.Empty;
    #endregion

    // Property methods

    public bool AutoTrimFields
    {
      get
      {
        return _autoTrimFields;
      }
      set
      {
        // Set the flag before the round-trip below, because every fixed-field setter reads it
        // through GetAutoTrimmedField.
        _autoTrimFields = value;
        // The getter pads every fixed field to its width, and the setter then re-stores each one
        // under the new mode. Example: with trimming on, ArrestNum "AB" is kept as "AB"; turning
        // trimming off stores "AB" plus 18 blanks. Turning it on drops leading and trailing blanks
        // from every fixed field.
        tRecBuffer = tRecBuffer; // refresh any trailing fields if they were non-null from the other setting prior to changing the value
      }
    }

    /// <summary>
    /// Gets the <b>total</b> number of fields in this record, including Variable-length fields.
    /// </summary>
    public int tFieldCount { get { return _fieldCount; } }

    /// <summary>
    /// Gets the fixed-part-only portion of the entire record in bytes.
    /// </summary>
    public short tFixedRecLen { get { return _fixedRecordLength; } }

    /// <summary>
    /// Gets or sets the overall entire record as a formatted fixed-length string.<br></br>
    /// <b>Note:</b> When used in a "set" context, input strings are checked for
    /// maximum length and padded (to the right) with blanks if the data is too short.
    /// </summary>
    public string tRecBuffer
    {
      get
      { //Breath3Ct
        PrepAddToRecord();
        // Fields are appended in field-number order, with no use of tFieldStartPosition. The byte
        // layout therefore depends entirely on this order and on tFieldLength.
        for (short i = 0; i <= this.tFieldCount - 1; i++)
        {
          // Fixed fields are padded here, not in AddToRecord, because the -1 passed below makes
          // AddToRecord append as-is. Padding restores full width for values stored trimmed.
          // Setters already cap values at the field width, so padding never lengthens a field past
          // it.
          if (tFieldName(i) != "VarPortion")
            AddToRecord(tGetFieldValue(i).PadRight(tFieldLength(i)), -1);
          else if (tFieldName(i) == "VarPortion")
            AddToRecord(tGetFieldValue(i), -1);
        }
        // Fields 0–56 always add up to exactly 1673 chars once padded, so this pads only when that
        // total is short. VarPortion is appended beyond it and is never cut.
        return GetRecord(tFixedRecLen);
      }
      set
      {
        // A null or short input is handled inside GetField, which blanks whatever fields it cannot
        // fill.
        PrepGetField(value);
        // GetField reads fields one after another and never consults tFieldStartPosition. The loop
        // must therefore visit fields in the same order as their bytes in the record, and
        // VarPortion must come last because it takes the whole remainder.
        for (short i = 0; i <= this.tFieldCount - 1; i++)
        {
          // This depends on tFieldName(57) returning "VarPortion". If that name changed, the last
          // field would be read as a fixed 14711-byte field.
          if (tFieldName(i) != "VarPortion")
            tSetFieldValue(i, GetField(tFieldLength(i)));
          else if (tFieldName(i) == "VarPortion")
            tSetFieldValue(i, GetField(-1));
        }
      }
    }

    /// <summary>
    /// Gets or sets the Breath3Ct record's <i>Fixed</i> field: "ArrestNum" (aka "Station #").
    /// </br> 
    /// This field is 
    /// 20 bytes long and begins in byte position 0. 
    /// </summary>
    public string ArrestNum
    {
      get
      {
        return _arrestNum;
      }
      set
      {
        // Over-length values are cut to the first 20 chars without trimming or padding, so with
        // trimming on they can keep inner or trailing blanks. A null value throws here before
        // either branch. Every fixed-field setter below follows this same pattern with its own
        // width.
        if (value.Length <= 20)
          _arrestNum = GetAutoTrimmedField(value, 20);
        else
          _arrestNum = value.Substring(0, 20);
      }
    }

    /// <summary>
    /// Gets or sets the Breath3Ct record's <i>Fixed</i> field: "CommonLength" (aka "Common Element Length").
    /// </br> 
    /// This field is 
    /// 3 bytes long and begins in byte position 20. 
    /// </summary>
    public string CommonLength
    {
      get
      {
        return _commonLength;
      }
      set
      {
        if (value.Length <= 3)
          _commonLength = GetAutoTrimmedField(value, 3);
        else
          _commonLength = value.Substring(0, 3);
      }
    }

    /// <summary>
    /// Gets or sets the Breath3Ct record's <i>Fixed</i> field: "LicTransmitted" (aka "License Transmitted").
    /// </br> 
    /// This field is 
    /// 1 bytes long and begins in byte position 23. 
    /// </summary>
    public string LicTransmitted
    {
      get
      {
        return _licTransmitted;
      }
      set
      {
        if (value.Length <= 1)
          _licTransmitted = GetAutoTrimmedField(value, 1);
        else
          _licTransmitted = value.Substring(0, 1);
      }
    }

    /// <summary>
    /// Gets or sets the Breath3Ct record's <i>Fixed</i> field: "TempLicIssued" (aka "Temp License Issued").
    /// </br> 
    /// This field is 
    /// 1 bytes long and begins in byte position 24. 
    /// </summary>
    public string TempLicIssued
    {
      get
      {
        return _tempLicIssued;
      }
      set
      {
        if (value.Length <= 1)
          _tempLicIssued = GetAutoTrimmedField(value, 1);
        else
          _tempLicIssued = value.Substring(0, 1);
      }
    }

    /// <summary>
    /// Gets or sets the Breath3Ct record's <i>Fixed</i> field: "TempLicenseNum" (aka "Temp License #").
    /// </br> 
    /// This field is 
    /// 17 bytes long and begins in byte position 25. 
    /// </summary>
    public string TempLicenseNum
    {
      get
      {
        return _tempLicenseNum;
      }
      set
      {
        if (value.Length <= 17)
          _tempLicenseNum = GetAutoTrimmedField(value, 17);
        else
          _tempLicenseNum = value.Substring(0, 17);
      }
    }

    /// <summary>
    /// Gets or sets the Breath3Ct record's <i>Fixed</i> field: "PropertyDamage" (aka "Property Damage").
    /// </br> 
    /// This field is 
    /// 1 bytes long and begins in byte position 42. 
    /// </summary>
    public string PropertyDamage
    {
      get
      {
        return _propertyDamage;
      }
      set
      {
        if (value.Length <= 1)
          _propertyDamage = GetAutoTrimmedField(value, 1);
        else
          _propertyDamage = value.Substring(0, 1);
      }
    }

    /// <summary>
    /// Gets or sets the Breath3Ct record's <i>Fixed</i> field: "PublicRoad" (aka "Public Road").
    /// </br> 
    /// This field is 
    /// 1 bytes long and begins in byte position 43. 
    /// </summary>
    public string PublicRoad
    {
      get
      {
        return _publicRoad;
      }
      set
      {
        if (value.Length <= 1)
          _publicRoad = GetAutoTrimmedField(value, 1);
        else
          _publicRoad = value.Substring(0, 1);
      }
    }

    /// <summary>
    /// Gets or sets the Breath3Ct record's <i>Fixed</i> field: "Injured" (aka "Injured").
    /// </br> 
    /// This field is 
    /// 1 bytes long and begins in byte position 44. 
    /// </summary>
    public string Injured
    {
      get
      {
        return _injured;
      }
      set
      {
        if (value.Length <= 1)
          _injured = GetAutoTrimmedField(value, 1);
        else
          _injured = value.Substring(0, 1);
      }
    }

    /// <summary>
    /// Gets or sets the Breath3Ct record's <i>Fixed</i> field: "OtherInjury" (aka "Other Injury").
    /// </br> 
    /// This field is 
    /// 1 bytes long and begins in byte position 45. 
    /// </summary>
    public string OtherInjury
    {
      get
      {
        return _otherInjury;
      }
      set
      {
        if (value.Length <= 1)
          _otherInjury = GetAutoTrimmedField(value, 1);
        else
          _otherInjury = value.Substring(0, 1);
      }
    }

    /// <summary>
    /// Gets or sets the Breath3Ct record's <i>Fixed</i> field: "NonOccupantInjured" (aka "Non Occupant Injured").
    /// </br> 
    /// This field is 
    /// 1 bytes long and begins in byte position 46. 
    /// </summary>
    public string NonOccupantInjured
    {
      get
      {
        return _nonOccupantInjured;
      }
      set
      {
        if (value.Length <= 1)
          _nonOccupantInjured = GetAutoTrimmedField(value, 1);
        else
          _nonOccupantInjured = value.Substring(0, 1);
      }
    }

    /// <summary>
    /// Gets or sets the Breath3Ct record's <i>Fixed</i> field: "Fatal" (aka "Fatal").
    /// </br> 
    /// This field is 
    /// 1 bytes long and begins in byte position 47. 
    /// </summary>
    public string Fatal
    {
      get
      {
        return _fatal;
      }
      set
      {
        if (value.Length <= 1)
          _fatal = GetAutoTrimmedField(value, 1);
        else
          _fatal = value.Substring(0, 1);
      }
    }

    /// <summary>
    /// Gets or sets the Breath3Ct record's <i>Fixed</i> field: "PreArrDate" (aka "Pre Arrest Date").
    /// </br> 
    /// This field is 
    /// 10 bytes long and begins in byte position 48. 
    /// </summary>
    public string PreArrDate
    {
      get
      {
        return _preArrDate;
      }
      set
      {
        if (value.Length <= 10)
          _preArrDate = GetAutoTrimmedField(value, 10);
        else
          _preArrDate = value.Substring(0, 10);
      }
    }

    /// <summary>
    /// Gets or sets the Breath3Ct record's <i>Fixed</i> field: "PreArrTime" (aka "Pre Arrest Time").
    /// </br> 
    /// This field is 
    /// 4 bytes long and begins in byte position 58. 
    /// </summary>
    public string PreArrTime
    {
      get
      {
        return _preArrTime;
      }
      set
      {
        if (value.Length <= 4)
          _preArrTime = GetAutoTrimmedField(value, 4);
        else
          _preArrTime = value.Substring(0, 4);
      }
    }

    /// <summary>
    /// Gets or sets the Breath3Ct record's <i>Fixed</i> field: "Location" (aka "Location").
    /// </br> 
    /// This field is 
    /// 38 bytes long and begins in byte position 62. 
    /// </summary>
    public string Location
    {
      get
      {
        return _location;
      }
      set
      {
        if (value.Length <= 38)
          _location = GetAutoTrimmedField(value, 38);
        else
          _location = value.Substring(0, 38);
      }
    }

    /// <summary>
    /// Gets or sets the Breath3Ct record's <i>Fixed</i> field: "TownCode" (aka "Municipality Code").
    /// </br> 
    /// This field is 
    /// 3 bytes long and begins in byte position 100. 
    /// </summary>
    public string TownCode
    {
      get
      {
        return _townCode;
      }
      set
      {
        if (value.Length <= 3)
          _townCode = GetAutoTrimmedField(value, 3);
        else
          _townCode = value.Substring(0, 3);
      }
    }

    /// <summary>
    /// Gets or sets the Breath3Ct record's <i>Fixed</i> field: "Summons" (aka "Summons #").
    /// </br> 
    /// This field is 
    /// 10 bytes long and begins in byte position 103. 
    /// </summary>
    public string Summons
    {
      get
      {
        return _summons;
      }
      set
      {
        if (value.Length <= 10)
          _summons = GetAutoTrimmedField(value, 10);
        else
          _summons = value.Substring(0, 10);
      }
    }

    /// <summary>
    /// Gets or sets the Breath3Ct record's <i>Fixed</i> field: "HazMat" (aka "Haz Mat.").
    /// </br> 
    /// This field is 
    /// 1 bytes long and begins in byte position 113. 
    /// </summary>
    public string HazMat
    {
      get
      {
        return _hazMat;
      }
      set
      {
        if (value.Length <= 1)
          _hazMat = GetAutoTrimmedField(value, 1);
        else
          _hazMat = value.Substring(0, 1);
      }
    }

    /// <summary>
    /// Gets or sets the Breath3Ct record's <i>Fixed</i> field: "Phone" (aka "Phone").
    /// </br> 
    /// This field is 
    /// 1 bytes long and begins in byte position 114. 
    /// </summary>
    public string Phone
    {
      get
      {
        return _phone;
      }
      set
      {
        if (value.Length <= 1)
          _phone = GetAutoTrimmedField(value, 1);
        else
          _phone = value.Substring(0, 1);
      }
    }

    /// <summary>
    /// Gets or sets the Breath3Ct record's <i>Fixed</i> field: "TestGiven" (aka "Breath Test Given").
    /// </br> 
    /// This field is 
    /// 1 bytes long and begins in byte position 115. 
    /// </summary>
    public string TestGiven
    {
      get
      {
        return _testGiven;
      }
      set
      {
        if (value.Length <= 1)
          _testGiven = GetAutoTrimmedField(value, 1);
        else
          _testGiven = value.Substring(0, 1);
      }
    }

    /// <summary>
    /// Gets or sets the Breath3Ct record's <i>Fixed</i> field: "ResultsGiven" (aka "Results Given to Client?").
    /// </br> 
    /// This field is 
    /// 1 bytes long and begins in byte position 116. 
    /// </summary>
    public string ResultsGiven
    {
      get
      {
        return _resultsGiven;
      }
      set
      {
        if (value.Length <= 1)
          _resultsGiven = GetAutoTrimmedField(value, 1);
        else
          _resultsGiven = value.Substring(0, 1);
      }
    }

    /// <summary>
    /// Gets or sets the Breath3Ct record's <i>Fixed</i> field: "DateResults" (aka "Date Results Given").
    /// </br> 
    /// This field is 
    /// 10 bytes long and begins in byte position 117. 
    /// </summary>
    public string DateResults
    {
      get
      {
        return _dateResults;
      }
      set
      {
        if (value.Length <= 10)
          _dateResults = GetAutoTrimmedField(value, 10);
        else
          _dateResults = value.Substring(0, 10);
      }
    }

    /// <summary>
    /// Gets or sets the Breath3Ct record's <i>Fixed</i> field: "TimeResults" (aka "Time Results Given").
    /// </br> 
    /// This field is 
    /// 4 bytes long and begins in byte position 127. 
    /// </summary>
    public string TimeResults
    {
      get
      {
        return _timeResults;
      }
      set
      {
        if (value.Length <= 4)
          _timeResults = GetAutoTrimmedField(value, 4);
        else
          _timeResults = value.Substring(0, 4);
      }
    }

    /// <summary>
    /// Gets or sets the Breath3Ct record's <i>Fixed</i> field: "IntoxDate" (aka "Intox Test1 Date").
    /// </br> 
    /// This field is 
    /// 10 bytes long and begins in byte position 131. 
    /// </summary>
    public string IntoxDate
    {
      get
      {
        return _intoxDate;
      }
      set
      {
        if (value.Length <= 10)
          _intoxDate = GetAutoTrimmedField(value, 10);
        else
          _intoxDate = value.Substring(0, 10);
      }
    }

    /// <summary>
    /// Gets or sets the Breath3Ct record's <i>Fixed</i> field: "IntoxTime" (aka "Intox Test1 Time").
    /// </br> 
    /// This field is 
    /// 4 bytes long and begins in byte position 141. 
    /// </summary>
    public string IntoxTime
    {
      get
      {
        return _intoxTime;
      }
      set
      {
        if (value.Length <= 4)
          _intoxTime = GetAutoTrimmedField(value, 4);
        else
          _intoxTime = value.Substring(0, 4);
      }
    }

    /// <summary>
    /// Gets or sets the Breath3Ct record's <i>Fixed</i> field: "IntoxResult" (aka "Intox Test1 Result").
    /// </br> 
    /// This field is 
    /// 3 bytes long and begins in byte position 145. 
    /// </summary>
    public string IntoxResult
    {
      get
      {
        return _intoxResult;
      }
      set
      {
        if (value.Length <= 3)
          _intoxResult = GetAutoTrimmedField(value, 3);
        else
          _intoxResult = value.Substring(0, 3);
      }
    }

    /// <summary>
    /// Gets or sets the Breath3Ct record's <i>Fixed</i> field: "IntoxDate2" (aka "Intox Test2 Date").
    /// </br> 
    /// This field is 
    /// 10 bytes long and begins in byte position 148. 
    /// </summary>
    public string IntoxDate2
    {
      get
      {
        return _intoxDate2;
      }
      set
      {
        if (value.Length <= 10)
          _intoxDate2 = GetAutoTrimmedField(value, 10);
        else
          _intoxDate2 = value.Substring(0, 10);
      }
    }

    /// <summary>
    /// Gets or sets the Breath3Ct record's <i>Fixed</i> field: "IntoxTime2" (aka "Intox Test2 Time").
    /// </br> 
    /// This field is 
    /// 4 bytes long and begins in byte position 158. 
    /// </summary>
    public string IntoxTime2
    {
      get
      {
        return _intoxTime2;
      }
      set
      {
        if (value.Length <= 4)
          _intoxTime2 = GetAutoTrimmedField(value, 4);
        else
          _intoxTime2 = value.Substring(0, 4);
      }
    }

    /// <summary>
    /// Gets or sets the Breath3Ct record's <i>Fixed</i> field: "IntoxResult2" (aka "Intox Test2 Result").
    /// </br> 
    /// This field is 
    /// 3 bytes long and begins in byte position 162. 
    /// </summary>
    public string IntoxResult2
    {
      get
      {
        return _intoxResult2;
      }
      set
      {
        if (value.Length <= 3)
          _intoxResult2 = GetAutoTrimmedField(value, 3);
        else
          _intoxResult2 = value.Substring(0, 3);
      }
    }

    /// <summary>
    /// Gets or sets the Breath3Ct record's <i>Fixed</i> field: "UrineDate" (aka "Urine Test1 Date").
    /// </br> 
    /// This field is 
    /// 10 bytes long and begins in byte position 165. 
    /// </summary>
    public string UrineDate
    {
      get
      {
        return _urineDate;
      }
      set
      {
        if (value.Length <= 10)
          _urineDate = GetAutoTrimmedField(value, 10);
        else
          _urineDate = value.Substring(0, 10);
      }
    }

    /// <summary>
    /// Gets or sets the Breath3Ct record's <i>Fixed</i> field: "UrineTime" (aka "Urine Test1 Time").
    /// </br> 
    /// This field is 
    /// 4 bytes long and begins in byte position 175. 
    /// </summary>
    public string UrineTime
    {
      get
      {
        return _urineTime;
      }
      set
      {
        if (value.Length <= 4)
          _urineTime = GetAutoTrimmedField(value, 4);
        else
          _urineTime = value.Substring(0, 4);
      }
    }

    /// <summary>
    /// Gets or sets the Breath3Ct record's <i>Fixed</i> field: "SealNum" (aka "Seal Num").
    /// </br> 
    /// This field is 
    /// 8 bytes long and begins in byte position 179. 
    /// </summary>
    public string SealNum
    {
      get
      {
        return _sealNum;
      }
      set
      {
        if (value.Length <= 8)
          _sealNum = GetAutoTrimmedField(value, 8);
        else
          _sealNum = value.Substring(0, 8);
      }
    }

    /// <summary>
    /// Gets or sets the Breath3Ct record's <i>Fixed</i> field: "UrineDate2" (aka "Urine Test1 Date").
    /// </br> 
    /// This field is 
    /// 10 bytes long and begins in byte position 187. 
    /// </summary>
    public string UrineDate2
    {
      get
      {
        return _urineDate2;
      }
      set
      {
        if (value.Length <= 10)
          _urineDate2 = GetAutoTrimmedField(value, 10);
        else
          _urineDate2 = value.Substring(0, 10);
      }
    }

    /// <summary>
    /// Gets or sets the Breath3Ct record's <i>Fixed</i> field: "UrineTime2" (aka "Urine Test1 Time").
    /// </br> 
    /// This field is 
    /// 4 bytes long and begins in byte position 197. 
    /// </summary>
    public string UrineTime2
    {
      get
      {
        return _urineTime2;
      }
      set
      {
        if (value.Length <= 4)
          _urineTime2 = GetAutoTrimmedField(value, 4);
        else
          _urineTime2 = value.Substring(0, 4);
      }
    }

    /// <summary>
    /// Gets or sets the Breath3Ct record's <i>Fixed</i> field: "SealNum2" (aka "Seal Num").
    /// </br> 
    /// This field is 
    /// 8 bytes long and begins in byte position 201. 
    /// </summary>
    public string SealNum2
    {
      get
      {
        return _sealNum2;
      }
      set
      {
        if (value.Length <= 8)
          _sealNum2 = GetAutoTrimmedField(value, 8);
        else
          _sealNum2 = value.Substring(0, 8);
      }
    }

    /// <summary>
    /// Gets or sets the Breath3Ct record's <i>Fixed</i> field: "BloodDate" (aka "Blood Test1 Date").
    /// </br> 
    /// This field is 
    /// 10 bytes long and begins in byte position 209. 
    /// </summary>
    public string BloodDate
    {
      get
      {
        return _bloodDate;
      }
      set
      {
        if (value.Length <= 10)
          _bloodDate = GetAutoTrimmedField(value, 10);
        else
          _bloodDate = value.Substring(0, 10);
      }
    }

    /// <summary>
    /// Gets or sets the Breath3Ct record's <i>Fixed</i> field: "BloodTime" (aka "Blood Test1 Time").
    /// </br> 
    /// This field is 
    /// 4 bytes long and begins in byte position 219. 
    /// </summary>
    public string BloodTime
    {
      get
      {
        return _bloodTime;
      }
      set
      {
        if (value.Length <= 4)
          _bloodTime = GetAutoTrimmedField(value, 4);
        else
          _bloodTime = value.Substring(0, 4);
      }
    }

    /// <summary>
    /// Gets or sets the Breath3Ct record's <i>Fixed</i> field: "BloodSealNum" (aka "Blood Seal Num").
    /// </br> 
    /// This field is 
    /// 8 bytes long and begins in byte position 223. 
    /// </summary>
    public string BloodSealNum
    {
      get
      {
        return _bloodSealNum;
      }
      set
      {
        if (value.Length <= 8)
          _bloodSealNum = GetAutoTrimmedField(value, 8);
        else
          _bloodSealNum = value.Substring(0, 8);
      }
    }

    /// <summary>
    /// Gets or sets the Breath3Ct record's <i>Fixed</i> field: "BloodDate2" (aka "Blood Test1 Date").
    /// </br> 
    /// This field is 
    /// 10 bytes long and begins in byte position 231. 
    /// </summary>
    public string BloodDate2
    {
      get
      {
        return _bloodDate2;
      }
      set
      {
        if (value.Length <= 10)
          _bloodDate2 = GetAutoTrimmedField(value, 10);
        else
          _bloodDate2 = value.Substring(0, 10);
      }
    }

    /// <summary>
    /// Gets or sets the Breath3Ct record's <i>Fixed</i> field: "BloodTime2" (aka "Blood Test1 Time").
    /// </br> 
    /// This field is 
    /// 4 bytes long and begins in byte position 241. 
    /// </summary>
    public string BloodTime2
    {
      get
      {
        return _bloodTime2;
      }
      set
      {
        if (value.Length <= 4)
          _bloodTime2 = GetAutoTrimmedField(value, 4);
        else
          _bloodTime2 = value.Substring(0, 4);
      }
    }

    /// <summary>
    /// Gets or sets the Breath3Ct record's <i>Fixed</i> field: "BloodSealNum2" (aka "Blood Seal Num").
    /// </br> 
    /// This field is 
    /// 8 bytes long and begins in byte position 245. 
    /// </summary>
    public string BloodSealNum2
    {
      get
      {
        return _bloodSealNum2;
      }
      set
      {
        if (value.Length <= 8)
          _bloodSealNum2 = GetAutoTrimmedField(value, 8);
        else
          _bloodSealNum2 = value.Substring(0, 8);
      }
    }

    /// <summary>
    /// Gets or sets the Breath3Ct record's <i>Fixed</i> field: "Certified" (aka "Certified").
    /// </br> 
    /// This field is 
    /// 1 bytes long and begins in byte position 253. 
    /// </summary>
    public string Certified
    {
      get
      {
        return _certified;
      }
      set
      {
        if (value.Length <= 1)
          _certified = GetAutoTrimmedField(value, 1);
        else
          _certified = value.Substring(0, 1);
      }
    }

    /// <summary>
    /// Gets or sets the Breath3Ct record's <i>Fixed</i> field: "RefusedSecondTest" (aka "Refused 2nd Test?").
    /// </br> 
    /// This field is 
    /// 1 bytes long and begins in byte position 254. 
    /// </summary>
    public string RefusedSecondTest
    {
      get
      {
        return _refusedSecondTest;
      }
      set
      {
        if (value.Length <= 1)
          _refusedSecondTest = GetAutoTrimmedField(value, 1);
        else
          _refusedSecondTest = value.Substring(0, 1);
      }
    }

    /// <summary>
    /// Gets or sets the Breath3Ct record's <i>Fixed</i> field: "AuthorizedHours" (aka "Authorized Hours").
    /// </br> 
    /// This field is 
    /// 1 bytes long and begins in byte position 255. 
    /// </summary>
    public string AuthorizedHours
    {
      get
      {
        return _authorizedHours;
      }
      set
      {
        if (value.Length <= 1)
          _authorizedHours = GetAutoTrimmedField(value, 1);
        else
          _authorizedHours = value.Substring(0, 1);
      }
    }

    /// <summary>
    /// Gets or sets the Breath3Ct record's <i>Fixed</i> field: "ParkingLot" (aka "Parking Lot").
    /// </br> 
    /// This field is 
    /// 1 bytes long and begins in byte position 256. 
    /// </summary>
    public string ParkingLot
    {
      get
      {
        return _parkingLot;
      }
      set
      {
        if (value.Length <= 1)
          _parkingLot = GetAutoTrimmedField(value, 1);
        else
          _parkingLot = value.Substring(0, 1);
      }
    }

    /// <summary>
    /// Gets or sets the Breath3Ct record's <i>Fixed</i> field: "UnderSuspension" (aka "Under Suspension").
    /// </br> 
    /// This field is 
    /// 1 bytes long and begins in byte position 257. 
    /// </summary>
    public string UnderSuspension
    {
      get
      {
        return _underSuspension;
      }
      set
      {
        if (value.Length <= 1)
          _underSuspension = GetAutoTrimmedField(value, 1);
        else
          _underSuspension = value.Substring(0, 1);
      }
    }

    /// <summary>
    /// Gets or sets the Breath3Ct record's <i>Fixed</i> field: "SchoolProperty" (aka "School Property").
    /// </br> 
    /// This field is 
    /// 1 bytes long and begins in byte position 258. 
    /// </summary>
    public string SchoolProperty
    {
      get
      {
        return _schoolProperty;
      }
      set
      {
        if (value.Length <= 1)
          _schoolProperty = GetAutoTrimmedField(value, 1);
        else
          _schoolProperty = value.Substring(0, 1);
      }
    }

    /// <summary>
    /// Gets or sets the Breath3Ct record's <i>Fixed</i> field: "WorkPermit" (aka "Work Permit").
    /// </br> 
    /// This field is 
    /// 1 bytes long and begins in byte position 259. 
    /// </summary>
    public string WorkPermit
    {
      get
      {
        return _workPermit;
      }
      set
      {
        if (value.Length <= 1)
          _workPermit = GetAutoTrimmedField(value, 1);
        else
          _workPermit = value.Substring(0, 1);
      }
    }

    /// <summary>
    /// Gets or sets the Breath3Ct record's <i>Fixed</i> field: "PhoneTime" (aka "Phone Time").
    /// </br> 
    /// This field is 
    /// 4 bytes long and begins in byte position 260. 
    /// </summary>
    public string PhoneTime
    {
      get
      {
        return _phoneTime;
      }
      set
      {
        if (value.Length <= 4)
          _phoneTime = GetAutoTrimmedField(value, 4);
        else
          _phoneTime = value.Substring(0, 4);
      }
    }

    /// <summary>
    /// Gets or sets the Breath3Ct record's <i>Fixed</i> field: "StateCertified" (aka "State Certified").
    /// </br> 
    /// This field is 
    /// 1 bytes long and begins in byte position 264. 
    /// </summary>
    public string StateCertified
    {
      get
      {
        return _stateCertified;
      }
      set
      {
        if (value.Length <= 1)
          _stateCertified = GetAutoTrimmedField(value, 1);
        else
          _stateCertified = value.Substring(0, 1);
      }
    }

    /// <summary>
    /// Gets or sets the Breath3Ct record's <i>Fixed</i> field: "HospitalCertified" (aka "Hospital Certified").
    /// </br> 
    /// This field is 
    /// 1 bytes long and begins in byte position 265. 
    /// </summary>
    public string HospitalCertified
    {
      get
      {
        return _hospitalCertified;
      }
      set
      {
        if (value.Length <= 1)
          _hospitalCertified = GetAutoTrimmedField(value, 1);
        else
          _hospitalCertified = value.Substring(0, 1);
      }
    }

    /// <summary>
    /// Gets or sets the Breath3Ct record's <i>Fixed</i> field: "UarNumber" (aka "UAR #").
    /// </br> 
    /// This field is 
    /// 20 bytes long and begins in byte position 266. 
    /// </summary>
    public string UarNumber
    {
      get
      {
        return _uarNumber;
      }
      set
      {
        if (value.Length <= 20)
          _uarNumber = GetAutoTrimmedField(value, 20);
        else
          _uarNumber = value.Substring(0, 20);
      }
    }

    /// <summary>
    /// Gets or sets the Breath3Ct record's <i>Fixed</i> field: "ATV" (aka "ATV").
    /// </br> 
    /// This field is 
    /// 1 bytes long and begins in byte position 286. 
    /// </summary>
    public string ATV
    {
      get
      {
        return _aTV;
      }
      set
      {
        if (value.Length <= 1)
          _aTV = GetAutoTrimmedField(value, 1);
        else
          _aTV = value.Substring(0, 1);
      }
    }

    /// <summary>
    /// Gets or sets the Breath3Ct record's <i>Fixed</i> field: "Snowmobile" (aka "Snowmobile").
    /// </br> 
    /// This field is 
    /// 1 bytes long and begins in byte position 287. 
    /// </summary>
    public string Snowmobile
    {
      get
      {
        return _snowmobile;
      }
      set
      {
        if (value.Length <= 1)
          _snowmobile = GetAutoTrimmedField(value, 1);
        else
          _snowmobile = value.Substring(0, 1);
      }
    }

    /// <summary>
    /// Gets or sets the Breath3Ct record's <i>Fixed</i> field: "CommercialVehicle" (aka "Commercial Vehicle").
    /// </br> 
    /// This field is 
    /// 1 bytes long and begins in byte position 288. 
    /// </summary>
    public string CommercialVehicle
    {
      get
      {
        return _commercialVehicle;
      }
      set
      {
        if (value.Length <= 1)
          _commercialVehicle = GetAutoTrimmedField(value, 1);
        else
          _commercialVehicle = value.Substring(0, 1);
      }
    }

    /// <summary>
    /// Gets or sets the Breath3Ct record's <i>Fixed</i> field: "MotorVehicleStop" (aka "Motor Vehicle Stop").
    /// </br> 
    /// This field is 
    /// 1 bytes long and begins in byte position 289. 
    /// </summary>
    public string MotorVehicleStop
    {
      get
      {
        return _motorVehicleStop;
      }
      set
      {
        if (value.Length <= 1)
          _motorVehicleStop = GetAutoTrimmedField(value, 1);
        else
          _motorVehicleStop = value.Substring(0, 1);
      }
    }

    /// <summary>
    /// Gets or sets the Breath3Ct record's <i>Fixed</i> field: "IgnitionInterlock" (aka "Ignition Interlock").
    /// </br> 
    /// This field is 
    /// 1 bytes long and begins in byte position 290. 
    /// </summary>
    public string IgnitionInterlock
    {
      get
      {
        return _ignitionInterlock;
      }
      set
      {
        if (value.Length <= 1)
          _ignitionInterlock = GetAutoTrimmedField(value, 1);
        else
          _ignitionInterlock = value.Substring(0, 1);
      }
    }

    /// <summary>
    /// Gets or sets the Breath3Ct record's <i>Fixed</i> field: "Variable" (aka "Variable Rec Portion Header-01100").
    /// </br> 
    /// This field is 
    /// 1382 bytes long and begins in byte position 291. 
    /// </summary>
    public string Variable
    {
      get
      {
        return _variable;
      }
      set
      {
        // Despite its name, this is a fixed 1382-byte field ending at byte 1673 (291 + 1382), and
        // it is trimmed or padded like the others.
        if (value.Length <= 1382)
          _variable = GetAutoTrimmedField(value, 1382);
        else
          _variable = value.Substring(0, 1382);
      }
    }

    /// <summary>
    /// Gets or sets the Breath3Ct record's <i>Variable</i> field: "VarPortion" (aka "Variable Record Portion Header").
    /// </br> This field begins at byte position 1673
    /// and has up to 14711 bytes, which depends upon each occurrence's most 
    /// recent FieldLength setting.
    /// </summary>
    public string VarPortion
    {
      get
      {
        return _varPortion;
      }
      set
      {
        // VarPortion is stored exactly as given, with no trim, no pad and no check against its
        // 14711-byte maximum. A null is accepted and adds nothing when the record is built.
        _varPortion = value;
      }
    }



    #region Structure Methods

    /// <summary>
    /// When trimming is on, Trim removes both leading and trailing whitespace, so the stored value
    /// can be shorter than the width, and an all-blank value becomes empty. When it is off, the
    /// value is stored at full width.
    /// </summary>
    private string GetAutoTrimmedField(string fieldValue, short fieldLength)
    {
      if (this._autoTrimFields)
        return fieldValue.Trim();
      else
        return fieldValue.PadRight(fieldLength);
    }

    private void PrepAddToRecord()
    {
      // One build buffer is shared per instance, so a build must not overlap another build or a
      // split on the same record.
      _recordToBuild = String.Empty;
    }

    private void AddToRecord(string field, short fieldLength)
    {
      // A positive length pads the field. Zero or negative appends it unchanged, which is the only
      // form tRecBuffer uses because it pads fixed fields itself.
      if (fieldLength > 0)
        _recordToBuild += field.PadRight(fieldLength);
      else
        _recordToBuild += field; // used for Variable fields
    }

    private void PrepGetField(string entireRecord)
    {
      _recordToSplit = entireRecord;
      // A positive value is a 1-based cursor into the record. GetField treats any value of 0 or
      // less as "no more data", so the cursor has to start at 1, not 0.
      _nextStartField = 1; // fields begin with offset 1

    }

    private string GetField(short fieldLength)
    {
      // This is returned unchanged when the cursor is already exhausted, giving String.Empty for
      // every remaining field.
      string retField = String.Empty;
      try
      {
        // Once the cursor is -1, every later field comes back as String.Empty. A record that ends
        // early therefore blanks the remaining fields instead of leaving their previous values in
        // place.
        if (_nextStartField > 0)
        { // streaming to the next field
          if (fieldLength > 0)
          { // streaming - fixed length
            // Converts the 1-based cursor to Substring's 0-based index. Example: ArrestNum is read
            // with Substring(0, 20), and the cursor moves to 21.
            retField = _recordToSplit.Substring(_nextStartField - 1, fieldLength); // extract from a string uses 0 offset
            _nextStartField += fieldLength;
            // Example with an exact 1673-char record: Variable starts at cursor 292, and 292 +
            // 1382 = 1674 > 1673, so the cursor goes to -1 and VarPortion reads as empty. With a
            // 1700-char record the cursor stays at 1674 and VarPortion gets the last 27 chars.
            if (_nextStartField > _recordToSplit.Length)
              _nextStartField = -1;
          }
          else
          { // streaming - variable length (i.e. Variable / Remainder of Record)
            // This takes everything from the cursor to the end of the record. The cursor is then
            // closed, because nothing can follow the remainder.
            retField = _recordToSplit.Substring(_nextStartField - 1); // extract from a string uses 0 offset but store as a 1-based offset
            _nextStartField = -1;
          }
        }
      }
      catch
      {
        // Substring throws when a fixed field runs past the end of the record, or when the record
        // is null. The partial field is discarded and all later fields read as empty. Example:
        // with a 300-char record, fields 0–55 fill bytes 0–290, Variable (1382 bytes from offset
        // 291) fails, and the 9 chars after position 291 are lost along with VarPortion.
        _nextStartField = -1;
        return String.Empty;
      }
      return retField;
    }

    private string GetRecord(short smallestLength)
    {
      string retVal = String.Empty;
      // When the record is shorter than smallestLength it is padded up to that length. When it is
      // longer it is returned uncut, so a VarPortion is never truncated.
      if (_recordToBuild.Length < smallestLength)
      {
        // A zero or negative length means no minimum, and the record is returned as built.
        if (smallestLength > 0)
          retVal = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
        else
          retVal = _recordToBuild;
      }
      else
        retVal = _recordToBuild;
      return retVal;
    }

    #endregion
  }
}
