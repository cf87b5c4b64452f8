using System;

namespace Zalvero.Mvvm.Paging.ClientII.MyEventArgs
{
    /// <summary>
    /// Used to communicate TextChanged events from Banner,UI to the Dispatch Control Host
    /// Accommodates the notification method when a field is changed thru the Edit Dialog
    /// rather than within relevant control
    /// </summary>
    public partial class TextChangedEventArgs : EventArgs
    {
        /// <summary> The MetaDataItem that is being affected by the Remote Edit Dialog </summary>
        public object ItemToChange { get; private set; }

        /// <summary> The new value of the field that is being changed by the Remote Edit Dialog </summary>
        public string NewText { get; private set; }


    }
}
