namespace WindowsFormsApp1
{
    partial class PwInterfaces
    {
        /// <summary>
        /// Variável de designer necessária.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Limpar os recursos que estão sendo usados.
        /// </summary>
        /// <param name="disposing">true se for necessário descartar os recursos gerenciados; caso contrário, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Código gerado pelo Windows Form Designer

        /// <summary>
        /// Método necessário para suporte ao Designer - não modifique
        /// o conteúdo deste método com o editor de código.
        /// </summary>
        private void InitializeComponent()
        {
            this.labelLogInstalacao = new System.Windows.Forms.Label();
            this.barraProgresso = new System.Windows.Forms.ProgressBar();
            this.buttonNewVersion = new System.Windows.Forms.Button();
            this.buttonOldVersion = new System.Windows.Forms.Button();
            this.buttonVersionHistory = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labelLogInstalacao
            // 
            this.labelLogInstalacao.Location = new System.Drawing.Point(12, 9);
            this.labelLogInstalacao.Name = "labelLogInstalacao";
            this.labelLogInstalacao.Size = new System.Drawing.Size(360, 23);
            this.labelLogInstalacao.TabIndex = 0;
            this.labelLogInstalacao.Text = "Aguardando...";
            // 
            // barraProgresso
            // 
            this.barraProgresso.Location = new System.Drawing.Point(12, 35);
            this.barraProgresso.Name = "barraProgresso";
            this.barraProgresso.Size = new System.Drawing.Size(360, 23);
            this.barraProgresso.TabIndex = 1;
            // 
            // buttonNewVersion
            // 
            this.buttonNewVersion.Location = new System.Drawing.Point(12, 70);
            this.buttonNewVersion.Name = "buttonNewVersion";
            this.buttonNewVersion.Size = new System.Drawing.Size(360, 30);
            this.buttonNewVersion.TabIndex = 2;
            this.buttonNewVersion.Text = "Instalar Interface (Versão Nova)";
            this.buttonNewVersion.UseVisualStyleBackColor = true;
            this.buttonNewVersion.Click += new System.EventHandler(this.buttonNewVersion_Click);
            // 
            // buttonOldVersion
            // 
            this.buttonOldVersion.Location = new System.Drawing.Point(12, 106);
            this.buttonOldVersion.Name = "buttonOldVersion";
            this.buttonOldVersion.Size = new System.Drawing.Size(360, 30);
            this.buttonOldVersion.TabIndex = 3;
            this.buttonOldVersion.Text = "Instalar Interface (Versão Antiga)";
            this.buttonOldVersion.UseVisualStyleBackColor = true;
            this.buttonOldVersion.Click += new System.EventHandler(this.buttonOldVersion_Click);
            // 
            // buttonVersionHistory
            // 
            this.buttonVersionHistory.Location = new System.Drawing.Point(12, 142);
            this.buttonVersionHistory.Name = "buttonVersionHistory";
            this.buttonVersionHistory.Size = new System.Drawing.Size(360, 30);
            this.buttonVersionHistory.TabIndex = 4;
            this.buttonVersionHistory.Text = "Voltar Histórico de Versão";
            this.buttonVersionHistory.UseVisualStyleBackColor = true;
            this.buttonVersionHistory.Click += new System.EventHandler(this.buttonVersionHistory_Click);
            // 
            // PwInterfaces
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(384, 184);
            this.Controls.Add(this.buttonVersionHistory);
            this.Controls.Add(this.buttonOldVersion);
            this.Controls.Add(this.buttonNewVersion);
            this.Controls.Add(this.barraProgresso);
            this.Controls.Add(this.labelLogInstalacao);
            this.Name = "PwInterfaces";
            this.Text = "PW Interfaces";
            this.Load += new System.EventHandler(this.PwInterfaces_Load);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label labelLogInstalacao;
        private System.Windows.Forms.ProgressBar barraProgresso;
        private System.Windows.Forms.Button buttonNewVersion;
        private System.Windows.Forms.Button buttonOldVersion;
        private System.Windows.Forms.Button buttonVersionHistory;
    }
}
