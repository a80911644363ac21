namespace Integrador_CTe
{
    partial class FormCTeEvApropriaCredPres
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

		#region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormCTeEvApropriaCredPres));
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
            // FormCTeEvApropriaCredPres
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
            this.Name = "FormCTeEvApropriaCredPres";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Apropriação do Crédito Presumido";
            this.Shown += new System.EventHandler(this.FormCTeEvApropriaCredPres_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.pbLogomarca)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbImagem)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

		#endregion
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label lblConectando;
        private System.Windows.Forms.Label lblWebservice;
        private System.Windows.Forms.Label lblUF;
        private System.Windows.Forms.Label lblAmbiente;
        private System.Windows.Forms.PictureBox pbLogomarca;
        private System.Windows.Forms.PictureBox pbImagem;

    }
}
