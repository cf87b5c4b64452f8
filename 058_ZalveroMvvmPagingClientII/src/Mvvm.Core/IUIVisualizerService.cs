// Zalvero.Mvvm.Core: shows the popup window registered under a key, with a view model as its DataContext.
using System;
using System.Collections.Generic;
using System.Windows;

namespace Zalvero.Mvvm.Core
{
    public class UICompletedEventArgs : EventArgs
    {
        public object State { get; set; }
        public bool? Result { get; set; }
    }

    public interface IUIVisualizerService
    {
        void Register(string key, Type winType);
        bool Show(string key, object state, bool setOwner, EventHandler<UICompletedEventArgs> completedProc);
        bool? ShowDialog(string key, object state);
    }

    public class WPFUIVisualizerService : IUIVisualizerService
    {
        private readonly Dictionary<string, Type> windows = new Dictionary<string, Type>();

        public void Register(string key, Type winType)
        {
            lock (windows)
                windows[key] = winType;
        }

        public bool Show(string key, object state, bool setOwner, EventHandler<UICompletedEventArgs> completedProc)
        {
            Window win = CreateWindow(key, state, false);
            if (win == null)
                return false;
            if (setOwner && Application.Current != null && Application.Current.MainWindow != win)
                win.Owner = Application.Current.MainWindow;
            if (completedProc != null)
                win.Closed += (s, e) => completedProc(this, new UICompletedEventArgs { State = state, Result = win.DialogResult });
            win.Show();
            return true;
        }

        public bool? ShowDialog(string key, object state)
        {
            Window win = CreateWindow(key, state, true);
            if (win == null)
                return false;
            if (Application.Current != null && Application.Current.MainWindow != win)
                win.Owner = Application.Current.MainWindow;
            return win.ShowDialog();
        }

        private Window CreateWindow(string key, object state, bool modal)
        {
            Type winType;
            lock (windows)
                if (!windows.TryGetValue(key, out winType))
                    return null;
            Window win = (Window)Activator.CreateInstance(winType);
            win.DataContext = state;
            ViewModelBase viewModel = state as ViewModelBase;
            if (viewModel != null)
            {
                EventHandler<UICompletedEventArgs> close = null;
                close = (s, e) =>
                {
                    viewModel.CloseRequest -= close;
                    // A dialog takes the result given, which closes it; any other window is closed.
                    if (modal && e.Result.HasValue)
                        win.DialogResult = e.Result;
                    else
                        win.Close();
                };
                viewModel.CloseRequest += close;
            }
            return win;
        }
    }
}
