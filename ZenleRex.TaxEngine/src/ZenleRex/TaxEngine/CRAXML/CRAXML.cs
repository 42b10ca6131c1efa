using System;
using System.Xml.Serialization;

namespace ZenleRex.TaxEngine.CRAXML {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute("EfileHeader", Namespace="http://www.cra-arc.gc.ca/xmlns/efile/2013/1-0-0", IsNullable=false)]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cra-arc.gc.ca/xmlns/efile/2013/1-0-0")]
    public sealed class EfileHeaderType {
        
        private EnvironmentCode environmentCodeField;
        
        private string transmitterEfilerNumberField;
        
        private string taxPreparerEfilerNumberField;
        
        private string taxPreparerTransmissionIDField;
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.cra-arc.gc.ca/xmlns/comm/2013/1-0-0")]
        public EnvironmentCode EnvironmentCode {
            get {
                return this.environmentCodeField;
            }
            set {
                this.environmentCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token", Namespace="http://www.cra-arc.gc.ca/xmlns/ef/2013/1-0-0")]
        public string TransmitterEfilerNumber {
            get {
                return this.transmitterEfilerNumberField;
            }
            set {
                this.transmitterEfilerNumberField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token", Namespace="http://www.cra-arc.gc.ca/xmlns/ef/2013/1-0-0")]
        public string TaxPreparerEfilerNumber {
            get {
                return this.taxPreparerEfilerNumberField;
            }
            set {
                this.taxPreparerEfilerNumberField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token", Namespace="http://www.cra-arc.gc.ca/xmlns/ef/2013/1-0-0")]
        public string TaxPreparerTransmissionID {
            get {
                return this.taxPreparerTransmissionIDField;
            }
            set {
                this.taxPreparerTransmissionIDField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute("T1Efile", Namespace="http://www.cra-arc.gc.ca/xmlns/efile/2013/1-0-0", IsNullable=false)]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cra-arc.gc.ca/xmlns/efile/2013/1-0-0")]
    public sealed class T1EfileType {
        
        private EfileDataType efileDataField;
        
        private T1ReturnType t1ReturnField;
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.cra-arc.gc.ca/xmlns/ef/2013/1-0-0")]
        public EfileDataType EfileData {
            get {
                return this.efileDataField;
            }
            set {
                this.efileDataField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.cra-arc.gc.ca/xmlns/t1/2013/1-0-0")]
        public T1ReturnType T1Return {
            get {
                return this.t1ReturnField;
            }
            set {
                this.t1ReturnField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cra-arc.gc.ca/xmlns/sfd/2013/1-0-0", AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.cra-arc.gc.ca/xmlns/sfd/2013/1-0-0", IsNullable=false)]
    public enum CanadianWheatBoardAdjustmentWorksheetIndicator {
        
        [System.Xml.Serialization.XmlEnumAttribute("1")]
        Item1,
        
        [System.Xml.Serialization.XmlEnumAttribute("2")]
        Item2,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cra-arc.gc.ca/xmlns/t1/2013/1-0-0", AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.cra-arc.gc.ca/xmlns/t1/2013/1-0-0", IsNullable=false)]
    public enum GSTHSTCreditApplicationIndicator {
        
        [System.Xml.Serialization.XmlEnumAttribute("1")]
        Item1,
        
        [System.Xml.Serialization.XmlEnumAttribute("2")]
        Item2,
    }
}
