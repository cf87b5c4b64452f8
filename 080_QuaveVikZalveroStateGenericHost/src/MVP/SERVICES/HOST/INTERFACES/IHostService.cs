using System;
using System.Diagnostics;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.State.Generic.CommonUtils.COMMON;
using QuaveVik.Zalvero.State.Generic.Host.MVP.MODELS.HOST;
using QuaveVik.Zalvero.State.Generic.Host.MVP.SERVICES.HOST.INTERFACES;
using QuaveVik.Zalvero.State.Generic.TraceListener.EventArgs;
using QuaveVik.Zalvero.State.Generic.WeakEvents;
using QuaveVik.Zalvero.State.Generic.WeakEvents.Interfaces;

namespace QuaveVik.Zalvero.State.Generic.Host.MVP.SERVICES.HOST.INTERFACES
{
    public interface IHostService
    {
        bool SaveRecord(HostModel hostModel);
        HostModel LoadRecord(string settingID);
    }
}
