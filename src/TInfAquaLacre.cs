namespace Integrador_CTe {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.lanbevia.com.br/nfe")]
    [System.Xml.Serialization.XmlRootAttribute("infaqualacre", Namespace="http://www.lanbevia.com.br/dacte", IsNullable=false)]
    public class TInfAquaLacre {
        
        private string numeroLacreField;
        
        public string numeroLacre {
            get {
                if ((this.numeroLacreField == null)) {
                    return "";
                }
                else {
                    return this.numeroLacreField;
                }
            }
            set {
                this.numeroLacreField = value;
            }
        }
    }
}
