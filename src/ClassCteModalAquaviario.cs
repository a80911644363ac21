namespace Integrador_CTe.ClassCteModalAquaviario {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.portalfiscal.inf.br/cte")]
    [System.Xml.Serialization.XmlRootAttribute("aquav", Namespace="http://www.portalfiscal.inf.br/cte", IsNullable=false)]
    public class aquav : TObjetoBase {
        
        private string vPrestField;
        
        private string vAFRMMField;
        
        private string xNavioField;
        
        private aquavBalsa[] balsaField;
        
        private string nViagField;
        
        private aquavDirec direcField;
        
        private string irinField;
        
        private aquavTpNav tpNavField;
        
        public string vPrest {
            get {
                return this.vPrestField;
            }
            set {
                this.vPrestField = value;
            }
        }
        
        public string vAFRMM {
            get {
                return this.vAFRMMField;
            }
            set {
                this.vAFRMMField = value;
            }
        }
        
        public string xNavio {
            get {
                return this.xNavioField;
            }
            set {
                this.xNavioField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("balsa")]
        public aquavBalsa[] balsa {
            get {
                return this.balsaField;
            }
            set {
                this.balsaField = value;
            }
        }
        
        public string nViag {
            get {
                return this.nViagField;
            }
            set {
                this.nViagField = value;
            }
        }
        
        public aquavDirec direc {
            get {
                return this.direcField;
            }
            set {
                this.direcField = value;
            }
        }
        
        public string irin {
            get {
                return this.irinField;
            }
            set {
                this.irinField = value;
            }
        }
        
        public aquavTpNav tpNav {
            get {
                return this.tpNavField;
            }
            set {
                this.tpNavField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.portalfiscal.inf.br/cte")]
    public class aquavBalsa {
        
        private string xBalsaField;
        
        public string xBalsa {
            get {
                return this.xBalsaField;
            }
            set {
                this.xBalsaField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.portalfiscal.inf.br/cte")]
    public enum aquavDirec {
        
        N,
        
        S,
        
        L,
        
        O,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.portalfiscal.inf.br/cte")]
    public enum aquavTpNav {
        
        [System.Xml.Serialization.XmlEnumAttribute("0")]
        Item0 = 0,
        
        [System.Xml.Serialization.XmlEnumAttribute("1")]
        Item1 = 1,
    }
}
