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
    
}
