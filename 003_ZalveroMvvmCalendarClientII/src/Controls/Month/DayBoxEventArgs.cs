using System;

namespace Zalvero.Mvvm.Calendar.ClientII.Controls.Month
{
    /// <summary>
    /// The day a click in the month grid picked.
    /// </summary>
    public struct DayBoxEventArgs
    {
        public DateTime theDate;
    }
}
