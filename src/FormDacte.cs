/*
 * Builds a list of DACTE print requests from a pipe-delimited text file and hands it to
 * Rotinas.GeraDacte, then ends the process. The constructor reads the command switch, the file
 * name and an optional view flag from the arguments. The Shown handler picks the document type
 * from the switch, reads and reshapes every line of the file, and calls GeraDacte once with the
 * whole list.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using Integrador_CTe.ClassCte;

namespace Integrador_CTe
{
    /// <summary>
    /// Prints the DACTEs, or with /cce the correction letters, listed in a text file, then ends the process.
    /// </summary>
    public class FormDacte : System.Windows.Forms.Form
    {
        /// <summary>
        /// First user argument; "/cce", in any case, selects correction letters instead of normal
        /// DACTEs.
        /// </summary>
        string Comando;
        /// <summary>
        /// True only when argument index 3 is "v" or "V"; it is passed straight to GeraDacte.
        /// </summary>
        bool Visualizar = false;
        /// <summary>
        /// File name relative to PastaTXTRemessa.
        /// </summary>
        string ArquivoDacte;

        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label txtEmitindo;
        private System.Windows.Forms.PictureBox pbLogomarca;
        private System.Windows.Forms.PictureBox pbImagem;
        /// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

        public FormDacte()
        {
            this.InitializeComponent();

            //Executando pela linha de comando
            String[] CommandLine = System.Environment.GetCommandLineArgs();
            Comando = CommandLine[1].ToString();
            if (CommandLine.Length > 2)
            {
                ArquivoDacte = CommandLine[2].ToString();
                if (CommandLine.Length > 3)
                {
                    if (CommandLine[3].ToLower() == "v")
                    {
                        Visualizar = true;
                    }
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
				if (components != null)
                {
                    components.Dispose();
                }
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormDacte));
            this.label3 = new System.Windows.Forms.Label();
            this.txtEmitindo = new System.Windows.Forms.Label();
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
            this.label3.TabIndex = 13;
            this.label3.Text = "Aguarde...";
            // 
            // txtEmitindo
            // 
            this.txtEmitindo.AutoSize = true;
            this.txtEmitindo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtEmitindo.Location = new System.Drawing.Point(153, 19);
            this.txtEmitindo.Name = "txtEmitindo";
            this.txtEmitindo.Size = new System.Drawing.Size(118, 13);
            this.txtEmitindo.TabIndex = 12;
            this.txtEmitindo.Text = "Emitindo DACTEs...";
            // 
            // pbLogomarca
            // 
            this.pbLogomarca.Location = new System.Drawing.Point(363, 0);
            this.pbLogomarca.Name = "pbLogomarca";
            this.pbLogomarca.Size = new System.Drawing.Size(80, 80);
            this.pbLogomarca.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbLogomarca.TabIndex = 8;
            this.pbLogomarca.TabStop = false;
            // 
            // pbImagem
            // 
            this.pbImagem.Image = ((System.Drawing.Image)(resources.GetObject("pbImagem.Image")));
            this.pbImagem.Location = new System.Drawing.Point(0, 0);
            this.pbImagem.Name = "pbImagem";
            this.pbImagem.Size = new System.Drawing.Size(80, 80);
            this.pbImagem.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbImagem.TabIndex = 7;
            this.pbImagem.TabStop = false;
            // 
            // FormDacte
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(444, 83);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txtEmitindo);
            this.Controls.Add(this.pbLogomarca);
            this.Controls.Add(this.pbImagem);
            this.Name = "FormDacte";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Emissão do DACTE";
            this.Shown += new System.EventHandler(this.FormDacte_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.pbLogomarca)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbImagem)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
		#endregion

        private void FormDacte_Shown(object sender, EventArgs e)
        {
            //Carrega Logomarca
            if (Program.Config.Logomarca != "")
            {
                pbLogomarca.Load(Program.Config.Logomarca);
            }

            if (Comando.ToLower() == "/cce")
            {
                this.Text = "Emissão da CCe";
                txtEmitindo.Text = "Emitindo CCe's";
            }
            
            this.Refresh();

            TCTe Cte = new TCTe();
            // A missing file ends the process here, so nothing below runs and no output is
            // produced.
            if (!File.Exists(Program.Config.PastaTXTRemessa + "\\" + ArquivoDacte))
            {
                MessageBox.Show("Arquivo " + ArquivoDacte + " não existe");
                Environment.Exit(-1);
            }

            string linha;
            string[] campos;

            List<string> linhas = new List<string>();
            StreamReader sr = new StreamReader(Program.Config.PastaTXTRemessa + "\\" + ArquivoDacte);

            linha = sr.ReadLine();
            while(linha != null)
            {
                campos = linha.Split('|');
                // Short lines are padded to five entries and the new nulls become "", so indexes
                // 0, 2, 3 and 4 always exist: "A|B|C" becomes "A", "B", "C", "", "".
                if (campos.Length < 5)
                {
                    Array.Resize<string>(ref campos, 5);
                    for (int i = 0; i < 5; i++)
                    {
                        if (campos[i] == null)
                        {
                            campos[i] = "";
                        }
                    }
                }
                // Field 1 is dropped and anything past field 4 is ignored, so "A|B|C" yields
                // "A|C|||" and an empty line yields "||||".
                linhas.Add(campos[0] + "|" + campos[2] + "|" + campos[3] + "|" + campos[4] + "|");
                linha = sr.ReadLine();
            }
            sr.Close();

            // The same list goes to GeraDacte in both branches; only the TTipoDacte value differs.
            if (Comando.ToLower() == "/cce")
            {
                Rotinas.GeraDacte(linhas, false, TTipoDacte.CCe, "", Visualizar);
            }
            else
            {
                Rotinas.GeraDacte(linhas, false, TTipoDacte.Normal, "", Visualizar);
            }

            //Termina o Aplicativo
            Environment.Exit(-1);
        }
    }
}
