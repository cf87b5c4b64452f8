using System;
using System.Threading;
using System.Windows.Forms;

// The one thread that runs every window of this test process. Mono's WinForms hands what is posted to a window
// thread (a BackgroundWorker's completion, SynchronizationContext.Post) to the thread that made the first control
// of the process, for as long as the process lives: a window on any later thread would never get them.
public static class UiThread
{
    static readonly Control Marshal = Start();

    static Control Start()
    {
        Control marshal = null;
        ManualResetEvent ready = new ManualResetEvent(false);
        Thread thread = new Thread(() => { marshal = new Control(); marshal.CreateControl(); ready.Set(); Application.Run(); }) { IsBackground = true };
        thread.SetApartmentState(ApartmentState.STA);
        thread.Start();
        ready.WaitOne();
        return marshal;
    }

    public static void Run(Action action)
    {
        On(() => { action(); return null; });
    }

    // Runs code on the thread and hands back its result; its exception is thrown again here.
    public static object On(Func<object> code)
    {
        object result = null;
        Exception error = null;
        Marshal.Invoke((MethodInvoker)delegate { try { result = code(); } catch (Exception e) { error = e; } });
        if (error != null) throw new Exception(error.Message, error);
        return result;
    }
}
