namespace Integrador_CTe {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.lanbevia.com.br/nfe")]
    [System.Xml.Serialization.XmlRootAttribute("compvprest", Namespace="http://www.lanbevia.com.br/dacte", IsNullable=false)]
    public class TCompVPrest {
        
        private string nomeField;
        
        private string valorField;
        
        public string nome {
            get {
                if ((this.nomeField == null)) {
                    return "";
                }
                else {
                    return this.nomeField;
                }
            }
            set {
                this.nomeField = value;
            }
        }
        
        public string valor {
            get {
                if ((this.valorField == null)) {
                    return "";
                }
                else {
                    return this.valorField;
                }
            }
            set {
                this.valorField = value;
            }
        }
    }
}
