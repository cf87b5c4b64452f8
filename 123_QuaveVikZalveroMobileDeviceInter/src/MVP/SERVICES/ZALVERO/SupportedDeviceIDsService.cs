/*
 * Maintains mobile device records in the MDEVICE database through MDeviceDALC, and each method
 * opens its own data-access object. SaveRecord writes a record built from the model; if a list row
 * is selected, the stored record behind that row is first reloaded for its created stamps and
 * deleted. DeleteRecord and LoadRecord work from a device ID. LoadAllRecordsByAgency reads the
 * system code, the registration serial number and the mobile-device license count, lists matching
 * devices into the model's list view, and traces an error when active devices exceed the count.
 * Every method catches exceptions, traces them on the event board and returns false or a partly
 * filled model.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Windows.Forms;

using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Common.DataAccess;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Business.Common;
using QuaveVik.Zalvero.State.Generic.WeakEvents;
using QuaveVik.Zalvero.State.Generic.WeakEvents.Interfaces;
using QuaveVik.Zalvero.State.Generic.CommonUtils.COMMON;
using QuaveVik.Zalvero.State.Generic.DataAccess.COMMON;
using QuaveVik.Zalvero.State.Generic.TraceListener.EventArgs;
using QuaveVik.Zalvero.MobileDevice.InterfaceHost.MVP.SERVICES.ZALVERO.INTERFACES;
using QuaveVik.Zalvero.MobileDevice.InterfaceHost.MVP.MODELS.ZALVERO;

namespace QuaveVik.Zalvero.MobileDevice.InterfaceHost.MVP.SERVICES.ZALVERO
{
    public class SupportedDeviceIDsService : ISupportedDeviceIDsService, IEventBoardSubscriber
    {
        private ZalveroSettings _zalveroSettings;
        private EventBoard _eventBoard;
        private bool _traceOn;
        private Utils _utils;

        public SupportedDeviceIDsService(Utils utils, EventBoard eventBoard)
        {
            _eventBoard = eventBoard;
            _eventBoard.AddSubscriber(this);
            _utils = utils;
            _zalveroSettings = new ZalveroSettings(_eventBoard, _utils.QuasaLin.StartingPath);
        }

        public void EventBoard_EventPosted(object sender, System.EventArgs e)
        {
            if (e is TraceOnEventArgs)
            {
                OnTraceOn(sender, (TraceOnEventArgs)e);
            }
        }

        protected void OnTraceOn(object sender, TraceOnEventArgs e)
        {
            _traceOn = e.TraceOn;
        }

        /// <summary>
        /// Returns the result of the last data step. A failed lookup or delete sets false, but
        /// InsertOrUpdate still runs, and its result is what comes back.
        /// </summary>
        public bool SaveRecord(SupportedDeviceIDsModel supportedDeviceIDsModel)
        {
            bool result = true;
            try
            {
                using (MDeviceDALC deviceDalc = new MDeviceDALC(_utils.QuasaLin.FullDB("MDEVICE", true, false, ""), " ", true, BtrFileMode.Normal, -1, " "))
                {
                    MDevice device = new MDevice();

                    // A ListViewIndex of -1 means no row is selected, so the model is written as
                    // it stands. Otherwise the row's Tag holds the stored record buffer: it is
                    // reloaded, its created stamps are kept, and it is deleted before the new
                    // record is written. If the device ID was edited, this deletes the record
                    // under the old ID and writes one under the new ID.
                    if (supportedDeviceIDsModel.ListViewIndex > -1)
                    {
                        // The Tag must be a string record buffer, as LoadAllRecordsByAgency sets
                        // it. An index outside the list throws and is traced, and the method
                        // returns false.
                        device.tRecBuffer = (string)supportedDeviceIDsModel.LvSupportedDeviceIDs.Items[supportedDeviceIDsModel.ListViewIndex].Tag;
                        result = deviceDalc.Get(ref device, (short)0);
                        if (result)
                        {
                            // The stored stamps overwrite the model's, so the rewritten record
                            // keeps its original creation date, user and time.
                            supportedDeviceIDsModel.CreatedDate = device.CreatedDate;
                            supportedDeviceIDsModel.CreatedID = device.CreatedID;
                            supportedDeviceIDsModel.CreatedTime = device.CreatedTime;

                            result = deviceDalc.Delete(device, (short)0);
                            // Clearing the buffer stops fields of the deleted record from carrying
                            // into the one built below.
                            device.tClearRec();
                        }
                    }

                    // Each field is taken from the model with null or empty mapped to "", so no
                    // null reaches the record.
                    device.DeviceID = string.IsNullOrEmpty(supportedDeviceIDsModel.DeviceID) ? "" : supportedDeviceIDsModel.DeviceID;
                    device.Description = string.IsNullOrEmpty(supportedDeviceIDsModel.DeviceIDDesc) ? "" : supportedDeviceIDsModel.DeviceIDDesc;
                    device.CreatedDate = string.IsNullOrEmpty(supportedDeviceIDsModel.CreatedDate) ? "" : supportedDeviceIDsModel.CreatedDate;
                    device.CreatedID = string.IsNullOrEmpty(supportedDeviceIDsModel.CreatedID) ? "" : supportedDeviceIDsModel.CreatedID;
                    device.CreatedTime = string.IsNullOrEmpty(supportedDeviceIDsModel.CreatedTime) ? "" : supportedDeviceIDsModel.CreatedTime;
                    device.ModifiedDate = string.IsNullOrEmpty(supportedDeviceIDsModel.ModifiedDate) ? "" : supportedDeviceIDsModel.ModifiedDate;
                    device.ModifiedID = string.IsNullOrEmpty(supportedDeviceIDsModel.ModifiedID) ? "" : supportedDeviceIDsModel.ModifiedID;
                    device.ModifiedTime = string.IsNullOrEmpty(supportedDeviceIDsModel.ModifiedTime) ? "" : supportedDeviceIDsModel.ModifiedTime;
                    // ActiveYN defaults to "Y" when empty, so a device saved without the flag
                    // counts as active in LoadAllRecordsByAgency.
                    device.ActiveYN = string.IsNullOrEmpty(supportedDeviceIDsModel.ActiveYN) ? "Y" : supportedDeviceIDsModel.ActiveYN;
                    device.LicenseType = string.IsNullOrEmpty(supportedDeviceIDsModel.LicenseType) ? "" : supportedDeviceIDsModel.LicenseType;
                    device.SerialNum = string.IsNullOrEmpty(supportedDeviceIDsModel.SerialNum) ? "" : supportedDeviceIDsModel.SerialNum;
                    device.SystemCode = string.IsNullOrEmpty(supportedDeviceIDsModel.SystemCode) ? "" : supportedDeviceIDsModel.SystemCode;
                    short structCodes = 0;

                    result = deviceDalc.InsertOrUpdate(device, structCodes);
                    deviceDalc.Dispose();
                }
            }
            catch (Exception ex)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("SupportedDeviceIDsService", "SaveRecord - Exception", ex.ToString(), TraceLevel.Error));
                result = false;
            }
            return result;
        }

        /// <summary>
        /// A null or empty DeviceID returns false without opening the database. Only DeviceID and
        /// Description are set, and the delete passes the same structCodes value, 2, that
        /// LoadRecord uses when looking a record up from DeviceID alone.
        /// </summary>
        public bool DeleteRecord(SupportedDeviceIDsModel supportedDeviceIDsModel)
        {
            bool result = true;
            if (string.IsNullOrEmpty(supportedDeviceIDsModel.DeviceID))
            {
                result = false;
            }
            else
            {
                try
                {
                    using (MDeviceDALC deviceDalc = new MDeviceDALC(_utils.QuasaLin.FullDB("MDEVICE", true, false, ""), " ", true, BtrFileMode.Normal, -1, " "))
                    {
                        MDevice device = new MDevice();
                        device.DeviceID = string.IsNullOrEmpty(supportedDeviceIDsModel.DeviceID) ? "" : supportedDeviceIDsModel.DeviceID;
                        device.Description = string.IsNullOrEmpty(supportedDeviceIDsModel.DeviceIDDesc) ? "" : supportedDeviceIDsModel.DeviceIDDesc;
                        short structCodes = 2;
                        result = deviceDalc.Delete(device, structCodes);
                        deviceDalc.Dispose();
                    }
                }
                catch (Exception ex)
                {
                    _eventBoard.PostEvent(this, new TraceWriteEventArgs("SupportedDeviceIDsService", "DeleteRecord - Exception", ex.ToString(), TraceLevel.Error));
                    result = false;
                }
            }
            return result;
        }

        /// <summary>
        /// Returns an empty model when no record matches or the read throws. Fields are copied as
        /// stored, untrimmed, unlike the display columns built in LoadAllRecordsByAgency.
        /// </summary>
        public SupportedDeviceIDsModel LoadRecord(string deviceID)
        {
            SupportedDeviceIDsModel result = new SupportedDeviceIDsModel();
            try
            {
                using (MDeviceDALC deviceDalc = new MDeviceDALC(_utils.QuasaLin.FullDB("MDEVICE", true, false, ""), " ", true, BtrFileMode.Normal, -1, " "))
                {
                    MDevice device = new MDevice();
                    device.DeviceID = deviceID;
                    short structCodes = 2;
                    if (deviceDalc.Get(ref device, structCodes))
                    {
                        result.DeviceID = device.DeviceID;
                        result.DeviceIDDesc = device.Description;
                        result.CreatedDate = device.CreatedDate;
                        result.CreatedID = device.CreatedID;
                        result.CreatedTime = device.CreatedTime;
                        result.ModifiedDate = device.ModifiedDate;
                        result.ModifiedID = device.ModifiedID;
                        result.ModifiedTime = device.ModifiedTime;
                        result.ActiveYN = device.ActiveYN;
                        result.LicenseType = device.LicenseType;
                        result.SerialNum = device.SerialNum;
                        result.SystemCode = device.SystemCode;
                    }
                    deviceDalc.Dispose();
                }
            }
            catch (Exception ex)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("SupportedDeviceIDsService", "LoadRecord - Exception", ex.ToString(), TraceLevel.Error));
            }
            return result;
        }

        /// <summary>
        /// agencyID is not used; devices are selected by license type, system code and serial
        /// number only.
        /// </summary>
        public SupportedDeviceIDsModel LoadAllRecordsByAgency(string agencyID)
        {
            string serialNumber = string.Empty;
            string systemCode = string.Empty;
            int licenseCount = 0;
            SupportedDeviceIDsModel result = new SupportedDeviceIDsModel();

            try
            {
                using (LicenseManager licenseMgr = new LicenseManager(_utils.QuasaLin))
                {
                    // The system code comes from the Code attribute of the current system's enum
                    // value, and it is used both for the license check and as the device filter.
                    systemCode = EnumExtensions.GetAttribute<ZalveroSystem>(PerformEnumerationAttributeField.Code, _utils.QuasaLin.CurrentSystem);
                    licenseMgr.SystemCode = systemCode;

                    // The registration object is disposed right after its number is read; only the
                    // serial number string is kept.
                    using (ZALVERORegistration zalveroReg = new ZALVERORegistration(_utils.QuasaLin.Depart.ZALVERORegString))
                    {
                        serialNumber = zalveroReg.RegistrationNumber;
                        licenseMgr.SerialNumber = serialNumber;
                    }
                    // A failed license check is only traced; the user count is still read and the
                    // listing goes on.
                    if (!licenseMgr.ProcessLicenseAndUserCount(LicenseType.enMobileDevice, _utils.QuasaLin.Disk(10)))
                    {
                        _eventBoard.PostEvent(this, new TraceWriteEventArgs("SupportedDeviceIDsService", "LoadAllRecordsByAgency - ProcessLicenseAndUserCount", licenseMgr.ErrorMsg, TraceLevel.Error));
                    }
                    licenseCount = licenseMgr.UserCount(LicenseType.enMobileDevice);
                }
                // These are set only after the license block, so if it throws, the model keeps its
                // defaults and no devices are listed.
                result.SystemCode = systemCode;
                result.SerialNum = serialNumber;
                result.LicenseCount = licenseCount.ToString();
                // -1 means no row is selected, so a SaveRecord on this model without a picked row
                // skips the reload-and-delete step.
                result.ListViewIndex = -1;

                using (MDeviceDALC deviceDalc = new MDeviceDALC(_utils.QuasaLin.FullDB("MDEVICE", true, false, ""), " ", true, BtrFileMode.Normal, -1, " "))
                {
                    MDevice component = new MDevice();
                    component.LicenseType = EnumExtensions.GetAttribute<LicenseModuleType>(PerformEnumerationAttributeField.Code, LicenseType.enMobileDevice);
                    component.SystemCode = systemCode;
                    component.SerialNum = serialNumber;

                    short structCodes = -1;
                    int activeDevices = 0; //keep track of the number of active devices

                    List<MDevice> devices = deviceDalc.GetList(component, structCodes);
                    for (int i = 0; i < devices.Count; i++) //Trim all strings to get rid of TBBmisc's padding
                    {
                        // Columns are device ID, description and active flag. ID and description
                        // are trimmed for display, while the Tag keeps the full record buffer that
                        // SaveRecord later reloads.
                        ListViewItem newItem = new ListViewItem(new string[] { devices[i].DeviceID.Trim(), devices[i].Description.Trim(), devices[i].ActiveYN });
                        newItem.Tag = devices[i].tRecBuffer;
                        result.LvSupportedDeviceIDs.Items.Add(newItem);
                        // Only an exact "Y" counts as active; "y" or a padded value does not.
                        if (devices[i].ActiveYN == "Y")
                        {
                            activeDevices++;
                        }
                    }
                    // Example: with licenseCount 5 and 6 active devices, an error is traced. With
                    // licenseCount -1 the check is skipped. In either case the full list is
                    // returned.
                    if (activeDevices > licenseCount && licenseCount != -1)
                    {
                        _eventBoard.PostEvent(this, new TraceWriteEventArgs("SupportedDeviceIDsService", "LoadAllRecordsByAgency - Exception", "Number of Existing Defined Mobile Devices: " + activeDevices.ToString() + " Exceeds your license count: " + licenseCount.ToString(), TraceLevel.Error));
                    }
                    deviceDalc.Dispose();
                }
            }
            catch (Exception ex)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("SupportedDeviceIDsService", "LoadAllRecordsByAgency - Exception", ex.ToString(), TraceLevel.Error));
            }
            return result;
        }
    }
}
