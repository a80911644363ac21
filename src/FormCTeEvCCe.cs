/*
 * Sends an electronic correction letter (CC-e) for one CT-e and ends the process. It reads a
 * pipe-delimited batch file from the TXT remittance folder, fills an event and its correction
 * list, and sends the request through Evento.Conectar. It saves the raw reply and writes a
 * one-line return text file. When the status is 135, it also writes a procEvento XML and may pass
 * it on for e-mailing and printing. All work runs inside the Shown handler, so labels are
 * repainted with Refresh between steps, and every path ends in Environment.Exit(-1).
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.Xml;

namespace Integrador_CTe
{
    /// <summary>
    /// Reads a CC-e batch file and sends the correction event when the form is first shown, then
    /// ends the process.
    /// </summary>
    public class FormCTeEvCCe : global::System.Windows.Forms.Form
    {
        #region Variaveis



        /// <summary>
        /// Name of the batch file, relative to Program.Config.PastaTXTRemessa; it is taken from the
        /// third command-line argument and stays null when none is given.
        /// </summary>
        private string ArquivoLote = null;
        /// <summary>
        /// Fourth command-line argument. Only the exact value "16" changes behaviour, by choosing
        /// how the return text file is named.
        /// </summary>
        private string Bits = null;
        #endregion
        private global::System.Windows.Forms.Label label3;
        private global::System.Windows.Forms.Label lblConectando;
        private global::System.Windows.Forms.Label lblWebservice;
        private global::System.Windows.Forms.Label lblUF;
        private global::System.Windows.Forms.Label lblAmbiente;
        private global::System.Windows.Forms.PictureBox pbLogomarca;
        private global::System.Windows.Forms.PictureBox pbImagem;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private global::System.ComponentModel.IContainer components = null;

        #region Construtor

        public FormCTeEvCCe()
        {
            //
            // Required for Windows Form Designer support
            //
            this.InitializeComponent();

            // Index 0 is the executable path, and index 1 is not read here, so the batch file and
            // the Bits flag come from indexes 2 and 3.
            string[] CommandLine = Environment.GetCommandLineArgs();


            // Arquivo de Lote com as notas das Cartas de Correção
            if (CommandLine.Length > 2)
            {
                this.ArquivoLote = CommandLine[2].ToString();

                if (CommandLine.Length > 3)
                {
                    this.Bits = CommandLine[3].ToString();
                }
            }

        }

        #endregion

        #region Rotinas

        /// <summary>
        /// Turns a blank or whitespace-only field into null and returns any other field unchanged,
        /// so empty columns are not sent as empty elements. The argument must not be null, because
        /// Trim is called on it.
        /// </summary>
        private string TestaNulo(string Campo)
        {
            if (Campo.Trim() == "")
            {
                Campo = null;
            }

            return Campo;
        }
        #endregion

        #region Eventos Formulario

        /// <summary>
        /// Runs once, when the form first appears, and does the whole job there, so the window
        /// shows progress while the event is built, sent and recorded.
        /// </summary>
        private void FormCTeEvCCe_Shown(object sender, EventArgs e)
        {
            // Logomaarca
            if (Program.Config.Logomarca != "")
            {
                // The logo is loaded only when a path is configured.
                pbLogomarca.Load(Program.Config.Logomarca);
            }

            this.lblWebservice.Text = Program.Config.URLCTeRecepcaoEvento;
            this.lblUF.Text = "UF: " + Program.Config.UF.ToString();
            this.lblAmbiente.Text = "Ambiente: " + Program.Config.Ambiente.ToString();

            //atualiza form
            this.Refresh();

            ClassEventoCTe.TEvento Evento = new ClassEventoCTe.TEvento();
            XmlDocument XmlPedCce = new XmlDocument();
            ClassEvCCeCTe.evCCeCTe XmlCce = new ClassEvCCeCTe.evCCeCTe();
            ClassRetEventoCTe.TRetEvento RetCce = new ClassRetEventoCTe.TRetEvento();
            XmlDocument RetWS = new XmlDocument();

            // The certificate is validated before any file is read or any request is built.
            Rotinas.ValidarCliente(Evento.Certificado);

            string s;
            string[] Campo;
            int I = -1;

            // Expected line shapes are DADOSCCE|key|sequence and CORRECAO|group|field|value|item.
            // Other first fields are ignored.
            StreamReader arquivo = new StreamReader(Program.Config.PastaTXTRemessa + @"\" + this.ArquivoLote);

            s = arquivo.ReadLine();
            while (s != null)
            {
                Campo = s.Split(new char[] { '|' });

                // The DADOSCCE line must come before any CORRECAO line, because it is what
                // allocates infCorrecao.
                if (Campo[0].ToUpper() == "DADOSCCE")
                {
                    // The version is the four characters that start eight from the end of the
                    // schema name. For a name ending in "3.00.xsd" this gives "3.00".
                    Evento.versao = Evento.XMLSchema.Substring(Evento.XMLSchema.Length - 8, 4);

                    Evento.infEvento = new ClassEventoCTe.TEventoInfEvento();
                    // The state code from the configuration is parsed as an enum member name.
                    Evento.infEvento.cOrgao = (TCOrgaoIBGE)Enum.Parse(typeof(TCOrgaoIBGE), Program.Config.UFCod);
                    Evento.infEvento.tpAmb = Program.Config.Ambiente;
                    // The issuer CNPJ is taken from the certificate, not from the batch file.
                    Evento.infEvento.CNPJ = Rotinas.BuscaCNPJ(Evento.Certificado);
                    Evento.infEvento.chCTe = this.TestaNulo(Campo[1]);
                    // Local time without an offset, followed by whatever Rotinas.FusoHorario
                    // returns for the current time.
                    Evento.infEvento.dhEvento = DateTime.Now.ToString("yyyy-MM-ddTHH:mm:ss") + Rotinas.FusoHorario(DateTime.Now.ToString());
                    Evento.infEvento.tpEvento = "110110";
                    Evento.infEvento.nSeqEvento = this.TestaNulo(Campo[2]);

                    // Example: with nSeqEvento "1", the Id is "ID110110" followed by the key and
                    // then "001". A blank sequence becomes null, and int.Parse then throws.
                    Evento.infEvento.Id = "ID" + Evento.infEvento.tpEvento + Evento.infEvento.chCTe + int.Parse(Evento.infEvento.nSeqEvento).ToString("000");

                    XmlCce.descEvento = ClassEvCCeCTe.evCCeCTeDescEvento.CartadeCorrecao;

                    XmlCce.xCondUso = ClassEvCCeCTe.evCCeCTeXCondUso.ACartadeCorreçãoédisciplinadapeloArt58BdoCONVÊNIOSINIEF0689FicapermitidaautilizaçãodecartadecorreçãopararegularizaçãodeerroocorridonaemissãodedocumentosfiscaisrelativosàprestaçãodeserviçodetransportedesdequeoerronãoestejarelacionadocomIasvariáveisquedeterminamovalordoimpostotaiscomobasedecálculoalíquotadiferençadepreçoquantidadevalordaprestaçãoIIacorreçãodedadoscadastraisqueimpliquemudançadoemitentetomadorremetenteoudodestinatárioIIIadatadeemissãooudesaída;
                    // There is room for fifty CORRECAO lines. Slots that are not used stay null.
                    XmlCce.infCorrecao = new ClassEvCCeCTe.evCCeCTeInfCorrecao[50];
                }

                if (Campo[0].ToUpper() == "CORRECAO")
                {
                    I++;
                    XmlCce.infCorrecao[I] = new ClassEvCCeCTe.evCCeCTeInfCorrecao();
                    XmlCce.infCorrecao[I].grupoAlterado = this.TestaNulo(Campo[1]);
                    XmlCce.infCorrecao[I].campoAlterado = this.TestaNulo(Campo[2]);
                    XmlCce.infCorrecao[I].valorAlterado = this.TestaNulo(Campo[3]);
                    if (this.TestaNulo(Campo[4]) != null)
                    {
                        // A non-blank item number is padded to two digits, so "3" becomes "03". A
                        // blank one stays null through TestaNulo.
                        Campo[4] = int.Parse(Campo[4]).ToString("00");
                    }
                    XmlCce.infCorrecao[I].nroItemAlterado = this.TestaNulo(Campo[4]);

                }

                s = arquivo.ReadLine();
            }

            arquivo.Close();

    
           

            // The correction payload is attached only after the whole file has been read, so every
            // CORRECAO line is included.
            Evento.infEvento.detEvento = new ClassEventoCTe.TEventoInfEventoDetEvento();
            // The event-detail version is derived the same way, from the correction schema name.
            Evento.infEvento.detEvento.versaoEvento = XmlCce.XMLSchema.Substring(XmlCce.XMLSchema.Length - 8, 4);
            // Any receives the root element of the XML that XmlCce.GeraXML returns for
            // "evento.xml".
            Evento.infEvento.detEvento.Any = XmlCce.GeraXML("evento.xml").DocumentElement;

            // The remittance folder is prepared before its path is used to name the request file,
            // which becomes key-ped-cce.xml.
            Program.Config.GeraPastaXmlRemessa(null);
            XmlPedCce = Evento.GeraXML(Program.Config.PastaXMLRemessa + @"\" + Evento.infEvento.chCTe + "-ped-cce.xml");

            // A null reply is treated as a connection failure and leads to the error message in
            // the else branch.
            RetWS = Evento.Conectar(XmlPedCce);

            if (RetWS != null)
            {
                RetCce = RetCce.GerarObjeto(RetWS) as ClassRetEventoCTe.TRetEvento;

                //Grava o retorno do Retorno Carta de Correcao
                Program.Config.GeraPastaXmlRetorno(null);
                // The raw reply is saved under key-cce.xml whatever its status.
                RetWS.Save(Program.Config.PastaXMLRetorno + @"\" + Evento.infEvento.chCTe + "-cce.xml");

                StreamWriter arquivoRetorno;

                // With Bits "16", the file is named after characters 36 to 43 of the key, which
                // for a 44-character key are its last eight. Otherwise it is named after the event
                // Id, such as ID110110 followed by the key and 001.
                if(Bits == "16")
                    arquivoRetorno = new StreamWriter(Program.Config.PastaTXTRetorno + @"\" + Evento.infEvento.chCTe.Substring(36, 8) + ".txt", false, System.Text.Encoding.ASCII);
                else
                    arquivoRetorno = new StreamWriter(Program.Config.PastaTXTRetorno + @"\" + Evento.infEvento.Id + ".txt", false, System.Text.Encoding.ASCII);
                // Thirteen reply fields are joined by '|', in a fixed order and with a trailing
                // '|'. Enum fields are written through their XML attribute values.
                string LinhaR = RetCce.versao + "|" +
                    RetCce.infEvento.Id + "|" +
                    Rotinas.GetXmlEnumAttribute(RetCce.infEvento.tpAmb) + "|" +
                    RetCce.infEvento.verAplic + "|" +
                    Rotinas.GetXmlEnumAttribute(RetCce.infEvento.cOrgao) + "|" +
                    RetCce.infEvento.cStat + "|" +
                    RetCce.infEvento.xMotivo + "|" +
                    RetCce.infEvento.chCTe + "|" +
                    RetCce.infEvento.tpEvento + "|" +
                    RetCce.infEvento.xEvento + "|" +
                    RetCce.infEvento.nSeqEvento + "|" +
                    RetCce.infEvento.dhRegEvento + "|" + 
                    RetCce.infEvento.nProt + "|";

                arquivoRetorno.WriteLine(LinhaR);

                arquivoRetorno.Close();


                // The status box appears only when ExibirMensagens is set.
                if (Program.Config.ExibirMensagens)
                {
                    MessageBox.Show("Status " + RetCce.infEvento.cStat + " - " + RetCce.infEvento.xMotivo + " em " + RetCce.infEvento.dhRegEvento + ".",
                        "Cancelamento de CTe", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }

                // Refresh is needed because the handler blocks the UI thread, so the label would
                // not repaint otherwise.
                lblConectando.Text = "Gerando Arquivos de Distribuição...";
                this.Refresh();
                List<string> Emails = new List<string>();
                Emails.Clear();
                List<string> Arquivos = new List<string>();
                Arquivos.Clear();

                string Arq = "";

                // Vendo se a Carta de Correcao foi Aceita
                if (RetCce.infEvento != null && RetCce.infEvento.cStat == "135")
                {
                    ClassProcEventoCTe.TProcEvento ProcCce = new ClassProcEventoCTe.TProcEvento();
                    ProcCce.versao = ProcCce.XMLSchema.Substring(ProcCce.XMLSchema.Length - 8, 4);
                    // The event is rebuilt from the request XML that was actually sent, so the
                    // proc pairs that request with the reply.
                    ProcCce.eventoCTe = Evento.GerarObjeto(XmlPedCce) as ClassEventoCTe.TEvento;
                    ProcCce.retEventoCTe = RetCce;

                    // Program.Config is replaced by the object its GerarObjeto returns before the
                    // dated folder is created.
                    Program.Config = Program.Config.GerarObjeto() as TConfig;
                    // The first ten characters of dhRegEvento, which are the date part of a
                    // yyyy-MM-ddTHH:mm:ss value, select the remittance subfolder.
                    Program.Config.GeraPastaXmlRemessa(ProcCce.retEventoCTe.infEvento.dhRegEvento.Substring(0, 10));
                    // The file is named after the protocol number and version, as
                    // nProt_v3.00-procEvento.xml for version "3.00".
                    Arq = Program.Config.PastaXMLRemessa + @"\" + RetCce.infEvento.nProt + "_v" + ProcCce.XMLSchema.Substring(ProcCce.XMLSchema.Length - 8, 4) + "-procEvento.xml";

                    XmlDocument XmlProcCce = new XmlDocument();
                    XmlProcCce = ProcCce.GeraXML(Arq);

                    // The document returned by GeraXML is written again to the same path through a
                    // UTF-8 writer, which replaces the file's contents.
                    XmlTextWriter wr = new XmlTextWriter(Arq, new System.Text.UTF8Encoding());
                    XmlProcCce.WriteTo(wr);
                    wr.Close();

                    // E-mail entries put four separators between the key and the file path, while
                    // print entries put three. Each consumer expects its own layout.
                    Emails.Add(ProcCce.retEventoCTe.infEvento.chCTe + "||||" + Arq + "|");
                    Arquivos.Add(ProcCce.retEventoCTe.infEvento.chCTe + "|||" + Arq + "|");
                }

                // E-mail is sent only when enabled and when an accepted event added an entry.
                if (Program.Config.EnviarEmails && Emails.Count > 0)
                {
                    lblConectando.Text = "Enviando e-mails aos Destinatários...";
                    this.Refresh();
                    Rotinas.EnviaEmailCCe(Emails);
                }

                // Printing is done only when enabled and when an accepted event added an entry.
                if (Program.Config.EmitirDACTE && Arquivos.Count > 0)
                {
                    lblConectando.Text = "Imprimindo CCe's...";
                    this.Refresh();
                    Rotinas.GeraDacte(Arquivos, false, TTipoDacte.CCe, "", false);
                }
            }
            else
            {
                // The message includes the configured event URL so the user can test it in a
                // browser.
                MessageBox.Show("Houve uma falha na conexão com o sistema SEFAZ.\r\n\r\n" +
                    "Verifique a sua conexão com a internet. Caso esteja tudo ok verifique se\r\n" +
                    "o site abaixo está respondendo, digitando este endereço no seu navegador.\r\n\r\n" +
                    Program.Config.URLCTeRecepcaoEvento + "\r\n\r\n" +
                    "Caso tudo esteja ok, tente novamente. Caso contrário, aguarde alguns instantes antes \r\n" +
                    "de tentar conectar novamente.", "Falha na conexão", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            

            // The process ends with code -1 whether the event succeeded, was rejected or could not
            // connect.
            Environment.Exit(-1);
        }

        #endregion

        #region Dispose

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // Managed components are released only on an explicit dispose, not on finalization.
            if( disposing )
            {
                if(components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }
        #endregion

        #region Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            global::System.ComponentModel.ComponentResourceManager resources = new global::System.ComponentModel.ComponentResourceManager(typeof(FormCTeEvCCe));
            this.label3 = new global::System.Windows.Forms.Label();
            this.lblConectando = new global::System.Windows.Forms.Label();
            this.lblWebservice = new global::System.Windows.Forms.Label();
            this.lblUF = new global::System.Windows.Forms.Label();
            this.lblAmbiente = new global::System.Windows.Forms.Label();
            this.pbLogomarca = new global::System.Windows.Forms.PictureBox();
            this.pbImagem = new global::System.Windows.Forms.PictureBox();
            ((global::System.ComponentModel.ISupportInitialize)(this.pbLogomarca)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.pbImagem)).BeginInit();
            this.SuspendLayout();
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 8.25F, global::System.Drawing.FontStyle.Bold, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new global::System.Drawing.Point(184, 44);
            this.label3.Name = "label3";
            this.label3.Size = new global::System.Drawing.Size(66, 13);
            this.label3.TabIndex = 27;
            this.label3.Text = "Aguarde...";
            // 
            // lblConectando
            // 
            this.lblConectando.AutoSize = true;
            this.lblConectando.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 8.25F, global::System.Drawing.FontStyle.Bold, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblConectando.Location = new global::System.Drawing.Point(122, 20);
            this.lblConectando.Name = "lblConectando";
            this.lblConectando.Size = new global::System.Drawing.Size(196, 13);
            this.lblConectando.TabIndex = 26;
            this.lblConectando.Text = "Conectando com o Webservice...";
            // 
            // lblWebservice
            // 
            this.lblWebservice.Dock = global::System.Windows.Forms.DockStyle.Bottom;
            this.lblWebservice.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 8.25F, global::System.Drawing.FontStyle.Bold, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblWebservice.ForeColor = global::System.Drawing.Color.Red;
            this.lblWebservice.Location = new global::System.Drawing.Point(0, 93);
            this.lblWebservice.Name = "lblWebservice";
            this.lblWebservice.Size = new global::System.Drawing.Size(444, 13);
            this.lblWebservice.TabIndex = 25;
            this.lblWebservice.Text = "Webservice";
            this.lblWebservice.TextAlign = global::System.Drawing.ContentAlignment.TopCenter;
            // 
            // lblUF
            // 
            this.lblUF.Dock = global::System.Windows.Forms.DockStyle.Bottom;
            this.lblUF.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 8.25F, global::System.Drawing.FontStyle.Bold, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblUF.ForeColor = global::System.Drawing.Color.Red;
            this.lblUF.Location = new global::System.Drawing.Point(0, 106);
            this.lblUF.Name = "lblUF";
            this.lblUF.Size = new global::System.Drawing.Size(444, 13);
            this.lblUF.TabIndex = 24;
            this.lblUF.Text = "UF";
            this.lblUF.TextAlign = global::System.Drawing.ContentAlignment.TopCenter;
            // 
            // lblAmbiente
            // 
            this.lblAmbiente.Dock = global::System.Windows.Forms.DockStyle.Bottom;
            this.lblAmbiente.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 8.25F, global::System.Drawing.FontStyle.Bold, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAmbiente.ForeColor = global::System.Drawing.Color.Red;
            this.lblAmbiente.Location = new global::System.Drawing.Point(0, 119);
            this.lblAmbiente.Name = "lblAmbiente";
            this.lblAmbiente.Size = new global::System.Drawing.Size(444, 13);
            this.lblAmbiente.TabIndex = 23;
            this.lblAmbiente.Text = "Ambiente";
            this.lblAmbiente.TextAlign = global::System.Drawing.ContentAlignment.TopCenter;
            // 
            // pbLogomarca
            // 
            this.pbLogomarca.Location = new global::System.Drawing.Point(363, 0);
            this.pbLogomarca.Name = "pbLogomarca";
            this.pbLogomarca.Size = new global::System.Drawing.Size(80, 80);
            this.pbLogomarca.SizeMode = global::System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbLogomarca.TabIndex = 22;
            this.pbLogomarca.TabStop = false;
            // 
            // pbImagem
            // 
            this.pbImagem.Image = ((global::System.Drawing.Image)(resources.GetObject("pbImagem.Image")));
            this.pbImagem.Location = new global::System.Drawing.Point(0, 0);
            this.pbImagem.Name = "pbImagem";
            this.pbImagem.Size = new global::System.Drawing.Size(80, 80);
            this.pbImagem.SizeMode = global::System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbImagem.TabIndex = 21;
            this.pbImagem.TabStop = false;
            // 
            // FormCTeEvCCe
            // 
            this.AutoScaleDimensions = new global::System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = global::System.Drawing.Color.White;
            this.ClientSize = new global::System.Drawing.Size(444, 132);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.lblConectando);
            this.Controls.Add(this.lblWebservice);
            this.Controls.Add(this.lblUF);
            this.Controls.Add(this.lblAmbiente);
            this.Controls.Add(this.pbLogomarca);
            this.Controls.Add(this.pbImagem);
            this.Name = "FormCTeEvCCe";
            this.StartPosition = global::System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Carta de Correção Eletrônica";
            this.Shown += new global::System.EventHandler(this.FormCTeEvCCe_Shown);
            ((global::System.ComponentModel.ISupportInitialize)(this.pbLogomarca)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.pbImagem)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
