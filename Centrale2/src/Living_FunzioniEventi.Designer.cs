namespace Centrale2
{
    partial class Living_FunzioniEventi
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Living_FunzioniEventi));
            this.ultraGroupBox1 = new Infragistics.Win.Misc.UltraGroupBox();
            this.btnRigenera = new System.Windows.Forms.Button();
            this.lblInfoContactID = new System.Windows.Forms.Label();
            this.ultraGroupBox2 = new Infragistics.Win.Misc.UltraGroupBox();
            this.btnEliminaUsciteAttivazione = new System.Windows.Forms.Button();
            this.lblUsciteAttivazione = new System.Windows.Forms.Label();
            this.ultraGroupBox4 = new Infragistics.Win.Misc.UltraGroupBox();
            this.btnEliminaUsciteRipristino = new System.Windows.Forms.Button();
            this.lblUsciteRipristino = new System.Windows.Forms.Label();
            this.ultraGroupBox3 = new Infragistics.Win.Misc.UltraGroupBox();
            this.btnEliminaTelefonateAttivazione = new System.Windows.Forms.Button();
            this.lblTelefonoAttivazione = new System.Windows.Forms.Label();
            this.ultraGroupBox5 = new Infragistics.Win.Misc.UltraGroupBox();
            this.btnEliminaTelefonateRipristino = new System.Windows.Forms.Button();
            this.lblTelefonoRipristino = new System.Windows.Forms.Label();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton2 = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripProgressBar1 = new System.Windows.Forms.ToolStripProgressBar();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).BeginInit();
            this.ultraGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox2)).BeginInit();
            this.ultraGroupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox4)).BeginInit();
            this.ultraGroupBox4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox3)).BeginInit();
            this.ultraGroupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox5)).BeginInit();
            this.ultraGroupBox5.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // ultraGroupBox1
            // 
            this.ultraGroupBox1.Controls.Add(this.btnRigenera);
            this.ultraGroupBox1.Controls.Add(this.lblInfoContactID);
            this.ultraGroupBox1.Location = new System.Drawing.Point(12, 39);
            this.ultraGroupBox1.Name = "ultraGroupBox1";
            this.ultraGroupBox1.Size = new System.Drawing.Size(528, 93);
            this.ultraGroupBox1.SupportThemes = false;
            this.ultraGroupBox1.TabIndex = 42;
            this.ultraGroupBox1.Text = "_Reimposta dati avvisatore digitale di default ";
            // 
            // btnRigenera
            // 
            this.btnRigenera.Location = new System.Drawing.Point(415, 64);
            this.btnRigenera.Name = "btnRigenera";
            this.btnRigenera.Size = new System.Drawing.Size(107, 23);
            this.btnRigenera.TabIndex = 1;
            this.btnRigenera.Tag = "def1";
            this.btnRigenera.Text = "_Ripristina default";
            this.btnRigenera.UseVisualStyleBackColor = true;
            this.btnRigenera.Click += new System.EventHandler(this.btnRigenera_Click);
            // 
            // lblInfoContactID
            // 
            this.lblInfoContactID.Location = new System.Drawing.Point(6, 16);
            this.lblInfoContactID.Name = "lblInfoContactID";
            this.lblInfoContactID.Size = new System.Drawing.Size(516, 45);
            this.lblInfoContactID.TabIndex = 0;
            this.lblInfoContactID.Text = "_Questa attività consente di ripristinare i valori di default dell\'avvisatore di" +
                "gitale per tutti gli eventi. Per procedere cliccare sul tasto \"Ripristina defaul" +
                "t\"";
            // 
            // ultraGroupBox2
            // 
            this.ultraGroupBox2.Controls.Add(this.btnEliminaUsciteAttivazione);
            this.ultraGroupBox2.Controls.Add(this.lblUsciteAttivazione);
            this.ultraGroupBox2.Location = new System.Drawing.Point(12, 153);
            this.ultraGroupBox2.Name = "ultraGroupBox2";
            this.ultraGroupBox2.Size = new System.Drawing.Size(253, 119);
            this.ultraGroupBox2.SupportThemes = false;
            this.ultraGroupBox2.TabIndex = 43;
            this.ultraGroupBox2.Text = "_Elimina uscite di attivazione";
            // 
            // btnEliminaUsciteAttivazione
            // 
            this.btnEliminaUsciteAttivazione.Location = new System.Drawing.Point(165, 88);
            this.btnEliminaUsciteAttivazione.Name = "btnEliminaUsciteAttivazione";
            this.btnEliminaUsciteAttivazione.Size = new System.Drawing.Size(75, 23);
            this.btnEliminaUsciteAttivazione.TabIndex = 2;
            this.btnEliminaUsciteAttivazione.Text = "_Elimina";
            this.btnEliminaUsciteAttivazione.UseVisualStyleBackColor = true;
            this.btnEliminaUsciteAttivazione.Click += new System.EventHandler(this.btnEliminaUsciteAttivazione_Click);
            // 
            // lblUsciteAttivazione
            // 
            this.lblUsciteAttivazione.Location = new System.Drawing.Point(5, 16);
            this.lblUsciteAttivazione.Name = "lblUsciteAttivazione";
            this.lblUsciteAttivazione.Size = new System.Drawing.Size(235, 69);
            this.lblUsciteAttivazione.TabIndex = 1;
            this.lblUsciteAttivazione.Text = "_Questa attività consente di eliminare tutte le uscite impostate per l\'attivazion" +
                "e di ogni evento.  Per procedere cliccare sul tasto \"Elimina\".";
            // 
            // ultraGroupBox4
            // 
            this.ultraGroupBox4.Controls.Add(this.btnEliminaUsciteRipristino);
            this.ultraGroupBox4.Controls.Add(this.lblUsciteRipristino);
            this.ultraGroupBox4.Location = new System.Drawing.Point(289, 153);
            this.ultraGroupBox4.Name = "ultraGroupBox4";
            this.ultraGroupBox4.Size = new System.Drawing.Size(251, 119);
            this.ultraGroupBox4.SupportThemes = false;
            this.ultraGroupBox4.TabIndex = 45;
            this.ultraGroupBox4.Text = "_Elimina uscite di ripristino";
            // 
            // btnEliminaUsciteRipristino
            // 
            this.btnEliminaUsciteRipristino.Location = new System.Drawing.Point(165, 88);
            this.btnEliminaUsciteRipristino.Name = "btnEliminaUsciteRipristino";
            this.btnEliminaUsciteRipristino.Size = new System.Drawing.Size(75, 23);
            this.btnEliminaUsciteRipristino.TabIndex = 2;
            this.btnEliminaUsciteRipristino.Text = "_Elimina";
            this.btnEliminaUsciteRipristino.UseVisualStyleBackColor = true;
            this.btnEliminaUsciteRipristino.Click += new System.EventHandler(this.btnEliminaUsciteRipristino_Click);
            // 
            // lblUsciteRipristino
            // 
            this.lblUsciteRipristino.Location = new System.Drawing.Point(5, 16);
            this.lblUsciteRipristino.Name = "lblUsciteRipristino";
            this.lblUsciteRipristino.Size = new System.Drawing.Size(235, 69);
            this.lblUsciteRipristino.TabIndex = 1;
            this.lblUsciteRipristino.Text = "_Questa attività consente di eliminare tutte le uscite impostate per il ripristin" +
                "o di ogni evento.  Per procedere cliccare sul tasto \"Elimina\".";
            // 
            // ultraGroupBox3
            // 
            this.ultraGroupBox3.Controls.Add(this.btnEliminaTelefonateAttivazione);
            this.ultraGroupBox3.Controls.Add(this.lblTelefonoAttivazione);
            this.ultraGroupBox3.Location = new System.Drawing.Point(12, 278);
            this.ultraGroupBox3.Name = "ultraGroupBox3";
            this.ultraGroupBox3.Size = new System.Drawing.Size(253, 119);
            this.ultraGroupBox3.SupportThemes = false;
            this.ultraGroupBox3.TabIndex = 46;
            this.ultraGroupBox3.Text = "_Elimina telefonate di attivazione";
            // 
            // btnEliminaTelefonateAttivazione
            // 
            this.btnEliminaTelefonateAttivazione.Location = new System.Drawing.Point(165, 88);
            this.btnEliminaTelefonateAttivazione.Name = "btnEliminaTelefonateAttivazione";
            this.btnEliminaTelefonateAttivazione.Size = new System.Drawing.Size(75, 23);
            this.btnEliminaTelefonateAttivazione.TabIndex = 2;
            this.btnEliminaTelefonateAttivazione.Text = "_Elimina";
            this.btnEliminaTelefonateAttivazione.UseVisualStyleBackColor = true;
            this.btnEliminaTelefonateAttivazione.Click += new System.EventHandler(this.btnEliminaTelefonateAttivazione_Click);
            // 
            // lblTelefonoAttivazione
            // 
            this.lblTelefonoAttivazione.Location = new System.Drawing.Point(5, 16);
            this.lblTelefonoAttivazione.Name = "lblTelefonoAttivazione";
            this.lblTelefonoAttivazione.Size = new System.Drawing.Size(235, 69);
            this.lblTelefonoAttivazione.TabIndex = 1;
            this.lblTelefonoAttivazione.Text = "_Questa attività consente di eliminare tutte le telefonate impostate per l\'attiva" +
                "zione di ogni evento.  Per procedere cliccare sul tasto \"Elimina\".";
            // 
            // ultraGroupBox5
            // 
            this.ultraGroupBox5.Controls.Add(this.btnEliminaTelefonateRipristino);
            this.ultraGroupBox5.Controls.Add(this.lblTelefonoRipristino);
            this.ultraGroupBox5.Location = new System.Drawing.Point(287, 278);
            this.ultraGroupBox5.Name = "ultraGroupBox5";
            this.ultraGroupBox5.Size = new System.Drawing.Size(253, 119);
            this.ultraGroupBox5.SupportThemes = false;
            this.ultraGroupBox5.TabIndex = 47;
            this.ultraGroupBox5.Text = "_Elimina telefonate di ripristino";
            // 
            // btnEliminaTelefonateRipristino
            // 
            this.btnEliminaTelefonateRipristino.Location = new System.Drawing.Point(165, 88);
            this.btnEliminaTelefonateRipristino.Name = "btnEliminaTelefonateRipristino";
            this.btnEliminaTelefonateRipristino.Size = new System.Drawing.Size(75, 23);
            this.btnEliminaTelefonateRipristino.TabIndex = 2;
            this.btnEliminaTelefonateRipristino.Text = "_Elimina";
            this.btnEliminaTelefonateRipristino.UseVisualStyleBackColor = true;
            this.btnEliminaTelefonateRipristino.Click += new System.EventHandler(this.btnEliminaTelefonateRipristino_Click);
            // 
            // lblTelefonoRipristino
            // 
            this.lblTelefonoRipristino.Location = new System.Drawing.Point(5, 16);
            this.lblTelefonoRipristino.Name = "lblTelefonoRipristino";
            this.lblTelefonoRipristino.Size = new System.Drawing.Size(235, 69);
            this.lblTelefonoRipristino.TabIndex = 1;
            this.lblTelefonoRipristino.Text = "_Questa attività consente di eliminare tutte le telefonate impostate per il ripri" +
                "stino di ogni evento.  Per procedere cliccare sul tasto \"Elimina\".";
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButton1,
            this.toolStripButton2,
            this.toolStripSeparator1,
            this.toolStripProgressBar1});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(553, 25);
            this.toolStrip1.TabIndex = 54;
            this.toolStrip1.Text = "toolStrip2";
            // 
            // toolStripButton1
            // 
            this.toolStripButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton1.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton1.Image")));
            this.toolStripButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton1.Name = "toolStripButton1";
            this.toolStripButton1.Size = new System.Drawing.Size(23, 22);
            this.toolStripButton1.Text = "toolStripButton1";
            this.toolStripButton1.Click += new System.EventHandler(this.toolStripButton1_Click);
            // 
            // toolStripButton2
            // 
            this.toolStripButton2.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton2.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton2.Image")));
            this.toolStripButton2.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton2.Name = "toolStripButton2";
            this.toolStripButton2.Size = new System.Drawing.Size(23, 22);
            this.toolStripButton2.Text = "toolStripButton2";
            this.toolStripButton2.Click += new System.EventHandler(this.toolStripButton2_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripProgressBar1
            // 
            this.toolStripProgressBar1.Name = "toolStripProgressBar1";
            this.toolStripProgressBar1.Size = new System.Drawing.Size(200, 22);
            this.toolStripProgressBar1.Step = 1;
            this.toolStripProgressBar1.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            this.toolStripProgressBar1.Visible = false;
            // 
            // Living_FunzioniEventi
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(553, 556);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.ultraGroupBox5);
            this.Controls.Add(this.ultraGroupBox3);
            this.Controls.Add(this.ultraGroupBox4);
            this.Controls.Add(this.ultraGroupBox2);
            this.Controls.Add(this.ultraGroupBox1);
            this.Name = "Living_FunzioniEventi";
            this.Text = "Living_FunzioniEventi";
            this.Load += new System.EventHandler(this.Living_FunzioniEventi_Load);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).EndInit();
            this.ultraGroupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox2)).EndInit();
            this.ultraGroupBox2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox4)).EndInit();
            this.ultraGroupBox4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox3)).EndInit();
            this.ultraGroupBox3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox5)).EndInit();
            this.ultraGroupBox5.ResumeLayout(false);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox1;
        private System.Windows.Forms.Button btnRigenera;
        private System.Windows.Forms.Label lblInfoContactID;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox2;
        private System.Windows.Forms.Button btnEliminaUsciteAttivazione;
        private System.Windows.Forms.Label lblUsciteAttivazione;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox4;
        private System.Windows.Forms.Button btnEliminaUsciteRipristino;
        private System.Windows.Forms.Label lblUsciteRipristino;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox3;
        private System.Windows.Forms.Button btnEliminaTelefonateAttivazione;
        private System.Windows.Forms.Label lblTelefonoAttivazione;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox5;
        private System.Windows.Forms.Button btnEliminaTelefonateRipristino;
        private System.Windows.Forms.Label lblTelefonoRipristino;
        protected System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton toolStripButton1;
        private System.Windows.Forms.ToolStripButton toolStripButton2;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripProgressBar toolStripProgressBar1;

    }
}
