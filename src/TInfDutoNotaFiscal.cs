namespace Integrador_CTe {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.lanbevia.com.br/nfe")]
    [System.Xml.Serialization.XmlRootAttribute("infdutonotafiscal", Namespace="http://www.lanbevia.com.br/dacte", IsNullable=false)]
    public class TInfDutoNotaFiscal {
        
        private string observacoesField;
        
        private string emitenteField;
        
        private string serieField;
        
        private string numeroField;
        
        public string observacoes {
            get {
                if ((this.observacoesField == null)) {
                    return "";
                }
                else {
                    return this.observacoesField;
                }
            }
            set {
                this.observacoesField = value;
            }
        }
        
        public string emitente {
            get {
                if ((this.emitenteField == null)) {
                    return "";
                }
                else {
                    return this.emitenteField;
                }
            }
            set {
                this.emitenteField = value;
            }
        }
        
        public string serie {
            get {
                if ((this.serieField == null)) {
                    return "";
                }
                else {
                    return this.serieField;
                }
            }
            set {
                this.serieField = value;
            }
        }
        
        public string numero {
            get {
                if ((this.numeroField == null)) {
                    return "";
                }
                else {
                    return this.numeroField;
                }
            }
            set {
                this.numeroField = value;
            }
        }
    }
}
