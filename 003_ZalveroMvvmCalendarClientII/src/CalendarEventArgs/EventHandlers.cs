namespace Zalvero.Mvvm.Calendar.ClientII.CalendarEventArgs
{
    public delegate void SelectedListBoxItemChangedEventHandler(object sender, SelectedListBoxItemChangedEventArgs e);
    public delegate void SelectedTreeViewItemChangedEventHandler(object sender, SelectedTreeViewItemChangedEventArgs e);
    public delegate void SelectedAppointmentChangedEventHandler(object sender, SelectedAppointmentChangedEventArgs e);
    public delegate void CalnedarModeChangedEventHandler(object sender, Microsoft.Windows.Controls.CalendarModeChangedEventArgs e);
}
