using System;
using System.Windows.Forms;
using System.Drawing;
using System.Threading;
using System.Runtime.InteropServices;
using Microsoft.Win32;
using QuaveVik.Zalvero.State.Generic.Business;
using QuaveVik.Zalvero.State.Generic.CommonUtils.COMMON;
using QuaveVik.Zalvero.State.Generic.CommonUtils.HOST;
using QuaveVik.Zalvero.State.Generic.Host.MVP.VIEWS.HOST.INTERFACES;
using QuaveVik.Zalvero.State.Generic.Host.MVP.PRESENTERS.HOST;
using QuaveVik.Zalvero.State.Generic.Host.MVP.MODELS.HOST;
using QuaveVik.Zalvero.State.Generic.Host.MVP.SERVICES.HOST;
using QuaveVik.Zalvero.State.Generic.Host.MVP.VIEWS.ZALVERO;
using QuaveVik.Zalvero.Mps.Interfaces.Host.Helpers;
using QuaveVik.Zalvero.State.Generic.StatesLibrary.STATEDEFINITIONS.GALROTIX.Mvp.Views;
using QuaveVik.Zalvero.State.Generic.StatesLibrary.STATEDEFINITIONS.COLLECTV2.Mvp.Views;
using QuaveVik.Zalvero.State.Generic.StatesLibrary.STATEDEFINITIONS.DMPP2020.Mvp.Views;
using QuaveVik.Zalvero.State.Generic.TraceListener.MVP.VIEWS;
using QuaveVik.Zalvero.State.Generic.TraceListener.EventArgs;
using QuaveVik.Zalvero.State.Generic.WeakEvents.Events;
using QuaveVik.Zalvero.State.Generic.WeakEvents;
using QuaveVik.Zalvero.State.Generic.WeakEvents.Interfaces;
using QuaveVik.Zalvero.Business.Common.InterfaceStatus;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Util.Log;
using QuaveVik.Zalvero.Common;
using QuaveVik.Zalvero.Common.DataAccess;

namespace QuaveVik.Zalvero.State.Generic.Host.MVP.VIEWS.HOST.INTERFACES
{
    public interface IHostView
    {
        string State { get; set; }
        string AutoStart { get; set; }
        string InterfaceStatus { get; set; }
        string ClientType { get; set; }
        string ClientFormat { get; set; }
        string ClientVersion { get; set; }
        string StateProtocol { get; set; }
        string StateVersion { get; set; }
        string MpsPath { get; set; }
        bool IsDirty { get; }
        bool Login();
    }
}
