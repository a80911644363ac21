/*
 * Sends authorization e-mails for a list of CT-e keys read from a pipe-delimited text file in the
 * TXT remittance folder. The constructor takes the file name from the third command-line argument.
 * The Shown handler pads every line to exactly five fields, collects them, hands the list to
 * Rotinas.EnviaEmailAutorizacao with true, and then exits the process.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

namespace Integrador_CTe
{
	/// <summary>
	/// Summary description for FormEmail.
	/// </summary>
    public class FormEmail : System.Windows.Forms.Form
    {
        #region Variaveis

        /// <summary>
        /// File name relative to Program.Config.PastaTXTRemessa; it stays null when no third
        /// argument is given.
        /// </summary>
        private string ArquivoEmail = null;

        #endregion
        private global::System.Windows.Forms.Label label3;
        private global::System.Windows.Forms.Label label2;
        private global::System.Windows.Forms.PictureBox pbLogomarca;
        private global::System.Windows.Forms.PictureBox pbImagem;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Construtor

        public FormEmail()
        {
            //
            // Required for Windows Form Designer support
            //
            this.InitializeComponent();

            string[] CommandLine = Environment.GetCommandLineArgs();

            // Arquivo texto com as chaves dos CT-e e os e-mails de destino
            if (CommandLine.Length > 2)
            {
                // Index 2 holds the file name, and indexes 0 and 1 are not read here.
                this.ArquivoEmail = CommandLine[2].ToString();
            }

        }

        #endregion

        #region Eventos Formulario

        private void FormEmail_Shown(object sender, EventArgs e)
        {
            // Logomaarca
            if (Program.Config.Logomarca != "")
            {
                pbLogomarca.Load(Program.Config.Logomarca);
            }

            //atualiza form
            this.Refresh();


            ClassCte.TCTe Cte = new ClassCte.TCTe();
            // Verificando se existe o arquivo txt informado, caso nao exista sai da execução do programa
            if (!System.IO.File.Exists(Program.Config.PastaTXTRemessa + "\\" + this.ArquivoEmail))
            {
                // A missing file ends the process right after the message, so nothing is sent.
                MessageBox.Show("Arquivo " + this.ArquivoEmail + " não existe");
                Environment.Exit(-1);
            }

            string s;
            string[] Campo;

            // Criando a lista de envio
            List<string> Dados = new List<string>();

            // Carregando os dados do Txt
            // Montando a lista de envio
            StreamReader arquivo = new StreamReader(Program.Config.PastaTXTRemessa + @"\" + this.ArquivoEmail);

            s = arquivo.ReadLine();
            while (s != null)
            {
                Campo = s.Split(new char[] { '|' });

                // Completando os campos faltantes
                if (Campo.Length < 5)
                {
                    // Resize fills the new slots with null, and the loop turns them into empty
                    // strings. A line "A|B" becomes "A|B|||".
                    Array.Resize<string>(ref Campo, 5);
                    for (int i = 0; i < 5; i++)
                    {
                        if (Campo[i] == null)
                        {
                            Campo[i] = "";
                        }
                    }
                }

                // Only the first five fields are kept, so extra columns on a line are dropped.
                Dados.Add(Campo[0] + "|" + Campo[1] + "|" + Campo[2] + "|" + Campo[3] + "|" + Campo[4]);

                s = arquivo.ReadLine();
            }
            arquivo.Close();

            //Envia o E-Mail
            Rotinas.EnviaEmailAutorizacao(Dados, true);

            // The process exits with -1 after the send call returns.
            Environment.Exit(-1);
        }

        #endregion

        #region Dispose

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            global::System.ComponentModel.ComponentResourceManager resources = new global::System.ComponentModel.ComponentResourceManager(typeof(FormEmail));
            this.label3 = new global::System.Windows.Forms.Label();
            this.label2 = new global::System.Windows.Forms.Label();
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
            this.label3.Location = new global::System.Drawing.Point(185, 45);
            this.label3.Name = "label3";
            this.label3.Size = new global::System.Drawing.Size(66, 13);
            this.label3.TabIndex = 17;
            this.label3.Text = "Aguarde...";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 8.25F, global::System.Drawing.FontStyle.Bold, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new global::System.Drawing.Point(160, 20);
            this.label2.Name = "label2";
            this.label2.Size = new global::System.Drawing.Size(112, 13);
            this.label2.TabIndex = 16;
            this.label2.Text = "Enviando Emails...";
            // 
            // pbLogomarca
            // 
            this.pbLogomarca.Location = new global::System.Drawing.Point(364, 1);
            this.pbLogomarca.Name = "pbLogomarca";
            this.pbLogomarca.Size = new global::System.Drawing.Size(80, 80);
            this.pbLogomarca.SizeMode = global::System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbLogomarca.TabIndex = 15;
            this.pbLogomarca.TabStop = false;
            // 
            // pbImagem
            // 
            this.pbImagem.Image = ((global::System.Drawing.Image)(resources.GetObject("pbImagem.Image")));
            this.pbImagem.Location = new global::System.Drawing.Point(1, 1);
            this.pbImagem.Name = "pbImagem";
            this.pbImagem.Size = new global::System.Drawing.Size(80, 80);
            this.pbImagem.SizeMode = global::System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbImagem.TabIndex = 14;
            this.pbImagem.TabStop = false;
            // 
            // FormEmail
            // 
            this.AutoScaleDimensions = new global::System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = global::System.Drawing.Color.White;
            this.ClientSize = new global::System.Drawing.Size(444, 83);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.pbLogomarca);
            this.Controls.Add(this.pbImagem);
            this.Name = "FormEmail";
            this.StartPosition = global::System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Envio de Emails";
            this.Shown += new global::System.EventHandler(this.FormEmail_Shown);
            ((global::System.ComponentModel.ISupportInitialize)(this.pbLogomarca)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.pbImagem)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
