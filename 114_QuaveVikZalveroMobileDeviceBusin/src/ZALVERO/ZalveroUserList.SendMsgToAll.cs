using System;
using System.Diagnostics;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.State.Generic.TraceListener.EventArgs;

namespace QuaveVik.Zalvero.MobileDevice.Business.ZALVERO
{
    public partial class ZalveroUserList
    {
        /// <summary>
        /// Sends the message to every row of the user list, along that row's own headers, leaving out rows whose
        /// ID1 is skipID1 or whose device ORI is skipDeviceORI (blank skips none). Returns false if any send throws.
        /// </summary>
        public bool SendMsgToAll(ZalveroMessageType messageType, string message, string skipID1, string skipDeviceORI)
        {
            bool success = true;
            for (int i = 1; i <= _userList.ListItems.Count; i++)
            {
                try
                {
                    JalvoLix.DOItem doItem = _userList.ListItems[i];
                    if ((!string.IsNullOrEmpty(skipID1) && doItem.get_SubItem(culID1).Trim() == skipID1.Trim())
                        || (!string.IsNullOrEmpty(skipDeviceORI) && doItem.get_SubItem(culDeviceORI).Trim() == skipDeviceORI.Trim()))
                    {
                        continue;
                    }
                    MsgZALVEROMessageString fromMsgZALVEROMessageString = ZalveroMsgProcessor.InitReplyMessage(Convert.ToString(_msgUtils.GetNextMessageNumber()), messageType,
                                                    ZalveroMsgPriorityLevelType.Low, ZalveroInterfaceSettingsStruct.MsgIntStateORI,
                                                    ZalveroInterfaceSettingsStruct.RoutingAgency, ZalveroInterfaceSettingsStruct.MsgIntWksID);
                    fromMsgZALVEROMessageString.VarPortion = message;
                    ZalveroMsgProcessor.SetMsgHeaderCol(doItem.get_SubItem(culMsgProcessorCol));
                    ZalveroMsgProcessor.SendMessageToServer(ZalveroInterfaceSettingsStruct.MsgStartDelim, ZalveroMsgProcessor.ProcessReplyHeaders(fromMsgZALVEROMessageString).tRecBuffer, ZalveroInterfaceSettingsStruct.MsgEndDelim);
                }
                catch (Exception ex)
                {
                    _eventBoard.PostEvent(this, new TraceWriteEventArgs("ZalveroUserList", "SendMsgToAll - Exception", ex.ToString(), TraceLevel.Error));
                    success = false;
                }
            }
            return success;
        }
    }
}
