using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using QuaveVik.Zalvero.Common;
using QuaveVik.Zalvero.Common.DataAccess;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.State.Generic.CommonUtils.COMMON;
using QuaveVik.Zalvero.State.Generic.Host.MVP.MODELS.ZALVERO;
using QuaveVik.Zalvero.State.Generic.Host.MVP.SERVICES.ZALVERO.INTERFACES;
using QuaveVik.Zalvero.State.Generic.TraceListener.EventArgs;
using QuaveVik.Zalvero.State.Generic.WeakEvents;
using QuaveVik.Zalvero.State.Generic.WeakEvents.Interfaces;

namespace QuaveVik.Zalvero.State.Generic.Host.MVP.SERVICES.ZALVERO.INTERFACES
{
    public interface IPrinterSetupService
    {
        List<StQryRsp> FindResponses(DateTime startDate, DateTime endDate, string officerID, string correlationID);
        List<StQryRsp> FindResponsesByCorrelationID(string agencyID, string officerID, string correlationID, string msgType, string msgKey, string zalveroMsgKey);
        PrinterSetupModel LoadRecord(string settingID, string moduleID, string useSystem, bool multiAgency, string agencyCode);
        bool SaveRecord(PrinterSetupModel printerSetupModel);
    }
}
