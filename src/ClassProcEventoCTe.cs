namespace Integrador_CTe.ClassProcEventoCTe {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.portalfiscal.inf.br/cte")]
    [System.Xml.Serialization.XmlRootAttribute("procEventoCTe", Namespace="http://www.portalfiscal.inf.br/cte", IsNullable=false)]
    public partial class TProcEvento : TObjetoBase {
        
        private Integrador_CTe.ClassEventoCTe.TEvento eventoCTeField;
        
        private Integrador_CTe.ClassRetEventoCTe.TRetEvento retEventoCTeField;
        
        private string versaoField;
        
        /// <remarks/>
        public Integrador_CTe.ClassEventoCTe.TEvento eventoCTe {
            get {
                return this.eventoCTeField;
            }
            set {
                this.eventoCTeField = value;
            }
        }
        
        /// <remarks/>
        public Integrador_CTe.ClassRetEventoCTe.TRetEvento retEventoCTe {
            get {
                return this.retEventoCTeField;
            }
            set {
                this.retEventoCTeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string versao {
            get {
                return this.versaoField;
            }
            set {
                this.versaoField = value;
            }
        }
    }
    
    /// <summary>
    /// procEventoCTe item of the query answer (retConsSitCTe): the same content as TProcEvento.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.portalfiscal.inf.br/cte")]
    public partial class procEventoCTe : TProcEvento {
    }
}
