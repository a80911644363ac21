namespace Integrador_CTe {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.lanbevia.com.br/nfe")]
    [System.Xml.Serialization.XmlRootAttribute("infferroferroviaenv", Namespace="http://www.lanbevia.com.br/dacte", IsNullable=false)]
    public class TInfFerroFerroviaEnv {
        
        private string cNPJField;
        
        private string iEField;
        
        private string codInternoField;
        
        private string NomeField;
        
        public string cNPJ {
            get {
                if ((this.cNPJField == null)) {
                    return "";
                }
                else {
                    return this.cNPJField;
                }
            }
            set {
                this.cNPJField = value;
            }
        }
        
        public string iE {
            get {
                if ((this.iEField == null)) {
                    return "";
                }
                else {
                    return this.iEField;
                }
            }
            set {
                this.iEField = value;
            }
        }
        
        public string codInterno {
            get {
                if ((this.codInternoField == null)) {
                    return "";
                }
                else {
                    return this.codInternoField;
                }
            }
            set {
                this.codInternoField = value;
            }
        }
        
        public string Nome {
            get {
                if ((this.NomeField == null)) {
                    return "";
                }
                else {
                    return this.NomeField;
                }
            }
            set {
                this.NomeField = value;
            }
        }
    }
}
