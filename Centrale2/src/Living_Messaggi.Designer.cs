using System;
using System.Diagnostics;
using System.Resources;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using myLib;
using Infragistics.Win;
using Infragistics.Win.UltraWinTree;

namespace Centrale2
{
	public class Living_Messaggi : System.Windows.Forms.Form
	{
		#region Codice generato da Progettazione Windows Form
		const string PathTemp="C:\\VS_Projects1\\VS_MainWinForm\\bin\\Debug\\Messaggi";
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.ImageList imageList1;
		private System.Windows.Forms.Timer timerREC;
		private System.Windows.Forms.Timer timerPLAY;
		protected System.Windows.Forms.ToolStrip toolStrip1;
		private System.Windows.Forms.ToolStripButton toolStripButton1;
		private System.Windows.Forms.ToolStripButton toolStripButton2;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.ToolStripButton toolStripButton3;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
		private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox1;
		private System.Windows.Forms.TextBox txtNoteMessaggio;
		private System.Windows.Forms.TextBox txtDescrizioneMessaggio;
		private System.Windows.Forms.TextBox txtNumeroMessaggio;
		private System.Windows.Forms.TextBox txtCategoriaMessaggio;
		private System.Windows.Forms.Label lblNote;
		private System.Windows.Forms.Label lblDescMsg;
		private System.Windows.Forms.Label lblNMsg;
		private System.Windows.Forms.Label lblCatMsg;
		public System.Windows.Forms.TabControl tabControl1;
		private System.Windows.Forms.TabPage tabPage1;
		private System.Windows.Forms.CheckBox chkQualita;
		private System.Windows.Forms.Label lblDurataMsgReale;
		private System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.Label lblDurataMsg;
		private System.Windows.Forms.TrackBar tbMessaggio;
		private System.Windows.Forms.Button btnRec;
		private System.Windows.Forms.Button btnStop;
		private System.Windows.Forms.Button btnPlay;
		private System.Windows.Forms.TabPage tabPage2;
		private System.Windows.Forms.TextBox txtTTS;
		private System.Windows.Forms.TrackBar tbTTS;
		private System.Windows.Forms.Label lblDurataMsgTTS;
		private System.Windows.Forms.Button btnRecTTS;
		private System.Windows.Forms.Button btnStopTTS;
		private System.Windows.Forms.Button btnPlayTTS;
		private AxACTIVEVOICEPROJECTLib.AxDirectSS axDirectSS1;
		private System.Windows.Forms.Panel progressPanel;
		public Infragistics.Win.UltraWinProgressBar.UltraProgressBar progressBar1;
		private System.Windows.Forms.Button btnDEL;
		private System.Windows.Forms.Button btnSettingsTTS;
		private System.Windows.Forms.Label lblDurataMsgRealeDesc;
		private System.Windows.Forms.Label lblDurataMsgDesc;
		private System.Windows.Forms.Label lblDurataMsgTTSDesc;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
		private System.Windows.Forms.ToolStripProgressBar toolStripProgressBar1;
		private System.Windows.Forms.Button btnLoad;
		private System.Windows.Forms.OpenFileDialog openFileDialog1;
		private System.Windows.Forms.Button btnDefault;
		private System.Windows.Forms.ToolTip toolTip1;
		private System.Windows.Forms.TextBox txtNumeroMessaggioMasked;

