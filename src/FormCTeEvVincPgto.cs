using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using System.IO;

using Integrador_CTe.ClassEventoCTe;
using Integrador_CTe.ClassProcEventoCTe;
using Integrador_CTe.ClassRetEventoCTe;
using Integrador_CTe.ClassEvVincPgto;

namespace Integrador_CTe
{
    public partial class FormCTeEvVincPgto : Form
    {
        /// <summary>
        /// Batch file name, taken from the third command-line argument; it is null when fewer
        /// arguments are given.
        /// </summary>
        private string ArquivoLote;
        /// <summary>
        /// Fourth command-line argument; "16" selects the short result file name.
        /// </summary>
        private string Bits;

        /// <summary>
        /// Reads the batch file name and the naming mode from the command line.
        /// </summary>
        public FormCTeEvVincPgto()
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
        /// Blank or whitespace fields become null so their XML elements are left out. Non-blank
        /// values are returned untrimmed.
        /// </summary>
        private string TestaNulo(string Campo)
        {
            if (Campo.Trim() == "")
            {
                Campo = null;
            }

            return Campo;
        }

        /// <summary>
        /// Sends the payment-link event for the single batch line, saves the request and response
        /// files, writes the result file and then exits.
        /// </summary>
        private void FormCTeEvVincPgto_Shown(object sender, EventArgs e)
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

            // Forces the labels to paint before the blocking work below.
            this.Refresh();

            TEvento oEvento = new TEvento();
            XmlDocument AXMLEvento = new XmlDocument();

            evVincPgto oEvVincPgto = new evVincPgto();

            TRetEvento oRetEvento = new TRetEvento();
            XmlDocument AXMLRetEventoCTe = new XmlDocument();

            Rotinas.ValidarCliente(oEvento.Certificado);

            // Ler o arquivo de entrada
            string rLinha;
            string[] rDados;

            StreamReader arqTXT;

            // Only the first line of the batch file is used.
            arqTXT = new StreamReader(Program.Config.PastaTXTRemessa + "\\" + ArquivoLote);

            rLinha = arqTXT.ReadLine();
            arqTXT.Close();
            rDados = rLinha.Split('|');

            /*
             * Registro   0  - DadosVincPgto
             *            1  - Chave da CT-e
             *            2  - Sequência do Evento
             *            3  - Protocolo da CT-e
             *            4  - Indice do Pagamento
             *            5  - Id da Transação de Pagamento
             *            6  - Meio de Pagamento         (01=Meio de pagamento via PIX; 02=Meio de pagamento via arranjo aberto do SPB exceto PIX)
             *            7  - CNPJ Transacionador
             *            8  - CNPJ da Base da PSP
             *            
            */

            if (rDados[0].ToUpper() == "DADOSVINCPGTO")
            {
                // Preenche os dados para o cabeçalho do arquivo XML de Envio
                oEvento.versao = oEvento.XMLSchema.Substring(oEvento.XMLSchema.Length - 8, 4);

                oEvento.infEvento = new TEventoInfEvento();
                // UFCod must parse as a TCOrgaoIBGE member name or value, or this line throws.
                oEvento.infEvento.cOrgao = (TCOrgaoIBGE)System.Enum.Parse(typeof(TCOrgaoIBGE), Program.Config.UFCod);
                oEvento.infEvento.tpAmb = Program.Config.Ambiente;

                oEvento.infEvento.CNPJ = Rotinas.BuscaCNPJ(oEvento.Certificado);
                oEvento.infEvento.chCTe = TestaNulo(rDados[1]);
                oEvento.infEvento.dhEvento = DateTime.Now.ToString("yyyy-MM-ddTHH:mm:ss") + Rotinas.FusoHorario(DateTime.Now.ToString());
                oEvento.infEvento.tpEvento = "110300";
                oEvento.infEvento.nSeqEvento = TestaNulo(rDados[2]);

                // "ID" + "110300" + key + a three-digit sequence. For example, sequence "1"
                // becomes "001". The sequence field must be an integer.
                oEvento.infEvento.Id = "ID" + oEvento.infEvento.tpEvento + oEvento.infEvento.chCTe + int.Parse(oEvento.infEvento.nSeqEvento).ToString("000");

                oEvVincPgto.descEvento = evVincPgtoDescEvento.VinculaçãodoPagamento;

                oEvVincPgto.nProt = TestaNulo(rDados[3]);

                // The payment group is always created. Each of its fields is null, and therefore
                // omitted, when the matching input field is blank.
                oEvVincPgto.pgto = new TPagamentoRTC();
                oEvVincPgto.pgto.nPag = TestaNulo(rDados[4]);
                oEvVincPgto.pgto.idTransacao = TestaNulo(rDados[5]);
                oEvVincPgto.pgto.tpMeioPgto = TestaNulo(rDados[6]);
                oEvVincPgto.pgto.CNPJReceb = TestaNulo(rDados[7]);
                oEvVincPgto.pgto.CNPJBasePSP = TestaNulo(rDados[8]);
            }

