// Stand-in for the WPF Toolkit's calendar (WPFToolkit.dll, Microsoft.Windows.Controls): the WPF 4 calendar,
// which grew out of it, raising its display-mode change with the toolkit's own mode types.
using System;
using System.Windows;

namespace Microsoft.Windows.Controls
{
    public enum CalendarMode
    {
        Month,
        Year,
        Decade
    }

    public class CalendarModeChangedEventArgs : RoutedEventArgs
    {
        public CalendarModeChangedEventArgs(CalendarMode oldMode, CalendarMode newMode)
        {
            OldMode = oldMode;
            NewMode = newMode;
        }

        public CalendarMode OldMode { get; private set; }
        public CalendarMode NewMode { get; private set; }
    }

    public class Calendar : System.Windows.Controls.Calendar
    {
        public new event EventHandler<CalendarModeChangedEventArgs> DisplayModeChanged;

        public Calendar()
        {
            base.DisplayModeChanged += (sender, e) =>
            {
                EventHandler<CalendarModeChangedEventArgs> handler = DisplayModeChanged;
                if (handler != null)
                    handler(this, new CalendarModeChangedEventArgs((CalendarMode)e.OldMode, (CalendarMode)e.NewMode));
            };
        }
    }
}
