namespace Integrador_CTe {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.lanbevia.com.br/nfe")]
    [System.Xml.Serialization.XmlRootAttribute("infferrocontainer", Namespace="http://www.lanbevia.com.br/dacte", IsNullable=false)]
    public class TInfFerroContainer {
        
        private string numeroContainerField;
        
        public string numeroContainer {
            get {
                if ((this.numeroContainerField == null)) {
                    return "";
                }
                else {
                    return this.numeroContainerField;
                }
            }
            set {
                this.numeroContainerField = value;
            }
        }
    }
}
