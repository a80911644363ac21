/*
 * Queries the status of each CT-e key listed in a text file and saves the event protocols found in
 * each reply. For every key it builds a status request, saves it, sends it, rewrites short
 * signature algorithm names in the reply, deserializes the reply and stores it. Each procEventoCTe
 * item in the reply is written to its own procEvento XML file. The return and DACTE text files are
 * opened at the start and closed at the end, and the process then exits.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using Integrador_CTe.ClassCte;

namespace Integrador_CTe
{
    public class FormRecuperaRetorno : global::System.Windows.Forms.Form
    {

        #region Variaveis

        /// <summary>
        /// Name of the key file. The same name is used for the file read from the remittance folder
        /// and for the return file, and the DACTE file gets a "DACTE-" prefix.
        /// </summary>
        private string ArquivoRecupera = null;

        #endregion
        private global::System.Windows.Forms.Label label3;
        private global::System.Windows.Forms.Label label2;
        private global::System.Windows.Forms.PictureBox pbLogomarca;
        private global::System.Windows.Forms.PictureBox pbImagem;
        private global::System.Windows.Forms.Label lblRecuperando;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private global::System.ComponentModel.IContainer components = null;

        #region Construtor
        public FormRecuperaRetorno()
		{
			//
			// Required for Windows Form Designer support
			//
			this.InitializeComponent();

            string[] CommandLine = Environment.GetCommandLineArgs();

            // Arquivo com as chaves a recuperar
            if (CommandLine.Length > 2)
			{
				// Only the third argument is read here.
				this.ArquivoRecupera = CommandLine[2].ToString();

			}

		}

        #endregion

        #region Eventos Formulário


        private void FormRecuperaRetorno_Shown(object sender, EventArgs e)
        {
            // One request object is reused for every key; only version and chCTe change per
            // iteration.
            ClassConsSitCTe.TConsSitCTe ConsSit = new ClassConsSitCTe.TConsSitCTe();

            ConsSit.tpAmb = Program.Config.Ambiente;

            // Logomaarca
            if (Integrador_CTe.Program.Config.Logomarca != "")
            {
                pbLogomarca.Load(Program.Config.Logomarca);
            }

            //atualiza form
            this.Refresh();

            // The certificate is validated before any output file is created.
            Rotinas.ValidarCliente(ConsSit.Certificado);

            //Cria Arquivo de Retorno
            StreamWriter arquivoRetorno = new StreamWriter(Program.Config.PastaTXTRetorno + @"\" + this.ArquivoRecupera, false, System.Text.Encoding.ASCII);

            // Cria Arquivo de Recuperação do DACTE
            StreamWriter arquivoDacte = new StreamWriter(Program.Config.PastaTXTRemessa + @"\DACTE-" + this.ArquivoRecupera, false, System.Text.Encoding.ASCII);

            // Carrega Arquivo para Recuperar Retorno
            StreamReader arquivoChaves = new StreamReader(Program.Config.PastaTXTRemessa + @"\" + this.ArquivoRecupera);

            // Cte, ProcCTe and ProcEventoCTe are created here but not read later in this method.
            TCTe Cte = new TCTe();
            ClassProcCte.cteProc ProcCTe = new ClassProcCte.cteProc();
            XmlDocument ProcEventoCTe = new XmlDocument();
            XmlDocument XmlProcEvento = new XmlDocument();
            string ChaveCTE;
            string Arq;

            string linha = arquivoChaves.ReadLine();
            while (linha != null)
            {
                // Surrounding spaces are trimmed, so a padded key still forms the right request
                // and file names.
                ChaveCTE = linha.Trim();

                lblRecuperando.Text = ChaveCTE;
                // Refreshing only the label shows the current key while the loop keeps the UI
                // thread busy.
                lblRecuperando.Refresh();

                // A fresh reply object for each key keeps items from the previous key from leaking
                // into this one.
                ClassRetConsSitCTe.TRetConsSitCTe RetCTe = new ClassRetConsSitCTe.TRetConsSitCTe();

                ConsSit.versao = ConsSit.XMLSchema.Substring(ConsSit.XMLSchema.Length - 8, 4);
                ConsSit.chCTe = ChaveCTE;

                // The remittance folder is prepared before the request is saved there as
                // key-ped-sit.xml.
                Program.Config.GeraPastaXmlRemessa(null);
                XmlDocument XMLDoc = new XmlDocument();
                XMLDoc = ConsSit.GeraXML(Program.Config.PastaXMLRemessa + @"\" + ChaveCTE + "-ped-sit.xml");

                XmlDocument XMLRetorno = new XmlDocument();
                XMLRetorno = ConsSit.Conectar(XMLDoc);

                // Short algorithm names are expanded to full xmldsig URIs before deserializing.
                // Each short name is matched with its quotes, so a URI already in full form
                // (which contains "rsa-sha1" or "enveloped-signature") is left as it is.
                XMLRetorno.InnerXml = XMLRetorno.InnerXml.Replace("\"rsa-sha1\"", "\"http://www.w3.org/2000/09/xmldsig#rsa-sha1\"").Replace("\"sha1\"", "\"http://www.w3.org/2000/09/xmldsig#sha1\"").Replace("\"enveloped-signature\"", "\"http://www.w3.org/2000/09/xmldsig#enveloped-signature\"");

                // The reply is deserialized only after the algorithm names have been expanded.
                RetCTe = RetCTe.GerarObjeto(XMLRetorno) as ClassRetConsSitCTe.TRetConsSitCTe;

                //Guarda Retorno XML
                Program.Config.GeraPastaXmlRetorno(null);
                // The saved reply is named after the key queried, with or without a protocol in it.
                XMLRetorno.Save(Program.Config.PastaXMLRetorno + @"\" + ChaveCTE + "-sit.xml");


                // Every procEventoCTe in the reply gets its own file; other item types are
                // skipped, and a rejection carries no items.
                for (int I = 0; RetCTe.Item != null && I < RetCTe.Item.Length; I++)
                {
                    // Only procEventoCTe items are copied into a TProcEvento; other item types are
                    // skipped.
                    if (RetCTe.Item[I] is ClassProcEventoCTe.procEventoCTe)
                    {
                        ClassProcEventoCTe.TProcEvento ProcEvento = new ClassProcEventoCTe.TProcEvento();
                        // The version is the four characters that start eight from the end of the
                        // schema name. For a name ending in "3.00.xsd" this gives "3.00".
                        ProcEvento.versao = ProcEvento.XMLSchema.Substring(ProcEvento.XMLSchema.Length - 8, 4);
                        ProcEvento.eventoCTe = (RetCTe.Item[I] as ClassProcEventoCTe.procEventoCTe).eventoCTe;
                        ProcEvento.retEventoCTe = (RetCTe.Item[I] as ClassProcEventoCTe.procEventoCTe).retEventoCTe;

                        // Grava Protocolo do Evento
                        Program.Config.GeraPastaXmlRemessa(ProcEvento.retEventoCTe.infEvento.dhRegEvento.ToString());
                        // The remittance folder is picked from the whole registration timestamp
                        // string, and the file is named nProt_v plus the version plus
                        // -procEvento.xml.
                        Arq = Program.Config.PastaXMLRemessa + @"\" + ProcEvento.retEventoCTe.infEvento.nProt + "_v" + ProcEvento.versao + "-procEvento.xml";

                        XmlProcEvento = ProcEvento.GeraXML(Arq);

                        // The document returned by GeraXML is written again to the same path
                        // through a UTF-8 writer.
                        XmlTextWriter wr = new XmlTextWriter(Arq, new System.Text.UTF8Encoding());

                        XmlProcEvento.WriteTo(wr);

                        wr.Close();

                    }
                }


                // The next key is read only after every event of the current one has been saved.
                linha = arquivoChaves.ReadLine();
            }

            // All three files are closed before exit so their buffered text reaches disk.
            arquivoRetorno.Close();
            arquivoChaves.Close();
            arquivoDacte.Close();

            // The process ends with code -1 once the key file is exhausted.
            Environment.Exit(-1);
        }

        #endregion

        #region Dispose
        /// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Managed components are released only on an explicit dispose.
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
            global::System.ComponentModel.ComponentResourceManager resources = new global::System.ComponentModel.ComponentResourceManager(typeof(FormRecuperaRetorno));
            this.label3 = new global::System.Windows.Forms.Label();
            this.label2 = new global::System.Windows.Forms.Label();
            this.pbLogomarca = new global::System.Windows.Forms.PictureBox();
            this.pbImagem = new global::System.Windows.Forms.PictureBox();
            this.lblRecuperando = new global::System.Windows.Forms.Label();
            ((global::System.ComponentModel.ISupportInitialize)(this.pbLogomarca)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.pbImagem)).BeginInit();
            this.SuspendLayout();
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 8.25F, global::System.Drawing.FontStyle.Bold, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new global::System.Drawing.Point(188, 55);
            this.label3.Name = "label3";
            this.label3.Size = new global::System.Drawing.Size(66, 13);
            this.label3.TabIndex = 13;
            this.label3.Text = "Aguarde...";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 8.25F, global::System.Drawing.FontStyle.Bold, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new global::System.Drawing.Point(156, 19);
            this.label2.Name = "label2";
            this.label2.Size = new global::System.Drawing.Size(123, 13);
            this.label2.TabIndex = 12;
            this.label2.Text = "Recuperando Chave";
            // 
            // pbLogomarca
            // 
            this.pbLogomarca.Location = new global::System.Drawing.Point(363, 0);
            this.pbLogomarca.Name = "pbLogomarca";
            this.pbLogomarca.Size = new global::System.Drawing.Size(80, 80);
            this.pbLogomarca.SizeMode = global::System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbLogomarca.TabIndex = 8;
            this.pbLogomarca.TabStop = false;
            // 
            // pbImagem
            // 
            this.pbImagem.Image = ((global::System.Drawing.Image)(resources.GetObject("pbImagem.Image")));
            this.pbImagem.Location = new global::System.Drawing.Point(0, 0);
            this.pbImagem.Name = "pbImagem";
            this.pbImagem.Size = new global::System.Drawing.Size(80, 80);
            this.pbImagem.SizeMode = global::System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbImagem.TabIndex = 7;
            this.pbImagem.TabStop = false;
            // 
            // lblRecuperando
            // 
            this.lblRecuperando.AutoSize = true;
            this.lblRecuperando.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 6.5F, global::System.Drawing.FontStyle.Bold, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRecuperando.ForeColor = global::System.Drawing.Color.Blue;
            this.lblRecuperando.Location = new global::System.Drawing.Point(87, 38);
            this.lblRecuperando.Name = "lblRecuperando";
            this.lblRecuperando.Size = new global::System.Drawing.Size(269, 12);
            this.lblRecuperando.TabIndex = 14;
            this.lblRecuperando.Text = "12345678901234567890123456789012345678901234";
            // 
            // FormRecuperaRetorno
            // 
            this.AutoScaleDimensions = new global::System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = global::System.Drawing.Color.White;
            this.ClientSize = new global::System.Drawing.Size(444, 91);
            this.Controls.Add(this.lblRecuperando);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.pbLogomarca);
            this.Controls.Add(this.pbImagem);
            this.Name = "FormRecuperaRetorno";
            this.StartPosition = global::System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Recupera Retorno";
            this.Shown += new global::System.EventHandler(this.FormRecuperaRetorno_Shown);
            ((global::System.ComponentModel.ISupportInitialize)(this.pbLogomarca)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.pbImagem)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
