// Zalvero.Mvvm.Core: runs a task off the UI thread and hands its result to a completion action on it.
using System;
using System.ComponentModel;

namespace Zalvero.Mvvm.Core
{
    public class BackgroundTaskManager<T>
    {
        private readonly Func<T> taskFunc;
        private readonly Action<T> completionAction;

        public BackgroundTaskManager(Func<T> taskFunc, Action<T> completionAction)
        {
            this.taskFunc = taskFunc;
            this.completionAction = completionAction;
        }

        public void RunBackgroundTask()
        {
            BackgroundWorker worker = new BackgroundWorker();
            worker.DoWork += (s, e) => e.Result = taskFunc();
            worker.RunWorkerCompleted += (s, e) =>
            {
                if (e.Error != null)
                    new Logger().Log(LogType.Error, e.Error.ToString());
                else if (completionAction != null)
                    completionAction((T)e.Result);
            };
            worker.RunWorkerAsync();
        }
    }
}
