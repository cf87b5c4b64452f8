namespace QuaveVik.Zalvero.Export.DallaRio.Plugin.CyriTo {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://niem.gov/niem/niem-core/2.0")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TangibleItemType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ConveyanceType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VehicleType))]
    public class ItemType : ComplexObjectType {
        
        private TextType[] itemNameField;
        
        private TextType[] itemActionTextField;
        
        private IdentificationType[] itemBarCodeIdentificationField;
        
        private TextType[] itemConditionTextField;
        
        private IdentificationType[] itemDealerIdentificationField;
        
        private TextType[] itemDescriptionTextField;
        
        private ItemDispositionType[] itemDispositionField;
        
        private IdentificationType[] itemOtherIdentificationField;
        
        private EntityType[] itemOwnerField;
        
        private @string[] itemOwnerAppliedIDField;
        
        private ItemValueType[] itemOwnerPurchasedValueField;
        
        private TextType[] itemPossessionDescriptionTextField;
        
        private EntityType[] itemPossessorField;
        
        private IdentificationType[] itemReceiptIdentificationField;
        
        private IdentificationType[] itemRFIdentificationField;
        
        private IdentificationType[] itemSerialIdentificationField;
        
        private IdentificationType[] itemStateIdentificationField;
        
        private StatusType[] itemStatusField;
        
        private TextType[] itemUsageTextField;
        
        private ItemValueType[] itemValueField;
        
        private @string[] itemVisibleIDField;
        
        private boolean[] weaponIndicatorField;
        
        private boolean[] weaponUsageIndicatorField;
        
        [System.Xml.Serialization.XmlElementAttribute("ItemName", IsNullable=true)]
        public TextType[] ItemName {
            get {
                return this.itemNameField;
            }
            set {
                this.itemNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("ItemActionText", IsNullable=true)]
        public TextType[] ItemActionText {
            get {
                return this.itemActionTextField;
            }
            set {
                this.itemActionTextField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("ItemBarCodeIdentification", IsNullable=true)]
        public IdentificationType[] ItemBarCodeIdentification {
            get {
                return this.itemBarCodeIdentificationField;
            }
            set {
                this.itemBarCodeIdentificationField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("ItemConditionText", IsNullable=true)]
        public TextType[] ItemConditionText {
            get {
                return this.itemConditionTextField;
            }
            set {
                this.itemConditionTextField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("ItemDealerIdentification", IsNullable=true)]
        public IdentificationType[] ItemDealerIdentification {
            get {
                return this.itemDealerIdentificationField;
            }
            set {
                this.itemDealerIdentificationField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("ItemDescriptionText", IsNullable=true)]
        public TextType[] ItemDescriptionText {
            get {
                return this.itemDescriptionTextField;
            }
            set {
                this.itemDescriptionTextField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("ItemDisposition", IsNullable=true)]
        public ItemDispositionType[] ItemDisposition {
            get {
                return this.itemDispositionField;
            }
            set {
                this.itemDispositionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("ItemOtherIdentification", IsNullable=true)]
        public IdentificationType[] ItemOtherIdentification {
            get {
                return this.itemOtherIdentificationField;
            }
            set {
                this.itemOtherIdentificationField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("ItemOwner", IsNullable=true)]
        public EntityType[] ItemOwner {
            get {
                return this.itemOwnerField;
            }
            set {
                this.itemOwnerField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("ItemOwnerAppliedID", IsNullable=true)]
        public @string[] ItemOwnerAppliedID {
            get {
                return this.itemOwnerAppliedIDField;
            }
            set {
                this.itemOwnerAppliedIDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("ItemOwnerPurchasedValue", IsNullable=true)]
        public ItemValueType[] ItemOwnerPurchasedValue {
            get {
                return this.itemOwnerPurchasedValueField;
            }
            set {
                this.itemOwnerPurchasedValueField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("ItemPossessionDescriptionText", IsNullable=true)]
        public TextType[] ItemPossessionDescriptionText {
            get {
                return this.itemPossessionDescriptionTextField;
            }
            set {
                this.itemPossessionDescriptionTextField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("ItemPossessor", IsNullable=true)]
        public EntityType[] ItemPossessor {
            get {
                return this.itemPossessorField;
            }
            set {
                this.itemPossessorField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("ItemReceiptIdentification", IsNullable=true)]
        public IdentificationType[] ItemReceiptIdentification {
            get {
                return this.itemReceiptIdentificationField;
            }
            set {
                this.itemReceiptIdentificationField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("ItemRFIdentification", IsNullable=true)]
        public IdentificationType[] ItemRFIdentification {
            get {
                return this.itemRFIdentificationField;
            }
            set {
                this.itemRFIdentificationField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("ItemSerialIdentification", IsNullable=true)]
        public IdentificationType[] ItemSerialIdentification {
            get {
                return this.itemSerialIdentificationField;
            }
            set {
                this.itemSerialIdentificationField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("ItemStateIdentification", IsNullable=true)]
        public IdentificationType[] ItemStateIdentification {
            get {
                return this.itemStateIdentificationField;
            }
            set {
                this.itemStateIdentificationField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("ItemStatus", IsNullable=true)]
        public StatusType[] ItemStatus {
            get {
                return this.itemStatusField;
            }
            set {
                this.itemStatusField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("ItemUsageText", IsNullable=true)]
        public TextType[] ItemUsageText {
            get {
                return this.itemUsageTextField;
            }
            set {
                this.itemUsageTextField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("ItemValue", IsNullable=true)]
        public ItemValueType[] ItemValue {
            get {
                return this.itemValueField;
            }
            set {
                this.itemValueField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("ItemVisibleID", IsNullable=true)]
        public @string[] ItemVisibleID {
            get {
                return this.itemVisibleIDField;
            }
            set {
                this.itemVisibleIDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("WeaponIndicator", IsNullable=true)]
        public boolean[] WeaponIndicator {
            get {
                return this.weaponIndicatorField;
            }
            set {
                this.weaponIndicatorField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("WeaponUsageIndicator", IsNullable=true)]
        public boolean[] WeaponUsageIndicator {
            get {
                return this.weaponUsageIndicatorField;
            }
            set {
                this.weaponUsageIndicatorField = value;
            }
        }
    }
}
