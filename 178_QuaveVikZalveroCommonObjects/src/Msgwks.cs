/*
 * Maps a single fixed-width text record of 63 fields onto string properties and back again. Each
 * property setter cuts its value to the field's width. When AutoTrimFields is off, the setter then
 * pads the value with spaces to that width; when it is on, the setter trims instead. Index-based
 * tables (name, name-to-index, start offset, width, get, set) let generic code walk the fields in
 * record order. The tRecBuffer getter joins fields 0 to 61 at their widths, 313 characters in all,
 * followed by the unbounded VarPortion. Its setter cuts an incoming string back into the fields
 * using a 1-based cursor kept in instance fields, and tClone and AutoTrimFields both work by
 * round-tripping that buffer.
 */
namespace QuaveVik.Zalvero.Common.Objects
{
  using System;
  /// <summary>
  /// Serializable, so every instance field is serialized along with the field values, including the
  /// scratch state used by the buffer passes.
  /// </summary>
  [Serializable()]
  public class Msgwks : IDisposable, IZalveroCommonObject
  {
    /// <summary>
    /// Only Dispose(bool) reads or writes this flag; no other member behaves differently once it is
    /// true.
    /// </summary>
    private bool _disposed;
    /// <summary>
    /// When false (the default), setters right-pad values shorter than the field width with spaces.
    /// When true, they Trim leading and trailing whitespace instead, so stored values can be
    /// shorter than the width.
    /// </summary>
    private bool _autoTrimFields;
    public bool AutoTrimFields
    {
      get { return this._autoTrimFields; }
      set
        {
          this._autoTrimFields = value;
          // Assigning the buffer to itself writes every field out and parses it back, sending each
          // fixed field through its setter again so existing values adopt the new mode. For
          // example, turning the flag on changes 'AB  ' in a 4-wide field to 'AB', and turning it
          // off pads it back. VarPortion comes back unchanged because the parser takes everything
          // from offset 313 onward.
          this.tRecBuffer = this.tRecBuffer;
        }
    }
    /// <summary>
    /// Reports 63, the count of indexes 0 to 62 that the table methods recognise; the buffer loops
    /// run from 0 to tFieldCount - 1.
    /// </summary>
    public int tFieldCount { get { return this._fieldCount; } }
    /// <summary>
    /// 313 is the combined width of fields 0 to 61 and the offset where VarPortion begins, as
    /// tFieldStartPosition(62) also returns.
    /// </summary>
    public short tFixedRecLen { get { return this._fixedRecordLength; } }
    /// <summary>
    /// Gives a whole-record view of the object: reading builds the record from the current property
    /// values, and writing parses a record into them. Both passes use instance scratch state
    /// (_recordToBuild, _recordToSplit, _nextStartField), so a read and a write must not overlap on
    /// the same instance.
    /// </summary>
    public string tRecBuffer
    {
      get
      {
        // Empties the build buffer; without this step each read would append to the result of the
        // previous one.
        this.PrepAddToRecord();
        // Walks the fields in index order, which is also their left-to-right order in the record,
        // so this order must agree with the start-position table.
        for (short e = 0; (e <= this.tFieldCount - 1);e++)
        {
            if (this.tFieldName(e) != "VarPortion")
            {
                // PadRight restores the full width of values that AutoTrimFields left short; for
                // example, WorkstationID 'WS01' becomes 'WS01' followed by 11 spaces. The -1
                // length tells AddToRecord to append the text as it is. Setters cap every value at
                // its width, so no field spills into the next.
                this.AddToRecord(this.tGetFieldValue(e).PadRight(this.tFieldLength(e)), -1);
            }
            else if (this.tFieldName(e) == "VarPortion")
            {
                // VarPortion is appended unpadded, so its table width of 16071 is never applied
                // here. The record length is 313 plus the length of this value.
                this.AddToRecord(this.tGetFieldValue(e), -1);
            }
        }
        // The fixed fields always contribute exactly 313 characters, so GetRecord's padding floor
        // leaves the result unchanged and it returns the joined text.
        return this.GetRecord(this.tFixedRecLen);
      }
      set
        {
          // Stores the incoming string and puts the read cursor at position 1. A null value makes
          // the first Substring call throw inside GetField's catch, so it parses like an empty
          // string: fixed fields become spaces (or empty with AutoTrimFields) and VarPortion
          // becomes empty.
          this.PrepGetField(value);
          for (short e = 0;(e <= this.tFieldCount - 1);e++)
          {
              if (this.tFieldName(e) != "VarPortion")
              {
                  // Each fixed field takes the next tFieldLength characters and then passes
                  // through its setter, which pads or trims as the flag dictates. With a
                  // 20-character input, WKSConnectType and WorkstationID are filled. MsgSvrIDRef
                  // (offset 16, width 10) runs past the end, so it and every later field come back
                  // empty and then padded.
                  this.tSetFieldValue(e, this.GetField(this.tFieldLength(e)));
              }
              else if (this.tFieldName(e) == "VarPortion")
              {
                  // VarPortion receives everything after offset 313. For an input of exactly 313
                  // characters, or a shorter one, the cursor is already -1 and VarPortion becomes
                  // empty.
                  this.tSetFieldValue(e, this.GetField(-1));
              }
          }
          return;
        }
    }
    /// <summary>
    /// Must equal the sum of the widths of fields 0 to 61 in tFieldLength.
    /// </summary>
    private short _fixedRecordLength = 313;
    /// <summary>
    /// Must equal the number of cases in each switch table below (indexes 0 to 62).
    /// </summary>
    private int _fieldCount = 63;
    private string _wKSConnectType = String.Empty;
    /// <summary>
    /// Field 0: width 1 at offset 0. Every fixed-width property below follows the same pattern with
    /// its own width.
    /// </summary>
    public string WKSConnectType
    {
      get { return this._wKSConnectType; }
      set
        {
          // Values longer than the width are cut without trimming, even when AutoTrimFields is on,
          // so a leading space survives. A null value throws here when Length is read.
          if ((value.Length > 1))
          {
            this._wKSConnectType = value.Substring(0, 1);
          }
          else
            this._wKSConnectType = this.GetAutoTrimmedField(value, 1);
          return;
        }
    }
    private string _workstationID = String.Empty;
    /// <summary>
    /// Field 1: 15 characters at offset 1. 'WS01' is stored padded to 15 unless AutoTrimFields is
    /// on.
    /// </summary>
    public string WorkstationID
    {
      get { return this._workstationID; }
      set
        {
          if ((value.Length > 15))
          {
            this._workstationID = value.Substring(0, 15);
          }
          else
            this._workstationID = this.GetAutoTrimmedField(value, 15);
          return;
        }
    }
    private string _msgSvrIDRef = String.Empty;
    /// <summary>
    /// Field 2: 10 characters at offset 16.
    /// </summary>
    public string MsgSvrIDRef
    {
      get { return this._msgSvrIDRef; }
      set
        {
          if ((value.Length > 10))
          {
            this._msgSvrIDRef = value.Substring(0, 10);
          }
          else
            this._msgSvrIDRef = this.GetAutoTrimmedField(value, 10);
          return;
        }
    }
    private string _unitIDRef = String.Empty;
    /// <summary>
    /// Field 3: 7 characters at offset 26.
    /// </summary>
    public string UnitIDRef
    {
      get { return this._unitIDRef; }
      set
        {
          if ((value.Length > 7))
          {
            this._unitIDRef = value.Substring(0, 7);
          }
          else
            this._unitIDRef = this.GetAutoTrimmedField(value, 7);
          return;
        }
    }
    private string _workstationDesc = String.Empty;
    /// <summary>
    /// Field 4, the widest fixed field: 50 characters at offset 33.
    /// </summary>
    public string WorkstationDesc
    {
      get { return this._workstationDesc; }
      set
        {
          if ((value.Length > 50))
          {
            this._workstationDesc = value.Substring(0, 50);
          }
          else
            this._workstationDesc = this.GetAutoTrimmedField(value, 50);
          return;
        }
    }
    private string _iPAddress = String.Empty;
    /// <summary>
    /// Field 5: 15 characters at offset 83. The contents are not checked for any format, only cut
    /// or padded.
    /// </summary>
    public string IPAddress
    {
      get { return this._iPAddress; }
      set
        {
          if ((value.Length > 15))
          {
            this._iPAddress = value.Substring(0, 15);
          }
          else
            this._iPAddress = this.GetAutoTrimmedField(value, 15);
          return;
        }
    }
    private string _assignedORI = String.Empty;
    /// <summary>
    /// Field 6: 20 characters at offset 98.
    /// </summary>
    public string AssignedORI
    {
      get { return this._assignedORI; }
      set
        {
          if ((value.Length > 20))
          {
            this._assignedORI = value.Substring(0, 20);
          }
          else
            this._assignedORI = this.GetAutoTrimmedField(value, 20);
          return;
        }
    }
    private string _routingAgency = String.Empty;
    /// <summary>
    /// Field 7: 20 characters at offset 118.
    /// </summary>
    public string RoutingAgency
    {
      get { return this._routingAgency; }
      set
        {
          if ((value.Length > 20))
          {
            this._routingAgency = value.Substring(0, 20);
          }
          else
            this._routingAgency = this.GetAutoTrimmedField(value, 20);
          return;
        }
    }
    private string _runMOBILEYN = String.Empty;
    /// <summary>
    /// Field 8: one character at offset 138. Any single character is accepted; nothing restricts it
    /// to particular letters.
    /// </summary>
    public string RunMOBILEYN
    {
      get { return this._runMOBILEYN; }
      set
        {
          if ((value.Length > 1))
          {
            this._runMOBILEYN = value.Substring(0, 1);
          }
          else
            this._runMOBILEYN = this.GetAutoTrimmedField(value, 1);
          return;
        }
    }
    private string _runServerYN = String.Empty;
    public string RunServerYN
    {
      get { return this._runServerYN; }
      set
        {
          if ((value.Length > 1))
          {
            this._runServerYN = value.Substring(0, 1);
          }
          else
            this._runServerYN = this.GetAutoTrimmedField(value, 1);
          return;
        }
    }
    private string _numRMSINT = String.Empty;
    /// <summary>
    /// Field 10: 2 characters at offset 140. It is held as text, and nothing in this class parses
    /// it as a number.
    /// </summary>
    public string NumRMSINT
    {
      get { return this._numRMSINT; }
      set
        {
          if ((value.Length > 2))
          {
            this._numRMSINT = value.Substring(0, 2);
          }
          else
            this._numRMSINT = this.GetAutoTrimmedField(value, 2);
          return;
        }
    }
    private string _numMPSINT = String.Empty;
    public string NumMPSINT
    {
      get { return this._numMPSINT; }
      set
        {
          if ((value.Length > 2))
          {
            this._numMPSINT = value.Substring(0, 2);
          }
          else
            this._numMPSINT = this.GetAutoTrimmedField(value, 2);
          return;
        }
    }
    private string _numINVInt = String.Empty;
    public string NumINVInt
    {
      get { return this._numINVInt; }
      set
        {
          if ((value.Length > 2))
          {
            this._numINVInt = value.Substring(0, 2);
          }
          else
            this._numINVInt = this.GetAutoTrimmedField(value, 2);
          return;
        }
    }
    private string _numFMSINT = String.Empty;
    public string NumFMSINT
    {
      get { return this._numFMSINT; }
      set
        {
          if ((value.Length > 2))
          {
            this._numFMSINT = value.Substring(0, 2);
          }
          else
            this._numFMSINT = this.GetAutoTrimmedField(value, 2);
          return;
        }
    }
    private string _numStateIntMod = String.Empty;
    public string NumStateIntMod
    {
      get { return this._numStateIntMod; }
      set
        {
          if ((value.Length > 2))
          {
            this._numStateIntMod = value.Substring(0, 2);
          }
          else
            this._numStateIntMod = this.GetAutoTrimmedField(value, 2);
          return;
        }
    }
    private string _runRMSSystemYN = String.Empty;
    public string RunRMSSystemYN
    {
      get { return this._runRMSSystemYN; }
      set
        {
          if ((value.Length > 1))
          {
            this._runRMSSystemYN = value.Substring(0, 1);
          }
          else
            this._runRMSSystemYN = this.GetAutoTrimmedField(value, 1);
          return;
        }
    }
    private string _runMPSSystemYN = String.Empty;
    public string RunMPSSystemYN
    {
      get { return this._runMPSSystemYN; }
      set
        {
          if ((value.Length > 1))
          {
            this._runMPSSystemYN = value.Substring(0, 1);
          }
          else
            this._runMPSSystemYN = this.GetAutoTrimmedField(value, 1);
          return;
        }
    }
    private string _runINVSystemYN = String.Empty;
    public string RunINVSystemYN
    {
      get { return this._runINVSystemYN; }
      set
        {
          if ((value.Length > 1))
          {
            this._runINVSystemYN = value.Substring(0, 1);
          }
          else
            this._runINVSystemYN = this.GetAutoTrimmedField(value, 1);
          return;
        }
    }
    private string _runFMSSystemYN = String.Empty;
    public string RunFMSSystemYN
    {
      get { return this._runFMSSystemYN; }
      set
        {
          if ((value.Length > 1))
          {
            this._runFMSSystemYN = value.Substring(0, 1);
          }
          else
            this._runFMSSystemYN = this.GetAutoTrimmedField(value, 1);
          return;
        }
    }
    private string _deviceIP = String.Empty;
    /// <summary>
    /// Field 19: 15 characters at offset 154.
    /// </summary>
    public string DeviceIP
    {
      get { return this._deviceIP; }
      set
        {
          if ((value.Length > 15))
          {
            this._deviceIP = value.Substring(0, 15);
          }
          else
            this._deviceIP = this.GetAutoTrimmedField(value, 15);
          return;
        }
    }
    private string _termID = String.Empty;
    /// <summary>
    /// Field 20: 15 characters at offset 169.
    /// </summary>
    public string TermID
    {
      get { return this._termID; }
      set
        {
          if ((value.Length > 15))
          {
            this._termID = value.Substring(0, 15);
          }
          else
            this._termID = this.GetAutoTrimmedField(value, 15);
          return;
        }
    }
    private string _lUNumber = String.Empty;
    /// <summary>
    /// Field 21: 10 characters at offset 184.
    /// </summary>
    public string LUNumber
    {
      get { return this._lUNumber; }
      set
        {
          if ((value.Length > 10))
          {
            this._lUNumber = value.Substring(0, 10);
          }
          else
            this._lUNumber = this.GetAutoTrimmedField(value, 10);
          return;
        }
    }
    private string _modifiedDate = String.Empty;
    /// <summary>
    /// Field 22: 8 characters at offset 194. It is kept as text, and no date parsing or validation
    /// happens here.
    /// </summary>
    public string ModifiedDate
    {
      get { return this._modifiedDate; }
      set
        {
          if ((value.Length > 8))
          {
            this._modifiedDate = value.Substring(0, 8);
          }
          else
            this._modifiedDate = this.GetAutoTrimmedField(value, 8);
          return;
        }
    }
    private string _modifiedTime = String.Empty;
    /// <summary>
    /// Field 23: 4 characters at offset 202, kept as unparsed text.
    /// </summary>
    public string ModifiedTime
    {
      get { return this._modifiedTime; }
      set
        {
          if ((value.Length > 4))
          {
            this._modifiedTime = value.Substring(0, 4);
          }
          else
            this._modifiedTime = this.GetAutoTrimmedField(value, 4);
          return;
        }
    }
    private string _modifiedID = String.Empty;
    /// <summary>
    /// Field 24: 7 characters at offset 206.
    /// </summary>
    public string ModifiedID
    {
      get { return this._modifiedID; }
      set
        {
          if ((value.Length > 7))
          {
            this._modifiedID = value.Substring(0, 7);
          }
          else
            this._modifiedID = this.GetAutoTrimmedField(value, 7);
          return;
        }
    }
    private string _useDynamicIPYN = String.Empty;
    /// <summary>
    /// Field 25: one character at offset 213; fields 25 to 29 are consecutive single characters.
    /// </summary>
    public string UseDynamicIPYN
    {
      get { return this._useDynamicIPYN; }
      set
        {
          if ((value.Length > 1))
          {
            this._useDynamicIPYN = value.Substring(0, 1);
          }
          else
            this._useDynamicIPYN = this.GetAutoTrimmedField(value, 1);
          return;
        }
    }
    private string _useDialUpYN = String.Empty;
    public string UseDialUpYN
    {
      get { return this._useDialUpYN; }
      set
        {
          if ((value.Length > 1))
          {
            this._useDialUpYN = value.Substring(0, 1);
          }
          else
            this._useDialUpYN = this.GetAutoTrimmedField(value, 1);
          return;
        }
    }
    private string _useLANIP = String.Empty;
    public string UseLANIP
    {
      get { return this._useLANIP; }
      set
        {
          if ((value.Length > 1))
          {
            this._useLANIP = value.Substring(0, 1);
          }
          else
            this._useLANIP = this.GetAutoTrimmedField(value, 1);
          return;
        }
    }
    private string _startLanUnitYN = String.Empty;
    public string StartLanUnitYN
    {
      get { return this._startLanUnitYN; }
      set
        {
          if ((value.Length > 1))
          {
            this._startLanUnitYN = value.Substring(0, 1);
          }
          else
            this._startLanUnitYN = this.GetAutoTrimmedField(value, 1);
          return;
        }
    }
    private string _mobileRecStatus = String.Empty;
    public string MobileRecStatus
    {
      get { return this._mobileRecStatus; }
      set
        {
          if ((value.Length > 1))
          {
            this._mobileRecStatus = value.Substring(0, 1);
          }
          else
            this._mobileRecStatus = this.GetAutoTrimmedField(value, 1);
          return;
        }
    }
    private string _apsConnectPort = String.Empty;
    /// <summary>
    /// Field 30: 5 characters at offset 218. It is kept as text, so '12345' fills the field and a
    /// longer value is cut to its first five characters.
    /// </summary>
    public string ApsConnectPort
    {
      get { return this._apsConnectPort; }
      set
        {
          if ((value.Length > 5))
          {
            this._apsConnectPort = value.Substring(0, 5);
          }
          else
            this._apsConnectPort = this.GetAutoTrimmedField(value, 5);
          return;
        }
    }
    private string _apsListenPort = String.Empty;
    /// <summary>
    /// Field 31: 5 characters at offset 223.
    /// </summary>
    public string ApsListenPort
    {
      get { return this._apsListenPort; }
      set
        {
          if ((value.Length > 5))
          {
            this._apsListenPort = value.Substring(0, 5);
          }
          else
            this._apsListenPort = this.GetAutoTrimmedField(value, 5);
          return;
        }
    }
    private string _stateLogonId = String.Empty;
    /// <summary>
    /// Field 32: 10 characters at offset 228.
    /// </summary>
    public string StateLogonId
    {
      get { return this._stateLogonId; }
      set
        {
          if ((value.Length > 10))
          {
            this._stateLogonId = value.Substring(0, 10);
          }
          else
            this._stateLogonId = this.GetAutoTrimmedField(value, 10);
          return;
        }
    }
    private string _statePassword = String.Empty;
    /// <summary>
    /// Field 33: 10 characters at offset 238. Like every other field, it is stored and written into
    /// tRecBuffer as plain text.
    /// </summary>
    public string StatePassword
    {
      get { return this._statePassword; }
      set
        {
          if ((value.Length > 10))
          {
            this._statePassword = value.Substring(0, 10);
          }
          else
            this._statePassword = this.GetAutoTrimmedField(value, 10);
          return;
        }
    }
    private string _numXAINT = String.Empty;
    /// <summary>
    /// Field 34: 2 characters at offset 248.
    /// </summary>
    public string NumXAINT
    {
      get { return this._numXAINT; }
      set
        {
          if ((value.Length > 2))
          {
            this._numXAINT = value.Substring(0, 2);
          }
          else
            this._numXAINT = this.GetAutoTrimmedField(value, 2);
          return;
        }
    }
    private string _runHubYN = String.Empty;
    public string RunHubYN
    {
      get { return this._runHubYN; }
      set
        {
          if ((value.Length > 1))
          {
            this._runHubYN = value.Substring(0, 1);
          }
          else
            this._runHubYN = this.GetAutoTrimmedField(value, 1);
          return;
        }
    }
    private string _msgSvrHubID = String.Empty;
    /// <summary>
    /// Field 36: 10 characters at offset 251.
    /// </summary>
    public string MsgSvrHubID
    {
      get { return this._msgSvrHubID; }
      set
        {
          if ((value.Length > 10))
          {
            this._msgSvrHubID = value.Substring(0, 10);
          }
          else
            this._msgSvrHubID = this.GetAutoTrimmedField(value, 10);
          return;
        }
    }
    private string _numEMSInt = String.Empty;
    public string NumEMSInt
    {
      get { return this._numEMSInt; }
      set
        {
          if ((value.Length > 2))
          {
            this._numEMSInt = value.Substring(0, 2);
          }
          else
            this._numEMSInt = this.GetAutoTrimmedField(value, 2);
          return;
        }
    }
    private string _txtToSpeechYN = String.Empty;
    /// <summary>
    /// Field 38: one character at offset 263.
    /// </summary>
    public string TxtToSpeechYN
    {
      get { return this._txtToSpeechYN; }
      set
        {
          if ((value.Length > 1))
          {
            this._txtToSpeechYN = value.Substring(0, 1);
          }
          else
            this._txtToSpeechYN = this.GetAutoTrimmedField(value, 1);
          return;
        }
    }
    private string _runEMSSystemYN = String.Empty;
    public string RunEMSSystemYN
    {
      get { return this._runEMSSystemYN; }
      set
        {
          if ((value.Length > 1))
          {
            this._runEMSSystemYN = value.Substring(0, 1);
          }
          else
            this._runEMSSystemYN = this.GetAutoTrimmedField(value, 1);
          return;
        }
    }
    private string _runCivilSystemYN = String.Empty;
    public string RunCivilSystemYN
    {
      get { return this._runCivilSystemYN; }
      set
        {
          if ((value.Length > 1))
          {
            this._runCivilSystemYN = value.Substring(0, 1);
          }
          else
            this._runCivilSystemYN = this.GetAutoTrimmedField(value, 1);
          return;
        }
    }
    private string _numCivilInt = String.Empty;
    public string NumCivilInt
    {
      get { return this._numCivilInt; }
      set
        {
          if ((value.Length > 2))
          {
            this._numCivilInt = value.Substring(0, 2);
          }
          else
            this._numCivilInt = this.GetAutoTrimmedField(value, 2);
          return;
        }
    }
    private string _txtSpkMailNotificationYN = String.Empty;
    /// <summary>
    /// Field 42: one character at offset 268; fields 42 to 50 are consecutive single characters.
    /// </summary>
    public string TxtSpkMailNotificationYN
    {
      get { return this._txtSpkMailNotificationYN; }
      set
        {
          if ((value.Length > 1))
          {
            this._txtSpkMailNotificationYN = value.Substring(0, 1);
          }
          else
            this._txtSpkMailNotificationYN = this.GetAutoTrimmedField(value, 1);
          return;
        }
    }
    private string _txtSpkCaseMgmtYN = String.Empty;
    public string TxtSpkCaseMgmtYN
    {
      get { return this._txtSpkCaseMgmtYN; }
      set
        {
          if ((value.Length > 1))
          {
            this._txtSpkCaseMgmtYN = value.Substring(0, 1);
          }
          else
            this._txtSpkCaseMgmtYN = this.GetAutoTrimmedField(value, 1);
          return;
        }
    }
    private string _txtSpkOwnStatusYN = String.Empty;
    public string TxtSpkOwnStatusYN
    {
      get { return this._txtSpkOwnStatusYN; }
      set
        {
          if ((value.Length > 1))
          {
            this._txtSpkOwnStatusYN = value.Substring(0, 1);
          }
          else
            this._txtSpkOwnStatusYN = this.GetAutoTrimmedField(value, 1);
          return;
        }
    }
    private string _txtSpkOthersStatusYN = String.Empty;
    public string TxtSpkOthersStatusYN
    {
      get { return this._txtSpkOthersStatusYN; }
      set
        {
          if ((value.Length > 1))
          {
            this._txtSpkOthersStatusYN = value.Substring(0, 1);
          }
          else
            this._txtSpkOthersStatusYN = this.GetAutoTrimmedField(value, 1);
          return;
        }
    }
    private string _txtSpkMailYN = String.Empty;
    public string TxtSpkMailYN
    {
      get { return this._txtSpkMailYN; }
      set
        {
          if ((value.Length > 1))
          {
            this._txtSpkMailYN = value.Substring(0, 1);
          }
          else
            this._txtSpkMailYN = this.GetAutoTrimmedField(value, 1);
          return;
        }
    }
    private string _txtSpkChatYN = String.Empty;
    public string TxtSpkChatYN
    {
      get { return this._txtSpkChatYN; }
      set
        {
          if ((value.Length > 1))
          {
            this._txtSpkChatYN = value.Substring(0, 1);
          }
          else
            this._txtSpkChatYN = this.GetAutoTrimmedField(value, 1);
          return;
        }
    }
    private string _txtSpkStateQryYN = String.Empty;
    public string TxtSpkStateQryYN
    {
      get { return this._txtSpkStateQryYN; }
      set
        {
          if ((value.Length > 1))
          {
            this._txtSpkStateQryYN = value.Substring(0, 1);
          }
          else
            this._txtSpkStateQryYN = this.GetAutoTrimmedField(value, 1);
          return;
        }
    }
    private string _speechToTxtYN = String.Empty;
    public string SpeechToTxtYN
    {
      get { return this._speechToTxtYN; }
      set
        {
          if ((value.Length > 1))
          {
            this._speechToTxtYN = value.Substring(0, 1);
          }
          else
            this._speechToTxtYN = this.GetAutoTrimmedField(value, 1);
          return;
        }
    }
    private string _dlScanCommPortNotUsed = String.Empty;
    /// <summary>
    /// Field 50: one character at offset 276. It still occupies its slot in the record, so removing
    /// it would shift every later offset.
    /// </summary>
    public string DlScanCommPortNotUsed
    {
      get { return this._dlScanCommPortNotUsed; }
      set
        {
          if ((value.Length > 1))
          {
            this._dlScanCommPortNotUsed = value.Substring(0, 1);
          }
          else
            this._dlScanCommPortNotUsed = this.GetAutoTrimmedField(value, 1);
          return;
        }
    }
    private string _dlScanCommSettings = String.Empty;
    /// <summary>
    /// Field 51: 15 characters at offset 277.
    /// </summary>
    public string DlScanCommSettings
    {
      get { return this._dlScanCommSettings; }
      set
        {
          if ((value.Length > 15))
          {
            this._dlScanCommSettings = value.Substring(0, 15);
          }
          else
            this._dlScanCommSettings = this.GetAutoTrimmedField(value, 15);
          return;
        }
    }
    private string _dlScanMethod = String.Empty;
    public string DlScanMethod
    {
      get { return this._dlScanMethod; }
      set
        {
          if ((value.Length > 1))
          {
            this._dlScanMethod = value.Substring(0, 1);
          }
          else
            this._dlScanMethod = this.GetAutoTrimmedField(value, 1);
          return;
        }
    }
    private string _dlScanCommPort = String.Empty;
    /// <summary>
    /// Field 53: 2 characters at offset 293.
    /// </summary>
    public string DlScanCommPort
    {
      get { return this._dlScanCommPort; }
      set
        {
          if ((value.Length > 2))
          {
            this._dlScanCommPort = value.Substring(0, 2);
          }
          else
            this._dlScanCommPort = this.GetAutoTrimmedField(value, 2);
          return;
        }
    }
    private string _machineIdentifier = String.Empty;
    /// <summary>
    /// Field 54: 4 characters at offset 295.
    /// </summary>
    public string MachineIdentifier
    {
      get { return this._machineIdentifier; }
      set
        {
          if ((value.Length > 4))
          {
            this._machineIdentifier = value.Substring(0, 4);
          }
          else
            this._machineIdentifier = this.GetAutoTrimmedField(value, 4);
          return;
        }
    }
    private string _needsUpdate = String.Empty;
    /// <summary>
    /// Field 55: one character at offset 299.
    /// </summary>
    public string NeedsUpdate
    {
      get { return this._needsUpdate; }
      set
        {
          if ((value.Length > 1))
          {
            this._needsUpdate = value.Substring(0, 1);
          }
          else
            this._needsUpdate = this.GetAutoTrimmedField(value, 1);
          return;
        }
    }
    private string _runAVLSystemYN = String.Empty;
    public string RunAVLSystemYN
    {
      get { return this._runAVLSystemYN; }
      set
        {
          if ((value.Length > 1))
          {
            this._runAVLSystemYN = value.Substring(0, 1);
          }
          else
            this._runAVLSystemYN = this.GetAutoTrimmedField(value, 1);
          return;
        }
    }
    private string _numMailInt = String.Empty;
    /// <summary>
    /// Field 57: 2 characters at offset 301.
    /// </summary>
    public string NumMailInt
    {
      get { return this._numMailInt; }
      set
        {
          if ((value.Length > 2))
          {
            this._numMailInt = value.Substring(0, 2);
          }
          else
            this._numMailInt = this.GetAutoTrimmedField(value, 2);
          return;
        }
    }
    private string _startHub = String.Empty;
    public string StartHub
    {
      get { return this._startHub; }
      set
        {
          if ((value.Length > 1))
          {
            this._startHub = value.Substring(0, 1);
          }
          else
            this._startHub = this.GetAutoTrimmedField(value, 1);
          return;
        }
    }
    private string _startSuperHub = String.Empty;
    public string StartSuperHub
    {
      get { return this._startSuperHub; }
      set
        {
          if ((value.Length > 1))
          {
            this._startSuperHub = value.Substring(0, 1);
          }
          else
            this._startSuperHub = this.GetAutoTrimmedField(value, 1);
          return;
        }
    }
    private string _numMOBINT = String.Empty;
    /// <summary>
    /// Field 60: 2 characters at offset 305.
    /// </summary>
    public string NumMOBINT
    {
      get { return this._numMOBINT; }
      set
        {
          if ((value.Length > 2))
          {
            this._numMOBINT = value.Substring(0, 2);
          }
          else
            this._numMOBINT = this.GetAutoTrimmedField(value, 2);
          return;
        }
    }
    private string _filler = String.Empty;
    /// <summary>
    /// Field 61, the last fixed field: 6 characters at offset 307, ending at 313, where VarPortion
    /// starts.
    /// </summary>
    public string Filler
    {
      get { return this._filler; }
      set
        {
          if ((value.Length > 6))
          {
            this._filler = value.Substring(0, 6);
          }
          else
            this._filler = this.GetAutoTrimmedField(value, 6);
          return;
        }
    }
    private string _varPortion = String.Empty;
    /// <summary>
    /// Field 62 has no width cap and no padding, and its setter ignores AutoTrimFields. In
    /// tRecBuffer it is everything after offset 313.
    /// </summary>
    public string VarPortion
    {
      get { return this._varPortion; }
      set { this._varPortion = value; }
    }
    /// <summary>
    /// All backing fields start as unpadded empty strings, yet tRecBuffer still yields 313 spaces
    /// for them because the getter pads on output.
    /// </summary>
    public Msgwks()
    {
      return;
    }
    /// <summary>
    /// Only sets _disposed. SuppressFinalize has no effect here because this class declares no
    /// finalizer.
    /// </summary>
    public void Dispose()
    {
      this.Dispose(true);
      System.GC.SuppressFinalize(this);
    }
    /// <summary>
    /// The disposing argument is not consulted; later calls find _disposed already true and change
    /// nothing.
    /// </summary>
    private void Dispose(bool disposing)
    {
      if ((this._disposed == false))
        this._disposed = true;
      return;
    }
    /// <summary>
    /// Index-to-property-name table in record order; indexes outside 0 to 62 return an empty
    /// string. The buffer loops compare against 'VarPortion' to identify the open-ended tail, so
    /// renaming case 62 would change how that field is serialized.
    /// </summary>
    public string tFieldName(short fieldNumber)
    {
      switch (fieldNumber)
      {
        case 0:
          return "WKSConnectType";
        case 1:
          return "WorkstationID";
        case 2:
          return "MsgSvrIDRef";
        case 3:
          return "UnitIDRef";
        case 4:
          return "WorkstationDesc";
        case 5:
          return "IPAddress";
        case 6:
          return "AssignedORI";
        case 7:
          return "RoutingAgency";
        case 8:
          return "RunMOBILEYN";
        case 9:
          return "RunServerYN";
        case 10:
          return "NumRMSINT";
        case 11:
          return "NumMPSINT";
        case 12:
          return "NumINVInt";
        case 13:
          return "NumFMSINT";
        case 14:
          return "NumStateIntMod";
        case 15:
          return "RunRMSSystemYN";
        case 16:
          return "RunMPSSystemYN";
        case 17:
          return "RunINVSystemYN";
        case 18:
          return "RunFMSSystemYN";
        case 19:
          return "DeviceIP";
        case 20:
          return "TermID";
        case 21:
          return "LUNumber";
        case 22:
          return "ModifiedDate";
        case 23:
          return "ModifiedTime";
        case 24:
          return "ModifiedID";
        case 25:
          return "UseDynamicIPYN";
        case 26:
          return "UseDialUpYN";
        case 27:
          return "UseLANIP";
        case 28:
          return "StartLanUnitYN";
        case 29:
          return "MobileRecStatus";
        case 30:
          return "ApsConnectPort";
        case 31:
          return "ApsListenPort";
        case 32:
          return "StateLogonId";
        case 33:
          return "StatePassword";
        case 34:
          return "NumXAINT";
        case 35:
          return "RunHubYN";
        case 36:
          return "MsgSvrHubID";
        case 37:
          return "NumEMSInt";
        case 38:
          return "TxtToSpeechYN";
        case 39:
          return "RunEMSSystemYN";
        case 40:
          return "RunCivilSystemYN";
        case 41:
          return "NumCivilInt";
        case 42:
          return "TxtSpkMailNotificationYN";
        case 43:
          return "TxtSpkCaseMgmtYN";
        case 44:
          return "TxtSpkOwnStatusYN";
        case 45:
          return "TxtSpkOthersStatusYN";
        case 46:
          return "TxtSpkMailYN";
        case 47:
          return "TxtSpkChatYN";
        case 48:
          return "TxtSpkStateQryYN";
        case 49:
          return "SpeechToTxtYN";
        case 50:
          return "DlScanCommPortNotUsed";
        case 51:
          return "DlScanCommSettings";
        case 52:
          return "DlScanMethod";
        case 53:
          return "DlScanCommPort";
        case 54:
          return "MachineIdentifier";
        case 55:
          return "NeedsUpdate";
        case 56:
          return "RunAVLSystemYN";
        case 57:
          return "NumMailInt";
        case 58:
          return "StartHub";
        case 59:
          return "StartSuperHub";
        case 60:
          return "NumMOBINT";
        case 61:
          return "Filler";
        case 62:
          return "VarPortion";
      }
      return string.Empty;
    }
    /// <summary>
    /// Inverse of tFieldName. Matching is exact and case-sensitive, and an unknown name or null
    /// matches no case and yields -1.
    /// </summary>
    public short tFieldByName(string fieldName)
    {
      switch (fieldName)
      {
        case "WKSConnectType":
          return 0;
        case "WorkstationID":
          return 1;
        case "MsgSvrIDRef":
          return 2;
        case "UnitIDRef":
          return 3;
        case "WorkstationDesc":
          return 4;
        case "IPAddress":
          return 5;
        case "AssignedORI":
          return 6;
        case "RoutingAgency":
          return 7;
        case "RunMOBILEYN":
          return 8;
        case "RunServerYN":
          return 9;
        case "NumRMSINT":
          return 10;
        case "NumMPSINT":
          return 11;
        case "NumINVInt":
          return 12;
        case "NumFMSINT":
          return 13;
        case "NumStateIntMod":
          return 14;
        case "RunRMSSystemYN":
          return 15;
        case "RunMPSSystemYN":
          return 16;
        case "RunINVSystemYN":
          return 17;
        case "RunFMSSystemYN":
          return 18;
        case "DeviceIP":
          return 19;
        case "TermID":
          return 20;
        case "LUNumber":
          return 21;
        case "ModifiedDate":
          return 22;
        case "ModifiedTime":
          return 23;
        case "ModifiedID":
          return 24;
        case "UseDynamicIPYN":
          return 25;
        case "UseDialUpYN":
          return 26;
        case "UseLANIP":
          return 27;
        case "StartLanUnitYN":
          return 28;
        case "MobileRecStatus":
          return 29;
        case "ApsConnectPort":
          return 30;
        case "ApsListenPort":
          return 31;
        case "StateLogonId":
          return 32;
        case "StatePassword":
          return 33;
        case "NumXAINT":
          return 34;
        case "RunHubYN":
          return 35;
        case "MsgSvrHubID":
          return 36;
        case "NumEMSInt":
          return 37;
        case "TxtToSpeechYN":
          return 38;
        case "RunEMSSystemYN":
          return 39;
        case "RunCivilSystemYN":
          return 40;
        case "NumCivilInt":
          return 41;
        case "TxtSpkMailNotificationYN":
          return 42;
        case "TxtSpkCaseMgmtYN":
          return 43;
        case "TxtSpkOwnStatusYN":
          return 44;
        case "TxtSpkOthersStatusYN":
          return 45;
        case "TxtSpkMailYN":
          return 46;
        case "TxtSpkChatYN":
          return 47;
        case "TxtSpkStateQryYN":
          return 48;
        case "SpeechToTxtYN":
          return 49;
        case "DlScanCommPortNotUsed":
          return 50;
        case "DlScanCommSettings":
          return 51;
        case "DlScanMethod":
          return 52;
        case "DlScanCommPort":
          return 53;
        case "MachineIdentifier":
          return 54;
        case "NeedsUpdate":
          return 55;
        case "RunAVLSystemYN":
          return 56;
        case "NumMailInt":
          return 57;
        case "StartHub":
          return 58;
        case "StartSuperHub":
          return 59;
        case "NumMOBINT":
          return 60;
        case "Filler":
          return 61;
        case "VarPortion":
          return 62;
      }
      return -1;
    }
    /// <summary>
    /// Gives each field's 0-based offset within tRecBuffer, equal to the previous offset plus the
    /// previous width; for example, MsgSvrIDRef sits at 1 + 15 = 16. The buffer code does not read
    /// this table and counts widths itself, so changing a width means updating every later offset
    /// here.
    /// </summary>
    public short tFieldStartPosition(short fieldNumber)
    {
      switch (fieldNumber)
      {
        case 0:
          return 0;
        case 1:
          return 1;
        case 2:
          return 16;
        case 3:
          return 26;
        case 4:
          return 33;
        case 5:
          return 83;
        case 6:
          return 98;
        case 7:
          return 118;
        case 8:
          return 138;
        case 9:
          return 139;
        case 10:
          return 140;
        case 11:
          return 142;
        case 12:
          return 144;
        case 13:
          return 146;
        case 14:
          return 148;
        case 15:
          return 150;
        case 16:
          return 151;
        case 17:
          return 152;
        case 18:
          return 153;
        case 19:
          return 154;
        case 20:
          return 169;
        case 21:
          return 184;
        case 22:
          return 194;
        case 23:
          return 202;
        case 24:
          return 206;
        case 25:
          return 213;
        case 26:
          return 214;
        case 27:
          return 215;
        case 28:
          return 216;
        case 29:
          return 217;
        case 30:
          return 218;
        case 31:
          return 223;
        case 32:
          return 228;
        case 33:
          return 238;
        case 34:
          return 248;
        case 35:
          return 250;
        case 36:
          return 251;
        case 37:
          return 261;
        case 38:
          return 263;
        case 39:
          return 264;
        case 40:
          return 265;
        case 41:
          return 266;
        case 42:
          return 268;
        case 43:
          return 269;
        case 44:
          return 270;
        case 45:
          return 271;
        case 46:
          return 272;
        case 47:
          return 273;
        case 48:
          return 274;
        case 49:
          return 275;
        case 50:
          return 276;
        case 51:
          return 277;
        case 52:
          return 292;
        case 53:
          return 293;
        case 54:
          return 295;
        case 55:
          return 299;
        case 56:
          return 300;
        case 57:
          return 301;
        case 58:
          return 303;
        case 59:
          return 304;
        case 60:
          return 305;
        case 61:
          return 307;
        case 62:
          return 313;
      }
      // An unknown index returns 0, which is also field 0's real offset, so a result of 0 alone
      // does not show whether the index was valid.
      return 0;
    }
    /// <summary>
    /// Widths that drive the buffer getter and setter; fields 0 to 61 sum to 313. Each width must
    /// match the Substring cap in the corresponding property setter.
    /// </summary>
    public short tFieldLength(short fieldNumber)
    {
      switch (fieldNumber)
      {
        case 0:
          return 1;
        case 1:
          return 15;
        case 2:
          return 10;
        case 3:
          return 7;
        case 4:
          return 50;
        case 5:
          return 15;
        case 6:
          return 20;
        case 7:
          return 20;
        case 8:
          return 1;
        case 9:
          return 1;
        case 10:
          return 2;
        case 11:
          return 2;
        case 12:
          return 2;
        case 13:
          return 2;
        case 14:
          return 2;
        case 15:
          return 1;
        case 16:
          return 1;
        case 17:
          return 1;
        case 18:
          return 1;
        case 19:
          return 15;
        case 20:
          return 15;
        case 21:
          return 10;
        case 22:
          return 8;
        case 23:
          return 4;
        case 24:
          return 7;
        case 25:
          return 1;
        case 26:
          return 1;
        case 27:
          return 1;
        case 28:
          return 1;
        case 29:
          return 1;
        case 30:
          return 5;
        case 31:
          return 5;
        case 32:
          return 10;
        case 33:
          return 10;
        case 34:
          return 2;
        case 35:
          return 1;
        case 36:
          return 10;
        case 37:
          return 2;
        case 38:
          return 1;
        case 39:
          return 1;
        case 40:
          return 1;
        case 41:
          return 2;
        case 42:
          return 1;
        case 43:
          return 1;
        case 44:
          return 1;
        case 45:
          return 1;
        case 46:
          return 1;
        case 47:
          return 1;
        case 48:
          return 1;
        case 49:
          return 1;
        case 50:
          return 1;
        case 51:
          return 15;
        case 52:
          return 1;
        case 53:
          return 2;
        case 54:
          return 4;
        case 55:
          return 1;
        case 56:
          return 1;
        case 57:
          return 2;
        case 58:
          return 1;
        case 59:
          return 1;
        case 60:
          return 2;
        case 61:
          return 6;
        case 62:
          // Table width for VarPortion. The buffer code treats this field as open-ended and never
          // applies this number.
          return 16071;
      }
      // An unknown index reports width 0.
      return 0;
    }
    /// <summary>
    /// Returns the stored value, which can be shorter than the width when AutoTrimFields is on; an
    /// unknown index returns an empty string.
    /// </summary>
    public string tGetFieldValue(short fieldNumber)
    {
      switch (fieldNumber)
      {
        case 0:
          return this.WKSConnectType;
        case 1:
          return this.WorkstationID;
        case 2:
          return this.MsgSvrIDRef;
        case 3:
          return this.UnitIDRef;
        case 4:
          return this.WorkstationDesc;
        case 5:
          return this.IPAddress;
        case 6:
          return this.AssignedORI;
        case 7:
          return this.RoutingAgency;
        case 8:
          return this.RunMOBILEYN;
        case 9:
          return this.RunServerYN;
        case 10:
          return this.NumRMSINT;
        case 11:
          return this.NumMPSINT;
        case 12:
          return this.NumINVInt;
        case 13:
          return this.NumFMSINT;
        case 14:
          return this.NumStateIntMod;
        case 15:
          return this.RunRMSSystemYN;
        case 16:
          return this.RunMPSSystemYN;
        case 17:
          return this.RunINVSystemYN;
        case 18:
          return this.RunFMSSystemYN;
        case 19:
          return this.DeviceIP;
        case 20:
          return this.TermID;
        case 21:
          return this.LUNumber;
        case 22:
          return this.ModifiedDate;
        case 23:
          return this.ModifiedTime;
        case 24:
          return this.ModifiedID;
        case 25:
          return this.UseDynamicIPYN;
        case 26:
          return this.UseDialUpYN;
        case 27:
          return this.UseLANIP;
        case 28:
          return this.StartLanUnitYN;
        case 29:
          return this.MobileRecStatus;
        case 30:
          return this.ApsConnectPort;
        case 31:
          return this.ApsListenPort;
        case 32:
          return this.StateLogonId;
        case 33:
          return this.StatePassword;
        case 34:
          return this.NumXAINT;
        case 35:
          return this.RunHubYN;
        case 36:
          return this.MsgSvrHubID;
        case 37:
          return this.NumEMSInt;
        case 38:
          return this.TxtToSpeechYN;
        case 39:
          return this.RunEMSSystemYN;
        case 40:
          return this.RunCivilSystemYN;
        case 41:
          return this.NumCivilInt;
        case 42:
          return this.TxtSpkMailNotificationYN;
        case 43:
          return this.TxtSpkCaseMgmtYN;
        case 44:
          return this.TxtSpkOwnStatusYN;
        case 45:
          return this.TxtSpkOthersStatusYN;
        case 46:
          return this.TxtSpkMailYN;
        case 47:
          return this.TxtSpkChatYN;
        case 48:
          return this.TxtSpkStateQryYN;
        case 49:
          return this.SpeechToTxtYN;
        case 50:
          return this.DlScanCommPortNotUsed;
        case 51:
          return this.DlScanCommSettings;
        case 52:
          return this.DlScanMethod;
        case 53:
          return this.DlScanCommPort;
        case 54:
          return this.MachineIdentifier;
        case 55:
          return this.NeedsUpdate;
        case 56:
          return this.RunAVLSystemYN;
        case 57:
          return this.NumMailInt;
        case 58:
          return this.StartHub;
        case 59:
          return this.StartSuperHub;
        case 60:
          return this.NumMOBINT;
        case 61:
          return this.Filler;
        case 62:
          return this.VarPortion;
      }
      return string.Empty;
    }
    /// <summary>
    /// Routes through the property setters, so the value is cut, padded or trimmed exactly as a
    /// direct assignment would be. For fields 0 to 61 a null value throws in the setter, and an
    /// unknown index matches no case and changes nothing.
    /// </summary>
    public void tSetFieldValue(short fieldNumber, string fieldValue)
    {
      switch (fieldNumber)
      {
        case 0:
          this.WKSConnectType = fieldValue;
          break;
        case 1:
          this.WorkstationID = fieldValue;
          break;
        case 2:
          this.MsgSvrIDRef = fieldValue;
          break;
        case 3:
          this.UnitIDRef = fieldValue;
          break;
        case 4:
          this.WorkstationDesc = fieldValue;
          break;
        case 5:
          this.IPAddress = fieldValue;
          break;
        case 6:
          this.AssignedORI = fieldValue;
          break;
        case 7:
          this.RoutingAgency = fieldValue;
          break;
        case 8:
          this.RunMOBILEYN = fieldValue;
          break;
        case 9:
          this.RunServerYN = fieldValue;
          break;
        case 10:
          this.NumRMSINT = fieldValue;
          break;
        case 11:
          this.NumMPSINT = fieldValue;
          break;
        case 12:
          this.NumINVInt = fieldValue;
          break;
        case 13:
          this.NumFMSINT = fieldValue;
          break;
        case 14:
          this.NumStateIntMod = fieldValue;
          break;
        case 15:
          this.RunRMSSystemYN = fieldValue;
          break;
        case 16:
          this.RunMPSSystemYN = fieldValue;
          break;
        case 17:
          this.RunINVSystemYN = fieldValue;
          break;
        case 18:
          this.RunFMSSystemYN = fieldValue;
          break;
        case 19:
          this.DeviceIP = fieldValue;
          break;
        case 20:
          this.TermID = fieldValue;
          break;
        case 21:
          this.LUNumber = fieldValue;
          break;
        case 22:
          this.ModifiedDate = fieldValue;
          break;
        case 23:
          this.ModifiedTime = fieldValue;
          break;
        case 24:
          this.ModifiedID = fieldValue;
          break;
        case 25:
          this.UseDynamicIPYN = fieldValue;
          break;
        case 26:
          this.UseDialUpYN = fieldValue;
          break;
        case 27:
          this.UseLANIP = fieldValue;
          break;
        case 28:
          this.StartLanUnitYN = fieldValue;
          break;
        case 29:
          this.MobileRecStatus = fieldValue;
          break;
        case 30:
          this.ApsConnectPort = fieldValue;
          break;
        case 31:
          this.ApsListenPort = fieldValue;
          break;
        case 32:
          this.StateLogonId = fieldValue;
          break;
        case 33:
          this.StatePassword = fieldValue;
          break;
        case 34:
          this.NumXAINT = fieldValue;
          break;
        case 35:
          this.RunHubYN = fieldValue;
          break;
        case 36:
          this.MsgSvrHubID = fieldValue;
          break;
        case 37:
          this.NumEMSInt = fieldValue;
          break;
        case 38:
          this.TxtToSpeechYN = fieldValue;
          break;
        case 39:
          this.RunEMSSystemYN = fieldValue;
          break;
        case 40:
          this.RunCivilSystemYN = fieldValue;
          break;
        case 41:
          this.NumCivilInt = fieldValue;
          break;
        case 42:
          this.TxtSpkMailNotificationYN = fieldValue;
          break;
        case 43:
          this.TxtSpkCaseMgmtYN = fieldValue;
          break;
        case 44:
          this.TxtSpkOwnStatusYN = fieldValue;
          break;
        case 45:
          this.TxtSpkOthersStatusYN = fieldValue;
          break;
        case 46:
          this.TxtSpkMailYN = fieldValue;
          break;
        case 47:
          this.TxtSpkChatYN = fieldValue;
          break;
        case 48:
          this.TxtSpkStateQryYN = fieldValue;
          break;
        case 49:
          this.SpeechToTxtYN = fieldValue;
          break;
        case 50:
          this.DlScanCommPortNotUsed = fieldValue;
          break;
        case 51:
          this.DlScanCommSettings = fieldValue;
          break;
        case 52:
          this.DlScanMethod = fieldValue;
          break;
        case 53:
          this.DlScanCommPort = fieldValue;
          break;
        case 54:
          this.MachineIdentifier = fieldValue;
          break;
        case 55:
          this.NeedsUpdate = fieldValue;
          break;
        case 56:
          this.RunAVLSystemYN = fieldValue;
          break;
        case 57:
          this.NumMailInt = fieldValue;
          break;
        case 58:
          this.StartHub = fieldValue;
          break;
        case 59:
          this.StartSuperHub = fieldValue;
          break;
        case 60:
          this.NumMOBINT = fieldValue;
          break;
        case 61:
          this.Filler = fieldValue;
          break;
        case 62:
          this.VarPortion = fieldValue;
          break;
      }
      return;
    }
    /// <summary>
    /// Sets each field to empty through the setters, so fixed fields end up as spaces of their
    /// width (or empty with AutoTrimFields) and VarPortion ends up empty.
    /// </summary>
    public void tClearRec()
    {
      for (short iCnt = 0;(iCnt <= this.tFieldCount);iCnt++)
      {
          this.tSetFieldValue(iCnt,string.Empty);
      }
      return;
    }
    /// <summary>
    /// Copies another instance by reading its tRecBuffer and parsing it into this object, so only
    /// what the record format carries is copied. AutoTrimFields is not copied, and this object's
    /// own flag decides padding.
    /// </summary>
    public void tClone(object sourceRecObj)
    {
      try
      {
        // A null source clears this object by parsing an empty record.
        if ((sourceRecObj == null))
        {
          this.tRecBuffer = string.Empty;
        }
        else if ((sourceRecObj.GetType().Name == this.GetType().Name))
        {
            // The type check compares only the short type name. The property is looked up on this
            // type, and GetValue throws into the catch below if that property does not belong to
            // the source.
            this.tRecBuffer = ((string)(this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null)));
        }
        else
          this.tRecBuffer = string.Empty;
      }
      catch
      {
        // Any failure during the copy leaves this object cleared, as if it had parsed an empty
        // record, instead of throwing.
        this.tRecBuffer = string.Empty;
      }
      return;
    }
    /// <summary>
    /// Applies the AutoTrimFields choice to a value already known to fit its width. With the flag
    /// on, '  AB ' becomes 'AB'; with it off, 'AB' in a width of 4 becomes 'AB  '. Trimming happens
    /// only here, so values cut by the setters are never trimmed.
    /// </summary>
    private string GetAutoTrimmedField(string fieldValue, short fieldLength)
    {
      if ((this._autoTrimFields == true))
      {
          return fieldValue.Trim();
      }
      return fieldValue.PadRight(fieldLength);
    }
    /// <summary>
    /// Collects the record during a tRecBuffer read; PrepAddToRecord empties it at the start of
    /// each read.
    /// </summary>
    private string _recordToBuild = string.Empty;
    private void PrepAddToRecord()
    {
      this._recordToBuild = string.Empty;
      return;
    }
    /// <summary>
    /// A positive fieldLength pads the text to that width, while zero or a negative value appends
    /// it unchanged, which is how tRecBuffer calls it after padding the text itself. PadRight never
    /// shortens text, so a value longer than fieldLength is appended whole.
    /// </summary>
    private void AddToRecord(string field, short fieldLength)
    {
      if ((fieldLength > 0))
      {
          this._recordToBuild += field.PadRight(fieldLength);
      }
      else
      {
          this._recordToBuild += field;
      }
      return;
    }
    /// <summary>
    /// The record being parsed by a tRecBuffer write; it stays in place until the next write
    /// replaces it.
    /// </summary>
    private string _recordToSplit = string.Empty;
    /// <summary>
    /// 1-based position of the next character to read. -1 marks that the end was passed or a read
    /// failed, after which GetField returns empty.
    /// </summary>
    private short _nextStartField = 1;
    private void PrepGetField(string entireRecord)
    {
      this._recordToSplit = entireRecord;
      this._nextStartField = 1;
      return;
    }
    /// <summary>
    /// Returns the next fieldLength characters and advances the cursor; with a fieldLength of zero
    /// or less it returns the rest of the record. On a 320-character record, reading Filler (start
    /// 308, width 6) moves the cursor to 314, which is not past 320, so the open-ended read then
    /// returns the last 7 characters.
    /// </summary>
    private string GetField(short fieldLength)
    {
      string sReturn = string.Empty;
      try
      {
        if ((this._nextStartField > 0))
        {
          if ((fieldLength > 0))
          {
            sReturn = this._recordToSplit.Substring((this._nextStartField - 1), fieldLength);
            this._nextStartField = ((short)((this._nextStartField + fieldLength)));
            // The cursor goes to -1 once it passes the end, so a record of exactly 313 characters
            // leaves nothing for VarPortion.
            if ((this._nextStartField > this._recordToSplit.Length))
            {
                this._nextStartField = -1;
            }
          }
          else
          {
            sReturn = this._recordToSplit.Substring((this._nextStartField - 1));
            this._nextStartField = -1;
          }
        }
      }
      catch
      {
        // A read past the end (Substring throws) or a null record lands here; this field and every
        // later one come back empty.
        this._nextStartField = -1;
        return string.Empty;
      }
      return sReturn;
    }
    /// <summary>
    /// Pads the built record with spaces up to smallestLength when it is shorter and returns longer
    /// records unchanged, so the result is never truncated.
    /// </summary>
    private string GetRecord(short smallestLength)
    {
      string sReturn = string.Empty;
      if ((this._recordToBuild.Length < smallestLength))
      {
          if ((smallestLength > 0))
          {
              sReturn = this._recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
          }
          else
          {
              sReturn = this._recordToBuild;
          }
      }
      else
          sReturn = this._recordToBuild;
      return sReturn;
    }
  }
}
