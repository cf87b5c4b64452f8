/*
 * Declares the handler signature for events carrying SelectedItemChangedEventArgs.
 */
namespace Zalvero.Mvvm.Paging.ClientII.MyEventArgs
{
    public delegate void SelectedItemChangedEventHandler(object sender, SelectedItemChangedEventArgs e);
}
