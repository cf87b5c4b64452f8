using System;

namespace Zalvero.Mvvm.Paging.ClientII.MyEventArgs
{
    /// <summary>
    /// Used in conjunction with the <see cref="SelectedItemChangedEventArgs">SelectedItemChangedEventArgs</see> to
    /// help identify which control in the Banner Unit had it's selection changed
    /// </summary>
    public enum SelectedItemType
    {
        /// <summary>Placeholder; <see cref="SelectedItemType">SelectedItemType</see> is undefined</summary>
        [System.ComponentModel.Description("Unknown")] 
        Unknown = 0,

        /// <summary>Used to indicate the source of the EventArg is the Recipient RecipientCollectionField</summary>
        [System.ComponentModel.Description("Recipient Collection")]
        RecipientCollection,

        /// <summary>Used to indicate the source of the EventArg is the Contact ListBoxField</summary>
        [System.ComponentModel.Description("Contact Collection")]
        ContactCollection,
    }

    /// <summary>
    /// Used to communicate SelectedItem changed events from Banner,UI to the Dispatch Control Host.
    /// EventArgs contains an enum <see cref="SelectedItemType">SelectedItemType</see> to indicate
    /// which control (Recipient RecipientCollectionField or Contact ListBoxField) has been affected
    /// and the currently selected item in the pertinent control's SelectedItems collection.
    /// </summary>
    public partial class SelectedItemChangedEventArgs : EventArgs
    {
        /// <summary> Holds the selected item </summary>
        public object SelectedItem { get; private set; }


        /// <summary> Indicates which banner unit control's selected item has been changed </summary>
        public SelectedItemType ControlType { get; private set; }
   }
}
