namespace QuaveVik.Zalvero.ProxyEndPointReader.Proxy {
    using System.Runtime.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="NCICStateType", Namespace="Quavevik.MessageBroker.Request")]
    public enum NCICStateType {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        None,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        AL,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        AK,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        AZ,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        AR,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        CA,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        CO,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        CT,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DE,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DC,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        FL,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        GA,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        HI,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ID,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        IL,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        IN,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        IA,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        KS,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        KY,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        LA,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ME,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        MD,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        MA,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        MI,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        MN,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        MS,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        MO,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        MT,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        NB,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        NV,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        NH,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        NJ,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        NM,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        NY,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        NC,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ND,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        OH,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        OK,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        OR,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        PA,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        RI,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SC,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SD,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        TN,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        TX,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        UT,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        VT,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        VA,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        WA,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        WV,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        WI,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        WY,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        AB,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        BC,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        MB,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        NB1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        NL,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        NS,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        NT,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        NU,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ON,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        PE,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        QC,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SK,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        YT,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="NCICYesNoType", Namespace="Quavevik.MessageBroker.Request")]
    public enum NCICYesNoType {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        None,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Y,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        N,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="NIEMEyeColorType", Namespace="Quavevik.MessageBroker.Request")]
    public enum NIEMEyeColorType {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        None,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        BLK,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        BLU,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        BRO,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        GRN,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        GRY,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        HAZ,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        MAR,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        MUL,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        PNK,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        XXX,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="NIEMHairColorType", Namespace="Quavevik.MessageBroker.Request")]
    public enum NIEMHairColorType {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        None,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        BLK,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        BLN,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        BLU,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        BRO,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        GRN,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        GRY,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ONG,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        PLE,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        PNK,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        RED,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SDY,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        WHI,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        XXX,
    }
}
