using System;
using Integrador_CTe.ClassCte;
using System.Xml;
using System.Xml.Serialization;
using System.IO;
using System.Windows.Forms;
using System.Xml.Schema;
using System.Diagnostics;
using System.Threading;
using System.Text;
using System.Security.Cryptography.X509Certificates;
using System.Security.Cryptography.Xml;
using System.Text.RegularExpressions;
using System.Net;

namespace Integrador_CTe
{
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.portalfiscal.inf.br/cte")]
    [System.Xml.Serialization.XmlRootAttribute("consStatServCte", Namespace="http://www.portalfiscal.inf.br/cte", IsNullable=false)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class TObjetoBase
    {
        StreamWriter ArquivoTexto;
        int QuantErros;
        int QuantAvisos;
        X509Certificate2 certificadoField;
        string xmlSchemaField;

        private void ValidationEventHandler(object Sender, ValidationEventArgs e)
        {
            switch (e.Severity)
            {
                case XmlSeverityType.Error:
                    ArquivoTexto.WriteLine("Erro: " + e.Message);
                    QuantErros++;
                    break;
                case XmlSeverityType.Warning:
                    ArquivoTexto.WriteLine("Aviso: " + e.Message);
                    QuantAvisos++;
                    break;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public System.Security.Cryptography.X509Certificates.X509Certificate2 Certificado
        {
            get
            {
                return this.certificadoField;
            }
            set
            {
                this.certificadoField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string XMLSchema
        {
            get
            {
                return this.xmlSchemaField;
            }
            set
            {
                this.xmlSchemaField = value;
            }
        }

        public TObjetoBase()
        {
            if (FormRenveTra.CertTemp != null)
            {
                Certificado = FormRenveTra.CertTemp;
            }
            else
            {
                Certificado = Rotinas.ObterCertificadoRepositorio(Program.Config.ArqCertificadoDigital, Program.Config.SenhaCertificadoDigital);
                FormRenveTra.CertTemp = Certificado;
            }
            
            //Atribuir o endereço correto do XMLSchema
            if (this.GetType().ToString().ToLower() == "integrador_cte.classconsstatserv.tconsstatserv")
            {
                XMLSchema = Program.Config.PastaSchemas + "\\consStatServCte_v4.00.xsd";
            }
            else if (this.GetType().ToString().ToLower() == "integrador_cte.classcte.tcte")
            {
                XMLSchema = Program.Config.PastaSchemas + "\\Cte_v4.00.xsd";
            }
            else if (this.GetType().ToString().ToLower() == "integrador_cte.classeventocte.tevento")
            {
                XMLSchema = Program.Config.PastaSchemas + "\\eventoCTe_v4.00.xsd";
            }
            else if (this.GetType().ToString().ToLower() == "integrador_cte.classconssitcte.tconssitcte")
            {
                XMLSchema = Program.Config.PastaSchemas + "\\consSitCte_v4.00.xsd";
            }
            else if (this.GetType().ToString().ToLower() == "integrador_cte.classproccte.cteproc")
            {
                XMLSchema = Program.Config.PastaSchemas + "\\procCTe_v4.00.xsd";
            }
            else if (this.GetType().ToString().ToLower() == "integrador_cte.classproceventocte.tprocevento")
            {
                XMLSchema = Program.Config.PastaSchemas + "\\procEventoCTe_v4.00.xsd";
            }
            else if (this.GetType().ToString().ToLower() == "integrador_cte.classctemodalrodoviario.rodo")
            {
                XMLSchema = Program.Config.PastaSchemas + "\\cteModalRodoviario_v4.00.xsd";
            }
            else if (this.GetType().ToString().ToLower() == "integrador_cte.classctemodalaereo.aereo")
            {
                XMLSchema = Program.Config.PastaSchemas + "\\cteModalAereo_v4.00.xsd";
            }
            else if (this.GetType().ToString().ToLower() == "integrador_cte.classctemodalaquaviario.aquav")
            {
                XMLSchema = Program.Config.PastaSchemas + "\\cteModalAquaviario_v4.00.xsd";
            }
            else if (this.GetType().ToString().ToLower() == "integrador_cte.classctemodalferroviario.ferrov")
            {
                XMLSchema = Program.Config.PastaSchemas + "\\cteModalFerroviario_v4.00.xsd";
            }
            else if (this.GetType().ToString().ToLower() == "integrador_cte.classctemodaldutoviario.duto")
            {
                XMLSchema = Program.Config.PastaSchemas + "\\cteModalDutoviario_v4.00.xsd";
            }
            else if (this.GetType().ToString().ToLower() == "integrador_cte.classctemodalrodoviario.multimodal")
            {
                XMLSchema = Program.Config.PastaSchemas + "\\cteMultimodal_v4.00.xsd";
            }
            else if (this.GetType().ToString().ToLower() == "integrador_cte.classevcanccte.evcanccte")
            {
                XMLSchema = Program.Config.PastaSchemas + "\\evCancCTe_v4.00.xsd";
            }
            else if (this.GetType().ToString().ToLower() == "integrador_cte.classevvincpgto.evvincpgto")
            {
                XMLSchema = Program.Config.PastaSchemas + "\\evVincPgto_v4.00.xsd";
            }
            else if (this.GetType().ToString().ToLower() == "integrador_cte.classevcancvincpgto.evcancvincpgto")
            {
                XMLSchema = Program.Config.PastaSchemas + "\\evCancVincPgto_v4.00.xsd";
            }
            else if (this.GetType().ToString().ToLower() == "integrador_cte.classevapropriacredpres.evapropriacredpres")
            {
                XMLSchema = Program.Config.PastaSchemas + "\\evApropriaCredPres_v4.00.xsd";
            }
            else if (this.GetType().ToString().ToLower() == "integrador_cte.classevccecte.evccecte")
            {
                XMLSchema = Program.Config.PastaSchemas + "\\evCCeCTe_v4.00.xsd";
            }
        }

        public XmlDocument GeraXML(string Arquivo)
        {
            //abre o arquivo passado como parametro para gravar o XML
            XmlTextWriter textWritter = new XmlTextWriter(Arquivo, new UTF8Encoding());
            textWritter.Formatting = Formatting.Indented;

            //Serializa o objeto (esta instrução vai criar o XML correspondente 
            //aos atributos que este objeto possui)
            XmlSerializer serializer = new XmlSerializer(this.GetType());
            try
            {
                //Levando o objeto a ser serializado e a estrutura XML que será gravada no arquivo em disco
                serializer.Serialize(textWritter, this);
            }
            catch (Exception excecao)
            {
                MessageBox.Show(excecao.Message + "\r\n" + excecao.InnerException);
                //Sem o XML completo não há documento a devolver
                textWritter.Close();
                return null;
            }
            //Fecha o arquivo de XML
            textWritter.Close();

            //Executar os ajustes de correção da formatação do XML Gerado 
            //e com os dados do objeto do CTE
            //Abrindo o arquivo, passdo como parametro, para leitura
            StreamReader objStreamReader = new StreamReader(Arquivo);
            //Ler todo o conteúdo do arquivo
            string stringXmlCte = objStreamReader.ReadToEnd();
            //Fechando o arquivo
            objStreamReader.Close();

            //Copiando o conteúdo para um vetor, para poder ajustar as tags problemáticas
            string[] vetorXML = Regex.Split(stringXmlCte, "\r\n");

            //Ajustes necessários nas tags 'rodo' e 'evCancCTe'
            for (int i = 0; i < vetorXML.Length; i++)
            {
                if (vetorXML[i].Trim().Length > 4 && vetorXML[i].Trim().Substring(0, 5) == "<rodo")
                {
                    vetorXML[i] = "<rodo>";
                }
                else if (vetorXML[i].Trim().Length > 9 && vetorXML[i].Trim().Substring(0, 10) == "<evCancCTe")
                {
                    vetorXML[i] = "<evCancCTe>";
                }
            }

            //Gravando o arquivo XML corrigido com o mesmo nome e caminho original
            File.WriteAllLines(Arquivo, vetorXML);

            //criar um objeto xmldocument
            XmlDocument doc = new XmlDocument();
            //abre criando o objeto xmldocument com o xml do arquivo
            doc.Load(Arquivo);

            //Excluir os atributos do objeto raiz, indesejáveis se o XML precisar ser assinado após validado
            doc.DocumentElement.Attributes.RemoveNamedItem("xmlns:xsi");
            doc.DocumentElement.Attributes.RemoveNamedItem("xmlns:xsd");

            //Gravando o XML gerado no disco rígido com o mesmo caminho do arquivo original
            doc.Save(Arquivo);

            //Retornar o arquivo XML ajustado
            XmlDocument xmlCTe = new XmlDocument();
            xmlCTe.Load(Arquivo);

            //critica local do xml da nota
            if (this.ToString().ToLower() != "integrador_cte.classproccte.cteproc"
                && this.ToString().ToLower() != "integrador_cte.classenvicte.tcte")
            {
                try
                {
                    if (ValidaXml(xmlCTe))
                    {
                        MessageBox.Show("Existem erros no arquivo. Verifique na listagem apresentada e faça as correções necessárias antes de reenviar o lote.");
                        xmlCTe = null;
                    }
                }
                catch (Exception excecao)
                {
                    //Um XML que não pôde ser assinado ou validado não é devolvido
                    MessageBox.Show(excecao.Message);
                    xmlCTe = null;
                }
            }

            return xmlCTe;
        }

        /// <summary>
        /// Rotina que carrega um XmlDocument e cria um objeto do tipo especifico
        /// </summary>
        /// <param name="XML">XmlDocument com os dados para geração do objeto</param>
        /// <returns>Objeto criado a partir do XmlDocument</returns>
        public object GerarObjeto(XmlDocument XML)
        {
            XmlSerializer serializer = new XmlSerializer(this.GetType());
            return serializer.Deserialize(new StringReader(XML.InnerXml));
        }

        public XmlDocument AssinarRaiz(XmlDocument Xml, string URI)
        {
            Xml.PreserveWhitespace = false;
            SignedXml signedXml = new SignedXml(Xml);
            signedXml.SigningKey = this.Certificado.PrivateKey;
            // The signature schema fixes RSA-SHA1 and SHA1; the framework's default is SHA256.
            signedXml.SignedInfo.SignatureMethod = SignedXml.XmlDsigRSASHA1Url;

            // Reference to the element identified by the "Id" attribute.
            Reference reference = new Reference();
            reference.Uri = "#" + URI;
            reference.DigestMethod = SignedXml.XmlDsigSHA1Url;

            // Add an enveloped transformation to the reference.
            XmlDsigEnvelopedSignatureTransform env = new XmlDsigEnvelopedSignatureTransform();
            reference.AddTransform(env);

            XmlDsigC14NTransform c14 = new XmlDsigC14NTransform();
            reference.AddTransform(c14);

            // Add the reference to the SignedXml object.
            signedXml.AddReference(reference);

            //Adicionando informações sobre o certificado digital na tag KeyInfo
            signedXml.KeyInfo.AddClause(new KeyInfoX509Data(Certificado));

            // Compute the signature.
            try
            {
                signedXml.ComputeSignature();
            }
            catch (Exception excecao)
            {
                MessageBox.Show(excecao.Message);
                // Without a computed signature there is nothing to append.
                throw;
            }

            // Get the XML representation of the signature and save
            // it to an XmlElement object.
            Xml.DocumentElement.AppendChild(Xml.ImportNode(signedXml.GetXml(), true));
            return Xml;
        }

        public XmlDocument AssinarCTes(XmlDocument Xml, string URI, int i)
        {
            ClassCte.TCTe Cte = new ClassCte.TCTe();
            Cte = Cte.GerarObjeto(Xml) as TCTe;

            //criar a pasta Xml_remessa no disco informado para leitura das notas e gravacao do Xml
            if (Program.Config.TipoEmissaoCod == "2")
            {
                Program.Config.GeraPastaContingenciaOffline();
            }
            else if (Program.Config.TipoEmissaoCod == "3")
            {
                Program.Config.GeraPastaContingenciaScan();
            }
            else if (Program.Config.TipoEmissaoCod == "4")
            {
                Program.Config.GeraPastaContingenciaDpec();
            }
            else
            {
                Program.Config.GeraPastaXmlRemessa(Cte.infCte.ide.dhEmi);
            }

            // A reference which identifies what we want to sign.
            Reference reference = new Reference();
            reference.Uri = "#" + URI;

            // Now add the XML transform. This will remove the signature
            // Add an enveloped transformation to the reference.
            XmlDsigEnvelopedSignatureTransform envelopedSignature = new XmlDsigEnvelopedSignatureTransform();
            reference.AddTransform(envelopedSignature);

            XmlDsigC14NTransform c14 = new XmlDsigC14NTransform();
            reference.AddTransform(c14);

            //Salvando o XML individual do CTe
            XmlTextWriter textWriter = new XmlTextWriter(Program.Config.PastaXMLRemessa + "\\" + URI.Substring(3, 44) + "-cte.xml", new UTF8Encoding());
            Xml.DocumentElement.GetElementsByTagName("CTe").Item(i).WriteTo(textWriter);

            textWriter.Close();
            XmlDocument xmlCte = new XmlDocument();
            xmlCte.Load(Program.Config.PastaXMLRemessa + "\\" + URI.Substring(3, 44) + "-cte.xml");

            // Create a SignedXml object.
            SignedXml signedXml = new SignedXml(xmlCte);
            signedXml.SigningKey = this.Certificado.PrivateKey;

            // Add the reference to the SignedXml object.
            signedXml.AddReference(reference);

            // Compute the signature.
            signedXml.ComputeSignature();

            //Adicionando informações sobre o certificado digital na tag KeyInfo
            signedXml.KeyInfo.AddClause(new KeyInfoX509Data(Certificado));

            // Append the element to the XML document.
            Xml.DocumentElement.GetElementsByTagName("CTe").Item(i).AppendChild(Xml.ImportNode(signedXml.GetXml(), true));
            textWriter = new XmlTextWriter(Program.Config.PastaXMLRemessa + "\\" + URI.Substring(3, 44) + "-cte.xml", new UTF8Encoding());
            Xml.DocumentElement.GetElementsByTagName("CTe").Item(i).WriteTo(textWriter);

            textWriter.Close();
            return Xml;
        }

        public bool ValidaXml(XmlDocument Xml)
        {
            #region "Novo Processo"
            //Para assinar novamente o arquivo XML, depois de corrigido, 
            //é precisoacessar o arquivo do XML salvo em disco.

            if (this.ToString().ToLower() == "integrador_cte.classcte.tcte"
                || this.ToString().ToLower() == "integrador_cte.classeventocte.tevento")
            {
                XmlNodeList lista;

                if (this.ToString().ToLower() == "integrador_cte.classcte.tcte")
                {
                    //Obtendo a TAG infCte
                    lista = Xml.GetElementsByTagName("infCte");
                }
                else
                {
                    //Obtendo a TAG infEvento
                    lista = Xml.GetElementsByTagName("infEvento");
                }

                //Convertendo o nó para elemento
                XmlElement xmlDadosInfCte = lista.Item(0) as XmlElement;

                //Assinando o CTe
                Xml = AssinarRaiz(Xml, xmlDadosInfCte.GetAttribute("Id"));

                //Salvando o CTe assinado
                XmlTextWriter textWriter = new XmlTextWriter(new Uri(Xml.BaseURI).LocalPath, new UTF8Encoding());
                Xml.WriteTo(textWriter);
                textWriter.Close();
            }
            #endregion

            ArquivoTexto = new StreamWriter(Program.Config.PastaTXTRetorno + "\\erros.txt", false, Encoding.Default);
            ArquivoTexto.WriteLine("Erros encontrados na validação do arquivo XML");
            ArquivoTexto.WriteLine("===== =========== == ========= == ======= ===");
            ArquivoTexto.WriteLine("");
            QuantAvisos = 0;
            QuantErros = 0;
            try
            {
                Xml.Schemas.Add("http://www.portalfiscal.inf.br/cte", this.XMLSchema);
                Xml.Validate(new ValidationEventHandler(ValidationEventHandler));
            }
            catch
            {
                ArquivoTexto.Close();
                throw;
            }
            ArquivoTexto.WriteLine("");
            ArquivoTexto.WriteLine("Quantidade de Erros encontrados.: " + QuantErros.ToString());
            ArquivoTexto.WriteLine("Quantidade de Avisos encontrados: " + QuantAvisos.ToString());
            ArquivoTexto.Close();
            if (QuantAvisos > 0 || QuantErros > 0)
            {
                // Without a viewer for .txt (Mono) the list stays in erros.txt.
                try { Process.Start(Program.Config.PastaTXTRetorno + "\\erros.txt"); } catch (System.ComponentModel.Win32Exception) { }
                Thread.Sleep(1000);
                return true;

            }
            else return false;
        }

        /// <summary>
        /// SOAP 1.2 exchange with a SEFAZ CT-e service, shared by the Conectar overrides.
        /// </summary>
        /// <param name="URL">Service address (Config.URLCTe...)</param>
        /// <param name="Servico">wsdl operation, e.g. "CTeConsultaV4"</param>
        /// <param name="Metodo">SOAP method, e.g. "cteConsultaCT"</param>
        /// <param name="Dados">cteDadosMsg content: XML text, or the gzip/Base64 text of the CT-e</param>
        /// <param name="Retorno">tag of the answer element, e.g. "retConsSitCTe"</param>
        /// <returns>The answer element in a new XmlDocument, or null when the exchange fails</returns>
        protected XmlDocument ConectarWebService(string URL, string Servico, string Metodo, string Dados, string Retorno)
        {
            try
            {
                HttpWebRequest requisicao = (HttpWebRequest)WebRequest.Create(URL);
                requisicao.Method = "POST";
                requisicao.ContentType = "application/soap+xml; charset=utf-8; action=\"http://www.portalfiscal.inf.br/cte/wsdl/" + Servico + "/" + Metodo + "\"";
                if (this.Certificado != null)
                {
                    requisicao.ClientCertificates.Add(this.Certificado);
                }
                if (Program.Config.UsarProxy)
                {
                    WebProxy proxy = new WebProxy(Program.Config.EnderecoProxy, Program.Config.PortaProxy);
                    if (!String.IsNullOrEmpty(Program.Config.UsuarioProxy))
                    {
                        proxy.Credentials = new NetworkCredential(Program.Config.UsuarioProxy, Program.Config.SenhaProxy);
                    }
                    requisicao.Proxy = proxy;
                }

                //Envelope SOAP 1.2; a declaração XML dos dados não pode ficar dentro do envelope
                byte[] envelope = Encoding.UTF8.GetBytes("<?xml version=\"1.0\" encoding=\"utf-8\"?>" +
                    "<soap12:Envelope xmlns:soap12=\"http://www.w3.org/2003/05/soap-envelope\"><soap12:Body>" +
                    "<cteDadosMsg xmlns=\"http://www.portalfiscal.inf.br/cte/wsdl/" + Servico + "\">" +
                    Regex.Replace(Dados, @"^\s*<\?xml[^>]*\?>", "") +
                    "</cteDadosMsg></soap12:Body></soap12:Envelope>");
                requisicao.ContentLength = envelope.Length;
                using (Stream saida = requisicao.GetRequestStream())
                {
                    saida.Write(envelope, 0, envelope.Length);
                }

                XmlDocument resposta = new XmlDocument();
                using (WebResponse retornoWeb = requisicao.GetResponse())
                {
                    resposta.Load(retornoWeb.GetResponseStream());
                }

                //Copia o primeiro elemento de retorno (qualquer namespace) para um novo documento
                XmlNode noRetorno = resposta.GetElementsByTagName(Retorno, "*").Item(0);
                if (noRetorno == null)
                {
                    return null;
                }
                XmlDocument xmlRetorno = new XmlDocument();
                xmlRetorno.AppendChild(xmlRetorno.ImportNode(noRetorno, true));
                return xmlRetorno;
            }
            catch (Exception)
            {
                return null;
            }
        }

        public virtual XmlDocument Conectar(XmlDocument Dados)
        {
            MessageBox.Show("Método Virtual Conectar(String, XML) não definido para a classe " + this.ToString() + ".", "Erro de Implementação", MessageBoxButtons.OK, MessageBoxIcon.Error);
            return null;
        }

        public virtual XmlDocument Conectar(string Dados)
        {
            MessageBox.Show("Método Virtual Conectar(String, XML) não definido para a classe " + this.ToString() + ".", "Erro de Implementação", MessageBoxButtons.OK, MessageBoxIcon.Error);
            return null;
        }
    }

    public class TRetObjetoBase
    {
        public TRetObjetoBase()
        {
        }

        public object GerarObjeto(XmlDocument XML)
        {
            try
            {
                XmlSerializer serializer = new XmlSerializer(this.GetType());
                return serializer.Deserialize(new StringReader(XML.InnerXml));
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
                return null;
            }
        }

        public XmlDocument GeraXml(string Arquivo)
        {
            //abre o arquivo passado como parametro para gravar o XML
            XmlTextWriter textWritter = new XmlTextWriter(Arquivo, Encoding.UTF8);
            textWritter.Formatting = Formatting.Indented;

            //Serializa o objeto (esta instrução vai criar o XML correspondente aos atributos que este objeto possui)
            XmlSerializer serializer = new XmlSerializer(this.GetType());
            //Levando o objeto a ser serializado e a estrutura XML que será gravada no arquivo em disco
            serializer.Serialize(textWritter, this);

            //Fecha o arquivo de XML
            textWritter.Close();

            //criar um objeto xmldocument
            XmlDocument doc = new XmlDocument();
            //abre criando o objeto xmldocument com o xml do arquivo
            doc.Load(Arquivo);

            //Retornar o arquivo XML ajustado
            return doc;
        }
    }
}
