// Zalvero.Mvvm.Core: runs a view model command when a control raises a routed event, handing it
// EventParameters (the sender and the event's arguments).
using System;
using System.Linq;
using System.Windows;
using System.Windows.Input;

namespace Zalvero.Mvvm.Core
{
    public static class SingleEventCommand
    {
        public static readonly DependencyProperty TheCommandToRunProperty =
            DependencyProperty.RegisterAttached("TheCommandToRun", typeof(ICommand), typeof(SingleEventCommand), new PropertyMetadata(null));

        public static readonly DependencyProperty RoutedEventNameProperty =
            DependencyProperty.RegisterAttached("RoutedEventName", typeof(string), typeof(SingleEventCommand), new PropertyMetadata(null, OnRoutedEventNameChanged));

        public static ICommand GetTheCommandToRun(DependencyObject d) { return (ICommand)d.GetValue(TheCommandToRunProperty); }
        public static void SetTheCommandToRun(DependencyObject d, ICommand value) { d.SetValue(TheCommandToRunProperty, value); }
        public static string GetRoutedEventName(DependencyObject d) { return (string)d.GetValue(RoutedEventNameProperty); }
        public static void SetRoutedEventName(DependencyObject d, string value) { d.SetValue(RoutedEventNameProperty, value); }

        private static void OnRoutedEventNameChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            UIElement element = d as UIElement;
            string name = e.NewValue as string;
            if (element == null || name == null)
                return;
            RoutedEvent routedEvent = EventManager.GetRoutedEvents()
                .FirstOrDefault(r => r.Name == name && r.OwnerType.IsAssignableFrom(d.GetType()));
            if (routedEvent == null)
                return;
            Runner runner = new Runner(d);
            element.AddHandler(routedEvent, Delegate.CreateDelegate(routedEvent.HandlerType, runner, typeof(Runner).GetMethod("Run")));
        }

        private class Runner
        {
            private readonly DependencyObject element;

            public Runner(DependencyObject element)
            {
                this.element = element;
            }

            public void Run(object sender, RoutedEventArgs e)
            {
                ICommand command = GetTheCommandToRun(element);
                EventParameters parameters = new EventParameters(sender, e);
                if (command != null && command.CanExecute(parameters))
                    command.Execute(parameters);
            }
        }
    }
}
