namespace Integrador_CTe.ClassCteModalFerroviario {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.portalfiscal.inf.br/cte")]
    [System.Xml.Serialization.XmlRootAttribute("ferrov", Namespace="http://www.portalfiscal.inf.br/cte", IsNullable=false)]
    public class ferrov : TObjetoBase {
        
        private ferrovTpTraf tpTrafField;
        
        private ferrovTrafMut trafMutField;
        
        private string fluxoField;
        
        public ferrovTpTraf tpTraf {
            get {
                return this.tpTrafField;
            }
            set {
                this.tpTrafField = value;
            }
        }
        
        public ferrovTrafMut trafMut {
            get {
                return this.trafMutField;
            }
            set {
                this.trafMutField = value;
            }
        }
        
        public string fluxo {
            get {
                return this.fluxoField;
            }
            set {
                this.fluxoField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.portalfiscal.inf.br/cte")]
    public enum ferrovTpTraf {
        
        [System.Xml.Serialization.XmlEnumAttribute("0")]
        Item0 = 0,
        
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
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.portalfiscal.inf.br/cte")]
    public class ferrovTrafMut {
        
        private ferrovTrafMutRespFat respFatField;
        
        private ferrovTrafMutFerrEmi ferrEmiField;
        
        private string vFreteField;
        
        public ferrovTrafMutRespFat respFat {
            get {
                return this.respFatField;
            }
            set {
                this.respFatField = value;
            }
        }
        
        public ferrovTrafMutFerrEmi ferrEmi {
            get {
                return this.ferrEmiField;
            }
            set {
                this.ferrEmiField = value;
            }
        }
        
        public string vFrete {
            get {
                return this.vFreteField;
            }
            set {
                this.vFreteField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.portalfiscal.inf.br/cte")]
    public enum ferrovTrafMutRespFat {
        
        [System.Xml.Serialization.XmlEnumAttribute("1")]
        Item1 = 1,
        
        [System.Xml.Serialization.XmlEnumAttribute("2")]
        Item2 = 2,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.portalfiscal.inf.br/cte")]
    public enum ferrovTrafMutFerrEmi {
        
        [System.Xml.Serialization.XmlEnumAttribute("1")]
        Item1 = 1,
        
        [System.Xml.Serialization.XmlEnumAttribute("2")]
        Item2 = 2,
    }
}
