/*
 * Shows a small waiting window that, once displayed, asks the CTe status web service about one key
 * given on the command line, then ends the process. The constructor reads the key and an optional
 * bits flag from the arguments. The Shown handler does the rest in one pass: it builds and saves
 * the request XML, calls the service, saves the reply XML and writes a pipe-delimited TXT summary.
 * Folders, URL, environment and logo all come from Program.Config, and both the success and
 * failure paths finish with Environment.Exit(-1).
 */
using System;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using Integrador_CTe.ClassConsSitCTe;
using Integrador_CTe.ClassRetConsSitCTe;
using Integrador_CTe.ClassProtCTe;
using Integrador_CTe.ClassRetCancCTe;

namespace Integrador_CTe
{
    public class FormCTeConsulta : System.Windows.Forms.Form
    {
        /// <summary>
        /// Key to query, taken from argument index 2 (index 0 is the executable); it stays null
        /// when fewer than two arguments follow the executable.
        /// </summary>
        string chCTe;
        /// <summary>
        /// Taken from argument index 3; the value "16" switches the TXT output to a short file
        /// name.
        /// </summary>
        string Bits;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label lblWebservice;
        private System.Windows.Forms.Label lblUF;
        private System.Windows.Forms.Label lblAmbiente;
        private System.Windows.Forms.PictureBox pbLogomarca;
        private System.Windows.Forms.PictureBox pbImagem;
        /// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

