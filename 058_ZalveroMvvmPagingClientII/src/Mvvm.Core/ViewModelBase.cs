// Zalvero.Mvvm.Core: the MVVM framework the WPF clients (003, 058) derive from; written from their callers.
// 003's project compiles this folder too.
using System;
using System.ComponentModel;

namespace Zalvero.Mvvm.Core
{
    /// <summary>
    /// Base of every view model: property change notice, display name, the close-workspace event
    /// and the services the view models resolve.
    /// </summary>
    public abstract class ViewModelBase : INotifyPropertyChanged, IDisposable
    {
        private static readonly ServiceProvider serviceProvider = new ServiceProvider();
        private static readonly ILogger logger = new Logger();
        private string displayName;
        private SimpleCommand closeActivePopUpCommand;

        static ViewModelBase()
        {
            serviceProvider.Add(typeof(IMessageBoxService), new WPFMessageBoxService());
            serviceProvider.Add(typeof(IUIVisualizerService), new WPFUIVisualizerService());
        }

        protected ViewModelBase()
        {
            Mediator.Instance.Register(this);
        }

        public static ServiceProvider ServiceProvider
        {
            get { return serviceProvider; }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>Raised when the workspace asks its owner to close it.</summary>
        public event EventHandler<EventArgs> CloseWorkSpace;

        protected ILogger Logger
        {
            get { return logger; }
        }

        /// <summary>Raised when the view model asks the popup showing it to close.</summary>
        public event EventHandler<UICompletedEventArgs> CloseRequest;

        /// <summary>Closes the popup window this view model is shown in; a bool parameter is its result.</summary>
        public SimpleCommand CloseActivePopUpCommand
        {
            get
            {
                if (closeActivePopUpCommand == null)
                    closeActivePopUpCommand = new SimpleCommand
                    {
                        ExecuteDelegate = x =>
                        {
                            EventHandler<UICompletedEventArgs> handler = CloseRequest;
                            if (handler != null)
                                handler(this, new UICompletedEventArgs { State = this, Result = x as bool? });
                        }
                    };
                return closeActivePopUpCommand;
            }
        }

        public Mediator Mediator
        {
            get { return Mediator.Instance; }
        }

        public virtual string DisplayName
        {
            get { return displayName; }
            set { displayName = value; NotifyPropertyChanged("DisplayName"); }
        }

        /// <summary>Whether the workspace's tab may be closed by the user.</summary>
        public bool IsCloseable { get; set; }

        protected T Resolve<T>()
        {
            return serviceProvider.Resolve<T>();
        }

        protected void NotifyPropertyChanged(string propertyName)
        {
            NotifyPropertyChanged(new PropertyChangedEventArgs(propertyName));
        }

        protected void NotifyPropertyChanged(PropertyChangedEventArgs args)
        {
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
                handler(this, args);
        }

        protected void OnCloseWorkSpace()
        {
            EventHandler<EventArgs> handler = CloseWorkSpace;
            if (handler != null)
                handler(this, EventArgs.Empty);
        }

        public virtual void Dispose()
        {
        }
    }
}
