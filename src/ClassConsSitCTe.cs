namespace Integrador_CTe.ClassConsSitCTe {
    using System.Xml;
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.portalfiscal.inf.br/cte")]
    [System.Xml.Serialization.XmlRootAttribute("consSitCTe", Namespace="http://www.portalfiscal.inf.br/cte", IsNullable=false)]
    public partial class TConsSitCTe : TObjetoBase {
        
        private TAmb tpAmbField;
        
        private string xServField;
        
        private string chCTeField;
        
        private string versaoField;
        
        public TConsSitCTe() {
            this.xServField = "CONSULTAR";
        }
        
        /// <remarks/>
        public TAmb tpAmb {
            get {
                return this.tpAmbField;
            }
            set {
                this.tpAmbField = value;
            }
        }
        
        /// <remarks/>
        public string xServ {
            get {
                return this.xServField;
            }
            set {
                this.xServField = value;
            }
        }
        
        /// <remarks/>
        public string chCTe {
            get {
                return this.chCTeField;
            }
            set {
                this.chCTeField = value;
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
        
        /// <summary>
        /// Sends the consSitCTe to the status query service (CTeConsultaV4).
        /// </summary>
        /// <returns>The retConsSitCTe answer, or null when the exchange fails</returns>
        public override XmlDocument Conectar(XmlDocument Dados) {
            return ConectarWebService(Program.Config.URLCTeConsulta, "CTeConsultaV4", "cteConsultaCT", Dados.DocumentElement.OuterXml, "retConsSitCTe");
        }
    }
}
