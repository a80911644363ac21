namespace Integrador_CTe.ClassProcCte {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.portalfiscal.inf.br/cte")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.portalfiscal.inf.br/cte", IsNullable=false)]
    public partial class cteProc : TObjetoBase {
        
        private ClassCte.TCTe cTeField;
        
        private ClassProtCTe.TProtCTe protCTeField;
        
        private string versaoField;
        
        /// <remarks/>
        public ClassCte.TCTe CTe {
            get {
                return this.cTeField;
            }
            set {
                this.cTeField = value;
            }
        }
        
        /// <remarks/>
        public ClassProtCTe.TProtCTe protCTe {
            get {
                return this.protCTeField;
            }
            set {
                this.protCTeField = value;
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
}
