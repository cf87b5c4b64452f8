/*
 * Talks to a BtrieveConnection assembly only through reflection. Each bridge call loads that
 * assembly by name, finds a type by its simple name and creates it. For most calls it then copies
 * one or two stored paths into the object's properties and invokes a method found by name. The
 * three path fields stay empty until SetDataPaths succeeds. Record saves depend on call order:
 * InitializeRecord creates tmpRecord, Add911Record fills it, and a save or Set911Sequences hands
 * it to the bridge and then clears it. Values the bridge reports back are kept in fields for the
 * Get accessors, and each bridge call catches and logs its own exceptions.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Security.AccessControl;

namespace RemoteConnectionManager.DatabaseManagers.Btrieve
{
    public class BtrieveManager
    {
        /// <summary>
        /// Filled only by SetDataPaths. MPSDataPath goes to the E911, E911Call and InformCADCall
        /// objects. CMNDataPath goes to Settings in SavePortToSettings, SaveSetting and GetSetting.
        /// MPSExePath goes to E911Call, to Settings in the Net calls, and to Suffix and
        /// Jurisdiction.
        /// </summary>
        private string MPSDataPath = string.Empty;
        private string CMNDataPath = string.Empty;
        private string MPSExePath = string.Empty;

        /// <summary>
        /// Overwritten by Save911CallMessage, Save911CallWithRebid and SaveInformCADCallMessage
        /// from the bridge object's Guid property, even when no record was saved because tmpRecord
        /// was null. A null property value leaves this field null.
        /// </summary>
        private string Guid = string.Empty;
        /// <summary>
        /// stdSuffixes and suffixes are written only by SetSuffixes, and towns only by SetTowns.
        /// Each keeps its earlier value unless the matching Set call reaches its property read.
        /// </summary>
        private string stdSuffixes = string.Empty;
        private string suffixes = string.Empty;
        private string towns = string.Empty;
        /// <summary>
        /// Record shared across calls: InitializeRecord creates it, Add911Record fills its public
        /// fields, and Set911Sequences or a save passes it to the bridge and then sets it to null.
        /// If that call throws before the reset, the record stays and the next call reuses it.
        /// </summary>
        public object tmpRecord;

        /// <summary>
        /// Returns the Guid from the most recent call-saving method that reached its Guid read; it
        /// stays empty until one does.
        /// </summary>
        public string GetGuid()
        {
            return Guid;
        }

        public string GetStdSuffixes()
        {
            return stdSuffixes;
        }

        public string GetSuffixes()
        {
            return suffixes;
        }

        /// <summary>
        /// Empty until SetTowns has read the Towns property.
        /// </summary>
        public string GetTowns()
        {
            return towns;
        }

        /// <summary>
        /// Creates the bridge's DiskDat type with diskDatLocation as its one constructor argument,
        /// then copies its CmnDataPath, MpsDataPath and MpsExePath properties into the path fields.
        /// If the assembly has no DiskDat type, the fields keep their old values and nothing is
        /// logged.
        /// </summary>
        public void SetDataPaths(string diskDatLocation)
        {
            object diskDatobj = null;

            try
            {
                // Assembly.Load resolves BtrieveConnection through the application's normal
                // probing. A load failure is caught and logged like any other.
                var lAss = Assembly.Load("BtrieveConnection");

                foreach (var typ in lAss.GetTypes())
                {
                    // Types are matched by simple name only, ignoring namespace.
                    if (typ.Name == "DiskDat")
                    {
                        var parameter = new object[]{diskDatLocation };

                        // CreateInstance needs a public constructor that accepts this single
                        // argument; without one it throws and the failure is logged.
                        diskDatobj = Activator.CreateInstance(typ,parameter);

                        foreach (var prop in diskDatobj.GetType().GetProperties())
                        {
                            if (prop.Name == "CmnDataPath")
                                CMNDataPath = prop.GetValue(diskDatobj, null).ToString();

                            if (prop.Name == "MpsDataPath")
                                MPSDataPath = prop.GetValue(diskDatobj, null).ToString();

                            if (prop.Name == "MpsExePath")
                                MPSExePath = prop.GetValue(diskDatobj, null).ToString();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // PathLog.txt in the application base directory is appended to only when it
                // already exists, so creating that file turns this log on. BTRMessage.log is
                // always attempted.
                if (File.Exists(AppDomain.CurrentDomain.BaseDirectory + "PathLog.txt"))
                {
                    using (StreamWriter sw = new StreamWriter(AppDomain.CurrentDomain.BaseDirectory + "PathLog.txt", true))
                    {
                        sw.WriteLine((DateTime.Now).ToString() + " - ERROR [BtrieveManager][SetDataPaths] : " + ex.ToString());
                    }
                }

                // Written to BTRMessage.log as the local time followed by the full exception text.
                WriteToBtrErrorLog(DateTime.Now.ToString() + " " + ex.ToString());
            }
            finally
            {
                // Only the local reference is dropped; DiskDat gets no RemoveObjects or Dispose
                // call, unlike the objects used by the save and settings methods.
                if (diskDatobj != null)
                {
                    diskDatobj = null;
                }
            }
        }

        /// <summary>
        /// Replaces tmpRecord with a new instance, made by the parameterless constructor, of the
        /// bridge type whose simple name equals tableName exactly (case-sensitive). If no type
        /// matches, or construction throws, tmpRecord keeps whatever it held before.
        /// </summary>
        public void InitializeRecord(string tableName)
        {
            try
            {
                var lAss = Assembly.Load("BtrieveConnection");

                foreach (var typ in lAss.GetTypes())
                {
                    if (typ.Name == tableName)
                    {
                        // The break stops at the first type with that name, so two types sharing a
                        // simple name in different namespaces resolve to whichever GetTypes lists
                        // first.
                        tmpRecord = Activator.CreateInstance(typ);
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                if (File.Exists(AppDomain.CurrentDomain.BaseDirectory + "PathLog.txt"))
                {
                    using (StreamWriter sw = new StreamWriter(AppDomain.CurrentDomain.BaseDirectory + "PathLog.txt", true))
                    {
                        sw.WriteLine((DateTime.Now).ToString() + " - ERROR [BtrieveManager][InitializeRecord] : " + ex.ToString());
                    }
                }

                WriteToBtrErrorLog(DateTime.Now.ToString() + " " + ex.ToString());
            }
        }

        /// <summary>
        /// Sets MpsDataPath on a new E911 object, passes tmpRecord to its first public
        /// Set911Sequences method without a null check, then clears tmpRecord. Because of that
        /// reset, a save that follows needs fresh InitializeRecord and Add911Record calls.
        /// </summary>
        public void Set911Sequences()
        {
            try
            {
                object e911Obj = null;
                var lAss = Assembly.Load("BtrieveConnection");

                foreach (var typ in lAss.GetTypes())
                {
                    if (typ.Name == "E911")
                    {
                        e911Obj = Activator.CreateInstance(typ);

                        // The property loop stops at the first match. A missing MpsDataPath
                        // property leaves the object's default and raises no error.
                        foreach (var prop in e911Obj.GetType().GetProperties())
                        {
                            // Only the data path is set on E911 here; the executable path keeps
                            // the object's default.
                            if (prop.Name == "MpsDataPath")
                            {
                                prop.SetValue(e911Obj, MPSDataPath, null);
                                break;
                            }
                        }

                        // Methods are matched by name alone, so the first public Set911Sequences
                        // found is called with a one-element array. A different parameter count
                        // makes Invoke throw into the catch.
                        foreach (var prop in e911Obj.GetType().GetMethods())
                        {
                            if (prop.Name == "Set911Sequences")
                            {
                                var parameter = new object[] { tmpRecord };

                                prop.Invoke(e911Obj, parameter);
                                break;
                            }
                        }
                    }
                }

                // Reached only when the invoke above returns normally; an exception skips this and
                // leaves tmpRecord set.
                if (tmpRecord != null)
                    tmpRecord = null;

                // Only the local reference is dropped here; the E911 object gets no RemoveObjects
                // or Dispose call.
                if (e911Obj != null)
                {
                    e911Obj = null;
                }
            }
            catch (Exception ex)
            {
                if (File.Exists(AppDomain.CurrentDomain.BaseDirectory + "PathLog.txt"))
                {
                    using (StreamWriter sw = new StreamWriter(AppDomain.CurrentDomain.BaseDirectory + "PathLog.txt", true))
                    {
                        sw.WriteLine((DateTime.Now).ToString() + " - ERROR [BtrieveManager][Set911Sequences] : " + ex.ToString());
                    }
                }

                WriteToBtrErrorLog(DateTime.Now.ToString() + " " + ex.ToString());
            }
        }

        /// <summary>
        /// Trims fieldValue and writes it into the first public field of tmpRecord whose name
        /// matches fieldName, ignoring case. Names with no matching field, and a null tmpRecord,
        /// are ignored silently. The field must accept a string, or SetValue throws. Having no
        /// catch, this method passes that exception to the caller, and does the same for a null
        /// fieldName or fieldValue once it is used.
        /// </summary>
        public void Add911Record(string fieldName, string fieldValue)
        {
            if(tmpRecord != null)
            {
                foreach (var type in tmpRecord.GetType().GetFields())
                {
                    // Example: fieldName "city" matches a field named City or CITY, and "
                    // Springfield " is stored as "Springfield".
                    if (type.Name.ToUpper() == fieldName.ToUpper())
                    {
                        fieldValue = fieldValue.Trim();
                        type.SetValue(tmpRecord, fieldValue);
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Saves the record with msg through E911.Save911Record. When tmpRecord is null the bridge
        /// is not called, and nothing reports it. Failures go to PathLog.txt, only if that file
        /// exists, and to BTRMessage.log.
        /// </summary>
        public void Save911Message(string msg)
        {
            try
            {
                object e911Obj = null;
                var lAss = Assembly.Load("BtrieveConnection");

                foreach (var typ in lAss.GetTypes())
                {
                    // If no type is named E911, nothing is saved, tmpRecord is still cleared
                    // below, and nothing is logged.
                    if (typ.Name == "E911")
                    {
                        e911Obj = Activator.CreateInstance(typ);                       

                        foreach (var prop in e911Obj.GetType().GetProperties())
                        {
                            if (prop.Name == "MpsDataPath")
                            {
                                prop.SetValue(e911Obj, MPSDataPath, null);
                                break;
                            }
                        }

                        foreach (var prop in e911Obj.GetType().GetMethods())
                        {
                            if (prop.Name == "Save911Record")
                            {
                                // When tmpRecord is null the break is not reached, so the scan
                                // goes on through the other methods without invoking any.
                                if (tmpRecord != null)
                                {
                                    var parameter = new object[] { tmpRecord, msg };

                                    prop.Invoke(e911Obj, parameter);
                                    break;
                                }
                            }
                        }
                    }
                }

                // Skipped when an exception is thrown earlier, so a failed save leaves tmpRecord
                // in place.
                if (tmpRecord != null)
                    tmpRecord = null;

                // Teardown runs in two passes over one method array, so every public method named
                // RemoveObjects runs before any named Dispose. Both are invoked with no arguments.
                if (e911Obj != null)
                {
                    var cmds = e911Obj.GetType().GetMethods();
                    foreach (var prop in cmds)
                    {
                        if (prop.Name == "RemoveObjects")
                            prop.Invoke(e911Obj, null);
                    }

                    foreach (var prop in cmds)
                    {
                        if (prop.Name == "Dispose")
                            prop.Invoke(e911Obj, null);
                    }
                }
            }
            catch (Exception ex)
            {
                if (File.Exists(AppDomain.CurrentDomain.BaseDirectory + "PathLog.txt"))
                {
                    using (StreamWriter sw = new StreamWriter(AppDomain.CurrentDomain.BaseDirectory + "PathLog.txt", true))
                    {
                        sw.WriteLine((DateTime.Now).ToString() + " - ERROR [BtrieveManager][Save911Message] : " + ex.ToString());
                    }
                }

                WriteToBtrErrorLog(DateTime.Now.ToString() + " " + ex.ToString());
            }
        }

        /// <summary>
        /// Sets both MpsDataPath and MpsExePath, saves tmpRecord with msg through
        /// E911Call.Save911Record, keeps the object's Guid, and returns the dictionary the bridge
        /// returns. The result is null when E911Call is absent, when tmpRecord is null, or when
        /// anything throws.
        /// </summary>
        public Dictionary<string, string> Save911CallMessage(string msg)
        {
            Dictionary<string, string> sendMessageParameters = null;

            object e911CallObj = null;

            try
            {
                var lAss = Assembly.Load("BtrieveConnection");

                foreach (var typ in lAss.GetTypes())
                {
                    if (typ.Name == "E911Call")
                    {
                        e911CallObj = Activator.CreateInstance(typ);

                        foreach (var prop in e911CallObj.GetType().GetProperties())
                        {
                            if (prop.Name == "MpsDataPath")
                            {
                                prop.SetValue(e911CallObj, MPSDataPath, null);
                                break;
                            }
                        }

                        foreach (var prop in e911CallObj.GetType().GetProperties())
                        {
                            if (prop.Name == "MpsExePath")
                            {
                                prop.SetValue(e911CallObj, MPSExePath, null);
                                break;
                            }
                        }

                        foreach (var prop in e911CallObj.GetType().GetMethods())
                        {
                            if (prop.Name == "Save911Record")
                            {
                                // A null tmpRecord skips the save but not the Guid read or the
                                // teardown that follow.
                                if (tmpRecord != null)
                                {
                                    var parameter = new object[] { tmpRecord, msg };

                                    // A null result casts to null. A result of any type other than
                                    // Dictionary<string, string> throws InvalidCastException,
                                    // which is caught below, so the method returns null.
                                    sendMessageParameters = (Dictionary<string, string>)prop.Invoke(e911CallObj, parameter);
                                    break;
                                }
                            }
                        }

                        // Read after the save attempt, whether or not a save happened, so Guid
                        // reflects the object's state at that point.
                        foreach (var prop in e911CallObj.GetType().GetProperties())
                        {
                            if (prop.Name == "Guid")
                            {
                                Guid = (string)prop.GetValue(e911CallObj, null);
                                break;
                            }
                        }
                    }                    
                }

                if (tmpRecord != null)
                    tmpRecord = null;

                if (e911CallObj != null)
                {
                    var cmds = e911CallObj.GetType().GetMethods();
                    foreach (var prop in cmds)
                    {
                        if (prop.Name == "RemoveObjects")
                            prop.Invoke(e911CallObj, null);
                    }

                    foreach (var prop in cmds)
                    {
                        if (prop.Name == "Dispose")
                            prop.Invoke(e911CallObj, null);
                    }
                }
            }
            catch (Exception ex)
            {
                if (File.Exists(AppDomain.CurrentDomain.BaseDirectory + "PathLog.txt"))
                {
                    using (StreamWriter sw = new StreamWriter(AppDomain.CurrentDomain.BaseDirectory + "PathLog.txt", true))
                    {
                        sw.WriteLine((DateTime.Now).ToString() + " - ERROR [BtrieveManager][Save911CallMessage] : " + ex.ToString());
                    }
                }

                WriteToBtrErrorLog(DateTime.Now.ToString() + " " + ex.ToString());
            }

            return (sendMessageParameters);
        }

        /// <summary>
        /// Saves tmpRecord through E911Call.Save911CallRecordReBid with an empty message and the
        /// four option strings, passed unchanged in this order, and records the object's Guid. Only
        /// MpsExePath is set on the object here, not MpsDataPath. The result is null in the same
        /// cases as Save911CallMessage.
        /// </summary>
        public Dictionary<string, string> Save911CallWithRebid(string useRebid, string reBidInterval, string disableAPU, string disableDuplicate)
        {
            Dictionary<string, string> sendMessageParameters = null;

            object e911CallObj = null;

            try
            {
                var lAss = Assembly.Load("BtrieveConnection");

                foreach (var typ in lAss.GetTypes())
                {
                    if (typ.Name == "E911Call")
                    {
                        e911CallObj = Activator.CreateInstance(typ);

                        foreach (var prop in e911CallObj.GetType().GetProperties())
                        {
                            if (prop.Name == "MpsExePath")
                            {
                                prop.SetValue(e911CallObj, MPSExePath, null);
                                break;
                            }
                        }

                        foreach (var prop in e911CallObj.GetType().GetMethods())
                        {
                            if (prop.Name == "Save911CallRecordReBid")
                            {
                                if (tmpRecord != null)
                                {
                                    // Invoke binds by position, so this array must match the
                                    // bridge method's parameter order and count. A mismatch
                                    // throws, is logged, and the method returns null.
                                    var parameter = new object[] { tmpRecord, "", useRebid, reBidInterval, disableAPU, disableDuplicate };

                                    sendMessageParameters = (Dictionary<string, string>)prop.Invoke(e911CallObj, parameter);
                                    break;
                                }
                            }
                        }

                        foreach (var prop in e911CallObj.GetType().GetProperties())
                        {
                            if (prop.Name == "Guid")
                            {
                                Guid = (string)prop.GetValue(e911CallObj, null);
                                break;
                            }
                        }
                    }
                }

                if (tmpRecord != null)
                    tmpRecord = null;

                if (e911CallObj != null)
                {
                    var cmds = e911CallObj.GetType().GetMethods();
                    foreach (var prop in cmds)
                    {
                        if (prop.Name == "RemoveObjects")
                            prop.Invoke(e911CallObj, null);
                    }

                    foreach (var prop in cmds)
                    {
                        if (prop.Name == "Dispose")
                            prop.Invoke(e911CallObj, null);
                    }
                }
            }
            catch (Exception ex)
            {
                if (File.Exists(AppDomain.CurrentDomain.BaseDirectory + "PathLog.txt"))
                {
                    using (StreamWriter sw = new StreamWriter(AppDomain.CurrentDomain.BaseDirectory + "PathLog.txt", true))
                    {
                        // The log tag here reads Save911CallMessageWithRebid, not the method's own
                        // name, so log searches need that tag.
                        sw.WriteLine((DateTime.Now).ToString() + " - ERROR [BtrieveManager][Save911CallMessageWithRebid] : " + ex.ToString());
                    }
                }

                WriteToBtrErrorLog(DateTime.Now.ToString() + " " + ex.ToString());
            }

            return (sendMessageParameters);
        }

        /// <summary>
        /// Same flow as Save911CallMessage, but with the InformCADCall type and its
        /// SaveInformCADCallRecord method, and only MpsDataPath is set. Returns the bridge's
        /// dictionary, or null when the type is absent, when tmpRecord is null, or when anything
        /// throws.
        /// </summary>
        public Dictionary<string, string> SaveInformCADCallMessage(string msg)
        {
            Dictionary<string, string> sendMessageParameters = null;

            object cadCallObj = null;

            try
            {
                var lAss = Assembly.Load("BtrieveConnection");

                foreach (var typ in lAss.GetTypes())
                {
                    if (typ.Name == "InformCADCall")
                    {
                        cadCallObj = Activator.CreateInstance(typ);

                        foreach (var prop in cadCallObj.GetType().GetProperties())
                        {
                            if (prop.Name == "MpsDataPath")
                            {
                                prop.SetValue(cadCallObj, MPSDataPath, null);
                                break;
                            }
                        }

                        foreach (var prop in cadCallObj.GetType().GetMethods())
                        {
                            if (prop.Name == "SaveInformCADCallRecord")
                            {
                                if (tmpRecord != null)
                                {
                                    var parameter = new object[] { tmpRecord, msg };

                                    sendMessageParameters = (Dictionary<string, string>)prop.Invoke(cadCallObj, parameter);
                                    break;
                                }
                            }
                        }

                        foreach (var prop in cadCallObj.GetType().GetProperties())
                        {
                            if (prop.Name == "Guid")
                            {
                                // Guid is overwritten here too, so after this save GetGuid returns
                                // this object's value rather than an earlier E911Call's.
                                Guid = (string)prop.GetValue(cadCallObj, null);
                                break;
                            }
                        }
                    }
                }

                if (tmpRecord != null)
                    tmpRecord = null;

                // Teardown mirrors the other save methods: all RemoveObjects calls first, then all
                // Dispose calls.
                if (cadCallObj != null)
                {
                    var cmds = cadCallObj.GetType().GetMethods();
                    foreach (var prop in cmds)
                    {
                        if (prop.Name == "RemoveObjects")
                            prop.Invoke(cadCallObj, null);
                    }

                    foreach (var prop in cmds)
                    {
                        if (prop.Name == "Dispose")
                            prop.Invoke(cadCallObj, null);
                    }
                }
            }
            catch (Exception ex)
            {
                if (File.Exists(AppDomain.CurrentDomain.BaseDirectory + "PathLog.txt"))
                {
                    using (StreamWriter sw = new StreamWriter(AppDomain.CurrentDomain.BaseDirectory + "PathLog.txt", true))
                    {
                        sw.WriteLine((DateTime.Now).ToString() + " - ERROR [BtrieveManager][SaveInformCADCallMessage] : " + ex.ToString());
                    }
                }

                WriteToBtrErrorLog(DateTime.Now.ToString() + " " + ex.ToString());
            }

            return (sendMessageParameters);
        }

        /// <summary>
        /// Sets CmnDataPath, passes port to the bridge's Settings.SavePortToSettings, then tears
        /// the object down. Failures are logged, not reported to the caller.
        /// </summary>
        public void SavePortToSettings(string port)
        {
            object portSettings = null;

            try
            {
                var lAss = Assembly.Load("BtrieveConnection");

                foreach (var typ in lAss.GetTypes())
                {
                    if (typ.Name == "Settings")
                    {
                        portSettings = Activator.CreateInstance(typ);

                        foreach (var prop in portSettings.GetType().GetProperties())
                        {
                            if (prop.Name == "CmnDataPath")
                            {
                                prop.SetValue(portSettings, CMNDataPath, null);
                                break;
                            }
                        }

                        foreach (var prop in portSettings.GetType().GetMethods())
                        {
                            // No break follows, so every public method with this name is invoked
                            // with the same one-element array. One with a different parameter
                            // count would throw and end the call in the catch.
                            if (prop.Name == "SavePortToSettings")
                            {
                                var parameter = new object[] { port };

                                prop.Invoke(portSettings, parameter);
                            }
                        }
                    }
                }

                if (portSettings != null)
                {
                    var cmds = portSettings.GetType().GetMethods();
                    foreach (var prop in cmds)
                    {
                        if (prop.Name == "RemoveObjects")
                            prop.Invoke(portSettings, null);
                    }

                    foreach (var prop in cmds)
                    {
                        if (prop.Name == "Dispose")
                            prop.Invoke(portSettings, null);
                    }
                }
            }
            catch (Exception ex)
            {
                if (File.Exists(AppDomain.CurrentDomain.BaseDirectory + "PathLog.txt"))
                {
                    using (StreamWriter sw = new StreamWriter(AppDomain.CurrentDomain.BaseDirectory + "PathLog.txt", true))
                    {
                        sw.WriteLine((DateTime.Now).ToString() + " - ERROR [BtrieveManager][SavePortToSettings] : " + ex.ToString());
                    }
                }

                WriteToBtrErrorLog(DateTime.Now.ToString() + " " + ex.ToString());
            }
        }

        /// <summary>
        /// Sets MpsExePath first, then forwards all eight arguments to Settings.SaveSettingNet in
        /// declaration order. additionalParameters goes through as null when omitted, and
        /// noMessages is passed as a boxed bool.
        /// </summary>
        public void SaveSettingNet(string settingID, string value, string system, string userID, string agencyCode, bool noMessages, string seqOrCode, List<KeyValuePair<string, string>> additionalParameters = null)
        {
            object setSettings = null;

            try
            {
                var lAss = Assembly.Load("BtrieveConnection");

                foreach (var typ in lAss.GetTypes())
                {
                    if (typ.Name == "Settings")
                    {
                        setSettings = Activator.CreateInstance(typ);

                        foreach (var prop in setSettings.GetType().GetProperties())
                        {
                            if (prop.Name == "MpsExePath")
                            {
                                prop.SetValue(setSettings, MPSExePath, null);
                                break;
                            }
                        }

                        foreach (var prop in setSettings.GetType().GetMethods())
                        {
                            if (prop.Name == "SaveSettingNet")
                            {
                                // Invoke binds by position, so reordering this array or the
                                // bridge's parameters changes which value lands where.
                                var parameter = new object[] { settingID, value, system, userID, agencyCode, noMessages, seqOrCode, additionalParameters };

                                prop.Invoke(setSettings, parameter);
                            }
                        }
                    }
                }

                if (setSettings != null)
                {
                    var cmds = setSettings.GetType().GetMethods();
                    foreach (var prop in cmds)
                    {
                        if (prop.Name == "RemoveObjects")
                            prop.Invoke(setSettings, null);
                    }

                    foreach (var prop in cmds)
                    {
                        if (prop.Name == "Dispose")
                            prop.Invoke(setSettings, null);
                    }
                }
            }
            catch (Exception ex)
            {
                if (File.Exists(AppDomain.CurrentDomain.BaseDirectory + "PathLog.txt"))
                {
                    using (StreamWriter sw = new StreamWriter(AppDomain.CurrentDomain.BaseDirectory + "PathLog.txt", true))
                    {
                        sw.WriteLine((DateTime.Now).ToString() + " - ERROR [BtrieveManager][SaveSettingNet] : " + ex.ToString());
                    }
                }

                WriteToBtrErrorLog(DateTime.Now.ToString() + " " + ex.ToString());
            }
        }

        /// <summary>
        /// Returns a setting from Settings.GetSettingNet. When settingID is "CmnDataPath", it
        /// returns the stored CMNDataPath instead, without calling the bridge. The result stays
        /// empty when the Settings type is absent or anything throws.
        /// </summary>
        public string GetSettingNet(string settingID, string system, string userID, string agencyCode, string seqOrCode, bool noTerminate, string field = "")
        {
            var getSetting = string.Empty;
            object getSettings = null;

            try
            {
                var lAss = Assembly.Load("BtrieveConnection");

                foreach (var typ in lAss.GetTypes())
                {
                    if (typ.Name == "Settings")
                    {
                        getSettings = Activator.CreateInstance(typ);

                        foreach (var prop in getSettings.GetType().GetProperties())
                        {
                            if (prop.Name == "MpsExePath")
                            {
                                prop.SetValue(getSettings, MPSExePath, null);
                                break;
                            }
                        }

                        // The shortcut sits inside the Settings branch, so
                        // GetSettingNet("CmnDataPath", ...) still needs the Settings type to
                        // exist. It ignores every other argument and returns whatever SetDataPaths
                        // stored.
                        if (settingID == "CmnDataPath")
                            getSetting = CMNDataPath;
                        else
                        {
                            foreach (var prop in getSettings.GetType().GetMethods())
                            {
                                if (prop.Name == "GetSettingNet")
                                {
                                    var parameter = new object[] { settingID, system, userID, agencyCode, seqOrCode, noTerminate, field };

                                    // ToString on a null result throws before getSetting is
                                    // reassigned, so the method returns empty. With no break, each
                                    // public method of this name is invoked and the last result
                                    // wins.
                                    getSetting = prop.Invoke(getSettings, parameter).ToString();
                                }
                            }
                        }
                    }
                }

                if (getSettings != null)
                {
                    var cmds = getSettings.GetType().GetMethods();
                    foreach (var prop in cmds)
                    {
                        if (prop.Name == "RemoveObjects")
                            prop.Invoke(getSettings, null);
                    }

                    foreach (var prop in cmds)
                    {
                        if (prop.Name == "Dispose")
                            prop.Invoke(getSettings, null);
                    }
                }
            }
            catch (Exception ex)
            {
                if (File.Exists(AppDomain.CurrentDomain.BaseDirectory + "PathLog.txt"))
                {
                    using (StreamWriter sw = new StreamWriter(AppDomain.CurrentDomain.BaseDirectory + "PathLog.txt", true))
                    {
                        sw.WriteLine((DateTime.Now).ToString() + " - ERROR [BtrieveManager][GetSettingNet] : " + ex.ToString());
                    }
                }

                WriteToBtrErrorLog(DateTime.Now.ToString() + " " + ex.ToString());
            }

            return (getSetting);
        }

        /// <summary>
        /// Sets CmnDataPath and stores settingID and settingValue through Settings.SaveSetting.
        /// Like SavePortToSettings, it invokes every public method with that name and only logs
        /// failures.
        /// </summary>
        public void SaveSetting(string settingID, string settingValue)
        {
            object cmnSettings = null;

            try
            {
                var lAss = Assembly.Load("BtrieveConnection");

                foreach (var typ in lAss.GetTypes())
                {
                    if (typ.Name == "Settings")
                    {
                        cmnSettings = Activator.CreateInstance(typ);

                        foreach (var prop in cmnSettings.GetType().GetProperties())
                        {
                            if (prop.Name == "CmnDataPath")
                            {
                                prop.SetValue(cmnSettings, CMNDataPath, null);
                                break;
                            }
                        }

                        foreach (var prop in cmnSettings.GetType().GetMethods())
                        {
                            if (prop.Name == "SaveSetting")
                            {
                                var parameter = new object[] { settingID, settingValue };

                                prop.Invoke(cmnSettings, parameter);
                            }
                        }
                    }
                }

                if (cmnSettings != null)
                {
                    var cmds = cmnSettings.GetType().GetMethods();
                    foreach (var prop in cmds)
                    {
                        if (prop.Name == "RemoveObjects")
                            prop.Invoke(cmnSettings, null);
                    }

                    foreach (var prop in cmds)
                    {
                        if (prop.Name == "Dispose")
                            prop.Invoke(cmnSettings, null);
                    }
                }
            }
            catch (Exception ex)
            {
                if (File.Exists(AppDomain.CurrentDomain.BaseDirectory + "PathLog.txt"))
                {
                    using (StreamWriter sw = new StreamWriter(AppDomain.CurrentDomain.BaseDirectory + "PathLog.txt", true))
                    {
                        sw.WriteLine((DateTime.Now).ToString() + " - ERROR [BtrieveManager][SaveSetting] : " + ex.ToString());
                    }
                }

                WriteToBtrErrorLog(DateTime.Now.ToString() + " " + ex.ToString());
            }
        }

        /// <summary>
        /// Sets CmnDataPath and reads a setting through Settings.GetSetting, but answers
        /// "CmnDataPath" from the stored field. Returns empty when the type is absent, when the
        /// bridge returns null, or when anything else throws.
        /// </summary>
        public string GetSetting(string settingID)
        {
            var getSetting = string.Empty;
            object cmnSettings = null;

            try
            {
                var lAss = Assembly.Load("BtrieveConnection");

                foreach (var typ in lAss.GetTypes())
                {
                    if (typ.Name == "Settings")
                    {
                        cmnSettings = Activator.CreateInstance(typ);

                        foreach (var prop in cmnSettings.GetType().GetProperties())
                        {
                            if (prop.Name == "CmnDataPath")
                            {
                                prop.SetValue(cmnSettings, CMNDataPath, null);
                                break;
                            }
                        }
                       
                        // As in GetSettingNet, this shortcut needs the Settings type to exist and
                        // returns the value stored by SetDataPaths.
                        if (settingID == "CmnDataPath")
                            getSetting = CMNDataPath;
                        else
                        {
                            foreach (var prop in cmnSettings.GetType().GetMethods())
                            {
                                if (prop.Name == "GetSetting")
                                {
                                    var parameter = new object[] { settingID };

                                    // With no break, every public method named GetSetting is
                                    // invoked and the last result wins.
                                    getSetting = prop.Invoke(cmnSettings, parameter).ToString();
                                }
                            }
                        }
                    }
                }

                if (cmnSettings != null)
                {
                    var cmds = cmnSettings.GetType().GetMethods();
                    foreach (var prop in cmds)
                    {
                        if (prop.Name == "RemoveObjects")
                            prop.Invoke(cmnSettings, null);
                    }

                    foreach (var prop in cmds)
                    {
                        if (prop.Name == "Dispose")
                            prop.Invoke(cmnSettings, null);
                    }
                }
            }
            catch (Exception ex)
            {
                if (File.Exists(AppDomain.CurrentDomain.BaseDirectory + "PathLog.txt"))
                {
                    using (StreamWriter sw = new StreamWriter(AppDomain.CurrentDomain.BaseDirectory + "PathLog.txt", true))
                    {
                        sw.WriteLine((DateTime.Now).ToString() + " - ERROR [BtrieveManager][GetSetting] : " + ex.ToString());
                    }
                }

                WriteToBtrErrorLog(DateTime.Now.ToString() + " " + ex.ToString());
            }

            return (getSetting);
        }

        /// <summary>
        /// Sets MpsExePath on the bridge's Suffix type, loads the suffix lists, then copies its
        /// StdSuffixes and Suffixes properties into the fields that GetStdSuffixes and GetSuffixes
        /// return.
        /// </summary>
        public void SetSuffixes()
        {
            var mpsExePath = string.Empty;

            object SfxSettings = null;

            try
            {
                var lAss = Assembly.Load("BtrieveConnection");

                foreach (var typ in lAss.GetTypes())
                {
                    if (typ.Name == "Suffix")
                    {
                        SfxSettings = Activator.CreateInstance(typ);

                        foreach (var prop in SfxSettings.GetType().GetProperties())
                        {
                            if (prop.Name == "MpsExePath")
                            {
                                prop.SetValue(SfxSettings, MPSExePath, null);
                                break;
                            }
                        }

                        foreach (var prop in SfxSettings.GetType().GetMethods())
                        {
                            // LoadSuffixes runs before the properties are read below, so the
                            // fields receive what the object holds after loading.
                            if (prop.Name == "LoadSuffixes")
                            {
                                prop.Invoke(SfxSettings, null);
                            }
                        }

                        foreach (var prop in SfxSettings.GetType().GetProperties())
                        {
                            // The string casts throw if a property holds another type. A null
                            // value is stored as null, so the getters can then return null instead
                            // of empty.
                            if (prop.Name == "StdSuffixes")
                                stdSuffixes = (string)prop.GetValue(SfxSettings, null);

                            if (prop.Name == "Suffixes")
                                suffixes = (string)prop.GetValue(SfxSettings, null);
                        }
                    }
                }

                // Teardown runs only when a Suffix object was created. If no type named Suffix
                // exists, the fields keep their earlier values and nothing is logged.
                if (SfxSettings != null)
                {
                    var cmds = SfxSettings.GetType().GetMethods();
                    foreach (var prop in cmds)
                    {
                        if (prop.Name == "RemoveObjects")
                            prop.Invoke(SfxSettings, null);
                    }

                    foreach (var prop in cmds)
                    {
                        if (prop.Name == "Dispose")
                            prop.Invoke(SfxSettings, null);
                    }
                }                
            }
            catch (Exception ex)
            {
                if (File.Exists(AppDomain.CurrentDomain.BaseDirectory + "PathLog.txt"))
                {
                    using (StreamWriter sw = new StreamWriter(AppDomain.CurrentDomain.BaseDirectory + "PathLog.txt", true))
                    {
                        sw.WriteLine((DateTime.Now).ToString() + " - ERROR [BtrieveManager][SetSuffixes] : " + ex.ToString());
                    }
                }

                WriteToBtrErrorLog(DateTime.Now.ToString() + " " + ex.ToString());
            }
        }

        /// <summary>
        /// Same pattern as SetSuffixes with the Jurisdiction type: MpsExePath is set, LoadTowns
        /// runs, then the Towns property is copied into the field that GetTowns returns.
        /// </summary>
        public void SetTowns()
        {
            var mpsExePath = string.Empty;

            object jurSettings = null;

            try
            {
                var lAss = Assembly.Load("BtrieveConnection");

                foreach (var typ in lAss.GetTypes())
                {
                    if (typ.Name == "Jurisdiction")
                    {
                        jurSettings = Activator.CreateInstance(typ);

                        foreach (var prop in jurSettings.GetType().GetProperties())
                        {
                            if (prop.Name == "MpsExePath")
                            {
                                prop.SetValue(jurSettings, MPSExePath, null);
                                break;
                            }
                        }

                        foreach (var prop in jurSettings.GetType().GetMethods())
                        {
                            if (prop.Name == "LoadTowns")
                            {
                                prop.Invoke(jurSettings, null);
                            }
                        }

                        foreach (var prop in jurSettings.GetType().GetProperties())
                        {
                            // Read only after LoadTowns has run. A failure before this point
                            // leaves towns at its previous value.
                            if (prop.Name == "Towns")
                                towns = (string)prop.GetValue(jurSettings, null);
                        }
                    }
                }

                if (jurSettings != null)
                {
                    var cmds = jurSettings.GetType().GetMethods();
                    foreach (var prop in cmds)
                    {
                        if (prop.Name == "RemoveObjects")
                            prop.Invoke(jurSettings, null);
                    }

                    foreach (var prop in cmds)
                    {
                        if (prop.Name == "Dispose")
                            prop.Invoke(jurSettings, null);
                    }
                }
            }
            catch (Exception ex)
            {
                if (File.Exists(AppDomain.CurrentDomain.BaseDirectory + "PathLog.txt"))
                {
                    using (StreamWriter sw = new StreamWriter(AppDomain.CurrentDomain.BaseDirectory + "PathLog.txt", true))
                    {
                        sw.WriteLine((DateTime.Now).ToString() + " - ERROR [BtrieveManager][SetTowns] : " + ex.ToString());
                    }
                }

                WriteToBtrErrorLog(DateTime.Now.ToString() + " " + ex.ToString());
            }
        }

        /// <summary>
        /// Appends one line to BTRMessage.log under the process's current directory, which can
        /// differ from the application base directory used for PathLog.txt. Every exception is
        /// swallowed, so logging from inside the callers' catch blocks never throws a second time.
        /// </summary>
        private static void WriteToBtrErrorLog(string msg)
        {
            try
            {
                // Built by concatenation with a backslash, so the path uses Windows separators.
                string logFilePath = Environment.CurrentDirectory + "\\BTRMessage.log";

                if (!File.Exists(logFilePath))
                {
                    // File.Create returns an open stream. Disposing it at once releases the
                    // handle, so it does not block the FileStream opened below.
                    using (var fs = File.Create(logFilePath))
                    {
                    }                    
                }               

                if (File.Exists(logFilePath))
                {
                    try
                    {
                        // AppendData is the only right requested, so this handle can add to the
                        // file but not overwrite it. FileShare.Write lets other handles open the
                        // file for writing at the same time.
                        using (var fStream = new FileStream(logFilePath, FileMode.Open, FileSystemRights.AppendData, FileShare.Write,
                            4096, FileOptions.None))
                        {
                            using (var sw = new StreamWriter(fStream))
                            {
                                // Disposing the StreamWriter flushes the line and closes the
                                // FileStream beneath it.
                                sw.WriteLine(msg);
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        string wer = ex.Message;
                    }
                }
            }
            catch (Exception)
            {
            }
        }
    }
}