		/// <summary>
		/// Esegue la pulizia delle risorse in uso.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Metodo necessario per il supporto della finestra di progettazione. Non modificare
		/// il contenuto del metodo con l'editor di codice.
		/// </summary>
		private void InitializeComponent() 
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Living_Messaggi));
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.timerREC = new System.Windows.Forms.Timer(this.components);
            this.timerPLAY = new System.Windows.Forms.Timer(this.components);
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton2 = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton3 = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripProgressBar1 = new System.Windows.Forms.ToolStripProgressBar();
            this.ultraGroupBox1 = new Infragistics.Win.Misc.UltraGroupBox();
            this.txtNumeroMessaggioMasked = new System.Windows.Forms.TextBox();
            this.txtNoteMessaggio = new System.Windows.Forms.TextBox();
            this.txtDescrizioneMessaggio = new System.Windows.Forms.TextBox();
            this.txtNumeroMessaggio = new System.Windows.Forms.TextBox();
            this.txtCategoriaMessaggio = new System.Windows.Forms.TextBox();
            this.lblNote = new System.Windows.Forms.Label();
            this.lblDescMsg = new System.Windows.Forms.Label();
            this.lblNMsg = new System.Windows.Forms.Label();
            this.lblCatMsg = new System.Windows.Forms.Label();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.btnDefault = new System.Windows.Forms.Button();
            this.btnLoad = new System.Windows.Forms.Button();
            this.lblDurataMsgRealeDesc = new System.Windows.Forms.Label();
            this.lblDurataMsgDesc = new System.Windows.Forms.Label();
            this.btnDEL = new System.Windows.Forms.Button();
            this.chkQualita = new System.Windows.Forms.CheckBox();
            this.lblDurataMsgReale = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.lblDurataMsg = new System.Windows.Forms.Label();
            this.tbMessaggio = new System.Windows.Forms.TrackBar();
            this.btnRec = new System.Windows.Forms.Button();
            this.btnStop = new System.Windows.Forms.Button();
            this.btnPlay = new System.Windows.Forms.Button();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.lblDurataMsgTTSDesc = new System.Windows.Forms.Label();
            this.txtTTS = new System.Windows.Forms.TextBox();
            this.tbTTS = new System.Windows.Forms.TrackBar();
            this.lblDurataMsgTTS = new System.Windows.Forms.Label();
            this.axDirectSS1 = new AxACTIVEVOICEPROJECTLib.AxDirectSS();
            this.progressPanel = new System.Windows.Forms.Panel();
            this.progressBar1 = new Infragistics.Win.UltraWinProgressBar.UltraProgressBar();
            this.btnSettingsTTS = new System.Windows.Forms.Button();
            this.btnRecTTS = new System.Windows.Forms.Button();
            this.btnStopTTS = new System.Windows.Forms.Button();
            this.btnPlayTTS = new System.Windows.Forms.Button();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.toolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).BeginInit();
            this.ultraGroupBox1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbMessaggio)).BeginInit();
            this.tabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbTTS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.axDirectSS1)).BeginInit();
            this.progressPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            // The stream is empty in resources/ (Mono cannot write an ImageListStreamer): the keyed slots get plain images.
            while (this.imageList1.Images.Count < 14) this.imageList1.Images.Add(new System.Drawing.Bitmap(16, 16));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "LL1.bmp");
            this.imageList1.Images.SetKeyName(1, "LL0.bmp");
            this.imageList1.Images.SetKeyName(2, "RR1.bmp");
            this.imageList1.Images.SetKeyName(3, "RR0.bmp");
            this.imageList1.Images.SetKeyName(4, "R1.bmp");
            this.imageList1.Images.SetKeyName(5, "R0.bmp");
            this.imageList1.Images.SetKeyName(6, "RC1.bmp");
            this.imageList1.Images.SetKeyName(7, "RC0.bmp");
            this.imageList1.Images.SetKeyName(8, "ST1.bmp");
            this.imageList1.Images.SetKeyName(9, "ST0.bmp");
            this.imageList1.Images.SetKeyName(10, "Settings.bmp");
            this.imageList1.Images.SetKeyName(11, "DeleteMSG.png");
            this.imageList1.Images.SetKeyName(12, "OpenFile.bmp");
            this.imageList1.Images.SetKeyName(13, "Undo.bmp");
            // 
            // timerREC
            // 
            this.timerREC.Interval = 1;
            this.timerREC.Tick += new System.EventHandler(this.timerREC_Tick);
            // 
            // timerPLAY
            // 
            this.timerPLAY.Interval = 1;
            this.timerPLAY.Tick += new System.EventHandler(this.timerPLAY_Tick);
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButton1,
            this.toolStripButton2,
            this.toolStripSeparator1,
            this.toolStripButton3,
            this.toolStripSeparator2,
            this.toolStripSeparator3,
            this.toolStripProgressBar1});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(687, 25);
            this.toolStrip1.TabIndex = 51;
            this.toolStrip1.Text = "toolStrip1";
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
            // toolStripButton3
            // 
            this.toolStripButton3.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton3.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton3.Image")));
            this.toolStripButton3.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton3.Name = "toolStripButton3";
            this.toolStripButton3.Size = new System.Drawing.Size(23, 22);
            this.toolStripButton3.Text = "toolStripButton3";
            this.toolStripButton3.Visible = false;
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripProgressBar1
            // 
            this.toolStripProgressBar1.Name = "toolStripProgressBar1";
            this.toolStripProgressBar1.Size = new System.Drawing.Size(200, 22);
            this.toolStripProgressBar1.Visible = false;
            // 
            // ultraGroupBox1
            // 
            this.ultraGroupBox1.Controls.Add(this.txtNumeroMessaggioMasked);
            this.ultraGroupBox1.Controls.Add(this.txtNoteMessaggio);
            this.ultraGroupBox1.Controls.Add(this.txtDescrizioneMessaggio);
            this.ultraGroupBox1.Controls.Add(this.txtNumeroMessaggio);
            this.ultraGroupBox1.Controls.Add(this.txtCategoriaMessaggio);
            this.ultraGroupBox1.Controls.Add(this.lblNote);
            this.ultraGroupBox1.Controls.Add(this.lblDescMsg);
            this.ultraGroupBox1.Controls.Add(this.lblNMsg);
            this.ultraGroupBox1.Controls.Add(this.lblCatMsg);
            this.ultraGroupBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.ultraGroupBox1.Location = new System.Drawing.Point(0, 25);
            this.ultraGroupBox1.Name = "ultraGroupBox1";
            this.ultraGroupBox1.Size = new System.Drawing.Size(687, 152);
            this.ultraGroupBox1.SupportThemes = false;
            this.ultraGroupBox1.TabIndex = 54;
            // 
            // txtNumeroMessaggioMasked
            // 
            this.txtNumeroMessaggioMasked.BackColor = System.Drawing.SystemColors.Window;
            this.txtNumeroMessaggioMasked.Location = new System.Drawing.Point(179, 50);
            this.txtNumeroMessaggioMasked.Name = "txtNumeroMessaggioMasked";
            this.txtNumeroMessaggioMasked.ReadOnly = true;
            this.txtNumeroMessaggioMasked.Size = new System.Drawing.Size(41, 20);
            this.txtNumeroMessaggioMasked.TabIndex = 29;
            this.txtNumeroMessaggioMasked.Visible = false;
            // 
            // txtNoteMessaggio
            // 
            this.txtNoteMessaggio.Location = new System.Drawing.Point(179, 90);
            this.txtNoteMessaggio.Multiline = true;
            this.txtNoteMessaggio.Name = "txtNoteMessaggio";
            this.txtNoteMessaggio.Size = new System.Drawing.Size(494, 56);
            this.txtNoteMessaggio.TabIndex = 28;
            // 
            // txtDescrizioneMessaggio
            // 
            this.txtDescrizioneMessaggio.Location = new System.Drawing.Point(348, 49);
            this.txtDescrizioneMessaggio.Name = "txtDescrizioneMessaggio";
            this.txtDescrizioneMessaggio.Size = new System.Drawing.Size(327, 20);
            this.txtDescrizioneMessaggio.TabIndex = 27;
            // 
            // txtNumeroMessaggio
            // 
            this.txtNumeroMessaggio.BackColor = System.Drawing.SystemColors.Window;
            this.txtNumeroMessaggio.Location = new System.Drawing.Point(179, 50);
            this.txtNumeroMessaggio.Name = "txtNumeroMessaggio";
            this.txtNumeroMessaggio.ReadOnly = true;
            this.txtNumeroMessaggio.Size = new System.Drawing.Size(41, 20);
            this.txtNumeroMessaggio.TabIndex = 26;
            // 
            // txtCategoriaMessaggio
            // 
            this.txtCategoriaMessaggio.BackColor = System.Drawing.SystemColors.Window;
            this.txtCategoriaMessaggio.Location = new System.Drawing.Point(179, 12);
            this.txtCategoriaMessaggio.Name = "txtCategoriaMessaggio";
            this.txtCategoriaMessaggio.ReadOnly = true;
            this.txtCategoriaMessaggio.Size = new System.Drawing.Size(496, 20);
            this.txtCategoriaMessaggio.TabIndex = 25;
            // 
            // lblNote
            // 
            this.lblNote.Location = new System.Drawing.Point(12, 93);
            this.lblNote.Name = "lblNote";
            this.lblNote.Size = new System.Drawing.Size(161, 16);
            this.lblNote.TabIndex = 24;
            this.lblNote.Text = "_Note";
            this.lblNote.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblDescMsg
            // 
            this.lblDescMsg.Location = new System.Drawing.Point(235, 50);
            this.lblDescMsg.Name = "lblDescMsg";
            this.lblDescMsg.Size = new System.Drawing.Size(107, 19);
            this.lblDescMsg.TabIndex = 22;
            this.lblDescMsg.Text = "_Descrizione";
            this.lblDescMsg.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblNMsg
            // 
            this.lblNMsg.Location = new System.Drawing.Point(12, 49);
            this.lblNMsg.Name = "lblNMsg";
            this.lblNMsg.Size = new System.Drawing.Size(161, 20);
            this.lblNMsg.TabIndex = 20;
            this.lblNMsg.Text = "_Numero messaggio";
            this.lblNMsg.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblCatMsg
            // 
            this.lblCatMsg.Location = new System.Drawing.Point(12, 15);
            this.lblCatMsg.Name = "lblCatMsg";
            this.lblCatMsg.Size = new System.Drawing.Size(161, 17);
            this.lblCatMsg.TabIndex = 18;
            this.lblCatMsg.Text = "_Categoria messaggio";
            this.lblCatMsg.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(0, 177);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(687, 401);
            this.tabControl1.TabIndex = 60;
            this.tabControl1.Selected += new System.Windows.Forms.TabControlEventHandler(this.tabControl1_Selected);
            // 
            // tabPage1
            // 
            this.tabPage1.AutoScroll = true;
            this.tabPage1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.tabPage1.Controls.Add(this.btnDefault);
            this.tabPage1.Controls.Add(this.btnLoad);
            this.tabPage1.Controls.Add(this.lblDurataMsgRealeDesc);
            this.tabPage1.Controls.Add(this.lblDurataMsgDesc);
            this.tabPage1.Controls.Add(this.btnDEL);
            this.tabPage1.Controls.Add(this.chkQualita);
            this.tabPage1.Controls.Add(this.lblDurataMsgReale);
            this.tabPage1.Controls.Add(this.pictureBox1);
            this.tabPage1.Controls.Add(this.lblDurataMsg);
            this.tabPage1.Controls.Add(this.tbMessaggio);
            this.tabPage1.Controls.Add(this.btnRec);
            this.tabPage1.Controls.Add(this.btnStop);
            this.tabPage1.Controls.Add(this.btnPlay);
            this.tabPage1.ImageIndex = 3;
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(679, 375);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "_Registratore";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // btnDefault
            // 
            this.btnDefault.ImageKey = "Undo.bmp";
            this.btnDefault.ImageList = this.imageList1;
            this.btnDefault.Location = new System.Drawing.Point(91, 111);
            this.btnDefault.Name = "btnDefault";
            this.btnDefault.Size = new System.Drawing.Size(44, 27);
            this.btnDefault.TabIndex = 80;
            this.btnDefault.UseVisualStyleBackColor = true;
            this.btnDefault.Visible = false;
            this.btnDefault.Click += new System.EventHandler(this.btnDefault_Click);
            this.btnDefault.MouseHover += new System.EventHandler(this.btnDefault_MouseHover);
            // 
            // btnLoad
            // 
            this.btnLoad.ImageKey = "OpenFile.bmp";
            this.btnLoad.ImageList = this.imageList1;
            this.btnLoad.Location = new System.Drawing.Point(141, 111);
            this.btnLoad.Name = "btnLoad";
            this.btnLoad.Size = new System.Drawing.Size(44, 27);
            this.btnLoad.TabIndex = 79;
            this.btnLoad.UseVisualStyleBackColor = true;
            this.btnLoad.Click += new System.EventHandler(this.btnLoad_Click);
            this.btnLoad.MouseHover += new System.EventHandler(this.btnLoad_MouseHover);
            // 
            // lblDurataMsgRealeDesc
            // 
            this.lblDurataMsgRealeDesc.Location = new System.Drawing.Point(375, 92);
            this.lblDurataMsgRealeDesc.Name = "lblDurataMsgRealeDesc";
            this.lblDurataMsgRealeDesc.Size = new System.Drawing.Size(147, 13);
            this.lblDurataMsgRealeDesc.TabIndex = 78;
            this.lblDurataMsgRealeDesc.Text = "_Durata reale del messaggio:";
            // 
            // lblDurataMsgDesc
            // 
            this.lblDurataMsgDesc.Location = new System.Drawing.Point(375, 33);
            this.lblDurataMsgDesc.Name = "lblDurataMsgDesc";
            this.lblDurataMsgDesc.Size = new System.Drawing.Size(158, 13);
            this.lblDurataMsgDesc.TabIndex = 77;
            this.lblDurataMsgDesc.Text = "_Secondi a disposizione";
            // 
            // btnDEL
            // 
            this.btnDEL.ImageKey = "DeleteMSG.png";
            this.btnDEL.ImageList = this.imageList1;
            this.btnDEL.Location = new System.Drawing.Point(346, 111);
            this.btnDEL.Name = "btnDEL";
            this.btnDEL.Size = new System.Drawing.Size(49, 27);
            this.btnDEL.TabIndex = 76;
            this.btnDEL.UseVisualStyleBackColor = true;
            this.btnDEL.Click += new System.EventHandler(this.btnDEL_Click);
            this.btnDEL.MouseHover += new System.EventHandler(this.btnDEL_MouseHover);
            // 
            // chkQualita
            // 
            this.chkQualita.Appearance = System.Windows.Forms.Appearance.Button;
            this.chkQualita.AutoSize = true;
            this.chkQualita.Location = new System.Drawing.Point(11, 33);
            this.chkQualita.Name = "chkQualita";
            this.chkQualita.Size = new System.Drawing.Size(90, 23);
            this.chkQualita.TabIndex = 75;
            this.chkQualita.Text = "_Qualità Buona";
            this.chkQualita.UseVisualStyleBackColor = true;
            this.chkQualita.CheckedChanged += new System.EventHandler(this.chkQualita_CheckedChanged);
            // 
            // lblDurataMsgReale
            // 
            this.lblDurataMsgReale.AutoSize = true;
            this.lblDurataMsgReale.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDurataMsgReale.Location = new System.Drawing.Point(539, 92);
            this.lblDurataMsgReale.Name = "lblDurataMsgReale";
            this.lblDurataMsgReale.Size = new System.Drawing.Size(41, 13);
            this.lblDurataMsgReale.TabIndex = 71;
            this.lblDurataMsgReale.Text = "label1";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.InitialImage = null;
            this.pictureBox1.Location = new System.Drawing.Point(120, 60);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(250, 45);
            this.pictureBox1.TabIndex = 63;
            this.pictureBox1.TabStop = false;
            // 
            // lblDurataMsg
            // 
            this.lblDurataMsg.AutoSize = true;
            this.lblDurataMsg.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDurataMsg.Location = new System.Drawing.Point(539, 33);
            this.lblDurataMsg.Name = "lblDurataMsg";
            this.lblDurataMsg.Size = new System.Drawing.Size(41, 13);
            this.lblDurataMsg.TabIndex = 65;
            this.lblDurataMsg.Text = "label1";
            // 
            // tbMessaggio
            // 
            this.tbMessaggio.Enabled = false;
            this.tbMessaggio.LargeChange = 10;
            this.tbMessaggio.Location = new System.Drawing.Point(120, 33);
            this.tbMessaggio.Name = "tbMessaggio";
            this.tbMessaggio.Size = new System.Drawing.Size(249, 45);
            this.tbMessaggio.TabIndex = 64;
            this.tbMessaggio.TickStyle = System.Windows.Forms.TickStyle.None;
            // 
            // btnRec
            // 
            this.btnRec.ImageKey = "RC1.bmp";
            this.btnRec.ImageList = this.imageList1;
            this.btnRec.Location = new System.Drawing.Point(291, 111);
            this.btnRec.Name = "btnRec";
            this.btnRec.Size = new System.Drawing.Size(49, 27);
            this.btnRec.TabIndex = 62;
            this.btnRec.UseVisualStyleBackColor = true;
            this.btnRec.Click += new System.EventHandler(this.btnRec_Click);
            this.btnRec.MouseHover += new System.EventHandler(this.btnRec_MouseHover);
            // 
            // btnStop
            // 
            this.btnStop.ImageKey = "ST1.bmp";
            this.btnStop.ImageList = this.imageList1;
            this.btnStop.Location = new System.Drawing.Point(241, 111);
            this.btnStop.Name = "btnStop";
            this.btnStop.Size = new System.Drawing.Size(44, 27);
            this.btnStop.TabIndex = 61;
            this.btnStop.UseVisualStyleBackColor = true;
            this.btnStop.Click += new System.EventHandler(this.btnStop_Click);
            this.btnStop.MouseHover += new System.EventHandler(this.btnStop_MouseHover);
            // 
            // btnPlay
            // 
            this.btnPlay.ImageKey = "R1.bmp";
            this.btnPlay.ImageList = this.imageList1;
            this.btnPlay.Location = new System.Drawing.Point(191, 111);
            this.btnPlay.Name = "btnPlay";
            this.btnPlay.Size = new System.Drawing.Size(44, 27);
            this.btnPlay.TabIndex = 60;
            this.btnPlay.UseVisualStyleBackColor = true;
            this.btnPlay.Click += new System.EventHandler(this.btnPlay_Click);
            this.btnPlay.MouseHover += new System.EventHandler(this.btnPlay_MouseHover);
            // 
            // tabPage2
            // 
            this.tabPage2.AutoScroll = true;
            this.tabPage2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.tabPage2.Controls.Add(this.lblDurataMsgTTSDesc);
            this.tabPage2.Controls.Add(this.txtTTS);
            this.tabPage2.Controls.Add(this.tbTTS);
            this.tabPage2.Controls.Add(this.lblDurataMsgTTS);
            this.tabPage2.Controls.Add(this.axDirectSS1);
            this.tabPage2.Controls.Add(this.progressPanel);
            this.tabPage2.Controls.Add(this.btnSettingsTTS);
            this.tabPage2.Controls.Add(this.btnRecTTS);
            this.tabPage2.Controls.Add(this.btnStopTTS);
            this.tabPage2.Controls.Add(this.btnPlayTTS);
            this.tabPage2.ImageIndex = 1;
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(679, 375);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "_Text To Speech";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // lblDurataMsgTTSDesc
            // 
            this.lblDurataMsgTTSDesc.Location = new System.Drawing.Point(375, 33);
            this.lblDurataMsgTTSDesc.Name = "lblDurataMsgTTSDesc";
            this.lblDurataMsgTTSDesc.Size = new System.Drawing.Size(158, 13);
            this.lblDurataMsgTTSDesc.TabIndex = 79;
            this.lblDurataMsgTTSDesc.Text = "_Secondi a disposizione";
            // 
            // txtTTS
            // 
            this.txtTTS.Location = new System.Drawing.Point(120, 60);
            this.txtTTS.Multiline = true;
            this.txtTTS.Name = "txtTTS";
            this.txtTTS.Size = new System.Drawing.Size(250, 45);
            this.txtTTS.TabIndex = 14;
            // 
            // tbTTS
            // 
            this.tbTTS.Enabled = false;
            this.tbTTS.LargeChange = 10;
            this.tbTTS.Location = new System.Drawing.Point(120, 33);
            this.tbTTS.Name = "tbTTS";
            this.tbTTS.Size = new System.Drawing.Size(249, 45);
            this.tbTTS.TabIndex = 68;
            this.tbTTS.TickStyle = System.Windows.Forms.TickStyle.None;
            // 
            // lblDurataMsgTTS
            // 
            this.lblDurataMsgTTS.AutoSize = true;
            this.lblDurataMsgTTS.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDurataMsgTTS.Location = new System.Drawing.Point(533, 33);
            this.lblDurataMsgTTS.Name = "lblDurataMsgTTS";
            this.lblDurataMsgTTS.Size = new System.Drawing.Size(41, 13);
            this.lblDurataMsgTTS.TabIndex = 67;
            this.lblDurataMsgTTS.Text = "label1";
            // 
            // axDirectSS1
            // 
            this.axDirectSS1.Enabled = true;
            this.axDirectSS1.Location = new System.Drawing.Point(11, 126);
            this.axDirectSS1.Name = "axDirectSS1";
            this.axDirectSS1.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("axDirectSS1.OcxState")));
            this.axDirectSS1.Size = new System.Drawing.Size(192, 192);
            this.axDirectSS1.TabIndex = 1;
            this.axDirectSS1.Visible = false;
            this.axDirectSS1.AudioStop += new AxACTIVEVOICEPROJECTLib._DirectSSEvents_AudioStopEventHandler(this.axDirectSS1_AudioStop);
            // 
            // progressPanel
            // 
            this.progressPanel.Controls.Add(this.progressBar1);
            this.progressPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.progressPanel.Location = new System.Drawing.Point(3, 361);
            this.progressPanel.Name = "progressPanel";
            this.progressPanel.Size = new System.Drawing.Size(673, 11);
            this.progressPanel.TabIndex = 0;
            // 
            // progressBar1
            // 
            this.progressBar1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.progressBar1.Location = new System.Drawing.Point(0, 0);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(673, 11);
            this.progressBar1.Style = Infragistics.Win.UltraWinProgressBar.ProgressBarStyle.Continuous;
            this.progressBar1.TabIndex = 0;
            this.progressBar1.Text = "[Formatted]";
            this.progressBar1.TextVisible = false;
            this.progressBar1.Visible = false;
            // 
            // btnSettingsTTS
            // 
            this.btnSettingsTTS.ImageKey = "Settings.bmp";
            this.btnSettingsTTS.ImageList = this.imageList1;
            this.btnSettingsTTS.Location = new System.Drawing.Point(116, 111);
            this.btnSettingsTTS.Name = "btnSettingsTTS";
            this.btnSettingsTTS.Size = new System.Drawing.Size(44, 27);
            this.btnSettingsTTS.TabIndex = 78;
            this.btnSettingsTTS.UseVisualStyleBackColor = true;
            this.btnSettingsTTS.Click += new System.EventHandler(this.btnSettingsTTS_Click);
            this.btnSettingsTTS.MouseHover += new System.EventHandler(this.btnSettingsTTS_MouseHover);
            // 
            // btnRecTTS
            // 
            this.btnRecTTS.ImageKey = "RC1.bmp";
            this.btnRecTTS.ImageList = this.imageList1;
            this.btnRecTTS.Location = new System.Drawing.Point(324, 111);
            this.btnRecTTS.Name = "btnRecTTS";
            this.btnRecTTS.Size = new System.Drawing.Size(49, 27);
            this.btnRecTTS.TabIndex = 66;
            this.btnRecTTS.UseVisualStyleBackColor = true;
            this.btnRecTTS.Click += new System.EventHandler(this.btnRecTTS_Click);
            this.btnRecTTS.MouseHover += new System.EventHandler(this.btnRecTTS_MouseHover);
            // 
            // btnStopTTS
            // 
            this.btnStopTTS.ImageKey = "ST1.bmp";
            this.btnStopTTS.ImageList = this.imageList1;
            this.btnStopTTS.Location = new System.Drawing.Point(274, 111);
            this.btnStopTTS.Name = "btnStopTTS";
            this.btnStopTTS.Size = new System.Drawing.Size(44, 27);
            this.btnStopTTS.TabIndex = 65;
            this.btnStopTTS.UseVisualStyleBackColor = true;
            this.btnStopTTS.Click += new System.EventHandler(this.btnStopTTS_Click);
            this.btnStopTTS.MouseHover += new System.EventHandler(this.btnStopTTS_MouseHover);
            // 
            // btnPlayTTS
            // 
            this.btnPlayTTS.ImageKey = "R1.bmp";
            this.btnPlayTTS.ImageList = this.imageList1;
            this.btnPlayTTS.Location = new System.Drawing.Point(224, 111);
            this.btnPlayTTS.Name = "btnPlayTTS";
            this.btnPlayTTS.Size = new System.Drawing.Size(44, 27);
            this.btnPlayTTS.TabIndex = 64;
            this.btnPlayTTS.UseVisualStyleBackColor = true;
            this.btnPlayTTS.Click += new System.EventHandler(this.btnPlayTTS_Click);
            this.btnPlayTTS.MouseHover += new System.EventHandler(this.btnPlayTTS_MouseHover);
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.Filter = "File wav|*.wav";
            // 
            // toolTip1
            // 
            this.toolTip1.BackColor = System.Drawing.Color.Yellow;
            // 
            // Living_Messaggi
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(687, 578);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.ultraGroupBox1);
            this.Controls.Add(this.toolStrip1);
            this.Name = "Living_Messaggi";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Load += new System.EventHandler(this.Living_Messaggi_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Living_Messaggi_FormClosed);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).EndInit();
            this.ultraGroupBox1.ResumeLayout(false);
            this.ultraGroupBox1.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbMessaggio)).EndInit();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbTTS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.axDirectSS1)).EndInit();
            this.progressPanel.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion
		private const string GET_MESSAGE_SPACE ="messaggi_ability.dll";
		[DllImport(GET_MESSAGE_SPACE,EntryPoint="record_message",SetLastError=true, CallingConvention=CallingConvention.StdCall)]
		private static extern bool record_message(byte[] bufmsg, int length, int NMess, [In, Out] [MarshalAs(UnmanagedType.LPStr)] string Codifica, [In, Out] [MarshalAs(UnmanagedType.LPStr)] string Canale);
		[DllImport(GET_MESSAGE_SPACE,EntryPoint="play_message",SetLastError=true, CallingConvention=CallingConvention.StdCall)]
		private static extern bool play_message(byte[] bufmsg, int length, int NMess, [In, Out] [MarshalAs(UnmanagedType.LPStr)] string Canale);
		[DllImport(GET_MESSAGE_SPACE,EntryPoint="stop_message",SetLastError=true, CallingConvention=CallingConvention.StdCall)]
		private static extern bool stop_message();
		[DllImport(GET_MESSAGE_SPACE,EntryPoint="get_message_space",SetLastError=true, CallingConvention=CallingConvention.StdCall)]
		private static extern int get_message_space(byte[] bufmsg, int length, int nMess, [In, Out] [MarshalAs(UnmanagedType.LPStr)] string Codifica);
		[DllImport(GET_MESSAGE_SPACE,EntryPoint="load_message_features",SetLastError=true, CallingConvention=CallingConvention.StdCall)]
		private static extern int load_message_features(byte[] bufmsg, int length, int nMess);
		[DllImport(GET_MESSAGE_SPACE,EntryPoint="InizializzaOggetti",SetLastError=true, CallingConvention=CallingConvention.StdCall)]
		private static extern bool InizializzaOggetti(int NMesasggi);
		[DllImport(GET_MESSAGE_SPACE,EntryPoint="set_fixed_messages",SetLastError=true, CallingConvention=CallingConvention.StdCall)]
		private static extern bool set_fixed_messages(byte[] bufmsg, int length);
		[DllImport(GET_MESSAGE_SPACE,EntryPoint="message_is_void",SetLastError=true, CallingConvention=CallingConvention.StdCall)]
		private static extern bool message_is_void(byte[] bufmsg, int length, int nMess);
		[DllImport(GET_MESSAGE_SPACE,EntryPoint="esegui_speech",SetLastError=true, CallingConvention=CallingConvention.StdCall)]
		private static extern void esegui_speech(byte[] bufmsg, int length, int nMess, [In, Out] [MarshalAs(UnmanagedType.LPStr)] string Canale, [In, Out] [MarshalAs(UnmanagedType.LPStr)] string Code);
		[DllImport(GET_MESSAGE_SPACE,EntryPoint="put_message_in_buffer",SetLastError=true, CallingConvention=CallingConvention.StdCall)]
		private static extern void put_message_in_buffer(byte[] bufmsg, int length, int NMessaggio, [In, Out] [MarshalAs(UnmanagedType.LPStr)] string Canale);
		[DllImport(GET_MESSAGE_SPACE,EntryPoint="clean_selected_messages",SetLastError=true, CallingConvention=CallingConvention.StdCall)]
		private static extern void clean_selected_messages(byte[] bufmsg, int length, int NMessaggio);
		[DllImport(GET_MESSAGE_SPACE,EntryPoint="put_message_from_file",SetLastError=true, CallingConvention=CallingConvention.StdCall)]
		private static extern void put_message_from_file(byte[] bufmsg, int length, int nMess, [In, Out] [MarshalAs(UnmanagedType.LPStr)] string Canale, [In, Out] [MarshalAs(UnmanagedType.LPStr)] string Code);
		private double MsgSpaceSec;
		private double MsgSpaceSecReale;
		public globaldef.globaldatatype _DatiGlobali;
        public general.Tag_RAM_Globale _ram;
        public byte _CatMsg;
		public byte _NMsg;
		public short _NMsgAbs;
		private UltraTree _tree;
		public globaldef.globaldatatype.DatiAnagrafici _Cliente;
		public byte _nDev;
        private formMain _myForm;
		private bool brec = false;
		
		public Living_Messaggi(ref general.Tag_RAM_Globale ram, ref globaldef.globaldatatype DatiGlobali, byte CatMsg, byte NMsg, short nMsgAbs, UltraTree myTree, byte nDev, ref globaldef.globaldatatype.DatiAnagrafici cliente, formMain myForm)
		{
			//
			// Necessario per il supporto di Progettazione Windows Form
			//
			InitializeComponent();
			_DatiGlobali=DatiGlobali;
            _ram=ram;
			_Cliente = cliente;
			_CatMsg=CatMsg;
			_NMsg=NMsg;
			_NMsgAbs=nMsgAbs;
			_tree=myTree;
			_nDev=nDev;
            _myForm = myForm;
		}
        private void Living_Messaggi_Load(object sender, EventArgs e)
		{
			CaricaLingua();
			Inizializza();
			StructToForm();
		}
		private int ContaPlayout=0;

		private void AggiornaComandiRegistratore()
		{
			if(message_is_void(_ram.MessaggiVocali.buffmsg, general.SIZE_DATA_FLASH, _NMsgAbs - 1))
			{
                GestisciComandiTTS("10010");
				GestisciComandiRegistratore("000010");
				chkQualita.Checked =false;
                AggiornaLabelDurata();
			}
			else
			{
				GestisciComandiRegistratore("111011");
                GestisciComandiTTS("11011");
				switch (_ram.MessaggiVocali.messaggi[_NMsgAbs-1].TipoCodifica)
				{
					case 1:
						chkQualita.Checked =false;
						break;
					case 2:
						chkQualita.Checked =true;
						break;
					default:
						chkQualita.Checked =false;
						break;
				}
                AggiornaLabelDurataReale();
			}
		}

		private void AggiornaComandiRegistratoreNoLabel()
		{
			if(message_is_void(_ram.MessaggiVocali.buffmsg, general.SIZE_DATA_FLASH, _NMsgAbs - 1))
			{
                GestisciComandiTTS("10010");
				GestisciComandiRegistratore("000010");
			}
			else
			{
				GestisciComandiRegistratore("111011");
                GestisciComandiTTS("11011");
			}
		}

		public void Inizializza()
		{
            InizializzaOggetti(general.MAX_NUM_MESSAGGI);
            if (_CatMsg == 0 | _CatMsg == 13 | _CatMsg == 15)
			{
				btnDEL.Visible	=	true;
				btnDefault.Visible=	false;
			}
			else
			{
				btnDEL.Visible	=	false;
				btnDefault.Visible=	true;
			}

            if (_Cliente.Modello == 0 || _Cliente.Modello == 2)
            {
                txtNumeroMessaggio.Visible = false;
                txtNumeroMessaggioMasked.Visible = true;
            }
            else
            {
                txtNumeroMessaggio.Visible = true;
                txtNumeroMessaggioMasked.Visible = false;
            }
		}

		private void Living_Messaggi_FormClosed(object sender, FormClosedEventArgs e)
		{
            FormToStruct();
		}

		private void CaricaLingua()
		{
			toolStripButton1.ToolTipText			=	myLib.StringheFunct.CercaStringa(9092, _DatiGlobali.StringheGlobali, 0, true);
			toolStripButton2.ToolTipText			=	myLib.StringheFunct.CercaStringa(9093, _DatiGlobali.StringheGlobali, 0, true);
            toolStripButton3.ToolTipText			=	myLib.StringheFunct.CercaStringa(9100, _DatiGlobali.StringheGlobali, 0, true);
            lblCatMsg.Text	=	myLib.StringheFunct.CercaStringa(9101, _DatiGlobali.StringheGlobali, 0, true);
            lblNMsg.Text	=	myLib.StringheFunct.CercaStringa(9085, _DatiGlobali.StringheGlobali, 0, true);
            lblDescMsg.Text	=	myLib.StringheFunct.CercaStringa(9086, _DatiGlobali.StringheGlobali, 0, true);
            lblNote.Text	=	myLib.StringheFunct.CercaStringa(9090, _DatiGlobali.StringheGlobali, 0, true);
			tabPage1.Text	=	myLib.StringheFunct.CercaStringa(9102, _DatiGlobali.StringheGlobali, 0, true);
			tabPage2.Text	=	myLib.StringheFunct.CercaStringa(9091, _DatiGlobali.StringheGlobali, 0, true);
			chkQualita.Text	=	myLib.StringheFunct.CercaStringa(9104, _DatiGlobali.StringheGlobali, 0, true);
			lblDurataMsgDesc.Text			=	myLib.StringheFunct.CercaStringa(9105, _DatiGlobali.StringheGlobali, 0, true);
			lblDurataMsgRealeDesc.Text	=	myLib.StringheFunct.CercaStringa(9106, _DatiGlobali.StringheGlobali, 0, true);
            lblDurataMsgTTSDesc.Text		=	myLib.StringheFunct.CercaStringa(9105, _DatiGlobali.StringheGlobali, 0, true);
		}

		private void StructToForm()
		{
			txtCategoriaMessaggio.Text				=	myLib.StringheFunct.CercaStringa(9081, _DatiGlobali.StringheGlobali, 100+_CatMsg, true);
			txtCategoriaMessaggio.Refresh();
            txtNumeroMessaggio.Text						=	_NMsgAbs.ToString();
            txtNumeroMessaggioMasked.Text = (_NMsg - 1).ToString();
			txtDescrizioneMessaggio.Text			=	_ram.MessaggiVocali.messaggi[_NMsgAbs-1].Descrizione;
			txtNoteMessaggio.Text					=	_ram.MessaggiVocali.messaggi[_NMsgAbs-1].Note;
			txtTTS.Text								=	_ram.MessaggiVocali.messaggi[_NMsgAbs-1].TTS;
            AggiornaLabelDurataReale();
            AggiornaLabelDurata();
			lblDurataMsgReale.Text					=	(Convert.ToDouble(ContaPlayout)/10).ToString("##0.00")+" sec.";
			AggiornaComandiRegistratore();
		}

		private void FormToStruct()
		{
			int App2;
			_ram.MessaggiVocali.messaggi[_NMsgAbs-1].Descrizione				=	txtDescrizioneMessaggio.Text;
			_ram.MessaggiVocali.messaggi[_NMsgAbs-1].Note						=	txtNoteMessaggio.Text;
			_ram.MessaggiVocali.messaggi[_NMsgAbs-1].TTS						=	txtTTS.Text;
			for (App2 = 0; App2 < general.MAX_NUM_MESSAGGI; App2++)
			{
				try
				{
					_ram.MessaggiVocali.messaggi[App2].TipoCodifica	=	Convert.ToByte(_ram.MessaggiVocali.buffmsg[App2*10+8]+_ram.MessaggiVocali.buffmsg[App2*10+9]*256);
				}
				catch
				{
					_ram.MessaggiVocali.messaggi[App2].TipoCodifica=	0;
				}
			}
		}

		private void ImpostaContatempoREC(int Min,int Max,int ContaPlay,int TimerInterval)
		{
			tbMessaggio.Minimum			=	Min;
			tbMessaggio.Maximum			=	Max;
			tbTTS.Minimum				=	Min;
			tbTTS.Maximum				=	Max;
			ContaPlayout				=	ContaPlay;
            timerREC.Interval = TimerInterval;
			timerREC.Start();
		}

		private void ImpostaContatempoPLAY(int Min,int Max,int ContaPlay,int TimerInterval)
		{
			tbMessaggio.Minimum			=	Min;
			tbMessaggio.Maximum			=	Max;
			tbTTS.Minimum				=	Min;
			tbTTS.Maximum				=	Max;
			ContaPlayout				=	ContaPlay;
            timerPLAY.Interval = TimerInterval;
			timerPLAY.Start();
		}

		private void StopContatempo()
		{
			ContaPlayout				=	0;
			tbMessaggio.Value			=	0;
			tbMessaggio.Refresh();
			tbTTS.Value					=	0;
			tbTTS.Refresh();
			timerREC.Stop();
			timerPLAY.Stop();
		}

		private void btnPlay_Click(object sender, EventArgs e)
		{
            try
            {
                if (!message_is_void(_ram.MessaggiVocali.buffmsg, general.SIZE_DATA_FLASH, Convert.ToInt32(txtNumeroMessaggio.Text) - 1))
                {
                    brec = false;
                    GestisciComandiRegistratore("000101");
                    ImpostaContatempoPLAY(0, Convert.ToInt32(MsgSpaceSecReale * 10), 0, 100);
                    play_message(_ram.MessaggiVocali.buffmsg, general.SIZE_DATA_FLASH, Convert.ToInt32(txtNumeroMessaggio.Text) - 1, _DatiGlobali.path_msg);
                }
                else
                    MessageBox.Show(myLib.StringheFunct.CercaStringa(9117, _DatiGlobali.StringheGlobali, 0, true));
            }
            catch (Exception) { }
		}

        private void timerPLAY_Tick(object sender, System.EventArgs e)
		{
			if (tbMessaggio.Value<tbMessaggio.Maximum)
			{
				ContaPlayout				  =	ContaPlayout+1;
				tbMessaggio.Value			  =	tbMessaggio.Value+1;
				tbMessaggio.Refresh();
				tbTTS.Value					  =	tbTTS.Value+1;
				tbTTS.Refresh();
				if (ContaPlayout>=MsgSpaceSecReale*10)
				{
					ContaPlayout			  =	0;
					tbMessaggio.Value		  =	0;
					tbTTS.Value				  =	0;
					timerPLAY.Stop();
					GestisciComandiRegistratore("111111");
					GestisciComandiTTS("11111");
					stop_message();
				}
			}
			else
			{
				ContaPlayout				  =	0;
				tbMessaggio.Value			  =	0;
				tbTTS.Value					  =	0;
				timerPLAY.Stop();
				GestisciComandiRegistratore("111111");
				GestisciComandiTTS("11111");
				stop_message();
			}
			lblDurataMsgReale.Text			  =	(Convert.ToDouble(ContaPlayout)/10).ToString("##0.00")+" sec.";
		}

		private void btnStop_Click(object sender, EventArgs e)
		{
			try
			{
				AbilitaDisabilitaOperazioniREC(0);
				GestisciComandiRegistratore("111111");
				StopContatempo();
				stop_message();

				if(brec)
				{
					Application.DoEvents();            
					put_message_in_buffer(_ram.MessaggiVocali.buffmsg,
						general.SIZE_DATA_FLASH,
						Convert.ToInt32(txtNumeroMessaggio.Text)-1,
						_DatiGlobali.path_msg);
					AggiornaLabelDurataReale();
					this.Cursor= Cursors.Default;
				}
				brec = false;
			}
			catch(Exception){}
		}

		private void btnRew_Click(object sender, EventArgs e)
		{
			//Indietro
			GestisciComandiRegistratore("001101");
		}

		private void btnFF_Click(object sender, EventArgs e)
		{
			//Avanti
			GestisciComandiRegistratore("001101");
		}

		private void btnRec_Click(object sender, EventArgs e)
		{
			//Registra
			try
			{
				AbilitaDisabilitaOperazioniREC(1);
				if(MsgSpaceSec>=0.5)
				{
					string Codifica		= "2";
					if(chkQualita.Checked)
						Codifica		= "1";

					this.Cursor			= Cursors.Arrow;
					GestisciComandiRegistratore("000100");
					brec				= true;

					ImpostaContatempoREC(0,Convert.ToInt32(MsgSpaceSec*10),0,100);

					record_message(_ram.MessaggiVocali.buffmsg,
						general.SIZE_DATA_FLASH,
						Convert.ToInt32(txtNumeroMessaggio.Text)-1,
						Codifica, _DatiGlobali.path_msg);
				}
				else
				{
					AbilitaDisabilitaOperazioniREC(0);
					MessageBox.Show(myLib.StringheFunct.CercaStringa(9118, _DatiGlobali.StringheGlobali, 0, true));
				}
			}
			catch
			{}
		}

		private void timerREC_Tick(object sender, EventArgs e)
		{
            if (tbMessaggio.Value < tbMessaggio.Maximum)
            {
                ContaPlayout = ContaPlayout + 1;
                tbMessaggio.Value = tbMessaggio.Value + 1;
                tbMessaggio.Refresh();
                tbTTS.Value = tbTTS.Value + 1;
                tbTTS.Refresh();
                if (ContaPlayout >= (MsgSpaceSec * 10))
                {
                    ContaPlayout = 0;
                    tbMessaggio.Value = 0;
                    tbTTS.Value = 0;
                    timerREC.Stop();
                    GestisciComandiRegistratore("111111");
                    GestisciComandiTTS("11111");
                    stop_message();
                    Application.DoEvents();
                    put_message_in_buffer(_ram.MessaggiVocali.buffmsg,
                                          general.SIZE_DATA_FLASH,
                                          Convert.ToInt32(txtNumeroMessaggio.Text) - 1,
                                          _DatiGlobali.path_msg);
                    AggiornaLabelDurataReale();
                    this.Cursor = Cursors.Default;
                    AbilitaDisabilitaOperazioniREC(0);
                }
            }
            else // >= MsgMs
            {
                ContaPlayout = 0;
                tbMessaggio.Value = 0;
                tbTTS.Value = 0;
                timerREC.Stop();
                GestisciComandiRegistratore("111111");
                GestisciComandiTTS("11111");
                stop_message();
                Application.DoEvents();
                put_message_in_buffer(_ram.MessaggiVocali.buffmsg,
                                      general.SIZE_DATA_FLASH,
                                      Convert.ToInt32(txtNumeroMessaggio.Text) - 1,
                                      _DatiGlobali.path_msg);
                AggiornaLabelDurataReale();
                this.Cursor = Cursors.Default;
                AbilitaDisabilitaOperazioniREC(0);
            }
                lblDurataMsgReale.Text			=	(Convert.ToDouble(ContaPlayout)/10).ToString("##0.00")+" sec.";
                FormToStruct();
		}

        private void axDirectSS1_AudioStop(object sender, AxACTIVEVOICEPROJECTLib._DirectSSEvents_AudioStopEvent e)
        {
            try
            {
                string Codifica = "2";
                if (chkQualita.Checked)
                    Codifica = "1";

                esegui_speech(_ram.MessaggiVocali.buffmsg, general.SIZE_DATA_FLASH, Convert.ToInt32(txtNumeroMessaggio.Text) - 1, _DatiGlobali.path_msg, Codifica);
                Application.DoEvents();
                this.Cursor = Cursors.Default;
                AggiornaLabelDurataReale();
                GestisciComandiTTS("11111");
                FormToStruct();
                AbilitaDisabilitaOperazioniREC(0);
            }
            catch (Exception)
            {
                this.Cursor = Cursors.Default;
                AggiornaLabelDurataReale();
                GestisciComandiTTS("11111");
                FormToStruct();
                AbilitaDisabilitaOperazioniREC(0);
            }
        }

		private void btnStopTTS_Click(object sender, EventArgs e)
		{
			try
			{
				GestisciComandiTTS("11111");
				StopContatempo();
				stop_message();
			}
			catch(Exception){}
		}

		private void btnPlayTTS_Click(object sender, EventArgs e)
		{
            try
            {
                if (!message_is_void(_ram.MessaggiVocali.buffmsg, general.SIZE_DATA_FLASH, Convert.ToInt32(txtNumeroMessaggio.Text) - 1))
                {
                    GestisciComandiTTS("00101");
                    ImpostaContatempoPLAY(0, Convert.ToInt32(MsgSpaceSecReale * 10), 0, 100);
                    play_message(_ram.MessaggiVocali.buffmsg, general.SIZE_DATA_FLASH, Convert.ToInt32(txtNumeroMessaggio.Text) - 1, _DatiGlobali.path_msg);
                }
                else
                   MessageBox.Show(myLib.StringheFunct.CercaStringa(9117, _DatiGlobali.StringheGlobali, 0, true));
            }
            catch (Exception) {}
		}

		private SpeechLib.SpVoice voce = new SpeechLib.SpVoiceClass();
		private int getIndexVoice(string sVoice, int sapi)
		{
			//    ' restituisce l'indice della voce indicata, negli oggetti del(ISpeechVoice o Speech Api)
			SpeechLib.ISpeechObjectToken ttsO;
			int i = 0;
            switch (sapi)
            {
                case 1:
                    for (i = 1; i <= axDirectSS1.CountEngines; i++)
                    {
                        if (axDirectSS1.ModeName(i) == sVoice)
                            return i;
                    }
                    i = 1;
                    break;
                case 2:
                    for (i = 0; i < voce.GetVoices("", "").Count; i++)
                    {
                        ttsO = voce.GetVoices("", "").Item(i);
                        if (ttsO.GetDescription(0) == sVoice)
                            return i;
                    }
                    i = 0;
                    break;
            }
			return i;
		}

		private SpeechLib.SpFileStream S;

		private void EseguiSpeakSuFileAppoggio4()
		{
			int Index = getIndexVoice(_DatiGlobali.selected_voice_tts, 1);
			if (axDirectSS1.CountEngines > 0)
			{
				try
				{
					axDirectSS1.FileName = _DatiGlobali.path_msg + "\\tts.wav";
					if (axDirectSS1.CountEngines >= Index)
						axDirectSS1.Select(Index);
					else
						axDirectSS1.Select(1);
					axDirectSS1.Speak(txtTTS.Text);
				}
				catch (System.Exception)
				{
					AbilitaDisabilitaOperazioniREC(0);
					this.Cursor = Cursors.Default;
					GestisciComandiTTS("11111");
				}
			}
			else
			{
				AbilitaDisabilitaOperazioniREC(0);
				this.Cursor = Cursors.Default;
				GestisciComandiTTS("11111");
				MessageBox.Show(myLib.StringheFunct.CercaStringa(9121, _DatiGlobali.StringheGlobali, 0, true));
			}
		}

		private void EseguiSpeakSuFileAppoggio51()
		{
			int Index = getIndexVoice(_DatiGlobali.selected_voice_tts, 2);

			if (voce.GetVoices("", "").Count > 0)
			{
				try
				{
					S = new SpeechLib.SpFileStream();
					S.Format.Type = SpeechLib.SpeechAudioFormatType.SAFT48kHz16BitMono;
					S.Open(_DatiGlobali.path_msg + "\\tts.wav", SpeechLib.SpeechStreamFileMode.SSFMCreateForWrite, false);
					voce.AudioOutputStream = S;
					if (voce.GetVoices("", "").Count >= Index)
						voce.Voice = voce.GetVoices("", "").Item(Index);
					else
						voce.Voice = voce.GetVoices("", "").Item(0);
					voce.Speak(txtTTS.Text, SpeechLib.SpeechVoiceSpeakFlags.SVSFDefault);
					S.Close();
					string Codifica = "2";
					if(chkQualita.Checked)
						Codifica		= "1";
					esegui_speech(_ram.MessaggiVocali.buffmsg, general.SIZE_DATA_FLASH, Convert.ToInt32(txtNumeroMessaggio.Text)-1,_DatiGlobali.path_msg, Codifica);
					Application.DoEvents();
					this.Cursor = Cursors.Default;
					AggiornaLabelDurataReale();
					GestisciComandiTTS("11111");
					FormToStruct();
					AbilitaDisabilitaOperazioniREC(0);
				}
				catch (System.Exception )
				{
					S.Close();
					this.Cursor = Cursors.Default;
					AggiornaLabelDurataReale();
					GestisciComandiTTS("11111");
					FormToStruct();
					AbilitaDisabilitaOperazioniREC(0);
				}
			}
			else
			{
				AbilitaDisabilitaOperazioniREC(0);
				this.Cursor = Cursors.Default;
				GestisciComandiTTS("11111");
				MessageBox.Show(myLib.StringheFunct.CercaStringa(9121, _DatiGlobali.StringheGlobali, 0, true));
			}
		}

        private void btnRecTTS_Click(object sender, System.EventArgs e)
        {
            try
            {
                GestisciComandiTTS("00101");
                AbilitaDisabilitaOperazioniREC(1);
                if (txtTTS.Text.Trim() != "")
                {
                    this.Cursor = Cursors.WaitCursor;
                    switch (_DatiGlobali.selected_voice_sapi)
                    {
                        case 1: EseguiSpeakSuFileAppoggio4();
                            break;
                        case 2: EseguiSpeakSuFileAppoggio51();
                            break;
                        default: EseguiSpeakSuFileAppoggio4();
                            break;
                    }
                }
                else
                {
                    AbilitaDisabilitaOperazioniREC(0);
                    GestisciComandiTTS("11111");
                    MessageBox.Show(myLib.StringheFunct.CercaStringa(9117, _DatiGlobali.StringheGlobali, 0, true));
                }
            }
            catch (System.Exception)
            {
                this.Cursor = Cursors.Default;
                GestisciComandiTTS("11111");
                MessageBox.Show(myLib.StringheFunct.CercaStringa(9121, _DatiGlobali.StringheGlobali, 0, true));
                AbilitaDisabilitaOperazioniREC(0);
            }
        }

		private void ToCom()
		{
			bool			brv;
			Comm TestComm			=	new Comm(_ram, _DatiGlobali, ref _Cliente, 1, true);
			this.Cursor = Cursors.WaitCursor;
			AbilitaDisabilitaOperazioni(1);
			try
			{
				if (!TestComm.LeggiRevisioneFirmware(_Cliente.Firmware, ref _Cliente,_ram.Centrale.CodiceInstallatore,ref _myForm._ActiveTab))
				{
					TestComm.ChiudiConnessione();
					this.Cursor = Cursors.Default;
					AbilitaDisabilitaOperazioni(0);
					return;
				}

				if (!TestComm.VerificaPresenzaVox())
				{
					TestComm.ChiudiConnessione();
					this.Cursor = Cursors.Default;
					AbilitaDisabilitaOperazioni(0);
					return;
				}
				
				toolStripProgressBar1.Visible = true;
				toolStripProgressBar1.Minimum = 0;
				toolStripProgressBar1.Maximum = 2;
				toolStripProgressBar1.Value = 1;

                brv = TestComm.ScriviMessaggi(ref _ram, Convert.ToInt32(txtNumeroMessaggio.Text) - 1, ref toolStripProgressBar1);

				toolStripProgressBar1.Value = 2;
				toolStripProgressBar1.Visible = false;

				AbilitaDisabilitaOperazioni(0);
				this.Cursor = Cursors.Default;

				TestComm.ResetBus();
			}
			catch(System.Exception ex)
			{
				AbilitaDisabilitaOperazioni(0);
				this.Cursor = Cursors.Default;
				MessageBox.Show(ex.Message);
			}
			TestComm.ChiudiConnessione();
		}

		private void FromCom()
		{
			bool brv;
			Comm TestComm = new Comm(_ram, _DatiGlobali, ref _Cliente, 1, true);

			try 
			{
				AbilitaDisabilitaOperazioni(1);
				this.Cursor = Cursors.WaitCursor;
                byte[] Copia_buffmsg = new byte[general.SIZE_DATA_FLASH];
				_ram.MessaggiVocali.buffmsg.CopyTo(Copia_buffmsg, 0);

				if (!TestComm.LeggiRevisioneFirmware(_Cliente.Firmware, ref _Cliente,_ram.Centrale.CodiceInstallatore,ref _myForm._ActiveTab))
				{
					TestComm.ChiudiConnessione();
					this.Cursor = Cursors.Default;
					AbilitaDisabilitaOperazioni(0);
					return;
				}

				if (!TestComm.VerificaPresenzaVox())
				{
					TestComm.ChiudiConnessione();
					this.Cursor = Cursors.Default;
					AbilitaDisabilitaOperazioni(0);
					return;
				}

				_ram.MessaggiVocali.buffmsg.CopyTo(Copia_buffmsg, 0);
								
				toolStripProgressBar1.Visible = true;
				toolStripProgressBar1.Minimum = 0;
				toolStripProgressBar1.Maximum = 2;
				toolStripProgressBar1.Value = 1;

				brv = TestComm.LeggiMessaggi(ref _ram, Convert.ToInt32(txtNumeroMessaggio.Text) - 1, ref toolStripProgressBar1);
				toolStripProgressBar1.Value = 2;

				if (!brv)
					Copia_buffmsg.CopyTo(_ram.MessaggiVocali.buffmsg, 0);

				toolStripProgressBar1.Visible = false;

				AbilitaDisabilitaOperazioni(0);
				this.Cursor = Cursors.Default;
			}
			catch (System.Exception)
			{
				AbilitaDisabilitaOperazioni(0);
				this.Cursor = Cursors.Default;
			}
			TestComm.ChiudiConnessione();
		}

		private void AbilitaDisabilitaOperazioni(byte Op)
		{
			switch(Op)
			{
				case 0:
					toolStrip1.Enabled=true;
					if (_myForm != null)
					{
						_myForm.ultraTree1.Enabled= true;
						_myForm.tabControl1.Enabled= true;
					}
					break;
				case 1:
					toolStrip1.Enabled=false;
					if (_myForm != null)
					{
						_myForm.ultraTree1.Enabled= false;
						_myForm.tabControl1.Enabled= false;
					}
					break;
			}
		}

		private void AbilitaDisabilitaOperazioniREC(byte Op)
		{
			switch(Op)
			{
				case 0:
					toolStrip1.Enabled=true;
					if (_myForm != null)
					{
						_myForm.ultraTree1.Enabled= true;
                        _myForm.tabControl1.Tabs[0].Enabled = true;
					}
					break;
				case 1:
					toolStrip1.Enabled=false;
					if (_myForm != null)
					{
                        _myForm.ultraTree1.Enabled = false;
                        _myForm.tabControl1.Tabs[0].Enabled = false;
					}
					break;
			}
		}

		private void toolStripButton1_Click(object sender, EventArgs e)
		{
			//Download
			FromCom();
			StructToForm();
		}

		private void toolStripButton2_Click(object sender, EventArgs e)
		{
			//Upload
			int n_eff;
			string Codifica;
            
			if (chkQualita.Checked)
				Codifica = "1";
			else
				Codifica = "2";
			
			n_eff=get_message_space(_ram.MessaggiVocali.buffmsg, general.SIZE_DATA_FLASH, Convert.ToInt32(txtNumeroMessaggio.Text)-1, Codifica);
			if (n_eff==65535)
				n_eff=0;
			double msgspl=(Convert.ToDouble(n_eff)/10);
			if (msgspl!=0)
			{
				FormToStruct();
				ToCom();
			}
		}

        private void chkQualita_CheckedChanged(object sender, System.EventArgs e)
        {
            if (chkQualita.Checked)
                chkQualita.Text = myLib.StringheFunct.CercaStringa(9103, _DatiGlobali.StringheGlobali, 0, true);
            else
                chkQualita.Text = myLib.StringheFunct.CercaStringa(9104, _DatiGlobali.StringheGlobali, 0, true);
            AggiornaLabelDurata();
        }

        private void AggiornaLabelDurata()
        {
            int msgspl;
            string Codifica;
            if (chkQualita.Checked) Codifica = "1"; else Codifica = "2";
            try
            {
                msgspl = get_message_space(_ram.MessaggiVocali.buffmsg, general.SIZE_DATA_FLASH, Convert.ToInt32(txtNumeroMessaggio.Text) - 1, Codifica); 
                if (msgspl == 65535)
                    msgspl = 0;
                MsgSpaceSec = ((Convert.ToDouble(msgspl)) / 10);
            }
            catch (System.Exception) { }
            lblDurataMsg.Text = MsgSpaceSec.ToString("##0.00") + " sec.";

            lblDurataMsgTTS.Text = MsgSpaceSec.ToString("##0.00") + " sec.";
        }

		private void AggiornaLabelDurataReale()
		{
			int lms=load_message_features(_ram.MessaggiVocali.buffmsg, general.SIZE_DATA_FLASH, Convert.ToInt32(txtNumeroMessaggio.Text)-1);
						
			MsgSpaceSecReale = ((Convert.ToDouble(lms))/10);

            lblDurataMsgReale.Text = MsgSpaceSecReale.ToString("##0.00") + " sec.";
		}

		private void btnDEL_Click(object sender, EventArgs e)
		{
			if (MessageBox.Show(myLib.StringheFunct.CercaStringa(9119, _DatiGlobali.StringheGlobali, 0, true), "", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
				clean_selected_messages(_ram.MessaggiVocali.buffmsg, general.SIZE_DATA_FLASH, Convert.ToInt32(_NMsgAbs - 1));
			AggiornaLabelDurata();
			AggiornaComandiRegistratore();
			FormToStruct();
		}

        private void GestisciComandiRegistratore(string cmd)
        {
            btnPlay.Enabled = cmd.Substring(2, 1) == "1";
            btnStop.Enabled = cmd.Substring(3, 1) == "1";
            btnRec.Enabled = cmd.Substring(4, 1) == "1";
            btnDEL.Enabled = cmd.Substring(5, 1) == "1";
        }

        private void GestisciComandiTTS(string cmd)
        {
            btnSettingsTTS.Enabled = cmd.Substring(0, 1) == "1";
            btnPlayTTS.Enabled = cmd.Substring(1, 1) == "1";
            btnStopTTS.Enabled = cmd.Substring(2, 1) == "1";
            btnRecTTS.Enabled = cmd.Substring(3, 1) == "1";
        }
		
		private void btnSettingsTTS_Click(object sender, EventArgs e)
		{
			TTSSettings myForm = new TTSSettings(_DatiGlobali, _Cliente);
			myForm.ShowDialog();
            AggiornaComandiRegistratoreNoLabel();
		}

		private void tabControl1_Selected(object sender, TabControlEventArgs e)
		{
			AggiornaComandiRegistratore();
		}

		private void btnDELTTS_Click(object sender, EventArgs e)
		{
			if (MessageBox.Show(myLib.StringheFunct.CercaStringa(9119, _DatiGlobali.StringheGlobali, 0, true), "ValraNex", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
				clean_selected_messages(_ram.MessaggiVocali.buffmsg, general.SIZE_DATA_FLASH, Convert.ToInt32(_NMsgAbs - 1));
			AggiornaComandiRegistratore();
		}

		private void btnLoad_Click(object sender, EventArgs e)
		{
			try
			{
				//Carica File Wav
				string Path = "";
				string Codifica = "2";
				openFileDialog1.InitialDirectory = _DatiGlobali.path_data + "librerie\\wav\\";
				openFileDialog1.ShowDialog();
				Path = openFileDialog1.FileName;
				string[] vString;
				vString = Path.Split('.');
                if (vString.Length >= 2)
                {
                    if (vString[vString.Length - 1].ToLower() == "wav")
                    {
                        this.Cursor = Cursors.WaitCursor;
                        System.IO.File.Copy(Path, _DatiGlobali.path_msg + "\\file.wav", true);
                        System.IO.File.SetAttributes(_DatiGlobali.path_msg + "\\file.wav", System.IO.FileAttributes.Normal);
                        if (chkQualita.Checked) Codifica = "1";
                        put_message_from_file(_ram.MessaggiVocali.buffmsg, general.SIZE_DATA_FLASH, Convert.ToInt32(txtNumeroMessaggio.Text) - 1, _DatiGlobali.path_msg, Codifica);
                        Application.DoEvents();
                        AggiornaLabelDurataReale();
                        GestisciComandiRegistratore("111111");
                        GestisciComandiTTS("11111");
                        this.Cursor = Cursors.Default;
                        FormToStruct();
                    }
                    else
                        System.Windows.Forms.MessageBox.Show("Selezionare file con estensione .wav.");
                }
			}
			catch
			{
				this.Cursor = Cursors.Default;
			}
		}

		private void btnDefault_Click(object sender, EventArgs e)
		{
            byte[] MyBuf = new byte[general.SIZE_DATA_FLASH];
			try
			{
				this.Cursor = Cursors.WaitCursor;
				string filename = "";
                if (_DatiGlobali.LinguaCorrente.ToUpper() == "ITALIANO")
                {
                    filename = "\\messaggiIT.dat";
                }
                else
                {
                    filename = "\\messaggiEN.dat";
                }
                if (System.IO.File.Exists(_DatiGlobali.path_msg+filename))
                {
                    System.IO.FileStream FileSrc = new System.IO.FileStream(_DatiGlobali.path_msg + filename, System.IO.FileMode.Open, System.IO.FileAccess.Read);
                    if (FileSrc != null)
                    {
                        for (int i = 0; i < general.SIZE_DATA_FLASH; i++)
                        {
                            try
                            {
                                MyBuf[i] = Convert.ToByte(FileSrc.ReadByte());
                            }
                            catch
                            {
                                this.Cursor = Cursors.Default;
                            }
                        }
                        FileSrc.Close();
                    }
					_ram.MessaggiVocali.buffmsg[(_NMsgAbs -1)*10+0]					= MyBuf[(_NMsgAbs -1)*10+0];
					_ram.MessaggiVocali.buffmsg[(_NMsgAbs -1)*10+1]					= MyBuf[(_NMsgAbs -1)*10+1];
					_ram.MessaggiVocali.buffmsg[(_NMsgAbs -1)*10+2]					= MyBuf[(_NMsgAbs -1)*10+2];
					_ram.MessaggiVocali.buffmsg[(_NMsgAbs -1)*10+3]					= MyBuf[(_NMsgAbs -1)*10+3];
					_ram.MessaggiVocali.buffmsg[(_NMsgAbs -1)*10+4]					= MyBuf[(_NMsgAbs -1)*10+4];
					_ram.MessaggiVocali.buffmsg[(_NMsgAbs -1)*10+5]					= MyBuf[(_NMsgAbs -1)*10+5];
					_ram.MessaggiVocali.buffmsg[(_NMsgAbs -1)*10+6]					= MyBuf[(_NMsgAbs -1)*10+6];
					_ram.MessaggiVocali.buffmsg[(_NMsgAbs -1)*10+7]					= MyBuf[(_NMsgAbs -1)*10+7];
					_ram.MessaggiVocali.buffmsg[(_NMsgAbs -1)*10+8]					= MyBuf[(_NMsgAbs -1)*10+8];
					_ram.MessaggiVocali.buffmsg[(_NMsgAbs -1)*10+9]					= MyBuf[(_NMsgAbs -1)*10+9];

					int l					        =	_ram.MessaggiVocali.buffmsg[(_NMsgAbs-1)*10+0]+_ram.MessaggiVocali.buffmsg[(_NMsgAbs-1)*10+1]*256+_ram.MessaggiVocali.buffmsg[(_NMsgAbs-1)*10+2]*65536+_ram.MessaggiVocali.buffmsg[(_NMsgAbs-1)*10+3]*16777216;
					int Limite				        =	_ram.MessaggiVocali.buffmsg[(_NMsgAbs-1)*10+4]+_ram.MessaggiVocali.buffmsg[(_NMsgAbs-1)*10+5]*256+_ram.MessaggiVocali.buffmsg[(_NMsgAbs-1)*10+6]*65536+_ram.MessaggiVocali.buffmsg[(_NMsgAbs-1)*10+7]*16777216;

					for (int i=l;i<Limite;i++)
					{
						_ram.MessaggiVocali.buffmsg[i] = MyBuf[i];
					}
					_ram.MessaggiVocali.messaggi[_NMsgAbs-1].TipoCodifica	=	Convert.ToByte(_ram.MessaggiVocali.buffmsg[(_NMsgAbs-1)*10+8]+_ram.MessaggiVocali.buffmsg[(_NMsgAbs-1)*10+9]*256);

					GestisciComandiRegistratore("111011");
					GestisciComandiTTS("11011");
					switch (_ram.MessaggiVocali.messaggi[_NMsgAbs-1].TipoCodifica)
					{
						case 1:
							chkQualita.Checked =false;
							break;
						case 2:
							chkQualita.Checked =true;
							break;
						default:
							chkQualita.Checked =false;
							break;
					}
					AggiornaLabelDurataReale();
				}
				this.Cursor = Cursors.Default;
			}
			catch
			{
				this.Cursor = Cursors.Default;
			}
		}

		private void btnDefault_MouseHover(object sender, EventArgs e)
		{
			toolTip1.Show(StringheFunct.CercaStringa(9364, _DatiGlobali.StringheGlobali, 100, true), btnDefault, btnDefault.Width / 2, btnDefault.Height, 1000);
		}

		private void btnLoad_MouseHover(object sender, EventArgs e)
		{
			toolTip1.Show(StringheFunct.CercaStringa(9364, _DatiGlobali.StringheGlobali, 101, true), btnLoad, btnLoad.Width / 2, btnLoad.Height, 1000);
		}

		private void btnPlay_MouseHover(object sender, EventArgs e)
		{
			toolTip1.Show(StringheFunct.CercaStringa(9364, _DatiGlobali.StringheGlobali, 102, true), btnPlay, btnPlay.Width / 2, btnPlay.Height, 1000);
		}

		private void btnStop_MouseHover(object sender, EventArgs e)
		{
			toolTip1.Show(StringheFunct.CercaStringa(9364, _DatiGlobali.StringheGlobali, 103, true), btnStop, btnStop.Width / 2, btnStop.Height, 1000);
		}

		private void btnRec_MouseHover(object sender, EventArgs e)
		{
			toolTip1.Show(StringheFunct.CercaStringa(9364, _DatiGlobali.StringheGlobali, 104, true), btnRec, btnRec.Width / 2, btnRec.Height, 1000);
		}

		private void btnDEL_MouseHover(object sender, EventArgs e)
		{
			toolTip1.Show(StringheFunct.CercaStringa(9364, _DatiGlobali.StringheGlobali, 105, true), btnDEL, btnDEL.Width / 2, btnDEL.Height, 1000);
		}

		private void btnSettingsTTS_MouseHover(object sender, EventArgs e)
		{
			toolTip1.Show(StringheFunct.CercaStringa(9364, _DatiGlobali.StringheGlobali, 106, true), btnSettingsTTS, btnSettingsTTS.Width / 2, btnSettingsTTS.Height, 1000);
		}

		private void btnPlayTTS_MouseHover(object sender, EventArgs e)
		{
			toolTip1.Show(StringheFunct.CercaStringa(9364, _DatiGlobali.StringheGlobali, 102, true), btnPlayTTS, btnPlayTTS.Width / 2, btnPlayTTS.Height, 1000);
		}

		private void btnStopTTS_MouseHover(object sender, EventArgs e)
		{
			toolTip1.Show(StringheFunct.CercaStringa(9364, _DatiGlobali.StringheGlobali, 103, true), btnStopTTS, btnStopTTS.Width / 2, btnStopTTS.Height, 1000);
		}

		private void btnRecTTS_MouseHover(object sender, EventArgs e)
		{
			toolTip1.Show(StringheFunct.CercaStringa(9364, _DatiGlobali.StringheGlobali, 107, true), btnRecTTS, btnRecTTS.Width / 2, btnRecTTS.Height, 1000);
		}
	}
}
