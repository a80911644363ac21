namespace Integrador_CTe {
    using System.Xml.Serialization;
    using System.IO;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.lanbevia.com.br/nfe")]
    [System.Xml.Serialization.XmlRootAttribute("config", Namespace="http://www.lanbevia.com.br/nfe", IsNullable=false)]
    public class TConfig {
        
        private TCodUfIBGE UFField;
        
        private TAmb AmbienteField;
        
        private TEmis TipoEmissaoField;
        
        private string URLCTeRecepcaoSincField;
        
        private string URLCTeConsultaField;
        
        private string URLCTeStatusServicoField;
        
        private string URLCTeRecepcaoEventoField;

        private string URLCTeRecepcaoOSField;

        private string URLCTeRecepcaoGTVeField;

        private bool UsarPFXField;
        
        private string ArqCertificadoDigitalField;
        
        private string SenhaCertificadoDigitalField;
        
        private string PastaXMLRemessaField;
        
        private string PastaXMLRetornoField;
        
        private string PastaTXTRemessaField;
        
        private string PastaTXTRetornoField;
        
        private string PastaSchemasField;
        
        private string LogomarcaField;
        
        private bool ExibirMensagensField;
        
        private bool EmitirDACTEField;
        
        private bool ImprimirNomeFantasiaField;
        
        private bool ImprimirDiretoField;
        
        private string LogomarcaDACTEField;
        
        private int NumeroCopiasDANFEField;
        
        private string ModeloDACTEField;
        
        private int ArredondarCantosField;
        
        private bool UsarProxyField;
        
        private string EnderecoProxyField;
        
        private int PortaProxyField;
        
        private string UsuarioProxyField;
        
        private string SenhaProxyField;
        
        private string EmitSiteField;
        
        private string EmitEmailField;
        
        private string EmitTelefoneAdicionalField;
        
        private int UltimoLoteField;
        
        private bool EnviarEmailsField;
        
        private string ServidorSMTPField;
        
        private int PortaSMTPField;
        
        private bool UsarSSLField;
        
        private string UsuarioSMTPField;
        
        private string SenhaSMTPField;
        
        private string EmailRemetenteField;
        
        private string AssuntoAutorizacaoField;
        
        private string TextoAutorizacaoField;
        
        private bool EnviarDactePDFField;
        
        private string AssuntoCancelamentoField;
        
        private string TextoCancelamentoField;
        
        private string AssuntoCCeField;
        
        private string TextoCCeField;
        
        private bool EnviarCCePDFField;
        
        private string ImpressoraField;
        
        private string NumeroCopiasField;
        
        private string ValidacaoField;

        private bool ConsultaImpressaoField;

        public System.Xml.XmlDocument GeraXML()
        {
            SenhaCertificadoDigital = PriviNo.Cripto.Encriptar(SenhaCertificadoDigital);
            Validacao = PriviNo.Cripto.Encriptar(Validacao);
            var F = new System.Xml.XmlTextWriter(System.Windows.Forms.Application.StartupPath + "\\Config.xml", new System.Text.UTF8Encoding());
            F.Formatting = System.Xml.Formatting.Indented;
            var Conversor = new System.Xml.Serialization.XmlSerializer(this.GetType());
            Conversor.Serialize(F, this);
            F.Close();
            var Documento = new System.Xml.XmlDocument();
            Documento.Load(System.Windows.Forms.Application.StartupPath + "\\Config.xml");
            Program.Config = (Program.Config.GerarObjeto() as Integrador_CTe.TConfig);

            return Documento;
        }

        public object GerarObjeto()
        {
            object Objeto = null;
            var Documento = new System.Xml.XmlDocument();

            if (!File.Exists(System.Windows.Forms.Application.StartupPath + "\\Config.xml"))
            {
                Program.Config.UF = TCodUfIBGE.Acre_12;
                Program.Config.Ambiente = TAmb.Homologação;
                Program.Config.TipoEmissao = TEmis.Normal;
                Program.Config.URLCTeRecepcaoSinc = "";
                Program.Config.URLCTeConsulta = "";
                Program.Config.URLCTeStatusServico = "";
                Program.Config.URLCTeRecepcaoEvento = "";
                Program.Config.URLCTeRecepcaoOS = "";
                Program.Config.URLCTeRecepcaoGTVe = "";
                Program.Config.UsarPFX = false;
                Program.Config.ArqCertificadoDigital = "";
                Program.Config.SenhaCertificadoDigital = "";
                Program.Config.Validacao = "";
                Program.Config.PastaXMLRemessa = "";
                Program.Config.PastaXMLRetorno = "";
                Program.Config.PastaTXTRemessa = "";
                Program.Config.PastaTXTRetorno = "";
                Program.Config.PastaSchemas = "";
                Program.Config.Logomarca = "";
                Program.Config.ExibirMensagens = true;
                Program.Config.EmitirDACTE = true;
                Program.Config.ImprimirNomeFantasia = false;
                Program.Config.ImprimirDireto = false;
                Program.Config.GeraXML();

                System.Threading.Thread.Sleep(1000);
            }

            Documento.Load(System.Windows.Forms.Application.StartupPath + "\\Config.xml");
            var Conversor = new System.Xml.Serialization.XmlSerializer(this.GetType());
            Objeto = Conversor.Deserialize(new StringReader(Documento.InnerXml));

            (Objeto as Integrador_CTe.TConfig).SenhaCertificadoDigital = PriviNo.Cripto.Decriptar((Objeto as Integrador_CTe.TConfig).SenhaCertificadoDigital);
            if ((Objeto as Integrador_CTe.TConfig).Validacao == null)
                (Objeto as Integrador_CTe.TConfig).Validacao = "";
            (Objeto as Integrador_CTe.TConfig).Validacao = PriviNo.Cripto.Decriptar((Objeto as Integrador_CTe.TConfig).Validacao);

            return Objeto;
        }

        public void GeraPastaContingenciaOffline()
        {
            PastaXMLRemessa = Program.PastaXmlRemessa + "\\" + "offline";
            if (!Directory.Exists(PastaXMLRemessa))
            {
                Directory.CreateDirectory(PastaXMLRemessa);
            }
        }

        public void GeraPastaContingenciaScan()
        {
            PastaXMLRemessa = Program.PastaXmlRemessa + "\\" + "scan";
            if (!Directory.Exists(PastaXMLRemessa))
            {
                Directory.CreateDirectory(PastaXMLRemessa);
            }
        }

        public void GeraPastaContingenciaDpec()
        {
            PastaXMLRemessa = Program.PastaXmlRemessa + "\\" + "dpec";
            if (!Directory.Exists(PastaXMLRemessa))
            {
                Directory.CreateDirectory(PastaXMLRemessa);
            }
        }

        public void GeraPastaXmlRemessa(string DataHora)
        {
            if (DataHora == null)
            { 
                DataHora = System.DateTime.Now.ToString();
            }

            PastaXMLRemessa = Program.PastaXmlRemessa + "\\" + string.Format("{0:0000}", System.Convert.ToDateTime(DataHora).Year);
            if (!Directory.Exists(PastaXMLRemessa))
            {
                Directory.CreateDirectory(PastaXMLRemessa);
            }

            PastaXMLRemessa = PastaXMLRemessa + "\\" + string.Format("{0:00}", System.Convert.ToDateTime(DataHora).Month);
            if (!Directory.Exists(PastaXMLRemessa))
            {
                Directory.CreateDirectory(PastaXMLRemessa);
            }

            PastaXMLRemessa = PastaXMLRemessa + "\\" + string.Format("{0:00}", System.Convert.ToDateTime(DataHora).Day);
            if (!Directory.Exists(PastaXMLRemessa))
            {
                Directory.CreateDirectory(PastaXMLRemessa);
            }
        }

        public void GeraPastaXmlRetorno(string DataHora)
        {
            if (DataHora == null)
            { 
                DataHora = System.DateTime.Now.ToString();
            }

            PastaXMLRetorno = Program.PastaXmlRetorno + "\\" + string.Format("{0:0000}", System.Convert.ToDateTime(DataHora).Year);
            if (!Directory.Exists(PastaXMLRetorno))
            {
                Directory.CreateDirectory(PastaXMLRetorno);
            }

            PastaXMLRetorno = PastaXMLRetorno + "\\" + string.Format("{0:00}", System.Convert.ToDateTime(DataHora).Month);
            if (!Directory.Exists(PastaXMLRetorno))
            {
                Directory.CreateDirectory(PastaXMLRetorno);
            }

            PastaXMLRetorno = PastaXMLRetorno + "\\" + string.Format("{0:00}", System.Convert.ToDateTime(DataHora).Day);
            if (!Directory.Exists(PastaXMLRetorno))
            {
                Directory.CreateDirectory(PastaXMLRetorno);
            }
        }

        public TCodUfIBGE UF {
            get {
                return this.UFField;
            }
            set {
                this.UFField = value;
            }
        }

        public string UFCod
        {
            get
            {
                return Rotinas.GetXmlEnumAttribute(this.UF);
            }
        }

        public TAmb Ambiente {
            get {
                return this.AmbienteField;
            }
            set {
                this.AmbienteField = value;
            }
        }

        public string AmbienteCod
        {
            get
            {
                return Rotinas.GetXmlEnumAttribute(this.Ambiente);
            }
        }

        public TEmis TipoEmissao {
            get {
                return this.TipoEmissaoField;
            }
            set {
                this.TipoEmissaoField = value;
            }
        }

        public string TipoEmissaoCod
        {
            get
            {
                return Rotinas.GetXmlEnumAttribute(this.TipoEmissao);
            }
        }
        
        public string URLCTeRecepcaoSinc {
            get {
                return this.URLCTeRecepcaoSincField;
            }
            set {
                this.URLCTeRecepcaoSincField = value;
            }
        }
        
        public string URLCTeConsulta {
            get {
                return this.URLCTeConsultaField;
            }
            set {
                this.URLCTeConsultaField = value;
            }
        }
        
        public string URLCTeStatusServico {
            get {
                return this.URLCTeStatusServicoField;
            }
            set {
                this.URLCTeStatusServicoField = value;
            }
        }
        
        public string URLCTeRecepcaoEvento {
            get {
                return this.URLCTeRecepcaoEventoField;
            }
            set {
                this.URLCTeRecepcaoEventoField = value;
            }
        }
        
        public string URLCTeRecepcaoOS {
            get {
                return this.URLCTeRecepcaoOSField;
            }
            set {
                this.URLCTeRecepcaoOSField = value;
            }
        }

        public string URLCTeRecepcaoGTVe
        {
            get
            {
                return this.URLCTeRecepcaoGTVeField;
            }
            set
            {
                this.URLCTeRecepcaoGTVeField = value;
            }
        }

        public bool UsarPFX {
            get {
                return this.UsarPFXField;
            }
            set {
                this.UsarPFXField = value;
            }
        }
        
        public string ArqCertificadoDigital {
            get {
                return this.ArqCertificadoDigitalField;
            }
            set {
                this.ArqCertificadoDigitalField = value;
            }
        }
        
        public string SenhaCertificadoDigital {
            get {
                return this.SenhaCertificadoDigitalField;
            }
            set {
                this.SenhaCertificadoDigitalField = value;
            }
        }
        
        public string PastaXMLRemessa {
            get {
                return this.PastaXMLRemessaField;
            }
            set {
                this.PastaXMLRemessaField = value;
            }
        }
        
        public string PastaXMLRetorno {
            get {
                return this.PastaXMLRetornoField;
            }
            set {
                this.PastaXMLRetornoField = value;
            }
        }
        
        public string PastaTXTRemessa {
            get {
                return this.PastaTXTRemessaField;
            }
            set {
                this.PastaTXTRemessaField = value;
            }
        }
        
        public string PastaTXTRetorno {
            get {
                return this.PastaTXTRetornoField;
            }
            set {
                this.PastaTXTRetornoField = value;
            }
        }
        
        public string PastaSchemas {
            get {
                return this.PastaSchemasField;
            }
            set {
                this.PastaSchemasField = value;
            }
        }
        
        public string Logomarca {
            get {
                return this.LogomarcaField;
            }
            set {
                this.LogomarcaField = value;
            }
        }
        
        public bool ExibirMensagens {
            get {
                return this.ExibirMensagensField;
            }
            set {
                this.ExibirMensagensField = value;
            }
        }
        
        public bool EmitirDACTE {
            get {
                return this.EmitirDACTEField;
            }
            set {
                this.EmitirDACTEField = value;
            }
        }
        
        public bool ImprimirNomeFantasia {
            get {
                return this.ImprimirNomeFantasiaField;
            }
            set {
                this.ImprimirNomeFantasiaField = value;
            }
        }
        
        public bool ImprimirDireto {
            get {
                return this.ImprimirDiretoField;
            }
            set {
                this.ImprimirDiretoField = value;
            }
        }
        
        public string LogomarcaDACTE {
            get {
                return this.LogomarcaDACTEField;
            }
            set {
                this.LogomarcaDACTEField = value;
            }
        }
        
        public int NumeroCopiasDANFE {
            get {
                return this.NumeroCopiasDANFEField;
            }
            set {
                this.NumeroCopiasDANFEField = value;
            }
        }
        
        public string ModeloDACTE {
            get {
                return this.ModeloDACTEField;
            }
            set {
                this.ModeloDACTEField = value;
            }
        }
        
        public int ArredondarCantos {
            get {
                return this.ArredondarCantosField;
            }
            set {
                this.ArredondarCantosField = value;
            }
        }
        
        public bool UsarProxy {
            get {
                return this.UsarProxyField;
            }
            set {
                this.UsarProxyField = value;
            }
        }
        
        public string EnderecoProxy {
            get {
                return this.EnderecoProxyField;
            }
            set {
                this.EnderecoProxyField = value;
            }
        }
        
        public int PortaProxy {
            get {
                return this.PortaProxyField;
            }
            set {
                this.PortaProxyField = value;
            }
        }
        
        public string UsuarioProxy {
            get {
                return this.UsuarioProxyField;
            }
            set {
                this.UsuarioProxyField = value;
            }
        }
        
        public string SenhaProxy {
            get {
                return this.SenhaProxyField;
            }
            set {
                this.SenhaProxyField = value;
            }
        }
        
        public string EmitSite {
            get {
                return this.EmitSiteField;
            }
            set {
                this.EmitSiteField = value;
            }
        }
        
        public string EmitEmail {
            get {
                return this.EmitEmailField;
            }
            set {
                this.EmitEmailField = value;
            }
        }
        
        public string EmitTelefoneAdicional {
            get {
                return this.EmitTelefoneAdicionalField;
            }
            set {
                this.EmitTelefoneAdicionalField = value;
            }
        }
        
        public int UltimoLote {
            get {
                return this.UltimoLoteField;
            }
            set {
                this.UltimoLoteField = value;
            }
        }
        
        public bool EnviarEmails {
            get {
                return this.EnviarEmailsField;
            }
            set {
                this.EnviarEmailsField = value;
            }
        }
        
        public string ServidorSMTP {
            get {
                return this.ServidorSMTPField;
            }
            set {
                this.ServidorSMTPField = value;
            }
        }
        
        public int PortaSMTP {
            get {
                return this.PortaSMTPField;
            }
            set {
                this.PortaSMTPField = value;
            }
        }
        
        public bool UsarSSL {
            get {
                return this.UsarSSLField;
            }
            set {
                this.UsarSSLField = value;
            }
        }
        
        public string UsuarioSMTP {
            get {
                return this.UsuarioSMTPField;
            }
            set {
                this.UsuarioSMTPField = value;
            }
        }
        
        public string SenhaSMTP {
            get {
                return this.SenhaSMTPField;
            }
            set {
                this.SenhaSMTPField = value;
            }
        }
        
        public string EmailRemetente {
            get {
                return this.EmailRemetenteField;
            }
            set {
                this.EmailRemetenteField = value;
            }
        }
        
        public string AssuntoAutorizacao {
            get {
                return this.AssuntoAutorizacaoField;
            }
            set {
                this.AssuntoAutorizacaoField = value;
            }
        }
        
        public string TextoAutorizacao {
            get {
                return this.TextoAutorizacaoField;
            }
            set {
                this.TextoAutorizacaoField = value;
            }
        }
        
        public bool EnviarDactePDF {
            get {
                return this.EnviarDactePDFField;
            }
            set {
                this.EnviarDactePDFField = value;
            }
        }
        
        public string AssuntoCancelamento {
            get {
                return this.AssuntoCancelamentoField;
            }
            set {
                this.AssuntoCancelamentoField = value;
            }
        }
        
        public string TextoCancelamento {
            get {
                return this.TextoCancelamentoField;
            }
            set {
                this.TextoCancelamentoField = value;
            }
        }
        
        public string AssuntoCCe {
            get {
                return this.AssuntoCCeField;
            }
            set {
                this.AssuntoCCeField = value;
            }
        }
        
        public string TextoCCe {
            get {
                return this.TextoCCeField;
            }
            set {
                this.TextoCCeField = value;
            }
        }
        
        public bool EnviarCCePDF {
            get {
                return this.EnviarCCePDFField;
            }
            set {
                this.EnviarCCePDFField = value;
            }
        }
        
        public string Impressora {
            get {
                return this.ImpressoraField;
            }
            set {
                this.ImpressoraField = value;
            }
        }
        
        public string NumeroCopias {
            get {
                return this.NumeroCopiasField;
            }
            set {
                this.NumeroCopiasField = value;
            }
        }
        
        public string Validacao {
            get {
                return this.ValidacaoField;
            }
            set {
                this.ValidacaoField = value;
            }
        }

        public bool ConsultaImpressao {
            get {
                return this.ConsultaImpressaoField;
            }
            set {
                this.ConsultaImpressaoField = value;
            }
        }
    }
}
