using System;
using System.Collections.Generic;
using System.Windows.Forms;
using QuaveVik.Zalvero.State.Generic.Business.ZALVERO.Helpers;
using QuaveVik.Zalvero.State.Generic.CommonUtils.COMMON;
using QuaveVik.Zalvero.State.Generic.Host.MVP.MODELS.ZALVERO;
using QuaveVik.Zalvero.State.Generic.Host.MVP.PRESENTERS.ZALVERO;
using QuaveVik.Zalvero.State.Generic.Host.MVP.SERVICES.ZALVERO;
using QuaveVik.Zalvero.State.Generic.Host.MVP.VIEWS.ZALVERO.INTERFACES;
using QuaveVik.Zalvero.State.Generic.TraceListener.EventArgs;
using QuaveVik.Zalvero.State.Generic.WeakEvents;
using QuaveVik.Zalvero.State.Generic.WeakEvents.Interfaces;

namespace QuaveVik.Zalvero.State.Generic.Host.MVP.VIEWS.ZALVERO.INTERFACES
{
    public interface INcicHitView
    {
        ListView LvNcicHits { get; set; }
        string EnableNcicHit { get; set; }
        string FullName { get; set; }
        string Sex { get; set; }
        string Race { get; set; }
        string FullDOB { get; set; }
        string DobMmYyyy { get; set; }
        string MessageServerID { get; set; }
        bool DefaultsUsed { get; set; }
        bool IsDirty { get; }
        void SaveHitList();
    }
}
