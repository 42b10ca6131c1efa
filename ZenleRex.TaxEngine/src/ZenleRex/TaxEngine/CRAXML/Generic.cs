namespace ZenleRex.TaxEngine.CRAXML
{
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cra-arc.gc.ca/xmlns/sfd/2016/1-0-0")]
    [System.Xml.Serialization.XmlRootAttribute("LegalLandDescription", Namespace="http://www.cra-arc.gc.ca/xmlns/sfd/2016/1-0-0", IsNullable=false)]
    public class LegalLandDescriptionType {
        
        private string legalLandDescriptionQuarterNumberField;
        
        private string legalLandDescriptionSectionNumberField;
        
        private string legalLandDescriptionTownshipNumberField;
        
        private string legalLandDescriptionRangeNumberField;
        
        private string legalLandDescriptionMeridianNumberField;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string LegalLandDescriptionQuarterNumber {
            get {
                return this.legalLandDescriptionQuarterNumberField;
            }
            set {
                this.legalLandDescriptionQuarterNumberField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string LegalLandDescriptionSectionNumber {
            get {
                return this.legalLandDescriptionSectionNumberField;
            }
            set {
                this.legalLandDescriptionSectionNumberField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string LegalLandDescriptionTownshipNumber {
            get {
                return this.legalLandDescriptionTownshipNumberField;
            }
            set {
                this.legalLandDescriptionTownshipNumberField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string LegalLandDescriptionRangeNumber {
            get {
                return this.legalLandDescriptionRangeNumberField;
            }
            set {
                this.legalLandDescriptionRangeNumberField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string LegalLandDescriptionMeridianNumber {
            get {
                return this.legalLandDescriptionMeridianNumberField;
            }
            set {
                this.legalLandDescriptionMeridianNumberField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.cra-arc.gc.ca/xmlns/sfd/2016/1-0-0")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.cra-arc.gc.ca/xmlns/sfd/2016/1-0-0", IsNullable=false)]
    public class OtherCorrespondenceText : TextType {
    }
}
