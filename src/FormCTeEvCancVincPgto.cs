/*
 * Builds, sends and records an event cancelling a payment linkage (tpEvento 110301), taking its
 * data from a text file. The constructor reads the file name from command-line argument 2 and an
 * optional output-naming flag from argument 3. The Shown handler reads the first line of that file
 * from PastaTXTRemessa, splits it on '|' and fills the event from fields 1 to 4. It writes the
 * request XML, sends it with Evento.Conectar, saves the reply XML and a pipe-delimited TXT
 * summary, and on status 135 writes a procEvento XML. Once either outcome is handled, the process
 * ends with Environment.Exit(-1).
 */
using System;
using System.Windows.Forms;
using System.Xml;
using System.IO;
using System.Collections.Generic;
using System.Text;
using Microsoft.Win32;
using FastReport;
using System.Security.Cryptography.X509Certificates;

namespace Integrador_CTe
{
    public class FormCTeEvCancVincPgto : Form
    {
        /////////////////////////////////////////////////////////////////////////////////////////////
        ///// Carga da Tela
        /////////////////////////////////////////////////////////////////////////////////////////////
        string ArquivoLote;
        /// <summary>
        /// Set only from the third argument; only the value "16" changes how the TXT reply is
        /// named.
        /// </summary>
        private string Bits;

        private Label label3;
        private Label lblConectando;
        private Label lblWebservice;
        private Label lblUF;
        private Label lblAmbiente;
        private PictureBox pbLogomarca;
        private PictureBox pbImagem;
        private System.ComponentModel.IContainer components = null;

