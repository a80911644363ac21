namespace Integrador_CTe {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.lanbevia.com.br/nfe")]
    [System.Xml.Serialization.XmlRootAttribute("docorig", Namespace="http://www.lanbevia.com.br/dacte", IsNullable=false)]
    public class TDocOrig {
        
        private string modField;
        
        private string CNPJCPFField;
        
        private string serieField;
        
        public string mod {
            get {
                if ((this.modField == null)) {
                    return "";
                }
                else {
                    return this.modField;
                }
            }
            set {
                this.modField = value;
            }
        }
        
        public string CNPJCPF {
            get {
                if ((this.CNPJCPFField == null)) {
                    return "";
                }
                else {
                    return this.CNPJCPFField;
                }
            }
            set {
                this.CNPJCPFField = value;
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
    }
}
