namespace Integrador_CTe.ClassCteModalDutoviario {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.portalfiscal.inf.br/cte")]
    [System.Xml.Serialization.XmlRootAttribute("duto", Namespace="http://www.portalfiscal.inf.br/cte", IsNullable=false)]
    public class duto : TObjetoBase {
        
        private string vTarField;
        
        private string dIniField;
        
        private string dFimField;
        
        private dutoClassDuto classDutoField;
        
        private bool classDutoFieldSpecified;
        
        private dutoTpContratacao tpContratacaoField;
        
        private bool tpContratacaoFieldSpecified;
        
        private string codPontoEntradaField;
        
        private string codPontoSaidaField;
        
        private string nContratoField;
        
        public string vTar {
            get {
                return this.vTarField;
            }
            set {
                this.vTarField = value;
            }
        }
        
        public string dIni {
            get {
                return this.dIniField;
            }
            set {
                this.dIniField = value;
            }
        }
        
        public string dFim {
            get {
                return this.dFimField;
            }
            set {
                this.dFimField = value;
            }
        }
        
        public dutoClassDuto classDuto {
            get {
                return this.classDutoField;
            }
            set {
                this.classDutoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool classDutoSpecified {
            get {
                return this.classDutoFieldSpecified;
            }
            set {
                this.classDutoFieldSpecified = value;
            }
        }
        
        public dutoTpContratacao tpContratacao {
            get {
                return this.tpContratacaoField;
            }
            set {
                this.tpContratacaoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool tpContratacaoSpecified {
            get {
                return this.tpContratacaoFieldSpecified;
            }
            set {
                this.tpContratacaoFieldSpecified = value;
            }
        }
        
        public string codPontoEntrada {
            get {
                return this.codPontoEntradaField;
            }
            set {
                this.codPontoEntradaField = value;
            }
        }
        
        public string codPontoSaida {
            get {
                return this.codPontoSaidaField;
            }
            set {
                this.codPontoSaidaField = value;
            }
        }
        
        public string nContrato {
            get {
                return this.nContratoField;
            }
            set {
                this.nContratoField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.portalfiscal.inf.br/cte")]
    public enum dutoClassDuto {
        
        [System.Xml.Serialization.XmlEnumAttribute("1")]
        Item1 = 1,
        
        [System.Xml.Serialization.XmlEnumAttribute("2")]
        Item2 = 2,
        
        [System.Xml.Serialization.XmlEnumAttribute("3")]
        Item3 = 3,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.portalfiscal.inf.br/cte")]
    public enum dutoTpContratacao {
        
        [System.Xml.Serialization.XmlEnumAttribute("0")]
        Item0 = 0,
        
        [System.Xml.Serialization.XmlEnumAttribute("1")]
        Item1 = 1,
        
        [System.Xml.Serialization.XmlEnumAttribute("2")]
        Item2 = 2,
    }
}