        public FormCTeConsulta()
        {
            this.InitializeComponent();

            //Executando pela linha de comando
            String[] CommandLine = System.Environment.GetCommandLineArgs();
            if (CommandLine.Length > 2)
            {
                chCTe = CommandLine[2].ToString();
                if (CommandLine.Length > 3)
                {
                    Bits = CommandLine[3].ToString();
                }
            }
        }

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if( components != null )
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormCTeConsulta));
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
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
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(122, 20);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(196, 13);
            this.label2.TabIndex = 19;
            this.label2.Text = "Conectando com o Webservice...";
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
            // FormCTeConsulta
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(444, 132);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.lblWebservice);
            this.Controls.Add(this.lblUF);
            this.Controls.Add(this.lblAmbiente);
            this.Controls.Add(this.pbLogomarca);
            this.Controls.Add(this.pbImagem);
            this.Name = "FormCTeConsulta";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Consulta Situação";
            this.Shown += new System.EventHandler(this.FormCTeConsulta_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.pbLogomarca)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbImagem)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
		#endregion

        private void FormCTeConsulta_Shown(object sender, EventArgs e)
        {
            //Carrega Logomarca
            if (Program.Config.Logomarca != "")
            {
                pbLogomarca.Load(Program.Config.Logomarca);
            }

            lblWebservice.Text = Program.Config.URLCTeConsulta;
            lblUF.Text = "UF: " + Program.Config.UF.ToString();
            lblAmbiente.Text = "Ambiente: " + Program.Config.Ambiente.ToString();

            // Repaints now so the configuration labels set above are visible before the handler
            // waits on the web service call below.
            this.Refresh();

            TConsSitCTe ConsSit = new TConsSitCTe();
            XmlDocument XmlEnvio = new XmlDocument();
            TRetConsSitCTe RetEnvio = new TRetConsSitCTe();
            XmlDocument XmlRetorno = new XmlDocument();

            Rotinas.ValidarCliente(ConsSit.Certificado);

            ConsSit.tpAmb = Program.Config.Ambiente;
            // Takes the four characters that start eight from the end of the schema name: for a
            // name ending "_v1.04.xsd" the last eight are "1.04.xsd", so versao becomes "1.04";
            // the schema name must be at least eight characters long.
            ConsSit.versao = ConsSit.XMLSchema.Substring((ConsSit.XMLSchema.Length - 8), 4);
            ConsSit.chCTe = chCTe;
            Program.Config.GeraPastaXmlRemessa(null);
            // The request is written to the remessa folder as "<key>-ped-sit.xml", and the same
            // document is what gets sent.
            XmlEnvio = ConsSit.GeraXML(Program.Config.PastaXMLRemessa + "\\" + chCTe + "-ped-sit.xml");

            // A null reply counts as a connection failure and goes to the error message in the
            // else branch.
            XmlRetorno = ConsSit.Conectar(XmlEnvio);
            if (XmlRetorno != null)
            {
                //converte o xml em um objeto para faciliar a obtenção das informações
                RetEnvio = RetEnvio.GerarObjeto(XmlRetorno) as TRetConsSitCTe;

                //Gravar Xml Retorno
                Program.Config.GeraPastaXmlRetorno(null);
                // The raw reply is kept as "<key>-sit.xml" beside the parsed object used for the
                // TXT line.
                XmlRetorno.Save(Program.Config.PastaXMLRetorno + "\\" + chCTe + "-sit.xml");

                StreamWriter ArquivoRetorno;
                // With "16" the file name is the last eight characters of the key plus ".txt", so
                // a key ending in 12345678 gives 12345678.txt; either file is overwritten, not
                // appended, and ASCII encoding turns accented characters into '?'.
                if (Bits == "16")
                {
                    ArquivoRetorno = new StreamWriter(Program.Config.PastaTXTRetorno + "\\" + chCTe.Substring((chCTe.Length - 8), 8) + ".txt", false, Encoding.ASCII);
                }
                else
                {
                    ArquivoRetorno = new StreamWriter(Program.Config.PastaTXTRetorno + "\\" + chCTe + "-sit.txt", false, Encoding.ASCII);
                }

                // Line starts with tpAmb|verAplic|cStat|xMotivo|cUF|; enum fields are written as
                // their XML enum names, not their C# names.
                String Grava = Rotinas.GetXmlEnumAttribute(RetEnvio.tpAmb) + "|" + RetEnvio.verAplic + "|" + RetEnvio.cStat + "|" + RetEnvio.xMotivo + "|" + Rotinas.GetXmlEnumAttribute(RetEnvio.cUF) + "|";
                // These defaults feed the message box when the reply carries no protocol or
                // cancellation item: top-level status, empty receipt time.
                String X_DHRECBTO = "";
                String X_CSTAT = RetEnvio.cStat;
                String X_XMOTIVO = RetEnvio.xMotivo;
                                
                //Obtem a Lista com a situação de Protocolo e Cancelamento
                if (RetEnvio.Item != null)
                {
                    // Only the first item is read. A protocol adds seven fields (key, receipt
                    // time, protocol number, Base64 digest, status, reason, Id), a cancellation
                    // adds five (no key or digest), and any other item type adds none, so the
                    // column count varies by case.
                    if (RetEnvio.Item[0] is TProtCTe)
                    {
                        //Pega na lista o protocolo da ultima situação
                        Grava = Grava + (RetEnvio.Item[0] as TProtCTe).infProt.chCTe + "|" + (RetEnvio.Item[0] as TProtCTe).infProt.dhRecbto + "|" + (RetEnvio.Item[0] as TProtCTe).infProt.nProt + "|" + Convert.ToBase64String((RetEnvio.Item[0] as TProtCTe).infProt.digVal) + "|" + (RetEnvio.Item[0] as TProtCTe).infProt.cStat + "|" + (RetEnvio.Item[0] as TProtCTe).infProt.xMotivo + "|" + (RetEnvio.Item[0] as TProtCTe).infProt.Id + "|";
                        X_DHRECBTO = (RetEnvio.Item[0] as TProtCTe).infProt.dhRecbto;
                        X_CSTAT = (RetEnvio.Item[0] as TProtCTe).infProt.cStat;
                        X_XMOTIVO = (RetEnvio.Item[0] as TProtCTe).infProt.xMotivo;
                    }
                    else
                    {
                        if (RetEnvio.Item[0] is TRetCancCTe)
                        {
                            Grava = Grava + (RetEnvio.Item[0] as TRetCancCTe).infCanc.dhRecbto + "|" + (RetEnvio.Item[0] as TRetCancCTe).infCanc.nProt + "|" + (RetEnvio.Item[0] as TRetCancCTe).infCanc.cStat + "|" + (RetEnvio.Item[0] as TRetCancCTe).infCanc.xMotivo + "|" + (RetEnvio.Item[0] as TRetCancCTe).infCanc.Id + "|";
                            X_DHRECBTO = (RetEnvio.Item[0] as TRetCancCTe).infCanc.dhRecbto;
                            X_CSTAT = (RetEnvio.Item[0] as TRetCancCTe).infCanc.cStat;
                            X_XMOTIVO = (RetEnvio.Item[0] as TRetCancCTe).infCanc.xMotivo;
                        }
                    }
                }
                // The reply version is always the last field, after whichever optional block was
                // written.
                Grava = Grava + RetEnvio.versao + "|";
                ArquivoRetorno.WriteLine(Grava);
                ArquivoRetorno.Close();

                if (Program.Config.ExibirMensagens)
                {
                    // The receipt time is split at 'T': "2010-05-20T14:30:00" shows as
                    // "2010-05-20" and "14:30:00"; when it is empty, Split yields "" and IndexOf
                    // returns -1, so Substring(0) also yields "".
                    MessageBox.Show("Status " + X_CSTAT + " - " + X_XMOTIVO + " em " + X_DHRECBTO.Split('T')[0] + " as " + X_DHRECBTO.Substring(X_DHRECBTO.IndexOf('T') + 1) + ".", "Status do Serviço", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            else
            {
                // The failure message repeats the configured service URL so the user can test it
                // in a browser; the process then exits as on success.
                MessageBox.Show   ("Houve uma falha na conexão com o sistema SEFAZ.\r\n\r\n"
                                 + "Verifique a sua conexão com a internet. Caso esteja tudo ok verifique se\r\n"
                                 + "o site abaixo está respondendo, digitando este endereço no seu navegador.\r\n\r\n"
                                 + Program.Config.URLCTeConsulta + "\r\n\r\n"
                                 + "Caso tudo esteja ok, tente novamente. Caso contrário, aguarde alguns instantes antes \r\n"
                                 + "de tentar conectar novamente.", "Falha na conexão", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            //Termina o Aplicativo
            Environment.Exit(-1);
        }
    }
}
