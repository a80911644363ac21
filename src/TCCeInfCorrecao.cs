namespace Integrador_CTe {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.lanbevia.com.br/nfe")]
    [System.Xml.Serialization.XmlRootAttribute("cceinfcorrecao", Namespace="http://www.lanbevia.com.br/dacte", IsNullable=false)]
    public class TCCeInfCorrecao {
        
        private string cceGrupoAlteradoField;
        
        private string cceCampoAlteradoField;
        
        private string cceValorAlteradoField;
        
        private string cceNroItemAlteradoField;
        
        public string cceGrupoAlterado {
            get {
                if ((this.cceGrupoAlteradoField == null)) {
                    return "";
                }
                else {
                    return this.cceGrupoAlteradoField;
                }
            }
            set {
                this.cceGrupoAlteradoField = value;
            }
        }
        
        public string cceCampoAlterado {
            get {
                if ((this.cceCampoAlteradoField == null)) {
                    return "";
                }
                else {
                    return this.cceCampoAlteradoField;
                }
            }
            set {
                this.cceCampoAlteradoField = value;
            }
        }
        
        public string cceValorAlterado {
            get {
                if ((this.cceValorAlteradoField == null)) {
                    return "";
                }
                else {
                    return this.cceValorAlteradoField;
                }
            }
            set {
                this.cceValorAlteradoField = value;
            }
        }
        
        public string cceNroItemAlterado {
            get {
                if ((this.cceNroItemAlteradoField == null)) {
                    return "";
                }
                else {
                    return this.cceNroItemAlteradoField;
                }
            }
            set {
                this.cceNroItemAlteradoField = value;
            }
        }
    }
}
