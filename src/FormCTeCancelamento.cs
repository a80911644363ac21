/*
 * Builds, sends and records a CT-e cancellation event (tpEvento 110111) as soon as the form
 * appears. The constructor takes the access key, authorization protocol and justification from
 * command-line arguments 2 to 4, plus an optional CNPJ and an optional output-naming flag. The
 * Shown handler fills the event from those values and Program.Config, writes the request XML and
 * sends it with Evento.Conectar. It then saves the reply XML and a pipe-delimited TXT summary, and
 * on status 135 writes a procEvento XML and can e-mail the key. Once either outcome is handled,
 * the process ends with Environment.Exit(-1).
 */
using System;
using System.Windows.Forms;
using System.Xml;
using System.IO;
using System.Net;
using System.Collections.Generic;
using System.Text;
using Microsoft.Win32;
using FastReport;
using System.Security.Cryptography.X509Certificates;

namespace Integrador_CTe
{
    public class FormCTeCancelamento : Form
    {
        /////////////////////////////////////////////////////////////////////////////////////////////
        ///// Carga da Tela
        /////////////////////////////////////////////////////////////////////////////////////////////
        string chCTe;
        string nProt;
        string xJust;

        /// <summary>
        /// Stays "" unless the fifth argument has exactly 14 characters; an empty value makes the
        /// handler take the CNPJ from the certificate instead.
        /// </summary>
        private string CNPJ = "";
        /// <summary>
        /// Set from the fifth argument when it is not 14 characters long, or from the sixth, which
        /// overrides it; only the value "16" changes how the TXT reply is named.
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

        public FormCTeCancelamento()
        {
            InitializeComponent();

            string[] args = Environment.GetCommandLineArgs();
            // Once more than two arguments arrive, indexes 2, 3 and 4 are all read, so a caller
            // passing any of them must pass all three.
            if (args.Length > 2)
            {
                chCTe = args[2].ToString();
                nProt = args[3].ToString();
                xJust = args[4].ToString();
                if (args.Length > 5)
                {
                    // The fifth value is sorted by length alone: a 14-character value becomes the
                    // CNPJ, anything else becomes Bits.
                    if (args[5].ToString().Length == 14)
                        CNPJ = args[5].ToString();
                    else
                        Bits = args[5].ToString();
                }
                if (args.Length > 6)
                    Bits = args[6].ToString();
            }
        }

