namespace Integrador_CTe {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.lanbevia.com.br/nfe")]
    [System.Xml.Serialization.XmlRootAttribute("infrodolotveiculo", Namespace="http://www.lanbevia.com.br/dacte", IsNullable=false)]
    public class TinfrodoLotVeiculo {
        
        private string infrodolottipoVeiculoField;
        
        private string infrodolotPlacaField;
        
        private string infrodolotUFField;
        
        private string infrodolotRNTRCField;
        
        public string infrodolottipoVeiculo {
            get {
                if ((this.infrodolottipoVeiculoField == null)) {
                    return "";
                }
                else {
                    return this.infrodolottipoVeiculoField;
                }
            }
            set {
                this.infrodolottipoVeiculoField = value;
            }
        }
        
        public string infrodolotPlaca {
            get {
                if ((this.infrodolotPlacaField == null)) {
                    return "";
                }
                else {
                    return this.infrodolotPlacaField;
                }
            }
            set {
                this.infrodolotPlacaField = value;
            }
        }
        
        public string infrodolotUF {
            get {
                if ((this.infrodolotUFField == null)) {
                    return "";
                }
                else {
                    return this.infrodolotUFField;
                }
            }
            set {
                this.infrodolotUFField = value;
            }
        }
        
        public string infrodolotRNTRC {
            get {
                if ((this.infrodolotRNTRCField == null)) {
                    return "";
                }
                else {
                    return this.infrodolotRNTRCField;
                }
            }
            set {
                this.infrodolotRNTRCField = value;
            }
        }
    }
}
