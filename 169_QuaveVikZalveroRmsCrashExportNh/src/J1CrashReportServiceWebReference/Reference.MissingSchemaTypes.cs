namespace QuaveVik.Zalvero.Rms.Crash.Export.Nh.J1CrashReportServiceWebReference {
    using System.Xml.Serialization;
    
    // The J1 schema types that the other pieces of this web reference name and no piece held. The yes/no and
    // operation codes carry the values of the same J1 types in 106 and 014; the vehicle code lists and the
    // J1 court/arrest sections that the crash report never fills are declared with the empty value only.
    
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.nh.gov/rms/1.0")]
    public enum enumYesNo {
        Y,
        N,
    }
    
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.nh.gov/rms/1.0")]
    public enum opEnum {
        Add,
        Update,
        Delete,
    }
    
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.nh.gov/rms/1.0")]
    public enum typeCollisionOccurredCategory {
        [System.Xml.Serialization.XmlEnumAttribute("")]
        Item,
    }
    
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.nh.gov/rms/1.0")]
    public enum typeCrashLocationCategory {
        [System.Xml.Serialization.XmlEnumAttribute("")]
        Item,
    }
    
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.nh.gov/rms/1.0")]
    public enum enumV2MotorVehicleUnitType {
        [System.Xml.Serialization.XmlEnumAttribute("")]
        Item,
    }
    
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.nh.gov/rms/1.0")]
    public enum enumV8MotorVehicleBodyTypeCategory {
        [System.Xml.Serialization.XmlEnumAttribute("")]
        Item,
    }
    
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.nh.gov/rms/1.0")]
    public enum enumV19VehicleDamageSubfield1 {
        [System.Xml.Serialization.XmlEnumAttribute("")]
        Item,
    }
    
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.nh.gov/rms/1.0")]
    public enum enumV19VehicleDamageSubfield2 {
        [System.Xml.Serialization.XmlEnumAttribute("")]
        Item,
    }
    
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.nh.gov/rms/1.0")]
    public enum enumV19VehicleDamageSubfield3 {
        [System.Xml.Serialization.XmlEnumAttribute("")]
        Item,
    }
    
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.nh.gov/rms/1.0")]
    public enum enumV20SequenceOfEvents {
        [System.Xml.Serialization.XmlEnumAttribute("")]
        Item,
    }
    
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.nh.gov/rms/1.0")]
    public enum enumV22BusUse {
        [System.Xml.Serialization.XmlEnumAttribute("")]
        Item,
    }
    
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.nh.gov/rms/1.0")]
    public enum enumV23HitAndRun {
        [System.Xml.Serialization.XmlEnumAttribute("")]
        Item,
    }
    
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.nh.gov/rms/1.0")]
    public enum enumV24TowedDueToDisablingDamage {
        [System.Xml.Serialization.XmlEnumAttribute("")]
        Item,
    }
    
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.nh.gov/rms/1.0")]
    public enum enumV25ContributingCircumstancesMotorVehicle {
        [System.Xml.Serialization.XmlEnumAttribute("")]
        Item,
    }
    
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.nh.gov/rms/1.0")]
    public enum enumV26MotorCarrierIdentificationSubfield5 {
        [System.Xml.Serialization.XmlEnumAttribute("")]
        Item,
    }
    
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.nh.gov/rms/1.0")]
    public enum enumV27GrossVehicleWeightRatingGrossCombinationWeightRating {
        [System.Xml.Serialization.XmlEnumAttribute("")]
        Item,
    }
    
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.nh.gov/rms/1.0")]
    public enum enumV28VehicleConfiguration {
        [System.Xml.Serialization.XmlEnumAttribute("")]
        Item,
    }
    
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.nh.gov/rms/1.0")]
    public enum enumV29CargoBodyType {
        [System.Xml.Serialization.XmlEnumAttribute("")]
        Item,
    }
    
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.nh.gov/rms/1.0")]
    public enum enumV30HazardousMaterialsCargoOnlySubfield1 {
        [System.Xml.Serialization.XmlEnumAttribute("")]
        Item,
    }
    
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.nh.gov/rms/1.0")]
    public enum enumV30HazardousMaterialsCargoOnlySubfield3 {
        [System.Xml.Serialization.XmlEnumAttribute("")]
        Item,
    }
    
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.nh.gov/rms/1.0")]
    public class ChriIncident {
    }
    
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.nh.gov/rms/1.0")]
    public class IncidentArrest {
    }
    
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.nh.gov/rms/1.0")]
    public class IncidentLocation {
    }
    
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.nh.gov/rms/1.0")]
    public class J1ProtectiveOrder {
    }
    
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.nh.gov/rms/1.0")]
    public class Subject {
    }
    
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.nh.gov/rms/1.0")]
    public class LicenseSanctions {
    }
    
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.nh.gov/rms/1.0")]
    public class Confinement {
    }
    
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.nh.gov/rms/1.0")]
    public class ConcurrentConsecutive {
    }
    
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.nh.gov/rms/1.0")]
    public class Conditions {
    }
}
