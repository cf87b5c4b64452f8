using System;

namespace DorriTor
{
    // The form's thread hand-offs: timer threads pass label and text updates to the form's thread through these.
    public delegate void UpdateStatusDelegate();
    public delegate void ShowTextDelegate(string Text);
    public delegate void UpdateZALVEROConnectionDelegate(string CurrentStatus);
    public delegate void UpdateNAStatusDelegate();
    public delegate void UpdateNCICStatusDelegate();
    public delegate void UpdateWantedStatusDelegate();
    public delegate void UpdateDMVStatusDelegate();
    public delegate void UpdatePerfCountDelegate();
    public delegate void UpdatePollIntervalDelegate();
}
