namespace Integrador_CTe.ClassCteModalRodoviario {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.portalfiscal.inf.br/cte")]
    [System.Xml.Serialization.XmlRootAttribute("rodo", Namespace="http://www.portalfiscal.inf.br/cte", IsNullable=false)]
    public class rodo : TObjetoBase {
        
        private string rNTRCField;
        
        private rodoOcc[] occField;
        
        public string RNTRC {
            get {
                return this.rNTRCField;
            }
            set {
                this.rNTRCField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("occ")]
        public rodoOcc[] occ {
            get {
                return this.occField;
            }
            set {
                this.occField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.portalfiscal.inf.br/cte")]
    public class rodoOcc {
        
        private string serieField;
        
        private string nOccField;
        
        private string dEmiField;
        
        private rodoOccEmiOcc emiOccField;
        
        public string serie {
            get {
                return this.serieField;
            }
            set {
                this.serieField = value;
            }
        }
        
        public string nOcc {
            get {
                return this.nOccField;
            }
            set {
                this.nOccField = value;
            }
        }
        
        public string dEmi {
            get {
                return this.dEmiField;
            }
            set {
                this.dEmiField = value;
            }
        }
        
        public rodoOccEmiOcc emiOcc {
            get {
                return this.emiOccField;
            }
            set {
                this.emiOccField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.portalfiscal.inf.br/cte")]
    public class rodoOccEmiOcc {
        
        private string cNPJField;
        
        private string cIntField;
        
        private string ieField;
        
        private TUf ufField;
        
        private string foneField;
        
        public string CNPJ {
            get {
                return this.cNPJField;
            }
            set {
                this.cNPJField = value;
            }
        }
        
        public string cInt {
            get {
                return this.cIntField;
            }
            set {
                this.cIntField = value;
            }
        }
        
        public string IE {
            get {
                return this.ieField;
            }
            set {
                this.ieField = value;
            }
        }
        
        public TUf UF {
            get {
                return this.ufField;
            }
            set {
                this.ufField = value;
            }
        }
        
        public string fone {
            get {
                return this.foneField;
            }
            set {
                this.foneField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.portalfiscal.inf.br/cte")]
    [System.Xml.Serialization.XmlRootAttribute("multimodal", Namespace="http://www.portalfiscal.inf.br/cte", IsNullable=false)]
    public class multimodal : TObjetoBase {
        
        private string cOTMField;
        
        private multimodalIndNegociavel indNegociavelField;
        
        private multimodalSeg segField;
        
        public string COTM {
            get {
                return this.cOTMField;
            }
            set {
                this.cOTMField = value;
            }
        }
        
        public multimodalIndNegociavel indNegociavel {
            get {
                return this.indNegociavelField;
            }
            set {
                this.indNegociavelField = value;
            }
        }
        
        public multimodalSeg seg {
            get {
                return this.segField;
            }
            set {
                this.segField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.portalfiscal.inf.br/cte")]
    public enum multimodalIndNegociavel {
        
        [System.Xml.Serialization.XmlEnumAttribute("0")]
        Item0 = 0,
        
        [System.Xml.Serialization.XmlEnumAttribute("1")]
        Item1 = 1,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.portalfiscal.inf.br/cte")]
    public class multimodalSeg {
        
        private multimodalSegInfSeg infSegField;
        
        private string nApolField;
        
        private string nAverField;
        
        public multimodalSegInfSeg infSeg {
            get {
                return this.infSegField;
            }
            set {
                this.infSegField = value;
            }
        }
        
        public string nApol {
            get {
                return this.nApolField;
            }
            set {
                this.nApolField = value;
            }
        }
        
        public string nAver {
            get {
                return this.nAverField;
            }
            set {
                this.nAverField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.portalfiscal.inf.br/cte")]
    public class multimodalSegInfSeg {
        
        private string xSegField;
        
        private string cNPJField;
        
        public string xSeg {
            get {
                return this.xSegField;
            }
            set {
                this.xSegField = value;
            }
        }
        
        public string CNPJ {
            get {
                return this.cNPJField;
            }
            set {
                this.cNPJField = value;
            }
        }
    }
}
