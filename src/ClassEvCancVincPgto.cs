namespace Integrador_CTe.ClassEvCancVincPgto {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.portalfiscal.inf.br/cte")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.portalfiscal.inf.br/cte", IsNullable=false)]
    public partial class evCancVincPgto : TObjetoBase {
        
        private evCancVincPgtoDescEvento descEventoField;
        
        private string nProtField;
        
        private string nProtVincPgtoField;
        
        /// <remarks/>
        public evCancVincPgtoDescEvento descEvento {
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
        public string nProtVincPgto {
            get {
                return this.nProtVincPgtoField;
            }
            set {
                this.nProtVincPgtoField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.portalfiscal.inf.br/cte")]
    public enum evCancVincPgtoDescEvento {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Cancelamento da vinculação do pagamento")]
        Cancelamentodavinculaçãodopagamento,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Cancelamento da vinculacao do pagamento")]
        Cancelamentodavinculacaodopagamento,
    }
}
