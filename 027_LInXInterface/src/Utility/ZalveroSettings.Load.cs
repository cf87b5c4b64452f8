using System;
using System.IO;
using QuaveVik.Zalvero.Business.Common;
using Coplink_Interface.Utility;

namespace LInX_Interface.Utility
{
  /// <summary>
  /// Loading and storing of the settings, as 138's ZalveroSettings does them: the LInX record is the setting "LInX" of
  /// system "ALL" in the common SETTINGS file, reached through SettingsManager on the installation whose DISK.DAT is
  /// in Settings.RMSPath; DEPART is read from its RMS data folder (Disk 1). Without DISK.DAT there, Depart stays null.
  /// </summary>
  public partial class ZalveroSettings
  {
    public ZalveroSettings()
    {
      string rmsPath = Properties.Settings.Default.RMSPath;
      if (!rmsPath.EndsWith("\\"))
      {
        rmsPath += "\\";
      }

      m_interfaceSettings = new ZalveroRecordObjectsRms.strLInXInterface();
      m_interfaceSettings.tClearRec();
      m_securitySetting = new ZalveroRecordObjectsCmn.strSecSt();
      m_securitySetting.tClearRec();
      if (!File.Exists(rmsPath + "DISK.DAT"))
      {
        return;
      }

      m_quasaLin = new QuasaLin(rmsPath);
      m_depart = new ZalveroDepartmentFile(m_quasaLin.Disk(1));
      string storedValue = GetSetting(m_settingId, "ALL");
      m_isConfigured = !string.IsNullOrEmpty(storedValue.Trim());
      if (m_isConfigured)
      {
        m_interfaceSettings.tRecBuffer = storedValue;
      }
    }

    public string GetSetting(string settingID, string system, string userID, string agencyCode, string seqOrCode, bool setNoTerminate)
    {
      using (SettingsManager settingsManager = new SettingsManager(new QuaveVik.Zalvero.Common.QuasaLin(m_quasaLin.StartingPath)))
      {
        return settingsManager.GetSetting(settingID, system, userID, agencyCode, seqOrCode, setNoTerminate);
      }
    }

    public void SaveSetting(string settingID, string value, string system, string userID, string agencyCode, bool noBtrMessages, string seqOrCode)
    {
      using (SettingsManager settingsManager = new SettingsManager(new QuaveVik.Zalvero.Common.QuasaLin(m_quasaLin.StartingPath)))
      {
        settingsManager.SaveSetting(settingID, value, system, userID, agencyCode, noBtrMessages, seqOrCode);
      }
    }

    /// <summary>
    /// Loads the user's security string of systemType; a blank one leaves every right cleared.
    /// </summary>
    public void InitializeSecurity(string userID, string systemType)
    {
      m_securitySetting.tClearRec();
      using (SecurityManager securityManager = new SecurityManager(new QuaveVik.Zalvero.Common.QuasaLin(m_quasaLin.StartingPath)))
      {
        string rights = securityManager.GetSecurityRights(userID, systemType);
        if (!string.IsNullOrEmpty(rights.Trim()))
        {
          m_securitySetting.tRecBuffer = rights;
        }
      }
    }
  }
}
