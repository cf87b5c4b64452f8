/*
 * Reads message-server connection records from the SETTINGS store and returns each record's code
 * and description, optionally only those flagged as hubs. Both methods run the same query: a
 * template with an empty agency code, system "MSG", user "#AGENCY" and the setting ID from the
 * global constants. Each row is checked again against those four fields, its VarPortion is loaded
 * into a SettingsMsgSvrDefaultString, and the trimmed SeqOrCode and MsgSvrDesc are kept.
 * GetMsgServerIDList returns a SortedDictionary ordered by code, while GetMsgSvrIDList returns
 * two-element arrays in the order the query returns them. Any exception is swallowed, and the
 * caller gets whatever was collected before it occurred.
 */
using System;
using System.Collections.Generic;
using QuaveVik.Zalvero.Common.DataAccess;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Messaging.Brokers.Business.ZALVERO.Helpers;
using QuaveVik.Zalvero.Messaging.Common.Utils.COMMON;

namespace QuaveVik.Zalvero.Messaging.Common.DataAccess.COMMON.Helpers
{
  public static class MsgServerIDList
  {
    /// <summary>
    /// When getHubsOnly is true, only rows whose HubYN trims to "Y" are kept; otherwise every
    /// matching row is kept.
    /// </summary>
    public static SortedDictionary<string, string> GetMsgServerIDList(
      bool getHubsOnly,
      ZalveroInterfaceSettingsStruct zalveroInterfaceSettingsStruct,
      Utils.COMMON.Utils utils)
    {
      string cSettingMsgServerConnections = zalveroInterfaceSettingsStruct.ZalveroGlobalConstants.cSettingMsgServerConnections;
      string agencyCode = string.Empty;
      string system = "MSG";
      string userID = "#AGENCY";
      SortedDictionary<string, string> sortedDictionary = new SortedDictionary<string, string>();
      try
      {
        using (SettingsDALC settingsDalc = new SettingsDALC(utils.QuasaLin.FullDB("SETTINGS"), " "))
        {
          Settings preferencesTemplate = new Settings();
          preferencesTemplate.tClearRec();
          preferencesTemplate.AgencyCode = agencyCode;
          preferencesTemplate.System = system;
          preferencesTemplate.UserID = userID;
          preferencesTemplate.SettingID = cSettingMsgServerConnections;
          List<Settings> list = settingsDalc.GetList(preferencesTemplate, 0);
          if (list != null)
          {
            if (list.Count > 0)
            {
              foreach (Settings settings in list)
              {
                SettingsMsgSvrDefaultString defaultString = new SettingsMsgSvrDefaultString();
                // After trimming, every one of the four fields must equal the template values
                // exactly; a row that differs in any of them is skipped.
                if (settings.AgencyCode.Trim() == agencyCode && settings.System.Trim() == system && settings.UserID.Trim() == userID && settings.SettingID.Trim() == cSettingMsgServerConnections)
                {
                  // The description and hub flag read below come from this object after VarPortion
                  // is loaded into it.
                  defaultString.tRecBuffer = settings.VarPortion;
                  // A repeated SeqOrCode makes SortedDictionary.Add throw. The empty catch then
                  // ends the scan, so the result holds only the entries added before the
                  // duplicate.
                  if (!getHubsOnly)
                  {
                    if (defaultString != null)
                      sortedDictionary.Add(settings.SeqOrCode.Trim(), defaultString.MsgSvrDesc.Trim());
                  }
                  else if (defaultString != null && defaultString.HubYN.Trim() == "Y")
                    sortedDictionary.Add(settings.SeqOrCode.Trim(), defaultString.MsgSvrDesc.Trim());
                }
              }
            }
          }
          // The template is not under a using statement, so this call is its only disposal, and it
          // is skipped if an earlier step throws.
          preferencesTemplate.Dispose();
          settingsDalc.Dispose();
        }
      }
      catch (Exception)
      {
      }
      // This is also reached after a failure to open the store, query it or parse a row. The
      // caller then receives an empty or partial result with no error.
      return sortedDictionary;
    }

    /// <summary>
    /// Same query and filtering as GetMsgServerIDList. Duplicate codes are all kept here, because a
    /// list has no key to collide.
    /// </summary>
    public static List<string[]> GetMsgSvrIDList(
      bool getHubsOnly,
      ZalveroInterfaceSettingsStruct zalveroInterfaceSettingsStruct,
      Utils.COMMON.Utils utils)
    {
      string cSettingMsgServerConnections = zalveroInterfaceSettingsStruct.ZalveroGlobalConstants.cSettingMsgServerConnections;
      string agencyCode = string.Empty;
      string system = "MSG";
      string userID = "#AGENCY";
      List<string[]> stringArrayList = new List<string[]>();
      try
      {
        using (SettingsDALC settingsDalc = new SettingsDALC(utils.QuasaLin.FullDB("SETTINGS"), " "))
        {
          Settings preferencesTemplate = new Settings();
          preferencesTemplate.tClearRec();
          preferencesTemplate.AgencyCode = agencyCode;
          preferencesTemplate.System = system;
          preferencesTemplate.UserID = userID;
          preferencesTemplate.SettingID = cSettingMsgServerConnections;
          List<Settings> list = settingsDalc.GetList(preferencesTemplate, 0);
          if (list != null)
          {
            if (list.Count > 0)
            {
              foreach (Settings settings in list)
              {
                SettingsMsgSvrDefaultString defaultString = new SettingsMsgSvrDefaultString();
                if (settings.AgencyCode.Trim() == agencyCode && settings.System.Trim() == system && settings.UserID.Trim() == userID && settings.SettingID.Trim() == cSettingMsgServerConnections)
                {
                  defaultString.tRecBuffer = settings.VarPortion;
                  if (!getHubsOnly)
                  {
                    if (defaultString != null)
                    {
                      // Element 0 holds the trimmed code and element 1 the trimmed description.
                      string[] strArray = new string[2]
                      {
                        settings.SeqOrCode.Trim(),
                        defaultString.MsgSvrDesc.Trim()
                      };
                      stringArrayList.Add(strArray);
                    }
                  }
                  else if (defaultString != null && defaultString.HubYN.Trim() == "Y")
                  {
                    string[] strArray = new string[2]
                    {
                      settings.SeqOrCode.Trim(),
                      defaultString.MsgSvrDesc.Trim()
                    };
                    stringArrayList.Add(strArray);
                  }
                }
              }
            }
          }
          preferencesTemplate.Dispose();
          settingsDalc.Dispose();
        }
      }
      catch (Exception)
      {
      }
      return stringArrayList;
    }
  }
}
