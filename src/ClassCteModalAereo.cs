namespace Integrador_CTe.ClassCteModalAereo {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.portalfiscal.inf.br/cte")]
    [System.Xml.Serialization.XmlRootAttribute("aereo", Namespace="http://www.portalfiscal.inf.br/cte", IsNullable=false)]
    public class aereo : TObjetoBase {
        
        private string nMinuField;
        
        private string nOCAField;
        
        private string dPrevAereoField;
        
        private aereoNatCarga natCargaField;
        
        private aereoTarifa tarifaField;
        
        private aereoPeri[] periField;
        
        public string nMinu {
            get {
                return this.nMinuField;
            }
            set {
                this.nMinuField = value;
            }
        }
        
        public string nOCA {
            get {
                return this.nOCAField;
            }
            set {
                this.nOCAField = value;
            }
        }
        
        public string dPrevAereo {
            get {
                return this.dPrevAereoField;
            }
            set {
                this.dPrevAereoField = value;
            }
        }
        
        public aereoNatCarga natCarga {
            get {
                return this.natCargaField;
            }
            set {
                this.natCargaField = value;
            }
        }
        
        public aereoTarifa tarifa {
            get {
                return this.tarifaField;
            }
            set {
                this.tarifaField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("peri")]
        public aereoPeri[] peri {
            get {
                return this.periField;
            }
            set {
                this.periField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.portalfiscal.inf.br/cte")]
    public class aereoNatCarga {
        
        private string xDimeField;
        
        private aereoNatCargaCInfManu[] cInfManuField;
        
        public string xDime {
            get {
                return this.xDimeField;
            }
            set {
                this.xDimeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public aereoNatCargaCInfManu[] cInfManu {
            get {
                return this.cInfManuField;
            }
            set {
                this.cInfManuField = value;
            }
        }
        
        // FormCTeRecepcao makes cInfManu with 100 slots and fills them from the first; the slots
        // left hold 0, which is no code (XmlSerializer would throw on it). Only the filled ones are
        // written as cInfManu elements.
        [System.Xml.Serialization.XmlElementAttribute("cInfManu")]
        public aereoNatCargaCInfManu[] cInfManuPreenchidos {
            get {
                if ((this.cInfManuField == null)) {
                    return null;
                }
                return System.Array.FindAll(this.cInfManuField, delegate (aereoNatCargaCInfManu c) { return System.Enum.IsDefined(typeof(aereoNatCargaCInfManu), c); });
            }
            set {
                this.cInfManuField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.portalfiscal.inf.br/cte")]
    public enum aereoNatCargaCInfManu {
        
        [System.Xml.Serialization.XmlEnumAttribute("01")]
        Item01 = 1,
        
        [System.Xml.Serialization.XmlEnumAttribute("02")]
        Item02 = 2,
        
        [System.Xml.Serialization.XmlEnumAttribute("03")]
        Item03 = 3,
        
        [System.Xml.Serialization.XmlEnumAttribute("04")]
        Item04 = 4,
        
        [System.Xml.Serialization.XmlEnumAttribute("05")]
        Item05 = 5,
        
        [System.Xml.Serialization.XmlEnumAttribute("06")]
        Item06 = 6,
        
        [System.Xml.Serialization.XmlEnumAttribute("07")]
        Item07 = 7,
        
        [System.Xml.Serialization.XmlEnumAttribute("08")]
        Item08 = 8,
        
        [System.Xml.Serialization.XmlEnumAttribute("09")]
        Item09 = 9,
        
        [System.Xml.Serialization.XmlEnumAttribute("10")]
        Item10 = 10,
        
        [System.Xml.Serialization.XmlEnumAttribute("11")]
        Item11 = 11,
        
        [System.Xml.Serialization.XmlEnumAttribute("12")]
        Item12 = 12,
        
        [System.Xml.Serialization.XmlEnumAttribute("13")]
        Item13 = 13,
        
        [System.Xml.Serialization.XmlEnumAttribute("14")]
        Item14 = 14,
        
        [System.Xml.Serialization.XmlEnumAttribute("15")]
        Item15 = 15,
        
        [System.Xml.Serialization.XmlEnumAttribute("99")]
        Item99 = 99,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.portalfiscal.inf.br/cte")]
    public class aereoTarifa {
        
        private string cLField;
        
        private string cTarField;
        
        private string vTarField;
        
        public string CL {
            get {
                return this.cLField;
            }
            set {
                this.cLField = value;
            }
        }
        
        public string cTar {
            get {
                return this.cTarField;
            }
            set {
                this.cTarField = value;
            }
        }
        
        public string vTar {
            get {
                return this.vTarField;
            }
            set {
                this.vTarField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.portalfiscal.inf.br/cte")]
    public class aereoPeri {
        
        private string nONUField;
        
        private string qTotEmbField;
        
        private aereoPeriInfTotAP infTotAPField;
        
        public string nONU {
            get {
                return this.nONUField;
            }
            set {
                this.nONUField = value;
            }
        }
        
        public string qTotEmb {
            get {
                return this.qTotEmbField;
            }
            set {
                this.qTotEmbField = value;
            }
        }
        
        public aereoPeriInfTotAP infTotAP {
            get {
                return this.infTotAPField;
            }
            set {
                this.infTotAPField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.portalfiscal.inf.br/cte")]
    public class aereoPeriInfTotAP {
        
        private string qTotProdField;
        
        private aereoPeriInfTotAPUniAP uniAPField;
        
        public string qTotProd {
            get {
                return this.qTotProdField;
            }
            set {
                this.qTotProdField = value;
            }
        }
        
        public aereoPeriInfTotAPUniAP uniAP {
            get {
                return this.uniAPField;
            }
            set {
                this.uniAPField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.portalfiscal.inf.br/cte")]
    public enum aereoPeriInfTotAPUniAP {
        
        [System.Xml.Serialization.XmlEnumAttribute("1")]
        Item1 = 1,
        
        [System.Xml.Serialization.XmlEnumAttribute("2")]
        Item2 = 2,
        
        [System.Xml.Serialization.XmlEnumAttribute("3")]
        Item3 = 3,
        
        [System.Xml.Serialization.XmlEnumAttribute("4")]
        Item4 = 4,
        
        [System.Xml.Serialization.XmlEnumAttribute("5")]
        Item5 = 5,
    }
}
