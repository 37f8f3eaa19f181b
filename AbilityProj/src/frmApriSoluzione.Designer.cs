namespace AbilityProj
{
    partial class frmApriSoluzione
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmApriSoluzione));
            this.btnOK = new System.Windows.Forms.Button();
            this.lblCercaSoluzione = new System.Windows.Forms.Label();
            this.btnAnnulla = new System.Windows.Forms.Button();
            this.txtRicerca = new System.Windows.Forms.TextBox();
            this.lblDataCreSoluzione = new System.Windows.Forms.Label();
            this.lblProgetto = new System.Windows.Forms.Label();
            this.lblIndirizzoSoluzione = new System.Windows.Forms.Label();
            this.lblNomeSoluzione = new System.Windows.Forms.Label();
            this.lstRight = new System.Windows.Forms.ListView();
            this.Nome = new System.Windows.Forms.ColumnHeader();
            this.Modello = new System.Windows.Forms.ColumnHeader();
            this.Firmware = new System.Windows.Forms.ColumnHeader();
            this.Indirizzo = new System.Windows.Forms.ColumnHeader();
            this.Citta = new System.Windows.Forms.ColumnHeader();
            this.grpINFO = new System.Windows.Forms.GroupBox();
            this.lblNotaSoluzione = new System.Windows.Forms.Label();
            this.lblTelefonoSoluzione = new System.Windows.Forms.Label();
            this.lblDataModSoluzione = new System.Windows.Forms.Label();
            this.lblCittaSoluzione = new System.Windows.Forms.Label();
            this.lblFirmwareSoluzione = new System.Windows.Forms.Label();
            this.lblTipoCentraliSoluzione = new System.Windows.Forms.Label();
            this.tvTipoProgetti = new System.Windows.Forms.TreeView();
            this.imageList2 = new System.Windows.Forms.ImageList(this.components);
            this.btnConversione = new System.Windows.Forms.Button();
            this.btnElimina = new System.Windows.Forms.Button();
            this.btnCercaSoluzione = new System.Windows.Forms.Button();
            this.grpINFO.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Enabled = false;
            this.btnOK.Location = new System.Drawing.Point(508, 381);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(77, 25);
            this.btnOK.TabIndex = 2;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // lblCercaSoluzione
            // 
            this.lblCercaSoluzione.Location = new System.Drawing.Point(324, 8);
            this.lblCercaSoluzione.Name = "lblCercaSoluzione";
            this.lblCercaSoluzione.Size = new System.Drawing.Size(95, 12);
            this.lblCercaSoluzione.TabIndex = 13;
            this.lblCercaSoluzione.Text = "Cerca soluzione";
            // 
            // btnAnnulla
            // 
            this.btnAnnulla.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnAnnulla.Location = new System.Drawing.Point(591, 381);
            this.btnAnnulla.Name = "btnAnnulla";
            this.btnAnnulla.Size = new System.Drawing.Size(77, 25);
            this.btnAnnulla.TabIndex = 3;
            this.btnAnnulla.Text = "Annulla";
            this.btnAnnulla.UseVisualStyleBackColor = true;
            // 
            // txtRicerca
            // 
            this.txtRicerca.Location = new System.Drawing.Point(420, 4);
            this.txtRicerca.Name = "txtRicerca";
            this.txtRicerca.Size = new System.Drawing.Size(222, 20);
            this.txtRicerca.TabIndex = 6;
            // 
            // lblDataCreSoluzione
            // 
            this.lblDataCreSoluzione.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDataCreSoluzione.Location = new System.Drawing.Point(8, 51);
            this.lblDataCreSoluzione.Name = "lblDataCreSoluzione";
            this.lblDataCreSoluzione.Size = new System.Drawing.Size(254, 13);
            this.lblDataCreSoluzione.TabIndex = 8;
            // 
            // lblProgetto
            // 
            this.lblProgetto.AutoSize = true;
            this.lblProgetto.Location = new System.Drawing.Point(9, 13);
            this.lblProgetto.Name = "lblProgetto";
            this.lblProgetto.Size = new System.Drawing.Size(69, 13);
            this.lblProgetto.TabIndex = 21;
            this.lblProgetto.Text = "Tipi progetto:";
            // 
            // lblIndirizzoSoluzione
            // 
            this.lblIndirizzoSoluzione.Location = new System.Drawing.Point(8, 32);
            this.lblIndirizzoSoluzione.Name = "lblIndirizzoSoluzione";
            this.lblIndirizzoSoluzione.Size = new System.Drawing.Size(254, 13);
            this.lblIndirizzoSoluzione.TabIndex = 7;
            // 
            // lblNomeSoluzione
            // 
            this.lblNomeSoluzione.Location = new System.Drawing.Point(8, 12);
            this.lblNomeSoluzione.Name = "lblNomeSoluzione";
            this.lblNomeSoluzione.Size = new System.Drawing.Size(251, 13);
            this.lblNomeSoluzione.TabIndex = 6;
            // 
            // lstRight
            // 
            this.lstRight.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.Nome,
            this.Modello,
            this.Firmware,
            this.Indirizzo,
            this.Citta});
            this.lstRight.Location = new System.Drawing.Point(176, 29);
            this.lstRight.MultiSelect = false;
            this.lstRight.Name = "lstRight";
            this.lstRight.ShowItemToolTips = true;
            this.lstRight.Size = new System.Drawing.Size(496, 242);
            this.lstRight.TabIndex = 1;
            this.lstRight.UseCompatibleStateImageBehavior = false;
            this.lstRight.View = System.Windows.Forms.View.Details;
            this.lstRight.SelectedIndexChanged += new System.EventHandler(this.lstRight_SelectedIndexChanged);
            // 
            // Nome
            // 
            this.Nome.Text = "Nome";
            this.Nome.Width = 140;
            // 
            // Modello
            // 
            this.Modello.Text = "Modello";
            this.Modello.Width = 110;
            // 
            // Firmware
            // 
            this.Firmware.Text = "Firmware";
            // 
            // Indirizzo
            // 
            this.Indirizzo.Text = "Indirizzo";
            this.Indirizzo.Width = 90;
            // 
            // Citta
            // 
            this.Citta.Text = "Città";
            this.Citta.Width = 75;
            // 
            // grpINFO
            // 
            this.grpINFO.Controls.Add(this.lblNotaSoluzione);
            this.grpINFO.Controls.Add(this.lblTelefonoSoluzione);
            this.grpINFO.Controls.Add(this.lblDataModSoluzione);
            this.grpINFO.Controls.Add(this.lblCittaSoluzione);
            this.grpINFO.Controls.Add(this.lblFirmwareSoluzione);
            this.grpINFO.Controls.Add(this.lblTipoCentraliSoluzione);
            this.grpINFO.Controls.Add(this.lblDataCreSoluzione);
            this.grpINFO.Controls.Add(this.lblIndirizzoSoluzione);
            this.grpINFO.Controls.Add(this.lblNomeSoluzione);
            this.grpINFO.Location = new System.Drawing.Point(9, 268);
            this.grpINFO.Name = "grpINFO";
            this.grpINFO.Size = new System.Drawing.Size(663, 107);
            this.grpINFO.TabIndex = 18;
            this.grpINFO.TabStop = false;
            // 
            // lblNotaSoluzione
            // 
            this.lblNotaSoluzione.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNotaSoluzione.Location = new System.Drawing.Point(8, 70);
            this.lblNotaSoluzione.Name = "lblNotaSoluzione";
            this.lblNotaSoluzione.Size = new System.Drawing.Size(649, 34);
            this.lblNotaSoluzione.TabIndex = 15;
            // 
            // lblTelefonoSoluzione
            // 
            this.lblTelefonoSoluzione.Location = new System.Drawing.Point(511, 32);
            this.lblTelefonoSoluzione.Name = "lblTelefonoSoluzione";
            this.lblTelefonoSoluzione.Size = new System.Drawing.Size(148, 13);
            this.lblTelefonoSoluzione.TabIndex = 13;
            // 
            // lblDataModSoluzione
            // 
            this.lblDataModSoluzione.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDataModSoluzione.Location = new System.Drawing.Point(265, 51);
            this.lblDataModSoluzione.Name = "lblDataModSoluzione";
            this.lblDataModSoluzione.Size = new System.Drawing.Size(237, 13);
            this.lblDataModSoluzione.TabIndex = 12;
            // 
            // lblCittaSoluzione
            // 
            this.lblCittaSoluzione.Location = new System.Drawing.Point(265, 32);
            this.lblCittaSoluzione.Name = "lblCittaSoluzione";
            this.lblCittaSoluzione.Size = new System.Drawing.Size(237, 13);
            this.lblCittaSoluzione.TabIndex = 11;
            // 
            // lblFirmwareSoluzione
            // 
            this.lblFirmwareSoluzione.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFirmwareSoluzione.Location = new System.Drawing.Point(511, 12);
            this.lblFirmwareSoluzione.Name = "lblFirmwareSoluzione";
            this.lblFirmwareSoluzione.Size = new System.Drawing.Size(148, 13);
            this.lblFirmwareSoluzione.TabIndex = 10;
            // 
            // lblTipoCentraliSoluzione
            // 
            this.lblTipoCentraliSoluzione.Location = new System.Drawing.Point(265, 12);
            this.lblTipoCentraliSoluzione.Name = "lblTipoCentraliSoluzione";
            this.lblTipoCentraliSoluzione.Size = new System.Drawing.Size(240, 13);
            this.lblTipoCentraliSoluzione.TabIndex = 9;
            // 
            // tvTipoProgetti
            // 
            this.tvTipoProgetti.Location = new System.Drawing.Point(12, 29);
            this.tvTipoProgetti.Name = "tvTipoProgetti";
            this.tvTipoProgetti.Size = new System.Drawing.Size(158, 242);
            this.tvTipoProgetti.TabIndex = 0;
            this.tvTipoProgetti.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tvTipoProgetti_AfterSelect);
            // 
            // imageList2
            // 
            this.imageList2.Images.AddRange(new System.Drawing.Image[] { new System.Drawing.Bitmap(16, 16), new System.Drawing.Bitmap(16, 16) }); // no .resx: blank placeholders
            this.imageList2.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList2.Images.SetKeyName(0, "SmallAntincendio.bmp");
            this.imageList2.Images.SetKeyName(1, "SmallAntintrusione.bmp");
            // 
            // btnConversione
            // 
            this.btnConversione.Location = new System.Drawing.Point(12, 381);
            this.btnConversione.Name = "btnConversione";
            this.btnConversione.Size = new System.Drawing.Size(139, 25);
            this.btnConversione.TabIndex = 22;
            this.btnConversione.Text = "_Conversione guidata";
            this.btnConversione.UseVisualStyleBackColor = true;
            this.btnConversione.Visible = false;
            // 
            // btnElimina
            // 
            this.btnElimina.Enabled = false;
            this.btnElimina.Location = new System.Drawing.Point(425, 381);
            this.btnElimina.Name = "btnElimina";
            this.btnElimina.Size = new System.Drawing.Size(77, 25);
            this.btnElimina.TabIndex = 23;
            this.btnElimina.Text = "_Elimina";
            this.btnElimina.UseVisualStyleBackColor = true;
            this.btnElimina.Click += new System.EventHandler(this.btnElimina_Click);
            // 
            // btnCercaSoluzione
            // 
            this.btnCercaSoluzione.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCercaSoluzione.Image = new System.Drawing.Bitmap(16, 16);
            this.btnCercaSoluzione.Location = new System.Drawing.Point(646, 4);
            this.btnCercaSoluzione.Name = "btnCercaSoluzione";
            this.btnCercaSoluzione.Size = new System.Drawing.Size(19, 19);
            this.btnCercaSoluzione.TabIndex = 7;
            this.btnCercaSoluzione.UseVisualStyleBackColor = true;
            this.btnCercaSoluzione.Click += new System.EventHandler(this.btnCercaSoluzione_Click);
            // 
            // frmApriSoluzione
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(677, 408);
            this.Controls.Add(this.btnElimina);
            this.Controls.Add(this.btnConversione);
            this.Controls.Add(this.tvTipoProgetti);
            this.Controls.Add(this.lblProgetto);
            this.Controls.Add(this.lstRight);
            this.Controls.Add(this.grpINFO);
            this.Controls.Add(this.btnCercaSoluzione);
            this.Controls.Add(this.txtRicerca);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.lblCercaSoluzione);
            this.Controls.Add(this.btnAnnulla);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmApriSoluzione";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Apri Soluzione";
            this.Load += new System.EventHandler(this.frmApriSoluzione_Load);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.frmApriSoluzione_KeyPress);
            this.grpINFO.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Label lblCercaSoluzione;
        private System.Windows.Forms.Button btnAnnulla;
        private System.Windows.Forms.TextBox txtRicerca;
        private System.Windows.Forms.Button btnCercaSoluzione;
        private System.Windows.Forms.Label lblDataCreSoluzione;
        private System.Windows.Forms.Label lblProgetto;
        private System.Windows.Forms.Label lblIndirizzoSoluzione;
        private System.Windows.Forms.Label lblNomeSoluzione;
        private System.Windows.Forms.ListView lstRight;
        private System.Windows.Forms.GroupBox grpINFO;
        private System.Windows.Forms.TreeView tvTipoProgetti;
        private System.Windows.Forms.ImageList imageList2;
        private System.Windows.Forms.ColumnHeader Nome;
        private System.Windows.Forms.ColumnHeader Modello;
        private System.Windows.Forms.ColumnHeader Indirizzo;
        private System.Windows.Forms.ColumnHeader Citta;
        private System.Windows.Forms.ColumnHeader Firmware;
        private System.Windows.Forms.Label lblFirmwareSoluzione;
        private System.Windows.Forms.Label lblTipoCentraliSoluzione;
        private System.Windows.Forms.Label lblDataModSoluzione;
        private System.Windows.Forms.Label lblCittaSoluzione;
        private System.Windows.Forms.Button btnConversione;
        private System.Windows.Forms.Button btnElimina;
        private System.Windows.Forms.Label lblTelefonoSoluzione;
        private System.Windows.Forms.Label lblNotaSoluzione;
    }
}
