/*
 * Carries one selection change to a handler. It holds either a contact or a contact group: each
 * setter clears the other, so the last one set wins. It also holds an item type that starts as
 * Unknown.
 */
using System;
using Zalvero.Mvvm.Paging.ClientII.HelperClasses;

namespace Zalvero.Mvvm.Paging.ClientII.MyEventArgs
{
  public partial class SelectedItemChangedEventArgs : EventArgs
  {
    #region Private Data Members
    private PagingContact contact;
    private PagingContactGroup contactGroup;
    #endregion
    #region Public Properties
    public PagingContact Contact
    {
      get
      {
        return contact;
      }
      set
      {
        // Clearing the group keeps the two selections exclusive.
        contact = value;
        contactGroup = null;
      }
    }
    public PagingContactGroup ContactGroup
    {
      get
      {
        return contactGroup;
      }
      set
      {
        contact = null;
        contactGroup = value;
      }
    }
    public SelectedItemType ItemType
    {
      get
      {
        return itemType;
      }
      set
      {
        itemType = value;
      }
    }
    #endregion

    private SelectedItemType itemType = SelectedItemType.Unknown;
  }
}
