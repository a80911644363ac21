namespace Integrador_CTe.ClassEvVincPgto {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.portalfiscal.inf.br/cte")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.portalfiscal.inf.br/cte", IsNullable=false)]
    public partial class evVincPgto : TObjetoBase {
        
        private evVincPgtoDescEvento descEventoField;
        
        private string nProtField;
        
        private TPagamentoRTC pgtoField;
        
        /// <remarks/>
        public evVincPgtoDescEvento descEvento {
            get {
                return this.descEventoField;
            }
            set {
                this.descEventoField = value;
            }
        }
        
        /// <remarks/>
        public string nProt {
            get {
                return this.nProtField;
            }
            set {
                this.nProtField = value;
            }
        }
        
        /// <remarks/>
        public TPagamentoRTC pgto {
            get {
                return this.pgtoField;
            }
            set {
                this.pgtoField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.portalfiscal.inf.br/cte")]
    public enum evVincPgtoDescEvento {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Vinculação do Pagamento")]
        VinculaçãodoPagamento,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Vinculacao do Pagamento")]
        VinculacaodoPagamento,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.portalfiscal.inf.br/cte")]
    public partial class TPagamentoRTC {
        
        private string tpMeioPgtoField;
        
        private string cNPJRecebField;
        
        private string cNPJBasePSPField;
        
        private string nPagField;
        
        private string idTransacaoField;
        
        /// <remarks/>
        public string tpMeioPgto {
            get {
                return this.tpMeioPgtoField;
            }
            set {
                this.tpMeioPgtoField = value;
            }
        }
        
        /// <remarks/>
        public string CNPJReceb {
            get {
                return this.cNPJRecebField;
            }
            set {
                this.cNPJRecebField = value;
            }
        }
        
        /// <remarks/>
        public string CNPJBasePSP {
            get {
                return this.cNPJBasePSPField;
            }
            set {
                this.cNPJBasePSPField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string nPag {
            get {
                return this.nPagField;
            }
            set {
                this.nPagField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string idTransacao {
            get {
                return this.idTransacaoField;
            }
            set {
                this.idTransacaoField = value;
            }
        }
    }
}
