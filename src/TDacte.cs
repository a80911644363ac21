namespace Integrador_CTe {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlRootAttribute("dacte", Namespace="http://www.dacte-schema.example/dacte", IsNullable=false)]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.dacte-schema.example/nfe")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class TDacte {
        
        private string logoMarcaField;
        
        private string emitNomeField;
        
        private string emitCNPJField;
        
        private string emitIEField;
        
        private string emitRazaoSocialField;
        
        private string emitLogradouroField;
        
        private string emitNumeroField;
        
        private string emitComplementoField;
        
        private string emitBairroField;
        
        private string emitMunicipioField;
        
        private string emitUFField;
        
        private string emitFoneField;
        
        private string emitCEPField;
        
        private string modalField;
        
        private string modeloField;
        
        private string serieField;
        
        private string numeroField;
        
        private string dhEmissaoField;
        
        private string sUFRAMAField;
        
        private string chaveAcessoField;
        
        private string protocoloAutorizacaoField;
        
        private string tipoCteField;
        
        private string tipoServicoField;
        
        private string tomadorField;
        
        private string formaPagamentoField;
        
        private string cFOPField;
        
        private string naturezaOperacaoField;
        
        private string origemPrestacaoField;
        
        private string destinoPrestacaoField;
        
        private string remNomeField;
        
        private string remRazaoSocialField;
        
        private string remLogradouroField;
        
        private string remNumeroField;
        
        private string remComplementoField;
        
        private string remBairroField;
        
        private string remMunicipioField;
        
        private string remCEPField;
        
        private string remCNPJCPFField;
        
        private string remIEField;
        
        private string remUFField;
        
        private string remPaisField;
        
        private string remFoneField;
        
        private string destNomeField;
        
        private string destRazaoSocialField;
        
        private string destLogradouroField;
        
        private string destNumeroField;
        
        private string destComplementoField;
        
        private string destBairroField;
        
        private string destMunicipioField;
        
        private string destCEPField;
        
        private string destCNPJCPFField;
        
        private string destIEField;
        
        private string destUFField;
        
        private string destPaisField;
        
        private string destFoneField;
        
        private string expNomeField;
        
        private string expRazaoSocialField;
        
        private string expLogradouroField;
        
        private string expNumeroField;
        
        private string expComplementoField;
        
        private string expBairroField;
        
        private string expMunicipioField;
        
        private string expCEPField;
        
        private string expCNPJCPFField;
        
        private string expIEField;
        
        private string expUFField;
        
        private string expPaisField;
        
        private string expFoneField;
        
        private string recebNomeField;
        
        private string recebRazaoSocialField;
        
        private string recebLogradouroField;
        
        private string recebNumeroField;
        
        private string recebComplementoField;
        
        private string recebBairroField;
        
        private string recebMunicipioField;
        
        private string recebCEPField;
        
        private string recebCNPJCPFField;
        
        private string recebIEField;
        
        private string recebUFField;
        
        private string recebPaisField;
        
        private string recebFoneField;
        
        private string tomaTomadorServicoField;
        
        private string tomaEnderecoField;
        
        private string tomaMunicipioField;
        
        private string tomaCEPField;
        
        private string tomaCNPJCPFField;
        
        private string tomaIEField;
        
        private string tomaUFField;
        
        private string tomaPaisField;
        
        private string tomaFoneField;
        
        private string produtoPredominanteField;
        
        private string outrasCaracteristicasField;
        
        private string valorTotalMercadoriaField;
        
        private string pesoBrutoField;
        
        private string pesoBaseCalculoField;
        
        private string pesoAferidoField;
        
        private string cubagemField;
        
        private string qtdVolumesField;
        
        private string segNomeField;
        
        private string segResponsavelField;
        
        private string segNumeroApoliceField;
        
        private string segNumeroAverbacaoField;
        
        private TCompVPrest[] compvprestComponentesValorField;
        
        private string compvprestValorTotalServicoField;
        
        private string compvprestValorReceberField;
        
        private string impSituacaoTributariaField;
        
        private string impSubstituicaoTributariaField;
        
        private string impBaseCalculoField;
        
        private string impAliquotaICMSField;
        
        private string impValorICMSField;
        
        private string impPercRedBaseCalculoField;
        
        private string impICMSSTField;
        
        private TDocOrig[] docorigDocumentoOriginarioField;
        
        private string docorigObservacoesField;
        
        private string infrodoRNTRCField;
        
        private string infrodoCIOTField;
        
        private string infrodoLotacaoField;
        
        private string infrodoDataPrevistaEntregaField;
        
        private TinfrodoLotVeiculo[] infrodolotVeiculoField;
        
        private string infrodolotCNPJResponsavelField;
        
        private string infrodolotCNPJFornecedoraField;
        
        private string infrodolotNumeroComprovanteField;
        
        private string infrodolotNomeMotoristaField;
        
        private string infrodolotCPFMotoristaField;
        
        private string infrodolotIdLacresRodoField;
        
        private string usoExclusivoEmissorCTeField;
        
        private string reservadoFiscoField;
        
        private string infaereoInfManuseioField;
        
        private string infaereoNOCAField;
        
        private string infaereoOrigemField;
        
        private string infaereoPassagemField;
        
        private string infaereoDestinoField;
        
        private string infaereoClasseField;
        
        private string infaereoCodigoTarifaField;
        
        private string infaereoValorTarifaField;
        
        private string infaereoValorTotalMercadoriaField;
        
        private string infaereoNumeroMinutaField;
        
        private string infaereoRetiraField;
        
        private string infaereoDetRetiraField;
        
        private string infaereoIdIntTomadorField;
        
        private string infaereoIdEmissorField;
        
        private string infaereoCaracAdicServicoField;
        
        private string infaereoDataPrevistaEntregaField;
        
        private string infaereoDimensaoField;
        
        private string infaereoCodCargaEspecialField;
        
        private string infaquaPortoEmbarqueField;
        
        private string infaquaPortoDestinoField;
        
        private string infaquaIdNavioRebocadorField;
        
        private string infaquaValorAFRMMField;
        
        private string infaquaTipoNavegacaoField;
        
        private TInfAquaContainer[] infaquaContainerField;
        
        private TInfAquaLacre[] infaquaLacreField;
        
        private string infaquaIdBalsaField;
        
        private string infaquaSeguradoraField;
        
        private string infferroTipoTrafegoField;
        
        private string infferroIdTremField;
        
        private string infferroFluxoFerroviarioField;
        
        private string infferroFerroviaResponsavelField;
        
        private string infferroFerroviaEmitenteCTeField;
        
        private string infferroValorFreteField;
        
        private TInfFerroDetVagao[] infferroDetVagaoField;
        
        private TInfFerroContainer[] infferroConteinerField;
        
        private TInfFerroFerroviaEnv[] infferroFerroEnvField;
        
        private string infdutoValorUnitarioField;
        
        private string infdutoValorFreteField;
        
        private string infdutoOutrosField;
        
        private string infdutoBaseCalculoField;
        
        private string infdutoAliquotaField;
        
        private string infdutoValorImpostoField;
        
        private string infdutoValorTotalFreteField;
        
        private TInfDutoNotaFiscal[] infdutoNotaFiscalField;
        
        private string mensagemCanceladoField;
        
        private string mensagemHomologacaoField;
        
        private string qrCodCTeField;
        
        private string cceDHRegEventoField;
        
        private string cceNSeqEventoField;
        
        private string cceNProtField;
        
        private string cceXCondUsoField;
        
        private TCCeInfCorrecao[] cceInfCorrecaoField;
        
        public string logoMarca {
            get {
                if ((this.logoMarcaField == null)) {
                    return "";
                }
                else {
                    return this.logoMarcaField;
                }
            }
            set {
                this.logoMarcaField = value;
            }
        }
        
        public string emitNome {
            get {
                if ((this.emitNomeField == null)) {
                    return "";
                }
                else {
                    return this.emitNomeField;
                }
            }
            set {
                this.emitNomeField = value;
            }
        }
        
        public string emitRazaoSocial {
            get {
                if ((this.emitRazaoSocialField == null)) {
                    return "";
                }
                else {
                    return this.emitRazaoSocialField;
                }
            }
            set {
                this.emitRazaoSocialField = value;
            }
        }
        
        public string emitCNPJ {
            get {
                if ((this.emitCNPJField == null)) {
                    return "";
                }
                else {
                    return this.emitCNPJField;
                }
            }
            set {
                this.emitCNPJField = value;
            }
        }
        
        public string emitIE {
            get {
                if ((this.emitIEField == null)) {
                    return "";
                }
                else {
                    return this.emitIEField;
                }
            }
            set {
                this.emitIEField = value;
            }
        }
        
        public string emitLogradouro {
            get {
                if ((this.emitLogradouroField == null)) {
                    return "";
                }
                else {
                    return this.emitLogradouroField;
                }
            }
            set {
                this.emitLogradouroField = value;
            }
        }
        
        public string emitNumero {
            get {
                if ((this.emitNumeroField == null)) {
                    return "";
                }
                else {
                    return this.emitNumeroField;
                }
            }
            set {
                this.emitNumeroField = value;
            }
        }
        
        public string emitComplemento {
            get {
                if ((this.emitComplementoField == null)) {
                    return "";
                }
                else {
                    return this.emitComplementoField;
                }
            }
            set {
                this.emitComplementoField = value;
            }
        }
        
        public string emitBairro {
            get {
                if ((this.emitBairroField == null)) {
                    return "";
                }
                else {
                    return this.emitBairroField;
                }
            }
            set {
                this.emitBairroField = value;
            }
        }
        
        public string emitMunicipio {
            get {
                if ((this.emitMunicipioField == null)) {
                    return "";
                }
                else {
                    return this.emitMunicipioField;
                }
            }
            set {
                this.emitMunicipioField = value;
            }
        }
        
        public string emitUF {
            get {
                if ((this.emitUFField == null)) {
                    return "";
                }
                else {
                    return this.emitUFField;
                }
            }
            set {
                this.emitUFField = value;
            }
        }
        
        public string emitFone {
            get {
                if ((this.emitFoneField == null)) {
                    return "";
                }
                else {
                    return this.emitFoneField;
                }
            }
            set {
                this.emitFoneField = value;
            }
        }
        
        public string emitCEP {
            get {
                if ((this.emitCEPField == null)) {
                    return "";
                }
                else {
                    return this.emitCEPField;
                }
            }
            set {
                this.emitCEPField = value;
            }
        }
        
        public string modal {
            get {
                if ((this.modalField == null)) {
                    return "";
                }
                else {
                    return this.modalField;
                }
            }
            set {
                this.modalField = value;
            }
        }
        
        public string modelo {
            get {
                if ((this.modeloField == null)) {
                    return "";
                }
                else {
                    return this.modeloField;
                }
            }
            set {
                this.modeloField = value;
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
        
        public string dhEmissao {
            get {
                if ((this.dhEmissaoField == null)) {
                    return "";
                }
                else {
                    return this.dhEmissaoField;
                }
            }
            set {
                this.dhEmissaoField = value;
            }
        }
        
        public string sUFRAMA {
            get {
                if ((this.sUFRAMAField == null)) {
                    return "";
                }
                else {
                    return this.sUFRAMAField;
                }
            }
            set {
                this.sUFRAMAField = value;
            }
        }
        
        public string chaveAcesso {
            get {
                if ((this.chaveAcessoField == null)) {
                    return "";
                }
                else {
                    return this.chaveAcessoField;
                }
            }
            set {
                this.chaveAcessoField = value;
            }
        }
        
        public string protocoloAutorizacao {
            get {
                if ((this.protocoloAutorizacaoField == null)) {
                    return "";
                }
                else {
                    return this.protocoloAutorizacaoField;
                }
            }
            set {
                this.protocoloAutorizacaoField = value;
            }
        }
        
        public string tipoCte {
            get {
                if ((this.tipoCteField == null)) {
                    return "";
                }
                else {
                    return this.tipoCteField;
                }
            }
            set {
                this.tipoCteField = value;
            }
        }
        
        public string tipoServico {
            get {
                if ((this.tipoServicoField == null)) {
                    return "";
                }
                else {
                    return this.tipoServicoField;
                }
            }
            set {
                this.tipoServicoField = value;
            }
        }
        
        public string tomador {
            get {
                if ((this.tomadorField == null)) {
                    return "";
                }
                else {
                    return this.tomadorField;
                }
            }
            set {
                this.tomadorField = value;
            }
        }
        
        public string formaPagamento {
            get {
                if ((this.formaPagamentoField == null)) {
                    return "";
                }
                else {
                    return this.formaPagamentoField;
                }
            }
            set {
                this.formaPagamentoField = value;
            }
        }
        
        public string cFOP {
            get {
                if ((this.cFOPField == null)) {
                    return "";
                }
                else {
                    return this.cFOPField;
                }
            }
            set {
                this.cFOPField = value;
            }
        }
        
        public string naturezaOperacao {
            get {
                if ((this.naturezaOperacaoField == null)) {
                    return "";
                }
                else {
                    return this.naturezaOperacaoField;
                }
            }
            set {
                this.naturezaOperacaoField = value;
            }
        }
        
        public string origemPrestacao {
            get {
                if ((this.origemPrestacaoField == null)) {
                    return "";
                }
                else {
                    return this.origemPrestacaoField;
                }
            }
            set {
                this.origemPrestacaoField = value;
            }
        }
        
        public string destinoPrestacao {
            get {
                if ((this.destinoPrestacaoField == null)) {
                    return "";
                }
                else {
                    return this.destinoPrestacaoField;
                }
            }
            set {
                this.destinoPrestacaoField = value;
            }
        }
        
        public string remNome {
            get {
                if ((this.remNomeField == null)) {
                    return "";
                }
                else {
                    return this.remNomeField;
                }
            }
            set {
                this.remNomeField = value;
            }
        }
        
        public string remRazaoSocial {
            get {
                if ((this.remRazaoSocialField == null)) {
                    return "";
                }
                else {
                    return this.remRazaoSocialField;
                }
            }
            set {
                this.remRazaoSocialField = value;
            }
        }
        
        public string remLogradouro {
            get {
                if ((this.remLogradouroField == null)) {
                    return "";
                }
                else {
                    return this.remLogradouroField;
                }
            }
            set {
                this.remLogradouroField = value;
            }
        }
        
        public string remNumero {
            get {
                if ((this.remNumeroField == null)) {
                    return "";
                }
                else {
                    return this.remNumeroField;
                }
            }
            set {
                this.remNumeroField = value;
            }
        }
        
        public string remComplemento {
            get {
                if ((this.remComplementoField == null)) {
                    return "";
                }
                else {
                    return this.remComplementoField;
                }
            }
            set {
                this.remComplementoField = value;
            }
        }
        
        public string remBairro {
            get {
                if ((this.remBairroField == null)) {
                    return "";
                }
                else {
                    return this.remBairroField;
                }
            }
            set {
                this.remBairroField = value;
            }
        }
        
        public string remMunicipio {
            get {
                if ((this.remMunicipioField == null)) {
                    return "";
                }
                else {
                    return this.remMunicipioField;
                }
            }
            set {
                this.remMunicipioField = value;
            }
        }
        
        public string remCEP {
            get {
                if ((this.remCEPField == null)) {
                    return "";
                }
                else {
                    return this.remCEPField;
                }
            }
            set {
                this.remCEPField = value;
            }
        }
        
        public string remCNPJCPF {
            get {
                if ((this.remCNPJCPFField == null)) {
                    return "";
                }
                else {
                    return this.remCNPJCPFField;
                }
            }
            set {
                this.remCNPJCPFField = value;
            }
        }
        
        public string remIE {
            get {
                if ((this.remIEField == null)) {
                    return "";
                }
                else {
                    return this.remIEField;
                }
            }
            set {
                this.remIEField = value;
            }
        }
        
        public string remUF {
            get {
                if ((this.remUFField == null)) {
                    return "";
                }
                else {
                    return this.remUFField;
                }
            }
            set {
                this.remUFField = value;
            }
        }
        
        public string remPais {
            get {
                if ((this.remPaisField == null)) {
                    return "";
                }
                else {
                    return this.remPaisField;
                }
            }
            set {
                this.remPaisField = value;
            }
        }
        
        public string remFone {
            get {
                if ((this.remFoneField == null)) {
                    return "";
                }
                else {
                    return this.remFoneField;
                }
            }
            set {
                this.remFoneField = value;
            }
        }
        
        public string destNome {
            get {
                if ((this.destNomeField == null)) {
                    return "";
                }
                else {
                    return this.destNomeField;
                }
            }
            set {
                this.destNomeField = value;
            }
        }
        
        public string destRazaoSocial {
            get {
                if ((this.destRazaoSocialField == null)) {
                    return "";
                }
                else {
                    return this.destRazaoSocialField;
                }
            }
            set {
                this.destRazaoSocialField = value;
            }
        }
        
        public string destLogradouro {
            get {
                if ((this.destLogradouroField == null)) {
                    return "";
                }
                else {
                    return this.destLogradouroField;
                }
            }
            set {
                this.destLogradouroField = value;
            }
        }
        
        public string destNumero {
            get {
                if ((this.destNumeroField == null)) {
                    return "";
                }
                else {
                    return this.destNumeroField;
                }
            }
            set {
                this.destNumeroField = value;
            }
        }
        
        public string destComplemento {
            get {
                if ((this.destComplementoField == null)) {
                    return "";
                }
                else {
                    return this.destComplementoField;
                }
            }
            set {
                this.destComplementoField = value;
            }
        }
        
        public string destBairro {
            get {
                if ((this.destBairroField == null)) {
                    return "";
                }
                else {
                    return this.destBairroField;
                }
            }
            set {
                this.destBairroField = value;
            }
        }
        
        public string destMunicipio {
            get {
                if ((this.destMunicipioField == null)) {
                    return "";
                }
                else {
                    return this.destMunicipioField;
                }
            }
            set {
                this.destMunicipioField = value;
            }
        }
        
        public string destCEP {
            get {
                if ((this.destCEPField == null)) {
                    return "";
                }
                else {
                    return this.destCEPField;
                }
            }
            set {
                this.destCEPField = value;
            }
        }
        
        public string destCNPJCPF {
            get {
                if ((this.destCNPJCPFField == null)) {
                    return "";
                }
                else {
                    return this.destCNPJCPFField;
                }
            }
            set {
                this.destCNPJCPFField = value;
            }
        }
        
        public string destIE {
            get {
                if ((this.destIEField == null)) {
                    return "";
                }
                else {
                    return this.destIEField;
                }
            }
            set {
                this.destIEField = value;
            }
        }
        
        public string destUF {
            get {
                if ((this.destUFField == null)) {
                    return "";
                }
                else {
                    return this.destUFField;
                }
            }
            set {
                this.destUFField = value;
            }
        }
        
        public string destPais {
            get {
                if ((this.destPaisField == null)) {
                    return "";
                }
                else {
                    return this.destPaisField;
                }
            }
            set {
                this.destPaisField = value;
            }
        }
        
        public string destFone {
            get {
                if ((this.destFoneField == null)) {
                    return "";
                }
                else {
                    return this.destFoneField;
                }
            }
            set {
                this.destFoneField = value;
            }
        }
        
        public string expNome {
            get {
                if ((this.expNomeField == null)) {
                    return "";
                }
                else {
                    return this.expNomeField;
                }
            }
            set {
                this.expNomeField = value;
            }
        }
        
        public string expRazaoSocial {
            get {
                if ((this.expRazaoSocialField == null)) {
                    return "";
                }
                else {
                    return this.expRazaoSocialField;
                }
            }
            set {
                this.expRazaoSocialField = value;
            }
        }
        
        public string expLogradouro {
            get {
                if ((this.expLogradouroField == null)) {
                    return "";
                }
                else {
                    return this.expLogradouroField;
                }
            }
            set {
                this.expLogradouroField = value;
            }
        }
        
        public string expNumero {
            get {
                if ((this.expNumeroField == null)) {
                    return "";
                }
                else {
                    return this.expNumeroField;
                }
            }
            set {
                this.expNumeroField = value;
            }
        }
        
        public string expComplemento {
            get {
                if ((this.expComplementoField == null)) {
                    return "";
                }
                else {
                    return this.expComplementoField;
                }
            }
            set {
                this.expComplementoField = value;
            }
        }
        
        public string expBairro {
            get {
                if ((this.expBairroField == null)) {
                    return "";
                }
                else {
                    return this.expBairroField;
                }
            }
            set {
                this.expBairroField = value;
            }
        }
        
        public string expMunicipio {
            get {
                if ((this.expMunicipioField == null)) {
                    return "";
                }
                else {
                    return this.expMunicipioField;
                }
            }
            set {
                this.expMunicipioField = value;
            }
        }
        
        public string expCEP {
            get {
                if ((this.expCEPField == null)) {
                    return "";
                }
                else {
                    return this.expCEPField;
                }
            }
            set {
                this.expCEPField = value;
            }
        }
        
        public string expCNPJCPF {
            get {
                if ((this.expCNPJCPFField == null)) {
                    return "";
                }
                else {
                    return this.expCNPJCPFField;
                }
            }
            set {
                this.expCNPJCPFField = value;
            }
        }
        
        public string expIE {
            get {
                if ((this.expIEField == null)) {
                    return "";
                }
                else {
                    return this.expIEField;
                }
            }
            set {
                this.expIEField = value;
            }
        }
        
        public string expUF {
            get {
                if ((this.expUFField == null)) {
                    return "";
                }
                else {
                    return this.expUFField;
                }
            }
            set {
                this.expUFField = value;
            }
        }
        
        public string expPais {
            get {
                if ((this.expPaisField == null)) {
                    return "";
                }
                else {
                    return this.expPaisField;
                }
            }
            set {
                this.expPaisField = value;
            }
        }
        
        public string expFone {
            get {
                if ((this.expFoneField == null)) {
                    return "";
                }
                else {
                    return this.expFoneField;
                }
            }
            set {
                this.expFoneField = value;
            }
        }
        
        public string recebNome {
            get {
                if ((this.recebNomeField == null)) {
                    return "";
                }
                else {
                    return this.recebNomeField;
                }
            }
            set {
                this.recebNomeField = value;
            }
        }
        
        public string recebRazaoSocial {
            get {
                if ((this.recebRazaoSocialField == null)) {
                    return "";
                }
                else {
                    return this.recebRazaoSocialField;
                }
            }
            set {
                this.recebRazaoSocialField = value;
            }
        }
        
        public string recebLogradouro {
            get {
                if ((this.recebLogradouroField == null)) {
                    return "";
                }
                else {
                    return this.recebLogradouroField;
                }
            }
            set {
                this.recebLogradouroField = value;
            }
        }
        
        public string recebNumero {
            get {
                if ((this.recebNumeroField == null)) {
                    return "";
                }
                else {
                    return this.recebNumeroField;
                }
            }
            set {
                this.recebNumeroField = value;
            }
        }
        
        public string recebComplemento {
            get {
                if ((this.recebComplementoField == null)) {
                    return "";
                }
                else {
                    return this.recebComplementoField;
                }
            }
            set {
                this.recebComplementoField = value;
            }
        }
        
        public string recebBairro {
            get {
                if ((this.recebBairroField == null)) {
                    return "";
                }
                else {
                    return this.recebBairroField;
                }
            }
            set {
                this.recebBairroField = value;
            }
        }
        
        public string recebMunicipio {
            get {
                if ((this.recebMunicipioField == null)) {
                    return "";
                }
                else {
                    return this.recebMunicipioField;
                }
            }
            set {
                this.recebMunicipioField = value;
            }
        }
        
        public string recebCEP {
            get {
                if ((this.recebCEPField == null)) {
                    return "";
                }
                else {
                    return this.recebCEPField;
                }
            }
            set {
                this.recebCEPField = value;
            }
        }
        
        public string recebCNPJCPF {
            get {
                if ((this.recebCNPJCPFField == null)) {
                    return "";
                }
                else {
                    return this.recebCNPJCPFField;
                }
            }
            set {
                this.recebCNPJCPFField = value;
            }
        }
        
        public string recebIE {
            get {
                if ((this.recebIEField == null)) {
                    return "";
                }
                else {
                    return this.recebIEField;
                }
            }
            set {
                this.recebIEField = value;
            }
        }
        
        public string recebUF {
            get {
                if ((this.recebUFField == null)) {
                    return "";
                }
                else {
                    return this.recebUFField;
                }
            }
            set {
                this.recebUFField = value;
            }
        }
        
        public string recebPais {
            get {
                if ((this.recebPaisField == null)) {
                    return "";
                }
                else {
                    return this.recebPaisField;
                }
            }
            set {
                this.recebPaisField = value;
            }
        }
        
        public string recebFone {
            get {
                if ((this.recebFoneField == null)) {
                    return "";
                }
                else {
                    return this.recebFoneField;
                }
            }
            set {
                this.recebFoneField = value;
            }
        }
        
        public string tomaTomadorServico {
            get {
                if ((this.tomaTomadorServicoField == null)) {
                    return "";
                }
                else {
                    return this.tomaTomadorServicoField;
                }
            }
            set {
                this.tomaTomadorServicoField = value;
            }
        }
        
        public string tomaEndereco {
            get {
                if ((this.tomaEnderecoField == null)) {
                    return "";
                }
                else {
                    return this.tomaEnderecoField;
                }
            }
            set {
                this.tomaEnderecoField = value;
            }
        }
        
        public string tomaMunicipio {
            get {
                if ((this.tomaMunicipioField == null)) {
                    return "";
                }
                else {
                    return this.tomaMunicipioField;
                }
            }
            set {
                this.tomaMunicipioField = value;
            }
        }
        
        public string tomaCEP {
            get {
                if ((this.tomaCEPField == null)) {
                    return "";
                }
                else {
                    return this.tomaCEPField;
                }
            }
            set {
                this.tomaCEPField = value;
            }
        }
        
        public string tomaCNPJCPF {
            get {
                if ((this.tomaCNPJCPFField == null)) {
                    return "";
                }
                else {
                    return this.tomaCNPJCPFField;
                }
            }
            set {
                this.tomaCNPJCPFField = value;
            }
        }
        
        public string tomaIE {
            get {
                if ((this.tomaIEField == null)) {
                    return "";
                }
                else {
                    return this.tomaIEField;
                }
            }
            set {
                this.tomaIEField = value;
            }
        }
        
        public string tomaUF {
            get {
                if ((this.tomaUFField == null)) {
                    return "";
                }
                else {
                    return this.tomaUFField;
                }
            }
            set {
                this.tomaUFField = value;
            }
        }
        
        public string tomaPais {
            get {
                if ((this.tomaPaisField == null)) {
                    return "";
                }
                else {
                    return this.tomaPaisField;
                }
            }
            set {
                this.tomaPaisField = value;
            }
        }
        
        public string tomaFone {
            get {
                if ((this.tomaFoneField == null)) {
                    return "";
                }
                else {
                    return this.tomaFoneField;
                }
            }
            set {
                this.tomaFoneField = value;
            }
        }
        
        public string produtoPredominante {
            get {
                if ((this.produtoPredominanteField == null)) {
                    return "";
                }
                else {
                    return this.produtoPredominanteField;
                }
            }
            set {
                this.produtoPredominanteField = value;
            }
        }
        
        public string valorTotalMercadoria {
            get {
                if ((this.valorTotalMercadoriaField == null)) {
                    return "";
                }
                else {
                    return this.valorTotalMercadoriaField;
                }
            }
            set {
                this.valorTotalMercadoriaField = value;
            }
        }
        
        public string outrasCaracteristicas {
            get {
                if ((this.outrasCaracteristicasField == null)) {
                    return "";
                }
                else {
                    return this.outrasCaracteristicasField;
                }
            }
            set {
                this.outrasCaracteristicasField = value;
            }
        }
        
        public string pesoBruto {
            get {
                if ((this.pesoBrutoField == null)) {
                    return "";
                }
                else {
                    return this.pesoBrutoField;
                }
            }
            set {
                this.pesoBrutoField = value;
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
        
        public string pesoAferido {
            get {
                if ((this.pesoAferidoField == null)) {
                    return "";
                }
                else {
                    return this.pesoAferidoField;
                }
            }
            set {
                this.pesoAferidoField = value;
            }
        }
        
        public string cubagem {
            get {
                if ((this.cubagemField == null)) {
                    return "";
                }
                else {
                    return this.cubagemField;
                }
            }
            set {
                this.cubagemField = value;
            }
        }
        
        public string qtdVolumes {
            get {
                if ((this.qtdVolumesField == null)) {
                    return "";
                }
                else {
                    return this.qtdVolumesField;
                }
            }
            set {
                this.qtdVolumesField = value;
            }
        }
        
        public string segNome {
            get {
                if ((this.segNomeField == null)) {
                    return "";
                }
                else {
                    return this.segNomeField;
                }
            }
            set {
                this.segNomeField = value;
            }
        }
        
        public string segResponsavel {
            get {
                if ((this.segResponsavelField == null)) {
                    return "";
                }
                else {
                    return this.segResponsavelField;
                }
            }
            set {
                this.segResponsavelField = value;
            }
        }
        
        public string segNumeroApolice {
            get {
                if ((this.segNumeroApoliceField == null)) {
                    return "";
                }
                else {
                    return this.segNumeroApoliceField;
                }
            }
            set {
                this.segNumeroApoliceField = value;
            }
        }
        
        public string segNumeroAverbacao {
            get {
                if ((this.segNumeroAverbacaoField == null)) {
                    return "";
                }
                else {
                    return this.segNumeroAverbacaoField;
                }
            }
            set {
                this.segNumeroAverbacaoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("componentevalorprestacao")]
        public TCompVPrest[] compvprestComponentesValor {
            get {
                if ((this.compvprestComponentesValorField == null)) {
                    this.compvprestComponentesValorField = new TCompVPrest[1];
                    this.compvprestComponentesValorField[0] = new TCompVPrest();
                }
                return this.compvprestComponentesValorField;
            }
            set {
                this.compvprestComponentesValorField = value;
            }
        }
        
        public string compvprestValorTotalServico {
            get {
                if ((this.compvprestValorTotalServicoField == null)) {
                    return "";
                }
                else {
                    return this.compvprestValorTotalServicoField;
                }
            }
            set {
                this.compvprestValorTotalServicoField = value;
            }
        }
        
        public string compvprestValorReceber {
            get {
                if ((this.compvprestValorReceberField == null)) {
                    return "";
                }
                else {
                    return this.compvprestValorReceberField;
                }
            }
            set {
                this.compvprestValorReceberField = value;
            }
        }
        
        public string impSituacaoTributaria {
            get {
                if ((this.impSituacaoTributariaField == null)) {
                    return "";
                }
                else {
                    return this.impSituacaoTributariaField;
                }
            }
            set {
                this.impSituacaoTributariaField = value;
            }
        }
        
        public string impSubstituicaoTributaria {
            get {
                if ((this.impSubstituicaoTributariaField == null)) {
                    return "";
                }
                else {
                    return this.impSubstituicaoTributariaField;
                }
            }
            set {
                this.impSubstituicaoTributariaField = value;
            }
        }
        
        public string impBaseCalculo {
            get {
                if ((this.impBaseCalculoField == null)) {
                    return "";
                }
                else {
                    return this.impBaseCalculoField;
                }
            }
            set {
                this.impBaseCalculoField = value;
            }
        }
        
        public string impAliquotaICMS {
            get {
                if ((this.impAliquotaICMSField == null)) {
                    return "";
                }
                else {
                    return this.impAliquotaICMSField;
                }
            }
            set {
                this.impAliquotaICMSField = value;
            }
        }
        
        public string impValorICMS {
            get {
                if ((this.impValorICMSField == null)) {
                    return "";
                }
                else {
                    return this.impValorICMSField;
                }
            }
            set {
                this.impValorICMSField = value;
            }
        }
        
        public string impPercRedBaseCalculo {
            get {
                if ((this.impPercRedBaseCalculoField == null)) {
                    return "";
                }
                else {
                    return this.impPercRedBaseCalculoField;
                }
            }
            set {
                this.impPercRedBaseCalculoField = value;
            }
        }
        
        public string impICMSST {
            get {
                if ((this.impICMSSTField == null)) {
                    return "";
                }
                else {
                    return this.impICMSSTField;
                }
            }
            set {
                this.impICMSSTField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("documentooriginario")]
        public TDocOrig[] docorigDocumentoOriginario {
            get {
                if ((this.docorigDocumentoOriginarioField == null)) {
                    this.docorigDocumentoOriginarioField = new TDocOrig[1];
                    this.docorigDocumentoOriginarioField[0] = new TDocOrig();
                }
                return this.docorigDocumentoOriginarioField;
            }
            set {
                this.docorigDocumentoOriginarioField = value;
            }
        }
        
        public string docorigObservacoes {
            get {
                if ((this.docorigObservacoesField == null)) {
                    return "";
                }
                else {
                    return this.docorigObservacoesField;
                }
            }
            set {
                this.docorigObservacoesField = value;
            }
        }
        
        public string infrodoRNTRC {
            get {
                if ((this.infrodoRNTRCField == null)) {
                    return "";
                }
                else {
                    return this.infrodoRNTRCField;
                }
            }
            set {
                this.infrodoRNTRCField = value;
            }
        }
        
        public string infrodoCIOT {
            get {
                if ((this.infrodoCIOTField == null)) {
                    return "";
                }
                else {
                    return this.infrodoCIOTField;
                }
            }
            set {
                this.infrodoCIOTField = value;
            }
        }
        
        public string infrodoLotacao {
            get {
                if ((this.infrodoLotacaoField == null)) {
                    return "";
                }
                else {
                    return this.infrodoLotacaoField;
                }
            }
            set {
                this.infrodoLotacaoField = value;
            }
        }
        
        public string infrodoDataPrevistaEntrega {
            get {
                if ((this.infrodoDataPrevistaEntregaField == null)) {
                    return "";
                }
                else {
                    return this.infrodoDataPrevistaEntregaField;
                }
            }
            set {
                this.infrodoDataPrevistaEntregaField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("infrodolotveiculo")]
        public TinfrodoLotVeiculo[] infrodolotVeiculo {
            get {
                if ((this.infrodolotVeiculoField == null)) {
                    this.infrodolotVeiculoField = new TinfrodoLotVeiculo[1];
                    this.infrodolotVeiculoField[0] = new TinfrodoLotVeiculo();
                }
                return this.infrodolotVeiculoField;
            }
            set {
                this.infrodolotVeiculoField = value;
            }
        }
        
        public string infrodolotCNPJResponsavel {
            get {
                if ((this.infrodolotCNPJResponsavelField == null)) {
                    return "";
                }
                else {
                    return this.infrodolotCNPJResponsavelField;
                }
            }
            set {
                this.infrodolotCNPJResponsavelField = value;
            }
        }
        
        public string infrodolotCNPJFornecedora {
            get {
                if ((this.infrodolotCNPJFornecedoraField == null)) {
                    return "";
                }
                else {
                    return this.infrodolotCNPJFornecedoraField;
                }
            }
            set {
                this.infrodolotCNPJFornecedoraField = value;
            }
        }
        
        public string infrodolotNumeroComprovante {
            get {
                if ((this.infrodolotNumeroComprovanteField == null)) {
                    return "";
                }
                else {
                    return this.infrodolotNumeroComprovanteField;
                }
            }
            set {
                this.infrodolotNumeroComprovanteField = value;
            }
        }
        
        public string infrodolotNomeMotorista {
            get {
                if ((this.infrodolotNomeMotoristaField == null)) {
                    return "";
                }
                else {
                    return this.infrodolotNomeMotoristaField;
                }
            }
            set {
                this.infrodolotNomeMotoristaField = value;
            }
        }
        
        public string infrodolotCPFMotorista {
            get {
                if ((this.infrodolotCPFMotoristaField == null)) {
                    return "";
                }
                else {
                    return this.infrodolotCPFMotoristaField;
                }
            }
            set {
                this.infrodolotCPFMotoristaField = value;
            }
        }
        
        public string infrodolotIdLacresRodo {
            get {
                if ((this.infrodolotIdLacresRodoField == null)) {
                    return "";
                }
                else {
                    return this.infrodolotIdLacresRodoField;
                }
            }
            set {
                this.infrodolotIdLacresRodoField = value;
            }
        }
        
        public string usoExclusivoEmissorCTe {
            get {
                if ((this.usoExclusivoEmissorCTeField == null)) {
                    return "";
                }
                else {
                    return this.usoExclusivoEmissorCTeField;
                }
            }
            set {
                this.usoExclusivoEmissorCTeField = value;
            }
        }
        
        public string reservadoFisco {
            get {
                if ((this.reservadoFiscoField == null)) {
                    return "";
                }
                else {
                    return this.reservadoFiscoField;
                }
            }
            set {
                this.reservadoFiscoField = value;
            }
        }
        
        public string infaereoInfManuseio {
            get {
                if ((this.infaereoInfManuseioField == null)) {
                    return "";
                }
                else {
                    return this.infaereoInfManuseioField;
                }
            }
            set {
                this.infaereoInfManuseioField = value;
            }
        }
        
        public string infaereoNOCA {
            get {
                if ((this.infaereoNOCAField == null)) {
                    return "";
                }
                else {
                    return this.infaereoNOCAField;
                }
            }
            set {
                this.infaereoNOCAField = value;
            }
        }
        
        public string infaereoOrigem {
            get {
                if ((this.infaereoOrigemField == null)) {
                    return "";
                }
                else {
                    return this.infaereoOrigemField;
                }
            }
            set {
                this.infaereoOrigemField = value;
            }
        }
        
        public string infaereoPassagem {
            get {
                if ((this.infaereoPassagemField == null)) {
                    return "";
                }
                else {
                    return this.infaereoPassagemField;
                }
            }
            set {
                this.infaereoPassagemField = value;
            }
        }
        
        public string infaereoDestino {
            get {
                if ((this.infaereoDestinoField == null)) {
                    return "";
                }
                else {
                    return this.infaereoDestinoField;
                }
            }
            set {
                this.infaereoDestinoField = value;
            }
        }
        
        public string infaereoClasse {
            get {
                if ((this.infaereoClasseField == null)) {
                    return "";
                }
                else {
                    return this.infaereoClasseField;
                }
            }
            set {
                this.infaereoClasseField = value;
            }
        }
        
        public string infaereoCodigoTarifa {
            get {
                if ((this.infaereoCodigoTarifaField == null)) {
                    return "";
                }
                else {
                    return this.infaereoCodigoTarifaField;
                }
            }
            set {
                this.infaereoCodigoTarifaField = value;
            }
        }
        
        public string infaereoValorTarifa {
            get {
                if ((this.infaereoValorTarifaField == null)) {
                    return "";
                }
                else {
                    return this.infaereoValorTarifaField;
                }
            }
            set {
                this.infaereoValorTarifaField = value;
            }
        }
        
        public string infaereoValorTotalMercadoria {
            get {
                if ((this.infaereoValorTotalMercadoriaField == null)) {
                    return "";
                }
                else {
                    return this.infaereoValorTotalMercadoriaField;
                }
            }
            set {
                this.infaereoValorTotalMercadoriaField = value;
            }
        }
        
        public string infaereoNumeroMinuta {
            get {
                if ((this.infaereoNumeroMinutaField == null)) {
                    return "";
                }
                else {
                    return this.infaereoNumeroMinutaField;
                }
            }
            set {
                this.infaereoNumeroMinutaField = value;
            }
        }
        
        public string infaereoRetira {
            get {
                if ((this.infaereoRetiraField == null)) {
                    return "";
                }
                else {
                    return this.infaereoRetiraField;
                }
            }
            set {
                this.infaereoRetiraField = value;
            }
        }
        
        public string infaereoDetRetira {
            get {
                if ((this.infaereoDetRetiraField == null)) {
                    return "";
                }
                else {
                    return this.infaereoDetRetiraField;
                }
            }
            set {
                this.infaereoDetRetiraField = value;
            }
        }
        
        public string infaereoIdIntTomador {
            get {
                if ((this.infaereoIdIntTomadorField == null)) {
                    return "";
                }
                else {
                    return this.infaereoIdIntTomadorField;
                }
            }
            set {
                this.infaereoIdIntTomadorField = value;
            }
        }
        
        public string infaereoIdEmissor {
            get {
                if ((this.infaereoIdEmissorField == null)) {
                    return "";
                }
                else {
                    return this.infaereoIdEmissorField;
                }
            }
            set {
                this.infaereoIdEmissorField = value;
            }
        }
        
        public string infaereoCaracAdicServico {
            get {
                if ((this.infaereoCaracAdicServicoField == null)) {
                    return "";
                }
                else {
                    return this.infaereoCaracAdicServicoField;
                }
            }
            set {
                this.infaereoCaracAdicServicoField = value;
            }
        }
        
        public string infaereoDataPrevistaEntrega {
            get {
                if ((this.infaereoDataPrevistaEntregaField == null)) {
                    return "";
                }
                else {
                    return this.infaereoDataPrevistaEntregaField;
                }
            }
            set {
                this.infaereoDataPrevistaEntregaField = value;
            }
        }
        
        public string infaereoDimensao {
            get {
                if ((this.infaereoDimensaoField == null)) {
                    return "";
                }
                else {
                    return this.infaereoDimensaoField;
                }
            }
            set {
                this.infaereoDimensaoField = value;
            }
        }
        
        public string infaereoCodCargaEspecial {
            get {
                if ((this.infaereoCodCargaEspecialField == null)) {
                    return "";
                }
                else {
                    return this.infaereoCodCargaEspecialField;
                }
            }
            set {
                this.infaereoCodCargaEspecialField = value;
            }
        }
        
        public string infaquaPortoEmbarque {
            get {
                if ((this.infaquaPortoEmbarqueField == null)) {
                    return "";
                }
                else {
                    return this.infaquaPortoEmbarqueField;
                }
            }
            set {
                this.infaquaPortoEmbarqueField = value;
            }
        }
        
        public string infaquaPortoDestino {
            get {
                if ((this.infaquaPortoDestinoField == null)) {
                    return "";
                }
                else {
                    return this.infaquaPortoDestinoField;
                }
            }
            set {
                this.infaquaPortoDestinoField = value;
            }
        }
        
        public string infaquaIdNavioRebocador {
            get {
                if ((this.infaquaIdNavioRebocadorField == null)) {
                    return "";
                }
                else {
                    return this.infaquaIdNavioRebocadorField;
                }
            }
            set {
                this.infaquaIdNavioRebocadorField = value;
            }
        }
        
        public string infaquaValorAFRMM {
            get {
                if ((this.infaquaValorAFRMMField == null)) {
                    return "";
                }
                else {
                    return this.infaquaValorAFRMMField;
                }
            }
            set {
                this.infaquaValorAFRMMField = value;
            }
        }
        
        public string infaquaTipoNavegacao {
            get {
                if ((this.infaquaTipoNavegacaoField == null)) {
                    return "";
                }
                else {
                    return this.infaquaTipoNavegacaoField;
                }
            }
            set {
                this.infaquaTipoNavegacaoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("infaquacontainer")]
        public TInfAquaContainer[] infaquaContainer {
            get {
                if ((this.infaquaContainerField == null)) {
                    this.infaquaContainerField = new TInfAquaContainer[1];
                    this.infaquaContainerField[0] = new TInfAquaContainer();
                }
                return this.infaquaContainerField;
            }
            set {
                this.infaquaContainerField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("infaqualacre")]
        public TInfAquaLacre[] infaquaLacre {
            get {
                if ((this.infaquaLacreField == null)) {
                    this.infaquaLacreField = new TInfAquaLacre[1];
                    this.infaquaLacreField[0] = new TInfAquaLacre();
                }
                return this.infaquaLacreField;
            }
            set {
                this.infaquaLacreField = value;
            }
        }
        
        public string infaquaIdBalsa {
            get {
                if ((this.infaquaIdBalsaField == null)) {
                    return "";
                }
                else {
                    return this.infaquaIdBalsaField;
                }
            }
            set {
                this.infaquaIdBalsaField = value;
            }
        }
        
        public string infaquaSeguradora {
            get {
                if ((this.infaquaSeguradoraField == null)) {
                    return "";
                }
                else {
                    return this.infaquaSeguradoraField;
                }
            }
            set {
                this.infaquaSeguradoraField = value;
            }
        }
        
        public string infferroTipoTrafego {
            get {
                if ((this.infferroTipoTrafegoField == null)) {
                    return "";
                }
                else {
                    return this.infferroTipoTrafegoField;
                }
            }
            set {
                this.infferroTipoTrafegoField = value;
            }
        }
        
        public string infferroIdTrem {
            get {
                if ((this.infferroIdTremField == null)) {
                    return "";
                }
                else {
                    return this.infferroIdTremField;
                }
            }
            set {
                this.infferroIdTremField = value;
            }
        }
        
        public string infferroFluxoFerroviario {
            get {
                if ((this.infferroFluxoFerroviarioField == null)) {
                    return "";
                }
                else {
                    return this.infferroFluxoFerroviarioField;
                }
            }
            set {
                this.infferroFluxoFerroviarioField = value;
            }
        }
        
        public string infferroFerroviaResponsavel {
            get {
                if ((this.infferroFerroviaResponsavelField == null)) {
                    return "";
                }
                else {
                    return this.infferroFerroviaResponsavelField;
                }
            }
            set {
                this.infferroFerroviaResponsavelField = value;
            }
        }
        
        public string infferroFerroviaEmitenteCTe {
            get {
                if ((this.infferroFerroviaEmitenteCTeField == null)) {
                    return "";
                }
                else {
                    return this.infferroFerroviaEmitenteCTeField;
                }
            }
            set {
                this.infferroFerroviaEmitenteCTeField = value;
            }
        }
        
        public string infferroValorFrete {
            get {
                if ((this.infferroValorFreteField == null)) {
                    return "";
                }
                else {
                    return this.infferroValorFreteField;
                }
            }
            set {
                this.infferroValorFreteField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("infferrodetvagao")]
        public TInfFerroDetVagao[] infferroDetVagao {
            get {
                if ((this.infferroDetVagaoField == null)) {
                    this.infferroDetVagaoField = new TInfFerroDetVagao[1];
                    this.infferroDetVagaoField[0] = new TInfFerroDetVagao();
                }
                return this.infferroDetVagaoField;
            }
            set {
                this.infferroDetVagaoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("infferroconteiner")]
        public TInfFerroContainer[] infferroConteiner {
            get {
                if ((this.infferroConteinerField == null)) {
                    this.infferroConteinerField = new TInfFerroContainer[1];
                    this.infferroConteinerField[0] = new TInfFerroContainer();
                }
                return this.infferroConteinerField;
            }
            set {
                this.infferroConteinerField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("infferroferroenv")]
        public TInfFerroFerroviaEnv[] infferroFerroEnv {
            get {
                if ((this.infferroFerroEnvField == null)) {
                    this.infferroFerroEnvField = new TInfFerroFerroviaEnv[1];
                    this.infferroFerroEnvField[0] = new TInfFerroFerroviaEnv();
                }
                return this.infferroFerroEnvField;
            }
            set {
                this.infferroFerroEnvField = value;
            }
        }
        
        public string infdutoValorUnitario {
            get {
                if ((this.infdutoValorUnitarioField == null)) {
                    return "";
                }
                else {
                    return this.infdutoValorUnitarioField;
                }
            }
            set {
                this.infdutoValorUnitarioField = value;
            }
        }
        
        public string infdutoValorFrete {
            get {
                if ((this.infdutoValorFreteField == null)) {
                    return "";
                }
                else {
                    return this.infdutoValorFreteField;
                }
            }
            set {
                this.infdutoValorFreteField = value;
            }
        }
        
        public string infdutoOutros {
            get {
                if ((this.infdutoOutrosField == null)) {
                    return "";
                }
                else {
                    return this.infdutoOutrosField;
                }
            }
            set {
                this.infdutoOutrosField = value;
            }
        }
        
        public string infdutoBaseCalculo {
            get {
                if ((this.infdutoBaseCalculoField == null)) {
                    return "";
                }
                else {
                    return this.infdutoBaseCalculoField;
                }
            }
            set {
                this.infdutoBaseCalculoField = value;
            }
        }
        
        public string infdutoAliquota {
            get {
                if ((this.infdutoAliquotaField == null)) {
                    return "";
                }
                else {
                    return this.infdutoAliquotaField;
                }
            }
            set {
                this.infdutoAliquotaField = value;
            }
        }
        
        public string infdutoValorImposto {
            get {
                if ((this.infdutoValorImpostoField == null)) {
                    return "";
                }
                else {
                    return this.infdutoValorImpostoField;
                }
            }
            set {
                this.infdutoValorImpostoField = value;
            }
        }
        
        public string infdutoValorTotalFrete {
            get {
                if ((this.infdutoValorTotalFreteField == null)) {
                    return "";
                }
                else {
                    return this.infdutoValorTotalFreteField;
                }
            }
            set {
                this.infdutoValorTotalFreteField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("infdutonotafiscal")]
        public TInfDutoNotaFiscal[] infdutoNotaFiscal {
            get {
                if ((this.infdutoNotaFiscalField == null)) {
                    this.infdutoNotaFiscalField = new TInfDutoNotaFiscal[1];
                    this.infdutoNotaFiscalField[0] = new TInfDutoNotaFiscal();
                }
                return this.infdutoNotaFiscalField;
            }
            set {
                this.infdutoNotaFiscalField = value;
            }
        }
        
        public string mensagemCancelado {
            get {
                if ((this.mensagemCanceladoField == null)) {
                    return "";
                }
                else {
                    return this.mensagemCanceladoField;
                }
            }
            set {
                this.mensagemCanceladoField = value;
            }
        }
        
        public string mensagemHomologacao {
            get {
                if ((this.mensagemHomologacaoField == null)) {
                    return "";
                }
                else {
                    return this.mensagemHomologacaoField;
                }
            }
            set {
                this.mensagemHomologacaoField = value;
            }
        }
        
        public string qrCodCTe {
            get {
                if ((this.qrCodCTeField == null)) {
                    return "";
                }
                else {
                    return this.qrCodCTeField;
                }
            }
            set {
                this.qrCodCTeField = value;
            }
        }
        
        public string cceDHRegEvento {
            get {
                if ((this.cceDHRegEventoField == null)) {
                    return "";
                }
                else {
                    return this.cceDHRegEventoField;
                }
            }
            set {
                this.cceDHRegEventoField = value;
            }
        }
        
        public string cceNSeqEvento {
            get {
                if ((this.cceNSeqEventoField == null)) {
                    return "";
                }
                else {
                    return this.cceNSeqEventoField;
                }
            }
            set {
                this.cceNSeqEventoField = value;
            }
        }
        
        public string cceNProt {
            get {
                if ((this.cceNProtField == null)) {
                    return "";
                }
                else {
                    return this.cceNProtField;
                }
            }
            set {
                this.cceNProtField = value;
            }
        }
        
        public string cceXCondUso {
            get {
                if ((this.cceXCondUsoField == null)) {
                    return "";
                }
                else {
                    return this.cceXCondUsoField;
                }
            }
            set {
                this.cceXCondUsoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("cceinfcorrecao")]
        public TCCeInfCorrecao[] cceInfCorrecao {
            get {
                if ((this.cceInfCorrecaoField == null)) {
                    this.cceInfCorrecaoField = new TCCeInfCorrecao[1];
                    this.cceInfCorrecaoField[0] = new TCCeInfCorrecao();
                }
                return this.cceInfCorrecaoField;
            }
            set {
                this.cceInfCorrecaoField = value;
            }
        }
    }
}
