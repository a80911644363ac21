/*
 * Reads the first line of a pipe-separated record from the remittance text folder, builds a
 * presumed-credit appropriation event from it, sends it to the event web service and records the
 * outcome. The constructor takes the input file name and an optional naming mode from the command
 * line, and the Shown handler does all remaining work synchronously on the UI thread. A reply is
 * saved both as raw XML and as one pipe-separated line in the return text folder. A combined
 * event-plus-reply XML is written only when the reply status is "135". The process then exits in
 * every case.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using System.IO;

using Integrador_CTe.ClassEventoCTe;
using Integrador_CTe.ClassProcEventoCTe;
using Integrador_CTe.ClassRetEventoCTe;
using Integrador_CTe.ClassEvApropriaCredPres;

namespace Integrador_CTe
{
    public partial class FormCTeEvApropriaCredPres : Form
    {
        /// <summary>
        /// Input file name, relative to the configured remittance text folder; set only when at
        /// least three command-line arguments exist.
        /// </summary>
        private string ArquivoLote;
        /// <summary>
        /// Naming mode for the result text file; only the value "16" changes behaviour, and any
        /// other value or null selects the Id-based name.
        /// </summary>
        private string Bits;

        /// <summary>
        /// Arguments are read by position: index 2 is the input file and index 3 is the mode. Index
        /// 1 is not read here.
        /// </summary>
        public FormCTeEvApropriaCredPres()
        {
            InitializeComponent();

            string[] cmdArgs = Environment.GetCommandLineArgs();

            if (cmdArgs.Length > 2)
            {
                ArquivoLote = cmdArgs[2].ToString();
                if (cmdArgs.Length > 3)
                {
                    Bits = cmdArgs[3].ToString();
                }
            }
        }

        /// <summary>
        /// Returns null for an empty or whitespace-only field and otherwise returns the field
        /// unchanged, without trimming, so optional XML elements are left out rather than sent
        /// empty.
        /// </summary>
        private string TestaNulo(string Campo)
        {
            if (Campo.Trim() == "")
            {
                Campo = null;
            }

            return Campo;
        }

        private void FormCTeEvApropriaCredPres_Shown(object sender, EventArgs e)
        {
            // Carrega a Logomarca
            if (Program.Config.Logomarca != "")
            {
                pbLogomarca.Load(Program.Config.Logomarca);
            }

            // Mostra o endereço do Webservice na inferior da janela
            lblWebservice.Text = Program.Config.URLCTeRecepcaoEvento;

            // Mostra a UF na inferior da janela
            lblUF.Text = "UF: " + Program.Config.UF.ToString();

            // Mostra o ambiente na inferior da janela
            lblAmbiente.Text = "Ambiente: " + Program.Config.Ambiente.ToString();

            // Forces the labels to repaint before the blocking work below, which would otherwise
            // keep the window from updating.
            this.Refresh();

            TEvento oEvento = new TEvento();
            XmlDocument AXMLEvento = new XmlDocument();

            evApropriaCredPres oEvApropriaCredPres = new evApropriaCredPres();

            TRetEvento oRetEvento = new TRetEvento();
            XmlDocument AXMLRetEventoCTe = new XmlDocument();

            Rotinas.ValidarCliente(oEvento.Certificado);

            // Ler o arquivo de entrada
            string rLinha;
            string[] rDados;

            StreamReader arqTXT;

            // The path is the configured folder joined with a backslash and the file name; if
            // ArquivoLote was never set, only the folder path and separator are used.
            arqTXT = new StreamReader(Program.Config.PastaTXTRemessa + "\\" + ArquivoLote);

            // Only the first line of the file is used, and the reader is closed before parsing.
            rLinha = arqTXT.ReadLine();
            arqTXT.Close();
            // When the first field matches the record name, at least nine fields are indexed
            // below, up to index 8.
            rDados = rLinha.Split('|');

            /*
             * Registro   0  - DadosApropriaCredPres
             *            1  - Chave da CT-e
             *            2  - Sequência do Evento
             *            3  - Base de Calculo do Credito Presumido     
             *            4  - Codigo do Credito Presumido  
             *            5  - Percentual do Credito Presumido IBS
             *            6  - Valor do Credito Presumido IBS
             *            7  - Percentual do Credito Presumido CBS
             *            8  - Valor do Credito Presumido CBS
             *            
            */

            if (rDados[0].ToUpper() == "DADOSAPROPRIACREDPRES")
            {
                // Preenche os dados para o cabeçalho do arquivo XML de Envio
                oEvento.versao = oEvento.XMLSchema.Substring(oEvento.XMLSchema.Length - 8, 4);

                oEvento.infEvento = new TEventoInfEvento();
                // The configured state code text must match a member name or value of TCOrgaoIBGE,
                // or Enum.Parse throws.
                oEvento.infEvento.cOrgao = (TCOrgaoIBGE)System.Enum.Parse(typeof(TCOrgaoIBGE), Program.Config.UFCod);
                oEvento.infEvento.tpAmb = Program.Config.Ambiente;

                oEvento.infEvento.CNPJ = Rotinas.BuscaCNPJ(oEvento.Certificado);
                // Field 1 is the document key, which is also used in the Id and in the request and
                // response file names below.
                oEvento.infEvento.chCTe = TestaNulo(rDados[1]);
                oEvento.infEvento.dhEvento = DateTime.Now.ToString("yyyy-MM-ddTHH:mm:ss") + Rotinas.FusoHorario(DateTime.Now.ToString());
                oEvento.infEvento.tpEvento = "211110";
                // This field must hold an integer, because the Id below parses it; a blank field
                // becomes null and int.Parse would throw.
                oEvento.infEvento.nSeqEvento = TestaNulo(rDados[2]);

                // The Id joins "ID", the event type, the key and the sequence padded to three
                // digits, so sequence "1" with key K gives "ID211110" + K + "001".
                oEvento.infEvento.Id = "ID" + oEvento.infEvento.tpEvento + oEvento.infEvento.chCTe + int.Parse(oEvento.infEvento.nSeqEvento).ToString("000");

                oEvApropriaCredPres.descEvento = evApropriaCredPresDescEvento.ApropriaçãoCreditoPresumido;
                oEvApropriaCredPres.vBCCredPres = TestaNulo(rDados[3]);

                oEvApropriaCredPres.cCredPres = TestaNulo(rDados[4]);

                // The IBS group is created when either its percentage or its value is present;
                // when both are blank it stays null and is left out of the XML.
                if (TestaNulo(rDados[5]) != null || TestaNulo(rDados[6]) != null)
                {
                    oEvApropriaCredPres.gIBSCredPres = new evApropriaCredPresGIBSCredPres();
                    oEvApropriaCredPres.gIBSCredPres.pCredPres = TestaNulo(rDados[5]);
                    oEvApropriaCredPres.gIBSCredPres.vCredPres = TestaNulo(rDados[6]);
                }

                // The CBS group follows the same rule with fields 7 and 8.
                if (TestaNulo(rDados[7]) != null || TestaNulo(rDados[8]) != null)
                {
                    oEvApropriaCredPres.gCBSCredPres = new evApropriaCredPresGCBSCredPres();
                    oEvApropriaCredPres.gCBSCredPres.pCredPres = TestaNulo(rDados[7]);
                    oEvApropriaCredPres.gCBSCredPres.vCredPres = TestaNulo(rDados[8]);
                }

                // The declaration text is a fixed enumeration member, so no input field affects
                // it.
                oEvApropriaCredPres.xDecPag = evApropriaCredPresXDecPag.DeclaroparafinsdeapropriaçãodocréditopresumidosolicitadorelativoàoperaçãoregistradanodocumentofiscaleletrônicoaqueserefereesteeventoIjáterefetuadoopagamentointegraldovalordaprestaçãodoserviçoaotransportadornostermosdoart1265ºIIdaLeiComplementarnº214de16dejaneirode2025IIestarcientedequeaprestaçãodedeclaraçãofalsasujeitameàspenalidadesadministrativasesançõespenaisprevistasnalegislaçãosemprejuízodoestornodocréditoindevidamenteapropriadocomosacréscimoslegais;
            }

            // Preenche os dados para o restante do arquivo XML de envio
            oEvento.infEvento.detEvento = new TEventoInfEventoDetEvento();
            // The version is the four characters that start eight from the end of the schema name;
            // for a name ending in "v4.00.xsd" this yields "4.00".
            oEvento.infEvento.detEvento.versaoEvento = oEvApropriaCredPres.XMLSchema.Substring(oEvApropriaCredPres.XMLSchema.Length - 8, 4);
            // The detail XML is produced first and its root element embedded in the outer event,
            // so it must be generated before the outer event is serialized.
            oEvento.infEvento.detEvento.Any = oEvApropriaCredPres.GeraXML("evento.xml").DocumentElement;

            // Buscar do arquivo de configuração o path para salvar os arquivos referente a CTe
            Program.Config.GeraPastaXmlRemessa(null);
            // The folder call comes before PastaXMLRemessa is read, and the request is saved as
            // the key followed by "-ped-apropriacredpres.xml".
            AXMLEvento = oEvento.GeraXML(Program.Config.PastaXMLRemessa + "\\" + oEvento.infEvento.chCTe + "-ped-apropriacredpres.xml");

            // A null reply is treated as a connection failure and leads to the error message in
            // the else branch.
            AXMLRetEventoCTe = oEvento.Conectar(AXMLEvento);
            if (AXMLRetEventoCTe != null)
            {
                // The reply is turned into a typed object whose fields feed both the result line
                // and the combined file.
                oRetEvento = oRetEvento.GerarObjeto(AXMLRetEventoCTe) as TRetEvento;

                // Buscar do arquivo de configuração o path para salvar os arquivos referente aos retornos
                Program.Config.GeraPastaXmlRetorno(null);
                // The raw reply is kept under the key with the suffix "-apropriacredpres.xml",
                // overwriting any earlier reply for the same key.
                AXMLRetEventoCTe.Save(Program.Config.PastaXMLRetorno + "\\" + oEvento.infEvento.chCTe + "-apropriacredpres.xml");

                // Buscar do arquivo de configuração o path para salvar os arquivos de retorno
                StreamWriter arqRetorno;

                // The key must be at least 44 characters long for the substring below to succeed.
                if (Bits == "16")
                {
                    // In mode "16" the result file is named from the last eight characters of the key.
                    arqRetorno = new StreamWriter(Program.Config.PastaTXTRetorno + "\\" + oEvento.infEvento.chCTe.Substring(36, 8) + ".txt", false, Encoding.ASCII);
                }
                else
                {
                    // The default name is the event Id, for example "ID211110" + key + "001.txt";
                    // an existing file is overwritten.
                    arqRetorno = new StreamWriter(Program.Config.PastaTXTRetorno + "\\" + oEvento.infEvento.Id + ".txt", false, Encoding.ASCII);
                }

                // Registo
                // 0  - versao do leiaute
                // 1  - Id
                // 2  - tpAmb
                // 3  - verAplic
                // 4  - cOrgao
                // 5  - cStat
                // 6  - xMotivo
                // 7  - Chave da CTe
                // 8  - Evento
                // 9  - Descrição do Evento
                // 10 - Sequência do Evento
                // 11 - Data/Hora do Registro no Orgão
                // 12 - Protocolo
                string rRetorno = oRetEvento.versao + "|" +
                                  oRetEvento.infEvento.Id + "|" +
                                  Rotinas.GetXmlEnumAttribute(oRetEvento.infEvento.tpAmb) + "|" +
                                  oRetEvento.infEvento.verAplic + "|" +
                                  Rotinas.GetXmlEnumAttribute(oRetEvento.infEvento.cOrgao) + "|" +
                                  oRetEvento.infEvento.cStat + "|" +
                                  oRetEvento.infEvento.xMotivo + "|" +
                                  oRetEvento.infEvento.chCTe + "|" +
                                  oRetEvento.infEvento.tpEvento + "|" +
                                  oRetEvento.infEvento.xEvento + "|" +
                                  oRetEvento.infEvento.nSeqEvento + "|" +
                                  oRetEvento.infEvento.dhRegEvento + "|" +
                                  oRetEvento.infEvento.nProt + "|";

                // The line is written as ASCII, so any non-ASCII character in the reply text, such
                // as in xMotivo, is replaced by a question mark.
                arqRetorno.WriteLine(rRetorno);
                arqRetorno.Close();

                // The pop-up is optional, and the result file is already written before it
                // appears.
                if (Program.Config.ExibirMensagens == true)
                {
                    MessageBox.Show("Status " + oRetEvento.infEvento.cStat +
                            " - " + oRetEvento.infEvento.xMotivo +
                            " em " + oRetEvento.infEvento.dhRegEvento + ".",
                            "Apropriação de Crédito Presumido", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }

                lblConectando.Text = "Gerando Arquivos de Distribuição...";
                this.Refresh();

                // Gerar o arquivo de distribuição
                List<string> NomeArquivos = new List<string>();
                NomeArquivos.Clear();

                List<string> PathArquivos = new List<string>();
                PathArquivos.Clear();

                string vArqProcEvento = "";

                if (oRetEvento.infEvento != null)
                {
                    // Only status "135" leads to the combined file, and any other status ends
                    // after the result line.
                    if (oRetEvento.infEvento.cStat == "135")
                    {
                        TProcEvento oProcEvento = new TProcEvento();
                        oProcEvento.versao = oProcEvento.XMLSchema.Substring(oProcEvento.XMLSchema.Length - 8, 4);
                        // The event is rebuilt from the request XML as it was saved, not from the
                        // in-memory object.
                        oProcEvento.eventoCTe = oEvento.GerarObjeto(AXMLEvento) as TEvento;
                        oProcEvento.retEventoCTe = oRetEvento;

                        // The shared configuration object is replaced before the folder is
                        // computed again, and later code reads the replacement.
                        Program.Config = Program.Config.GerarObjeto() as TConfig;

                        // Buscar do arquivo de configuração o path para salvar os arquivos referente a CTe
                        Program.Config.GeraPastaXmlRemessa(oProcEvento.retEventoCTe.infEvento.dhRegEvento.Substring(0, 10));
                        // The folder call receives the first ten characters of the registration
                        // timestamp, its date part, and the file is named from the protocol
                        // number, "_v", the schema version and "-procEvento.xml".
                        vArqProcEvento = Program.Config.PastaXMLRemessa + "\\" + oRetEvento.infEvento.nProt + "_v" + oProcEvento.XMLSchema.Substring(oProcEvento.XMLSchema.Length - 8, 4) + "-procEvento.xml";

                        XmlDocument xmlProcEvento = new XmlDocument();
                        xmlProcEvento = oProcEvento.GeraXML(vArqProcEvento);

                        // This writer opens the same path GeraXML was given and rewrites it; a
                        // UTF8Encoding built with no arguments writes no byte-order mark.
                        XmlTextWriter wr = new XmlTextWriter(vArqProcEvento, new UTF8Encoding());
                        //Gravar a junção do evento com o retorno
                        xmlProcEvento.WriteTo(wr);
                        wr.Close();
                    }
                }
            }
            else
            {
                // On failure no result file or XML reply is written, and the message shows the
                // configured service address.
                MessageBox.Show("Houve uma falha na conexão com o sistema SEFAZ.\r\n\r\n" +
                                "Verifique a sua conexão com a internet. Caso esteja tudo ok verifique se\r\n" +
                                "o site abaixo está respondendo, digitando este endereço no seu navegador.\r\n\r\n" +
                                Program.Config.URLCTeRecepcaoEvento + "\r\n\r\n" +
                                "Caso tudo esteja ok, tente novamente. Caso contrário, aguarde alguns instantes antes \r\n" +
                                "de tentar conectar novamente.", "Falha na conexão", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            // Both branches end here with exit code -1, so the caller cannot tell success from
            // failure by exit code and must read the result files.
            Environment.Exit(-1);
        }
    }
}
