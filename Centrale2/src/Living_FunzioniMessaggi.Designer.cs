namespace Centrale2 {
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using globaldef;
    using Infragistics.Win.Misc;

    public partial class Living_FunzioniMessaggi : System.Windows.Forms.Form {
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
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
            this.GroupLettura = new Infragistics.Win.Misc.UltraGroupBox();
            this.btnStopRead = new System.Windows.Forms.Button();
            this.lblContaLettura = new System.Windows.Forms.Label();
            this.pbLettura = new System.Windows.Forms.ProgressBar();
            this.btnLeggi = new System.Windows.Forms.Button();
            this.lblInfoLettura = new System.Windows.Forms.Label();
            this.GroupScrittura = new Infragistics.Win.Misc.UltraGroupBox();
            this.lblContaScrittura = new System.Windows.Forms.Label();
            this.pbScrittura = new System.Windows.Forms.ProgressBar();
            this.btnScrivi = new System.Windows.Forms.Button();
            this.lblInfoScrittura = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.GroupLettura)).BeginInit();
            this.GroupLettura.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GroupScrittura)).BeginInit();
            this.GroupScrittura.SuspendLayout();
            this.SuspendLayout();
            // 
            // GroupLettura
            // 
            this.GroupLettura.Controls.Add(this.btnStopRead);
            this.GroupLettura.Controls.Add(this.lblContaLettura);
            this.GroupLettura.Controls.Add(this.pbLettura);
            this.GroupLettura.Controls.Add(this.btnLeggi);
            this.GroupLettura.Controls.Add(this.lblInfoLettura);
            this.GroupLettura.Location = new System.Drawing.Point(12, 12);
            this.GroupLettura.Name = "GroupLettura";
            this.GroupLettura.Size = new System.Drawing.Size(528, 173);
            this.GroupLettura.SupportThemes = false;
            this.GroupLettura.TabIndex = 43;
            this.GroupLettura.Text = "_Lettura di tutti i messaggi da centrale";
            // 
            // btnStopRead
            // 
            this.btnStopRead.Location = new System.Drawing.Point(329, 64);
            this.btnStopRead.Name = "btnStopRead";
            this.btnStopRead.Size = new System.Drawing.Size(192, 23);
            this.btnStopRead.TabIndex = 9;
            this.btnStopRead.Text = "_Interrompi operazione";
            this.btnStopRead.UseVisualStyleBackColor = true;
            this.btnStopRead.Visible = false;
            this.btnStopRead.Click += new System.EventHandler(this.btnStopRead_Click);
            // 
            // lblContaLettura
            // 
            this.lblContaLettura.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Regular | System.Drawing.FontStyle.Bold))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblContaLettura.ForeColor = System.Drawing.Color.Red;
            this.lblContaLettura.Location = new System.Drawing.Point(10, 122);
            this.lblContaLettura.Name = "lblContaLettura";
            this.lblContaLettura.Size = new System.Drawing.Size(498, 16);
            this.lblContaLettura.TabIndex = 3;
            this.lblContaLettura.Text = "label2";
            this.lblContaLettura.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.lblContaLettura.Visible = false;
            // 
            // pbLettura
            // 
            this.pbLettura.Location = new System.Drawing.Point(10, 96);
            this.pbLettura.Name = "pbLettura";
            this.pbLettura.Size = new System.Drawing.Size(512, 23);
            this.pbLettura.TabIndex = 2;
            this.pbLettura.Visible = false;
            // 
            // btnLeggi
            // 
            this.btnLeggi.Location = new System.Drawing.Point(330, 64);
            this.btnLeggi.Name = "btnLeggi";
            this.btnLeggi.Size = new System.Drawing.Size(192, 23);
            this.btnLeggi.TabIndex = 1;
            this.btnLeggi.Text = "_Leggi tutti i messaggi da centrale";
            this.btnLeggi.UseVisualStyleBackColor = true;
            this.btnLeggi.Click += new System.EventHandler(this.btnRigenera_Click);
            // 
            // lblInfoLettura
            // 
            this.lblInfoLettura.Location = new System.Drawing.Point(6, 16);
            this.lblInfoLettura.Name = "lblInfoLettura";
            this.lblInfoLettura.Size = new System.Drawing.Size(516, 45);
            this.lblInfoLettura.TabIndex = 0;
            this.lblInfoLettura.Text = "_Questa attività consente la lettura da centrale di tutti i messaggi presenti sul" +
    "la scheda vocale. L\'operazione potrebbe richiedere parecchi minuti.";
            // 
            // GroupScrittura
            // 
            this.GroupScrittura.Controls.Add(this.lblContaScrittura);
            this.GroupScrittura.Controls.Add(this.pbScrittura);
            this.GroupScrittura.Controls.Add(this.btnScrivi);
            this.GroupScrittura.Controls.Add(this.lblInfoScrittura);
            this.GroupScrittura.Location = new System.Drawing.Point(12, 191);
            this.GroupScrittura.Name = "GroupScrittura";
            this.GroupScrittura.Size = new System.Drawing.Size(528, 173);
            this.GroupScrittura.SupportThemes = false;
            this.GroupScrittura.TabIndex = 44;
            this.GroupScrittura.Text = "_Scrittura di tutti i messaggi su centrale";
            // 
            // lblContaScrittura
            // 
            this.lblContaScrittura.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Regular | System.Drawing.FontStyle.Bold))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblContaScrittura.ForeColor = System.Drawing.Color.Red;
            this.lblContaScrittura.Location = new System.Drawing.Point(10, 131);
            this.lblContaScrittura.Name = "lblContaScrittura";
            this.lblContaScrittura.Size = new System.Drawing.Size(498, 17);
            this.lblContaScrittura.TabIndex = 4;
            this.lblContaScrittura.Text = "label3";
            this.lblContaScrittura.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.lblContaScrittura.Visible = false;
            // 
            // pbScrittura
            // 
            this.pbScrittura.Location = new System.Drawing.Point(9, 105);
            this.pbScrittura.Name = "pbScrittura";
            this.pbScrittura.Size = new System.Drawing.Size(512, 23);
            this.pbScrittura.TabIndex = 3;
            this.pbScrittura.Visible = false;
            // 
            // btnScrivi
            // 
            this.btnScrivi.Location = new System.Drawing.Point(330, 76);
            this.btnScrivi.Name = "btnScrivi";
            this.btnScrivi.Size = new System.Drawing.Size(192, 23);
            this.btnScrivi.TabIndex = 2;
            this.btnScrivi.Text = "_Scrivi tutti i messaggi da centrale";
            this.btnScrivi.UseVisualStyleBackColor = true;
            this.btnScrivi.Click += new System.EventHandler(this.button1_Click);
            // 
            // lblInfoScrittura
            // 
            this.lblInfoScrittura.Location = new System.Drawing.Point(6, 16);
            this.lblInfoScrittura.Name = "lblInfoScrittura";
            this.lblInfoScrittura.Size = new System.Drawing.Size(516, 45);
            this.lblInfoScrittura.TabIndex = 0;
            this.lblInfoScrittura.Text = "_Questa attività consente la scrittura su centrale di tutti i messaggi vocali pre" +
    "senti in programmazione. L\'operazione potrebbe richiedere parecchi minuti.";
            // 
            // Living_FunzioniMessaggi
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(553, 573);
            this.Controls.Add(this.GroupScrittura);
            this.Controls.Add(this.GroupLettura);
            this.Name = "Living_FunzioniMessaggi";
            this.Text = "LIVING_FunzioniMessaggi";
            this.Load += new System.EventHandler(this.Living_FunzioniMessaggi_Load);
            ((System.ComponentModel.ISupportInitialize)(this.GroupLettura)).EndInit();
            this.GroupLettura.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.GroupScrittura)).EndInit();
            this.GroupScrittura.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        private IContainer components = null;

        private Infragistics.Win.Misc.UltraGroupBox GroupLettura;
        private System.Windows.Forms.Button btnLeggi;
        private System.Windows.Forms.Label lblInfoLettura;
        private Infragistics.Win.Misc.UltraGroupBox GroupScrittura;
        private System.Windows.Forms.Button btnScrivi;
        private System.Windows.Forms.Label lblInfoScrittura;
        private System.Windows.Forms.ProgressBar pbLettura;
        private System.Windows.Forms.ProgressBar pbScrittura;
        private System.Windows.Forms.Label lblContaLettura;
        private System.Windows.Forms.Label lblContaScrittura;
        private System.Windows.Forms.Button btnStopRead;
    }
}
