using QuaveVik.Zalvero.State.Generic.CommonUtils.COMMON;

// The installation environment (Utils: QuasaLin, settings, officers) that each presenter, service, view and the
// switch manager is handed in its constructor and reads through _utils.

namespace QuaveVik.Zalvero.State.Generic.Host.MANAGERS.ZALVERO
{
    public partial class ZalveroSwitchManager
    {
        private Utils _utils;
    }
}

namespace QuaveVik.Zalvero.State.Generic.Host.MVP.PRESENTERS.HOST
{
    public partial class HostPresenter
    {
        private Utils _utils;
    }
}

namespace QuaveVik.Zalvero.State.Generic.Host.MVP.PRESENTERS.ZALVERO
{
    public partial class AdminMessagePresenter
    {
        private Utils _utils;
    }
    public partial class BlankCorrelationIDPresenter
    {
        private Utils _utils;
    }
    public partial class NcicHitPresenter
    {
        private Utils _utils;
    }
    public partial class PrinterSetupPresenter
    {
        private Utils _utils;
    }
    public partial class StateHitPresenter
    {
        private Utils _utils;
    }
    public partial class SupportedAgenciesPresenter
    {
        private Utils _utils;
    }
    public partial class SupportedMessagesPresenter
    {
        private Utils _utils;
    }
    public partial class SwitchConnectionPresenter
    {
        private Utils _utils;
    }
}

namespace QuaveVik.Zalvero.State.Generic.Host.MVP.SERVICES.HOST
{
    public partial class HostService
    {
        private Utils _utils;
    }
}

namespace QuaveVik.Zalvero.State.Generic.Host.MVP.SERVICES.ZALVERO
{
    public partial class AdminMessageService
    {
        private Utils _utils;
    }
    public partial class BlankCorrelationIDService
    {
        private Utils _utils;
    }
    public partial class NcicHitService
    {
        private Utils _utils;
    }
    public partial class PrinterSetupService
    {
        private Utils _utils;
    }
    public partial class StateHitService
    {
        private Utils _utils;
    }
    public partial class SupportedAgenciesService
    {
        private Utils _utils;
    }
    public partial class SupportedMessagesService
    {
        private Utils _utils;
    }
    public partial class SwitchConnectionService
    {
        private Utils _utils;
    }
}

namespace QuaveVik.Zalvero.State.Generic.Host.MVP.VIEWS.HOST
{
    public partial class HostView
    {
        private Utils _utils;
    }
}

namespace QuaveVik.Zalvero.State.Generic.Host.MVP.VIEWS.ZALVERO
{
    public partial class NcicHitView
    {
        private Utils _utils;
    }
    public partial class PrinterSetupView
    {
        private Utils _utils;
    }
    public partial class StateHitView
    {
        private Utils _utils;
    }
    public partial class SupportedAgenciesView
    {
        private Utils _utils;
    }
    public partial class SupportedMessagesView
    {
        private Utils _utils;
    }
    public partial class SwitchConnectionView
    {
        private Utils _utils;
    }
}
