/*
 * Decides whether the agency may run each licensed feature. It reads one record per LicenseType
 * from the LICENSE data file into two arrays indexed by the enum value: a licensed flag and a user
 * count. Licensed loads these arrays on demand, and the ProcessLicense methods build on it by
 * adding per-seat lock files, a check of the BusDlg record against the running assembly version,
 * and a grace period whose start date is kept in settings. Failures set ErrorMsg and
 * RequireTerminate rather than throwing, so callers read those properties after a false result.
 * Set SystemCode and SerialNumber before the first check, because they select which records are
 * read; Dispose releases and deletes any held lock file.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using QuaveVik.Zalvero.Common;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Common.DataAccess;
using QuaveVik.Zalvero.Util.Log;

namespace QuaveVik.Zalvero.Business.Common
{
public class LicenseManager : IDisposable
{
  private bool disposed = false;

  private QuasaLin _quasaLin;
  /// <summary>
  /// Number of days an unlicensed feature keeps working after it is first seen unlicensed;
  /// ValidateLicense measures the stored start date against it.
  /// </summary>
  private const int _gracePeriod = 30;

  public LicenseManager(QuasaLin quasaLin)
  {
    this._quasaLin = quasaLin;
    this._settingsManager = new SettingsManager(this._quasaLin);
    // The arrays are sized to the upper bound plus one so a LicenseType value can index them
    // directly; OpenLicenseFile fills slots from 1 upward and never reads slot 0.
    int maxSize = EnumExtensions.GetUpperBound<LicenseType>();
    this._licensedArray = new bool[maxSize + 1];
    this._userCountArray = new int[maxSize + 1];
    this._licenseInfoLoaded = false;
    this._licenseDatCorrupt = false;
    this._systemCode = string.Empty;
    this._serialNumber = string.Empty;
    this._errorMsg = string.Empty;
    this._requireTerminate = false;
  }

  public void Dispose()
  {
    Dispose(true);
    GC.SuppressFinalize(this);
  }
  protected internal void Dispose(bool disposing)
  {
    if(!this.disposed)
    {
      if(disposing)
      {
        // The lock stream is closed before the delete so this process no longer holds the file it
        // opened with FileShare.None; a delete that fails is ignored.
        if(this._lockfileStream != null)
        {
          this._lockfileStream.Dispose();
          this._lockfileStream = null;
        }

        if(!string.IsNullOrEmpty(this._lockfileName))
        {
          try
          {
            File.Delete(this._lockfileName);
          }
          catch
          {
            /* do nothing */
          }
        }

        if(this._settingsManager != null)
        {
          this._settingsManager.Dispose();
          this._settingsManager = null;
        }

        if(this._quasaLin != null)
        {
          this._quasaLin = null;
        }
      }

      this.disposed = true;
    }
  }

  public string ErrorMsg
  {
    get { return _errorMsg; }
  }
  public bool RequireTerminate
  {
    get { return _requireTerminate; }
  }
  public string SerialNumber
  {
    set
    {
      this._serialNumber = value;
      // Clearing the loaded flag makes the next Licensed call reread the LICENSE records under the
      // new serial number; SystemCode below does the same.
      this._licenseInfoLoaded = false;
    }
  }
  public string SystemCode
  {
    set
    {
      this._systemCode = value;
      this._licenseInfoLoaded = false;
    }
  }

  #region variables

  private string _systemCode = string.Empty;
  private string _serialNumber = string.Empty;
  private string _errorMsg = string.Empty;

  /// <summary>
  /// ValidateLicense fills {0} with the serial number and {1} with the license type's description.
  /// </summary>
  private const string _unlicensedMessage = "Your agency is not licensed for this option.  Your Serial Number is {0}.  The module you need a license for is {1}.  Please contact your Client Account Manager for more information.";
  private const string _gracePeriodMessage = "  This will not function in {0} day(s).";
  private const string _licenseCountExceededMessage = "You have exceeded your user licensee count of {0}.  Please contact Client Services to rectify this issue if you need more licenses.  Otherwise, please exit out of this software that is running on another machine to run the software on this machine.";
  private string _lockfileName = string.Empty;

  private bool _licenseInfoLoaded;
  private bool _licenseDatCorrupt;
  private bool _requireTerminate;
  private FileStream _lockfileStream;
  private SettingsManager _settingsManager;

  bool[] _licensedArray;
  int[] _userCountArray;
  #endregion

  public bool Licensed(LicenseType licenseType)
  {
    // When the data file is flagged corrupt, every type reports licensed here. ProcessLicense
    // still rejects the type, because it tests the same flag itself.
    if(_licenseDatCorrupt)
      return true;
    else
    {
      if(!_licenseInfoLoaded)
        OpenLicenseFile();
      return _licensedArray[(int)licenseType];
    }
  }

  public string LicensedYorN(LicenseType licenseType)
  {
    return StringHelper.SetBooleanValue(Licensed(licenseType));
  }

  public LicenseType LicenseEnumFromCode(string licenseCode)
  {
    return EnumExtensions.GetValue<LicenseType>(PerformEnumerationAttributeField.None, licenseCode);
  }

  public bool LicenseValidCode(string licenseCode)
  {
    // A code counts as valid when it converts to any LicenseType other than Invalid.
    return LicenseEnumFromCode(licenseCode) != LicenseType.Invalid;
  }

  /// <summary>
  /// Claims one seat by opening the first of the files &lt;path&gt;&lt;code&gt;1.SYS through
  /// &lt;path&gt;&lt;code&gt;&lt;userCount&gt;.SYS that no other process holds; FileShare.None
  /// makes the open fail while another instance keeps that file. For example, with a count of 3 and
  /// seats 1 and 2 held elsewhere, seat 3 is opened and its stream stays in _lockfileStream until
  /// Dispose. If every open fails, the count-exceeded message is set and RequireTerminate is
  /// raised.
  /// </summary>
  private void LockModuleFile(string licenseCode, string lockFilePath, int userCount)
  {
    bool fLockCreationFound = false;
    bool fLockCreated = false;

    // A count of zero is treated as a single seat.
    if(userCount == 0)
      userCount = 1;

    for(int i = 1; i <= userCount; i++)
    {
      fLockCreationFound = false;

      try
      {
        this._lockfileStream = File.Open(lockFilePath + licenseCode + i.ToString() + ".SYS", FileMode.OpenOrCreate, FileAccess.Read, FileShare.None);
      }
      catch
      {
        fLockCreationFound = true;
      }

      if(!(fLockCreationFound))
      {
        fLockCreated = true;
        _lockfileName = lockFilePath + licenseCode + i.ToString() + ".SYS";
        break;
      }
    }

    if(fLockCreated)
      return;
    else
    {
      this._errorMsg = string.Format(_licenseCountExceededMessage, userCount);
      this._requireTerminate = true;
    }
  }

  public  LicenseModuleType ModuleEnumFromCode(string licenseModuleCode)
  {
    return EnumExtensions.GetValue<LicenseModuleType>(PerformEnumerationAttributeField.None, licenseModuleCode);
  }

  /// <summary>
  /// Returns an empty string for any module not listed here; several modules share the SD prefix.
  /// </summary>
  public  string ModuleSerialPrefix(LicenseModuleType licenseModule)
  {
    string strRetVal = string.Empty;

    switch(licenseModule)
    {
      case LicenseModuleType.ArrestStop:
        strRetVal = "S0";
        break;
      case LicenseModuleType.ComputerIntegration:
        strRetVal = "CI";
        break;
      case LicenseModuleType.EmsModule:
        strRetVal = "EM";
        break;
      case LicenseModuleType.FmsModule:
        strRetVal = "FM";
        break;
      case LicenseModuleType.GuardTourReports:
        strRetVal = "SD";
        break;
      case LicenseModuleType.JuryManagement:
        strRetVal = "JM";
        break;
      case LicenseModuleType.LoanArrangementMgmt:
        strRetVal = "SD";
        break;
      case LicenseModuleType.TowTruckDispatching:
        strRetVal = "T0";
        break;
      case LicenseModuleType.Repossession:
        strRetVal = "RE";
        break;
      case LicenseModuleType.ClassifiedInformation:
        strRetVal = "SD";
        break;
    }
    return strRetVal;
  }

  public string ModuleSerialPrefixFromCode(string licenseModuleCode)
  {
    return this.ModuleSerialPrefix(ModuleEnumFromCode(licenseModuleCode));
  }

  public bool ModuleValidCode(string licenseModuleCode)
  {
    return ModuleEnumFromCode(licenseModuleCode) != LicenseModuleType.Invalid;
  }

  /// <summary>
  /// Fills both arrays from the LICENSE file. For each LicenseType from 1 up to its upper bound, it
  /// reads the first record at or after the key built from the type's code attribute, the system
  /// code and the serial number. Returns at once when the file is flagged corrupt or the data is
  /// already loaded.
  /// </summary>
  private void OpenLicenseFile()
  {
    if(_licenseDatCorrupt)
      return;

    if(_licenseInfoLoaded)
      return;

    int intIndex = 0;

    using(LicenseDALC wrkLicense = new LicenseDALC(this._quasaLin.DataFilePath("LICENSE"), " ", true, BtrFileMode.Normal, -1, " "))
    {
      License tLicense = new License();

      for(intIndex = 1; intIndex <= (int)EnumExtensions.GetUpperBound<LicenseType>(); intIndex++)
      {
        tLicense.tClearRec();

        tLicense.LicenseType = EnumExtensions.GetAttribute<LicenseType>(PerformEnumerationAttributeField.None, (LicenseType)intIndex);
        tLicense.SystemCode = _systemCode;
        tLicense.SerialNum = _serialNumber;

        List<License> wrkList = (List<License>)wrkLicense.GetList(tLicense, 1); // key 1, the licence type, read greater or equal
        if(wrkList.Count > 0)
        {
          // The record is active when its inactive date is blank or when today, formatted
          // yyyyMMdd, sorts before it as text. That order follows the calendar when InactiveDate
          // uses the same eight-digit form.
          if((wrkList[0].InactiveDate.Trim() == "") || (String.Compare(System.DateTime.Now.ToString("yyyyMMdd"), wrkList[0].InactiveDate) < 0))
          {
            _licensedArray[intIndex] = true;
            if(this.UserCountApplicable((LicenseType)intIndex))
            {
              Int32 intTemp = 0;
              // An unparsable count leaves 0, which UserCount and SiteLicenseYorN treat as a site
              // license with no seat limit.
              Int32.TryParse(wrkList[0].UserCount, out intTemp);
              _userCountArray[intIndex] = intTemp;
            }
            else
              _userCountArray[intIndex] = 1;
          }
          else
          {
            // An expired record, or a missing one below, is unlicensed and gets a count of 1.
            _licensedArray[intIndex] = false;
            _userCountArray[intIndex] = 1;
          }
        }
        else
        {
          _licensedArray[intIndex] = false;
          _userCountArray[intIndex] = 1;
        }
      }
    }
  }

  /// <summary>
  /// Checks the BusDlg record's serial number against the entry assembly's file version. The last
  /// two characters are the licensed major version and the two characters at index 4 are the
  /// licensed build; these are compared with the first two dot-separated parts of the version. An
  /// older license, or no record at all, starts a 60-day warning window kept in setting LVW.
  /// Returns true only when the license covers the running version.
  /// </summary>
  public bool IsValidLicenseFile()
  {
    string busVersionLicense = string.Empty;
    string busMajorVersion = string.Empty;
    string busMinorVersion = string.Empty;
    string[] currentAssemblyVersionSplitArray = new string[1];

    bool busVersionOK = true;
    bool badLicense = false;
    string licenseBuild = string.Empty;

    License busversion = new License();
    using(LicenseDALC licFile = new LicenseDALC(this._quasaLin.DataFilePath("LICENSE"), " ", true, BtrFileMode.Normal, -1, " "))
    {
      busversion.LicenseType = busversion.LicenseType = EnumExtensions.GetAttribute<LicenseType>(PerformEnumerationAttributeField.None, LicenseType.BusDlg);
      if(!licFile.Get(ref busversion, 1))
      {
        busVersionLicense = "00";
        licenseBuild = "000";
        badLicense = true;
      }
      else
      {
        busVersionLicense = busversion.SerialNum.Substring(busversion.SerialNum.Length - 2);
        licenseBuild = busversion.SerialNum.Substring(4, 2);
      }
    }

    currentAssemblyVersionSplitArray = new AssemblyInfo(Assembly.GetEntryAssembly()).FileVersion.Split(".".ToCharArray());

    busMajorVersion = currentAssemblyVersionSplitArray[0];
    busMinorVersion = currentAssemblyVersionSplitArray[1];

    // A serial number that is not eight characters long ends the check with a corruption message
    // and termination.
    if(busversion.SerialNum.Length != 8)
    {
      this._requireTerminate = true;
      this._errorMsg = "The license file is corrupted. Please contact Techincal Support.";
      busVersionOK = false;
      return busVersionOK;
    }
    // Versions are compared as text: with a licensed major of 09 and a running major of 10, 09
    // sorts first and the license counts as older.
    if((badLicense) || (string.Compare(busVersionLicense, busMajorVersion) < 0) ||
      ((busVersionLicense == busMajorVersion) && (string.Compare(licenseBuild, busMinorVersion) < 0)))
    {
      busVersionOK = false;

      string licenseWarningWindow = this._settingsManager.GetSetting("LVW");
      DateTime licenseWarningStamp = DateTime.MinValue;
      // LVW holds a date in its first eight characters, read as year, month and day, followed by
      // the running minor and major versions. A value written for another version is dropped so
      // that a new window starts.
      if(licenseWarningWindow.Length > 8)
      {
        if(licenseWarningWindow.Substring(licenseWarningWindow.Length - 8) != (currentAssemblyVersionSplitArray[1] + currentAssemblyVersionSplitArray[0]))
          licenseWarningWindow = ""; //The version in the settings is not the version we are running on so we need to get a new window because the date mean nothing if it is for someone elses version!!
        else
          licenseWarningStamp = new DateTime(Convert.ToInt32(licenseWarningWindow.Substring(0, 4))
            , Convert.ToInt32(licenseWarningWindow.Substring(4, 2))
            , Convert.ToInt32(licenseWarningWindow.Substring(6, 2)));
      }
      else
        licenseWarningWindow = "";

      if(licenseWarningWindow == "")
      {
        //Time period with date that is acceptable to use the software on.
        licenseWarningWindow = QuaveVik.Zalvero.Common.DateTimeHelper.ConvertToZalveroDate(System.DateTime.Now) + currentAssemblyVersionSplitArray[1] + currentAssemblyVersionSplitArray[0];
        this._settingsManager.SaveSetting("LVW", licenseWarningWindow);
      }

      // Within 60 days of the stored stamp, only a warning with the cutoff date is set; a stamp 10
      // days old, for example, gives a cutoff 50 days ahead. Past that, or when no stamp was read
      // so it stays at MinValue, RequireTerminate is raised.
      if((DateTime.Now.Subtract(new TimeSpan(60, 0, 0, 0, 0))) < licenseWarningStamp)
      {
        this._errorMsg = "An invalid license has been detected. Please contact QuaveVik Technical Support. The software will no longer function after " + licenseWarningStamp.Add(new TimeSpan(60, 0, 0, 0)).ToShortDateString();
      }
      else
      {
        this._errorMsg = "An invalid license has been detected. Please contact QuaveVik Technical Support.";
        this._requireTerminate = true;
      }
    }
    return busVersionOK;
  }

  /// <summary>
  /// Clears RequireTerminate, tests the license and passes the result to ValidateLicense.
  /// ValidateLicense clears or starts the grace period and may set ErrorMsg and RequireTerminate
  /// again. The return value ignores the grace period.
  /// </summary>
  public bool ProcessLicense(LicenseType licenseType, bool logUnlicensed)
  {
    bool fValid = false;
    _requireTerminate = false;

    if(this.Licensed(licenseType))
    {
      if(!this._licenseDatCorrupt)
        fValid = true;
    }

    ValidateLicense(fValid, licenseType, logUnlicensed, TraceEventType.Information);

    return fValid;
  }

  public bool ProcessLicense(LicenseType licenseType)
  {
    return ProcessLicense(licenseType, true);
  }

  /// <summary>
  /// Extends ProcessLicense with seat locking and, for the types PerformLicenseFileCheck lists, the
  /// version check; a stored user count of zero skips locking. If either step sets
  /// RequireTerminate, the method returns false before ValidateLicense runs, so no grace-period
  /// date is recorded in that case.
  /// </summary>
  public bool ProcessLicenseAndUserCount(LicenseType licenseType, string lockFilePath)
  {
    bool fValid = false;
    _requireTerminate = false;

    if(Licensed(licenseType))
    {
      bool fLocked = false;

      if(!_licenseDatCorrupt)
      {
        if(_userCountArray[(int)licenseType] != 0)
        {
          LockModuleFile(EnumExtensions.GetAttribute<LicenseType>(PerformEnumerationAttributeField.None, licenseType), lockFilePath, _userCountArray[(int)licenseType]);
          fLocked = !_requireTerminate;
        }
        else
          fLocked = true;
      }

      if((fLocked) && (PerformLicenseFileCheck(licenseType)))
      {
        if(IsValidLicenseFile())
        {
          fLocked = !_requireTerminate;
        }
      }
      fValid = fLocked;
    }
    else
      fValid = false;

    if(_requireTerminate)
      return false;

    ValidateLicense(fValid, licenseType, true, TraceEventType.Error);

    return fValid;
  }

  public bool PerformLicenseFileCheck(LicenseType theType)
  {
    switch(theType)
    {
      case LicenseType.Fireworks:
      case LicenseType.BusDlg:
      case LicenseType.ZalveroFull:
      case LicenseType.Juveniles:
      case LicenseType.EMSFire:
      case LicenseType.Impounds:
      case LicenseType.ZalveroDemo:
      case LicenseType.ZalveroDemoWeb:
      case LicenseType.DispatchUSA:
        return true;
    }
    return false;
  }

  /// <summary>
  /// Returns Y only for a licensed type whose stored user count is 0, meaning no seat limit.
  /// </summary>
  public string SiteLicenseYorN(LicenseType licenseType)
  {
    string wrkString = "N";

    if((Licensed(licenseType)) && ((_userCountArray[(int)licenseType]) == 0))
    {
      wrkString = "Y";
    }
    return wrkString;
  }

  /// <summary>
  /// Returns 1 for an unlicensed type and -1 for a site license stored as 0.
  /// </summary>
  public int UserCount(LicenseType licenseType)
  {
    if(!Licensed(licenseType))
      return 1;
    else
    {
      if(_userCountArray[(int)licenseType] == 0)
        return -1;
      else
        return _userCountArray[(int)licenseType];
    }
  }

  /// <summary>
  /// Types listed here take their user count from the license record; OpenLicenseFile gives every
  /// other licensed type a count of 1.
  /// </summary>
  public bool UserCountApplicable(LicenseType licenseType)
  {
    bool fRetVal = false;

    switch(licenseType)
    {
      case LicenseType.BusDlg:
      case LicenseType.Fireworks:
      case LicenseType.Juveniles:
      case LicenseType.CaseMgmt:
      case LicenseType.ZalveroFull:
      case LicenseType.CAD:
      case LicenseType.DirectComputerAidedDispatch:
      case LicenseType.EMSFire:
      case LicenseType.StreetSense:
      case LicenseType.CADNetRescue:
      case LicenseType.ZalveroDemo:
      case LicenseType.ZalveroDemoWeb:
      case LicenseType.DispatchNet:
      case LicenseType.NoteworthyChief:
      case LicenseType.CaseMgmtClassified:
      case LicenseType.DispatchUSA:
      case LicenseType.DispatchRadioLIte:
      case LicenseType.FireStation:
      case LicenseType.FirePlans:
      case LicenseType.DispatchNetFire:
      case LicenseType.ZalveroFire:
      case LicenseType.DispatchNetIntegrated:
      case LicenseType.USAIntegrated:
      case LicenseType.DispatchNetIntegratedFire:
      case LicenseType.ZalveroIntegratedFire:
      case LicenseType.UnitHistoryMapping:
      case LicenseType.EmergencyMedicalDispatch:
        fRetVal = true;
        break;
      default:
        fRetVal = false;
        break;
    }
    return fRetVal;
  }

  public bool UserCountApplicableByCode(string licenseCode)
  {
    return this.UserCountApplicable(this.LicenseEnumFromCode(licenseCode));
  }

  public string UserCountApplicableYN(LicenseType licenseType)
  {
    return StringHelper.SetBooleanValue(UserCountApplicable(licenseType));
  }

  /// <summary>
  /// Tracks the grace period in setting *LIC&lt;type number&gt; for the current serial number. A
  /// licensed result clears any stored date; an unlicensed one stores the date it was first seen.
  /// For example, a date stored 25 days ago gives the unlicensed message with the grace notice and
  /// logs it, while at 30 days or more the message is set and RequireTerminate is raised.
  /// </summary>
  private void ValidateLicense(bool isLicensed, LicenseType licenseType, bool logMessage, TraceEventType eventType)
  {
    string strDelDate = this._settingsManager.GetSetting("*LIC" + ((int)licenseType).ToString(), "CMN", "#AGENCY", "#CURRENT AGENCY#", this._serialNumber);
    if(isLicensed)
    {
      if(!String.IsNullOrEmpty(strDelDate))
        this._settingsManager.SaveSetting("*LIC" + ((int)licenseType).ToString(), "", "CMN", "#AGENCY", "#CURRENT AGENCY#", false, _serialNumber);
    }
    else
    {
      if(String.IsNullOrEmpty(strDelDate))
        strDelDate = string.Format("{0:MM/dd/yyyy}", DateTime.Now);

      if((DateTime.Now - DateTime.Parse(strDelDate)).Days >= _gracePeriod)
      {
        _errorMsg = string.Format(_unlicensedMessage, this._serialNumber, EnumExtensions.GetAttribute<LicenseType>(PerformEnumerationAttributeField.ToDescription, licenseType));
        _requireTerminate = true;
      }
      else
      {
        _errorMsg = string.Format(_unlicensedMessage, this._serialNumber, EnumExtensions.GetAttribute<LicenseType>(PerformEnumerationAttributeField.ToDescription, licenseType));
        // The notice shows the full _gracePeriod value, not the days remaining.
        _errorMsg = _errorMsg + string.Format(_gracePeriodMessage, _gracePeriod);

        if(logMessage)
        {
          string strExecutableName = string.Empty;
          string strFileVersion = string.Empty;

          using (AssemblyInfo wrkAssemblyInfo = new AssemblyInfo(Assembly.GetEntryAssembly()))
          {
            strExecutableName = wrkAssemblyInfo.ExecutableName;
            strFileVersion = wrkAssemblyInfo.FileVersion;
          }

          // Writes to ZalveroSys.log under the path returned by Disk(15), tagged with the entry
          // assembly's name and version and the current system's description.
          using(TraceWriter tw = new TraceWriter(strExecutableName, strFileVersion
            , EnumExtensions.GetAttribute<ZalveroSystem>(PerformEnumerationAttributeField.ToDescription, this._quasaLin.CurrentSystem)
            , this._quasaLin.Disk(15)
            , "ZalveroSys.log"))
          {
            tw.WriteToLogFile(eventType, _errorMsg);
          }
        }
      }
      // The same start date is written back each time, so the countdown runs from the first
      // unlicensed check.
      this._settingsManager.SaveSetting("*LIC" + ((int)licenseType).ToString(), strDelDate, "CMN", "#AGENCY", "#CURRENT AGENCY#", false, _serialNumber);
    }
  }
}
}