            // Preenche os dados para o restante do arquivo XML de envio
            oEvento.infEvento.detEvento = new TEventoInfEventoDetEvento();
            // Takes the four characters starting eight from the end of the schema name, for
            // example "4.00" from "..._v4.00.xsd".
            oEvento.infEvento.detEvento.versaoEvento = oEvVincPgto.XMLSchema.Substring(oEvVincPgto.XMLSchema.Length - 8, 4);
            // Only the root element of the serialized detail is placed inside detEvento.
            oEvento.infEvento.detEvento.Any = oEvVincPgto.GeraXML("evento.xml").DocumentElement;

            // Buscar do arquivo de configuração o path para salvar os arquivos referente a CTe
            Program.Config.GeraPastaXmlRemessa(null);
            // The request file is saved before sending, so it exists even if the connection fails.
            AXMLEvento = oEvento.GeraXML(Program.Config.PastaXMLRemessa + "\\" + oEvento.infEvento.chCTe + "-ped-vincpgto.xml");

            AXMLRetEventoCTe = oEvento.Conectar(AXMLEvento);
            if (AXMLRetEventoCTe != null)
            {
                oRetEvento = oRetEvento.GerarObjeto(AXMLRetEventoCTe) as TRetEvento;

                // Buscar do arquivo de configuração o path para salvar os arquivos referente aos retornos
                Program.Config.GeraPastaXmlRetorno(null);
                // The raw response is kept next to the parsed copy used below.
                AXMLRetEventoCTe.Save(Program.Config.PastaXMLRetorno + "\\" + oEvento.infEvento.chCTe + "-vincpgto.xml");

                // Buscar do arquivo de configuração o path para salvar os arquivos de retorno
                StreamWriter arqRetorno;
                if (Bits == "16")
                {
                    // Mode "16" names the file from the last eight characters of the key.
                    arqRetorno = new StreamWriter(Program.Config.PastaTXTRetorno + "\\" + oEvento.infEvento.chCTe.Substring(36, 8) + ".txt", false, Encoding.ASCII);
                }
                else
                {
                    // Otherwise the file is named after the full event Id.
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

                // One pipe-delimited line with a trailing pipe, with fields in the order listed
                // above.
                arqRetorno.WriteLine(rRetorno);
                arqRetorno.Close();

                if (Program.Config.ExibirMensagens == true)
                {
                    MessageBox.Show("Status " + oRetEvento.infEvento.cStat +
                            " - " + oRetEvento.infEvento.xMotivo +
                            " em " + oRetEvento.infEvento.dhRegEvento + ".",
                            "Vinculação de Transação de Pagamento na DFe", MessageBoxButtons.OK, MessageBoxIcon.Information);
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
                    // The combined event-plus-response file is written only for status 135.
                    if (oRetEvento.infEvento.cStat == "135")
                    {
                        TProcEvento oProcEvento = new TProcEvento();
                        oProcEvento.versao = oProcEvento.XMLSchema.Substring(oProcEvento.XMLSchema.Length - 8, 4);
                        oProcEvento.eventoCTe = oEvento.GerarObjeto(AXMLEvento) as TEvento;
                        oProcEvento.retEventoCTe = oRetEvento;

                        // The configuration is reloaded before the dated folder is computed.
                        Program.Config = Program.Config.GerarObjeto() as TConfig;

                        // Buscar do arquivo de configuração o path para salvar os arquivos referente a CTe
                        Program.Config.GeraPastaXmlRemessa(oProcEvento.retEventoCTe.infEvento.dhRegEvento.Substring(0, 10));
                        // The date folder comes from the first ten characters of dhRegEvento. The
                        // file name combines the protocol number and the schema version.
                        vArqProcEvento = Program.Config.PastaXMLRemessa + "\\" + oRetEvento.infEvento.nProt + "_v" + oProcEvento.XMLSchema.Substring(oProcEvento.XMLSchema.Length - 8, 4) + "-procEvento.xml";

                        XmlDocument xmlProcEvento = new XmlDocument();
                        xmlProcEvento = oProcEvento.GeraXML(vArqProcEvento);

                        XmlTextWriter wr = new XmlTextWriter(vArqProcEvento, new UTF8Encoding());
                        //Gravar a junção do evento com o retorno
                        xmlProcEvento.WriteTo(wr);
                        wr.Close();
                    }
                }
            }
            else
            {
                MessageBox.Show("Houve uma falha na conexão com o sistema SEFAZ.\r\n\r\n" +
                                "Verifique a sua conexão com a internet. Caso esteja tudo ok verifique se\r\n" +
                                "o site abaixo está respondendo, digitando este endereço no seu navegador.\r\n\r\n" +
                                Program.Config.URLCTeRecepcaoEvento + "\r\n\r\n" +
                                "Caso tudo esteja ok, tente novamente. Caso contrário, aguarde alguns instantes antes \r\n" +
                                "de tentar conectar novamente.", "Falha na conexão", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            // Always ends the process with code -1, whatever the outcome.
            Environment.Exit(-1);
        }
    }
}