        /// <summary>
        /// The whole exchange runs on the UI thread inside this handler, so the Refresh calls are
        /// what repaint the labels before each slow step.
        /// </summary>
        private void FormCTeCancelamento_Shown(object sender, EventArgs e)
        {
            if (Program.Config.Logomarca != "")
                pbLogomarca.Load(Program.Config.Logomarca);

            lblWebservice.Text = Program.Config.URLCTeRecepcaoEvento;
            lblUF.Text = "UF: " + Program.Config.UF.ToString();
            lblAmbiente.Text = "Ambiente: " + Program.Config.Ambiente.ToString();
            this.Refresh();

            ClassEventoCTe.TEvento Evento = new ClassEventoCTe.TEvento();
            XmlDocument pedCanc = new XmlDocument();
            ClassEvCancCTe.evCancCTe pedCancCTe = new ClassEvCancCTe.evCancCTe();
            ClassRetEventoCTe.TRetEvento retCanc = new ClassRetEventoCTe.TRetEvento();
            XmlDocument Retorno = new XmlDocument();

            Rotinas.ValidarCliente(Evento.Certificado);

            // The version is the four characters that start eight from the end of the schema name;
            // for a name ending "_v3.00.xsd" that gives "3.00".
            Evento.versao = Evento.XMLSchema.Substring(Evento.XMLSchema.Length - 8, 4);
            Evento.infEvento = new ClassEventoCTe.TEventoInfEvento();
            // Enum.Parse throws if UFCod is not a name or value of TCOrgaoIBGE.
            Evento.infEvento.cOrgao = (TCOrgaoIBGE)Enum.Parse(typeof(TCOrgaoIBGE), Program.Config.UFCod); // Codigo do Estado (IBGE)
            Evento.infEvento.tpAmb = Program.Config.Ambiente;
            if (CNPJ.Trim() == "")
                Evento.infEvento.CNPJ = Rotinas.BuscaCNPJ(Evento.Certificado); // Numero do Certificado
            else
                Evento.infEvento.CNPJ = CNPJ;
            Evento.infEvento.chCTe = chCTe; // Chave Acesso
            // Local time without offset, followed by the offset text produced by FusoHorario.
            Evento.infEvento.dhEvento = DateTime.Now.ToString("yyyy-MM-ddTHH:mm:ss") + Rotinas.FusoHorario(DateTime.Now.ToString()); // Data Hora Evento
            Evento.infEvento.tpEvento = "110111"; // Tipo Evento
            Evento.infEvento.nSeqEvento = "1"; // Numero Sequencial (0 a 20) - Por enquanto só um.

            // Sequence "1" is padded to "001", so the Id is "ID" + "110111" + the access key +
            // "001".
            Evento.infEvento.Id = "ID" + Evento.infEvento.tpEvento + Evento.infEvento.chCTe + int.Parse(Evento.infEvento.nSeqEvento).ToString("000");

            pedCancCTe.descEvento = ClassEvCancCTe.evCancCTeDescEvento.Cancelamento;
            pedCancCTe.nProt = nProt;            // Numero do Protocolo Autorizacao CTe
            pedCancCTe.xJust = xJust;
            
            Evento.infEvento.detEvento = new ClassEventoCTe.TEventoInfEventoDetEvento();
            Evento.infEvento.detEvento.versaoEvento = pedCancCTe.XMLSchema.Substring(pedCancCTe.XMLSchema.Length - 8, 4);
            // The cancellation detail is serialized on its own and its root element embedded as
            // the event's detEvento content.
            Evento.infEvento.detEvento.Any = pedCancCTe.GeraXML("evento.xml").DocumentElement;
            Program.Config.GeraPastaXmlRemessa(null);
            // GeraPastaXmlRemessa(null) must run first so PastaXMLRemessa points at an existing
            // folder; the request is saved as "<key>-ped-can.xml".
            pedCanc = Evento.GeraXML(Program.Config.PastaXMLRemessa + @"\" + Evento.infEvento.chCTe + "-ped-can.xml");
            // Sets TLS 1.2 for every later ServicePointManager connection in the process, before
            // Conectar opens one.
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
            Retorno = Evento.Conectar(pedCanc);

            // A null reply is treated as a connection failure and only shows the message below; no
            // files are written.
            if (Retorno != null)
            {
                retCanc = retCanc.GerarObjeto(Retorno) as ClassRetEventoCTe.TRetEvento;
                Program.Config.GeraPastaXmlRetorno(null);
                Retorno.Save(Program.Config.PastaXMLRetorno + @"\" + Evento.infEvento.chCTe + "-can.xml");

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
                string txt = retCanc.versao + "|" + retCanc.infEvento.Id + "|" + Rotinas.GetXmlEnumAttribute(retCanc.infEvento.tpAmb) + "|" + retCanc.infEvento.verAplic + "|" + Rotinas.GetXmlEnumAttribute(retCanc.infEvento.cOrgao) + "|" + retCanc.infEvento.cStat + "|" + retCanc.infEvento.xMotivo + "|" + retCanc.infEvento.chCTe + "|" + retCanc.infEvento.tpEvento + "|" + retCanc.infEvento.xEvento + "|" + retCanc.infEvento.nSeqEvento + "|" + retCanc.infEvento.dhRegEvento + "|" + retCanc.infEvento.nProt + "|";
                Arquivo.WriteLine(txt);
                Arquivo.Close();

                if (Program.Config.ExibirMensagens)
                    MessageBox.Show("Status " + retCanc.infEvento.cStat + " - " + retCanc.infEvento.xMotivo + " em " + retCanc.infEvento.dhRegEvento + ".", "Cancelamento de CTe", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                lblConectando.Text = "Gerando Arquivos de Distribuição...";
                this.Refresh();

                List<string> Chaves = new List<string>();
                Chaves.Clear();

                string docProcEvento = "";

                if (retCanc.infEvento != null)
                {
                    // Only status 135 produces the procEvento file and an e-mail key; any other
                    // status stops after the TXT.
                    if (retCanc.infEvento.cStat == "135")
                    {
                        ClassProcEventoCTe.TProcEvento procEvento = new ClassProcEventoCTe.TProcEvento();
                        procEvento.versao = procEvento.XMLSchema.Substring(procEvento.XMLSchema.Length - 8, 4);
                        // The sent event is read back from the saved request XML and paired with
                        // the parsed reply.
                        procEvento.eventoCTe = Evento.GerarObjeto(pedCanc) as ClassEventoCTe.TEvento;
                        procEvento.retEventoCTe = retCanc;
                        // Config is reloaded before choosing the folder, which is named from the
                        // first ten characters of dhRegEvento.
                        Program.Config = Program.Config.GerarObjeto() as TConfig;
                        Program.Config.GeraPastaXmlRemessa(procEvento.retEventoCTe.infEvento.dhRegEvento.Substring(0, 10));
                        docProcEvento = Program.Config.PastaXMLRemessa + @"\" + retCanc.infEvento.nProt + "_v" + procEvento.XMLSchema.Substring(procEvento.XMLSchema.Length - 8, 4) + "-procEvento.xml";
                        XmlDocument procEvCanc = new XmlDocument();
                        procEvCanc = procEvento.GeraXML(docProcEvento);
                        // The generated document is written to the same path through an
                        // XmlTextWriter using UTF-8.
                        XmlTextWriter w = new XmlTextWriter(docProcEvento, new System.Text.UTF8Encoding());
                        procEvCanc.WriteTo(w);
                        w.Close();
                        // The list only ever holds this one key, so e-mail goes out only for an
                        // accepted cancellation with EnviarEmails on.
                        Chaves.Add(procEvento.retEventoCTe.infEvento.chCTe);
                    }
                }

                if (Program.Config.EnviarEmails)
                    if (Chaves.Count > 0)
                    {
                        lblConectando.Text = "Enviando e-mails aos Destinatários...";
                        this.Refresh();

                        Rotinas.EnviaEmailCancelamento(Chaves);
                    }
            }
            else
            {
                MessageBox.Show("Houve uma falha na conexão com o sistema SEFAZ." + Environment.NewLine + Environment.NewLine +
                    "Verifique a sua conexão com a internet." + Environment.NewLine + Environment.NewLine +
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormCTeCancelamento));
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
            this.label3.TabIndex = 20;
            this.label3.Text = "Aguarde...";
            // 
            // lblConectando
            // 
            this.lblConectando.AutoSize = true;
            this.lblConectando.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblConectando.Location = new System.Drawing.Point(122, 20);
            this.lblConectando.Name = "lblConectando";
            this.lblConectando.Size = new System.Drawing.Size(196, 13);
            this.lblConectando.TabIndex = 19;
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
            this.lblWebservice.TabIndex = 18;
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
            this.lblUF.TabIndex = 17;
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
            this.lblAmbiente.TabIndex = 16;
            this.lblAmbiente.Text = "Ambiente";
            this.lblAmbiente.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // pbLogomarca
            // 
            this.pbLogomarca.Location = new System.Drawing.Point(363, 0);
            this.pbLogomarca.Name = "pbLogomarca";
            this.pbLogomarca.Size = new System.Drawing.Size(80, 80);
            this.pbLogomarca.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbLogomarca.TabIndex = 15;
            this.pbLogomarca.TabStop = false;
            // 
            // pbImagem
            // 
            this.pbImagem.Image = ((System.Drawing.Image)(resources.GetObject("pbImagem.Image")));
            this.pbImagem.Location = new System.Drawing.Point(0, 0);
            this.pbImagem.Name = "pbImagem";
            this.pbImagem.Size = new System.Drawing.Size(80, 80);
            this.pbImagem.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbImagem.TabIndex = 14;
            this.pbImagem.TabStop = false;
            // 
            // FormCTeCancelamento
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
            this.Name = "FormCTeCancelamento";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Cancelamento de CTe";
            this.Shown += new System.EventHandler(this.FormCTeCancelamento_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.pbLogomarca)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbImagem)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