        public FormCTeEvCancVincPgto()
        {
            InitializeComponent();

            string[] args = Environment.GetCommandLineArgs();
            // The file name is required once any argument beyond the first two is given; Bits
            // stays null when no third argument follows.
            if (args.Length > 2)
            {
                ArquivoLote = args[2].ToString();
                if (args.Length > 3)
                    Bits = args[3].ToString();
            }
        }
        /// <summary>
        /// Returns null for an empty or whitespace-only field and otherwise returns the field
        /// untrimmed; a null argument throws at Trim.
        /// </summary>
        private string TestaNulo(string Campo)
        {
            if (Campo.Trim() == "")
                Campo = null;
            return Campo;
        }
        /// <summary>
        /// The whole exchange runs on the UI thread inside this handler, so the Refresh calls are
        /// what repaint the labels before each slow step.
        /// </summary>
        private void FormCTeEvCancVincPgto_Shown(object sender, EventArgs e)
        {
            if (Program.Config.Logomarca != "")
                pbLogomarca.Load(Program.Config.Logomarca);

            lblWebservice.Text = Program.Config.URLCTeRecepcaoEvento;
            lblUF.Text = "UF: " + Program.Config.UF.ToString();
            lblAmbiente.Text = "Ambiente: " + Program.Config.Ambiente.ToString();
            this.Refresh();

            ClassEventoCTe.TEvento Evento = new ClassEventoCTe.TEvento();
            XmlDocument XmlPedEvento = new XmlDocument();
            ClassEvCancVincPgto.evCancVincPgto pedEvCancVincPgto = new ClassEvCancVincPgto.evCancVincPgto();
            ClassRetEventoCTe.TRetEvento retEvCancVincPgto = new ClassRetEventoCTe.TRetEvento();
            XmlDocument Retorno = new XmlDocument();

            Rotinas.ValidarCliente(Evento.Certificado);

            // Only the first line of the remessa file is used; an empty file leaves linha null and
            // Split throws.
            StreamReader Sr = new StreamReader(Program.Config.PastaTXTRemessa + @"\" + ArquivoLote);
            string linha;
            string[] campos;

            linha = Sr.ReadLine();
            Sr.Close();
            // For a line "DADOSCANCVINCPGTO|<key>|2|<prot>|<protVinc>", campos[1] to campos[4] are
            // the access key, sequence number, authorization protocol and linkage protocol.
            campos = linha.Split('|');

            // The tag is compared case-insensitively; with any other tag Evento.infEvento stays
            // null, so the detEvento assignment below throws.
            if (campos[0].ToUpper() == "DADOSCANCVINCPGTO")
            {
                // The version is the four characters that start eight from the end of the schema
                // name; for a name ending "_v3.00.xsd" that gives "3.00".
                Evento.versao = Evento.XMLSchema.Substring(Evento.XMLSchema.Length - 8, 4);
                Evento.infEvento = new ClassEventoCTe.TEventoInfEvento();
                Evento.infEvento.cOrgao = (TCOrgaoIBGE)Enum.Parse(typeof(TCOrgaoIBGE), Program.Config.UFCod); // Codigo do Estado (IBGE)
                Evento.infEvento.tpAmb = Program.Config.Ambiente; // Ambiente - 1 = Produção / 2 = Homologação
                Evento.infEvento.CNPJ = Rotinas.BuscaCNPJ(Evento.Certificado); // Numero do Certificado
                Evento.infEvento.chCTe = TestaNulo(campos[1]);
                Evento.infEvento.dhEvento = DateTime.Now.ToString("yyyy-MM-ddTHH:mm:ss") + Rotinas.FusoHorario(DateTime.Now.ToString()); // Data Hora Evento
                Evento.infEvento.tpEvento = "110301"; // Tipo Evento
                // The sequence number must be digits because the Id parses it: "2" becomes "002",
                // while a blank field turns into null and makes int.Parse throw.
                Evento.infEvento.nSeqEvento = TestaNulo(campos[2]); // Numero Sequencial (0 a 20)

                // The Id is "ID" + "110301" + the access key + the three-digit sequence.
                Evento.infEvento.Id = "ID" + Evento.infEvento.tpEvento + Evento.infEvento.chCTe + int.Parse(Evento.infEvento.nSeqEvento).ToString("000");

                pedEvCancVincPgto.descEvento = ClassEvCancVincPgto.evCancVincPgtoDescEvento.Cancelamentodavinculaçãodopagamento;
                pedEvCancVincPgto.nProt = TestaNulo(campos[3]);  // Numero do Protocolo Autorizacao CTe
                pedEvCancVincPgto.nProtVincPgto = TestaNulo(campos[4]); // Numero do Protocolo do Evento que vincula Pagamento
            }

            Evento.infEvento.detEvento = new ClassEventoCTe.TEventoInfEventoDetEvento();
            Evento.infEvento.detEvento.versaoEvento = pedEvCancVincPgto.XMLSchema.Substring(pedEvCancVincPgto.XMLSchema.Length - 8, 4);
            // The linkage-cancellation detail is serialized on its own and its root element
            // embedded as detEvento.
            Evento.infEvento.detEvento.Any = pedEvCancVincPgto.GeraXML("evento.xml").DocumentElement;
            Program.Config.GeraPastaXmlRemessa(null);
            // GeraPastaXmlRemessa(null) must run first so PastaXMLRemessa points at an existing
            // folder; the request is saved as "<key>-ped-cancvincpgto.xml".
            XmlPedEvento = Evento.GeraXML(Program.Config.PastaXMLRemessa + @"\" + Evento.infEvento.chCTe + "-ped-cancvincpgto.xml");
            Retorno = Evento.Conectar(XmlPedEvento);

            // A null reply is treated as a connection failure and only shows the message below; no
            // files are written.
            if (Retorno != null)
            {
                retEvCancVincPgto = retEvCancVincPgto.GerarObjeto(Retorno) as ClassRetEventoCTe.TRetEvento;
                Program.Config.GeraPastaXmlRetorno(null);
                Retorno.Save(Program.Config.PastaXMLRetorno + @"\" + Evento.infEvento.chCTe + "-cancvincpgto.xml");

                StreamWriter Arquivo;
                // With Bits "16" the TXT is named from the eight key characters starting at index
                // 36, which needs a key of at least 44 characters; otherwise it is named after the
                // event Id. Either way an existing file is overwritten in ASCII.
                if (Bits == "16")
                    Arquivo = new StreamWriter(Program.Config.PastaTXTRetorno + @"\" + Evento.infEvento.chCTe.Substring(36, 8) + ".txt", false, System.Text.Encoding.ASCII);
                else
                    Arquivo = new StreamWriter(Program.Config.PastaTXTRetorno + @"\" + Evento.infEvento.Id + ".txt", false, System.Text.Encoding.ASCII);
                // Thirteen reply fields, each followed by '|', in the order versao, Id, tpAmb,
                // verAplic, cOrgao, cStat, xMotivo, chCTe, tpEvento, xEvento, nSeqEvento,
                // dhRegEvento, nProt.
                string txt = retEvCancVincPgto.versao + "|" + retEvCancVincPgto.infEvento.Id + "|" + Rotinas.GetXmlEnumAttribute(retEvCancVincPgto.infEvento.tpAmb) + "|" + retEvCancVincPgto.infEvento.verAplic + "|" + Rotinas.GetXmlEnumAttribute(retEvCancVincPgto.infEvento.cOrgao) + "|" + retEvCancVincPgto.infEvento.cStat + "|" + retEvCancVincPgto.infEvento.xMotivo + "|" + retEvCancVincPgto.infEvento.chCTe + "|" + retEvCancVincPgto.infEvento.tpEvento + "|" + retEvCancVincPgto.infEvento.xEvento + "|" + retEvCancVincPgto.infEvento.nSeqEvento + "|" + retEvCancVincPgto.infEvento.dhRegEvento + "|" + retEvCancVincPgto.infEvento.nProt + "|";
                Arquivo.WriteLine(txt);
                Arquivo.Close();

                if (Program.Config.ExibirMensagens)
                    MessageBox.Show("Status " + retEvCancVincPgto.infEvento.cStat + " - " + retEvCancVincPgto.infEvento.xMotivo + " em " + retEvCancVincPgto.infEvento.dhRegEvento + ".", "Cancelamento da Vinculação do Pagamento", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                lblConectando.Text = "Gerando Arquivos de Distribuição...";
                this.Refresh();

                List<string> Chaves = new List<string>();
                Chaves.Clear();

                string docProcEvento = "";

                if (retEvCancVincPgto.infEvento != null)
                {
                    // Only status 135 produces the procEvento file; any other status stops after
                    // the TXT.
                    if (retEvCancVincPgto.infEvento.cStat == "135")
                    {
                        ClassProcEventoCTe.TProcEvento procEvento = new ClassProcEventoCTe.TProcEvento();
                        procEvento.versao = procEvento.XMLSchema.Substring(procEvento.XMLSchema.Length - 8, 4);
                        // The sent event is read back from the saved request XML and paired with
                        // the parsed reply.
                        procEvento.eventoCTe = Evento.GerarObjeto(XmlPedEvento) as ClassEventoCTe.TEvento;
                        procEvento.retEventoCTe = retEvCancVincPgto;
                        // Config is reloaded before choosing the folder, which is named from the
                        // first ten characters of dhRegEvento.
                        Program.Config = Program.Config.GerarObjeto() as TConfig;
                        Program.Config.GeraPastaXmlRemessa(procEvento.retEventoCTe.infEvento.dhRegEvento.Substring(0, 10));
                        // The file is named protocol + "_v" + schema version + "-procEvento.xml",
                        // so a later event with the same protocol and version replaces it.
                        docProcEvento = Program.Config.PastaXMLRemessa + @"\" + retEvCancVincPgto.infEvento.nProt + "_v" + procEvento.XMLSchema.Substring(procEvento.XMLSchema.Length - 8, 4) + "-procEvento.xml";
                        XmlDocument procEvCanc = new XmlDocument();
                        procEvCanc = procEvento.GeraXML(docProcEvento);
                        // The generated document is written to the same path through an
                        // XmlTextWriter using UTF-8.
                        XmlTextWriter w = new XmlTextWriter(docProcEvento, new System.Text.UTF8Encoding());
                        procEvCanc.WriteTo(w);
                        w.Close();
                    }
                }
            }
            else
            {
                // The failure message also shows the configured event URL so the user can check
                // that it responds.
                MessageBox.Show("Houve uma falha na conexão com o sistema SEFAZ." + Environment.NewLine + Environment.NewLine +
                    "Verifique a sua conexão com a internet. Caso esteja tudo ok verifique se" + Environment.NewLine +
                    "o site abaixo está respondendo, digitando este endereço no seu navegador." + Environment.NewLine + Environment.NewLine +
                    Program.Config.URLCTeRecepcaoEvento + Environment.NewLine + Environment.NewLine +
                    "Caso tudo esteja ok, tente novamente. Caso contrário, aguarde alguns instantes antes " + Environment.NewLine +
                    "de tentar conectar novamente.", "Falha na conexão", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }

            // The exit code is -1 whatever the outcome, so a caller learns the result from the TXT
            // and XML files.
            Environment.Exit(-1);

        }

        /// <summary>
        /// Releases the designer container's components before the base Form cleanup.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout; besides placing the labels and images it wires the Shown event that
        /// starts all of the work.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormCTeEvCancVincPgto));
            this.label3 = new System.Windows.Forms.Label();
            this.lblConectando = new System.Windows.Forms.Label();
            this.lblWebservice = new System.Windows.Forms.Label();
            this.lblUF = new System.Windows.Forms.Label();
            this.lblAmbiente = new System.Windows.Forms.Label();
            this.pbLogomarca = new System.Windows.Forms.PictureBox();
            this.pbImagem = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pbLogomarca)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbImagem)).BeginInit();
            this.SuspendLayout();
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(184, 44);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(66, 13);
            this.label3.TabIndex = 27;
            this.label3.Text = "Aguarde...";
            // 
            // lblConectando
            // 
            this.lblConectando.AutoSize = true;
            this.lblConectando.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblConectando.Location = new System.Drawing.Point(122, 20);
            this.lblConectando.Name = "lblConectando";
            this.lblConectando.Size = new System.Drawing.Size(196, 13);
            this.lblConectando.TabIndex = 26;
            this.lblConectando.Text = "Conectando com o Webservice...";
            // 
            // lblWebservice
            // 
            this.lblWebservice.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lblWebservice.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblWebservice.ForeColor = System.Drawing.Color.Red;
            this.lblWebservice.Location = new System.Drawing.Point(0, 93);
            this.lblWebservice.Name = "lblWebservice";
            this.lblWebservice.Size = new System.Drawing.Size(444, 13);
            this.lblWebservice.TabIndex = 25;
            this.lblWebservice.Text = "Webservice";
            this.lblWebservice.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lblUF
            // 
            this.lblUF.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lblUF.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblUF.ForeColor = System.Drawing.Color.Red;
            this.lblUF.Location = new System.Drawing.Point(0, 106);
            this.lblUF.Name = "lblUF";
            this.lblUF.Size = new System.Drawing.Size(444, 13);
            this.lblUF.TabIndex = 24;
            this.lblUF.Text = "UF";
            this.lblUF.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lblAmbiente
            // 
            this.lblAmbiente.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lblAmbiente.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAmbiente.ForeColor = System.Drawing.Color.Red;
            this.lblAmbiente.Location = new System.Drawing.Point(0, 119);
            this.lblAmbiente.Name = "lblAmbiente";
            this.lblAmbiente.Size = new System.Drawing.Size(444, 13);
            this.lblAmbiente.TabIndex = 23;
            this.lblAmbiente.Text = "Ambiente";
            this.lblAmbiente.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // pbLogomarca
            // 
            this.pbLogomarca.Location = new System.Drawing.Point(363, 0);
            this.pbLogomarca.Name = "pbLogomarca";
            this.pbLogomarca.Size = new System.Drawing.Size(80, 80);
            this.pbLogomarca.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbLogomarca.TabIndex = 22;
            this.pbLogomarca.TabStop = false;
            // 
            // pbImagem
            // 
            this.pbImagem.Image = ((System.Drawing.Image)(resources.GetObject("pbImagem.Image")));
            this.pbImagem.Location = new System.Drawing.Point(0, 0);
            this.pbImagem.Name = "pbImagem";
            this.pbImagem.Size = new System.Drawing.Size(80, 80);
            this.pbImagem.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbImagem.TabIndex = 21;
            this.pbImagem.TabStop = false;
            // 
            // FormCTeEvCancVincPgto
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(444, 132);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.lblConectando);
            this.Controls.Add(this.lblWebservice);
            this.Controls.Add(this.lblUF);
            this.Controls.Add(this.lblAmbiente);
            this.Controls.Add(this.pbLogomarca);
            this.Controls.Add(this.pbImagem);
            this.Name = "FormCTeEvCancVincPgto";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Cancelamento da Vinculação de Pagamento";
            this.Shown += new System.EventHandler(this.FormCTeEvCancVincPgto_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.pbLogomarca)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbImagem)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
