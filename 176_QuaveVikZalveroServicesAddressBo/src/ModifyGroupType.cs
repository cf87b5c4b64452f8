using System.Runtime.Serialization;

namespace QuaveVik.Zalvero.Services.ServiceContracts.AddressBook.Enums
{
    /// <summary>
    /// How ModifyGroup / ModifyContactWithinGroup / ModifyGroupWithinGroup change a group
    /// (021's AddressBookServiceProxy.ModifyGroupType is its client copy, which names Create
    /// and Delete by their wire names Add and Remove).
    /// </summary>
    [DataContract]
    public enum ModifyGroupType
    {
        [EnumMember(Value = "Add")]
        Create,

        [EnumMember(Value = "Remove")]
        Delete,

        [EnumMember]
        Update,
    }
}
