namespace QuaveVik.Zalvero.Mail.MailBLClient.AddressBookServiceProxy
{
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name = "ModifyGroupType", Namespace = "http://schemas.datacontract.org/2004/07/QuaveVik.Zalvero.Services.ServiceContracts.AddressBook.Enums")]
    public enum ModifyGroupType
    {

        /// <remarks/>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Add,

        /// <remarks/>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Remove,

        /// <remarks/>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Update,
    }
}
