namespace Integrador_CTe.ClassEvApropriaCredPres {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.portalfiscal.inf.br/cte")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.portalfiscal.inf.br/cte", IsNullable=false)]
    public partial class evApropriaCredPres : TObjetoBase {
        
        private evApropriaCredPresDescEvento descEventoField;
        
        private string vBCCredPresField;
        
        private string cCredPresField;
        
        private evApropriaCredPresGIBSCredPres gIBSCredPresField;
        
        private evApropriaCredPresGCBSCredPres gCBSCredPresField;
        
        private evApropriaCredPresXDecPag xDecPagField;
        
        /// <remarks/>
        public evApropriaCredPresDescEvento descEvento {
            get {
                return this.descEventoField;
            }
            set {
                this.descEventoField = value;
            }
        }
        
        /// <remarks/>
        public string vBCCredPres {
            get {
                return this.vBCCredPresField;
            }
            set {
                this.vBCCredPresField = value;
            }
        }
        
        /// <remarks/>
        public string cCredPres {
            get {
                return this.cCredPresField;
            }
            set {
                this.cCredPresField = value;
            }
        }
        
        /// <remarks/>
        public evApropriaCredPresGIBSCredPres gIBSCredPres {
            get {
                return this.gIBSCredPresField;
            }
            set {
                this.gIBSCredPresField = value;
            }
        }
        
        /// <remarks/>
        public evApropriaCredPresGCBSCredPres gCBSCredPres {
            get {
                return this.gCBSCredPresField;
            }
            set {
                this.gCBSCredPresField = value;
            }
        }
        
        /// <remarks/>
        public evApropriaCredPresXDecPag xDecPag {
            get {
                return this.xDecPagField;
            }
            set {
                this.xDecPagField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.portalfiscal.inf.br/cte")]
    public enum evApropriaCredPresDescEvento {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Apropriação Credito Presumido")]
        ApropriaçãoCreditoPresumido,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Apropriacao Credito Presumido")]
        ApropriacaoCreditoPresumido,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.portalfiscal.inf.br/cte")]
    public partial class evApropriaCredPresGIBSCredPres {
        
        private string pCredPresField;
        
        private string vCredPresField;
        
        /// <remarks/>
        public string pCredPres {
            get {
                return this.pCredPresField;
            }
            set {
                this.pCredPresField = value;
            }
        }
        
        /// <remarks/>
        public string vCredPres {
            get {
                return this.vCredPresField;
            }
            set {
                this.vCredPresField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.portalfiscal.inf.br/cte")]
    public partial class evApropriaCredPresGCBSCredPres {
        
        private string pCredPresField;
        
        private string vCredPresField;
        
        /// <remarks/>
        public string pCredPres {
            get {
                return this.pCredPresField;
            }
            set {
                this.pCredPresField = value;
            }
        }
        
        /// <remarks/>
        public string vCredPres {
            get {
                return this.vCredPresField;
            }
            set {
                this.vCredPresField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.portalfiscal.inf.br/cte")]
    public enum evApropriaCredPresXDecPag {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Declaro, para fins de apropriação do crédito presumido solicitado, relativo à operação registrada no documento fiscal eletrônico a que se refere este evento: I – já ter efetuado o pagamento integral do valor da prestação do serviço ao transportador, nos termos do art. 126, § 5º, II, da Lei Complementar nº 214, de 16 de janeiro de 2025; II – estar ciente de que a prestação de declaração falsa sujeita-me às penalidades administrativas e sanções penais previstas na legislação, sem prejuízo do estorno do crédito indevidamente apropriado com os acréscimos legais.")]
        DeclaroparafinsdeapropriaçãodocréditopresumidosolicitadorelativoàoperaçãoregistradanodocumentofiscaleletrônicoaqueserefereesteeventoIjáterefetuadoopagamentointegraldovalordaprestaçãodoserviçoaotransportadornostermosdoart1265ºIIdaLeiComplementarnº214de16dejaneirode2025IIestarcientedequeaprestaçãodedeclaraçãofalsasujeitameàspenalidadesadministrativasesançõespenaisprevistasnalegislaçãosemprejuízodoestornodocréditoindevidamenteapropriadocomosacréscimoslegais,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Declaro, para fins de apropriacao do credito presumido solicitado, relativo a operacao registrada no documento fiscal eletronico a que se refere este evento: I – ja ter efetuado o pagamento integral do valor da prestacao do servico ao transportador, nos termos do art. 126, paragrafo 5o, II, da Lei Complementar no 214, de 16 de janeiro de 2025; II – estar ciente de que a prestacao de declaracao falsa sujeita-me as penalidades administrativas e sancoes penais previstas na legislacao, sem prejuizo do estorno do credito indevidamente apropriado com os acrescimos legais.")]
        DeclaroparafinsdeapropriacaodocreditopresumidosolicitadorelativoaoperacaoregistradanodocumentofiscaleletronicoaqueserefereesteeventoIjaterefetuadoopagamentointegraldovalordaprestacaodoservicoaotransportadornostermosdoart126paragrafo5oIIdaLeiComplementarno214de16dejaneirode2025IIestarcientedequeaprestacaodedeclaracaofalsasujeitameaspenalidadesadministrativasesancoespenaisprevistasnalegislacaosemprejuizodoestornodocreditoindevidamenteapropriadocomosacrescimoslegais,
    }
}
