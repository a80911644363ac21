namespace Integrador_CTe {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.lanbevia.com.br/nfe")]
    [System.Xml.Serialization.XmlRootAttribute("infferrodetvagao", Namespace="http://www.lanbevia.com.br/dacte", IsNullable=false)]
    public class TInfFerroDetVagao {
        
        private string numeroField;
        
        private string tipoField;
        
        private string capacidadeField;
        
        private string pesoRealField;
        
        private string pesoBaseCalculoField;
        
        private string numeroLacreField;
        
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
        
        public string tipo {
            get {
                if ((this.tipoField == null)) {
                    return "";
                }
                else {
                    return this.tipoField;
                }
            }
            set {
                this.tipoField = value;
            }
        }
        
        public string capacidade {
            get {
                if ((this.capacidadeField == null)) {
                    return "";
                }
                else {
                    return this.capacidadeField;
                }
            }
            set {
                this.capacidadeField = value;
            }
        }
        
        public string pesoReal {
            get {
                if ((this.pesoRealField == null)) {
                    return "";
                }
                else {
                    return this.pesoRealField;
                }
            }
            set {
                this.pesoRealField = value;
            }
        }
        
        public string pesoBaseCalculo {
            get {
                if ((this.pesoBaseCalculoField == null)) {
                    return "";
                }
                else {
                    return this.pesoBaseCalculoField;
                }
            }
            set {
                this.pesoBaseCalculoField = value;
            }
        }
        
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
