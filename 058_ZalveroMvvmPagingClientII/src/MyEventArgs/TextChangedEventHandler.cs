/*
 * Declares the handler signature for events carrying TextChangedEventArgs.
 */
namespace Zalvero.Mvvm.Paging.ClientII.MyEventArgs
{
    public delegate void TextChangedEventHandler(object sender, TextChangedEventArgs e);

}
