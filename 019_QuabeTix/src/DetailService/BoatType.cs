using System;
using System.Diagnostics;
using System.Xml.Serialization;

namespace QuabeTix.DetailService {
    [DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2053.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xml.solrara.org/jxdm/2.1/extension")]
    [Serializable()]
    public class BoatType : VehicleBasicsType {
        
        private IDType boatRegistrationIDField;
        
        private string boatMakeCodeField;
        
        private string boatTypeCodeField;
        
        private string boatColorCodeField;
        
        private IDType boatHullIDField;
        
        private TextType boatHullMaterialTextField;
        
        private string boatHullMaterialCodeField;
        
        private TextType boatHullShapeTextField;
        
        private string boatHullShapeCodeField;
        
        private TextType boatPropulsionTextField;
        
        private string boatPropulsionCodeField;
        
        private TextType boatTrailerMakeNameField;
        
        private string boatTrailerMakeCodeField;
        
        private int boatYearDateField;
        
        private bool boatYearDateFieldSpecified;

        public BoatType()
        {
        }

        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
        public IDType BoatRegistrationID {
            
            get {
                return this.boatRegistrationIDField;
            }
            set {
                this.boatRegistrationIDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
        public string BoatMakeCode {
            get {
                return this.boatMakeCodeField;
            }
            set {
                this.boatMakeCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
        public string BoatTypeCode {
            get {
                return this.boatTypeCodeField;
            }
            set {
                this.boatTypeCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
        public string BoatColorCode {
            get {
                return this.boatColorCodeField;
            }
            set {
                this.boatColorCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
        public IDType BoatHullID {
            get {
                return this.boatHullIDField;
            }
            set {
                this.boatHullIDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
        public TextType BoatHullMaterialText {
            get {
                return this.boatHullMaterialTextField;
            }
            set {
                this.boatHullMaterialTextField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
        public string BoatHullMaterialCode {
            get {
                return this.boatHullMaterialCodeField;
            }
            set {
                this.boatHullMaterialCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
        public TextType BoatHullShapeText {
            get {
                return this.boatHullShapeTextField;
            }
            set {
                this.boatHullShapeTextField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
        public string BoatHullShapeCode {
            get {
                return this.boatHullShapeCodeField;
            }
            set {
                this.boatHullShapeCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
        public TextType BoatPropulsionText {
            get {
                return this.boatPropulsionTextField;
            }
            set {
                this.boatPropulsionTextField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
        public string BoatPropulsionCode {
            get {
                return this.boatPropulsionCodeField;
            }
            set {
                this.boatPropulsionCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
        public TextType BoatTrailerMakeName {
            get {
                return this.boatTrailerMakeNameField;
            }
            set {
                this.boatTrailerMakeNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
        public string BoatTrailerMakeCode {
            get {
                return this.boatTrailerMakeCodeField;
            }
            set {
                this.boatTrailerMakeCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
        public int BoatYearDate {
            get {
                return this.boatYearDateField;
            }
            set {
                this.boatYearDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BoatYearDateSpecified {
            get {
                return this.boatYearDateFieldSpecified;
            }
            set {
                this.boatYearDateFieldSpecified = value;
            }
        }
    }
}
